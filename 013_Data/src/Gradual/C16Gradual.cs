/*
 * Fills the validation pattern for this gradual type. All eight entries of m_NibbleValidation are
 * zeroed, then the first m_uiDigits entries become 0xFFFF.
 */
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class C16Gradual : Grad
    {
        public C16Gradual(IDeviceProperty devprop)
            : base(devprop)
        {
        }

        public override void CreatePattern()
        {
            uint uiNibbleMax = 8;
            uint i = 0;

            // fill array with 0
            // Digit 1 - 4 
            for (i = 0; i < uiNibbleMax; i++)
            {
                m_NibbleValidation[i] = 0x0000;
            }

            // Runs after the zero fill, so every entry at or past m_uiDigits ends as zero even if
            // an earlier call had set it.
            for (i = 0; i < m_uiDigits; i++)
            {
                m_NibbleValidation[i] = 0xFFFF;
            }
        }
    }
}
