/*
 * Prepares components placed onto a screen by paste, duplication or part-library use, and
 * implements the cut command. SetStartPointEndPointLineColorBackColor rebuilds points, pens,
 * colors and fill points from stored raw values and reports the original width and height, which
 * IncrementStartPtEndPtWithCordinateInterval accepts when shifting a component to its new
 * position. SetCommonPropertiesForPartObjects gives each component a per-screen entity ID and, for
 * parts, a default name, focus order and image data. Entity IDs come from the draw screen's
 * ComponentTypeToEntityId counters, which every placed component advances. Cutting copies to the
 * clipboard first, then records a delete command with the undo/redo manager and executes it.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using WindLDR;
using WindLDR.Globals.Enums;
using DevComponents.DotNetBar;
using Config;
using WindLDR.Globals.ResourceManagement;
using TALVINIA.WNV.ExceptionManager;
using ErrorLogHandler = TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects;
using WindOINV3.DeviceCommunication;
using WindOINV3.Drawing;
using WindOINV3.Global;
using WindOINV3.Command;
using WindOINV3.Data;
using WindOINV3.PictureManager;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using System.ServiceModel;
namespace WindOINV3
{
    /// <summary>
    /// This class is used mainly for WindO/I screen entity managment.
    /// Objects can be easily added, removed or updated using this class.
    /// All the Events of the Objects and DragDrop events are handled in this class.
    /// </summary>
    public partial class WNVScreenEntityManager
    {
        #region "PrivateMethods"

        /// <summary>
        /// Sets the common properties for part objects.
        /// </summary>
        /// <param name="temp">The temp.</param>
        /// <param name="originalComponent">The original component.</param>
        /// <param name="isComponentCopy">if set to <c>true</c> [is component copy].</param>
        /// <param name="isPartOfSelctorSwitch">if set to <c>true</c> [is part of selctor switch].</param>
        /// <param name="isDuplicated">if set to <c>true</c> [is duplicated].</param>
        private void SetCommonPropertiesForPartObjects(
            WindOINV3.Common.IComponent temp,
            WindOINV3.Common.IComponent originalComponent,
            bool isComponentCopy,
            bool isPartOfSelctorSwitch = false,
            bool isDuplicated = false,
            WindOINV3.Drawing.DrawScreen drawScreen = null,
            bool isPartLib = false)
        {
            // With no screen given, IDs, focus order and fill data go to the currently active
            // screen.
            if (drawScreen == null)
            {
                drawScreen = WNVManager.Default.ActiveScreen;
            }

            // Dispatches on the ComponentType string; a type not listed here, such as KEYPAD,
            // passes through unchanged and gets no entity ID.
            switch (temp.ComponentType)
            {
                case "BITBUTTON":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "KEYBUTTON":
                case "MULTIBUTTON":
                case "SELECTORSWITCH":
                case "POTENTIOMETER":
                case "PILOTLAMP":
                case "MULTISTATELAMP":
                case "NUMERICALINPUT":
                case "CHARACTERINPUT":
                case "PICTUREDISPLAY":
                case "MESSAGEDISPLAY":
                case "MESSAGESWITCHINGDISPLAY":
                case "ALARMLOGDISPLAY":
                case "ALARMLISTDISPLAY":
                case "NUMERICALDISPLAY":
                case "CALENDAR":
                case "BARCHART":
                case "LINECHART":
                case "PIECHART":
                case "METER":
                case "BITCOMMAND":
                case "WORDCOMMAND":
                case "GOTOSCREENCOMMAND":
                case "PRINTCOMMAND":
                case "SCRIPTCOMMAND":
                case "MULTICOMMAND":
                case "TIMER":
                case "GROUP":
                case "VIDEODISPLAY":
                case "QRCODEDISPLAY":
                case "DATALOGDISPLAY":
                    {
                        // The potentiometer's slider and plate colors are rebuilt from their
                        // stored ARGB integers; this cast has no type check, so the component must
                        // be a PartObjectComponent.
                        if (temp.ComponentType == "POTENTIOMETER")
                        {
                            ((PartObjectComponent) temp).partDataCDC.SliderColor = Color.FromArgb(((PartObjectComponent) temp).partDataCDC.ArgbSliderColor);
                            ((PartObjectComponent) temp).partDataCDC.PlateColor = Color.FromArgb(((PartObjectComponent) temp).partDataCDC.ArgbPlateColor);
                        }
                        // A ProcessID differing from the current process means the source
                        // component came from another running instance, so its OFF image must be
                        // re-imported here and OFFImageID replaced with the locally assigned ID.
                        if ((System.Diagnostics.Process.GetCurrentProcess().Id != originalComponent.ProcessID) && temp is PartObjectComponent)
                        {
                            string picNameOffImage1 = ((PartObjectComponent)temp).partDataCDC.PicNameOffImage;
                            var size = new Size(temp.Width, temp.Height);
                            string picPathOffImage1 = ((PartObjectComponent) temp).partDataCDC.PicPathOffImage;
                            // Both the picture name and path are needed to re-import; if either is
                            // null the existing OFFImageID is kept.
                            if (picNameOffImage1 != null && picPathOffImage1 != null)
                            {
                                ((PartObjectComponent) temp).partDataCDC.OFFImageID = WindOINV3.PictureManager.PictureManager.Default.ImportPictureRepresentationImagesForPastedObject(picNameOffImage1, size, picPathOffImage1);
                            }
                            // A data log display from another process also has its display data
                            // settings updated.
                            if (temp.ComponentType == "DATALOGDISPLAY")
                            {
                                UpdateDisplayDataSettings(temp);
                            }
                        }
                        
                        // The ID must be assigned before the name, because the name is the default
                        // part name followed by the ID, e.g. a BITBUTTON taking counter value 3
                        // becomes the localized bit button name plus "3".
                        SetEntityID(temp, drawScreen);
                        temp.Name = GetComponentName(temp.ComponentType) + ((Common.IComponent) temp).EntityID;
                        //setting the focus order for the component
                        setFocusOrderInfo(temp, drawScreen);
                        // Groups, duplicated components and non-copies stop after ID, name and
                        // focus order; only copied parts go on to rebuild image data.
                        if (temp.ComponentType == "GROUP" || isDuplicated || !isComponentCopy)
                        {
                            return;
                        }

                        // Works on a clone of the part data so the component's own partDataCDC is
                        // not changed by the representation lookup below.
                        PartLabelCDC newLabel = ((PartLabelCDC)((PartObjectComponent)temp).partDataCDC.Clone());
                        // For these display types the stored image ID is swapped for the ID of the
                        // flange representation when the lookup yields a ComplexRepresentation;
                        // otherwise the cloned ID stays.
                        if (temp.ComponentType == "ALARMLISTDISPLAY" || temp.ComponentType == "ALARMLOGDISPLAY" || temp.ComponentType == "VIDEODISPLAY"
                            || temp.ComponentType == "DATALOGDISPLAY"|| temp.ComponentType == "LINECHART")
                        {
                            // The current part name must be set before GetPartCurrentName is read
                            // on the next line.
                            RepresentationManager.Default.SetPartCurrentName(newLabel.EntityType);
                            Representation retRep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), newLabel.OFFImageID);
                            if (retRep is ComplexRepresentation)
                            {
                                newLabel.OFFImageID = (ushort)((ComplexRepresentation)retRep).FlangeRepresentation.Id;
                            }
                        }

                        // A group standing in for a selector switch or potentiometer supplies its
                        // own part data and entity type instead, discarding the label prepared
                        // above.
                        if (originalComponent is WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)
                        {
                            if ((((WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)originalComponent).SpecialGroupComponentType == "SELECTORSWITCH") ||
                                (((WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)originalComponent).SpecialGroupComponentType == "POTENTIOMETER"))
                            {
                                newLabel = ((PartLabelCDC)((WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)originalComponent).partDataCDC.Clone());
                                newLabel.EntityType = ((WindOINV3.Data.DataObjects.ShapeComponents.GroupComponent)originalComponent).partDataCDC.EntityType;
                            }
                        }
                        // Part-library placement returns before image properties are set.
                        if (isPartLib) return;

                        // Passes a fresh PartLabelCDC together with the prepared label to
                        // SetImageProperties.
                        Default.SetImageProperties(new PartLabelCDC(), newLabel);
                        break;
                    }
                // Pictures get an ID and name like parts, and their bitmap data is given the same
                // EntityID so both refer to one entity.
                case "PICTURECOMPONENT":
                    {
                        SetEntityID(temp, drawScreen);
                        temp.Name = GetComponentName(temp.ComponentType) + ((Common.IComponent) temp).EntityID;
                        ((PictureComponent) temp).PDBitmapCDC.EntityID = ((Common.IComponent) temp).EntityID;
                        // Copies and duplicates register the bitmap with the picture manager under
                        // its PictureID; part-library placement and other paths skip registration.
                        if ((isDuplicated || isComponentCopy) && !isPartLib)
                            WindOINV3.PictureManager.PictureManager.Default.RegisterPicture(((PictureComponent) temp).PDBitmapCDC,
                                (ushort)((PictureComponent) temp).PDBitmapCDC.PictureID);
                        break;
                    }
                // Plain shapes only take an entity ID; their Name stays null, as cleared in
                // SetStartPointEndPointLineColorBackColor.
                case "RECTANGLE":
                case "CIRCLE":
                case "TEXTCOMPONENT":
                case "PENTAGON":
                case "POLYLINE":
                case "TRIANGLE":
                case "ARC":
                case "PIE":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                case "POLYGON":
                case "LINE":
                case "FILL":
                    {
                        SetEntityID(temp, drawScreen);
                        break;
                    }
            }

        }

        /// <summary>
        /// Takes the screen's current counter for the component type as its ID and advances the
        /// counter by one, e.g. a counter at 5 gives EntityID 5 and leaves 6 for the next component
        /// of that type.
        /// </summary>
        private void SetEntityID(Common.IComponent temp, DrawScreen drawScreen)
        {
            temp.EntityID = drawScreen.ComponentTypeToEntityId[temp.ComponentType];
            drawScreen.ComponentTypeToEntityId[temp.ComponentType] = drawScreen.ComponentTypeToEntityId[temp.ComponentType] + 1;
        }

        /// <summary>
        /// True only for the six button types; commands, lamps and switches return false.
        /// </summary>
        public bool IsButtonObject(WindOINV3.Common.IComponent temp)
        {
            bool isButtonObject = false;
            if (temp.ComponentType == "BITBUTTON" ||
                       temp.ComponentType == "WORDBUTTON" ||
                       temp.ComponentType == "GOTOSCREENBUTTON" ||
                       temp.ComponentType == "PRINTBUTTON" ||
                       temp.ComponentType == "KEYBUTTON" ||
                       temp.ComponentType == "MULTIBUTTON")
            {
                isButtonObject = true;
            }
            return isButtonObject;
        }

        /// <summary>
        /// Returns a localized name from the resource manager for some types and a fixed string for
        /// others; a type not listed returns an empty string, so a name built from it is only the
        /// entity ID.
        /// </summary>
        private static string GetComponentName(string compType)
        {
            var compName = string.Empty;
            switch (compType)
            {
                case "BITBUTTON":
                    compName = XMLResourceManager.Default.GetMLString("WNV_BIT_BUTTON_DEFAULT_PART_NAME_50");
                    break;
                case "WORDBUTTON":
                    compName = XMLResourceManager.Default.GetMLString("WNV_WORD_BUTTON_DEFAULT_PART_NAME_50");
                    break;
                case "GOTOSCREENBUTTON":
                    compName = XMLResourceManager.Default.GetMLString("WNV_GOTOSCREEN_BUTTON_DEFAULT_PART_NAME_50");
                    break;
                case "PRINTBUTTON":
                    compName = XMLResourceManager.Default.GetMLString("WNV_PRINT_BUTTON_DEFAULT_PART_NAME_50");
                    break;
                case "KEYBUTTON":
                    compName = XMLResourceManager.Default.GetMLString("WNV_KEY_BUTTON_DEFAULT_PART_NAME_50");
                    break;
                case "MULTIBUTTON":
                    compName = "MultiButton";
                    break;
                case "KEYPAD":
                    compName = XMLResourceManager.Default.GetMLString("WNV_KEYPAD_DEFAULT_PART_NAME");
                    break;
                case "SELECTORSWITCH":
                    compName = "SelectorSwitch";
                    break;
                case "POTENTIOMETER":
                    compName = "Potentiometer";
                    break;
                case "PILOTLAMP":
                    compName = XMLResourceManager.Default.GetMLString("WNV_PILOT_LAMP_DEFAULT_PART_NAME_50");
                    break;
                case "MULTISTATELAMP":
                    compName = "MultiLamp";
                    break;
                case "NUMERICALINPUT":
                    compName = "NumInput";
                    break;
                case "CHARACTERINPUT":
                    compName = "ChrInput";
                    break;
                case "PICTUREDISPLAY":
                    compName = XMLResourceManager.Default.GetMLString("WNV_PICTURE_DISPLAY_DEFAULT_PART_NAME_50");
                    break;
                case "MESSAGEDISPLAY":
                    compName = "MessageDisplay";
                    break;
                case "MESSAGESWITCHINGDISPLAY":
                    compName = "MessageSwitch";
                    break;
                case "ALARMLOGDISPLAY":
                    compName = "AlarmLogDisplay";
                    break;
                case "ALARMLISTDISPLAY":
                    compName = "AlarmListDisplay";
                    break;
                case "NUMERICALDISPLAY":
                    compName = "NumDisplay";
                    break;
                case "CALENDAR":
                    compName = XMLResourceManager.Default.GetMLString("WNV_CALENDAR_DEFAULT_PART_NAME_50");
                    break;
                case "BARCHART":
                    compName = "BarChart";
                    break;
                case "LINECHART":
                    compName = "LineChart";
                    break;
                case "PIECHART":
                    compName = "PieChart";
                    break;
                case "METER":
                    compName = XMLResourceManager.Default.GetMLString("WNV_METER_DEFAULT_PART_NAME_50");
                    break;
                case "BITCOMMAND":
                    compName = "BitCommand";
                    break;
                case "WORDCOMMAND":
                    compName = XMLResourceManager.Default.GetMLString("WNV_WORD_WRITE_COMMAND_DEFAULT_PART_NAME_50");
                    break;
                case "GOTOSCREENCOMMAND":
                    compName = XMLResourceManager.Default.GetMLString("WNV_GOTOSCREEN_COMMAND_DEFAULT_PART_NAME_50");
                    break;
                case "PRINTCOMMAND":
                    compName = XMLResourceManager.Default.GetMLString("WNV_PRINT_COMMAND_DEFAULT_PART_NAME_50");
                    break;
                case "SCRIPTCOMMAND":
                    compName = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_COMMAND_DEFAULT_PART_NAME_50");
                    break;
                case "MULTICOMMAND":
                    compName = "MultiCommand";
                    break;
                case "TIMER":
                    compName = XMLResourceManager.Default.GetMLString("WNV_TIMER_DEFAULT_PART_NAME_50");
                    break;
                case "GROUP":
                    compName = "GROUP";
                    break;
                case "PICTURECOMPONENT":
                    compName = "PICTURECOMPONENT";
                    break;
                case "DATALOGDISPLAY":
                    compName = "DATALOGDISPLAY";
                    break;
                case "QRCODEDISPLAY":
                    compName = "QRCODEDISPLAY";
                    break;
            }
            return compName;
        }

        /// <summary>
        /// Increments the start pt end pt with cordinate interval.
        /// </summary>
        /// <param name="temp">The temp.</param>
        private static void IncrementStartPtEndPtWithCordinateInterval(WindOINV3.Common.IComponent temp, int width, int height, Point? offset = null)
        {
            // A fill has no extent, so start and end collapse onto its paint point, which
            // SetStartPointEndPointLineColorBackColor has already shifted.
            if (temp.ComponentType == "FILL")
            {
                ((FillComponent) temp).StartPoint = ((FillComponent) temp).SelectedPaintPoint;
                ((FillComponent) temp).EndPoint = ((FillComponent) temp).SelectedPaintPoint;
            }
            else
            {
                // Without an offset the start moves 20 pixels right and down, e.g. (100,50)
                // becomes (120,70).
                if (!offset.HasValue)
                    temp.StartPoint = new Point(temp.StartPoint.X + 20, temp.StartPoint.Y + 20);
                else
                    temp.StartPoint = new Point(temp.StartPoint.X + offset.Value.X, temp.StartPoint.Y + offset.Value.Y);
                // Lines and text rebuild the end from the width and height passed in, which may be
                // negative for a line drawn up or left, e.g. start (120,70) with width 30 and
                // height -10 gives end (150,60); other shapes use their own Width and Height.
                if (temp.ComponentType == "LINE")
                {
                    temp.EndPoint = new Point(temp.StartPoint.X + width, temp.StartPoint.Y + height);
                }
                else
                {
                    // Text also keeps its text data's start and end points in step with the moved
                    // bounds.
                    if (temp.ComponentType == "TEXTCOMPONENT")
                    {
                        temp.EndPoint = new Point(temp.StartPoint.X + width, temp.StartPoint.Y + height);
                        ((TextComponent) temp).TextCDC.ptStart = new Point(temp.StartPoint.X, temp.StartPoint.Y);
                        ((TextComponent) temp).TextCDC.ptEnd = new Point(temp.EndPoint.X, temp.EndPoint.Y);
                    }
                    else
                    {
                        temp.EndPoint = new Point(temp.StartPoint.X + temp.Width, temp.StartPoint.Y + temp.Height);
                    }
                }
            }
        }
        /// <summary>
        /// Sets the start point end point line color back color.
        /// </summary>
        /// <param name="temp">The temp.</param>
        /// <param name="drawScreen">The draw screen.</param>
        private static void SetStartPointEndPointLineColorBackColor(WindOINV3.Common.IComponent temp,
            WindOINV3.Drawing.DrawScreen drawScreen, out int width, out int height, Point? offset = null)
        {
            // Runtime points are rebuilt from the stored coordinates, and the name is cleared so a
            // new one can be assigned later.
            temp.StartPoint = new Point(temp.StartX, temp.StartY);
            temp.EndPoint = new Point(temp.EndX, temp.EndY);
            temp.Name = null;

            // Extent is measured before any offset is applied, e.g. start (10,10) and end (60,30)
            // give width 50 and height 20.
            width = temp.EndPoint.X - temp.StartPoint.X;
            height = temp.EndPoint.Y - temp.StartPoint.Y;
            // For a fill, the paint point and both colors are restored from stored values, then
            // the point is shifted by the offset or by 20,20 like other components.
            if (temp.ComponentType == "FILL")
            {
                ((FillComponent) temp).SelectedPaintPoint = new Point(((FillComponent) temp).selectedPaintPointX,
                    ((FillComponent) temp).selectedPaintPointY);
                
                ((FillComponent) temp).FillBackgroundColor = Color.FromArgb(((FillComponent) temp).ARGBfillBackgroundColor);
                ((FillComponent) temp).FillForegroundColor = Color.FromArgb(((FillComponent) temp).ARGBfillForegroundColor);
                if (!offset.HasValue)
                    ((FillComponent) temp).SelectedPaintPoint = new Point(((FillComponent) temp).SelectedPaintPoint.X + 20,
                        ((FillComponent) temp).SelectedPaintPoint.Y + 20);
                else
                    ((FillComponent) temp).SelectedPaintPoint = new Point(
                        ((FillComponent) temp).SelectedPaintPoint.X + offset.Value.X,
                        ((FillComponent) temp).SelectedPaintPoint.Y + offset.Value.Y);
                // The shifted paint point is added to the screen's fill points, and a selection
                // rectangle built from that point is added alongside it.
                drawScreen.FillPointsList.Add(((FillComponent) temp).SelectedPaintPoint);
                drawScreen.FillPointsSelectionRect.Add(drawScreen.getFillRectFromPoint(((FillComponent) temp).SelectedPaintPoint));
            }
            else
            {
                // Every non-fill component reaching here is cast to ShapeComponent; its pen is
                // rebuilt from the stored ARGB color, width and the integer dash style cast to
                // DashStyle.
                int iPenDashStyle = ((ShapeComponent)temp).PenDashStyle;
                ((ShapeComponent) temp).LinePen = new Pen(Color.FromArgb(((ShapeComponent) temp).PenColor),
                    ((ShapeComponent) temp).PenWidth);
                ((ShapeComponent)temp).LinePen.DashStyle = (System.Drawing.Drawing2D.DashStyle)iPenDashStyle;
                //Set the line style by the value retrieve from DB
                ((ShapeComponent)temp).PenDashStyle = iPenDashStyle;
                if(((ShapeComponent)temp).PenDashStyle == 0)
                {
                    //Thi is for Supporting the older version where dash style is set to solid by default
                    ((ShapeComponent)temp).LinePen.DashStyle = DashStyle.Solid;
                }
                
                ((ShapeComponent)temp).SetTheLineStyleOnLinePen();
                ((ShapeComponent)temp).BackColor = Color.FromArgb(((ShapeComponent)temp).BgColorARGB);
            }
        }
        #endregion

        
        
        /// <summary>
        /// Cut selected item from WindO/I screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void menu_CutEntities(object sender, EventArgs e)
        {
            // Errors from cutting or serial ID adjustment are logged, not rethrown; if CutEntities
            // throws, AdjustSerialID_AddOrDelete is skipped.
            try
            {
                CutEntities();
                AdjustSerialID_AddOrDelete();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }
        /// <summary>
        /// Cuts the entities.
        /// </summary>
        public void CutEntities()
        {
            // The clipboard copy runs before the screen and selection checks, so it happens even
            // when nothing will be deleted.
            CopyToClipboard();
            if (WNVManager.Default.ActiveScreen != null)
            {
                if (WNVManager.Default.ActiveScreen.SelectedComponents.Count > 0)
                {

                    // The delete command receives the screen's data components and is added to the
                    // undo stack before it executes.
                    ICommand deleteComand = new DeleteCommand();
                    deleteComand.SetState(WNVManager.Default.ActiveScreen.DataComponents);
                    Data.UndoRedoManager.Default.AddCommand(deleteComand, WNVManager.Default.GetUndoRedoManagerkey());

                    //Enable/Disable Undo and Redo Button
                    MainForm.EnableDisableUndoRedoToolstripButtons_WNV(
                        Data.UndoRedoManager.Default.IsUndoStack,
                        Data.UndoRedoManager.Default.IsRedoStack);
                    // Paste availability comes from EnablePasteMenuitem, and cut, duplicate and
                    // copy are set to its opposite.
                    MainForm.NVClipBoard.ButtonWNVPaste.Enabled = EnablePasteMenuitem();
                    MainForm.NVClipBoard.ButtonWNVCut.Enabled = !MainForm.NVClipBoard.ButtonWNVPaste.Enabled;
                    MainForm.NVClipBoard.ButtonWNVDuplicate.Enabled = MainForm.NVClipBoard.ButtonWNVCut.Enabled;
                    MainForm.NVClipBoard.ButtonWNVCopy.Enabled = MainForm.NVClipBoard.ButtonWNVCut.Enabled;
                    // Deletion runs only after the undo entry and toolbar buttons are updated.
                    deleteComand.Execute();

                    // Refreshes the screen for the now-empty selection after the delete.
                    RefreshScreenBySelection();
                }
            }
        }

    }
}
