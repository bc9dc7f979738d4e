// Typed DataSet of ButtonList.xml: the buttons an error message can show.
using System.Data;

namespace WindLDR.ConfigurationManagement {

    /// <summary>
    /// ReadXml turns each Button element into a ButtonRow and fills ButtonId, ButtonName and
    /// ButtonProperty from the child elements of the same names. No key or unique constraint is
    /// defined, so two Button elements with the same ButtonId both stay in the table, and any
    /// lookup by id has to choose which row it takes.
    /// </summary>
    public class DSButtonList : DataSet {

        private ButtonDataTable tableButton;

        /// <summary>
        /// BeginInit and EndInit bracket InitClass, so the table and its columns are set up as one
        /// initialization before the DataSet is used.
        /// </summary>
        public DSButtonList() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public ButtonDataTable Button {
            get {
                return this.tableButton;
            }
        }

        /// <summary>
        /// DataSetName is the root element name that WriteXml writes. The table name Button has to
        /// match the element names in the file for ReadXml to put rows into this table.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "DSButtonList";
            this.Prefix = "";
            this.EnforceConstraints = true;
            this.tableButton = new ButtonDataTable();
            base.Tables.Add(this.tableButton);
        }

        public class ButtonDataTable : DataTable {

            private DataColumn columnButtonId;

            private DataColumn columnButtonName;

            private DataColumn columnButtonProperty;

            public ButtonDataTable() {
                this.TableName = "Button";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ButtonIdColumn {
                get {
                    return this.columnButtonId;
                }
            }

            public DataColumn ButtonNameColumn {
                get {
                    return this.columnButtonName;
                }
            }

            public DataColumn ButtonPropertyColumn {
                get {
                    return this.columnButtonProperty;
                }
            }

            private void InitClass() {
                // ButtonId is typed int, so its text in the file has to parse as an integer when
                // ReadXml loads it. The two other columns keep their text as it is.
                this.columnButtonId = new DataColumn("ButtonId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnButtonId);
                this.columnButtonName = new DataColumn("ButtonName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnButtonName);
                this.columnButtonProperty = new DataColumn("ButtonProperty", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnButtonProperty);
            }

            /// <summary>
            /// With this override and GetRowType, NewRow and ReadXml create ButtonRow objects, so
            /// the typed properties of ButtonRow work on every row of this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ButtonRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(ButtonRow);
            }
        }

        public class ButtonRow : DataRow {

            private ButtonDataTable tableButton;

            internal ButtonRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableButton = ((ButtonDataTable)(this.Table));
            }

            public int ButtonId {
                get {
                    // The unboxing cast throws InvalidCastException when the column holds DBNull,
                    // as it does for a Button element without a ButtonId. The string properties
                    // below fail the same way on DBNull.
                    return ((int)(this[this.tableButton.ButtonIdColumn]));
                }
                set {
                    this[this.tableButton.ButtonIdColumn] = value;
                }
            }

            public string ButtonName {
                get {
                    return ((string)(this[this.tableButton.ButtonNameColumn]));
                }
                set {
                    this[this.tableButton.ButtonNameColumn] = value;
                }
            }

            public string ButtonProperty {
                get {
                    return ((string)(this[this.tableButton.ButtonPropertyColumn]));
                }
                set {
                    this[this.tableButton.ButtonPropertyColumn] = value;
                }
            }
        }
    }
}
