namespace EarthAlerts;

using System.Collections;
using System.Data;
using System.Windows;

/// <summary>
/// Typed list of Country built on CollectionBase.
/// </summary>
public class Countries : CollectionBase
{
    /// <summary>
    /// Returns a Country from the collection list.
    /// </summary>
    public Country this[int item] => getItem(item);

    /// <summary>
    /// Adds a country into the collection.
    /// </summary>
    public void Add(Country oState)
    {
        List.Add(oState);
    }

    /// <summary>
    /// Removes an item from the collection list.
    /// The first and last items cannot be removed.
    /// </summary>
    public void Remove(int index)
    {
        // Only indexes 1 through Count-2 are removed. The first, the last and out-of-range indexes
        // are ignored silently. With 3 items, only index 1 can go.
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
    /// Returns the country at the given index.
    /// </summary>
    private Country getItem(int Index)
    {
        return (Country)List[Index];
    }

    /// <summary>
    /// Loads the countries from the embedded xml into the collection, sorted by country code.
    /// </summary>
    public void Fetch()
    {
        // Clearing first makes a repeated Fetch replace the list instead of appending to it.
        if (Count > 0) { RemoveAll(); }

        var oCountry = new Country();
        var oDataSet = new DataSet("dsCountry");
        string schema_name = "EarthAlerts.app_docs.Countries.xsd";
        // The schema is loaded before the data so that ReadXml with ReadSchema uses its column
        // types.
        oDataSet.ReadXmlSchema(Program.Get_XML_FromResource(schema_name));
        string xml_name = "EarthAlerts.app_docs.Countries.xml";
        oDataSet.ReadXml(Program.Get_XML_FromResource(xml_name), XmlReadMode.ReadSchema);
        var oDataView = oDataSet.Tables["CountryGlobal"].DefaultView;
        // Rows are added in view order, so the collection ends up sorted by CountryCode.
        oDataView.Sort = "CountryCode ASC";

        foreach (DataRowView row in oDataView)
        {
            oCountry.CountryCode = row["CountryCode"].ToString();
            oCountry.CountryName = row["CountryName"].ToString();
            Add(oCountry);
        }
        oDataSet.Dispose();
    }
}
