/*
 * Copies the components selected on the active screen into the part library's custom screen when
 * the mouse is released, and checks whether library components may be placed on the current panel
 * type. The mouse-up handler clones the selection and works out where the drop lands in unzoomed
 * library pixels. It then moves each clone with the offset helpers and uses the clamping helper to
 * pull it back inside the library area. Finally it registers each clone, and the pictures, texts
 * and scripts it uses, with the library. The recursive walkers for group type, NMF picture use,
 * first-save flag and part properties all handle a GroupComponent by descending into its
 * ComponentList. The NMF helpers pair up: one reports whether the NMF pictures a paste uses need
 * text or fill conversion, and the other converts them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.FontManager;
using WindOINV3.Global;
using WindOINV3.PictureManager;
using System.Diagnostics;
using WindOINV3.Serialization;
using System.ServiceModel.Description;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV4.TagManager;
using WindOINV4.MonitorManager;
using System.Linq;
using System.Data;
using WindOINV3.TriggerConditionManager;
using WindOINV4.CommonDialog;
using WindOINV4.NV4Converter;
using CommonInterfaces;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Handles the drop of the active screen's selection onto the part library screen.
        /// mouseStart is the point in the source screen where the drag began, in the same
        /// coordinates as the components' StartPoint. isRightClickAdd switches to the cascaded
        /// placement further down.
        /// </summary>
        private void OnMouseUp_NVScreenCopyToPartLib( System.Drawing.Point mouseStart, bool isRightClickAdd = false )
        {
            // Any exception is written to the error log and swallowed. An exception inside the
            // per-component loop leaves the clones already added in the library and the source
            // selection untouched.
            try
            {
                // Nothing happens unless the library is in Edit state and
                // CheckObjectCanAddToLib_ByObjAndTextIDNumber returns true; the second test runs
                // only when the first holds.
                if ( WindOINV3.Windows.PartLibraryManager.Default.CurrentLibState ==
                    PartLibState.Edit && CheckObjectCanAddToLib_ByObjAndTextIDNumber( WindOINV3.Windows.PartLibraryManager.Default ) )
                {
                    List<int> selectedScriptList;
                    List<int> selectedTextIdList;
                    List<uint> selectedPicIdList;
                    IComponent comp = null;
                    var selectedComponents = new List<IComponent>();
                    // The drop point is read from the live cursor rather than from an event
                    // argument, and converted to the library screen's client coordinates.
                    var mousePositionBeforeUp =
                        WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.PointToClient(Cursor.Position);
                    
                    // Adding the scroll offsets turns the visible client point into a point on the
                    // whole scrolled surface.
                    mousePositionBeforeUp = new System.Drawing.Point(mousePositionBeforeUp.X + WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.HorizontalScroll.Value, mousePositionBeforeUp.Y + WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.VerticalScroll.Value);
                    // Dividing by ScaleZoom removes the zoom, so the point is in the same unzoomed
                    // pixels as component coordinates. Convert.ToInt16 throws OverflowException
                    // for a result outside the Int16 range, which the catch below logs.
                    var xpixel = Convert.ToInt16(mousePositionBeforeUp.X/ WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.ScaleZoom);
                    var ypixel = Convert.ToInt16( mousePositionBeforeUp.Y/ WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.ScaleZoom);
                    mousePositionBeforeUp = new System.Drawing.Point(xpixel,
                        ypixel);
                    // Rebuilds the library screen's type-to-entity-ID table before any clone is
                    // added.
                    UpdateEntityIDForPartLib(WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.DrawObject);

                    // Clones every selected component, so the moves and property changes below act
                    // on the objects Clone returns.
                    for (int i = 0;
                        i <
                        WNVManager.Default.ActiveScreen.SelectedComponents.List.Count;
                        i++)
                    {
                        comp =
                            WNVManager.Default.ActiveScreen.SelectedComponents.List
                                [i].GetComponent().Clone() as IComponent;
                        selectedComponents.Add(comp);
                    }
                    // Bounding rectangle of all clones, still in source coordinates; the drop
                    // offsets below are computed against it so the whole selection moves as one
                    // block.
                    System.Drawing.Rectangle selectedComponentsRect =
                        GetComponentListRect(selectedComponents);

                    if (!isRightClickAdd)
                    {
                        // diff is how far the drag start lay from the block's top-left corner, so
                        // the drop point minus diff is where the block's top-left will land.
                        // Example: a block at X 100 with width 200 and a drag start at X 150 gives
                        // diff.Width 50.
                        System.Drawing.Size diff = new System.Drawing.Size( mouseStart.X - selectedComponentsRect.X, mouseStart.Y - selectedComponentsRect.Y);
                        //The right bottom range is out of grid area
                        if (mousePositionBeforeUp.X + selectedComponentsRect.Width - diff.Width > 2048)
                        {
                            // Pins the drop so the block's right edge lands exactly on X 2048:
                            // with the drag start moved to the block's right edge, the offset is
                            // 2048 minus that edge. Continuing the example, a drop at X 1950 gives
                            // 1950 + 200 - 50 = 2100. The offset then becomes 2048 - 300 = 1748,
                            // and the block spans 1848 to 2048.
                            mousePositionBeforeUp.X = 2048;
                            mouseStart.X = selectedComponentsRect.Width + selectedComponentsRect.X;
                        }
                        if (mousePositionBeforeUp.Y + selectedComponentsRect.Height - diff.Height + 16 > 1536)
                        {
                            // Same for Y, but with 16 held back: the drag start becomes the
                            // block's bottom plus 16, so the block's bottom lands at 1536 - 16 =
                            // 1520, the height the per-clone clamp uses later.
                            mousePositionBeforeUp.Y = 1536;
                            mouseStart.Y = selectedComponentsRect.Height + selectedComponentsRect.Y + 16;
                        }
                        //The left top range is out of grid area
                        diff = new System.Drawing.Size(mouseStart.X - selectedComponentsRect.X, mouseStart.Y - selectedComponentsRect.Y);
                        // diff was recomputed first because the right and bottom adjustments may
                        // have moved mouseStart. With the block at X 100, a drag start at 150 and
                        // a drop at X 30, 30 - 50 is below 0. The drag start becomes 100 and the
                        // drop 0, giving offset -100 and a block starting at X 0.
                        if (mousePositionBeforeUp.X - diff.Width < 0)
                        {
                            mouseStart.X = mouseStart.X - diff.Width;
                            mousePositionBeforeUp.X = 0;
                        }
                        // The top edge is pinned to Y 0 in the same way.
                        if (mousePositionBeforeUp.Y - diff.Height < 0)
                        {
                            mouseStart.Y = mouseStart.Y - diff.Height;
                            mousePositionBeforeUp.Y = 0;
                        }
                    }
                    // Both run over the whole clone list before any clone is placed or added.
                    RegisterTriggerConditionAsNew_NVToLib(selectedComponents);
                    ReplaceDRAVEVIOAndABTag_NVToLib(selectedComponents);
                    for (int i = 0; i < selectedComponents.Count; i++)
                    {
                        comp = selectedComponents[i];
                        selectedScriptList = new List<int>();
                        // The script, text and picture IDs are gathered from each clone before it
                        // is moved and changed. They are used after the clone is added, to copy
                        // those resources into the library.
                        selectedScriptList = GetUsingScriptId(comp, selectedScriptList);

                        selectedTextIdList = new List<int>();
                        selectedTextIdList = GetUsingTextID(comp, selectedTextIdList);

                        selectedPicIdList = new List<uint>();
                        selectedPicIdList = GetUsingPictureId(comp, selectedPicIdList);
                        if (isRightClickAdd)
                        {
                            // mouseStart is set to the clone's own StartPoint, so the offset is
                            // (20i, 20i) minus that start and each clone's start lands on a
                            // cascade point 20 pixels further down and right per index; the third
                            // clone (i 2) starts at (40, 40).
                            mousePositionBeforeUp = new System.Drawing.Point(20 * i, 20 * i);
                            mouseStart = comp.StartPoint;
                        }
                        // The offset is the drop point minus the drag start, applied to every
                        // stored point of the clone.
                        UpdateComponentLocationToOtherScreen(ref comp, mousePositionBeforeUp, mouseStart);
                        // Then pulls a clone whose right or bottom edge overflows back inside 2048
                        // by 1520, without moving its start below 0.
                        UpdateComponentLocationBackToScreen(ref comp, new System.Drawing.Size(2048, 1520));
                        // Applies the library-side property settings to the clone and, for a
                        // group, to each of its members.
                        UpdatePropertiesForPartObjectToLibrary(comp,
                            WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.DrawObject);
                        // Marks every part object within the clone, at any group depth, for its
                        // first save to the library.
                        SetPartLibObjectFirstSaveFlag(comp);
                        // The loop index i is passed with the clone to the add-and-rename call.
                        WindOINV3.Windows.PartLibraryManager.Default.AddComponentToCurrentLibAndRename(comp, i);
                        // Each resource copy is skipped when the clone uses none of that kind.
                        if (selectedPicIdList.Count > 0)
                        {
                            WindOINV3.Windows.PartLibraryManager.Default.AddPictureToLibrary(selectedPicIdList, comp);
                        }
                        if (selectedTextIdList.Count > 0)
                        {
                            WindOINV3.Windows.PartLibraryManager.Default.AddTextMessageToLibrary(selectedTextIdList, comp);
                        }
                        if (selectedScriptList.Count > 0)
                        {
                            WindOINV3.Windows.PartLibraryManager.Default.AddScripToLibrary(selectedScriptList, comp);
                        }

                    }
                    // After all clones are in, every component on the library screen is
                    // deselected; the draw object is then rebuilt from the screen component's
                    // list, refreshed, flagged as needing a save and focused.
                    foreach (IDrawComponent drawComponent in WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.DrawObject.Components.List)
                    {
                        ((DrawComponent)drawComponent).SetSelected(false);
                    }
                    // The as-cast yields null if the library draw object's component is not a
                    // ScreenPropertyComponent, and the next line then throws
                    // NullReferenceException, which the catch logs.
                    var screenComponent = WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.DrawObject.GetComponent() as ScreenPropertyComponent;
                    WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.DrawObject.Update(screenComponent.ComponentList);
                    WindOINV3.Windows.PartLibraryManager.Default.RefreshCustomLibScreenWithOnOffState();
                    WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.DrawObject.IsNeedSavePardLib = true;
                    WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.Focus();
                    // With exactly one source component selected, comp here is the last and only
                    // clone from the loop.
                    if (WNVManager.Default.ActiveScreen.SelectedComponents.List.Count == 1)
                    {
                        WindOINV3.Windows.PartLibraryManager.Default.AddTextBoxToPartLibForObject(comp, false);
                    }
                    // In a drag, each source component gets Move(-1, -1) and is deselected, and
                    // the active screen's selection is emptied; in right-click mode the source
                    // selection stays.
                    if (!isRightClickAdd)
                    {
                        foreach (IDrawComponent drawComponent in WNVManager.Default.ActiveScreen.SelectedComponents.List)
                        {
                            drawComponent.Move(new System.Drawing.Point(-1, -1));
                            drawComponent.SetSelected(false);
                        }
                        WNVManager.Default.ActiveScreen.SelectedComponents.Clear();
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Gives keyboard focus to the active screen's drawing surface; any exception, for example
        /// from a null active screen, is logged and swallowed.
        /// </summary>
        private void FocusActiveScreen()
        {
            try
            {
                WNVManager.Default.ActiveScreen.DrawSite.Focus();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Walks groups at any depth; only PartObjectComponent leaves get the flag, and other leaf
        /// kinds are left unchanged.
        /// </summary>
        private void SetPartLibObjectFirstSaveFlag(IComponent component)
        {
            if (component is GroupComponent)
            {
                foreach (IComponent subComponent in (component as GroupComponent).ComponentList)
                {
                    SetPartLibObjectFirstSaveFlag(subComponent);
                }
            }
            else if (component is PartObjectComponent)
            {
                (component as PartObjectComponent).partDataCDC.IsPartLibFirstSave = true;
            }
        }

        /// <summary>
        /// Clears the screen's type-to-entity-ID table and refills it with one entry per name in
        /// ComponentTypeNames.CompNameArr. Each value comes from the screen property component's
        /// first-or-next part button ID for that name.
        /// </summary>
        private void UpdateEntityIDForPartLib(DrawScreen drawScreen)
        {
            drawScreen.ComponentTypeToEntityId.Clear();
            foreach (var item in ComponentTypeNames.CompNameArr)
            {
                int tmpID = ((ScreenPropertyComponent)drawScreen.GetComponent()).GetFirstOrNextPartButtonID(item);
                drawScreen.ComponentTypeToEntityId.Add(item,tmpID);
            }
        }

        /// <summary>
        /// Calls SetCommonPropertiesForPartObjects with the same arguments on the group itself and
        /// then on each member, recursing into nested groups, so each parent is updated before its
        /// children.
        /// </summary>
        private void UpdatePropertiesForPartObjectToLibrary(IComponent component, DrawScreen drawScreen)
        {
            if (component is GroupComponent)
            {
                SetCommonPropertiesForPartObjects(component, component, true, false, false, drawScreen, true);
                foreach (IComponent subComponent in (component as GroupComponent).ComponentList)
                {
                    UpdatePropertiesForPartObjectToLibrary(subComponent, drawScreen);
                }
            }
            else 
            {
                SetCommonPropertiesForPartObjects(component, component, true, false, false, drawScreen, true);
            }
        }

        /// <summary>
        /// True unless the list mixes part objects with other components somewhere in its tree.
        /// </summary>
        private bool IsNotGroupMixed(List<IComponent> compList)
        {
            return GetSelectedGroupType(compList) != GroupComponentType.Mixed;
        }

        /// <summary>
        /// Check for copying into the library: fails in read-only mode, and fails for any group, at
        /// any depth, whose members are mixed. Non-group items always pass, and an empty list
        /// passes.
        /// </summary>
        private bool CanAddComponents_NVToLib( List<IComponent> compList )
        {
            bool success = true;
            if ( WindOINV3.Windows.PartLibraryManager.Default.IsReadOnlyMode )
            {
                return false;
            }
            foreach ( var item in compList )
            {
                if ( item is GroupComponent )
                {
                    if ( IsNotGroupMixed( ( item as GroupComponent ).ComponentList ) )
                    {
                        success = CanAddComponents_NVToLib( ( item as GroupComponent ).ComponentList );
                        if ( !success )
                        {
                            return success;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return success;
        }
        
        /// <summary>
        /// Checks each component taken from the library against the current panel type. Each branch
        /// either continues to the next component or returns false at once. Only groups that pass
        /// and component types matched by no branch reach the fill check at the end. An empty list
        /// returns true.
        /// </summary>
        public bool CanAddComponents_LibToNV(List<IComponent> compList)
        {
            bool success = true;
            for ( int i = 0 ; i < compList.Count ; i++ )
            {
                // A mixed group fails; otherwise its members are checked by the same rules.
                if ( compList[i].ComponentType == ComponentTypeNames.GROUP )
                {
                    if ( IsNotGroupMixed( ( compList[i] as GroupComponent ).ComponentList ) )
                    {
                        success = CanAddComponents_LibToNV( ( compList[i] as GroupComponent ).ComponentList );
                        if ( !success )
                        {
                            return success;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else if ( compList[i].ComponentType == ComponentTypeNames.SELECTORSWITCH )
                {
                    if ( CurrentOITypeHelper.Instance.CurrentOIType.IsSupportSelectorSwitch() )
                        continue;
                    else
                        return false;
                }
                else if ( compList[i].ComponentType == ComponentTypeNames.POTENTIOMETER )
                {
                    if ( CurrentOITypeHelper.Instance.CurrentOIType.IsSupportPotentiometer() )
                        continue;
                    else
                        return false;
                }
                else if ( compList[i].ComponentType == ComponentTypeNames.VIDEODISPLAY )
                {
                    if ( CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable() )
                        continue;
                    else
                        return false;
                }
                else if ( compList[ i ].ComponentType == ComponentTypeNames.GOTOSCREENBUTTON || compList[ i ].ComponentType == ComponentTypeNames.GOTOSCREENCOMMAND )
                {
                    // The cast assumes both goto-screen types carry GotoScreenButtonCDC data; the
                    // play-movie and rotate-picture commands are allowed only on a panel with
                    // multimedia.
                    eScreenCommand command = ( ( GotoScreenButtonCDC ) ( ( PartObjectComponent ) compList[ i ] ).partDataCDC ).ScreenCommand;
                    if ( CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable() 
                        || !( command == eScreenCommand.SCR_PLAYMOVIE || command == eScreenCommand.SCR_ROTATEPICTURE ))
                        continue;
                    else
                        return false;
                }
                else if ( compList[ i ].ComponentType == ComponentTypeNames.KEYBUTTON )
                {
                    // The key code is tested against two sets: 33440–33521, 65488–65491 and the
                    // three listed codes need the hiragana keyboard, and 65024–65061 needs
                    // multimedia. For example, code 65030 on a panel with hiragana but no
                    // multimedia passes the first test and then returns false.
                    KeyButtonCDC keyButtonCDC = ( KeyButtonCDC ) ( ( PartObjectComponent ) compList[ i ] ).partDataCDC;
                    if ( !CurrentOITypeHelper.Instance.CurrentOIType.IsHiraganaKeyBoardEnabled() 
                        && ( ( keyButtonCDC.KeyCode >= 33440 && keyButtonCDC.KeyCode <= 33521 ) || ( keyButtonCDC.KeyCode >= 65488 && keyButtonCDC.KeyCode <= 65491 ) ||
                                (new List<int> { 33089, 33090, 33115 }).Any(code => code == keyButtonCDC.KeyCode) ) )
                    {
                        return false;
                    }
                    else if( CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable() 
                        || !( keyButtonCDC.KeyCode >= 65024 && keyButtonCDC.KeyCode <= 65061 ) )
                        continue;
                    else
                        return false;
                }
                else if (compList[i].ComponentType == ComponentTypeNames.CHARACTERINPUT)
                {
                    // A character input passes if the panel has the hiragana keyboard, or if its
                    // keypad location type is anything but HRK_KEYPAD_FORMAT_LOCATION_NONE.
                    CharacterInputCDC cdc = (CharacterInputCDC)((PartObjectComponent)compList[i]).partDataCDC;
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsHiraganaKeyBoardEnabled() || cdc.StNumericalCharacterInputFormatPageStruct.eLocationType != eKeyPadLocationType.HRK_KEYPAD_FORMAT_LOCATION_NONE)
                        continue;
                    else
                        return false;
                }
                else if ( compList[ i ].ComponentType == ComponentTypeNames.MULTIBUTTON || compList[ i ].ComponentType == ComponentTypeNames.MULTICOMMAND )
                {
                    //Screen Button
                    foreach ( GotoScreenButtonCDC tempCDC in ( ( MultiFunctionButtonCDC ) ( ( PartObjectComponent ) compList[ i ] ).partDataCDC ).LstCommandType.Where( s => s.EntityType == eEntityType.E_GOTOSCREENBUTTON || s.EntityType == eEntityType.E_GOTOSCREENCOMMAND ).ToList() )
                    {
                        // Each goto-screen sub-command of a multi-function button follows the
                        // single goto-screen rule; the foreach casts entries of both goto-screen
                        // entity types to GotoScreenButtonCDC.
                        eScreenCommand command = tempCDC.ScreenCommand;
                        if ( !CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable() )
                        {
                            if ( command == eScreenCommand.SCR_PLAYMOVIE || command == eScreenCommand.SCR_ROTATEPICTURE )
                            {
                                return false;
                            }
                        }
                    }
                    //Key button
                    foreach ( KeyButtonCDC tempCDC in ( ( MultiFunctionButtonCDC ) ( ( PartObjectComponent ) compList[ i ] ).partDataCDC ).LstCommandType.Where( s => s.EntityType == eEntityType.E_KEYBUTTON ).ToList() )
                    {
                        // Each key sub-command follows the same two range rules as a single key
                        // button, with both tests run for every sub-command.
                        if ( !CurrentOITypeHelper.Instance.CurrentOIType.IsHiraganaKeyBoardEnabled() )
                        {
                            if ( ( tempCDC.KeyCode >= 33440 && tempCDC.KeyCode <= 33521 ) || ( tempCDC.KeyCode >= 65488 && tempCDC.KeyCode <= 65491 ) ||
                                (new List<int> { 33089, 33090, 33115 }).Any(code => code == tempCDC.KeyCode) )
                            {
                                return false;
                            }
                        }
                        if ( !CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable()
                            && ( tempCDC.KeyCode >= 65024 && tempCDC.KeyCode <= 65061 ) )
                        {
                            return false;
                        }
                    }
                    // A multi-function button whose sub-commands all pass skips the fill check.
                    continue;
                }
                else if ( compList[ i ].ComponentType == ComponentTypeNames.QRCODEDISPLAY )
                {
                    // A QR code display needs QR code display support on the panel.
                    if(CurrentOITypeHelper.Instance.CurrentOIType.IsQRCodeDisplayEnabled())
                        continue;
                    return false;
                }

                // On a panel without fill support, a FillComponent stops the scan and the method
                // returns false.
                if (success && !CurrentOITypeHelper.Instance.CurrentOIType.IsSupportFill())
                {
                    success = !(compList[i] is FillComponent);
                    if (!success)
                        break;
                }
            }
            return success;
        }

        /// <summary>
        /// Reports whether the component refers, by picture ID, to an NMF picture in the given
        /// pool; an ID missing from the pool counts as not NMF. Groups are not handled here; the
        /// list version descends into them.
        /// </summary>
        private bool IsComponentUsedNMFFile(IComponent comp, SortedDictionary<int, PictureCDC> picPool)
        {
            bool usesNmfFile = false;
            PictureCDC picCDC;
            if (comp is PartObjectComponent)
            {
                PartDataCDC dataCDC = (comp as PartObjectComponent).partDataCDC;
                // The picture display and QR branches come before the ON/OFF image test, so those
                // two data kinds are checked only by their own IDs.
                if (dataCDC is PictureDisplayCDC)
                {
                    List<ushort> IDs = (dataCDC as PictureDisplayCDC).SettingsPictureIDList;
                    // Stops at the first listed ID that is an NMF picture.
                    foreach (ushort item in IDs)
                    {
                        if (picPool.TryGetValue((int)item, out picCDC) && picCDC.PictureFileType == ePictureFileType.E_NMF)
                        {
                            usesNmfFile = true;
                            break;
                        }
                    }
                }
                else if (dataCDC is QRCodeDisplayCDC)
                {
                    QRCodeDisplayCDC tempCDC = dataCDC as QRCodeDisplayCDC;
                    uint id= tempCDC.IconImageID;
                    if (picPool.TryGetValue((int)id, out picCDC) && picCDC.PictureFileType == ePictureFileType.E_NMF)
                    {
                        usesNmfFile = true;
                    }
                }
                else if (dataCDC.ImageType == eImageType.IMAGE_ONOFF_FORMING)
                {
                    if (picPool.TryGetValue((int)dataCDC.ONImageID, out picCDC) && picCDC.PictureFileType == ePictureFileType.E_NMF)
                    {
                        usesNmfFile = true;
                    }
                    if (picPool.TryGetValue((int)dataCDC.OFFImageID, out picCDC) && picCDC.PictureFileType == ePictureFileType.E_NMF)
                    {
                        usesNmfFile = true;
                    }
                }
            }
            else if (comp is PictureComponent)
            {
                // Picture components are checked by their bitmap's picture ID.
                PDBitmapCDC pdbcdc = (comp as PictureComponent).PDBitmapCDC;
                if (picPool.TryGetValue((int)(ushort)pdbcdc.PictureID, out picCDC) && picCDC.PictureFileType == ePictureFileType.E_NMF)
                {
                    usesNmfFile = true;
                }
            }
            return usesNmfFile;
        }

        /// <summary>
        /// True if a component of the list, or of a group in it, uses a picture of the pool that is
        /// an NMF file.
        /// </summary>
        private bool IsComponentListUsedNMFFile(List<IComponent> componentList, SortedDictionary<int, PictureCDC> picPool)
        {
            // Any stops at the first match, so an empty list or empty group yields false; nested
            // groups are searched at any depth.
            return componentList.Any(comp => comp is GroupComponent
                ? IsComponentListUsedNMFFile((comp as GroupComponent).ComponentList, picPool)
                : IsComponentUsedNMFFile(comp, picPool));
        }

        /// <summary>
        /// Checks the part library's NMF pictures that the pasted parts use: a text whose font kind
        /// the current panel type does not have, or a fill it does not support, marks them for
        /// conversion after the paste.
        /// </summary>
        private void JudgeNMFNeedConvertTextOrFillForCompontList(List<IComponent> componentList, out bool isChangeText, out bool isChangeFill)
        {
            // Both flags start false and are only ever OR-ed with each file's result, so one file
            // needing conversion sets the flag for the whole paste.
            isChangeText = false;
            isChangeFill = false;
            foreach (KeyValuePair<int, PictureCDC> pair in Windows.PartLibraryManager.Default.PictureDataPool)
            {
                // Passing a one-entry pool makes the list check answer whether this particular
                // picture is used; the component scan is repeated for every NMF picture in the
                // library pool.
                if (pair.Value.PictureFileType == ePictureFileType.E_NMF
                    && IsComponentListUsedNMFFile(componentList, new SortedDictionary<int, PictureCDC> { { pair.Key, pair.Value } }))
                {
                    bool isTextInFile, isFillInFile;
                    JudgeNmfFileIsNeedChangeTextOrFillByOIType(pair.Value.PictureFilePath, out isTextInFile, out isFillInFile);
                    isChangeText |= isTextInFile;
                    isChangeFill |= isFillInFile;
                }
            }
        }

        /// <summary>
        /// Converts, in place, the project's NMF pictures that the pasted parts use to the current
        /// panel type.
        /// </summary>
        private void ChangeNMFFileForComponentList(List<IComponent> componentList)
        {
            // Uses the project's picture pool, not the library's, and iterates a ToList snapshot,
            // so changes to the pool during conversion do not disturb the loop.
            foreach (KeyValuePair<int, PictureCDC> pair in PictureManager.PictureManager.Default.PictureDataPool.ToList())
            {
                if (pair.Value.PictureFileType == ePictureFileType.E_NMF
                    && IsComponentListUsedNMFFile(componentList, new SortedDictionary<int, PictureCDC> { { pair.Key, pair.Value } }))
                {
                    ConvertNmfFile(pair.Value.PictureFilePath, pair.Value.PictureFilePath, false, true);
                }
            }
        }

        /// <summary>
        /// Folds the list into one kind: part objects give OIPartObject, other non-group components
        /// give NPPartObject, and both together give Mixed. A group contributes the kind of its own
        /// members, and once Mixed is reached it stays Mixed. An empty list returns NoneComponent.
        /// Example: a part object then a shape gives OIPartObject, then Mixed, and the loop stops.
        /// </summary>
        public GroupComponentType GetSelectedGroupType(List<IComponent> compList)
        {
            GroupComponentType gct = GroupComponentType.NoneComponent;
            for (int i = 0; i < compList.Count; i++)
            {
                if (compList[i] is GroupComponent)
                {
                    GroupComponentType newGct = GetSelectedGroupType((compList[i] as GroupComponent).ComponentList);
                    // When nothing has been seen yet the group's kind is taken as is; otherwise it
                    // must match the kind so far or the result becomes Mixed.
                    if (gct == GroupComponentType.NoneComponent)
                    {
                        gct = newGct;
                    }
                    else
                    {
                        gct = gct == newGct ? gct : GroupComponentType.Mixed;
                    }
                }
                else
                {
                    if (compList[i] is PartObjectComponent)
                    {
                        gct = gct == GroupComponentType.NPPartObject || gct == GroupComponentType.Mixed ? GroupComponentType.Mixed : GroupComponentType.OIPartObject;
                    }
                    else
                    {
                        gct = gct == GroupComponentType.OIPartObject || gct == GroupComponentType.Mixed ? GroupComponentType.Mixed : GroupComponentType.NPPartObject;
                    }
                    // The early exit happens only on a non-group component; after a Mixed result
                    // from a group the loop runs on without changing the result.
                    if (gct == GroupComponentType.Mixed)
                    {
                        break;
                    }
                }
            }
            return gct;
        }

        /// <summary>
        /// Shifts the component left or up so its right or bottom edge is back inside maxSize, but
        /// never so far that its start goes below 0. With width 2048, start 1900 and end 2100 give
        /// offset -52 and a start of 1848. Start 100 and end 2300 would need -252, so the offset is
        /// cut to -100, the start lands at 0 and the end stays beyond 2048. The size never changes.
        /// </summary>
        private void UpdateComponentLocationBackToScreen(ref IComponent comp,System.Drawing.Size maxSize)
        {
            System.Drawing.Point offset = new System.Drawing.Point(0,0);
            if (comp.EndPoint.X > maxSize.Width)
            {
                offset.X = maxSize.Width - comp.EndPoint.X;
                offset.X = comp.StartPoint.X + offset.X > 0 ? offset.X : 0 - comp.StartPoint.X;
            }
            if (comp.EndPoint.Y > maxSize.Height)
            {
                offset.Y = maxSize.Height - comp.EndPoint.Y;
                offset.Y = comp.StartPoint.Y + offset.Y > 0 ? offset.Y : 0 - comp.StartPoint.Y;
            }
            // No move when both offsets are zero.
            if (offset.X != 0 || offset.Y != 0)
            {
                UpdateComponentLocationToOtherScreen(ref comp,offset);
            }

        }

        /// <summary>
        /// Turns the two points into one offset, target minus source, and moves the component by
        /// it.
        /// </summary>
        private void UpdateComponentLocationToOtherScreen(ref IComponent component, System.Drawing.Point mousePosInTarget, System.Drawing.Point mousePosInSource)
        {
            System.Drawing.Point offset = new System.Drawing.Point(mousePosInTarget.X - mousePosInSource.X,mousePosInTarget.Y - mousePosInSource.Y);
            UpdateComponentLocationToOtherScreen(ref component, offset);
        }

        /// <summary>
        /// Moves every stored coordinate of the component by offset, in place. A group moves its
        /// members first, recursively, and then its own start and end.
        /// </summary>
        private void UpdateComponentLocationToOtherScreen(ref IComponent component, System.Drawing.Point offset)
        {
            
            if (component.ComponentType != ComponentTypeNames.GROUP)
            {
                component.StartPoint = new System.Drawing.Point(component.StartPoint.X + offset.X, component.StartPoint.Y + offset.Y);
                component.EndPoint = new System.Drawing.Point(component.EndPoint.X + offset.X, component.EndPoint.Y + offset.Y);
                // Every component other than part objects and fills is cast to ShapeComponent
                // here, so any other kind would throw InvalidCastException. Arc/pie points and
                // each non-null point array move along with the bounds.
                if (!(component is PartObjectComponent) && !(component is FillComponent))
                {
                    System.Drawing.Point arcpiePoint = ((ShapeComponent)component).Arc_PieStart;
                    ((ShapeComponent)component).Arc_PieStart = new System.Drawing.Point(arcpiePoint.X + offset.X, arcpiePoint.Y + offset.Y);
                    arcpiePoint = ((ShapeComponent)component).Arc_PieEnd;
                    ((ShapeComponent)component).Arc_PieEnd = new System.Drawing.Point(arcpiePoint.X + offset.X, arcpiePoint.Y + offset.Y);
                    if (component.PolyPoints != null)
                    {
                        for (int i = 0; i < component.PolyPoints.Length; i++)
                        {
                            component.PolyPoints[i] = new System.Drawing.Point(component.PolyPoints[i].X + offset.X, component.PolyPoints[i].Y + offset.Y);
                        }
                    }
                    if (component.PolyPointsX != null)
                    {
                        for (int i = 0; i < component.PolyPointsX.Length; i++)
                        {
                            component.PolyPointsX[i] = component.PolyPointsX[i] + offset.X;
                        }
                    }
                    if (component.PolyPointsY != null)
                    {
                        for (int i = 0; i < component.PolyPointsY.Length; i++)
                        {
                            component.PolyPointsY[i] = component.PolyPointsY[i] + offset.Y;
                        }
                    }
                }

                // Text components hold their own copy of the bounds in TextCDC, which is set again
                // from the moved points.
                if (component is TextComponent)
                {
                    (((TextComponent)component).TextCDC).ptStart = component.StartPoint;
                    (((TextComponent)component).TextCDC).ptEnd = component.EndPoint;
                }
            }
            else 
            {
                for (int i = 0; i < (component as GroupComponent).ComponentList.Count; i++)
                {
                    IComponent comp = (component as GroupComponent).ComponentList[i];
                    UpdateComponentLocationToOtherScreen(ref comp, offset);
                }
                component.StartPoint = new System.Drawing.Point(component.StartPoint.X + offset.X, component.StartPoint.Y + offset.Y);
                component.EndPoint = new System.Drawing.Point(component.EndPoint.X + offset.X, component.EndPoint.Y + offset.Y);
            }
        }

        /// <summary>
        /// Returns the smallest rectangle holding every component, taking StartPoint as top-left
        /// and EndPoint as bottom-right. Example: (10,20)-(50,60) and (40,5)-(90,30) give X 10, Y
        /// 5, width 80, height 55. The seeds are replaced only by real points, so callers pass a
        /// non-empty list.
        /// </summary>
        private System.Drawing.Rectangle GetComponentListRect(List<IComponent> cmpLst)
        {
            int x1 = int.MaxValue, y1 = int.MaxValue, x2 = int.MinValue, y2 = int.MinValue;
            foreach (IComponent cmd in cmpLst)
            {
                x1 = cmd.StartPoint.X < x1 ? cmd.StartPoint.X : x1;
                y1 = cmd.StartPoint.Y < y1 ? cmd.StartPoint.Y : y1;
                x2 = cmd.EndPoint.X > x2 ? cmd.EndPoint.X : x2;
                y2 = cmd.EndPoint.Y > y2 ? cmd.EndPoint.Y : y2;
            }

            return new System.Drawing.Rectangle(x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>
        /// In Edit or Download state, re-applies text from text IDs to each top-level component of
        /// the library screen. If anything changed, it raises OnTextManagerTextChanged with the
        /// library's screen component. It then redraws the library screen whether or not anything
        /// changed; in other states it does nothing.
        /// </summary>
        public void PartLib_UpdateComponentTextForTextId()
        {
            if (WindOINV3.Windows.PartLibraryManager.Default.CurrentLibState == PartLibState.Edit ||
               WindOINV3.Windows.PartLibraryManager.Default.CurrentLibState == PartLibState.Download)
            {
                bool isHaveChanged = false;
                List<IScreen> screenList = new List<IScreen>();
                
                isHaveChanged = false;
                ScreenPropertyComponent screenComponent = (ScreenPropertyComponent)WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.DrawObject.GetComponent();
                for (int i = 0; i < screenComponent.ComponentList.Count; i++)
                {
                    IComponent comp = screenComponent.ComponentList[i];
                    // The running flag is passed into each call and replaced by its return value.
                    isHaveChanged = PartLib_ComponantTextForTextID(isHaveChanged, comp);
                }
                if (isHaveChanged)
                {
                    screenList.Add(screenComponent);
                }
                
                // The event is raised only when it has subscribers and the screen was marked
                // changed.
                if ((OnTextManagerTextChanged != null) && (screenList.Count > 0))
                {
                    OnTextManagerTextChanged(screenList, new EventArgs());
                }
                WindOINV3.Windows.PartLibraryManager.Default.CustomLibScreen.ReDrawActiveScreen();
            }
        }
    }
}
