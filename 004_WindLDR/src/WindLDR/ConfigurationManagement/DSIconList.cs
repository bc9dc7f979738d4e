// Typed DataSet of Icon.xml: the icon id and name of each instruction's icon.
using System.Data;

namespace WindLDR.ConfigurationManagement {

    /// <summary>
    /// IconDataTable keeps the plain DataRow type and has no column accessors, so callers read each
    /// row by the column names IconId and IconName.
    /// </summary>
    public class DSIconList : DataSet {

        private IconDataTable tableIcon;

        /// <summary>
        /// BeginInit and EndInit bracket InitClass, so the Icon table is in place before the
        /// DataSet is filled.
        /// </summary>
        public DSIconList() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public IconDataTable Icon {
            get {
                return this.tableIcon;
            }
        }

        private void InitClass() {
            this.DataSetName = "DSIconList";
            this.Prefix = "";
            this.EnforceConstraints = true;
            this.tableIcon = new IconDataTable();
            base.Tables.Add(this.tableIcon);
        }

        public class IconDataTable : DataTable {

            private DataColumn columnIconId;

            private DataColumn columnIconName;

            public IconDataTable() {
                this.TableName = "Icon";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            private void InitClass() {
                // IconId is typed int, so its text in the file must parse as an integer. IconName
                // stays text.
                this.columnIconId = new DataColumn("IconId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnIconId);
                this.columnIconName = new DataColumn("IconName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIconName);
            }
        }
    }
}
