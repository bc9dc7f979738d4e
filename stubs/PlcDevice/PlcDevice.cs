// Stand-in for a programmable controller (a device this build cannot have): a small server on
// loopback that answers the maintenance protocol as the project's protocol classes send it.
// A download stores the program it is sent, an upload returns the program stored (as ASCII hex,
// or as the bytes themselves when the transfer request asked for binary), a read returns
// the device memory and a write changes it (a bit of the inputs, outputs and internal relays,
// OpenNet's bit read and write too, in the bytes the monitor reads); M8000 starts and stops it
// and M8125 shows the run state. Its SD memory card (CardFiles, full path to content) answers
// the data file manager's folder list and file upload. As a touch controller it also answers the
// text frames the touch protocol sends packed in display link packets (bit read CM, word read CN,
// type read AD), from the same bits and memory. Started by the test or the try that uses it, on a
// port the system hands out, or as a program (mono PlcDevice.exe [port [model]]): it serves on
// the port given, else on one the system hands out, prints the port and serves until it is
// stopped. Its status read answers the type character of the model it stands for: by default
// '0', the model a new project takes (OpenNet, whose protocol reads no character of its own),
// another by its name as the second start argument (FT1A-12 ...). OpenNet's forced inputs and outputs, its timer
// and counter read (current values and presets, the presets as the program downloaded sets them) and its data link
// initialize are answered too. As an FC4A or FC5A model it
// also answers those protocols' own forms: the firmware read, the program transfer with the user
// program's size, the CRC and block sums of the program stored in the status read, the FC4A
// timer and counter read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PlcDeviceStandIn
{
    public class PlcDevice : IDisposable
    {
        const byte ENQ = 0x05, ACK = 0x06, NAK = 0x15, CR = 0x0D, STX = 0x02, SOH = 0x01;
        // Network header (14 bytes) and application header (4 bytes) of a display link packet.
        const int PacketHeaderSize = 18;
        // NAK codes: 0 BCC error, 3 command error.
        const int NakBcc = 0, NakCommand = 3;
        // The command byte the data file manager puts before its folder list requests.
        const byte DataFileManagerCommand = 0x00;

        readonly TcpListener listener;
        readonly Thread thread;
        readonly object memoryLock = new object();
        readonly Dictionary<char, byte[]> wordMemory = new Dictionary<char, byte[]>();
        byte[] program = new byte[0];
        int expectedProgramSize = -1;
        bool binaryTransfer;
        readonly Queue<string> listedEntries = new Queue<string>();
        // The field values of the inputs and outputs forced now, e.g. "I0000", kept while their forced values show.
        readonly Dictionary<string, bool> fieldValues = new Dictionary<string, bool>();
        byte[] uploadedFile;
        int uploadedOffset;
        volatile bool stopping;

        public PlcDevice() : this(0)
        {
        }

        public PlcDevice(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// The controller type characters of the models, as the protocol's status read takes them
        /// (GlobalFunctions.GetEnumPLCFromPLCTypeCharacter).
        /// </summary>
        static readonly Dictionary<string, char> TypeCharacters = new Dictionary<string, char>
        {
            { "FC4A-C10R2X", '0' }, { "FC4A-C16R2X", '1' }, { "FC4A-D20X3", '2' }, { "FC4A-C24R2X", '3' },
            { "FC4A-D40X3", '4' }, { "FC4A-D20RX1", '6' }, { "FC5A-C10R2X", '8' }, { "FC5A-C16R2X", '9' },
            { "FC5A-D12X1E", 'A' }, { "FC5A-C24R2X", 'B' }, { "FC5A-D32X3", 'C' }, { "FC5A-D16RX1", 'E' },
            { "FT1A-12", 'P' }, { "FT1A-24", 'Q' }, { "FT1A-40", 'R' }, { "FT1A-48", 'S' },
            { "FC6A-C16", 'g' }, { "FC6A-C24", 'h' }, { "FC6A-C40", 'i' },
        };

        /// <summary>
        /// The type character the status read (RS) answers.
        /// </summary>
        public char TypeCharacter = '0';

        /// <summary>
        /// Whether it answers the timer and counter read in the FC4A form (ValterenProtocol's: '_' timers, '`'
        /// counters) rather than OpenNet's ('`' timers, '_' counters): set for an FC4A or FC5A model whose projects
        /// take that protocol (by default '0' stands for OpenNet, whose character is FC4A-C10R2X's too).
        /// </summary>
        public bool ValterenForms;

        /// <summary>
        /// The code file of the FC4A and FC5A models as their PLC classes lay it out, by type
        /// character: the bytes beside the user program (timer, counter and label information, the
        /// block sums and CRC or the book models' header, the function area settings), which the
        /// upload adds to the program size the read request answers; where the 16 block sums stand;
        /// where the CRC stands (low byte first).
        /// </summary>
        static readonly Dictionary<char, int[]> CodeLayouts = new Dictionary<char, int[]>
        {
            { '0', new[] { 970, 858, 874 } }, { '1', new[] { 1906, 1794, 1810 } }, { '2', new[] { 1906, 1794, 1810 } },
            { '3', new[] { 1906, 1794, 1810 } }, { '4', new[] { 1906, 1794, 1810 } }, { '6', new[] { 1906, 1794, 1810 } },
            { '8', new[] { 1938, 1794, 1810 } }, { '9', new[] { 1938, 1794, 1810 } }, { 'B', new[] { 1938, 1794, 1810 } },
            { 'E', new[] { 1264, 9, 7 } }, { 'C', new[] { 1264, 9, 7 } }, { 'A', new[] { 2752, 9, 7 } },
        };

        /// <summary>
        /// The system program version the firmware read (RN) answers, as four hex characters whose
        /// digits the protocols read as the decimal version (2.30): below 2.40, so the FC4A and FC5A
        /// protocols transfer the program in their own form.
        /// </summary>
        const string FirmwareVersion = "0230";

        static void Main(string[] args)
        {
            PlcDevice device = new PlcDevice(args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 0);
            if (args.Length > 1)
            {
                device.TypeCharacter = TypeCharacters[args[1]];
                device.ValterenForms = "01234689B".IndexOf(device.TypeCharacter) >= 0;
            }
            Console.WriteLine("PlcDevice serving on 127.0.0.1:" + device.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// The program the last download stored.
        /// </summary>
        public byte[] Program
        {
            get { lock (memoryLock) { return program; } }
        }

        /// <summary>
        /// The files of the SD memory card, e.g. "/LOG/DATA.CSV"; folders are the paths' parents.
        /// </summary>
        public readonly Dictionary<string, byte[]> CardFiles = new Dictionary<string, byte[]>();

        public bool IsRunning
        {
            get { return Bit("M8000"); }
        }

        /// <summary>
        /// The value of a 16-bit device, e.g. ('D', 10).
        /// </summary>
        public ushort Word(char operandChar, int number)
        {
            lock (memoryLock)
            {
                byte[] memory = Memory(operandChar);
                return (ushort)((memory[2 * number] << 8) | memory[(2 * number) + 1]);
            }
        }

        void Serve()
        {
            while (!stopping)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    List<byte> frame = new List<byte>();
                    byte[] buffer = new byte[4096];
                    try
                    {
                        int count;
                        while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            for (int i = 0; i < count; i++)
                            {
                                frame.Add(buffer[i]);
                                bool isPacket = frame[0] == SOH;
                                // A binary program frame (head, bytes, BCC, CR) may hold CR among its bytes.
                                bool isBinaryProgram = binaryTransfer && expectedProgramSize >= 0;
                                if (isPacket ? frame.Count >= 4 && frame.Count == ((frame[2] << 8) | frame[3])
                                    : isBinaryProgram ? frame.Count == 4 + expectedProgramSize + 3 : buffer[i] == CR)
                                {
                                    byte[] reply = isPacket ? AnswerPacket(frame.ToArray()) : Answer(frame.ToArray());
                                    stream.Write(reply, 0, reply.Length);
                                    frame.Clear();
                                }
                            }
                        }
                    }
                    catch (System.IO.IOException)
                    {
                    }
                }
            }
        }

        static uint Bcc(IList<byte> data, int length)
        {
            uint bcc = 0;
            for (int i = 0; i < length; i++)
            {
                bcc ^= data[i];
            }
            return bcc;
        }

        /// <summary>
        /// A reply frame: head, text, BCC (2), CR.
        /// </summary>
        static byte[] Frame(byte head, string text)
        {
            return Frame(head, Encoding.ASCII.GetBytes(text));
        }

        static byte[] Frame(byte head, IEnumerable<byte> text)
        {
            List<byte> reply = new List<byte>();
            reply.Add(head);
            reply.AddRange(text);
            reply.AddRange(Encoding.ASCII.GetBytes(Bcc(reply, reply.Count).ToString("X2")));
            reply.Add(CR);
            return reply.ToArray();
        }

        static byte[] Reply(byte head, string device, string body)
        {
            return Frame(head, device + "0" + body);
        }

        static byte[] Nak(string device, int code)
        {
            return Frame(NAK, device + code.ToString("X2"));
        }

        /// <summary>
        /// ENQ, device number (2), continue flag, command, BCC (2), CR.
        /// </summary>
        byte[] Answer(byte[] frame)
        {
            if (frame.Length < 7 || frame[0] != ENQ)
            {
                return Nak("FF", NakCommand);
            }
            string device = Encoding.ASCII.GetString(frame, 1, 2);
            int bccIndex = frame.Length - 3;
            if (Convert.ToUInt32(Encoding.ASCII.GetString(frame, bccIndex, 2), 16) != Bcc(frame, bccIndex))
            {
                return Nak(device, NakBcc);
            }
            if (expectedProgramSize < 0 && (frame[4] == DataFileManagerCommand || (frame[4] == (byte)'F' && frame[5] == (byte)'U')))
            {
                lock (memoryLock)
                {
                    return CardCommand(device, frame, bccIndex);
                }
            }
            string command = Encoding.ASCII.GetString(frame, 4, bccIndex - 4);
            // OpenNet's read request has the flag '0': read, transfer mode, size as four hex characters;
            // so has the FC4A one: read, transfer mode, type code, size as eight.
            bool isTransferRequest = frame[3] == (byte)'1'
                || (expectedProgramSize < 0 && (command.Length == 6 || command.Length == 11) && command[0] == 'R' && char.ToUpperInvariant(command[1]) == 'P');
            lock (memoryLock)
            {
                if (isTransferRequest)
                {
                    return TransferRequest(device, command);
                }
                if (expectedProgramSize >= 0)
                {
                    if (binaryTransfer)
                    {
                        program = new byte[expectedProgramSize];
                        Array.Copy(frame, 4, program, 0, expectedProgramSize);
                    }
                    else
                    {
                        program = FromHex(command, 0, expectedProgramSize);
                    }
                    expectedProgramSize = -1;
                    if (!ValterenForms)
                    {
                        LoadPresets();
                    }
                    return Reply(ACK, device, string.Empty);
                }
                return Command(device, command);
            }
        }

        /// <summary>
        /// A display link packet: version, reserved, size (high, low), destination and source
        /// device, four routing and four reserved bytes, then transaction id, classification,
        /// content id and format version, then the touch frame. The reply goes in the same
        /// packet with the device numbers swapped and its own size.
        /// </summary>
        byte[] AnswerPacket(byte[] packet)
        {
            List<byte> reply = new List<byte>(packet);
            reply.RemoveRange(PacketHeaderSize, packet.Length - PacketHeaderSize);
            reply[4] = packet[5];
            reply[5] = packet[4];
            byte[] frame = new byte[packet.Length - PacketHeaderSize];
            Array.Copy(packet, PacketHeaderSize, frame, 0, frame.Length);
            lock (memoryLock)
            {
                reply.AddRange(TouchCommand(frame));
            }
            reply[2] = (byte)(reply.Count >> 8);
            reply[3] = (byte)reply.Count;
            return reply.ToArray();
        }

        /// <summary>
        /// ENQ, device number (2), order (2), command (2), data, BCC (2), CR. CM reads a bit and
        /// CN words: count (2 hex), mode, device type ('3' internal relay, '0' data register),
        /// "0000", number (4 decimal); the reply repeats the count before the data. AD answers
        /// the controller type, "40" (FT1A).
        /// </summary>
        byte[] TouchCommand(byte[] frame)
        {
            string text = Encoding.ASCII.GetString(frame);
            string address = text.Length < 10 ? "00FF" : text.Substring(1, 4);
            int bccIndex = frame.Length - 3;
            if (frame.Length < 10 || frame[0] != ENQ || Convert.ToUInt32(text.Substring(bccIndex, 2), 16) != Bcc(frame, bccIndex))
            {
                return Frame(NAK, address + NakBcc.ToString());
            }
            string command = text.Substring(5, 2);
            if (command == "AD")
            {
                return Frame(STX, address + "40");
            }
            if (bccIndex == 19 && (command == "CM" || command == "CN"))
            {
                string count = text.Substring(7, 2);
                int number = int.Parse(text.Substring(15, 4));
                if (command == "CM" && text[10] == '3')
                {
                    return Frame(STX, address + count + (Bit("M" + text.Substring(15, 4)) ? "1" : "0"));
                }
                if (command == "CN" && text[10] == '0')
                {
                    return Frame(STX, address + count + ToHex(Memory('D'), 2 * number, 2 * int.Parse(count, NumberStyles.HexNumber)));
                }
            }
            return Frame(NAK, address + NakCommand.ToString());
        }

        /// <summary>
        /// Read/write flag, transfer mode ('P' ASCII hex, 'p' binary), size as eight hex characters,
        /// or as four (OpenNet), whose read request is answered with '1' and the size as four;
        /// FT1A puts its CPU type (none when the model read is no FT1A), packet size and '0' before the eight.
        /// </summary>
        byte[] TransferRequest(string device, string command)
        {
            int digits = command.Length > 10 ? 8 : command.Length - 2;
            if (digits != 8 && digits != 4)
            {
                return Nak(device, NakCommand);
            }
            binaryTransfer = command[1] == 'p';
            if (command[0] == 'W')
            {
                expectedProgramSize = int.Parse(command.Substring(command.Length - digits, digits), NumberStyles.HexNumber);
                return Reply(ACK, device, string.Empty);
            }
            if (digits == 4)
            {
                return Frame(ACK, device + "1" + program.Length.ToString("X4"));
            }
            if (command.Length == 11)
            {
                return UserProgramSize(device, command);
            }
            return Reply(ACK, device, program.Length.ToString("X8"));
        }

        byte[] Command(string device, string command)
        {
            if (command == "R")
            {
                if (binaryTransfer)
                {
                    List<byte> text = new List<byte>(Encoding.ASCII.GetBytes(device + "0"));
                    text.AddRange(program);
                    return Frame(ACK, text);
                }
                return Reply(ACK, device, ToHex(program, 0, program.Length));
            }
            if (command == "RS")
            {
                // Run state ('0' running, '1' stopped, as the monitor reads it), monitor,
                // protection, type, then reserved characters.
                return Reply(ACK, device, (Bit("M8000") ? "0" : "1") + "00" + TypeCharacter + CodeCheck());
            }
            if (command == "RN")
            {
                return Reply(ACK, device, FirmwareVersion);
            }
            if (ValterenForms && command.Length == 8 && command[0] == 'R' && (command[1] == '_' || command[1] == '`'))
            {
                return TimerCounterValues(device, command);
            }
            if (command.Length == 7 && command.StartsWith("RB"))
            {
                return Reply(ACK, device, Bit(command.Substring(2)) ? "1" : "0");
            }
            if (command.Length == 8 && command.StartsWith("WB"))
            {
                string name = command.Substring(2, 5);
                SetBit(name, command[7] == '1');
                if (name == "M8000")
                {
                    SetBit("M8125", command[7] == '1');
                }
                return Reply(ACK, device, string.Empty);
            }
            byte[] monitored = ForceCommand(device, command) ?? TimerCounterRead(device, command) ?? InitializeDataLink(device, command);
            if (monitored != null)
            {
                return monitored;
            }
            // OpenNet's bit read and write: 'R' or 'W', the device in lower case (x input, y output,
            // m internal relay, r shift register), its number as four digits, and for a write the value.
            if ((command.Length == 6 || command.Length == 7) && "xymr".IndexOf(command[1]) >= 0)
            {
                string name = "IQMR"["xymr".IndexOf(command[1])] + command.Substring(2, 4);
                if (command[0] == 'W' && command.Length == 7)
                {
                    SetBit(name, command[6] == '1');
                    return Reply(ACK, device, string.Empty);
                }
                if (command[0] == 'R' && command.Length == 6)
                {
                    return Reply(ACK, device, Bit(name) ? "1" : "0");
                }
            }
            if (command.Length == 8 && command[0] == 'R')
            {
                int count = int.Parse(command.Substring(6, 2), NumberStyles.HexNumber);
                if ("IQMR".IndexOf(command[1]) >= 0)
                {
                    return Reply(ACK, device, ToHex(BitBytes(command[1], command.Substring(2, 4), count), 0, count));
                }
                return Reply(ACK, device, ToHex(Memory(command[1]), Offset(command[1], command.Substring(2, 4)), count));
            }
            if (command.Length >= 8 && command[0] == 'W')
            {
                int count = int.Parse(command.Substring(6, 2), NumberStyles.HexNumber);
                Array.Copy(FromHex(command, 8, count), 0, Memory(command[1]), Offset(command[1], command.Substring(2, 4)), count);
                return Reply(ACK, device, string.Empty);
            }
            if (command.Length == 2 && command[0] == 'C')
            {
                if (command[1] == 'Z')
                {
                    // The run state (M8000, M8125) is kept.
                    bool running = IsRunning;
                    wordMemory.Clear();
                    SetBit("M8000", running);
                    SetBit("M8125", running);
                }
                return Reply(ACK, device, string.Empty);
            }
            return Nak(device, NakCommand);
        }

        /// <summary>
        /// OpenNet's forced inputs and outputs: 'R' or 'W', f (an input's forced value), g (the input forced or not),
        /// h and j (the same for an output), the number as four digits and for a write the value. A forced input or
        /// output shows its forced value in the inputs or outputs, where the monitor reads it; its field value (what a
        /// monitor write of the input or output, x or y, sets) is kept aside and comes back when the force is released
        /// (g or j written 0, or all at once by CG and CJ). The forced values and settings read as bytes under F, G, U, J.
        /// </summary>
        byte[] ForceCommand(string device, string command)
        {
            if (command == "CG" || command == "CJ")
            {
                byte[] settings = Memory(command[1]);
                for (int bit = 0; bit < settings.Length * 8; bit++)
                {
                    if (((settings[bit / 8] >> (bit % 8)) & 1) == 1)
                    {
                        SetForce(command[1] == 'G' ? 'I' : 'Q', (((bit / 8) * 10) + (bit % 8)).ToString("0000"), false);
                    }
                }
                return Reply(ACK, device, string.Empty);
            }
            if (command.Length == 7 && command[0] == 'W' && (command[1] == 'x' || command[1] == 'y')
                && fieldValues.ContainsKey((command[1] == 'x' ? "I" : "Q") + command.Substring(2, 4)))
            {
                fieldValues[(command[1] == 'x' ? "I" : "Q") + command.Substring(2, 4)] = command[6] == '1';
                return Reply(ACK, device, string.Empty);
            }
            int letter = command.Length == 6 || command.Length == 7 ? "fghj".IndexOf(command[1]) : -1;
            if (letter < 0)
            {
                return null;
            }
            string number = command.Substring(2, 4);
            string name = "FGUJ"[letter] + number;
            if (command[0] == 'R' && command.Length == 6)
            {
                return Reply(ACK, device, Bit(name) ? "1" : "0");
            }
            if (command[0] != 'W' || command.Length != 7)
            {
                return null;
            }
            char image = letter < 2 ? 'I' : 'Q';
            if (letter % 2 == 0)
            {
                SetBit(name, command[6] == '1');
                if (Bit("GJ"[letter / 2] + number))
                {
                    SetBit(image + number, command[6] == '1');
                }
            }
            else
            {
                SetForce(image, number, command[6] == '1');
            }
            return Reply(ACK, device, string.Empty);
        }

        /// <summary>
        /// An input (I) or output (Q) forced: its field value kept, its forced value shown; or released: its field
        /// value shown again.
        /// </summary>
        void SetForce(char image, string number, bool forced)
        {
            string name = image + number;
            string setting = (image == 'I' ? "G" : "J") + number;
            bool field;
            if (forced && !fieldValues.ContainsKey(name))
            {
                fieldValues[name] = Bit(name);
            }
            else if (!forced && fieldValues.TryGetValue(name, out field))
            {
                SetBit(name, field);
                fieldValues.Remove(name);
            }
            SetBit(setting, forced);
            if (forced)
            {
                SetBit(name, Bit((image == 'I' ? "F" : "U") + number));
            }
        }

        /// <summary>
        /// OpenNet's timer (`) and counter (_) read: 'R', the letter, the first number as four digits and the count as
        /// two hex characters, answered for each with its current value (as written under t or c) and its preset (T or
        /// C), each word low byte first, then a status byte.
        /// </summary>
        byte[] TimerCounterRead(string device, string command)
        {
            if (command.Length != 8 || command[0] != 'R' || (command[1] != '`' && command[1] != '_'))
            {
                return null;
            }
            char preset = command[1] == '`' ? 'T' : 'C';
            int first = int.Parse(command.Substring(2, 4));
            StringBuilder values = new StringBuilder();
            for (int number = first; number < first + int.Parse(command.Substring(6, 2), NumberStyles.HexNumber); number++)
            {
                values.Append(ToHex(Memory(char.ToLowerInvariant(preset)), 2 * number, 2)).Append(ToHex(Memory(preset), 2 * number, 2)).Append("00");
            }
            return Reply(ACK, device, values.ToString());
        }

        /// <summary>
        /// The presets the downloaded program gives its timers and counters, as OpenNet's code file lays its
        /// instructions out from 0x300: a timer (21) or counter (23) with a constant preset, or (22, 24) with a
        /// register's, its number in bytes 2-3 and the preset in the next two (6 bytes); MOV 12 bytes, the arithmetic
        /// and compares 16, the others 4; FF FF ends them.
        /// </summary>
        void LoadPresets()
        {
            int at = 0x300;
            while (at + 6 <= program.Length && !(program[at] == 0xFF && program[at + 1] == 0xFF))
            {
                byte opcode = program[at];
                int number = (program[at + 2] << 8) | program[at + 3];
                if ((opcode == 0x21 || opcode == 0x23) && number < 10000)
                {
                    byte[] presets = Memory(opcode == 0x21 ? 'T' : 'C');
                    presets[2 * number] = program[at + 5];
                    presets[(2 * number) + 1] = program[at + 4];
                }
                at += opcode >= 0x21 && opcode <= 0x24 ? 6 : opcode == 0x14 ? 12 : (opcode >= 0x18 && opcode <= 0x1B) || (opcode >= 0x30 && opcode <= 0x35) ? 16 : 4;
            }
        }

        /// <summary>
        /// How often the data link was initialized (CI).
        /// </summary>
        public int DataLinkInitializations { get; private set; }

        byte[] InitializeDataLink(string device, string command)
        {
            if (command != "CI")
            {
                return null;
            }
            DataLinkInitializations++;
            Console.WriteLine("Data link initialized");
            return Reply(ACK, device, string.Empty);
        }

        /// <summary>
        /// The FC4A and FC5A read request (read, transfer mode, type code, size) is answered with
        /// '1', the transfer mode and the size of the user program stored: the program less the
        /// bytes of its model's code file that the upload adds back.
        /// </summary>
        byte[] UserProgramSize(string device, string command)
        {
            int[] layout;
            int header = CodeLayouts.TryGetValue(TypeCharacter, out layout) ? layout[0] : 0;
            return Frame(ACK, device + "1" + command[1] + Math.Max(0, program.Length - header).ToString("X8"));
        }

        /// <summary>
        /// The status read's CRC (four hex characters) and 16 block sums (two each) of the program
        /// stored, from where its model's code file holds them; 16 '0' for another model.
        /// </summary>
        string CodeCheck()
        {
            int[] layout;
            if (!CodeLayouts.TryGetValue(TypeCharacter, out layout))
            {
                return new string('0', 16);
            }
            if (program.Length < Math.Max(layout[1] + 16, layout[2] + 2))
            {
                return new string('0', 36);
            }
            return ToHex(program, layout[2] + 1, 1) + ToHex(program, layout[2], 1) + ToHex(program, layout[1], 16);
        }

        /// <summary>
        /// The FC4A timer ('_') and counter ('`') read: the first number (four digits) and the count
        /// (two hex); each answered with its current value, preset and status, the words low byte
        /// first (four hex characters each), the status as two. The stand-in runs no program: the
        /// current value is the device's word (T or C, as the word read gives it), preset and status 0.
        /// </summary>
        byte[] TimerCounterValues(string device, string command)
        {
            byte[] memory = Memory(command[1] == '_' ? 'T' : 'C');
            int first = int.Parse(command.Substring(2, 4));
            int count = int.Parse(command.Substring(6, 2), NumberStyles.HexNumber);
            StringBuilder values = new StringBuilder();
            for (int i = first; i < first + count; i++)
            {
                values.Append(ToHex(memory, (2 * i) + 1, 1) + ToHex(memory, 2 * i, 1) + "0000" + "00");
            }
            return Reply(ACK, device, values.ToString());
        }

        /// <summary>
        /// Folder list: command byte, option, then either the folder (length as three hex
        /// characters, the path, a 0) answered with the entry count, or nothing, answered with the
        /// next entry. File upload: "FU", then either the file (as above) answered with its size,
        /// or the continue flag before "FU", answered with the next part of at most 512 bytes.
        /// </summary>
        byte[] CardCommand(string device, byte[] frame, int bccIndex)
        {
            bool isList = frame[4] == DataFileManagerCommand;
            if (bccIndex > 6)
            {
                string path = Encoding.Default.GetString(frame, 9, int.Parse(Encoding.ASCII.GetString(frame, 6, 3), NumberStyles.HexNumber) - 1);
                if (!isList)
                {
                    if (!CardFiles.TryGetValue(path, out uploadedFile))
                    {
                        return Nak(device, NakCommand);
                    }
                    uploadedOffset = 0;
                    return Reply(ACK, device, uploadedFile.Length.ToString("X8"));
                }
                listedEntries.Clear();
                string prefix = path.EndsWith("/") ? path : path + "/";
                SortedSet<string> names = new SortedSet<string>();
                foreach (string file in CardFiles.Keys)
                {
                    if (file.StartsWith(prefix))
                    {
                        string rest = file.Substring(prefix.Length);
                        int slash = rest.IndexOf('/');
                        string name = slash < 0 ? rest : rest.Substring(0, slash);
                        if (names.Add(name))
                        {
                            bool isFolder = slash >= 0;
                            int size = isFolder ? 0 : CardFiles[file].Length;
                            listedEntries.Enqueue((isFolder ? "1" : "0") + size.ToString("X8") + "20260101120000" + (name.Length + 1).ToString("X3") + name + "\0");
                        }
                    }
                }
                return Reply(ACK, device, listedEntries.Count.ToString("X4"));
            }
            if (isList)
            {
                return listedEntries.Count == 0 ? Nak(device, NakCommand) : Reply(ACK, device, listedEntries.Dequeue());
            }
            int count = Math.Min(512, uploadedFile.Length - uploadedOffset);
            List<byte> reply = new List<byte>();
            reply.Add(ACK);
            reply.AddRange(Encoding.ASCII.GetBytes(device + (uploadedOffset + count < uploadedFile.Length ? "1" : "0") + count.ToString("X3")));
            for (int i = 0; i < count; i++)
            {
                reply.Add(uploadedFile[uploadedOffset + i]);
            }
            uploadedOffset += count;
            reply.AddRange(Encoding.ASCII.GetBytes(Bcc(reply, reply.Count).ToString("X2")));
            reply.Add(CR);
            return reply.ToArray();
        }

        /// <summary>
        /// A bit of the inputs, outputs, internal relays and shift register, e.g. "M8000", in their
        /// memory.
        /// </summary>
        bool Bit(string name)
        {
            int bit = BitIndex(name[0], name.Substring(1));
            return ((Memory(name[0])[bit / 8] >> (bit % 8)) & 1) == 1;
        }

        void SetBit(string name, bool value)
        {
            int bit = BitIndex(name[0], name.Substring(1));
            byte[] memory = Memory(name[0]);
            memory[bit / 8] = (byte)(value ? memory[bit / 8] | (1 << (bit % 8)) : memory[bit / 8] & ~(1 << (bit % 8)));
        }

        /// <summary>
        /// The inputs, outputs and internal relays (I, Q, M) are numbered with the last digit in
        /// octal (I10 follows I7), the shift register's bits (R) in decimal, eight to a byte, bit 0
        /// the lowest number.
        /// </summary>
        static int BitIndex(char operandChar, string number)
        {
            int value = int.Parse(number);
            return operandChar == 'R' ? value : ((value / 10) * 8) + (value % 10);
        }

        /// <summary>
        /// The bytes of a read of inputs, outputs, internal relays or shift register bits from the
        /// device number asked on, eight to a byte, bit 0 that number (I1 and on for a read of
        /// I0001), as the monitor takes them.
        /// </summary>
        byte[] BitBytes(char operandChar, string number, int count)
        {
            byte[] memory = Memory(operandChar);
            byte[] bytes = new byte[count];
            int first = BitIndex(operandChar, number);
            for (int bit = 0; bit < 8 * count; bit++)
            {
                int index = first + bit;
                if (((memory[index / 8] >> (index % 8)) & 1) == 1)
                {
                    bytes[bit / 8] |= (byte)(1 << (bit % 8));
                }
            }
            return bytes;
        }

        /// <summary>
        /// The first byte of a device number in its memory: a byte a group of eight inputs,
        /// outputs, internal relays or shift register bits; a word (two bytes) each other device.
        /// </summary>
        static int Offset(char operandChar, string number)
        {
            return "IQMR".IndexOf(operandChar) >= 0 ? BitIndex(operandChar, number) / 8 : 2 * int.Parse(number);
        }

        byte[] Memory(char operandChar)
        {
            byte[] memory;
            if (!wordMemory.TryGetValue(operandChar, out memory))
            {
                memory = new byte[2 * 10000];
                wordMemory[operandChar] = memory;
            }
            return memory;
        }

        static string ToHex(byte[] data, int start, int count)
        {
            StringBuilder text = new StringBuilder();
            for (int i = start; i < start + count; i++)
            {
                text.Append(data[i].ToString("X2"));
            }
            return text.ToString();
        }

        static byte[] FromHex(string text, int start, int count)
        {
            byte[] data = new byte[count];
            for (int i = 0; i < count; i++)
            {
                data[i] = Convert.ToByte(text.Substring(start + (2 * i), 2), 16);
            }
            return data;
        }

        public void Dispose()
        {
            stopping = true;
            listener.Stop();
        }
    }
}
