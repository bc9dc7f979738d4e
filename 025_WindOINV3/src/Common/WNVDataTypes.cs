/*
 * Display labels for the data types, each a size with a short code in brackets; the same codes,
 * such as UBIN16W, name the rotation limits in PictureDisplayConstants.
 */
using System;

namespace WindOINV3.Common
{
    public class WNVDataTypes
    {
        public const string DATATYPE_UBIN16_W = "UBIN16(W)";
        public const string DATATYPE_BIN16_I = "BIN16(I)";
        public const string DATATYPE_UBIN32_D = "UBIN32(D)";
        public const string DATATYPE_BIN32_L = "BIN32(L)";
        public const string DATATYPE_BCD4_B = "BCD4(B)";
        public const string DATATYPE_BCD8_EB = "BCD8(EB)";
        public const string DATATYPE_FLOAT_32 = "Float32(F)";
        public const string DATATYPE_STRING = "String(S)";
        public const string DATATYPE_BIT = "Bit";
    }
}
