using System;
using System.Data;

namespace FBConfigurationManagement
{
    /// <summary>
    /// Function block catalogue read from FT1AInsInfo.xml: one row per block type, with its ID
    /// (the FBType value), connector counts, display name key, symbol, block code and sizes.
    /// The table is built from the file when it is read.
    /// </summary>
    [Serializable]
    public class FT1AInstructionInfo : DataSet
    {
    }

    /// <summary>
    /// Function blocks the current controller supports, read from its FT1AInsInfo_X...FBD.xml:
    /// one FunctionBlock row per block, holding the block's ID.
    /// </summary>
    [Serializable]
    public class PLCFunctionBlock : DataSet
    {
        public PLCFunctionBlock()
        {
            DataSetName = "PLCFunctionBlock";
            Tables.Add(new FunctionBlockDataTable());
        }

        public FunctionBlockDataTable FunctionBlock
        {
            get { return (FunctionBlockDataTable)Tables["FunctionBlock"]; }
        }

        [Serializable]
        public class FunctionBlockDataTable : DataTable
        {
            public FunctionBlockDataTable()
                : base("FunctionBlock")
            {
                Columns.Add("ID", typeof(string));
            }

            protected override Type GetRowType()
            {
                return typeof(FunctionBlockRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FunctionBlockRow(builder);
            }
        }

        public class FunctionBlockRow : DataRow
        {
            internal FunctionBlockRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string ID
            {
                get { return (string)this["ID"]; }
                set { this["ID"] = value; }
            }
        }
    }

    /// <summary>
    /// Cursor set of the function blocks, read from Cursor.xml.
    /// </summary>
    [Serializable]
    public class FBCursorSet : DataSet
    {
    }

    /// <summary>
    /// Icon list of the function blocks, read from Icon.xml.
    /// </summary>
    [Serializable]
    public class FBIconList : DataSet
    {
    }
}
