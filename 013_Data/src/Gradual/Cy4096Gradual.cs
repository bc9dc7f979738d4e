/*
 * Sets 0x03FF at indices 0–2, 0x001F at index 3, and 0x00FF at indices 4–7, regardless of digit
 * count. When m_uiDigits is at least 5, it links indices 0 to 3 as one group ranging from 1 to
 * 16534. It follows Cy1024Gradual, differing only in the index 3 mask and the group's maximum.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class Cy4096Gradual : Grad
    {
        public Cy4096Gradual(IDeviceProperty devprop)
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
            m_NibbleValidation[0] = 0x03FF;

            // second nibble
            m_NibbleValidation[1] = 0x03FF;

            // third nibble
            m_NibbleValidation[2] = 0x03FF;

            // forth nibble
            m_NibbleValidation[3] = 0x001F;

            // fifth nibble
            m_NibbleValidation[4] = 0x00FF;

            // sixth nibble
            m_NibbleValidation[5] = 0x00FF;

            // seventh nibble
            m_NibbleValidation[6] = 0x00FF;

            // eighth nibble
            m_NibbleValidation[7] = 0x00FF;

            // As in Cy1024Gradual, this four-index link over indices 0–3 is added only for devices
            // with five or more digits, with a minimum of 1.
            if (m_uiDigits >= 5)
            {
                Common.Utility.NIBBLELINK_DATA Digit_12 = new Common.Utility.NIBBLELINK_DATA();
                Digit_12.m_iStartNibble = 0;
                Digit_12.m_iCountOfNibbles = 4;
                Digit_12.m_Min = 1;
                Digit_12.m_Max = 16534;

                m_NibbleValidation.LinkNibbles(ref Digit_12);
            }
        }
    }
}
