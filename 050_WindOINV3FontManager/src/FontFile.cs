/*
 * Builds the binary font image that is sent to the OI firmware: the selected dictionary files and
 * font files are joined end to end, padded with 0xFF, and closed with a 256-byte management table.
 * CreateDownloadFontFile reads the selection bits from the CommunicationCDC and copies each
 * selected file into the image. While copying it records each file's size in dictionarySize and
 * m_dwFontSize. It then calls AppendManagementTable, which turns those sizes into load addresses,
 * so offsets must be assigned in the same order the data was written. The table ends with an XOR
 * checksum, and the final load address and size are stored back in the CommunicationCDC for the
 * transfer step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using System.IO;

namespace WindOINV3.FontManager
{
    public class FontFile
    {
        /// <summary>
        /// Byte size of each font file, indexed by font bit 0 to 17; zero means that font is not in
        /// the image.
        /// </summary>
        private ulong[] m_dwFontSize;
        /// <summary>
        /// Byte size of each dictionary, where index 0 holds bit 23 and index 4 holds bit 19; zero
        /// means that dictionary is not in the image.
        /// </summary>
        private ulong[] dictionarySize;
        private ulong totalDictionarySize;
        private CommunicationCDC communicationCDC = new CommunicationCDC();

        private string tempFontFilePath = string.Empty;

        public FontFile(CommunicationCDC commsettingCDC)
        {
            communicationCDC = commsettingCDC;
            m_dwFontSize = new ulong[18];
            dictionarySize = new ulong[5];
            // string.Format with an empty argument yields TemporaryFontDownloadFile.bin in the
            // user temp folder, and FileMode.Create later overwrites any earlier copy.
            tempFontFilePath = Path.GetTempPath() + string.Format("TemporaryFontDownloadFile{0}.bin", string.Empty);
        }

        /// <summary>
        /// Works on the field's own CommunicationCDC instance and sets the optional-font flag so
        /// fontInfo is used as given rather than replaced; the image is written to the caller's
        /// path.
        /// </summary>
        public FontFile(uint fontInfo, eOIType oiType, string fontPath)
        {
            communicationCDC.m_dwFontInformation = fontInfo;
            communicationCDC.m_eOIType = oiType;
            communicationCDC.m_bDownloadOptionalFont = true;
            m_dwFontSize = new ulong[18];
            dictionarySize = new ulong[5];
            tempFontFilePath = fontPath;
        }
        /// <summary>
        /// Created the font file which must be transfered by USB/LAN to the communicate with the OI firmware.
        /// </summary>
        public void CreateDownloadFontFile()
        {
            uint fontInfo = communicationCDC.m_dwFontInformation;
            // if Optional Font is unchecked, only the Standard JP should be selected, meaning the Default Language.
            if (!communicationCDC.m_bDownloadOptionalFont)
            {
                fontInfo = (uint)0x3C000;
            }
            // Recorded before writing so the transfer step knows which file to send.
            communicationCDC.m_sTemporaryFontDownloadFilePath = tempFontFilePath;
            string structureFile;
            FileStream fontFile = File.Open(tempFontFilePath, FileMode.Create);
            try
            {
                fontFile.Seek(0, SeekOrigin.Begin);
                byte[] buffer = null;
                ulong FilesSize = 0;
                ulong TotalSize = 0;
                //------------------------------------------
                //Check if Dictionary Option is On!
                //------------------------------------------
                int i = 18;
                totalDictionarySize = 0;
                int index = 0;
                // Bit 23 goes to index 0 and bit 19 to index 4. A set bit whose dictionary file is
                // missing is skipped and keeps size 0, so it later gets the 0xFFFFFFFF pointer.
                for (i = 23; i >= 19; i--)
                {
                    dictionarySize[index] = 0;
                    if (GetBit(i, fontInfo))//Optional dictionarys 19-23
                    {
                        structureFile = ConfigurationDataBase.Default.ProjectData.QueryFontDictionaryPath((eFontDictionaryBitValues)i);

                        if (File.Exists(structureFile))
                        {
                            using (FileStream fileName = File.Open(structureFile, FileMode.Open, FileAccess.Read))
                            {
                                FilesSize = (ulong)fileName.Length;
                                dictionarySize[index] = FilesSize;
                                buffer = new byte[dictionarySize[index]];

                                fileName.Read(buffer, 0, (int)FilesSize);
                                fontFile.Write(buffer, 0, (int)FilesSize);
                                buffer = null;

                                totalDictionarySize += FilesSize;
                            }
                        }
                    }
                    index++;
                }

                //------------------------------------------
                //Check if Font Option is On!
                //------------------------------------------
                i--;

                // i enters as 17, because the dictionary loop leaves it at 18 and the line above
                // decrements it. Fonts are therefore appended from FONT_BIT_7_SEGMENT down to
                // FONT_BIT_TAIWANESE, which is the order AppendManagementTable uses for offsets.
                for (; i >= Constants.FONT_BIT_TAIWANESE; i--)
                {
                    m_dwFontSize[i] = 0;
                    if (GetBit(i, fontInfo))//the font GUI from CD
                    {
                        // Unlike the dictionaries there is no existence check here: File.Open
                        // throws on a missing font file, and the finally block then disposes the
                        // partly written output.
                        structureFile = ConfigurationDataBase.Default.ProjectData.QueryFontFilePath((eFontBitValues)i);
                        using (FileStream fileName = File.Open(structureFile, FileMode.Open, FileAccess.Read))
                        {
                            FilesSize = (ulong)fileName.Length;

                            m_dwFontSize[i] = FilesSize;

                            buffer = new byte[m_dwFontSize[i]];

                            fileName.Read(buffer, 0, (int)FilesSize);
                            fontFile.Write(buffer, 0, (int)FilesSize);
                            buffer = null;
                            fileName.Close();

                            TotalSize += FilesSize;
                        }
                    }
                }

                //----------------------------------------------------
                //check to see if the Font and Dictionaries are empty
                //If so then write hex FF in
                //----------------------------------------------------
                uint fontDataSize = 0;
                // The padding makes the data plus the 0x100-byte table end exactly on a 64 KB
                // boundary.
                if ((TotalSize == 0) && (totalDictionarySize == 0))
                {
                    // Math.Ceiling(0.00390625) is 1, so an empty selection gets 0x10000 - 0x100 =
                    // 65280 bytes of 0xFF, giving a 64 KB image once the table is added.
                    fontDataSize = (uint)(Math.Ceiling(0.00390625) * 0x010000 - 0x100); // 63.75 Kbytes.
                }
                else
                {
                    // Example: 100000 bytes of data gives 100256 / 65536, which rounds up to 2, so
                    // 131072 - 100000 - 256 = 30816 bytes of padding. When data plus 0x100 is
                    // already a multiple of 64 KB, the padding is zero.
                    fontDataSize = (uint)((Math.Ceiling((TotalSize + totalDictionarySize + 0x100) / 65536d) * 0x010000) - TotalSize - totalDictionarySize) - 0x100;
                }

                //Now we write the rest of hex FF from end of fonts to end of Management Table
                buffer = new byte[fontDataSize];
                for (int j = 0; j < buffer.Length; j++)
                {
                    buffer[j] = (byte)0xFF;
                }
                fontFile.Write(buffer, 0, (int)fontDataSize);
                buffer = null;
                //--------------------------------------
                //(5)Create Management Table
                //--------------------------------------
                //Write Lastly
                this.AppendManagementTable(fontFile);
                fontFile.Close();
            }
            finally
            {
                if (fontFile != null)
                    fontFile.Dispose();
            }

        }

        /// <summary>
        /// Writes the trailer in this order: 144 reserved bytes, 5 dictionary pointers, a reserved
        /// word, 18 font pointers with a reserved word after FONT_BIT_DEFAULT_JAPANESE, the
        /// signature, the image size and the checksum, 256 bytes in total.
        /// </summary>
        private void AppendManagementTable(FileStream fontFile)
        {
            MANAGEMENT_TABLE mgmt = new MANAGEMENT_TABLE(communicationCDC.m_eOIType);

            // The stream length plus the table size is the full image size, which the padding made
            // a multiple of 64 KB.
            uint startAddress = (uint)fontFile.Length + 0x100;
            ulong fileSize = 0;
            uint ulDicuAndFont = 0;
            ulong dicSize = 0;
            int i = 0;

            mgmt.m_dwFontDataBytes = startAddress;
            //------------------------------------------
            //DICTIONARY!
            //------------------------------------------
            for (i = 0; i < 5; i++)
            {
                // The image is placed so that it ends at 0x400000, so each pointer is the load
                // address 0x400000 - startAddress plus the running offset in the file; absent
                // entries get 0xFFFFFFFF. Example: a 128 KB image loads at 0x3E0000, and the first
                // present dictionary points there.
                ulDicuAndFont = (dictionarySize[i] == 0) ? 0xFFFFFFFF : (0x400000u - startAddress) + (uint)dicSize;
                dicSize += dictionarySize[i];
                mgmt.dictionaryArray[i] = ulDicuAndFont;

            }

            // Positions at the end of the padding, which is where the table begins.
            fontFile.Seek((long)(startAddress - 0x100), SeekOrigin.Begin);
            fontFile.Write(mgmt.m_Reserved, 0, mgmt.m_Reserved.Length);
            for (i = 0; i < mgmt.dictionaryArray.Length; i++)
            {
                // Only the first 4 bytes of the 8-byte ulong encoding are written, which on a
                // little-endian machine are its low 32 bits.
                fontFile.Write(BitConverter.GetBytes(mgmt.dictionaryArray[i]), 0, 4);
            }
            fontFile.Write(BitConverter.GetBytes(mgmt.m_dwReserved), 0, 4);
            //------------------------------------------
            //FONT!
            //------------------------------------------
            for (i = Constants.FONT_BIT_7_SEGMENT; i >= Constants.FONT_BIT_TAIWANESE; i--)
            {
                // Font offsets continue after all dictionaries, in the same 17-to-0 order in which
                // the fonts were written.
                ulDicuAndFont = (m_dwFontSize[i] == 0) ? 0xFFFFFFFF : (0x400000u - startAddress) + (uint)dicSize + (uint)fileSize;
                fileSize += m_dwFontSize[i];
                mgmt.m_dwPointerArray[i] = ulDicuAndFont;

            }
            // Pointers are stored from index 17 down to 0, and the extra reserved word after index
            // 14 keeps the table at exactly 256 bytes.
            for (i = mgmt.m_dwPointerArray.Length - 1; i >= 0; i--)
            {
                fontFile.Write(BitConverter.GetBytes(mgmt.m_dwPointerArray[i]), 0, 4);
                if (i == Constants.FONT_BIT_DEFAULT_JAPANESE)
                {
                    fontFile.Write(BitConverter.GetBytes(mgmt.m_dwReserved), 0, 4);
                }
            }

            fontFile.Write(BitConverter.GetBytes(mgmt.m_dwSignature), 0, 4);
            fontFile.Write(BitConverter.GetBytes(mgmt.m_dwFontDataBytes), 0, 4);

            // At this point 252 table bytes have been written, so the length is a multiple of 4
            // and the loop reads only whole words.
            uint ulFileSizeMT = (uint)fontFile.Length;
            fontFile.Seek(0, SeekOrigin.Begin);
            mgmt.m_dwSumData = 0;
            uint dwData;

            byte[] pbyFileData4 = new byte[4];

            for (uint ulNumber = 0; ulNumber < ulFileSizeMT; ulNumber += 4)
            {
                fontFile.Read(pbyFileData4, 0, 4);

                dwData = BitConverter.ToUInt32(pbyFileData4, 0);
                mgmt.m_dwSumData = mgmt.m_dwSumData ^ dwData;
            }
            // The read loop leaves the position at the end of the stream, so the checksum is
            // appended as the last word and is not part of its own sum.
            fontFile.Write(BitConverter.GetBytes(mgmt.m_dwSumData), 0, 4);
            communicationCDC.m_dwFontLoadAddress = 0x400000u - startAddress;
            // The load size equals the whole image length, including the table.
            communicationCDC.m_dwFontLoadSize = startAddress;
        }
        //---------------------------------------------
        // Get bit from the data parameter
        //---------------------------------------------
        private bool GetBit(int a_iBitIndex, uint a_dwData)
        {
            bool bResult = false;
            // Shifts the chosen bit down to position 0 and masks it, so bit index 0 is the lowest
            // bit.
            if (((a_dwData >> a_iBitIndex) & 1) != 0)
            {
                bResult = true;
            }
            return bResult;
        }
    }
}
