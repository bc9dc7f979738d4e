namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// The clipboard of the module configuration editor. The copied modules are live objects
    /// that are not serializable, so the data is held in this program rather than on the system
    /// clipboard; every manager sees the same data.
    /// </summary>
    public class ExpansionModuleClipboardManager
    {
        private static IExpansionModuleClipboardDataObject dataObject;

        /// <summary>
        /// The copied data; null when nothing is copied.
        /// </summary>
        public IExpansionModuleClipboardDataObject DataObject
        {
            get { return dataObject; }
            set { dataObject = value; }
        }
    }
}
