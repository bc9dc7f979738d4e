/*
 * Rebuilds the per-object device bindings of the BACnet/IP point lists from a binary block read
 * through a shared BinaryReader. Each of the four sharing-group readers first reads a table of
 * property IDs into a scratch list, then reads one item block per property and hands every record
 * to SetGeneralDeviceDataFromBinary or SetWriteDeviceDataFromBinary. The record readers consume a
 * record's bytes before they look up the target object, so the reader stays aligned even when no
 * object matches. The length and padding fields read depend on m_fileVersion compared with
 * BACNetManager.Instance.WindLDRv891Version. SetControlFunctionGroupFromBinary reads a separate
 * block that sets the COV unsubscription fields on the same lists.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

using GartaVan.BACNet.Interface;
using GartaVan.Constants;

#endregion

namespace GartaVan.BACNet.DataClasses
{
    #region BACnetIPDataTable
    public partial class BACnetIPDataTable : IBACnetIPDataTable
    {
        /// <summary>
        /// Consumes one record and binds the decoded device string to one property of the object it
        /// names. Layout in read order: 2-byte type, 2 skipped bytes, 4-byte object number, a
        /// flag/conversion byte, 3 skipped bytes, the device operand, then 4 bytes that hold the
        /// coefficient only when it is present. Every field is read whatever the type or property,
        /// so the next record starts at the right offset even when nothing is updated.
        /// </summary>
        private void SetGeneralDeviceDataFromBinary(PROPERTY_IDENTIFIER PropID, ref BinaryReader reader)
        {
            // Selects the target list below: 0..5 map to the AI, AO, AV, BI, BO and BV lists, 13,
            // 14 and 19 map to MI, MO and MV, and 56 maps to the network port object; any other
            // value is read and ignored.
            ushort GeneralType = reader.ReadUInt16();
            reader.ReadUInt16();
            // Joined with the type prefix to form the Object_Identifier to look up, for example
            // type 2 with object number 7 gives "AV_7".
            uint BACnetIPPTObjectID = reader.ReadUInt32();
            byte CoefficientAndConvType = reader.ReadByte();
            bool hasCoefficient = false;
            // A clear bit 3 means a coefficient follows the device. For example, 0x03 gives
            // hasCoefficient true and conversion type 3, while 0x0A has bit 3 set, so
            // hasCoefficient is false and the conversion type is 2.
            if ((CoefficientAndConvType & 0x8) != 0x8)
            {
                hasCoefficient = true;
            }
            // The low three bits carry the conversion type whether or not a coefficient is
            // present.
            var ConvType = (CONVERSIONTYPE)(CoefficientAndConvType & 0x7);
            // These three bytes pad the header out to 12 bytes before the device operand.
            reader.ReadByte();
            reader.ReadByte();
            reader.ReadByte();
            string TopDevice = "";
            // The operand argument passed to ReadCDCFormatDeviceByOperand depends on the property
            // and on the type. For present_value, types 3, 4 and 5 pass 255 and every other type
            // passes 0.
            if (PropID == PROPERTY_IDENTIFIER.present_value)
            {
                if (GeneralType == 0x03 || GeneralType == 0x04 || GeneralType == 0x05)
                    TopDevice = BACNetManager.Instance.ReadCDCFormatDeviceByOperand(reader, codeGenerator, 255, NVDeviceTypeOfUniversalComProtocol.ALL);
                else
                    TopDevice = BACNetManager.Instance.ReadCDCFormatDeviceByOperand(reader, codeGenerator, 0, NVDeviceTypeOfUniversalComProtocol.ALL);
            }
            else if (PropID == PROPERTY_IDENTIFIER.status_flags)
            {
                // status_flags and reliability always pass 0, whatever the object type.
                TopDevice = BACNetManager.Instance.ReadCDCFormatDeviceByOperand(reader, codeGenerator, 0, NVDeviceTypeOfUniversalComProtocol.ALL);
            }
            else if (PropID == PROPERTY_IDENTIFIER.reliability)
            {
                TopDevice = BACNetManager.Instance.ReadCDCFormatDeviceByOperand(reader, codeGenerator, 0, NVDeviceTypeOfUniversalComProtocol.ALL);
            }
            else
            {
                // Every other property, out_of_service included, passes 255.
                TopDevice = BACNetManager.Instance.ReadCDCFormatDeviceByOperand(reader, codeGenerator, 255, NVDeviceTypeOfUniversalComProtocol.ALL);
            }
            // ConvValue stays 0 when no coefficient is present, but the 4-byte slot is still read
            // so that the record length stays constant.
            float ConvValue = 0;
            if (hasCoefficient)
            {
                ConvValue = reader.ReadSingle();
            }
            else
                reader.ReadUInt32();

            // Only the first object whose identifier matches is updated, because each loop breaks
            // after the first hit. If none matches, the record has already been consumed and
            // nothing changes.
            string ID = "";
            if (GeneralType == 0)
            {
                ID = "AI_" + BACnetIPPTObjectID.ToString();
                // Analog input: every property records its device and sets the matching _usedevice
                // flag. Only present_value also stores the coefficient and conversion settings.
                for (int i = 0; i < bacnetIPAnalogInputDataList.Count(); i++)
                {
                    if (bacnetIPAnalogInputDataList[i].Object_Identifier == ID)
                    {
                        if (PropID == PROPERTY_IDENTIFIER.present_value)
                        {
                            bacnetIPAnalogInputDataList[i].Present_Value_usedevice = true;
                            bacnetIPAnalogInputDataList[i].Present_Value_Device = TopDevice;
                            // UseCoefficient is overwritten on each present_value record.
                            // Coefficient_Value is written only when a coefficient is present, so
                            // an earlier value survives a record that has none.
                            bacnetIPAnalogInputDataList[i].UseCoefficient = hasCoefficient;
                            if (hasCoefficient)
                            {
                                bacnetIPAnalogInputDataList[i].Coefficient_Value = ConvValue;
                            }
                            // The conversion type is stored even when no coefficient is present,
                            // since it comes from separate bits of the same byte.
                            bacnetIPAnalogInputDataList[i].Present_Value_Device_ConvType = (int)ConvType;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.status_flags)
                        {
                            bacnetIPAnalogInputDataList[i].Status_Flags_usedevice = true;
                            bacnetIPAnalogInputDataList[i].Status_Flags_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.reliability)
                        {
                            bacnetIPAnalogInputDataList[i].Reliability_usedevice = true;
                            bacnetIPAnalogInputDataList[i].Reliability_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.out_of_service)
                        {
                            bacnetIPAnalogInputDataList[i].Out_Of_Service_usedevice = true;
                            bacnetIPAnalogInputDataList[i].Out_Of_Service_Device = TopDevice;
                        }
                        // A PropID outside the four handled properties still ends the search here,
                        // and no field changes.
                        break;
                    }
                }
            }
            else if (GeneralType == 1)
            {
                // Analog output follows the same rules as analog input, coefficient handling
                // included.
                ID = "AO_" + BACnetIPPTObjectID.ToString();
                for (int i = 0; i < bacnetIPAnalogOutputDataList.Count(); i++)
                {
                    if (bacnetIPAnalogOutputDataList[i].Object_Identifier == ID)
                    {
                        if (PropID == PROPERTY_IDENTIFIER.present_value)
                        {
                            bacnetIPAnalogOutputDataList[i].Present_Value_usedevice = true;
                            bacnetIPAnalogOutputDataList[i].Present_Value_Device = TopDevice;
                            bacnetIPAnalogOutputDataList[i].UseCoefficient = hasCoefficient;
                            if (hasCoefficient)
                            {
                                bacnetIPAnalogOutputDataList[i].Coefficient_Value = ConvValue;
                            }
                            bacnetIPAnalogOutputDataList[i].Present_Value_Device_ConvType = (int)ConvType;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.status_flags)
                        {
                            bacnetIPAnalogOutputDataList[i].Status_Flags_usedevice = true;
                            bacnetIPAnalogOutputDataList[i].Status_Flags_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.reliability)
                        {
                            bacnetIPAnalogOutputDataList[i].Reliability_usedevice = true;
                            bacnetIPAnalogOutputDataList[i].Reliability_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.out_of_service)
                        {
                            bacnetIPAnalogOutputDataList[i].Out_Of_Service_usedevice = true;
                            bacnetIPAnalogOutputDataList[i].Out_Of_Service_Device = TopDevice;
                        }
                        break;
                    }
                }
            }
            else if (GeneralType == 2)
            {
                // Analog value also stores coefficient and conversion settings for present_value.
                ID = "AV_" + BACnetIPPTObjectID.ToString();
                for (int i = 0; i < bacnetIPAnalogValueDataList.Count(); i++)
                {
                    if (bacnetIPAnalogValueDataList[i].Object_Identifier == ID)
                    {
                        if (PropID == PROPERTY_IDENTIFIER.present_value)
                        {
                            bacnetIPAnalogValueDataList[i].Present_Value_usedevice = true;
                            bacnetIPAnalogValueDataList[i].Present_Value_Device = TopDevice;
                            bacnetIPAnalogValueDataList[i].UseCoefficient = hasCoefficient;
                            if (hasCoefficient)
                            {
                                bacnetIPAnalogValueDataList[i].Coefficient_Value = ConvValue;
                            }
                            bacnetIPAnalogValueDataList[i].Present_Value_Device_ConvType = (int)ConvType;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.status_flags)
                        {
                            bacnetIPAnalogValueDataList[i].Status_Flags_usedevice = true;
                            bacnetIPAnalogValueDataList[i].Status_Flags_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.reliability)
                        {
                            bacnetIPAnalogValueDataList[i].Reliability_usedevice = true;
                            bacnetIPAnalogValueDataList[i].Reliability_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.out_of_service)
                        {
                            bacnetIPAnalogValueDataList[i].Out_Of_Service_usedevice = true;
                            bacnetIPAnalogValueDataList[i].Out_Of_Service_Device = TopDevice;
                        }
                        break;
                    }
                }
            }
            else if (GeneralType == 3)
            {
                // From the binary types on, the coefficient and conversion type are read but not
                // stored. Only the device and its flag are set.
                ID = "BI_" + BACnetIPPTObjectID.ToString();
                for (int i = 0; i < bacnetIPBinaryInputDataList.Count(); i++)
                {
                    if (bacnetIPBinaryInputDataList[i].Object_Identifier == ID)
                    {
                        if (PropID == PROPERTY_IDENTIFIER.present_value)
                        {
                            bacnetIPBinaryInputDataList[i].Present_Value_usedevice = true;
                            bacnetIPBinaryInputDataList[i].Present_Value_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.status_flags)
                        {
                            bacnetIPBinaryInputDataList[i].Status_Flags_usedevice = true;
                            bacnetIPBinaryInputDataList[i].Status_Flags_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.reliability)
                        {
                            bacnetIPBinaryInputDataList[i].Reliability_usedevice = true;
                            bacnetIPBinaryInputDataList[i].Reliability_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.out_of_service)
                        {
                            bacnetIPBinaryInputDataList[i].Out_Of_Service_usedevice = true;
                            bacnetIPBinaryInputDataList[i].Out_Of_Service_Device = TopDevice;
                        }
                        break;
                    }
                }
            }
            else if (GeneralType == 4)
            {
                // Binary output follows the same device-only pattern as binary input.
                ID = "BO_" + BACnetIPPTObjectID.ToString();
                for (int i = 0; i < bacnetIPBinaryOutputDataList.Count(); i++)
                {
                    if (bacnetIPBinaryOutputDataList[i].Object_Identifier == ID)
                    {
                        if (PropID == PROPERTY_IDENTIFIER.present_value)
                        {
                            bacnetIPBinaryOutputDataList[i].Present_Value_usedevice = true;
                            bacnetIPBinaryOutputDataList[i].Present_Value_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.status_flags)
                        {
                            bacnetIPBinaryOutputDataList[i].Status_Flags_usedevice = true;
                            bacnetIPBinaryOutputDataList[i].Status_Flags_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.reliability)
                        {
                            bacnetIPBinaryOutputDataList[i].Reliability_usedevice = true;
                            bacnetIPBinaryOutputDataList[i].Reliability_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.out_of_service)
                        {
                            bacnetIPBinaryOutputDataList[i].Out_Of_Service_usedevice = true;
                            bacnetIPBinaryOutputDataList[i].Out_Of_Service_Device = TopDevice;
                        }
                        break;
                    }
                }
            }
            else if (GeneralType == 5)
            {
                // Binary value follows the same device-only pattern.
                ID = "BV_" + BACnetIPPTObjectID.ToString();
                for (int i = 0; i < bacnetIPBinaryValueDataList.Count(); i++)
                {
                    if (bacnetIPBinaryValueDataList[i].Object_Identifier == ID)
                    {
                        if (PropID == PROPERTY_IDENTIFIER.present_value)
                        {
                            bacnetIPBinaryValueDataList[i].Present_Value_usedevice = true;
                            bacnetIPBinaryValueDataList[i].Present_Value_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.status_flags)
                        {
                            bacnetIPBinaryValueDataList[i].Status_Flags_usedevice = true;
                            bacnetIPBinaryValueDataList[i].Status_Flags_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.reliability)
                        {
                            bacnetIPBinaryValueDataList[i].Reliability_usedevice = true;
                            bacnetIPBinaryValueDataList[i].Reliability_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.out_of_service)
                        {
                            bacnetIPBinaryValueDataList[i].Out_Of_Service_usedevice = true;
                            bacnetIPBinaryValueDataList[i].Out_Of_Service_Device = TopDevice;
                        }
                        break;
                    }
                }
            }
            else if (GeneralType == 13)
            {
                // The multistate types 13, 14 and 19 store only the device per property, like the
                // binary types.
                ID = "MI_" + BACnetIPPTObjectID.ToString();
                for (int i = 0; i < bacnetIPMultiStateInputDataList.Count(); i++)
                {
                    if (bacnetIPMultiStateInputDataList[i].Object_Identifier == ID)
                    {
                        if (PropID == PROPERTY_IDENTIFIER.present_value)
                        {
                            bacnetIPMultiStateInputDataList[i].Present_Value_usedevice = true;
                            bacnetIPMultiStateInputDataList[i].Present_Value_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.status_flags)
                        {
                            bacnetIPMultiStateInputDataList[i].Status_Flags_usedevice = true;
                            bacnetIPMultiStateInputDataList[i].Status_Flags_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.reliability)
                        {
                            bacnetIPMultiStateInputDataList[i].Reliability_usedevice = true;
                            bacnetIPMultiStateInputDataList[i].Reliability_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.out_of_service)
                        {
                            bacnetIPMultiStateInputDataList[i].Out_Of_Service_usedevice = true;
                            bacnetIPMultiStateInputDataList[i].Out_Of_Service_Device = TopDevice;
                        }
                        break;
                    }
                }
            }
            else if (GeneralType == 14)
            {
                // Multistate output uses the same device-only handling.
                ID = "MO_" + BACnetIPPTObjectID.ToString();
                for (int i = 0; i < bacnetIPMultiStateOutputDataList.Count(); i++)
                {
                    if (bacnetIPMultiStateOutputDataList[i].Object_Identifier == ID)
                    {
                        if (PropID == PROPERTY_IDENTIFIER.present_value)
                        {
                            bacnetIPMultiStateOutputDataList[i].Present_Value_usedevice = true;
                            bacnetIPMultiStateOutputDataList[i].Present_Value_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.status_flags)
                        {
                            bacnetIPMultiStateOutputDataList[i].Status_Flags_usedevice = true;
                            bacnetIPMultiStateOutputDataList[i].Status_Flags_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.reliability)
                        {
                            bacnetIPMultiStateOutputDataList[i].Reliability_usedevice = true;
                            bacnetIPMultiStateOutputDataList[i].Reliability_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.out_of_service)
                        {
                            bacnetIPMultiStateOutputDataList[i].Out_Of_Service_usedevice = true;
                            bacnetIPMultiStateOutputDataList[i].Out_Of_Service_Device = TopDevice;
                        }
                        break;
                    }
                }
            }
            else if (GeneralType == 19)
            {
                // Multistate value uses the same device-only handling.
                ID = "MV_" + BACnetIPPTObjectID.ToString();
                for (int i = 0; i < bacnetIPMultiStateValueDataList.Count(); i++)
                {
                    if (bacnetIPMultiStateValueDataList[i].Object_Identifier == ID)
                    {
                        if (PropID == PROPERTY_IDENTIFIER.present_value)
                        {
                            bacnetIPMultiStateValueDataList[i].Present_Value_usedevice = true;
                            bacnetIPMultiStateValueDataList[i].Present_Value_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.status_flags)
                        {
                            bacnetIPMultiStateValueDataList[i].Status_Flags_usedevice = true;
                            bacnetIPMultiStateValueDataList[i].Status_Flags_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.reliability)
                        {
                            bacnetIPMultiStateValueDataList[i].Reliability_usedevice = true;
                            bacnetIPMultiStateValueDataList[i].Reliability_Device = TopDevice;
                        }
                        else if (PropID == PROPERTY_IDENTIFIER.out_of_service)
                        {
                            bacnetIPMultiStateValueDataList[i].Out_Of_Service_usedevice = true;
                            bacnetIPMultiStateValueDataList[i].Out_Of_Service_Device = TopDevice;
                        }
                        break;
                    }
                }
            }
            else if (GeneralType == 56)
            {
                // The network port is a single object rather than a list, and only its
                // out_of_service binding is taken from the record. Any other property leaves it
                // unchanged.
                if (PropID == PROPERTY_IDENTIFIER.out_of_service)
                {
                    bacnetIPNetworkPortData.Out_Of_Service_usedevice = true;
                    bacnetIPNetworkPortData.Out_Of_Service_Device = TopDevice;
                }
            }
        }

        /// <summary>
        /// Consumes one write-group record. The coefficient comes before the device fields here,
        /// and two device slots follow it; only the second slot is stored. Only present_value
        /// records for analog value, binary value and multistate value objects change anything.
        /// </summary>
        private void SetWriteDeviceDataFromBinary(PROPERTY_IDENTIFIER PropID, ref BinaryReader reader)
        {
            // The header has the same 12-byte layout as in SetGeneralDeviceDataFromBinary: type, 2
            // skipped bytes, object number, flag/conversion byte and 3 skipped bytes.
            ushort GeneralType = reader.ReadUInt16();
            reader.ReadUInt16();
            uint BACnetIPPTObjectID = reader.ReadUInt32();
            byte CoefficientAndConvType = reader.ReadByte();
            bool hasCoefficient = false;
            // The same bit test as the general reader: a clear bit 3 means the following 4 bytes
            // are a coefficient.
            if ((CoefficientAndConvType & 0x8) != 0x8)
            {
                hasCoefficient = true;
            }
            var ConvType = (CONVERSIONTYPE)(CoefficientAndConvType & 0x7);
            reader.ReadByte();
            reader.ReadByte();
            reader.ReadByte();
            // Here the coefficient slot is read before the device slots, so the offsets differ
            // from a general record even though the header is the same.
            float ConvValue = 0;
            if (hasCoefficient)
            {
                ConvValue = reader.ReadSingle();
            }
            else
                reader.ReadUInt32();
            // The first device slot is parsed only for present_value, using the same 255-versus-0
            // operand choice by type, and its result is discarded.
            if (PropID == PROPERTY_IDENTIFIER.present_value)
            {
                if (GeneralType == 0x03 || GeneralType == 0x04 || GeneralType == 0x05)
                    BACNetManager.Instance.ReadCDCFormatDeviceByOperand(reader, codeGenerator, 255, NVDeviceTypeOfUniversalComProtocol.ALL);
                else
                    BACNetManager.Instance.ReadCDCFormatDeviceByOperand(reader, codeGenerator, 0, NVDeviceTypeOfUniversalComProtocol.ALL);
            }
            else
            {
                // For any other property, the first slot is skipped as 8 raw bytes instead of
                // being parsed.
                reader.ReadBytes(8);
            }
            // The second slot always passes operand 0, and it is the value stored below.
            string TopDevice = BACNetManager.Instance.ReadCDCFormatDeviceByOperand(reader, codeGenerator, 0, NVDeviceTypeOfUniversalComProtocol.ALL);

            string ID = "";
            // Only types 2, 5 and 19 are looked up. Every other type has its bytes consumed with
            // no effect.
            if (GeneralType == 2)
            {
                ID = "AV_" + BACnetIPPTObjectID.ToString();
                for (int i = 0; i < bacnetIPAnalogValueDataList.Count(); i++)
                {
                    if (bacnetIPAnalogValueDataList[i].Object_Identifier == ID)
                    {
                        if (PropID == PROPERTY_IDENTIFIER.present_value)
                        {
                            bacnetIPAnalogValueDataList[i].Present_Value_usedevice = true;
                            // The device goes to Present_Value_TopDevice rather than
                            // Present_Value_Device. The same _usedevice flag is still set, and the
                            // coefficient and conversion rules match the general reader.
                            bacnetIPAnalogValueDataList[i].Present_Value_TopDevice = TopDevice;
                            bacnetIPAnalogValueDataList[i].UseCoefficient = hasCoefficient;
                            if (hasCoefficient)
                            {
                                bacnetIPAnalogValueDataList[i].Coefficient_Value = ConvValue;
                            }
                            bacnetIPAnalogValueDataList[i].Present_Value_Device_ConvType = (int)ConvType;
                        }
                        // Non-present_value records for a matched object change nothing but still
                        // stop the search.
                        break;
                    }
                }
            }
            else if (GeneralType == 5)
            {
                ID = "BV_" + BACnetIPPTObjectID.ToString();
                for (int i = 0; i < bacnetIPBinaryValueDataList.Count(); i++)
                {
                    if (bacnetIPBinaryValueDataList[i].Object_Identifier == ID)
                    {
                        if (PropID == PROPERTY_IDENTIFIER.present_value)
                        {
                            bacnetIPBinaryValueDataList[i].Present_Value_usedevice = true;
                            // Binary value stores only the device, with no coefficient settings.
                            bacnetIPBinaryValueDataList[i].Present_Value_TopDevice = TopDevice;
                        }
                        break;
                    }
                }
            }
            else if (GeneralType == 19)
            {
                ID = "MV_" + BACnetIPPTObjectID.ToString();
                for (int i = 0; i < bacnetIPMultiStateValueDataList.Count(); i++)
                {
                    if (bacnetIPMultiStateValueDataList[i].Object_Identifier == ID)
                    {
                        if (PropID == PROPERTY_IDENTIFIER.present_value)
                        {
                            bacnetIPMultiStateValueDataList[i].Present_Value_usedevice = true;
                            // Multistate value stores only the device, with no coefficient
                            // settings.
                            bacnetIPMultiStateValueDataList[i].Present_Value_TopDevice = TopDevice;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Parses sharing group 1. The scratch list BidirectionsList holds the property order only
        /// while parsing, and each record goes to SetGeneralDeviceDataFromBinary.
        /// </summary>
        private void SetSharingCategoryGroup1FromBinary(ref  BinaryReader reader)
        {
            // Clearing first ensures that index j in the second loop refers to this block's j-th
            // property header.
            BidirectionsList.Clear();
            int WindLDRv891 = BACNetManager.Instance.WindLDRv891Version;
            // The block length field is 2 bytes before the version threshold and 4 bytes from it
            // on. Its value is not used, because the counts below drive the parse.
            if (m_fileVersion < WindLDRv891)
                reader.ReadUInt16();
            else
                reader.ReadUInt32();
            ushort propCount = reader.ReadUInt16();
            // Files at or after the threshold add 2 padding bytes after the count, which keeps the
            // header at 8 bytes (4 + 2 + 2).
            if (m_fileVersion >= WindLDRv891)
                reader.ReadUInt16();
            // Reads propCount 8-byte property headers: 2-byte property ID, two skipped bytes and a
            // skipped 4-byte field. A count of 0 skips both loops.
            for (int j = 0; j < propCount; j++)
            {
                #region List<SharingCategoryGroup> BidirectionsList
                PROPERTY_IDENTIFIER PropID = (PROPERTY_IDENTIFIER)reader.ReadUInt16();
                reader.ReadByte();
                reader.ReadByte();
                reader.ReadUInt32();
                // Only PropID is kept, and the second loop relies on the list order matching the
                // file order.
                SharingCategoryGroup _SharingCategoryGroup = new SharingCategoryGroup();
                _SharingCategoryGroup.PropID = PropID;
                BidirectionsList.Add(_SharingCategoryGroup);
                #endregion
            }

            // The item blocks follow in the same order as the property headers. Each block has its
            // own version-dependent header and item count.
            for (int j = 0; j < propCount; j++)
            {
                #region Set BidirectionsList
                PROPERTY_IDENTIFIER PropID = BidirectionsList[j].PropID;
                if (m_fileVersion < WindLDRv891)
                    reader.ReadUInt16();
                else
                    reader.ReadUInt32();
                ushort itemCount = reader.ReadUInt16();
                if (m_fileVersion >= WindLDRv891)
                    reader.ReadUInt16();
                for (int k = 0; k < itemCount; k++)
                {
                    // Each call advances the shared reader past exactly one record, so itemCount
                    // records are consumed back to back.
                    SetGeneralDeviceDataFromBinary(PropID, ref reader);
                }
                #endregion
            }
            // The list is emptied after parsing, so it carries no state out of this method.
            BidirectionsList.Clear();
        }
        /// <summary>
        /// Parses sharing group 2 with the same layout as group 1, but each record is read by
        /// SetWriteDeviceDataFromBinary, which uses the write-record layout.
        /// </summary>
        private void SetSharingCategoryGroup2FromBinary(ref  BinaryReader reader)
        {
            // WriteTriggerList serves only as scratch storage for the property order while this
            // block is parsed.
            WriteTriggerList.Clear();
            int WindLDRv891 = BACNetManager.Instance.WindLDRv891Version;
            // The same version-dependent length field as in group 1.
            if (m_fileVersion < WindLDRv891)
                reader.ReadUInt16();
            else
                reader.ReadUInt32();
            ushort propCount = reader.ReadUInt16();
            if (m_fileVersion >= WindLDRv891)
                reader.ReadUInt16();
            // Property headers come first, with 8 bytes each, and are read in file order.
            for (int j = 0; j < propCount; j++)
            {
                #region List<SharingCategoryGroup> WriteTriggerList
                PROPERTY_IDENTIFIER PropID = (PROPERTY_IDENTIFIER)reader.ReadUInt16();
                reader.ReadByte();
                reader.ReadByte();
                reader.ReadUInt32();
                SharingCategoryGroup _SharingCategoryGroup = new SharingCategoryGroup();
                _SharingCategoryGroup.PropID = PropID;
                WriteTriggerList.Add(_SharingCategoryGroup);
                #endregion
            }
            // One item block per stored property, in the same order.
            for (int j = 0; j < propCount; j++)
            {
                #region Set WriteTriggerList
                PROPERTY_IDENTIFIER PropID = WriteTriggerList[j].PropID;
                if (m_fileVersion < WindLDRv891)
                    reader.ReadUInt16();
                else
                    reader.ReadUInt32();
                ushort itemCount = reader.ReadUInt16();
                if (m_fileVersion >= WindLDRv891)
                    reader.ReadUInt16();
                for (int k = 0; k < itemCount; k++)
                {
                    // Write-group records have a longer layout than general records, so using the
                    // other reader here would misalign every following field.
                    SetWriteDeviceDataFromBinary(PropID, ref reader);
                }
                #endregion
            }
            // The list is cleared after parsing, so it holds nothing once the method returns.
            WriteTriggerList.Clear();
        }
        /// <summary>
        /// Parses sharing group 3 with the same layout and record reader as group 1, using
        /// WritetoBACnetList as the scratch property list.
        /// </summary>
        private void SetSharingCategoryGroup3FromBinary(ref  BinaryReader reader)
        {
            // The list is cleared before use so that the second loop indexes only this block's
            // properties.
            WritetoBACnetList.Clear();
            int WindLDRv891 = BACNetManager.Instance.WindLDRv891Version;
            if (m_fileVersion < WindLDRv891)
                reader.ReadUInt16();
            else
                reader.ReadUInt32();
            // The property count is always 2 bytes. Newer files follow it with 2 padding bytes.
            ushort propCount = reader.ReadUInt16();
            if (m_fileVersion >= WindLDRv891)
                reader.ReadUInt16();
            for (int j = 0; j < propCount; j++)
            {
                #region List<SharingCategoryGroup> WritetoBACnetList
                PROPERTY_IDENTIFIER PropID = (PROPERTY_IDENTIFIER)reader.ReadUInt16();
                reader.ReadByte();
                reader.ReadByte();
                reader.ReadUInt32();
                SharingCategoryGroup _SharingCategoryGroup = new SharingCategoryGroup();
                _SharingCategoryGroup.PropID = PropID;
                WritetoBACnetList.Add(_SharingCategoryGroup);
                #endregion
            }
            // The item blocks are read in property order and applied through the general record
            // reader.
            for (int j = 0; j < propCount; j++)
            {
                #region Set WritetoBACnetList
                PROPERTY_IDENTIFIER PropID = WritetoBACnetList[j].PropID;
                if (m_fileVersion < WindLDRv891)
                    reader.ReadUInt16();
                else
                    reader.ReadUInt32();
                ushort itemCount = reader.ReadUInt16();
                if (m_fileVersion >= WindLDRv891)
                    reader.ReadUInt16();
                for (int k = 0; k < itemCount; k++)
                {
                    // Records here can set the same fields as group 1. A later group that names
                    // the same object and property overwrites the earlier binding.
                    SetGeneralDeviceDataFromBinary(PropID, ref reader);
                }
                #endregion
            }
            // The scratch list is cleared again after parsing.
            WritetoBACnetList.Clear();
        }
        /// <summary>
        /// Parses sharing group 4 with the same layout and record reader as groups 1 and 3, using
        /// ReadfromBACnetList as the scratch list.
        /// </summary>
        private void SetSharingCategoryGroup4FromBinary(ref  BinaryReader reader)
        {
            // The list is cleared before the property headers are collected.
            ReadfromBACnetList.Clear();
            int WindLDRv891 = BACNetManager.Instance.WindLDRv891Version;
            if (m_fileVersion < WindLDRv891)
                reader.ReadUInt16();
            else
                reader.ReadUInt32();
            // A 2-byte count, followed by 2 padding bytes in newer files.
            ushort propCount = reader.ReadUInt16();
            if (m_fileVersion >= WindLDRv891)
                reader.ReadUInt16();
            for (int j = 0; j < propCount; j++)
            {
                #region List<SharingCategoryGroup> ReadfromBACnetList
                PROPERTY_IDENTIFIER PropID = (PROPERTY_IDENTIFIER)reader.ReadUInt16();
                reader.ReadByte();
                reader.ReadByte();
                reader.ReadUInt32();
                SharingCategoryGroup _SharingCategoryGroup = new SharingCategoryGroup();
                _SharingCategoryGroup.PropID = PropID;
                ReadfromBACnetList.Add(_SharingCategoryGroup);
                #endregion
            }
            // The item blocks follow in the order in which the headers were read.
            for (int j = 0; j < propCount; j++)
            {
                #region Set ReadfromBACnetList
                PROPERTY_IDENTIFIER PropID = ReadfromBACnetList[j].PropID;
                if (m_fileVersion < WindLDRv891)
                    reader.ReadUInt16();
                else
                    reader.ReadUInt32();
                ushort itemCount = reader.ReadUInt16();
                if (m_fileVersion >= WindLDRv891)
                    reader.ReadUInt16();
                for (int k = 0; k < itemCount; k++)
                {
                    // Each record is consumed in full before its object lookup, so unmatched
                    // records leave the reader aligned.
                    SetGeneralDeviceDataFromBinary(PropID, ref reader);
                }
                #endregion
            }
            // The list is cleared after parsing.
            ReadfromBACnetList.Clear();
        }

        /// <summary>
        /// Reads the COV unsubscription block that GenerateBinaryCodesControlFunctionGroup writes:
        /// a 4-byte length, a 2-byte record count, 2 reserved bytes, then one record per object
        /// (object type, reserved, object ID, mode, 3 reserved bytes, the device struct or 8 zero
        /// bytes), and sets Unsubscribed_COV and Unsubscribed_COV_Device of the objects named.
        /// </summary>
        private void SetControlFunctionGroupFromBinary(ref BinaryReader reader)
        {
            reader.ReadUInt32();
            // A count of 0 reads only this 8-byte header and changes nothing.
            ushort count = reader.ReadUInt16();
            reader.ReadUInt16();
            for (int i = 0; i < count; i++)
            {
                // Object types outside the nine cases below are still read in full and then
                // ignored.
                BACNETIPOBJECTTYPE objType = (BACNETIPOBJECTTYPE)reader.ReadUInt16();
                reader.ReadUInt16();
                uint objID = reader.ReadUInt32();
                // The mode byte is stored unchanged in Unsubscribed_COV, whatever its value.
                int enableType = reader.ReadByte();
                reader.ReadBytes(3);
                string device = string.Empty;
                // Only the Conditional mode carries a parsed device operand, and it passes operand
                // 255. For every other mode the 8-byte slot is skipped and the device stays empty.
                if (enableType == (int)COVUnsubscriptionEnableType.Conditional)
                {
                    device = BACNetManager.Instance.ReadCDCFormatDeviceByOperand(reader, codeGenerator, 255, NVDeviceTypeOfUniversalComProtocol.ALL);
                }
                else
                {
                    reader.ReadBytes(8);
                }

                // Unlike the record readers above, each case updates every object whose identifier
                // matches, not just the first one.
                switch (objType)
                {
                    case BACNETIPOBJECTTYPE.analog_input:
                        // The identifier is built the same way as in the record readers, for
                        // example analog_input with objID 12 matches "AI_12".
                        foreach (var data in bacnetIPAnalogInputDataList.Where(d => d.Object_Identifier == "AI_" + objID)) { data.Unsubscribed_COV = enableType; data.Unsubscribed_COV_Device = device; }
                        break;
                    case BACNETIPOBJECTTYPE.analog_output:
                        foreach (var data in bacnetIPAnalogOutputDataList.Where(d => d.Object_Identifier == "AO_" + objID)) { data.Unsubscribed_COV = enableType; data.Unsubscribed_COV_Device = device; }
                        break;
                    case BACNETIPOBJECTTYPE.analog_value:
                        foreach (var data in bacnetIPAnalogValueDataList.Where(d => d.Object_Identifier == "AV_" + objID)) { data.Unsubscribed_COV = enableType; data.Unsubscribed_COV_Device = device; }
                        break;
                    case BACNETIPOBJECTTYPE.binary_input:
                        foreach (var data in bacnetIPBinaryInputDataList.Where(d => d.Object_Identifier == "BI_" + objID)) { data.Unsubscribed_COV = enableType; data.Unsubscribed_COV_Device = device; }
                        break;
                    case BACNETIPOBJECTTYPE.binary_output:
                        foreach (var data in bacnetIPBinaryOutputDataList.Where(d => d.Object_Identifier == "BO_" + objID)) { data.Unsubscribed_COV = enableType; data.Unsubscribed_COV_Device = device; }
                        break;
                    case BACNETIPOBJECTTYPE.binary_value:
                        foreach (var data in bacnetIPBinaryValueDataList.Where(d => d.Object_Identifier == "BV_" + objID)) { data.Unsubscribed_COV = enableType; data.Unsubscribed_COV_Device = device; }
                        break;
                    case BACNETIPOBJECTTYPE.multi_state_input:
                        foreach (var data in bacnetIPMultiStateInputDataList.Where(d => d.Object_Identifier == "MI_" + objID)) { data.Unsubscribed_COV = enableType; data.Unsubscribed_COV_Device = device; }
                        break;
                    case BACNETIPOBJECTTYPE.multi_state_output:
                        foreach (var data in bacnetIPMultiStateOutputDataList.Where(d => d.Object_Identifier == "MO_" + objID)) { data.Unsubscribed_COV = enableType; data.Unsubscribed_COV_Device = device; }
                        break;
                    case BACNETIPOBJECTTYPE.multi_state_value:
                        // Multistate value is the last handled type. Network port and any other
                        // type are not updated by this block.
                        foreach (var data in bacnetIPMultiStateValueDataList.Where(d => d.Object_Identifier == "MV_" + objID)) { data.Unsubscribed_COV = enableType; data.Unsubscribed_COV_Device = device; }
                        break;
                }
            }
        }
    }
    #endregion
}
