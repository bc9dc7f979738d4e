/*
 * Prepares the validation pattern. It clears all eight m_NibbleValidation entries and then puts
 * 0x00FF into the first m_uiDigits of them, leaving the rest at zero.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class C8Gradual : Grad
    {
        public C8Gradual(IDeviceProperty devprop)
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

            // Must follow the zero fill. Otherwise, entries past m_uiDigits could keep values
            // written by an earlier call.
            for (i = 0; i < m_uiDigits; i++)
            {
                m_NibbleValidation[i] = 0x00FF;
            }
        }
    }
}
