/*
 * Writes a fixed pattern in which index 1 gets 0x0003 and the other seven indices get 0x03FF. When
 * the device has at least two digits, it also links indices 0 and 1 so the pair is held to 0
 * through 21. The entry values ignore m_uiDigits; only the link is conditional.
 */
using Common;
using TCE.ICore.Interfaces;


namespace Data.Gradual
{
    public class Co16Gradual : Grad
    {
        public Co16Gradual(IDeviceProperty devprop)
            : base(devprop)
        {
        }

        public override void CreatePattern()
        {
            uint uiNibbleMax = 8;
            uint i = 0;

            // fill array with 0
            // Digit 1 - 4 
            for (i = 0; i < uiNibbleMax; i++)
            {
                m_NibbleValidation[i] = 0x0000;
            }


            // first nibble
            m_NibbleValidation[0] = 0x03FF;

            // second nibble
            m_NibbleValidation[1] = 0x0003;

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

            // The link spans two indices, so devices with fewer than two digits get no link. The
            // fixed values above are still written.
            if (m_uiDigits >= 2)
            {
                // Digit 1 - 2
                Common.Utility.NIBBLELINK_DATA Digit_12 = new Common.Utility.NIBBLELINK_DATA();
                // Starts at index 0 and covers two entries, 0 and 1, capped at 21. This is the
                // same cap CaBGradual uses for its first pair.
                Digit_12.m_iStartNibble = 0;
                Digit_12.m_iCountOfNibbles = 2;
                Digit_12.m_Min = 0;
                Digit_12.m_Max = 21;

                m_NibbleValidation.LinkNibbles(ref Digit_12);
            }
        }
    }
}
