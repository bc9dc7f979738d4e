/*
 * Builds, rearranges and validates the Format and Data Over tabs of a part properties dialog for
 * data display and input parts, then copies the dialog values back into newPartLabelCDC when OK is
 * pressed. Init runs the base setup, drops the registration text tab, inserts a new format page at
 * a caller-given index and adds a data-over page. OnBtnOkClick runs a chain of checks that share
 * the m_ValidateChild flag: several failures select the offending tab, focus its control and
 * return early, and later steps run only while the flag is still true. The remaining helpers fill
 * combo boxes, move and hide format controls, and set the IME mode of the device text boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.ResourceManagement;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals;
using WindOINV4.TagManager;
using System.Drawing;
using WindOINV3.RepManager;

namespace WindOINV3.DialogEventHandlers
{
    public partial class DataDisplayPropertiesDlgHandler : PartObjectPropertiesDlgHandler
    {
        #region Variables
        private const int iStrokFontindex = 8;
        protected const int SizeIntegerInput_DefaultValue = 8;
        protected TabControlPanel formatTbCtrlPanel;
        protected PartCommonDataCDC.NumericalCharacterInputFormatPageStruct tempNumericalCharacterInputFormatPageStruct;
        protected PartCommonDataCDC.NumericalCharacterInputGeneralPageStruct tempNumericalCharacterInputGeneralPageStruct;
        /// <summary>
        /// Resource strings in these field initializers are looked up once per handler instance,
        /// when it is constructed, not each time the dialog is shown.
        /// </summary>
        protected string errMessageInvalidVariable = XMLResourceManager.Default.GetMLString("WNV_COMMON_ERRORT_VARIABLE_IS_INVALID_50");
        protected bool isCurrentScreenSelected = false;
        protected bool isCenterLeftOrLeftRightIsSelected = false;
        protected bool isStrokeOrSevenSegmentIsSelected = false;
        protected string formatTabMagnificationString = XMLResourceManager.Default.GetMLString("WNV_COMMON_FORMATTAB_MAGNIFICATION_LABEL_50");
        protected string formatTabOutlineSizeString = XMLResourceManager.Default.GetMLString("WNV_COMMON_FORMATTAB_OUTLINE_SIZE_LABEL_50");
        /// <summary>
        /// Read once from the current OI type when the handler is constructed, so a later change of
        /// OI type is not reflected in this instance.
        /// </summary>
        protected bool isOutlineFontEnabled = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
        #endregion

        #region Constructor
        /// <summary>
        /// Does no setup; callers must call Init(formatTabIndex) before the dialog is used.
        /// </summary>
        public DataDisplayPropertiesDlgHandler()
        {

        }

        /// <summary>
        /// base.Init runs first because the steps after it use partObjectPropertiesDialog,
        /// registrationTextTbItem and viewPropertiesTabPage, none of which this class creates. The
        /// registration text tab is removed before the format tab is inserted, so formatTabIndex
        /// counts positions in the list without that tab. The flange step is skipped when the view
        /// tab has either the picture or the none option checked.
        /// </summary>
        protected virtual void Init(int formatTabIndex)
        {
            base.Init();
            RemoveUnwantedtab();
            AddFormatTabToPropertiesDlg(formatTabIndex);
            AddCommonDataOverTabPropertiesDlg();
            if (!viewPropertiesTabPage.rdoPicture.Checked && !viewPropertiesTabPage.rdoNone.Checked) //For display picture,we should not elimite color of color flange.
            {
                ShowHideFlangeControlData();
            }
        }
        #endregion

        /// <summary>
        /// Each colour picker is enabled by its own flag. The reverse check box is both enabled and
        /// checked from the same flag, so disabling it also clears its tick, and enabling it ticks
        /// it.
        /// </summary>
        protected void EnableDisableforTextColorControls(bool enabledDisplayMode, bool enabledEntryMode, bool enabledReverse)
        {
            formatPropertiesTabPage.clrPcrDisplayMode.Enabled = enabledDisplayMode;
            formatPropertiesTabPage.clrPcrEntryMode.Enabled = enabledEntryMode;

            formatPropertiesTabPage.chkReverse.Enabled = enabledReverse;
            formatPropertiesTabPage.chkReverse.Checked = enabledReverse;
        }
        /// <summary>
        /// Maps a floating symbol to its localized combo box label, falling back to the English
        /// text given as the second argument when the resource is missing.
        /// </summary>
        protected string GetFloatingSymbol(eFloatingSymbol FloatingSymbol)
        {
            string strFloatingSymbol = string.Empty;

            switch (FloatingSymbol)
            {
                case eFloatingSymbol.DOT:
                    strFloatingSymbol = XMLResourceManager.Default.GetMLString("CMB_FLOATING_SIGN_ITEM_DOT", ".(dot)");
                    break;
                case eFloatingSymbol.SLASH:
                    strFloatingSymbol = XMLResourceManager.Default.GetMLString("CMB_FLOATING_SIGN_ITEM_SLASH", "/(slash)");
                    break;
                case eFloatingSymbol.E_COLON_SYMBOL:
                    strFloatingSymbol = XMLResourceManager.Default.GetMLString("CMB_FLOATING_SIGN_ITEM_COLON", ":(colon)");
                    break;
                case eFloatingSymbol.E_COMMA_SYMBOL:
                    strFloatingSymbol = XMLResourceManager.Default.GetMLString("CMB_FLOATING_SIGN_ITEM_COMMA", ",(comma)");
                    break;
                case eFloatingSymbol.E_SEMICOLON_SYMBOL:
                    strFloatingSymbol = XMLResourceManager.Default.GetMLString("CMB_FLOATING_SIGN_ITEM_SEMICOLON", ";(semicolon)");
                    break;
                // Any other enum value returns string.Empty, so callers get an empty label rather
                // than an exception.
                default:
                    break;
            }

            return strFloatingSymbol;
        }

        /// <summary>
        /// The Contains check makes this a no-op when the tab was never added or was already
        /// removed.
        /// </summary>
        protected void RemoveUnwantedtab()
        {
            if (partObjectPropertiesDialog.tabControl1.Tabs.Contains(registrationTextTbItem))
            {
                partObjectPropertiesDialog.tabControl1.Tabs.Remove(registrationTextTbItem);
            }
        }

        /// <summary>
        /// Each call creates a fresh CommonDataOverPropertiesTabPage. CreateTabPage receives
        /// dataOverTbItem and dataOverTbCtrlPanel by ref, and InitDataOverTab runs only after the
        /// tab item exists and has its title.
        /// </summary>
        protected void AddCommonDataOverTabPropertiesDlg()
        {
            dataOverPropertiesTabPage = new CommonDataOverPropertiesTabPage();
            CreateTabPage(ref dataOverTbItem, ref dataOverTbCtrlPanel, dataOverPropertiesTabPage);
            dataOverTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_DATADISPLAY_PROPERTIES_DATA_OVER_PAGE_TITLE_50");
            InitDataOverTab();
        }
        /// <summary>
        /// Creates a new format page in formatPropertiesTabPage, replacing any earlier one. Message displays show their
        /// own change-colour check box in place of the common one.
        /// </summary>
        protected void AddFormatTabToPropertiesDlg(int formatTabIndex)
        {
            formatPropertiesTabPage = new CommonFormatPropertiesTabPage();
            CreateTabPage(ref formatTbItem, ref formatTbCtrlPanel, formatPropertiesTabPage);
            formatTbItem.Text = XMLResourceManager.Default.GetMLString("WNV_DATADISPLAY_PROPERTIES_FORMAT_PAGE_TITLE_50");
            //add the format tab
            partObjectPropertiesDialog.tabControl1.Tabs.Insert(formatTabIndex, formatTbItem);
            // Exactly one of the two change-colour check boxes is left visible, chosen by entity
            // type.
            if (newPartLabelCDC.EntityType == eEntityType.PARTLABEL_MSGDISP)
            {
                formatPropertiesTabPage.chkChangeColor.Visible = false;
                formatPropertiesTabPage.chkMessageDisplayChangeColor.Visible = true;
            }
            else
            {
                formatPropertiesTabPage.chkChangeColor.Visible = true;
                formatPropertiesTabPage.chkMessageDisplayChangeColor.Visible = false;
            }
        }

        /// <summary>
        /// Each button keeps its relative X offset plus 100 pixels and is placed 10 pixels below
        /// the tab control's height. The shift is cumulative: a button at X = 300 moves to 400, and
        /// a second call moves it to 500.
        /// </summary>
        protected void SetDialogButtonsLocation()
        {
            partObjectPropertiesDialog.btnOk.Location = new Point(partObjectPropertiesDialog.btnOk.Location.X + 100, partObjectPropertiesDialog.tabControl1.Height + 10);
            partObjectPropertiesDialog.btnCancel.Location = new Point(partObjectPropertiesDialog.btnCancel.Location.X + 100, partObjectPropertiesDialog.tabControl1.Height + 10);
            partObjectPropertiesDialog.btnAdvancedBasic.Location = new Point(partObjectPropertiesDialog.btnAdvancedBasic.Location.X + 100, partObjectPropertiesDialog.tabControl1.Height + 10);
            partObjectPropertiesDialog.btnPreview.Location = new Point(partObjectPropertiesDialog.btnPreview.Location.X + 100, partObjectPropertiesDialog.tabControl1.Height + 10);
        }

        /// <summary>
        /// m_ValidateChild starts true and is cleared by the first failing check. Picture,
        /// data-over and option-tab failures return at once. Later steps test the flag before
        /// running.
        /// </summary>
        protected override void OnBtnOkClick()
        {
            m_ValidateChild = true;

            // The on/off picture check applies only to non-message data displays whose view tab
            // uses the picture option.
            if (newPartLabelCDC.ImageType != eImageType.MESSAGE_DATA_DISPLAY)
            {
                if (viewPropertiesTabPage.rdoPicture.Checked)
                {
                    if (!ValidateOnOffPictureSelection())
                    {
                        m_ValidateChild = false;
                        return;
                    }
                }
            }

            // This branch covers message input in advanced mode and numerical input in any mode.
            if ((newPartLabelCDC.CurrentMode == eCurrentMode.E_ADVANCED_MODE && newPartLabelCDC.EntityType == eEntityType.PARTLABEL_MSGMINPUT)
                || newPartLabelCDC.EntityType == eEntityType.PARTLABEL_NUMMINPUT)
            {
                //validate DataOverTab
                if ((newPartLabelCDC.EntityType == eEntityType.PARTLABEL_MSGMINPUT) ||
                    ((NumericalInputCDC)(object)newPartLabelCDC).KPDDisplayMode == eKPDDisplayMode.Normal)
                {
                    if (m_ValidateChild && !ValidateDataOverTabControlData())
                    {
                        m_ValidateChild = false;
                        return;
                    }
                }

                // No return value is checked here. The trigger tab data is written below only if
                // m_ValidateChild is still true afterwards.
                ValidateTriggerConditionTab();

                // The current model string is passed to UpdateTriggerTabDataCDC so the trigger
                // data is written for that model.
                string currentModel = ConfigurationDataBase.Default.OItypeData.QueryCurrentModelString();

                if (m_ValidateChild)
                {
                    UpdateTriggerTabDataCDC(currentModel);
                }

                // Option-tab arithmetic checks run for message input, and for numerical input in
                // Normal or Keypad display mode. The input arithmetic field is checked before the
                // arithmetic operation field, so only the first failure is focused and reported.
                if (newPartLabelCDC.EntityType == eEntityType.PARTLABEL_MSGMINPUT
                    || (newPartLabelCDC.EntityType == eEntityType.PARTLABEL_NUMMINPUT
                        && (((NumericalInputCDC)(object)newPartLabelCDC).KPDDisplayMode == eKPDDisplayMode.Normal
                            || ((NumericalInputCDC)(object)newPartLabelCDC).KPDDisplayMode == eKPDDisplayMode.Keypad)))
                {
                    if (m_ValidateChild)
                    {
                        if (!ValidateOptionTabControlData(optionPropertiesTabPage.txtInputArithmatic, optionPropertiesTabPage.chkInputArithmatic))
                        {
                            partObjectPropertiesDialog.tabControl1.SelectedTab = optionTbItem;
                            optionPropertiesTabPage.txtInputArithmatic.Focus();

                            m_ValidateChild = false;
                            return;
                        }
                    }

                    if (m_ValidateChild)
                    {
                        if (!ValidateOptionTabControlData(optionPropertiesTabPage.textArithmeticOperation, optionPropertiesTabPage.chkArithmeticOperation))
                        {
                            partObjectPropertiesDialog.tabControl1.SelectedTab = optionTbItem;
                            optionPropertiesTabPage.textArithmeticOperation.Focus();

                            m_ValidateChild = false;
                            return;
                        }
                    }
                }
            }
            else if (newPartLabelCDC.CurrentMode == eCurrentMode.E_ADVANCED_MODE && newPartLabelCDC.EntityType == eEntityType.PARTLABEL_CMTMSG)
            {
                // For comment messages in advanced mode with change-font-with checked, the trigger
                // device must pass the "WORD_R_RW" device check. Unlike the other failures, this
                // one clears the flag without returning, so the ungated steps further down still
                // run.
                if (m_ValidateChild && formatPropertiesTabPage.chkChangeFontWith.Checked)
                {
                    if (!ValidateSelectedDeviceNameForInvalidCase(formatPropertiesTabPage.txtTriggerDevice, "WORD_R_RW"))
                    {
                        partObjectPropertiesDialog.tabControl1.SelectedTab = formatTbItem;
                        formatPropertiesTabPage.txtTriggerDevice.Focus();
                        m_ValidateChild = false;
                    }
                }
            }

            // The colour and blink result replaces the flag outright. Easy-touch parts skip this
            // check and the format update below.
            if (m_ValidateChild && newPartLabelCDC.EntityType != eEntityType.PARTLABEL_EASYTOUCH)
            {
                m_ValidateChild = ValidationForColorAndBlink();
            }

            if (m_ValidateChild)
            {
                ValidateViewTab();
            }

            if (m_ValidateChild)
            {
                // ptEnd is inclusive: with X = 10 and width 50 the end X is 10 + 50 - 1 = 59, so
                // the part covers exactly 50 pixels.
                newPartLabelCDC.ptStart = new Point(viewPropertiesTabPage.ipCordX.Value, viewPropertiesTabPage.ipCordY.Value);
                newPartLabelCDC.ptEnd = new Point(viewPropertiesTabPage.ipCordX.Value + viewPropertiesTabPage.ipSizeW.Value - 1, viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value - 1);
            }

            // Comment data is saved whether or not validation passed.
            UpdateCommentTabDataInCDC();

            // Visibility trigger conditions are initialized only for entity types that
            // NV3HelperFunctions reports as supporting them.
            if (m_ValidateChild && NV3HelperFunctions.IsVisibilityConditionApply(newPartLabelCDC.EntityType))
            {
                InitVisibleTriggerCondition();
            }
            if (m_ValidateChild && newPartLabelCDC.EntityType != eEntityType.PARTLABEL_EASYTOUCH)
            {
                UpdateFormatTabDataInCDC();
            }

            // Option data is written for display objects regardless of m_ValidateChild.
            if (RepresentationManager.Default.IsDisplayObject(newPartLabelCDC) == true)
            {
                UpdateOptionTabDataInCDC();
            }

            // Data-over data is saved last, on every path that reaches the end of the method.
            OnOkSaveDataInDataOverTab();
        }

        /// <summary>
        /// Removes the option tab and then the trigger condition tab, each only while more than one
        /// tab remains, so the dialog never loses its last tab. After the trigger tab is removed,
        /// IsAdvancedPropVisited ends true whatever the trigger and data types are.
        /// </summary>
        protected void RemoveFromOptionAndTriggerCondtionTab()
        {
            if (partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
            {
                partObjectPropertiesDialog.tabControl1.Tabs.Remove(optionTbItem);
                partObjectPropertiesDialog.tabControl1.Refresh();
            }
            if (partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
            {
                partObjectPropertiesDialog.tabControl1.Tabs.Remove(triggerConditionTbItem);
                partObjectPropertiesDialog.tabControl1.Refresh();

                if (objTriggerConditionSettingCDC.InputTriggerType != eTriggerType.NONE)
                {
                    IsAdvancedPropVisited = true;
                }
                if (objTriggerConditionSettingCDC.InputDataType != eDataType.NONE)
                {
                    IsAdvancedPropVisited = true;
                }
                IsAdvancedPropVisited = true;
                partObjectPropertiesDialog.tabControl1.Refresh();
            }
        }

        /// <summary>
        /// For numeric and character displays, the sender's name is compared with the width and
        /// height combo names, ignoring case, and the matching magnification is stored directly on
        /// the PartDataCDC. Other entity types use the base handler. Exceptions are logged, not
        /// rethrown, so the combo event never propagates an error to the UI.
        /// </summary>
        protected override void magnificationCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (newPartLabelCDC.EntityType == eEntityType.PARTLABEL_NUMDISP
                    || newPartLabelCDC.EntityType == eEntityType.PARTLABEL_CHARDISP)
                {
                    if (formatPropertiesTabPage != null)
                    {
                        ComboBoxEx magnificationCombo = sender as ComboBoxEx;

                        if (String.Equals(magnificationCombo.Name.ToLowerInvariant(), formatPropertiesTabPage.magnificationWcmbBx.Name.ToLowerInvariant(), StringComparison.OrdinalIgnoreCase))
                        {
                            ((WindOINV3.CDC.PartDataCDC)newPartLabelCDC).WidthMagnification = GetMagnification(magnificationCombo);
                        }
                        else if (String.Equals(magnificationCombo.Name.ToLowerInvariant(), formatPropertiesTabPage.magnificationHcmbBx.Name.ToLowerInvariant(), StringComparison.OrdinalIgnoreCase))
                        {
                            ((WindOINV3.CDC.PartDataCDC)newPartLabelCDC).HeightMagnification = GetMagnification(magnificationCombo);
                        }
                    }
                }
                else
                {
                    base.magnificationCmbBx_SelectedIndexChanged(sender, e);
                }
            }
            catch (Exception err)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Empty by default; derived handlers override it to fill the format tab for their part
        /// type.
        /// </summary>
        public virtual void InitFormatTab()
        {
        }

        /// <summary>
        /// Loads the format combos, then reshapes the format tab for input parts. Style and size
        /// swap places, magnification moves onto the horizontal alignment row, and the single
        /// align-text combo replaces the separate horizontal and vertical alignment controls.
        /// </summary>
        protected void InitFormateTabForNumaricInput()
        {
            LoadFontCmbBx(ref formatPropertiesTabPage.FontCmbBx);
            LoadStyleCmbBx(ref formatPropertiesTabPage.StyleCmdEx);
            LoadAlignTextVerticalCmbBXWithDefaultValues(ref formatPropertiesTabPage.AlignTextVerticalCmbX);
            LoadAlignTextHorizontalCmbBXWithDefaultValues(ref formatPropertiesTabPage.AlignTextHorizantalCmbX);
            LoadMagnificationCmbBoxes(ref formatPropertiesTabPage.magnificationWcmbBx, ref formatPropertiesTabPage.magnificationHcmbBx);
            formatPropertiesTabPage.SizeCmbEx.Visible = true;
            SetAlignTextHorizontalVertical(false);
            formatPropertiesTabPage.chkVerticalWriting.Visible = false;
            SetTextColorVisibility(false);
            SetNumericDisplayVisibility(false);
            SetSizeControlVisibility(true);
            // LoadSizeCombo appends its items, so calling this method twice on the same page
            // duplicates the size entries.
            LoadSizeCombo();

            // For comment messages the size combo is disabled unless the font combo's selected
            // index is 1. Group objects also have their size label disabled.
            if (newPartLabelCDC.EntityType == eEntityType.PARTLABEL_CMTMSG && (formatPropertiesTabPage.FontCmbBx.SelectedIndex != 1))
            {
                formatPropertiesTabPage.SizeCmbEx.Enabled = false;
                if (newPartLabelCDC.IsGroupObjectProperty == true)
                {
                    formatPropertiesTabPage.lblSize.Enabled = false;
                }
            }
            else
            {
                formatPropertiesTabPage.SizeCmbEx.Enabled = true;
            }

            SetMessageDataDisplayVisibility(false);
            SetNumericDataDisplayVisibility(false);

            // The original style positions are saved first because the next two assignments
            // overwrite them before the size controls take them over.
            Point tempStylePoint = formatPropertiesTabPage.lblStyle.Location;
            Point tempComboStylePoint = formatPropertiesTabPage.StyleCmdEx.Location;
            formatPropertiesTabPage.lblStyle.Location = formatPropertiesTabPage.lblSize.Location;
            formatPropertiesTabPage.StyleCmdEx.Location = formatPropertiesTabPage.SizeCmbEx.Location;
            formatPropertiesTabPage.lblSize.Location = tempStylePoint;
            formatPropertiesTabPage.SizeCmbEx.Location = tempComboStylePoint;

            formatPropertiesTabPage.lblStyle.Visible = true;
            formatPropertiesTabPage.StyleCmdEx.Visible = true;


            // The magnification controls keep their X positions and take the Y of the horizontal
            // alignment row, which is hidden below.
            formatPropertiesTabPage.lblMagnification.Location = formatPropertiesTabPage.lblAligntextHorizontal.Location;
            formatPropertiesTabPage.lblMagnificationH.Location = new Point(formatPropertiesTabPage.lblMagnificationH.Location.X, formatPropertiesTabPage.lblAligntextHorizontal.Location.Y);
            formatPropertiesTabPage.magnificationHcmbBx.Location = new Point(formatPropertiesTabPage.magnificationHcmbBx.Location.X, formatPropertiesTabPage.lblAligntextHorizontal.Location.Y);
            formatPropertiesTabPage.magnificationWcmbBx.Location = new Point(formatPropertiesTabPage.magnificationWcmbBx.Location.X, formatPropertiesTabPage.lblAligntextHorizontal.Location.Y);
            formatPropertiesTabPage.cmbAlignText.Location = formatPropertiesTabPage.AlignTextVerticalCmbX.Location;
            formatPropertiesTabPage.lblAligntext.Location = formatPropertiesTabPage.lblAligntextVertical.Location;
            formatPropertiesTabPage.lblAligntext.Visible = true;
            formatPropertiesTabPage.lblAligntextHorizontal.Visible = false;
            formatPropertiesTabPage.lblAligntextVertical.Visible = false;
            formatPropertiesTabPage.AlignTextHorizantalCmbX.Visible = false;
            formatPropertiesTabPage.AlignTextVerticalCmbX.Visible = false;
        }

        /// <summary>
        /// This function sets the IME mode to all text controls in format tab in Part Data Properties Dialog.
        /// </summary>
        protected void SetDeviceImeModeForFormatTab()
        {
            // One IME mode, from the auto-change IME setting, is applied to the trigger device
            // text box and all three device text boxes.
            ImeMode imeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            formatPropertiesTabPage.txtTriggerDevice.ImeMode = imeMode;
            formatPropertiesTabPage.txtDevice1.ImeMode = imeMode;
            formatPropertiesTabPage.txtdevice2.ImeMode = imeMode;
            formatPropertiesTabPage.txtdevice3.ImeMode = imeMode;
        }

        /// <summary>
        /// Appends left, centre and right at indices 0, 1 and 2, and selects left only when nothing
        /// is selected yet. Each call adds three more items, so it should run once per new format
        /// page.
        /// </summary>
        protected void LoadAlignTextCmbBx()
        {
            formatPropertiesTabPage.cmbAlignText.Items.Add(XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_LEFT_50"));
            formatPropertiesTabPage.cmbAlignText.Items.Add(XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_CENTER_50"));
            formatPropertiesTabPage.cmbAlignText.Items.Add(XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_REGISTRATION_TEXT_PAGE_ALIGN_TEXT_HORI_RIGHT_50"));

            if (formatPropertiesTabPage.cmbAlignText.SelectedIndex == -1)
                formatPropertiesTabPage.cmbAlignText.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds "8x 16" at index 0 and "16x 16" at index 1, defaulting to index 0 when nothing is
        /// selected.
        /// </summary>
        protected void LoadSizeCombo()
        {
            formatPropertiesTabPage.SizeCmbEx.Items.Add("8x 16");
            formatPropertiesTabPage.SizeCmbEx.Items.Add("16x 16");
            if (formatPropertiesTabPage.SizeCmbEx.SelectedIndex == -1)
                formatPropertiesTabPage.SizeCmbEx.SelectedIndex = 0;
        }


    }
}
