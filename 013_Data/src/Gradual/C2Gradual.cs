/*
 * Sets up the validation pattern by zeroing all eight m_NibbleValidation entries and then writing
 * 0x0003 into each of the first m_uiDigits entries.
 */
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class C2Gradual : Grad
    {
        public C2Gradual(IDeviceProperty devprop)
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

            // With m_uiDigits of 2, entries 0 and 1 get 0x0003 and entries 2 to 7 keep the zero
            // from the first loop.
            for (i = 0; i < m_uiDigits; i++)
            {
                m_NibbleValidation[i] = 0x0003;
            }
        }
    }
}
