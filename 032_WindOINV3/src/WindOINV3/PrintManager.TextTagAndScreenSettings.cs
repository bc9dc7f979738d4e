/*
 * Builds the print data objects for three sections of a project printout: the text manager table,
 * the tag editor address lists, and the screen settings with object lists and captured screen
 * images. GetTextManagerCDC and GetTagEditorCDC read the message browser, the cross-reference data
 * and the program documents into nested CDC objects, then drop empty rows, groups and targets.
 * GetScreenSettingCDC empties and recreates the folder at filePath, fills labels and checkbox
 * flags from printsettingCDC, and for each screen calls SetScreenImageToBitmap. That method sets
 * the shared onState field and PrintSettingsCDC.Instance flags before SetBitmapForPrint runs
 * SaveScreenCapture. SaveScreenFile reads onState and printsettingCDC.ImageState to choose which
 * image path it records.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Defines;
using TCE;
using TCE.Core;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using static WindOINV3.CDC.Helper;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV4.TagManager;
using GartaVan.AutoMapperHelpCommon;

namespace WindOINV3
{
    public partial class PrintManager
    {
        /// <summary>
        /// Builds the text manager table. It picks the group indices, records one name per chosen
        /// group, then emits one row per message ID with that message's text in each chosen group.
        /// Rows where every group's text is null or empty are left out.
        /// </summary>
        private PrintTextManagerCDC GetTextManagerCDC()
        {
            PrintTextManagerCDC printTextManagerCDC = new PrintTextManagerCDC();
            printTextManagerCDC.TextGroupInfo = new List<string>();
            printTextManagerCDC.TextMessageInfo = new List<PrintTextMessageInfoCDC>();

            printTextManagerCDC.TitleLabel = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_TEXT_MANAGER_50");
            printTextManagerCDC.NumberLabel = "ID";

            printTextManagerCDC.NoDataMsg = RemoveSuffix("WNV_PRINT_NO_SETTING_MESSAGE_50");

            List<int> textMessageGroupList = new List<int>();
            // From the application menu, the first groups are taken by index, up to six. With 4
            // group names the indices are 0 to 3; with 9 they are 0 to 5. Otherwise the indices
            // checked in the print settings are used as they stand.
            if (ifFromAppliMenu)
            {
                for (int groupIndex = 0; groupIndex < 6 && groupIndex < WNVManager.Default.MessageBrowserCDC.GroupNameDic.Count(); groupIndex++)
                {
                    textMessageGroupList.Add(groupIndex);
                }
            }
            else
            {
                textMessageGroupList = printsettingCDC.PrintTextGroupForChecked;
            }

            foreach (var index in textMessageGroupList)
            {
                // A missing key leaves groupName null, and the null is still added, so
                // TextGroupInfo stays aligned position by position with textMessageGroupList.
                string groupName = null;
                WNVManager.Default.MessageBrowserCDC.GroupNameDic.TryGetValue(index, out groupName);
                printTextManagerCDC.TextGroupInfo.Add(groupName);
            }

            // MessageRefDic keys are tuples whose Item2 is the message ID. Distinct collapses IDs
            // that occur in several groups, so each ID yields at most one row, and the sort puts
            // rows in ascending ID order.
            List<int> msgIdList = WNVManager.Default.MessageBrowserCDC.MessageRefDic.Keys.ToList().Select(msgKey => msgKey.Item2).ToList().Distinct().ToList();
            msgIdList.Sort();

            foreach (int msgId in msgIdList)
            {
                PrintTextMessageInfoCDC printTextMessageInfoCDC = new PrintTextMessageInfoCDC();
                // The printed ID is one-based, so internal ID 0 prints as 1.
                printTextMessageInfoCDC.MessageId = msgId + 1;
                printTextMessageInfoCDC.TextMessageGroup = new List<string>();
                // The flag turns true as soon as any chosen group has non-empty text for this ID,
                // and only then is the row kept.
                bool valuesAreEmpty = false;
                foreach (var groupIndex in textMessageGroupList)
                {
                    string msgString = WNVManager.Default.MessageBrowserCDC.GetMessageString(groupIndex, msgId);
                    if (!string.IsNullOrEmpty(msgString))
                    {
                        valuesAreEmpty = true;
                    }
                    // Empty or null text is still added, so column j of every row matches group j
                    // of TextGroupInfo.
                    printTextMessageInfoCDC.TextMessageGroup.Add(msgString);
                }
                if (valuesAreEmpty)
                {
                    printTextManagerCDC.TextMessageInfo.Add(printTextMessageInfoCDC);
                }
            }
            // Counted after filtering, so only rows that have text are counted.
            printTextManagerCDC.TextMessageInfoCount = printTextManagerCDC.TextMessageInfo.Count();

            return printTextManagerCDC;
        }

        /// <summary>
        /// Builds the tag editor printout. It creates one target per program document, then groups
        /// the cross-reference devices by the program file they resolve to. Each target's devices
        /// are filled into address groups according to the document's protocol. Empty groups and
        /// then empty targets are removed.
        /// </summary>
        private PrintTagEditorCDC GetTagEditorCDC()
        {
            PrintTagEditorCDC printTagEditorCDC = new PrintTagEditorCDC();

            printTagEditorCDC.TitleLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_WINDOW_TEXT_TAG_EDITOR_50");
            printTagEditorCDC.TargetLabel = RemoveSuffixTCE("TARGET_0");
            printTagEditorCDC.DataTypeLabel = RemoveSuffixTCE("OPERAND_TYPE_0");
            printTagEditorCDC.ScopeLabel = RemoveSuffixTCE("SCOPE_0");
            printTagEditorCDC.DetailDeviceAddressLabel = global::Common.Multilang.ResourceManager.Instance.GetString("ALLOCATION_NO_0");
            printTagEditorCDC.DetailAddressLabel = global::Common.Multilang.ResourceManager.Instance.GetString("VELLEDEX_ADDRESS");
            printTagEditorCDC.DetailTagNameLabel = global::Common.Multilang.ResourceManager.Instance.GetString("TAG_NAME_0");
            printTagEditorCDC.DetailCommentLabel = global::Common.Multilang.ResourceManager.Instance.GetString("COMMENT_0");
            printTagEditorCDC.DetailDataTypeLabel = global::Common.Multilang.ResourceManager.Instance.GetString("DATA_TYPE_0");

            printTagEditorCDC.NoDataMsg = XMLResourceManager.Default.GetMLString("WNV_PRINT_NO_ADDRESS_MESSAGE_50");
            printTagEditorCDC.PrintTagEditorTargetList = new List<PrintTagEditorTargetCDC>();

            var docMgr = TCEManager.Instance.DocMgr;
            // Every document gets a target up front. Targets that end with no device are removed
            // by the final filter.
            foreach (KeyValuePair<string, global::Data.Core.Document> document in docMgr.Documents)
            {
                PrintTagEditorTargetCDC printTagEditorTargetCDC = new PrintTagEditorTargetCDC();
                printTagEditorTargetCDC.TargetName = document.Value.PrgFileName;
                printTagEditorTargetCDC.PrintTagEditorAddressGroupList = new List<PrintTagEditorAddressGroupCDC>();
                printTagEditorCDC.PrintTagEditorTargetList.Add(printTagEditorTargetCDC);
            }

            List<DeviceInfo> deviceInfoList = WNVManager.Default.GetNVCrossReferenceData();

            Dictionary<string, List<string>> dictProgram2Device = new Dictionary<string, List<string>>();

            foreach (var deviceInfo in deviceInfoList)
            {
                string deviceNameOrAddress = deviceInfo.symbolName;
                List<string> deviceList = null;
                global::Data.Core.Document doc = null;
                // The program file is resolved from the raw symbol name before it is converted
                // below, so the lookup sees the address as stored in the cross-reference data.
                string documentName = NV3HelperFunctions.GetProgramFileNameForDeviceAddress(deviceNameOrAddress, out doc, true, null);

                deviceNameOrAddress = NV3HelperFunctions.GetDeviceCommunicationSpecificDeviceAddress(deviceNameOrAddress);

                // Devices are grouped per program file name. Duplicates are not removed: a symbol
                // listed twice in deviceInfoList is added twice.
                if (!dictProgram2Device.TryGetValue(documentName, out deviceList))
                {
                    deviceList = new List<string>();
                    deviceList.Add(deviceNameOrAddress);
                    dictProgram2Device.Add(documentName, deviceList);
                }
                else
                {
                    deviceList.Add(deviceNameOrAddress);
                }
            }

            foreach (var deviceListOfProgram in dictProgram2Device)
            {
                var doc = docMgr.Documents[deviceListOfProgram.Key];
                // First throws if no target has this document's PrgFileName.
                PrintTagEditorTargetCDC printTagEditorTargetCDC = printTagEditorCDC.PrintTagEditorTargetList.Where(p => p.TargetName == doc.PrgFileName).First();

                // The protocol checks run in this order and only the first match applies. A
                // document matching none of them falls to the Private branch.
                if (doc.PrgFile.IsABNativeTag())
                {
                    printTagEditorTargetCDC.TargetType = TargetTypeForPrint.ABNativeTag;
                    if (doc.ABTagInformation != null)
                    {
                        // One empty group per ProgramDict key. Keys that receive no tag are
                        // removed by the filter at the end of the loop.
                        foreach (var item in doc.ABTagInformation.ProgramDict)
                        {
                            PrintTagEditorAddressGroupCDC tempPrintTagEditorAddressGroupCDC = new PrintTagEditorAddressGroupCDC();
                            tempPrintTagEditorAddressGroupCDC.GroupName = item.Key;
                            tempPrintTagEditorAddressGroupCDC.PrintTagEditorAddressList = new List<PrintTagEditorAddressInfoCDC>();
                            printTagEditorTargetCDC.PrintTagEditorAddressGroupList.Add(tempPrintTagEditorAddressGroupCDC);
                        }

                        deviceListOfProgram.Value.Sort();
                        foreach (var deviceName in deviceListOfProgram.Value)
                        {
                            PrintTagEditorAddressInfoCDC printTagEditorAddressInfoCDC = null;
                            // The device is matched against the used tags in dictionary order. The
                            // first tag for which GetABTagAddress returns an entry wins, and a
                            // device that matches no tag is left out. The entry goes to the group
                            // named after the tag's Scope, and First throws if that scope is not
                            // among the ProgramDict keys.
                            foreach (var abTag in doc.ABTagInformation.UsedTagIDDict)
                            {
                                printTagEditorAddressInfoCDC = GetABTagAddress(deviceName, abTag.Value, abTag.Value.Scope);
                                if (printTagEditorAddressInfoCDC != null)
                                {
                                    printTagEditorTargetCDC.PrintTagEditorAddressGroupList.First(p => p.GroupName == abTag.Value.Scope).PrintTagEditorAddressList.Add(printTagEditorAddressInfoCDC);
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (doc.PrgFile.IsABMicro800ControllerTag())
                {
                    // Same flow as the native-tag branch, with GetABMicro800TagAddress doing the
                    // matching.
                    printTagEditorTargetCDC.TargetType = TargetTypeForPrint.ABMicroTag;
                    if (doc.ABTagInformation != null)
                    {
                        foreach (var item in doc.ABTagInformation.ProgramDict)
                        {
                            PrintTagEditorAddressGroupCDC tempPrintTagEditorAddressGroupCDC = new PrintTagEditorAddressGroupCDC();
                            tempPrintTagEditorAddressGroupCDC.GroupName = item.Key;
                            tempPrintTagEditorAddressGroupCDC.PrintTagEditorAddressList = new List<PrintTagEditorAddressInfoCDC>();
                            printTagEditorTargetCDC.PrintTagEditorAddressGroupList.Add(tempPrintTagEditorAddressGroupCDC);
                        }

                        deviceListOfProgram.Value.Sort();
                        foreach (var deviceName in deviceListOfProgram.Value)
                        {
                            PrintTagEditorAddressInfoCDC printTagEditorAddressInfoCDC = null;
                            foreach (var abTag in doc.ABTagInformation.UsedTagIDDict)
                            {
                                printTagEditorAddressInfoCDC = GetABMicro800TagAddress(deviceName, abTag.Value, abTag.Value.Scope);
                                if (printTagEditorAddressInfoCDC != null)
                                {
                                    printTagEditorTargetCDC.PrintTagEditorAddressGroupList.First(p => p.GroupName == abTag.Value.Scope).PrintTagEditorAddressList.Add(printTagEditorAddressInfoCDC);
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (doc.PrgFile.IsVelledexProtocol())
                {
                    printTagEditorTargetCDC.TargetType = TargetTypeForPrint.Velledex;
                    // Velledex devices all go into one unnamed group, with the data type taken from
                    // the device property for the resolved address.
                    PrintTagEditorAddressGroupCDC tempPrintTagEditorAddressGroupCDC = new PrintTagEditorAddressGroupCDC();
                    tempPrintTagEditorAddressGroupCDC.PrintTagEditorAddressList = new List<PrintTagEditorAddressInfoCDC>();
                    foreach (var device in deviceListOfProgram.Value)
                    {
                        // The device property is looked up by the address as normalized for this
                        // program file, while TagName keeps the stored device string.
                        var deviceProperty = NV3HelperFunctions.GetDevPropertyByVelledexAddr(NV3HelperFunctions.GetValidDeviceAddressFromHost(device, doc.PrgFileName));
                        PrintTagEditorAddressInfoCDC printTagEditorAddressInfoCDC = new PrintTagEditorAddressInfoCDC();
                        printTagEditorAddressInfoCDC.TagName = device;
                        printTagEditorAddressInfoCDC.DataType = deviceProperty.DisplayText;
                        tempPrintTagEditorAddressGroupCDC.PrintTagEditorAddressList.Add(printTagEditorAddressInfoCDC);
                    }
                    printTagEditorTargetCDC.PrintTagEditorAddressGroupList.Add(tempPrintTagEditorAddressGroupCDC);
                }
                else if (doc.PrgFile.IsDRAVEVIOProtocol())
                {
                    printTagEditorTargetCDC.TargetType = TargetTypeForPrint.DRAVEVIO;
                    PrintTagEditorAddressGroupCDC tempPrintTagEditorAddressGroupCDC = new PrintTagEditorAddressGroupCDC();
                    tempPrintTagEditorAddressGroupCDC.PrintTagEditorAddressList = new List<PrintTagEditorAddressInfoCDC>();
                    // This default value is replaced for every device that passes validation.
                    DRAVEVIOFormatValues regOper = new DRAVEVIOFormatValues(false);
                    // With no DRAVEVIOInfo, no group is added, so this target is removed by the
                    // final filter.
                    if (doc.DRAVEVIOInfo != null)
                    {
                        foreach (var device in deviceListOfProgram.Value)
                        {
                            PrintTagEditorAddressInfoCDC printTagEditorAddressInfoCDC = new PrintTagEditorAddressInfoCDC();
                            string deviceFixStr = WindOINV4.TagManager.NV3HelperFunctions.GetValidDeviceAddressFromHost(device, doc.PrgFileName);
                            // Validation takes deviceFixStr by ref and may rewrite it. A device
                            // that fails is still added below, as an entry whose fields stay
                            // unset.
                            if (DRAVEVIOTotalFlowHelper.ValidateDRAVEVIOTotalDevice(doc, ref deviceFixStr, "ALL"))
                            {
                                // The split uses the original device string, not the validated
                                // one.
                                regOper = DRAVEVIOTotalFlowHelper.SplitDevcie(device);
                                int appInt = 0;
                                // A non-numeric App parses to 0. When ConfigureApplication has the
                                // parsed key, the mapped string replaces the numeric App before
                                // formatting. For example, App "2" takes the value stored under
                                // key 2.
                                int.TryParse(regOper.App, out appInt);
                                if (doc.DRAVEVIOInfo.ConfigureApplication.ContainsKey(appInt))
                                {
                                    regOper.App = doc.DRAVEVIOInfo.ConfigureApplication[appInt];
                                }
                                deviceFixStr = DRAVEVIOTotalFlowHelper.FormatDeviceByDRAVEVIOFormat(regOper);
                                printTagEditorAddressInfoCDC.TagName = deviceFixStr;
                                printTagEditorAddressInfoCDC.DeviceAddress = deviceFixStr;
                                printTagEditorAddressInfoCDC.DataType = regOper.DataType;
                            }
                            tempPrintTagEditorAddressGroupCDC.PrintTagEditorAddressList.Add(printTagEditorAddressInfoCDC);
                        }
                        printTagEditorTargetCDC.PrintTagEditorAddressGroupList.Add(tempPrintTagEditorAddressGroupCDC);
                    }
                }
                else
                {
                    // Any other protocol gets one group per device property, named by its display
                    // text.
                    printTagEditorTargetCDC.TargetType = TargetTypeForPrint.Private;
                    foreach (var item in doc.DeviceProperties)
                    {
                        PrintTagEditorAddressGroupCDC tempPrintTagEditorAddressGroupCDC = new PrintTagEditorAddressGroupCDC();
                        tempPrintTagEditorAddressGroupCDC.GroupName = item.Value.DisplayText;
                        tempPrintTagEditorAddressGroupCDC.PrintTagEditorAddressList = new List<PrintTagEditorAddressInfoCDC>();
                        printTagEditorTargetCDC.PrintTagEditorAddressGroupList.Add(tempPrintTagEditorAddressGroupCDC);
                    }

                    deviceListOfProgram.Value.Sort();
                    foreach (var device in deviceListOfProgram.Value)
                    {
                        // The group is found by the display text of the device's input-format
                        // property. First throws if no device property of the document has that
                        // text.
                        PrintTagEditorAddressGroupCDC tempPrintTagEditorAddressGroupCDC = printTagEditorTargetCDC.PrintTagEditorAddressGroupList.First(p => p.GroupName == doc.GetDeviceProperty(device, DeviceAddressFormatType.INPUT_FORMAT).DisplayText);
                        PrintTagEditorAddressInfoCDC printTagEditorAddressInfoCDC = GetNormalAddress(device, doc);

                        tempPrintTagEditorAddressGroupCDC.PrintTagEditorAddressList.Add(printTagEditorAddressInfoCDC);
                    }
                }
                // Groups that received no address are dropped, and targets left with no groups are
                // dropped next.
                printTagEditorTargetCDC.PrintTagEditorAddressGroupList = printTagEditorTargetCDC.PrintTagEditorAddressGroupList.Where(p => p.PrintTagEditorAddressList.Count() > 0).ToList();
            }
            printTagEditorCDC.PrintTagEditorTargetList = printTagEditorCDC.PrintTagEditorTargetList.Where(p => p.PrintTagEditorAddressGroupList.Count() > 0).ToList();
            printTagEditorCDC.PrintTagEditorTargetCount = printTagEditorCDC.PrintTagEditorTargetList.Count();

            return printTagEditorCDC;
        }

        /// <summary>
        /// Builds the screen settings printout. When called from the application menu, the passed
        /// list is replaced by the base screen list. Otherwise it prints the screens checked in the
        /// dialog. Each list entry is replaced by a print object mapped from the matching screen's
        /// component, with overlays and images added.
        /// </summary>
        private PrintScreenSettingCDC GetScreenSettingCDC(List<PrintScreenCDC> printScreenCDCListForChecked)
        {
            if (ifFromAppliMenu)
            {
                printScreenCDCListForChecked = new List<PrintScreenCDC>();
                WNVScreenEntityManager.Default.GetBaseScreenList(ref printScreenCDCListForChecked, new List<PrintScreenCDC>());
            }

            // The output folder is deleted with its contents and recreated, so image files from an
            // earlier run cannot be mixed into this one.
            if (Directory.Exists(filePath))
            {
                Directory.Delete(filePath, true);
            }
            if (!Directory.Exists(filePath))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(filePath);
                directoryInfo.Create();
            }

            PrintScreenSettingCDC printScreenSettingCDC = new PrintScreenSettingCDC();
            printScreenSettingCDC.LblScreen = XMLResourceManager.Default.GetMLString("WNV_RIBBON_SCREENS_50");
            // A colon is appended to these labels, but not to the coordinate labels, which go
            // through RemoveSuffix instead.
            printScreenSettingCDC.LblScreenType = XMLResourceManager.Default.GetMLString("WNV_SCREEN_PROPERTY_COL_TYPE_50") + ":";
            printScreenSettingCDC.LblScreenNumber = XMLResourceManager.Default.GetMLString("WNV_OPLOGSCREEN_NO_50") + ":";
            printScreenSettingCDC.LblScreenTitle = XMLResourceManager.Default.GetMLString("WNV_SCREEN_PROPERTY_COL_TITLE_50") + ":";

            printScreenSettingCDC.LblOverlayScreens = XMLResourceManager.Default.GetMLString("WNV_SCREEN_PROPERTY_OVERLAY_BASESCREEN_50");
            printScreenSettingCDC.LblScreenNo = XMLResourceManager.Default.GetMLString("WNV_OPLOGSCREEN_NO_50") + ":";
            printScreenSettingCDC.LblcoordinateX = RemoveSuffix("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_CORDINATE_X_50");
            printScreenSettingCDC.LblcoordinateY = RemoveSuffix("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_LBL_CORDINATE_Y_50");

            printScreenSettingCDC.LblObjectList = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_OBJECTLIST_50");
            printScreenSettingCDC.ChkObjectList = printsettingCDC.ChkPrintObjectList;
            printScreenSettingCDC.ChkName = printsettingCDC.ChkName;
            printScreenSettingCDC.ChkType = printsettingCDC.ChkType;
            printScreenSettingCDC.ChkTextID = printsettingCDC.ChkTextID;
            printScreenSettingCDC.ChkText = printsettingCDC.ChkText;
            printScreenSettingCDC.ChkDeviceAddress = printsettingCDC.ChkDeviceAddress;
            printScreenSettingCDC.ChkTypeCondition = printsettingCDC.ChkTypeCondition;
            printScreenSettingCDC.ChkTypeConditionVisible = printsettingCDC.ChkTypeConditionVisible;
            printScreenSettingCDC.ColNo = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_NO_50");
            printScreenSettingCDC.ColName = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_NAME_50");
            printScreenSettingCDC.ColType = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPE_50");
            printScreenSettingCDC.ColTextID = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TEXT_ID_50");
            printScreenSettingCDC.ColText = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TEXT_50");
            printScreenSettingCDC.ColDeviceAddress = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_DEVICE_50");
            printScreenSettingCDC.ColTriggerType = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TRIGGER_TYPE_50");
            printScreenSettingCDC.ColTriggerCondition = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TRIGGER_CONDITION_50");
            printScreenSettingCDC.ColTriggerTypeVisible = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TRIGGER_TYPE_VISIBLE_50");
            printScreenSettingCDC.ColTriggerConditionVisible = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TRIGGER_CONDITION_VISIBLE_50");

            printScreenSettingCDC.CurrentMode = printsettingCDC.CurrentMode;
            printScreenSettingCDC.OFFImage = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_OFF_GRPBOX_CAPTION_50");
            printScreenSettingCDC.ONImage = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_PROPERTIES_VIEW_PAGE_ON_GRPBOX_CAPTION_50");
            printScreenSettingCDC.PrintScreenCDC = printScreenCDCListForChecked;

            // An index loop is used so element i can be replaced in place at the end of each pass.
            for (int i = 0; i < printScreenSettingCDC.PrintScreenCDC.Count; i++)
            {
                PrintScreenCDC printScreen = printScreenSettingCDC.PrintScreenCDC[i];
                // A screen matches when its component Type ("Base Screen" or "Popup Screen")
                // agrees with the localized type label of the entry and its Number is equal. The
                // first match is used.
                DrawScreen tempScreen = (DrawScreen)WNVScreenEntityManager.Default.ScreenList.List
                                .Where(screen => (((DrawScreen)screen).GetComponent().Type == "Base Screen" && printScreen.ScreenType == XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_BASE_SCREEN_50")
                                || ((DrawScreen)screen).GetComponent().Type == "Popup Screen" && printScreen.ScreenType == XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_POPUP_SCREEN_50"))
                                && ((DrawScreen)screen).GetComponent().Number == printScreen.Number)
                                .FirstOrDefault();
                tempScreen = AutoMapperManager.Mapping<DrawScreen, DrawScreen>(tempScreen);
                // printScreen now refers to a new object mapped from the screen component. From
                // here on, the list entry at index i is the only place the dialog's values remain.
                printScreen = AutoMapperManager.Mapping<ScreenPropertyComponent, PrintScreenCDC>((ScreenPropertyComponent)tempScreen.GetComponent());
                printScreen.LblOpenWithFade = GetOutputCheckboxString(printScreen.FadeInEffect, "WNV_SCREEN_PROPERTY_SCREEN_EFFECTS_FADE_IN_50");
                printScreen.LblCloseOnChangingScreen = GetOutputCheckboxString(printScreen.CloseOnChangingBaseScreen, "WNV_SCREEN_PROPERTY_SCREEN_EFFECTS_CLOSE_WHILE_CHANGING_50");
                // The type label is read back from the entry still stored at index i, since
                // printScreen now refers to the mapped object.
                printScreen.ScreenType = printScreenSettingCDC.PrintScreenCDC[i].ScreenType;
                printScreen.TypeForPrint = ((ScreenPropertyComponent)tempScreen.GetComponent()).Type;
                // Each overlay of the screen is mapped into a print overlay and appended in the
                // component's list order.
                for (int j = 0; j < ((ScreenPropertyComponent)tempScreen.GetComponent()).OverlayScreenList.Count; j++)
                {
                    printScreen.OverlayScreens.Add(AutoMapperManager.Mapping<OverlayScreens, PrintOverlayScreens>(((ScreenPropertyComponent)tempScreen.GetComponent()).OverlayScreenList[j]));
                }
                // The object list is built and the images are captured before the entry is written
                // back, so the stored entry carries them.
                SetScreenImageToBitmap(printScreen, tempScreen, i);
                printScreenSettingCDC.PrintScreenCDC[i] = printScreen;
            }
            // Called once, after every screen has been processed.
            ClearMemory();
            return printScreenSettingCDC;
        }

        /// <summary>
        /// First fills printScreen's object list through GetObjectList, with both counters starting
        /// at 0. It then captures the screen once or twice depending on the selected image state.
        /// OFF sets onState false, ON sets it true, and Both captures OFF and then ON. Only the ON
        /// pass of Both sets IsNeededToApplyStateOfLamp, because SetBitmapForPrint clears that flag
        /// after every capture.
        /// </summary>
        private void SetScreenImageToBitmap(PrintScreenCDC printScreen, IDrawScreen tempScreen, int screenIndex)
        {
            int partCount = 0;
            int objectListNo = 0;
            GetObjectList(ref partCount, printScreen, ((ScreenPropertyComponent)tempScreen.GetComponent()).ComponentList, false, objectListNo);
            if (printsettingCDC.ImageState == State.OFF)
            {
                onState = false;
                PrintSettingsCDC.Instance.ImageState = State.OFF;
                SetBitmapForPrint(printScreen, tempScreen, screenIndex);
            }
            else if (printsettingCDC.ImageState == State.ON)
            {
                onState = true;
                PrintSettingsCDC.Instance.ImageState = State.ON;
                SetBitmapForPrint(printScreen, tempScreen, screenIndex);
            }
            else
            {
                // The shared image state is set to Both before either pass, so both captures see
                // it.
                PrintSettingsCDC.Instance.ImageState = State.Both;
                onState = false;
                SetBitmapForPrint(printScreen, tempScreen, screenIndex);
                onState = true;
                PrintSettingsCDC.Instance.IsNeededToApplyStateOfLamp = true;
                SetBitmapForPrint(printScreen, tempScreen, screenIndex);
            }
        }

        /// <summary>
        /// Sets the shared print flags and display options on PrintSettingsCDC.Instance only around
        /// SaveScreenCapture. IsPrint, IsNeededToApplyStateOfLamp and ChangeSize are cleared
        /// afterwards, so they hold only for this capture. Callers must set onState before calling,
        /// since the path choice in SaveScreenFile depends on it.
        /// </summary>
        private void SetBitmapForPrint(PrintScreenCDC printScreen, IDrawScreen tempScreen, int screenIndex)
        {
            PrintSettingsCDC.Instance.IsPrint = true;
            PrintSettingsCDC.Instance.ShowObjectListNo = printsettingCDC.ShowObjectListNo;
            PrintSettingsCDC.Instance.ShowPartName = printsettingCDC.ShowPartName;
            PrintSettingsCDC.Instance.ShowDeviceAddress = printsettingCDC.ShowDeviceAddress;
            SaveScreenCapture(printScreen, (DrawScreen)tempScreen, screenIndex);
            PrintSettingsCDC.Instance.IsPrint = false;
            PrintSettingsCDC.Instance.IsNeededToApplyStateOfLamp = false;
            PrintSettingsCDC.Instance.ChangeSize = false;
		}

        private string SaveScreenFile(PrintScreenCDC printScreen, int screenIndex)
        {
            // filePath is joined to the index with no separator added. For screen index 3 the
            // default name is filePath followed by "3.png".
            string path = filePath + screenIndex.ToString() + ".png";
            // The OFF capture always uses the plain name.
            if (onState == false)
            {
                printScreen.OffPath = path;
            }
            else if (printsettingCDC.ImageState == State.ON)
            {
                printScreen.OnPath = path;
            }
            else
            {
                // In Both mode the ON image gets the "_01" suffix, for example "3_01.png", so it
                // does not overwrite the OFF image saved as "3.png".
                path = filePath + screenIndex.ToString() + "_01" + ".png";
                printScreen.OnPath = path;
            }
            return path;
        }
    }
}
