/*
 * Runs a modal dialog that chooses what goes with an email: a screenshot plus alarm, data and
 * operation logs, each log with optional time and item limits. The constructor keeps the settings
 * object it receives, then builds, localizes and wires the dialog and shows it, so construction
 * blocks until the dialog closes. SetDialogInfo loads the settings into the controls, and the
 * CheckedChanged and TextChanged handlers keep dependent controls enabled or filtered while the
 * user edits. BtnOK_Click validates the block texts, resets the settings to defaults and writes
 * the dialog state back, while Cancel only closes. Every event handler catches and logs its own
 * exceptions.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using DevComponents.DotNetBar.Controls;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.Common.Factory;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.DialogEventHandlers
{
	/// <summary>
	/// EmailSettingsAttachFileDlgHandler class
	/// </summary>
	public class EmailSettingsAttachFileDlgHandler
	{
		#region Private members
		/// <summary>
		/// Email settings attach file dialog
		/// </summary>
		private EmailSettingAttachFileDialog emailSettingAttachFileDialog;

		/// <summary>
		/// Stores selection book numbers
		/// </summary>
		private List<int> byBlockNosArray;

		#endregion

		#region Public members
		/// <summary>
		/// instance for EmailSettingsAttachFileCDC class.
		/// </summary>
		private EmailSettingsAttachFileCDC emailSettingsAttachFileData;

		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public EmailSettingsAttachFileDlgHandler(EmailSettingsAttachFileCDC attachFileCDC)
		{
			// The settings object passed in is both the source of the initial control values and
			// the only place BtnOK_Click writes its result, so the caller reads it after this
			// constructor returns. Init subscribes the handlers before SetDialogInfo runs, so each
			// checkbox or radio that loading changes runs its handler and the enabled states match
			// the loaded values. Init's ShowDialog call does not return until OK or Cancel closes
			// the dialog.
			this.emailSettingsAttachFileData = attachFileCDC;

			//Create and show email setting attach file dialog
			this.Init();
		}
		#endregion

		#region Private Methods

		#region Init
		/// <summary>
		/// Create and show email setting attach file dialog
		/// </summary>
		private void Init()
		{
			//Set dialog type
			DialogFactory.Default.DialogType = WNVOI3Dialogs.EmailSettingAttachFileDialog;

			//Create Email setting attach file dialog
			this.emailSettingAttachFileDialog = (EmailSettingAttachFileDialog)DialogFactory.Default.CreateDialog();

			//Setup email setting attach file dialog information
			MultiLanguage.Default.UpdateStrings(this.emailSettingAttachFileDialog);

			//Subscribe event handlers
			this.SubscribeEvents();

			//Set Attached file data
			this.SetDialogInfo();

			//Show the dialog
			this.emailSettingAttachFileDialog.ShowDialog();
		}
		#endregion

		#region SubscribeEvents
		/// <summary>
		/// Subscribe events
		/// </summary>
		private void SubscribeEvents()
		{
			//Subscribe to AlarmLog's CheckedChanged event
			this.emailSettingAttachFileDialog.chkFileOfAlarmLog.CheckedChanged += this.ChkFileOfAlarmLog_CheckedChanged;

			//Subscribe radioSpecifyBlockNumber's CheckedChanged event
			this.emailSettingAttachFileDialog.radioSpecifyBlockNumber.CheckedChanged += this.RadioSpecifyBlockNumber_CheckedChanged;

			//Subscribe chkAlarmSpecifyTime's CheckedChanged event
			this.emailSettingAttachFileDialog.chkAlarmSpecifyTime.CheckedChanged += this.ChkAlarmSpecifyTime_CheckedChanged;

			//Subscribe chkAlarmSpecifyMaximumItems's CheckedChanged event
			this.emailSettingAttachFileDialog.chkAlarmSpecifyMaximumItems.CheckedChanged += this.ChkAlarmSpecifyMaximumItems_CheckedChanged;

			//Subscribe DataLog's CheckedChanged event
			this.emailSettingAttachFileDialog.chkFileOfDataLog.CheckedChanged += this.ChkFileOfDataLog_CheckedChanged;

			//Subscribe chkDataSpecifyTime's CheckedChanged event
			this.emailSettingAttachFileDialog.chkDataSpecifyTime.CheckedChanged += this.ChkDataSpecifyTime_CheckedChanged;

			//Subscribe chkDataSpecifyMaximumItems's CheckedChanged event
			this.emailSettingAttachFileDialog.chkDataSpecifyMaximumItems.CheckedChanged += this.ChkDataSpecifyMaximumItems_CheckedChanged;

			//Subscribe OperationLog's CheckedChanged event
			this.emailSettingAttachFileDialog.chkFileOfOperationLog.CheckedChanged += this.ChkFileOfOperationLog_CheckedChanged;

			//Subscribe chkOperationSpecifyTime's CheckedChanged event
			this.emailSettingAttachFileDialog.chkOperationSpecifyTime.CheckedChanged += this.ChkOperationSpecifyTime_CheckedChanged;

			//Subscribe chkOperationSpecifyMaximumItems's CheckedChanged event
			this.emailSettingAttachFileDialog.chkOperationSpecifyMaximumItems.CheckedChanged += this.ChkOperationSpecifyMaximumItems_CheckedChanged;

			//Subscribe txtSpecifyBlockNumber TextChanged event
			this.emailSettingAttachFileDialog.txtSpecifyBlockNumber.TextChanged += this.TxtSpecifyBlockNumber_TextChanged;

			//Subscribe txtChannelNumber TextChanged event
			this.emailSettingAttachFileDialog.txtChannelNumber.TextChanged += this.TxtChannelNumber_TextChanged;

			//Subscribe numAlarmHours's ValueChanged event
			this.emailSettingAttachFileDialog.intInputAlarmHours.ValueChanged += this.IntInputHours_ValueChanged;

			//Subscribe numDataHours's ValueChanged event
			this.emailSettingAttachFileDialog.intInputDataHours.ValueChanged += this.IntInputHours_ValueChanged;

			//Subscribe numOperationHours's ValueChanged event
			this.emailSettingAttachFileDialog.intInputOperationHours.ValueChanged += this.IntInputHours_ValueChanged;

			//Subscribe btnOK's Click event
			this.emailSettingAttachFileDialog.btnOK.Click += this.BtnOK_Click;

			//Subscribe btnCancel's Click event
			this.emailSettingAttachFileDialog.btnCancel.Click += this.BtnCancel_Click;
		}
		#endregion

		#region Set dialog information

		/// <summary>
		/// Set dialog information
		/// </summary>
		private void SetDialogInfo()
		{
			// Bits 0 to 3 of AttchedFileOptions map to screenshot, alarm log, data log and
			// operation log. BtnOK_Click rebuilds the byte using the same positions, so these two
			// places must stay in step.
			this.emailSettingAttachFileDialog.chkScreenshot.Checked = BitOperations.GetBitAtPosition(this.emailSettingsAttachFileData.AttchedFileOptions, 0);
			// When this changes the checkbox state, ChkFileOfAlarmLog_CheckedChanged runs and
			// enables or disables the whole alarm section.
			this.emailSettingAttachFileDialog.chkFileOfAlarmLog.Checked = BitOperations.GetBitAtPosition(this.emailSettingsAttachFileData.AttchedFileOptions, 1);
			this.emailSettingAttachFileDialog.chkFileOfDataLog.Checked = BitOperations.GetBitAtPosition(this.emailSettingsAttachFileData.AttchedFileOptions, 2);
			this.emailSettingAttachFileDialog.chkFileOfOperationLog.Checked = BitOperations.GetBitAtPosition(this.emailSettingsAttachFileData.AttchedFileOptions, 3);

			//Set alarm log information
			this.SetAlarmLogInfo();

			//Set data log information
			this.SetDataLogInfo();

			//Set operation log information
			this.SetOperationLogInfo();
		}

		#region SetAlarmLogInfo

		/// <summary>
		/// Set alarm log information
		/// </summary>
		private void SetAlarmLogInfo()
		{
			// Alarm details are loaded only when the alarm log is attached. Otherwise the alarm
			// controls keep their designer values and stay disabled.
			if (this.emailSettingAttachFileDialog.chkFileOfAlarmLog.Checked)
			{
				//Output format
				if (this.emailSettingsAttachFileData.OutputFormat == EmailAttachFileOutputFormat.OutputChannel)
				{
					// Setting this radio also clears radioOutputMessage, because they form one
					// exclusive choice.
					this.emailSettingAttachFileDialog.radioOutputChannel.Checked = true;
				}
				else
				{
					// Any OutputFormat other than OutputChannel selects the message radio.
					this.emailSettingAttachFileDialog.radioOutputMessage.Checked = true;
				}

				//Range blocks option
				if (this.emailSettingsAttachFileData.RangeBlocksOption == EmailBlockRangeType.All)
				{
					// With All selected, the block text box is left empty and
					// RangeOfBlocksForAlarm is not shown.
					this.emailSettingAttachFileDialog.radioAll.Checked = true;
				}
				else
				{
					// Any option other than All lands here. If the radio state changes,
					// RadioSpecifyBlockNumber_CheckedChanged enables the block text box and its
					// label.
					this.emailSettingAttachFileDialog.radioSpecifyBlockNumber.Checked = true;
				}

				// The block list is shown only in specify mode. That is also the only mode in
				// which BtnOK_Click validates and saves it.
				if (this.emailSettingAttachFileDialog.radioSpecifyBlockNumber.Checked)
				{
					// Helper.FormBlockSettingString turns the stored 128-entry flag array into
					// text. Assigning Text runs TxtSpecifyBlockNumber_TextChanged, which keeps
					// only digits, commas and hyphens.
					this.emailSettingAttachFileDialog.txtSpecifyBlockNumber.Text = Helper.FormBlockSettingString(this.emailSettingsAttachFileData.RangeOfBlocksForAlarm);
				}

				//If set time for alarm
				if (this.emailSettingsAttachFileData.IfSetTimeForAlarm)
				{
					// Checking the box first runs ChkAlarmSpecifyTime_CheckedChanged, which
					// enables the hours and minutes inputs before their values are written.
					this.emailSettingAttachFileDialog.chkAlarmSpecifyTime.Checked = true;
					// Hours is assigned before minutes. IntInputHours_ValueChanged sets the
					// minutes minimum (1 when hours is 0, otherwise 0), and that minimum is
					// already in place when the stored minutes are written.
					this.emailSettingAttachFileDialog.intInputAlarmHours.Value = this.emailSettingsAttachFileData.HoursForAlarm;
					// The stored minutes are applied against the minimum set by the hours
					// assignment above.
					this.emailSettingAttachFileDialog.intInputAlarmMinutes.Value = this.emailSettingsAttachFileData.MinutesForAlarm;
				}

				//If set items number for alarm
				if (this.emailSettingsAttachFileData.IfSetItemsNumberForAlarm)
				{
					// Checking this enables intInputAlarmItems through
					// ChkAlarmSpecifyMaximumItems_CheckedChanged.
					this.emailSettingAttachFileDialog.chkAlarmSpecifyMaximumItems.Checked = true;
					// The stored maximum replaces the input's current value only when the item
					// limit was saved as on.
					this.emailSettingAttachFileDialog.intInputAlarmItems.Value = this.emailSettingsAttachFileData.MaximumNumberForAlarm;
				}
			}
		}

		#endregion

		#region SetDataLogInfo

		/// <summary>
		/// Set data log information
		/// </summary>
		private void SetDataLogInfo()
		{
			// The data log has no output-format or range radios. When the data log is attached,
			// its 20-entry block array is always written into txtChannelNumber as text.
			if (this.emailSettingAttachFileDialog.chkFileOfDataLog.Checked)
			{
				//total 20 blocks for data
				this.emailSettingAttachFileDialog.txtChannelNumber.Text = Helper.FormBlockSettingString(this.emailSettingsAttachFileData.RangeOfBlocksForData);

				//If set time for data
				if (this.emailSettingsAttachFileData.IfSetTimeForData)
				{
					// The enabling handler runs first, then hours, then minutes, for the same
					// minimum-minutes reason as the alarm section.
					this.emailSettingAttachFileDialog.chkDataSpecifyTime.Checked = true;
					// Setting hours here runs the shared IntInputHours_ValueChanged handler for
					// intInputDataMinutes.
					this.emailSettingAttachFileDialog.intInputDataHours.Value = this.emailSettingsAttachFileData.HoursForData;
					// Minutes are written after hours, so the minimum that handler chose is
					// already in effect.
					this.emailSettingAttachFileDialog.intInputDataMinutes.Value = this.emailSettingsAttachFileData.MinutesForData;
				}

				//If set items number for data
				if (this.emailSettingsAttachFileData.IfSetItemsNumberForData)
				{
					// Enables the data item input through its CheckedChanged handler.
					this.emailSettingAttachFileDialog.chkDataSpecifyMaximumItems.Checked = true;
					// The stored data item maximum is shown only when its limit was saved as on.
					this.emailSettingAttachFileDialog.intInputDataItems.Value = this.emailSettingsAttachFileData.MaximumNumberForData;
				}
			}
		}

		#endregion

		#region SetOperationLogInfo

		/// <summary>
		/// Set vperation log information
		/// </summary>
		private void SetOperationLogInfo()
		{
			// The operation log carries only the time and item limits; there is no block list for
			// it.
			if (this.emailSettingAttachFileDialog.chkFileOfOperationLog.Checked)
			{
				//If set time for operation
				if (this.emailSettingsAttachFileData.IfSetTimeForOperation)
				{
					// The order is checkbox, then hours, then minutes, matching the other two
					// logs.
					this.emailSettingAttachFileDialog.chkOperationSpecifyTime.Checked = true;
					// Runs IntInputHours_ValueChanged for the operation minutes input.
					this.emailSettingAttachFileDialog.intInputOperationHours.Value = this.emailSettingsAttachFileData.HoursForOperation;
					// Minutes are applied after the hours-dependent minimum is set.
					this.emailSettingAttachFileDialog.intInputOperationMinutes.Value = this.emailSettingsAttachFileData.MinutesForOperation;
				}

				//If set items number for operation
				if (this.emailSettingsAttachFileData.IfSetItemsNumberForOperation)
				{
					// Enables intInputOperationItems through
					// ChkOperationSpecifyMaximumItems_CheckedChanged.
					this.emailSettingAttachFileDialog.chkOperationSpecifyMaximumItems.Checked = true;
					// Shown only when the operation item limit was saved as on.
					this.emailSettingAttachFileDialog.intInputOperationItems.Value = this.emailSettingsAttachFileData.MaximumNumberForOperation;
				}
			}
		}

		#endregion

		#endregion

		#region RemoveInvalidChar
		/// <summary>
		/// Validate to keep input string only enable for digits and '-'
		/// </summary>
		/// <param name="temTextbox"></param>
		private void RemoveInvalidChar(TextBoxX temTextbox, string pattern)
		{
			// The caret position is saved so it can be moved back by the number of removed
			// characters after the text is replaced.
			int caretPosition = temTextbox.SelectionStart;//get current caret position

			//Get selected string
			string defaultString = string.Empty;
			// The pattern matches runs of allowed characters. Joining every match, in order, gives
			// the text with all other characters dropped. For example, "1a-3" with "[0-9,-]+"
			// matches "1" and "-3" and becomes "1-3".
			Regex r = new Regex(pattern, RegexOptions.CultureInvariant);
			// The loop walks each non-overlapping match from left to right until Match reports no
			// further success. Text with no allowed characters gives an empty result.
			for (Match m = r.Match(temTextbox.Text); m.Success; m = m.NextMatch())
			{
				// Each piece is the exact matched span of the original text.
				defaultString += temTextbox.Text.Substring(m.Index, m.Length);
			}

			// difference is the count of removed characters. For example, typing "x" into "124"
			// after "12" gives "12x4" with the caret at 3. The cleaned text is "124", difference
			// is 1, and the caret goes back to 2, between "2" and "4".
			int difference = temTextbox.Text.Length - defaultString.Length;//the difference of length
			// Assigning Text raises TextChanged again. Both callers unsubscribe their handler
			// around this call so the rewrite does not re-enter them.
			temTextbox.Text = defaultString;//set input plug number to textbox
			// A selection length of 0 only places the caret and selects nothing.
			temTextbox.Select(caretPosition - difference, 0);
			// Keeps the restored caret visible when the text is wider than the box.
			temTextbox.ScrollToCaret();
		}
		#endregion

		#region Get block numbers in boolean format
		/// <summary>
		/// Get blocks in boolean array format
		/// </summary>
		/// <param name="blockNos"></param>
		/// <param name="isBlock"></param>
		/// <returns></returns>
		private bool[] GetBlockNo(List<int> blockNos, bool isBlock)
		{
			// The length is 128 for alarm blocks and 20 for data blocks. These match the limits
			// BtnOK_Click passes to ValidateBlockString and the array sizes in SetDefaultValue.
			bool[] boolBlockArray = new bool[isBlock ? 128 : 20];

			// The list comes from ValidateBlockString in BtnOK_Click, which has already accepted
			// the entered text against the same upper limit.
			foreach (int blockNo in blockNos)
			{
				// Block numbers start at 1, so block n sets index n-1. For example, {1, 3} with
				// isBlock false gives 20 flags with only indices 0 and 2 set. A repeated number
				// sets the same flag again.
				boolBlockArray[blockNo - 1] = true;
			}

			// Unlisted blocks stay false, so an empty list yields an all-false array.
			return boolBlockArray;
		}
		#endregion

		#region Set default value
		/// <summary>
		/// Set dafault value
		/// </summary>
		private void SetDefaultValue()
		{
			// Every field is reset here before BtnOK_Click writes the current choices. Settings
			// for unchecked logs or unchecked limits therefore fall back to these defaults instead
			// of keeping earlier values. A value of 0 clears all four attachment bits, and
			// BtnOK_Click rebuilds them right after.
			this.emailSettingsAttachFileData.AttchedFileOptions = 0;
			// This default applies whenever the alarm log is not attached.
			this.emailSettingsAttachFileData.OutputFormat = EmailAttachFileOutputFormat.OutputChannel;
			// With All as the default, an alarm log without a block list reads as covering every
			// block.
			this.emailSettingsAttachFileData.RangeBlocksOption = EmailBlockRangeType.All;

			//Alarm
			this.emailSettingsAttachFileData.RangeOfBlocksForAlarm = new bool[128];
			// The time limit is off, but 23 hours 59 minutes is still stored as the value.
			this.emailSettingsAttachFileData.IfSetTimeForAlarm = false;
			// Hours default to 23; the minutes below default to 59.
			this.emailSettingsAttachFileData.HoursForAlarm = 23;
			// With hours at 23, the minutes input's minimum of 0 applies, so 59 is within range.
			this.emailSettingsAttachFileData.MinutesForAlarm = 59;
			// The item limit is off by default, with 1024 kept as the stored maximum.
			this.emailSettingsAttachFileData.IfSetItemsNumberForAlarm = false;
			// 1024 is the maximum stored when the alarm item limit is unchecked.
			this.emailSettingsAttachFileData.MaximumNumberForAlarm = 1024;

			//Data
			this.emailSettingsAttachFileData.RangeOfBlocksForData = new bool[20];
			// The data defaults mirror the alarm defaults: no time limit, stored as 23:59.
			this.emailSettingsAttachFileData.IfSetTimeForData = false;
			// The default hours for the data log.
			this.emailSettingsAttachFileData.HoursForData = 23;
			// The default minutes for the data log.
			this.emailSettingsAttachFileData.MinutesForData = 59;
			// The data item limit is off by default.
			this.emailSettingsAttachFileData.IfSetItemsNumberForData = false;
			// 1024 is stored as the data maximum when its limit is unchecked.
			this.emailSettingsAttachFileData.MaximumNumberForData = 1024;

			//Operation
			this.emailSettingsAttachFileData.IfSetTimeForOperation = false;
			// The operation log gets the same 23:59 time default; it has no block array to reset.
			this.emailSettingsAttachFileData.HoursForOperation = 23;
			// The default minutes for the operation log.
			this.emailSettingsAttachFileData.MinutesForOperation = 59;
			// The operation item limit is off by default.
			this.emailSettingsAttachFileData.IfSetItemsNumberForOperation = false;
			// 1024 is stored as the operation maximum when its limit is unchecked.
			this.emailSettingsAttachFileData.MaximumNumberForOperation = 1024;
		}
		#endregion

		#endregion

		#region ControlEvents

		#region ChkFileOfAlarmLog_CheckedChanged
		/// <summary>
		/// ChkFileOfAlarmLog_CheckedChanged event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChkFileOfAlarmLog_CheckedChanged(object sender, EventArgs e)
		{
			// Each control handler wraps its body like this and sends any exception to
			// ErrorLogHandler, so a failure is logged and the dialog stays open.
			try
			{
				// One flag drives the enabled state of every alarm-log control.
				bool show = this.emailSettingAttachFileDialog.chkFileOfAlarmLog.Checked;

				this.emailSettingAttachFileDialog.lblOutputFormat.Enabled = show;
				this.emailSettingAttachFileDialog.radioOutputChannel.Enabled = show;
				this.emailSettingAttachFileDialog.radioOutputMessage.Enabled = show;

				this.emailSettingAttachFileDialog.lblRangeOfBlocks.Enabled = show;
				this.emailSettingAttachFileDialog.radioAll.Enabled = show;
				this.emailSettingAttachFileDialog.radioSpecifyBlockNumber.Enabled = show;

				this.emailSettingAttachFileDialog.chkAlarmSpecifyTime.Enabled = show;
				this.emailSettingAttachFileDialog.chkAlarmSpecifyMaximumItems.Enabled = show;

				// Unchecking clears both limit checkboxes. Their own handlers then disable the
				// hours, minutes and item inputs, so stale limits are not left active.
				if (!show)
				{
					this.emailSettingAttachFileDialog.chkAlarmSpecifyTime.Checked = false;
					this.emailSettingAttachFileDialog.chkAlarmSpecifyMaximumItems.Checked = false;

					//Cancels specific block number for alarm log
					this.emailSettingAttachFileDialog.txtSpecifyBlockNumber.Enabled = false;
					// Disabling the block text box also means BtnOK_Click skips alarm block
					// validation and keeps the default all-false alarm array.
					this.emailSettingAttachFileDialog.lblCommOfSpecifyBlockNum.Enabled = false;
				}
				else
				{
					// On re-enable, the block box follows the current radio.
					// RadioSpecifyBlockNumber_CheckedChanged only runs when the radio itself
					// changes.
					bool isSpecifyBlockNumber = this.emailSettingAttachFileDialog.radioSpecifyBlockNumber.Checked;

					//Gets specifies block number enabled status
					this.emailSettingAttachFileDialog.txtSpecifyBlockNumber.Enabled = isSpecifyBlockNumber;
					// The hint label next to the block box follows the same state as the box.
					this.emailSettingAttachFileDialog.lblCommOfSpecifyBlockNum.Enabled = isSpecifyBlockNumber;
				}
			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region RadioSpecifyBlockNumber_CheckedChanged
		/// <summary>
		///  RadioSpecifyBlockNumber_CheckedChanged event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RadioSpecifyBlockNumber_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// BtnOK_Click decides whether to validate and save the alarm block list from this
				// Enabled state, not from the radio.
				this.emailSettingAttachFileDialog.txtSpecifyBlockNumber.Enabled = this.emailSettingAttachFileDialog.radioSpecifyBlockNumber.Checked;
				// The hint label is enabled and disabled together with the text box.
				this.emailSettingAttachFileDialog.lblCommOfSpecifyBlockNum.Enabled = this.emailSettingAttachFileDialog.radioSpecifyBlockNumber.Checked;

			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region ChkAlarmSpecifyTime_CheckedChanged
		/// <summary>
		/// chkAlarmSpecifyTime CheckedChanged event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChkAlarmSpecifyTime_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Enables or disables the alarm hours and minutes inputs together with their
				// labels.
				bool enable = this.emailSettingAttachFileDialog.chkAlarmSpecifyTime.Checked;

				this.emailSettingAttachFileDialog.intInputAlarmHours.Enabled = enable;
				this.emailSettingAttachFileDialog.lblAlarmHours.Enabled = enable;
				this.emailSettingAttachFileDialog.intInputAlarmMinutes.Enabled = enable;
				this.emailSettingAttachFileDialog.lblAlarmMinutes.Enabled = enable;
			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region ChkAlarmSpecifyMaximumItems_CheckedChanged
		/// <summary>
		/// ChkAlarmSpecifyMaximumItems CheckedChanged event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChkAlarmSpecifyMaximumItems_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				bool enable = this.emailSettingAttachFileDialog.chkAlarmSpecifyMaximumItems.Checked;

				// Controls only whether the item count can be edited. BtnOK_Click reads the
				// checkbox itself.
				this.emailSettingAttachFileDialog.intInputAlarmItems.Enabled = enable;
				this.emailSettingAttachFileDialog.lblAlarmItems.Enabled = enable;
			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region ChkFileOfDataLog_CheckedChanged
		/// <summary>
		/// ChkFileOfDataLog_CheckedChanged event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChkFileOfDataLog_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				bool show = this.emailSettingAttachFileDialog.chkFileOfDataLog.Checked;

				// The data block text box is enabled directly by the data checkbox. That Enabled
				// state is what makes BtnOK_Click validate it against the 20-block limit.
				this.emailSettingAttachFileDialog.lblChannelNumber.Enabled = show;
				this.emailSettingAttachFileDialog.txtChannelNumber.Enabled = show;
				this.emailSettingAttachFileDialog.lblCommOfChannelNumber.Enabled = show;

				this.emailSettingAttachFileDialog.chkDataSpecifyTime.Enabled = show;
				this.emailSettingAttachFileDialog.chkDataSpecifyMaximumItems.Enabled = show;

				if (!show)
				{
					// Clearing these runs their handlers, which disable the data time and item
					// inputs.
					this.emailSettingAttachFileDialog.chkDataSpecifyTime.Checked = false;
					this.emailSettingAttachFileDialog.chkDataSpecifyMaximumItems.Checked = false;
				}
			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region ChkDataSpecifyTime_CheckedChanged
		/// <summary>
		/// ChkDataSpecifyTime CheckedChanged event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChkDataSpecifyTime_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				bool enable = this.emailSettingAttachFileDialog.chkDataSpecifyTime.Checked;

				this.emailSettingAttachFileDialog.intInputDataHours.Enabled = enable;
				this.emailSettingAttachFileDialog.lblDataHours.Enabled = enable;
				this.emailSettingAttachFileDialog.intInputDataMinutes.Enabled = enable;
				this.emailSettingAttachFileDialog.lblDataMinutes.Enabled = enable;
			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region ChkDataSpecifyMaximumItems_CheckedChanged
		/// <summary>
		/// ChkDataSpecifyMaximumItems CheckedChanged event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChkDataSpecifyMaximumItems_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				bool enable = this.emailSettingAttachFileDialog.chkDataSpecifyMaximumItems.Checked;

				this.emailSettingAttachFileDialog.intInputDataItems.Enabled = enable;
				this.emailSettingAttachFileDialog.lblDataItems.Enabled = enable;
			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region ChkFileOfOperationLog_CheckedChanged
		/// <summary>
		/// ChkFileOfOperationLog_CheckedChanged event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChkFileOfOperationLog_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				bool show = this.emailSettingAttachFileDialog.chkFileOfOperationLog.Checked;

				// The operation log has only two dependent checkboxes to enable.
				this.emailSettingAttachFileDialog.chkOperationSpecifyTime.Enabled = show;
				this.emailSettingAttachFileDialog.chkOperationSpecifyMaximumItems.Enabled = show;

				if (!show)
				{
					// Clearing them disables the operation time and item inputs through their own
					// handlers.
					this.emailSettingAttachFileDialog.chkOperationSpecifyTime.Checked = false;
					this.emailSettingAttachFileDialog.chkOperationSpecifyMaximumItems.Checked = false;
				}
			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region ChkOperationSpecifyTime_CheckedChanged
		/// <summary>
		/// ChkOperationSpecifyTime CheckedChanged event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChkOperationSpecifyTime_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Same pattern as the alarm and data time handlers, for the operation inputs.
				bool enable = this.emailSettingAttachFileDialog.chkOperationSpecifyTime.Checked;

				this.emailSettingAttachFileDialog.intInputOperationHours.Enabled = enable;
				this.emailSettingAttachFileDialog.lblOperationHours.Enabled = enable;
				this.emailSettingAttachFileDialog.intInputOperationMinutes.Enabled = enable;
				this.emailSettingAttachFileDialog.lblOperationMinutes.Enabled = enable;
			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region ChkOperationSpecifyMaximumItems_CheckedChanged
		/// <summary>
		/// ChkOperationSpecifyMaximumItems CheckedChanged event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ChkOperationSpecifyMaximumItems_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Enables the operation item count input and its label while the checkbox is
				// checked.
				bool enable = this.emailSettingAttachFileDialog.chkOperationSpecifyMaximumItems.Checked;

				this.emailSettingAttachFileDialog.intInputOperationItems.Enabled = enable;
				this.emailSettingAttachFileDialog.lblOperationItems.Enabled = enable;
			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region TxtSpecifyBlockNumber_TextChanged
		/// <summary>
		/// Block number text changed event handler
		/// </summary>
		/// <param name="sender">the source of the event</param>
		/// <param name="e">An EventArgs that contains no event data.</param>
		private void TxtSpecifyBlockNumber_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// The handler unsubscribes before RemoveInvalidChar rewrites Text, so the rewrite
				// does not call this handler again. It subscribes again right after.
				this.emailSettingAttachFileDialog.txtSpecifyBlockNumber.TextChanged -= this.TxtSpecifyBlockNumber_TextChanged;
				// Only digits, commas and hyphens stay in the text; ValidateBlockString checks the
				// structure later.
				this.RemoveInvalidChar(this.emailSettingAttachFileDialog.txtSpecifyBlockNumber, "[0-9,-]+");
				this.emailSettingAttachFileDialog.txtSpecifyBlockNumber.TextChanged += this.TxtSpecifyBlockNumber_TextChanged;
			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region TxtChannelNumber_TextChanged
		/// <summary>
		/// Channel number text changed event handler
		/// </summary>
		/// <param name="sender">the source of the event</param>
		/// <param name="e">An EventArgs that contains no event data.</param>
		private void TxtChannelNumber_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Same unsubscribe, filter and resubscribe steps as the alarm block box, applied
				// to the data channel box.
				this.emailSettingAttachFileDialog.txtChannelNumber.TextChanged -= this.TxtChannelNumber_TextChanged;
				this.RemoveInvalidChar(this.emailSettingAttachFileDialog.txtChannelNumber, "[0-9,-]+");
				this.emailSettingAttachFileDialog.txtChannelNumber.TextChanged += this.TxtChannelNumber_TextChanged;
			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region IntInputHours_ValueChanged
		/// <summary>
		/// IntInputHours_ValueChanged event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void IntInputHours_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// This handler is shared by all three hours inputs. The sender's Name picks the
				// matching minutes input.
				DevComponents.Editors.IntegerInput hoursInput = (DevComponents.Editors.IntegerInput)sender;
				// This fresh input is what remains when the name matches none of the three cases.
				// In that case the MinValue change below affects only this unattached control.
				DevComponents.Editors.IntegerInput minutesInput = new DevComponents.Editors.IntegerInput();

				switch (hoursInput.Name)
				{
					case "intInputAlarmHours":
						minutesInput = this.emailSettingAttachFileDialog.intInputAlarmMinutes;
						break;
					case "intInputDataHours":
						minutesInput = this.emailSettingAttachFileDialog.intInputDataMinutes;
						break;
					case "intInputOperationHours":
						minutesInput = this.emailSettingAttachFileDialog.intInputOperationMinutes;
						break;
				}

				// A zero hour forces at least one minute, so a limit of 0:00 cannot be entered.
				// For example, hours 0 allows 0:01 upward, and hours 2 allows 2:00.
				if (hoursInput.Value == 0)
				{
					minutesInput.MinValue = 1;
				}
				else
				{
					minutesInput.MinValue = 0;
				}
			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region BtnOK_Click
		/// <summary>
		/// Event handler for the btnOK's Click event.
		/// </summary>
		/// <param name="sender">the source of the event</param>
		/// <param name="e">An EventArgs that contains no event data.</param>
		private void BtnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// valid stops later steps after the first failed check. A null block array means
				// that list was not validated and will keep its default.
				bool valid = true;
				bool[] alarmBlocks = null;
				bool[] dataBlocks = null;

				//Check block numbers for alarm log
				if (this.emailSettingAttachFileDialog.txtSpecifyBlockNumber.Enabled)
				{
					// A fresh list is handed to ValidateBlockString, which fills it by reference
					// with the parsed block numbers.
					this.byBlockNosArray = new List<int>();
					KeyValuePair<BlockErrorMessageType, object> errorMessageInfo = new KeyValuePair<BlockErrorMessageType, object>();

					// The 128 here matches the alarm array length that GetBlockNo creates when
					// isBlock is true.
					if (Helper.ValidateBlockString(ref this.byBlockNosArray, ref errorMessageInfo, this.emailSettingAttachFileDialog.txtSpecifyBlockNumber.Text, 128, 1))
					{
						alarmBlocks = this.GetBlockNo(this.byBlockNosArray, true);
					}
					else
					{
						string error = string.Empty;

						// Only NonBlockNumber and NonConsecutiveBlockNo pick a resource string.
						// The second inserts the entered text into the message.
						if (errorMessageInfo.Key == BlockErrorMessageType.NonBlockNumber)
						{
							error = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG24_50");
						}
						else if (errorMessageInfo.Key == BlockErrorMessageType.NonConsecutiveBlockNo)
						{
							error = string.Format(XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG27_50"), this.emailSettingAttachFileDialog.txtSpecifyBlockNumber.Text);
						}

						// Focus goes back to the bad box, and valid becomes false. The data check
						// is skipped and the dialog stays open with the settings unchanged.
						this.emailSettingAttachFileDialog.txtSpecifyBlockNumber.Focus();
						MessageBox.Show(error, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
						valid = false;
					}
				}

				//Check blocks for data log
				if (valid && this.emailSettingAttachFileDialog.txtChannelNumber.Enabled)
				{
					// The data blocks are checked only after the alarm blocks pass, so at most one
					// error message appears per click.
					this.byBlockNosArray = new List<int>();
					KeyValuePair<BlockErrorMessageType, object> errorMessageInfo = new KeyValuePair<BlockErrorMessageType, object>();

					// The 20 matches the data array length that GetBlockNo creates when isBlock is
					// false.
					if (Helper.ValidateBlockString(ref this.byBlockNosArray, ref errorMessageInfo, this.emailSettingAttachFileDialog.txtChannelNumber.Text, 20, 1))
					{
						dataBlocks = this.GetBlockNo(this.byBlockNosArray, false);
					}
					else
					{
						string error = string.Empty;

						if (errorMessageInfo.Key == BlockErrorMessageType.NonBlockNumber)
						{
							error = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG28_50");
						}
						else if (errorMessageInfo.Key == BlockErrorMessageType.NonConsecutiveBlockNo)
						{
							error = string.Format(XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG30_50"), this.emailSettingAttachFileDialog.txtChannelNumber.Text);
						}

						// As with the alarm box, focus returns and the dialog stays open.
						this.emailSettingAttachFileDialog.txtChannelNumber.Focus();
						MessageBox.Show(error, "WindO/I-NV4", MessageBoxButtons.OK, MessageBoxIcon.Error);
						valid = false;
					}
				}

				//if all blocks are valid
				if (valid)
				{
					//Sets all items to default
					this.SetDefaultValue();

					// A validated list replaces the all-false default that SetDefaultValue just
					// assigned.
					if (alarmBlocks != null)
					{
						this.emailSettingsAttachFileData.RangeOfBlocksForAlarm = alarmBlocks;
					}
					// When the data box was disabled, the data block array stays all false.
					if (dataBlocks != null)
					{
						this.emailSettingsAttachFileData.RangeOfBlocksForData = dataBlocks;
					}

					//Sets file attachment options
					byte attchedFileOptionsByte = 0;
					// The byte starts at 0 and only checked options set their bits, so an
					// unchecked option always ends up cleared.
					if (this.emailSettingAttachFileDialog.chkScreenshot.Checked)
					{
						BitOperations.SetBitAtPosition(ref attchedFileOptionsByte, 0, true);
					}
					if (this.emailSettingAttachFileDialog.chkFileOfAlarmLog.Checked)
					{
						BitOperations.SetBitAtPosition(ref attchedFileOptionsByte, 1, true);
					}
					if (this.emailSettingAttachFileDialog.chkFileOfDataLog.Checked)
					{
						BitOperations.SetBitAtPosition(ref attchedFileOptionsByte, 2, true);
					}
					if (this.emailSettingAttachFileDialog.chkFileOfOperationLog.Checked)
					{
						BitOperations.SetBitAtPosition(ref attchedFileOptionsByte, 3, true);
					}

					//Attached file
					this.emailSettingsAttachFileData.AttchedFileOptions = attchedFileOptionsByte;

					// Alarm details are written only when the alarm log is attached. Otherwise the
					// defaults set above stay.
					if (this.emailSettingAttachFileDialog.chkFileOfAlarmLog.Checked)
					{
						//Output format
						if (this.emailSettingAttachFileDialog.radioOutputChannel.Checked)
						{
							// One of the two output radios is written into OutputFormat.
							this.emailSettingsAttachFileData.OutputFormat = EmailAttachFileOutputFormat.OutputChannel;
						}
						else if (this.emailSettingAttachFileDialog.radioOutputMessage.Checked)
						{
							this.emailSettingsAttachFileData.OutputFormat = EmailAttachFileOutputFormat.OutputMessage;
						}

						//Range blocks option
						if (this.emailSettingAttachFileDialog.radioAll.Checked)
						{
							// The range choice is saved, but the block array was already decided
							// by the validation above.
							this.emailSettingsAttachFileData.RangeBlocksOption = EmailBlockRangeType.All;
						}
						else if (this.emailSettingAttachFileDialog.radioSpecifyBlockNumber.Checked)
						{
							this.emailSettingsAttachFileData.RangeBlocksOption = EmailBlockRangeType.SpecifyBlockNumber;
						}

						//For alarm
						this.emailSettingsAttachFileData.IfSetTimeForAlarm = this.emailSettingAttachFileDialog.chkAlarmSpecifyTime.Checked;
						//If set time for alarm
						if (this.emailSettingsAttachFileData.IfSetTimeForAlarm)
						{
							// Hours and minutes are copied only while the time limit is checked;
							// otherwise 23:59 remains.
							this.emailSettingsAttachFileData.HoursForAlarm = this.emailSettingAttachFileDialog.intInputAlarmHours.Value;
							this.emailSettingsAttachFileData.MinutesForAlarm = this.emailSettingAttachFileDialog.intInputAlarmMinutes.Value;
						}

						this.emailSettingsAttachFileData.IfSetItemsNumberForAlarm = this.emailSettingAttachFileDialog.chkAlarmSpecifyMaximumItems.Checked;
						//If set items number for alarm
						if (this.emailSettingsAttachFileData.IfSetItemsNumberForAlarm)
						{
							// The item count is copied only while its limit is checked; otherwise
							// 1024 remains.
							this.emailSettingsAttachFileData.MaximumNumberForAlarm = this.emailSettingAttachFileDialog.intInputAlarmItems.Value;
						}
					}

					// Data-log limits follow the same rule: written only when the data log is
					// attached.
					if (this.emailSettingAttachFileDialog.chkFileOfDataLog.Checked)
					{
						//For data
						this.emailSettingsAttachFileData.IfSetTimeForData = this.emailSettingAttachFileDialog.chkDataSpecifyTime.Checked;
						//If set time for data
						if (this.emailSettingsAttachFileData.IfSetTimeForData)
						{
							// The data hours and minutes replace the 23:59 defaults only when the
							// data time limit is checked.
							this.emailSettingsAttachFileData.HoursForData = this.emailSettingAttachFileDialog.intInputDataHours.Value;
							this.emailSettingsAttachFileData.MinutesForData = this.emailSettingAttachFileDialog.intInputDataMinutes.Value;
						}

						this.emailSettingsAttachFileData.IfSetItemsNumberForData = this.emailSettingAttachFileDialog.chkDataSpecifyMaximumItems.Checked;
						//If set items number for data
						if (this.emailSettingsAttachFileData.IfSetItemsNumberForData)
						{
							this.emailSettingsAttachFileData.MaximumNumberForData = this.emailSettingAttachFileDialog.intInputDataItems.Value;
						}
					}

					// Operation-log limits are written only when the operation log is attached.
					if (this.emailSettingAttachFileDialog.chkFileOfOperationLog.Checked)
					{
						//For operation
						this.emailSettingsAttachFileData.IfSetTimeForOperation = this.emailSettingAttachFileDialog.chkOperationSpecifyTime.Checked;
						//If set time for operation
						if (this.emailSettingsAttachFileData.IfSetTimeForOperation)
						{
							// The operation hours and minutes replace the defaults only when its
							// time limit is checked.
							this.emailSettingsAttachFileData.HoursForOperation = this.emailSettingAttachFileDialog.intInputOperationHours.Value;
							this.emailSettingsAttachFileData.MinutesForOperation = this.emailSettingAttachFileDialog.intInputOperationMinutes.Value;
						}

						this.emailSettingsAttachFileData.IfSetItemsNumberForOperation = this.emailSettingAttachFileDialog.chkOperationSpecifyMaximumItems.Checked;
						//If set items number for operation
						if (this.emailSettingsAttachFileData.IfSetItemsNumberForOperation)
						{
							this.emailSettingsAttachFileData.MaximumNumberForOperation = this.emailSettingAttachFileDialog.intInputOperationItems.Value;
						}
					}

					//Close dialog
					this.emailSettingAttachFileDialog.Close();
				}
			}
			catch (Exception exception)
			{
				// If an exception is logged here, the dialog does not close. Some settings may
				// already have been reset to defaults by then.
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#region BtnCancel_Click
		/// <summary>
		/// Event handler for the btnCancel's Click event.
		/// </summary>
		/// <param name="sender">the source of the event</param>
		/// <param name="e">An EventArgs that contains no event data.</param>
		private void BtnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// Cancel closes without writing anything, so the settings object keeps the values
				// it had on entry.
				this.emailSettingAttachFileDialog.Close();
			}
			catch (Exception exception)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception));
			}
		}
		#endregion

		#endregion
	}
}
