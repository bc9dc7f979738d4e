namespace CrossReference.Controls
{
    partial class CRHeader
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRHeader));
            this.PanelHeader = new DevComponents.DotNetBar.ExpandablePanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.OperandLabel = new DevComponents.DotNetBar.LabelX();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.DownButton = new DevComponents.DotNetBar.ButtonX();
            this.UpButton = new DevComponents.DotNetBar.ButtonX();
            this.OperandText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.abOperandText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.AllocationText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.abAllocationNoText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnRefresh = new DevComponents.DotNetBar.ButtonX();
            this.CommentText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.ProgramFileLabel = new DevComponents.DotNetBar.LabelX();
            this.ProgramFileCombo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.CommentLabel = new DevComponents.DotNetBar.LabelX();
            this.PanelHeader.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelHeader
            // 
            this.PanelHeader.CanvasColor = System.Drawing.SystemColors.Control;
            this.PanelHeader.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.PanelHeader.Controls.Add(this.tableLayoutPanel1);
            this.PanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelHeader.ExpandButtonVisible = false;
            this.PanelHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.PanelHeader.Name = "PanelHeader";
            this.PanelHeader.Size = new System.Drawing.Size(446, 77);
            this.PanelHeader.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.PanelHeader.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.PanelHeader.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.PanelHeader.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.PanelHeader.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.PanelHeader.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.PanelHeader.Style.GradientAngle = 90;
            this.PanelHeader.TabIndex = 1;
            this.PanelHeader.Tag = "";
            this.PanelHeader.TitleHeight = 0;
            this.PanelHeader.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.PanelHeader.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.PanelHeader.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.PanelHeader.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.PanelHeader.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.PanelHeader.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.PanelHeader.TitleStyle.GradientAngle = 90;
            this.PanelHeader.TitleText = "<font color=\"#57769D\"><b>Header Information</b></font>";
            this.PanelHeader.VisibleChanged += new System.EventHandler(this.PanelHeader_VisibleChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.OperandLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.CommentText, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ProgramFileLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ProgramFileCombo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.CommentLabel, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(441, 75);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // OperandLabel
            // 
            this.OperandLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.OperandLabel.Location = new System.Drawing.Point(3, 27);
            this.OperandLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.OperandLabel.Name = "OperandLabel";
            this.OperandLabel.Size = new System.Drawing.Size(99, 19);
            this.OperandLabel.TabIndex = 1;
            this.OperandLabel.Tag = "TXT=DEVICE_ADDRESS_0";
            this.OperandLabel.Text = "Device Address:";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.OperandText, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.abOperandText, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.AllocationText, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.abAllocationNoText, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnRefresh, 3, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(77, 26);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(364, 27);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.DownButton);
            this.panel2.Controls.Add(this.UpButton);
            this.panel2.Location = new System.Drawing.Point(248, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(17, 7);
            this.panel2.TabIndex = 3;
            // 
            // DownButton
            // 
            this.DownButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.DownButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.DownButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DownButton.Image = ((System.Drawing.Image)(resources.GetObject("DownButton.Image")));
            this.DownButton.Location = new System.Drawing.Point(3, 11);
            this.DownButton.Margin = new System.Windows.Forms.Padding(0);
            this.DownButton.Name = "DownButton";
            this.DownButton.Size = new System.Drawing.Size(14, 10);
            this.DownButton.TabIndex = 4;
            this.DownButton.Click += new System.EventHandler(this.DownButton_Click);
            // 
            // UpButton
            // 
            this.UpButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.UpButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.UpButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpButton.Image = ((System.Drawing.Image)(resources.GetObject("UpButton.Image")));
            this.UpButton.Location = new System.Drawing.Point(3, 1);
            this.UpButton.Margin = new System.Windows.Forms.Padding(0);
            this.UpButton.Name = "UpButton";
            this.UpButton.Size = new System.Drawing.Size(14, 10);
            this.UpButton.TabIndex = 3;
            this.UpButton.Click += new System.EventHandler(this.UpButton_Click);
            // 
            // OperandText
            // 
            this.OperandText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OperandText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.OperandText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.OperandText.BackColor = System.Drawing.Color.White;
            this.OperandText.Border.Class = "TextBoxBorder";
            this.OperandText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.OperandText.Location = new System.Drawing.Point(0, 0);
            this.OperandText.Margin = new System.Windows.Forms.Padding(0);
            this.OperandText.Name = "OperandText";
            this.OperandText.Size = new System.Drawing.Size(88, 21);
            this.OperandText.TabIndex = 2;
            this.OperandText.TextChanged += new System.EventHandler(this.OperandText_TextChanged);
            this.OperandText.Enter += new System.EventHandler(this.OperandText_Enter);
            this.OperandText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OperandText_KeyDown);
            this.OperandText.Leave += new System.EventHandler(this.OperandText_Leave);
            this.OperandText.Validated += new System.EventHandler(this.OperandText_Validated);
            // 
            // abOperandText
            // 
            this.abOperandText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.abOperandText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.abOperandText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.abOperandText.BackColor = System.Drawing.Color.White;
            this.abOperandText.Border.Class = "TextBoxBorder";
            this.abOperandText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.abOperandText.Location = new System.Drawing.Point(88, 0);
            this.abOperandText.Margin = new System.Windows.Forms.Padding(0);
            this.abOperandText.Name = "abOperandText";
            this.abOperandText.Size = new System.Drawing.Size(160, 21);
            this.abOperandText.TabIndex = 2;
            this.abOperandText.Visible = false;
            // 
            // AllocationText
            // 
            this.AllocationText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AllocationText.BackColor = System.Drawing.Color.AliceBlue;
            this.AllocationText.Border.Class = "TextBoxBorder";
            this.AllocationText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.AllocationText.Location = new System.Drawing.Point(4, 7);
            this.AllocationText.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.AllocationText.Name = "AllocationText";
            this.AllocationText.ReadOnly = true;
            this.AllocationText.Size = new System.Drawing.Size(84, 21);
            this.AllocationText.TabIndex = 5;
            this.AllocationText.TextChanged += new System.EventHandler(this.AllocationText_TextChanged);
            // 
            // abAllocationNoText
            // 
            this.abAllocationNoText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.abAllocationNoText.BackColor = System.Drawing.Color.AliceBlue;
            this.abAllocationNoText.Border.Class = "TextBoxBorder";
            this.abAllocationNoText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.abAllocationNoText.Location = new System.Drawing.Point(340, 0);
            this.abAllocationNoText.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.abAllocationNoText.Name = "abAllocationNoText";
            this.abAllocationNoText.ReadOnly = true;
            this.abAllocationNoText.Size = new System.Drawing.Size(24, 21);
            this.abAllocationNoText.TabIndex = 5;
            this.abAllocationNoText.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRefresh.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btnRefresh.Location = new System.Drawing.Point(90, 7);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Shape = new DevComponents.DotNetBar.EllipticalShapeDescriptor();
            this.btnRefresh.Size = new System.Drawing.Size(20, 19);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Tag = "";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // CommentText
            // 
            this.CommentText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CommentText.BackColor = System.Drawing.Color.AliceBlue;
            this.CommentText.Border.Class = "TextBoxBorder";
            this.CommentText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CommentText.Location = new System.Drawing.Point(77, 53);
            this.CommentText.Margin = new System.Windows.Forms.Padding(0);
            this.CommentText.Name = "CommentText";
            this.CommentText.ReadOnly = true;
            this.CommentText.Size = new System.Drawing.Size(364, 21);
            this.CommentText.TabIndex = 8;
            // 
            // ProgramFileLabel
            // 
            this.ProgramFileLabel.AutoSize = true;
            this.ProgramFileLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgramFileLabel.Location = new System.Drawing.Point(3, 3);
            this.ProgramFileLabel.Name = "ProgramFileLabel";
            this.ProgramFileLabel.Size = new System.Drawing.Size(70, 17);
            this.ProgramFileLabel.TabIndex = 1;
            this.ProgramFileLabel.Tag = "TXT=PROGRAM_FILE_0";
            this.ProgramFileLabel.Text = "PROGRAM_0";
            this.ProgramFileLabel.Visible = false;
            // 
            // ProgramFileCombo
            // 
            this.ProgramFileCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProgramFileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ProgramFileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ProgramFileCombo.DisplayMember = "Text";
            this.ProgramFileCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ProgramFileCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProgramFileCombo.Enabled = false;
            this.ProgramFileCombo.FormattingEnabled = true;
            this.ProgramFileCombo.ItemHeight = 15;
            this.ProgramFileCombo.Location = new System.Drawing.Point(77, 0);
            this.ProgramFileCombo.Margin = new System.Windows.Forms.Padding(0);
            this.ProgramFileCombo.Name = "ProgramFileCombo";
            this.ProgramFileCombo.Size = new System.Drawing.Size(364, 21);
            this.ProgramFileCombo.TabIndex = 0;
            this.ProgramFileCombo.Visible = false;
            // 
            // CommentLabel
            // 
            this.CommentLabel.AutoSize = true;
            this.CommentLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CommentLabel.Location = new System.Drawing.Point(3, 54);
            this.CommentLabel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.CommentLabel.Name = "CommentLabel";
            this.CommentLabel.Size = new System.Drawing.Size(71, 17);
            this.CommentLabel.TabIndex = 7;
            this.CommentLabel.Tag = "TXT=COMMENT_0";
            this.CommentLabel.Text = "COMMENT_0";
            // 
            // CRHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.PanelHeader);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.Name = "CRHeader";
            this.Size = new System.Drawing.Size(446, 77);
            this.Load += new System.EventHandler(this.CRHeader_Load);
            this.PanelHeader.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ExpandablePanel PanelHeader;
        private DevComponents.DotNetBar.LabelX OperandLabel;
        public DevComponents.DotNetBar.Controls.TextBoxX CommentText;
        public DevComponents.DotNetBar.LabelX CommentLabel;
        public DevComponents.DotNetBar.ButtonX DownButton;
        public DevComponents.DotNetBar.ButtonX UpButton;
        public DevComponents.DotNetBar.Controls.TextBoxX OperandText;
        private DevComponents.DotNetBar.ButtonX btnRefresh;
        public DevComponents.DotNetBar.LabelX ProgramFileLabel;
        public DevComponents.DotNetBar.Controls.ComboBoxEx ProgramFileCombo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public DevComponents.DotNetBar.Controls.TextBoxX AllocationText;
        public DevComponents.DotNetBar.Controls.TextBoxX abAllocationNoText;
        private DevComponents.DotNetBar.Controls.TextBoxX abOperandText;
    }
}
