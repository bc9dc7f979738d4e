using System;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Constants for laying out recipe settings as bytes; strings end with one terminating byte and
    /// blocks are filled with padding bytes up to the 4-byte alignment.
    /// </summary>
    public class ReceipeSettingSeralizationDefineConstants
    {
        /// <summary>
        /// Byte alignment is 4
        /// </summary>
        public const int BYTE_ALIGNMENT = 4;
        /// <summary>
        /// NULL_CHAR_BYTE is 1
        /// </summary>
        public const int NULL_CHAR_BYTE = 1;
        /// <summary>
        /// Terminating char is 0
        /// </summary>
        public const byte TERMINATING_BYTE = 0;
        /// <summary>
        /// If the item size is BIN16+ then BIN16+ is 2
        /// </summary>
        public const int BIN16_PLUS = 2;
        /// <summary>
        /// padding char is 0
        /// </summary>
        public const byte PADDING_BYTE = 0;
    }
}
