namespace WindOINV3.DialogManager
{
    partial class PatternPicker
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatternPicker));
            this.btnPattern = new DevComponents.DotNetBar.ButtonX();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemContainer();
            this.btnPatternNone = new DevComponents.DotNetBar.ButtonItem();
            this.btnPatternFore100 = new DevComponents.DotNetBar.ButtonItem();
            this.btnPatternPercent25 = new DevComponents.DotNetBar.ButtonItem();
            this.btnPatternPercent50 = new DevComponents.DotNetBar.ButtonItem();
            this.btnPatternBack100 = new DevComponents.DotNetBar.ButtonItem();
            this.btnPatternHorizontal = new DevComponents.DotNetBar.ButtonItem();
            this.btnPatternVertical = new DevComponents.DotNetBar.ButtonItem();
            this.btnPatternSlantUp = new DevComponents.DotNetBar.ButtonItem();
            this.btnPatternSlantDown = new DevComponents.DotNetBar.ButtonItem();
            this.btnPatternCrossHutch = new DevComponents.DotNetBar.ButtonItem();
            this.btnPatternTint = new DevComponents.DotNetBar.ButtonItem();
            this.itemPanel2 = new DevComponents.DotNetBar.ItemContainer();
            this.btnTopLeftToBottomRight = new DevComponents.DotNetBar.ButtonItem();
            this.btnTopToBottom = new DevComponents.DotNetBar.ButtonItem();
            this.btnTopRightToBottomLeft = new DevComponents.DotNetBar.ButtonItem();
            this.btnRightToLeft = new DevComponents.DotNetBar.ButtonItem();
            this.btnBottomRightToTopLeft = new DevComponents.DotNetBar.ButtonItem();
            this.btnBottomToTop = new DevComponents.DotNetBar.ButtonItem();
            this.btnBottomLeftToTopRight = new DevComponents.DotNetBar.ButtonItem();
            this.btnLeftToRight = new DevComponents.DotNetBar.ButtonItem();
            this.btnCenterToSide = new DevComponents.DotNetBar.ButtonItem();
            this.btnSideToCenter = new DevComponents.DotNetBar.ButtonItem();
            this.btnLeftAndRightToMiddle = new DevComponents.DotNetBar.ButtonItem();
            this.itemPanel3 = new DevComponents.DotNetBar.ItemContainer();
            this.btnMiddleToLeftAndRight = new DevComponents.DotNetBar.ButtonItem();
            this.btnTopAndBottomToMiddle = new DevComponents.DotNetBar.ButtonItem();
            this.btnMiddleToTopAndBottom = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            // 
            // btnPattern
            // 
            this.btnPattern.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPattern.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnPattern.ImageFixedSize = new System.Drawing.Size(30, 20);
            this.btnPattern.Location = new System.Drawing.Point(0, 0);
            this.btnPattern.Name = "btnPattern";
            this.btnPattern.Size = new System.Drawing.Size(45, 22);
            this.btnPattern.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPattern.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemPanel1,
            this.itemPanel2,
            this.itemPanel3});
            this.btnPattern.TabIndex = 0;
            this.btnPattern.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Center;
            this.btnPattern.ThemeAware = true;
            this.btnPattern.AutoExpandOnClick = true;
            this.btnPattern.PopupOpen += new System.EventHandler(this.BtnPattern_PopupOpen);
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ItemSpacing = 0;
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPatternNone,
            this.btnPatternFore100,
            this.btnPatternPercent25,
            this.btnPatternPercent50,
            this.btnPatternBack100,
            this.btnPatternHorizontal,
            this.btnPatternVertical,
            this.btnPatternSlantUp,
            this.btnPatternSlantDown,
            this.btnPatternCrossHutch,
            this.btnPatternTint});
            this.itemPanel1.ThemeAware = true;
            // 
            // btnPatternNone
            // 
            this.btnPatternNone.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPatternNone.AutoCheckOnClick = true;
            this.btnPatternNone.BeginGroup = true;
            this.btnPatternNone.ForeColor = System.Drawing.Color.White;
            this.btnPatternNone.Image = ((System.Drawing.Image)(resources.GetObject("btnPatternNone.Image")));
            this.btnPatternNone.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnPatternNone.Name = "btnPatternNone";
            this.btnPatternNone.OptionGroup = "LinePattern";
            this.btnPatternNone.PopupWidth = 250;
            this.btnPatternNone.ShowSubItems = false;
            this.btnPatternNone.ThemeAware = true;
            this.btnPatternNone.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnPatternFore100
            // 
            this.btnPatternFore100.AutoCheckOnClick = true;
            this.btnPatternFore100.Image = ((System.Drawing.Image)(resources.GetObject("btnPatternFore100.Image")));
            this.btnPatternFore100.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnPatternFore100.Name = "btnPatternFore100";
            this.btnPatternFore100.OptionGroup = "LinePattern";
            this.btnPatternFore100.RibbonWordWrap = false;
            this.btnPatternFore100.ThemeAware = true;
            this.btnPatternFore100.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnPatternPercent25
            // 
            this.btnPatternPercent25.AutoCheckOnClick = true;
            this.btnPatternPercent25.Image = ((System.Drawing.Image)(resources.GetObject("btnPatternPercent25.Image")));
            this.btnPatternPercent25.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnPatternPercent25.Name = "btnPatternPercent25";
            this.btnPatternPercent25.OptionGroup = "LinePattern";
            this.btnPatternPercent25.RibbonWordWrap = false;
            this.btnPatternPercent25.ThemeAware = true;
            this.btnPatternPercent25.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnPatternPercent50
            // 
            this.btnPatternPercent50.AutoCheckOnClick = true;
            this.btnPatternPercent50.Image = ((System.Drawing.Image)(resources.GetObject("btnPatternPercent50.Image")));
            this.btnPatternPercent50.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnPatternPercent50.Name = "btnPatternPercent50";
            this.btnPatternPercent50.OptionGroup = "LinePattern";
            this.btnPatternPercent50.RibbonWordWrap = false;
            this.btnPatternPercent50.ThemeAware = true;
            this.btnPatternPercent50.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnPatternBack100
            // 
            this.btnPatternBack100.Image = ((System.Drawing.Image)(resources.GetObject("btnPatternBack100.Image")));
            this.btnPatternBack100.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnPatternBack100.Name = "btnPatternBack100";
            this.btnPatternBack100.OptionGroup = "LinePattern";
            this.btnPatternBack100.RibbonWordWrap = false;
            this.btnPatternBack100.ThemeAware = true;
            this.btnPatternBack100.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnPatternHorizontal
            // 
            this.btnPatternHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("btnPatternHorizontal.Image")));
            this.btnPatternHorizontal.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnPatternHorizontal.Name = "btnPatternHorizontal";
            this.btnPatternHorizontal.OptionGroup = "LinePattern";
            this.btnPatternHorizontal.RibbonWordWrap = false;
            this.btnPatternHorizontal.ThemeAware = true;
            this.btnPatternHorizontal.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnPatternVertical
            // 
            this.btnPatternVertical.Image = ((System.Drawing.Image)(resources.GetObject("btnPatternVertical.Image")));
            this.btnPatternVertical.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnPatternVertical.Name = "btnPatternVertical";
            this.btnPatternVertical.OptionGroup = "LinePattern";
            this.btnPatternVertical.RibbonWordWrap = false;
            this.btnPatternVertical.ThemeAware = true;
            this.btnPatternVertical.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnPatternSlantUp
            // 
            this.btnPatternSlantUp.Image = ((System.Drawing.Image)(resources.GetObject("btnPatternSlantUp.Image")));
            this.btnPatternSlantUp.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnPatternSlantUp.Name = "btnPatternSlantUp";
            this.btnPatternSlantUp.OptionGroup = "LinePattern";
            this.btnPatternSlantUp.RibbonWordWrap = false;
            this.btnPatternSlantUp.ThemeAware = true;
            this.btnPatternSlantUp.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnPatternSlantDown
            // 
            this.btnPatternSlantDown.Image = ((System.Drawing.Image)(resources.GetObject("btnPatternSlantDown.Image")));
            this.btnPatternSlantDown.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnPatternSlantDown.Name = "btnPatternSlantDown";
            this.btnPatternSlantDown.OptionGroup = "LinePattern";
            this.btnPatternSlantDown.RibbonWordWrap = false;
            this.btnPatternSlantDown.ThemeAware = true;
            this.btnPatternSlantDown.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnPatternCrossHutch
            // 
            this.btnPatternCrossHutch.Image = ((System.Drawing.Image)(resources.GetObject("btnPatternCrossHutch.Image")));
            this.btnPatternCrossHutch.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnPatternCrossHutch.Name = "btnPatternCrossHutch";
            this.btnPatternCrossHutch.OptionGroup = "LinePattern";
            this.btnPatternCrossHutch.RibbonWordWrap = false;
            this.btnPatternCrossHutch.ThemeAware = true;
            this.btnPatternCrossHutch.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnPatternTint
            // 
            this.btnPatternTint.Image = ((System.Drawing.Image)(resources.GetObject("btnPatternTint.Image")));
            this.btnPatternTint.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnPatternTint.Name = "btnPatternTint";
            this.btnPatternTint.OptionGroup = "LinePattern";
            this.btnPatternTint.RibbonWordWrap = false;
            this.btnPatternTint.ThemeAware = true;
            this.btnPatternTint.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // itemPanel2
            // 
            this.itemPanel2.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel2.ItemSpacing = 0;
            this.itemPanel2.Name = "itemPanel2";
            this.itemPanel2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnTopLeftToBottomRight,
            this.btnTopToBottom,
            this.btnTopRightToBottomLeft,
            this.btnRightToLeft,
            this.btnBottomRightToTopLeft,
            this.btnBottomToTop,
            this.btnBottomLeftToTopRight,
            this.btnLeftToRight,
            this.btnCenterToSide,
            this.btnSideToCenter,
            this.btnLeftAndRightToMiddle});
            this.itemPanel2.ThemeAware = true;
            // 
            // btnTopLeftToBottomRight
            // 
            this.btnTopLeftToBottomRight.AutoCheckOnClick = true;
            this.btnTopLeftToBottomRight.Image = ((System.Drawing.Image)(resources.GetObject("btnTopLeftToBottomRight.Image")));
            this.btnTopLeftToBottomRight.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnTopLeftToBottomRight.Name = "btnTopLeftToBottomRight";
            this.btnTopLeftToBottomRight.OptionGroup = "LinePattern";
            this.btnTopLeftToBottomRight.RibbonWordWrap = false;
            this.btnTopLeftToBottomRight.ThemeAware = true;
            this.btnTopLeftToBottomRight.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnTopToBottom
            // 
            this.btnTopToBottom.AutoCheckOnClick = true;
            this.btnTopToBottom.Image = ((System.Drawing.Image)(resources.GetObject("btnTopToBottom.Image")));
            this.btnTopToBottom.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnTopToBottom.Name = "btnTopToBottom";
            this.btnTopToBottom.OptionGroup = "LinePattern";
            this.btnTopToBottom.RibbonWordWrap = false;
            this.btnTopToBottom.ThemeAware = true;
            this.btnTopToBottom.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnTopRightToBottomLeft
            // 
            this.btnTopRightToBottomLeft.AutoCheckOnClick = true;
            this.btnTopRightToBottomLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnTopRightToBottomLeft.Image")));
            this.btnTopRightToBottomLeft.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnTopRightToBottomLeft.Name = "btnTopRightToBottomLeft";
            this.btnTopRightToBottomLeft.OptionGroup = "LinePattern";
            this.btnTopRightToBottomLeft.RibbonWordWrap = false;
            this.btnTopRightToBottomLeft.ThemeAware = true;
            this.btnTopRightToBottomLeft.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnRightToLeft
            // 
            this.btnRightToLeft.AutoCheckOnClick = true;
            this.btnRightToLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnRightToLeft.Image")));
            this.btnRightToLeft.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnRightToLeft.Name = "btnRightToLeft";
            this.btnRightToLeft.OptionGroup = "LinePattern";
            this.btnRightToLeft.RibbonWordWrap = false;
            this.btnRightToLeft.ThemeAware = true;
            this.btnRightToLeft.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnBottomRightToTopLeft
            // 
            this.btnBottomRightToTopLeft.AutoCheckOnClick = true;
            this.btnBottomRightToTopLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnBottomRightToTopLeft.Image")));
            this.btnBottomRightToTopLeft.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnBottomRightToTopLeft.Name = "btnBottomRightToTopLeft";
            this.btnBottomRightToTopLeft.OptionGroup = "LinePattern";
            this.btnBottomRightToTopLeft.RibbonWordWrap = false;
            this.btnBottomRightToTopLeft.ThemeAware = true;
            this.btnBottomRightToTopLeft.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnBottomToTop
            // 
            this.btnBottomToTop.AutoCheckOnClick = true;
            this.btnBottomToTop.Image = ((System.Drawing.Image)(resources.GetObject("btnBottomToTop.Image")));
            this.btnBottomToTop.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnBottomToTop.Name = "btnBottomToTop";
            this.btnBottomToTop.OptionGroup = "LinePattern";
            this.btnBottomToTop.RibbonWordWrap = false;
            this.btnBottomToTop.ThemeAware = true;
            this.btnBottomToTop.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnBottomLeftToTopRight
            // 
            this.btnBottomLeftToTopRight.AutoCheckOnClick = true;
            this.btnBottomLeftToTopRight.Image = ((System.Drawing.Image)(resources.GetObject("btnBottomLeftToTopRight.Image")));
            this.btnBottomLeftToTopRight.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnBottomLeftToTopRight.Name = "btnBottomLeftToTopRight";
            this.btnBottomLeftToTopRight.OptionGroup = "LinePattern";
            this.btnBottomLeftToTopRight.RibbonWordWrap = false;
            this.btnBottomLeftToTopRight.ThemeAware = true;
            this.btnBottomLeftToTopRight.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnLeftToRight
            // 
            this.btnLeftToRight.AutoCheckOnClick = true;
            this.btnLeftToRight.Image = ((System.Drawing.Image)(resources.GetObject("btnLeftToRight.Image")));
            this.btnLeftToRight.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnLeftToRight.Name = "btnLeftToRight";
            this.btnLeftToRight.OptionGroup = "LinePattern";
            this.btnLeftToRight.RibbonWordWrap = false;
            this.btnLeftToRight.ThemeAware = true;
            this.btnLeftToRight.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnCenterToSide
            // 
            this.btnCenterToSide.AutoCheckOnClick = true;
            this.btnCenterToSide.Image = ((System.Drawing.Image)(resources.GetObject("btnCenterToSide.Image")));
            this.btnCenterToSide.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnCenterToSide.Name = "btnCenterToSide";
            this.btnCenterToSide.OptionGroup = "LinePattern";
            this.btnCenterToSide.RibbonWordWrap = false;
            this.btnCenterToSide.ThemeAware = true;
            this.btnCenterToSide.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnSideToCenter
            // 
            this.btnSideToCenter.AutoCheckOnClick = true;
            this.btnSideToCenter.Image = ((System.Drawing.Image)(resources.GetObject("btnSideToCenter.Image")));
            this.btnSideToCenter.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnSideToCenter.Name = "btnSideToCenter";
            this.btnSideToCenter.OptionGroup = "LinePattern";
            this.btnSideToCenter.RibbonWordWrap = false;
            this.btnSideToCenter.ThemeAware = true;
            this.btnSideToCenter.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnLeftAndRightToMiddle
            // 
            this.btnLeftAndRightToMiddle.AutoCheckOnClick = true;
            this.btnLeftAndRightToMiddle.Image = ((System.Drawing.Image)(resources.GetObject("btnLeftAndRightToMiddle.Image")));
            this.btnLeftAndRightToMiddle.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnLeftAndRightToMiddle.Name = "btnLeftAndRightToMiddle";
            this.btnLeftAndRightToMiddle.OptionGroup = "LinePattern";
            this.btnLeftAndRightToMiddle.RibbonWordWrap = false;
            this.btnLeftAndRightToMiddle.ThemeAware = true;
            this.btnLeftAndRightToMiddle.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // itemPanel3
            // 
            this.itemPanel3.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel3.ItemSpacing = 0;
            this.itemPanel3.Name = "itemPanel3";
            this.itemPanel3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnMiddleToLeftAndRight,
            this.btnTopAndBottomToMiddle,
            this.btnMiddleToTopAndBottom});
            this.itemPanel3.ThemeAware = true;
            // 
            // btnMiddleToLeftAndRight
            // 
            this.btnMiddleToLeftAndRight.AutoCheckOnClick = true;
            this.btnMiddleToLeftAndRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMiddleToLeftAndRight.Image")));
            this.btnMiddleToLeftAndRight.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnMiddleToLeftAndRight.Name = "btnMiddleToLeftAndRight";
            this.btnMiddleToLeftAndRight.OptionGroup = "LinePattern";
            this.btnMiddleToLeftAndRight.RibbonWordWrap = false;
            this.btnMiddleToLeftAndRight.ThemeAware = true;
            this.btnMiddleToLeftAndRight.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnTopAndBottomToMiddle
            // 
            this.btnTopAndBottomToMiddle.AutoCheckOnClick = true;
            this.btnTopAndBottomToMiddle.Image = ((System.Drawing.Image)(resources.GetObject("btnTopAndBottomToMiddle.Image")));
            this.btnTopAndBottomToMiddle.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnTopAndBottomToMiddle.Name = "btnTopAndBottomToMiddle";
            this.btnTopAndBottomToMiddle.OptionGroup = "LinePattern";
            this.btnTopAndBottomToMiddle.RibbonWordWrap = false;
            this.btnTopAndBottomToMiddle.ThemeAware = true;
            this.btnTopAndBottomToMiddle.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // btnMiddleToTopAndBottom
            // 
            this.btnMiddleToTopAndBottom.AutoCheckOnClick = true;
            this.btnMiddleToTopAndBottom.Image = ((System.Drawing.Image)(resources.GetObject("btnMiddleToTopAndBottom.Image")));
            this.btnMiddleToTopAndBottom.ImageFixedSize = new System.Drawing.Size(23, 23);
            this.btnMiddleToTopAndBottom.Name = "btnMiddleToTopAndBottom";
            this.btnMiddleToTopAndBottom.OptionGroup = "LinePattern";
            this.btnMiddleToTopAndBottom.RibbonWordWrap = false;
            this.btnMiddleToTopAndBottom.ThemeAware = true;
            this.btnMiddleToTopAndBottom.Click += new System.EventHandler(this.btnPattern_CheckedChanged);
            // 
            // PatternPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnPattern);
            this.Name = "PatternPicker";
            this.Size = new System.Drawing.Size(45, 22);
            this.Load += new System.EventHandler(this.PatternPicker_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.ButtonX btnPattern;
        public DevComponents.DotNetBar.ItemContainer itemPanel1;
        public DevComponents.DotNetBar.ButtonItem btnPatternNone;
        public DevComponents.DotNetBar.ButtonItem btnPatternFore100;
        public DevComponents.DotNetBar.ButtonItem btnPatternPercent25;
        public DevComponents.DotNetBar.ButtonItem btnPatternPercent50;
        public DevComponents.DotNetBar.ButtonItem btnPatternBack100;
        public DevComponents.DotNetBar.ButtonItem btnPatternHorizontal;
        public DevComponents.DotNetBar.ButtonItem btnPatternVertical;
        public DevComponents.DotNetBar.ButtonItem btnPatternSlantUp;
        public DevComponents.DotNetBar.ButtonItem btnPatternSlantDown;
        public DevComponents.DotNetBar.ButtonItem btnPatternCrossHutch;
        public DevComponents.DotNetBar.ButtonItem btnPatternTint;
        public DevComponents.DotNetBar.ItemContainer itemPanel2;
        public DevComponents.DotNetBar.ButtonItem btnTopLeftToBottomRight;
        public DevComponents.DotNetBar.ButtonItem btnTopToBottom;
        public DevComponents.DotNetBar.ButtonItem btnTopRightToBottomLeft;
        public DevComponents.DotNetBar.ButtonItem btnRightToLeft;
        public DevComponents.DotNetBar.ButtonItem btnBottomRightToTopLeft;
        public DevComponents.DotNetBar.ButtonItem btnBottomToTop;
        public DevComponents.DotNetBar.ButtonItem btnBottomLeftToTopRight;
        public DevComponents.DotNetBar.ButtonItem btnLeftToRight;
        public DevComponents.DotNetBar.ButtonItem btnCenterToSide;
        public DevComponents.DotNetBar.ButtonItem btnSideToCenter;
        public DevComponents.DotNetBar.ButtonItem btnLeftAndRightToMiddle;
        public DevComponents.DotNetBar.ItemContainer itemPanel3;
        public DevComponents.DotNetBar.ButtonItem btnMiddleToLeftAndRight;
        public DevComponents.DotNetBar.ButtonItem btnTopAndBottomToMiddle;
        public DevComponents.DotNetBar.ButtonItem btnMiddleToTopAndBottom;
    }
}
