/*
 * Reads and writes symbol tables as XML tag files with a .tag extension, building the XML as text
 * and writing UTF-8 bytes directly rather than through an XML serializer. Write deletes any old
 * file and streams one Device element per qualifying symbol through the two-argument ByteWrite.
 * Read loads Device elements back into Symbol objects, and for one ApplicationInvoker value it
 * first merges an external tag file into the project file. WriteCrossReferenceFile groups sorted
 * cross-reference entries into DeviceInfo records per symbol, which SerializeCRWLst can store with
 * BinaryFormatter. Allocation numbers starting with "U" get an empty Name and a Key without the
 * "U".
 */
using System;
using System.Xml;
using System.IO;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.Serialization;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.RungManagement;
using TCE.ICore.Data;
using WindLDR.Globals.Functions;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.UserControls;
using WindLDR.CommonInterfaces.TagManager;
using TagManager;

namespace WindLDR.TagManager
{
    /// <summary>
    /// Tag Serializer. Securer XML Serializer will fails since > 1000 symols, hence handling manually (21x size ...)
    /// </summary>
    public class TagFileSerializer : ISymbolSerializer
    {
        /// <summary>
        /// Shared resource manager for localized strings, such as the cross-reference progress
        /// dialog title.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        #region Tag Formatted Lines

        /// <summary>
        /// Opening of a Device element with placeholders Name, Tag, Com, Key, DeviceID,
        /// DeviceAddress, PortNo, Bit and ChangedTag in that order. The caller appends
        /// "&lt;/Device&gt;", because the string is not a complete element on its own.
        /// </summary>
        protected const string XML_FORMATTED_DEVICE =
                                "<Device Name=\"{0}\" Tag=\"{1}\" Com=\"{2}\">\n" +
                                   "<Key>{3}</Key>\n" +
                                   "<DeviceID>{4}</DeviceID>\n" +
                                   "<DeviceAddress>{5}</DeviceAddress>\n" +
                                   "<PortNo>{6}</PortNo>\n" +
                                   "<Bit>{7}</Bit>\n" +
                                   "<ChangedTag>{8}</ChangedTag>";
        /// <summary>
        /// Cross-reference element template in which placeholders {2} and {3} each fill both an ID
        /// attribute and the element text.
        /// </summary>
        protected const string XML_FORMATTED_CR = "<CrossReference><ScreenType ID=\"{0}\">{1}</ScreenType><ScreenNo ID=\"{2}\">{2}</ScreenNo> <ObjectNo ID=\"{3}\">{3}</ObjectNo><PartName>{4}</PartName><Used>{5}</Used></CrossReference>";

        #endregion

        #region ISymbolSerializer Members

        /// <summary>
        /// Writes the Tag file
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="symbolTable"></param>
        /// <returns></returns>
        public bool Write(string filePath, ISymbolTable symbolTable)
        {
            XmlDocument document = new XmlDocument();
            // The extension is forced to .tag whatever the caller passed, so "proj.xyz" becomes
            // "proj.tag".
            filePath = Path.ChangeExtension(filePath, ".tag");

            try
            {
                // Any existing file is removed first, and ByteWrite then creates the file anew.
                if (System.IO.File.Exists(filePath))
                    System.IO.File.Delete(filePath);
                ByteWrite(filePath, symbolTable.GetSymbolList());
                return true;
            }
            catch (Exception)
            {
                // Any exception from deleting or writing is swallowed and reported only as a false
                // return.
                return false;
            }

        }

        /// <summary>
        /// Reads the tag file
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="symbolTable"></param>
        /// <returns></returns>
        public ISymbolTable Read(string filePath, ISymbolTable symbolTable)
        {
            try
            {
                // For this one invoker, the project's .tag file is first rebuilt by merging in the
                // file named by GlobalFunctions.TagFileNameForNV2. Both branches end with the same
                // .tag path.
                if (GlobalFunctions.ApplicationInvoker == WindLDR.Globals.Enums.TALVINIAApplications.WindConfigure) //425121 
                {
                    String directoryPath = Path.GetDirectoryName(filePath);
                    String fileName = Path.GetFileName(filePath);
                    fileName = Path.ChangeExtension(fileName, ".tag");
                    UpdateTagFileForNV2TagsInfo(directoryPath, fileName);
                    filePath = Path.ChangeExtension(filePath, ".tag");
                }
                else
                {
                    filePath = Path.ChangeExtension(filePath, ".tag");
                }
                
                // XmlDocument.Load throws if the file is missing or malformed. The catch below
                // then only logs the message, and the table comes back with whatever symbols were
                // added before the failure.
                ReadSymbolFromTagFile(filePath, symbolTable);
                if (!File.Exists(filePath))
                {
                    return symbolTable;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return symbolTable;
        }

        /// <summary>
        /// Reads the symbols from tag file.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="symbolTable"></param>
        private void ReadSymbolFromTagFile(string filePath, ISymbolTable symbolTable)
        {
            // Every Device element anywhere in the document becomes one Symbol marked as used. The
            // Name attribute is its allocation number, and the Tag attribute, or the Name when Tag
            // is empty, becomes its tag name. For example, Name="D0010" Tag="" gives a symbol
            // tagged D0010. A Device without a Tag, Com or Name attribute makes the indexer return
            // null, so InnerText throws and reading stops at that element.
            XmlDocument m_dom = new XmlDocument();
            m_dom.Load(filePath);

            XmlNodeList deviceList = m_dom.GetElementsByTagName("Device");

            foreach (XmlNode node in deviceList)
            {
                XmlElement deviceNode = (XmlElement)node;

                string tag = deviceNode.Attributes["Tag"].InnerText;
                string Com = GlobalFunctions.ConvertCommentTextForTagFile(deviceNode.Attributes["Com"].InnerText);
                string name = deviceNode.Attributes["Name"].InnerText;

                ISymbol symbol = new Symbol(String.IsNullOrEmpty(tag) ? name : tag, Com, name, true);
                symbolTable.Add(symbol);
            }
        }



        /// <summary>
        /// The .XRF file is only deleted here. The list grouped by the three-argument ByteWrite is
        /// returned to the caller, and SerializeCRWLst is what writes such a list to disk.
        /// </summary>
        public List<DeviceInfo> WriteCrossReferenceFile(string filePath, ISymbolTable symbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList)
        {
            XmlDocument document = new XmlDocument();
            filePath = Path.ChangeExtension(filePath, ".XRF");
            List<DeviceInfo> dt = null;

            try
            {
                if (System.IO.File.Exists(filePath))
                {
                    System.IO.File.Delete(filePath);
                }

                dt = ByteWrite(filePath, symbolTable, crossReferenceDataInfoList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        #endregion

        /// <summary>
        /// Coverts the list to XML file format.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="symbolList"></param>
        /// <returns></returns>
        protected virtual bool ByteWrite(string filePath, IList<ISymbol> symbolList)
        {
            //Preparing the Buffer TO WRITE ON FILE- this is much efficient than writing lines on file...
            
            String baseScreenType = xmlResourceManager.GetMLString("WNV_SCREENTYPE_BASE_SCREEN_50");
            String popupScreenType = xmlResourceManager.GetMLString("WNV_SCREENTYPE_POPUP_SCREEN_50");
            
            // The XML header and root opener stay in SBuilder until the first Device is appended,
            // so they are written together with it. If no symbol qualifies, they go out with the
            // closing tag at the end.
            StringBuilder SBuilder = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n" +
                                                        "<TagInfo>\n");

            StringBuilder sfinalDevice = new StringBuilder();

            int index = 0;
            byte[] selArray;

            StringBuilder allocationNumber = new StringBuilder(string.Empty);
            StringBuilder key = new StringBuilder(string.Empty);


            // FileMode.Create creates or truncates the file. Each Device is encoded to UTF-8 and
            // written as soon as it is built, so only one element is held in memory at a time
            // instead of the whole table.
            using (FileStream str = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Write, 8192))
            {
                for (index = 0; index < symbolList.Count; index++)
                {
                    // Every entry is cast to Symbol, and entries that are NV3Symbol also supply
                    // their DeviceCDC.
                    Symbol NV3ISymbol = (Symbol)symbolList[index];
                    // A ladder symbol has no panel device: its device fields are written empty.
                    // Only Bit-type symbols are written to the tag file.
                    WindLDR.Globals.RegisteredDeviceCDC deviceCDC = (symbolList[index] as NV3Symbol)?.DeviceCDC ?? new WindLDR.Globals.RegisteredDeviceCDC();
                    // Only symbols whose GetSymbolType is AllocationNumberType are considered, and
                    // all others are skipped.
                    if (NV3ISymbol.GetSymbolType() == WindLDR.Globals.Enums.EnumOperandFieldType.AllocationNumberType)
                    {
                        string tag = NV3ISymbol.TagName;
                        // A tag containing a colon keeps only the part after its first colon, so
                        // "P1:Start" becomes "Start". A tag equal to the allocation number is then
                        // blanked so that no Tag is written for it.
                        if (tag.Contains(":"))
                            tag = tag.Remove(0, tag.IndexOf(":") + 1);
                        string allocaNum = NV3ISymbol.GetLanguageIndependentAllocationNumber();
                        if (tag == allocaNum)
                            tag = string.Empty;

                        string Com = NV3ISymbol.GetComment();
                        string unallocatedString = allocaNum;


                        // For any invoker other than the one named here, every such symbol goes
                        // on. For that invoker, only allocation numbers starting with "U" or whose
                        // operand type is InternalRelay do.
                        if (GlobalFunctions.ApplicationInvoker != WindLDR.Globals.Enums.TALVINIAApplications.WindConfigure || ((allocaNum.StartsWith("U") || (GlobalFunctions.GetOperandType(allocaNum) == WindLDR.Globals.Enums.EnumOperandTypes.InternalRelay) || (GlobalFunctions.GetOperandType(allocaNum) == WindLDR.Globals.Enums.EnumOperandTypes.InternalRelay))))
                        {
                            // SecurityElement.Escape replaces &, <, >, " and ' with entities so
                            // that the comment can sit inside the Com attribute.
                            Com = System.Security.SecurityElement.Escape(Com);

                            // When the file name contains "External Device", the port number is
                            // prefixed: port 2 and D0010 give the Name "2:D0010". Because the
                            // result then starts with the port, a "U" number is no longer blanked.
                            if (Path.GetFileNameWithoutExtension(filePath).Contains("External Device"))
                            {
                                string portNumber = deviceCDC.PortNo.ToString();
                                unallocatedString = string.Format("{0}:{1}", portNumber, allocaNum);
                            }

                            // The Name is empty for numbers starting with "U" and is the number
                            // itself otherwise. The Key drops a leading "U", so "U12" gives an
                            // empty Name and Key "12".
                            allocationNumber = FormatAllocationNoForUnallocated(unallocatedString);
                            key = GetKeyFromAllocationNo(allocaNum);

                            if (tag.Equals(allocaNum) == false)
                            {
                                // The tag is XML-escaped before it becomes the Tag attribute, and
                                // ChangedTag is always written as "0".
                                sfinalDevice = new StringBuilder(String.Format(XML_FORMATTED_DEVICE, allocationNumber, EscapeXMLChars(tag), Com, key, deviceCDC.DeviceID,
                              deviceCDC.Address, deviceCDC.PortNo, deviceCDC.Bit, "0"));
                            }
                            else
                            {
                                sfinalDevice = new StringBuilder(String.Format(XML_FORMATTED_DEVICE, allocationNumber, string.Empty, Com, key, deviceCDC.DeviceID,
                                                                   deviceCDC.Address, deviceCDC.PortNo, deviceCDC.Bit, "0"));
                            }

                            // Because a tag equal to the allocation number was already blanked,
                            // these two checks together emit a Device only when it carries a
                            // non-empty tag or comment. Symbols with neither are left out of the
                            // file.
                            if ((tag.Equals(allocaNum) == false) || (String.IsNullOrEmpty(Com) == false))
                            {
                                if ((String.IsNullOrEmpty(tag) == false) || (String.IsNullOrEmpty(Com) == false))
                                {
                                    SBuilder.Append(sfinalDevice + "</Device>");
                                    selArray = Encoding.UTF8.GetBytes(SBuilder.ToString());
                                    str.Write(selArray, 0, selArray.Length);
                                    // The buffer is cleared after each write, so only the first
                                    // write also carries the header.
                                    SBuilder.Clear();

                                }
                            }
                        }
                    }
                }
                // The closing root tag is written last. The using block disposes the stream even
                // if a write throws.
                SBuilder.Append("</TagInfo>");
                selArray = Encoding.UTF8.GetBytes(SBuilder.ToString());
                str.Write(selArray, 0, selArray.Length);
                str.Close();
            }
            return true;
        }
        protected string EscapeXMLChars(string inpString)
        {
            // Ampersands are replaced first so that the entities added by later steps are not
            // escaped again. "\r\n" is handled before "\n" so that a Windows line break becomes a
            // single &#xA;. For example, "a<b\r\nc" becomes "a&lt;b&#xA;c".
            if (inpString.Contains("&"))
            {
                inpString = inpString.Replace("&", "&amp;"); ;
            }
            if (inpString.Contains("<"))
            {
                inpString = inpString.Replace("<", "&lt;"); ;
            }
            if (inpString.Contains(">"))
            {
                inpString = inpString.Replace(">", "&gt;"); ;
            }
            if (inpString.Contains("\""))
            {
                inpString = inpString.Replace("\"", "&quot;"); ;
            }
            if (inpString.Contains("'"))
            {
                inpString = inpString.Replace("'", "&apos;"); ;
            }
            if (inpString.Contains("\r\n"))
            {
                inpString = inpString.Replace("\r\n", "&#xA;"); ;
            }
            if (inpString.Contains("\n"))
            {
                inpString = inpString.Replace("\n", "&#xA;"); ;
            }

            return inpString;
        }

        private StringBuilder GetKeyFromAllocationNo(string allocationNumber)
        {
            // Strips one leading "U", so "U0100" gives "0100". Any other value, including an empty
            // string, is returned unchanged.
            if (allocationNumber.StartsWith("U"))
            {
                return new StringBuilder(allocationNumber.Substring(1, allocationNumber.Length - 1));
            }

            return new StringBuilder(allocationNumber);
        }


        private StringBuilder FormatAllocationNoForUnallocated(string allocationNumber)
        {
            // Returns an empty Name for numbers starting with "U" and the number unchanged
            // otherwise.
            if (allocationNumber.StartsWith("U"))
            {
                return new StringBuilder(string.Empty);
            }
            else
            {
                return new StringBuilder(allocationNumber);
            }
        }

        public void SerializeCRWLst(string filePath, List<DeviceInfo> dt)
        {

            // A null list does nothing. Otherwise any existing file is replaced by a
            // BinaryFormatter image of the list, so DeviceInfo and CrossReferenceData must be
            // types BinaryFormatter can serialize.
            if (dt != null)
            {
                if (System.IO.File.Exists(filePath))
                {
                    System.IO.File.Delete(filePath);
                }

                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                FileStream myfilts = new FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            
                binformatter.Serialize(myfilts, dt);
                myfilts.Flush();
                myfilts.Close();
            }
        }

        private List<DeviceInfo> DerializeCRWLst(string filePath)
        {
            // Reads back what SerializeCRWLst wrote and casts it to List<DeviceInfo>. A missing
            // file or a different stored type throws.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            FileStream myfilts = new FileStream(filePath, System.IO.FileMode.Open);
            List<DeviceInfo> d = (List<DeviceInfo>)binformatter.Deserialize(myfilts);
            myfilts.Close();
            return d;
        }

        /// <summary>
        /// Builds the cross reference device information list.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="symbolTable"></param>
        /// <param name="crossReferenceDataInfoList"></param>
        /// <returns></returns>
        private List<DeviceInfo> ByteWrite(string filePath, ISymbolTable symbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList)
        {

            // Each source is sorted by symbol name first, which makes equal names adjacent. Each
            // run of equal names then becomes one DeviceInfo holding that run's entries, with the
            // run's length as usedCount.
            List<DeviceInfo> deviceinfoList = new List<DeviceInfo>();

            foreach (ICrossReferenceInformation objICrossReferenceInformation in crossReferenceDataInfoList)
            {
                string strSymbol = string.Empty;
                objICrossReferenceInformation.SortBySymbolName();// to sort cross reference information, which was added by parallel rung.
                int usedCount = 0;
                ICrossReferenceData objCrossRefData = null;
                DeviceInfo deviceinfo = new DeviceInfo();
                List<CrossReferenceData> tag = new List<CrossReferenceData>();
                deviceinfo.lstCrossReferenceData = tag;
                // One progress dialog is shown per source. Closing it disposes it, and the loop
                // checks for that to stop early; the groups finished so far are kept, while the
                // entries of the unfinished run are dropped.
                ProgressDialog crossRefProgress = new ProgressDialog(xmlResourceManager.GetMLString("CROSS_REFERENCE_0", "Cross Reference"));
                crossRefProgress.Show();
                try
                {
                    int count = objICrossReferenceInformation.Count;
                    for (int crossRefDataCounter = 0; crossRefDataCounter < (int)count; crossRefDataCounter++)
                    { //ushort 
                        if (crossRefProgress.IsDisposed)
                        {
                            break; //Aborted by the user or Timeout
                        }

                        //Set the count of row added into cross Reference data grid view. since the cross reference information is 
                        //sorted by Symbol name, If symbolname was changed the, we can treat that symbol as unique symbol, hence added the used count for that symbol
                        //to get the used count of that particular symbol
                        crossRefProgress.PercentCompleted = 50 + crossRefDataCounter * 100 / count / 2;

                        objCrossRefData = objICrossReferenceInformation[crossRefDataCounter];
                        strSymbol = objCrossRefData.SymbolName.Trim();

                        CrossReferenceData crossRefData = new CrossReferenceData();

                        crossRefData.rungNo = ((objCrossRefData.RungIndex).ToString());
                        crossRefData.lineNo = (objCrossRefData.LineNumber);
                        // Only angle brackets in the symbol text are escaped.
                        crossRefData.instName = FormatSymbolForXMLTags(objCrossRefData.Symbol);
                        crossRefData.operandValue = (objCrossRefData.OperandPrompt);
                        crossRefData.dataType = (objCrossRefData.DataType);
                        crossRefData.repeatIndex = (objCrossRefData.RepeatCount);
                        crossRefData.commentedValue = (objCrossRefData.Commented);
                        crossRefData.location = (objCrossRefData.Location);
                        crossRefData.programID = (objCrossRefData.ProgramID);
                        crossRefData.programName = (objCrossRefData.ProgramName);

                        crossRefData.FBDProgramName = (objCrossRefData.FBDProgramName);
                        crossRefData.BlockType = (objCrossRefData.BlockType);
                        crossRefData.DeviceAddress = (objCrossRefData.DeviceAddress);
                        crossRefData.FBDDataType = (objCrossRefData.FBDDataType);
                        crossRefData.ParameterName = (objCrossRefData.Parameter);

                        tag.Add(crossRefData);

                        usedCount++;
                        // A group closes when the next entry has a different name, or at the last
                        // entry in the else branch. For example, names A, A, B give DeviceInfo A
                        // with usedCount 2 and DeviceInfo B with usedCount 1.
                        if (crossRefDataCounter + 1 < count)
                        {
                            if (!(strSymbol.Equals(objICrossReferenceInformation[crossRefDataCounter + 1].SymbolName)))
                            {
                                // A leading "U" is dropped before conversion to the
                                // language-invariant allocation number, which matches how tag file
                                // keys drop it.
                                if (strSymbol.StartsWith("U"))
                                {
                                    strSymbol = strSymbol.Substring(1);
                                }

                                deviceinfo = new DeviceInfo();
                                deviceinfo.symbolName = GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(strSymbol);
                                deviceinfo.usedCount = usedCount;
                                deviceinfo.lstCrossReferenceData = tag;
                                deviceinfoList.Add(deviceinfo);

                                // A fresh list is started so that the finished DeviceInfo keeps
                                // only its own entries.
                                tag = new List<CrossReferenceData>();
                                usedCount = 0;
                            }

                        }
                        else
                        {
                            if (strSymbol.StartsWith("U"))
                            {
                                strSymbol = strSymbol.Substring(1);
                            }

                            deviceinfo = new DeviceInfo();
                            deviceinfo.symbolName = GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(strSymbol);
                            deviceinfo.usedCount = usedCount;
                            deviceinfo.lstCrossReferenceData = tag;
                            deviceinfoList.Add(deviceinfo);

                            tag = new List<CrossReferenceData>();
                        }
                    }
                    // Clear runs after a loop that completes or breaks early, but is skipped when
                    // an exception is thrown.
                    objICrossReferenceInformation.Clear(); //added here to dispose.garbage collector is not fast
                }
                finally
                {
                    // Runs on exceptions too, and closes the dialog unless the user has already
                    // disposed it.
                    if (!crossRefProgress.IsDisposed)
                    {
                        crossRefProgress.PercentCompleted = 100;
                        crossRefProgress.Close();
                    }
                }
            }
            return deviceinfoList;
        }

        #region Formatting of Strings
        private string FormatSymbolForXMLTags(string symbol)
        {
            // For example, "A<B" becomes "A&lt;B", while & and quotes are left as they are.
            StringBuilder formattedText = new StringBuilder(symbol);
            formattedText.Replace("<", "&lt;");
            formattedText.Replace(">", "&gt;");
            return formattedText.ToString();
        }
        #endregion

        #region Reading data from Serialized PLCConfig Tag file (Only Valid in PLCConfig application)
        /// <summary>
        /// Merges the existing tag file with the tag information of the PLCConfig application.
        /// </summary>
        /// <param name="workingFolder">specifies the folder of the tag file</param>
        /// <param name="fileName">specifies the tag file name</param>
        private void UpdateTagFileForNV2TagsInfo(String workingFolder, string fileName)
        {
            try
            {
                // The merge works in place on the project's .tag file. Its Device entries, read
                // with their Com attribute, come first; the file is then overwritten by a copy of
                // the TagFileNameForNV2 file, whose entries, read with their Comment attribute,
                // follow. A missing or unreadable project file contributes no entries, and any
                // other failure is swallowed.
                String actualFilePath = GlobalFunctions.TagFileNameForNV2;
                // Without the source file nothing is merged, and the project file is left as it
                // is.
                if (!File.Exists(actualFilePath))
                    return;

                byte[] selArray;
                string NV2ScreenTagInfo = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n" +
                                          "<TagInfo>\n";

                string copyFileName = Path.ChangeExtension(fileName, ".tag");
                string copy = workingFolder + "\\" + Path.GetFileName(copyFileName);

                NV2ScreenTagInfo += ReadDataFromTagFile(copy, "Com");
                // The copy overwrites the project file, which is why the project entries are read
                // before this line.
                System.IO.File.Copy(actualFilePath, copy, true);

                string fileN = copy;
                NV2ScreenTagInfo += ReadDataFromTagFile(fileN, "Comment");
                NV2ScreenTagInfo += "</TagInfo>";
                selArray = Encoding.UTF8.GetBytes(NV2ScreenTagInfo);

                if (File.Exists(fileN))
                {
                    File.Delete(fileN);
                }

                // The merged text is written as UTF-8 over the copied file.
                FileStream write = new FileStream(fileN, FileMode.Create);
                write.Write(selArray, 0, selArray.Length);
                write.Close();
            }
            catch (Exception)
            {
            }
        }

        private string ReadDataFromTagFile(string filePath, string commentText)
        {
            try
            {
                // Converts each Device element into the tag-file Device form and returns the
                // results concatenated, with commentText naming the attribute that holds the
                // comment. Any exception, including a missing file or a Device lacking Tag, Name
                // or that attribute, makes the whole result empty.
                String deviceString = string.Empty;
                StringBuilder finalDevice = new StringBuilder(string.Empty);
                StringBuilder key = new StringBuilder(string.Empty);

                XmlDocument m_dom = new XmlDocument();
                m_dom.Load(filePath);

                XmlNodeList deviceList = m_dom.GetElementsByTagName("Device");

                string contentText = string.Empty;
                foreach (XmlNode node in deviceList)
                {
                    XmlElement deviceNode = (XmlElement)node;

                    string tag = deviceNode.Attributes["Tag"].InnerText;
                    string symbolName = deviceNode.Attributes["Name"].InnerText;

                    if (symbolName != string.Empty)
                    {
                        // A Name beginning with "#" loses that character and every space, so "#D
                        // 100" becomes "D100".
                        if (symbolName[0] == '#')
                        {
                            symbolName = symbolName.Remove(0, 1);
                            string[] tempSymbolName = symbolName.Split(' ');
                            symbolName = string.Empty;
                            for (int i = 0; i < tempSymbolName.Length; i++)
                            {
                                symbolName += tempSymbolName[i];
                            }
                        }
                    }
                    else if (symbolName == string.Empty)
                    {
                        // An empty Name read with the "Com" attribute becomes "U" so that it
                        // passes the check below. Empty Names read with any other attribute stay
                        // empty and are dropped.
                        if (commentText == "Com")
                        {
                            symbolName = "U";
                        }
                    }


                    string Com = GlobalFunctions.ConvertCommentTextForTagFile(deviceNode.Attributes[commentText].InnerText);
                    Com = System.Security.SecurityElement.Escape(Com);

                    // Unlike XML_FORMATTED_DEVICE, this form has no device fields, an empty
                    // ChangedTag and a USED element of 0.
                    String baseString = "<Device Name=\"{0}\" Tag=\"{1}\" Com=\"{2}\">\n" +
                              "<Key>{3}</Key>\n" +
                              "<ChangedTag>\n</ChangedTag>\n" +
                              "<USED>0</USED>";


                    // Only names starting with "U" or accepted by IsValidAllocationNumber are
                    // kept. A "U" name is formatted from the empty string
                    // FormatAllocationNoForUnallocated returns, while its key is formatted from
                    // the name without the "U".
                    if ((symbolName.StartsWith("U") || GlobalFunctions.IsValidAllocationNumber(symbolName)))
                    {

                        string unformattedName = symbolName;
                        symbolName = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(FormatAllocationNoForUnallocated(symbolName).ToString());
                        // Entries whose formatted Name is "0" are dropped.
                        if (symbolName.Equals("0") == false)
                        {
                            key = new StringBuilder(GlobalFunctions.ConvertStringIntoAllocationNumberFormat(GetKeyFromAllocationNo(unformattedName).ToString()));

                            // The tag is written, XML-escaped, only when it differs from the
                            // formatted name; otherwise the Tag attribute stays empty.
                            if (tag.Equals(symbolName) == false)
                            {
                                deviceString = string.Format(baseString, symbolName, EscapeXMLChars(tag), Com, key);
                            }
                            else
                            {
                                deviceString = string.Format(baseString, symbolName, string.Empty, Com, key);
                            }

                            deviceString += "\n</Device>\n";
                            contentText += deviceString;
                        }


                    }
                }

                return contentText;
            }
            catch (Exception)
            {
                return string.Empty;
            }

        }
        #endregion
    }
}
