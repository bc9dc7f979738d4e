/*
 * Integer type codes per controller model, grouped by family, with Invalid as -1, outside every
 * family's range.
 */
namespace WindLDR.Globals.Constants
{
    public class PLCExtensionType
    {
        public const int Invalid = -1;
        public const int FC4A_C10R2 = 16;
        public const int FC4A_C16R2 = 17;
        public const int FC4A_C24R2 = 19;
        /// <summary>
        /// Codes within a family aren't in declaration order (D20 is 18, C24R2 is 19), so no code
        /// can be derived from a model's position.
        /// </summary>
        public const int FC4A_D20 = 18;
        public const int FC4A_D20R = 22;
        public const int FC4A_D40 = 20;

		
        public const int FC5A_C10R2 = 8;
        public const int FC5A_C16R2 = 9;
        public const int FC5A_C24R2 = 11;
        public const int FC5A_D16R = 14;
        public const int FC5A_D32 = 12;
        public const int FC5A_D12 = 10;

        public const int FT1A_X12 = 32;
        public const int FT1A_X24 = 33;
        public const int FT1A_X40 = 34;
        public const int FT1A_X48 = 35;
        public const int FT1A_TOUCH = 36;

        public const int FC6A_C16 = 160;
        public const int FC6A_C24 = 161;
        public const int FC6A_C40 = 162;

    }
}
