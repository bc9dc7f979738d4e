/*
 * Builds a fixed pattern in which index 4 gets 0x00FF, index 7 gets 0x003F, and the rest get
 * 0x03FF. It then adds two links: a five-entry group over indices 0–4 limited to 0 through 415027,
 * and a three-entry group over indices 3–5 limited to 0 through 1299. m_uiDigits is never read.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class CsDBWEGradual : Grad
    {
        public CsDBWEGradual(IDeviceProperty devprop)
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
            m_NibbleValidation[2] = 0x03FF;

            // forth nibble
            m_NibbleValidation[3] = 0x03FF;

            // fifth nibble
            m_NibbleValidation[4] = 0x00FF;

            // sixth nibble
            m_NibbleValidation[5] = 0x03FF;

            // seventh nibble
            m_NibbleValidation[6] = 0x03FF;

            // eighth nibble
            m_NibbleValidation[7] = 0x003F;

            // Digit 1 - 5
             Common.Utility.NIBBLELINK_DATA Digit_15 = new Common.Utility.NIBBLELINK_DATA();
            // This group starts at 0 and spans five entries, so it covers indices 0 to 4 with a
            // maximum of 415027.
            Digit_15.m_iStartNibble = 0;
            Digit_15.m_iCountOfNibbles = 5;
            Digit_15.m_Min = 0;
            Digit_15.m_Max = 415027;

            m_NibbleValidation.LinkNibbles(ref Digit_15);

            // Digit 4 - 6
            Common.Utility.NIBBLELINK_DATA Digit_46 = new Common.Utility.NIBBLELINK_DATA();
            // Starting at 3 with a count of 3, this group covers indices 3 to 5. It overlaps the
            // five-entry group on indices 3 and 4, so those two take part in both links.
            Digit_46.m_iStartNibble = 3;
            Digit_46.m_iCountOfNibbles = 3;
            Digit_46.m_Min = 0;
            Digit_46.m_Max = 1299;

            m_NibbleValidation.LinkNibbles(ref Digit_46);
        }
    }
}
