/*
 * Builds a shared lookup from language and PLC model name to the tag-comment CSV file name for
 * each PLC in the configured PLC list, then resolves the full path of the CSV for the current
 * language and current PLC. The lookup is static, so every caller shares it, and it starts empty:
 * StoreCsvFilePath must run before GetCSVFilePath can find anything. CreatProgramFile rebuilds the
 * lookup on every call before filling a new ProgramFile from its arguments, with maker and machine
 * codes queried by host PLC name.
 */
using System.Collections.Generic;
using System.IO;
using Globals;
using TCE.ICore.Data;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common;
using ConfigurationManager = WindLDR.ConfigurationManagement.ConfigurationManager;
using WindOINV3.ProjectDB;
using WindOINV3.Global;

namespace WindOINV4.TagManager
{
    public class TCEHelper
    {
        /// <summary>
        /// Shared by all three methods; StoreCsvFilePath empties and refills it, while
        /// GetCSVFilePath scans it in order and compares keys with Equals rather than using a keyed
        /// lookup.
        /// </summary>
        public static Dictionary<CSVTagCommentInfo, string> csvList = new Dictionary<CSVTagCommentInfo, string>();

        /// <summary>
        /// Creates the csv dictionary
        /// </summary>
        public static void StoreCsvFilePath()
        {
            PLCList myOPList = ConfigurationManager.Instance.GetPLCList();
            // Clearing first means a rebuild reflects only the current PLC list, and re-adding the
            // same language and PLC pairs does not collide with entries left from an earlier call.
            csvList.Clear();

            foreach (PLCListPLCInfo perPlc in myOPList.PLCInfo)
            {
                // This object only carries the PLC name into the switch; the dictionary keys are
                // separate objects built with both language and name.
                CSVTagCommentInfo keyValuePair = new CSVTagCommentInfo();
                keyValuePair.PlcName = perPlc.PLCName;

                // A PLC name that matches no case adds no entries, so GetCSVFilePath later returns
                // an empty string for that PLC.
                switch (keyValuePair.PlcName)
                {
                    // OpenNet has only English and Japanese files; GetCSVFilePath maps every other
                    // language to English so a match still exists.
                    case "OpenNet":
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, keyValuePair.PlcName), "OpenNet_en.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, keyValuePair.PlcName), "OpenNet_jp.csv");
                        break;
                    // All listed FC4A models share one file per language, one entry each for
                    // English, Japanese, Chinese, Spanish and German.
                    case "FC4A-C10R2X":
                    case "FC4A-D20RX1":
                    case "FC4A-C16R2X":
                    case "FC4A-C24R2X":
                    case "FC4A-D20X3":
                    case "FC4A-D40X3":
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, keyValuePair.PlcName), "Fc4aSeries_EN.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, keyValuePair.PlcName), "Fc4aSeries_JP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, keyValuePair.PlcName), "Fc4aSeries_CH.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, keyValuePair.PlcName), "Fc4aSeries_SP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, keyValuePair.PlcName), "Fc4aSeries_DE.csv");
                        break;
                    case "FC5A-C10R2X":
                    case "FC5A-C16R2X":
                    case "FC5A-D16RX1":
                    case "FC5A-C24R2X":
                    case "FC5A-D12X1E":
                    case "FC5A-D32X3":
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, keyValuePair.PlcName), "Fc5aSeries_EN.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, keyValuePair.PlcName), "Fc5aSeries_JP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, keyValuePair.PlcName), "Fc5aSeries_CH.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, keyValuePair.PlcName), "Fc5aSeries_SP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, keyValuePair.PlcName), "Fc5aSeries_DE.csv");
                        break;

                    // Four FT1A sizes share the same five-language set of series files.
                    case "FT1A-12":
                    case "FT1A-24":
                    case "FT1A-40":
                    case "FT1A-48":
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, keyValuePair.PlcName), "FT1ASeries_EN.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, keyValuePair.PlcName), "FT1ASeries_JP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, keyValuePair.PlcName), "FT1ASeries_CH.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, keyValuePair.PlcName), "FT1ASeries_SP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, keyValuePair.PlcName), "FT1ASeries_DE.csv");
                        break;

                    case "FT1A Touch":
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.English, keyValuePair.PlcName), "FT1ATouch_EN.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Japanese, keyValuePair.PlcName), "FT1ATouch_JP.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Chinese, keyValuePair.PlcName), "FT1ATouch_CH.csv");
                        // For FT1A Touch the Spanish and German entries point at the English file
                        // name.
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.Spanish, keyValuePair.PlcName), "FT1ATouch_EN.csv");
                        csvList.Add(new CSVTagCommentInfo(XMLResourceManager.LaunguageCodeForTCE.German, keyValuePair.PlcName), "FT1ATouch_EN.csv");
                        break;
                }
            }
        }

        /// <summary>
        /// Gets CSV file path WinLDR
        /// </summary>
        /// <returns></returns>
        public static string GetCSVFilePath()
        {
            // The search key pairs the current UI language code with the currently selected PLC
            // name, matching how StoreCsvFilePath builds its keys.
            CSVTagCommentInfo keyValuePair = new CSVTagCommentInfo()
            { 
                CurrentLanguage = XMLResourceManager.GetLanguageCodeForTCE(),
                PlcName = GlobalFunctions.CurrentPLC
            };

            string correctCsvFilePath = string.Empty;

            // Example: PLC "OpenNet" with German selected becomes English, so the search finds the
            // entry for OpenNet_en.csv instead of finding none.
            if (keyValuePair.PlcName.Equals("OpenNet")
                && !keyValuePair.CurrentLanguage.Equals(XMLResourceManager.LaunguageCodeForTCE.Japanese))
            {
                keyValuePair.CurrentLanguage = XMLResourceManager.LaunguageCodeForTCE.English;
            }

            // The first key equal to the search key wins; if none matches, the result stays an
            // empty string.
            foreach (KeyValuePair<CSVTagCommentInfo, string> perTempPair in csvList)
            {
                if (perTempPair.Key.Equals(keyValuePair))
                {
                        // The path is joined by plain concatenation with a separator only after
                        // the application path, so TCE_ConfigPath and WLR_CSVConfig must supply
                        // their own separators.
                        correctCsvFilePath = ConfigurationManager.ApplicationPath +
                         Path.DirectorySeparatorChar + ConfigurationManager.TCE_ConfigPath +
                         ConfigurationManager.WLR_CSVConfig +
                         perTempPair.Value;
                    break;
          
                }
            }
            return correctCsvFilePath;
        }

        /// <summary>
        /// CreateProgramFile object
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="TagFileName"></param>
        /// <param name="HostPLC"></param>
        /// <param name="Section"></param>
        /// <param name="XRFFileName"></param>
        /// <param name="Type"></param>
        /// <param name="sifNodeID"></param>
        /// <returns></returns>
        public static ProgramFile CreatProgramFile(string Name, string TagFileName, string HostPLC, string Section, string XRFFileName, int Type, string sifNodeID)
        {
            // Refreshing here keeps the CSV lookup in step with the current PLC list each time a
            // program file is created.
            StoreCsvFilePath();
            var programFile = new ProgramFile();
            programFile.Name = Name;
            programFile.TagFileName = TagFileName;
            programFile.HostPLCName = HostPLC;
            // A program file whose name equals the Hg display text gets -1 for both codes instead
            // of a driver query on its host PLC.
            if (Name == TCEProgramFilesInfoForWNV.Instance.HgProgramFileDisplayText)
            {
                programFile.PCMakerCode = -1;
                programFile.MachineCode = -1;
            }
            else
            {
                // Both codes are looked up in the configuration database by the host PLC name
                // passed in.
                programFile.PCMakerCode = WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryIntDriverPCMakerCode(HostPLC);
                programFile.MachineCode = WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryIntDriverMachineCode(HostPLC);
            }
            programFile.Section = Section;
            programFile.XRefFileName = XRFFileName;
            programFile.Type = Type;
            programFile.SIFNodeID = sifNodeID;
            return programFile;
        }
    }
}
