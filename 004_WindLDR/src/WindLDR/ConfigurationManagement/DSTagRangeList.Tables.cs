// Parts of the typed DataSet DSTagRangeList that no other file holds: the DataSet's tables and
// constructor, the tables that the typed rows belong to, the missing halves of the Extended, Extra
// and Unknown tables, and the row-change types that the tables' events name. Every range table has
// the columns that ConfigurationManager reads: StartRange, EndRange, the minimum and maximum of
// each size, the octet and bit flags, ResourceID and ID.
using System.Data;

namespace WindLDR.ConfigurationManagement {

    public partial class DSTagRangeList : DataSet {

        /// <summary>
        /// Each field holds one range table; InitClass creates each table and adds it to Tables,
        /// and the public properties below return these instances.
        /// </summary>
        private InputDataTable tableInput;

        private OutputDataTable tableOutput;

        private InternalRelayDataTable tableInternalRelay;

        private ShiftRegisterDataTable tableShiftRegister;

        private TimerDataTable tableTimer;

        private CounterDataTable tableCounter;

        private DataRegisterDataTable tableDataRegister;

        private LinkRegisterDataTable tableLinkRegister;

        private AsiInternalRelayDataTable tableAsiInternalRelay;

        private SpecialInternalRelayDataTable tableSpecialInternalRelay;

        private ReadOnlySpecialInternalRelayDataTable tableReadOnlySpecialInternalRelay;

        private AsiDataRegisterDataTable tableAsiDataRegister;

        private ExtendedDataRegisterDataTable tableExtendedDataRegister;

        private SpecialDataRegisterDataTable tableSpecialDataRegister;

        private ExtraDataRegisterDataTable tableExtraDataRegister;

        private NonRetentiveDataRegisterDataTable tableNonRetentiveDataRegister;

        private FunctionBlockDataTable tableFunctionBlock;

        private AnalogInputDataTable tableAnalogInput;

        private UnknownDataTable tableUnknown;

        /// <summary>
        /// Construction builds every table at once, so each table property is non-null as soon as
        /// the constructor returns.
        /// </summary>
        public DSTagRangeList() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Each property returns the table InitClass created, so callers can use typed column
        /// properties such as StartRangeColumn instead of looking columns up by name.
        /// </summary>
        public InputDataTable Input {
            get {
                return this.tableInput;
            }
        }

        public OutputDataTable Output {
            get {
                return this.tableOutput;
            }
        }

        public InternalRelayDataTable InternalRelay {
            get {
                return this.tableInternalRelay;
            }
        }

        public ShiftRegisterDataTable ShiftRegister {
            get {
                return this.tableShiftRegister;
            }
        }

        public TimerDataTable Timer {
            get {
                return this.tableTimer;
            }
        }

        public CounterDataTable Counter {
            get {
                return this.tableCounter;
            }
        }

        public DataRegisterDataTable DataRegister {
            get {
                return this.tableDataRegister;
            }
        }

        public LinkRegisterDataTable LinkRegister {
            get {
                return this.tableLinkRegister;
            }
        }

        public AsiInternalRelayDataTable AsiInternalRelay {
            get {
                return this.tableAsiInternalRelay;
            }
        }

        public SpecialInternalRelayDataTable SpecialInternalRelay {
            get {
                return this.tableSpecialInternalRelay;
            }
        }

        /// <summary>
        /// Each getter returns a reference to the table, not a copy, so a caller holding it sees
        /// later row changes made through the DataSet.
        /// </summary>
        public ReadOnlySpecialInternalRelayDataTable ReadOnlySpecialInternalRelay {
            get {
                return this.tableReadOnlySpecialInternalRelay;
            }
        }

        public AsiDataRegisterDataTable AsiDataRegister {
            get {
                return this.tableAsiDataRegister;
            }
        }

        /// <summary>
        /// ExtendedDataRegisterDataTable declares its own column fields and properties in the
        /// partial class further down, instead of taking them from TagRangeDataTable.
        /// </summary>
        public ExtendedDataRegisterDataTable ExtendedDataRegister {
            get {
                return this.tableExtendedDataRegister;
            }
        }

        public SpecialDataRegisterDataTable SpecialDataRegister {
            get {
                return this.tableSpecialDataRegister;
            }
        }

        public ExtraDataRegisterDataTable ExtraDataRegister {
            get {
                return this.tableExtraDataRegister;
            }
        }

        public NonRetentiveDataRegisterDataTable NonRetentiveDataRegister {
            get {
                return this.tableNonRetentiveDataRegister;
            }
        }

        public FunctionBlockDataTable FunctionBlock {
            get {
                return this.tableFunctionBlock;
            }
        }

        public AnalogInputDataTable AnalogInput {
            get {
                return this.tableAnalogInput;
            }
        }

        /// <summary>
        /// Unknown is the last table InitClass adds, at index 18 of Tables.
        /// </summary>
        public UnknownDataTable Unknown {
            get {
                return this.tableUnknown;
            }
        }

        /// <summary>
        /// The order of the Add calls fixes each table's index in Tables: Input is 0, Output is 1,
        /// and so on up to Unknown at 18, so code that reaches tables by index depends on this
        /// order.
        /// </summary>
        private void InitClass() {
            // DataSetName becomes the root element that WriteXml writes.
            this.DataSetName = "DSTagRangeList";
            this.Prefix = "";
            // TagRangeDataTable defines no constraint, so for its tables enforcement rejects
            // neither duplicate nor overlapping ranges.
            this.EnforceConstraints = true;
            // Table names must differ, because Tables.Add throws DuplicateNameException on a
            // repeated name; ReadXml sends each XML element to the table of the same name.
            this.tableInput = new InputDataTable();
            base.Tables.Add(this.tableInput);
            this.tableOutput = new OutputDataTable();
            base.Tables.Add(this.tableOutput);
            this.tableInternalRelay = new InternalRelayDataTable();
            base.Tables.Add(this.tableInternalRelay);
            this.tableShiftRegister = new ShiftRegisterDataTable();
            base.Tables.Add(this.tableShiftRegister);
            this.tableTimer = new TimerDataTable();
            base.Tables.Add(this.tableTimer);
            this.tableCounter = new CounterDataTable();
            base.Tables.Add(this.tableCounter);
            this.tableDataRegister = new DataRegisterDataTable();
            base.Tables.Add(this.tableDataRegister);
            this.tableLinkRegister = new LinkRegisterDataTable();
            base.Tables.Add(this.tableLinkRegister);
            this.tableAsiInternalRelay = new AsiInternalRelayDataTable();
            base.Tables.Add(this.tableAsiInternalRelay);
            this.tableSpecialInternalRelay = new SpecialInternalRelayDataTable();
            base.Tables.Add(this.tableSpecialInternalRelay);
            this.tableReadOnlySpecialInternalRelay = new ReadOnlySpecialInternalRelayDataTable();
            base.Tables.Add(this.tableReadOnlySpecialInternalRelay);
            this.tableAsiDataRegister = new AsiDataRegisterDataTable();
            base.Tables.Add(this.tableAsiDataRegister);
            this.tableExtendedDataRegister = new ExtendedDataRegisterDataTable();
            base.Tables.Add(this.tableExtendedDataRegister);
            this.tableSpecialDataRegister = new SpecialDataRegisterDataTable();
            base.Tables.Add(this.tableSpecialDataRegister);
            this.tableExtraDataRegister = new ExtraDataRegisterDataTable();
            base.Tables.Add(this.tableExtraDataRegister);
            this.tableNonRetentiveDataRegister = new NonRetentiveDataRegisterDataTable();
            base.Tables.Add(this.tableNonRetentiveDataRegister);
            this.tableFunctionBlock = new FunctionBlockDataTable();
            base.Tables.Add(this.tableFunctionBlock);
            this.tableAnalogInput = new AnalogInputDataTable();
            base.Tables.Add(this.tableAnalogInput);
            this.tableUnknown = new UnknownDataTable();
            base.Tables.Add(this.tableUnknown);
        }

        /// <summary>
        /// The range table that the tables without a file of their own share: one table per
        /// operand type, all with the same columns.
        /// </summary>
        public abstract class TagRangeDataTable : DataTable, System.Collections.IEnumerable {

            /// <summary>
            /// InitClass fills the column fields once and the properties below only read them, so
            /// each property returns the same DataColumn the table holds in Columns.
            /// </summary>
            private DataColumn columnStartRange;

            private DataColumn columnEndRange;

            private DataColumn columnBitMinimum;

            private DataColumn columnBitMaximum;

            private DataColumn columnWordMinimum;

            private DataColumn columnWordMaximum;

            private DataColumn columnLongMinimum;

            private DataColumn columnLongMaximum;

            private DataColumn columnByteMinimum;

            private DataColumn columnByteMaximum;

            /// <summary>
            /// isTalviniaOctetNumber and isBitDevice are bool columns; like every column here they
            /// allow DBNull, so a row read without these elements holds DBNull, not false.
            /// </summary>
            private DataColumn columnisTalviniaOctetNumber;

            private DataColumn columnisBitDevice;

            private DataColumn columnResourceID;

            private DataColumn columnID;

            /// <summary>
            /// The constructor is protected, so only derived tables can build one; each passes its
            /// own TableName, which is set before initialisation so the table carries its name
            /// throughout.
            /// </summary>
            protected TagRangeDataTable(string tableName) {
                this.TableName = tableName;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// StartRange and EndRange are independent int columns: a row with StartRange 0 and
            /// EndRange 1023 stores both bounds, and nothing here checks that the start is not
            /// above the end.
            /// </summary>
            public DataColumn StartRangeColumn {
                get {
                    return this.columnStartRange;
                }
            }

            public DataColumn EndRangeColumn {
                get {
                    return this.columnEndRange;
                }
            }

            /// <summary>
            /// Minimum and maximum come in pairs for bit, word, long and byte; each pair is two int
            /// columns, and no rule ties the maximum to the minimum or to the range.
            /// </summary>
            public DataColumn BitMinimumColumn {
                get {
                    return this.columnBitMinimum;
                }
            }

            public DataColumn BitMaximumColumn {
                get {
                    return this.columnBitMaximum;
                }
            }

            public DataColumn WordMinimumColumn {
                get {
                    return this.columnWordMinimum;
                }
            }

            public DataColumn WordMaximumColumn {
                get {
                    return this.columnWordMaximum;
                }
            }

            public DataColumn LongMinimumColumn {
                get {
                    return this.columnLongMinimum;
                }
            }

            public DataColumn LongMaximumColumn {
                get {
                    return this.columnLongMaximum;
                }
            }

            public DataColumn ByteMinimumColumn {
                get {
                    return this.columnByteMinimum;
                }
            }

            public DataColumn ByteMaximumColumn {
                get {
                    return this.columnByteMaximum;
                }
            }

            public DataColumn isTalviniaOctetNumberColumn {
                get {
                    return this.columnisTalviniaOctetNumber;
                }
            }

            public DataColumn isBitDeviceColumn {
                get {
                    return this.columnisBitDevice;
                }
            }

            /// <summary>
            /// ResourceID and ID are free text columns with no uniqueness rule, so two rows may
            /// carry the same ID.
            /// </summary>
            public DataColumn ResourceIDColumn {
                get {
                    return this.columnResourceID;
                }
            }

            public DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }

            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted until AcceptChanges removes
            /// them.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// DataTable does not implement IEnumerable itself, so this method is what lets foreach
            /// run over a range table; it yields the DataRow objects of Rows, typed as object.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// The range columns are int, the two flags are bool, and ResourceID and ID are
            /// strings; all use Element mapping, so each value is a child element of the row's
            /// element and an absent element loads as DBNull.
            /// </summary>
            private void InitClass() {
                this.columnStartRange = new DataColumn("StartRange", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnStartRange);
                this.columnEndRange = new DataColumn("EndRange", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEndRange);
                this.columnBitMinimum = new DataColumn("BitMinimum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBitMinimum);
                this.columnBitMaximum = new DataColumn("BitMaximum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBitMaximum);
                this.columnWordMinimum = new DataColumn("WordMinimum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWordMinimum);
                this.columnWordMaximum = new DataColumn("WordMaximum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWordMaximum);
                this.columnLongMinimum = new DataColumn("LongMinimum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLongMinimum);
                this.columnLongMaximum = new DataColumn("LongMaximum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLongMaximum);
                this.columnByteMinimum = new DataColumn("ByteMinimum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnByteMinimum);
                this.columnByteMaximum = new DataColumn("ByteMaximum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnByteMaximum);
                this.columnisTalviniaOctetNumber = new DataColumn("isTalviniaOctetNumber", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnisTalviniaOctetNumber);
                this.columnisBitDevice = new DataColumn("isBitDevice", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnisBitDevice);
                this.columnResourceID = new DataColumn("ResourceID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnResourceID);
                this.columnID = new DataColumn("ID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                // The empty Namespace keeps this table's elements out of any XML namespace, so
                // ReadXml matches plain Input, Output and similar elements.
                this.Namespace = "";
            }
        }

        /// <summary>
        /// Each derived table passes its name to the base constructor and overrides
        /// NewRowFromBuilder, so NewRow, Rows.Add with a value array, and ReadXml build its typed
        /// row.
        /// </summary>
        public class InputDataTable : TagRangeDataTable {

            public InputDataTable() :
                    base("Input") {
            }

            /// <summary>
            /// GetRowType below must name the same type as this method, so the two change together.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new InputRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(InputRow);
            }
        }

        public class OutputDataTable : TagRangeDataTable {

            public OutputDataTable() :
                    base("Output") {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new OutputRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(OutputRow);
            }
        }

        public class InternalRelayDataTable : TagRangeDataTable {

            /// <summary>
            /// The string passed is both the TableName and the XML element name, so renaming it
            /// changes which elements ReadXml loads into this table.
            /// </summary>
            public InternalRelayDataTable() :
                    base("InternalRelay") {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new InternalRelayRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(InternalRelayRow);
            }
        }

        public class ShiftRegisterDataTable : TagRangeDataTable {

            /// <summary>
            /// Like every table here, it can belong to one DataSet at a time; adding it to a second
            /// DataSet throws ArgumentException.
            /// </summary>
            public ShiftRegisterDataTable() :
                    base("ShiftRegister") {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ShiftRegisterRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(ShiftRegisterRow);
            }
        }

        /// <summary>
        /// Timer ranges use the same columns as every other TagRangeDataTable; this type adds only
        /// its name and its row type.
        /// </summary>
        public class TimerDataTable : TagRangeDataTable {

            public TimerDataTable() :
                    base("Timer") {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new TimerRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(TimerRow);
            }
        }

        public class CounterDataTable : TagRangeDataTable {

            public CounterDataTable() :
                    base("Counter") {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CounterRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(CounterRow);
            }
        }

        /// <summary>
        /// The row type returned here and by GetRowType is DataRegisterRow; the base class leaves
        /// both to the derived tables.
        /// </summary>
        public class DataRegisterDataTable : TagRangeDataTable {

            public DataRegisterDataTable() :
                    base("DataRegister") {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DataRegisterRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(DataRegisterRow);
            }
        }

        public class LinkRegisterDataTable : TagRangeDataTable {

            public LinkRegisterDataTable() :
                    base("LinkRegister") {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new LinkRegisterRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(LinkRegisterRow);
            }
        }

        public class AsiInternalRelayDataTable : TagRangeDataTable {

            public AsiInternalRelayDataTable() :
                    base("AsiInternalRelay") {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new AsiInternalRelayRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(AsiInternalRelayRow);
            }
        }

        public class SpecialInternalRelayDataTable : TagRangeDataTable {

            public SpecialInternalRelayDataTable() :
                    base("SpecialInternalRelay") {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new SpecialInternalRelayRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(SpecialInternalRelayRow);
            }
        }

        public class ReadOnlySpecialInternalRelayDataTable : TagRangeDataTable {

            public ReadOnlySpecialInternalRelayDataTable() :
                    base("ReadOnlySpecialInternalRelay") {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ReadOnlySpecialInternalRelayRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(ReadOnlySpecialInternalRelayRow);
            }
        }

        public class AsiDataRegisterDataTable : TagRangeDataTable {

            public AsiDataRegisterDataTable() :
                    base("AsiDataRegister") {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new AsiDataRegisterRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(AsiDataRegisterRow);
            }
        }

        /// <summary>
        /// Neither this class nor TagRangeDataTable overrides NewRowFromBuilder, so rows of this
        /// table are plain DataRow objects; read them through the column properties and the row
        /// indexer.
        /// </summary>
        public class NonRetentiveDataRegisterDataTable : TagRangeDataTable {

            public NonRetentiveDataRegisterDataTable() :
                    base("NonRetentiveDataRegister") {
            }
        }

        /// <summary>
        /// Like NonRetentiveDataRegisterDataTable, this table builds plain DataRow rows from
        /// DataTable's default NewRowFromBuilder.
        /// </summary>
        public class FunctionBlockDataTable : TagRangeDataTable {

            public FunctionBlockDataTable() :
                    base("FunctionBlock") {
            }
        }

        /// <summary>
        /// Rows here are plain DataRow objects too, since no row factory is overridden.
        /// </summary>
        public class AnalogInputDataTable : TagRangeDataTable {

            public AnalogInputDataTable() :
                    base("AnalogInput") {
            }
        }

        public partial class ExtendedDataRegisterDataTable {

            /// <summary>
            /// This part declares the same fourteen column fields as TagRangeDataTable, and the
            /// column properties below return them; they are null until initialisation assigns
            /// them.
            /// </summary>
            private DataColumn columnStartRange;

            private DataColumn columnEndRange;

            private DataColumn columnBitMinimum;

            private DataColumn columnBitMaximum;

            private DataColumn columnWordMinimum;

            private DataColumn columnWordMaximum;

            private DataColumn columnLongMinimum;

            private DataColumn columnLongMaximum;

            private DataColumn columnByteMinimum;

            private DataColumn columnByteMaximum;

            private DataColumn columnisTalviniaOctetNumber;

            private DataColumn columnisBitDevice;

            private DataColumn columnResourceID;

            private DataColumn columnID;

            /// <summary>
            /// Sets TableName before BeginInit and InitClass, in the same order TagRangeDataTable
            /// uses.
            /// </summary>
            public ExtendedDataRegisterDataTable() {
                this.TableName = "ExtendedDataRegister";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// These properties give this table the same column surface as TagRangeDataTable, so
            /// code that reads columns by property works the same on either.
            /// </summary>
            public DataColumn StartRangeColumn {
                get {
                    return this.columnStartRange;
                }
            }

            public DataColumn EndRangeColumn {
                get {
                    return this.columnEndRange;
                }
            }

            public DataColumn BitMinimumColumn {
                get {
                    return this.columnBitMinimum;
                }
            }

            public DataColumn BitMaximumColumn {
                get {
                    return this.columnBitMaximum;
                }
            }

            public DataColumn WordMinimumColumn {
                get {
                    return this.columnWordMinimum;
                }
            }

            public DataColumn WordMaximumColumn {
                get {
                    return this.columnWordMaximum;
                }
            }

            public DataColumn LongMinimumColumn {
                get {
                    return this.columnLongMinimum;
                }
            }

            public DataColumn LongMaximumColumn {
                get {
                    return this.columnLongMaximum;
                }
            }

            public DataColumn ByteMinimumColumn {
                get {
                    return this.columnByteMinimum;
                }
            }

            public DataColumn ByteMaximumColumn {
                get {
                    return this.columnByteMaximum;
                }
            }

            public DataColumn isTalviniaOctetNumberColumn {
                get {
                    return this.columnisTalviniaOctetNumber;
                }
            }

            public DataColumn isBitDeviceColumn {
                get {
                    return this.columnisBitDevice;
                }
            }

            public DataColumn ResourceIDColumn {
                get {
                    return this.columnResourceID;
                }
            }

            public DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }

            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Indexes Rows by position and casts to the typed row; an index outside 0 to Count
            /// minus 1 throws IndexOutOfRangeException from DataRowCollection.
            /// </summary>
            public ExtendedDataRegisterRow this[int index] {
                get {
                    return ((ExtendedDataRegisterRow)(this.Rows[index]));
                }
            }
        }

        public partial class ExtraDataRegisterDataTable {

            /// <summary>
            /// Lets foreach run over this table and yield the DataRow objects of Rows, as
            /// TagRangeDataTable.GetEnumerator does for the shared tables.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Rebinds each column field to the column of the same name already in Columns,
            /// creating nothing; a name the table lacks leaves its field null, because the
            /// DataColumnCollection string indexer returns null for an unknown name.
            /// </summary>
            internal void InitVars() {
                // The names looked up here must match those InitClass gives, or the typed column
                // properties return null after InitVars runs.
                this.columnStartRange = base.Columns["StartRange"];
                this.columnEndRange = base.Columns["EndRange"];
                this.columnBitMinimum = base.Columns["BitMinimum"];
                this.columnBitMaximum = base.Columns["BitMaximum"];
                this.columnWordMinimum = base.Columns["WordMinimum"];
                this.columnWordMaximum = base.Columns["WordMaximum"];
                this.columnLongMinimum = base.Columns["LongMinimum"];
                this.columnLongMaximum = base.Columns["LongMaximum"];
                this.columnByteMinimum = base.Columns["ByteMinimum"];
                this.columnByteMaximum = base.Columns["ByteMaximum"];
                this.columnisTalviniaOctetNumber = base.Columns["isTalviniaOctetNumber"];
                this.columnisBitDevice = base.Columns["isBitDevice"];
                this.columnResourceID = base.Columns["ResourceID"];
                this.columnID = base.Columns["ID"];
            }

            /// <summary>
            /// Creates the same fourteen columns, with the same names, types and Element mapping,
            /// as TagRangeDataTable.InitClass, so Extra ranges read from XML have the same shape as
            /// the other range tables.
            /// </summary>
            private void InitClass() {
                this.columnStartRange = new DataColumn("StartRange", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnStartRange);
                this.columnEndRange = new DataColumn("EndRange", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEndRange);
                this.columnBitMinimum = new DataColumn("BitMinimum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBitMinimum);
                this.columnBitMaximum = new DataColumn("BitMaximum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBitMaximum);
                this.columnWordMinimum = new DataColumn("WordMinimum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWordMinimum);
                this.columnWordMaximum = new DataColumn("WordMaximum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWordMaximum);
                this.columnLongMinimum = new DataColumn("LongMinimum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLongMinimum);
                this.columnLongMaximum = new DataColumn("LongMaximum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLongMaximum);
                this.columnByteMinimum = new DataColumn("ByteMinimum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnByteMinimum);
                this.columnByteMaximum = new DataColumn("ByteMaximum", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnByteMaximum);
                this.columnisTalviniaOctetNumber = new DataColumn("isTalviniaOctetNumber", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnisTalviniaOctetNumber);
                this.columnisBitDevice = new DataColumn("isBitDevice", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnisBitDevice);
                this.columnResourceID = new DataColumn("ResourceID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnResourceID);
                this.columnID = new DataColumn("ID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.Namespace = "";
            }

            /// <summary>
            /// Returns the typed ExtraDataRegisterRow for NewRow and ReadXml; GetRowType below
            /// names the same type.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ExtraDataRegisterRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(ExtraDataRegisterRow);
            }
        }

        public partial class UnknownDataTable {

            /// <summary>
            /// The Unknown table declares the same fourteen column fields as the other range
            /// tables.
            /// </summary>
            private DataColumn columnStartRange;

            private DataColumn columnEndRange;

            private DataColumn columnBitMinimum;

            private DataColumn columnBitMaximum;

            private DataColumn columnWordMinimum;

            private DataColumn columnWordMaximum;

            private DataColumn columnLongMinimum;

            private DataColumn columnLongMaximum;

            private DataColumn columnByteMinimum;

            private DataColumn columnByteMaximum;

            private DataColumn columnisTalviniaOctetNumber;

            private DataColumn columnisBitDevice;

            private DataColumn columnResourceID;

            private DataColumn columnID;

            /// <summary>
            /// Follows the same construction order as the other tables: the name is set first, then
            /// InitClass runs inside BeginInit and EndInit.
            /// </summary>
            public UnknownDataTable() {
                this.TableName = "Unknown";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Counts Rows, including rows marked Deleted until AcceptChanges or RejectChanges
            /// settles them.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Handlers get an UnknownRowChangeEvent holding the row and its DataRowAction; these
            /// events are separate from DataTable's own RowChanging, RowChanged, RowDeleting and
            /// RowDeleted events.
            /// </summary>
            public event UnknownRowChangeEventHandler UnknownRowChanging;

            public event UnknownRowChangeEventHandler UnknownRowChanged;

            public event UnknownRowChangeEventHandler UnknownRowDeleting;

            public event UnknownRowChangeEventHandler UnknownRowDeleted;

            /// <summary>
            /// Enumerates Rows as object, so a foreach needs a cast to DataRow before it can read
            /// values.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
        }

        /// <summary>
        /// UnknownRow adds no typed accessors; read its values with the DataRow indexer by column
        /// name or DataColumn, and check IsNull first for absent elements.
        /// </summary>
        public class UnknownRow : DataRow {

            /// <summary>
            /// The constructor is internal, so code outside the assembly cannot build rows directly
            /// and gets them from the table's row factory instead.
            /// </summary>
            internal UnknownRow(DataRowBuilder rb) :
                    base(rb) {
            }
        }

        public delegate void ExtendedDataRegisterRowChangeEventHandler(object sender, ExtendedDataRegisterRowChangeEvent e);

        /// <summary>
        /// The row and the DataRowAction are fixed in the constructor and exposed read-only, so a
        /// handler cannot replace the row reference that another handler sees.
        /// </summary>
        public class ExtendedDataRegisterRowChangeEvent : System.EventArgs {

            private ExtendedDataRegisterRow eventRow;

            private DataRowAction eventAction;

            /// <summary>
            /// Stores the arguments as given; a null row is accepted and passed on to handlers
            /// unchanged.
            /// </summary>
            public ExtendedDataRegisterRowChangeEvent(ExtendedDataRegisterRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ExtendedDataRegisterRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The DataRowAction tells handlers what happened to the row, such as Add, Change or
            /// Delete.
            /// </summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void SpecialDataRegisterRowChangeEventHandler(object sender, SpecialDataRegisterRowChangeEvent e);

        /// <summary>
        /// This has the same shape as ExtendedDataRegisterRowChangeEvent, for SpecialDataRegister
        /// rows.
        /// </summary>
        public class SpecialDataRegisterRowChangeEvent : System.EventArgs {

            private SpecialDataRegisterRow eventRow;

            private DataRowAction eventAction;

            public SpecialDataRegisterRowChangeEvent(SpecialDataRegisterRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public SpecialDataRegisterRow Row {
                get {
                    return this.eventRow;
                }
            }

            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void ExtraDataRegisterRowChangeEventHandler(object sender, ExtraDataRegisterRowChangeEvent e);

        /// <summary>
        /// This has the same shape again, typed to ExtraDataRegisterRow so handlers need no cast.
        /// </summary>
        public class ExtraDataRegisterRowChangeEvent : System.EventArgs {

            private ExtraDataRegisterRow eventRow;

            private DataRowAction eventAction;

            public ExtraDataRegisterRowChangeEvent(ExtraDataRegisterRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ExtraDataRegisterRow Row {
                get {
                    return this.eventRow;
                }
            }

            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void UnknownRowChangeEventHandler(object sender, UnknownRowChangeEvent e);

        /// <summary>
        /// Event data for the Unknown table's four events, typed to UnknownRow.
        /// </summary>
        public class UnknownRowChangeEvent : System.EventArgs {

            private UnknownRow eventRow;

            private DataRowAction eventAction;

            public UnknownRowChangeEvent(UnknownRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// Row is typed, so handlers get an UnknownRow without casting.
            /// </summary>
            public UnknownRow Row {
                get {
                    return this.eventRow;
                }
            }

            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
