/*
 * Converts a project's bitmap data file in the temporary folder into a compressed file beside it.
 * VersionUp reads the whole source file into memory and hands it to CompressBytes. CompressBytes
 * turns the bytes into one-byte entries: literal bytes tagged with bit 7 and repeat counts tagged
 * with bit 6. AddSeventByteToC2FFile drains these entries in groups of seven, each followed by a
 * flag byte built by ProcessOtherByteDataForCompression. The two lists are shared instance state:
 * the pending group and the accumulated output, which is written to disk only after compression
 * finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WindOINV3.ProjectDB;

namespace WindOINV4.VersionUpBase.Core
{
    public class CompressBitmapDataFileSOBase : FileSerializationObjectBase
    {
        private string b2fFileName;
        private string c2fFilePath;
        /// <summary>
        /// Collects every finished 8-byte block for the whole run, and VersionUp writes it out in a
        /// single call.
        /// </summary>
        private List<byte> finalC2FByteList = new List<byte>();
        /// <summary>
        /// Holds the entries of the current group and is flushed as soon as it reaches seven, so it
        /// never grows past seven.
        /// </summary>
        private List<ByteInfoBase> listOfOtherByteInfo = new List<ByteInfoBase>();

        public CompressBitmapDataFileSOBase(string projectName) : base()
        {
            string tempFolderPath = SerializationManagerBase.Default.TemporaryFolderPath;
            // Both paths share the folder and project name and differ only in the configured
            // extension, so the compressed file lands next to its source.
            b2fFileName = tempFolderPath + Path.DirectorySeparatorChar + projectName + "." + ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn();
            c2fFilePath = tempFolderPath + Path.DirectorySeparatorChar + projectName + "." + ConfigurationDataBase.Default.ProjectData.QueryCompressBitmapdataFileExtn();
        }

        public override bool VersionUp()
        {
            // Stays true unless a step throws, since reading, compressing and writing all sit
            // under one catch.
            bool status = true;

            try
            {
                byte[] byteFromB2fFile;

                using (FileStream fs = new FileStream(b2fFileName, FileMode.Open))
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        // The whole file is copied into memory because CompressBytes looks ahead
                        // over the complete array to count runs.
                        fs.CopyTo(memoryStream);
                        byteFromB2fFile = memoryStream.ToArray();
                        fs.Close();
                    }
                }
                CompressBytes(byteFromB2fFile);

                //Create c2f file.
                using (FileStream fs = new FileStream(c2fFilePath, FileMode.Create))
                {
                    // The output holds only whole 8-byte blocks because CompressBytes pads the
                    // final group before flushing it.
                    fs.Write(finalC2FByteList.ToArray(), 0, finalC2FByteList.Count);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown, so the caller learns of a failure only through
                // the false return.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
                status = false;
            }
            return status;
        }

        private void CompressBytes(byte[] byteArrayFromB2fFile)
        {
            listOfOtherByteInfo.Clear();
            // Starts at 0, so a leading zero byte is encoded as a run, not a literal; for example,
            // input {0x00} yields the single run entry 0x41 (count 1).
            byte previousByte = 0;
            byte currentByte = 0;
            int currentByteLength = 0;
            int countOfSameData = 0;

            // Entry for a full block of 127 repeats; 0x7F already has bit 6 set, so marking leaves
            // it unchanged, and this one instance is reused for every full block.
            ByteInfoBase oneBitZeroByteTemp = CompressSameData(0b01111111); 
            while (currentByteLength < byteArrayFromB2fFile.Length)
            {
                currentByte = byteArrayFromB2fFile[currentByteLength];
                // A byte that differs from its predecessor becomes a literal; for example,
                // {0x05,0x05,0x05} gives literal 0x85, and then the run branch counts the two
                // remaining 0x05 bytes as entry 0x42.
                if (previousByte != currentByte)
                {
                    listOfOtherByteInfo.Add(CompressRealData(currentByte));
                    currentByteLength++;
                }
                else
                {
                    //Same Data
                    countOfSameData = 0;
                    // The count starts at the current position, so it covers this byte but not the
                    // earlier literal it repeats.
                    for (int byteArrayIndex = currentByteLength; byteArrayIndex < byteArrayFromB2fFile.Length; byteArrayIndex++)
                    {
                        if (currentByte != byteArrayFromB2fFile[byteArrayIndex])
                        {
                            break;
                        }
                        countOfSameData++;
                    }
                    currentByteLength += countOfSameData;
                    // Runs are split into pieces of 127; for example, 300 repeats give two 0x7F
                    // entries plus a remainder entry for 46 (0x6E), and an exact multiple of 127
                    // still adds a remainder entry for 0 (0x40).
                    int divedByte = countOfSameData / 127;
                    int remaningByte = countOfSameData % 127;
                    for (int i = 0; i < divedByte; i++)
                    {
                        listOfOtherByteInfo.Add(oneBitZeroByteTemp);
                        // Flushing inside this loop stops long runs from pushing the group past
                        // seven entries.
                        if (listOfOtherByteInfo.Count == 7)
                        {
                            AddSeventByteToC2FFile();
                        }
                    }
                    listOfOtherByteInfo.Add(CompressSameData((byte)remaningByte));
                }

                if (listOfOtherByteInfo.Count == 7)
                {
                    AddSeventByteToC2FFile();
                }
                // After a run the next byte always differs from it, so a run entry is followed by
                // a literal or by the end of data.
                previousByte = currentByte;
            }

            //Handler For Last 7 Data
            if (listOfOtherByteInfo.Count > 0)
            {
                // A partial group of 1 to 6 entries is padded to seven; for example, 3 entries
                // give 8 - 3 = 5, and the loop adds 4 padding entries with byte 0x00.
                int remainigByteCount = 8 - listOfOtherByteInfo.Count;
                for (int remainingIndex = 0; remainingIndex < (remainigByteCount - 1); remainingIndex++)
                {
                    listOfOtherByteInfo.Add(new ByteInfoBase(true, true, 0x00));
                }
            }
            // Without the padding above, the last entries would never be flushed, while an empty
            // input leaves the count at 0 and writes nothing.
            if (listOfOtherByteInfo.Count == 7)
            {
                AddSeventByteToC2FFile();
            }
        }

        /// <summary>
        /// Add seven byte to c2f file.
        /// </summary>
        private void AddSeventByteToC2FFile()
        {
            //Real Seven Byte
            foreach (ByteInfoBase byteInfo in listOfOtherByteInfo)
            {
                // The seven entry bytes go first and the flag byte after them, so each group
                // becomes one 8-byte block.
                finalC2FByteList.Add(byteInfo.UpdatedByte);
            }

            //Data Byte Individual Byte Information
            byte sevenBitDataByte = ProcessOtherByteDataForCompression();
            finalC2FByteList.Add(sevenBitDataByte);

            //Clear List For Another Process
            listOfOtherByteInfo.Clear();
        }

        private ByteInfoBase CompressRealData(byte realDataByte)
        {
            // Bit 7 marks a literal; a source byte of 0x80 or above is unchanged by it, and the
            // flag byte records that fact.
            byte updatedByte = (byte)(realDataByte | 0b10000000);
            bool isBitValueDiffer = realDataByte == updatedByte ? false : true;
            return new ByteInfoBase(true, isBitValueDiffer, updatedByte);
        }

        private ByteInfoBase CompressSameData(byte countByte)
        {
            // Bit 6 marks a repeat count; counts from 64 to 126 already have it set, so their
            // value is unchanged.
            byte updatedByte = (byte)(countByte | 0b01000000);
            bool isBitValueDiffer = countByte == updatedByte ? false : true;
            return new ByteInfoBase(false, isBitValueDiffer, updatedByte);
        }

        private byte ProcessOtherByteDataForCompression()
        {
            ByteInfoBase byteInfo;
            byte returnByte = 0;
            BitArray bitArray = new BitArray(new byte[] { returnByte });
            // Bit 7 of the flag byte is always set, and bits 6 down to 0 stand for entries 0
            // through 6.
            returnByte |= 0b10000000;

            // An entry's bit is set when marking left its value unchanged, using the same test for
            // literals and counts; for example, if only entry 2 is unchanged the result is 0x80 |
            // 0x10 = 0x90. ElementAt throws unless all seven entries are present.
            byteInfo = listOfOtherByteInfo.ElementAt(0);
            if (byteInfo.IsRealData)
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 0b01000000;
                }
            }
            else
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 0b01000000;
                }
            }

            byteInfo = listOfOtherByteInfo.ElementAt(1);
            if (byteInfo.IsRealData)
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 0b00100000;
                }
            }
            else
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 0b00100000;
                }
            }

            byteInfo = listOfOtherByteInfo.ElementAt(2);
            if (byteInfo.IsRealData)
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 0b00010000;
                }
            }
            else
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 0b00010000;
                }
            }

            byteInfo = listOfOtherByteInfo.ElementAt(3);
            if (byteInfo.IsRealData)
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 0b00001000;
                }
            }
            else
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 0b00001000;
                }
            }

            byteInfo = listOfOtherByteInfo.ElementAt(4);
            if (byteInfo.IsRealData)
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 0b00000100;
                }
            }
            else
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 0b00000100;
                }
            }

            byteInfo = listOfOtherByteInfo.ElementAt(5);
            if (byteInfo.IsRealData)
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 2;
                }
            }
            else
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 0b00000010;
                }
            }

            byteInfo = listOfOtherByteInfo.ElementAt(6);
            if (byteInfo.IsRealData)
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 0b00000001;
                }
            }
            else
            {
                if (!byteInfo.IsByteValueDifferAfterBitSetting)
                {
                    returnByte |= 0b00000001;
                }
            }
            return returnByte;
        }
    }
}
