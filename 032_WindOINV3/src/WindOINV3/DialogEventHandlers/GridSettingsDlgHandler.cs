/*
 * Shows a modal grid-settings dialog for a GridSettings object the caller passes in. The
 * constructor builds, fills and shows the dialog at once, then disposes it when ShowDialog
 * returns. OK writes the color, intervals and style back into that same object, so the caller sees
 * the changes in place; Cancel closes without writing anything.
 */
using System.Windows.Forms;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using WindOINV3.Common;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Handler class for GridSettings dialog
    /// </summary>
    public class GridSettingsDlgHandler
    {
        #region Member variable

        /// <summary>
        /// GridSettings object
        /// </summary>
        private GridSettings gridSettings = new GridSettings();

        /// <summary>
        /// Grid Settings Dialog
        /// </summary>
        private GridSettingsDialog gridSettingsDialog;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for GridSettingsDlgHandler object
        /// </summary>
        /// <param name="settings">GridSettings object</param>
        public GridSettingsDlgHandler(GridSettings settings)
        {
            // Replaces the field's default instance with the caller's object, so edits made on OK
            // mutate the caller's GridSettings.
            gridSettings = settings;
            // Init blocks until the dialog closes, so the settings are final when the constructor
            // returns.
            Init();
        }

        #endregion

        #region Member Methods

        /// <summary>
        /// Initialize form objects
        /// </summary>
        private void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.GridSettingsDialog;
            gridSettingsDialog = (GridSettingsDialog)DialogFactory.Default.CreateDialog();
            // Translated strings are applied first, and LoadDialogInformation then sets the title
            // from its own resource key.
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(gridSettingsDialog);
            SubscribeEvents();
            LoadDialogInformation();

            gridSettingsDialog.ShowDialog();
            // The dialog is disposed here because the handler keeps no further use for it once the
            // modal loop ends.
            gridSettingsDialog.Dispose();

        }

        /// <summary>
        /// Subscribe the events
        /// </summary>
        private void SubscribeEvents()
        {
            gridSettingsDialog.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            gridSettingsDialog.btnOK.Click += new System.EventHandler(btnOK_Click);
        }

        /// <summary>
        /// Load the contents to the dialog
        /// </summary>
        private void LoadDialogInformation()
        {
            XMLResourceManager resMngr = XMLResourceManager.Default;
            gridSettingsDialog.Text = resMngr.GetMLString("WNV_GRID_SETTINGS_50");
            gridSettingsDialog.btnColor.SelectedColor = gridSettings.GridColor;
            // An interval of 0 is shown as 20; for example, a stored 0 displays 20 and a stored 15
            // displays 15.
            gridSettingsDialog.ipHorizontal.Value = gridSettings.HorizontalInterval == 0 ? 20 : gridSettings.HorizontalInterval;
            gridSettingsDialog.ipVertical.Value = gridSettings.VerticalInterval == 0 ? 20 : gridSettings.VerticalInterval;
            // Any style other than Dot is shown with the Line option selected.
            if (gridSettings.GridStyle == GridStyle.Dot)
            {
                gridSettingsDialog.rbDot.Checked = true;
                gridSettingsDialog.rbLine.Checked = false;
            }
            else
            {
                gridSettingsDialog.rbDot.Checked = false;
                gridSettingsDialog.rbLine.Checked = true;
            }

            // The grid type is only displayed: both radio buttons are disabled below and
            // SetDialogInformation never reads them, so this dialog cannot change GridType.
            if (gridSettings.GridType == GridType.OtherPanel)
            {
                gridSettingsDialog.rbOther.Checked = true;
                gridSettingsDialog.rbTouchPanel.Checked = false;
            }
            else
            {
                gridSettingsDialog.rbOther.Checked = false;
                gridSettingsDialog.rbTouchPanel.Checked = true;
            }

            gridSettingsDialog.rbOther.Enabled = false;
            gridSettingsDialog.rbTouchPanel.Enabled = false;

        }

        /// <summary>
        /// Set the properties into the grid setting objected
        /// </summary>
        private void SetDialogInformation()
        {
            gridSettings.GridColor = gridSettingsDialog.btnColor.SelectedColor;
            gridSettings.HorizontalInterval = gridSettingsDialog.ipHorizontal.Value;
            gridSettings.VerticalInterval = gridSettingsDialog.ipVertical.Value;
            if (gridSettingsDialog.rbDot.Checked)
            {
                gridSettings.GridStyle = GridStyle.Dot;
            }
            else
            {
                gridSettings.GridStyle = GridStyle.Line;
            }
            // GridInterval is rebuilt from the two intervals; for example, 20 and 10 give Size(20,
            // 10).
            gridSettings.GridInterval = new System.Drawing.Size(gridSettings.HorizontalInterval, gridSettings.VerticalInterval);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Btn ok click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            SetDialogInformation();
            gridSettingsDialog.Close();
        }

        /// <summary>
        /// Btn cancel click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closing without calling SetDialogInformation leaves the passed GridSettings exactly
            // as it was.
            gridSettingsDialog.Close();
        }


        #endregion
    }
}
