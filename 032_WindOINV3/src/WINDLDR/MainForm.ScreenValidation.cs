/*
 * These methods check a screen project before it is generated. One checks that the devices used in
 * the trigger conditions of active project scripts stay within the configured limit. The others
 * walk the components of a screen, recursing into groups, and look for part objects placed outside
 * the screen, popup positions beyond the base screen size, and Windows font bitmaps larger than
 * the screen. Each problem is reported through AddDialogMessage, AddScreenMessage or
 * AddPartObjectMessage with a severity rather than thrown. The counters passed by ref belong to
 * the caller, which carries them across screens and compares the totals afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using Microsoft.Win32;

using WindLDR.Globals;

using WindLDR.ScriptManager.ScriptClass;


using WindLDR.Serialization;
using System.Collections.Generic;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonExceptions;
using WindLDR.ScriptManager;

using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogManager;
using WindOINV3.FontManager;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;

using WindOINV4.NV4Converter;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV4.WNVHelp;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;
using WindOINV4.WindLDRManager;
using WindOINV4.WebPageEditor;
using System.Linq;

namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, WindOINV3.Common.IObserver, INVServerToWindLDR
    {
        private bool ValidateTotalReadDevicesInScript()
        {
            // Each script is collected once even if several slots refer to it, so the read/write
            // device scan below visits it only once.
            List<Script> allScriptListForValidation = new List<Script>();
            // Trigger devices are gathered from each active slot, so this list is filled per slot,
            // not per distinct script.
            List<DEVICE_STRUCT> allDeviceFromTriggerCondition = new List<DEVICE_STRUCT>();
            List<DEVICE_STRUCT> allDeviceFromScript = new List<DEVICE_STRUCT>();
            List<READ_DEVICE_INFO> validationWarningOrErrorMessage = new List<READ_DEVICE_INFO>();
            DEVICE_STRUCT objTmpDevice = new DEVICE_STRUCT(true);

            // The project has a fixed table of 16 script slots. A slot counts only when it names a
            // script (nonzero ID) and its use check box is checked; other slots are skipped.
            for (int scriptCounter = 0; scriptCounter < 16; scriptCounter++)
            {
                WindOINV3.CDC.ProjectScriptCDC projectScriptCDC = WindOINV3.WNVManager.Default.MultipleProjectScriptCDC[scriptCounter];
                int scriptId = (int)projectScriptCDC.ScriptID;
                if ((scriptId != 0) && (projectScriptCDC.CheckUseProjectScript == WindOINV3.CDC.eCheckState.E_CHECKED))
                {
                    // The slot's ScriptID is used as the key into the manager's script list.
                    Script script = (Script)this.WNVManager.ScriptListWNV[scriptId];
                    if (!allScriptListForValidation.Contains(script))
                    {
                        allScriptListForValidation.Add(script);
                    }

                    GlobalScriptDlgHandler.AddTriggerConditionDevicesInReadDeviceTable(allDeviceFromTriggerCondition, projectScriptCDC);
                }
            }

            //To Get all write or Read or Other device List
            GlobalScriptDlgHandler.AddReadWriteDevicesInDeviceList(allScriptListForValidation, allDeviceFromTriggerCondition, allDeviceFromScript);

            // Only the trigger-condition device count is compared with this limit. The script
            // device list built above is not part of the result.
            int maximumDeviceCount = ConfigurationDataBase.Default.ProjectData.QueryMaxReadDevicesInScript();
            //Validation 1 : Devices included in trigger condition must be within specified limit
            if (allDeviceFromTriggerCondition.Count > maximumDeviceCount)
            {
                // The message ends with "count / limit", for example "52 / 50" when 52 trigger
                // devices are used and the limit is 50.
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_COUNT_SCRIPT_OVER_LIMIT_ERROR_50") + "\n" + allDeviceFromTriggerCondition.Count.ToString() + " / " + maximumDeviceCount.ToString();
                AddDialogMessage(message, ProjectDialog.ProjectSetting);
                // A false result tells the caller that the project setting check failed; the
                // message has already been queued.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares a part object total already summed by the caller with the maximum allowed for
        /// this screen's type. A total equal to the maximum passes. The counter is not changed
        /// here, and the failure is only queued as a critical error, not returned.
        /// </summary>
        private void ValidationOfTotalPartObjectsOnScreen(WindOINV3.Drawing.Interfaces.IDrawScreen screen, ref int totalCountPartObj)
        {
            int maxPartObjectOnScreen = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ScreeenData.QueryScreenMaxPartObject(screen.GetComponent().Type);
            //If the number of PartObject exceed the specified upper limit, set this generation is cancelled in a critical error.
            if (totalCountPartObj > maxPartObjectOnScreen)
            {
                // The message is built as screen type name, screen number, the localized error
                // text, then "count / maximum".
                string msg = GetScreenTypeName(screen) + " " + screen.GetComponent().Number.ToString() + "\n" + XMLResourceManager.Default.GetMLString("WNV_MAXIMUM_PARTOBJECT_ONSCREEN_ERROR_50") + "\n" + totalCountPartObj.ToString() + " / " + maxPartObjectOnScreen.ToString();
                AddScreenMessage(msg, screen, ErrorCategory.CriticalError);
            }
        }

        /// <summary>
        /// Visits each top-level component of one screen. Groups and part objects are handed to
        /// ValidationOfPartObject, which updates the caller's ref counters. Every component is also
        /// checked for an oversized Windows font bitmap and polygon/polyline issues, then tested
        /// against the screen bounds.
        /// </summary>
        private void ValidationOfPartObjectOnScreen(WindOINV3.Drawing.Interfaces.IDrawScreen screen, WindOINV3.Drawing.DrawScreen drawScreen, ref int selectorSwitchCountInProject
                                                    , ref int buttonCountInProject, ref int alarmLogListCountInScreen, ref int numCharCountInScreen
                                                    , ref int potentioMetercountInScreen, ref int numaricalInputCountInScreen
                                                    , ref int tempCharacterInputcountInScreen, ref int countOfPartObjects
                                                    , ref List<VideoDisplayChannelType> videoDisplayChannelType, ref int dataLogDisplayCountInScreen)
        {
            // Screen size and number come from the IDrawScreen, while the component list comes
            // from drawScreen. The cast below requires drawScreen's component to be a
            // ScreenPropertyComponent.
            string typeName = GetScreenTypeName(screen);
            int screenHeight = screen.GetComponent().Height;
            int screenWidth = screen.GetComponent().Width;
            int partObjX = 0;
            int partObjY = 0;
            int partObjWidth = 0;
            int partObjHeight = 0;
            string name = string.Empty;
            string msg = string.Empty;
            foreach (WindOINV3.Common.IComponent c1 in (drawScreen.GetComponent() as WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent).ComponentList)
            {
                WindOINV3.Common.IComponent c = c1;

                //Calculate each partobject count on screen
                if ((c is WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent) || (c is WindOINV3.Data.DataObjects.PartObjectComponent))
                {
                    ValidationOfPartObject(screen, typeName, c, ref selectorSwitchCountInProject, ref buttonCountInProject
                                            , ref alarmLogListCountInScreen, ref numCharCountInScreen, ref potentioMetercountInScreen
                                            , ref numaricalInputCountInScreen, ref tempCharacterInputcountInScreen, ref countOfPartObjects
                                            , ref videoDisplayChannelType, ref dataLogDisplayCountInScreen);
                }

                CheckWindowsFontImgSizeOverScreen(c, screenWidth, screenHeight, typeName, screen);

                ValidationOfPolygonPolyline(screen, c);

                partObjX = c.StartX;
                partObjY = c.StartY;
                partObjWidth = c.Width;
                partObjHeight = c.Height;

                // Drawing objects are tested by their start and end points; other components are
                // tested by origin plus size. For an 800 pixel wide screen, a part at X 700 with
                // width 120 reaches 820 and is reported, while one reaching exactly 800 passes
                // because the comparison is strict.
                if ((IsDrawingObject(c.ComponentType)
                     && ((c.StartX > screenWidth || c.StartY > screenHeight || c.EndX > screenWidth || c.EndY > screenHeight)))
                    || (!IsDrawingObject(c.ComponentType)
                    && ((partObjX + partObjWidth > screenWidth) || (partObjY + partObjHeight > screenHeight))))
                {
                    if (c is WindOINV3.Data.DataObjects.PartObjectComponent)
                    {
                        // Part objects are named by their configured part name.
                        name = (((c as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC) as WindOINV3.CDC.PartDataCDC).PartName;
                    }
                    else if (c.ComponentType == "GROUP")
                    {
                        // A group is named after its first child, so the group must not be empty
                        // here.
                        name = (c1 as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent).ComponentList[0].Name;
                    }
                    else
                    {
                        name = this.GetTypeName(c.ComponentType);
                    }
                    msg = typeName + " " + screen.GetComponent().Number.ToString() + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + name + XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_OUT_OF_SCREEN_50");
                    // For special groups, the message is attached to the first child instead of
                    // the group, so selecting the message points at that child.
                    if (c.ComponentType == "GROUP" && (c1 as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent).SpecialGroupComponentType != null)
                    {
                        AddPartObjectMessage(msg, (c1 as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent).ComponentList[0], screen, Severity.CriticalError);
                    }
                    else
                    {
                        AddPartObjectMessage(msg, c, screen, Severity.CriticalError);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the fixed popup positions set on parts that open popups or keypads against the
        /// base screen size, whatever screen is being validated. Groups are handled by calling this
        /// method again on their child list, so nested groups are covered at any depth.
        /// </summary>
        private void ValidationOfPopupScreenOutOfScreen(WindOINV3.Drawing.Interfaces.IDrawScreen screen, List<WindOINV3.Common.IComponent> list)
        {
            string typeName = GetScreenTypeName(screen);
            // The limit is always the "Base Screen" size, because popups are placed in base screen
            // coordinates.
            Size size = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Base Screen");
            int screenHeight = size.Height;
            int screenWidth = size.Width;
            // This localized text is a format string. It is filled with the screen type name,
            // screen number and part name for each offending part.
            string msg = XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_OUT_OF_SCREEN_RANGE_50");

            foreach (WindOINV3.Common.IComponent c in list)
            {
                if ((c is WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent) || (c is WindOINV3.Data.DataObjects.PartObjectComponent))
                {
                    switch (c.ComponentType)
                    {
                        case "GROUP":
                            this.ValidationOfPopupScreenOutOfScreen(screen, (c as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent).ComponentList);
                            break;

                        case "GOTOSCREENBUTTON":
                        case "GOTOSCREENCOMMAND":
                            WindOINV3.CDC.GotoScreenButtonCDC gotoScreenButtonCdc = (((c as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC) as WindOINV3.CDC.GotoScreenButtonCDC);
                            // Only popup opens at a fixed position are checked. When the position
                            // comes from a reference device, it is not known at this point.
                            if (gotoScreenButtonCdc.ScreenCommand == WindOINV3.CDC.eScreenCommand.E_OPEN_POPUP_SCREEN && gotoScreenButtonCdc.CheckUseRefDevice == WindOINV3.CDC.eCheckState.E_UNCHECKED)
                            {
                                // Valid coordinates run from 0 to size minus 1. For an 800x480
                                // base screen, CoordX 800 or CoordY 480 is reported, while 799 and
                                // 479 pass.
                                if ((gotoScreenButtonCdc.CoordX > (short)(screenWidth - 1)) || (gotoScreenButtonCdc.CoordY > (short)(screenHeight - 1)))
                                {
                                    AddPartObjectMessage(string.Format(msg, typeName, screen.GetComponent().Number, gotoScreenButtonCdc.PartName), c, screen, Severity.CriticalError);
                                }
                            }
                            break;

                        case "NUMERICALINPUT":
                            WindOINV3.CDC.NumericalInputCDC numericalInputCdc = (((c as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC) as WindOINV3.CDC.NumericalInputCDC);
                            // The keypad position is checked only when its location is free and
                            // automatic adjustment is off. Otherwise the runtime places it itself.
                            if (numericalInputCdc.StNumericalCharacterInputFormatPageStruct.eLocationType == WindOINV3.CDC.eKeyPadLocationType.FREE && numericalInputCdc.StNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically == WindOINV3.CDC.eCheckState.E_UNCHECKED)
                            {
                                if ((numericalInputCdc.CoordX > (short)(screenWidth - 1)) || (numericalInputCdc.CoordY > (short)(screenHeight - 1)))
                                {
                                    AddPartObjectMessage(string.Format(msg, typeName, screen.GetComponent().Number, numericalInputCdc.PartName), c, screen, Severity.CriticalError);
                                }
                            }
                            break;

                        case "CHARACTERINPUT":
                            WindOINV3.CDC.CharacterInputCDC characterInputCdc = (((c as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC) as WindOINV3.CDC.CharacterInputCDC);
                            if (characterInputCdc.StNumericalCharacterInputFormatPageStruct.eLocationType == WindOINV3.CDC.eKeyPadLocationType.FREE && characterInputCdc.StNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically == WindOINV3.CDC.eCheckState.E_UNCHECKED)
                            {
                                if ((characterInputCdc.CoordX > (short)(screenWidth - 1)) || (characterInputCdc.CoordY > (short)(screenHeight - 1)))
                                {
                                    AddPartObjectMessage(string.Format(msg, typeName, screen.GetComponent().Number, characterInputCdc.PartName), c, screen, Severity.CriticalError);
                                }
                            }
                            break;

                        case "MULTIBUTTON":
                        case "MULTICOMMAND":
                            WindOINV3.CDC.MultiFunctionButtonCDC multiFunctionButtonCdc = (((c as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC) as WindOINV3.CDC.MultiFunctionButtonCDC);

                            // Each command of a multi-function button is checked in the same way
                            // as a single goto-screen button. A button with several bad popup
                            // commands gets one message per command, each carrying the button's
                            // own part name.
                            foreach (WindOINV3.CDC.PartDataCDC cdc in multiFunctionButtonCdc.LstCommandType)
                            {
                                if ((cdc is WindOINV3.CDC.GotoScreenButtonCDC) && ((cdc as WindOINV3.CDC.GotoScreenButtonCDC).ScreenCommand == WindOINV3.CDC.eScreenCommand.E_OPEN_POPUP_SCREEN && (cdc as WindOINV3.CDC.GotoScreenButtonCDC).CheckUseRefDevice == WindOINV3.CDC.eCheckState.E_UNCHECKED))
                                {
                                    if (((cdc as WindOINV3.CDC.GotoScreenButtonCDC).CoordX > (short)(screenWidth - 1)) || ((cdc as WindOINV3.CDC.GotoScreenButtonCDC).CoordY > (short)(screenHeight - 1)))
                                    {
                                        AddPartObjectMessage(string.Format(msg, typeName, screen.GetComponent().Number, multiFunctionButtonCdc.PartName), c, screen, Severity.CriticalError);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a drawing or shape component type to its localized display name for messages. Any
        /// type not listed, including part objects, returns an empty string.
        /// </summary>
        private string GetTypeName(string componentType)
        {
            string name = string.Empty;
            switch (componentType)
            {
                case "LINE":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_LINE_50");
                    break;

                case "POLYLINE":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_POLYLINE_50");
                    break;

                case "POLYGON":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_POLYGON_50");
                    break;

                case "ARC":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_ARC_50");
                    break;

                case "RECTANGLE":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_RECTANGLE_50");
                    break;

                case "CIRCLE":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_CIRCLE_50");
                    break;

                case "PIE":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_PIE_50");
                    break;

                case "TRIANGLE":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_TRIANGLE_50");
                    break;

                case "DIAMOND":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_DIAMOND_50");
                    break;

                case "PENTAGON":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_PENTAGON_50");
                    break;

                case "HEXAGON":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_HEXAGON_50");
                    break;

                case "OCTAGON":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_OCTAGON_50");
                    break;

                case "FILL":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_FILL_50");
                    break;

                case "PICTURECOMPONENT":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_PICTURE_50");
                    break;

                case "TEXTCOMPONENT":
                    name = XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPENAME_TEXTCOMPONENT_50");
                    break;
            }
            return name;
        }

        /// <summary>
        /// True only when a numerical input exists and has always-entry mode checked; a null input
        /// gives false.
        /// </summary>
        private bool IsInvalidNumericalInput(WindOINV3.CDC.NumericalInputCDC numericalInputButtonCDC)
        {
            if ((numericalInputButtonCDC != null)
                && numericalInputButtonCDC.StNumericalCharacterInputGeneralPageStruct.eAlwaysEntryMode == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Like the numerical case, but a character input is flagged only when always-entry mode is
        /// checked and it is in Word mode as well.
        /// </summary>
        private bool IsInvalidCharacterInput(WindOINV3.CDC.CharacterInputCDC characterInputButtonCDC)
        {
            if ((characterInputButtonCDC != null)
                && (characterInputButtonCDC.StNumericalCharacterInputGeneralPageStruct.eAlwaysEntryMode == WindOINV3.CDC.eCheckState.E_CHECKED) && (characterInputButtonCDC.CurrentMode == WindOINV3.CDC.eCurrentMode.Word))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Counts alarm list and alarm log displays into totAlarmCount and selector switches into
        /// maxSelectorCount, adding to the caller's totals. Only the direct children of a group are
        /// counted, and only when component is a draw group. In that case com must be the matching
        /// GroupComponent. Non-group components leave both counters unchanged.
        /// </summary>
        private static void AlarmListAlarmLogValidtion(WindOINV3.Drawing.DrawScreen drawScreen, ref int maxSelectorCount, ref bool returnvalue, ref int totAlarmCount, WindOINV3.Drawing.Interfaces.IDrawComponent component, WindOINV3.Common.IComponent com)
        {
            GetScreenTypeName(drawScreen);
            // Count Selector Switches & Alarm List & Alarm Log in Groups
            if (component is WindOINV3.Drawing.DrawObjects.DrawGroupComponent)
            {
                foreach (WindOINV3.Common.IComponent component1 in (com as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent).ComponentList)
                {
                    switch (component1.ComponentType)
                    {
                        case "ALARMLISTDISPLAY":
                        case "ALARMLOGDISPLAY":
                            totAlarmCount++;
                            break;

                        case "SELECTORSWITCH":
                            maxSelectorCount++;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Validate windows font or bitmap image size over screen size
        /// </summary>
        /// <param name="component">WindOINV3.Common.IComponent</param>
        /// <param name="width">Integer</param>
        /// <param name="height">Integer</param>
        /// <param name="nameOfScreen">String</param>
        private bool CheckWindowsFontImgSizeOverScreen(WindOINV3.Common.IComponent component, int width, int height, string nameOfScreen, WindOINV3.Drawing.Interfaces.IDrawScreen screen)
        {
            // Stays false for component types not listed below, so those are never reported.
            bool isOverSizeImgScreen = false;
            WindOINV3.CDC.WindowsFontCDC winFontCdc, winFontCdc1, winFontCdc2;
            WindOINV3.CDC.TextCDC textCdc;
            WindOINV3.CDC.PartLabelCDC partLabelCdc;
            WindOINV3.Common.CDC.DataDisplayCDC.NumericDisplayCDC numericDisplayCDC;
            WindOINV3.CDC.NumericalInputCDC numericalInputCdc;
            switch (component.ComponentType)
            {
                case "TEXTCOMPONENT":
                    textCdc = (component as WindOINV3.Data.DataObjects.ShapeComponents.TextComponent).TextCDC;
                    if (textCdc.IsWindowsFont)
                    {
                        winFontCdc = textCdc.WinFontCDC;
                        isOverSizeImgScreen = IsSizeOverScreen(winFontCdc.BmpSize, width, height);
                    }
                    break;

                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                    partLabelCdc = (WindOINV3.CDC.PartLabelCDC)(component as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC;
                    // The OFF-state label bitmap is checked first; the ON-state bitmap is checked
                    // only when the OFF one fits. Either one being too big is enough to report the
                    // part once.
                    if (partLabelCdc.IsWindowsFont)
                    {
                        winFontCdc1 = partLabelCdc.WinFontOFFCDC;
                        if (IsSizeOverScreen(winFontCdc1.BmpSize, width, height))
                        {
                            isOverSizeImgScreen = true;
                        }
                        else
                        {
                            winFontCdc2 = partLabelCdc.WinFontONCDC;
                            isOverSizeImgScreen = IsSizeOverScreen(winFontCdc2.BmpSize, width, height);
                        }
                    }
                    break;

                case "NUMERICALDISPLAY":
                    numericDisplayCDC = ((component as WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC) as WindOINV3.Common.CDC.DataDisplayCDC.NumericDisplayCDC;
                    if (numericDisplayCDC.IsWindowsFont)
                    {
                        // A numeric display may hold several bitmap sizes. The loop stops at the
                        // first one that does not fit the screen.
                        foreach (System.Drawing.Size size in numericDisplayCDC.BmpSizeList)
                        {
                            if (IsSizeOverScreen(size, width, height))
                            {
                                isOverSizeImgScreen = true;
                                break;
                            }
                        }
                    }

                    break;

                case "NUMERICALINPUT":
                    numericalInputCdc = ((component as WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent).partDataCDC) as WindOINV3.CDC.NumericalInputCDC;
                    if (numericalInputCdc.IsWindowsFont)
                    {
                        foreach (System.Drawing.Size size in numericalInputCdc.BmpSizeList)
                        {
                            if (IsSizeOverScreen(size, width, height))
                            {
                                isOverSizeImgScreen = true;
                                break;
                            }
                        }
                    }

                    break;

                case "GROUP":
                    // Each child reports its own problem through its recursive call, so the
                    // returned values are not used and the group itself is never reported.
                    foreach (WindOINV3.Common.IComponent component1 in (component as WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent).ComponentList)
                    {
                        this.CheckWindowsFontImgSizeOverScreen(component1, width, height, nameOfScreen, screen);
                    }
                    break;
            }

            if (isOverSizeImgScreen)
            {
                // Reporting happens here, once per component, so callers only need the returned
                // flag for their own logic.
                OutputInfoForWinFontImgSizeOverScreen(component, nameOfScreen, screen);
            }

            return isOverSizeImgScreen;
        }

        /// <summary>
        /// Check size of image object to determine it is bigger than screen
        /// </summary>
        /// <param name="bmpsize">Type of Size</param>
        /// <param name="width">Integer</param>
        /// <param name="height">Integer</param>
        private bool IsSizeOverScreen(Size bmpsize, int width, int height)
        {
            // Strict comparison on each axis: an 800x480 bitmap on an 800x480 screen fits, while
            // 801 pixels in either direction is over.
            return bmpsize.Width > width || bmpsize.Height > height;
        }

        /// <summary>
        /// Outputs the warning or error infomation of the over size windows font or bitmap image
        /// </summary>
        /// <param name="component">WindOINV3.Common.IComponent</param>
        /// <param name="nameOfScreen">String</param>
        private void OutputInfoForWinFontImgSizeOverScreen(WindOINV3.Common.IComponent component, string nameOfScreen,
                                                                WindOINV3.Drawing.Interfaces.IDrawScreen screen)
        {
            // Part objects are named by part name and other shapes by localized type name. Any
            // other component gets an empty name.
            string msg = string.Empty;
            string name = string.Empty;

            if (component is WindOINV3.Data.DataObjects.PartObjectComponent)
            {
                name = (((component as WindOINV3.Data.DataObjects.PartObjectComponent).partDataCDC) as WindOINV3.CDC.PartDataCDC).PartName;
            }
            else if (component is WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)
            {
                name = this.GetTypeName(component.ComponentType);
            }

            // An oversized text component is a critical error. Oversized labels on part objects
            // are only warnings.
            if (component.ComponentType == "TEXTCOMPONENT")
            {
                msg = nameOfScreen + " " + screen.GetComponent().Number.ToString() + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + name + XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_SIZE_OVER_SCREEN_ERROR");
                AddPartObjectMessage(msg, component, screen, Severity.CriticalError);
            }
            else
            {
                msg = nameOfScreen + " " + screen.GetComponent().Number.ToString() + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + name + XMLResourceManager.Default.GetMLString("WNV_PART_OBJECT_SIZE_OVER_SCREEN_WARNING");
                AddPartObjectMessage(msg, component, screen, Severity.Warning);
            }
        }
    }
}
