/*
 * Builds five option lists for host communication settings by following a chain of INI profiles
 * when the object is constructed. First the NV4.INI profile's INI_DESCRIPTOR section gives the
 * path of a second INI file. That file is loaded, and its GENERAL section gives the path of an
 * extended host INI file. The extended file is then loaded and scanned: values under PROTOCOL fill
 * the protocol list, and the TYPE, PCMAKERCODE, MACHINECODE and DEVTABLEFILE keys in every other
 * section fill the other four lists, which callers read or replace through the properties.
 */
using System;
using System.Collections.Generic;

using WindOINV3.ConfigurationManager;
using WindOINV3.CDC;
namespace WindOINV3.ProjectDB
{
    public class HostInfo
    {
        /// <summary>
        /// Section and key names are compared with string.Equals, which is ordinal and
        /// case-sensitive, so the profile text must match these spellings exactly.
        /// </summary>
        private const string PROTOCOL = "PROTOCOL";
        private const string ITEMS = "ITEMS";
        private const string TYPE = "TYPE";
        private const string PCMAKERCODE = "PCMAKERCODE";
        private const string MACHINECODE = "MACHINECODE";
        private const string DEVTABLEFILE = "DEVTABLEFILE";
        /// <summary>
        /// Separates a code from the text after it in PCMAKERCODE and MACHINECODE values; only the
        /// part before the first tab is kept.
        /// </summary>
        private const char TABCHARACTER = '\t';

        private const string GENERAL = "GENERAL";
        private const string EXtENDHOSTCOMMUNICATIONINIPATHFILE = "ExtendHostCommunicationINIPathFile";
        private const string INI_DESCRIPTOR = "INI_DESCRIPTOR";
        private const string HG2G5T_INI_PATH = "HG2G-5T_INI_PATH";

        /// <summary>
        /// Each list property hands out the live list, so a caller that adds to it changes this
        /// object's contents, while assigning replaces the list outright.
        /// </summary>
        public List<string> ProtocolItemList
        {
            get
            {
                return protocolItemList;
            }
            set
            {
                protocolItemList = value;
            }
        }
        public List<string> HostCommTypeItemList
        {
            get
            {
                return hostCommTypeItemList;
            }
            set
            {
                hostCommTypeItemList = value;
            }
        }
        public List<string> ManufactureItemList
        {
            get
            {
                return manufactureItemList;
            }
            set
            {
                manufactureItemList = value;
            }
        }
        public List<string> Protocol2ItemList
        {
            get
            {
                return protocol2ItemList;
            }
            set
            {
                protocol2ItemList = value;
            }
        }
        public List<string> DevtableFileItemList
        {
            get
            {
                return devtableFileItemList;
            }
            set
            {
                devtableFileItemList = value;
            }
        }

        /// <summary>
        /// The lists start empty and grow only in InitializeHostINIFilePaths, keeping duplicates in
        /// the order the profile enumerates sections and keys.
        /// </summary>
        private List<string> protocolItemList = new List<string>();
        private List<string> hostCommTypeItemList = new List<string>();
        private List<string> manufactureItemList = new List<string>();
        private List<string> protocol2ItemList = new List<string>();
        private List<string> devtableFileItemList = new List<string>();

        /// <summary>
        /// The extended host path is resolved here and stays local; because the string parameter is
        /// passed by value, the caller never receives it.
        /// </summary>
        public HostInfo(ConfigurationDataBase a_ConfigurationDataBase, string strExHostEINIFilePath)
        {
            strExHostEINIFilePath = string.Empty;
            protocolItemList = new List<string>();
            strExHostEINIFilePath = GetExHostIniFilePath();
            InitializeHostINIFilePaths(strExHostEINIFilePath);
        }

        /// <summary>
        /// Scans every section of the NV4.INI profile and, in INI_DESCRIPTOR, prefixes the
        /// HG2G-5T_INI_PATH value with the configuration data directory; returns an empty string if
        /// that key is absent.
        /// </summary>
        private string GetNVHG2GIniFilePath()
        {
            string strNVHG2GIniFilePath = string.Empty;
            foreach (KeyValuePair<string, Section> SectionItem in Configuration.Default.Profiles["NV4.INI"].Sections)
            {
                if (SectionItem.Key.Equals(INI_DESCRIPTOR))
                {
                    foreach (KeyValuePair<string, string> Item in SectionItem.Value.KeyValueItem)
                    {
                        if (Item.Key.Equals(HG2G5T_INI_PATH))
                        {
                            strNVHG2GIniFilePath = Helper.GetConfigurationDataPath() + Item.Value.ToString();
                            // The break leaves only the key loop, so the outer loop goes on
                            // through the remaining sections.
                            break;
                        }
                    }
                }
            }
            return strNVHG2GIniFilePath;
        }

        /// <summary>
        /// Loads the profile at the NV path and returns the GENERAL section's extended host path,
        /// or an empty string if the profile or key is missing.
        /// </summary>
        private string GetExHostIniFilePath()
        {
            string exHostIniFilePath = string.Empty;
            string nvIniFilePath = GetNVHG2GIniFilePath();
            Configuration.RemoveProfileFromPath(nvIniFilePath);
            Configuration.AddProfile(nvIniFilePath);
            // The presence check and the lookup below use the profile name derived from the path,
            // not the full path itself.
            nvIniFilePath = Configuration.GetProfileNameFromPath(nvIniFilePath);
            if (Configuration.IsProfilePresent(nvIniFilePath) == true)
            {
                foreach (KeyValuePair<string, Section> sectionPair in Configuration.Default.Profiles[nvIniFilePath].Sections)
                {
                    if (sectionPair.Key.Equals(GENERAL))
                    {
                        foreach (KeyValuePair<string, string> item in sectionPair.Value.KeyValueItem)
                        {
                            if (item.Key.Equals(EXtENDHOSTCOMMUNICATIONINIPATHFILE))
                            {
                                // Substring(1) drops the value's first character before it is
                                // appended to the data path, so the value must be non-empty; for
                                // example "\Host\Ext.ini" becomes the data path plus
                                // "Host\Ext.ini".
                                exHostIniFilePath = Helper.GetConfigurationDataPath() + item.Value.ToString().Substring(1);
                                break;
                            }
                        }
                    }
                }
            }
            return exHostIniFilePath;
        }

        /// <summary>
        /// Adds the extended host profile from its path and, only if it is present under its
        /// derived name, appends values to the lists; if it is missing, the lists stay as they
        /// were.
        /// </summary>
        private void InitializeHostINIFilePaths(string strExHostEINIFilePath)
        {
            Configuration.RemoveProfileFromPath(strExHostEINIFilePath);
            Configuration.AddProfile(strExHostEINIFilePath);

            strExHostEINIFilePath = Configuration.GetProfileNameFromPath(strExHostEINIFilePath);

            if (Configuration.IsProfilePresent(strExHostEINIFilePath) == true)
            {
                foreach (KeyValuePair<string, Section> sectionPair in Configuration.Default.Profiles[strExHostEINIFilePath].Sections)
                {
                    if (sectionPair.Key.Equals(PROTOCOL))
                    {
                        foreach (KeyValuePair<string, string> item in sectionPair.Value.KeyValueItem)
                        {
                            // In PROTOCOL every key except ITEMS adds its value, so the protocol
                            // list follows the section's key order.
                            if (item.Key.Equals(ITEMS) == false)
                            {
                                protocolItemList.Add(item.Value);
                            }
                        }
                    }

                    // Each other section acts as one entry; a section lacking a key adds nothing
                    // to that list, so positions in different lists need not correspond.
                    if (sectionPair.Key.Equals(PROTOCOL) == false)
                    {
                        foreach (KeyValuePair<string, string> item in sectionPair.Value.KeyValueItem)
                        {
                            if (item.Key.Equals(TYPE))
                            {
                                hostCommTypeItemList.Add(item.Value);
                            }

                            if (item.Key.Equals(PCMAKERCODE))
                            {
                                // For example "AB\tMaker name" adds "AB", while a value with no
                                // tab is added whole.
                                if (item.Value.Contains(TABCHARACTER.ToString()) == true)
                                {
                                    string strTemp = (item.Value.Split(TABCHARACTER))[0];
                                    manufactureItemList.Add(strTemp);
                                }
                                else
                                {
                                    manufactureItemList.Add(item.Value);
                                }
                            }

                            if (item.Key.Equals(MACHINECODE))
                            {
                                // Same tab rule as PCMAKERCODE: "X1\tModel" adds "X1".
                                if (item.Value.Contains(TABCHARACTER.ToString()) == true)
                                {
                                    string strTemp = (item.Value.Split(TABCHARACTER))[0];
                                    protocol2ItemList.Add(strTemp);
                                }
                                else
                                {
                                    protocol2ItemList.Add(item.Value);
                                }
                            }

                            if (item.Key.Equals(DEVTABLEFILE))
                            {
                                // Device table file values are stored unchanged, including any
                                // tabs.
                                devtableFileItemList.Add(item.Value);
                            }
                        }
                    }
                }
            }
        }
    }


}
