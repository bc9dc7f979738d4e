/*
 * Supplies the Japanese key code list, the largest of the key browser lists: the constructor
 * replaces the inherited blankLabelArrForSelectedLanguage with a new array of 65 KEYCODE entries.
 * Like the other language classes it only fills in data and adds no behaviour of its own, so any
 * change to which codes are listed belongs in the array initializer below.
 */
namespace WindOINV3.Common.KeyBrowserDataClasses
{
    public class JapaneseKeyBrowserKeyCodes : KeyBrowserKeyCodes
    {
        /// <summary>
        /// The constructor runs for each new instance and allocates a fresh array every time, so
        /// separate instances never share one list object.
        /// </summary>
        public JapaneseKeyBrowserKeyCodes()
        {
            // The list is two ascending runs with a gap between them: 0x80 through 0xA0 (0xA0 -
            // 0x80 + 1 = 33 codes, the same run as in the European list) and 0xE0 through 0xFF
            // (0xFF - 0xE0 + 1 = 32 codes), 65 in total. Codes 0xA1 to 0xDF are absent, and unlike
            // the European list there is no 0xAD. 0xFF is the highest value a single byte can
            // hold.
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
                new KEYCODE(){keyCode = 0xE0},
                new KEYCODE(){keyCode = 0xE1},
                new KEYCODE(){keyCode = 0xE2},
                new KEYCODE(){keyCode = 0xE3},
                new KEYCODE(){keyCode = 0xE4},
                new KEYCODE(){keyCode = 0xE5},
                new KEYCODE(){keyCode = 0xE6},
                new KEYCODE(){keyCode = 0xE7},
                new KEYCODE(){keyCode = 0xE8},
                new KEYCODE(){keyCode = 0xE9},
                new KEYCODE(){keyCode = 0xEA},
                new KEYCODE(){keyCode = 0xEB},
                new KEYCODE(){keyCode = 0xEC},
                new KEYCODE(){keyCode = 0xED},
                new KEYCODE(){keyCode = 0xEE},
                new KEYCODE(){keyCode = 0xEF},
                new KEYCODE(){keyCode = 0xF0},
                new KEYCODE(){keyCode = 0xF1},
                new KEYCODE(){keyCode = 0xF2},
                new KEYCODE(){keyCode = 0xF3},
                new KEYCODE(){keyCode = 0xF4},
                new KEYCODE(){keyCode = 0xF5},
                new KEYCODE(){keyCode = 0xF6},
                new KEYCODE(){keyCode = 0xF7},
                new KEYCODE(){keyCode = 0xF8},
                new KEYCODE(){keyCode = 0xF9},
                new KEYCODE(){keyCode = 0xFA},
                new KEYCODE(){keyCode = 0xFB},
                new KEYCODE(){keyCode = 0xFC},
                new KEYCODE(){keyCode = 0xFD},
                new KEYCODE(){keyCode = 0xFE},
                new KEYCODE(){keyCode = 0xFF},
            };
        }
    }
}
