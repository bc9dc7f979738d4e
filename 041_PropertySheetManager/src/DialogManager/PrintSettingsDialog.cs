/*
 * Builds a modal form of check boxes, text boxes and drop-down lists for the program's print
 * settings, and copies the values back only when OK is pressed. Each Add helper places a control
 * in a scrolling top-down panel and records a closure that writes that control's value to its
 * setting. The OK click runs those closures in the order they were added; Cancel runs none and
 * leaves the settings untouched. The fbd and tagNamesOnly flags choose the groups shown: FBD
 * footers when fbd is set without tagNamesOnly, the full ladder set plus tag names when neither is
 * set, and tag names alone whenever tagNamesOnly is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The program's print settings as the printing reads them, one box a setting, taken on OK: the
    /// plainest form of the print settings and tag name print settings dialogs dialogManager opens.
    /// </summary>
    public class PrintSettingsDialog : Form
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel();
        /// <summary>
        /// Holds one closure per control; AddCheck, AddText and AddChoice fill it, and only the OK
        /// click runs it.
        /// </summary>
        private readonly List<Action> takeValues = new List<Action>();

        public PrintSettingsDialog(string title, IPrintSettings settings, bool fbd, bool tagNamesOnly)
        {
            panel.SetBounds(10, 10, 380, 400);
            panel.FlowDirection = FlowDirection.TopDown;
            panel.WrapContents = false;
            // With no wrapping and AutoScroll, every control stays in one column that scrolls when
            // the ladder and tag name lists together run past the panel's height.
            panel.AutoScroll = true;
            IPrintItems items = settings.Printitems;
            // With fbd set, only the general check and the three footer choices are built here;
            // tagNamesOnly skips this group and the next.
            if (fbd && !tagNamesOnly)
            {
                AddCheck("Number only the pages holding blocks", items.GeneralSettings, v => items.GeneralSettings = v);
                // The footer choices are resource strings, and each footer setting stores the
                // chosen text itself, which is matched against this list when the dialog opens.
                string[] footers = { XMLResource("COVERSET_LADDERINFO_TITLE"), XMLResource("NONE_0"), XMLResource("PLC_TYPE_1"), XMLResource("COVERSET_LADDERINFO_CREATED"), XMLResource("IDS_PAGE_MAX_PAGE_01") };
                AddChoice("Footer 1:", footers, items.FooterSetting1, v => items.FooterSetting1 = v);
                AddChoice("Footer 2:", footers, items.FooterSetting2, v => items.FooterSetting2 = v);
                AddChoice("Footer 3:", footers, items.FooterSetting3, v => items.FooterSetting3 = v);
            }
            else if (!tagNamesOnly)
            {
                // The ladder print's items, its rung number option and the free-text header and
                // footer.
                AddCheck("Cover page", items.CoverPage, v => items.CoverPage = v);
                AddCheck("Ladder", items.Ladder, v => items.Ladder = v);
                AddCheck("Function area settings", items.FunctionAreaSettings, v => items.FunctionAreaSettings = v);
                AddCheck("Cross reference", items.CrossReference, v => items.CrossReference = v);
                AddCheck("Tag name", items.TagName, v => items.TagName = v);
                AddCheck("Expansion data register settings", items.ExDataRegisterSettings, v => items.ExDataRegisterSettings = v);
                AddCheck("Expansion module settings", items.ExpansionModuleSettings, v => items.ExpansionModuleSettings = v);
                AddCheck("Print rung numbers", items.LadderSettings.PrintRungNumbers, v => items.LadderSettings.PrintRungNumbers = v);
                AddText("Header:", settings.HeaderAndFooterSettings.Header, v => settings.HeaderAndFooterSettings.Header = v);
                AddText("Footer:", settings.HeaderAndFooterSettings.Footer, v => settings.HeaderAndFooterSettings.Footer = v);
            }
            // The tag name group appears for every ladder print and for any tag-name-only print,
            // whether or not fbd is set.
            if (tagNamesOnly || !fbd)
            {
                ITagNamePrintSettings tags = items.TagNamePrintSettings;
                panel.Controls.Add(new Label { Text = "Tag names listed:", AutoSize = true });
                AddCheck("Input", tags.Input, v => tags.Input = v);
                AddCheck("Output", tags.Output, v => tags.Output = v);
                AddCheck("Link register", tags.LinkRegister, v => tags.LinkRegister = v);
                AddCheck("Internal relay", tags.InternalRelay, v => tags.InternalRelay = v);
                AddCheck("Shift register", tags.ShiftRegister, v => tags.ShiftRegister = v);
                AddCheck("Timer contact", tags.TimerContact, v => tags.TimerContact = v);
                AddCheck("Timer preset", tags.TimerPreset, v => tags.TimerPreset = v);
                AddCheck("Timer current", tags.TimerCurrent, v => tags.TimerCurrent = v);
                AddCheck("Counter contact", tags.CounterContact, v => tags.CounterContact = v);
                AddCheck("Counter preset", tags.CounterPreset, v => tags.CounterPreset = v);
                AddCheck("Counter current", tags.CounterCurrent, v => tags.CounterCurrent = v);
                AddCheck("Data register", tags.DataRegister, v => tags.DataRegister = v);
                AddCheck("Undefined", tags.Undefined, v => tags.Undefined = v);
            }

            // The OK button's Click handler runs before the modal dialog ends, and AcceptButton
            // makes Enter click it too, so the values are copied either way.
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            btnOK.SetBounds(220, 420, 80, 25);
            btnOK.Click += (s, e) => takeValues.ForEach(take => take());
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(310, 420, 80, 25);
            Text = title;
            ClientSize = new System.Drawing.Size(400, 455);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { panel, btnOK, btnCancel });
        }

        /// <summary>
        /// Looks up a display string by key in the default multilingual resource manager.
        /// </summary>
        private static string XMLResource(string key)
        {
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(key);
        }

        private void AddCheck(string text, bool value, Action<bool> set)
        {
            // The closure captures the box, so the value taken is its state when OK is clicked,
            // not when it was built.
            CheckBox box = new CheckBox { Text = text, Checked = value, AutoSize = true };
            panel.Controls.Add(box);
            takeValues.Add(() => set(box.Checked));
        }

        private void AddText(string text, string value, Action<string> set)
        {
            // A null setting shows as empty and is written back as an empty string if OK is
            // pressed.
            TextBox box = new TextBox { Text = value ?? string.Empty, Width = 340 };
            panel.Controls.Add(new Label { Text = text, AutoSize = true });
            panel.Controls.Add(box);
            takeValues.Add(() => set(box.Text));
        }

        private void AddChoice(string text, string[] choices, string value, Action<string> set)
        {
            ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 340 };
            box.Items.AddRange(choices);
            // When value is not among the choices, no item may end up selected, and the closure
            // then writes the earlier value back unchanged.
            box.SelectedItem = value;
            panel.Controls.Add(new Label { Text = text, AutoSize = true });
            panel.Controls.Add(box);
            takeValues.Add(() => set(box.SelectedItem as string ?? value));
        }
    }
}
