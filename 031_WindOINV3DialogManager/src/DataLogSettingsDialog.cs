/*
 * A Windows Forms dialog built from DotNetBar controls. It lays out a settings list with edit and
 * reorder buttons, clear-log and stored-count fields, and two radio-style sampling options. The
 * controls are public fields, so callers can reach them directly.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WindOINV3.CDC;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.DialogManager
{
	public class DataLogSettingsDialog : Form
	{
		private IContainer components;

		public Controls.ExtendedListView listViewSettings;

		public ButtonX btnConfigure;

		public ButtonX btnUp;

		public ButtonX btnDown;

		public ButtonX btnOK;

		public ButtonX btnCancel;

		private LabelX labelX1;

		public TextBoxX txtBoxClearLogData;

		public ButtonX btnClearLogData;

		public CheckBoxX chkBoxClearLogData;

		private LabelX lblNumberOfStoredData;

		public ButtonX btnNumberOfStoredData;

		public TextBoxX txtNuberOfStoredData;

		private LabelX lblCheckReadDevice;

		public CheckBoxX rbnCondition;

		public CheckBoxX rbnAlways;

		public DataLogSettingsDialog()
		{
			InitializeComponent();
			// The title-bar help button, enabled by HelpButton in InitializeComponent, goes to the
			// same helper that F1 uses.
			HelpButtonClicked += new CancelEventHandler(Helper.HelpBtnClicked);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool result = true;
			// F1 returns true without calling the base method, so the key is consumed there.
			if (keyData == Keys.F1)
			{
				Helper.HelpBtnClicked(this, null);
			}
			else
			{
				// Enter and Escape only move focus to OK or Cancel; normal key processing then
				// continues.
				if (keyData == Keys.Return)
				{
					btnOK.Focus();
				}
				else if (keyData == Keys.Escape)
				{
					btnCancel.Focus();
				}

				result = base.ProcessCmdKey(ref msg, keyData);
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			btnConfigure = new ButtonX();
			btnUp = new ButtonX();
			btnDown = new ButtonX();
			btnOK = new ButtonX();
			btnCancel = new ButtonX();
			labelX1 = new LabelX();
			txtBoxClearLogData = new TextBoxX();
			btnClearLogData = new ButtonX();
			chkBoxClearLogData = new CheckBoxX();
			lblNumberOfStoredData = new LabelX();
			txtNuberOfStoredData = new TextBoxX();
			btnNumberOfStoredData = new ButtonX();
			listViewSettings = new Controls.ExtendedListView(true);
			lblCheckReadDevice = new LabelX();
			rbnCondition = new CheckBoxX();
			rbnAlways = new CheckBoxX();
			SuspendLayout();

			btnConfigure.AccessibleRole = AccessibleRole.PushButton;
			btnConfigure.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			btnConfigure.ColorTable = eButtonColor.OrangeWithBackground;
			btnConfigure.Location = new Point(805, 34);
			btnConfigure.Name = "btnConfigure";
			btnConfigure.Size = new Size(80, 24);
			btnConfigure.Style = eDotNetBarStyle.Windows7;
			btnConfigure.TabIndex = 2;
			btnConfigure.Tag = "TXT=WNV_CONFIGURE_50";
			btnConfigure.Text = "&Edit...";
			btnConfigure.ThemeAware = true;

			btnUp.AccessibleRole = AccessibleRole.PushButton;
			btnUp.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			btnUp.ColorTable = eButtonColor.OrangeWithBackground;
			btnUp.Location = new Point(805, 64);
			btnUp.Name = "btnUp";
			btnUp.Size = new Size(80, 24);
			btnUp.Style = eDotNetBarStyle.Windows7;
			btnUp.TabIndex = 3;
			btnUp.Tag = "TXT=WNV_UP_50";
			btnUp.Text = "&Up";
			btnUp.ThemeAware = true;

			btnDown.AccessibleRole = AccessibleRole.PushButton;
			btnDown.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			btnDown.ColorTable = eButtonColor.OrangeWithBackground;
			btnDown.Location = new Point(805, 94);
			btnDown.Name = "btnDown";
			btnDown.Size = new Size(80, 24);
			btnDown.Style = eDotNetBarStyle.Windows7;
			btnDown.TabIndex = 4;
			btnDown.Tag = "TXT=WNV_DOWN_50";
			btnDown.Text = "&Down";
			btnDown.ThemeAware = true;

			btnOK.AccessibleRole = AccessibleRole.PushButton;
			btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOK.ColorTable = eButtonColor.OrangeWithBackground;
			btnOK.Location = new Point(719, 531);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(80, 24);
			btnOK.Style = eDotNetBarStyle.Windows7;
			btnOK.TabIndex = 14;
			btnOK.Tag = "TXT=WNV_OK_50";
			btnOK.Text = "OK";
			btnOK.ThemeAware = true;

			btnCancel.AccessibleRole = AccessibleRole.PushButton;
			btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(805, 531);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(80, 24);
			btnCancel.Style = eDotNetBarStyle.Windows7;
			btnCancel.TabIndex = 15;
			btnCancel.Tag = "TXT=WNV_CANCEL_50";
			btnCancel.Text = "Cancel";
			btnCancel.ThemeAware = true;

			labelX1.BackgroundStyle.CornerType = eCornerType.Square;
			labelX1.Location = new Point(12, 12);
			labelX1.Name = "labelX1";
			labelX1.Size = new Size(86, 19);
			labelX1.TabIndex = 0;
			labelX1.Tag = "TXT=WNV_SETTINGS_50";
			labelX1.Text = "&Settings:";

			txtBoxClearLogData.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			txtBoxClearLogData.Border.Class = "TextBoxBorder";
			txtBoxClearLogData.Border.CornerType = eCornerType.Square;
			txtBoxClearLogData.ImeMode = ImeMode.Off;
			txtBoxClearLogData.Location = new Point(230, 406);
			txtBoxClearLogData.Name = "txtBoxClearLogData";			
			txtBoxClearLogData.Size = new Size(200, 21);
			txtBoxClearLogData.TabIndex = 6;

			btnClearLogData.AccessibleRole = AccessibleRole.PushButton;
			btnClearLogData.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			btnClearLogData.ColorTable = eButtonColor.OrangeWithBackground;
			btnClearLogData.Location = new Point(429, 406);
			btnClearLogData.Name = "btnClearLogData";
			btnClearLogData.Size = new Size(20, 21);
			btnClearLogData.TabIndex = 7;
			btnClearLogData.Text = "...";
			btnClearLogData.ThemeAware = true;

			chkBoxClearLogData.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			chkBoxClearLogData.BackgroundStyle.CornerType = eCornerType.Square;
			chkBoxClearLogData.Location = new Point(12, 408);
			chkBoxClearLogData.Name = "chkBoxClearLogData";
			chkBoxClearLogData.Size = new Size(198, 16);
			chkBoxClearLogData.Style = eDotNetBarStyle.Windows7;
			chkBoxClearLogData.TabIndex = 5;
			chkBoxClearLogData.Tag = "TXT=WNV_CLEAR_LOG_DATA_50";
			chkBoxClearLogData.Text = "&Clear All Log Data";

			lblNumberOfStoredData.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			lblNumberOfStoredData.BackgroundStyle.CornerType = eCornerType.Square;
			lblNumberOfStoredData.Location = new Point(12, 434);
			lblNumberOfStoredData.Name = "lblNumberOfStoredData";
			lblNumberOfStoredData.Size = new Size(298, 19);
			lblNumberOfStoredData.TabIndex = 8;
			lblNumberOfStoredData.Tag = "TXT=WNV_NUMBER_OF_STORED_DATA_FOR_DATA_LOG_PER_DEVICE_50";
			lblNumberOfStoredData.Text = "&Number of Stored Data for Data Log per Device Address:";

			txtNuberOfStoredData.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			txtNuberOfStoredData.Border.Class = "TextBoxBorder";
			txtNuberOfStoredData.Border.CornerType = eCornerType.Square;
			txtNuberOfStoredData.Location = new Point(330, 433);
			txtNuberOfStoredData.Name = "txtNuberOfStoredData";
			txtNuberOfStoredData.ReadOnly = true;
			txtNuberOfStoredData.Size = new Size(70, 21);
			txtNuberOfStoredData.TabIndex = 9;

			btnNumberOfStoredData.AccessibleRole = AccessibleRole.PushButton;
			btnNumberOfStoredData.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			btnNumberOfStoredData.ColorTable = eButtonColor.OrangeWithBackground;
			btnNumberOfStoredData.Location = new Point(399, 433);
			btnNumberOfStoredData.Name = "btnNumberOfStoredData";
			btnNumberOfStoredData.Size = new Size(20, 21);
			btnNumberOfStoredData.Style = eDotNetBarStyle.Windows7;
			btnNumberOfStoredData.TabIndex = 10;
			btnNumberOfStoredData.Text = "...";
			btnNumberOfStoredData.ThemeAware = true;

			lblCheckReadDevice.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			lblCheckReadDevice.BackgroundStyle.CornerType = eCornerType.Square;
			lblCheckReadDevice.Location = new Point(12, 460);
			lblCheckReadDevice.Name = "lblCheckReadDevice";
			lblCheckReadDevice.Size = new Size(298, 19);
			lblCheckReadDevice.TabIndex = 11;
			lblCheckReadDevice.Tag = "TXT=WNV_SAMPLING_METHOD_50";
			lblCheckReadDevice.Text = "Sampling Method:";

			rbnCondition.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			rbnCondition.BackgroundStyle.CornerType = eCornerType.Square;
			rbnCondition.CheckBoxStyle = eCheckBoxStyle.RadioButton;
			rbnCondition.Location = new Point(24, 508);
			rbnCondition.Name = "rbnSamplingRead";
			rbnCondition.Size = new Size(330, 17);
			rbnCondition.Style = eDotNetBarStyle.Windows7;
			rbnCondition.TabIndex = 13;
			rbnCondition.TabStop = false;
			rbnCondition.Tag = "TXT=WNV_DL_CONDITION_50";
			rbnCondition.Text = "&While satisfying the condition of writing to data storage area ";
			rbnAlways.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			rbnAlways.BackgroundStyle.CornerType = eCornerType.Square;
			rbnAlways.CheckBoxStyle = eCheckBoxStyle.RadioButton;
			rbnAlways.Location = new Point(24, 485);
			rbnAlways.Name = "rbnAlways";
			rbnAlways.Size = new Size(286, 17);
			rbnAlways.Style = eDotNetBarStyle.Windows7;
			rbnAlways.TabIndex = 12;
			rbnAlways.TabStop = false;
			rbnAlways.Tag = "TXT=WNV_DL_ALWAYS_50";
			rbnAlways.Text = "&Always";

			listViewSettings.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			listViewSettings.Border.Class = "ListViewBorder";
			listViewSettings.Border.CornerType = eCornerType.Square;
			listViewSettings.ColumnWidth = null;
			listViewSettings.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			listViewSettings.FullRowSelect = true;
			listViewSettings.HideSelection = false;
			listViewSettings.IsAcceptsReturn = false;
			listViewSettings.Location = new Point(12, 34);
			listViewSettings.MultiSelect = false;
			listViewSettings.Name = "listViewSettings";
			listViewSettings.Size = new Size(783, 288);
			listViewSettings.TabIndex = 1;
			listViewSettings.MinimumSize = new Size(728, 366);
			listViewSettings.UseCompatibleStateImageBehavior = false;
			listViewSettings.View = View.Details;

			base.AcceptButton = btnOK;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = btnCancel;
			ClientSize = new Size(892, 561);
			Controls.Add(txtNuberOfStoredData);
			Controls.Add(txtBoxClearLogData);
			Controls.Add(btnNumberOfStoredData);
			Controls.Add(lblNumberOfStoredData);
			Controls.Add(listViewSettings);
			Controls.Add(lblCheckReadDevice);			
			Controls.Add(rbnAlways);
			Controls.Add(rbnCondition);
			Controls.Add(btnUp);
            Controls.Add(btnConfigure);
			Controls.Add(btnDown);
			Controls.Add(chkBoxClearLogData); 
			Controls.Add(btnClearLogData);
			Controls.Add(labelX1);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Font = new Font("Tahoma", 8.25f);
			base.HelpButton = true;
			Location = new Point(50, 50);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			MinimumSize = new Size(908, 600);
			base.Name = "DataLogSettingsDialog";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			Tag = "TXT=WNV_DATA_LOG_SETTINGS_50";
			Text = "Data Log Settings";
			ResumeLayout(false);
		}
	}
}
