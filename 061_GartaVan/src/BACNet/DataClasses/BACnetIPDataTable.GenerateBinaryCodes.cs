/*
 * Builds the compiled binary image of the BACnet/IP settings into binaryData in one pass. Sections
 * are appended in a fixed order: a 24-byte header, the base settings, the data section of sorted
 * object definitions, the control function section, the control function group section and four
 * trailing bytes. Each size or offset field is first reserved as 0xFF or 0x00 bytes and its list
 * index is kept. That field is overwritten once the bytes it describes have been appended, so the
 * append order is part of the format. Helpers on BACNetManager.Instance and the partial class's
 * Generate* methods append to the same list by reference and report the byte counts that feed
 * these fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GartaVan.BACNet.Interface;
using GartaVan.Constants;

namespace GartaVan.BACNet.DataClasses
{
    public partial class BACnetIPDataTable : IBACnetIPDataTable
    {
        /// <summary>
        /// 生成用于编译的BACNet格式数据
        /// </summary>
        public void GenerateBinaryCodes()
        {
            // Each call rebuilds the image from an empty list, so earlier output is discarded.
            // Every index recorded below stays valid because bytes are only appended, never
            // inserted before it.
            binaryData.Clear(); // 数据字节列表初始化
            // The fixed header is the first 24 bytes: a marker byte, seven reserved bytes, a
            // 4-byte value and three 4-byte slots at bytes 12, 16 and 20. Later size calculations
            // add this constant to section lengths, so a change to the header layout must change
            // it as well.
            const int HEADER_RANGE_SIZE = 24;

            /* 头部数据区域──起始 */

            uint headerValue = 183; // 0xB7为定值。固定值0xB7。
            // Bytes 1 to 7 start as zero. Bytes 2 to 5 are overwritten at the very end with the
            // length of everything after the header.
            binaryData.Add(0xB7);
            binaryData.Add(0); // 保留定值。预留数据区域，初始值为0。
            binaryData.Add(0); // 保留定值。预留数据区域，初始值为0。
            binaryData.Add(0); // 保留定值。预留数据区域，初始值为0。
            binaryData.Add(0); // 保留定值。预留数据区域，初始值为0。
            binaryData.Add(0); // 保留定值。预留数据区域，初始值为0。
            binaryData.Add(0); // 保留定值。预留数据区域，初始值为0。
            binaryData.Add(0); // 保留定值。预留数据区域，初始值为0。
            headerValue = 6; // 0x00000006为定值。固定值0x00000006。
            // BitConverter writes the uint in machine byte order, which is little-endian on the
            // usual .NET platforms, giving bytes 8 to 11.
            binaryData.AddRange(BitConverter.GetBytes(headerValue));
            // Byte 12 is reserved here and later receives the end of the base settings section in
            // 4-byte units. The 0xFF filler stays only until that value is written.
            int totalHeaderSizeValueOffset = binaryData.Count;

            binaryData.Add(0xFF); // 总头部尺寸数值偏移量。这个值表示头部数据跨度的大小值的偏移量。
            binaryData.Add(0xFF); // 总头部尺寸数值偏移量。这个值表示头部数据跨度的大小值的偏移量。
            binaryData.Add(0xFF); // 总头部尺寸数值偏移量。这个值表示头部数据跨度的大小值的偏移量。
            binaryData.Add(0xFF); // 总头部尺寸数值偏移量。这个值表示头部数据跨度的大小值的偏移量。

            // Byte 16 later receives the end of the data section, in 4-byte units counted from the
            // image start.
            int totalHeaderSizeOffset = binaryData.Count;

            binaryData.Add(0xFF); // 总头部尺寸偏移量。这个值表示头部数据跨度的大小值。
            binaryData.Add(0xFF);
            binaryData.Add(0xFF);
            binaryData.Add(0xFF);

            // Byte 20 later receives the end of the control function section, in 4-byte units from
            // the image start. It can only be computed after that section is built.
            int totalDataSizeValueOffset = binaryData.Count;

            binaryData.Add(0xFF); // 总数据尺寸偏移量。这个值表示通信定义数据跨度的大小值的偏移量。
            binaryData.Add(0xFF); // 总数据尺寸偏移量。这个值表示通信定义数据跨度的大小值的偏移量。
            binaryData.Add(0xFF); // 总数据尺寸偏移量。这个值表示通信定义数据跨度的大小值的偏移量。
            binaryData.Add(0xFF); // 总数据尺寸偏移量。这个值表示通信定义数据跨度的大小值的偏移量。

            // 数据尺寸
            ushort _num = 0;
            // index records the two-byte size slot at byte 24. _num counts every base settings
            // byte after this slot and is written back into it at the end of this block.
            int index = binaryData.Count;
            binaryData.Add(0); // 数据尺寸低位
            binaryData.Add(0); // 数据尺寸高位
            // The device ID type byte and a zero reference byte are written for every type, before
            // the branch that writes the value.
            binaryData.Add((byte)bacnetIPBaseData.DeviceIDType); // 设备号类型
            _num++;
            binaryData.Add(0); // 设备号数值参照偏移
            _num++;

            //设备数据的生成
            {
                // 若是固定数值的话
                if (bacnetIPBaseData.DeviceIDType == 0)
                {
                    // Type 0 stores the fixed value as 8 bytes, least significant first. For
                    // example, 1234 (0x4D2) becomes D2 04 00 00 00 00 00 00.
                    ulong fixedValue = bacnetIPBaseData.DeviceIDValue;

                    binaryData.Add((byte)(fixedValue & 0x00000000000000FF));
                    binaryData.Add((byte)((fixedValue & 0x000000000000FF00) >> 8));
                    binaryData.Add((byte)((fixedValue & 0x0000000000FF0000) >> 16));
                    binaryData.Add((byte)((fixedValue & 0x00000000FF000000) >> 24));
                    binaryData.Add((byte)((fixedValue & 0x000000FF00000000) >> 32));
                    binaryData.Add((byte)((fixedValue & 0x0000FF0000000000) >> 40));
                    binaryData.Add((byte)((fixedValue & 0x00FF000000000000) >> 48));
                    binaryData.Add((byte)((fixedValue & 0xFF00000000000000) >> 56));
                    _num += 8;
                }
                else
                if (bacnetIPBaseData.DeviceIDType == 1)
                {
                    // Type 1 passes the register name to the manager, which appends its device
                    // structure. The list and the counter are both passed by reference, so the
                    // callee can extend both.
                    BACNetManager.Instance.CreateDeviceStruct(bacnetIPBaseData.DeviceIDDataRegister, ref binaryData, ref _num); // 寄存器
                }
                else
                {
                    // Any other type writes an 8-byte zero placeholder, the same length as a fixed
                    // value.
                    binaryData.AddRange(new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 });
                    _num += 8;
                }
            }

            // 端口号数据的生成
            {
                // 若是固定数值的话
                if (bacnetIPBaseData.PortNoType == 0)
                {
                    // Unlike the device ID, the port number's type byte and reference byte are
                    // written inside each branch. Any nonzero PortNoType writes type 1 and takes
                    // the register path.
                    binaryData.Add(0); // 0为Fixed Value
                    _num++;
                    binaryData.Add(0); // 保留定值。预留数据区域，初始值为0。
                    _num++;

                    // The fixed port uses the same 8-byte little-endian encoding as the fixed
                    // device ID.
                    ulong fixedValue = bacnetIPBaseData.PortNoValue;

                    binaryData.Add((byte)(fixedValue & 0x00000000000000FF));
                    binaryData.Add((byte)((fixedValue & 0x000000000000FF00) >> 8));
                    binaryData.Add((byte)((fixedValue & 0x0000000000FF0000) >> 16));
                    binaryData.Add((byte)((fixedValue & 0x00000000FF000000) >> 24));
                    binaryData.Add((byte)((fixedValue & 0x000000FF00000000) >> 32));
                    binaryData.Add((byte)((fixedValue & 0x0000FF0000000000) >> 40));
                    binaryData.Add((byte)((fixedValue & 0x00FF000000000000) >> 48));
                    binaryData.Add((byte)((fixedValue & 0xFF00000000000000) >> 56));
                    _num += 8;
                }
                else
                {
                    // 1为寄存器
                    binaryData.Add(1); // 端口号数据类型
                    _num++;
                    binaryData.Add(0); // 端口号数值参照偏移
                    _num++;

                    BACNetManager.Instance.CreateDeviceStruct(bacnetIPBaseData.PortNoDataRegister, ref binaryData, ref _num);
                }
            }

            // 词条状态标志设定的生成
            {
                // Flag bits are 0x40 for protocol revision 1, 0x04 for time sync, 0x02 for the
                // function start flag and 0x01 for the password. For example, revision 1 with a
                // password and nothing else gives 0x41.
                byte statusFlags = 0x00;

                if (bacnetIPBaseData.ProtocolRevision == 1)
                {
                    statusFlags |= 0x40;// 协议修订版
                }
                if (bacnetIPBaseData.EnableTimeSync)
                {
                    statusFlags |= 0x04;// 启用同步时间的功能
                }
                if (bacnetIPBaseData.UseBACnetFunctionStartFlag)
                {
                    statusFlags |= 0x02; // 使用BACnet功能启动标志
                }
                if (bacnetIPBaseData.UsePassword)
                {
                    statusFlags |= 0x01;// 使用密码
                }
                binaryData.Add(statusFlags); // 词条状态标志设定
                _num++;
            }

            // 设置密码的生成
            {
                // The password is UTF-8 encoded and followed by zero bytes to fill a 20-byte
                // field, so a 5-byte password gets 15 zeros. When the encoded length is 20 or
                // more, the loop adds nothing.
                byte[] bytePassword = Encoding.UTF8.GetBytes(bacnetIPBaseData.Password);
                int nullNum = 20 - bytePassword.Length;
                binaryData.AddRange(bytePassword);
                for (int j = 0; j < nullNum; j++)
                {
                    binaryData.Add(0x00);
                }
                _num += 20;
            }

            // 发送COV通知的功能的生成
            {
                // Bit 0x01 is set for any nonzero frequency type, which is the same condition that
                // selects the register branch below.
                byte covFlags = 0x00;
                if (bacnetIPBaseData.UnsubscribedCOVFreqType != 0)
                {
                    covFlags |= 0x01;
                }
                binaryData.Add(covFlags); // 词条状态标志设定
                _num++;

                // 无订阅的COV持续发送频率
                if (bacnetIPBaseData.UnsubscribedCOVFreqType == 0) // 固定数值
                {
                    // A fixed frequency is stored as 8 bytes, low byte first. Otherwise the
                    // manager appends the register's device structure.
                    ulong fixedValue = bacnetIPBaseData.UnsubscribedCOVFreq;

                    binaryData.Add((byte)(fixedValue & 0x00000000000000FF));
                    binaryData.Add((byte)((fixedValue & 0x000000000000FF00) >> 8));
                    binaryData.Add((byte)((fixedValue & 0x0000000000FF0000) >> 16));
                    binaryData.Add((byte)((fixedValue & 0x00000000FF000000) >> 24));
                    binaryData.Add((byte)((fixedValue & 0x000000FF00000000) >> 32));
                    binaryData.Add((byte)((fixedValue & 0x0000FF0000000000) >> 40));
                    binaryData.Add((byte)((fixedValue & 0x00FF000000000000) >> 48));
                    binaryData.Add((byte)((fixedValue & 0xFF00000000000000) >> 56));
                    _num += 8;
                }
                else // 寄存器
                {
                    BACNetManager.Instance.CreateDeviceStruct(bacnetIPBaseData.UnsubscribedCOVFreqDevice, ref binaryData, ref _num);
                }
            }

            // 作为FD功能注册的设置的生成
            {
                // Flag bits for foreign device registration are 0x80 enabled, 0x08 BBMD given by
                // host name, 0x04 lifetime from a register, 0x01 BBMD address from a register and
                // 0x02 BBMD port from a register. For example, enabled with a fixed IP address, a
                // register port and a fixed lifetime gives 0x82.
                byte foreignDeviceFlags = 0x00;
                if (bacnetIPBaseData.EnableForeignDevice)
                {
                    foreignDeviceFlags |= 0x80;
                }
                if (bacnetIPBaseData.BBMDSettingType == EnumFixedValueDeviceDataTypes.hostname_type)
                {
                    foreignDeviceFlags |= 0x08;
                }
                if (bacnetIPBaseData.LifetimeType == 1)
                {
                    foreignDeviceFlags |= 0x04;
                }
                // Bit 0x01 follows the type of whichever BBMD address form is selected: the host
                // name data's type in host name mode, and the IP address data's type otherwise.
                if (bacnetIPBaseData.BBMDSettingType == EnumFixedValueDeviceDataTypes.hostname_type)
                {
                    if (bacnetIPBaseData.BBMDHostNameData.Type == 1)
                    {
                        foreignDeviceFlags |= 0x01;
                    }
                }
                else
                {
                    if (bacnetIPBaseData.BBMDIPAddressData.Type == 1)
                    {
                        foreignDeviceFlags |= 0x01;
                    }
                }
                if (bacnetIPBaseData.BBMDPortNoType == 1)
                {
                    foreignDeviceFlags |= 0x02;
                }
                binaryData.Add(foreignDeviceFlags); // 词条状态标志设定
                _num++;
            }

            // Three reserved bytes follow the flag byte.
            binaryData.AddRange(new byte[] { 0, 0, 0 }); // 保留定值
            _num += 3;
            // BBMD设置
            {
                // In host name mode, device data is written here only for a register source with
                // registration enabled. Every other case writes an empty device structure to keep
                // the layout. A fixed host name is not written in this block; it goes into the
                // revision 1 string data further down.
                if (bacnetIPBaseData.BBMDSettingType == EnumFixedValueDeviceDataTypes.hostname_type) // 主机名类型的注册设置
                {
                    if (bacnetIPBaseData.BBMDHostNameData.Type == 1)  // 寄存器类型
                    {
                        if (!bacnetIPBaseData.EnableForeignDevice)
                        {
                            BACNetManager.Instance.WriteEmptyDeviceStruct(ref binaryData, ref _num);
                        }
                        else
                        {
                            BACNetManager.Instance.CreateDeviceStruct(bacnetIPBaseData.BBMDHostNameData.Device, ref binaryData, ref _num);
                        }
                    }
                    else
                    {
                        BACNetManager.Instance.WriteEmptyDeviceStruct(ref binaryData, ref _num);
                    }
                }
                else
                if (bacnetIPBaseData.BBMDIPAddressData.Type == 0) // IP地址类型的固定数值类型
                {
                    string[] values = bacnetIPBaseData.BBMDIPAddressData.FixedValue.Split('.');

                    int f0 = 0;
                    int f1 = 0;
                    int f2 = 0;
                    int f3 = 0;
                    // Every part beyond the fourth lands in the default case, so the last part
                    // ends up in f3. Missing parts keep 0, and a part that int.TryParse cannot
                    // read sets its field to 0.
                    for (int i = 0; i < values.Count(); i++)
                    {
                        switch (i)
                        {
                            case 0:
                                int.TryParse(values[i], out f0);
                                break;
                            case 1:
                                int.TryParse(values[i], out f1);
                                break;
                            case 2:
                                int.TryParse(values[i], out f2);
                                break;
                            default:
                                int.TryParse(values[i], out f3);
                                break;
                        }
                    }

                    // Only the first byte of each int's BitConverter output is kept, which is the
                    // low byte on little-endian platforms. An octet of 300 would therefore be
                    // stored as 44.
                    byte[] tmp = BitConverter.GetBytes(f0);
                    binaryData.Add(tmp[0]);
                    tmp = BitConverter.GetBytes(f1);
                    binaryData.Add(tmp[0]);
                    tmp = BitConverter.GetBytes(f2);
                    binaryData.Add(tmp[0]);
                    tmp = BitConverter.GetBytes(f3);
                    binaryData.Add(tmp[0]);
                    binaryData.Add(0);
                    binaryData.Add(0);
                    binaryData.Add(0);
                    binaryData.Add(0);
                    _num += 8;
                }
                else
                {
                    // A register-based IP address contributes its device structure only when
                    // registration is enabled. Otherwise an empty structure fills the slot.
                    if (!bacnetIPBaseData.EnableForeignDevice)
                    {
                        BACNetManager.Instance.WriteEmptyDeviceStruct(ref binaryData, ref _num);
                    }
                    else
                    {
                        BACNetManager.Instance.CreateDeviceStruct(bacnetIPBaseData.BBMDIPAddressData.Device, ref binaryData, ref _num);
                    }
                }

                // The BBMD port follows the same rule as the address. A fixed value is written as
                // 8 little-endian bytes even when registration is disabled, while a register
                // source is written only when registration is enabled.
                if (bacnetIPBaseData.BBMDPortNoType == 0)
                {
                    ulong fixedValue = bacnetIPBaseData.BBMDPortNoValue;

                    binaryData.Add((byte)(fixedValue & 0x00000000000000FF));
                    binaryData.Add((byte)((fixedValue & 0x000000000000FF00) >> 8));
                    binaryData.Add((byte)((fixedValue & 0x0000000000FF0000) >> 16));
                    binaryData.Add((byte)((fixedValue & 0x00000000FF000000) >> 24));
                    binaryData.Add((byte)((fixedValue & 0x000000FF00000000) >> 32));
                    binaryData.Add((byte)((fixedValue & 0x0000FF0000000000) >> 40));
                    binaryData.Add((byte)((fixedValue & 0x00FF000000000000) >> 48));
                    binaryData.Add((byte)((fixedValue & 0xFF00000000000000) >> 56));
                    _num += 8;
                }
                else
                {
                    // 1为寄存器
                    if (!bacnetIPBaseData.EnableForeignDevice)
                    {
                        BACNetManager.Instance.WriteEmptyDeviceStruct(ref binaryData, ref _num);
                    }
                    else
                    {
                        BACNetManager.Instance.CreateDeviceStruct(bacnetIPBaseData.BBMDPortNoDevice, ref binaryData, ref _num);
                    }
                }

                // 登陆期限
                ushort fixedValue2 = (ushort)bacnetIPBaseData.LifetimeForFD;
                // The lifetime is cast to ushort and written as two bytes, low first, so 300 gives
                // 2C 01. When the lifetime comes from a register, both bytes are zero and the
                // register structure is appended after the trigger below.
                if (bacnetIPBaseData.LifetimeType == 1)
                {
                    fixedValue2 = 0;
                }
                binaryData.Add((byte)(fixedValue2 & 0xFF));
                binaryData.Add((byte)((fixedValue2 & 0xFF00) >> 8));
                _num += 2;

                byte[] _dataTemp = new byte[BACNetManager.Instance.WindLDRMaxDeviceStructSize];
                // The trigger device's operand type is looked up before the enabled check, so the
                // lookup also runs when only an empty structure is written.
                string device = bacnetIPBaseData.RegTriggerDevice;
                WindLDROperandTypes operandType = (WindLDROperandTypes)BACNetManager.Instance.GetOperandTypeForWindLDR(device);
                if (!bacnetIPBaseData.EnableForeignDevice)
                {
                    BACNetManager.Instance.WriteEmptyDeviceStruct(ref binaryData, ref _num);
                }
                else
                {
                    // When registration is enabled, the trigger structure is built from the
                    // helper, the device string and the looked-up operand type, with both byte
                    // arguments set to 0xFF.
                    BACNetManager.Instance.CreateDeviceStructByOperandType(helper, device, (byte)0xFF
                        , (byte)0xFF, (int)operandType, ref binaryData, ref _num); // 注册完毕时点灯
                }

                // This lifetime register slot is always present. A register source writes its
                // structure, or an empty one when registration is disabled, and a fixed lifetime
                // writes 8 zero bytes.
                if (bacnetIPBaseData.LifetimeType == 1)
                {
                    if (!bacnetIPBaseData.EnableForeignDevice)
                    {
                        BACNetManager.Instance.WriteEmptyDeviceStruct(ref binaryData, ref _num);
                    }
                    else
                    {
                        BACNetManager.Instance.CreateDeviceStruct(bacnetIPBaseData.LifetimeDevice, ref binaryData, ref _num);
                    }
                }
                else
                {
                    binaryData.AddRange(new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 });
                    _num += 8;
                }

            }

            // BACnet基础设置
            {
                // The flag byte is 1 only for type 1 and is followed by a reserved byte. The value
                // branch below treats any nonzero type as a register.
                byte networkNumberFlags = 0x00;
                if (bacnetIPBaseData.NetworkNumberType == 1)
                {
                    networkNumberFlags = 1;
                }
                binaryData.Add(networkNumberFlags); // 词条状态标志设定
                _num++;

                binaryData.AddRange(new byte[] { 0 }); // 保留定值
                _num++;

                if (bacnetIPBaseData.NetworkNumberType == 0)
                {
                    // A fixed network number is stored as 8 bytes, least significant first.
                    ulong fixedValue = bacnetIPBaseData.NetworkNumberValue;

                    binaryData.Add((byte)(fixedValue & 0x00000000000000FF));
                    binaryData.Add((byte)((fixedValue & 0x000000000000FF00) >> 8));
                    binaryData.Add((byte)((fixedValue & 0x0000000000FF0000) >> 16));
                    binaryData.Add((byte)((fixedValue & 0x00000000FF000000) >> 24));
                    binaryData.Add((byte)((fixedValue & 0x000000FF00000000) >> 32));
                    binaryData.Add((byte)((fixedValue & 0x0000FF0000000000) >> 40));
                    binaryData.Add((byte)((fixedValue & 0x00FF000000000000) >> 48));
                    binaryData.Add((byte)((fixedValue & 0xFF00000000000000) >> 56));
                    _num += 8;
                }
                else
                {
                    BACNetManager.Instance.CreateDeviceStruct(bacnetIPBaseData.NetworkNumberDataRegister, ref binaryData, ref _num);
                }

                // 保留
                for (int i = 0; i < 28; i++)
                {
                    binaryData.Add(0); // 保留定值
                }
                // Twenty-eight reserved zero bytes close the fixed part of the base settings
                // section, and the counter advances by the same amount.
                _num += 28;

                // Under revision 1 a string block is appended. It carries the fixed BBMD host name
                // only when registration is enabled, host name mode is selected and the name is a
                // fixed value; otherwise it carries an empty string. The helper returns the bytes
                // it wrote, and that count is added to the section size.
                if (bacnetIPBaseData.ProtocolRevision == 1)
                {
                    string defaultValue = string.Empty;
                    if (bacnetIPBaseData.EnableForeignDevice 
                        && bacnetIPBaseData.BBMDSettingType == EnumFixedValueDeviceDataTypes.hostname_type
                        && bacnetIPBaseData.BBMDHostNameData.Type == 0)
                    {
                        defaultValue = bacnetIPBaseData.BBMDHostNameData.FixedValue;
                    }

                    ushort _temp = GenerateBinaryCodesDefaultStringData(defaultValue, ref binaryData);
                    _num += _temp;
                }

                // The section size goes into the two bytes at index, low byte first. It counts
                // only the bytes after those two, so a 150-byte section stores 96 00.
                binaryData[index] = (byte)(_num & 0xFF);// 低位
                index++;
                binaryData[index] = (byte)((_num >> 8) & 0xFF);// 高位
            }

            // offset0 is the full base settings length including the 2-byte slot. With _num at 150
            // it is 152, and (24 + 152) / 4 = 44 goes into byte 12. The division truncates, so the
            // value is exact only when header plus section is a multiple of 4.
            uint offset0 = (uint)_num + 2;
            uint totalHeaderSizeValue = (HEADER_RANGE_SIZE + offset0)/4;

            // The four bytes are written least significant first.
            binaryData[totalHeaderSizeValueOffset] = (byte)(totalHeaderSizeValue & 0xFF);
            totalHeaderSizeValueOffset++;
            binaryData[totalHeaderSizeValueOffset] = (byte)((totalHeaderSizeValue>>8) & 0xFF);
            totalHeaderSizeValueOffset++;
            binaryData[totalHeaderSizeValueOffset] = (byte)((totalHeaderSizeValue>>16) & 0xFF);
            totalHeaderSizeValueOffset++;
            binaryData[totalHeaderSizeValueOffset] = (byte)((totalHeaderSizeValue>>24) & 0xFF);

            // totalDataSizeValue measures the data section including its 4-byte length slot, while
            // totalDataSizeValueOffsetCount leaves that slot out. From here on, both are advanced
            // by the same amounts.
            uint totalDataSizeValue = 0;

            uint totalDataSizeValueOffsetCount = 0;

            // This slot heads the data section and later receives totalDataSizeValueOffsetCount,
            // the number of bytes after the slot.
            int totalDataSizeOffset = binaryData.Count;
            binaryData.Add(0xFF); // 总数据尺寸偏移量。这个值表示通信定义数据跨度的大小值。
            binaryData.Add(0xFF);
            binaryData.Add(0xFF);
            binaryData.Add(0xFF);

            totalDataSizeValue += 4;

            // 数据尺寸
            _num = 0;
            // rType is the number of communication definitions: the six analog and binary list
            // counts plus one, and under revision 1 also the three multi-state counts plus one.
            // For example, 2 analog inputs and 3 binary outputs give 6, and adding one multi-state
            // value under revision 1 gives 8.
            ushort rType = 0;
            rType = (ushort)(bacnetIPAnalogInputDataList.Count
                + bacnetIPAnalogOutputDataList.Count
                + bacnetIPAnalogValueDataList.Count
                + bacnetIPBinaryInputDataList.Count
                + bacnetIPBinaryOutputDataList.Count
                + bacnetIPBinaryValueDataList.Count + 1); // BACnet的通信定义的总数量
            if (bacnetIPBaseData.ProtocolRevision == 1)
            {
                rType += (ushort)(bacnetIPMultiStateInputDataList.Count
                                + bacnetIPMultiStateOutputDataList.Count
                                + bacnetIPMultiStateValueDataList.Count + 1); // BACnet的通信定义的总数量
            }

            // The ushort count is written in machine byte order and is followed by two reserved
            // bytes.
            binaryData.AddRange(BitConverter.GetBytes(rType));
            totalDataSizeValueOffsetCount += 2;
            totalDataSizeValue += 2;

            binaryData.AddRange(new byte[] { 0, 0 }); // 保留定值
            totalDataSizeValueOffsetCount += 2;
            totalDataSizeValue += 2;

            // A copy stays null for any category with no entries. The later group builders and the
            // flag check receive these null copies as they are.
            List<BACnetIPAnalogInputData> bacnetIPAnalogInputDataListTemp = null;
            List<BACnetIPAnalogOutputData> bacnetIPAnalogOutputDataListTemp = null;
            List<BACnetIPAnalogValueData> bacnetIPAnalogValueDataListTemp = null;

            List<BACnetIPBinaryInputData> bacnetIPBinaryInputDataListTemp = null;
            List<BACnetIPBinaryOutputData> bacnetIPBinaryOutputDataListTemp = null;
            List<BACnetIPBinaryValueData> bacnetIPBinaryValueDataListTemp = null;

            List<BACnetIPMultiStateInputData> bacnetIPMultiStateInputDataListTemp = null;
            List<BACnetIPMultiStateOutputData> bacnetIPMultiStateOutputDataListTemp = null;
            List<BACnetIPMultiStateValueData> bacnetIPMultiStateValueDataListTemp = null;

            // Each non-empty category is cloned element by element into a new list, and that new
            // list is sorted, so the field lists keep their order. The generator returns the byte
            // count it appended, which is added to both data section counters.
            if (bacnetIPAnalogInputDataList.Count() > 0)
            {
                bacnetIPAnalogInputDataListTemp = new List<BACnetIPAnalogInputData>();
                for (int i = 0; i < bacnetIPAnalogInputDataList.Count; i++)
                {
                    bacnetIPAnalogInputDataListTemp.Add(bacnetIPAnalogInputDataList[i].Clone());
                }

                bacnetIPAnalogInputDataListTemp.Sort(CompareAnalogInput);

                uint dataNum = GenerateBinaryCodesAnalogInputData(bacnetIPAnalogInputDataListTemp, bacnetIPBaseData, ref binaryData);

                totalDataSizeValueOffsetCount += dataNum;
                totalDataSizeValue += dataNum;
            }

            if (bacnetIPAnalogOutputDataList.Count() > 0)
            {
                bacnetIPAnalogOutputDataListTemp = new List<BACnetIPAnalogOutputData>();
                for (int i = 0; i < bacnetIPAnalogOutputDataList.Count; i++)
                {
                    bacnetIPAnalogOutputDataListTemp.Add(bacnetIPAnalogOutputDataList[i].Clone());
                }

                bacnetIPAnalogOutputDataListTemp.Sort(CompareAnalogOutput);

                uint dataNum = GenerateBinaryCodesAnalogOutputData(bacnetIPAnalogOutputDataListTemp, bacnetIPBaseData, ref binaryData);

                totalDataSizeValueOffsetCount += dataNum;
                totalDataSizeValue += dataNum;
            }

            if (bacnetIPAnalogValueDataList.Count() > 0)
            {
                bacnetIPAnalogValueDataListTemp = new List<BACnetIPAnalogValueData>();
                for (int i = 0; i < bacnetIPAnalogValueDataList.Count; i++)
                {
                    bacnetIPAnalogValueDataListTemp.Add(bacnetIPAnalogValueDataList[i].Clone());
                }

                bacnetIPAnalogValueDataListTemp.Sort(CompareAnalogValue);

                uint dataNum = GenerateBinaryCodesAnalogValueData(bacnetIPAnalogValueDataListTemp, bacnetIPBaseData, ref binaryData);

                totalDataSizeValueOffsetCount += dataNum;
                totalDataSizeValue += dataNum;
            }

            if (bacnetIPBinaryInputDataList.Count() > 0)
            {
                bacnetIPBinaryInputDataListTemp = new List<BACnetIPBinaryInputData>();
                for (int i = 0; i < bacnetIPBinaryInputDataList.Count; i++)
                {
                    bacnetIPBinaryInputDataListTemp.Add(bacnetIPBinaryInputDataList[i].Clone());
                }

                bacnetIPBinaryInputDataListTemp.Sort(CompareBinaryInput);

                uint dataNum = GenerateBinaryCodesBinaryInputData(bacnetIPBinaryInputDataListTemp, ref binaryData);

                totalDataSizeValueOffsetCount += dataNum;
                totalDataSizeValue += dataNum;
            }

            if (bacnetIPBinaryOutputDataList.Count() > 0)
            {
                bacnetIPBinaryOutputDataListTemp = new List<BACnetIPBinaryOutputData>();
                for (int i = 0; i < bacnetIPBinaryOutputDataList.Count; i++)
                {
                    bacnetIPBinaryOutputDataListTemp.Add(bacnetIPBinaryOutputDataList[i].Clone());
                }

                bacnetIPBinaryOutputDataListTemp.Sort(CompareBinaryOutput);

                uint dataNum = GenerateBinaryCodesBinaryOutputData(bacnetIPBinaryOutputDataListTemp, ref binaryData);

                totalDataSizeValueOffsetCount += dataNum;
                totalDataSizeValue += dataNum;
            }

            if (bacnetIPBinaryValueDataList.Count() > 0)
            {
                bacnetIPBinaryValueDataListTemp = new List<BACnetIPBinaryValueData>();
                for (int i = 0; i < bacnetIPBinaryValueDataList.Count; i++)
                {
                    bacnetIPBinaryValueDataListTemp.Add(bacnetIPBinaryValueDataList[i].Clone());
                }

                bacnetIPBinaryValueDataListTemp.Sort(CompareBinaryValue);

                uint dataNum = GenerateBinaryCodesBinaryValueData(bacnetIPBinaryValueDataListTemp, ref binaryData);

                totalDataSizeValueOffsetCount += dataNum;
                totalDataSizeValue += dataNum;
            }

            // Multi-state categories are written only when the protocol revision is nonzero.
            if (bacnetIPBaseData.ProtocolRevision != 0)
            {
                if (bacnetIPMultiStateInputDataList.Count() > 0)
                {
                    bacnetIPMultiStateInputDataListTemp = new List<BACnetIPMultiStateInputData>();
                    for (int i = 0; i < bacnetIPMultiStateInputDataList.Count; i++)
                    {
                        bacnetIPMultiStateInputDataListTemp.Add(bacnetIPMultiStateInputDataList[i].Clone());
                    }

                    bacnetIPMultiStateInputDataListTemp.Sort(CompareMultiStateInput);

                    uint dataNum = GenerateBinaryCodesMultiStateInputData(bacnetIPMultiStateInputDataListTemp, ref binaryData);

                    totalDataSizeValueOffsetCount += dataNum;
                    totalDataSizeValue += dataNum;
                }

                if (bacnetIPMultiStateOutputDataList.Count() > 0)
                {
                    bacnetIPMultiStateOutputDataListTemp = new List<BACnetIPMultiStateOutputData>();
                    for (int i = 0; i < bacnetIPMultiStateOutputDataList.Count; i++)
                    {
                        bacnetIPMultiStateOutputDataListTemp.Add(bacnetIPMultiStateOutputDataList[i].Clone());
                    }

                    bacnetIPMultiStateOutputDataListTemp.Sort(CompareMultiStateOutput);

                    uint dataNum = GenerateBinaryCodesMultiStateOutputData(bacnetIPMultiStateOutputDataListTemp, ref binaryData);

                    totalDataSizeValueOffsetCount += dataNum;
                    totalDataSizeValue += dataNum;
                }

                if (bacnetIPMultiStateValueDataList.Count() > 0)
                {
                    bacnetIPMultiStateValueDataListTemp = new List<BACnetIPMultiStateValueData>();
                    for (int i = 0; i < bacnetIPMultiStateValueDataList.Count; i++)
                    {
                        bacnetIPMultiStateValueDataListTemp.Add(bacnetIPMultiStateValueDataList[i].Clone());
                    }

                    bacnetIPMultiStateValueDataListTemp.Sort(CompareMultiStateValue);

                    uint dataNum = GenerateBinaryCodesMultiStateValueData(bacnetIPMultiStateValueDataListTemp, ref binaryData);

                    totalDataSizeValueOffsetCount += dataNum;
                    totalDataSizeValue += dataNum;
                }
            }

            // Device data and network port data are appended on every call, after all object
            // categories, and their byte counts complete the data section length.
            uint dataLength = GenerateBinaryCodesDeviceData(bacnetIPDeviceData, ref binaryData);

            totalDataSizeValueOffsetCount += dataLength;
            totalDataSizeValue += dataLength;

            uint dataLength1 = GenerateBinaryCodesNetworkportData(bacnetIPNetworkPortData, bacnetIPBaseData, ref binaryData);

            totalDataSizeValueOffsetCount += dataLength1;
            totalDataSizeValue += dataLength1;

            // The data section's slot receives the byte count after the slot, least significant
            // byte first.
            binaryData[totalDataSizeOffset] = (byte)(totalDataSizeValueOffsetCount & 0xFF);
            totalDataSizeOffset++;
            binaryData[totalDataSizeOffset] = (byte)((totalDataSizeValueOffsetCount >> 8) & 0xFF);
            totalDataSizeOffset++;
            binaryData[totalDataSizeOffset] = (byte)((totalDataSizeValueOffsetCount >> 16) & 0xFF);
            totalDataSizeOffset++;
            binaryData[totalDataSizeOffset] = (byte)((totalDataSizeValueOffsetCount >> 24) & 0xFF);

            // Byte 16 receives the end of the data section in 4-byte units. With offset0 at 152
            // and a 400-byte data section including its slot, the value is (24 + 152 + 400) / 4 =
            // 144.
            uint offset = (HEADER_RANGE_SIZE + offset0 + totalDataSizeValue ) / 4; // 总头部尺寸
            binaryData[totalHeaderSizeOffset] = (byte)(offset & 0xFF);
            totalHeaderSizeOffset++;
            binaryData[totalHeaderSizeOffset] = (byte)((offset >> 8) & 0xFF);
            totalHeaderSizeOffset++;
            binaryData[totalHeaderSizeOffset] = (byte)((offset >> 16) & 0xFF);
            totalHeaderSizeOffset++;
            binaryData[totalHeaderSizeOffset] = (byte)((offset >> 24) & 0xFF);

            // headerSubGroupOffset1 measures the control function section from its length slot, so
            // the group offsets derived from it are relative to the section start.
            // controlFunctionValueOffsetCount grows in step and feeds the absolute end position.
            uint headerSubGroupOffset1 = 0;
            uint controlFunctionValue = 0;
            uint controlFunctionValueOffsetCount = 0;

            int controlFunctionOffset = binaryData.Count;
            binaryData.Add(0xFF); // 总数据尺寸偏移量。这个值表示通信定义数据跨度的大小值。
            binaryData.Add(0xFF);
            binaryData.Add(0xFF);
            binaryData.Add(0xFF);

            controlFunctionValueOffsetCount += 4;
            headerSubGroupOffset1 += 4;


            // common_header_subgroup_for_control_function
            CreateSharingCategoryGroupBidirections(bacnetIPAnalogInputDataListTemp
                , bacnetIPAnalogOutputDataListTemp
                , bacnetIPAnalogValueDataListTemp
                , bacnetIPBinaryInputDataListTemp
                , bacnetIPBinaryOutputDataListTemp
                , bacnetIPBinaryValueDataListTemp
                , bacnetIPMultiStateInputDataListTemp
                , bacnetIPMultiStateOutputDataListTemp
                , bacnetIPMultiStateValueDataListTemp);
            // Each builder receives all nine sorted copies, including the null ones for empty
            // categories.
            CreateSharingCategoryGroupWriteTrigger(bacnetIPAnalogInputDataListTemp
                , bacnetIPAnalogOutputDataListTemp
                , bacnetIPAnalogValueDataListTemp
                , bacnetIPBinaryInputDataListTemp
                , bacnetIPBinaryOutputDataListTemp
                , bacnetIPBinaryValueDataListTemp
                , bacnetIPMultiStateInputDataListTemp
                , bacnetIPMultiStateOutputDataListTemp
                , bacnetIPMultiStateValueDataListTemp);
            CreateSharingCategoryGroupWritetoBACnet(bacnetIPAnalogInputDataListTemp
                , bacnetIPAnalogOutputDataListTemp
                , bacnetIPAnalogValueDataListTemp
                , bacnetIPBinaryInputDataListTemp
                , bacnetIPBinaryOutputDataListTemp
                , bacnetIPBinaryValueDataListTemp
                , bacnetIPMultiStateInputDataListTemp
                , bacnetIPMultiStateOutputDataListTemp
                , bacnetIPMultiStateValueDataListTemp);
            CreateSharingCategoryGroupReadfromBACnet(bacnetIPAnalogInputDataListTemp
                , bacnetIPAnalogOutputDataListTemp
                , bacnetIPAnalogValueDataListTemp
                , bacnetIPBinaryInputDataListTemp
                , bacnetIPBinaryOutputDataListTemp
                , bacnetIPBinaryValueDataListTemp
                , bacnetIPMultiStateInputDataListTemp
                , bacnetIPMultiStateOutputDataListTemp
                , bacnetIPMultiStateValueDataListTemp);

            // The four sharing-category builders above run before BidirectionsList,
            // WriteTriggerList, WritetoBACnetList and ReadfromBACnetList are counted here.
            // ctrl1SubGroup is the number of those lists that are non-empty, from 0 to 4.
            ushort ctrl1SubGroup = 0;
            if (BidirectionsList.Count() != 0)
            {
                ctrl1SubGroup++;
            }
            if (WriteTriggerList.Count() != 0)
            {
                ctrl1SubGroup++;
            }
            if (WritetoBACnetList.Count() != 0)
            {
                ctrl1SubGroup++;
            }
            if (ReadfromBACnetList.Count() != 0)
            {
                ctrl1SubGroup++;
            }

            binaryData.AddRange(BitConverter.GetBytes(ctrl1SubGroup));
            controlFunctionValueOffsetCount += 2;
            headerSubGroupOffset1 += 2;

            binaryData.AddRange(new byte[] { 0, 0});
            controlFunctionValueOffsetCount += 2;
            headerSubGroupOffset1 += 2;

            // Each of the four directory entries is 8 bytes: a ushort type from 1 to 4, two zero
            // bytes and a 4-byte offset slot whose position is kept. An empty list writes eight
            // 0xFF bytes instead, and its kept position is never used.
            int dataUpdateTriggerOffset = binaryData.Count;
            if (BidirectionsList.Count() != 0)
            {
                ushort _type1 = 1;
                binaryData.AddRange(BitConverter.GetBytes(_type1));
                binaryData.AddRange(new byte[] { 0, 0 });
                dataUpdateTriggerOffset = binaryData.Count;
                binaryData.AddRange(new byte[] { 0xFF,0xFF,0xFF,0xFF}); // 总数据尺寸偏移量。这个值表示通信定义数据跨度的大小值。
            }
            else
            {
                binaryData.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });
            }
            controlFunctionValueOffsetCount += 8;
            headerSubGroupOffset1 += 8;


            // The write trigger entry uses type 2 with the same 8-byte layout.
            int writeTriggerOffset = binaryData.Count;
            if (WriteTriggerList.Count() != 0)
            {
                ushort _type2 = 2;
                binaryData.AddRange(BitConverter.GetBytes(_type2));
                binaryData.AddRange(new byte[] { 0, 0 });
                writeTriggerOffset = binaryData.Count;
                binaryData.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }); // 总数据尺寸偏移量。这个值表示通信定义数据跨度的大小值。
            }
            else
            {
                binaryData.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });
            }
            controlFunctionValueOffsetCount += 8;
            headerSubGroupOffset1 += 8;

            // The write-to-BACnet entry uses type 3 with the same 8-byte layout.
            int writetoBACnetOffset = binaryData.Count;
            if (WritetoBACnetList.Count() != 0)
            {
                ushort _type3 = 3;
                binaryData.AddRange(BitConverter.GetBytes(_type3));
                binaryData.AddRange(new byte[] { 0, 0 });
                writetoBACnetOffset = binaryData.Count;
                binaryData.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }); // 总数据尺寸偏移量。这个值表示通信定义数据跨度的大小值。
            }
            else
            {
                binaryData.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });
            }
            controlFunctionValueOffsetCount += 8;
            headerSubGroupOffset1 += 8;

            // The read-from-BACnet entry uses type 4 with the same 8-byte layout.
            int readfromBACnetOffset = binaryData.Count;
            if (ReadfromBACnetList.Count() != 0)
            {
                ushort _type4 = 4;
                binaryData.AddRange(BitConverter.GetBytes(_type4));
                binaryData.AddRange(new byte[] { 0, 0 });
                readfromBACnetOffset = binaryData.Count;
                binaryData.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }); // 总数据尺寸偏移量。这个值表示通信定义数据跨度的大小值。
            }
            else
            {
                binaryData.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });
            }
            controlFunctionValueOffsetCount += 8;
            headerSubGroupOffset1 += 8;

            // control_sharing_category_group_1
            if (BidirectionsList.Count() != 0)
            {
                // After the slot, the count, the reserved bytes and four entries,
                // headerSubGroupOffset1 is 40, so the first present group gets offset 10. Each
                // later group's offset also includes the byte size returned by the previous
                // builder, divided by 4 with truncation.
                uint cCountOffset =  headerSubGroupOffset1/4;
                binaryData[dataUpdateTriggerOffset] = (byte)(cCountOffset & 0xFF);
                dataUpdateTriggerOffset++;
                binaryData[dataUpdateTriggerOffset] = (byte)((cCountOffset >> 8) & 0xFF);
                dataUpdateTriggerOffset++;
                binaryData[dataUpdateTriggerOffset] = (byte)((cCountOffset >> 16) & 0xFF);
                dataUpdateTriggerOffset++;
                binaryData[dataUpdateTriggerOffset] = (byte)((cCountOffset >> 24) & 0xFF);

                // Group data follows the directory in the fixed order 1 to 4. An entry's stored
                // offset matches where its group starts because each offset is taken just before
                // that group is generated.
                uint controlFunctionGroupDataByteSize = GenerateBinaryCodesSharingCategoryGroup1(ref binaryData);

                controlFunctionValueOffsetCount += controlFunctionGroupDataByteSize;
                headerSubGroupOffset1 += controlFunctionGroupDataByteSize;
            }

            // control_sharing_category_group_2
            if (WriteTriggerList.Count() != 0)
            {
                uint cCountOffset = headerSubGroupOffset1 / 4;
                binaryData[writeTriggerOffset] = (byte)(cCountOffset & 0xFF);
                writeTriggerOffset++;
                binaryData[writeTriggerOffset] = (byte)((cCountOffset >> 8) & 0xFF);
                writeTriggerOffset++;
                binaryData[writeTriggerOffset] = (byte)((cCountOffset >> 16) & 0xFF);
                writeTriggerOffset++;
                binaryData[writeTriggerOffset] = (byte)((cCountOffset >> 24) & 0xFF);

                uint controlFunctionGroupDataByteSize = GenerateBinaryCodesSharingCategoryGroup2(ref binaryData);

                controlFunctionValueOffsetCount += controlFunctionGroupDataByteSize;
                headerSubGroupOffset1 += controlFunctionGroupDataByteSize;
            }

            // control_function_group_3
            if (WritetoBACnetList.Count() != 0)
            {
                uint cCountOffset = headerSubGroupOffset1 / 4;
                binaryData[writetoBACnetOffset] = (byte)(cCountOffset & 0xFF);
                writetoBACnetOffset++;
                binaryData[writetoBACnetOffset] = (byte)((cCountOffset >> 8) & 0xFF);
                writetoBACnetOffset++;
                binaryData[writetoBACnetOffset] = (byte)((cCountOffset >> 16) & 0xFF);
                writetoBACnetOffset++;
                binaryData[writetoBACnetOffset] = (byte)((cCountOffset >> 24) & 0xFF);

                uint controlFunctionGroupDataByteSize = GenerateBinaryCodesSharingCategoryGroup3(ref binaryData);

                controlFunctionValueOffsetCount += controlFunctionGroupDataByteSize;
                headerSubGroupOffset1 += controlFunctionGroupDataByteSize;
            }

            // control_function_group_4
            if (ReadfromBACnetList.Count() != 0)
            {
                uint cCountOffset = headerSubGroupOffset1 / 4;
                binaryData[readfromBACnetOffset] = (byte)(cCountOffset & 0xFF);
                readfromBACnetOffset++;
                binaryData[readfromBACnetOffset] = (byte)((cCountOffset >> 8) & 0xFF);
                readfromBACnetOffset++;
                binaryData[readfromBACnetOffset] = (byte)((cCountOffset >> 16) & 0xFF);
                readfromBACnetOffset++;
                binaryData[readfromBACnetOffset] = (byte)((cCountOffset >> 24) & 0xFF);

                uint controlFunctionGroupDataByteSize = GenerateBinaryCodesSharingCategoryGroup4(ref binaryData);

                controlFunctionValueOffsetCount += controlFunctionGroupDataByteSize;
                headerSubGroupOffset1 += controlFunctionGroupDataByteSize;
            }

            // The stored section length excludes the slot itself, so the 4 bytes counted for the
            // slot are subtracted.
            uint controlFunctionValue0 = controlFunctionValueOffsetCount - 4;
            binaryData[controlFunctionOffset] = (byte)(controlFunctionValue0 & 0xFF);
            controlFunctionOffset++;
            binaryData[controlFunctionOffset] = (byte)((controlFunctionValue0 >> 8) & 0xFF);
            controlFunctionOffset++;
            binaryData[controlFunctionOffset] = (byte)((controlFunctionValue0 >> 16) & 0xFF);
            controlFunctionOffset++;
            binaryData[controlFunctionOffset] = (byte)((controlFunctionValue0 >> 24) & 0xFF);

            // Byte 20 receives the end of the control function section in 4-byte units. It adds
            // that section's full length, including its slot, to the header, base settings and
            // data section lengths.
            offset = (HEADER_RANGE_SIZE + offset0 + totalDataSizeValue + controlFunctionValueOffsetCount) / 4; // 总数据尺寸
            binaryData[totalDataSizeValueOffset] = (byte)(offset & 0xFF);
            totalDataSizeValueOffset++;
            binaryData[totalDataSizeValueOffset] = (byte)((offset >> 8) & 0xFF);
            totalDataSizeValueOffset++;
            binaryData[totalDataSizeValueOffset] = (byte)((offset >> 16) & 0xFF);
            totalDataSizeValueOffset++;
            binaryData[totalDataSizeValueOffset] = (byte)((offset >> 24) & 0xFF);

            // The control function group section follows: a length slot, a ushort flag, two zero
            // bytes and, when the flag is set, one entry that points at the generated group data.
            uint headerSubGroupOffset = 0;
            uint controlFunctionGroupValue = 0;
            uint controlFunctionGroupValueOffsetCount = 0;

            int controlFunctionGroupOffset = binaryData.Count;
            binaryData.Add(0xFF); // 总数据尺寸偏移量。这个值表示通信定义数据跨度的大小值。
            binaryData.Add(0xFF);
            binaryData.Add(0xFF);
            binaryData.Add(0xFF);

            headerSubGroupOffset += 4;
            controlFunctionGroupValueOffsetCount += 4;
            // rType is reused as a flag that becomes 1 when any copied list exists and has
            // entries, with multi-state lists considered only for a nonzero revision. Copies exist
            // only for non-empty categories, and the null checks skip the rest.
            rType = 0;
            if (bacnetIPAnalogInputDataListTemp != null 
                && bacnetIPAnalogInputDataListTemp.Count() != 0)
            {
                rType = 1;
            }
            if (bacnetIPAnalogOutputDataListTemp != null 
                && bacnetIPAnalogOutputDataListTemp.Count() != 0)
            {
                rType = 1;
            }
            if (bacnetIPAnalogValueDataListTemp != null 
                && bacnetIPAnalogValueDataListTemp.Count() != 0)
            {
                rType = 1;
            }
            if (bacnetIPBinaryInputDataListTemp != null 
                && bacnetIPBinaryInputDataListTemp.Count() != 0)
            {
                rType = 1;
            }
            if (bacnetIPBinaryOutputDataListTemp != null 
                && bacnetIPBinaryOutputDataListTemp.Count() != 0)
            {
                rType = 1;
            }
            if (bacnetIPBinaryValueDataListTemp != null 
                && bacnetIPBinaryValueDataListTemp.Count() != 0)
            {
                rType = 1;
            }

            if (bacnetIPBaseData.ProtocolRevision != 0)
            {
                if (bacnetIPMultiStateInputDataListTemp != null 
                    && bacnetIPMultiStateInputDataListTemp.Count() != 0)
                {
                    rType = 1;
                }
                if (bacnetIPMultiStateOutputDataListTemp != null 
                    && bacnetIPMultiStateOutputDataListTemp.Count() != 0)
                {
                    rType = 1;
                }
                if (bacnetIPMultiStateValueDataListTemp  != null 
                    && bacnetIPMultiStateValueDataListTemp.Count() != 0)
                {
                    rType = 1;
                }
            }

            binaryData.AddRange(BitConverter.GetBytes(rType));
            headerSubGroupOffset += 2;
            controlFunctionGroupValueOffsetCount += 2;

            binaryData.AddRange(new byte[2]);

            headerSubGroupOffset += 2;
            controlFunctionGroupValueOffsetCount += 2;
            // When the flag is set, an entry of ushort 1, two zero bytes and a 4-byte offset slot
            // comes before the group data. At the end of that slot the section byte count is 16.
            if (rType > 0)
            {
                ushort _temp = 1;
                binaryData.AddRange(BitConverter.GetBytes(_temp));

                headerSubGroupOffset += 2;
                controlFunctionGroupValueOffsetCount += 2;

                binaryData.AddRange(new byte[2]);

                headerSubGroupOffset += 2;
                controlFunctionGroupValueOffsetCount += 2;

                int offsetTemp2 = binaryData.Count;
                binaryData.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, });

                controlFunctionGroupValueOffsetCount += 4;
                headerSubGroupOffset += 4;

                uint _length = GenerateBinaryCodesControlFunctionGroup(bacnetIPAnalogInputDataListTemp
                    , bacnetIPAnalogOutputDataListTemp
                    , bacnetIPAnalogValueDataListTemp
                    , bacnetIPBinaryInputDataListTemp
                    , bacnetIPBinaryOutputDataListTemp
                    , bacnetIPBinaryValueDataListTemp
                    , bacnetIPMultiStateInputDataListTemp
                    , bacnetIPMultiStateOutputDataListTemp
                    , bacnetIPMultiStateValueDataListTemp
                    , ref binaryData);

                // Only the section length grows by the generated group bytes. headerSubGroupOffset
                // stays at 16, so the entry stores 16 / 4 = 4, which points at the data just after
                // the entry.
                controlFunctionGroupValueOffsetCount += _length;

                uint offset12 = headerSubGroupOffset / 4;
                binaryData[offsetTemp2] = (byte)(offset12 & 0xFF);
                offsetTemp2++;
                binaryData[offsetTemp2] = (byte)((offset12 >> 8) & 0xFF);
                offsetTemp2++;
                binaryData[offsetTemp2] = (byte)((offset12 >> 16) & 0xFF);
                offsetTemp2++;
                binaryData[offsetTemp2] = (byte)((offset12 >> 24) & 0xFF);
            }

            // As before, the stored length excludes the 4-byte slot. With no group data it is 2 +
            // 2 = 4.
            uint controlFunctionGroupValue0 = controlFunctionGroupValueOffsetCount - 4;
            binaryData[controlFunctionGroupOffset] = (byte)(controlFunctionGroupValue0 & 0xFF);
            controlFunctionGroupOffset++;
            binaryData[controlFunctionGroupOffset] = (byte)((controlFunctionGroupValue0 >> 8) & 0xFF);
            controlFunctionGroupOffset++;
            binaryData[controlFunctionGroupOffset] = (byte)((controlFunctionGroupValue0 >> 16) & 0xFF);
            controlFunctionGroupOffset++;
            binaryData[controlFunctionGroupOffset] = (byte)((controlFunctionGroupValue0 >> 24) & 0xFF);
            
            // Four trailing zero bytes end the image, and they lie outside every section length
            // computed above.
            binaryData.AddRange(new byte[2]); // 保留定值  
            binaryData.AddRange(new byte[2]); // 保留定值

            // Bytes 2 to 5, zero since the header was written, receive the length of everything
            // after the 24-byte header in 4-byte units. A 1000-byte image stores (1000 - 24) / 4 =
            // 244. This runs last so the count includes every appended byte.
            int dataUpdateTriggerOffset4 = (binaryData.Count - 24) / 4;
            binaryData[2] = (byte)(dataUpdateTriggerOffset4 & 0xFF);
            binaryData[3] = (byte)((dataUpdateTriggerOffset4>>8) & 0xFF);
            binaryData[4] = (byte)((dataUpdateTriggerOffset4>>16) & 0xFF);
            binaryData[5] = (byte)((dataUpdateTriggerOffset4>>24) & 0xFF);
        }
    }
}
