/*
 * Builds a fixed-size Key Browser dialog and one of the panels it hosts. The dialog has a column
 * of radio buttons on the left, seven KeyBrowser_* panels all placed at the same point (207, 12)
 * on the right, and a Cancel button that is also the form's CancelButton. Pressing F1 or the
 * title-bar help button calls the same HelpBtnClicked handler. KeyBrowser_AlarmDisplay is one of
 * those panels: eleven fixed buttons in a two-column grid. Each control's Tag holds a "TXT=" key
 * next to its display text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using static WindOINV3.CDC.Helper;
using WindOINV3.Global;

namespace WindOINV3.DialogManager
{
	/// <summary>
	/// KeyBrowserDialog Dlg 
	/// </summary>
	public class KeyBrowserDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Panel radioBtnPanel;
		public System.Windows.Forms.RadioButton radioMultimedia;
		public System.Windows.Forms.RadioButton radioAlarmDisplay;
		public System.Windows.Forms.RadioButton radioDataTransfer;
		public System.Windows.Forms.RadioButton radioKeypad;
		public System.Windows.Forms.RadioButton radioDataLogDisplay;
		public DevComponents.DotNetBar.ButtonX btnCancel;
		public KeyBrowser_Keypad keyBrowser_Keypad;
		public KeyBrowser_DataTransfer keyBrowser_DataTransfer;
		public KeyBrowser_AlarmDisplay keyBrowser_AlarmDisplay;
		public KeyBrowser_PasswordInput keyBrowser_PasswordInput;
		public KeyBrowser_Multimedia keyBrowser_Multimedia;
		public KeyBrowser_DataLogDisplay keyBrowser_DataLogDisplay;
		public System.Windows.Forms.RadioButton radioHiragana;
		public System.Windows.Forms.RadioButton radioPasswordInput;
		public KeyBrowser_LineChartAutoScroll keyBrowser_LineChartAutoScroll;
		public System.Windows.Forms.RadioButton radioLineChartScroll;

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyBrowserDialog"/> class.
		/// </summary>
		public KeyBrowserDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The title-bar help button (enabled by HelpButton = true) goes to the same handler
			// that F1 uses, by wrapping its Invoke as a CancelEventHandler.
			HelpButtonClicked+=new CancelEventHandler(HelpBtnClicked.Invoke);
		}

		/// <summary>
		/// Processes a command key.
		/// </summary>
		/// <param name="msg">A <see cref="T:System.Windows.Forms.Message"></see>, passed by reference, that represents 
		/// the Win32 message to process.</param>
		/// <param name="keyData">One of the <see cref="T:System.Windows.Forms.Keys"></see> values that represents the key to process.</param>
		/// <returns>
		/// true if the keystroke was processed and consumed by the control; otherwise, false to allow further processing.
		///   </returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys  keyData)
		{
			// Starting at true means F1 counts as consumed, so it never reaches the base
			// processing or the child controls.
			bool retval=true;
			if(keyData==Keys.F1)
			{
				// The event arguments are null here, unlike the title-bar path, so the handler
				// must accept a null argument.
				HelpBtnClicked.Invoke(this,null);
			}
			else
			{
				// Every key other than F1 gets the form's normal command-key handling, and that
				// result is returned.
				retval=base.ProcessCmdKey(ref msg, keyData);
			}
			return retval;
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Form"></see> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned by InitializeComponent and stays null, so without this
			// null check Dispose would throw.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing );
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioBtnPanel = new System.Windows.Forms.Panel();
            this.radioHiragana = new System.Windows.Forms.RadioButton();
            this.radioMultimedia = new System.Windows.Forms.RadioButton();
            this.radioAlarmDisplay = new System.Windows.Forms.RadioButton();
            this.radioDataTransfer = new System.Windows.Forms.RadioButton();
            this.radioKeypad = new System.Windows.Forms.RadioButton();
            this.radioDataLogDisplay = new System.Windows.Forms.RadioButton();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.keyBrowser_Keypad = new WindOINV3.DialogManager.KeyBrowser_Keypad();
            this.keyBrowser_Multimedia = new WindOINV3.DialogManager.KeyBrowser_Multimedia();
            this.keyBrowser_AlarmDisplay = new WindOINV3.DialogManager.KeyBrowser_AlarmDisplay();
            this.keyBrowser_PasswordInput = new WindOINV3.DialogManager.KeyBrowser_PasswordInput();
            this.keyBrowser_DataTransfer = new WindOINV3.DialogManager.KeyBrowser_DataTransfer();
            this.keyBrowser_DataLogDisplay = new WindOINV3.DialogManager.KeyBrowser_DataLogDisplay();
            this.keyBrowser_LineChartAutoScroll = new WindOINV3.DialogManager.KeyBrowser_LineChartAutoScroll();
            this.radioPasswordInput = new System.Windows.Forms.RadioButton();
            this.radioLineChartScroll = new System.Windows.Forms.RadioButton();
            this.radioBtnPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioBtnPanel
            // 
            this.radioBtnPanel.Controls.Add(this.radioPasswordInput);
            this.radioBtnPanel.Controls.Add(this.radioHiragana);
            this.radioBtnPanel.Controls.Add(this.radioMultimedia);
            this.radioBtnPanel.Controls.Add(this.radioAlarmDisplay);
            this.radioBtnPanel.Controls.Add(this.radioDataTransfer);
            this.radioBtnPanel.Controls.Add(this.radioKeypad);
            this.radioBtnPanel.Controls.Add(this.radioDataLogDisplay);
            this.radioBtnPanel.Controls.Add(this.radioLineChartScroll);
            this.radioBtnPanel.Location = new System.Drawing.Point(12, 12);
            this.radioBtnPanel.Name = "radioBtnPanel";
            this.radioBtnPanel.Size = new System.Drawing.Size(189, 200);
            this.radioBtnPanel.TabIndex = 0;
            // 
            // radioHiragana
            // 
            this.radioHiragana.AutoSize = true;
            this.radioHiragana.Location = new System.Drawing.Point(16, 29);
            this.radioHiragana.Name = "radioHiragana";
            this.radioHiragana.Size = new System.Drawing.Size(112, 17);
            this.radioHiragana.TabIndex = 2;
            this.radioHiragana.Tag = "TXT=WNV_KEY_BROWSER_PROPERTIES_RADIO_KEYPAD_HIRAGANA";
            this.radioHiragana.Text = "KeyPad(Hiragana)";
            this.radioHiragana.UseVisualStyleBackColor = true;
            // 
            // radioMultimedia
            // 
            this.radioMultimedia.AutoSize = true;
            this.radioMultimedia.Location = new System.Drawing.Point(16, 75);
            this.radioMultimedia.Name = "radioMultimedia";
            this.radioMultimedia.Size = new System.Drawing.Size(119, 17);
            this.radioMultimedia.TabIndex = 5;
            this.radioMultimedia.Tag = "TXT=WNV_KEY_BROWSER_PROPERTIES_RADIO_MULTIMEDIA";
            this.radioMultimedia.Text = "Multimedia Function";
            this.radioMultimedia.UseVisualStyleBackColor = true;
            // 
            // radioAlarmDisplay
            // 
            this.radioAlarmDisplay.AutoSize = true;
            this.radioAlarmDisplay.Location = new System.Drawing.Point(16, 52);
            this.radioAlarmDisplay.Name = "radioAlarmDisplay";
            this.radioAlarmDisplay.Size = new System.Drawing.Size(89, 17);
            this.radioAlarmDisplay.TabIndex = 4;
            this.radioAlarmDisplay.Tag = "TXT=WNV_KEY_BROWSER_PROPERTIES_RADIO_ALARM_DISPLAY";
            this.radioAlarmDisplay.Text = "Alarm Display";
            this.radioAlarmDisplay.UseVisualStyleBackColor = true;
            // 
            // radioDataTransfer
            // 
            this.radioDataTransfer.AutoSize = true;
            this.radioDataTransfer.Location = new System.Drawing.Point(16, 29);
            this.radioDataTransfer.Name = "radioDataTransfer";
            this.radioDataTransfer.Size = new System.Drawing.Size(92, 17);
            this.radioDataTransfer.TabIndex = 3;
            this.radioDataTransfer.Tag = "TXT=WNV_KEY_BROWSER_PROPERTIES_RADIO_DATA_TRANSFER";
            this.radioDataTransfer.Text = "Data Transfer";
            this.radioDataTransfer.UseVisualStyleBackColor = true;
            // 
            // radioKeypad
            // 
            this.radioKeypad.AutoSize = true;
            this.radioKeypad.Location = new System.Drawing.Point(16, 6);
            this.radioKeypad.Name = "radioKeypad";
            this.radioKeypad.Size = new System.Drawing.Size(171, 17);
            this.radioKeypad.TabIndex = 1;
            this.radioKeypad.Tag = "TXT=WNV_KEY_BROWSER_PROPERTIES_RADIO_KEYPAD_HALF_WIDTH";
            this.radioKeypad.Text = "Keypad(Half-Width Character)";
            this.radioKeypad.UseVisualStyleBackColor = true;
            // 
            // radioDataLogDisplay
            // 
            this.radioDataLogDisplay.AutoSize = true;
            this.radioDataLogDisplay.Location = new System.Drawing.Point(16, 98);
            this.radioDataLogDisplay.Name = "radioDataLogDisplay";
            this.radioDataLogDisplay.Size = new System.Drawing.Size(280, 17);
            this.radioDataLogDisplay.TabIndex = 100;
            this.radioDataLogDisplay.Tag = "TXT=WNV_KEY_BROWSER_PROPERTIES_BTN_CONTENT3";
            this.radioDataLogDisplay.Text = "WNV_KEY_BROWSER_PROPERTIES_BTN_CONTENT3";
            this.radioDataLogDisplay.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(606, 550);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Tag = "TXT=WNV_KEY_BROWSER_PROPERTIES_BTN_CANCEL";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // keyBrowser_Keypad
            // 
            this.keyBrowser_Keypad.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.keyBrowser_Keypad.Location = new System.Drawing.Point(207, 12);
            this.keyBrowser_Keypad.Name = "keyBrowser_Keypad";
            this.keyBrowser_Keypad.Size = new System.Drawing.Size(490, 523);
            this.keyBrowser_Keypad.TabIndex = 5;
            // 
            // keyBrowser_Multimedia
            // 
            this.keyBrowser_Multimedia.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.keyBrowser_Multimedia.Location = new System.Drawing.Point(207, 12);
            this.keyBrowser_Multimedia.Name = "keyBrowser_Multimedia";
            this.keyBrowser_Multimedia.Size = new System.Drawing.Size(451, 528);
            this.keyBrowser_Multimedia.TabIndex = 4;
            // 
            // keyBrowser_AlarmDisplay
            // 
            this.keyBrowser_AlarmDisplay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.keyBrowser_AlarmDisplay.Location = new System.Drawing.Point(207, 12);
            this.keyBrowser_AlarmDisplay.Name = "keyBrowser_AlarmDisplay";
            this.keyBrowser_AlarmDisplay.Size = new System.Drawing.Size(283, 337);
            this.keyBrowser_AlarmDisplay.TabIndex = 3;
            // 
            // keyBrowser_DataTransfer
            // 
            this.keyBrowser_DataTransfer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.keyBrowser_DataTransfer.Location = new System.Drawing.Point(207, 12);
            this.keyBrowser_DataTransfer.Name = "keyBrowser_DataTransfer";
            this.keyBrowser_DataTransfer.Size = new System.Drawing.Size(255, 306);
            this.keyBrowser_DataTransfer.TabIndex = 2;
            // 
            // keyBrowser_DataLogDisplay
            // 
            this.keyBrowser_DataLogDisplay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.keyBrowser_DataLogDisplay.Location = new System.Drawing.Point(207, 12);
            this.keyBrowser_DataLogDisplay.Name = "keyBrowser_DataLogDisplay";
            this.keyBrowser_DataLogDisplay.Size = new System.Drawing.Size(449, 360);
            this.keyBrowser_DataLogDisplay.TabIndex = 2;
            // 
            // keyBrowser_PasswordInput
            // 
            this.keyBrowser_PasswordInput.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.keyBrowser_PasswordInput.Location = new System.Drawing.Point(207, 12);
            this.keyBrowser_PasswordInput.Name = "keyBrowser_PasswordInput";
            this.keyBrowser_PasswordInput.Size = new System.Drawing.Size(218, 63);
            this.keyBrowser_PasswordInput.TabIndex = 7;
            // 
            // radioPasswordInput
            // 
            this.radioPasswordInput.AutoSize = true;
            this.radioPasswordInput.Location = new System.Drawing.Point(16, 121);
            this.radioPasswordInput.Name = "radioPasswordInput";
            this.radioPasswordInput.Size = new System.Drawing.Size(141, 17);
            this.radioPasswordInput.TabIndex = 7;
            this.radioPasswordInput.Tag = "TXT=WNV_KEY_BROWSER_PASSWORD_INPUT_CONTENT_50";
            this.radioPasswordInput.Text = "Password Input";
            this.radioPasswordInput.UseVisualStyleBackColor = true;
            // 
            // radioLineChartScroll
            // 
            this.radioLineChartScroll.AutoSize = true;
            this.radioLineChartScroll.Location = new System.Drawing.Point(16, 144);
            this.radioLineChartScroll.Name = "radioLineChartScroll";
            this.radioLineChartScroll.Size = new System.Drawing.Size(141, 17);
            this.radioLineChartScroll.TabIndex = 6;
            this.radioLineChartScroll.Tag = "TXT=WNV_RIBBON_PARTS_LINE_CHART_50";
            this.radioLineChartScroll.Text = "Line Chart";
            this.radioLineChartScroll.UseVisualStyleBackColor = true;
            // 
            // keyBrowser_LineChartAutoScroll
            // 
            this.keyBrowser_LineChartAutoScroll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.keyBrowser_LineChartAutoScroll.Location = new System.Drawing.Point(207, 12);
            this.keyBrowser_LineChartAutoScroll.Name = "keyBrowser_LineChartAutoScroll";
            this.keyBrowser_LineChartAutoScroll.Size = new System.Drawing.Size(521, 135);
            this.keyBrowser_LineChartAutoScroll.TabIndex = 6;
            // 
            // KeyBrowserDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(698, 584);
            this.Controls.Add(this.keyBrowser_Keypad);
            this.Controls.Add(this.keyBrowser_Multimedia);
            this.Controls.Add(this.keyBrowser_AlarmDisplay);
            this.Controls.Add(this.keyBrowser_DataTransfer);
            this.Controls.Add(this.keyBrowser_DataLogDisplay);
            this.Controls.Add(this.keyBrowser_PasswordInput);
            this.Controls.Add(this.keyBrowser_LineChartAutoScroll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.radioBtnPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeyBrowserDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_KEY_BROWSER_PROPERTIES_DLG_TITLE_50";
            this.Text = "Key Browser";
            this.radioBtnPanel.ResumeLayout(false);
            this.radioBtnPanel.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
	/// <summary>
	/// Holds eleven buttons in two columns 99 px apart, with rows 34 px apart except a 40 px gap
	/// before btn191. The control sets no handlers of its own, and its public fields let the host
	/// wire the buttons.
	/// </summary>
	public class KeyBrowser_AlarmDisplay : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// It stays null because InitializeComponent never creates a container, and Dispose checks
		/// for that.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public DevComponents.DotNetBar.ButtonX btn186;
		public DevComponents.DotNetBar.ButtonX btn187;
		public DevComponents.DotNetBar.ButtonX btn188;
		public DevComponents.DotNetBar.ButtonX btn189;
		public DevComponents.DotNetBar.ButtonX btn190;
		public DevComponents.DotNetBar.ButtonX btn191;
		public DevComponents.DotNetBar.ButtonX btn192;
		public DevComponents.DotNetBar.ButtonX btn193;
		public DevComponents.DotNetBar.ButtonX btn194;
		public DevComponents.DotNetBar.ButtonX btn195;
		public DevComponents.DotNetBar.ButtonX btn199;

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyBrowser_AlarmDisplay"/> class.
		/// </summary>
		public KeyBrowser_AlarmDisplay()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.UserControl"></see> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call from managed code touches components; base.Dispose then
			// releases the child buttons.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btn186 = new DevComponents.DotNetBar.ButtonX();
            this.btn187 = new DevComponents.DotNetBar.ButtonX();
            this.btn188 = new DevComponents.DotNetBar.ButtonX();
            this.btn189 = new DevComponents.DotNetBar.ButtonX();
            this.btn190 = new DevComponents.DotNetBar.ButtonX();
            this.btn191 = new DevComponents.DotNetBar.ButtonX();
            this.btn192 = new DevComponents.DotNetBar.ButtonX();
            this.btn193 = new DevComponents.DotNetBar.ButtonX();
            this.btn194 = new DevComponents.DotNetBar.ButtonX();
            this.btn195 = new DevComponents.DotNetBar.ButtonX();
            this.btn199 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btn186
            // 
            this.btn186.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn186.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn186.Location = new System.Drawing.Point(17, 16);
            this.btn186.Name = "btn186";
            this.btn186.Size = new System.Drawing.Size(88, 29);
            this.btn186.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn186.TabIndex = 0;
            this.btn186.Tag = "TXT=WNV_KEY_BROWSER_ALARM_PG_UP";
            this.btn186.Text = "WNV_KEY_BROWSER_ALARM_PG_UP";
            this.btn186.ThemeAware = true;
            // 
            // btn187
            // 
            this.btn187.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn187.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn187.Location = new System.Drawing.Point(116, 16);
            this.btn187.Name = "btn187";
            this.btn187.Size = new System.Drawing.Size(88, 29);
            this.btn187.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn187.TabIndex = 1;
            this.btn187.Tag = "TXT=WNV_KEY_BROWSER_ALARM_PG_DWN";
            this.btn187.Text = "WNV_KEY_BROWSER_ALARM_PG_DWN";
            this.btn187.ThemeAware = true;
            // 
            // btn188
            // 
            this.btn188.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn188.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn188.Location = new System.Drawing.Point(17, 50);
            this.btn188.Name = "btn188";
            this.btn188.Size = new System.Drawing.Size(88, 29);
            this.btn188.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn188.TabIndex = 2;
            this.btn188.Tag = "TXT=WNV_KEY_BROWSER_ALARM_FCS_UP";
            this.btn188.Text = "WNV_KEY_BROWSER_ALARM_FCS_UP";
            this.btn188.ThemeAware = true;
            // 
            // btn189
            // 
            this.btn189.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn189.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn189.Location = new System.Drawing.Point(116, 50);
            this.btn189.Name = "btn189";
            this.btn189.Size = new System.Drawing.Size(88, 29);
            this.btn189.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn189.TabIndex = 3;
            this.btn189.Tag = "TXT=WNV_KEY_BROWSER_ALARM_FCS_DWN";
            this.btn189.Text = "WNV_KEY_BROWSER_ALARM_FCS_DWN";
            this.btn189.ThemeAware = true;
            // 
            // btn190
            // 
            this.btn190.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn190.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn190.Location = new System.Drawing.Point(17, 84);
            this.btn190.Name = "btn190";
            this.btn190.Size = new System.Drawing.Size(88, 29);
            this.btn190.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn190.TabIndex = 4;
            this.btn190.Tag = "TXT=WNV_KEY_BROWSER_ALARM_REVERSE";
            this.btn190.Text = "WNV_KEY_BROWSER_ALARM_REVERSE";
            this.btn190.ThemeAware = true;
            // 
            // btn191
            // 
            this.btn191.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn191.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn191.Location = new System.Drawing.Point(17, 124);
            this.btn191.Name = "btn191";
            this.btn191.Size = new System.Drawing.Size(88, 29);
            this.btn191.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn191.TabIndex = 5;
            this.btn191.Tag = "TXT=WNV_KEY_BROWSER_ALARM_CHECK";
            this.btn191.Text = "WNV_KEY_BROWSER_ALARM_CHECK";
            this.btn191.ThemeAware = true;
            // 
            // btn192
            // 
            this.btn192.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn192.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn192.Location = new System.Drawing.Point(116, 124);
            this.btn192.Name = "btn192";
            this.btn192.Size = new System.Drawing.Size(88, 29);
            this.btn192.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn192.TabIndex = 6;
            this.btn192.Tag = "TXT=WNV_KEY_BROWSER_ALARM_ALL_CHECK";
            this.btn192.Text = "WNV_KEY_BROWSER_ALARM_ALL_CHECK";
            this.btn192.ThemeAware = true;
            // 
            // btn193
            // 
            this.btn193.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn193.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn193.Location = new System.Drawing.Point(17, 158);
            this.btn193.Name = "btn193";
            this.btn193.Size = new System.Drawing.Size(88, 29);
            this.btn193.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn193.TabIndex = 7;
            this.btn193.Tag = "TXT=WNV_KEY_BROWSER_ALARM_DEL";
            this.btn193.Text = "WNV_KEY_BROWSER_ALARM_DEL";
            this.btn193.ThemeAware = true;
            // 
            // btn194
            // 
            this.btn194.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn194.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn194.Location = new System.Drawing.Point(116, 158);
            this.btn194.Name = "btn194";
            this.btn194.Size = new System.Drawing.Size(88, 29);
            this.btn194.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn194.TabIndex = 8;
            this.btn194.Tag = "TXT=WNV_KEY_BROWSER_ALARM_DEL_ALL";
            this.btn194.Text = "WNV_KEY_BROWSER_ALARM_DEL_ALL";
            this.btn194.ThemeAware = true;
            // 
            // btn195
            // 
            this.btn195.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn195.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn195.Location = new System.Drawing.Point(17, 192);
            this.btn195.Name = "btn195";
            this.btn195.Size = new System.Drawing.Size(88, 29);
            this.btn195.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn195.TabIndex = 9;
            this.btn195.Tag = "TXT=WNV_KEY_BROWSER_ALARM_REF";
            this.btn195.Text = "WNV_KEY_BROWSER_ALARM_REF";
            this.btn195.ThemeAware = true;
            // 
            // btn199
            // 
            this.btn199.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn199.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn199.Location = new System.Drawing.Point(17, 226);
            this.btn199.Name = "btn199";
            this.btn199.Size = new System.Drawing.Size(88, 29);
            this.btn199.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn199.TabIndex = 10;
            this.btn199.Tag = "TXT=WNV_KEY_BROWSER_ALARM_STOP_BEEP";
            this.btn199.Text = "WNV_KEY_BROWSER_ALARM_STOP_BEEP";
            this.btn199.ThemeAware = true;
            // 
            // KeyBrowser_AlarmDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn199);
            this.Controls.Add(this.btn191);
            this.Controls.Add(this.btn192);
            this.Controls.Add(this.btn193);
            this.Controls.Add(this.btn194);
            this.Controls.Add(this.btn195);
            this.Controls.Add(this.btn190);
            this.Controls.Add(this.btn188);
            this.Controls.Add(this.btn189);
            this.Controls.Add(this.btn187);
            this.Controls.Add(this.btn186);
            this.Name = "KeyBrowser_AlarmDisplay";
            this.Size = new System.Drawing.Size(261, 311);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
