/*
 * Builds a fixed dialog of public DotNetBar controls for alarm-log individual settings: block and
 * channel number labels, a source box, store/no-store, enable/disable, NO/NC and lock/unlock
 * choices, a level, a text ID with read-only text, and a reference screen number. The controls are
 * public so the caller can fill and read them, because the form holds no settings logic of its
 * own. Help comes from the title-bar help button or F1, and both go to Helper.HelpBtnClicked.
 */
namespace WindOINV3.DialogManager
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using WindOINV3.CDC;

	using DevComponents.DotNetBar;
	using DevComponents.DotNetBar.Controls;
	using DevComponents.Editors;

    /// <summary>
    /// アラームログの個別設定ダイアログです。
    /// </summary>
	public class IndividualSettingsAlarmLogDialog : System.Windows.Forms.Form
	{
		/// <summary>
		///  必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		public ButtonX btnCancel;
		public ButtonX btnOK;
		public GroupPanel grpPanelStorageMethodType;
		public LabelX lblBlockNo;
		public LabelX lblChannelBumber;
		public LabelX lblBlockBumber;
		public LabelX lblChannelNo;
		public GroupPanel groupPanel1;
		public TextBoxX txtBoxSource;
		public ButtonX btnSource;
		public LabelX labelX6;
		public GroupPanel groupPanel2;
		public CheckBoxX radioNoStore;
		public CheckBoxX radioStore;
		public GroupPanel groupPanel3;
		public GroupPanel grpPnaleLockUnlock;
		public CheckBoxX radioUnlock;
		public CheckBoxX radioLock;
		public GroupPanel grpPanelNONC;
		public CheckBoxX radioNC;
		public CheckBoxX radioNO;
		public GroupPanel groupPanel4;
		public CheckBoxX radioDisable;
		public CheckBoxX radioEnable;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkBoxTextID;
		public TextBoxX txtBoxText;
		public LabelX lblText;
		public ButtonX btnTextID;
		public IntegerInput intInputTextID;
		public IntegerInput intInputReferenceScreen;
		public LabelX lblReferenceScreen;
		public LabelX lblLevel;
		/// <summary>
		/// The designer limits this to values 1 through 8 and starts it at 1.
		/// </summary>
		public IntegerInput integerLevel;

		public IndividualSettingsAlarmLogDialog()
		{
			InitializeComponent();
			// The title-bar help button appears because HelpButton is set true, and it goes to the
			// same handler that F1 uses.
			HelpButtonClicked += new CancelEventHandler(Helper.HelpBtnClicked);
		}

		/// <summary>
		/// ProcessCmdKeyメソッド
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// キーによる処理動作用の変数
			bool blReturn = true;

			// キーにより動作を制御させたり、抑制するメソッドを記述
			if (keyData == Keys.F1)
			{
				// Helpボタンクリック時の動作を行う
				Helper.HelpBtnClicked(this, null);
			}
			else
			{
				// Enter and Escape only move focus to OK or Cancel here; the key still goes on to
				// the base handler below, so its normal processing follows.
				if (keyData == Keys.Enter)
				{
					// OKボタンへフォーカスを移動
					btnOK.Focus();
				}
				else if (keyData == Keys.Escape)
				{
					// Cancelボタンへフォーカスを移動
					btnCancel.Focus();
				}
				blReturn = base.ProcessCmdKey(ref msg, keyData);
			}

			// For F1 this stays true, which marks the key as handled so it goes no further.
			return blReturn;
		}


		/// <summary>
		/// Dispose メソッド
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		///  デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.grpPanelStorageMethodType = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblBlockBumber = new DevComponents.DotNetBar.LabelX();
			this.lblBlockNo = new DevComponents.DotNetBar.LabelX();
			this.lblChannelBumber = new DevComponents.DotNetBar.LabelX();
			this.lblChannelNo = new DevComponents.DotNetBar.LabelX();
			this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.txtBoxSource = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX6 = new DevComponents.DotNetBar.LabelX();
			this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.radioNoStore = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.radioStore = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnSource = new DevComponents.DotNetBar.ButtonX();
			this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.integerLevel = new DevComponents.Editors.IntegerInput();
			this.lblLevel = new DevComponents.DotNetBar.LabelX();
			this.intInputTextID = new DevComponents.Editors.IntegerInput();
			this.txtBoxText = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblText = new DevComponents.DotNetBar.LabelX();
			this.btnTextID = new DevComponents.DotNetBar.ButtonX();
			this.chkBoxTextID = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.grpPnaleLockUnlock = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.radioUnlock = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.radioLock = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.grpPanelNONC = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.radioNC = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.radioNO = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.radioDisable = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.radioEnable = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.intInputReferenceScreen = new DevComponents.Editors.IntegerInput();
			this.lblReferenceScreen = new DevComponents.DotNetBar.LabelX();
			this.grpPanelStorageMethodType.SuspendLayout();
			this.groupPanel1.SuspendLayout();
			this.groupPanel2.SuspendLayout();
			this.groupPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.integerLevel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intInputTextID)).BeginInit();
			this.grpPnaleLockUnlock.SuspendLayout();
			this.grpPanelNONC.SuspendLayout();
			this.groupPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.intInputReferenceScreen)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(339, 516);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 32;
			this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ThemeAware = true;
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btnOK.Location = new System.Drawing.Point(253, 516);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 31;
			this.btnOK.Tag = "TXT=WNV_OK_50";
			this.btnOK.Text = "OK";
			this.btnOK.ThemeAware = true;
			// 
			// grpPanelStorageMethodType
			// 
			this.grpPanelStorageMethodType.AutoSize = true;
			this.grpPanelStorageMethodType.BackColor = System.Drawing.SystemColors.Control;
			this.grpPanelStorageMethodType.CanvasColor = System.Drawing.SystemColors.Control;
			this.grpPanelStorageMethodType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.grpPanelStorageMethodType.Controls.Add(this.lblBlockBumber);
			this.grpPanelStorageMethodType.Controls.Add(this.lblBlockNo);
			this.grpPanelStorageMethodType.Controls.Add(this.lblChannelBumber);
			this.grpPanelStorageMethodType.Controls.Add(this.lblChannelNo);
			this.grpPanelStorageMethodType.DrawTitleBox = false;
			this.grpPanelStorageMethodType.Location = new System.Drawing.Point(12, 12);
			this.grpPanelStorageMethodType.Name = "grpPanelStorageMethodType";
			this.grpPanelStorageMethodType.Size = new System.Drawing.Size(407, 52);
			// 
			// 
			// 
			this.grpPanelStorageMethodType.Style.BackColor = System.Drawing.SystemColors.Control;
			this.grpPanelStorageMethodType.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.grpPanelStorageMethodType.Style.BackColorGradientAngle = 90;
			this.grpPanelStorageMethodType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpPanelStorageMethodType.Style.BorderBottomWidth = 1;
			this.grpPanelStorageMethodType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.grpPanelStorageMethodType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpPanelStorageMethodType.Style.BorderLeftWidth = 1;
			this.grpPanelStorageMethodType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpPanelStorageMethodType.Style.BorderRightWidth = 1;
			this.grpPanelStorageMethodType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpPanelStorageMethodType.Style.BorderTopWidth = 1;
			this.grpPanelStorageMethodType.Style.CornerDiameter = 4;
			this.grpPanelStorageMethodType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpPanelStorageMethodType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.grpPanelStorageMethodType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpPanelStorageMethodType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpPanelStorageMethodType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpPanelStorageMethodType.TabIndex = 0;
			this.grpPanelStorageMethodType.Tag = "TXT=WNV_CHANNEL_50";
			this.grpPanelStorageMethodType.Text = "Channel";
			// 
			// lblBlockBumber
			// 
			// 
			// 
			// 
			this.lblBlockBumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblBlockBumber.Location = new System.Drawing.Point(126, 6);
			this.lblBlockBumber.Name = "lblBlockBumber";
			this.lblBlockBumber.Size = new System.Drawing.Size(43, 18);
			this.lblBlockBumber.TabIndex = 2;
			this.lblBlockBumber.Tag = "";
			this.lblBlockBumber.Text = "##";
			// 
			// lblBlockNo
			// 
			// 
			// 
			// 
			this.lblBlockNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblBlockNo.Location = new System.Drawing.Point(16, 6);
			this.lblBlockNo.Name = "lblBlockNo";
			this.lblBlockNo.Size = new System.Drawing.Size(90, 19);
			this.lblBlockNo.TabIndex = 1;
			this.lblBlockNo.Tag = "TXT=WNV_BLOCK_NO_50";
			this.lblBlockNo.Text = "Block No.:";
			// 
			// lblChannelBumber
			// 
			// 
			// 
			// 
			this.lblChannelBumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblChannelBumber.Location = new System.Drawing.Point(306, 6);
			this.lblChannelBumber.Name = "lblChannelBumber";
			this.lblChannelBumber.Size = new System.Drawing.Size(48, 18);
			this.lblChannelBumber.TabIndex = 4;
			this.lblChannelBumber.Tag = "";
			this.lblChannelBumber.Text = "##";
			// 
			// lblChannelNo
			// 
			// 
			// 
			// 
			this.lblChannelNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblChannelNo.Location = new System.Drawing.Point(182, 6);
			this.lblChannelNo.Name = "lblChannelNo";
			this.lblChannelNo.Size = new System.Drawing.Size(104, 19);
			this.lblChannelNo.TabIndex = 3;
			this.lblChannelNo.Tag = "TXT=WNV_CHANNEL_NO_50";
			this.lblChannelNo.Text = "Channel No.:";
			// 
			// groupPanel1
			// 
			this.groupPanel1.AutoSize = true;
			this.groupPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel1.Controls.Add(this.txtBoxSource);
			this.groupPanel1.Controls.Add(this.labelX6);
			this.groupPanel1.Controls.Add(this.groupPanel2);
			this.groupPanel1.Controls.Add(this.btnSource);
			this.groupPanel1.DrawTitleBox = false;
			this.groupPanel1.Location = new System.Drawing.Point(12, 70);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(407, 116);
			// 
			// 
			// 
			this.groupPanel1.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupPanel1.Style.BackColorGradientAngle = 90;
			this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderBottomWidth = 1;
			this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderLeftWidth = 1;
			this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderRightWidth = 1;
			this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderTopWidth = 1;
			this.groupPanel1.Style.CornerDiameter = 4;
			this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel1.TabIndex = 5;
			this.groupPanel1.Tag = "TXT=WNV_BLOCK_SETTINGS_50";
			this.groupPanel1.Text = "Block Settings";
			// 
			// txtBoxSource
			// 
			// 
			// 
			// 
			this.txtBoxSource.Border.Class = "TextBoxBorder";
			this.txtBoxSource.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtBoxSource.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtBoxSource.Location = new System.Drawing.Point(169, 5);
			this.txtBoxSource.Name = "txtBoxSource";
			this.txtBoxSource.Size = new System.Drawing.Size(200, 21);
			this.txtBoxSource.TabIndex = 7;
			// 
			// labelX6
			// 
			// 
			// 
			// 
			this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX6.Location = new System.Drawing.Point(16, 6);
			this.labelX6.Name = "labelX6";
			this.labelX6.Size = new System.Drawing.Size(133, 19);
			this.labelX6.TabIndex = 6;
			this.labelX6.Tag = "TXT=WNV_SOURCE_50";
			this.labelX6.Text = "Sou&rce:";
			// 
			// groupPanel2
			// 
			this.groupPanel2.AutoSize = true;
			this.groupPanel2.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel2.Controls.Add(this.radioNoStore);
			this.groupPanel2.Controls.Add(this.radioStore);
			this.groupPanel2.DrawTitleBox = false;
			this.groupPanel2.Location = new System.Drawing.Point(16, 32);
			this.groupPanel2.Name = "groupPanel2";
			this.groupPanel2.Size = new System.Drawing.Size(241, 52);
			// 
			// 
			// 
			this.groupPanel2.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanel2.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupPanel2.Style.BackColorGradientAngle = 90;
			this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderBottomWidth = 1;
			this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderLeftWidth = 1;
			this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderRightWidth = 1;
			this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel2.Style.BorderTopWidth = 1;
			this.groupPanel2.Style.CornerDiameter = 4;
			this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel2.TabIndex = 9;
			this.groupPanel2.Tag = "TXT=WNV_DATA_50";
			this.groupPanel2.Text = "Data";
			// 
			// radioNoStore
			// 
			// 
			// 
			// 
			this.radioNoStore.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.radioNoStore.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.radioNoStore.Location = new System.Drawing.Point(114, 6);
			this.radioNoStore.Name = "radioNoStore";
			this.radioNoStore.Size = new System.Drawing.Size(100, 17);
			this.radioNoStore.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.radioNoStore.TabIndex = 11;
			this.radioNoStore.TabStop = false;
			this.radioNoStore.Tag = "TXT=WNV_NO_STORE_50";
			this.radioNoStore.Text = "&No Store";
			// 
			// radioStore
			// 
			// 
			// 
			// 
			this.radioStore.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.radioStore.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.radioStore.Location = new System.Drawing.Point(16, 6);
			this.radioStore.Name = "radioStore";
			this.radioStore.Size = new System.Drawing.Size(93, 17);
			this.radioStore.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.radioStore.TabIndex = 10;
			this.radioStore.TabStop = false;
			this.radioStore.Tag = "TXT=WNV_STORE_50";
			this.radioStore.Text = "&Store";
			// 
			// btnSource
			// 
			this.btnSource.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSource.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btnSource.Location = new System.Drawing.Point(368, 5);
			this.btnSource.Name = "btnSource";
			this.btnSource.Size = new System.Drawing.Size(20, 21);
			this.btnSource.TabIndex = 8;
			this.btnSource.Text = "...";
			this.btnSource.ThemeAware = true;
			// 
			// groupPanel3
			// 
			this.groupPanel3.AutoSize = true;
			this.groupPanel3.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel3.Controls.Add(this.integerLevel);
			this.groupPanel3.Controls.Add(this.lblLevel);
			this.groupPanel3.Controls.Add(this.intInputTextID);
			this.groupPanel3.Controls.Add(this.txtBoxText);
			this.groupPanel3.Controls.Add(this.lblText);
			this.groupPanel3.Controls.Add(this.btnTextID);
			this.groupPanel3.Controls.Add(this.chkBoxTextID);
			this.groupPanel3.Controls.Add(this.grpPnaleLockUnlock);
			this.groupPanel3.Controls.Add(this.grpPanelNONC);
			this.groupPanel3.Controls.Add(this.groupPanel4);
			this.groupPanel3.DrawTitleBox = false;
			this.groupPanel3.Location = new System.Drawing.Point(12, 192);
			this.groupPanel3.Name = "groupPanel3";
			this.groupPanel3.Size = new System.Drawing.Size(407, 287);
			// 
			// 
			// 
			this.groupPanel3.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanel3.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupPanel3.Style.BackColorGradientAngle = 90;
			this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel3.Style.BorderBottomWidth = 1;
			this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel3.Style.BorderLeftWidth = 1;
			this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel3.Style.BorderRightWidth = 1;
			this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel3.Style.BorderTopWidth = 1;
			this.groupPanel3.Style.CornerDiameter = 4;
			this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel3.TabIndex = 12;
			this.groupPanel3.Tag = "TXT=WNV_CHANNEL_SETTINGS_50";
			this.groupPanel3.Text = "Channel Settings";
			// 
			// integerLevel
			// 
			// 
			// 
			// 
			this.integerLevel.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerLevel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.integerLevel.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.integerLevel.Location = new System.Drawing.Point(133, 64);
			this.integerLevel.MaxValue = 8;
			this.integerLevel.MinValue = 1;
			this.integerLevel.Name = "integerLevel";
			this.integerLevel.ShowUpDown = true;
			this.integerLevel.Size = new System.Drawing.Size(70, 21);
			this.integerLevel.TabIndex = 17;
			this.integerLevel.Value = 1;
			// 
			// lblLevel
			// 
			// 
			// 
			// 
			this.lblLevel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblLevel.Location = new System.Drawing.Point(16, 64);
			this.lblLevel.Name = "lblLevel";
			this.lblLevel.Size = new System.Drawing.Size(85, 19);
			this.lblLevel.TabIndex = 16;
			this.lblLevel.Tag = "TXT=WNV_ALARMLOG_LEVEL_IND_50";
			this.lblLevel.Text = "Level:";
			// 
			// intInputTextID
			// 
			// 
			// 
			// 
			this.intInputTextID.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intInputTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.intInputTextID.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intInputTextID.Location = new System.Drawing.Point(133, 207);
			this.intInputTextID.Name = "intInputTextID";
			this.intInputTextID.ShowUpDown = true;
			this.intInputTextID.Size = new System.Drawing.Size(70, 21);
			this.intInputTextID.TabIndex = 25;
			// 
			// txtBoxText
			// 
			// 
			// 
			// 
			this.txtBoxText.Border.Class = "TextBoxBorder";
			this.txtBoxText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtBoxText.Enabled = false;
			this.txtBoxText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtBoxText.Location = new System.Drawing.Point(133, 234);
			this.txtBoxText.Name = "txtBoxText";
			this.txtBoxText.ReadOnly = true;
			this.txtBoxText.Size = new System.Drawing.Size(259, 21);
			this.txtBoxText.TabIndex = 28;
			// 
			// lblText
			// 
			// 
			// 
			// 
			this.lblText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblText.Location = new System.Drawing.Point(16, 235);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(54, 19);
			this.lblText.TabIndex = 27;
			this.lblText.Tag = "TXT=WNV_TEXT_50";
			this.lblText.Text = "Text:";
			// 
			// btnTextID
			// 
			this.btnTextID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnTextID.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btnTextID.Location = new System.Drawing.Point(202, 207);
			this.btnTextID.Name = "btnTextID";
			this.btnTextID.Size = new System.Drawing.Size(20, 21);
			this.btnTextID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnTextID.TabIndex = 26;
			this.btnTextID.Text = "...";
			this.btnTextID.ThemeAware = true;
			// 
			// chkBoxTextID
			// 
			// 
			// 
			// 
			this.chkBoxTextID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkBoxTextID.Location = new System.Drawing.Point(16, 209);
			this.chkBoxTextID.Name = "chkBoxTextID";
			this.chkBoxTextID.Size = new System.Drawing.Size(97, 16);
			this.chkBoxTextID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkBoxTextID.TabIndex = 24;
			this.chkBoxTextID.Tag = "TXT=WNV_TEXT_ID_50";
			this.chkBoxTextID.Text = "&Text ID:";
			// 
			// grpPnaleLockUnlock
			// 
			this.grpPnaleLockUnlock.AutoSize = true;
			this.grpPnaleLockUnlock.BackColor = System.Drawing.SystemColors.Control;
			this.grpPnaleLockUnlock.CanvasColor = System.Drawing.SystemColors.Control;
			this.grpPnaleLockUnlock.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.grpPnaleLockUnlock.Controls.Add(this.radioUnlock);
			this.grpPnaleLockUnlock.Controls.Add(this.radioLock);
			this.grpPnaleLockUnlock.DrawTitleBox = false;
			this.grpPnaleLockUnlock.Location = new System.Drawing.Point(16, 149);
			this.grpPnaleLockUnlock.Name = "grpPnaleLockUnlock";
			this.grpPnaleLockUnlock.Size = new System.Drawing.Size(241, 52);
			// 
			// 
			// 
			this.grpPnaleLockUnlock.Style.BackColor = System.Drawing.SystemColors.Control;
			this.grpPnaleLockUnlock.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.grpPnaleLockUnlock.Style.BackColorGradientAngle = 90;
			this.grpPnaleLockUnlock.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpPnaleLockUnlock.Style.BorderBottomWidth = 1;
			this.grpPnaleLockUnlock.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.grpPnaleLockUnlock.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpPnaleLockUnlock.Style.BorderLeftWidth = 1;
			this.grpPnaleLockUnlock.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpPnaleLockUnlock.Style.BorderRightWidth = 1;
			this.grpPnaleLockUnlock.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpPnaleLockUnlock.Style.BorderTopWidth = 1;
			this.grpPnaleLockUnlock.Style.CornerDiameter = 4;
			this.grpPnaleLockUnlock.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpPnaleLockUnlock.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.grpPnaleLockUnlock.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpPnaleLockUnlock.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpPnaleLockUnlock.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpPnaleLockUnlock.TabIndex = 21;
			this.grpPnaleLockUnlock.Tag = "TXT=WNV_LOCK_UNLOCK_50";
			this.grpPnaleLockUnlock.Text = "Lock/Unlock";
			// 
			// radioUnlock
			// 
			// 
			// 
			// 
			this.radioUnlock.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.radioUnlock.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.radioUnlock.Location = new System.Drawing.Point(114, 6);
			this.radioUnlock.Name = "radioUnlock";
			this.radioUnlock.Size = new System.Drawing.Size(69, 17);
			this.radioUnlock.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.radioUnlock.TabIndex = 23;
			this.radioUnlock.TabStop = false;
			this.radioUnlock.Tag = "TXT=WNV_UNLOCK_50";
			this.radioUnlock.Text = "&Unlock";
			// 
			// radioLock
			// 
			// 
			// 
			// 
			this.radioLock.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.radioLock.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.radioLock.Location = new System.Drawing.Point(16, 6);
			this.radioLock.Name = "radioLock";
			this.radioLock.Size = new System.Drawing.Size(64, 17);
			this.radioLock.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.radioLock.TabIndex = 22;
			this.radioLock.TabStop = false;
			this.radioLock.Tag = "TXT=WNV_LOCK_50";
			this.radioLock.Text = "&Lock";
			// 
			// grpPanelNONC
			// 
			this.grpPanelNONC.AutoSize = true;
			this.grpPanelNONC.BackColor = System.Drawing.SystemColors.Control;
			this.grpPanelNONC.CanvasColor = System.Drawing.SystemColors.Control;
			this.grpPanelNONC.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.grpPanelNONC.Controls.Add(this.radioNC);
			this.grpPanelNONC.Controls.Add(this.radioNO);
			this.grpPanelNONC.DrawTitleBox = false;
			this.grpPanelNONC.Location = new System.Drawing.Point(16, 91);
			this.grpPanelNONC.Name = "grpPanelNONC";
			this.grpPanelNONC.Size = new System.Drawing.Size(241, 52);
			// 
			// 
			// 
			this.grpPanelNONC.Style.BackColor = System.Drawing.SystemColors.Control;
			this.grpPanelNONC.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.grpPanelNONC.Style.BackColorGradientAngle = 90;
			this.grpPanelNONC.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpPanelNONC.Style.BorderBottomWidth = 1;
			this.grpPanelNONC.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.grpPanelNONC.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpPanelNONC.Style.BorderLeftWidth = 1;
			this.grpPanelNONC.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpPanelNONC.Style.BorderRightWidth = 1;
			this.grpPanelNONC.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpPanelNONC.Style.BorderTopWidth = 1;
			this.grpPanelNONC.Style.CornerDiameter = 4;
			this.grpPanelNONC.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpPanelNONC.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.grpPanelNONC.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpPanelNONC.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpPanelNONC.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpPanelNONC.TabIndex = 18;
			this.grpPanelNONC.Tag = "TXT=WNV_NONC_50";
			this.grpPanelNONC.Text = "NO/NC";
			// 
			// radioNC
			// 
			// 
			// 
			// 
			this.radioNC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.radioNC.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.radioNC.Location = new System.Drawing.Point(114, 6);
			this.radioNC.Name = "radioNC";
			this.radioNC.Size = new System.Drawing.Size(69, 17);
			this.radioNC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.radioNC.TabIndex = 20;
			this.radioNC.TabStop = false;
			this.radioNC.Tag = "TXT=WNV_NC_50";
			this.radioNC.Text = "N&C";
			// 
			// radioNO
			// 
			// 
			// 
			// 
			this.radioNO.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.radioNO.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.radioNO.Location = new System.Drawing.Point(16, 6);
			this.radioNO.Name = "radioNO";
			this.radioNO.Size = new System.Drawing.Size(64, 17);
			this.radioNO.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.radioNO.TabIndex = 19;
			this.radioNO.TabStop = false;
			this.radioNO.Tag = "TXT=WNV_RADIO_NO_50";
			this.radioNO.Text = "N&O";
			// 
			// groupPanel4
			// 
			this.groupPanel4.AutoSize = true;
			this.groupPanel4.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel4.Controls.Add(this.radioDisable);
			this.groupPanel4.Controls.Add(this.radioEnable);
			this.groupPanel4.DrawTitleBox = false;
			this.groupPanel4.Location = new System.Drawing.Point(16, 6);
			this.groupPanel4.Name = "groupPanel4";
			this.groupPanel4.Size = new System.Drawing.Size(241, 52);
			// 
			// 
			// 
			this.groupPanel4.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanel4.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupPanel4.Style.BackColorGradientAngle = 90;
			this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel4.Style.BorderBottomWidth = 1;
			this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel4.Style.BorderLeftWidth = 1;
			this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel4.Style.BorderRightWidth = 1;
			this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel4.Style.BorderTopWidth = 1;
			this.groupPanel4.Style.CornerDiameter = 4;
			this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel4.TabIndex = 13;
			this.groupPanel4.Tag = "TXT=WNV_ALARM_FUNCTION_50";
			this.groupPanel4.Text = "Alarm function";
			// 
			// radioDisable
			// 
			// 
			// 
			// 
			this.radioDisable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.radioDisable.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.radioDisable.Location = new System.Drawing.Point(114, 6);
			this.radioDisable.Name = "radioDisable";
			this.radioDisable.Size = new System.Drawing.Size(100, 17);
			this.radioDisable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.radioDisable.TabIndex = 15;
			this.radioDisable.TabStop = false;
			this.radioDisable.Tag = "TXT=WNV_DISABLE_50";
			this.radioDisable.Text = "&Disable";
			// 
			// radioEnable
			// 
			// 
			// 
			// 
			this.radioEnable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.radioEnable.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.radioEnable.Location = new System.Drawing.Point(16, 6);
			this.radioEnable.Name = "radioEnable";
			this.radioEnable.Size = new System.Drawing.Size(80, 17);
			this.radioEnable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.radioEnable.TabIndex = 14;
			this.radioEnable.TabStop = false;
			this.radioEnable.Tag = "TXT=WNV_ENABLE_50";
			this.radioEnable.Text = "&Enable";
			// 
			// intInputReferenceScreen
			// 
			// 
			// 
			// 
			this.intInputReferenceScreen.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intInputReferenceScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.intInputReferenceScreen.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.intInputReferenceScreen.Location = new System.Drawing.Point(174, 485);
			this.intInputReferenceScreen.Name = "intInputReferenceScreen";
			this.intInputReferenceScreen.ShowUpDown = true;
			this.intInputReferenceScreen.Size = new System.Drawing.Size(70, 21);
			this.intInputReferenceScreen.TabIndex = 30;
			// 
			// lblReferenceScreen
			// 
			// 
			// 
			// 
			this.lblReferenceScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblReferenceScreen.Location = new System.Drawing.Point(8, 486);
			this.lblReferenceScreen.Name = "lblReferenceScreen";
			this.lblReferenceScreen.Size = new System.Drawing.Size(146, 19);
			this.lblReferenceScreen.TabIndex = 29;
			this.lblReferenceScreen.Tag = "TXT=WNV_REFERENCE_SCREEN_NO_50";
			this.lblReferenceScreen.Text = "Re&ference Screen Number:";
			// 
			// IndividualSettingsAlarmLogDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(431, 552);
			this.Controls.Add(this.groupPanel1);
			this.Controls.Add(this.lblReferenceScreen);
			this.Controls.Add(this.intInputReferenceScreen);
			this.Controls.Add(this.groupPanel3);
			this.Controls.Add(this.grpPanelStorageMethodType);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IndividualSettingsAlarmLogDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "TXT=WNV_ALARM_LOG_INDIVIDUAL_SETTINGS_50";
			this.Text = "Auto-Setup / Individual Settings";
			this.grpPanelStorageMethodType.ResumeLayout(false);
			this.groupPanel1.ResumeLayout(false);
			this.groupPanel1.PerformLayout();
			this.groupPanel2.ResumeLayout(false);
			this.groupPanel3.ResumeLayout(false);
			this.groupPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.integerLevel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.intInputTextID)).EndInit();
			this.grpPnaleLockUnlock.ResumeLayout(false);
			this.grpPanelNONC.ResumeLayout(false);
			this.groupPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.intInputReferenceScreen)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
    }
}
