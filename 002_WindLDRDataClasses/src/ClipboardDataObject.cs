/*
 * A serializable container that carries a list of rungs and a list of rung elements. Both lists
 * start empty, but the setters can replace them with any list, including null.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;

namespace WindLDR.DataClasses
{
    [Serializable]
    public class ClipboardDataObject : IClipboardDataObject
    {
        private List<IRungElement> rungElementList = new List<IRungElement>();
        private List<IRung> rungList = new List<IRung>();

        public ClipboardDataObject() { }

        public List<IRung> RungList { get { return this.rungList; } set { this.rungList = value; } }
        public List<IRungElement> RungElementList { get { return this.rungElementList; } set { this.rungElementList = value; } }
    }
}
