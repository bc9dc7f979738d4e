/*
 * Writes 0x0003 into index 0 and 0x03FF into indices 1 through 6, with no clearing step and no
 * links.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class Cw2Gradual : Grad
    {
        public Cw2Gradual(IDeviceProperty devprop)
            : base(devprop)
        {
        }

        /// <summary>
        /// Index 7 is never written here, so it keeps whatever value m_NibbleValidation already
        /// held before this call.
        /// </summary>
        public override void CreatePattern()
        {
            // first nibble
            m_NibbleValidation[0] = 0x0003;

            // second nibble
            m_NibbleValidation[1] = 0x03FF;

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
        }
    }
}
