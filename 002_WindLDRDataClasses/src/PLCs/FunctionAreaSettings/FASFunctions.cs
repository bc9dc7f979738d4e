/*
 * Converts a project's function area settings, expansion module list, Modbus table and remote host
 * list when the project moves from one PLC model to another. ChangeFunctionAreaSettings tests the
 * new PLC family, then the old one, and calls the matching ModifyFAS overload with both FAS
 * objects cast to their concrete types. Most overloads start with ModifyCommonEntities, convert
 * keep/clear ranges through ConvertKeepClearAddress, and reset port, counter, option and
 * protection bits for the target. They then call DataMembersToFAS and return the same object they
 * were given. Each dropped or changed setting is posted through AddFASWarningToInfoWindow to the
 * current message list, so the order of the steps is the order of the warnings the user sees. The
 * class holds no per-conversion state; its two fields only reference the shared configuration and
 * resource managers.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using WindLDR.CommonClasses;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using CommonInterfaces;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class FASFunctions
    {
        /// <summary>
        /// Singleton configuration manager. GetLastOperandNumberForKeepClear asks it for each
        /// model's operand range, and that range end bounds every keep/clear conversion in this
        /// class.
        /// </summary>
        private ConfigurationManager configruationManager = ConfigurationManager.Instance;

        /// <summary>
        /// Shared resource manager that turns the message keys used below into the warning texts.
        /// It is also used where a key is passed together with a second text argument.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;


        /// <summary>
        /// Constructor
        /// </summary>
        public FASFunctions()
        {
        }

        /// <summary>
        /// FC4A to FC4A conversion. The FAS passed as fasFC4ANew is edited in place and returned.
        /// Keep/clear ranges, special inputs and HSC outputs come from the old settings, and a few
        /// model checks on the new PLC reset what the listed models cannot carry, each with a
        /// warning.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC4A fasFC4ANew, IPlc newPLC,
            FAS_FC4A fasFC4AOld, IPlc oldPLC)
        {
            // Must run first. It copies stop/reset inputs, filters, ports 1 and 2, protection mode
            // and password and other shared fields. The steps below then overwrite or correct
            // parts of that copy, including the raw ranges it copied.
            this.ModifyCommonEntities(ref fasFC4ANew, fasFC4AOld);

            // Ranges are read from the old settings and passed by ref, so ConvertKeepClearAddress
            // can widen, clip or reset them to 0xFFFF before they are stored. This replaces the
            // unconverted internal relay range that ModifyCommonEntities copied.
            UInt16 wFirstOperand = fasFC4AOld.InternalRelayFirstOperand;
            UInt16 wLastOperand = fasFC4AOld.InternalRelayLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.InternalRelay);
            fasFC4ANew.InternalRelayFirstOperand = wFirstOperand;
            fasFC4ANew.InternalRelayLastOperand = wLastOperand;

            wFirstOperand = fasFC4AOld.ShiftRegisterFirstOperand;
            wLastOperand = fasFC4AOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.ShiftRegister);
            // The byte cast keeps only the low byte. For shift registers and counters, the 0xFFFF
            // default that ConvertKeepClearAddress returns becomes 0xFF. Its FC4A branch reads
            // that 0xFF pair back as the default on the next conversion, so the default survives a
            // round trip.
            fasFC4ANew.ShiftRegisterFirstOperand = (byte)wFirstOperand;
            fasFC4ANew.ShiftRegisterLastOperand = (byte)wLastOperand;

            wFirstOperand = fasFC4AOld.CounterFirstOperand;
            wLastOperand = fasFC4AOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.Counter);
            fasFC4ANew.CounterFirstOperand = (byte)wFirstOperand;
            fasFC4ANew.CounterLastOperand = (byte)wLastOperand;

            // Data register bounds are stored as full 16-bit values with no cast, so a converted
            // end such as 1023 is kept whole.
            wFirstOperand = fasFC4AOld.DataRegisterFirstOperand;
            wLastOperand = fasFC4AOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.DataRegister);
            fasFC4ANew.DataRegisterFirstOperand = wFirstOperand;
            fasFC4ANew.DataRegisterLastOperand = wLastOperand;

            // All four special input groups and all four HSC comparison groups are copied byte for
            // byte. Only group 4 may be changed afterwards, by the high-speed counter check below.
            fasFC4ANew.SpecialInputGroup1 = fasFC4AOld.SpecialInputGroup1;
            fasFC4ANew.SpecialInputGroup2 = fasFC4AOld.SpecialInputGroup2;
            fasFC4ANew.SpecialInputGroup3 = fasFC4AOld.SpecialInputGroup3;
            fasFC4ANew.SpecialInputGroup4 = fasFC4AOld.SpecialInputGroup4;

            fasFC4ANew.HSCComparisonOutputGroup1 = fasFC4AOld.HSCComparisonOutputGroup1;
            fasFC4ANew.HSCComparisonOutputGroup2 = fasFC4AOld.HSCComparisonOutputGroup2;
            fasFC4ANew.HSCComparisonOutputGroup3 = fasFC4AOld.HSCComparisonOutputGroup3;
            fasFC4ANew.HSCComparisonOutputGroup4 = fasFC4AOld.HSCComparisonOutputGroup4;

            // Only for a project coming from FC4A_24R, FC4A_32R or FC4A_40R and going to one of
            // the three FC3A types. Other pairs keep special input group 4 exactly as copied
            // above.
            if ((oldPLC.GetPLCType() == EnumPLCTypes.FC4A_24R)
                || (oldPLC.GetPLCType() == EnumPLCTypes.FC4A_32R)
                || (oldPLC.GetPLCType() == EnumPLCTypes.FC4A_40R))
            {
                if ((newPLC.GetPLCType() == EnumPLCTypes.FC3A_16I_14QR) ||
                    (newPLC.GetPLCType() == EnumPLCTypes.FC3A_24I_22QR) ||
                    (newPLC.GetPLCType() == EnumPLCTypes.FC3A_32I_32QT))
                {
                    // All three bits of 0xD0 (0x80, 0x40 and 0x10) must be set for the change to
                    // apply. Masking with 0xEB clears bits 0x10 and 0x04, so 0xD4 becomes 0xC0,
                    // while 0xC4 does not match and stays as it is.
                    if ((fasFC4AOld.SpecialInputGroup4 & 0XD0) == 0XD0)
                    {
                        fasFC4ANew.SpecialInputGroup4 = (byte) (fasFC4AOld.SpecialInputGroup4 & 0XEB);
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_WARNING"));
                    }
                }
            }

            // These four model types get a zero timer interrupt interval. A non-zero value copied
            // by ModifyCommonEntities is cleared with a warning, and an interval that is already
            // zero passes silently.
            if (newPLC.GetPLCType() == EnumPLCTypes.FC3A_16I_14QR ||
                newPLC.GetPLCType() == EnumPLCTypes.FC3A_24I_22QR ||
                newPLC.GetPLCType() == EnumPLCTypes.FC3A_32I_32QT ||
                newPLC.GetPLCType() == EnumPLCTypes.FC4A_24R)
            {
                if (fasFC4ANew.TimerInterruptInterval != 0x00)
                {
                    fasFC4ANew.TimerInterruptInterval = 0x00;
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("TIMER_INTERRUPT_SETTING_WARNING"));
                }
            }

            // BitConverter splits the 32-bit port 2 parameters in machine byte order; on the usual
            // little-endian machine, index 0 is the lowest byte and index 3 the highest. For an
            // FC3A_16I_14QR target, the four bytes and the device number must equal the fixed
            // reset pattern used throughout this class.
            byte[] arbComm = BitConverter.GetBytes(fasFC4ANew.CommunicationParametersPort2);
            if (newPLC.GetPLCType() == EnumPLCTypes.FC3A_16I_14QR)
            {
                // Any single byte differing, or a non-zero device number, triggers the reset of
                // all four bytes and the device number. One port 2 warning covers the whole
                // change.
                if (arbComm[0] != 0xFF || arbComm[1] != 0x32 || arbComm[2] != 0x13 ||
                    arbComm[3] != 0x00 || fasFC4ANew.CommunicationDeviceNoPort2 != 0x00)
                {
                    arbComm[0] = 0xFF;
                    arbComm[1] = 0x32;
                    arbComm[2] = 0x13;
                    arbComm[3] = 0x00;
                    fasFC4ANew.CommunicationDeviceNoPort2 = 0x00;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "2"));
                }
            }

            // The bytes are packed back for every model, not only FC3A_16I_14QR, so port 2 is
            // written back unchanged whenever the reset branch did not run.
            uint dwArbCom = BitConverter.ToUInt32(arbComm, 0);
            fasFC4ANew.CommunicationParametersPort2 = dwArbCom;

            // Copied from the old FC4A as is. The FC5A source overloads instead clear this flag
            // and warn.
            fasFC4ANew.IsRefreshIn10msSelected = fasFC4AOld.IsRefreshIn10msSelected;

            // Bit 0x80 of MemoryCatridgeDownload is tested on the old settings but edited on the
            // new object's own byte, because ModifyCommonEntities does not copy this byte. If the
            // target lacks support, the bit is cleared with a warning; otherwise it is set.
            if ((fasFC4AOld.MemoryCatridgeDownload & 0x80) > 0)
            {
                if (fasFC4ANew.IsMemoryCartridgeDownloadSupported() == false)
                {
                    fasFC4ANew.MemoryCatridgeDownload &= 0x7F;

                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_DOWNLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC4ANew.MemoryCatridgeDownload |= 0x80;
                }
            }

            // Bit 0x40 follows the same rule. Losing it also clears bits 0x04 and 0x02 of the
            // protection mode (mask 0xF9, e.g. 0x07 becomes 0x01) and bit 7 of the password's byte
            // 0. Those related protection fields are therefore cleared in one step with a single
            // warning.
            if ((fasFC4AOld.MemoryCatridgeDownload & 0x40) > 0)
            {
                if (fasFC4ANew.IsProhibitingUploadSupported() == false)
                {
                    fasFC4ANew.MemoryCatridgeDownload &= 0xBF;

                    fasFC4ANew.UserProgramProtectionMode &= 0xF9;

                    // delete the 56th bit
                    byte[] bThePassword = BitConverter.GetBytes(fasFC4ANew.UserProgramProtectionPassword);
                    // Only byte 0 of the eight password bytes changes. The & 0x7F clears its bit
                    // 7, e.g. 0xA5 becomes 0x25, and the other seven bytes are packed back
                    // unchanged. The password here is the new object's, which ModifyCommonEntities
                    // copied from the old settings.
                    bThePassword[0] = (byte)(bThePassword[0] & 0x7F);
                    fasFC4ANew.UserProgramProtectionPassword = BitConverter.ToUInt64(bThePassword, 0);

                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("PROHIBITING_UPLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC4ANew.MemoryCatridgeDownload |= 0x40;
                }
            }

            // Every ModifyFAS overload ends with this call after all data members are set, so a
            // new field assignment added to an overload belongs above it.
            fasFC4ANew.DataMembersToFAS();

            return fasFC4ANew;
        }

        /// <summary>
        /// FC5A brick to FC4A conversion. Besides the common copy, it resets the power-up run/stop
        /// selection and clamps port 1 and port 2 baud codes. It tests ports 3 to 5, clears four
        /// ASInterfaceMaster bits, and moves the brick's protection-mode bits into the FC4A
        /// MemoryCatridgeDownload byte.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC4A fasFC4ANew, IPlc newPLC,
            FAS_FC5A_Brick fasFC5ABrickOld, IPlc oldPLC)
        {
            this.ModifyCommonEntities(ref fasFC4ANew, fasFC5ABrickOld);
            // The FC4A version of ModifyCommonEntities does not copy the power-up selection, so
            // the new value is written as 0 here. A warning is posted only when the old brick had
            // a non-zero value.
            if (fasFC5ABrickOld.RunStopSelectionAtPowerUp != 0)
            {
                fasFC4ANew.RunStopSelectionAtPowerUp = 0;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString(
                    "RUN/STOP_SELECTION_AT_POWERUP_WARNING",
                    "Run/Stop Selection at Power Up setting has been lost."));
            }

            // Same range conversion as for an FC4A source. The byte casts for shift registers and
            // counters again fold a 0xFFFF default to 0xFF.
            UInt16 wFirstOperand = fasFC5ABrickOld.InternalRelayFirstOperand;
            UInt16 wLastOperand = fasFC5ABrickOld.InternalRelayLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.InternalRelay);
            fasFC4ANew.InternalRelayFirstOperand = wFirstOperand;
            fasFC4ANew.InternalRelayLastOperand = wLastOperand;

            wFirstOperand = fasFC5ABrickOld.ShiftRegisterFirstOperand;
            wLastOperand = fasFC5ABrickOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.ShiftRegister);
            fasFC4ANew.ShiftRegisterFirstOperand = (byte)wFirstOperand;
            fasFC4ANew.ShiftRegisterLastOperand = (byte)wLastOperand;

            wFirstOperand = fasFC5ABrickOld.CounterFirstOperand;
            wLastOperand = fasFC5ABrickOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.Counter);
            fasFC4ANew.CounterFirstOperand = (byte)wFirstOperand;
            fasFC4ANew.CounterLastOperand = (byte)wLastOperand;

            wFirstOperand = fasFC5ABrickOld.DataRegisterFirstOperand;
            wLastOperand = fasFC5ABrickOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.DataRegister);
            fasFC4ANew.DataRegisterFirstOperand = wFirstOperand;
            fasFC4ANew.DataRegisterLastOperand = wLastOperand;

            // Special inputs and HSC outputs are copied unchanged. The FC5A book source instead
            // rebuilds them from wider values.
            fasFC4ANew.SpecialInputGroup1 = fasFC5ABrickOld.SpecialInputGroup1;
            fasFC4ANew.SpecialInputGroup2 = fasFC5ABrickOld.SpecialInputGroup2;
            fasFC4ANew.SpecialInputGroup3 = fasFC5ABrickOld.SpecialInputGroup3;
            fasFC4ANew.SpecialInputGroup4 = fasFC5ABrickOld.SpecialInputGroup4;

            fasFC4ANew.HSCComparisonOutputGroup1 = fasFC5ABrickOld.HSCComparisonOutputGroup1;
            fasFC4ANew.HSCComparisonOutputGroup2 = fasFC5ABrickOld.HSCComparisonOutputGroup2;
            fasFC4ANew.HSCComparisonOutputGroup3 = fasFC5ABrickOld.HSCComparisonOutputGroup3;
            fasFC4ANew.HSCComparisonOutputGroup4 = fasFC5ABrickOld.HSCComparisonOutputGroup4;

            // The timer interrupt interval is cleared for the same four model types as in the FC4A
            // source overload, with the same warning.
            if (newPLC.GetPLCType() == EnumPLCTypes.FC3A_16I_14QR ||
                newPLC.GetPLCType() == EnumPLCTypes.FC3A_24I_22QR ||
                newPLC.GetPLCType() == EnumPLCTypes.FC3A_32I_32QT ||
                newPLC.GetPLCType() == EnumPLCTypes.FC4A_24R)
            {
                if (fasFC4ANew.TimerInterruptInterval != 0x00)
                {
                    fasFC4ANew.TimerInterruptInterval = 0x00;
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("TIMER_INTERRUPT_SETTING_WARNING"));
                }
            }

            // Port 1 baud check. The low three bits of byte 2 are compared with 0x05, which the
            // inline comments mark as 576k. Codes 5 to 7 become 3 while the upper five bits are
            // kept: 0x15 & 0xF8 is 0x10, and 0x10 | 0x03 is 0x13.
            byte[] arbComm = BitConverter.GetBytes(fasFC4ANew.CommunicationParametersPort1);

            // The warning depends on byte 3: only when it is 0x00 does the reset post a port 1
            // warning. For any other byte 3, the else branch below makes the same reset without
            // telling the user.
            if (arbComm[3] == 0x00)
            {
                if ((arbComm[2] & 0x07) >= 0x05) // "576k"
                {
                    // reset to "38.4k"
                    arbComm[2] = (byte)((arbComm[2] & 0xF8) | (byte)0x03);
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("BAUD_RATE_WARNING"), "1"));
                }
            }
            else
            {
                // Same clamp as above but silent, so a non-zero byte 3 such as 0x20 with byte 2
                // 0x16 quietly becomes 0x13.
                if ((arbComm[2] & 0x07) >= 0x05) // "576k"
                {
                    // reset to "38.4k"
                    arbComm[2] = (byte)((arbComm[2] & 0xF8) | (byte)0x03);
                }
            }

            uint dwArbCom = BitConverter.ToUInt32(arbComm, 0);
            // Port 1 is written back for every case; with a code below 5 the word is unchanged.
            fasFC4ANew.CommunicationParametersPort1 = dwArbCom;

            // Port 2 passes three resets in order: the FC3A_16I_14QR pattern, Modbus slave codes
            // 0x40 or 0x50 in byte 3, and Modbus master codes 0x60 or 0x70. Each reset leaves byte
            // 3 at 0x00 and byte 2 at 0x13, whose low bits are 3, so the baud check below never
            // adds a second warning.
            byte[] arbComm2 = BitConverter.GetBytes(fasFC4ANew.CommunicationParametersPort2);

            if (newPLC.GetPLCType() == EnumPLCTypes.FC3A_16I_14QR)
            {
                if (arbComm2[0] != 0xFF || arbComm2[1] != 0x32 || arbComm2[2] != 0x13 ||
                    arbComm2[3] != 0x00 || fasFC4ANew.CommunicationDeviceNoPort2 != 0x00)
                {
                    arbComm2[0] = 0xFF;
                    arbComm2[1] = 0x32;
                    arbComm2[2] = 0x13;
                    arbComm2[3] = 0x00;
                    fasFC4ANew.CommunicationDeviceNoPort2 = 0x00;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "2"));
                }
            }

            // Change modbus slave RTU and Modbus maintance protocol
            if (arbComm2[3] == 0x40 || arbComm2[3] == 0x50)
            {
                // Byte 3 of 0x40 or 0x50 is replaced by the reset pattern with device number 0.
                // Because byte 3 is then 0x00, the master test below cannot also match.
                arbComm2[0] = 0xFF;
                arbComm2[1] = 0x32;
                arbComm2[2] = 0x13;
                arbComm2[3] = 0x00;
                fasFC4ANew.CommunicationDeviceNoPort2 = 0x00;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("IDS_MODBUS_SLAVE_TO_MAINTENANCE_PROTOCOL"), "2"));
            }

            // Change modbus master RTU and Modbus maintance protocol
            if (arbComm2[3] == 0x60 || arbComm2[3] == 0x70)
            {
                // Byte 3 of 0x60 or 0x70 gets the same reset, with its own master-to-maintenance
                // warning text.
                arbComm2[0] = 0xFF;
                arbComm2[1] = 0x32;
                arbComm2[2] = 0x13;
                arbComm2[3] = 0x00;
                fasFC4ANew.CommunicationDeviceNoPort2 = 0x00;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("IDS_MODBUS_MASTER_TO_MAINTENANCE_PROTOCOL"), "2"));
            }

            // Baud clamp for port 2, chosen by byte 3. A byte 3 of 0x00 resets codes 5 to 7 to 3
            // with a warning. 0x20 or 0x30 resets them to 4 silently, except on an FC4A_40R
            // target, where the code is left as it is. Any other byte 3 resets to 3 silently.
            if (arbComm2[3] == 0x00)
            {
                if ((arbComm2[2] & 0x07) >= 0x05) // "576k"
                {
                    // reset to "38.4k"
                    arbComm2[2] = (byte)((arbComm2[2] & 0xF8) | (byte)0x03);
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("BAUD_RATE_WARNING"), "2"));
                }
            }
            else if (arbComm2[3] == 0x20 || arbComm2[3] == 0x30)
            {
                if ((arbComm2[2] & 0x07) >= 0x05) // "576k"
                {
                    // reset to "115.2k"
                    if (EnumPLCTypes.FC4A_40R != newPLC.GetPLCType())
                    {
                        // Example: byte 2 of 0x16 has code 6, so it becomes (0x16 & 0xF8) | 0x04,
                        // which is 0x14. On FC4A_40R the same byte stays 0x16.
                        arbComm2[2] = (byte) ((arbComm2[2] & 0xF8) | (byte) 0x04);
                    }
                }
            }
            else
            {
                if ((arbComm2[2] & 0x07) >= 0x05) // "576k"
                {
                    // reset to "38.4k"
                    arbComm2[2] = (byte)((arbComm2[2] & 0xF8) | (byte)0x03);
                }
            }


            // Packs the checked bytes back into port 2's parameter word, which is written for
            // every target model.
            uint dwArbCom2 = BitConverter.ToUInt32(arbComm2, 0);
            fasFC4ANew.CommunicationParametersPort2 = dwArbCom2;

            #region Ports 3 through 5
            {
                // Ports 3 through 5
                bool isResetFlag = false;
                // Ports 3 to 5 of the old brick are tested one by one. The four setting bytes are
                // compared with the reset pattern and the two option bytes with zero, and a port
                // posts one warning if either differs. These checks only decide the warning; no
                // field of fasFC4ANew is set from them.
                byte[] arbComm3 = fasFC5ABrickOld.CommunicationSettingsPort3;
                if (arbComm3[0] != 0xFF || arbComm3[1] != 0x32 || arbComm3[2] != 0x13 ||
                    arbComm3[3] != 0x00)
                {
                    arbComm3[0] = 0xFF;
                    arbComm3[1] = 0x32;
                    arbComm3[2] = 0x13;
                    arbComm3[3] = 0x00;
                    isResetFlag = true;
                }

                byte[] arbComm3Options = fasFC5ABrickOld.CommunicationOptions3;
                if (arbComm3Options[0] != 0x00 || arbComm3Options[1] != 0x00)
                {
                    arbComm3Options[0] = 0x00;
                    arbComm3Options[1] = 0x00;
                    isResetFlag = true;
                }

                // One warning per port, even when both the settings and the options differed.
                if (isResetFlag)
                {
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "3"));
                }
            }
            {
                // Port 4 repeats the port 3 test with its own flag, so a warning for port 3 does
                // not suppress one for port 4.
                bool isResetFlag = false;

                byte[] arbComm4 = fasFC5ABrickOld.CommunicationSettingsPort4;
                if (arbComm4[0] != 0xFF || arbComm4[1] != 0x32 || arbComm4[2] != 0x13 ||
                    arbComm4[3] != 0x00)
                {
                    arbComm4[0] = 0xFF;
                    arbComm4[1] = 0x32;
                    arbComm4[2] = 0x13;
                    arbComm4[3] = 0x00;
                    isResetFlag = true;
                }

                byte[] arbComm4Options = fasFC5ABrickOld.CommunicationOptions4;
                if (arbComm4Options[0] != 0x00 || arbComm4Options[1] != 0x00)
                {
                    arbComm4Options[0] = 0x00;
                    arbComm4Options[1] = 0x00;
                    isResetFlag = true;
                }

                if (isResetFlag)
                {
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "4"));
                }
            }
            {
                // Port 5, same test. No higher port is tested for a brick source.
                bool isResetFlag = false;

                byte[] arbComm5 = fasFC5ABrickOld.CommunicationSettingsPort5;
                if (arbComm5[0] != 0xFF || arbComm5[1] != 0x32 || arbComm5[2] != 0x13 ||
                    arbComm5[3] != 0x00)
                {
                    arbComm5[0] = 0xFF;
                    arbComm5[1] = 0x32;
                    arbComm5[2] = 0x13;
                    arbComm5[3] = 0x00;
                    isResetFlag = true;
                }

                byte[] arbComm5Options = fasFC5ABrickOld.CommunicationOptions5;
                if (arbComm5Options[0] != 0x00 || arbComm5Options[1] != 0x00)
                {
                    arbComm5Options[0] = 0x00;
                    arbComm5Options[1] = 0x00;
                    isResetFlag = true;
                }

                if (isResetFlag)
                {
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "5"));
                }
            }
            #endregion

            // The 10 ms refresh flag is cleared with a warning only when the old brick had it set.
            // ModifyCommonEntities does not copy it, so when the old flag is off the new object's
            // own value is kept.
            if (fasFC5ABrickOld.IsRefreshIn10msSelected)
            {
                fasFC4ANew.IsRefreshIn10msSelected = false;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString(
                    "COMMUNICATION_REFRESH_WARNING",
                    "The setting for Communication Refresh for Port 3 through 7 has been lost."));
            }

            // Same rule for the flag that clears data registers for slave addresses: cleared and
            // reported only when the old brick had it on.
            if (fasFC5ABrickOld.IsClearDRsForSlaveAddresses)
            {
                fasFC4ANew.IsClearDRsForSlaveAddresses = false;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString(
                    "CLEAR_DR_FOR_SLAVE_ADDRESS_WARNING",
                    "The setting of 'Clear slave numbers in D8100 and D8040 to D8044' has been lost."));
            }

            // ASInterfaceMaster came from the old settings through ModifyCommonEntities. Bits
            // 0x80, 0x40, 0x10 and 0x08 are each tested and cleared on their own with their own
            // warning key. For example 0xD8 ends as 0x00 with four warnings, while bits 0x20,
            // 0x04, 0x02 and 0x01 are always kept.
            if ((fasFC4ANew.ASInterfaceMaster & 0x80) != 0x00)
            {
                fasFC4ANew.ASInterfaceMaster &= 0x7F;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString(
                    "EXTRA_REGISTER_WARNING"));
            }
            if ((fasFC4ANew.ASInterfaceMaster & 0x40) != 0x00)
            {
                fasFC4ANew.ASInterfaceMaster &= 0xBF;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString(
                    "CLOCK_CARTRIDGE_SETTING_WARNING"));
            }
            if ((fasFC4ANew.ASInterfaceMaster & 0x10) != 0x00)
            {
                fasFC4ANew.ASInterfaceMaster &= 0xEF;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString(
                    "ENDIAN_SETTING_WARNING"));
            }
            if ((fasFC4ANew.ASInterfaceMaster & 0x08) != 0x00)
            {
                fasFC4ANew.ASInterfaceMaster &= 0xF7;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString(
                    "FLASHING_MODE_SETTING_WARNING"));
            }

            // Key matrix settings go through the two PLC objects rather than the FAS arguments;
            // see TransferKeyMatrixSettings for when they are copied or reported.
            TransferKeyMatrixSettings(newPLC, oldPLC);

            // Memory Cartridge Download (FAS Index 00063h Bit 7) is the same except in FC5A
            // The value at Bit 6 will need to be transferred to Index 00063h Bit 6. This checks to see if
            // the Bit 7 is on and sets the new Bit 7 value. Also, check for Bit 7 and Bit 6 for the
            // new PLC. If it is not supported, clear the bits.
            // Conditions:
            // (a) Bit 7 On
            //     - set Bit 7 to be off and add warning  (b1), (b2-b4)
            //     - set Bit 7 to on  (c1), (c2-c4)
            // (b) Bit 7 is off and Bit 6 is on
            //     - set Bit 6 to be off and add warning  (b1), (b2-b4)
            //     - set Bit 6 to on with Bit 64 off (in User Program Protection Mode)  (c1), (c2-c4)

            // (a)
            if ((fasFC5ABrickOld.UserProgramProtectionMode & 0x80) > 0)
            {
                // The brick keeps memory cartridge download in bit 0x80 of the protection mode,
                // which ModifyCommonEntities copied. The bit is cleared there in every case and
                // set again as bit 0x80 of MemoryCatridgeDownload only if the target supports it;
                // otherwise only a warning is posted.
                fasFC4ANew.UserProgramProtectionMode &= 0x7F;
                if (fasFC4ANew.IsMemoryCartridgeDownloadSupported() == false)
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_DOWNLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC4ANew.MemoryCatridgeDownload |= 0x80;
                }
            }

            // (b)
            if ((fasFC5ABrickOld.UserProgramProtectionMode & 0x04) > 0)
            {
                // Prohibit-upload bit 0x04. If the target lacks support, bits 0x04 and 0x02 are
                // cleared (0xF9) and the password's byte 0 loses bit 7. If supported, only 0x04 is
                // cleared (0xFB) and the setting moves to bit 0x40 of MemoryCatridgeDownload. With
                // both supported, mode 0x86 becomes 0x02, and MemoryCatridgeDownload gains 0xC0.
                if (fasFC4ANew.IsProhibitingUploadSupported() == false)
                {
                    fasFC4ANew.UserProgramProtectionMode &= 0xF9;

                    // delete the 56th bit
                    byte[] bThePassword = BitConverter.GetBytes(fasFC5ABrickOld.UserProgramProtectionPassword);
                    // The password bytes come from the old brick, so this also replaces the
                    // password ModifyCommonEntities copied. Only bit 7 of byte 0 differs from the
                    // old value.
                    bThePassword[0] = (byte)(bThePassword[0] & 0x7F);
                    fasFC4ANew.UserProgramProtectionPassword = BitConverter.ToUInt64(bThePassword, 0);

                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("PROHIBITING_UPLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC4ANew.UserProgramProtectionMode &= 0xFB;
                    fasFC4ANew.MemoryCatridgeDownload |= 0x40;
                }
            }

            // MemoryCatridgeDownload is not reset first in this overload, so bits the new object
            // already held stay set alongside any bits added above.
            fasFC4ANew.DataMembersToFAS();

            return fasFC4ANew;
        }

        /// <summary>
        /// FC5A book to FC4A conversion. It works like the brick source, but special inputs are
        /// taken from the book's wider group values and ports 3 to 7 are tested. When the old model
        /// is FC5A_C16R2, the Ethernet, watchdog and pass-through settings are also reported.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC4A fasFC4ANew, IPlc newPLC,
            FAS_FC5A_Book fasFC5ABookOld, IPlc oldPLC)
        {
            this.ModifyCommonEntities(ref fasFC4ANew, fasFC5ABookOld);

            // strMessage only holds the text for the warning being built. Each check assigns it
            // before use, so nothing carries over between checks.
            string strMessage = string.Empty;

            // Power-up run/stop is reset and reported exactly as for the brick source.
            if (fasFC5ABookOld.RunStopSelectionAtPowerUp != 0)
            {
                fasFC4ANew.RunStopSelectionAtPowerUp = 0;
                strMessage = xmlResourceManager.GetMLString(
                    "RUN/STOP_SELECTION_AT_POWERUP_WARNING",
                    "Run/Stop Selection at Power Up setting has been lost.");
                AddFASWarningToInfoWindow(strMessage);
            }

            UInt16 wFirstOperand = fasFC5ABookOld.InternalRelayFirstOperand;
            UInt16 wLastOperand = fasFC5ABookOld.InternalRelayLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.InternalRelay);
            fasFC4ANew.InternalRelayFirstOperand = wFirstOperand;
            fasFC4ANew.InternalRelayLastOperand = wLastOperand;

            wFirstOperand = fasFC5ABookOld.ShiftRegisterFirstOperand;
            wLastOperand = fasFC5ABookOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.ShiftRegister);
            fasFC4ANew.ShiftRegisterFirstOperand = (byte)wFirstOperand;
            fasFC4ANew.ShiftRegisterLastOperand = (byte)wLastOperand;

            wFirstOperand = fasFC5ABookOld.CounterFirstOperand;
            wLastOperand = fasFC5ABookOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.Counter);
            fasFC4ANew.CounterFirstOperand = (byte)wFirstOperand;
            fasFC4ANew.CounterLastOperand = (byte)wLastOperand;

            wFirstOperand = fasFC5ABookOld.DataRegisterFirstOperand;
            wLastOperand = fasFC5ABookOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.DataRegister);
            fasFC4ANew.DataRegisterFirstOperand = wFirstOperand;
            fasFC4ANew.DataRegisterLastOperand = wLastOperand;

            strMessage = string.Empty;

            // Book special inputs are split into bytes and only byte 0, the lowest byte on a
            // little-endian machine, is kept. When bits 0x80 and 0x40 are both set, the group is
            // zeroed with an HSC warning naming group 1, e.g. 0xC3 gives 0x00. Otherwise the byte
            // is copied, e.g. 0x83 stays 0x83.
            byte[] arbSpecialInputGroup = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup1);
            if (((arbSpecialInputGroup[0] & 0xC0) == 0xC0))
            {
                fasFC4ANew.SpecialInputGroup1 = 0x00;
                // The HSC comparison output is set to 0xFF on both paths, so no book output
                // setting reaches the FC4A.
                fasFC4ANew.HSCComparisonOutputGroup1 = 0xFF;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "1"));
            }
            else
            {
                fasFC4ANew.SpecialInputGroup1 = arbSpecialInputGroup[0];
                fasFC4ANew.HSCComparisonOutputGroup1 = 0xFF;
            }

            // Groups 2 to 4 follow the same rule. Each warning is formatted with its own group
            // number, so a source with groups 1 and 3 both at 0xC0 yields two warnings.
            byte[] arbSpecialInputGroup2 = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup2);
            if (((arbSpecialInputGroup2[0] & 0xC0) == 0xC0))
            {
                fasFC4ANew.SpecialInputGroup2 = 0x00;
                fasFC4ANew.HSCComparisonOutputGroup2 = 0xFF;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "2"));
            }
            else
            {
                fasFC4ANew.SpecialInputGroup2 = arbSpecialInputGroup2[0];
                fasFC4ANew.HSCComparisonOutputGroup2 = 0xFF;
            }

            byte[] arbSpecialInputGroup3 = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup3);
            if (((arbSpecialInputGroup3[0] & 0xC0) == 0xC0))
            {
                fasFC4ANew.SpecialInputGroup3 = 0x00;
                fasFC4ANew.HSCComparisonOutputGroup3 = 0xFF;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "3"));
            }
            else
            {
                fasFC4ANew.SpecialInputGroup3 = arbSpecialInputGroup3[0];
                fasFC4ANew.HSCComparisonOutputGroup3 = 0xFF;
            }

            byte[] arbSpecialInputGroup4 = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup4);
            if (((arbSpecialInputGroup4[0] & 0xC0) == 0xC0))
            {
                fasFC4ANew.SpecialInputGroup4 = 0x00;
                fasFC4ANew.HSCComparisonOutputGroup4 = 0xFF;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "4"));
            }
            else
            {
                fasFC4ANew.SpecialInputGroup4 = arbSpecialInputGroup4[0];
                fasFC4ANew.HSCComparisonOutputGroup4 = 0xFF;
            }

            // Timer interrupt interval clearing for the same four model types as the other FC4A
            // overloads.
            if (newPLC.GetPLCType() == EnumPLCTypes.FC3A_16I_14QR ||
                newPLC.GetPLCType() == EnumPLCTypes.FC3A_24I_22QR ||
                newPLC.GetPLCType() == EnumPLCTypes.FC3A_32I_32QT ||
                newPLC.GetPLCType() == EnumPLCTypes.FC4A_24R)
            {
                if (fasFC4ANew.TimerInterruptInterval != 0x00)
                {
                    fasFC4ANew.TimerInterruptInterval = 0x00;
                    strMessage = xmlResourceManager.GetMLString("TIMER_INTERRUPT_SETTING_WARNING");
                    AddFASWarningToInfoWindow(strMessage);
                }
            }

            byte[] arbComm = BitConverter.GetBytes(fasFC4ANew.CommunicationParametersPort1);

            // Port 1 is clamped as in the brick overload: a warning only when byte 3 is 0x00,
            // silent reset to code 3 otherwise.
            if (arbComm[3] == 0x00)
            {
                if ((arbComm[2] & 0x07) >= 0x05) // "576k"
                {
                    // reset to "38.4k"
                    arbComm[2] = (byte)((arbComm[2] & 0xF8) | (byte)0x03);
                    strMessage = xmlResourceManager.GetMLString("BAUD_RATE_WARNING");
                    strMessage = string.Format(strMessage, "1");
                    AddFASWarningToInfoWindow(strMessage);
                }
            }
            else
            {
                if ((arbComm[2] & 0x07) >= 0x05) // "576k"
                {
                    // reset to "38.4k"
                    arbComm[2] = (byte)((arbComm[2] & 0xF8) | (byte)0x03);
                }
            }

            UInt32 dwArbCom = BitConverter.ToUInt32(arbComm, 0);
            fasFC4ANew.CommunicationParametersPort1 = dwArbCom;

            byte[] arbComm2 = BitConverter.GetBytes(fasFC4ANew.CommunicationParametersPort2);

            // Port 2 gets the same FC3A_16I_14QR reset and Modbus slave and master resets as in
            // the brick overload, in the same order, so any of them prevents a later baud warning.
            if (newPLC.GetPLCType() == EnumPLCTypes.FC3A_16I_14QR)
            {
                if (arbComm2[0] != 0xFF || arbComm2[1] != 0x32 || arbComm2[2] != 0x13 ||
                    arbComm2[3] != 0x00 || fasFC4ANew.CommunicationDeviceNoPort2 != 0x00)
                {
                    arbComm2[0] = 0xFF;
                    arbComm2[1] = 0x32;
                    arbComm2[2] = 0x13;
                    arbComm2[3] = 0x00;
                    fasFC4ANew.CommunicationDeviceNoPort2 = 0x00;
                    strMessage = xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING");
                    strMessage = string.Format(strMessage, "2");
                    AddFASWarningToInfoWindow(strMessage);
                }
            }

            // Change modbus slave RTU and Modbus maintance protocol
            if (arbComm2[3] == 0x40 || arbComm2[3] == 0x50)
            {
                arbComm2[0] = 0xFF;
                arbComm2[1] = 0x32;
                arbComm2[2] = 0x13;
                arbComm2[3] = 0x00;
                fasFC4ANew.CommunicationDeviceNoPort2 = 0x00;
                strMessage = xmlResourceManager.GetMLString("IDS_MODBUS_SLAVE_TO_MAINTENANCE_PROTOCOL");
                strMessage = string.Format(strMessage, "2");
                AddFASWarningToInfoWindow(strMessage);
            }

            // Change modbus master RTU and Modbus maintance protocol
            if (arbComm2[3] == 0x60 || arbComm2[3] == 0x70)
            {
                arbComm2[0] = 0xFF;
                arbComm2[1] = 0x32;
                arbComm2[2] = 0x13;
                arbComm2[3] = 0x00;
                fasFC4ANew.CommunicationDeviceNoPort2 = 0x00;
                strMessage = xmlResourceManager.GetMLString("IDS_MODBUS_MASTER_TO_MAINTENANCE_PROTOCOL");
                strMessage = string.Format(strMessage, "2");
                AddFASWarningToInfoWindow(strMessage);
            }

            // Byte 3 of 0x00 behaves as in the brick overload: codes 5 to 7 become 3 with a port 2
            // warning.
            if (arbComm2[3] == 0x00)
            {
                if ((arbComm2[2] & 0x07) >= 0x05) // "576k"
                {
                    // reset to "38.4k"
                    arbComm2[2] = (byte)((arbComm2[2] & 0xF8) | (byte)0x03);
                    strMessage = xmlResourceManager.GetMLString("BAUD_RATE_WARNING");
                    strMessage = string.Format(strMessage, "2");
                    AddFASWarningToInfoWindow(strMessage);
                }
            }
            else if (arbComm2[3] == 0x20 || arbComm2[3] == 0x30)
            {
                // For a book source the limit here is 0x06, which the inline comment marks as
                // 2.3M, so code 5 is kept. No FC4A_40R exception applies. For example 0x17 becomes
                // (0x17 & 0xF8) | 0x04, which is 0x14, and 0x15 is left alone.
                if ((arbComm2[2] & 0x07) >= 0x06) // "2.3M"
                {
                    // reset to "115.2k"
                    arbComm2[2] = (byte)((arbComm2[2] & 0xF8) | (byte)0x04);
                }
            }
            else
            {
                // Any other byte 3 resets codes 5 to 7 to 3 without a warning.
                if ((arbComm2[2] & 0x07) >= 0x05) // "576k"
                {
                    // reset to "38.4k"
                    arbComm2[2] = (byte)((arbComm2[2] & 0xF8) | (byte)0x03);
                }
            }

            UInt32 dwArbCom2 = BitConverter.ToUInt32(arbComm2, 0);
            fasFC4ANew.CommunicationParametersPort2 = dwArbCom2;

            #region Ports 3 through 7
            {
                // Ports 3 through 7
                bool isFc5aSplFlag = false;
                // Book ports 3 to 7 have five setting bytes, and byte 4 must also be 0x00 to count
                // as matching. As with the brick source, each port posts at most one warning and
                // nothing is stored into the FC4A settings.
                byte[] arbComm3 = fasFC5ABookOld.CommunicationSettingsPort3;
                if (arbComm3[0] != 0xFF || arbComm3[1] != 0x32 || arbComm3[2] != 0x13 ||
                    arbComm3[3] != 0x00 || arbComm3[4] != 0x00)
                {
                    arbComm3[0] = 0xFF;
                    arbComm3[1] = 0x32;
                    arbComm3[2] = 0x13;
                    arbComm3[3] = 0x00;
                    arbComm3[4] = 0x00;
                    isFc5aSplFlag = true;
                }

                byte[] arbFC5aSPLComm3 = fasFC5ABookOld.CommunicationOptions3;
                if (arbFC5aSPLComm3[0] != 0x00 || arbFC5aSPLComm3[1] != 0x00)
                {
                    arbFC5aSPLComm3[0] = 0x00;
                    arbFC5aSPLComm3[1] = 0x00;
                    isFc5aSplFlag = true;
                }

                if (isFc5aSplFlag)
                {
                    strMessage = xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING");
                    strMessage = string.Format(strMessage, "3");
                    AddFASWarningToInfoWindow(strMessage);
                }
            }

            {
                // Port 4
                bool isFc5aSplFlag = false;
                byte[] arbComm4 = fasFC5ABookOld.CommunicationSettingsPort4;
                if (arbComm4[0] != 0xFF || arbComm4[1] != 0x32 || arbComm4[2] != 0x13 ||
                    arbComm4[3] != 0x00 || arbComm4[4] != 0x00)
                {
                    arbComm4[0] = 0xFF;
                    arbComm4[1] = 0x32;
                    arbComm4[2] = 0x13;
                    arbComm4[3] = 0x00;
                    arbComm4[4] = 0x00;
                    isFc5aSplFlag = true;
                }

                byte[] arbFC5aSPLComm4 = fasFC5ABookOld.CommunicationOptions4;
                if (arbFC5aSPLComm4[0] != 0x00 || arbFC5aSPLComm4[1] != 0x00)
                {
                    arbFC5aSPLComm4[0] = 0x00;
                    arbFC5aSPLComm4[1] = 0x00;
                    isFc5aSplFlag = true;
                }

                if (isFc5aSplFlag)
                {
                    strMessage = xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING");
                    strMessage = string.Format(strMessage, "4");
                    AddFASWarningToInfoWindow(strMessage);
                }
            }

            {
                // Port 5
                bool isFc5aSplFlag = false;
                byte[] arbComm5 = fasFC5ABookOld.CommunicationSettingsPort5;
                if (arbComm5[0] != 0xFF || arbComm5[1] != 0x32 || arbComm5[2] != 0x13 ||
                    arbComm5[3] != 0x00 || arbComm5[4] != 0x00)
                {
                    arbComm5[0] = 0xFF;
                    arbComm5[1] = 0x32;
                    arbComm5[2] = 0x13;
                    arbComm5[3] = 0x00;
                    arbComm5[4] = 0x00;
                    isFc5aSplFlag = true;
                }

                byte[] arbFC5aSPLComm5 = fasFC5ABookOld.CommunicationOptions5;
                if (arbFC5aSPLComm5[0] != 0x00 || arbFC5aSPLComm5[1] != 0x00)
                {
                    arbFC5aSPLComm5[0] = 0x00;
                    arbFC5aSPLComm5[1] = 0x00;
                    isFc5aSplFlag = true;
                }

                if (isFc5aSplFlag)
                {
                    strMessage = xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING");
                    strMessage = string.Format(strMessage, "5");
                    AddFASWarningToInfoWindow(strMessage);
                }
            }

            {
                // Port 6
                bool isFc5aSplFlag = false;
                byte[] arbComm6 = fasFC5ABookOld.CommunicationSettingsPort6;
                if (arbComm6[0] != 0xFF || arbComm6[1] != 0x32 || arbComm6[2] != 0x13 ||
                    arbComm6[3] != 0x00 || arbComm6[4] != 0x00)
                {
                    arbComm6[0] = 0xFF;
                    arbComm6[1] = 0x32;
                    arbComm6[2] = 0x13;
                    arbComm6[3] = 0x00;
                    arbComm6[4] = 0x00;
                    isFc5aSplFlag = true;
                }

                byte[] arbFC5aSPLComm6 = fasFC5ABookOld.CommunicationOptions6;
                if (arbFC5aSPLComm6[0] != 0x00 || arbFC5aSPLComm6[1] != 0x00)
                {
                    arbFC5aSPLComm6[0] = 0x00;
                    arbFC5aSPLComm6[1] = 0x00;
                    isFc5aSplFlag = true;
                }

                if (isFc5aSplFlag)
                {
                    strMessage = xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING");
                    strMessage = string.Format(strMessage, "6");
                    AddFASWarningToInfoWindow(strMessage);
                }
            }

            {
                // Port 7
                bool isFc5aSplFlag = false;
                byte[] arbComm7 = fasFC5ABookOld.CommunicationSettingsPort7;
                if (arbComm7[0] != 0xFF || arbComm7[1] != 0x32 || arbComm7[2] != 0x13 ||
                    arbComm7[3] != 0x00 || arbComm7[4] != 0x00)
                {
                    arbComm7[0] = 0xFF;
                    arbComm7[1] = 0x32;
                    arbComm7[2] = 0x13;
                    arbComm7[3] = 0x00;
                    arbComm7[4] = 0x00;
                    isFc5aSplFlag = true;
                }

                byte[] arbFC5aSPLComm7 = fasFC5ABookOld.CommunicationOptions7;
                if (arbFC5aSPLComm7[0] != 0x00 || arbFC5aSPLComm7[1] != 0x00)
                {
                    arbFC5aSPLComm7[0] = 0x00;
                    arbFC5aSPLComm7[1] = 0x00;
                    isFc5aSplFlag = true;
                }

                if (isFc5aSplFlag)
                {
                    strMessage = xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING");
                    strMessage = string.Format(strMessage, "7");
                    AddFASWarningToInfoWindow(strMessage);
                }
            }
            #endregion

            // The 10 ms refresh flag is cleared and reported only when set on the old book, as for
            // the brick source.
            if (fasFC5ABookOld.IsRefreshIn10msSelected)
            {
                fasFC4ANew.IsRefreshIn10msSelected = false;
                strMessage = xmlResourceManager.GetMLString(
                    "COMMUNICATION_REFRESH_WARNING",
                    "The setting for Communication Refresh for Port 3 through 7 has been lost.");
                AddFASWarningToInfoWindow(strMessage);
            }

            if (fasFC5ABookOld.IsClearDRsForSlaveAddresses)
            {
                // The flag is cleared on every path. The branch below picks the warning text, and
                // the second argument of each GetMLString call is passed along with the key.
                fasFC4ANew.IsClearDRsForSlaveAddresses = false;

                // This setting only exists on the FC5A-C16R2E, so it gets its own message.
                if (oldPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C16R2))
                {
                    strMessage = xmlResourceManager.GetMLString(
                        "CLEAR_DR_FOR_SLAVE_ADDRESS_WARNING_FC5AD12X1E_PLC",
                        "The setting of 'Clear slave numbers and IP address' has been lost.");
                }
                else
                {
                    strMessage = xmlResourceManager.GetMLString(
                        "CLEAR_DR_FOR_SLAVE_ADDRESS_WARNING",
                        "The setting of 'Clear slave numbers in D8100 and D8040 to D8044' has been lost.");
                }

                AddFASWarningToInfoWindow(strMessage);
            }
            // The 128 KB option is cleared with a warning whenever the old book had it set,
            // whatever the old model type.
            if (fasFC5ABookOld.Is128kbEnabled)
            {
                fasFC4ANew.Is128kbEnabled = false;
                strMessage = xmlResourceManager.GetMLString("IDS_FC5A_FAS_128KB_CONV");
                AddFASWarningToInfoWindow(strMessage);
            }

            // For an FC5A_C16R2 source, the Ethernet warning is always posted. The watchdog
            // setting is zeroed with a warning unless it was 4; at 4, the new object's own value
            // stays.
            if (oldPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C16R2))
            {
                strMessage = xmlResourceManager.GetMLString("IDS_FC5A_ALL_ETHERNET_SETTINGS_CONV");
                AddFASWarningToInfoWindow(strMessage);

                if (fasFC5ABookOld.WatchdogTimerSetting != 4)
                {
                    fasFC4ANew.WatchdogTimerSetting = 0x00;
                    strMessage = xmlResourceManager.GetMLString("FC5A_FAS_WDT_CONV");
                    AddFASWarningToInfoWindow(strMessage);
                }

                // The loop checks the first eight server connections and stops at the first with
                // pass-through over Modbus RTU enabled. However many are on, at most one warning
                // appears. It needs ServerConnections to hold at least eight entries, or the
                // indexer fails.
                for (int i = 0; i < 8; i++)
                {
                    if (fasFC5ABookOld.ServerConnections[i].PTOverModbusRTUEnabled)
                    {
                        strMessage = xmlResourceManager.GetMLString("IDS_FC5A_PT_OVER_MODBUS_RTU_CONV");
                        AddFASWarningToInfoWindow(strMessage);
                        break;
                    }
                }
            }

            // Same four ASInterfaceMaster bit clears and warnings as in the brick overload,
            // applied to the value copied from the book.
            if ((fasFC4ANew.ASInterfaceMaster & 0x80) != 0x00)
            {
                fasFC4ANew.ASInterfaceMaster &= 0x7F;
                strMessage = xmlResourceManager.GetMLString("EXTRA_REGISTER_WARNING");
                AddFASWarningToInfoWindow(strMessage);
            }
            if ((fasFC4ANew.ASInterfaceMaster & 0x40) != 0x00)
            {
                fasFC4ANew.ASInterfaceMaster &= 0xBF;
                strMessage = xmlResourceManager.GetMLString("CLOCK_CARTRIDGE_SETTING_WARNING");
                AddFASWarningToInfoWindow(strMessage);
            }
            if ((fasFC4ANew.ASInterfaceMaster & 0x10) != 0x00)
            {
                fasFC4ANew.ASInterfaceMaster &= 0xEF;
                strMessage = xmlResourceManager.GetMLString("ENDIAN_SETTING_WARNING");
                AddFASWarningToInfoWindow(strMessage);
            }
            if ((fasFC4ANew.ASInterfaceMaster & 0x08) != 0x00)
            {
                fasFC4ANew.ASInterfaceMaster &= 0xF7;
                strMessage = xmlResourceManager.GetMLString("FLASHING_MODE_SETTING_WARNING");
                AddFASWarningToInfoWindow(strMessage);
            }

            TransferKeyMatrixSettings(newPLC, oldPLC);

            // Memory Cartridge Download (FAS Index 00063h Bit 7) is the same except in FC5A
            // The value at Bit 6 will need to be transferred to Index 00063h Bit 6. This checks to see if
            // the Bit 7 is on and sets the new Bit 7 value. Also, check for Bit 7 and Bit 6 for the
            // new PLC. If it is not supported, clear the bits.
            // Conditions:
            // (a) Bit 7 On
            //     - set Bit 7 to be off and add warning  (b1), (b2-b4)
            //     - set Bit 7 to on  (c1), (c2-c4)
            // (b) Bit 7 is off and Bit 6 is on
            //     - set Bit 6 to be off and add warning  (b1), (b2-b4)
            //     - set Bit 6 to on with Bit 64 off (in User Program Protection Mode)  (c1), (c2-c4)
            fasFC4ANew.MemoryCatridgeDownload = 0x00;

            // (a)
            if ((fasFC5ABookOld.UserProgramProtectionMode & 0x80) > 0)
            {
                // MemoryCatridgeDownload is zeroed just before these checks, unlike in the brick
                // overload. The result holds only 0x80 when download was on and supported, and
                // 0x40 when upload prohibition was on and supported. Bit 0x80 of the copied
                // protection mode is always cleared.
                fasFC4ANew.UserProgramProtectionMode &= 0x7F;
                if (fasFC4ANew.IsMemoryCartridgeDownloadSupported() == false)
                {
                    strMessage = xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_DOWNLOAD_SETTING_INFORMATION_HAS_BEEN_LOST");
                    AddFASWarningToInfoWindow(strMessage);
                }
                else
                {
                    fasFC4ANew.MemoryCatridgeDownload |= 0x80;
                }
            }

            // (b)
            if ((fasFC5ABookOld.UserProgramProtectionMode & 0x04) > 0)
            {
                // Same upload rule as for the brick: unsupported clears 0x06 and bit 7 of the old
                // password's byte 0, supported clears 0x04 and sets 0x40 in
                // MemoryCatridgeDownload.
                if (fasFC4ANew.IsProhibitingUploadSupported() == false)
                {
                    fasFC4ANew.UserProgramProtectionMode &= 0xF9;

                    // delete the 56th bit
                    byte[] bThePassword = BitConverter.GetBytes(fasFC5ABookOld.UserProgramProtectionPassword);
                    bThePassword[0] = (byte)(bThePassword[0] & 0x7F);
                    fasFC4ANew.UserProgramProtectionPassword = BitConverter.ToUInt64(bThePassword, 0);

                    strMessage = xmlResourceManager.GetMLString("PROHIBITING_UPLOAD_SETTING_INFORMATION_HAS_BEEN_LOST");
                    AddFASWarningToInfoWindow(strMessage);
                }
                else
                {
                    fasFC4ANew.UserProgramProtectionMode &= 0xFB;
                    fasFC4ANew.MemoryCatridgeDownload |= 0x40;
                }
            }

            fasFC4ANew.DataMembersToFAS();

            return fasFC4ANew;
        }

        public IFunctionAreaSettings ModifyFAS(FAS_FC4A fasFC4ANew, IPlc newPLC, FAS_FC6A_Brick fasFC6ABrickOld,
            IPlc oldPLC)
        {
            fasFC4ANew.DataMembersToFAS();
            return fasFC4ANew;
        }

        /// <summary>
        /// Adjusts the expansion module list for the new model. Temperature control modules in a
        /// slot range are removed with a warning, then the module count is capped. The switch sets
        /// the range and the cap; its default label sits among the cases, but it is taken only when
        /// no case label matches.
        /// </summary>
        public void ModifyExpansionModuleInformation(IPlc newPLC, IPlc oldPLC,
            IExpansionModulesInfo expansionModulesInfo)
        {
            // Starting values are no removal, slots 0 to 6 and cap 1. The default branch does not
            // change the cap, so any model not named in a case ends with at most one module.
            bool remove = false;
            int startModuleIndex = 0;
            int lastModuleIndex = 6;
            int maxNumberofModules = 1;
            switch (newPLC.GetPLCType())
            {
                // FT1A_X24 scans only slots 4 to 6 for temperature modules and keeps up to 4
                // modules.
                case EnumPLCTypes.FT1A_X24:
                    remove = true;
                    startModuleIndex = 4;
                    lastModuleIndex = 6;
                    maxNumberofModules = 4;
                    break;

                default:
                    remove = true;
                    startModuleIndex = 0;
                    lastModuleIndex = 6;
                    break;
                // These three models skip the temperature-module scan, since remove stays false,
                // and keep up to 7 modules.
                case EnumPLCTypes.FC6A_R40T_DM:
                case EnumPLCTypes.FC6A_R40T_DR:
                case EnumPLCTypes.FC5A_C16R2:
                    maxNumberofModules = 7;
                    break;
            }

            if (remove)
            {
                // Inclusive loop: with start 4 and last 6, slots 4, 5 and 6 are checked. A
                // default-branch model checks all seven slots, 0 to 6.
                for (int ii = startModuleIndex; ii <= lastModuleIndex; ii++)
                {
                    // is it a temp module?
                    if (ExpansionModulesInfo.IsTemperatureControlModule(expansionModulesInfo.GetModuleType(ii)))
                    {
                        // remove it
                        expansionModulesInfo.SetModuleType(ii, MicroSmartExpansionModuleType.MODULE_NOT_INSTALLED);
                        // The warning shows the 1-based slot number, so slot index 4 is reported
                        // as 5. Each removed module posts its own warning.
                        AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("TEMP_MODULE_SETTINGS_CLEARED"), (ii + 1).ToString()));
                    }
                }
            }

            // The count is only lowered, never raised. Example: a list of 5 modules on a
            // default-branch model becomes 1, and on FT1A_X24 becomes 4.
            if (expansionModulesInfo.QuantityOfModules > maxNumberofModules)
            {
                expansionModulesInfo.QuantityOfModules = maxNumberofModules;
            }
        }

        /// <summary>
        /// Prunes the Modbus table to entries the new model keeps; the int keys are those
        /// ConvertModbusInfoFC5AtoFC6A treats as port numbers. First, unless both models are FT1A,
        /// keys 8 to 10 go for every target except FC5A_C16R2. Then the family pair decides whether
        /// to clear the table or drop further keys. The table is edited in place.
        /// </summary>
        public void ModifyModusInfo(IPlc newPLC, IPlc oldPLC, Hashtable htModbusInfo)
        {
            // True unless both old and new models are FT1A. The literal keys are ints, so only int
            // keys match the ContainsKey tests.
            if (!oldPLC.IsFT1A() || !newPLC.IsFT1A())
            {
                if (newPLC.GetPLCType() != EnumPLCTypes.FC5A_C16R2)
                {
                    if (htModbusInfo.ContainsKey(8))
                        htModbusInfo.Remove(8);
                    if (htModbusInfo.ContainsKey(9))
                        htModbusInfo.Remove(9);
                    if (htModbusInfo.ContainsKey(10))
                        htModbusInfo.Remove(10);
                }
            }

            // An FC4A or FC3A target keeps no Modbus entries at all, whatever the source.
            if (newPLC.IsFc4a() || newPLC.IsFc3a())
                htModbusInfo.Clear();
            else if (newPLC.IsFc5aBrick())
            {
                // For an FC5A brick target, an FC4A, FC3A or FT1A source is cleared. A book source
                // loses keys 6 and 7, and keys 3 to 5 too with an FC5A_D12 target. A brick source
                // loses keys 3 to 5 only with an FC5A_D12 target. So a book table with keys 1, 2,
                // 3, 6 and 8 moving to FC5A_D12 keeps 1 and 2.
                if (oldPLC.IsFc4a() || oldPLC.IsFc3a())
                    htModbusInfo.Clear();
                else if (oldPLC.IsFc5aBook())
                {
                    if (htModbusInfo.ContainsKey(6))
                        htModbusInfo.Remove(6);
                    if (htModbusInfo.ContainsKey(7))
                        htModbusInfo.Remove(7);

                    if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_D12)
                        || newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_D12))
                    {
                        if (htModbusInfo.ContainsKey(3))
                            htModbusInfo.Remove(3);
                        if (htModbusInfo.ContainsKey(4))
                            htModbusInfo.Remove(4);
                        if (htModbusInfo.ContainsKey(5))
                            htModbusInfo.Remove(5);
                    }
                }
                else if (oldPLC.IsFc5aBrick())
                {
                    if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_D12)
                        || newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_D12))
                    {
                        if (htModbusInfo.ContainsKey(3))
                            htModbusInfo.Remove(3);
                        if (htModbusInfo.ContainsKey(4))
                            htModbusInfo.Remove(4);
                        if (htModbusInfo.ContainsKey(5))
                            htModbusInfo.Remove(5);
                    }
                }
                else if (oldPLC.IsFT1A())
                {
                    // A conversion from an FT1A model to an FC5A brick cannot carry over any connections.
                    htModbusInfo.Clear();
                }
            }
            else if (oldPLC.IsFT1A() && newPLC.IsFT1A())
            {
                // Between FT1A models, only an FT1A_X12 target empties the table; any other FT1A
                // target keeps every entry, including keys 8 to 10, because the first pass skipped
                // FT1A pairs.
                if (newPLC.GetPLCType() == EnumPLCTypes.FT1A_X12)
                {
                    htModbusInfo.Clear();
                }
            }
            else if ((oldPLC.IsFT1A() && !newPLC.IsFT1A()) || (!oldPLC.IsFT1A() && newPLC.IsFT1A()))
            {
                // Reached only for targets not handled above. A move into or out of the FT1A
                // family empties the table.
                htModbusInfo.Clear();
            }

        }

        /// <summary>
        /// The Modbus info an FC6A model takes over from another FC6A model: both keep their ports
        /// under the same keys, so every entry is kept, each list copied.
        /// </summary>
        public Hashtable ConvertModbusInfoFC6AtoFC6A(IPlc newPLC, IPlc oldPLC, Hashtable htModbusInfo)
        {
            // Builds and returns a new table, leaving the input unchanged. Each value must be a
            // List<ushort> or the cast throws InvalidCastException. Each list is copied into a new
            // list, so edits to the result do not reach the input's lists.
            Hashtable converted = new Hashtable();
            foreach (DictionaryEntry entry in htModbusInfo)
            {
                converted[entry.Key] = new System.Collections.Generic.List<ushort>((System.Collections.Generic.List<ushort>)entry.Value);
            }
            return converted;
        }

        /// <summary>
        /// The Modbus info an FC6A model takes over from an FC5A (or older) model: port 1 and
        /// port 2 keep their keys. Ports 3 to 7 are the ports of FC5A communication modules, which
        /// are not carried over (the FC6A modules have ports of their own from 4), so their
        /// settings are dropped with a warning. ModifyModusInfo has already dropped the rest.
        /// </summary>
        public Hashtable ConvertModbusInfoFC5AtoFC6A(IPlc newPLC, IPlc oldPLC, Hashtable htModbusInfo)
        {
            Hashtable converted = new Hashtable();
            bool modulePortDropped = false;
            foreach (DictionaryEntry entry in htModbusInfo)
            {
                // Keys must be boxed ints or the unboxing cast throws. Example: keys 1, 2, 4 and 6
                // yield a table with 1 and 2 and a single warning.
                int port = (int)entry.Key;
                if (3 <= port && port <= 7)
                {
                    modulePortDropped = true;
                    continue;
                }
                // Kept entries get new lists as in the FC6A-to-FC6A conversion, so the returned
                // table shares no list with the input.
                converted[entry.Key] = new System.Collections.Generic.List<ushort>((System.Collections.Generic.List<ushort>)entry.Value);
            }
            // One warning covers all dropped ports, and none is posted when no key from 3 to 7 was
            // present.
            if (modulePortDropped)
            {
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("MODBUS_MODULE_PORT_SETTINGS_CLEARED",
                    "Modbus settings of the communication module ports (port 3 to 7) have been lost."));
            }
            return converted;
        }

        /// <summary>
        /// FC4A to FC5A brick conversion. Ranges are converted and stored without the byte casts
        /// the FC4A target needs. The brick's ports 3 to 6 and their options are set to reset
        /// values, reserved bytes are zeroed, and the FC4A MemoryCatridgeDownload bits move into
        /// the brick's protection mode.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Brick fasFC5ABrickNew, IPlc newPLC,
            FAS_FC4A fasFC4AOld, IPlc oldPLC)
        {
            this.ModifyCommonEntities(ref fasFC5ABrickNew, fasFC4AOld);

            UInt16 wFirstOperand = fasFC4AOld.InternalRelayFirstOperand;
            UInt16 wLastOperand = fasFC4AOld.InternalRelayLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.InternalRelay);
            fasFC5ABrickNew.InternalRelayFirstOperand = wFirstOperand;
            fasFC5ABrickNew.InternalRelayLastOperand = wLastOperand;

            wFirstOperand = fasFC4AOld.ShiftRegisterFirstOperand;
            wLastOperand = fasFC4AOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.ShiftRegister);
            // A counter or shift register default read from the FC4A as 0xFF, 0xFF arrives here as
            // 0xFFFF through the FC4A branch of ConvertKeepClearAddress and is stored at full
            // width.
            fasFC5ABrickNew.ShiftRegisterFirstOperand = wFirstOperand;
            fasFC5ABrickNew.ShiftRegisterLastOperand = wLastOperand;

            wFirstOperand = fasFC4AOld.CounterFirstOperand;
            wLastOperand = fasFC4AOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.Counter);
            fasFC5ABrickNew.CounterFirstOperand = wFirstOperand;
            fasFC5ABrickNew.CounterLastOperand = wLastOperand;

            wFirstOperand = fasFC4AOld.DataRegisterFirstOperand;
            wLastOperand = fasFC4AOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.DataRegister);
            fasFC5ABrickNew.DataRegisterFirstOperand = wFirstOperand;
            fasFC5ABrickNew.DataRegisterLastOperand = wLastOperand;

            fasFC5ABrickNew.SpecialInputGroup1 = fasFC4AOld.SpecialInputGroup1;
            fasFC5ABrickNew.SpecialInputGroup2 = fasFC4AOld.SpecialInputGroup2;
            fasFC5ABrickNew.SpecialInputGroup3 = fasFC4AOld.SpecialInputGroup3;
            fasFC5ABrickNew.SpecialInputGroup4 = fasFC4AOld.SpecialInputGroup4;

            // Same high-speed counter fix as in the FC4A to FC4A overload. It runs after the plain
            // copy of group 4, so its masked value overrides that copy, e.g. 0xD4 is stored as
            // 0xC0.
            if ((oldPLC.GetPLCType() == EnumPLCTypes.FC4A_24R)
                || (oldPLC.GetPLCType() == EnumPLCTypes.FC4A_32R)
                || (oldPLC.GetPLCType() == EnumPLCTypes.FC4A_40R))
            {
                if ((fasFC4AOld.SpecialInputGroup4 & 0XD0) == 0XD0)
                {
                    fasFC5ABrickNew.SpecialInputGroup4 = (byte) (fasFC4AOld.SpecialInputGroup4 & 0XEB);
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_WARNING"));
                }
            }

            // HSC comparison groups are copied from the FC4A unchanged.
            fasFC5ABrickNew.HSCComparisonOutputGroup1 = fasFC4AOld.HSCComparisonOutputGroup1;
            fasFC5ABrickNew.HSCComparisonOutputGroup2 = fasFC4AOld.HSCComparisonOutputGroup2;
            fasFC5ABrickNew.HSCComparisonOutputGroup3 = fasFC4AOld.HSCComparisonOutputGroup3;
            fasFC5ABrickNew.HSCComparisonOutputGroup4 = fasFC4AOld.HSCComparisonOutputGroup4;

            // Reset values for the brick's extra ports: settings 3 to 6 get these five bytes, and
            // options 3 to 5 get two zero bytes each. Nothing from the FC4A is read for these
            // ports, so no warning is posted.
            byte[] portFourFC5a = new byte[5] { 0xFF, 0x32, 0x13, 0x00, 0x00 };
            fasFC5ABrickNew.CommunicationSettingsPort3 = portFourFC5a;
            fasFC5ABrickNew.CommunicationSettingsPort4 = portFourFC5a;
            fasFC5ABrickNew.CommunicationSettingsPort5 = portFourFC5a;
            fasFC5ABrickNew.CommunicationSettingsPort6 = portFourFC5a;
            fasFC5ABrickNew.CommunicationOptions3 = new byte[2] { 0x00, 0x00 };
            fasFC5ABrickNew.CommunicationOptions4 = new byte[2] { 0x00, 0x00 };
            fasFC5ABrickNew.CommunicationOptions5 = new byte[2] { 0x00, 0x00 };

            // The refresh flag is copied from the FC4A as is.
            fasFC5ABrickNew.IsRefreshIn10msSelected = fasFC4AOld.IsRefreshIn10msSelected;

            // Eleven zero bytes fill the reserved block, so no stale reserved content stays in the
            // new settings.
            byte[] reservedFC5ABrick11 = new byte[11];
            fasFC5ABrickNew.Reserved11 = reservedFC5ABrick11;

            // FC4A MemoryCatridgeDownload bit 0x80 becomes protection mode bit 0x80, and bit 0x40
            // becomes 0x04, each only if the brick supports it. With both supported, 0xC0 adds
            // 0x84 to the mode copied from the FC4A.
            if ((fasFC4AOld.MemoryCatridgeDownload & 0x80) > 0)
            {
                if (fasFC5ABrickNew.IsMemoryCartridgeDownloadSupported() == false)
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_DOWNLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC5ABrickNew.UserProgramProtectionMode |= 0x80;
                }
            }

            if ((fasFC4AOld.MemoryCatridgeDownload & 0x40) > 0)
            {
                // An unsupported upload prohibition clears protection bits 0x04 and 0x02 and bit 7
                // of the password's byte 0, taken from the FC4A password, and posts a warning.
                if (fasFC5ABrickNew.IsProhibitingUploadSupported() == false)
                {
                    fasFC5ABrickNew.UserProgramProtectionMode &= 0xF9;

                    // delete the 56th bit
                    byte[] bThePassword = BitConverter.GetBytes(fasFC4AOld.UserProgramProtectionPassword);
                    bThePassword[0] = (byte) (bThePassword[0] & 0x7F);
                    fasFC5ABrickNew.UserProgramProtectionPassword = BitConverter.ToUInt64(bThePassword, 0);

                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("PROHIBITING_UPLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC5ABrickNew.UserProgramProtectionMode |= 0x04;
                }
            }

            fasFC5ABrickNew.DataMembersToFAS();

            return fasFC5ABrickNew;
        }

        /// <summary>
        /// FC5A brick to FC5A brick conversion. Everything is copied with range conversion for the
        /// target's limits. Only an FC5A_D12 target gets its refresh flag and ports 3 to 6 checked
        /// and reset; other brick targets copy them as they are.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Brick fasFC5ABrickNew, IPlc newPLC,
            FAS_FC5A_Brick fasFC5ABrickOld, IPlc oldPLC)
        {
            this.ModifyCommonEntities(ref fasFC5ABrickNew, fasFC5ABrickOld);

            UInt16 wFirstOperand = fasFC5ABrickOld.InternalRelayFirstOperand;
            UInt16 wLastOperand = fasFC5ABrickOld.InternalRelayLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.InternalRelay);
            fasFC5ABrickNew.InternalRelayFirstOperand = wFirstOperand;
            fasFC5ABrickNew.InternalRelayLastOperand = wLastOperand;

            wFirstOperand = fasFC5ABrickOld.ShiftRegisterFirstOperand;
            wLastOperand = fasFC5ABrickOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.ShiftRegister);
            fasFC5ABrickNew.ShiftRegisterFirstOperand = wFirstOperand;
            fasFC5ABrickNew.ShiftRegisterLastOperand = wLastOperand;

            wFirstOperand = fasFC5ABrickOld.CounterFirstOperand;
            wLastOperand = fasFC5ABrickOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.Counter);
            fasFC5ABrickNew.CounterFirstOperand = wFirstOperand;
            fasFC5ABrickNew.CounterLastOperand = wLastOperand;

            wFirstOperand = fasFC5ABrickOld.DataRegisterFirstOperand;
            wLastOperand = fasFC5ABrickOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.DataRegister);
            fasFC5ABrickNew.DataRegisterFirstOperand = wFirstOperand;
            fasFC5ABrickNew.DataRegisterLastOperand = wLastOperand;

            fasFC5ABrickNew.SpecialInputGroup1 = fasFC5ABrickOld.SpecialInputGroup1;
            fasFC5ABrickNew.SpecialInputGroup2 = fasFC5ABrickOld.SpecialInputGroup2;
            fasFC5ABrickNew.SpecialInputGroup3 = fasFC5ABrickOld.SpecialInputGroup3;
            fasFC5ABrickNew.SpecialInputGroup4 = fasFC5ABrickOld.SpecialInputGroup4;

            fasFC5ABrickNew.HSCComparisonOutputGroup1 = fasFC5ABrickOld.HSCComparisonOutputGroup1;
            fasFC5ABrickNew.HSCComparisonOutputGroup2 = fasFC5ABrickOld.HSCComparisonOutputGroup2;
            fasFC5ABrickNew.HSCComparisonOutputGroup3 = fasFC5ABrickOld.HSCComparisonOutputGroup3;
            fasFC5ABrickNew.HSCComparisonOutputGroup4 = fasFC5ABrickOld.HSCComparisonOutputGroup4;

            // The same type is tested twice, so only FC5A_D12 takes this branch.
            if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_D12)
                || newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_D12))
            {
                #region Ports 3 - 6
                // The refresh flag is cleared with a warning only if the old brick had it on. When
                // it was off, the new object's own value stays, since this branch does not copy
                // it.
                if (fasFC5ABrickOld.IsRefreshIn10msSelected)
                {
                    fasFC5ABrickNew.IsRefreshIn10msSelected = false;
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString(
                        "COMMUNICATION_REFRESH_WARNING",
                        "The setting for Communication Refresh for Port 3 through 7 has been lost."));
                }

                // Warning for Port 3
                bool isWarning = false;
                // Ports 3 to 5: the five setting bytes must match the reset pattern and the two
                // option bytes must be zero. Otherwise the reset values go to the new brick, and
                // one warning per port is posted. Matching settings are copied from the old brick.
                byte[] arbComm3 = fasFC5ABrickOld.CommunicationSettingsPort3;
                if (arbComm3[0] != 0xFF || arbComm3[1] != 0x32 || arbComm3[2] != 0x13 ||
                    arbComm3[3] != 0x00 || arbComm3[4] != 0x00)
                {
                    arbComm3[0] = 0xFF;
                    arbComm3[1] = 0x32;
                    arbComm3[2] = 0x13;
                    arbComm3[3] = 0x00;
                    arbComm3[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort3 = arbComm3;
                    isWarning = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort3 = fasFC5ABrickOld.CommunicationSettingsPort3;
                }

                // When the options are already zero, nothing is assigned, so the new brick keeps
                // its own option bytes for that port.
                byte[] arbComm3Options = fasFC5ABrickOld.CommunicationOptions3;
                if ((arbComm3Options[0] != 0x00) || (arbComm3Options[1] != 0x00))
                {
                    arbComm3Options[0] = 0x00;
                    arbComm3Options[1] = 0x00;
                    fasFC5ABrickNew.CommunicationOptions3 = arbComm3Options;                        
                    isWarning = true;
                }
                if (isWarning)
                {
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "3"));
                }

                // Warning for Port 4
                isWarning = false;
                byte[] arbComm4 = fasFC5ABrickOld.CommunicationSettingsPort4;
                if (arbComm4[0] != 0xFF || arbComm4[1] != 0x32 || arbComm4[2] != 0x13 ||
                    arbComm4[3] != 0x00 || arbComm4[4] != 0x00)
                {
                    arbComm4[0] = 0xFF;
                    arbComm4[1] = 0x32;
                    arbComm4[2] = 0x13;
                    arbComm4[3] = 0x00;
                    arbComm4[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort4 = arbComm4;
                    isWarning = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort4 = fasFC5ABrickOld.CommunicationSettingsPort4;
                }

                byte[] arbComm4Options = fasFC5ABrickOld.CommunicationOptions4;
                if ((arbComm4Options[0] != 0x00) || (arbComm4Options[1] != 0x00))
                {
                    arbComm4Options[0] = 0x00;
                    arbComm4Options[1] = 0x00;
                    fasFC5ABrickNew.CommunicationOptions4 = arbComm4Options;
                    isWarning = true;
                }

                if (isWarning)
                {
                    AddFASWarningToInfoWindow(string.Format(
                        xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "4"));
                }

                // Warning for Port 5
                isWarning = false;
                byte[] arbComm5 = fasFC5ABrickOld.CommunicationSettingsPort5;
                if (arbComm5[0] != 0xFF || arbComm5[1] != 0x32 || arbComm5[2] != 0x13 ||
                    arbComm5[3] != 0x00 || arbComm5[4] != 0x00)
                {
                    arbComm5[0] = 0xFF;
                    arbComm5[1] = 0x32;
                    arbComm5[2] = 0x13;
                    arbComm5[3] = 0x00;
                    arbComm5[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort5 = arbComm5;
                    isWarning = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort5 = fasFC5ABrickOld.CommunicationSettingsPort5;
                }

                byte[] arbComm5Options = fasFC5ABrickOld.CommunicationOptions5;
                if ((arbComm5Options[0] != 0x00) || (arbComm5Options[1] != 0x00))
                {
                    arbComm5Options[0] = 0x00;
                    arbComm5Options[1] = 0x00;
                    fasFC5ABrickNew.CommunicationOptions5 = arbComm5Options;
                    isWarning = true;
                }

                if (isWarning)
                {
                    AddFASWarningToInfoWindow(string.Format(
                        xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "5"));
                }

                // Warning for Port 6
                isWarning = false;
                // Port 6 has no options to test. A port 6 that differs from the pattern is always
                // reset, but the warning needs at least one non-zero byte. So an all-zero port 6
                // is reset silently, while 0xFF 0x32 0x11 0x00 0x00 is reset with a warning.
                byte[] arbComm6 = fasFC5ABrickOld.CommunicationSettingsPort6;
                if (arbComm6[0] != 0xFF || arbComm6[1] != 0x32 || arbComm6[2] != 0x13 ||
                    arbComm6[3] != 0x00 || arbComm6[4] != 0x00)
                {
                    if ((arbComm6[0] != 0x00) || (arbComm6[1] != 0x00) || (arbComm6[2] != 0x00) ||
                         (arbComm6[3] != 0x00) || (arbComm6[4] != 0x00))
                    {
                        isWarning = true;
                    }
                    
                    arbComm6[0] = 0xFF;
                    arbComm6[1] = 0x32;
                    arbComm6[2] = 0x13;
                    arbComm6[3] = 0x00;
                    arbComm6[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort6 = arbComm6;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort6 = fasFC5ABrickOld.CommunicationSettingsPort6;
                }

                if (isWarning)
                {
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "6"));
                }
                #endregion
            }
            else
            {
                // Any other brick target copies the refresh flag, settings 3 to 6 and options 3 to
                // 5 from the old brick unchanged, with no warnings.
                fasFC5ABrickNew.IsRefreshIn10msSelected = fasFC5ABrickOld.IsRefreshIn10msSelected;
                fasFC5ABrickNew.CommunicationSettingsPort3 = fasFC5ABrickOld.CommunicationSettingsPort3;
                fasFC5ABrickNew.CommunicationSettingsPort4 = fasFC5ABrickOld.CommunicationSettingsPort4;
                fasFC5ABrickNew.CommunicationSettingsPort5 = fasFC5ABrickOld.CommunicationSettingsPort5;
                fasFC5ABrickNew.CommunicationSettingsPort6 = fasFC5ABrickOld.CommunicationSettingsPort6;
                fasFC5ABrickNew.CommunicationOptions3 = fasFC5ABrickOld.CommunicationOptions3;
                fasFC5ABrickNew.CommunicationOptions4 = fasFC5ABrickOld.CommunicationOptions4;
                fasFC5ABrickNew.CommunicationOptions5 = fasFC5ABrickOld.CommunicationOptions5;
            }
            // The slave-address flag is copied for every brick target, including FC5A_D12.
            fasFC5ABrickNew.IsClearDRsForSlaveAddresses = fasFC5ABrickOld.IsClearDRsForSlaveAddresses;

            // Eleven zero bytes replace the reserved block, as in the FC4A to brick overload.
            byte[] reservedFC5ABrick11 = new byte[11];
            fasFC5ABrickNew.Reserved11 = reservedFC5ABrick11;

            // Memory Cartridge Download (FAS Index 00063h Bit 7) is the same except in FC5A
            // The value at Bit 6 will need to be transferred to Index 00063h Bit 2 (64). This checks to see if
            // the Bit 7 is on and sets the new Bit 7 value. Also, check for Bit 7 and Bit 6 for the
            // new PLC. If it is not supported, clear the bits.
            // Conditions:
            // (a) Bit 7 On
            //     - set Bit 7 to be off and add warning  (b1), (b2-b4)
            //     - set Bit 7 to on  (c1), (c2-c4)
            // (b) Bit 7 is off and Bit 6 is on
            //     - set Bit 6 to be off and add warning  (b1), (b2-b4)
            //     - set Bit 6 to on with Bit 64 off (in User Program Protection Mode)  (c1), (c2-c4)
            if ((fasFC5ABrickOld.UserProgramProtectionMode & 0x80) > 0)
            {
                // Both bricks keep these bits in the protection mode copied by
                // ModifyCommonEntities, so when supported the OR below changes nothing. When
                // download is not supported, only a warning is posted.
                if (fasFC5ABrickNew.IsMemoryCartridgeDownloadSupported() == false)
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_DOWNLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC5ABrickNew.UserProgramProtectionMode |= 0x80;
                }
            }

            if ((fasFC5ABrickOld.UserProgramProtectionMode & 0x04) > 0)
            {
                // An unsupported upload prohibition clears bits 0x04 and 0x02 and bit 7 of byte 0
                // of the old brick's password.
                if (fasFC5ABrickNew.IsProhibitingUploadSupported() == false)
                {
                    fasFC5ABrickNew.UserProgramProtectionMode &= 0xF9;

                    // delete the 56th bit
                    byte[] bThePassword = BitConverter.GetBytes(fasFC5ABrickOld.UserProgramProtectionPassword);
                    bThePassword[0] = (byte)(bThePassword[0] & 0x7F);
                    fasFC5ABrickNew.UserProgramProtectionPassword = BitConverter.ToUInt64(bThePassword, 0);

                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("PROHIBITING_UPLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC5ABrickNew.UserProgramProtectionMode |= 0x04;
                }
            }

            fasFC5ABrickNew.DataMembersToFAS();

            return fasFC5ABrickNew;
        }

        /// <summary>
        /// ConvertFASC5ABookToBrickSettings
        /// </summary>
        /// <param name="fasFC5ABrickNew"></param>
        /// <param name="newPLC"></param>
        /// <param name="fasFC5ABookOld"></param>
        /// <param name="oldPLC"></param>
        /// <returns></returns>
        public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Brick fasFC5ABrickNew, IPlc newPLC,
            FAS_FC5A_Book fasFC5ABookOld, IPlc oldPLC)
        {
            // Book to brick conversion. The common copy also brings over the book's raw byte 92
            // and SystemVersion; ranges are then converted to the brick's limits.
            this.ModifyCommonEntities(ref fasFC5ABrickNew, fasFC5ABookOld);

            UInt16 wFirstOperand = fasFC5ABookOld.InternalRelayFirstOperand;
            UInt16 wLastOperand = fasFC5ABookOld.InternalRelayLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.InternalRelay);
            fasFC5ABrickNew.InternalRelayFirstOperand = wFirstOperand;
            fasFC5ABrickNew.InternalRelayLastOperand = wLastOperand;

            wFirstOperand = fasFC5ABookOld.ShiftRegisterFirstOperand;
            wLastOperand = fasFC5ABookOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.ShiftRegister);
            fasFC5ABrickNew.ShiftRegisterFirstOperand = wFirstOperand;
            fasFC5ABrickNew.ShiftRegisterLastOperand = wLastOperand;

            wFirstOperand = fasFC5ABookOld.CounterFirstOperand;
            wLastOperand = fasFC5ABookOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.Counter);
            fasFC5ABrickNew.CounterFirstOperand = wFirstOperand;
            fasFC5ABrickNew.CounterLastOperand = wLastOperand;

            wFirstOperand = fasFC5ABookOld.DataRegisterFirstOperand;
            wLastOperand = fasFC5ABookOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.DataRegister);
            fasFC5ABrickNew.DataRegisterFirstOperand = wFirstOperand;
            fasFC5ABrickNew.DataRegisterLastOperand = wLastOperand;

            // Same special input rule as in the book to FC4A overload: byte 0 with bits 0x80 and
            // 0x40 both set zeroes the group with a warning, and the HSC output becomes 0xFF on
            // every path.
            byte[] arbSpecialInput = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup1);
            if (((arbSpecialInput[0] & 0xC0) == 0xC0))
            {
                fasFC5ABrickNew.SpecialInputGroup1 = 0x00;
                fasFC5ABrickNew.HSCComparisonOutputGroup1 = 0xFF;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "1"));
            }
            else
            {
                fasFC5ABrickNew.SpecialInputGroup1 = arbSpecialInput[0];
                fasFC5ABrickNew.HSCComparisonOutputGroup1 = 0xFF;
            }

            byte[] arbSpecialInput2 = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup2);
            if (((arbSpecialInput2[0] & 0xC0) == 0xC0))
            {
                fasFC5ABrickNew.SpecialInputGroup2 = 0x00;
                fasFC5ABrickNew.HSCComparisonOutputGroup2 = 0xFF;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "2"));
            }
            else
            {
                fasFC5ABrickNew.SpecialInputGroup2 = arbSpecialInput2[0];
                fasFC5ABrickNew.HSCComparisonOutputGroup2 = 0xFF;
            }

            byte[] arbSpecialInput3 = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup3);
            if (((arbSpecialInput3[0] & 0xC0) == 0xC0))
            {
                fasFC5ABrickNew.SpecialInputGroup3 = 0x00;
                fasFC5ABrickNew.HSCComparisonOutputGroup3 = 0xFF;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "3"));
            }
            else
            {
                fasFC5ABrickNew.SpecialInputGroup3 = arbSpecialInput3[0];
                fasFC5ABrickNew.HSCComparisonOutputGroup3 = 0xFF;
            }

            byte[] arbSpecialInput4 = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup4);
            if (((arbSpecialInput4[0] & 0xC0) == 0xC0))
            {
                fasFC5ABrickNew.SpecialInputGroup4 = 0x00;
                fasFC5ABrickNew.HSCComparisonOutputGroup4 = 0xFF;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "4"));
            }
            else
            {
                fasFC5ABrickNew.SpecialInputGroup4 = arbSpecialInput4[0];
                fasFC5ABrickNew.HSCComparisonOutputGroup4 = 0xFF;
            }

            // Only bit 0x80 of ASInterfaceMaster is cleared for a brick target; the other bits
            // copied from the book stay as they are.
            if ((fasFC5ABrickNew.ASInterfaceMaster & 0x80) != 0x00)
            {
                fasFC5ABrickNew.ASInterfaceMaster &= 0x7F;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString(
                    "EXTRA_REGISTER_WARNING"));
            }

            // For an FC5A_C16R2 source, if all three low bits of port 2's byte 2 are set, byte 2
            // is replaced whole by 0x13 with a warning, so 0x37 becomes 0x13 and its upper bits go
            // too. Any other code keeps the copy from ModifyCommonEntities.
            if (oldPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C16R2))
            {
                byte[] bConvertionPortTwo = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort2);
                if ((bConvertionPortTwo[2] & 0x07) == 0x07)
                {
                    bConvertionPortTwo[2] = 0x13;
                    fasFC5ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(bConvertionPortTwo, 0);
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "2"));
                }
            }

            // The same type is tested twice, so only an FC5A_D12 target checks the refresh flag
            // and ports 3 to 5 here.
            if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_D12) 
                || newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_D12))
            {
                #region Ports 3 - 6
                if (fasFC5ABookOld.IsRefreshIn10msSelected)
                {
                    fasFC5ABrickNew.IsRefreshIn10msSelected = false;
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString(
                        "COMMUNICATION_REFRESH_WARNING", 
                        "The setting for Communication Refresh for Port 3 through 7 has been lost."));
                }

                // Warning for Port 3
                bool isWarning = false;
                // Same five-byte and two-byte test as in the brick to brick overload, but a
                // matching options array is also copied over, so both settings and options come
                // from the book on every path.
                byte[] arbComm3 = fasFC5ABookOld.CommunicationSettingsPort3;
                if (arbComm3[0] != 0xFF || arbComm3[1] != 0x32 || arbComm3[2] != 0x13 ||
                    arbComm3[3] != 0x00 || arbComm3[4] != 0x00)
                {
                    arbComm3[0] = 0xFF;
                    arbComm3[1] = 0x32;
                    arbComm3[2] = 0x13;
                    arbComm3[3] = 0x00;
                    arbComm3[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort3 = arbComm3;
                    isWarning = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort3 = fasFC5ABookOld.CommunicationSettingsPort3;
                }

                byte[] arbComm3Options = fasFC5ABookOld.CommunicationOptions3;
                if ((arbComm3Options[0] != 0x00) || (arbComm3Options[1] != 0x00))
                {
                    arbComm3Options[0] = 0x00;
                    arbComm3Options[1] = 0x00;
                    fasFC5ABrickNew.CommunicationOptions3 = arbComm3Options;
                    isWarning = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationOptions3 = fasFC5ABookOld.CommunicationOptions3;
                }

                if (isWarning)
                {
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "3"));
                }



                // Warning for Port 4
                isWarning = false;
                byte[] arbComm4 = fasFC5ABookOld.CommunicationSettingsPort4;
                if (arbComm4[0] != 0xFF || arbComm4[1] != 0x32 || arbComm4[2] != 0x13 ||
                    arbComm4[3] != 0x00 || arbComm4[4] != 0x00)
                {
                    arbComm4[0] = 0xFF;
                    arbComm4[1] = 0x32;
                    arbComm4[2] = 0x13;
                    arbComm4[3] = 0x00;
                    arbComm4[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort4 = arbComm4;
                    isWarning = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort4 = fasFC5ABookOld.CommunicationSettingsPort4;
                }

                byte[] arbComm4Options = fasFC5ABookOld.CommunicationOptions4;
                if ((arbComm4Options[0] != 0x00) || (arbComm4Options[1] != 0x00))
                {
                    arbComm4Options[0] = 0x00;
                    arbComm4Options[1] = 0x00;
                    fasFC5ABrickNew.CommunicationOptions4 = arbComm4Options;
                    isWarning = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationOptions4 = fasFC5ABookOld.CommunicationOptions4;
                }

                if (isWarning)
                {
                    AddFASWarningToInfoWindow(string.Format(
                        xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "4"));
                }


                // Warning for Port 5
                isWarning = false;
                byte[] arbComm5 = fasFC5ABookOld.CommunicationSettingsPort5;
                if (arbComm5[0] != 0xFF || arbComm5[1] != 0x32 || arbComm5[2] != 0x13 ||
                    arbComm5[3] != 0x00 || arbComm5[4] != 0x00)
                {
                    arbComm5[0] = 0xFF;
                    arbComm5[1] = 0x32;
                    arbComm5[2] = 0x13;
                    arbComm5[3] = 0x00;
                    arbComm5[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort5 = arbComm5;
                    isWarning = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort5 = fasFC5ABookOld.CommunicationSettingsPort5;
                }

                byte[] arbComm5Options = fasFC5ABookOld.CommunicationOptions5;
                if ((arbComm5Options[0] != 0x00) || (arbComm5Options[1] != 0x00))
                {
                    arbComm5Options[0] = 0x00;
                    arbComm5Options[1] = 0x00;
                    fasFC5ABrickNew.CommunicationOptions5 = arbComm5Options;
                    isWarning = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationOptions5 = fasFC5ABookOld.CommunicationOptions5;
                }

                if (isWarning)
                {
                    AddFASWarningToInfoWindow(string.Format(
                        xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "5"));
                }
                #endregion
            }
            else
            {
                // Any other brick target takes ports 3 to 5, their options and the refresh flag
                // from the book unchanged.
                fasFC5ABrickNew.CommunicationSettingsPort3 = fasFC5ABookOld.CommunicationSettingsPort3;
                fasFC5ABrickNew.CommunicationSettingsPort4 = fasFC5ABookOld.CommunicationSettingsPort4;
                fasFC5ABrickNew.CommunicationSettingsPort5 = fasFC5ABookOld.CommunicationSettingsPort5;
                fasFC5ABrickNew.CommunicationOptions3 = fasFC5ABookOld.CommunicationOptions3;
                fasFC5ABrickNew.CommunicationOptions4 = fasFC5ABookOld.CommunicationOptions4;
                fasFC5ABrickNew.CommunicationOptions5 = fasFC5ABookOld.CommunicationOptions5;
                fasFC5ABrickNew.IsRefreshIn10msSelected = fasFC5ABookOld.IsRefreshIn10msSelected;
            }

            #region Ports 6 -7
            {
                // Runs for every target. The slave-address flag is copied, and book ports 6 and 7
                // each post a warning when their settings or options differ from the reset values.
                // Port 6 settings are copied to the brick only when they already match the
                // pattern.
                fasFC5ABrickNew.IsClearDRsForSlaveAddresses = fasFC5ABookOld.IsClearDRsForSlaveAddresses;

                bool isWarning = false;
                byte[] arbComm6 = fasFC5ABookOld.CommunicationSettingsPort6;
                if (arbComm6[0] != 0xFF || arbComm6[1] != 0x32 || arbComm6[2] != 0x13 ||
                    arbComm6[3] != 0x00 || arbComm6[4] != 0x00)
                {
                    arbComm6[0] = 0xFF;
                    arbComm6[1] = 0x32;
                    arbComm6[2] = 0x13;
                    arbComm6[3] = 0x00;
                    arbComm6[4] = 0x00;
                    isWarning = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort6 = fasFC5ABookOld.CommunicationSettingsPort6;
                }

                byte[] arbFC5aSPLComm6 = fasFC5ABookOld.CommunicationOptions6;
                if (arbFC5aSPLComm6[0] != 0x00 || arbFC5aSPLComm6[1] != 0x00)
                {
                    arbFC5aSPLComm6[0] = 0x00;
                    arbFC5aSPLComm6[1] = 0x00;
                    isWarning = true;
                }

                if (isWarning)
                {
                    AddFASWarningToInfoWindow(string.Format(
                        xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "6"));
                }


                isWarning = false;
                byte[] arbComm7 = fasFC5ABookOld.CommunicationSettingsPort7;
                if (arbComm7[0] != 0xFF || arbComm7[1] != 0x32 || arbComm7[2] != 0x13 ||
                    arbComm7[3] != 0x00 || arbComm7[4] != 0x00)
                {
                    arbComm7[0] = 0xFF;
                    arbComm7[1] = 0x32;
                    arbComm7[2] = 0x13;
                    arbComm7[3] = 0x00;
                    arbComm7[4] = 0x00;
                    isWarning = true;
                }

                byte[] arbFC5aSPLComm7 = fasFC5ABookOld.CommunicationOptions7;
                if (arbFC5aSPLComm7[0] != 0x00 || arbFC5aSPLComm7[1] != 0x00)
                {
                    arbFC5aSPLComm7[0] = 0x00;
                    arbFC5aSPLComm7[1] = 0x00;
                    isWarning = true;
                }

                if (isWarning)
                {
                    AddFASWarningToInfoWindow(string.Format(
                        xmlResourceManager.GetMLString(
                            "COMMUNICATION_SETTING_WARNING"), "7"));
                }
            }
            #endregion

            // Same 128 KB clearing and warning as in the book to FC4A overload.
            if (fasFC5ABookOld.Is128kbEnabled)
            {
                fasFC5ABrickNew.Is128kbEnabled = false;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_FC5A_FAS_128KB_CONV"));
            }

            // Same FC5A_C16R2 reporting as in the book to FC4A overload: the Ethernet warning is
            // always posted, and the watchdog is zeroed unless it was 4. At most one pass-through
            // warning comes from the first eight server connections.
            if (oldPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C16R2))
            {
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_FC5A_ALL_ETHERNET_SETTINGS_CONV"));

                if (fasFC5ABookOld.WatchdogTimerSetting != 4)
                {
                    fasFC5ABrickNew.WatchdogTimerSetting = 0x00;
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("FC5A_FAS_WDT_CONV"));
                }

                for (int i = 0; i < 8; i++)
                {
                    if (fasFC5ABookOld.ServerConnections[i].PTOverModbusRTUEnabled)
                    {
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_FC5A_PT_OVER_MODBUS_RTU_CONV"));
                        break;
                    }
                }
            }

            // Reserved bytes are zeroed after all port handling, so nothing above can leave old
            // content there.
            byte[] reservedFC5ABrick11 = new byte[11];
            fasFC5ABrickNew.Reserved11 = reservedFC5ABrick11;

            // Memory Cartridge Download (FAS Index 00063h Bit 7) is the same except in FC5A
            // The value at Bit 6 will need to be transferred to Index 00063h Bit 6. This checks to see if
            // the Bit 7 is on and sets the new Bit 7 value. Also, check for Bit 7 and Bit 6 for the
            // new PLC. If it is not supported, clear the bits.
            // Conditions:
            // (a) Bit 7 On
            //     - set Bit 7 to be off and add warning  (b1), (b2-b4)
            //     - set Bit 7 to on  (c1), (c2-c4)
            // (b) Bit 7 is off and Bit 6 is on
            //     - set Bit 6 to be off and add warning  (b1), (b2-b4)
            //     - set Bit 6 to on with Bit 64 off (in User Program Protection Mode)  (c1), (c2-c4)
            if ((fasFC5ABookOld.UserProgramProtectionMode & 0x80) > 0)
            {
                // The book and brick both keep these bits in the copied protection mode. When
                // supported, the OR below changes nothing; when not supported, only a warning is
                // posted.
                if (fasFC5ABrickNew.IsMemoryCartridgeDownloadSupported() == false)
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_DOWNLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC5ABrickNew.UserProgramProtectionMode |= 0x80;
                }
            }

            if ((fasFC5ABookOld.UserProgramProtectionMode & 0x04) > 0)
            {
                if (fasFC5ABrickNew.IsProhibitingUploadSupported() == false)
                {
                    // An unsupported upload prohibition clears bits 0x04 and 0x02 and bit 7 of
                    // byte 0 of the book's password.
                    fasFC5ABrickNew.UserProgramProtectionMode &= 0xF9;

                    // delete the 56th bit
                    byte[] bThePassword = BitConverter.GetBytes(fasFC5ABookOld.UserProgramProtectionPassword);
                    bThePassword[0] = (byte)(bThePassword[0] & 0x7F);
                    fasFC5ABrickNew.UserProgramProtectionPassword = BitConverter.ToUInt64(bThePassword, 0);

                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("PROHIBITING_UPLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC5ABrickNew.UserProgramProtectionMode |= 0x04;
                }
            }

            TransferKeyMatrixSettings(newPLC, oldPLC);

            // In this overload the key matrix transfer runs after the protection bits and just
            // before serialization.
            fasFC5ABrickNew.DataMembersToFAS();

            return fasFC5ABrickNew;
        }

        /// <summary>
        /// ConvertFASFC6ABrickToBrickSettings
        /// </summary>
        /// <param name="fasFC5ABrickNew"></param>
        /// <param name="newPLC"></param>
        /// <param name="fasFC6ABrickOld"></param>
        /// <param name="oldPLC"></param>
        /// <returns></returns>
        public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Brick fasFC5ABrickNew, IPlc newPLC, FAS_FC6A_Brick fasFC6ABrickOld,
            IPlc oldPLC)
        {
            fasFC5ABrickNew.DataMembersToFAS();
            return fasFC5ABrickNew;
        }

        /// <summary>
        /// FC4A to FC5A book conversion. ProcessSpecialInputHSCOutput expands each FC4A special
        /// input byte and HSC comparison byte into the book's 32-bit group and 64-bit
        /// overflow/underflow output. Extra ports are set to reset values, and an FC5A_C16R2 target
        /// gets port 1, port 2 and ASInterfaceMaster handling.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Book fasFC5ABookNew, IPlc newPLC,
            FAS_FC4A fasFC4AOld, IPlc oldPLC)
        {
            this.ModifyCommonEntities(ref fasFC5ABookNew, fasFC4AOld);

            UInt16 wFirstOperand = fasFC4AOld.InternalRelayFirstOperand;
            UInt16 wLastOperand = fasFC4AOld.InternalRelayLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.InternalRelay);
            fasFC5ABookNew.InternalRelayFirstOperand = wFirstOperand;
            fasFC5ABookNew.InternalRelayLastOperand = wLastOperand;

            wFirstOperand = fasFC4AOld.ShiftRegisterFirstOperand;
            wLastOperand = fasFC4AOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.ShiftRegister);
            fasFC5ABookNew.ShiftRegisterFirstOperand = wFirstOperand;
            fasFC5ABookNew.ShiftRegisterLastOperand = wLastOperand;

            wFirstOperand = fasFC4AOld.CounterFirstOperand;
            wLastOperand = fasFC4AOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.Counter);
            fasFC5ABookNew.CounterFirstOperand = wFirstOperand;
            fasFC5ABookNew.CounterLastOperand = wLastOperand;

            wFirstOperand = fasFC4AOld.DataRegisterFirstOperand;
            wLastOperand = fasFC4AOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.DataRegister);
            fasFC5ABookNew.DataRegisterFirstOperand = wFirstOperand;
            fasFC5ABookNew.DataRegisterLastOperand = wLastOperand;

            // The two locals are reused for all four groups. ProcessSpecialInputHSCOutput
            // overwrites both on every call, so no value carries from one group to the next.
            uint specialInput = 0x00;
            ulong hscOutput = 0x00;
            ProcessSpecialInputHSCOutput(fasFC4AOld.SpecialInputGroup1,
                fasFC4AOld.HSCComparisonOutputGroup1, ref specialInput, ref hscOutput);
            fasFC5ABookNew.SpecialInputGroup1 = specialInput;
            fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup1 = hscOutput;

            ProcessSpecialInputHSCOutput(fasFC4AOld.SpecialInputGroup2,
                fasFC4AOld.HSCComparisonOutputGroup2, ref specialInput, ref hscOutput);
            fasFC5ABookNew.SpecialInputGroup2 = specialInput;
            fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup2 = hscOutput;

            ProcessSpecialInputHSCOutput(fasFC4AOld.SpecialInputGroup3,
                fasFC4AOld.HSCComparisonOutputGroup3, ref specialInput, ref hscOutput);
            fasFC5ABookNew.SpecialInputGroup3 = specialInput;
            fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup3 = hscOutput;

            ProcessSpecialInputHSCOutput(fasFC4AOld.SpecialInputGroup4,
                fasFC4AOld.HSCComparisonOutputGroup4, ref specialInput, ref hscOutput);
            fasFC5ABookNew.SpecialInputGroup4 = specialInput;
            fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup4 = hscOutput;

            byte[] reservedInterruptCatchHSC = new byte[8]
                {0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF};
            // Eight 0xFF bytes give 0xFFFFFFFFFFFFFFFF in either byte order.
            fasFC5ABookNew.ReservedInterruptCatchHSC = BitConverter.ToUInt64(reservedInterruptCatchHSC, 0);

            // Settings for ports 3 to 9 get the five-byte reset pattern, and options 3 to 7 get
            // two zero bytes each, with no warning.
            byte[] portFourFC5a = new byte[5] { 0xFF, 0x32, 0x13, 0x00, 0x00 };
            fasFC5ABookNew.CommunicationSettingsPort3 = portFourFC5a;
            fasFC5ABookNew.CommunicationSettingsPort4 = portFourFC5a;
            fasFC5ABookNew.CommunicationSettingsPort5 = portFourFC5a;
            fasFC5ABookNew.CommunicationSettingsPort6 = portFourFC5a;
            fasFC5ABookNew.CommunicationSettingsPort7 = portFourFC5a;
            fasFC5ABookNew.CommunicationSettingsPort8 = portFourFC5a;
            fasFC5ABookNew.CommunicationSettingsPort9 = portFourFC5a;
            fasFC5ABookNew.CommunicationOptions3 = new byte[2] { 0x00, 0x00 };
            fasFC5ABookNew.CommunicationOptions4 = new byte[2] { 0x00, 0x00 };
            fasFC5ABookNew.CommunicationOptions5 = new byte[2] { 0x00, 0x00 };
            fasFC5ABookNew.CommunicationOptions6 = new byte[2] { 0x00, 0x00 };
            fasFC5ABookNew.CommunicationOptions7 = new byte[2] { 0x00, 0x00 };

            // The refresh flag is copied from the FC4A unchanged.
            fasFC5ABookNew.IsRefreshIn10msSelected = fasFC4AOld.IsRefreshIn10msSelected;

            // Only for an FC5A_C16R2 target. Port 1 is forced to the reset pattern with device
            // number 0 unless both already match, and then posts a port 1 warning. Other targets
            // keep ports 1 and 2 and ASInterfaceMaster as ModifyCommonEntities copied them.
            if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C16R2))
            {
                byte[] bConvertPortOneSlave = BitConverter.GetBytes(fasFC4AOld.CommunicationParametersPort1);
                byte bConvertDevicePortOne = fasFC4AOld.CommunicationDeviceNoPort1;
                if (bConvertPortOneSlave[0] != 0xFF || bConvertPortOneSlave[1] != 0x32 || bConvertPortOneSlave[2] != 0x13 || bConvertPortOneSlave[3] != 0x00 || bConvertDevicePortOne != 0x00)
                {
                    bConvertPortOneSlave[0] = 0xFF;
                    bConvertPortOneSlave[1] = 0x32;
                    bConvertPortOneSlave[2] = 0x13;
                    bConvertPortOneSlave[3] = 0x00;
                    bConvertDevicePortOne = 0x00;
                    fasFC5ABookNew.CommunicationParametersPort1 = BitConverter.ToUInt32(bConvertPortOneSlave, 0);
                    fasFC5ABookNew.CommunicationDeviceNoPort1 = bConvertDevicePortOne;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "1"));
                }
                else
                {
                    // A matching port 1 is copied from the FC4A, which gives the same values the
                    // common copy already set.
                    fasFC5ABookNew.CommunicationParametersPort1 = fasFC4AOld.CommunicationParametersPort1;
                    fasFC5ABookNew.CommunicationDeviceNoPort1 = fasFC4AOld.CommunicationDeviceNoPort1;
                }

                // For an FC3A_16I_14QR source, port 2 is skipped and keeps the values
                // ModifyCommonEntities copied. Otherwise port 2 is reset with a warning only when
                // byte 3 is 0x01, 0x80 or 0x90; any other byte 3, such as 0x00 or 0x40, is copied
                // as is.
                if (oldPLC.GetPLCType() != EnumPLCTypes.FC3A_16I_14QR)
                {
                    byte[] bConvertPortTwoSlave = BitConverter.GetBytes(fasFC4AOld.CommunicationParametersPort2);
                    byte bConvertDevicePortTwo = fasFC4AOld.CommunicationDeviceNoPort2;
                    if (bConvertPortTwoSlave[3] == 0x01 || bConvertPortTwoSlave[3] == 0x80 || bConvertPortTwoSlave[3] == 0x90)
                    {
                        bConvertPortTwoSlave[0] = 0xFF;
                        bConvertPortTwoSlave[1] = 0x32;
                        bConvertPortTwoSlave[2] = 0x13;
                        bConvertPortTwoSlave[3] = 0x00;
                        bConvertDevicePortTwo = 0x00;
                        fasFC5ABookNew.CommunicationParametersPort2 = BitConverter.ToUInt32(bConvertPortTwoSlave, 0);
                        fasFC5ABookNew.CommunicationDeviceNoPort2 = bConvertDevicePortTwo;
                        AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "2"));
                    }
                    else
                    {
                        fasFC5ABookNew.CommunicationParametersPort2 = fasFC4AOld.CommunicationParametersPort2;
                        fasFC5ABookNew.CommunicationDeviceNoPort2 = fasFC4AOld.CommunicationDeviceNoPort2;
                    }
                }

                // The target's ASInterfaceMaster is the old value with bit 0x80 forced on, e.g.
                // 0x09 becomes 0x89. The |= on the local only feeds the expression.
                byte oldAsnbarOh = fasFC4AOld.ASInterfaceMaster;
                fasFC5ABookNew.ASInterfaceMaster = (byte)(oldAsnbarOh |= 0x80);
            }

            // Fourteen zero bytes fill the book's reserved block.
            byte[] reservedFC5ABook14 = new byte[14];
            fasFC5ABookNew.Reserved14 = reservedFC5ABook14;

            // FC4A MemoryCatridgeDownload bits become protection mode bits 0x80 and 0x04 without a
            // support check, unlike the brick target, and no warning is posted.
            if ((fasFC4AOld.MemoryCatridgeDownload & 0x80) > 0)
            {
                fasFC5ABookNew.UserProgramProtectionMode |= 0x80;
            }

            if ((fasFC4AOld.MemoryCatridgeDownload & 0x40) > 0)
            {
                fasFC5ABookNew.UserProgramProtectionMode |= 0x04;
            }

            fasFC5ABookNew.DataMembersToFAS();

            return fasFC5ABookNew;
        }

        /// <summary>
        /// FC5A brick to FC5A book conversion. Special inputs are expanded as for an FC4A source,
        /// ports 3 to 5 and their options are copied, and options 6 and 7 are zeroed. An FC5A_C16R2
        /// target gets the port 1, port 2 and ASInterfaceMaster handling. Protection-mode bits need
        /// no moving, since both FC5A forms keep them in the mode ModifyCommonEntities copied.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Book fasFC5ABookNew, IPlc newPLC,
            FAS_FC5A_Brick fasFC5ABrickOld, IPlc oldPLC)
        {
            this.ModifyCommonEntities(ref fasFC5ABookNew, fasFC5ABrickOld);

            UInt16 wFirstOperand = fasFC5ABrickOld.InternalRelayFirstOperand;
            UInt16 wLastOperand = fasFC5ABrickOld.InternalRelayLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.InternalRelay);
            fasFC5ABookNew.InternalRelayFirstOperand = wFirstOperand;
            fasFC5ABookNew.InternalRelayLastOperand = wLastOperand;

            wFirstOperand = fasFC5ABrickOld.ShiftRegisterFirstOperand;
            wLastOperand = fasFC5ABrickOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.ShiftRegister);
            fasFC5ABookNew.ShiftRegisterFirstOperand = wFirstOperand;
            fasFC5ABookNew.ShiftRegisterLastOperand = wLastOperand;

            wFirstOperand = fasFC5ABrickOld.CounterFirstOperand;
            wLastOperand = fasFC5ABrickOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.Counter);
            fasFC5ABookNew.CounterFirstOperand = wFirstOperand;
            fasFC5ABookNew.CounterLastOperand = wLastOperand;

            wFirstOperand = fasFC5ABrickOld.DataRegisterFirstOperand;
            wLastOperand = fasFC5ABrickOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.DataRegister);
            fasFC5ABookNew.DataRegisterFirstOperand = wFirstOperand;
            fasFC5ABookNew.DataRegisterLastOperand = wLastOperand;

            uint specialInput = 0x00;
            ulong hscOutput = 0x00;
            ProcessSpecialInputHSCOutput(fasFC5ABrickOld.SpecialInputGroup1,
                fasFC5ABrickOld.HSCComparisonOutputGroup1, ref specialInput, ref hscOutput);
            fasFC5ABookNew.SpecialInputGroup1 = specialInput;
            fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup1 = hscOutput;

            ProcessSpecialInputHSCOutput(fasFC5ABrickOld.SpecialInputGroup2,
                fasFC5ABrickOld.HSCComparisonOutputGroup2, ref specialInput, ref hscOutput);
            fasFC5ABookNew.SpecialInputGroup2 = specialInput;
            fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup2 = hscOutput;

            ProcessSpecialInputHSCOutput(fasFC5ABrickOld.SpecialInputGroup3,
                fasFC5ABrickOld.HSCComparisonOutputGroup3, ref specialInput, ref hscOutput);
            fasFC5ABookNew.SpecialInputGroup3 = specialInput;
            fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup3 = hscOutput;

            ProcessSpecialInputHSCOutput(fasFC5ABrickOld.SpecialInputGroup4,
                fasFC5ABrickOld.HSCComparisonOutputGroup4, ref specialInput, ref hscOutput);
            fasFC5ABookNew.SpecialInputGroup4 = specialInput;
            fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup4 = hscOutput;

            byte[] reservedInterruptCatchHSC = new byte[8]
                { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            fasFC5ABookNew.ReservedInterruptCatchHSC = BitConverter.ToUInt64(reservedInterruptCatchHSC, 0);

            // Brick ports 3 to 5 are taken as they are; no port 6 or 7 settings are assigned here.
            fasFC5ABookNew.CommunicationSettingsPort3 = fasFC5ABrickOld.CommunicationSettingsPort3;
            fasFC5ABookNew.CommunicationSettingsPort4 = fasFC5ABrickOld.CommunicationSettingsPort4;
            fasFC5ABookNew.CommunicationSettingsPort5 = fasFC5ABrickOld.CommunicationSettingsPort5;
            fasFC5ABookNew.CommunicationOptions3 = fasFC5ABrickOld.CommunicationOptions3;
            fasFC5ABookNew.CommunicationOptions4 = fasFC5ABrickOld.CommunicationOptions4;
            fasFC5ABookNew.CommunicationOptions5 = fasFC5ABrickOld.CommunicationOptions5;
            fasFC5ABookNew.CommunicationOptions6 = new byte[2] { 0x00, 0x00 };
            fasFC5ABookNew.CommunicationOptions7 = new byte[2] { 0x00, 0x00 };

            // Both flags are copied unchanged, since the book target tests neither.
            fasFC5ABookNew.IsRefreshIn10msSelected = fasFC5ABrickOld.IsRefreshIn10msSelected;
            fasFC5ABookNew.IsClearDRsForSlaveAddresses = fasFC5ABrickOld.IsClearDRsForSlaveAddresses;

            if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C16R2))
            {
                byte[] bConvertPortOneSlave = BitConverter.GetBytes(fasFC5ABrickOld.CommunicationParametersPort1);
                byte bConvertDevicePortOne = fasFC5ABrickOld.CommunicationDeviceNoPort1;
                if (bConvertPortOneSlave[0] != 0xFF || bConvertPortOneSlave[1] != 0x32 || bConvertPortOneSlave[2] != 0x13 || bConvertPortOneSlave[3] != 0x00 || bConvertDevicePortOne != 0x00)
                {
                    bConvertPortOneSlave[0] = 0xFF;
                    bConvertPortOneSlave[1] = 0x32;
                    bConvertPortOneSlave[2] = 0x13;
                    bConvertPortOneSlave[3] = 0x00;
                    bConvertDevicePortOne = 0x00;
                    fasFC5ABookNew.CommunicationParametersPort1 = BitConverter.ToUInt32(bConvertPortOneSlave, 0);
                    fasFC5ABookNew.CommunicationDeviceNoPort1 = bConvertDevicePortOne;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "1"));
                }
                else
                {
                    fasFC5ABookNew.CommunicationParametersPort1 = fasFC5ABrickOld.CommunicationParametersPort1;
                    fasFC5ABookNew.CommunicationDeviceNoPort1 = fasFC5ABrickOld.CommunicationDeviceNoPort1;
                }

                // Unlike the FC4A source overload, port 2 is checked for every source model. It is
                // reset on byte 3 values 0x01, 0x80 or 0x90 and copied otherwise.
                byte[] bConvertPortTwoSlave = BitConverter.GetBytes(fasFC5ABrickOld.CommunicationParametersPort2);
                byte bConvertDevicePortTwo = fasFC5ABrickOld.CommunicationDeviceNoPort2;
                if (bConvertPortTwoSlave[3] == 0x01 || bConvertPortTwoSlave[3] == 0x80 || bConvertPortTwoSlave[3] == 0x90)
                {
                    bConvertPortTwoSlave[0] = 0xFF;
                    bConvertPortTwoSlave[1] = 0x32;
                    bConvertPortTwoSlave[2] = 0x13;
                    bConvertPortTwoSlave[3] = 0x00;
                    bConvertDevicePortTwo = 0x00;
                    fasFC5ABookNew.CommunicationParametersPort2 = BitConverter.ToUInt32(bConvertPortTwoSlave, 0);
                    fasFC5ABookNew.CommunicationDeviceNoPort2 = bConvertDevicePortTwo;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "2"));
                }
                else
                {
                    fasFC5ABookNew.CommunicationParametersPort2 = fasFC5ABrickOld.CommunicationParametersPort2;
                    fasFC5ABookNew.CommunicationDeviceNoPort2 = fasFC5ABrickOld.CommunicationDeviceNoPort2;
                }

                byte oldAsnbarOh = fasFC5ABrickOld.ASInterfaceMaster;
                // Bit 0x80 is forced on over the brick's ASInterfaceMaster, as in the FC4A to book
                // overload.
                fasFC5ABookNew.ASInterfaceMaster = (byte)(oldAsnbarOh |= 0x80);
            }

            // Reserved bytes are zeroed before the key matrix transfer and serialization.
            byte[] reservedFC5ABook14 = new byte[14];
            fasFC5ABookNew.Reserved14 = reservedFC5ABook14;

            TransferKeyMatrixSettings(newPLC, oldPLC);

            fasFC5ABookNew.DataMembersToFAS();

            return fasFC5ABookNew;
        }

        /// <summary>
        /// Copy all the common settings shown in the panel.
        /// </summary>
        /// <param name="fasFC5ABookNew"></param>
        /// <param name="newPLC"></param>
        /// <param name="fasFC5ABookOld"></param>
        /// <param name="oldPLC"></param>
        /// <returns></returns>
        public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Book fasFC5ABookNew, IPlc newPLC,
            FAS_FC5A_Book fasFC5ABookOld, IPlc oldPLC)
        {
            // Book to book conversion. The ranges below are copied straight, with no
            // ConvertKeepClearAddress clipping or warnings, whatever limits the two book models
            // have.
            this.ModifyCommonEntities(ref fasFC5ABookNew, fasFC5ABookOld);

            fasFC5ABookNew.InternalRelayFirstOperand = fasFC5ABookOld.InternalRelayFirstOperand;
            fasFC5ABookNew.InternalRelayLastOperand = fasFC5ABookOld.InternalRelayLastOperand;
            fasFC5ABookNew.ShiftRegisterFirstOperand = fasFC5ABookOld.ShiftRegisterFirstOperand;
            fasFC5ABookNew.ShiftRegisterLastOperand = fasFC5ABookOld.ShiftRegisterLastOperand;
            fasFC5ABookNew.CounterFirstOperand = fasFC5ABookOld.CounterFirstOperand;
            fasFC5ABookNew.CounterLastOperand = fasFC5ABookOld.CounterLastOperand;
            fasFC5ABookNew.DataRegisterFirstOperand = fasFC5ABookOld.DataRegisterFirstOperand;
            fasFC5ABookNew.DataRegisterLastOperand = fasFC5ABookOld.DataRegisterLastOperand;

            // Special inputs and overflow/underflow outputs are copied in their wide form, so
            // ProcessSpecialInputHSCOutput is not needed between two books.
            fasFC5ABookNew.SpecialInputGroup1 = fasFC5ABookOld.SpecialInputGroup1;
            fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup1 = fasFC5ABookOld.OverflowUnderflowComparisonOutputGroup1;
            fasFC5ABookNew.SpecialInputGroup2 = fasFC5ABookOld.SpecialInputGroup2;
            fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup2 = fasFC5ABookOld.OverflowUnderflowComparisonOutputGroup2;
            fasFC5ABookNew.SpecialInputGroup3 = fasFC5ABookOld.SpecialInputGroup3;
            fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup3 = fasFC5ABookOld.OverflowUnderflowComparisonOutputGroup3;
            fasFC5ABookNew.SpecialInputGroup4 = fasFC5ABookOld.SpecialInputGroup4;
            fasFC5ABookNew.OverflowUnderflowComparisonOutputGroup4 = fasFC5ABookOld.OverflowUnderflowComparisonOutputGroup4;
            fasFC5ABookNew.ReservedInterruptCatchHSC = fasFC5ABookOld.ReservedInterruptCatchHSC;

            // Settings for ports 3 to 7 and options 3 to 7 are copied as they are; ports 8 and 9
            // are not touched.
            fasFC5ABookNew.CommunicationSettingsPort3 = fasFC5ABookOld.CommunicationSettingsPort3;
            fasFC5ABookNew.CommunicationSettingsPort4 = fasFC5ABookOld.CommunicationSettingsPort4;
            fasFC5ABookNew.CommunicationSettingsPort5 = fasFC5ABookOld.CommunicationSettingsPort5;
            fasFC5ABookNew.CommunicationSettingsPort6 = fasFC5ABookOld.CommunicationSettingsPort6;
            fasFC5ABookNew.CommunicationSettingsPort7 = fasFC5ABookOld.CommunicationSettingsPort7;

            fasFC5ABookNew.CommunicationOptions3 = fasFC5ABookOld.CommunicationOptions3;
            fasFC5ABookNew.CommunicationOptions4 = fasFC5ABookOld.CommunicationOptions4;
            fasFC5ABookNew.CommunicationOptions5 = fasFC5ABookOld.CommunicationOptions5;
            fasFC5ABookNew.CommunicationOptions6 = fasFC5ABookOld.CommunicationOptions6;
            fasFC5ABookNew.CommunicationOptions7 = fasFC5ABookOld.CommunicationOptions7;

            fasFC5ABookNew.IsRefreshIn10msSelected = fasFC5ABookOld.IsRefreshIn10msSelected;
            fasFC5ABookNew.IsClearDRsForSlaveAddresses = fasFC5ABookOld.IsClearDRsForSlaveAddresses;
           
            // Into an FC5A_C16R2, port 1 and port 2 follow the same reset rules as in the other
            // book targets. ASInterfaceMaster becomes 0x09 | 0x80 = 0x89 whatever the old value,
            // and the 128 KB option is copied.
            if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C16R2))
            {
                byte[] bConvertPortOneSlave = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort1);
                byte bConvertDevicePortOne = fasFC5ABookOld.CommunicationDeviceNoPort1;
                if (bConvertPortOneSlave[0] != 0xFF || bConvertPortOneSlave[1] != 0x32 || bConvertPortOneSlave[2] != 0x13 || bConvertPortOneSlave[3] != 0x00 || bConvertDevicePortOne != 0x00)
                {
                    bConvertPortOneSlave[0] = 0xFF;
                    bConvertPortOneSlave[1] = 0x32;
                    bConvertPortOneSlave[2] = 0x13;
                    bConvertPortOneSlave[3] = 0x00;
                    bConvertDevicePortOne = 0x00;
                    fasFC5ABookNew.CommunicationParametersPort1 = BitConverter.ToUInt32(bConvertPortOneSlave, 0);
                    fasFC5ABookNew.CommunicationDeviceNoPort1 = bConvertDevicePortOne;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "1"));
                }
                else
                {
                    fasFC5ABookNew.CommunicationParametersPort1 = fasFC5ABookOld.CommunicationParametersPort1;
                    fasFC5ABookNew.CommunicationDeviceNoPort1 = fasFC5ABookOld.CommunicationDeviceNoPort1;
                }

                byte[] bConvertPortTwoSlave = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort2);
                byte bConvertDevicePortTwo = fasFC5ABookOld.CommunicationDeviceNoPort2;
                if (bConvertPortTwoSlave[3] == 0x01 || bConvertPortTwoSlave[3] == 0x80 || bConvertPortTwoSlave[3] == 0x90)
                {
                    bConvertPortTwoSlave[0] = 0xFF;
                    bConvertPortTwoSlave[1] = 0x32;
                    bConvertPortTwoSlave[2] = 0x13;
                    bConvertPortTwoSlave[3] = 0x00;
                    bConvertDevicePortTwo = 0x00;
                    fasFC5ABookNew.CommunicationParametersPort2 = BitConverter.ToUInt32(bConvertPortTwoSlave, 0);
                    fasFC5ABookNew.CommunicationDeviceNoPort2 = bConvertDevicePortTwo;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "2"));
                }
                else
                {
                    fasFC5ABookNew.CommunicationParametersPort2 = fasFC5ABookOld.CommunicationParametersPort2;
                    fasFC5ABookNew.CommunicationDeviceNoPort2 = fasFC5ABookOld.CommunicationDeviceNoPort2;
                }

                byte DCdccDIASeven = 0x09;
                fasFC5ABookNew.ASInterfaceMaster = (byte)(DCdccDIASeven |= 0x80);
                fasFC5ABookNew.Is128kbEnabled = fasFC5ABookOld.Is128kbEnabled;
                // The watchdog is set to 4, the value that the branch below and the other C16R2
                // source checks test against.
                fasFC5ABookNew.WatchdogTimerSetting = 0x04;
            }
            else if (oldPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C16R2))
            {           
                // Out of an FC5A_C16R2 into another book, port 2 code 7 is replaced by 0x13 as in
                // the book to brick overload. The Ethernet warning is always posted, the 128 KB
                // option is cleared if set, and the watchdog is zeroed unless it was 4.
                byte[] bConvertionPortTwo = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort2);
                if ((bConvertionPortTwo[2] & 0x07) == 0x07)
                {
                    bConvertionPortTwo[2] = 0x13;
                    fasFC5ABookNew.CommunicationParametersPort2 = BitConverter.ToUInt32(bConvertionPortTwo, 0);
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "2"));
                }
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_FC5A_ALL_ETHERNET_SETTINGS_CONV"));

                if (fasFC5ABookOld.Is128kbEnabled)
                {
                    fasFC5ABookNew.Is128kbEnabled = false;
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_FC5A_FAS_128KB_CONV"));
                }


                if (fasFC5ABookOld.WatchdogTimerSetting != 4)
                {
                    fasFC5ABookNew.WatchdogTimerSetting = 0x00;
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("FC5A_FAS_WDT_CONV"));
                }

                for (int i = 0; i < 8; i++)
                {
                    // As elsewhere, the first eight server connections are scanned, and at most
                    // one pass-through warning is posted.
                    if (fasFC5ABookOld.ServerConnections[i].PTOverModbusRTUEnabled)
                    {
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_FC5A_PT_OVER_MODBUS_RTU_CONV"));
                        break;
                    }
                }
            }

            TransferKeyMatrixSettings(newPLC, oldPLC);
            fasFC5ABookNew.DataMembersToFAS();

            return fasFC5ABookNew;
        }

        public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Book fasFC5ABookNew, IPlc newPLC, FAS_FC6A_Brick fasFC6ABrickOld,
            IPlc oldPLC)
        {
            fasFC5ABookNew.DataMembersToFAS();
            return fasFC5ABookNew;
        }

        /// <summary>
        /// modifyfasFT1A
        /// </summary>
        /// <param name="fasFT1ANew"></param>
        /// <param name="newPLC"></param>
        /// <param name="fasFT1AOld"></param>
        /// <param name="oldPLC"></param>
        /// <returns></returns>
        public IFunctionAreaSettings ModifyFAS(FAS_FT1A fasFT1ANew, IPlc newPLC, FAS_FT1A fasFT1AOld, IPlc oldPLC)
        {
            // Starts from the FT1A defaults, so every setting not copied below keeps its initial
            // value on the new model.
            fasFT1ANew.InitializeFunctionAreaSetting();

            // Analog output and cartridge settings are copied only while the global enhanced touch
            // analog option is on.
            if (GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected)
            {
                fasFT1ANew.IsAnalogOutputSettingTouchOnly = fasFT1AOld.IsAnalogOutputSettingTouchOnly;
                fasFT1ANew.AnalogCartridgesSettings1 = fasFT1AOld.AnalogCartridgesSettings1;
                fasFT1ANew.AnalogCartridgesSettings2 = fasFT1AOld.AnalogCartridgesSettings2;
            }

            // stop and reset input settings
            fasFT1ANew.StopInput = fasFT1AOld.StopInput;
            fasFT1ANew.ResetInput = fasFT1AOld.ResetInput;

            // error setting
            fasFT1ANew.RunStopSelectionAtError = fasFT1AOld.RunStopSelectionAtError;

            // Power-up run/stop is copied directly between FT1A models, unlike the FC4A targets,
            // which reset it.
            fasFT1ANew.RunStopSelectionAtPowerUp = fasFT1AOld.RunStopSelectionAtPowerUp;


            // Conversion of operands. Especially required for the Keep/Clear areas.
            UInt16 wFirstOperand = fasFT1AOld.InternalRelayFirstOperand;
            UInt16 wLastOperand = fasFT1AOld.InternalRelayLastOperand;
            // Ranges are converted in the order internal relay, data register, shift register,
            // counter, which sets the order of their range warnings.
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.InternalRelay);
            fasFT1ANew.InternalRelayFirstOperand = wFirstOperand;
            fasFT1ANew.InternalRelayLastOperand = wLastOperand;

            wFirstOperand = fasFT1AOld.DataRegisterFirstOperand;
            wLastOperand = fasFT1AOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.DataRegister);
            fasFT1ANew.DataRegisterFirstOperand = wFirstOperand;
            fasFT1ANew.DataRegisterLastOperand = wLastOperand;

            wFirstOperand = fasFT1AOld.ShiftRegisterFirstOperand;
            wLastOperand = fasFT1AOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.ShiftRegister);
            fasFT1ANew.ShiftRegisterFirstOperand = wFirstOperand;
            fasFT1ANew.ShiftRegisterLastOperand = wLastOperand;

            wFirstOperand = fasFT1AOld.CounterFirstOperand;
            wLastOperand = fasFT1AOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref wFirstOperand, ref wLastOperand, EnumOperandTypes.Counter);
            fasFT1ANew.CounterFirstOperand = wFirstOperand;
            fasFT1ANew.CounterLastOperand = wLastOperand;

            // Output to memory cartridge when error occurs
            fasFT1ANew.IsMemoryCartridgeDownloadEnable = fasFT1AOld.IsMemoryCartridgeDownloadEnable;

            //Data Log and Trace Settings
            if (newPLC.GetPLCType() == EnumPLCTypes.FT1A_X40 || newPLC.GetPLCType() == EnumPLCTypes.FT1A_AF)
            {
                // Data log and trace settings are copied only to FT1A_X40 and FT1A_AF targets;
                // other targets keep the initialized value.
                fasFT1ANew.DataLogAndTraceSettings = fasFT1AOld.DataLogAndTraceSettings;
            }
            // bit endian
            fasFT1ANew.Endian = fasFT1AOld.Endian;
            // Prohibiting Upload
            fasFT1ANew.UserProgramProtectionMode = fasFT1AOld.UserProgramProtectionMode;
            // Prohibiting Upload Password
            fasFT1ANew.UserProgramProtectionPassword = fasFT1AOld.UserProgramProtectionPassword;

            // special input settings
            fasFT1ANew.SpecialInputGroup1 = fasFT1AOld.SpecialInputGroup1;
            fasFT1ANew.SpecialInputGroup2 = fasFT1AOld.SpecialInputGroup2;
            fasFT1ANew.SpecialInputGroup3 = fasFT1AOld.SpecialInputGroup3;
            fasFT1ANew.SpecialInputGroup4 = fasFT1AOld.SpecialInputGroup4;

            // HSC
            fasFT1ANew.ListHSCParametersGroup1 = fasFT1AOld.ListHSCParametersGroup1;
            fasFT1ANew.ListHSCParametersGroup2 = fasFT1AOld.ListHSCParametersGroup2;
            fasFT1ANew.ListHSCParametersGroup3 = fasFT1AOld.ListHSCParametersGroup3;
            fasFT1ANew.ListHSCParametersGroup4 = fasFT1AOld.ListHSCParametersGroup4;
            // For every target except FT1A_X12, special input groups 5 and 6 and their HSC
            // parameter lists are copied. FT1A_X12 keeps its initial values for them.
            if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_X12)
            {
                fasFT1ANew.SpecialInputGroup5 = fasFT1AOld.SpecialInputGroup5;
                fasFT1ANew.SpecialInputGroup6 = fasFT1AOld.SpecialInputGroup6;
                fasFT1ANew.ListHSCParametersGroup5 = fasFT1AOld.ListHSCParametersGroup5;
                fasFT1ANew.ListHSCParametersGroup6 = fasFT1AOld.ListHSCParametersGroup6;
            }

            // The input filter count is chosen from GlobalFunctions.PLCType, not from newPLC: X12
            // gives 8, X24 16, X40 24, and anything else 30. Array.Copy throws an
            // ArgumentException when either array is shorter than the count; when called from
            // ChangeFunctionAreaSettings, its catch shows the message.
            int maximumNumberOfInputsForFT1A = (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12) ? 8 :
                (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24) ? 16 :
                (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X40) ? 24 : 30;

            Array.Copy(fasFT1AOld.InputFilters, fasFT1ANew.InputFilters, maximumNumberOfInputsForFT1A);

            // A/D
            int maximumNumberOfADInputs = (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12) ? 2 :
                (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24) ? 4 :
                (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X40) ? 6 :
                (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_AF) ? 8 : 2;

            // The A/D count uses the same global type: X12 gives 2, X24 4, X40 6, AF 8, and
            // otherwise 2. ShowErrorInInfoWindowForFT1A starts its A/D warning range at these same
            // counts.
            Array.Copy(fasFT1AOld.AnalogDigitalSetting, fasFT1ANew.AnalogDigitalSetting, maximumNumberOfADInputs);

            // Timer Interrupt interval
            fasFT1ANew.TimerInterruptInterval = fasFT1AOld.TimerInterruptInterval;

            // Communication Port 2

            fasFT1ANew.CommunicationOptionsPort2 = fasFT1AOld.CommunicationOptionsPort2;
            fasFT1ANew.CommunicationSlaveNoPort2 = fasFT1AOld.CommunicationSlaveNoPort2;
            // Port 2 options, slave number and parameters are copied for every FT1A target; port 3
            // is copied only for X40 and AF.
            fasFT1ANew.CommunicationParametersPort2 = fasFT1AOld.CommunicationParametersPort2;

            if (newPLC.GetPLCType() == EnumPLCTypes.FT1A_X40 || newPLC.GetPLCType() == EnumPLCTypes.FT1A_AF)
            {
                // Communication Port 3

                fasFT1ANew.CommunicationOptionsPort3 = fasFT1AOld.CommunicationOptionsPort3;
                fasFT1ANew.CommunicationSlaveNoPort3 = fasFT1AOld.CommunicationSlaveNoPort3;
                fasFT1ANew.CommunicationParametersPort3 = fasFT1AOld.CommunicationParametersPort3;
            }

            // Network Setting
            if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_X12)
            {
                // Network addresses are copied into the new settings' existing arrays with CopyTo.
                // It throws if a target array is shorter than its source, and an X12 target skips
                // this step.
                fasFT1AOld.NetworkIpAddress.CopyTo(fasFT1ANew.NetworkIpAddress, 0);
                fasFT1AOld.NetworkSubnetMask.CopyTo(fasFT1ANew.NetworkSubnetMask, 0);
                fasFT1AOld.NetworkDefaultGateway.CopyTo(fasFT1ANew.NetworkDefaultGateway, 0);
                fasFT1ANew.NetworkDhcpIp = fasFT1AOld.NetworkDhcpIp;
            }


            if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_X12)
            {
                // The first three connection settings go across as byte blocks through their FT1A
                // binary form, not field by field. X12 targets keep their initial connections.
                byte[] connectionForFT1AConn1 = fasFT1AOld.ConnectionSetting[0].GetBinaryDataForFT1A();
                byte[] connectionForFT1AConn2 = fasFT1AOld.ConnectionSetting[1].GetBinaryDataForFT1A();
                byte[] connectionForFT1AConn3 = fasFT1AOld.ConnectionSetting[2].GetBinaryDataForFT1A();
                fasFT1ANew.ConnectionSetting[0].SetBinaryDataForFT1A(connectionForFT1AConn1);
                fasFT1ANew.ConnectionSetting[1].SetBinaryDataForFT1A(connectionForFT1AConn2);
                fasFT1ANew.ConnectionSetting[2].SetBinaryDataForFT1A(connectionForFT1AConn3);
            }

            // DSTSetting goes across as a byte block for every FT1A target.
            byte[] dstByteData = fasFT1AOld.DSTSetting.GetBinaryData();
            fasFT1ANew.DSTSetting.SetBinaryData(dstByteData);

            // Watchdog timer setting
            fasFT1ANew.WatchdogTimerSetting = fasFT1AOld.WatchdogTimerSetting;

            if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_X12)
            {
                fasFT1ANew.LCDSetting.LadderProgramEditingEnabled = fasFT1AOld.LCDSetting.LadderProgramEditingEnabled;
            }
            // IsAlwaysOnChecked is copied for every target, then may be overridden below when the
            // source is FT1A_X12.
            fasFT1ANew.LCDSetting.IsAlwaysOnChecked = fasFT1AOld.LCDSetting.IsAlwaysOnChecked;
            if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_X12)
            {
                // From an FT1A_X12 to a larger model, always-on is turned off and the backlight
                // gets the two bytes 0x0A 0x00. From a larger model, the backlight, characters and
                // message blink and scroll settings are copied.
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_X12)
                {
                    fasFT1ANew.LCDSetting.IsAlwaysOnChecked = false;
                    fasFT1ANew.LCDSetting.BackLightSettings = new byte[] { 0x0A, 0x00 };
                }
                else
                {
                    fasFT1ANew.LCDSetting.BackLightSettings = fasFT1AOld.LCDSetting.BackLightSettings;
                    fasFT1ANew.LCDSetting.CharacterSetting = fasFT1AOld.LCDSetting.CharacterSetting;
                    fasFT1ANew.LCDSetting.SetMSGBlinkSpeed(fasFT1AOld.LCDSetting.GetMSGBlinkSpeed());
                    fasFT1ANew.LCDSetting.SetMSGScrollSpeed(fasFT1AOld.LCDSetting.GetMSGScrollSpeed());
                    fasFT1ANew.LCDSetting.SetMSGScrollUnit(fasFT1AOld.LCDSetting.GetMSGScrollUnit());
                }
            }
            else
            {
                // An FT1A_X12 target gets two zero backlight bytes and keeps its initial character
                // and message settings.
                fasFT1ANew.LCDSetting.BackLightSettings = new byte[2];
            }

            fasFT1ANew.DataMembersToFAS();

            return fasFT1ANew;
        }

        /// <summary>
        /// ShowErrorInInfoWindowForFT1A
        /// </summary>
        /// <param name="newPLC"></param>
        /// <param name="oldPLC"></param>
        private void ShowErrorInInfoWindowForFT1A(IPlc newPLC, IPlc oldPLC)
        {
            // Posts warnings that name the FT1A settings dropped for the target model; it changes
            // no settings. ChangeFunctionAreaSettings calls it right after ModifyFAS for an FT1A
            // pair. The four texts are fetched once and formatted per case.
            string strComm = xmlResourceManager.GetMLString("IDS_INPUT_CHARACTER_FT1A");
            string strInputFilterMessage = xmlResourceManager.GetMLString("IDS_INPUT_FILTER_SETTINGS_CONV");
            string strADStringMessage = xmlResourceManager.GetMLString("IDS_AD_SETTINGS_CONV");

            string strCommunicationWarning = xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING");

            if (newPLC.GetPLCType() == EnumPLCTypes.FT1A_X12 || newPLC.GetPLCType() == EnumPLCTypes.FT1A_X12)
            {
                // Into FT1A_X12 from X24, the input filter warning names the range from 0010 to
                // 0017, each prefixed by the FT1A input character text. The A/D warning runs from
                // index 2 of the X24 address list, which is the count ModifyFAS copies for X12, to
                // its last entry.
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_X24)
                {
                    AddFASWarningToInfoWindow(string.Format(strInputFilterMessage, strComm + "0010", strComm + "0017"));
                    string[] strFormattedAddresses = new FT1AInputConfigADaddressX24().GetFormattedAddressList();
                    AddFASWarningToInfoWindow(string.Format(strADStringMessage, strFormattedAddresses[2],
                        strFormattedAddresses[strFormattedAddresses.Length - 1]));
                }
                // From X40 the same pair of warnings is posted, with the input range ending at
                // 0027 and A/D addresses taken from the X40 list.
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_X40)
                {
                    AddFASWarningToInfoWindow(string.Format(strInputFilterMessage, strComm + "0010", strComm + "0027"));
                    string[] strFormattedAddresses = new FT1AInputConfigADaddressX40().GetFormattedAddressList();
                    AddFASWarningToInfoWindow(string.Format(strADStringMessage, strFormattedAddresses[2],
                        strFormattedAddresses[strFormattedAddresses.Length - 1]));
                }
                // From AF, the input range ends at 0035, and the A/D addresses come from the X48
                // address list.
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_AF)
                {
                    AddFASWarningToInfoWindow(string.Format(strInputFilterMessage, strComm + "0010", strComm + "0035"));
                    string[] strFormattedAddresses = new FT1AInputConfigADaddressX48().GetFormattedAddressList();
                    AddFASWarningToInfoWindow(string.Format(strADStringMessage, strFormattedAddresses[2],
                        strFormattedAddresses[strFormattedAddresses.Length - 1]));
                }

                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_X24 ||
                    oldPLC.GetPLCType() == EnumPLCTypes.FT1A_X40 ||
                    oldPLC.GetPLCType() == EnumPLCTypes.FT1A_AF)
                {
                    if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_X12)
                    {
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_INPUT_GROUP_SETTINGS_CONV"));
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_COMM_NETWORK_SETTINGS_CONV"));
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_COMM_CONNECTION_SETTINGS_CONV"));
                    }
                    // A port settings warning follows for any X24, X40 or AF source going into
                    // X12.
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_COMM_PORT_SETTINGS_CONV"));
                }
                if (newPLC.GetPLCType() != EnumPLCTypes.FT1A_X12 &&
                    (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_X40 || oldPLC.GetPLCType() == EnumPLCTypes.FT1A_AF))
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_DATA_LOG_AND_TRACE_SETTINGS_CONV"));
                }
            }
            else if (newPLC.GetPLCType() == EnumPLCTypes.FT1A_X24)
            {
                // Into FT1A_X24 from X40 or AF, the input filter range from 0020 is reported, A/D
                // addresses run from index 4 of the source list, and a port 3 communication
                // warning is posted.
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_X40)
                {
                    AddFASWarningToInfoWindow(string.Format(strInputFilterMessage, strComm + "0020", strComm + "0027"));
                    string[] strFormattedAddresses = new FT1AInputConfigADaddressX40().GetFormattedAddressList();
                    AddFASWarningToInfoWindow(string.Format(strADStringMessage, strFormattedAddresses[4],
                        strFormattedAddresses[strFormattedAddresses.Length - 1]));
                    AddFASWarningToInfoWindow(string.Format(strCommunicationWarning, "3"));
                }
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_AF)
                {
                    AddFASWarningToInfoWindow(string.Format(strInputFilterMessage, strComm + "0020", strComm + "0035"));
                    string[] strFormattedAddresses = new FT1AInputConfigADaddressX48().GetFormattedAddressList();
                    AddFASWarningToInfoWindow(string.Format(strADStringMessage, strFormattedAddresses[4],
                        strFormattedAddresses[strFormattedAddresses.Length - 1]));
                    AddFASWarningToInfoWindow(string.Format(strCommunicationWarning, "3"));
                }
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_X40 || oldPLC.GetPLCType() == EnumPLCTypes.FT1A_AF)
                {
                    // A single data log and trace warning follows for either larger source, since
                    // X24 does not receive those settings in ModifyFAS.
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_DATA_LOG_AND_TRACE_SETTINGS_CONV"));
                }
            }
            else if (newPLC.GetPLCType() == EnumPLCTypes.FT1A_X40)
            {
                // Into FT1A_X40, only an AF source loses settings: the inputs from 0030 to 0035
                // and the A/D addresses from index 6 of the X48 list are reported.
                if (oldPLC.GetPLCType() == EnumPLCTypes.FT1A_AF)
                {
                    AddFASWarningToInfoWindow(string.Format(strInputFilterMessage, strComm + "0030", strComm + "0035"));
                    string[] strFormattedAddresses = new FT1AInputConfigADaddressX48().GetFormattedAddressList();
                    AddFASWarningToInfoWindow(string.Format(strADStringMessage, strFormattedAddresses[6],
                        strFormattedAddresses[strFormattedAddresses.Length - 1]));
                }
            }
        }

        public IFunctionAreaSettings ModifyFAS(FAS_FC6A_Brick fasFC6ABrickNew, IPlc newPLC,
            FAS_FC4A fasFC4AOld, IPlc oldPLC)
        {
            fasFC6ABrickNew.DataMembersToFAS();
            return fasFC6ABrickNew;
        }

        public IFunctionAreaSettings ModifyFAS(FAS_FC6A_Brick fasFC6ABrickNew, IPlc newPLC,
            FAS_FC5A_Brick fasFC5ABrickOld, IPlc oldPLC)
        {
            fasFC6ABrickNew.DataMembersToFAS();
            return fasFC6ABrickNew;
        }

        public IFunctionAreaSettings ModifyFAS(FAS_FC6A_Brick fasFC6ABrickNew, IPlc newPLC,
            FAS_FC5A_Book fasFC5ABookOld, IPlc oldPLC)
        {
            fasFC6ABrickNew.DataMembersToFAS();
            return fasFC6ABrickNew;
        }

        public IFunctionAreaSettings ModifyFAS(FAS_FC6A_Brick fasFC6ABrickNew, IPlc newPLC,
            FAS_FC6A_Brick fasFC6ABrickOld, IPlc oldPLC)
        {
            fasFC6ABrickNew.DataMembersToFAS();
            return fasFC6ABrickNew;
        }

        /// <summary>
        /// Expands one special input byte and one HSC comparison byte into the book's four-byte
        /// special input value and eight-byte overflow/underflow output, returned through the ref
        /// parameters. Byte 0 is the input byte, possibly with 0x08 added, byte 1 is 0xFF, byte 2
        /// is 0x10 or 0x00, and byte 3 is 0x00.
        /// </summary>
        private void ProcessSpecialInputHSCOutput(byte byteSpecialInput,
            byte byteHSCComparisonOutput, ref uint specialInput, ref ulong hscComparisonOutput)
        {
            byte[] bSpeicalInput = new byte[4];
            byte[] bHscComparisonInput = new byte[8];

            // Taken whenever bits 0x80 and 0x40 are both set, since the first test only adds 0x10
            // to the second. Example: 0xC4 becomes 0xCC with byte 2 at 0x10, while 0x44 stays 0x44
            // with byte 2 at 0x00.
            if (((byteSpecialInput & 0XD0) == 0XD0) || ((byteSpecialInput & 0XC0) == 0XC0))
            {
                // C24_Install_Drive must have it set to on to enable the other bits set to on of the seven operand configuration group. 
                // [FiO], PIE, DRC and DTC for the others are all set to off
                byteSpecialInput |= 0X08;
                bSpeicalInput[2] = 0X00 | 0X10;
            }
            else
            {
                bSpeicalInput[2] = 0X00;
            }
            bSpeicalInput[0] = byteSpecialInput;
            bSpeicalInput[1] = 0XFF; // pilse catch input needs to be off
            bSpeicalInput[3] = 0X00; // must 0 to clear the BIN/BCD


            // Tested after the 0x08 change, on bits 0xE0. Example: 0xE1 becomes 0xE9 above and
            // passes, so the HSC byte is kept and byte 1 is 0x00. 0xCC fails, so bytes 0 and 1 are
            // both 0xFF.
            if ((byteSpecialInput & 0XE0) == 0XE0)
            {
                //HSCComparisonOuput only valid if [FiO], PIE and DRC ALL are transfered
                bHscComparisonInput[0] = byteHSCComparisonOutput;
                bHscComparisonInput[1] = 0X00; // set HSCs 9-16 to be cleared

            }
            else
            {
                bHscComparisonInput[0] = 0XFF;
                bHscComparisonInput[1] = 0XFF; // don't set HSCs 9-16
            }

            // reserved set to 0xFF
            bHscComparisonInput[2] = 0XFF;
            bHscComparisonInput[3] = 0XFF;
            bHscComparisonInput[4] = 0XFF;
            bHscComparisonInput[5] = 0XFF;
            bHscComparisonInput[6] = 0XFF;
            bHscComparisonInput[7] = 0XFF;

            // Packing uses machine byte order, so on a little-endian machine index 0 becomes the
            // lowest byte of each value. Inputs 0xC4 and 0x5A give special input 0x0010FFCC and
            // output 0xFFFFFFFFFFFFFFFF.
            specialInput = BitConverter.ToUInt32(bSpeicalInput, 0);
            hscComparisonOutput = BitConverter.ToUInt64(bHscComparisonInput, 0);
        }

        /// <summary>
        /// Entry point for a model change. It tests the new PLC family, then the old one, and calls
        /// the matching ModifyFAS overload with casts to the concrete FAS types; the result
        /// replaces newFAS. Any exception, such as an InvalidCastException when a FAS object is not
        /// the type its PLC implies, is shown in a message box, and newFAS is returned as it stood.
        /// </summary>
        public IFunctionAreaSettings ChangeFunctionAreaSettings(IFunctionAreaSettings newFAS,
            IPlc newPLC, IFunctionAreaSettings oldFAS, IPlc oldPLC)
        {
            try
            {
                string strMessage = string.Empty;
                // The cannot-convert text is fetched once. Each non-FT1A target posts it as a
                // warning when the source is FT1A, leaving newFAS unconverted.
                strMessage = xmlResourceManager.GetMLString("IDS_FAS_CONV_FT1A");
                if (newPLC.IsFc4a())
                {
                    if (oldPLC.IsFc4a())
                        newFAS = this.ModifyFAS((FAS_FC4A)newFAS, newPLC, (FAS_FC4A)oldFAS, oldPLC);
                    if (oldPLC.IsFc5aBrick())
                        newFAS = this.ModifyFAS((FAS_FC4A)newFAS, newPLC, (FAS_FC5A_Brick)oldFAS, oldPLC);
                    else if (oldPLC.IsFc5aBook())
                        newFAS = this.ModifyFAS((FAS_FC4A)newFAS, newPLC, (FAS_FC5A_Book)oldFAS, oldPLC);
                    else if (oldPLC.IsFC6ABrick())
                        newFAS = this.ModifyFAS((FAS_FC4A)newFAS, newPLC, (FAS_FC6A_Brick)oldFAS, oldPLC);
                    else if (oldPLC.IsFT1A())
                    {
                        AddFASWarningToInfoWindow(strMessage);
                    }

                }
                // The family blocks are separate ifs, not an else chain, so a PLC that answers
                // true to two family tests would run two conversions in turn.
                if (newPLC.IsFc5aBrick())
                {
                    if (oldPLC.IsFc4a())
                        newFAS = this.ModifyFAS((FAS_FC5A_Brick)newFAS, newPLC, (FAS_FC4A)oldFAS, oldPLC);
                    else if (oldPLC.IsFc5aBrick())
                        newFAS = this.ModifyFAS((FAS_FC5A_Brick)newFAS, newPLC, (FAS_FC5A_Brick)oldFAS, oldPLC);
                    else if (oldPLC.IsFc5aBook())
                        newFAS = this.ModifyFAS((FAS_FC5A_Brick)newFAS, newPLC, (FAS_FC5A_Book)oldFAS, oldPLC);
                    else if (oldPLC.IsFC6ABrick())
                        newFAS = this.ModifyFAS((FAS_FC5A_Brick)newFAS, newPLC, (FAS_FC6A_Brick)oldFAS, oldPLC);
                    else if (oldPLC.IsFT1A())
                    {
                        AddFASWarningToInfoWindow(strMessage);
                    }

                }
                if (newPLC.IsFc5aBook())
                {
                    if (oldPLC.IsFc4a())
                        newFAS = this.ModifyFAS((FAS_FC5A_Book)newFAS, newPLC, (FAS_FC4A)oldFAS, oldPLC);
                    else if (oldPLC.IsFc5aBrick())
                        newFAS = this.ModifyFAS((FAS_FC5A_Book)newFAS, newPLC, (FAS_FC5A_Brick)oldFAS, oldPLC);
                    else if (oldPLC.IsFc5aBook())
                        newFAS = this.ModifyFAS((FAS_FC5A_Book)newFAS, newPLC, (FAS_FC5A_Book)oldFAS, oldPLC);
                    else if (oldPLC.IsFC6ABrick())
                        newFAS = this.ModifyFAS((FAS_FC5A_Book)newFAS, newPLC, (FAS_FC6A_Brick)oldFAS, oldPLC);
                    else if (oldPLC.IsFT1A())
                    {
                        AddFASWarningToInfoWindow(strMessage);
                    }

                }
                // FC3A targets get no ModifyFAS call, and the old settings are only read for the
                // power-up run/stop warning. For an FC4A or FT1A source, fasBook stays a freshly
                // built FAS, so the test reads that object's own value.
                if (newPLC.IsFc3a())
                {
                    FAS fasBook = new FAS();
                    if (oldPLC.IsFc5aBrick())
                        fasBook = (FAS_FC5A_Brick)oldFAS;
                    else if (oldPLC.IsFc5aBook())
                        fasBook = (FAS_FC5A_Book)oldFAS;
                    else if (oldPLC.IsFC6ABrick())
                        fasBook = (FAS_FC6A_Brick)oldFAS;
                    else if (oldPLC.IsFT1A())
                    {
                        AddFASWarningToInfoWindow(strMessage);
                    }

                    if(fasBook.RunStopSelectionAtPowerUp != 0x0)
                    {
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString(
                            "RUN/STOP_SELECTION_AT_POWERUP_WARNING",
                            "Run/Stop Selection at Power Up setting has been lost."));
                    }
                }
                if (newPLC.IsFT1A())
                {
                    // FT1A to FT1A converts and then posts the dropped-setting warnings. Any other
                    // source posts the cannot-convert text as a medium error built here, with the
                    // same severity and facility that AddFASWarningToInfoWindow uses.
                    if (oldPLC.IsFT1A())
                    {
                        newFAS = this.ModifyFAS((FAS_FT1A)newFAS, newPLC, (FAS_FT1A)oldFAS, oldPLC);
                        ShowErrorInInfoWindowForFT1A(newPLC, oldPLC);
                    }
                    else
                    {
                        string strFT1ACOMP = XMLResourceManager.Default.GetMLString("IDS_FAS_CONV_FT1A");       // Cannot convert FAS settings.
                        IError newError = new Error();
                        newError.SeverityType = Severity.MEDIUM;
                        newError.ErrorMessage = strFT1ACOMP;
                        newError.ModuleType = Facility.CONFIGURATION_MANAGER;
                        MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(newError);
                    }
                }


                if (newPLC.IsFc6a())
                {
                    if (oldPLC.IsFc4a())
                        newFAS = this.ModifyFAS((FAS_FC6A_Brick)newFAS, newPLC, (FAS_FC4A)oldFAS, oldPLC);
                    else if (oldPLC.IsFc5aBrick())
                        newFAS = this.ModifyFAS((FAS_FC6A_Brick)newFAS, newPLC, (FAS_FC5A_Brick)oldFAS, oldPLC);
                    else if (oldPLC.IsFc5aBook())
                        newFAS = this.ModifyFAS((FAS_FC6A_Brick)newFAS, newPLC, (FAS_FC5A_Book)oldFAS, oldPLC);
                    else if (oldPLC.IsFC6ABrick())
                        newFAS = this.ModifyFAS((FAS_FC6A_Brick)newFAS, newPLC, (FAS_FC6A_Brick)oldFAS, oldPLC);
                    else if (oldPLC.IsFT1A())
                    {
                        AddFASWarningToInfoWindow(strMessage);
                    }
                }
            }

            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // The converted object is returned, or the untouched newFAS when no branch matched or
            // an exception stopped the conversion.
            return newFAS;
        }

        /// <summary>
        /// Rescales the keep/clear range from wStart to wEnd, in place, for the new model's limit.
        /// 0xFFFF in both bounds is the default and passes through. The whole old range becomes 0
        /// to the new last operand. A start past the new limit resets to the default with a
        /// warning, and an end past it is clipped with a warning.
        /// </summary>
        private void ConvertKeepClearAddress(IPlc newPLC, IPlc oldPLC, ref ushort wStart, ref ushort wEnd,
            EnumOperandTypes operandType)
        {
            // Both limits come from the configuration manager's operand range for each PLC type.
            // With a new limit of 1023, a range from 0 to the old limit becomes 0 to 1023. 1500 to
            // 1600 becomes 0xFFFF to 0xFFFF, and 100 to 1500 becomes 100 to 1023.
            ushort newLastOperand = GetLastOperandNumberForKeepClear(newPLC, operandType);
            ushort oldLastOperand = GetLastOperandNumberForKeepClear(oldPLC, operandType);

            // An FC4A source stores counter and shift register bounds as bytes, so 0xFF in both
            // means the default. That pair is widened to 0xFFFF and returned before any limit
            // check.
            if (oldPLC.IsFc4a())
            {
                if (operandType == EnumOperandTypes.Counter || operandType == EnumOperandTypes.ShiftRegister)
                {
                    if (wStart == 0XFF && wEnd == 0XFF)
                    {
                        // For MicroSmart FC4A, counter and shift register have no keep/clear settings, so the default range is used
                        wStart = 0XFFFF;
                        wEnd = 0XFFFF;
                        return;
                    }
                }
            }

            // check to see if the range is the default range set
            if (wStart == 0XFFFF && wEnd == 0XFFFF)
            {
                // The default pair is returned without a warning, whatever the two models' limits
                // are.
                wStart = 0XFFFF;
                wEnd = 0XFFFF;
                return; // nothing more to do
            }

            // Only an exact match from 0 to the old limit counts as the whole area. With an old
            // limit of 2047, a range from 0 to 2046 goes on to the clipping checks instead.
            if (wStart == 0X0000 && wEnd == oldLastOperand)
            {
                // setting entire area to KEEP
                wStart = 0X0000;
                wEnd = newLastOperand;
                return;// nothing more to do
            }

            // check to see if the current settings are within the maximum range, otherwise, give a warning that the
            // area was changed.
            if (newLastOperand < wStart)
            {
                // The message key depends on the operand type. Internal relays and shift registers
                // use keys ending in ALL_CLEAR, while counters and data registers use keys ending
                // in ALL_KEEP. The text is formatted with the old start and end as four digits,
                // e.g. 12 as "0012".
                string strMessage = string.Empty;
                switch (operandType)
                {
                    case EnumOperandTypes.InternalRelay:
                        strMessage = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_RANGE_ALL_CLEAR");
                        break;
                    case EnumOperandTypes.ShiftRegister:
                        strMessage = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_RANGE_ALL_CLEAR");
                        break;
                    case EnumOperandTypes.Counter:
                        strMessage = xmlResourceManager.GetMLString("IDS_COUNTER_RANGE_ALL_KEEP");
                        break;
                    case EnumOperandTypes.DataRegister:
                        strMessage = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_RANGE_ALL_KEEP");
                        break;
                }

                strMessage = string.Format(strMessage, wStart.ToString("0000"), wEnd.ToString("0000"));
                AddFASWarningToInfoWindow(strMessage);

                // After the warning, the range becomes the default pair, so a start beyond the new
                // limit is never kept in part.
                wStart = 0XFFFF;
                wEnd = 0XFFFF;
                return;
            }

            // check to see if end is going to go beyond the max
            if (newLastOperand < wEnd)
            {
                string strMessage = string.Empty;
                switch (operandType)
                {
                    case EnumOperandTypes.InternalRelay:
                        strMessage = xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_RANGE");
                        break;
                    case EnumOperandTypes.ShiftRegister:
                        strMessage = xmlResourceManager.GetMLString("IDS_SHIFT_REGISTER_RANGE");
                        break;
                    case EnumOperandTypes.Counter:
                        strMessage = xmlResourceManager.GetMLString("IDS_COUNTER_RANGE");
                        break;
                    case EnumOperandTypes.DataRegister:
                        strMessage = xmlResourceManager.GetMLString("IDS_DATA_REGISTER_RANGE");
                        break;
                }

                // Four arguments: the old start and end, then the start and the new limit as the
                // clipped range. With 100 to 1500 and a limit of 1023, the text gets "0100",
                // "1500", "0100" and "1023".
                strMessage = string.Format(strMessage, wStart.ToString("0000"), wEnd.ToString("0000"), wStart.ToString("0000"), newLastOperand.ToString("0000"));
                AddFASWarningToInfoWindow(strMessage);

                // Only the end moves, and the start is kept. The FC4A callers then cast shift
                // register and counter bounds to byte.
                wEnd = newLastOperand;
            }
        }

        /// <summary>
        /// Returns the end of the configured range for the PLC's type and operand kind. Outside a
        /// checked context, the UInt16 cast keeps only the low 16 bits of a larger EndRange.
        /// </summary>
        private UInt16 GetLastOperandNumberForKeepClear(IPlc newPLC, EnumOperandTypes operandType)
        {
            WindLDR.ConfigurationManagement.PLCRange operandRange =
                this.configruationManager.GetOperandTagRange(newPLC.GetPLCType(), operandType);

            return (UInt16)operandRange.EndRange;
        }

        /// <summary>
        /// Copies into an FC4A target the fields that every FAS source provides, such as inputs,
        /// filters, ports 1 and 2, protection and ASInterfaceMaster. Callers then overwrite what
        /// needs conversion. Power-up run/stop is not copied, and the FC5A source overloads set it
        /// to 0 themselves.
        /// </summary>
        private void ModifyCommonEntities(ref FAS_FC4A fasNew, FAS fasOld)
        {
            fasNew.StopInput = fasOld.StopInput;
            fasNew.ResetInput = fasOld.ResetInput;

            fasNew.InternalRelayFirstOperand = fasOld.InternalRelayFirstOperand;
            fasNew.InternalRelayLastOperand = fasOld.InternalRelayLastOperand;

            fasNew.DataRegisterFirstOperand = fasOld.DataRegisterFirstOperand;
            fasNew.DataRegisterLastOperand = fasOld.DataRegisterLastOperand;

            fasNew.InputFilterGroup1 = fasOld.InputFilterGroup1;
            fasNew.InputFilterGroup2 = fasOld.InputFilterGroup2;
            fasNew.InputFilterGroup3 = fasOld.InputFilterGroup3;
            fasNew.InputFilterGroup4 = fasOld.InputFilterGroup4;

            fasNew.TimerInterruptInterval = fasOld.TimerInterruptInterval;

            fasNew.CommunicationParametersPort1 = fasOld.CommunicationParametersPort1;
            fasNew.CommunicationParametersPort2 = fasOld.CommunicationParametersPort2;
            fasNew.CommunicationDeviceNoPort1 = fasOld.CommunicationDeviceNoPort1;
            fasNew.CommunicationDeviceNoPort2 = fasOld.CommunicationDeviceNoPort2;
            fasNew.DatalinkCommunicationSettings = fasOld.DatalinkCommunicationSettings;

            fasNew.RunStopSelectionAtError = fasOld.RunStopSelectionAtError;

            fasNew.UserProgramProtectionMode = fasOld.UserProgramProtectionMode;
            fasNew.UserProgramProtectionPassword = fasOld.UserProgramProtectionPassword;

            fasNew.ClockCartridgeAccuracy = fasOld.ClockCartridgeAccuracy;

            fasNew.AddressExpansionDataRegisterAreaStart = fasOld.AddressExpansionDataRegisterAreaStart;

            fasNew.ASInterfaceMaster = fasOld.ASInterfaceMaster;
        }

        /// <summary>
        /// Brick version of the common copy. It copies the same fields, adds power-up run/stop, and
        /// for non-FC4A sources copies raw settings byte 92, which also becomes SystemVersion.
        /// </summary>
        private void ModifyCommonEntities(ref FAS_FC5A_Brick fasNew, FAS fasOld)
        {
            fasNew.StopInput = fasOld.StopInput;
            fasNew.ResetInput = fasOld.ResetInput;

            fasNew.InternalRelayFirstOperand = fasOld.InternalRelayFirstOperand;
            fasNew.InternalRelayLastOperand = fasOld.InternalRelayLastOperand;

            fasNew.DataRegisterFirstOperand = fasOld.DataRegisterFirstOperand;
            fasNew.DataRegisterLastOperand = fasOld.DataRegisterLastOperand;

            fasNew.InputFilterGroup1 = fasOld.InputFilterGroup1;
            fasNew.InputFilterGroup2 = fasOld.InputFilterGroup2;
            fasNew.InputFilterGroup3 = fasOld.InputFilterGroup3;
            fasNew.InputFilterGroup4 = fasOld.InputFilterGroup4;

            fasNew.TimerInterruptInterval = fasOld.TimerInterruptInterval;

            fasNew.CommunicationParametersPort1 = fasOld.CommunicationParametersPort1;
            fasNew.CommunicationParametersPort2 = fasOld.CommunicationParametersPort2;
            fasNew.CommunicationDeviceNoPort1 = fasOld.CommunicationDeviceNoPort1;
            fasNew.CommunicationDeviceNoPort2 = fasOld.CommunicationDeviceNoPort2;
            fasNew.DatalinkCommunicationSettings = fasOld.DatalinkCommunicationSettings;

            // Both run/stop selections are copied so they are kept during FC5A-D* -> FC5A-C* conversion.
            fasNew.RunStopSelectionAtError = fasOld.RunStopSelectionAtError;
            fasNew.RunStopSelectionAtPowerUp = fasOld.RunStopSelectionAtPowerUp;

            fasNew.UserProgramProtectionMode = fasOld.UserProgramProtectionMode;
            fasNew.UserProgramProtectionPassword = fasOld.UserProgramProtectionPassword;

            // An FC4A source skips the raw byte, so the brick keeps its own byte 92 and
            // SystemVersion.
            if (!fasOld.IsFC4A)
            {
                fasNew.FunctionAreaSettings[92]
                    = fasOld.FunctionAreaSettings[92];
                fasNew.SystemVersion = fasNew.FunctionAreaSettings[92];
            }

            fasNew.ClockCartridgeAccuracy = fasOld.ClockCartridgeAccuracy;

            fasNew.AddressExpansionDataRegisterAreaStart = fasOld.AddressExpansionDataRegisterAreaStart;

            fasNew.ASInterfaceMaster = fasOld.ASInterfaceMaster;
        }

        /// <summary>
        /// Book version of the common copy, with the same fields and the same byte 92 rule as the
        /// brick version.
        /// </summary>
        private void ModifyCommonEntities(ref FAS_FC5A_Book fasNew, FAS fasOld)
        {
            fasNew.StopInput = fasOld.StopInput;
            fasNew.ResetInput = fasOld.ResetInput;

            fasNew.InternalRelayFirstOperand = fasOld.InternalRelayFirstOperand;
            fasNew.InternalRelayLastOperand = fasOld.InternalRelayLastOperand;

            fasNew.DataRegisterFirstOperand = fasOld.DataRegisterFirstOperand;
            fasNew.DataRegisterLastOperand = fasOld.DataRegisterLastOperand;

            fasNew.InputFilterGroup1 = fasOld.InputFilterGroup1;
            fasNew.InputFilterGroup2 = fasOld.InputFilterGroup2;
            fasNew.InputFilterGroup3 = fasOld.InputFilterGroup3;
            fasNew.InputFilterGroup4 = fasOld.InputFilterGroup4;

            fasNew.TimerInterruptInterval = fasOld.TimerInterruptInterval;

            fasNew.CommunicationParametersPort1 = fasOld.CommunicationParametersPort1;
            fasNew.CommunicationParametersPort2 = fasOld.CommunicationParametersPort2;
            fasNew.CommunicationDeviceNoPort1 = fasOld.CommunicationDeviceNoPort1;
            fasNew.CommunicationDeviceNoPort2 = fasOld.CommunicationDeviceNoPort2;
            fasNew.DatalinkCommunicationSettings = fasOld.DatalinkCommunicationSettings;

            // Both run/stop selections are copied so they are kept during FC5A-D* -> FC5A-C* conversion.
            fasNew.RunStopSelectionAtError = fasOld.RunStopSelectionAtError;
            fasNew.RunStopSelectionAtPowerUp = fasOld.RunStopSelectionAtPowerUp;          

            fasNew.UserProgramProtectionMode = fasOld.UserProgramProtectionMode;
            fasNew.UserProgramProtectionPassword = fasOld.UserProgramProtectionPassword;

            // Copy the Hardware Information since it is obtained from the PLC
            if (!fasOld.IsFC4A)
            {
                fasNew.FunctionAreaSettings[92]
                    = fasOld.FunctionAreaSettings[92];
                fasNew.SystemVersion = fasNew.FunctionAreaSettings[92];
            }

            fasNew.ClockCartridgeAccuracy = fasOld.ClockCartridgeAccuracy;

            fasNew.AddressExpansionDataRegisterAreaStart = fasOld.AddressExpansionDataRegisterAreaStart;

            fasNew.ASInterfaceMaster = fasOld.ASInterfaceMaster;
        }

        /// <summary>
        /// Moves key matrix settings between the FAS objects that the two PLCs return, not the FAS
        /// under conversion. When only the old model supports key matrix, nothing is assigned, and
        /// a medium error is posted if any settings exist. In every other case, including when
        /// neither model supports it, the new PLC's FAS gets the old one's KeyMatrix.
        /// </summary>
        private void TransferKeyMatrixSettings(IPlc newPLC, IPlc oldPLC)
        {
            if (!newPLC.IsKeyMatrixSupported() && oldPLC.IsKeyMatrixSupported())
            {
                // An old key matrix with no settings drops without a message.
                if (oldPLC.GetFunctionAreaSettings().KeyMatrix.KeyMatrixSettingsExist())
                {
                    string strMessage = XMLResourceManager.Default.GetMLString("IDS_FAS_CONV_KEY_MATRIX");
                    IError newError = new Error();
                    newError.SeverityType = Severity.MEDIUM;
                    newError.ErrorMessage = strMessage;
                    newError.ModuleType = Facility.CONFIGURATION_MANAGER;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(newError);
                }
            }
            else
            {
                newPLC.GetFunctionAreaSettings().KeyMatrix = oldPLC.GetFunctionAreaSettings().KeyMatrix;
            }
        }

        /// <summary>
        /// AddFASWarningToInfoWindow
        /// </summary>
        /// <param name="strMessage"></param>
        public static void AddFASWarningToInfoWindow(string strMessage)
        {
            // Every warning in this class goes through here as a MEDIUM, CONFIGURATION_MANAGER
            // message in the current list. A failure while adding it is shown in a message box
            // instead of being thrown, so posting a warning cannot stop a conversion.
            try
            {
                IError newError = new Error();;
                newError.SeverityType = Severity.MEDIUM;
                newError.ModuleType = Facility.CONFIGURATION_MANAGER;
                newError.ErrorMessage = strMessage;
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(newError);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Clears the program's remote host list in three cases. Leaving FC5A_C16R2 for another
        /// model clears it with a message. Going to FT1A_X12 from another FT1A, or crossing into or
        /// out of the FT1A family, clears it silently. An empty list is left alone and posts
        /// nothing, and every other pair keeps the list.
        /// </summary>
        public void ModifyRemoteHostListInfo(IPlc newPLC, IPlc oldPLC, IProgramEditor program)
        {
            // When the old PLC is FC5A-C16R2E and the new PLC is not, clear Remote Host List.
            if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_C16R2 && newPLC.GetPLCType() != EnumPLCTypes.FC5A_C16R2)
            {
                // The message is posted only when there were hosts to remove, so an FC5A_C16R2
                // project without remote hosts converts silently.
                if (0 < program.RemoteHostList.GetNumberOfRemoteHosts())
                {
                    program.RemoteHostList.ClearAllRemoteHosts();

                    string strMessage = XMLResourceManager.Default.GetMLString("IDS_FAS_CONV_REMOTE_HOST");
                    IError newError = new Error();
                    newError.SeverityType = Severity.MEDIUM;
                    newError.ErrorMessage = strMessage;
                    newError.ModuleType = Facility.CONFIGURATION_MANAGER;
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(newError);
                }
            }
            // When both PLCs are FT1A and the new PLC is FT1A-12R, clear Remote Host List.
            else if (oldPLC.IsFT1A() && newPLC.IsFT1A())
            {
                if (newPLC.GetPLCType() == EnumPLCTypes.FT1A_X12 &&
                    0 < program.RemoteHostList.GetNumberOfRemoteHosts())
                {
                    program.RemoteHostList.ClearAllRemoteHosts();
                }
            }
            // When only one of the PLCs is of FT1A type, clear the datatable
            else if ((oldPLC.IsFT1A() && !newPLC.IsFT1A()) || (!oldPLC.IsFT1A() && newPLC.IsFT1A()))
            {
                // Reached only when the C16R2 case above did not apply, so a move from FC5A_C16R2
                // into FT1A is handled by the first branch, with its message.
                if (0 < program.RemoteHostList.GetNumberOfRemoteHosts())
                {
                    program.RemoteHostList.ClearAllRemoteHosts();
                }
            }
        }
    }
}
