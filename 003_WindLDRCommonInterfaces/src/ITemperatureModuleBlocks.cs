/*
 * Holds a module's parameter blocks as short arrays, numbered in three ranges (1 to 5, 10 to 19,
 * 30 to 39), which GetBlockData and SetBlockData also reach by block number. Through an IProtocol
 * it can read or write all parameters for a given slot. It can also build a mnemonic list against
 * a symbol table for a slot and module type, and produce a byte list of binary code. The start
 * data register and internal relay strings, with their read-only quantities, describe the operand
 * ranges the module uses.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    public interface ITemperatureModuleBlocks
    {
        short[] Block1 { get; set; }
        short[] Block2 { get; set; }
        short[] Block3 { get; set; }
        short[] Block4 { get; set; }
        short[] Block5 { get; set; }
        short[] Block10 { get; set; }
        short[] Block11 { get; set; }
        short[] Block12 { get; set; }
        short[] Block13 { get; set; }
        short[] Block14 { get; set; }
        short[] Block15 { get; set; }
        short[] Block16 { get; set; }
        short[] Block17 { get; set; }
        short[] Block18 { get; set; }
        short[] Block19 { get; set; }
        short[] Block30 { get; set; }
        short[] Block31 { get; set; }
        short[] Block32 { get; set; }
        short[] Block33 { get; set; }
        short[] Block34 { get; set; }
        short[] Block35 { get; set; }
        short[] Block36 { get; set; }
        short[] Block37 { get; set; }
        short[] Block38 { get; set; }
        short[] Block39 { get; set; }
        ITemperatureModuleBlocks DeepClone();
        short[] GetBlockData(int blockNo);
        void SetBlockData(int blockNo,short[] block);

        string StartDataRegister { get; set; }
        string StartInternalRelay { get; set; }
        
        int DataRegisterQuantity { get;}
        int InternalRelayQuantity { get;}

        string GetControlRelay(ControlRelayType type);
        string GetWriteBlockDataRegisterString(uint offset);
        /// <summary>
        /// moduleType is ref, so a type the implementation sets while reading is seen by the
        /// caller.
        /// </summary>
        bool ReadAllParameters(int slotNo,IProtocol protocol,string moduleName, ref MicroSmartExpansionModuleType moduleType);
        bool WriteAllParameters(int slotNo, IProtocol protocol, string moduleName);
        void CreateMnemonicList(ISymbolTable symbolTable, int slotNo, MicroSmartExpansionModuleType type);
        IMnemonicList Mnemonics { get; }
        List<byte> GenerateBinaryCodes();
        List<byte> BinaryCode { get; }
    }
}
