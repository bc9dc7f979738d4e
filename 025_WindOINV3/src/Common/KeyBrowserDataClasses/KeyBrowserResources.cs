/*
 * Holds the fixed key browser tables, reached through one shared Instance: language ids, a
 * blank-label count per language, ResourceDictionary mapping each key index to a resource name
 * string, and KeypadLangIndependentBtns listing some of those indices. TOTAL_KEYS (337) equals the
 * dictionary's entry count, with keys 0 through 336, so every index from 0 to TOTAL_KEYS - 1 has a
 * name. Each of the 12 array values is a dictionary key; for example, 117 gives "WNV_KB_ENT" and
 * 197 gives "WNV_KB_BS". Names are not unique: WNV_KB_Fcs_Up sits at 188 and 327, and
 * WNV_KB_Fcs_Down at 189 and 328, so mapping a name back to one index is ambiguous.
 */
using System.Collections.Generic;

namespace WindOINV3.Common.KeyBrowserDataClasses
{
    /// <summary>
    /// Key Browser Resources
    /// </summary>
    public class KeyBrowserResources
    {
        #region CONSTANTS
        /// <summary>
        /// Total Keys
        /// </summary>
        public const int TOTAL_KEYS = 337;
        /// <summary>
        /// Keys without label count
        /// </summary>
        public const int KEYS_WITH_BLANK_LABEL_EUROPEAN = 34;
        /// <summary>
        /// Keys without label count
        /// </summary>
	    public const int KEYS_WITH_BLANK_LABEL_JAPANESE = 65;
        /// <summary>
        /// Keys without label count
        /// </summary>
        public const int KEYS_WITH_BLANK_LABEL_CENTRAL_EUROPEAN = 6;
        /// <summary>
        /// Keys without label count
        /// </summary>
        public const int KEYS_WITH_BLANK_LABEL_BALITC = 13;
        /// <summary>
        /// Keys without label count
        /// </summary>
        public const int KEYS_WITH_BLANK_LABEL_CYRILLIC = 2;
        /// <summary>
        /// Language Code ID of Japanese
        /// </summary>
        public const int LANGUAGE_ID_JAPANESE = 1;
        /// <summary>
        /// Language Code ID of English
        /// </summary>
        public const int LANGUAGE_ID_EUROPEAN = 2;
        /// <summary>
        /// Language Code ID of Central European
        /// </summary>
        public const int LANGUAGE_ID_CENTRAL_EUROPEAN = 6;
        /// <summary>
        /// Language Code ID of Baltic
        /// </summary>
        public const int LANGUAGE_ID_BALTIC = 7;
        /// <summary>
        /// Language Code ID of Cyrillic
        /// </summary>
        public const int LANGUAGE_ID_CYRILLIC = 8;
        /// <summary>
        /// Key Code index in Dictionary
        /// </summary>
        public const int KEY_CODE_INDEX = 3;
        #endregion

        #region Data Members
        /// <summary>
        /// Keypad independent keypad index
        /// </summary>
        public int[] KeypadLangIndependentBtns =
        {
           113,  //Plus or Minus
           114, //CAN
           115, // Clear
           116, // Del
           117, // Enter
           118, // Space
           182, // '<' Cursor
           183, // '>' Cursor
           184, // '<' Fcs
           185, // '>' Fcs
           197,  //BS
           198 //Alt
        };
        /// <summary>
        ///Resources Dictionary
        /// </summary>
        public Dictionary<int, string> ResourceDictionary = new Dictionary<int, string>
            {
                {0,"WNV_KB_Play"},
            {1,"WNV_KB_Stop"},
            {2,"WNV_KB_Pause"},
            {3,"WNV_KB_Slow"},
            {4,"WNV_KB_Frame_Fwd"},
            {5,"WNV_KB_Next"},
            {6,"WNV_KB_Back"},
            {7,"WNV_KB_FF"},
            {8,"WNV_KB_REW"},
            {9,"WNV_KB_Rec"},
            {10,"WNV_KB_Full_Screen"},
            {11,"WNV_KB_Restore"},
            {12,"WNV_KB_Repeat_ON"},
            {13,"WNV_KB_Repeat_OFF"},
            {14,"WNV_KB_Download_Project"},
            {15,"WNV_KB_Upload_Project"},
            {16,"WNV_KB_Download_PLC_Program"},
            {17,"WNV_KB_Upload_PLC_Program"},
            {18,"WNV_KB_Copy_files"},
            {19,"WNV_KB_0"},
            {20,"WNV_KB_1"},
            {21,"WNV_KB_2"},
            {22,"WNV_KB_3"},
            {23,"WNV_KB_4"},
            {24,"WNV_KB_5"},
            {25,"WNV_KB_6"},
            {26,"WNV_KB_7"},
            {27,"WNV_KB_8"},
            {28,"WNV_KB_9"},
            {29,"WNV_KB_A"},
            {30,"WNV_KB_B"},
            {31,"WNV_KB_C"},
            {32,"WNV_KB_D"},
            {33,"WNV_KB_E"},
            {34,"WNV_KB_F"},
            {35,"WNV_KB_G"},
            {36,"WNV_KB_H"},
            {37,"WNV_KB_I"},
            {38,"WNV_KB_J"},
            {39,"WNV_KB_K"},
            {40,"WNV_KB_L"},
            {41,"WNV_KB_M"},
            {42,"WNV_KB_N"},
            {43,"WNV_KB_O"},
            {44,"WNV_KB_P"},
            {45,"WNV_KB_Q"},
            {46,"WNV_KB_R"},
            {47,"WNV_KB_S"},
            {48,"WNV_KB_T"},
            {49,"WNV_KB_U"},
            {50,"WNV_KB_V"},
            {51,"WNV_KB_W"},
            {52,"WNV_KB_X"},
            {53,"WNV_KB_Y"},
            {54,"WNV_KB_Z"},
            {55,"WNV_KB_a"},
            {56,"WNV_KB_b"},
            {57,"WNV_KB_c"},
            {58,"WNV_KB_d"},
            {59,"WNV_KB_e"},
            {60,"WNV_KB_f"},
            {61,"WNV_KB_g"},
            {62,"WNV_KB_h"},
            {63,"WNV_KB_i"},
            {64,"WNV_KB_j"},
            {65,"WNV_KB_k"},
            {66,"WNV_KB_l"},
            {67,"WNV_KB_m"},
            {68,"WNV_KB_n"},
            {69,"WNV_KB_o"},
            {70,"WNV_KB_p"},
            {71,"WNV_KB_q"},
            {72,"WNV_KB_r"},
            {73,"WNV_KB_s"},
            {74,"WNV_KB_t"},
            {75,"WNV_KB_u"},
            {76,"WNV_KB_v"},
            {77,"WNV_KB_w"},
            {78,"WNV_KB_x"},
            {79,"WNV_KB_y"},
            {80,"WNV_KB_z"},
            {81,"WNV_KB_Exclaimation"},
            {82,"WNV_KB_Quatation"},
            {83,"WNV_KB_Hash"},
            {84,"WNV_KB_Doller"},
            {85,"WNV_KB_Percentage"},
            {86,"WNV_KB_And_And"},
            {87,"WNV_KB_Single_Qoute"},
            {88,"WNV_KB_Opening_brace"},
            {89,"WNV_KB_Closing_brace"},
            {90,"WNV_KB_Astreristic"},
            {91,"WNV_KB_Plus"},
            {92,"WNV_KB_Comma"},
            {93,"WNV_KB_Minus"},
            {94,"WNV_KB_Dot"},
            {95,"WNV_KB_Forward_Slash"},
            {96,"WNV_KB_Colon"},
            {97,"WNV_KB_SemiColon"},
            {98,"WNV_KB_Less_Than"},
            {99,"WNV_KB_Equal_to"},
            {100,"WNV_KB_Greater_Than"},
            {101,"WNV_KB_Question_mark"},
            {102,"WNV_KB_Address"},
            {103,"WNV_KB_Opening_brace_Square"},
            {104,"WNV_KB_0x5C"},
            {105,"WNV_KB_Closing_brace_Square"},
            {106,"WNV_KB_Caret"},
            {107,"WNV_KB_Underscore"},
            {108,"WNV_KB_Backtick"},
            {109,"WNV_KB_Curly_brace_Opening"},
            {110,"WNV_KB_Vertical_Bar"},
            {111,"WNV_KB_Curly_brace_Closing"},
            {112,"WNV_KB_Tilde"},
            {113,"WNV_KB_Plus_Minus"},
            {114,"WNV_KB_CAN"},
            {115,"WNV_KB_CLR"},
            {116,"WNV_KB_DEL"},
            {117,"WNV_KB_ENT"},
            {118,"WNV_KB_SP"},
            {119,"WNV_KB_0xB1"},
            {120,"WNV_KB_0xB2"},
            {121,"WNV_KB_0xB3"},
            {122,"WNV_KB_0xB4"},
            {123,"WNV_KB_0xB5"},
            {124,"WNV_KB_0xB6"},
            {125,"WNV_KB_0xB7"},
            {126,"WNV_KB_0xB8"},
            {127,"WNV_KB_0xB9"},
            {128,"WNV_KB_0xBA"},
            {129,"WNV_KB_0xBB"},
            {130,"WNV_KB_0xBC"},
            {131,"WNV_KB_0xBD"},
            {132,"WNV_KB_0xBE"},
            {133,"WNV_KB_0xBF"},
            {134,"WNV_KB_0xC0"},
            {135,"WNV_KB_0xC1"},
            {136,"WNV_KB_0xC2"},
            {137,"WNV_KB_0xC3"},
            {138,"WNV_KB_0xC4"},
            {139,"WNV_KB_0xC5"},
            {140,"WNV_KB_0xC6"},
            {141,"WNV_KB_0xC7"},
            {142,"WNV_KB_0xC8"},
            {143,"WNV_KB_0xC9"},
            {144,"WNV_KB_0xCA"},
            {145,"WNV_KB_0xCB"},
            {146,"WNV_KB_0xCC"},
            {147,"WNV_KB_0xCD"},
            {148,"WNV_KB_0xCE"},
            {149,"WNV_KB_0xCF"},
            {150,"WNV_KB_0xD0"},
            {151,"WNV_KB_0xD1"},
            {152,"WNV_KB_0xD2"},
            {153,"WNV_KB_0xD3"},
            {154,"WNV_KB_0xD4"},
            {155,"WNV_KB_0xD5"},
            {156,"WNV_KB_0xD6"},
            {157,"WNV_KB_0xD7"},
            {158,"WNV_KB_0xD8"},
            {159,"WNV_KB_0xD9"},
            {160,"WNV_KB_0xDA"},
            {161,"WNV_KB_0xDB"},
            {162,"WNV_KB_0xDC"},
            {163,"WNV_KB_0xA6"},
            {164,"WNV_KB_0xDD"},
            {165,"WNV_KB_0xA7"},
            {166,"WNV_KB_0xA8"},
            {167,"WNV_KB_0xA9"},
            {168,"WNV_KB_0xAA"},
            {169,"WNV_KB_0xAB"},
            {170,"WNV_KB_0xAC"},
            {171,"WNV_KB_0xAD"},
            {172,"WNV_KB_0xAE"},
            {173,"WNV_KB_0xAF"},
            {174,"WNV_KB_0xDE"},
            {175,"WNV_KB_0xDF"},
            {176,"WNV_KB_0xB0"},
            {177,"WNV_KB_0xA1"},
            {178,"WNV_KB_0xA2"},
            {179,"WNV_KB_0xA3"},
            {180,"WNV_KB_0xA4"},
            {181,"WNV_KB_0xA5"},
            {182,"WNV_KB_Less_Than_Cur"},
            {183,"WNV_KB_Greater_Than_Cur"},
            {184,"WNV_KB_Less_Than_Fcs"},
            {185,"WNV_KB_Greater_Than_Fcs"},
            {186,"WNV_KB_Page_Up"},
            {187,"WNV_KB_Page_down"},
            {188,"WNV_KB_Fcs_Up"},
            {189,"WNV_KB_Fcs_Down"},
            {190,"WNV_KB_REVERSE"},
            {191,"WNV_KB_CHECK"},
            {192,"WNV_KB_All_Chk"},
            {193,"WNV_KB_Del."},
            {194,"WNV_KB_Del_All"},
            {195,"WNV_KB_Ref"},
            {196,"WNV_KB_Reset"},
            {197,"WNV_KB_BS"},
            {198,"WNV_KB_Alt"},
            {199,"WNV_KB_Stop_Beep"},
            {200,"WNV_KB_0x80"},
            {201,"WNV_KB_0x81"},
            {202,"WNV_KB_0x82"},
            {203,"WNV_KB_0x83"},
            {204,"WNV_KB_0x84"},
            {205,"WNV_KB_0x85"},
            {206,"WNV_KB_0x86"},
            {207,"WNV_KB_0x87"},
            {208,"WNV_KB_0x88"},
            {209,"WNV_KB_0x89"},
            {210,"WNV_KB_0x8A"},
            {211,"WNV_KB_0x8B"},
            {212,"WNV_KB_0x8C"},
            {213,"WNV_KB_0x8D"},
            {214,"WNV_KB_0x8E"},
            {215,"WNV_KB_0x8F"},
            {216,"WNV_KB_0x90"},
            {217,"WNV_KB_0x91"},
            {218,"WNV_KB_0x92"},
            {219,"WNV_KB_0x93"},
            {220,"WNV_KB_0x94"},
            {221,"WNV_KB_0x95"},
            {222,"WNV_KB_0x96"},
            {223,"WNV_KB_0x97"},
            {224,"WNV_KB_0x98"},
            {225,"WNV_KB_0x99"},
            {226,"WNV_KB_0x9A"},
            {227,"WNV_KB_0x9B"},
            {228,"WNV_KB_0x9C"},
            {229,"WNV_KB_0x9D"},
            {230,"WNV_KB_0x9E"},
            {231,"WNV_KB_0x9F"},
            {232,"WNV_KB_0xA0"},
            {233,"WNV_KB_0xE0"},
            {234,"WNV_KB_0xE1"},
            {235,"WNV_KB_0xE2"},
            {236,"WNV_KB_0xE3"},
            {237,"WNV_KB_0xE4"},
            {238,"WNV_KB_0xE5"},
            {239,"WNV_KB_0xE6"},
            {240,"WNV_KB_0xE7"},
            {241,"WNV_KB_0xE8"},
            {242,"WNV_KB_0xE9"},
            {243,"WNV_KB_0xEA"},
            {244,"WNV_KB_0xEB"},
            {245,"WNV_KB_0xEC"},
            {246,"WNV_KB_0xED"},
            {247,"WNV_KB_0xEE"},
            {248,"WNV_KB_0xEF"},
            {249,"WNV_KB_0xF0"},
            {250,"WNV_KB_0xF1"},
            {251,"WNV_KB_0xF2"},
            {252,"WNV_KB_0xF3"},
            {253,"WNV_KB_0xF4"},
            {254,"WNV_KB_0xF5"},
            {255,"WNV_KB_0xF6"},
            {256,"WNV_KB_0xF7"},
            {257,"WNV_KB_0xF8"},
            {258,"WNV_KB_0xF9"},
            {259,"WNV_KB_0xFA"},
            {260,"WNV_KB_0xFB"},
            {261,"WNV_KB_0xFC"},
            {262,"WNV_KB_0xFD"},
            {263,"WNV_KB_0xFE"},
            {264,"WNV_KB_0xFF"},
            {265,"WNV_KB_0x109"},
            {266,"WNV_KB_0x10A"},
            {267,"WNV_KB_0x10B"},
            {268,"WNV_KB_0x10C"},
            {269,"WNV_KB_0x10D"},
            {270,"WNV_KB_0x10E"},
            {271,"WNV_KB_0x10F"},
            {272,"WNV_KB_0x110"},
            {273,"WNV_KB_0x111"},
            {274,"WNV_KB_0x112"},
            {275,"WNV_KB_0x113"},
            {276,"WNV_KB_0x114"},
            {277,"WNV_KB_0x115"},
            {278,"WNV_KB_0x116"},
            {279,"WNV_KB_0x117"},
            {280,"WNV_KB_0x118"},
            {281,"WNV_KB_0x119"},
            {282,"WNV_KB_0x11A"},
            {283,"WNV_KB_0x11B"},
            {284,"WNV_KB_0x11C"},
            {285,"WNV_KB_0x11D"},
            {286,"WNV_KB_0x11E"},
            {287,"WNV_KB_0x11F"},
            {288,"WNV_KB_0x120"},
            {289,"WNV_KB_0x121"},
            {290,"WNV_KB_0x122"},
            {291,"WNV_KB_0x123"},
            {292,"WNV_KB_0x124"},
            {293,"WNV_KB_0x125"},
            {294,"WNV_KB_0x126"},
            {295,"WNV_KB_0x127"},
            {296,"WNV_KB_0x128"},
            {297,"WNV_KB_0x129"},
            {298,"WNV_KB_0x12A"},
            {299,"WNV_KB_0x12B"},
            {300,"WNV_KB_0x12C"},
            {301,"WNV_KB_0x12D"},
            {302,"WNV_KB_0x12E"},
            {303,"WNV_KB_0x12F"},
            {304,"WNV_KB_0x130"},
            {305,"WNV_KB_0x131"},
            {306,"WNV_KB_0x132"},
            {307,"WNV_KB_0x133"},
            {308,"WNV_KB_0x134"},
            {309,"WNV_KB_0x135"},
            {310,"WNV_KB_0x136"},
            {311,"WNV_KB_0x137"},
            {312,"WNV_KB_0x138"},
            {313,"WNV_KB_0x139"},
            {314,"WNV_KB_0x13A"},
            {315,"WNV_KB_0x13B"},
            {316,"WNV_KB_0x13C"},
            {317,"WNV_KB_0x13D"},
            {318,"WNV_KB_DATA_LOGDIS_UP"},
            {319,"WNV_KB_DATA_LOGDIS_DOWN"},
            {320,"WNV_KB_DATA_LOGDIS_LEFT"},
            {321,"WNV_KB_DATA_LOGDIS_RIGHT"},
            {322,"WNV_KB_DATA_PAGE_LEFT"},
            {323,"WNV_KB_DATA_PAGE_RIGHT"},
            {324,"WNV_KB_DATA_PAGE_UP"},
            {325,"WNV_KB_DATA_PAGE_DOWN"},
            {326,"WNV_KB_DATA_OPERATE"},
            {327,"WNV_KB_Fcs_Up"},
            {328,"WNV_KB_Fcs_Down"},
            {329,"WNV_KB_TREND_329"},
            {330,"WNV_KB_TREND_330"},
            {331,"WNV_KB_TREND_331"},
            {332,"WNV_KB_TREND_332"},
            {333,"WNV_KB_TREND_333"},
            {334,"WNV_KB_TREND_334"},
            {335,"WNV_KB_TREND_335"},
            {336,"WNV_KB_TREND_336"}
            };
        #endregion
        #region Singleton Structure

        /// <summary>
        ///     A singleton object of KeyBrowserResources class
        /// </summary>
        private static KeyBrowserResources _Instance = new KeyBrowserResources();

        /// <summary>
        ///     A constructor of KeyBrowserResources class
        /// </summary>
        private KeyBrowserResources()
        {
        }

        /// <summary>
        ///     A property to return instance of KeyBrowserResources class
        /// </summary>
        public static KeyBrowserResources Instance
        {
            // Returns the one shared object, so ResourceDictionary and KeypadLangIndependentBtns
            // are the same instances for every caller. Both are public, mutable fields, so an
            // entry one caller adds or changes is seen by all others.
            get
            {
                // The static field initializer has already created _Instance when the type is
                // first used, so this branch runs only if the field is null when the getter is
                // read. The check means the getter never returns null.
                if (_Instance == null)
                {
                    // A new instance runs the field initializers again, rebuilding the 337-entry
                    // dictionary and the 12-entry array from the literals above.
                    _Instance = new KeyBrowserResources();
                }
                // Later reads reuse this cached object instead of rebuilding the tables.
                return _Instance;
            }
        }

        #endregion
    }
}
