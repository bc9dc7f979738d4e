// Typed DataSet of an instruction tag range file: for each instruction (by Name), its operands
// (by Number), and for each operand the allocation numbers per data type (which operand types take
// it, "Yes" or empty), the operands it depends on, and the constant ranges per PLC type and data type.
// Nested elements are joined by the hidden _Id columns that ReadXml fills.
using System.Data;

namespace WindLDR.ConfigurationManagement {

    /// <summary>
    /// The seven tables form two chains below Operand: Instruction, Operand, AllocationNumber,
    /// Dependency; and Operand, Constant, PLCType, DataType. To get data for one instruction, walk
    /// down with GetOperandRows, then GetAllocationNumberRows or GetConstantRows, then
    /// GetDependencyRows, or GetPLCTypeRows and GetDataTypeRows. Each table holds the rows of every
    /// instruction at once, and only the hidden _Id values tell which parent a row belongs to.
    /// </summary>
    public class DSInstructionTagRange : DataSet {

        /// <summary>
        /// Each field holds the one instance of a table created in InitClass. The public properties
        /// hand out these same objects, and they are never replaced afterwards.
        /// </summary>
        private InstructionDataTable tableInstruction;

        private OperandDataTable tableOperand;

        private AllocationNumberDataTable tableAllocationNumber;

        private DependencyDataTable tableDependency;

        private ConstantDataTable tableConstant;

        private PLCTypeDataTable tablePLCType;

        private DataTypeDataTable tableDataType;

        /// <summary>
        /// BeginInit and EndInit bracket InitClass, so all tables, constraints and relations are in
        /// place before ReadXml or any caller uses the DataSet.
        /// </summary>
        public DSInstructionTagRange() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// These accessors give the flat tables. Enumerating Operand, for example, returns the
        /// operands of all instructions together. To stay inside one instruction, start at its
        /// InstructionRow and use the Get…Rows methods instead.
        /// </summary>
        public InstructionDataTable Instruction {
            get {
                return this.tableInstruction;
            }
        }

        public OperandDataTable Operand {
            get {
                return this.tableOperand;
            }
        }

        public AllocationNumberDataTable AllocationNumber {
            get {
                return this.tableAllocationNumber;
            }
        }

        public DependencyDataTable Dependency {
            get {
                return this.tableDependency;
            }
        }

        public ConstantDataTable Constant {
            get {
                return this.tableConstant;
            }
        }

        public PLCTypeDataTable PLCType {
            get {
                return this.tablePLCType;
            }
        }

        public DataTypeDataTable DataType {
            get {
                return this.tableDataType;
            }
        }

        /// <summary>
        /// All seven tables are added to Tables before any relation is built, because Relations.Add
        /// accepts only relations between tables that already belong to this DataSet. Moving a
        /// relation above the Tables.Add of either of its tables would make it throw.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "DSInstructionTagRange";
            this.Prefix = "";
            // With EnforceConstraints true, the primary keys on the generated _Id columns are
            // checked. A duplicate key, which could come only from setting an _Id by hand, throws.
            this.EnforceConstraints = true;
            this.tableInstruction = new InstructionDataTable();
            base.Tables.Add(this.tableInstruction);
            this.tableOperand = new OperandDataTable();
            base.Tables.Add(this.tableOperand);
            this.tableAllocationNumber = new AllocationNumberDataTable();
            base.Tables.Add(this.tableAllocationNumber);
            this.tableDependency = new DependencyDataTable();
            base.Tables.Add(this.tableDependency);
            this.tableConstant = new ConstantDataTable();
            base.Tables.Add(this.tableConstant);
            this.tablePLCType = new PLCTypeDataTable();
            base.Tables.Add(this.tablePLCType);
            this.tableDataType = new DataTypeDataTable();
            base.Tables.Add(this.tableDataType);
            // Every relation here passes false for createConstraints, so no foreign key
            // constraints exist. A child row whose parent _Id matches no parent row is kept, and
            // deleting a parent does not remove its children. The relation names are the keys that
            // the Get…Rows methods look up, so renaming one here breaks those lookups.
            DataRelation relationInstruction_Operand = new DataRelation("Instruction_Operand", new DataColumn[] {
                        this.tableInstruction.Instruction_IdColumn}, new DataColumn[] {
                        this.tableOperand.Instruction_IdColumn}, false);
            // Nested ties the parent element to the child elements it contains. When ReadXml reads
            // an Operand inside an Instruction, it copies that Instruction's Instruction_Id into
            // the Operand row. A table can be the child in only one nested relation, so each child
            // table here has exactly one parent.
            relationInstruction_Operand.Nested = true;
            this.Relations.Add(relationInstruction_Operand);
            // An AllocationNumber element nested inside an Operand gets that Operand's Operand_Id
            // copied into its own hidden Operand_Id column.
            DataRelation relationOperand_AllocationNumber = new DataRelation("Operand_AllocationNumber", new DataColumn[] {
                        this.tableOperand.Operand_IdColumn}, new DataColumn[] {
                        this.tableAllocationNumber.Operand_IdColumn}, false);
            relationOperand_AllocationNumber.Nested = true;
            this.Relations.Add(relationOperand_AllocationNumber);
            // Each Dependency element inside an AllocationNumber gets that AllocationNumber's
            // AllocationNumber_Id, which GetDependencyRows later matches.
            DataRelation relationAllocationNumber_Dependency = new DataRelation("AllocationNumber_Dependency", new DataColumn[] {
                        this.tableAllocationNumber.AllocationNumber_IdColumn}, new DataColumn[] {
                        this.tableDependency.AllocationNumber_IdColumn}, false);
            relationAllocationNumber_Dependency.Nested = true;
            this.Relations.Add(relationAllocationNumber_Dependency);
            // Operand is the parent in two relations, both keyed on Operand_Id. One Operand
            // element can therefore contain both AllocationNumber and Constant elements, and each
            // child table receives the same Operand_Id value.
            DataRelation relationOperand_Constant = new DataRelation("Operand_Constant", new DataColumn[] {
                        this.tableOperand.Operand_IdColumn}, new DataColumn[] {
                        this.tableConstant.Operand_IdColumn}, false);
            relationOperand_Constant.Nested = true;
            this.Relations.Add(relationOperand_Constant);
            // A PLCType element nested inside a Constant gets that Constant's Constant_Id in its
            // own Constant_Id column.
            DataRelation relationConstant_PLCType = new DataRelation("Constant_PLCType", new DataColumn[] {
                        this.tableConstant.Constant_IdColumn}, new DataColumn[] {
                        this.tablePLCType.Constant_IdColumn}, false);
            relationConstant_PLCType.Nested = true;
            this.Relations.Add(relationConstant_PLCType);
            // A DataType element nested inside a PLCType gets that PLCType's PLCType_Id, which is
            // how a range is tied to one PLC type under one constant.
            DataRelation relationPLCType_DataType = new DataRelation("PLCType_DataType", new DataColumn[] {
                        this.tablePLCType.PLCType_IdColumn}, new DataColumn[] {
                        this.tableDataType.PLCType_IdColumn}, false);
            relationPLCType_DataType.Nested = true;
            this.Relations.Add(relationPLCType_DataType);
        }

        /// <summary>
        /// The Name column has no accessor and InstructionRow no Name property, so an instruction
        /// is found by reading row["Name"]. Nothing stops two Instruction elements from having the
        /// same Name, and both would be kept.
        /// </summary>
        public class InstructionDataTable : DataTable {

            private DataColumn columnName;

            private DataColumn columnInstruction_Id;

            public InstructionDataTable() {
                this.TableName = "Instruction";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn Instruction_IdColumn {
                get {
                    return this.columnInstruction_Id;
                }
            }

            /// <summary>
            /// Name is read from the file. Instruction_Id is Hidden, so ReadXml does not look for
            /// it in the XML, and its value comes only from the auto-increment set below.
            /// </summary>
            private void InitClass() {
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnInstruction_Id = new DataColumn("Instruction_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnInstruction_Id);
                // The true argument makes Instruction_Id the primary key as well as unique, and
                // the Operand rows point to this key.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnInstruction_Id}, true));
                // AutoIncrement uses seed 0 and step 1. For example, the first Instruction element
                // read gets Instruction_Id 0 and the second gets 1, and the Operands nested in the
                // second one receive Instruction_Id 1. Because AllowDBNull is false, every row has
                // a key.
                this.columnInstruction_Id.AutoIncrement = true;
                this.columnInstruction_Id.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new InstructionRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(InstructionRow);
            }
        }

        /// <summary>
        /// Each row is one Operand element. Number is read from the file, Operand_Id is the row's
        /// own generated key, and Instruction_Id points to the enclosing instruction.
        /// </summary>
        public class OperandDataTable : DataTable {

            private DataColumn columnNumber;

            private DataColumn columnOperand_Id;

            private DataColumn columnInstruction_Id;

            public OperandDataTable() {
                this.TableName = "Operand";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Number is a string column, so operands are matched by text: "1" and "01" count as
            /// different numbers.
            /// </summary>
            public DataColumn NumberColumn {
                get {
                    return this.columnNumber;
                }
            }

            public DataColumn Operand_IdColumn {
                get {
                    return this.columnOperand_Id;
                }
            }

            public DataColumn Instruction_IdColumn {
                get {
                    return this.columnInstruction_Id;
                }
            }

            private void InitClass() {
                this.columnNumber = new DataColumn("Number", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNumber);
                // Operand_Id is Hidden and auto-incremented in the same way as Instruction_Id. It
                // is numbered across all instructions, not restarted for each one.
                this.columnOperand_Id = new DataColumn("Operand_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnOperand_Id);
                // The true argument makes Operand_Id the primary key. Both AllocationNumber and
                // Constant rows point to it.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnOperand_Id}, true));
                this.columnOperand_Id.AutoIncrement = true;
                this.columnOperand_Id.AllowDBNull = false;
                // Instruction_Id here is neither unique nor generated, because ReadXml copies it
                // from the enclosing Instruction. For example, two Operands under the first
                // instruction get Operand_Id 0 and 1 and both carry Instruction_Id 0, while an
                // Operand under the second instruction gets Operand_Id 2 and Instruction_Id 1.
                this.columnInstruction_Id = new DataColumn("Instruction_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnInstruction_Id);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new OperandRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(OperandRow);
            }
        }

        /// <summary>
        /// Each row is one AllocationNumber element under an Operand. It holds the data type
        /// columns and one column per operand kind, reached through AllocationNumberRow.
        /// AllocationNumber_Id is the row's generated key for its Dependency children, and
        /// Operand_Id points to the owning operand.
        /// </summary>
        public class AllocationNumberDataTable : DataTable {

            private DataColumn columnInstructionDataType;

            private DataColumn columnDataType;

            private DataColumn columnNoOccupiedOperands;

            private DataColumn columnInput;

            private DataColumn columnOutput;

            private DataColumn columnInternalRelay;

            private DataColumn columnAsiInternalRelay;

            private DataColumn columnSpecialInternalRelay;

            private DataColumn columnReadOnlySpecialInternalRelay;

            private DataColumn columnTimerContact;

            private DataColumn columnTimerCurrent;

            private DataColumn columnTimerPreset;

            private DataColumn columnCounterContact;

            private DataColumn columnCounterCurrent;

            private DataColumn columnCounterPreset;

            private DataColumn columnDataRegister;

            private DataColumn columnAsiDataRegister;

            private DataColumn columnExtendedDataRegister;

            private DataColumn columnExtraDataRegister;

            private DataColumn columnNonRetentiveDataRegister;

            private DataColumn columnSpecialDataRegister;

            private DataColumn columnLinkRegister;

            private DataColumn columnShiftRegister;

            private DataColumn columnFunctionBlock;

            private DataColumn columnAnalogInput;

            private DataColumn columnAllocationNumber_Id;

            private DataColumn columnOperand_Id;

            public AllocationNumberDataTable() {
                this.TableName = "AllocationNumber";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// These accessors return the column objects that the typed row properties and IsNull
            /// checks use. They also let callers pass a column to Select or to a DataRow indexer
            /// without spelling its name.
            /// </summary>
            public DataColumn InstructionDataTypeColumn {
                get {
                    return this.columnInstructionDataType;
                }
            }

            public DataColumn DataTypeColumn {
                get {
                    return this.columnDataType;
                }
            }

            public DataColumn NoOccupiedOperandsColumn {
                get {
                    return this.columnNoOccupiedOperands;
                }
            }

            public DataColumn InputColumn {
                get {
                    return this.columnInput;
                }
            }

            public DataColumn OutputColumn {
                get {
                    return this.columnOutput;
                }
            }

            public DataColumn InternalRelayColumn {
                get {
                    return this.columnInternalRelay;
                }
            }

            public DataColumn AsiInternalRelayColumn {
                get {
                    return this.columnAsiInternalRelay;
                }
            }

            public DataColumn SpecialInternalRelayColumn {
                get {
                    return this.columnSpecialInternalRelay;
                }
            }

            public DataColumn ReadOnlySpecialInternalRelayColumn {
                get {
                    return this.columnReadOnlySpecialInternalRelay;
                }
            }

            public DataColumn TimerContactColumn {
                get {
                    return this.columnTimerContact;
                }
            }

            public DataColumn TimerCurrentColumn {
                get {
                    return this.columnTimerCurrent;
                }
            }

            public DataColumn TimerPresetColumn {
                get {
                    return this.columnTimerPreset;
                }
            }

            public DataColumn CounterContactColumn {
                get {
                    return this.columnCounterContact;
                }
            }

            public DataColumn CounterCurrentColumn {
                get {
                    return this.columnCounterCurrent;
                }
            }

            public DataColumn CounterPresetColumn {
                get {
                    return this.columnCounterPreset;
                }
            }

            public DataColumn DataRegisterColumn {
                get {
                    return this.columnDataRegister;
                }
            }

            public DataColumn AsiDataRegisterColumn {
                get {
                    return this.columnAsiDataRegister;
                }
            }

            public DataColumn ExtendedDataRegisterColumn {
                get {
                    return this.columnExtendedDataRegister;
                }
            }

            public DataColumn ExtraDataRegisterColumn {
                get {
                    return this.columnExtraDataRegister;
                }
            }

            public DataColumn NonRetentiveDataRegisterColumn {
                get {
                    return this.columnNonRetentiveDataRegister;
                }
            }

            public DataColumn SpecialDataRegisterColumn {
                get {
                    return this.columnSpecialDataRegister;
                }
            }

            public DataColumn LinkRegisterColumn {
                get {
                    return this.columnLinkRegister;
                }
            }

            public DataColumn ShiftRegisterColumn {
                get {
                    return this.columnShiftRegister;
                }
            }

            public DataColumn FunctionBlockColumn {
                get {
                    return this.columnFunctionBlock;
                }
            }

            public DataColumn AnalogInputColumn {
                get {
                    return this.columnAnalogInput;
                }
            }

            /// <summary>
            /// AllocationNumber_Id is the key that Dependency rows refer to. Operand_Id is the
            /// value ReadXml copied from the enclosing Operand.
            /// </summary>
            public DataColumn AllocationNumber_IdColumn {
                get {
                    return this.columnAllocationNumber_Id;
                }
            }

            public DataColumn Operand_IdColumn {
                get {
                    return this.columnOperand_Id;
                }
            }

            private void InitClass() {
                // Every element column in this table is a string. Values stay exactly as written
                // in the file, and a caller that needs a number from one of them has to parse it.
                // An element missing from an AllocationNumber leaves its column DBNull.
                this.columnInstructionDataType = new DataColumn("InstructionDataType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInstructionDataType);
                this.columnDataType = new DataColumn("DataType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDataType);
                this.columnNoOccupiedOperands = new DataColumn("NoOccupiedOperands", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNoOccupiedOperands);
                // The operand kind columns from Input through AnalogInput are each read from a
                // child element of the same name. Their position in Columns follows this order of
                // adding.
                this.columnInput = new DataColumn("Input", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInput);
                this.columnOutput = new DataColumn("Output", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnOutput);
                this.columnInternalRelay = new DataColumn("InternalRelay", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInternalRelay);
                this.columnAsiInternalRelay = new DataColumn("AsiInternalRelay", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAsiInternalRelay);
                this.columnSpecialInternalRelay = new DataColumn("SpecialInternalRelay", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSpecialInternalRelay);
                this.columnReadOnlySpecialInternalRelay = new DataColumn("ReadOnlySpecialInternalRelay", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnReadOnlySpecialInternalRelay);
                this.columnTimerContact = new DataColumn("TimerContact", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTimerContact);
                this.columnTimerCurrent = new DataColumn("TimerCurrent", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTimerCurrent);
                this.columnTimerPreset = new DataColumn("TimerPreset", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTimerPreset);
                this.columnCounterContact = new DataColumn("CounterContact", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCounterContact);
                this.columnCounterCurrent = new DataColumn("CounterCurrent", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCounterCurrent);
                this.columnCounterPreset = new DataColumn("CounterPreset", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCounterPreset);
                this.columnDataRegister = new DataColumn("DataRegister", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDataRegister);
                this.columnAsiDataRegister = new DataColumn("AsiDataRegister", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAsiDataRegister);
                this.columnExtendedDataRegister = new DataColumn("ExtendedDataRegister", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtendedDataRegister);
                this.columnExtraDataRegister = new DataColumn("ExtraDataRegister", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraDataRegister);
                this.columnNonRetentiveDataRegister = new DataColumn("NonRetentiveDataRegister", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNonRetentiveDataRegister);
                this.columnSpecialDataRegister = new DataColumn("SpecialDataRegister", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSpecialDataRegister);
                this.columnLinkRegister = new DataColumn("LinkRegister", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLinkRegister);
                this.columnShiftRegister = new DataColumn("ShiftRegister", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnShiftRegister);
                this.columnFunctionBlock = new DataColumn("FunctionBlock", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFunctionBlock);
                this.columnAnalogInput = new DataColumn("AnalogInput", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAnalogInput);
                // AllocationNumber_Id is Hidden and auto-incremented from 0 across all operands.
                // It is the table's primary key, so AllowDBNull is false.
                this.columnAllocationNumber_Id = new DataColumn("AllocationNumber_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnAllocationNumber_Id);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnAllocationNumber_Id}, true));
                this.columnAllocationNumber_Id.AutoIncrement = true;
                this.columnAllocationNumber_Id.AllowDBNull = false;
                // Operand_Id is neither unique nor generated, because ReadXml copies it from the
                // enclosing Operand. Every AllocationNumber under the same Operand carries the
                // same value.
                this.columnOperand_Id = new DataColumn("Operand_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnOperand_Id);
            }

            /// <summary>
            /// With this override and GetRowType, rows are created as AllocationNumberRow, which
            /// GetAllocationNumberRows and its cast rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new AllocationNumberRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(AllocationNumberRow);
            }
        }

        /// <summary>
        /// Each row is one Dependency element under an AllocationNumber. The element's text goes
        /// into Dependency_Column, and AllocationNumber_Id records which allocation entry it
        /// belongs to. Several Dependency elements under one AllocationNumber produce several rows.
        /// </summary>
        public class DependencyDataTable : DataTable {

            private DataColumn columnDependency_Column;

            private DataColumn columnAllocationNumber_Id;

            public DependencyDataTable() {
                this.TableName = "Dependency";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn Dependency_ColumnColumn {
                get {
                    return this.columnDependency_Column;
                }
            }

            public DataColumn AllocationNumber_IdColumn {
                get {
                    return this.columnAllocationNumber_Id;
                }
            }

            private void InitClass() {
                // SimpleContent maps the text inside each Dependency element to this column rather
                // than to a child element. A table with a SimpleContent column cannot also take
                // element columns or be the parent of a nested relation, so Dependency has to stay
                // a leaf table.
                this.columnDependency_Column = new DataColumn("Dependency_Column", typeof(string), null, MappingType.SimpleContent);
                base.Columns.Add(this.columnDependency_Column);
                // AllocationNumber_Id here is copied by ReadXml from the enclosing
                // AllocationNumber, so it is neither unique nor generated.
                this.columnAllocationNumber_Id = new DataColumn("AllocationNumber_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnAllocationNumber_Id);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DependencyRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(DependencyRow);
            }
        }

        /// <summary>
        /// Each row is one Constant element under an Operand. Value is read from the file,
        /// Constant_Id is the generated key for its PLCType children, and Operand_Id points to the
        /// owning operand.
        /// </summary>
        public class ConstantDataTable : DataTable {

            private DataColumn columnValue;

            private DataColumn columnConstant_Id;

            private DataColumn columnOperand_Id;

            public ConstantDataTable() {
                this.TableName = "Constant";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }

            public DataColumn Constant_IdColumn {
                get {
                    return this.columnConstant_Id;
                }
            }

            public DataColumn Operand_IdColumn {
                get {
                    return this.columnOperand_Id;
                }
            }

            private void InitClass() {
                this.columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnConstant_Id = new DataColumn("Constant_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnConstant_Id);
                // The true argument makes Constant_Id the primary key. Like the other generated
                // keys, it is auto-incremented from 0 and numbered across all operands.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnConstant_Id}, true));
                this.columnConstant_Id.AutoIncrement = true;
                this.columnConstant_Id.AllowDBNull = false;
                // Operand_Id is copied from the enclosing Operand, so all Constants of one operand
                // share it.
                this.columnOperand_Id = new DataColumn("Operand_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnOperand_Id);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ConstantRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(ConstantRow);
            }
        }

        /// <summary>
        /// Each row is one PLCType element under a Constant. Value is read from the file,
        /// PLCType_Id is the generated key for the DataType rows, and Constant_Id points to the
        /// enclosing constant.
        /// </summary>
        public class PLCTypeDataTable : DataTable {

            private DataColumn columnValue;

            private DataColumn columnPLCType_Id;

            private DataColumn columnConstant_Id;

            public PLCTypeDataTable() {
                this.TableName = "PLCType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }

            public DataColumn PLCType_IdColumn {
                get {
                    return this.columnPLCType_Id;
                }
            }

            public DataColumn Constant_IdColumn {
                get {
                    return this.columnConstant_Id;
                }
            }

            private void InitClass() {
                this.columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnPLCType_Id = new DataColumn("PLCType_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnPLCType_Id);
                // The true argument makes PLCType_Id the primary key. Its values come from
                // auto-increment and are never read from the file.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnPLCType_Id}, true));
                this.columnPLCType_Id.AutoIncrement = true;
                this.columnPLCType_Id.AllowDBNull = false;
                // Constant_Id is copied by ReadXml from the enclosing Constant, so several PLCType
                // rows can share one value.
                this.columnConstant_Id = new DataColumn("Constant_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnConstant_Id);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new PLCTypeRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(PLCTypeRow);
            }
        }

        /// <summary>
        /// Each row is one DataType element under a PLCType. Value is read from the file, Min and
        /// Max hold the bounds, and PLCType_Id is copied from the enclosing PLCType. Nothing in
        /// this table checks that Min is no greater than Max.
        /// </summary>
        public class DataTypeDataTable : DataTable {

            private DataColumn columnValue;

            private DataColumn columnMin;

            private DataColumn columnMax;

            private DataColumn columnPLCType_Id;

            public DataTypeDataTable() {
                this.TableName = "DataType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }

            public DataColumn MinColumn {
                get {
                    return this.columnMin;
                }
            }

            public DataColumn MaxColumn {
                get {
                    return this.columnMax;
                }
            }

            public DataColumn PLCType_IdColumn {
                get {
                    return this.columnPLCType_Id;
                }
            }

            private void InitClass() {
                this.columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnValue);
                // Min and Max are typed double, so their text in the file must parse as a number.
                // A double holds every integer up to 2^53 exactly, so bounds such as -2147483648
                // or 4294967295 come through without rounding.
                this.columnMin = new DataColumn("Min", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMin);
                this.columnMax = new DataColumn("Max", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMax);
                this.columnPLCType_Id = new DataColumn("PLCType_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnPLCType_Id);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DataTypeRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(DataTypeRow);
            }
        }

        /// <summary>
        /// This row type offers only navigation. Its Name is read through the column name.
        /// </summary>
        public class InstructionRow : DataRow {

            private InstructionDataTable tableInstruction;

            internal InstructionRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableInstruction = ((InstructionDataTable)(this.Table));
            }

            /// <summary>
            /// The relation is looked up by name in the table's ChildRelations. GetChildRows then
            /// returns the Operand rows whose Instruction_Id equals this row's key. The array is
            /// created with the type from GetRowType, which is why the cast to OperandRow[]
            /// succeeds. An instruction without Operand elements gives an empty array.
            /// </summary>
            public OperandRow[] GetOperandRows() {
                return ((OperandRow[])(this.GetChildRows(this.Table.ChildRelations["Instruction_Operand"])));
            }
        }

        /// <summary>
        /// The row keeps its table typed as OperandDataTable so Number can reach its column object
        /// directly.
        /// </summary>
        public class OperandRow : DataRow {

            private OperandDataTable tableOperand;

            internal OperandRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableOperand = ((OperandDataTable)(this.Table));
            }

            public string Number {
                get {
                    // The cast throws InvalidCastException when Number is DBNull, which happens
                    // for an Operand element without a Number child.
                    return ((string)(this[this.tableOperand.NumberColumn]));
                }
                set {
                    this[this.tableOperand.NumberColumn] = value;
                }
            }

            public AllocationNumberRow[] GetAllocationNumberRows() {
                // This returns the AllocationNumber rows whose Operand_Id equals this operand's
                // key, or an empty array if the operand has none.
                return ((AllocationNumberRow[])(this.GetChildRows(this.Table.ChildRelations["Operand_AllocationNumber"])));
            }

            public ConstantRow[] GetConstantRows() {
                // This uses the second child relation of Operand over the same Operand_Id key. An
                // operand can have AllocationNumber rows, Constant rows, both or neither.
                return ((ConstantRow[])(this.GetChildRows(this.Table.ChildRelations["Operand_Constant"])));
            }
        }

        /// <summary>
        /// Each string property casts the stored value, so any of them throws InvalidCastException
        /// when its column is DBNull. Test the matching IsNull method first for elements that may
        /// be missing from the file.
        /// </summary>
        public class AllocationNumberRow : DataRow {

            private AllocationNumberDataTable tableAllocationNumber;

            internal AllocationNumberRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableAllocationNumber = ((AllocationNumberDataTable)(this.Table));
            }

            public string InstructionDataType {
                get {
                    // A missing InstructionDataType element makes this cast throw.
                    // IsNull(InstructionDataTypeColumn) tells whether the column is DBNull before
                    // the property is read.
                    return ((string)(this[this.tableAllocationNumber.InstructionDataTypeColumn]));
                }
                set {
                    this[this.tableAllocationNumber.InstructionDataTypeColumn] = value;
                }
            }

            public string DataType {
                get {
                    return ((string)(this[this.tableAllocationNumber.DataTypeColumn]));
                }
                set {
                    this[this.tableAllocationNumber.DataTypeColumn] = value;
                }
            }

            public string NoOccupiedOperands {
                get {
                    return ((string)(this[this.tableAllocationNumber.NoOccupiedOperandsColumn]));
                }
                set {
                    this[this.tableAllocationNumber.NoOccupiedOperandsColumn] = value;
                }
            }

            public string Input {
                get {
                    // For example, if an AllocationNumber element has no Input child, this getter
                    // throws InvalidCastException and IsInputNull returns true, so the property
                    // can be read only after that check returns false.
                    return ((string)(this[this.tableAllocationNumber.InputColumn]));
                }
                set {
                    this[this.tableAllocationNumber.InputColumn] = value;
                }
            }

            public string Output {
                get {
                    return ((string)(this[this.tableAllocationNumber.OutputColumn]));
                }
                set {
                    this[this.tableAllocationNumber.OutputColumn] = value;
                }
            }

            public string InternalRelay {
                get {
                    return ((string)(this[this.tableAllocationNumber.InternalRelayColumn]));
                }
                set {
                    this[this.tableAllocationNumber.InternalRelayColumn] = value;
                }
            }

            public string AsiInternalRelay {
                get {
                    return ((string)(this[this.tableAllocationNumber.AsiInternalRelayColumn]));
                }
                set {
                    this[this.tableAllocationNumber.AsiInternalRelayColumn] = value;
                }
            }

            public string SpecialInternalRelay {
                get {
                    return ((string)(this[this.tableAllocationNumber.SpecialInternalRelayColumn]));
                }
                set {
                    this[this.tableAllocationNumber.SpecialInternalRelayColumn] = value;
                }
            }

            public string ReadOnlySpecialInternalRelay {
                get {
                    return ((string)(this[this.tableAllocationNumber.ReadOnlySpecialInternalRelayColumn]));
                }
                set {
                    this[this.tableAllocationNumber.ReadOnlySpecialInternalRelayColumn] = value;
                }
            }

            public string TimerContact {
                get {
                    return ((string)(this[this.tableAllocationNumber.TimerContactColumn]));
                }
                set {
                    this[this.tableAllocationNumber.TimerContactColumn] = value;
                }
            }

            public string TimerCurrent {
                get {
                    return ((string)(this[this.tableAllocationNumber.TimerCurrentColumn]));
                }
                set {
                    this[this.tableAllocationNumber.TimerCurrentColumn] = value;
                }
            }

            public string TimerPreset {
                get {
                    return ((string)(this[this.tableAllocationNumber.TimerPresetColumn]));
                }
                set {
                    this[this.tableAllocationNumber.TimerPresetColumn] = value;
                }
            }

            public string CounterContact {
                get {
                    return ((string)(this[this.tableAllocationNumber.CounterContactColumn]));
                }
                set {
                    this[this.tableAllocationNumber.CounterContactColumn] = value;
                }
            }

            public string CounterCurrent {
                get {
                    return ((string)(this[this.tableAllocationNumber.CounterCurrentColumn]));
                }
                set {
                    this[this.tableAllocationNumber.CounterCurrentColumn] = value;
                }
            }

            public string CounterPreset {
                get {
                    return ((string)(this[this.tableAllocationNumber.CounterPresetColumn]));
                }
                set {
                    this[this.tableAllocationNumber.CounterPresetColumn] = value;
                }
            }

            public string DataRegister {
                get {
                    return ((string)(this[this.tableAllocationNumber.DataRegisterColumn]));
                }
                set {
                    this[this.tableAllocationNumber.DataRegisterColumn] = value;
                }
            }

            public string AsiDataRegister {
                get {
                    return ((string)(this[this.tableAllocationNumber.AsiDataRegisterColumn]));
                }
                set {
                    this[this.tableAllocationNumber.AsiDataRegisterColumn] = value;
                }
            }

            public string ExtendedDataRegister {
                get {
                    return ((string)(this[this.tableAllocationNumber.ExtendedDataRegisterColumn]));
                }
                set {
                    this[this.tableAllocationNumber.ExtendedDataRegisterColumn] = value;
                }
            }

            public string ExtraDataRegister {
                get {
                    return ((string)(this[this.tableAllocationNumber.ExtraDataRegisterColumn]));
                }
                set {
                    this[this.tableAllocationNumber.ExtraDataRegisterColumn] = value;
                }
            }

            public string NonRetentiveDataRegister {
                get {
                    return ((string)(this[this.tableAllocationNumber.NonRetentiveDataRegisterColumn]));
                }
                set {
                    this[this.tableAllocationNumber.NonRetentiveDataRegisterColumn] = value;
                }
            }

            public string SpecialDataRegister {
                get {
                    return ((string)(this[this.tableAllocationNumber.SpecialDataRegisterColumn]));
                }
                set {
                    this[this.tableAllocationNumber.SpecialDataRegisterColumn] = value;
                }
            }

            public string LinkRegister {
                get {
                    return ((string)(this[this.tableAllocationNumber.LinkRegisterColumn]));
                }
                set {
                    this[this.tableAllocationNumber.LinkRegisterColumn] = value;
                }
            }

            public string ShiftRegister {
                get {
                    return ((string)(this[this.tableAllocationNumber.ShiftRegisterColumn]));
                }
                set {
                    this[this.tableAllocationNumber.ShiftRegisterColumn] = value;
                }
            }

            public string FunctionBlock {
                get {
                    return ((string)(this[this.tableAllocationNumber.FunctionBlockColumn]));
                }
                set {
                    this[this.tableAllocationNumber.FunctionBlockColumn] = value;
                }
            }

            public string AnalogInput {
                get {
                    return ((string)(this[this.tableAllocationNumber.AnalogInputColumn]));
                }
                set {
                    this[this.tableAllocationNumber.AnalogInputColumn] = value;
                }
            }

            /// <summary>
            /// Each IsNull method reports whether its column holds DBNull, which is how an element
            /// missing from the file shows up. Calling it before the matching property avoids the
            /// InvalidCastException of the cast.
            /// </summary>
            public bool IsDataTypeNull() {
                return this.IsNull(this.tableAllocationNumber.DataTypeColumn);
            }

            public bool IsNoOccupiedOperandsNull() {
                return this.IsNull(this.tableAllocationNumber.NoOccupiedOperandsColumn);
            }

            public bool IsInputNull() {
                return this.IsNull(this.tableAllocationNumber.InputColumn);
            }

            public bool IsOutputNull() {
                return this.IsNull(this.tableAllocationNumber.OutputColumn);
            }

            public bool IsInternalRelayNull() {
                return this.IsNull(this.tableAllocationNumber.InternalRelayColumn);
            }

            public bool IsAsiInternalRelayNull() {
                return this.IsNull(this.tableAllocationNumber.AsiInternalRelayColumn);
            }

            public bool IsSpecialInternalRelayNull() {
                return this.IsNull(this.tableAllocationNumber.SpecialInternalRelayColumn);
            }

            public bool IsReadOnlySpecialInternalRelayNull() {
                return this.IsNull(this.tableAllocationNumber.ReadOnlySpecialInternalRelayColumn);
            }

            public bool IsTimerContactNull() {
                return this.IsNull(this.tableAllocationNumber.TimerContactColumn);
            }

            public bool IsTimerCurrentNull() {
                return this.IsNull(this.tableAllocationNumber.TimerCurrentColumn);
            }

            public bool IsTimerPresetNull() {
                return this.IsNull(this.tableAllocationNumber.TimerPresetColumn);
            }

            public bool IsCounterContactNull() {
                return this.IsNull(this.tableAllocationNumber.CounterContactColumn);
            }

            public bool IsCounterCurrentNull() {
                return this.IsNull(this.tableAllocationNumber.CounterCurrentColumn);
            }

            public bool IsCounterPresetNull() {
                return this.IsNull(this.tableAllocationNumber.CounterPresetColumn);
            }

            public bool IsDataRegisterNull() {
                return this.IsNull(this.tableAllocationNumber.DataRegisterColumn);
            }

            public bool IsAsiDataRegisterNull() {
                return this.IsNull(this.tableAllocationNumber.AsiDataRegisterColumn);
            }

            public bool IsExtendedDataRegisterNull() {
                return this.IsNull(this.tableAllocationNumber.ExtendedDataRegisterColumn);
            }

            public bool IsExtraDataRegisterNull() {
                return this.IsNull(this.tableAllocationNumber.ExtraDataRegisterColumn);
            }

            public bool IsNonRetentiveDataRegisterNull() {
                return this.IsNull(this.tableAllocationNumber.NonRetentiveDataRegisterColumn);
            }

            public bool IsSpecialDataRegisterNull() {
                return this.IsNull(this.tableAllocationNumber.SpecialDataRegisterColumn);
            }

            public bool IsLinkRegisterNull() {
                return this.IsNull(this.tableAllocationNumber.LinkRegisterColumn);
            }

            public bool IsShiftRegisterNull() {
                return this.IsNull(this.tableAllocationNumber.ShiftRegisterColumn);
            }

            public bool IsFunctionBlockNull() {
                return this.IsNull(this.tableAllocationNumber.FunctionBlockColumn);
            }

            public bool IsAnalogInputNull() {
                return this.IsNull(this.tableAllocationNumber.AnalogInputColumn);
            }

            /// <summary>
            /// This returns the Dependency rows nested in this allocation entry, matched on
            /// AllocationNumber_Id, or an empty array when there are none.
            /// </summary>
            public DependencyRow[] GetDependencyRows() {
                return ((DependencyRow[])(this.GetChildRows(this.Table.ChildRelations["AllocationNumber_Dependency"])));
            }
        }

        /// <summary>
        /// The row keeps its table typed as DependencyDataTable so Dependency_Column can reach its
        /// column object.
        /// </summary>
        public class DependencyRow : DataRow {

            private DependencyDataTable tableDependency;

            internal DependencyRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableDependency = ((DependencyDataTable)(this.Table));
            }

            public string Dependency_Column {
                get {
                    // The cast throws InvalidCastException when the column holds DBNull, as for a
                    // Dependency element read without any text.
                    return ((string)(this[this.tableDependency.Dependency_ColumnColumn]));
                }
                set {
                    this[this.tableDependency.Dependency_ColumnColumn] = value;
                }
            }
        }

        public class ConstantRow : DataRow {

            private ConstantDataTable tableConstant;

            internal ConstantRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableConstant = ((ConstantDataTable)(this.Table));
            }

            public string Value {
                get {
                    // The cast throws InvalidCastException when the Value element is missing from
                    // the Constant.
                    return ((string)(this[this.tableConstant.ValueColumn]));
                }
                set {
                    this[this.tableConstant.ValueColumn] = value;
                }
            }

            public PLCTypeRow[] GetPLCTypeRows() {
                // This returns the PLCType rows whose Constant_Id equals this constant's key, or
                // an empty array when there are none.
                return ((PLCTypeRow[])(this.GetChildRows(this.Table.ChildRelations["Constant_PLCType"])));
            }
        }

        public class PLCTypeRow : DataRow {

            private PLCTypeDataTable tablePLCType;

            internal PLCTypeRow(DataRowBuilder rb) :
                    base(rb) {
                this.tablePLCType = ((PLCTypeDataTable)(this.Table));
            }

            public string Value {
                get {
                    // The cast throws InvalidCastException when this PLCType element has no Value
                    // child.
                    return ((string)(this[this.tablePLCType.ValueColumn]));
                }
                set {
                    this[this.tablePLCType.ValueColumn] = value;
                }
            }

            public DataTypeRow[] GetDataTypeRows() {
                // This returns the DataType rows whose PLCType_Id equals this row's key. Together
                // they give the ranges that apply to one PLC type under one constant.
                return ((DataTypeRow[])(this.GetChildRows(this.Table.ChildRelations["PLCType_DataType"])));
            }
        }

        /// <summary>
        /// Min and Max are unboxed from the stored double, so both throw InvalidCastException when
        /// the element was missing and the column holds DBNull.
        /// </summary>
        public class DataTypeRow : DataRow {

            private DataTypeDataTable tableDataType;

            internal DataTypeRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableDataType = ((DataTypeDataTable)(this.Table));
            }

            public string Value {
                get {
                    // The cast throws InvalidCastException when this DataType element has no Value
                    // child.
                    return ((string)(this[this.tableDataType.ValueColumn]));
                }
                set {
                    this[this.tableDataType.ValueColumn] = value;
                }
            }

            public double Min {
                get {
                    // The stored value is a boxed double, so unboxing it to double works. Any
                    // other stored type, or DBNull, makes the cast throw.
                    return ((double)(this[this.tableDataType.MinColumn]));
                }
                set {
                    this[this.tableDataType.MinColumn] = value;
                }
            }

            public double Max {
                get {
                    // Max is unboxed the same way as Min.
                    return ((double)(this[this.tableDataType.MaxColumn]));
                }
                set {
                    this[this.tableDataType.MaxColumn] = value;
                }
            }
        }
    }
}
