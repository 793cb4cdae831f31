using System;

namespace EarthAlerts
{
	static partial class UPDATER
	{
		/// <summary>
		/// Builds m_sData_Global_Tropical_WeatherOutlook: one section per enabled tropical region,
		/// each ending with "___". A section holds the Tropical Weather Outlook, the Tropical Weather
		/// Discussion where the region has one, and the outlook map and satellite image URLs, laid
		/// out as frmMain reads them (Content_Global_Tropical_Outlook_Option/_Detail). The Western
		/// and South Pacific share one JTWC outlook. A failed download keeps the previous text.
		/// </summary>
		private static void Global_Tropical_NHC_CPHC_JTWC_Outlooks_Download()
		{
			string sCenter = "";
			string sRegion = "";
			string sRawHTML_Outlook = "";
			string sRawHTML_Discussion = "";
			string sURL_Map = "";
			string sURL_Satellite1 = "";
			string sURL_Satellite2 = "";
			string sSection = "";

			for (int iLocation = 1; iLocation <= 6; iLocation++)
			{
				if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { break; }

				try
				{
					sRawHTML_Discussion = "";
					sURL_Map = "";
					sURL_Satellite2 = "";

					switch (iLocation)
					{
						case 1:
							if (!USER.Retrieve_Global_Tropical_NorthAtlantic) { continue; }
							sCenter = "National Hurricane Center";
							sRegion = "North Atlantic";
							break;
						case 2:
							if (!USER.Retrieve_Global_Tropical_EasternPacific) { continue; }
							sCenter = "National Hurricane Center";
							sRegion = "Eastern Pacific";
							break;
						case 3:
							if (!USER.Retrieve_Global_Tropical_CentralPacific) { continue; }
							sCenter = "Central Pacific Hurricane Center";
							sRegion = "Central Pacific";
							break;
						case 4:
							if (!USER.Retrieve_Global_Tropical_WesternPacific) { continue; }
							sCenter = "Joint Typhoon Warning Center";
							sRegion = "Western Pacific";
							break;
						case 5:
							if (!USER.Retrieve_Global_Tropical_SouthPacific) { continue; }
							sCenter = "Joint Typhoon Warning Center";
							sRegion = "South Pacific";
							break;
						case 6:
							if (!USER.Retrieve_Global_Tropical_IndianOcean) { continue; }
							sCenter = "Joint Typhoon Warning Center";
							sRegion = "Indian Ocean";
							break;
					}

					m_iUpdateProgressLevel = 65;
					m_sUpdateStatusMessage = "Fetching the tropical weather outlook from the " + sCenter + "...";

					switch (iLocation)
					{
						case 1:
							sRawHTML_Outlook = Global_Tropical_Outlook_Download(m_sURL_Tropical_WU_NHC_TropicalOutlook_NorthAtlantic_HTML, ref m_sGlobal_Tropical_WU_TropicalOutlook_NorthAtlantic_RawHTML_Previous);
							sRawHTML_Discussion = Global_Tropical_Outlook_Download(m_sURL_Tropical_WU_NHC_TropicalDiscussion_NorthAtlantic_HTML, ref m_sGlobal_Tropical_WU_TropicalDiscussion_NorthAtlantic_RawHTML_Previous);
							sURL_Map = m_sURL_Tropical_NHC_NorthAtlantic_Outlook_Map_Image;
							sURL_Satellite1 = m_sURL_Tropical_CIMSS_NorthAtlantic_Image;
							sURL_Satellite2 = m_sURL_Tropical_CIMSS_EasternAtlanticAfrica_Image;
							break;
						case 2:
							sRawHTML_Outlook = Global_Tropical_Outlook_Download(m_sURL_Tropical_WU_NHC_TropicalOutlook_EasternPacific_HTML, ref m_sGlobal_Tropical_WU_TropicalOutlook_EasternPacific_RawHTML_Previous);
							sRawHTML_Discussion = Global_Tropical_Outlook_Download(m_sURL_Tropical_WU_NHC_TropicalDiscussion_EasternPacific_HTML, ref m_sGlobal_Tropical_WU_TropicalDiscussion_EasternPacific_RawHTML_Previous);
							sURL_Map = m_sURL_Tropical_NHC_EasternPacific_Outlook_Map_Image;
							sURL_Satellite1 = m_sURL_Tropical_CIMSS_NortheastPacific_Image;
							break;
						case 3:
							sRawHTML_Outlook = Global_Tropical_Outlook_Download(m_sURL_Tropical_WU_CPHC_TropicalOutlook_CentralPacific_HTML, ref m_sGlobal_Tropical_WU_TropicalOutlook_CentralPacific_RawHTML_Previous);
							sURL_Map = m_sURL_Tropical_CPHC_CentralPacific_Outlook_Map_Image;
							sURL_Satellite1 = m_sURL_Tropical_CIMSS_NortheastPacific_Image;
							break;
						case 4:
							sRawHTML_Outlook = Global_Tropical_Outlook_Download(m_sURL_Tropical_WU_JTWC_TropicalOutlook_WesternPacific_SouthPacific_HTML, ref m_sGlobal_Tropical_WU_TropicalOutlook_WesternSouthPacific_RawHTML_Previous);
							sURL_Satellite1 = m_sURL_Tropical_CIMSS_NorthwestPacific_Image;
							break;
						case 5:
							// The Western Pacific pass has already fetched this shared outlook.
							if (USER.Retrieve_Global_Tropical_WesternPacific)
							{
								sRawHTML_Outlook = m_sGlobal_Tropical_WU_TropicalOutlook_WesternSouthPacific_RawHTML_Previous;
							}
							else
							{
								sRawHTML_Outlook = Global_Tropical_Outlook_Download(m_sURL_Tropical_WU_JTWC_TropicalOutlook_WesternPacific_SouthPacific_HTML, ref m_sGlobal_Tropical_WU_TropicalOutlook_WesternSouthPacific_RawHTML_Previous);
							}
							sURL_Satellite1 = m_sURL_Tropical_CIMSS_EasternAustralia_Image;
							sURL_Satellite2 = m_sURL_Tropical_CIMSS_SoutheastPacific_Image;
							break;
						case 6:
							sRawHTML_Outlook = Global_Tropical_Outlook_Download(m_sURL_Tropical_WU_JTWC_TropicalOutlook_IndianOcean_HTML, ref m_sGlobal_Tropical_WU_TropicalOutlook_IndianOcean_RawHTML_Previous);
							sURL_Satellite1 = m_sURL_Tropical_CIMSS_IndianOcean_Image;
							sURL_Satellite2 = m_sURL_Tropical_CIMSS_WesternAustralia_Image;
							break;
					}
					if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem) { return; }

					// A region without an outlook gets no section, so its option stays disabled.
					sSection = Global_Tropical_Outlook_Report("Tropical Weather Outlook", sCenter, sRegion, sRawHTML_Outlook);
					if (sSection.Length == 0) { continue; }

					sSection = sSection + Global_Tropical_Outlook_Report("Tropical Weather Discussion", sCenter, sRegion, sRawHTML_Discussion);

					if (sURL_Map.Length > 0)
					{
						sSection = sSection + "*** Tropical Outlook Map 1 Image URL ***" + Program.g_LF + sURL_Map + Program.g_LF + Program.g_LF;
					}
					if (sURL_Satellite1.Length > 0)
					{
						sSection = sSection + "*** Tropical Outlook Satellite 1 Image URL ***" + Program.g_LF + sURL_Satellite1 + Program.g_LF + Program.g_LF;
					}
					if (sURL_Satellite2.Length > 0)
					{
						sSection = sSection + "*** Tropical Outlook Satellite 2 Image URL ***" + Program.g_LF + sURL_Satellite2 + Program.g_LF + Program.g_LF;
					}

					m_sData_Global_Tropical_WeatherOutlook = m_sData_Global_Tropical_WeatherOutlook + sSection + Program.g_LF + "___" + Program.g_LF;
				}
				catch (Exception ex)
				{
					Program.HandleTheError("UPDATER - Global_Tropical_NHC_CPHC_JTWC_Outlooks_Download", ex, false);
				}
			}
		}

		/// <summary>
		/// Downloads one outlook or discussion page. An empty download falls back to the previous
		/// copy, and the result becomes the new previous copy.
		/// </summary>
		private static string Global_Tropical_Outlook_Download(string sURL, ref string sRawHTML_Previous)
		{
			string sHTML = Utility_Download_HTML(sURL, 15, false);
			if (sHTML.Length == 0)
			{
				sHTML = sRawHTML_Previous;
			}
			sRawHTML_Previous = sHTML;
			return sHTML;
		}

		/// <summary>
		/// Lays out one report the way the storm reports are laid out: the title, SUMMARY (the
		/// agency, then the title for the region in capitals), ISSUED when an issued line is found,
		/// and DETAILS, closed by two tabs and two line feeds. Returns "" when the page holds no text.
		/// </summary>
		private static string Global_Tropical_Outlook_Report(string sTitle, string sCenter, string sRegion, string sRawHTML)
		{
			string sReport = "";
			string sMessage = "";
			string sIssued = "";

			if (sRawHTML == null || sRawHTML.Length == 0) { return ""; }

			try
			{
				sRawHTML = sRawHTML.Replace(Program.g_CR + Program.g_LF, Program.g_LF);

				// The product text is taken from a <pre> block if present. Otherwise it is taken
				// from its "000" line to its "$$" terminator, or from the whole page.
				if (sRawHTML.Contains("<pre>") & sRawHTML.Contains("</pre>"))
				{
					sMessage = Program.SubString_ExtractPiece(sRawHTML, "<pre>", "</pre>", true);
				}
				else if (sRawHTML.Contains("000" + Program.g_LF) & sRawHTML.Contains("$$"))
				{
					sMessage = Program.SubString_ExtractPiece(sRawHTML, "000" + Program.g_LF, "$$", false);
				}
				else
				{
					sMessage = sRawHTML;
				}

				sMessage = Utility_RemoveHTML(sMessage, false).Trim();
				if (sMessage.Length == 0) { return ""; }

				// The issued line is the first line holding " AM " or " PM ", as in the NWS
				// products. The JTWC products have none, and then ISSUED is left out.
				foreach (string sLine in sMessage.Split(Program.g_LF.ToCharArray()))
				{
					if (sLine.ToUpper().Contains(" AM ") | sLine.ToUpper().Contains(" PM "))
					{
						sIssued = sLine.Trim();
						break;
					}
				}

				sReport = Program.g_LF + sTitle + Program.g_LF + Program.g_LF
					+ "SUMMARY:" + Program.g_TAB + sCenter + Program.g_LF + Program.g_TAB + Program.g_TAB + sTitle + " for the " + sRegion.ToUpper() + Program.g_LF + Program.g_LF;
				if (sIssued.Length > 0)
				{
					sReport = sReport + "ISSUED:" + Program.g_TAB + sIssued + Program.g_LF + Program.g_LF;
				}
				sReport = sReport + "DETAILS:" + Program.g_TAB + Program.g_LF + Program.g_LF + sMessage + Program.g_LF + Program.g_TAB + Program.g_TAB + Program.g_LF + Program.g_LF;
			}
			catch (Exception ex)
			{
				Program.HandleTheError("UPDATER - Global_Tropical_Outlook_Report", ex, false);
				sReport = "";
			}

			return sReport;
		}
	}
}
