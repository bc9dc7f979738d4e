/*
 * Integer model codes for the touch controllers; each KA/SA pair shares one code.
 */
namespace WindLDR.Globals.Constants
{
    public class FT1ATouchTypes
    {
        public const int FT1A_C12RA = 50;
        public const int FT1A_M12RA = 48;
        public const int FT1A_C12KA_C12SA = 114;
        public const int FT1A_M12KA_M12SA = 112;
    }
}
