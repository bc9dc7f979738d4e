/*
 * Shows a modal dialog with the target memory card's status, capacity, used space and free space,
 * taken from the communication object's card info. The constructor does all the work through Init:
 * it builds the dialog, fills its labels, wires OK and Escape to close it, shows it modally, and
 * disposes it, so construction blocks until the user closes it.
 */
using System;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    public class TargetMemoryCardInfoDlgHandler
    {
        #region Members
        private TargetMemCardInfoDialog targetMemCardInfoDialog;
        /// <summary>
        /// Source of the card info that SetDialogInfo reads; it and its card info must be non-null,
        /// or SetDialogInfo throws.
        /// </summary>
        private CommunicationCDC communicationCDC;
        #endregion

        #region Constructor
        public TargetMemoryCardInfoDlgHandler(CommunicationCDC communicationCDC)
        {
            this.communicationCDC = communicationCDC;
            Init();
        }

        #endregion

        #region Private Methods
        private void Init()
        {
            // The type must be set on the shared factory before CreateDialog so the memory card
            // dialog is built.
            DialogFactory.Default.DialogType = WindOINV3.Common.Factory.WNVOI3Dialogs.TargetMemCardInfoDialog;
            targetMemCardInfoDialog = (TargetMemCardInfoDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(targetMemCardInfoDialog);

            SetDialogInfo();

            SubscribeEvents();
            
            // Dispose runs right after the modal dialog returns, so the dialog cannot be reused
            // once the constructor finishes.
            targetMemCardInfoDialog.ShowDialog();
            targetMemCardInfoDialog.Dispose();
        }

        private void SetDialogInfo()
        {
            // The raw status is matched against the three CFStatus values, each with its own text;
            // any other value leaves the label blank.
            switch (communicationCDC.m_TargetCFInfoCDC.Status)
            {
                case (int)CFStatus.CF_OK:
                    targetMemCardInfoDialog.lblStatusContent.Text = XMLResourceManager.Default.GetMLString("WNV_TARGET_MEM_CARD_INFO_STATUS_CONTENT_1_50");
                    break;
                case (int)CFStatus.CF_NG:
                    targetMemCardInfoDialog.lblStatusContent.Text = XMLResourceManager.Default.GetMLString("WNV_TARGET_MEM_CARD_INFO_STATUS_CONTENT_2_50");
                    break;
                case (int)CFStatus.CF_INVALID:
                    targetMemCardInfoDialog.lblStatusContent.Text = XMLResourceManager.Default.GetMLString("WNV_TARGET_MEM_CARD_INFO_STATUS_CONTENT_3_50");
                    break;
                default:
                    targetMemCardInfoDialog.lblStatusContent.Text = string.Empty;
                    break;
            }
           
            // The three size values are shown as plain numbers, in whatever unit the card info
            // holds them.
            targetMemCardInfoDialog.lblMemoryCapacityContent.Text = communicationCDC.m_TargetCFInfoCDC.MediaCapacity.ToString();
            targetMemCardInfoDialog.lblUsedSpaceContent.Text = communicationCDC.m_TargetCFInfoCDC.UsedSpace.ToString();
            targetMemCardInfoDialog.lblFreeSpaceContent.Text = communicationCDC.m_TargetCFInfoCDC.FreeSpace.ToString();
        }

        private void SubscribeEvents()
        {
            targetMemCardInfoDialog.btnOK.Click += new EventHandler(btnOK_Click);
            targetMemCardInfoDialog.KeyDown += new KeyEventHandler(targetMemCardInfoDialog_KeyDown);                       
        }

        /// <summary>
        /// Escape closes the dialog the same way OK does.
        /// </summary>
        private void targetMemCardInfoDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                targetMemCardInfoDialog.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            targetMemCardInfoDialog.Close();
        }
        #endregion
    }
}
