/*
 * A Windows Forms user control that lays out the general settings tab for a numerical input part.
 * It holds a part-name box and a method combo, then four bordered group panels (keypad, display
 * type, data format, input method), and three loose check boxes. The class has no load or save
 * logic; most editing controls are public fields for an owning dialog to fill and read. Labels and
 * groups carry a Tag of the form TXT=key next to their default Text.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace WindOINV3.DialogManager
{
	/// <summary>
	/// User control for the general tab page.
	/// </summary>
	public class NumericalInputPropertiesGeneralTabPage : System.Windows.Forms.UserControl
	{
		#region Class Members
		/// <summary>
		/// Disposed only when non-null; InitializeComponent never assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new GeneralTabPage.
		/// </summary>
		public NumericalInputPropertiesGeneralTabPage()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Handles the lbl Floating Point Click event.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event arguments</param>
		private void lblFloatingPoint_Click(object sender, System.EventArgs e)
		{

		}
		#endregion

		#region Overridden methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">Dispose if true</param>
		protected override void Dispose( bool disposing )
		{
			// True when called through Dispose() rather than a finalizer, so managed components
			// may be released.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// Always runs, so the control and its child controls are released even when no
			// components exist.
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumericalInputPropertiesGeneralTabPage));
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.lblPartName = new DevComponents.DotNetBar.LabelX();
			this.partNameTxtBx = new WindOINV3.Global.WNVTextBoxControl();
			this.lblMethodOfNumericalInput = new DevComponents.DotNetBar.LabelX();
			this.cmbMethodOfNumericalInput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.KeyPadGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.coordinateYNumericInput = new DevComponents.Editors.IntegerInput();
			this.lblCoordinateY = new DevComponents.DotNetBar.LabelX();
			this.coordinateXNumericInput = new DevComponents.Editors.IntegerInput();
			this.lblCoordinateX = new DevComponents.DotNetBar.LabelX();
			this.chkAdjustLocationAuto = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cmbType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.screenNoIntegerInput = new DevComponents.Editors.IntegerInput();
			this.lblScreenNo = new DevComponents.DotNetBar.LabelX();
			this.lblType = new DevComponents.DotNetBar.LabelX();
			this.DisplayTypeGrpPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.DecimalDiaplayButtonRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.HexDisplayButtonRdo = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.DataFormatGrpPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.cmbErrorSign = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblErrorSign = new DevComponents.DotNetBar.LabelX();
			this.chkDisplayPlusPoint = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkNotDisplayZero = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.cmbFloatingSymbol = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblFloatingSymbol = new DevComponents.DotNetBar.LabelX();
			this.FloatingDigitIntegerInput = new DevComponents.Editors.IntegerInput();
			this.lblFloatingPoint = new DevComponents.DotNetBar.LabelX();
			this.chkDisplayMinusSign = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkSupressZero = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkDisplayFloatingPoint = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.DigitNumericInput = new DevComponents.Editors.IntegerInput();
			this.lblDigit = new DevComponents.DotNetBar.LabelX();
			this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this.InputMethodGrpPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.txtDestinationDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtUseRefDevice = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btnUseRefDevice = new DevComponents.DotNetBar.ButtonX();
			this.chkUseRefDevice = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnDestinationDevice = new DevComponents.DotNetBar.ButtonX();
			this.lblDestinationDevice = new DevComponents.DotNetBar.LabelX();
			this.chkAlwaysEntryMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkFocusMovedENT = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkUpdateDispayENT = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkAutomatically = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.KeyPadGroupPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.coordinateYNumericInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.coordinateXNumericInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.screenNoIntegerInput)).BeginInit();
			this.DisplayTypeGrpPanel.SuspendLayout();
			this.DataFormatGrpPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FloatingDigitIntegerInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DigitNumericInput)).BeginInit();
			this.InputMethodGrpPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelX1
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(0, 0);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(0, 0);
			this.labelX1.TabIndex = 0;
			// 
			// lblPartName
			// 
			this.lblPartName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPartName.Location = new System.Drawing.Point(8, 12);
			this.lblPartName.Name = "lblPartName";
			this.lblPartName.Size = new System.Drawing.Size(139, 19);
			this.lblPartName.TabIndex = 0;
			this.lblPartName.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
			this.lblPartName.Text = "&Part Name:";
			// 
			// partNameTxtBx
			// 
			this.partNameTxtBx.Border.Class = "TextBoxBorder";
			this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.partNameTxtBx.Location = new System.Drawing.Point(106, 13);
			this.partNameTxtBx.MaxByteLength = ((uint)(20u));
			this.partNameTxtBx.Name = "partNameTxtBx";
			this.partNameTxtBx.Size = new System.Drawing.Size(334, 21);
			this.partNameTxtBx.TabIndex = 1;
			// 
			// lblMethodOfNumericalInput
			// 
			this.lblMethodOfNumericalInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblMethodOfNumericalInput.Location = new System.Drawing.Point(8, 39);
			this.lblMethodOfNumericalInput.Name = "lblMethodOfNumericalInput";
			this.lblMethodOfNumericalInput.Size = new System.Drawing.Size(220, 19);
			this.lblMethodOfNumericalInput.TabIndex = 2;
			this.lblMethodOfNumericalInput.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_METHOD_OF_USING_NP_50";
			this.lblMethodOfNumericalInput.Text = "&Methods of using the Numerical Input:";
			// 
			// cmbMethodOfNumericalInput
			// 
			this.cmbMethodOfNumericalInput.DisplayMember = "Text";
			this.cmbMethodOfNumericalInput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMethodOfNumericalInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMethodOfNumericalInput.FormattingEnabled = true;
			this.cmbMethodOfNumericalInput.ItemHeight = 15;
			this.cmbMethodOfNumericalInput.Location = new System.Drawing.Point(246, 38);
			this.cmbMethodOfNumericalInput.Name = "cmbMethodOfNumericalInput";
			this.cmbMethodOfNumericalInput.Size = new System.Drawing.Size(334, 21);
			this.cmbMethodOfNumericalInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cmbMethodOfNumericalInput.TabIndex = 3;
			// 
			// KeyPadGroupPanel
			// 
			this.KeyPadGroupPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.KeyPadGroupPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.KeyPadGroupPanel.Controls.Add(this.coordinateYNumericInput);
			this.KeyPadGroupPanel.Controls.Add(this.lblCoordinateY);
			this.KeyPadGroupPanel.Controls.Add(this.coordinateXNumericInput);
			this.KeyPadGroupPanel.Controls.Add(this.lblCoordinateX);
			this.KeyPadGroupPanel.Controls.Add(this.chkAdjustLocationAuto);
			this.KeyPadGroupPanel.Controls.Add(this.cmbType);
			this.KeyPadGroupPanel.Controls.Add(this.screenNoIntegerInput);
			this.KeyPadGroupPanel.Controls.Add(this.lblScreenNo);
			this.KeyPadGroupPanel.Controls.Add(this.lblType);
			this.KeyPadGroupPanel.DrawTitleBox = false;
			this.KeyPadGroupPanel.Location = new System.Drawing.Point(8, 65);
			this.KeyPadGroupPanel.Name = "KeyPadGroupPanel";
			this.KeyPadGroupPanel.Size = new System.Drawing.Size(666, 137);
			this.KeyPadGroupPanel.Style.BackColor = System.Drawing.SystemColors.Control;
			this.KeyPadGroupPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.KeyPadGroupPanel.Style.BackColorGradientAngle = 90;
			this.KeyPadGroupPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.KeyPadGroupPanel.Style.BorderBottomWidth = 1;
			this.KeyPadGroupPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.KeyPadGroupPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.KeyPadGroupPanel.Style.BorderLeftWidth = 1;
			this.KeyPadGroupPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.KeyPadGroupPanel.Style.BorderRightWidth = 1;
			this.KeyPadGroupPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.KeyPadGroupPanel.Style.BorderTopWidth = 1;
			this.KeyPadGroupPanel.Style.CornerDiameter = 4;
			this.KeyPadGroupPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.KeyPadGroupPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.KeyPadGroupPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.KeyPadGroupPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.KeyPadGroupPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.KeyPadGroupPanel.TabIndex = 4;
			this.KeyPadGroupPanel.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_KEYPAD_50";
			this.KeyPadGroupPanel.Text = "Keypad";
			// 
			// coordinateYNumericInput
			// 
			this.coordinateYNumericInput.BackgroundStyle.Class = "DateTimeInputBackground";
			this.coordinateYNumericInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.coordinateYNumericInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.coordinateYNumericInput.Location = new System.Drawing.Point(322, 82);
			this.coordinateYNumericInput.MaxValue = 64;
			this.coordinateYNumericInput.MinValue = 1;
			this.coordinateYNumericInput.Name = "coordinateYNumericInput";
			this.coordinateYNumericInput.ShowUpDown = true;
			this.coordinateYNumericInput.Size = new System.Drawing.Size(70, 21);
			this.coordinateYNumericInput.TabIndex = 13;
			this.coordinateYNumericInput.Value = 1;
			// 
			// lblCoordinateY
			// 
			this.lblCoordinateY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblCoordinateY.Location = new System.Drawing.Point(268, 83);
			this.lblCoordinateY.Name = "lblCoordinateY";
			this.lblCoordinateY.Size = new System.Drawing.Size(45, 19);
			this.lblCoordinateY.TabIndex = 12;
			this.lblCoordinateY.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_COORDINATEY_50";
			this.lblCoordinateY.Text = "&Y:";
			// 
			// coordinateXNumericInput
			// 
			this.coordinateXNumericInput.BackgroundStyle.Class = "DateTimeInputBackground";
			this.coordinateXNumericInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.coordinateXNumericInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.coordinateXNumericInput.Location = new System.Drawing.Point(150, 82);
			this.coordinateXNumericInput.MaxValue = 64;
			this.coordinateXNumericInput.MinValue = 1;
			this.coordinateXNumericInput.Name = "coordinateXNumericInput";
			this.coordinateXNumericInput.ShowUpDown = true;
			this.coordinateXNumericInput.Size = new System.Drawing.Size(70, 21);
			this.coordinateXNumericInput.TabIndex = 11;
			this.coordinateXNumericInput.Value = 1;
			// 
			// lblCoordinateX
			// 
			this.lblCoordinateX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblCoordinateX.Location = new System.Drawing.Point(16, 83);
			this.lblCoordinateX.Name = "lblCoordinateX";
			this.lblCoordinateX.Size = new System.Drawing.Size(128, 19);
			this.lblCoordinateX.TabIndex = 10;
			this.lblCoordinateX.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_COORDINATEX_50";
			this.lblCoordinateX.Text = "Coordinates      &X:";
			// 
			// chkAdjustLocationAuto
			// 
			this.chkAdjustLocationAuto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkAdjustLocationAuto.Location = new System.Drawing.Point(16, 60);
			this.chkAdjustLocationAuto.Name = "chkAdjustLocationAuto";
			this.chkAdjustLocationAuto.Size = new System.Drawing.Size(184, 16);
			this.chkAdjustLocationAuto.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkAdjustLocationAuto.TabIndex = 9;
			this.chkAdjustLocationAuto.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_ADJUST_LOCATION_50";
			this.chkAdjustLocationAuto.Text = "Ad&just location automatically";
			// 
			// cmbType
			// 
			this.cmbType.DisplayMember = "Text";
			this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.FormattingEnabled = true;
			this.cmbType.ItemHeight = 15;
			this.cmbType.Location = new System.Drawing.Point(150, 6);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(172, 21);
			this.cmbType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cmbType.TabIndex = 6;
			// 
			// screenNoIntegerInput
			// 
			this.screenNoIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
			this.screenNoIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.screenNoIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.screenNoIntegerInput.Location = new System.Drawing.Point(150, 33);
			this.screenNoIntegerInput.MaxValue = 64;
			this.screenNoIntegerInput.MinValue = 1;
			this.screenNoIntegerInput.Name = "screenNoIntegerInput";
			this.screenNoIntegerInput.ShowUpDown = true;
			this.screenNoIntegerInput.Size = new System.Drawing.Size(70, 21);
			this.screenNoIntegerInput.TabIndex = 8;
			this.screenNoIntegerInput.Value = 1;
			// 
			// lblScreenNo
			// 
			this.lblScreenNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblScreenNo.Location = new System.Drawing.Point(16, 33);
			this.lblScreenNo.Name = "lblScreenNo";
			this.lblScreenNo.Size = new System.Drawing.Size(120, 19);
			this.lblScreenNo.TabIndex = 7;
			this.lblScreenNo.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_SCREEN_NO_50";
			this.lblScreenNo.Text = "Screen &Number:";
			// 
			// lblType
			// 
			this.lblType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblType.Location = new System.Drawing.Point(16, 6);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(120, 19);
			this.lblType.TabIndex = 5;
			this.lblType.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_TYPE_50";
			this.lblType.Text = "Typ&e:";
			// 
			// DisplayTypeGrpPanel
			// 
			this.DisplayTypeGrpPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.DisplayTypeGrpPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.DisplayTypeGrpPanel.Controls.Add(this.DecimalDiaplayButtonRb);
			this.DisplayTypeGrpPanel.Controls.Add(this.HexDisplayButtonRdo);
			this.DisplayTypeGrpPanel.DrawTitleBox = false;
			this.DisplayTypeGrpPanel.Location = new System.Drawing.Point(8, 208);
			this.DisplayTypeGrpPanel.Name = "DisplayTypeGrpPanel";
			this.DisplayTypeGrpPanel.Size = new System.Drawing.Size(666, 59);
			this.DisplayTypeGrpPanel.Style.BackColor = System.Drawing.SystemColors.Control;
			this.DisplayTypeGrpPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.DisplayTypeGrpPanel.Style.BackColorGradientAngle = 90;
			this.DisplayTypeGrpPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.DisplayTypeGrpPanel.Style.BorderBottomWidth = 1;
			this.DisplayTypeGrpPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.DisplayTypeGrpPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.DisplayTypeGrpPanel.Style.BorderLeftWidth = 1;
			this.DisplayTypeGrpPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.DisplayTypeGrpPanel.Style.BorderRightWidth = 1;
			this.DisplayTypeGrpPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.DisplayTypeGrpPanel.Style.BorderTopWidth = 1;
			this.DisplayTypeGrpPanel.Style.CornerDiameter = 4;
			this.DisplayTypeGrpPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.DisplayTypeGrpPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.DisplayTypeGrpPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.DisplayTypeGrpPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.DisplayTypeGrpPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.DisplayTypeGrpPanel.TabIndex = 14;
			this.DisplayTypeGrpPanel.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_DISPLAYTYPE_50";
			this.DisplayTypeGrpPanel.Text = "Display Type";
			// 
			// DecimalDiaplayButtonRb
			// 
			this.DecimalDiaplayButtonRb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.DecimalDiaplayButtonRb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.DecimalDiaplayButtonRb.Location = new System.Drawing.Point(16, 6);
			this.DecimalDiaplayButtonRb.Name = "DecimalDiaplayButtonRb";
			this.DecimalDiaplayButtonRb.Size = new System.Drawing.Size(90, 17);
			this.DecimalDiaplayButtonRb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.DecimalDiaplayButtonRb.TabIndex = 15;
			this.DecimalDiaplayButtonRb.TabStop = false;
			this.DecimalDiaplayButtonRb.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_DISPLAYTYPE_DEC_50";
			this.DecimalDiaplayButtonRb.Text = "&Decimal";
			// 
			// HexDisplayButtonRdo
			// 
			this.HexDisplayButtonRdo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.HexDisplayButtonRdo.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.HexDisplayButtonRdo.Location = new System.Drawing.Point(150, 6);
			this.HexDisplayButtonRdo.Name = "HexDisplayButtonRdo";
			this.HexDisplayButtonRdo.Size = new System.Drawing.Size(100, 17);
			this.HexDisplayButtonRdo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.HexDisplayButtonRdo.TabIndex = 16;
			this.HexDisplayButtonRdo.TabStop = false;
			this.HexDisplayButtonRdo.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_DISPLAYTYPE_HEX_50";
			this.HexDisplayButtonRdo.Text = "&Hexadecimal";
			// 
			// DataFormatGrpPanel
			// 
			this.DataFormatGrpPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.DataFormatGrpPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.DataFormatGrpPanel.Controls.Add(this.cmbErrorSign);
			this.DataFormatGrpPanel.Controls.Add(this.lblErrorSign);
			this.DataFormatGrpPanel.Controls.Add(this.chkDisplayPlusPoint);
			this.DataFormatGrpPanel.Controls.Add(this.chkNotDisplayZero);
			this.DataFormatGrpPanel.Controls.Add(this.cmbFloatingSymbol);
			this.DataFormatGrpPanel.Controls.Add(this.lblFloatingSymbol);
			this.DataFormatGrpPanel.Controls.Add(this.FloatingDigitIntegerInput);
			this.DataFormatGrpPanel.Controls.Add(this.lblFloatingPoint);
			this.DataFormatGrpPanel.Controls.Add(this.chkDisplayMinusSign);
			this.DataFormatGrpPanel.Controls.Add(this.chkSupressZero);
			this.DataFormatGrpPanel.Controls.Add(this.chkDisplayFloatingPoint);
			this.DataFormatGrpPanel.Controls.Add(this.DigitNumericInput);
			this.DataFormatGrpPanel.Controls.Add(this.lblDigit);
			this.DataFormatGrpPanel.Controls.Add(this.cmbDataType);
			this.DataFormatGrpPanel.Controls.Add(this.labelX5);
			this.DataFormatGrpPanel.Controls.Add(this.chkAutomatically);
			this.DataFormatGrpPanel.DrawTitleBox = false;
			this.DataFormatGrpPanel.Location = new System.Drawing.Point(8, 273);
			this.DataFormatGrpPanel.Name = "DataFormatGrpPanel";
			this.DataFormatGrpPanel.Size = new System.Drawing.Size(666, 182);
			this.DataFormatGrpPanel.Style.BackColor = System.Drawing.SystemColors.Control;
			this.DataFormatGrpPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.DataFormatGrpPanel.Style.BackColorGradientAngle = 90;
			this.DataFormatGrpPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.DataFormatGrpPanel.Style.BorderBottomWidth = 1;
			this.DataFormatGrpPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.DataFormatGrpPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.DataFormatGrpPanel.Style.BorderLeftWidth = 1;
			this.DataFormatGrpPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.DataFormatGrpPanel.Style.BorderRightWidth = 1;
			this.DataFormatGrpPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.DataFormatGrpPanel.Style.BorderTopWidth = 1;
			this.DataFormatGrpPanel.Style.CornerDiameter = 4;
			this.DataFormatGrpPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.DataFormatGrpPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.DataFormatGrpPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.DataFormatGrpPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.DataFormatGrpPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.DataFormatGrpPanel.TabIndex = 17;
			this.DataFormatGrpPanel.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_DATAFORMAT_50";
			this.DataFormatGrpPanel.Text = "Data Format";
			// 
			// cmbErrorSign
			// 
			this.cmbErrorSign.DisplayMember = "Text";
			this.cmbErrorSign.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbErrorSign.DropDownHeight = 200;
			this.cmbErrorSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbErrorSign.FormattingEnabled = true;
			this.cmbErrorSign.IntegralHeight = false;
			this.cmbErrorSign.ItemHeight = 15;
			this.cmbErrorSign.Location = new System.Drawing.Point(300, 103);
			this.cmbErrorSign.Name = "cmbErrorSign";
			this.cmbErrorSign.Size = new System.Drawing.Size(172, 21);
			this.cmbErrorSign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cmbErrorSign.TabIndex = 32;
			// 
			// lblErrorSign
			// 
			this.lblErrorSign.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblErrorSign.Location = new System.Drawing.Point(16, 104);
			this.lblErrorSign.Name = "lblErrorSign";
			this.lblErrorSign.Size = new System.Drawing.Size(275, 19);
			this.lblErrorSign.TabIndex = 31;
			this.lblErrorSign.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_ERRORSIGN_50";
			this.lblErrorSign.Text = "&Symbol to show when out of range or Error occurs:";
			// 
			// chkDisplayPlusPoint
			// 
			this.chkDisplayPlusPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDisplayPlusPoint.Location = new System.Drawing.Point(195, 81);
			this.chkDisplayPlusPoint.Name = "chkDisplayPlusPoint";
			this.chkDisplayPlusPoint.Size = new System.Drawing.Size(155, 16);
			this.chkDisplayPlusPoint.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDisplayPlusPoint.TabIndex = 30;
			this.chkDisplayPlusPoint.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_DISPLAYPLUSSIGN_50";
			this.chkDisplayPlusPoint.Text = "Display Plu&s Sign";
			// 
			// chkNotDisplayZero
			// 
			this.chkNotDisplayZero.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkNotDisplayZero.Location = new System.Drawing.Point(195, 59);
			this.chkNotDisplayZero.Name = "chkNotDisplayZero";
			this.chkNotDisplayZero.Size = new System.Drawing.Size(457, 16);
			this.chkNotDisplayZero.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkNotDisplayZero.TabIndex = 28;
			this.chkNotDisplayZero.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_NOTDISPLAYZERO_50";
			this.chkNotDisplayZero.Text = "Not Displ&ay Zero";
			// 
			// cmbFloatingSymbol
			// 
			this.cmbFloatingSymbol.DisplayMember = "Text";
			this.cmbFloatingSymbol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFloatingSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFloatingSymbol.FormattingEnabled = true;
			this.cmbFloatingSymbol.ItemHeight = 15;
			this.cmbFloatingSymbol.Location = new System.Drawing.Point(521, 32);
			this.cmbFloatingSymbol.Name = "cmbFloatingSymbol";
			this.cmbFloatingSymbol.Size = new System.Drawing.Size(131, 21);
			this.cmbFloatingSymbol.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cmbFloatingSymbol.TabIndex = 26;
			// 
			// lblFloatingSymbol
			// 
			this.lblFloatingSymbol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblFloatingSymbol.Location = new System.Drawing.Point(395, 33);
			this.lblFloatingSymbol.Name = "lblFloatingSymbol";
			this.lblFloatingSymbol.Size = new System.Drawing.Size(129, 19);
			this.lblFloatingSymbol.TabIndex = 25;
			this.lblFloatingSymbol.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_FLOATINGSYMBOL_50";
			this.lblFloatingSymbol.Text = "Fl&oating Symbol:";
			// 
			// FloatingDigitIntegerInput
			// 
			this.FloatingDigitIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
			this.FloatingDigitIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.FloatingDigitIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.FloatingDigitIntegerInput.Location = new System.Drawing.Point(315, 32);
			this.FloatingDigitIntegerInput.MaxValue = 64;
			this.FloatingDigitIntegerInput.MinValue = 1;
			this.FloatingDigitIntegerInput.Name = "FloatingDigitIntegerInput";
			this.FloatingDigitIntegerInput.ShowUpDown = true;
			this.FloatingDigitIntegerInput.Size = new System.Drawing.Size(70, 21);
			this.FloatingDigitIntegerInput.TabIndex = 24;
			this.FloatingDigitIntegerInput.Value = 1;
			// 
			// lblFloatingPoint
			// 
			this.lblFloatingPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblFloatingPoint.Location = new System.Drawing.Point(195, 33);
			this.lblFloatingPoint.Name = "lblFloatingPoint";
			this.lblFloatingPoint.Size = new System.Drawing.Size(118, 19);
			this.lblFloatingPoint.TabIndex = 23;
			this.lblFloatingPoint.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_FLOATINGPOINT_50";
			this.lblFloatingPoint.Text = "F&loating Digits";
			this.lblFloatingPoint.Click += new System.EventHandler(this.lblFloatingPoint_Click);
			// 
			// chkDisplayMinusSign
			// 
			this.chkDisplayMinusSign.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDisplayMinusSign.Location = new System.Drawing.Point(16, 81);
			this.chkDisplayMinusSign.Name = "chkDisplayMinusSign";
			this.chkDisplayMinusSign.Size = new System.Drawing.Size(168, 16);
			this.chkDisplayMinusSign.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDisplayMinusSign.TabIndex = 29;
			this.chkDisplayMinusSign.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_DISPLAY_MINUSSIGN_50";
			this.chkDisplayMinusSign.Text = "Display Min&us Sign";
			// 
			// chkSupressZero
			// 
			this.chkSupressZero.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkSupressZero.Location = new System.Drawing.Point(16, 59);
			this.chkSupressZero.Name = "chkSupressZero";
			this.chkSupressZero.Size = new System.Drawing.Size(120, 16);
			this.chkSupressZero.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkSupressZero.TabIndex = 27;
			this.chkSupressZero.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_SUPRESSZERO_50";
			this.chkSupressZero.Text = "Suppress &Zeros";
			// 
			// chkDisplayFloatingPoint
			// 
			this.chkDisplayFloatingPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkDisplayFloatingPoint.Location = new System.Drawing.Point(16, 34);
			this.chkDisplayFloatingPoint.Name = "chkDisplayFloatingPoint";
			this.chkDisplayFloatingPoint.Size = new System.Drawing.Size(148, 16);
			this.chkDisplayFloatingPoint.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkDisplayFloatingPoint.TabIndex = 22;
			this.chkDisplayFloatingPoint.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_DISPLAYFLOATINGPOINT_50";
			this.chkDisplayFloatingPoint.Text = "Display &Floating Point";
			// 
			// DigitNumericInput
			// 
			this.DigitNumericInput.BackgroundStyle.Class = "DateTimeInputBackground";
			this.DigitNumericInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.DigitNumericInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.DigitNumericInput.Location = new System.Drawing.Point(445, 5);
			this.DigitNumericInput.MaxValue = 64;
			this.DigitNumericInput.MinValue = 1;
			this.DigitNumericInput.Name = "DigitNumericInput";
			this.DigitNumericInput.ShowUpDown = true;
			this.DigitNumericInput.Size = new System.Drawing.Size(70, 21);
			this.DigitNumericInput.TabIndex = 21;
			this.DigitNumericInput.Value = 1;
			// 
			// lblDigit
			// 
			this.lblDigit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDigit.Location = new System.Drawing.Point(343, 6);
			this.lblDigit.Name = "lblDigit";
			this.lblDigit.Size = new System.Drawing.Size(107, 19);
			this.lblDigit.TabIndex = 20;
			this.lblDigit.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_DIGIT_50";
			this.lblDigit.Text = "Di&gits:";
			// 
			// cmbDataType
			// 
			this.cmbDataType.DisplayMember = "Text";
			this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDataType.FormattingEnabled = true;
			this.cmbDataType.ItemHeight = 15;
			this.cmbDataType.Location = new System.Drawing.Point(150, 5);
			this.cmbDataType.Name = "cmbDataType";
			this.cmbDataType.Size = new System.Drawing.Size(172, 21);
			this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cmbDataType.TabIndex = 19;
			// 
			// labelX5
			// 
			this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX5.Location = new System.Drawing.Point(16, 6);
			this.labelX5.Name = "labelX5";
			this.labelX5.Size = new System.Drawing.Size(114, 19);
			this.labelX5.TabIndex = 18;
			this.labelX5.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_DATATYPE_50";
			this.labelX5.Text = "Data &Type:";
			// 
			// InputMethodGrpPanel
			// 
			this.InputMethodGrpPanel.CanvasColor = System.Drawing.SystemColors.Control;
			this.InputMethodGrpPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.InputMethodGrpPanel.Controls.Add(this.txtDestinationDevice);
			this.InputMethodGrpPanel.Controls.Add(this.txtUseRefDevice);
			this.InputMethodGrpPanel.Controls.Add(this.btnUseRefDevice);
			this.InputMethodGrpPanel.Controls.Add(this.chkUseRefDevice);
			this.InputMethodGrpPanel.Controls.Add(this.btnDestinationDevice);
			this.InputMethodGrpPanel.Controls.Add(this.lblDestinationDevice);
			this.InputMethodGrpPanel.DrawTitleBox = false;
			this.InputMethodGrpPanel.Location = new System.Drawing.Point(8, 464);
			this.InputMethodGrpPanel.Name = "InputMethodGrpPanel";
			this.InputMethodGrpPanel.Size = new System.Drawing.Size(666, 86);
			this.InputMethodGrpPanel.Style.BackColor = System.Drawing.SystemColors.Control;
			this.InputMethodGrpPanel.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.InputMethodGrpPanel.Style.BackColorGradientAngle = 90;
			this.InputMethodGrpPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.InputMethodGrpPanel.Style.BorderBottomWidth = 1;
			this.InputMethodGrpPanel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.InputMethodGrpPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.InputMethodGrpPanel.Style.BorderLeftWidth = 1;
			this.InputMethodGrpPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.InputMethodGrpPanel.Style.BorderRightWidth = 1;
			this.InputMethodGrpPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.InputMethodGrpPanel.Style.BorderTopWidth = 1;
			this.InputMethodGrpPanel.Style.CornerDiameter = 4;
			this.InputMethodGrpPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.InputMethodGrpPanel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.InputMethodGrpPanel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.InputMethodGrpPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.InputMethodGrpPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.InputMethodGrpPanel.TabIndex = 33;
			this.InputMethodGrpPanel.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_INPUTMETHOD_50";
			this.InputMethodGrpPanel.Text = "Input Method";
			// 
			// txtDestinationDevice
			// 
			this.txtDestinationDevice.Border.Class = "TextBoxBorder";
			this.txtDestinationDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtDestinationDevice.Location = new System.Drawing.Point(239, 5);
			this.txtDestinationDevice.Name = "txtDestinationDevice";
			this.txtDestinationDevice.Size = new System.Drawing.Size(200, 21);
			this.txtDestinationDevice.TabIndex = 35;
			// 
			// txtUseRefDevice
			// 
			this.txtUseRefDevice.Border.Class = "TextBoxBorder";
			this.txtUseRefDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtUseRefDevice.Location = new System.Drawing.Point(239, 32);
			this.txtUseRefDevice.Name = "txtUseRefDevice";
			this.txtUseRefDevice.Size = new System.Drawing.Size(200, 21);
			this.txtUseRefDevice.TabIndex = 39;
			// 
			// btnUseRefDevice
			// 
			this.btnUseRefDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnUseRefDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnUseRefDevice.Location = new System.Drawing.Point(438, 32);
			this.btnUseRefDevice.Name = "btnUseRefDevice";
			this.btnUseRefDevice.Size = new System.Drawing.Size(20, 21);
			this.btnUseRefDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnUseRefDevice.TabIndex = 40;
			this.btnUseRefDevice.Text = "...";
			this.btnUseRefDevice.ThemeAware = true;
			// 
			// chkUseRefDevice
			// 
			this.chkUseRefDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkUseRefDevice.Location = new System.Drawing.Point(16, 34);
			this.chkUseRefDevice.Name = "chkUseRefDevice";
			this.chkUseRefDevice.Size = new System.Drawing.Size(217, 16);
			this.chkUseRefDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkUseRefDevice.TabIndex = 38;
			this.chkUseRefDevice.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_USEREFDEVICE_50";
			this.chkUseRefDevice.Text = "Use &Reference Device Address:";
			// 
			// btnDestinationDevice
			// 
			this.btnDestinationDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnDestinationDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnDestinationDevice.Location = new System.Drawing.Point(438, 5);
			this.btnDestinationDevice.Name = "btnDestinationDevice";
			this.btnDestinationDevice.Size = new System.Drawing.Size(20, 21);
			this.btnDestinationDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnDestinationDevice.TabIndex = 36;
			this.btnDestinationDevice.Text = "...";
			this.btnDestinationDevice.ThemeAware = true;
			// 
			// lblDestinationDevice
			// 
			this.lblDestinationDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDestinationDevice.Location = new System.Drawing.Point(16, 6);
			this.lblDestinationDevice.Name = "lblDestinationDevice";
			this.lblDestinationDevice.Size = new System.Drawing.Size(217, 19);
			this.lblDestinationDevice.TabIndex = 34;
			this.lblDestinationDevice.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_DESTDEV_50";
			this.lblDestinationDevice.Text = "Destination De&vice Address:";
			// 
			// chkAlwaysEntryMode
			// 
			this.chkAlwaysEntryMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkAlwaysEntryMode.Location = new System.Drawing.Point(8, 554);
			this.chkAlwaysEntryMode.Name = "chkAlwaysEntryMode";
			this.chkAlwaysEntryMode.Size = new System.Drawing.Size(147, 16);
			this.chkAlwaysEntryMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkAlwaysEntryMode.TabIndex = 42;
			this.chkAlwaysEntryMode.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_ALWAYSENTRY_MODE_50";
			this.chkAlwaysEntryMode.Text = "Al&ways Entry Mode";
			// 
			// chkFocusMovedENT
			// 
			this.chkFocusMovedENT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkFocusMovedENT.Location = new System.Drawing.Point(8, 575);
			this.chkFocusMovedENT.Name = "chkFocusMovedENT";
			this.chkFocusMovedENT.Size = new System.Drawing.Size(220, 16);
			this.chkFocusMovedENT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkFocusMovedENT.TabIndex = 43;
			this.chkFocusMovedENT.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_ADJUST_FOCUSMOVEDENT_50";
			this.chkFocusMovedENT.Text = "Focus is &moved by ENT button";
			// 
			// chkUpdateDispayENT
			// 
			this.chkUpdateDispayENT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkUpdateDispayENT.Location = new System.Drawing.Point(8, 597);
			this.chkUpdateDispayENT.Name = "chkUpdateDispayENT";
			this.chkUpdateDispayENT.Size = new System.Drawing.Size(203, 16);
			this.chkUpdateDispayENT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkUpdateDispayENT.TabIndex = 44;
			this.chkUpdateDispayENT.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_UPDATEDISPLAYENT_50";
			this.chkUpdateDispayENT.Text = "Update the display by ENT &button";
			// 
			// chkAutomatically
			// 
			this.chkAutomatically.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkAutomatically.Location = new System.Drawing.Point(16, 130);
			this.chkAutomatically.Name = "chkAutomatically";
			this.chkAutomatically.Size = new System.Drawing.Size(500, 16);
			this.chkAutomatically.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkAutomatically.TabIndex = 33;
			this.chkAutomatically.Tag = "TXT=WNV_NUMERICALINPUT_PROPERTIES_GENERAL_AUTOMATICLLY_DISPLAY_MAX_AND_MIN_50";
			this.chkAutomatically.Text = "When &input value is out  of range, display value near maximum or minimum";
			// 
			// NumericalInputPropertiesGeneralTabPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.KeyPadGroupPanel);
			this.Controls.Add(this.chkUpdateDispayENT);
			this.Controls.Add(this.chkFocusMovedENT);
			this.Controls.Add(this.chkAlwaysEntryMode);
			this.Controls.Add(this.InputMethodGrpPanel);
			this.Controls.Add(this.DataFormatGrpPanel);
			this.Controls.Add(this.DisplayTypeGrpPanel);
			this.Controls.Add(this.cmbMethodOfNumericalInput);
			this.Controls.Add(this.lblMethodOfNumericalInput);
			this.Controls.Add(this.partNameTxtBx);
			this.Controls.Add(this.lblPartName);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "NumericalInputPropertiesGeneralTabPage";
			this.Size = new System.Drawing.Size(682, 628);
			this.KeyPadGroupPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.coordinateYNumericInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.coordinateXNumericInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.screenNoIntegerInput)).EndInit();
			this.DisplayTypeGrpPanel.ResumeLayout(false);
			this.DataFormatGrpPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.FloatingDigitIntegerInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DigitNumericInput)).EndInit();
			this.InputMethodGrpPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Class Members
		private DevComponents.DotNetBar.LabelX lblType;
		/// <summary>
		/// Like the other ComboBoxEx fields, this is a DropDownList with DisplayMember "Text" and
		/// no items added here, so it stays empty until the owner fills it.
		/// </summary>
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbType;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkAdjustLocationAuto;
		private DevComponents.DotNetBar.LabelX lblCoordinateX;
		public DevComponents.Editors.IntegerInput coordinateXNumericInput;
		private DevComponents.DotNetBar.LabelX lblCoordinateY;
		public DevComponents.Editors.IntegerInput coordinateYNumericInput;
		public DevComponents.DotNetBar.Controls.GroupPanel DisplayTypeGrpPanel;
		/// <summary>
		/// This and DecimalDiaplayButtonRb are CheckBoxX controls drawn as radio buttons in
		/// DisplayTypeGrpPanel. Neither is checked after InitializeComponent, and TabStop is false
		/// on both.
		/// </summary>
		public DevComponents.DotNetBar.Controls.CheckBoxX HexDisplayButtonRdo;
		public DevComponents.DotNetBar.Controls.CheckBoxX DecimalDiaplayButtonRb;
		public DevComponents.DotNetBar.Controls.GroupPanel DataFormatGrpPanel;
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
		private DevComponents.DotNetBar.LabelX labelX5;
		public DevComponents.DotNetBar.LabelX lblDigit;
		/// <summary>
		/// DigitNumericInput, FloatingDigitIntegerInput, the screen number and both coordinate
		/// inputs all accept 1 to 64 and start at 1.
		/// </summary>
		public DevComponents.Editors.IntegerInput DigitNumericInput;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkDisplayFloatingPoint;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkDisplayMinusSign;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkSupressZero;
		public DevComponents.DotNetBar.LabelX lblFloatingPoint;
		public DevComponents.Editors.IntegerInput FloatingDigitIntegerInput;
		public DevComponents.DotNetBar.LabelX lblFloatingSymbol;
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbFloatingSymbol;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkDisplayPlusPoint;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkNotDisplayZero;
		public DevComponents.DotNetBar.LabelX lblErrorSign;
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbErrorSign;
		public DevComponents.DotNetBar.Controls.GroupPanel InputMethodGrpPanel;
		private DevComponents.DotNetBar.LabelX lblDestinationDevice;
		public DevComponents.DotNetBar.ButtonX btnDestinationDevice;
		public DevComponents.DotNetBar.Controls.TextBoxX txtDestinationDevice;
		/// <summary>
		/// No events are wired for the reference-device check box, text box or "..." button here.
		/// </summary>
		public DevComponents.DotNetBar.Controls.CheckBoxX chkUseRefDevice;
		public DevComponents.DotNetBar.ButtonX btnUseRefDevice;
		public DevComponents.DotNetBar.Controls.TextBoxX txtUseRefDevice;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkAlwaysEntryMode;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkFocusMovedENT;
		public DevComponents.DotNetBar.Controls.CheckBoxX chkUpdateDispayENT;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.LabelX lblPartName;
		/// <summary>
		/// MaxByteLength caps the part name at 20 bytes, not 20 characters.
		/// </summary>
		public WindOINV3.Global.WNVTextBoxControl partNameTxtBx;
		private DevComponents.DotNetBar.LabelX lblMethodOfNumericalInput;
		public DevComponents.DotNetBar.Controls.ComboBoxEx cmbMethodOfNumericalInput;
		public DevComponents.DotNetBar.Controls.GroupPanel KeyPadGroupPanel;
		public DevComponents.Editors.IntegerInput screenNoIntegerInput;
		public DevComponents.DotNetBar.LabelX lblScreenNo;
		/// <summary>
		/// Declared last, but it sits inside DataFormatGrpPanel below the error-sign row.
		/// </summary>
		public DevComponents.DotNetBar.Controls.CheckBoxX chkAutomatically;
		#endregion
	}
}
