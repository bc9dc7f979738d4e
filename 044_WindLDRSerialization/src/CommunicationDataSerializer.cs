/*
 * Saves and restores PLC communication settings (serial, Ethernet and USB CDC) and simulation
 * settings as key/value entries in INI files, all opened through the shared INICollection
 * singleton and mostly at LadderSerialiser.INIFilePath. Write stores the connection type, then
 * calls the serial, Ethernet and USB savers in that order. Read decodes the connection type and
 * then calls all three readers in the same order, each passing a default to every ReadValue call.
 * Serial and USB entries share the SerialComm object, so the serial and USB code sets its
 * IsUSBCdcUsed flag before reading or writing its members. Reading Ethernet settings also loads
 * the selected IP address and port from a separate IP_Address.ini, which is first seeded from an
 * older copy when it has no sections.
 */
using System;
using System.IO;



namespace WindLDR.Serialization
{
    /// <summary>
    /// class for serializing the Communication data
    /// </summary>
    public class CommunicationDataSerializer
    {
        /// <summary>
        /// file name
        /// </summary>
        private string fileName;
        /// <summary>
        /// Set from the constructor's iniTalviniaFolderName argument and exposed through
        /// TalviniaFolderName; the WindLDR folder name below is handled the same way.
        /// </summary>
        private string talviniaFolderName;
        private string windLDRFolderName;
        /// <summary>
        /// ini file path
        /// </summary>
        private string iniFilePath;
        /// <summary>
        /// Text stored under each Network key; the readers compare the stored value with OneToOne
        /// and treat every other string, a misspelt one included, as OneToN.
        /// </summary>
        private const string OneToOne = "1To1";
        private const string OneToN = "1ToN";

        /// <summary>
        /// constructor for serialise
        /// </summary>
        public CommunicationDataSerializer(string iniFileName, string iniTalviniaFolderName, string iniWindLDRFolderName)
        {
            // The three names are only stored here; the path built below uses iniFileName alone.
            FileName = iniFileName;
            TalviniaFolderName = iniTalviniaFolderName;
            WindLDRFolderName = iniWindLDRFolderName;
            iniFilePath = Path.GetDirectoryName(LadderSerialiser.INIFilePath);
            iniFilePath = iniFilePath + Path.DirectorySeparatorChar + iniFileName;
            if (!File.Exists(iniFilePath))
            {
                // File.Create returns an open FileStream; disposing it at once leaves an empty
                // file and releases the handle so later INI access can open it.
                File.Create(iniFilePath).Dispose();
            }

        }

        /// <summary>
        /// Writes one key into an INI file in the main INI's folder, using iniFileResourceKeyName
        /// directly as the file name. The local iniFilePath shadows the field, which stays as the
        /// constructor set it. The file object comes from the INICollection singleton, so every
        /// call for the same path goes through whatever instance the collection holds for it.
        /// </summary>
        public void WriteValue(string iniFileResourceKeyName, string section, string key, string value)
        {
            string iniFilePath = Path.GetDirectoryName(LadderSerialiser.INIFilePath);
            iniFilePath = iniFilePath + Path.DirectorySeparatorChar + iniFileResourceKeyName;
            Globals.INIFileHandler.INICollection iniCollection = Globals.INIFileHandler.INICollection.Instance;
            Globals.INIFileHandler.INIFile iniFile = iniCollection.GetINIFile(iniFilePath);
            iniFile.WriteValue(section, key, value);            
        }




        /// <summary>
        /// save ethernet settings
        /// </summary>
        private void SaveEthernetSettings(Globals.PLCCommunication.CommunicationSettings communicationSettings)
        {
            // Writes straight into the main INI rather than through WriteValue, so these keys land
            // in the file at LadderSerialiser.INIFilePath itself.
            Globals.INIFileHandler.INIFile iniFile = Globals.INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);

            iniFile.WriteValue("Ethernet", "BaudRate", communicationSettings.EthernetComm.BaudRate.ToString());
            iniFile.WriteValue("Ethernet", "DataLength", communicationSettings.EthernetComm.DataBits.ToString());
            // Ethernet parity is stored as a single letter; ReadEthernetCommSettings recognises
            // only E and O and maps anything else, N included, to None.
            string parity;
            if (communicationSettings.EthernetComm.ParitySelected == Globals.PLCCommunication.CommunicationSettings.Parity.Even)
                parity = "E";
            else if (communicationSettings.EthernetComm.ParitySelected == Globals.PLCCommunication.CommunicationSettings.Parity.Odd)
                parity = "O";
            else
                parity = "N";
            iniFile.WriteValue("Ethernet", "Parity", parity);
            iniFile.WriteValue("Ethernet", "StopBits", communicationSettings.EthernetComm.StopBits.ToString());
            iniFile.WriteValue("Ethernet", "TimeOut", communicationSettings.EthernetComm.TimeOut.ToString());
            iniFile.WriteValue("Ethernet", "Retry", communicationSettings.EthernetComm.Retry.ToString());
            iniFile.WriteValue("Ethernet", "PacketSize", communicationSettings.EthernetComm.PacketSize.ToString());
            iniFile.WriteValue("Ethernet", "PacketDelay", communicationSettings.EthernetComm.PacketDelay.ToString());
            iniFile.WriteValue("Ethernet", "PacketSize_PassThru", communicationSettings.EthernetComm.PacketSizePassthru.ToString());
            iniFile.WriteValue("Ethernet", "PacketDelay_PassThru", communicationSettings.EthernetComm.PacketDelayPassthru.ToString());
            // Booleans are stored by bool.ToString, so the text is True or False.
            iniFile.WriteValue("Ethernet", "PassThrough", communicationSettings.EthernetComm.IsPassthrough.ToString());
            iniFile.WriteValue("Ethernet", "Device Number", communicationSettings.EthernetComm.DeviceNumber.ToString());
            iniFile.WriteValue("Ethernet", "Network", communicationSettings.EthernetComm.NetworkSelected  == Globals.PLCCommunication.CommunicationSettings.NetWork.OneToOne? OneToOne : OneToN);

            iniFile.WriteValue("Ethernet", "TimeDelayBetweenCommunication", communicationSettings.EthernetComm.DelayBetweenCommunication.ToString());
            
        }

        /// <summary>
        /// save serial settings
        /// </summary>
        private void SaveSerialComSettings(Globals.PLCCommunication.CommunicationSettings communicationSettings)
        {
            // The USB CDC flag is cleared while the values are taken from SerialComm, so every
            // property below is read with IsUSBCdcUsed false, and the caller's flag is put back at
            // the end. There is no try/finally, so an exception from any write leaves the flag
            // false.
            bool isUsbCdc = communicationSettings.SerialComm.IsUSBCdcUsed;
            communicationSettings.SerialComm.IsUSBCdcUsed = false;
            Globals.INIFileHandler.INIFile iniFile = Globals.INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            // The COM port goes into the Preferences section, not Serial; ReadSerialCommSettings
            // reads it from there with COM1 as its default.
            iniFile.WriteValue("Preferences", "COM Port", communicationSettings.SerialComm.COMPort);
            iniFile.WriteValue("Serial", "Device Number", communicationSettings.SerialComm.DeviceNumber.ToString());
            iniFile.WriteValue("Serial", "BaudRate", communicationSettings.SerialComm.BaudRate.ToString());
            iniFile.WriteValue("Serial", "DataLength", communicationSettings.SerialComm.DataBits.ToString());
            // Serial parity uses whole words, unlike the single letters of the Ethernet section;
            // each reader matches only its own spelling.
            string parity;
            if (communicationSettings.SerialComm.ParitySelected == Globals.PLCCommunication.CommunicationSettings.Parity.Even)
                parity = "Even";
            else if (communicationSettings.SerialComm.ParitySelected == Globals.PLCCommunication.CommunicationSettings.Parity.Odd)
                parity = "Odd";
            else
                parity = "None";
            iniFile.WriteValue("Serial", "Parity", parity);
            iniFile.WriteValue("Serial", "StopBits", communicationSettings.SerialComm.StopBits.ToString());
            iniFile.WriteValue("Serial", "TimeOut", communicationSettings.SerialComm.TimeOut.ToString());
            iniFile.WriteValue("Serial", "Retry", communicationSettings.SerialComm.Retry.ToString());

            iniFile.WriteValue("Serial", "Network", communicationSettings.SerialComm.NetworkSelected == Globals.PLCCommunication.CommunicationSettings.NetWork.OneToOne ? OneToOne : OneToN);
            iniFile.WriteValue("Serial", "PassThrough", communicationSettings.SerialComm.IsPassthrough.ToString());
            iniFile.WriteValue("Serial", "TimeDelayBetweenPackets", communicationSettings.SerialComm.TimeDelayBetweenPackets.ToString());
            iniFile.WriteValue("Serial", "TimeDelayBetweenPackets_Normal", communicationSettings.SerialComm.TimeDelayBetweenPackets_Normal.ToString());
            iniFile.WriteValue("Serial", "PacketSize_Normal", communicationSettings.SerialComm.PacketSizeNormal.ToString());
            iniFile.WriteValue("Serial", "PacketSize", communicationSettings.SerialComm.PacketSize.ToString());
            iniFile.WriteValue("Serial", "TimeDelayBetweenCommunication", communicationSettings.SerialComm.DelayBetweenCommunication.ToString());

            communicationSettings.SerialComm.IsUSBCdcUsed = isUsbCdc;
        }

        /// <summary>
        /// save usbcdc settings
        /// </summary>
        private void SaveUSBCdcComSettings(Globals.PLCCommunication.CommunicationSettings communicationSettings)
        {
            // Mirrors the serial saver: the flag is forced true while SerialComm is read, and the
            // value it had on entry is both written as IsUsbCdcUsed and restored afterwards.
            // Example: if the caller's flag was false, the USB values are still taken with it
            // true, but IsUsbCdcUsed is stored as False.
            bool isUsbCdc = communicationSettings.SerialComm.IsUSBCdcUsed;
            communicationSettings.SerialComm.IsUSBCdcUsed = true;
            Globals.INIFileHandler.INIFile iniFile = Globals.INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            iniFile.WriteValue("USB", "TimeOut", communicationSettings.SerialComm.TimeOut.ToString());
            iniFile.WriteValue("USB", "Retry", communicationSettings.SerialComm.Retry.ToString());

            iniFile.WriteValue("USB", "Network", communicationSettings.SerialComm.NetworkSelected == Globals.PLCCommunication.CommunicationSettings.NetWork.OneToOne ? OneToOne : OneToN);
            iniFile.WriteValue("USB", "Device Number", communicationSettings.SerialComm.DeviceNumber.ToString());
            iniFile.WriteValue("USB", "PassThrough", communicationSettings.SerialComm.IsPassthrough.ToString());
            iniFile.WriteValue("USB", "TimeDelayBetweenPackets", communicationSettings.SerialComm.TimeDelayBetweenPackets.ToString());
            iniFile.WriteValue("USB", "TimeDelayBetweenPackets_Normal", communicationSettings.SerialComm.TimeDelayBetweenPackets_Normal.ToString());
            iniFile.WriteValue("USB", "PacketSize_Normal", communicationSettings.SerialComm.PacketSizeNormal.ToString());
            iniFile.WriteValue("USB", "PacketSize", communicationSettings.SerialComm.PacketSize.ToString());
            iniFile.WriteValue("USB", "IsUsbCdcUsed", isUsbCdc.ToString());
            iniFile.WriteValue("USB", "TimeDelayBetweenCommunication", communicationSettings.SerialComm.DelayBetweenCommunication.ToString());
            communicationSettings.SerialComm.IsUSBCdcUsed = isUsbCdc;
        }

        /// <summary>
        /// save simulation settings
        /// </summary>
        public void SaveSimulationSettings(Globals.Structures.SimulationSettings simulationSettings)
        {
            // Simulation values go to the main INI; ReadSimulationSettings reads the same three
            // keys back.
            Globals.INIFileHandler.INIFile iniFile = Globals.INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            

            iniFile.WriteValue("Simulation", "PortNo", simulationSettings.PortNumber.ToString());
            iniFile.WriteValue("Simulation", "Communication", simulationSettings.CommunicationMode.ToString());
            iniFile.WriteValue("Simulation", "WatchDogTimer", simulationSettings.WatchdogTimer.ToString());
        }

        /// <summary>
        /// read simulation settings
        /// </summary>
        public WindLDR.Globals.Structures.SimulationSettings ReadSimulationSettings()
        {
            // A new SimulationSettings is built on every call, so the caller receives a fresh
            // object rather than an updated one.
            Globals.Structures.SimulationSettings simulationSettings = new Globals.Structures.SimulationSettings();
            Globals.INIFileHandler.INIFile iniFile = Globals.INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            // The default port is 2 when the current PLC type counts as FT1A and 1 otherwise; the
            // same value serves as the ReadValue default and in the catch.
            int defaultPortValue = Globals.Functions.GlobalFunctions.IsFT1A(Globals.Functions.GlobalFunctions.PLCType) ? 2 : 1;
            try
            {
                simulationSettings.PortNumber = iniFile.ReadValue("Simulation", "PortNo", defaultPortValue);

                simulationSettings.CommunicationMode = iniFile.ReadValue("Simulation", "Communication", 0);
                simulationSettings.WatchdogTimer = iniFile.ReadValue("Simulation", "WatchDogTimer", 3000);
            }
            catch
            {
                // Any exception in the three reads resets all three fields, so a value read before
                // the failure is discarded too; e.g. a good PortNo of 5 followed by a failing
                // WatchDogTimer read ends with PortNumber back at the default.
                simulationSettings.PortNumber = defaultPortValue;
                simulationSettings.CommunicationMode = 0;
                simulationSettings.WatchdogTimer = 3000;
            }

            return simulationSettings;
        }
     
        /// <summary>
        /// write comm settings
        /// </summary>
        public void Write(Globals.PLCCommunication.CommunicationSettings communicationSettings)
        {
            // The connection type is stored as its enum's integer in the Ethernet section of
            // WINDLDR.ini in the main INI's folder. Read looks EtherType up in the file at
            // LadderSerialiser.INIFilePath, so a value written here is seen by Read only when the
            // main INI is that WINDLDR.ini.
            WriteValue("WINDLDR.ini", "Ethernet", "EtherType", ((int)communicationSettings.SelectedConnectionType).ToString());
            // Each saver restores IsUSBCdcUsed before returning, so the caller's flag is the same
            // after Write as before it, unless a write throws.
            SaveSerialComSettings(communicationSettings);
            SaveEthernetSettings(communicationSettings);
            SaveUSBCdcComSettings(communicationSettings);
        }

        /// <summary>
        /// Fills Ethernet settings from the main INI, defaulting to 9600 baud, 7 data bits, even
        /// parity, 1 stop bit, a 3000 timeout and 1 retry. Most values go to the
        /// communicationSettings argument, but PassThrough, the IP address, the port, the
        /// always-use flag and the communication delay go to
        /// Globals.Objects.GlobalObjects.CommSettings; these reach the caller's object only when it
        /// is that global instance.
        /// </summary>
        private void ReadEthernetCommSettings(Globals.PLCCommunication.CommunicationSettings communicationSettings, bool isWNV4)
        {
            Globals.INIFileHandler.INICollection iniCollection = Globals.INIFileHandler.INICollection.Instance;
            Globals.INIFileHandler.INIFile iniFile = iniCollection.GetINIFile(LadderSerialiser.INIFilePath);

            communicationSettings.EthernetComm.BaudRate = iniFile.ReadValue("Ethernet", "BaudRate", 9600);
            communicationSettings.EthernetComm.DataBits = iniFile.ReadValue("Ethernet", "DataLength", 7);
            // Only E and O are recognised; a missing key reads as E, and any other text gives
            // Parity.None.
            string parity = iniFile.ReadValue("Ethernet", "Parity", "E");
            if (parity.Equals("E"))
                communicationSettings.EthernetComm.ParitySelected = Globals.PLCCommunication.CommunicationSettings.Parity.Even;
            else if (parity.Equals("O"))
                communicationSettings.EthernetComm.ParitySelected = Globals.PLCCommunication.CommunicationSettings.Parity.Odd;
            else
                communicationSettings.EthernetComm.ParitySelected = Globals.PLCCommunication.CommunicationSettings.Parity.None;
            communicationSettings.EthernetComm.StopBits = iniFile.ReadValue("Ethernet", "StopBits", 1);
            communicationSettings.EthernetComm.TimeOut = iniFile.ReadValue("Ethernet", "TimeOut", 3000);
            communicationSettings.EthernetComm.Retry = iniFile.ReadValue("Ethernet", "Retry", 1);
            // Ethernet packet defaults are size 8 with delay 0, and size 2 with delay 0 for
            // pass-through.
            communicationSettings.EthernetComm.PacketSize = iniFile.ReadValue("Ethernet", "PacketSize", 8);
            communicationSettings.EthernetComm.PacketDelay = iniFile.ReadValue("Ethernet", "PacketDelay", 0);
            communicationSettings.EthernetComm.PacketSizePassthru = iniFile.ReadValue("Ethernet", "PacketSize_PassThru", 2);
            communicationSettings.EthernetComm.PacketDelayPassthru = iniFile.ReadValue("Ethernet", "PacketDelay_PassThru", 0);
            Globals.Objects.GlobalObjects.CommSettings.EthernetComm.IsPassthrough = iniFile.ReadValue("Ethernet", "PassThrough", false);

            #region Database Ethernet Settings
            Globals.INIFileHandler.INIFile ethernetIPIniFile;
            // The IP address list is a separate IP_Address.ini in the main INI's folder.
            string ethernetIPIniFilePath = Path.GetDirectoryName(LadderSerialiser.INIFilePath);
            ethernetIPIniFilePath = ethernetIPIniFilePath + Path.DirectorySeparatorChar + "IP_Address.ini";
            ethernetIPIniFile = iniCollection.GetINIFile(ethernetIPIniFilePath);
            
            if (ethernetIPIniFile != null)
            {
                // A file with no sections is treated as new or empty and seeded from an older copy
                // if one exists; a file that already has sections is left as it is.
                if (ethernetIPIniFile.Sections.Count.Equals(0))
                {
                    // Seed source for the isWNV4 case, under the application's ConfigurationData
                    // folder.
                    string copiedIPAddressFilePath = (ConfigurationManagement.ConfigurationManager.ApplicationPath + Path.DirectorySeparatorChar + "ConfigurationData\\IP_Address.ini");
                    if (isWNV4)
                    {
                        if (File.Exists(copiedIPAddressFilePath))
                        {
                            // The collection's entry for the path is removed before the file is
                            // overwritten and fetched again after, so the object used below is
                            // obtained after the copy.
                            iniCollection.RemoveINIFile(ethernetIPIniFilePath);
                            File.Copy(copiedIPAddressFilePath, ethernetIPIniFilePath, true);
                            ethernetIPIniFile = iniCollection.GetINIFile(ethernetIPIniFilePath);
                        }
                    }
                    else
                    {
                        //WV5 - Old WindLDR Path
                        string copiedIPAddressFilePath1 = Path.GetDirectoryName(LadderSerialiser.TempFolderPath);
                        // Both candidates lie in the folder that contains TempFolderPath: for a
                        // TempFolderPath of A\B\C this checks A\B\WindLDR\IP_Address.ini and then
                        // A\B\WindLDR.NET\IP_Address.ini.
                        copiedIPAddressFilePath1 = copiedIPAddressFilePath1 + Path.DirectorySeparatorChar + "WindLDR";
                        copiedIPAddressFilePath1 = copiedIPAddressFilePath1 + Path.DirectorySeparatorChar + "IP_Address.ini";

                        if (File.Exists(copiedIPAddressFilePath1))
                        {
                            iniCollection.RemoveINIFile(ethernetIPIniFilePath);
                            File.Copy(copiedIPAddressFilePath1, ethernetIPIniFilePath, true);
                            ethernetIPIniFile = iniCollection.GetINIFile(ethernetIPIniFilePath);
                        }

                        //WV40 - Old WindLDR.NET Path
                        copiedIPAddressFilePath1 = Path.GetDirectoryName(LadderSerialiser.TempFolderPath);
                        copiedIPAddressFilePath1 = copiedIPAddressFilePath1 + Path.DirectorySeparatorChar + "WindLDR.NET";
                        copiedIPAddressFilePath1 = copiedIPAddressFilePath1 + Path.DirectorySeparatorChar + "IP_Address.ini";

                        // The two candidates are checked independently; when both exist, the
                        // second copy overwrites the first, so the WindLDR.NET file is the one
                        // kept.
                        if (File.Exists(copiedIPAddressFilePath1))
                        {
                            iniCollection.RemoveINIFile(ethernetIPIniFilePath);
                            File.Copy(copiedIPAddressFilePath1, ethernetIPIniFilePath, true);
                            ethernetIPIniFile = iniCollection.GetINIFile(ethernetIPIniFilePath);
                        }
                    }
                }
            }

            int ethernetIPIniEntryNumber = ethernetIPIniFile.ReadValue("Other Settings", "Entry Number", 0);

            // Current Row picks which IP Address Settings section holds the selected entry, and a
            // missing or zero value falls back to row 1; e.g. Current Row 3 reads section IP
            // Address Settings 3, while 0 reads IP Address Settings 1.
            int currentRow = ethernetIPIniFile.ReadValue("Other Settings", "Current Row", 0);

            if (currentRow.Equals(0))
            {
                currentRow++;
            }

            // Missing keys yield empty strings, and an empty IP address is stored as it is.
            string selectedIPAddress = ethernetIPIniFile.ReadValue("IP Address Settings " + currentRow.ToString(), "IP Address", string.Empty);
            string selectedPort = ethernetIPIniFile.ReadValue("IP Address Settings " + currentRow.ToString(), "Port Number", string.Empty);
            Globals.Objects.GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress = selectedIPAddress;

            int selectedPortNo = 2101;
            // Port is updated only when the stored text parses as an integer; an empty or
            // non-numeric Port Number leaves the existing Port unchanged.
            if (int.TryParse(selectedPort, out selectedPortNo))
            {
                Globals.Objects.GlobalObjects.CommSettings.EthernetComm.Port = selectedPortNo;
            }
            // "Always use the same IP", as the IP address dialog keeps it ("1"): the address is then not asked again.
            Globals.Objects.GlobalObjects.CommSettings.EthernetComm.AlwaysUseSelectedIP = ethernetIPIniFile.ReadValue("Other Settings", "Always use the same IP", 0) == 1;

            #endregion Database Ethernet Settings

            communicationSettings.EthernetComm.NetworkSelected = iniFile.ReadValue("Ethernet", "Network", OneToOne).Equals(OneToOne)? Globals.PLCCommunication.CommunicationSettings.NetWork.OneToOne : Globals.PLCCommunication.CommunicationSettings.NetWork.OneToN;
            communicationSettings.EthernetComm.DeviceNumber = iniFile.ReadValue("Ethernet", "Device Number", 0);
            Globals.Objects.GlobalObjects.CommSettings.EthernetComm.DelayBetweenCommunication = iniFile.ReadValue("Ethernet", "TimeDelayBetweenCommunication", 0u);
           
        }


        /// <summary>
        /// Reads the serial section with IsUSBCdcUsed cleared on the argument, mirroring
        /// SaveSerialComSettings, and restores the argument's flag at the end. Every value is
        /// assigned to the global CommSettings rather than to the argument, so the toggled flag and
        /// the assigned values are on the same object only when the argument is that global
        /// instance. Defaults are COM1, 9600 baud, 7 data bits, 1 stop bit, even parity, a 1200
        /// timeout, 2 retries and packet sizes of 128 and 512.
        /// </summary>
        private void ReadSerialCommSettings(Globals.PLCCommunication.CommunicationSettings communicationSettings)
        {
            bool isUsbCdc = communicationSettings.SerialComm.IsUSBCdcUsed;
            communicationSettings.SerialComm.IsUSBCdcUsed = false;

            Globals.INIFileHandler.INIFile iniFile = Globals.INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.COMPort = iniFile.ReadValue("Preferences", "COM Port", "COM1");
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.BaudRate = iniFile.ReadValue("Serial", "BaudRate", 9600);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.DataBits = iniFile.ReadValue("Serial", "DataLength", 7);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.StopBits = iniFile.ReadValue("Serial", "StopBits", 1);
            // Only Even and Odd are recognised; None or any other text gives Parity.None.
            string parity = iniFile.ReadValue("Serial", "Parity", "Even");
            if (parity.Equals("Even"))
                Globals.Objects.GlobalObjects.CommSettings.SerialComm.ParitySelected = Globals.PLCCommunication.CommunicationSettings.Parity.Even;
            else if (parity.Equals("Odd"))
                Globals.Objects.GlobalObjects.CommSettings.SerialComm.ParitySelected = Globals.PLCCommunication.CommunicationSettings.Parity.Odd;
            else
                Globals.Objects.GlobalObjects.CommSettings.SerialComm.ParitySelected = Globals.PLCCommunication.CommunicationSettings.Parity.None;
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.TimeOut = iniFile.ReadValue("Serial", "TimeOut", 1200);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.Retry = iniFile.ReadValue("Serial", "Retry", 2);

            if (iniFile.ReadValue("Serial", "Network", OneToOne).Equals(OneToOne))
                Globals.Objects.GlobalObjects.CommSettings.SerialComm.NetworkSelected = Globals.PLCCommunication.CommunicationSettings.NetWork.OneToOne;
            else
                Globals.Objects.GlobalObjects.CommSettings.SerialComm.NetworkSelected = Globals.PLCCommunication.CommunicationSettings.NetWork.OneToN;
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.DeviceNumber = iniFile.ReadValue("Serial", "Device Number", 0);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.IsPassthrough = iniFile.ReadValue("Serial", "PassThrough", false);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.PacketSize = iniFile.ReadValue("Serial", "PacketSize", 128);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.PacketSizeNormal = iniFile.ReadValue("Serial", "PacketSize_Normal", 512);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets = iniFile.ReadValue("Serial", "TimeDelayBetweenPackets", 0u);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal = iniFile.ReadValue("Serial", "TimeDelayBetweenPackets_Normal", 0u);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.DelayBetweenCommunication = iniFile.ReadValue("Serial", "TimeDelayBetweenCommunication", 0u);
            communicationSettings.SerialComm.IsUSBCdcUsed = isUsbCdc;
        }

        /// <summary>
        /// Sets IsUSBCdcUsed true on the argument and, unlike the serial reader, does not put the
        /// previous value back. The last line then assigns the stored IsUsbCdcUsed, default False,
        /// to the global CommSettings, so when the argument is that global object the stored value
        /// becomes the flag's final state. Defaults differ from the serial section: a 5000 timeout
        /// and 128 for both packet sizes.
        /// </summary>
        private void ReadUSBCdcCommSettings(Globals.PLCCommunication.CommunicationSettings communicationSettings)
        {            
            communicationSettings.SerialComm.IsUSBCdcUsed = true;
            Globals.INIFileHandler.INIFile iniFile = Globals.INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
            // USB reads its own COM Port key from the USB section, with COM1 as the default, while
            // the serial COM port lives under Preferences.
            communicationSettings.SerialComm.COMPort = iniFile.ReadValue("USB", "COM Port", "COM1");
            communicationSettings.SerialComm.TimeOut = iniFile.ReadValue("USB", "TimeOut", 5000);
            communicationSettings.SerialComm.Retry = iniFile.ReadValue("USB", "Retry", 2);

            if (iniFile.ReadValue("USB", "Network", OneToOne).Equals(OneToOne))
                communicationSettings.SerialComm.NetworkSelected = Globals.PLCCommunication.CommunicationSettings.NetWork.OneToOne;
            else
                communicationSettings.SerialComm.NetworkSelected = Globals.PLCCommunication.CommunicationSettings.NetWork.OneToN;
            communicationSettings.SerialComm.DeviceNumber = iniFile.ReadValue("USB", "Device Number", 0);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.IsPassthrough = iniFile.ReadValue("USB", "PassThrough", false);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.PacketSize = iniFile.ReadValue("USB", "PacketSize", 128);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.PacketSizeNormal = iniFile.ReadValue("USB", "PacketSize_Normal", 128);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets = iniFile.ReadValue("USB", "TimeDelayBetweenPackets", 0u);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.TimeDelayBetweenPackets_Normal = iniFile.ReadValue("USB", "TimeDelayBetweenPackets_Normal", 0u);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.DelayBetweenCommunication = iniFile.ReadValue("USB", "TimeDelayBetweenCommunication", 0u);
            Globals.Objects.GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed = iniFile.ReadValue("USB", "IsUsbCdcUsed", false);
        }

        /// <summary>
        /// read comm settings
        /// </summary>
        public Globals.PLCCommunication.CommunicationSettings Read(Globals.PLCCommunication.CommunicationSettings communicationSettings, bool isWNV4)
        {
            // EtherType 0 selects serial; 1 selects Ethernet with EthernetType.Ethernet; any other
            // value, negative ones included, selects Ethernet with EthernetType.EtherLite. A
            // missing key reads as 0, i.e. serial. All three readers run whatever the selected
            // type, and the same object that was passed in is returned.
            int ethernetType = Globals.INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath).ReadValue("Ethernet", "EtherType", 0);
            if (ethernetType == 0)
            {
                communicationSettings.SelectedConnectionType = Globals.PLCCommunication.CommunicationSettings.ConnectionType.Serial;
            }
            else if (ethernetType == 1)
            {
                communicationSettings.SelectedConnectionType = Globals.PLCCommunication.CommunicationSettings.ConnectionType.Ethernet;
                communicationSettings.EthernetComm.EthernetType = Globals.PLCCommunication.CommunicationSettings.EthernetType.Ethernet;

            }
            else
            {
                communicationSettings.SelectedConnectionType = Globals.PLCCommunication.CommunicationSettings.ConnectionType.Ethernet;
                communicationSettings.EthernetComm.EthernetType = Globals.PLCCommunication.CommunicationSettings.EthernetType.EtherLite;
            }
            // Order matters: the USB reader runs last, so for SerialComm members that both readers
            // assign, the USB value is the last one set, and its IsUsbCdcUsed read leaves the
            // global flag at the stored value.
            ReadSerialCommSettings(communicationSettings);
            ReadEthernetCommSettings(communicationSettings,isWNV4);
            ReadUSBCdcCommSettings(communicationSettings);
            return communicationSettings;
        }



        /// <summary>
        /// property for file name
        /// </summary>
        public string FileName
        {
            // Plain storage; setting it later does not change IniFilePath, which was built from
            // the constructor argument.
            get { return fileName; }
            set { fileName = value; }
        }
        /// <summary>
        /// property for talvinia folder name
        /// </summary>
        public string TalviniaFolderName
        {
            get { return talviniaFolderName; }
            set { talviniaFolderName = value; }
        }
        /// <summary>
        /// property for wind ldr folder name
        /// </summary>
        public string WindLDRFolderName
        {
            get { return windLDRFolderName; }
            set { windLDRFolderName = value; }
        }
        /// <summary>
        /// property for init file path
        /// </summary>
        public string IniFilePath
        {
            // Get-only; within this class only the constructor assigns the field, since the
            // iniFilePath in WriteValue is a local.
            get { return iniFilePath; }
        }

    }
}
