using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs
{

    /// <summary>
    /// Klasa implementuje PLC Valteren - FC5A
    /// </summary>
    public partial class PLCValteren : PLC
    {
        /// <summary>
        /// Valteren.
        /// </summary>
        /// <param name="plcType">
        /// PLC type.
        /// </param>
        /// <param name="operandIndex">
        /// Operand index.
        /// </param>
        /// <returns>
        /// Function result.
        /// </returns>
        public override EnumOperandTypes GetOperandTypeForCommentEditor(EnumPLCTypes plcType, int operandIndex)
        {
            EnumOperandTypes opType;
            // Only the two listed models take the longer fourteen-entry list below; every other
            // model, FC4A included, takes the eleven-entry list.
            if (plcType != EnumPLCTypes.FC5A_D12 && plcType != EnumPLCTypes.FC5A_D12)
            {
                // Mark2826
                switch(operandIndex)
                {
                    case 0:
                        opType = EnumOperandTypes.AlfHansaWertigkeitGrenzwert;
                        break;

                    case 1:
                        opType = EnumOperandTypes.AlfVergleich;
                        break;

                    case 2:
                        opType = EnumOperandTypes.AlfBerechnung;
                        break;

                    case 3:
                        opType = EnumOperandTypes.AlfDatenModifikation;
                        break;

                    case 4:
                        opType = EnumOperandTypes.AlfSchieberegister;
                        break;

                    case 5:
                        opType = EnumOperandTypes.AlfUmschaltungTimer;
                        break;

                    case 6:
                        opType = EnumOperandTypes.AlfUmschaltungCounter;
                        break;

                    case 7:
                        opType = EnumOperandTypes.AlfTextspeicherKopierenEeprom;
                        break;

                    case 8:
                        opType = EnumOperandTypes.AlfSpeicherkopiereEeprom;
                        break;

                    case 9:
                        opType = EnumOperandTypes.AlfFlankenkontakt;
                        break;

                    case 10:
                        opType = EnumOperandTypes.AlfIoCommunications;
                        break;

                    // Any index outside 0 to 10, negative values included, silently falls back to
                    // the first operand type instead of failing.
                    default:
                        opType = EnumOperandTypes.AlfHansaWertigkeitGrenzwert;
                        break;
                }
            }
            else
            {
                // Mark2826
                switch(operandIndex)
                {
                    case 0:
                        opType = EnumOperandTypes.AlfHansaWertigkeitGrenzwert;
                        break;

                    case 1:
                        opType = EnumOperandTypes.AlfVergleich;
                        break;

                    case 2:
                        opType = EnumOperandTypes.AlfBerechnung;
                        break;

                    case 3:
                        opType = EnumOperandTypes.AlfNeueZahl;
                        break;

                    case 4:
                        opType = EnumOperandTypes.AlfDatenModifikation;
                        break;

                    case 5:
                        opType = EnumOperandTypes.AlfSchieberegister;
                        break;

                    case 6:
                        opType = EnumOperandTypes.AlfUmschaltungTimer;
                        break;

                    case 7:
                        opType = EnumOperandTypes.AlfUmschaltungCounter;
                        break;

                    case 8:
                        opType = EnumOperandTypes.AlfTextspeicherKopierenEeprom;
                        break;

                    case 9:
                        opType = EnumOperandTypes.AlfTextspeicherKopieren;
                        break;

                    case 10:
                        opType = EnumOperandTypes.AlfTextspeicherInstallierenEeprom;
                        break;

                    case 11:
                        opType = EnumOperandTypes.AlfSpeicherkopiereEeprom;
                        break;

                    case 12:
                        opType = EnumOperandTypes.AlfFlankenkontakt;
                        break;

                    case 13:
                        opType = EnumOperandTypes.AlfIoCommunications;
                        break;

                    // Same fallback for indices outside 0 to 13.
                    default:
                        opType = EnumOperandTypes.AlfHansaWertigkeitGrenzwert;
                        break;
                }
            }
            return opType;
        }

        /// <summary>
        /// Valteren.
        /// </summary>
        /// <param name="plcType">
        /// PLC type.
        /// </param>
        /// <param name="operandIndex">
        /// Operand index.
        /// </param>
        /// <returns>
        /// Function result.
        /// </returns>
        public override EnumOperandTypes GetOperandTypeForBatchMonitor(EnumPLCTypes plcType, int operandIndex)
        {
            // The batch monitor reuses the comment editor list unchanged, with no index shift.
            return this.GetOperandTypeForCommentEditor(plcType, operandIndex);
        }

        /// <summary>
        /// Valteren.
        /// </summary>
        /// <param name="plcType">
        /// PLC type.
        /// </param>
        /// <param name="operandIndex">
        /// Operand index.
        /// </param>
        /// <returns>
        /// Function result.
        /// </returns>
        public override EnumOperandTypes GetOperandTypeForBatchMonitorWithCurrentSelectedIndex(EnumPLCTypes plcType, int operandIndex)
        {
            // The two model families use different operand lists: these models insert AlfNeueZahl
            // at 3 and two extra text-memory entries at 9 and 10, so the batch monitor's selected
            // index is shifted differently per family before the comment editor lookup.
            if (plcType == EnumPLCTypes.FC5A_D12 || plcType == EnumPLCTypes.FC5A_D12)
            {
                // Indices 7 and 8 both fall back by one, so 7 maps to 6 and 8 maps to 7; from 9
                // upward the shift is two, so 9 maps to 7 and 10 maps to 8. Index 8 and index 9
                // therefore both reach comment editor index 7.
                if (operandIndex == 7 || operandIndex == 8)
                {
                    // 7 bude adr 1 a 8 bude adr 2
                    operandIndex--;
                }
                else if (operandIndex >= 9)
                {
                    // 9 a dalsi se nyni stave na 7, 
                    operandIndex -= 2;
                }
            }
            else
            {
                // Same scheme one step lower: 6 maps to 5, 7 maps to 6, and 8 maps to 6, so 7 and
                // 8 share one comment editor entry; 12 maps to 10, the last entry of this list.
                if (operandIndex == 6 || operandIndex == 7)
                {
                    // 6 bude adr 1 a 7 bude adr 2
                    operandIndex--;
                }
                else if (operandIndex >= 8)
                {
                    // 8 a dalsi se nyni stave na 6, 
                    operandIndex -= 2;
                }
            }
            return this.GetOperandTypeForCommentEditor(plcType, operandIndex);
        }

        #region On-Line editace  -------------------------------------------------------------


        /// <summary>
        /// Valteren.
        /// 
        /// On-Line editace neni povolena v pripade, ze aktualni PLC je FC4A.
        /// </summary>
        /// <param name="errorMessage">
        /// Error message.
        /// </param>
        /// <returns>
        /// Function result.
        /// </returns>
        public override bool CanOnlineEdit(ref string errorMessage)
        {
            bool isOnlineEditAllowed;

            // Mark2826
            if (this.m_PLCType == EnumPLCTypes.AlfPLCTypeFC4A)
            {
                // FC4A is the only model refused here; errorMessage is left untouched in both
                // branches.
                isOnlineEditAllowed = false;
            }
            else
            {
                isOnlineEditAllowed = true;
            }

            return isOnlineEditAllowed;
        }

        /// <summary>
        /// Valteren.
        /// 
        /// Pri OLE je take nutne porovnat kontrolni souty.<br/>
        /// </summary>
        /// <param name="codefile">
        /// Codefile - ted stary program, ktery bezi v PLC.
        /// </param>
        /// <param name="plcStatus">
        /// PLC status
        /// </param>
        /// <returns>
        /// Function result.
        /// </returns>
        public override OnlineEditErrorCode IsCrcSumEqualToConnectedPLC(byte[] codefile, byte[] plcStatus)
        {
            IntByRef pos = new IntByRef();
            pos.Value = 0;

            // The checksum block sits right after the timer, counter and label address tables, so
            // its offset depends on those three sizes; this offset must match the one used in
            // GetCRCandSumCheck.
            pos.Value += GetTimerInformationSize() + GetCounterInformationSize() + GetLabelAdressInformationSize();

            // Sixteen checksum bytes follow, then a two-byte CRC; a codefile shorter than offset
            // plus 18 throws IndexOutOfRangeException.
            byte[] sumCheck = new byte[16];
            
            for (int i = 0; i < 16; i++)
            {
                sumCheck[i] = codefile[pos.Value + i];
            }

            pos.Value += 16;
            // The CRC is the pair of bytes right after the sixteen checksum bytes, joined by
            // MakeWord.
            ushort crc = GlobalFunctions.MakeWord(codefile[pos.Value], codefile[pos.Value + 1]);

            for (int i = 0; i < 16; i++)
            {
                // The controller status reports each checksum byte as two ASCII hex characters
                // starting at offset 8, so byte i is compared with status characters 8 + 2i and 9
                // + 2i; the status array must hold at least 40 bytes.
                string coderead = sumCheck[i].ToString("X2");
                // Status characters are compared as they arrive, while ToString("X2") gives
                // uppercase, so lowercase hex from the controller would count as a mismatch.
                string PLCread = Convert.ToString((char) plcStatus[i * 2 + 8]) +
                                 Convert.ToString((char) plcStatus[i * 2 + 9]);
                // The first differing checksum byte stops the loop; the CRC is only checked once
                // all sixteen bytes match.
                if (string.Compare(coderead, PLCread) != 0)
                {
                    return OnlineEditErrorCode.FirmwareMismatch;
                }
            }

            // The CRC is four ASCII hex characters at status offsets 4 to 7; for example a CRC of
            // 0x1A2B must read "1A2B" there.
            string coderead1 = crc.ToString("X4");
            string PLCread1 = Convert.ToString((char) plcStatus[4]) + Convert.ToString((char) plcStatus[5]) +
                              Convert.ToString((char) plcStatus[6]) + Convert.ToString((char) plcStatus[7]);
            if (string.Compare(coderead1, PLCread1) != 0)
            {
                return OnlineEditErrorCode.FirmwareMismatch;
            }

            return OnlineEditErrorCode.CanEdit;
        }
        #endregion On-Line editace  ----------------------------------------------------------



        /// <summary>
        /// Valteren.
        /// </summary>
        /// <param name="codeFileData">
        /// Data from project (codefile).
        /// Must be correct codefile but that is gucci.
        /// </param>
        /// <param name="CRC">
        /// Out CRC.
        /// </param>
        /// <param name="sumCheck">
        /// Out summation code
        /// </param>
        /// <returns>
        /// Function result.
        /// </returns>
        public override bool GetCRCandSumCheck(byte[] codeFileData, out byte[] CRC, out byte[] sumCheck)
        {
            CRC = new byte[2];
            sumCheck = new byte[16];

            // Same offset as in IsCrcSumEqualToConnectedPLC; both methods must agree on the
            // codefile layout.
            int pos = GetTimerInformationSize() + GetCounterInformationSize() + GetLabelAdressInformationSize();
            Array.Copy(codeFileData, pos, sumCheck, 0, 16);
            Array.Copy(codeFileData, pos + 16, CRC, 0, 2);
            
            // Always returns true; a codefile that is too short throws from Array.Copy rather than
            // returning false.
            return true;
        }

        /// <summary>
        /// Valteren.
        /// </summary>
        /// <param name="versionCode">
        /// CODVersion code.
        /// </param>
        /// <returns>
        /// Function result.
        /// </returns>
        public override int GetSystemVersionFromCODVersionCode(byte versionCode)
        {
            int systemVer;
            // Only FC5A models decode the version code; every other model is reported as 100.
            if (this.IsFc5a())
            {
                switch (versionCode)
                {
                    case 0x02:
                        systemVer = PLCValteren.FC5A_BRICK_SYSTEM_VER_110;
                        break;

                    case 0x03:
                        systemVer = PLCValteren.FC5A_BRICK_SYSTEM_VER_200;
                        break;

                    // Codes map to increasing versions, for example 0x07 gives 236 and 0x0B gives
                    // 246; code 0x0A has no case and falls to the default.
                    case 0x04:
                        systemVer = 210;
                        break;

                    case 0x05:
                        systemVer = 220;
                        break;

                    case 0x06:
                        systemVer = 230;
                        break;

                    case 0x07:
                        systemVer = 236;
                        break;

                    case 0x08:
                        systemVer = 240;
                        break;

                    case 0x09:
                        systemVer = 245;
                        break;

                    case 0x0B:
                        systemVer = 246;
                        break;

                    // An unknown code, or 0x00, 0x01 or 0x0A, gives the base version 100 rather
                    // than an error.
                    default:
                        systemVer = 100;
                        break;
                }
            }
            else
            {
                systemVer = 100;
            }

            return systemVer;
        }

        /// <summary>
        /// Valteren.
        /// 
        /// PLCValteren - Podle navodu by se melo na adr 1902 dava verze codefilu.
        /// </summary>
        /// <param name="codefile">
        /// Codefile (new program to write to PLC).
        /// </param>
        /// <returns>
        /// PLC for generated codefile system version.
        /// </returns>
        public override int GetPLCSystemVersion(byte[] codefile)
        {
            // The version code is one byte at a fixed address in the codefile, so the codefile
            // must reach past CODE_ADR_FW_VERSION.
            byte codeVersionCode = codefile[CODE_ADR_FW_VERSION];
            int res = GetSystemVersionFromCODVersionCode(codeVersionCode);
            return res;
        }



        /// <summary>
        /// IOLabel instruction correspondence structure
        /// </summary>
        private struct InstructionCodes
        {
            /// <summary>
            /// Instruction code.
            /// </summary>
            public byte coilId;

            /// <summary>
            /// Instruction coil type.
            /// </summary>
            public int instructionCode;

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="insCode">
            /// Code of the instruction.
            /// </param>
            /// <param name="insCoilType">
            /// Coil type of this instruction.
            /// </param>
            public InstructionCodes(byte insCode, int insCoilType)
            {
                this.coilId = insCode;
                this.instructionCode = insCoilType;
            }
        }
    }
}
