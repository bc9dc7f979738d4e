/*
 * Extends the base symbol with a registered device record and a type string. Assigning the type
 * string, including through the constructor, also parses it so that the text after its first colon
 * becomes the external device type.
 */
using System;

namespace TagManager
{
    public class NV3Symbol : WindLDR.TagManager.Symbol
    {
        private WindLDR.Globals.RegisteredDeviceCDC deviceCDC = new WindLDR.Globals.RegisteredDeviceCDC();
        private String symbolType = string.Empty;
        private String extDeviceType = string.Empty;

        public WindLDR.Globals.RegisteredDeviceCDC DeviceCDC
        {
            get { return deviceCDC; }
            set { deviceCDC = value; }
        }

        public String SymbolType
        {
            get
            {
                return symbolType;
            }
            set
            {
                symbolType = value;
                SetSymbolExtDevice();
            }
        }

        public String ExtDeviceType
        {
            get
            {
                return extDeviceType;
            }
            set
            {
                extDeviceType = value;
            }
        }
        public NV3Symbol(string tagName, string comment, string allocationNumber, bool isUsed, WindLDR.Globals.RegisteredDeviceCDC device, String symboltype) : base(tagName, comment, allocationNumber, isUsed)
        {
            this.DeviceCDC = device;
            this.SymbolType = symboltype;
        }

        private void SetSymbolExtDevice()
        {
            // With empty entries removed, "A:B" yields ["A","B"] and sets ExtDeviceType to "B",
            // and "A:B:C" also gives "B". "A" or ":B" leave fewer than two parts, so ExtDeviceType
            // keeps whatever value it already had.
            string[] strArray = symbolType.Split(new String[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            if (strArray.Length > 1)
            {
                ExtDeviceType = strArray[1];
            }

        }
    }
}
