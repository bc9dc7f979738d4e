/*
 * An editor dialog limited to analog and digital I/O expansion modules, built on
 * ExpansionModuleEditor, that adds an OK/Cancel bar and hides the base editor's cartridge,
 * temperature, HMI and communication panels. The constructor lays out the controls, localizes them
 * and snapshots each line's FAS expansion data. After that the user edits through mouse,
 * double-click and keyboard handlers that route to the parameter display, the analog configuration
 * dialog and filtered copy/paste. On closing with OK, VerifyExpansionModuleForClosingForm checks
 * 5V current, lateral width, module count and analog configuration, and keeps the form open if any
 * check fails. Any other close writes the snapshot back and rebuilds the ladder's module info.
 * VerifyExpansionModuleForCODcreation runs the same limits without dialogs and returns an
 * NV4IFReturnValue code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CommonClasses.DataClasses.ErrorLogHandler;
using DevComponents.DotNetBar;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Serialization;
using WindLDR.Serialization.ExpansionModules;


namespace WINDLDR
{
    /// <summary>
    /// Most limits (allowable current, lateral width, CPU name) are chosen from
    /// GlobalFunctions.PLCType, with separate values for FC6A_C16 and FC6A_C40.
    /// </summary>
    public class ExpansionModuleEditorHGxG_V : ExpansionModuleEditor
    {
        #region Controls
        protected PanelEx panelDialogButtonArea;
        protected ButtonX btnDlgCancel;
        protected ButtonX btnDlgOK;
        #endregion
        /// <summary>
        /// One FAS data block per module line, filled by ExpansionModuleDataBackup in the
        /// constructor. Entry i holds the block read for line i + 1, and ExpansionModuleDataRestore
        /// indexes it the same way.
        /// </summary>
        protected List<byte[]> expansionModuleDataBackUp = new List<byte[]>();
        /// <summary>
        /// Number of module lines that are backed up and restored. Restore indexes
        /// expansionModuleDataBackUp from 0 to this count minus one, so both loops must use the
        /// same value.
        /// </summary>
        protected readonly int MAX_EXPANSION_MODULE_NUM = 4;
        #region Constructor
        public ExpansionModuleEditorHGxG_V(ILadder ladder)
            : base(ladder)
        {
            // Title passed to every message box this class shows, including the checkbox warning.
            MsgBoxTitleName = "WindO/I-NV4";

            // The controls must exist before UpdateStrings runs, so that the new OK and Cancel
            // buttons are included in the text update.
            SetComponentsForHGxG();
            MultiLanguage.Default.UpdateStrings(this);
            // Taken after construction and before any user edit, so that a Cancel close can return
            // FAS data to the state the dialog opened with.
            ExpansionModuleDataBackup();
        }
        #endregion
        /// <summary>
        /// Creates the bottom OK/Cancel bar, hides the base editor's panels and buttons that this
        /// variant does not use, and fixes the form's size. Layout is suspended while controls are
        /// added and positioned, and resumed at the end.
        /// </summary>
        protected void SetComponentsForHGxG()
        {
            this.panelDialogButtonArea = new DevComponents.DotNetBar.PanelEx();
            this.btnDlgOK = new DevComponents.DotNetBar.ButtonX();
            this.btnDlgCancel = new DevComponents.DotNetBar.ButtonX();

            this.panelDialogButtonArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDialogButtonArea
            // 
            this.panelDialogButtonArea.AutoScroll = false;
            this.panelDialogButtonArea.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDialogButtonArea.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDialogButtonArea.Controls.Add(this.btnDlgOK);
            this.panelDialogButtonArea.Controls.Add(this.btnDlgCancel);
            this.panelDialogButtonArea.Dock = System.Windows.Forms.DockStyle.Bottom;
            // The bar is 40 pixels high and docked to the bottom, so its width follows the form.
            // Only the height here matters once docking takes effect.
            this.panelDialogButtonArea.Size = new System.Drawing.Size(this.Width, 40);
            this.panelDialogButtonArea.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelDialogButtonArea.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelDialogButtonArea.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelDialogButtonArea.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDialogButtonArea.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDialogButtonArea.Style.GradientAngle = 90;
            // 
            // btnDlgOK
            // 
            this.btnDlgOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDlgOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnDlgOK.AutoSize = true;
            this.btnDlgOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btnDlgOK.Location = new System.Drawing.Point(15, 10);
            this.btnDlgOK.Name = "btnDlgOK";
            this.btnDlgOK.Size = new System.Drawing.Size(75, 20);
            this.btnDlgOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDlgOK.TabIndex = 100;
            this.btnDlgOK.Tag = "TXT=OK_0;";
            this.btnDlgOK.Text = "OK";
            // Only OK has a click handler, because it must set DialogResult.OK before closing.
            // Cancel works through CancelButton further down.
            this.btnDlgOK.Click += new System.EventHandler(this.btnDlgOK_Click);
            // 
            // btnDlgCancel
            // 
            this.btnDlgCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDlgCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnDlgCancel.AutoSize = true;
            this.btnDlgCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btnDlgCancel.Location = new System.Drawing.Point(100, 10);
            this.btnDlgCancel.Name = "btnDlgCancel";
            this.btnDlgCancel.Size = new System.Drawing.Size(75, 20);
            this.btnDlgCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDlgCancel.TabIndex = 101;
            this.btnDlgCancel.Tag = "TXT=CANCEL_0;";
            this.btnDlgCancel.Text = "Cancel";

            this.Controls.Add(this.panelDialogButtonArea);

            this.panelDialogButtonArea.ResumeLayout();


            // Makes Escape and the Cancel button close the form without DialogResult.OK, which
            // sends FormClosing into the restore branch.
            this.CancelButton = this.btnDlgCancel;

            // Panels for module kinds this editor does not offer are hidden, so that only the
            // configuration lines and the analog/digital parameter area remain.
            exPanelTemperatureModule.Visible = false;
            exPanelHMIModule.Visible = false;
            exPanelExpansionModule.Visible = false;
            exPanelAnalogCartridge.Visible = false;
            exPanelDigitalCartridge.Visible = false;
            exPanelCommCartridge.Visible = false;
            exPanelCartridgeBaseModule.Visible = false;
            exPanelCommunicationModule.Visible = false;

            // Verify and read-connection are hidden. Configure starts disabled and is enabled only
            // by ShowParameterDataForSelectedModule when an analog module is selected.
            btnVerify.Visible = false;
            btnReadModuleConn.Visible = false;
            btnConfigure.Enabled = false;

            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Size = new Size(1000, 685);

            // The minimum is set equal to the starting 1000x685 size, so the sizable border lets
            // the form grow but not shrink below it.
            this.MinimumSize = new Size(Size.Width, Size.Height);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.HelpButton = false;

            lblAllowableCurr5.Location = new System.Drawing.Point(13, 20);
            lblAllowableCurr24.Location = new System.Drawing.Point(13, 38);
            lblLateralDimension.Location = new System.Drawing.Point(13, 56);

            // Right-aligns the buttons with 20-pixel gaps, measured from the bar's client width at
            // this point. For example, with a width W and both buttons 75 wide, OK sits at W - 190
            // and Cancel at W - 95. The Right anchors keep that spacing when the form is resized
            // later.
            btnDlgOK.Location = new Point(this.panelDialogButtonArea.ClientSize.Width - (btnDlgOK.Width + btnDlgCancel.Width + 20 + 20), btnDlgOK.Top);
            btnDlgCancel.Location = new Point(this.panelDialogButtonArea.ClientSize.Width - (btnDlgCancel.Width + 20), btnDlgCancel.Top);
            this.ResumeLayout();
        }

        /// <summary>
        /// Runs the base load first and then turns Configure off again, so it stays off after
        /// loading until an analog module is selected.
        /// </summary>
        protected override void FC6AExpansionModuleEditor_Load(object sender, EventArgs e)
        {
            base.FC6AExpansionModuleEditor_Load(sender, e);
            btnConfigure.Enabled = false;
        }
        /// <summary>
        /// Left empty on purpose so that the base editor's activation handling does not run for
        /// this variant.
        /// </summary>
        protected override void FC6AExpansionModuleEditor_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only an OK close is validated: a failed check sets e.Cancel, so the dialog stays open
        /// for correction. Any other close, whether Cancel, Escape or the window's close box,
        /// discards the edits by restoring the FAS snapshot.
        /// </summary>
        protected override void FC6AExpansionModuleEditor_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if (!VerifyExpansionModuleForClosingForm())
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                ExpansionModuleDataRestore();
            }
        }
        /// <summary>
        /// Runs every check in turn instead of stopping at the first failure, so the user sees all
        /// problems in one attempt. Only the 5V, lateral dimension, module count and analog
        /// configuration checks make it return false. The 24V checks only warn.
        /// </summary>
        protected bool VerifyExpansionModuleForClosingForm()
        {
            bool retValue = true;
            int nominalCurrentFPR5V = 0, nominalCurrentFPR24V = 0, consumableCurrent5V = 0, consumableCurrent24V = 0;
            // nominalCurrentFPR5V receives the CPU's allowable 5V current and consumableCurrent5V
            // the sum over the configured modules. The 24V allowance filled here is not used,
            // because the 24V thresholds come from the next call.
            CalculateConsumableCurrent(ref nominalCurrentFPR5V, ref nominalCurrentFPR24V, ref consumableCurrent5V, ref consumableCurrent24V);

            int warningLow24V = 0, warningHigh24V = 0;
            // For FC6A_C40 this gives a low threshold of 50 and a high one of 150. For FC6A_C16
            // both are 150, so the low-threshold branch below can never be reached. For any other
            // type both stay 0, so any positive 24V draw takes the first branch.
            GetAllowableCurrentsForHGxG24V(ref warningLow24V, ref warningHigh24V);

            // Example on FC6A_C40: a 24V draw of 160 exceeds 150 and shows this warning. A draw of
            // 80 exceeds only 50 and shows the suppressible 50 mA warning instead. Neither case
            // blocks closing.
            if (warningHigh24V < consumableCurrent24V)
            {
                MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_WARNING_MESSAGE_01", "When all relay/transistor outputs for the expansion module are energized at the same time, the total current draw will exceed the maximum allowable current. Please take caution and do not program these relay/transistor outputs to energize at the same time."),
                    MsgBoxTitleName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            else if (warningLow24V < consumableCurrent24V)
            {
                ShowWarnigMessageFor24V();
            }

            // This is a hard error. Example: with the 130 allowance of FC6A_C16/C40, module draws
            // totalling 140 on the 5V line fail the check.
            if (nominalCurrentFPR5V < consumableCurrent5V)
            {
                MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_12", "The total current (5V) of configured modules exceeds the allowable current for 5V."),
                MsgBoxTitleName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);

                retValue = false;
            }

            double totalLateralDimension, allowLateralDimension;
            // Allowed width is 70 on FC6A_C16 and 93 otherwise. The total is the sum of the
            // analog/digital modules after the CPU.
            CalculateTotalAndAllowLateralDimension(out totalLateralDimension, out allowLateralDimension);

            if (allowLateralDimension < totalLateralDimension)
            {
                MessageBox.Show(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_081100_15", "The total lateral dimension of configured modules exceeds the allowable lateral dimension."),
                MsgBoxTitleName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
                retValue = false;
            }

            // A non-zero result means more analog/digital modules follow the CPU than
            // GetNoOfModulesSupportedByPLCWithoutBooster allows. The same limit is inserted into
            // the message.
            if (CheckLimitedNumber(ConfPanelLineCPU) != 0)
            {
                MessageBox.Show(string.Format(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_081100_16", "The maximum number of expansion modules is {0}."), fc6aExpansionModulesInfo.GetNoOfModulesSupportedByPLCWithoutBooster(ConfPanelLineCPU)),
                MsgBoxTitleName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
                retValue = false;
            }

            // Shows one message per unconfigured analog module and returns false if any exists.
            if (!VerifyAnalogIOModuleConfiguration())
            {
                retValue = false;
            }

            return retValue;

        }
        /// <summary>
        /// Shows the 50 mA caution unless it was turned off earlier. The "do not show again" choice
        /// is stored in the module configuration section of the INI file at
        /// LadderSerialiser.INIFilePath.
        /// </summary>
        protected void ShowWarnigMessageFor24V()
        {
            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            // A missing key reads as 0, so the message shows until the user ticks the checkbox
            // once.
            if (iniFile.ReadValue("Module Configuration Editor", "HG5GV_May_Exceed_50mA", 0) == 1)
            {
                return;
            }

            MessageBoxWithCheckBox msgBox = new MessageBoxWithCheckBox(resourceManager.GetMLString("MODULE_CONFIGURATION_WARNING_MESSAGE_02", "When HG5G-V is used, make sure that the output current amount does not exceed 50 mA."),
                MsgBoxTitleName,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);

            msgBox.ShowDialog();
            // The choice is saved only when the box was ticked. The value written is "1", which is
            // the value the read above compares against.
            if (msgBox.IsEnableDonotShowAgain)
            {
                iniFile.WriteValue("Module Configuration Editor", "HG5GV_May_Exceed_50mA", "1");
            }
        }
        /// <summary>
        /// Applies the closing checks without any dialog and returns a status code. Count and
        /// lateral width are checked first and both give ModuleNumberExceededError. After that,
        /// only the 24V high threshold is compared, and exceeding it gives Warning rather than an
        /// error.
        /// </summary>
        public int VerifyExpansionModuleForCODcreation()
        {
            if (CheckLimitedNumber(ConfPanelLineCPU) != 0)
            {
                return NV4IFReturnValue.ModuleNumberExceededError;
            }
            
            double maxLateralDimension, allowLateralDimension;
            CalculateTotalAndAllowLateralDimension(out maxLateralDimension, out allowLateralDimension);
            // Too wide a layout is reported with the same code as too many modules, so callers
            // cannot tell the two failures apart.
            if (allowLateralDimension < maxLateralDimension)
            {
                return NV4IFReturnValue.ModuleNumberExceededError;
            }

            int nominalCurrentFPR5V = 0, nominalCurrentFPR24V = 0, consumableCurrent5V = 0, consumableCurrent24V = 0;
            CalculateConsumableCurrent(ref nominalCurrentFPR5V, ref nominalCurrentFPR24V, ref consumableCurrent5V, ref consumableCurrent24V);

            int warningLow24V = 0, warningHigh24V = 0;
            GetAllowableCurrentsForHGxG24V(ref warningLow24V, ref warningHigh24V);

            // The low 24V threshold (50 on FC6A_C40) has no effect here: only the high threshold
            // changes the result.
            if (warningHigh24V < consumableCurrent24V)
            {
                return NV4IFReturnValue.Warning;
            }
            
            return NV4IFReturnValue.Success;
        }

        /// <summary>
        /// Walks the CPU line's module list and reports each analog module whose
        /// IsAnalogModuleConfigured flag is false. Each failure gets its own message naming the
        /// slot from GetSlotNo, so several messages can appear in a row.
        /// </summary>
        protected bool VerifyAnalogIOModuleConfiguration()
        {
            bool retValue = true;
            for (int index = 0; index < fc6aExpansionModulesInfo.FC6AExpansionModuleList[ConfPanelLineCPU].Count; index++)
            {
                if (fc6aExpansionModulesInfo.FC6AExpansionModuleList[ConfPanelLineCPU][index] is FC6AAnalogIOModule)
                {
                    // The type test above uses fc6aExpansionModulesInfo's list, while the cast
                    // here reads listOfConfiguredModules at the same index. The two lists are
                    // expected to line up position by position.
                    if (!((FC6AAnalogIOModule)listOfConfiguredModules[ConfPanelLineCPU][index]).IsAnalogModuleConfigured)
                    {
                        int slotNo = fc6aExpansionModulesInfo.GetSlotNo(ConfPanelLineCPU, index);
                        MessageBox.Show(string.Format(resourceManager.GetMLString("MODULE_CONFIGURATION_ERROR_MESSAGE_09", "There are unconfigured settings in the module on slot {0}."), (slotNo)),
                            MsgBoxTitleName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        retValue = false;
                    }
                }

            }

            return retValue;
        }

        /// <summary>
        /// Counts only the analog and digital I/O modules placed after the CPU on the given line.
        /// It returns -1 when that count exceeds the limit for the line and 0 otherwise. Example:
        /// if the limit were 4, a CPU followed by five I/O modules returns -1, and by four returns
        /// 0.
        /// </summary>
        protected override int CheckLimitedNumber(int lineIndex)
        {
            int sensorCount = 0;
            // Starts one past the CPU's position, so the CPU and anything before it are never
            // counted.
            for (int nModuleIndex = fc6aExpansionModulesInfo.GetCPUModuleIndex() + 1; nModuleIndex < listOfConfiguredModules[lineIndex].Count; nModuleIndex++)
            {
                string strCurrSelection = listOfConfiguredModules[lineIndex][nModuleIndex].FC6AExpansionModuleType;

                if (FC6AExpansionModulesInfo.IsAnalogIOModule(strCurrSelection) ||
                    FC6AExpansionModulesInfo.IsDigitalIOModule(strCurrSelection))
                {
                    sensorCount++;
                }
            }

            if (sensorCount > fc6aExpansionModulesInfo.GetNoOfModulesSupportedByPLCWithoutBooster(lineIndex))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Fills the 5V/24V allowances from GetAllowableCurrents, then sums the
        /// Consumed5VLineCurrent and Consumed24VLineCurrent catalog columns over the CPU line's
        /// analog and digital modules. A module type with no catalog row adds nothing.
        /// </summary>
        protected override void CalculateConsumableCurrent(ref int Allowable5VCurrentForCPU, ref int Allowable24VCurrentForCPU, ref int consumable5VCurrent, ref int consumable24VCurrent)
        {
           
            // The allowances are only assigned for FC6A_C16 and FC6A_C40. For other types the
            // caller's initial values (0 at both call sites) pass through unchanged.
            GetAllowableCurrents(ref Allowable5VCurrentForCPU, ref Allowable24VCurrentForCPU);

            consumable5VCurrent = 0;
            consumable24VCurrent = 0;

            // Loads the module catalog lazily. The same load also happens in
            // CalculateTotalAndAllowLateralDimension, whichever runs first.
            if (FC6AExpansionModuleList == null)
            {
                FC6AExpansionModuleList = ConfigurationManager.Instance.GetFC6AExpansionModuleList();
            }

            // Starts at index 0 rather than after the CPU. Entries still count only when their
            // type passes the analog/digital test below.
            for (int moduleIndex = 0; moduleIndex < listOfConfiguredModules[ConfPanelLineCPU].Count; moduleIndex++)
            {
                // Looks up the catalog row whose ModuleTypeNo matches the module's type string.
                // Only the first match is used.
                DataRow[] foundRows = FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + listOfConfiguredModules[ConfPanelLineCPU][moduleIndex].FC6AExpansionModuleType + "'");

                if (foundRows.Length != 0)
                {
                    string strCurrSelection = listOfConfiguredModules[ConfPanelLineCPU][moduleIndex].FC6AExpansionModuleType;

                    if (FC6AExpansionModulesInfo.IsAnalogIOModule(strCurrSelection) || 
                        FC6AExpansionModulesInfo.IsDigitalIOModule(strCurrSelection))
                    {
                        // Catalog values are converted with Convert.ToInt32, so each row's current
                        // columns must hold whole numbers.
                        consumable5VCurrent += Convert.ToInt32(((FC6AExpansionModuleList.ModuleRow)foundRows[0]).Consumed5VLineCurrent);
                        consumable24VCurrent += Convert.ToInt32(((FC6AExpansionModuleList.ModuleRow)foundRows[0]).Consumed24VLineCurrent);
                    }
                }
            }
        }
        /// <summary>
        /// Sets OK before closing so that FormClosing runs the verification branch. If verification
        /// fails the close is cancelled and the form stays open.
        /// </summary>
        protected void btnDlgOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Writes "total / allowable" to the lateral dimension label with one decimal place and
        /// invariant formatting. For example, a total of 62.5 against 70 on FC6A_C16 shows the
        /// values 62.5 and 70.0.
        /// </summary>
        protected override void UpdateCurrentForLateralDimension()
        {
            double allowLateralDimension, totalLateralDimension;
            CalculateTotalAndAllowLateralDimension(out totalLateralDimension, out allowLateralDimension);
            string strTotalLateralDimension = totalLateralDimension.ToString("F1", CultureInfo.InvariantCulture);
            string strAllowLateralDimension = allowLateralDimension.ToString("F1", CultureInfo.InvariantCulture);
            string strMessage = resourceManager.GetMLString("MODULE_CONFIGURATION_LATERAL_DIMENSION_0", "Allowable Lateral Dimension: {0}mm / {1}mm");
            lblLateralDimension.Text = string.Format(strMessage, strTotalLateralDimension, strAllowLateralDimension);
        }
        /// <summary>
        /// The allowance is a fixed width per PLC type. The total adds the LateralDimension catalog
        /// column for each analog/digital module after the CPU on the CPU line.
        /// </summary>
        protected override void CalculateTotalAndAllowLateralDimension(out double totalLateralDimension, out double allowLateralDimension)
        {
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_C16)
            {
                allowLateralDimension = 70;
            }
            else
            {
                allowLateralDimension = 93;
            }

            totalLateralDimension = 0;

            if (FC6AExpansionModuleList == null)
            {
                FC6AExpansionModuleList = ConfigurationManager.Instance.GetFC6AExpansionModuleList();
            }
            // As in CheckLimitedNumber, the CPU's own width is never added, because counting
            // starts one past its index.
            for (int moduleIndex = fc6aExpansionModulesInfo.GetCPUModuleIndex() + 1; moduleIndex < listOfConfiguredModules[ConfPanelLineCPU].Count; moduleIndex++)
            {
                DataRow[] foundRows = FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + listOfConfiguredModules[ConfPanelLineCPU][moduleIndex].FC6AExpansionModuleType + "'");

                if (foundRows.Length != 0)
                {
                    string strCurrSelection = listOfConfiguredModules[ConfPanelLineCPU][moduleIndex].FC6AExpansionModuleType;
                    if (FC6AExpansionModulesInfo.IsAnalogIOModule(strCurrSelection) ||
                        FC6AExpansionModulesInfo.IsDigitalIOModule(strCurrSelection))
                    {
                        string strLateralDimension = ((FC6AExpansionModuleList.ModuleRow)foundRows[0]).LateralDimension;
                        // The catalog stores the width as text and parses it with the invariant
                        // culture. A value such as "35.5" therefore reads as 35.5 under any UI
                        // culture. Example: modules of 35.0 and 40.0 total 75.0, which is over 70
                        // on FC6A_C16 but within 93 on other types.
                        totalLateralDimension += Convert.ToDouble(strLateralDimension, CultureInfo.InvariantCulture);
                    }
                }
            }
        }

        /// <summary>
        /// Delete, Ctrl+C and Ctrl+V run the editor action and then still pass the key to the base
        /// class. Ctrl+F opens the analog configuration dialog and returns true, so the key goes no
        /// further.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Delete:
                    DeleteSelection();
                    break;
                case Keys.C | Keys.Control:
                    CopySelection();
                    break;
                case Keys.V | Keys.Control:
                    PasteSelection();
                    break;
                case Keys.F | Keys.Control:
                    ShowConfigurationDialog();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Both FC6A_C16 and FC6A_C40 get the same 130 (5V) and 150 (24V) allowances. Any other PLC
        /// type leaves the ref arguments as the caller passed them.
        /// </summary>
        protected override void GetAllowableCurrents(ref int Allowable5VCurrentForCPU, ref int Allowable24VCurrentForCPU)
        {
            EnumPLCTypes plcType = GlobalFunctions.PLCType;
            if (plcType == EnumPLCTypes.FC6A_C16 || plcType == EnumPLCTypes.FC6A_C40)
            {
                Allowable5VCurrentForCPU = 130;
                Allowable24VCurrentForCPU = 150;
            }
        }

        /// <summary>
        /// Produces the two 24V thresholds used by the closing and code-returning checks: a low one
        /// that triggers the caution and a high one that triggers the stronger warning. The high
        /// value is always the CPU's 24V allowance.
        /// </summary>
        private void GetAllowableCurrentsForHGxG24V(ref int warningLow, ref int warningHigh)
        {
            int Allowable5VCurrentForCPU = 0, Allowable24VCurrentForCPU = 0;
            GetAllowableCurrents(ref Allowable5VCurrentForCPU, ref Allowable24VCurrentForCPU);
            EnumPLCTypes selectedPLCType = GlobalFunctions.PLCType;
            if (selectedPLCType == EnumPLCTypes.FC6A_C16)
            {
                warningLow = Allowable24VCurrentForCPU;
                warningHigh = Allowable24VCurrentForCPU;
            }
            else if (selectedPLCType == EnumPLCTypes.FC6A_C40)
            {
                // On FC6A_C40 the caution starts at 50, which matches the 50 mA figure in
                // ShowWarnigMessageFor24V's text.
                warningLow = 50;
                warningHigh = Allowable24VCurrentForCPU;
            }
        }
        /// <summary>
        /// Returns the CPU model name shown in lblSlotInfo when the CPU cell is selected. Unlike
        /// GetDetailedCPUName, any type other than FC6A_C16 and FC6A_C40 gets an empty string.
        /// </summary>
        protected string GetCurrentCPUModuleName()
        {
            EnumPLCTypes selectedPLCType = GlobalFunctions.PLCType;
            if (selectedPLCType == EnumPLCTypes.FC6A_C16)
            {
                return "HG2G-V";
            }
            else if (selectedPLCType == EnumPLCTypes.FC6A_C40)
            {
                return "HG5G/4G/3G-V";
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Left empty so that the base class's cartridge display is never updated; the cartridge
        /// panels stay hidden.
        /// </summary>
        protected override void UpdateCartridgeConfigurationDisplay(bool isSlotSelected, bool isSlotDisplayed = true)
        {

        }
        /// <summary>
        /// Selects the clicked module and refreshes its parameter view on any mouse button. On a
        /// right-click over the selected module it builds a context menu whose visible items depend
        /// on the cell contents and the editor mode. isContextMenuIsVisible blocks a second menu
        /// while one is considered open and is cleared when a click does not reach the menu path.
        /// </summary>
        protected override void configurationPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if (!(sender is ConfigurationPanel))
            {
                return;
            }
            ConfigurationPanel senderpanel = (ConfigurationPanel)sender;

            // The sender is one row of the table layout, and the row is mapped to a module line.
            // Clicks on rows with no line, such as spacer rows, are ignored.
            int lineIndex = ConversionFromRowNumToModuleLine(GetConfigurationPanelRow(senderpanel));
            if (lineIndex == NON_SELECTED)
            {
                return;
            }

            // selectedSlot is reset so that no cartridge slot stays selected when the view changes
            // to another module.
            int panelIndex = configurationPanel[lineIndex].GetModuleSelectIndex();
            selectedSlot = -1;
            ShowParameterDataForSelectedModule(lineIndex, panelIndex);
            if (e.Button == MouseButtons.Right &&
                !isContextMenuIsVisible &&
                configurationPanel[lineIndex].IsMouseOverForSelectModule(System.Windows.Forms.Cursor.Position, panelIndex))
            {
                Point position = configurationPanel[lineIndex].PointToClient(System.Windows.Forms.Cursor.Position);
                // An empty cell (no tag name) gets a menu with every item hidden except item 5,
                // and item 5 shows only in Edit mode.
                if (string.IsNullOrEmpty(configurationPanel[lineIndex].GetTagName(panelIndex)))
                {
                    ContextMenu menu = InitializeModuleContextMenu();
                    menu.MenuItems[0].Visible = false;
                    menu.MenuItems[1].Visible = false;
                    menu.MenuItems[2].Visible = false;
                    menu.MenuItems[3].Visible = false;
                    menu.MenuItems[4].Visible = false;
                    menu.MenuItems[5].Visible = MainController.mainForm.EditorMode == EnumEditorMode.Edit;
                    menu.MenuItems[6].Visible = false;
                    menu.Show(configurationPanel[lineIndex], new Point(position.X, position.Y), LeftRightAlignment.Right);
                    return;
                }

                // The panel position is converted to an index into listOfConfiguredModules,
                // because the two may differ on a line.
                int selectedPanelIndexToModuleIndex = ConvertPanelIndexToModuleIndex(lineIndex, panelIndex);
                ContextMenu menu2 = InitializeModuleContextMenu();

                // PID modules set the flag too but then hit the final else below and return
                // without a menu.
                if (listOfConfiguredModules[lineIndex][selectedPanelIndexToModuleIndex] is FC6AAnalogIOModule ||
                    listOfConfiguredModules[lineIndex][selectedPanelIndexToModuleIndex] is FC6ADigitalModule ||
                                        listOfConfiguredModules[lineIndex][selectedPanelIndexToModuleIndex] is FC6APIDModule)
                {
                    isContextMenuIsVisible = true;
                }
                // If selected cell is CPU, don't show the context menu
                if (listOfConfiguredModules[lineIndex][selectedPanelIndexToModuleIndex] is FC6ACPUModule)
                {
                    // The CPU cell returns before showing a menu and before the flag is cleared.
                    return;
                }

                else if (listOfConfiguredModules[lineIndex][selectedPanelIndexToModuleIndex] is FC6ADigitalModule)
                {
                    // Digital modules hide items 0, 3 and 6. Analog modules hide only 3 and 6, so
                    // item 0 remains available for them alone.
                    menu2.MenuItems[0].Visible = false;
                    menu2.MenuItems[3].Visible = false;
                    menu2.MenuItems[6].Visible = false;
                }
                else if (listOfConfiguredModules[lineIndex][selectedPanelIndexToModuleIndex] is FC6AAnalogIOModule)
                {
                    menu2.MenuItems[3].Visible = false;
                    menu2.MenuItems[6].Visible = false;
                }
                else
                {
                    // Any other module kind gets no menu.
                    return;
                }


                // Outside Edit mode, items 0 to 5 are hidden in addition to the type-specific
                // ones, so none of the editing entries can be used while monitoring.
                if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
                {
                    menu2.MenuItems[0].Visible = false;
                    menu2.MenuItems[1].Visible = false;
                    menu2.MenuItems[2].Visible = false;
                    menu2.MenuItems[3].Visible = false;
                    menu2.MenuItems[4].Visible = false;
                    menu2.MenuItems[5].Visible = false;

                    menu2.Show(configurationPanel[lineIndex], new Point(position.X, position.Y), LeftRightAlignment.Right);
                    return;
                }
                menu2.Show(configurationPanel[lineIndex], new Point(position.X, position.Y), LeftRightAlignment.Right);
                return;
            }

            // Reached by left-clicks and by right-clicks that are not over the selected module,
            // which re-arms the context menu for the next right-click.
            isContextMenuIsVisible = false;
        }
        /// <summary>
        /// Double-clicking a cell records its row as the current selection. If the catalog says the
        /// module is analog, it opens the configuration dialog, then refreshes the parameter view.
        /// Empty cells and unknown types find no catalog row, leave moduleType empty and open
        /// nothing.
        /// </summary>
        protected override void configurationPanel_CellDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iRow = GetConfigurationPanelRow((Control)sender);
            if (iRow != NON_SELECTED)
            {
                _mlp_selectRow = iRow;
                int lineIndex = ConversionFromRowNumToModuleLine(_mlp_selectRow);
                if (lineIndex != NON_SELECTED)
                {
                    String moduleType = string.Empty;
                    int panelIndex = configurationPanel[lineIndex].GetModuleSelectIndex();
                    // Uses FC6AExpansionModuleList directly, without the lazy load done in the
                    // calculation methods.
                    DataRow[] foundRows = FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + configurationPanel[lineIndex].GetTagName(panelIndex) + "'");
                    if (foundRows.Length != 0)
                    {
                        moduleType = ((FC6AExpansionModuleList.ModuleRow)foundRows[0]).ModuleType;
                    }

                    if (moduleType == AnalogIOModule)
                    {
                        OpenModuleConfigiratonDialog(lineIndex, panelIndex);
                    }

                    ShowParameterDataForSelectedModule(lineIndex, panelIndex);
                }
            }
        }
        /// <summary>
        /// Rebuilds the table of module lines from scratch whenever the line count changes, while
        /// keeping each existing line's collapsed or expanded state. Old controls are removed and
        /// disposed first. Then every row is recreated: spacer rows at odd indices, and at even
        /// indices a +/- button plus a ConfigurationPanel wired to the editor's click, drag and
        /// drop handlers.
        /// </summary>
        protected override void InitializeModuleConfigurationArea()
        {
            //Check previous row number visible.
            bool[] isModuleConfigurationLineVisible = null;

            if (configurationPanel != null)
            {
                isModuleConfigurationLineVisible = Enumerable.Repeat(true, _mlp_moduleLineNum).ToArray();

                int lowerModuleLineNum = (isModuleConfigurationLineVisible.Length < configurationPanel.Length) ? isModuleConfigurationLineVisible.Length : configurationPanel.Length;

                for (int moduleLineIndex = 0; moduleLineIndex < lowerModuleLineNum; moduleLineIndex++)
                {
                    isModuleConfigurationLineVisible[moduleLineIndex] = configurationPanel[moduleLineIndex].lineVisible;
                }
            }

            panelEx4.SuspendLayout();

            // A non-empty grid means an earlier build exists. Its panels are disposed and the
            // array slots set to null before the array is replaced below.
            if ((_multipleLinesPanel.ColumnCount != 0) || (_multipleLinesPanel.RowCount != 0))
            {
                //release TableLayoutPanel
                foreach (Control con in _multipleLinesPanel.Controls)
                {
                    _multipleLinesPanel.Controls.Remove(con);
                }
                for (int index = 0; index < configurationPanel.Length; index++)
                {
                    if (configurationPanel[index] != null)
                    {
                        configurationPanel[index].Dispose();
                        configurationPanel[index] = null;
                    }
                }
                _multipleLinesPanel.Controls.Clear();
            }

            if (panelEx4.Controls.Count > 0)
            {
                ReleaseResouceForPanelEX(panelEx4);
            }

            //TableLayoutPanelSettingForConfArea  
            configurationPanel = new ConfigurationPanel[_mlp_moduleLineNum];
            // Rows are derived from the line count by ConversionFromModuleLineToRowNum. The loop
            // below treats odd indices as spacers, so each line occupies an even-indexed row.
            _multipleLinesPanel.RowCount = ConversionFromModuleLineToRowNum(_mlp_moduleLineNum);
            _multipleLinesPanel.ColumnCount = 2;

            _multipleLinesPanel.Height = panelEx4.Height;
            _multipleLinesPanel.Width = panelEx4.Width;

            //Making ModuleConfigurationLine in TableLayoutPanel
            for (int index = 0; index < _multipleLinesPanel.RowCount; index++)
            {
                /*even row is empty area, and not display*/
                if ((index % 2) != 0)
                {
                    // Odd-indexed rows hold two zero-size, non-droppable panels. The one in column
                    // 1 is tagged TAG_BLANKPANEL_DROPAREA so that drag handlers can recognise the
                    // gap between lines.
                    Panel p = new Panel();
                    p.Width = 0;
                    p.Height = 0;
                    p.BackColor = Color.Transparent;
                    p.Margin = new Padding(0, 0, 0, 0);
                    p.AllowDrop = false;
                    _multipleLinesPanel.Controls.Add(p, 0, index);
                    Panel p2 = new Panel();
                    p2.Height = 0;
                    p2.BackColor = Color.Transparent;
                    p2.Margin = new Padding(0, 0, 0, 0);
                    p2.AllowDrop = false;
                    p2.Width = 0;
                    p2.Tag = TAG_BLANKPANEL_DROPAREA;
                    _multipleLinesPanel.Controls.Add(p2, 1, index);
                }
                /*OddRaw is ConfigurationArea & DeleteButton*/
                else
                {
                    bool isModuleConfigurationLineEnabled = true;

                    // With a single line there is nothing to collapse, so the button column gets a
                    // zero-width placeholder instead.
                    if (_mlp_moduleLineNum == 1)
                    {
                        Panel p = new Panel();
                        p.Width = 0;
                        p.BackColor = Color.Transparent;
                        _multipleLinesPanel.Controls.Add(p, 0, index);
                    }
                    else
                    {
                        Button buttonDelete = new Button();
                        // "-" means the line is shown and "+" means it is collapsed. On the first
                        // build there is no saved state, so every line starts with "-".
                        if ((isModuleConfigurationLineVisible == null) || (isModuleConfigurationLineVisible[ConversionFromRowNumToModuleLine(index)]))
                        {
                            buttonDelete.Text = "-";
                        }
                        else
                        {
                            buttonDelete.Text = "+";
                            isModuleConfigurationLineEnabled = false;
                        }
                        buttonDelete.Margin = new Padding(10, 0, 10, 0);
                        buttonDelete.TextAlign = ContentAlignment.MiddleCenter;
                        buttonDelete.Width = 25;
                        buttonDelete.Anchor = AnchorStyles.None;
                        buttonDelete.Click += new EventHandler(multipleLinesPanel_buttionClick);

                        _multipleLinesPanel.Controls.Add(buttonDelete, 0, index);
                    }

                    ConfigurationPanel mLPanel = new ConfigurationPanel(true);
                    mLPanel.AllowDrop = true;
                    mLPanel.Location = new Point(0, 0);
                    mLPanel.TabIndex = 0;
                    mLPanel.TabStop = false;
                    mLPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                    mLPanel.OnModuleMouseClick += configurationPanel_CellClick;
                    mLPanel.OnModuleMouseDoubleClick += configurationPanel_CellDoubleClick;
                    mLPanel.DragDrop += configurationPanel_DragDrop;
                    mLPanel.DragEnter += configurationPanel_DragEnter;
                    mLPanel.MouseDown += configurationPanel_MouseDown;
                    mLPanel.DragOver += configurationPanel_DragOver;
                    mLPanel.DragLeave += configurationPanel_DragLeave;
                    mLPanel.OnModuleDrag += configurationPanel_OnModuleDrag;
                    mLPanel.OnModuleDrop += configurationPanel_OnModuleDrop;
                    mLPanel.OnModuleMove += configurationPanel_OnModuleMove;
                    mLPanel.BackColor = Color.Transparent;
                    mLPanel.WrapContents = false;
                    mLPanel.FlowDirection = FlowDirection.LeftToRight;
                    // lineValue ties the panel to its module line. The panel is stored at that
                    // index in configurationPanel, which every later lookup by lineIndex depends
                    // on.
                    mLPanel.lineValue = ConversionFromRowNumToModuleLine(index);
                    mLPanel.lineVisible = isModuleConfigurationLineEnabled;

                    _multipleLinesPanel.Controls.Add(mLPanel, 1, index);
                    configurationPanel[mLPanel.lineValue] = mLPanel;
                }
            }

            // Both columns and all rows auto-size, so the zero-size spacers take no room and each
            // line grows to fit its modules.
            foreach (ColumnStyle colStyle in _multipleLinesPanel.ColumnStyles)
            {
                colStyle.SizeType = SizeType.AutoSize;
            }
            foreach (RowStyle rowStyle in _multipleLinesPanel.RowStyles)
            {
                rowStyle.SizeType = SizeType.AutoSize;
            }
            _multipleLinesPanel.Paint += multipleLinesPanel_Paint;
            panelEx4.Controls.Add(_multipleLinesPanel);
            panelEx4.ResumeLayout();
            panelEx4.Invalidate();

        }
        //------------------------------------------------------------
        // 機能：コンフィギュレーションスロットの設定画面を表示する
        //------------------------------------------------------------
        public override void ShowConfigurationDialog()
        {
            // Reached from the menu and from Ctrl+F in ProcessCmdKey. Nothing opens unless a row,
            // its line and a module cell are all selected and the cell's tag names an analog I/O
            // module.
            if (_mlp_selectRow != NON_SELECTED)
            {
                int lineIndex = ConversionFromRowNumToModuleLine(_mlp_selectRow);
                if (lineIndex != NON_SELECTED)
                {
                    int panelIndex = configurationPanel[lineIndex].GetModuleSelectIndex();
                    if (panelIndex > ConfigurationPanel.NON_SELECT_INDEX &&
                        FC6AExpansionModulesInfo.IsAnalogIOModule(configurationPanel[lineIndex].GetTagName(panelIndex)))
                    {
                        OpenModuleConfigiratonDialog(lineIndex, panelIndex);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the right-hand parameter area for the selected cell. Empty cells clear the area
        /// and disable Configure. The CPU cell shows its model name. HMI cells show nothing. Analog
        /// cells show analog data and enable Configure, and digital cells show their I/O address
        /// table.
        /// </summary>
        protected override void ShowParameterDataForSelectedModule(int lineIndex, int panelIndex)
        {
            // Called first so that the main form updates its control states even when the method
            // returns early for an unselected line.
            MainController.mainForm.EnableDisableControls();
            lblSlotInfo.Text = string.Empty;

            if (lineIndex == NON_SELECTED)
            {
                return;
            }

            // Outside Edit mode the monitored device list is cleared before the new module is
            // shown. The status label is visible only in Monitor or ForcedOutput mode.
            if (MainController.mainForm.EditorMode != EnumEditorMode.Edit)
            {
                ClearMonitoredDeviceList();
                lblModuleStatus.Visible =MainController.mainForm.EditorMode == EnumEditorMode.Monitor || MainController.mainForm.EditorMode == EnumEditorMode.ForcedOutput;
            }

            ReleaseResouceForPanelEX(panelEx7);

            // A cell needs both a tag name and a module name to count as occupied. If either is
            // missing, the selection is reset as for an empty slot.
            if (string.IsNullOrEmpty(configurationPanel[lineIndex].GetTagName(panelIndex)) ||
                string.IsNullOrEmpty(configurationPanel[lineIndex].GetModuleName(panelIndex)))
            {
                selectedSlot = -1;
                SelectCartridgeSlot();

                lblSystemSWVersion.Visible = false;
                lblModuleStatus.Visible = false;

                btnConfigure.Enabled = false;
                ReleaseResouceForPanelEX(panelEx7);
                return;
            }
            selectedSlot = -1;
            SelectCartridgeSlot();
            if (configurationPanel[lineIndex].GetModuleName(panelIndex) == CPUModule)
            {
                lblSlotInfo.Text = GetCurrentCPUModuleName();
                btnConfigure.Enabled = false;
            }
            else if (configurationPanel[lineIndex].GetModuleName(panelIndex) == HMIModule)
            {

            }
            else
            {
                string moduleName = configurationPanel[lineIndex].GetModuleName(panelIndex);
                // in the case of Digital or Analog Module
                string strModuleType = string.Empty;
                // The module kind comes from the catalog row matching the cell's tag, not from the
                // displayed name. Without a match the kind is empty and the default branch
                // disables Configure.
                DataRow[] foundRows = FC6AExpansionModuleList.Tables[0].Select("ModuleTypeNo Like '" + configurationPanel[lineIndex].GetTagName(panelIndex) + "'");
                if (foundRows.Length != 0)
                {
                    strModuleType = ((FC6AExpansionModuleList.ModuleRow)foundRows[0]).ModuleType;
                }

                lblSlotInfo.Text = moduleName;
                // Only analog modules enable Configure, which matches ShowConfigurationDialog and
                // the double-click handler, the only places that open the analog dialog.
                switch (strModuleType)
                {
                    case AnalogIOModule:
                        {
                            int slotNo = configurationPanel[lineIndex].GetSlotNumber(panelIndex);
                            ShowAnalogModuleData(lineIndex, slotNo);
                            btnConfigure.Enabled = true;
                            break;
                        }
                    case DigitalIOModule:
                        {
                            ShowDigitalIOModuleData(lineIndex, configurationPanel[lineIndex].GetSlotNumber(panelIndex));
                            btnConfigure.Enabled = false;
                            break;
                        }
                    default:
                        btnConfigure.Enabled = false;
                        break;
                }
            }
        }
        /// <summary>
        /// Replaces the parameter area with a three-column table (device address, tag name,
        /// comment): input devices first, then outputs. Start addresses are found by summing the
        /// device counts of the modules placed before the target on the same line. Names and
        /// comments are looked up in the diagram's symbol table.
        /// </summary>
        protected override void ShowDigitalIOModuleData(int lineIndex, int slotNo)
        {
            ReleaseResouceForPanelEX(panelEx7);
            panelEx7.Dock = DockStyle.Fill;
            TableLayoutPanel dataMemoryTable = new TableLayoutPanel();
            dataMemoryTable.Location = new Point(dataMemoryTable.Location.X + 10, dataMemoryTable.Location.Y + 10);
            dataMemoryTable.AutoScroll = true;
            dataMemoryTable.VerticalScroll.Visible = true;
            dataMemoryTable.HorizontalScroll.Visible = true;
            dataMemoryTable.Font = new Font("Tahoma", 8.25F);
            dataMemoryTable.SuspendLayout();
            dataMemoryTable.AutoSize = true;
            RowStyle style = new RowStyle(SizeType.AutoSize);
            dataMemoryTable.RowStyles.Add(style);
            dataMemoryTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            dataMemoryTable.AutoSizeMode = AutoSizeMode.GrowOnly;
            dataMemoryTable.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            dataMemoryTable.BackColor = Color.White;
            dataMemoryTable.Name = "DIOModuleTableLayout";
            dataMemoryTable.ColumnCount = 3;
            // This starting row count is replaced further down once the module's actual input and
            // output counts are known.
            dataMemoryTable.RowCount = 4 + 1 + 4; //normal 9
            dataMemoryTable.ColumnStyles.Clear();
            ColumnStyle allocationStyle = new ColumnStyle(SizeType.AutoSize);
            dataMemoryTable.ColumnStyles.Add(allocationStyle);
            ColumnStyle tagNameStyle = new ColumnStyle(SizeType.AutoSize);
            dataMemoryTable.ColumnStyles.Add(tagNameStyle);
            ColumnStyle commentStyle = new ColumnStyle(SizeType.AutoSize);
            dataMemoryTable.ColumnStyles.Add(commentStyle);


            //Adding Column Titles

            Label allocationLabel = new Label();
            allocationLabel.Text = resourceManager.GetMLString("ALLOCATION_NO_0", "Device Address");
            allocationLabel.Margin = new Padding(0, 0, 0, 0);
            allocationLabel.BackColor = Color.LightGray;
            allocationLabel.Dock = DockStyle.Fill;
            allocationLabel.AutoSize = true;
            allocationLabel.TextAlign = ContentAlignment.MiddleLeft;
            dataMemoryTable.Controls.Add(allocationLabel, 0, 0);

            Label tagNameLabel = new Label();
            tagNameLabel.Text = resourceManager.GetMLString("TAG_NAME_0", "Tag Name");
            tagNameLabel.AutoSize = true;
            tagNameLabel.Margin = new Padding(0, 0, 0, 0);
            tagNameLabel.BackColor = Color.LightGray;
            tagNameLabel.Dock = DockStyle.Fill;
            tagNameLabel.TextAlign = ContentAlignment.MiddleLeft;
            dataMemoryTable.Controls.Add(tagNameLabel, 1, 0);

            Label commentLabel = new Label();
            commentLabel.Text = resourceManager.GetMLString("COMMENT_0", "Comment");
            commentLabel.AutoSize = true;
            commentLabel.Margin = new Padding(0, 0, 0, 0);
            commentLabel.BackColor = Color.LightGray;
            commentLabel.Dock = DockStyle.Fill;
            commentLabel.TextAlign = ContentAlignment.MiddleLeft;
            dataMemoryTable.Controls.Add(commentLabel, 2, 0);

            int newInputDeviceCount = 0;
            int newOuputDeviceCount = 0;

            // On the CPU line, summing starts from the module index of the first panel position
            // after the CPU. On other lines it starts at 0.
            int cpuModuleIndex = lineIndex == ConfPanelLineCPU ? ConvertPanelIndexToModuleIndex(lineIndex, fc6aExpansionModulesInfo.GetCPUModuleIndex() + 1) : 0;
            // The slot number becomes the module's index in listOfConfiguredModules. The loops
            // below stop just before it, so the target's own devices are not counted toward its
            // start address.
            int targetSlotNoToNumberLine = fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(lineIndex, slotNo);

            // Each preceding module's input count goes through AdjustDeviceCount before it is
            // added. Example: two earlier modules with 8 inputs each, unchanged by the adjustment,
            // give an offset of 16 for GetStartAddressForSelectedModule.
            for (int index = cpuModuleIndex; index < targetSlotNoToNumberLine; index++)
            {
                string moduleType = listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType;

                newInputDeviceCount += AdjustDeviceCount(moduleType, GetNumberOfInputs(moduleType));
            }
            for (int index = cpuModuleIndex; index < targetSlotNoToNumberLine; index++)
            {
                string moduleType = listOfConfiguredModules[lineIndex][index].FC6AExpansionModuleType;

                newOuputDeviceCount += AdjustDeviceCount(moduleType, GetNumberOfOutputs(moduleType));
            }

            String inputAddress = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("I" + GetStartAddressForSelectedModule(newInputDeviceCount, DigitalIOModule, AddressType.Input, lineIndex).ToString());
            String outputAddress = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("Q" + GetStartAddressForSelectedModule(newOuputDeviceCount, DigitalIOModule, AddressType.Output, lineIndex).ToString());
            //Adding Data Regions

            int totalConfiguredInputDevices = GetNumberOfInputs(listOfConfiguredModules[lineIndex][targetSlotNoToNumberLine].FC6AExpansionModuleType);
            int totalConfiguredOutoutDevices = GetNumberOfOutputs(listOfConfiguredModules[lineIndex][targetSlotNoToNumberLine].FC6AExpansionModuleType);
            // One header row plus one row per device. Example: a module with 8 inputs and 8
            // outputs gets 17 rows, with inputs in rows 1–8 and outputs in rows 9–16.
            dataMemoryTable.RowCount = totalConfiguredInputDevices + totalConfiguredOutoutDevices + 1;

            string strDeviceName = "";
            string strDeviceComment = "";
            // The symbol list is requested once before the loops, which then query the same table
            // for each address.
            var symbolInfoTable = MainController.mainForm.TagManager.GetSymbolTable(DiagramID);
            symbolInfoTable.GetSymbolList();
            var regionRow = 1;
            for (regionRow = 1; regionRow < totalConfiguredInputDevices + 1; regionRow++)
            {
                strDeviceName = "";
                strDeviceComment = "";
                Label allocation = new Label();
                allocation.AutoSize = true;
                Label tagName = new Label();
                tagName.AutoSize = true;
                Label comment = new Label();
                comment.AutoSize = true;
                var tempTagName = symbolInfoTable.GetTagName(inputAddress);
                // A tag name equal to the address itself is shown blank, so the column lists only
                // real user-assigned names.
                strDeviceName = (tempTagName == inputAddress) ? string.Empty : tempTagName;
                strDeviceComment = symbolInfoTable.GetComment(inputAddress);

                allocation.TextAlign = ContentAlignment.MiddleLeft;
                allocation.Text = GlobalFunctions.ConvertAllocationNumberToNV4(inputAddress);
                tagName.TextAlign = ContentAlignment.MiddleLeft;
                tagName.Text = strDeviceName;  //find it from Tagmanager
                comment.TextAlign = ContentAlignment.MiddleLeft;
                comment.Text = strDeviceComment;     //Find it from tagManager

                dataMemoryTable.Controls.Add(allocation, 0, regionRow);
                dataMemoryTable.Controls.Add(tagName, 1, regionRow);
                dataMemoryTable.Controls.Add(comment, 2, regionRow);

                // Moves to the next address by one operand step, so each row shows the next device
                // after the module's start address.
                inputAddress = GlobalFunctions.IncrementOperand(inputAddress, 1);
            }

            // Output rows continue from the row after the last input row, so outputs always follow
            // inputs in the same table.
            for (int region = regionRow; region < (totalConfiguredInputDevices + totalConfiguredOutoutDevices) + 1; region++)
            {
                strDeviceName = "";
                strDeviceComment = "";
                Label allocation = new Label();
                allocation.AutoSize = true;
                Label tagName = new Label();
                tagName.AutoSize = true;
                Label comment = new Label();
                comment.AutoSize = true;

                var tempTagName = symbolInfoTable.GetTagName(outputAddress);
                strDeviceName = (tempTagName == outputAddress) ? string.Empty : tempTagName;
                strDeviceComment = symbolInfoTable.GetComment(outputAddress);

                allocation.TextAlign = ContentAlignment.MiddleLeft;
                allocation.Text = GlobalFunctions.ConvertAllocationNumberToNV4(outputAddress);
                tagName.TextAlign = ContentAlignment.MiddleLeft;

                tagName.Text = strDeviceName;  //find it from Tagmanager
                comment.TextAlign = ContentAlignment.MiddleLeft;
                comment.Text = strDeviceComment;     //Find it from tagManager

                dataMemoryTable.Controls.Add(allocation, 0, region);
                dataMemoryTable.Controls.Add(tagName, 1, region);
                dataMemoryTable.Controls.Add(comment, 2, region);

                outputAddress = GlobalFunctions.IncrementOperand(outputAddress, 1);
            }

            // The table is added to the panel before layout resumes, and double buffering is set
            // last to reduce flicker when scrolling.
            panelEx7.Controls.Add(dataMemoryTable);
            dataMemoryTable.ResumeLayout();
            SetDoubleBuffered(dataMemoryTable);
        }

        /// <summary>
        /// Clears and refills the snapshot, so calling it again replaces the earlier copy instead
        /// of appending to it.
        /// </summary>
        protected void ExpansionModuleDataBackup()
        {
            expansionModuleDataBackUp.Clear();
            for (int lineIndex = 0; lineIndex < MAX_EXPANSION_MODULE_NUM; lineIndex++)
            {
                byte[] result = objFAS.GetExpansionModuleDataFromFAS(lineIndex + 1);
                expansionModuleDataBackUp.Add(result);
            }
        }
        /// <summary>
        /// Writes every backed-up block back to its 1-based FAS line. It then rebuilds
        /// ladder.FC6AExpansionModulesInfo from the restored FAS data, so that the ladder's module
        /// model matches the restored data.
        /// </summary>
        protected void ExpansionModuleDataRestore()
        {
            for (int lineIndex = 0; lineIndex < MAX_EXPANSION_MODULE_NUM; lineIndex++)
            {
                objFAS.SetExpansionModuleDataToFAS(lineIndex + 1, expansionModuleDataBackUp[lineIndex], (lineIndex + 1), 0, "");
                
            }
            // The ladder's info object is replaced rather than edited, so the restored state comes
            // entirely from FAS.
            FC6AExpansionModuleInfoSerializer objFC6AExpansionModuleInfoSerializer = new FC6AExpansionModuleInfoSerializer();
            ladder.FC6AExpansionModulesInfo = objFC6AExpansionModuleInfoSerializer.RetriveExpansionInfoFromFASDataForHGxGV(ladder);
        }
     
        /// <summary>
        /// Allows pasting only analog or digital modules from the expansion clipboard. Other module
        /// kinds are ignored without a message. If reading the clipboard throws, the error is
        /// logged and nothing is pasted.
        /// </summary>
        protected override void PasteSelection()
        {
            try
            {
                ExpansionModuleClipboardManager expansionModuleClipboardManager = new ExpansionModuleClipboardManager();
                IExpansionModuleClipboardDataObject expansionModuleObject = expansionModuleClipboardManager.DataObject;
                IFC6AExpansionModule fc6aExpansionModule = expansionModuleObject.ExpansionModule;
                if (!(fc6aExpansionModule is FC6AAnalogIOModule) && !(fc6aExpansionModule is FC6ADigitalModule))
                {
                    return;
                }
            }
            catch (Exception e)
            {
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(e.Message, e.StackTrace, ErrorType.Exception));
                return;
            }
            // Reached only after the clipboard holds an analog or digital module; the actual
            // insertion is done by the base class.
            base.PasteSelection();
        }
        /// <summary>
        /// Any PLC type other than FC6A_C40, including unknown ones, returns the FC6A_C16 model
        /// name, whereas GetCurrentCPUModuleName returns an empty string for those types.
        /// </summary>
        protected override string GetDetailedCPUName()
        {
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_C40)
            {
                return "HG5G/4G/3G-V";
            }
            else
            {
                return "HG2G-V";
            }
        }
    }
}
