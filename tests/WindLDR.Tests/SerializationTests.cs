/*
 * Round-trips project data through its serializers and readers: subroutine file headers, a BCC
 * data setting, device lists and scripts from older versions, an FC6A code file header, and a code
 * file written over a read-only one. Most tests write to a temporary file and delete it in a
 * finally block. The subroutine tests depend on the static PLCType, and the code-file header test
 * depends on the PLC passed in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization.DataSetting;
using WindOINV3.Serialization484.Tools;
using WindOINV4.VersionUpBase.Structures;
using Xunit;

namespace WindLDR.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void SubroutineHeader_WrittenAndReadBackEqual_WithProtectionPassword()
        {
            // PLCType is a static global, set here to the same type before the header is written
            // and read back.
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X12;
            string path = Path.GetTempFileName();
            try
            {
                var written = new SubroutineHeaderSerializer
                {
                    SubroutineInfo = "Pump control",
                    CurrentRungIndex = 7,
                    CursorPosX = 3,
                    CursorPosY = 12,
                    ProgramSize = 4096,
                    IsProtected = true,
                    Password = "Secret1"
                };
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    written.WriteHeaderToSubroutineFile(stream);
                }
                // The file's text must not contain the password as typed, yet reading the file
                // back restores it.
                Assert.DoesNotContain("Secret1", File.ReadAllText(path));

                var read = new SubroutineHeaderSerializer();
                using (var stream = new FileStream(path, FileMode.Open))
                {
                    read.ReadHeaderFromSubroutineFile(stream);
                }
                Assert.Equal("Pump control", read.SubroutineInfo);
                Assert.Equal(7, read.CurrentRungIndex);
                Assert.Equal(3, read.CursorPosX);
                Assert.Equal(12, read.CursorPosY);
                Assert.Equal(4096, read.ProgramSize);
                Assert.True(read.IsProtected);
                Assert.Equal("Secret1", read.Password);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SubroutineHeader_DamagedPromptIsRefused()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X12;
            string path = Path.GetTempFileName();
            try
            {
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    // A header with only SubroutineInfo set still writes the prompt that is
                    // damaged below.
                    new SubroutineHeaderSerializer { SubroutineInfo = "x" }.WriteHeaderToSubroutineFile(stream);
                }
                byte[] bytes = File.ReadAllBytes(path);
                // The "Created With:" prompt starts after the 5 fixed bytes and its 4-byte length.
                bytes[9] = (byte)'X';
                File.WriteAllBytes(path, bytes);

                using (var stream = new FileStream(path, FileMode.Open))
                {
                    // Assert.Throws requires exactly System.Exception here, not a subclass, and
                    // the message must match.
                    var error = Assert.Throws<Exception>(() => new SubroutineHeaderSerializer().ReadHeaderFromSubroutineFile(stream));
                    Assert.Equal("File Format is Incorrect", error.Message);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    

        [Fact]
        public void BccSumCheckSetting_WrittenAndReadBack_KeepsTwoDigitsWithoutLeadingZeros()
        {
            var setting = new DataSettingBCCCDC
            {
                CalculationStartPosition = 3,
                DataSettingCalculationType = eDataSettingCalculationType.sumCheck,
                DataSettingConversionType = eDataSettingConversionType.decimal_withPaddingZeroes,
                Digits = 4,
                EndPosition = 9
            };
            var written = new DataSettingBCCSO();
            // The setting is stored for a TXD command, and GetData below asks for the same command
            // type.
            written.SetData(eCommandType.E_COMMAND_TYPE_TXD, setting);

            using (var stream = new MemoryStream())
            {
                var writer = new BinaryWriterEx(stream);
                written.WriteData(ref writer);
                writer.Flush();
                // GetObjectSize must equal the number of bytes WriteData actually wrote.
                Assert.Equal(written.GetObjectSize(), (int)stream.Length);

                stream.Position = 0;
                var reader = new BinaryReaderEx(stream);
                // The stream starts with one byte of value 2, which is read off here before
                // ReadData reads the rest.
                Assert.Equal(2, reader.ReadByte());
                var read = new DataSettingBCCSO();
                read.ReadData(ref reader);
                DataSettingBaseCDC back = new DataSettingBCCCDC();
                read.GetData(eCommandType.E_COMMAND_TYPE_TXD, ref back);

                var bcc = (DataSettingBCCCDC)back;
                Assert.Equal(3, bcc.CalculationStartPosition);
                Assert.Equal(eDataSettingCalculationType.sumCheck, bcc.DataSettingCalculationType);
                // A sum check always keeps two digits and drops the leading zeros.
                Assert.Equal(2, bcc.Digits);
                Assert.Equal(eDataSettingConversionType.decimal_withNoPaddingZeroes, bcc.DataSettingConversionType);
                Assert.Equal(9, bcc.EndPosition);
            }
        }
    

        [Fact]
        public void OlderVersionDeviceList_ReadsOnlyTheNamedSection_FirstSymbolPerHexId()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Devices 1 and 2 share hex id 10. Device 3 separates its first fields with
                // fullwidth commas and has id 9B. Device 4 has only four fields, and device 5 sits
                // in another section.
                File.WriteAllText(path,
                    "[PLC]\n" +
                    "; comment\n" +
                    "$PLCDevice1,001,P,10,0,4,0,0,7 ,0,0,1,0,0, 0,0,0\n" +
                    "$PLCDevice2,002,Q,10,0,4,0,0,7 ,0,0,1,0,0, 0,0,0\n" +
                    "$PLCDevice3\uFF0C003\uFF0CD\uFF0C9B,0,4,0,0,7,0,0,1,0,0,0,0,0\n" +
                    "$PLCDevice4,004,X,20\n" +
                    "[OTHER]\n" +
                    "$PLCDevice5,005,M,30,0,4,0,0,7 ,0,0,1,0,0, 0,0,0\n");

                var devices = new SIFReader484().Read(path, "PLC");

                // Only two devices come back. P is kept for 0x10 because the first line with that
                // id wins. D for 0x9B is read despite the fullwidth commas. Device 4 and the
                // [OTHER] section add nothing.
                Assert.Equal(2, devices.Count);
                Assert.Equal(0x10, devices[0].DeviceID);
                Assert.Equal("P", devices[0].Symbol);
                Assert.Equal(0x9B, devices[1].DeviceID);
                Assert.Equal("D", devices[1].Symbol);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void OlderVersionScript_AddressAtTheEnd_GetsTheNewSymbol()
        {
            var symbols = new Dictionary<string, byte> { { "LDR", 0x90 } };
            var internalDevices = new List<DevicePropertyStruct> { new DevicePropertyStruct { DeviceID = 0x90, Symbol = "D" } };

            // The map turns LDR into device id 0x90, and the internal device with that id has the
            // symbol D. So each bracketed address keeps its number under the new symbol.
            string script = DeviceAddressHelper484.ConvertScriptText("[LDR100] = [LDR200]", null, symbols, internalDevices, new List<DevicePropertyStruct>(), false);

            Assert.Equal("[D100] = [D200]", script);
        }

        [Fact]
        public void Fc6aCodeFileHeader_ReadBack_LeavesTheProgramCode()
        {
            // An FC6A code file holds no label block after the timer and counter data.
            var plc = new WindLDR.DataClasses.PLCs.PLCFC6ABrick(EnumPLCTypes.FC6A_C16);
            // Timer and counter data are cleared first, so the sizes used below are those of the
            // cleared data.
            plc.ClearTimerCounterInformation();
            int settingsSize = plc.GetFunctionAreaSettingsSize();
            var buffer = new WindLDR.Globals.DataBuffer();
            // The buffer is laid out as 48 header bytes, the function area settings, the timer
            // data, the counter data, then the code. With S settings bytes, it holds 48 + S +
            // timer + counter + 16000 bytes.
            buffer.Add(new byte[48 + settingsSize + plc.GetTimerInformationSize() + plc.GetCounterInformationSize()]);
            byte[] code = new byte[16000];
            code[0] = 0x3f;
            buffer.Add(code);

            new LadderHeaderSerializer().ReadHeaderFromCodeFile(buffer, plc);

            // Afterwards only the settings and the code remain, so the code's first byte, 0x3f,
            // sits right after the settings at index S.
            Assert.Equal(settingsSize + code.Length, buffer.Size);
            Assert.Equal(0x3f, buffer[settingsSize]);
        }

        [Fact]
        public void CodeFile_WrittenOverAReadOnlyCodeFile_HoldsTheNewBytes()
        {
            // An FBD conversion or an upload writes its .cod where an earlier one may stand.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".cod");
            try
            {
                File.WriteAllBytes(path, new byte[] { 9, 9, 9, 9, 9, 9 });
                File.SetAttributes(path, FileAttributes.ReadOnly);
                byte[] code = { 0x46, 0x54, 0x31, 0x41, 0x00, 0x10, 0x20 };

                // WriteFile must replace the contents even though the file is marked read-only.
                LadderSerialiser.WriteFile(EnumPLCTypes.FT1A_X12, path, code);

                Assert.Equal(code, File.ReadAllBytes(path));
            }
            finally
            {
                // File.Delete refuses a read-only file on Windows, so the attribute is reset
                // first.
                File.SetAttributes(path, FileAttributes.Normal);
                File.Delete(path);
            }
        }
    }
}
