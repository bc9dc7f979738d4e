/*
 * Wraps a factory-built custom message box, putting a caption and a message on it without showing
 * it; callers display the dialog through the public customMessageBox field.
 */
using WindOINV3.DialogManager;
using WindOINV3.Common.Factory;
using WindLDR.Globals.ResourceManagement;
using System.Windows.Forms;


namespace WindOINV3.DialogEventHandlers
{
    class CustomMessageBoxHandler
    {
        private string messsgetext;
        private string messagecaption;
        private MessageBoxIcon emeassageicon;

        public CustomMessageBox customMessageBox;

        public CustomMessageBoxHandler()
        {
            this.Init();
        }

        /// <summary>
        /// Caption comes before text here, so callers must pass them in that order.
        /// </summary>
        public CustomMessageBoxHandler(string caption,string text, MessageBoxIcon emeassageBoxIcon)
        {
            messsgetext = text;
            messagecaption = caption;
            emeassageicon = emeassageBoxIcon;
            this.Init();
        }


        /// <summary>
        /// The factory's DialogType must be set before CreateDialog, because it decides which
        /// dialog is built; the caption and text are assigned after the language pass so that pass
        /// cannot overwrite them. With the parameterless constructor both values are still null
        /// here.
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.CustomMessageBox;
            this.customMessageBox = (CustomMessageBox)DialogFactory.Default.CreateDialog();

            MultiLanguage.Default.UpdateStrings(customMessageBox);
            this.customMessageBox.Text = messagecaption;
            this.customMessageBox.lblText.Text =messsgetext;

        }



     
    }
}
