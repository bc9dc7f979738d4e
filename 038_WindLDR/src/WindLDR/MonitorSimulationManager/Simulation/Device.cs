/*
 * Simulates one operand area's memory as a flat byte list, with bit, byte, word and double-word
 * reads and writes on top of it. The constructor picks a device type and byte order from the
 * operand type and sizes the list. The device type then sets how many allocation numbers one
 * stored byte spans: 10 for bit, 8 for word and 1 for special word. Every access method uses that
 * factor to split an allocation number into a byte index and a bit offset. Word and double-word
 * access is built from ReadByte and WriteByte, and after construction every stored byte is read or
 * written only through GetData and PutData.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Holds one operand area's bytes. The device type and endian type chosen at construction
    /// decide which branch each word and double-word method takes.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Count of stored bytes, and the upper bound used by ReadBit and WriteBit to ignore
        /// out-of-range allocation numbers.
        /// </summary>
        private int                 m_iNumberOfPoints;
        /// <summary>
        /// Decides whether the SM address conversion applies and which loop ClearData(from, to)
        /// uses.
        /// </summary>
        private EnumOperandTypes    m_eOperandType;
        private List<byte>          m_lstData;
        /// <summary>
        /// Selects the byte address factor and whether word access goes through bit-offset bytes or
        /// through plain byte pairs.
        /// </summary>
        private EnumDeviceType      m_eDeviceType;
        private EnumEndianType      m_eEndianType;

        public Device()
        {
            m_lstData = new List<byte>();
        }

        /// <summary>
        /// Operand types not listed in the switch keep the enums' default values for device and
        /// endian type.
        /// </summary>
        public Device(EnumOperandTypes a_eOperandType, int a_NumberOfPoints)
        {
            switch (a_eOperandType)
            {
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.InternalRelay:
                case EnumOperandTypes.LX:
                case EnumOperandTypes.LY:
                case EnumOperandTypes.B:
                case EnumOperandTypes.F:
                case EnumOperandTypes.LinkRegister:
                case EnumOperandTypes.SB:
                case EnumOperandTypes.SX:
                case EnumOperandTypes.SY:
                    m_eDeviceType = EnumDeviceType.EnumBit;
                    m_eEndianType = EnumEndianType.EnumLowerRight;
                    break;
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.CT:
                    m_eDeviceType = EnumDeviceType.Word;
                    m_eEndianType = EnumEndianType.EnumUpperLeft;
                    break;
                // Special-word types multiply the point count by 16, so the byte list holds 16
                // bytes per requested point, and that larger count also becomes the bit-access
                // bound.
                case EnumOperandTypes.SM:
                    m_eDeviceType = EnumDeviceType.EnumSpecialWord;
                    m_eEndianType = EnumEndianType.EnumHexaLowerRight;
                    a_NumberOfPoints *= 16;
                    break;
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.V:
                case EnumOperandTypes.DS:
                case EnumOperandTypes.AD:
                case EnumOperandTypes.DA:
                case EnumOperandTypes.CP:
                case EnumOperandTypes.CS:
                case EnumOperandTypes.TimerCurrent:
                case EnumOperandTypes.TimerPreset:
                case EnumOperandTypes.CounterCurrent:
                case EnumOperandTypes.CounterPreset:
                    m_eDeviceType = EnumDeviceType.EnumSpecialWord;
                    m_eEndianType = EnumEndianType.EnumUpperLeft;
                    a_NumberOfPoints *= 16;
                    break;
                case EnumOperandTypes.ShiftRegister:
                case EnumOperandTypes.IN:
                    m_eDeviceType = EnumDeviceType.Word;
                    m_eEndianType = EnumEndianType.EnumLowerRight;
                    break;
            }
            
            m_eOperandType = a_eOperandType;
            m_iNumberOfPoints = a_NumberOfPoints;
            // The list is pre-filled with zeros so every index below the point count can be read
            // and written by index.
            m_lstData = new List<byte>(m_iNumberOfPoints);
            for (int i = 0; i < m_iNumberOfPoints; ++i)
            {
                m_lstData.Add((byte)0x00);
            }
        }

        #region Properties
        public EnumEndianType EndianType
        {
            get { return m_eEndianType; }
            // Changing the order affects only later reads and writes; bytes already stored are not
            // rearranged.
            set { m_eEndianType = value; }
        }
        #endregion

        #region Virtual functions
        /// <summary>
        /// Virtual so a subclass can supply the stored bytes. Every read path, including the merge
        /// step in WriteByte, goes through here, while writes go straight through PutData.
        /// </summary>
        public virtual byte GetData(int a_iByteAddress)
        {
            return m_lstData[a_iByteAddress];
        }
        #endregion

        #region Public functions

        /// <summary>
        /// Gives the number of allocation numbers per stored byte. For a bit device, allocation 17
        /// means byte 1, bit 7; for a word device, 19 means byte 2, bit 3; for a special word, n
        /// means byte n, bit 0.
        /// </summary>
        public int GetByteAddressFactor()
        {
            if (m_eDeviceType == EnumDeviceType.EnumBit)
                return 10;
            else
            {
                if (EnumDeviceType.EnumSpecialWord == m_eDeviceType)
                    return 1;
                else
                    return 8;
            }
        }

        /// <summary>
        /// Special-word devices count 16 bits per allocation number; all other device types count
        /// one.
        /// </summary>
        public int GetNumberOfBitsInDevice()
        {
            if(EnumDeviceType.EnumSpecialWord == m_eDeviceType)
                return 16;
            else
                return 1;
        }

        /// <summary>
        /// Changes only the device type, not the endian type or list size, so it alters the address
        /// factor and the branch the word methods take from then on.
        /// </summary>
        public void SetDeviceType(EnumDeviceType a_eDeviceType)
        {
            m_eDeviceType = a_eDeviceType;
        }

        /// <summary>
        /// For SM, the decimal-style number is converted to a sequential index before scaling. For
        /// example, 23 gives (2*8+3)*16 = 304. Only the word and bit branches of ReadWord and
        /// WriteWord call this.
        /// </summary>
        public int GetBitAddressFromOperandAddress(int a_iAllocationNumber)
        {
            if(m_eOperandType == EnumOperandTypes.SM)
                return (a_iAllocationNumber / 10 * 8 + a_iAllocationNumber % 10) * GetNumberOfBitsInDevice();
            else
                return (a_iAllocationNumber) * GetNumberOfBitsInDevice();
        }

        /// <summary>
        /// Throws from the list indexer if the index is outside the stored bytes.
        /// </summary>
        public void PutData(int a_iByteAddress,byte a_byData)
        {
            m_lstData[a_iByteAddress] = a_byData;
        }

        public void ClearData()
        {
            for (int iIndex = 0; iIndex < m_lstData.Count; ++iIndex)
            {
                PutData(iIndex, 0);
            }
        }

        /// <summary>
        /// The range is inclusive at both ends. Bit-style operands clear one bit per allocation
        /// number, and word-style operands write a zero word per allocation number. Operand types
        /// in neither group are left unchanged.
        /// </summary>
        public void ClearData(int a_iAllocationNumberFrom,int a_iAllocationNumberTo)
        {
            switch (m_eOperandType)
            {
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.InternalRelay:
                case EnumOperandTypes.S:
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.CT:
                case EnumOperandTypes.ShiftRegister:
                case EnumOperandTypes.IN:
                case EnumOperandTypes.SX:
                case EnumOperandTypes.SY:
                    for (int iIndex = a_iAllocationNumberFrom; iIndex <= a_iAllocationNumberTo; ++iIndex)
                    {
                        WriteBit(iIndex, 0);
                    }
                    break;
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.AD:
                case EnumOperandTypes.DA:
                case EnumOperandTypes.WY:
                case EnumOperandTypes.W:
                case EnumOperandTypes.CP:
                case EnumOperandTypes.CS:
                case EnumOperandTypes.SM:
                    for (int iIndex = a_iAllocationNumberFrom; iIndex <= a_iAllocationNumberTo; ++iIndex)
                    {
                        WriteWord(iIndex, 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Works only on the passed byte and returns the result. Nothing stored is touched.
        /// </summary>
        public virtual byte ChangeBitData(byte a_byData,int a_iBitAddress,bool a_bNewValue)
        {
            if (a_bNewValue)
            {
                a_byData = (byte)(a_byData | (1 << a_iBitAddress));
            }
            else
            {
                a_byData = (byte)(a_byData & (~(1 << a_iBitAddress)));
            }

            return a_byData;
        }

        public bool ReadBit(int a_iAllocationNumber)
        {
            int iAddress = a_iAllocationNumber / GetByteAddressFactor();
            int iBitAddress = a_iAllocationNumber % GetByteAddressFactor();

            // An allocation number whose byte index is past the point count reads as false instead
            // of throwing.
            return iAddress < m_iNumberOfPoints && (((byte)(GetData(iAddress) & (1 << iBitAddress))) >= 1);
        }

        /// <summary>
        /// Despite its name, this overload writes: it sets or clears the addressed bit and silently
        /// skips indexes past the point count.
        /// </summary>
        public void ReadBit(int a_iAllocationNumber, bool a_bBitValue)
        {
            int iAddress = a_iAllocationNumber / GetByteAddressFactor();
            int iBitAddress = a_iAllocationNumber % GetByteAddressFactor();
            
            if (iAddress < m_iNumberOfPoints)
            {
                byte byCurrentValue = GetData(iAddress);
                if (a_bBitValue)
                    PutData(iAddress,(byte)(byCurrentValue | (1 << iBitAddress)));
                else
                    PutData(iAddress, (byte)(byCurrentValue & (~(1 << iBitAddress))));
            }
        }

        public UInt16 ReadWord(int a_iAllocationNumber)
        {
            UInt16 usData = 0;

            // For word and bit devices, the two halves are 8-bit slices read at consecutive
            // byte-widths of allocation numbers. For a word device at 16, the low byte comes from
            // ReadByte(16), which is byte 2, and the high byte from ReadByte(24), which is byte 3.
            if(EnumDeviceType.Word == m_eDeviceType || EnumDeviceType.EnumBit == m_eDeviceType)
            {
                byte usLowerValue;
                byte usUpperValue;
                a_iAllocationNumber = GetBitAddressFromOperandAddress(a_iAllocationNumber);
                if (EndianType == EnumEndianType.EnumLowerRight)
                {
                    usLowerValue = ReadByte(a_iAllocationNumber);
                    // For a bit device the step is 10 allocation numbers, which keeps the same bit
                    // offset in the next byte.
                    usUpperValue = ReadByte(a_iAllocationNumber + GetByteAddressFactor());
                }
                else
                {
                    usUpperValue = ReadByte(a_iAllocationNumber);
                    usLowerValue = ReadByte(a_iAllocationNumber + GetByteAddressFactor());
                }
                usData = (UInt16)((usUpperValue << 8 & 0xFF00) | usLowerValue);
            }
            else
            {
                byte[] byBytes = new byte[2];
                List<byte> lstData = new List<byte>();
                // For special words, word n occupies bytes 2n and 2n+1, because the address factor
                // is 1.
                ReadNByte(a_iAllocationNumber * 2, 2, lstData);

                // BitConverter uses the host's byte order. On a little-endian host, LowerRight
                // treats byte 2n as the low byte, and any other order swaps the two bytes so that
                // 2n becomes the high byte.
                if (EndianType != EnumEndianType.EnumLowerRight)
                {
                    byBytes[0] = lstData[1];
                    byBytes[1] = lstData[0];
                }
                else
                {
                    lstData.CopyTo(byBytes);
                }
                usData = BitConverter.ToUInt16(byBytes, 0);
            }
            return usData;
        }

        /// <summary>
        /// Takes eight bits starting at the bit offset, joining the top of one byte with the bottom
        /// of the next. With offset 0, the shifted-in high part truncates to 0 and the lower byte
        /// is returned as is. Byte index + 1 is always read, so it must exist in the list.
        /// </summary>
        public byte ReadByte(int a_iAllocationNumber) 
        {

            int iByteAddress = a_iAllocationNumber / GetByteAddressFactor();
            int iBitAddress = a_iAllocationNumber % GetByteAddressFactor();
            byte byHigher;
            byte byLower;

            byLower = GetData(iByteAddress);
            byHigher = GetData(iByteAddress + 1);

            return (byte)( (byte)(byLower >> iBitAddress) | (byte)(byHigher << (8 - iBitAddress)));
        }

        public UInt32 ReadDouble(int a_iAllocationNumber)
        {
            UInt32 uiData = 0;

            // The second word starts two byte-widths later, for example at 16 for a word device or
            // at 20 for a bit device. LowerRight and HexaLowerRight put the low word first.
            if(EnumDeviceType.Word == m_eDeviceType || EnumDeviceType.EnumBit == m_eDeviceType)
            {
                UInt16 usLowerWordValue;
                UInt16 usUpperWordValue;
                if (EndianType == EnumEndianType.EnumLowerRight || EndianType == EnumEndianType.EnumHexaLowerRight)
                {
                    usLowerWordValue = ReadWord(a_iAllocationNumber);
                    usUpperWordValue = ReadWord(a_iAllocationNumber + GetByteAddressFactor() * 2);
                }
                else
                {
                    usUpperWordValue = ReadWord(a_iAllocationNumber);
                    usLowerWordValue = ReadWord(a_iAllocationNumber + GetByteAddressFactor() * 2);
                }
                uiData = (UInt32)((usUpperWordValue << 16 & 0xFFFF0000)| usLowerWordValue);
            }
            else
            {
                byte[] byBytes = new byte[4];
                List<byte> lstData = new List<byte>();
                // The special-word path reads bytes 2n to 2n+3 and converts them in host byte
                // order, whatever EndianType is set to.
                ReadNByte(a_iAllocationNumber * 2, 4, lstData);

                lstData.CopyTo(byBytes);
                uiData = BitConverter.ToUInt32(byBytes, 0);

            }
            return uiData;
        }

        /// <summary>
        /// Appends to the caller's list without clearing it, stepping one byte-width of allocation
        /// numbers per byte, and always returns true.
        /// </summary>
        public bool ReadNByte(int a_iAllocationNumber, int a_iNByte, List<byte> a_lstData)
        {
            for (int i = 0; i < a_iNByte; i++)
            {
                a_lstData.Add(ReadByte(a_iAllocationNumber + (GetByteAddressFactor() * i)));
            }
            return true;
        }

        /// <summary>
        /// Only the low 16 bits of the value are stored, and the upper bits are discarded. The byte
        /// order and addressing mirror ReadWord so that a value written here reads back the same.
        /// </summary>
        public void WriteWord(int a_iAllocationNumber, UInt32 a_uiData)
        {
            byte byLowerWordValue, byUpperWordValue;
            if(EnumDeviceType.Word == m_eDeviceType || EnumDeviceType.EnumBit == m_eDeviceType)
            {
                a_iAllocationNumber = GetBitAddressFromOperandAddress(a_iAllocationNumber);
                byLowerWordValue = (byte)(0xFF & a_uiData);
                byUpperWordValue = (byte)((0xFF00 & a_uiData) >> 8);

                if (m_eEndianType == EnumEndianType.EnumLowerRight)
                {
                    WriteByte(a_iAllocationNumber, byLowerWordValue);
                    WriteByte(a_iAllocationNumber + GetByteAddressFactor(), byUpperWordValue);
                }
                else
                {
                    WriteByte(a_iAllocationNumber, byUpperWordValue);
                    WriteByte(a_iAllocationNumber + GetByteAddressFactor(), byLowerWordValue);
                }
            }
            else
            {
                // On a little-endian host, GetBytes yields the low byte first, so LowerRight
                // stores the low byte at 2n and the other orders store the high byte there.
                byte[] byValues = BitConverter.GetBytes((UInt16)a_uiData);
                List<byte> lstData = new List<byte>();
                if (EndianType == EnumEndianType.EnumLowerRight)
                {
                    lstData.Add(byValues[0]);
                    lstData.Add(byValues[1]);
                    WriteNByte(a_iAllocationNumber * 2, lstData.Count, lstData);
                }
                else
                {
                    lstData.Add(byValues[1]);
                    lstData.Add(byValues[0]);
                    WriteNByte(a_iAllocationNumber * 2, lstData.Count, lstData);
                }
            }
        }

        /// <summary>
        /// Writes eight bits starting at the bit offset, split across two bytes while keeping their
        /// other bits. At byte 2, offset 3, byte 2 keeps bits 0 to 2 and takes data bits 0 to 4,
        /// and byte 3 keeps bits 3 to 7 and takes data bits 5 to 7.
        /// </summary>
        public void WriteByte(int a_iAllocationNumber, byte a_byData)
        {
            int iByteAddress = a_iAllocationNumber / GetByteAddressFactor();
            int iBitAddress = a_iAllocationNumber % GetByteAddressFactor();
            byte byMask = 0xFF;
            byte byStoreData = 0;

            byStoreData = (byte)( GetData(iByteAddress) & (byte)(byMask >> (8 - iBitAddress)) |
                                 (byte)(a_byData << iBitAddress));
            
            PutData(iByteAddress, byStoreData);

            // Byte index + 1 is always read and rewritten, even at offset 0 where it ends up
            // unchanged, so it must exist in the list.
            byStoreData = 0;
            byStoreData = (byte)(GetData(iByteAddress + 1) & (byte)(byMask << iBitAddress) | 
                                (byte)(a_byData >> (8 - iBitAddress)));
            PutData((iByteAddress + 1), byStoreData);
        }

        /// <summary>
        /// Any nonzero value sets the bit and zero clears it. Indexes past the point count are
        /// ignored.
        /// </summary>
        public void WriteBit(int a_iAllocationNumber, byte a_byData)
        {
            int iAddress = a_iAllocationNumber / GetByteAddressFactor();
            int iBitAddress = a_iAllocationNumber % GetByteAddressFactor();

            if (iAddress < m_iNumberOfPoints)
            {
                byte byCurrentValue = GetData(iAddress);
                if (a_byData >= 1)
                    PutData(iAddress, (byte)(byCurrentValue | (1 << iBitAddress)));
                else
                    PutData(iAddress, (byte)(byCurrentValue & (~(1 << iBitAddress))));
            }
        }

        public void WriteDouble(int a_iAllocationNumber, UInt32 a_iNewValue)
        {
            UInt16 usLowerWordValue;
            UInt16 usUpperWordValue;
            
            // Splits the value into 16-bit halves and writes them two byte-widths apart, in the
            // same order ReadDouble expects.
            if(EnumDeviceType.Word == m_eDeviceType || EnumDeviceType.EnumBit == m_eDeviceType)
            {
                usLowerWordValue = (UInt16)(0xFFFF & a_iNewValue);
                usUpperWordValue = (UInt16)((0xFFFF0000 & a_iNewValue) >> 16);

                if (EndianType == EnumEndianType.EnumLowerRight || EndianType == EnumEndianType.EnumHexaLowerRight)
                {
                    WriteWord(a_iAllocationNumber, usLowerWordValue);
                    WriteWord(a_iAllocationNumber + GetByteAddressFactor() * 2, usUpperWordValue);
                }
                else
                {
                    WriteWord(a_iAllocationNumber, usUpperWordValue);
                    WriteWord(a_iAllocationNumber + GetByteAddressFactor() * 2, usLowerWordValue);
                }
            }
            else
            {
                // On a little-endian host, 0x12345678 gives bytes 78 56 34 12. LowerRight stores
                // 34 12 78 56, HexaLowerRight stores 56 78 12 34, and UpperLeft stores 12 34 56 78
                // when IsEndianUpperWord is true, otherwise 56 78 12 34. Any other endian value
                // writes nothing.
                byte[] byValues = BitConverter.GetBytes(a_iNewValue);
                List<byte> lstData = new List<byte>();
                switch(EndianType)
                {
                    case EnumEndianType.EnumLowerRight :
                        lstData.Add(byValues[2]);
                        lstData.Add(byValues[3]);
                        lstData.Add(byValues[0]);
                        lstData.Add(byValues[1]);
                        WriteNByte(a_iAllocationNumber * 2, lstData.Count, lstData);
                        break;
                    case EnumEndianType.EnumHexaLowerRight:
                        lstData.Add(byValues[1]);
                        lstData.Add(byValues[0]);
                        lstData.Add(byValues[3]);
                        lstData.Add(byValues[2]);
                        WriteNByte(a_iAllocationNumber * 2, lstData.Count, lstData);
                        break;
                    case EnumEndianType.EnumUpperLeft:
                        if (!GlobalFunctions.IsEndianUpperWord)
                        {
                            lstData.Add(byValues[1]);
                            lstData.Add(byValues[0]);
                            lstData.Add(byValues[3]);
                            lstData.Add(byValues[2]);
                        }
                        else
                        {
                            lstData.Add(byValues[3]);
                            lstData.Add(byValues[2]);
                            lstData.Add(byValues[1]);
                            lstData.Add(byValues[0]);
                        }

                        WriteNByte(a_iAllocationNumber * 2, lstData.Count, lstData);
                        break;
                }

            }
        }

        /// <summary>
        /// The list must hold at least the given number of bytes. Each byte lands one byte-width of
        /// allocation numbers after the previous one.
        /// </summary>
        public void WriteNByte(int a_iAllocationNumber, int a_iNByte, List<byte> a_lstData)
        {
            for (int i = 0; i < a_iNByte; i++)
            {
                WriteByte(a_iAllocationNumber + (GetByteAddressFactor() * i), a_lstData[i]);
            }
        }
        #endregion
    }
}
