/*
 * Maps each key to a list of values, implementing the dictionary interface over an inner
 * dictionary of lists. Adding a value appends it to the key's list, or creates a new list for a
 * new key. List-valued Add calls therefore merge items one at a time rather than storing the given
 * list, while the indexer setter stores the caller's list directly. Single-value lookups return
 * the first item of a key's list, and removal drops a key with all its values.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace WindLDR.Globals
{
    public class MultiValueDictionary<TKey, TValue> : IDictionary<TKey, IList<TValue>>, IEnumerable
    {
        /// <summary>
        /// Every list this class creates is a List&lt;TValue&gt;, and several members below cast to
        /// that type.
        /// </summary>
        private Dictionary<TKey, IList<TValue>> internalDict = new Dictionary<TKey, IList<TValue>>();

        public IList<TValue> this[TKey key]
        {
            get { return internalDict[key]; }
            set { internalDict[key] = value; }
        }

        public int Count
        {
            get { return internalDict.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public ICollection<TKey> Keys
        {
            get { return internalDict.Keys; }
        }

        public ICollection<IList<TValue>> Values
        {
            get { return internalDict.Values; }
        }

        public void Add(TKey key, TValue item)
        {
            AddSingleItem(key, item);
        }

        /// <summary>
        /// Items are appended one at a time, so the passed list is never stored; an empty list adds
        /// nothing, not even the key.
        /// </summary>
        public void Add(TKey key, IList<TValue> items)
        {
            foreach (TValue itm in items)
            {
                AddSingleItem(key, itm);
            }
        }

        public void Add(KeyValuePair<TKey, IList<TValue>> keyValuePair)
        {
            foreach (TValue itm in keyValuePair.Value)
            {
                AddSingleItem(keyValuePair.Key, itm);
            }
        }

        public void Clear()
        {
            internalDict.Clear();
        }

        public bool Contains(TKey key)
        {
            return internalDict.ContainsKey(key);
        }

        public bool Contains(KeyValuePair<TKey, IList<TValue>> keyValuePair)
        {
            // The key and the list are checked separately, so the list may be stored under a
            // different key; List<T> compares by reference here.
            return internalDict.ContainsKey(keyValuePair.Key) && internalDict.ContainsValue(keyValuePair.Value);
        }

        public bool ContainsKey(TKey key)
        {
            return internalDict.ContainsKey(key);
        }

        public bool ContainsValue(TValue item)
        {
            // A key with an empty list also counts as holding null, because a null first value for
            // a new key stores an empty list: Add(k, null) then ContainsValue(null) returns true.
            if (item == null)
            {
                foreach (KeyValuePair<TKey, IList<TValue>> valuePair in internalDict)
                {
                    if (((List<TValue>)valuePair.Value).Count == 0 || valuePair.Value.Contains(item)) return true;
                }
                return false;
            }
            else
            {
                foreach (KeyValuePair<TKey, IList<TValue>> valuePair in internalDict)
                {
                    if (((List<TValue>)valuePair.Value).Contains(item)) return true;
                }
                return false;
            }
        }

        IEnumerator<KeyValuePair<TKey, IList<TValue>>> IEnumerable<KeyValuePair<TKey, IList<TValue>>>.GetEnumerator()
        {
            return internalDict.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return internalDict.GetEnumerator();
        }

        public bool Remove(TKey key)
        {
            return RemoveSingleMap(key);
        }

        public bool Remove(KeyValuePair<TKey, IList<TValue>> keyValuePair)
        {
            IList<TValue> stored;
            // Removal happens only when the stored list is the same object as the pair's list; a
            // separate list with equal contents leaves the key in place.
            return internalDict.TryGetValue(keyValuePair.Key, out stored) && stored == keyValuePair.Value && Remove(keyValuePair.Key);
        }

        protected virtual void AddSingleItem(TKey key, TValue item)
        {
            if (internalDict.ContainsKey(key))
            {
                ((List<TValue>)this.internalDict[key]).Add(item);
            }
            else
            {
                // A null first value creates the key with an empty list rather than a list holding
                // null; a later null for an existing key is appended as an element.
                if (item == null)
                {
                    internalDict.Add(key, new List<TValue>());
                }
                else
                {
                    List<TValue> temp = new List<TValue>();
                    temp.Add(item);
                    internalDict.Add(key, temp);
                }
            }
        }

        protected virtual bool RemoveSingleMap(TKey key)
        {
            return ContainsKey(key) && internalDict.Remove(key);
        }

        public bool TryGetValue(TKey key, out TValue item)
        {
            IList<TValue> items;
            if (TryGetValue(key, out items))
            {
                // A key whose list is empty, such as one created by a null first value, makes
                // items[0] throw ArgumentOutOfRangeException.
                item = items[0];
                return true;
            }
            else
            {
                item = default(TValue);
                return false;
            }
        }

        public bool TryGetValue(TKey key, out IList<TValue> items)
        {
            return internalDict.TryGetValue(key, out items);
        }

        /// <summary>
        /// Returns default(TValue) for a missing key, so an absent key and a stored default value
        /// look the same.
        /// </summary>
        public TValue Find(TKey key)
        {
            TValue item;
            TryGetValue(key, out item);
            return item;
        }

        /// <summary>
        /// Returns null when the key is absent.
        /// </summary>
        public IList<TValue> FindAll(TKey key)
        {
            IList<TValue> item;
            TryGetValue(key, out item);
            return item;
        }

        /// <summary>
        /// Writes only the keys, in the inner dictionary's enumeration order, starting at index;
        /// the array needs room for Count entries from there.
        /// </summary>
        public void CopyTo(TKey[] arr, int index)
        {
            int ctr = 0;
            foreach (KeyValuePair<TKey, IList<TValue>> kvp in internalDict)
            {
                arr[ctr + index] = kvp.Key;
                ctr += 1;
            }
        }

        public void CopyTo(KeyValuePair<TKey, IList<TValue>>[] arr, int index)
        {
            ((ICollection<KeyValuePair<TKey, IList<TValue>>>)internalDict).CopyTo(arr, index);
        }
    }
}
