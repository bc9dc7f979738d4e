/*
 * Shows a modal dialog that compares an existing text entry (oldData) with an incoming one
 * (newData), field by field. Index 1 is the font, index 2 the text and index 3 the color value,
 * and indexes 4 to 9 are appended to the font when the font is "Windows". Only oldData[0] is
 * substituted into the message. Both arrays therefore need at least four elements, and ten when
 * their font is "Windows".
 */
using System.Drawing;
using WindOINV3.DialogManager;
using WindOINV3.Common.Factory;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogEventHandlers
{
    internal class ImportConfirmationDialogHandler
    {
        string[] oldData;
        string[] newData;
        public ImportConfirmationDialog importConfirmationDlg;

        public ImportConfirmationDialogHandler(string[] OldData, string[] NewData)
        {
            oldData = OldData;
            newData = NewData;
            Init();
        }
        /// <summary>
        /// Method to initialize the object
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.ImportConfirmationDialog;
            importConfirmationDlg = (ImportConfirmationDialog)DialogFactory.Default.CreateDialog();
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(importConfirmationDlg);
            // The "{0}" placeholder in the localized message is replaced with oldData[0].
            importConfirmationDlg.lblMessage1.Text = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_IMPORT_CONFIRMATION_MSG_50").Replace("{0}", oldData[0]);
            importConfirmationDlg.lblFont1.Text = oldData[1];
            if (oldData[1] == "Windows")
            {
                // For example, a "Windows" font with values a through f at indexes 4 to 9 displays
                // as "Windows(a,b,c,d,e,f)".
                importConfirmationDlg.lblFont1.Text = importConfirmationDlg.lblFont1.Text + "(" + oldData[4] + "," + oldData[5] + "," + oldData[6] + "," + oldData[7] + "," + oldData[8] + "," + oldData[9] + ")";
            }
            importConfirmationDlg.lblTextColor1.Text = oldData[3];
            importConfirmationDlg.lblText1.Text = oldData[2];
            importConfirmationDlg.lblFont2.Text = newData[1];
            if (newData[1] == "Windows")
            {
                importConfirmationDlg.lblFont2.Text = importConfirmationDlg.lblFont2.Text + "(" + newData[4] + "," + newData[5] + "," + newData[6] + "," + newData[7] + "," + newData[8] + "," + newData[9] + ")";
            }
            // Only the new color is parsed and zero-padded to three digits, for example "7"
            // becomes "007"; a non-numeric value makes int.Parse throw, while the old color at 493
            // is shown as stored.
            importConfirmationDlg.lblTextColor2.Text = string.Format("{0:D3}", int.Parse(newData[3]));
            importConfirmationDlg.lblText2.Text = newData[2];
            // Both color values are turned into RGB colors through the configuration database so
            // that the two swatches show the actual colors.
            Color clrFont1 = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(oldData[3]);
            Color clrFont2 = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(newData[3]);
            importConfirmationDlg.lblColor1.BackColor = clrFont1;
            importConfirmationDlg.lblColor2.BackColor = clrFont2;

            // The dialog is shown modally and is not disposed, so a caller can still read
            // importConfirmationDlg after the constructor returns.
            importConfirmationDlg.ShowDialog();
        }
    }
}
