/*
 * Handles the color, line-spacing, character-pitch and font-dialog events for the ON and OFF label
 * text of the part being edited, and builds and commits the trigger-condition tab. Each text
 * handler writes straight into newPartLabelCDC, the working copy, and logs any exception through
 * ErrorLogHandler instead of letting it propagate. InitTriggerConditionTab clones the part's
 * trigger settings from the temp map into objTriggerConditionSettingCDC, picks which control
 * groups to show by entity type, fills the visible-condition section and attaches the tab's
 * events. Later, UpdateTriggerTabDataCDC validates that same object, formats its condition and
 * registers it, so InitTriggerConditionTab must have run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.Editors;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

using TCE.ICore.Interfaces;

using WindLDR.Globals.Enums;

using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.FontManager;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.TriggerConditionManager;

using WindOINV4.TagManager;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV4.WNVHelp;

using TCE;

namespace WindOINV3.DialogEventHandlers
{
	/// <summary>
	/// Description of PartObjectPropertiesDlgHandler.
	/// </summary>
	public partial class PartObjectPropertiesDlgHandler
	{
		/// <summary>
		/// The picker's color is assigned to the working copy at once; if that throws, the error is
		/// logged and the handler returns normally with the previous color kept.
		/// </summary>
		private void offTextClrPckr_SelectedColorChanged(object sender, EventArgs e)
		{
			try
			{
				newPartLabelCDC.OFFLabelColor = this.registrationTextPropertiesTabPage.offTextClrPckr.SelectedColor;
			}
			catch (Exception ex)
			{
				ErrorLog errLog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
				ErrorLogHandler.Instance.AddErrorLog(errLog, null);
			}
		}

		/// <summary>
		/// Mirrors the OFF handler for the ON state, writing ONLabelColor on the same working copy.
		/// </summary>
		private void onTextClrPckr_SelectedColorChanged(object sender, EventArgs e)
		{
			try
			{
				newPartLabelCDC.ONLabelColor = this.registrationTextPropertiesTabPage.onTextClrPckr.SelectedColor;
			}
			catch (Exception ex)
			{
				ErrorLog errLog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
				ErrorLogHandler.Instance.AddErrorLog(errLog, null);
			}
		}

		/// <summary>
		/// One handler serves both the OFF and ON spacing inputs; the sender's Name picks which
		/// font record is written, and a sender matching neither name changes nothing.
		/// </summary>
		private void windowsFontSpaceBetweenLinesIntInput_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				IntegerInput intInput = sender as IntegerInput;

				if (string.Equals(intInput.Name, this.registrationTextPropertiesTabPage.offTextWindowsFontSpaceBetweenLinesIntInput.Name))
				{
					// If Value is negative, Convert.ToUInt32 throws OverflowException, which the
					// catch below logs, so the stored spacing stays as it was.
					this.newPartLabelCDC.WinFontOFFCDC.SpaceBetweenLines = System.Convert.ToUInt32(this.registrationTextPropertiesTabPage.offTextWindowsFontSpaceBetweenLinesIntInput.Value);
				}
				else if (string.Equals(intInput.Name, this.registrationTextPropertiesTabPage.onTextWindowsFontSpaceBetweenLinesIntInput.Name))
				{
					this.newPartLabelCDC.WinFontONCDC.SpaceBetweenLines = System.Convert.ToUInt32(this.registrationTextPropertiesTabPage.onTextWindowsFontSpaceBetweenLinesIntInput.Value);
				}

			}
			catch (Exception ex)
			{
				ErrorLog errLog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
				ErrorLogHandler.Instance.AddErrorLog(errLog, null);
			}
		}

		/// <summary>
		/// Same dispatch as the spacing handler, but for character pitch: the sender's Name picks
		/// the OFF or ON font, and a negative value ends in the logged overflow rather than a
		/// stored pitch.
		/// </summary>
		private void windowsFontCharacterPitchIntInput_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				IntegerInput intInput = sender as IntegerInput;

				if (string.Equals(intInput.Name, this.registrationTextPropertiesTabPage.offTextWindowsFontCharacterPitchIntInput.Name))
				{
					this.newPartLabelCDC.WinFontOFFCDC.CharacterPitch = System.Convert.ToUInt32(this.registrationTextPropertiesTabPage.offTextWindowsFontCharacterPitchIntInput.Value);
				}
				else if (string.Equals(intInput.Name, this.registrationTextPropertiesTabPage.onTextWindowsFontCharacterPitchIntInput.Name))
				{
					this.newPartLabelCDC.WinFontONCDC.CharacterPitch = System.Convert.ToUInt32(this.registrationTextPropertiesTabPage.onTextWindowsFontCharacterPitchIntInput.Value);
				}
			}
			catch (Exception ex)
			{
				ErrorLog errLog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
				ErrorLogHandler.Instance.AddErrorLog(errLog, null);
			}
		}

		/// <summary>
		/// Shared by the format tab's single text-font button and the registration tab's OFF and ON
		/// buttons. All edits go to a clone, iCDC, so cancelling the font dialog leaves the stored
		/// fonts untouched; only when the dialog returns true is iCDC cloned back into
		/// WinFontOFFCDC and/or WinFontONCDC.
		/// </summary>
		public void windowsFontChangeBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ButtonX btn = sender as ButtonX;
				WindowsFontCDC iCDC = new WindowsFontCDC();

				// The formatPropertiesTabPage text-font button and the OFF button both edit the OFF font, so a
				// single-font layout stores its font in WinFontOFFCDC. A button matching neither
				// leaves iCDC as a fresh WindowsFontCDC.
				if ((this.formatPropertiesTabPage != null && string.Equals(btn.Name, this.formatPropertiesTabPage.textWindowsFontChangeBtn.Name))
				        || string.Equals(btn.Name, this.registrationTextPropertiesTabPage.offTextWindowsFontChangeBtn.Name))
				{
					iCDC = (WindowsFontCDC)this.newPartLabelCDC.WinFontOFFCDC.Clone();
				}
				else if (string.Equals(btn.Name, this.registrationTextPropertiesTabPage.onTextWindowsFontChangeBtn.Name))
				{
					iCDC = (WindowsFontCDC)this.newPartLabelCDC.WinFontONCDC.Clone();
				}
				// An empty face name is filled with the system default font's name so the dialog
				// opens on a real face; the temporary Font is disposed as soon as its name has
				// been read.
				if (string.IsNullOrEmpty(iCDC.WinLogFont.lfFaceName))
				{
					Font font = new System.Drawing.Font(SystemFonts.DefaultFont.SystemFontName, SystemFonts.DefaultFont.Size,
													FontStyle.Regular, GraphicsUnit.Point, System.Drawing.SystemFonts.DefaultFont.GdiCharSet);
					iCDC.WinLogFont.lfFaceName = font.Name;
					font.Dispose();
				}

				iCDC.WinLogFont = Helper.GetCurrentSelectedFontSettings(iCDC.WinLogFont);
				// ShowFontDialog edits tempLogFont by ref, and iCDC.WinLogFont is replaced only
				// when the dialog reports success.
				LOGFONT tempLogFont = new LOGFONT(iCDC.WinLogFont);
				if (Helper.ShowFontDialog(ref tempLogFont))
				{
					iCDC.WinLogFont = tempLogFont;
					// FaceName, Size, StyleName and CodePage are all rebuilt from the returned
					// LOGFONT, so the descriptive fields match the chosen font; Size is stored as
					// text derived from lfHeight.
					iCDC.FaceName = tempLogFont.lfFaceName;
					iCDC.Size = WNVHelperFunction.GetWindowsLogFontSizeByHeight(tempLogFont.lfHeight).ToString();
					iCDC.StyleName = Helper.GetFontStyleName(tempLogFont);
					// The code page goes from the LOGFONT charset byte to a charset string, then
					// to the font character-set enum, then to int.
					iCDC.CodePage = (int)Helper.GetWindowsFontCharacterSetFromString(Helper.GetCharactersetString((int)tempLogFont.lfCharSet));

					// The flag is set on iCDC before it is cloned back, so each stored copy made
					// below carries it.
					iCDC.IsModified = true;

					if ((this.formatPropertiesTabPage != null && string.Equals(btn.Name, this.formatPropertiesTabPage.textWindowsFontChangeBtn.Name))
					        || string.Equals(btn.Name, this.registrationTextPropertiesTabPage.offTextWindowsFontChangeBtn.Name))
					{
						this.newPartLabelCDC.WinFontOFFCDC = (WindowsFontCDC)iCDC.Clone();
						// The formatPropertiesTabPage layout refreshes its single font display, while the registration
						// tab refreshes only the OFF display.
						if (this.formatPropertiesTabPage != null && string.Equals(btn.Name, this.formatPropertiesTabPage.textWindowsFontChangeBtn.Name))
						{
							this.UpdateWindowsFontInformation();
						}
						else
						{
							this.UpdateOFFWindowsFontInformation();
						}
					}

					// The ON font receives the same chosen font when the ON button was used, or
					// when SetByState is State0 or State2 even if the OFF button was used, so one
					// selection then sets both states. Only the non-formatPropertiesTabPage layout takes this path.
					if ((this.formatPropertiesTabPage == null)
					        && (string.Equals(btn.Name, this.registrationTextPropertiesTabPage.onTextWindowsFontChangeBtn.Name)
					        || this.newPartLabelCDC.SetByState == eCheckState.State0 || this.newPartLabelCDC.SetByState == eCheckState.State2))
					{
						this.newPartLabelCDC.WinFontONCDC = (WindowsFontCDC)iCDC.Clone();
						this.newPartLabelCDC.WinFontONCDC.IsModified = true;
						this.UpdateONWindowsFontInformation();
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLog errLog = new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception);
				ErrorLogHandler.Instance.AddErrorLog(errLog, null);
			}
		}

		/// <summary>
		/// Description of member UpdateTriggerTabDataCDC.
		/// </summary>
		/// <param name="currentModel">Description of parameter currentModel.</param>
		protected void UpdateTriggerTabDataCDC(string currentModel)
		{
			// Validation and registration happen only when the advanced properties were visited
			// and the mode is NV4AND; in any other case this call leaves
			// objTriggerConditionSettingCDC unregistered.
			if (this.IsAdvancedPropVisited && newPartLabelCDC.CurrentMode == eCurrentMode.NV4AND)
			{
				this.UpdateTriggerTab();
			}
		}

		private void UpdateTriggerTab()
		{
			// The check reads initialPartLabelCDC, not the working copy, so the input method the
			// part started with decides whether anything is committed.
			if (this.initialPartLabelCDC.CharacterInputMethod == CharacterInputMethodType.KeyboardInput)
			{
				string validationMessage = "";
				// Validation runs only while the data-type combo is enabled. On failure the dialog
				// jumps to the trigger tab, focuses the device box, clears m_ValidateChild and
				// returns before anything is registered.
				if (this.triggerConditionPropertiesTabPage.cmbDataType.Enabled && !ValidationTriggerCondition(objTriggerConditionSettingCDC, ref validationMessage))
				{
					this.partObjectPropertiesDialog.tabControl1.SelectedTab = this.triggerConditionTbItem;
					this.triggerConditionPropertiesTabPage.txtDevice.Focus();
					this.m_ValidateChild = false;
					return;
				}
				PopulatTriggerCondition();
			}
		}


		/// <summary>
		/// Only Condition and ConditionEqualToConstant triggers have their condition text rewritten
		/// by FormatTriggerCondition before registration; all other trigger types are registered
		/// with InputCondition as it stands.
		/// </summary>
		protected void PopulatTriggerCondition()
		{

			string condition = this.objTriggerConditionSettingCDC.InputCondition;
			if (eTriggerType.Condition == this.objTriggerConditionSettingCDC.InputTriggerType || eTriggerType.ConditionEqualToConstant == this.objTriggerConditionSettingCDC.InputTriggerType)
			{
				WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerCondition(ref condition, true, this.objTriggerConditionSettingCDC);
				this.objTriggerConditionSettingCDC.InputCondition = condition;
			}
			this.RegisterTriggerCondtn(this.objTriggerConditionSettingCDC);
		}




		protected virtual void InitTriggerConditionTab()
		{
			// The tab's conditions are compiled at OK against the current symbol table; the command dialogs
			// build this tab without the base Init, which registers the script delegates.
			WindOINV4.TagManager.NV3HelperFunctions.RegisterDelegatesForWNVScript(WNVManager.Default.NV3SymbolTable);
			// The temp-map entry is cloned, so edits made on the tab touch only
			// objTriggerConditionSettingCDC until it is registered at commit.
			this.objTriggerConditionSettingCDC = (TriggerConditionSettingCDC)WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(this.newPartLabelCDC.TriggerConditionCDC).Clone();

			// The comment boxes, for input and visible conditions, are limited to 80 bytes, and
			// the device and condition boxes to 1500 bytes.
			this.triggerConditionPropertiesTabPage.txtComment.MaxByteLength = 80;
			this.triggerConditionPropertiesTabPage.txtCommentsVisible.MaxByteLength = 80;

			this.triggerConditionPropertiesTabPage.txtDevice.MaxByteLength = 1500;
			this.triggerConditionPropertiesTabPage.txtDeviceVisible.MaxByteLength = 1500;

			// Lamp parts hide the whole input-condition group and every while-not-satisfying
			// group, leaving no condition input on this tab.
			if (newPartLabelCDC.EntityType == eEntityType.EntityRibbonLampNV4 ||
				newPartLabelCDC.EntityType == eEntityType.EntityBlinkingLampNV4||
				newPartLabelCDC.EntityType == eEntityType.EntityFlashingLampNV4)
			{
				SetInputControlsVisibility(false);

				SetWhileNotSatisfyingConditionControlsVisibilityNumericDisplay(false);

				SetWhileNotSatisfyingConditionControlsVisibilityMessageDisplay(false);

				SetWhileNotSatisfyingConditionControlsVisibilityPictureDisplay(false);
			}
			else if (newPartLabelCDC.EntityType == eEntityType.EntityMessageDisplayNV4)
			{
				InitInputCondition();

				SetWhileNotSatisfyingConditionControlsVisibilityNumericDisplay(false);
				SetWhileNotSatisfyingConditionControlsVisibilityPictureDisplay(false);
				SetWhileNotSatisfyingConditionControlsVisibilityMessageDisplay(true);
			}
			else if (this.newPartLabelCDC.EntityType == eEntityType.EntityPictureDisplayNV4)
			{
				InitInputCondition();

				SetWhileNotSatisfyingConditionControlsVisibilityNumericDisplay(false);
				SetWhileNotSatisfyingConditionControlsVisibilityMessageDisplay(false);
				SetWhileNotSatisfyingConditionControlsVisibilityPictureDisplay(true);
			}
			else if (this.newPartLabelCDC.EntityType == eEntityType.EntityCalendarScheduleClockNV4)
			{
				InitInputCondition();
				SetWhileNotSatisfyingConditionControlsVisibilityMessageDisplay(false);
				// Hiding the message group above also hid the shared label and line, so they are
				// turned back on here alongside the calendar's own option.
				this.triggerConditionPropertiesTabPage.labelWhileNotSatisfyCondition.Visible = true;
				this.triggerConditionPropertiesTabPage.notShowCalendar.Visible = true;
				this.triggerConditionPropertiesTabPage.labelLine.Visible = true;

				this.triggerConditionPropertiesTabPage.lblInputCondition.Visible = false;
				this.triggerConditionPropertiesTabPage.lblInputLine.Visible = false;
			}
			else if (newPartLabelCDC.EntityType == eEntityType.EntityNumericalDisplayNV4)
			{
				// The message group is hidden before the numeric group is shown, so the shared
				// label and line end up visible.
				SetWhileNotSatisfyingConditionControlsVisibilityMessageDisplay(false);

				InitInputCondition();
				SetWhileNotSatisfyingConditionControlsVisibilityNumericDisplay(true);
				// After the numeric group is shown, one of its three radios is hidden again and
				// the other two get chart wording; each Tag holds the same string as Text,
				// prefixed with TXT=.
				this.triggerConditionPropertiesTabPage.rdNotShowNumericalData.Visible = false;
				this.triggerConditionPropertiesTabPage.rdNotDisplayNumericData.Tag = "TXT=WNV_TRIGGER_TAB_DO_NOT_DISPLAY_CHART_DATA_50";
				this.triggerConditionPropertiesTabPage.rdNotDisplayNumericData.Text = "WNV_TRIGGER_TAB_DO_NOT_DISPLAY_CHART_DATA_50";
				this.triggerConditionPropertiesTabPage.rdNotUpdateNumericalData.Tag = "TXT=WNV_TRIGGER_TAB_DO_NOT_UPDATE_CHART_DATA_50";
				this.triggerConditionPropertiesTabPage.rdNotUpdateNumericalData.Text = "WNV_TRIGGER_TAB_DO_NOT_UPDATE_CHART_DATA_50";

				this.triggerConditionPropertiesTabPage.lblInputLine.Visible = false;
				this.triggerConditionPropertiesTabPage.lblInputCondition.Visible = false;

			}
			else if (this.newPartLabelCDC.EntityType == eEntityType.EntityMacroNV4)
			{
				SetWhileNotSatisfyingConditionControlsVisibilityMessageDisplay(false);
				InitInputCondition();
				this.triggerConditionPropertiesTabPage.lblInputCondition.Visible = false;
				this.triggerConditionPropertiesTabPage.lblInputLine.Visible = false;

			}
			else if (this.newPartLabelCDC.EntityType == eEntityType.EntityGroupNV4)
			{
				SetWhileNotSatisfyingConditionControlsVisibilityMessageDisplay(false);
				InitInputCondition();
				// Group parts keep the input-condition heading visible but change its text; Tag
				// again holds the Text string with a TXT= prefix.
				this.triggerConditionPropertiesTabPage.lblInputCondition.Tag = "TXT=WNV_TRIGGERCONDITION_ACTIVECONDITION";
				this.triggerConditionPropertiesTabPage.lblInputCondition.Text = "WNV_TRIGGERCONDITION_ACTIVECONDITION";
			}
			else if (this.newPartLabelCDC.EntityType == eEntityType.EntityScriptNV4 ||
					 this.newPartLabelCDC.EntityType == eEntityType.EntityScriptFunctionNV4 ||
					 this.newPartLabelCDC.EntityType == eEntityType.EntityScriptFunctionBlockNV4 ||
					 this.newPartLabelCDC.EntityType == eEntityType.EntityMessageLogNV4 ||
					 this.newPartLabelCDC.EntityType == eEntityType.EntityAlarmLogNV4 ||
					 this.newPartLabelCDC.EntityType == eEntityType.EntityRecipeDataDisplayNV4)
			{
				if (this.newPartLabelCDC.EntityType == eEntityType.EntityScriptNV4)
				{
					// The checkbox's value comes from the initial part's temp-map settings, not
					// from the clone made above, so it shows the last stored value.
					this.SetScriptTriggerConditionTabControlPosition();
					TriggerConditionSettingCDC iObjTriggerConditionSettingCDC = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(this.initialPartLabelCDC.TriggerConditionCDC);
					this.triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Checked = iObjTriggerConditionSettingCDC.OnlyWriteChanged;
				}
				SetWhileNotSatisfyingConditionControlsVisibilityMessageDisplay(false);
				InitInputCondition();
				this.triggerConditionPropertiesTabPage.lblInputCondition.Visible = false;
				this.triggerConditionPropertiesTabPage.lblInputLine.Visible = false;
			}
			else
			{
				SetWhileNotSatisfyingConditionControlsVisibilityMessageDisplay(false);
				InitInputCondition();
			}

			// The visible-condition section is shown and filled only for entity types that
			// IsVisibilityConditionApply accepts; for all others it stays hidden and
			// InitVisibleCondition does not run.
			if (NV3HelperFunctions.IsVisibilityConditionApply(this.newPartLabelCDC.EntityType))
			{
				this.SetVisibleConditionControlsVisibility(true);
				InitVisibleCondition();
			}
			else
			{
				this.SetVisibleConditionControlsVisibility(false);
			}

			// Both steps come after all control values above are set, so the tab's handlers are
			// attached to controls that are already filled.
			SetDeviceImeModeForTriggerConditionTab();
			TriggerCoditiontabpageSubscribeEvents();
		}

		/// <summary>
		/// Makes room for the write-only-changed checkbox by moving lblComment and txtComment down
		/// by its height plus 6 pixels. With the label at Y=100 and a 17-pixel checkbox, the label
		/// moves to 123; each call moves both controls down again.
		/// </summary>
		private void SetScriptTriggerConditionTabControlPosition()
		{
			this.triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Tag = NV3HelperFunctions.GetChkWriteOnlyChangedTagForScript();
			this.triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Visible = true;

			int commentLabelX = this.triggerConditionPropertiesTabPage.lblComment.Location.X;
			int commentLabelY = this.triggerConditionPropertiesTabPage.lblComment.Location.Y;
			commentLabelY = commentLabelY + this.triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Size.Height + 6;
			this.triggerConditionPropertiesTabPage.lblComment.Location = new Point(commentLabelX, commentLabelY);

			int txtCommentX = this.triggerConditionPropertiesTabPage.txtComment.Location.X;
			int txtCommentY = this.triggerConditionPropertiesTabPage.txtComment.Location.Y;
			txtCommentY = txtCommentY + this.triggerConditionPropertiesTabPage.chkWriteOnlyChanged.Size.Height + 6;
			this.triggerConditionPropertiesTabPage.txtComment.Location = new Point(txtCommentX, txtCommentY);
		}


		protected virtual void SetDeviceImeModeForTriggerConditionTab()
		{
			// The same IME mode is applied to the input and visible-condition device boxes, so
			// both behave alike for text entry.
			ImeMode Value = WNVManager.Default.GetImeModeFromAutoChangeIME();
			this.triggerConditionPropertiesTabPage.txtDevice.ImeMode = Value;
			this.triggerConditionPropertiesTabPage.txtDeviceVisible.ImeMode = Value;
		}



		private void InitVisibleCondition()
		{
			// The selection index is reset and the control states set before the trigger-type
			// combo is filled.
			this.curTriggerSelectionVisible = -1;
			this.SetVisibleConditionControlsEnability(this.objTriggerConditionSettingCDC.VisibleTriggerType);
			this.PopulateTriggerTypeComboForVisibleCondition();
			if (eTriggerType.NoCondition == this.objTriggerConditionSettingCDC.VisibleTriggerType)
			{
				// With no visible condition only the field is cleared; the text box keeps whatever
				// SetVisibleConditionControlsEnability left in it.
				this.visiblecondition = string.Empty;
			}
			else
			{
				// The stored visibility script is looked up by the initial part's condition ID,
				// then turned into a tag name where it matches a device, before being shown.
				ulong deviceorTriggerCondtnID = this.initialPartLabelCDC.TriggerConditionCDC.DeviceORTriggerCondtnID;
				this.visiblecondition = WNVScreenEntityManager.Default.GetVisibleTriggerConditionScriptForTempMap(deviceorTriggerCondtnID, true);

				// A null script skips the tag lookup and is assigned to the text box as null.
				if (visiblecondition != null)
					visiblecondition = GetTagNamebydevicename(visiblecondition);
				this.triggerConditionPropertiesTabPage.txtDeviceVisible.Text = visiblecondition;
			}

			this.PopulateDataTypeCombo(this.triggerConditionPropertiesTabPage.cmbDataTypeVisible, this.objTriggerConditionSettingCDC.VisibleDataType);
			this.triggerConditionPropertiesTabPage.txtCommentsVisible.Text = this.initialPartLabelCDC.TriggerConditionCDC.VisibleComment;
		}

		/// <summary>
		/// Removes square brackets, then compares the result, with spaces ignored, against each
		/// device key; the first match returns that device's Tag as text. For example, "[AB 1]"
		/// becomes "AB 1" and matches a key "AB1". Only the whole string is matched, so a longer
		/// expression comes back unchanged, and an empty Tag string also falls back to the input.
		/// </summary>
		private string GetTagNamebydevicename(string devicename)
		{
			try
			{
				string DeviceOrCondtnID = devicename;
				string TempString = string.Empty;
				TempString = DeviceOrCondtnID;
				TempString = TempString.Replace("[", string.Empty);
				TempString = TempString.Replace("]", string.Empty);

				KeyValuePair<string, IDevice> kvp = TCEManager.Instance.Devices.FirstOrDefault(x => x.Key.Replace(" ", string.Empty).ToString() == TempString.Replace(" ", string.Empty));
				// FirstOrDefault on the dictionary yields a default pair with a null Key when no
				// device matches, which is the case tested here.
				if (kvp.Key != null)
					DeviceOrCondtnID = kvp.Value.Tag.ToString();

				if (string.IsNullOrEmpty(DeviceOrCondtnID))
					DeviceOrCondtnID = devicename;

				return DeviceOrCondtnID;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Description of member SetVisibleConditionControlsEnability.
		/// </summary>
		/// <param name="TriggerType">Description of parameter TriggerType.</param>
		private void SetVisibleConditionControlsEnability(eTriggerType TriggerType)
		{
			// The condition label's visibility is captured before being reset below; the
			// constant-condition branch uses it to clear the text only when switching in from
			// another trigger type.
			bool isVisible = this.triggerConditionPropertiesTabPage.lblConditionVisible.Visible;

			this.triggerConditionPropertiesTabPage.lblDataTypeVisible.Enabled = false;
			this.triggerConditionPropertiesTabPage.cmbDataTypeVisible.Enabled = false;
			this.triggerConditionPropertiesTabPage.lblConditionVisible.Visible = false;
			this.triggerConditionPropertiesTabPage.btnDeviceConditionVisible.Visible = true;

			// The text is cleared only when the device label was hidden, that is, when the
			// previous type showed the condition label; staying among device-based types keeps the
			// text. Trigger types other than the three handled here keep only the defaults set
			// above.
			if (eTriggerType.NoCondition == TriggerType)
			{
				if (!this.triggerConditionPropertiesTabPage.lblDeviceVisible.Visible)
				{
					this.triggerConditionPropertiesTabPage.txtDeviceVisible.Text = string.Empty;
				}
				this.triggerConditionPropertiesTabPage.lblDeviceVisible.Enabled = false;
				this.triggerConditionPropertiesTabPage.txtDeviceVisible.Enabled = false;
				this.triggerConditionPropertiesTabPage.btnDeviceConditionVisible.Visible = false;
				this.triggerConditionPropertiesTabPage.lblDeviceVisible.Visible = true;
			}
			else if (eTriggerType.Bit_Disable == TriggerType || eTriggerType.Bit_Enable == TriggerType)
			{
				if (!this.triggerConditionPropertiesTabPage.lblDeviceVisible.Visible)
				{
					this.triggerConditionPropertiesTabPage.txtDeviceVisible.Text = string.Empty;
				}
				this.triggerConditionPropertiesTabPage.lblDeviceVisible.Enabled = true;
				this.triggerConditionPropertiesTabPage.lblDeviceVisible.Visible = true;
				this.triggerConditionPropertiesTabPage.txtDeviceVisible.Enabled = true;
			}
			else if (eTriggerType.ConditionEqualToConstant == TriggerType)
			{
				if (!isVisible)
				{
					this.triggerConditionPropertiesTabPage.txtDeviceVisible.Text = string.Empty;
				}
				this.triggerConditionPropertiesTabPage.txtDeviceVisible.Enabled = true;
				this.triggerConditionPropertiesTabPage.lblDataTypeVisible.Enabled = true;
				this.triggerConditionPropertiesTabPage.cmbDataTypeVisible.Enabled = true;
				this.triggerConditionPropertiesTabPage.lblDeviceVisible.Visible = false;
				this.triggerConditionPropertiesTabPage.lblConditionVisible.Visible = true;
				this.triggerConditionPropertiesTabPage.lblConditionVisible.Enabled = true;
			}
		}

		/// <summary>
		/// Sets the shared while-not-satisfying label and line along with the three numeric radios,
		/// so a later call to another group method overrides those two shared controls.
		/// </summary>
		private void SetWhileNotSatisfyingConditionControlsVisibilityNumericDisplay(bool IsVisible)
		{
			this.triggerConditionPropertiesTabPage.labelWhileNotSatisfyCondition.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.labelLine.Visible = IsVisible;

			this.triggerConditionPropertiesTabPage.rdNotDisplayNumericData.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.rdNotShowNumericalData.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.rdNotUpdateNumericalData.Visible = IsVisible;
		}

		/// <summary>
		/// Besides visibility, this always checks one radio from the initial part's setting, even
		/// when hiding: E_NOT_DISPLAY_DATA checks rdoNotDisplayMessage, and any other value checks
		/// rdoNotShowMessage.
		/// </summary>
		protected virtual void SetWhileNotSatisfyingConditionControlsVisibilityMessageDisplay(bool IsVisible)
		{
			this.triggerConditionPropertiesTabPage.labelWhileNotSatisfyCondition.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.labelLine.Visible = IsVisible;

			this.triggerConditionPropertiesTabPage.rdoNotDisplayMessage.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.rdoNotShowMessage.Visible = IsVisible;

			if (this.initialPartLabelCDC.TriggerConditionCDC.WhileNotSatisfyingCondition == eWhileNotSatisfyingCondition.E_NOT_DISPLAY_DATA)
			{
				this.triggerConditionPropertiesTabPage.rdoNotDisplayMessage.Checked = true;
			}
			else
			{
				this.triggerConditionPropertiesTabPage.rdoNotShowMessage.Checked = true;
			}
		}

		/// <summary>
		/// Like the message group, this always checks a radio from the initial part's setting:
		/// E_NOT_UPGRADE_DATA checks rdNotUpdatePictureDisplay, and any other value checks
		/// rdNotShowPictureDisplay.
		/// </summary>
		private void SetWhileNotSatisfyingConditionControlsVisibilityPictureDisplay(bool IsVisible)
		{
			this.triggerConditionPropertiesTabPage.labelWhileNotSatisfyCondition.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.labelLine.Visible = IsVisible;

			this.triggerConditionPropertiesTabPage.rdNotUpdatePictureDisplay.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.rdNotShowPictureDisplay.Visible = IsVisible;

			if (this.initialPartLabelCDC.TriggerConditionCDC.WhileNotSatisfyingCondition == eWhileNotSatisfyingCondition.E_NOT_UPGRADE_DATA)
			{
				triggerConditionPropertiesTabPage.rdNotUpdatePictureDisplay.Checked = true;
			}
			else
			{
				triggerConditionPropertiesTabPage.rdNotShowPictureDisplay.Checked = true;
			}
		}

		/// <summary>
		/// Covers the whole input-condition group, including the period spinner next to the device
		/// box and the comment controls.
		/// </summary>
		protected virtual void SetInputControlsVisibility(bool IsVisible)
		{
			this.triggerConditionPropertiesTabPage.lblInputCondition.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.lblInputLine.Visible = IsVisible;

			this.triggerConditionPropertiesTabPage.lblTriggerType.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.cmbTriggerType.Visible = IsVisible;

			this.triggerConditionPropertiesTabPage.lblDataType.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.cmbDataType.Visible = IsVisible;

			this.triggerConditionPropertiesTabPage.lblDevice.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.ipspinPeriod.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.txtDevice.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.btnDeviceCondition.Visible = IsVisible;

			this.triggerConditionPropertiesTabPage.lblComment.Visible = IsVisible;
			this.triggerConditionPropertiesTabPage.txtComment.Visible = IsVisible;
		}
	}
}
