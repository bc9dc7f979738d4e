/*
 * Fills indices 0–2 with 0x03FF, index 3 with 0x01FF, and indices 4–7 with 0x00FF. For devices
 * with at least five digits, it links indices 0 through 3 under a shared range of 1 to 33170.
 * Apart from the index 3 value and the upper bound, this repeats Cy4096Gradual.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class Cy8192Gradual : Grad
    {
        public Cy8192Gradual(IDeviceProperty devprop)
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

            // fourth nibble
            m_NibbleValidation[3] = 0x01FF;

            // fifth nibble
            m_NibbleValidation[4] = 0x00FF;

            // sixth nibble
            m_NibbleValidation[5] = 0x00FF;

            // seventh nibble
            m_NibbleValidation[6] = 0x00FF;

            // eighth nibble
            m_NibbleValidation[7] = 0x00FF;

            // Links the four indices starting at 0 only when m_uiDigits is 5 or more. The cap of
            // 33170 is one more than the 33169 used by CE8192Gradual.
            if (m_uiDigits >= 5)
            {
                Common.Utility.NIBBLELINK_DATA Digit_12 = new Common.Utility.NIBBLELINK_DATA();
                Digit_12.m_iStartNibble = 0;
                Digit_12.m_iCountOfNibbles = 4;
                Digit_12.m_Min = 1;
                Digit_12.m_Max = 33170;

                m_NibbleValidation.LinkNibbles(ref Digit_12);
            }
        }
    }
}
