/*
 * Drives the general Protocol class over an EthernetConnection against a PlcDevice listening on
 * loopback. The tests cover program download and upload, word writes and reads, run and stop, a
 * refused command, a refused connection and the SD card file listing. ConnectionTo fills in the
 * process-wide CommunicationSettings before creating the connection, because EthernetConnection
 * takes no arguments and gets its address and port from those settings. Each test opens its own
 * PlcDevice in a using block and closes the connection in finally. CommunicationError counts are
 * shared by the whole process, so tests compare against a count taken just before the call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonInterfaces;
using PLCDataFileManager;
using PLCDataFileManager.FileData;
using PlcDeviceStandIn;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.PLCCommunication;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// The maintenance protocol against the controller stand-in on loopback, reached through the
    /// Ethernet settings of the program pointed at this machine.
    /// </summary>
    public class CommunicationTests
    {
        /// <summary>
        /// The general protocol as the controller families inherit it (the families themselves
        /// wait for MonitorOperand and LadderSerialiser to compile).
        /// </summary>
        class GeneralProtocol : Protocol
        {
            /// <summary>
            /// Passes the connection to Protocol unchanged, so the tests exercise only what
            /// Protocol itself implements.
            /// </summary>
            public GeneralProtocol(IConnection connection) : base(connection)
            {
            }
        }

        /// <summary>
        /// A data register, e.g. D10.
        /// </summary>
        class Register : IMonitorOperand
        {
            /// <summary>
            /// Only the allocation number, the letter D and the monitor number carry data. Members
            /// that would convert or step the operand throw NotSupportedException, so any protocol
            /// path that needed them fails the test instead of sending a wrong address.
            /// </summary>
            public Register(int number) { AllocationNumber = number; }
            public EnumOperandTypes OperandType { get; set; }
            public int MonitorType { get; set; }
            public int AllocationNumber { get; set; }
            public int BitNumber { get; set; }
            public string OperandString { get; set; }
            public uint OperandCurrentValue { get; set; }
            public string DeviceComment { get; set; }
            public char GetOperandChar() { return 'D'; }
            public EnumOperandTypes GetTimCntType(EnumOperandTypes tc_type) { throw new NotSupportedException(); }
            public ushort Get16bitBinaryConstantData(EnumDataTypes dataType) { throw new NotSupportedException(); }
            public uint Get32bitBinaryConstantData(EnumDataTypes dataType) { throw new NotSupportedException(); }
            public void IncrementOperand(uint incrementValue) { throw new NotSupportedException(); }
            public void DecrementOperand(uint decrementValue) { throw new NotSupportedException(); }
            public bool ShouldBeInTalviniaOctalFormat() { return false; }
            public bool IsBitTypeOperand() { return false; }
            public void IncrementWordAdress(int nWord) { throw new NotSupportedException(); }
            public void DecrementWordAddress(int nWord) { throw new NotSupportedException(); }
            public bool IsValidOperandRange(EnumDataTypes dataType, int offset) { return true; }
            public int GetBitAddressOfWordOperand() { return 0; }
            public void SeparateWordAndBitAddress(ref string wordAddress, ref int bitAddress) { throw new NotSupportedException(); }
            public int GetMonitorNumber() { return AllocationNumber; }
        }

        static EthernetConnection ConnectionTo(int port)
        {
            // As the main form does when it starts.
            GlobalObjects.CommSettings = CommunicationSettings.GetInstance();
            // The settings are changed through the global instance the program reads.
            CommunicationSettings settings = GlobalObjects.CommSettings;
            settings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
            settings.EthernetComm.SelectedIPAddress = "127.0.0.1";
            settings.EthernetComm.Port = port;
            settings.EthernetComm.IsPassthrough = false;
            settings.EthernetComm.TimeOut = 1000;
            return new EthernetConnection();
        }

        [Fact]
        public void ConnectDownloadAndUploadBackEqual()
        {
            using (PlcDevice device = new PlcDevice())
            {
                EthernetConnection connection = ConnectionTo(device.Port);
                Protocol protocol = new GeneralProtocol(connection);
                string programFile = Path.GetTempFileName();
                string uploadFile = Path.GetTempFileName();
                try
                {
                    // Download and upload run over an established link, so the connection is made
                    // first.
                    Assert.True(protocol.MakeConnectionWithPLC());
                    // Every byte value, CR and ENQ included, goes through the ASCII frame.
                    byte[] program = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
                    File.WriteAllBytes(programFile, program);

                    Assert.True(protocol.DownloadProgram(new DownLoadSettings { DownloadFileName = programFile, AutoDownload = true }));
                    // The device must hold exactly the bytes sent, and the uploaded file must
                    // match them again, so all 256 byte values make the round trip.
                    Assert.Equal(program, device.Program);
                    Assert.True(protocol.UploadProgram(new UploadSettings { UploadFileName = uploadFile }));
                    Assert.Equal(program, File.ReadAllBytes(uploadFile));
                }
                finally
                {
                    connection.Close();
                    File.Delete(programFile);
                    File.Delete(uploadFile);
                }
            }
        }

        [Fact]
        public void WriteAndReadDevice()
        {
            using (PlcDevice device = new PlcDevice())
            {
                EthernetConnection connection = ConnectionTo(device.Port);
                Protocol protocol = new GeneralProtocol(connection);
                try
                {
                    // Two words written from D10 land in D10 and D11. WriteNWordOperand reports
                    // success as 1, and the device's D11 then holds 0xBEEF.
                    Assert.Equal(1, protocol.WriteNWordOperand(new Register(10), new List<ushort> { 0x1234, 0xBEEF }));
                    Assert.Equal(0xBEEF, device.Word('D', 11));

                    List<ushort> words = new List<ushort>();
                    // Reading two words back from D10 returns them in address order.
                    Assert.True(protocol.ReadNWordOperandWrapper(new Register(10), 2, words));
                    Assert.Equal(new ushort[] { 0x1234, 0xBEEF }, words);

                    Assert.True(protocol.StartPLC(2000));
                    // After StartPLC, the device and the protocol's own run query must both report
                    // running.
                    Assert.True(device.IsRunning && protocol.IsRunningWrapper());
                    Assert.True(protocol.StopPLC(2000));
                    Assert.False(device.IsRunning);
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        [Fact]
        public void CommandTheControllerRefusesIsCountedAsItsNgCode()
        {
            using (PlcDevice device = new PlcDevice())
            {
                EthernetConnection connection = ConnectionTo(device.Port);
                // The counter is shared by the process, so the test checks that it grew by exactly
                // one rather than checking its absolute value.
                long before = CommunicationError.GetErrorCount((int)CommErrorType.NGCode_CommandError);
                uint currentInt = 0, currentDec = 0, maximumInt = 0, maximumDec = 0;
                try
                {
                    // The stand-in has no scan time and answers NAK with the command error code.
                    Assert.False(new GeneralProtocol(connection).ReadScanTime(ref currentInt, ref currentDec, ref maximumInt, ref maximumDec));
                }
                finally
                {
                    connection.Close();
                }
                Assert.Equal(before + 1, CommunicationError.GetErrorCount((int)CommErrorType.NGCode_CommandError));
            }
        }

        [Fact]
        public void RefusedConnectionIsCountedAndReported()
        {
            int port;
            using (PlcDevice device = new PlcDevice())
            {
                // The port comes from a device that is disposed right away, so nothing is
                // listening on it when the connection is tried.
                port = device.Port;
            }
            EthernetConnection connection = ConnectionTo(port);
            long before = CommunicationError.GetErrorCount((int)CommErrorType.CommErrorUnableToOpenComPort);
            List<string> shown = new List<string>();
            // MakeConnectionWithPLC opens a window when it fails and waits on it. A WinForms Timer
            // still ticks inside that window's message loop, so each tick records the titles of
            // open forms and closes them, which lets the call return.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    shown.Add(form.Text);
                    form.Close();
                }
            };
            closer.Start();
            try
            {
                Assert.False(new GeneralProtocol(connection).MakeConnectionWithPLC());
            }
            finally
            {
                closer.Stop();
            }
            Assert.Equal(before + 1, CommunicationError.GetErrorCount((int)CommErrorType.CommErrorUnableToOpenComPort));
            // Exactly one window is shown for the refused connection, and the port is left closed
            // afterwards.
            Assert.Single(shown);
            Assert.False(connection.IsPortOpen);
        }
    

        [Fact]
        public void DataFileOfTheCardListedAndFetched()
        {
            using (PlcDevice device = new PlcDevice())
            {
                // Two parts of the upload, with CR among the bytes.
                byte[] data = Enumerable.Range(0, 700).Select(i => (byte)i).ToArray();
                // The file is placed under /LOG on the device's card, so listing the root yields
                // one folder.
                device.CardFiles["/LOG/DATA01.CSV"] = data;
                // Only the settings this call writes are needed. The returned connection is
                // dropped because the manager gets its own connection for Ethernet.
                ConnectionTo(device.Port);
                // As the data file manager opens the controller.
                IConnectionManager manager = new PLCDataFileManager.Protocol.DataFileConnectionManager();
                manager.GetConnection(CommunicationSettings.ConnectionType.Ethernet);
                IProtocol protocol = manager.GetProtocol(EnumPLCTypes.XD10);
                string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(folder);
                try
                {
                    // Listing the root gives a single entry, the folder /LOG. Listing that folder
                    // gives the file with its full path and its size of 700 bytes.
                    ISDCardDataSettings root = protocol.GetFolderAndFileListFromSDCard(new SDCardDataSettings("/", EnumFileOperation.InitRootDir, EnumSDCardDataOperation.GetFolderFileList));
                    FolderInformation log = Assert.IsType<FolderInformation>(Assert.Single(root.ListFoldersFiles));
                    Assert.Equal("/LOG", log.FileFullPath);

                    ISDCardDataSettings listing = protocol.GetFolderAndFileListFromSDCard(new SDCardDataSettings(log.FileFullPath, EnumFileOperation.LoadDirectories, EnumSDCardDataOperation.GetFolderFileList));
                    FileInformation file = Assert.IsType<FileInformation>(Assert.Single(listing.ListFoldersFiles));
                    Assert.Equal("/LOG/DATA01.CSV", file.FileFullPath);
                    Assert.Equal(700, file.FileSizeInBytes);

                    // The upload saves the file under its own name in the target folder and counts
                    // one success.
                    ISDCardDataSettings upload = protocol.UploadSelectedFilesFromSDCard(folder, new List<IFileSystemInformation> { file });
                    Assert.Equal(1, upload.FileSucessCount);
                    Assert.Equal(data, File.ReadAllBytes(Path.Combine(folder, "DATA01.CSV")));
                }
                finally
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
