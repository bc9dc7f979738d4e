/*
 * Sets indices 0 and 1 to 0x03FF and indices 2 through 7 to 0xFFFF, independent of the digit
 * count. If m_uiDigits is 2 or more, it also links the first two indices so they are limited
 * together to 0 through 149. This is the same shape as ChB80Gradual, with different masks and a
 * different cap.
 */
using Common;
using TCE.ICore.Interfaces;
namespace Data.Gradual
{
    public class ChB96Gradual : Grad
    {
        public ChB96Gradual(IDeviceProperty devprop)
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

            // Adds the two-index link only when at least two digits exist. For a one-digit device,
            // the pattern has no link at all.
            if (m_uiDigits >= 2)
            {
                // Digit 1 - 2
                Common.Utility.NIBBLELINK_DATA Digit_12 = new Common.Utility.NIBBLELINK_DATA();
                // Starting at index 0 with a count of 2, this record covers indices 0 and 1 and is
                // capped at 149.
                Digit_12.m_iStartNibble = 0;
                Digit_12.m_iCountOfNibbles = 2;
                Digit_12.m_Min = 0;
                Digit_12.m_Max = 149;

                m_NibbleValidation.LinkNibbles(ref Digit_12);
            }
        }
    }
}
