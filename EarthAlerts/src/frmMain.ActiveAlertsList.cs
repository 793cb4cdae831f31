/*
 * Builds the main form's active-alerts panel and keeps the form's status icons in step with the
 * alert data. Main_ActiveAlerts_CreateList empties m_oActiveAlerts and disposes the old rows
 * through Main_ActiveAlerts_DisposeList. It then gathers entries from the most significant alert,
 * the global and United States category levels and each saved location, and turns up to 14 entries
 * into rows of tblpnlActiveAlerts. Each alert string from UPDATER is split at its first "|" into a
 * name and a location. Main_GetCurrentConditions_PrimaryLocations refreshes current conditions and
 * redraws a visible primary-location weather view. Main_Set_Icon_AlertStatus picks the orb image
 * from the same USER alert levels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace EarthAlerts
{
  public partial class frmMain : Form
	{

    /// <summary>
    /// Entries are gathered in a fixed order: the most significant alert, then the category alerts,
    /// then United States locations, then global locations. Every add after the first requires
    /// Count &gt; 0, so whenever the list is non-empty, m_oActiveAlerts[0] is the entry produced by
    /// the switch below. The method returns early, leaving the panel hidden with no rows, when the
    /// switch hits its default case or when USER.Application_ActiveAlerts_Count is zero.
    /// </summary>
    private void Main_ActiveAlerts_CreateList()
    {
      try
      {
        // Starting empty matters: the later Count > 0 tests only pass once the switch result has
        // been added as the first entry.
        m_oActiveAlerts.RemoveAll();

        // The panel stays hidden while its rows are torn down and rebuilt. It only becomes visible
        // again at the end, and only if the build reaches that point.
        tblpnlActiveAlerts.Visible = false;
        // Disposal has to come before Controls.Clear. Once the panel is cleared it no longer holds
        // the old labels, so DisposeList would find nothing to dispose and their per-label fonts
        // would be left undisposed.
        Main_ActiveAlerts_DisposeList();
        tblpnlActiveAlerts.Controls.Clear();
        // Row numbering restarts, because every row added below is placed at the current RowCount.
        tblpnlActiveAlerts.RowCount = 0;

        // A single ActiveAlert variable serves every candidate. Each block overwrites AlertName
        // and AlertLocation before testing and adding it, and the location loops set Group and
        // LocationIndex once per location.
        ActiveAlert rActiveAlert = new ActiveAlert();
        // These give the index of the global saved location, and then of the United States saved
        // location, holding the most significant alert. The switch uses them in its location cases
        // and stores them as LocationIndex.
        int iGlobal_MostSignificantAlert_LocationIndex = UPDATER.Get_Locations_MostSignificantAlertLevel(true, null);
        int iUnitedStates_MostSignificantAlert_LocationIndex = UPDATER.Get_Locations_MostSignificantAlertLevel(false, null);
        string sAlertInfo_MostSignificant = "";
        try
        {
          // Both fields start as empty strings, so the length test after the switch always has
          // strings to measure, even when a case throws or nothing is assigned.
          rActiveAlert.AlertName = "";
          rActiveAlert.AlertLocation = "";

          // Each case fetches one string from UPDATER for the source named by the most significant
          // level and sets Group to match. Global and United States category sources leave
          // LocationIndex unset; location sources fill it in.
          switch (USER.Application_MostSignificant_AlertLevel)
          {
            case Program.enumAlertLevel_MostSignificant.Global_Tsunami:
              sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Tsunami();
              // The name is the SubString_Left of the text up to the index of the first "|". The
              // location is whatever remains after every "name|" is removed. For example, with the
              // name "Tsunami Watch", the string "Tsunami Watch|Pacific coast" leaves "Pacific
              // coast" as the location.
              rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
              rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
              rActiveAlert.Group = "Global";
              break;
            case Program.enumAlertLevel_MostSignificant.Global_Earthquake:
              sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Earthquake(-1, Program.enumAlertGrouping.Overview_Global);
              rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
              rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
              rActiveAlert.Group = "Global";
              break;
            case Program.enumAlertLevel_MostSignificant.Global_Volcano:
              // false selects the global volcano source; the United States volcano case below
              // passes true to the same call.
              sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Volcano(false);
              rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
              rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
              rActiveAlert.Group = "Global";
              break;

            case Program.enumAlertLevel_MostSignificant.Global_Tropical:
              sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Tropical();
              rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
              rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
              rActiveAlert.Group = "Global";
              break;

            case Program.enumAlertLevel_MostSignificant.UnitedStates_SevereWeather:
              sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_SPC_SevereWeather();
              rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
              rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
              rActiveAlert.Group = "United States";
              break;
            case Program.enumAlertLevel_MostSignificant.UnitedStates_Volcano:
              sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Volcano(true);
              rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
              rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
              rActiveAlert.Group = "United States";
              break;
            case Program.enumAlertLevel_MostSignificant.UnitedStates_Landslide:
              sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Landslide();
              rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
              rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
              rActiveAlert.Group = "United States";
              break;

            case Program.enumAlertLevel_MostSignificant.Location_Global_Earthquake:
              // The location cases pass the index found before the switch, so the text describes
              // that saved location, and LocationIndex records which one it was.
              sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Earthquake(iGlobal_MostSignificantAlert_LocationIndex, Program.enumAlertGrouping.Locations_Global);
              rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
              rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
              rActiveAlert.Group = "Location - Global";
              rActiveAlert.LocationIndex = iGlobal_MostSignificantAlert_LocationIndex;
              break;

            // Every NWS level shares one lookup: the NWS string for the United States location
            // that holds the most significant alert.
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Statement:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Advisory:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Severe:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Watch:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_ShortTermForecast:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Weather_Warning:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Flood_Other:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Flood_Warning:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_TropicalStorm_Other:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_TropicalStorm_Warning:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Hurricane_Other:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Hurricane_Warning:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tornado_Other:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tornado_Warning:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Fire_Other:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Fire_Warning:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Volcano_Other:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Volcano_Warning:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tsunami_Other:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tsunami_WarningWatch:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Earthquake_Other:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Earthquake_Warning:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Emergency:
              sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_NWS(iUnitedStates_MostSignificantAlert_LocationIndex);
              rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
              rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
              rActiveAlert.Group = "Location - United States";
              rActiveAlert.LocationIndex = iUnitedStates_MostSignificantAlert_LocationIndex;
              break;

            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_Earthquake:
              sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Earthquake(iUnitedStates_MostSignificantAlert_LocationIndex, Program.enumAlertGrouping.Locations_UnitedStates);
              rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
              rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
              rActiveAlert.Group = "Location - United States";
              rActiveAlert.LocationIndex = iUnitedStates_MostSignificantAlert_LocationIndex;
              break;
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_FireOther:
              sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_FireOther(iUnitedStates_MostSignificantAlert_LocationIndex);
              rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
              rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
              rActiveAlert.Group = "Location - United States";
              rActiveAlert.LocationIndex = iUnitedStates_MostSignificantAlert_LocationIndex;
              break;
            // A level not listed above returns from the whole method at once. No category or
            // location alerts are then gathered, and the panel stays hidden and empty.
            default:
              return;

          }
        }
        catch (Exception ex)
        {
        }

        // The most significant alert is listed only when both parts are non-empty. If this fails,
        // m_oActiveAlerts stays empty and every later block that needs Count > 0 adds nothing.
        if (rActiveAlert.AlertName.Length > 0 & rActiveAlert.AlertLocation.Length > 0)
        {
          m_oActiveAlerts.Add(rActiveAlert);
        }


        // Category blocks refetch a source when USER's level for it is high enough; for global
        // earthquakes that means magnitude 6 and up. They compare only against entry 0, so a
        // category entry is dropped when it shares either its name or its location with entry 0,
        // but two category entries are never compared with each other.
        if (USER.Data_Global_Earthquake_AlertLevel == Program.enumAlertLevel_Earthquake.Alert_Mag8Plus | USER.Data_Global_Earthquake_AlertLevel == Program.enumAlertLevel_Earthquake.Alert_Mag7Plus | USER.Data_Global_Earthquake_AlertLevel == Program.enumAlertLevel_Earthquake.Alert_Mag6Plus)
        {
          sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Earthquake(-1, Program.enumAlertGrouping.Overview_Global);
          rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
          rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
          rActiveAlert.Group = "Global";
          // & binds tighter than &&, so this reads: Count > 0 && (both lengths > 0) && (name
          // differs from entry 0 & location differs from entry 0).
          if (m_oActiveAlerts.Count > 0 && rActiveAlert.AlertName.Length > 0 & rActiveAlert.AlertLocation.Length > 0 && rActiveAlert.AlertName != m_oActiveAlerts[0].AlertName & rActiveAlert.AlertLocation != m_oActiveAlerts[0].AlertLocation)
          {
            m_oActiveAlerts.Add(rActiveAlert);
          }
        }

        // Any tsunami level other than NONE qualifies.
        if (USER.Data_Global_Tsunami_AlertLevel != Program.enumAlertLevel_Tsunami.NONE)
        {
          sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Tsunami();
          rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
          rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
          rActiveAlert.Group = "Global";
          if (m_oActiveAlerts.Count > 0 && rActiveAlert.AlertName.Length > 0 & rActiveAlert.AlertLocation.Length > 0 && rActiveAlert.AlertName != m_oActiveAlerts[0].AlertName & rActiveAlert.AlertLocation != m_oActiveAlerts[0].AlertLocation)
          {
            m_oActiveAlerts.Add(rActiveAlert);
          }
        }

        // Only the new-activity level triggers the global volcano entry.
        if (USER.Data_Global_Volcano_AlertLevel == Program.enumAlertLevel_Volcano_Global.Alert_NewActivity)
        {
          sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Volcano(false);
          rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
          rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
          rActiveAlert.Group = "Global";
          if (m_oActiveAlerts.Count > 0 && rActiveAlert.AlertName.Length > 0 & rActiveAlert.AlertLocation.Length > 0 && rActiveAlert.AlertName != m_oActiveAlerts[0].AlertName & rActiveAlert.AlertLocation != m_oActiveAlerts[0].AlertLocation)
          {
            m_oActiveAlerts.Add(rActiveAlert);
          }
        }

        // Any tropical cyclone level other than None qualifies.
        if (USER.Data_Global_Tropical_Cyclone_AlertLevel != Program.enumAlertLevel_TropicalCyclone.None)
        {
          sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Tropical();
          rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
          rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
          rActiveAlert.Group = "Global";
          if (m_oActiveAlerts.Count > 0 && rActiveAlert.AlertName.Length > 0 & rActiveAlert.AlertLocation.Length > 0 && rActiveAlert.AlertName != m_oActiveAlerts[0].AlertName & rActiveAlert.AlertLocation != m_oActiveAlerts[0].AlertLocation)
          {
            m_oActiveAlerts.Add(rActiveAlert);
          }
        }

        // Any severe weather watch level other than None qualifies.
        if (USER.Data_UnitedStates_SevereWeather_AlertLevel != Program.enumAlertLevel_SevereWeatherWatch.None)
        {
          sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_SPC_SevereWeather();
          rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
          rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
          rActiveAlert.Group = "United States";
          if (m_oActiveAlerts.Count > 0 && rActiveAlert.AlertName.Length > 0 & rActiveAlert.AlertLocation.Length > 0 && rActiveAlert.AlertName != m_oActiveAlerts[0].AlertName & rActiveAlert.AlertLocation != m_oActiveAlerts[0].AlertLocation)
          {
            m_oActiveAlerts.Add(rActiveAlert);
          }
        }

        // The United States volcano source qualifies at every level except Info and None.
        if (!(USER.Data_UnitedStates_Volcano_AlertLevel == Program.enumAlertLevel_Volcano_UnitedStates.Info | USER.Data_UnitedStates_Volcano_AlertLevel == Program.enumAlertLevel_Volcano_UnitedStates.None))
        {
          sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Volcano(true);
          rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
          rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
          rActiveAlert.Group = "United States";
          if (m_oActiveAlerts.Count > 0 && rActiveAlert.AlertName.Length > 0 & rActiveAlert.AlertLocation.Length > 0 && rActiveAlert.AlertName != m_oActiveAlerts[0].AlertName & rActiveAlert.AlertLocation != m_oActiveAlerts[0].AlertLocation)
          {
            m_oActiveAlerts.Add(rActiveAlert);
          }
        }

        // Any landslide level other than NONE qualifies.
        if (USER.Data_UnitedStates_Landslide_AlertLevel != Program.enumAlertLevel_Landslide.NONE)
        {
          sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Landslide();
          rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
          rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");
          rActiveAlert.Group = "United States";
          if (m_oActiveAlerts.Count > 0 && rActiveAlert.AlertName.Length > 0 & rActiveAlert.AlertLocation.Length > 0 && rActiveAlert.AlertName != m_oActiveAlerts[0].AlertName & rActiveAlert.AlertLocation != m_oActiveAlerts[0].AlertLocation)
          {
            m_oActiveAlerts.Add(rActiveAlert);
          }
        }




        int iLocation_Index;
        Location oOption;

        #region "UNITED STATES"

        // Walks every saved United States location in index order. Group and LocationIndex are set
        // once per location and carried by up to three candidates: earthquake, NWS weather and
        // other fire.
        for (iLocation_Index = 0; iLocation_Index <= USER.Locations_UnitedStates.Count - 1; iLocation_Index++)
        {
          oOption = USER.Locations_UnitedStates[iLocation_Index];
          rActiveAlert.Group = "Location - United States";
          rActiveAlert.LocationIndex = iLocation_Index;


          //EARTHQUAKE
          if (oOption.Data_Earthquake_AlertLevel == (int)Program.enumAlertLevel_Earthquake.Alert_Mag8Plus | oOption.Data_Earthquake_AlertLevel == (int)Program.enumAlertLevel_Earthquake.Alert_Mag7Plus | oOption.Data_Earthquake_AlertLevel == (int)Program.enumAlertLevel_Earthquake.Alert_Mag6Plus | oOption.Data_Earthquake_AlertLevel == (int)Program.enumAlertLevel_Earthquake.Alert_Mag5Plus | oOption.Data_Earthquake_AlertLevel == (int)Program.enumAlertLevel_Earthquake.Alert_Mag4Plus)
          {
            // For a saved location, earthquake levels from magnitude 4 up count, a lower floor
            // than the magnitude 6 used for the global category. The stored level is an int, hence
            // the casts in the condition.
            sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Earthquake(iLocation_Index, Program.enumAlertGrouping.Locations_UnitedStates);
            rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
            rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");

            // Unlike category candidates, location candidates are checked against every listed
            // entry and dropped only on an exact match of both name and location. For example, if
            // the list holds ("M 4.8", "Near town"), then ("M 4.8", "Elsewhere") is added but a
            // repeat of ("M 4.8", "Near town") is not.
            if (m_oActiveAlerts.Count > 0 && rActiveAlert.AlertName.Length > 0 & rActiveAlert.AlertLocation.Length > 0)
            {
              bool bAlertAlreadyListed = false;
              int iActiveAlertsList_RowIndex;
              // A linear scan over the current list that stops at the first exact match; entries
              // added earlier in this same pass count too.
              for (iActiveAlertsList_RowIndex = 0; iActiveAlertsList_RowIndex <= m_oActiveAlerts.Count - 1; iActiveAlertsList_RowIndex++)
              {
                if (rActiveAlert.AlertName == m_oActiveAlerts[iActiveAlertsList_RowIndex].AlertName & rActiveAlert.AlertLocation == m_oActiveAlerts[iActiveAlertsList_RowIndex].AlertLocation)
                {
                  bAlertAlreadyListed = true;
                  break;
                }
              }
              if (!bAlertAlreadyListed)
              {
                m_oActiveAlerts.Add(rActiveAlert);
              }
            }
          }

          //WEATHER
          if (oOption.Data_Weather_Count > 0)
          {
            // Runs for any location with a non-zero NWS count and looks the text up by the
            // location's index in the United States list.
            sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_NWS(iLocation_Index);
            rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
            rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");

            if (m_oActiveAlerts.Count > 0 && rActiveAlert.AlertName.Length > 0 & rActiveAlert.AlertLocation.Length > 0)
            {
              bool bAlertAlreadyListed = false;
              int iActiveAlertsList_RowIndex;
              for (iActiveAlertsList_RowIndex = 0; iActiveAlertsList_RowIndex <= m_oActiveAlerts.Count - 1; iActiveAlertsList_RowIndex++)
              {
                if (rActiveAlert.AlertName == m_oActiveAlerts[iActiveAlertsList_RowIndex].AlertName & rActiveAlert.AlertLocation == m_oActiveAlerts[iActiveAlertsList_RowIndex].AlertLocation)
                {
                  bAlertAlreadyListed = true;
                  break;
                }
              }
              if (!bAlertAlreadyListed)
              {
                m_oActiveAlerts.Add(rActiveAlert);
              }
            }
          }


          //FIRE OTHER
          if (oOption.Data_FireOther_AlertLevel == (int)Program.enumAlertLevel_Fire_Other.Alert_NewIncident_Class_B_D | oOption.Data_FireOther_AlertLevel == (int)Program.enumAlertLevel_Fire_Other.Alert_NewIncident_ClassesA)
          {
            // Only the two new-incident levels add another-fire entry.
            sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_FireOther(iLocation_Index);
            rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
            rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");

            if (m_oActiveAlerts.Count > 0 && rActiveAlert.AlertName.Length > 0 & rActiveAlert.AlertLocation.Length > 0)
            {
              bool bAlertAlreadyListed = false;
              int iActiveAlertsList_RowIndex;
              for (iActiveAlertsList_RowIndex = 0; iActiveAlertsList_RowIndex <= m_oActiveAlerts.Count - 1; iActiveAlertsList_RowIndex++)
              {
                if (rActiveAlert.AlertName == m_oActiveAlerts[iActiveAlertsList_RowIndex].AlertName & rActiveAlert.AlertLocation == m_oActiveAlerts[iActiveAlertsList_RowIndex].AlertLocation)
                {
                  bAlertAlreadyListed = true;
                  break;
                }
              }
              if (!bAlertAlreadyListed)
              {
                m_oActiveAlerts.Add(rActiveAlert);
              }
            }
          }

        }

        #endregion

        #region "GLOBAL"

        // Global saved locations contribute earthquakes only. Their index refers to
        // Locations_Global, and the Group text marks them apart from United States locations that
        // share the same index numbers.
        for (iLocation_Index = 0; iLocation_Index <= USER.Locations_Global.Count - 1; iLocation_Index++)
        {
          oOption = USER.Locations_Global[iLocation_Index];
          rActiveAlert.Group = "Location - Global";
          rActiveAlert.LocationIndex = iLocation_Index;


          //EARTHQUAKE
          if (oOption.Data_Earthquake_AlertLevel == (int)Program.enumAlertLevel_Earthquake.Alert_Mag8Plus | oOption.Data_Earthquake_AlertLevel == (int)Program.enumAlertLevel_Earthquake.Alert_Mag7Plus | oOption.Data_Earthquake_AlertLevel == (int)Program.enumAlertLevel_Earthquake.Alert_Mag6Plus | oOption.Data_Earthquake_AlertLevel == (int)Program.enumAlertLevel_Earthquake.Alert_Mag5Plus | oOption.Data_Earthquake_AlertLevel == (int)Program.enumAlertLevel_Earthquake.Alert_Mag4Plus)
          {
            sAlertInfo_MostSignificant = UPDATER.Get_AlertInfo_Earthquake(iLocation_Index, Program.enumAlertGrouping.Locations_Global);
            rActiveAlert.AlertName = Program.SubString_Left(sAlertInfo_MostSignificant, sAlertInfo_MostSignificant.IndexOf("|"));
            rActiveAlert.AlertLocation = sAlertInfo_MostSignificant.Replace(rActiveAlert.AlertName + "|", "");

            if (m_oActiveAlerts.Count > 0 && rActiveAlert.AlertName.Length > 0 & rActiveAlert.AlertLocation.Length > 0)
            {
              bool bAlertAlreadyListed = false;
              int iActiveAlertsList_RowIndex;
              for (iActiveAlertsList_RowIndex = 0; iActiveAlertsList_RowIndex <= m_oActiveAlerts.Count - 1; iActiveAlertsList_RowIndex++)
              {
                if (rActiveAlert.AlertName == m_oActiveAlerts[iActiveAlertsList_RowIndex].AlertName & rActiveAlert.AlertLocation == m_oActiveAlerts[iActiveAlertsList_RowIndex].AlertLocation)
                {
                  bAlertAlreadyListed = true;
                  break;
                }
              }
              if (!bAlertAlreadyListed)
              {
                m_oActiveAlerts.Add(rActiveAlert);
              }
            }
          }

        }

        #endregion



        // The panel is reset again just before rows are built, and Refresh makes the hidden, empty
        // panel repaint at once.
        tblpnlActiveAlerts.Visible = false;
        tblpnlActiveAlerts.Controls.Clear();
        tblpnlActiveAlerts.RowCount = 0;
        tblpnlActiveAlerts.Refresh();
        // The row build is gated by USER.Application_ActiveAlerts_Count, a total kept apart from
        // m_oActiveAlerts.Count. When it is zero the panel stays hidden even if entries were
        // gathered above, and the summary labels below report that same total.
        if (USER.Application_ActiveAlerts_Count == 0)
          return;




        // Restarts at zero and then adds each row's Height as rows are created, giving the pixel
        // height of the filled list.
        m_iActiveAlertsList_ExpandedHeight = 0;

        string sWhere, sWhat;

        // At most 14 entries get rows. With 20 entries, indices 0 to 13 are drawn as 42 rows,
        // three per entry; the rest are left out.
        int iAlertsListMax = m_oActiveAlerts.Count;
        if (iAlertsListMax > 14) { iAlertsListMax = 14; }

        int iAlertsList_Index;
        for (iAlertsList_Index = 0; iAlertsList_Index <= iAlertsListMax - 1; iAlertsList_Index++)
        {

          // where
          sWhere = m_oActiveAlerts[iAlertsList_Index].AlertLocation;
          sWhere = sWhere.Replace("&", "&&"); //to avoid underline characters replacing the letter with underscore
          Label oLabel_AlertWhere = new Label();
          // The names carry a two-digit index matching the entry's position in m_oActiveAlerts, so
          // entry 3 becomes oLabel_AlertWhere03.
          oLabel_AlertWhere.Name = "oLabel_AlertWhere" + iAlertsList_Index.ToString("00");
          oLabel_AlertWhere.BorderStyle = BorderStyle.FixedSingle;
          oLabel_AlertWhere.BackColor = Color.LightGray;
          oLabel_AlertWhere.ForeColor = Color.Black;

          // Text longer than 35 characters drops from 8 to 7 points; a 40-character location gets
          // 7 points. Each row gets its own Font object, which DisposeList frees on the next
          // rebuild because it is not the panel's font.
          oLabel_AlertWhere.Font = new Font("Verdana", (sWhere.Length <= 35 ? 8.0f : 7.0f), FontStyle.Regular, GraphicsUnit.Point, 0);
          // Each text row spans the panel's width and is half the height of
          // lblMain_NoActiveAlerts.
          oLabel_AlertWhere.Size = new Size(tblpnlActiveAlerts.Width, (lblMain_NoActiveAlerts.Height / 2));
          oLabel_AlertWhere.TextAlign = ContentAlignment.MiddleCenter;
          oLabel_AlertWhere.Text = sWhere;
          // Every row control, dividers included, is wired to the same MouseEnter handler, so
          // entering any part of the list raises it.
          oLabel_AlertWhere.MouseEnter += new EventHandler(tblpnlActiveAlertsList_MouseEnter);

          // RowCount goes up before Add, and the new RowCount is used as the row, so each control
          // lands in column 0 below the one added before it.
          tblpnlActiveAlerts.RowCount += 1;
          tblpnlActiveAlerts.Controls.Add(oLabel_AlertWhere, 0, tblpnlActiveAlerts.RowCount);

          // what
          sWhat = m_oActiveAlerts[iAlertsList_Index].AlertName;
          // The alert name is a LinkLabel that underlines on hover, and a click on it raises
          // linkMain_ActiveAlertsList_Click.
          LinkLabel oLabel_AlertWhat = new LinkLabel();
          oLabel_AlertWhat.Name = "oLabel_AlertWhat" + iAlertsList_Index.ToString("00");
          oLabel_AlertWhat.LinkBehavior = LinkBehavior.HoverUnderline;
          oLabel_AlertWhat.BorderStyle = BorderStyle.FixedSingle;
          oLabel_AlertWhat.BackColor = Color.White;
            oLabel_AlertWhat.LinkColor = m_oColor_Red;

          // The same 35-character rule applies to the name, independently of the location's size,
          // so the two rows of one entry can end up at different point sizes.
          oLabel_AlertWhat.Font = new Font("Verdana", (sWhat.Length <= 35 ? 8.0f : 7.0f), FontStyle.Regular, GraphicsUnit.Point, 0);
          oLabel_AlertWhat.Size = new Size(tblpnlActiveAlerts.Width, (lblMain_NoActiveAlerts.Height / 2));
          oLabel_AlertWhat.TextAlign = ContentAlignment.MiddleCenter;
          oLabel_AlertWhat.Text = sWhat;
          oLabel_AlertWhat.MouseEnter += new EventHandler(tblpnlActiveAlertsList_MouseEnter);
          oLabel_AlertWhat.LinkClicked += new LinkLabelLinkClickedEventHandler(linkMain_ActiveAlertsList_Click);

          tblpnlActiveAlerts.RowCount += 1;
          tblpnlActiveAlerts.Controls.Add(oLabel_AlertWhat, 0, tblpnlActiveAlerts.RowCount);

          // A 5-pixel blue label separates entries. It sets no Font, so it reports the panel's
          // font, which DisposeList leaves alone.
          Label oLabel_Divider = new Label();
          oLabel_Divider.Name = "lblMain_AlertList_Divider" + iAlertsList_Index.ToString("00");
          oLabel_Divider.BorderStyle = BorderStyle.FixedSingle;
          oLabel_Divider.BackColor = Color.MediumBlue;
          oLabel_Divider.Size = new Size(tblpnlActiveAlerts.Width, 5);
          oLabel_Divider.MouseEnter += new EventHandler(tblpnlActiveAlertsList_MouseEnter);

          tblpnlActiveAlerts.RowCount += 1;
          tblpnlActiveAlerts.Controls.Add(oLabel_Divider, 0, tblpnlActiveAlerts.RowCount);


          // Example: if lblMain_NoActiveAlerts is 40 pixels high, each entry adds 20 + 20 + 5 = 45
          // pixels.
          m_iActiveAlertsList_ExpandedHeight += oLabel_AlertWhere.Height + oLabel_AlertWhat.Height + oLabel_Divider.Height;

        }

        // Added when USER's total exceeds the number of entries drawn, and its text states how
        // many entries are listed. A total of 20 with the cap at 14 reads "14 significant alerts";
        // a total of 3 with one gathered entry reads "1 significant alert".
        if (USER.Application_ActiveAlerts_Count > iAlertsListMax)
        {
          Label oLabel_MoreAlertsListed = new Label();
          oLabel_MoreAlertsListed.Name = "lblMain_ActiveAlertsListed";

          oLabel_MoreAlertsListed.BorderStyle = BorderStyle.FixedSingle;
          oLabel_MoreAlertsListed.BackColor = Color.White;
          oLabel_MoreAlertsListed.ForeColor = Color.DarkSlateBlue;

          oLabel_MoreAlertsListed.Font = new Font("Verdana", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
          oLabel_MoreAlertsListed.Size = new Size(tblpnlActiveAlerts.Width, (lblMain_NoActiveAlerts.Height / 2));
          oLabel_MoreAlertsListed.TextAlign = ContentAlignment.MiddleCenter;
          oLabel_MoreAlertsListed.MouseEnter += new EventHandler(tblpnlActiveAlertsList_MouseEnter);

          oLabel_MoreAlertsListed.Text = iAlertsListMax.ToString() + " significant alert" + (iAlertsListMax != 1 ? "s" : "");

          tblpnlActiveAlerts.RowCount += 1;
          tblpnlActiveAlerts.Controls.Add(oLabel_MoreAlertsListed, 0, tblpnlActiveAlerts.RowCount);

          m_iActiveAlertsList_ExpandedHeight += oLabel_MoreAlertsListed.Height;

        }


        //total active alerts
        Label oLabel_TotalAler = new Label();
        // This summary row is always added once the build gets past the zero-count return.
        oLabel_TotalAler.Name = "lblMain_ActiveAlertsTotal";

        oLabel_TotalAler.BorderStyle = BorderStyle.FixedSingle;
        oLabel_TotalAler.BackColor = Color.White;
        oLabel_TotalAler.ForeColor = Color.DarkSlateBlue;

        oLabel_TotalAler.Font = new Font("Verdana", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
        oLabel_TotalAler.Size = new Size(tblpnlActiveAlerts.Width, (lblMain_NoActiveAlerts.Height / 2));
        oLabel_TotalAler.TextAlign = ContentAlignment.MiddleCenter;
        oLabel_TotalAler.MouseEnter += new EventHandler(tblpnlActiveAlertsList_MouseEnter);

        // Reports USER's total rather than the number of rows. A total of 1 gives "1 total active
        // alert", and any other count takes the plural.
        oLabel_TotalAler.Text = USER.Application_ActiveAlerts_Count.ToString() + " total active alert" + (USER.Application_ActiveAlerts_Count != 1 ? "s" : "");

        tblpnlActiveAlerts.RowCount += 1;
        tblpnlActiveAlerts.Controls.Add(oLabel_TotalAler, 0, tblpnlActiveAlerts.RowCount);

        m_iActiveAlertsList_ExpandedHeight += oLabel_TotalAler.Height;


        //Bottom

        Label oLabel_AlertListDivider = new Label();
        // A closing 5-pixel divider, like those between entries; like them it uses the panel's
        // font and adds its Height to the expanded height.
        oLabel_AlertListDivider.Name = "lblMain_AlertList_Bottom";

        oLabel_AlertListDivider.BorderStyle = BorderStyle.FixedSingle;
        oLabel_AlertListDivider.BackColor = Color.MediumBlue;
        oLabel_AlertListDivider.Size = new Size(tblpnlActiveAlerts.Width, 5);
        oLabel_AlertListDivider.MouseEnter += new EventHandler(tblpnlActiveAlertsList_MouseEnter);

        tblpnlActiveAlerts.RowCount += 1;
        tblpnlActiveAlerts.Controls.Add(oLabel_AlertListDivider, 0, tblpnlActiveAlerts.RowCount);

        m_iActiveAlertsList_ExpandedHeight += oLabel_AlertListDivider.Height;


        // RowCount is at least 2 here after the total and bottom rows, so the panel is shown and
        // brought in front of controls that overlap it.
        if (tblpnlActiveAlerts.RowCount > 0)
        {
          tblpnlActiveAlerts.Visible = true;
          tblpnlActiveAlerts.BringToFront();
        }
      }
      catch (Exception ex)
      {
        // Any exception during gathering or building goes to the shared handler, with the flag set
        // to whether the form is not in taskbar mode. An error before the end leaves the panel
        // hidden, with whatever rows were already added.
        Program.HandleTheError("frmMain - Main_ActiveAlerts_CreateList", ex, !(m_bIsTaskbarMode));
      }
    }


    /// <summary>
    /// Disposes every control in tblpnlActiveAlerts together with the Font it reports, except when
    /// that Font is the panel's own object. The controls stay in place for the Controls.Clear that
    /// follows the call.
    /// </summary>
    private void Main_ActiveAlerts_DisposeList()
    {
      // The loop runs backwards because disposing a child control removes it from its parent's
      // Controls collection. A forward loop would skip controls as later indices shift down.
      for (int i = tblpnlActiveAlerts.Controls.Count - 1; i >= 0; i--)
      {
        Control oControl = tblpnlActiveAlerts.Controls[i];
        // The font is read before Dispose. A control without its own font reports the panel's Font
        // object, and the ReferenceEquals check keeps that shared font alive.
        Font oFont = oControl.Font;
        oControl.Dispose();
        if (oFont != null && !ReferenceEquals(oFont, tblpnlActiveAlerts.Font)) oFont.Dispose();
      }
    }


    /// <summary>
    /// Shows the updating icon, refreshes current conditions for the global and United States saved
    /// locations, and then either hands over to the taskbar setup or redraws the visible
    /// primary-location weather view and restores the form icon.
    /// </summary>
    private void Main_GetCurrentConditions_PrimaryLocations()
    {
      try
      {
        // In taskbar mode the updating status goes on the notification icon; otherwise it goes on
        // the form's own icon.
        if (m_bIsTaskbarMode)
        {
          oTaskbarIcon.Icon = (this.oTaskbarIcon_Status_Updating);
        }
        else
        {
          this.Icon = oTaskbarIcon_Status_Updating;
        }


        // Each list is refreshed only when its option is on and it has at least one location. true
        // selects the global list and false the United States list in the same UPDATER call.
        if (USER.Retrieve_Locations_Global_Weather_CurrentConditions)
        {
          if (USER.Locations_Global.Count > 0)
          {
            UPDATER.Get_Locations_All_Weather_CurrentConditions_PrimaryLocation(true);
          }
        }

        if (USER.Retrieve_Locations_UnitedStates_Weather_CurrentConditions)
        {
          if (USER.Locations_UnitedStates.Count > 0)
          {
            UPDATER.Get_Locations_All_Weather_CurrentConditions_PrimaryLocation(false);
          }
        }

        // In taskbar mode, control passes to Main_Set_Taskbar, and this method sets no form icon.
        if (m_bIsTaskbarMode)
        {
          Main_Set_Taskbar();
        }
        else
        {


          //check if current screen is global weather, if this is the primary location then redraw it
          if (m_iCurrentPosition_Main == enumCurrentPosition_Main.Locations)
          {

            // A redraw happens only when index 0 is showing its weather screen with the
            // current-conditions detail, in either list. Views of other locations or other screens
            // are left as they are.
            if ((m_iCurrentPosition_Location_Global_Index == 0 & m_iCurrentPosition_Screen_Location_Global == enumCurrentPosition_Screen_Location.Weather & m_iCurrentPosition_Location_Global_Weather_Detail == enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast) | (m_iCurrentPosition_Location_UnitedStates_Index == 0 & m_iCurrentPosition_Screen_Location_UnitedStates == enumCurrentPosition_Screen_Location.Weather & m_iCurrentPosition_Location_UnitedStates_Weather_Detail == enumCurrentPosition_Location_Weather_Details.CurrentConditions_LocalForecast))
            {
              Content_Location_Weather_Detail(false);
            }
          }


          //set icon
          if (linkMain_AutoUpdate.Text.Contains("OFF") | UPDATER.AutoUpdate == Program.enumApplication_AutoUpdate.Off)
          {
            // The disabled icon is used when the auto-update link text contains "OFF" or
            // UPDATER.AutoUpdate is Off; in every other case the idle icon replaces the updating
            // one.
            this.Icon = oTaskbarIcon_Status_Disabled;
          }
          else
          {
            this.Icon = oTaskbarIcon_Status_Idle;
          }
        }


      }
      catch (Exception ex)
      {
        // An exception after the first step leaves the updating icon in place, because the handler
        // does not reset it.
        Program.HandleTheError("frmMain - Main_GetCurrentConditions_PrimaryLocations", ex, !(m_bIsTaskbarMode));

      }
    }


    /// <summary>
    /// Green means USER counts no active alerts, and red means it counts at least one. Purple is
    /// used for the severe levels listed below; every other most significant level stays red.
    /// </summary>
    private void Main_Set_Icon_AlertStatus()
    {
      try
      {

        string sOrbColor = "Green";

        // The red default only applies with a non-zero count, so a leftover most significant level
        // cannot change the colour while the count is zero.
        if (USER.Application_ActiveAlerts_Count > 0) {
          sOrbColor = "Red";

          Program.enumAlertLevel_MostSignificant oSignificantAlertLevel = USER.Application_MostSignificant_AlertLevel;


          int iLocationIndex;
          // Purple cases: a tsunami watch or ongoing tsunami, a global earthquake of magnitude 8
          // and up, a tropical cyclone of category 4 or 5, a saved location's earthquake of
          // magnitude 7 and up, and six NWS warning levels.
          switch (oSignificantAlertLevel)
          {
            case Program.enumAlertLevel_MostSignificant.Global_Tsunami:
              switch (USER.Data_Global_Tsunami_AlertLevel)
              {
                case Program.enumAlertLevel_Tsunami.Alert_Watch:
                case Program.enumAlertLevel_Tsunami.Alert_Ongoing:
                  sOrbColor = "Purple";
                  break;
              }

              break;
            case Program.enumAlertLevel_MostSignificant.Global_Earthquake:
              switch (USER.Data_Global_Earthquake_AlertLevel)
              {
                case Program.enumAlertLevel_Earthquake.Alert_Mag8Plus:
                  sOrbColor = "Purple";
                  break;
              }

              break;


            case Program.enumAlertLevel_MostSignificant.Global_Tropical:
              switch (USER.Data_Global_Tropical_Cyclone_AlertLevel)
              {
                case Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory5:
                case Program.enumAlertLevel_TropicalCyclone.Alert_CycloneCategory4:
                  sOrbColor = "Purple";
                  break;
              }

              break;

            case Program.enumAlertLevel_MostSignificant.Location_Global_Earthquake:
              // Re-queries which global location holds the most significant alert and reads that
              // location's earthquake level. Here magnitude 7 is enough for purple, while the
              // global overview needs magnitude 8.
              iLocationIndex = UPDATER.Get_Locations_MostSignificantAlertLevel(true, null);

              switch (USER.Locations_Global[iLocationIndex].Data_Earthquake_AlertLevel)
              {
                case (int)Program.enumAlertLevel_Earthquake.Alert_Mag7Plus:
                case (int)Program.enumAlertLevel_Earthquake.Alert_Mag8Plus:
                  sOrbColor = "Purple";
                  break;
              }

              break;


            // These NWS levels turn the orb purple without checking any further level.
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Hurricane_Warning:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tornado_Warning:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Volcano_Warning:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Tsunami_WarningWatch:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Earthquake_Warning:
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_NWS_Emergency:
              sOrbColor = "Purple";
              break;
            case Program.enumAlertLevel_MostSignificant.Location_UnitedStates_Earthquake:
              // The same magnitude 7 and 8 rule as for global locations, applied to the United
              // States location that holds the most significant alert.
              iLocationIndex = UPDATER.Get_Locations_MostSignificantAlertLevel(false, null);

              switch (USER.Locations_UnitedStates[iLocationIndex].Data_Earthquake_AlertLevel)
              {
                case (int)Program.enumAlertLevel_Earthquake.Alert_Mag7Plus:
                case (int)Program.enumAlertLevel_Earthquake.Alert_Mag8Plus:
                  sOrbColor = "Purple";
                  break;
              }

              break;
          }
        }

        // Builds an embedded resource name from the colour, such as
        // "EarthAlerts.app_images.Orb_Purple.png", and keeps it in m_sApplication_AlertOrb_Icon
        // before loading the image.
        m_sApplication_AlertOrb_Icon = "EarthAlerts.app_images.Orb_" + sOrbColor + ".png";
        pbMain_Application_MostSignificantAlert_Orb.Image = Program.Get_Image_FromResource(m_sApplication_AlertOrb_Icon);

      }
      catch (Exception ex)
      {
        // An exception here skips the image update, so the previous orb image stays on screen.
        Program.HandleTheError("frmMain - Main_Set_Icon_AlertStatus", ex, !(m_bIsTaskbarMode));

      }

    }

  }
}
