/*
 * Reads and writes the expansion-module section of a file as binary data: an Int32 module count,
 * then each module's type as an Int32. A block of temperature settings follows a type only when it
 * is a temperature control module. TemperatureModuleSerializer handles that block on the same
 * FileStream, so the stream position advances through both classes in turn. Reader and writer
 * share one layout and must stay in step. Reading returns null if anything throws or a temperature
 * block fails to parse.
 */
using System.IO;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Enums;

namespace WindLDR.Serialization.ExpansionModules
{
    class ExpansionModulesInfoSerializer
    {
        public IExpansionModulesInfo ReadExpansionModulesInfo(FileStream fileStream)
        {
            IExpansionModulesInfo expansionModulesInfo = new ExpansionModulesInfo();

            try
            {
                var binaryReader = new BinaryReader(fileStream);

                // The count is stored on the info object first, and the loop bound reads it back,
                // so a zero or negative count gives no modules.
                expansionModulesInfo.QuantityOfModules = binaryReader.ReadInt32();

                for (int moduleIndex = 0; moduleIndex < expansionModulesInfo.QuantityOfModules; moduleIndex++)
                {
                    expansionModulesInfo.SetModuleType(moduleIndex, (MicroSmartExpansionModuleType)binaryReader.ReadInt32());

                    if (ExpansionModulesInfo.IsTemperatureControlModule(expansionModulesInfo.GetModuleType(moduleIndex)))
                    {
                        var temperatureModuleSerializer = new TemperatureModuleSerializer();
                        var temperatureModuleBlocks = temperatureModuleSerializer.ReadTemperatureModuleBlocks(fileStream);
                        // A null from the nested read means its data was malformed, so the whole
                        // section is dropped instead of returning a partial module list.
                        if (temperatureModuleBlocks == null)
                        {
                            return null;
                        }
                        expansionModulesInfo.SetModuleSettings(moduleIndex, temperatureModuleBlocks);
                    }
                }

            }
            catch
            {
                return null;
            }

            return expansionModulesInfo;
        }

        public void WriteExpansionModulesInfo(IExpansionModulesInfo expansionModulesInfo, FileStream fileStream)
        {
            try
            {
                var binaryWriter = new BinaryWriter(fileStream);

                // The count goes first, matching the first ReadInt32 on load.
                binaryWriter.Write(expansionModulesInfo.QuantityOfModules);

                for (int moduleIndex = 0; moduleIndex < expansionModulesInfo.QuantityOfModules; moduleIndex++)
                {
                    var expansionModuleType = expansionModulesInfo.GetModuleType(moduleIndex);
                    binaryWriter.Write((int)expansionModuleType);
                    // Other module types carry only their type code, so nothing more is written
                    // for them.
                    if (ExpansionModulesInfo.IsTemperatureControlModule(expansionModuleType))
                    {
                        var temperatureModuleSerializer = new TemperatureModuleSerializer();
                        temperatureModuleSerializer.WriteTemperatureModuleBlocks(expansionModulesInfo.GetModuleSettings(moduleIndex), fileStream);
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
