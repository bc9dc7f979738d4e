/*
 * Writes a fixed pattern: 0x003F at index 2, 0x0007 at index 5, and 0x03FF everywhere else. It
 * then links indices 0–2, limited to 0 through 1297, and indices 3–5, limited to 0 through 597.
 * Indices 6 and 7 are left out of any link, and m_uiDigits plays no part.
 */
using Common;
using TCE.ICore.Interfaces;
namespace Data.Gradual
{
    public class CsDBWGradual : Grad
    {
        public CsDBWGradual(IDeviceProperty devprop)
           : base(devprop)
        {
        }

        public override void CreatePattern()
        {
            uint uiNibbleMax = 8;
            uint i = 0;

            // fill array with 0
            // Digit 1 - 8 
            for (i = 0; i < uiNibbleMax; i++)
            {
                m_NibbleValidation[i] = 0x0000;
            }

            // first nibble
            m_NibbleValidation[0] = 0x03FF;

            // second nibble
            m_NibbleValidation[1] = 0x03FF;

            // third nibble
            m_NibbleValidation[2] = 0x003F;

            // forth nibble
            m_NibbleValidation[3] = 0x03FF;

            // fifth nibble
            m_NibbleValidation[4] = 0x03FF;

            // sixth nibble
            m_NibbleValidation[5] = 0x0007;

            // seventh nibble
            m_NibbleValidation[6] = 0x03FF;

            // eighth nibble
            m_NibbleValidation[7] = 0x03FF;

            // Digit 1 - 3
            Common.Utility.NIBBLELINK_DATA Digit_13 = new Common.Utility.NIBBLELINK_DATA();
            // Covers indices 0, 1 and 2, because it starts at 0 with three entries. Its upper
            // bound is 1297.
            Digit_13.m_iStartNibble = 0;
            Digit_13.m_iCountOfNibbles = 3;
            Digit_13.m_Min = 0;
            Digit_13.m_Max = 1297;

            m_NibbleValidation.LinkNibbles(ref Digit_13);

            // Digit 4 - 6
            Common.Utility.NIBBLELINK_DATA Digit_46 = new Common.Utility.NIBBLELINK_DATA();
            // Picks up where the first group ends, at index 3, and covers indices 3 to 5 up to
            // 597. The two groups do not overlap.
            Digit_46.m_iStartNibble = 3;
            Digit_46.m_iCountOfNibbles = 3;
            Digit_46.m_Min = 0;
            Digit_46.m_Max = 597;

            m_NibbleValidation.LinkNibbles(ref Digit_46);
        }
    }
}
