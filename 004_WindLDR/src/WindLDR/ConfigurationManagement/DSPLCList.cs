// Typed DataSet of plclist.xml: the id, name and configuration path of each PLC.
using System.Data;

namespace WindLDR.ConfigurationManagement {

    /// <summary>
    /// Holds one table, PLCInfo, with no key and no relation; DataSetName becomes the root element
    /// that WriteXml writes.
    /// </summary>
    public class DSPLCList : DataSet {

        private PLCInfoDataTable tablePLCInfo;

        public DSPLCList() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public PLCInfoDataTable PLCInfo {
            get {
                return this.tablePLCInfo;
            }
        }

        private void InitClass() {
            this.DataSetName = "DSPLCList";
            this.Prefix = "";
            // PLCInfo defines no constraint, so enforcement here does not reject duplicate PLCID
            // values.
            this.EnforceConstraints = true;
            this.tablePLCInfo = new PLCInfoDataTable();
            base.Tables.Add(this.tablePLCInfo);
        }

        public class PLCInfoDataTable : DataTable {

            private DataColumn columnPLCID;

            private DataColumn columnPLCName;

            private DataColumn columnconfigurationPath;

            public PLCInfoDataTable() {
                this.TableName = "PLCInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn PLCIDColumn {
                get {
                    return this.columnPLCID;
                }
            }

            public DataColumn PLCNameColumn {
                get {
                    return this.columnPLCName;
                }
            }

            public DataColumn configurationPathColumn {
                get {
                    return this.columnconfigurationPath;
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

            private void InitClass() {
                // All three columns map to child elements of each PLCInfo element and allow
                // DBNull, so a PLCInfo element missing one of them still loads.
                this.columnPLCID = new DataColumn("PLCID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPLCID);
                this.columnPLCName = new DataColumn("PLCName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPLCName);
                this.columnconfigurationPath = new DataColumn("configurationPath", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnconfigurationPath);
            }

            /// <summary>
            /// This override makes NewRow and ReadXml produce PLCInfoRow objects, and the typed
            /// accessors below depend on that.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new PLCInfoRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(PLCInfoRow);
            }
        }

        public class PLCInfoRow : DataRow {

            private PLCInfoDataTable tablePLCInfo;

            internal PLCInfoRow(DataRowBuilder rb) :
                    base(rb) {
                // The cast relies on the row having been built by
                // PLCInfoDataTable.NewRowFromBuilder.
                this.tablePLCInfo = ((PLCInfoDataTable)(this.Table));
            }

            public int PLCID {
                get {
                    // Unboxing DBNull throws InvalidCastException, so a row read without a PLCID
                    // element fails here; the PLCName and configurationPath getters fail the same
                    // way on DBNull.
                    return ((int)(this[this.tablePLCInfo.PLCIDColumn]));
                }
                set {
                    this[this.tablePLCInfo.PLCIDColumn] = value;
                }
            }

            public string PLCName {
                get {
                    return ((string)(this[this.tablePLCInfo.PLCNameColumn]));
                }
                set {
                    this[this.tablePLCInfo.PLCNameColumn] = value;
                }
            }

            /// <summary>
            /// Holds the path text exactly as read; nothing here checks that it exists or resolves
            /// it against a base folder.
            /// </summary>
            public string configurationPath {
                get {
                    return ((string)(this[this.tablePLCInfo.configurationPathColumn]));
                }
                set {
                    this[this.tablePLCInfo.configurationPathColumn] = value;
                }
            }
        }
    }
}
