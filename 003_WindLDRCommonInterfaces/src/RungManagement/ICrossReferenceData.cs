/*
 * Describes one cross-reference entry for an operand: where it appears (program, rung, line,
 * point), its tag, symbol, comment and data type, and FBD block details. Entries can be sorted
 * through IComparable and copied through Clone.
 */
using System;
using System.Drawing;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface ICrossReferenceData : IComparable<ICrossReferenceData>
    {
        string Comment { get; set; }

        string Commented { get; set; }

        string DataType { get; set; }

        string LineNumber { get; set; }

        int OperandIndex { get; set; }

        string OperandPrompt { get; set; }

        /// <summary>
        /// Location is the only property with no setter, so it is supplied by the implementation.
        /// </summary>
        string Location { get; }

        Point Point { get; set; }

        string RepeatCount { get; set; }

        int RungIndex { get; set; }

        string Symbol { get; set; }

        string SymbolName { get; set; }

        string TagName { get; set; }

        string ProgramName { get; set; }

        int ProgramID { get; set; }

        string FBDProgramName { get; set; }

        string BlockType { get; set; }

        string FBDDataType { get; set; }

        string Parameter { get; set; }

        string DeviceAddress { get; set; }

        ICrossReferenceData Clone();
    }
}
