/*
 * Fills in the machine-code bytes of one compiled ladder mnemonic for this PLC class.
 * ProcessOperand looks up the instruction's template, copies its code bytes onto the mnemonic,
 * then switches on the operator ID to a family helper that patches operand fields into those
 * bytes. Most helpers also hand the following operand mnemonics to ProcessAllocationNumber.
 * Helpers address operands by position: operand n of the instruction at commandIndex is the
 * mnemonic at commandIndex + n, so the list must hold each instruction's operands directly after
 * it. The helper's integer result is what ProcessOperand returns, and -1 marks an instruction it
 * cannot encode.
 */
using System;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.Globals;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PLCs
{
    public partial class PLCValteren : PLC
    {
        #region Private Members
        /// <summary>
        /// Encodes the mnemonic at commandIndex. The template bytes are written first, so every
        /// helper starts from the template and only patches fields or overrides the byte count. It
        /// returns -1 when no usable template exists or the operator ID has no case. Otherwise it
        /// returns the helper's result, which in most helpers equals the number of following
        /// operand mnemonics they processed (for example TADD handles operands 1 to 3 and returns
        /// 3).
        /// </summary>
        private int ProcessOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            try
            {
                // The list hands back the instruction mnemonic itself; its operands follow at
                // commandIndex + 1, + 2 and so on.
                IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);

                InstructionInfo instInfo = GetInstructionInfo(currentMnemonic);

                // A null template or an empty operator name stops the call here, before any byte
                // of the mnemonic has been written.
                if (instInfo == null || instInfo.OperatorName.Equals(string.Empty))
                    return -1;

                // Caps the copy at KCODE_TABLE_SIZE so the loop below never copies more template
                // bytes than that limit, even when the template reports a larger MachineCodeSize.
                short codeSize = (instInfo.MachineCodeSize > KCODE_TABLE_SIZE) ? KCODE_TABLE_SIZE : instInfo.MachineCodeSize;

                for (int i = 0; i < codeSize; i++)
                    currentMnemonic.SetMachineCode(i, instInfo.MachineCode[i]);

                // The byte count starts as the copied length; several helpers later overwrite it
                // with their own length, as MACRO does with 10 or CALL does with 10 plus its
                // operand count.
                currentMnemonic.MachineCodeBytes = (short)codeSize;

                // Several operator IDs share one helper. The family helpers that need to tell
                // their members apart also receive the ID.
                switch (instInfo.OperatorID)
                {
                    #region LOD/LODN
                    /***********************************************************************/
                    case 1038: //LOD
                    case 1039: //LODN
                        // LOD and LODN share a helper, and the ID is passed so the helper can
                        // distinguish the two.
                        return ProcessLODTypeInstructionOperand(mnemonicList, commandIndex, instInfo.OperatorID);                        
                    #endregion

                    #region Other 2 byte Instructions
                    /***********************************************************************/
                    case 1014: //NOP
                    case 1044: //END
                    case 1045: //OUT TR
                    case 1046: //RET
                    case 1047: //TRD
                    case 1048: //TWR
                    case 1051: //BZOO
                    case 1133: //GETFR
                    case 1315: //TPRST
                        (currentMnemonic).MachineCodeBytes = (short)instInfo.MachineCodeSize;
                        // Returns 0 because none of these instructions has an operand mnemonic to
                        // process.
                        return 0;

                    #endregion

                    #region AND/OR Instructions
                    case 1040: // AND
                    case 1041: // NAND
                    case 1042: // OR
                    case 1043: // NOR
                        // AND, NAND, OR and NOR share one helper, which also receives the operator
                        // ID.
                        return ProcessANDTypeInstructionOperand(mnemonicList, commandIndex, instInfo.OperatorID);

                    #endregion

                    #region OUT/KPST Instructions
                    case 1003: // OUT
                    case 1004: // KPST
                    case 1007: // KPRST
                    case 1008: // SET
                        // OUT, KPST, KPRST and SET share one helper, which also receives the
                        // operator ID.
                        return ProcessOUTTypeInstructionOperand(mnemonicList, commandIndex, instInfo.OperatorID);

                    #endregion

                    #region MCS/MCR Instructions
                    /***********************************************************************/
                    case 1005: // MCS
                    case 1006: // MCR
                    case 1009: // CJ
                    case 1010: // SCJ
                        // Block and jump instructions share the MCS helper without the operator
                        // ID, so it cannot branch on which of the four it received.
                        return ProcessMCSTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                    #region SOTU/SOTD Instructions
                    /***********************************************************************/
                    case 1012: // SOTU
                    case 1013: // SOTD
                        return ProcessSOTTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region SFR/SFRN Instructions
                    /***********************************************************************/
                    case 1024: // SFR
                    case 1025: // SFRN
                        return ProcessSFRTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region CC/CCD Instructions
                    /***********************************************************************/
                    case 1026: // CC
                    case 1027: // CCD
                        return ProcessCCTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region DC/DCD Instructions
                    /***********************************************************************/
                    case 1092: // DC
                    case 1093: // DCD
                        return ProcessDCTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region MOV/AMOV/MOVP/BMOV/CSET Instructions
                    /***********************************************************************/
                    case 1052: //MOV
                    case 1053: //AMOV
                    case 1319: //MOVP
                    case 1333: //CSET
                        return ProcessMOVTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region IMOV/IAMOV Instructions
                    /***********************************************************************/
                    case 1054: //IMOV
                    case 1055: //IAMOV
                    case 1099: //EXG
                    case 1100: //EXGD
                    case 1273: // IMOV(P)
                    case 1274: // IAMOV(P)
                        return ProcessIMOVTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region NDSET Instructions
                    /***********************************************************************/
                    case 1097: // NDSET
                        return ProcessNDataSetTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region CMP Instructions
                    /***********************************************************************/
                    case 1056: //CMP =
                    case 1057: //CMP <>
                    case 1058: //CMP >
                    case 1059: //CMP >=
                    case 1060: //CMP <
                    case 1061: //CMP <=
                    case 1062: //DCMP =
                    case 1063: //DCMP <>
                    case 1064: //DCMP >
                    case 1065: //DCMP >=
                    case 1066: //DCMP <
                    case 1067: //DCMP <=
                    case 1068: //SCMP
                    case 1334: // DSCMP
                    case 1335: // DCMPCT
                    case 1336: // DSCMPCT
                    case 1337: // DCMPC
                    case 1338: // DSCMPC
                    case 1339: // FCMP
                        // Every word, double-word and special compare form listed here is handled
                        // by the same helper.
                        return ProcessCMPTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region KSHFT/KSHFTP Instructions
                    /***********************************************************************/
                    case 1312: //KSHFT
                    case 1313: //KSHFTP
                        // KSHFT and KSHFTP use a separate shift helper from the SFT family below.
                        return ProcessFc5aTypeSFTLInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region SFT/SFTP/SFTN/SFTN Instructions
                    /***********************************************************************/
                    case 1069: //SFT
                    case 1070: //SFTP
                    case 1071: //SFTN
                    case 1072: //SFTNP
                        return ProcessSFTLTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region WKTB Instructions
                    /***********************************************************************/
                    case 1120: //WKTB_TN5
                        return ProcessWeekTableTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region WKTBIP Instructions
                    // This ID sits in the WKTBIP region and uses the WKTIM helper, not the
                    // week-table helper used by WKTB.
                    case 1267:

                        return ProcessWKTIMTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                    #region HEXTOBCD, BCDTOHEX Instructions
                    /***********************************************************************/
                    case 1101: //BCDTOHEX
                    case 1105: //TRANS
                    case 1111: //HEXTOBCD
                    case 1112: //HEXTOBCDP
                    case 1117: //DECO
                    case 1118: //ENCO
                    case 1131: //BCDTOHEXP
                    case 1286: //DTR
                    case 1297: //DECOP
                    case 1298: //ENCOP
                    case 1299: //DTRP
                    case 1300: //SWAP
                    case 1301: //SWAPP
                    case 1302: //FCMPC
                    case 1303: //PERR
                    case 1304: //BERR
                    case 1305: //BC
                    case 1306: //SCL2
                    case 1307: //SCL3
                    case 1327: //DBCDTHEX
                    case 1328: //DHEXTOBCD
                    case 1329: //DBCDTHEXP
                    case 1330: //DHEXTOBCDP
                    case 1331: //ATAN
                    case 1332: //INV
                    case 1349: //PATMSK
                        // This wide group of conversion and miscellaneous instructions is encoded
                        // by one shared helper.
                        return ProcessHexToBCDTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region HEXTOASCII/ASCIITOHEX Instructions
                    /***********************************************************************/
                    case 1096: //HEXTOASCII
                    case 1098: //EXTEND
                    case 1113: //ASCII
                    case 1114: //ASCIIP
                    case 1115: //HEX_
                    case 1116: // HEXP
                    case 1135: //KTO4B
                    case 1136: //K4TOB
                    case 1272: //EXTENDP
                    // This DISP ID goes to the ASCII-conversion helper, while ID 1078, also
                    // labelled DISP, has its own helper further down.
                    case 1277: //DISP
                    case 1308: //KTOLB
                    case 1343: //KTOLBP
                        return ProcessHexToASCIITypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region CVDT Instructions
                    /***********************************************************************/
                    case 1296: // CVDT
                        return ProcessCVDTTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion
                    #region IBMV, FMV , IMOVT , DMOVT
                    // These five unlabelled IDs fall under the IBMV, FMV, IMOVT and DMOVT region
                    // and share the IBMV helper.
                    case 1102:
                    case 1279:
                    case 1280:
                    case 1281:
                    case 1282:
                        return ProcessIBMVTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion
                    #region DISP Instructions
                    /***********************************************************************/
                    case 1078: //DISP
                        return ProcessDISPTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region DGRD Instructions

                    case 1079: //DGRD
                        return ProcessDGRDTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region TXD/TXDH Instructions
                    /***********************************************************************/
                    case 1090: //TXD
                    case 1091: //TXDH
                        return ProcessTXDTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region LBL Instructions

                    case 1132: // LBL
                        return ProcessLabelTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region INC/IC Instructions

                    case 1129: // INC
                    case 1130: // IC
                    case 1278: // DINC
                    case 1285: // IDC

                        // This group and INCP/ICP further down all use the single-operand
                        // increment helper.
                        return ProcessIncrementTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region IOREF instruction

                    case 1271: // IOREF
                        return ProcessIOREFTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region PLS, PWM
                    case 1268: // PLS
                    case 1269: // PWM
                        return ProcessPulsTypeInstructionOperand(mnemonicList, commandIndex);

                    case 1270: // RAMP
                        return ProcessRampTypeInstructionOperand(mnemonicList, commandIndex);

                    case 1260: //PID
                    case 1310: //PIDIN
                        // PID and PIDIN share one helper.
                        return ProcessPIDTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                    #region AVRG

                    case 1137: // AVRG
                        return ProcessAVRGTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region XYFS

                    case 1134: //XYFS
                        return ProcessXYFSTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                    #region ENCO
                    case 1275: //ENCO
                    case 1276: //DENCO
                        return ProcessENCOTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                    #region EI/DI

                    case 1283: //DI
                    case 1284: //EI
                        return ProcessEITypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region ZRN

                    case 1287: //ZRN
                        return ProcessZRNTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region MOVA, MOVR

                    case 1288: //MOVA, 
                    case 1289: //MOVR
                        return ProcessMOVATypeInstructionOperand(mnemonicList, commandIndex);
                    
                    #endregion

                    #region HSCRF

                    case 1309: //HSCRF
                    case 1314: //HSCRFP
                        return ProcessHSCRFTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                    #region MACRO, CALL, SFWR, SFRD, SFWRA, SFRDA Instructions
                    /***********************************************************************/
                    case 1050: // MACRO
                    case 1261: // RSEG
                    case 1290: // CALL
                    case 1291: // SFWR
                    case 1292: // SFRD
                    case 1293: // SFWRA
                    case 1294: // SFRDA
                    case 1295: // DP
                        // MACRO, CALL, the SF read/write forms, RSEG and DP share one helper that
                        // branches on the operator ID.
                        return ProcessMACROTypeInstructionOperand(mnemonicList, commandIndex, instInfo.OperatorID);

                    #endregion

                    #region TIM Instructions
                    case 1019: // TIM
                    case 1020: // TIMH
                    case 1021: // TMR
                    case 1022: // TMRH
                    case 1320: // TIMON
                    case 1321: // TIMHON
                    case 1322: // TIMOF
                    case 1323: // TIMHOF
                        // All eight timer variants share one helper, which also receives the ID.
                        return ProcessTIMTypeInstructionOperand(mnemonicList, commandIndex, instInfo.OperatorID);
                    #endregion

                    #region CNT Instructions
                    // This SUM ID (1023) is encoded as a counter, whereas ID 1348, also labelled
                    // SUM, has its own helper.
                    case 1023: // SUM
                    case 1033: // DUDC
                    case 1034: // CNT
                    case 1324: // CNON
                    case 1325: // CNOF
                    case 1326: // CUDC
                        return ProcessCNTTypeInstructionOperand(mnemonicList, commandIndex, instInfo.OperatorID);

                    #endregion

                    #region FIFOF
                    case 1340: // FIFOF
                        return ProcessFIFOFTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                    #region FIEX
                    case 1341: // FIEX
                    case 1342: // FOEX
                        return ProcessFIEXTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                    #region INCP, ICP,
                    case 1103: // INCP
                    case 1104: // ICP
                        return ProcessIncrementTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                    #region SUM
                    case 1348: // SUM
                        return ProcessSumTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                    #region NDSRC
                    case 1344:  //NDSRC
                        return ProcessNDSRCTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                    #region IBRWH
    
                    case 1347: //IBRWH

                        return ProcessHourTypeInstructionOperand(mnemonicList, commandIndex);

                    #endregion

                    #region STOH
                    case 1350: //STOH
                        return ProcessSTOHTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                    #region TADD
                    case 1345: //TADD
                    case 1346:  //TSUB
                        return ProcessTADDTypeInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                    #region KYMTX
                    case 1229: // KYMTX
                     
                        return ProcessKYMTXInstructionOperand(mnemonicList, commandIndex);
                    #endregion

                   
                    #region Temparature Control Module Inst.
                    case 1357: // Model_TC
                        return ProcessTemparetureControlModuleInstructionOperand(mnemonicList, commandIndex);
                    #endregion

            
                    #region Default
                    /***********************************************************************/
                    default:
                        // Any ID without a case ends with -1, the same result as a missing
                        // template.
                        return -1;

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised by the lookup, by string-to-number conversion or by a helper
                // reach the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Encodes TADD and TSUB. The operand selects a flag bit, and the three data operands are
        /// then encoded in order.
        /// </summary>
        private int ProcessTADDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);
            // The match is exact: only the string "1" sets bit 0 of byte 7; any other operand
            // leaves the template bit as it was.
            if (currentMnemonic.Operand.Equals("1"))
            { 
                currentMnemonic.SetMachineCode(7, (byte)(currentMnemonic.GetMachineCode(7) | (byte)(1)));  
            }
            // The loop passes offsets 1, 2 and 3, so the three mnemonics right after the
            // instruction are encoded.
            for (int i = 0; i < 3; i++)
            {
                ProcessAllocationNumber(mnemonicList, commandIndex, (i+1));
            }
            // Returns 3, matching the three operand mnemonics just processed.
            return 3;
        }


        /// <summary>
        /// Encodes FIEX and FOEX. The operand number is merged into byte 7, and one data operand
        /// follows.
        /// </summary>
        private int ProcessFIEXTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int retBytes = 1;
            int byteIndex = 4;
            int ALLCODE_SIZE = 4;
            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);
            byte data = currentMnemonic.GetMachineCode(5);
            byte tempCode = (byte)(currentMnemonic.GetMachineCode(7) & 0xF0);

            // Convert.ToInt32 throws on non-numeric text, which then propagates out of
            // ProcessOperand.
            int index = Convert.ToInt32(currentMnemonic.Operand);
            // A negative index returns 0 without touching byte 7 or the operand mnemonic.
            if (index < 0)
                return 0;
            // The upper nibble of byte 7 is kept and the index is ORed in. For example, 0xA3 with
            // index 5 gives 0xA5. Indexes above 15 also set bits in the upper nibble, so 0x11
            // gives 0xB1.
            currentMnemonic.SetMachineCode(7, (byte)(tempCode | index));
            ProcessAllocationNumber(mnemonicList, commandIndex, 1);

            byteIndex += ALLCODE_SIZE;
            // Returns 1 for the single operand mnemonic processed.
            return retBytes;
        }


        /// <summary>
        /// Encodes FIFOF. It uses the same index merge into byte 7 as FIEX, then encodes four data
        /// operands and returns 4.
        /// </summary>
        private int ProcessFIFOFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int retBytes = 4;
            int byteIndex = 4;
            int ALLCODE_SIZE = 4;
            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);
            byte data = currentMnemonic.GetMachineCode(5);
            byte tempCode = (byte)(currentMnemonic.GetMachineCode(7) & 0xF0);

            int index = Convert.ToInt32(currentMnemonic.Operand);
            if (index < 0)
                return 0;
            // Keeps the upper nibble of byte 7 and ORs in the index. Values above 15 therefore
            // reach the upper nibble as well.
            currentMnemonic.SetMachineCode(7, (byte)(tempCode | index));
            // The loop runs i = 1 to 4, which are the four mnemonics after the instruction.
            for (int i = 1; i < 5; i++)
            {
                ProcessAllocationNumber(mnemonicList, commandIndex, i);
                byteIndex += ALLCODE_SIZE;
            }
            return retBytes;
        }

        /// <summary>
        /// Encodes NDSRC as four data operands and returns 4.
        /// </summary>
        private int ProcessNDSRCTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {

            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);
            ProcessAllocationNumber(mnemonicList, commandIndex, 1);//2
            ProcessAllocationNumber(mnemonicList, commandIndex, 2);//3
            // The third operand uses the ProcessAllocationNumber overload that takes an extra
            // argument, here 0; the other three use the plain form.
            ProcessAllocationNumber(mnemonicList, commandIndex, 3, 0);//4
            ProcessAllocationNumber(mnemonicList, commandIndex, 4);//5
            return 4;
        }
        /// <summary>
        /// Encodes the variable-length instructions in this group. Each case fixes MachineCodeBytes
        /// itself, and only CALL returns a nonzero count, namely the number of operand mnemonics it
        /// absorbed.
        /// </summary>
        private int ProcessMACROTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int nInstID)
        {
            int retVal = 0;
            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);
            switch (nInstID)
            {
                case 1050:// MACRO
                    // The operand is stored in byte 9. Convert.ToByte throws for values outside 0
                    // to 255.
                    int operand = Convert.ToInt16(currentMnemonic.Operand);
                    currentMnemonic.SetMachineCode(9, Convert.ToByte(operand));

                    // MACRO code is fixed at 10 bytes, so byte 9 is its last byte.
                    currentMnemonic.MachineCodeBytes = 10;
                    break;


                case 1261: //RSEG
                case 1291: //SFWR
                case 1292: // SFRD
                case 1293: //SFWRA
                case 1294: // SFRDA

                    // These five instructions emit exactly 9 template bytes and take nothing from
                    // their operand.
                    currentMnemonic.MachineCodeBytes = 9;
                    break;

                case 1295: // DP 
                    ushort address;
                    // An empty first register entry gives address 0. Otherwise the entry is
                    // resolved through the symbol table to a tag name, then to a monitor number
                    // truncated to 16 bits.
                    if (currentMnemonic.GetRegisterData(0).Length > 0)
                    {
                        string monitor = m_SymbolTable.GetTagName(currentMnemonic.GetRegisterData(0));
                        address = (ushort)GetMonitorNumber(monitor);

                    }
                    else
                        address = 0;

                    // The address is split into bytes 9 and 10 via LOWBYTE and HIBYTE.
                    currentMnemonic.SetMachineCode(9, LOWBYTE(address));
                    currentMnemonic.SetMachineCode(10, HIBYTE(address));

                    // Only the FC5A brick type gets the extended layout with a firmware-version
                    // field.
                    if (m_PLCType == Enums.EnumPLCTypes.FC5A_Brick) //ADD brick supported FW Version Variable
                    {
                        if (currentMnemonic.GetRegisterData(1).Length != 0)
                        {
                            // The second register entry is parsed as an unsigned 16-bit number, so
                            // non-numeric text or values above 65535 throw.
                            address = Convert.ToUInt16(currentMnemonic.GetRegisterData(1));
                        }
                        else
                        {
                            address = 0 /*default*/;
                        }
                        currentMnemonic.SetMachineCode(1, (byte)0xC);
                        // FC5A_BRICK_SUPPORTED_FW_VER_CODE serves as the byte index of the low
                        // byte here, and byte 0x0C takes the high byte; the total becomes 13
                        // bytes.
                        currentMnemonic.SetMachineCode(FC5A_BRICK_SUPPORTED_FW_VER_CODE, LOWBYTE(address));
                        currentMnemonic.SetMachineCode(0xC, HIBYTE(address));

                        currentMnemonic.MachineCodeBytes = 13;
                    }
                    else
                    {
                        // On other PLC types the same constant is used as the byte count, so the
                        // code ends just before the byte the brick layout writes the firmware
                        // value into.
                        currentMnemonic.MachineCodeBytes = FC5A_BRICK_SUPPORTED_FW_VER_CODE;
                    }
                    break;

                // CALL's operand is a bit mask. Each set bit among the low seven consumes the next
                // operand mnemonic, turns its name into a small code appended after byte 9, and
                // removes that mnemonic's own bytes.
                case 1290: // CALL
                    {
                        int nOperand = Convert.ToInt32(currentMnemonic.Operand);

                        // Byte 9 keeps the mask itself, truncated to 8 bits.
                        currentMnemonic.SetMachineCode(9, (byte)nOperand);

                        byte cop = 0;
                        string subLDName;
                        int inc = 0;
                        // Only bits 0 to 6 are examined, so at most seven operand mnemonics are
                        // absorbed.
                        for (int i = 0; i < 7; i++)
                        {
                            // inc counts set bits seen so far, so operands are read consecutively
                            // regardless of which bit position is set. For example, mask 5 (binary
                            // 101) reads commandIndex+1 for bit 0 and commandIndex+2 for bit 2.
                            if ((nOperand & (1 << i)) != 0)
                            {
                                // The operand text is compared against the fixed names below,
                                // which map to codes 1 to 9 in list order.
                                subLDName = mnemonicList.GetMnemonic(commandIndex + 1 + inc).Operand;

                                if (subLDName.Equals("L03A1"))
                                    cop = 1;
                                else if (subLDName.Equals("L03AP1"))
                                    cop = 2;
                                else if (subLDName.Equals("J2A1"))
                                    cop = 3;
                                else if (subLDName.Equals("J4CN1"))
                                    cop = 4;
                                else if (subLDName.Equals("J8C1"))
                                    cop = 5;
                                else if (subLDName.Equals("J8AT1"))
                                    cop = 6;
                                else if (subLDName.Equals("K1A1"))
                                    cop = 7;
                                else if (subLDName.Equals("K2C1"))
                                    cop = 8;
                                else if (subLDName.Equals("K4A1"))
                                    cop = 9;

                                // Codes are appended from byte 10 onward, one byte per set bit.
                                currentMnemonic.SetMachineCode(10 + inc, cop);
                                // Zeroing the absorbed mnemonic's byte count leaves its
                                // information only in the CALL bytes.
                                mnemonicList.GetMnemonic(commandIndex + 1 + inc).MachineCodeBytes = 0;
                                ++inc;
                            }
                        }
                      
                        // Byte 1 records 9 plus the number of absorbed operands, and the total
                        // length is one more. With mask 5, byte 1 is 11 and the length is 12.
                        currentMnemonic.SetMachineCode(1, (byte)(9 + inc));
                        currentMnemonic.MachineCodeBytes = (byte)(10 + inc);
                        // Returns the number of absorbed operand mnemonics; with mask 5 that is 2.
                        retVal = inc;
                    }
                    break;
                    }


            return retVal;
        }

        /// <summary>
        /// Packs HSCRF's 1-based channel operand into the upper nibble of byte 5. It processes no
        /// operand mnemonics and returns 0.
        /// </summary>
        private int ProcessHSCRFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);
            byte orginValue = currentMnemonic.GetMachineCode(5);
            string sOperand = currentMnemonic.Operand;
            // An empty or non-numeric operand returns 0 and leaves byte 5 unchanged.
            if (string.IsNullOrEmpty(sOperand) || !GlobalFunctions.IsNumericValue(sOperand))
                return 0;

            // The channel is made 0-based and shifted into bits 4 to 7. For example, operand 3
            // gives 2 << 4 = 0x20, and a byte 5 of 0x05 becomes 0x25. The mask drops anything
            // above bit 7, so operand 17 contributes 0.
            int nCh = int.Parse(sOperand) - 1;
            const int mask = 0xF0;
            nCh = nCh << 4;
            nCh = nCh & mask;

            currentMnemonic.SetMachineCode(5, (byte)(nCh | orginValue));

            return 0;
        }
        /// <summary>
        /// Encodes MOVA and MOVR from five operand mnemonics. Some operands are folded into this
        /// mnemonic's bytes 5 to 7 and then have their own byte counts zeroed. The constants mix
        /// list offsets (D_IN, RPT1, RPT_COUNT, D_OUT, D_COUNT) with byte indexes in this mnemonic
        /// (FM, COUNT, INC).
        /// </summary>
        private int ProcessMOVATypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            const int CODESIZE_MAX = 5;            
            const int D_IN = 1;
            const int RPT1 = 2;
            const int RPT_COUNT = 3;
            const int D_OUT = 4;
            const int D_COUNT = 5;
            // FM and D_COUNT are both 5, but FM indexes a byte in this mnemonic while D_COUNT is
            // an offset in the list.
            const int FM = 5;
            const int COUNT = 6;
            const int INC = 7;

            byte codeSize = CODESIZE_MAX;

            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);

            string s = currentMnemonic.Operand;
            byte b = currentMnemonic.GetMachineCode(FM);
            // The exact text "WRITE" sets bit 0x40 of byte 5; any other operand clears that bit.
            if (s.Equals("WRITE"))
                currentMnemonic.SetMachineCode(FM, Convert.ToByte(b | 0x40));
            else
                currentMnemonic.SetMachineCode(FM, Convert.ToByte(b & 0xBF));

            ProcessAllocationNumber(mnemonicList, commandIndex, D_IN); //2
            byte d = 4;
            // Byte 7 is overwritten outright: 5 when the first data operand carries repeat
            // character 'R', and 4 otherwise.
            if (mnemonicList.GetMnemonic(commandIndex + D_IN).RepeatChar == 'R')
                currentMnemonic.SetMachineCode(INC, Convert.ToByte(d | 0x01));
            else
                currentMnemonic.SetMachineCode(INC, Convert.ToByte(d & 0xFE));

            ProcessAllocationNumber(mnemonicList, commandIndex, RPT1); //3

            // The repeat-count mnemonic emits no bytes of its own; its value lives in byte 5.
            mnemonicList.GetMnemonic(commandIndex + RPT_COUNT).MachineCodeBytes = 0;
            int temp = Convert.ToInt32(mnemonicList.GetMnemonic(commandIndex + RPT_COUNT).Operand);
            byte code = currentMnemonic.GetMachineCode(FM);
            code &= 0xF0;
            // Byte 5 keeps its upper nibble, including the 0x40 bit set above, and takes the
            // count's low three bits. A byte of 0x4F with count 3 becomes 0x43, and count 9
            // contributes only 1.
            currentMnemonic.SetMachineCode(FM, Convert.ToByte(code | (temp & 0x7)));

            // The output operand uses the ProcessAllocationNumber overload with the extra argument
            // 0.
            ProcessAllocationNumber(mnemonicList, commandIndex, D_OUT, 0); //5
            // The count mnemonic emits no bytes of its own; its value is stored in byte 6,
            // truncated to 8 bits.
            mnemonicList.GetMnemonic(commandIndex + D_COUNT).MachineCodeBytes = 0;
            int nCount = Convert.ToInt32(mnemonicList.GetMnemonic(commandIndex + D_COUNT).Operand);
            currentMnemonic.SetMachineCode(COUNT, (byte)nCount);

            // Returns 5, the number of operand mnemonics that follow the instruction.
            return codeSize;
        }
        /// <summary>
        /// Encodes ZRN. Operand 2 adds one to byte 5, then three data operands are encoded and 3 is
        /// returned.
        /// </summary>
        private int ProcessZRNTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);

            // This is an addition rather than an OR: a byte 5 of 0x10 becomes 0x11. Any other
            // operand value leaves the byte as copied from the template.
            if (Convert.ToInt16(currentMnemonic.Operand) == 2)
                currentMnemonic.SetMachineCode(5, (byte)((currentMnemonic.GetMachineCode(5)) + 1));

            for (int i = 0; i < 3; i++)
                ProcessAllocationNumber(mnemonicList, commandIndex, (i + 1));

            return 3;
        }
        /// <summary>
        /// Encodes IBRWH with the IBMV helper, then flags in bit 0 of byte 7 whether the first
        /// operand is something other than an allocation.
        /// </summary>
        private int ProcessHourTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int nRet = ProcessIBMVTypeInstructionOperand(mnemonicList, commandIndex);
            // The mnemonic is fetched again, and its operand 1 is inspected after the IBMV helper
            // has already run.
            if (GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(commandIndex + 1).Operand) != Enums.EnumOperandTypes.ALLOCATION)
                mnemonicList.GetMnemonic(commandIndex).SetMachineCode(7, (byte)(mnemonicList.GetMnemonic(commandIndex).GetMachineCode(7) | 0x01));
           
            return nRet;
        }
        /// <summary>
        /// Encodes STOH as two data operands and returns 2. The first operand goes through the
        /// overload with extra argument 0x20.
        /// </summary>
        private int ProcessSTOHTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
         
            ProcessAllocationNumber(mnemonicList, commandIndex, 1, 0x20);
            ProcessAllocationNumber(mnemonicList, commandIndex, 2);
            return 2;
        }
        /// <summary>
        /// Writes EI/DI's operand value into the operand mnemonic's own bytes 0 and 1; the
        /// instruction's bytes stay as the template left them.
        /// </summary>
        private int ProcessEITypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
         
            // Convert.ToInt16 throws for non-numeric text or values outside the 16-bit range.
            int MValue = Convert.ToInt16(mnemonicList.GetMnemonic(commandIndex + 1).Operand);
            // The cast keeps only the low 8 bits, so 300 would be stored as 44.
            mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(0, (byte)MValue);
            mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(1, 0);
            // Returns 1 for the one operand mnemonic written.
            return 1;

        }

        /// <summary>
        /// Encodes ENCO and DENCO. The operand value is stored as a 16-bit field, and then two data
        /// operands follow.
        /// </summary>
        private int ProcessENCOTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);
         
            string s = currentMnemonic.Operand;
            int n = 0;
            // An empty operand leaves n at 0, so both bytes become 0.
            if(s.Length != 0)
                n = Convert.ToInt32(currentMnemonic.Operand);

            // Byte 6 takes the low 8 bits and byte 7 the next 8; for example, 0x1234 gives 0x34
            // and 0x12.
            currentMnemonic.SetMachineCode(6, (byte)(n & 0xFF));
            currentMnemonic.SetMachineCode(7, (byte)(n >> 8));
            ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            ProcessAllocationNumber(mnemonicList, commandIndex, 2);
            return 2;
        }
        /// <summary>
        /// Encodes XYFS with the week-table helper, then derives byte 7 from that helper's result.
        /// </summary>
        private int ProcessXYFSTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);
            int retValue = ProcessWeekTableTypeInstructionOperand(mnemonicList, commandIndex);

            // The result minus one, halved, goes in byte 7. For example, a result of 7 gives 3,
            // and 0 gives (-1)/2 = 0 under C# truncating division.
            currentMnemonic.SetMachineCode(7, (byte)((retValue - 1) / 2));
            return retValue;
        }
        /// <summary>
        /// Encodes AVRG. Brick PLCs get a value from the first register entry in byte 4, and five
        /// data operands follow.
        /// </summary>
        private int ProcessAVRGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);

            // Byte 4 is touched only on brick types; other types keep the template byte.
            if (IsFc5aBrick())
            {
                string s = currentMnemonic.GetRegisterData(0);
                // byte.Parse throws unless the entry is an integer from 0 to 255; an empty entry
                // stores 0.
                if (s.Length != 0)
                    currentMnemonic.SetMachineCode(4, byte.Parse(s));
                else
                    currentMnemonic.SetMachineCode(4, 0);
               
            }

            ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            ProcessAllocationNumber(mnemonicList, commandIndex, 2);
            // The third operand uses the overload with the extra argument 0, as NDSRC does.
            ProcessAllocationNumber(mnemonicList, commandIndex, 3, 0);
            ProcessAllocationNumber(mnemonicList, commandIndex, 4);
            ProcessAllocationNumber(mnemonicList, commandIndex, 5);
            return 5;


        }
        /// <summary>
        /// Encodes PID and PIDIN. Byte 5 is built differently for brick and non-brick types, and
        /// then five data operands follow.
        /// </summary>
        private int ProcessPIDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);

            if (IsFc5aBrick())
            { 
                // The exact range text "0-50000" sets bit 0x80 of byte 5.
                if (currentMnemonic.Operand.Equals("0-50000"))  
                {
                    byte b = currentMnemonic.GetMachineCode(5);
                    currentMnemonic.SetMachineCode(5, (byte)(b | 0x80));
                }
                
                // Byte 5 is re-read after the optional 0x80 bit, so the OR below keeps that bit.
                byte tempByte = currentMnemonic.GetMachineCode(5);
                string nRetNumber = string.Empty;
                // This lookup returns a string for operator ID 1310; an empty result leaves byte 5
                // as it is.
                nRetNumber = GlobalFunctions.GetNumberOfInstructionIndex(1310); // PIDIN

                if (!nRetNumber.Equals(string.Empty))
                {
                    // Convert.ToByte throws if the returned text is not a number from 0 to 255.
                    currentMnemonic.SetMachineCode(5, (byte)(tempByte | Convert.ToByte(nRetNumber)));
                }
            }
            else
            {
                // Non-brick types overwrite byte 5 with 4, discarding the template value.
                currentMnemonic.SetMachineCode(5, 4);
            }

            // All five operands use the plain form, unlike AVRG, which passes 0 for its third
            // operand.
            ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            ProcessAllocationNumber(mnemonicList, commandIndex, 2);
            ProcessAllocationNumber(mnemonicList, commandIndex, 3);
            ProcessAllocationNumber(mnemonicList, commandIndex, 4);
            ProcessAllocationNumber(mnemonicList, commandIndex, 5);
           
            return 5;
        }
        /// <summary>
        /// Encodes RAMP as two data operands and returns 2.
        /// </summary>
        private int ProcessRampTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {

            ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            ProcessAllocationNumber(mnemonicList, commandIndex, 2);
            return 2;
        }
        /// <summary>
        /// Encodes PLS and PWM: operand 2 adds one to byte 5, then two data operands are encoded
        /// and 2 is returned.
        /// </summary>
        private int ProcessPulsTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);
            // Same increment rule as ZRN: only the value 2 changes byte 5, by addition.
            if (Convert.ToInt16(currentMnemonic.Operand) == 2)
                currentMnemonic.SetMachineCode(5, (byte)((currentMnemonic.GetMachineCode(5)) + 1));

            ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            ProcessAllocationNumber(mnemonicList, commandIndex, 2);
            return 2;
        }
        /// <summary>
        /// Shared by every increment-style ID; it encodes the one data operand and returns 1.
        /// </summary>
        private int ProcessIncrementTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            return 1;
        }
        /// <summary>
        /// Encodes IOREF's data operand, then fixes bytes 6 and 7 of the instruction.
        /// </summary>
        private int ProcessIOREFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int result = 1;
            ProcessAllocationNumber(mnemonicList, commandIndex, 1);
            // Clearing bit 0 and then setting it amounts to setting bit 0 while keeping the other
            // bits of byte 7.
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(7, Convert.ToByte((mnemonicList.GetMnemonic(commandIndex).GetMachineCode(7) & 0xFE) | 0x01));

            // Byte 6 is overwritten with the fixed value 0x81 regardless of the template.
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(6, 0x81);


            return result;
        }
        /// <summary>
        /// Encodes LBL: an allocation-type operand puts its number in byte 7; other operands leave
        /// the template byte.
        /// </summary>
        private int ProcessLabelTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic currentMnemonic = (IMnemonic)mnemonicList.GetMnemonic(commandIndex);

            //2 Byte Operand
            string data = (currentMnemonic).Operand;
            if (GlobalFunctions.GetOperandType(data) == Enums.EnumOperandTypes.ALLOCATION)
            {
                // The number is truncated to 8 bits before it is stored.
                byte ret = (byte)GlobalFunctions.GetAllocationNumberValue(data);
                currentMnemonic.SetMachineCode(7, ret);
            }
            // Returns 0 because the label operand lives inside the instruction's bytes.
            return 0;
        }
        /// <summary>
        /// Encodes TXD and TXDH. The port operand adjusts byte 6, operand 1 takes the data length,
        /// and operands 2 and 3 are data operands. The data items from offset 4 onward are then
        /// walked until their sizes add up to that length. The item count and total byte size are
        /// finally written back. Returns the offset of the last item visited.
        /// </summary>
        private int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            const int CODE_SIZE = 3;

            int byteIndex = CODE_SIZE;
            IMnemonic currentMnemonic = (IMnemonic) mnemonicList.GetMnemonic(commandIndex);  
            byte tempCode = currentMnemonic.GetMachineCode(6);
            string data = currentMnemonic.Operand;
            // Byte 6 rises by two per port number above 1; for example, 0x40 with operand 3
            // becomes 0x44.
            tempCode += (byte)((Convert.ToInt16(data) - 1) * 2);
            /*----------------------------------------------------------------------*/
            currentMnemonic.SetMachineCode(6, tempCode);
            /*----------------------------------------------------------------------*/

            (mnemonicList.GetMnemonic(commandIndex + 1)).MachineCodeBytes = CODE_SIZE /*3 byte*/;
            // Operand 1 becomes a 3-byte entry whose byte 1 holds the length limit for the loop.
            // Convert.ToByte throws above 255.
            byte byteSize = Convert.ToByte(mnemonicList.GetMnemonic(commandIndex + 1).Operand);
            (mnemonicList.GetMnemonic(commandIndex + 1)).SetMachineCode(1, byteSize);
            /*----------------------------------------------------------------------*/

            ProcessAllocationNumber(mnemonicList, commandIndex, 2);
            ProcessAllocationNumber(mnemonicList, commandIndex, 3);

            // totalBytes starts at 0x10 and grows by each item's byte count.
            uint totalBytes = 0x10; //소켓 하나당 0x10 바이트씩 가진다.
            byte Size = 0;

            /*************************************************************************/
            #region Variable bytes area Process
            byte NoOfByte = 0;

            //Execute Code Byte = 1byte
            //Transfer Data Length = 1byte

            while (Size < byteSize)
            {
                // byteIndex starts at CODE_SIZE (3) and is raised before each read, so the first
                // item is at commandIndex + 4.
                byteIndex++;
                string sParameter = mnemonicList.GetMnemonic(commandIndex + byteIndex).GetMnemonicString(m_SymbolTable);
                sParameter  = sParameter.Trim(); 
                // A blank item is skipped without adding to Size, but byteIndex has already
                // advanced past it.
                if (sParameter.Length == 0) continue;
                
                // Text items contain hex digits inside their last parentheses; each digit pair
                // becomes two bytes, 0x10 followed by the value.
                if (sParameter[0] == '"') // Text Type operand
                {
                    string strInst = currentMnemonic.MnemonicCommand;
                    int index = sParameter.LastIndexOf("(");
                    int lastParenIndex = sParameter.LastIndexOf(")");
                    // Takes the text between the last '(' and the last ')', so "(4142)" yields
                    // "4142".
                    string sVar = sParameter.Substring(index + 1, lastParenIndex - index - 1);
                    short total = 0;
                    // Only whole pairs are used, so an odd final digit is ignored. "4142" gives
                    // bytes 10 41 10 42, a count of 4, and Size plus 2.
                    for (int i = 0; i < sVar.Length / 2; i++)
                    {
                        int nLow = GlobalFunctions.HexToInt(sVar.Substring(i * 2, 2));
                        byte vc = 0x10;
                        // When the instruction is RXD, the first pair of the first item uses the
                        // marker 0x11 instead of 0x10.
                        if ((strInst.Equals("RXD")) && byteIndex == 4 && i == 0) vc = 0x11;

                        mnemonicList.GetMnemonic(commandIndex + byteIndex).SetMachineCode(2 * i, vc);
                        mnemonicList.GetMnemonic(commandIndex + byteIndex).SetMachineCode(2 * i + 1, (byte)nLow);

                        total += 2;
                        Size++;
                        NoOfByte++;
                    }
                    // The item's byte count equals twice the number of pairs just written.
                    mnemonicList.GetMnemonic(commandIndex + byteIndex).MachineCodeBytes = total;
                }
                else if (sParameter[0] == 'D') // Word Register Data
                {
                    // Word items are 4 bytes; the optional 'V' suffix below extends them to 6.
                    mnemonicList.GetMnemonic(commandIndex + byteIndex).MachineCodeBytes = 4;
                    int nSpaceIndex = sParameter.IndexOf(' ');
                    // The digits between 'D' and the first space form the allocation number, which
                    // goes to bytes 2 and 3 via LOWBYTE and HIBYTE. The remaining text after the
                    // space is parsed next.
                    string sAllocateNumber = sParameter.Substring(1, nSpaceIndex - 1);
                    sParameter = sParameter.Substring(nSpaceIndex + 1);

                    if (sAllocateNumber.Length != 0)
                    {
                        mnemonicList.GetMnemonic(commandIndex + byteIndex).SetMachineCode(2, LOWBYTE(Convert.ToUInt16(sAllocateNumber)));

                        mnemonicList.GetMnemonic(commandIndex + byteIndex).SetMachineCode(3, HIBYTE(Convert.ToUInt16(sAllocateNumber)));
                    }
                    byte sign = 0;

                    // Sign character A, B or - gives 0, 1 or 2; any other character leaves 0.
                    if (sParameter[0] == 'A') sign = 0;
                    else if (sParameter[0] == 'B') sign = 1;
                    else if (sParameter[0] == '-') sign = 2;


                    // The remaining text holds a type digit at position 1 and a two-digit count at
                    // positions 3 to 4.
                    byte DataType = (byte)Convert.ToUInt16(sParameter.Substring(1, 1));
                    byte DataNum = (byte)Convert.ToUInt16(sParameter.Substring(3, 2));
                    // For example, "A2 05" stores byte 0 = 0x85 (count 5 with bit 0x80) and byte 1
                    // = 0x02 (sign 0, type 2).
                    mnemonicList.GetMnemonic(commandIndex + byteIndex).SetMachineCode(0, (byte)(0x80 | DataNum));
                    mnemonicList.GetMnemonic(commandIndex + byteIndex).SetMachineCode(1, (byte)(((sign & 0x0F) << 4) | (DataType & 0x0F)));

                    // Size advances by count times type, so "A2 05" adds 10.
                    Size += (byte)(DataNum * DataType);
                    NoOfByte++;
                    // A 'V' after the first character adds a hex value from the parentheses: byte
                    // 4 gets 0x10, byte 5 the value, byte 1 bit 0x80, and the count becomes 6.
                    if (sParameter.IndexOf('V') > 0)
                    {
                        byte vb;
                        string sV = string.Empty;
                        int firstParenthesisIndex = sParameter.IndexOf('(')+1;
                        int lastParenthesisIndex = sParameter.IndexOf(')')-1;
                        // One character is taken when the parentheses enclose a single character,
                        // otherwise the whole span; "(1F)" yields "1F".
                        sV = sParameter.Substring(firstParenthesisIndex,
                            lastParenthesisIndex == firstParenthesisIndex ?1: (lastParenthesisIndex - firstParenthesisIndex) + 1);
                        try
                        {
                          
                            vb = Convert.ToByte(GlobalFunctions.HexToInt(sV.ToString()));
                        }
                        catch (Exception ex)
                        {
                            // A value that fails to convert is stored as 0, and the message goes
                            // to the console.
                            vb = 0;
                            Console.WriteLine(ex.Message);
                        }

                        byte tempData = mnemonicList.GetMnemonic(commandIndex + byteIndex).GetMachineCode(1);
                        mnemonicList.GetMnemonic(commandIndex + byteIndex).SetMachineCode(1, Convert.ToByte(tempData | 0x80));
                        mnemonicList.GetMnemonic(commandIndex + byteIndex).SetMachineCode(4, Convert.ToByte(0x10));
                        mnemonicList.GetMnemonic(commandIndex + byteIndex).SetMachineCode(5, vb);
                        mnemonicList.GetMnemonic(commandIndex + byteIndex).MachineCodeBytes = 6;

                        Size++;
                        NoOfByte++;
                    }
                }
                else if (sParameter[0] == 'B') // Bit Register Data
                {
                   const byte B03AM = 0x21;
                   const byte B03AMA = 0x61;
                   const byte B03AC = 0x41;
                   const byte B03AX = 0x00;
                   const byte B03AA = 0x01;

                    byte code = 0;
                    // The bit-item layout is read by position: area letter at 4, modifier at 5,
                    // count digit at 6, and a two-digit number at 8 to 9.
                    switch (sParameter[4])
                    {
                            //bit address B03A~B0FF
                            //word address W03A~W0FF
                        case 'M': // M-area by constant
                            // 'M' followed by 'A' selects 0x61; a bare 'M' selects 0x21.
                            if (sParameter[5] == 'A') code = B03AMA;
                            else code = B03AM;
                            break;

                        case 'C': // C-area by constant
                            code = B03AC;
                            break;

                        case 'X': // X-area
                            code = B03AX;
                            break;

                        case 'A': // A-area
                            code = B03AA;
                            break;
                    }

                    byte sign = 0;
                    // 'A' at position 5 gives sign 0 and '-' gives 1; any other character leaves
                    // 0.
                    if (sParameter[5] == 'A')
                        sign = 0;
                    else if (sParameter[5] == '-')
                        sign = 1;

                 
                    byte DataNum = (byte)Convert.ToUInt16(sParameter.Substring(6, 1));
                    byte AllocateNum = (byte)Convert.ToUInt16(sParameter.Substring(8, 2));

                    // The area code and number go into byte 0 of operand 1, not of this item. For
                    // example, code 0x21 with number 3 gives ((3 << 1) & 0x1E) | 0x21 = 0x27.
                    mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(0, (byte)(((AllocateNum << 1) & 0x1E) | (code & 0xE1)));
                    // The item itself is marked 0x20 in byte 0, with sign and count in byte 1.
                    mnemonicList.GetMnemonic(commandIndex + byteIndex).SetMachineCode(0, 0x20);
                    mnemonicList.GetMnemonic(commandIndex + byteIndex).SetMachineCode(1, (byte)(((sign & 0x0F) << 4) | (DataNum & 0x0F)));

                    // Bit items advance Size by their count digit alone.
                    Size += (byte)(DataNum);
                    NoOfByte++;

                } // End -  Bit Register Data
                else if (sParameter[0] == 'S') // No of Writes/Reads
                {
                    // The number from position 5 onward is stored after marker 0x30 and is added
                    // to Size in full.
                    byte AllocateNum = (byte)Convert.ToUInt16(sParameter.Substring(5));
                    mnemonicList.GetMnemonic(commandIndex + byteIndex).SetMachineCode(0, 0x30);
                    mnemonicList.GetMnemonic(commandIndex + byteIndex).SetMachineCode(1, AllocateNum);
                    Size += AllocateNum;
                    NoOfByte++;
                }
                else
                {
                    // An unrecognized item is only reported; Size does not grow, so the loop moves
                    // on to the next mnemonic.
                    Console.WriteLine("Invalid Communication Data : Command Index = " + commandIndex.ToString());
                }

                // Each visited item's current byte count is added, including items the branches
                // above did not resize.
                totalBytes += Convert.ToUInt16(mnemonicList.GetMnemonic(commandIndex + byteIndex).MachineCodeBytes);
                              
            }//End-While

            // Operand 1's byte 2 records how many entries were produced; a 'V' suffix counts as an
            // extra entry.
            mnemonicList.GetMnemonic(commandIndex + (1)).SetMachineCode(2, NoOfByte);
            // The running total, starting at 0x10, is stored in bytes 3 and 4 via LOWBYTE and
            // HIBYTE.
            currentMnemonic.SetMachineCode(3, LOWBYTE((ushort)(totalBytes)));
            currentMnemonic.SetMachineCode(4, HIBYTE((ushort)(totalBytes)));

            #endregion

            // Returns the last item's offset. For example, a length of 4 met by a two-pair text
            // item followed by an 'S' item of 2 stops at offset 5.
            return byteIndex;
        }

        #endregion
    }
}
