/*
 * Provides an integer entry box with up and down buttons that holds a value meant to stay between
 * MinValue and MaxValue. The buttons, arrow keys, mouse wheel and a repeat timer all step the
 * value by Increment through the Value setter, which rewrites the text box. txtNumber_TextChanged
 * then parses the text back into the value field and raises ValueChanged, so the text and the
 * field stay in step through that loop. A KeyPress filter and a blocked Ctrl+V limit what can be
 * typed, and Load and Leave reset an out-of-range value to MinValue.
 */
namespace WindLDR.UserControls {
    using global::System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class NumericUpDown : UserControl {
        /// <summary>
        /// Set on MouseDown from whichever button was pressed; tells the repeat timer which
        /// direction to step.
        /// </summary>
        private bool isIncrement;

        private IContainer components;

        private DevComponents.DotNetBar.Controls.TextBoxX txtNumber;

        public DevComponents.DotNetBar.ButtonX btnDown;

        public DevComponents.DotNetBar.ButtonX btnUp;

        private int maxValue = 2147483647;

        private int minValue = -2147483648;

        private int increment = 1;

        /// <summary>
        /// Starts at 1. It is updated both by the Value setter and by TextChanged from parsed text,
        /// and Load and Leave replace an out-of-range value with MinValue.
        /// </summary>
        private int value = 1;

        /// <summary>
        /// Drives auto-repeat while a button is held. It is not in components, so Dispose releases
        /// it separately.
        /// </summary>
        private readonly Timer mouseDownTimer = new Timer();

        /// <summary>
        /// When false the timer still runs while a button is held but its ticks do nothing, so only
        /// the single step from Click remains.
        /// </summary>
        private bool isContinuosClick = true;

        public NumericUpDown() => this.InitializeComponent();

        public int MaxValue {
            get => this.maxValue;

            set => this.maxValue = value;
        }

        public int MinValue {
            get => this.minValue;

            set => this.minValue = value;
        }

        public int Increment {
            get => this.increment;

            set => this.increment = value;
        }

        public int Value {
            get => this.value;

            set {
                // No clamping happens here. The Text assignment triggers txtNumber_TextChanged,
                // which reparses the text and raises ValueChanged when the value is in range.
                this.value = value;
                this.txtNumber.Text = value.ToString();
            }
        }

        public bool IsContinuosClick {
            get => this.isContinuosClick;

            set => this.isContinuosClick = value;
        }

        public HorizontalAlignment TextAlign {
            get => this.txtNumber.TextAlign;

            set => this.txtNumber.TextAlign = value;
        }

        public event EventHandler ValueChanged;

        private void NumericUpDown_Load(object sender, EventArgs e) {
            // The first repeat step comes 300 ms after the press, and later steps follow every 300
            // ms while the button is held.
            this.mouseDownTimer.Interval = 300;
            this.mouseDownTimer.Tick += this.mouseDownTimer_Tick;
            // Pins the control's height to the text box height while leaving the width free.
            this.MinimumSize = new Size(0, this.txtNumber.Size.Height);
            this.MaximumSize = new Size(32768, this.txtNumber.Size.Height);

            if (this.value < this.minValue || this.value > this.maxValue) {
                this.Value = this.minValue;
            }
        }

        public void ControlSetFocus(Control control) {
            // Only the argument's CanFocus gates this call. Focus goes to the inner text box, with
            // its text selected so typing replaces it.
            if (control.CanFocus && !this.txtNumber.Focused) {
                this.txtNumber.Focus();
                this.txtNumber.SelectAll();
            }
        }

        private void NumericUpDown_MouseWheel(object sender, MouseEventArgs e) {
            if (e.Delta > 0) {
                // The long cast stops value + increment from wrapping before the comparison. For
                // example, with max 10, value 9 and increment 5, the sum 14 is above 10, so the
                // value becomes 10.
                this.Value = (long)this.value + this.increment > this.maxValue ? this.maxValue : this.value + this.increment;
            }
            else {
                this.Value = this.value - this.increment < this.minValue ? this.minValue : this.value - this.increment;
            }

            // Moves the caret to the end of the text with nothing selected.
            this.txtNumber.Select(this.txtNumber.Text.Length, 0);
        }

        private void btnUpDown_MouseDown(object sender, MouseEventArgs e) {
            var button = (DevComponents.DotNetBar.ButtonX)sender;
            // The two buttons are told apart by Name, so btnUp and btnDown must keep distinct
            // names.
            this.isIncrement = button.Name == this.btnUp.Name ? true : false;
            this.mouseDownTimer.Enabled = true;
        }

        private void btnUpDown_MouseUp(object sender, MouseEventArgs e) => this.mouseDownTimer.Enabled = false;

        private void mouseDownTimer_Tick(object sender, EventArgs e) {
            // Steps only while the cursor is still over the pressed button, so dragging off pauses
            // the repeat without releasing the mouse.
            if (this.isContinuosClick) {
                if (this.isIncrement) {
                    var buttonUpLocationOnScreen = this.PointToScreen(this.btnUp.Location);
                    var buttonUpRec = new Rectangle(buttonUpLocationOnScreen, this.btnUp.Size);
                    if (buttonUpRec.Contains(MousePosition)) {
                        this.Value = (long)this.value + this.increment > this.maxValue ? this.maxValue : this.value + this.increment;
                    }
                }
                else {
                    var buttonDownLocationOnScreen = this.PointToScreen(this.btnDown.Location);
                    var buttonDownRec = new Rectangle(buttonDownLocationOnScreen, this.btnDown.Size);
                    if (buttonDownRec.Contains(MousePosition)) {
                        this.Value = this.value - this.increment < this.minValue ? this.minValue : this.value - this.increment;
                    }
                }

                this.txtNumber.Focus();
                this.txtNumber.Select(this.txtNumber.Text.Length, 0);
            }
        }

        /// <summary>
        /// Also reached from txtNumber_KeyDown for the arrow keys with a null EventArgs, which this
        /// handler never reads.
        /// </summary>
        private void btnUpDown_Click(object sender, EventArgs e) {
            var button = (DevComponents.DotNetBar.ButtonX)sender;
            if (button.Name == this.btnUp.Name) {
                this.Value = (long)this.value + this.increment > this.maxValue ? this.maxValue : this.value + this.increment;
            }
            else {
                this.Value = this.value - this.increment < this.minValue ? this.minValue : this.value - this.increment;
            }

            this.txtNumber.Focus();
            this.txtNumber.Select(this.txtNumber.Text.Length, 0);
        }

        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e) {
            // Keys matching this pattern are swallowed; digits and Backspace lie outside it and go
            // on.
            var invalidKeyPattern = new Regex("[\uF8F3' ':-~!-/]");
            var validKeyPattern = new Regex("[0-9]");

            if (invalidKeyPattern.IsMatch(e.KeyChar.ToString())) {
                e.Handled = true;
                return;
            }

            // Builds the text as it would read with the digit inserted at the caret, and rejects
            // the key if that text doesn't parse or exceeds MaxValue. For example, with max 100
            // and text "12" with the caret at the end, typing 3 gives 123, which is blocked. When
            // text is selected, the digit is not checked.
            if (validKeyPattern.IsMatch(e.KeyChar.ToString()) && this.txtNumber.SelectionLength == 0) {
                var parsed = long.TryParse(this.txtNumber.Text.Substring(0, this.txtNumber.SelectionStart) + e.KeyChar + this.txtNumber.Text.Substring(this.txtNumber.SelectionStart, this.txtNumber.Text.Length - this.txtNumber.SelectionStart), out var result);
                if (!parsed || result > this.maxValue) {
                    e.Handled = true;
                }

                return;
            }
        }

        private void txtNumber_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyData) {
                case Keys.Up:
                    this.btnUpDown_Click(this.btnUp, null);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    this.btnUpDown_Click(this.btnDown, null);
                    e.Handled = true;
                    break;
            }
        }

        private void NumericUpDown_Leave(object sender, EventArgs e) {
            // Rewrites the text from the stored value, dropping any text that failed to parse.
            this.Value = this.value;
            if (this.value < this.MinValue || this.value > this.MaxValue) {
                this.Value = this.MinValue;
            }
        }

        private void txtNumber_TextChanged(object sender, EventArgs e) {
            try {
                if (!string.IsNullOrEmpty(this.txtNumber.Text)) {
                    // Empty or unparsable text leaves the value field unchanged; the parse
                    // exception is swallowed by the catch below.
                    this.value = int.Parse(this.txtNumber.Text);
                }

                // ValueChanged is raised only for in-range values, so a typed out-of-range number
                // updates the field silently.
                if (this.ValueChanged != null && this.value >= this.MinValue && this.value <= this.MaxValue) {
                    this.ValueChanged(sender, e);
                }
            }
            catch {
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            switch (keyData) {
                // Paste is consumed here, so clipboard text can't bypass the KeyPress filter.
                case Keys.Control | Keys.V:
                    return true;
                // Every key except Ctrl+V falls through to return false.
                case Keys.Alt | Keys.T: // alt + t to switch focus
                    if (this.txtNumber.CanFocus) {
                        this.txtNumber.Focus();
                        this.Focus();
                    }

                    break;
            }

            return false;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // The timer is disposed here because it is not registered with components.
                this.mouseDownTimer.Dispose();
            }

            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(NumericUpDown));
            this.txtNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // txtNumber
            // 
            this.txtNumber.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            // 
            // 
            // 
            this.txtNumber.Border.Class = "TextBoxBorder";
            this.txtNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNumber.Location = new Point(0, 0);
            this.txtNumber.Margin = new System.Windows.Forms.Padding(0);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new Size(137, 20);
            this.txtNumber.TabIndex = 1;
            this.txtNumber.KeyDown += this.txtNumber_KeyDown;
            this.txtNumber.KeyPress += this.txtNumber_KeyPress;
            this.txtNumber.TextChanged += this.txtNumber_TextChanged;
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDown.FocusCuesEnabled = false;
            this.btnDown.Image = (Image)resources.GetObject("btnDown.Image");
            this.btnDown.ImageFixedSize = new System.Drawing.Size(5, 5);
            this.btnDown.Location = new Point(137, 9);
            this.btnDown.Margin = new System.Windows.Forms.Padding(0);
            this.btnDown.Name = "btnDown";
            this.btnDown.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnDown.Size = new Size(15, 11);
            this.btnDown.TabIndex = 0;
            this.btnDown.TabStop = false;
            this.btnDown.Click += this.btnUpDown_Click;
            this.btnDown.MouseDown += this.btnUpDown_MouseDown;
            this.btnDown.MouseUp += this.btnUpDown_MouseUp;
            // 
            // btnUp
            // 
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUp.Cursor = Cursors.Default;
            this.btnUp.FocusCuesEnabled = false;
            this.btnUp.Image = (Image)resources.GetObject("btnUp.Image");
            this.btnUp.ImageFixedSize = new System.Drawing.Size(5, 5);
            this.btnUp.Location = new Point(137, 0);
            this.btnUp.Margin = new System.Windows.Forms.Padding(0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnUp.Size = new Size(15, 12);
            this.btnUp.TabIndex = 0;
            this.btnUp.TabStop = false;
            this.btnUp.Click += this.btnUpDown_Click;
            this.btnUp.MouseDown += this.btnUpDown_MouseDown;
            this.btnUp.MouseUp += this.btnUpDown_MouseUp;
            // 
            // NumericUpDown
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.txtNumber);
            this.Name = "NumericUpDown";
            this.Size = new Size(152, 150);
            this.Load += this.NumericUpDown_Load;
            this.Leave += this.NumericUpDown_Leave;
            this.MouseWheel += this.NumericUpDown_MouseWheel;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Delegate type whose signature matches ControlSetFocus.
        /// </summary>
        public delegate void numbericUpDownFocusDele(Control control);
    }
}
