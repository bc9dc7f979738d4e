using System;
using System.Collections.Generic;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
namespace WindOINV3.Drawing.Collections
{
    /// <summary>
    /// List of IDrawobjects/IDrawingComponents.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DrawScreenList<T>
    {
        /// <summary>
        /// Backing store; the List property exposes it directly. This class raises no change
        /// events.
        /// </summary>
        private List<T> list;

        #region Constructors
        public DrawScreenList()
        {
            list = new List<T>();
        }

        /// <summary>
        /// The list starts with the items of the collection argument.
        /// </summary>
        public DrawScreenList(IEnumerable<T> collection)
        {
            list = new List<T>(collection);
        }



        #endregion

        #region Drawinglist Members

        /// <summary>
        /// Count
        /// </summary>
        public int Count
        {
            get { return list.Count; }
        }
        /// <summary>
        /// Indexer object accessor
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public T this[int index]
        {
            get { return (list[index]); }
            set { list[index] = value; }
        }
        #endregion

        public List<T> List
        {
            get { return list; }
        }
        /// <summary>
        /// Removes the specified item from the DrawList
        /// </summary>
        /// <param name="t"></param>
        public void Remove(T t)
        {
            // No event is raised, and removing an absent item is a no-op.
            list.Remove(t);
        }

        /// <summary>
        /// Adds a new item to the list.
        /// </summary>
        /// <param name="t"></param>
        public void Add(T t)
        {
            // Adding the same screen twice leaves only one entry.
            if (!list.Contains(t))
            {
                list.Add(t);
            }
        }

        public void Clear()
        {
            list.Clear();
        }

        /// <summary>
        /// Every entry must implement IDrawScreen or the cast throws. Each read returns a new
        /// collection.
        /// </summary>
        public DataScreens<IScreen> DataScreens
        {
            get
            {
                DataScreens<IScreen> dataScreens = new DataScreens<IScreen>();
                if (list.Count > 0)
                {
                    foreach (object item in list)
                    {
                        IDrawScreen scr = (IDrawScreen)item;
                        dataScreens.Add(scr.GetComponent());
                    }
                }
                return dataScreens;
            }
        }

    }
}
