/*
 * Builds a fixed pattern with 0x03FF at indices 0–2, 0x0003 at index 3, and 0x00FF at indices 4–7.
 * When the device has five or more digits, it also links the first four indices into one group
 * limited to the range 1 through 4132. The values are written the same way for every digit count.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class Cy1024Gradual : Grad
    {
        public Cy1024Gradual(IDeviceProperty devprop)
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
            m_NibbleValidation[3] = 0x0003;

            // fifth nibble
            m_NibbleValidation[4] = 0x00FF;

            // sixth nibble
            m_NibbleValidation[5] = 0x00FF;

            // seventh nibble
            m_NibbleValidation[6] = 0x00FF;

            // eighth nibble
            m_NibbleValidation[7] = 0x00FF;

            // The link is added only when m_uiDigits reaches 5. With four digits or fewer, the
            // first four indices stay unlinked.
            if (m_uiDigits >= 5)
            {
                Common.Utility.NIBBLELINK_DATA Digit_12 = new Common.Utility.NIBBLELINK_DATA();
                Digit_12.m_iStartNibble = 0;
                Digit_12.m_iCountOfNibbles = 4;
                // This group has a lower bound of 1, not 0, so its range is 1 through 4132.
                Digit_12.m_Min = 1;
                Digit_12.m_Max = 4132;

                m_NibbleValidation.LinkNibbles(ref Digit_12);
            }
        }
    }
}
