/*
 * Edits a controller's function area settings on tabbed pages, with one labelled box per row of a
 * table. For FAS settings, a row names members of the settings object, read and written through
 * reflection, and DataMembersToFAS then rebuilds the settings from them. For other settings, a row
 * names "@offset" positions in the byte block taken from GetFunctionAreaByteArray, and the block
 * is handed back through SetFunctionAreaByteArray. Get, Set and Unused do the member or offset
 * access, Show turns values into box text, and Apply checks every changed box before writing any.
 * An operand box left blank stores the member's largest value, which Show reads back as blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The function area settings dialog (dialogManager.ShowFASDialog) in its plainest form: one tab per settings page,
    /// opened on the tab the caller names, each setting a labelled box. A row names the settings class's member that
    /// DataMembersToFAS writes (FC4A, FC5A, FC6A), or "@offset" for the big-endian word (byte for a baud rate) that
    /// OpenNet's ConvertData reads from its settings block. Operands are typed as operands (blank: unused).
    /// </summary>
    public class FunctionAreaSettingsDialog : Form
    {
        /// <summary>
        /// Box is created in the constructor. Mask -1 keeps every bit, so Get and Set use the whole
        /// value. Operand '\0' marks a plain number, and Choices marks a drop-down list whose
        /// selected index is the stored value.
        /// </summary>
        private class Row
        {
            public FASTab Tab; public string Label; public string Member; public char Operand; public string[] Choices; public int Shift; public int Mask = -1; public Control Box;
        }

        /// <summary>
        /// A baud rate is stored as its index in this list; non-FAS rows offer only the first 5 or
        /// 6 entries.
        /// </summary>
        private static readonly string[] Bauds = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };

        private static string Resource(string key, string text) => XMLResourceManager.Default.GetMLString(key, text);

        private static Row[] Rows(IFunctionAreaSettings fas)
        {
            string[] runStop = { Resource("RUN_0", "Run"), Resource("IDS_STOP", "Stop") };
            string[] powerUp = { Resource("RUN/STOP_STATE_AT_POWERDOWN", "Keep the state at power down"), Resource("RUN_M8000_ON", "Run (M8000 on)"), Resource("STOP_M8000_OFF", "Stop (M8000 off)") };
            // Any settings that are not FAS go by the block offsets below; a row with two offsets
            // holds a first and a last operand.
            if (!(fas is FAS))
                return new[]
                {
                    new Row { Tab = FASTab.RunStopControl, Label = "Stop input", Member = "@364", Operand = 'I' },
                    new Row { Tab = FASTab.RunStopControl, Label = "Reset input", Member = "@366", Operand = 'I' },
                    new Row { Tab = FASTab.MemoryBackup, Label = "Keep internal relays", Member = "@368,@370", Operand = 'M' },
                    new Row { Tab = FASTab.MemoryBackup, Label = "Keep shift registers", Member = "@372,@374", Operand = 'R' },
                    new Row { Tab = FASTab.MemoryBackup, Label = "Clear counters", Member = "@376,@378", Operand = 'C' },
                    new Row { Tab = FASTab.MemoryBackup, Label = "Clear data registers", Member = "@380,@382", Operand = 'D' },
                    new Row { Tab = FASTab.CommunicationPorts, Label = "RS485 baud rate", Member = "@479", Choices = Bauds.Take(6).ToArray(), Mask = 7 },
                    new Row { Tab = FASTab.CommunicationPorts, Label = "Port 1 baud rate", Member = "@487", Choices = Bauds.Take(5).ToArray(), Mask = 7 },
                    new Row { Tab = FASTab.CommunicationPorts, Label = "Port 2 baud rate", Member = "@495", Choices = Bauds.Take(5).ToArray(), Mask = 7 },
                };
            // FC4A's DataMembersToFAS writes the shift register and counter ranges as one byte each.
            int oneByte = fas is FAS_FC4A ? 0xFF : -1;
            // A comma-separated Member holds a first and a last operand, read as parts 0 and 1.
            return new[]
            {
                new Row { Tab = FASTab.RunStopControl, Label = "Stop input", Member = "StopInput", Operand = 'I' },
                new Row { Tab = FASTab.RunStopControl, Label = "Reset input", Member = "ResetInput", Operand = 'I' },
                new Row { Tab = FASTab.RunStopControl, Label = "Run/stop at memory backup error", Member = "RunStopSelectionAtError", Choices = runStop },
                new Row { Tab = FASTab.RunStopControl, Label = "Run/stop at power up", Member = "RunStopSelectionAtPowerUp", Choices = powerUp },
                new Row { Tab = FASTab.MemoryBackup, Label = "Keep internal relays", Member = "InternalRelayFirstOperand,InternalRelayLastOperand", Operand = 'M' },
                new Row { Tab = FASTab.MemoryBackup, Label = "Keep shift registers", Member = "ShiftRegisterFirstOperand,ShiftRegisterLastOperand", Operand = 'R', Mask = oneByte },
                new Row { Tab = FASTab.MemoryBackup, Label = "Clear counters", Member = "CounterFirstOperand,CounterLastOperand", Operand = 'C', Mask = oneByte },
                new Row { Tab = FASTab.MemoryBackup, Label = "Clear data registers", Member = "DataRegisterFirstOperand,DataRegisterLastOperand", Operand = 'D' },
                new Row { Tab = FASTab.Inputs, Label = "Input filter group 1", Member = "InputFilterGroup1" },
                new Row { Tab = FASTab.Inputs, Label = "Input filter group 2", Member = "InputFilterGroup2" },
                new Row { Tab = FASTab.Inputs, Label = "Input filter group 3", Member = "InputFilterGroup3" },
                new Row { Tab = FASTab.Inputs, Label = "Input filter group 4", Member = "InputFilterGroup4" },
                new Row { Tab = FASTab.Inputs, Label = "Timer interrupt interval", Member = "TimerInterruptInterval" },
                new Row { Tab = FASTab.CommunicationPorts, Label = "Port 1 baud rate", Member = "CommunicationParametersPort1", Choices = Bauds, Shift = 16, Mask = 7 },
                new Row { Tab = FASTab.CommunicationPorts, Label = "Port 1 device number", Member = "CommunicationDeviceNoPort1" },
                new Row { Tab = FASTab.CommunicationPorts, Label = "Port 2 baud rate", Member = "CommunicationParametersPort2", Choices = Bauds, Shift = 16, Mask = 7 },
                new Row { Tab = FASTab.CommunicationPorts, Label = "Port 2 device number", Member = "CommunicationDeviceNoPort2" },
                new Row { Tab = FASTab.CalendarClock, Label = "Clock cartridge accuracy", Member = "ClockCartridgeAccuracy" },
            };
        }

        private readonly IFunctionAreaSettings fas;
        private readonly string plcName;
        private readonly Row[] rows;
        private readonly byte[] block;

        public FunctionAreaSettingsDialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, string pLCType)
        {
            fas = functionAreaSettings;
            plcName = pLCType;
            rows = Rows(fas);
            block = fas.GetFunctionAreaByteArray();
            TabControl tabs = new TabControl();
            tabs.SetBounds(10, 10, 420, 300);
            // The selected tab is added even if no row names it, so the dialog can always open on
            // the page asked for.
            foreach (FASTab tab in rows.Select(r => r.Tab).Concat(new[] { selectedTab }).Distinct())
            {
                // Splits the enum name at each lower-to-upper case change, so RunStopControl
                // becomes "Run Stop Control".
                TabPage page = new TabPage(Regex.Replace(tab.ToString(), "([a-z])([A-Z])", "$1 $2")) { Tag = tab };
                int top = 10;
                foreach (Row row in rows.Where(r => r.Tab == tab))
                {
                    page.Controls.Add(new Label { Text = row.Label, Left = 10, Top = top + 3, Width = 200 });
                    row.Box = row.Choices != null ? new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList } : (Control)new TextBox();
                    row.Box.SetBounds(215, top, 180, 20);
                    if (row.Choices != null)
                    {
                        ((ComboBox)row.Box).Items.AddRange(row.Choices);
                        ((ComboBox)row.Box).SelectedIndex = (int)Math.Min(Get(row, 0), row.Choices.Length - 1);
                    }
                    else
                        row.Box.Text = (string)(row.Box.Tag = Show(row));
                    page.Controls.Add(row.Box);
                    top += 28;
                }
                // A top still at 10 means no row was placed on the page.
                if (top == 10)
                    page.Controls.Add(new Label { Text = "This PLC's settings hold nothing for this page.", Left = 10, Top = 13, Width = 390 });
                tabs.TabPages.Add(page);
                if (tab == selectedTab)
                    tabs.SelectedTab = page;
            }
            Button ok = new Button { Text = "OK" };
            ok.SetBounds(260, 320, 80, 25);
            // The dialog closes with OK only when Apply accepts every box; otherwise it stays open
            // on the refused box.
            ok.Click += (s, e) => { if (Apply()) DialogResult = DialogResult.OK; };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(350, 320, 80, 25);

            Text = "Function Area Settings";
            ClientSize = new System.Drawing.Size(440, 355);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { tabs, ok, cancel });
        }

        // The member's value (the part of it the row takes), or the block's word (byte for a choice) at the offset.
        private long Get(Row row, int part)
        {
            string member = row.Member.Split(',')[part];
            // A choice at an offset is one byte; any other offset is read as the big-endian word
            // that Set writes.
            long value = member[0] == '@' ? (row.Choices != null ? block[Offset(member)] : GlobalFunctions.MakeWord(block[Offset(member) + 1], block[Offset(member)]))
                : Convert.ToInt64(Property(member).GetValue(fas, null));
            // Example: CommunicationParametersPort1 = 0x00030000 gives (0x30000 >> 16) & 7 = 3,
            // which is "9600".
            return (value >> row.Shift) & row.Mask;
        }

        private void Set(Row row, int part, long value)
        {
            string member = row.Member.Split(',')[part];
            if (member[0] == '@' && row.Choices != null)
                block[Offset(member)] = (byte)((block[Offset(member)] & ~row.Mask) | value);
            else if (member[0] == '@')
            {
                // Stores the word high byte first, the order Get reads it back in.
                block[Offset(member)] = (byte)(value >> 8);
                block[Offset(member) + 1] = (byte)value;
            }
            else
            {
                PropertyInfo property = Property(member);
                if (row.Mask != -1)
                    value = (Convert.ToInt64(property.GetValue(fas, null)) & ~((long)row.Mask << row.Shift)) | (value << row.Shift);
                property.SetValue(fas, Convert.ChangeType(value, property.PropertyType), null);
            }
        }

        private static int Offset(string member) => int.Parse(member.Substring(1));

        private PropertyInfo Property(string member) => fas.GetType().GetProperty(member);

        // The largest value the member holds, which the settings take for "unused" (none kept or cleared).
        private long Unused(Row row) => row.Mask != -1 ? row.Mask : row.Member[0] == '@' ? 0xFFFF : (1L << (8 * System.Runtime.InteropServices.Marshal.SizeOf(Property(row.Member.Split(',')[0]).PropertyType))) - 1;

        private string Show(Row row)
        {
            // A plain number is shown as it is stored.
            if (row.Operand == '\0')
                return Get(row, 0).ToString();
            int count = row.Member.Split(',').Length;
            // If either part holds the unused value, the box is shown blank, meaning none kept or
            // cleared.
            if (Enumerable.Range(0, count).Any(part => Get(row, part) == Unused(row)))
                return string.Empty;
            // Example: parts 10 and 20 of an 'M' row show as "M0010-M0020".
            return string.Join("-", Enumerable.Range(0, count).Select(part => row.Operand + Get(row, part).ToString("0000")));
        }

        // Each box changed checked (an operand as the program checks an allocation number), then read back into its member.
        private bool Apply()
        {
            // Rows and values are collected first and written only after every box passes, so a
            // refusal leaves the settings untouched.
            List<KeyValuePair<Row, List<long>>> read = new List<KeyValuePair<Row, List<long>>>();
            foreach (Row row in rows)
            {
                List<long> values = new List<long>();
                string text = row.Box.Text.Trim();
                // An unchanged text box is skipped. A combo box has no Tag, so its selection is
                // always read.
                if (text == (string)row.Box.Tag)
                    continue;
                if (row.Choices != null)
                    values.Add(((ComboBox)row.Box).SelectedIndex);
                else if (row.Operand == '\0')
                {
                    long number;
                    // The unused value itself is accepted for a plain number, but not for an
                    // operand below.
                    if (!long.TryParse(text, out number) || number < 0 || number > Unused(row))
                        return Refuse(row, 3, text);
                    values.Add(number);
                }
                else
                {
                    // Blank text gives no parts. Otherwise the part count must match the member
                    // count, so a range row needs "first-last".
                    string[] parts = text.Length == 0 ? new string[0] : text.Split('-');
                    if (parts.Length != 0 && parts.Length != row.Member.Split(',').Length)
                        return Refuse(row, 1, text);
                    foreach (string part in parts)
                    {
                        string operand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(part.Trim());
                        // The part is rewritten into allocation-number form. It must then start
                        // with the row's operand letter and pass the PLC's range check; otherwise
                        // it is refused with error 1.
                        if (operand.Length < 2 || operand[0] != row.Operand || TagValidator.Instance.ValidateAllocationNumberByPLCRange(plcName, ref operand) != 1)
                            return Refuse(row, 1, part);
                        long number = long.Parse(operand.Substring(1));
                        // A number equal to the unused value would read back as blank, so it is
                        // refused with error 3.
                        if (number >= Unused(row))
                            return Refuse(row, 3, part);
                        values.Add(number);
                    }
                    // A blank operand box stores the unused value in every part.
                    if (parts.Length == 0)
                        values.AddRange(row.Member.Split(',').Select(m => Unused(row)));
                }
                read.Add(new KeyValuePair<Row, List<long>>(row, values));
            }
            foreach (KeyValuePair<Row, List<long>> pair in read)
            {
                Row row = pair.Key;
                List<long> values = pair.Value;
                for (int part = 0; part < values.Count; part++)
                {
                    // Only parts that differ are written, so IsModified is set only by a real
                    // change.
                    if (Get(row, part) != values[part])
                    {
                        Set(row, part, values[part]);
                        fas.IsModified = true;
                    }
                }
            }
            // FAS settings rebuild their data from the members just set; other settings take the
            // edited block back.
            if (fas is FAS)
                ((FAS)fas).DataMembersToFAS();
            else
                fas.SetFunctionAreaByteArray(block);
            return true;
        }

        /// <summary>
        /// Shows the refused row's page and focuses its box. Controls[0] is the tab control, added
        /// first in the constructor.
        /// </summary>
        private bool Refuse(Row row, int error, string text)
        {
            ((TabControl)Controls[0]).SelectedTab = (TabPage)row.Box.Parent;
            HelperFunctions.ShowError(error, text);
            row.Box.Focus();
            return false;
        }
    }
}
