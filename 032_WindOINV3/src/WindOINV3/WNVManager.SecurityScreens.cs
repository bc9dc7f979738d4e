/*
 * Manages the built-in security screens of a project. It builds the paths of the thirteen security
 * screen files, either under a model-specific folder below the startup directory or under the
 * temporary folder, and it saves, deletes and reloads those screens through the reuse-screen list.
 * When a top device changes, it walks the security screens in the screen list, rewrites device
 * addresses held in each component's part data by reflection, including operands inside trigger
 * condition settings, and re-registers the components. Private helpers also fill a cross-reference
 * dictionary keyed by device address from components, sub-host communication settings, alarm log
 * output and global scripts. ForeachClassProperties shares the isMultiProperties field with its
 * own recursive calls to tell top-level part data from list items.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;


using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.DeviceCommunication;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Serialization;
using WindOINV3.Global;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.ProjectDB;
using WindOINV3.Drawing.Collections;


using WindLDR;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

using WindOINV3.TriggerConditionManager;

using WindOINV3.Data;

using GartaVan.NV4Device;
using WindOINV3.Common.CrossReference;
using System.Runtime.ExceptionServices;

namespace WindOINV3
{
    public partial class WNVManager
    {
        /// <summary>
        /// Builds the full path of each security screen file inside the model folder chosen by
        /// GetSecurityFolderPath. Each entry is that folder, one directory separator, then the file
        /// name Helper returns for the screen number, giving thirteen paths in a fixed order from
        /// change password to extended screen 2.
        /// </summary>
        private List<string> GetSecurityScreenList()
        {
            List<string> allScreens = new List<string>();
            // GetSecurityFolderPath joins "ConfigurationData" directly onto its argument with no
            // separator of its own, so the startup path is passed through AppendDirectorySeparator
            // first.
            string secureFolderPath = GetSecurityFolderPath(GlobalFunctions.AppendDirectorySeparator(Application.StartupPath));

            //PAS_PASET_231_SECURITY_CONTROL_SCREEN
            allScreens.Add(secureFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_CHANGE_PASSWORD));
            allScreens.Add(secureFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_LOGOUT));
            allScreens.Add(secureFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_PASSWORD_CHANGE_COMPLETE));
            allScreens.Add(secureFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_ALL_CLEAR_COMPLETE));
            allScreens.Add(secureFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_LOGOUT_COMPLETE));
            allScreens.Add(secureFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_WAITING_COMPLETE));
            //PAS_PASET_231_INPUT_SCREEN
            allScreens.Add(secureFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_CHARACTER_INPUT));
            allScreens.Add(secureFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_BIT_INPUT));
            allScreens.Add(secureFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_WORD_INPUT));
            allScreens.Add(secureFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_NUMERIC_INPUT));
            allScreens.Add(secureFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_DEVICETABLE_SEARCHDATA));
            allScreens.Add(secureFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_EXTENDED_SCREEN1));
            allScreens.Add(secureFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_EXTENDED_SCREEN2));

            return allScreens;
        }

        /// <summary>
        /// Walks the screen list from the highest index downward and hands every screen that
        /// Helper.IsSecurityScreen accepts to SaveScreenData, which writes it into the temporary
        /// folder.
        /// </summary>
        private void SaveSecurityScreens()
        {
            for (int count = WNVScreenEntityManager.Default.ScreenList.Count - 1; count > 0; count--)
            {
                WindOINV3.Common.IScreen currentScreen = WNVScreenEntityManager.Default.ScreenList[count].GetComponent();
                if (Helper.IsSecurityScreen(currentScreen))
                {
                    SaveScreenData(currentScreen);
                }

            }
        }

        /// <summary>
        /// Points the screen at its file in the temporary folder, serializes it, and only then
        /// marks it as internally saved, saved and unmodified. If SaveScreen throws, the three
        /// flags keep their old values.
        /// </summary>
        private void SaveScreenData(WindOINV3.Common.IScreen screen)
        {
            // The target path comes from the screen together with the temporaryFolderPath field,
            // so the file ends up beside the other temporary project files.
            screen.FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(screen, this.temporaryFolderPath);
            WindOINV3.Serialization.SerializationManager.Default.SaveScreen(screen, true, false, false);
            screen.IsScreenInternallySaved = true;
            screen.IsScreenSaved = true;
            screen.IsModified = false;
        }

        /// <summary>
        /// Maps the current operator-interface type to the folder that holds its security screens.
        /// Several types share a folder; for example E_HG1G, OI_HG1G_T_SERIES and both GLC100
        /// series all resolve to "&lt;startup&gt;ConfigurationData\SecuritySettings\HG1G".
        /// </summary>
        private string GetSecurityFolderPath(string startupPath)
        {
            // The base path ends with a separator, so each case only appends a folder name. A type
            // not listed in the switch returns this base path unchanged, trailing separator
            // included.
            string secureFolderPath = startupPath + "ConfigurationData\\SecuritySettings" + Path.DirectorySeparatorChar;
            switch (ConfigurationDataBase.Default.GetCurrentOIType())
            {
                case eOIType.E_HG3G:
                case eOIType.OI_GLC300TR_SERIES:
                    secureFolderPath = secureFolderPath + "HG4G3G";
                    break;
                case eOIType.E_HG2G_5T:
                    secureFolderPath = secureFolderPath + "HG2G-5T";
                    break;
                case eOIType.E_HG2G_5F:
                    secureFolderPath = secureFolderPath + "HG2G-5F";
                    break;
                case eOIType.E_HG1G:
                case eOIType.OI_HG1G_T_SERIES:
                case eOIType.GLC100TR_SERIES:
                case eOIType.GLC100MR_LR_T_SERIES_ES3:
                    secureFolderPath = secureFolderPath + "HG1G";
                    break;
                case eOIType.E_HG5G4G3GV:
                case eOIType.OI_HG_5G_SERIES:
                    secureFolderPath = secureFolderPath + "HG5G4G3GV";
                    break;
                case eOIType.E_HG2J_7U:
                case eOIType.OI_HG2J_B_SERIES:
                    secureFolderPath = secureFolderPath + "HG2J-7U";
                    break;
                case eOIType.E_HG1J_4F:
                case eOIType.OI_HG1J_9F_SERIES:
                    secureFolderPath = secureFolderPath + "HG1J-4F";
                    break;
            }
            return secureFolderPath;
        }

        /// <summary>
        /// Removes the security screens from the screen list, then deletes their thirteen files
        /// from the temporary folder. The file names come from the same Helper calls
        /// GetSecurityScreenList uses, so both lists name the same files.
        /// </summary>
        public void DeleteSecurityScreens()
        {
            //get the new security screen paths
            List<string> deleteScreens = new List<string>();
            DrawList<IDrawScreen> reuseScreenList = new DrawList<IDrawScreen>();
            string eOITypeString = String.Empty;
            ConfigurationDataBase.Default.QueryOITypeStringFromEnum(ConfigurationDataBase.Default.GetCurrentOIType(), ref eOITypeString);

            // The screens are taken out of the in-memory list before any of their files are
            // removed from disk.
            RemoveSecurityScreensFromScreenList();

            deleteScreens.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_CHANGE_PASSWORD));
            deleteScreens.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_LOGOUT));
            deleteScreens.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_PASSWORD_CHANGE_COMPLETE));
            deleteScreens.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_ALL_CLEAR_COMPLETE));
            deleteScreens.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_LOGOUT_COMPLETE));
            deleteScreens.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_WAITING_COMPLETE));
            deleteScreens.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_CHARACTER_INPUT));
            deleteScreens.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_BIT_INPUT));
            deleteScreens.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_WORD_INPUT));
            deleteScreens.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_NUMERIC_INPUT));
            deleteScreens.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_DEVICETABLE_SEARCHDATA));
            deleteScreens.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_EXTENDED_SCREEN1));
            deleteScreens.Add(TemporaryFolderPath + Path.DirectorySeparatorChar + Helper.GetHMISecuritySettingsScreenName((int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_EXTENDED_SCREEN2));

            // Each path is checked with File.Exists, so screens that were never written to the
            // temporary folder are skipped.
            foreach (string screen in deleteScreens)
            {
                if (File.Exists(screen))
                {
                    File.Delete(screen);
                }
            }
        }


        /// <summary>
        /// Replaces the top device for security Screens.
        /// </summary>
        /// <param name="oldTopDevice">The old top device.</param>
        /// <param name="newTopDevice">The new top device.</param>
        public void ReplaceDeviceAddressAndRegisterRepresentationForSecurityScreens(string oldTopDevice, string newTopDevice)
        {
            List<string> oldTopDeviceList = new List<string>();
            List<string> newTopDeviceList = new List<string>();

            // Both lists are built with the same device type and access string, so entries pair by
            // index: an address containing oldTopDeviceList[i] is rewritten with
            // newTopDeviceList[i].
            oldTopDeviceList = GetDeviceAddressList(oldTopDevice, (int)eDeviceType.INTERNAL, "WORD_RW");
            newTopDeviceList = GetDeviceAddressList(newTopDevice, (int)eDeviceType.INTERNAL, "WORD_RW");

            // Screens are identified only by their Number, so any screen in the list whose number
            // equals one of the security constants below goes through the matching branch.
            for (int count1 = 0; count1 < WNVScreenEntityManager.Default.ScreenList.Count; count1++)
            {
                switch ((int)WNVScreenEntityManager.Default.ScreenList[count1].GetComponent().Number)
                {
                    // The recipe and device-table dialogs fall into an empty case, so they are
                    // neither rewritten nor re-registered.
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_ALLCLEAR_PASSWORD:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_RECIPEMANIPULATION:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_RECIPEOPSELECTDLG:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_INPUTDATA:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_SEARCHRECIPENUMBER:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_SEARCHRECIPECOMMENT:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_DEVICETABLE_DEVICETABLEMANIPULATION:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_DEVICETABLE_DEVICETABLEOPSELECTDLG:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_DEVICETABLE_INPUTDATA:
                        break;
                    // Screens in this group have the addresses of their components rewritten, then
                    // each top-level component is registered again so it reflects the new
                    // addresses.
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_CHANGE_PASSWORD:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_LOGOUT:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_PASSWORD_CHANGE_COMPLETE:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_ALL_CLEAR_COMPLETE:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_LOGOUT_COMPLETE:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_WAITING_COMPLETE:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_DEVICETABLE_SEARCHDATA:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_EXTENDED_SCREEN1:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_EXTENDED_SCREEN2:
                        {
                            // Both casts use "as", so a list entry that is not a DrawScreen, or a
                            // component that is not a ScreenPropertyComponent, gives a null here
                            // and the access throws NullReferenceException.
                            List<IComponent> componentList = ((WNVScreenEntityManager.Default.ScreenList[count1] as WindOINV3.Drawing.DrawScreen).GetComponent() as ScreenPropertyComponent).ComponentList;
                            for (int count2 = 0; count2 < componentList.Count; count2++)
                            {
                                // ReplaceDeviceAddress recurses into group members, but
                                // registration is called only for the top-level entries of
                                // componentList.
                                ReplaceDeviceAddress(oldTopDeviceList, newTopDeviceList, componentList[count2]);
                                //register IL
                                WNVScreenEntityManager.Default.RegisterRepresentationForComponent(componentList[count2]);
                            }
                            break;
                        }
                    // The four input screens keep their addresses; their components are only
                    // registered again.
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_CHARACTER_INPUT:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_BIT_INPUT:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_WORD_INPUT:
                    case (int)eHMISecuritySettingsScreenNo.WNO_HMI_SECURITY_NUMERIC_INPUT:
                        {
                            List<IComponent> componentList = ((WNVScreenEntityManager.Default.ScreenList[count1] as WindOINV3.Drawing.DrawScreen).GetComponent() as ScreenPropertyComponent).ComponentList;
                            for (int count2 = 0; count2 < componentList.Count; count2++)
                            {
                                //register IL
                                WNVScreenEntityManager.Default.RegisterRepresentationForComponent(componentList[count2]);
                            }
                            break;
                        }
                    // Screens that are not security screens are left untouched.
                    default:
                        break;
                }

            }

        }



        /// <summary>
        /// Replaces the device address.
        /// </summary>
        /// <param name="oldTopDeviceList">The old top device list.</param>
        /// <param name="newTopDeviceList">The new top device list.</param>
        /// <param name="com">The component.</param>
        public void ReplaceDeviceAddress(List<string> oldTopDeviceList, List<string> newTopDeviceList, IComponent com)
        {
            // Groups are handled by recursion, so addresses are replaced in members of nested
            // groups at any depth. Components that are neither groups nor part objects are
            // ignored.
            if (com is GroupComponent)
            {
                foreach (var item in (com as GroupComponent).ComponentList)
                {
                    ReplaceDeviceAddress(oldTopDeviceList, newTopDeviceList, item);
                }
            }
            else if (com is PartObjectComponent)
            {
                // The entity type picks the CDC class passed to ForeachClassProperties. Both
                // multi-function types share MultiFunctionButtonCDC, LAMP_BLOCK maps to
                // MessageSwitchingDisplayCDC, and entity types not listed keep their addresses.
                switch (((com as PartObjectComponent).partDataCDC as ScreenEntityCDC).EntityType)
                {
                    case eEntityType.E_BITBUTTON:
                        {
                            // ForeachClassProperties reflects over model.GetType(), the runtime
                            // type, so the type argument only sets the static type of the
                            // parameter.
                            ForeachClassProperties<BitButtonCDC>(oldTopDeviceList, newTopDeviceList, (com as PartObjectComponent).partDataCDC as BitButtonCDC);
                            break;
                        }

                    case eEntityType.E_WORDBUTTON:
                        {
                            ForeachClassProperties<WordButtonCDC>(oldTopDeviceList, newTopDeviceList, (com as PartObjectComponent).partDataCDC as WordButtonCDC);
                            break;
                        }
                    case eEntityType.E_CHARACTERINPUT:
                        {
                            ForeachClassProperties<CharacterInputCDC>(oldTopDeviceList, newTopDeviceList, (com as PartObjectComponent).partDataCDC as CharacterInputCDC);
                            break;
                        }
                    case eEntityType.PILOT_LAMP_OR_BUTTON_DISPLAY:
                        {
                            ForeachClassProperties<PilotLampCDC>(oldTopDeviceList, newTopDeviceList, (com as PartObjectComponent).partDataCDC as PilotLampCDC);
                            break;
                        }

                    case eEntityType.LAMP_BLOCK:
                        {
                            ForeachClassProperties<MessageSwitchingDisplayCDC>(oldTopDeviceList, newTopDeviceList, (com as PartObjectComponent).partDataCDC as MessageSwitchingDisplayCDC);
                            break;
                        }
                    case eEntityType.E_NUMERICALDISPLAY:
                        {
                            ForeachClassProperties<NumericDisplayCDC>(oldTopDeviceList, newTopDeviceList, (com as PartObjectComponent).partDataCDC as NumericDisplayCDC);
                            break;
                        }

                    case eEntityType.E_MULTIFUNCTION_BUTTON:
                    case eEntityType.MULTI_FUNCTION_SWITCH:
                        {
                            ForeachClassProperties<MultiFunctionButtonCDC>(oldTopDeviceList, newTopDeviceList, (com as PartObjectComponent).partDataCDC as MultiFunctionButtonCDC);
                            break;
                        }
                    case eEntityType.MULTI_FUNCTION_BUTTON_WRITE_DATA:
                        {
                            ForeachClassProperties<WordWriteCommandCDC>(oldTopDeviceList, newTopDeviceList, (com as PartObjectComponent).partDataCDC as WordWriteCommandCDC);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Foreaches the class properties.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="oldTopDeviceList">The old top device list.</param>
        /// <param name="newTopDeviceList">The new top device list.</param>
        /// <param name="model">The model.</param>
        public void ForeachClassProperties<T>(List<string> oldTopDeviceList, List<string> newTopDeviceList, T model)
        {
            // Walks the public properties of the model. Trigger condition values have their stored
            // settings rewritten, properties marked "List Struct" are walked item by item through
            // recursion, and any other property carrying WNVDeviceAttribute has its value's text
            // treated as a device address.
            PropertyInfo[] properties = model.GetType().GetProperties();
            foreach (PropertyInfo property in properties)
            {

                // The trigger branch is taken only at top level. While a list is being walked,
                // isMultiProperties is true, so trigger conditions on list items go to the
                // attribute branch instead.
                if ((property.GetValue(model, null) is TriggerConditionCDC) && !isMultiProperties)
                {
                    TriggerConditionSettingCDC triggerConditionSettingCDC = null;
                    TriggerConditionCDC triggerConditionCDC = (TriggerConditionCDC)property.GetValue(model, null);

                    // The setting is found by the condition's ID. If the manager holds none, the
                    // input pass is skipped.
                    triggerConditionSettingCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(triggerConditionCDC.DeviceORTriggerCondtnID);
                    if (triggerConditionSettingCDC != null)
                    {
                        this.ReplaceTriggerConditionSetting(oldTopDeviceList, newTopDeviceList, triggerConditionSettingCDC, true);
                    }

                    // The setting is looked up again before the visible-operand pass, so that pass
                    // works on whatever object the manager holds after the input pass.
                    triggerConditionSettingCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(triggerConditionCDC.DeviceORTriggerCondtnID);

                    if (triggerConditionSettingCDC != null)
                    {

                        this.ReplaceTriggerConditionSetting(oldTopDeviceList, newTopDeviceList, triggerConditionSettingCDC, false);
                    }
                }
                else
                {
                    // Only properties tagged with WNVDeviceAttribute are treated as device
                    // addresses; untagged properties are left as they are.
                    WNVDeviceAttribute wnvDeviceAttribute = Attribute.GetCustomAttribute(property, typeof(WNVDeviceAttribute)) as WNVDeviceAttribute;

                    if (wnvDeviceAttribute != null && string.Equals(wnvDeviceAttribute.DeviceType, "List Struct"))
                    {
                        // Precondition: the property holds a non-null list whose items are all
                        // PartDataCDC; a null list throws at list.Count and any other item type
                        // throws InvalidCastException.
                        IList list = property.GetValue(model, null) as IList;
                        // The flag is set before recursing, so the items' own properties take the
                        // attribute path, and it is cleared afterwards so the remaining properties
                        // of this model take the trigger branch again.
                        isMultiProperties = true;
                        for (int count = 0; count < list.Count; count++)
                        {
                            PartDataCDC multi = (PartDataCDC)list[count];
                            this.ForeachClassProperties<PartDataCDC>(oldTopDeviceList, newTopDeviceList, multi);
                        }
                        property.SetValue(model, list, null);
                        this.isMultiProperties = false;
                    }
                    if (wnvDeviceAttribute != null)
                    {
                        // A null value is skipped. Otherwise the value's ToString result is taken
                        // as the address text, which also happens for the "List Struct" property
                        // just handled.
                        if (property.GetValue(model, null) != null)
                        {
                            string address = property.GetValue(model, null).ToString();
                            // Matching is by substring, and the first old entry found wins. For
                            // example, with oldTopDeviceList ["D10"] and newTopDeviceList ["D50"],
                            // the address "D10" becomes "D50", and "D105" also matches, becoming
                            // "D505".
                            int deviceIndex = oldTopDeviceList.FindIndex(device => address.IndexOf(device) != -1);
                            if (deviceIndex != -1)
                            {
                                // string.Replace rewrites every occurrence of the matched entry in
                                // the address. newTopDeviceList must have an entry at every index
                                // that can match in oldTopDeviceList.
                                address = address.Replace(oldTopDeviceList[deviceIndex], newTopDeviceList[deviceIndex]);
                                // The rewritten value is written back as a string, so the property
                                // must accept a string.
                                property.SetValue(model, address, null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the device operands of one trigger condition setting, using either its input
        /// operands or its visible operands. It first collects pairs of old and new addresses, then
        /// hands each pair to the screen entity manager's find-and-replace routine for that operand
        /// kind.
        /// </summary>
        private void ReplaceTriggerConditionSetting(List<string> oldTopDeviceList, List<string> newTopDeviceList, TriggerConditionSettingCDC triggerConditionSettingCDC, bool isInput = true)
        {
            int index = -1;
            int deviceIndex = -1;
            string startDeviceAddress = string.Empty;
            string endDeviceAddress = string.Empty;
            TCE.ICore.Interfaces.IDevice device = null;
            List<string> findDeviceArray = new List<string>();
            List<string> foundDeviceArray = new List<string>();
            WNVScreenEntityManager.FIND_DEVICE_STRUCT stFindDeviceStruct = new WNVScreenEntityManager.FIND_DEVICE_STRUCT();
            List<sTriggerOperandInfo> arrOperands = new List<sTriggerOperandInfo>();
            // isInput chooses which operand array is scanned; a null array leaves both address
            // lists empty, and the loop below then does nothing.
            arrOperands = isInput ? triggerConditionSettingCDC.arrInputOperands : triggerConditionSettingCDC.arrVisibleOperands;
            if (arrOperands != null)
            {
                for (int count = 0; count < arrOperands.Count; count++)
                {
                    // Only operands of device type are candidates; other operand types are left to
                    // the manager untouched.
                    if (arrOperands[count].m_eTriggerOperand == eTriggerOperandType.E_OPERAND_DEVICE)
                    {
                        // As in ForeachClassProperties, the first old top device contained in the
                        // operand's address picks the replacement pair.
                        deviceIndex = oldTopDeviceList.FindIndex(device1 => arrOperands[count].strDeviceID.IndexOf(device1) != -1);
                        if (deviceIndex != -1)
                        {
                            findDeviceArray.Add(arrOperands[count].strDeviceID);
                            foundDeviceArray.Add(arrOperands[count].strDeviceID.Replace(oldTopDeviceList[deviceIndex], newTopDeviceList[deviceIndex]));
                        }
                    }
                }
            }
            // The unsorted copies keep the original pairing of each old address with its new one.
            // After the descending sort, for example ["D10", "D100"] becomes ["D100", "D10"], and
            // each new address is looked up again by the position of its old address in these
            // copies. Duplicate old addresses map to the same new address, so IndexOf finding the
            // first copy keeps the pairs correct.
            List<string> unsortedFindDeviceArray = new List<string>(findDeviceArray);
            List<string> unsortedFoundDeviceArray = new List<string>(foundDeviceArray);
            //sort to replace the greater range first, avoid replace same device.
            findDeviceArray.Sort((findDeviceStart, findDeviceEnd) => { return -findDeviceStart.CompareTo(findDeviceEnd); });
            // The found list follows the sorted order of the find list, so each entry stays
            // paired with the address it was built from.
            foundDeviceArray = findDeviceArray.ConvertAll(findDevice => unsortedFoundDeviceArray[unsortedFindDeviceArray.IndexOf(findDevice)]);

            // Each pair is processed by its own call, in sorted order.
            for (index = 0; index < findDeviceArray.Count; index++)
            {
                // The device carries the raw address as its key and the display form of that
                // address as its tag.
                device = new TCE.ICore.Data.Device();
                device.Key = findDeviceArray[index];
                device.Tag = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(findDeviceArray[index], true);

                // Fresh lists are created on every pass, so each call sees exactly one address to
                // find and its device.
                stFindDeviceStruct.FindDeviceAddressList = new List<string>();
                stFindDeviceStruct.FindDeviceList = new List<TCE.ICore.Interfaces.IDevice>();

                stFindDeviceStruct.FindDeviceAddressList.Add(findDeviceArray[index]);
                stFindDeviceStruct.FindDeviceList.Add(device);

                // Row index 0 is passed by ref, starting at the first row.
                List<int> nRowIndex = new List<int>() { 0 };
                if (isInput)
                {
                    // The setting is passed by ref, so the manager may replace the object this
                    // method goes on working with in later passes.
                    WNVScreenEntityManager.Default.FindAddReplaceDeviceAddressesInTriggerConditionForInput(0, foundDeviceArray[index], ref triggerConditionSettingCDC, ref stFindDeviceStruct, ref nRowIndex);
                }
                else
                {
                    WNVScreenEntityManager.Default.FindAddReplaceDeviceAddressesInTriggerConditionForVisible(0, foundDeviceArray[index], ref triggerConditionSettingCDC, ref stFindDeviceStruct, ref nRowIndex);

                }
            }
        }

        /// <summary>
        /// Loads the given screen files as reused screens. A placeholder DrawScreen is built for
        /// each path with its type taken from the file name, the path, and the screen info read by
        /// SetScreenInfoForReuseOpenScreen, and the placeholders are placed in the cleared
        /// ReuseScreenList. The files are then loaded through LoadFiles.
        /// </summary>
        public void ReuseSecurityScreens(List<string> reuseScreens)
        {
            IDrawScreen drawScreen = null;

            WNVScreenEntityManager.Default.ReuseScreenList.Clear();
            // The global reuse flag is true only while the placeholders are built.
            GlobalFunctions.IsReuseScreen = true;
            foreach (string screen in reuseScreens)
            {
                drawScreen = new DrawScreen(new DrawingPanel());
                ScreenPropertyComponent screenPropertyComponent = new ScreenPropertyComponent();
                // The screen type comes from the file name alone.
                screenPropertyComponent.Type = GetScreenTypeFromFileName(Path.GetFileName(screen));
                screenPropertyComponent.FilePath = screen;
                SetScreenInfoForReuseOpenScreen(screen, ref screenPropertyComponent);
                drawScreen.SetComponent(screenPropertyComponent);
                WNVScreenEntityManager.Default.ReuseScreenList.Add(drawScreen);
            }
            // The flag is cleared before LoadFiles runs, so loading itself sees it as false.
            GlobalFunctions.IsReuseScreen = false;
            // LoadFiles is called on the shared Default instance with the same list of paths.
            Default.LoadFiles(reuseScreens);
        }
        /// <summary>
        /// Never returns null: when the manager has no setting for the condition's ID, a new empty
        /// setting is returned. This method does not store that new object anywhere.
        /// </summary>
        private TriggerConditionSettingCDC RefereshTriggerConditionSettingCDC(TriggerConditionCDC triggerConditionCDC)
        {
            TriggerConditionSettingCDC triggerConditionSettingCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(triggerConditionCDC.DeviceORTriggerCondtnID);
            if (triggerConditionSettingCDC == null)
            {
                triggerConditionSettingCDC = new TriggerConditionSettingCDC();
            }
            return triggerConditionSettingCDC;
        }

        /// <summary>
        /// Adds one cross-reference entry for each non-empty address in usedDevices, under that
        /// address as the dictionary key, and records the screen's type string, its number and the
        /// part name with it. An address that appears twice in usedDevices produces two entries.
        /// </summary>
        private void GetCrossReferenceDataForComponent(Dictionary<string, List<WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, IDrawScreen screen, string partName, IComponent component)
        {
            foreach (string device in usedDevices)
            {
                // Null and empty addresses are skipped entirely, including the LK/LKR blank-row
                // step.
                if (!string.IsNullOrEmpty(device))
                {
                    //add the blank row for PartObjectComponent LK value and LKR value if it is not available 
                    SetMaxLKAndLKRDeviceAddressForPartObjects(device, component, screen.GetComponent());

                    WNVCrossReference crossRef = new WNVCrossReference(WNVScreenEntityManager.Default.GetScreenTypeMultiLanguageString(screen.GetComponent().Type), screen.GetComponent().Number.ToString(), partName, device);
                    // Entries for an address already in the dictionary are appended to its list; a
                    // new address gets a new list with this one entry.
                    if (LocalCrossRefData.ContainsKey(device))
                    {
                        List<WNVCrossReference> wnoCrossRefInfo = LocalCrossRefData[device];
                        wnoCrossRefInfo.Add(crossRef);
                        LocalCrossRefData[device] = wnoCrossRefInfo;
                    }
                    else
                    {
                        List<WNVCrossReference> wnoCrossRefInfo = new List<WNVCrossReference>();
                        wnoCrossRefInfo.Add(crossRef);
                        LocalCrossRefData.Add(device, wnoCrossRefInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Reports the two station-number monitor addresses of the extended host communication
        /// settings as cross-references. The localized part and screen names go back to the caller
        /// through the ref parameters.
        /// </summary>
        private void GetCrossRefrenceDataForSubHostCommunicationSetting(Dictionary<string, List<WNVCrossReference>> LocalCrossRefData,
                                                                        ref List<string> usedDevices,
                                                                        ProjectCDC projectCDC,
                                                                        ref string prtName,
                                                                        ref string ScrrenName)
        {
            prtName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50");
            ScrrenName = XMLResourceManager.Default.GetMLString("WNV_SUBHOSTCOMM_50");
            // The caller's usedDevices is replaced by a new list holding exactly these two
            // addresses.
            usedDevices = new List<string>();
            usedDevices.Add(projectCDC.ProjectSettingCDC.ExtendHostCommunicationCDC.MonitorOfAllStationNo);
            usedDevices.Add(projectCDC.ProjectSettingCDC.ExtendHostCommunicationCDC.MonitorOfEachStationNo);
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
        }

        /// <summary>
        /// Reports the addresses that the alarm log settings give for external memory output as
        /// cross-references, under localized part and screen names returned through the ref
        /// parameters.
        /// </summary>
        private void CrossRefrenceForAlarmLogSettingsForExternalMemory(Dictionary<string, List<WNVCrossReference>> LocalCrossRefData, 
                                                                        ref List<string> usedDevices, 
                                                                        ProjectCDC projectCDC, 
                                                                        ref string prtName, 
                                                                        ref string ScrrenName)
        {
            string logCrossRefInformation = string.Empty;
            // The device list comes from the alarm log settings and replaces the caller's list.
            usedDevices = projectCDC.AlarmLogSettingsCDC.GetCrossReferenceInformation(logCrossRefInformation);
            prtName = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50");
            ScrrenName = XMLResourceManager.Default.GetMLString("WNV_MEMORY_CARD_OUTPUT_50");
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName); 
        }

        /// <summary>
        /// Scans the project's script slots and reports the first input operand of each slot's
        /// trigger condition as a cross-reference, with the slot's ID added to the screen name.
        /// When no slot qualifies, usedDevices is left unchanged and ScrrenName stays empty.
        /// </summary>
        private void GetCrossRefrenceDataForGlobalScript(Dictionary<string, List<WNVCrossReference>> LocalCrossRefData,
                                                                        ref List<string> usedDevices,
                                                                        ref string prtName,
                                                                        ref string ScrrenName)
        {
            prtName = XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_DLG_TITLE_50");
            ScrrenName = string.Empty;
            // Exactly 16 script slots are scanned, so multipleProjectScriptCDC must hold at least
            // 16 entries.
            for (int Count = 0; Count < 16; Count++)
            {
                TriggerConditionSettingCDC triggerConditionSettingCDC = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(multipleProjectScriptCDC[Count].TriggerConditionCDC.DeviceORTriggerCondtnID);
                // A trigger condition ID of 0 skips the slot.
                if (multipleProjectScriptCDC[Count].TriggerConditionCDC.DeviceORTriggerCondtnID != 0)
                {
                    // Message-operation triggers are skipped, as are conditions with no input
                    // operands.
                    if (triggerConditionSettingCDC.InputTriggerType != eTriggerType.MessageOperation)
                    {
                        if (triggerConditionSettingCDC.arrInputOperands.Count > 0)
                        {
                            // A new list is built for each qualifying slot, so after the loop
                            // usedDevices holds only the last qualifying slot's address.
                            usedDevices = new List<string>();
                            usedDevices.Add(triggerConditionSettingCDC.arrInputOperands[0].strDeviceID);
                            // For example, slot ScriptID 3 gives the screen name "<localized
                            // script label> - 3".
                            ScrrenName = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_50") + " - " + multipleProjectScriptCDC[Count].ScriptID.ToString();
                            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName); 
                        }
                    }
                }
            }
        }
    }
}
