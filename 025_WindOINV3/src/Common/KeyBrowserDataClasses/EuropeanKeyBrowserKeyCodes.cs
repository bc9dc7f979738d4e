/*
 * Supplies the European key code list: the constructor replaces the inherited
 * blankLabelArrForSelectedLanguage with a new array of 34 KEYCODE entries, written out one by one
 * with only keyCode set.
 */
namespace WindOINV3.Common.KeyBrowserDataClasses
{
    public class EuropeanKeyBrowserKeyCodes : KeyBrowserKeyCodes
    {
        public EuropeanKeyBrowserKeyCodes()
        {
            // Every value from 0x80 through 0xA0 inclusive is present (0xA0 - 0x80 + 1 = 33
            // entries), followed by the lone 0xAD, giving 34 in ascending order. The Japanese list
            // opens with the same 0x80 to 0xA0 run. The Baltic, Central European and Cyrillic
            // lists contain only some of its codes.
            blankLabelArrForSelectedLanguage = new KEYCODE[]
            {
                new KEYCODE(){keyCode = 0x80},
                new KEYCODE(){keyCode = 0x81},
                new KEYCODE(){keyCode = 0x82},
                new KEYCODE(){keyCode = 0x83},
                new KEYCODE(){keyCode = 0x84},
                new KEYCODE(){keyCode = 0x85},
                new KEYCODE(){keyCode = 0x86},
                new KEYCODE(){keyCode = 0x87},
                new KEYCODE(){keyCode = 0x88},
                new KEYCODE(){keyCode = 0x89},
                new KEYCODE(){keyCode = 0x8A},
                new KEYCODE(){keyCode = 0x8B},
                new KEYCODE(){keyCode = 0x8C},
                new KEYCODE(){keyCode = 0x8D},
                new KEYCODE(){keyCode = 0x8E},
                new KEYCODE(){keyCode = 0x8F},
                new KEYCODE(){keyCode = 0x90},
                new KEYCODE(){keyCode = 0x91},
                new KEYCODE(){keyCode = 0x92},
                new KEYCODE(){keyCode = 0x93},
                new KEYCODE(){keyCode = 0x94},
                new KEYCODE(){keyCode = 0x95},
                new KEYCODE(){keyCode = 0x96},
                new KEYCODE(){keyCode = 0x97},
                new KEYCODE(){keyCode = 0x98},
                new KEYCODE(){keyCode = 0x99},
                new KEYCODE(){keyCode = 0x9A},
                new KEYCODE(){keyCode = 0x9B},
                new KEYCODE(){keyCode = 0x9C},
                new KEYCODE(){keyCode = 0x9D},
                new KEYCODE(){keyCode = 0x9E},
                new KEYCODE(){keyCode = 0x9F},
                new KEYCODE(){keyCode = 0xA0},
                new KEYCODE(){keyCode = 0xAD},
            };
        }
    }
}
