namespace EarthAlerts;

using System.Collections;
using System.Data;
using System.Windows;

/// <summary>
/// Typed list of State built on CollectionBase.
/// </summary>
public class States : CollectionBase
{
    /// <summary>
    /// Returns a State from the collection list.
    /// </summary>
    public State this[int item] => getItem(item);

    /// <summary>
    /// Adds a state into the collection.
    /// </summary>
    public void Add(State oState)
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
        // are ignored silently. With 2 items, nothing can be removed.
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
    /// Returns the state at the given index.
    /// </summary>
    private State getItem(int Index)
    {
        return (State)List[Index];
    }

    /// <summary>
    /// Loads the US states from the embedded xml into the collection, sorted by state code.
    /// </summary>
    public void Fetch()
    {
        // Clearing first makes a repeated Fetch replace the list instead of appending to it.
        if (Count > 0) { RemoveAll(); }

        var oState = new State();
        var oDataSet = new DataSet("dsStateUS");
        string schema_name = "EarthAlerts.app_docs.US_States.xsd";
        // The schema is loaded before the data so that ReadXml with ReadSchema uses its column
        // types.
        oDataSet.ReadXmlSchema(Program.Get_XML_FromResource(schema_name));
        string xml_name = "EarthAlerts.app_docs.US_States.xml";
        oDataSet.ReadXml(Program.Get_XML_FromResource(xml_name), XmlReadMode.ReadSchema);
        var oDataView = oDataSet.Tables["StateUS"].DefaultView;
        // Rows are added in view order, so the collection ends up sorted by StateCode.
        oDataView.Sort = "StateCode ASC";

        foreach (DataRowView row in oDataView)
        {
            oState.StateCode = row["StateCode"].ToString();
            oState.StateName = row["StateName"].ToString();
            Add(oState);
        }
        oDataSet.Dispose();
    }
}
