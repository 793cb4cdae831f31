namespace EarthAlerts;

using System.Collections;
using System.Data;
using System.Windows;

/// <summary>
/// Typed list of OlsonTimeZone built on CollectionBase, so indexing casts the stored object back to
/// OlsonTimeZone.
/// </summary>
public class OlsonTimeZones : CollectionBase
{
    /// <summary>
    /// Returns an OlsonTimeZone from the collection list.
    /// </summary>
    public OlsonTimeZone this[int item] => getItem(item);

    /// <summary>
    /// Adds a time zone into the collection.
    /// </summary>
    public void Add(OlsonTimeZone oOlsonTimeZone)
    {
        List.Add(oOlsonTimeZone);
    }

    /// <summary>
    /// Removes an item from the collection list.
    /// The first and last items cannot be removed.
    /// </summary>
    public void Remove(int index)
    {
        // Only indexes 1 through Count-2 are removed. Index 0, the last index and any out-of-range
        // index are ignored without an exception. With 5 items, only indexes 1, 2 and 3 can go.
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
    /// Returns the time zone at the given index.
    /// </summary>
    private OlsonTimeZone getItem(int Index)
    {
        return (OlsonTimeZone)List[Index];
    }

    /// <summary>
    /// Loads the time zones from the embedded xml into the collection, sorted by Olson zone name.
    /// </summary>
    public void Fetch()
    {
        // Clearing first makes a repeated Fetch replace the list instead of appending to it.
        if (Count > 0) { RemoveAll(); }

        var oOlsonTimeZone = new OlsonTimeZone();
        var oDataSet = new DataSet("dsOlsonTimeZone");
        string schema_name = "EarthAlerts.app_docs.TimeZones.xsd";
        // The schema is read before the data so that XmlReadMode.ReadSchema types the columns as
        // the xsd declares.
        oDataSet.ReadXmlSchema(Program.Get_XML_FromResource(schema_name));
        string xml_name = "EarthAlerts.app_docs.TimeZones.xml";
        oDataSet.ReadXml(Program.Get_XML_FromResource(xml_name), XmlReadMode.ReadSchema);
        var oDataView = oDataSet.Tables["TimeZone"].DefaultView;
        // The sort applies to the view, and rows are added in view order, so the collection ends
        // up ordered by ZoneName_Olson.
        oDataView.Sort = "ZoneName_Olson ASC";

        foreach (DataRowView row in oDataView)
        {
            oOlsonTimeZone.ZoneName_Olson = row["ZoneName_Olson"].ToString();
            oOlsonTimeZone.ZoneCode = row["ZoneCode"].ToString();
            oOlsonTimeZone.ZoneName_Windows = row["ZoneName_Windows"].ToString();
            Add(oOlsonTimeZone);
        }
        oDataSet.Dispose();
    }
}
