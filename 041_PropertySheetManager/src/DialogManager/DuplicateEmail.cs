/*
 * Lets the user copy one recipe block onto a range of block numbers. The source list holds the
 * ladder's block numbers, and the destination range is capped by the PLC type's maximum recipe
 * count. On OK, BtnOK_Click checks the input. Then, for each destination number except the source,
 * it clones the source under that number, removes any block with that number, adds the clone, and
 * records the number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Functions;

namespace DialogManager
{
    /// <summary>
    /// Duplicates a recipe block into a range of block numbers; a block already there is
    /// replaced. duplicateBolcks holds the block numbers written.
    /// </summary>
    public class DuplicateEmail : Form
    {
        /// <summary>
        /// Filled in ascending block order, without the source number.
        /// </summary>
        public List<int> duplicateBolcks = new List<int>();

        private readonly ILadder ladder;
        private readonly ComboBox cmbSource = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 };
        private readonly NumericUpDown numFrom = new NumericUpDown() { Minimum = 1, Width = 80 };
        private readonly NumericUpDown numTo = new NumericUpDown() { Minimum = 1, Width = 80 };

        public DuplicateEmail(ILadder ladder)
        {
            this.ladder = ladder;
            Text = "Duplicate";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            foreach (RecipeBlock block in ladder.Recipies)
                cmbSource.Items.Add(block.BlockNumber);
            // With no recipe blocks nothing is selected, and OK then does nothing.
            if (cmbSource.Items.Count > 0)
                cmbSource.SelectedIndex = 0;
            // Math.Max keeps the upper bound at least the minimum of 1 when the PLC type reports
            // no recipes.
            numFrom.Maximum = numTo.Maximum = Math.Max(1, PLC.GetMaxSupportedRecipes(GlobalFunctions.PLCType));

            TableLayoutPanel layout = new TableLayoutPanel() { ColumnCount = 2, AutoSize = true, Padding = new Padding(12) };
            layout.Controls.Add(new Label() { Text = "Source block", AutoSize = true });
            layout.Controls.Add(cmbSource);
            layout.Controls.Add(new Label() { Text = "First destination block", AutoSize = true });
            layout.Controls.Add(numFrom);
            layout.Controls.Add(new Label() { Text = "Last destination block", AutoSize = true });
            layout.Controls.Add(numTo);
            Button btnOK = new Button() { Text = "OK" };
            btnOK.Click += BtnOK_Click;
            Button btnCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            layout.Controls.Add(btnOK);
            layout.Controls.Add(btnCancel);
            Controls.Add(layout);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // With no source, or a backwards range such as 5 to 3, the dialog stays open and
            // nothing is written.
            if (cmbSource.SelectedItem == null || numFrom.Value > numTo.Value)
            {
                return;
            }
            // Unboxes the BlockNumber stored in the combo box by the constructor.
            int sourceNo = (int)cmbSource.SelectedItem;
            // The range is inclusive. For example, 2 to 4 with source 3 writes blocks 2 and 4 and
            // leaves duplicateBolcks as 2, 4.
            for (int blockNo = (int)numFrom.Value; blockNo <= (int)numTo.Value; blockNo++)
            {
                // Skipped so the source block is never removed and replaced.
                if (blockNo == sourceNo)
                    continue;
                // The clone is taken from the source before the destination is removed. Removing
                // first and then adding leaves one block under that number.
                RecipeBlock copy = (RecipeBlock)ladder.GetRecipe(sourceNo).DeepClone(blockNo);
                ladder.RemoveRecipeBlock(blockNo);
                ladder.AddRecipe(copy);
                duplicateBolcks.Add(blockNo);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
