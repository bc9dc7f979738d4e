/*
 * Saves one script to a file stream and loads it back, as a header followed by the script's
 * fields. WriteScript and ReadScript each run the header step before the data step on the same
 * stream, so both sides must keep the same byte layout and field order. On read, the header's
 * prompt strings are checked, and the stored version and PLC type replace the values the
 * constructor set. Readers and writers wrap the caller's stream and are never disposed, so the
 * stream stays open between the steps and after them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;

using WindLDR.ScriptManager.Interfaces;

namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ScriptSerialzer
    {
        /// <summary>
        /// Set by the constructor and replaced by ReadScriptHeader. The header writer uses
        /// windLDRVersion, but it takes the PLC type straight from GlobalFunctions.CurrentPLC
        /// rather than from plcType.
        /// </summary>
        string windLDRVersion;
        string plcType;

        string ScriptFileName = string.Empty;
        const string createdWithLDRVersionPromt = "Created With:";
        const string plcTypePrompt = "PLC Type:";
        const string titlePagePrompt = "Title Page";

        public ScriptSerialzer()
        {
            XMLResourceManager xmlMgr = XMLResourceManager.Default;
            windLDRVersion = "WindLDR 7.20";
            plcType = GlobalFunctions.CurrentPLC;
            ScriptFileName = string.Empty;
        }

        public void WriteScript(FileStream fileStream, IScript script)
        {
            WriteScriptHeader(fileStream, script);  //Writes file header
            WriteScriptData(fileStream, script);  //Writes script data
        }

        public void ReadScript(FileStream fileStream, IScript script)
        {
            ReadScriptHeader(fileStream, script);
            ReadScriptData(fileStream, script);  //Read script data
        }

        private void WriteScriptData(FileStream fileStream, IScript script)
        {
            // Not disposed, because disposing a BinaryWriter closes the underlying stream, which
            // the caller still owns.
            BinaryWriter bWriter = new BinaryWriter(fileStream);

            // The order must match ReadScriptData: a four-byte int, then five strings, each as a
            // 7-bit encoded length and UTF-8 bytes. For example, "Main" takes a length byte of 4
            // and then 4 bytes.
            bWriter.Write(script.ScriptId);
            bWriter.Write(script.ScriptName);
            bWriter.Write(script.ScriptDataType);
            bWriter.Write(script.ScriptData);
            bWriter.Write(script.IsUsed);
            bWriter.Write(script.Error);
        }

        private void ReadScriptData(FileStream fileStream, IScript script)
        {
            BinaryReader bReader = new BinaryReader(fileStream);

            script.ScriptId = bReader.ReadInt32();
            script.ScriptName = bReader.ReadString();
            script.ScriptDataType = bReader.ReadString();
            script.ScriptData = bReader.ReadString();
            script.IsUsed = bReader.ReadString();
            script.Error = bReader.ReadString();
        }

        private void WriteScriptHeader(FileStream fileStream, IScript script)
        {
            try
            {
                List<byte> scriptHeader = new List<byte>();

                // ReadScriptHeader skips exactly five bytes here without checking them, so this
                // count must stay in step with it.
                byte[] header = { 0x3A, 0x01, 0x01, 0x00, 0x00 };
                scriptHeader.AddRange(header);
                header = null;

                // Each text field is a four-byte length from BitConverter, in machine byte order,
                // followed by ASCII bytes. "PLC Type:" is written as 9 and then nine bytes.
                scriptHeader.AddRange(BitConverter.GetBytes(createdWithLDRVersionPromt.Length));
                scriptHeader.AddRange(ConvertStringToByteArray(createdWithLDRVersionPromt));

                scriptHeader.AddRange(BitConverter.GetBytes(windLDRVersion.Length));
                scriptHeader.AddRange(ConvertStringToByteArray(windLDRVersion));

                scriptHeader.AddRange(BitConverter.GetBytes(plcTypePrompt.Length));
                scriptHeader.AddRange(ConvertStringToByteArray(plcTypePrompt));

                scriptHeader.AddRange(BitConverter.GetBytes(GlobalFunctions.CurrentPLC.Length));
                scriptHeader.AddRange(ConvertStringToByteArray(GlobalFunctions.CurrentPLC));

                // ReadScriptHeader skips these twelve bytes unread; changing their number shifts
                // every later field.
                byte[] temp = { 0x0B, 0x0B, 0x00, 0x00, 0x16, 0x16, 0x00, 0x00, 0x21, 0x21, 0x00, 0x00 };
                scriptHeader.AddRange(temp);

                scriptHeader.AddRange(BitConverter.GetBytes(titlePagePrompt.Length));
                scriptHeader.AddRange(ConvertStringToByteArray(titlePagePrompt));


                // An id of 3 and the name "Lamp" give "3 Lamp", which is stored as the byte 6
                // followed by six bytes.
                ScriptFileName = ( script.ScriptId.ToString() + " " + script.ScriptName).ToString();
                // Unlike the other fields, the name's length is one byte and counts UTF-8 bytes;
                // a name longer than 255 bytes is cut to its first 255 bytes.
                byte[] nameBytes = Encoding.UTF8.GetBytes(ScriptFileName);
                int nameLength = Math.Min(nameBytes.Length, 255);
                scriptHeader.Add((byte)nameLength);
                scriptHeader.AddRange(nameBytes.Take(nameLength));

                // Any exception is passed to the caller, so data is not written after a failed
                // header write.
                fileStream.Write(scriptHeader.ToArray(), 0, scriptHeader.Count);
            }
            catch (Exception)
            { throw; }
        }

        private void ReadScriptHeader(FileStream fileStream, IScript script)
        {
            BinaryReader bReader = new BinaryReader(fileStream);

            try
            {
                int stringSize = 0;

                bReader.ReadBytes(5);

                stringSize = bReader.ReadInt32();
                // ReadChars decodes with the reader's default UTF-8 encoding, which turns the
                // ASCII bytes back into one char each. A prompt that differs, including one cut
                // short at the end of the stream, throws.
                string promtRead = new string(bReader.ReadChars(stringSize));
                if (promtRead.Equals(createdWithLDRVersionPromt))
                {
                    stringSize = bReader.ReadInt32();
                    windLDRVersion = new string(bReader.ReadChars(stringSize));
                }
                else
                    throw new Exception("File Format is Incorrect");

                stringSize = bReader.ReadInt32();
                promtRead = new string(bReader.ReadChars(stringSize));
                if (promtRead.Equals(plcTypePrompt))
                {
                    stringSize = bReader.ReadInt32();
                    plcType = new string(bReader.ReadChars(stringSize));
                }
                else
                    throw new Exception("File Format is Incorrect");

                bReader.ReadBytes(12);


                stringSize = bReader.ReadInt32();
                promtRead = new string(bReader.ReadChars(stringSize));
                // Unlike the two prompts above, a mismatch here does not throw, and the title
                // length byte and title bytes are then left unread when ReadScriptData starts.
                if (promtRead.Equals(titlePagePrompt))
                {
                    int size = bReader.ReadByte();
                    byte[] scriptTitles = new byte[size];
                    for (int i = 0; i < size; i++)
                    {
                        scriptTitles[i] = bReader.ReadByte();
                    }
                    ScriptFileName = GlobalObjects.FileEncoding.GetString(scriptTitles);
                 
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Chars in the 0 to 127 range give one byte each, so the char count written as the length
        /// equals the bytes that follow; other chars are replaced by '?'.
        /// </summary>
        private byte[] ConvertStringToByteArray(string value)
        {
            return Encoding.ASCII.GetBytes(value);
        }
    }
}
