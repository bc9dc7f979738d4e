/*
 * Converts a screen's components for a change of device type and, when zooming, of screen size,
 * and tidies project side files that the new type no longer supports. ChangeComponents walks a
 * component list, rescales fonts, coordinates and sizes, then hands each entry to
 * ConvertComponentsByComponentType, which keeps, adjusts, removes or unwraps it by its
 * ComponentType and recurses into groups. Selector switch and potentiometer groups are scaled as
 * one unit by ConvertSpecialGroupComponent. The methods share instance fields such as the base and
 * new zoom sizes, isZoomingConversion, the old-type capability flags, diffOutlineSize and
 * diffLineSpacing, and warnings go into CharMessageLst. Removals move the shared list index back
 * through a ref parameter so the caller's loop never skips an entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.MessageHandler;

using WindOINV3.DialogManager;
using WindOINV3.CDC;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.ConfigurationManager;
using WindOINV3.ProjectDB;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Common.CDC.DataDisplayCDC;

namespace WindOINV3.DialogEventHandlers
{
   public partial class ChangeProcessDlgHandler
   {
      #region Converted method
      /// <summary>
      /// Scales a selector switch or potentiometer group as one unit: the group's box is scaled
      /// first, then every child is placed relative to it. It is called only from the GROUP case,
      /// and only while zooming.
      /// </summary>
      private void ConvertSpecialGroupComponent(GroupComponent group, IDrawScreen convertingScreen)
      {
         // Width and Height are rebuilt from the corner points before use. oldWidth and oldHeight
         // keep the unscaled group size as the reference for scaling every child.
         group.Width = Math.Abs(group.EndPoint.X - group.StartPoint.X);
         group.Height = Math.Abs(group.EndPoint.Y - group.StartPoint.Y);

         int oldWidth = group.Width;
         int oldHeight = group.Height;

         Point newPosition;
         Point newSize;

         newPosition = ConvertCoordinateAsZooming(group.StartPoint);
         newSize = ConvertCoordinate(oldWidth, oldHeight, true);

         // The new end is the converted start plus the converted size. For example, a start of
         // (200,100) and a size of (80,40) give an end of (280,140).
         Point EndPointTemp = new Point(newPosition.X + newSize.X, newPosition.Y + newSize.Y);

         // These copies let the code detect whether CheckMiniSize moved either corner.
         Point startPointWasZoomed = new Point(newPosition.X, newPosition.Y);
         Point endPointWasZoomed = new Point(EndPointTemp.X, EndPointTemp.Y);

         CheckMiniSize(newPosition, ref EndPointTemp, group);
         // Only EndPointTemp is passed by ref, so in practice this is true when CheckMiniSize
         // changed the end point. ZoomSpecialGroupComponentLength then scales in that mode for the
         // group and all of its children.
         bool isNotZoomed = ((newPosition != startPointWasZoomed) || (EndPointTemp != endPointWasZoomed));
         Point zoomStartPoint = ZoomSpecialGroupComponentLength(isNotZoomed, group.StartPoint.X, group.StartPoint.Y,
            oldWidth, oldHeight, EndPointTemp, newPosition);

         // This offset is the gap between where the scaling helper puts the group's start and
         // where the group actually starts. It is subtracted from every child so the children stay
         // aligned with the group's new position.
         Point startPointDifference = new Point(zoomStartPoint.X - newPosition.X, zoomStartPoint.Y - newPosition.Y);

         // The group box is overwritten only after the offset is taken, because the offset needs
         // the original StartPoint.
         group.StartPoint = newPosition;
         group.EndPoint = EndPointTemp;
         group.Width = Math.Abs(EndPointTemp.X - newPosition.X);
         group.Height = Math.Abs(EndPointTemp.Y - newPosition.Y);

         Point EndPointTemp02;

         // Every child must be a PartObjectComponent. For any other type the 'as' yields null and
         // reading partDataCDC throws.
         foreach (IComponent childComponent in group.ComponentList)
         {
            childComponent.Width = Math.Abs(childComponent.EndPoint.X - childComponent.StartPoint.X);
            childComponent.Height = Math.Abs(childComponent.EndPoint.Y - childComponent.StartPoint.Y);

            PartDataCDC partDataCDC = ((ShapeComponent)(childComponent as PartObjectComponent)).partDataCDC;

            // The child's start and size are scaled separately against the same group reference,
            // and the end is then the scaled start plus the scaled size.
            zoomStartPoint = ZoomSpecialGroupComponentLength(isNotZoomed, childComponent.StartPoint.X, childComponent.StartPoint.Y,
               oldWidth, oldHeight, EndPointTemp, newPosition);
            EndPointTemp02 = ZoomSpecialGroupComponentLength(isNotZoomed, childComponent.Width, childComponent.Height,
               oldWidth, oldHeight, EndPointTemp, newPosition);
            EndPointTemp02.X += zoomStartPoint.X;
            EndPointTemp02.Y += zoomStartPoint.Y;

            // The offset-corrected corners are written to the part data first and then mirrored
            // onto the component, so both hold the same box.
            partDataCDC.ptStart = new Point(zoomStartPoint.X - startPointDifference.X,
               zoomStartPoint.Y - startPointDifference.Y);
            partDataCDC.ptEnd = new Point(EndPointTemp02.X - startPointDifference.X,
               EndPointTemp02.Y - startPointDifference.Y);

            childComponent.StartPoint = partDataCDC.ptStart;
            childComponent.EndPoint = partDataCDC.ptEnd;

            // The scaled size is stored as the child's Width and Height to match its new corners.
            Point zoomedSize = ZoomSpecialGroupComponentLength(isNotZoomed, childComponent.Width, childComponent.Height, oldWidth, oldHeight,
               EndPointTemp, newPosition);
            childComponent.Width = zoomedSize.X;
            childComponent.Height = zoomedSize.Y;

            // Text is resized here because the ChangeComponents call below skips the font and
            // coordinate pass for these children.
            ConvertTextSizeForComponent(childComponent, convertingScreen);
         }

         // With isSpecialGroupComponents set to true, only the type-specific handling runs on each
         // child, and that handling can still remove children the new type does not support.
         ChangeComponents(group.ComponentList, convertingScreen, true);
      }

      /// <summary>
      /// Removes the unsupported commands from a multi button's command list and converts the rest
      /// in place. After a RemoveAt the index is decremented, so the element that shifts into that
      /// slot is still visited. For example, in [Key, Print, Goto] with Print removed at 1, the
      /// index drops to 0 and then returns to 1, which is now Goto.
      /// </summary>
      private void ConvertMultiButtonCommand(PartObjectComponent partObject, bool isZoomingConvert, IDrawScreen screen)
      {
         for (int index = 0; index < ((MultiFunctionButtonCDC)(((ShapeComponent)partObject).partDataCDC)).LstCommandType.Count; index++)
         {
            if (((MultiFunctionButtonCDC)(((ShapeComponent)partObject).partDataCDC)).LstCommandType[index] is KeyButtonCDC)
            {
               KeyButtonCDC keyButtonCDC = ((MultiFunctionButtonCDC)(((ShapeComponent)partObject).partDataCDC)).LstCommandType[index] as KeyButtonCDC;

               // For a key button that is kept, its path is converted first. If
               // UpdateDownloadKeyButton reports a change, a warning is queued with the screen
               // type and number and the component's type and ID, so the message can point to this
               // part.
               if (IsKeyButtonAvailable(keyButtonCDC))
               {
                  ConvertPathForKeyButton(keyButtonCDC);
                  if (WNVScreenEntityManager.Default.UpdateDownloadKeyButton(keyButtonCDC))
                  {
                     InfoWindowTarget info = new InfoWindowTarget();
                     info.ScreenType = screen.GetComponent().Type;
                     info.ScreenNumber = screen.GetComponent().Number;
                     info.ComponentType = ((Component)partObject).ComponentType;
                     info.ComponentID = ((Component)partObject).EntityID;

                     IError error = new WindLDR.MessageHandler.Error(string.Format(XMLResourceManager.Default.GetMLString("WNV_INFOWIN_INVALID_KEYBUTTON_DOWNLOAD_ZNX_WARNING"),
                                                        screen.GetComponent().Type, screen.GetComponent().Number, ((PartDataCDC)partObject.partDataCDC).PartName),
                                                        Severity.AlertWarning, ErrorCategory.ExceptionVariable, info);
                     CharMessageLst.Add(error);
                  }
               }
               else
               {
                  ((MultiFunctionButtonCDC)(((ShapeComponent)partObject).partDataCDC)).LstCommandType.RemoveAt(index);
                  index--;
               }
            }
            else if (((MultiFunctionButtonCDC)(((ShapeComponent)partObject).partDataCDC)).LstCommandType[index] is PrintCommandCDC)
            {
               PrintCommandCDC drawData = ((MultiFunctionButtonCDC)(((ShapeComponent)partObject).partDataCDC)).LstCommandType[index] as PrintCommandCDC;
               // The print command is checked by the same rule as a print button, because
               // IsPrintButtonEnable accepts it as a PrintButtonCDC.
               if (!IsPrintButtonEnable(drawData))
               {
                  ((MultiFunctionButtonCDC)(((ShapeComponent)partObject).partDataCDC)).LstCommandType.RemoveAt(index);
                  index--;
               }
            }
            else if (((MultiFunctionButtonCDC)(((ShapeComponent)partObject).partDataCDC)).LstCommandType[index] is GotoScreenButtonCDC)
            {
               GotoScreenButtonCDC gotoScreenButtonCDC = ((MultiFunctionButtonCDC)(((ShapeComponent)partObject).partDataCDC)).LstCommandType[index] as GotoScreenButtonCDC;
               if (!IsGotoScreenButtonAvailable(gotoScreenButtonCDC))
               {
                  ((MultiFunctionButtonCDC)(((ShapeComponent)partObject).partDataCDC)).LstCommandType.RemoveAt(index);
                  index--;
               }
               else
               {
                  // Only goto-screen commands that are kept get their target coordinates
                  // converted, and the caller's zoom flag decides how.
                  ConvertCoordinateForGotoScreenButton(gotoScreenButtonCDC, isZoomingConvert);
               }
            }
         }
      }

      /// <summary>
      /// Returns false only when the button prints to a PNG file or to USB and the current type
      /// does not allow printing. Every other mode is enabled. A null argument throws.
      /// </summary>
      private bool IsPrintButtonEnable(PrintButtonCDC printButtonCDC)
      {
         bool enable = true;
         if ((printButtonCDC.PrintMode == PrintActionMode.PNGFILE) || printButtonCDC.PrintOutputTo == PrintDevice.USB)
         {
            if (!CurrentOITypeHelper.Instance.CurrentOIType.IsPrintEnable())
            {
               enable = false;
            }
         }
         return enable;
      }

      private void ChangeComponents(List<IComponent> components, IDrawScreen convertingScreen, bool isSpecialGroupComponents = false)
      {
         // The ratios are passed on for font sizing. For example, a base width of 640 and a new
         // width of 800 give a widthRatio of 1.25. A zero base size produces infinity or NaN,
         // because double division does not throw.
         double widthRatio = (double)newScreenSizeForZoom.Width / (double)baseScreenSizeForZoom.Width;
         double heightRatio = (double)newScreenSizeForZoom.Height / (double)baseScreenSizeForZoom.Height;

         // This is declared outside the loop but is only read for alarm log, alarm list and data
         // log displays, each of which sets it first.
         int lineNumberOfDisplay = 0;
         // The diffOutlineSize and diffLineSpacing fields change only here, and only when the old
         // type supported free fonts and the current type has outline fonts. An unchanged screen
         // size clears diffOutlineSize, and a changed height sets diffLineSpacing. In every other
         // case their previous values remain.
         if (isOldSupportFreeFont && CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
         {
            if (newScreenSizeForZoom.Width == baseScreenSizeForZoom.Width && newScreenSizeForZoom.Height == baseScreenSizeForZoom.Height)
            {
               diffOutlineSize = false;
            }
            else if (newScreenSizeForZoom.Height != baseScreenSizeForZoom.Height)
            {
               diffLineSpacing = true;
            }
         }

         for (int index = 0; index < components.Count; index++)
         {
            //Convert coordinates and sized
            PartObjectComponent partObject = (components[index] as PartObjectComponent);
            Size textFontSize = new Size();
            // Groups and the children of special groups skip this pass. Groups are handled later
            // in the GROUP case.
            if (components[index].ComponentType != "GROUP" && !isSpecialGroupComponents)
            {
               // When neither the old nor the new type has outline or free fonts, only the text
               // size is scaled, and only during zooming.
               if (!isOldSupportFreeFont && !CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled())
               {
                  if (isZoomingConversion)
                  {
                     ConvertTextSizeForComponent(components[index], convertingScreen);
                  }
               }
               else if ((isOldSupportFreeFont != CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled()) || isZoomingConversion)
               {
                  // Shapes and pictures have no font to convert. Line charts take their own
                  // conversion, and only when diffOutlineSize is set.
                  if (!CDC.Helper.IsShapeOrPicture(components[index]))
                  {
                     if (components[index].ComponentType != "LINECHART")
                     {
                        if (components[index].ComponentType == "ALARMLOGDISPLAY"
                           || components[index].ComponentType == "ALARMLISTDISPLAY"
                           || components[index].ComponentType == "DATALOGDISPLAY")
                        {
                           // The line count is read before the font changes. It is applied again
                           // through SetDisplayLineHeight afterwards, and a count of zero skips
                           // that step.
                           lineNumberOfDisplay = GetLineNumberOfDisplay(components[index]);
                        }
                        // The target text size is computed while the old font info is still in
                        // place. ConvertComponentFontInfo then replaces the font info, and the
                        // size is applied last.
                        textFontSize = WNVScreenEntityManager.Default.GetComponentTextSize(components[index],
                           isOldSupportFreeFont, widthRatio, heightRatio, isZoomingConversion);
                        WNVScreenEntityManager.Default.ConvertComponentFontInfo(components[index], isOldSupportFreeFont, false);

                        ConvertComponentFontSize(components[index], textFontSize);
                        if (components[index].ComponentType == "ALARMLOGDISPLAY"
                           || components[index].ComponentType == "ALARMLISTDISPLAY"
                           || components[index].ComponentType == "DATALOGDISPLAY")
                        {
                           if (lineNumberOfDisplay > 0)
                           {
                              SetDisplayLineHeight(components[index], convertingScreen, lineNumberOfDisplay);
                           }
                        }

                        if (components[index].ComponentType == "QRCODEDISPLAY")
                        {
                           // This assumes a QRCODEDISPLAY always carries QRCodeDisplayCDC data.
                           // The margin is recalculated only when the margin option is on.
                           QRCodeDisplayCDC qrcodeCDC = ((components[index] as PartObjectComponent).partDataCDC as QRCodeDisplayCDC);
                           if (qrcodeCDC.IfUseMargin)
                           {
                              qrcodeCDC.Margin = CalaculateMinLength(qrcodeCDC.Margin);
                           }
                        }
                     }
                     else
                     {
                        if (diffOutlineSize)
                        {
                           WNVScreenEntityManager.Default.ConvertLineChartFontInfoAndSize(components[index],
                              isOldSupportFreeFont, widthRatio, heightRatio, isZoomingConversion);
                        }
                     }
                  }
               }

               if (isZoomingConversion)
               {
                  // Components without part data are converted as plain shapes, and all others are
                  // converted through their part data.
                  if ((partObject == null) || (partObject.partDataCDC == null))
                  {
                     ConvertCoordinateAndSizeForShapeComponent(components[index], convertingScreen);
                  }
                  else
                  {
                     ConvertCoordinateAndSizeForPartComponent(components[index], convertingScreen);
                  }
               }
               else if (components[index].ComponentType == "TEXTCOMPONENT" && ((TextComponent)components[index]).TextCDC.UseTextArea == eCheckState.E_UNCHECKED)
               {
                  WNVScreenEntityManager.Default.ConvertTextCoordinateUseTextAreaOFF((TextComponent)components[index]);
               }
            }

            // This runs for every entry, including groups and special-group children. The index is
            // passed by ref because this call may remove or replace the current entry.
            ConvertComponentsByComponentType(components, convertingScreen, partObject, ref index);
         }
      }

      /// <summary>
      /// Each case keeps, edits, removes or unwraps the component at indexComponentsList. After a
      /// removal the index is decremented, so the caller's increment lands on the element that
      /// moved into the slot. Types without a case are left unchanged.
      /// </summary>
      private void ConvertComponentsByComponentType(List<IComponent> components, IDrawScreen convertingScreen, PartObjectComponent partObject, ref int indexComponentsList)
      {
         switch (components[indexComponentsList].ComponentType)
         {
            case "FILL":
               // FILL components stay only when the current type supports fill, and are removed
               // otherwise.
               if (CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFill())
               {
                  break;
               }
               components.RemoveAt(indexComponentsList);
               indexComponentsList--;
               break;
            case "KEYBUTTON":
               KeyButtonCDC keyButtonCDC = ((partObject as PartObjectComponent).partDataCDC as KeyButtonCDC);
               if (IsKeyButtonAvailable(keyButtonCDC))
               {
                  ConvertPathForKeyButton(keyButtonCDC);
                  // Key button names are converted only when the Linux-series status differs
                  // between the old and new types.
                  if (isOldLinuxOIType != CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                  {
                     ConvertKeyButtonInvalidName(convertingScreen, keyButtonCDC, components[indexComponentsList].EntityID);
                  }
                  if (WNVScreenEntityManager.Default.UpdateDownloadKeyButton(keyButtonCDC))
                  {
                     InfoWindowTarget info = new InfoWindowTarget();
                     info.ScreenType = convertingScreen.GetComponent().Type;
                     info.ScreenNumber = convertingScreen.GetComponent().Number;
                     info.ComponentType = "KEYBUTTON";
                     info.ComponentID = components[indexComponentsList].EntityID;
                     IError error = new WindLDR.MessageHandler.Error(string.Format(XMLResourceManager.Default.GetMLString("WNV_INFOWIN_INVALID_KEYBUTTON_DOWNLOAD_ZNX_WARNING"),
                                                        convertingScreen.GetComponent().Type, convertingScreen.GetComponent().Number, keyButtonCDC.PartName),
                                                        Severity.AlertWarning, ErrorCategory.ExceptionVariable, info);
                     CharMessageLst.Add(error);
                  }
               }
               else
               {
                  components.Remove(components[indexComponentsList]);
                  indexComponentsList--;
               }
               break;
            case "PRINTCOMMAND":
            case "PRINTBUTTON":
               // Print commands and print buttons share the same capability check.
               PrintButtonCDC printButtonCDC = (partObject as PartObjectComponent).partDataCDC as PrintButtonCDC;

               if (!IsPrintButtonEnable(printButtonCDC))
               {
                  components.Remove(components[indexComponentsList]);
                  indexComponentsList--;
               }
               break;
            case "MULTICOMMAND":
            case "MULTIBUTTON":
               // Only the inner command list is edited. The multi button itself stays even if all
               // of its commands are removed.
               ConvertMultiButtonCommand(partObject, isZoomingConversion, convertingScreen);
               break;
            case "GOTOSCREENBUTTON":
            case "GOTOSCREENCOMMAND":
               GotoScreenButtonCDC gotoScreenButtonCDC = (partObject as PartObjectComponent).partDataCDC as GotoScreenButtonCDC;
               if (!IsGotoScreenButtonAvailable(gotoScreenButtonCDC))
               {
                  components.Remove(components[indexComponentsList]);
                  indexComponentsList--;
               }
               else
               {
                  ConvertCoordinateForGotoScreenButton(gotoScreenButtonCDC, isZoomingConversion);
               }
               break;
            case "NUMERICALINPUT":
               NumericalInputCDC numericalInputCDC = ((partObject as PartObjectComponent).partDataCDC as NumericalInputCDC);
               // The keypad coordinates stored in the part data are converted separately from the
               // component box, and the cast to short truncates values outside the short range.
               Point newPosition = ConvertCoordinate(numericalInputCDC.CoordX, numericalInputCDC.CoordY, isZoomingConversion);
               numericalInputCDC.CoordX = (short)newPosition.X;
               numericalInputCDC.CoordY = (short)newPosition.Y; //don't convert for size because It always at 640 x 480
               break;
            case "CHARACTERINPUT":
               CharacterInputCDC characterInputCDC = ((partObject as PartObjectComponent).partDataCDC as CharacterInputCDC);
               newPosition = ConvertCoordinate(characterInputCDC.CoordX, characterInputCDC.CoordY, isZoomingConversion);
               characterInputCDC.CoordX = (short)newPosition.X;
               characterInputCDC.CoordY = (short)newPosition.Y; //don't convert for size because It always at 640 x 480
               // A character input is removed only when the old type had a hiragana keyboard, the
               // new type does not, and its keypad is placed as a hiragana keyboard.
               if (isOldSupportHiragana && !CurrentOITypeHelper.Instance.CurrentOIType.IsHiraganaKeyBoardEnabled()
                  && characterInputCDC.StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.HIRAGANA_KEYBOARD)
               {
                  components.Remove(components[indexComponentsList]);
                  indexComponentsList--;
               }
               break;
            case "PICTUREDISPLAY":
               ResetCenterPointOfPictureDisplay(components[indexComponentsList]);
               break;
            case "ALARMLISTDISPLAY":
               AlarmListDisplayCDC alarmListDisplayCDC = ((partObject as PartObjectComponent).partDataCDC as AlarmListDisplayCDC);
               // The alarm list coordinates are ints, so no narrowing cast is needed here, unlike
               // the alarm log.
               newPosition = ConvertCoordinate(alarmListDisplayCDC.CordinateX, alarmListDisplayCDC.CordinateY, isZoomingConversion);
               alarmListDisplayCDC.CordinateX = newPosition.X;
               alarmListDisplayCDC.CordinateY = newPosition.Y;
               break;
            case "ALARMLOGDISPLAY":
               AlarmLogDisplayCDC alarmLogDisplayCDC = ((partObject as PartObjectComponent).partDataCDC as AlarmLogDisplayCDC);
               newPosition = ConvertCoordinate(alarmLogDisplayCDC.CoordinateX, alarmLogDisplayCDC.CoordinateY, isZoomingConversion);
               alarmLogDisplayCDC.CoordinateX = (short)newPosition.X;
               alarmLogDisplayCDC.CoordinateY = (short)newPosition.Y;
               if (alarmLogDisplayCDC.StartLineNo > DataStorageAreaManagementValues.Instance.MaxLimitAlarmLog)
               {
                  alarmLogDisplayCDC.StartLineNo = 1; //set default
               }
               break;
            case "VIDEODISPLAY":
               VideoDisplayCDC videoDisplayCDC = ((partObject as PartObjectComponent).partDataCDC as VideoDisplayCDC);
               // Video displays are removed when multimedia is off. Otherwise, if the old type had
               // audio input, a conditional playback from the built-in camera with audio is
               // switched to no audio.
               if (!CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
               {
                  components.RemoveAt(indexComponentsList);
                  indexComponentsList--;
               }
               else if ((isOldAudioInputEnabled) && (videoDisplayCDC != null) && (videoDisplayCDC.PlayMode == PlayMode.OnCondition)
                           && (videoDisplayCDC.DisplayInput == DisplayInput.InputWithBuiltInCameraAndAudio))
               {
                  videoDisplayCDC.NoAudio = eCheckState.E_CHECKED;
               }
               break;
            case "QRCODEDISPLAY":
               if (!CurrentOITypeHelper.Instance.CurrentOIType.IsQRCodeDisplayEnabled())
               {
                  components.RemoveAt(indexComponentsList);
                  indexComponentsList--;
               }
               break;
            case "GROUP":
               GroupComponent group = components[indexComponentsList] as GroupComponent;
               // A special group whose kind the new type does not support is removed as a whole.
               if ((!CurrentOITypeHelper.Instance.CurrentOIType.IsSupportSelectorSwitch() && group.SpecialGroupComponentType == "SELECTORSWITCH") ||
                  (!CurrentOITypeHelper.Instance.CurrentOIType.IsSupportPotentiometer() && group.SpecialGroupComponentType == "POTENTIOMETER"))
               {
                  components.RemoveAt(indexComponentsList);
                  indexComponentsList--;
               }
               else
               {
                  // A special group that is being zoomed is scaled as a unit. All other groups
                  // recurse, which may drop some of their children, and their bounding box is
                  // rebuilt when zooming or when a text child may have moved.
                  if (isZoomingConversion
                     && (group.SpecialGroupComponentType == "SELECTORSWITCH" || group.SpecialGroupComponentType == "POTENTIOMETER"))
                  {
                     ConvertSpecialGroupComponent(group, convertingScreen);
                  }
                  else
                  {
                     ChangeComponents(group.ComponentList, convertingScreen);

                     if (isZoomingConversion)
                     {
                        UpdateGroupSizeCoordinate(group);
                     }
                     else
                     {
                        bool hasTextComponent = group.ComponentList.Any(c => (c.ComponentType == "TEXTCOMPONENT"));
                        if (hasTextComponent)
                        {
                           UpdateGroupSizeCoordinate(group);
                        }
                     }
                  }

                  // A group left with one child is replaced by that child. Insert pushes the group
                  // to index+1, where it is removed, and the index stays the same, so the child is
                  // not converted a second time. A group left empty is removed.
                  if (group.ComponentList.Count == 1)
                  {
                     components.Insert(indexComponentsList, group.ComponentList[0]);
                     components.RemoveAt(indexComponentsList + 1);
                  }
                  else if (group.ComponentList.Count == 0)
                  {
                     components.RemoveAt(indexComponentsList);
                     indexComponentsList--;
                  }
               }
               break;
         }
      }

      /// <summary>
      /// Sets the group's box to the smallest start and largest end among its children, which
      /// assumes each StartPoint is a child's top-left corner. For example, (10,20)-(50,40) and
      /// (30,5)-(90,30) give (10,5)-(90,40), with a width of 80 and a height of 35. An empty list
      /// would leave the start at int.MaxValue and the end at int.MinValue.
      /// </summary>
      private void UpdateGroupSizeCoordinate(GroupComponent group)
      {
         int minX = int.MaxValue;
         int maxX = int.MinValue;
         int minY = int.MaxValue;
         int maxY = int.MinValue;

         foreach (var component in group.ComponentList)
         {
            minX = minX < component.StartPoint.X ? minX : component.StartPoint.X;
            maxX = maxX > component.EndPoint.X ? maxX : component.EndPoint.X;
            minY = minY < component.StartPoint.Y ? minY : component.StartPoint.Y;
            maxY = maxY > component.EndPoint.Y ? maxY : component.EndPoint.Y;
         }

         group.StartPoint = new Point(minX, minY);
         group.EndPoint = new Point(maxX, maxY);
         group.Width = group.EndPoint.X - group.StartPoint.X;
         group.Height = group.EndPoint.Y - group.StartPoint.Y;
      }
      #endregion

      #region For convert v2f
      /// <summary>
      /// The flag is only ever set to true and the loop does not stop early, so one matching driver
      /// is enough. The match needs the protocol to equal PROTOCOL_LNT and the maker looked up from
      /// that protocol to equal MFC_AB. The ref parameter is read but never reassigned.
      /// </summary>
      private void ChangeV2FForOITypeChange(ref ProjectSettingCDC projectSettingCDC)
      {
         bool isConversionTagFile = false;
         // allen bradley
         foreach (CommunicationDriverCDC item in projectSettingCDC.LstCommunicationDriver)
         {
            if ((PROTOCOL_LNT.Equals(item.Protocol))
               && (MFC_AB.Equals(ConfigurationDataBase.Default.OItypeData.QueryMfrFromID(
               (int)ConfigurationDataBase.Default.OItypeData.QueryDriverPCMakerCode(item.Protocol)))))
            {
               isConversionTagFile = true;
            }
         }
         if (!isConversionTagFile)
         {
            // The path is the temporary folder plus a separator, the new project name without its
            // extension, a dot, and the extension queried from the project data. The same pattern
            // is used by the deletions below.
            string tagFilePath = GlobalFunctions.AppendDirectorySeparator(WNVManager.Default.TemporaryFolderPath)
               + Path.GetFileNameWithoutExtension(WNVManager.Default.NewProjectName)
               + "." + ConfigurationDataBase.Default.ProjectData.QueryABTagFileExtn();
            if (File.Exists(tagFilePath))
            {
               File.Delete(tagFilePath);
            }
         }
      }

      private void ChangeX2FForOITypeChange()
      {
         // When multimedia is not available, the project's movie and video file is deleted.
         // Otherwise the existing multimedia settings are adapted instead.
         if (!CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
         {
            string path = GlobalFunctions.AppendDirectorySeparator(WNVManager.Default.TemporaryFolderPath)
               + Path.GetFileNameWithoutExtension(WNVManager.Default.NewProjectName)
               + "." + ConfigurationDataBase.Default.ProjectData.QueryMovieAndVideoFileExtn();
            if (File.Exists(path))
            {
               File.Delete(path);
            }
         }
         else
         {
            MultimediaSettingsCDC multimediaCDC = WNVManager.Default.MultimediaCDC;
            // When the old type had audio input and event recording is on, recording is limited to
            // events only.
            if ((isOldAudioInputEnabled) && (multimediaCDC.UseEventRecording == eCheckState.E_CHECKED))
            {
               multimediaCDC.RecTarget = RecordingTarget.EventOnly;
            }
            for (int cnt = 0; cnt < multimediaCDC.FilePathList.Count; cnt++)
            {
               // LastIndexOf is case-sensitive, so ".MP4" is not matched. Everything from the last
               // ".mp4" onwards is replaced: "clip.mp4" becomes "clip.avi", and "a.mp4.bak"
               // becomes "a.avi".
               int index = multimediaCDC.FilePathList[cnt].LastIndexOf(".mp4");
               if (index >= 0)
               {
                  multimediaCDC.FilePathList[cnt] = multimediaCDC.FilePathList[cnt].Substring(0, index) + ".avi";
               }
            }
         }
      }

      private void ChangeU2FForOITypeChange()
      {
         // When the current type has no sound files, the project's sound data file is deleted from
         // the temporary folder.
         if (!CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
         {
            string path = GlobalFunctions.AppendDirectorySeparator(WNVManager.Default.TemporaryFolderPath)
               + Path.GetFileNameWithoutExtension(WNVManager.Default.NewProjectName)
               + "." + ConfigurationDataBase.Default.ProjectData.QuerySoundDataFileExtn();
            if (File.Exists(path))
            {
               File.Delete(path);
            }
         }
      }
      #endregion
   }
}
