#pragma warning disable CS8981, CS1591

namespace WindOINV3.DialogManager
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ScriptCommandPropertiesGeneralTabPage : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DevComponents.DotNetBar.LabelX partNameLbl;
        public DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.Editors.IntegerInput ipScriptIDInput;
        public DevComponents.DotNetBar.ButtonX btnScriptID;
        public DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.TextBoxX txtScriptName;
        public DevComponents.DotNetBar.Controls.TextBoxX txtScriptCode;
        public Global.WNVTextBoxControl partNameTxtBx;

        public ScriptCommandPropertiesGeneralTabPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// 	<see langword="true"/> if managed resources should be disposed; otherwise, <see langword="false"/>.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(WindOINV3.DialogManager.ScriptCommandPropertiesGeneralTabPage));
            this.partNameTxtBx = new WindOINV3.Global.WNVTextBoxControl();
            this.partNameLbl = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.ipScriptIDInput = new DevComponents.Editors.IntegerInput();
            this.btnScriptID = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtScriptName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtScriptCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.ipScriptIDInput)).BeginInit();
            this.SuspendLayout();

            // 
            // partNameTxtBx
            // 
            this.partNameTxtBx.Border.Class = "TextBoxBorder";
            this.partNameTxtBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameTxtBx.Location = new System.Drawing.Point(106, 12);
            this.partNameTxtBx.MaxByteLength = ((uint)(20u));
            this.partNameTxtBx.Name = "partNameTxtBx";
            this.partNameTxtBx.Size = new System.Drawing.Size(249, 21);
            this.partNameTxtBx.TabIndex = 1;
            // 
            // partNameLbl
            // 
            this.partNameLbl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.partNameLbl.Location = new System.Drawing.Point(8, 12);
            this.partNameLbl.Name = "partNameLbl";
            this.partNameLbl.Size = new System.Drawing.Size(110, 19);
            this.partNameLbl.TabIndex = 0;
            this.partNameLbl.Tag = "TXT=WNV_BIT_BUTTON_PROPERTIES_GENERAL_PART_NAME_LABEL_50";
            this.partNameLbl.Text = "&Part Name:";

            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(8, 40);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(110, 19);
            this.labelX1.TabIndex = 2;
            this.labelX1.Tag = "TXT=WNV_GLOBAL_SCRIPT_SCRIPT_ID_50";
            this.labelX1.Text = "&Script ID:";

            // 
            // ipScriptIDInput
            // 
            this.ipScriptIDInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScriptIDInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScriptIDInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScriptIDInput.Location = new System.Drawing.Point(106, 39);
            this.ipScriptIDInput.MaxValue = 32000;
            this.ipScriptIDInput.MinValue = 1;
            this.ipScriptIDInput.Name = "ipScriptIDInput";
            this.ipScriptIDInput.ShowUpDown = true;
            this.ipScriptIDInput.Size = new System.Drawing.Size(70, 21);
            this.ipScriptIDInput.TabIndex = 3;
            this.ipScriptIDInput.Value = 1;

            // 
            // btnScriptID
            // 
            this.btnScriptID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScriptID.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnScriptID.Location = new System.Drawing.Point(175, 39);
            this.btnScriptID.Name = "btnScriptID";
            this.btnScriptID.Size = new System.Drawing.Size(20, 21);
            this.btnScriptID.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnScriptID.TabIndex = 4;
            this.btnScriptID.Text = "...";
            this.btnScriptID.ThemeAware = true;

            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(8, 67);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(92, 19);
            this.labelX2.TabIndex = 5;
            this.labelX2.Tag = "TXT=WNV_GLOBAL_SCRIPT_SCRIPT_NAME_50";
            this.labelX2.Text = "Script Name:";

            // 
            // txtScriptName
            // 
            this.txtScriptName.Border.Class = "TextBoxBorder";
            this.txtScriptName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtScriptName.Location = new System.Drawing.Point(106, 66);
            this.txtScriptName.Name = "txtScriptName";
            this.txtScriptName.ReadOnly = true;
            this.txtScriptName.Size = new System.Drawing.Size(249, 21);
            this.txtScriptName.TabIndex = 6;

            // 
            // txtScriptCode
            // 
            this.txtScriptCode.Border.Class = "TextBoxBorder";
            this.txtScriptCode.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtScriptCode.Location = new System.Drawing.Point(8, 93);
            this.txtScriptCode.Multiline = true;
            this.txtScriptCode.Name = "txtScriptCode";
            this.txtScriptCode.ReadOnly = true;
            this.txtScriptCode.Size = new System.Drawing.Size(347, 163);
            this.txtScriptCode.TabIndex = 7;

            // 
            // ScriptCommandPropertiesGeneralTabPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtScriptCode);
            this.Controls.Add(this.txtScriptName);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.btnScriptID);
            this.Controls.Add(this.ipScriptIDInput);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.partNameTxtBx);
            this.Controls.Add(this.partNameLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ScriptCommandPropertiesGeneralTabPage";
            this.Size = new System.Drawing.Size(365, 270);
            ((System.ComponentModel.ISupportInitialize)(this.ipScriptIDInput)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
