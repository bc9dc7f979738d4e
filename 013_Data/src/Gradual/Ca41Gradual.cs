/*
 * Gives this type a fixed pattern in which entry 1 gets 0x001F and the other seven entries get
 * 0x03FF. It then splits the eight entries into three linked groups, each with its own range:
 * entries 0–1 take 0 to 64, entries 2–4 take 0 to 2457, and entries 5–7 take 0 to 2457. The groups
 * touch every entry once. m_uiDigits is not read, so the links are added even for devices with
 * fewer digits.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class Ca41Gradual : Grad
    {

        public Ca41Gradual(IDeviceProperty devprop)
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
                // Every entry is overwritten right after this loop, so the zero fill only sets a
                // known starting state.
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
            m_NibbleValidation[4] = 0x03FF;

            // sixth nibble
            m_NibbleValidation[5] = 0x03FF;

            // seventh nibble
            m_NibbleValidation[6] = 0x03FF;

            // eighth nibble
            m_NibbleValidation[7] = 0x03FF;


            // Digit 1 - 2
            Common.Utility.NIBBLELINK_DATA Digit_12 = new Common.Utility.NIBBLELINK_DATA();
            // The first group starts at index 0 and spans two entries, so it joins entries 0 and
            // 1.
            Digit_12.m_iStartNibble = 0;
            Digit_12.m_iCountOfNibbles = 2;
            Digit_12.m_Min = 0;
            Digit_12.m_Max = 64;

            m_NibbleValidation.LinkNibbles(ref Digit_12);


            // Digit 3 - 5
            Common.Utility.NIBBLELINK_DATA Digit_35 = new Common.Utility.NIBBLELINK_DATA();
            // The second group starts at index 2 and spans three entries, so it covers indices 2,
            // 3 and 4.
            Digit_35.m_iStartNibble = 2;
            Digit_35.m_iCountOfNibbles = 3;
            Digit_35.m_Min = 0;
            Digit_35.m_Max = 2457;

            m_NibbleValidation.LinkNibbles(ref Digit_35);

            // Digit 6 - 8
            Common.Utility.NIBBLELINK_DATA Digit_68 = new Common.Utility.NIBBLELINK_DATA();
            // The third group starts at index 5 with a count of 3, so it covers indices 5 to 7 and
            // ends on the last entry.
            Digit_68.m_iStartNibble = 5;
            Digit_68.m_iCountOfNibbles = 3;
            Digit_68.m_Min = 0;
            Digit_68.m_Max = 2457;

            m_NibbleValidation.LinkNibbles(ref Digit_68);
        }
    }
}
