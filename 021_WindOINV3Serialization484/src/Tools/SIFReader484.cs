/*
 * Reads a text configuration file and collects one device ID and symbol pair for each data line in
 * every section whose header starts with the given name in square brackets. Read resets both lists
 * and walks the file. It hands each usable line to AddDevice, which parses the fields and skips
 * device IDs already seen, so the first entry for an ID wins.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV3.Serialization484.Tools
{
    public class SIFReader484
    {
        /// <summary>
        /// Holds the device IDs already added during the current Read and is used only to reject
        /// later lines that repeat an ID.
        /// </summary>
        private List<byte> deviceIDList;
        private List<DevicePropertyStruct> devicePropertyList;

        public SIFReader484()
        {
        }

        public List<DevicePropertyStruct> Read(string cfgFile, string readableDeviceProps)
        {
            devicePropertyList = new List<DevicePropertyStruct>();
            deviceIDList = new List<byte>();

            string line = string.Empty;

            try
            {
                if (File.Exists(cfgFile))
                {
                    using (TextReader reader = new StreamReader(cfgFile))
                    {
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Because this is a loop, a matching header that ends one section
                            // starts reading the next section at once; end of file leaves line
                            // null and stops every loop.
                            while (line != null && line.StartsWith(string.Format("[{0}]", readableDeviceProps)))
                            {
                                while ((line = reader.ReadLine()) != null)
                                {
                                    // Any line starting with "[" ends the section, and that header
                                    // line is then checked against the section name.
                                    if (line.StartsWith("["))
                                    {
                                        break;
                                    }

                                    // Blank lines and lines starting with a semicolon are skipped
                                    // as comments.
                                    if (!string.IsNullOrEmpty(line) && !line.StartsWith(";"))
                                    {
                                        AddDevice(line);
                                    }
                                }
                            }
                        }
                    }
                }                
            }
            catch (Exception e)
            {
                // A missing file returns an empty list without reaching this point; a read error
                // is logged, and the devices gathered so far are still returned.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }

            return devicePropertyList;
        }

        private void AddDevice(string lineDevice)
        {
            // Example: 
            // $PLCDevice1,001,P,10,0,4,0,0,7 ,0,0,1,0,0, 0,0,0\r\n
            // (from here on removing the beginning $PLCDevice)...
            // devicesString1 = 001
            // devicesString2 = P
            // devicesString3 = 10 (AB or Velledex)
            // devicesString4 = 0  (AB or Velledex)
            // devicesString5 = 4  (AB or Velledex)
            // devicesString6 = 0  
            // devicesString7 = 0  (DataDisplay or ASCII)
            // devicesString8 = 3  (History)
            // devicesString9 = 0  (External Read/Write)
            // devicesString10 = 0 (Ext. Read/Write tag address)
            // devicesString11 = 0 (extension) 
            // deviceType = WNV
            // symbol = .alm
            // noDevice = 207
            // deviceID = 9B
            // device.Type = DT_WNV

            string[] devs = lineDevice.Split(",，=".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // Fields are split on ASCII comma, full-width comma and equals sign, and empty fields
            // are dropped. The example line gives 17 fields, so it passes: devs[2] "P" becomes the
            // symbol, and devs[3] "10" parses as hex 0x10, device ID 16. A value above FF fails
            // the parse, and the line is ignored.
            if (devs.Length > 16)
            {
                string symbol = GetString(devs[2]);
                byte deviceID;
                if (byte.TryParse(GetString(devs[3]), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out deviceID))
                {
                    if (!deviceIDList.Contains(deviceID))
                    {
                        deviceIDList.Add(deviceID);
                        devicePropertyList.Add(new DevicePropertyStruct() { DeviceID = deviceID, Symbol = symbol });
                    }
                }
            }
        }

        private string GetString(string commaString)
        {
            commaString = commaString.Replace("\t", string.Empty);
            commaString = commaString.Trim();
            return commaString;
        }
    }
}
