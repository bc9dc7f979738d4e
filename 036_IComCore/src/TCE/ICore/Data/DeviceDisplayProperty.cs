using System;
using System.Text.RegularExpressions;

namespace TCE.ICore.Data
{
    /// <summary>
    /// How the addresses of one device format are shown, read from the DEVICE DISPLAY section of a
    /// configuration file: which of the file, element, sub-element and bit parts are present, their
    /// captions, digits, ranges and separators.
    /// </summary>
    [Serializable]
    public class DeviceDisplayProperty
    {
        public string m_sDeviceFormat = string.Empty;

        public bool m_bSecondSeparatorValid;

        public bool m_bIsFileNumberPresent;
        public bool m_bIsElementNumberPresent;
        public bool m_bIsSubElementPresent;
        public bool m_bIs32BitDevicePresent;

        public string m_chSeperator1 = string.Empty;
        public string m_chSeperator2 = string.Empty;
        public string m_chSeperator3 = string.Empty;

        public int m_iTotalDigits;
        public int m_iFileNoDigit;
        public int m_iElementNoDigit;
        public int m_iSubElementNoDigit;
        public int m_i32BitDeviceDigit;

        public string m_sFileCaption = string.Empty;
        public string m_sElementCaption = string.Empty;
        public string m_sSubElementCaption = string.Empty;
        public string m_s32BitDeviceCaption = string.Empty;

        public uint m_uiFileNoMin;
        public uint m_uiFileNoMax;
        public uint m_uiElementNoMin;
        public uint m_uiElementNoMax;
        public uint m_uiSubElementNoMin;
        public uint m_uiSubElementNoMax;
        public uint m_ui32BitDeviceMin;
        public uint m_ui32BitDeviceMax;

        /// <summary>
        /// The radix (10 or 16) each part is written in.
        /// </summary>
        public int m_eFileNoDeviceGradual = 10;
        public int m_eElementNoDeviceGradual = 10;
        public int m_eSubElementNoDeviceGradual = 10;

        /// <summary>
        /// Matches an address written in this format.
        /// </summary>
        public Regex AllenBradleyFormatRegex { get; set; }
    }
}
