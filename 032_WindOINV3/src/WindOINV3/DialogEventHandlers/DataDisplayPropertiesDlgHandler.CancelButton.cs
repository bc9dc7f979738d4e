using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.Global;


namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// the Class implements the properties dialog of the DataDisplayPartObj  
    /// </summary>
    public partial class DataDisplayPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        /// <summary>
        /// function to update the display object wit the common data cache
        /// </summary>
        /// <param name="selectedComponents"></param>
        protected virtual void UpdateDisplayObjectCDC(List<IComponent> selectedComponents) { }

        /// <summary>
        /// handler for close event
        /// </summary>
        /// <param name="sender">object that fired the event</param>
        /// <param name="e">event arguments</param>
        void BtnCancel_Click(object sender, EventArgs e)
        {
            // If partObjectPropertiesDialog is null or not a Form, the "as" cast yields null and
            // Close throws a NullReferenceException, which is caught below along with any
            // exception raised while closing.
            try
            {
                (partObjectPropertiesDialog as Form).Close();
            }
            catch (Exception ex)
            {
                // The failure is only logged with INFO severity and never rethrown, so the cancel
                // click ends quietly and the dialog may stay open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }
    }
}
