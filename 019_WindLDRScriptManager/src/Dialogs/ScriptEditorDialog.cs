/*
 * Edits one IScript in place: Load fills the ID, name, data type and text from it, and OK checks
 * the ID, lets the host verify devices, compiles the text and writes every field back into the
 * same object. The host plugs in behaviour through the InsertDevice event and three delegate
 * fields; each is optional and checked for null before use. Static fields carry state from one
 * dialog to the next: the last window size, restored on Load and stored on FormClosed, and whether
 * the last compile succeeded, which ScriptCorect reports.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.ScriptInterfaces;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.ConfigurationManager;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptCompiler;

namespace WindLDR.ScriptManager.Dialogs
{
    /// <summary>
    /// The script editor: script ID, name, data type and text. OK compiles the text through
    /// ScriptHandler (errors are shown in the list below the text) and writes the script back,
    /// with Error "OK" or "NG" as the compile result gives it.
    /// </summary>
    public class ScriptEditorDialog : Form
    {
        /// <summary>
        /// Returns text to put at the caret of the script box; null or empty inserts nothing.
        /// </summary>
        public delegate string DelInsertDevice(Form form);
        /// <summary>
        /// Called here with the script text only, so the other parameters keep their defaults.
        /// </summary>
        public delegate string ConvertDeviceAddressToTagName(String scriptData, bool isReuseScreen = false, short maxLKRAddress = 0, short maxLKAddress = 0, Dictionary<int, Dictionary<int, String>> abTagIDDict = null);
        public delegate string ConvertTagNameToDeviceAddress(String scriptData);
        /// <summary>
        /// Returning false stops OK with the invalid-device message before anything is compiled.
        /// </summary>
        public delegate bool DelVerifyDeviceInBracket(ref string condition, ref bool isValidDevice);

        public event DelInsertDevice InsertDevice;
        public ConvertDeviceAddressToTagName convertDeviceAddressToTagName;
        public ConvertTagNameToDeviceAddress convertTagNameToDeviceAddress;
        public DelVerifyDeviceInBracket delVerifyDeviceInBracket;

        /// <summary>
        /// The editor size, kept for every editor dialog and saved in the ini file; 0 keeps the
        /// designed size.
        /// </summary>
        public static int scriptEditorformHeight = 0;
        public static int scriptEditorformWidth = 0;

        public RichTextBox txtScript;
        public NumericUpDown nudScriptID;
        private TextBox txtScriptName;
        private ComboBox cmbDataType;
        private ListBox lstErrors;
        private Button btnInsertDevice;
        private Button btnOK;
        private Button btnCancel;

        private IScript scriptToEdit;
        private ScriptLauncher launcher;
        private bool isScriptForEdit;
        private List<int> usedScriptNos;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Only the reference is kept, so all edits go into the passed object itself. A null
        /// usedScriptNos becomes an empty list, and the data types are filled for the launcher
        /// before Load picks one.
        /// </summary>
        public ScriptEditorDialog(ref IScript script, ScriptLauncher launcher, bool isScriptForEdit, List<int> usedScriptNos, bool isDirectlyCalled)
        {
            InitializeComponent();
            scriptToEdit = script;
            this.launcher = launcher;
            this.isScriptForEdit = isScriptForEdit;
            this.usedScriptNos = usedScriptNos ?? new List<int>();
            btnInsertDevice.Visible = launcher == ScriptLauncher.WLR;
            ConfigManager.Instance.FillDataTypeCombo(cmbDataType, launcher);
        }

        public IScript ScriptToEdit
        {
            get { return scriptToEdit; }
        }

        /// <summary>
        /// Whether the script last saved in an editor dialog compiled without errors.
        /// </summary>
        private static bool isLastScriptCorrect = true;

        /// <summary>
        /// The flag is set by every OK click that reaches the compile, even when the user then
        /// declines to save.
        /// </summary>
        public static void ScriptCorect(ref bool isCorrect)
        {
            isCorrect = isLastScriptCorrect;
        }

        public void DisplayCompilationError(string errorMessage)
        {
            lstErrors.Items.Add(errorMessage);
        }

        private void InitializeComponent()
        {
            txtScript = new RichTextBox();
            nudScriptID = new NumericUpDown();
            txtScriptName = new TextBox();
            cmbDataType = new ComboBox();
            lstErrors = new ListBox();
            btnInsertDevice = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            Label lblScriptID = new Label();
            Label lblScriptName = new Label();
            Label lblDataType = new Label();

            SuspendLayout();
            lblScriptID.Text = xmlResourceManager.GetMLString("ID_0", "ID");
            lblScriptID.SetBounds(8, 11, 30, 20);
            nudScriptID.SetBounds(40, 8, 70, 20);
            nudScriptID.Minimum = 1;
            nudScriptID.Maximum = 65535;
            lblScriptName.Text = xmlResourceManager.GetMLString("NAME_0", "Name");
            lblScriptName.SetBounds(120, 11, 45, 20);
            txtScriptName.SetBounds(165, 8, 200, 20);
            lblDataType.Text = xmlResourceManager.GetMLString("DATA_TYPE_0", "Data Type");
            lblDataType.SetBounds(375, 11, 65, 20);
            cmbDataType.SetBounds(440, 8, 110, 20);
            cmbDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            txtScript.SetBounds(8, 36, 544, 280);
            txtScript.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtScript.AcceptsTab = true;
            txtScript.Font = new Font(FontFamily.GenericMonospace, 10f);
            lstErrors.SetBounds(8, 322, 544, 70);
            lstErrors.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnInsertDevice.Text = xmlResourceManager.GetMLString("INSERT_DEVICE_0", "Insert Device");
            btnInsertDevice.SetBounds(8, 400, 100, 25);
            btnInsertDevice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnInsertDevice.Click += new EventHandler(btnInsertDevice_Click);
            btnOK.Text = xmlResourceManager.GetMLString("OK_0", "OK");
            btnOK.SetBounds(392, 400, 75, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = xmlResourceManager.GetMLString("CANCEL_0", "Cancel");
            btnCancel.SetBounds(477, 400, 75, 25);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;

            ClientSize = new Size(560, 433);
            Controls.AddRange(new Control[] { lblScriptID, nudScriptID, lblScriptName, txtScriptName, lblDataType, cmbDataType,
                txtScript, lstErrors, btnInsertDevice, btnOK, btnCancel });
            AcceptButton = null;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            Text = xmlResourceManager.GetMLString("SCRIPT_EDITOR_0", "Script Editor");
            Load += new EventHandler(ScriptEditorDialog_Load);
            FormClosed += new FormClosedEventHandler(ScriptEditorDialog_FormClosed);
            ResumeLayout(false);
        }

        private void ScriptEditorDialog_Load(object sender, EventArgs e)
        {
            // Both values must be positive, so on first use the designed 560 by 433 client size
            // stays.
            if (scriptEditorformWidth > 0 && scriptEditorformHeight > 0)
            {
                Size = new Size(scriptEditorformWidth, scriptEditorformHeight);
            }

            if (isScriptForEdit)
            {
                // NumericUpDown throws if ScriptId lies outside 1 to 65535; the ID is then locked,
                // since an edited script keeps its number.
                nudScriptID.Value = scriptToEdit.ScriptId;
                nudScriptID.Enabled = false;
                txtScriptName.Text = scriptToEdit.ScriptName;
                string scriptData = scriptToEdit.ScriptData ?? string.Empty;
                txtScript.Text = convertDeviceAddressToTagName != null ? convertDeviceAddressToTagName(scriptData) : scriptData;
            }
            else
            {
                // A new script takes the lowest ID from 1 that no other script uses (0 stands for no script).
                int scriptId = 1;
                // With used IDs {1, 2, 4} the loop stops at 3.
                while (usedScriptNos.Contains(scriptId))
                {
                    scriptId++;
                }
                nudScriptID.Value = scriptId;
            }

            // Runs for new scripts too, so scriptToEdit must not be null. An unknown type falls
            // back to the first item; an empty list leaves nothing selected, and OK then passes an
            // empty data type.
            int dataTypeIndex = cmbDataType.Items.IndexOf(scriptToEdit.ScriptDataType ?? string.Empty);
            if (dataTypeIndex >= 0)
            {
                cmbDataType.SelectedIndex = dataTypeIndex;
            }
            else if (cmbDataType.Items.Count > 0)
            {
                cmbDataType.SelectedIndex = 0;
            }
        }

        private void ScriptEditorDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Whole-form size, matching the Size restored on Load.
            scriptEditorformWidth = Width;
            scriptEditorformHeight = Height;
        }

        private void btnInsertDevice_Click(object sender, EventArgs e)
        {
            if (InsertDevice != null)
            {
                string deviceAddress = InsertDevice(this);
                if (!string.IsNullOrEmpty(deviceAddress))
                {
                    txtScript.SelectedText = deviceAddress;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int scriptId = (int)nudScriptID.Value;
            // Only new scripts can clash, since an edited script's ID cannot be changed.
            if (!isScriptForEdit && usedScriptNos.Contains(scriptId))
            {
                MessageBox.Show(this, xmlResourceManager.GetMLString("SCRIPT_ID_ALREADY_EXISTS_0", "Script ID already exists."), Text);
                return;
            }

            string condition = txtScript.Text;
            bool isValidDevice = true;
            if (delVerifyDeviceInBracket != null && !delVerifyDeviceInBracket(ref condition, ref isValidDevice))
            {
                MessageBox.Show(this, xmlResourceManager.GetMLString("INVALID_DEVICE_1", "Invalid device"), Text);
                return;
            }

            // Cleared first so that the save prompt below only asks when this compile produced
            // entries.
            lstErrors.Items.Clear();
            string dataType = cmbDataType.SelectedItem != null ? cmbDataType.SelectedItem.ToString() : string.Empty;
            // An existing code object is reused, but its mnemonic list is replaced so old
            // mnemonics do not survive; the shared used-device list is emptied before every
            // compile.
            IScriptCode scriptCode = scriptToEdit.ScriptCode ?? new global::ScriptManager.CommonClasses.ScriptCode();
            scriptCode.ScriptMnemonicList = new List<IScriptMnemonic>();
            CCode.m_dwArrUsedDevicesInfo.Clear();
            string errorString;
            // A result of 1 means success; any other value marks the script "NG".
            int result = ScriptHandler.Instance.Compile(txtScript.Text, ConfigManager.Instance.GetDataType(dataType, launcher), launcher,
                ref scriptCode, false, out errorString);

            // Written before the save question, so answering No still leaves the object changed
            // and marked modified while the dialog stays open.
            scriptToEdit.ScriptId = scriptId;
            scriptToEdit.ScriptName = txtScriptName.Text;
            scriptToEdit.ScriptDataType = dataType;
            scriptToEdit.ScriptData = convertTagNameToDeviceAddress != null ? convertTagNameToDeviceAddress(txtScript.Text) : txtScript.Text;
            scriptToEdit.ScriptCode = scriptCode;
            scriptToEdit.Error = result == 1 ? "OK" : "NG";
            isLastScriptCorrect = result == 1;
            scriptToEdit.IsModified = true;

            // A script with errors is kept too (as "NG"), once the user has seen the errors.
            if (result == 1 || lstErrors.Items.Count == 0 ||
                MessageBox.Show(this, xmlResourceManager.GetMLString("SCRIPT_HAS_ERRORS_SAVE_0", "The script has errors. Save it anyway?"), Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // A failed compile with no listed errors also closes here without asking.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// How long a monitor tool tip over the script text stays up; the script monitor starts
        /// and stops it (5 s, the tool tip's own default).
        /// </summary>
        public System.Windows.Forms.Timer toolTipDurationTimer = new System.Windows.Forms.Timer() { Interval = 5000 };
    }
}
