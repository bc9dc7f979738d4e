/*
 * Sets up and responds to the Option and Trigger Condition tabs of a part's properties dialog,
 * driven by the part held in newPartLabelCDC. InitOptionTab first decides which option controls
 * show and where they sit, using the part's entity type. It then copies the part's stored values
 * into those controls through SetOptionTabData, and only then attaches the CheckedChanged and
 * LostFocus handlers, so loading values does not run them. To keep the enabled state right without
 * those handlers, SetOptionTabData calls the same enable/disable helpers directly. Separately, the
 * trigger-type combo handler relabels the device field, clears text that no longer fits, sets the
 * write-only-changed checkbox and masks controls the chosen trigger does not use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data;
using WindOINV3.Global;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
	public partial class PartObjectPropertiesDlgHandler
	{
		/// <summary>
		/// Maps the chosen trigger to a caption for the shared device/condition text box, then
		/// masks controls by type. The text box is cleared only when its caption switches between
		/// the device caption and the condition caption. For example, going from a device-type
		/// trigger to Ladder clears the text, but going from Ladder to PushButton keeps it, because
		/// the label already shows the condition caption.
		/// </summary>
		protected void cmbTriggerType_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// Runs before the index check, so it is called even when the selection has just been
			// cleared.
			UsedForAdvancedPropVisited();
			// SelectedIndex is -1 when no item is selected; there is no trigger type to apply
			// then.
			Int32 triggerIdx = (triggerConditionPropertiesTabPage.cmbTriggerType as ComboBox).SelectedIndex;
			if (triggerIdx == -1)
			{
				// we don't have one selected
				return;
			}
			// The trigger type comes from the selected item's text, not from its position in the
			// list.
			eTriggerType triggerType = GetSelectedTriggerType(triggerConditionPropertiesTabPage.cmbTriggerType.Items[triggerIdx].ToString());
			String labelText;
			// Ladder and PushButton triggers take a condition in the text box instead of a device
			// address.
			if (eTriggerType.Ladder == triggerType || eTriggerType.PushButton == triggerType)
			{
				labelText = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_50");
				// If the label still shows the device caption, the box holds a device address from
				// the previous trigger type, which is not a valid condition.
				if (triggerConditionPropertiesTabPage.lblDevice.Text == XMLResourceManager.Default.GetMLString("WNV_DEVICE_50"))
				{
					triggerConditionPropertiesTabPage.txtDevice.Text = string.Empty;
				}

				// PushButton forces write-only-changed on and locks it, so the user cannot turn it
				// off for this trigger.
				if (eTriggerType.PushButton == triggerType)
				{                   
                    triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Checked = true;
					triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Enabled = false;
				}
				else
				{
					triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Enabled = true;
				}
			}
			else if (eTriggerType.Timer == triggerType)
			{
				// With a period of 0 the checkbox is disabled. When Timer is newly chosen, the
				// reset further down sets the period to 1000 and enables the checkbox again.
				if (triggerConditionPropertiesTabPage.ipspinPeriod.Value == 0)
				{
					triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Enabled = false;
				}
				else
				{
					triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Enabled = true;
				}

                labelText = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_PERIOD_50");
			}
			else
			{
				// Every trigger type other than Ladder, PushButton and Timer uses a device
				// address.
				triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Enabled = true;
				labelText = XMLResourceManager.Default.GetMLString("WNV_DEVICE_50");
				// Mirror of the Ladder/PushButton case: a condition left from the previous type is
				// dropped once the field becomes a device field.
				if (triggerConditionPropertiesTabPage.lblDevice.Text == XMLResourceManager.Default.GetMLString("WNV_TRIGGER_CONDITION_50"))
				{
					triggerConditionPropertiesTabPage.txtDevice.Text = string.Empty;
				}
			}

			// Set label text accordingly
			triggerConditionPropertiesTabPage.lblDevice.Text = labelText;

			// Mask the controls that not used for given trigger type
			MaskDataTypeCombo(triggerType, false);

			// Each mask helper receives the resolved trigger type, so all dependent controls
			// follow the same selection.
			MaskDeviceConditionButton(triggerType);

			MaskDeviceOrConditionEditCtrl(triggerType);

			MaskTimerSpinCtrl(triggerType);
			// curTriggerSelectionInput holds the last applied index, so the period default is
			// applied only on a real change. For example, moving from index 0 to a Timer entry
			// sets the period to 1000, while the event firing again for the same index keeps the
			// user's period.
			if (curTriggerSelectionInput != triggerIdx)
			{
				curTriggerSelectionInput = triggerIdx;
				if (eTriggerType.Timer == triggerType)
				{
					// The period is set as text, so the spin control parses it itself.
					triggerConditionPropertiesTabPage.ipspinPeriod.Text = "1000";
                    // Overrides the zero-period disabling above, since the period is now 1000.
                    triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Lays out the option controls by entity type, loads the part's values, then subscribes
        /// the handlers. Some types match several of the if-blocks, and later blocks override
        /// earlier ones. For example, E_SELECTORSWITCH is first stacked as a button. It then has
        /// its delay controls and sound checkbox hidden, the tab resized, and frontLayer moved back
        /// to (8, 12).
        /// </summary>
        public virtual void InitOptionTab()
        {
            try
            {
                eEntityType entityType = newPartLabelCDC.EntityType;
                if (entityType == eEntityType.RectButton
                    || entityType == eEntityType.ImgButton
                    || entityType == eEntityType.RoundButton
                    || entityType == eEntityType.CustomButton
                    || entityType == eEntityType.E_MULTIFUNCTION_BUTTON
                    || entityType == eEntityType.E_SELECTORSWITCH)
                {
                    // Button-like parts get the delay checkbox, time field, sound checkbox and
                    // front-layer control stacked from the top.
                    InitOptionTabForButton();
                }
                if (newPartLabelCDC.EntityType == eEntityType.E_MESSAGEDISPLAY
                    || newPartLabelCDC.EntityType == eEntityType.BitLamp
                    || newPartLabelCDC.EntityType == eEntityType.GroupIconSwitch)
                {
                    // True hides the delay, time and sound controls for these types (see
                    // SetShowHideControls); frontLayer then moves to the top-left slot.
                    this.SetShowHideControls(true);
                    this.optionPropertiesTabPage.frontLayer.Location = new Point(8, 12);
                }
                else
                {
                    // False shows the delay, time and sound controls for most types; TextDisplay
                    // and TimeDisplay get them hidden. Both calls hide the display arithmetic
                    // controls, which the blocks below may show again.
                    this.SetShowHideControls(false);
                    if (newPartLabelCDC.EntityType == eEntityType.BitSwitch
                        || newPartLabelCDC.EntityType == eEntityType.E_NUMERICINPUT
                        || newPartLabelCDC.EntityType == eEntityType.IncrementalSwitch
                        || newPartLabelCDC.EntityType == eEntityType.MultiStateSwitch
                        || newPartLabelCDC.EntityType == eEntityType.Image
                        || newPartLabelCDC.EntityType == eEntityType.TextInput
                        || newPartLabelCDC.EntityType == eEntityType.E_SELECTORSWITCH)
                    {
                        // These types have no on-delay, so the delay checkbox, its time field and
                        // its label are hidden together.
                        this.optionPropertiesTabPage.chkOnDelay.Visible = false;
                        this.optionPropertiesTabPage.ipTimeSec.Visible = false;
                        this.optionPropertiesTabPage.lblBitButtonOptionTime.Visible = false;
                    }
                    if (newPartLabelCDC.EntityType == eEntityType.E_NUMERICALDISPLAY
                        || newPartLabelCDC.EntityType == eEntityType.E_NUMERICINPUT
                        || newPartLabelCDC.EntityType == eEntityType.IncrementalSwitch
                        || newPartLabelCDC.EntityType == eEntityType.E_MULTISTATE_LAMP
                        || newPartLabelCDC.EntityType == eEntityType.MultiStateSwitch
                        || newPartLabelCDC.EntityType == eEntityType.TextInput
                        || newPartLabelCDC.EntityType == eEntityType.E_SELECTORSWITCH)
                    {
                        // Data-display and input types get a fixed tab size of 454 by 460.
                        this.optionPropertiesTabPage.Size = new Size(454, 460);
                        if (newPartLabelCDC.EntityType != eEntityType.MultiStateSwitch && newPartLabelCDC.EntityType != eEntityType.TextInput &&
                            newPartLabelCDC.EntityType != eEntityType.E_SELECTORSWITCH)
                        {
                            // Display arithmetic ends up visible only for E_NUMERICALDISPLAY,
                            // E_NUMERICINPUT and IncrementalSwitch; E_MULTISTATE_LAMP gets it here
                            // but loses it again below.
                            this.optionPropertiesTabPage.chkArithmeticOperation.Visible = true;
                            this.optionPropertiesTabPage.textArithmeticOperation.Visible = true;
                        }
                        this.optionPropertiesTabPage.chkOnDelay.Visible = false;
                        this.optionPropertiesTabPage.ipTimeSec.Visible = false;
                        this.optionPropertiesTabPage.lblBitButtonOptionTime.Visible = false;
                        if (newPartLabelCDC.EntityType == eEntityType.E_NUMERICALDISPLAY
                            || newPartLabelCDC.EntityType == eEntityType.E_MULTISTATE_LAMP
                            || newPartLabelCDC.EntityType == eEntityType.MultiStateSwitch
                            || newPartLabelCDC.EntityType == eEntityType.TextInput
                            || newPartLabelCDC.EntityType == eEntityType.E_SELECTORSWITCH)
                        {
                            // E_NUMERICINPUT and IncrementalSwitch are the only types in this
                            // group that keep the sound checkbox.
                            this.optionPropertiesTabPage.chkNoCheckSound.Visible = false;
                        }
                        if (newPartLabelCDC.EntityType == eEntityType.E_NUMERICINPUT)
                        {
                            this.optionPropertiesTabPage.chkInputArithmatic.Visible = true;
                            this.optionPropertiesTabPage.txtInputArithmatic.Visible = true;
                            // The input arithmetic checkbox and text box sit 45 pixels apart
                            // vertically (195 and 240).
                            this.optionPropertiesTabPage.chkInputArithmatic.Location = new Point(8, 195);
                            this.optionPropertiesTabPage.txtInputArithmatic.Location = new Point(23, 240);
                            // Aligns the display arithmetic checkbox with the input checkbox's X
                            // while keeping its own Y.
                            this.optionPropertiesTabPage.chkArithmeticOperation.Location = new Point(this.optionPropertiesTabPage.chkInputArithmatic.Location.X,
                                this.optionPropertiesTabPage.chkArithmeticOperation.Location.Y);
                            // Gives the display text box the input text box's X and the same
                            // 45-pixel gap below its checkbox. For example, a checkbox at Y 100
                            // puts the text box at 100 - 195 + 240 = 145.
                            this.optionPropertiesTabPage.textArithmeticOperation.Location = new Point(this.optionPropertiesTabPage.txtInputArithmatic.Location.X,
                                this.optionPropertiesTabPage.chkArithmeticOperation.Location.Y -
                                this.optionPropertiesTabPage.chkInputArithmatic.Location.Y + this.optionPropertiesTabPage.txtInputArithmatic.Location.Y);
                        }
                        if (newPartLabelCDC.EntityType == eEntityType.E_MULTISTATE_LAMP)
                        {
                            // Undoes the visibility set a few lines up for this type only.
                            this.optionPropertiesTabPage.chkArithmeticOperation.Visible = false;
                            this.optionPropertiesTabPage.textArithmeticOperation.Visible = false;
                        }
                    }
                    if (newPartLabelCDC.EntityType == eEntityType.BitSwitch ||
                        newPartLabelCDC.EntityType == eEntityType.Image ||
                        newPartLabelCDC.EntityType == eEntityType.E_WORDBUTTON ||
                        newPartLabelCDC.EntityType == eEntityType.TextInput ||
                        newPartLabelCDC.EntityType == eEntityType.E_SELECTORSWITCH)
                    {
                        if (newPartLabelCDC.EntityType == eEntityType.TextInput
                            || newPartLabelCDC.EntityType == eEntityType.E_SELECTORSWITCH)
                        {
                            // These two types have their sound checkbox hidden above, so
                            // frontLayer takes the top slot.
                            this.optionPropertiesTabPage.frontLayer.Location = new Point(8, 12);
                        }
                        else
                        {
                            // The sound checkbox moves to the top, and frontLayer goes 6 pixels
                            // below its bottom edge.
                            this.optionPropertiesTabPage.chkNoCheckSound.Location = new Point(8, 12);
                            this.optionPropertiesTabPage.frontLayer.Location = new Point(this.optionPropertiesTabPage.frontLayer.Location.X,
                                this.optionPropertiesTabPage.chkNoCheckSound.Location.Y + this.optionPropertiesTabPage.chkNoCheckSound.Size.Height + 6);
                        }
                    }
                    if (newPartLabelCDC.EntityType == eEntityType.WordLamp ||
                        newPartLabelCDC.EntityType == eEntityType.ComplexImage ||
                        newPartLabelCDC.EntityType == eEntityType.TextDisplay ||
                        newPartLabelCDC.EntityType == eEntityType.E_MULTISTATE_LAMP ||
                        newPartLabelCDC.EntityType == eEntityType.DateDisplay ||
                        newPartLabelCDC.EntityType == eEntityType.TimeDisplay ||
                        newPartLabelCDC.EntityType == eEntityType.MultiStateSwitch ||
                        newPartLabelCDC.EntityType == eEntityType.E_METER)
                    {
                        // Hides the delay, time and sound controls that the false call to
                        // SetShowHideControls had shown for these types.
                        this.SetOptionTabControlsVisiblityForPilotLamp(false);
                        this.optionPropertiesTabPage.frontLayer.Location = new Point(8, 12);
                    }
                    if (newPartLabelCDC.EntityType == eEntityType.E_NUMERICALDISPLAY)
                    {
                        // Numeric display stacks the arithmetic checkbox, then its text box, then
                        // frontLayer, with 6 pixels between each.
                        this.optionPropertiesTabPage.chkArithmeticOperation.Location = new Point(8, 12);
                        this.optionPropertiesTabPage.textArithmeticOperation.Location = new Point(this.optionPropertiesTabPage.textArithmeticOperation.Location.X,
                            this.optionPropertiesTabPage.chkArithmeticOperation.Location.Y + this.optionPropertiesTabPage.chkArithmeticOperation.Size.Height + 6);
                        this.optionPropertiesTabPage.frontLayer.Location = new Point(this.optionPropertiesTabPage.frontLayer.Location.X,
                            this.optionPropertiesTabPage.textArithmeticOperation.Location.Y + this.optionPropertiesTabPage.textArithmeticOperation.Size.Height + 6);
                    }
                }
                // Values are loaded before the handlers are attached, so setting Checked here does
                // not run the handlers.
                this.SetOptionTabData();
                this.OptionTabSubscribeEvents();
                this.optionPropertiesTabPage.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stacks each control 6 pixels below the bottom edge of the one above, keeping each
        /// control's X. For example, if chkOnDelay is 17 pixels tall at Y 12, the label and time
        /// field go to Y 35. The label and time field share that row, and the sound checkbox is
        /// placed below the time field.
        /// </summary>
        private void InitOptionTabForButton()
        {
            this.optionPropertiesTabPage.chkOnDelay.Location = new Point(8, 12);
            this.optionPropertiesTabPage.lblBitButtonOptionTime.Location = new Point(this.optionPropertiesTabPage.lblBitButtonOptionTime.Location.X,
                this.optionPropertiesTabPage.chkOnDelay.Location.Y + this.optionPropertiesTabPage.chkOnDelay.Size.Height + 6);
            this.optionPropertiesTabPage.ipTimeSec.Location = new Point(this.optionPropertiesTabPage.ipTimeSec.Location.X,
                this.optionPropertiesTabPage.chkOnDelay.Location.Y + this.optionPropertiesTabPage.chkOnDelay.Size.Height + 6);
            this.optionPropertiesTabPage.chkNoCheckSound.Location = new Point(this.optionPropertiesTabPage.chkNoCheckSound.Location.X,
                this.optionPropertiesTabPage.ipTimeSec.Location.Y + this.optionPropertiesTabPage.ipTimeSec.Size.Height + 6);
            this.optionPropertiesTabPage.frontLayer.Location = new Point(this.optionPropertiesTabPage.frontLayer.Location.X,
                this.optionPropertiesTabPage.chkNoCheckSound.Location.Y + optionPropertiesTabPage.chkNoCheckSound.Size.Height + 6);
        }

        /// <summary>
        /// Switches the delay, time and sound controls together; the arithmetic controls are left
        /// as they are.
        /// </summary>
        protected void SetOptionTabControlsVisiblityForPilotLamp(bool isVisible)
        {
            this.optionPropertiesTabPage.chkOnDelay.Visible = isVisible;
            this.optionPropertiesTabPage.lblBitButtonOptionTime.Visible = isVisible;
            this.optionPropertiesTabPage.ipTimeSec.Visible = isVisible;
            this.optionPropertiesTabPage.chkNoCheckSound.Visible = isVisible;
        }

        /// <summary>
        /// Each call adds the four handlers once more.
        /// </summary>
        protected virtual void OptionTabSubscribeEvents()
        {
            this.optionPropertiesTabPage.chkOnDelay.CheckedChanged += new EventHandler(chkOnDelay_CheckedChanged);
            this.optionPropertiesTabPage.ipTimeSec.LostFocus += new EventHandler(ipTimeSec_LostFocus);
            this.optionPropertiesTabPage.chkArithmeticOperation.CheckedChanged += new EventHandler(chkArithmeticOperation_CheckedChanged);
            this.optionPropertiesTabPage.chkInputArithmatic.CheckedChanged += new EventHandler(chkInputArithmatic_CheckedChanged);

        }
        void chkInputArithmatic_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The text box's enabled state follows the checkbox; any exception is written to
                // the error log instead of reaching the UI.
                EnableDisableInputArithmeticOperation(optionPropertiesTabPage.chkInputArithmatic.Checked);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace,
                    WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        void chkArithmeticOperation_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Same pattern as the input arithmetic handler, applied to the display arithmetic
                // controls.
                EnableDisableDisplayArithmeticOperation(optionPropertiesTabPage.chkArithmeticOperation.Checked);
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace,
                    WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Unchecking also clears the text, so a disabled field never keeps a formula. Checking
        /// only enables the field and leaves its text as it is.
        /// </summary>
        void EnableDisableDisplayArithmeticOperation(bool Checked)
        {
            this.optionPropertiesTabPage.textArithmeticOperation.Enabled = Checked;
            if (Checked == false)
            {
                this.optionPropertiesTabPage.textArithmeticOperation.Text = string.Empty;
            }
        }
        /// <summary>
        /// Counterpart of the display helper for the input arithmetic text box.
        /// </summary>
        void EnableDisableInputArithmeticOperation(bool Checked)
        {
            this.optionPropertiesTabPage.txtInputArithmatic.Enabled = Checked;
            if (Checked == false)
            {
                this.optionPropertiesTabPage.txtInputArithmatic.Text = string.Empty;
            }
        }
        /// <summary>
        /// The meaning of the flag is reversed for TextDisplay and TimeDisplay: true shows the
        /// delay and sound controls for those two types and hides them for all others. The display
        /// arithmetic controls are hidden in both cases.
        /// </summary>
        private void SetShowHideControls(bool setForDataDisplay)
        {
            if (this.newPartLabelCDC.EntityType == eEntityType.TextDisplay || this.newPartLabelCDC.EntityType == eEntityType.TimeDisplay)
            {
                this.optionPropertiesTabPage.chkOnDelay.Visible = setForDataDisplay;
                this.optionPropertiesTabPage.ipTimeSec.Visible = setForDataDisplay;
                this.optionPropertiesTabPage.lblBitButtonOptionTime.Visible = setForDataDisplay;
                this.optionPropertiesTabPage.chkNoCheckSound.Visible = setForDataDisplay;
            }
            else
            {
                this.optionPropertiesTabPage.chkOnDelay.Visible = !setForDataDisplay;
                this.optionPropertiesTabPage.ipTimeSec.Visible = !setForDataDisplay;
                this.optionPropertiesTabPage.lblBitButtonOptionTime.Visible = !setForDataDisplay;
                this.optionPropertiesTabPage.chkNoCheckSound.Visible = !setForDataDisplay;
            }
            this.optionPropertiesTabPage.chkArithmeticOperation.Visible = false;
            this.optionPropertiesTabPage.textArithmeticOperation.Visible = false;
        }
        private void chkOnDelay_CheckedChanged(object sender, EventArgs e)
        {
            // The time field and its label are enabled only while the delay checkbox is checked.
            if (this.optionPropertiesTabPage.chkOnDelay.Checked)
            {
                SetOnDelay(true);
            }
            else
            {
                SetOnDelay(false);
            }
        }
        private void ipTimeSec_LostFocus(object sender, EventArgs e)
        {
            // Leaving the time field empty resets it to its minimum value, so it never stays blank
            // after losing focus.
            if (string.IsNullOrEmpty(this.optionPropertiesTabPage.ipTimeSec.Text))
            {
                this.optionPropertiesTabPage.ipTimeSec.Value = this.optionPropertiesTabPage.ipTimeSec.MinValue;
            }
        }


        /// <summary>
        /// Copies the stored settings into the option controls, with one branch per entity type.
        /// Numeric types load their arithmetic expressions. Numeric input also loads the sound
        /// setting. All other types load the on-delay state, delay time and sound setting. Every
        /// type then gets the front-layer setting at the end.
        /// </summary>
        private void SetOptionTabData()
        {
            if (this.newPartLabelCDC.EntityType == eEntityType.E_MESSAGEDISPLAY)
            {
                MessageDisplayCDC messageDisplay = (MessageDisplayCDC)(object)this.newPartLabelCDC;
            }
            else if (this.newPartLabelCDC.EntityType == eEntityType.E_NUMERICALDISPLAY)
            {
                NumericDisplayCDC numericDisplays = (NumericDisplayCDC)(object)this.newPartLabelCDC;
                SetCheckedStatusofCheckboxControl(optionPropertiesTabPage.chkArithmeticOperation, numericDisplays.DisplayArithmatic);
                EnableDisableDisplayArithmeticOperation(optionPropertiesTabPage.chkArithmeticOperation.Checked);
                // A ';' is appended before conversion, and afterwards every ';' in the result is
                // removed, not just the trailing one.
                optionPropertiesTabPage.textArithmeticOperation.Text =
                            NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(numericDisplays.Display_Arithmatic + ";");
                optionPropertiesTabPage.textArithmeticOperation.Text =
                    optionPropertiesTabPage.textArithmeticOperation.Text.Replace(";", string.Empty);
                // MaxLength is set after Text, so it limits only what the user types; text loaded
                // above is not cut short.
                optionPropertiesTabPage.textArithmeticOperation.MaxLength = 120;
            }
            else if (this.newPartLabelCDC.EntityType == eEntityType.E_NUMERICINPUT)
            {
                NumericalInputCDC numericDisplays = (NumericalInputCDC)(object)this.newPartLabelCDC;
                SetCheckedStatusofCheckboxControl(optionPropertiesTabPage.chkArithmeticOperation, numericDisplays.DisplayArithmatic);
                EnableDisableDisplayArithmeticOperation(optionPropertiesTabPage.chkArithmeticOperation.Checked);
                optionPropertiesTabPage.textArithmeticOperation.Text =
                    NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(numericDisplays.Display_Arithmatic + ";");
                optionPropertiesTabPage.textArithmeticOperation.Text =
                    optionPropertiesTabPage.textArithmeticOperation.Text.Replace(";", string.Empty);
                optionPropertiesTabPage.textArithmeticOperation.MaxLength = 120;
                // Numeric input keeps a second, separate expression for input arithmetic, loaded
                // the same way as the display one.
                SetCheckedStatusofCheckboxControl(optionPropertiesTabPage.chkInputArithmatic, numericDisplays.InputArithmatic);
                EnableDisableInputArithmeticOperation(optionPropertiesTabPage.chkInputArithmatic.Checked);
                optionPropertiesTabPage.txtInputArithmatic.Text =
                            NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(numericDisplays.Input_Arithmatic + ";");
                optionPropertiesTabPage.txtInputArithmatic.Text =
                    optionPropertiesTabPage.txtInputArithmatic.Text.Replace(";", string.Empty);
                optionPropertiesTabPage.txtInputArithmatic.MaxLength = 120;
                // Maps the three stored states to the checkbox: checked, unchecked, or
                // indeterminate for dimmed. Any other stored value leaves the checkbox as it was.
                if (this.newPartLabelCDC.NoTouchSound == eCheckState.E_CHECKED)
                {
                    this.optionPropertiesTabPage.chkNoCheckSound.Checked = true;
                }
                else if (this.newPartLabelCDC.NoTouchSound == eCheckState.E_UNCHECKED)
                {
                    this.optionPropertiesTabPage.chkNoCheckSound.Checked = false;
                }
                else if (this.newPartLabelCDC.NoTouchSound == eCheckState.E_DIMMED_CHECKED)
                {
                    this.optionPropertiesTabPage.chkNoCheckSound.CheckState = CheckState.Indeterminate;
                }
            }
            else
            {
                // For the dimmed state, SetOnDelay(false) first disables the time field and its
                // label. The checkbox is then shown as indeterminate, which leaves both controls
                // disabled.
                if (this.newPartLabelCDC.IsONDelay == eCheckState.E_CHECKED)
                {
                    SetOnDelay(true);
                }
                else if (this.newPartLabelCDC.IsONDelay == eCheckState.E_UNCHECKED)
                {
                    SetOnDelay(false);
                }
                else if (this.newPartLabelCDC.IsONDelay == eCheckState.E_DIMMED_CHECKED)
                {
                    SetOnDelay(false);
                    this.optionPropertiesTabPage.chkOnDelay.CheckState = CheckState.Indeterminate;
                }

                // A stored TimeSec of -1 means no time is set: the value becomes 0 and the text is
                // cleared so the field shows blank.
                if (this.newPartLabelCDC.TimeSec != -1)
                {
                    this.optionPropertiesTabPage.ipTimeSec.Value = (int)this.newPartLabelCDC.TimeSec;
                }
                else
                {
                    this.optionPropertiesTabPage.ipTimeSec.Value = 0;
                    this.optionPropertiesTabPage.ipTimeSec.Text = null;
                }

                if (this.newPartLabelCDC.NoTouchSound == eCheckState.E_CHECKED)
                {
                    this.optionPropertiesTabPage.chkNoCheckSound.Checked = true;
                }
                else if (this.newPartLabelCDC.NoTouchSound == eCheckState.E_UNCHECKED)
                {
                    this.optionPropertiesTabPage.chkNoCheckSound.Checked = false;
                }
                else if (this.newPartLabelCDC.NoTouchSound == eCheckState.E_DIMMED_CHECKED)
                {
                    this.optionPropertiesTabPage.chkNoCheckSound.CheckState = CheckState.Indeterminate;
                }
            }

            // Runs for every entity type after the type-specific branch.
            this.SetFrontLayerForOptionTab(layerOrderFrontBack);
        }

        /// <summary>
        /// Keeps the delay checkbox, the time label and the time field in step: the time can be
        /// edited only while the delay is on.
        /// </summary>
        private void SetOnDelay(Boolean isDelay)
        {
            this.optionPropertiesTabPage.chkOnDelay.Checked = isDelay;
            this.optionPropertiesTabPage.lblBitButtonOptionTime.Enabled = isDelay;
            this.optionPropertiesTabPage.ipTimeSec.Enabled = isDelay;
        }
    }
}
