/*
 * Loads a binary file into fixed-size byte sections and compares two such images section by
 * section. The constructor reads the whole file and splits it at fixed offsets: 300 timer bytes,
 * 300 counter bytes, 258 label bytes, 16 sum bytes, 2 CRC bytes, one hardware byte, a 3-byte size,
 * 79 area bytes, a 2-byte address, 7 area bytes, and then the user program. The Is...Different
 * methods compare the matching sections of two instances. ScanDifferenceFromTop and
 * ScanDifferenceFromBottom together mark the changed span of the user program.
 */
using System.Collections.Generic;
using System.IO;

namespace WindLDR.Globals.Structures
{
    public class Code
    {
        #region Members

        private byte hardwareCode;
        private int userProgramSize = 0;
        /// <summary>
        /// Read low byte first from offsets 959–960; IsExDrDeleted only checks whether it is zero.
        /// </summary>
        private ushort exDataRegisterAddress;

        private List<byte> timerInfo = new List<byte>();
        private List<byte> counterInfo = new List<byte>();
        private List<byte> labelAddressInfo = new List<byte>();
        private List<byte> sumCheck = new List<byte>();
        private List<byte> CRCValue = new List<byte>();

        private List<byte> partFunctionArea1 = new List<byte>();
        private List<byte> partFunctionArea2 = new List<byte>();

        /// <summary>
        /// After loading it holds exactly userProgramSize bytes, copied from offset 968 onward.
        /// </summary>
        private List<byte> userProgram = new List<byte>();

        #endregion

        #region Constructor

        /// <summary>
        /// A missing file leaves every list empty and every number 0. A file shorter than 968 bytes
        /// plus the stored size throws IndexOutOfRangeException out of this constructor.
        /// </summary>
        public Code(string codeFilename)
        {
            byte[] codeBuffer = null;
            this.userProgramSize = 0;
            if (System.IO.File.Exists(codeFilename))
            {
                codeBuffer = System.IO.File.ReadAllBytes(codeFilename);
            }

            if (codeBuffer != null)
            {
                // i is the read position and limit is the end of the current section; each later
                // section adds its length to limit. The timer bytes are offsets 0–299.
                int i = 0, limit = 300;
                int tempCount = 0;
                while (i < limit)
                {
                    this.timerInfo.Add(codeBuffer[i]);
                    i++; tempCount++;
                }
                limit = limit + 300; // Counter Information
                tempCount = 0;
                while (i < limit)
                {
                    this.counterInfo.Add(codeBuffer[i]);
                    i++; tempCount++;
                }
                limit = limit + 258; // Label Address Information
                tempCount = 0;
                while (i < limit)
                {
                    this.labelAddressInfo.Add(codeBuffer[i]);
                    i++; tempCount++;
                }
                limit = limit + 16; // SUM Check
                tempCount = 0;
                while (i < limit)
                {
                    this.sumCheck.Add(codeBuffer[i]);
                    i++; tempCount++;
                }
                limit = limit + 2; 
                tempCount = 0;
                while (i < limit)
                {
                    this.CRCValue.Add(codeBuffer[i]);
                    i++; tempCount++;
                }

                // The hardware byte is offset 876; limit is then raised by one so that it matches
                // i at 877.
                this.hardwareCode = codeBuffer[i++];
                limit = limit+1;

                // Offsets 877–879 form a little-endian 24-bit size, using tempCount as the byte
                // shift. For example, bytes 0x10, 0x02, 0x00 give 0x10 | 0x02 << 8 = 528.
                limit = limit + 3; // USer program file size
                tempCount = 0;
                while (i < limit)
                {
                    this.userProgramSize |= codeBuffer[i] << tempCount * 8;
                    i++; tempCount++;
                }

                // Offsets 880–958. tempCount keeps counting here but is reset before it is next
                // used as a shift.
                limit = limit + 79;
                while (i < limit) // part function area 1
                {
                    this.PartFunctionArea1.Add(codeBuffer[i]);
                    i++; tempCount++;
                }

                // Offsets 959–960, low byte first, are OR-ed into a field that starts at 0.
                limit = limit + 2; // EX Data Register Address 
                tempCount = 0;
                while (i < limit)
                {
                    this.exDataRegisterAddress |= (ushort)(codeBuffer[i] << tempCount * 8);
                    i++; tempCount++;
                }
                
                limit = limit + 7;
                while (i < limit) // part function area 2
                {
                    this.PartFunctionArea2.Add(codeBuffer[i]);
                    i++; tempCount++;
                }

                // The program starts at offset 968, and its length is the size read above.
                limit = limit + userProgramSize; // user program file size
                while (i < limit)
                {
                    this.userProgram.Add(codeBuffer[i]);
                    i++; tempCount++;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Compares the first lengthToBeCompared bytes by position and returns at the first
        /// mismatch. Both lists need at least that many bytes, or the indexer throws
        /// ArgumentOutOfRangeException; this happens, for example, with an instance built from a
        /// missing file.
        /// </summary>
        bool IsDifferent(List<byte> ownBytes, List<byte> otherBytes, int lengthToBeCompared)
        {
            for (int i = 0; i < lengthToBeCompared; i++)
            {
                if (ownBytes[i] != otherBytes[i])
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsCRCCodeDifferent(Code otherCode)
        {
            return IsDifferent(this.CRCCode, otherCode.CRCCode, 2);
        }

        public bool IsTimInfoDifferent(Code otherCode)
        {
            return IsDifferent(this.timerInfo, otherCode.TimerInfo, 300);
        }

        public bool IsCntInfoDifferent(Code otherCode)
        {
            return IsDifferent(this.counterInfo, otherCode.CounterInfo, 300);
        }

        public bool IsLabelAdrDifferent(Code otherCode)
        {
            return IsDifferent(this.labelAddressInfo, otherCode.LabelAddressInfo, 258);
        }

        /// <summary>
        /// Reports a difference when the hardware byte, the 79-byte area or the 7-byte area differ;
        /// the address that lies between the two areas is not part of this check.
        /// </summary>
        public bool IsFunctionAreaDifferent(Code otherCode)
        {
            if (this.hardwareCode != otherCode.HardwareCode)
            {
                return true;
            }
            if (IsDifferent(this.partFunctionArea1, otherCode.PartFunctionArea1, 79))
            {
                return true;
            }
            if (IsDifferent(this.partFunctionArea2, otherCode.PartFunctionArea2, 7))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when exactly one of the two addresses is zero. 0x0100 against 0 gives true,
        /// while 0x0100 against 0x0200 gives false.
        /// </summary>
        public bool IsExDrDeleted(Code otherCode)
        {
            if ((this.exDataRegisterAddress == 0 && otherCode.ExDataRegisterAddress == 0) || 
                (this.exDataRegisterAddress != 0 && otherCode.ExDataRegisterAddress != 0))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Returns the length of the common prefix of the two programs. [1,2,3,4] against [1,2,9,4]
        /// gives 2, and when one program is a prefix of the other the result is the shorter size.
        /// The bounds come from UserProgramSize rather than from the list Count.
        /// </summary>
        public int ScanDifferenceFromTop(Code otherCode)
        {
            int startWrite = 0;
            for (; startWrite < this.UserProgramSize && startWrite < otherCode.userProgramSize; startWrite++)
            {
                 if (userProgram[startWrite] != otherCode.UserProgram[startWrite])
                {
                    break;
                }
            }
            return startWrite;
        }

        /// <summary>
        /// Walks both programs backward in step from their ends, never below startWrite, and
        /// returns the index in otherCode's program just past its last byte that differs. With this
        /// [1,2,3,4], other [1,2,9,4] and startWrite 2 it returns 3; with this [1,2,3] and other
        /// [1,2,7,3] it also returns 3. In both cases other's bytes from startWrite up to that
        /// index are the changed span.
        /// </summary>
        public int ScanDifferenceFromBottom(Code otherCode, int startWrite)
        {
            int i = this.UserProgramSize;
            int j = otherCode.UserProgramSize;
            while (i > startWrite && j > startWrite)
            {
                i--; j--;
                if (UserProgram[i] != otherCode.UserProgram[j])
                {
                    j++;
                    break;
                }
            }
            return j;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The setter changes only the number, not the UserProgram list, yet the scan methods index
        /// the list by this value.
        /// </summary>
        public int UserProgramSize
        {
            get { return userProgramSize; }
            set{ userProgramSize = value;} 
        }
        public ushort ExDataRegisterAddress
        {
            get { return exDataRegisterAddress; }
            set { exDataRegisterAddress = value; }
        }
        /// <summary>
        /// These getters return the live lists, so any change made through them changes this
        /// instance.
        /// </summary>
        public List<byte> TimerInfo
        {
            get {  return this.timerInfo;}
            set {  this.timerInfo = value; }
        }
        public List<byte> CounterInfo
        {
            get { return this.counterInfo; }
            set { this.counterInfo = value; }
        }
        public List<byte> LabelAddressInfo
        {
            get { return this.labelAddressInfo; }
            set { this.labelAddressInfo = value; }
        }
        public List<byte> SumCheck
        {
            get { return this.sumCheck; }
            set { this.sumCheck = value; }
        }
        public List<byte> CRCCode
        {
            get { return this.CRCValue; }
            set { this.CRCValue = value; }
        }
        public byte HardwareCode
        {
            get { return hardwareCode; }
            set { hardwareCode = value; }
        }
        public List<byte> PartFunctionArea1
        {
            get { return this.partFunctionArea1; }
            set { this.partFunctionArea1 = value; }
        }
        public List<byte> PartFunctionArea2
        {
            get { return this.partFunctionArea2; }
            set { this.partFunctionArea2 = value; }
        }
        public List<byte> UserProgram
        {
            get { return this.userProgram; }
            set { this.userProgram = value; }
        }
        #endregion
    }
}
