using System;
using System.Windows.Forms;
using WindOINV3.DialogManager;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Shows a modal zoom dialog as soon as it is constructed. After construction, ZoomValue holds
    /// the input value if OK was pressed, or the original value otherwise.
    /// </summary>
    internal class ZoomSettingsDlgHandler
    {
        private Int32 intZoomValue;
        /// <summary>
        /// This instance is replaced in Init by the one the factory creates.
        /// </summary>
        private ZoomSettingsDialog zoomSettingsDialog = new ZoomSettingsDialog();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="intZoom"></param>
        public ZoomSettingsDlgHandler(Int32 intZoom)
        {
            // Must be set before Init, because LoadDialogInformation copies it into the input
            // control.
            intZoomValue = intZoom;
            Init();
        }

        /// <summary>
        /// Zoom settings dialog
        /// </summary>
        public ZoomSettingsDialog ZoomSettingsDialog
        {
            get { return zoomSettingsDialog; }
            set { zoomSettingsDialog = value; }
        }

        /// <summary>
        /// Zoom value
        /// </summary>
        public Int32 ZoomValue
        {
            get { return intZoomValue; }
            set { intZoomValue = value; }
        }

        /// <summary>
        /// Creates the dialog, initializes it and shows it
        /// </summary>
        private void Init()
        {
            // DialogType must be set before CreateDialog, since the factory uses it to choose
            // which dialog to build.
            Common.Factory.DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.ZoomSettingsDialog;
            zoomSettingsDialog = (ZoomSettingsDialog)Common.Factory.DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(zoomSettingsDialog);
            SubscribeEvents();
            LoadDialogInformation();

            zoomSettingsDialog.StartPosition = FormStartPosition.CenterScreen;
            zoomSettingsDialog.ShowDialog();
            zoomSettingsDialog.Dispose();
        }

        /// <summary>
        /// Subscribe to the dialog events
        /// </summary>
        private void SubscribeEvents()
        {
            zoomSettingsDialog.btnOK.Click += new EventHandler(btnOK_Click);
            zoomSettingsDialog.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        /// <summary>
        /// Loads the zoom value into the user interface
        /// </summary>
        private void LoadDialogInformation()
        {
            // The control may limit its allowed range, so an out-of-range value may not show as
            // passed in.
            zoomSettingsDialog.intInpZoom.Value = intZoomValue;
        }

        /// <summary>
        /// Sets the setup information
        /// </summary>
        private void SetDialogInformation()
        {
            // Only OK copies the input back; Cancel keeps the value given to the constructor.
            intZoomValue = zoomSettingsDialog.intInpZoom.Value;
        }

        #region Event Handlers

        /// <summary>
        /// Save the setup information
        /// </summary>
        private void btnOK_Click(Object sender, EventArgs e)
        {
            SetDialogInformation();
            zoomSettingsDialog.Close();
        }

        /// <summary>
        /// Close the dialog without saving the setup information
        /// </summary>
        private void btnCancel_Click(Object sender, EventArgs e)
        {
            zoomSettingsDialog.Close();
        }
        #endregion
    }
}
