/*
 * Shows a read-only modal dialog listing the communication driver details held in a
 * CommunicationCDC. The constructor runs Init, which creates the dialog, attaches the close
 * handlers, fills the labels through UpdateDialogInformation, then blocks in ShowDialog and
 * disposes the dialog afterwards. Exceptions from any of these steps are caught in the constructor
 * and logged, so a failure while filling the labels means ShowDialog is never reached. The label
 * contents depend on two global checks. If the current OI type has control devices enabled, the
 * fourth row is hidden. CheckNV2IsDownloadToMICRO decides between showing one driver entry and
 * four external device entries.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DeviceCommunication;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;

namespace WindOINV3.DialogEventHandlers
{
    public class CommunicationDriverInfoDlgHandler
    {
        CommunicationDriverInformationDialog communicationDriverInformationDialog = null;
        CommunicationCDC communicationCDC = new CommunicationCDC();
        /// <summary>
        /// Construction does not return until the dialog is closed, and it does not throw, because
        /// everything runs inside a try that only logs.
        /// </summary>
        public CommunicationDriverInfoDlgHandler(CommunicationCDC communicationCDC)
        {
            try
            {
                this.communicationCDC = communicationCDC;
                Init();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Initialization
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.CommunicationDriverInformationDialog;
            communicationDriverInformationDialog = (CommunicationDriverInformationDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(communicationDriverInformationDialog);
            SubscribeEvents();
            UpdateDialogInformation();
            communicationDriverInformationDialog.ShowDialog();
            communicationDriverInformationDialog.Dispose();
        }

        private void SubscribeEvents()
        {
            communicationDriverInformationDialog.btnOK.Click += new EventHandler(btnOK_Click);
            // OK and Escape both just close the dialog, and nothing is written back, so there is
            // no separate Cancel path.
            communicationDriverInformationDialog.KeyDown += new KeyEventHandler(communicationDriverInformationDialog_KeyDown);
        }

        private void communicationDriverInformationDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                communicationDriverInformationDialog.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            communicationDriverInformationDialog.Close();
        }

        /// <summary>
        /// Update Dialog information which come from CDC class
        /// it includes communication driverDLL name any also it has external 
        /// device information driver dll name.
        /// </summary>
        private void UpdateDialogInformation()
        {
            // With control devices enabled, only three driver rows are visible: the fourth row's
            // captions and value labels are hidden. The else branch below still writes text into
            // those hidden value labels.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
            {
                communicationDriverInformationDialog.lblExternalDevCommunication4.Visible = false;
                communicationDriverInformationDialog.lblManufacturer4.Visible = false;
                communicationDriverInformationDialog.lblDriverVersion4.Visible = false;
                communicationDriverInformationDialog.lblProtocol4.Visible = false;

                communicationDriverInformationDialog.lblManufacturer4Value.Visible = false;
                communicationDriverInformationDialog.lblProtocol4Value.Visible = false;
                communicationDriverInformationDialog.lblDriverVersion4Value.Visible = false;

            }

            if (DeviceCommunicationManager.Default.CheckNV2IsDownloadToMICRO())
            {
                // When m_byProtocol1 is 1, the manufacturer and second protocol bytes on
                // communicationCDC are overwritten before the lookups below, so the names shown
                // come from these assigned values. Any other m_byProtocol1 value uses the stored
                // bytes as they are.
                if (communicationCDC.m_byProtocol1 == (byte)1)
                {
                    communicationCDC.m_byProtocol1 = (byte)1;
                    communicationCDC.m_byPLCManufacturer = (byte)29;
                    communicationCDC.m_byProtocol2 = (byte)1;
                }
                communicationDriverInformationDialog.label1.Text = ConfigurationDataBase.Default.OItypeData.QueryMfrFromID(communicationCDC.m_byPLCManufacturer);
                // QueryProtocolString receives the manufacturer, then m_byProtocol2, then
                // m_byProtocol1, in that order.
                communicationDriverInformationDialog.label2.Text = ConfigurationDataBase.Default.OItypeData.QueryProtocolString(communicationCDC.m_byPLCManufacturer, communicationCDC.m_byProtocol2, communicationCDC.m_byProtocol1);
                communicationDriverInformationDialog.label3.Text = communicationCDC.m_sDriverVersion;
                // In this branch only the first row is filled; rows two to four, including the
                // fourth row's value labels, are set to empty text.
                communicationDriverInformationDialog.label4.Text = string.Empty;
                communicationDriverInformationDialog.label5.Text = string.Empty;
                communicationDriverInformationDialog.label6.Text = string.Empty;
                communicationDriverInformationDialog.label7.Text = string.Empty;
                communicationDriverInformationDialog.label8.Text = string.Empty;
                communicationDriverInformationDialog.label9.Text = string.Empty;
                communicationDriverInformationDialog.lblManufacturer4Value.Text = string.Empty;
                communicationDriverInformationDialog.lblProtocol4Value.Text = string.Empty;
                communicationDriverInformationDialog.lblDriverVersion4Value.Text = string.Empty;
            }
            else
            {
                // Entries 0 to 3 of externalDeviceCommunicationCDC are read, one per row. If
                // reading any of them throws, the constructor's catch logs it and the dialog is
                // never shown, because ShowDialog runs after this method.
                communicationDriverInformationDialog.label1.Text = communicationCDC.externalDeviceCommunicationCDC[0].Manufacturer;
                communicationDriverInformationDialog.label2.Text = communicationCDC.externalDeviceCommunicationCDC[0].CommunicationDriver;
                communicationDriverInformationDialog.label3.Text = communicationCDC.externalDeviceCommunicationCDC[0].DriverVersion;
                communicationDriverInformationDialog.label4.Text = communicationCDC.externalDeviceCommunicationCDC[1].Manufacturer;
                communicationDriverInformationDialog.label5.Text = communicationCDC.externalDeviceCommunicationCDC[1].CommunicationDriver;
                communicationDriverInformationDialog.label6.Text = communicationCDC.externalDeviceCommunicationCDC[1].DriverVersion;
                communicationDriverInformationDialog.label7.Text = communicationCDC.externalDeviceCommunicationCDC[2].Manufacturer;
                communicationDriverInformationDialog.label8.Text = communicationCDC.externalDeviceCommunicationCDC[2].CommunicationDriver;
                communicationDriverInformationDialog.label9.Text = communicationCDC.externalDeviceCommunicationCDC[2].DriverVersion;
                communicationDriverInformationDialog.lblManufacturer4Value.Text = communicationCDC.externalDeviceCommunicationCDC[3].Manufacturer;
                communicationDriverInformationDialog.lblProtocol4Value.Text = communicationCDC.externalDeviceCommunicationCDC[3].CommunicationDriver;
                communicationDriverInformationDialog.lblDriverVersion4Value.Text = communicationCDC.externalDeviceCommunicationCDC[3].DriverVersion;
            }
        }
    }
}
