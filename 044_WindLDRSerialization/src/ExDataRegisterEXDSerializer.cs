/*
 * Writes expansion data register settings as one byte block to a file whose extension is forced to
 * .exd. The block is a length-prefixed "Created With:" label, a length-prefixed software and
 * version string, and a 16-bit size. Each of the two ranges then contributes its flags and numbers
 * as 4-byte integers, followed by value and display-value pairs for each register. Each range's
 * initialize method is called with its quantity before its arrays are read, and all bytes are
 * collected in a list and written in a single call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
namespace WindLDR.Serialization
{
    public class ExDataRegisterEXDSerializer
    {
        public void WriteExDataRegSettingsToEXDFile(string filePath, IExpansionDataRegisterSettings exDataRegisterSettings)
        {
            FileStream fileStream = null;
            try
            {
                // The extension is replaced or added, so "plant.pjw" becomes "plant.exd".
                filePath = Path.ChangeExtension(filePath, ".exd");
                if (File.Exists(filePath))
                {
                    // Resets attributes such as read-only so FileMode.Create can truncate an
                    // existing file.
                    File.SetAttributes(filePath, FileAttributes.Normal);
                }

                fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                List<Byte> arrLstByte = new List<Byte>();

                String software = "WINDLDR";
                string version = "5.20";

                // Created with Comment
                char[] arrChar = ("Created With:").ToCharArray();
                // Each string is written as a 4-byte character count followed by one byte per
                // character. That byte is the first byte of the character's two, the low byte on
                // little-endian machines, so characters above 255 lose their high byte.
                arrLstByte.AddRange(BitConverter.GetBytes(arrChar.Length));

                foreach (char ch in arrChar)
                {
                    arrLstByte.Add((BitConverter.GetBytes(ch)[0]));
                }

                arrChar = (software + " " + version).ToCharArray();
                arrLstByte.AddRange(BitConverter.GetBytes(arrChar.Length));

                foreach (char ch in arrChar)
                {
                    arrLstByte.Add((BitConverter.GetBytes(ch)[0]));
                }

                // Written Length
                UInt16 writtenSize = (UInt16)((exDataRegisterSettings.QuantityRange1 + exDataRegisterSettings.QuantityRange2) * 2 + 17);

                arrLstByte.AddRange(BitConverter.GetBytes(writtenSize));
                int writtenValue;

                // Flags are converted with Convert.ToInt32 so they take the same 4-byte width as
                // the numbers around them.
                writtenValue = Convert.ToInt32(exDataRegisterSettings.UsePresetRange1);
                arrLstByte.AddRange(BitConverter.GetBytes(writtenValue));

                arrLstByte.AddRange(BitConverter.GetBytes((int)exDataRegisterSettings.DrNoRange1));
                arrLstByte.AddRange(BitConverter.GetBytes((int)exDataRegisterSettings.QuantityRange1));

                writtenValue = Convert.ToInt32(exDataRegisterSettings.UseInitializingRelayRange1);
                arrLstByte.AddRange(BitConverter.GetBytes(writtenValue));

                arrLstByte.AddRange(BitConverter.GetBytes((int)exDataRegisterSettings.InitializingRelayRange1));

                writtenValue = Convert.ToInt32(exDataRegisterSettings.UseBackupRelayRange1);
                arrLstByte.AddRange(BitConverter.GetBytes(writtenValue));

                arrLstByte.AddRange(BitConverter.GetBytes((int)exDataRegisterSettings.BackupRelayRange1));

                // Called with the range's quantity just before the loop indexes that many elements
                // of both arrays.
                exDataRegisterSettings.InitializeExDataRegisterRange1(exDataRegisterSettings.QuantityRange1);

                for (int i = 0; i < exDataRegisterSettings.QuantityRange1; i++)
                {
                    // Value and display value are interleaved per register; their byte widths
                    // follow the arrays' element types.
                    arrLstByte.AddRange(BitConverter.GetBytes(exDataRegisterSettings.ArrExDataRegistersRange1[i]));
                    arrLstByte.AddRange(BitConverter.GetBytes(exDataRegisterSettings.ArrDisplayExDataRegistersRange1[i]));
                }

                writtenValue = Convert.ToInt32(exDataRegisterSettings.UsePresetRange2);
                arrLstByte.AddRange(BitConverter.GetBytes(writtenValue));

                arrLstByte.AddRange(BitConverter.GetBytes((int)exDataRegisterSettings.DrNoRange2));
                arrLstByte.AddRange(BitConverter.GetBytes((int)exDataRegisterSettings.QuantityRange2));

                writtenValue = Convert.ToInt32(exDataRegisterSettings.UseInitializingRelayRange2);
                arrLstByte.AddRange(BitConverter.GetBytes(writtenValue));

                arrLstByte.AddRange(BitConverter.GetBytes((int)exDataRegisterSettings.InitializingRelayRange2));

                writtenValue = Convert.ToInt32(exDataRegisterSettings.UseBackupRelayRange2);
                arrLstByte.AddRange(BitConverter.GetBytes(writtenValue));

                arrLstByte.AddRange(BitConverter.GetBytes((int)exDataRegisterSettings.BackupRelayRange2));

                // Range 2 follows range 1 directly, with an identical field layout.
                exDataRegisterSettings.InitializeExDataRegisterRange2(exDataRegisterSettings.QuantityRange2);

                for (int i = 0; i < exDataRegisterSettings.QuantityRange2; i++)
                {
                    arrLstByte.AddRange(BitConverter.GetBytes(exDataRegisterSettings.ArrExDataRegistersRange2[i]));
                    arrLstByte.AddRange(BitConverter.GetBytes(exDataRegisterSettings.ArrDisplayExDataRegistersRange2[i]));
                }

                // Write Byte Datas
                byte[] arrBytes = new byte[arrLstByte.Count];
                arrLstByte.CopyTo(arrBytes);
                // Nothing reaches the file until every field has been serialized, so a failure
                // while building the list leaves an empty, truncated file.
                fileStream.Write(arrBytes, 0, arrBytes.Length);
                fileStream.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
