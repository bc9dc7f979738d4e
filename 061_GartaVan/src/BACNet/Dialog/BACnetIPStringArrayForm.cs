/*
 * A modal dialog for editing an array of strings in a two-column grid: a read-only index column
 * and an editable text column. The constructor stores the input array and the row limits. Load
 * fills one row per entry, numbers the rows and sets the Insert and Delete buttons; every later
 * insert or delete renumbers the rows and re-evaluates both buttons. Each edit is checked against
 * a comma ban and a per-string UTF-8 byte cap. The total byte size is shown against 1368 and
 * checked again on OK, which writes the rows back into strArr. The file also holds a combo-box
 * item that pairs a conversion type with its display text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace GartaVan.BACNet.Dialog
{
    /// <summary>
    /// Pairs a CONVERSIONTYPE value with a label; ToString returns the label, so list controls that
    /// display items through ToString show the text while Id carries the value.
    /// </summary>
    public class ConvTypeComboBoxItem
    {
        private DataClasses.CONVERSIONTYPE m_id;
        private string m_disptext = "";

        public ConvTypeComboBoxItem(DataClasses.CONVERSIONTYPE id, string disptext)
        {
            m_id = id;
            m_disptext = disptext;
        }
        public DataClasses.CONVERSIONTYPE Id
        {
            get { return m_id; }
        }
        public string DispText
        {
            get { return m_disptext; }
        }

        public override string ToString()
        {
            return m_disptext;
        }
    }


    public class BACnetIPStringArrayForm : Form
    {
        private IContainer components = null;
        private DevComponents.DotNetBar.ButtonX btnDialogOK;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvStringArray;
        private DevComponents.DotNetBar.ButtonX btnInsertRow;
        private DevComponents.DotNetBar.ButtonX btnDeleteRow;
        private DevComponents.DotNetBar.ButtonX btnDialogCancel;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn colIndex;
        private DataGridViewTextBoxColumn colString;
        private TableLayoutPanel tableLayoutPanelSize;
        private DevComponents.DotNetBar.LabelX lblValueOfRemainingSizeUnit;
        private DevComponents.DotNetBar.LabelX lblTitleOfRemainingSize;
        private DevComponents.DotNetBar.LabelX lblTitleOfStringDataSize;
        private DevComponents.DotNetBar.LabelX lblValueOfStringDataSizeUnit;
        private DevComponents.DotNetBar.LabelX lblValueOfStringDataSize;
        private DevComponents.DotNetBar.LabelX lblValueOfRemainingSize;

        /// <summary>
        /// Holds the caller's array until OK replaces it with a new array built from the grid;
        /// after Cancel it still refers to the array passed in. It must not be null when the form
        /// loads.
        /// </summary>
        public string[] strArr { get; set; }

        public ushort rowsMinCount { get; }
        public ushort rowsMaxCount { get; }
        /// <summary>
        /// Upper bound, in UTF-8 bytes, for a single cell's text; enforced while typing in
        /// TextBox_TextChanged.
        /// </summary>
        private ushort strMaxBytesUTF8 { get; }

        public BACnetIPStringArrayForm(string[] strArr, ushort rowsMinCount, ushort rowsMaxCount, ushort strMaxBytesUTF8)
        {
            this.InitializeComponent();

            BACNetManager.Instance.UpdateMultiLanguage(this);
            this.dgvStringArray.Columns[0].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_INDEX_0", "Index");
            this.dgvStringArray.Columns[1].HeaderText = BACNetManager.Instance.GetXMLResource("BACNET_STRING_0", "String");

            this.strArr = strArr;
            this.rowsMinCount = rowsMinCount;
            this.rowsMaxCount = rowsMaxCount;
            this.strMaxBytesUTF8 = strMaxBytesUTF8;

            // update unit labels
            this.lblValueOfStringDataSizeUnit.Text = string.Format(BACNetManager.Instance.GetXMLResource("BACNET_STRING_DATA_SIZE_VALUE_0", "{0} bytes (MAX:1368 bytes)"), string.Empty).TrimStart();
            // Both unit labels format their resource with an empty value and trim the leading
            // space, so only the unit text remains; for example "{0} bytes" becomes " bytes" and
            // then "bytes".
            this.lblValueOfRemainingSizeUnit.Text = string.Format(BACNetManager.Instance.GetXMLResource("BACNET_REMAINING_SIZE_VALUE_0", "{0} bytes"), string.Empty).TrimStart();
        }

        #region フォーム

        private void BACnetIPStringArrayForm_Load(object sender, EventArgs e)
        {
            foreach (string entry in strArr)
            {
                // Setting the cell value below raises CellValueChanged, so the size labels are
                // already up to date when loading finishes.
                int rowIndex = this.dgvStringArray.Rows.Add();

                if (entry == null)
                {
                    this.dgvStringArray.Rows[rowIndex].Cells[1].Value = string.Empty;
                }
                else
                {
                    this.dgvStringArray.Rows[rowIndex].Cells[1].Value = entry;
                }
            }

            // 行を追加したとき、index列が[0]になることを防止
            this.formatDgvIndex();

            // Button states depend on the row count, so they are set only after all rows have been
            // added.
            this.setbtnInsertRowEnabled();

            this.setbtnDeleteRowEnabled();
        }

        #endregion

        #region ボタン押下

        private void dgvStringArray_SelectionChanged(object sender, EventArgs e)
        {
            this.setbtnDeleteRowEnabled();
        }
        /// <summary>
        /// The new empty row goes just below the selected cell's row, or at the top if nothing is
        /// selected. Renumbering follows because the index texts are stored values, not derived
        /// ones.
        /// </summary>
        private void btnInsertRow_Click(object sender, EventArgs e)
        {
            this.insertDgvRow(string.Empty);
            this.formatDgvIndex();

            this.setbtnInsertRowEnabled();

            this.setbtnDeleteRowEnabled();
        }
        private void btDeleteRow_Click(object sender, EventArgs e)
        {
            // The Delete button is enabled only when a cell is selected, and MultiSelect is off,
            // so exactly one selected cell identifies the row.
            this.deleteDgvRow(this.dgvStringArray.SelectedCells[0].RowIndex);
            this.formatDgvIndex();

            this.setbtnInsertRowEnabled();

            this.setbtnDeleteRowEnabled();
        }
        private void btnDialogOK_Click(object sender, EventArgs e)
        {
            // Check total size of StringDataSize
            if (this.GetTotalStringDataSize() > (1368))
            {
                MessageBox.Show(BACNetManager.Instance.GetXMLResource("BACNET_ERROR_7", "Total size of Strings exceeds maximum size."),

                    BACNetManager.Instance.GetMessageBoxTitle(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return;
            }

            // Null cells become empty strings, so the result always has one non-null entry per
            // grid row.
            List<string> tmp = new List<string>();
            for (int i = 0; i < this.dgvStringArray.RowCount; i++)
            {
                string cellText = this.dgvStringArray.Rows[i].Cells[1].Value as string;

                if (cellText == null)
                {
                    tmp.Add(string.Empty);
                }
                else
                {
                    tmp.Add(cellText);
                }
            }
            this.strArr = tmp.ToArray();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void btnDialogCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region DataGridView

        private void dgvStringArray_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl textBox = e.Control as DataGridViewTextBoxEditingControl;

            if (textBox != null)
            {
                // The grid reuses its editing control across cells, so the handler is removed
                // before it is added; otherwise it would be attached once more for each edit.
                textBox.TextChanged -= new EventHandler(this.TextBox_TextChanged);
                textBox.TextChanged += new EventHandler(this.TextBox_TextChanged);
            }
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;

            // A change that adds a comma or pushes the text past strMaxBytesUTF8 is reverted. For
            // example, with a cap of 4 and text "abc", typing a 3-byte character gives 6 bytes, so
            // Undo restores "abc". Clearing the undo buffer after every change makes Undo step
            // back exactly one edit.
            if (textBox.Text.Contains(",") || this.strMaxBytesUTF8 < Encoding.UTF8.GetByteCount(textBox.Text))
            {
                textBox.Undo();
            }

            textBox.ClearUndo();
        }

        /// <summary>
        /// Any cell change, including renumbering the index column, recomputes the totals.
        /// </summary>
        private void dgvStringArray_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.UpdateStringDataSize();
        }

        #endregion

        #region サイズ計算

        private void UpdateStringDataSize()
        {
            int totalSize = this.GetTotalStringDataSize();

            this.lblValueOfStringDataSize.Text = totalSize.ToString();
            // Remaining can go negative when the total exceeds 1368; OK then refuses to close.
            this.lblValueOfRemainingSize.Text = (1368 - totalSize).ToString();
        }

        /// <summary>
        /// Counts the concatenated non-empty strings as UTF-8 without a BOM. For example, "ab" and
        /// "é" give 2 + 2 = 4 bytes.
        /// </summary>
        private int GetTotalStringDataSize()
        {
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < dgvStringArray.RowCount; i++)
            {
                string strValue = this.dgvStringArray[1, i].Value as string;

                if (!string.IsNullOrEmpty(strValue))
                {
                    builder.Append(strValue);
                }
            }

            UTF8Encoding utf8NoBomEncoding = new UTF8Encoding(false, false);

            return utf8NoBomEncoding.GetByteCount(builder.ToString());
        }

        #endregion

        #region DGV操作

        private void insertDgvRow(string str)
        {
            int rowIndex = 0;

            if (dgvStringArray.SelectedCells.Count > 0)
            {
                rowIndex = dgvStringArray.SelectedCells[0].RowIndex + 1;
            }

            // Passing values to Insert fills column 0, the index column. So the text is set in
            // column 1 explicitly, and formatDgvIndex later overwrites column 0.
            this.dgvStringArray.Rows.Insert(rowIndex, new object[] { str });

            this.dgvStringArray.Rows[rowIndex].Cells[1].Value = str;
        }

        private void deleteDgvRow(int index)
        {
            this.dgvStringArray.Rows.RemoveAt(index);
            // Removing a row raises no CellValueChanged, so the totals must be recomputed here.
            this.UpdateStringDataSize();
        }

        private void formatDgvIndex()
        {
            for (int i = 0; i < this.dgvStringArray.RowCount; i++)
            {
                // Indices are 1-based, so the third row shows "[3]".
                this.dgvStringArray.Rows[i].Cells[0].Value = "[" + (i + 1).ToString() + "]";
            }
        }

        private void setbtnInsertRowEnabled()
        {
            // Insert stays available while the row count is below rowsMaxCount. With a maximum of
            // 3 and 3 rows, it is disabled.
            if ((this.dgvStringArray.RowCount < this.rowsMaxCount)
                && this.dgvStringArray.SelectedCells != null)
            {
                this.btnInsertRow.Enabled = true;
            }
            else
            {
                this.btnInsertRow.Enabled = false;
            }
        }

        private void setbtnDeleteRowEnabled()
        {
            // Delete needs more rows than rowsMinCount plus a selection. With a minimum of 1 and
            // one row, it is disabled, so Delete cannot take the array below the minimum.
            if ((this.dgvStringArray.RowCount > this.rowsMinCount)
                && this.dgvStringArray.SelectedCells != null
                && this.dgvStringArray.SelectedCells.Count > 0)
            {
                this.btnDeleteRow.Enabled = true;
            }
            else
            {
                this.btnDeleteRow.Enabled = false;
            }
        }

        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Users cannot add or delete rows directly in the grid, so rows change only through Insert
        /// and Delete. Escape maps to Cancel and Enter to OK.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.btnDialogOK = new DevComponents.DotNetBar.ButtonX();
            this.dgvStringArray = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colIndex = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.colString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnInsertRow = new DevComponents.DotNetBar.ButtonX();
            this.btnDeleteRow = new DevComponents.DotNetBar.ButtonX();
            this.btnDialogCancel = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanelSize = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitleOfStringDataSize = new DevComponents.DotNetBar.LabelX();
            this.lblTitleOfRemainingSize = new DevComponents.DotNetBar.LabelX();
            this.lblValueOfStringDataSize = new DevComponents.DotNetBar.LabelX();
            this.lblValueOfRemainingSize = new DevComponents.DotNetBar.LabelX();
            this.lblValueOfStringDataSizeUnit = new DevComponents.DotNetBar.LabelX();
            this.lblValueOfRemainingSizeUnit = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStringArray)).BeginInit();
            this.tableLayoutPanelSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDialogOK
            // 
            this.btnDialogOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDialogOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDialogOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDialogOK.Location = new System.Drawing.Point(232, 340);
            this.btnDialogOK.Name = "btnDialogOK";
            this.btnDialogOK.Size = new System.Drawing.Size(92, 23);
            this.btnDialogOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDialogOK.TabIndex = 5;
            this.btnDialogOK.Tag = "TXT=OK_0;";
            this.btnDialogOK.Text = "OK";
            this.btnDialogOK.Click += new System.EventHandler(this.btnDialogOK_Click);
            // 
            // dgvStringArray
            // 
            this.dgvStringArray.AllowUserToAddRows = false;
            this.dgvStringArray.AllowUserToDeleteRows = false;
            this.dgvStringArray.AllowUserToResizeRows = false;
            this.dgvStringArray.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvStringArray.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStringArray.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colString});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvStringArray.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStringArray.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvStringArray.Location = new System.Drawing.Point(12, 12);
            this.dgvStringArray.MultiSelect = false;
            this.dgvStringArray.Name = "dgvStringArray";
            this.dgvStringArray.RowHeadersVisible = false;
            this.dgvStringArray.RowHeadersWidth = 62;
            this.dgvStringArray.RowTemplate.Height = 21;
            this.dgvStringArray.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvStringArray.Size = new System.Drawing.Size(410, 273);
            this.dgvStringArray.TabIndex = 2;
            this.dgvStringArray.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStringArray_CellValueChanged);
            this.dgvStringArray.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvStringArray_EditingControlShowing);
            this.dgvStringArray.SelectionChanged += new System.EventHandler(this.dgvStringArray_SelectionChanged);
            // 
            // colIndex
            // 
            this.colIndex.BackColor = System.Drawing.SystemColors.Window;
            this.colIndex.BackgroundStyle.Class = "DataGridViewBorder";
            this.colIndex.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colIndex.Culture = new System.Globalization.CultureInfo("ja-JP");
            this.colIndex.ForeColor = System.Drawing.SystemColors.ControlText;
            this.colIndex.HeaderText = "Index";
            this.colIndex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colIndex.Mask = "";
            this.colIndex.MinimumWidth = 8;
            this.colIndex.Name = "colIndex";
            this.colIndex.PasswordChar = '\0';
            this.colIndex.ReadOnly = true;
            this.colIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colIndex.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Text = "";
            this.colIndex.Width = 70;
            // 
            // colString
            // 
            this.colString.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colString.HeaderText = "String";
            this.colString.MinimumWidth = 8;
            this.colString.Name = "colString";
            this.colString.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colString.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnInsertRow
            // 
            this.btnInsertRow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInsertRow.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnInsertRow.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnInsertRow.Location = new System.Drawing.Point(13, 340);
            this.btnInsertRow.Name = "btnInsertRow";
            this.btnInsertRow.Size = new System.Drawing.Size(92, 23);
            this.btnInsertRow.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnInsertRow.TabIndex = 3;
            this.btnInsertRow.Tag = "TXT=BACNET_INSERT_0;";
            this.btnInsertRow.Text = "Insert";
            this.btnInsertRow.Click += new System.EventHandler(this.btnInsertRow_Click);
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeleteRow.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeleteRow.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDeleteRow.Location = new System.Drawing.Point(111, 340);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Size = new System.Drawing.Size(92, 23);
            this.btnDeleteRow.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDeleteRow.TabIndex = 4;
            this.btnDeleteRow.Tag = "TXT=BACNET_DELETE_0;";
            this.btnDeleteRow.Text = "Delete";
            this.btnDeleteRow.Click += new System.EventHandler(this.btDeleteRow_Click);
            // 
            // btnDialogCancel
            // 
            this.btnDialogCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDialogCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDialogCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDialogCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDialogCancel.Location = new System.Drawing.Point(330, 340);
            this.btnDialogCancel.Name = "btnDialogCancel";
            this.btnDialogCancel.Size = new System.Drawing.Size(92, 23);
            this.btnDialogCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDialogCancel.TabIndex = 6;
            this.btnDialogCancel.Tag = "TXT=CANCEL_0;";
            this.btnDialogCancel.Text = "Cancel";
            this.btnDialogCancel.Click += new System.EventHandler(this.btnDialogCancel_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "String";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 64;
            this.dataGridViewTextBoxColumn1.MinimumWidth = 8;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tableLayoutPanelSize
            // 
            this.tableLayoutPanelSize.AutoSize = true;
            this.tableLayoutPanelSize.ColumnCount = 3;
            this.tableLayoutPanelSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSize.Controls.Add(this.lblTitleOfStringDataSize, 0, 0);
            this.tableLayoutPanelSize.Controls.Add(this.lblTitleOfRemainingSize, 0, 1);
            this.tableLayoutPanelSize.Controls.Add(this.lblValueOfStringDataSize, 1, 0);
            this.tableLayoutPanelSize.Controls.Add(this.lblValueOfRemainingSize, 1, 1);
            this.tableLayoutPanelSize.Controls.Add(this.lblValueOfStringDataSizeUnit, 2, 0);
            this.tableLayoutPanelSize.Controls.Add(this.lblValueOfRemainingSizeUnit, 2, 1);
            this.tableLayoutPanelSize.Location = new System.Drawing.Point(12, 291);
            this.tableLayoutPanelSize.Name = "tableLayoutPanelSize";
            this.tableLayoutPanelSize.RowCount = 2;
            this.tableLayoutPanelSize.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSize.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSize.Size = new System.Drawing.Size(410, 46);
            this.tableLayoutPanelSize.TabIndex = 7;
            // 
            // lblTitleOfStringDataSize
            // 
            this.lblTitleOfStringDataSize.AutoSize = true;
            this.lblTitleOfStringDataSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTitleOfStringDataSize.Location = new System.Drawing.Point(3, 3);
            this.lblTitleOfStringDataSize.Name = "lblTitleOfStringDataSize";
            this.lblTitleOfStringDataSize.Size = new System.Drawing.Size(90, 16);
            this.lblTitleOfStringDataSize.TabIndex = 0;
            this.lblTitleOfStringDataSize.Tag = "TXT=BACNET_STRING_DATA_SIZE_TITLE_0;";
            this.lblTitleOfStringDataSize.Text = "String data size:";
            // 
            // lblTitleOfRemainingSize
            // 
            this.lblTitleOfRemainingSize.AutoSize = true;
            this.lblTitleOfRemainingSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTitleOfRemainingSize.Location = new System.Drawing.Point(3, 26);
            this.lblTitleOfRemainingSize.Name = "lblTitleOfRemainingSize";
            this.lblTitleOfRemainingSize.Size = new System.Drawing.Size(85, 16);
            this.lblTitleOfRemainingSize.TabIndex = 3;
            this.lblTitleOfRemainingSize.Tag = "TXT=BACNET_REMAINING_SIZE_TITLE_0;";
            this.lblTitleOfRemainingSize.Text = "Remaining size:";
            // 
            // lblValueOfStringDataSize
            // 
            this.lblValueOfStringDataSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValueOfStringDataSize.AutoSize = true;
            this.lblValueOfStringDataSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValueOfStringDataSize.Location = new System.Drawing.Point(117, 3);
            this.lblValueOfStringDataSize.Name = "lblValueOfStringDataSize";
            this.lblValueOfStringDataSize.PaddingTop = 1;
            this.lblValueOfStringDataSize.Size = new System.Drawing.Size(13, 17);
            this.lblValueOfStringDataSize.TabIndex = 1;
            this.lblValueOfStringDataSize.Text = "0";
            // 
            // lblValueOfRemainingSize
            // 
            this.lblValueOfRemainingSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValueOfRemainingSize.AutoSize = true;
            this.lblValueOfRemainingSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValueOfRemainingSize.Location = new System.Drawing.Point(99, 26);
            this.lblValueOfRemainingSize.Name = "lblValueOfRemainingSize";
            this.lblValueOfRemainingSize.PaddingTop = 1;
            this.lblValueOfRemainingSize.Size = new System.Drawing.Size(31, 17);
            this.lblValueOfRemainingSize.TabIndex = 4;
            this.lblValueOfRemainingSize.Text = "1368";
            // 
            // lblValueOfStringDataSizeUnit
            // 
            this.lblValueOfStringDataSizeUnit.AutoSize = true;
            this.lblValueOfStringDataSizeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValueOfStringDataSizeUnit.Location = new System.Drawing.Point(136, 3);
            this.lblValueOfStringDataSizeUnit.Name = "lblValueOfStringDataSizeUnit";
            this.lblValueOfStringDataSizeUnit.Size = new System.Drawing.Size(130, 16);
            this.lblValueOfStringDataSizeUnit.TabIndex = 1;
            this.lblValueOfStringDataSizeUnit.Text = "bytes (MAX:1368 bytes)";
            // 
            // lblValueOfRemainingSizeUnit
            // 
            this.lblValueOfRemainingSizeUnit.AutoSize = true;
            this.lblValueOfRemainingSizeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValueOfRemainingSizeUnit.Location = new System.Drawing.Point(136, 26);
            this.lblValueOfRemainingSizeUnit.Name = "lblValueOfRemainingSizeUnit";
            this.lblValueOfRemainingSizeUnit.Size = new System.Drawing.Size(35, 16);
            this.lblValueOfRemainingSizeUnit.TabIndex = 5;
            this.lblValueOfRemainingSizeUnit.Text = "bytes";
            // 
            // BACnetIPStringArrayForm
            // 
            this.AcceptButton = this.btnDialogOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnDialogCancel;
            this.ClientSize = new System.Drawing.Size(434, 371);
            this.Controls.Add(this.tableLayoutPanelSize);
            this.Controls.Add(this.btnDialogCancel);
            this.Controls.Add(this.btnDeleteRow);
            this.Controls.Add(this.btnInsertRow);
            this.Controls.Add(this.dgvStringArray);
            this.Controls.Add(this.btnDialogOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BACnetIPStringArrayForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=BACNET_STRING_ARRAY_SETTINGS_TITLE_0;";
            this.Text = "String Array Settings";
            this.Load += new System.EventHandler(this.BACnetIPStringArrayForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStringArray)).EndInit();
            this.tableLayoutPanelSize.ResumeLayout(false);
            this.tableLayoutPanelSize.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
