/*
 * Reads the header of a WAVE file once, in the constructor, and exposes format, channels, sample
 * rate, bits per sample, total size and playing time as read-only properties. LoadWave checks the
 * leading RiffID and RiffFormat bytes, then walks the chunks, accepting the DataChunk only after
 * the FormatChunk. It stops after the DataChunk, when too few bytes remain for another chunk
 * header, or on a read error. IsWaveFile becomes true only once the DataChunk has been read, and
 * the opened file is closed before the constructor returns.
 */
using System.IO;
using System;
using System.Text;

namespace WindOINV3.Common
{
    /// <summary>
    /// 获取WAVE文件的文件信息
    /// </summary>
    public class WaveInfo
    {
        public enum DataFormat
        {
            Unknow = 0,
            PCM = 1,
            MicrosoftADPCM = 2
        }

        public enum AudioType
        {
            Unknow = 0,
            Monaural = 1,
            Stereo = 2,
            NONE
        }

        public bool IsWaveFile
        {
            get
            {
                return isWaveFile;
            }
        }

        public uint FileSize
        {
            get
            {
                // RiffSize counts the bytes after the first eight, so eight is added back; if the
                // header was never read, RiffSize is 0 and this returns 8.
                return header.RiffSize + 8;
            }
        }

        public int PlayingTime
        {
            get
            {
                return playingTime;
            }
        }

        public DataFormat Format
        {
            get
            {
                // format starts with FormatTag 1 and Channels 2, so with no FormatChunk read,
                // Format reports PCM and Channels reports Stereo; check IsWaveFile first.
                switch (format.FormatTag)
                {
                    case 1:
                        return DataFormat.PCM;
                    case 2:
                        return DataFormat.MicrosoftADPCM;
                    default:
                        return DataFormat.Unknow;
                }
            }
        }
        public AudioType Channels
        {
            get
            {
                switch (format.Channels)
                {
                    case 1:
                        return AudioType.Monaural;
                    case 2:
                        return AudioType.Stereo;
                    default:
                        return AudioType.Unknow;
                }
            }
        }

        public uint SamlingRate
        {
            get
            {
                return format.SamlesPerSec;
            }
        }

        public ushort BitsPerSample
        {
            get
            {
                return format.BitsPerSample;
            }
        }

        private RiffWaveChunk header = new RiffWaveChunk();
        private FormatChunk format = new FormatChunk();
        private FactChunk fact = new FactChunk();
        private DataChunk data = new DataChunk();

        private FileStream waveData;

        private bool isWaveFile;
        private int playingTime;

        public WaveInfo(string waveFileName)
        {
            // The file is opened outside the try, so a missing or locked file throws to the caller
            // instead of leaving IsWaveFile false.
            waveData = new FileStream(waveFileName, FileMode.Open, FileAccess.Read);
            try
            {
                LoadWave();
                waveData.Close();
            }
            catch
            {
                waveData.Close();
            }

        }

        private void LoadWave()
        {
            try
            {
                // Disposing the reader also closes waveData, so the later Close calls in the
                // constructor act on a stream that is already closed.
                using (BinaryReader wavReader = new BinaryReader(waveData))
                {
                    // Both counts are four because a chunk ID and a chunk size field are each four
                    // bytes. Their sum of 8 is what the end-of-stream check needs for another
                    // chunk header.
                    int fourBytes = 4;
                    int fiveBytes = 4;

                    header.RiffID = wavReader.ReadBytes(fourBytes);
                    header.RiffSize = BitConverter.ToUInt32(wavReader.ReadBytes(fiveBytes), 0);
                    // The default RiffFormat array is used only for its length and is then
                    // overwritten. That is why the comparison below uses the untouched defaults of
                    // a new RiffWaveChunk.
                    header.RiffFormat = wavReader.ReadBytes(header.RiffFormat.Length);

                    bool formatChunkOk = false;
                    bool dataChunkOk = false;
                    byte[] eightBytes;

                    RiffWaveChunk riff = new RiffWaveChunk();
                    DataChunk dataChunk = new DataChunk();
                    FormatChunk formatChunk = new FormatChunk();

                    if (Encoding.ASCII.GetString(header.RiffID) == Encoding.ASCII.GetString(riff.RiffID) &&
                        (Encoding.ASCII.GetString(header.RiffFormat) == Encoding.ASCII.GetString(riff.RiffFormat)))
                    {
                        while (!(formatChunkOk && dataChunkOk))
                        {
                            eightBytes = wavReader.ReadBytes(fourBytes);

                            // Once formatChunkOk is set, a repeated FormatChunk ID fails this test
                            // and is skipped by the last branch.
                            if ((Encoding.ASCII.GetString(eightBytes) == Encoding.ASCII.GetString(formatChunk.ID)) && !formatChunkOk)
                            {
                                format.Size = BitConverter.ToUInt32(wavReader.ReadBytes(fiveBytes), 0);
                                format.FormatTag = BitConverter.ToUInt16(wavReader.ReadBytes(2), 0);
                                format.Channels = BitConverter.ToUInt16(wavReader.ReadBytes(2), 0);
                                format.SamlesPerSec = BitConverter.ToUInt32(wavReader.ReadBytes(4), 0);
                                format.AvgBytesPerSec = BitConverter.ToUInt32(wavReader.ReadBytes(4), 0);
                                format.BlockAlign = BitConverter.ToUInt16(wavReader.ReadBytes(2), 0);
                                format.BitsPerSample = BitConverter.ToUInt16(wavReader.ReadBytes(2), 0);
                                // The fixed fields take 16 bytes, so a larger Size means extra
                                // bytes. These are read and discarded so that the next read starts
                                // at the following chunk ID.
                                if (format.Size > 16)
                                    wavReader.ReadBytes((int)(format.Size - 16));
                                formatChunkOk = true;
                            }
                            else if ((Encoding.ASCII.GetString(eightBytes) == Encoding.ASCII.GetString(dataChunk.ID)) && !dataChunkOk && formatChunkOk)
                            {
                                data.Size = BitConverter.ToUInt32(wavReader.ReadBytes(fiveBytes), 0);
                                // ReadBytes loads the whole sample data into memory just to move
                                // past it. A file shorter than Size gives a shorter array without
                                // an exception.
                                wavReader.ReadBytes((int)data.Size);

                                //DataSize/AvgBytesPerSec*1000
                                playingTime = (int)((double)data.Size / (double)format.AvgBytesPerSec * 1000);

                                isWaveFile = true;
                                dataChunkOk = true;
                                break;

                            }
                            else
                            {
                                // Unknown chunks, and a DataChunk that comes before the
                                // FormatChunk, are skipped by their size; a size of 0 or less
                                // skips nothing.
                                int size = BitConverter.ToInt32(wavReader.ReadBytes(fiveBytes), 0);
                                if (0 < size)
                                    wavReader.ReadBytes(size);
                            }

                            // When fewer than 8 bytes remain, no chunk header fits, so the loop
                            // ends. Without a DataChunk, IsWaveFile stays false and PlayingTime
                            // stays 0.
                            if ((waveData.Length - waveData.Position) < (fourBytes + fiveBytes))
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // A short read near the end of the file gives BitConverter fewer than the bytes it
                // needs, and the exception it throws ends up here.
                isWaveFile = false;
            }
        }//end private LoadWave()


        /// <summary>
        /// 内部类Riff
        /// </summary>
        private class RiffWaveChunk
        {
            //RiffSize = Filesize - 8 bytes
            public uint RiffSize;
            /// <summary>
            /// These are the reference bytes: LoadWave compares the file's leading bytes against
            /// these defaults taken from a fresh instance.
            /// </summary>
            public byte[] RiffID = new byte[] { 0x52, 0x49, 0x46, 0x46 };
            public byte[] RiffFormat = new byte[] { 0x57, 0x41, 0x56, 0x45 };
        }

        /// <summary>
        /// 内部类fmt
        /// </summary>
        private class FormatChunk
        {
            public uint Size;
            public byte[] ID = new byte[] { 0x66, 0x6D, 0x74, 0x20 };
            public ushort FormatTag = (ushort)1;
            public ushort Channels = (ushort)2;
            public uint SamlesPerSec;
            public uint AvgBytesPerSec;
            public ushort BlockAlign;
            public ushort BitsPerSample;
        }

        /// <summary>
        /// 内部类fact
        /// </summary>
        private class FactChunk
        {
            public uint Size;
            public byte[] ID = new byte[] { 0x66, 0x61, 0x63, 0x74 };
        }

        /// <summary>
        /// 内部类data
        /// </summary>
        private class DataChunk
        {
            public uint Size;
            public byte[] ID = new byte[] { 0x64, 0x61, 0x74, 0x61 };
            public long FileBeginIndex;
            public long FileOverIndex;
        }
    }
}
