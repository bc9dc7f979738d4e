/*
 * Clears all eight validation entries and then sets indices 0 through 6: 0x0003 at index 5 and
 * 0x00FF at the rest. Index 7 is never assigned after the clear, and no links are added. The
 * pattern is the same regardless of m_uiDigits.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class CsFR8Gradual : Grad
    {
        public CsFR8Gradual(IDeviceProperty devprop)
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
                // The clear matters here: index 7 is not assigned afterwards, so this loop is what
                // leaves it at zero.
                m_NibbleValidation[i] = 0x0000;
            }

            // first nibble
            m_NibbleValidation[0] = 0x00FF;

            // second nibble
            m_NibbleValidation[1] = 0x00FF;

            // third nibble
            m_NibbleValidation[2] = 0x00FF;

            // forth nibble
            m_NibbleValidation[3] = 0x00FF;

            // fifth nibble
            m_NibbleValidation[4] = 0x00FF;

            // sixth nibble
            m_NibbleValidation[5] = 0x0003;

            // seventh nibble
            m_NibbleValidation[6] = 0x00FF;
        }
    }
}
