/*
 * Runs the potentiometer properties dialog from start to finish. The constructor finds the
 * POTENTIOMETER child and clones the CDCs. Init then builds the general, view, trigger and option
 * tabs and blocks in ShowDialog. On the general tab, the combo index maps one to one onto the
 * dataTypes array, and that index sets the range of both value boxes. On OK, the trigger
 * conditions, the general tab and the view tab are checked in that order. If m_ValidateChild is
 * still true after those checks, the group and child get the clones back, the geometry and colours
 * are pushed to the group and its switches, and the dialog closes.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Properties dialog handler for a potentiometer part, written like the selector switch
    /// handler: the part is a group component that holds a POTENTIOMETER child. The edits go to
    /// clones of the group's label CDC and of the child's potentiometer CDC; they are written
    /// back only when OK passes validation. The dialog is shown modally from the constructor.
    /// </summary>
    class PotentiometerDlgHandler : PartObjectPropertiesDlgHandler
    {
        private DialogManager.PotentiometerPropertiesGeneralTabpage potentiometerPropertiesGeneralTabPage;
        private TabControlPanel generalTbCtrlPanel;

        /// <summary>
        /// Typed as ShapeComponent but always assigned the GroupComponent passed in, which is why
        /// the code keeps casting it back to GroupComponent.
        /// </summary>
        private Data.DataObjects.ShapeComponents.ShapeComponent selectedComponent = null;
        /// <summary>
        /// The first POTENTIOMETER child found in the group's component list; its CDC is replaced
        /// by the edited copy on OK.
        /// </summary>
        private Data.DataObjects.PartObjectComponent subComponent = null;
        private PotentiometerCDC potentiometerCDCLocalCopy;
        /// <summary>
        /// Left unedited so that leaving Advanced mode can be detected by comparing its CurrentMode
        /// with the copy's.
        /// </summary>
        private PotentiometerCDC potentiometerCDCOriginal;
        /// <summary>
        /// Clone of the group's own label CDC; the view tab, the browse button and the colour
        /// handlers edit this one.
        /// </summary>
        private PartLabelCDC partLabelCDCLocalCopy;

        /// <summary>
        /// The data types a potentiometer writes (PotentiometerConstants), in the combo's order.
        /// </summary>
        private static readonly eDataType[] dataTypes = new eDataType[]
        {
            eDataType.E_DT_BIN16_PLUS, eDataType.E_DT_BIN16_PLUSMINUS, eDataType.E_DT_BIN32_PLUS,
            eDataType.E_DT_BIN32_PLUSMINUS, eDataType.E_DT_BCD4, eDataType.E_DT_BCD8
        };

        /// <summary>
        /// The component must be a GroupComponent that contains a POTENTIOMETER child.
        /// </summary>
        public PotentiometerDlgHandler(Common.IComponent component)
        {
            selectedComponent = component as GroupComponent;
            // The entity ID comes from the group, not from the potentiometer child.
            this.entityID = (selectedComponent as Data.DataObjects.Component).EntityID;
            foreach (Common.IComponent item in (selectedComponent as GroupComponent).ComponentList)
            {
                if (item.ComponentType == "POTENTIOMETER")
                {
                    // The loop stops at the first match; the lines below read this child's CDC
                    // without a null check, so the group must contain one.
                    subComponent = item as Data.DataObjects.PartObjectComponent;
                    break;
                }
            }
            partLabelCDCLocalCopy = (selectedComponent as GroupComponent).partDataCDC.Clone() as PartLabelCDC;
            potentiometerCDCOriginal = (subComponent as ShapeComponent).partDataCDC as PotentiometerCDC;
            potentiometerCDCLocalCopy = potentiometerCDCOriginal.Clone() as PotentiometerCDC;
            initialPartLabelCDC = (PartLabelCDC)potentiometerCDCLocalCopy.Clone();
            // newPartLabelCDC and potentiometerCDCLocalCopy are the same object, so base-class
            // code that writes newPartLabelCDC edits the potentiometer copy.
            newPartLabelCDC = potentiometerCDCLocalCopy;
            // Forcing the entity type makes the shared base view-tab code take its E_POTENTIOMETER
            // branches, such as reading SliderColor instead of KnobColor.
            newPartLabelCDC.EntityType = eEntityType.E_POTENTIOMETER;
            // Init ends with a modal ShowDialog, so the constructor returns only after the dialog
            // has closed.
            Init(component);
        }

        private void Init(Common.IComponent component)
        {
            selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = false;
            this.dialogTitleString = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_POTENTIOMETER_50");
            // The factory builds the dialog from DialogType, so the type must be set before
            // CreateDialog.
            Common.Factory.DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.PartObjectPropertiesDialog;
            this.partObjectPropertiesDialog = (DialogManager.PartObjectPropertiesDialog)Common.Factory.DialogFactory.Default.CreateDialog();
            this.partObjectPropertiesDialog.Text = this.dialogTitleString;
            potentiometerPropertiesGeneralTabPage = new DialogManager.PotentiometerPropertiesGeneralTabpage();
            // The part name box limits input by bytes, not characters.
            potentiometerPropertiesGeneralTabPage.partNameTxtBx.MaxByteLength = 20;

            CreateTabPage(ref generalTbItem, ref generalTbCtrlPanel, potentiometerPropertiesGeneralTabPage);
            generalTbItem.Text = this.generalTabTitleString;
            partObjectPropertiesDialog.tabControl1.Tabs.Add(generalTbItem);
            InitGeneralTab();
            // The view tab is bound to the group's label clone, because the group carries the
            // image and size.
            AddViewTabForSelecterSwitchAndPotentiometer(partLabelCDCLocalCopy, selectedComponent as GroupComponent);
            AddTriggerConditionTabToPropertiesDlg();
            AddOptionTab();
            IsAdvancedPropVisited = false;
            MultiLanguage.Default.UpdateStrings(this.partObjectPropertiesDialog);
            this.partObjectPropertiesDialog.tabControl1.Refresh();
            SubscribeEvents();
            // Sets the Advanced/Basic button label once at start; BtnAdvancedBasic_Click updates
            // it after each toggle.
            SetCurrentModeOnUI();
            SetSelectedTab(component);
            partObjectPropertiesDialog.ShowDialog();
        }

        private void InitGeneralTab()
        {
            potentiometerPropertiesGeneralTabPage.partNameTxtBx.Text = potentiometerCDCLocalCopy.PartName;
            // Items are added in array order, so a combo index is also an index into dataTypes.
            foreach (eDataType dataType in dataTypes)
            {
                potentiometerPropertiesGeneralTabPage.cmbDataType.Items.Add(GetDataTypeString(dataType));
            }
            // IndexOf returns -1 when the stored type is not in the list; that case falls back to
            // index 0, the first type in the list (E_DT_BIN16_PLUS).
            int index = Array.IndexOf(dataTypes, potentiometerCDCLocalCopy.DataType);
            potentiometerPropertiesGeneralTabPage.cmbDataType.SelectedIndex = index < 0 ? 0 : index;
            // Ranges must be set before the values, because NumericUpDown rejects a Value outside
            // Minimum and Maximum; the stored values are clamped for the same reason.
            SetRangesForDataType(dataTypes[potentiometerPropertiesGeneralTabPage.cmbDataType.SelectedIndex]);
            potentiometerPropertiesGeneralTabPage.minValueforDataType.Value = ClampToRange(potentiometerCDCLocalCopy.DataTypeMinValue);
            potentiometerPropertiesGeneralTabPage.maxValueforDataType.Value = ClampToRange(potentiometerCDCLocalCopy.DataTypeMaxValue);
            UpdateTextBoxValues(potentiometerPropertiesGeneralTabPage.destinationDeviceTxtBx, potentiometerCDCLocalCopy.DestinationDeviceString);
            potentiometerPropertiesGeneralTabPage.destinationDeviceTxtBx.ImeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
        }

        /// <summary>
        /// The minimum and maximum boxes accept the range of the chosen data type.
        /// </summary>
        private void SetRangesForDataType(eDataType dataType)
        {
            // BIN16_PLUS and any type not listed fall through to the unsigned 16-bit range, 0 to
            // 65535.
            decimal min, max;
            switch (dataType)
            {
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    min = short.MinValue; max = short.MaxValue;
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    min = uint.MinValue; max = uint.MaxValue;
                    break;
                case eDataType.E_DT_BIN32_PLUSMINUS:
                    min = int.MinValue; max = int.MaxValue;
                    break;
                case eDataType.E_DT_BCD4:
                    // Four BCD digits give 0 through 9999, eight give 0 through 99999999.
                    min = 0; max = 9999;
                    break;
                case eDataType.E_DT_BCD8:
                    min = 0; max = 99999999;
                    break;
                default:
                    min = ushort.MinValue; max = ushort.MaxValue;
                    break;
            }
            // Both boxes get the same bounds; when the user switches type, NumericUpDown pulls a
            // current value outside the new range to the nearest bound.
            foreach (NumericUpDown valueBox in new NumericUpDown[] { potentiometerPropertiesGeneralTabPage.minValueforDataType, potentiometerPropertiesGeneralTabPage.maxValueforDataType })
            {
                valueBox.Minimum = min;
                valueBox.Maximum = max;
            }
        }

        private decimal ClampToRange(double value)
        {
            // Only the minimum box is read, because SetRangesForDataType gives both boxes
            // identical bounds.
            NumericUpDown valueBox = potentiometerPropertiesGeneralTabPage.minValueforDataType;
            // Pins the value into the box's range. For example, with BCD4 a stored 12000 becomes
            // 9999, and with BIN16_PLUS a stored -5 becomes 0.
            return Math.Max(valueBox.Minimum, Math.Min(valueBox.Maximum, (decimal)value));
        }

        public override void InitOptionTab()
        {
            // This part uses only the no-sound and front-layer options.
            optionPropertiesTabPage.chkOnDelay.Visible = false;
            optionPropertiesTabPage.ipTimeSec.Visible = false;
            optionPropertiesTabPage.lblBitButtonOptionTime.Visible = false;
            optionPropertiesTabPage.chkNoCheckSound.Visible = true;
            optionPropertiesTabPage.chkArithmeticOperation.Visible = false;
            optionPropertiesTabPage.textArithmeticOperation.Visible = false;
            optionPropertiesTabPage.frontLayer.Visible = true;
            // Only E_CHECKED ticks the box; unchecked and dimmed states both show as unchecked
            // here.
            optionPropertiesTabPage.chkNoCheckSound.Checked = potentiometerCDCLocalCopy.NoTouchSound == eCheckState.E_CHECKED;
            // The layer order is read from the group; on OK it is written back to the group and to
            // every child.
            this.layerOrderFrontBack = selectedComponent.LayerOrder;
            SetFrontLayerForOptionTab(layerOrderFrontBack);
            // Option events are subscribed only after the values are filled in.
            OptionTabSubscribeEvents();
        }

        private void SubscribeEvents()
        {
            this.partObjectPropertiesDialog.btnOk.Click += new EventHandler(this.BtnOK_Click);
            this.partObjectPropertiesDialog.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            this.partObjectPropertiesDialog.btnAdvancedBasic.Click += new EventHandler(this.BtnAdvancedBasic_Click);
            potentiometerPropertiesGeneralTabPage.cmbDataType.SelectedIndexChanged += new EventHandler(this.cmbDataType_SelectedIndexChanged);
            potentiometerPropertiesGeneralTabPage.referenceDeviceBtn.Click += new EventHandler(this.referenceDeviceBtn_Click);
            // The slider colour handler is attached here; the other view-tab pickers route through
            // the base overrides further down this class.
            this.viewPropertiesTabPage.sliderColor.SelectedColorChanged += new EventHandler(this.sliderColor_SelectedColorChanged);
        }

        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relies on the combo holding exactly the dataTypes entries in order.
            SetRangesForDataType(dataTypes[potentiometerPropertiesGeneralTabPage.cmbDataType.SelectedIndex]);
        }

        private void referenceDeviceBtn_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV4.TagManager.NV3HelperFunctions.ShowTCEDialogForAll(potentiometerPropertiesGeneralTabPage.destinationDeviceTxtBx, "WORD_RW");
            }
            catch (Exception ex)
            {
                // Errors from the device picker are only logged; the dialog stays open.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts true; trigger validation and ValidateViewTab can clear it, and each later
                // step checks it again.
                m_ValidateChild = true;
                ValidateTriggerConditionTabInCDC();
                if (m_ValidateChild)
                {
                    // The group's label clone takes the trigger conditions only after they have
                    // passed validation.
                    partLabelCDCLocalCopy.TriggerConditionCDC = potentiometerCDCLocalCopy.TriggerConditionCDC;
                }
                // Returning here leaves the dialog open so the user can correct the input.
                if (!m_ValidateChild || !ValidateGeneralTab())
                    return;
                ValidateViewTab();
                if (m_ValidateChild)
                {
                    SaveDataOnGeneralTabPage();
                    UpdateGroupGeometryAndColors();
                    UpdateSecurityTabDataInComponent(potentiometerCDCLocalCopy, IsShowInputColumn);
                    (selectedComponent as GroupComponent).partDataCDC = partLabelCDCLocalCopy;
                    subComponent.partDataCDC = potentiometerCDCLocalCopy;
                    AddDevicesToSymbolTable();
                    WNVScreenEntityManager.Default.GroupComp = selectedComponent as GroupComponent;
                    // Remembers these settings as the last used ones for the potentiometer entity
                    // type.
                    WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);
                    if (newPartLabelCDC.ImageType == eImageType.BMP)
                    {
                        UpdatePartList();
                    }
                    UpdateOptionTabDataInCDC();
                    UpdateCommentTabDataInCDC();
                    (selectedComponent as GroupComponent).partDataCDC.Comment = potentiometerCDCLocalCopy.Comment;
                    // The group and its children share the layer order.
                    selectedComponent.LayerOrder = layerOrderFrontBack;
                    foreach (Common.IComponent item in (selectedComponent as GroupComponent).ComponentList)
                    {
                        item.LayerOrder = layerOrderFrontBack;
                    }
                    // Compares the edited CDC with the snapshot from the constructor.
                    WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, initialPartLabelCDC);
                    (selectedComponent as GroupComponent).partDataCDC.IsOkButtonClickedOnDialog = true;
                    WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                    partObjectPropertiesDialog.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// The minimum must lie below the maximum, and the destination device must be a valid
        /// word device; an empty device is accepted only when the user answers Yes.
        /// </summary>
        private bool ValidateGeneralTab()
        {
            // Equal values are rejected too; a minimum of 10 with a maximum of 10 fails.
            if (potentiometerPropertiesGeneralTabPage.minValueforDataType.Value >= potentiometerPropertiesGeneralTabPage.maxValueforDataType.Value)
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                potentiometerPropertiesGeneralTabPage.minValueforDataType.Focus();
                MessageBox.Show(errMessageInvalidMinimum, dialogTitleString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (String.IsNullOrEmpty(potentiometerPropertiesGeneralTabPage.destinationDeviceTxtBx.Text))
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                // Answering Yes accepts the empty device and skips the device-name check below.
                if (MessageBox.Show(errMessageDeviceEmpty, dialogTitleString, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    potentiometerPropertiesGeneralTabPage.destinationDeviceTxtBx.Focus();
                    return false;
                }
                return true;
            }
            // A non-empty device must pass the WORD_RW name check.
            if (!ValidateSelectedDeviceNameForInvalidCase(potentiometerPropertiesGeneralTabPage.destinationDeviceTxtBx, "WORD_RW"))
            {
                partObjectPropertiesDialog.tabControl1.SelectedTab = this.generalTbItem;
                return false;
            }
            return true;
        }

        private void SaveDataOnGeneralTabPage()
        {
            potentiometerCDCLocalCopy.PartName = potentiometerPropertiesGeneralTabPage.partNameTxtBx.Text;
            // Reads the type back through the combo index, the reverse of the mapping in
            // InitGeneralTab.
            potentiometerCDCLocalCopy.DataType = dataTypes[potentiometerPropertiesGeneralTabPage.cmbDataType.SelectedIndex];
            // The decimal box values are stored as double in the CDC.
            potentiometerCDCLocalCopy.DataTypeMinValue = (double)potentiometerPropertiesGeneralTabPage.minValueforDataType.Value;
            potentiometerCDCLocalCopy.DataTypeMaxValue = (double)potentiometerPropertiesGeneralTabPage.maxValueforDataType.Value;
            potentiometerCDCLocalCopy.DestinationDeviceString = GetDeviceAddressForCDCValues(potentiometerPropertiesGeneralTabPage.destinationDeviceTxtBx);
        }

        /// <summary>
        /// The view tab's position and size move the group (end point inclusive), and the group
        /// takes the potentiometer's colours.
        /// </summary>
        private void UpdateGroupGeometryAndColors()
        {
            System.Drawing.Point ptStart = new System.Drawing.Point(viewPropertiesTabPage.ipCordX.Value, viewPropertiesTabPage.ipCordY.Value);
            // Converts size back to an inclusive end point: X 10 with width 100 gives end X 109,
            // the reverse of the +1 used when the view tab shows the size.
            System.Drawing.Point ptEnd = new System.Drawing.Point(viewPropertiesTabPage.ipCordX.Value + viewPropertiesTabPage.ipSizeW.Value - 1, viewPropertiesTabPage.ipCordY.Value + viewPropertiesTabPage.ipSizeH.Value - 1);
            selectedComponent.StartPoint = ptStart;
            selectedComponent.EndPoint = ptEnd;
            partLabelCDCLocalCopy.ptStart = ptStart;
            partLabelCDCLocalCopy.ptEnd = ptEnd;
            // Only when the screen's selected entity is a DrawGroupComponent is its snap rectangle
            // and size updated to match.
            if (WNVManager.Default.ActiveScreen.SelectedEntity is Drawing.DrawObjects.DrawGroupComponent)
            {
                Drawing.DrawObjects.DrawGroupComponent drawGroupComponent = (Drawing.DrawObjects.DrawGroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity;
                drawGroupComponent.UpdateSnapRectangle(ptStart, ptEnd);
                drawGroupComponent.ResizeEntity(ptEnd);
            }
            // The group's label clone takes all six OFF and ON colour and pattern values from the
            // potentiometer copy.
            partLabelCDCLocalCopy.OffOrFlangeBackColor = potentiometerCDCLocalCopy.OffOrFlangeBackColor;
            partLabelCDCLocalCopy.OffOrFlangeForeColor = potentiometerCDCLocalCopy.OffOrFlangeForeColor;
            partLabelCDCLocalCopy.OffOrFlangePattern = potentiometerCDCLocalCopy.OffOrFlangePattern;
            partLabelCDCLocalCopy.OnOrSwitchBackColor = potentiometerCDCLocalCopy.OnOrSwitchBackColor;
            partLabelCDCLocalCopy.OnOrSwitchForeColor = potentiometerCDCLocalCopy.OnOrSwitchForeColor;
            partLabelCDCLocalCopy.OnOrSwitchPattern = potentiometerCDCLocalCopy.OnOrSwitchPattern;
            // The switches (the children after the flange) draw and keep the switch colours as their
            // own, as a new potentiometer's defaults give them.
            for (int i = 1; i < (selectedComponent as GroupComponent).ComponentList.Count; i++)
            {
                // Index 0 is skipped, so the flange keeps its own colours; each later child is
                // read as a ShapeComponent.
                PartDataCDC switchCDC = ((selectedComponent as GroupComponent).ComponentList[i] as ShapeComponent).partDataCDC;
                switchCDC.OffOrFlangeForeColor = potentiometerCDCLocalCopy.OnOrSwitchForeColor;
                switchCDC.OffOrFlangeBackColor = potentiometerCDCLocalCopy.OnOrSwitchBackColor;
                switchCDC.OffOrFlangePattern = potentiometerCDCLocalCopy.OnOrSwitchPattern;
            }
        }

        private void ValidateTriggerConditionTabInCDC()
        {
            // Validation runs if the Advanced properties were opened, or if the mode went from
            // Advanced in the original to Basic in the copy.
            if (IsAdvancedPropVisited == true
                || (potentiometerCDCLocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE && potentiometerCDCOriginal.CurrentMode == eCurrentMode.E_ADVANCED_MODE))
            {
                m_ValidateChild = ValidationsForAdvancedAndBasicMode();
            }
            if (m_ValidateChild)
            {
                // Building the input trigger condition can clear m_ValidateChild, so it is checked
                // again before the visibility condition.
                InitInputTriggerCondition();
                if (m_ValidateChild && WindOINV4.TagManager.NV3HelperFunctions.IsVisibilityConditionApply(potentiometerCDCLocalCopy.EntityType))
                    InitVisibleTriggerCondition();
            }
        }

        /// <summary>
        /// Returning to Basic asks for confirmation; OK resets the trigger, visibility and option
        /// settings, Cancel stops the save.
        /// </summary>
        private bool ValidationsForAdvancedAndBasicMode()
        {
            // Only a return to Basic needs confirmation; in Advanced mode validation passes
            // immediately.
            if (potentiometerCDCLocalCopy.CurrentMode != eCurrentMode.E_BASIC_MODE)
                return true;
            if (MessageBox.Show(this.errMessageAdvancedModeReturnToDefault, this.dialogTitleString,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return false;
            // Confirming wipes the trigger, visibility and option settings, then clears the
            // visited flag so later checks skip this branch.
            ResetTriggerConditionSettings();
            ResetVisibleTriggerConditionSettings();
            ResetOptionTabSettings();
            IsAdvancedPropVisited = false;
            return true;
        }

        private void AddDevicesToSymbolTable()
        {
            // The device box's text is passed even when it was left empty after the Yes answer in
            // ValidateGeneralTab.
            WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(potentiometerPropertiesGeneralTabPage.destinationDeviceTxtBx.Text);
            // Trigger and visibility devices are registered only in Advanced mode, because Basic
            // mode has just reset them.
            if (potentiometerCDCLocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                CheckAndAddTrigerConditionDevices();
                CheckAndAddTrigerConditionDevicesForVisibleCondition();
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closes without any write-back, so the clones are dropped and the flag cleared in
            // Init stays false.
            this.partObjectPropertiesDialog.Close();
        }

        private void BtnAdvancedBasic_Click(object sender, EventArgs e)
        {
            base.BtnAdvancedBasic_Click();
            // After the base handler runs, the label is refreshed from the mode now stored in the
            // local copy.
            SetCurrentModeOnUI();
        }

        /// <summary>
        /// The button shows the mode it would switch to, not the current mode.
        /// </summary>
        private void SetCurrentModeOnUI()
        {
            // A mode other than Basic or Advanced leaves the label unchanged.
            if (potentiometerCDCLocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = advancedBtnText;
            }
            else if (potentiometerCDCLocalCopy.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                this.partObjectPropertiesDialog.btnAdvancedBasic.Text = basicBtnText;
            }
        }

        public override void SetDeviceAddressValuesFromCDCToTextBox()
        {
            // Parses the box into the copy and then writes the stored form back into the box, so
            // the box and the CDC agree.
            potentiometerCDCLocalCopy.DestinationDeviceString = GetDeviceAddressForCDCValues(potentiometerPropertiesGeneralTabPage.destinationDeviceTxtBx);
            UpdateTextBoxValues(potentiometerPropertiesGeneralTabPage.destinationDeviceTxtBx, potentiometerCDCLocalCopy.DestinationDeviceString);
        }

        public override void btnBrowse_Click(object sender, System.EventArgs e)
        {
            // Browsing changes the group's label clone, so a newly chosen image and its start and
            // end points land there and not in the potentiometer copy.
            OnBrawseButtonClkPotentiometerAndSelSwitch(partLabelCDCLocalCopy);
        }

        public override void foreColorOn_SelectedColorChanged(object sender, System.EventArgs e)
        {
            // Each colour and pattern override passes the same three objects (the group, the
            // potentiometer copy and the group's label clone) to a shared base helper.
            OnforeColorOnSelectedColorChanged(selectedComponent, potentiometerCDCLocalCopy, partLabelCDCLocalCopy);
        }

        public override void backColorOn_SelectedColorChanged(object sender, System.EventArgs e)
        {
            OnbackColorOnSelectedColorChanged(selectedComponent, potentiometerCDCLocalCopy, partLabelCDCLocalCopy);
        }

        public override void OnPatternPicker_SelectedPatternChanged(object sender, System.EventArgs e)
        {
            OnPatternPickerSelectedPatternChanged(selectedComponent, potentiometerCDCLocalCopy, partLabelCDCLocalCopy);
        }

        public override void backColorOff_SelectedColorChanged(object sender, System.EventArgs e)
        {
            OnbackColorOffSelectedColorChanged(selectedComponent, potentiometerCDCLocalCopy, partLabelCDCLocalCopy);
        }

        public override void foreColorOff_SelectedColorChanged(object sender, System.EventArgs e)
        {
            OnforeColorOffSelectedColorChanged(selectedComponent, potentiometerCDCLocalCopy, partLabelCDCLocalCopy);
        }

        public override void offPatternPicker_SelectedPatternChanged(object sender, System.EventArgs e)
        {
            OnOffPatternPickerSelectedPatternChanged(selectedComponent, potentiometerCDCLocalCopy, partLabelCDCLocalCopy);
        }

        private void sliderColor_SelectedColorChanged(object sender, EventArgs e)
        {
            // The colour goes into both the potentiometer copy and the group's label clone; the
            // invalidate makes the preview repaint.
            newPartLabelCDC.SliderColor = viewPropertiesTabPage.sliderColor.SelectedColor;
            partLabelCDCLocalCopy.SliderColor = viewPropertiesTabPage.sliderColor.SelectedColor;
            viewPropertiesTabPage.pBoxIcon.Invalidate();
        }
    }
}
