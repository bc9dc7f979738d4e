using System.Collections;
using System.Collections.Generic;
using System.Text;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using Xunit;

namespace WindLDR.Tests
{
    public class FunctionAreaSettingsTests
    {
        // Change of controller to FC6A: the Modbus master settings of the ports it has are taken
        // over as copies; those of the FC5A communication module ports (3 to 7) are dropped.
        [Fact]
        public void ModbusInfo_ConvertedToFC6A()
        {
            var port1 = new List<ushort> { 1, 2, 3 };
            var old = new Hashtable { { 1, port1 }, { 2, new List<ushort> { 4 } }, { 3, new List<ushort> { 5 } }, { 7, new List<ushort> { 6 } } };
            var functions = new FASFunctions();

            Hashtable fromFC5A = functions.ConvertModbusInfoFC5AtoFC6A(null, null, old);
            Assert.Equal(2, fromFC5A.Count);
            Assert.True(fromFC5A.ContainsKey(1) && fromFC5A.ContainsKey(2));
            Assert.Equal(port1, (List<ushort>)fromFC5A[1]);
            Assert.NotSame(port1, fromFC5A[1]);

            Hashtable fromFC6A = functions.ConvertModbusInfoFC6AtoFC6A(null, null, old);
            Assert.Equal(4, fromFC6A.Count);
            Assert.NotSame(port1, fromFC6A[1]);
        }

        // Remote host check: auto ping counts as used when a Modbus TCP client request of a
        // connection (key 7 + connection number, host number in the 5th word of each request)
        // or a client connection names a remote host.
        [Fact]
        public void RemoteHostList_IsUsedAutoPing()
        {
            var connections = new[] { new ConnectionSettings(0, ConnectionSettings.HostType.ClientServerMix), new ConnectionSettings(1, ConnectionSettings.HostType.ClientServerMix) };
            connections[1].Initialize(ConnectionSettings.CommunicationMode.ModbusClient);
            var modbus = new Hashtable { { 9, new List<ushort> { 0, 0, 0, 0x80, 1, 100, 0, 0 } } };
            var tables = new List<PLCProtocolTable>();
            Assert.False(RemoteHostList.IsUsedAutoPing(connections, modbus, tables));

            modbus[9] = new List<ushort> { 0, 0, 0, 0x80, 1, 100, 0, 2 };
            Assert.True(RemoteHostList.IsUsedAutoPing(connections, modbus, tables));

            modbus.Clear();
            connections[1].RemoteHostId = 1;
            Assert.True(RemoteHostList.IsUsedAutoPing(connections, modbus, tables));
        }

        // Default settings of an FC5A slim controller: the firmware version goes to byte 92, after
        // the AS-Interface master byte (87) and the counter range (88-91).
        [Fact]
        public void FC5ABookDefaults_PutFirmwareVersionAtByte92()
        {
            var settings = new FAS_FC5A_Book();
            settings.FunctionAreaSettingsSize = 320;
            settings.InitializeFunctionAreaSetting();
            byte[] bytes = settings.GetFunctionAreaByteArray();

            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, new[] { bytes[88], bytes[89], bytes[90], bytes[91] });
            Assert.NotEqual(0, bytes[92]);
        }

        // Remote host table: a host name longer than 40 bytes is written capped at 40 bytes, so
        // the offset of the next host still points at that host's record (port, type 0, address).
        [Fact]
        public void RemoteHostList_LongNameKeepsNextOffset()
        {
            var hosts = new RemoteHostList();
            hosts.AddRemoteHost(new string('w', 45) + ".example", 80, string.Empty);
            hosts.AddRemoteHost("192.168.0.1", 502, string.Empty);
            hosts.GenerateBinaryCodes();
            List<byte> codes = hosts.BinaryCodes;

            int second = 6 + (codes[10] | (codes[11] << 8));
            Assert.Equal(new byte[] { 0xF6, 0x01, 0x00, 192, 168, 0, 1 }, codes.GetRange(second, 7).ToArray());
        }

        /// <summary>
        /// The ladder of an FT1A-40 program, the controller whose e-mail table these tests build.
        /// </summary>
        private static Ladder Ft1aX40Ladder()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X40;
            var ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FT1A_X40);
            return ladder;
        }

        // A copy of a message takes its attachment and the attachment flag along, as a table of
        // its own.
        [Fact]
        public void Email_CopyKeepsItsAttachment()
        {
            var email = new Email { IsEmailHasAttachment = true };
            email.EmailAttachment.ListOfTextBlocks.Add("0,0", "Level");

            var copy = (Email)email.Clone();

            Assert.True(copy.IsEmailHasAttachment);
            Assert.Equal("Level", copy.EmailAttachment.ListOfTextBlocks["0,0"]);
            Assert.NotSame(email.EmailAttachment, copy.EmailAttachment);
        }

        // E-mail table of an FT1A-40 program: an address and a group of it go in under their names, a data
        // register entry as its number.
        [Fact]
        public void Emails_AddressBookEntriesWrittenByTheirKind()
        {
            Ladder ladder = Ft1aX40Ladder();
            var group = new EmailGroup("Team", string.Empty);
            group.Add("ops@example.com");
            ladder.EmailAddressBook.AddEmailRecipient(new EmailAddressDirect("ops@example.com", string.Empty));
            ladder.EmailAddressBook.AddEmailRecipient(group);
            ladder.EmailAddressBook.AddEmailRecipient(new EmailAddressDataRegister("D0100", string.Empty));

            var emails = new Emails();
            emails.GenerateBinaryCodes(ladder, new List<EmailSizeError>());

            var records = new List<byte> { 0x00 };
            records.AddRange(Encoding.ASCII.GetBytes("ops@example.com"));
            records.AddRange(new byte[] { 0x00, 0x01, 1, 1 });
            records.AddRange(Encoding.ASCII.GetBytes("Team"));
            records.AddRange(new byte[] { 0x00, 0x02, 100, 0, 0, 0 });
            Assert.Equal(records, emails.BinaryCodes.GetRange(8 + 2 + 3 * 2, records.Count));
        }

        // An address over 255 bytes is written cut to the 255 bytes its record counts, so the next record
        // follows it.
        [Fact]
        public void Emails_LongAddressCutToItsCountedLength()
        {
            Ladder ladder = Ft1aX40Ladder();
            ladder.EmailAddressBook.AddEmailRecipient(new EmailAddressDirect(new string('a', 300) + "@example.com", string.Empty));
            ladder.EmailAddressBook.AddEmailRecipient(new EmailAddressDirect("ops@example.com", string.Empty));

            var emails = new Emails();
            emails.GenerateBinaryCodes(ladder, new List<EmailSizeError>());

            var records = new List<byte> { 0x00 };
            records.AddRange(Encoding.ASCII.GetBytes(new string('a', 255)));
            records.AddRange(new byte[] { 0x00, 0x00 });
            records.AddRange(Encoding.ASCII.GetBytes("ops@example.com"));
            records.Add(0x00);
            Assert.Equal(records, emails.BinaryCodes.GetRange(8 + 2 + 2 * 2, records.Count));
        }

        // Under the iso-2022-jp character set, a message after one with an attachment still has its subject in
        // iso-2022-jp.
        [Fact]
        public void Emails_SubjectAfterAnAttachmentKeepsTheCharacterSet()
        {
            Ladder ladder = Ft1aX40Ladder();
            ladder.GetPlc().GetFunctionAreaSettings().EmailTextCharSet = EmailCharacterSet.ISO2022JP;
            ladder.EmailAddressBook.AddEmailRecipient(new EmailAddressDirect("ops@example.com", string.Empty));
            var emails = new Emails();
            emails.EmailList[0].AddToRecipient("ops@example.com");
            emails.EmailList[0].Subject = "Log";
            emails.EmailList[0].IsEmailHasAttachment = true;
            emails.EmailList[1].AddToRecipient("ops@example.com");
            emails.EmailList[1].Subject = "温度";

            emails.GenerateBinaryCodes(ladder, new List<EmailSizeError>());

            string subject = "=?iso-2022-jp?B?" + System.Convert.ToBase64String(Encoding.GetEncoding("iso-2022-jp").GetBytes("温度")) + "?=";
            Assert.Contains(subject, Encoding.GetEncoding("iso-8859-1").GetString(emails.BinaryCodes.ToArray()));
        }
    }
}
