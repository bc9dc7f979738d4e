using System;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

using IO = System.IO;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// Reads header fields of a WAV file at fixed byte offsets as soon as it is constructed.
    /// Construction throws if the file cannot be opened.
    /// </summary>
    class WavFileForIO
    {
        #region Members
        private byte[] readBuffer;

        #region Header Chunk
        /// <summary>
        /// 파일 경로
        /// </summary>
        private string m_chFilePath;

        /// <summary>
        /// 파일 사이즈(파일 크기 - 8)
        /// </summary>
        private int m_iChunkSize;

        /// <summary>
        /// format의 크기
        /// </summary>
        private int m_iSubChunk1Size;      

        /// <summary>
        /// 파일 형식(wav는 1 고정)
        /// </summary>
        private Int16 m_iFileFormat;

        /// <summary>
        /// 스테레오/모노
        /// </summary>
        private Int16 m_iSoundSource;    
        
        /// <summary>
        /// Sampling rate
        /// </summary>
	    private int	m_iSampleRate;	

        /// <summary>
        /// 1초 동안의 크기
        /// </summary>
        private int m_iByteRate;   
     
        /// <summary>
        /// align단위에 대한 byte값
        /// </summary>
        private Int16 m_iBlockAlign;     
  
        /// <summary>
        /// 샘플 한개의 비트 크기
        /// </summary>
        private Int16 m_iQuantizationRate;

        /// <summary>
        /// 실제 데이터의 크기
        /// </summary>
        private int m_iDataSize;          
        
        /// <summary>
        /// wav 파일 확장자
        /// </summary>
	    private String m_strFileExtension;

        /// <summary>
        /// wav파일 크기
        /// </summary>
        private uint m_uiFileSize;
        #endregion
        
        public String GetPath()
        {
            return m_chFilePath;
        }

        public void SetPath(String newPath)
        {
            m_chFilePath = newPath;
        }

        /// <summary>
        /// 파일 확장자
        /// </summary>
	    private char[] m_chFileExtension = new char[4];
        #endregion

        #region Constructor
        public WavFileForIO(String tmpPath)
        {
            m_chFilePath = tmpPath;
            read();
        }
        #endregion

        #region Public Methods
        public bool read()
        {
            // Multi-byte fields are read with BitConverter, so they follow the machine byte order.
            // That matches WAV's little-endian layout on usual Windows hardware.
            using (IO.FileStream fs = IO.File.Open(m_chFilePath, IO.FileMode.Open, IO.FileAccess.Read))
            {
                readBuffer = new byte[4];

                fs.Seek(4, IO.SeekOrigin.Begin);
                fs.Read(readBuffer, 0, 4);
                m_iChunkSize = BitConverter.ToInt32(readBuffer, 0);
                // The RIFF size at offset 4 excludes the 8-byte RIFF header, so for example 36 +
                // 1000 data bytes gives a file size of 1044.
                m_uiFileSize = (uint)(8 + m_iChunkSize);

                // The four bytes at offset 8 form the format tag that GetFileExtension returns.
                fs.Seek(8, IO.SeekOrigin.Begin);
                fs.Read(readBuffer, 0, 4);
                m_chFileExtension[0] = Convert.ToChar(readBuffer[0]); ;
                m_chFileExtension[1] = Convert.ToChar(readBuffer[1]);
                m_chFileExtension[2] = Convert.ToChar(readBuffer[2]);
                m_chFileExtension[3] = Convert.ToChar(readBuffer[3]);

                fs.Seek(16, IO.SeekOrigin.Begin);
                fs.Read(readBuffer, 0, 4);
                // Only the low byte of each of these fields is kept, so values above 255 lose
                // their high byte.
                m_iSubChunk1Size = readBuffer[0];

                // The sequential reads from offset 20 follow the fmt layout: format, channels,
                // sample rate, byte rate, block align, then bits per sample.
                fs.Read(readBuffer, 0, 2);
                m_iFileFormat = readBuffer[0];

                fs.Read(readBuffer, 0, 2);
                m_iSoundSource = readBuffer[0];

                fs.Read(readBuffer, 0, 4);
                m_iSampleRate = BitConverter.ToInt32(readBuffer, 0);

                fs.Read(readBuffer, 0, 4);
                m_iByteRate = BitConverter.ToInt32(readBuffer, 0);

                fs.Read(readBuffer, 0, 2);
                m_iBlockAlign = BitConverter.ToInt16(readBuffer, 0);

                fs.Read(readBuffer, 0, 2);
                m_iQuantizationRate = BitConverter.ToInt16(readBuffer, 0);



                // Offset 40 holds the data size only when the fmt chunk is 16 bytes and the data
                // chunk follows it directly.
                fs.Seek(40, IO.SeekOrigin.Begin);
                fs.Read(readBuffer, 0, 4);
                m_iDataSize = BitConverter.ToInt32(readBuffer, 0);

                fs.Close();
                return true;
            }
        }
        #endregion

        #region Accesser
        public char GetSummary()
        {
            return '\0';
        }

        /// <summary>
        /// 파일 크기
        /// </summary>
        /// <returns></returns>
        public int GetChunkSize()
        {
            return m_iChunkSize;
        }

        public uint GetFileSize()
        {
            return m_uiFileSize;
        }

        /// <summary>
        /// 파일 형식
        /// </summary>
        /// <returns></returns>
        public Int16 GetFileFormat()
        {
            return m_iFileFormat;
        }

        /// <summary>
        /// 파일 소스
        /// </summary>
        /// <returns></returns>
        public Int16 GetSoundSource()
        {
            return m_iSoundSource;
        }

        /// <summary>
        /// 샘플 레이트
        /// </summary>
        /// <returns></returns>
        public int GetSampleRate()
        {
            return m_iSampleRate;
        }

        /// <summary>
        /// 바이트 레이트
        /// </summary>
        /// <returns></returns>
        public int GetByteRate()
        {
            return m_iByteRate;
        }
        
        /// <summary>
        /// 블럭 1개 당 바이트
        /// </summary>
        /// <returns></returns>
        public int GetBlockAlign()
        {
            return m_iBlockAlign;
        }

        /// <summary>
        /// 샘플 1개 당 비트 수
        /// </summary>
        /// <returns></returns>
        public Int16 GetQuantizationRate()
        {
            return m_iQuantizationRate;
        }
       
        /// <summary>
        /// 데이터의 크기
        /// </summary>
        /// <returns></returns>
        public int GetDataSize()
        {
            return m_iDataSize;
        }

        /// <summary>
        /// 확장자명
        /// </summary>
        /// <returns></returns>
        public string GetFileExtension()
        {
            m_strFileExtension = new String(m_chFileExtension);

            return m_strFileExtension;
        }
        #endregion
    }
}
