/*
 * Collects bytes of mixed-type data into a growable list and hands them back as an array. Each Add
 * overload appends at the end: strings as ASCII, numbers through BitConverter in the machine's
 * byte order, points as X then Y. DictionaryEx adds key renaming and a lookup that returns the
 * default value for a missing key.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace WindLDR.Globals
{
    /// <summary>
    /// This is a controlled memeory stream used to handle variable length data
    /// Constructor
    /// DataBuffer()
    /// 
    /// Members
    /// Add(byte a_byteData)
    /// Add(byte[] a_bytesData)
    /// Add(string a_stringData)
    /// Add(int a_iIntegerData)
    /// Add(uint a_UIntData)
    /// Add(ushort a_UIntData)
    /// Add(System.Drawing.Point a_point)
    /// Close()
    /// GetDataBuffer() : Returns a copy of the data as a byte array
    /// 
    /// Properties
    /// this[int a_iIndex] : An indexed property that changes/returns the byte at the given location
    /// Size : Gets the size of the data buffer. Read-Only
    /// </summary>
    public class DataBuffer
    {
        /// <summary>
        /// Backing list; null after Close, so any later call on the buffer throws.
        /// </summary>
        List<byte> dataBuffer;
        private const int m_iInitialSize = 100;
        private const int m_iInt32Size = 4;
        private const int m_iUint32Size = 4;

        /// <summary>
        /// The index must lie in 0..Size-1, otherwise the list throws ArgumentOutOfRangeException.
        /// </summary>
        public byte this[int a_iIndex]
        {
            get
            {
                int i = a_iIndex;
                return dataBuffer[i];
            }
            set
            {
                int i = a_iIndex;
                dataBuffer[i] = value;
            }
        }

        public DataBuffer()
        {
            dataBuffer = new List<byte>();
        }

        public void Add(byte a_byteData)
        {
            dataBuffer.Add(a_byteData);
        }

        public void Add(byte[] a_bytesData)
        {
            if (a_bytesData == null)
                return;
            for (int i = 0; i < a_bytesData.Length; i++)
                dataBuffer.Add(a_bytesData[i]);
        }

        public void Add(string a_stringData)
        {
            if (a_stringData == null)
                return;

            // One byte per character; characters outside ASCII become '?'.
            byte[] bytesData = Encoding.ASCII.GetBytes(a_stringData);
            for (int i = 0; i < bytesData.Length; i++)
                dataBuffer.Add(bytesData[i]);
        }

        public void Add(int a_iIntegerData)
        {
            // Appends four bytes; on a little-endian machine 1 becomes 01 00 00 00.
            byte[] bytesData = BitConverter.GetBytes(a_iIntegerData);
            for (int i = 0; i < bytesData.Length; i++)
                dataBuffer.Add(bytesData[i]);
        }

        public void Add(uint a_UIntData)
        {
            byte[] bytesData = BitConverter.GetBytes(a_UIntData);
            for (int i = 0; i < bytesData.Length; i++)
                dataBuffer.Add(bytesData[i]);
        }

        public void Add(ushort a_UIntData)
        {
            // Appends two bytes.
            byte[] bytesData = BitConverter.GetBytes(a_UIntData);
            for (int i = 0; i < bytesData.Length; i++)
                dataBuffer.Add(bytesData[i]);
        }

        public void Add(Int16 Int16Data)
        {
            byte[] bytesData = BitConverter.GetBytes(Int16Data);
            for (int i = 0; i < bytesData.Length; i++)
                dataBuffer.Add(bytesData[i]);
        }

        /// <summary>
        /// Appends eight bytes: the four of X, then the four of Y.
        /// </summary>
        public void Add(System.Drawing.Point a_point)
        {
            Add(a_point.X);
            Add(a_point.Y);
        }

        /// <summary>
        /// Returns a new array, so later changes to the buffer do not affect it.
        /// </summary>
        public byte[] GetDataBuffer()
        {
            return dataBuffer.ToArray();
        }

        /// <summary>
        /// Appends from a_iStartIndex up to but not including a_iEndIndex; start 2 and end 5 add
        /// three bytes.
        /// </summary>
        public void Add(byte[] a_bytesData, int a_iStartIndex, int a_iEndIndex)
        {
            for (int i = a_iStartIndex; i < a_iEndIndex; i++)
                dataBuffer.Add(a_bytesData[i]);
        }

        public void Close()
        {
            dataBuffer = null;
        }

        public void RemoveAt(int index)
        {
            dataBuffer.RemoveAt(index);
        }

        public int Size
        {
            get
            {
                return (dataBuffer.Count);
            }
        }
    }

    public class DictionaryEx<TValue> : Dictionary<string, TValue>
    {
        /// <summary>
        /// Moves the value under oldKey to newKey. If oldKey is absent, default(TValue) is added
        /// under newKey; if newKey is empty or already present, the old entry is removed and its
        /// value dropped.
        /// </summary>
        public void ChangeKey(string oldKey, string newKey)
        {
            TValue resource;
            if (TryGetValue(oldKey, out resource) == true)
                Remove(oldKey);
            if ((String.IsNullOrEmpty(newKey) == false) && (ContainsKey(newKey) == false))
                this.Add(newKey, resource);
        }

        /// <summary>
        /// Returns default(TValue), null for reference types, when the key is absent; a null key
        /// makes TryGetValue throw ArgumentNullException.
        /// </summary>
        public TValue Find(string key)
        {
            TValue resource;
            this.TryGetValue(key, out resource);

            return resource;
        }
    }
}
