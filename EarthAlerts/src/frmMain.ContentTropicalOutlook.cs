/*
 * Fills the tropical weather outlook detail pane from two form fields: the selected region option
 * and the selected detail item. The region decides which forecast center and region name go into a
 * heading. That heading locates the region's block inside the cached outlook text in
 * USER.Data_Global_Tropical_WeatherOutlook, and the block is stored in m_sData_Report. The detail
 * item then decides the action: report details trim that block and format it, image details read a
 * URL from it and download the image, and News shows the news content. Finally every option and
 * detail link is reset to blue, the selected pair is turned red, and the info links and news panel
 * are shown or hidden to match.
 */
#pragma warning disable 108, 114
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Security;
using System.ServiceModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.XPath;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using static Microsoft.VisualBasic.Conversion;

namespace EarthAlerts
{
public partial class frmMain : System.Windows.Forms.Form
{
	/// <summary>
	/// Reads m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option and
	/// m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail, so both should be set before this
	/// runs. Each call rebuilds m_sData_Report from the USER data before using it, so a report
	/// trimmed in an earlier call does not carry into the next one.
	/// </summary>
	private void Content_Global_Tropical_Outlook_Detail()
	{
		// The wait cursor is restored after the try/catch, so an error reported in the catch block
		// still returns the cursor to normal.
		this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
		try
		{
			string sCenter = "";
			string sRegion = "";
			string sReportType_Heading = "";
			string sImageUrl = "";
			// The report header field is only cleared here; nothing else in this method assigns
			// it.
			m_sCurrentPosition_Global_Tropical_Cyclone_ReportHeader = "";
			// There is no default case, so an option outside these six leaves sCenter and sRegion
			// empty. The heading built below would then hold an empty center and nothing after "
			// for the ".
			switch (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option)
			{
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.NorthAtlantic:
					sCenter = "National Hurricane Center";
					sRegion = "North Atlantic";
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.EasternPacific:
					sCenter = "National Hurricane Center";
					sRegion = "Eastern Pacific";
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.CentralPacific:
					sCenter = "Central Pacific Hurricane Center";
					sRegion = "Central Pacific";
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.WesternPacific:
					sCenter = "Joint Typhoon Warning Center";
					sRegion = "Western Pacific";
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.SouthPacific:
					sCenter = "Joint Typhoon Warning Center";
					sRegion = "South Pacific";
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.IndianOcean:
					sCenter = "Joint Typhoon Warning Center";
					sRegion = "Indian Ocean";
					break;
			}
			sReportType_Heading = "Tropical Weather Outlook";
			// For NorthAtlantic the heading is LF "Tropical Weather Outlook" LF LF "SUMMARY:" TAB
			// "National Hurricane Center" LF TAB TAB "Tropical Weather Outlook for the NORTH
			// ATLANTIC". The region name is uppercased by Strings.UCase, so the cached text must
			// use the same case for the match to work.
			string sTagHeader = Program.g_LF + sReportType_Heading + Program.g_LF + Program.g_LF + "SUMMARY:" + Program.g_TAB + sCenter + Program.g_LF + Program.g_TAB + Program.g_TAB + sReportType_Heading + " for the " + Strings.UCase(sRegion);
			// *********
			// ' Report
			// '*********
			if (USER.Data_Global_Tropical_WeatherOutlook.Contains("___"))
			{
				// A "___" run serves as the end marker of the region's block only when the cached
				// text contains one; otherwise the call below passes an empty trailer.
				m_sData_Report = Program.SubString_ExtractPiece(USER.Data_Global_Tropical_WeatherOutlook, sTagHeader, "___", false);
			}
			else
			{
				m_sData_Report = Program.SubString_ExtractPiece(USER.Data_Global_Tropical_WeatherOutlook, sTagHeader, "", false);
			}
			// '>> Set Data_Report Links
			linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.Links[0].Enabled = m_sData_Report.Length > 0;
			// '>> Reset links  
			Content_Activity_SetSelected(-1);
			// '(-1) = No data, disable all links
			linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.LinkColor = System.Drawing.Color.Blue;
			// All region, detail and news links start out blue, together with the North Atlantic
			// link set just above. Only the current selection is recolored red at the end, so a
			// red link left over from a previous selection does not survive.
			linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.LinkColor = System.Drawing.Color.Blue;
			linkContent_Global_Tropical_WeatherOutlook_Detail_News.LinkColor = System.Drawing.Color.Blue;
			// '>> Load the data
			switch (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail)
			{
				// Both report details share one path; only the section heading used to trim the
				// block differs.
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report1_Outlook:
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report2_Discussion:
					// An empty block, for example when the region heading was not found, still
					// goes through Content_Report_Format, but with "" as its text.
					if (m_sData_Report.Length > 0)
					{
						// Report1_Outlook gives the same heading as the initial value, so only
						// Report2_Discussion actually changes sTagHeader here.
						switch (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail)
						{
							case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report1_Outlook:
								sReportType_Heading = "Tropical Weather Outlook";
								break;
							case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report2_Discussion:
								sReportType_Heading = "Tropical Weather Discussion";
								break;
						}
						// '>> Trim off junk
						sTagHeader = Program.g_LF + sReportType_Heading + Program.g_LF;
						// The trailer is two tabs followed by two line feeds. It is appended back
						// after the extraction, so the formatted text keeps its closing marker.
						string sTagTrailer = Program.g_TAB + Program.g_TAB + Program.g_LF + Program.g_LF;
						// This overwrites m_sData_Report with just the chosen section, so from
						// here on the field no longer holds the whole region block.
						m_sData_Report = Program.SubString_ExtractPiece(m_sData_Report, sTagHeader, sTagTrailer, false) + sTagTrailer;
						// '>> Format
						Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), m_sData_Report);
					}
					else
					{
						// Content_Report_Format runs through Control.Invoke on the form's UI
						// thread, here with an empty string when there is no report data.
						Invoke(new Delegate_Action_OneParam_String(Content_Report_Format), "");
					}
					linkContent_AdditionalInfo.Text = "Tropical Cyclone categories";
					// The link area covers characters 0 to 27, which is the whole 27-character
					// text "Tropical Cyclone categories" set on the line above.
					linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 27);
					linkContent_AdditionalInfo.Tag = "Tropical";
					linkContent_AdditionalInfo.Visible = true;
					break;
				// The image details do not change linkContent_AdditionalInfo. Its text is left
				// over from whatever set it before, and it still feeds the Weather Underground
				// check below.
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image1_Map:
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image2_Map:
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image3_Satellite:
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image4_Satellite:
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest1_Image_Models:
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest1_Image_Satellite:
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest2_Image_Models:
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest2_Image_Satellite:
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest3_Image_Models:
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest3_Image_Satellite:
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest4_Image_Models:
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest4_Image_Satellite:
					// Each image detail has its own marker line in the region block, and the image
					// URL sits on the line right after that marker.
					switch (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail)
					{
						case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image1_Map:
							sReportType_Heading = "*** Tropical Outlook Map 1 Image URL ***";
							break;
						case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image2_Map:
							sReportType_Heading = "*** Tropical Outlook Map 2 Image URL ***";
							break;
						case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image3_Satellite:
							sReportType_Heading = "*** Tropical Outlook Satellite 1 Image URL ***";
							break;
						case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image4_Satellite:
							sReportType_Heading = "*** Tropical Outlook Satellite 2 Image URL ***";
							break;
						case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest1_Image_Models:
							sReportType_Heading = "*** Tropical Invest 1 Models Image URL ***";
							break;
						case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest1_Image_Satellite:
							sReportType_Heading = "*** Tropical Invest 1 Satellite Image URL ***";
							break;
						case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest2_Image_Models:
							sReportType_Heading = "*** Tropical Invest 2 Models Image URL ***";
							break;
						case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest2_Image_Satellite:
							sReportType_Heading = "*** Tropical Invest 2 Satellite Image URL ***";
							break;
						case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest3_Image_Models:
							sReportType_Heading = "*** Tropical Invest 3 Models Image URL ***";
							break;
						case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest3_Image_Satellite:
							sReportType_Heading = "*** Tropical Invest 3 Satellite Image URL ***";
							break;
						case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest4_Image_Models:
							sReportType_Heading = "*** Tropical Invest 4 Models Image URL ***";
							break;
						case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest4_Image_Satellite:
							sReportType_Heading = "*** Tropical Invest 4 Satellite Image URL ***";
							break;
					}
					// The start marker is the heading plus LF and the end marker is LF, so the URL
					// is the single line after the heading. For example, a block containing "***
					// Tropical Outlook Map 1 Image URL ***" LF url LF gives that url. The search
					// uses m_sData_Report, which still holds the full region block on this path.
					sImageUrl = Program.SubString_ExtractPiece(m_sData_Report, sReportType_Heading + Program.g_LF, Program.g_LF, true);
					// The extracted string is passed on unchecked, so whatever comes back, empty
					// or not, goes straight to the download.
					Content_Image_Download(sImageUrl);
					break;
				// News uses Content_News instead of the cached outlook text, then shows the same
				// categories link as the report details.
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.News:
					Content_News();
					linkContent_AdditionalInfo.Text = "Tropical Cyclone categories";
					linkContent_AdditionalInfo.LinkArea = new LinkArea(0, 27);
					linkContent_AdditionalInfo.Tag = "Tropical";
					linkContent_AdditionalInfo.Visible = true;
					break;
			}
			// The region switch is repeated here because the blue reset happened after the first
			// switch. Marking the region red any earlier would have been overwritten.
			switch (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Option)
			{
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.NorthAtlantic:
					linkContent_Global_Tropical_WeatherOutlook_Option_NorthAtlantic.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.EasternPacific:
					linkContent_Global_Tropical_WeatherOutlook_Option_EasternPacific.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.CentralPacific:
					linkContent_Global_Tropical_WeatherOutlook_Option_CentralPacific.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.WesternPacific:
					linkContent_Global_Tropical_WeatherOutlook_Option_WesternPacific.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.SouthPacific:
					linkContent_Global_Tropical_WeatherOutlook_Option_SouthPacific.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Options.IndianOcean:
					linkContent_Global_Tropical_WeatherOutlook_Option_IndianOcean.LinkColor = m_oColor_Red;
					break;
			}
			// Only the detail that was just loaded turns red; a detail outside these cases leaves
			// every detail link blue.
			switch (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail)
			{
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report1_Outlook:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Report1_Outlook.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Report2_Discussion:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Report2_Discussion.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image1_Map:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Image1_Map.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image2_Map:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Image2_Map.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image3_Satellite:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Image3_Satellite.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Image4_Satellite:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Image4_Satellite.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest1_Image_Models:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Models.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest1_Image_Satellite:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Invest1_Image_Satellite.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest2_Image_Models:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Models.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest2_Image_Satellite:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Invest2_Image_Satellite.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest3_Image_Models:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Models.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest3_Image_Satellite:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Invest3_Image_Satellite.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest4_Image_Models:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Models.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.Invest4_Image_Satellite:
					linkContent_Global_Tropical_WeatherOutlook_Detail_Invest4_Image_Satellite.LinkColor = m_oColor_Red;
					break;
				case enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.News:
					linkContent_Global_Tropical_WeatherOutlook_Detail_News.LinkColor = m_oColor_Red;
					break;
			}
			// The three info links are hidden only when the additional-info text names Weather
			// Underground as the source. For image details that text is whatever it was before
			// this call.
			bool bIsNotDataUW = !linkContent_AdditionalInfo.Text.Contains("Source: Weather Underground");
			linkContent_InfoUrl1.Visible = bIsNotDataUW;
			linkContent_InfoUrl2.Visible = bIsNotDataUW;
			linkContent_InfoUrl3.Visible = bIsNotDataUW;
			// '>> Hide News
			if (m_iCurrentPosition_Global_Tropical_WeatherOutlook_Detail != enumCurrentPosition_Global_Tropical_WeatherOutlook_Details.News)
			{
				// Any detail other than News hides the news panel; the News path leaves its
				// visibility to Content_News.
				pnlContent_News.Visible = false;
			}
		}
		catch (Exception ex)
		{
			// Errors are reported with this method's context name and with a flag that is the
			// inverse of m_bIsTaskbarMode. After that the method simply continues to reset the
			// cursor.
			Program.HandleTheError("frmMain - Content_Global_Tropical_Outlook_Details", ex, !m_bIsTaskbarMode);
		}
		// Runs on both the normal path and the error path, because the catch block does not
		// rethrow.
		this.Cursor = System.Windows.Forms.Cursors.Default;
	}
	
	}
	
}
