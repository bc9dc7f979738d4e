/*
 * Writes a fixed pattern that does not depend on m_uiDigits: 0x03FF at indices 0, 1, 3 and 4,
 * 0x0007 at 2 and 5, and 0x0001 at 6 and 7. Two linked three-entry groups follow, 0–2 and 3–5,
 * each capped at 597. Indices 6 and 7 belong to no group.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class CaWGradual : Grad
    {
        public CaWGradual(IDeviceProperty devprop)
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
            m_NibbleValidation[2] = 0x0007;

            // forth nibble
            m_NibbleValidation[3] = 0x03FF;

            // fifth nibble
            m_NibbleValidation[4] = 0x03FF;

            // sixth nibble
            m_NibbleValidation[5] = 0x0007;

            // seventh nibble
            m_NibbleValidation[6] = 0x0001;

            // eighth nibble
            m_NibbleValidation[7] = 0x0001;


            // Digit 1 - 3
            Common.Utility.NIBBLELINK_DATA Digit_12 = new Common.Utility.NIBBLELINK_DATA();
            // Starting at 0 with three entries, this record links indices 0, 1 and 2, which the
            // comment above calls digits 1 to 3.
            Digit_12.m_iStartNibble = 0;
            Digit_12.m_iCountOfNibbles = 3;
            Digit_12.m_Min = 0;
            Digit_12.m_Max = 597;

            m_NibbleValidation.LinkNibbles(ref Digit_12);

            // Digit 4 - 6
            Common.Utility.NIBBLELINK_DATA Digit_35 = new Common.Utility.NIBBLELINK_DATA();
            // Digit_35 actually covers indices 3 to 5, because it starts at 3 and spans three
            // entries. It shares the 0–597 range of the first group.
            Digit_35.m_iStartNibble = 3;
            Digit_35.m_iCountOfNibbles = 3;
            Digit_35.m_Min = 0;
            Digit_35.m_Max = 597;

            m_NibbleValidation.LinkNibbles(ref Digit_35);
        }
    }
}
