/*
 * Formats a plain-text alert report into one of two paired rich text boxes on the main form, and
 * looks up activity buttons by their text. Content_Report_Format fills the hidden box of a pair
 * with the report. It then applies fonts and colours by scanning for fixed markers: blank lines,
 * "___" separators, colon-tab labels, "DETAILS:" blocks and level words. Which rules apply is
 * chosen from the form's current screen-position fields. Once formatted, it shows that box, hides
 * its twin, scrolls to the top and clears images and the news panel. Content_Activity_Find walks
 * twenty-five activity buttons and returns the Tag of the first whose text holds a given
 * identifier, with a looser tag match for earthquake and tsunami identifiers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EarthAlerts
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Writes sData into a rich text box and formats it; it returns nothing and reports no
        /// success. The navigation fields (m_iCurrentPosition_Main and the screen, group, detail
        /// and option fields) must already describe the screen the report belongs to. Every
        /// formatting rule below is chosen from those fields, not from the content of sData. All
        /// work is inside the try, so an exception stops formatting wherever it had reached and
        /// goes to Program.HandleTheError.
        /// </summary>
        private void Content_Report_Format(string sData)
        {
            try // Formats content within certain (display) bounds.
            {
                // Returning here leaves both boxes exactly as they were: nothing is cleared,
                // swapped or shown while this flag is set.
                if (m_bDoSkip_LoadDefaultScreenContent) return;

                // bReportIsValid only decides whether the box is filled and formatted or left
                // empty and disabled. An invalid report still goes through the visibility swap at
                // the end, so the user sees a cleared, disabled box rather than the previous
                // report.
                bool bReportIsValid = true;
                // Null and empty are both treated as invalid. Catching them here also keeps the
                // Contains calls below from running on a null string.
                if (sData == null || sData.Length == 0)
                {
                    bReportIsValid = false;
                }
                else
                {
                    // The "currently unavailable" test is skipped when any of the three earthquake
                    // positions (global screen, global location, United States location) is
                    // selected, so no earthquake report is rejected by it. The three comparisons
                    // use the non-short-circuit &, so all of them are evaluated, which is harmless
                    // for enum compares.
                    if (m_iCurrentPosition_Screen_Global != enumCurrentPosition_Screen_Global.Earthquake & m_iCurrentPosition_Screen_Location_Global != enumCurrentPosition_Screen_Location.Earthquake & m_iCurrentPosition_Screen_Location_UnitedStates != enumCurrentPosition_Screen_Location.Earthquake)
                    {
                        // A report containing the phrase is rejected only when it lacks "SUMMARY:"
                        // followed by Program.g_TAB. A report that mentions the phrase but still
                        // has a summary section is kept and formatted normally.
                        if (sData.Contains("currently unavailable") & !sData.Contains("SUMMARY:" + Program.g_TAB)) bReportIsValid = false;
                    }
                }

                // These flags are set only by the screen switch below, and they steer the two
                // formatting paths. bIsTsunami_TWS changes how many tsunami fields get coloured.
                // The local forecast, Alerts and discussion flags send the report down the
                // headline-and-source path instead of the field-colouring path.
                bool bIsDarkRed = false;
                bool bIsTsunami_TWS = false;
                bool bDoLargeSizeForVarious = false;
                bool bIsLocal_FZUS53_ValidZones = false;
                bool bIsLocal_CurrentConditions = false;
                // iKEY1 is the number of colon-tab label fields coloured inside each report item.
                // It stays 0 for any screen not named in the switch further down, and then no
                // field is coloured at all.
                int iKEY1 = 0;
                // iStart and iStop2 are character indexes into rtbContent.Text that every search
                // below reuses. iStart is where the next search begins, and iStop2 holds the
                // latest match or the end of the current range.
                int iStart = 0;
                int iStop2 = 0;
                string sCompare = null;
                // rtbContent1 and rtbContent2 work as a pair: the report is written into whichever
                // one is hidden, and the end of the method shows it and hides the other. This way
                // the formatting passes never run on the box the user is looking at.
                RichTextBox rtbContent = null;
                if (!rtbContent1.Visible) // lines in these two if...end if should not be modified
                {
                    rtbContent = rtbContent1;
                }
                else
                {
                    rtbContent = rtbContent2;
                }

                // Only views whose layout differs from the default are listed. For any other
                // position the flags stay false and rtbContent stays the hidden general box chosen
                // above.
                switch (m_iCurrentPosition_Main)
                {
                    case enumCurrentPosition_Main.Global:
                        {
                            switch (m_iCurrentPosition_Screen_Global)
                            {
                                case enumCurrentPosition_Screen_Global.Tsunami:
                                    {
                                        {
                                            // A report carrying this centre's header followed by
                                            // Program.g_LF is treated as the variant with one more
                                            // label field. bIsTsunami_TWS later raises iKEY1 for
                                            // the Tsunami screen from 5 to 6.
                                            if (sData.IndexOf("West Coast & Alaska Tsunami Warning Center" + Program.g_LF, 0) >= 0)
                                                bIsTsunami_TWS = true;
                                        }

                                        break;
                                    }
                            }

                            break;
                        }

                    case enumCurrentPosition_Main.Locations:
                        {
                            switch (m_iCurrentPosition_Location_Group)
                            {
                                case Program.enumAlertGrouping.Locations_Global:
                                    {
                                        switch (m_iCurrentPosition_Screen_Location_Global)
                                        {
                                            case enumCurrentPosition_Screen_Location.FireOther:
                                                {
                                                    // On the local forecast view of a global location,
                                                    // the report goes into the separate local forecast
                                                    // pair instead of rtbContent1/2. The hidden member
                                                    // of that pair is picked by the same rule used for
                                                    // the general pair.
                                                    if (m_iCurrentPosition_Location_Global_Weather_Detail == enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast)
                                                    {
                                                        {
                                                            // With this flag the headline step is skipped, and
                                                            // only the source line ("WeatherForYou" or "National
                                                            // Weather Service") is bolded, in a single pass of
                                                            // the loop below.
                                                            bIsLocal_FZUS53_ValidZones = true;
                                                            if (!rtbContent_Weather_LocalForecast1.Visible)
                                                                rtbContent = rtbContent_Weather_LocalForecast1;
                                                            else
                                                                rtbContent = rtbContent_Weather_LocalForecast2;
                                                        }
                                                    }

                                                    break;
                                                }
                                        }

                                        break;
                                    }

                                case Program.enumAlertGrouping.Locations_UnitedStates:
                                    {
                                        switch (m_iCurrentPosition_Screen_Location_UnitedStates)
                                        {
                                            case enumCurrentPosition_Screen_Location.FireOther:
                                                {
                                                    switch (m_iCurrentPosition_Location_UnitedStates_Weather_Detail)
                                                    {
                                                        case enumCurrentPosition_Location_Weather_Details.Alerts:
                                                            {
                                                                {
                                                                    // For United States Alerts, the first line of every
                                                                    // alert is formatted as a large red headline, and
                                                                    // the loop below repeats once per alert.
                                                                    bDoLargeSizeForVarious = true;
                                                                }

                                                                break;
                                                            }

                                                        case enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast:
                                                            {
                                                                {
                                                                    // The United States local forecast follows the same
                                                                    // rule as the global one: a single pass and the
                                                                    // local forecast box pair.
                                                                    bIsLocal_FZUS53_ValidZones = true;
                                                                    if (!rtbContent_Weather_LocalForecast1.Visible)
                                                                        rtbContent = rtbContent_Weather_LocalForecast1;
                                                                    else
                                                                        rtbContent = rtbContent_Weather_LocalForecast2;
                                                                }

                                                                break;
                                                            }

                                                        // The forecast discussion and the hazardous weather
                                                        // outlook share one treatment: a single 12-point
                                                        // black bold headline plus the bolded source line.
                                                        case enumCurrentPosition_Location_Weather_Details.AreaForecastDiscussion:
                                                        case enumCurrentPosition_Location_Weather_Details.HazardousWeatherOutlook:
                                                            {
                                                                {
                                                                    bIsLocal_CurrentConditions = true;
                                                                }

                                                                break;
                                                            }
                                                    }

                                                    break;
                                                }
                                        }

                                        break;
                                    }
                            }

                            break;
                        }
                }

                // Begin reporting Font/Color additions.
                rtbContent.Text = "";
                // Emptying the box before the validity check means an invalid report leaves
                // nothing from the previous report on screen.
                rtbContent.ResetText();
                if (bReportIsValid == false)
                {
                    // Nothing further is written for an invalid report. The box stays empty and
                    // disabled, and control skips straight to the visibility swap.
                    rtbContent.Enabled = false;
                    // This (above) works without the following font/color code because of default form background color & default rtb disabled state.
                }
                else
                {
                    // Program.SubString_Left(sData, 1) compares the first character with
                    // Program.g_LF. The prefix is added only when it is missing, so a report that
                    // already opens with it does not get a second one.
                    if (Program.SubString_Left(sData, 1) != Program.g_LF)
                        // a carriage this top will be in every report; & Content_Report_Format searches for two Program.g_LF's assuming a carriage return is in addition & not the first character.
                        sData = Program.g_LF + sData;
                    rtbContent.Enabled = true;
                    rtbContent.Text = sData;
                    // Selecting the whole text and setting 10-point regular Verdana gives every
                    // character a base style. Each later pass only overrides a range, so text
                    // outside any match keeps this style.
                    rtbContent.SelectionStart = 0;
                    rtbContent.SelectionLength = rtbContent.Text.Length;
                    rtbContent.SelectionFont = new Font("Verdana", 10f, FontStyle.Regular);
                    if (bReportIsValid == false)
                        rtbContent.SelectionColor = m_oColor_Red;

                    // Any of the three location flags chooses the headline-and-source path. Every
                    // other view takes the field-colouring path in the else branch.
                    if (bDoLargeSizeForVarious | bIsLocal_FZUS53_ValidZones | bIsLocal_CurrentConditions)
                    {
                        // iStart = 0 marks the first pass; the branches below use it to tell the
                        // top headline from later alerts. The do loop repeats only when neither
                        // the local forecast flag nor the discussion/outlook flag is set, which
                        // leaves the Alerts view. The other two views get exactly one pass.
                        iStart = 0;
                        iStop2 = 0;
                        do // 1st headline from either: Local or Alerts
                        {
                            // The local forecast has no headline to format. Setting iStop2 to 0
                            // rather than -1 keeps the check below from ending the loop. Because
                            // neither headline flag is set, the headline step is skipped and
                            // control goes straight to the source search.
                            if (bIsLocal_FZUS53_ValidZones)
                            {
                                iStop2 = 0;
                            }
                            else if (iStart == 0)
                            {
                                // On the first pass the headline runs from the start of the text
                                // to the first blank line.
                                sCompare = Program.g_LF + Program.g_LF;
                                iStop2 = rtbContent.Text.IndexOf(sCompare, iStart);
                            }
                            else
                            {
                                // Later passes happen only for Alerts. They look for a "___" line
                                // framed by line feeds, which separates one alert from the next,
                                // and then for the blank line that ends the next alert's first
                                // line.
                                sCompare = Program.g_LF + "___" + Program.g_LF + Program.g_LF;
                                iStop2 = rtbContent.Text.IndexOf(sCompare, iStart);
                                if (iStop2 >= 0)
                                {
                                    sCompare = Program.g_LF + Program.g_LF;
                                    // The next headline is taken to begin five characters after
                                    // the start of the separator match, and it ends at the first
                                    // blank line found from there.
                                    iStart = iStop2 + 5;
                                    iStop2 = rtbContent.Text.IndexOf(sCompare, iStart);
                                }
                            }

                            // When no headline end is found, the loop ends. For Alerts this is the
                            // normal exit once no further separator exists.
                            if (iStop2 == -1)
                            {
                                break;
                            }
                            else if (bDoLargeSizeForVarious | bIsLocal_CurrentConditions)
                            {
                                // The headline range is iStart up to, but not including, the blank
                                // line. For example, iStart 0 with a blank line at index 42
                                // formats characters 0 to 41.
                                rtbContent.SelectionStart = iStart;
                                rtbContent.SelectionLength = iStop2 - rtbContent.SelectionStart;
                                // Alert headlines are red; the discussion and outlook headlines
                                // are black.
                                rtbContent.SelectionColor = bDoLargeSizeForVarious ? m_oColor_Red : Color.Black;
                                rtbContent.SelectionFont = new Font("Verdana", 12f, FontStyle.Bold);
                                // Moving iStart to the headline's end makes the source search
                                // below start after this headline, not at the top of the text.
                                iStart = iStop2;
                            }

                            // The source line to bold depends on the location group. The global
                            // group always looks for "WeatherForYou".
                            switch (m_iCurrentPosition_Location_Group)
                            {
                                case Program.enumAlertGrouping.Locations_Global:
                                    {
                                        sCompare = "WeatherForYou";
                                        break;
                                    }

                                case Program.enumAlertGrouping.Locations_UnitedStates:
                                    {
                                        {
                                            // For United States locations, "WeatherForYou" is used
                                            // only on the local forecast view when the text
                                            // actually contains it. Every other case looks for
                                            // "National Weather Service".
                                            if (bIsLocal_FZUS53_ValidZones & rtbContent.Text.Contains("WeatherForYou"))
                                            {
                                                sCompare = "WeatherForYou";
                                            }
                                            else
                                            {
                                                sCompare = "National Weather Service";
                                            }
                                        }

                                        break;
                                    }
                            }

                            // Searching from iStart finds the source line belonging to the current
                            // alert, not one from an alert already handled.
                            iStop2 = rtbContent.Text.IndexOf(sCompare, iStart);
                            // If the source line is missing, iStart stays put and nothing is
                            // bolded. On the Alerts path the next pass then carries on from the
                            // current position to the next separator.
                            if (iStop2 >= 0)
                            {
                                rtbContent.SelectionStart = iStop2;
                                sCompare = Program.g_LF + Program.g_LF;
                                // The +1 keeps the first line feed of the pair in the bold range.
                                // If no blank line follows, the bold range runs to the end of the
                                // text.
                                iStop2 = rtbContent.Text.IndexOf(sCompare, iStop2);
                                iStop2 = iStop2 >= 0 ? iStop2 + 1 : rtbContent.Text.Length;
                                rtbContent.SelectionLength = iStop2 - rtbContent.SelectionStart;
                                // The source line gets the system window text colour and 10-point
                                // bold, so it stays in the normal text colour while standing out
                                // from the body.
                                rtbContent.SelectionColor = SystemColors.WindowText;
                                rtbContent.SelectionFont = new Font("Verdana", 10f, FontStyle.Bold);
                                // iStart moves past the source line so that the next separator
                                // search starts after it.
                                iStart = iStop2;
                            }
                        }
                        while (!(bIsLocal_FZUS53_ValidZones | bIsLocal_CurrentConditions));
                    }
                    else // 2nd & subsequent headline(s)
                    {
                        // Each pass of this loop handles one report item. It formats the item's
                        // headline, then colours up to iKEY1 label values, then moves on to the
                        // next "___" separator. It ends only through the break when no headline
                        // end is found.
                        while (true)
                        {
                            // On the first pass the headline is everything from the start of the
                            // text to the first blank line.
                            if (iStart == 0)
                            {
                                sCompare = Program.g_LF + Program.g_LF;
                                iStop2 = rtbContent.Text.IndexOf(sCompare);
                            }
                            else
                            {
                                // Later items are separated by "___" followed by a blank line.
                                // iStart jumps past the whole separator, and the item's headline
                                // ends at the next blank line after it.
                                sCompare = "___" + Program.g_LF + Program.g_LF;
                                iStop2 = rtbContent.Text.IndexOf(sCompare, iStart);
                                if (iStop2 >= 0) // Found any/all blockout so far; & remove then continue on without.
                                {
                                    iStart = iStop2 + sCompare.Length;
                                    sCompare = Program.g_LF + Program.g_LF;
                                    iStop2 = rtbContent.Text.IndexOf(sCompare, iStart);
                                }
                            }

                            // No further headline end means no more items, and the whole
                            // field-colouring loop stops.
                            if (iStop2 == -1)
                            {
                                break;
                            }
                            else
                            {
                                rtbContent.SelectionStart = iStart;
                                // The +1 keeps the first line feed of the blank line in the
                                // headline range. Only size and weight are set here, so these
                                // headlines keep the base colour.
                                rtbContent.SelectionLength = iStop2 + 1 - rtbContent.SelectionStart;
                                rtbContent.SelectionFont = new Font("Verdana", 12f, FontStyle.Bold);
                                iStart = iStop2; // a VBCRLF VBCRLF could be one after last found; so next loop start at found spot.
                            }

                            // iKEY1 is set again on every pass from the current screen. Its value
                            // stays the same within one call because none of these fields change
                            // here.
                            switch (m_iCurrentPosition_Main)
                            {
                                case enumCurrentPosition_Main.Global:
                                    {
                                        switch (m_iCurrentPosition_Screen_Global)
                                        {
                                            case enumCurrentPosition_Screen_Global.Earthquake:
                                                {
                                                    {
                                                        // Global earthquake items carry six label fields.
                                                        iKEY1 = 6;
                                                    }

                                                    break;
                                                }

                                            case enumCurrentPosition_Screen_Global.Tsunami:
                                                {
                                                    {
                                                        // Tsunami items have five label fields, or six for
                                                        // the variant flagged by bIsTsunami_TWS.
                                                        iKEY1 = 5;
                                                        if (bIsTsunami_TWS) iKEY1 = 6;
                                                    }

                                                    break;
                                                }

                                            case enumCurrentPosition_Screen_Global.Volcano:
                                                {
                                                    {
                                                        iKEY1 = 5;
                                                    }

                                                    break;
                                                }

                                            case enumCurrentPosition_Screen_Global.TropicalCyclone:
                                                {
                                                    {
                                                        // Tropical cyclone items colour only two label
                                                        // fields.
                                                        iKEY1 = 2;
                                                    }

                                                    break;
                                                }
                                        }

                                        break;
                                    }

                                case enumCurrentPosition_Main.UnitedStates:
                                    {
                                        switch (m_iCurrentPosition_Screen_UnitedStates)
                                        {
                                            case enumCurrentPosition_Screen_UnitedStates.SevereWeather:
                                                {
                                                    // This test scans the whole text from index 0. A
                                                    // single "NOTE:" field anywhere therefore raises the
                                                    // count to four for every severe weather item, not
                                                    // just the one containing it.
                                                    if (rtbContent.Text.IndexOf("NOTE:" + Program.g_TAB) >= 0)
                                                    {
                                                        iKEY1 = 4;
                                                    }
                                                    else
                                                    {
                                                        {
                                                            iKEY1 = 3;
                                                        }
                                                    }

                                                    break;
                                                }

                                            case enumCurrentPosition_Screen_UnitedStates.Volcano:
                                                {
                                                    {
                                                        // United States volcano items carry six fields, and
                                                        // the sixth is the navy one selected below.
                                                        iKEY1 = 6;
                                                    }

                                                    break;
                                                }

                                            case enumCurrentPosition_Screen_UnitedStates.Fire:
                                                {
                                                    switch (m_iCurrentPosition_UnitedStates_Fire_Option)
                                                    {
                                                        case enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview:
                                                            {
                                                                {
                                                                    // Fire activity overview items have five fields, of
                                                                    // which only the third gets the special navy ending
                                                                    // below.
                                                                    iKEY1 = 5;
                                                                }

                                                                break;
                                                            }

                                                        case enumCurrentPosition_UnitedStates_Fire_Options.FireWeatherOutlooks:
                                                            {
                                                                {
                                                                    iKEY1 = 3;
                                                                }

                                                                break;
                                                            }
                                                    }

                                                    break;
                                                }

                                            case enumCurrentPosition_Screen_UnitedStates.Landslide:
                                                {
                                                    {
                                                        // Landslide items have three fields, and the third
                                                        // ends at the "More information" line chosen below.
                                                        iKEY1 = 3;
                                                    }

                                                    break;
                                                }
                                        }

                                        break;
                                    }

                                case enumCurrentPosition_Main.Locations:
                                    {
                                        switch (m_iCurrentPosition_Location_Group)
                                        {
                                            case Program.enumAlertGrouping.Locations_Global:
                                                {
                                                    switch (m_iCurrentPosition_Screen_Location_Global)
                                                    {
                                                        case enumCurrentPosition_Screen_Location.Earthquake:
                                                            {
                                                                // Location earthquake items carry seven fields, one
                                                                // more than the global earthquake screen.
                                                                iKEY1 = 7;
                                                                break;
                                                            }
                                                    }

                                                    break;
                                                }

                                            case Program.enumAlertGrouping.Locations_UnitedStates:
                                                {
                                                    switch (m_iCurrentPosition_Screen_Location_UnitedStates)
                                                    {
                                                        case enumCurrentPosition_Screen_Location.Earthquake:
                                                            {
                                                                {
                                                                    iKEY1 = 7;
                                                                }

                                                                break;
                                                            }

                                                        case enumCurrentPosition_Screen_Location.FireOther:
                                                            {
                                                                {
                                                                    // Location fire/other items have five fields, and
                                                                    // the fifth is the navy one.
                                                                    iKEY1 = 5;
                                                                }

                                                                break;
                                                            }
                                                    }

                                                    break;
                                                }
                                        }

                                        break;
                                    }
                            }

                            // Each iteration finds the next colon-tab label at or after iStart and
                            // colours the value that follows it. If an item has fewer labels than
                            // iKEY1, the break ends this item's field colouring early. The outer
                            // loop then carries on from wherever iStart stands.
                            for (int iKEY2 = 1; iKEY2 <= iKEY1; iKEY2++)
                            {
                                sCompare = ":" + Program.g_TAB;
                                iStop2 = rtbContent.Text.IndexOf(sCompare, iStart);
                                if (iStop2 == -1)
                                {
                                    break;
                                }

                                // The coloured range starts just after the colon and tab, so the
                                // label itself keeps the base colour and only its value is
                                // coloured.
                                rtbContent.SelectionStart = iStop2 + sCompare.Length;
                                // For each field index, this block picks whether the value is red
                                // or navy (bIsDarkRed) and which marker ends it (sCompare).
                                if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Global)
                                {
                                    switch (m_iCurrentPosition_Screen_Global)
                                    {
                                        case enumCurrentPosition_Screen_Global.Earthquake:
                                            {
                                                {
                                                    // On the global earthquake screen, the first value
                                                    // runs to a blank line and each later value runs to
                                                    // the end of its own line. All of them are red.
                                                    if (iKEY2 == 1)
                                                    {
                                                        bIsDarkRed = true; // the match found (10Min) is dark red
                                                        sCompare = Program.g_LF + Program.g_LF; // first headline under red
                                                    }
                                                    else
                                                    {
                                                        {
                                                            bIsDarkRed = true; // the match found (1-24Hr) is dark red
                                                            sCompare = Program.g_LF; // next headline(s) has no second LF
                                                        }
                                                    }
                                                }

                                                break;
                                            }
                                        case enumCurrentPosition_Screen_Global.Tsunami:
                                            {
                                                {
                                                    // For tsunami items, the first value runs to a blank
                                                    // line, and the last one (field 5, or field 6 for
                                                    // the variant) runs to "$$" in navy. The values in
                                                    // between end at their own line feed in red.
                                                    if (iKEY2 == 1)
                                                    {
                                                        bIsDarkRed = true; // the match found (10Min) is dark red
                                                        sCompare = Program.g_LF + Program.g_LF; // first headline under red
                                                    }
                                                    else if (iKEY2 == iKEY1)
                                                    {
                                                        {
                                                            bIsDarkRed = false; // the match found (24Hr) is NOT dark red
                                                            sCompare = "$$"; // $$ has no LF's
                                                        }
                                                    }
                                                    else
                                                    {
                                                        {
                                                            bIsDarkRed = true; // the match found (1-24Hr) is dark red
                                                            sCompare = Program.g_LF; // next headline(s) has no second LF
                                                        }
                                                    }
                                                }

                                                break;
                                            }
                                        case enumCurrentPosition_Screen_Global.Volcano:
                                            {
                                                {
                                                    // For global volcano items, field 5 (the last, since
                                                    // iKEY1 is 5) is navy and ends at two tabs. Fields 1
                                                    // to 4 are red and end at a blank line.
                                                    if (iKEY2 == 5)
                                                    {
                                                        bIsDarkRed = false; // the match found (24Hr) is NOT dark red
                                                        sCompare = Program.g_TAB + Program.g_TAB; // final headline under orange
                                                    }
                                                    else
                                                    {
                                                        {
                                                            bIsDarkRed = true; // the match found (10Min - 2Hr) is dark red
                                                            sCompare = Program.g_LF + Program.g_LF; // first headline under code color
                                                        }
                                                    }
                                                }

                                                break;
                                            }

                                        case enumCurrentPosition_Screen_Global.TropicalCyclone:
                                            {
                                                {
                                                    // Both tropical cyclone values are red and end at a
                                                    // blank line.
                                                    bIsDarkRed = true; // the match found (1-24Hr) is dark red
                                                    sCompare = Program.g_LF + Program.g_LF; // first headline under red
                                                }

                                                break;
                                            }
                                    }
                                }
                                else if (m_iCurrentPosition_Main == enumCurrentPosition_Main.UnitedStates)
                                {
                                    switch (m_iCurrentPosition_Screen_UnitedStates)
                                    {
                                        case enumCurrentPosition_Screen_UnitedStates.SevereWeather:
                                            {
                                                {
                                                    // Every severe weather value, three or four of them,
                                                    // is red and ends at a blank line.
                                                    bIsDarkRed = true; // the match found (7-24Hr) is dark red
                                                    sCompare = Program.g_LF + Program.g_LF; // first headline under red
                                                }

                                                break;
                                            }
                                        case enumCurrentPosition_Screen_UnitedStates.Volcano:
                                            {
                                                // For United States volcano items, field 6 (the
                                                // last) is navy and ends at two tabs. Fields 1 to 5
                                                // are red and end at a blank line.
                                                if (iKEY2 == 6)
                                                {
                                                    bIsDarkRed = false; // the match found (24Hr) is NOT dark red
                                                    sCompare = Program.g_TAB + Program.g_TAB; // final headline under code color
                                                }
                                                else
                                                {
                                                    bIsDarkRed = true; // the match found (10Min - 2Hr) is dark red
                                                    sCompare = Program.g_LF + Program.g_LF; // first headline under code color
                                                }

                                                break;
                                            }
                                        case enumCurrentPosition_Screen_UnitedStates.Fire:
                                            {
                                                switch (m_iCurrentPosition_UnitedStates_Fire_Option)
                                                {
                                                    case enumCurrentPosition_UnitedStates_Fire_Options.FireActivityOverview:
                                                        {
                                                            // In the fire activity overview, field 3 is navy and
                                                            // ends at tab-tab-line-feed. Fields 1, 2, 4 and 5
                                                            // are red and end at a blank line.
                                                            if (iKEY2 == 3)
                                                            {
                                                                bIsDarkRed = false; // the match found (24Hr) is NOT dark red
                                                                sCompare = Program.g_TAB + Program.g_TAB + Program.g_LF; // final headline (is special case) under code color
                                                            }
                                                            else
                                                            {
                                                                {
                                                                    bIsDarkRed = true; // the match found (1-12Hr) is dark red
                                                                    sCompare = Program.g_LF + Program.g_LF; // first headline under red
                                                                }
                                                            }

                                                            break;
                                                        }
                                                    case enumCurrentPosition_UnitedStates_Fire_Options.FireWeatherOutlooks:
                                                        {
                                                            {
                                                                // All three fire weather outlook values are red and
                                                                // end at a blank line.
                                                                bIsDarkRed = true; // the match found (1-24Hr) is dark red
                                                                sCompare = Program.g_LF + Program.g_LF; // first headline under red
                                                            }

                                                            break;
                                                        }
                                                }

                                                break;
                                            }
                                        case enumCurrentPosition_Screen_UnitedStates.Landslide:
                                            {
                                                // For landslide items, field 3 ends at a blank line
                                                // that is directly followed by "More information on
                                                // this landslide hazard:", and is navy. Fields 1 and
                                                // 2 are red and end at the first blank line.
                                                if (iKEY2 == 3)
                                                {
                                                    bIsDarkRed = false; // the match found (24Hr) is NOT dark red
                                                    sCompare = Program.g_LF + Program.g_LF + "More information on this landslide hazard:"; // final headline (is special case) under code color
                                                }
                                                else
                                                {
                                                    bIsDarkRed = true; // the match found (7-24Hr) is dark red
                                                    sCompare = Program.g_LF + Program.g_LF; // first headline under red
                                                }

                                                break;
                                            }
                                    }
                                }
                                else // 2 of 3 = enumCurrentPosition_Main.Locations .
                                {
                                    // This branch runs for every Main value other than Global and
                                    // UnitedStates. Only earthquake and fire/other location
                                    // screens set an end marker here.
                                    switch (m_iCurrentPosition_Location_Group)
                                    {
                                        case Program.enumAlertGrouping.Locations_Global:
                                            {
                                                switch (m_iCurrentPosition_Screen_Location_Global)
                                                {
                                                    case enumCurrentPosition_Screen_Location.Earthquake:
                                                        {
                                                            {
                                                                // Global location earthquake values follow the
                                                                // earthquake screen's rule: the first runs to a
                                                                // blank line, later ones to the end of their line,
                                                                // all in red.
                                                                if (iKEY2 == 1)
                                                                {
                                                                    bIsDarkRed = true; // the match found (10Min) is dark red
                                                                    sCompare = Program.g_LF + Program.g_LF; // first headline under red
                                                                }
                                                                else
                                                                {
                                                                    {
                                                                        bIsDarkRed = true; // the match found (1-24Hr) is dark red
                                                                        sCompare = Program.g_LF; // next headline(s) has no second LF
                                                                    }
                                                                }
                                                            }

                                                            break;
                                                        }
                                                }

                                                break;
                                            }

                                        case Program.enumAlertGrouping.Locations_UnitedStates:
                                            {
                                                switch (m_iCurrentPosition_Screen_Location_UnitedStates)
                                                {
                                                    case enumCurrentPosition_Screen_Location.Earthquake:
                                                        {
                                                            {
                                                                // United States location earthquake values use the
                                                                // same rule as the global location screen.
                                                                if (iKEY2 == 1)
                                                                {
                                                                    bIsDarkRed = true; // the match found (10Min) is dark red
                                                                    sCompare = Program.g_LF + Program.g_LF; // first headline under red
                                                                }
                                                                else
                                                                {
                                                                    {
                                                                        bIsDarkRed = true; // the match found (1-24Hr) is dark red
                                                                        sCompare = Program.g_LF; // next headline(s) has no second LF
                                                                    }
                                                                }
                                                            }

                                                            break;
                                                        }

                                                    case enumCurrentPosition_Screen_Location.FireOther:
                                                        {
                                                            {
                                                                // For location fire/other items, field 5 is navy and
                                                                // ends at tab-tab-line-feed. Fields 1 to 4 are red
                                                                // and end at a blank line.
                                                                if (iKEY2 == 5)
                                                                {
                                                                    bIsDarkRed = false; // the match found (5) is NOT dark red
                                                                    sCompare = Program.g_TAB + Program.g_TAB + Program.g_LF; // final headline (is special case) under code color
                                                                }
                                                                else
                                                                {
                                                                    {
                                                                        bIsDarkRed = true; // the match found (1-24Hr) is dark red
                                                                        sCompare = Program.g_LF + Program.g_LF; // first headline under red
                                                                    }
                                                                }
                                                            }

                                                            break;
                                                        }
                                                }

                                                break;
                                            }
                                    }
                                }

                                // The end search starts at the colon just found, and the +1 brings
                                // the first end character into the colour. If the marker is
                                // missing, the colour runs to the end of the text.
                                iStop2 = rtbContent.Text.IndexOf(sCompare, iStop2);
                                iStop2 = iStop2 >= 0 ? iStop2 + 1 : rtbContent.Text.Length;
                                // Because of the +1 above, a "$$" end takes in only the first "$".
                                // This adds the second one, but only while that stays inside the
                                // text.
                                if (sCompare == "$$" & iStop2 < rtbContent.Text.Length) iStop2 += 1; // special case - will show the last '$' character.

                                // Only the colour is set here, so the value keeps the font of
                                // whatever range it lies in.
                                rtbContent.SelectionLength = iStop2 - rtbContent.SelectionStart;
                                rtbContent.SelectionColor = bIsDarkRed ? m_oColor_Red : Color.Navy;
                                // Moving iStart to the value's end keeps label searches in order:
                                // the next label is looked for after this value, and the next
                                // separator search starts there too.
                                iStart = iStop2;
                            }
                        }

                        // After every item is done, a second pass by screen adds block-level
                        // formatting on top of the headline and field colours already applied.
                        switch (m_iCurrentPosition_Main)
                        {
                            case enumCurrentPosition_Main.Global:
                                {
                                    switch (m_iCurrentPosition_Screen_Global)
                                    {
                                        case enumCurrentPosition_Screen_Global.Tsunami:
                                        case enumCurrentPosition_Screen_Global.TropicalCyclone:
                                            {
                                                {
                                                    // The "DETAILS:" scan restarts from the top of the
                                                    // text, because iStart was left at the end of the
                                                    // last item.
                                                    iStart = 0;
                                                    do
                                                    {
                                                        sCompare = "DETAILS:";
                                                        iStop2 = rtbContent.Text.IndexOf(sCompare, iStart);
                                                        if (iStop2 == -1)
                                                        {
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            // The block starts one character past "DETAILS:".
                                                            // For example, a match at index 200 gives a start of
                                                            // 200 + 8 + 1 = 209.
                                                            iStop2 += sCompare.Length + 1;
                                                            rtbContent.SelectionStart = iStop2;
                                                            iStart = iStop2;
                                                            // The end marker is chosen by whether
                                                            // tab-tab-line-feed appears anywhere in the text,
                                                            // not inside this block. If it is present, every
                                                            // block in the report uses it. If neither marker
                                                            // exists, the DETAILS scan stops.
                                                            if (rtbContent.Text.IndexOf(Program.g_TAB + Program.g_TAB + Program.g_LF) >= 0)
                                                                sCompare = Program.g_TAB + Program.g_TAB + Program.g_LF;  // is Tsunami WC
                                                            else if (rtbContent.Text.IndexOf("$$") < 0)
                                                                break;
                                                            else
                                                                sCompare = "$$"; // is Tsunami TWS
                                                            // The +2 takes in both characters of the marker. For
                                                            // tab-tab-line-feed, that leaves out the line feed.
                                                            // If the marker only comes before iStart, the block
                                                            // stays unformatted.
                                                            iStop2 = rtbContent.Text.IndexOf(sCompare, iStart);
                                                            // When no end marker follows this block, the scan
                                                            // stops and later DETAILS blocks stay unformatted.
                                                            if (iStop2 == -1) break;
                                                            iStop2 += 2;
                                                            rtbContent.SelectionLength = iStop2 - rtbContent.SelectionStart;
                                                            // Details text is set in 10-point Courier New navy,
                                                            // which also overrides any field colour inside the
                                                            // block.
                                                            rtbContent.SelectionFont = new Font("Courier New", 10f, FontStyle.Regular);
                                                            rtbContent.SelectionColor = Color.Navy;
                                                            iStart = iStop2;
                                                        }
                                                    }
                                                    while (true);
                                                }

                                                break;
                                            }
                                    }

                                    break;
                                }

                            case enumCurrentPosition_Main.UnitedStates:
                                {
                                    // & binds tighter than |, so this reads as SevereWeather, or
                                    // (Fire and FireWeatherOutlooks). Fire activity overview
                                    // reports get no DETAILS formatting.
                                    if (m_iCurrentPosition_Screen_UnitedStates == enumCurrentPosition_Screen_UnitedStates.SevereWeather | m_iCurrentPosition_Screen_UnitedStates == enumCurrentPosition_Screen_UnitedStates.Fire & m_iCurrentPosition_UnitedStates_Fire_Option == enumCurrentPosition_UnitedStates_Fire_Options.FireWeatherOutlooks)
                                    {
                                        {
                                            iStart = 0;
                                            do
                                            {
                                                sCompare = "DETAILS:";
                                                iStop2 = rtbContent.Text.IndexOf(sCompare, iStart);
                                                if (iStop2 == -1)
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    // This is the same DETAILS scan as on the global
                                                    // screens: start one character past the label, end
                                                    // at the marker chosen from the whole text, and take
                                                    // two characters of that marker.
                                                    iStop2 += sCompare.Length + 1;
                                                    rtbContent.SelectionStart = iStop2;
                                                    iStart = iStop2;
                                                    if (rtbContent.Text.IndexOf(Program.g_TAB + Program.g_TAB + Program.g_LF) >= 0)
                                                        sCompare = Program.g_TAB + Program.g_TAB + Program.g_LF;
                                                    else if (rtbContent.Text.IndexOf("$$") < 0)
                                                        break;
                                                    else
                                                        sCompare = "$$";
                                                    iStop2 = rtbContent.Text.IndexOf(sCompare, iStart);
                                                    if (iStop2 == -1) break;
                                                    iStop2 += 2;
                                                    rtbContent.SelectionLength = iStop2 - rtbContent.SelectionStart;
                                                    rtbContent.SelectionFont = new Font("Courier New", 10f, FontStyle.Regular);
                                                    rtbContent.SelectionColor = Color.Navy;
                                                    iStart = iStop2;
                                                }
                                            }
                                            while (true);
                                            // For active severe weather, two notices are
                                            // highlighted after the DETAILS blocks. Because this
                                            // runs later, its font and colour win wherever the
                                            // ranges overlap.
                                            if (m_iCurrentPosition_Screen_UnitedStates == enumCurrentPosition_Screen_UnitedStates.SevereWeather & m_iCurrentPosition_UnitedStates_SevereWeather_Option == enumCurrentPosition_UnitedStates_SevereWeather_Options.Active)
                                            {
                                                {
                                                    // Pass 1 looks for the "FOR PORTIONS OF" line, and
                                                    // pass 2 looks for the dangerous-situation notice.
                                                    // Each search starts at index 0 without a start
                                                    // argument, so only the first occurrence of each is
                                                    // highlighted.
                                                    for (int iKEY2 = 1; iKEY2 <= 2; iKEY2++)
                                                    {
                                                        switch (iKEY2)
                                                        {
                                                            case 1:
                                                                {
                                                                    {
                                                                        sCompare = "FOR PORTIONS OF" + Program.g_LF;
                                                                    }

                                                                    break;
                                                                }

                                                            case 2:
                                                                {
                                                                    {
                                                                        sCompare = Program.g_LF + Program.g_LF + "...THIS IS A PARTICULARLY DANGEROUS SITUATION...";
                                                                    }

                                                                    break;
                                                                }
                                                        }

                                                        iStop2 = rtbContent.Text.IndexOf(sCompare);
                                                        if (iStop2 >= 0)
                                                        {
                                                            switch (iKEY2)
                                                            {
                                                                case 1:
                                                                    {
                                                                        {
                                                                            // For the first marker, the highlight starts just
                                                                            // after the phrase and its line feed, so the phrase
                                                                            // itself keeps the earlier formatting.
                                                                            iStop2 += sCompare.Length;
                                                                        }

                                                                        break;
                                                                    }

                                                                case 2:
                                                                    {
                                                                        {
                                                                            // For the second marker, the highlight starts two
                                                                            // characters into the match, so it begins inside the
                                                                            // leading line feeds of the notice.
                                                                            iStop2 += 2;
                                                                        }

                                                                        break;
                                                                    }
                                                            }

                                                            rtbContent.SelectionStart = iStop2;
                                                            sCompare = Program.g_LF + Program.g_LF;
                                                            iStop2 = rtbContent.Text.IndexOf(sCompare, iStop2);
                                                            // The range ends two characters past the start of
                                                            // the next blank line. If no blank line follows, it
                                                            // runs to the end of the text.
                                                            iStop2 = iStop2 >= 0 ? iStop2 + 2 : rtbContent.Text.Length;
                                                            rtbContent.SelectionLength = iStop2 - rtbContent.SelectionStart;
                                                            rtbContent.SelectionFont = new Font("Courier New", 12f, FontStyle.Bold);
                                                            rtbContent.SelectionColor = m_oColor_Red;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (m_iCurrentPosition_Screen_UnitedStates == enumCurrentPosition_Screen_UnitedStates.Volcano)
                                    {
                                        {
                                            // On the volcano screen, nine level words, each
                                            // written after " = ", are turned into coloured
                                            // badges. They come in pairs that share a colour:
                                            // WARNING and RED, WATCH and ORANGE, ADVISORY and
                                            // YELLOW, NORMAL and GREEN, with Unassigned on its
                                            // own.
                                            for (int iKEY2 = 1; iKEY2 <= 9; iKEY2++)
                                            {
                                                // Each word's scan restarts at index 1, so every
                                                // word is found throughout the whole text. Index 0
                                                // holds the leading Program.g_LF, so no " = " match
                                                // can begin there.
                                                iStart = 1;
                                                switch (iKEY2)
                                                {
                                                    case 1:
                                                        {
                                                            {
                                                                sCompare = " = " + "WARNING"; // must have ' = ' strings
                                                            }

                                                            break;
                                                        }

                                                    case 2:
                                                        {
                                                            {
                                                                sCompare = " = " + "RED"; // must have ' = ' strings
                                                            }

                                                            break;
                                                        }

                                                    case 3:
                                                        {
                                                            {
                                                                sCompare = " = " + "WATCH"; // must have ' = ' strings
                                                            }

                                                            break;
                                                        }

                                                    case 4:
                                                        {
                                                            {
                                                                sCompare = " = " + "ORANGE"; // must have ' = ' strings
                                                            }

                                                            break;
                                                        }

                                                    case 5:
                                                        {
                                                            {
                                                                sCompare = " = " + "ADVISORY"; // must have ' = ' strings
                                                            }

                                                            break;
                                                        }

                                                    case 6:
                                                        {
                                                            {
                                                                sCompare = " = " + "YELLOW"; // must have ' = ' strings
                                                            }

                                                            break;
                                                        }

                                                    case 7:
                                                        {
                                                            {
                                                                sCompare = " = " + "NORMAL"; // must have ' = ' strings
                                                            }

                                                            break;
                                                        }

                                                    case 8:
                                                        {
                                                            {
                                                                sCompare = " = " + "GREEN"; // must have ' = ' strings
                                                            }

                                                            break;
                                                        }

                                                    case 9:
                                                        {
                                                            {
                                                                sCompare = " = " + "Unassigned"; // must have ' = ' strings
                                                            }

                                                            break;
                                                        }
                                                }

                                                // Every occurrence of the current word is coloured.
                                                // iStart advances past each match, and the loop ends
                                                // when IndexOf returns -1.
                                                do
                                                {
                                                    // IndexOf(string, int) is case-sensitive, so " =
                                                    // Red" or " = warning" would not match these
                                                    // markers.
                                                    iStop2 = rtbContent.Text.IndexOf(sCompare, iStart);
                                                    if (iStop2 == -1)
                                                    {
                                                        break;
                                                    }

                                                    // The +3 skips " = ". The length of sCompare.Length
                                                    // - 2 then starts at the word. For example, " = RED"
                                                    // is 6 characters, so the selection covers 4
                                                    // characters beginning at the R.
                                                    iStop2 += 3;
                                                    rtbContent.SelectionStart = iStop2;
                                                    rtbContent.SelectionLength = sCompare.Length - 2;
                                                    switch (iKEY2)
                                                    {
                                                        case 1:
                                                        case 2:
                                                            {
                                                                {
                                                                    rtbContent.SelectionBackColor = m_oColor_Red;
                                                                    rtbContent.SelectionColor = Color.White;
                                                                }

                                                                break;
                                                            }

                                                        case 3:
                                                        case 4:
                                                            {
                                                                {
                                                                    rtbContent.SelectionBackColor = m_oColor_Orange;
                                                                    rtbContent.SelectionColor = Color.Black;
                                                                }

                                                                break;
                                                            }

                                                        case 5:
                                                        case 6:
                                                            {
                                                                {
                                                                    rtbContent.SelectionBackColor = m_oColor_Yellow;
                                                                    rtbContent.SelectionColor = Color.Black;
                                                                }

                                                                break;
                                                            }

                                                        case 7:
                                                        case 8:
                                                            {
                                                                {
                                                                    rtbContent.SelectionBackColor = m_oColor_Green;
                                                                    rtbContent.SelectionColor = Color.White;
                                                                }

                                                                break;
                                                            }

                                                        case 9:
                                                            {
                                                                {
                                                                    rtbContent.SelectionBackColor = m_oColor_GrayLight;
                                                                    rtbContent.SelectionColor = Color.Black;
                                                                }

                                                                break;
                                                            }
                                                    }

                                                    // Badges are 10-point bold Verdana in every colour
                                                    // pair.
                                                    rtbContent.SelectionFont = new Font("Verdana", 10f, FontStyle.Bold);
                                                    // Starting the next search one character past this
                                                    // match makes sure the same occurrence is never
                                                    // found twice.
                                                    iStart = iStop2 + 1;
                                                }
                                                while (true);
                                            }
                                        }
                                    }
                                    break;
                                }

                            case enumCurrentPosition_Main.Locations:
                                {
                                    // This tests only the United States location screen field,
                                    // without checking the location group. The badge pass runs
                                    // whenever that field is FireOther under the Locations view.
                                    if (m_iCurrentPosition_Screen_Location_UnitedStates == enumCurrentPosition_Screen_Location.FireOther)
                                    {
                                        {
                                            for (int iKEY2 = 1; iKEY2 <= 4; iKEY2++) // NEW / Ongoing / Ongoing / Contained
                                            {
                                                // Each status scan restarts at index 1 and covers
                                                // the whole text. Passes 2 and 3 both search for
                                                // "Ongoing", and the " ago)" test below decides
                                                // which of the two colours it gets.
                                                iStart = 1;
                                                sCompare = "STATUS:" + Program.g_TAB;
                                                switch (iKEY2)
                                                {
                                                    case 1:
                                                        {
                                                            sCompare += "NEW";
                                                            break;
                                                        }

                                                    case 2:
                                                        {
                                                            sCompare += "Ongoing";
                                                            break;
                                                        }

                                                    case 3:
                                                        {
                                                            sCompare += "Ongoing";
                                                            break;
                                                        }

                                                    case 4:
                                                        {
                                                            sCompare += "Contained";
                                                            break;
                                                        }
                                                }

                                                do
                                                {
                                                    iStop2 = rtbContent.Text.IndexOf(sCompare, iStart);
                                                    if (iStop2 == -1)
                                                    {
                                                        break;
                                                    }

                                                    // The +8 and the -8 both skip the eight characters
                                                    // made up of "STATUS:" and the tab after it. The
                                                    // selection then covers just the status word, for
                                                    // example the 3 characters of NEW.
                                                    iStop2 += 8;
                                                    rtbContent.SelectionStart = iStop2;
                                                    rtbContent.SelectionLength = sCompare.Length - 8;
                                                    switch (iKEY2)
                                                    {
                                                        case 1:
                                                            {
                                                                {
                                                                    rtbContent.SelectionBackColor = m_oColor_Red;
                                                                    rtbContent.SelectionColor = Color.White;
                                                                }

                                                                break;
                                                            }

                                                        case 2:
                                                            {
                                                                {
                                                                    // The " ago)" test covers the whole report, not this
                                                                    // match. Without it, Ongoing becomes orange on pass
                                                                    // 2; with it, Ongoing becomes dark yellow on pass 3.
                                                                    // The other pass leaves only the bold.
                                                                    if (!rtbContent.Text.Contains(" ago)"))
                                                                    {
                                                                        rtbContent.SelectionBackColor = m_oColor_Orange;
                                                                        rtbContent.SelectionColor = Color.Black;
                                                                    }
                                                                }

                                                                break;
                                                            }

                                                        case 3:
                                                            {
                                                                {
                                                                    if (rtbContent.Text.Contains(" ago)"))
                                                                    {
                                                                        rtbContent.SelectionBackColor = m_oColor_YellowDark;
                                                                        rtbContent.SelectionColor = Color.Black;
                                                                    }
                                                                }

                                                                break;
                                                            }

                                                        case 4:
                                                            {
                                                                {
                                                                    rtbContent.SelectionBackColor = m_oColor_Green;
                                                                    rtbContent.SelectionColor = Color.White;
                                                                }

                                                                break;
                                                            }
                                                    }

                                                    // Bold is applied even on a pass that sets no
                                                    // colour, so every status word found ends up bold.
                                                    rtbContent.SelectionFont = new Font("Verdana", 10f, FontStyle.Bold);
                                                    iStart = iStop2 + 1;
                                                }
                                                while (true);
                                            }
                                        }
                                    }

                                    break;
                                }
                        }
                    }
                }

                // End reporting additions.
                if (rtbContent == rtbContent_Weather_LocalForecast1 | rtbContent == rtbContent_Weather_LocalForecast2)
                {
                    {
                        // Set visibility so that the auto-scroll doesn't interfere & now set control previous occurs too (above/below).
                        if (rtbContent == rtbContent_Weather_LocalForecast1)
                        {
                            // Hiding the twin leaves the newly filled box as the only visible
                            // member of the local forecast pair. On the next call the hidden one
                            // becomes the box that gets filled.
                            rtbContent_Weather_LocalForecast2.Visible = false;
                        }
                        else
                        {
                            rtbContent_Weather_LocalForecast1.Visible = false;
                        }
                    }
                }
                else
                {
                    {
                        // Set visibility so that the auto-scroll doesn't interfere & now set control previous occurs too (above/below).
                        if (rtbContent == rtbContent1)
                        {
                            // This is the same swap for the general pair; the box not written this
                            // time is hidden.
                            rtbContent2.Visible = false;
                        }
                        else
                        {
                            rtbContent1.Visible = false;
                        }
                    }
                }

                // This shows the box whether the report was valid or not, so an invalid report
                // appears as an empty, disabled box.
                rtbContent.Visible = true;
                // Any exception from resetting the selection is swallowed, so focus, the image
                // resets and hiding the news panel still run.
                try
                {
                    rtbContent.SelectionStart = 0; // scroll to top of new content
                    rtbContent.SelectionLength = 0;
                }
                catch
                {
                    // nop
                }

                // These last steps run for invalid reports too: both the current and the saved
                // images are reset, and the news panel is hidden whenever a report is shown.
                rtbContent.Focus();
                Content_Images_Reset();            // make sure none are displayed because is new content.
                Content_Images_ResetSaved();
                pnlContent_News.Visible = false;
            }
            catch (Exception ex)
            {
                // Any exception from the formatting passes ends the method here and is not
                // rethrown. The boxes stay in whatever state they had reached.
                Program.HandleTheError("frmMain - Content_Report_Format", ex, false);
            }
        }

        /// <summary>
        /// Searches the twenty-five activity buttons in order, btnContent_Activity1 to
        /// btnContent_Activity25, and returns the Tag text of the first one that matches. A button
        /// matches when its text contains the identifier, or, for earthquake and tsunami
        /// identifiers, when its Tag contains part of the identifier.
        /// </summary>
        private string Content_Activity_Find(string sToFind_Identifier) // Returns .Tag of matching button.Text for passed .Text-field, or "" if not found.
        {
            string functionReturnValue = null;
            int iKEY1;
            string sText;
            string sTag;
            // Starting from "" means every path that finds nothing, or that fails, returns the
            // empty string.
            functionReturnValue = "";
            // An empty identifier returns "" at once, since every text contains the empty string
            // and would otherwise match the first button. The length check is outside the try, so
            // a null identifier throws to the caller instead of returning "".
            if (sToFind_Identifier.Length == 0)
                return functionReturnValue;
            try
            {
                // The button count of 25 is fixed in the loop bounds and in the case list. Adding
                // a button means extending both.
                for (iKEY1 = 1; iKEY1 <= 25; iKEY1++)
                {
                    sText = "";
                    sTag = "";
                    switch (iKEY1)
                    {
                        case 1:
                            {
                                sText = btnContent_Activity1.Text;
                                // Tag.ToString() throws if a button's Tag is null. The catch below
                                // then returns "" for the whole search, even if a later button
                                // would have matched.
                                sTag = btnContent_Activity1.Tag.ToString();
                                break;
                            }

                        case 2:
                            {
                                sText = btnContent_Activity2.Text;
                                sTag = btnContent_Activity2.Tag.ToString();
                                break;
                            }

                        case 3:
                            {
                                sText = btnContent_Activity3.Text;
                                sTag = btnContent_Activity3.Tag.ToString();
                                break;
                            }

                        case 4:
                            {
                                sText = btnContent_Activity4.Text;
                                sTag = btnContent_Activity4.Tag.ToString();
                                break;
                            }

                        case 5:
                            {
                                sText = btnContent_Activity5.Text;
                                sTag = btnContent_Activity5.Tag.ToString();
                                break;
                            }

                        case 6:
                            {
                                sText = btnContent_Activity6.Text;
                                sTag = btnContent_Activity6.Tag.ToString();
                                break;
                            }

                        case 7:
                            {
                                sText = btnContent_Activity7.Text;
                                sTag = btnContent_Activity7.Tag.ToString();
                                break;
                            }

                        case 8:
                            {
                                sText = btnContent_Activity8.Text;
                                sTag = btnContent_Activity8.Tag.ToString();
                                break;
                            }

                        case 9:
                            {
                                sText = btnContent_Activity9.Text;
                                sTag = btnContent_Activity9.Tag.ToString();
                                break;
                            }

                        case 10:
                            {
                                sText = btnContent_Activity10.Text;
                                sTag = btnContent_Activity10.Tag.ToString();
                                break;
                            }

                        case 11:
                            {
                                sText = btnContent_Activity11.Text;
                                sTag = btnContent_Activity11.Tag.ToString();
                                break;
                            }

                        case 12:
                            {
                                sText = btnContent_Activity12.Text;
                                sTag = btnContent_Activity12.Tag.ToString();
                                break;
                            }

                        case 13:
                            {
                                sText = btnContent_Activity13.Text;
                                sTag = btnContent_Activity13.Tag.ToString();
                                break;
                            }

                        case 14:
                            {
                                sText = btnContent_Activity14.Text;
                                sTag = btnContent_Activity14.Tag.ToString();
                                break;
                            }

                        case 15:
                            {
                                sText = btnContent_Activity15.Text;
                                sTag = btnContent_Activity15.Tag.ToString();
                                break;
                            }

                        case 16:
                            {
                                sText = btnContent_Activity16.Text;
                                sTag = btnContent_Activity16.Tag.ToString();
                                break;
                            }

                        case 17:
                            {
                                sText = btnContent_Activity17.Text;
                                sTag = btnContent_Activity17.Tag.ToString();
                                break;
                            }

                        case 18:
                            {
                                sText = btnContent_Activity18.Text;
                                sTag = btnContent_Activity18.Tag.ToString();
                                break;
                            }

                        case 19:
                            {
                                sText = btnContent_Activity19.Text;
                                sTag = btnContent_Activity19.Tag.ToString();
                                break;
                            }

                        case 20:
                            {
                                sText = btnContent_Activity20.Text;
                                sTag = btnContent_Activity20.Tag.ToString();
                                break;
                            }

                        case 21:
                            {
                                sText = btnContent_Activity21.Text;
                                sTag = btnContent_Activity21.Tag.ToString();
                                break;
                            }

                        case 22:
                            {
                                sText = btnContent_Activity22.Text;
                                sTag = btnContent_Activity22.Tag.ToString();
                                break;
                            }

                        case 23:
                            {
                                sText = btnContent_Activity23.Text;
                                sTag = btnContent_Activity23.Tag.ToString();
                                break;
                            }

                        case 24:
                            {
                                sText = btnContent_Activity24.Text;
                                sTag = btnContent_Activity24.Tag.ToString();
                                break;
                            }

                        case 25:
                            {
                                sText = btnContent_Activity25.Text;
                                sTag = btnContent_Activity25.Tag.ToString();
                                break;
                            }
                    }

                    // string.Contains is case-sensitive and matches any substring, so an
                    // identifier that is only part of a button's longer text still matches that
                    // button.
                    if (sText.Contains(sToFind_Identifier))
                    {
                        functionReturnValue = sTag;
                        break;
                    }
                    else if (sToFind_Identifier.Contains("Earthquake|") | sToFind_Identifier.Contains("Tsunami|")) // because earthquake time may change over time but location rarely changes for a companion.
                    {
                        // For each button the text test comes first, so a tag match here only
                        // counts when the text did not match. Tag matches use the piece that
                        // Program.SubString_ExtractPiece takes from the identifier at the "|"
                        // separator. A tag match on an earlier button wins over a text match on a
                        // later one.
                        if (sTag.Contains(Program.SubString_ExtractPiece(sToFind_Identifier, "|", "", true)))
                        {
                            functionReturnValue = sTag;
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including one from a button with a null Tag, gives an empty
                // result instead of reaching the caller.
                functionReturnValue = "";
            }
            return functionReturnValue;
        }
    }
}
