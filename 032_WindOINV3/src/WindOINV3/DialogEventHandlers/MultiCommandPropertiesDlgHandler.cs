/*
 * Runs the modal properties dialog for a multi-command button part, editing a clone of the part's
 * MultiFunctionButtonCDC so the component's data is replaced only on OK. The constructor builds
 * the clone and shares it with the base handler's mulFuncBtnAdvBas and newPartLabelCDC references.
 * It then calls Init, which assembles the general, trigger-condition and comment tabs, fills the
 * command grid and blocks in ShowDialog. The Advanced/Basic button flips the mode on that shared
 * clone and mirrors it into oi. On OK, base validations and command checks must pass before the
 * clone replaces the component's data, its bounds are recomputed and the symbol-table, trigger,
 * security and device-holder registries are updated.
 */
using System;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.FontManager;
using WindOINV3.TriggerConditionManager;


namespace WindOINV3.DialogEventHandlers
{
    class MultiCommandPropertiesDlgHandler : MultiButtonPropertiesDlgHandler
    {
        /// <summary>
        /// Working clone edited by the dialog; newPartLabelCDC and mulFuncBtnAdvBas refer to this
        /// same object, so changes made through any of them land here.
        /// </summary>
        private MultiFunctionButtonCDC cdc_LocalCopy;

        /// <summary>
        /// The component's partDataCDC as it stood when the handler was created.
        /// </summary>
        private MultiFunctionButtonCDC cdc_Original;

        private MultiFunctionButtonCDC oi;

        private MultiFunctionButtonCDC oj;

        private const int btnOKLocationX = 363;

        private const int btnCancelLocationX = 443;

        private const int btnAdvanceLocationX = 523;

        private const int btnOKLocationY = 468;        

        public MultiCommandPropertiesDlgHandler(IComponent component)
        {
            selectedComponent = (PartObjectComponent)component;
            entityID = selectedComponent.EntityID;
            // If partDataCDC is not a MultiFunctionButtonCDC, the as-cast yields null and Clone
            // throws NullReferenceException before any dialog appears.
            cdc_LocalCopy = (MultiFunctionButtonCDC)(((ShapeComponent)selectedComponent).partDataCDC as MultiFunctionButtonCDC).Clone();
            // The command grid and its checks, in the multi button's handler, read the working copy as mulFuncBtnAdvBas.
            mulFuncBtnAdvBas = cdc_LocalCopy;
            // oi is filled from the working clone; its CurrentMode is kept in step with the
            // clone's in Init and on each mode toggle.
            oi = new MultiFunctionButtonCDC();
            cdc_LocalCopy.CopyDataToMultiFunctionButtonCDCObj(ref oi);

            // oj is filled from the component's current data, not from the clone.
            oj = new MultiFunctionButtonCDC();
            cdc_Original=(((ShapeComponent)selectedComponent).partDataCDC as MultiFunctionButtonCDC);
            cdc_Original.CopyDataToMultiFunctionButtonCDCObj(ref oj);


            // initialPartLabelCDC is a separate clone of the working copy, while newPartLabelCDC
            // below is the working copy itself, so mode edits through newPartLabelCDC change
            // cdc_LocalCopy.
            initialPartLabelCDC = (PartLabelCDC)(cdc_LocalCopy).Clone();
            newPartLabelCDC = cdc_LocalCopy;

            newPartLabelCDC.EntityType = eEntityType.E_MULTIFUNCTION_COMMAND;
            
            // Init ends in ShowDialog, so the constructor returns only after the dialog closes.
            Init();
        }



        protected override void Init()
        {
            // Cleared here and set true only on the successful OK path, so closing any other way
            // leaves it false.
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_MULTI_COMMAND_PROPERTIES_DIALOG_TITLE_50");
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.PartObjectPropertiesDialog;
            partObjectPropertiesDialog = (PartObjectPropertiesDialog)DialogFactory.Default.CreateDialog();
            partObjectPropertiesDialog.Text = dialogTitleString;
            generalTabPage = new MultiCommandPropertiesGeneralTabPage();
            generalTabPage.partNameTxtBx.MaxByteLength = 20;

            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, generalTabPage);
            generalTbItem.Text = generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);

            triggerConditionPropertiesTabPage = new CommonTriggerConditionPropertiesTabPage();
            this.CreateTabPage(ref triggerConditionTbItem, ref triggerConditionTbCtrlPanel, triggerConditionPropertiesTabPage);
            triggerConditionTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_TRIGGERCONDITION_PAGE_TITLE_50");
            partObjectPropertiesDialog.tabControl1.Tabs.Add(triggerConditionTbItem);

            InitTriggerConditionTab();
            

            AddCommentTabToPropertiesDlg();

            partObjectPropertiesDialog.tabControl1.Refresh();
            SubscribeEvents();
            // The grid is created before PopulateGridData fills it from the working copy.
            InitialiseGrid();
            PopulateGridData();
            oi.CurrentMode = cdc_LocalCopy.CurrentMode;
            SetDialogInfo();            
            EnableDisableControls();
            IsAdvancedPropVisited = false;
            SetSelectedTab(selectedComponent);
            // Cached before the dialog shows; UpdateStoreSecuritySettingsTopDevice runs on OK.
            storeSecuritySettingsTopDevice = UserManagerCDC.Instance.StoreSecuritySettingsTopDevice;
            partObjectPropertiesDialog.ShowDialog();
        }

        protected override void EnableDisableOnOffTextBtnOnViewSwitchingMethodRadioBtnCheck()
        {


        }


        protected override void SetCurrentModeOnUI()
        {
            // The button names the mode it will switch to: advanced text while in basic mode and
            // basic text while in advanced mode; any other mode leaves the text unchanged.
            if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;

            }
            else if (cdc_LocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
            }
        }

        protected override void OnBtnOkClick()
        {


            // Called only after ValidationsOnOkButton reports valid; it writes trigger-condition
            // and comment tab data, but whether anything is committed is decided afterwards by
            // m_ValidateChild.
            ValidateTriggerConditionTab();
            UpdateCommentTabDataInCDC();


        }



        protected override void BtnAdvancedBasic_Click(Object sender, EventArgs e)
        {
            // The mode is toggled first so SetCurrentModeOnUI labels the button for the new mode.
            BtnAdvancedBasic_Click();
            SetCurrentModeOnUI();
        }

        protected override void BtnAdvancedBasic_Click()
        {

            if (newPartLabelCDC.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                
                newPartLabelCDC.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                
            }
            else if (newPartLabelCDC.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                newPartLabelCDC.CurrentMode = eCurrentMode.E_BASIC_MODE;
                // Set only when leaving advanced mode, e.g. basic to advanced and back to basic
                // ends with the flag true.
                IsAdvancedPropVisited = true;
                
            }
            // Keeps oi's mode equal to the working copy's after either branch or neither.
            oi.CurrentMode = newPartLabelCDC.CurrentMode;
        }





        protected override void BtnOk_Click(Object sender, EventArgs e)
        {
            try
            {

                
                bool IsBlinkingSelected = false;
                bool IsValid = true;
               
                ValidationsOnOkButton(ref IsBlinkingSelected, ref IsValid, XMLResourceManager.Default.GetMLString("WNV_MULTI_COMMAND_PROPERTIES_DIALOG_TITLE_50"));
                if (IsValid)
                {
                    OnBtnOkClick();
                    ValidateToCommands(XMLResourceManager.Default.GetMLString("WNV_MULTI_COMMAND_PROPERTIES_DIALOG_TITLE_50"));
                    // If the command checks leave m_ValidateChild false, nothing is committed and
                    // the dialog stays open.
                    if (m_ValidateChild)
                    {
                        selectedComponent.partDataCDC = cdc_LocalCopy;
                        selectedComponent.StartPoint = new Point(cdc_LocalCopy.ptStart.X, cdc_LocalCopy.ptStart.Y);
                        selectedComponent.EndPoint = new Point(cdc_LocalCopy.ptEnd.X, cdc_LocalCopy.ptEnd.Y);
                        // Size is end minus start, e.g. ptStart (10,20) and ptEnd (110,60) give
                        // Width 100 and Height 40.
                        selectedComponent.Width = cdc_LocalCopy.ptEnd.X - cdc_LocalCopy.ptStart.X;
                        selectedComponent.Height = cdc_LocalCopy.ptEnd.Y - cdc_LocalCopy.ptStart.Y;
                        AddCommandDevicesToSymbolTable((MultiFunctionButtonCDC)cdc_LocalCopy);
                        CheckAndAddTrigerConditionDevices();
                        UpdateUseSecurityFunctions(cdc_LocalCopy);
                        UpdateStoreSecuritySettingsTopDevice();
                        selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                        // Registers the temporary trigger-condition map built while the dialog was
                        // open.
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);

                        WNVScreenEntityManager.Default.RefreshDeviceHolderSettingsCDCList(UserManagerCDC.Instance);
                        partObjectPropertiesDialog.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from validation or commit are logged rather than rethrown; Close is
                // skipped, so the dialog remains open.
                ErrorLog errorLog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorLog, null);
            }
            

        }











    }
}
