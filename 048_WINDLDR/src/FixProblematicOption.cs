/*
 * Cleans up the first byte, the option byte, of each communication port's parameters in an FC6A
 * function area. Fix reads each port's byte, passes it to FixOptionForAnyPort and writes the
 * result back. The Get helpers split the option byte into bit fields: the low nibble is a Modbus
 * master retry cycle, bit 4 the error-update flag, bits 5–6 the interface, and bit 7 whether
 * settings come from constants or a data register. FixOptionForAnyPort resets the byte to 0 when
 * the port is unsupported or a field combination conflicts with the port's protocol or hardware.
 * GetCommunicationPortType and IsBluetoothCartridgeInserted decide, per PLC model, which ports are
 * cartridge slots.
 */
using System;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using Enums = WindLDR.Globals.Enums;

namespace WINDLDR
{
    public static class FixProblematicOption
    {
        /// <summary>
        /// Does nothing unless the global PLC type is FC6A; otherwise it casts the ladder's
        /// function area settings to FAS_FC6A, so on FC6A the settings object has to be of that
        /// type or the cast throws.
        /// </summary>
        public static void Fix(ILadder ladder)
        {
            //This shall only be ase for FC6A only.
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                return;
            }

            FAS_FC6A fas = (FAS_FC6A)ladder.GetPlc().GetFunctionAreaSettings();

            // Book-standard models are processed for 33 ports and all other FC6A models for 9;
            // ports for which SupportsCommunicationPort returns false get option 0.
            int numPorts = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? 33 : 9;
            for (int i = 0; i < numPorts; ++i)
            {
                // A fresh 4-byte buffer per port is filled by GetCommParametersPort, and only byte
                // 0, the option, is examined.
                byte[] b = new byte[4];
                // GetCommParametersPort is given the 1-origin port number, while
                // SetOptionOfCommunicationParameterToFASArray below is given the 0-origin index i.
                fas.GetCommParametersPort(i + 1, ref b);
                byte option = FixOptionForAnyPort(b[0], i, fas);
                fas.SetOptionOfCommunicationParameterToFASArray(i, option);
            }
        }

        /// <summary>
        /// Checks the given option and returns fixed problematic option
        /// This function checks a single option for a specific port.
        /// </summary>
        /// <param name="option">the current option</param>
        /// <param name="portNo0origin">port number 0-origin</param>
        /// <param name="fas">FunctionAreaSettings object</param>
        /// <returns>fixedOption</returns>
        public static byte FixOptionForAnyPort(byte option, int portNo0origin, FAS_FC6A fas)
        {
            // The checks run in order and the first match decides: every rejection returns 0,
            // clearing all fields, and only the final Modbus error-update case keeps part of the
            // byte.
            if (!PLCTypeDependentFunctionality.Instance.SupportsCommunicationPort(portNo0origin + 1))
                return 0;

            // Rejects a retry cycle above 10 in the low nibble; e.g. 0x0B (11) becomes 0.
            if (!IsValidModbusMasterRetryCycle(option))
                return 0;

            // Bit 7 set means the settings come from a data register, which is only accepted for
            // the protocols SupportsDataRegisterForCommunicationMode lists; e.g. 0x80 on a port
            // whose protocol is not one of them returns 0.
            if (GetCommunicationSettings(option) == EnumCommunicationSettings.DataRegister &&
                !SupportsDataRegisterForCommunicationMode(fas.GetCommunicationPrt(portNo0origin + 1)))
            {
                return 0;
            }

            // Cartridge-Port cannot specify Bluetooth when no Bluetooth Cartridge is inserted
            if (GetCommunicationSettings(option) == EnumCommunicationSettings.Constant &&
                GetInterface(option) == EnumInterface.bluetooth &&
                !IsBluetoothCartridgeInserted(portNo0origin, fas))
            {
                return 0;
            }

            // Constant RS-232C settings with bit 4 set (Unchecked) on a port whose protocol is not
            // Simple_Master are reset; e.g. 0x13 becomes 0.
            if (GetCommunicationSettings(option) == EnumCommunicationSettings.Constant && GetInterface(option) == EnumInterface.rs232c && GetModbusMasterErrorUpdateOption(option) == EnumModbusMasterErrorUpdateOption.Unchecked && fas.GetCommunicationPrt(portNo0origin + 1) != Enums.Communication.Simple_Master)
            {
                return 0;
            }

            // Modbus Master Error-update is valid for Modbus Master only
            if (GetCommunicationSettings(option) == EnumCommunicationSettings.Constant && GetInterface(option) == EnumInterface.rs232c && GetModbusMasterErrorUpdateOption(option) == EnumModbusMasterErrorUpdateOption.Checked && fas.GetCommunicationPrt(portNo0origin + 1) != Enums.Communication.Simple_Master)
            {
                // Same case with bit 4 clear (Checked): masking with 0xF0 drops the retry-cycle
                // nibble and keeps bits 4–7; e.g. 0x05 becomes 0x00.
                return (byte)(option & 0xF0u);
            }

            // The option passes unchanged when no rule matched, e.g. 0x05 on a supported
            // Simple_Master port.
            return option;
        }

        /// <summary>
        /// The low nibble holds the retry cycle; values 0 through 10 are valid and 11 through 15
        /// are not. Example: 0x2A gives 10, which is valid.
        /// </summary>
        public static bool IsValidModbusMasterRetryCycle(byte option)
        {
            byte val = (byte)(0x0Fu & option);
            return (0u <= val) && (val <= 10u);
        }

        /// <summary>
        /// Decoded from bit 7 of the option byte.
        /// </summary>
        public enum EnumCommunicationSettings
        {
            Constant = 0,
            DataRegister = 1,
        }
        public static EnumCommunicationSettings GetCommunicationSettings(byte option)
        {
            // Only bit 7 is tested, so 0x7F is Constant and 0x80 is DataRegister.
            if ((0x80u & option) == 0)
                return EnumCommunicationSettings.Constant;
            else    // i.e. ((0x80u & option) != 0)
                return EnumCommunicationSettings.DataRegister;
        }

        /// <summary>
        /// If true, it means that the given communication mode requests the port settings from D register.
        /// </summary>
        /// <param name="communication">the communication mode</param>
        /// <returns>if true, the communication mode requests the port settings from D register</returns>
        public static bool SupportsDataRegisterForCommunicationMode(Enums.Communication communication)
        {
            // MEWTOCOL_SLAVE, ModbusRTUSlave and Simple_Master accept data-register settings;
            // every other protocol value falls to the default and gives false.
            switch (communication)
            {
                case Enums.Communication.MEWTOCOL_SLAVE:
                case Enums.Communication.ModbusRTUSlave:
                case Enums.Communication.Simple_Master:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// Decoded from bits 5–6 of the option byte; each 2-bit value from 0 to 3 has a member.
        /// </summary>
        public enum EnumInterface
        {
            rs232c = 0,
            rs485 = 1,
            bluetooth = 2,

            reserved = 3,
        }
        /// <summary>
        /// Masks bits 5–6 and shifts right by 5; e.g. 0x45 &amp; 0x60 = 0x40, giving 2, bluetooth.
        /// A value without a member maps to reserved.
        /// </summary>
        public static EnumInterface GetInterface(int option)
        {
            byte mask = 0x60;
            int value = (option & mask) >> 5;
            return Enum.IsDefined(typeof(EnumInterface), value) ? (EnumInterface)value : EnumInterface.reserved;
        }

        /// <summary>
        /// Classifies a port by how it is provided; the declaration order gives Unsupported the
        /// value 0.
        /// </summary>
        public enum EnumCommunicationPortType
        {
            Unsupported = 0,
            BuiltIn,
            Cartridge,
            Module
        }
        /// <summary>
        /// Maps a 0-origin port index to its kind for the current PLC model; cartridgeSlotNo is set
        /// to 1–3 only when Cartridge is returned and stays null otherwise. In the default
        /// branches, ports above 3 count as Module up to the PLC's port count.
        /// </summary>
        public static EnumCommunicationPortType GetCommunicationPortType(FAS_FC6A fas, int portNo0Origin, out int? cartridgeSlotNo)
        {
            // Upper bound for module ports: the count from the settings object, forced to 2 on
            // FC6A_MM1.
            int GetMaxUsedCommunicationPortNumber()
            {
                int number = fas.GetPlcComPortCount();
                if (GlobalFunctions.PLCType == Enums.EnumPLCTypes.FC6A_MM1)
                    number = 2;
                return number;
            }
            int portNo1Origin = portNo0Origin + 1;
            cartridgeSlotNo = null;
            // Each model fixes ports 1–3 itself; e.g. on FC6A_T48CDT_ port 3 is cartridge slot 2,
            // while on FC6A_T32CDT_ port 3 is Unsupported.
            switch (GlobalFunctions.PLCType)
            {
                case Enums.EnumPLCTypes.FC6A_T32CDT_:
                case Enums.EnumPLCTypes.FC6A_T32CDR_:
                    switch (portNo1Origin)
                    {
                        case 1:
                            return EnumCommunicationPortType.BuiltIn;
                        case 2:
                            cartridgeSlotNo = 1;
                            return EnumCommunicationPortType.Cartridge;
                        case 3:
                            return EnumCommunicationPortType.Unsupported;
                        default:
                            return portNo1Origin <= GetMaxUsedCommunicationPortNumber() ?
                                EnumCommunicationPortType.Module : EnumCommunicationPortType.Unsupported;
                    }
                case Enums.EnumPLCTypes.FC6A_T48CDT_:
                    switch (portNo1Origin)
                    {
                        case 1:
                            return EnumCommunicationPortType.BuiltIn;
                        case 2:
                            cartridgeSlotNo = 1;
                            return EnumCommunicationPortType.Cartridge;
                        case 3:
                            cartridgeSlotNo = 2;
                            return EnumCommunicationPortType.Cartridge;
                        default:
                            return portNo1Origin <= GetMaxUsedCommunicationPortNumber() ?
                                EnumCommunicationPortType.Module : EnumCommunicationPortType.Unsupported;
                    }
                case Enums.EnumPLCTypes.FC6A_M16DRE:
                    switch (portNo1Origin)
                    {
                        case 1:
                            return EnumCommunicationPortType.Unsupported;
                        case 2:
                            cartridgeSlotNo = 1;
                            return EnumCommunicationPortType.Cartridge;
                        case 3:
                            cartridgeSlotNo = 2;
                            return EnumCommunicationPortType.Cartridge;
                        default:
                            return portNo1Origin <= GetMaxUsedCommunicationPortNumber() ?
                                EnumCommunicationPortType.Module : EnumCommunicationPortType.Unsupported;
                    }
                // FC6A_MM1 exposes only port 2, as cartridge slot 1; every other port, modules
                // included, is Unsupported.
                case Enums.EnumPLCTypes.FC6A_MM1:
                    if (portNo1Origin == 2)
                    {
                        cartridgeSlotNo = 1;
                        return EnumCommunicationPortType.Cartridge;
                    }
                    else
                        return EnumCommunicationPortType.Unsupported;
                case Enums.EnumPLCTypes.FC6A_MD16DRE:
                    switch (portNo1Origin)
                    {
                        case 1:
                            return EnumCommunicationPortType.Unsupported;
                        case 2:
                            cartridgeSlotNo = 1;
                            return EnumCommunicationPortType.Cartridge;
                        case 3:
                            return EnumCommunicationPortType.Unsupported;
                        default:
                            return portNo1Origin <= GetMaxUsedCommunicationPortNumber() ?
                                EnumCommunicationPortType.Module : EnumCommunicationPortType.Unsupported;
                    }
                case Enums.EnumPLCTypes.FC6A_S32MR:
                    switch (portNo1Origin)
                    {
                        case 1:
                            return EnumCommunicationPortType.Unsupported;
                        case 2:
                            cartridgeSlotNo = 1;
                            return EnumCommunicationPortType.Cartridge;
                        case 3:
                            cartridgeSlotNo = 2;
                            return EnumCommunicationPortType.Cartridge;
                        default:
                            return portNo1Origin <= GetMaxUsedCommunicationPortNumber() ?
                                EnumCommunicationPortType.Module : EnumCommunicationPortType.Unsupported;
                    }
                // On these models ports 1–3 are cartridge slots 1–3, so none of them is a built-in
                // port.
                case Enums.EnumPLCTypes.FC6A_S32MTV2_B:
                case Enums.EnumPLCTypes.FC6A_S32MTV2_BP:
                    switch (portNo1Origin)
                    {
                        case 1:
                            cartridgeSlotNo = 1;
                            return EnumCommunicationPortType.Cartridge;
                        case 2:
                            cartridgeSlotNo = 2;
                            return EnumCommunicationPortType.Cartridge;
                        case 3:
                            cartridgeSlotNo = 3;
                            return EnumCommunicationPortType.Cartridge;
                        default:
                            return portNo1Origin <= GetMaxUsedCommunicationPortNumber() ?
                                EnumCommunicationPortType.Module : EnumCommunicationPortType.Unsupported;
                    }
                // These models put cartridge slots on ports 1 and 2 and the built-in port on 3.
                case Enums.EnumPLCTypes.FC6A_S32MR_B:
                case Enums.EnumPLCTypes.FC6A_S32MR_BP:
                    switch (portNo1Origin)
                    {
                        case 1:
                            cartridgeSlotNo = 1;
                            return EnumCommunicationPortType.Cartridge;
                        case 2:
                            cartridgeSlotNo = 2;
                            return EnumCommunicationPortType.Cartridge;
                        case 3:
                            return EnumCommunicationPortType.BuiltIn;
                        default:
                            return portNo1Origin <= GetMaxUsedCommunicationPortNumber() ?
                                EnumCommunicationPortType.Module : EnumCommunicationPortType.Unsupported;
                    }
                // Any model not listed, including non-FC6A types, has no supported ports here.
                default:
                    return EnumCommunicationPortType.Unsupported;
            }
        }

        /// <summary>
        /// true if, The portNo0origin points an cartridge communication port, and the cartridge connected to it is Bluetooth cartridge
        /// </summary>
        /// <param name="portNo0origin">a zero-origined number that discribes the number of a port</param>
        /// <param name="fas">the current FAS object</param>
        /// <returns>true if, The portNo0origin points an cartridge communication port, and the cartridge connected to it is BLE cartridge</returns>
        public static bool IsBluetoothCartridgeInserted(int portNo0origin, FAS_FC6A fas)
        {
            // Reading n.Value below cannot fail, because every Cartridge return assigns a slot
            // number.
            int? n;
            if (GetCommunicationPortType(fas, portNo0origin, out n) != EnumCommunicationPortType.Cartridge)
                return false;
            int slotNo = n.Value;
            // 0xFF is the fallback for a slot outside 1–3; otherwise the slot's cartridge type is
            // the first byte of the matching cartridge settings array.
            byte cartridgeValue = 0xFF;
            switch (slotNo)
            {
                case 1: cartridgeValue = fas.AnalogCartridgesSettings1[0]; break;
                case 2: cartridgeValue = fas.AnalogCartridgesSettings2[0]; break;
                case 3: cartridgeValue = fas.AnalogCartridgesSettings3[0]; break;
            }
            // A byte that is not a defined FC6ACartridgeType is treated as no Bluetooth cartridge
            // before the comparison with BLE.
            if (!Enum.IsDefined(typeof(Enums.FC6ACartridgeType), (int)cartridgeValue))
                return false;
            return cartridgeValue == (byte)Enums.FC6ACartridgeType.BLE;
        }

        /// <summary>
        /// Decoded from bit 4; Checked is listed first and so has the value 0.
        /// </summary>
        public enum EnumModbusMasterErrorUpdateOption
        {
            Checked,
            Unchecked,
        }
        public static EnumModbusMasterErrorUpdateOption GetModbusMasterErrorUpdateOption(byte option)
        {
            // A clear bit 4 means Checked, so 0x00 is Checked and 0x10 is Unchecked.
            if ((0x10u & option) == 0)
                return EnumModbusMasterErrorUpdateOption.Checked;
            else
                return EnumModbusMasterErrorUpdateOption.Unchecked;
        }
    }
}
