/*
 * Edits one EtherNet/IP configuration byte block that an EDS description lays out, using a tree
 * grid with one editable "Set Value" cell per parameter. The caller passes the EDS file key, the
 * connection key and the current bytes, then calls SetParam. SetParam builds a bit-level layout
 * (listEDSBinInfoData) from the connection's target config format and fills the grid, mapping each
 * editable row to its layout entry through dicEDSParamsKeyPerRow. Rows edited through a button
 * hold their bytes in dicCurrentBynaryDataValuePerRow. On OK every row is validated, converted
 * back to bytes and written at its bit offset, and the result can then be read with GetParam.
 * Closing the form removes the placeholder byte parameters that the layout step created in the
 * shared EDS data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WLRNV4CommonLibraries.EDS;
using GartaVan.Controls.DataGridViewControlLib;
using System.Linq;
using DevComponents.DotNetBar.Controls;
using GartaVan.Functions;

namespace GartaVan.EIP.Dialog
{
    public class EtherNetIPParameterDataDialog : Form
    {
        /// <summary>
        /// Bits per byte. It converts layout bit offsets and sizes to bytes, and it also sets how
        /// many bit checkboxes an undefined byte row shows in the bit panel.
        /// </summary>
        protected static readonly int ToByteDivValue = 8;
		
        /// <summary>
        /// Text of the two items in a non-enum boolean combo cell. GetValueCell compares the
        /// selection only against strFalse, so any other text is written as 1.
        /// </summary>
        protected readonly string strTrue = "TRUE";
        protected readonly string strFalse = "FALSE";
        /// <summary>
        /// Character limit applied to the plain text and float cells that SetValueCell creates.
        /// </summary>
        protected readonly int TextBoxCellMaxInputLength = 64;


        /// <summary>
        /// The file key and the connection key select the EDS data from EDSDataManager and its
        /// connection manager on every lookup. setValueByteArray holds the incoming bytes that
        /// SetValueCell reads each row's start value from, and SetParam fails when it is null.
        /// </summary>
        protected readonly string edsFileKey = string.Empty;
        protected readonly string edsConnectionKey = string.Empty;
        protected readonly byte[] setValueByteArray;

        /// <summary>
        /// Total byte size of the layout, computed by CreateEDSBinInfo. btnOk_Click uses it as the
        /// initial output array length. A variable-size binary row may use EDSMaxParamsDataSize
        /// minus this value.
        /// </summary>
        protected int allByteDataSize;
        /// <summary>
        /// One entry per laid-out item, holding its bit offset, bit size, data type and name. The
        /// ParamsIndex values stored per row are positions in this list.
        /// </summary>
        protected List<EDSBinInfoData> listEDSBinInfoData = new List<EDSBinInfoData>();

        /// <summary>
        /// Maps a grid row index to the parameter name and layout index behind it. Rows without an
        /// entry, such as group headings, are skipped by every handler.
        /// </summary>
        protected Dictionary<int, EDSParamsInfo> dicEDSParamsKeyPerRow = new Dictionary<int, EDSParamsInfo>();

        /// <summary>
        /// Set only when OK succeeds. Until then GetParam returns an empty list.
        /// </summary>
        protected List<byte> resultByteValueList;

        /// <summary>
        /// Bytes for rows that use the binary editor, keyed by row index. SetValueCell seeds each
        /// entry from the source array, and an entry is replaced only when the sub-dialog returns
        /// OK.
        /// </summary>
        protected Dictionary<int, byte[]> dicCurrentBynaryDataValuePerRow = new Dictionary<int, byte[]>();

        /// <summary>
        /// The drop-down text editor of the cell being edited. EditingControlShowing captures it
        /// and CellEndEdit releases it, and the bit panel handlers read and write its Text, so they
        /// depend on an edit being in progress.
        /// </summary>
        protected DataGridViewTextBoxDropDownEditingControl textBoxDropDownCell;

        private System.ComponentModel.IContainer components = null;
        private TreeGridView treeGridView;
        private ButtonX btnCancel;
        private ButtonX btnOk;
        private FlowLayoutPanel flPanelBitString;
        private DataGridViewTextBoxColumn Column1;
        private TreeGridColumn Column2;
        private DataGridViewTextBoxDropDownColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;

        /// <summary>
        /// The values are used as grid column indexes, not row kinds. For example, setValue = 2 is
        /// the "Set Value" column and parameterName = 1 is the column that gets the bold group
        /// heading font. RowCount = 7 matches the seven columns.
        /// </summary>
        protected enum EnumRowType
        {
            no = 0,
            parameterName = 1,
            setValue = 2,
            minimum = 3,
            maximum = 4,
            defaultValue = 5,
            explanation = 6,
            RowCount = 7,
        }

        /// <summary>
        /// Stores the keys and the source bytes for the later SetParam call. It only sets up the
        /// column headers and does not load any rows.
        /// </summary>
        public EtherNetIPParameterDataDialog(string argEDSFileKey, string argEDSConnectionKey, byte[] setValueByteArrey)
        {
            InitializeComponent();

            // In the designer the keys and the manager singleton are not usable, so setup stops
            // after the controls are built.
            if (this.DesignMode) { return; }

            this.edsFileKey = argEDSFileKey;
            this.edsConnectionKey = argEDSConnectionKey;
            this.setValueByteArray = setValueByteArrey;

            EtherNetIPManager.Instance.ActMultiLanguageUpdateStrings(this);

            // The bit panel is the drop-down control of the Set Value column, so it stays hidden
            // until a drop-down opens it. Becoming visible is what triggers building its
            // checkboxes.
            this.flPanelBitString.Visible = false;

            // Headers are assigned in column order by incrementing i. The first header stays a
            // literal "No", and the rest are localized with English fallbacks.
            int i = 0;
            this.treeGridView.Columns[i++].HeaderText = "No";

            this.treeGridView.Columns[i++].HeaderText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_PARAMETERNAME_0", "Parameter Name");
            this.treeGridView.Columns[i++].HeaderText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_SETVALUE_0", "Set Value");
            this.treeGridView.Columns[i++].HeaderText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_MINIMUM_0", "Minimum");
            this.treeGridView.Columns[i++].HeaderText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_MAXIMUM_0", "Maximum");
            this.treeGridView.Columns[i++].HeaderText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_DEFAULT_0", "Default");
            this.treeGridView.Columns[i++].HeaderText = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_EXPLANATION_0", "Explanation");
        }

        /// <summary>
        /// Chooses a layout builder by the connection's target config format and fills the grid. It
        /// returns false when an assembly format reports only empty member references, or when any
        /// step throws (the error is logged). A format that matches no case loads nothing but still
        /// returns true.
        /// </summary>
        public bool SetParam()
        {
            try
            {
                // The null check throws so that the catch below logs it and returns false, since
                // every loader reads from this array.
                if (setValueByteArray == null) { throw new Exception("SetParam : The 'setValueByteArray' is null in 'EDSDataManager.CreateDefaultParameter'."); }

				switch (EDSDATAHelper.GetTypeFromTargetConfigFormat(edsFileKey, edsConnectionKey))
				{
					case EnumEDSTargetConfigFormat.AssemData:
					case EnumEDSTargetConfigFormat.AssemExaData:
						if (!LoadEDSFormatForAssem()) { return false; }
						break;
					case EnumEDSTargetConfigFormat.ParamData:
						LoadEDSFormatForParam();
						break;
					case EnumEDSTargetConfigFormat.NoFormatAndSizeExists:
						LoadEDSFormatForNoFormatAndSizeExists();
						break;
				}
			}
			catch (Exception e)
			{
                EtherNetIPManager.Instance.ActAddErrorLog(e.Message, e.StackTrace);
                return false;
            }

			return true;
        }

        /// <summary>
        /// Returns the stored list itself rather than a copy, or a new empty list when OK never
        /// completed.
        /// </summary>
        public List<byte> GetParam()
        {
            List<byte> retList;

            if (resultByteValueList != null)
            {
                retList = resultByteValueList;
            }
            else
            {
                retList = new List<byte>();
            }

            return retList;
        }

        /// <summary>
        /// Sizes the columns once from their contents and then turns auto-sizing off, so the widths
        /// stay fixed while users edit values.
        /// </summary>
        private void EtherNetIPParameterDataDialog_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) { return; }

            this.treeGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            int sumWidth = 0;
            foreach (DataGridViewColumn col in this.treeGridView.Columns)
            {
                // The last column (Explanation) uses Fill mode and takes the remaining width, so
                // it is left out.
                if (col == treeGridView.Columns[treeGridView.Columns.Count - 1])
                {
                    continue;
                }

                // Writing back the width that AllCells sizing computed makes that width the
                // column's own before auto-sizing is switched off below.
                col.Width = col.Width;
                sumWidth += col.Width;
            }

            treeGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// CreateEDSBinInfo adds placeholder byte parameters to the shared EDS data. Removing them
        /// here keeps them from outliving the dialog, whether it closed with OK or Cancel.
        /// </summary>
        private void EtherNetIPParameterDataDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            EDSDATA param = EDSDataManager.Instance.GetEDSData(edsFileKey, EnumEDSImportType.ProjectRegistered);

            if (param != null)
            {
                param.RemoveAllUndefindByteDataOfEDSDATA_PARAMS();
            }
        }

        /// <summary>
        /// Builds one checkbox per bit when the panel opens. The current cell text is read as hex,
        /// and each box starts checked if its bit is set in that value. Undefined byte rows get
        /// eight boxes named 0 to 7. Enum rows get one box per enum key, whose numeric key is the
        /// bit number.
        /// </summary>
        private void flPanelBitString_VisibleChanged(object sender, EventArgs e)
        {
            if (this.treeGridView.CurrentRow == null) { return; }

            if (flPanelBitString.Visible)
            {
                EDSDATA param = EDSDataManager.Instance.GetEDSData(edsFileKey, EnumEDSImportType.ProjectRegistered);

                TreeGridNode currentRow = this.treeGridView.CurrentRow;
                string strCurrentValue = this.textBoxDropDownCell.Text;

                // The editor text is hex without a prefix, so "0x" is added before parsing. For
                // example, "A5" becomes 0xA5 = 165 = 10100101b, and bits 0, 2, 5 and 7 start
                // checked.
                if (!strCurrentValue.StartsWith("0x"))
                {
                    strCurrentValue = "0x" + strCurrentValue;
                }

                // Heading rows have no map entry and therefore get no bit panel content.
                if (!this.dicEDSParamsKeyPerRow.ContainsKey(currentRow.RowIndex)) { return; }
                EDSDATA_PARAMS edsParams = param.GetParam(this.dicEDSParamsKeyPerRow[currentRow.RowIndex].ParamsName);

                // The parsed value's runtime type follows the parameter's data type, so it is held
                // as dynamic and the bit test works for whichever integer type ParseValue returns.
                Type productType = EDSDATAInfo.GetDataType(edsParams.data_type);
                object value = EDSDATAHelper.ParseValue(strCurrentValue, productType);


                try
                {
                    flPanelBitString.SuspendLayout();

                    flPanelBitString.Controls.Clear();
                    // Placeholder byte rows always get exactly eight bit boxes, labeled "i:Biti",
                    // and the enum handling below is skipped.
                    if (EDSDATA.IsUnDefinedByteData(edsParams.paramKey))
                    {
                        for (int i = 0; i < EtherNetIPParameterDataDialog.ToByteDivValue; i++)
                        {
                            var checkbox = new CheckBox();

                            checkbox.Name = i.ToString();
                            checkbox.Text = string.Format("{0}:Bit{1}", i, i);
                            checkbox.Checked = false;

                            dynamic getValue = value;
                            if ((getValue & (1u << i)) != 0)
                            {
                                checkbox.Checked = true;
                            }

                            checkbox.CheckedChanged += new EventHandler(addItem_CheckedChanged);
                            flPanelBitString.Controls.Add(checkbox);
                        }

                        // Returning here still runs the finally block, so layout is resumed in
                        // this case as well.
                        return;
                    }

                    // Each enum key is parsed as a bit number. Keys that do not parse (the -1
                    // sentinel) get no checkbox, and the key text becomes the checkbox Name that
                    // addItem_CheckedChanged parses back.
                    EDSDATA_ENUM enums = param.GetEnums(edsParams.GetParamNumber().Value);
                    int count = 1;
                    foreach (string key in enums.GetKeys())
                    {
                        int iv = (int)EtherNetIPManager.Instance.FuncGlobalParseValue(key, -1);
                        if (iv == -1) { continue; }

                        var checkbox = new CheckBox();

                        checkbox.Name = key;
                        checkbox.Text = string.Format("{0}:{1}", iv, enums.GetCommnet(key));
                        checkbox.Checked = false;

                        dynamic getValue = value;
                        if ((getValue & (1u << iv)) != 0)
                        {
                            checkbox.Checked = true;
                        }

                        checkbox.CheckedChanged += new EventHandler(addItem_CheckedChanged);

                        // The panel flows top-down, so a break after every eighth box starts a new
                        // column. Boxes 1 to 8 form the first column, 9 to 16 the next, and so on.
                        if ((count % 8) == 0)
                        {
                            flPanelBitString.SetFlowBreak(checkbox, true);
                        }

                        flPanelBitString.Controls.Add(checkbox);
                        count++;
                    }
                }
                finally
                {
                    flPanelBitString.ResumeLayout();
                    flPanelBitString.Update();
                }
            }
        }

        #region tableLayoutPanelCheckBoxBitstring 
        /// <summary>
        /// Toggles one bit of the value in the drop-down editor when a bit checkbox changes. The
        /// bit number comes from the checkbox Name. The editor text is parsed as hex, the bit is
        /// set or cleared, and the result is written back as text in the parameter's format. For
        /// example, "A5" with bit 0 unchecked gives 0xA4.
        /// </summary>
        private void addItem_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is CheckBox)) { return; }

            CheckBox checkBox = (CheckBox)sender;
            int iSetItem = -1;
            // Names that are not integers are ignored, so an enum key used as a name only works
            // when it is numeric text.
            if (!int.TryParse(checkBox.Name, out iSetItem)) { return; }

            TreeGridNode currentRow = this.treeGridView.CurrentRow;
            if (!this.dicEDSParamsKeyPerRow.ContainsKey(currentRow.RowIndex)) { return; }

            var param = EDSDataManager.Instance.GetEDSData(edsFileKey, EnumEDSImportType.ProjectRegistered);
            EDSDATA_PARAMS edsParams = param.GetParam(this.dicEDSParamsKeyPerRow[currentRow.RowIndex].ParamsName);

            Type productType = EDSDATAInfo.GetDataType(edsParams.data_type);
            string strValue = this.textBoxDropDownCell.Text;

            // This uses the same "0x" prefixing as the panel builder, so both parse the text the
            // same way.
            if (!strValue.StartsWith("0x"))
            {
                strValue = "0x" + strValue;
            }

            dynamic value = EDSDATAHelper.ParseValue(strValue, productType);

            // Checked ORs in the bit and unchecked ANDs with its complement. The dynamic value
            // keeps the parameter's own integer type through the operation.
            if (checkBox.Checked)
            {
                dynamic getValue = value;
                value = getValue |= (1u << iSetItem);
            }
            else
            {
                dynamic getValue = value;
                value = getValue &= ~(1u << iSetItem);
            }

            this.textBoxDropDownCell.Text = EDSDATAHelper.ConvertToString(value, edsParams.data_type);
        }
        #endregion

        #region treeGridView 
        /// <summary>
        /// Opens the binary sub-dialog when the "Data Input" button of a binary row is clicked. The
        /// sub-dialog's size limit is the row's current byte length. For a variable data type it is
        /// instead the room left in the block, EDSMaxParamsDataSize minus allByteDataSize.
        /// </summary>
        private void treeGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == (int)EnumRowType.setValue)
            {
                // Only button cells that have stored bytes react, so clicks on other cell types in
                // this column do nothing here.
                if (this.treeGridView[e.ColumnIndex, e.RowIndex] is DataGridViewButtonCell
                    && this.dicCurrentBynaryDataValuePerRow.ContainsKey(e.RowIndex))
                {
                    DataGridViewButtonCell cell = (DataGridViewButtonCell)this.treeGridView[e.ColumnIndex, e.RowIndex];


                    int _byteDataSize = this.dicCurrentBynaryDataValuePerRow[e.RowIndex].Length;
                    if (!this.dicEDSParamsKeyPerRow.ContainsKey(e.RowIndex)) { return; }
                    var param = EDSDataManager.Instance.GetEDSData(edsFileKey, EnumEDSImportType.ProjectRegistered);
                    EDSDATA_PARAMS edsParams = param.GetParam(this.dicEDSParamsKeyPerRow[e.RowIndex].ParamsName);

                    if (EDSDATAHelper.IsVariableDataType(edsParams.data_type))
                    {
                        _byteDataSize = EDSConstants.EDSMaxParamsDataSize - this.allByteDataSize;
                    }

                    using (EtherNetIPConfigPramDialog dialog = new EtherNetIPConfigPramDialog(_byteDataSize))
                    {
                        // The stored bytes are passed as a new list, and the dictionary entry is
                        // replaced only after OK, so cancelling keeps the previous bytes.
                        List<byte> list = new List<byte>();
                        list.AddRange(this.dicCurrentBynaryDataValuePerRow[e.RowIndex]);

                        dialog.SetParam(list);

                        if (dialog.ShowDialog() != DialogResult.OK) { return; }

                        this.dicCurrentBynaryDataValuePerRow[e.RowIndex] = dialog.GetParam().ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// The grid uses EditProgrammatically, so editing starts only through BeginEdit calls like
        /// this one. The guards skip clicks outside the counted rows, read-only cells, and clicks
        /// while the bit panel is open.
        /// </summary>
        private void treeGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != (int)EnumRowType.setValue) { return; }

            if (e.RowIndex < 0 || e.RowIndex >= this.GetTreeViewGridAllRowCount()) { return; }
            this.treeGridView.CurrentCell = this.treeGridView[e.ColumnIndex, e.RowIndex];
            if (this.treeGridView.CurrentCell.ReadOnly) { return; }
            if (flPanelBitString.Visible) { return; }

            this.treeGridView.BeginEdit(true);
        }

        /// <summary>
        /// Only the drop-down text editor is kept. Other editors such as combo or numeric cells
        /// leave the field unchanged.
        /// </summary>
        private void treeGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxDropDownEditingControl)
            {
                this.textBoxDropDownCell = (DataGridViewTextBoxDropDownEditingControl)e.Control;
            }
        }

        /// <summary>
        /// Releases the captured drop-down editor when an edit ends, then normalizes float text.
        /// For example, "1.50" is redisplayed as "1.5", so the value shown is the one that will be
        /// converted on OK.
        /// </summary>
        private void treeGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.treeGridView[e.ColumnIndex, e.RowIndex] is DataGridViewTextBoxDropDownCell && this.textBoxDropDownCell != null)
            {
                this.textBoxDropDownCell = null;
            }

            if (e.ColumnIndex == (int)EnumRowType.setValue)
            {
                if (!this.dicEDSParamsKeyPerRow.ContainsKey(e.RowIndex)) { return; }
                var param = EDSDataManager.Instance.GetEDSData(edsFileKey, EnumEDSImportType.ProjectRegistered);
                EDSDATA_PARAMS edsParams = param.GetParam(this.dicEDSParamsKeyPerRow[e.RowIndex].ParamsName);


                EnumEDSInputMethodType type = EDSDATAHelper.GetInputDataType(edsParams.data_type);
                bool isUsingEnum = EDSDATAHelper.IsUsingEnum(param, edsParams, edsParams.data_type);

                if (type == EnumEDSInputMethodType.doubleInput)
                {
                    string editTextData = this.treeGridView[e.ColumnIndex, e.RowIndex].Value.ToString();
                    this.treeGridView[e.ColumnIndex, e.RowIndex].Value = this.GetFormatedFloatValue(editTextData);
                }
            }
        }

        /// <summary>
        /// Returns the input unchanged unless it both looks like a floating-point value and parses
        /// as a float, in which case it is reformatted with the "G" pattern.
        /// </summary>
        private string GetFormatedFloatValue(string srcValue)
        {
            string retStr = srcValue;

            float outFloat;
            if (CommonGlobalFunctions.IsFloatingPointValue(srcValue) && float.TryParse(srcValue, out outFloat))
            {
                retStr = this.GetFormatedFloatValue(outFloat);
            }

            return retStr;
        }

        /// <summary>
        /// "G" gives the shortest general form under the current culture, for example 2.0f gives
        /// "2".
        /// </summary>
        private string GetFormatedFloatValue(float srcValue)
        {
            return srcValue.ToString("G");
        }

        /// <summary>
        /// Rejects invalid Set Value input only while a cell is being edited and has changed,
        /// checking the rule for its input method. Text input must be "0x" hex within the type's
        /// range, enum input must be "key:comment" with the key in range, and float input must
        /// parse and lie within range.
        /// </summary>
        private void treeGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == (int)EnumRowType.setValue)
            {
                if (!treeGridView.IsCurrentCellInEditMode) { return; }
                if (!treeGridView.IsCurrentCellDirty) { return; }
                if (!this.dicEDSParamsKeyPerRow.ContainsKey(e.RowIndex)) { return; }

                var param = EDSDataManager.Instance.GetEDSData(edsFileKey, EnumEDSImportType.ProjectRegistered);
                EDSDATA_PARAMS edsParams = param.GetParam(this.dicEDSParamsKeyPerRow[e.RowIndex].ParamsName);


                EnumEDSInputMethodType type = EDSDATAHelper.GetInputDataType(edsParams.data_type);
                bool isUsingEnum = EDSDATAHelper.IsUsingEnum(param, edsParams, edsParams.data_type);


                
                // Define error raising to reduce redundancies
                Action raiseOK = () => { this.treeGridView.CancelEdit(); e.Cancel = true; };

                
                try
                {

                    // Hex text rows: the text must start with "0x", and types other than BYTE,
                    // UINT and UDINT are rejected outright.
                    if (type == EnumEDSInputMethodType.textBox)
                    {
                        string editTextData = e.FormattedValue.ToString();

                        if (!editTextData.StartsWith("0x", StringComparison.InvariantCulture))
                        {
                            raiseOK();
                            return;
                        }

                        long min, max;
                        
						// When the EDS gives no limit, the full range of the type applies: 0 to
						// 255 for BYTE, 0 to 65535 for UINT, and 0 to 4294967295 for UDINT.
						switch (edsParams.data_type)
						{
							case EnumEDSDataType.BYTE:
								min = edsParams.min == null ? 0 : edsParams.min;
								max = edsParams.max == null ? 255 : edsParams.max;
								break;
							case EnumEDSDataType.UINT:
								min = edsParams.min == null ? 0 : edsParams.min;
								max = edsParams.max == null ? 65535 : edsParams.max;
								break;
							case EnumEDSDataType.UDINT:
								min = edsParams.min == null ? 0 : edsParams.min;
								max = edsParams.max == null ? 4294967295 : edsParams.max;
								break;
							default:
								raiseOK();
								return;
						}

                        // A parse failure returns the -1 sentinel and is rejected. For example,
                        // "0x1FF" on a BYTE parses to 511, which is above 255 and is rejected
                        // below.
                        long iv = (long)EtherNetIPManager.Instance.FuncGlobalParseValue(editTextData, -1L);
                        if (iv == -1)
                        {
                            raiseOK();
                            return;
                        }

                        if (iv < min || max < iv)
                        {
                            raiseOK();
                            return;
                        }
                    }
                    else if (type == EnumEDSInputMethodType.integerInput && isUsingEnum)
                    {
                        decimal min = this.GetAdjustedMinValue(edsParams);
                        decimal max = this.GetAdjustedMaxValue(edsParams);

                        string[] EditText = e.FormattedValue.ToString().Split(':');

                        if (EditText.Length < 2)
                        {
                            raiseOK();
                            return;
                        }

                        dynamic tempValue = EDSDATAHelper.ParseValue(EditText[0], typeof(long));

                        if (tempValue == null)
                        {
                            raiseOK();
                            return;
                        }

                        decimal value = (decimal)tempValue;

                        if (value < min || max < value)
                        {
                            raiseOK();
                            return;
                        }
                    }
                    else if (type == EnumEDSInputMethodType.doubleInput)
                    {

                        float value;
                        if (!float.TryParse(e.FormattedValue.ToString(), out value))
                        {
                            raiseOK();
                            return;
                        }

                        float min = this.GetAdjustedMinValueForFloat(edsParams);
                        float max = this.GetAdjustedMaxValueForFloat(edsParams);


                        if (value < min || max < value)
                        {
                            raiseOK();
                            return;
                        }
                    }
                }
                catch (Exception exc)
                {
                    EtherNetIPManager.Instance.ActAddErrorLog(exc.Message, exc.StackTrace);
                    raiseOK();
                }

            }
        }
        #endregion

        #region btnControl 
        /// <summary>
        /// Runs in two passes. First every mapped row is validated, and the first failure shows a
        /// message and keeps the dialog open. Then each row's bytes are written into an array of
        /// allByteDataSize bytes at the row's layout bit offset and bit size. Success stores the
        /// result and closes the dialog with OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            var param = EDSDataManager.Instance.GetEDSData(edsFileKey, EnumEDSImportType.ProjectRegistered);

            int row = this.GetTreeViewGridAllRowCount();

            for (int rowIndex = 0; rowIndex < row; rowIndex++)
            {
                if (!this.dicEDSParamsKeyPerRow.ContainsKey(rowIndex)) { continue; }

                EDSDATA_PARAMS edsParams = param.GetParam(this.dicEDSParamsKeyPerRow[rowIndex].ParamsName);

                string strErrorMsg;
                if (!this.ValidateValueCell(param, edsParams, rowIndex, out strErrorMsg))
                {
                    MessageBox.Show(strErrorMsg, EtherNetIPManager.Instance.FuncGetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Unmapped heading rows are skipped, and bytes no parameter covers remain zero.
            byte[] retByteArray = new byte[allByteDataSize];

            try
            {
                for (int rowIndex = 0; rowIndex < row; rowIndex++)
                {
                    if (!dicEDSParamsKeyPerRow.ContainsKey(rowIndex)) { continue; }

                    string paramsName = dicEDSParamsKeyPerRow[rowIndex].ParamsName;

                    EDSDATA_PARAMS edsParams = param.GetParam(paramsName);
                    byte[] value = GetValueCell(param, edsParams, rowIndex);

                    // A null from GetValueCell (for example, a binary row with no stored bytes)
                    // aborts the whole write through the catch below.
                    if (value == null) { throw new Exception("EtherNetIPParameterDataDialog : Error GetValueCell"); }

                    int listIndex = dicEDSParamsKeyPerRow[rowIndex].ParamsIndex;
                    int bitOffset = listEDSBinInfoData[listIndex].BitOffset;
                    int bitDataSize = listEDSBinInfoData[listIndex].BitDataSize;

                    // The bit offset is turned into a start byte only for the size check below.
                    // WriteToByteArray receives the bit offset itself.
                    int startByte = bitOffset / EtherNetIPParameterDataDialog.ToByteDivValue;

                    // A value that runs past the array end, such as a longer variable-size entry,
                    // grows the array instead of being cut off. For example, with allByteDataSize
                    // 10 and a 5-byte value at bit 64 (byte 8), 13 bytes are needed, so the array
                    // grows to 13 and bitDataSize becomes 40.
                    if (retByteArray.Length < startByte + value.Length)
                    {
                        // For STRINGI data, the value's byte length must lie within the
                        // parameter's min and max before the array may grow.
                        if ((int)edsParams.data_type == (int)EnumEDSDataType.STRINGI /* 222 */)
                        {
                            int _min = edsParams.min;
                            int _max = edsParams.max;

                            if (value.Length < _min || value.Length > _max)
                            {
                                throw new Exception(string.Format("EtherNetIPParameterDataDialog : byte array size over. Min:{0} Max:{1}, Current:{2}", _min, _max, value.Length));
                            }
                        }


						int requireSize = startByte + value.Length;
						// The grown array may not exceed EDSMaxParamsDataSize. Exceeding it ends
						// in the error message below.
						if (requireSize > EDSConstants.EDSMaxParamsDataSize)
						{
							throw new Exception(string.Format("EtherNetIPParameterDataDialog : byte array {0} size over.", requireSize));
						}
						var temp = new byte[requireSize];

                        Array.Copy(retByteArray, temp, retByteArray.Length);
                        retByteArray = temp;

                        bitDataSize = value.Length * EtherNetIPParameterDataDialog.ToByteDivValue;
                    }

                    EDSDATAHelper.WriteToByteArray(value, retByteArray, bitOffset, bitDataSize);
                }
            }
            catch (Exception exc)
            {
                EtherNetIPManager.Instance.ActAddErrorLog(exc.Message, exc.StackTrace);
                MessageBox.Show(EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_ERROR_9", "Data generation failed."), EtherNetIPManager.Instance.FuncGetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Clearing the row map after storing the result means later grid events find no mapped
            // rows.
            this.resultByteValueList = new List<byte>(retByteArray);
            this.DialogResult = DialogResult.OK;

            this.dicEDSParamsKeyPerRow.Clear();
        }

        /// <summary>
        /// Sets Cancel explicitly and closes, so resultByteValueList stays unset and GetParam
        /// returns an empty list.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        /// <summary>
        /// A single click on the Set Value column starts editing, because the grid allows editing
        /// only when it is started programmatically.
        /// </summary>
        private void treeGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == (int)EnumRowType.setValue)
            {
                this.treeGridView.BeginEdit(true);
            }
        }

        #region CreateEDSData 

        /// <summary>
        /// 데이터에 대한 바이너리 정보 (Bit단위 사용)
        /// </summary>
        /// <param name="dataByteSize">byte 단위</param>
        private void CreateEDSBinInfo(EDSDATA edsData, int dataByteSize, out int allReadByteSize, out List<EDSBinInfoData> retList)
        {
            // Lays out a block that has no format: one 8-bit placeholder entry per byte, named
            // UnDefinedByteData1, UnDefinedByteData2 and so on. A matching placeholder parameter
            // is created in the EDS data for each. For example, 3 bytes give offsets 0, 8 and 16
            // and a total of 3 bytes, and 0 bytes give an empty layout.
            retList = new List<EDSBinInfoData>();
            allReadByteSize = 0;
            int curBitOffset = 0;

            // Placeholders from any earlier layout are removed first, so only this layout's names
            // exist.
            edsData.RemoveAllUndefindByteDataOfEDSDATA_PARAMS();

            for (int i = 0; i < dataByteSize; i++)
            {
                string key = EnumEDSDataType.UnDefinedByteData.ToString() + (i + 1).ToString();

                edsData.CreateUndefindByteDataOfEDSDATA_PARAMS(key);
                retList.Add(new EDSBinInfoData(curBitOffset, EtherNetIPParameterDataDialog.ToByteDivValue, EnumEDSDataType.UnDefinedByteData, key)); // byte -> bit

                curBitOffset += EtherNetIPParameterDataDialog.ToByteDivValue;
            }

            allReadByteSize = curBitOffset / EtherNetIPParameterDataDialog.ToByteDivValue;
        }

        /// <summary>
        /// Parameter(Connection파라미터)에 대한 바이너리 정보(Bit단위 사용)
        /// </summary>
        private void CreateEDSBinInfo(string edsParamsName, EDSDATA_PARAMS edsParams, out int allReadByteSize, out List<EDSBinInfoData> retList)
        {
            // Lays out a single parameter at offset 0 with data_size × 8 bits. For example,
            // data_size 4 gives 32 bits and 4 bytes. Without a data_size the list is empty and the
            // size is 0.
            retList = new List<EDSBinInfoData>();

            allReadByteSize = 0;
            int curBitOffset = 0;

            if (edsParams.data_size.HasValue)
            {
                int dataSize = (int)edsParams.data_size.Value * EtherNetIPParameterDataDialog.ToByteDivValue;
                retList.Add(new EDSBinInfoData(curBitOffset, dataSize, edsParams.data_type, edsParamsName));
                allReadByteSize += dataSize / ToByteDivValue;
            }
        }

        /// <summary>
        /// Return of 'false' indicates a format that is not included in the standard EDS file, so error handling is required.
        /// </summary>
        private bool CreateEDSBinInfo(EDSDATA edsData, string targetConfigFormat, out int allReadByteSize, out List<EDSBinInfoData> retList)
        {
            // Builds the layout from the assembly's flattened member list, one entry per member in
            // order, with each offset the sum of the bit sizes before it. For example, members
            // Param1 (16 bits), padding (8 bits) and Param2 (8 bits) give offsets 0, 16 and 24 and
            // 4 bytes in total. The total must be a whole number of bytes and must equal the
            // assembly size when one is given.
            retList = new List<EDSBinInfoData>();
            allReadByteSize = 0;
            int curBitOffset = 0;

            edsData.RemoveAllUndefindByteDataOfEDSDATA_PARAMS();

            EDSDATA_ASSEMBLY _assem = edsData.GetAssembly(targetConfigFormat);

            List<string> assemParametersList = new List<string>();
            List<uint?> assemParameters_sizeList = new List<uint?>();

            GetParamsListFromAssembly(edsData, _assem, out assemParametersList, out assemParameters_sizeList);

            // An assembly whose members are all empty references cannot be laid out, so false is
            // returned for the caller to handle.
            if (AreAllMemberReferencesEmpty(assemParametersList)) { return false; }

            int i;
            for (i = 0; i < assemParametersList.Count; i++)
            {
                string edsParamKey = assemParametersList[i];

                // Dummy bit parameter
                if (string.IsNullOrEmpty(edsParamKey))
                {
                    // Empty keys are padding of the listed bit size. They get an untyped, unnamed
                    // entry, which has no row and is written as nothing.
                    uint? assembParam_size = assemParameters_sizeList[i];

                    int dummyBitSizeValue = (int)assembParam_size.Value;

                    retList.Add(new EDSBinInfoData(curBitOffset, dummyBitSizeValue, EnumEDSDataType.NotSpecified, string.Empty));
                    curBitOffset += dummyBitSizeValue;
                    continue;
                }

                // Keys that neither IsPramX nor IsAssemX accept become placeholder parameters
                // covering their listed bit size, so they can be shown and edited as raw bytes.
                if (!EDSDATAHelper.IsPramX(edsParamKey) && !EDSDATAHelper.IsAssemX(edsParamKey))
                {
                    uint? edsParamSizeValue = assemParameters_sizeList[i];

                    int sizeValue = (int)edsParamSizeValue.Value;

                    edsData.CreateUndefindByteDataOfEDSDATA_PARAMS(edsParamKey);
                    retList.Add(new EDSBinInfoData(curBitOffset, sizeValue, EnumEDSDataType.UnDefinedByteData, edsParamKey)); // byte -> bit

                    curBitOffset += sizeValue;
                    continue;
                }

                List<Tuple<EDSDATA_PARAMS, uint>> listFindParams = new List<Tuple<EDSDATA_PARAMS, uint>>();
                List<Tuple<uint, uint>> listSpaceParams = new List<Tuple<uint, uint>>();

                if (EDSDATAHelper.IsAssemX(edsParamKey))
                {
                    edsData.GetParamFormRecursiveAssem(edsParamKey, ref listFindParams, ref listSpaceParams);
                }
                else
                {
                    listFindParams.Add(Tuple.Create<EDSDATA_PARAMS, uint>(edsData.GetParam(edsParamKey), 0));
                }

                // Space entries pair a position with a bit count. Positions are counted over
                // spaces and parameters together, so a space found at the current position shifts
                // the offset and uses up a position before the parameter. Spaces left at the final
                // position are added after the loop.
                int paramsSumIndex = 0;
                foreach (var temp in listFindParams)
                {
                    foreach (var temp1 in listSpaceParams)
                    {
                        if ((long)temp1.Item1 == paramsSumIndex)
                        {
                            curBitOffset += (int)temp1.Item2;
                            paramsSumIndex++;
                            break;
                        }
                    }
                    paramsSumIndex++;


                    EDSDATA_PARAMS edsParams = temp.Item1;
                    uint spaceBit = temp.Item2;

                    if (edsParams == null) { throw new Exception(string.Format("CreateEDSBinInfo : The '{0}' key does not exist.", edsParamKey)); }

                    int sizeValue;
                    // The size is chosen in this order: a nonzero bit size from the recursive
                    // search, then data_size × 8 for variable types (0 when absent), then the
                    // assembly's listed size for member i.
                    if (spaceBit != 0)
                    {
                        sizeValue = (int)spaceBit;
                    }
                    else if (EDSDATAHelper.IsVariableDataType(edsParams.data_type))  // Unable to be determined <= Arbitrary size to be defined in the setParameter dialog
                    {
                        sizeValue = 0;
                        if (edsParams.data_size.HasValue)
                        {
                            sizeValue = (int)edsParams.data_size.Value * ToByteDivValue;
                        }
                    }
                    else
                    {
                        uint? edsParamSizeValue = assemParameters_sizeList[i];
                        sizeValue = (int)edsParamSizeValue.Value;
                    }

                    retList.Add(new EDSBinInfoData(curBitOffset, sizeValue, edsParams.data_type, edsParams.paramKey));

                    curBitOffset += sizeValue;
                }

                foreach (var temp in listSpaceParams)
                {
                    if ((long)temp.Item1 == paramsSumIndex)
                    {
                        curBitOffset += (int)temp.Item2;
                        break;
                    }
                }
            }

            int sum = curBitOffset;
            // For example, a total of 36 bits is not whole bytes and throws, while 32 bits gives 4
            // bytes.
            if (sum % EtherNetIPParameterDataDialog.ToByteDivValue != 0) { throw new Exception("CreateEDSBinInfo : The data size of a bit is not a multiple of 8."); }

            allReadByteSize = sum / EtherNetIPParameterDataDialog.ToByteDivValue;


            // When the assembly states a size, the summed parameter sizes must match it exactly,
            // or the layout is refused.
            if (_assem.size.HasValue && _assem.size != allReadByteSize)
            {
                uint sizeValue = _assem.size == null ? 0 : (uint)_assem.size;
                throw new Exception(string.Format("CreateEDSBinInfo : The data size of the assembly({0}bytes) and the total data size of each parameter({1}bytes) are different.", sizeValue, allReadByteSize));
            }

            return true;
        }

        /// <summary>
        /// Various data types are not supported
        /// </summary>
        private static void CheckEDSDataType(int allReadByteSize, List<EDSBinInfoData> listBinInfo)
        {
            // Rejects layouts the editor cannot handle. Every entry's data type must be supported.
            // A variable-size type may appear only as the last entry, because its length can
            // change. The total must not exceed EDSMaxParamsDataSize.
            int cnt = 0;
            foreach (var temp in listBinInfo)
            {
                if (!EDSDATAHelper.IsSupportedDataType(temp.DataType))
                {
                    throw new Exception(string.Format("CheckEDSDataType : This({0},{1}) is a data type that is not supported.", cnt, temp.DataType.ToString()));
                }
                cnt++;
            }

            EDSBinInfoData[] arrayBinData = listBinInfo.ToArray();
            // The loop stops one short of the end, so a variable type in the final entry is
            // allowed.
            for (int i = 0; i < arrayBinData.Length - 1; i++)
            {
                if (EDSDATAHelper.IsVariableDataType(arrayBinData[i].DataType))
                {
                    throw new Exception(string.Format("CheckEDSDataType : There are variable datatypes({0}) in the middle of the data.", arrayBinData[i].DataType.ToString()));
                }
            }

            if (allReadByteSize > EDSConstants.EDSMaxParamsDataSize) { throw new Exception("CheckEDSDataType : The size of the binary data exceeds 400 bytes."); }
        }
        #endregion

        #region SetMinMaxDefaultValue 
        private void GetMinMaxDefalutValue(EDSDATA_PARAMS edsParams, out string min, out string max, out string defalutValue)
        {
            // Type code 202 (REAL) keeps its limits and default as text, so they are shown without
            // conversion.
            if ((int)edsParams.data_type == (int)EnumEDSDataType.REAL /* 202 */ )
            {
                min = edsParams.strMin;
                max = edsParams.strMax;
                defalutValue = edsParams.strDefalutDataValue;
                return;
            }

            // All other types are formatted from their numeric limits and default by the data
            // type's string conversion.
            min = EDSDATAHelper.ConvertToString(edsParams.min, edsParams.data_type);
            max = EDSDATAHelper.ConvertToString(edsParams.max, edsParams.data_type);
            defalutValue = EDSDATAHelper.ConvertToString(edsParams.default_data_values, edsParams.data_type);
        }
        #endregion

        #region LoadEDSData 
        /// <summary>
        /// Used when the connection gives no format but a data size exists: every incoming byte
        /// becomes its own editable row, numbered from 1. Each row's layout index equals its list
        /// position.
        /// </summary>
        private void LoadEDSFormatForNoFormatAndSizeExists()
        {
            var param = EDSDataManager.Instance.GetEDSData(edsFileKey, EnumEDSImportType.ProjectRegistered);

            CreateEDSBinInfo(param, setValueByteArray.Length, out allByteDataSize, out listEDSBinInfoData);
            CheckEDSDataType(allByteDataSize, listEDSBinInfoData);

            treeGridView.SuspendLayout();

            try
            {
                for (int listIndex = 0; listIndex < listEDSBinInfoData.Count; listIndex++)
                {
                    string paramsName = listEDSBinInfoData[listIndex].ParamsName;

                    EDSDATA_PARAMS edsParams = param.GetParam(paramsName);

                    string minStr, maxStr, defalutValueStr;

                    GetMinMaxDefalutValue(edsParams, out minStr, out maxStr, out defalutValueStr);

                    treeGridView.Nodes.Add(listIndex + 1, edsParams.name, string.Empty, minStr, maxStr, defalutValueStr, edsParams.helpString);
                    // The row just added is the last counted row, so count − 1 is its index for
                    // the cell and the row map.
                    this.SetValueCell(param, paramsName, listIndex, edsParams, this.GetTreeViewGridAllRowCount() - 1);
                }
            }
            finally
            {
                treeGridView.ResumeLayout();
            }
        }

        /// <summary>
        /// The connection's target config format is read as a parameter key. The block is that
        /// single parameter, shown as one row that maps to layout entry 0.
        /// </summary>
        private void LoadEDSFormatForParam()
        {
            var param = EDSDataManager.Instance.GetEDSData(edsFileKey, EnumEDSImportType.ProjectRegistered);

            string paramsKey = param.GetConnectionManager(edsConnectionKey).TargetConfigFormat; // <============ Key of params

            EDSDATA_PARAMS _DATA_PARAM = param.GetParam(paramsKey);

            CreateEDSBinInfo(paramsKey, _DATA_PARAM, out allByteDataSize, out listEDSBinInfoData);
            CheckEDSDataType(allByteDataSize, listEDSBinInfoData);

            int listIndex = 1;
            string minStr, maxStr, defalutValueStr;
            GetMinMaxDefalutValue(_DATA_PARAM, out minStr, out maxStr, out defalutValueStr);
            treeGridView.Nodes.Add(listIndex, _DATA_PARAM.name, string.Empty, minStr, maxStr, defalutValueStr, _DATA_PARAM.helpString);

            this.SetValueCell(param, paramsKey, 0, _DATA_PARAM, this.GetTreeViewGridAllRowCount() - 1);
        }

        /// <summary>
        /// Builds the assembly layout and checks it. It then fills the grid flat when the EDS
        /// defines no groups, or under group headings otherwise. It returns false only when the
        /// layout builder refuses the assembly.
        /// </summary>
        private bool LoadEDSFormatForAssem()
        {
            var param = EDSDataManager.Instance.GetEDSData(edsFileKey, EnumEDSImportType.ProjectRegistered);

            EDSDATA_CONNECTIONMANAGER _EDS_CONNECTIONMANAGER = param.GetConnectionManager(edsConnectionKey);

            if (!CreateEDSBinInfo(param, _EDS_CONNECTIONMANAGER.TargetConfigFormat, out allByteDataSize, out listEDSBinInfoData))
            {
                return false;
            }

            CheckEDSDataType(allByteDataSize, listEDSBinInfoData);

            if (param.GetKeyListFromGroups().Count == 0)
            {
                LoadEDSFormatForAssemNoGroup(param, _EDS_CONNECTIONMANAGER.TargetConfigFormat);
                return true;
            }

            LoadEDSormatForAssemExistGrup(param, _EDS_CONNECTIONMANAGER.TargetConfigFormat);

            return true;

        }

        /// <summary>
        /// Shows the assembly members as a flat list. It uses the same flattened member list as the
        /// layout builder, so position listIndex here is layout entry listIndex. Members that
        /// GetParam cannot resolve (null) add no row but still advance the index, which keeps later
        /// rows aligned.
        /// </summary>
        private void LoadEDSFormatForAssemNoGroup(EDSDATA edsData, string targetConfigFormat)
        {
            treeGridView.SuspendLayout();

            try
            {
                int parameterSequenceNumbering = 1;
                EDSDATA_ASSEMBLY assemParams = edsData.GetAssembly(targetConfigFormat);

                List<string> parametersList = new List<string>();
                List<uint?> parameters_sizeList = new List<uint?>();

                GetParamsListFromAssembly(edsData, assemParams, out parametersList, out parameters_sizeList);

                int listIndex = 0;

                foreach (string item in parametersList)
                {
                    EDSDATA_PARAMS edsParams = edsData.GetParam(item);

                    if (edsParams == null)
                    {
                        listIndex++;
                        continue;
                    }

                    string minStr, maxStr, defalutValueStr;
                    GetMinMaxDefalutValue(edsParams, out minStr, out maxStr, out defalutValueStr);

                    treeGridView.Nodes.Add(parameterSequenceNumbering++, edsParams.name, string.Empty, minStr, maxStr, defalutValueStr, edsParams.helpString);

                    SetValueCell(edsData, item, listIndex, edsParams, this.GetTreeViewGridAllRowCount() - 1);

                    listIndex++;
                }
            }
            finally
            {
                treeGridView.ResumeLayout();
            }
        }

        /// <summary>
        /// Shows the assembly members grouped under bold, read-only heading rows, one heading per
        /// group that has at least one member in this assembly. Every member placed under a group
        /// is removed from the leftover list. The leftovers, skipping empty padding names, are
        /// added at the top level after all groups.
        /// </summary>
        private void LoadEDSormatForAssemExistGrup(EDSDATA edsData, string targetConfigFormat)
        {
            int parameterSequenceNumbering = 1;
            EDSDATA_ASSEMBLY assemParams = edsData.GetAssembly(targetConfigFormat);

            List<string> parametersList = new List<string>();
            List<uint?> parameters_sizeList = new List<uint?>();

            GetParamsListFromAssembly(edsData, assemParams, out parametersList, out parameters_sizeList);

            List<string> exParametersList = new List<string>(parametersList);
            // Despite its name, this list holds each member's original position 0 to n−1, removed
            // in step with exParametersList. Each leftover therefore keeps its own layout index.
            List<int> exParameters_sizeList = Enumerable.Range(0, exParametersList.Count).ToList<int>();

            treeGridView.SuspendLayout();

            try
            {
                foreach (var group in edsData.GetKeyListFromGroups())
                {
                    EDSDATA_GROUP edsGroup = edsData.GetGroup(group);

                    List<uint> paramsList = new List<uint>();

                    // The group's parameter numbers not yet shown. Once every one has been placed,
                    // the scan of this group's names stops early.
                    foreach (var temp in edsGroup.parameters_numbers)
                    {
                        paramsList.Add(temp);
                    }

                    List<string> edsParamsNameList = new List<string>();
                    List<int> edsParamsIndexList = new List<int>();

                    GetParamsListFromGroups(edsData, parametersList, group, out edsParamsNameList, out edsParamsIndexList);

                    if (edsParamsIndexList.Count != 0)
                    {
                        int compareNum = 0;

                        // Headings are only added for groups that still have an unplaced member in
                        // the assembly, so a group with nothing to show leaves no empty heading.
                        for (int i = 0; i < edsParamsNameList.Count; i++)
                        {
                            if (exParametersList.Contains(edsParamsNameList[i]))
                            {
                                compareNum++;
                            }
                        }

                        if (compareNum != 0)
                        {
                            TreeGridNode mainGroup = treeGridView.Nodes.Add(parameterSequenceNumbering++, edsGroup.group_name_string, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

                            Font tempFont = new Font(this.Font, FontStyle.Bold);

                            mainGroup.Cells[(int)EnumRowType.parameterName].Style.Font = tempFont;
                            // Headings get no row map entry and are read-only, so no value can be
                            // entered on them and the OK handler skips them.
                            mainGroup.ReadOnly = true;

                            for (int i = 0; i < edsParamsNameList.Count; i++)
                            {
                                if (exParametersList.Contains(edsParamsNameList[i]))
                                {
                                    EDSDATA_PARAMS edsParams = edsData.GetParam(edsParamsNameList[i]);
                                    string minStr, maxStr, defalutValueStr;
                                    GetMinMaxDefalutValue(edsParams, out minStr, out maxStr, out defalutValueStr);

                                    // no, parameter name, set value?, minimum, maximum, default, explanation
                                    var childGroup1 =
                                        mainGroup.Nodes.Add(
                                            parameterSequenceNumbering++,
                                            edsParams.name,
                                            string.Empty,
                                            minStr, maxStr, defalutValueStr,
                                            edsParams.helpString);

                                    SetValueCell(
                                        edsData,
                                        edsParamsNameList[i],
                                        edsParamsIndexList[i],
                                        edsParams,
                                        this.GetTreeViewGridAllRowCount() - 1);

                                    // Only the first matching leftover is removed per placed name.
                                    // A parameter listed twice in the assembly therefore loses one
                                    // leftover copy per placement.
                                    int removeItemIndex = -1;
                                    for (int j = 0; j < exParametersList.Count; j++)
                                    {
                                        if (exParametersList[j] == edsParamsNameList[i])
                                        {
                                            removeItemIndex = j;
                                            break;
                                        }
                                    }

                                    if (removeItemIndex != -1)
                                    {
                                        exParametersList.RemoveAt(removeItemIndex);
                                        exParameters_sizeList.RemoveAt(removeItemIndex);
                                    }

                                    int? paramNumber = edsParams.GetParamNumber();
                                    if (paramNumber != null)
                                    {
                                        paramsList.Remove((uint)paramNumber);
                                    }

                                    if (paramsList.Count < 1) { break; }
                                }
                            }
                        }
                    }
                }

                // no, parameter name, set value?, minimum, maximum, default, explanation
                for (int i = 0; i < exParametersList.Count; i++)
                {
                    if (string.IsNullOrEmpty(exParametersList[i])) { continue; }

                    EDSDATA_PARAMS edsParams = edsData.GetParam(exParametersList[i]);
                    string minStr, maxStr, defalutValueStr;
                    GetMinMaxDefalutValue(edsParams, out minStr, out maxStr, out defalutValueStr);

                    treeGridView.Nodes.Add(
                        parameterSequenceNumbering++,
                        edsParams.name,
                        string.Empty,
                        minStr, maxStr, defalutValueStr,
                        edsParams.helpString);


                    SetValueCell(
                        edsData,
                        exParametersList[i],
                        exParameters_sizeList[i],
                        edsParams,
                        this.GetTreeViewGridAllRowCount() - 1);
                }
            }
            finally
            {
                treeGridView.ResumeLayout();
            }
        }

        /// <summary>
        /// Finds where a group's parameters sit in the flattened assembly list. For each group
        /// number n, both "Param{n}" and "ProxyParam{n}" are looked up, and every matching position
        /// is added, so a parameter present twice gives two entries. An unknown or null group gives
        /// empty lists.
        /// </summary>
        private void GetParamsListFromGroups(EDSDATA edsdata, List<string> assemParametersList, string groupKey, out List<string> edsParamsNameList, out List<int> edsParamsIndexList)
        {
            edsParamsNameList = new List<string>();
            edsParamsIndexList = new List<int>();

            if (!edsdata.ContainGroup(groupKey)) { return; }

            EDSDATA_GROUP group = edsdata.GetGroup(groupKey);

            if (group == null) { return; }

            foreach (uint number in group.parameters_numbers)
            {
                string paramsKey = string.Format("Param{0}", number);

                List<int> indexList;
                if (edsdata.ContainParamInAssemby(paramsKey, assemParametersList, out indexList))
                {
                    foreach (int findIndex in indexList)
                    {
                        edsParamsNameList.Add(paramsKey);
                        edsParamsIndexList.Add(findIndex);
                    }
                }

                paramsKey = string.Format("ProxyParam{0}", number);

                if (edsdata.ContainParamInAssemby(paramsKey, assemParametersList, out indexList))
                {
                    foreach (int findIndex in indexList)
                    {
                        edsParamsNameList.Add(paramsKey);
                        edsParamsIndexList.Add(findIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the Set Value cell for one row from the incoming bytes at the row's layout offset
        /// and size (both in bits), choosing the cell kind by input method. It then records the
        /// row's parameter name and layout index, replacing any earlier entry for that row.
        /// </summary>
        private void SetValueCell(EDSDATA edsData, string edsParamsName, int edsParamsIndex, EDSDATA_PARAMS edsParams, int rowIndex)
        {
            int columnIndex = (int)EnumRowType.setValue;

            EnumEDSInputMethodType type = EDSDATAHelper.GetInputDataType(edsParams.data_type);
            bool isUsingEnum = EDSDATAHelper.IsUsingEnum(edsData, edsParams, edsParams.data_type);

            int readStartByte = listEDSBinInfoData[edsParamsIndex].BitOffset;
            int readBytes = listEDSBinInfoData[edsParamsIndex].BitDataSize;

            switch (type)
            {
                case EnumEDSInputMethodType.comboBoxBool:
                    var comboCell = new DataGridViewComboBoxCell();
                    comboCell.FlatStyle = FlatStyle.Flat;

                    // The stored value is read as one byte. In enum mode the combo item whose key
                    // equals that byte's decimal text is selected. Otherwise 0 shows FALSE and any
                    // other value shows TRUE.
                    byte defalutByteValue = (byte)EDSDATAHelper.ConvertToValueFromByteArray(edsParams.data_type, setValueByteArray, readStartByte, readBytes);

                    // ENUM 인 경우
                    if (isUsingEnum)
                    {
                        EDSDATA_ENUM enums = edsData.GetEnums(edsParams.GetParamNumber().Value);
                        foreach (string key in enums.GetKeys())
                        {
                            string combo = string.Format("{0}:{1}", key, enums.GetCommnet(key));

                            comboCell.Items.Add(combo);

                            if (key == defalutByteValue.ToString())
                            {
                                comboCell.Value = combo;
                            }
                        }

                    }
                    else
                    {
                        comboCell.Items.Add(strTrue);
                        comboCell.Items.Add(strFalse);

                        if (defalutByteValue == 0)
                        {
                            comboCell.Value = strFalse;
                        }
                        else
                        {
                            comboCell.Value = strTrue;
                        }
                    }

                    treeGridView[columnIndex, rowIndex] = comboCell;
                    treeGridView[columnIndex, rowIndex].ReadOnly = false;

                    break;
                case EnumEDSInputMethodType.binaryEditor:
                    // Binary data is copied by whole bytes, so its bit offset must fall on a byte
                    // boundary.
                    if (readStartByte % ToByteDivValue != 0) { throw new Exception("The read position of the binary data is not a multiple of 8."); }
                    int startByte = readStartByte / ToByteDivValue;

                    var dataInputCell = new DataGridViewButtonCell();
                    dataInputCell.Value = "Data Input";

                    uint totalSizeValue;
                    // Length comes from the remaining incoming bytes after the start for variable
                    // types, otherwise from data_size, otherwise from the type's fixed size. For
                    // example, with 20 incoming bytes and a variable row starting at byte 12, the
                    // row gets 8 bytes.
                    if (EDSDATAHelper.IsVariableDataType(edsParams.data_type))
                    {
                        totalSizeValue = (uint)(this.setValueByteArray.Length - startByte);
                    }
                    else if (edsParams.data_size.HasValue)
                    {
                        totalSizeValue = edsParams.data_size.Value;
                    }
                    else
                    {
                        totalSizeValue = (uint)EDSDATAInfo.GetDataSize(edsParams.data_type);
                    }

                    int totalByteSize = (int)totalSizeValue;

                    byte[] _return = new byte[totalByteSize];
                    Array.Copy(this.setValueByteArray, startByte, _return, 0, _return.Length);

                    // Replace new data cell
                    treeGridView[columnIndex, rowIndex] = dataInputCell;

                    if (dicCurrentBynaryDataValuePerRow.ContainsKey(rowIndex))
                    {
                        dicCurrentBynaryDataValuePerRow[rowIndex] = _return;
                    }
                    else
                    {
                        dicCurrentBynaryDataValuePerRow.Add(rowIndex, _return);
                    }
                    break;
                case EnumEDSInputMethodType.doubleInput:
                    var stringCellFloat = new DataGridViewTextBoxCell();
                    // The float value is shown in the same "G" form that CellEndEdit applies after
                    // edits.
                    float fvalue = (float)EDSDATAHelper.ConvertToValueFromByteArray(edsParams.data_type, setValueByteArray, readStartByte, readBytes);
                    stringCellFloat.Value = this.GetFormatedFloatValue(fvalue);

                    stringCellFloat.MaxInputLength = TextBoxCellMaxInputLength;

                    treeGridView[columnIndex, rowIndex] = stringCellFloat;
                    treeGridView[columnIndex, rowIndex].ReadOnly = false;
                    break;
                case EnumEDSInputMethodType.integerInput:
                    // Enum parameters get a combo of "key:comment" items, and the item whose key
                    // parses to the stored value is selected. Other integers get a numeric up/down
                    // limited to the adjusted min and max, stepping by 1.
                    dynamic value = EDSDATAHelper.ConvertToValueFromByteArray(edsParams.data_type, setValueByteArray, readStartByte, readBytes);

                    if (isUsingEnum)
                    {
                        EDSDATA_ENUM enums = edsData.GetEnums(edsParams.GetParamNumber().Value);
                        var comboCell1 = new DataGridViewComboBoxCell();
                        comboCell1.FlatStyle = FlatStyle.Flat;

                        foreach (string key in enums.GetKeys())
                        {
                            string combo = string.Format("{0}:{1}", key, enums.GetCommnet(key));
                            comboCell1.Items.Add(combo);

                            dynamic iv = EDSDATAHelper.ParseValue(key, typeof(long));
                            dynamic isEqual = iv != null && iv == value;
                            if (isEqual)
                            {
                                comboCell1.Value = combo;
                            }
                        }

                        treeGridView[columnIndex, rowIndex] = comboCell1;
                    }
                    else
                    {
                        var numericUpDownCell = new GartaVan.Controls.DataGridViewControlLib.DataGridViewNumericUpDownCell(true, true);
                        numericUpDownCell.Minimum = this.GetAdjustedMinValue(edsParams);
                        numericUpDownCell.Maximum = this.GetAdjustedMaxValue(edsParams);
                        numericUpDownCell.Increment = Decimal.One;
                        numericUpDownCell.Value = value;
                        treeGridView[columnIndex, rowIndex] = numericUpDownCell;
                    }

                    treeGridView[columnIndex, rowIndex].ReadOnly = false;
                    break;
                case EnumEDSInputMethodType.textBox:
                    dynamic changedValue = EDSDATAHelper.ConvertToValueFromByteArray(edsParams.data_type, setValueByteArray, readStartByte, readBytes);

                    string valueText = EDSDATAHelper.ConvertToString(changedValue, edsParams.data_type);

                    bool isVariable = EDSDATA.IsUnDefinedByteData(edsParams.paramKey);

                    // Enum and placeholder byte rows keep the column's own drop-down text cell, so
                    // the bit panel is available to them. Other rows get a plain text cell limited
                    // to 64 characters.
                    if (isUsingEnum || isVariable)
                    {
                        treeGridView[columnIndex, rowIndex].Value = valueText;
                    }
                    else
                    {
                        // DropDown Text
                        var cell = new DataGridViewTextBoxCell();
                        cell.Value = valueText;
                        cell.MaxInputLength = TextBoxCellMaxInputLength;
                        treeGridView[columnIndex, rowIndex] = cell;
                    }

                    treeGridView[columnIndex, rowIndex].ReadOnly = false;
                    break;
            }

            if (dicEDSParamsKeyPerRow.ContainsKey(rowIndex))
            {
                dicEDSParamsKeyPerRow[rowIndex] = new EDSParamsInfo(edsParamsName, edsParamsIndex);
            }
            else
            {
                dicEDSParamsKeyPerRow.Add(rowIndex, new EDSParamsInfo(edsParamsName, edsParamsIndex));
            }
        }
        #endregion ----------------------------------------------------------------------------------------------------

        #region Validate ----------------------------------------------------------------------------------------------
        /// <summary>
        /// Checks that a row has a value to write. Binary rows need stored bytes that are not null.
        /// Every other row needs a cell value with non-empty text. Any failure gives the same
        /// "unconfigured settings" message.
        /// </summary>
        private bool ValidateValueCell(EDSDATA edsData, EDSDATA_PARAMS edsParam, int rowIndex, out string errorMsg)
        {
            int columnIndex = (int)EnumRowType.setValue;
            EnumEDSInputMethodType type = EDSDATAHelper.GetInputDataType(edsParam.data_type);

            errorMsg = string.Empty;
            bool returnValue = true;

            if (type == EnumEDSInputMethodType.binaryEditor)
            {
                if (!dicCurrentBynaryDataValuePerRow.ContainsKey(rowIndex))
                {
                    errorMsg = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_ERROR_8", "There are unconfigured settings");

                    returnValue = false;
                }
                else if (this.dicCurrentBynaryDataValuePerRow[rowIndex] == null)
                {
                    errorMsg = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_ERROR_8", "There are unconfigured settings");

                    returnValue = false;
                }
            }
            else
            {
                if (treeGridView[columnIndex, rowIndex].Value == null || string.IsNullOrEmpty(treeGridView[columnIndex, rowIndex].Value.ToString()))
                {
                    errorMsg = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_ERROR_8", "There are unconfigured settings");

                    returnValue = false;
                }
            }

            return returnValue;
        }
        #endregion ----------------------------------------------------------------------------------------------------

        #region GetValueCell ------------------------------------------------------------------------------------------
        /// <summary>
        /// Converts a row's Set Value cell back to bytes in the parameter's format. A binary row
        /// with no stored bytes returns null, which the OK handler treats as an error.
        /// </summary>
        private byte[] GetValueCell(EDSDATA edsData, EDSDATA_PARAMS edsParam, int rowIndex)
        {
            int columnIndex = (int)EnumRowType.setValue;
            EnumEDSInputMethodType type = EDSDATAHelper.GetInputDataType(edsParam.data_type);
            bool isUsingEnum = EDSDATAHelper.IsUsingEnum(edsData, edsParam, edsParam.data_type);

            byte[] returnByteArray = null;

            switch (type)
            {
                case EnumEDSInputMethodType.comboBoxBool:
                    string selValue = treeGridView[columnIndex, rowIndex].Value.ToString();

                    // An enum boolean writes 0 only for key "0" and 1 for every other key. For
                    // example, "2:Auto" writes 1.
                    if (isUsingEnum)
                    {
                        string[] strValue = selValue.Split(':');

                        returnByteArray = new byte[1];
                        if (strValue[0] == "0")
                        {
                            returnByteArray[0] = 0;
                        }
                        else
                        {
                            returnByteArray[0] = 1;
                        }
                    }
                    else
                    {
                        returnByteArray = new byte[1];
                        if (selValue == strFalse)
                        {
                            returnByteArray[0] = 0;
                        }
                        else
                        {
                            returnByteArray[0] = 1;
                        }
                    }
                    break;
                case EnumEDSInputMethodType.binaryEditor:
                    if (dicCurrentBynaryDataValuePerRow.ContainsKey(rowIndex))
                    {
                        // The stored array itself is returned, so its length decides how many
                        // bytes the OK handler writes.
                        returnByteArray = dicCurrentBynaryDataValuePerRow[rowIndex];
                    }
                    break;
                case EnumEDSInputMethodType.textBox:
                case EnumEDSInputMethodType.doubleInput:
                    string strvalue = treeGridView[columnIndex, rowIndex].Value.ToString();
                    returnByteArray = EDSDATAHelper.ConvertToByteArrayFromStrValue(edsParam.data_type, strvalue);
                    break;

                case EnumEDSInputMethodType.integerInput:
                    string comboBoxValue = treeGridView[columnIndex, rowIndex].Value.ToString();

                    // Only the key part before the colon is converted. For example, "3:Fast"
                    // converts "3".
                    if (isUsingEnum)
                    {
                        string[] tokens = comboBoxValue.Split(':');
                        returnByteArray = EDSDATAHelper.ConvertToByteArrayFromStrValue(edsParam.data_type, tokens[0]);
                    }
                    else
                    {
                        returnByteArray = EDSDATAHelper.ConvertToByteArrayFromStrValue(edsParam.data_type, comboBoxValue);
                    }
                    break;
            }
            return returnByteArray;
        }
        #endregion ----------------------------------------------------------------------------------------------------

        #region etc ---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Uses the EDS minimum when present, otherwise the type's default minimum. A failing
        /// conversion also falls back to the default.
        /// </summary>
        protected decimal GetAdjustedMinValue(EDSDATA_PARAMS edsParams)
        {
            decimal retValue = EDSDATAInfo.GetDefaultMinValue(edsParams.data_type);

            try
            {
                if (edsParams.min != null)
                {
                    retValue = (decimal)edsParams.min;
                }

                return retValue;
            }
            catch { return retValue; }
        }

        /// <summary>
        /// Uses the EDS maximum when present, otherwise the type's default maximum. A failing
        /// conversion also falls back to the default.
        /// </summary>
        protected decimal GetAdjustedMaxValue(EDSDATA_PARAMS edsParams)
        {
            decimal retValue = EDSDATAInfo.GetDefaultMaxValue(edsParams.data_type);

            try
            {
                if (edsParams.max != null)
                {
                    retValue = (decimal)edsParams.max;
                }

                return retValue;
            }
            catch { return retValue; }
        }

        /// <summary>
        /// Float rows without an EDS maximum are bounded only by float.MaxValue, and a failing cast
        /// keeps that bound.
        /// </summary>
        private float GetAdjustedMaxValueForFloat(EDSDATA_PARAMS edsParams)
        {
            float retValue = float.MaxValue;

            try
            {
                if (edsParams.max != null) { retValue = (float)edsParams.max; }

                return retValue;
            }
            catch { return retValue; }
        }

        /// <summary>
        /// Float rows without an EDS minimum are bounded only by float.MinValue, and a failing cast
        /// keeps that bound.
        /// </summary>
        private float GetAdjustedMinValueForFloat(EDSDATA_PARAMS edsParams)
        {
            float retValue = float.MinValue;

            try
            {
                if (edsParams.min != null) { retValue = (float)edsParams.min; }

                return retValue;
            }
            catch { return retValue; }
        }

        /// <summary>
        /// Adds the child node count of every top-level node to the grid's RowCount. The loaders
        /// use count − 1 as the index of the row just added, and the OK and double-click handlers
        /// use the count as the row bound.
        /// </summary>
        protected int GetTreeViewGridAllRowCount()
        {
            int rowCount = this.treeGridView.RowCount;
            foreach (TreeGridNode node in this.treeGridView.Nodes)
            {
                rowCount += node.Nodes.Count;
            }

            return rowCount;
        }
        #endregion ----------------------------------------------------------------------------------------------------

        #region EDS 관련.
        /// <summary>
        /// Flattens an assembly's members into parallel lists of names and bit sizes, in order.
        /// Empty padding keys are kept as they are. Other non-parameter keys become numbered 8-bit
        /// placeholders (UnDefinedByteData1, 2, and so on, counted across the whole assembly).
        /// Nested assemblies are expanded into their parameters and spaces. Plain parameters keep
        /// their listed size, or get data_size × 8 when none is listed.
        /// </summary>
        protected void GetParamsListFromAssembly(
            EDSDATA edsData,
            EDSDATA_ASSEMBLY edsAssembly,
            out List<string> parametersList,
            out List<uint?> parameters_sizeList)
        {
            parametersList = new List<string>();
            parameters_sizeList = new List<uint?>();

            int curFindIndexNum = 1;

            for (int i = 0; i < edsAssembly.parameters.Count; i++)
            {
                string edsParamKey = edsAssembly.parameters[i];
                uint? edsParam_size = edsAssembly.parameters_size[i];

                if (string.IsNullOrEmpty(edsParamKey))
                {
                    parametersList.Add(edsParamKey);
                    parameters_sizeList.Add(edsParam_size);
                    continue;
                }

                // Recursive search if assembly and other exceptions occur.
                if (!EDSDATAHelper.IsPramX(edsParamKey) && !EDSDATAHelper.IsAssemX(edsParamKey))
                {
                    // A 24-bit member becomes three 8-bit placeholders. A null size compares
                    // false, so it adds none.
                    for (int j = 0; j < edsParam_size / EtherNetIPParameterDataDialog.ToByteDivValue; j++)
                    {
                        string paramStr = EnumEDSDataType.UnDefinedByteData.ToString() + curFindIndexNum.ToString();
                        curFindIndexNum++;

                        parametersList.Add(paramStr);
                        parameters_sizeList.Add((uint)EtherNetIPParameterDataDialog.ToByteDivValue);
                    }

                    continue;
                }
                else if (EDSDATAHelper.IsAssemX(edsParamKey))
                {

                    List<Tuple<EDSDATA_PARAMS, uint>> listFindParams = new List<Tuple<EDSDATA_PARAMS, uint>>();
                    List<Tuple<uint, uint>> listSpaceParams = new List<Tuple<uint, uint>>();

                    // Spaces found at the current position become placeholder bytes (bits / 8, so
                    // 16 bits gives two). Each found parameter is added with the bit size reported
                    // by the recursive search.
                    edsData.GetParamFormRecursiveAssem(edsParamKey, ref listFindParams, ref listSpaceParams);

                    int paramsSumIndex = 0;
                    foreach (Tuple<EDSDATA_PARAMS, uint> temp in listFindParams)
                    {
                        foreach (Tuple<uint, uint> temp1 in listSpaceParams)
                        {
                            if ((long)temp1.Item1 == paramsSumIndex)
                            {
                                for (int j = 0; j < (long)(temp1.Item2 / 8); j++)
                                {
                                    string paramStr = EnumEDSDataType.UnDefinedByteData.ToString() + curFindIndexNum.ToString();
                                    curFindIndexNum++;

                                    parametersList.Add(paramStr);
                                    parameters_sizeList.Add((uint)EtherNetIPParameterDataDialog.ToByteDivValue);
                                }
                                paramsSumIndex++;
                                break;
                            }
                        }
                        paramsSumIndex++;

                        EDSDATA_PARAMS edsParams = temp.Item1;
                        uint spaceBit = temp.Item2;

                        parametersList.Add(edsParams.paramKey);
                        parameters_sizeList.Add(spaceBit);
                    }

                    foreach (Tuple<uint, uint> temp in listSpaceParams)
                    {
                        if ((long)temp.Item1 == paramsSumIndex)
                        {
                            for (int j = 0; j < (long)(temp.Item2 / 8); j++)
                            {
                                string paramStr = EnumEDSDataType.UnDefinedByteData.ToString() + curFindIndexNum.ToString();
                                curFindIndexNum++;

                                parametersList.Add(paramStr);
                                parameters_sizeList.Add((uint)EtherNetIPParameterDataDialog.ToByteDivValue);
                            }
                            break;
                        }
                    }

                    continue;
                }

                parametersList.Add(edsParamKey);

                if (edsParam_size == null)
                {
                    EDSDATA_PARAMS edsParams = edsData.GetParam(edsParamKey);

                    if (edsParams.data_size != null)
                    {
                        edsParam_size = (uint?)edsParams.data_size * 8;
                    }
                }

                parameters_sizeList.Add(edsParam_size);

            }
        }

        /// <summary>
        /// True only when the list has members and every one is null or empty. A null or empty list
        /// returns false, so it is not refused here.
        /// </summary>
        private bool AreAllMemberReferencesEmpty(List<string> assemExParameters)
        {
            if (assemExParameters == null || assemExParameters.Count == 0) { return false; }

            return assemExParameters.All(item => string.IsNullOrEmpty(item));
        }
        #endregion ----------------------------------------------------------------------------------------------------

        /// <summary>
        /// Disposes the designer's component container when disposing, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form's controls. The grid's EditProgrammatically mode is why the click
        /// handlers call BeginEdit. The Set Value column uses flPanelBitString as its drop-down
        /// control. The Cancel button returns DialogResult.Cancel, while the OK button sets its
        /// result only in code after successful validation.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.btnCancel = new ButtonX();
            this.btnOk = new ButtonX();
            this.flPanelBitString = new FlowLayoutPanel();
            this.treeGridView = new TreeGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new TreeGridColumn();
            this.Column3 = new DataGridViewTextBoxDropDownColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(579, 316);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(95, 30);
            this.btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = AccessibleRole.PushButton;
            this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOk.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new Point(478, 316);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(95, 30);
            this.btnOk.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 9;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // flPanelBitString
            // 
            this.flPanelBitString.AutoSize = true;
            this.flPanelBitString.BackColor = Color.White;
            this.flPanelBitString.FlowDirection = FlowDirection.TopDown;
            this.flPanelBitString.Location = new Point(186, 154);
            this.flPanelBitString.Name = "flPanelBitString";
            this.flPanelBitString.Size = new Size(200, 100);
            this.flPanelBitString.TabIndex = 1000;
            this.flPanelBitString.VisibleChanged += new EventHandler(this.flPanelBitString_VisibleChanged);
            // 
            // treeGridView
            // 
            this.treeGridView.AllowUserToAddRows = false;
            this.treeGridView.AllowUserToDeleteRows = false;
            this.treeGridView.AllowUserToResizeRows = false;
            this.treeGridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.treeGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.treeGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.treeGridView.Location = new Point(12, 12);
            this.treeGridView.Name = "treeGridView";
            this.treeGridView.RowHeadersVisible = false;
            this.treeGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.treeGridView.Size = new Size(660, 293);
            this.treeGridView.TabIndex = 0;
            this.treeGridView.CellClick += new DataGridViewCellEventHandler(this.treeGridView_CellClick);
            this.treeGridView.CellContentClick += new DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            this.treeGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.treeGridView_CellDoubleClick);
            this.treeGridView.CellEndEdit += new DataGridViewCellEventHandler(this.treeGridView_CellEndEdit);
            this.treeGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.treeGridView_CellValidating);
            this.treeGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.treeGridView_EditingControlShowing);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "No.";
            this.Column1.MinimumWidth = 40;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 40;
            // 
            // Column2
            // 
            this.Column2.DefaultNodeImage = null;
            this.Column2.HeaderText = "Parameter Name";
            this.Column2.MinimumWidth = 100;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.BackColor = SystemColors.Window;
            this.Column3.BackgroundStyle.Class = "DataGridViewIpAddressBorder";
            this.Column3.BackgroundStyle.CornerType = eCornerType.Square;
            this.Column3.ButtonDropDown.Visible = true;
            this.Column3.DropDownControl = this.flPanelBitString;
            this.Column3.ForeColor = SystemColors.ControlText;
            this.Column3.HeaderText = "Set Value";
            this.Column3.ImeMode = ImeMode.NoControl;
            this.Column3.MinimumWidth = 60;
            this.Column3.Name = "Column3";
            this.Column3.PasswordChar = '\0';
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = DataGridViewTriState.True;
            this.Column3.RightToLeft = RightToLeft.No;
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column3.Text = "";
            this.Column3.Width = 60;
            // 
            // Column4
            // 
            dataGridViewCellStyle1.BackColor = SystemColors.ControlLight;
            dataGridViewCellStyle1.ForeColor = Color.Black;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column4.HeaderText = "Minimum";
            this.Column4.MinimumWidth = 60;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 60;
            // 
            // Column5
            // 
            dataGridViewCellStyle2.BackColor = SystemColors.ControlLight;
            dataGridViewCellStyle2.ForeColor = Color.Black;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column5.HeaderText = "Maximum";
            this.Column5.MinimumWidth = 60;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 60;
            // 
            // Column6
            // 
            dataGridViewCellStyle3.BackColor = SystemColors.ControlLight;
            dataGridViewCellStyle3.ForeColor = Color.Black;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column6.HeaderText = "Default";
            this.Column6.MinimumWidth = 60;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 60;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column7.HeaderText = "Explanation";
            this.Column7.MinimumWidth = 277;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // EtherNetIPParameterDataDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(684, 358);
            this.Controls.Add(this.flPanelBitString);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.treeGridView);
            this.Font = new Font("Tahoma", 8.25F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(700, 397);
            this.Name = "EtherNetIPParameterDataDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Parameter Setting";
            this.FormClosed += new FormClosedEventHandler(this.EtherNetIPParameterDataDialog_FormClosed);
            this.Load += new EventHandler(this.EtherNetIPParameterDataDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
