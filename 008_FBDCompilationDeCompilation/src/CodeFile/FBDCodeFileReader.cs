/*
 * Maps single-byte block codes read from controller code to diagram block types, and registers
 * operand names in a symbol table to build operand descriptions. Both members are static and keep
 * no state of their own, so they can be called in any order. GetBlockType is a pure lookup, while
 * AddNewDeviceAddressToSymbolTable changes the symbol table passed to it and reads the entry back.
 */
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDCompilationDeCompilation.CodeFile
{
    /// <summary>
    /// This class holds functionality for reading FBDCodeFile from respect plc types
    /// </summary>
    public class FBDCodeFileReader
    {
        /// <summary>
        /// Turns a block code read from controller code back into its diagram block type. Each
        /// listed code is a block code of FBConstants and maps to exactly one type; for example,
        /// 0x18 gives RPULS and 0x1B gives CMP.
        /// </summary>
        public static FBType GetBlockType(byte blockCode)
        {
            // NONE is the result for any code without a case: 0x00, 0x11, 0x25 and every value
            // above 0x29 fall through the switch untouched. Callers must therefore check for NONE,
            // because an unknown code does not raise an exception. The cases cover 39 of the 41
            // codes from 0x01 to 0x29.
            FBType fbType = FBType.NONE;

            // The cases are not in numeric order, and that is harmless because C# switch matching
            // does not depend on case order. No value appears twice, so a new code can be added
            // anywhere provided it is not already used. For example, 0x10 selects CNT and 0x12
            // selects CUD, while 0x11 between them stays unmapped and yields NONE.
            switch (blockCode)
            {
                case 0x01:
                    {
                        fbType = FBType.AND;
                        break;
                    }
                case 0x03:
                    {
                        fbType = FBType.NAND;
                        break;
                    }
                case 0x02:
                    {
                        fbType = FBType.OR;
                        break;
                    }
                case 0x04:
                    {
                        fbType = FBType.NOR;
                        break;
                    }
                case 0x05:
                    {
                        fbType = FBType.XOR;
                        break;
                    }
                case 0x06:
                    {
                        fbType = FBType.XNOR;
                        break;
                    }
                case 0x0F:
                    {
                        fbType = FBType.ALT;
                        break;
                    }
                case 0x0A:
                    {
                        fbType = FBType.TRUTHTABLE;
                        break;
                    }
                case 0x19:
                    {
                        fbType = FBType.RSFF;
                        break;
                    }
                case 0x24:
                    {
                        fbType = FBType.HSC;
                        break;
                    }
                case 0x07:
                    {
                        fbType = FBType.NOT;
                        break;
                    }
                case 0x08:
                    {
                        fbType = FBType.SOTU;
                        break;
                    }
                case 0x09:
                    {
                        fbType = FBType.SOTD;
                        break;
                    }
                case 0x10:
                    {
                        fbType = FBType.CNT;
                        break;
                    }
                case 0x12:
                    {
                        fbType = FBType.CUD;
                        break;
                    }
                case 0x0E:
                    {
                        fbType = FBType.STTG;
                        break;
                    }
                case 0x1B:
                    {
                        fbType = FBType.CMP;
                        break;
                    }
                case 0x1A:
                    {
                        fbType = FBType.RCMP;
                        break;
                    }
                case 0x1D:
                    {
                        fbType = FBType.SCRPT;
                        break;
                    }
                case 0x1E:
                    {
                        fbType = FBType.SFR;
                        break;
                    }
                case 0x18:
                    {
                        fbType = FBType.RPULS;
                        break;
                    }
                case 0x16:
                    {
                        fbType = FBType.SPULS;
                        break;
                    }
                case 0x26:
                    {
                        fbType = FBType.DLOG;
                        break;
                    }
                case 0x27:
                    {
                        fbType = FBType.DTrace;
                        break;
                    }
                case 0x0C:
                    {
                        fbType = FBType.WEEKTIMER;
                        break;
                    }
                case 0x0D:
                    {
                        fbType = FBType.YEARTIMER;
                        break;
                    }
                case 0x0B:
                    {
                        fbType = FBType.HOURMETER;
                        break;
                    }
                case 0x1C:
                    {
                        fbType = FBType.MSG;
                        break;
                    }
                case 0x1F:
                    {
                        fbType = FBType.PULS;
                        break;
                    }
                case 0x20:
                    {
                        fbType = FBType.PWM;
                        break;
                    }
                case 0x22:
                    {
                        fbType = FBType.RAMP;
                        break;
                    }
                case 0x21:
                    {
                        fbType = FBType.ZRN;
                        break;
                    }
                case 0x17:
                    {
                        fbType = FBType.DTIM;
                        break;
                    }
                // Timer codes sit in two separate ranges: 0x13 and 0x14 give TIMD and TIMOD, while
                // 0x28 and 0x29 give TIMU and TIMOU. Neighbouring codes are therefore no guide to
                // related types.
                case 0x14:
                    {
                        fbType = FBType.TIMOD;
                        break;
                    }
                case 0x29:
                    {
                        fbType = FBType.TIMOU;
                        break;
                    }
                case 0x13:
                    {
                        fbType = FBType.TIMD;
                        break;
                    }
                case 0x28:
                    {
                        fbType = FBType.TIMU;
                        break;
                    }
                case 0x15:
                    {
                        fbType = FBType.TIMCU;
                        break;
                    }
                case 0x23:
                    {
                        fbType = FBType.ARAMP;
                        break;
                    }
            }

            // This is the only exit point, so the value returned is either the type set by the
            // matching case or the NONE default.
            return fbType;
        }

        /// <summary>
        /// Adds new operand to the symbol table
        /// </summary>
        public static OperandStruct AddNewDeviceAddressToSymbolTable(ISymbolTable symbolTable, string operand)
        {
            // Registration runs before the lookup so that GetSymbol reads an operand already
            // passed through CheckAndAdd by this call. If symbolTable is null, this line throws
            // NullReferenceException before the table is read.
            symbolTable.CheckAndAdd(operand);
            ISymbol symbol = symbolTable.GetSymbol(operand);
            // The struct takes its symbol type and allocation number from the table entry returned
            // above. The middle argument is fixed at false for every operand built here, whatever
            // the operand string is.
            return new OperandStruct(symbol.GetSymbolType(), false,
                               symbol.GetAllocationNumber());
        }
    }
}
