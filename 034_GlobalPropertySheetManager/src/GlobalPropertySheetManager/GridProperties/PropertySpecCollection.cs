/*
 * Keeps an ordered, growable list of GridProperty objects in an ArrayList and exposes it through
 * typed members and through the non-generic IList and ICollection interfaces. The explicit
 * interface members cast their object arguments to GridProperty and forward to the typed members,
 * so a non-GridProperty argument throws InvalidCastException. Add does not check for duplicates.
 * Name-based lookups scan from the front and compare Name with ordinal string equality, so with
 * duplicate names only the first entry is found, returned or removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using WindLDR.GlobalPropertySheetManager.GirdProperties;


namespace GlobalPropertySheetManager.GridProperties
{
    /// <summary>
    /// A collection that stores <see cref='GridProperty'/> objects.
    /// </summary>
    [Serializable()]
    public class PropertySpecCollection : IList
    {
        /// <summary>
        /// Holds the GridProperty items in insertion order; Add and Insert accept duplicates and do
        /// not look at names.
        /// </summary>
        ArrayList innerArray;

        public PropertySpecCollection()
        {
            this.innerArray = new ArrayList();
        }        

        public int Count
        {
            get
            {
                return innerArray.Count;
            }
        }        

        public bool IsFixedSize
        {
            get
            {
                return false;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

       

        /// <summary>
        /// The collection does no locking, reports itself as unsynchronized and returns a null
        /// SyncRoot, so callers sharing it across threads have to lock on some other object.
        /// </summary>
        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        object ICollection.SyncRoot
        {
            get
            {
                return null;
            }
        }

        public GridProperty this[int index]
        {
            get
            {
                return (GridProperty)innerArray[index];
            }

            set
            {
                innerArray[index] = value;
            }
        }

        /// <summary>
        /// Returns the first property whose Name equals name, or null when none does, using the
        /// same scan as IndexOf(string).
        /// </summary>
        public GridProperty GetPropertyForName(string name)
        {
            int index = IndexOf(name);
            if (index == -1)
            {
                return null;
            }
            return (GridProperty)this.innerArray[index];

        }

        public int Add(GridProperty value)
        {
            return innerArray.Add(value);
        }

        public void AddRange(GridProperty[] array)
        {
            innerArray.AddRange(array);
        }

        public void Clear()
        {
            innerArray.Clear();
        }

        /// <summary>
        /// Matches by object equality through ArrayList.Contains, not by name.
        /// </summary>
        public bool Contains(GridProperty item)
        {
            return innerArray.Contains(item);
        }

        public bool Contains(string name)
        {
            foreach (object entry in this.innerArray)
            {
                GridProperty newProperty = (GridProperty)entry;
                if (newProperty.Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        public void CopyTo(GridProperty[] array)
        {
            innerArray.CopyTo(array);
        }

        public void CopyTo(GridProperty[] array, int index)
        {
            innerArray.CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return innerArray.GetEnumerator();
        }

        public int IndexOf(GridProperty value)
        {
            return innerArray.IndexOf(value);
        }

        /// <summary>
        /// Linear scan that returns the zero-based position of the first matching name, or -1; with
        /// names A, B, B, looking up B gives 1.
        /// </summary>
        public int IndexOf(string name)
        {
            int i = 0;
            foreach (object entry in this.innerArray)
            {
                GridProperty newProperty = (GridProperty)entry;
                if (newProperty.Name == name)
                {
                    return i;
                }
                i++;
            }
            return -1;
        }

        public void Insert(int index, GridProperty value)
        {
            innerArray.Insert(index, value);
        }

        public void Remove(GridProperty obj)
        {
            innerArray.Remove(obj);
        }

        /// <summary>
        /// A missing name is ignored, and only the first entry with that name is removed.
        /// </summary>
        public void Remove(string name)
        {
            int index = this.IndexOf(name);
            if (index != -1)
            {
                RemoveAt(index);
            }
        }

        public void RemoveAt(int index)
        {
            innerArray.RemoveAt(index);
        }

        /// <summary>
        /// Copies the items into a new GridProperty[], so replacing slots in the returned array
        /// does not change the collection.
        /// </summary>
        public GridProperty[] ToArray()
        {
            return (GridProperty[])innerArray.ToArray(typeof(GridProperty));
        }

        #region Explicit interface implementation for ICollection.
        /// <summary>
        /// Casting array to GridProperty[] means an array that is not a GridProperty[] throws
        /// InvalidCastException.
        /// </summary>
        void ICollection.CopyTo(System.Array array, int index)
        {
            this.CopyTo((GridProperty[])array, index);
        }
        #endregion

        #region Explicit interface implementation for IList.
        int IList.Add(object value)
        {
            return this.Add((GridProperty)value);
        }

        bool IList.Contains(object obj)
        {
            return this.Contains((GridProperty)obj);
        }

        object IList.this[int index]
        {
            get
            {
                // The cast to the class selects the typed public indexer instead of re-entering
                // this explicit one.
                return ((PropertySpecCollection)this)[index];
            }
            set
            {
                ((PropertySpecCollection)this)[index] = (GridProperty)value;
            }
        }

        int IList.IndexOf(object obj)
        {
            return this.IndexOf((GridProperty)obj);
        }

        void IList.Insert(int index, object value)
        {
            this.Insert(index, (GridProperty)value);
        }

        void IList.Remove(object value)
        {
            this.Remove((GridProperty)value);
        }
        #endregion
    }
}
