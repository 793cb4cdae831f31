using System;
using System.Linq;
using System.Windows.Forms;

namespace EarthAlerts
{
    internal static partial class UPDATER
    {
        /// <summary>
        /// With oPrimaryLocation null, returns the index of the first location in the chosen list
        /// that holds the highest-ranked alert found across the passes. It returns 0 when nothing
        /// matches, when the list is empty or when an exception occurs, so a caller cannot tell "no
        /// match" from "index 0 matched" and must test that location's levels itself. With
        /// oPrimaryLocation non-null it tests only index 0 and returns 1, 2 or 3 for a weather,
        /// earthquake or fire/other match, else 0.
        /// </summary>
        public static int Get_Locations_MostSignificantAlertLevel(bool bIsGlobalLocations, Location oPrimaryLocation)
        {
            var returnItem = default(int);

            try
            {
                bool bKeepLooping;
                bool bCheck_Weather_NWS_Emergency;
                bool bCheck_Weather_NWS_Tsunami_WarningWatch;
                bool bCheck_Weather_NWS_Earthquake_Warning;
                bool bCheck_Earthquake_Magnitude_6Plus;
                bool bCheck_Weather_NWS_Volcano_Warning;
                bool bCheck_Weather_NWS_Tornado_Warning;
                bool bCheck_Weather_NWS_Hurricane_Warning;
                bool bCheck_Weather_NWS_Tsunami_Other;
                bool bCheck_Earthquake_Magnitude_6PlusAndDepth_70kmOrLess;
                bool bCheck_Weather_NWS_Earthquake_Other;
                bool bCheck_Weather_NWS_Flood_Warning;
                bool bCheck_Weather_NWS_TropicalStorm_Warning;
                bool bCheck_Weather_NWS_Tornado_Other;
                bool bCheck_Earthquake_Magnitude_5;
                bool bCheck_Weather_NWS_TropicalStorm_Other;
                bool bCheck_Weather_NWS_Hurricane_Other;
                bool bCheck_Weather_NWS_Weather_Warning;
                bool bCheck_Weather_NWS_Weather_ShortTermForecast;
                bool bCheck_FireOther_Wildfire;
                bool bCheck_Weather_NWS_Flood_Other;
                bool bCheck_Weather_NWS_Weather_Statement;
                bool bCheck_Weather_NWS_Fire_Warning;
                bool bCheck_Weather_NWS_Weather_Watch;
                bool bCheck_Weather_NWS_Weather_Severe;
                bool bCheck_Weather_NWS_Volcano_Other;
                bool bCheck_FireOther_Fire;
                bool bCheck_Weather_NWS_Fire_Other;
                bool bCheck_Weather_NWS_Weather_Advisory;
                // Set by the first match and never cleared afterwards; despite the name, true
                // means stop: it ends the location loop at 454 and then the pass loop at 474.
                bKeepLooping = false;

                // Record which kind of code matched in single-entry mode so that 463 can turn it
                // into 1, 2 or 3. They live outside the pass loop, but at most one is ever set,
                // because the first match ends both loops.
                bool bCheckActive_Weather = false;
                bool bCheckActive_Earthquake = false;
                bool bCheckActive_FireOther = false;
                // i is the pass number from 1 to 28; k below is the location index.
                int i;

                // Each pass enables one check and scans every location before the next pass
                // starts, so pass order is the priority order. Example: if index 0 holds a weather
                // statement (level 1) and index 3 an emergency (level 23), pass 1 finds index 3
                // and returns 3; pass 28 is never reached.
                for (i = 1; i <= 28; i++)
                {
                    // Clear every check at the start of each pass so that only the one the switch
                    // enables is live; without this, checks enabled in earlier passes would keep
                    // matching in later ones.
                    bCheck_Weather_NWS_Emergency = false;
                    bCheck_Weather_NWS_Tsunami_WarningWatch = false;
                    bCheck_Weather_NWS_Earthquake_Warning = false;
                    bCheck_Earthquake_Magnitude_6Plus = false;
                    bCheck_Weather_NWS_Volcano_Warning = false;
                    bCheck_Weather_NWS_Tornado_Warning = false;
                    bCheck_Weather_NWS_Hurricane_Warning = false;
                    bCheck_Weather_NWS_Tsunami_Other = false;
                    bCheck_Earthquake_Magnitude_6PlusAndDepth_70kmOrLess = false;
                    bCheck_Weather_NWS_Earthquake_Other = false;
                    bCheck_Weather_NWS_Flood_Warning = false;
                    bCheck_Weather_NWS_TropicalStorm_Warning = false;
                    bCheck_Weather_NWS_Tornado_Other = false;
                    bCheck_Earthquake_Magnitude_5 = false;
                    bCheck_Weather_NWS_TropicalStorm_Other = false;
                    bCheck_Weather_NWS_Hurricane_Other = false;
                    bCheck_Weather_NWS_Weather_Warning = false;
                    bCheck_Weather_NWS_Weather_ShortTermForecast = false;
                    bCheck_FireOther_Wildfire = false;
                    bCheck_Weather_NWS_Flood_Other = false;
                    bCheck_Weather_NWS_Weather_Statement = false;
                    bCheck_Weather_NWS_Fire_Warning = false;
                    bCheck_Weather_NWS_Weather_Watch = false;
                    bCheck_Weather_NWS_Weather_Severe = false;
                    bCheck_Weather_NWS_Volcano_Other = false;
                    bCheck_FireOther_Fire = false;
                    bCheck_Weather_NWS_Fire_Other = false;
                    bCheck_Weather_NWS_Weather_Advisory = false;

                    // The pass number and the Data_*_AlertLevel code a flag tests are unrelated. Each
                    // weather flag tests the level UPDATER.WeatherAlerts.cs stores for its name, and the weather
                    // passes follow the order of UPDATER.WeatherAlerts.cs's chain: pass 2 (Tsunami_WarningWatch) tests
                    // weather level 20, pass 5 (Volcano_Warning) tests 18. Change the level codes only
                    // together with whatever produces them.
                    switch (i)
                    {
                        case 1:
                            {
                                bCheck_Weather_NWS_Emergency = true;
                                break;
                            }

                        case 2:
                            {
                                bCheck_Weather_NWS_Tsunami_WarningWatch = true;
                                break;
                            }

                        case 3:
                            {
                                bCheck_Weather_NWS_Earthquake_Warning = true;
                                break;
                            }

                        // Pass 4 accepts earthquake codes 6, 5 and 4 together, so among locations
                        // holding any of them the lowest index wins, even when a later location
                        // holds 6. Get_MostSignificantAlertLevel separates the three codes at that
                        // one index.
                        case 4:
                            {
                                bCheck_Earthquake_Magnitude_6Plus = true;
                                break;
                            }

                        case 5:
                            {
                                bCheck_Weather_NWS_Volcano_Warning = true;
                                break;
                            }

                        case 6:
                            {
                                bCheck_Weather_NWS_Tornado_Warning = true;
                                break;
                            }

                        case 7:
                            {
                                bCheck_Weather_NWS_Hurricane_Warning = true;
                                break;
                            }

                        case 8:
                            {
                                bCheck_Weather_NWS_Tsunami_Other = true;
                                break;
                            }

                        case 9:
                            {
                                bCheck_Weather_NWS_Earthquake_Other = true;
                                break;
                            }

                        case 10:
                            {
                                // Pass 10 tests earthquake code 3, which ranks between the weather
                                // earthquake-other pass and the tropical storm warning pass.
                                bCheck_Earthquake_Magnitude_6PlusAndDepth_70kmOrLess = true;
                                break;
                            }

                        case 11:
                            {
                                bCheck_Weather_NWS_TropicalStorm_Warning = true;
                                break;
                            }

                        case 12:
                            {
                                bCheck_Weather_NWS_Flood_Warning = true;
                                break;
                            }

                        case 13:
                            {
                                bCheck_Weather_NWS_Weather_Warning = true;
                                break;
                            }

                        case 14:
                            {
                                // Passes 14 and 24 read Data_FireOther_AlertLevel (codes 3 and 2),
                                // and passes 4, 10 and 25 read Data_Earthquake_AlertLevel. Every
                                // other pass reads Data_Weather_AlertLevel.
                                bCheck_FireOther_Wildfire = true;
                                break;
                            }

                        case 15:
                            {
                                bCheck_Weather_NWS_Fire_Warning = true;
                                break;
                            }

                        case 16:
                            {
                                bCheck_Weather_NWS_Tornado_Other = true;
                                break;
                            }

                        case 17:
                            {
                                bCheck_Weather_NWS_Hurricane_Other = true;
                                break;
                            }

                        case 18:
                            {
                                bCheck_Weather_NWS_TropicalStorm_Other = true;
                                break;
                            }

                        case 19:
                            {
                                bCheck_Weather_NWS_Weather_ShortTermForecast = true;
                                break;
                            }

                        case 20:
                            {
                                bCheck_Weather_NWS_Flood_Other = true;
                                break;
                            }

                        case 21:
                            {
                                bCheck_Weather_NWS_Weather_Watch = true;
                                break;
                            }

                        case 22:
                            {
                                bCheck_Weather_NWS_Weather_Severe = true;
                                break;
                            }

                        case 23:
                            {
                                bCheck_Weather_NWS_Volcano_Other = true;
                                break;
                            }

                        case 24:
                            {
                                bCheck_FireOther_Fire = true;
                                break;
                            }

                        case 25:
                            {
                                bCheck_Earthquake_Magnitude_5 = true;
                                break;
                            }

                        case 26:
                            {
                                bCheck_Weather_NWS_Fire_Other = true;
                                break;
                            }

                        case 27:
                            {
                                bCheck_Weather_NWS_Weather_Advisory = true;
                                break;
                            }

                        case 28:
                            {
                                bCheck_Weather_NWS_Weather_Statement = true;
                                break;
                            }
                    }

                    bool bUseLoop;
                    Locations oLocations = null;

                    // false selects the United States list and true selects the global list; the
                    // two branches cover both bool values, so oLocations is always assigned here.
                    // It is looked up again on every pass, although the choice never changes.
                    if (bIsGlobalLocations == false)
                    {
                        oLocations = USER.Locations_UnitedStates;
                    }
                    else if (bIsGlobalLocations == true)
                    {
                        oLocations = USER.Locations_Global;
                    }
                    // oPrimaryLocation is only tested against null and its contents are never
                    // read. A non-null value switches to single-entry mode, which tests
                    // oLocations[0].
                    if (oPrimaryLocation != null)
                        bUseLoop = true;
                    else
                        bUseLoop = false;

                    int iLoop;
                    // Single-entry mode scans one slot. List mode scans Count slots, so with an
                    // empty list the inner loop never runs and 0 comes back. In single-entry mode
                    // an empty list makes oLocations[0] throw, and the catch turns that into 0.
                    if (bUseLoop == true)
                        iLoop = 1;
                    else
                        iLoop = oLocations.Count;

                    int k;

                    for (k = 0; k <= iLoop - 1; k++)
                    {
                        // Each field value is tested by exactly one pass, so a location's code
                        // matches in one pass only. The else-if order here differs from the pass
                        // order (Fire_Warning is tested right after Weather_Warning, yet its pass
                        // follows Wildfire), which does no harm because only one check is true in
                        // any pass. Every branch does the same two things: it marks a match and,
                        // in single-entry mode, notes its kind.
                        if (bCheck_Weather_NWS_Emergency == true && oLocations[k].Data_Weather_AlertLevel == 23)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Tsunami_WarningWatch == true && oLocations[k].Data_Weather_AlertLevel == 20)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Earthquake_Warning == true && oLocations[k].Data_Weather_AlertLevel == 22)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Earthquake_Magnitude_6Plus == true && (oLocations[k].Data_Earthquake_AlertLevel == 6 | oLocations[k].Data_Earthquake_AlertLevel == 5 | oLocations[k].Data_Earthquake_AlertLevel == 4))
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Earthquake = true;
                        }
                        else if (bCheck_Weather_NWS_Volcano_Warning == true && oLocations[k].Data_Weather_AlertLevel == 18)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Tornado_Warning == true && oLocations[k].Data_Weather_AlertLevel == 14)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Hurricane_Warning == true && oLocations[k].Data_Weather_AlertLevel == 12)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Tsunami_Other == true && oLocations[k].Data_Weather_AlertLevel == 19)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Earthquake_Other == true && oLocations[k].Data_Weather_AlertLevel == 21)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Earthquake_Magnitude_6PlusAndDepth_70kmOrLess == true && oLocations[k].Data_Earthquake_AlertLevel == 3)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Earthquake = true;
                        }
                        else if (bCheck_Weather_NWS_TropicalStorm_Warning == true && oLocations[k].Data_Weather_AlertLevel == 10)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Flood_Warning == true && oLocations[k].Data_Weather_AlertLevel == 8)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Weather_Warning == true && oLocations[k].Data_Weather_AlertLevel == 6)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Fire_Warning == true && oLocations[k].Data_Weather_AlertLevel == 16)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Tornado_Other == true && oLocations[k].Data_Weather_AlertLevel == 13)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Hurricane_Other == true && oLocations[k].Data_Weather_AlertLevel == 11)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_TropicalStorm_Other == true && oLocations[k].Data_Weather_AlertLevel == 9)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_FireOther_Wildfire == true && oLocations[k].Data_FireOther_AlertLevel == 3)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_FireOther = true;
                        }
                        else if (bCheck_Weather_NWS_Weather_ShortTermForecast == true && oLocations[k].Data_Weather_AlertLevel == 5)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Flood_Other == true && oLocations[k].Data_Weather_AlertLevel == 7)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Weather_Watch == true && oLocations[k].Data_Weather_AlertLevel == 4)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Weather_Severe == true && oLocations[k].Data_Weather_AlertLevel == 3)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Volcano_Other == true && oLocations[k].Data_Weather_AlertLevel == 17)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Earthquake_Magnitude_5 == true && oLocations[k].Data_Earthquake_AlertLevel == 2)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Earthquake = true;
                        }
                        else if (bCheck_FireOther_Fire == true && oLocations[k].Data_FireOther_AlertLevel == 2)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_FireOther = true;
                        }
                        else if (bCheck_Weather_NWS_Fire_Other == true && oLocations[k].Data_Weather_AlertLevel == 15)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Weather_Advisory == true && oLocations[k].Data_Weather_AlertLevel == 2)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }
                        else if (bCheck_Weather_NWS_Weather_Statement == true && oLocations[k].Data_Weather_AlertLevel == 1)
                        {
                            bKeepLooping = true;
                            if (bUseLoop == true)
                                bCheckActive_Weather = true;
                        }

                        // In list mode the result is the matching index k. In single-entry mode it
                        // is a kind code. This break leaves only the location loop; the check at
                        // 474 leaves the pass loop.
                        if (bKeepLooping == true)
                        {
                            if (bUseLoop == false)
                            {
                                returnItem = k;
                                break;
                            }
                            else if (bUseLoop == true)
                            {
                                // Codes are 1 for weather, 2 for earthquake and 3 for fire/other.
                                // Only the flag set by the branch that just matched can be true
                                // here, so the order of these tests never changes the outcome.
                                if (bCheckActive_Weather == true)
                                    returnItem = 1;
                                else if (bCheckActive_Earthquake == true)
                                    returnItem = 2;
                                else if (bCheckActive_FireOther == true)
                                    returnItem = 3;
                                break;
                            }
                        }
                    }

                    // Without this break, lower-ranked passes would keep running and could
                    // overwrite returnItem with a less significant match.
                    if (bKeepLooping == true)
                        break;
                }
            }
            catch (Exception ex)
            {
                // Reports without the flag set and resets the result to 0, the same value that "no
                // match" returns.
                Program.HandleTheError("UPDATER - Get_Locations_MostSignificantAlertLevel", ex, false);
                {
                    returnItem = 0;
                }
            }

            return returnItem;
        }

        /// <summary>
        /// Picks one application-wide alert with a first-match chain. The chain mixes location
        /// codes (United States weather 1 to 23, earthquake 2 to 6 and fire/other 2 to 3, plus
        /// global-location earthquake 2 to 6) with feed-wide tsunami, earthquake, cyclone, volcano,
        /// severe-weather and landslide levels stored on USER. It then writes the winner to
        /// USER.Application_MostSignificant_AlertLevel.
        /// </summary>
        public static void Get_MostSignificantAlertLevel()
        {
            // Reset before anything else, so a run where no branch fires publishes None rather
            // than the previous run's value.
            m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.None;

            try
            {
                int iGlobalLocationLoop;
                int iUnitedStatesLocationLoop;
                // Each call yields the index of the location holding the highest-ranked code in
                // its list, or 0. The chain below reads only these two locations, so alerts on any
                // other location do not affect the result.
                iGlobalLocationLoop = Get_Locations_MostSignificantAlertLevel(true, null);
                iUnitedStatesLocationLoop = Get_Locations_MostSignificantAlertLevel(false, null);

                // Each location test has Count > 0 on the left of &&, so an empty list never
                // reaches the index lookup that would throw. The helper's passes cover every
                // location code tested here, so when it returns 0 for "no match", location 0 fails
                // every location test and only the feed levels can fire. Precedence comes from
                // order alone: a United States tornado warning (14) beats a Category 4 global
                // cyclone tested after it, while a global tsunami warning beats a United States
                // earthquake warning (22). The | in the cyclone and volcano tests is a plain
                // boolean or.
                if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 23)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Emergency;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 20)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tsunami_WarningWatch;
                else if (USER.Data_Global_Tsunami_AlertLevel == Program.enumAlertLevel_Tsunami.Alert_Warning)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Global_Tsunami;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 22)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Earthquake_Warning;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Earthquake_AlertLevel == 6)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_Earthquake;
                else if (USER.Locations_Global.Count > 0 && USER.Locations_Global[iGlobalLocationLoop].Data_Earthquake_AlertLevel == 6)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_Global_Earthquake;
                else if (USER.Data_Global_Earthquake_AlertLevel == Program.enumAlertLevel_Earthquake.Alert_Mag8Plus)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Global_Earthquake;
                else if (USER.Data_Global_Tsunami_AlertLevel == Program.enumAlertLevel_Tsunami.Alert_Watch)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Global_Tsunami;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Earthquake_AlertLevel == 5)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_Earthquake;
                else if (USER.Locations_Global.Count > 0 && USER.Locations_Global[iGlobalLocationLoop].Data_Earthquake_AlertLevel == 5)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_Global_Earthquake;
                else if (USER.Data_Global_Earthquake_AlertLevel == Program.enumAlertLevel_Earthquake.Alert_Mag7Plus)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Global_Earthquake;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 18)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Volcano_Warning;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 14)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tornado_Warning;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 12)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Hurricane_Warning;
                else if ((USER.Data_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory5 | USER.Data_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory4))
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Global_Tropical;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Earthquake_AlertLevel == 4)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_Earthquake;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 19)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tsunami_Other;
                else if (USER.Data_Global_Tsunami_AlertLevel == Program.enumAlertLevel_Tsunami.Alert_Advisory)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Global_Tsunami;
                else if ((USER.Data_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory3 | USER.Data_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory2 | USER.Data_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory1))
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Global_Tropical;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 13)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tornado_Other;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 11)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Hurricane_Other;
                else if ((USER.Data_UnitedStates_Volcano_AlertLevel == Program.enumAlertLevel_Volcano_UnitedStates.Alert_WarningRed))
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.UnitedStates_Volcano;
                else if (USER.Locations_Global.Count > 0 && USER.Locations_Global[iGlobalLocationLoop].Data_Earthquake_AlertLevel == 4)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_Global_Earthquake;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 21)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Earthquake_Other;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Earthquake_AlertLevel == 3)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_Earthquake;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 10)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_TropicalStorm_Warning;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 8)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Flood_Warning;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 6)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Warning;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_FireOther_AlertLevel == 3)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_FireOther;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 16)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Fire_Warning;
                else if ((USER.Data_UnitedStates_SevereWeather_AlertLevel == Program.enumAlertLevel_SevereWeatherWatch.Alert_Tornado))
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.UnitedStates_SevereWeather;
                else if (USER.Data_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_TropicalStorm)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Global_Tropical;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 9)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_TropicalStorm_Other;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 5)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_ShortTermForecast;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 7)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Flood_Other;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 4)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Watch;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 3)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Severe;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Earthquake_AlertLevel == 2)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_Earthquake;
                else if (USER.Locations_Global.Count > 0 && USER.Locations_Global[iGlobalLocationLoop].Data_Earthquake_AlertLevel == 3)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_Global_Earthquake;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 17)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Volcano_Other;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_FireOther_AlertLevel == 2)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_FireOther;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 15)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Fire_Other;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 2)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Advisory;
                else if (USER.Locations_UnitedStates.Count > 0 && USER.Locations_UnitedStates[iUnitedStatesLocationLoop].Data_Weather_AlertLevel == 1)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Statement;
                else if ((USER.Data_UnitedStates_SevereWeather_AlertLevel == Program.enumAlertLevel_SevereWeatherWatch.Alert_SevereThunderstorm | USER.Data_UnitedStates_SevereWeather_AlertLevel == Program.enumAlertLevel_SevereWeatherWatch.Alert_Other))
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.UnitedStates_SevereWeather;
                else if ((USER.Data_Global_Earthquake_AlertLevel == Program.enumAlertLevel_Earthquake.Alert_Mag6Plus))
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Global_Earthquake;
                else if (USER.Data_Global_Tropical_Cyclone_AlertLevel == Program.enumAlertLevel_TropicalCyclone.Alert_TropicalDepression)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Global_Tropical;
                else if (USER.Data_Global_Tsunami_AlertLevel == Program.enumAlertLevel_Tsunami.Alert_InformationStatement)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Global_Tsunami;
                else if (USER.Locations_Global.Count > 0 && USER.Locations_Global[iGlobalLocationLoop].Data_Earthquake_AlertLevel == 2)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Location_Global_Earthquake;
                else if (USER.Data_Global_Volcano_AlertLevel == Program.enumAlertLevel_Volcano_Global.Alert_NewActivity)
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.Global_Volcano;
                else if ((USER.Data_UnitedStates_Volcano_AlertLevel == Program.enumAlertLevel_Volcano_UnitedStates.Alert_WatchOrange | USER.Data_UnitedStates_Volcano_AlertLevel == Program.enumAlertLevel_Volcano_UnitedStates.Alert_AdvisoryYellow))
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.UnitedStates_Volcano;
                else if ((USER.Data_UnitedStates_Landslide_AlertLevel == Program.enumAlertLevel_Landslide.Alert))
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.UnitedStates_Landslide;
            }
            catch (Exception ex)
            {
                // Reports without the flag set; the chain's partial work is discarded.
                Program.HandleTheError("UPDATER - Get_MostSignificantAlertLevel", ex, false);
                {
                    // Forces None so that a failure part-way through the chain publishes no alert
                    // at all.
                    m_iApplication_MostSignificant_AlertLevel = Program.enumAlertLevel_MostSignificant.None;
                }
            }

            // Lies outside the try, so it runs on success, on no match and after an exception
            // alike.
            USER.Application_MostSignificant_AlertLevel = m_iApplication_MostSignificant_AlertLevel;
        }

        /// <summary>
        /// Totals the alerts for the application: counts kept by the feeds, the volcano helpers,
        /// and per-location weather, earthquake and fire/other counts. The sum goes to
        /// USER.Application_ActiveAlerts_Count even if an exception cuts the run short.
        /// </summary>
        public static void Get_ActiveAlertsCount()
        {
            // Resetting the shared event-ID list here limits earthquake deduplication to one call.
            // If the list were left over, IDs from the previous run would suppress every
            // earthquake already seen. m_sActiveAlertsCount_FireOthers is cleared at the same
            // point.
            m_iApplication_ActiveAlerts_Count = 0;
            m_sActiveAlertsCount_Earthquakes = "";
            m_sActiveAlertsCount_FireOthers = "";

            try
            {
                DateTime dtDateTime;
                dtDateTime = USER.Application_LastUpdated_DateTimeStamp.ToUniversalTime();

                // The overview count uses a 6.0 minimum and no deduplication, so it neither reads
                // nor extends the ID list, and an event counted here can be counted again under a
                // location. The Count > 0 test skips parsing when the feed reports none.
                if (USER.Data_Global_Earthquake_Count > 0)
                    m_iApplication_ActiveAlerts_Count = (m_iApplication_ActiveAlerts_Count + Get_Earthquake_ActiveAlertsCount(Program.enumAlertGrouping.Overview_Global, -1, 6, false));
                // Tsunami, tropical cyclone, severe weather and landslide add their stored counts
                // unchanged. The volcano totals come from helpers that count only the qualifying
                // entries.
                m_iApplication_ActiveAlerts_Count = (m_iApplication_ActiveAlerts_Count + USER.Data_Global_Tsunami_Count);
                if (USER.Data_Global_Volcano_Count > 0)
                    m_iApplication_ActiveAlerts_Count = (m_iApplication_ActiveAlerts_Count + Get_Global_Volcano_ActiveAlertsCount());
                m_iApplication_ActiveAlerts_Count = (m_iApplication_ActiveAlerts_Count + USER.Data_Global_Tropical_Cyclone_Count);
                
                m_iApplication_ActiveAlerts_Count = (m_iApplication_ActiveAlerts_Count + USER.Data_UnitedStates_SevereWeather_Count);
                // The United States volcano helper is called unconditionally, unlike the global
                // volcano counter, which is guarded by its count.
                m_iApplication_ActiveAlerts_Count = (m_iApplication_ActiveAlerts_Count + Get_UnitedStates_Volcano_ActiveAlertsCount());
                m_iApplication_ActiveAlerts_Count = (m_iApplication_ActiveAlerts_Count + USER.Data_UnitedStates_Landslide_Count);

                // Both location loops pass true and share the ID list, so an earthquake listed
                // under several locations adds once. Global locations run first and take the
                // credit. Example: if event X appears under global location 0 and United States
                // location 2, the global loop adds 1 and the United States loop skips it.
                for (var i = 0; i <= (USER.Locations_Global.Count - 1); i++)
                {
                    m_iApplication_ActiveAlerts_Count = (m_iApplication_ActiveAlerts_Count + Get_Earthquake_ActiveAlertsCount(Program.enumAlertGrouping.Locations_Global, i, 4, true));
                }

                for (var i = 0; i <= (USER.Locations_UnitedStates.Count - 1); i++)
                {
                    Location newDisplayLocation = USER.Locations_UnitedStates[i];
                    // Weather counts are added per location without any cross-location check, so a
                    // weather alert held by two United States locations adds twice.
                    m_iApplication_ActiveAlerts_Count = (m_iApplication_ActiveAlerts_Count + newDisplayLocation.Data_Weather_Count);
                    m_iApplication_ActiveAlerts_Count = (m_iApplication_ActiveAlerts_Count + Get_Earthquake_ActiveAlertsCount(Program.enumAlertGrouping.Locations_UnitedStates, i, 4, true));

                    // The fire/other helper receives the location's index, its StateCode and true.
                    m_iApplication_ActiveAlerts_Count = (m_iApplication_ActiveAlerts_Count + Get_Locations_UnitedStates_FireOther_ActiveAlertsCount(i, newDisplayLocation.StateCode, true));
                }
            }
            catch (Exception ex)
            {
                // Reports without the flag set. The count keeps the sum reached before the
                // failure, and the line below still publishes it.
                Program.HandleTheError("UPDATER - Get_ActiveAlertsCount", ex, false);
            }

            USER.Application_ActiveAlerts_Count = m_iApplication_ActiveAlerts_Count;
        }

        /// <summary>
        /// Counts earthquakes of at least dMagnitudeMinimum in one stored earthquake text: the
        /// feed-wide one for Overview_Global, otherwise location iLocation's. iLocation is not read
        /// for Overview_Global, and its callers pass -1. With deduplication on, it skips and
        /// records event IDs in m_sActiveAlertsCount_Earthquakes. On an exception it returns the
        /// number counted so far.
        /// </summary>
        public static int Get_Earthquake_ActiveAlertsCount(Program.enumAlertGrouping oAlertGrouping, int iLocation, double dMagnitudeMinimum, bool bCheckForDuplicateEarthquakeEvents)
        {
            int returnItem = default(int);

            try
            {
                var iPosition = default(int);
                DateTime dtAlert_DateTime;
                double dOffset_Hours_AlertDataToGlobalLocation = default(double);
                double dOffset_Hours_AlertDataToUnitedStatesLocation;
                string sCurrentData = "";
                string sCurrentDataEarthquake;
                string sCurrentDataDateTime;
                string sCurrentDataEvent;
                // The reference time is the last update in UTC. If that is more than 1440 minutes
                // (24 hours) before now, the current time is used instead; for example, a last
                // update 30 hours ago is replaced by now.
                dtAlert_DateTime = USER.Application_LastUpdated_DateTimeStamp.ToUniversalTime();
                var dtCurrent_DateTime = DateTime.Now.ToUniversalTime();
                if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, dtAlert_DateTime, dtCurrent_DateTime) > 1440)
                    dtAlert_DateTime = dtCurrent_DateTime;

                // sCurrentData starts as "", so an unhandled grouping value leaves nothing to scan
                // and the result is 0.
                switch (oAlertGrouping)
                {
                    case Program.enumAlertGrouping.Overview_Global:
                        {
                            sCurrentData = USER.Data_Global_Earthquake;
                            break;
                        }

                    case Program.enumAlertGrouping.Locations_Global:
                        {
                            sCurrentData = USER.Locations_Global[iLocation].Data_Earthquake;
                            break;
                        }

                    case Program.enumAlertGrouping.Locations_UnitedStates:
                        {
                            sCurrentData = USER.Locations_UnitedStates[iLocation].Data_Earthquake;
                            break;
                        }
                }
                // Consumes sCurrentData one earthquake block per iteration. Each block is removed
                // before the next extraction, so the loop always advances. It ends when no block
                // is left, at the first event outside the window, or on an exception.
                while ((true))
                {
                    // "___" is appended so that the Replace below removes the terminator along
                    // with the block. The loop ends once the piece lacks "Magnitude ".
                    sCurrentDataEarthquake = Program.SubString_ExtractPiece(sCurrentData, "Magnitude ", "___", false) + "___";
                    if (!sCurrentDataEarthquake.Contains("Magnitude "))
                        break;
                    // Replace removes every identical occurrence, so two identical blocks are
                    // consumed, and counted, as one.
                    sCurrentData = sCurrentData.Replace(sCurrentDataEarthquake, "");
                    // Takes the rest of the "DATE/TIME:" line.
                    sCurrentDataDateTime = Program.SubString_ExtractPiece(sCurrentDataEarthquake, "DATE/TIME:", Program.g_LF, false);
                    // Drops everything up to and including the first ", ". If there is none,
                    // IndexOf gives -1, iPosition becomes 1, and only the first character is
                    // dropped.
                    iPosition = (sCurrentDataDateTime.IndexOf(", ") + 2);
                    sCurrentDataDateTime = Program.SubString_Right(sCurrentDataDateTime, sCurrentDataDateTime.Length - iPosition).Trim();
                    // Joins the parts around " - " with a single space.
                    sCurrentDataDateTime = sCurrentDataDateTime.Replace(" - ", " ");
                    // Finds where the time ends. If " PM " starts at index 18, Left keeps 21
                    // characters, so the text ends in "PM" and anything after the marker is cut
                    // off.
                    iPosition = sCurrentDataDateTime.IndexOf(" AM ");
                    // If neither marker appears, iPosition stays -1 and only the first 2
                    // characters are kept.
                    if (iPosition == -1)
                        iPosition = sCurrentDataDateTime.IndexOf(" PM ");
                    sCurrentDataDateTime = Program.SubString_Left(sCurrentDataDateTime, (iPosition + 3));
                    // Parsed with the current culture, unlike the magnitude below. The result has
                    // Unspecified kind, and a parse failure ends the scan through the catch.
                    DateTime sCurrentDataDateTimeLocal = DateTime.Parse(sCurrentDataDateTime);

                    // Brings the event time onto the reference's scale. Overview_Global treats the
                    // parsed time as machine-local and converts it. Locations subtract the
                    // location's offset in hours; for example, an offset of -5 becomes
                    // AddHours(5).
                    switch (oAlertGrouping)
                    {
                        case Program.enumAlertGrouping.Overview_Global:
                            {
                                // DateTime.ToUniversalTime treats an Unspecified value as local
                                // time.
                                sCurrentDataDateTimeLocal = sCurrentDataDateTimeLocal.ToUniversalTime();
                                break;
                            }

                        case Program.enumAlertGrouping.Locations_Global:
                            {
                                dOffset_Hours_AlertDataToGlobalLocation = Utility_TimeZone_Offset_Location_Global(USER.Locations_Global[iLocation].TimeZone);
                                sCurrentDataDateTimeLocal = sCurrentDataDateTimeLocal.AddHours((dOffset_Hours_AlertDataToGlobalLocation * -1));
                                break;
                            }

                        case Program.enumAlertGrouping.Locations_UnitedStates:
                            {
                                dOffset_Hours_AlertDataToUnitedStatesLocation = Utility_TimeZone_Offset_Location_UnitedStates(USER.Locations_UnitedStates[iLocation].StateCode, USER.Locations_UnitedStates[iLocation].TimeZone);
                                sCurrentDataDateTimeLocal = sCurrentDataDateTimeLocal.AddHours((dOffset_Hours_AlertDataToUnitedStatesLocation * -1));
                                break;
                            }
                    }

                    // Stops the whole scan at the first event more than 1440 minutes before the
                    // reference, so blocks after it in the text are never examined, whatever their
                    // times.
                    if (Program.DateTimeDiff(Program.enumDateTimeInterval.Minutes, sCurrentDataDateTimeLocal, dtAlert_DateTime) > 1440)
                        break;
                    // The text between "Magnitude " and " - " is parsed with the invariant
                    // culture, so "6.1" reads the same under comma-decimal cultures. A parse
                    // failure ends the scan.
                    var dMagnitude = double.Parse(Program.SubString_ExtractPiece(sCurrentDataEarthquake, "Magnitude ", " - ", true), System.Globalization.CultureInfo.InvariantCulture);
                    // The event ID is the text after "EVENT ID:" and a tab, up to the end of the
                    // line.
                    sCurrentDataEvent = Program.SubString_ExtractPiece(sCurrentDataEarthquake, "EVENT ID:" + Program.g_TAB, Program.g_LF, true);

                    // Events below the minimum are neither counted nor recorded, so a location
                    // with a lower minimum can still count them later.
                    if (dMagnitude >= dMagnitudeMinimum)
                    {
                        if ((bCheckForDuplicateEarthquakeEvents))
                        {
                            // IDs are stored with a trailing "|". The continue is safe because the
                            // block has already been removed from sCurrentData.
                            if (m_sActiveAlertsCount_Earthquakes.Contains(sCurrentDataEvent + "|"))
                            {
                                continue;
                            }
                        }
                        returnItem++;
                        // Recorded only after counting, so later location calls in the same
                        // Get_ActiveAlertsCount run skip this event.
                        if ((bCheckForDuplicateEarthquakeEvents))
                            m_sActiveAlertsCount_Earthquakes = m_sActiveAlertsCount_Earthquakes + sCurrentDataEvent + "|";
                    }
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Get_Earthquake_ActiveAlertsCount", ex, false);
            }

            return returnItem;
        }

        /// <summary>
        /// Counts the entries in USER.Data_Global_Volcano whose text contains the "NEW ACTIVITY"
        /// alert marker. On an exception it returns the number counted so far.
        /// </summary>
        public static int Get_Global_Volcano_ActiveAlertsCount()
        {
            int returnItem = default(int);

            try
            {
                string sCurrentDataEvent;
                string sCurrentData;
                sCurrentData = USER.Data_Global_Volcano;
                while ((true))
                {
                    // While a "___" remains, the entry runs from a line feed to "___", and "___"
                    // is appended so that Replace removes it too. Once none remains, "" is passed
                    // as the end marker for the final entry.
                    if ((sCurrentData.IndexOf("___") == -1))
                    {
                        sCurrentDataEvent = Program.SubString_ExtractPiece(sCurrentData, Program.g_LF, "", false);
                    }
                    else
                    {
                        sCurrentDataEvent = Program.SubString_ExtractPiece(sCurrentData, Program.g_LF, "___", false) + "___";
                    }
                    // An empty piece, or one that is only the appended "___", means nothing is
                    // left. | evaluates both tests, which is harmless for these string
                    // comparisons.
                    if ((sCurrentDataEvent.Length == 0 | sCurrentDataEvent == "___"))
                        break;
                    // Removes the entry so that the next iteration finds the next one. Identical
                    // entries are removed together and counted once.
                    sCurrentData = sCurrentData.Replace(sCurrentDataEvent, "");
                    // Only entries carrying this exact marker text count; an entry with any other
                    // alert level adds nothing.
                    if ((sCurrentDataEvent.Contains("*** ALERT LEVEL = NEW ACTIVITY ***")))
                        returnItem++;
                }
            }
            catch (Exception ex)
            {
                // Reports without the flag set and keeps the count reached before the failure.
                Program.HandleTheError("UPDATER - Get_Global_Volcano_ActiveAlertsCount", ex, false);
            }

            return returnItem;
        }
    }
}
