// Typed DataSet of Instructions.xml: every ladder instruction with its name, type, category,
// tooltip, cursor and icon ids, mnemonic, symbol name and help id.
using System.Data;

namespace WindLDR.ConfigurationManagement {

    /// <summary>
    /// ReadXml maps each Instruction element to an InstructionRow. No key or unique constraint is
    /// defined, so repeated InstructionId or InstructionName values are all kept, and lookups must
    /// allow for more than one match.
    /// </summary>
    public class DSInstructionList : DataSet {

        private InstructionDataTable tableInstruction;

        /// <summary>
        /// BeginInit and EndInit bracket InitClass, so the table and its columns exist before the
        /// DataSet is filled.
        /// </summary>
        public DSInstructionList() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// The property is called InstructionList, but the table it returns is named Instruction,
        /// and that is the element name the file has to use.
        /// </summary>
        public InstructionDataTable InstructionList {
            get {
                return this.tableInstruction;
            }
        }

        /// <summary>
        /// DataSetName is the root element name WriteXml writes. With EnforceConstraints true,
        /// constraints are checked, though this table defines none.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "DSInstructionList";
            this.Prefix = "";
            this.EnforceConstraints = true;
            this.tableInstruction = new InstructionDataTable();
            base.Tables.Add(this.tableInstruction);
        }

        /// <summary>
        /// The table has eleven element columns, each named after the XML element it is read from.
        /// Only InstructionCategory, MnemonicSymbol and SymbolName have column accessors and typed
        /// row properties, so read the other columns by name, for example row["InstructionName"].
        /// </summary>
        public class InstructionDataTable : DataTable {

            private DataColumn columnInstructionId;

            private DataColumn columnInstructionName;

            private DataColumn columnInstructionType;

            private DataColumn columnInstructionCategory;

            private DataColumn columnToolTip;

            private DataColumn columnShowInToolBar;

            private DataColumn columnCursorId;

            private DataColumn columnIconId;

            private DataColumn columnMnemonicSymbol;

            private DataColumn columnSymbolName;

            private DataColumn columnHelpID;

            public InstructionDataTable() {
                this.TableName = "Instruction";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn InstructionCategoryColumn {
                get {
                    return this.columnInstructionCategory;
                }
            }

            public DataColumn MnemonicSymbolColumn {
                get {
                    return this.columnMnemonicSymbol;
                }
            }

            public DataColumn SymbolNameColumn {
                get {
                    return this.columnSymbolName;
                }
            }

            private void InitClass() {
                this.columnInstructionId = new DataColumn("InstructionId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnInstructionId);
                this.columnInstructionName = new DataColumn("InstructionName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInstructionName);
                this.columnInstructionType = new DataColumn("InstructionType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInstructionType);
                this.columnInstructionCategory = new DataColumn("InstructionCategory", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInstructionCategory);
                this.columnToolTip = new DataColumn("ToolTip", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnToolTip);
                // ShowInToolBar is a string column, not a bool, so ReadXml keeps its text unparsed
                // and callers compare that text themselves.
                this.columnShowInToolBar = new DataColumn("ShowInToolBar", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnShowInToolBar);
                // CursorId and IconId use the same column names as DSCursorSet and DSIconList and
                // are typed int, so their text must parse as integers when the file is loaded.
                this.columnCursorId = new DataColumn("CursorId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCursorId);
                this.columnIconId = new DataColumn("IconId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnIconId);
                this.columnMnemonicSymbol = new DataColumn("MnemonicSymbol", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMnemonicSymbol);
                this.columnSymbolName = new DataColumn("SymbolName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSymbolName);
                // HelpID is kept as a string, so a value in the file is taken as written, leading
                // zeros included.
                this.columnHelpID = new DataColumn("HelpID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHelpID);
            }

            /// <summary>
            /// With this override and GetRowType, NewRow and ReadXml create InstructionRow objects,
            /// so casting any row of this table to InstructionRow works.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new InstructionRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(InstructionRow);
            }
        }

        /// <summary>
        /// The row keeps its table typed as InstructionDataTable so the properties can reach the
        /// column objects without looking them up by name.
        /// </summary>
        public class InstructionRow : DataRow {

            private InstructionDataTable tableInstruction;

            internal InstructionRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableInstruction = ((InstructionDataTable)(this.Table));
            }

            public string InstructionCategory {
                get {
                    // The cast throws InvalidCastException when the column holds DBNull, as for an
                    // Instruction element that lacks this child. MnemonicSymbol and SymbolName
                    // behave the same way.
                    return ((string)(this[this.tableInstruction.InstructionCategoryColumn]));
                }
                set {
                    this[this.tableInstruction.InstructionCategoryColumn] = value;
                }
            }

            public string MnemonicSymbol {
                get {
                    return ((string)(this[this.tableInstruction.MnemonicSymbolColumn]));
                }
                set {
                    this[this.tableInstruction.MnemonicSymbolColumn] = value;
                }
            }

            public string SymbolName {
                get {
                    return ((string)(this[this.tableInstruction.SymbolNameColumn]));
                }
                set {
                    this[this.tableInstruction.SymbolNameColumn] = value;
                }
            }
        }
    }
}
