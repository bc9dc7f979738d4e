/*
 * Sets fixed values for indices 0 through 4 and then clears every index from m_uiDigits up to 7.
 * The second step also undoes fixed values beyond the digit count. It then adds up to two pair
 * links: indices 0–1 with range 1 to 100 when there are at least two digits, and indices 2–3 with
 * range 2 to 22 when there are at least four. The link checks and the clearing together tie this
 * pattern to m_uiDigits.
 */
using Common;
using TCE.ICore.Interfaces;
namespace Data.Gradual
{
    public class CyB64Gradual : Grad
    {
        public CyB64Gradual(IDeviceProperty devprop)
            : base(devprop)
        {
        }

        public override void CreatePattern()
        {
            uint  uiNibbleMax = 8;
            uint i;


            // first nibble
            m_NibbleValidation[0] = 0x03FF;

            // second nibble
            m_NibbleValidation[1] = 0x07FF;

            // third nibble
            m_NibbleValidation[2] = 0x03FF;

            // forth nibble
            m_NibbleValidation[3] = 0x0003;

            // fifth nibble
            m_NibbleValidation[4] = 0x00FF;



            // fill array with 0 if not all nibbles are used
            // Max. Digit is 8
            for (i = m_uiDigits; i < uiNibbleMax; i++)
            {
                // Runs after the fixed assignments, so it clears them again where they lie past
                // the digit count. With m_uiDigits of 3, indices 3 and 4 lose their values and
                // only 0 to 2 keep theirs. When m_uiDigits is 8 or more, the loop does not run.
                m_NibbleValidation[i] = 0x0000;
            }


            // The first pair link needs indices 0 and 1, so it is added only when at least two
            // digits exist.
            if (m_uiDigits >= 2)
            {
                // Digit 1 - 2
                Common.Utility.NIBBLELINK_DATA Digit_12 = new Common.Utility.NIBBLELINK_DATA();
                Digit_12.m_iStartNibble = 0;
                Digit_12.m_iCountOfNibbles = 2;
                Digit_12.m_Min = 1;
                Digit_12.m_Max = 100;

                m_NibbleValidation.LinkNibbles(ref Digit_12);
            }


            // The second pair covers indices 2 and 3, so it needs m_uiDigits of at least 4. A
            // three-digit device gets only the first link.
            if (m_uiDigits >= 4)
            {
                // Digit 3 - 4
                Common.Utility.NIBBLELINK_DATA Digit_34 = new Common.Utility.NIBBLELINK_DATA();
                Digit_34.m_iStartNibble = 2;
                Digit_34.m_iCountOfNibbles = 2;
                // This group's lower bound is 2, not 0 or 1, so the pair is held to the range 2
                // through 22.
                Digit_34.m_Min = 2;
                Digit_34.m_Max = 22;

                m_NibbleValidation.LinkNibbles(ref Digit_34);

            }
        }
    }
}
