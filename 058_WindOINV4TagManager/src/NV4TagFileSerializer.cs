/*
 * Writes tag files and reads them back for a project's documents. Write saves a symbol list
 * through ByteWrite and keeps the previous file as a backup until the write has succeeded.
 * ReadHostAndHGTagFiles walks the documents, picks the display function and host communication
 * ones by program file name, and parses each through ReadWNVTagFile into Device objects.
 * ReadABTagFiles instead stores AB and DRAVEVIO tag data on the documents themselves.
 * FilterCRWData matches cross reference entries against a symbol list and moves the entries it
 * handles out of the caller's dictionary into a new one keyed by allocation number.
 */
using Data.Core;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Linq;
using TagManager;
using TCE;
using TCE.Core;
using TCE.ICore;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;
using WindLDR.CommonInterfaces.TagManager;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;
using GartaVan.Controls.TagControlLib;


namespace WindOINV4.TagManager
{
    /// <summary>
    /// This class contains the methods for reads / write the tag files.
    /// </summary>
    public class NV4TagFileSerializer : TagFileSerializer
    {
        #region IWriteTagFile Members

        /// <summary>
        ///Writes the tag files.
        /// </summary>
        /// <param name="filePath">File path.</param>
        /// <param name="symbolList">SymbolListNV2.</param>
        /// <returns></returns>
        public bool Write(string filePath, IList<ISymbol> symbolList)
        {
            // Forces the .tag extension: "C:\t\A.xml" becomes "C:\t\A.tag", and the backup path
            // below becomes "C:\t\A_backup.tag".
            filePath = Path.ChangeExtension(filePath, ".tag");
            bool result = false;
            string tempPath = Path.GetDirectoryName(filePath);
            string backupFilePath = tempPath + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(filePath) + "_backup.tag";
            bool backupCreated = false;
            try
            {
                #region write tag file by bytes stream
                if (File.Exists(filePath))
                {
                    // Moving, not copying, means no file sits at filePath while ByteWrite runs.
                    File.Move(filePath, backupFilePath);
                    backupCreated = true;
                }
                ByteWrite(filePath, symbolList);
                result = true;
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so callers learn of a failure only
                // from the false return value.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception));
            }
            finally
            {
                // If the write succeeded, or the old file was never moved aside, any backup is
                // discarded. If the write failed after the backup was made, or left no file, any
                // partial file is removed and the backup is moved back.
                if ((result || !backupCreated) && File.Exists(filePath))
                {
                    File.Delete(backupFilePath);
                }
                else if (File.Exists(backupFilePath))
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    File.Move(backupFilePath, filePath);
                }
            }
            #endregion
            // True only when ByteWrite returned without throwing.
            return result;
        }
        #endregion IWriteTagFile Members

        /// <summary>
        /// Reads the HostComm and HG tag files.
        /// </summary>
        /// <param name="tempFolderPath">The temporary folder path.</param>
        /// <returns></returns>
        public List<IDevice> ReadHostAndHGTagFiles(string tempFolderPath, Dictionary<string, Document> documents = null)
        {
            string hostProgramFile;
            // The display function program file has a different resource name when the current OI
            // type enables control devices.
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
            {
                hostProgramFile = XMLResourceManager.Default.GetMLString("WNV_DISPLAY_FUNCTION_50");
            }
            else
            {
                hostProgramFile = XMLResourceManager.Default.GetMLString("FT2J_WNV_DISPLAY_FUNCTION_50");
            }

            string hostCommProgramFile = XMLResourceManager.Default.GetMLString("WNV_HOST_50");
            // The host name is used as a substring, so any program file name that contains it
            // counts as host communication.
            string hostProgramFilePre = hostCommProgramFile;
            // Program files whose names contain the control device text are also read as host
            // communication files.
            string hostProgramFileSuffix = TCEProgramFilesInfoForWNV.Instance.ControlDeviceText;
            List<IDevice> listOfDeviceFromTagFile = new List<IDevice>();
            // Falls back to the documents of the shared document manager when the caller passes
            // none.
            documents = documents == null ? TCE.TCEManager.Instance.DocMgr.Documents : documents;
            foreach (Document doc in documents.Values)
            {
                // AB native, AB Micro800 and DRAVEVIO documents are skipped here, because
                // ReadABTagFiles loads them in their own formats.
                if (!doc.PrgFile.IsABNativeTag() && !doc.PrgFile.IsABMicro800ControllerTag() && !doc.PrgFile.IsDRAVEVIOProtocol())
                {
                    // The exact-name test comes first, so the display function file is not read as
                    // host communication even if its name also contains the host text.
                    if (doc.PrgFileName == hostProgramFile)
                    {
                        // The variable now holds a path, so later documents are compared with that
                        // path instead of the display function name.
                        hostProgramFile = tempFolderPath + @"\" + doc.TagFileName;
                        this.ReadWNVTagFile(hostProgramFile, doc.PrgFileName, doc.TagFileName, listOfDeviceFromTagFile); 
                    }
                    else if (doc.PrgFileName.Contains(hostProgramFilePre) || doc.PrgFileName.Contains(hostProgramFileSuffix))
                    {
                        hostCommProgramFile = tempFolderPath + @"\" + doc.TagFileName;
                        // Passing true makes ReadWNVTagFile prefix each device allocation number
                        // with its port.
                        this.ReadWNVTagFile(hostCommProgramFile, doc.PrgFileName, doc.TagFileName, listOfDeviceFromTagFile, true); 
                    }
                }
            }

            // Devices appear in document enumeration order and, within a file, in XML document
            // order.
            return listOfDeviceFromTagFile;
        }

        /// <summary>
        /// Read Master tag and PLC tags
        /// </summary>
        /// <param name="tempFolderPath"></param>
        public static void ReadABTagFiles(string tempFolderPath)
        {
            // Both helpers are built once and shared by every document in the loop.
            TCE.Core.ABTagCommonHelper ABTagHelper = new TCE.Core.ABTagCommonHelper(null);
            TCE.Core.ABTagMicro800CommonHelper ABTagMicro800Helper = new TCE.Core.ABTagMicro800CommonHelper(null);
            try
            {
                string prgFilePath = string.Empty;

                // read AB tagfile
                foreach (var doc in TCE.TCEManager.Instance.DocMgr.Documents.Values)
                {
                    try
                    {
                    // A document matching neither AB test falls through to the DRAVEVIO test only.
                    if (doc.PrgFile.IsABNativeTag())
                    {
                        // read master pgm
                        prgFilePath = tempFolderPath + Path.DirectorySeparatorChar + doc.TagFileName;
                        // An exception is logged for this document only, and the loop goes on
                        // with the next document.
                        doc.ABTagInformation = ABTagHelper.LoadABTagInfoFromTagFile(prgFilePath);
                    }
                    else if (doc.PrgFile.IsABMicro800ControllerTag())
                    {
                        // Same path rule as the native branch, but read with the Micro800 helper's
                        // own format.
                        prgFilePath = tempFolderPath + Path.DirectorySeparatorChar + doc.TagFileName;
                        doc.ABTagInformation = ABTagMicro800Helper.LoadABTagInfoFromTagFile(prgFilePath);
                    }
                    
                    // This is a separate if and not an else-if, so a document can take both an AB
                    // branch and the DRAVEVIO branch.
                    if (doc.PrgFile.IsDRAVEVIOProtocol())
                    {
                        // read DRAVEVIO tagfile
                        prgFilePath = tempFolderPath + Path.DirectorySeparatorChar + doc.TagFileName;
                        var tagInfo = TCE.Core.DRAVEVIOTotalFlowHelper.ReadDRAVEVIOTagFile(prgFilePath);
                        // The parsed tag data is wrapped and stored on the document, not returned.
                        doc.DRAVEVIOInfo = new DRAVEVIOInformation(tagInfo);
                    }
                    }
                    catch (Exception docEx)
                    {
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(docEx.Message, docEx.StackTrace, ErrorType.Exception));
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Reached only for failures outside the per-document try, such as enumerating the
                // documents.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                // Runs whether or not the outer catch ran.
                if (ABTagHelper != null)
                {
                    ABTagHelper.Dispose();
                }
            }
        }

        /// <summary>
        /// Reads the WNV tag file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="programFileName">Name of the program file.</param>
        /// <param name="tagFileName">Name of the tag file.</param>
        /// <param name="listOfDeviceFromTagFile">The list of device from tag file.</param>
        public void ReadWNVTagFile(string filePath, string programFileName, string tagFileName, List<IDevice> listOfDeviceFromTagFile, bool isExternal = false)
        {
            // Any missing file, malformed XML or missing required node throws out of this method,
            // and ReadHostAndHGTagFiles does not catch it.
            XmlDocument xmlFile = new XmlDocument();
            // A null resolver stops the document from fetching external resources such as DTDs
            // while it loads.
            xmlFile.XmlResolver = null;

            // Load XML file
            xmlFile.Load(filePath);

            // Query All Device nodes
            XmlNodeList deviceNodeList = xmlFile.GetElementsByTagName("Device");
            // Each Device element yields exactly one Device object, appended to the caller's list.
            foreach (XmlNode deviceNode in deviceNodeList)
            {
                XmlElement xmlElement = (XmlElement)deviceNode;
                // The Tag attribute is required: when it is absent the indexer returns null and
                // reading InnerText throws.
                string symbol = xmlElement.Attributes["Tag"].InnerText;
                string comment = string.Empty;
                // When both attributes exist, "Com" wins over "Comment".
                if (xmlElement.HasAttribute("Com"))
                {
                    comment = GlobalFunctions.ConvertCommentTextForTagFile(xmlElement.Attributes["Com"].InnerText);
                }
                else if (xmlElement.HasAttribute("Comment"))
                {
                    comment = GlobalFunctions.ConvertCommentTextForTagFile(xmlElement.Attributes["Comment"].InnerText);
                }
                // With a Name attribute, Name becomes the name and Tag stays the symbol. Without
                // one, Tag becomes the name and the symbol is emptied; for example Tag "Lamp"
                // alone gives name "Lamp" and symbol "".
                string name = symbol;
                if (xmlElement.HasAttribute("Name"))
                {
                    name = xmlElement.Attributes["Name"].InnerText;
                }
                else
                {
                    symbol = string.Empty;
                }

                Device device = new Device(name, symbol, comment);
                device.TagFileName = tagFileName;
                device.ProgramFileName = programFileName;
                // Each of these four child elements must exist, because SelectSingleNode returns
                // null for a missing one.
                device.DeviceID = deviceNode.SelectSingleNode("DeviceID").InnerText;
                device.DeviceAddress = deviceNode.SelectSingleNode("DeviceAddress").InnerText;
                device.PortNo = deviceNode.SelectSingleNode("PortNo").InnerText;
                device.Bit = deviceNode.SelectSingleNode("Bit").InnerText;
                // For PortNo "2" and name "D100" the allocation becomes "2:D100". A name that
                // already holds ':' leaves AllocationNo unset.
                if (isExternal && !name.Contains(":"))
                {
                    device.AllocationNo = device.PortNo + ":" + name;
                }

                listOfDeviceFromTagFile.Add(device);
            }
        }

        /// <summary>
        /// Filters the cross reference data based on Device and Symbol information
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="symbolList">The symbol list.</param>
        /// <param name="crossReferenceDict">The cross reference dictionary.</param>
        /// <returns></returns>
        public Dictionary<string, List<DeviceInfo>> FilterCRWData(string filePath,
            IList<ISymbol> symbolList, Dictionary<string, List<DeviceInfo>> crossReferenceDict,
            ISymbolTable symbolTable, string portNo, Document doc)
        {
            // Holds the handled entries keyed by allocation number. The lists stored here are the
            // caller's own list objects, so the AddRange merges below extend those objects.
            Dictionary<string, List<DeviceInfo>> listOfDeviceWithoutSymbolInfo = new Dictionary<string, List<DeviceInfo>>();

            // External files are recognized only by "External Device" appearing in the file name.
            bool bIsExternal = Path.GetFileNameWithoutExtension(filePath).Contains("External Device");
            Dictionary<string, NV3Symbol> map = new Dictionary<string, NV3Symbol>();
            // Builds a lookup of RC_DEVICE symbols keyed the same way the cross reference keys are
            // written.
            for (int i = 0; i < symbolList.Count; i++)
            {
                NV3Symbol symbol = symbolList[i] as NV3Symbol;
                if (symbol.GetSymbolType() == EnumOperandFieldType.RC_DEVICE)
                {
                    string allocationNo = symbol.GetLanguageIndependentAllocationNumber();
                    string key = allocationNo;
                    if (bIsExternal)
                    {
                        // The port prefix is added unless control devices are enabled and the file
                        // name contains "External Device0". With port "1" and allocation "D10" the
                        // key becomes "1:D10".
                        if (!CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() || (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() && !(Path.GetFileNameWithoutExtension(filePath).Contains("External Device0"))))
                        {
                            key = string.Format("{0}:{1}", portNo, allocationNo);
                        }
                    }
                    // When two symbols share a key, the first in list order is kept.
                    if (!map.ContainsKey(key))
                    {
                        map.Add(key, symbol);
                    }
                }
            }

            // The keys are copied first so entries can be removed from crossReferenceDict while
            // the loop runs.
            List<string> listOfSymbolInfo = crossReferenceDict.Keys.ToList();
            string allocationNumber = string.Empty;
            foreach (string key in listOfSymbolInfo)
            {
                // For external files, only keys that start with this port followed by ":" are
                // handled.
                if (!bIsExternal || (bIsExternal && key.StartsWith(portNo + ":")))
                {
                    // A key with no matching symbol is still consumed here: AB documents derive
                    // the address straight from the key, and other documents get a new symbol
                    // created for it.
                    if (!map.ContainsKey(key))
                    {
                        if (doc.PrgFile.IsABNativeTag() || doc.PrgFile.IsABMicro800ControllerTag())
                        {
                            allocationNumber = NV3HelperFunctions.GetDeviceCommunicationSpecificDeviceAddress(key);
                        }
                        else
                        {
                            // Creates or finds a symbol whose name and allocation are both the
                            // key, and it may add that symbol to symbolTable.
                            NV3Symbol NV2symbol = NV3HelperFunctions.CheckAndAddNewSymbol(key, key, string.Empty, symbolTable, false) as NV3Symbol;
                            // If no symbol is created, the key is skipped and left in the caller's
                            // dictionary.
                            if (null != NV2symbol)
                            {
                                foreach (DeviceInfo newElement in crossReferenceDict[key])
                                {
                                    newElement.DeviceID = NV2symbol.DeviceCDC.DeviceID.ToString();
                                }
                                allocationNumber = NV3HelperFunctions.GetDeviceCommunicationSpecificDeviceAddress(NV2symbol.GetAllocationNumber());
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // Different keys that resolve to the same address end up merged into one
                        // list.
                        if (listOfDeviceWithoutSymbolInfo.ContainsKey(allocationNumber))
                        {
                            listOfDeviceWithoutSymbolInfo[allocationNumber].AddRange(crossReferenceDict[key]);
                        }
                        else
                        {
                            listOfDeviceWithoutSymbolInfo.Add(allocationNumber, crossReferenceDict[key]);
                        }
                        // Removing the key means the caller's dictionary keeps only the keys this
                        // method did not handle.
                        crossReferenceDict.Remove(key);
                        // Skips the map lookup below, since this key is known not to be in the
                        // map.
                        continue;
                    }
                }
                // Reached by matched keys and by external keys for other ports. Those other-port
                // keys are not in the map, so nothing happens to them and they stay in the
                // caller's dictionary.
                if (map.ContainsKey(key))
                {
                    NV3Symbol symbol = map[key];
                    foreach (DeviceInfo newElement in crossReferenceDict[key])
                    {
                        newElement.DeviceID = symbol.DeviceCDC.DeviceID.ToString();
                    }
                    // The result key drops the port prefix, so key "1:D10" is stored under "D10".
                    allocationNumber = symbol.GetLanguageIndependentAllocationNumber();
                    if (listOfDeviceWithoutSymbolInfo.ContainsKey(allocationNumber))
                    {
                        listOfDeviceWithoutSymbolInfo[allocationNumber].AddRange(crossReferenceDict[key]);
                    }
                    else
                    {
                        listOfDeviceWithoutSymbolInfo.Add(allocationNumber, crossReferenceDict[key]);
                    }
                    crossReferenceDict.Remove(key);
                }
            }
            return listOfDeviceWithoutSymbolInfo;
        }
    }
}
