/*
 * Writes and reads the header block of a subroutine file as one fixed sequence. The sequence is a
 * group of fixed bytes, length-prefixed prompt strings each followed by its value, the subroutine
 * version, the PLC type, a protection flag with an optional encrypted password, the program size,
 * the rung index, the cursor position, a second fixed byte group, and a title with a one-byte
 * length. The class's fields are the shared state: the constructor fills defaults,
 * WriteHeaderToSubroutineFile emits them (taking the PLC type from the global current PLC, not the
 * plcType field), and ReadHeaderFromSubroutineFile overwrites them for the caller to read through
 * the properties. Read throws if either of the first two prompts does not match, but a mismatched
 * title prompt only leaves the title unread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Serialization
{
    public class SubroutineHeaderSerializer
    {
        private string subroutineInfo;
        /// <summary>
        /// Starts at 2 for new headers. Read replaces it with the stream's value, which decides
        /// whether the protection bytes are read, and Write emits whatever value the field holds.
        /// </summary>
        private int subroutineVersion;
        private string windLDRVersion;
        /// <summary>
        /// Filled only by Read; Write does not use it and emits the global current PLC instead.
        /// </summary>
        private string plcType;
        private int currentRungIndex;
        private int currentCursorPosX;
        private int currentCursorPosY;
        private long programSize;
        private bool isProtected;
        /// <summary>
        /// Encrypted with GlobalFunctions.EncryptString only when written, and decrypted when read.
        /// </summary>
        private string password;

        /// <summary>
        /// Read compares against these exact strings, so changing one makes files written with the
        /// old text fail with "File Format is Incorrect".
        /// </summary>
        private const string createdWithLDRVersionPromt = "Created With:";
        private const string plcTypePrompt = "PLC Type:";
        private const string titlePagePrompt = "Title Page";


        public SubroutineHeaderSerializer()
        {
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            windLDRVersion = "WindLDR 7.20";
            subroutineVersion = 2;
            plcType = GlobalFunctions.CurrentPLC;
            currentRungIndex = 0;
            currentCursorPosX = 0;
            currentCursorPosY = 0;
            programSize = 0;
            subroutineInfo = string.Empty;
        }

        public void WriteHeaderToSubroutineFile(FileStream fileStream)
        {
            try
            {
                List<byte> subroutineHeaderValues = new List<byte>();

                // Fixed leading bytes, written as they are; Read skips these 5 bytes without
                // checking them.
                byte[] firstPartHeader = { 0x3a, 0x01, 0x01, 0, 0 };
                subroutineHeaderValues.AddRange(firstPartHeader);

                // Each prompt and each value is a 4-byte length followed by its bytes; e.g.
                // "Created With:" takes 4 + 13 bytes.
                subroutineHeaderValues.AddRange(BitConverter.GetBytes(createdWithLDRVersionPromt.Length));
                subroutineHeaderValues.AddRange(ConvertStringToByteArray(createdWithLDRVersionPromt));
                subroutineHeaderValues.AddRange(BitConverter.GetBytes(windLDRVersion.Length));
                subroutineHeaderValues.AddRange(ConvertStringToByteArray(windLDRVersion));

                // Written from the field, so a header that was read and is then written again
                // keeps the version of the stream it came from.
                subroutineHeaderValues.AddRange(BitConverter.GetBytes(subroutineVersion));

                subroutineHeaderValues.AddRange(BitConverter.GetBytes(plcTypePrompt.Length));
                subroutineHeaderValues.AddRange(ConvertStringToByteArray(plcTypePrompt));
                subroutineHeaderValues.AddRange(BitConverter.GetBytes(GlobalFunctions.CurrentPLC.Length));
                subroutineHeaderValues.AddRange(ConvertStringToByteArray(GlobalFunctions.CurrentPLC));
                // BitConverter.GetBytes on a bool yields a single byte, 1 or 0, which Read
                // compares to 1.
                subroutineHeaderValues.AddRange(BitConverter.GetBytes(this.isProtected));

                // The encrypted password has its own Int32 length prefix and is present only when
                // the flag is set.
                if (isProtected)
                {
                    byte[] encrypted = GlobalFunctions.EncryptString(this.password);
                    subroutineHeaderValues.AddRange(BitConverter.GetBytes(encrypted.Length));
                    subroutineHeaderValues.AddRange(encrypted);
                }

                // An Int64 program size followed by three Int32 values (rung index, cursor X,
                // cursor Y), 20 bytes in all.
                subroutineHeaderValues.AddRange(BitConverter.GetBytes(programSize));
                subroutineHeaderValues.AddRange(BitConverter.GetBytes(currentRungIndex));
                subroutineHeaderValues.AddRange(BitConverter.GetBytes(CursorPosX));
                subroutineHeaderValues.AddRange(BitConverter.GetBytes(CursorPosY));

                // Fixed bytes, written as they are; Read skips these 12 bytes without checking
                // them.
                byte[] middlePartHeader = { 0x0B, 0x0B, 0, 0, 0x16, 0x16, 0, 0, 0x21, 0x21, 0, 0 };
                subroutineHeaderValues.AddRange(middlePartHeader);

                subroutineHeaderValues.AddRange(BitConverter.GetBytes(titlePagePrompt.Length));
                subroutineHeaderValues.AddRange(ConvertStringToByteArray(titlePagePrompt));
                // The title length is one byte, so a UTF-8 title longer than 255 bytes is cut to
                // its first 255 bytes.
                byte[] titleBytes = Encoding.UTF8.GetBytes(subroutineInfo);
                Array.Resize(ref titleBytes, Math.Min(titleBytes.Length, 255));
                subroutineHeaderValues.Add((byte) titleBytes.Length);
                subroutineHeaderValues.AddRange(titleBytes);

                // The whole header is built in memory and written in one call at the stream's
                // current position.
                fileStream.Write(subroutineHeaderValues.ToArray(), 0, subroutineHeaderValues.Count);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ReadHeaderFromSubroutineFile(FileStream fileStream)
        {
            // The reader is never disposed, so the file stream stays open for the caller's later
            // reads.
            BinaryReader binaryReader = new BinaryReader(fileStream);

            try
            {
                int propertyNameLength = 0;
                string propertyName = string.Empty;

                //bytes with constant values
                binaryReader.ReadBytes(5);

                propertyNameLength = binaryReader.ReadInt32();
                // ReadChars decodes with the reader's default UTF-8 encoding, which reads the
                // ASCII bytes from Write one character per byte.
                propertyName = new string(binaryReader.ReadChars(propertyNameLength));
                if (propertyName.Equals(createdWithLDRVersionPromt))
                {
                    //WindLDR Version
                    propertyNameLength = binaryReader.ReadInt32();
                    windLDRVersion = new string(binaryReader.ReadChars(propertyNameLength));
                }
                else
                {
                    throw new Exception("File Format is Incorrect");
                }

                //Subroutine File Version
                subroutineVersion = binaryReader.ReadInt32();
                //PLC Type
                propertyNameLength = binaryReader.ReadInt32();
                propertyName = new string(binaryReader.ReadChars(propertyNameLength));

                if (propertyName.Equals(plcTypePrompt))
                {
                    propertyNameLength = binaryReader.ReadInt32();
                    plcType = new string(binaryReader.ReadChars(propertyNameLength));
                }
                else
                {
                    throw new Exception("File Format is Incorrect");
                }

                // Headers below version 2 carry no protection byte, so for them isProtected and
                // password keep whatever values they held before.
                if (subroutineVersion >= 2)
                {
                    this.isProtected = (binaryReader.ReadByte() == 1);
                    if (this.isProtected)
                    {
                        propertyNameLength = binaryReader.ReadInt32();
                        byte[] encryptedPassword = binaryReader.ReadBytes(propertyNameLength);
                        this.password = GlobalFunctions.DecryptString(encryptedPassword);
                    }
                }

                programSize = binaryReader.ReadInt64();
                CurrentRungIndex = binaryReader.ReadInt32();
                CursorPosX = binaryReader.ReadInt32();
                CursorPosY = binaryReader.ReadInt32();

                binaryReader.ReadBytes(12);

                propertyNameLength = binaryReader.ReadInt32();
                propertyName = new string(binaryReader.ReadChars(propertyNameLength));

                // A title prompt that does not match leaves SubroutineInfo unchanged rather than
                // failing.
                if (propertyName.Equals(titlePagePrompt))
                {
                    int noOfChar = binaryReader.ReadByte();
                    byte[] titleBytes = new byte[noOfChar];

                    for (int i = 0; i < noOfChar; i++)
                    {
                        titleBytes[i] = binaryReader.ReadByte();
                    }

                    subroutineInfo = GlobalObjects.FileEncoding.GetString(titleBytes);
                }
            }
            catch (OverflowException)
            {
                Console.WriteLine("Problem with Subroutine file format");
            }
        }

        /// <summary>
        /// ASCII encoding gives one byte per character, so the string lengths written before these
        /// bytes are exact byte counts.
        /// </summary>
        private byte[] ConvertStringToByteArray(String value)
        {
            return Encoding.ASCII.GetBytes(value);
        }

        #region Getters

        public string SubroutineInfo
        {
            get => subroutineInfo;
            set => subroutineInfo = value;
        }
        public int CurrentRungIndex { get => currentRungIndex; set => currentRungIndex = value; }
        public int CursorPosX { get => currentCursorPosX; set => currentCursorPosX = value; }
        public int CursorPosY { get => currentCursorPosY; set => currentCursorPosY = value; }
        public long ProgramSize { get => programSize; set => programSize = value; }
        public bool IsProtected { get => isProtected; set => isProtected = value; }
        public string Password { get => password; set => password = value; }

        #endregion
    }
}
