/*
 * Defines strongly typed DataTable classes nested in the DSTagRangeList DataSet. Each table holds
 * range records with a start and end range, minimum and maximum pairs for bit, word, long and
 * byte, two flags, a resource id and an id. Each table creates its columns once in InitClass,
 * inside BeginInit/EndInit in the public constructor, and caches them in fields that InitVars
 * re-reads by name after cloning or deserialization. Rows are made through the overridden
 * NewRowFromBuilder so every row is the typed row class, and the base DataTable row-change hooks
 * are re-raised as typed events. GetTypedTableSchema gives XmlSerializer a schema shaped as an
 * inline schema followed by a diffgram.
 */
using System;
using System.Data;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;
using System.Collections.Generic;
    
namespace WindLDR.ConfigurationManagement {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSTagRangeList : DataSet {
        
        public partial class ExtendedDataRegisterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Raised from OnRowChanging, before a row change is applied, with the typed row and
            /// the DataRowAction taken from the base event arguments.
            /// </summary>
            public event ExtendedDataRegisterRowChangeEventHandler ExtendedDataRegisterRowChanging;

            /// <summary>
            /// Raised from OnRowChanged after the change has been applied, for example after
            /// Rows.Add with action Add.
            /// </summary>
            public event ExtendedDataRegisterRowChangeEventHandler ExtendedDataRegisterRowChanged;

            /// <summary>
            /// Raised from OnRowDeleting when a row is about to be deleted, including the deletion
            /// done inside Rows.Remove.
            /// </summary>
            public event ExtendedDataRegisterRowChangeEventHandler ExtendedDataRegisterRowDeleting;

            /// <summary>
            /// Raised from OnRowDeleted once the row is marked deleted; by then reading current
            /// values from the row is no longer allowed by DataRow.
            /// </summary>
            public event ExtendedDataRegisterRowChangeEventHandler ExtendedDataRegisterRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddExtendedDataRegisterRow(ExtendedDataRegisterRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ExtendedDataRegisterRow AddExtendedDataRegisterRow(int StartRange, int EndRange, int BitMinimum, int BitMaximum, int WordMinimum, int WordMaximum, int LongMinimum, int LongMaximum, int ByteMinimum, int ByteMaximum, bool isTalviniaOctetNumber, bool isBitDevice, string ResourceID, int ID) {
                // NewRow creates the row through NewRowFromBuilder, which is why this cast to the
                // typed row succeeds.
                ExtendedDataRegisterRow rowExtendedDataRegisterRow = ((ExtendedDataRegisterRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        StartRange,
                        EndRange,
                        BitMinimum,
                        BitMaximum,
                        WordMinimum,
                        WordMaximum,
                        LongMinimum,
                        LongMaximum,
                        ByteMinimum,
                        ByteMaximum,
                        isTalviniaOctetNumber,
                        isBitDevice,
                        ResourceID,
                        ID};
                // Assigning ItemArray sets every column from the array in one step while the row
                // is still detached; an array longer than the column count throws, and a value
                // that cannot be converted to its column type throws too.
                rowExtendedDataRegisterRow.ItemArray = columnValuesArray;
                // Only at this point does the row join the table, raising the typed Changing and
                // Changed events, and it is also what the method returns.
                this.Rows.Add(rowExtendedDataRegisterRow);
                return rowExtendedDataRegisterRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                // Enumerates the base Rows collection, so foreach over the table sees each typed
                // row as an object and the caller has to cast it.
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                // base.Clone builds the copy through CreateInstance and copies this table's schema
                // onto it without rows. InitVars is then needed so the clone's column fields point
                // at the columns in the clone's own Columns collection rather than being left
                // unset.
                ExtendedDataRegisterDataTable cln = ((ExtendedDataRegisterDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                // The base DataTable calls this whenever it needs a fresh table of the same type,
                // as in Clone and Copy, so copies keep the typed class, its row type and its
                // events.
                return new ExtendedDataRegisterDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnStartRange = new global::System.Data.DataColumn("StartRange", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartRange);
                this.columnEndRange = new global::System.Data.DataColumn("EndRange", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndRange);
                this.columnBitMinimum = new global::System.Data.DataColumn("BitMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitMinimum);
                this.columnBitMaximum = new global::System.Data.DataColumn("BitMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitMaximum);
                this.columnWordMinimum = new global::System.Data.DataColumn("WordMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordMinimum);
                this.columnWordMaximum = new global::System.Data.DataColumn("WordMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordMaximum);
                this.columnLongMinimum = new global::System.Data.DataColumn("LongMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongMinimum);
                this.columnLongMaximum = new global::System.Data.DataColumn("LongMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongMaximum);
                this.columnByteMinimum = new global::System.Data.DataColumn("ByteMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByteMinimum);
                this.columnByteMaximum = new global::System.Data.DataColumn("ByteMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByteMaximum);
                this.columnisTalviniaOctetNumber = new global::System.Data.DataColumn("isTalviniaOctetNumber", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisTalviniaOctetNumber);
                this.columnisBitDevice = new global::System.Data.DataColumn("isBitDevice", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisBitDevice);
                this.columnResourceID = new global::System.Data.DataColumn("ResourceID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResourceID);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.Namespace = "";
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ExtendedDataRegisterRow NewExtendedDataRegisterRow() {
                return ((ExtendedDataRegisterRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // NewRow and loading both create rows through this override, which makes every row
                // in the table the typed row class; all casts in the events and indexer depend on
                // it.
                return new ExtendedDataRegisterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // The base DataTable uses this type when it allocates arrays of rows, so arrays
                // such as the result of Select are created with the typed row element type.
                return typeof(ExtendedDataRegisterRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                // The base call runs first so untyped RowChanged handlers see the change before
                // the typed one; the null check skips building the typed event arguments when no
                // typed handler is attached.
                base.OnRowChanged(e);
                if ((this.ExtendedDataRegisterRowChanged != null)) {
                    this.ExtendedDataRegisterRowChanged(this, new ExtendedDataRegisterRowChangeEvent(((ExtendedDataRegisterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                // The typed Changing event fires after the untyped RowChanging handlers; an
                // exception thrown from a handler here propagates out of the change and stops it.
                base.OnRowChanging(e);
                if ((this.ExtendedDataRegisterRowChanging != null)) {
                    this.ExtendedDataRegisterRowChanging(this, new ExtendedDataRegisterRowChangeEvent(((ExtendedDataRegisterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                // Same pattern for deletion: the base RowDeleted runs first, then the typed event
                // gets the row cast to its typed class.
                base.OnRowDeleted(e);
                if ((this.ExtendedDataRegisterRowDeleted != null)) {
                    this.ExtendedDataRegisterRowDeleted(this, new ExtendedDataRegisterRowChangeEvent(((ExtendedDataRegisterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                // Fires on Delete and on Remove, since removing a row goes through deletion first.
                base.OnRowDeleting(e);
                if ((this.ExtendedDataRegisterRowDeleting != null)) {
                    this.ExtendedDataRegisterRowDeleting(this, new ExtendedDataRegisterRowChangeEvent(((ExtendedDataRegisterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveExtendedDataRegisterRow(ExtendedDataRegisterRow row) {
                // Rows.Remove deletes the row and accepts that deletion at once, so the typed
                // Deleting and Deleted events fire but no pending deleted row stays in the table
                // for later change tracking.
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                // A new DSTagRangeList is built on each call only to read its schema and
                // Namespace, so every schema request pays for constructing a full DataSet.
                DSTagRangeList ds = new DSTagRangeList();
                xs.Add(ds.GetSchemaSerializable());
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // decimal.MaxValue is how System.Xml.Schema expresses maxOccurs unbounded, so any
                // number of inline schema elements may precede the data, including none.
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // MinOccurs 1 with the default MaxOccurs of 1 requires exactly one diffgram
                // element after the schema part.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // The fixed namespace attribute is taken from a freshly built DataSet, so it
                // follows whatever namespace the DataSet class assigns itself rather than this
                // table's own Namespace.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // This fixed value has to be kept equal to the class name by hand; renaming the
                // table class without updating it gives a schema that names the old type.
                attribute2.FixedValue = "ExtendedDataRegisterDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SpecialDataRegisterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields are assigned by InitClass in the public constructor and by InitVars
            /// after cloning or deserialization; the ...Column properties hand them out and they
            /// stay null until one of those runs.
            /// </summary>
            private global::System.Data.DataColumn columnStartRange;
            
            private global::System.Data.DataColumn columnEndRange;
            
            private global::System.Data.DataColumn columnBitMinimum;
            
            private global::System.Data.DataColumn columnBitMaximum;
            
            private global::System.Data.DataColumn columnWordMinimum;
            
            private global::System.Data.DataColumn columnWordMaximum;
            
            private global::System.Data.DataColumn columnLongMinimum;
            
            private global::System.Data.DataColumn columnLongMaximum;
            
            private global::System.Data.DataColumn columnByteMinimum;
            
            private global::System.Data.DataColumn columnByteMaximum;
            
            /// <summary>
            /// The two flag columns are the only bool columns; every other range column except
            /// ResourceID and ID is int.
            /// </summary>
            private global::System.Data.DataColumn columnisTalviniaOctetNumber;
            
            private global::System.Data.DataColumn columnisBitDevice;

            /// <summary>
            /// ResourceID and ID are the two string columns, the last two positions in column
            /// order.
            /// </summary>
            private global::System.Data.DataColumn columnResourceID;

            private global::System.Data.DataColumn columnID;

            /// <summary>
            /// TableName is set before the columns are built so it is already in place during
            /// initialization, and BeginInit/EndInit wrap InitClass so the table finishes
            /// initialization once after all columns are added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpecialDataRegisterDataTable() {
                this.TableName = "SpecialDataRegister";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SpecialDataRegisterDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared through ToString, which gives the culture name, so two
                // cultures with the same name count as equal.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SpecialDataRegisterDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            /// <summary>
            /// Each ...Column property returns the cached DataColumn, letting callers index rows by
            /// column object instead of by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartRangeColumn {
                get {
                    return this.columnStartRange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndRangeColumn {
                get {
                    return this.columnEndRange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BitMinimumColumn {
                get {
                    return this.columnBitMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BitMaximumColumn {
                get {
                    return this.columnBitMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WordMinimumColumn {
                get {
                    return this.columnWordMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WordMaximumColumn {
                get {
                    return this.columnWordMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LongMinimumColumn {
                get {
                    return this.columnLongMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LongMaximumColumn {
                get {
                    return this.columnLongMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByteMinimumColumn {
                get {
                    return this.columnByteMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByteMaximumColumn {
                get {
                    return this.columnByteMaximum;
                }
            }
            
            /// <summary>
            /// Column for the isTalviniaOctetNumber flag, typed bool.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isTalviniaOctetNumberColumn {
                get {
                    return this.columnisTalviniaOctetNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isBitDeviceColumn {
                get {
                    return this.columnisBitDevice;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResourceIDColumn {
                get {
                    return this.columnResourceID;
                }
            }

            /// <summary>
            /// Returns the ID column, which holds strings even though the add-row method takes the
            /// id as int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }

            /// <summary>
            /// Mirrors Rows.Count, so rows marked deleted but not yet accepted are still counted;
            /// Browsable(false) hides it from designer property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at that position to its typed class; an index outside 0 to Count minus
            /// 1 throws from the Rows indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpecialDataRegisterRow this[int index] {
                get {
                    return ((SpecialDataRegisterRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed counterpart of RowChanging for this table, raised from OnRowChanging below.
            /// </summary>
            public event SpecialDataRegisterRowChangeEventHandler SpecialDataRegisterRowChanging;

            /// <summary>
            /// Typed counterpart of RowChanged, raised after a change such as Add commits.
            /// </summary>
            public event SpecialDataRegisterRowChangeEventHandler SpecialDataRegisterRowChanged;

            /// <summary>
            /// Typed counterpart of RowDeleting, raised before a row is marked deleted.
            /// </summary>
            public event SpecialDataRegisterRowChangeEventHandler SpecialDataRegisterRowDeleting;

            /// <summary>
            /// Typed counterpart of RowDeleted, raised after a row is marked deleted.
            /// </summary>
            public event SpecialDataRegisterRowChangeEventHandler SpecialDataRegisterRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSpecialDataRegisterRow(SpecialDataRegisterRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpecialDataRegisterRow AddSpecialDataRegisterRow(int StartRange, int EndRange, int BitMinimum, int BitMaximum, int WordMinimum, int WordMaximum, int LongMinimum, int LongMaximum, int ByteMinimum, int ByteMaximum, bool isTalviniaOctetNumber, bool isBitDevice, string ResourceID, int ID) {
                // The cast holds because NewRow creates rows via NewRowFromBuilder, which builds
                // SpecialDataRegisterRow instances.
                SpecialDataRegisterRow rowSpecialDataRegisterRow = ((SpecialDataRegisterRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        StartRange,
                        EndRange,
                        BitMinimum,
                        BitMaximum,
                        WordMinimum,
                        WordMaximum,
                        LongMinimum,
                        LongMaximum,
                        ByteMinimum,
                        ByteMaximum,
                        isTalviniaOctetNumber,
                        isBitDevice,
                        ResourceID,
                        ID};
                // All fourteen values are set on the detached row at once; a value that cannot be
                // converted to its column type throws before the row is added.
                rowSpecialDataRegisterRow.ItemArray = columnValuesArray;
                // Adding is what raises the typed Changing and Changed events with action Add.
                this.Rows.Add(rowSpecialDataRegisterRow);
                return rowSpecialDataRegisterRow;
            }
            
            /// <summary>
            /// Yields the rows as objects from the Rows collection; callers cast each to
            /// SpecialDataRegisterRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                // The copy carries this table's schema but no rows; InitVars rebinds the clone's
                // column fields to its own columns.
                SpecialDataRegisterDataTable cln = ((SpecialDataRegisterDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                // Lets Clone and Copy produce a SpecialDataRegisterDataTable rather than a plain
                // DataTable.
                return new SpecialDataRegisterDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnStartRange = new global::System.Data.DataColumn("StartRange", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartRange);
                this.columnEndRange = new global::System.Data.DataColumn("EndRange", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndRange);
                this.columnBitMinimum = new global::System.Data.DataColumn("BitMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitMinimum);
                this.columnBitMaximum = new global::System.Data.DataColumn("BitMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBitMaximum);
                this.columnWordMinimum = new global::System.Data.DataColumn("WordMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordMinimum);
                this.columnWordMaximum = new global::System.Data.DataColumn("WordMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWordMaximum);
                this.columnLongMinimum = new global::System.Data.DataColumn("LongMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongMinimum);
                this.columnLongMaximum = new global::System.Data.DataColumn("LongMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongMaximum);
                this.columnByteMinimum = new global::System.Data.DataColumn("ByteMinimum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByteMinimum);
                this.columnByteMaximum = new global::System.Data.DataColumn("ByteMaximum", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByteMaximum);
                this.columnisTalviniaOctetNumber = new global::System.Data.DataColumn("isTalviniaOctetNumber", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisTalviniaOctetNumber);
                this.columnisBitDevice = new global::System.Data.DataColumn("isBitDevice", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisBitDevice);
                this.columnResourceID = new global::System.Data.DataColumn("ResourceID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResourceID);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.Namespace = "";
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpecialDataRegisterRow NewSpecialDataRegisterRow() {
                return ((SpecialDataRegisterRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Makes every row in this table a SpecialDataRegisterRow, which the casts in the
                // indexer and event hooks rely on.
                return new SpecialDataRegisterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Used by the base when it creates typed arrays of rows, such as the array
                // returned by Select.
                return typeof(SpecialDataRegisterRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                // Base handlers run first; the typed event is raised only if a handler is
                // attached.
                base.OnRowChanged(e);
                if ((this.SpecialDataRegisterRowChanged != null)) {
                    this.SpecialDataRegisterRowChanged(this, new SpecialDataRegisterRowChangeEvent(((SpecialDataRegisterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                // Typed Changing handlers run after untyped ones, and an exception from either
                // stops the change.
                base.OnRowChanging(e);
                if ((this.SpecialDataRegisterRowChanging != null)) {
                    this.SpecialDataRegisterRowChanging(this, new SpecialDataRegisterRowChangeEvent(((SpecialDataRegisterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                // Raised after deletion, including the deletion step of
                // RemoveSpecialDataRegisterRow.
                base.OnRowDeleted(e);
                if ((this.SpecialDataRegisterRowDeleted != null)) {
                    this.SpecialDataRegisterRowDeleted(this, new SpecialDataRegisterRowChangeEvent(((SpecialDataRegisterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                // Raised before deletion, once the untyped RowDeleting handlers have run.
                base.OnRowDeleting(e);
                if ((this.SpecialDataRegisterRowDeleting != null)) {
                    this.SpecialDataRegisterRowDeleting(this, new SpecialDataRegisterRowChangeEvent(((SpecialDataRegisterRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSpecialDataRegisterRow(SpecialDataRegisterRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                DSTagRangeList ds = new DSTagRangeList();
                xs.Add(ds.GetSchemaSerializable());
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // Must match this class name for the serializer to map the schema to the type.
                attribute2.FixedValue = "SpecialDataRegisterDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ExtraDataRegisterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Fields cached by InitClass or InitVars and returned by the ...Column properties;
            /// null until one of those runs.
            /// </summary>
            private global::System.Data.DataColumn columnStartRange;
            
            private global::System.Data.DataColumn columnEndRange;
            
            private global::System.Data.DataColumn columnBitMinimum;
            
            private global::System.Data.DataColumn columnBitMaximum;
            
            private global::System.Data.DataColumn columnWordMinimum;
            
            private global::System.Data.DataColumn columnWordMaximum;
            
            private global::System.Data.DataColumn columnLongMinimum;
            
            private global::System.Data.DataColumn columnLongMaximum;
            
            private global::System.Data.DataColumn columnByteMinimum;
            
            private global::System.Data.DataColumn columnByteMaximum;
            
            private global::System.Data.DataColumn columnisTalviniaOctetNumber;
            
            private global::System.Data.DataColumn columnisBitDevice;

            private global::System.Data.DataColumn columnResourceID;

            private global::System.Data.DataColumn columnID;

            /// <summary>
            /// Same construction as the Special table: TableName first, then all columns inside one
            /// BeginInit/EndInit pair.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ExtraDataRegisterDataTable() {
                this.TableName = "ExtraDataRegister";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ExtraDataRegisterDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ExtraDataRegisterDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            /// <summary>
            /// Column accessors for this table return the cached fields, allowing rows to be
            /// indexed by column object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartRangeColumn {
                get {
                    return this.columnStartRange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndRangeColumn {
                get {
                    return this.columnEndRange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BitMinimumColumn {
                get {
                    return this.columnBitMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BitMaximumColumn {
                get {
                    return this.columnBitMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WordMinimumColumn {
                get {
                    return this.columnWordMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WordMaximumColumn {
                get {
                    return this.columnWordMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LongMinimumColumn {
                get {
                    return this.columnLongMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LongMaximumColumn {
                get {
                    return this.columnLongMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByteMinimumColumn {
                get {
                    return this.columnByteMinimum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByteMaximumColumn {
                get {
                    return this.columnByteMaximum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isTalviniaOctetNumberColumn {
                get {
                    return this.columnisTalviniaOctetNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isBitDeviceColumn {
                get {
                    return this.columnisBitDevice;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResourceIDColumn {
                get {
                    return this.columnResourceID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }

            /// <summary>
            /// Row count from the Rows collection, including rows marked deleted and not yet
            /// accepted; hidden from property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Typed indexer over Rows; an out-of-range index throws from the underlying
            /// collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ExtraDataRegisterRow this[int index] {
                get {
                    return ((ExtraDataRegisterRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed changing event for this table's rows, carrying the row and the DataRowAction.
            /// </summary>
            public event ExtraDataRegisterRowChangeEventHandler ExtraDataRegisterRowChanging;

            /// <summary>
            /// Typed changed event, for subscribers that need the change after it is applied.
            /// </summary>
            public event ExtraDataRegisterRowChangeEventHandler ExtraDataRegisterRowChanged;

            /// <summary>
            /// Typed deleting event, raised before a row is marked deleted.
            /// </summary>
            public event ExtraDataRegisterRowChangeEventHandler ExtraDataRegisterRowDeleting;
        }
    }
}

#pragma warning restore 1591
