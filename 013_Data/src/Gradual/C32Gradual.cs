/*
 * Builds a fixed pattern that does not depend on the digit count. After a zero fill, the even
 * entries get 0x03FF and the odd entries get 0x000F. The entries are then linked in pairs, each
 * pair limited to the range 0 to 49 through LinkNibbles.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class C32Gradual : Grad
    {
        public C32Gradual(IDeviceProperty devprop)
            : base(devprop)
        {
        }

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
            m_NibbleValidation[0] = 0x03FF;

            // second nibble
            m_NibbleValidation[1] = 0x000F;

            // third nibble
            m_NibbleValidation[2] = 0x03FF;

            // forth nibble
            m_NibbleValidation[3] = 0x000F;

            // fifth nibble
            m_NibbleValidation[4] = 0x03FF;

            // sixth nibble
            m_NibbleValidation[5] = 0x000F;

            // seventh nibble
            m_NibbleValidation[6] = 0x03FF;
            
            // eighth nibble
            m_NibbleValidation[7] = 0x000F;

            // Steps by two, so i takes the values 0, 2, 4 and 6. This gives four links covering
            // entries 0–1, 2–3, 4–5 and 6–7, with no overlap and no entry left out.
            for (i = 0; i < uiNibbleMax; i = (uint)(i + 2))
            {
                    Common.Utility.NIBBLELINK_DATA ND = new Common.Utility.NIBBLELINK_DATA();
                    ND.m_iCountOfNibbles = 2;
                    ND.m_Min = 0;
                    ND.m_Max = 49;
                    // Each pass builds a new link record, so each LinkNibbles call gets its own
                    // start index.
                    ND.m_iStartNibble = (int)i;

                    m_NibbleValidation.LinkNibbles(ref ND);
            }
        }
    }
}
