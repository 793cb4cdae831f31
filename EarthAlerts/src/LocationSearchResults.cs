/*
 * Keeps a typed list of location records and fills it from the application's OleDb database. Fetch
 * clears the list and can first turn a ZIP code into a place name and state code. It then queries
 * QueryLocation for either an exact place, county and state match or a place-name prefix, and
 * appends one record per row. The indexer and the Remove methods work on the same CollectionBase
 * list. The shared connection is never opened here, so it must already be open.
 */
using System;
using System.Collections.Generic;

namespace EarthAlerts
{
    public class LocationSearchResults : System.Collections.CollectionBase 
    
    {

       
      
    
    public LocationSearchResult this[int item]
    {
        get
        {
            return getItem(item);
        }

    }


    public void Add(LocationSearchResult oLocationSearchResult)
    {
        List.Add(oLocationSearchResult);
    }

    public void Remove(int index)
      {
        // An out-of-range index is ignored instead of throwing.
        if (index >= 0 & index < List.Count)
        {
            List.RemoveAt(index);
        }
      }
    public void RemoveAll()
        {
        List.Clear();
        }
      
    /// <summary>
    /// Unboxing the stored struct returns a copy, so changing the fields of the result leaves the
    /// list entry unchanged.
    /// </summary>
    LocationSearchResult getItem(int Index)
        {
        return (LocationSearchResult)(List[Index]);
    }

    public void Fetch(string sSearchBy_ZipCode, string sSearchBy_PlaceName, string sSearchBy_LocalityFIPS, string sSearchBy_StateCode) {

        
        // Each Fetch replaces earlier results rather than adding to them.
        if (Count > 0)
        {
            RemoveAll();
        }
        // This one variable is reused for every row; because it is a struct, each Add stores a
        // separate copy.
        LocationSearchResult oResult =  default(LocationSearchResult);
        
        string sQuerySQL = "";

        // A null ZIP code also passes this test and is bound as an empty string.
        if (sSearchBy_ZipCode != "")
        {
        sQuerySQL = "SELECT * FROM ZipCode WHERE ZipCode = ?";

        System.Data.OleDb.OleDbCommand oCommand = new System.Data.OleDb.OleDbCommand(sQuerySQL, Program.g_oApplicationDatabase_Connection);
        oCommand.Parameters.AddWithValue("ZipCode", sSearchBy_ZipCode ?? "");
            System.Data.OleDb.OleDbDataReader oReader = oCommand.ExecuteReader();
        // A matching ZIP replaces the caller's place name and state code with the first row's
        // values; an unknown ZIP leaves them as passed.
        if (oReader.HasRows)
        {
            oReader.Read();
            sSearchBy_PlaceName = oReader["PlaceName"].ToString();
            sSearchBy_StateCode = oReader["StateCode"].ToString();
        }
        
        oReader.Close();
        oReader.Dispose();
    }

    sQuerySQL = "SELECT * FROM QueryLocation WHERE ";
    System.Data.OleDb.OleDbCommand oCommand2 = new System.Data.OleDb.OleDbCommand();
    if (sSearchBy_LocalityFIPS != "")
    {
    // Only the columns are upper-cased, so matches depend on the caller passing upper-case values.
    sQuerySQL = sQuerySQL + "UCASE(PlaceName) = ? AND LocalityFIPS = ? AND UCASE(StateCode) = ?";
    oCommand2.Parameters.AddWithValue("PlaceName", sSearchBy_PlaceName ?? "");
    oCommand2.Parameters.AddWithValue("LocalityFIPS", sSearchBy_LocalityFIPS ?? "");
    oCommand2.Parameters.AddWithValue("StateCode", sSearchBy_StateCode ?? "");
    }
    else
    {
    // Prefix search: "SPRING" becomes "SPRING%" and matches SPRINGFIELD; a null place name becomes
    // "%" and matches every place.
    sQuerySQL = sQuerySQL + "UCASE(PlaceName) LIKE ? ";    
    oCommand2.Parameters.AddWithValue("PlaceName", sSearchBy_PlaceName + "%");
    if (sSearchBy_StateCode != "")
    {
    sQuerySQL = sQuerySQL + "AND UCASE(StateCode) = ? ";
    oCommand2.Parameters.AddWithValue("StateCode", sSearchBy_StateCode ?? "");
    }

        // Only the prefix search is sorted; the exact-match query has no ORDER BY.
        sQuerySQL = sQuerySQL + "ORDER BY StateCode, PlaceName, LocalityName";
    }

    // OleDb binds the ? placeholders by the order the parameters were added, not by their names.
    oCommand2.CommandText = sQuerySQL;
    oCommand2.Connection = Program.g_oApplicationDatabase_Connection;
    System.Data.OleDb.OleDbDataReader oReader2 = oCommand2.ExecuteReader();
        

    if (oReader2.HasRows)
    {

                while (oReader2.Read())
                {
                    oResult.PlaceName = oReader2["PlaceName"].ToString();
                    oResult.LocalityFIPS = oReader2["LocalityFIPS"].ToString();
                    oResult.LocalityName = oReader2["LocalityName"].ToString();
                    oResult.StateCode = oReader2["StateCode"].ToString();
                    oResult.StateName = oReader2["StateName"].ToString();
                    oResult.TimeZone = oReader2["TimeZone"].ToString();
                    oResult.Latitude = oReader2["Latitude"].ToString();
                    oResult.Longitude = oReader2["Longitude"].ToString();
                    oResult.Elevation = oReader2["Elevation"].ToString();
                    oResult.WeatherOfficeCode = oReader2["WeatherOfficeCode"].ToString();
                    oResult.WeatherOfficeLocation = oReader2["WeatherOfficeLocation"].ToString();
                    oResult.WeatherZoneCode = oReader2["WeatherZoneCode"].ToString();
                    oResult.WeatherZoneName = oReader2["WeatherZoneName"].ToString();
                    oResult.RadarStationCode = oReader2["RadarStationCode"].ToString();
                    oResult.RadarStationLocation = oReader2["RadarStationLocation"].ToString();

                    Add(oResult);

                }

    }

            oReader2.Close();
            oReader2.Dispose();

}


}
}
