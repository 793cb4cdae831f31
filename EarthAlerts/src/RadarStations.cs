namespace EarthAlerts;

using System.Collections;
using System.Data;
using System.Windows;

/// <summary>
/// Typed list of RadarStation built on CollectionBase.
/// </summary>
public class RadarStations : CollectionBase
{
    /// <summary>
    /// Returns a RadarStation from the collection list.
    /// </summary>
    public RadarStation this[int item] => getItem(item);

    /// <summary>
    /// Adds a radar station into the collection.
    /// </summary>
    public void Add(RadarStation oRadarStation)
    {
        List.Add(oRadarStation);
    }

    /// <summary>
    /// Removes an item from the collection list.
    /// The first and last items cannot be removed.
    /// </summary>
    public void Remove(int index)
    {
        // Only indexes 1 through Count-2 are removed. Index 0, the last index and out-of-range
        // indexes are ignored without an exception. With 4 items, only indexes 1 and 2 can go.
        if (index > 0 & index < List.Count - 1)
        {
            List.RemoveAt(index);
        }
    }

    /// <summary>
    /// Removes all items from the collection list.
    /// </summary>
    public void RemoveAll()
    {
        List.Clear();
    }

    /// <summary>
    /// Returns the radar station at the given index.
    /// </summary>
    private RadarStation getItem(int Index)
    {
        return (RadarStation)List[Index];
    }

    /// <summary>
    /// Loads the US radar stations from the embedded xml into the collection, sorted by station code.
    /// </summary>
    public void Fetch()
    {
        // Clearing first makes a repeated Fetch replace the list instead of appending to it.
        if (Count > 0) { RemoveAll(); }

        var oRadarStation = new RadarStation();
        var oDataSet = new DataSet("dsRadarStation");
        string schema_name = "EarthAlerts.app_docs.US_RadarStations.xsd";
        // The schema is loaded before the data so that ReadXml with ReadSchema uses its column
        // types.
        oDataSet.ReadXmlSchema(Program.Get_XML_FromResource(schema_name));
        string xml_name = "EarthAlerts.app_docs.US_RadarStations.xml";
        oDataSet.ReadXml(Program.Get_XML_FromResource(xml_name), XmlReadMode.ReadSchema);
        var oDataView = oDataSet.Tables["RadarStation"].DefaultView;
        // Rows are added in view order, so the collection ends up sorted by RadarStationCode.
        oDataView.Sort = "RadarStationCode ASC";

        foreach (DataRowView row in oDataView)
        {
            oRadarStation.RadarStationCode = row["RadarStationCode"].ToString();
            oRadarStation.RadarStationLocation = row["RadarStationLocation"].ToString();
            Add(oRadarStation);
        }
        oDataSet.Dispose();
    }    
}
