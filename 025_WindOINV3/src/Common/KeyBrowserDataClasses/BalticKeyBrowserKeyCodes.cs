/*
 * Supplies the Baltic key code list: the constructor replaces the inherited
 * blankLabelArrForSelectedLanguage with a new array of 13 KEYCODE entries, each setting only
 * keyCode.
 */
namespace WindOINV3.Common.KeyBrowserDataClasses
{
    public class BalticKeyBrowserKeyCodes : KeyBrowserKeyCodes
    {
        public BalticKeyBrowserKeyCodes()
        {
            // The codes run from 0x81 to 0xA5 in ascending order with no repeats, and each new
            // instance builds its own array.
            blankLabelArrForSelectedLanguage = new KEYCODE[]
            {
                new KEYCODE(){keyCode = 0x81},
                new KEYCODE(){keyCode = 0x83},
                new KEYCODE(){keyCode = 0x88},
                new KEYCODE(){keyCode = 0x8A},
                new KEYCODE(){keyCode = 0x8C},
                new KEYCODE(){keyCode = 0x90},
                new KEYCODE(){keyCode = 0x98},
                new KEYCODE(){keyCode = 0x9A},
                new KEYCODE(){keyCode = 0x9C},
                new KEYCODE(){keyCode = 0x9F},
                new KEYCODE(){keyCode = 0xA0},
                new KEYCODE(){keyCode = 0xA1},
                new KEYCODE(){keyCode = 0xA5},
            };
        }
    }
}
