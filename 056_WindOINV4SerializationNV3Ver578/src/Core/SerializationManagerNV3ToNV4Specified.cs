/*
 * Converts an NV3 project: a replaceable singleton picks the serialization objects for the P2F,
 * L2F and T2F data, moves untouched data files into the new temporary folder, and rewrites device
 * references in binary device entries, script text and tag XML. SmallestNADeviceID drives the
 * rewriting: host entries on port 0 and script addresses with station 0 are renumbered to it, and
 * a negative value empties them instead. SeparateTagFileForNV3ControlDevice moves the devices
 * marked with '#' out of HG.tag into External Device0.tag and rebuilds the TCE document list. It
 * needs SmallestNADeviceID and ProtocolConvertedFromControlDevice set beforehand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Data.Core;
using TCE;
using TCE.ICore.Interfaces;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.Base.Core;
using WindOINV4.SerializationNV3Ver578.CommInterfaceData;
using WindOINV4.TagManager;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.SerializationNV3Ver578.Core
{
    public class SerializationManagerNV3ToNV4Specified : SerializationManagerBaseV0300
    {
        #region Singletone

        /// <summary>
        /// Created eagerly through the protected constructor. The public setter lets callers
        /// install another instance, which Default then returns.
        /// </summary>
        private static SerializationManagerNV3ToNV4Specified serializationManagerDefault = new SerializationManagerNV3ToNV4Specified();

        public static SerializationManagerNV3ToNV4Specified Default
        {
            get
            {
                return serializationManagerDefault;
            }
            set
            {
                serializationManagerDefault = value;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Starts at 0. A value of 0 or more replaces station or port 0 references. A negative
        /// value makes WriteDeviceData write an empty device and ReplaceDeviceAddress return an
        /// empty address. The tag-file renaming and document shifting only happen when it is above
        /// 0.
        /// </summary>
        private int smallestNADeviceID;

        /// <summary>
        /// 最小的NA位址
        /// </summary>
        public int SmallestNADeviceID
        {
            get { return smallestNADeviceID; }
            set { smallestNADeviceID = value; }
        }

        /// <summary>
        /// The protocol name passed to TCEHelper.CreatProgramFile and used to look up the driver
        /// code in SeparateTagFileForNV3ControlDevice. It stays empty until a caller sets it.
        /// </summary>
        private string protocolConvertedFromControlDevice = string.Empty;
        /// <summary>
        /// 从CD协议转换的外部装置通讯协议
        /// </summary>
        public string ProtocolConvertedFromControlDevice
        {
            get { return protocolConvertedFromControlDevice; }
            set { protocolConvertedFromControlDevice = value; }
        }



        #endregion

        #region NV3ToNV2
        /// <summary>
        /// 从NV3.0数据中，独立出N.A
        /// </summary>
        protected SerializationManagerNV3ToNV4Specified()
        {
            this.versionNo = "2.3.0";
        }

        /// <summary>
        /// 取得单独的SO档
        /// </summary>
        /// <param name="type">SO类型</param>
        /// <param name="projectName">专案名</param>
        /// <returns></returns>
        public override FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            FileSerializationObjectBase result = null;
            // P2F, L2F and T2F get this conversion's own objects; every other type falls back to
            // the base class choice.
            switch (type)
            {
                case SOType.P2F:
                    result = new CommInterfaceDataFileSONV3ToNV4Specified(projectName);
                    break;
                case SOType.L2F:
                    result = new LoggingSettingsDataFileSONV3ToNV4Specified();
                    break;
                case SOType.T2F:
                    result = new ProjectSONV3ToNV4Specified();
                    break;
                default:
                    result = base.GetSingleSO(type, projectName);
                    break;
            }

            return result;
        }

        /// <summary>
        /// 把临时档拷贝到TemporaryFolder下(不会变更档内容，以档名分类)
        /// </summary>
        /// <param name="projectName">专案名</param>
        public override void CopyNoChangeDataFiles(string projectName)
        {
            #region 拷贝没有变更内容的档案

            // Files in this first group are named after the old project. Each one found is renamed
            // to projectName with the same extension.
            List<string> fileExtnList = new List<string>();
            fileExtnList.Add(ConfigurationDataBase.Default.ProjectData.QueryFtpServerNetworkSettingsDataFileExtn());//ip
            fileExtnList.Add(ConfigurationDataBase.Default.ProjectData.QueryPartsLibdataFileExtn());//PLL
            fileExtnList.Add(ConfigurationDataBase.Default.ProjectData.QueryDeviceDataFileExtn());//Lad
            fileExtnList.Add(ConfigurationDataBase.Default.ProjectData.QueryABTagFileExtn());//ab标签
            fileExtnList.Add(ConfigurationDataBase.Default.ProjectData.QuerySoundDataFileExtn());//声音
            fileExtnList.Add(ConfigurationDataBase.Default.ProjectData.QueryMovieAndVideoFileExtn());//影像
            fileExtnList.Add(ConfigurationDataBase.Default.ProjectData.QueryCompressBitmapdataFileExtn());//图片2
            fileExtnList.Add(ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn());//图片1

            string oldDir;
            string nowDir;
            for (int i = 0; i < fileExtnList.Count; i++)
            {
                oldDir = this.oldProjectTemporaryPath + Path.DirectorySeparatorChar + OldProjectName + "." + fileExtnList[i];
                // Missing files are skipped. Copying with overwrite and then deleting moves the
                // file even when the target folder already holds a file of that name, which gets
                // replaced.
                if (File.Exists(oldDir))
                {
                    nowDir = this.TemporaryFolderPath + Path.DirectorySeparatorChar + projectName + "." + fileExtnList[i];
                    File.Copy(oldDir, nowDir, true);
                    File.Delete(oldDir);
                }

            }
            //单独处理的,目录中任一档科
            oldDir = this.oldProjectTemporaryPath + Path.DirectorySeparatorChar;
            nowDir = this.TemporaryFolderPath + Path.DirectorySeparatorChar;
            string filePathfilename;
            string[] filespath;
            // This second group can have any number of files per extension, found by a wildcard
            // search, and each file keeps its own name.
            fileExtnList = new List<string>();
            fileExtnList.Add(ConfigurationDataBase.Default.ProjectData.QueryReceipeDataFileExtn());//扫码器修方配方
            fileExtnList.Add(ConfigurationDataBase.Default.ProjectData.QueryMessageDataLibraryFileExtn());//讯息资料
            for (int l = 0; l < fileExtnList.Count; l++)
            {
                // Directory.GetFiles throws if the old temporary folder does not exist.
                filespath = Directory.GetFiles(oldDir, "*." + fileExtnList[l]);

                if (filespath != null && filespath.Length != 0)
                {
                    for (int i = 0; i < filespath.Length; i++)
                    {
                        filePathfilename = filespath[i];
                        if (File.Exists(filePathfilename))
                        {
                            FileInfo fi = new FileInfo(filePathfilename);
                            File.Copy(filePathfilename, nowDir + fi.Name, true);
                            File.Delete(filePathfilename);
                        }
                    }
                }
            }


            #endregion



        }

        /// <summary>
        /// Writes one device entry as the DeviceID, PortNo, Bit and Dummy bytes followed by the
        /// address, after remapping. A host device on port 0 gets SmallestNADeviceID, cast to a
        /// byte, as its port, or becomes a default DEVICE_STRUCT when that value is negative. An
        /// internal control device instead has its ID mapped to an external device ID. Both checks
        /// go through SerializationManagerBase.Default.
        /// </summary>
        public override void WriteDeviceData(BinaryWriterEx bw, WindLDR.Globals.DEVICE_STRUCT deviceStruct)
        {
            //针对宿主设备端口号为0，按照当前转换规则转换后编号太小时
            if (SerializationManagerBase.Default.IsHostDevice(deviceStruct.DeviceID) && deviceStruct.PortNo == 0)
            {
                if (SmallestNADeviceID  >= 0)
                {
                    deviceStruct.PortNo = (byte)(SmallestNADeviceID);
                }
                else
                {
                    //不转换
                    deviceStruct = new DEVICE_STRUCT();
                }
            }
            else if (SerializationManagerBase.Default.IsInternalControlDevice(deviceStruct.DeviceID))
            {
                deviceStruct.DeviceID = SerializationManagerBase.Default.InternalControlDeviceToExternalDevice(deviceStruct.DeviceID);
            }
            bw.WriteByte(deviceStruct.DeviceID);
            bw.WriteByte(deviceStruct.PortNo);
            bw.WriteByte(deviceStruct.Bit);
            bw.WriteByte(deviceStruct.Dummy);
            bw.WriteUInt(deviceStruct.Address);
        }

        /// <summary>
        /// Rewrites each device address written between square brackets in a script and leaves text
        /// from // to the end of that line alone. Characters are scanned from an unchanged char
        /// array while the edits go into scriptDataOld. addressOffset tracks how much longer or
        /// shorter the edited string has become, so positions found in the original map into it.
        /// </summary>
        public override string ConvertScriptText(string scriptData, bool isConvertFirstTime = true)
        {

            string scriptDataOld = scriptData;
            char[] originalScriptLst = scriptData.ToCharArray();
            string singleDeviceAddress = string.Empty;
            int leftMiddleBracketNum = 0;
            //针对插入或者净空多个字符导致的地址偏移问题  通过这个参数补偿
            int addressOffset = 0;

            for (int originalScriptLstIndex = 0; originalScriptLstIndex < originalScriptLst.Length; originalScriptLstIndex++)
            {
                // The last character is examined as well, so a closing bracket in the final
                // position is converted.
                if (originalScriptLstIndex < originalScriptLst.Length)
                {
                    bool isLegalLoopCount = false;

                    // On //, the scan jumps to the next newline, and the newline itself is then
                    // processed normally. If no newline follows, isLegalLoopCount stays false and
                    // the loop ends, so brackets inside a comment are never converted.
                    if (originalScriptLst[originalScriptLstIndex] == '/' && originalScriptLstIndex + 1 < originalScriptLst.Length && originalScriptLst[originalScriptLstIndex + 1] == '/')
                    {
                        originalScriptLstIndex++;
                        //判断是否已经读取到回车符了，如果没到继续，回车则中断循环




                        for (; originalScriptLstIndex < originalScriptLst.Length; originalScriptLstIndex++)
                        {
                            if (originalScriptLst[originalScriptLstIndex] == '\n')
                            {
                                isLegalLoopCount = true;
                                break;
                            }
                        }

                    }
                    else
                    {
                        isLegalLoopCount = true;
                    }
                    if (isLegalLoopCount)
                    {
                        // Decrementing before the append and incrementing after it keeps the
                        // outermost brackets out of the captured text while nested ones stay in;
                        // for [a[b]] the captured text is a[b]. A ']' with no matching '[' leaves
                        // the count negative for the rest of the scan.
                        if (originalScriptLst[originalScriptLstIndex] == ']')
                        {
                            leftMiddleBracketNum--;
                        }

                        if (leftMiddleBracketNum > 0)
                        {
                            singleDeviceAddress = singleDeviceAddress + originalScriptLst[originalScriptLstIndex].ToString();
                        }

                        if (originalScriptLst[originalScriptLstIndex] == '[')
                        {
                            leftMiddleBracketNum++;
                        }




                        // Conversion happens only when an outermost bracket closes. The captured
                        // text is trimmed before conversion but compared untrimmed. So any
                        // captured text with surrounding spaces counts as changed and is rewritten
                        // without those spaces.
                        if (leftMiddleBracketNum == 0 && originalScriptLst[originalScriptLstIndex] == ']')
                        {
                            string singleDeviceAddressConverted = ReplaceDeviceAddress(singleDeviceAddress.Trim(), isConvertFirstTime);
                            if (!singleDeviceAddress.Equals(singleDeviceAddressConverted))
                            {
                                // The captured text ends just before the current ']', so it starts
                                // at originalScriptLstIndex minus its length, shifted by
                                // addressOffset. For example, in A[#D100] the ']' is at 7 and the
                                // text is 5 long. Characters 2 to 6 become 0:D100, giving
                                // A[0:D100] and an offset of 1 for later positions.
                                scriptDataOld = scriptDataOld.Remove(originalScriptLstIndex + addressOffset - singleDeviceAddress.Length, singleDeviceAddress.Length);
                                scriptDataOld = scriptDataOld.Insert(originalScriptLstIndex + addressOffset - singleDeviceAddress.Length, singleDeviceAddressConverted);
                                


                                addressOffset = addressOffset + singleDeviceAddressConverted.Length - singleDeviceAddress.Length;
                            }
                            singleDeviceAddress = string.Empty;
                        }
                    }
                }


            }

            return scriptDataOld;
        }





        /// <summary>
        /// 替换设备位置
        /// </summary>
        /// <param name="originalDeviceAddress">原始位置字符串</param>
        /// <returns>替换后的位置字符串</returns>
        private string ReplaceDeviceAddress(string originalDeviceAddress, bool isConvertFirstTime = true)
        {
            string newDeviceAddress = string.Empty;
            // This branch needs the part before the first ':' to be exactly 0 and
            // isConvertFirstTime to be true. It keeps everything from the ':' on and puts
            // SmallestNADeviceID in front. For example, 0:D100 with SmallestNADeviceID 3 becomes
            // 3:D100, while 10:D100 is left alone. A negative SmallestNADeviceID empties the
            // address.
            if (originalDeviceAddress.Contains(":") && originalDeviceAddress.Split(":".ToCharArray())[0].Equals("0") && isConvertFirstTime == true)
            {
                if (SmallestNADeviceID >= 0)
                {
                    newDeviceAddress = this.SmallestNADeviceID + originalDeviceAddress.Substring(originalDeviceAddress.IndexOf(":"));//地址有可能是C2520這類的
                }
                else
                {
                    newDeviceAddress = string.Empty;
                }

            }
            else if (originalDeviceAddress.Contains("#"))
            {
                // Every '#' becomes 0:, so #D100 becomes 0:D100. This happens whatever
                // isConvertFirstTime is, and the result is not renumbered again in the same call.
                newDeviceAddress = originalDeviceAddress.Replace("#", "0:");
            }
            else
            {
                newDeviceAddress = originalDeviceAddress;
            }
            return newDeviceAddress;
        }




        /// <summary>
        /// 将不同通讯设备的数据划分到独立的tag里
        /// </summary>
        public void SeparateTagFileForNV3ControlDevice(string projectName)
        {
            string controlDeviceTagFileName = oldProjectTemporaryPath + @"\" + "HG.tag";
            string externalDeviceTagFileName = oldProjectTemporaryPath + @"\" + "External Device" + "0" + ".tag";
            // All three files are in oldProjectTemporaryPath. The renamed external file carries
            // SmallestNADeviceID in its name, for example External Device2.tag for 2.
            string newExternalDeviceTagFileName = oldProjectTemporaryPath + @"\" + "External Device" + this.SmallestNADeviceID + ".tag";
            XmlDocument tagDoc;
            XmlDocument controlDeviceTagDoc;
            XmlDocument externalDeviceTagDoc;
            XmlNode controlDeviceNode;
            XmlNode externalDeviceNode;
            #region 当最小NA不为0时，将External Device0.tag更名
            //先改External Device0.tag的内部值
            
            if (SmallestNADeviceID > 0)
            {
                // Builds a renamed copy: in each Device, the Name part before ':' and the PortNo
                // child become SmallestNADeviceID. The copy is saved under the new name, so
                // External Device0.tag on disk stays as it was. Every Device Name must contain
                // ':', or Substring(-1) throws.
                externalDeviceTagDoc = new XmlDocument();
                externalDeviceTagDoc.Load(externalDeviceTagFileName);
                XmlNodeList deviceNodeListTemp = externalDeviceTagDoc.GetElementsByTagName("Device");
                foreach (XmlNode node in deviceNodeListTemp)
                {
                    string temp = node.Attributes["Name"].InnerText ;
                    node.Attributes["Name"].InnerText = this.SmallestNADeviceID + temp.Substring(temp.IndexOf(":"));
                    foreach (XmlNode childNode in node.ChildNodes)
                    {

                        if (childNode.Name == "PortNo")
                        {
                            childNode.InnerText = this.SmallestNADeviceID.ToString();
                        }

                    }
                }
                externalDeviceTagDoc.Save(newExternalDeviceTagFileName);
            }


            #endregion

            #region 将要转化的设备从HG.tag中分离出来

            // HG.tag is loaded twice. tagDoc is only read and walked, while controlDeviceTagDoc
            // becomes the new HG.tag, so clearing and refilling the output never disturbs the node
            // list being walked.
            tagDoc = new XmlDocument();
            controlDeviceTagDoc = new XmlDocument();


            tagDoc.Load(controlDeviceTagFileName);


            controlDeviceTagDoc.Load(controlDeviceTagFileName);



            externalDeviceTagDoc = new XmlDocument();
            externalDeviceTagDoc.Load(externalDeviceTagFileName);
            XmlNodeList deviceNodeList = tagDoc.GetElementsByTagName("Device");

            // controlDeviceNode is the TagInfo element of External Device0.tag and
            // externalDeviceNode is that of HG.tag. RemoveAll clears the children and attributes
            // of each, so both are rebuilt only from the Device nodes appended below.
            controlDeviceNode = externalDeviceTagDoc.GetElementsByTagName("TagInfo")[0];
            externalDeviceNode = controlDeviceTagDoc.GetElementsByTagName("TagInfo")[0];

            controlDeviceNode.RemoveAll();
            externalDeviceNode.RemoveAll();


            // A Device whose Name contains '#' moves to External Device0.tag. Its Name has '#'
            // replaced by 0:, its DeviceID is remapped and its Key loses '#'. Every other Device
            // is copied back into HG.tag unchanged. ImportNode with a deep copy is needed because
            // a node can only be appended inside the document that owns it.
            foreach (XmlNode deviceNode in deviceNodeList)
            {
                if (deviceNode.Attributes["Name"].InnerText.Contains("#"))
                {


                    deviceNode.Attributes["Name"].InnerText = deviceNode.Attributes["Name"].InnerText.Replace("#", "0:");

                    #region 原HG通讯设备替换为NA设备

                    foreach (XmlNode childNode in deviceNode.ChildNodes)
                    {
                        if (childNode.Name == "DeviceID")
                        {
                            // DeviceID text is parsed as hexadecimal, and a non-hex value throws
                            // FormatException. Matched IDs are written back as hexadecimal via
                            // ToString("X"), and unmatched IDs keep their text. FieldControlI and
                            // FieldControlQ also shift the address through their range lists.
                            switch ((NV3ProjectConstants.ControlDeviceId)Convert.ToInt32(childNode.InnerText, 16))
                            {
                                case NV3ProjectConstants.ControlDeviceId.BlockControl:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.Host8.ToString("X");
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.FieldControlI:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.FunctionDevice1.ToString("X");
                                    ReplaceDeviceForIQ(deviceNode, NV3HelperFunctions.DeviceRangeForI);
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.FieldControlQ:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.FunctionDevice2.ToString("X");
                                    ReplaceDeviceForIQ(deviceNode, NV3HelperFunctions.DeviceRangeForQ);
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.InternalControl:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.FunctionDevice10.ToString("X");
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.SymbolicDevice:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.Host10.ToString("X");
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.InternalControl15Bit:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.FunctionDevice15.ToString("X");
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.AlarmData1:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.AlarmData1.ToString("X");
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.AlarmData2:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.AlarmData2.ToString("X");
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.AlarmData3:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.AlarmData3.ToString("X");
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.AlarmData4:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.AlarmData4.ToString("X");
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.PhoneMessage1:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.PhoneMessage1.ToString("X");
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.PhoneMessage2:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.PhoneMessage2.ToString("X");
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.PhoneMessage3:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.PhoneMessage3.ToString("X");
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.PhoneMessage4:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.PhoneMessage4.ToString("X");
                                    break;
                                case NV3ProjectConstants.ControlDeviceId.LastControl:
                                    childNode.InnerText = NV3ProjectConstants.ExternalDeviceId.LastControl.ToString("X");
                                    break;
                                default:
                                    break;
                            }
                        }

                        if (childNode.Name == "Key")
                        {
                            // Key only loses '#', unlike Name, which gets 0: in its place.
                            childNode.InnerText = childNode.InnerText.Replace("#", string.Empty);
                        }
                    }

                    XmlNode importNode = externalDeviceTagDoc.ImportNode(deviceNode, true);
                    controlDeviceNode.AppendChild(importNode);

                    #endregion
                }
                else
                {
                    XmlNode importNode = controlDeviceTagDoc.ImportNode(deviceNode, true);
                    externalDeviceNode.AppendChild(importNode);
                }
            }

            // Both documents are saved over their files. External Device0.tag's TagInfo then holds
            // only the moved devices, and HG.tag's holds only the rest.
            externalDeviceTagDoc.Save(externalDeviceTagFileName);

            controlDeviceTagDoc.Save(controlDeviceTagFileName);

            #endregion

            Document wordDocument;
             
            string key = string.Empty;
            //适配带STN模块项目的特殊情况  此时需要对应的external编号往后套一个
            if(this.SmallestNADeviceID > 0)
            {
                // When SmallestNADeviceID is above 0, the document at position 1 of the TCE
                // document collection is also stored under the key at position SmallestNADeviceID
                // + 1, before position 1 is replaced below. With 2, it goes to the key at position
                // 3. The collection needs at least SmallestNADeviceID + 2 entries, or ElementAt
                // throws.
                wordDocument = TCEManager.Instance.DocMgr.Documents.ElementAt(1).Value;
                key = TCEManager.Instance.DocMgr.Documents.ElementAt(SmallestNADeviceID + 1).Key;
                TCEManager.Instance.DocMgr.Documents[key] = wordDocument;
            }   

            // The new program file is for station 0:0 with sheet External Device0.tag. The plugin
            // id joins the OI type string and the driver code looked up from
            // ProtocolConvertedFromControlDevice as NV4-type-code.
            string driverName = TCEProgramFilesInfoForWNV.Instance.HgHostProgramFileDisplayText + " " + 0 + ":" + 0;
            string sheetCaption = "External Device" + 0 +".tag";
            string xrfTagName = string.Format("{0}.{1}{2}", projectName, driverName, ".XRF");
            string oiType = ConfigurationDataBase.Default.QueryOITypeStringForConfig(ConfigurationDataBase.Default.m_eCurrentOIType);
            int driverCode = ConfigurationDataBase.Default.OItypeData.QueryDriverCode(ProtocolConvertedFromControlDevice);
            string pluginId = string.Format("NV4-{0}-{1}", oiType, driverCode);

            wordDocument = new TCEDocument(TCEHelper.CreatProgramFile(driverName, sheetCaption, ProtocolConvertedFromControlDevice,
                                   TCEProgramFilesInfoForWNV.Instance.PLCSetionName, xrfTagName, 2, pluginId),
                                   TCEManager.Instance.DocMgr, true, null);
            // The new document replaces whatever was stored under the key at position 1.
            key = TCEManager.Instance.DocMgr.Documents.ElementAt(1).Key;
            TCEManager.Instance.DocMgr.Documents[key] = wordDocument;
        }

        /// <summary>
        /// 将HG.Tag中的设备替换为I/Q时需要进行的替换(start)
        /// </summary>
        /// <param name="deviceNode"></param>
        private void ReplaceDeviceForIQ(XmlNode deviceNode, List<Tuple<int, int, int>> deviceRangeLst)
        {
            // Both the DeviceAddress and Key children are needed, or nothing changes. The address
            // is parsed as a decimal int, so non-numeric text throws.
            XmlNode deviceAddressNode = deviceNode.SelectSingleNode("./DeviceAddress");
            XmlNode keyNode = deviceNode.SelectSingleNode("./Key");

            if (deviceAddressNode != null && keyNode != null)
            {
                int currentDeviceAddress = int.Parse(deviceAddressNode.InnerText);
                // Each tuple is an inclusive range from Item1 to Item2 with an offset Item3, and
                // only the first range holding the address applies. With (0, 99, 100), address 10
                // becomes 110 and Key I10 becomes I110. Replace changes every occurrence of the
                // decimal text in Key and in the first attribute, not only the address part.
                for (int i = 0; i < deviceRangeLst.Count; i++)
                {
                    Tuple<int, int, int> tuple = deviceRangeLst[i];

                    if (currentDeviceAddress >= tuple.Item1 && currentDeviceAddress <= tuple.Item2)
                    {
                        deviceAddressNode.InnerText = (currentDeviceAddress + tuple.Item3).ToString();
                        keyNode.InnerText = keyNode.InnerText.Replace(currentDeviceAddress.ToString(), (currentDeviceAddress + tuple.Item3).ToString());
                        deviceNode.Attributes[0].Value = deviceNode.Attributes[0].Value.Replace(currentDeviceAddress.ToString(), (currentDeviceAddress + tuple.Item3).ToString());
                        return;
                    }
                }
            }

        }

        #endregion
    }

}
