/*
 * Builds a per-language table of key labels for a fixed list of 337 key codes and answers lookups
 * between codes and labels. ArrKeyCodes holds the codes in a fixed order. Initialize walks that
 * order, fetches a label string for each position from the resource layer, then either blanks it
 * using blankLabelArrForSelectedLanguage or turns a hex-coded label into a character through the
 * chosen text encoding, and stores the result in KeyDataDictionary under the same position. The
 * blank list is empty here and protected, so a derived class can replace it. Initialize must run
 * before any lookup. The lookup methods then scan the dictionary linearly and return -1, an empty
 * string or false when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;


namespace WindOINV3.Common.KeyBrowserDataClasses

{
    /// <summary>
    /// Holds the code table and the label dictionary built from it. All lookup methods are virtual,
    /// so a language-specific subclass can override them as well as supplying its own blank list.
    /// </summary>
    public class KeyBrowserKeyCodes
    {
        #region Variable Declaration
        /// <summary>
        /// Wraps a single Int32 code. The same type is reused both for the static code table and
        /// for the per-language blank list, so both can be compared through their keyCode field.
        /// </summary>
        public struct KEYCODE
        {
            public Int32 keyCode;
        }

        /// <summary>
        /// Backing store for the KeyData property. Initialize and the lookup methods never touch
        /// it; they work only through KeyDataDictionary.
        /// </summary>
        private KeyData keyData;
        /// <summary>
        /// Keyed by the position 0 to 336 in ArrKeyCodes, not by key code. Initialize fills it, and
        /// it stays empty until then. It is a public mutable field, so entries added or removed
        /// from outside change what every lookup method returns.
        /// </summary>
        public Dictionary<int, KeyData> KeyDataDictionary = new Dictionary<int, KeyData>();

        /// <summary>
        /// The position of each entry matters. Initialize uses the same index both to read this
        /// array and to fetch the matching label from the resource dictionary, and that index
        /// becomes the KeyDataDictionary key. Inserting, removing or reordering an entry shifts
        /// every later label onto a different code. The declared size of 337 must match both the
        /// initializer count and the loop bound in Initialize.
        /// </summary>
        public static KEYCODE[] ArrKeyCodes = new KEYCODE[337]
        {
            new KEYCODE(){keyCode=0xFE11},
            new KEYCODE(){keyCode=0xFE12},
            new KEYCODE(){keyCode=0xFE13},
            new KEYCODE(){keyCode=0xFE16},
            new KEYCODE(){keyCode=0xFE18},
            new KEYCODE(){keyCode=0xFE22},
            new KEYCODE(){keyCode=0xFE23},
            new KEYCODE(){keyCode=0xFE14},
            new KEYCODE(){keyCode=0xFE15},
            new KEYCODE(){keyCode=0xFE1A},
            new KEYCODE(){keyCode=0xFE07},
            new KEYCODE(){keyCode=0xFE08},
            new KEYCODE(){keyCode=0xFE1E},
            new KEYCODE(){keyCode=0xFE1F},
            new KEYCODE(){keyCode=0xFFC0},
            new KEYCODE(){keyCode=0xFFC1},
            new KEYCODE(){keyCode=0xFFC2},
            new KEYCODE(){keyCode=0xFFC3},
            new KEYCODE(){keyCode=0xFFC4},
            new KEYCODE(){keyCode=0x30},
            new KEYCODE(){keyCode=0x31},
            new KEYCODE(){keyCode=0x32},
            new KEYCODE(){keyCode=0x33},
            new KEYCODE(){keyCode=0x34},
            new KEYCODE(){keyCode=0x35},
            new KEYCODE(){keyCode=0x36},
            new KEYCODE(){keyCode=0x37},
            new KEYCODE(){keyCode=0x38},
            new KEYCODE(){keyCode=0x39},
            new KEYCODE(){keyCode=0x41},
            new KEYCODE(){keyCode=0x42},
            new KEYCODE(){keyCode=0x43},
            new KEYCODE(){keyCode=0x44},
            new KEYCODE(){keyCode=0x45},
            new KEYCODE(){keyCode=0x46},
            new KEYCODE(){keyCode=0x47},
            new KEYCODE(){keyCode=0x48},
            new KEYCODE(){keyCode=0x49},
            new KEYCODE(){keyCode=0x4A},
            new KEYCODE(){keyCode=0x4B},
            new KEYCODE(){keyCode=0x4C},
            new KEYCODE(){keyCode=0x4D},
            new KEYCODE(){keyCode=0x4E},
            new KEYCODE(){keyCode=0x4F},
            new KEYCODE(){keyCode=0x50},
            new KEYCODE(){keyCode=0x51},
            new KEYCODE(){keyCode=0x52},
            new KEYCODE(){keyCode=0x53},
            new KEYCODE(){keyCode=0x54},
            new KEYCODE(){keyCode=0x55},
            new KEYCODE(){keyCode=0x56},
            new KEYCODE(){keyCode=0x57},
            new KEYCODE(){keyCode=0x58},
            new KEYCODE(){keyCode=0x59},
            new KEYCODE(){keyCode=0x5A},
            new KEYCODE(){keyCode=0x61},
            new KEYCODE(){keyCode=0x62},
            new KEYCODE(){keyCode=0x63},
            new KEYCODE(){keyCode=0x64},
            new KEYCODE(){keyCode=0x65},
            new KEYCODE(){keyCode=0x66},
            new KEYCODE(){keyCode=0x67},
            new KEYCODE(){keyCode=0x68},
            new KEYCODE(){keyCode=0x69},
            new KEYCODE(){keyCode=0x6A},
            new KEYCODE(){keyCode=0x6B},
            new KEYCODE(){keyCode=0x6C},
            new KEYCODE(){keyCode=0x6D},
            new KEYCODE(){keyCode=0x6E},
            new KEYCODE(){keyCode=0x6F},
            new KEYCODE(){keyCode=0x70},
            new KEYCODE(){keyCode=0x71},
            new KEYCODE(){keyCode=0x72},
            new KEYCODE(){keyCode=0x73},
            new KEYCODE(){keyCode=0x74},
            new KEYCODE(){keyCode=0x75},
            new KEYCODE(){keyCode=0x76},
            new KEYCODE(){keyCode=0x77},
            new KEYCODE(){keyCode=0x78},
            new KEYCODE(){keyCode=0x79},
            new KEYCODE(){keyCode=0x7A},
            new KEYCODE(){keyCode=0x21},
            new KEYCODE(){keyCode=0x22},
            new KEYCODE(){keyCode=0x23},
            new KEYCODE(){keyCode=0x24},
            new KEYCODE(){keyCode=0x25},
            new KEYCODE(){keyCode=0x26},
            new KEYCODE(){keyCode=0x27},
            new KEYCODE(){keyCode=0x28},
            new KEYCODE(){keyCode=0x29},
            new KEYCODE(){keyCode=0x2A},
            new KEYCODE(){keyCode=0x2B},
            new KEYCODE(){keyCode=0x2C},
            new KEYCODE(){keyCode=0x2D},
            new KEYCODE(){keyCode=0x2E},
            new KEYCODE(){keyCode=0x2F},
            new KEYCODE(){keyCode=0x3A},
            new KEYCODE(){keyCode=0x3B},
            new KEYCODE(){keyCode=0x3C},
            new KEYCODE(){keyCode=0x3D},
            new KEYCODE(){keyCode=0x3E},
            new KEYCODE(){keyCode=0x3F},
            new KEYCODE(){keyCode=0x40},
            new KEYCODE(){keyCode=0x5B},
            new KEYCODE(){keyCode=0x5C},
            new KEYCODE(){keyCode=0x5D},
            new KEYCODE(){keyCode=0x5E},
            new KEYCODE(){keyCode=0x5F},
            new KEYCODE(){keyCode=0x60},
            new KEYCODE(){keyCode=0x7B},
            new KEYCODE(){keyCode=0x7C},
            new KEYCODE(){keyCode=0x7D},
            new KEYCODE(){keyCode=0x7E},
            new KEYCODE(){keyCode=0xFF87},
            new KEYCODE(){keyCode=0xFF88},
            new KEYCODE(){keyCode=0xFF84},
            new KEYCODE(){keyCode=0xFF7F},
            new KEYCODE(){keyCode=0x0D},
            new KEYCODE(){keyCode=0x20},
            new KEYCODE(){keyCode=0xB1},
            new KEYCODE(){keyCode=0xB2},
            new KEYCODE(){keyCode=0xB3},
            new KEYCODE(){keyCode=0xB4},
            new KEYCODE(){keyCode=0xB5},
            new KEYCODE(){keyCode=0xB6},
            new KEYCODE(){keyCode=0xB7},
            new KEYCODE(){keyCode=0xB8},
            new KEYCODE(){keyCode=0xB9},
            new KEYCODE(){keyCode=0xBA},
            new KEYCODE(){keyCode=0xBB},
            new KEYCODE(){keyCode=0xBC},
            new KEYCODE(){keyCode=0xBD},
            new KEYCODE(){keyCode=0xBE},
            new KEYCODE(){keyCode=0xBF},
            new KEYCODE(){keyCode=0xC0},
            new KEYCODE(){keyCode=0xC1},
            new KEYCODE(){keyCode=0xC2},
            new KEYCODE(){keyCode=0xC3},
            new KEYCODE(){keyCode=0xC4},
            new KEYCODE(){keyCode=0xC5},
            new KEYCODE(){keyCode=0xC6},
            new KEYCODE(){keyCode=0xC7},
            new KEYCODE(){keyCode=0xC8},
            new KEYCODE(){keyCode=0xC9},
            new KEYCODE(){keyCode=0xCA},
            new KEYCODE(){keyCode=0xCB},
            new KEYCODE(){keyCode=0xCC},
            new KEYCODE(){keyCode=0xCD},
            new KEYCODE(){keyCode=0xCE},
            new KEYCODE(){keyCode=0xCF},
            new KEYCODE(){keyCode=0xD0},
            new KEYCODE(){keyCode=0xD1},
            new KEYCODE(){keyCode=0xD2},
            new KEYCODE(){keyCode=0xD3},
            new KEYCODE(){keyCode=0xD4},
            new KEYCODE(){keyCode=0xD5},
            new KEYCODE(){keyCode=0xD6},
            new KEYCODE(){keyCode=0xD7},
            new KEYCODE(){keyCode=0xD8},
            new KEYCODE(){keyCode=0xD9},
            new KEYCODE(){keyCode=0xDA},
            new KEYCODE(){keyCode=0xDB},
            new KEYCODE(){keyCode=0xDC},
            new KEYCODE(){keyCode=0xA6},
            new KEYCODE(){keyCode=0xDD},
            new KEYCODE(){keyCode=0xA7},
            new KEYCODE(){keyCode=0xA8},
            new KEYCODE(){keyCode=0xA9},
            new KEYCODE(){keyCode=0xAA},
            new KEYCODE(){keyCode=0xAB},
            new KEYCODE(){keyCode=0xAC},
            new KEYCODE(){keyCode=0xAD},
            new KEYCODE(){keyCode=0xAE},
            new KEYCODE(){keyCode=0xAF},
            new KEYCODE(){keyCode=0xDE},
            new KEYCODE(){keyCode=0xDF},
            new KEYCODE(){keyCode=0xB0},
            new KEYCODE(){keyCode=0xA1},
            new KEYCODE(){keyCode=0xA2},
            new KEYCODE(){keyCode=0xA3},
            new KEYCODE(){keyCode=0xA4},
            new KEYCODE(){keyCode=0xA5},
            new KEYCODE(){keyCode=0xFF81},
            new KEYCODE(){keyCode=0xFF80},
            new KEYCODE(){keyCode=0xFF85},
            new KEYCODE(){keyCode=0xFF86},
            new KEYCODE(){keyCode=0xFFF2},
            new KEYCODE(){keyCode=0xFFF3},
            new KEYCODE(){keyCode=0xFFB2},
            new KEYCODE(){keyCode=0xFFB3},
            new KEYCODE(){keyCode=0xFFB0},
            new KEYCODE(){keyCode=0xFFB4},
            new KEYCODE(){keyCode=0xFFB5},
            new KEYCODE(){keyCode=0xFFB6},
            new KEYCODE(){keyCode=0xFFB7},
            new KEYCODE(){keyCode=0xFFB8},
            new KEYCODE(){keyCode=0xFFB9},
            new KEYCODE(){keyCode=0x08},
            new KEYCODE(){keyCode=0xFF89},
            new KEYCODE(){keyCode=0xFFBA},
            new KEYCODE(){keyCode=0x80},
            new KEYCODE(){keyCode=0x81},
            new KEYCODE(){keyCode=0x82},
            new KEYCODE(){keyCode=0x83},
            new KEYCODE(){keyCode=0x84},
            new KEYCODE(){keyCode=0x85},
            new KEYCODE(){keyCode=0x86},
            new KEYCODE(){keyCode=0x87},
            new KEYCODE(){keyCode=0x88},
            new KEYCODE(){keyCode=0x89},
            new KEYCODE(){keyCode=0x8A},
            new KEYCODE(){keyCode=0x8B},
            new KEYCODE(){keyCode=0x8C},
            new KEYCODE(){keyCode=0x8D},
            new KEYCODE(){keyCode=0x8E},
            new KEYCODE(){keyCode=0x8F},
            new KEYCODE(){keyCode=0x90},
            new KEYCODE(){keyCode=0x91},
            new KEYCODE(){keyCode=0x92},
            new KEYCODE(){keyCode=0x93},
            new KEYCODE(){keyCode=0x94},
            new KEYCODE(){keyCode=0x95},
            new KEYCODE(){keyCode=0x96},
            new KEYCODE(){keyCode=0x97},
            new KEYCODE(){keyCode=0x98},
            new KEYCODE(){keyCode=0x99},
            new KEYCODE(){keyCode=0x9A},
            new KEYCODE(){keyCode=0x9B},
            new KEYCODE(){keyCode=0x9C},
            new KEYCODE(){keyCode=0x9D},
            new KEYCODE(){keyCode=0x9E},
            new KEYCODE(){keyCode=0x9F},
            new KEYCODE(){keyCode=0xA0},
            new KEYCODE(){keyCode=0xE0},
            new KEYCODE(){keyCode=0xE1},
            new KEYCODE(){keyCode=0xE2},
            new KEYCODE(){keyCode=0xE3},
            new KEYCODE(){keyCode=0xE4},
            new KEYCODE(){keyCode=0xE5},
            new KEYCODE(){keyCode=0xE6},
            new KEYCODE(){keyCode=0xE7},
            new KEYCODE(){keyCode=0xE8},
            new KEYCODE(){keyCode=0xE9},
            new KEYCODE(){keyCode=0xEA},
            new KEYCODE(){keyCode=0xEB},
            new KEYCODE(){keyCode=0xEC},
            new KEYCODE(){keyCode=0xED},
            new KEYCODE(){keyCode=0xEE},
            new KEYCODE(){keyCode=0xEF},
            new KEYCODE(){keyCode=0xF0},
            new KEYCODE(){keyCode=0xF1},
            new KEYCODE(){keyCode=0xF2},
            new KEYCODE(){keyCode=0xF3},
            new KEYCODE(){keyCode=0xF4},
            new KEYCODE(){keyCode=0xF5},
            new KEYCODE(){keyCode=0xF6},
            new KEYCODE(){keyCode=0xF7},
            new KEYCODE(){keyCode=0xF8},
            new KEYCODE(){keyCode=0xF9},
            new KEYCODE(){keyCode=0xFA},
            new KEYCODE(){keyCode=0xFB},
            new KEYCODE(){keyCode=0xFC},
            new KEYCODE(){keyCode=0xFD},
            new KEYCODE(){keyCode=0xFE},
            new KEYCODE(){keyCode=0xFF},
            new KEYCODE(){keyCode=0x82A0},
            new KEYCODE(){keyCode=0x82A2},
            new KEYCODE(){keyCode=0x82A4},
            new KEYCODE(){keyCode=0x82A6},
            new KEYCODE(){keyCode=0x82A8},
            new KEYCODE(){keyCode=0x82A9},
            new KEYCODE(){keyCode=0x82AB},
            new KEYCODE(){keyCode=0x82AD},
            new KEYCODE(){keyCode=0x82AF},
            new KEYCODE(){keyCode=0x82B1},
            new KEYCODE(){keyCode=0x82B3},
            new KEYCODE(){keyCode=0x82B5},
            new KEYCODE(){keyCode=0x82B7},
            new KEYCODE(){keyCode=0x82B9},
            new KEYCODE(){keyCode=0x82BB},
            new KEYCODE(){keyCode=0x82BD},
            new KEYCODE(){keyCode=0x82BF},
            new KEYCODE(){keyCode=0x82C2},
            new KEYCODE(){keyCode=0x82C4},
            new KEYCODE(){keyCode=0x82C6},
            new KEYCODE(){keyCode=0x82C8},
            new KEYCODE(){keyCode=0x82C9},
            new KEYCODE(){keyCode=0x82CA},
            new KEYCODE(){keyCode=0x82CB},
            new KEYCODE(){keyCode=0x82CC},
            new KEYCODE(){keyCode=0x82CD},
            new KEYCODE(){keyCode=0x82D0},
            new KEYCODE(){keyCode=0x82D3},
            new KEYCODE(){keyCode=0x82D6},
            new KEYCODE(){keyCode=0x82D9},
            new KEYCODE(){keyCode=0x82DC},
            new KEYCODE(){keyCode=0x82DD},
            new KEYCODE(){keyCode=0x82DE},
            new KEYCODE(){keyCode=0x82DF},
            new KEYCODE(){keyCode=0x82E0},
            new KEYCODE(){keyCode=0x82E2},
            new KEYCODE(){keyCode=0x82E4},
            new KEYCODE(){keyCode=0x82E6},
            new KEYCODE(){keyCode=0x82E7},
            new KEYCODE(){keyCode=0x82E8},
            new KEYCODE(){keyCode=0x82E9},
            new KEYCODE(){keyCode=0x82EA},
            new KEYCODE(){keyCode=0x82EB},
            new KEYCODE(){keyCode=0x82ED},
            new KEYCODE(){keyCode=0x82F0},
            new KEYCODE(){keyCode=0x82F1},
            new KEYCODE(){keyCode=0xFFD0},
            new KEYCODE(){keyCode=0xFFD1},
            new KEYCODE(){keyCode=0xFFD2},
            new KEYCODE(){keyCode=0xFFD3},
            new KEYCODE(){keyCode=0x8141},
            new KEYCODE(){keyCode=0x8142},
            new KEYCODE(){keyCode=0x815B},
            new KEYCODE(){keyCode=0xFFE0},
            new KEYCODE(){keyCode=0xFFE1},
            new KEYCODE(){keyCode=0xFFE2},
            new KEYCODE(){keyCode=0xFFE3},
            new KEYCODE(){keyCode=0xFFE6},
            new KEYCODE(){keyCode=0xFFE7},
            new KEYCODE(){keyCode=0xFFE4},
            new KEYCODE(){keyCode=0xFFE5},
            new KEYCODE(){keyCode=0xFFE8},
            new KEYCODE(){keyCode=0xFF90},
            new KEYCODE(){keyCode=0xFF91},
            new KEYCODE(){keyCode=0xFFA0},
            new KEYCODE(){keyCode=0xFFA1},
            new KEYCODE(){keyCode=0xFFA2},
            new KEYCODE(){keyCode=0xFFA3},
            new KEYCODE(){keyCode=0xFFA4},
            new KEYCODE(){keyCode=0xFFA5},
            new KEYCODE(){keyCode=0xFFA6},
            new KEYCODE(){keyCode=0xFFA7},

        };

        #endregion Variable Declaration

        #region Constructors
        /// <summary>
        /// Does no work. KeyDataDictionary is empty after construction, so lookups made before
        /// Initialize return -1, empty or false, and GetKeyCode throws KeyNotFoundException.
        /// </summary>
        public KeyBrowserKeyCodes()
        {
            
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Entries here are compared with the numeric value parsed from a hex resource label, not
        /// with the codes in ArrKeyCodes. With the default zero-length array, any loop that indexes
        /// it throws IndexOutOfRangeException, so a derived class must assign it before Initialize
        /// or IsLabelBlank is called.
        /// </summary>
        protected KEYCODE[] blankLabelArrForSelectedLanguage = new KEYCODE[0]; // Blank Key Labels Are defined specific to Language in Derived class.

        /// <summary>
        /// This method is used to populate key labels
        /// </summary>
        /// <param name="encodingForLanguage"></param>
        /// <param name="keysForSelectedLanguage"></param>
        public virtual void Initialize(string encodingForLanguage, int keysForSelectedLanguage)
        {
            
            // The variable is declared once, but a new KeyData is created on every pass. Each
            // dictionary entry is therefore a separate object and not one instance overwritten 337
            // times.
            KeyData keyDataObj = null;
            
            // Precondition: the resource dictionary must hold entries for indexes 0 through 336.
            // Because Dictionary.Add throws ArgumentException on a duplicate key, Initialize can
            // succeed only once per instance. A second call fails at index 0.
            for (int index = 0; index < 337; index++)//337 represents all keys in KEYBRWOSER
            {
                // Reset for every key, so a blank match on one key does not carry over to the
                // next.
                bool lblIsBlank = false;
                keyDataObj = new KeyData();
                keyDataObj.KeyCode = KeyBrowserKeyCodes.ArrKeyCodes[index].keyCode;

                // The resource entry at the same index supplies the label text. A value beginning
                // with "0x" is treated as a character code to decode. Any other value is used as
                // the label unchanged.
                string resLabelFromKeyBrowserResource = XMLResourceManager.Default.GetMLString( KeyBrowserResources.Instance.ResourceDictionary[index]);
                if (resLabelFromKeyBrowserResource.StartsWith("0x"))
                {
                    // Convert.ToInt32 with base 16 accepts the "0x" prefix. A label such as "0xZZ"
                    // throws FormatException and stops the whole Initialize call, with earlier
                    // entries already added.
                    int resLabelAsHexVal = Convert.ToInt32(resLabelFromKeyBrowserResource, 16);
                    
                    // keysForSelectedLanguage sets how many leading entries of the blank list are
                    // checked. It must not exceed the array's length, or the indexing throws. Zero
                    // skips the check, so no label is blanked.
                    for (int i = 0; i < keysForSelectedLanguage; i++) // Check whether Res label matches to any of the hard coded blank labels for the seleted language.
                    {
                        if (resLabelAsHexVal == blankLabelArrForSelectedLanguage[i].keyCode)
                        {
                            lblIsBlank = true;
                            break;
                        }

                    }
                    // The blank check runs before the "0xAD" special case. A language that lists
                    // 0xAD as blank therefore gets an empty, hidden label rather than "-".
                    if (lblIsBlank)
                    {
                        keyDataObj.KeyLabel = string.Empty;
                        // ShowFlag is set only in this branch. Other entries keep whatever
                        // ShowFlag value a new KeyData starts with. GetKeyCode and IsCodeAvailable
                        // depend on this flag.
                        keyDataObj.ShowFlag = false;
                    }
                    else if (resLabelFromKeyBrowserResource.Equals("0xAD") && !(encodingForLanguage.Equals("shift-jis")))
                    {
                        // The match is on the exact resource string "0xAD", so a differently
                        // written form of the same value, such as "0xad" or "0x00AD", falls
                        // through to the encoding branch. The encoding name is compared
                        // case-sensitively, so "Shift-JIS" also takes this branch.
                        keyDataObj.KeyLabel = "-";
                    }
                    else
                    {
                        // The cast to Byte keeps only the low 8 bits in the default unchecked
                        // context. For example, "0x1F4" parses to 500, and 500 becomes byte 244
                        // (0xF4), so only single-byte values decode as written.
                        byte[] encodingArray = new byte[] { (Byte)Convert.ToInt32(resLabelAsHexVal) };
                        // Decodes that one byte with the named encoding. An encoding name the
                        // runtime does not recognise throws ArgumentException here.
                        string newStrWithSelectedEncoding = System.Text.Encoding.GetEncoding(encodingForLanguage).GetString(encodingArray);
                        keyDataObj.KeyLabel = newStrWithSelectedEncoding;
                    }
                }
                else
                {
                    keyDataObj.KeyLabel = resLabelFromKeyBrowserResource;
                }
                // The key is the loop index, which ties dictionary positions to the order of
                // ArrKeyCodes and of the resource entries.
                this.KeyDataDictionary.Add(index, keyDataObj);
                
                
            }
            

        }
        /// <summary>
        /// Gets the Key Code at the index provided.
        /// </summary>
        /// <param name="keyIndex"></param>
        /// <returns></returns>
        public virtual int GetKeyCode(int keyIndex)
        {
            // The indexer throws KeyNotFoundException for an index outside 0 to 336, or before
            // Initialize has run. The method does not return -1 in that case.
            KeyData keyData = null;
            keyData = KeyDataDictionary[keyIndex];
            // A hidden key reports -1 even though the dictionary still holds its real code.
            // Callers cannot tell a hidden key apart from a -1 result produced for other reasons.
            if (keyData.ShowFlag)
            {
                return keyData.KeyCode;
            }
            return -1;
        }


        /// <summary>
        /// Gets the Key label for the Key Code provided
        /// </summary>
        /// <param name="KCode"></param>
        /// <returns></returns>
        public virtual string GetKeyLabelFromKeyCode(int KCode)
        {
            // Linear scan in dictionary enumeration order, returning the first entry whose code
            // matches. ShowFlag is not checked, so a hidden key returns its stored label, which is
            // empty for blanked keys.
            foreach (KeyValuePair<int, KeyData> KCDataPair in this.KeyDataDictionary)
            {
                if (KCDataPair.Value.KeyCode == KCode)
                {
                    return KCDataPair.Value.KeyLabel;
                }
            }
            // The same empty string comes back for an unknown code and for a blanked key, so the
            // result alone does not show whether the code exists.
            return string.Empty;

        }


        /// <summary>
        /// Gets the Key Code for Key Label
        /// </summary>
        /// <param name="KLable"></param>
        /// <returns></returns>
        public virtual int GetKeyCodeFromKeyLabel(string KLable)
        {
            // Blanked keys store an empty label. Searching for an empty string would match the
            // first blank entry and return its code, so empty input returns -1 without scanning. A
            // null argument throws NullReferenceException at the Equals call.
            if (!KLable.Equals(string.Empty))
            {
            foreach (KeyValuePair<int, KeyData> KCDataPair in this.KeyDataDictionary)
            {
                    // Uses exact, case-sensitive string equality, and returns the first match in
                    // enumeration order. ShowFlag is not consulted here, unlike in
                    // IsCodeAvailable.
                    if (KCDataPair.Value.KeyLabel == KLable)
                    {
                        return KCDataPair.Value.KeyCode;
                    }
                }
                return -1; //-1 is IE Analysis support. In this case Key is not in Browser so return -1
            }
            return -1; //-1 is IE Analysis support. In this case Key is not in Browser so return -1
        }


        /// <summary>
        /// Checks whether the keycode passed presents in the table or not
        /// </summary>
        /// <param name="KCode"></param>
        /// <returns></returns>
        public virtual bool IsCodeAvailable(int KCode)
        {
            // The code counts as available only when an entry both matches and is shown. A blanked
            // key returns false even though its code is in the dictionary.
            foreach (KeyValuePair<int, KeyData> KCDataPair in this.KeyDataDictionary)
            {
                if (KCDataPair.Value.KeyCode == KCode && KCDataPair.Value.ShowFlag == true)
                {
                    return true;

                }
            }
            return false;
        }


        /// <summary>
        /// Checks whether the key label passed is blank or not present in the table
        /// </summary>
        /// <param name="keyLbl"></param>
        /// <returns></returns>
        public virtual bool IsLabelBlank(string keyLbl)
        {
            // The label is handled in two ways. A hex-form label is checked against the blank list
            // only, without consulting the dictionary. Any other label counts as blank when no
            // dictionary entry carries it.
            bool lblIsBlank = false;
            // A null argument throws NullReferenceException here.
            if (keyLbl.StartsWith("0x"))
            {
                // Parses the same way as in Initialize. A malformed hex label throws
                // FormatException instead of returning false.
                int keyLblAscii = Convert.ToInt32(keyLbl, 16);
                // The bound is fixed at 34 rather than taken from keysForSelectedLanguage or the
                // array's length. The blank list must hold at least 34 entries, or an unmatched
                // value throws IndexOutOfRangeException.
                for (int i = 0; i < 34; i++)//iterates for keys without Buttons in small panel
                {
                    if (keyLblAscii == blankLabelArrForSelectedLanguage[i].keyCode)//Api provides keylabel in hexa decimal
                    {
                        lblIsBlank = true;
                        break;
                    }

                }

            }
            else if (GetKeyCodeFromKeyLabel(keyLbl) == -1)
            {
                lblIsBlank = true;
            }
            return lblIsBlank;
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Exposes the keyData field directly, with no validation. Setting it has no effect on
        /// KeyDataDictionary or on any lookup.
        /// </summary>
        public KeyData KeyData
        {
            get { return keyData; }
            set { keyData = value; }
        }


        #endregion Properties
    }
}
