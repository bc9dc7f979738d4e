/*
 * Lists every macro number from 0 to UserDefineMacro.MaxMacroCount minus 1, each labelled with the
 * name of the macro registered there. It shows the selected macro's name, protection, password and
 * argument device types. The list index is the external number, and every ladder lookup and event
 * argument passes through UserDefineMacro.ConvertToInternalNo. Create, Update and Delete don't
 * touch the ladder. They invoke the matching event with the internal number, the handler reads the
 * fields back through GetArgumentData, and the list is then rebuilt to show the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The macro a button of UserDefineMacroArgumentDialog acts on, by internal number.
    /// </summary>
    public class EventArgUserDefineMacroArgumentDialog : EventArgs
    {
        public EventArgUserDefineMacroArgumentDialog(int selectionInternalMacroNo)
        {
            SelectionInternalMacroNo = selectionInternalMacroNo;
        }

        public int SelectionInternalMacroNo { get; private set; }
    }

    /// <summary>
    /// Lists the macro numbers of the ladder and edits the selected macro: its name, protection
    /// and password, and the device type of each argument. [Create], [Update] and [Delete] raise
    /// the events with the selected macro; the handler reads the entered data back through
    /// GetArgumentData. Numbers given to and taken from the dialog are external numbers.
    /// </summary>
    public class UserDefineMacroArgumentDialog : Form
    {
        /// <summary>
        /// All three delegates take the dialog and the internal macro number of the selected entry.
        /// </summary>
        public delegate void EventCreateUserDefinedMacro(UserDefineMacroArgumentDialog sender, EventArgUserDefineMacroArgumentDialog e);
        public delegate void EventUpdateUserDefinedMacro(UserDefineMacroArgumentDialog sender, EventArgUserDefineMacroArgumentDialog e);
        public delegate void EventDeleteUserDefinedMacro(UserDefineMacroArgumentDialog sender, EventArgUserDefineMacroArgumentDialog e);

        /// <summary>
        /// Raised only from RaiseMacroEvent, and only while a number is selected.
        /// </summary>
        public event EventCreateUserDefinedMacro CreateUserDefinedMacroEvent;
        public event EventUpdateUserDefinedMacro UpdateUserDefinedMacroEvent;
        public event EventDeleteUserDefinedMacro DeleteUserDefinedMacroEvent;

        /// <summary>The device types an argument can take.</summary>
        private static readonly EnumOperandTypes[] ArgumentTypes = {
            EnumOperandTypes.InputRelay, EnumOperandTypes.OutputRelay, EnumOperandTypes.InternalRelay,
            EnumOperandTypes.ShiftRegister, EnumOperandTypes.Timer, EnumOperandTypes.Counter,
            EnumOperandTypes.DataRegister, EnumOperandTypes.Constant };

        private readonly ILadder ladder;
        private readonly ITagProvider tagManager;
        /// <summary>
        /// FillMacroList adds one item per number in order, so an item's index is its external
        /// macro number.
        /// </summary>
        private readonly ListBox lstMacroNo = new ListBox();
        private readonly TextBox txtName = new TextBox();
        private readonly CheckBox chkProtected = new CheckBox();
        private readonly TextBox txtPassword = new TextBox();
        private readonly DataGridView gridArguments = new DataGridView();
        private readonly Button btnCreate = new Button();
        private readonly Button btnUpdate = new Button();
        private readonly Button btnDelete = new Button();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        /// <summary>
        /// ShowSelectedMacro reads this flag too, so Create and Delete stay disabled after each
        /// selection change.
        /// </summary>
        private bool isProhibitedChangingMacroList;

        public UserDefineMacroArgumentDialog(ILadder ladder, ITagProvider tagManager)
        {
            this.ladder = ladder;
            this.tagManager = tagManager;

            Text = "User-defined Macro";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 360);

            lstMacroNo.SetBounds(8, 8, 160, 344);
            // Each selection change reloads the fields from the ladder. Unsaved edits in the
            // fields are lost.
            lstMacroNo.SelectedIndexChanged += (s, e) => ShowSelectedMacro();
            AddLabel("Name", 180, 11);
            txtName.SetBounds(260, 8, 292, 20);
            chkProtected.Text = "Protect";
            chkProtected.SetBounds(180, 34, 75, 20);
            // GetArgumentData returns an empty password while the box is unchecked.
            chkProtected.CheckedChanged += (s, e) => txtPassword.Enabled = chkProtected.Checked;
            AddLabel("Password", 260, 37);
            txtPassword.SetBounds(330, 34, 222, 20);
            txtPassword.UseSystemPasswordChar = true;
            // Starts disabled to match the unchecked Protect box.
            txtPassword.Enabled = false;

            gridArguments.SetBounds(180, 62, 372, 250);
            // GetArgumentData skips the empty placeholder row that this option adds.
            gridArguments.AllowUserToAddRows = true;
            gridArguments.AllowUserToDeleteRows = true;
            gridArguments.RowHeadersWidth = 50;
            DataGridViewComboBoxColumn typeColumn = new DataGridViewComboBoxColumn();
            typeColumn.HeaderText = "Device Type";
            typeColumn.Width = 300;
            foreach (EnumOperandTypes type in ArgumentTypes)
            {
                // Items are added in ArgumentTypes order, so a combo item's index is the
                // ArgumentTypes index. GetArgumentData and ShowSelectedMacro both rely on this.
                // For example, Timer is item 4.
                typeColumn.Items.Add(GlobalFunctions.GetUserDefinedMacrArgumentString(type));
            }
            gridArguments.Columns.Add(typeColumn);

            // The lambdas read the event fields at click time, so handlers subscribed after
            // construction are still used.
            AddButton(btnCreate, "Create", 180, (s, e) => RaiseMacroEvent(CreateUserDefinedMacroEvent));
            AddButton(btnUpdate, "Update", 255, (s, e) => RaiseMacroEvent(UpdateUserDefinedMacroEvent));
            AddButton(btnDelete, "Delete", 330, (s, e) => RaiseMacroEvent(DeleteUserDefinedMacroEvent));
            // OK and Cancel only close the dialog through their DialogResult. Neither raises an
            // event.
            AddButton(btnOK, "OK", 420, null);
            AddButton(btnCancel, "Cancel", 490, null);
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            // Labels and buttons were already added by AddLabel and AddButton.
            Controls.AddRange(new Control[] { lstMacroNo, txtName, chkProtected, txtPassword, gridArguments });
            // Nothing is selected yet, so the list is filled with the selection left at -1.
            FillMacroList();
        }

        /// <summary>
        /// From the project window the list of macros can't be changed: only the selected macro
        /// can be updated.
        /// </summary>
        public bool IsProhibitedChangingMacroList
        {
            get { return isProhibitedChangingMacroList; }
            set
            {
                isProhibitedChangingMacroList = value;
                // True disables the list and the Create and Delete buttons. False enables them
                // again.
                lstMacroNo.Enabled = btnCreate.Enabled = btnDelete.Enabled = !value;
            }
        }

        public bool IsCallingUMACROInstruction { get; set; }

        public void SetSelectingMacroNo(int externalMacroNo)
        {
            // Numbers outside the list, such as -1 or MaxMacroCount, are ignored and the current
            // selection is kept.
            if (0 <= externalMacroNo && externalMacroNo < lstMacroNo.Items.Count)
            {
                // A changed index raises SelectedIndexChanged, which runs ShowSelectedMacro.
                lstMacroNo.SelectedIndex = externalMacroNo;
            }
        }

        /// <summary>
        /// The selected external macro number, or -1 when none is selected.
        /// </summary>
        public int GetSelectingMacroNo()
        {
            return lstMacroNo.SelectedIndex;
        }

        /// <summary>
        /// The data entered for the macro internalMacroNo (which must be the selected one):
        /// previousInternalMacroNo is the number it has in the ladder now (itself for a new macro).
        /// False when another macro is selected or a device type is missing.
        /// </summary>
        public bool GetArgumentData(int internalMacroNo, out int previousInternalMacroNo, out string name,
            out bool isProtected, out string password, out int argumentNum, out int[] argDeviceType)
        {
            // Always equals internalMacroNo here.
            previousInternalMacroNo = internalMacroNo;
            name = txtName.Text;
            isProtected = chkProtected.Checked;
            // The password is dropped when the macro isn't protected.
            password = isProtected ? txtPassword.Text : string.Empty;
            List<int> types = new List<int>();
            foreach (DataGridViewRow row in gridArguments.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                // Finds the cell's text among the combo items. An unset cell gives -1.
                int index = gridArguments.Columns[0] is DataGridViewComboBoxColumn
                    ? ((DataGridViewComboBoxColumn)gridArguments.Columns[0]).Items.IndexOf(row.Cells[0].Value) : -1;
                if (index < 0)
                {
                    // A row with no device type fails the whole call. Name, protection and
                    // password are still filled, but the count is 0 and the array is null.
                    argumentNum = 0;
                    argDeviceType = null;
                    return false;
                }
                // Maps the item index back to its enum. For example, index 6 gives DataRegister,
                // stored as its int value.
                types.Add((int)ArgumentTypes[index]);
            }
            argumentNum = types.Count;
            argDeviceType = types.ToArray();
            // The data is filled either way. True only while the selected external number converts
            // to the internal number asked about.
            return GetSelectingMacroNo() != -1 && UserDefineMacro.ConvertToInternalNo(GetSelectingMacroNo()) == internalMacroNo;
        }

        private void AddLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(x, y);
            Controls.Add(label);
        }

        private void AddButton(Button button, string text, int x, EventHandler click)
        {
            button.Text = text;
            // Every button sits on one row at the same height and width.
            button.SetBounds(x, 322, 65, 25);
            if (click != null)
            {
                button.Click += click;
            }
            Controls.Add(button);
        }

        private void FillMacroList()
        {
            // Kept because Items.Clear drops the selection.
            int selected = lstMacroNo.SelectedIndex;
            lstMacroNo.Items.Clear();
            for (int externalNo = 0; externalNo < UserDefineMacro.MaxMacroCount; externalNo++)
            {
                // The ladder is looked up by internal number.
                IUserDefineMacro macro = ladder.GetUserDefineMacro(UserDefineMacro.ConvertToInternalNo(externalNo));
                // A free number shows as "3". A registered one shows as "3" followed by a space
                // and the macro's name.
                lstMacroNo.Items.Add(macro == null ? externalNo.ToString() : externalNo + " " + macro.Name);
            }
            // After Clear the index is -1, so restoring a real selection changes it. That reruns
            // ShowSelectedMacro, which shows what the event handler stored.
            lstMacroNo.SelectedIndex = selected;
        }

        /// <summary>
        /// Shows the data of the selected macro; a free number shows empty fields. Create is
        /// offered for a free number, Update and Delete for a registered one.
        /// </summary>
        private void ShowSelectedMacro()
        {
            int externalNo = GetSelectingMacroNo();
            // With no selection, or a free number, the fields are blanked.
            IUserDefineMacro macro = externalNo == -1 ? null : ladder.GetUserDefineMacro(UserDefineMacro.ConvertToInternalNo(externalNo));
            txtName.Text = macro == null ? string.Empty : macro.Name;
            chkProtected.Checked = macro != null && macro.IsProtected;
            txtPassword.Text = macro == null ? string.Empty : macro.Password;
            gridArguments.Rows.Clear();
            if (macro != null)
            {
                DataGridViewComboBoxColumn typeColumn = (DataGridViewComboBoxColumn)gridArguments.Columns[0];
                foreach (int type in macro.ArgumentDeviceType)
                {
                    // A stored type that isn't in ArgumentTypes gives a row with an empty cell.
                    // GetArgumentData then fails until a type is picked.
                    int index = Array.IndexOf(ArgumentTypes, (EnumOperandTypes)type);
                    gridArguments.Rows.Add(index < 0 ? null : typeColumn.Items[index]);
                }
            }
            // Create is enabled only for a selected free number while list changes are allowed.
            // Update is enabled for any registered macro, and Delete for a registered macro while
            // list changes are allowed.
            btnCreate.Enabled = !isProhibitedChangingMacroList && externalNo != -1 && macro == null;
            btnUpdate.Enabled = macro != null;
            btnDelete.Enabled = !isProhibitedChangingMacroList && macro != null;
        }

        private void RaiseMacroEvent(Delegate handler)
        {
            int externalNo = GetSelectingMacroNo();
            // With no selection, or no subscriber, nothing is raised and the list isn't rebuilt.
            if (externalNo == -1 || handler == null)
            {
                return;
            }
            // DynamicInvoke calls the handler by late binding. An exception from the handler
            // arrives wrapped in a TargetInvocationException.
            handler.DynamicInvoke(this, new EventArgUserDefineMacroArgumentDialog(UserDefineMacro.ConvertToInternalNo(externalNo)));
            // Rebuilds the list so the names and button states reflect what the handler changed.
            FillMacroList();
        }
    }
}
