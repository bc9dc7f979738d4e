/*
 * Edits the signal type of each channel of one analog expansion module. The constructor resolves
 * the module's total number from its line and slot, reads its settings, writes them back with
 * slot, line and type, and reads them again. It then shows one combo box per input and output
 * channel, decoded from those bytes. BtnOK_Click validates every combo box first, then writes the
 * chosen codes into the same array and stores it.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Settings of an analog expansion module: the signal type of each channel, kept in its module
    /// settings in the function area settings (found by its line (nodeNumber) and slot) as bits 0-4
    /// of the second byte of the channel's 2-byte entry from byte 6, the codes the module editor shows.
    /// </summary>
    public class FC6AAnalogModuleConfigurationDialog : Form
    {
        /// <summary>
        /// The index in this array is the code kept in the low 5 bits. Its 24 entries cover codes 0
        /// to 23, so codes 24 to 31 show as "Unused".
        /// </summary>
        private static readonly string[] SignalTypes = { "Unused", "0 to 10V DC", "-10 to +10V DC", "0 to 20mA DC", "4 to 20mA DC",
            "Type K", "Type J", "Type R", "Type S", "Type B", "Type E", "Type T", "Type N", "Type C", "Pt 100", "Pt 1000", "Ni 100", "Ni 1000",
            "NTC Thermistor", "PTC Thermistor", "PTC Thermistor (Threshold)", "Ohm meter", "Expansion 0 to 20mA DC", "Expansion 4 to 20mA DC" };
        private readonly ComboBox[] signalTypes;
        private readonly Label[] channelNames;
        private readonly byte[] settings;
        private readonly IFASforExpansionModule fas;
        /// <summary>
        /// moduleTotalNo is the key for every read and write of this module's settings.
        /// </summary>
        private readonly int moduleTotalNo, slotNo, nodeNumber;
        private readonly string moduleType;

        public FC6AAnalogModuleConfigurationDialog(ILadder ladder, string moduleType, int slotNo, ITagProvider tagManager, bool isAnalogModuleConfigured, int nodeNumber)
        {
            Text = string.Format("{0} (Slot {1})", moduleType, slotNo);
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            this.moduleType = moduleType;
            this.slotNo = slotNo;
            this.nodeNumber = nodeNumber;
            fas = (IFASforExpansionModule)ladder.GetPlc().GetFunctionAreaSettings();
            moduleTotalNo = ((FC6AExpansionModulesInfo)ladder.FC6AExpansionModulesInfo).GetExpansionModuleTotalNoEx(nodeNumber, slotNo);
            byte[] moduleSettings = fas.GetExpansionModuleDataFromFAS(moduleTotalNo);
            // settings is read again after this call, so it holds whatever
            // SetExpansionModuleDataToFAS leaves stored.
            fas.SetExpansionModuleDataToFAS(moduleTotalNo, moduleSettings, slotNo, nodeNumber, moduleType);
            settings = fas.GetExpansionModuleDataFromFAS(moduleTotalNo);

            int inputs = FC6AAnalogIOModule.GetNoOfInputChannelsForCurrentModule(moduleType);
            // The cap keeps index 6 + i * 2 + 1 inside the array. For example, a 14-byte array
            // allows (14 - 6) / 2 = 4 channels, so a module with 4 inputs and 2 outputs shows 4
            // rows.
            int channels = Math.Min(inputs + FC6AAnalogIOModule.GetNoOfOutputChannelsForCurrentModule(moduleType), (settings.Length - 6) / 2);
            signalTypes = new ComboBox[channels];
            channelNames = new Label[channels];
            TableLayoutPanel table = new TableLayoutPanel() { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            for (int i = 0; i < channels; i++)
            {
                // Inputs come first as AI0, AI1 and so on, then outputs from AQ0. With 2 inputs,
                // channel index 3 is "AQ1".
                channelNames[i] = new Label() { Text = i < inputs ? "AI" + i : "AQ" + (i - inputs), AutoSize = true, Anchor = AnchorStyles.Left };
                // The default DropDown style accepts typed text, which is why BtnOK_Click checks
                // each entry against the list.
                signalTypes[i] = new ComboBox() { Width = 200 };
                signalTypes[i].Items.AddRange(SignalTypes);
                // For example, a second byte of 0x65 gives 0x65 & 0x1F = 5, "Type K".
                int signalType = settings[6 + i * 2 + 1] & 0x1F;
                signalTypes[i].Text = signalType < SignalTypes.Length ? SignalTypes[signalType] : SignalTypes[0];
                table.Controls.Add(channelNames[i]);
                table.Controls.Add(signalTypes[i]);
            }

            Button btnOK = new Button() { Text = "OK" };
            btnOK.Click += BtnOK_Click;
            Button btnCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < signalTypes.Length; i++)
            {
                // Only exact text from the list passes; typed text that matches no entry stops OK
                // on that channel.
                if (Array.IndexOf(SignalTypes, signalTypes[i].Text) < 0)
                {
                    MessageBox.Show(this, string.Format("{0}: choose a signal type from the list.", channelNames[i].Text), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    signalTypes[i].Focus();
                    return;
                }
            }
            // Runs only after every channel has passed the check, so a rejected entry leaves all
            // bytes unchanged.
            for (int i = 0; i < signalTypes.Length; i++)
            {
                // The top 3 bits are kept. For example, 0xA3 with "4 to 20mA DC" (index 4) becomes
                // 0xA0 | 4 = 0xA4.
                settings[6 + i * 2 + 1] = (byte)((settings[6 + i * 2 + 1] & 0xE0) | Array.IndexOf(SignalTypes, signalTypes[i].Text));
            }
            // The edited array is stored back under the same module number, slot, line and type
            // that the constructor used.
            fas.SetExpansionModuleDataToFAS(moduleTotalNo, settings, slotNo, nodeNumber, moduleType);
            DialogResult = DialogResult.OK;
        }
    }
}
