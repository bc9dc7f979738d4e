using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    /// <summary>
    /// Address format with per-digit masks only; digits past m_uiDigits are closed afterwards.
    /// </summary>
    public class Ci8Gradual : Grad
    {
        public Ci8Gradual(IDeviceProperty devprop)
            : base(devprop)
        {
        }

        /// <summary>
        /// Masks are set for all eight nibbles first, and unused nibbles are cleared after, so this
        /// order must be kept.
        /// </summary>
        public override void CreatePattern()
        {
            uint uiNibbleMax = 8;
            uint i = 0;

            // first nibble
            m_NibbleValidation[0] = 0x00FF;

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

            // eighth nibble
            m_NibbleValidation[7] = 0x03FF;


            // fill array with 0 if not all nibbles are used
            // Max. Digit is 8
            for (i = m_uiDigits; i < uiNibbleMax; i++)
            {
                // Runs from m_uiDigits upward; with m_uiDigits at 8 or more the loop does nothing.
                m_NibbleValidation[i] = 0x0000;
            }
        }
    }
}
