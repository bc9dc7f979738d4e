/*
 * Builds the digit validation pattern for this gradual type. All eight entries of
 * m_NibbleValidation are cleared first, and then only the first m_uiDigits entries are set to
 * 0x03FF.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class C10Gradual : Grad
    {
        public C10Gradual(IDeviceProperty devprop)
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

            // Only indices below m_uiDigits are written. With m_uiDigits of 3, entries 0 to 2 hold
            // 0x03FF and 3 to 7 stay zero; with 0, the whole pattern stays zero.
            for (i = 0; i < m_uiDigits; i++)
            {
                m_NibbleValidation[i] = 0x03FF;
            }
        }
    }
}
