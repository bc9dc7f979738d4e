/*
 * Produces a fixed pattern with no links: 0x00FF at index 0 and 0xFFFF at indices 1 through 7. The
 * digit count is never consulted, so all eight entries are set for every instance.
 */
using Common;
using TCE.ICore.Interfaces;
namespace Data.Gradual
{
     public class ChW8Gradual: Grad
    {
        public ChW8Gradual(IDeviceProperty devprop)
            : base(devprop)
        {
        }

        /// <summary>
        /// Unlike the types that use m_uiDigits, this always writes the full eight-entry pattern.
        /// </summary>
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
            m_NibbleValidation[0] = 0x00FF;

            // second nibble
            m_NibbleValidation[1] = 0xFFFF;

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
        }
    }
}
