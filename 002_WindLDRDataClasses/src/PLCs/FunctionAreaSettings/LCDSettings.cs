/*
 * Holds the LCD options of a PLC, turns each one into a localized display string and back, and
 * packs them into or unpacks them from a four-byte block. The constructor calls Initialize, which
 * fills in defaults and picks the character set from the program's selected language. Each
 * GetMSG/SetMSG pair matches against resource strings from the same XMLResourceManager, so a Set
 * call only recognises the exact text its Get partner returns and falls back to a default for
 * anything else. GetBinaryData and SetBinaryData share one layout: byte 0 holds the editing,
 * character-set and scroll-unit bits, byte 1 holds scroll and blink speed, and bytes 2-3 hold the
 * backlight value.
 */
using System;
using System.Reflection;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class LCDSettings
    {
        #region Data members
        [Obfuscation(Exclude = true)]
        public enum BlinkSpeed
        {
            /// <summary>
            /// The ordinals run from 0 to 5 and are not the codes sent to the PLC; GetBinaryData
            /// and SetBinaryData translate them through the BlinkSpeed500ms to BlinkSpeed1000ms
            /// constants, which sit in the high nibble of byte 1.
            /// </summary>
            Speed500ms = 0,
            Speed600ms,
            Speed700ms,
            Speed800ms,
            Speed900ms,
            Speed1000ms
        }
        [Obfuscation(Exclude = true)]
        public enum ScrollSpeed
        {
            /// <summary>
            /// The ordinals are the same as in BlinkSpeed, but the matching wire codes
            /// (ScrollSpeed500ms to ScrollSpeed1000ms, 0x05 to 0x0A) go in the low nibble of byte
            /// 1, so both speeds share that byte without overlapping.
            /// </summary>
            Speed500ms = 0,
            Speed600ms,
            Speed700ms,
            Speed800ms,
            Speed900ms,
            Speed1000ms
        }

        [Obfuscation(Exclude = true)]
        public enum ScrollUnit
        {
            /// <summary>
            /// Maps to bit 1 of byte 0: OneCharacter writes 0x00 and OneDot writes 0x02.
            /// </summary>
            OneCharacter = 0,
            OneDot
        }

        /// <summary>
        /// Bit patterns for byte 0 of the binary block: bit 0 is ladder editing, bit 1 is the
        /// scroll unit and bits 4-5 are the character set, so they can be OR-ed together without
        /// clashing. For example, editing enabled with Japanese and one dot gives 0x01 | 0x10 |
        /// 0x02 = 0x13.
        /// </summary>
        public const byte LadderProgramEditingEnable = 0x01;
        public const byte LadderProgramEditingDisable = 0x00;
        public const byte IsAlwaysOnCheckedValue = 0x00;
        public const byte IsTurnOffCheckedValue = 0x01;
        public const byte CharacterSetEuropean = 0x00;
        public const byte CharacterSetJapanese = 0x10;
        public const byte CharacterSetChinese = 0x20;
        public const byte CharacterSetCyrillic = 0x30;
        public const byte ScrollUnitOneCharacter = 0x00;
        public const byte ScrollUnitOneDot = 0x02;
        /// <summary>
        /// Blink codes fill the high nibble of byte 1 and the scroll codes below fill the low
        /// nibble, so a 700 ms scroll with a 900 ms blink packs as 0x07 | 0x90 = 0x97.
        /// </summary>
        public const byte BlinkSpeed500ms = 0x50;
        public const byte BlinkSpeed600ms = 0x60;
        public const byte BlinkSpeed700ms = 0x70;
        public const byte BlinkSpeed800ms = 0x80;
        public const byte BlinkSpeed900ms = 0x90;
        public const byte BlinkSpeed1000ms = 0xA0;
        public const byte ScrollSpeed500ms = 0x05;
        public const byte ScrollSpeed600ms = 0x06;
        public const byte ScrollSpeed700ms = 0x07;
        public const byte ScrollSpeed800ms = 0x08;
        public const byte ScrollSpeed900ms = 0x09;
        public const byte ScrollSpeed1000ms = 0x0A;
        public const int LCDSettingsBinaryCodeSize = 4;

        /// <summary>
        /// Resource manager used for every localized string; the Get and Set methods must see the
        /// same language for their strings to match.
        /// </summary>
        private readonly XMLResourceManager _xmlResourceManager = XMLResourceManager.Default;
        private bool ladderProgramEditingMonitoringEnabled;
        private bool isAlwaysOnChecked;
        private CharacterSet characterSet;
        private ScrollUnit scrollUnit;
        private ScrollSpeed scrollSpeed;
        private BlinkSpeed blinkSpeed;
        /// <summary>
        /// Two backlight bytes in the order they are written to bytes 2-3; read by BitConverter as
        /// a 16-bit value, the default { 0x0A, 0x00 } is 10 on a little-endian machine.
        /// </summary>
        private byte[] backLightSettings = { 0x0A, 0x00 };
        /// <summary>
        /// Byte positions inside the four-byte block: InitialAddress is the flag byte,
        /// InitialAddress + SpeedOffset is the speed byte, and backLightSettingsOffset is the first
        /// of the two backlight bytes.
        /// </summary>
        private int InitialAddress = 0;
        private int SpeedOffset = 0x01;
        private int backLightSettingsOffset = 0x02;
        #endregion

        #region CTORs
        public LCDSettings()
        {
            Initialize();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Resets editing, character set, scroll unit and both speeds to their defaults and may be
        /// called again later. It leaves isAlwaysOnChecked and backLightSettings unchanged, so on a
        /// reused object those keep whatever was last set.
        /// </summary>
        public void Initialize()
        {
            ladderProgramEditingMonitoringEnabled = true;

            SetDefaultCharacterSet();
            scrollUnit = ScrollUnit.OneCharacter;
            scrollSpeed = ScrollSpeed.Speed500ms;
            blinkSpeed = BlinkSpeed.Speed500ms;
        }

        private void SetDefaultCharacterSet()
        {
            // Reads the singleton program options; the Enum.Parse below throws if SelectedLanguage
            // is null or is not a Languages member name.
            WindLDR.Globals.WindLDROptions.WindLDROptionsData wldrOptions = WindLDR.Globals.WindLDROptions.WindLDROptionsData.Instance;

            Languages languages = (Languages)Enum.Parse(typeof(Languages), wldrOptions.SelectedLanguage);
            // MenuLanguage records the program language at the moment the defaults were chosen,
            // separately from the character set picked next.
            MenuLanguage = languages;
            // Only Japanese and Chinese get their own character set; every other language value
            // falls to European, so Cyrillic is never chosen as a default.
            switch (languages)
            {
                case Languages.Japanese:
                    characterSet = CharacterSet.Japanese;
                    break;
                case Languages.Chinese:
                    characterSet = CharacterSet.Chinese;
                    break;
                default:
                    characterSet = CharacterSet.European;
                    break;
            }
        }

        #endregion

        #region GetIntegerMSGs

        /// <summary>
        /// Display text for the ladder editing flag; there is no matching Set method, so the flag
        /// changes only through Initialize, LadderProgramEditingEnabled or SetBinaryData.
        /// </summary>
        public string GetEnableLadderProgramEditingMonitoringAsString()
        {
            string res;
            if (ladderProgramEditingMonitoringEnabled)
            {
                res = _xmlResourceManager.GetMLString("IDS_ENABLE");
            }
            else
            {
                res = _xmlResourceManager.GetMLString("IDS_DISABLE");
            }
            return res;
        }

        /// <summary>
        /// When the box is unchecked, joins the TURN_OFF_IN text, a space, the backlight bytes read
        /// as an unsigned 16-bit number, a space and the seconds text; with the default bytes the
        /// number is 10. When the box is checked it returns only the ALWAYS_ON text.
        /// BackLightSettings must hold at least two bytes here.
        /// </summary>
        public string GetIntTurnOffIn()
        {
            string turnOffValue = string.Empty;
            if (!isAlwaysOnChecked)
            {
                UInt16 value = BitConverter.ToUInt16(backLightSettings, 0);
                turnOffValue = _xmlResourceManager.GetMLString("TURN_OFF_IN") + new String(' ', 1) + value.ToString() + new String(' ', 1) + _xmlResourceManager.GetMLString("BACKLIGHT_SECOND_0");
            }
            else
            {
                turnOffValue = _xmlResourceManager.GetMLString("ALWAYS_ON");
            }

            return turnOffValue;
        }

        /// <summary>
        /// The default branch is only reached by a CharacterSet value outside the four named ones,
        /// and such a value is shown as European.
        /// </summary>
        public string GetMSGCharacterSet()
        {
            string resultString;
            switch (characterSet)
            {
                case CharacterSet.European:
                    resultString = _xmlResourceManager.GetMLString("CHAR_SET_EUROPEAN");
                    break;
                case CharacterSet.Japanese:
                    resultString = _xmlResourceManager.GetMLString("CHAR_SET_JAPANESE");
                    break;
                case CharacterSet.Chinese:
                    resultString = _xmlResourceManager.GetMLString("CHAR_SET_CHINESE");
                    break;
                case CharacterSet.Cyrillic:
                    resultString = _xmlResourceManager.GetMLString("CHAR_SET_CYRILLIC");
                    break;
                default:
                    resultString = _xmlResourceManager.GetMLString("CHAR_SET_EUROPEAN");
                    break;
            }

            return resultString;
        }

        /// <summary>
        /// Compares the input against each localized name in turn; a string that matches none of
        /// them, including the European name, an empty string or null, sets European.
        /// </summary>
        public void SetMSGCharacterSet(string msgCharacterSet)
        {
            if (msgCharacterSet == _xmlResourceManager.GetMLString("CHAR_SET_JAPANESE"))
            {
                characterSet = CharacterSet.Japanese;
            }
            else if (msgCharacterSet == _xmlResourceManager.GetMLString("CHAR_SET_CHINESE"))
            {
                characterSet = CharacterSet.Chinese;
            }
            else if (msgCharacterSet == _xmlResourceManager.GetMLString("CHAR_SET_CYRILLIC"))
            {
                characterSet = CharacterSet.Cyrillic;
            }
            else
            {
                characterSet = CharacterSet.European;
            }
        }

        /// <summary>
        /// Unknown values are shown as one character, which matches the fallback in
        /// SetMSGScrollUnit.
        /// </summary>
        public string GetMSGScrollUnit()
        {
            string resultString;
            switch (scrollUnit)
            {
                case ScrollUnit.OneCharacter:
                    resultString = _xmlResourceManager.GetMLString("ONE_CHARACTER_0");
                    break;
                case ScrollUnit.OneDot:
                    resultString = _xmlResourceManager.GetMLString("ONE_DOT_0");
                    break;
                default:
                    resultString = _xmlResourceManager.GetMLString("ONE_CHARACTER_0");
                    break;
            }

            return resultString;
        }

        /// <summary>
        /// Only the one-dot text is tested, so any other input selects OneCharacter.
        /// </summary>
        public void SetMSGScrollUnit(string msgScrollUnit)
        {
            if (msgScrollUnit == _xmlResourceManager.GetMLString("ONE_DOT_0"))
            {
                scrollUnit = ScrollUnit.OneDot;
            }
            else
            {
                scrollUnit = ScrollUnit.OneCharacter;
            }
        }

        /// <summary>
        /// The same 500_MS_0 to 1000_MS_0 keys serve both scroll and blink speed, so one list of
        /// texts can feed both choices; undefined values are shown as 500 ms.
        /// </summary>
        public string GetMSGScrollSpeed()
        {
            string resultString;
            switch (scrollSpeed)
            {
                case ScrollSpeed.Speed500ms:
                    resultString = _xmlResourceManager.GetMLString("500_MS_0");
                    break;
                case ScrollSpeed.Speed600ms:
                    resultString = _xmlResourceManager.GetMLString("600_MS_0");
                    break;
                case ScrollSpeed.Speed700ms:
                    resultString = _xmlResourceManager.GetMLString("700_MS_0");
                    break;
                case ScrollSpeed.Speed800ms:
                    resultString = _xmlResourceManager.GetMLString("800_MS_0");
                    break;
                case ScrollSpeed.Speed900ms:
                    resultString = _xmlResourceManager.GetMLString("900_MS_0");
                    break;
                case ScrollSpeed.Speed1000ms:
                    resultString = _xmlResourceManager.GetMLString("1000_MS_0");
                    break;
                default:
                    resultString = _xmlResourceManager.GetMLString("500_MS_0");
                    break;
            }

            return resultString;
        }

        /// <summary>
        /// Any text that matches none of the 600-1000 ms names, including the 500 ms name itself,
        /// sets Speed500ms.
        /// </summary>
        public void SetMSGScrollSpeed(string msgScrollSpeed)
        {
            if (msgScrollSpeed == _xmlResourceManager.GetMLString("600_MS_0"))
            {
                scrollSpeed = ScrollSpeed.Speed600ms;
            }
            else if (msgScrollSpeed == _xmlResourceManager.GetMLString("700_MS_0"))
            {
                scrollSpeed = ScrollSpeed.Speed700ms;
            }
            else if (msgScrollSpeed == _xmlResourceManager.GetMLString("800_MS_0"))
            {
                scrollSpeed = ScrollSpeed.Speed800ms;
            }
            else if (msgScrollSpeed == _xmlResourceManager.GetMLString("900_MS_0"))
            {
                scrollSpeed = ScrollSpeed.Speed900ms;
            }
            else if (msgScrollSpeed == _xmlResourceManager.GetMLString("1000_MS_0"))
            {
                scrollSpeed = ScrollSpeed.Speed1000ms;
            }
            else
            {
                scrollSpeed = ScrollSpeed.Speed500ms;
            }
        }

        /// <summary>
        /// Same lookup as GetMSGScrollSpeed, applied to the blink field.
        /// </summary>
        public string GetMSGBlinkSpeed()
        {
            string resultString;
            switch (blinkSpeed)
            {
                case BlinkSpeed.Speed500ms:
                    resultString = _xmlResourceManager.GetMLString("500_MS_0");
                    break;
                case BlinkSpeed.Speed600ms:
                    resultString = _xmlResourceManager.GetMLString("600_MS_0");
                    break;
                case BlinkSpeed.Speed700ms:
                    resultString = _xmlResourceManager.GetMLString("700_MS_0");
                    break;
                case BlinkSpeed.Speed800ms:
                    resultString = _xmlResourceManager.GetMLString("800_MS_0");
                    break;
                case BlinkSpeed.Speed900ms:
                    resultString = _xmlResourceManager.GetMLString("900_MS_0");
                    break;
                case BlinkSpeed.Speed1000ms:
                    resultString = _xmlResourceManager.GetMLString("1000_MS_0");
                    break;
                default:
                    resultString = _xmlResourceManager.GetMLString("500_MS_0");
                    break;
            }

            return resultString;
        }

        /// <summary>
        /// Unmatched text falls back to Speed500ms, as in SetMSGScrollSpeed.
        /// </summary>
        public void SetMSGBlinkSpeed(string msgBlinkSpeed)
        {
            if (msgBlinkSpeed == _xmlResourceManager.GetMLString("600_MS_0"))
            {
                blinkSpeed = BlinkSpeed.Speed600ms;
            }
            else if (msgBlinkSpeed == _xmlResourceManager.GetMLString("700_MS_0"))
            {
                blinkSpeed = BlinkSpeed.Speed700ms;
            }
            else if (msgBlinkSpeed == _xmlResourceManager.GetMLString("800_MS_0"))
            {
                blinkSpeed = BlinkSpeed.Speed800ms;
            }
            else if (msgBlinkSpeed == _xmlResourceManager.GetMLString("900_MS_0"))
            {
                blinkSpeed = BlinkSpeed.Speed900ms;
            }
            else if (msgBlinkSpeed == _xmlResourceManager.GetMLString("1000_MS_0"))
            {
                blinkSpeed = BlinkSpeed.Speed1000ms;
            }
            else
            {
                blinkSpeed = BlinkSpeed.Speed500ms;
            }
        }

        #endregion

        #region Interface methods
        /// <summary>
        /// Retrieves binary data that should be sent to PLC.
        /// </summary>
        /// <returns></returns>
        public byte[] GetBinaryData()
        {
            // get array for LCD settings "variables"
            byte[] arrayLCDSettings = new byte[4] { 0, 0, 0, 0 };

            // Ladder editing and monitoring 
            if (LadderProgramEditingEnabled)
            {
                // Byte 0 is first assigned the editing bit, and the character-set and scroll-unit
                // bits are then OR-ed in; the assignment has to come first, because a later =
                // would wipe out the other bits.
                arrayLCDSettings[InitialAddress] = LadderProgramEditingEnable;
            }
            else
            {
                arrayLCDSettings[InitialAddress] = LadderProgramEditingDisable;
            }
            // An undefined CharacterSet value adds no bits, which is the same as European (0x00),
            // so it reads back as European.
            switch (characterSet)
            {
                case CharacterSet.European:
                    arrayLCDSettings[InitialAddress] |= CharacterSetEuropean;
                    break;
                case CharacterSet.Japanese:
                    arrayLCDSettings[InitialAddress] |= CharacterSetJapanese;
                    break;
                case CharacterSet.Chinese:
                    arrayLCDSettings[InitialAddress] |= CharacterSetChinese;
                    break;
                case CharacterSet.Cyrillic:
                    arrayLCDSettings[InitialAddress] |= CharacterSetCyrillic;
                    break;
            }

            switch (scrollUnit)
            {
                case ScrollUnit.OneCharacter:
                    arrayLCDSettings[InitialAddress] |= ScrollUnitOneCharacter;
                    break;
                case ScrollUnit.OneDot:
                    arrayLCDSettings[InitialAddress] |= ScrollUnitOneDot;
                    break;
            }

            switch (scrollSpeed)
            {
                case ScrollSpeed.Speed500ms:
                    // The scroll code is assigned before the blink code is OR-ed into the same
                    // byte; reversing the order would lose the blink nibble. An undefined scroll
                    // value leaves the low nibble at 0, which SetBinaryData ignores, so the field
                    // keeps its previous value there.
                    arrayLCDSettings[InitialAddress + SpeedOffset] = ScrollSpeed500ms;
                    break;
                case ScrollSpeed.Speed600ms:
                    arrayLCDSettings[InitialAddress + SpeedOffset] = ScrollSpeed600ms;
                    break;
                case ScrollSpeed.Speed700ms:
                    arrayLCDSettings[InitialAddress + SpeedOffset] = ScrollSpeed700ms;
                    break;
                case ScrollSpeed.Speed800ms:
                    arrayLCDSettings[InitialAddress + SpeedOffset] = ScrollSpeed800ms;
                    break;
                case ScrollSpeed.Speed900ms:
                    arrayLCDSettings[InitialAddress + SpeedOffset] = ScrollSpeed900ms;
                    break;
                case ScrollSpeed.Speed1000ms:
                    arrayLCDSettings[InitialAddress + SpeedOffset] = ScrollSpeed1000ms;
                    break;
            }

            switch (blinkSpeed)
            {
                case BlinkSpeed.Speed500ms:
                    arrayLCDSettings[InitialAddress + SpeedOffset] |= BlinkSpeed500ms;
                    break;
                case BlinkSpeed.Speed600ms:
                    arrayLCDSettings[InitialAddress + SpeedOffset] |= BlinkSpeed600ms;
                    break;
                case BlinkSpeed.Speed700ms:
                    arrayLCDSettings[InitialAddress + SpeedOffset] |= BlinkSpeed700ms;
                    break;
                case BlinkSpeed.Speed800ms:
                    arrayLCDSettings[InitialAddress + SpeedOffset] |= BlinkSpeed800ms;
                    break;
                case BlinkSpeed.Speed900ms:
                    arrayLCDSettings[InitialAddress + SpeedOffset] |= BlinkSpeed900ms;
                    break;
                case BlinkSpeed.Speed1000ms:
                    arrayLCDSettings[InitialAddress + SpeedOffset] |= BlinkSpeed1000ms;
                    break;
            }

            // Always-on is stored as zero in both backlight bytes. SetBinaryData reads a zero
            // value as always-on, so an unchecked setting whose bytes are { 0, 0 } also reads back
            // as always-on.
            if (IsAlwaysOnChecked)
            {
                arrayLCDSettings[backLightSettingsOffset] = 0;
                arrayLCDSettings[backLightSettingsOffset + 1] = 0;
            }
            else
            {
                // Only the first two bytes of the stored array are copied, in array order, into
                // bytes 2 and 3.
                var tmp = backLightSettings;

                arrayLCDSettings[backLightSettingsOffset] = tmp[0];
                arrayLCDSettings[backLightSettingsOffset + 1] = tmp[1];
            }

            return arrayLCDSettings;
        }

        /// <summary>
        /// Checks each bit in a supplied array to determine how to
        /// set data members.
        /// </summary>
        /// <param name="binaryData"></param>
        public void SetBinaryData(byte[] binaryData)
        {
            // Ladder editing and monitoring
            if ((binaryData[InitialAddress] & LadderProgramEditingEnable) == LadderProgramEditingEnable)
            {
                // binaryData needs at least four bytes for this whole method, or the indexing or
                // BitConverter throws. Only bit 0 of byte 0 decides this flag; the other bits are
                // read below.
                LadderProgramEditingEnabled = true;
            }
            else
            {
                LadderProgramEditingEnabled = false;
            }

            // Masking bits 4-5 yields 0x00, 0x10, 0x20 or 0x30, and all four are handled below, so
            // characterSet is always set. For example, 0x13 & 0x30 = 0x10 gives Japanese.
            int temp = (binaryData[InitialAddress] & 0x30); //00110000

            switch (temp)
            {
                case CharacterSetEuropean:
                    characterSet = CharacterSet.European;
                    break;
                case CharacterSetJapanese:
                    characterSet = CharacterSet.Japanese;
                    break;
                case CharacterSetChinese:
                    characterSet = CharacterSet.Chinese;
                    break;
                case CharacterSetCyrillic:
                    characterSet = CharacterSet.Cyrillic;
                    break;
            }

            // Bit 1 alone yields 0x00 or 0x02, so scrollUnit is always set; for example, 0x13 &
            // 0x02 = 0x02 gives OneDot.
            temp = (binaryData[InitialAddress] & 0x02); //00000010

            switch (temp)
            {
                //Set unit of scrolling to "1 character".
                //(0x00 represents setting to "1 character").
                case ScrollUnitOneCharacter:
                    scrollUnit = ScrollUnit.OneCharacter;
                    break;

                // Set unit of scrolling to "1 dot".
                // (0x02 represents setting to "1 dot").
                case ScrollUnitOneDot:
                    scrollUnit = ScrollUnit.OneDot;
                    break;
            }

            // The low nibble of the speed byte maps 0x05-0x0A to 500-1000 ms, and any other nibble
            // leaves scrollSpeed at its previous value. For example, 0x97 & 0x0F = 0x07 gives 700
            // ms.
            temp = (binaryData[InitialAddress + SpeedOffset] & 0x0F); //00001111

            switch (temp)
            {
                case ScrollSpeed500ms:
                    scrollSpeed = ScrollSpeed.Speed500ms;
                    break;
                case ScrollSpeed600ms:
                    scrollSpeed = ScrollSpeed.Speed600ms;
                    break;
                case ScrollSpeed700ms:
                    scrollSpeed = ScrollSpeed.Speed700ms;
                    break;
                case ScrollSpeed800ms:
                    scrollSpeed = ScrollSpeed.Speed800ms;
                    break;
                case ScrollSpeed900ms:
                    scrollSpeed = ScrollSpeed.Speed900ms;
                    break;
                case ScrollSpeed1000ms:
                    scrollSpeed = ScrollSpeed.Speed1000ms;
                    break;
            }

            // The high nibble maps 0x50-0xA0 to 500-1000 ms, and other values leave blinkSpeed
            // unchanged; for example, 0x97 & 0xF0 = 0x90 gives 900 ms.
            temp = (binaryData[InitialAddress + SpeedOffset] & 0xF0); //11110000

            switch (temp)
            {
                case BlinkSpeed500ms:
                    blinkSpeed = BlinkSpeed.Speed500ms;
                    break;
                case BlinkSpeed600ms:
                    blinkSpeed = BlinkSpeed.Speed600ms;
                    break;
                case BlinkSpeed700ms:
                    blinkSpeed = BlinkSpeed.Speed700ms;
                    break;
                case BlinkSpeed800ms:
                    blinkSpeed = BlinkSpeed.Speed800ms;
                    break;
                case BlinkSpeed900ms:
                    blinkSpeed = BlinkSpeed.Speed900ms;
                    break;
                case BlinkSpeed1000ms:
                    blinkSpeed = BlinkSpeed.Speed1000ms;
                    break;
            }

            // Bytes 2-3 are read together as a signed 16-bit number, and any nonzero pattern
            // counts as a timeout. Only then is backLightSettings overwritten, so an always-on
            // block keeps the previous timeout bytes.
            if (BitConverter.ToInt16(binaryData, backLightSettingsOffset) != 0)
            {
                IsAlwaysOnChecked = false;
                // Copies into the existing array instead of replacing it, so an array obtained
                // earlier from BackLightSettings sees the new bytes; that array must hold at least
                // two bytes.
                Array.Copy(binaryData, backLightSettingsOffset, backLightSettings, 0, 0x02);
            }
            else
            {
                IsAlwaysOnChecked = true;
            }
        }

        #endregion

        #region Interface properties

        /// <summary>
        /// The language of the LCD menus: the program's language when the settings were made.
        /// </summary>
        public Languages MenuLanguage { get; set; }

        /// <summary>
        /// Returns the enum member name of MenuLanguage, not a localized string.
        /// </summary>
        public string GetMenuLanguageOptions()
        {
            return MenuLanguage.ToString();
        }

        public bool LadderProgramEditingEnabled
        {
            get
            {
                return ladderProgramEditingMonitoringEnabled;
            }

            set
            {
                ladderProgramEditingMonitoringEnabled = value;
            }
        }

        /// <summary>
        /// Decides whether GetBinaryData writes zero backlight bytes; SetBinaryData sets it from
        /// bytes 2-3.
        /// </summary>
        public bool IsAlwaysOnChecked
        {
            get
            {
                return isAlwaysOnChecked;
            }

            set
            {
                isAlwaysOnChecked = value;
            }
        }

        public CharacterSet CharacterSetting
        {
            get
            {
                return characterSet;
            }

            set
            {
                characterSet = value;
            }
        }

        /// <summary>
        /// The getter hands out the internal array itself, so writing into it changes what
        /// GetBinaryData and GetIntTurnOffIn read. The setter stores the caller's array in the same
        /// way, and both of those readers need at least two bytes.
        /// </summary>
        public byte[] BackLightSettings
        {
            get
            {
                return backLightSettings;
            }

            set
            {
                backLightSettings = value;
            }
        }

        #endregion
    }
}
