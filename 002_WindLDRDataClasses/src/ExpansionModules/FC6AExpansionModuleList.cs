// DataSet of the FC6A expansion module catalogue (FC6AExpansionModuleList.xml): one Module row a
// model, with its kind (ModuleType: "Digital I/O module", "Analog I/O module", ...), digital
// sub kind, description, the current it draws from the 5V and 24V lines (mA) and its width (mm).
using System;
using System.Data;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// This is a hand-built typed DataSet. The constructor adds the only table, and the Module
    /// property finds that table again by its name on each call.
    /// </summary>
    public class FC6AExpansionModuleList : DataSet
    {
        public FC6AExpansionModuleList()
        {
            // DataSetName is the name that the DataSet XML methods use for the document's root
            // element.
            DataSetName = "FC6AExpansionModuleList";
            Tables.Add(new ModuleDataTable());
        }

        public ModuleDataTable Module
        {
            get { return (ModuleDataTable)Tables["Module"]; }
        }

        public class ModuleDataTable : DataTable
        {
            public ModuleDataTable()
                : base("Module")
            {
                // Every column is a string, numbers included, so currents and width come back as
                // text and the reader must parse them.
                foreach (string column in new[] { "ModuleTypeNo", "ModuleType", "ModuleSubType", "Type", "Description", "Consumed5VLineCurrent", "Consumed24VLineCurrent", "LateralDimension" })
                {
                    Columns.Add(column, typeof(string));
                }
            }

            /// <summary>
            /// GetRowType and NewRowFromBuilder make the table create ModuleRow objects, so rows
            /// from NewRow or from loaded XML can be cast to ModuleRow.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ModuleRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ModuleRow(builder);
            }
        }

        public class ModuleRow : DataRow
        {
            internal ModuleRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Each getter reads through Read, so an unset cell gives an empty string, while each
            /// setter stores the value as given.
            /// </summary>
            public string ModuleTypeNo { get { return Read("ModuleTypeNo"); } set { this["ModuleTypeNo"] = value; } }
            public string ModuleType { get { return Read("ModuleType"); } set { this["ModuleType"] = value; } }
            public string ModuleSubType { get { return Read("ModuleSubType"); } set { this["ModuleSubType"] = value; } }
            public string Type { get { return Read("Type"); } set { this["Type"] = value; } }
            public string Description { get { return Read("Description"); } set { this["Description"] = value; } }
            public string Consumed5VLineCurrent { get { return Read("Consumed5VLineCurrent"); } set { this["Consumed5VLineCurrent"] = value; } }
            public string Consumed24VLineCurrent { get { return Read("Consumed24VLineCurrent"); } set { this["Consumed24VLineCurrent"] = value; } }
            public string LateralDimension { get { return Read("LateralDimension"); } set { this["LateralDimension"] = value; } }

            private string Read(string column)
            {
                // IsNull catches DBNull before the cast, so a row loaded without LateralDimension
                // yields "" instead of an InvalidCastException.
                return IsNull(column) ? string.Empty : (string)this[column];
            }
        }
    }
}
