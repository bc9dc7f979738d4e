using FBCommonInterfaces;
using FBD.CommonDataClasses;
using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ExceptionDispatcher.CommonException;
using WindLDR.Globals.ExceptionDispatcher;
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
        /// listed code maps to exactly one type; for example, 0x18 gives JMP and 0x1B gives JMPLBL.
        /// </summary>
        public static FBType GetBlockType(byte blockCode)
        {
            // Stays NONE for any code without a case, such as 0x00, 0x11, 0x25 or anything above
            // 0x29. Callers must treat NONE as an unrecognised block.
            FBType fbType = FBType.NONE;

            // The cases are not in numeric order. Check the whole list before adding a code,
            // because a repeated case label will not compile.
            switch (blockCode)
            {
                case 0x01:
                    {
                        fbType = FBType.TIME;
                        break;
                    }
                // TIME and EXTTIME are separate codes: 0x01 gives TIME and 0x03 gives EXTTIME.
                case 0x03:
                    {
                        fbType = FBType.EXTTIME;
                        break;
                    }
                case 0x02:
                    {
                        fbType = FBType.EVERYSCAN;
                        break;
                    }
                case 0x04:
                    {
                        fbType = FBType.COUNT;
                        break;
                    }
                case 0x05:
                    {
                        fbType = FBType.AND;
                        break;
                    }
                case 0x06:
                    {
                        fbType = FBType.OR;
                        break;
                    }
                case 0x0F:
                    {
                        fbType = FBType.TOF;
                        break;
                    }
                case 0x0A:
                    {
                        fbType = FBType.SUB;
                        break;
                    }
                case 0x19:
                    {
                        fbType = FBType.MA;
                        break;
                    }
                case 0x24:
                    {
                        fbType = FBType.OB;
                        break;
                    }
                case 0x07:
                    {
                        fbType = FBType.DIV;
                        break;
                    }
                case 0x08:
                    {
                        fbType = FBType.MOD;
                        break;
                    }
                case 0x09:
                    {
                        fbType = FBType.MUL;
                        break;
                    }
                case 0x10:
                    {
                        fbType = FBType.MMOV;
                        break;
                    }
                case 0x12:
                    {
                        fbType = FBType.ADD;
                        break;
                    }
                case 0x0E:
                    {
                        fbType = FBType.CMOV;
                        break;
                    }
                case 0x1B:
                    {
                        fbType = FBType.JMPLBL;
                        break;
                    }
                case 0x1A:
                    {
                        fbType = FBType.LBL;
                        break;
                    }
                case 0x1D:
                    {
                        fbType = FBType.LBLEND;
                        break;
                    }
                case 0x1E:
                    {
                        fbType = FBType.RET;
                        break;
                    }
                case 0x18:
                    {
                        fbType = FBType.JMP;
                        break;
                    }
                case 0x16:
                    {
                        fbType = FBType.BDCNT;
                        break;
                    }
                case 0x26:
                    {
                        fbType = FBType.SOF;
                        break;
                    }
                case 0x27:
                    {
                        fbType = FBType.EOF;
                        break;
                    }
                case 0x0C:
                    {
                        fbType = FBType.MCS;
                        break;
                    }
                case 0x0D:
                    {
                        fbType = FBType.MCSCLR;
                        break;
                    }
                case 0x0B:
                    {
                        fbType = FBType.SCALE;
                        break;
                    }
                case 0x1C:
                    {
                        fbType = FBType.RETNZ;
                        break;
                    }
                // The scale variants do not follow code order: 0x21 gives SCALE1, 0x20 gives
                // SCALE2, 0x22 gives SCALE3 and 0x1F gives SCALE4.
                case 0x1F:
                    {
                        fbType = FBType.SCALE4;
                        break;
                    }
                case 0x20:
                    {
                        fbType = FBType.SCALE2;
                        break;
                    }
                case 0x22:
                    {
                        fbType = FBType.SCALE3;
                        break;
                    }
                case 0x21:
                    {
                        fbType = FBType.SCALE1;
                        break;
                    }
                case 0x17:
                    {
                        fbType = FBType.COM;
                        break;
                    }
                case 0x14:
                    {
                        fbType = FBType.PIDAT;
                        break;
                    }
                case 0x29:
                    {
                        fbType = FBType.PID;
                        break;
                    }
                case 0x13:
                    {
                        fbType = FBType.PIDRUN;
                        break;
                    }
                case 0x28:
                    {
                        fbType = FBType.PWM;
                        break;
                    }
                case 0x15:
                    {
                        fbType = FBType.PIDTUNE;
                        break;
                    }
                case 0x23:
                    {
                        fbType = FBType.ROUTE;
                        break;
                    }
            }

            return fbType;
        }

        /// <summary>
        /// Adds new operand to the symbol table
        /// </summary>
        public static OperandStruct AddNewDeviceAddressToSymbolTable(ISymbolTable symbolTable, string operand)
        {
            // This must run before GetSymbol. The symbol returned on the next line is used without
            // a null check, so the operand has to be registered first.
            symbolTable.CheckAndAdd(operand);
            ISymbol symbol = symbolTable.GetSymbol(operand);
            // The returned operand takes its type and allocation number from the symbol table
            // entry, not from the operand text.
            return new OperandStruct(symbol.GetSymbolType(), false,
                               symbol.GetAllocationNumber());
        }
    }
}
