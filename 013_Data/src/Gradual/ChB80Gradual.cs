/*
 * Builds a validation pattern in which index 1 gets 0x00FF and every other index gets 0xFFFF. When
 * the device has at least two digits, indices 0 and 1 are then linked and limited together to the
 * range 0 through 127. The eight entries are written the same way whatever m_uiDigits is; only the
 * link depends on it.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class ChB80Gradual : Grad
    {
        public ChB80Gradual(IDeviceProperty devprop)
            : base(devprop)
        {
        }

        public override void CreatePattern()
        {
            uint i = 0, uiNibbleMax = 8;

            // fill array with 0
            // Digit 1 - 8 
            for (i = 0; i < uiNibbleMax; i++)
            {
                m_NibbleValidation[i] = 0x0000;
            }

            // first nibble
            m_NibbleValidation[0] = 0xFFFF;

            // second nibble
            m_NibbleValidation[1] = 0x00FF;

            // third nibble
            m_NibbleValidation[2] = 0xFFFF;

            // forth nibble
            m_NibbleValidation[3] = 0xFFFF;

            // fifth nibble
            m_NibbleValidation[4] = 0xFFFF;

            // sixth nibble
            m_NibbleValidation[5] = 0xFFFF;

            // seventh nibble
            m_NibbleValidation[6] = 0xFFFF;

            // eighth nibble
            m_NibbleValidation[7] = 0xFFFF;

            // The link spans indices 0 and 1, so it is added only when m_uiDigits is at least 2.
            // With one digit, the pattern is left without any link.
            if (m_uiDigits >= 2)
            {

                // Digit 1 - 2
                Common.Utility.NIBBLELINK_DATA Digit_12 = new Common.Utility.NIBBLELINK_DATA();
                // A start of 0 and a count of 2 make this record span the first two indices, with
                // an upper bound of 127.
                Digit_12.m_iStartNibble = 0;
                Digit_12.m_iCountOfNibbles = 2;
                Digit_12.m_Min = 0;
                Digit_12.m_Max = 127;

                m_NibbleValidation.LinkNibbles(ref Digit_12);
            }
        }
    }
}
