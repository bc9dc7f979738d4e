using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Model family questions of the MicroSmart controllers; the FC5A models are their second
    /// generation.
    /// </summary>
    public static class PLCTypeUtil
    {
        public static bool IsMicrologix(EnumPLCTypes plcType)
        {
            return GlobalFunctions.IsMicroSmart(plcType);
        }

        public static bool Is2ndGeneration(EnumPLCTypes plcType)
        {
            return GlobalFunctions.IsFC5A(plcType);
        }

        public static bool IsFc5a(EnumPLCTypes plcType)
        {
            return GlobalFunctions.IsFC5A(plcType);
        }
    }
}
