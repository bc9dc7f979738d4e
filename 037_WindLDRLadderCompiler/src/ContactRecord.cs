/*
 * Carries a settable index list and next-item number, while a static counter tallies constructed
 * records.
 */
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.LadderCompiler
{ 
    class ContactRecord
    {
        /// <summary>
        /// Shared by all instances and raised on each construction, so it counts creations, not
        /// live records.
        /// </summary>
        static uint count = 0;
        uint nextItem;
        IIndexList indexList;

        public ContactRecord()
        {
            count++;
            indexList = null;
            nextItem = 0;
        }

        public IIndexList IndexList
        {
            get { return indexList; }
            set { indexList = value; }
        }

        public uint NextItem
        {
            get { return nextItem; }
            set { nextItem = value; }
        }
    }
}
