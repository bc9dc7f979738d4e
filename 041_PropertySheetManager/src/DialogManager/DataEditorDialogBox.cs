/*
 * Builds a modal editor for one recipe channel's data type, display format and value lines. The
 * constructor fills the controls from the channel. BtnOK_Click alone writes them back: it takes
 * the object that channel.DeepClone returns, sets the combo box indexes and the cleaned lines on
 * it, and exposes it through RecipeChannelAfterDialogModification.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;

namespace DialogManager
{
    /// <summary>
    /// The data of a recipe channel: its data type, display format and values, one value a line.
    /// A block kept in a ROM range (access target 2 or 3) takes Word data only. On OK the edited
    /// channel is RecipeChannelAfterDialogModification.
    /// </summary>
    public class DataEditorDialogBox : Form
    {
        /// <summary>In the order of RecipeEditor.EnumRadSetDataType.</summary>
        private static readonly string[] DataTypes = { "Word", "Integer", "Unsigned", "BCD", "Float" };
        /// <summary>In the order of RecipeEditor.EnumCmbItemDisplayFormat.</summary>
        private static readonly string[] DisplayFormats = { "Decimal", "Hexadecimal" };
        /// <summary>
        /// Access targets from this value up select the Word-only data type list.
        /// </summary>
        private const int FirstROMRangeTarget = 2;

        private readonly RecipeChannel channel;
        private readonly ComboBox cmbDataType = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
        private readonly ComboBox cmbDisplayFormat = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
        private readonly TextBox txtValues = new TextBox() { Multiline = true, ScrollBars = ScrollBars.Vertical, Width = 260, Height = 240 };

        public DataEditorDialogBox(int accessTarget, int action, RecipeChannel channel, ITagProvider tagManager, ILadder ladder)
        {
            this.channel = channel;
            Text = string.Format("Data Editor - {0}", channel.StartDeviceAddr);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Take(1) keeps only "Word", so in a ROM range the only index that can be chosen is 0.
            cmbDataType.Items.AddRange(accessTarget >= FirstROMRangeTarget ? DataTypes.Take(1).ToArray() : DataTypes);
            // A stored data type beyond the list falls back to 0. For example, a Float channel (4)
            // in a ROM range, where the list has 1 item, opens as Word.
            cmbDataType.SelectedIndex = channel.DataType < cmbDataType.Items.Count ? channel.DataType : 0;
            cmbDisplayFormat.Items.AddRange(DisplayFormats);
            cmbDisplayFormat.SelectedIndex = channel.DisplayFormat < DisplayFormats.Length ? channel.DisplayFormat : 0;
            txtValues.Lines = channel.DataList.ToArray();

            TableLayoutPanel layout = new TableLayoutPanel() { ColumnCount = 2, AutoSize = true, Padding = new Padding(12) };
            layout.Controls.Add(new Label() { Text = "Data type", AutoSize = true });
            layout.Controls.Add(cmbDataType);
            layout.Controls.Add(new Label() { Text = "Display format", AutoSize = true });
            layout.Controls.Add(cmbDisplayFormat);
            layout.Controls.Add(new Label() { Text = "Data", AutoSize = true });
            layout.Controls.Add(txtValues);
            Button btnOK = new Button() { Text = "OK" };
            btnOK.Click += BtnOK_Click;
            Button btnCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            layout.Controls.Add(btnOK);
            layout.Controls.Add(btnCancel);
            Controls.Add(layout);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Assigned only in BtnOK_Click, so it stays null when the dialog is cancelled or closed
        /// another way.
        /// </summary>
        public RecipeChannel RecipeChannelAfterDialogModification { get; private set; }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The edits go onto the object DeepClone returns rather than onto the channel field
            // passed in.
            RecipeChannel modified = channel.DeepClone();
            modified.DataType = cmbDataType.SelectedIndex;
            modified.DisplayFormat = cmbDisplayFormat.SelectedIndex;
            // Each line is trimmed and blank lines are dropped. For example, " 12", "", "34 "
            // become "12", "34". The values are not parsed or checked against the chosen data
            // type.
            modified.DataList = txtValues.Lines.Select(line => line.Trim()).Where(line => line.Length > 0).ToList();
            RecipeChannelAfterDialogModification = modified;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
