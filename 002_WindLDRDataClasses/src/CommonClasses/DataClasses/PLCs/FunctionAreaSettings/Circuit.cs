/*
 * Holds one entry of a circuit table: a circuit ID, a ladder line number and an offset, all
 * read-write through ICircuit. CircuitTableList creates these and writes the line number and
 * offset into its byte block.
 */
using CommonInterfaces;

namespace CommonClasses.DataClasses.PLCs.FunctionAreaSettings
{
    class Circuit : ICircuit
    {
        int circuitID;
        int ladderLineNumber;
        long ladderOffset;

        public int CircuitID
        {
            get
            {
                return circuitID;
            }
            set
            {
                circuitID = value;
            }
        }

        public int LadderLineNo
        {
            get
            {
                return ladderLineNumber;
            }
            set
            {
                ladderLineNumber = value;
            }
        }

        public long Offset
        {
            get
            {
                return ladderOffset;
            }
            set
            {
                ladderOffset = value;
            }
        }

        /// <summary>
        /// CircuitID is not set here, so it stays 0 until assigned.
        /// </summary>
        public Circuit(int ladderLineNum, long offset) 
        {
            this.ladderLineNumber = ladderLineNum;
            this.ladderOffset = offset;
        }
    }
}
