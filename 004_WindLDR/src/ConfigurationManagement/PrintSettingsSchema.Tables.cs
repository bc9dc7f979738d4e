// Parts of the typed DataSet PrintSettingsSchema that no other file holds: the tables that the
// DataSet's InitClass adds and the rows belong to, the rest of LadderSettings, and the rows of
// PrintItems, LadderSettings and TagNamePrintSettings. Columns are those that
// PrintSettingsSerializer writes and reads; the _Id columns are hidden and join the nested tables.
using System.Data;

namespace WindLDR.ConfigurationManagement {

    public partial class PrintSettingsSchema {

        /// <summary>
        /// Table named TagNamePrintSettings with fourteen columns: thirteen text columns, one per
        /// device kind from Input to Undefined, and the hidden integer PrintItems_Id at ordinal 13.
        /// Its rows are TagNamePrintSettingsRow objects.
        /// </summary>
        public class TagNamePrintSettingsDataTable : DataTable {

            /// <summary>
            /// Each column field is set in two places: InitClass creates and adds the column, and
            /// InitVars looks it up again by name, so both methods must use the same names.
            /// </summary>
            private DataColumn columnInput;

            private DataColumn columnOutput;

            private DataColumn columnLinkRegister;

            private DataColumn columnInternalRelay;

            private DataColumn columnShiftRegister;

            private DataColumn columnTimerContact;

            private DataColumn columnTimerPreset;

            private DataColumn columnTimerCurrent;

            private DataColumn columnCounterContact;

            private DataColumn columnCounterPreset;

            private DataColumn columnCounterCurrent;

            private DataColumn columnDataRegister;

            private DataColumn columnUndefined;

            private DataColumn columnPrintItems_Id;

            /// <summary>
            /// InitClass runs between BeginInit and EndInit, so every column is in place before the
            /// constructor returns and the table can be used at once.
            /// </summary>
            public TagNamePrintSettingsDataTable() {
                this.TableName = "TagNamePrintSettings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies only table-level settings from another table and adds no columns, so the
            /// column fields stay null until InitVars runs on a table that already has them.
            /// table.DataSet must not be null, because each check reads it.
            /// </summary>
            internal TagNamePrintSettingsDataTable(DataTable table) {
                this.TableName = table.TableName;
                // A setting is copied only when the source table's value differs from its
                // DataSet's; otherwise this table's own value is left as it is.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by culture name, e.g. "en-US" against "ja-JP" differ, so
                // the table's locale is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied without any check, unlike the three
                // settings above.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Only the join column gets a public accessor here;
            /// TagNamePrintSettingsRow.PrintItems_Id reads and writes through it.
            /// </summary>
            public DataColumn PrintItems_IdColumn {
                get {
                    return this.columnPrintItems_Id;
                }
            }

            /// <summary>
            /// Counts every entry of Rows, including rows marked deleted whose changes are not yet
            /// accepted.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the stored row to the typed row; an index outside 0 to Count-1 throws as
            /// DataRowCollection does.
            /// </summary>
            public TagNamePrintSettingsRow this[int index] {
                get {
                    return ((TagNamePrintSettingsRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Attaches a row made by NewTagNamePrintSettingsRow; before this call the row is
            /// detached and not counted by Count.
            /// </summary>
            public void AddTagNamePrintSettingsRow(TagNamePrintSettingsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Returns a detached row whose cells hold DBNull, since no column here sets a default
            /// value.
            /// </summary>
            public TagNamePrintSettingsRow NewTagNamePrintSettingsRow() {
                return ((TagNamePrintSettingsRow)(this.NewRow()));
            }

            /// <summary>
            /// Re-reads the fourteen column fields by name; a name not found leaves its field null,
            /// because the DataColumnCollection indexer returns null for unknown names.
            /// </summary>
            internal void InitVars() {
                this.columnInput = base.Columns["Input"];
                this.columnOutput = base.Columns["Output"];
                this.columnLinkRegister = base.Columns["LinkRegister"];
                this.columnInternalRelay = base.Columns["InternalRelay"];
                this.columnShiftRegister = base.Columns["ShiftRegister"];
                this.columnTimerContact = base.Columns["TimerContact"];
                this.columnTimerPreset = base.Columns["TimerPreset"];
                this.columnTimerCurrent = base.Columns["TimerCurrent"];
                this.columnCounterContact = base.Columns["CounterContact"];
                this.columnCounterPreset = base.Columns["CounterPreset"];
                this.columnCounterCurrent = base.Columns["CounterCurrent"];
                this.columnDataRegister = base.Columns["DataRegister"];
                this.columnUndefined = base.Columns["Undefined"];
                this.columnPrintItems_Id = base.Columns["PrintItems_Id"];
            }

            /// <summary>
            /// Adds the columns in a fixed order, which sets their ordinals: Input 0, Output 1 and
            /// so on up to Undefined 12 and PrintItems_Id 13.
            /// </summary>
            private void InitClass() {
                this.columnInput = new DataColumn("Input", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInput);
                this.columnOutput = new DataColumn("Output", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnOutput);
                this.columnLinkRegister = new DataColumn("LinkRegister", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLinkRegister);
                this.columnInternalRelay = new DataColumn("InternalRelay", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInternalRelay);
                this.columnShiftRegister = new DataColumn("ShiftRegister", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnShiftRegister);
                this.columnTimerContact = new DataColumn("TimerContact", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTimerContact);
                this.columnTimerPreset = new DataColumn("TimerPreset", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTimerPreset);
                this.columnTimerCurrent = new DataColumn("TimerCurrent", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTimerCurrent);
                this.columnCounterContact = new DataColumn("CounterContact", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCounterContact);
                this.columnCounterPreset = new DataColumn("CounterPreset", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCounterPreset);
                this.columnCounterCurrent = new DataColumn("CounterCurrent", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCounterCurrent);
                this.columnDataRegister = new DataColumn("DataRegister", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDataRegister);
                this.columnUndefined = new DataColumn("Undefined", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUndefined);
                // PrintItems_Id is int with Hidden mapping rather than a string Element, and has
                // no key or AutoIncrement here, so a new row holds DBNull in it until a value is
                // set.
                this.columnPrintItems_Id = new DataColumn("PrintItems_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnPrintItems_Id);
            }

            /// <summary>
            /// Makes NewRow and row loading create TagNamePrintSettingsRow objects, which the casts
            /// in the indexer and in NewTagNamePrintSettingsRow rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new TagNamePrintSettingsRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row type to use when it creates arrays of rows for this table.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(TagNamePrintSettingsRow);
            }
        }

        /// <summary>
        /// Table LadderInfoSettings: the text column Comment and the key LadderInfoSettings_Id,
        /// numbered automatically. LadderInfo, ProgrammerInfo and UserInfo declare a plain int
        /// column of the same name.
        /// </summary>
        public class LadderInfoSettingsDataTable : DataTable {

            private DataColumn columnComment;

            /// <summary>
            /// Key column field; unlike the same-named field in the three info tables, this one is
            /// backed by a primary key constraint.
            /// </summary>
            private DataColumn columnLadderInfoSettings_Id;

            /// <summary>
            /// Builds both columns and the key constraint during construction, so rows can be
            /// created right away.
            /// </summary>
            public LadderInfoSettingsDataTable() {
                this.TableName = "LadderInfoSettings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Same copy of table-level settings as in the other tables; no column or constraint is
            /// created here, so Constraint1 exists only on tables built by the parameterless
            /// constructor.
            /// </summary>
            internal LadderInfoSettingsDataTable(DataTable table) {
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

            public DataColumn CommentColumn {
                get {
                    return this.columnComment;
                }
            }

            /// <summary>
            /// Key column; a row from NewLadderInfoSettingsRow already has a value in it from
            /// AutoIncrement.
            /// </summary>
            public DataColumn LadderInfoSettings_IdColumn {
                get {
                    return this.columnLadderInfoSettings_Id;
                }
            }

            /// <summary>
            /// Counts rows in Rows, deleted but unaccepted ones included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Typed access by position; rows are LadderInfoSettingsRow because NewRowFromBuilder
            /// builds them.
            /// </summary>
            public LadderInfoSettingsRow this[int index] {
                get {
                    return ((LadderInfoSettingsRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adding a row whose LadderInfoSettings_Id equals one already in the table breaks
            /// Constraint1 and throws ConstraintException.
            /// </summary>
            public void AddLadderInfoSettingsRow(LadderInfoSettingsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Each call takes the next key number even if the row is never added, so keys of the
            /// added rows can have gaps.
            /// </summary>
            public LadderInfoSettingsRow NewLadderInfoSettingsRow() {
                return ((LadderInfoSettingsRow)(this.NewRow()));
            }

            /// <summary>
            /// Looks both columns up again by name; a missing name leaves its field null.
            /// </summary>
            internal void InitVars() {
                this.columnComment = base.Columns["Comment"];
                this.columnLadderInfoSettings_Id = base.Columns["LadderInfoSettings_Id"];
            }

            /// <summary>
            /// Comment is added first and so takes ordinal 0; the key takes ordinal 1.
            /// </summary>
            private void InitClass() {
                this.columnComment = new DataColumn("Comment", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnComment);
                this.columnLadderInfoSettings_Id = new DataColumn("LadderInfoSettings_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnLadderInfoSettings_Id);
                // Constraint1 is created with isPrimaryKey true, so LadderInfoSettings_Id also
                // becomes the table's PrimaryKey, which lookups such as Rows.Find need.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnLadderInfoSettings_Id}, true));
                // Seed and step keep their defaults of 0 and 1, so three new rows on a fresh table
                // get keys 0, 1 and 2.
                this.columnLadderInfoSettings_Id.AutoIncrement = true;
                // Null is refused and uniqueness is set again; both agree with what the primary
                // key constraint already demands.
                this.columnLadderInfoSettings_Id.AllowDBNull = false;
                this.columnLadderInfoSettings_Id.Unique = true;
            }

            /// <summary>
            /// Builds LadderInfoSettingsRow objects so the typed casts in this class succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new LadderInfoSettingsRow(builder);
            }

            /// <summary>
            /// Row type DataTable uses when it creates row arrays.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(LadderInfoSettingsRow);
            }
        }

        /// <summary>
        /// Table LadderInfo: five text columns, Title, CreatedOn, DeliveredOn, ControlNo and
        /// Version, and the hidden integer LadderInfoSettings_Id at ordinal 5.
        /// </summary>
        public class LadderInfoDataTable : DataTable {

            private DataColumn columnTitle;

            /// <summary>
            /// CreatedOn and DeliveredOn are string columns, so no date parsing or range check
            /// happens at this level.
            /// </summary>
            private DataColumn columnCreatedOn;

            private DataColumn columnDeliveredOn;

            private DataColumn columnControlNo;

            private DataColumn columnVersion;

            private DataColumn columnLadderInfoSettings_Id;

            /// <summary>
            /// Columns are built here; the copying constructor below builds none.
            /// </summary>
            public LadderInfoDataTable() {
                this.TableName = "LadderInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Table-level settings come from the given table; CaseSensitive, for example, is
            /// copied only when it differs from that table's DataSet, such as a case-sensitive
            /// table in a case-insensitive DataSet.
            /// </summary>
            internal LadderInfoDataTable(DataTable table) {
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

            public DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }

            public DataColumn CreatedOnColumn {
                get {
                    return this.columnCreatedOn;
                }
            }

            public DataColumn DeliveredOnColumn {
                get {
                    return this.columnDeliveredOn;
                }
            }

            public DataColumn ControlNoColumn {
                get {
                    return this.columnControlNo;
                }
            }

            public DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }

            /// <summary>
            /// Join column: a plain int with no AutoIncrement or key, so its value must be set to a
            /// LadderInfoSettings_Id of the parent table, e.g. 0 to match the first auto-numbered
            /// parent row.
            /// </summary>
            public DataColumn LadderInfoSettings_IdColumn {
                get {
                    return this.columnLadderInfoSettings_Id;
                }
            }

            /// <summary>
            /// Counts rows in Rows, deleted but unaccepted ones included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts to LadderInfoRow; an index outside 0 to Count-1 throws.
            /// </summary>
            public LadderInfoRow this[int index] {
                get {
                    return ((LadderInfoRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Rows.Add throws if the row already belongs to a table, so each row from
            /// NewLadderInfoRow can be added only once.
            /// </summary>
            public void AddLadderInfoRow(LadderInfoRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// New rows start with DBNull in every column, the join column included.
            /// </summary>
            public LadderInfoRow NewLadderInfoRow() {
                return ((LadderInfoRow)(this.NewRow()));
            }

            /// <summary>
            /// Refreshes the six column fields by name from Columns.
            /// </summary>
            internal void InitVars() {
                this.columnTitle = base.Columns["Title"];
                this.columnCreatedOn = base.Columns["CreatedOn"];
                this.columnDeliveredOn = base.Columns["DeliveredOn"];
                this.columnControlNo = base.Columns["ControlNo"];
                this.columnVersion = base.Columns["Version"];
                this.columnLadderInfoSettings_Id = base.Columns["LadderInfoSettings_Id"];
            }

            /// <summary>
            /// Adds the columns in the order that fixes their ordinals, Title 0 to
            /// LadderInfoSettings_Id 5.
            /// </summary>
            private void InitClass() {
                this.columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnCreatedOn = new DataColumn("CreatedOn", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedOn);
                this.columnDeliveredOn = new DataColumn("DeliveredOn", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDeliveredOn);
                this.columnControlNo = new DataColumn("ControlNo", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnControlNo);
                this.columnVersion = new DataColumn("Version", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnVersion);
                // Hidden mapping, unlike the Element mapping of the text columns, marks this
                // column as internal when the table is mapped to XML.
                this.columnLadderInfoSettings_Id = new DataColumn("LadderInfoSettings_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnLadderInfoSettings_Id);
            }

            /// <summary>
            /// Makes NewRow build LadderInfoRow objects.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new LadderInfoRow(builder);
            }

            /// <summary>
            /// Row type DataTable uses for row arrays.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(LadderInfoRow);
            }
        }

        /// <summary>
        /// Table ProgrammerInfo: six text contact columns, Company, Address, Department, Name,
        /// Phone and Fax, and the hidden LadderInfoSettings_Id at ordinal 6. UserInfo and the two
        /// contact tables ending in _CPS declare the same six text columns.
        /// </summary>
        public class ProgrammerInfoDataTable : DataTable {

            private DataColumn columnCompany;

            private DataColumn columnAddress;

            private DataColumn columnDepartment;

            private DataColumn columnName;

            private DataColumn columnPhone;

            private DataColumn columnFax;

            /// <summary>
            /// Has the same name as the key of LadderInfoSettings but no constraint here, so many
            /// rows may hold the same value.
            /// </summary>
            private DataColumn columnLadderInfoSettings_Id;

            /// <summary>
            /// Adds the seven columns at construction inside BeginInit and EndInit.
            /// </summary>
            public ProgrammerInfoDataTable() {
                this.TableName = "ProgrammerInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Prefix and MinimumCapacity are always copied; CaseSensitive, Locale and Namespace
            /// only when they differ from the DataSet's.
            /// </summary>
            internal ProgrammerInfoDataTable(DataTable table) {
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

            public DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            public DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }

            public DataColumn DepartmentColumn {
                get {
                    return this.columnDepartment;
                }
            }

            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public DataColumn PhoneColumn {
                get {
                    return this.columnPhone;
                }
            }

            public DataColumn FaxColumn {
                get {
                    return this.columnFax;
                }
            }

            /// <summary>
            /// Join column; setting it to a parent's key, e.g. 0, ties this row to that
            /// LadderInfoSettings row.
            /// </summary>
            public DataColumn LadderInfoSettings_IdColumn {
                get {
                    return this.columnLadderInfoSettings_Id;
                }
            }

            /// <summary>
            /// Counts rows in Rows, deleted but unaccepted ones included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts to ProgrammerInfoRow; out-of-range indexes throw.
            /// </summary>
            public ProgrammerInfoRow this[int index] {
                get {
                    return ((ProgrammerInfoRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Attaches a detached row; a row already in a table makes Rows.Add throw.
            /// </summary>
            public void AddProgrammerInfoRow(ProgrammerInfoRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// New detached row, all cells DBNull.
            /// </summary>
            public ProgrammerInfoRow NewProgrammerInfoRow() {
                return ((ProgrammerInfoRow)(this.NewRow()));
            }

            /// <summary>
            /// Re-reads the seven column fields by name; unknown names give null.
            /// </summary>
            internal void InitVars() {
                this.columnCompany = base.Columns["Company"];
                this.columnAddress = base.Columns["Address"];
                this.columnDepartment = base.Columns["Department"];
                this.columnName = base.Columns["Name"];
                this.columnPhone = base.Columns["Phone"];
                this.columnFax = base.Columns["Fax"];
                this.columnLadderInfoSettings_Id = base.Columns["LadderInfoSettings_Id"];
            }

            /// <summary>
            /// Every column but the last is a string Element column with no default, so an unset
            /// field of a row reads as DBNull.
            /// </summary>
            private void InitClass() {
                this.columnCompany = new DataColumn("Company", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnAddress = new DataColumn("Address", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnDepartment = new DataColumn("Department", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDepartment);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPhone = new DataColumn("Phone", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnFax = new DataColumn("Fax", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFax);
                // Last column, ordinal 6, int and hidden, with no key or AutoIncrement.
                this.columnLadderInfoSettings_Id = new DataColumn("LadderInfoSettings_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnLadderInfoSettings_Id);
            }

            /// <summary>
            /// Makes NewRow build ProgrammerInfoRow objects.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ProgrammerInfoRow(builder);
            }

            /// <summary>
            /// Row type DataTable uses for row arrays.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(ProgrammerInfoRow);
            }
        }

        /// <summary>
        /// Table UserInfo, laid out exactly like ProgrammerInfo: six text columns, then
        /// LadderInfoSettings_Id at ordinal 6.
        /// </summary>
        public class UserInfoDataTable : DataTable {

            private DataColumn columnCompany;

            private DataColumn columnAddress;

            private DataColumn columnDepartment;

            private DataColumn columnName;

            private DataColumn columnPhone;

            private DataColumn columnFax;

            private DataColumn columnLadderInfoSettings_Id;

            /// <summary>
            /// Because this constructor adds the columns itself, the table is usable on its own;
            /// only the copying constructor depends on InitVars to fill the fields.
            /// </summary>
            public UserInfoDataTable() {
                this.TableName = "UserInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies table-level settings from another table and creates no columns; table.DataSet
            /// must not be null.
            /// </summary>
            internal UserInfoDataTable(DataTable table) {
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

            public DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            public DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }

            public DataColumn DepartmentColumn {
                get {
                    return this.columnDepartment;
                }
            }

            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public DataColumn PhoneColumn {
                get {
                    return this.columnPhone;
                }
            }

            public DataColumn FaxColumn {
                get {
                    return this.columnFax;
                }
            }

            /// <summary>
            /// Join column with no key, so several UserInfo rows may point at one parent key value.
            /// </summary>
            public DataColumn LadderInfoSettings_IdColumn {
                get {
                    return this.columnLadderInfoSettings_Id;
                }
            }

            /// <summary>
            /// Counts rows in Rows, deleted but unaccepted ones included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts to UserInfoRow; out-of-range indexes throw.
            /// </summary>
            public UserInfoRow this[int index] {
                get {
                    return ((UserInfoRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Attaches a row made by NewUserInfoRow; only then does Count include it.
            /// </summary>
            public void AddUserInfoRow(UserInfoRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// New detached row, all cells DBNull.
            /// </summary>
            public UserInfoRow NewUserInfoRow() {
                return ((UserInfoRow)(this.NewRow()));
            }

            /// <summary>
            /// Refreshes the seven column fields by name; a missing name leaves null.
            /// </summary>
            internal void InitVars() {
                this.columnCompany = base.Columns["Company"];
                this.columnAddress = base.Columns["Address"];
                this.columnDepartment = base.Columns["Department"];
                this.columnName = base.Columns["Name"];
                this.columnPhone = base.Columns["Phone"];
                this.columnFax = base.Columns["Fax"];
                this.columnLadderInfoSettings_Id = base.Columns["LadderInfoSettings_Id"];
            }

            /// <summary>
            /// Adds Company at ordinal 0 through Fax at 5, then the join column at 6.
            /// </summary>
            private void InitClass() {
                this.columnCompany = new DataColumn("Company", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnAddress = new DataColumn("Address", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnDepartment = new DataColumn("Department", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDepartment);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPhone = new DataColumn("Phone", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnFax = new DataColumn("Fax", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFax);
                // Hidden int join column, without AutoIncrement, so its value comes from the
                // caller.
                this.columnLadderInfoSettings_Id = new DataColumn("LadderInfoSettings_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnLadderInfoSettings_Id);
            }

            /// <summary>
            /// Makes NewRow build UserInfoRow objects.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new UserInfoRow(builder);
            }

            /// <summary>
            /// Row type DataTable uses for row arrays.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(UserInfoRow);
            }
        }

        /// <summary>
        /// Table CoverPageSettings has no data column of its own, only the auto-numbered key
        /// CoverPageSettings_Id at ordinal 0; the three tables ending in _CPS carry a plain int
        /// column of that name.
        /// </summary>
        public class CoverPageSettingsDataTable : DataTable {

            private DataColumn columnCoverPageSettings_Id;

            /// <summary>
            /// Builds the key column and its constraint at construction.
            /// </summary>
            public CoverPageSettingsDataTable() {
                this.TableName = "CoverPageSettings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies table-level settings only; Constraint1 and the key column are not created on
            /// this path.
            /// </summary>
            internal CoverPageSettingsDataTable(DataTable table) {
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

            /// <summary>
            /// Key column; a new row already holds a value in it from AutoIncrement.
            /// </summary>
            public DataColumn CoverPageSettings_IdColumn {
                get {
                    return this.columnCoverPageSettings_Id;
                }
            }

            /// <summary>
            /// Counts rows in Rows, deleted but unaccepted ones included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts to CoverPageSettingsRow; out-of-range indexes throw.
            /// </summary>
            public CoverPageSettingsRow this[int index] {
                get {
                    return ((CoverPageSettingsRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Add checks Constraint1, so a second row with a repeated key throws
            /// ConstraintException.
            /// </summary>
            public void AddCoverPageSettingsRow(CoverPageSettingsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Since the key is auto-numbered, a row from here already carries a key and can be
            /// added without setting any column.
            /// </summary>
            public CoverPageSettingsRow NewCoverPageSettingsRow() {
                return ((CoverPageSettingsRow)(this.NewRow()));
            }

            /// <summary>
            /// Looks the single column up again by name; a missing name leaves null.
            /// </summary>
            internal void InitVars() {
                this.columnCoverPageSettings_Id = base.Columns["CoverPageSettings_Id"];
            }

            /// <summary>
            /// The key is the only column, so a row holds nothing but its number.
            /// </summary>
            private void InitClass() {
                this.columnCoverPageSettings_Id = new DataColumn("CoverPageSettings_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnCoverPageSettings_Id);
                // isPrimaryKey true makes this column the table's PrimaryKey as well as unique.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnCoverPageSettings_Id}, true));
                // Seed and step keep their defaults 0 and 1: three new rows get keys 0, 1 and 2,
                // and a row made but never added still uses up its number.
                this.columnCoverPageSettings_Id.AutoIncrement = true;
                // Null is refused and uniqueness is set again, both in line with the primary key.
                this.columnCoverPageSettings_Id.AllowDBNull = false;
                this.columnCoverPageSettings_Id.Unique = true;
            }

            /// <summary>
            /// Makes NewRow build CoverPageSettingsRow objects.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CoverPageSettingsRow(builder);
            }

            /// <summary>
            /// Row type DataTable uses for row arrays.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(CoverPageSettingsRow);
            }
        }

        /// <summary>
        /// Table LadderInfo_CPS: the same five text columns as LadderInfo, but joined through
        /// CoverPageSettings_Id at ordinal 5 instead of LadderInfoSettings_Id.
        /// </summary>
        public class LadderInfo_CPSDataTable : DataTable {

            private DataColumn columnTitle;

            private DataColumn columnCreatedOn;

            private DataColumn columnDeliveredOn;

            private DataColumn columnControlNo;

            private DataColumn columnVersion;

            private DataColumn columnCoverPageSettings_Id;

            /// <summary>
            /// Builds the six columns at construction.
            /// </summary>
            public LadderInfo_CPSDataTable() {
                this.TableName = "LadderInfo_CPS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies table-level settings; table.DataSet must not be null, since each check reads
            /// it.
            /// </summary>
            internal LadderInfo_CPSDataTable(DataTable table) {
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

            public DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }

            public DataColumn CreatedOnColumn {
                get {
                    return this.columnCreatedOn;
                }
            }

            public DataColumn DeliveredOnColumn {
                get {
                    return this.columnDeliveredOn;
                }
            }

            public DataColumn ControlNoColumn {
                get {
                    return this.columnControlNo;
                }
            }

            public DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }

            /// <summary>
            /// Join column with no key or AutoIncrement; the value 0, for example, matches the
            /// first auto-numbered CoverPageSettings row.
            /// </summary>
            public DataColumn CoverPageSettings_IdColumn {
                get {
                    return this.columnCoverPageSettings_Id;
                }
            }

            /// <summary>
            /// Counts rows in Rows, deleted but unaccepted ones included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts to LadderInfo_CPSRow; out-of-range indexes throw.
            /// </summary>
            public LadderInfo_CPSRow this[int index] {
                get {
                    return ((LadderInfo_CPSRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Attaches a detached row; a row already in a table makes Rows.Add throw.
            /// </summary>
            public void AddLadderInfo_CPSRow(LadderInfo_CPSRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// New detached row, all cells DBNull, the join column included.
            /// </summary>
            public LadderInfo_CPSRow NewLadderInfo_CPSRow() {
                return ((LadderInfo_CPSRow)(this.NewRow()));
            }

            /// <summary>
            /// Refreshes the six column fields by name; a missing name leaves null.
            /// </summary>
            internal void InitVars() {
                this.columnTitle = base.Columns["Title"];
                this.columnCreatedOn = base.Columns["CreatedOn"];
                this.columnDeliveredOn = base.Columns["DeliveredOn"];
                this.columnControlNo = base.Columns["ControlNo"];
                this.columnVersion = base.Columns["Version"];
                this.columnCoverPageSettings_Id = base.Columns["CoverPageSettings_Id"];
            }

            /// <summary>
            /// Title takes ordinal 0 and CoverPageSettings_Id 5; dates such as CreatedOn are plain
            /// strings.
            /// </summary>
            private void InitClass() {
                this.columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnCreatedOn = new DataColumn("CreatedOn", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedOn);
                this.columnDeliveredOn = new DataColumn("DeliveredOn", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDeliveredOn);
                this.columnControlNo = new DataColumn("ControlNo", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnControlNo);
                this.columnVersion = new DataColumn("Version", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnCoverPageSettings_Id = new DataColumn("CoverPageSettings_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnCoverPageSettings_Id);
            }

            /// <summary>
            /// Makes NewRow build LadderInfo_CPSRow objects.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new LadderInfo_CPSRow(builder);
            }

            /// <summary>
            /// Row type DataTable uses for row arrays.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(LadderInfo_CPSRow);
            }
        }

        /// <summary>
        /// Table ProgrammerInfo_CPS: the six contact text columns of ProgrammerInfo, joined by the
        /// hidden CoverPageSettings_Id at ordinal 6 instead of LadderInfoSettings_Id.
        /// </summary>
        public class ProgrammerInfo_CPSDataTable : DataTable {

            private DataColumn columnCompany;

            private DataColumn columnAddress;

            private DataColumn columnDepartment;

            private DataColumn columnName;

            private DataColumn columnPhone;

            private DataColumn columnFax;

            private DataColumn columnCoverPageSettings_Id;

            /// <summary>
            /// Builds the seven columns at construction.
            /// </summary>
            public ProgrammerInfo_CPSDataTable() {
                this.TableName = "ProgrammerInfo_CPS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies table-level settings only; the column fields stay null until InitVars.
            /// </summary>
            internal ProgrammerInfo_CPSDataTable(DataTable table) {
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

            public DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            public DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }

            public DataColumn DepartmentColumn {
                get {
                    return this.columnDepartment;
                }
            }

            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public DataColumn PhoneColumn {
                get {
                    return this.columnPhone;
                }
            }

            public DataColumn FaxColumn {
                get {
                    return this.columnFax;
                }
            }

            /// <summary>
            /// Join column without constraint, so several rows may hold the same CoverPageSettings
            /// key.
            /// </summary>
            public DataColumn CoverPageSettings_IdColumn {
                get {
                    return this.columnCoverPageSettings_Id;
                }
            }

            /// <summary>
            /// Counts rows in Rows, deleted but unaccepted ones included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts to ProgrammerInfo_CPSRow; out-of-range indexes throw.
            /// </summary>
            public ProgrammerInfo_CPSRow this[int index] {
                get {
                    return ((ProgrammerInfo_CPSRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Attaches a row made by NewProgrammerInfo_CPSRow.
            /// </summary>
            public void AddProgrammerInfo_CPSRow(ProgrammerInfo_CPSRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// New detached row, all cells DBNull.
            /// </summary>
            public ProgrammerInfo_CPSRow NewProgrammerInfo_CPSRow() {
                return ((ProgrammerInfo_CPSRow)(this.NewRow()));
            }

            /// <summary>
            /// Refreshes the seven column fields by name.
            /// </summary>
            internal void InitVars() {
                this.columnCompany = base.Columns["Company"];
                this.columnAddress = base.Columns["Address"];
                this.columnDepartment = base.Columns["Department"];
                this.columnName = base.Columns["Name"];
                this.columnPhone = base.Columns["Phone"];
                this.columnFax = base.Columns["Fax"];
                this.columnCoverPageSettings_Id = base.Columns["CoverPageSettings_Id"];
            }

            /// <summary>
            /// Ordinals run Company 0 to Fax 5, with the join column at 6.
            /// </summary>
            private void InitClass() {
                this.columnCompany = new DataColumn("Company", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnAddress = new DataColumn("Address", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnDepartment = new DataColumn("Department", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDepartment);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPhone = new DataColumn("Phone", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnFax = new DataColumn("Fax", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFax);
                this.columnCoverPageSettings_Id = new DataColumn("CoverPageSettings_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnCoverPageSettings_Id);
            }

            /// <summary>
            /// Makes NewRow build ProgrammerInfo_CPSRow objects.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ProgrammerInfo_CPSRow(builder);
            }

            /// <summary>
            /// Row type DataTable uses for row arrays.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(ProgrammerInfo_CPSRow);
            }
        }

        /// <summary>
        /// Table UserInfo_CPS, laid out like ProgrammerInfo_CPS: six contact text columns and
        /// CoverPageSettings_Id at ordinal 6.
        /// </summary>
        public class UserInfo_CPSDataTable : DataTable {

            private DataColumn columnCompany;

            private DataColumn columnAddress;

            private DataColumn columnDepartment;

            private DataColumn columnName;

            private DataColumn columnPhone;

            private DataColumn columnFax;

            private DataColumn columnCoverPageSettings_Id;

            /// <summary>
            /// Builds the seven columns at construction.
            /// </summary>
            public UserInfo_CPSDataTable() {
                this.TableName = "UserInfo_CPS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies table-level settings only; no column is created.
            /// </summary>
            internal UserInfo_CPSDataTable(DataTable table) {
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

            public DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            public DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }

            public DataColumn DepartmentColumn {
                get {
                    return this.columnDepartment;
                }
            }

            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public DataColumn PhoneColumn {
                get {
                    return this.columnPhone;
                }
            }

            public DataColumn FaxColumn {
                get {
                    return this.columnFax;
                }
            }

            /// <summary>
            /// Join column; the value has to equal a CoverPageSettings key, e.g. 0, for the row to
            /// belong to that cover page.
            /// </summary>
            public DataColumn CoverPageSettings_IdColumn {
                get {
                    return this.columnCoverPageSettings_Id;
                }
            }

            /// <summary>
            /// Counts rows in Rows, deleted but unaccepted ones included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts to UserInfo_CPSRow; out-of-range indexes throw.
            /// </summary>
            public UserInfo_CPSRow this[int index] {
                get {
                    return ((UserInfo_CPSRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Attaches a detached row; until then Count does not include it.
            /// </summary>
            public void AddUserInfo_CPSRow(UserInfo_CPSRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// New detached row, all cells DBNull.
            /// </summary>
            public UserInfo_CPSRow NewUserInfo_CPSRow() {
                return ((UserInfo_CPSRow)(this.NewRow()));
            }

            /// <summary>
            /// Refreshes the seven column fields by name; unknown names give null.
            /// </summary>
            internal void InitVars() {
                this.columnCompany = base.Columns["Company"];
                this.columnAddress = base.Columns["Address"];
                this.columnDepartment = base.Columns["Department"];
                this.columnName = base.Columns["Name"];
                this.columnPhone = base.Columns["Phone"];
                this.columnFax = base.Columns["Fax"];
                this.columnCoverPageSettings_Id = base.Columns["CoverPageSettings_Id"];
            }

            /// <summary>
            /// Adds Company at ordinal 0 through Fax at 5, then the hidden join column at 6.
            /// </summary>
            private void InitClass() {
                this.columnCompany = new DataColumn("Company", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnAddress = new DataColumn("Address", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnDepartment = new DataColumn("Department", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDepartment);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPhone = new DataColumn("Phone", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnFax = new DataColumn("Fax", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFax);
                this.columnCoverPageSettings_Id = new DataColumn("CoverPageSettings_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnCoverPageSettings_Id);
            }

            /// <summary>
            /// Makes NewRow build UserInfo_CPSRow objects.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new UserInfo_CPSRow(builder);
            }

            /// <summary>
            /// Row type DataTable uses for row arrays.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(UserInfo_CPSRow);
            }
        }

        /// <summary>
        /// Table HeaderAndFooterSettings: header and footer text, each with an alignment, and no
        /// _Id column, so nothing in this table ties a row to another table.
        /// </summary>
        public class HeaderAndFooterSettingsDataTable : DataTable {

            private DataColumn columnHeader;

            private DataColumn columnHeaderAlignment;

            private DataColumn columnFooter;

            private DataColumn columnFooterAlignment;

            /// <summary>
            /// Builds the four columns at construction.
            /// </summary>
            public HeaderAndFooterSettingsDataTable() {
                this.TableName = "HeaderAndFooterSettings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies table-level settings from another table; table.DataSet must not be null.
            /// </summary>
            internal HeaderAndFooterSettingsDataTable(DataTable table) {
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

            public DataColumn HeaderColumn {
                get {
                    return this.columnHeader;
                }
            }

            public DataColumn HeaderAlignmentColumn {
                get {
                    return this.columnHeaderAlignment;
                }
            }

            public DataColumn FooterColumn {
                get {
                    return this.columnFooter;
                }
            }

            public DataColumn FooterAlignmentColumn {
                get {
                    return this.columnFooterAlignment;
                }
            }

            /// <summary>
            /// Counts rows in Rows, deleted but unaccepted ones included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts to HeaderAndFooterSettingsRow; out-of-range indexes throw.
            /// </summary>
            public HeaderAndFooterSettingsRow this[int index] {
                get {
                    return ((HeaderAndFooterSettingsRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Attaches a detached row; a row already in a table makes Rows.Add throw.
            /// </summary>
            public void AddHeaderAndFooterSettingsRow(HeaderAndFooterSettingsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// New detached row with DBNull in all four cells.
            /// </summary>
            public HeaderAndFooterSettingsRow NewHeaderAndFooterSettingsRow() {
                return ((HeaderAndFooterSettingsRow)(this.NewRow()));
            }

            /// <summary>
            /// Re-reads the four column fields by name.
            /// </summary>
            internal void InitVars() {
                this.columnHeader = base.Columns["Header"];
                this.columnHeaderAlignment = base.Columns["HeaderAlignment"];
                this.columnFooter = base.Columns["Footer"];
                this.columnFooterAlignment = base.Columns["FooterAlignment"];
            }

            /// <summary>
            /// Four string Element columns at ordinals Header 0, HeaderAlignment 1, Footer 2 and
            /// FooterAlignment 3; the alignments are kept as text, not as an enum.
            /// </summary>
            private void InitClass() {
                this.columnHeader = new DataColumn("Header", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHeader);
                this.columnHeaderAlignment = new DataColumn("HeaderAlignment", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHeaderAlignment);
                this.columnFooter = new DataColumn("Footer", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFooter);
                this.columnFooterAlignment = new DataColumn("FooterAlignment", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFooterAlignment);
            }

            /// <summary>
            /// Makes NewRow build HeaderAndFooterSettingsRow objects.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new HeaderAndFooterSettingsRow(builder);
            }

            /// <summary>
            /// Row type DataTable uses for row arrays.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(HeaderAndFooterSettingsRow);
            }
        }

        /// <summary>
        /// Table CrossReferenceSettings: three string columns, All, LineAndSymbolOnly and
        /// PrintLabelForEachItem, with no key or join column.
        /// </summary>
        public class CrossReferenceSettingsDataTable : DataTable {

            private DataColumn columnAll;

            private DataColumn columnLineAndSymbolOnly;

            private DataColumn columnPrintLabelForEachItem;

            /// <summary>
            /// Builds the three columns at construction.
            /// </summary>
            public CrossReferenceSettingsDataTable() {
                this.TableName = "CrossReferenceSettings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies table-level settings only; no column is created.
            /// </summary>
            internal CrossReferenceSettingsDataTable(DataTable table) {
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

            public DataColumn AllColumn {
                get {
                    return this.columnAll;
                }
            }

            public DataColumn LineAndSymbolOnlyColumn {
                get {
                    return this.columnLineAndSymbolOnly;
                }
            }

            public DataColumn PrintLabelForEachItemColumn {
                get {
                    return this.columnPrintLabelForEachItem;
                }
            }

            /// <summary>
            /// Counts rows in Rows, deleted but unaccepted ones included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts to CrossReferenceSettingsRow; out-of-range indexes throw.
            /// </summary>
            public CrossReferenceSettingsRow this[int index] {
                get {
                    return ((CrossReferenceSettingsRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Attaches a row made by NewCrossReferenceSettingsRow.
            /// </summary>
            public void AddCrossReferenceSettingsRow(CrossReferenceSettingsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// New detached row with DBNull in all three cells.
            /// </summary>
            public CrossReferenceSettingsRow NewCrossReferenceSettingsRow() {
                return ((CrossReferenceSettingsRow)(this.NewRow()));
            }

            /// <summary>
            /// Re-reads the three column fields by name; unknown names give null.
            /// </summary>
            internal void InitVars() {
                this.columnAll = base.Columns["All"];
                this.columnLineAndSymbolOnly = base.Columns["LineAndSymbolOnly"];
                this.columnPrintLabelForEachItem = base.Columns["PrintLabelForEachItem"];
            }

            /// <summary>
            /// All three columns are strings at ordinals 0 to 2, so a reader gets text back and
            /// converts it itself.
            /// </summary>
            private void InitClass() {
                this.columnAll = new DataColumn("All", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAll);
                this.columnLineAndSymbolOnly = new DataColumn("LineAndSymbolOnly", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLineAndSymbolOnly);
                this.columnPrintLabelForEachItem = new DataColumn("PrintLabelForEachItem", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPrintLabelForEachItem);
            }

            /// <summary>
            /// Makes NewRow build CrossReferenceSettingsRow objects.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CrossReferenceSettingsRow(builder);
            }

            /// <summary>
            /// Row type DataTable uses for row arrays.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(CrossReferenceSettingsRow);
            }
        }

        public partial class LadderSettingsDataTable {

            /// <summary>
            /// Join column, the tenth and last column at ordinal 9; LadderSettingsRow.PrintItems_Id
            /// reads and writes through it.
            /// </summary>
            public DataColumn PrintItems_IdColumn {
                get {
                    return this.columnPrintItems_Id;
                }
            }

            /// <summary>
            /// Counts rows in Rows, deleted but unaccepted ones included.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts to LadderSettingsRow; out-of-range indexes throw.
            /// </summary>
            public LadderSettingsRow this[int index] {
                get {
                    return ((LadderSettingsRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Attaches a detached row; a row already in a table makes Rows.Add throw.
            /// </summary>
            public void AddLadderSettingsRow(LadderSettingsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// New detached row, all ten cells DBNull, since no column sets a default.
            /// </summary>
            public LadderSettingsRow NewLadderSettingsRow() {
                return ((LadderSettingsRow)(this.NewRow()));
            }

            /// <summary>
            /// Re-reads ten column fields by name; a name not found leaves its field null.
            /// </summary>
            internal void InitVars() {
                this.columnLadderListMarginLeft = base.Columns["LadderListMarginLeft"];
                this.columnLadderListMarginRight = base.Columns["LadderListMarginRight"];
                this.columnLadderListMarginTop = base.Columns["LadderListMarginTop"];
                this.columnLadderListMarginBottom = base.Columns["LadderListMarginBottom"];
                // The lookup is by exact string, so the spelling PrintRungContinously must stay
                // the same here and in InitClass.
                this.columnPrintRungContinously = base.Columns["PrintRungContinously"];
                this.columnPrintRungNumbers = base.Columns["PrintRungNumbers"];
                this.columnLadderListZoomPercentage = base.Columns["LadderListZoomPercentage"];
                this.columnLadderListPrintScalingAdjustTo = base.Columns["LadderListPrintScalingAdjustTo"];
                this.columnLadderListPrintScalingFitToRungWidth = base.Columns["LadderListPrintScalingFitToRungWidth"];
                this.columnPrintItems_Id = base.Columns["PrintItems_Id"];
            }

            /// <summary>
            /// Nine string columns for margins, rung printing, zoom and scaling come first, then
            /// PrintItems_Id; numbers such as the margins or the zoom percentage are stored as
            /// text.
            /// </summary>
            private void InitClass() {
                this.columnLadderListMarginLeft = new DataColumn("LadderListMarginLeft", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLadderListMarginLeft);
                this.columnLadderListMarginRight = new DataColumn("LadderListMarginRight", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLadderListMarginRight);
                this.columnLadderListMarginTop = new DataColumn("LadderListMarginTop", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLadderListMarginTop);
                this.columnLadderListMarginBottom = new DataColumn("LadderListMarginBottom", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLadderListMarginBottom);
                this.columnPrintRungContinously = new DataColumn("PrintRungContinously", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPrintRungContinously);
                this.columnPrintRungNumbers = new DataColumn("PrintRungNumbers", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPrintRungNumbers);
                this.columnLadderListZoomPercentage = new DataColumn("LadderListZoomPercentage", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLadderListZoomPercentage);
                this.columnLadderListPrintScalingAdjustTo = new DataColumn("LadderListPrintScalingAdjustTo", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLadderListPrintScalingAdjustTo);
                this.columnLadderListPrintScalingFitToRungWidth = new DataColumn("LadderListPrintScalingFitToRungWidth", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLadderListPrintScalingFitToRungWidth);
                // Hidden int join column with no key or AutoIncrement, so a new row holds DBNull
                // here until it is set.
                this.columnPrintItems_Id = new DataColumn("PrintItems_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnPrintItems_Id);
            }

            /// <summary>
            /// Makes NewRow build LadderSettingsRow objects.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new LadderSettingsRow(builder);
            }

            /// <summary>
            /// Row type DataTable uses for row arrays.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(LadderSettingsRow);
            }

            /// <summary>
            /// Lets foreach run over the table directly; items come back typed as object and are
            /// LadderSettingsRow objects, because the table builds rows through NewRowFromBuilder.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
        }

        /// <summary>
        /// Typed row of PrintItemsDataTable that exposes only the PrintItems_Id cell.
        /// </summary>
        public class PrintItemsRow : DataRow {

            private PrintItemsDataTable tablePrintItems;

            /// <summary>
            /// Keeps the owning table as PrintItemsDataTable, so the property reaches its column
            /// without casting on each access.
            /// </summary>
            internal PrintItemsRow(DataRowBuilder rb) :
                    base(rb) {
                this.tablePrintItems = ((PrintItemsDataTable)(this.Table));
            }

            /// <summary>
            /// Reads through the table's column accessor and unboxes to int, so a cell holding
            /// DBNull throws InvalidCastException.
            /// </summary>
            public int PrintItems_Id {
                get {
                    return ((int)(this[this.tablePrintItems.PrintItems_IdColumn]));
                }
                set {
                    this[this.tablePrintItems.PrintItems_IdColumn] = value;
                }
            }
        }

        /// <summary>
        /// Typed row of LadderSettingsDataTable; only the join cell has a property here.
        /// </summary>
        public class LadderSettingsRow : DataRow {

            private LadderSettingsDataTable tableLadderSettings;

            /// <summary>
            /// Keeps the owning table as LadderSettingsDataTable for the column accessor below.
            /// </summary>
            internal LadderSettingsRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableLadderSettings = ((LadderSettingsDataTable)(this.Table));
            }

            /// <summary>
            /// The column has no default or AutoIncrement, so on a new row this getter throws
            /// InvalidCastException until the setter has stored a number.
            /// </summary>
            public int PrintItems_Id {
                get {
                    return ((int)(this[this.tableLadderSettings.PrintItems_IdColumn]));
                }
                set {
                    this[this.tableLadderSettings.PrintItems_IdColumn] = value;
                }
            }
        }

        public partial class TagNamePrintSettingsRow : DataRow {

            /// <summary>
            /// Owning table kept once so PrintItems_Id can reach its column on every access.
            /// </summary>
            private TagNamePrintSettingsDataTable tableTagNamePrintSettings;

            /// <summary>
            /// Casts the row's table to TagNamePrintSettingsDataTable, whose NewRowFromBuilder
            /// creates this row.
            /// </summary>
            internal TagNamePrintSettingsRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableTagNamePrintSettings = ((TagNamePrintSettingsDataTable)(this.Table));
            }

            /// <summary>
            /// Unboxes the cell to int; on a new row the cell is DBNull and reading throws until a
            /// value is set, e.g. 0 to match a PrintItems_Id of 0.
            /// </summary>
            public int PrintItems_Id {
                get {
                    return ((int)(this[this.tableTagNamePrintSettings.PrintItems_IdColumn]));
                }
                set {
                    this[this.tableTagNamePrintSettings.PrintItems_IdColumn] = value;
                }
            }
        }

        /// <summary>
        /// Handler signature: the sender and a PrintItemsRowChangeEvent argument.
        /// </summary>
        public delegate void PrintItemsRowChangeEventHandler(object sender, PrintItemsRowChangeEvent e);
    }
}
