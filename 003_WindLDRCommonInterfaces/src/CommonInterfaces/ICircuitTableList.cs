/*
 * Interfaces for a table of circuits, where each circuit has an ID, a ladder line number and a
 * long offset. The table can be deep-cloned, counts its circuits, and exposes a byte list through
 * BinaryCodes next to a GenerateBinaryCodes call.
 */
using System.Collections.Generic;

namespace CommonInterfaces
{
    #region public interface ICircuit

    public interface ICircuit
    {
        int CircuitID { get; set; }
        int LadderLineNo { get; set; }
        long Offset { get; set; }
    }

    #endregion

    #region public interface ICircuitTableList

    public interface ICircuitTableList
    {
        ICircuitTableList DeepClone();

        int TotalCircuit { get; set; }
        void GenerateBinaryCodes();
        int GetTotalNumberOfCircuit();

        System.Collections.Generic.List<byte> BinaryCodes { get; }
        bool AddCircuit(ICircuit circuit);
        bool AddCircuit(int ladderLineNumber, long offset);
        /// <summary>
        /// Unlike the two AddCircuit overloads that take a circuit or a line and offset and return
        /// bool, this one takes a count and returns nothing.
        /// </summary>
        void AddCircuit(int circuitCount);
        ICircuit GetCircuit(int index);

    }

    #endregion

}
