namespace EarthAlerts;

using System.Collections;

/// <summary>
/// Typed list of ActiveAlert built on CollectionBase. It has no Fetch, so it is filled only through
/// Add.
/// </summary>
public class ActiveAlerts : CollectionBase
{
    /// <summary>
    /// Returns an ActiveAlert from the collection list.
    /// </summary>
    public ActiveAlert this[int item] => getItem(item);

    /// <summary>
    /// Adds an alert into the collection.
    /// </summary>
    public void Add(ActiveAlert oActiveAlert)
    {
        List.Add(oActiveAlert);
    }

    /// <summary>
    /// Removes an item from the collection list.
    /// The first and last items cannot be removed.
    /// </summary>
    /// <param name="index"></param>
    public void Remove(int index)
    {
        // Only indexes 1 through Count-2 are removed. Index 0, the last index and out-of-range
        // indexes are ignored without an exception. With 3 items, only index 1 can go.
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
    /// Returns the alert at the given index.
    /// </summary>
    public ActiveAlert getItem(int Index)
    {
        // An index outside 0 to Count-1 throws from the underlying list.
        return (ActiveAlert)List[Index];
    }
}
