/*
 * Builds a fixed eight-entry pattern in which entries 3 and 7 get 0x01FF and the rest get 0x03FF.
 * It then joins the entries into two groups of four, each limited to 0 through 33169. The digit
 * count plays no part, so the same pattern and links are made for every device.
 */
using Common;
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class CE8192Gradual : Grad
    {
        public CE8192Gradual(IDeviceProperty devprop)
            : base(devprop)
        {
        }

        public override void CreatePattern()
        {
            uint i = 0, uiNibbleMax = 8;

            // fill array with 0
            // Digit 1 - 8 
            for (i = 0; i < uiNibbleMax; i++)
            {
                m_NibbleValidation[i] = 0x0000;
            }

            // first nibble
            m_NibbleValidation[0] = 0x03FF;

            // second nibble
            m_NibbleValidation[1] = 0x03FF;

            // third nibble
            m_NibbleValidation[2] = 0x03FF;

            // forth nibble
            m_NibbleValidation[3] = 0x01FF;

            // fifth nibble
            m_NibbleValidation[4] = 0x03FF;

            // sixth nibble
            m_NibbleValidation[5] = 0x03FF;

            // seventh nibble
            m_NibbleValidation[6] = 0x03FF;

            // eighth nibble
            m_NibbleValidation[7] = 0x01FF;

            // Steps by four, so i is 0 and then 4. The first link covers entries 0 to 3 and the
            // second covers entries 4 to 7.
            for (i = 0; i < uiNibbleMax; i = (uint)(i + 4))
            {
                Common.Utility.NIBBLELINK_DATA ND = new Common.Utility.NIBBLELINK_DATA();
                ND.m_iCountOfNibbles = 4;
                ND.m_Min = 0;
                // Both groups share the same upper bound, so each four-entry group is limited to 0
                // through 33169 on its own.
                ND.m_Max = 33169;
                ND.m_iStartNibble = (int)i;

                m_NibbleValidation.LinkNibbles(ref ND);
            }
        }

    }
}
