using System.IO;
using CommonClasses.DataClasses.PLCs.FunctionAreaSettings;
using CommonInterfaces;
namespace Serialization
{
    /// <summary>
    /// Class is used to read and write the circuit table
    /// </summary>
    class CircuitSerializer
    {
        /// <summary>
        /// Retrieves the circuit table
        /// </summary>
        /// <param name="fileStream">Circuit file Stream</param>
        /// <returns>Circuit table</returns>
        public ICircuitTableList ReadCircuitTableList(FileStream fileStream)
        {
            ICircuitTableList circuitList = new CircuitTableList();
            try
            {
                int rungCount;
                int ladderLineNo;
                long offset;

                // The reader is not disposed, so the caller keeps ownership of the stream and it
                // stays open after this method returns.
                BinaryReader binaryReader = new BinaryReader(fileStream);
                // The layout is a 32-bit circuit count followed by one record per circuit of a
                // 32-bit ladder line number and a 64-bit offset, 12 bytes each; it must match
                // WriteCircuittableData.
                rungCount = binaryReader.ReadInt32();

                for (int rungCountIndex = 0; rungCountIndex < rungCount; rungCountIndex++)
                {
                    ladderLineNo = binaryReader.ReadInt32();
                    offset = binaryReader.ReadInt64();
                    circuitList.AddCircuit(ladderLineNo, offset);
                }
            }
            catch
            {
                // Any read failure, including a truncated stream, yields null rather than a
                // partial table, so callers must check for null.
                return null;
            }
            return circuitList;
        }
        /// <summary>
        /// Serializes the circuit table
        /// </summary>
        /// <param name="circuitList">Circuit List containing all the circuits</param>
        /// <param name="fileStream">Circuit file stream</param>
        public void WriteCircuittableData(ICircuitTableList circuitList, FileStream fileStream)
        {
            int numberOfCircuit;
            ICircuit circuit;


            try
            {
                numberOfCircuit = circuitList.GetTotalNumberOfCircuit();
                // The writer is not flushed or disposed here; the caller flushes or closes the
                // stream to get the bytes written.
                BinaryWriter writer = new BinaryWriter(fileStream);
                //Write the number of circuits
                writer.Write(numberOfCircuit);

                //Write the ladder line number and the offset in the file
                for (int counter = 0; counter < numberOfCircuit; counter++)
                {
                    // Circuits are written in index order from 0, and that order is the order the
                    // reader adds them back in.
                    circuit = circuitList.GetCircuit(counter);
                    writer.Write(circuit.LadderLineNo);
                    writer.Write(circuit.Offset);
                }
            }
            catch
            {
                throw;
            }
        }
        
    }
}
