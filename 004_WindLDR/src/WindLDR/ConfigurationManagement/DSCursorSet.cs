// Typed DataSet of Cursor.xml: the cursor id and name of each instruction's cursor.
using System.Data;

namespace WindLDR.ConfigurationManagement {

    /// <summary>
    /// CursorDataTable keeps the plain DataRow type and exposes no column accessors, so callers
    /// read each row through the column names CursorId and CursorName.
    /// </summary>
    public class DSCursorSet : DataSet {

        private CursorDataTable tableCursor;

        /// <summary>
        /// BeginInit and EndInit bracket InitClass, so the Cursor table exists before ReadXml or
        /// any caller touches the DataSet.
        /// </summary>
        public DSCursorSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public CursorDataTable Cursor {
            get {
                return this.tableCursor;
            }
        }

        private void InitClass() {
            this.DataSetName = "DSCursorSet";
            this.Prefix = "";
            this.EnforceConstraints = true;
            this.tableCursor = new CursorDataTable();
            base.Tables.Add(this.tableCursor);
        }

        public class CursorDataTable : DataTable {

            private DataColumn columnCursorId;

            private DataColumn columnCursorName;

            public CursorDataTable() {
                this.TableName = "Cursor";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            private void InitClass() {
                // CursorId is typed int, so ReadXml has to be able to parse its text as an
                // integer. CursorName keeps its text unchanged.
                this.columnCursorId = new DataColumn("CursorId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCursorId);
                this.columnCursorName = new DataColumn("CursorName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCursorName);
            }
        }
    }
}
