using Data.Core;
using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;
using Common;
using Common.Defines;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TCE.ICore.Data;
using System.IO;
using System.Xml;
using TCE.ICore.Interfaces;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using TCE.ICore.EvtArgs;

namespace Data
{
    public class DocumentManager
    {
        /// <summary>
        /// Read by UpdateDevice(IDevice), IsNeedUpdateControlDevice and GetAllocationNoFor; when
        /// true, those methods give special handling to the second entry of Documents and to the
        /// tag file base names compared in GetAllocationNoFor.
        /// </summary>
        public bool IsControlFunctionDevice = false; //CSV(MES)を使ってDeviceInfoファイルでタッグをインポートする
        /// <summary>
        /// Only read in UpdateDevice(IDevice), where it must be true together with
        /// IsControlFunctionDevice, and more than one document must exist, before the duplicate
        /// check against the second document runs.
        /// </summary>
        public bool IsImportTagFromCSV = false;
        #region Public Events
        /// <summary>
        /// Raised by UpdateDevice(IDevice) every time, and by UpdateDevice(IDevice, bool) only when
        /// resend is true; the event argument carries the device after setDeviceProp has filled it.
        /// </summary>
        public event EventHandler<DeviceEventArgs> DeviceChanged;
        /// <summary>
        /// Raised by UpdateDevice(IDevice, IDevice) with the new device first and the old one
        /// second; no document is changed by that method, so the handlers must apply the
        /// replacement themselves.
        /// </summary>
        public event EventHandler<DeviceEventArgs> ReplaceDevice;
        public event EventHandler<DeviceEventArgs> DeviceAdded;
        public event EventHandler<DeviceEventArgs> DeviceRemoved;
        public event EventHandler<DeviceEventArgs> TagChanged;
        public event EventHandler<PrgFileEventArgs> FormatCrossRefDataGrid; 

        #endregion Events
        #region Private Variables
        /// <summary>
        /// Every document is built from this type with the arguments (ProgramFile, DocumentManager,
        /// object); a type that doesn't derive from Document makes the "as Document" casts yield
        /// null.
        /// </summary>
        private Type docType = typeof(Document);
        /// <summary>
        /// The main program file collection; it is readonly, so the handlers wired in Initialize
        /// stay attached to this one instance for the manager's lifetime.
        /// </summary>
        private readonly ProgramFiles prgFiles = new ProgramFiles();
        /// <summary>
        /// The editor program file collection, wired in InitializeEditor and walked with its
        /// FirstEditor/NextEditor cursor rather than First/Next.
        /// </summary>
        private readonly ProgramFiles prgEditorFiles = new ProgramFiles();
        private String path = String.Empty;
        /// <summary>
        /// Target folder for Save and for the tag files rewritten by OnClearABtagFile.
        /// </summary>
        private String workingpath = String.Empty;
        /// <summary>
        /// Target folder for AutoSave, kept apart so backups don't overwrite the files saved to
        /// WorkingPath.
        /// </summary>
        private String backUpWorkingPath = String.Empty;
        /// <summary>
        /// Main-set active document; only visible through ActiveDocument while activeEditorDocument
        /// is null.
        /// </summary>
        private Document activeDocument;
        /// <summary>
        /// When non-null, this switches ActiveDocument, GetDocumnet, RefreshDeviceForPrgFile and
        /// the list overload of ShowCrossReference over to the editor set.
        /// </summary>
        public Document activeEditorDocument;
        /// <summary>
        /// KEY = FILENAME, VALUE = DOCUMENT(KEY, &lt;DEVICE > )
        /// </summary>
        private Dictionary<String, Document> Docs = new Dictionary<String, Document>();
        /// <summary>
        /// Same layout as Docs but for editor documents, keyed by the editor program file's Name.
        /// </summary>
        private Dictionary<String, Document> EditorDocs = new Dictionary<String, Document>();
        /// <summary>
        /// Together with lkString, these are keys into DeviceProperties for the two entries whose
        /// Max1 to Max4, first range and first section are copied from the main active document
        /// into each new editor document.
        /// </summary>
        private String lkrString = String.Empty;
        private String lkString = String.Empty;
        private bool isTCEForWNV4 = false; 
        #endregion
        #region Public Variables
        public string ControlDeviceText = string.Empty;
        public string HMIDeviceText = string.Empty;
        /// <summary>
        /// Holds devices of the second document that UpdateDevice judged to need a control-device
        /// update; entries are matched by Key, so a later update of the same Key replaces the
        /// earlier entry instead of adding a second one.
        /// </summary>
        public List<IDevice> UpdateDevicesForWindLDR = new List<IDevice>(); 
        #endregion
        #region Property
        /// <summary>
        /// Set this before Initialize, InitializeEditor or any added-file event; documents already
        /// created keep their original type.
        /// </summary>
        public Type DocumentType
        {
            get
            {
                return docType;
            }
            set
            {
                this.docType = value;
            }
        }

        public ProgramFiles PrgFiles
        {
            get
            {
                return prgFiles;
            }
        }
        public ProgramFiles PrgEditorFiles
        {
            get
            {
                return prgEditorFiles;
            }
        }

        /// <summary>
        /// Resolution order: the editor document if one is set, otherwise the main active document;
        /// null only when both are null.
        /// </summary>
        public Document ActiveDocument
        {
            get
            {
                if (activeEditorDocument != null)
                    return activeEditorDocument;
                else
                    return activeDocument;
            }

            // Writes to whichever slot is in use. While an editor document is set, assigning here
            // replaces the editor slot and leaves the main activeDocument as it was.
            set
            {
                if (activeEditorDocument == null)
                    activeDocument = value;
                else
                    activeEditorDocument = value;
            }
        }

        /// <summary>
        /// Write-only; the code reads activeEditorDocument directly wherever it needs the value.
        /// </summary>
        private Document ActiveEditorDocument
        {
            set
            {
                activeEditorDocument = value;
            }
        }
        public String Path
        {
            get
            {
                return path;
            }

            set
            {
                path = value;
            }
        }

        public String WorkingPath
        {
            get
            {
                return workingpath;
            }

            set
            {
                workingpath = value;
            }
        }

        public String BackUpWorkingPath
        {
            get
            {
                return backUpWorkingPath;
            }

            set
            {
                backUpWorkingPath = value;
            }
        }

        /// <summary>
        /// Follows ActiveDocument, so it returns the editor document's devices while one is open;
        /// with no active document at all, reading it throws NullReferenceException.
        /// </summary>
        public Dictionary<String, IDevice> ActiveDevices
        {
            get { return ActiveDocument.Devices; }
        }

        public bool IsTCEForWNV4
        {
            get
            {
                return isTCEForWNV4;
            }

            set
            {
                isTCEForWNV4 = value;
            }
        }

        /// <summary>
        /// Get All Allen-Bradley Format Device And Convert To TC Solution Format Device
        /// </summary>
        /// <value>
        /// the returned value is the converted Allen-Bradley Format Device with TC Solution Format
        /// </value>
        public GetAllenBradleyFormatDevice GetAllenBradleyFormatDeviceCallBack { get; set; }

        /// <summary>
        /// Get All TALVINIA Format Device And Convert To File Used Format Device
        /// </summary>
        /// <value>
        /// the returned value is the converted TALVINIA Format Device with File Used Format
        /// </value>
        public GetTALVINIAFormatDevice GetTALVINIAFormatDeviceCallBack { get; set; }

        /// <summary>
        /// The return value is a copy of the Docs dictionary
        /// which could be used to transform Device address format
        /// </summary>
        public Dictionary<string, Document> Documents
        {
            // The getter hands out the same dictionary instance held in Docs, so additions or
            // removals made through it change this manager's main set directly.
            get
            {
                return Docs;
            }

            // Replacing the dictionary swaps the whole main set; lookups, saves and the event
            // handlers all use the new instance from then on.
            set
            {
                Docs = value;
            }
        }

        /// <summary>
        /// Returns and replaces the editor dictionary in the same way that Documents does for the
        /// main set.
        /// </summary>
        public Dictionary<string, Document> EditorDocuments
        {
            get
            {
                return EditorDocs;
            }

            set
            {
                EditorDocs = value;
            }
        }

        /// <summary>
        /// Gets or sets the lkr string.
        /// </summary>
        /// <value>
        /// The lkr string.
        /// </value>
        public string LKRString
        {
            // LKRString and LKString are read when editor documents are created; values set after
            // that don't change documents that already exist.
            get
            {
                return lkrString;
            }

            set
            {
                lkrString = value;
            }
        }

        /// <summary>
        /// Gets or sets the lk string.
        /// </summary>
        /// <value>
        /// The lk string.
        /// </value>
        public string LKString
        {
            get
            {
                return lkString;
            }

            set
            {
                lkString = value;
            }
        }
        #endregion

        #region Methods
        private void GenerateFiles()
        {
        }

        /// <summary>
        /// Gets the device property of the specified device from the specified document.
        /// </summary>
        /// <param name="doc">The doc.</param>
        /// <param name="device">The device.</param>
        /// <returns>DeviceProperty of device</returns>
        public IDeviceProperty GetDeviceProperty(Data.Core.Document doc, string device, DeviceAddressFormatType deviceFormatTypeForGetDeviceProperty = DeviceAddressFormatType.INPUT_FORMAT)
        {
            // Stays null when doc is null, so callers such as setDeviceProp must expect a null
            // property and skip the address split.
            IDeviceProperty deviceProp = null;
            if (doc != null)
            {
                // Properties for DRAVEVIO protocol files are looked up by a separate path that ignores
                // the format type.
                if (!doc.PrgFile.IsDRAVEVIOProtocol())
                {
                    deviceProp = doc.GetDeviceProperty(device, deviceFormatTypeForGetDeviceProperty);
                }
                else
                {
                    deviceProp = doc.GetDRAVEVIODeviceProperty(device);
                }
            }

            return deviceProp;
        }

        /// <summary>
        /// Replaces the global Logger.LoggerInfo with a fresh object built from LoggerConfig each
        /// time Initialize runs.
        /// </summary>
        private void LoadLoggerConfiguration()
        {
            Logger.LoggerInfo = new LoggerInfo()
            {
                IsLoggingEnabled = LoggerConfig.IsLoggingEnabled,
                LoggerType = LoggerConfig.TYPE,
                LogLevel = LoggerConfig.LOGLEVEL,
                LogFileName = LoggerConfig.FileName,
                LogMachineName = LoggerConfig.MachineName,
                LogApplicationName = LoggerConfig.LogName
            };
        }

        /// <summary>
        /// Wires the main collection's events, loads the logger settings, then creates a document
        /// for each program file not yet in Documents. Existing entries are kept, so a repeated
        /// call doesn't rebuild them, and the first document created becomes active only when no
        /// document is active yet.
        /// </summary>
        public void Initialize()
        {
            // Unsubscribing before subscribing keeps exactly one handler per event when Initialize
            // runs more than once; without it, each call would add another copy and every event
            // would be handled repeatedly.
            PrgFiles.ProgramFileAdded -= PrgFiles_ProgramFileAdded;
            PrgFiles.ProgramFileAdded += PrgFiles_ProgramFileAdded;

            PrgFiles.ProgramFileRemoved -= PrgFiles_ProgramFileRemoved;
            PrgFiles.ProgramFileRemoved += PrgFiles_ProgramFileRemoved;

            PrgFiles.ProgramFilesCleared -= PrgFiles_ProgramFilesCleared;
            PrgFiles.ProgramFilesCleared += PrgFiles_ProgramFilesCleared;

            PrgFiles.ProgramFilesModified -= PrgFiles_ProgramFilesModified;
            PrgFiles.ProgramFilesModified += PrgFiles_ProgramFilesModified;
            
            LoadLoggerConfiguration();

            if (DocumentType != typeof(CRefDocument))
            {
                GenerateFiles();
            }

            // The do-while walks the collection's own First/Next cursor and relies on First
            // returning null for an empty collection, in which case no document is created.
            ProgramFile pgFile = PrgFiles.First;
            if (pgFile != null)
            {
                Document doc = null;

                do
                {
                    if (!Documents.TryGetValue(pgFile.Name, out doc))
                    {
                        // The third constructor argument is null here, whereas
                        // PrgFiles_ProgramFileAdded passes the event's PrgObject when one is
                        // given.
                        doc = Activator.CreateInstance(DocumentType, new object[] { pgFile, this, null }) as Document;
                        Documents.Add(pgFile.Name, doc);
                        // Because the getter prefers the editor slot, this check is false while an
                        // editor document exists, and the main activeDocument stays null in that
                        // case.
                        if (ActiveDocument == null)
                        {
                            ActiveDocument = doc;
                        }
                    }
                }
                while ((pgFile = PrgFiles.Next) != null);
            }
        }

        /// <summary>
        /// Mirrors Initialize for the editor set, but subscribes to no modified event, doesn't load
        /// the logger settings, and copies the LK/LKR limits from the main active document into
        /// each new editor document.
        /// </summary>
        public void InitializeEditor()
        {
            PrgEditorFiles.ProgramFileAdded -= PrgEditorFiles_ProgramFileAdded;
            PrgEditorFiles.ProgramFileAdded += PrgEditorFiles_ProgramFileAdded;

            PrgEditorFiles.ProgramFileRemoved -= PrgEditorFiles_ProgramFileRemoved;
            PrgEditorFiles.ProgramFileRemoved += PrgEditorFiles_ProgramFileRemoved;

            PrgEditorFiles.ProgramFilesCleared -= PrgEditorFiles_ProgramFilesCleared;
            PrgEditorFiles.ProgramFilesCleared += PrgEditorFiles_ProgramFilesCleared;

            ProgramFile pgFile = PrgEditorFiles.FirstEditor;
            if (pgFile != null)
            {
                Document doc = null;

                do
                {
                    if (!EditorDocuments.TryGetValue(pgFile.Name, out doc))
                    {
                        doc = Activator.CreateInstance(DocumentType, new object[] { pgFile, this, null }) as Document;

                        // Uses the activeDocument field rather than the property so that the copy
                        // always comes from the main set; with no main document active, the editor
                        // document keeps its own limits.
                        if (activeDocument != null && doc != null)
                        {
                            // OMエディタのLKRおよびLKのMax, Range, Sectionをメインの画面に合わせる
                            if (doc.DeviceProperties.ContainsKey(LKRString) && activeDocument.DeviceProperties.ContainsKey(LKRString))
                            {
                                // Only Max1 to Max4 and element 0 of DeviceRanges and Sections are
                                // taken over; any further ranges or sections stay as the editor
                                // document built them.
                                doc.DeviceProperties[LKRString].Max1 = activeDocument.DeviceProperties[LKRString].Max1;
                                doc.DeviceProperties[LKRString].Max2 = activeDocument.DeviceProperties[LKRString].Max2;
                                doc.DeviceProperties[LKRString].Max3 = activeDocument.DeviceProperties[LKRString].Max3;
                                doc.DeviceProperties[LKRString].Max4 = activeDocument.DeviceProperties[LKRString].Max4;
                                doc.DeviceProperties[LKRString].DeviceRanges[0] = activeDocument.DeviceProperties[LKRString].DeviceRanges[0];
                                doc.DeviceProperties[LKRString].Sections[0] = activeDocument.DeviceProperties[LKRString].Sections[0];
                            }

                            if (doc.DeviceProperties.ContainsKey(LKString) && activeDocument.DeviceProperties.ContainsKey(LKString))
                            {
                                doc.DeviceProperties[LKString].Max1 = activeDocument.DeviceProperties[LKString].Max1;
                                doc.DeviceProperties[LKString].Max2 = activeDocument.DeviceProperties[LKString].Max2;
                                doc.DeviceProperties[LKString].Max3 = activeDocument.DeviceProperties[LKString].Max3;
                                doc.DeviceProperties[LKString].Max4 = activeDocument.DeviceProperties[LKString].Max4;
                                doc.DeviceProperties[LKString].DeviceRanges[0] = activeDocument.DeviceProperties[LKString].DeviceRanges[0];
                                doc.DeviceProperties[LKString].Sections[0] = activeDocument.DeviceProperties[LKString].Sections[0];
                            }
                        }

                        EditorDocuments.Add(pgFile.Name, doc);

                        // Only the first newly created editor document becomes active; from then
                        // on ActiveDocument returns the editor document.
                        if (activeEditorDocument == null)
                        {
                            ActiveEditorDocument = doc;
                        }
                    }
                }
                while ((pgFile = PrgEditorFiles.NextEditor) != null);
            }
        }

        /// <summary>
        /// Only the active document is reopened, with Open(false), and only when its program file
        /// name equals the modified file's name; other documents aren't reloaded. Any exception,
        /// including one from a null ActiveDocument, is logged rather than thrown.
        /// </summary>
        void PrgFiles_ProgramFilesModified(object sender, PrgFileEventArgs e)
        {
            try
            {
                ProgramFile programfile = e.ChangedProgramFile;
                if (ActiveDocument.PrgFileName == programfile.Name)
                {
                    ActiveDocument.Open(false);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// The current document's tables are cleared before switching. An unknown name leaves the
        /// active document unchanged, but it is still activated again after its tables were
        /// cleared.
        /// </summary>
        public void OpenDocument(string programFile)
        {
            if (ActiveDocument != null)
            {
                ActiveDocument.ClearDataTables();
            }
            if (Documents.ContainsKey(programFile))
            {
                ActiveDocument = Documents[programFile];
            }
            if (ActiveDocument != null)
            {
                ActiveDocument.Activate();
            }
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a name not in EditorDocuments,
        /// and at that point the previous editor document's tables are already cleared.
        /// </summary>
        public void OpenEditorDocument(string programFile)
        {
            if (activeEditorDocument != null)
            {
                activeEditorDocument.ClearDataTables();
            }
            ActiveEditorDocument = EditorDocuments[programFile];
            activeEditorDocument.Activate();
        }

        /// <summary>
        /// fileNames is a '|' separated list, for example "A.prg|B.prg", compared
        /// case-insensitively with each document's PrgFileName. For each match, the Scopes and Host
        /// nodes under TagInfo are removed and the tag file is saved. Any exception returns false,
        /// but documents handled before the failure keep their saved changes; if no name matches,
        /// the method returns true without writing anything.
        /// </summary>
        public Boolean OnClearABtagFile(string fileNames)
        {
            try
            {
                foreach (KeyValuePair<string, Document> doc in Documents)
                {
                    foreach (var name in fileNames.Split('|'))
                    {
                        if (name.ToUpperInvariant() == doc.Value.PrgFileName.ToUpperInvariant())
                        {
                            XmlDocument tagFileDocument = doc.Value.ActiveABTagDocument;
                            // The absolute paths select only the first Scopes and Host nodes
                            // directly under a TagInfo root, which is why RemoveChild on
                            // DocumentElement can detach them.
                            XmlNode scopes = tagFileDocument.SelectSingleNode("/TagInfo/Scopes");
                            XmlNode hosts = tagFileDocument.SelectSingleNode("/TagInfo/Host");
                            if (scopes != null)
                            {
                                tagFileDocument.DocumentElement.RemoveChild(scopes);
                            }

                            if (hosts != null)
                            {
                                tagFileDocument.DocumentElement.RemoveChild(hosts);
                            }

                            // The path is joined by hand, so WorkingPath should not end in a
                            // separator; WorkingPath "out" and TagFileName "t.xml" give
                            // "out\t.xml" on Windows.
                            tagFileDocument.Save(WorkingPath + System.IO.Path.DirectorySeparatorChar + doc.Value.TagFileName);
                            doc.Value.ActiveABTagDocument = tagFileDocument;
                            // Stops the name loop for this document only; the outer loop still
                            // goes on to the other documents.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes every main document to WorkingPath and returns true; an exception from any
        /// Document.Save propagates, and documents after the failing one are not saved.
        /// </summary>
        public Boolean Save()
        {
            foreach (System.Collections.Generic.KeyValuePair<String, Document> doc in Documents)
            {
                doc.Value.Save(WorkingPath);
            }
            return true;
        }

        /// <summary>
        /// Matches the dictionary key with case-sensitive equality, unlike OnClearABtagFile, so
        /// "a.prg" does not select a document stored as "A.prg".
        /// </summary>
        public Boolean Save(string PrgFileName)
        {
            foreach (System.Collections.Generic.KeyValuePair<String, Document> doc in Documents)
            {
                if (doc.Key == PrgFileName)
                {
                    doc.Value.Save(WorkingPath);
                }
            }
            return true;
        }

        /// <summary>
        /// Writes every main document to BackUpWorkingPath without changing WorkingPath; editor
        /// documents are not included.
        /// </summary>
        public void AutoSave()
        {
            foreach (System.Collections.Generic.KeyValuePair<String, Document> doc in Documents)
            {
                doc.Value.Save(BackUpWorkingPath);
            }
        }

        /// <summary>
        /// The device goes to the first document whose PrgFileName equals the device's
        /// ProgramFileName, keyed by AllocationNo; Dictionary.Add throws ArgumentException if that
        /// allocation number is already present, and a device with no matching document is ignored.
        /// </summary>
        public void AddDevice(Device device)
        {
            foreach (System.Collections.Generic.KeyValuePair<String, Document> pair in Documents)
            {
                if (pair.Value.PrgFileName == device.ProgramFileName)
                {
                    pair.Value.Devices.Add(device.AllocationNo, device);
                    return;
                }
            }
        }

        /// <summary>
        /// Routed by ProgramFileName to the first matching main document only; editor documents are
        /// never searched here.
        /// </summary>
        public void AddCrossRef(Device device)
        {
            foreach (System.Collections.Generic.KeyValuePair<String, Document> pair in Documents)
            {
                if (pair.Value.PrgFileName == device.ProgramFileName)
                {
                    pair.Value.AddCrossRef(device);
                    return;
                }
            }
        }

        /// <summary>
        /// Same routing as AddCrossRef; the old cross reference is handed on so the document can
        /// find the entry to drop.
        /// </summary>
        public void RemoveCrossRef(Device device, TCE.ICore.Data.CrossReference oldCrossReference)
        {
             
            foreach (System.Collections.Generic.KeyValuePair<String, Document> pair in Documents)
            {
                if (pair.Value.PrgFileName == device.ProgramFileName)
                {
                    pair.Value.RemoveCrossRef(device, oldCrossReference);
                    return;
                }
            }
        }

        /// <summary>
        /// Same routing as AddCrossRef, passing the previous cross reference so the document can
        /// locate the entry it replaces.
        /// </summary>
        public void UpdateCrossRef(Device device, TCE.ICore.Data.CrossReference oldCrossRef)
        {
            foreach (System.Collections.Generic.KeyValuePair<String, Document> pair in Documents)
            {
                if (pair.Value.PrgFileName == device.ProgramFileName)
                {
                    pair.Value.UpdateCrossRef(device, oldCrossRef);
                    return;
                }
            }
        }

        public void RemoveDevice(Device device)
        {
            foreach (System.Collections.Generic.KeyValuePair<String, Document> pair in Documents)
            {
                if (pair.Value.PrgFileName == device.ProgramFileName)
                {
                    break;
                }
            }
        }

        public void UpdateDevice(IDevice device)
        {
            #region For TALVINIA0000553
            // The duplicate check runs before setDeviceProp and the document update, so it
            // compares against the second document's state from before this update.
            bool isInsert = false;
            if (IsImportTagFromCSV && IsControlFunctionDevice && Documents.Count > 1)
            {
                // isInsert is true when the second document already holds a device with the same
                // Key, Tag and Comment; such a device is not queued below. "Second" means index 1
                // in the dictionary's enumeration.
                isInsert = Documents.ElementAt(1).Value.Devices.Any(d => d.Value.Key == device.Key
                                                                    && d.Value.Tag == device.Tag
                                                                    && d.Value.Comment == device.Comment);
            }
            #endregion

            // setDeviceProp must come first so that ID, address, bit and TagFileName are filled
            // before the document stores the device and before the event handlers see it.
            this.setDeviceProp(device);
            // The update goes to ActiveDocument, which may be the editor document, not to the
            // document that owns the tag file as in UpdateDevice(IDevice, bool).
            ActiveDocument.UpdateDevice(device);
            if (DeviceChanged != null)
                DeviceChanged(this, new DeviceEventArgs(device));

            #region For TALVINIA0000553
            if (!isInsert && IsNeedUpdateControlDevice(device))
            {
                // Replace-or-append by Key: queueing "D0100" twice leaves one entry holding the
                // latest device object.
                int index = UpdateDevicesForWindLDR.FindIndex(d => d.Key == device.Key);
                if (index != -1)
                {
                    UpdateDevicesForWindLDR[index] = device;
                }
                else
                {
                    UpdateDevicesForWindLDR.Add(device);
                }
            }
            #endregion
        }

        /// <summary>
        /// TALVINIA0000553
        /// Checks whether a device of the second document has to be updated on the control device.
        /// W and P devices and bits of word devices other than D are excluded.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private bool IsNeedUpdateControlDevice(IDevice device)
        {            
            // True only with IsControlFunctionDevice set, more than one document, a device
            // belonging to the second document whose Key doesn't start with "W" or "P", and no
            // word-bit exclusion. For example, Key "M0010" with an empty Bit gives true, whereas
            // Key "R0010" with Bit "3" gives false when a kept property with Symbol "R" has
            // WordBit "Word".
            bool isUpdate = false;
            if (IsControlFunctionDevice && Documents.Count > 1)
            {
                #region 更新するかどうかのチェック
                // StartsWith tests only the first character of Key, so any key beginning with W or
                // P is skipped, whatever follows it.
                if (device.ProgramFileName == Documents.ElementAt(1).Value.PrgFileName
                    && !device.Key.StartsWith("W") && !device.Key.StartsWith("P"))
                {
                    // Properties whose key starts with W or P are dropped, so the symbol lookup in
                    // IsSubBitOfWordDevice_ExceptD can never match them.
                    var propertyFilter = Documents.ElementAt(1).Value.DeviceProperties
                                                            .Where(property => !property.Key.StartsWith("W") && !property.Key.StartsWith("P")).ToList();
                    var valueFilter = IsSubBitOfWordDevice_ExceptD(device, propertyFilter);
                    isUpdate = !valueFilter;
                }
                #endregion
            }
            return isUpdate;
        }

        /// <summary>
        /// Check whether this device is a bit of a word device other than D
        /// </summary>
        /// <param name="device"></param>
        /// <param name="devicePropertyData"></param>
        /// <returns></returns>
        private bool IsSubBitOfWordDevice_ExceptD(IDevice device, List<KeyValuePair<string, IDeviceProperty>> devicePropertyData)
        {
            // True only when Bit is non-empty, the symbol before the first digit isn't "D", and
            // the first property with that symbol is marked "Word". A null Bit throws
            // NullReferenceException at the Trim call.
            bool isChecked = false;
            if (!string.IsNullOrEmpty(device.Bit.Trim()))
            {
                string symbolFlag = GetSymbolString(device.Key);
                // FirstOrDefault over key/value pairs returns a default pair when nothing matches,
                // so Value is null and the condition below fails.
                var deviceProperty = devicePropertyData.FirstOrDefault(p => p.Value.Symbol == symbolFlag).Value;
                if (!symbolFlag.Equals("D") && deviceProperty != null && deviceProperty.WordBit == "Word")
                {
                    isChecked = true;
                }
            }
            return isChecked;
        }

        /// <summary>
        /// Get Symbol of a Device.
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <returns></returns>
        private string  GetSymbolString (string deviceAddress)
        {
            // Spaces are removed first and everything before the first digit is kept: "D 0100"
            // becomes "D0100", the first digit is at index 1, and the result is "D". An address
            // with no digit gives an empty string.
            string symbol = string.Empty;
            string replacedDeviceAddress = deviceAddress.Replace(" ", string.Empty);
            int numberPosition = FindFirstNumberInString(replacedDeviceAddress);
            if (numberPosition >= 0)
            {
                symbol = replacedDeviceAddress.Substring(0, numberPosition);
            }
            return symbol;
        }

        private int FindFirstNumberInString(string text)
        {
            int numberPosition = -1;
            // \d in .NET matches any Unicode decimal digit, not only 0 to 9; the index is where
            // the first run starts, or -1 when there is none.
            Regex r = new Regex(@"\d+", RegexOptions.CultureInvariant);
            Match m = r.Match(text);
            if (m.Success)
            {
                numberPosition = m.Index;
            }
            return numberPosition;
        }

        /// <summary>
        /// Replace a Device with a new Device.
        /// </summary>
        /// <param name="oldDevice"></param>
        /// <param name="newDevice"></param>
        public void UpdateDevice(IDevice oldDevice, IDevice newDevice)
        {
            // Both devices are filled from their documents' properties, but no document is changed
            // here; only ReplaceDevice is raised.
            setDeviceProp(oldDevice);
            setDeviceProp(newDevice);

            if (ReplaceDevice != null)
            {
                ReplaceDevice(this, new DeviceEventArgs(newDevice, oldDevice));
            }
        }

        /// <summary>
        /// Update device in the specific document.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="resend">true: send the notification to other screen; false: don't send the notification</param>
        public void UpdateDevice(IDevice device, bool resend)
        {
            // setDeviceProp runs first and may rewrite TagFileName to the owning document's main
            // tag file name, so the lookup below uses that name. This lookup always searches the
            // main Documents set, even while setDeviceProp searched the editor set.
            setDeviceProp(device);
            Document doc = GetDocument(device.TagFileName, Documents);
            if (doc != null)
            {
                doc.UpdateDevice(device);
                doc.UpdateTable(device);
            }

            // With resend false, the document tables are still refreshed but no DeviceChanged
            // listener is told.
            if (resend && DeviceChanged != null)
                DeviceChanged(this, new DeviceEventArgs(device));
        }

        /// <summary>
        /// A null device, or one whose tag file belongs to no document in the current set, is left
        /// untouched. Otherwise the ID, address and bit are set only when a property is found and
        /// AllocationNo isn't empty, while TagFileName and Originator are set whenever a document
        /// matches.
        /// </summary>
        public void setDeviceProp(IDevice device)
        {
            if (device == null)
                return;

            Document doc = GetDocumnet(device.TagFileName);
            if (doc == null)
                return;

            IDeviceProperty deviceProp;
            // Documents without a display property look the property up by AllocationNo; the
            // others use the device's Key.
            if (doc.DeviceDisplayProperty == null)
            {
                deviceProp = GetDeviceProperty(doc, device.AllocationNo, DeviceAddressFormatType.INPUT_FORMAT);
            }
            else
            {
                deviceProp = GetDeviceProperty(doc, device.Key, DeviceAddressFormatType.INPUT_FORMAT);
            }

            if ((deviceProp != null) && !String.IsNullOrEmpty(device.AllocationNo))
            {
                device.DeviceID = deviceProp.ID;
                // The symbol is cut from the front of AllocationNo: with symbol "D" and
                // AllocationNo "D0100.05", the address becomes "0100.05", and for a bit property
                // it is split into Bit "05" and DeviceAddress "0100". An AllocationNo shorter than
                // the symbol makes Substring throw.
                device.DeviceAddress = device.AllocationNo.Substring(deviceProp.Symbol.Length);
                if (deviceProp.IsBit && device.DeviceAddress.Contains("."))
                {
                    device.Bit = device.DeviceAddress.Split('.').Length > 1 ? device.DeviceAddress.Split('.').GetValue(1).ToString() : String.Empty;
                    device.DeviceAddress = device.DeviceAddress.Split('.').GetValue(0).ToString();
                }
            }

            // A device found through an XRef or associated tag file name now carries the
            // document's main tag file name.
            device.TagFileName = doc.TagFileName;
            device.Originator = "TCE";
        }

        /// <summary>
        /// Goes to the active document, which is the editor document when one is set.
        /// </summary>
        public void UpdateTag(IDevice device)
        {
            ActiveDocument.UpdateTag(device);
        }

        /// <summary>
        /// Each document's tables are cleared before the dictionary is emptied, so no data table is
        /// left populated by a dropped document.
        /// </summary>
        public void ClearData()
        {
            foreach (KeyValuePair<string, Document> docPair in Documents)
            {
                docPair.Value.ClearDataTables();
            }
            // Leaves the main set empty and no main active document; an editor document, if set,
            // is kept.
            Documents.Clear();
            // The field is set directly, because assigning through ActiveDocument would clear the
            // editor slot instead whenever an editor document is present.
            activeDocument = null;
        }

        /// <summary>
        /// After this, ActiveDocument falls back to the main active document, if there is one.
        /// </summary>
        public void ClearEditor()
        {
            foreach (KeyValuePair<string, Document> docPair in EditorDocuments)
            {
                docPair.Value.ClearDataTables();
            }
            EditorDocuments.Clear();
            ActiveEditorDocument = null;
        }

        /// <summary>
        /// Exceptions from clearing are logged, not passed back to the collection that raised the
        /// event.
        /// </summary>
        public void PrgFiles_ProgramFilesCleared(object sender, EventArgs e)
        {
            try
            {
                ClearData();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Exceptions from clearing the editor set are logged, not passed back to the collection
        /// that raised the event.
        /// </summary>
        public void PrgEditorFiles_ProgramFilesCleared(object sender, EventArgs e)
        {
            try
            {
                ClearEditor();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Removing a name that isn't present does nothing. The active document's tables are
        /// cleared even when it wasn't the removed one, because the first remaining document is
        /// activated next.
        /// </summary>
        public void PrgFiles_ProgramFileRemoved(object sender, PrgFileEventArgs e)
        {
            try
            {
                String programFileName = e.ProgramFileName;
                Documents.Remove(programFileName);
                if (ActiveDocument != null)
                {
                    ActiveDocument.ClearDataTables();
                }

                // After removal the first remaining document becomes active; if none remain,
                // there is no active document.
                var documentEnumerator = Documents.GetEnumerator();
                ActiveDocument = documentEnumerator.MoveNext() ? documentEnumerator.Current.Value : null;
                if (ActiveDocument != null)
                {
                    ActiveDocument.Activate();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// The first remaining editor document becomes active. When the set is empty, MoveNext
        /// returns false, Current is a default pair, the editor slot becomes null and the Activate
        /// call throws, which the catch logs.
        /// </summary>
        public void PrgEditorFiles_ProgramFileRemoved(object sender, PrgFileEventArgs e)
        {
            try
            {
                String programFileName = e.ProgramFileName;
                EditorDocuments.Remove(programFileName);
                if (activeEditorDocument != null)
                {
                    activeEditorDocument.ClearDataTables();
                }

                var documentEnumerator = EditorDocuments.GetEnumerator();
                documentEnumerator.MoveNext();
                ActiveEditorDocument = documentEnumerator.Current.Value;
                activeEditorDocument.Activate();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the ProgramFileAdded event of the PrgFiles.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PrgFileEventArgs"/> instance containing the event data.</param>
        public void PrgFiles_ProgramFileAdded(object sender, PrgFileEventArgs e)
        {
            // The new document becomes active before it is stored, and it replaces any document
            // already held under the same file name. If the cast yields null, Activate throws
            // before the dictionary is touched; the catch logs it and the active slot is left
            // null.
            try
            {
                ProgramFile programFile = e.ChangedProgramFile;
                Document doc = null;
                // e.PrgObject is passed to the constructor as its third argument when present,
                // letting the document start from an object supplied with the event.
                if (e.PrgObject != null)
                {
                    doc = Activator.CreateInstance(DocumentType, new object[] { programFile, this, e.PrgObject }) as Document;
                }
                else
                {
                    doc = Activator.CreateInstance(DocumentType, new object[] { programFile, this, null }) as Document;
                }
                if (ActiveDocument != null)
                    ActiveDocument.ClearDataTables();

                ActiveDocument = doc;
                ActiveDocument.Activate();

                // A name already present gets the new document; the old one is dropped here, and
                // its tables were cleared above only if it was the active document.
                if (!Documents.ContainsKey(programFile.Name))
                {
                    Documents.Add(programFile.Name, doc);
                }
                else if (Documents.ContainsKey(programFile.Name))
                {
                    Documents[programFile.Name] = doc;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Handles the ProgramFileAdded event of the PrgEditorFiles.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PrgFileEventArgs"/> instance containing the event data.</param>
        public void PrgEditorFiles_ProgramFileAdded(object sender, PrgFileEventArgs e)
        {
            // Works like PrgFiles_ProgramFileAdded for the editor set, always passing null as the
            // third argument, and first copies the LK/LKR limits from the main active document as
            // InitializeEditor does.
            try
            {
                ProgramFile programFile = e.ChangedProgramFile;
                Document doc = null;
                doc = Activator.CreateInstance(DocumentType, new object[] { programFile, this, null }) as Document;

                // The copy needs a main active document and the key present in both property
                // tables; otherwise the new editor document keeps its own limits.
                if (activeDocument != null && doc != null)
                {
                    // OMエディタのLKRおよびLKのMax, Range, Sectionをメインの画面に合わせる
                    if (doc.DeviceProperties.ContainsKey(LKRString) && activeDocument.DeviceProperties.ContainsKey(LKRString))
                    {
                        doc.DeviceProperties[LKRString].Max1 = activeDocument.DeviceProperties[LKRString].Max1;
                        doc.DeviceProperties[LKRString].Max2 = activeDocument.DeviceProperties[LKRString].Max2;
                        doc.DeviceProperties[LKRString].Max3 = activeDocument.DeviceProperties[LKRString].Max3;
                        doc.DeviceProperties[LKRString].Max4 = activeDocument.DeviceProperties[LKRString].Max4;
                        doc.DeviceProperties[LKRString].DeviceRanges[0] = activeDocument.DeviceProperties[LKRString].DeviceRanges[0];
                        doc.DeviceProperties[LKRString].Sections[0] = activeDocument.DeviceProperties[LKRString].Sections[0];
                    }

                    if (doc.DeviceProperties.ContainsKey(LKString) && activeDocument.DeviceProperties.ContainsKey(LKString))
                    {
                        doc.DeviceProperties[LKString].Max1 = activeDocument.DeviceProperties[LKString].Max1;
                        doc.DeviceProperties[LKString].Max2 = activeDocument.DeviceProperties[LKString].Max2;
                        doc.DeviceProperties[LKString].Max3 = activeDocument.DeviceProperties[LKString].Max3;
                        doc.DeviceProperties[LKString].Max4 = activeDocument.DeviceProperties[LKString].Max4;
                        doc.DeviceProperties[LKString].DeviceRanges[0] = activeDocument.DeviceProperties[LKString].DeviceRanges[0];
                        doc.DeviceProperties[LKString].Sections[0] = activeDocument.DeviceProperties[LKString].Sections[0];
                    }
                }

                // Clears the previous editor document's tables before the new one takes the editor
                // slot.
                if (activeEditorDocument != null)
                    activeEditorDocument.ClearDataTables();

                ActiveEditorDocument = doc;
                activeEditorDocument.Activate();

                if (!EditorDocuments.ContainsKey(programFile.Name))
                {
                    EditorDocuments.Add(programFile.Name, doc);
                }
                else if (EditorDocuments.ContainsKey(programFile.Name))
                {
                    EditorDocuments[programFile.Name] = doc;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Sets the active device from the changed operand, then runs UpdateDevice(IDevice), so
        /// DeviceChanged fires and the control-device queue may change. A non-IDevice active device
        /// throws InvalidCastException, which is logged.
        /// </summary>
        public void CrossRefHeader_OperandTypeChanged(object sender, OperandEventArgs e)
        {
            try
            {
                ActiveDocument.SetActiveDevice(e.ChangedOperand);
                UpdateDevice((IDevice)ActiveDocument.ActiveDevice);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// An unknown program file is ignored; only main documents are searched.
        /// </summary>
        public void AssociateTagFile(ProgramFile programFile, TagFile tagFile)
        {
            Document document;
            if (Documents.TryGetValue(programFile.Name, out document))
            {
                document.AssociateTagFile(tagFile);
            }
        }

        /// <summary>
        /// Gets the allocation number of the device which its tag is inputTag. Returns empty if the device is '---' in the size sheet.
        /// </summary>
        /// <param name="inputTag">The input tag.</param>
        /// <param name="isCheckDuplicateTag">The parameter is used to determine whether duplicated device tag checking was executed or not </param>
        /// <returns>
        /// allocation no
        /// </returns>
        public string GetAllocationNoFor(string inputTag, bool isCheckDuplicateTag = false)
        {
            // A blank or whitespace tag returns an empty string without any lookup.
            var allocationNo = string.Empty;
            inputTag = inputTag.Trim();
            if (!string.IsNullOrEmpty(inputTag))
            {
                // Base name of the active tag file, up to the first '.', for example "HG.xml"
                // gives "HG"; documents with the same base name are searched for the tag.
                string activeFileName = ActiveDocument.PrgFile.TagFileName.Split('.').GetValue(0).ToString();
                ProgramFile tmpPrgFile = null;
                // Every document is visited and a later hit overwrites an earlier one, so the last
                // matching document in enumeration order decides the result; each break leaves
                // only the inner device loop.
                foreach (KeyValuePair<string, Document> doc in Documents)
                {
                    tmpPrgFile = doc.Value.PrgFile;
                    // With both flags set, an active base name of "External Device0" also searches
                    // the "HG" document; a tag hit there returns its allocation number even when
                    // that number is empty.
                    if (IsControlFunctionDevice && isCheckDuplicateTag && activeFileName == "External Device0" && tmpPrgFile.TagFileName.Split('.').GetValue(0).ToString() == "HG" && !string.IsNullOrEmpty(inputTag))
                    {
                        foreach (KeyValuePair<string, IDevice> d in Documents[tmpPrgFile.Name].Devices)
                        {
                            if (d.Value.Tag == inputTag)
                            {
                                allocationNo = d.Value.AllocationNo;
                                break;
                            }
                        }
                    }

                    if (tmpPrgFile.TagFileName.Split('.').GetValue(0).ToString() == activeFileName)
                    {
                        foreach (KeyValuePair<string, IDevice> d in Documents[tmpPrgFile.Name].Devices)
                        {
                            if (d.Value.Tag == inputTag)
                            {
                                // A device that carries the tag but has no allocation number gives
                                // the localized UNALLOCATED_DEVICE text instead of an empty
                                // string.
                                if (string.IsNullOrEmpty(d.Value.AllocationNo))
                                    allocationNo = Common.Multilang.ResourceManager.Instance.GetString("UNALLOCATED_DEVICE");
                                else
                                    allocationNo = d.Value.AllocationNo;
                                break;
                            }
                        }
                    }
                    // Mirror of the check above: an active base name of "HG" also searches the
                    // "External Device0" document when both flags are set.
                    if (IsControlFunctionDevice && isCheckDuplicateTag && activeFileName == "HG" && tmpPrgFile.TagFileName.Split('.').GetValue(0).ToString() == "External Device0" && !string.IsNullOrEmpty(inputTag))
                    {
                        foreach (KeyValuePair<string, IDevice> d in Documents[tmpPrgFile.Name].Devices)
                        {
                            if (d.Value.Tag == inputTag)
                            {
                                allocationNo = d.Value.AllocationNo;
                                break;
                            }
                        }
                    }
                }
            }
            return allocationNo;
        }

        /// <summary>
        /// Picks the editor set if an editor document is active, otherwise the main set, clears the
        /// current tables and activates the target document with ChangedDevice as its active
        /// device. ChangedDevice then takes the document's active allocation number, and the device
        /// stored under that number with spaces removed is returned; an unknown file or a missing
        /// device gives null.
        /// </summary>
        public IDevice RefreshDeviceForPrgFile(Device ChangedDevice, string ProgramFileName)
        {
            Document doc = null;
            IDevice device = null;
            if ((activeEditorDocument == null ? Documents : EditorDocuments).TryGetValue(ProgramFileName, out doc))
            {
                ActiveDocument.ClearDataTables();
                doc.SetActiveDevice(ChangedDevice);
                // Goes through the ActiveDocument setter, so with an editor open the target
                // becomes the editor document.
                ActiveDocument = doc;
                PrgFileEventArgs args = new PrgFileEventArgs(doc.PrgFile);
                ActiveDocument.Activate();

                if (ActiveDocument.ActiveDevice != null)
                {
                    ChangedDevice.AllocationNo = ActiveDocument.ActiveDevice.AllocationNo;
                }

                doc.Devices.TryGetValue(ChangedDevice.AllocationNo.Replace(" ", ""), out device);
            }

            return device;
        }

        /// <summary>
        /// Searches only the main Documents set, whatever the editor state, and has no catch, so
        /// exceptions reach the caller, unlike the list overload.
        /// </summary>
        public void ShowCrossReference(XmlNode node, string ProgramFileName)
        {
            Document doc = null;
            if (Documents.TryGetValue(ProgramFileName, out doc))
            {
                ActiveDocument.ClearDataTables();
                doc.SetActiveABDevice(node);
                ActiveDocument = doc;
                PrgFileEventArgs args = new PrgFileEventArgs(doc.PrgFile);
                ActiveDocument.Activate();
            }
        }

        /// <summary>
        /// Chooses the editor or main set as RefreshDeviceForPrgFile does; an unknown program file
        /// leaves everything unchanged, and exceptions are logged.
        /// </summary>
        public void ShowCrossReference(List<DeviceInfo> deviceInfoList, string programFileName)
        {
            try
            {
                Document doc = null;
                if ((activeEditorDocument == null ? Documents : EditorDocuments).TryGetValue(programFileName, out doc))
                {
                    ActiveDocument.ClearDataTables();
                    doc.SetActiveVelledexDevice(deviceInfoList);
                    ActiveDocument = doc;
                    PrgFileEventArgs args = new PrgFileEventArgs(doc.PrgFile);
                    ActiveDocument.Activate();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Spaces are removed before the lookup, so "D 0100" finds the key "D0100"; a missing key
        /// returns null.
        /// </summary>
        public IDevice getDevice(string AllocNo)
        {
            IDevice device;
            ActiveDocument.Devices.TryGetValue(AllocNo.Replace(" ", ""), out device);
            return device;
        }

        /// <summary>
        /// Tag file names are compared case-sensitively here, unlike GetDocument. A document
        /// reopens with Open(true) when its main tag file matches and with Open(false) for each
        /// matching associated tag file, so one document can be opened more than once.
        /// </summary>
        public void UpdateFile(string tagFileName)
        {
            foreach (KeyValuePair<string, Document> pair in Documents)
            {
                if (pair.Value.TagFileName == tagFileName)
                {
                    pair.Value.Open(true);
                }
                foreach (TagFile assocTagFile in pair.Value.PrgFile.AssociatedTagFiles)
                {
                    if (assocTagFile.Name == tagFileName)
                    {
                        pair.Value.Open(false);
                    }
                }
            }
        }

        /// <summary>
        /// Get Device Address with correct format.
        /// </summary>
        /// <param name="devAddress">Device Address(Prefix and suffix don't have space.)</param>
        /// <param name="devProp">Device Property</param>
        /// <returns></returns>
        public string GetCorrectDeviceAddress(string devAddress, IDeviceProperty devProp, bool useDefaultBitSeperator = true)
        {
            // Example: "d 100-3" with Symbol "D", empty Seprator, Digit 4, decimal gradual and
            // IsBit true becomes "D100-3", then "100-3" after the symbol; the address pads to
            // "0100" and the bit to "03", giving "D0100.03". A non-bit "D12" gives "D0012". Any
            // parse or substring failure returns an empty string.
            string returnVal = String.Empty;

            try
            {
                devAddress = devAddress.ToUpperInvariant();
                devAddress = devAddress.Replace(" ", String.Empty);
                string correctDevAddress = string.Empty;
                string correcBitAddress = string.Empty;
                var digitLen = devProp.Digit;
                devAddress = devAddress.Substring(devProp.Symbol.Length);
                // A dash anywhere in the address makes it the separator; otherwise "."; the output
                // uses "." or CURRENT_BIT_SEPERATOR whatever the input used.
                var separator = devAddress.Contains("-") ? "-" : ".";

                if (devProp.IsBit && devAddress.Contains(separator))
                {
                    correcBitAddress = devAddress.Split(separator.ToCharArray()[0]).Length > 1 ? devAddress.Split(separator.ToCharArray()[0]).GetValue(1).ToString() : String.Empty;
                    correctDevAddress = devAddress.Split(separator.ToCharArray()[0]).GetValue(0).ToString();

                    // A gradual of 16 parses the address as hex and writes it back in uppercase,
                    // so "1f" becomes "1F"; otherwise it goes through long. Either round trip
                    // drops leading zeros, and the padding is then worked out from the remaining
                    // length.
                    if (devProp.GetGradual() == 16)
                    {
                        var correctDevAddrInt = int.Parse(correctDevAddress, System.Globalization.NumberStyles.HexNumber);
                        correctDevAddress = string.Format("{0:X}", correctDevAddrInt);
                        digitLen = digitLen - (uint)correctDevAddress.Length;
                    }
                    else
                    {
                        var correctDevAddrInt = long.Parse(correctDevAddress);
                        correctDevAddress = correctDevAddrInt.ToString();
                        digitLen = digitLen - (uint)correctDevAddress.Length;
                    }

                    int correctBitAddrInt = int.Parse(correcBitAddress);
                    correcBitAddress = correctBitAddrInt.ToString();
                    separator = useDefaultBitSeperator ? "." : StaticVariables.CURRENT_BIT_SEPERATOR;
                    // Formatting an empty string with width n gives n spaces, which become zeros;
                    // the bit is padded to two digits, so "3" becomes "03".
                    returnVal = devProp.Symbol + devProp.Seprator + string.Format("{0," + digitLen.ToString() + "}", "").Replace(" ", "0")
                        + correctDevAddress + separator + string.Format("{0," + (2 - correcBitAddress.Length).ToString() + "}", "").Replace(" ", "0") + correcBitAddress;
                }
                else
                {
                    if (devProp.GetGradual() == 16)
                    {
                        var correctDevAddrInt = int.Parse(devAddress, System.Globalization.NumberStyles.HexNumber);
                        correctDevAddress = string.Format("{0:X}", correctDevAddrInt);
                    }
                    else
                    {
                        correctDevAddress = long.Parse(devAddress).ToString();
                    }

                    digitLen = digitLen - (uint)correctDevAddress.Length;
                    returnVal = devProp.Symbol + devProp.Seprator + string.Format("{0," + digitLen.ToString() + "}", "").Replace(" ", "0") + correctDevAddress;
                }
            }
            catch
            {
                returnVal = string.Empty;
            }

            return returnVal;
        }

        public Document GetDocumnet(string tagFileName)
        {
            // Searches the editor set whenever an editor document is active, otherwise the main
            // set.
            return GetDocument(tagFileName, (activeEditorDocument == null ? Documents : EditorDocuments));
        }

        public Document GetDocument(string tagFileName, Dictionary<string, Document> documents)
        {
            // Names are compared case-insensitively: first the program file's tag and XRef file
            // names, then its associated tag files. The first document in enumeration order that
            // matches is returned, or null when none does.
            Document returnDoc = null;

            var upperCaseFileName = tagFileName.ToUpperInvariant();

            // The lock on this instance lets only one caller at a time run the search on a given
            // manager.
            lock (this) //Note: Critical section, prevent threading conflict while search for suitable document based on tag file name
            {
                foreach (var pair in documents)
                {
                    if (pair.Value.PrgFile.TagFileName.ToUpperInvariant().Equals(upperCaseFileName) ||
                        pair.Value.PrgFile.XRefFileName.ToUpperInvariant().Equals(upperCaseFileName))
                    {
                        returnDoc = pair.Value;
                        break;
                    }
                    else if (pair.Value.PrgFile.AssociatedTagFiles.Any(tagFile => string.Equals(tagFile.Name.ToUpperInvariant(), upperCaseFileName)))
                    {
                        returnDoc = pair.Value;
                        break;
                    }
                }
            }

            return returnDoc;
        }

        /// <summary>
        /// Displays the CRW information.
        /// </summary>
        /// <param name="dev">The dev.</param>
        public void DisplayCRWInformation(IDevice dev)
        {
            // Delegates to the active document, which is the editor document when one is set.
            ActiveDocument.DisplayCRWInformation(dev);
        }

        /// <summary>
        /// Clears the editor data.
        /// </summary>
        public void ClearEditorData()
        {
            // Unlike ClearEditor, this doesn't clear the documents' data tables, but it does empty
            // the editor program file collection as well.
            EditorDocuments.Clear();
            PrgEditorFiles.Clear();
            ActiveEditorDocument = null;
        }

        public bool SetLKAndLKRDeviceAddressMaxValues(Document doc, uint maxLKRAddress, uint maxLKAddress)
        {
            // Pure pass-through: the result is whatever the document reports, and a null doc
            // throws NullReferenceException.
            return doc.SetLKOrLKRDeviceProperty(maxLKRAddress, maxLKAddress);
        }

        public int GetDeviceBitIndex(DeviceDisplayProperty displayProperty, string device, string bitSeperator)
        {
            // Returns -1 unless the trimmed device matches the display property's regex.
            // LastIndexOf then runs on the untrimmed string, so leading spaces move the index, and
            // a missing separator still gives -1. With separator "/" last found at index 4, the
            // result is 4.
            int bitIndex = -1;

            try
            {
                if (displayProperty.AllenBradleyFormatRegex.Match(device.Trim()).Success)
                {
                    bitIndex = device.LastIndexOf(bitSeperator);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), ex);
            }
            
            return bitIndex;
        } 
        #endregion

        #region Delegates
        /// <summary>
        /// For getting Allen-Bradley format device from TC Solution format device
        ///  </summary>
        public delegate string GetAllenBradleyFormatDevice(Document doc, string deviceStr);

        /// <summary>
        /// For getting TALVINIA format device from TC Solution format device
        /// </summary>
        public delegate string GetTALVINIAFormatDevice(Document doc, string deviceStr); 
        #endregion
    }
}
