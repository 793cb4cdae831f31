namespace EarthAlerts;

using System.Collections;
using System.Data;
using System.Windows;

/// <summary>
/// Typed list of WebColor built on CollectionBase.
/// </summary>
public class WebColors : CollectionBase
{
    /// <summary>
    /// Returns a WebColor from the collection list.
    /// </summary>
    public WebColor this[int item] => getItem(item);

    /// <summary>
    /// Adds a web color into the collection.
    /// </summary>
    public void Add(WebColor oWebColor)
    {
        List.Add(oWebColor);
    }

    /// <summary>
    /// Removes an item from the collection list.
    /// The first and last items cannot be removed.
    /// </summary>
    public void Remove(int index)
    {
        // Only indexes 1 through Count-2 are removed. The first, the last and out-of-range indexes
        // are ignored silently. With 4 items, only indexes 1 and 2 can go.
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
    /// Returns the web color at the given index.
    /// </summary>
    private WebColor getItem(int Index)
    {
        return (WebColor)List[Index];
    }

    /// <summary>
    /// Loads the web colors from the embedded xml into the collection, sorted by color name.
    /// </summary>
    public void Fetch()
    {
        // Clearing first makes a repeated Fetch replace the list instead of appending to it.
        if (Count > 0) { RemoveAll(); }

        var oWebColor = new WebColor();
        var oDataSet = new DataSet("dsWebColor");
        string schema_name = "EarthAlerts.app_docs.WebColors.xsd";
        // The schema is loaded before the data so that ReadXml with ReadSchema uses its column
        // types.
        oDataSet.ReadXmlSchema(Program.Get_XML_FromResource(schema_name));
        string xml_name = "EarthAlerts.app_docs.WebColors.xml";
        oDataSet.ReadXml(Program.Get_XML_FromResource(xml_name), XmlReadMode.ReadSchema);

        var oDataView = oDataSet.Tables["WebColor"].DefaultView;
        // The list is ordered by ColorName, not by ColorCode, because rows are added in view
        // order.
        oDataView.Sort = "ColorName ASC";

        foreach (DataRowView row in oDataView)
        {
            oWebColor.ColorCode = row["ColorCode"].ToString();
            oWebColor.ColorName = row["ColorName"].ToString();
            Add(oWebColor);
        }
        oDataSet.Dispose();
    }
}
