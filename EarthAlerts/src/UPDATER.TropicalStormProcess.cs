/*
 * Builds the report entry for one tropical cyclone and adds it to shared update state. The storm
 * name is reduced to a bare name, which is matched against the WU RSS feed, the cached NRL HTML
 * and the cached NESDIS floater HTML to derive image, loop and KML links. These fields are only
 * read here, never fetched, so they must be filled before the call. Each link found is appended
 * under a heading to sDetailsBucketData, whose advisory text is then searched for maximum winds to
 * classify the storm. The shared alert level is only moved upward from a lower tropical level, and
 * the finished text is appended to m_sData_Global_Tropical_Cyclone with the cyclone count bumped.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace EarthAlerts
{
	static partial class UPDATER
	{
		//samples values 3/10/2010
		// http://www.ssd.noaa.gov/PS/TROP/floaters/<FLOATER_STORM_ID>/imagery/<SATELLITE_IMAGE_TYPE>0-lalo.gif
		// http://www.ssd.noaa.gov/PS/TROP/floaters/18E/imagery/vis0-lalo.gif


		private static void Global_Tropical_Storm_Process(string sStormName, string sStormNumber, string sStormLocation, string sDetailsBucketData)
		{
			// Leaves before anything is recorded, so a stopped or failed update adds neither the
			// name, the count nor any text for this storm.
			if(m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
			{
				//STOP requested
				return;
			}

			// Any exception not caught by an inner block lands in the handler at the end, skipping
			// the count and the final append while keeping the name already added below.
			try
			{
				// Scratch values reused in two places: sData first holds the NESDIS HTML copy and
				// later the Update issue time, and sData2 holds the Public Advisory issue time.
				int iPos = -1;
				string sData = "";
				string sData2 = "";
				string sDataTemp = "";

		
				// sStormID is the floater ID cut from the NESDIS page; it stays empty when the
				// storm is not found there, and the satellite loop URLs built later depend on it.
				string sStormID = "";
				string sStormIDLookupForWU = "";
				string sStormIDLookupForNRL = "";

				// Each WU URL stays empty unless its image is found, and an empty URL suppresses
				// its heading in the output further down.
				string sURL_WU_Tracking = "";
				string sURL_WU_ComputerModels = "";
				string sURL_WU_Alerts = "";
				string sURL_WU_Radar = "";
				string sURL_WU_StormSurge = "";
				string sURL_WU_Winds = "";
				string sURL_WU_StormHistory = "";

				// Five image URLs come from one NESDIS template with different image-type codes;
				// the variable names do not line up one to one with the codes or the output
				// headings.
				string sURL_Satellite_GIFloop_Visible = "";
				string sURL_Satellite_Loop_Visible = "";
				string sURL_Satellite_GIFloop_ColoredInfrared = "";
				string sURL_Satellite_Loop_ColoredInfrared = "";
				string sURL_Satellite_GIFloop_RGB = "";
				string sURL_Satellite_Basic = "";
				string sURL_Satellite_Loop_Actual = "";

				// Strength text and wind speed in mph, set by the classification step near the end
				// and printed after it; 0 means no speed could be read.
				string sStormAlertLevel_ForStorm_Text = "";
				int iStormWindSpeed = 0;

		
				// The name is recorded with a "|" separator before any lookup, so it stays in the
				// shared list even if later steps fail or return early.
				m_sGlobal_Tropical_StormNames_Current = m_sGlobal_Tropical_StormNames_Current
					+ sStormName + "|";


				// Strips classification words to leave a bare name, e.g. "REMNANTS OF TROPICAL
				// STORM GRACE" becomes "GRACE" and "TROPICAL DEPRESSION THREE" becomes "THREE".
				// The order matters: "POST-TROPICAL " and "SUBTROPICAL " must go before "TROPICAL
				// ", otherwise "POST-" or "SUB" would be left in front of the name.
				sStormIDLookupForWU = sStormName.ToUpper();
		        sStormIDLookupForWU = sStormIDLookupForWU.Replace("REMNANTS OF ", "");

		        sStormIDLookupForWU = sStormIDLookupForWU.Replace("DEPRESSION ", "");
		        sStormIDLookupForWU = sStormIDLookupForWU.Replace("POST-TROPICAL ", "");
		        sStormIDLookupForWU = sStormIDLookupForWU.Replace("SUBTROPICAL ", "");
		        sStormIDLookupForWU = sStormIDLookupForWU.Replace("TROPICAL ", "");
		        sStormIDLookupForWU = sStormIDLookupForWU.Replace("STORM ", "");
		        sStormIDLookupForWU = sStormIDLookupForWU.Replace("HURRICANE ", "");
		        sStormIDLookupForWU = sStormIDLookupForWU.Replace("TYPHOON ", "");
		        sStormIDLookupForWU = sStormIDLookupForWU.Replace("SUPER ", "");
		        sStormIDLookupForWU = sStormIDLookupForWU.Replace("CYCLONE ", "");
		        sStormIDLookupForWU = sStormIDLookupForWU.Trim();
		        // The NRL and NESDIS lookups keep this bare name, because sStormIDLookupForWU is
		        // overwritten with the WU feed's own ID once a feed item matches.
		        sStormIDLookupForNRL = sStormIDLookupForWU;
		        
		        // Stays empty for every other basin, and Contains("") is true, so the WU location
		        // test below only narrows the match for these two location strings.
		        string sLocationLookupForWU = "";
		        if (sStormLocation == "Eastern Pacific" | sStormLocation == "Western Pacific-JTWC-Actual")
		        {
		            sLocationLookupForWU = "East Pacific";
		            // The JTWC variant is renamed here so that the NRL prefix, the high-resolution
		            // switch and the printed location all treat it as plain "Western Pacific".
		            if (sStormLocation == "Western Pacific-JTWC-Actual")
		            {
		                sStormLocation = "Western Pacific";
		            }
		        }
		
		        
				//***WEATHER UNDERGROUND ("https://www.wunderground.com/") WORK***
		        if (!m_bFeedProblem_Tropical_WU)
		        {
		            try
		            {
                        // Since | binds tighter than &&, an item matches when its uppercase title
                        // holds the bare name or the storm number, and also holds the location
                        // word when one is set.
                        foreach (RssItem oItem in m_oFeed_WU_Tropical.Items)
				        {
					        // Uppercased because the bare name was uppercased above, which makes
					        // the Contains checks ignore case.
					        string sSearchTerm = oItem.Title.ToUpper();

					        if (sSearchTerm.Contains(sStormIDLookupForWU) |
						        (sStormNumber.Length > 0 && sSearchTerm.Contains(sStormNumber)) &&
					            sSearchTerm.Contains(sLocationLookupForWU.ToUpper()))
					        {
						        //unable to search for the actual storm ID number: WU has adllocated thier own proprietary ID
						        //so must search feed for the instances that include the 2-word storm name
						        
						        sStormIDLookupForWU = Program.SubString_ExtractPiece(oItem.Link, "tracking/", ".htm", true);
						        // An empty ID means the link had no tracking segment; no WU URLs
						        // are built then, but the loop still ends at the break below.
						        if (sStormIDLookupForWU.Length > 0)
						        {
				                    // The feed link is added to the bucket ahead of any image URL,
				                    // and it stays there even if a later step in this block
				                    // throws.
				                    sDetailsBucketData = (sDetailsBucketData
				                        + "*** Online Resource: WEATHER UNDERGROUND ***" + Program.g_LF
				                        + oItem.Link + Program.g_LF + Program.g_LF);

					                //tracking map [hw]
					                sURL_WU_Tracking = m_sURL_Tropical_WU_Tracking_Image;
					                // The tracking image is kept without a size check, unlike the
					                // other WU images, so its URL is printed whenever an ID was
					                // found.
					                sURL_WU_Tracking = sURL_WU_Tracking.Replace("<TROPICAL_CYCLONE_ID>", sStormIDLookupForWU);
					                //computer models
					                sURL_WU_ComputerModels = m_sURL_Tropical_WU_ComputerModels_Image;
					                sURL_WU_ComputerModels = sURL_WU_ComputerModels.Replace("<TROPICAL_CYCLONE_ID>", sStormIDLookupForWU);
					                // A reported size of zero is taken to mean the image is not
					                // there, and the URL is blanked so its section is left out of
					                // the output.
					                if (Utility_Download_ImageSize(sURL_WU_ComputerModels) == 0)
					                {
						                sURL_WU_ComputerModels = "";
					                }
					                //alerts
					                sURL_WU_Alerts = m_sURL_Tropical_WU_Alerts_Image;
					                sURL_WU_Alerts = sURL_WU_Alerts.Replace("<TROPICAL_CYCLONE_ID>", sStormIDLookupForWU);
					                if (Utility_Download_ImageSize(sURL_WU_Alerts) == 0)
					                {
						                sURL_WU_Alerts = "";
					                }
					                //radar image
					                sURL_WU_Radar = m_sURL_Tropical_WU_Radar_Image;
					                sURL_WU_Radar = sURL_WU_Radar.Replace("<TROPICAL_CYCLONE_ID>", sStormIDLookupForWU);
					                if (Utility_Download_ImageSize(sURL_WU_Radar) == 0)
					                {
						                sURL_WU_Radar = "";
					                }
					                //surge
					                sURL_WU_StormSurge = m_sURL_Tropical_WU_StormSurge_Image;
					                sURL_WU_StormSurge = sURL_WU_StormSurge.Replace("<TROPICAL_CYCLONE_ID>", sStormIDLookupForWU);
					                if (Utility_Download_ImageSize(sURL_WU_StormSurge) == 0)
					                {
						                sURL_WU_StormSurge = "";
					                }
					                //winds
					                //(tropstorm force)
					                sURL_WU_Winds = m_sURL_Tropical_WU_Winds_Standard_Image;
					                sURL_WU_Winds = sURL_WU_Winds.Replace("<TROPICAL_CYCLONE_ID>", sStormIDLookupForWU);
					                // The tropical-storm-force variant is only tried when the
					                // standard winds image exists; if the variant reports zero,
					                // the standard URL is put back, so winds falls back rather
					                // than going empty.
					                if (Utility_Download_ImageSize(sURL_WU_Winds) == 0)
					                {
						                sURL_WU_Winds = "";
					                }
					                else
					                {
						                sURL_WU_Winds = m_sURL_Tropical_WU_Winds_TropicalStormForce_Image;
						                sURL_WU_Winds = sURL_WU_Winds.Replace("<TROPICAL_CYCLONE_ID>", sStormIDLookupForWU);
						                if (Utility_Download_ImageSize(sURL_WU_Winds) == 0)
						                {
							                sURL_WU_Winds = m_sURL_Tropical_WU_Winds_Standard_Image;
							                sURL_WU_Winds = sURL_WU_Winds.Replace("<TROPICAL_CYCLONE_ID>", sStormIDLookupForWU);
						                }
					                }
					                //history
					                sURL_WU_StormHistory = m_sURL_Tropical_WU_StormHistory_Image;
					                sURL_WU_StormHistory = sURL_WU_StormHistory.Replace("<TROPICAL_CYCLONE_ID>", sStormIDLookupForWU);
					                // The WU ID also supplies the basin (its first two characters)
					                // and the year (four characters taken from offset 2) for the
					                // history template.
					                sURL_WU_StormHistory = sURL_WU_StormHistory.Replace("<TROPICAL_BASIN>", Program.SubString_Left(sStormIDLookupForWU, 2));
					                sURL_WU_StormHistory = sURL_WU_StormHistory.Replace("<TROPICAL_YEAR>", Program.SubString_Mid(sStormIDLookupForWU, 2, 4));
					                if (Utility_Download_ImageSize(sURL_WU_StormHistory) == 0)
					                {
						                sURL_WU_StormHistory = "";
					                }
						        }
						        // Only the first matching feed item is used, even when its link
						        // yielded no ID.
						        break;
					        }

				        }
		            }
		            catch
		            {
					    //images not available
					    sURL_WU_Tracking = "";
					    // Any exception while reading the feed or probing images blanks every WU
					    // URL, but feed text already appended to the bucket is kept.
					    sURL_WU_ComputerModels = "";
					    sURL_WU_Alerts = "";
					    sURL_WU_Radar = "";
					    sURL_WU_StormSurge = "";
					    sURL_WU_Winds = "";
					    sURL_WU_StormHistory = "";
		            }
		        }


				//***NAVAL RESEARCH LABORATORY ("http://www.nrlmry.navy.mil/") WORK***
				//only implemented for KML files
				//NRL uses the actual two-number storm ID

				if (m_sGlobal_Tropical_NRL_RawHTML.Length > 0)
				{
				    // Failures in the NRL lookup are swallowed, and the only effect of this block
				    // is the optional Google Earth line.
				    try
				    {
			            //tcdat files
			            string sTextToSearch = m_sGlobal_Tropical_NRL_RawHTML;
			            string sTextStart = "";
			            string sTextEnds = "";
			            
			            // The search start is a one-letter basin prefix, a dot, the bare name and
			            // "<", so the match lands on the table cell holding that storm's label. An
			            // unknown location falls back to a bare "<", which matches the first tag
			            // in the HTML.
			            if (sStormLocation == "North Atlantic")
			            {
			                sTextStart = "L." + sStormIDLookupForNRL
			                    + "<";
			            }
			            else if (sStormLocation == "Eastern Pacific")
			            {
			                sTextStart = "E." + sStormIDLookupForNRL
			                    + "<";
			            }
			            else if (sStormLocation == "Central Pacific")
			            {
			                sTextStart = "C." + sStormIDLookupForNRL
			                    + "<";
			            }
			            else if (sStormLocation == "Western Pacific")
			            {
			                sTextStart = "W." + sStormIDLookupForNRL
			                    + "<";
			            }
			            else if (sStormLocation == "Indian Ocean" | sStormLocation == "North Arabian Sea")
			            {
			                sTextStart = "I." + sStormIDLookupForNRL
			                    + "<";
			            }
			            else if (sStormLocation == "South Pacific" | sStormLocation == "Southern Hemisphere")
			            {
			                sTextStart = "S." + sStormIDLookupForNRL
			                    + "<";
			            }
			            else
			            {
			                sTextStart = "<";
			            }
			            // The extracted piece runs to the end of that table row, which limits the
			            // href search below to this storm's row.
			            sTextEnds = "</tr>";
			            
			            string sTextFromNRL = "";
			            sTextFromNRL = Program.SubString_ExtractPiece(sTextToSearch, sTextStart, sTextEnds, true);
			            if (sTextFromNRL.Length > 0)
			            {
			                // Takes the first href under /tcdat/ in the row, up to its closing
			                // quote.
			                sTextStart = "href=\"/tcdat/";
			                sTextEnds = "\"";
			                sTextFromNRL = Program.SubString_ExtractPiece(sTextFromNRL, sTextStart, sTextEnds, true);
			                // The link is only published when the extracted path names a KML file,
			                // checked without regard to case.
			                if (sTextFromNRL.ToUpper().Contains(".KML"))
			                {
				                sDetailsBucketData = (sDetailsBucketData
				                    + "*** Online Resource: GOOGLE EARTH ***" + Program.g_LF
				                    + "http://www.nrlmry.navy.mil//tcdat/" + sTextFromNRL + Program.g_LF + Program.g_LF);
			                }
			            }
			            //"L.TS'01<"
				    }
				    catch
				    {
				    }
				}

				//***NATIONAL OCEANIC & ATMOSPHERIC ADMINISTRATION (NOAA) NATIONAL ENVIRONMENTAL SATELLITE, DATA, & INFORMATION SERVICES (NESDIS) ("http://www.nesdis.noaa.gov/") WORK***

				try
				{
					// A local copy of the NESDIS HTML; the Replace calls below return new strings,
					// so the shared field itself is left unchanged.
					sData = m_sGlobal_Tropical_NOAA_NESDIS_SSD_RawHTML;
					
		            bool bFoundStorm = false;
		            string sSearchTerm = sStormIDLookupForNRL;
			        // The first attempt looks for a "<STRONG>" tag followed by the bare name or
			        // the storm number. The match is case-sensitive, and the bare name is
			        // uppercase.
			        if ((sSearchTerm.Length > 0 && sData.Contains("<STRONG>" + sSearchTerm))
			            | (sStormNumber.Length > 0 && sData.Contains("<STRONG>" + sStormNumber)))
			        {
			            bFoundStorm = true;
			        }
		            else
			        {
			            //sorted like 03L-GRACE, must be 03-GRACE

			            //https://www.nrlmry.navy.mil/StrkrDetail_page/TD03L-GRACE.html
			            //http://www.ssd.noaa.gov/PS/TROP/floaters/04.html
			            //http://www.ssd.noaa.gov/PS/TROP/floaters/05.html

			            //Hurricane ONE
			            //www.ssd.noaa.gov/PS/TROP/floaters/FLOATERS.html:
			            //[HURRICANE ONE (East-Central Pacific)]
			            //<STRONG>01L-KIKO
			            //</A></STRONG>
			            //</TD>
			            //<TD ALIGN="CENTER">
			            //09.30.15
			            //</TD>
			            //<TD ALIGN="CENTER">
			            //15.80
			            //</TD>
			            //<TD ALIGN="CENTER">
			            //-139.50
			            //</TD>
			            //<TD>
			            //TROPICAL&nbsp;STORM
			            //</TD>
			            //<TD ALIGN="CENTER">
			            //2015/09/29/1730
			            //</TD>
			            //</TR>
			            //
			            //<TR>
			            //<TD ALIGN="CENTER">
			            //<STRONG><A HREF="Copy_of_GLOBAL_ws/GLOSSARY/1.html">
			            //02E

			            string sSearchTerm2 = "";
			            // A hyphenated term is split in two and only the first two parts are kept,
			            // e.g. "03L-GRACE" gives "03L" and "GRACE".
			            if (sSearchTerm.Contains("-"))
			            {
			                string[] sParts = sSearchTerm.Split(new char[] { '-' });
			                sSearchTerm = sParts[0];
			                sSearchTerm2 = sParts[1];
			            }
			            else if (!Program.IsNumeric(Program.SubString_Right(sSearchTerm, 1))
			                && Program.IsNumeric(Program.SubString_Left(sSearchTerm, sSearchTerm.Length - 1)))
			            {
			                // A term that is digits plus one trailing letter is split into number
			                // and suffix, e.g. "02E" gives "02" and "E". "THREE" is not split,
			                // because its left part "THRE" is not numeric.
			                sSearchTerm2 = Program.SubString_Right(sSearchTerm, 1);
			                sSearchTerm = Program.SubString_Left(sSearchTerm, sSearchTerm.Length - 1);
			            }

			            // Spelled numbers from ZERO to THIRTY; an entry's index is the number it
			            // stands for.
			            string[] sStormWords = new string[]{"ZERO", "ONE", "TWO", "THREE", "FOUR", "FIVE", "SIX", "SEVEN",
					        "EIGHT", "NINE", "TEN", "ELEVEN", "TWELVE", "THIRTEEN", "FOURTEEN", "FIFTEEN", "SIXTEEN",
					        "SEVENTEEN", "EIGHTEEN", "NINETEEN", "TWENTY", "TWENTY-ONE", "TWENTY-TWO", "TWENTY-THREE",
					        "TWENTY-FOUR", "TWENTY-FIVE", "TWENTY-SIX", "TWENTY-SEVEN", "TWENTY-EIGHT", "TWENTY-NINE",
					        "THIRTY"};

			            for (int i = 0; i <= sStormWords.Length - 1; i++)
			            {
			                if (sSearchTerm == sStormWords[i])
			                {
			                    // Pads to two digits so it matches floater labels, e.g. "THREE" is
			                    // index 3 and becomes "03", while "ELEVEN" becomes "11".
			                    sSearchTerm = (i < 10 ? "0" : "") + (i).ToString();	//01
			                    break;
			                }

			            }
			            // The suffixed form is tried first, e.g. "03" plus "E" looks for
			            // "<STRONG>03E"; if that fails, the bare number or name alone is tried.
			            if ((sSearchTerm2.Length > 0 && sData.Contains("<STRONG>" + sSearchTerm + sSearchTerm2)))
				        {
			                //scenarios
			                //old ID: 02E
			                //new ID: 02E - could be covere by sStormNumer
			                //old ID: 03L-GRACE
			                //new ID: 03-GRACE
			                sSearchTerm = sSearchTerm + sSearchTerm2;
			                bFoundStorm = true;
				        }
					    else if (sData.Contains("<STRONG>" + sSearchTerm))
					    {
						    //the old, actual site
						    bFoundStorm = true;
					    }
			        }

			        if (bFoundStorm)
			        {
			            // When only the storm number matched, sSearchTerm still holds the name, so
			            // it is swapped for the number that the floater scan below must find.
			            if (!sData.Contains("<STRONG>" + sSearchTerm)
			                && sStormNumber.Length > 0 && sData.Contains("<STRONG>" + sStormNumber))
			            {
				            sSearchTerm = sStormNumber;
				        }
				        

				        sStormID = "";
				        do
				        {
				            // Each pass takes the next piece from a floaters link to its closing
				            // anchor. The piece and its "</A>" are then removed from the local
				            // copy so the next pass reaches the following link. The scan stops at
				            // the piece holding this storm's "<STRONG>" label, or when no link is
				            // left.
				            sDataTemp = Program.SubString_ExtractPiece(sData, "PS/TROP/FLOATERS/", "</A>", false);
				            if (sDataTemp.Length == 0)
				            {
				                break;
				            }
				            sData = sData.Replace(sDataTemp + "</A>", "");
				        }
				        while (!(sDataTemp.Contains("<STRONG>" + sSearchTerm)));
				        
				        // An empty piece means the scan ran out of links, so sStormID stays empty
				        // and no satellite URLs are built.
				        if (sDataTemp.Length > 0)
				        {
				            // The floater ID is the path segment right after "PS/TROP/FLOATERS/",
				            // ending at the next slash.
				            sStormID = Program.SubString_ExtractPiece(sDataTemp, "PS/TROP/FLOATERS/", "/", true);
				        }
				        
				        if (sStormID.Length > 0)
				        {
				            //the current, actual site

				            sURL_Satellite_GIFloop_Visible = m_sURL_Tropical_NOAA_NESDIS_Satellite_Image.Replace("<SATELLITE_IMAGE_TYPE>", "vis");
				            // Image-type codes per variable: Loop_Visible gets "ir",
				            // GIFloop_ColoredInfrared gets "avn", Loop_ColoredInfrared gets "rgb"
				            // and GIFloop_RGB gets "wv". The output headings below follow these
				            // codes, not the variable names.
				            sURL_Satellite_Loop_Visible = m_sURL_Tropical_NOAA_NESDIS_Satellite_Image.Replace("<SATELLITE_IMAGE_TYPE>", "ir");
				            sURL_Satellite_GIFloop_ColoredInfrared = m_sURL_Tropical_NOAA_NESDIS_Satellite_Image.Replace("<SATELLITE_IMAGE_TYPE>", "avn");
				            sURL_Satellite_Loop_ColoredInfrared = m_sURL_Tropical_NOAA_NESDIS_Satellite_Image.Replace("<SATELLITE_IMAGE_TYPE>", "rgb");
				            sURL_Satellite_GIFloop_RGB = m_sURL_Tropical_NOAA_NESDIS_Satellite_Image.Replace("<SATELLITE_IMAGE_TYPE>", "wv");


				            // The second placeholder is filled separately; none of these five URLs
				            // is size-checked except the visible one further down.
				            sURL_Satellite_GIFloop_Visible = sURL_Satellite_GIFloop_Visible.Replace("<FLOATER_STORM_ID>", sStormID);
				            sURL_Satellite_Loop_Visible = sURL_Satellite_Loop_Visible.Replace("<FLOATER_STORM_ID>", sStormID);
				            sURL_Satellite_GIFloop_ColoredInfrared = sURL_Satellite_GIFloop_ColoredInfrared.Replace("<FLOATER_STORM_ID>", sStormID);
				            sURL_Satellite_Loop_ColoredInfrared = sURL_Satellite_Loop_ColoredInfrared.Replace("<FLOATER_STORM_ID>", sStormID);
				            sURL_Satellite_GIFloop_RGB = sURL_Satellite_GIFloop_RGB.Replace("<FLOATER_STORM_ID>", sStormID);
				        }
				    }
				}
				catch
				{
					// Any failure in the NESDIS lookup drops all five satellite images, so none of
					// the satellite sections below is printed.
					sURL_Satellite_GIFloop_Visible = "";
				    sURL_Satellite_Loop_Visible = "";
				    sURL_Satellite_GIFloop_ColoredInfrared = "";
				    sURL_Satellite_Loop_ColoredInfrared = "";
				    sURL_Satellite_GIFloop_RGB = "";
				}
			
							
				string sImageHighRes = "";
				string sMovieHighRes = "";

				
				//Cyclones
				switch (sStormLocation)
				{
					// High-resolution links exist only for these two basins; for any other
					// location both stay empty and the section is skipped.
					case "North Atlantic":
						sImageHighRes = m_sURL_Tropical_NASA_GOES_Satellite_NorthAtlantic_Image;
						sMovieHighRes = m_sURL_Tropical_NASA_GOES_Satellite_NorthAtlantic_Movie;
						break;
					case "Eastern Pacific":
						sImageHighRes = m_sURL_Tropical_NASA_GOES_Satellite_EasternPacific_Image;
						sMovieHighRes = m_sURL_Tropical_NASA_GOES_Satellite_EasternPacific_Movie;
						break;
				}


				// WU sections are printed in a fixed order, each only when its URL survived the
				// checks above.
				if (sURL_WU_Tracking.Length > 0)
				{
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Basic Image URL - TRACKING ***" + Program.g_LF
				        + sURL_WU_Tracking + Program.g_LF + Program.g_LF);
				}
				if (sURL_WU_ComputerModels.Length > 0)
				{
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Basic Image URL - COMPUTER MODELS ***" + Program.g_LF
				        + sURL_WU_ComputerModels + Program.g_LF + Program.g_LF);
				}
				if (sURL_WU_Alerts.Length > 0)
				{
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Basic Image URL - ALERTS ***" + Program.g_LF
				        + sURL_WU_Alerts + Program.g_LF + Program.g_LF);
				}
				if (sURL_WU_Radar.Length > 0)
				{
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Basic Image URL - RADAR ***" + Program.g_LF
				        + sURL_WU_Radar + Program.g_LF + Program.g_LF);
				}
				if (sURL_WU_StormSurge.Length > 0)
				{
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Basic Image URL - STORM SURGE ***" + Program.g_LF
				        + sURL_WU_StormSurge + Program.g_LF + Program.g_LF);
				}
				if (sURL_WU_Winds.Length > 0)
				{
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Basic Image URL - WINDS ***" + Program.g_LF
				        + sURL_WU_Winds + Program.g_LF + Program.g_LF);
				}
				if (sURL_WU_StormHistory.Length > 0)
				{
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Basic Image URL - STORM HISTORY ***" + Program.g_LF
				        + sURL_WU_StormHistory + Program.g_LF + Program.g_LF);
				}

				sURL_Satellite_Basic = "";
				// Every satellite section depends on a built URL, and so on the storm having been
				// found on the NESDIS page.
				if (sURL_Satellite_GIFloop_Visible.Length > 0)
				{
					//visible
				    sURL_Satellite_Basic = sURL_Satellite_GIFloop_Visible;
				    // The visible image is downloaded with 15 as the second argument before its
				    // size is read. The stop check is repeated afterwards so that a stop set in
				    // the meantime ends the method before the storm is counted or appended.
				    Utility_Download_Image(sURL_Satellite_GIFloop_Visible, 15);
				    if (m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_Stopped | m_iStatus_CurrentMode == Program.enumStatus_CurrentMode.Update_ConnectionProblem)
				    {
					    //STOP requested
					    return;
				    }
				    // A visible image reported under 40000 is replaced by the "ir" image URL held
				    // in sURL_Satellite_Loop_Visible.
				    if (Utility_Download_ImageSize(sURL_Satellite_GIFloop_Visible) < 40000)
				    {
					    //scenario: 5E - visible not available - ir available
					    sURL_Satellite_Basic = sURL_Satellite_Loop_Visible;
				    }

				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Satellite Image URL - BASIC ***" + Program.g_LF
				        + sURL_Satellite_Basic + Program.g_LF + Program.g_LF);
				    // The loop URL type follows the choice above: "vis" when the visible image was
				    // kept, otherwise "swir".
				    sURL_Satellite_Loop_Actual = m_sURL_Tropical_NOAA_NESDIS_Satellite_Loop;
				    sURL_Satellite_Loop_Actual = sURL_Satellite_Loop_Actual.Replace("<FLOATER_STORM_ID>", sStormID);
				    sURL_Satellite_Loop_Actual = sURL_Satellite_Loop_Actual.Replace("<SATELLITE_IMAGE_TYPE>",
				        (sURL_Satellite_Basic == sURL_Satellite_GIFloop_Visible) ? "vis" : "swir");
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Satellite Image Loop URL - BASIC ***" + Program.g_LF
				        + sURL_Satellite_Loop_Actual + Program.g_LF + Program.g_LF);
				}
				
				// The loop URL is rebuilt from the loop template each time with the matching type
				// code, here "avn" under the COLOR INFRARED heading.
				if (sURL_Satellite_GIFloop_ColoredInfrared.Length > 0)
				{
					//colorized ir
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Satellite Image URL - COLOR INFRARED ***" + Program.g_LF
				        + sURL_Satellite_GIFloop_ColoredInfrared + Program.g_LF + Program.g_LF);
				    sURL_Satellite_Loop_Actual = m_sURL_Tropical_NOAA_NESDIS_Satellite_Loop;
				    sURL_Satellite_Loop_Actual = sURL_Satellite_Loop_Actual.Replace("<FLOATER_STORM_ID>", sStormID);
				    sURL_Satellite_Loop_Actual = sURL_Satellite_Loop_Actual.Replace("<SATELLITE_IMAGE_TYPE>", "avn");
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Satellite Image Loop URL - COLOR INFRARED ***" + Program.g_LF
				        + sURL_Satellite_Loop_Actual + Program.g_LF + Program.g_LF);
				}
				// Shown as RGB: the image and its loop both use the "rgb" code.
				if (sURL_Satellite_Loop_ColoredInfrared.Length > 0)
				{
					//rgb
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Satellite Image URL - RGB ***" + Program.g_LF
				        + sURL_Satellite_Loop_ColoredInfrared + Program.g_LF + Program.g_LF);
				    sURL_Satellite_Loop_Actual = m_sURL_Tropical_NOAA_NESDIS_Satellite_Loop;
				    sURL_Satellite_Loop_Actual = sURL_Satellite_Loop_Actual.Replace("<FLOATER_STORM_ID>", sStormID);
				    sURL_Satellite_Loop_Actual = sURL_Satellite_Loop_Actual.Replace("<SATELLITE_IMAGE_TYPE>", "rgb");
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Satellite Image Loop URL - RGB ***" + Program.g_LF
				        + sURL_Satellite_Loop_Actual + Program.g_LF + Program.g_LF);
				}
				// Shown as WATER VAPOR: the image and its loop both use the "wv" code.
				if (sURL_Satellite_GIFloop_RGB.Length > 0)
				{
					//wv - cloud top temps
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Satellite Image URL - WATER VAPOR ***" + Program.g_LF
				        + sURL_Satellite_GIFloop_RGB + Program.g_LF + Program.g_LF);
				    sURL_Satellite_Loop_Actual = m_sURL_Tropical_NOAA_NESDIS_Satellite_Loop;
				    sURL_Satellite_Loop_Actual = sURL_Satellite_Loop_Actual.Replace("<FLOATER_STORM_ID>", sStormID);
				    sURL_Satellite_Loop_Actual = sURL_Satellite_Loop_Actual.Replace("<SATELLITE_IMAGE_TYPE>", "wv");
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Satellite Image Loop URL - WATER VAPOR ***" + Program.g_LF
				        + sURL_Satellite_Loop_Actual + Program.g_LF + Program.g_LF);
				}

				// The movie link is printed whenever the image link is, because the switch above
				// always sets both together.
				if (sImageHighRes.Length > 0)
				{
					//high res
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Satellite Image URL - HIGH RESOLUTION ***" + Program.g_LF
				        + sImageHighRes + Program.g_LF + Program.g_LF);
				    sDetailsBucketData = (sDetailsBucketData
				        + "*** Satellite Image Loop URL - HIGH RESOLUTION ***" + Program.g_LF
				        + sMovieHighRes + Program.g_LF + Program.g_LF);
				}
		
				// The location printed here may already be the rewritten "Western Pacific" value.
				sDetailsBucketData = (sDetailsBucketData
				    + "*** Storm Name ***" + Program.g_LF
				    + sStormName + Program.g_LF + Program.g_LF
				    + "*** Storm Location ***" + Program.g_LF
				    + sStormLocation + Program.g_LF + Program.g_LF);
		

				// Dropping "Special " after the double tab lets special advisories match the
				// "Public Advisory", "Advisory" and "Forecast/Advisory" lookups below, e.g.
				// "Special Public Advisory " becomes "Public Advisory ".
				if (sDetailsBucketData.Contains(Program.g_TAB + Program.g_TAB + "Special "))
				{
					sDetailsBucketData = sDetailsBucketData.Replace(Program.g_TAB + Program.g_TAB + "Special ", Program.g_TAB + Program.g_TAB);
				}

				//alert level
				sStormAlertLevel_ForStorm_Text = "";
				// Any exception in the rest of this block is swallowed, leaving the strength text
				// empty and the speed at 0.
				iStormWindSpeed = 0;
				try
				{
					string sAlertText_Current = "";
					// A bucket that mentions the Joint Typhoon Warning Center is searched as a
					// whole; otherwise a single advisory section, ending at "$$", is chosen.
					if (sDetailsBucketData.Contains("Joint Typhoon Warning Center"))
					{
						sAlertText_Current = sDetailsBucketData.ToUpper();
					}
					else
					{
						string sAlertText_Current_U = Program.SubString_ExtractPiece(sDetailsBucketData, Program.g_TAB + Program.g_TAB + "Update", "$$", false);
						string sAlertText_Current_P = Program.SubString_ExtractPiece(sDetailsBucketData, Program.g_TAB + Program.g_TAB + "Public Advisory ", "$$", false);
						// Plain "Advisory" and "Forecast Advisory" are fallbacks used only when
						// the preferred heading is missing.
						if (sAlertText_Current_P.Length == 0)
						{
							sAlertText_Current_P = Program.SubString_ExtractPiece(sDetailsBucketData, Program.g_TAB + Program.g_TAB + "Advisory ", "$$", false);
						}
						string sAlertText_Current_F = Program.SubString_ExtractPiece(sDetailsBucketData, Program.g_TAB + Program.g_TAB + "Forecast/Advisory ", "$$", false);
						if (sAlertText_Current_F.Length == 0)
						{
							sAlertText_Current_F = Program.SubString_ExtractPiece(sDetailsBucketData, Program.g_TAB + Program.g_TAB + "Forecast Advisory ", "$$", false);
						}
						// When both an Update and a Public Advisory exist, their issue times
						// decide which one is read.
						if (sAlertText_Current_U.Length > 0 && sAlertText_Current_P.Length > 0)
						{
							sData = Program.SubString_ExtractPiece(sAlertText_Current_U, "ISSUED:", Program.g_LF + Program.g_LF, false);
							// Keeps the last line of the ISSUED block, then the text after its
							// first ", ".
							iPos = sData.LastIndexOf(Program.g_LF, sData.Length) + 1;
							sData = Program.SubString_Right(sData, sData.Length - iPos);
							iPos = sData.IndexOf(", ") + 2;
							sData = Program.SubString_Right(sData, sData.Length - iPos).Trim();	//e.g. "2:00 AM CDT SUN MAY 30 2010"
							sData = sData.Replace(" - ", " ");
							// Cuts right after AM or PM. For "2:00 AM CDT SUN MAY 30 2010", " AM "
							// is found at index 4, and 4 + 3 = 7 keeps "2:00 AM". Only a time of
							// day is parsed, so the two times are compared on the same date. If
							// neither marker is found, iPos becomes 2 and the parse that follows
							// raises an exception.
							iPos = sData.IndexOf(" AM ");
							if (iPos == -1)
							{
								iPos = sData.IndexOf(" PM ");
							}
							iPos += 3;
							sData = Program.SubString_Left(sData, iPos);
							DateTime oDate1 = DateTime.Parse(sData);
							oDate1 = oDate1.ToUniversalTime();
							
							
							// The Public Advisory time is read with the same steps as the Update
							// time above.
							sData2 = Program.SubString_ExtractPiece(sAlertText_Current_P, "ISSUED:", Program.g_LF + Program.g_LF, false);
							iPos = sData2.LastIndexOf(Program.g_LF, sData2.Length) + 1;
							sData2 = Program.SubString_Right(sData2, sData2.Length - iPos);
							iPos = sData2.IndexOf(", ") + 2;
							sData2 = Program.SubString_Right(sData2, sData2.Length - iPos).Trim();
							sData2 = sData2.Replace(" - ", " ");
							iPos = sData2.IndexOf(" AM ");
							if (iPos == -1)
							{
								iPos = sData2.IndexOf(" PM ");
							}
							iPos += 3;
							sData2 = Program.SubString_Left(sData2, iPos);
							DateTime oDate2 = DateTime.Parse(sData2);
							oDate2 = oDate2.ToUniversalTime();
							// The Update wins only when it is at least as recent and carries an
							// mph figure; otherwise the Public Advisory is read.
							if (oDate1 >= oDate2 & sAlertText_Current_U.ToUpper().Contains(" MPH"))
							{
								sAlertText_Current = sAlertText_Current_U.ToUpper();
							}
							else
							{
								sAlertText_Current = sAlertText_Current_P.ToUpper();
							}
						}
						else if (sAlertText_Current_P.Length > 0)
						{
							sAlertText_Current = sAlertText_Current_P.ToUpper();
						}
						else
						{
							// Without a Public Advisory, the Forecast/Advisory text is used, and
							// it may also be empty.
							sAlertText_Current = sAlertText_Current_F.ToUpper();
						}
					}
					        
					// Line feeds, runs of spaces and "..." become single spaces, so a wind phrase
					// split across lines still matches as one string.
					sAlertText_Current = sAlertText_Current.Replace(Program.g_LF, " ");
					sAlertText_Current = sAlertText_Current.Replace("    ", " ");
					sAlertText_Current = sAlertText_Current.Replace("   ", " ");
					sAlertText_Current = sAlertText_Current.Replace("  ", " ");
					sAlertText_Current = sAlertText_Current.Replace("...", " ");
					        
					//https://www.nhc.noaa.gov/archive/text/MIATWOAT.shtml?
					//
					//The Saffir-Simpson Hurricane Wind Scale is a 1 to 5 rating based on a hurricane's sustained wind speed. This scale estimates potential property damage. Hurricanes reaching Category 3, 4 and 5 are considered major hurricanes because of their potential for significant loss of life and damage. Category 1 and 2 storms are still dangerous, however, and require preventative measures. 
					//
					//Category 	Sustained Winds 	Types of Damage Due to Hurricane Winds
					//1 	74-95 mph
					//64-82 kt
					//119-153 km/h 	Very dangerous winds will produce some damage: Well-constructed frame homes could have damage to roof, shingles, vinyl siding and gutters. Large branches of trees will snap and shallowly rooted trees may be toppled. Extensive damage to power lines and poles likely will result in power outages that could last a few to several days.
					//2 	96-110 mph
					//83-95 kt
					//154-177 km/h 	Extremely dangerous winds will cause extensive damage: Well-constructed frame homes could sustain major roof and siding damage. Many shallowly rooted trees will be snapped or uprooted and block numerous roads. Near-total power loss is expected with outages that could last from several days to weeks.
					//3 	111-129 mph
					//96-112 kt
					//178-208 km/h 	Devastating damage will occur: Well-built framed homes may incur major damage or removal of roof decking and gable ends. Many trees will be snapped or uprooted, blocking numerous roads. Electricity and water will be unavailable for several days to weeks after the storm passes.
					//4 	130-156 mph
					//113-136 kt
					//209-251 km/h 	Catastrophic damage will occur: Well-built framed homes can sustain severe damage with loss of most of the roof structure and/or some exterior walls. Most trees will be snapped or uprooted and power poles downed. Fallen trees and power poles will isolate residential areas. Power outages will last weeks to possibly months. Most of the area will be uninhabitable for weeks or months.
					//5 	157 mph or higher
					//137 kt or higher
					//252 km/h or higher 	Catastrophic damage will occur: A high percentage of framed homes will be destroyed, with total roof failure and wall collapse. Fallen trees and power poles will isolate residential areas. Power outages will last for weeks to possibly months. Most of the area will be uninhabitable for weeks or months.
					
					
					
						
					string sStormSpeed = Program.SubString_ExtractPiece(sAlertText_Current, "MAXIMUM WINDS ", " MPH", true).Trim();
					// Finds the mph figure after "MAXIMUM WINDS " or else "MAXIMUM SUSTAINED WINDS
					// ", up to " MPH".
					if (sStormSpeed.Length == 0)
					{
						sStormSpeed = Program.SubString_ExtractPiece(sAlertText_Current, "MAXIMUM SUSTAINED WINDS ", " MPH", true).Trim();
					}
					if (sStormSpeed.Length > 0)
					{
						// Only the last word before MPH is kept, e.g. "NEAR 75" gives "75".
						iPos = sStormSpeed.LastIndexOf(" ");
						if (iPos >= 0)
						{
							iPos++;
							sStormSpeed = Program.SubString_Right(sStormSpeed, sStormSpeed.Length - iPos).Trim();
						}
						// A non-numeric last word leaves the speed at 0, which triggers the knots
						// search below.
						if (Program.IsNumeric(sStormSpeed))
						{
							iStormWindSpeed = int.Parse(sStormSpeed);
						}
					}
					// Knots are read only when no mph figure was found, and the text before " KT"
					// must be numeric as a whole.
					if (iStormWindSpeed == 0)
					{
						sStormSpeed = Program.SubString_ExtractPiece(sAlertText_Current, "MAX SUSTAINED WINDS - ", " KT", true).Trim();
						if (sStormSpeed.Length == 0)
						{
							sStormSpeed = Program.SubString_ExtractPiece(sAlertText_Current, "MAX SUSTAINED WINDS ", " KT", true).Trim();
						}
						if (sStormSpeed.Length > 0)
						{
							if (Program.IsNumeric(sStormSpeed))
							{
								// Knots are converted to mph and rounded up, e.g. 65 kt times
								// 1.15077945 is 74.80, which becomes 75 mph, or Category 1.
								iStormWindSpeed = (int)Math.Ceiling(int.Parse(sStormSpeed) * 1.15077945);
							}
						}
					}
					        
					        
			        
			        // A name that says tropical depression or tropical storm decides the level,
			        // whatever the wind speed; otherwise the mph thresholds 157, 130, 111, 96, 74
			        // and 39 pick the category.
			        if (sStormName.ToUpper().Contains("TROPICAL DEPRESSION"))
			        {
			            sStormAlertLevel_ForStorm_Text = "Tropical Depression";
			            // The shared level keeps the strongest storm seen so far: each branch
			            // writes only when no higher cyclone level is already set.
			            if (!(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory5)
			                & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory4)
			                & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory3)
			                & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory2)
			                & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory1)
			                & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_TropicalStorm))
			            {
			                m_iData_Global_Tropical_Cyclone_AlertLevel = Program.enumAlertLevel_TropicalCyclone.Alert_TropicalDepression;
			            }
			        }
			        else if (sStormName.ToUpper().Contains("TROPICAL STORM"))
			        {
			            sStormAlertLevel_ForStorm_Text = "Tropical Storm";
			            if (!(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory5)
			                & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory4)
			                & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory3)
			                & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory2)
			                & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory1))
			            {
			                m_iData_Global_Tropical_Cyclone_AlertLevel = Program.enumAlertLevel_TropicalCyclone.Alert_TropicalStorm;
			            }
			        }
			        else if (iStormWindSpeed >= 157)
			        {
				        sStormAlertLevel_ForStorm_Text = "Category 5";
				        // Category 5 is the top level, so it is written without a check.
				        m_iData_Global_Tropical_Cyclone_AlertLevel = Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory5;
			        }
			        else if (iStormWindSpeed >= 130)
			        {
				        sStormAlertLevel_ForStorm_Text = "Category 4";
				        // E.g. 140 mph gives Category 4, unless another storm has already set
				        // Category 5.
				        if (m_iData_Global_Tropical_Cyclone_AlertLevel != Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory5)
				        {
					        m_iData_Global_Tropical_Cyclone_AlertLevel = Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory4;
				        }
			        }
			        else if (iStormWindSpeed >= 111)
			        {
				        sStormAlertLevel_ForStorm_Text = "Category 3";
				        if (!(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory5)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory4))
				        {
					        m_iData_Global_Tropical_Cyclone_AlertLevel = Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory3;
				        }
			        }
			        else if (iStormWindSpeed >= 96)
			        {
				        sStormAlertLevel_ForStorm_Text = "Category 2";
				        if (!(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory5)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory4)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory3))
				        {
					        m_iData_Global_Tropical_Cyclone_AlertLevel = Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory2;
				        }
			        }
			        else if (iStormWindSpeed >= 74)
			        {
				        sStormAlertLevel_ForStorm_Text = "Category 1";
				        if (!(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory5)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory4)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory3)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory2))
				        {
					        m_iData_Global_Tropical_Cyclone_AlertLevel = Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory1;
				        }
			        }
			        else if (iStormWindSpeed >= 39)
			        {
				        // 39 to 73 mph is printed as Tropical Storm, and anything lower, including
				        // an unread speed of 0, as Tropical Depression.
				        sStormAlertLevel_ForStorm_Text = "Tropical Storm";
				        if (!(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory5)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory4)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory3)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory2)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory1))
				        {
					        m_iData_Global_Tropical_Cyclone_AlertLevel = Program.enumAlertLevel_TropicalCyclone.Alert_TropicalStorm;
				        }
			        }
			        else
			        {
				        sStormAlertLevel_ForStorm_Text = "Tropical Depression";
				        if (!(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory5)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory4)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory3)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory2)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory1)
					        & !(m_iData_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_TropicalStorm))
				        {
					        m_iData_Global_Tropical_Cyclone_AlertLevel = Program.enumAlertLevel_TropicalCyclone.Alert_TropicalDepression;
				        }
			        }
				}
				catch
				{
				}
				// The strength heading is always appended, even when the text is empty because
				// classification threw.
				sDetailsBucketData = (sDetailsBucketData
				    + "*** Storm Strength ***" + Program.g_LF
				    + sStormAlertLevel_ForStorm_Text + Program.g_LF + Program.g_LF);
				// Winds are printed only when a speed was read, and always in mph.
				if (iStormWindSpeed > 0)
				{
				    sDetailsBucketData = (sDetailsBucketData + "*** Storm Winds ***" + Program.g_LF
				        + iStormWindSpeed.ToString() + " mph" + Program.g_LF + Program.g_LF);
				}

				// A "___" line separates this storm's entry from the next one in the shared text.
				sDetailsBucketData = sDetailsBucketData + Program.g_LF + "___" + Program.g_LF;
				// The count and the shared text are updated together, and only when the whole
				// method ran without a stop or an uncaught exception.
				m_iData_Global_Tropical_Cyclone_Count++;
		        m_sData_Global_Tropical_Cyclone = m_sData_Global_Tropical_Cyclone + sDetailsBucketData;

				}
			catch (Exception ex)
			{
				// Errors are passed to the shared handler, and nothing from this storm beyond its
				// name reaches shared state.
				Program.HandleTheError("UPDATER - Global_Tropical_Storm_Process", ex, false);
			}
	
		}
		

	}
}
