/*
 * Holds the settings for one block of register data embedded in email text: the source register,
 * the data type, the repeat count, the digit count and the conversion. These five values are set
 * only by a constructor and are read-only afterwards. Callers can later change only the start and
 * end positions, Number and the modified flag.
 */
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses
{
    public class EmbededDataBlock: IEmbededDataBlock
    {
        private EnumEmailTextDataType type;
        private string dataRegister;
        private int repeatCount;
        private int digit;
        private int startPos;
        private int endPos;
        private int number;
        private bool modified;
        private EnumEmailTextDRConversionType conversionType;

        /// <summary>
        /// Defaults are register D0000, Word, one repetition, 7 digits and ASCII; the modified
        /// flag, positions and Number stay at false or 0.
        /// </summary>
        public EmbededDataBlock()
        {
            this.dataRegister = "D0000";
            type = EnumEmailTextDataType.Word;
            repeatCount = 1;
            digit = 7;
            this.conversionType = EnumEmailTextDRConversionType.ASCII;
        }

        /// <summary>
        /// Values are stored as given with no range checks, and noOfDigits becomes Digits. Unlike
        /// the default constructor, this one marks the block as modified.
        /// </summary>
        public EmbededDataBlock(string dataRegister, EnumEmailTextDataType type, 
            int repeatCount, int noOfDigits, EnumEmailTextDRConversionType conversionType)
        {
            this.dataRegister = dataRegister;
            this.type = type;
            this.conversionType = conversionType;
            this.repeatCount = repeatCount;
            digit = noOfDigits;
            this.modified = true;
        }

        public string DataRegister
        {
            get { return dataRegister; }
        }

        public EnumEmailTextDataType Type
        {
            get { return type; }
        }

        public EnumEmailTextDRConversionType ConvertType
        { get { return conversionType; } }

        public int Digits
        {
            get { return digit; }
        }

        public int RepeatCount
        {
            get { return repeatCount; }
        }

        /// <summary>
        /// StartPos, EndPos and Number are plain storage filled in by callers, and nothing here
        /// keeps StartPos at or below EndPos.
        /// </summary>
        public int StartPos
        {
            set { startPos = value; }
            get { return startPos; }
        }

        public int EndPos
        {
            set { endPos = value; }
            get { return endPos; }
        }

        public int Number
        {
            set { number = value; }
            get{ return number; }
        }

        public bool IsModifed
        {
            set { modified = value; }
            get { return modified; }
        }

    }
}
