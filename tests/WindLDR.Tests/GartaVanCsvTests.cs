/*
 * Drives the CSV export and import of the BACnet/IP settings dialog by calling its private click
 * handlers through reflection, while a WinForms timer answers the file dialogs and message boxes
 * those handlers open. Each test first runs the static constructor of BACnetSettingsFileTests to
 * get the program's delegates, then sets the manager's resource and device-use delegates and lets
 * FillHost fill every delegate still null. It then exports a list to a temporary CSV file, edits
 * that file, and imports it back into the dialog. The manager is a shared singleton, so every test
 * repeats the same set-up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GartaVan.BACNet;
using GartaVan.BACNet.DataClasses;
using GartaVan.BACNet.Dialog;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// CSV export and import of the BACnet/IP settings dialog, driven as a user drives it: the
    /// file dialogs get the file name and the message boxes are confirmed.
    /// </summary>
    public class GartaVanCsvTests
    {
        /// <summary>
        /// Reaches the dialog's non-public handlers and fields, such as btnImport and
        /// listViewCheckResult.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Runs action, answering its file dialogs with fileName and confirming its message boxes.
        /// </summary>
        private static void RunAnswering(Action action, string fileName)
        {
            // A System.Windows.Forms.Timer ticks on the UI thread's message loop. A modal dialog
            // opened by the action runs its own message loop, so the ticks still arrive while the
            // action is blocked inside that dialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to a list first because closing a form inside the loop
                // changes Application.OpenForms, and changing it while enumerating it would throw.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Forms are recognised by type-name string only. A message box is given Yes
                    // and then closed, so the code that showed it gets Yes back.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        form.DialogResult = DialogResult.Yes;
                        form.Close();
                    }
                    else if (form.GetType().Name == "DialogForm")
                    {
                        // The search must be recursive because the file-name box and the buttons
                        // sit inside container controls. The first editable (DropDown) combo box
                        // gets the file name, and a button reading Open or Save, once its &
                        // mnemonic is removed, is clicked. This lets one helper answer both the
                        // export's save dialog and the import's open dialog.
                        var controls = Descendants(form).ToList();
                        controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                        controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
                    }
                }
            };
            timer.Start();
            // The timer stops in finally, even when the action throws, so it cannot answer dialogs
            // opened by a later test.
            try { action(); } finally { timer.Stop(); }
        }

        /// <summary>
        /// A lazy depth-first walk that yields each child before that child's own children.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in Descendants(child)) yield return grandchild;
            }
        }

        /// <summary>
        /// Stands in for the host: every delegate of the manager that the test does not set
        /// answers with its first text argument, true, or nothing.
        /// </summary>
        private static void FillHost(object manager)
        {
            // Only public instance fields of a delegate type that are still null are filled.
            // Delegates already set by the static constructor or by the test keep their values.
            foreach (var field in manager.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!typeof(Delegate).IsAssignableFrom(field.FieldType) || field.GetValue(manager) != null) continue;
                var invoke = field.FieldType.GetMethod("Invoke");
                // The lambda's parameters copy the delegate's Invoke signature. The body returns
                // nothing for void, true for bool, the first string parameter (or an empty string
                // if there is none) for string, and default(T) otherwise. For example, a
                // Func<string, string, string> becomes (a, b) => a.
                var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
                Expression body = invoke.ReturnType == typeof(void) ? Expression.Empty()
                    : invoke.ReturnType == typeof(bool) ? Expression.Constant(true)
                    : invoke.ReturnType == typeof(string) ? (Expression)parameters.FirstOrDefault(p => p.Type == typeof(string)) ?? Expression.Constant(string.Empty)
                    : Expression.Default(invoke.ReturnType);
                // Compiling with the field's own delegate type produces an object that SetValue
                // accepts for that field.
                field.SetValue(manager, Expression.Lambda(field.FieldType, body, parameters).Compile());
            }
        }

        /// <summary>
        /// Two analog inputs are exported, one extra row is appended, and the file is imported into
        /// an emptied list. Both inputs return with their names, units, floats and device, and the
        /// check-result list gets exactly one entry.
        /// </summary>
        [Fact]
        public void BACnetObjects_ExportedToCSVAndImportedBack_MalformedRowRefused()
        {
            // The program's own delegates (CommonDelegateBACnet.InitializeBACNetManager), as
            // BACnetSettingsFileTests sets them up; FillHost stands in for the rest.
            RuntimeHelpers.RunClassConstructor(typeof(BACnetSettingsFileTests).TypeHandle);
            var manager = BACNetManager.Instance;
            // For the CSV separator id this returns a comma. Any other id returns its default text
            // with line breaks turned into spaces or, when there is no default text, the id
            // followed by a {0} slot, so format calls still have a place to fill.
            manager.GetXMLResource = (id, text) => id == "IDS_TAGIMPORT_CSV_CHAR" ? "," : string.IsNullOrEmpty(text) ? id + " {0}" : text.Replace("\n", " ");
            // Any non-empty device, such as D100, counts as used.
            manager.IsDeviceUsed = (text, device) => !string.IsNullOrEmpty(device);
            FillHost(manager);
            string path = Path.Combine(Path.GetTempPath(), "GartaVanTests-ai.csv");
            // The delete makes sure the export starts with no file at that path from an earlier
            // run.
            File.Delete(path);

            var dialog = new BACnetIPSettingDialog();
            dialog.BACnetIPAnalogInputDataList = new List<BACnetIPAnalogInputData>
            {
                new BACnetIPAnalogInputData { Object_Identifier = "AI_1", Object_Name = "Temp", Units = 62, Resolution = 0.5f, COV_Increment = 1.25f },
                new BACnetIPAnalogInputData { Object_Identifier = "AI_2", Object_Name = "Hum", Units = 29, Present_Value_usedevice = true, Present_Value_Device = "D100" },
            };
            // Show is used rather than ShowDialog so the test thread keeps running, and the
            // dialog's controls exist before its handlers are called.
            dialog.Show();
            try
            {
                RunAnswering(() => typeof(BACnetIPSettingDialog).GetMethod("btnItemANALOGINPUT_Click", Private).Invoke(dialog, new object[] { dialog, EventArgs.Empty }), path);
                // AppendAllText keeps the exported rows and adds one more after them.
                File.AppendAllText(path, "0,AI_3,Bad,x,,,0,1,,,,0,,0,,62,1,1,0,,0,100" + Environment.NewLine);
                // The list is emptied so that anything present after the import must have come
                // from the file.
                dialog.BACnetIPAnalogInputDataList = new List<BACnetIPAnalogInputData>();

                var import = (Button)typeof(BACnetIPSettingDialog).GetField("btnImport", Private).GetValue(dialog);
                // PerformClick sends the import through the button's Click event, as a user's
                // click would.
                RunAnswering(() => import.PerformClick(), path);

                var back = dialog.BACnetIPAnalogInputDataList;
                Assert.Equal(new[] { "AI_1", "AI_2" }, back.Select(a => a.Object_Identifier));
                Assert.Equal(new[] { "Temp", "Hum" }, back.Select(a => a.Object_Name));
                Assert.Equal(new[] { 62, 29 }, back.Select(a => a.Units));
                Assert.Equal(new[] { 0.5f, 1.25f }, new[] { back[0].Resolution, back[0].COV_Increment });
                Assert.Equal("D100", back[1].Present_Value_Device);
                // The private check-result list view holds the rows the import refused. It holds
                // one item, which is the appended row.
                var errors = ((ListView)typeof(BACnetIPSettingDialog).GetField("listViewCheckResult", Private).GetValue(dialog)).Items;
                Assert.Single(errors);
            }
            finally
            {
                // The dialog is closed in finally so it does not stay in OpenForms for the next
                // test.
                dialog.Close();
                File.Delete(path);
            }
        }

        [Fact]
        public void BACnetObjects_ImportedIdentifierWithLeadingZero_RefusedAsDuplicate()
        {
            RuntimeHelpers.RunClassConstructor(typeof(BACnetSettingsFileTests).TypeHandle);
            var manager = BACNetManager.Instance;
            manager.GetXMLResource = (id, text) => id == "IDS_TAGIMPORT_CSV_CHAR" ? "," : string.IsNullOrEmpty(text) ? id + " {0}" : text.Replace("\n", " ");
            manager.IsDeviceUsed = (text, device) => !string.IsNullOrEmpty(device);
            FillHost(manager);
            string path = Path.Combine(Path.GetTempPath(), "GartaVanTests-ai-dup.csv");
            File.Delete(path);

            var dialog = new BACnetIPSettingDialog();
            dialog.BACnetIPAnalogInputDataList = new List<BACnetIPAnalogInputData>
            {
                new BACnetIPAnalogInputData { Object_Identifier = "AI_1", Object_Name = "Temp" },
            };
            dialog.Show();
            try
            {
                RunAnswering(() => typeof(BACnetIPSettingDialog).GetMethod("btnItemANALOGINPUT_Click", Private).Invoke(dialog, new object[] { dialog, EventArgs.Empty }), path);
                // The exported row's identifier becomes AI_01 and its name becomes Other. The list
                // is not emptied, so AI_1 is still there when the row is read, and the assertion
                // requires AI_1 to stay the only identifier.
                File.WriteAllText(path, File.ReadAllText(path).Replace(",AI_1,Temp,", ",AI_01,Other,"));

                var import = (Button)typeof(BACnetIPSettingDialog).GetField("btnImport", Private).GetValue(dialog);
                RunAnswering(() => import.PerformClick(), path);

                Assert.Equal(new[] { "AI_1" }, dialog.BACnetIPAnalogInputDataList.Select(a => a.Object_Identifier));
            }
            finally
            {
                dialog.Close();
                File.Delete(path);
            }
        }

        [Fact]
        public void BACnetObjects_ImportedMultiStateRowShortOfItsStates_OnlyThatRowRefused()
        {
            RuntimeHelpers.RunClassConstructor(typeof(BACnetSettingsFileTests).TypeHandle);
            var manager = BACNetManager.Instance;
            manager.GetXMLResource = (id, text) => id == "IDS_TAGIMPORT_CSV_CHAR" ? "," : string.IsNullOrEmpty(text) ? id + " {0}" : text.Replace("\n", " ");
            manager.IsDeviceUsed = (text, device) => !string.IsNullOrEmpty(device);
            FillHost(manager);
            string path = Path.Combine(Path.GetTempPath(), "GartaVanTests-mi.csv");
            File.Delete(path);

            var dialog = new BACnetIPSettingDialog();
            dialog.BACnetIPBaseData = new BACnetIPBaseData { ProtocolRevision = 1 };
            dialog.BACnetIPMultiStateInputDataList = new List<BACnetIPMultiStateInputData>
            {
                new BACnetIPMultiStateInputData { Object_Identifier = "MI_1", Object_Name = "Mode" },
                new BACnetIPMultiStateInputData { Object_Identifier = "MI_2", Object_Name = "Fan" },
            };
            dialog.Show();
            try
            {
                RunAnswering(() => typeof(BACnetIPSettingDialog).GetMethod("btnItemMULTISTATEINPUT_Click", Private).Invoke(dialog, new object[] { dialog, EventArgs.Empty }), path);
                // The row of MI_1 declares 20 states but ends after 31 fields.
                var lines = File.ReadAllLines(path).Select(l => l.Contains(",MI_1,") ? string.Join(",", l.Split(',').Take(31).Select((f, i) => i == 14 ? "20" : f)) : l);
                // Only the line containing ",MI_1," is changed. Its first 31 fields are kept and
                // zero-based field 14 becomes 20; every other line, including the header, is
                // written back unchanged.
                File.WriteAllLines(path, lines);
                // The list is emptied so that anything present after the import must have come
                // from the file.
                dialog.BACnetIPMultiStateInputDataList = new List<BACnetIPMultiStateInputData>();

                var import = (Button)typeof(BACnetIPSettingDialog).GetField("btnImport", Private).GetValue(dialog);
                RunAnswering(() => import.PerformClick(), path);

                // Only MI_2 comes back, so the short row is refused without stopping the import of
                // the rows around it.
                Assert.Equal(new[] { "MI_2" }, dialog.BACnetIPMultiStateInputDataList.Select(a => a.Object_Identifier));
            }
            finally
            {
                dialog.Close();
                File.Delete(path);
            }
        }
    }
}
