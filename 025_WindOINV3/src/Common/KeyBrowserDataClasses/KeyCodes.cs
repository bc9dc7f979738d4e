/*
 * Serves key-code data for the key browser per language: one KeyBrowserKeyCodes object per
 * language id in LanguageIDtoKeyDataDictionary, with CurrentLanguageID choosing which object
 * answers each query. initialize builds the five language objects once, guarded by
 * isInitializationDone. GetKeyCode, GetKeyLabelFromKeyCode and IsCodeAvailable each call
 * initialize on first use and then delegate to the current language's object. The id must be one
 * of 1, 2, 6, 7 or 8, or the lookup throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using WindOINV3.CDC;
namespace WindOINV3.Common.KeyBrowserDataClasses
{
    public class KeyCodes
    {
        /// <summary>
        /// MemberData
        /// </summary>
        bool isInitializationDone = false;

        /// <summary>
        /// Stores the current Language id
        /// </summary>
        public int CurrentLanguageID
        {
            get { return currentLanguageID; }
            set { currentLanguageID = value; }
        }

        /// <summary>
        /// Public setter: setting this to false after initialization makes the next initialize call
        /// Add the same five ids again, which throws ArgumentException. Setting it to true before
        /// initialization makes the query methods index an empty dictionary.
        /// </summary>
        public bool IsInitializationDone
        {
            get { return isInitializationDone; }
            set { isInitializationDone = value; }
        }
        /// <summary>
        /// Starts as the Japanese id (1), so queries made before SetCurrentLanguageID use the
        /// Japanese data.
        /// </summary>
        private int currentLanguageID = KeyBrowserResources.LANGUAGE_ID_JAPANESE;
        /// <summary>
        /// These five copies of the KeyBrowserResources ids are used only as the dictionary keys in
        /// initialize.
        /// </summary>
        private int LanguageId_European = KeyBrowserResources.LANGUAGE_ID_EUROPEAN;
        private int LanguageId_Japanese = KeyBrowserResources.LANGUAGE_ID_JAPANESE;
        private int LanguageId_CentralEuropean = KeyBrowserResources.LANGUAGE_ID_CENTRAL_EUROPEAN;
        private int LanguageId_Baltic = KeyBrowserResources.LANGUAGE_ID_BALTIC;
        private int LanguageId_Cyrillic = KeyBrowserResources.LANGUAGE_ID_CYRILLIC;

        /// <summary>
        /// Filled only by initialize, with the ids 2, 1, 6, 7 and 8.
        /// </summary>
        public Dictionary<int, KeyBrowserKeyCodes> LanguageIDtoKeyDataDictionary
            = new Dictionary<int, KeyBrowserKeyCodes>();


        #region Singleton structure
        /// <summary>
        /// Ensures Singleton behviour for <c>KeyCodes</c>
        /// </summary>
        static KeyCodes _Instance = new KeyCodes();

        /// <summary>
        /// Provides default constructor for <c>KeyCodes</c>
        /// </summary>
        KeyCodes()
        {

        }

        /// <summary>
        /// Provides accessor method for <c>KeyCodes</c>
        /// </summary>
        public static KeyCodes Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new KeyCodes();
                }
                return _Instance;
            }
        }
        #endregion

        /// <summary>
        /// Initialize the KeyData dictionaries
        /// </summary>
        public void initialize()
        {
            // Makes repeated calls no-ops once the flag is set, which keeps the five Adds below
            // from running twice.
            if (!IsInitializationDone)
            {
                EuropeanKeyBrowserKeyCodes European = new EuropeanKeyBrowserKeyCodes();
                JapaneseKeyBrowserKeyCodes Japanese = new JapaneseKeyBrowserKeyCodes();
                CentralEuropeanKeyBrowserKeyCodes CentralEuropean = new CentralEuropeanKeyBrowserKeyCodes();
                BalticKeyBrowserKeyCodes Baltic = new BalticKeyBrowserKeyCodes();
                CyrillicKeyBrowserKeyCodes Cyrillic = new CyrillicKeyBrowserKeyCodes();
                // Each language object gets an encoding name and its blank-label count from
                // KeyBrowserResources, for example Japanese gets "shift-jis" and 65.
                European.Initialize("iso-8859-1", KeyBrowserResources.KEYS_WITH_BLANK_LABEL_EUROPEAN);
                Japanese.Initialize("shift-jis", KeyBrowserResources.KEYS_WITH_BLANK_LABEL_JAPANESE);
                CentralEuropean.Initialize("windows-1250", KeyBrowserResources.KEYS_WITH_BLANK_LABEL_CENTRAL_EUROPEAN);
                Baltic.Initialize("windows-1257", KeyBrowserResources.KEYS_WITH_BLANK_LABEL_BALITC);
                Cyrillic.Initialize("windows-1251", KeyBrowserResources.KEYS_WITH_BLANK_LABEL_CYRILLIC);

                // Each object is stored as its base type KeyBrowserKeyCodes under its language id.
                // The ids must be distinct, since Dictionary.Add throws on a repeated key.
                LanguageIDtoKeyDataDictionary.Add(LanguageId_European, (KeyBrowserKeyCodes)European);
                LanguageIDtoKeyDataDictionary.Add(LanguageId_Japanese, Japanese);
                LanguageIDtoKeyDataDictionary.Add(LanguageId_CentralEuropean, CentralEuropean);
                LanguageIDtoKeyDataDictionary.Add(LanguageId_Baltic, Baltic);
                LanguageIDtoKeyDataDictionary.Add(LanguageId_Cyrillic, Cyrillic);
                // Set only after every Initialize and Add call has returned. All Initialize calls
                // run before any Add, so if one of them throws, the dictionary stays empty, the
                // flag stays false, and the next query retries.
                IsInitializationDone = true;
            }
        }

        /// <summary>
        /// Method to set the current language ID
        /// </summary>
        /// <param name="LangID"></param>
        public void SetCurrentLanguageID(int LangID)
        {
            // No check is made here; an id outside 1, 2, 6, 7 and 8 is stored as given and only
            // fails at the next query's dictionary lookup.
            CurrentLanguageID = LangID;
        }

        /// <summary>
        /// Method to get Key code based on the Key index
        /// </summary>
        /// <param name="keyIndex"></param>
        /// <returns></returns>
        public int GetKeyCode(int keyIndex)
        {
            if (!IsInitializationDone)
            {
                initialize();
            }
            // Initialization is lazy, so the first query builds all five languages. The indexer
            // throws KeyNotFoundException when CurrentLanguageID has no entry.
            return LanguageIDtoKeyDataDictionary[CurrentLanguageID].GetKeyCode(keyIndex);
        }

        /// <summary>
        /// Method to get the label of key with the key code.
        /// </summary>
        /// <param name="KCode"></param>
        /// <returns></returns>
        public string GetKeyLabelFromKeyCode(int KCode)
        {
            if (!IsInitializationDone)
            {
                initialize();
            }
            // The label comes from the current language's object, so the same KCode can give
            // different labels after SetCurrentLanguageID.
            return LanguageIDtoKeyDataDictionary[CurrentLanguageID].GetKeyLabelFromKeyCode(KCode);
        }

        /// <summary>
        /// Method to check whether the keycode is available in the list
        /// </summary>
        /// <param name="KCode"></param>
        /// <returns></returns>
        public bool IsCodeAvailable(int KCode)
        {
            if (!IsInitializationDone)
            {
                initialize();
            }
            // Answers for the current language only; a code present in another language's data can
            // still return false here.
            return LanguageIDtoKeyDataDictionary[CurrentLanguageID].IsCodeAvailable(KCode);
        }

        /// <summary>
        /// Method to get KeyLabel
        /// </summary>
        /// <param name="KCode"></param>
        /// <returns></returns>
        public string GetKeyLabelForOnOffLabel(int KCode)
        {
            // Does not use CurrentLanguageID or initialization; the label is built from the single
            // byte of KCode.
            byte[] labelV2B = new byte[1];
            // In the default unchecked context the byte cast keeps only the low 8 bits, so 321
            // (0x141) becomes 65 (0x41), and codes above 255 lose their high byte.
            labelV2B[0] = (byte)Convert.ToInt32(KCode);
            return Helper.ConvertByteArrayToString(labelV2B);
        }

        /// <summary>
        /// Method to get the list of Hiragana Keycodes
        /// </summary>
        /// <returns></returns>
        public List<KeyBrowserKeyCodes.KEYCODE> GetHiraganaKeyList()
        {
            // Builds a new 53-entry list on every call, so callers may change it without affecting
            // later calls. The codes are fixed literals in source order, independent of
            // CurrentLanguageID, and only keyCode is set on each KEYCODE.
            return new List<KeyBrowserKeyCodes.KEYCODE>()
            {
                new KeyBrowserKeyCodes.KEYCODE{keyCode = 0x82A0},
                new KeyBrowserKeyCodes.KEYCODE{keyCode = 0x82A2},
                new KeyBrowserKeyCodes.KEYCODE{keyCode = 0x82A4},
                new KeyBrowserKeyCodes.KEYCODE{keyCode = 0x82A6},
                new KeyBrowserKeyCodes.KEYCODE{keyCode = 0x82A8},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33449},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33451},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33453},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33455},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33457},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33459},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33461},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33463},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33465},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33467},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33469},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33471},
                new KeyBrowserKeyCodes.KEYCODE{keyCode= 33474},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33476},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33478},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33480},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33481},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33482},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33483},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33484},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33485},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33488},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33491},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33494},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33497},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33500},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33501},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33502},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33503},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33504},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33506},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33508},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33510},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33511},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33512},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33513},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33514},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33515},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33517},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33520},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=33521},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=0xffd0},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=0xffd1},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=0xffd2},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=0xffd3},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=0x8141},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=0x8142},
                new KeyBrowserKeyCodes.KEYCODE{keyCode=0x815B},
            };
        }

    }

}
