/*
 * A named backup of operand data: a list of long values for an operand type between start and end
 * numbers, with a data type and enabled and selected flags. It lays the data out as a grid, with
 * the row and column count as a Size, row and column headers, and the operand text at a cell.
 * Column and size counts depend on an isComment flag.
 */
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using System.Drawing;

namespace WindLDR.CommonInterfaces
{
    #region public interface IOperandDataBackup
    public interface IOperandDataBackup
    {
        List<long> BackupData { get; set; }
        string DataName { get; set; }
        EnumMonitorDataType DataType { get; set; }
        bool Enabled { get; set; }
        uint EndNumber { get; set; }
        EnumOperandTypes OperandType { get; set; }
        bool Selected { get; set; }

        uint StartNumber { get; set; }

        bool CheckOperandRange(bool showError);
        uint GetNoOfDataCols(bool isComment);

        Size GetRowAndColumnCount(bool isComment);

        List<string> GetRowHeaders(int rowCount);
        List<string> GetColumnHeaders(int colCount);
        string GetOperandAtCell(int col, int row, List<string> colHeaders, List<string> rowHeaders);

        bool IsInRange(IMonitorOperand monitorOperand, bool isLongDataType);
    }
    #endregion
}
