/*
 * Serializes one temperature control module's settings as 25 length-prefixed arrays of Int16
 * values followed by two strings. Block numbers are not stored. Reader and writer walk the same
 * fixed ranges 1–5, 10–19 and 30–39 in the same order, so a block's position in the stream alone
 * identifies it. Reading returns null when any block or string fails, and the caller treats that
 * as a failed load.
 */
using System.IO;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.ExpansionModules;

namespace WindLDR.Serialization.ExpansionModules
{
    class TemperatureModuleSerializer
    {
        public ITemperatureModuleBlocks ReadTemperatureModuleBlocks(FileStream fileStream)
        {
            ITemperatureModuleBlocks temperatureModuleBlocks = new TemperatureModuleBlocks();
            try
            {
                var binaryReader = new BinaryReader(fileStream);
                // Numbers 6–9 and 20–29 are skipped, and SetBlockData receives the real block
                // number, not a running index.
                for (int blockIndex = 1; blockIndex <= 5; blockIndex++)
                {
                    temperatureModuleBlocks.SetBlockData(blockIndex, ReadBlock(binaryReader));
                }

                for (int blockIndex = 10; blockIndex <= 19; blockIndex++)
                {
                    temperatureModuleBlocks.SetBlockData(blockIndex, ReadBlock(binaryReader));
                }

                for (int blockIndex = 30; blockIndex <= 39; blockIndex++)
                {
                    temperatureModuleBlocks.SetBlockData(blockIndex, ReadBlock(binaryReader));
                }

                // ReadString expects the length-prefixed form that BinaryWriter.Write(string)
                // produces in WriteTemperatureModuleBlocks.
                temperatureModuleBlocks.StartDataRegister = binaryReader.ReadString();
                temperatureModuleBlocks.StartInternalRelay = binaryReader.ReadString();
            }
            catch
            {
                return null;
            }

            return temperatureModuleBlocks;
        }

        public void WriteTemperatureModuleBlocks(ITemperatureModuleBlocks temperatureModuleBlocks, FileStream fileStream)
        {
            try
            {
                var binaryWriter = new BinaryWriter(fileStream);
                for (int blockIndex = 1; blockIndex <= 5; blockIndex++)
                {
                    WriteBlock(binaryWriter, temperatureModuleBlocks.GetBlockData(blockIndex));
                }

                for (int blockIndex = 10; blockIndex <= 19; blockIndex++)
                {
                    WriteBlock(binaryWriter, temperatureModuleBlocks.GetBlockData(blockIndex));
                }

                for (int blockIndex = 30; blockIndex <= 39; blockIndex++)
                {
                    WriteBlock(binaryWriter, temperatureModuleBlocks.GetBlockData(blockIndex));
                }

                binaryWriter.Write(temperatureModuleBlocks.StartDataRegister);
                binaryWriter.Write(temperatureModuleBlocks.StartInternalRelay);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads an Int32 element count, then that many Int16 values. The count is checked against
        /// the bytes left before allocating. For example, with 100 bytes remaining, a count of 60
        /// needs 120 bytes and throws InvalidDataException, which ReadTemperatureModuleBlocks turns
        /// into null. The cast to long keeps the product from overflowing for counts near
        /// int.MaxValue.
        /// </summary>
        private short[] ReadBlock(BinaryReader binaryReader)
        {
            int blockSize = binaryReader.ReadInt32();
            Stream baseStream = binaryReader.BaseStream;
            if (blockSize < 0 || (long)blockSize * sizeof(short) > baseStream.Length - baseStream.Position)
            {
                throw new InvalidDataException();
            }
            short[] block = new short[blockSize];
            for (int index = 0; index < blockSize; index++)
            {
                block[index] = binaryReader.ReadInt16();
            }
            return block;
        }

        /// <summary>
        /// Writes the length as Int32, then each element as two bytes, the layout ReadBlock
        /// expects; a null block throws on Length.
        /// </summary>
        private void WriteBlock(BinaryWriter binaryWriter, short[] block)
        {
            binaryWriter.Write(block.Length);
            for (int index = 0; index < block.Length; index++)
            {
                binaryWriter.Write(block[index]);
            }
        }
    }
}
