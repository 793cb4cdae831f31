/*
 * Turns the stored National Interagency Fire Center news page in m_sUnitedStates_Fire_NIFC_RawHTML
 * into a plain-text report and stores it in m_sData_UnitedStates_Fire_NIFC_Overview. The raw HTML
 * must already be loaded into that field, because an empty value ends the method at once. The page
 * is cut into pieces by fixed marker strings and tags are stripped, in this order: publication
 * date, an optional update note, the summary paragraphs, daily or weekly statistics found by their
 * row labels, year-to-date rows and the ten-year average. A fixed block of definitions comes last.
 * Any exception goes to Program.HandleTheError, and the output field is then left as it was.
 */
using System;
using System.Linq;

namespace EarthAlerts
{
    internal static partial class UPDATER
    {
        private static void UnitedStates_Fire_NIFC_NationalOverview_CreateReport()
        {
            // With no downloaded HTML, the previous overview stays in place.
            if (m_sUnitedStates_Fire_NIFC_RawHTML.Length == 0) return;

            try
            {
                string sBase = "";
                string sTemp = "";
                string sTempAll = "";
                string sThisRegion = "";
                string sTempX = "";
                string sSub = "";
                string sTitle = "Fire Activity Overview";
                string sSource = "National Interagency Fire Center";
                // The sources line uses two tabs on its second line so the page name lines up
                // under the source name.
                string sSourcesInfo = "SUMMARY:" + Program.g_TAB + sSource + Program.g_LF + Program.g_TAB + Program.g_TAB + "National Fire News - Summary, Statistics, Averages";
                string sNotes = "Definitions" + Program.g_LF +
                                new string('-', 95) + Program.g_LF +
                                "IMT1: Type 1 Incident Management Team assigned to a fire." + Program.g_LF +
                                Program.g_LF +
                                "IMT2: Type 2 Incident Management Team assigned to a fire." + Program.g_LF +
                                Program.g_LF +
                                "Large Incident: Any fire that is at least 100 acres occurring in timber or a fire that is at least 300 acres occurring in grass/sage." + Program.g_LF +
                                Program.g_LF +
                                "Wildfire: Any nonstructure fire, other than prescribed fire, that occurs in the wildland." + Program.g_LF +
                                Program.g_LF +
                                "WFU: Wildland Fire Use. A naturally ignited fire that is allowed to burn in order to accomplish specific resource management objectives in predefined geographic areas as outlined in fire management plans." + Program.g_LF;

                // Get published date
                sBase = Program.SubString_ExtractPiece(m_sUnitedStates_Fire_NIFC_RawHTML, "<body", ">Current Wildfires", false);
                // If the "Current Wildfires" heading is missing, the whole body is searched, so
                // the later markers can still be found.
                if (sBase.Length == 0) sBase = Program.SubString_ExtractPiece(m_sUnitedStates_Fire_NIFC_RawHTML, "<body", "</body>", false);
                // The first tableHeading paragraph holds the publication date text.
                sTemp = Program.SubString_ExtractPiece(sBase, "<p class=\"tableHeading\">", "</p>", true).Trim();
                
                sTemp = Utility_RemoveHTML(sTemp, false);
                // Comma-space pairs become spaces before DateTime.Parse, which reads the text
                // using the current culture.
                sTemp = sTemp.Replace(", ", " ");
                string sIssued = "ISSUED:" + Program.g_TAB;
                try
                {
                    // Output format is weekday, month name, day without a leading zero, then the
                    // four-digit year.
                    sIssued += DateTime.Parse(sTemp).ToString("dddd, MMMM d yyyy");
                }
                catch
                {
                    // An unparseable or empty date does not stop the report; the ISSUED line reads
                    // "Unknown".
                    sIssued += "Unknown";
                }


                sSub = "DETAILS:" + Program.g_TAB + Program.g_LF + Program.g_LF;

                // The update note is optional and is added only when the page contains this
                // phrase.
                if (sBase.Contains("report will be updated "))
                {
                    sTemp = Program.SubString_ExtractPiece(sBase, "report will be updated ", "</p>", true);
                    sTemp = Utility_RemoveHTML(sTemp, false);
                    // Line feeds inside the note become spaces and doubled spaces are reduced, so
                    // the note prints on one line.
                    sTemp = sTemp.Replace(Program.g_LF, " ");
                    sTemp = sTemp.Replace("  ", " ");
                    if (sTemp.Length > 0)
                    {
                        sSub += "NOTE: This report will be updated " + sTemp + Program.g_LF + Program.g_LF + Program.g_LF;
                    }
                }

                sSub += "Summary" + Program.g_LF + new string('-', 95) + Program.g_LF;

                // The summary text runs from the date heading to the end of its table row, then
                // from the first paragraph tag onward.
                sTemp = Program.SubString_ExtractPiece(sBase, "<p class=\"tableHeading\">", "</tr>", true);
                sTemp = Program.SubString_ExtractPiece(sTemp, "<p>", "", true);
                sTemp = Utility_RemoveHTML(sTemp, true);

                // Line breaks after a comma are joined, so a list split over lines reads as one
                // comma-separated run.
                sTemp = sTemp.Replace("," + Program.g_LF + Program.g_LF, ", ");
                sTemp = sTemp.Replace(Program.g_LF + Program.g_LF + Program.g_LF + Program.g_LF, Program.g_LF + Program.g_LF);
                // Paragraph breaks are parked as "~~" so the single line feeds inside paragraphs
                // can become spaces. Example: "a", two LFs, "b", one LF, "c" becomes "a~~b c",
                // then "a", two LFs, "b c".
                sTemp = sTemp.Replace(Program.g_LF + Program.g_LF, "~~");
                sTemp = sTemp.Replace(Program.g_LF, " ");
                sTemp = sTemp.Replace("~~", Program.g_LF + Program.g_LF);
                // Three line feeds are added unless the summary already ends with them, so the
                // next section always starts after a gap.
                sSub += sTemp + (Program.SubString_Right(sTemp, 3) != Program.g_LF + Program.g_LF + Program.g_LF ? Program.g_LF + Program.g_LF + Program.g_LF : "");



                // These labels are both the search markers in the page and the printed row names,
                // so they must match the page text exactly.
                string sNationalFires = "States currently reporting large fires";
                string sNationalFiresToday = "Number of new large fires or emergency response";
                string sNationalActiveFires = "Number of active large fires";
                string sNationalFiresAcres = "Acres from active fires";
                string sNationalFiresWFU = "Number of Fire Use (WFU) fires";
                string sNationalFiresWFUAcres = "Number of Fire Use (WFU) acres";
                string sNationalFiresContained = "Fires contained";
                string sNationalFiresContainedThisWeek = "Fires contained the week ";
                string sNationalFiresContainedLastWeek = "Fires contained since ";
                string sNationalFiresContainedYTD = "Year-to-date large fires contained";
                string sNationalFiresStats = "Year-to-date statistics";
                string sNationalFiresStatsAvg = "10-year average Year-to-Date";



                // Daily statistics are preferred; the weekly heading is the fallback, and if
                // neither is present the whole statistics block is skipped.
                sTempX = "Daily statistics";
                if (!sBase.Contains(sTempX)) sTempX = "Weekly statistics";
                if (!sBase.Contains(sTempX)) sTempX = "";

                if (sTempX.Length > 0)
                {
                    // The block ends at the year-to-date heading; the angle brackets around it
                    // match it only as the full text of an element.
                    sTempAll = Program.SubString_ExtractPiece(sBase, sTempX, ">" + sNationalFiresStats + "<", false);
                    // The printed heading is everything from the chosen heading up to the next
                    // closing tag, so any text after it on the page is printed too.
                    sTempX = Program.SubString_ExtractPiece(sTempAll, sTempX, "</", false).Trim();
                    sSub += Program.g_LF + sTempX + Program.g_LF + new string('-', 95) + Program.g_LF;



                    if (sTempAll.Contains(sNationalFiresToday))
                    {
                        sTemp = Program.SubString_ExtractPiece(sTempAll, sNationalFiresToday, "</tr>", true);
                        // This value is taken from the first cell in the row that carries an
                        // attribute, ending in `">`.
                        sTemp = Program.SubString_ExtractPiece(sTemp, "\">", "</td>", true);
                        sTemp = Utility_RemoveHTML(sTemp, false);
                        sSub += sNationalFiresToday + ":  " + sTemp + Program.g_LF + Program.g_LF;

                    }

                    if (sTempAll.Contains(sNationalFires))
                    {
                        // The state list runs from its label to the paragraph end; line breaks and
                        // CRs are dropped and `<br />` tags become comma separators.
                        sTemp = Program.SubString_ExtractPiece(sTempAll, sNationalFires, "</p>", true);
                        sTemp = Program.SubString_ExtractPiece(sTemp, "<td ", "", false);
                        sTemp = sTemp.Replace(Program.g_LF, "");
                        sTemp = sTemp.Replace(Program.g_CR, "");
                        sTemp = sTemp.Replace("</p>", "");
                        sTemp = sTemp.Replace("<br />", ", ");
                        sTemp = Utility_RemoveHTML(sTemp, false);
                        // Space runs are shrunk from longest to shortest. Example: seven spaces
                        // turn into one plus two, which is three, and that becomes one.
                        sTemp = sTemp.Replace("     ", " ");
                        sTemp = sTemp.Replace("    ", " ");
                        sTemp = sTemp.Replace("   ", " ");
                        sTemp = sTemp.Replace("  ", " ");
                        sTemp = sTemp.Replace(" , ", ", ");
                        sTemp = sTemp.Trim();
                        // Leading whitespace and commas are stripped in turns until neither
                        // remains, because empty cells leave chains like ", , ".
                        while (true)
                        {
                            sTemp = sTemp.TrimStart();
                            if (Program.SubString_Left(sTemp, 1) != ",") break;
                            sTemp = Program.SubString_Right(sTemp, sTemp.Length - 1);
                        }
                        // The same stripping is done at the end of the list, so ", TX, CA ," ends
                        // up as "TX, CA".
                        while (true)
                        {
                            sTemp = sTemp.TrimEnd();
                            if (Program.SubString_Right(sTemp, 1) != ",") break;
                            sTemp = Program.SubString_Left(sTemp, sTemp.Length - 1);
                        }
                        sTemp = sTemp.Replace(",,", "");
                        // An empty list, or one that contains "NONE", prints as NONE; any other
                        // list starts on its own line under the label.
                        if (sTemp.Length == 0 | sTemp.Contains("NONE"))
                        {
                            sTemp = "NONE";
                        }
                        else
                        {
                            sTemp = Program.g_LF + sTemp;
                        }
                        sSub += sNationalFires + ":  " + sTemp + Program.g_LF + Program.g_LF;

                    }

                    if (sTempAll.Contains(sNationalActiveFires))
                    {
                        // The value in each of these label rows is the first plain `<td>` cell
                        // after the label, up to the end of that row.
                        sTemp = Program.SubString_ExtractPiece(sTempAll, sNationalActiveFires, "</tr>", true);
                        sTemp = Program.SubString_ExtractPiece(sTemp, "<td>", "</td>", true);
                        sSub += sNationalActiveFires + ":  " + sTemp + Program.g_LF + Program.g_LF;
                    }
                    if (sTempAll.Contains(sNationalFiresAcres))
                    {
                        sTemp = Program.SubString_ExtractPiece(sTempAll, sNationalFiresAcres, "</tr>", true);
                        sTemp = Program.SubString_ExtractPiece(sTemp, "<td>", "</td>", true);
                        sSub += sNationalFiresAcres + ":  " + sTemp + Program.g_LF + Program.g_LF;
                    }


                    if (sTempAll.Contains(sNationalFiresWFU))
                    {
                        sTemp = Program.SubString_ExtractPiece(sTempAll, sNationalFiresWFU, "</tr>", true);
                        sTemp = Program.SubString_ExtractPiece(sTemp, "<td>", "</td>", true);
                        sSub += sNationalFiresWFU + ":  " + sTemp + Program.g_LF + Program.g_LF;
                    }
                    if (sTempAll.Contains(sNationalFiresWFUAcres))
                    {
                        sTemp = Program.SubString_ExtractPiece(sTempAll, sNationalFiresWFUAcres, "</tr>", true);
                        sTemp = Program.SubString_ExtractPiece(sTemp, "<td>", "</td>", true);
                        sSub += sNationalFiresWFUAcres + ":  " + sTemp + Program.g_LF + Program.g_LF;
                    }
                    // This label is also how the two weekly labels below begin, so the check
                    // passes when either of them is present. The value is read from the first
                    // place the label occurs in the block.
                    if (sTempAll.Contains(sNationalFiresContained))
                    {
                        sTemp = Program.SubString_ExtractPiece(sTempAll, sNationalFiresContained, "</tr>", true);
                        sTemp = Program.SubString_ExtractPiece(sTemp, "<td>", "</td>", true);
                        sSub += sNationalFiresContained + ":  " + sTemp + Program.g_LF + Program.g_LF;
                    }
                    if (sTempAll.Contains(sNationalFiresContainedThisWeek))
                    {
                        sTemp = Program.SubString_ExtractPiece(sTempAll, sNationalFiresContainedThisWeek, "</tr>", true);
                        sTemp = Program.SubString_ExtractPiece(sTemp, "<td>", "</td>", true);
                        // The text after the label up to the next tag, for example a period
                        // description, is added to the printed label.
                        string sLine = Program.SubString_ExtractPiece(sTempAll, sNationalFiresContainedThisWeek, "<", true).Trim();
                        sSub += sNationalFiresContainedThisWeek + sLine + ":  " + sTemp + Program.g_LF + Program.g_LF;
                    }
                    if (sTempAll.Contains(sNationalFiresContainedLastWeek))
                    {
                        sTemp = Program.SubString_ExtractPiece(sTempAll, sNationalFiresContainedLastWeek, "</tr>", true);
                        sTemp = Program.SubString_ExtractPiece(sTemp, "<td>", "</td>", true);
                        string sLine = Program.SubString_ExtractPiece(sTempAll, sNationalFiresContainedLastWeek, "<", true).Trim();
                        sSub += sNationalFiresContainedLastWeek + sLine + ":  " + sTemp + Program.g_LF + Program.g_LF;
                    }
                    if (sTempAll.Contains(sNationalFiresContainedYTD))
                    {
                        sTemp = Program.SubString_ExtractPiece(sTempAll, sNationalFiresContainedYTD, "</tr>", true);
                        sTemp = Program.SubString_ExtractPiece(sTemp, "<td>", "</td>", true);
                        sSub += sNationalFiresContainedYTD + ":  " + sTemp + Program.g_LF + Program.g_LF;
                    }

                    // One extra line feed separates the statistics block from the year-to-date
                    // section.
                    sSub += Program.g_LF;
                }




                // Grab Stats and Averages:
                sTempX = sNationalFiresStatsAvg;
                // The year-to-date and average sections are written only when the ten-year average
                // heading is found, because that heading marks where the year-to-date table ends.
                if (sBase.IndexOf(sTempX) == -1)
                {
                    sTempX = "";
                }
                if (sTempX.Length > 0)
                {
                    sSub += sNationalFiresStats + Program.g_LF + new string('-', 95) + Program.g_LF;
                    // The year-to-date rows are taken from the text between the year-to-date
                    // heading and the ten-year average heading.
                    sTempAll = Program.SubString_ExtractPiece(sBase, sNationalFiresStats, sTempX, true);
                    // Rows are consumed one at a time. Each found row is removed from sTempAll so
                    // the next pass finds the following row. The loop ends when no `<tr>` remains,
                    // and identical duplicate rows are removed together, so they print once.
                    while (true)
                    {
                        sThisRegion = Program.SubString_ExtractPiece(sTempAll, "<tr>", "</tr>", false);
                        if (sThisRegion.Length == 0) break;
                        // The closing tag is added back so the Replace removes the whole row text.
                        sThisRegion += "</tr>";
                        sTempAll = sTempAll.Replace(sThisRegion, "");
                        // Each row prints as three columns separated by two tabs: the first cell's
                        // text, then the text after "Fires: " and after "Acres: ".
                        sSub += Utility_RemoveHTML(Program.SubString_ExtractPiece(sThisRegion, "<td", "<", false), false) + Program.g_TAB + Program.g_TAB +
                                      Utility_RemoveHTML(Program.SubString_ExtractPiece(sThisRegion, "Fires: ", "<", false), false) + Program.g_TAB + Program.g_TAB +
                                      Utility_RemoveHTML(Program.SubString_ExtractPiece(sThisRegion, "Acres: ", "<", false), false) + Program.g_LF + Program.g_LF;
                    }
                    sSub += Program.g_LF;



                    // The average table is read separately and runs to its closing table tag.
                    if (sBase.Contains(sNationalFiresStatsAvg))
                    {
                        sSub += sNationalFiresStatsAvg + Program.g_LF + new string('-', 95) + Program.g_LF;
                        sTempAll = Program.SubString_ExtractPiece(sBase, sNationalFiresStatsAvg, "</table>", true);
                        // Only the first row of the average table is printed.
                        sThisRegion = Program.SubString_ExtractPiece(sTempAll, "<tr>", "</tr>", false);
                        if (sThisRegion.Length > 0)
                        {
                            sTempAll = sTempAll.Replace(sThisRegion, "");
                            // Four tabs follow the first cell here, against two in the
                            // year-to-date rows, so the label column takes more width in this row.
                            sSub += Utility_RemoveHTML(Program.SubString_ExtractPiece(sThisRegion, "<td>", "<", false), false) + Program.g_TAB + Program.g_TAB + Program.g_TAB + Program.g_TAB +
                                            Utility_RemoveHTML(Program.SubString_ExtractPiece(sThisRegion, "Fires: ", "<", false), false) + Program.g_TAB + Program.g_TAB +
                                            Utility_RemoveHTML(Program.SubString_ExtractPiece(sThisRegion, "Acres: ", "<", false), false) + Program.g_LF;
                        }
                    }
                }


                sSub += Program.g_LF + Program.g_LF + Program.g_LF + sNotes;

                // Carriage returns are removed so only line feeds separate lines. One leading
                // space after each line feed is also dropped.
                sSub = sSub.Replace(Program.g_CR, "");
                sSub = sSub.Replace(Program.g_LF + " ", Program.g_LF);



                // The report is assembled in order: title, sources, issue date, details, then a
                // trailing line holding two tabs. This one assignment is the only write to the
                // output field, so a failure earlier leaves the old report.
                m_sData_UnitedStates_Fire_NIFC_Overview = Program.g_LF + sTitle + Program.g_LF + Program.g_LF + sSourcesInfo + Program.g_LF + Program.g_LF + sIssued + Program.g_LF + Program.g_LF + sSub + Program.g_LF + Program.g_TAB + Program.g_TAB + Program.g_LF;




            }
            catch (Exception ex)
            {
                // The false argument is passed to the shared error handler together with this
                // method's name.
                Program.HandleTheError("UPDATER - UnitedStates_Fire_NIFC_NationalOverview_CreateReport", ex, false);
            }
        }

    }
}
