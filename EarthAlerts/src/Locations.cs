/*
 * Keeps an ordered, index-addressed list of Location objects on top of CollectionBase, adding a
 * typed indexer and operations to add, remove by index and clear.
 */
namespace EarthAlerts
{
    using System.Collections;
    
    public class Locations : CollectionBase
    {
         
        public Locations() : 
                base()
        {
        }
        
        public Location this[int Index]
        {
            get
            {
                return ((Location)(this.List[Index]));
            }
            set
            {
                this.List[Index] = value;
            }
        }
        
        public int Add(Location oLocation)
        {
            return this.List.Add(oLocation);
        }
        
        /// <summary>
        /// An out-of-range index is ignored silently; after a removal, later items shift down one
        /// place.
        /// </summary>
        public void Remove(int index)
        {
            if ((((index >= 0) 
                        & (index < this.List.Count)) 
                        == true))
            {
                this.List.RemoveAt(index);
            }
        }
        
        public void RemoveAll()
        {
            this.List.Clear();
        }
    }
}
