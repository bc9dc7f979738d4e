/*
 * Fits the FT1A code file handling to the FC6A brick models. The base class still builds the same
 * header and layout. These overrides supply the FC6A code generator, the larger table and program
 * sizes, and the FC6A type codes and names that go into and come out of header byte 4.
 */
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// The FC6A brick models: the FT1A code file layout with the FC6A instruction encoding and
    /// the larger FC6A areas.
    /// </summary>
    public class PLCFC6ABrick : PLCFT1A
    {
        /// <summary>
        /// The FC6A generator goes through the protected base constructor, which wraps it for all
        /// operand encoding and decoding.
        /// </summary>
        public PLCFC6ABrick(EnumPLCTypes plcType)
            : base(plcType, new FC6ABinaryCodeGenerator())
        {
        }

        public override int GetFunctionAreaSettingsSize()
        {
            // With these sizes the program starts at 48 + 2048 + 1024 + 18432 = 21552 bytes, and
            // the largest code file is 21552 + 12288 + 640000 = 673840 bytes.
            return 18432;
        }

        public override int GetTimerInformationSize()
        {
            return 2048;
        }

        public override int GetCounterInformationSize()
        {
            return 1024;
        }

        public override int GetLabelAdressInformationSize()
        {
            return 12288;
        }

        protected override long GetProgramCapacity()
        {
            return 640000;
        }

        protected override byte GetTypeCode()
        {
            switch (GetPLCType())
            {
                case EnumPLCTypes.FC6A_C16:
                    return PLCExtensionType.FC6A_C16;
                case EnumPLCTypes.FC6A_C24:
                    return PLCExtensionType.FC6A_C24;
                // Any type other than C16 and C24 gets the C40 code.
                default:
                    return PLCExtensionType.FC6A_C40;
            }
        }

        public override string GetPlcTypeName(int plcTypeCode)
        {
            switch (plcTypeCode)
            {
                case PLCExtensionType.FC6A_C16:
                    return "FC6A-C16";
                case PLCExtensionType.FC6A_C24:
                    return "FC6A-C24";
                case PLCExtensionType.FC6A_C40:
                    return "FC6A-C40";
                default:
                    // FT1A type codes also give an empty string here.
                    return string.Empty;
            }
        }
    }
}
