/*
 * Reads and writes the key matrix settings as a flat run of little-endian 32-bit integers on a
 * FileStream the caller supplies. Writing emits a count of five, then for each key set an enabled
 * flag (1 or 0). Only when a set is enabled does the flag have five more values after it: first
 * input, number of inputs, first output, number of outputs and internal relays. Reading walks the
 * same layout, using the count it finds in the stream, and neither method closes the stream.
 */
using System.IO;
using WindLDR.CommonClasses.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization
{
    internal class KeyMatrixSerializer
    {
        /// <summary>
        /// Any failure while reading, such as a stream that ends mid-record, throws away the partly
        /// filled settings and returns KeyMatrixSettings.Default() instead of throwing.
        /// </summary>
        public IKeyMatrixSettings ReadKeyMatrixSettings(FileStream fileStream)
        {
            IKeyMatrixSettings settings = new KeyMatrixSettings();
            try
            {
                BinaryReader reader = new BinaryReader(fileStream);
                int numberOfSettings = reader.ReadInt32();
                for (int index = 0; index < numberOfSettings; index++)
                {
                    int value = reader.ReadInt32();
                    // Only the value 1 counts as enabled. A disabled set has no further fields in
                    // the stream, so its other arrays keep the values new KeyMatrixSettings() gave
                    // them.
                    settings.KeySetEnabled[index] = (value == 1);
                    if (settings.KeySetEnabled[index])
                    {
                        value = reader.ReadInt32();
                        settings.FirstInput[index] = value;
                        value = reader.ReadInt32();
                        settings.NumberOfInputs[index] = value;
                        value = reader.ReadInt32();
                        settings.FirstOutput[index] = value;
                        value = reader.ReadInt32();
                        settings.NumberOfOutputs[index] = value;
                        value = reader.ReadInt32();
                        settings.InternalRelays[index] = value;
                    }

                }
            }
            catch
            {
                settings = KeyMatrixSettings.Default();
            }
            return settings;
        }

        public void WriteKeyMatrixSettings(IKeyMatrixSettings keyMatrixSettings, FileStream fileStream)
        {
            try
            {
                int noOfLKS = 5; //maxLogicalKeySets=5
                BinaryWriter writer = new BinaryWriter(fileStream);
                writer.Write(noOfLKS);
                for (int index = 0; index < noOfLKS; index++)
                {
                    int value = (keyMatrixSettings.KeySetEnabled[index]) ? 1 : 0;
                    writer.Write(value);
                    // Example: with sets 0 and 2 enabled the block is 4 + 5×4 + 2×20 = 64 bytes,
                    // since each enabled set adds five 4-byte integers after its flag.
                    if (keyMatrixSettings.KeySetEnabled[index])
                    {
                        writer.Write(keyMatrixSettings.FirstInput[index]);
                        writer.Write(keyMatrixSettings.NumberOfInputs[index]);
                        writer.Write(keyMatrixSettings.FirstOutput[index]);
                        writer.Write(keyMatrixSettings.NumberOfOutputs[index]);
                        writer.Write(keyMatrixSettings.InternalRelays[index]);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
    }

}
