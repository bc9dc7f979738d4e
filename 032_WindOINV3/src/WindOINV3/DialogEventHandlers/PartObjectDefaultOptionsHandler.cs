using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.DialogManager;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// One part's group on the option dialog's default preferences page: its settings control
    /// (PreCtrl; MultiLampPreCtrl for the multi-state lamp) and the part's default CDC in the
    /// dialog's local copy, which the control edits. Holds only what the option dialog handler
    /// calls.
    /// </summary>
    internal class PartObjectDefaultOptionsHandler
    {
        public ObjectDefaultPreferences PreCtrl { get; set; }

        public MultiLampDefaultPreferences MultiLampPreCtrl { get; set; }

        public PartLabelCDC DefaultCDC { get; set; }

        /// <summary>
        /// After the defaults are reset in the local copy, the multi-state lamp's number of states
        /// and state rows are shown again from it.
        /// </summary>
        public void RefreshAllSettingsForSetDefault()
        {
            MultiStateLampCDC multiStateLampCDC = DefaultCDC as MultiStateLampCDC;
            if (MultiLampPreCtrl == null || multiStateLampCDC == null)
                return;
            MultiLampPreCtrl.ipNumberOfStates.Value = multiStateLampCDC.NoofStates;
            MultiLampPreCtrl.listViewSettings.Items.Clear();
            for (int i = 0; i < multiStateLampCDC.StateDataArray.Count; i++)
            {
                string stateName = (i == MultiStateLampConstants.OFF_STATE_NO) ? XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_SETTINGS_STATE_FIRST_COLUMN_50") : i.ToString();
                MultiLampPreCtrl.listViewSettings.Items.Add(new ListViewItem(new string[] { stateName, multiStateLampCDC.StateDataArray[i].ImageName }));
            }
        }

        /// <summary>
        /// States beyond the number of states (row 0 is the OFF state) are removed before the
        /// defaults are saved.
        /// </summary>
        public void RemovediffBeforeSaveState()
        {
            MultiStateLampCDC multiStateLampCDC = DefaultCDC as MultiStateLampCDC;
            if (MultiLampPreCtrl == null || multiStateLampCDC == null)
                return;
            int stateCount = MultiLampPreCtrl.ipNumberOfStates.Value + 1;
            while (multiStateLampCDC.StateDataArray.Count > stateCount)
            {
                multiStateLampCDC.StateDataArray.RemoveAt(multiStateLampCDC.StateDataArray.Count - 1);
                MultiLampPreCtrl.listViewSettings.Items.RemoveAt(MultiLampPreCtrl.listViewSettings.Items.Count - 1);
            }
            while (multiStateLampCDC.StateLibPath.Count > multiStateLampCDC.StateDataArray.Count)
            {
                multiStateLampCDC.StateLibPath.RemoveAt(multiStateLampCDC.StateLibPath.Count - 1);
            }
            multiStateLampCDC.NoofStates = (short)MultiLampPreCtrl.ipNumberOfStates.Value;
        }

        /// <summary>
        /// Every state up to the number of states must have its settings row.
        /// </summary>
        public bool ValidateStateTab()
        {
            MultiStateLampCDC multiStateLampCDC = DefaultCDC as MultiStateLampCDC;
            if (MultiLampPreCtrl == null || multiStateLampCDC == null)
                return true;
            return multiStateLampCDC.StateDataArray.Count == MultiLampPreCtrl.ipNumberOfStates.Value + 1;
        }

        public void ShowErrorMessageForMultiStatePanel()
        {
            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_MULTISTATE_LAMP_PROPERTIES_STATE_SETTINGS_50"),
                XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
