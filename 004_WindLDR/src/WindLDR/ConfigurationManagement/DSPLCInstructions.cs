// Typed DataSet of a PLC instruction set file: the ids of the instructions the PLC has, with their
// ports, outputs and maximum quantity, and the data types each takes (nested DataType elements).
using System.Data;

namespace WindLDR.ConfigurationManagement {

    /// <summary>
    /// Holds two tables joined by a nested relation, so each PLCInstructions element and the
    /// DataType elements inside it are read and written together; the hidden PLCInstructions_Id
    /// column in both tables carries the link.
    /// </summary>
    public class DSPLCInstructions : DataSet {

        private PLCInstructionsDataTable tablePLCInstructions;

        private DataTypeDataTable tableDataType;

        /// <summary>
        /// BeginInit and EndInit bracket InitClass, so tables and the relation are set up as one
        /// initialisation step before the DataSet is used.
        /// </summary>
        public DSPLCInstructions() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public PLCInstructionsDataTable PLCInstructions {
            get {
                return this.tablePLCInstructions;
            }
        }

        public DataTypeDataTable DataType {
            get {
                return this.tableDataType;
            }
        }

        private void InitClass() {
            this.DataSetName = "DSPLCInstructions";
            this.Prefix = "";
            // With constraints enforced, adding a PLCInstructions row whose PLCInstructions_Id
            // repeats an existing key throws a ConstraintException.
            this.EnforceConstraints = true;
            this.tablePLCInstructions = new PLCInstructionsDataTable();
            base.Tables.Add(this.tablePLCInstructions);
            this.tableDataType = new DataTypeDataTable();
            base.Tables.Add(this.tableDataType);
            // The final false creates no constraints for the relation, so a DataType row whose
            // PLCInstructions_Id matches no parent is accepted, and deleting a parent does not
            // cascade to its DataType rows.
            DataRelation relationPLCInstructions_DataType = new DataRelation("PLCInstructions_DataType", new DataColumn[] {
                        this.tablePLCInstructions.PLCInstructions_IdColumn}, new DataColumn[] {
                        this.tableDataType.PLCInstructions_IdColumn}, false);
            // Nested makes WriteXml place each DataType row inside its parent's element, and makes
            // ReadXml set each DataType row's hidden key from the element that encloses it.
            relationPLCInstructions_DataType.Nested = true;
            this.Relations.Add(relationPLCInstructions_DataType);
        }

        public class PLCInstructionsDataTable : DataTable {

            private DataColumn columnInstructionId;

            private DataColumn columnPorts;

            private DataColumn columnOutputs;

            private DataColumn columnMaxQuantity;

            private DataColumn columnPLCInstructions_Id;

            /// <summary>
            /// This table has no typed row class, so its rows are plain DataRow objects read by
            /// column.
            /// </summary>
            public PLCInstructionsDataTable() {
                this.TableName = "PLCInstructions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn PLCInstructions_IdColumn {
                get {
                    return this.columnPLCInstructions_Id;
                }
            }

            private void InitClass() {
                // Ports, Outputs and MaxQuantity are string columns, so they keep whatever text
                // the file holds, numeric or not.
                this.columnInstructionId = new DataColumn("InstructionId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnInstructionId);
                this.columnPorts = new DataColumn("Ports", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPorts);
                this.columnOutputs = new DataColumn("Outputs", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnOutputs);
                this.columnMaxQuantity = new DataColumn("MaxQuantity", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaxQuantity);
                // Hidden keeps this key out of the XML; it serves to join each instruction to its
                // DataType rows.
                this.columnPLCInstructions_Id = new DataColumn("PLCInstructions_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnPLCInstructions_Id);
                // The true argument makes this unique constraint the table's primary key.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnPLCInstructions_Id}, true));
                // AutoIncrement gives each new row the next integer, starting at 0 with a step of
                // 1 by default, so three rows read from a file get keys 0, 1 and 2.
                this.columnPLCInstructions_Id.AutoIncrement = true;
                this.columnPLCInstructions_Id.AllowDBNull = false;
            }
        }

        public class DataTypeDataTable : DataTable {

            private DataColumn columnDataType_Column;

            private DataColumn columnPLCInstructions_Id;

            public DataTypeDataTable() {
                this.TableName = "DataType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn DataType_ColumnColumn {
                get {
                    return this.columnDataType_Column;
                }
            }

            public DataColumn PLCInstructions_IdColumn {
                get {
                    return this.columnPLCInstructions_Id;
                }
            }

            private void InitClass() {
                // SimpleContent maps this value to the text of the DataType element itself; a
                // table with such a column may have no Element columns, only hidden or attribute
                // ones.
                this.columnDataType_Column = new DataColumn("DataType_Column", typeof(string), null, MappingType.SimpleContent);
                base.Columns.Add(this.columnDataType_Column);
                this.columnPLCInstructions_Id = new DataColumn("PLCInstructions_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnPLCInstructions_Id);
            }

            /// <summary>
            /// This override makes NewRow and ReadXml create DataTypeRow objects, which
            /// DataTypeRow's table cast depends on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DataTypeRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(DataTypeRow);
            }
        }

        public class DataTypeRow : DataRow {

            private DataTypeDataTable tableDataType;

            internal DataTypeRow(DataRowBuilder rb) :
                    base(rb) {
                // The cast relies on the row having been built by
                // DataTypeDataTable.NewRowFromBuilder.
                this.tableDataType = ((DataTypeDataTable)(this.Table));
            }

            public string DataType_Column {
                get {
                    // Throws InvalidCastException when the cell holds DBNull; where that can
                    // happen, check IsNull on the column first.
                    return ((string)(this[this.tableDataType.DataType_ColumnColumn]));
                }
                set {
                    this[this.tableDataType.DataType_ColumnColumn] = value;
                }
            }
        }
    }
}
