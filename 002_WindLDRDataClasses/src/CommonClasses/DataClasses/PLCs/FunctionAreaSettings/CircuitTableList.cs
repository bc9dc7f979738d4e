/*
 * Collects up to 65000 circuits, each a ladder line number and an offset, and turns them into a
 * byte block. Callers add circuits with AddCircuit, then call GenerateBinaryCodes, which rebuilds
 * BinaryCodes from scratch: an eight-byte header followed by four bytes per circuit. TotalCircuit
 * and CircuitCount only store values; the header uses the list's actual count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonInterfaces;

namespace CommonClasses.DataClasses.PLCs.FunctionAreaSettings
{
    public class CircuitTableList : ICircuitTableList
    {
        List<ICircuit> circuitTableList = new List<ICircuit>();
        List<byte> binaryCodes = new List<byte>();
        /// <summary>
        /// A cap of 65000 entries keeps the count within the two bytes GenerateBinaryCodes writes
        /// for it.
        /// </summary>
        public const int MAX_CIRCUIT_COUNT = 65000;
        int count;
        int totalCircuitCount;

        /// <summary>
        /// Creates a copy of CircuitTableList object
        /// </summary>
        /// <returns>ICircuitTableList</returns>
        public ICircuitTableList DeepClone()
        {
            return new CircuitTableList();
        }
        public int TotalCircuit
        {
            get { return totalCircuitCount; }
            set { totalCircuitCount = value; }
        }

        public void GenerateBinaryCodes()
        {
            binaryCodes.Clear();
            if(GetTotalNumberOfCircuit()<0)
            {
                return;
            }
            // Each value is cut to the first two bytes BitConverter returns, which are its
            // low-order 16 bits on a little-endian machine.
            byte[] initialCode = BitConverter.GetBytes(0x9D);
            binaryCodes.Add(initialCode[0]);
            binaryCodes.Add(initialCode[1]);

            // Data length counts four-byte words: one header word plus one per circuit, e.g. 3
            // circuits give (4 + 12) / 4 = 4.
            byte[] dataLength = BitConverter.GetBytes((4 + (4 * (GetTotalNumberOfCircuit())))/4);
            binaryCodes.Add(dataLength[0]);
            binaryCodes.Add(dataLength[1]);

            // Two zero bytes pad the header to eight bytes.
            binaryCodes.Add(0);
            binaryCodes.Add(0);

            byte[] totalcircuit = BitConverter.GetBytes(GetTotalNumberOfCircuit());
            binaryCodes.Add(totalcircuit[0]);
            binaryCodes.Add(totalcircuit[1]);

            List<byte> circuitCodes = new List<byte>();
            foreach (ICircuit cir in circuitTableList)
            {
                // Line numbers and offsets above 65535 lose their high bits here; an offset of
                // 70000 is written as 4464.
                byte[] linenumdata = BitConverter.GetBytes(cir.LadderLineNo);
                byte first2byte = linenumdata[0];
                byte last2byte = linenumdata[1];
                circuitCodes.Add(first2byte);
                circuitCodes.Add(last2byte);

                byte[] offsetdata = BitConverter.GetBytes(cir.Offset);
                byte first2byteoffset = offsetdata[0];
                byte last2byteoffset = offsetdata[1];
                circuitCodes.Add(first2byteoffset);
                circuitCodes.Add(last2byteoffset);
            }
            binaryCodes.AddRange(circuitCodes);
        }

        public List<byte> BinaryCodes
        {
            get
            {
                return binaryCodes;
            }
        }

        public int GetTotalNumberOfCircuit()
        {
            return circuitTableList.Count;
        }

        /// <summary>
        /// Returns false and leaves the list unchanged once it holds MAX_CIRCUIT_COUNT entries; the
        /// overload taking a line number and offset applies the same cap.
        /// </summary>
        public bool AddCircuit(ICircuit circuit)
        {
            bool retVal = false;
            if (circuitTableList.Count < MAX_CIRCUIT_COUNT)
            {
                circuitTableList.Add(circuit);
                retVal = true;
            }
            return retVal;
        }

        public int CircuitCount 
        {
            set { count = value; }
        }
        public bool AddCircuit(int ladderLineNumber,long offset)
        {
            bool retVal = false;
            if (circuitTableList.Count < MAX_CIRCUIT_COUNT)
            {
                circuitTableList.Add(new Circuit(ladderLineNumber, offset));
                retVal = true;
            }
            return retVal;
        }
        public void AddCircuit(int circuitCount)
        {

        }

        /// <summary>
        /// Returns null instead of throwing when index is negative or past the end.
        /// </summary>
        public ICircuit GetCircuit(int index)
        {
            ICircuit circuit = null;
            if (0 <= index && index < circuitTableList.Count)
            {
                circuit = circuitTableList[index];
            }

            return circuit;
        }
    }
}
