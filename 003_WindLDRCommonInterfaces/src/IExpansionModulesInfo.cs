/*
 * Per-slot expansion module information: module type, start data register, start internal relay,
 * the quantity of each, and temperature module block settings. The start setters take an
 * OperandStruct, while the getters return strings. The object can be deep-cloned, report whether a
 * temperature control module is used, and write the temperature control module parameters through
 * a protocol.
 */
using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces;

namespace WindLDR.CommonInterfaces
{
    #region public interface IExpansionModulesInfo

    public interface IExpansionModulesInfo
    {
        IExpansionModulesInfo DeepClone();
        int QuantityOfModules { get; set; }

        String GetStartDataRegister(int slot);
        void SetStartDataRegister(int slot, OperandStruct startDR);

        String GetStartInternalRelay(int slot);
        void SetStartInternalRelay(int slot, OperandStruct startIR);

        int GetQuantityOfDataRegisters(int slot);

        int GetQuantityOfInternalRelays(int slot);


        MicroSmartExpansionModuleType GetModuleType(int slot);
        
      
        void SetModuleType(int slot, MicroSmartExpansionModuleType moduleType);

        String GetModuleName(MicroSmartExpansionModuleType moduleType);

        bool IsTemperatureControlModuleUsed();

        ITemperatureModuleBlocks GetModuleSettings(int slot);
        void SetModuleSettings(int slot, ITemperatureModuleBlocks moduleBlocks);
        void WriteTemperatureControlModuleParameters(IProtocol protocol);
    }
    #endregion
}
