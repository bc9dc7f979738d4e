using System;
using System.ComponentModel;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.GlobalPropertySheetManager.GirdProperties
{
    /// <summary>
    /// Display name of a property sheet row or category, in the current language, that keeps the
    /// order in which the sheet added it: the property grid sorts names alphabetically, so the
    /// name is led by one zero-width space (sorted before any letter, drawn as nothing) for each
    /// place it stands before the last.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public class OrderedDisplayNameAttribute : DisplayNameAttribute
    {
        public OrderedDisplayNameAttribute(int order, int total, string mltKey, string defaultValue)
            : base(new string('\u200B', Math.Max(0, total - order)) + (string.IsNullOrEmpty(mltKey) ? defaultValue : XMLResourceManager.Default.GetMLString(mltKey, defaultValue)))
        {
            Order = order;
        }

        /// <summary>
        /// Place of the row in the sheet, counted from 1.
        /// </summary>
        public int Order { get; private set; }
    }
}
