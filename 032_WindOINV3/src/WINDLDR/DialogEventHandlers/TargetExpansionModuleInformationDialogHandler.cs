/*
 * Builds the dialog through the shared factory, localises it, fills four slots from the HMI module
 * list and shows it modally. OK closes the dialog through the stored field.
 */
using System;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common.Collections;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;

namespace WINDLDR.DialogEventHandlers
{
    /// <summary>
    /// Shows the expansion modules that the panel reported (target information, expansion module
    /// button): for each of the four slots its type number, type and version; a slot the panel
    /// reported no module for shows no module panel.
    /// </summary>
    public class TargetExpansionModuleInformationDialogHandler
    {
        public TargetExpansionModuleInformationDialog targetExpansionModuleInformationDialog;

        /// <summary>
        /// All the work runs in the constructor. ShowDialog blocks, so the constructor returns only
        /// after the dialog has closed.
        /// </summary>
        public TargetExpansionModuleInformationDialogHandler(ExpansionModuleCDC expansionModuleCDC)
        {
            ((DialogFactory)DialogFactory.Default).DialogType = WNVOI3Dialogs.TargetExpansionModuleInformationDialog;
            // The factory is given the dialog type first, because CreateDialog takes no argument
            // and builds from that setting.
            targetExpansionModuleInformationDialog = DialogFactory.Default.CreateDialog() as TargetExpansionModuleInformationDialog;
            // The dialog's strings are localised once, before any slot text is written.
            WindLDR.Globals.ResourceManagement.MultiLanguage.Default.UpdateStrings(targetExpansionModuleInformationDialog);

            TargetExpansionModuleInformationDialog dialog = targetExpansionModuleInformationDialog;
            // Each slot number is matched against the modules' SlotNumber, not their place in the
            // list. For example, a list holding only a module with SlotNumber 3 shows panelSlot3
            // and hides the other three panels.
            ShowSlot(expansionModuleCDC, 1, dialog.panelSlot1, dialog.txtTypeNumber1, dialog.txtType1, dialog.txtVersion1);
            ShowSlot(expansionModuleCDC, 2, dialog.panelSlot2, dialog.txtTypeNumber2, dialog.txtType2, dialog.txtVersion2);
            ShowSlot(expansionModuleCDC, 3, dialog.panelSlot3, dialog.txtTypeNumber3, dialog.txtType3, dialog.txtVersion3);
            ShowSlot(expansionModuleCDC, 4, dialog.panelSlot4, dialog.txtTypeNumber4, dialog.txtType4, dialog.txtVersion4);

            // The handler is attached before ShowDialog because that call blocks until the dialog
            // closes.
            dialog.btnOK.Click += new EventHandler(btnOK_Click);
            dialog.ShowDialog();
        }

        private void ShowSlot(ExpansionModuleCDC expansionModuleCDC, int slotNumber, Panel panelSlot, Control typeNumber, Control type, Control version)
        {
            // A null CDC and a null list both give no module, so the slot's panel is hidden.
            ExpansionModuleDataCDC module = expansionModuleCDC == null || expansionModuleCDC.ExpansionModuleDataListFromHMI == null ? null
                : expansionModuleCDC.ExpansionModuleDataListFromHMI.Find(item => item.SlotNumber == slotNumber);
            panelSlot.Visible = module != null;
            if (module != null)
            {
                typeNumber.Text = module.ModuleName;
                // The type text is looked up from the module's PLC type code rather than read from
                // the module.
                type.Text = PLCCodeTable.GetPLCModuleType(module.PLCTypeCode);
                version.Text = module.Version;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // It closes the dialog through the field, not through sender, so the constructor must
            // have stored the created dialog first.
            targetExpansionModuleInformationDialog.Close();
        }
    }
}
