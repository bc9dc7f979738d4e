/*
 * Fills a fixed validation pattern with no linked groups: entry 1 gets 0x0003 and the other seven
 * entries get 0x00FF. m_uiDigits is never read, so every instance gets the same eight values
 * whatever its digit count.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class Ca8Gradual : Grad
    {

        public Ca8Gradual(IDeviceProperty devprop)
            : base(devprop)
        {
        }

        /// <summary>
        /// Sets all eight entries whether or not the device uses that many digits.
        /// </summary>
        public override void CreatePattern()
        {
            uint uiNibbleMax = 8;
            uint i = 0;

            // fill array with 0
            // Digit 1 - 8 
            for (i = 0; i < uiNibbleMax; i++)
            {
                // The zero fill is fully overwritten by the assignments that follow. It only
                // guarantees a defined start before they run.
                m_NibbleValidation[i] = 0x0000;
            }

            // first nibble
            m_NibbleValidation[0] = 0x00FF;

            // second nibble
            m_NibbleValidation[1] = 0x0003;

            // third nibble
            m_NibbleValidation[2] = 0x00FF;

            // forth nibble
            m_NibbleValidation[3] = 0x00FF;

            // fifth nibble
            m_NibbleValidation[4] = 0x00FF;

            // sixth nibble
            m_NibbleValidation[5] = 0x00FF;

            // seventh nibble
            m_NibbleValidation[6] = 0x00FF;

            // eighth nibble
            m_NibbleValidation[7] = 0x00FF;
        }
    }
}
