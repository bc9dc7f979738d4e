/*
 * Converts a project's bitmap data file to and from a byte-oriented run-length format, keeping
 * both files in a temporary project folder under the same base name with different extensions.
 * Compression turns each byte that differs from the one before it into a literal token with bit 7
 * set, and each run of repeats into count tokens of at most 127 with bit 6 set. Every group of
 * seven tokens is followed by a flag byte that records, per token, whether the marker bit was
 * already set, so decompression knows whether to clear it again. Both directions append to the
 * shared finalC2FByteList, which nothing here clears, so each call adds to what earlier calls on
 * the same instance built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime;
using WindOINV3.Common;
using WindLDR.Globals.Functions;


namespace WindOINV3.Serialization
{
    public class CompressBitmapDataFileSO
    {
        string b2fFileName;
        string c2fFilePath;
        string projectName;
        string projectPath;
        string fileExtension;
        /// <summary>
        /// Used only by decompression as the last byte written, which count tokens repeat; its
        /// default of 0 matches the compressor's starting previous value.
        /// </summary>
        byte previousByte;
        /// <summary>
        /// Output buffer for both directions: compressed bytes in CreateC2fFile, restored bitmap
        /// bytes in DeCompressC2fFile.
        /// </summary>
        List<byte> finalC2FByteList = new List<byte>();
        /// <summary>
        /// Pending tokens for the current group; a group is flushed when it reaches exactly seven.
        /// </summary>
        List<ByteInfo> listOfOtherByteInfo = new List<ByteInfo>();
        List<byte> tempSevenByteList = new List<byte>();


        public string B2fFileName
        {
            get => b2fFileName;
            set => b2fFileName = value;
        }
        public string C2fFilePath
        {
            get => c2fFilePath;
            set => c2fFilePath = value;
        }



        public CompressBitmapDataFileSO(string ProjectName)
        {
            // Uses the serialization manager's temporary folder, with a separator appended so the
            // file name can be concatenated directly.
            projectPath = SerializationManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar;
            projectName = ProjectName;
            SetFilePaths(projectName);

        }

        public CompressBitmapDataFileSO(string projectName, string temporaryFolderPath)
        {
            projectPath = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);

            this.projectName = projectName;
            SetFilePaths(projectName);
        }

        /// <summary>
        /// Builds both full paths as folder + name + "." + extension, with each extension taken
        /// from the project configuration; fileExtension ends up holding the compressed extension.
        /// </summary>
        private void SetFilePaths(string projectName)
        {
            fileExtension = ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn();
            B2fFileName = projectPath + projectName + "." + fileExtension;
            fileExtension = ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryCompressBitmapdataFileExtn();
            C2fFilePath = projectPath + projectName + "." + fileExtension;
        }

        /// <summary>
        /// Create c2f file
        /// </summary>
        public void CreateC2fFile()
        {


            FileStream sourceStreamB2f;
            // The whole source file is read into memory before any encoding starts.
            sourceStreamB2f = new FileStream(b2fFileName, FileMode.Open);
            byte[] bitmapData;
            using (MemoryStream ms = new MemoryStream())
            {
                sourceStreamB2f.CopyTo(ms);
                bitmapData = ms.ToArray();
                sourceStreamB2f.Close();
            }

            listOfOtherByteInfo.Clear();

            // Starting at 0 means leading zero bytes are encoded as a run, not as literals; the
            // decoder's previousByte field also starts at 0, so this stays consistent.
            byte previousByte = 0;
            byte currentByte = 0;
            int bitmapDataLength = 0;
            int several = 0;
            // 127 already has bit 6 set, so this full-chunk token keeps the value 127 and reports
            // no change; one instance is reused for every full chunk.
            var addDataByteInfo = CompressSameData(127);


            while (bitmapDataLength < bitmapData.Length)
            {
                currentByte = bitmapData[bitmapDataLength];

                if (previousByte != currentByte)
                {
                    // Literal path: one source byte becomes one token.
                    listOfOtherByteInfo.Add(CompressRealData(currentByte));
                    bitmapDataLength++;
                }
                else
                {
                    several = 0;
                    // The scan starts at the current index, so the run includes the current byte
                    // and several is at least 1.
                    for (int i = bitmapDataLength; i < bitmapData.Length; i++)
                    {
                        if (currentByte != bitmapData[i])
                        {
                            break;
                        }
                        else
                        {
                            several++;
                        }
                    }

                    bitmapDataLength += several;

                    //for more than 127 count we use second byte.
                    int numberOfDataAddedObjectToAdd = several / 127;
                    // For a run of 300 bytes this gives 2 full chunks of 127 and a remainder of
                    // 46.
                    int extraDataInNumberOfByte = several % 127;

                    for (int k = 0; k < numberOfDataAddedObjectToAdd; k++)
                    {
                        listOfOtherByteInfo.Add(addDataByteInfo);
                        // The check is needed inside this loop because a long run can add more
                        // than seven chunks before the loop ends.
                        if (listOfOtherByteInfo.Count == 7)
                        {
                            AddSeventByteToC2FFile();
                        }
                    }

                    // Emits a remainder token when the run is shorter than 127 (the remainder is
                    // then the whole run) or when a partial chunk is left; a run of exactly 254
                    // emits only two full chunks.
                    if (numberOfDataAddedObjectToAdd == 0 || extraDataInNumberOfByte != 0)
                    {
                        listOfOtherByteInfo.Add(CompressSameData((byte)extraDataInNumberOfByte));

                    }
                }

                // A single token was added in either branch, so this check catches the group that
                // has just become full.
                if (listOfOtherByteInfo.Count == 7)
                {
                    AddSeventByteToC2FFile();
                }
                previousByte = currentByte;

            }

            if (listOfOtherByteInfo.Count > 0)
            {
                // Pads a partial last group to seven tokens: with 3 pending, values is 5 and 4
                // padding tokens are added.
                int values = 8 - listOfOtherByteInfo.Count;
                for (int i = 0; i < values - 1; i++)
                {
                    // Padding tokens hold 0, which has neither bit 7 nor bit 6 set, so the decoder
                    // produces no output for them.
                    listOfOtherByteInfo.Add(new ByteInfo(true, true, new byte()));
                }
            }

            //Add last c2f 
            if (listOfOtherByteInfo.Count == 7)
            {
                AddSeventByteToC2FFile();
            }

            // FileMode.Create replaces any existing compressed file with the whole buffer.
            FileStream fs = new FileStream(C2fFilePath, FileMode.Create);
            fs.Write(finalC2FByteList.ToArray(), 0, finalC2FByteList.Count);
            fs.Flush();
            fs.Close();

        }

        /// <summary>
        /// Writes the seven token bytes and then their flag byte, so every group in the file is
        /// exactly eight bytes; the flag has to be built before the list is cleared.
        /// </summary>
        private void AddSeventByteToC2FFile()
        {
            byte addByteForLastSevenByte;

            foreach (var byteInfo in listOfOtherByteInfo)
            {
                finalC2FByteList.Add(byteInfo.UpdatedByte);
            }

            addByteForLastSevenByte = ProcessOtherByteDataForCompression();
            finalC2FByteList.Add(addByteForLastSevenByte);
            listOfOtherByteInfo.Clear();

        }

        /// <summary>
        /// / For  add compress Real Data
        /// </summary>
        /// <param name="realDataByte"> byte</param>
        /// <returns>WindOI.ByteInfo</returns>
        private ByteInfo CompressRealData(byte realDataByte)
        {
            // Sets bit 7 as the literal marker: 5 becomes 133 (changed), while 200 already has bit
            // 7 set and stays 200 (unchanged).
            byte updatedByte = (byte)(realDataByte | (1 << 7));
            bool isByteValueDifferAfterBitSetting = (realDataByte == updatedByte ? false : true);
            return new ByteInfo(true, isByteValueDifferAfterBitSetting, updatedByte);

        }


        /// <summary>
        /// For add compress same data
        /// </summary>
        /// <param name="countByte"> byte</param>
        /// <returns>WindOI.ByteInfo</returns>
        private ByteInfo CompressSameData(byte countByte)
        {
            // Counts are at most 127, so bit 7 stays clear; bit 6 marks a run: 2 becomes 66
            // (changed), while 46 becomes 110 and 127 stays 127.
            byte updatedByte = (byte)(countByte | (1 << 6));
            bool isByteValueDifferAfterBitSetting = (countByte == updatedByte ? false : true);
            return new ByteInfo(false, isByteValueDifferAfterBitSetting, updatedByte);
        }


        /// <summary>
        /// / process Process Otherbyte Data For Compression
        /// </summary>
        /// <returns> byte</returns>
        private byte ProcessOtherByteDataForCompression()
        {
            // Builds the group's flag byte: bit 7 is always set, and token 0 through token 6 map
            // to bits 6 down to 0, each set only when that token's marker bit was already present
            // in its source value.
            ByteInfo byteInfoObject;
            var emptyByte = new byte();
            BitArray emptyBitArray;
            emptyBitArray = new BitArray(new byte[] { emptyByte });
            emptyByte |= (1 << 7);
            byteInfoObject = listOfOtherByteInfo.ElementAt(0);
            // The literal and run branches set the same bit under the same condition, so the token
            // kind does not affect the flag.
            if (byteInfoObject.IsRealData)
            {
                if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
                {
                    emptyByte |= (1 << 6);
                }
            }
            else if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
            {
                emptyByte |= (1 << 6);
            }


            byteInfoObject = listOfOtherByteInfo.ElementAt(1);
            if (byteInfoObject.IsRealData)
            {
                if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
                {
                    emptyByte |= (1 << 5);
                }
            }
            else if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
            {
                emptyByte |= (1 << 5);
            }


            byteInfoObject = listOfOtherByteInfo.ElementAt(2);
            if (byteInfoObject.IsRealData)
            {
                if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
                {
                    emptyByte |= (1 << 4);
                }
            }
            else if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
            {
                emptyByte |= (1 << 4);
            }

            byteInfoObject = listOfOtherByteInfo.ElementAt(3);
            if (byteInfoObject.IsRealData)
            {
                if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
                {
                    emptyByte |= (1 << 3);
                }
            }
            else if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
            {
                emptyByte |= (1 << 3);
            }


            byteInfoObject = listOfOtherByteInfo.ElementAt(4);
            if (byteInfoObject.IsRealData)
            {
                if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
                {
                    emptyByte |= (1 << 2);

                }
            }
            else if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
            {
                emptyByte |= (1 << 2);
            }

            byteInfoObject = listOfOtherByteInfo.ElementAt(5);
            if (byteInfoObject.IsRealData)
            {
                if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
                {
                    emptyByte |= (1 << 1);
                }
            }
            else if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
            {
                emptyByte |= (1 << 1);
            }

            // Reads index 6, so the list must hold exactly seven tokens when this is called.
            byteInfoObject = listOfOtherByteInfo.ElementAt(6);
            if (byteInfoObject.IsRealData)
            {
                if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
                {
                    emptyByte |= (1 << 0);
                }
            }
            else if (!byteInfoObject.IsByteValueDifferAfterBitSetting)
            {
                emptyByte |= (1 << 0);
            }
            return emptyByte;

        }


        /// <summary>
        /// DeCompress c2f file
        /// </summary>
        public void DeCompressC2fFile()
        {
            //Keep the current c2f path so the old project's c2f file can be renamed to it.
            string c2fFullPathTemp = C2fFilePath;


            // When the project was opened under a different earlier name, both paths point to that
            // old name so the existing files are found.
            if (!string.IsNullOrEmpty(SerializationManager.Default.OldProjectName) && !string.Equals(SerializationManager.Default.OldProjectName, projectName))
            {
                SetFilePaths(SerializationManager.Default.OldProjectName);
            }

            // for open project not find b2f and c2f at then time time.
            if (!File.Exists(b2fFileName))
            {
                // Decompression runs only when no bitmap data file exists yet; otherwise the
                // existing file is left as it is.
                FileStream sourceStreamC2f;
                sourceStreamC2f = new FileStream(C2fFilePath, FileMode.Open);

                byte[] c2fBitmapData;

                using (MemoryStream memorystream = new MemoryStream())
                {
                    sourceStreamC2f.CopyTo(memorystream);
                    c2fBitmapData = memorystream.ToArray();
                    sourceStreamC2f.Close();
                }

                int c2fBitmapDataByteIndex = 0;

                byte[] c2fSevenBytCompressedData = new byte[7];
                byte otherByte;

                // Consumes the file in eight-byte groups of seven tokens and one flag byte; this
                // relies on the file length being a multiple of eight, which CreateC2fFile always
                // writes.
                while (c2fBitmapDataByteIndex < c2fBitmapData.Length)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        c2fSevenBytCompressedData[i] = c2fBitmapData[c2fBitmapDataByteIndex + i];
                    }

                    //i = 0 - 6 bits 

                    otherByte = c2fBitmapData[c2fBitmapDataByteIndex + 7];

                    c2fBitmapDataByteIndex += 8;
                    // Groups are decoded in file order because count tokens repeat the last
                    // literal, which may come from an earlier group.
                    DeCompressBytesDataAndAddToB2fByteList(c2fSevenBytCompressedData, otherByte);


                }



                // The restored file is written to the current B2fFileName, which is under the old
                // project name when the paths were switched above.
                FileStream fs = new FileStream(B2fFileName, FileMode.Create);
                fs.Write(finalC2FByteList.ToArray(), 0, finalC2FByteList.Count);
                fs.Flush();
                fs.Close();
            }

            if (!string.IsNullOrEmpty(SerializationManager.Default.OldProjectName) && !string.Equals(SerializationManager.Default.OldProjectName, projectName))
            {
                // Only the compressed file is moved back to the current project's name.
                File.Move(C2fFilePath, c2fFullPathTemp); //rename the file.
            }
        }

        /// <summary>
        /// DeCompress Bytes Data from c2f and Add To B2f Byte List
        /// </summary>
        /// <param name="c2fSevenBytCompressedData"> byte[]</param>
        /// <param name="otherByte"> byte</param>
        private void DeCompressBytesDataAndAddToB2fByteList(byte[] c2fSevenBytCompressedData, byte otherByte)
        {
            // Traces example tokens 133, 66, 200 with flag byte 144 (bits 7 and 4): 133 has flag
            // bit 6 clear, so bit 7 is cleared to give 5; 66 has flag bit 5 clear, so bit 6 is
            // cleared and 5 is repeated twice; 200 has flag bit 4 set and is kept, giving 5, 5, 5,
            // 200.
            int otherByteStartBitNumberIndex = 1;
            int realDataBitIndex = 7;
            int sameDataBitIndex = 6;

            foreach (var i in c2fSevenBytCompressedData)
            {
                // Bit 7 is tested first, so a token with both bits set is always treated as a
                // literal.
                if (IsGivenBitOnFromC2fFileByte(realDataBitIndex, i))
                {
                    if (IsGivenBitOnFromC2fFileByte(realDataBitIndex - otherByteStartBitNumberIndex, otherByte))
                    {
                        finalC2FByteList.Add(i);
                        previousByte = i;
                    }
                    else
                    {
                        // The flag bit is clear, meaning bit 7 was added during compression and
                        // must be removed to recover the source byte.
                        previousByte = GetByteAfterSettingBit(realDataBitIndex, i, false);
                        finalC2FByteList.Add(previousByte);

                    }

                }
                else if (IsGivenBitOnFromC2fFileByte(sameDataBitIndex, i))
                {
                    // The flag bit is set, so bit 6 was part of the source count and the token
                    // value is the count itself, such as 127 for a full chunk.
                    if (IsGivenBitOnFromC2fFileByte(realDataBitIndex - otherByteStartBitNumberIndex, otherByte))
                    {
                        for (int h = 0; h < Convert.ToInt16(i); h++)
                        {
                            finalC2FByteList.Add(previousByte);
                        }
                    }
                    else
                    {
                        // The flag bit is clear, so bit 6 was added and is removed to get the
                        // count, such as 66 becoming 2.
                        foreach (var s in GetSameDataByteArray(sameDataBitIndex, previousByte, i))
                        {
                            finalC2FByteList.Add(s);
                        }
                    }
                }

                // Moves to the next flag bit, from bit 6 for the first token down to bit 0 for the
                // seventh.
                otherByteStartBitNumberIndex++;
            }

        }

        /// <summary>
        /// For Get same data byteArry
        /// </summary>
        /// <param name="bitIndexForSameData"> int</param>
        /// <param name="previousSameByte">byte </param>
        /// <param name="c2fByte"> byte</param>
        /// <returns> byte[]</returns>
        private byte[] GetSameDataByteArray(int bitIndexForSameData, byte previousSameByte, byte c2fByte)
        {
            // Clears the run marker bit and repeats the given byte that many times; a count of 0
            // returns an empty array.
            c2fByte = GetByteAfterSettingBit(bitIndexForSameData, c2fByte, false);
            int byteCount = Convert.ToInt32(c2fByte);
            List<byte> sameDataBytes = new List<byte>();
            for (int i = 0; i < byteCount; i++)
            {
                sameDataBytes.Add(previousSameByte);
            }

            return sameDataBytes.ToArray();
        }

        /// <summary>
        /// IS Gives Byte data bit On
        /// </summary>
        /// <param name="bitNumber"> int</param>
        /// <param name="otherByte"> byte</param>
        /// <returns>bool</returns>
        private bool IsGivenBitOnFromC2fFileByte(int bitNumber, byte otherByte)
        {
            // A BitArray built from one byte puts the least significant bit at index 0, so index 7
            // is the most significant bit.
            BitArray otherBitArray;
            otherBitArray = new BitArray(new byte[] { otherByte });
            return otherBitArray.Get(bitNumber);


        }

        /// <summary>
        /// For Set To Bit On or OFF
        /// </summary>
        /// <param name="bitNumber"> int</param>
        /// <param name="c2fByte">byte </param>
        /// <param name="bitValue"> bool</param>
        /// <returns> byte</returns>
        private byte GetByteAfterSettingBit(int bitNumber, byte c2fByte, bool bitValue)
        {
            // Changes one bit through an eight-bit BitArray and copies it back into a single byte.
            BitArray otherBitArray;
            otherBitArray = new BitArray(new byte[] { c2fByte });
            otherBitArray.Set(bitNumber, bitValue);
            byte[] bytes = new byte[otherBitArray.Length / 8];
            otherBitArray.CopyTo(bytes, 0);
            return bytes[0];
        }

        private byte[] DeCompressSameData(byte byteFromC2F, int byteIndex, byte otherByte)
        {
            return null;
        }




    }


}
