/*
 * Builds and shows the properties dialog for a print command part, working on a clone of the
 * part's PrintCommandCDC so that edits reach the part only when OK is accepted. The constructor
 * clones the data and calls one of two Init overloads. Each overload builds the dialog, wires
 * events, fills the controls and shows it modally, so construction returns only after the dialog
 * closes. The standalone form has general, trigger condition and comment tabs, while the
 * multi-function form places only the general page directly on the dialog. BtnOk_Click copies the
 * edited data back and, for the standalone form, also copies the part's position and size.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using System;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogEventHandlers
{
    /*
     * Dialog Handler for the Print command
     * Contains the dialog's implementation
     */
    class PrintCommandPropertiesDlgHandler : PrintButtonPropertiesDlgHandler
    {
        /*
         * Variable used to check if the Property Dialog is called from Multi function object
         */
        protected bool isCalledFromMultiFunction = false;
        #region "Constructors"

        /// <summary>
        /// Constructor
        /// </summary>
        public PrintCommandPropertiesDlgHandler()
        {
            // Init shows the dialog modally, so this constructor returns only after the dialog
            // closes.
            Init();
        }
        public PrintCommandPropertiesDlgHandler(IComponent component, bool isCallFromMultiFunction)
        {
            selectedComponent = (WindOINV3.Data.DataObjects.PartObjectComponent)component;
            entityID = selectedComponent.EntityID;
            // The part's current data is cloned, so the dialog edits a private copy.
            // initialPartLabelCDC is a second clone kept as the starting state, while
            // newPartLabelCDC points at the same copy being edited, so setting its EntityType
            // changes that copy too.
            printButtonCDC_LocalCopy = (PrintCommandCDC)((((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC as PrintCommandCDC).Clone());
            initialPartLabelCDC = (PartLabelCDC)printButtonCDC_LocalCopy.Clone();
            newPartLabelCDC = printButtonCDC_LocalCopy;
            newPartLabelCDC.EntityType = eEntityType.E_PRINTCOMMAND;
            isCalledFromMultiFunction = isCallFromMultiFunction;
            // The multi-function path uses the overload that builds a single-page dialog.
            if (!isCallFromMultiFunction)
                Init();
            else
                Init(isCallFromMultiFunction);
        }
        #endregion

        #region "Member Functions"

        /// <summary>
        /// Init Function: Initializes the Dialog Box and show it according to the type
        /// </summary>
        protected override void Init()
        {
            ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = false;

            // IsOkButtonClickedOnDialog has just been cleared on the part's current data; only the
            // OK path sets it true again, on the copy that then replaces that data.
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_PRINT_COMMAND_PROPERTIES_DIALOG_TITLE_50");

						// The factory is given the dialog type before CreateDialog, whose result
						// is cast to PartObjectPropertiesDialog.
						DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
						partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
						partObjectPropertiesDialog.Text = dialogTitleString;

						printButtonPropertiesGeneralTabPage = new PrintButtonPropertiesGeneralTabPage();
            // Part name input is limited to 20 bytes, the same in both overloads.
            printButtonPropertiesGeneralTabPage.partNameTxtBx.MaxByteLength = 20;

            // Removes the view switching panel and the on and off text buttons before the page is
            // placed in a tab.
            SetVisibleForCommand();

            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, printButtonPropertiesGeneralTabPage);
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

            triggerConditionPropertiesTabPage = new CommonTriggerConditionPropertiesTabPage();
            CreateTabPage(ref triggerConditionTbItem, ref triggerConditionTbCtrlPanel, triggerConditionPropertiesTabPage);
            triggerConditionTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_TRIGGERCONDITION_PAGE_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(triggerConditionTbItem);
            InitTriggerConditionTab();

            // These labels are hidden after InitTriggerConditionTab, so the hiding comes after
            // anything that call sets up.
            triggerConditionPropertiesTabPage.lblInputLine.Visible = false;
            triggerConditionPropertiesTabPage.lblInputCondition.Visible = false;

            AddCommentTabToPropertiesDlg();

            partObjectPropertiesDialog.tabControl1.Refresh();
            // Events are wired before SetDialogInfo fills the controls, so filling the name box
            // can raise its TextChanged handler.
            SubscribeEvents();

            //Sets dialog information
            SetDialogInfo();
            partObjectPropertiesDialog.btnAdvancedBasic.Visible = false;
            InitGeneralTabSelectBox();
            IsAdvancedPropVisited = false;
            SetSelectedTab(selectedComponent);
            // Modal: Init returns once OK closes the dialog or it is dismissed.
            partObjectPropertiesDialog.ShowDialog();
        }

        /// <summary>
        /// Init Function
        /// </summary>
        /// <param name="isCallFromMultiFunction"></param>
        private void Init(bool isCallFromMultiFunction)
        {
            // The multi-function form skips the trigger condition and comment tabs and does not
            // clear IsOkButtonClickedOnDialog.
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_MULTI_FUNCTION_DIALOG_PRINTCOMMAND_TITLE_50");

						DialogFactory.Default.DialogType = WNVOI3Dialogs.PartObjectPropertiesDialog;
						partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
						partObjectPropertiesDialog.Text = dialogTitleString;

						printButtonPropertiesGeneralTabPage = new PrintButtonPropertiesGeneralTabPage();
            printButtonPropertiesGeneralTabPage.partNameTxtBx.MaxByteLength = 20;

            SetVisibleForCommand();

            printButtonPropertiesGeneralTabPage.BackColor = partObjectPropertiesDialog.tabControl1.BackColor;
            printButtonPropertiesGeneralTabPage.Location = new System.Drawing.Point(partObjectPropertiesDialog.Location.X + 5, partObjectPropertiesDialog.Location.Y + 5);
            printButtonPropertiesGeneralTabPage.Padding = new Padding(1);
            printButtonPropertiesGeneralTabPage.TabIndex = 0;
            // The label's resource key is assigned before SetDialogInfo calls
            // MultiLanguage.UpdateStrings on the dialog.
            printButtonPropertiesGeneralTabPage.partNameLbl.Tag = "TXT=WNV_MULTI_BUTTON_PROPERTIES_COMMAND_NAME1_50";

            // Removes the control at index 1 and puts the general page in its place, so the dialog
            // needs at least two controls at this point.
            partObjectPropertiesDialog.Controls.RemoveAt(1);
            partObjectPropertiesDialog.Controls.Add(printButtonPropertiesGeneralTabPage);
            // The width is the page width less 150, plus twice the view switching panel's X
            // offset, plus 2; the panel still keeps its location after removal. A 500-wide page
            // with the panel at X 10 gives 372, and the height is fixed at 300.
            partObjectPropertiesDialog.Size = new System.Drawing.Size(printButtonPropertiesGeneralTabPage.Size.Width - 150 + printButtonPropertiesGeneralTabPage.viewSwitchingMethodGroupPanel.Location.X * 2 + 2, 300);
            partObjectPropertiesDialog.btnOk.Location = new System.Drawing.Point(244, 223);
            partObjectPropertiesDialog.btnCancel.Location = new System.Drawing.Point(330, 223);
            partObjectPropertiesDialog.btnAdvancedBasic.Visible = false;
            partObjectPropertiesDialog.tabControl1.Refresh();
            SubscribeEvents();

            //Sets dialog information
            SetDialogInfo();
            InitGeneralTabSelectBox();
            IsAdvancedPropVisited = false;
            partObjectPropertiesDialog.ShowDialog();
        }
        /// <summary>
        /// Subscribes all the events
        /// </summary>
        private void SubscribeEvents()
        {
            partObjectPropertiesDialog.btnOk.Click += new EventHandler(BtnOk_Click);

            partObjectPropertiesDialog.btnCancel.Click += new EventHandler(BtnCancel_Click);

            printButtonPropertiesGeneralTabPage.partNameTxtBx.TextChanged += PartNameTxtBx_TextChanged;
            printButtonPropertiesGeneralTabPage.outPutCombox.SelectedIndexChanged += OutPutCombox_SelectedIndexChanged;
            printButtonPropertiesGeneralTabPage.actionModecmb.SelectedIndexChanged += ActionMode_SelectedIndexChanged;
            printButtonPropertiesGeneralTabPage.printTimeStampChkBx.CheckedChanged += new EventHandler(PrintTimeStamp_CheckedChanged);
        }

        /// <summary>
        /// Handles the BUTTON_OK CLICK
        /// </summary>
        private void BtnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // m_ValidateChild is set true first. The standalone path commits only if it is
                // still true after OnBtnOkClick, so a step that clears it keeps the dialog open
                // with nothing copied back.
                m_ValidateChild = true;
                //Print Command properties dialog is opened from the Multi Functional part object
                if (isCalledFromMultiFunction)
                {
                    ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC = printButtonCDC_LocalCopy;
                    // The multi-function path commits the copy without validation, and
                    // DialogResult is set to OK after Close.
                    partObjectPropertiesDialog.Close();
                    partObjectPropertiesDialog.DialogResult = DialogResult.OK;
                }
                else
                {
                    ((PartDataCDC)printButtonCDC_LocalCopy).SReferenceOrTriggerDevice = printButtonPropertiesGeneralTabPage.viewSwitchingMethodDeviceTxtBx.Text;
                    // The trigger device text is stored in the data before the validation and
                    // symbol table steps run.
                    OnBtnOkClick();
                    if (m_ValidateChild)
                    {
                        ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC = (PartDataCDC)printButtonCDC_LocalCopy;
                        // The part's geometry is taken from the edited data. Width and height
                        // count both end points, so X from 10 to 59 gives a width of 50.
                        selectedComponent.StartPoint = new System.Drawing.Point(printButtonCDC_LocalCopy.ptStart.X, printButtonCDC_LocalCopy.ptStart.Y);
                        selectedComponent.EndPoint = new System.Drawing.Point(printButtonCDC_LocalCopy.ptEnd.X, printButtonCDC_LocalCopy.ptEnd.Y);
                        selectedComponent.Width = printButtonCDC_LocalCopy.ptEnd.X - printButtonCDC_LocalCopy.ptStart.X + 1;
                        selectedComponent.Height = printButtonCDC_LocalCopy.ptEnd.Y - printButtonCDC_LocalCopy.ptStart.Y + 1;
                        ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)selectedComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
                        // Runs only on a committed OK, resetting the registered trigger condition
                        // map from TriggerConditionManager's temporary map.
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                        partObjectPropertiesDialog.Close();
                    }
                }
            }
            catch (Exception ee)
            {
                // Any exception is logged and swallowed, and this handler then leaves the dialog
                // as it is.
                string message = ee.Message;
                string stackTrace = ee.StackTrace;
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(message, stackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Called it when clicking the ok button
        /// </summary>
        protected override void OnBtnOkClick()
        {
            // Validates the trigger condition tab, then writes comment tab data into the data,
            // then adds devices to the symbol table, in that order.
            ValidateTriggerConditionTab();
            UpdateCommentTabDataInCDC();
            AddDevicesToSymbolTable(true);
        }
        /// <summary>
        /// Sets Dialog Info
        /// Puts value into dialog controls
        /// </summary>
        private void SetDialogInfo()
        {
            MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);

            printButtonPropertiesGeneralTabPage.partNameTxtBx.Text = printButtonCDC_LocalCopy.PartName;
						
            // Assigning an empty name may leave Text unchanged and raise no TextChanged, so the
            // handler is called directly for that case.
            if (string.IsNullOrEmpty(printButtonCDC_LocalCopy.PartName))
            {
                PartNameTxtBx_TextChanged(printButtonPropertiesGeneralTabPage.partNameTxtBx, new EventArgs());
            }
            IniComboBox();
            // SetVisibleForCommand already ran in Init; removing a control that is no longer in
            // the collection has no effect, so the repeat leaves the page unchanged.
            SetVisibleForCommand();
        }

        /// <summary>
        /// This method will remove the viewSwitchingMethodGroupPanel in CommandDialog.
        /// </summary>
        private void SetVisibleForCommand()
        {
            // The controls are taken out of the page's collection rather than hidden, and they
            // stay reachable through their fields.
            printButtonPropertiesGeneralTabPage.Controls.Remove(printButtonPropertiesGeneralTabPage.viewSwitchingMethodGroupPanel);
						printButtonPropertiesGeneralTabPage.Controls.Remove(printButtonPropertiesGeneralTabPage.onTextBtn);
						printButtonPropertiesGeneralTabPage.Controls.Remove(printButtonPropertiesGeneralTabPage.offTextBtn);
        }
        #endregion
    }
}
