/*
 * Produces a fixed validation pattern with no linked groups: 0xFFFF at index 0 and 0x03FF at
 * indices 1 through 7. m_uiDigits is not read, so all eight entries are filled no matter how many
 * digits the device has.
 */
using Common;
using TCE.ICore.Interfaces;
namespace Data.Gradual
{
    public class CfB16Gradual : Grad
    {
        public CfB16Gradual(IDeviceProperty devprop)
            : base(devprop)
        {
        }

        /// <summary>
        /// Only the first entry differs from the rest, getting the wider 0xFFFF value.
        /// </summary>
        public override void CreatePattern()
        {
            uint uiNibbleMax = 8;
            uint i = 0;

            // fill array with 0
            // Digit 1 - 8 
            for (i = 0; i < uiNibbleMax; i++)
            {
                // Every entry is assigned again right after this loop, so the cleared values never
                // survive. The loop only gives a defined start.
                m_NibbleValidation[i] = 0x0000;
            }

            // first nibble
            m_NibbleValidation[0] = 0xFFFF;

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
        }
    }
}
