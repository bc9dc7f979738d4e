/*
 * Supplies the Cyrillic key code list: the constructor sets the inherited
 * blankLabelArrForSelectedLanguage to just two codes, 0x98 and 0xA0.
 */
namespace WindOINV3.Common.KeyBrowserDataClasses
{
    public class CyrillicKeyBrowserKeyCodes : KeyBrowserKeyCodes
    {
        public CyrillicKeyBrowserKeyCodes()
        {
            blankLabelArrForSelectedLanguage = new KEYCODE[]
            {
                new KEYCODE(){keyCode = 0x98},
                new KEYCODE(){keyCode = 0xA0},
            };
        }
    }
}
