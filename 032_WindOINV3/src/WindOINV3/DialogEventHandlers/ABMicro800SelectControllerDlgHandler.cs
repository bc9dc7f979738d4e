/*
 * Builds and shows a modal dialog for picking a Micro800 controller and the modules in its plug-in
 * and expansion slots. The constructor runs Init, which creates the dialog through the factory,
 * applies language strings, and gathers five plug-in and eight expansion combo boxes into lists.
 * It then fills the controller tree grouped by series and fills the module combos from the current
 * configuration. Handlers are attached only after that, and the dialog is shown last, so the
 * constructor blocks until the dialog closes. Controller changes replace selectedControllerInfo
 * and adjust which slots are visible, and OK writes the chosen modules into it for callers to read
 * through SelectedControllerInfo.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using TCE.ICore.Data;
using Config;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;

namespace WindOINV3.DialogEventHandlers
{
    public class ABMicro800SelectControllerDlgHandler
    {
        private ABMicro800SelectControllerDialog aBMicro800SelectControllerDlg;
        public ABMicro800SelectControllerDialog ABMicro800SelectControllerDlg
        {
            get { return aBMicro800SelectControllerDlg; }
            set { aBMicro800SelectControllerDlg = value; }
        }

        private System.Text.Encoding textEncoding = System.Text.Encoding.Default;
        /// <summary>
        /// Plug-in slot combos in slot order, so list index i is slot i; the expansion list below
        /// follows the same rule.
        /// </summary>
        private List<ComboBoxEx> pluginModules = new List<ComboBoxEx>();
        private List<ComboBoxEx> expansionModules = new List<ComboBoxEx>();
        /// <summary>
        /// Starts as the caller's object, but Init replaces it when its Name is empty, and every
        /// controller change replaces it with a fresh copy from the configuration.
        /// </summary>
        private ABMicro800Controller selectedControllerInfo = new ABMicro800Controller();
        public ABMicro800Controller SelectedControllerInfo
        {
            get { return selectedControllerInfo; }
            set { selectedControllerInfo = value; }
        }
        private MessageCDC messageCDC = new MessageCDC();

        public ABMicro800SelectControllerDlgHandler(ABMicro800Controller selectedControllerInfo)
        {
            this.selectedControllerInfo = selectedControllerInfo;
            Init();
        }

        private void Init()
        {
            DialogFactory.Default.DialogType = WNVOI3Dialogs.ABMicro800SelectControllerDialog;
            aBMicro800SelectControllerDlg = (ABMicro800SelectControllerDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(aBMicro800SelectControllerDlg);

            pluginModules.Add(aBMicro800SelectControllerDlg.cmbPluginModules1);
            pluginModules.Add(aBMicro800SelectControllerDlg.cmbPluginModules2);
            pluginModules.Add(aBMicro800SelectControllerDlg.cmbPluginModules3);
            pluginModules.Add(aBMicro800SelectControllerDlg.cmbPluginModules4);
            pluginModules.Add(aBMicro800SelectControllerDlg.cmbPluginModules5);

            expansionModules.Add(aBMicro800SelectControllerDlg.cmbExpansionModules1);
            expansionModules.Add(aBMicro800SelectControllerDlg.cmbExpansionModules2);
            expansionModules.Add(aBMicro800SelectControllerDlg.cmbExpansionModules3);
            expansionModules.Add(aBMicro800SelectControllerDlg.cmbExpansionModules4);
            expansionModules.Add(aBMicro800SelectControllerDlg.cmbExpansionModules5);
            expansionModules.Add(aBMicro800SelectControllerDlg.cmbExpansionModules6);
            expansionModules.Add(aBMicro800SelectControllerDlg.cmbExpansionModules7);
            expansionModules.Add(aBMicro800SelectControllerDlg.cmbExpansionModules8);

            // With no controller name, the first configured controller is copied as the default;
            // an empty controller list makes this index throw.
            if (string.IsNullOrEmpty(selectedControllerInfo.Name))
            {
                selectedControllerInfo = new ABMicro800Controller(ConfigManager.Instance.Micro800Controllers[0]);
            }
            InitControllerComboBox();
            InitPluginModulesComboBox();
            InitExpansionModulesComboBox();

            // Attaching handlers after the combos are filled means the initial selections made
            // above fire no handler, so the loaded module setup is not reset or cascaded.
            SubscribeEvents();
            ((Form)aBMicro800SelectControllerDlg).ShowDialog();
        }

        private void InitControllerComboBox()
        {
            aBMicro800SelectControllerDlg.cmbController.KeyboardSearchNoSelectionAllowed = false;
            foreach (ABMicro800Controller controller in ConfigManager.Instance.Micro800Controllers)
            {
                Node newNode = new Node(controller.Name);
                // Find matches nodes by Name without searching children, which is why each series
                // node's Name is set to the series text.
                if (aBMicro800SelectControllerDlg.cmbController.Nodes.Find(controller.Series, false).Length == 0)
                {
                    Node newParentNode = new Node(controller.Series);
                    // Series nodes only group controllers and cannot be chosen, and with their
                    // expand buttons hidden, ExpandAll keeps every group open.
                    newParentNode.Selectable = false;
                    newParentNode.ExpandVisibility = eNodeExpandVisibility.Hidden;
                    newParentNode.Name = controller.Series;
                    newParentNode.Nodes.Add(newNode);
                    aBMicro800SelectControllerDlg.cmbController.Nodes.Add(newParentNode);
                }
                else
                {
                    aBMicro800SelectControllerDlg.cmbController.Nodes.Find(controller.Series, false)[0].Nodes.Add(newNode);
                }
                // The controller whose ID matches the current selection becomes the selected node;
                // if none matches, nothing is selected.
                if (selectedControllerInfo.ID == controller.ID)
                {
                    aBMicro800SelectControllerDlg.cmbController.SelectedNode = newNode;
                }
            }
            aBMicro800SelectControllerDlg.cmbController.AdvTree.ExpandAll();
        }

        private void InitPluginModulesComboBox()
        {
            for (int i = 0; i < pluginModules.Count; i++)
            {
                // Index 0 is the placeholder, and every later index is treated as a module ID: it
                // is set from a module's ID here and looked up by ID on OK.
                pluginModules[i].Items.Add("< Empty >");
                pluginModules[i].Items.AddRange(ConfigManager.Instance.Micro800PluginModules.Select(module => module.Name).ToArray());
                pluginModules[i].SelectedIndex = 0;
            }

            if (selectedControllerInfo.PluginModules.Count > 0)
            {
                aBMicro800SelectControllerDlg.lblPluginModules.Visible = true;
            }
            // Visibility here follows the number of saved modules, not PluginSlot, and more than
            // five saved modules would run past the combo list.
            for (int i = 0; i < selectedControllerInfo.PluginModules.Count; i++)
            {
                pluginModules[i].Visible = true;
                pluginModules[i].SelectedIndex = selectedControllerInfo.PluginModules[i].ID;
            }
        }

        private void InitExpansionModulesComboBox()
        {
            for (int i = 0; i < expansionModules.Count; i++)
            {
                expansionModules[i].Items.Add("< Available >");
                expansionModules[i].Items.AddRange(ConfigManager.Instance.Micro800ExpansionModules.Select(module => module.Name).ToArray());
                expansionModules[i].SelectedIndex = 0;
            }

            // Slot 0 is shown whenever any expansion module is saved; each later slot appears only
            // if the slot before it held a module.
            if (selectedControllerInfo.ExpansionModules.Count > 0)
            {
                aBMicro800SelectControllerDlg.lblExpansionModules.Visible = true;
                expansionModules[0].Visible = true;
                expansionModules[0].SelectedIndex = selectedControllerInfo.ExpansionModules[0].ID;
            }
            // Example: saved IDs 3, 0, 5 show slot 0 with ID 3 and slot 1 with the placeholder,
            // while slot 2 stays hidden because slot 1 has ID 0.
            for (int i = 1; i < selectedControllerInfo.ExpansionModules.Count; i++)
            {
                if (selectedControllerInfo.ExpansionModules[i - 1].ID > 0)
                {
                    expansionModules[i].Visible = true;
                    expansionModules[i].SelectedIndex = selectedControllerInfo.ExpansionModules[i].ID;
                }
            }
        }

        private void SubscribeEvents()
        {
            aBMicro800SelectControllerDlg.cmbController.SelectedIndexChanged += new EventHandler(this.cmbController_SelectedIndexChanged);
            aBMicro800SelectControllerDlg.btnOK.Click += new EventHandler(this.btnOK_Click);
            aBMicro800SelectControllerDlg.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // Only expansion combos get a handler, because only they cascade; plug-in slots are
            // shown or hidden only by the controller handler.
            for (int i = 0; i < expansionModules.Count; i++)
            {
                expansionModules[i].SelectedIndexChanged += new EventHandler(this.cmbExpansionModules_SelectedIndexChanged);
            }
        }

        private void cmbController_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string selectedName = aBMicro800SelectControllerDlg.cmbController.Text;
                // The controller is looked up by the text shown in the tree, so it relies on
                // controller names being unique.
                selectedControllerInfo = new ABMicro800Controller(ConfigManager.Instance.Micro800Controllers.Find(controller => controller.Name == selectedName));
                if (selectedControllerInfo.PluginSlot > 0)
                {
                    aBMicro800SelectControllerDlg.lblPluginModules.Visible = true;
                }
                else
                {
                    aBMicro800SelectControllerDlg.lblPluginModules.Visible = false;

                }
                // Slots within the new PluginSlot count are shown and keep their current choice,
                // while the slots beyond it are hidden and reset to the placeholder.
                for (int i = 0; i < selectedControllerInfo.PluginSlot; i++)
                {
                    pluginModules[i].Visible = true;
                }
                for (int i = selectedControllerInfo.PluginSlot; i < pluginModules.Count; i++)
                {
                    pluginModules[i].Visible = false;
                    pluginModules[i].SelectedIndex = 0;
                }

                if (selectedControllerInfo.ExpansionSlot > 0)
                {
                    aBMicro800SelectControllerDlg.lblExpansionModules.Visible = true;
                    aBMicro800SelectControllerDlg.cmbExpansionModules1.Visible = true;
                    // Re-runs the cascade from the highest visible slot within the new slot count
                    // (including slot 0) to hide or reveal following slots; e.g. with
                    // ExpansionSlot 3 slots 2, 1 and 0 are checked.
                    for (int i = selectedControllerInfo.ExpansionSlot - 1; i >= 0; i--)
                    {
                        if (expansionModules[i].Visible)
                        {
                            // Example: with eight slots visible and a new ExpansionSlot of 3, slot
                            // 2 is the start; since slot 3 is not below 3, the handler takes its
                            // hide branch and clears slots 3 to 7.
                            cmbExpansionModules_SelectedIndexChanged(expansionModules[i], e);
                            break;
                        }
                    }
                }
                else
                {
                    aBMicro800SelectControllerDlg.lblExpansionModules.Visible = false;
                    // A controller without expansion slots hides and resets all eight combos, so
                    // OK adds no expansion entries.
                    for (int i = 0; i < expansionModules.Count; i++)
                    {
                        expansionModules[i].Visible = false;
                        expansionModules[i].SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The lists are rebuilt from scratch, so each holds exactly PluginSlot or
                // ExpansionSlot entries, in slot order, including slots left at the placeholder.
                selectedControllerInfo.PluginModules.Clear();
                selectedControllerInfo.ExpansionModules.Clear();
                for (int i = 0; i < selectedControllerInfo.PluginSlot; i++)
                {
                    int index = pluginModules[i].SelectedIndex;
                    // The combo index is used as the module ID, so the placeholder index 0 is
                    // looked up like any other ID.
                    ABMicro800Module module = new ABMicro800Module(ConfigManager.Instance.Micro800PluginModules.Find(x => x.ID == index));
                    module = module == null ? new ABMicro800Module() : module;
                    selectedControllerInfo.PluginModules.Add(module);
                }
                for (int i = 0; i < selectedControllerInfo.ExpansionSlot; i++)
                {
                    int index = expansionModules[i].SelectedIndex;
                    ABMicro800Module module = new ABMicro800Module(ConfigManager.Instance.Micro800ExpansionModules.Find(x => x.ID == index));
                    module = module == null ? new ABMicro800Module() : module;
                    selectedControllerInfo.ExpansionModules.Add(module);
                }
                // Setting DialogResult on the modal form closes it, which lets the blocked
                // ShowDialog in Init return.
                aBMicro800SelectControllerDlg.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The Cancel result leaves the module lists untouched, but a controller change
                // made before cancelling has already replaced selectedControllerInfo.
                aBMicro800SelectControllerDlg.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                aBMicro800SelectControllerDlg.Close();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Keeps expansion slots contiguous: picking a module opens the next slot, and picking the
        /// placeholder closes everything after it.
        /// </summary>
        private void cmbExpansionModules_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxEx cmbExpansionModules = (sender as ComboBoxEx);
                int itemIndex = expansionModules.IndexOf(cmbExpansionModules);
                // Reveals the next slot only when this slot holds a module and the next slot lies
                // within the controller's ExpansionSlot count.
                if (cmbExpansionModules.SelectedIndex > 0 && itemIndex != -1 && itemIndex + 1 < selectedControllerInfo.ExpansionSlot)
                {
                    // A next slot that already holds a module keeps it, so re-running the cascade
                    // after a controller change does not wipe choices.
                    if (expansionModules[itemIndex + 1].SelectedIndex <= 0)
                    {
                        expansionModules[itemIndex + 1].Visible = true;
                        expansionModules[itemIndex + 1].SelectedIndex = 0;
                    }
                }
                else if (itemIndex != -1 && itemIndex + 1 < expansionModules.Count)
                {
                    for (int i = itemIndex + 1; i < expansionModules.Count; i++)
                    {
                        // Resetting a combo to 0 can re-enter this handler for that slot, which
                        // only repeats the hiding for the slots after it.
                        expansionModules[i].SelectedIndex = 0;
                        expansionModules[i].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
    }
}
