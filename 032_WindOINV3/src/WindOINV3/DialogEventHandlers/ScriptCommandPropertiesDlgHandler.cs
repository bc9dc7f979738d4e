/*
 * Runs the properties dialog for a script-command part: the user picks a script by ID, sees its
 * name and code, and can edit it. The constructor clones the part's CDC into a working copy and
 * then calls one of two Init paths. The tabbed path builds general, trigger-condition and comment
 * tabs; the multi-function path puts only the general page on the form. Both paths subscribe
 * handlers, load the working copy into the controls, fill in the script from the shared script
 * list and block in ShowDialog. The component's CDC is replaced by the working copy only in
 * BtnOk_Click after validation passes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptClass;
using WindLDR.ScriptManager.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;
using WindOINV4.MonitorManager;
using WindLDR.Serialization;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using TagManager;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Represents the Derived class for showing properties Dialog.
    /// </summary>
    public class ScriptCommandPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        #region Class Level Variables declaration

        /// <summary>
        /// Represents general tab page of properties dialog
        /// </summary>
        private ScriptCommandPropertiesGeneralTabPage generalTabPage;

        /// <summary>
        /// Represents general tab page control panel
        /// </summary>
        private TabControlPanel generalTbCtrlPanel;

        /// <summary>
        /// Script List - all script properties
        /// </summary>
        private SortedList<int, IScript> scriptList = new SortedList<int, IScript>();

        /// <summary>
        /// Identifies the ScriptLauncher (Invisible item, IO Script, Address Script, etc)
        /// </summary>
        private ScriptLauncher launcher = ScriptLauncher.None;

        /// <summary>
        /// Represents the selected component on the screen
        /// </summary>
        private PartObjectComponent selectedComponent;

        /// <summary>
        /// Represents the copy of original CDC
        /// </summary>
        private ScriptCommandCDC cdc_LocalCopy;

        /// <summary>
        /// Represents the ok button x location
        /// </summary>
        private const int btnOkLocationX = 443;

        /// <summary>
        /// Represents the ok button y location
        /// </summary>
        private const int btnOkLocationY = 468;

        /// <summary>
        /// Represents the cancel button x location
        /// </summary>
        private const int btnCancelLocationX = 523;

        /// <summary>
        /// Script data stores line breaks as a bare "\n"; each display path replaces it with
        /// Environment.NewLine so the multiline code box shows separate lines.
        /// </summary>
        private const string newLineChar = "\n";

        /// <summary>
        /// MainForm reference
        /// </summary>
        private static WINDLDR.MainForm mainForm;
        
        /// <summary>
        /// Shown to the user inside the function error message; the three constants below are the
        /// substrings IsScriptValid rejects.
        /// </summary>
        private const string wlrScriptInstruction = "BITS2BITS, BITS2WORD, WORD2BITS";
        private const string bitsToBits = "BITS2BITS";
        private const string bitsToWord = "BITS2WORD";
        private const string wordToBits = "WORD2BITS";
        
        /// <summary>
        /// Set only by the constructor in multi-function mode. BtnOk_Click reads it to skip the
        /// trigger-condition and comment tabs, which that mode never builds.
        /// </summary>
        private bool  isCalledFromMultiFunction = false;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ScriptCommandPropertiesDlgHandler
        /// </summary>
        /// <param name="component"> Represents the selected component</param>
        public ScriptCommandPropertiesDlgHandler(IComponent component,bool isCallFromMultiFunction)
        {
            // Cast Particular component
            this.selectedComponent = (PartObjectComponent)component;

            // Store a copy of the original CDC
            this.cdc_LocalCopy = (ScriptCommandCDC)(((ShapeComponent)this.selectedComponent).partDataCDC as ScriptCommandCDC).Clone();
            // initialPartLabelCDC is a second, independent clone that keeps the starting state.
            // newPartLabelCDC is the same object as cdc_LocalCopy, so any change made through it
            // lands in the working copy.
            this.initialPartLabelCDC = (PartLabelCDC)this.cdc_LocalCopy.Clone();
            this.newPartLabelCDC = this.cdc_LocalCopy;
            this.newPartLabelCDC.EntityType = eEntityType.E_SCRIPTCOMMAND;

            // The mode must be chosen here because each Init overload ends in ShowDialog, so the
            // constructor only returns after the dialog closes. The flag is set before Init(bool)
            // so that the OK handler sees it.
            if (isCallFromMultiFunction == false)
            {
                this.Init();
            }
            else
            {
                this.isCalledFromMultiFunction = true;
                this.Init(isCallFromMultiFunction);
            }
        }


        #endregion

        #region Initialization Methods

        /// <summary>
        /// Initialization Script Command Properties
        /// </summary>
        protected override void Init()
        {
            // Set the initial value of IsOkButtonClickedOnDialog.
            ((ShapeComponent)this.selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = false;

            // Set dialog Text
            this.dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_COMMAND_PROPERTIES_DIALOG_TITLE_50");

            // Physically create an instance of the dialog identifying this as a Script Command Properties type
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            // DialogType is a property on the shared factory, so it is set immediately before
            // CreateDialog to pick the dialog type.
            this.partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            this.partObjectPropertiesDialog.Text = this.dialogTitleString;

            // Instantiates general tab page
            this.generalTabPage = new ScriptCommandPropertiesGeneralTabPage();
            // MaxByteLength caps the part name at 20.
            this.generalTabPage.partNameTxtBx.MaxByteLength = 20;

            // Creates general tab item
            this.CreateTabPage(ref this.generalTbItem, ref this.generalTbCtrlPanel, this.generalTabPage);
            this.generalTbItem.Text = this.generalTabTitleString;
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(this.generalTbItem);

            this.triggerConditionPropertiesTabPage = new CommonTriggerConditionPropertiesTabPage();
            this.CreateTabPage(ref this.triggerConditionTbItem, ref this.triggerConditionTbCtrlPanel,
                               this.triggerConditionPropertiesTabPage);
            this.triggerConditionTbItem.Text =
                XMLResourceManager.Default.GetMLString(
                    "WNV_BIT_BUTTON_PROPERTIES_TRIGGERCONDITION_PAGE_TITLE_50");
            this.partObjectPropertiesDialog.tabControl1.Tabs.Add(
               this.triggerConditionTbItem);
            // Runs after the trigger-condition tab item has been created and added to the tab
            // control.
            this.InitTriggerConditionTab();
                       
            this.AddCommentTabToPropertiesDlg();
            this.partObjectPropertiesDialog.tabControl1.Refresh();

            // Subscribes the necessary events
            this.SubscribeEvents();

            // Populates dialog from the CDC information
            this.SetDialogInfo();

            // Set advanced property visited to false
            this.IsAdvancedPropVisited = false;
            // This replaces the empty list from the field initializer with the shared project
            // list. It must come after SetDialogInfo, because handlers fired while the ID was set
            // saw the empty list (Count is 0), so they showed nothing. PopulateScriptData then
            // fills the name and code for the loaded ID.
            this.scriptList = WNVManager.Default.ScriptListWNV;
            this.PopulateScriptData();
            this.SetSelectedTab(this.selectedComponent);
            // The tab control height is the trigger-condition page height plus 60, and the dialog
            // height is that plus 100. These values overwrite the height adjustment made in
            // SetDialogInfo.
            this.partObjectPropertiesDialog.tabControl1.Height = (this.triggerConditionPropertiesTabPage.Height + 60);
            this.partObjectPropertiesDialog.Height = (this.partObjectPropertiesDialog.tabControl1.Height + 100);
            this.partObjectPropertiesDialog.ShowDialog();
        }
        /// <summary>
        /// Tab-less layout for multi-function use. The general page sits directly on the form, with
        /// the form's back colour, a 5-pixel offset from the form location and a different name
        /// label text.
        /// </summary>
        private void Init(bool isCallFromMultiFunction)
        {
            this.dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_MULTI_FUNCTION_DIALOG_SCRIPT_TITLE_50");

            // Physically create an instance of the dialog identifying this as a Script Command Properties type
            DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
            this.partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            this.partObjectPropertiesDialog.Text = this.dialogTitleString;

            // Instantiates general tab page
            this.generalTabPage = new ScriptCommandPropertiesGeneralTabPage();
            this.generalTabPage.partNameTxtBx.MaxByteLength = 20;
            this.generalTabPage.BackColor = this.partObjectPropertiesDialog.tabControl1.BackColor;
            this.generalTabPage.Location = new Point(this.partObjectPropertiesDialog.Location.X+5, this.partObjectPropertiesDialog.Location.Y+5);
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(1);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.partNameLbl.Tag = "TXT=WNV_MULTI_BUTTON_PROPERTIES_COMMAND_NAME1_50";
            // Replaces the form's child control at index 1 with the general page. No
            // trigger-condition or comment tab exists in this mode.
            this.partObjectPropertiesDialog.Controls.RemoveAt(1);
            this.partObjectPropertiesDialog.Controls.Add(this.generalTabPage);
            this.partObjectPropertiesDialog.tabControl1.Refresh();

            // Subscribes the necessary events
            this.SubscribeEvents();

            // Populates dialog from the CDC information
            this.SetDialogInfo();

            // Set advanced property visited to false
            this.IsAdvancedPropVisited = false;
            this.scriptList = WNVManager.Default.ScriptListWNV;
            this.PopulateScriptData();
            // Fixed size and button positions are applied after SetDialogInfo, so they override
            // the height change it makes. For example, the OK button lands at (195, 274)
            // regardless of its designer location.
            this.partObjectPropertiesDialog.Size = new System.Drawing.Size(390, 350);
            this.partObjectPropertiesDialog.btnOk.Location = new System.Drawing.Point(195, 274);
            this.partObjectPropertiesDialog.btnCancel.Location = new System.Drawing.Point(281, 274);
            this.partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Sets the Dialog Information of Script Command properties
        /// </summary>
        protected void SetDialogInfo()
        {
            // Sets the display language of controls 
            MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);

            // Sets the label name
            this.generalTabPage.partNameTxtBx.Text = this.cdc_LocalCopy.PartName;

            // Sets the script ID
            this.generalTabPage.ipScriptIDInput.Value = (int)this.cdc_LocalCopy.ScriptID;

            // Remove below controls from the dialog
            this.partObjectPropertiesDialog.btnAdvancedBasic.Visible = false;
            this.partObjectPropertiesDialog.btnPreview.Visible = false;
            // Moves the bottom edge by the gap between the constant 468 and the OK button's
            // current top. For example, a top of 500 shrinks the dialog by 32 pixels.
            this.partObjectPropertiesDialog.Height = this.partObjectPropertiesDialog.Height + btnOkLocationY - this.partObjectPropertiesDialog.btnOk.Top;

            // Assigning an empty name to an already empty text box does not raise TextChanged, so
            // the handler is called directly to make sure SavePartName still runs.
            if (string.IsNullOrEmpty(this.cdc_LocalCopy.PartName))
            {
                this.PartNameTxtBx_TextChanged(this.generalTabPage.partNameTxtBx, new EventArgs());
            }
        }

        /// <summary>
        /// Subscribe the event which is required for Script Command dialog
        /// </summary>
        protected void SubscribeEvents()
        {
            // Subscribed before SetDialogInfo, so setting the name and script ID there raises
            // TextChanged and ValueChanged.
            this.partObjectPropertiesDialog.btnOk.Click += new EventHandler(BtnOk_Click);
            this.partObjectPropertiesDialog.btnCancel.Click += new EventHandler(BtnCancel_Click);
            this.generalTabPage.partNameTxtBx.TextChanged += new EventHandler(PartNameTxtBx_TextChanged);

            //Used to validate Script ID
            this.generalTabPage.btnScriptID.Click += new EventHandler(this.btnScriptID_Click);
            // Three handlers share the ID input. ValueChanged refreshes the script display,
            // LostFocus puts back 1 when the text is blank, and the code box double-click opens
            // the editor.
            this.generalTabPage.ipScriptIDInput.ValueChanged += new EventHandler(this.IpScriptIDInput_ValueChanged);
            this.generalTabPage.ipScriptIDInput.LostFocus += new EventHandler(this.IntegerInputScriptID_LostFocus);
            this.generalTabPage.txtScriptCode.DoubleClick += new EventHandler(this.txtScriptCode_DoubleClick);
        }

        /// <summary>
        /// Looks up the current ID value as a key in scriptList. If found, it shows the script's
        /// name and display-converted code. If the ID is absent, the name and code boxes are left
        /// unchanged.
        /// </summary>
        public void PopulateScriptData()
        {

            if (this.scriptList.Keys.Contains(this.generalTabPage.ipScriptIDInput.Value) == true)
            {
                IScript script = this.scriptList[this.generalTabPage.ipScriptIDInput.Value];
                this.generalTabPage.txtScriptName.Text = script.ScriptName;

                // Converts the stored script text to its display form: line breaks first, then
                // device addresses, using the fixed arguments false, 0, 0.
                string convertedLadderData = script.ScriptData.Replace(newLineChar, Environment.NewLine);
                this.generalTabPage.txtScriptCode.Text =  NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(convertedLadderData, false, 0, 0);
            }
        }
        #endregion Initialization Methods

        #region Event Handling methods

        /// <summary>
        /// Checks three conditions in order. On the first failure it selects the general tab, shows
        /// a message, focuses the offending control and returns false. For example, ID 5 with no
        /// script 5 in the list gives a message built as the script-ID text, then "5", then the
        /// command error text.
        /// </summary>
        private bool validate()
        {
            bool status = true;
            // Blank text is checked first because Value can still hold a number while the box is
            // visibly empty.
            if(String.IsNullOrEmpty(generalTabPage.ipScriptIDInput.Text))
            {
                this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_RANGE_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_SCRIPT_COMMAND_PROPERTIES_DIALOG_ERRORMESSAGE_TITLE__50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.generalTabPage.ipScriptIDInput.Focus();
                status = false;
            }
            else if (!scriptList.Keys.Contains(generalTabPage.ipScriptIDInput.Value))
            {
                this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_ID_50") + generalTabPage.ipScriptIDInput.Value.ToString()
                        + XMLResourceManager.Default.GetMLString("WNV_SCRIPT_COMMAND_ERROR_50")
                        , XMLResourceManager.Default.GetMLString("WNV_SCRIPT_COMMAND_PROPERTIES_DIALOG_ERRORMESSAGE_TITLE__50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                generalTabPage.ipScriptIDInput.Focus();
                status = false;
            }
            else if (!IsScriptValid())
            {
                // The "{0}" placeholder in the localised message is replaced with the list of
                // forbidden instructions.
                string errorMsg = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_COMMAND_FUNCTION_ERROR_50").Replace("{0}", wlrScriptInstruction);
                this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                MessageBox.Show(errorMsg, XMLResourceManager.Default.GetMLString("WNV_SCRIPT_COMMAND_PROPERTIES_DIALOG_ERRORMESSAGE_TITLE__50"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.generalTabPage.txtScriptCode.Focus();
                status = false;
            }
            else
            {
                status = true;
            }
            
            return status;
        }

        /// <summary>
        /// Represents the method which process BtnOk click event and do the model update and close the dialog
        /// </summary>
        /// <param name="sender"> Represents the button control</param>
        /// <param name="e"> System event argument</param>
        private void BtnOk_Click(object sender, EventArgs e)
        {            
            // Any exception is written to the error log and the dialog stays open, because Close
            // is never reached.
            try
            {
                if (this.isCalledFromMultiFunction == true)
                {
                    // The && short-circuits, so validate and its message boxes run only when the
                    // base flag m_ValidateChild is already true. No trigger-condition validation
                    // is called in this mode.
                    if (this.m_ValidateChild == true && validate()==true)
                    {
                        // The edited ID is stored as ulong. The component's CDC object is then
                        // replaced by the working copy rather than changed in place. The
                        // component's position and size are copied from the copy's points.
                        this.cdc_LocalCopy.ScriptID = (ulong)this.generalTabPage.ipScriptIDInput.Value;                        
                        ((ShapeComponent)this.selectedComponent).partDataCDC = this.cdc_LocalCopy;
                        this.selectedComponent.StartPoint = new Point(this.cdc_LocalCopy.ptStart.X, this.cdc_LocalCopy.ptStart.Y);
                        this.selectedComponent.EndPoint = new Point(this.cdc_LocalCopy.ptEnd.X, this.cdc_LocalCopy.ptEnd.Y);
                        // Width and height are end minus start. For example, start (10,20) and end
                        // (110,70) give 100 by 50.
                        this.selectedComponent.Width = this.cdc_LocalCopy.ptEnd.X - this.cdc_LocalCopy.ptStart.X;
                        this.selectedComponent.Height = this.cdc_LocalCopy.ptEnd.Y - this.cdc_LocalCopy.ptStart.Y;

                        // DialogResult is set before Close so the caller of ShowDialog receives
                        // OK.
                        this.partObjectPropertiesDialog.DialogResult = DialogResult.OK;

                       

                        // Signals the user clicked OK button from dialog. Used by attach/underattach trigger code.
                        ((ShapeComponent)this.selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
                        // The OK flag is set on the CDC now held by the component, which is the
                        // working copy.
                        this.partObjectPropertiesDialog.Close();
                    }
                }

                else if (validate() == true)
                {
                    // General-tab validation has already passed here. m_ValidateChild is read
                    // right after this call to decide whether to commit.
                    this.ValidateTriggerConditionTab();
                    // validates the trigger condition tab
                    if (this.m_ValidateChild == true)
                    {
                        // Trigger-condition devices and comment text are written into the CDC
                        // before the working copy is assigned to the component and the ID is
                        // stored.
                        this.CheckAndAddTrigerConditionDevices();
                        this.UpdateCommentTabDataInCDC();
                        this.cdc_LocalCopy.ScriptID = (ulong)this.generalTabPage.ipScriptIDInput.Value;                        
                        ((ShapeComponent)this.selectedComponent).partDataCDC = this.cdc_LocalCopy;
                        this.selectedComponent.StartPoint = new Point(this.cdc_LocalCopy.ptStart.X, this.cdc_LocalCopy.ptStart.Y);
                        this.selectedComponent.EndPoint = new Point(this.cdc_LocalCopy.ptEnd.X, this.cdc_LocalCopy.ptEnd.Y);
                        this.selectedComponent.Width = this.cdc_LocalCopy.ptEnd.X - this.cdc_LocalCopy.ptStart.X;
                        this.selectedComponent.Height = this.cdc_LocalCopy.ptEnd.Y - this.cdc_LocalCopy.ptStart.Y;

                        this.partObjectPropertiesDialog.DialogResult = DialogResult.OK;

                       

                        // Signals the user clicked OK button from dialog. Used by attach/underattach trigger code.
                        ((ShapeComponent)this.selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;


                        // The registered trigger-condition map is reset from the manager's
                        // temporary map only on a committed OK. Cancel leaves the registered map
                        // unchanged.
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);


                        // Close is reached only when both validations succeed; otherwise the
                        // dialog stays open for correction.
                        this.partObjectPropertiesDialog.Close();
                    }
                }

                
            }
            catch (Exception ex)
            {
                // Errors are logged with message and stack trace; no message is shown to the user.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Represents the method which closes the Script Command dialog
        /// </summary>
        /// <param name="sender"> Represents the cancel button</param>
        /// <param name="e"> System event argument</param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closes without assigning the working copy, so the component keeps its original CDC.
            // In tabbed mode the OK flag stays false, as Init set it.
            this.partObjectPropertiesDialog.Close();
        }

        private void btnScriptID_Click(object sender, EventArgs e)
        {
            try
            {
                int index = -1;

                // Opens the script manager with the current ID. A return of -1 is treated as no
                // selection and changes nothing.
                index = WNVManager.Default.ProjectWindowTreeManager.ShowScriptManagerDialog(Convert.ToInt32(this.generalTabPage.ipScriptIDInput.Value),true,false);

                if (index != -1)
                {
                    // Setting Value raises ValueChanged against the old list. The list is then
                    // reloaded and the display refreshed again, so scripts added in the manager
                    // are found.
                    this.generalTabPage.ipScriptIDInput.Value = index;
                    this.scriptList = WNVManager.Default.ScriptListWNV;

                    if (this.scriptList.Keys.Contains(this.generalTabPage.ipScriptIDInput.Value) == true)
                    {
                        IScript script = this.scriptList[this.generalTabPage.ipScriptIDInput.Value];
                        this.generalTabPage.txtScriptName.Text = script.ScriptName;

                        string convertedLadderData = script.ScriptData.Replace(newLineChar, Environment.NewLine);
                        this.generalTabPage.txtScriptCode.Text = NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(convertedLadderData, false, 0, 0);
                    }
                }
            }            
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Represents the method which process ScriptID change event and shows the script details
        /// </summary>
        /// <param name="sender"> Represents the TextBox</param>
        /// <param name="e"> System event argument</param>
        private void IpScriptIDInput_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Both a non-blank ID and a non-empty list are required for the lookup. An unknown
                // ID clears the name and code boxes.
                if (!String.IsNullOrEmpty(this.generalTabPage.ipScriptIDInput.Text) && scriptList.Count > 0)
                {
                    if (this.scriptList.Keys.Contains(generalTabPage.ipScriptIDInput.Value) == true)
                    {
                        IScript script = this.scriptList[this.generalTabPage.ipScriptIDInput.Value];
                        this.generalTabPage.txtScriptName.Text = script.ScriptName;

                        string convertedLadderData = script.ScriptData.Replace(newLineChar, Environment.NewLine);
                        this.generalTabPage.txtScriptCode.Text = NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(convertedLadderData, false, 0, 0);
                    }
                    else
                    {
                        this.generalTabPage.txtScriptName.Text = string.Empty;
                        this.generalTabPage.txtScriptCode.Text = string.Empty;
                    }
                }
                // A blank ID always clears the display, even when the list is empty and the branch
                // above was skipped.
                if (String.IsNullOrEmpty(this.generalTabPage.ipScriptIDInput.Text))
                {
                    this.generalTabPage.txtScriptName.Text = string.Empty;
                    this.generalTabPage.txtScriptCode.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void IntegerInputScriptID_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(this.generalTabPage.ipScriptIDInput.Text))
                {
                    // A blank ID box is filled with 1 when focus leaves it, so validate's blank-ID
                    // error mostly appears only when OK is pressed with focus still in the box.
                    this.generalTabPage.ipScriptIDInput.Value = 1;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Same refresh as ValueChanged but without exception handling. The double-click handler
        /// calls it after the editor closes, whether or not the user pressed OK.
        /// </summary>
        private void AssignScriptDetails()
        {
            if (!String.IsNullOrEmpty(this.generalTabPage.ipScriptIDInput.Text) && scriptList.Count >0)
            {
                if (this.scriptList.Keys.Contains(generalTabPage.ipScriptIDInput.Value) == true)
                {
                    IScript script = this.scriptList[this.generalTabPage.ipScriptIDInput.Value];
                    this.generalTabPage.txtScriptName.Text = script.ScriptName;

                    string convertedLadderData = script.ScriptData.Replace(newLineChar, Environment.NewLine);
                    this.generalTabPage.txtScriptCode.Text = NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(convertedLadderData, false, 0, 0);
                }
                else
                {
                    this.generalTabPage.txtScriptName.Text = string.Empty;
                    this.generalTabPage.txtScriptCode.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Case-insensitive substring search over the whole code text. Any occurrence, even inside
        /// a longer word such as "XBITS2WORDX", makes the script invalid; empty text is valid.
        /// </summary>
        private bool IsScriptValid()
        {
            bool isValid = true;
            if (this.generalTabPage.txtScriptCode.Text.ToUpperInvariant().Contains(bitsToBits) 
                || this.generalTabPage.txtScriptCode.Text.ToUpperInvariant().Contains(bitsToWord) 
                || this.generalTabPage.txtScriptCode.Text.ToUpperInvariant().Contains(wordToBits))
            {
               isValid = false;
            }
             return isValid;
        }
        /// <summary>
        /// Represents the method which load the script editor
        /// </summary>
        /// <param name="sender">Represents the sender</param>
        /// <param name="e">Represents the eventargs</param>
        private void txtScriptCode_DoubleClick(object sender, EventArgs e)
        {
            // Prepares the script service with the function list read from the INI "Display"
            // section, then registers delegates for launcher. launcher keeps its initial
            // ScriptLauncher.None because nothing in this class reassigns it.
            int scriptID = this.generalTabPage.ipScriptIDInput.Value;

            mainForm = WINDLDR.MainForm.Instance;
             mainForm.ScriptService = WINDLDR.ScriptService.Instance;
             mainForm.ScriptService.PrepareScriptManager(INICollection.Instance.
                                                                GetINIFile(LadderSerialiser.INIFilePath).ReadValue("Display", "ScriptFunctionList", true));           
           
            mainForm.ScriptService.RegisterDelegates(launcher);

            // An existing script is passed by ref to the editor and saved with false. Otherwise a
            // new Script carrying the typed ID is created and saved with true. Either way
            // AssignScriptDetails then refreshes the boxes from scriptList.
            if (this.scriptList.ContainsKey(scriptID) == true)
            {
                IScript script = this.scriptList[scriptID];

                if (ScriptHandler.Instance.ShowScriptEditorDialog(ref script, launcher, true, true) == DialogResult.OK)
                {
                    WNVScreenEntityManager.Default.AddOrReplaceScript(script, false);
                }
                AssignScriptDetails();
            }
            else
            {
                IScript script = new Script();
                script.ScriptId = scriptID;

                if (ScriptHandler.Instance.ShowScriptEditorDialog(ref script, launcher, true, true) == DialogResult.OK)
                {
                    WNVScreenEntityManager.Default.AddOrReplaceScript(script, true);
                }
                AssignScriptDetails();
            }
        }
        #endregion


        /// <summary>
        /// Gets called on Part name text box text changed  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PartNameTxtBx_TextChanged(object sender, EventArgs e)
        {
            // Every name change is passed straight to the base SavePartName with the name text
            // box.
            this.SavePartName(this.generalTabPage.partNameTxtBx);
        }
    }
}
