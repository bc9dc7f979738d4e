/*
 * Builds the tag editor's header strip as one row that never wraps. The row holds a caption label,
 * three choice lists that take no typed text, a numeric address input with a bit input beside it,
 * and a text address input with a "..." button. The text input and the button start hidden. Other
 * code works the public controls directly. The header itself only notes program file text changes
 * and switches enabling for a group of controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TCE.Controls
{
    /// <summary>
    /// The header of the tag editor: the program file, scope and device type choices and the
    /// address input.
    /// </summary>
    public class TCEHeader : UserControl
    {
        private List<string> programFiles = new List<string>();
        private readonly Label programFileLabel = new Label();

        public ComboBox ProgramFileCombo = new ComboBox();
        public ComboBox ScopeCombo = new ComboBox();
        public ComboBox OperandTypeCombo = new ComboBox();
        public Label lblAddress = new Label();
        public NumericUpDown ipAddress = new NumericUpDown();
        public Panel bitPanel = new Panel();
        public NumericUpDown ipBit = new NumericUpDown();
        public TextBox txtAddress = new TextBox();
        public Button btnAddress = new Button();

        public TCEHeader()
        {
            FlowLayoutPanel layout = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            ProgramFileCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            ScopeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            OperandTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            // The address input accepts the whole unsigned 32-bit range, from its default minimum
            // of 0.
            ipAddress.Maximum = uint.MaxValue;
            ipBit.Maximum = Common.Defines.CONST.MAX_BIT_NUMBER_FOR_INCREMENT;
            bitPanel.Controls.Add(ipBit);
            // The panel takes the bit input's size, so the row reserves exactly that width for it.
            bitPanel.Size = ipBit.Size;
            btnAddress.Text = "...";
            btnAddress.Visible = false;
            txtAddress.Visible = false;
            layout.Controls.AddRange(new Control[] { programFileLabel, ProgramFileCombo, ScopeCombo, OperandTypeCombo, lblAddress, ipAddress, txtAddress, btnAddress, bitPanel });
            Controls.Add(layout);
            // The header is sized for one row: the program file list's height plus 8 pixels.
            Height = ProgramFileCombo.Height + 8;
            // Any text change sets the flag, including changes made by code. Nothing here clears
            // it, so the reader resets it.
            ProgramFileCombo.TextChanged += (sender, e) => ComboTextChanged = true;
        }

        /// <summary>
        /// The program file names the program file choice lists.
        /// </summary>
        public List<string> ProgramFiles
        {
            get { return programFiles; }
            set { programFiles = value; }
        }

        /// <summary>
        /// Set when the program file text changed since it was last cleared.
        /// </summary>
        public bool ComboTextChanged { get; set; }

        public void ChangeProgramFileLabelCaption(string caption)
        {
            programFileLabel.Text = caption;
        }

        /// <summary>
        /// The label, the text address input, its button and the bit panel keep their state; only
        /// these five controls follow the flag.
        /// </summary>
        public void EnableControls(bool isEnabled)
        {
            ProgramFileCombo.Enabled = isEnabled;
            ScopeCombo.Enabled = isEnabled;
            OperandTypeCombo.Enabled = isEnabled;
            ipAddress.Enabled = isEnabled;
            ipBit.Enabled = isEnabled;
        }
    }
}
