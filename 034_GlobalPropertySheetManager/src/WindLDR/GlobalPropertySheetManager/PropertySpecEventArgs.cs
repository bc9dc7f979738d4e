/*
 * Carries a changed GridProperty with its new and old values, plus the IsInputConnecter and
 * IsOutputConnecter flags.
 */
using System;
using WindLDR.GlobalPropertySheetManager.GirdProperties;


namespace WindLDR.GlobalPropertySheetManager
{
    public class PropertySpecEventArgs : EventArgs
    {
        // Stores the property descriptor and its replacement value.
        private GirdProperties.GridProperty property;
        private object val;
        private object oldVal;
        /// <summary>
        /// Value and OldValue both start as val, so a handler sees no difference until one of them
        /// is set.
        /// </summary>
        public PropertySpecEventArgs(GirdProperties.GridProperty property, object val)
        {
            this.property = property;
            this.val = val;
            this.oldVal = val;
        }

        public GirdProperties.GridProperty Property
        {
            get { return property; }
        }

        public object Value
        {
            get { return val; }
            set { val = value; }
        }
        public object OldValue
        {
            get { return oldVal; }
            set { oldVal = value; }
        }

        public bool IsInputConnecter { get; set; }

        public bool IsOutputConnecter { get; set; }
    }
}
