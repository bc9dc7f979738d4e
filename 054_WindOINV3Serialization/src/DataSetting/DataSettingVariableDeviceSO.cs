/*
 * Holds one variable-device data-setting entry in two forms: a packed binary record that is read
 * and written field by field, and a CDC object exchanged with callers. SetData picks the parameter
 * type from the command type, then SetDeviceData packs the CDC flags into byOption bits and
 * resolves device strings into device structs. GetData runs the reverse through GetDeviceData and
 * then builds the display command text. The inherited mbyParameterType is state that every path
 * reads: only VAR_DEVICE entries carry, size and serialize the third device, and the
 * conversion-code mapping branches on BIT_DEVICE, so it must be set before ReadData, GetObjectSize
 * or either mapping runs.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;
using WindOINV4.TagManager;
namespace WindOINV3.Serialization.DataSetting
{
    public class DataSettingVariableDeviceSO :DataSettingBaseSO
    {
        /// <summary>
        /// Conversion code kept as a byte, 0, 1 or 2, translated to and from the CDC enum by the
        /// two GetDataSettingConversionType overloads.
        /// </summary>
        private byte byDataType;
        private byte byDigits;
        /// <summary>
        /// Flag bits: bit 0 is CheckVariable, bit 1 is CheckUseReferenceDevice, bit 2 is set for
        /// Leftbyte and clear for Rightbyte, and bit 3 is INDIRECT_DEVICE; GetDeviceData also reads
        /// bit 6, which SetDeviceData never writes.
        /// </summary>
        private byte byOption;
        /// <summary>
        /// Repeat count; multiplied by byDigits it gives GetCommandDataSize.
        /// </summary>
        private byte m_byNumber;
        /// <summary>
        /// Three bytes that keep the record layout; they are read and written back unchanged and
        /// never set from CDC data.
        /// </summary>
        private byte[] mArrDummy;
        /// <summary>
        /// Device resolved from strDestinationDevice and turned back into that string by
        /// GetDeviceData.
        /// </summary>
        private WindLDR.Globals.DEVICE_STRUCT mBaseDevice;
        /// <summary>
        /// Device resolved from strUseRefrenceDevice and turned back into that string by
        /// GetDeviceData.
        /// </summary>
        private WindLDR.Globals.DEVICE_STRUCT mOffsetDevice;
        /// <summary>
        /// Third device, which is read, written, sized and reported only when mbyParameterType is
        /// VAR_DEVICE.
        /// </summary>
        private WindLDR.Globals.DEVICE_STRUCT mVariableDevice;
        private CommandSettingSO mCommandSettingSO;
        /// <summary>
        /// Defaults are conversion code 0, 5 digits, no option bits and a repeat of 1, so
        /// GetCommandDataSize starts at 5.
        /// </summary>
        public DataSettingVariableDeviceSO()
        {
            byDataType = 0;
            byDigits = 0x05;
            byOption = 0x00;
            m_byNumber = 1;
            mArrDummy = new byte[3];
            mBaseDevice = new WindLDR.Globals.DEVICE_STRUCT(false);
            mOffsetDevice = new WindLDR.Globals.DEVICE_STRUCT(false);
            mVariableDevice = new WindLDR.Globals.DEVICE_STRUCT(false);
        }
        #region public functions
        /// <summary>
        /// Reads the fields in the order WriteData emits them after its parameter-type byte, which
        /// is not read here, so mbyParameterType must already be set; it decides whether a third
        /// device record follows in the stream.
        /// </summary>
        public override void ReadData(ref BinaryReaderEx br)
        {
            byDataType = br.ReadByte();
            byDigits = br.ReadByte();
            byOption = br.ReadByte();
            m_byNumber = br.ReadByte();
            mArrDummy[0] = br.ReadByte();
            mArrDummy[1] = br.ReadByte();
            mArrDummy[2] = br.ReadByte();
            mBaseDevice = SerializationManager.Default.ReadDeviceData(br);
            mOffsetDevice = SerializationManager.Default.ReadDeviceData(br);
            if ((int)eParameterType.VAR_DEVICE == mbyParameterType)
            {
                mVariableDevice = SerializationManager.Default.ReadDeviceData(br);
            }
        }
        public override void WriteData(ref BinaryWriterEx bw)
        {
            mCommandSettingSO = new CommandSettingSO();
            // The parameter type goes first, ahead of the fields ReadData consumes, and every
            // later field must keep this order to stay in step with ReadData.
            bw.WriteByte(mbyParameterType);
            bw.WriteByte(byDataType);
            bw.Write(byDigits);
            bw.Write(byOption);
            bw.Write(m_byNumber);
            bw.Write(mArrDummy[0]);
            bw.Write(mArrDummy[1]);
            bw.Write(mArrDummy[2]);
            SerializationManager.Default.WriteDeviceData(bw, mBaseDevice);
            SerializationManager.Default.WriteDeviceData(bw, mOffsetDevice);
            // The third device is present only for VAR_DEVICE, matching the branches in ReadData
            // and GetObjectSize.
            if ((int)eParameterType.VAR_DEVICE == mbyParameterType)
            {
                SerializationManager.Default.WriteDeviceData(bw, mVariableDevice);
            }

        }
        /// <summary>
        /// Adds one byte for each of the seven one-byte fields and the size of both device structs
        /// to the base size, and adds the third device only for VAR_DEVICE; with a device struct of
        /// N bytes, a VAR_DEVICE entry is base + 7 + 3N. Keep this in step with WriteData when
        /// fields change.
        /// </summary>
        public override int GetObjectSize()
        {
            int iBytesCount = 0;
            iBytesCount = base.GetObjectSize() + (byte)Marshal.SizeOf(byDataType)
                + (byte)Marshal.SizeOf(byDigits)
                + (byte)Marshal.SizeOf(byOption)
                + (byte)Marshal.SizeOf(m_byNumber)
                + (byte)Marshal.SizeOf(mArrDummy[0])
                + (byte)Marshal.SizeOf(mArrDummy[1])
                + (byte)Marshal.SizeOf(mArrDummy[2])
                + Marshal.SizeOf(mBaseDevice)
                + Marshal.SizeOf(mOffsetDevice);

            if ((int)eParameterType.VAR_DEVICE == mbyParameterType)
            {
                iBytesCount += Marshal.SizeOf(mVariableDevice);
            }
            return iBytesCount;
        }
        /// <summary>
        /// The type and command type are set on the CDC before it is filled because GetDeviceData
        /// checks CommandType for the receive case. The command text comes last, built from the
        /// three device strings GetDeviceData has just filled. For entries that are not VAR_DEVICE,
        /// strVariableDevice keeps whatever value the CDC already held.
        /// </summary>
        public override void GetData(CDC.eCommandType commandType, ref CDC.DataSettingBaseCDC dataSettingBaseCDC)
        {
            CDC.DataSettingVariableDeviceCDC pDataSettingVariableDeviceCDC = (CDC.DataSettingVariableDeviceCDC)dataSettingBaseCDC;
            dataSettingBaseCDC.DataSettingType = CDC.eDataSettingType.E_DATA_SETTING_TYPE_VARIABLE_DEVICE;
            dataSettingBaseCDC.CommandType = commandType;
            GetDeviceData(pDataSettingVariableDeviceCDC);

            dataSettingBaseCDC.Command = CDC.Helper.GetFormatCommandForVariableDeviceCDC(pDataSettingVariableDeviceCDC, NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pDataSettingVariableDeviceCDC.strDestinationDevice, true),
                NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pDataSettingVariableDeviceCDC.strUseRefrenceDevice, true),
                NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(pDataSettingVariableDeviceCDC.strVariableDevice, true));
        }

        /// <summary>
        /// Copy and FORCE_ON commands become VAR_DEVICE entries and all others become BIT_DEVICE;
        /// this has to happen before SetDeviceData because the conversion-code mapping there
        /// branches on the parameter type.
        /// </summary>
        public override void SetData(CDC.eCommandType a_eCommandType, CDC.DataSettingBaseCDC a_DataSettingBaseCDC)
        {
            CDC.DataSettingVariableDeviceCDC pDataSettingVariableDeviceCDC = (CDC.DataSettingVariableDeviceCDC)a_DataSettingBaseCDC;
            if (CDC.eCommandType.CopyCommand == a_eCommandType || CDC.eCommandType.FORCE_ON == a_eCommandType)
            {
                mbyParameterType = (byte)eParameterType.VAR_DEVICE;
            }
            else
            {
                mbyParameterType = (byte)eParameterType.BIT_DEVICE;
            }

            SetDeviceData(pDataSettingVariableDeviceCDC);
        }
        #endregion
        #region private functions
        
        /// <summary>
        /// Packs the CDC into the record fields, the reverse of GetDeviceData. Storage-byte values
        /// other than Rightbyte and Leftbyte leave bit 2 as it was.
        /// </summary>
        private void SetDeviceData(CDC.DataSettingVariableDeviceCDC a_pDataSettingVariableDeviceCDC)
        {
            byDataType = GetDataSettingConversionType(a_pDataSettingVariableDeviceCDC.DataSettingConversionType);
            byDigits = (byte)a_pDataSettingVariableDeviceCDC.Digits;
            if(CDC.eCheckState.E_CHECKED == a_pDataSettingVariableDeviceCDC.CheckVariable)
            {
                BitOperations.SetBitAtPosition(ref byOption, 0, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref byOption, 0, false);
            }
            if(CDC.eCheckState.E_CHECKED == a_pDataSettingVariableDeviceCDC.CheckUseReferenceDevice)
            {
                BitOperations.SetBitAtPosition(ref byOption, 1, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref byOption, 1, false);
            }
            if(CDC.eStorageByte.Rightbyte == a_pDataSettingVariableDeviceCDC.StorageByte)
            {
                BitOperations.SetBitAtPosition(ref byOption, 2, false);
            }
            else if (CDC.eStorageByte.Leftbyte == a_pDataSettingVariableDeviceCDC.StorageByte)
            {
                BitOperations.SetBitAtPosition(ref byOption, 2, true);
            }
            if (CDC.eVariableType.INDIRECT_DEVICE == a_pDataSettingVariableDeviceCDC.VariableType)
            {
                BitOperations.SetBitAtPosition(ref byOption, 3, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref byOption, 3, false);
            }
            m_byNumber = (byte)a_pDataSettingVariableDeviceCDC.Repeat;
            SerializationManager.Default.GetDeviceInfo(a_pDataSettingVariableDeviceCDC.strDestinationDevice, ref mBaseDevice);
            SerializationManager.Default.GetDeviceInfo(a_pDataSettingVariableDeviceCDC.strUseRefrenceDevice, ref mOffsetDevice);
            // Tests the CommandType stored on the CDC, not the argument SetData received. For
            // other command types mVariableDevice is left untouched, and since those entries are
            // BIT_DEVICE it is not written.
            if (CDC.eCommandType.CopyCommand == a_pDataSettingVariableDeviceCDC.CommandType 
                || CDC.eCommandType.FORCE_ON == a_pDataSettingVariableDeviceCDC.CommandType)
            {
                // A direct address has no variable device, so every field is zeroed instead of
                // being resolved from a string.
                if(a_pDataSettingVariableDeviceCDC.VariableType == CDC.eVariableType.DIRECT_ADDRESS)
                {
                    mVariableDevice.Bit = 0;
                    mVariableDevice.Address = 0;
                    mVariableDevice.DeviceID = 0;
                    mVariableDevice.PortNo = 0;
                    
                }
                else
                {
                    SerializationManager.Default.GetDeviceInfo(a_pDataSettingVariableDeviceCDC.strVariableDevice, ref mVariableDevice);
                }
            }
        }

        /// <summary>
        /// Unpacks the record into the CDC. Example: byOption 0x05 sets bits 0 and 2, which gives
        /// CheckVariable checked, CheckUseReferenceDevice unchecked, StorageByte Leftbyte, and a
        /// VariableType of DIRECT_ADDRESS for a VAR_DEVICE entry or NONE otherwise. When neither
        /// bit 6 nor bit 2 is set, StorageByte keeps its incoming value.
        /// </summary>
        public void GetDeviceData(CDC.DataSettingVariableDeviceCDC a_pDataSettingVariableDeviceCDC)
        {
            a_pDataSettingVariableDeviceCDC.DataSettingConversionType = GetDataSettingConversionType(byDataType);
            // A receive command's codes 1 and 2 convert the other way: ASCII to binary.
            if (CDC.eCommandType.E_COMMAND_TYPE_RXD == a_pDataSettingVariableDeviceCDC.CommandType && CDC.eDataSettingConversionType.E_CONVERSION_NONE != a_pDataSettingVariableDeviceCDC.DataSettingConversionType)
            {
                a_pDataSettingVariableDeviceCDC.DataSettingConversionType = (1 == byDataType) ? CDC.eDataSettingConversionType.E_CONVERSION_ASCII_TO_BIN : CDC.eDataSettingConversionType.E_CONVERSION_ASCII_TO_BCD;
            }
            a_pDataSettingVariableDeviceCDC.Digits = byDigits;
            if (true == BitOperations.GetBitAtPosition(byOption, 0))
            {
                a_pDataSettingVariableDeviceCDC.CheckVariable = CDC.eCheckState.E_CHECKED;
            }
            else
            {
                a_pDataSettingVariableDeviceCDC.CheckVariable = CDC.eCheckState.E_UNCHECKED;
            }
            if (true == BitOperations.GetBitAtPosition(byOption, 1))
            {
                a_pDataSettingVariableDeviceCDC.CheckUseReferenceDevice = CDC.eCheckState.E_CHECKED;
            }
            else
            {
                a_pDataSettingVariableDeviceCDC.CheckUseReferenceDevice = CDC.eCheckState.E_UNCHECKED;
            }
            //Set this bit in case of insert/delete need to get latest StorageByte data with adjusted shadow devices
                if (true == BitOperations.GetBitAtPosition(byOption, 6))
                {
                    a_pDataSettingVariableDeviceCDC.StorageByte = CDC.eStorageByte.Rightbyte;
                }
                else if (true == BitOperations.GetBitAtPosition(byOption, 2))
                {
                    a_pDataSettingVariableDeviceCDC.StorageByte = CDC.eStorageByte.Leftbyte;
                }
            

            // Bit 3 takes precedence over the parameter type, so an indirect device is reported
            // even for a BIT_DEVICE entry.
            if (true == BitOperations.GetBitAtPosition(byOption, 3))
            {
                a_pDataSettingVariableDeviceCDC.VariableType = CDC.eVariableType.INDIRECT_DEVICE;
            }
            else if((int)eParameterType.VAR_DEVICE == mbyParameterType)
            {
                a_pDataSettingVariableDeviceCDC.VariableType = CDC.eVariableType.DIRECT_ADDRESS;
            }
            else
            {
                a_pDataSettingVariableDeviceCDC.VariableType = CDC.eVariableType.NONE;
            }
            a_pDataSettingVariableDeviceCDC.Repeat = m_byNumber;
            a_pDataSettingVariableDeviceCDC.strDestinationDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(mBaseDevice, "ALL");
            a_pDataSettingVariableDeviceCDC.strUseRefrenceDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(mOffsetDevice, "ALL");
            if (((int)eParameterType.VAR_DEVICE == mbyParameterType))
            {
                a_pDataSettingVariableDeviceCDC.strVariableDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(mVariableDevice, "ALL");
            }
        }

        /// <summary>
        /// The byte codes 0, 1 and 2 map to the BCD, HEX and decimal variants (no conversion,
        /// hex and decimal both ways), with bit devices using the BCDDecimal and HEXDecimal names;
        /// unknown values fall back to 0.
        /// </summary>
        private byte GetDataSettingConversionType(CDC.eDataSettingConversionType a_eDataSettingConversionType)
        {
            // Starts at 0, so any enum value not listed is stored as code 0.
            byte eDataSettingConversionType = 0;
            // Bit devices also accept the two ASCII conversions that GetDeviceData produces for
            // receive commands: ASCII_TO_BIN maps to 1 and ASCII_TO_BCD maps to 2.
            if ((int)eParameterType.BIT_DEVICE == mbyParameterType)
            {
                switch (a_eDataSettingConversionType)
                {
                    case CDC.eDataSettingConversionType.BCDDecimal:
                        eDataSettingConversionType = 0;
                        break;

                    case CDC.eDataSettingConversionType.HEXDecimal:
                    case CDC.eDataSettingConversionType.E_CONVERSION_ASCII_TO_BIN:
                        eDataSettingConversionType = 1;
                        break;

                    case CDC.eDataSettingConversionType.Decimal:
                    case CDC.eDataSettingConversionType.E_CONVERSION_ASCII_TO_BCD:
                        eDataSettingConversionType = 2;
                        break;
                    default:
                        break;
                }

            }
            else
            {
                switch (a_eDataSettingConversionType)
                {
                    case CDC.eDataSettingConversionType.BCD:
                        eDataSettingConversionType = 0;
                        break;

                    case CDC.eDataSettingConversionType.HEX:
                        eDataSettingConversionType = 1;
                        break;

                    case CDC.eDataSettingConversionType.Decimal:
                        eDataSettingConversionType = 2;
                        break;
                    default:
                        break;
                }

            }
            return eDataSettingConversionType;
        }

        private CDC.eDataSettingConversionType GetDataSettingConversionType(byte a_eDataSettingConversionType)
        {
            // Codes other than 0 to 2 return the enum's zero value.
            CDC.eDataSettingConversionType eDataSettingConversionType = 0;
            if ((int)eParameterType.BIT_DEVICE == mbyParameterType)
            {
                switch (a_eDataSettingConversionType)
                {
                    case 0:
                        eDataSettingConversionType = CDC.eDataSettingConversionType.BCDDecimal;
                        break;

                    case 1:
                        eDataSettingConversionType = CDC.eDataSettingConversionType.HEXDecimal;
                        break;

                    case 2:
                        eDataSettingConversionType = CDC.eDataSettingConversionType.Decimal;
                        break;
                    default:
                        break;
                }

            }
            else
            {
                switch (a_eDataSettingConversionType)
                {
                    case 0:
                        eDataSettingConversionType = CDC.eDataSettingConversionType.BCD;
                        break;

                    case 1:
                        eDataSettingConversionType = CDC.eDataSettingConversionType.HEX;
                        break;

                    case 2:
                        eDataSettingConversionType = CDC.eDataSettingConversionType.Decimal;
                        break;
                    default:
                        break;
                }

            }
            return eDataSettingConversionType;
        }
        #endregion
        #region override
        /// <summary>
        /// Example: 4 digits with a repeat of 3 gives 12; the byte product is computed as an int
        /// before the short cast.
        /// </summary>
        public override short GetCommandDataSize()
        {
            return (short)(byDigits * m_byNumber);
        }
        #endregion
    }
}
