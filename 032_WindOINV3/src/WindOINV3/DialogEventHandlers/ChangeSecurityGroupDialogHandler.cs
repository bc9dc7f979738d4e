/*
 * Lets the user edit per-group display and input security for one screen, several screens, or a
 * selection of parts, through a modal grid dialog. Each constructor clones one item as a working
 * copy, merges the others into the "same value" masks, and then calls Init. Init builds the
 * dialog, fills the grid from the copy and blocks in ShowDialog until the user closes it. Grid
 * edits touch only the copy until OK, which writes the grid back to every original item; Cancel
 * leaves the originals unchanged.
 */
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindOINV3.Windows;
using WindOINV4.WNVHelp;



namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Whether copyScreen is null decides between screen mode and component mode throughout the
    /// handler; selectedScreens is null in component mode.
    /// </summary>
    public class ChangeSecurityGroupDialogHandler 
    {
        public ChangeSecurityGroupDialog changeSecurityGroupDlg;
        private List<ScreenPropertyComponent> selectedScreens;
        private const int INDETERMINATE_VALUE = -1;
        private bool isShowInputColumn;
        private ScreenPropertyComponent copyScreen;
        private List<IComponent> selectedComponents;
        private List<PartObjectComponent> displayComponents;
        private List<PartObjectComponent> inputComponents;
        private PartObjectComponent copyComponent;
        /// <summary>
        /// 65535 has bits 0–15 set; these masks are passed by reference to the merge helpers, and
        /// the single-screen constructor leaves them at this value.
        /// </summary>
        private int isSameDisplaySecurity = 65535;
        private int isSameInputSecurity = 65535;

        public ChangeSecurityGroupDialogHandler(ScreenPropertyComponent screen)
        {
            this.selectedScreens = new List<ScreenPropertyComponent>() { screen };
            copyScreen = screen.Clone() as ScreenPropertyComponent;
            isShowInputColumn = false;
            Init();
        }

        public ChangeSecurityGroupDialogHandler(List<ScreenPropertyComponent> screens)
        {
            this.selectedScreens = screens;
            // The first screen is the working copy, and each later screen is merged against it so
            // isSameDisplaySecurity reflects how the screens differ.
            copyScreen = screens[0].Clone() as ScreenPropertyComponent;
            for (int i = 1; i < screens.Count; i++)
            {
                WNVHelpFile.UpadateScreenPropertyForSecurity(copyScreen, selectedScreens[i], ref isSameDisplaySecurity);
            }
            isShowInputColumn = false;
            Init();
        }
        public ChangeSecurityGroupDialogHandler(List<IComponent> components)
        {
            selectedComponents = components;
            // Display security applies to part objects that are not commands; the input subset
            // decides whether the grid gets an Input column.
            displayComponents = components.Where(comp => comp is PartObjectComponent && !WNVScreenEntityManager.Default.IsPartObjectCommand(comp)).Select(comp => comp as PartObjectComponent).ToList();
            inputComponents = displayComponents.Where(comp => HasInputSecurityGroup(comp)).ToList();
            // If no display component is found, Init is never called, so no dialog appears and
            // copyComponent stays null.
            if (inputComponents.Count > 0 || displayComponents.Count > 0)
            {
                // The copy is taken from an input-capable part when one exists, so its
                // InputSecurity holds a real value to seed the Input column.
                if (inputComponents.Count > 0)
                {
                    isShowInputColumn = true;
                    copyComponent = inputComponents[0].Clone() as PartObjectComponent;
                }                
                else if (displayComponents.Count > 0)
                {
                    isShowInputColumn = false;
                    copyComponent = displayComponents[0].Clone() as PartObjectComponent;
                }
                foreach (var comp in selectedComponents)
                {
                    if (comp is PartObjectComponent)
                    {
                         // Every PartObjectComponent in the original selection is merged into both
                         // masks, with a flag for whether that part has input security.
                         WindOINV3.CDC.Helper.UpadatePartLableCDCForSecurity(copyComponent.partDataCDC.DisplaySecurity, copyComponent.partDataCDC.InputSecurity, ref isSameDisplaySecurity, ref isSameInputSecurity, HasInputSecurityGroup(comp),(PartLabelCDC)(comp as PartObjectComponent).partDataCDC);
                    }
                }
                Init();
            }
        }

        /// <summary>
        /// The constructor does not return until the dialog is closed, because ShowDialog blocks;
        /// the dialog is disposed immediately afterwards.
        /// </summary>
        private void Init()
        {
            (DialogFactory.Default as DialogFactory).DialogType = WNVOI3Dialogs.ChangeSecurityGroupDialog;
            // DialogType must be set first, because CreateDialog builds whatever type the factory
            // currently holds.
            this.changeSecurityGroupDlg = (ChangeSecurityGroupDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(changeSecurityGroupDlg);
            InitializeSecurityTab();
            this.SubscribeEvents();
            // The grid and all handlers must be ready before this call, since nothing runs after
            // it until the dialog closes.
            this.changeSecurityGroupDlg.ShowDialog();
            this.changeSecurityGroupDlg.Dispose();
        }

        public void InitializeSecurityTab()
        {
            InitSecurityGroup(changeSecurityGroupDlg.dgvSecurityGroup);
            int displaySecurity, inputSecurity;
            // Screens carry only display security, so the input value is fixed at 0 in screen
            // mode.
            if(copyScreen != null)
            {
                displaySecurity = copyScreen.DisplaySecurity;
                inputSecurity = 0;
            }
            else
            {
                displaySecurity = copyComponent.partDataCDC.DisplaySecurity;
                inputSecurity = copyComponent.partDataCDC.InputSecurity;
            }
            WindOINV3.CDC.Helper.SetSecurityGroupDataGridView(displaySecurity, inputSecurity, isSameDisplaySecurity, isSameInputSecurity, isShowInputColumn, changeSecurityGroupDlg.dgvSecurityGroup);
            // Called once per dialog from Init; calling InitializeSecurityTab again would attach
            // these handlers a second time.
            SecuritySubscribeEvents();
        }

        private void SecuritySubscribeEvents()
        {
            changeSecurityGroupDlg.btnOpenSecuritySettings.Click += btnOpenSecuritySettings_Click;
            changeSecurityGroupDlg.btnPermittedOnGrid.Click += btnPermittedOnGrid_Click;
            changeSecurityGroupDlg.btnProhibitedOnGrid.Click += btnProhibitedOnGroup_Click;
            changeSecurityGroupDlg.dgvSecurityGroup.CellDoubleClick += dgvSecurityGroup_CellDoubleClick;
            changeSecurityGroupDlg.dgvSecurityGroup.CellMouseDown += dgvSecurityGroup_CellMouseDown;
        }

        /// <summary>
        /// Any grid edits are saved into the working copy first, because the grid is rebuilt from
        /// the copy after the group dialog and unsaved edits would otherwise be lost.
        /// </summary>
        private void btnOpenSecuritySettings_Click(object sender, EventArgs e)
        {
            if (copyScreen == null)
            {
                WNVHelpFile.UpdateSecurityDataInComponent(copyComponent.partDataCDC, changeSecurityGroupDlg.dgvSecurityGroup, isShowInputColumn);
            }
            else
            {
                SaveSecurityInfo(copyScreen);
            }
            // The row count from before the group dialog is kept so SetSelectedCells can restore
            // the selection against the old layout.
            int rowCount = changeSecurityGroupDlg.dgvSecurityGroup.RowCount;

            WNVHelpFile.GetSelectedCells(changeSecurityGroupDlg.dgvSecurityGroup, isShowInputColumn);
            GroupPasswordCDC groupPass = new GroupPasswordCDC();
            // A GroupID of -1 is passed for a group that has no ID yet.
            groupPass.GroupID = -1;
            NewSecurityGroupDialogHandler createNewSecurityGroupDlg = new NewSecurityGroupDialogHandler(-1, false, UserManagerCDC.Instance.AllSecurityGroupsArry, true, groupPass);
            int displaySecurity = 0;
            int inputSecurity = 0;
            if (copyScreen == null)
            {
                displaySecurity = copyComponent.partDataCDC.DisplaySecurity;
                inputSecurity = copyComponent.partDataCDC.InputSecurity;
            }
            else
            {
                displaySecurity = copyScreen.DisplaySecurity;
            }
            // The grid is refilled from the copy so groups added in the security settings dialog
            // appear with the saved values.
            WindOINV3.CDC.Helper.SetSecurityGroupDataGridView(displaySecurity, inputSecurity, isSameDisplaySecurity, isSameInputSecurity, isShowInputColumn, changeSecurityGroupDlg.dgvSecurityGroup);
            WNVHelpFile.SetSelectedCells(changeSecurityGroupDlg.dgvSecurityGroup, isShowInputColumn, rowCount);
        }
        private void btnPermittedOnGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // The exception is logged and not rethrown, so a failure leaves the dialog open.
                WNVHelpFile.SecurityPermittedOnGridClick(changeSecurityGroupDlg.dgvSecurityGroup, 1);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void btnProhibitedOnGroup_Click(object sender, EventArgs e)
        {
            try
            {
                WNVHelpFile.SecurityProhibitedOnGroupClick(changeSecurityGroupDlg.dgvSecurityGroup, 1);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void dgvSecurityGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewX dgvSecurityGroup = (DataGridViewX)sender;
            try
            {
                WNVHelpFile.SecurityCellDoubleClick(dgvSecurityGroup, e);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        private void dgvSecurityGroup_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            var dgvSecurityGroup = (DataGridViewX)sender;
            try
            {
                // Opens the grid's context menu on mouse down; errors are logged the same way as
                // the other grid handlers.
                WNVHelpFile.DisplayContextMenu(dgvSecurityGroup, e, 1, changeSecurityGroupDlg.contextMenu, changeSecurityGroupDlg.btnContextMenuOnDgv);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The column order is a contract: SaveSecurityInfo reads the group number from cell 0 and
        /// the display setting from cell 2, and the Input column is index 3 when present.
        /// </summary>
        private void InitSecurityGroup(DataGridViewX dgvSecurityGroup)
        {
            DataGridViewCellStyle alignStyle = new DataGridViewCellStyle();
            alignStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvSecurityGroup.Columns.Clear();
            dgvSecurityGroup.AutoGenerateColumns = false;

            var dgvColumnNo = WindOINV3.CDC.Helper.CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_GROUP_NO_COLUMN_50"), alignStyle);
            (dgvColumnNo as DataGridViewTextBoxColumn).AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            (dgvColumnNo as DataGridViewTextBoxColumn).DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            (dgvColumnNo as DataGridViewTextBoxColumn).Width = 50;
            dgvSecurityGroup.Columns.Add((dgvColumnNo as DataGridViewTextBoxColumn));


            var dgvColumnName = WindOINV3.CDC.Helper.CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_GROUP_NAME_COLUMN_50"), alignStyle);
            (dgvColumnName as DataGridViewTextBoxColumn).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            (dgvColumnName as DataGridViewTextBoxColumn).Width = 303;
            dgvSecurityGroup.Columns.Add((dgvColumnName as DataGridViewTextBoxColumn));

            var dgvColumnDisplay = WindOINV3.CDC.Helper.CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_GROUP_DISPLAY_COLUMN_50"), alignStyle);
            (dgvColumnDisplay as DataGridViewTextBoxColumn).AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            (dgvColumnDisplay as DataGridViewTextBoxColumn).DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            (dgvColumnDisplay as DataGridViewTextBoxColumn).Width = 60;
            dgvSecurityGroup.Columns.Add((dgvColumnDisplay as DataGridViewTextBoxColumn));
            // The Input column exists only when at least one selected part has input security, so
            // grid helpers are told isShowInputColumn to match.
            if (isShowInputColumn)
            {
                var dgvColumnInput = WindOINV3.CDC.Helper.CreateDataGridViewColumn(XMLResourceManager.Default.GetMLString("WNV_SECURITY_SETTINGS_GROUP_INPUT_COLUMN_50"), alignStyle);
                (dgvColumnInput as DataGridViewTextBoxColumn).AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                (dgvColumnInput as DataGridViewTextBoxColumn).DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                (dgvColumnInput as DataGridViewTextBoxColumn).Width = 60;
                dgvSecurityGroup.Columns.Add((dgvColumnInput as DataGridViewTextBoxColumn));
            }           
        }

        private void SubscribeEvents()
        {
            this.changeSecurityGroupDlg.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.changeSecurityGroupDlg.btnOk.Click += new System.EventHandler(this.btnOK_Click);
        }
        /// <summary>
        /// The grid is applied to each original item, not to the working copy, so every selected
        /// screen or part receives the same edited settings.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            changeSecurityGroupDlg.DialogResult = System.Windows.Forms.DialogResult.OK;
            if (selectedScreens != null)
            {
                foreach (var screen in selectedScreens)
                {
                    // Each screen is saved on its own, so indeterminate rows keep that screen's
                    // existing bit instead of a shared value.
                    SaveSecurityInfo(screen);
                }
            }
            else
            {
                foreach (var comp in selectedComponents)
                {
                    if (comp is PartObjectComponent)
                    {
                        // Every PartObjectComponent in the selection is updated and its row in the
                        // object list refreshed; other component types are skipped.
                        WNVHelpFile.UpdateSecurityDataInComponent((comp as PartObjectComponent).partDataCDC, changeSecurityGroupDlg.dgvSecurityGroup, isShowInputColumn);
                        ObjectListManager.Default.UpdateRow(comp);
                    }
                }
            }
            changeSecurityGroupDlg.Close();
        }

        /// <summary>
        /// Builds the display mask from the grid, starting with all 16 bits set, so any row that is
        /// neither prohibited nor indeterminate stays permitted.
        /// </summary>
        private void SaveSecurityInfo(ScreenPropertyComponent screen)
        {

            int groupNumber;
            int tempDisplay = 65535;
            for (int i = 0; i < changeSecurityGroupDlg.dgvSecurityGroup.Rows.Count; i++)
            {
                groupNumber =(int) changeSecurityGroupDlg.dgvSecurityGroup.Rows[i].Cells[0].Value;
                // A prohibited row clears the bit for its group number; for example, prohibiting
                // group 3 turns 65535 into 65527.
                if (changeSecurityGroupDlg.dgvSecurityGroup.Rows[i].Cells[2].Value == SecuritySettings.Prohibited)
                {
                    //Prohibited
                    BitOperations.SetBitAtPosition(ref tempDisplay, groupNumber, false);
                }
                else if (changeSecurityGroupDlg.dgvSecurityGroup.Rows[i].Cells[2].Value == string.Empty)
                {
                    //Indeterminate
                    BitOperations.SetBitAtPosition(ref tempDisplay, groupNumber, BitOperations.GetBitAtPosition(screen.DisplaySecurity, groupNumber));
                }
            }
            screen.DisplaySecurity = tempDisplay;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without saving leaves the originals untouched, because only the working copy
            // ever received grid edits.
            changeSecurityGroupDlg.Close();
        }

        private bool HasInputSecurityGroup(IComponent component)
        {
            bool hasInputSecurityGroup = false;
            // Because && binds tighter than ||, the GroupComponent cast is reached only when
            // ComponentType is "GROUP", and only the listed special group types count.
            if (component.ComponentType == "BITBUTTON" || component.ComponentType == "WORDBUTTON" || component.ComponentType == "GOTOSCREENBUTTON"
                || component.ComponentType == "PRINTBUTTON" || component.ComponentType == "KEYBUTTON" || component.ComponentType == "MULTIBUTTON" ||
                component.ComponentType == "SELECTORSWITCH" || component.ComponentType == "POTENTIOMETER" || component.ComponentType == "NUMERICALINPUT"
                || component.ComponentType == "CHARACTERINPUT" || component.ComponentType == "DATALOGDISPLAY" ||
                component.ComponentType == "GROUP" && (((GroupComponent)component).SpecialGroupComponentType == "ALARMLISTDISPLAY"
                || ((GroupComponent)component).SpecialGroupComponentType == "ALARMLOGDISPLAY"
                || ((GroupComponent)component).SpecialGroupComponentType == "VIDEODISPLAY" 
                || ((GroupComponent)component).SpecialGroupComponentType == "DATALOGDISPLAY"))
            {
                hasInputSecurityGroup = true;
            }
            return hasInputSecurityGroup;
        }
    }
}
