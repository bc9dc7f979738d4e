/*
 * Builds a fixed pattern that varies by entry: entries 0 and 7 get small values, entries 3 and 6
 * get 0x0007, and the rest get 0x03FF. It then links two three-entry groups, 1–3 and 4–6, each
 * limited to 0 through 597. Entries 0 and 7 stay outside any link. The digit count is not
 * consulted.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class CaDWGradual: Grad
    {
        public CaDWGradual(IDeviceProperty devprop)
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
            m_NibbleValidation[0] = 0x0003;

            // second nibble
            m_NibbleValidation[1] = 0x03FF;

            // third nibble
            m_NibbleValidation[2] = 0x03FF;

            // forth nibble
            m_NibbleValidation[3] = 0x0007;

            // fifth nibble
            m_NibbleValidation[4] = 0x03FF;

            // sixth nibble
            m_NibbleValidation[5] = 0x03FF;

            // seventh nibble
            m_NibbleValidation[6] = 0x0007;

            // eighth nibble
            m_NibbleValidation[7] = 0x0001;

            // Digit 2 - 4
            Common.Utility.NIBBLELINK_DATA Digit_12 = new Common.Utility.NIBBLELINK_DATA();
            // Despite its name, Digit_12 holds the link for indices 1, 2 and 3, because it starts
            // at 1 with a count of 3.
            Digit_12.m_iStartNibble = 1;
            Digit_12.m_iCountOfNibbles = 3;
            Digit_12.m_Min = 0;
            Digit_12.m_Max = 597;

            m_NibbleValidation.LinkNibbles(ref Digit_12);

            // Digit 5 - 7
            Common.Utility.NIBBLELINK_DATA Digit_35 = new Common.Utility.NIBBLELINK_DATA();
            // Digit_35 starts at 4 with a count of 3, so it covers indices 4, 5 and 6. Index 7
            // stays unlinked.
            Digit_35.m_iStartNibble = 4;
            Digit_35.m_iCountOfNibbles = 3;
            Digit_35.m_Min = 0;
            Digit_35.m_Max = 597;

            m_NibbleValidation.LinkNibbles(ref Digit_35);
        }
    }
}
