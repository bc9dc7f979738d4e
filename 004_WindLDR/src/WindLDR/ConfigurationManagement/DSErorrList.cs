// Typed DataSet of an error list file: each error's id, name and description, and the ids of the
// buttons it shows (nested ButtonList elements).
using System.Data;

namespace WindLDR.ConfigurationManagement {

    /// <summary>
    /// Errors and their buttons sit in two flat tables. To get the buttons of one error, call
    /// ErrorRow.GetButtonListRows, which follows the Error_ButtonList relation over the hidden
    /// Error_Id columns. Reading ButtonList directly gives the button entries of all errors mixed
    /// together.
    /// </summary>
    public class DSErorrList : DataSet {

        private ErrorDataTable tableError;

        private ButtonListDataTable tableButtonList;

        public DSErorrList() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public ErrorDataTable Error {
            get {
                return this.tableError;
            }
        }

        public ButtonListDataTable ButtonList {
            get {
                return this.tableButtonList;
            }
        }

        /// <summary>
        /// Both tables are added to Tables before the relation is built and added, because
        /// Relations.Add accepts only relations between tables that belong to this DataSet.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "DSErorrList";
            this.Prefix = "";
            this.EnforceConstraints = true;
            this.tableError = new ErrorDataTable();
            base.Tables.Add(this.tableError);
            this.tableButtonList = new ButtonListDataTable();
            base.Tables.Add(this.tableButtonList);
            // Passing false for createConstraints means no foreign key constraint is made. A
            // ButtonList row whose Error_Id matches no Error row is kept, and deleting an Error
            // row leaves its ButtonList rows in place.
            DataRelation relationError_ButtonList = new DataRelation("Error_ButtonList", new DataColumn[] {
                        this.tableError.Error_IdColumn}, new DataColumn[] {
                        this.tableButtonList.Error_IdColumn}, false);
            // Nested marks ButtonList elements as children written inside their Error element.
            // When ReadXml reads a nested ButtonList, it copies the enclosing error's Error_Id
            // into the new row, and that copied value is the only link between the two tables.
            relationError_ButtonList.Nested = true;
            this.Relations.Add(relationError_ButtonList);
        }

        /// <summary>
        /// ErrorId, ErrorName and ErrorDescription are read from the file. Error_Id is a separate
        /// generated key that serves only to join an error to its buttons.
        /// </summary>
        public class ErrorDataTable : DataTable {

            private DataColumn columnErrorId;

            private DataColumn columnErrorName;

            private DataColumn columnErrorDescription;

            private DataColumn columnError_Id;

            public ErrorDataTable() {
                this.TableName = "Error";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ErrorNameColumn {
                get {
                    return this.columnErrorName;
                }
            }

            public DataColumn ErrorDescriptionColumn {
                get {
                    return this.columnErrorDescription;
                }
            }

            public DataColumn Error_IdColumn {
                get {
                    return this.columnError_Id;
                }
            }

            private void InitClass() {
                this.columnErrorId = new DataColumn("ErrorId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnErrorId);
                this.columnErrorName = new DataColumn("ErrorName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnErrorName);
                this.columnErrorDescription = new DataColumn("ErrorDescription", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnErrorDescription);
                // The Hidden mapping keeps Error_Id out of the elements that ReadXml maps and
                // WriteXml writes. Its values therefore come from the auto-increment set below,
                // not from the file.
                this.columnError_Id = new DataColumn("Error_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnError_Id);
                // The true argument makes Error_Id the table's primary key as well as unique. With
                // EnforceConstraints on, a row with a duplicate Error_Id throws.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnError_Id}, true));
                // AutoIncrement starts at seed 0 with step 1, so the first Error element read gets
                // Error_Id 0 and the second gets 1. Because AllowDBNull is false, no row can exist
                // without a key.
                this.columnError_Id.AutoIncrement = true;
                this.columnError_Id.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ErrorRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(ErrorRow);
            }
        }

        /// <summary>
        /// Each row is one ButtonList element. ButtonId holds the id of a button, and Error_Id
        /// records which error the row belongs to.
        /// </summary>
        public class ButtonListDataTable : DataTable {

            private DataColumn columnButtonId;

            private DataColumn columnError_Id;

            public ButtonListDataTable() {
                this.TableName = "ButtonList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ButtonIdColumn {
                get {
                    return this.columnButtonId;
                }
            }

            public DataColumn Error_IdColumn {
                get {
                    return this.columnError_Id;
                }
            }

            private void InitClass() {
                this.columnButtonId = new DataColumn("ButtonId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnButtonId);
                // Error_Id here is neither unique nor auto-incremented, because several rows share
                // their parent's value. For example, if the second Error element holds two
                // ButtonList elements, both rows get Error_Id 1.
                this.columnError_Id = new DataColumn("Error_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnError_Id);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ButtonListRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(ButtonListRow);
            }
        }

        public class ErrorRow : DataRow {

            private ErrorDataTable tableError;

            internal ErrorRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableError = ((ErrorDataTable)(this.Table));
            }

            public string ErrorName {
                get {
                    // The cast throws InvalidCastException when ErrorName is DBNull, as for an
                    // Error element without that child. ErrorDescription below behaves the same
                    // way.
                    return ((string)(this[this.tableError.ErrorNameColumn]));
                }
                set {
                    this[this.tableError.ErrorNameColumn] = value;
                }
            }

            public string ErrorDescription {
                get {
                    return ((string)(this[this.tableError.ErrorDescriptionColumn]));
                }
                set {
                    this[this.tableError.ErrorDescriptionColumn] = value;
                }
            }

            public int Error_Id {
                get {
                    // The value normally comes from auto-increment. Setting it to a value another
                    // row already holds violates the primary key and throws.
                    return ((int)(this[this.tableError.Error_IdColumn]));
                }
                set {
                    this[this.tableError.Error_IdColumn] = value;
                }
            }

            public ButtonListRow[] GetButtonListRows() {
                // The relation is found by its name, so this string has to stay equal to the name
                // given in InitClass. The cast succeeds because GetRowType returns ButtonListRow.
                // An error with no ButtonList elements gives an empty array.
                return ((ButtonListRow[])(this.GetChildRows(this.Table.ChildRelations["Error_ButtonList"])));
            }
        }

        public class ButtonListRow : DataRow {

            private ButtonListDataTable tableButtonList;

            internal ButtonListRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableButtonList = ((ButtonListDataTable)(this.Table));
            }

            public int ButtonId {
                get {
                    // The cast throws InvalidCastException for a ButtonList element that has no
                    // ButtonId.
                    return ((int)(this[this.tableButtonList.ButtonIdColumn]));
                }
                set {
                    this[this.tableButtonList.ButtonIdColumn] = value;
                }
            }
        }
    }
}
