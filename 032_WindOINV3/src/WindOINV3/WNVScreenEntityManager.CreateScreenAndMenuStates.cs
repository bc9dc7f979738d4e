/*
 * Builds and configures the editor canvases that hold screens, and answers which context-menu
 * commands apply to the current selection. CreateScreen makes a DrawingPanel and DrawScreen pair,
 * wires the manager's handlers to it, loads the screen data and fits its size when reused. It then
 * adds the screen to ScreenList or ReuseScreenList, may show it, and registers the images, text
 * IDs and trigger conditions of its components. During that registration, PictureManager's
 * ActiveScreenNumber and ActiveScreenType are pointed at the screen being loaded. The
 * EnableDisable methods read either a passed list of components or
 * WNVManager.Default.ActiveScreen's selection and return plain booleans for menu items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.RepManager;
using Component = WindOINV3.Data.DataObjects.Component;
using IComponent = WindOINV3.Common.IComponent;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Returns a wired-up screen for screenProperty. isReusingScreen routes the screen to
        /// ReuseScreenList and clamps its size, bshowscreen shows it after registration, and
        /// usingForSO skips trigger-condition registration.
        /// </summary>
        public IDrawScreen CreateScreen(ScreenPropertyComponent screenProperty, bool bshowscreen, bool isReusingScreen = false, bool usingForSO = false)
        {
            IDrawScreen drawScreen = null;

            // An empty wnvBar is made visible, and one with no dock tabs has its items cleared
            // before the new screen's tab is added.
            if (this.MainForm.wnvBar.Items.Count == 0)
                this.MainForm.wnvBar.Visible = true;

            if (this.MainForm.wnvBar.DockTabControl.Tabs.Count == 0)
                this.MainForm.wnvBar.Items.Clear();

            // Each counter only ever rises to the highest number loaded so far. For example, with
            // BaseScreenCounter at 5, loading base screen 7 sets it to 7, while loading base
            // screen 3 leaves it at 5.
            if (screenProperty.Type == "Base Screen")
            {
                if (screenProperty.Number >= BaseScreenCounter)
                {
                    BaseScreenCounter = screenProperty.Number;
                }
            }
            else if (screenProperty.Type == "Popup Screen")
            {
                // Password input popups keep their own counter, apart from ordinary popups, so
                // each kind is numbered on its own.
                if (CDC.Helper.IsPasswordInputScreen(screenProperty))
                {
                    if (screenProperty.Number >= passwordInputScreenCounter)
                    {
                        passwordInputScreenCounter = screenProperty.Number;
                    }
                }
                else
                    if (screenProperty.Number >= PopUpScreenCounter)
                {
                    PopUpScreenCounter = screenProperty.Number;
                }
            }

            // The grid spacing and style come from the shared defaults. A GridStyle other than
            // Dash or Underline leaves the panel's own default GridType in place.
            DrawingPanel drawingPanel = new DrawingPanel();
            drawingPanel.GridColor = Color.Black;
            drawingPanel.GridSize = new Size(Default.GridSettings.HorizontalInterval, Default.GridSettings.VerticalInterval);
            if (Default.GridSettings.GridStyle == GridStyle.Dash)
            {
                drawingPanel.GridType = GridTypes.Dotted;
            }
            else if (Default.GridSettings.GridStyle == GridStyle.Underline)
            {
                drawingPanel.GridType = GridTypes.Underscored;
            }

            drawScreen = new DrawScreen(drawingPanel);

            // The panel and the screen hold references to each other, so the panel can draw
            // through the screen object.
            drawingPanel.DrawObject = ((DrawScreen)drawScreen);
            ((DrawScreen)drawScreen).raccdc = WNVManager.Default.MainRACCDC;
            // A missing back colour is replaced with black here because the same value later
            // becomes the grid's background brush.
            if (screenProperty.BackColor == Color.Empty)
            {
                screenProperty.BackColor = Color.Black;
            }

            ((DrawScreen)drawScreen).DrawSite.MouseDown += OnDrawingManagerMouseClick;
            ((DrawScreen)drawScreen).DrawSite.MouseDoubleClick += OnDrawingManagerDoubleClick;

            ((DrawScreen)drawScreen).DrawSite.KeyDown += new KeyEventHandler(OnKeyDown);


            ((DrawScreen)drawScreen).OnAddComponenMouseUp += OnAddComponenMouseUp;
            ((DrawScreen)drawScreen).OnMoveComponenMouseUp += OnMoveComponenMouseUp;
            ((DrawScreen)drawScreen).OnMoveComponenMouseUpSetState += OnMoveComponenMouseUpSetState;
            ((DrawScreen)drawScreen).OnMoveComponenMouseMove += OnMoveComponenMouseMove;
            ((DrawScreen)drawScreen).DrawSite.DragEnter += mainForm.MainForm_DragEnter;
            ((DrawScreen)drawScreen).DrawSite.DragDrop += mainForm.MainForm_DragDrop;
            ((DrawScreen)drawScreen).OnStartOrEndPointCalculation += WNVScreenEntityManager_OnStartOrEndPointCalculation;

            ((DrawScreen)drawScreen).DrawSite.MouseUp += DrawSite_MouseUp;

            ((DrawScreen)drawScreen).OnDrawPartObjectGetFont += GetFont;
            ((DrawScreen)drawScreen).OnTextIdGetText += GetText;
            ((DrawScreen)drawScreen).OnInvokeDrawingTextDlg += InvokeDrawingTextDlg;
            ((DrawScreen)drawScreen).OnSetSelectionOfObjectList += SetSelectionOfObjectList;
            ((DrawScreen)drawScreen).OnSetSingleSelectionOfObjectList += SetSingleSelectionOfObjectList;

            ((DrawScreen)drawScreen).OnHideObjectListControls += EditWindowGetFocus;
            ((DrawScreen)drawScreen).OnControlMouseUp += OnControlMouseUp;
            ((DrawScreen)drawScreen).OnCursorChangeOutRange += CursorChange_NVToPartLib_OutOfNV;
            ((DrawScreen)drawScreen).OnCursorChangeInRange += CursorChange_NVToPartLibInNV;
            ((DrawScreen)drawScreen).OnMouseUp_FromEditScreenIntoPartLib += OnMouseUp_NVScreenCopyToPartLib;
            ((DrawScreen)drawScreen).ToFocusActiveScreen += FocusActiveScreen;
            ((DrawScreen)drawScreen).OnGetLongestLengthFromTextManager += GetLongestLengthFromTextManager;
            ((DrawScreen)drawScreen).OnStartMove += OnStartMove;
            ((DrawScreen)drawScreen).getGridSettingsStatus += WNVScreenEntityManager_getGridSettingsStatus;

            ((DrawScreen)drawScreen).getLastSelelctedRepresentationID += WNVScreenEntityManager_getLastSelectedRepresentationID;
            // The component is set only after every handler above is attached. The title font is
            // resolved from the screen's FontIndex.
            drawScreen.SetComponent(screenProperty);
            ((DrawScreen)drawScreen).TitleFont = WNVManager.Default.GetFont(screenProperty.FontIndex);

            // A reused screen takes its size limits from the configuration for its type.
            if (isReusingScreen)
            {
                // A base screen always takes the configured size. A popup is only shrunk to fit,
                // so a 900x600 popup with a 800x480 limit becomes 800x480, while a 300x200 popup
                // stays unchanged.
                Size screenSize = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(screenProperty.Type);

                if (screenProperty.Type == "Base Screen")
                {
                    screenProperty.Width = screenSize.Width;
                    screenProperty.Height = screenSize.Height;
                }
                else if (screenProperty.Type == "Popup Screen")
                {
                    if (screenProperty.Width > screenSize.Width)
                    {
                        screenProperty.Width = screenSize.Width;
                    }
                    if (screenProperty.Height > screenSize.Height)
                    {
                        screenProperty.Height = screenSize.Height;
                    }
                }
            }

            ((DrawScreen)drawScreen).DrawSite.GridRect = new Rectangle(0, 0, screenProperty.Width, screenProperty.Height);

            ((DrawScreen)drawScreen).DrawSite.GridColorBrush = screenProperty.BackColor;
            ((DrawScreen)drawScreen).DrawSite.GridColor = Default.GridSettings.GridColor;
            ((DrawScreen)drawScreen).DrawSite.MouseClick += DrawSite_MouseClick;
            ((DrawScreen)drawScreen).DrawSite.LostFocus += DrawSite_LostFocus;

            ((DrawScreen)drawScreen).delScreenList += new DrawScreen.DelScreenList(GetScreenList);

            ((DrawScreen)drawScreen).OnComponentResized += OnComponentResized;
            ((DrawScreen)drawScreen).getTextColorCDC += WNVScreenEntityManager_GetTextColorCDC;

            ((DrawScreen)drawScreen).OnGetScreenList += GetScreenList;

            // A new screen enters ScreenList when no screen of that type and number exists yet and
            // the number lies between 1 and the type's configured maximum. A number of 3001 or
            // more is added with no such checks. Otherwise the screen is still built and returned
            // but is not listed.
            if (!isReusingScreen)
            {
                if ((GetScreen(screenProperty.Number, screenProperty.Type) == null && screenProperty.Number >= 1 &&
                  screenProperty.Number <= ConfigurationDataBase.Default.ScreeenData.QueryMaxScreens(screenProperty.Type)) || screenProperty.Number >= 3001)
                {
                    ScreenList.Add(drawScreen);
                }
            }
            else
            {
                ReuseScreenList.Add(drawScreen);
            }

            // Shows the last entry of ScreenList, which is the new screen only when the step above
            // added it.
            if (bshowscreen)
            {
                if (!WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen)
                {
                    ShowScreen(ScreenList.Count - 1, false, true);
                }
                else
                {
                    ShowScreen(ScreenList.Count - 1, false, true);
                }
            }

            // Walks the screen's top-level components to register their images and text IDs with
            // the managers. Most of this is skipped while the global IsReuseScreen flag is set.
            foreach (WindOINV3.Common.IComponent component in ((ScreenPropertyComponent)drawScreen.GetComponent()).ComponentList)
            {
                if (component is PartObjectComponent)
                {
                    // The picture manager's active screen is pointed at this screen first, so that
                    // the images registered below are attributed to it.
                    PictureManager.PictureManager.Default.ActiveScreenNumber = screenProperty.Number;
                    PictureManager.PictureManager.Default.ActiveScreenType = screenProperty.Type;
                    if (!WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen)
                    {
                        // For these five part types, the representation found for the OFF image ID
                        // is looked up on a clone. Only when it is a ComplexRepresentation is its
                        // flange ID substituted and the image registered. Otherwise nothing is
                        // registered for the part.
                        if (component.ComponentType == "ALARMLOGDISPLAY" || component.ComponentType == "ALARMLISTDISPLAY" || component.ComponentType == "VIDEODISPLAY" || component.ComponentType == "DATALOGDISPLAY" || component.ComponentType == "LINECHART")
                        {
                            PartLabelCDC partLabelCDC = ((ShapeComponent)component).partDataCDC.Clone() as PartLabelCDC;
                            RepresentationManager.Default.SetPartCurrentName(partLabelCDC.EntityType);

                            Representation repObj = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)partLabelCDC.OFFImageID);
                            if (repObj is ComplexRepresentation)
                            {
                                partLabelCDC.OFFImageID = (ushort)((ComplexRepresentation)repObj).FlangeRepresentation.Id;
                                Default.SetImageProperties(new PartLabelCDC(), partLabelCDC);
                            }
                        }
                        else
                        {
                            // Other parts register the image properties from their own
                            // partDataCDC, which is passed without cloning.
                            Default.SetImageProperties(new PartLabelCDC(), (PartLabelCDC)((ShapeComponent)((PartObjectComponent)component)).partDataCDC);
                        }

                        // Parts, text and groups each pass through
                        // IncrementTextIDForDuplicateComponent during a normal load, so that their
                        // text IDs can be adjusted.
                        IncrementTextIDForDuplicateComponent(component);
                    }

                    // The active screen numbers are set again after registration while a screen is
                    // active, since the registration calls above may have changed them.
                    if (WNVManager.Default.ActiveScreen != null)
                    {
                        PictureManager.PictureManager.Default.ActiveScreenNumber = screenProperty.Number;
                        PictureManager.PictureManager.Default.ActiveScreenType = screenProperty.Type;
                    }
                }

                if (component is TextComponent)
                {
                    if (!WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen)
                    {
                        IncrementTextIDForDuplicateComponent(component);
                    }
                }
                //picture
                if (component is PictureComponent)
                {
                    // Pictures are registered under their own PictureID, which is narrowed to
                    // ushort.
                    if (!WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen)
                    {
                        PictureManager.PictureManager.Default.RegisterPicture(((PictureComponent)component).PDBitmapCDC, (ushort)((PictureComponent)component).PDBitmapCDC.PictureID);
                    }
                }

                if (component is GroupComponent)
                {
                    if (!WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen)
                    {
                        IncrementTextIDForDuplicateComponent(component);
                    }
                    // Group children are registered through the recursive helper even when
                    // IsReuseScreen is set. The helper checks that flag itself for each child.
                    RegisterImageForGroupComponent(screenProperty, drawScreen, component);
                }

                // Runs once per component. When the screen is being shown, the object list is also
                // re-initialised on each pass.
                if (WNVManager.Default.ActiveScreen != null)
                {
                    PictureManager.PictureManager.Default.ActiveScreenNumber = screenProperty.Number;
                    PictureManager.PictureManager.Default.ActiveScreenType = screenProperty.Type;

                    if (bshowscreen)
                        Windows.ObjectListManager.Default.Initialize(true);
                }
            }

            // Trigger conditions of the screen's components are added to the trigger map, except
            // when usingForSO is set.
            if (!usingForSO)
                Default.SetTriggerConditionData(screenProperty.ComponentsCollection, TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap, false);

            return drawScreen;
        }

        /// <summary>
        /// Builds a bare screen for drawing only: a dotted grid, only the font handler attached,
        /// and no entry in ScreenList or ReuseScreenList, with no image registration.
        /// </summary>
        public DrawScreen CreateScreenForNMF(ScreenPropertyComponent screenProperty)
        {
            DrawingPanel drawingPanel = new DrawingPanel();
            drawingPanel.GridColor = Color.Black;
            drawingPanel.GridType = GridTypes.Dotted;
            DrawScreen drawScreen = new DrawScreen(drawingPanel);
            drawingPanel.DrawObject = drawScreen;
            drawScreen.raccdc = WNVManager.Default.MainRACCDC;
            if (screenProperty.BackColor == Color.Empty)
            {
                screenProperty.BackColor = Color.Black;
            }
            drawScreen.SetComponent(screenProperty);
            drawScreen.OnDrawPartObjectGetFont += GetFont;
            drawScreen.DrawSite.GridRect = new Rectangle(0, 0, screenProperty.Width, screenProperty.Height);
            drawScreen.DrawSite.GridColorBrush = screenProperty.BackColor;
            return drawScreen;
        }

        /// <summary>
        /// Registers the images of a group's children and recurses into nested groups. screenView
        /// supplies the active screen numbers for each child, and screenProperty supplies them
        /// after each part has been registered.
        /// </summary>
        private static void RegisterImageForGroupComponent(ScreenPropertyComponent screenProperty, IDrawScreen screenView, IComponent component)
        {
            foreach (Component groupChildComponent in ((GroupComponent)component).ComponentList)
            {
                PictureManager.PictureManager.Default.ActiveScreenNumber = screenView.GetComponent().Number;
                PictureManager.PictureManager.Default.ActiveScreenType = screenView.GetComponent().Type;
                // Drawing primitives, fills and text children carry no registrable image, so they
                // are skipped.
                if (!DrawObjectComponent(groupChildComponent) && groupChildComponent.ComponentType != "FILL" && groupChildComponent.ComponentType != "TEXTCOMPONENT")
                {
                    if (groupChildComponent is PictureComponent)
                    {
                        if (!WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen)
                        {
                            PictureManager.PictureManager.Default.RegisterPicture(((PictureComponent)groupChildComponent).PDBitmapCDC, (ushort)((PictureComponent)groupChildComponent).PDBitmapCDC.PictureID);
                        }
                    }
                    else if (groupChildComponent is GroupComponent)
                    {
                        RegisterImageForGroupComponent(screenProperty, screenView, groupChildComponent);
                    }
                    else
                    {
                        // Any child that is neither a picture nor a group is treated as a part
                        // object, and its label data is cloned.
                        PartLabelCDC partLabelCDC = (PartLabelCDC)((ShapeComponent)(PartObjectComponent)groupChildComponent).partDataCDC.Clone();

                        // Children of an editable messaging display or an editable message
                        // switching display take the parent group's entity type on the clone
                        // before registration.
                        if (((((ShapeComponent)(component as GroupComponent)).partDataCDC).EntityType == CDC.eEntityType.EditableMessagingDisplay) || ((((ShapeComponent)(component as GroupComponent)).partDataCDC).EntityType == CDC.eEntityType.EditableMessageSwitchingDisplay))
                        {
                            partLabelCDC.EntityType = (((ShapeComponent)(component as GroupComponent)).partDataCDC).EntityType;
                        }

                        if (!WindLDR.Globals.Functions.GlobalFunctions.IsReuseScreen)
                        {
                            // These five part types follow the same flange substitution rule as in
                            // CreateScreen and register only for a ComplexRepresentation. Other
                            // children register the clone prepared above.
                            if (groupChildComponent.ComponentType == "ALARMLOGDISPLAY" ||
                                groupChildComponent.ComponentType == "ALARMLISTDISPLAY" ||
                                groupChildComponent.ComponentType == "VIDEODISPLAY" ||
                                groupChildComponent.ComponentType == "DATALOGDISPLAY" ||
                                groupChildComponent.ComponentType == "LINECHART")
                            {
                                PartLabelCDC partLabelCDCObj = ((ShapeComponent)groupChildComponent).partDataCDC.Clone() as PartLabelCDC;
                                RepresentationManager.Default.SetPartCurrentName(partLabelCDCObj.EntityType);

                                Representation repObj = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)partLabelCDCObj.OFFImageID);
                                if (repObj is ComplexRepresentation)
                                {
                                    partLabelCDCObj.OFFImageID = (ushort)((ComplexRepresentation)repObj).FlangeRepresentation.Id;
                                    Default.SetImageProperties(new PartLabelCDC(), partLabelCDCObj);
                                }
                            }
                            else
                            {
                                Default.SetImageProperties(new PartLabelCDC(), partLabelCDC);
                            }
                        }
                        // The picture manager is pointed back at screenProperty's screen after
                        // each part child while a screen is active.
                        if (WNVManager.Default.ActiveScreen != null)
                        {
                            PictureManager.PictureManager.Default.ActiveScreenNumber = screenProperty.Number;
                            PictureManager.PictureManager.Default.ActiveScreenType = screenProperty.Type;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Returns whether "add reshape point" applies at the click. It uses the first selected
        /// component, so it requires a selection and expects that component to be a DrawShape. The
        /// click is first mapped through the zoom.
        /// </summary>
        private bool EnableDisableAddReshapeMenuItem(MouseEventArgs e)
        {
            bool status = false;
            Point transformedPoint = WNVManager.Default.ActiveScreen.TransformPointsWithZoom(new Point(e.X, e.Y));
            bool check = ((DrawShape)WNVManager.Default.ActiveScreen.SelectedComponents[0]).HitSides(transformedPoint);

            // The add item is enabled only when the click is on a side of the shape and not on an
            // existing reshape connector.
            if (WNVManager.Default.ActiveScreen.SelectedComponents[0].HitReshapeConnector(transformedPoint) == null && check)
            {
                // Arcs and pies are not freehand shapes, so they are skipped here.
                if (WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent().ComponentType != "ARC" && WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent().ComponentType != "PIE")
                {
                    // Non-arc shapes here are cast to DrawFreeHandShapes. The item stays disabled
                    // once the apex count limit for the current points would be exceeded.
                    Point[] final = ((DrawShape)((DrawFreeHandShapes)WNVManager.Default.ActiveScreen.SelectedComponents[0])).arrayForFreeHandshape;
                    if (!WNVManager.Default.ActiveScreen.IsExceedMaxApexCount(final))
                        status = true;
                }
            }
            return status;
        }

        /// <summary>
        /// Returns whether "delete reshape point" applies. The click must hit a connector on a
        /// shape other than an arc or pie, and more than one connector point must exist, so the
        /// last point can never be deleted.
        /// </summary>
        private bool EnableDisableDeleteReshapeMenuItem(MouseEventArgs e)
        {
            Point transformedPoint = WNVManager.Default.ActiveScreen.TransformPointsWithZoom(new Point(e.X, e.Y));
            if (WNVManager.Default.ActiveScreen.SelectedComponents[0].HitReshapeConnector(transformedPoint) != null && WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent().ComponentType != "ARC" && WNVManager.Default.ActiveScreen.SelectedComponents[0].GetComponent().ComponentType != "PIE" && WNVManager.Default.ActiveScreen.SelectedComponents[0].ReshapeConnPoints.Count > 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ungroup is enabled when any selected item is a group. It is disabled again if any group
        /// directly contains a selector switch or potentiometer. For example, [group, line] returns
        /// true, while [group, group containing a potentiometer] returns false.
        /// </summary>
        public bool EnableDisableUnGroupMenuItem(List<IDrawComponent> drawList)
        {
            bool action = false;
            bool allowUngroupSwitch = false;
            foreach (var item in drawList)
            {
                if (item is DrawGroupComponent)
                {
                    action = true;
                    foreach (var groupcomp in ((DrawGroupComponent)item).DrawComponentList)
                    {
                        if (groupcomp is DrawSelectorSwitch || groupcomp is DrawPotentiometer)
                        {
                            allowUngroupSwitch = true;
                            break;
                        }
                    }

                }
            }
            if (allowUngroupSwitch)
                action = false;
            return action;
        }

        /// <summary>
        /// Grouping needs at least two drawn items.
        /// </summary>
        public bool EnableDisableGroupMenuItem(List<IDrawComponent> drawList)
        {
            return drawList.Count > 1;
        }

        /// <summary>
        /// An empty list disables Properties. Several components enable it only when
        /// GetGroupedComponentsType returns one of the listed kinds. A single non-group component
        /// always enables it.
        /// </summary>
        public bool EnableDisablePropertiesMenuItem(List<IComponent> drawList)
        {
            if (drawList.Count == 0) return false;

            if (drawList.Count > 1)
            {
                string objectname = GetGroupedComponentsType(drawList);
                switch (objectname)
                {
                    case "BUTTONS":
                    case "PILOTLAMP":
                    case "NUMERICALINPUT":
                    case "CHARACTERINPUT":
                    case "MESSAGEDISPLAY":
                    case "MESSAGESWITCHINGDISPLAY":
                    case "NUMERICALDISPLAY":
                        return true;
                    default:
                        return false;

                }
            }
            else if (drawList[0].ComponentType == "GROUP")
            {
                // Special groups such as selector switches, potentiometers, alarm, video, data log
                // and chart displays have their own property dialogs. Any other group is judged by
                // its children through recursion, so a group holding one button returns true.
                if (((GroupComponent)drawList[0]).SpecialGroupComponentType == "SELECTORSWITCH" || ((GroupComponent)drawList[0]).SpecialGroupComponentType == "POTENTIOMETER"
                    || ((GroupComponent)drawList[0]).SpecialGroupComponentType == "ALARMLISTDISPLAY"
                    || ((GroupComponent)drawList[0]).SpecialGroupComponentType == "ALARMLOGDISPLAY"
                    || ((GroupComponent)drawList[0]).SpecialGroupComponentType == "VIDEODISPLAY"
                    || ((GroupComponent)drawList[0]).SpecialGroupComponentType == "DATALOGDISPLAY"
                    || ((GroupComponent)drawList[0]).SpecialGroupComponentType == "LINECHART")
                {
                    return true;
                }
                else
                {
                    return EnableDisablePropertiesMenuItem(((GroupComponent)drawList[0]).ComponentList);
                }

            }
            else
            {
                return true;
            }

        }

        private bool EnableDisableReshapeMenuItem(List<IDrawComponent> drawList)
        {
            // Reshape applies only to exactly one selected item.
            if (drawList.Count != 1) return false;
            return IsComponentSupportReshape(drawList[0]);
        }

        /// <summary>
        /// Returns true as soon as any selected item is a text component, and false for an empty
        /// list.
        /// </summary>
        private bool EnableDisableCopyToPictureManagerandExportAsNV2Metafile(List<IDrawComponent> drawList)
        {
            foreach (var item in drawList)
            {
                if (item.GetComponent().ComponentType == "TEXTCOMPONENT")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Arcs, pies, polygons, polylines and potentiometers can be reshaped. A group qualifies
        /// only when it is a selector switch or potentiometer group.
        /// </summary>
        private bool IsComponentSupportReshape(IDrawComponent drawComponent)
        {
            bool action = false;
            IComponent component = drawComponent.GetComponent();
            switch (component.ComponentType)
            {
                case "ARC":
                case "PIE":
                case "POLYGON":
                case "POLYLINE":
                case "POTENTIOMETER":
                    action = true;
                    break;
                case "GROUP":
                    if (IsGroupSelectorSwitch(component) || IsGroupPotentiometer(component))
                        action = true;
                    else
                        action = false;
                    break;
                default:
                    action = false;
                    break;
            }
            return action;
        }

        /// <summary>
        /// Line width is enabled when at least one item is not a fill, group, text or picture, so a
        /// mixed selection still enables it.
        /// </summary>
        private bool EnableDisableLineWidthMenuItem(List<IDrawComponent> list)
        {
            foreach (var item in list)
            {
                IComponent component = item.GetComponent();
                if (component.ComponentType != "FILL" && component.ComponentType != "GROUP" && component.ComponentType != "TEXTCOMPONENT" && component.ComponentType != "PICTURECOMPONENT")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Colour is enabled unless every selected item is a picture. An empty list returns false.
        /// </summary>
        private bool EnableDisableColorMenuItem(List<IDrawComponent> list)
        {
            foreach (var item in list)
            {
                IComponent component = item.GetComponent();
                if (component.ComponentType != "PICTURECOMPONENT")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Text colour options apply when at least one text component is selected.
        /// </summary>
        private bool EnableDisableTextRelatedColorMenuItem(List<IDrawComponent> list)
        {
            foreach (var item in list)
            {
                IComponent component = item.GetComponent();
                if (component.ComponentType == "TEXTCOMPONENT")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Enabled when any item is neither text nor a picture.
        /// </summary>
        private bool EnableDisableNonTextandPictureRelatedColorMenuItem(List<IDrawComponent> list)
        {
            foreach (var item in list)
            {
                IComponent component = item.GetComponent();
                if (component.ComponentType != "TEXTCOMPONENT" && component.ComponentType != "PICTURECOMPONENT")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rotation is enabled when any item is not a fill, text or picture.
        /// </summary>
        private bool EnableDisableRotateMenuItem(List<IDrawComponent> list)
        {
            foreach (var item in list)
            {
                IComponent component = item.GetComponent();
                if (component.ComponentType != "FILL" && component.ComponentType != "TEXTCOMPONENT" && component.ComponentType != "PICTURECOMPONENT")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Requires exactly one selected entity whose entity type is PushButton or later in
        /// eEntityType and which CheckForButtonOrLamp accepts.
        /// </summary>
        private bool EnableChangeRegTextMenuitem()
        {
            if (WNVManager.Default.ActiveScreen.SelectedComponents.Count > 1)
                return false;
            return ((WNVManager.Default.ActiveScreen.SelectedEntity) != null && WNVManager.Default.ActiveScreen.SelectedComponents.Count == 1 &&
                GetEntityType(WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()) >= eEntityType.PushButton &&
                CheckForButtonOrLamp(WNVManager.Default.ActiveScreen.SelectedEntity.GetComponent()));
        }

        /// <summary>
        /// Paste is enabled only when the clipboard holds data under the "FORMAT" key.
        /// </summary>
        public bool EnablePasteMenuitem()
        {
            if (Clipboard.ContainsData("FORMAT"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Spacing commands are disabled for exactly two selected components and enabled for any
        /// other count, including zero.
        /// </summary>
        private bool EnableDisableHorizontalVerticalSpacing()
        {
            if (WNVManager.Default.ActiveScreen.SelectedComponents.Count == 2)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Making items the same width or height needs at least two of them.
        /// </summary>
        public bool EnableDisableMakeSameWidthHeight(List<IDrawComponent> drawList)
        {
            return drawList.Count > 1;
        }
    }
}
