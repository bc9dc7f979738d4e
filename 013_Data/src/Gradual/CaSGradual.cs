/*
 * Builds a fixed validation pattern: entry 1 gets 0x001F, entries 4 and 7 get 0x0007, and the rest
 * get 0x03FF. The eight entries are then joined into three linked groups. Indices 0–1 are limited
 * to 0 through 64, and indices 2–4 and 5–7 are each limited to 0 through 597. The groups cover
 * every index once, and m_uiDigits is not read.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class CaSGradual : Grad
    {
        public CaSGradual(IDeviceProperty devprop)
           : base(devprop)
        {
        }

        public override void CreatePattern()
        {
            uint uiNibbleMax = 8;
            uint i = 0;

            // fill array with 0
            for (i = 0; i < uiNibbleMax; i++)
            {
                m_NibbleValidation[i] = 0x0000;
            }

            // first nibble
            m_NibbleValidation[0] = 0x03FF;

            // second nibble
            m_NibbleValidation[1] = 0x001F;

            // third nibble
            m_NibbleValidation[2] = 0x03FF;

            // forth nibble
            m_NibbleValidation[3] = 0x03FF;

            // fifth nibble
            m_NibbleValidation[4] = 0x0007;

            // sixth nibble
            m_NibbleValidation[5] = 0x03FF;

            // seventh nibble
            m_NibbleValidation[6] = 0x03FF;

            // eighth nibble
            m_NibbleValidation[7] = 0x0007;


            // Digit 1 - 2
            Common.Utility.NIBBLELINK_DATA Digit_12 = new Common.Utility.NIBBLELINK_DATA();
            // The first group covers indices 0 and 1 with an upper bound of 64, the same bound
            // Ca41Gradual uses for this pair.
            Digit_12.m_iStartNibble = 0;
            Digit_12.m_iCountOfNibbles = 2;
            Digit_12.m_Min = 0;
            Digit_12.m_Max = 64;

            m_NibbleValidation.LinkNibbles(ref Digit_12);

            // Digit 3 - 5
            Common.Utility.NIBBLELINK_DATA Digit_35 = new Common.Utility.NIBBLELINK_DATA();
            // This three-entry group runs from index 2 to 4. Its maximum of 597 is smaller than
            // the 2457 used for the same span in Ca41Gradual.
            Digit_35.m_iStartNibble = 2;
            Digit_35.m_iCountOfNibbles = 3;
            Digit_35.m_Min = 0;
            Digit_35.m_Max = 597;

            m_NibbleValidation.LinkNibbles(ref Digit_35);

            // Digit 6 - 8
            Common.Utility.NIBBLELINK_DATA Digit_68 = new Common.Utility.NIBBLELINK_DATA();
            // Index 5 plus a count of 3 takes this group to index 7, the final entry, with the
            // same 0–597 range as the group before it.
            Digit_68.m_iStartNibble = 5;
            Digit_68.m_iCountOfNibbles = 3;
            Digit_68.m_Min = 0;
            Digit_68.m_Max = 597;

            m_NibbleValidation.LinkNibbles(ref Digit_68);
        }
    }
}
