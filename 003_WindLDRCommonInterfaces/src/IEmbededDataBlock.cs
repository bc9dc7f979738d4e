/*
 * A data block embedded in e-mail text: read-only data register, type, conversion type, digits and
 * repeat count, plus settable start and end positions, a number and a modified flag.
 */
using System;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    public interface IEmbededDataBlock
    {
        string DataRegister { get; }
        EnumEmailTextDataType Type { get; }
        EnumEmailTextDRConversionType ConvertType { get; }
        int Digits { get; }
        int RepeatCount { get; }
        
        #region PrintSimul
        int StartPos { get; set; }
        int EndPos { get; set; }
        #endregion

        int Number { get; set; }

        bool IsModifed { get; set; }
    }
}
