/*
 * Supplies the Central European key code list by replacing the inherited
 * blankLabelArrForSelectedLanguage with a new array of six KEYCODE entries.
 */
namespace WindOINV3.Common.KeyBrowserDataClasses
{
    public class CentralEuropeanKeyBrowserKeyCodes : KeyBrowserKeyCodes
    {
        public CentralEuropeanKeyBrowserKeyCodes()
        {
            // The codes are ascending, from 0x81 to 0xA0, and every one of them also appears in
            // the Baltic list.
            blankLabelArrForSelectedLanguage = new KEYCODE[]
            {
                new KEYCODE(){keyCode = 0x81},
                new KEYCODE(){keyCode = 0x83},
                new KEYCODE(){keyCode = 0x88},
                new KEYCODE(){keyCode = 0x90},
                new KEYCODE(){keyCode = 0x98},
                new KEYCODE(){keyCode = 0xA0},
            };
        }
    }
}
