/*
 * Holds one program file's tag data as a dictionary of devices keyed by allocation number with
 * spaces removed, together with the device properties that decide which addresses are valid.
 * Construction stores the program file and manager and then calls the virtual Initialize.
 * Initialize runs Open, which loads properties. Outside the PLCDEVICE protocol special cases, Open
 * also reads the tag and cross-reference files, resolves the associated tag file names and calls
 * ValidateDevice to build a table of out-of-range devices. Edits go through UpdateDevice,
 * UpdateTag, UpdateComment and the cross-reference methods. Save writes the devices back as XML to
 * the main tag file and each associated tag file. GetDeviceProperty maps an address string to the
 * first matching property and caches passed addresses in ValidatedDevices.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Data;
using System.Diagnostics;

using TCE.ICore.Interfaces;
using TCE.ICore.Data;
using Common;
using Common.Defines;
using Common.Multilang;
using Config;
using Common.Utility;

namespace Data.Core
{
    public abstract class Document
    {
        public string oldTagName = string.Empty;
        public string newTagName = string.Empty;
        public event EventHandler<EventArgs> ABTagFileUpdated;
        public event EventHandler<EventArgs> ABTagRenamed;
        public event EventHandler<EventArgs> ABTagDeleteConfirmation;

        private ABTagInformation abTagInformation;

        public ABTagInformation ABTagInformation
        {
            get { return abTagInformation; }
            set { abTagInformation = value; }
        }

        private DRAVEVIOInformation dravevioInfo;

        public DRAVEVIOInformation DRAVEVIOInfo
        {
            get { return dravevioInfo; }
            set { dravevioInfo = value; }
        }

        public bool isDeviceReplaced = false;

        #region Protected Fields
        /// <summary>
        /// Devices handed to the constructor. When this is non-null, ReadTag fills Devices with
        /// clones of its Device entries instead of reading the tag file.
        /// </summary>
        protected Dictionary<string, IDevice> initDevices = new Dictionary<string, IDevice>();
        /// <summary>
        /// Named tables looked up by AssociatedDataTables. ValidateDevice uses the "DeviceTable"
        /// entry as the schema for its out-of-range table and does nothing when that entry is
        /// absent.
        /// </summary>
        protected Dictionary<string, DataTable> dataTables = new Dictionary<string, DataTable>();
        #endregion

        #region Private Fields
        private Device device;
        /// <summary>
        /// ValidateDeviceAddress searches the tables here that are keyed by a property's display
        /// text for custom registers. ValidateDevice replaces its out-of-range table here on every
        /// run.
        /// </summary>
        private DataSet dsDevices = new DataSet();

        private ProgramFile prgFile;

        private DocumentManager docMgr;

        public int LastGeneratedSectionsID = -1;
        public string LastGeneratedDevice = string.Empty;
        public string LastSelectedPrgFileName = string.Empty;

        private bool isSimulationOn;
        public int currentSection;
        public bool blockEvents = true;

        protected int positionID;

        private bool isOpenABTag;
        private Dictionary<string, IDevice> devices = new Dictionary<string, IDevice>();
        /// <summary>
        /// Cache of addresses that already passed ValidateDeviceAddress, with ID + Symbol + address
        /// + HostPLCName as both key and value. A property with symbol "D" and address 100 gives
        /// its ID followed by "D100" and the host name. A cached key makes later calls return true
        /// without the table or range checks.
        /// </summary>
        protected Dictionary<string, string> ValidatedDevices = new Dictionary<string, string>();
        #endregion

        #region Public Fields
        public Device ActiveDevice
        {
            get { return device; }
            set { device = value; }
        }

        public DataSet DsDevices
        {
            get { return dsDevices; }
            set { dsDevices = value; }
        }

        public ProgramFile PrgFile
        {
            get { return prgFile; }
            private set { prgFile = value; }
        }

        public string PrgFileName
        {
            get { return prgFile.Name; }
        }

        public string TagFileName
        {
            get { return prgFile.TagFileName; }
        }

        protected DocumentManager DocMgr
        {
            get { return docMgr; }
            set { docMgr = value; }
        }

        public bool IsSimulationOn
        {
            get { return isSimulationOn; }
            set { isSimulationOn = value; }
        }

        /// <summary>
        /// Read-only in effect: the setter always throws, so the value can change only through the
        /// protected positionID field.
        /// </summary>
        public virtual int PositionID
        {
            get { return positionID; }
            set { throw new Exception(); }
        }

        public bool IsOpenABTag
        {
            get { return isOpenABTag; }
            set { isOpenABTag = value; }
        }

        /// <summary>
        /// The lock on this covers only reading or replacing the dictionary reference. Calls made
        /// on the returned dictionary, such as Clear or Add, are not guarded by it.
        /// </summary>
        public Dictionary<string, IDevice> Devices
        {
            get { lock (this) return devices; }
            set { lock (this) devices = value; }
        }

        private Dictionary<string, IDeviceProperty> deviceProps;
        public Dictionary<string, IDeviceProperty> DeviceProperties
        {
            get { return deviceProps; }
            private set { deviceProps = value; }
        }

        private Dictionary<string, DeviceDisplayProperty> deviceDisplayProperty; // store device properties for display purpose
        public Dictionary<string, DeviceDisplayProperty> DeviceDisplayProperty
        {
            get { return deviceDisplayProperty; }
            private set { deviceDisplayProperty = value; }
        }

        private string activeDeviceType;
        public string ActiveDeviceType
        {
            get { return activeDeviceType; }
            set { activeDeviceType = value; }
        }

        private XmlDocument activeABTagDocument;
        public XmlDocument ActiveABTagDocument
        {
            get { return activeABTagDocument; }
            set { activeABTagDocument = value; }
        }

        private string aBTagImportedFile;
        public string ABTagImportedFile
        {
            get { return aBTagImportedFile; }
            set { aBTagImportedFile = value; }
        }

        private bool aBTagTCEImportedFile;
        public bool ABTagTCEImportedFile
        {
            get { return aBTagTCEImportedFile; }
            set { aBTagTCEImportedFile = value; }
        }

        #endregion

        #region Public Constructors
        /// <summary>
        /// Runs the shared setup, which loads the document at once through Initialize. A null
        /// devices argument means devices are read from the tag files.
        /// </summary>
        public Document(ProgramFile programFile, DocumentManager docMgr, Dictionary<string, IDevice> devices = null)
        {
            DocumentCTor(programFile, docMgr, devices);
        }

        /// <summary>
        /// Same as the other constructor. When refreshDeviceProperties is true, the properties that
        /// Open loaded through GetDeviceProps are replaced afterwards by ReadDeviceProperties for
        /// this program file.
        /// </summary>
        public Document(ProgramFile programFile, DocumentManager docMgr, bool refreshDeviceProperties, Dictionary<string, IDevice> devices = null)
        {
            DocumentCTor(programFile, docMgr, devices);
            if (refreshDeviceProperties)
            {
                DeviceProperties = ConfigManager.Instance.ReadDeviceProperties(programFile); ;
            }
        }

        /// <summary>
        /// Initialize is virtual and is called here, during base construction, so an override runs
        /// before the derived class's constructor body has executed.
        /// </summary>
        private void DocumentCTor(ProgramFile programFile, DocumentManager docMgr, Dictionary<string, IDevice> devices)
        {
            PrgFile = programFile;
            DocMgr = docMgr;

            // Non-null devices are kept for ReadTag to clone. Null makes ReadTag read the tag and
            // cross-reference files instead.
            if (devices != null)
            {
                initDevices = devices;
            }
            else
            {
                initDevices = null;
            }

            Initialize();
        }
#endregion

        #region Public Methods
        /// <summary>
        /// Clears Devices and opens with update set. The result of Open is discarded, so a failed
        /// load leaves whatever was read before the failure.
        /// </summary>
        public virtual void Initialize()
        {
            Devices.Clear();
            Open(true);
        }

        /// <summary>
        /// Raises ABTagDeleteConfirmation with empty event data. With no subscribers nothing
        /// happens.
        /// </summary>
        public void DeleteABTagConfirmation()
        {
            if (ABTagDeleteConfirmation != null)
            {
                ABTagDeleteConfirmation(this, new EventArgs());
            }
        }

        /// <summary>
        /// Writes every device to the main tag file, named from TagFileName with the program file's
        /// type, and then to each associated tag file. ByteWrite filters cross references by file
        /// name, so each file gets the same devices but only its own cross references. Always
        /// returns true.
        /// </summary>
        public virtual bool Save(string path)
        {
            TagFile nFile = new TagFile();
            nFile.Name = prgFile.TagFileName;
            nFile.Type = prgFile.Type;
            Write(path, nFile);

            foreach (TagFile tf in prgFile.AssociatedTagFiles)
            {
                Write(path, tf);
            }
            return true;
        }

        /// <summary>
        /// Loads device properties and, in the general case, the devices and cross references for
        /// the program file. Returns false when properties are missing or any exception occurs. The
        /// branch depends on the protocol, on the section being "PLCDEVICE" and on the runtime type
        /// being TCEDocument. Only the general branch touches Devices or DeviceDisplayProperty.
        /// </summary>
        public bool Open(bool update)
        {
            bool result = true;

            try
            {
                #region Velledex protocol
                // For the Velledex, Allen-Bradley and DRAVEVIO protocols on a PLCDEVICE section of a
                // TCEDocument, only the properties are loaded, plus the XML tag file for Velledex.
                // No tags are read and no validation runs.
                if (PrgFile.IsVelledexProtocol() && (PrgFile.Section == "PLCDEVICE") && (this is TCEDocument))
                {
                    XmlDocument doc = new XmlDocument();
                    DeviceProperties = ConfigManager.Instance.GetDeviceProps(PrgFile.Name);
                    // A missing tag file leaves ActiveABTagDocument as it was, without error.
                    string fileName = DocMgr.WorkingPath + Path.DirectorySeparatorChar + TagFileName;
                    if (File.Exists(fileName))
                    {
                        doc.Load(fileName);
                        this.ActiveABTagDocument = doc;
                    }
                }
                    #endregion
                #region Allen-Bradley protocol
                else if (((PrgFile.IsABNativeTag() || PrgFile.IsABMicro800ControllerTag()) && PrgFile.Section == "PLCDEVICE") && (this is TCEDocument))
                {
                    DeviceProperties = ConfigManager.Instance.GetDeviceProps(PrgFile.Name);
                }
                #endregion
                #region DRAVEVIO Protocoal
                else if (PrgFile.IsDRAVEVIOProtocol() && PrgFile.Section == "PLCDEVICE" && (this is TCEDocument))
                {
                    DeviceProperties = ConfigManager.Instance.GetDeviceProps(PrgFile.Name);
                }
                #endregion
                else
                {
                    // General case: properties are loaded first because ValidateDevice looks every
                    // address up in them. Display properties are kept only for the PLCDEVICE
                    // section.
                    DeviceProperties = ConfigManager.Instance.GetDeviceProps(PrgFile.Name);
                    if (PrgFile.Section == "PLCDEVICE")
                    {
                        DeviceDisplayProperty = ConfigManager.Instance.GetDeviceDisplayProperty();
                    }
                    else
                    {
                        DeviceDisplayProperty = null;
                    }

                    // Missing properties make Open return false. Exceptions are printed and also
                    // make Open return false.
                    if (null == DeviceProperties)
                    {
                        result = false;
                    }
                    else
                    {
                        // Paths are built from the working path. When it is empty, the bare file
                        // names are used instead, and these resolve against the process's current
                        // directory.
                        string tagPath = DocMgr.WorkingPath + Path.DirectorySeparatorChar + prgFile.TagFileName;
                        string xRefPath = DocMgr.WorkingPath + Path.DirectorySeparatorChar + prgFile.XRefFileName;
                        if (String.IsNullOrEmpty(DocMgr.WorkingPath))
                        {
                            tagPath = prgFile.TagFileName;
                            xRefPath = prgFile.XRefFileName;
                        }

                        // With update false, the existing entries are not cleared before reading.
                        // When constructor devices are pending, ReadTag replaces the dictionary
                        // either way.
                        if (update)
                        {
                            Devices.Clear();
                        }
                        // Order matters. Tags and cross references are read first, then associated
                        // tag file names are resolved, and only then does ValidateDevice check
                        // every loaded address against the properties.
                        ReadTag(tagPath, xRefPath);
                        ReadAssociatedTagFiles();
                        ValidateDevice();
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Rereads cross references after they changed and returns false if any exception occurs.
        /// CrossReferenceDeviceInfoList is passed to the cross-reference reader only in the type 2
        /// branch and is ignored otherwise.
        /// </summary>
        public bool RefreshCRW(List<DeviceInfo> CrossReferenceDeviceInfoList)
        {
            try
            {
                string xRefPath = DocMgr.WorkingPath + Path.DirectorySeparatorChar + prgFile.XRefFileName;
                // Type 2 only resets and rereads cross references, keeping the existing devices.
                // Other types clear Devices and reread the whole tag file. Exceptions are printed
                // and false is returned.
                if (prgFile.Type == 2)
                {
                    // The bare file name is used only when no list was supplied and the working
                    // path is empty.
                    if (CrossReferenceDeviceInfoList == null && String.IsNullOrEmpty(DocMgr.WorkingPath))
                    {
                        xRefPath = prgFile.XRefFileName;
                    }
                    // Each device's cross references and use count are reset, so values from the
                    // previous read do not remain when ReadXRef runs.
                    foreach (KeyValuePair<string, IDevice> device in Devices)
                    {
                        device.Value.CrossRefList.Clear();
                        device.Value.Used = 0;
                    }

                    var tr = new TagReader(xRefPath, (DeviceType)prgFile.Type);
                    tr.ReadXRef(Devices, true, CrossReferenceDeviceInfoList, prgFile.HostPLCName);
                    ReadAssociatedTagFiles();
                }
                else
                {
                    // The tag path falls back to the bare file name when the working path is
                    // empty. Devices is cleared after the reader is created and before it reads.
                    TagReader tr = new TagReader(String.IsNullOrEmpty(DocMgr.WorkingPath) ? prgFile.TagFileName : DocMgr.WorkingPath + Path.DirectorySeparatorChar + prgFile.TagFileName, "", (DeviceType)prgFile.Type);
                    Devices.Clear();
                    // The reader receives the manager and this document. The document is made
                    // active only when the manager has none.
                    if (docMgr.ActiveDocument == null)
                    {
                        docMgr.ActiveDocument = this;
                    }
                    tr.Read(Devices, true, docMgr, this);
                    ReadAssociatedTagFiles();
                }

            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
                return false;
            }

            return true;
        }




        /// <summary>
        /// Reads cross references for this document's tag file from crossReferenceDataDict. Returns
        /// true only when the upper-cased tag file name is a key and no exception was logged. A
        /// null dictionary throws on ContainsKey and ends in the catch, so the result is false.
        /// </summary>
        public bool RefreshNVCRW(Dictionary<string, Dictionary<string, List<DeviceInfo>>> crossReferenceDataDict)
        {
            bool result = true;
            try
            {
                // The tag path always includes the working path here.
                TagReader tr = new TagReader(DocMgr.WorkingPath + Path.DirectorySeparatorChar + prgFile.TagFileName, "", (DeviceType)prgFile.Type);

                if (docMgr.ActiveDocument == null)
                {
                    docMgr.ActiveDocument = this;
                }
                // Keys in the dictionary are expected in upper invariant case. Without a match the
                // reader receives null and false is returned. If an exception is logged, false is
                // returned.
                if (crossReferenceDataDict.ContainsKey(prgFile.TagFileName.ToUpperInvariant()))
                {
                    tr.ReadCRW(Devices, docMgr, this, crossReferenceDataDict[prgFile.TagFileName.ToUpperInvariant()]);
                    result = true;
                }
                else
                {
                    tr.ReadCRW(Devices, docMgr, this, null);
                    result = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Log(ex);
                result = false;
            }
            return result;

        }

        public virtual void Activate()
        {
        }

        public virtual void ClearDataTables()
        {
        }

        #region Devices, CrossReferences

        /// <summary>
        /// Adds the first cross reference of Addeddevice to the stored device for its address,
        /// creating that device when missing, and raises Used by one. For "D 100", the lookup and
        /// the new key are "D100" while the new Device keeps "D 100" as its allocation number. With
        /// an empty CrossRefList nothing is added and UpdateTable is called with null.
        /// </summary>
        public virtual void AddCrossRef(Device Addeddevice)
        {
            IDevice Tdev = null;

            foreach (TCE.ICore.Data.CrossReference importedxRef in Addeddevice.CrossRefList)
            {
                // Lookup and add both use the address without spaces. Only the first cross
                // reference in the list is added.
                if (!Devices.TryGetValue(Addeddevice.AllocationNo.Replace(" ", ""), out Tdev))
                {
                    Tdev = new Device(Addeddevice.AllocationNo);
                    Devices.Add(Addeddevice.AllocationNo.Replace(" ", ""), Tdev);
                }
                Tdev.CrossRefList.Add(importedxRef);
                Tdev.Used++;
                break;
            }

            UpdateTable(Tdev);
        }

        /// <summary>
        /// Removes the first cross reference equal to oldCrossRef from the stored device and lowers
        /// Used by one. When no device or no match exists, nothing changes.
        /// </summary>
        public virtual void RemoveCrossRef(Device Addeddevice, TCE.ICore.Data.CrossReference oldCrossRef)
        {
            bool isFound = false;
            IDevice RemoveDev = null;

            if (Devices.TryGetValue(Addeddevice.AllocationNo.Replace(" ", ""), out RemoveDev) && (RemoveDev.CrossRefList != null))
            {
                foreach (TCE.ICore.Data.CrossReference xRef in RemoveDev.CrossRefList)
                {
                    if (xRef.Equals(oldCrossRef))
                    {
                        isFound = true;
                    }
                    if (isFound)
                    {
                        // Returning right after the removal keeps the modified list from being
                        // enumerated further.
                        RemoveDev.CrossRefList.Remove(xRef);
                        RemoveDev.Used--;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// For each cross reference of Updateddevice, replaces oldCrossRef in the stored device's
        /// list with it, leaves Used unchanged and returns after the first replacement. When the
        /// stored list has entries but none equals oldCrossRef, the cross reference is appended and
        /// Used rises by one. An empty stored list receives nothing.
        /// </summary>
        public virtual void UpdateCrossRef(Device Updateddevice, TCE.ICore.Data.CrossReference oldCrossRef)
        {
            bool isFound = false;

            foreach (TCE.ICore.Data.CrossReference xRef in Updateddevice.CrossRefList)
            {
                IDevice UpdateDev = null;
                if (Devices.TryGetValue(Updateddevice.AllocationNo.Replace(" ", ""), out UpdateDev) && (UpdateDev.CrossRefList != null))
                {
                    // Every existing cross reference is compared. The loop breaks right after a
                    // replacement, which keeps the modified list from being enumerated again.
                    foreach (TCE.ICore.Data.CrossReference Cref in UpdateDev.CrossRefList)
                    {
                        if (Cref.Equals(oldCrossRef))
                        {
                            isFound = true;
                        }
                        else
                        {
                            isFound = false;
                        }
                        if (isFound)
                        {
                            UpdateDev.CrossRefList.Remove(Cref);
                            UpdateDev.CrossRefList.Add(xRef);
                            break;
                        }
                    }
                    if (!isFound && UpdateDev.CrossRefList.Count > 0)
                    {
                        UpdateDev.CrossRefList.Add(xRef);
                        UpdateDev.Used++;
                    }
                }
                // After an append, the loop goes on with the next cross reference of
                // Updateddevice, so several can be appended in one call.
                if (isFound)
                {
                    return;
                }
            }
        }

        #endregion

        /// <summary>
        /// Empties properties and devices without writing anything, so Save must run first to keep
        /// changes. Always returns true.
        /// </summary>
        public virtual bool Close()
        {
            DeviceProperties.Clear();
            Devices.Clear();
            return true;
        }

        /// <summary>
        /// The base versions of SetActiveDevice, SetActiveABDevice, SetActiveVelledexDevice and
        /// AdjustOperand always throw, so they work only through an override.
        /// </summary>
        public virtual void SetActiveDevice(string AllocationNo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void SetActiveDevice(Device device)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void SetActiveABDevice(XmlNode node)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void SetActiveVelledexDevice(List<DeviceInfo> deviceInfoList)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual Device AdjustOperand(StepOperand Adjust)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Merges an edited device into Devices and returns the stored device, or null when an
        /// unknown device has no content. The type is forced to the program file's type first, so
        /// the comparison and copies below use that type. The lookup strips spaces from Key.
        /// </summary>
        public virtual IDevice UpdateDevice(IDevice ChangedDevice)
        {
            ChangedDevice.Type = prgFile.Type;
			IDevice fDev = null;

            if (!Devices.TryGetValue(ChangedDevice.Key.Replace(" ", ""), out fDev))
            {
                // A new device is stored only if it has a tag, a comment or a non-zero use count.
                // It is cloned, which requires ChangedDevice to be a Device, and stored under Key
                // as passed.
                if ((!String.IsNullOrEmpty(ChangedDevice.Tag)) || (!String.IsNullOrEmpty(ChangedDevice.Comment)) || (ChangedDevice.Used != 0))
                {
                    fDev = (IDevice)((Device)ChangedDevice).Clone();
                    fDev.ProgramFileName = PrgFileName;
                    Devices.Add(ChangedDevice.Key, fDev);
                }
            }
            else
            {
                // A stored device is removed when the edit clears the tag and comment and the
                // device has no cross references and no use. The removed object is still returned.
                if ((String.IsNullOrEmpty(ChangedDevice.Tag)) && (String.IsNullOrEmpty(ChangedDevice.Comment)) && (fDev.CrossRefList.Count == 0) && (fDev.Used == 0))
                {
                    Devices.Remove(ChangedDevice.Key);
                }
                else
                {
                    // An unchanged device returns early and skips the ProgramFileName assignments
                    // at the end.
                    if (fDev.Equals(ChangedDevice))
                        return fDev;

                    fDev.Tag = ChangedDevice.Tag;
                    fDev.Comment = ChangedDevice.Comment;
                    fDev.Used = ChangedDevice.Used;
                    fDev.Type = ChangedDevice.Type;
                    fDev.ProgramFileName = PrgFileName;
                    fDev.DeviceAddress = ChangedDevice.DeviceAddress;
                    fDev.Bit = ChangedDevice.Bit;
                    fDev.DeviceID = ChangedDevice.DeviceID;
                    fDev.PortNo = ChangedDevice.PortNo;
                    // Used ends as the number of stored cross references, overriding the value
                    // copied above. A device with two cross references edited with Used 5 ends
                    // with Used 2.
                    fDev.Used = fDev.CrossRefList.Count;
                }
            }

            // Both the passed device and the stored one are stamped with this program file's name.
            ChangedDevice.ProgramFileName = PrgFileName;

            if (fDev != null)
            {
                fDev.ProgramFileName = PrgFileName;
            }

            return fDev;
        }

        /// <summary>
        /// Prefixes the working path to the tag file name unless the working path is empty or
        /// already appears in the name. For working path W and name "A.xml", the name becomes W,
        /// the separator and "A.xml". No file is read here.
        /// </summary>
        public virtual void ReadAssociatedTagFile(TagFile tagFile)
        {
            TagFile nFile = tagFile;
            nFile.Name = ((!String.IsNullOrEmpty(DocMgr.WorkingPath)) && (!tagFile.Name.Contains(DocMgr.WorkingPath))) ? DocMgr.WorkingPath + Path.DirectorySeparatorChar + tagFile.Name : tagFile.Name;
        }

        public DataTable AssociatedDataTables(string TableName)
        {
            DataTable dt = null;
            if (dataTables.TryGetValue(TableName, out dt))
            {
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Finds the first property whose symbol starts the upper-cased address, whose remaining
        /// digits parse in the property's base and whose address and bit fall in one of its
        /// sections. Returns null when none fits. Errors are logged and also give null. For
        /// "X561.9" with a bit property "X", the address is 561 and the bit is 9.
        /// </summary>
        public IDeviceProperty GetDeviceProperty(string device, DeviceAddressFormatType deviceFormatTypeForGetDeviceProperty = DeviceAddressFormatType.INPUT_FORMAT)
        {
            IDeviceProperty deviceProperty = null;
            try
            {
                // When TALVINIA_FORMAT is requested for a TALVINIA program file, the search is
                // skipped and null is returned.
                if (!(deviceFormatTypeForGetDeviceProperty == DeviceAddressFormatType.TALVINIA_FORMAT && this.PrgFile.DeviceFormat == DeviceAddressFormat.TALVINIA))
                {
                    ulong iDevAdd;
                    long iBitNo = -1;
                    string devAdd = String.Empty;
                    string devSymbol = String.Empty;
                    int strTrim;
                    string strDelimiter;
                    bool bitValidation = false;

                    // Upper-casing makes the symbol match case-insensitive for addresses typed in
                    // lower case.
                    device = device.ToUpperInvariant();

                    foreach (KeyValuePair<string, IDeviceProperty> prop in DeviceProperties)
                    {
                        //During the comparison of the device name, above statement yields empty result always on 
                        //XGT Resister devices, Special module parameter, Command Register devices and Command Monitoring buffer devices.
                        //For Built-in special parameters, we can enter without dot and comma devices.
                        //For Hexa decimal notation devices, "A" or "a" mistakenly passed as a device symbol.
                        //And, in case of A-Link devices, PLC firmware genertaes tag files for devices without dot or comma character.
                        //To over come these kind of scenario, Tool added a new method which is having algorithmic way of
                        //device symbol detection.
                        bitValidation = false;
                        // Only a symbol at the very start of the address counts. IndexOf finds the
                        // first occurrence, so an address where the symbol appears only later is
                        // skipped.
                        strTrim = device.IndexOf(prop.Value.Symbol);
                        if (0 == strTrim)
                        {
                            devSymbol = device.Substring(strTrim, prop.Value.Symbol.Length);
                            if (devSymbol == prop.Value.Symbol)
                            {
                                devSymbol = device.Substring(strTrim + prop.Value.Symbol.Length);
                                // The bit delimiter is "-" whenever the remainder contains one,
                                // otherwise ".".
                                strDelimiter = (true == devSymbol.Contains("-")) ? "-" : ".";

                                // For bit properties the remainder is split at the delimiter: the
                                // first part is the address and the second is the bit number. A
                                // bit part that is not a number makes long.Parse throw, which ends
                                // the whole search in the catch with null.
                                if (true == prop.Value.IsBit && true == devSymbol.Contains(strDelimiter))
                                {
                                    /* To handle bit validation */
                                    if (devSymbol.Split(strDelimiter.ToCharArray()[0]).Length > 1)
                                    {
                                        /* To get bit no after . or - format*/
                                        iBitNo = long.Parse(devSymbol.Split(strDelimiter.ToCharArray()[0]).GetValue(1).ToString());
                                    }

                                    bitValidation = true;
                                    devSymbol = devSymbol.Split(strDelimiter.ToCharArray()[0]).GetValue(0).ToString();
                                }

                                // The address is parsed as hexadecimal when GetGradual returns 16
                                // and as decimal otherwise. A parse failure moves on to the next
                                // property, so "1A" can match only a base-16 property.
                                switch (prop.Value.GetGradual())
                                {
                                    case 16:
                                        if (ulong.TryParse(devSymbol, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out iDevAdd) == false)
                                        {
                                            continue;
                                        }
                                        break;
                                    default:
                                        if (ulong.TryParse(devSymbol, out iDevAdd) == false)
                                        {
                                            continue;
                                        }
                                        break;
                                }

                                //Bit related devices
                                //Ex: X561.9 format
                                if (prop.Value.DeviceRanges.Count > 0)
                                {
                                    // Properties without device ranges are never accepted. A bit
                                    // number outside 0 to 15 stops the section search for this
                                    // property. Otherwise the first section that contains the
                                    // address and passes ValidateDeviceAddress decides the result.
                                    foreach (Section sec in prop.Value.Sections)
                                    {
                                        if (bitValidation == true && (iBitNo < 0 || iBitNo > 15))
                                        {
                                            break;
                                        }
                                        else if (iDevAdd >= sec.Min && iDevAdd <= sec.Max)
                                        {
                                            if ((bitValidation == true && (iBitNo >= 0 && iBitNo <= 15)) || bitValidation == false)
                                            {
                                                if (ValidateDeviceAddress(prop.Value, iDevAdd, sec.Min, sec.Max))
                                                {
                                                    deviceProperty = prop.Value;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // A match ends the property loop, so a property earlier in
                                    // enumeration order wins over a later one.
                                    if (deviceProperty != null)
                                        break;
                                }
                            }
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                TALVINIA.TCE.ExceptionManager.ErrorLogHandler.ErrorLog errorLog = new TALVINIA.TCE.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace);
                TALVINIA.TCE.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(errorLog, ex);
            }
            return deviceProperty;
        }

        /// <summary>
        /// Matches the data type from CommonHelper.GetDravevioDataType against property symbols and
        /// returns the first property with that symbol. Returns null when no symbol matches, when
        /// an exception occurs before a match, or when a bit number after "/" exceeds the data
        /// type's maximum. The first symbol match always ends the search.
        /// </summary>
        public IDeviceProperty GetDRAVEVIODeviceProperty(string device)
        {
            IDeviceProperty deviceProperty = null;
            try
            {

                string devSymbol = String.Empty;
                int strTrim;
                string strDelimiter = "/";

                device = device.ToUpperInvariant();

                string DRAVEVIOSymbol = CommonHelper.GetDravevioDataType(device);
                foreach (KeyValuePair<string, IDeviceProperty> prop in DeviceProperties)
                {
                    if (DRAVEVIOSymbol.Equals(prop.Value.Symbol))
                    {
                        strTrim = device.IndexOf(prop.Value.Symbol);

                        // The property is assigned before the substring checks, so an exception
                        // thrown later in this block still returns it.
                        deviceProperty = prop.Value;
                        devSymbol = device.Substring(strTrim, prop.Value.Symbol.Length);
                        if (devSymbol == prop.Value.Symbol)
                        {
                            // Only the text before the first ":" is examined. For a bit property,
                            // the number after "/" in that text is compared with the data type's
                            // maximum.
                            devSymbol = device.Split(":".ToCharArray())[0];

                            if (true == prop.Value.IsBit && devSymbol.Contains(strDelimiter))
                            {
                                /* To handle bit validation */
                                if (devSymbol.Split(strDelimiter.ToCharArray()[0]).Length > 1)
                                {
                                    /* To get bit no after / format*/
                                    long iBitNo = long.Parse(devSymbol.Split(strDelimiter.ToCharArray()[0]).GetValue(1).ToString());
                                    int maxValueForABBDT = CommonHelper.GetMaxValueForEachDRAVEVIODataType(prop.Value.Symbol);
                                    if (iBitNo > maxValueForABBDT)
                                    {
                                        //deviceProperty=null is assigned to avoid invalid lines view
                                        //when max address greater than the limit is given
                                        deviceProperty = null;
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                TALVINIA.TCE.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.TCE.ExceptionManager.ErrorLogHandler.ErrorLog(exception.Message, exception.StackTrace), null);
            }
            return deviceProperty;
        }

        /// <summary>
        /// Resizes the LKR and LK properties to the given maximum addresses, publishes their
        /// display texts on the manager and returns true once both are found. Returns false when
        /// either symbol is missing. Any exception is swallowed and also gives false.
        /// </summary>
        public bool SetLKOrLKRDeviceProperty(uint maxLKRAddress, uint maxLKAddress)
        {
            bool result = false;
            IDeviceProperty lkrDeviceProperty = null;
            IDeviceProperty lkDeviceProperty = null;
            try
            {
                foreach (KeyValuePair<string, IDeviceProperty> prop in DeviceProperties)
                {
                    if (prop.Value.Symbol.Equals("LKR"))
                    {
                        // All four maxima, the first device range and the first section are set to
                        // span 0 to the given maximum. An LKR maximum of 500 gives a range of 0 to
                        // 500.
                        prop.Value.Max1 = prop.Value.Max2 = prop.Value.Max3 = prop.Value.Max4 = maxLKRAddress;
                        prop.Value.DeviceRanges[0] = new DeviceRange(0, maxLKRAddress);
                        prop.Value.Sections[0] = new Section(0, 0, maxLKRAddress);
                        lkrDeviceProperty = prop.Value;
                        docMgr.LKRString = lkrDeviceProperty.DisplayText;
                    }
                    else if (prop.Value.Symbol.Equals("LK"))
                    {
                        prop.Value.Max1 = prop.Value.Max2 = prop.Value.Max3 = prop.Value.Max4 = maxLKAddress;
                        prop.Value.DeviceRanges[0] = new DeviceRange(0, maxLKAddress);
                        prop.Value.Sections[0] = new Section(0, 0, maxLKAddress);
                        lkDeviceProperty = prop.Value;
                        DocMgr.LKString = lkDeviceProperty.DisplayText;
                    }

                    // Both entries are rewritten under their display texts and the loop stops at
                    // once, so the dictionary is not enumerated again after being written to.
                    if (lkrDeviceProperty != null && lkDeviceProperty != null)
                    {
                        DeviceProperties[lkrDeviceProperty.DisplayText] = lkrDeviceProperty;
                        DeviceProperties[lkDeviceProperty.DisplayText] = lkDeviceProperty;
                        result = true;
                        break;
                    }
                }
            }
            catch
            { }
            return result;
        }

        #region Public Virtural Methods
        /// <summary>
        /// Updates only the tag of a stored device, found by its address without spaces. An unknown
        /// device goes through UpdateDevice, which adds it only if it has content.
        /// </summary>
        public virtual void UpdateTag(IDevice device)
        {
            IDevice fDevice = null;

            if (Devices.TryGetValue(device.AllocationNo.Replace(" ", ""), out fDevice))
            {
                fDevice.Tag = device.Tag;
                return;
            }

            UpdateDevice(device);
        }

        /// <summary>
        /// Same as UpdateTag, but for the comment.
        /// </summary>
        public virtual void UpdateComment(IDevice device)
        {
            IDevice fDevice = null;

            if (Devices.TryGetValue(device.AllocationNo.Replace(" ", ""), out fDevice))
            {
                fDevice.Comment = device.Comment;
                return;
            }

            UpdateDevice(device);
        }

        /// <summary>
        /// Empty in the base class. AddCrossRef calls it after each addition, possibly with null.
        /// </summary>
        public virtual void UpdateTable(IDevice device)
        {
        }

        public virtual void UpdateTable()
        {
        }

        public virtual void AssociateTagFile(TagFile tagFile)
        {
            ReadAssociatedTagFile(tagFile);
        }

        /// <summary>
        /// The base class generates nothing and reports false.
        /// </summary>
        public virtual bool GenerateDevice(string DeviceType)
        {
            return false;
        }

        public virtual void ClearSavedData()
        {
        }

        public virtual void DisplayCRWInformation(IDevice device)
        {
        }
        #endregion 

        #endregion

        #region Private Methods
        /// <summary>
        /// Decides whether an address is in range for a property, checking in this order: a cached
        /// key returns true at once, then a row in the property's custom-register table, then the
        /// property's gradual validator. Only successes are cached.
        /// </summary>
        private bool ValidateDeviceAddress(IDeviceProperty devProp, ulong devAdd, ulong min, ulong max)
        {
            string sDevSymAddress = devProp.ID + devProp.Symbol + devAdd.ToString() + PrgFile.HostPLCName;
            if (ValidatedDevices.ContainsKey(sDevSymAddress))
                return true;

            //Start Here :: To validate custom registers defined as Settings in dm_plc_device_property.xml file
            DataTable tableRange = this.dsDevices.Tables[devProp.DisplayText];
            // DataTableCollection returns null for an unknown name, so properties without a custom
            // table go straight to the gradual check.
            if (null != tableRange)
            {
                // Column names come from resource strings. For display text D and address 100, the
                // filter keeps rows whose symbol column is LIKE 'D' and whose address column
                // equals 100.
                string sFilterExpression = string.Format("[{0}] LIKE '{1}' AND [{2}] = {3}",
                                                    ResourceManager.Instance.GetString("OPERAND_TYPE_0"), // Device Symbol [Display Text]
                                                    devProp.DisplayText, // Device Symbol [Symbol]
                                                    ResourceManager.Instance.GetString("ALLOCATION_NO_FOR_SORT"), // Device  Address
                                                    devAdd.ToString()); // Row Key

                if (tableRange.Select(sFilterExpression).Length > 0)
                {
                    ValidatedDevices.Add(sDevSymAddress, sDevSymAddress);
                    return true;
                }
            }
            //End Here :: To validate custom registers defined as Settings in dm_plc_device_property.xml file

            Gradual.Grad grad = Gradual.GradualFactory.GetGradual(devProp);
            uint tempDevAdd;
            // For every base other than 16, the decimal digits of the address and bounds are
            // reread as hexadecimal before validation, so 100 becomes 256 and a bound of 9 stays
            // 9. Base-16 values pass through unchanged.
            if (devProp.GetGradual().ToString() != "16")
            {
                tempDevAdd = uint.Parse(devAdd.ToString(), System.Globalization.NumberStyles.HexNumber);
                min = uint.Parse(min.ToString(), System.Globalization.NumberStyles.HexNumber);
                max = uint.Parse(max.ToString(), System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                tempDevAdd = (uint)devAdd;
            }

            grad.DevProp = devProp;
            // The validator gets the property before the call, and only a passing result is added
            // to the cache.
            bool result = grad.ValidateDeviceAddress(tempDevAdd, min, max);
            if (result && (!ValidatedDevices.ContainsKey(sDevSymAddress)))
            {
                ValidatedDevices.Add(sDevSymAddress, sDevSymAddress);
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the out-of-range table in DsDevices, adding one row for every device with a
        /// non-empty allocation number for which GetDeviceProperty finds no property. Without a
        /// "DeviceTable" entry nothing changes. With no devices, the old table is removed and none
        /// is added.
        /// </summary>
        public void ValidateDevice()
        {
            DataTable table = this.AssociatedDataTables("DeviceTable");
            if (null == table)
            {
                return;
            }

            if (this.DsDevices.Tables.Contains(ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE")))
            {
                this.DsDevices.Tables.Remove(ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE"));
            }
            // Clone copies only the schema of "DeviceTable", and the row indexes below assume it
            // has at least eight columns.
            DataTable dataTable = table.Clone();
            dataTable.TableName = ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE");
            if (null != this.Devices && this.Devices.Count > 0)
            {
                DataRow dataRow = null;
                foreach (KeyValuePair<string, IDevice> device in this.Devices)
                {
                    IDeviceProperty deviceProperty = this.GetDeviceProperty(device.Value.AllocationNo, DeviceAddressFormatType.INPUT_FORMAT);
                    if (!string.IsNullOrEmpty(device.Value.AllocationNo) && deviceProperty == null)
                    {
                        dataRow = dataTable.NewRow();
                        // Row layout: column 0 holds 0, 1 the invalid-range text, 2 the address, 3
                        // the tag, 4 the comment, 5 the cross-reference count and 7 the address
                        // without spaces. Column 6 keeps its default.
                        dataRow[1] = ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE");
                        dataRow[2] = device.Value.AllocationNo;
                        dataRow[7] = device.Value.AllocationNo.Replace(" ", "");
                        dataRow[0] = 0;
                        dataRow[3] = device.Value.Tag;
                        dataRow[4] = device.Value.Comment;
                        dataRow[5] = device.Value.CrossRefList.Count;
                        dataTable.Rows.Add(dataRow);
                    }
                }
                this.DsDevices.Tables.Add(dataTable);
            }
        }

        /// <summary>
        /// Replaces the five XML special characters with their entities. The ampersand goes first
        /// so the entities added by later steps are not escaped again: "a&lt;b&amp;c" becomes
        /// "a&amp;lt;b&amp;amp;c". A null input throws on the first Contains.
        /// </summary>
        private string EscapeXMLChars(string inpString)
        {
            if (inpString.Contains("&"))
            {
                inpString = inpString.Replace("&", "&amp;");
            }
            if (inpString.Contains("<"))
            {
                inpString = inpString.Replace("<", "&lt;");
            }
            if (inpString.Contains(">"))
            {
                inpString = inpString.Replace(">", "&gt;");
            }
            if (inpString.Contains("\""))
            {
                inpString = inpString.Replace("\"", "&quot;");
            }
            if (inpString.Contains("'"))
            {
                inpString = inpString.Replace("'", "&apos;");
            }
            return inpString;
        }

        /// <summary>
        /// Builds the whole tag file as one XML string and writes it as UTF-8 to the path joined
        /// with a backslash and the file name, deleting any existing file first. Each device
        /// carries its allocation number, escaped tag and comment, ID, address, port and bit, plus
        /// an empty ChangedTag and USED fixed at 0.
        /// </summary>
        private bool ByteWrite(string path, TagFile FileName)
        {
            XMLNode nld = new XMLNode();
            nld.Name = "TagInfo";
            nld.Key = "TagInfo";
            string stRead = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n<TagInfo>\n";
            string crossReferenceXml = string.Empty;
            foreach (KeyValuePair<string, IDevice> mypair in Devices)
            {
                IDevice Dev = mypair.Value;
                // Called for every device before its XML is built, so whatever it sets is
                // reflected in the written values.
                this.docMgr.setDeviceProp(Dev);
                // Consider '<' character as a string literal in XML file is changed in Device Check Utliity
                string deviceXml = string.Format("<Device Name=\"{0}\" Tag=\"{1}\" Com=\"{2}\">\n<ChangedTag>\n</ChangedTag>\n<USED>0</USED>\n<DeviceID>{3}</DeviceID>\n<DeviceAddress>{4}</DeviceAddress>\n<PortNo>{5}</PortNo>\n<Bit>{6}</Bit> ", 
                    Dev.AllocationNo, 
                    this.EscapeXMLChars(Dev.Tag), 
                    this.EscapeXMLChars(Dev.Comment), 
                    Dev.DeviceID, 
                    Dev.DeviceAddress, 
                    Dev.PortNo, 
                    Dev.Bit);

                // Gather all related CR in stRead using serialize() method
                foreach (TCE.ICore.Data.CrossReference cr in mypair.Value.CrossRefList)
                {
                    // Only cross references whose TagFileName equals this file's name without
                    // extension are serialized under the device. For "Main.xml", those are the
                    // ones with TagFileName "Main".
                    if (cr.TagFileName == System.IO.Path.GetFileNameWithoutExtension(FileName.Name))
                    {
                        crossReferenceXml = cr.Serialize();
                        deviceXml = deviceXml + crossReferenceXml;
                    }
                }

                stRead = stRead + deviceXml + "\n</Device>\n";
            }
            stRead = stRead + "</TagInfo>";

            // Convert string to byte array 
            byte[] fileBytes = Encoding.UTF8.GetBytes(stRead);
            string filePath = path + "\\" + FileName.Name;
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            // Create file
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                // Write converted byte array into binary file
                fs.Write(fileBytes, 0, fileBytes.Length);
            }
            return true;

        }

        /// <summary>
        /// Writes the tag file whether or not the existing file is readable XML. A file that loads
        /// is deleted and rewritten. A missing or unparsable file makes Load throw, and the catch
        /// writes it. Because ByteWrite runs inside the try, a failure there is retried once in the
        /// catch, and a second failure propagates. Both paths return true.
        /// </summary>
        private bool Write(string path, TagFile FileName)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(path + "\\" + FileName.Name);
                File.Delete(path + "\\" + FileName.Name);
                ByteWrite(path, FileName);

                return true;
            }
            catch
            {
                ByteWrite(path, FileName);
                return true;
            }
        }

        /// <summary>
        /// Resolves the name of each associated tag file, in list order.
        /// </summary>
        private void ReadAssociatedTagFiles()
        {
            foreach (TagFile current in PrgFile.AssociatedTagFiles)
            {
                ReadAssociatedTagFile(current);
            }
        }

        /// <summary>
        /// Fills Devices either by reading the files or from the constructor's devices. The file
        /// path reads tags first, then cross references, but only when the cross-reference file
        /// exists.
        /// </summary>
        private void ReadTag(string file, string xRefFile)
        {
            if (initDevices == null)
            {
                TagReader tr = new TagReader(file, xRefFile, (DeviceType)PrgFile.Type);
                tr.Read(Devices, true, DocMgr, this);

                if (File.Exists(xRefFile))
                {
                    tr.ReadXRef(Devices, true, null, PrgFile.HostPLCName);
                }
            }
            else
            {
                // The dictionary is replaced rather than cleared, so any held reference to the
                // previous dictionary keeps its old content.
                Devices = new Dictionary<string, IDevice>();

                foreach (KeyValuePair<string, IDevice> pair in initDevices)
                {
                    // Only entries that are Device instances are cloned and kept. Other IDevice
                    // implementations are dropped.
                    Device d = pair.Value as Device;
                    if (d != null)
                    {
                        d = d.Clone() as Device;
                        Devices[pair.Key] = d;
                    }
                }
                // After this reset initDevices is empty but not null, so a later Open takes this
                // branch again and leaves Devices empty without reading the files.
                initDevices = new Dictionary<string, IDevice>();
            }
        }
        #endregion
    }
}
