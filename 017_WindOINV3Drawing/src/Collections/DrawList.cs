/*
 * Holds the drawing components of a screen in a list and paints them, their selection handles and
 * their popup frames. Items are stored as T, but every painting, hit-test and data member casts
 * them to IDrawComponent, so the list only works with items that implement it. Paint runs two
 * passes, back layer then front layer, and PaintLayer flags each painted component's part data as
 * selected. PaintConnectionPoints then draws handles for selected items and for popup frames. Add,
 * Remove and Clear raise events for listeners, while the indexer, AddRange and the exposed List
 * change the items without any event.
 */
using System;
using System.Collections.Generic;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Common;
using System.Windows.Forms;
using System.Drawing;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Common.Collections;
using WindOINV3.PictureManager;
using WindOINV3.CDC;
namespace WindOINV3.Drawing.Collections
{
    /// <summary>
    /// List of IDrawingobjects/IDrawingComponents.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DrawList<T>
    {
        
        /// <summary>
        /// Backing store; its order is both the paint order and the hit-test order.
        /// </summary>
        private List<T> list;
        #region Public events.
        /// <summary>
        /// Raised with this list as sender after Add, Remove or Clear has changed the items.
        /// </summary>
        public event EventHandler ListChanged;
        /// <summary>
        /// Raised with the new item as sender, before the item is appended.
        /// </summary>
        public event EventHandler ItemAdding;
        /// <summary>
        /// Raised with the item as sender while it is still in the list, just before it is removed.
        /// </summary>
        public event EventHandler ItemDeleting;
        #endregion

        #region Constructors
        public DrawList()
        {
            list = new List<T>();
        }

        /// <summary>
        /// The given collection is copied, so this starts with the supplied items.
        /// </summary>
        public DrawList(IEnumerable<T> collection)
        {
            list = new List<T>(collection);
        }
        #endregion

        #region Drawinglist Members
        /// <summary>
        /// Count
        /// </summary>
        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>
        /// Indexer object accessor
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public T this[int index]
        {
            get { return (list[index]); }
            // Replacing an item here raises none of the list events.
            set { list[index] = value; }
        }
        #endregion

        #region IDrawObject Members
        /// <summary>
        /// Shifts the specified list of IDrawObjects by the specified amount.
        /// </summary>
        /// <param name="pt">The amount to shift.</param>
        public void Shift(Point pt)
        {
            // T has no constraint, so each item is cast through object; an item that is not an
            // IDrawComponent throws InvalidCastException.
            for (int i = 0; i < list.Count; i++)
            {
                ((IDrawComponent)(object)list[i]).Shift(pt);
            }

        }

        /// <summary>
        /// Returns the backing list itself, so changes made through it bypass Add, Remove and their
        /// events.
        /// </summary>
        public List<T> List
        {
            get { return list; }
        }

        /// <summary>
        /// Lets foreach walk the items in their order.
        /// </summary>
        public List<T>.Enumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        #endregion


        /// <summary>
        /// Removes the specified item from the DrawList
        /// </summary>
        /// <param name="item"></param>
        public void Remove(T item)
        {
            // Only an item found by Contains (using Equals) is removed, so removing a missing item
            // raises no event.
            if (list.Contains(item))
            {
                if (ItemDeleting != null)
                    ItemDeleting(item, new EventArgs());
                // Removes the first equal item only.
                list.Remove(item);

                if (ListChanged != null)
                    ListChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Dispatches on the component's type string because PaintPopupFrame is declared on each
        /// concrete draw class, not on IDrawComponent. A type string outside the five listed paints
        /// nothing. The cast must agree with the string: a GOTOSCREENBUTTON component, for example,
        /// must be held by a DrawGOTOScreenButton.
        /// </summary>
        private void PaintPopupFrame(Graphics graphics, IDrawComponent comp, bool isCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.BACK_LAYER)
        {

            if (comp.GetComponent().ComponentType == "GOTOSCREENBUTTON")
                ((DrawGOTOScreenButton)comp).PaintPopupFrame(graphics, isCorrect, layer);
            else if (comp.GetComponent().ComponentType == "GOTOSCREENCOMMAND")
                ((DrawGOTOScreenCommand)comp).PaintPopupFrame(graphics, isCorrect, layer);
            else if (comp.GetComponent().ComponentType == "NUMERICALINPUT")
                ((DrawNumericalInput)comp).PaintPopupFrame(graphics, isCorrect, layer);
            else if (comp.GetComponent().ComponentType == "CHARACTERINPUT")
                ((DrawCharacterInput)comp).PaintPopupFrame(graphics, isCorrect, layer);
            else if (comp.GetComponent().ComponentType == "GROUP")
                ((DrawGroupComponent)comp).PaintPopupFrame(graphics, isCorrect, layer);

        }

        /// <summary>
        /// Paints the item at index drawComCount for one layer, either its popup frame or its body,
        /// always with the correct flag set. It then flags the item's part data as selected. The
        /// index must be within the list.
        /// </summary>
        public void PaintLayer(Graphics g, int drawComCount, LayerOrderFrontBack layer, bool isPopupFrame = false)
        {
            // Fetched before painting; the selection flagging below uses this same component.
            IComponent component = ((IDrawComponent)list[drawComCount]).GetComponent();

            if (layer == LayerOrderFrontBack.BACK_LAYER)
            {
                if (isPopupFrame)
                    PaintPopupFrame(g, ((IDrawComponent)list[drawComCount]), true, LayerOrderFrontBack.BACK_LAYER);
                else
                    ((IDrawComponent)list[drawComCount]).Paint(g, true, LayerOrderFrontBack.BACK_LAYER);
            }
            else
            {
                
                if (isPopupFrame)
                    PaintPopupFrame(g, ((IDrawComponent)list[drawComCount]), true, layer);                
                else
                    ((IDrawComponent)list[drawComCount]).Paint(g, true, layer);
                
            }

            // FILL components are skipped, and the type test runs first, so the ShapeComponent
            // cast is made only for other types. A null partDataCDC means there is nothing to
            // flag.
            if (component.ComponentType != "FILL" && (((ShapeComponent)component).partDataCDC) != null)
            {
                // Short-circuit evaluation means the GroupComponent casts run only when the type
                // is GROUP. Non-groups and the listed special groups flag their own part data; any
                // other group flags its matching child components instead.
                if (component.ComponentType != "GROUP" ||
                ((GroupComponent)component).SpecialGroupComponentType == "SELECTORSWITCH" ||
                ((GroupComponent)component).SpecialGroupComponentType == "ALARMLISTDISPLAY" ||
                ((GroupComponent)component).SpecialGroupComponentType == "ALARMLOGDISPLAY" ||
                ((GroupComponent)component).SpecialGroupComponentType == "POTENTIOMETER" ||
                ((GroupComponent)component).SpecialGroupComponentType == "KEYPAD" ||
                ((GroupComponent)component).SpecialGroupComponentType == "DATALOGDISPLAY" ||
                ((GroupComponent)component).SpecialGroupComponentType == "LINECHART")
                {
                  ((ShapeComponent)component).partDataCDC.IsSelected = true;
                }
                else
                {
                    SetPropertiesForGroupComponant(component, true);
                }
            }
        }

        /// <summary>
        /// Paints all of the objects in the list.
        /// </summary>
        /// <param name="g"></param>

        public void Paint(Graphics g)
        {

            // Back pass: for each item, popup frames of the five popup-capable types are painted
            // first, then the item's back layer.
            for (int i = 0; i < list.Count; i++)
            {
                if (((IDrawComponent)list[i]).GetComponent().ComponentType == "GOTOSCREENBUTTON" ||
                    ((IDrawComponent)list[i]).GetComponent().ComponentType == "GOTOSCREENCOMMAND" ||
                    ((IDrawComponent)list[i]).GetComponent().ComponentType == "NUMERICALINPUT" || 
                    ((IDrawComponent)list[i]).GetComponent().ComponentType == "CHARACTERINPUT" || 
                    ((IDrawComponent)list[i]).GetComponent().ComponentType == "GROUP")
                {
                    PaintLayer(g, i, LayerOrderFrontBack.BACK_LAYER, true);
                }

                // Groups and non-shape components always take the back pass; a plain shape takes
                // it only when its LayerOrder is BACK_LAYER.
                if (((IDrawComponent)list[i]).GetComponent() is GroupComponent ||
                    !(((IDrawComponent)list[i]).GetComponent() is ShapeComponent) ||
                    ((IDrawComponent)list[i]).GetComponent().LayerOrder == LayerOrderFrontBack.BACK_LAYER)
                {
                    PaintLayer(g, i, LayerOrderFrontBack.BACK_LAYER);
                }
            }

            // The front pass starts only after every back layer is done, so front-layer content
            // covers all back-layer content. Groups are painted here a second time with
            // FRONT_LAYER; non-shape components are not.
            for (int i = 0; i < list.Count; i++)
            {
                if (((IDrawComponent)list[i]).GetComponent() is GroupComponent ||
                    (((IDrawComponent)list[i]).GetComponent() is ShapeComponent && ((IDrawComponent)list[i]).GetComponent().LayerOrder == LayerOrderFrontBack.FRONT_LAYER))
                {
                    PaintLayer(g, i, LayerOrderFrontBack.FRONT_LAYER);
                }
            }
            PictureManager.PictureManager.Default.IsModifiedForPictureDisplay = false;
            
        }


        /// <summary>
        /// Paints the connection points of the selected components.
        /// It also changes the state of the components attribute IsSelected.
        /// </summary>
        /// <param name="g"></param>
        public void PaintConnectionPoints(Graphics g)
        {

            bool IsMultSelect = false;

            // Counted once before the loop, so every item uses the same handle mode; two selected
            // rectangles, for example, make this true.
            if (list.FindAll(x => ((IDrawComponent)x).IsSelected == true).Count > 1)
            {
                IsMultSelect = true;
            }

            for (int i = 0; i < list.Count; i++)
            {
                if (((IDrawComponent)list[i]).IsSelected)
                {
                    //Paint lines with two connection points.
                    if (((IDrawComponent)list[i]).GetComponent().ComponentType == "LINE")
                    {
                        ((IDrawComponent)list[i]).FromPoint.IsSelected = true;
                        ((IDrawComponent)list[i]).ToPoint.IsSelected = true;

                        // Dividing by PageScale and restoring it afterwards cancels the page zoom,
                        // so handles keep the same screen size at any zoom. At PageScale 2, for
                        // example, the world scale becomes 0.5 for the handles and returns to 1
                        // afterwards. Without the restore, everything drawn later would shrink.
                        g.ScaleTransform(1.0f / g.PageScale, 1.0f / g.PageScale);
                        ((IDrawComponent)list[i]).FromPoint.Paint(g);
                        ((IDrawComponent)list[i]).ToPoint.Paint(g);
                        g.ScaleTransform(g.PageScale, g.PageScale);
                    }
                    else if (((IDrawComponent)list[i]).GetComponent().ComponentType == "FILL")
                    {
                        ((DrawFillShape)((IDrawComponent)list[i])).DrawGhostShapeWhileMoving(g);
                    }
                    else if (((IDrawComponent)list[i]).IsReshapeModeActive)
                    {
                        // In reshape mode a group shows the reshape handles of each child, not
                        // handles of its own.
                        if (list[i] is DrawGroupComponent)
                        {
                            DrawGroupComponent drawGroupComponent = (DrawGroupComponent)((IDrawComponent)list[i]);
                            foreach (IDrawComponent item in drawGroupComponent.DrawComponentList)
                            {
                                DrawConnectionPoint(g, item.ReshapeConnPoints);
                            }
                        }
                        else
                        {
                            DrawConnectionPoint(g, ((IDrawComponent)list[i]).ReshapeConnPoints);
                        }

                    }
                    else
                    {
                        bool rotateHandlVisible = true;

                        // The rotate handle is hidden when the component's StartPoint equals the
                        // TOPLEFT handle's point; with no TOPLEFT handle it stays visible.
                        int findConPIndex = ((IDrawComponent)list[i]).ConnPoints.FindIndex(x => x.Name == "TOPLEFT");
                        if (findConPIndex > -1)
                        {
                            if (((IDrawComponent)list[i]).GetComponent().StartPoint == ((IDrawComponent)list[i]).ConnPoints[findConPIndex].Point)
                            {
                                rotateHandlVisible = false;
                            }
                        }

                        IComponent component = ((IDrawComponent)list[i]).GetComponent();
                        foreach (ConnectionPoint conp in ((IDrawComponent)list[i]).ConnPoints)
                        {
                            conp.IsSelected = true;
                            // Same zoom cancelling as for lines, applied and undone around each
                            // handle.
                            g.ScaleTransform(1.0f / g.PageScale, 1.0f / g.PageScale);


                            if (!IsMultSelect)
                            {
                                //個別選択時は全コネクションポイントを描画
                                conp.Paint(g, rotateHandlVisible);
                            }
                            else
                            {
                                //複数選択時は４隅のコネクションポイントのみ描画
                                if ("TOPLEFT" == conp.Name || "TOPRIGHT" == conp.Name || "BOTTOMLEFT" == conp.Name || "BOTTOMRIGHT" == conp.Name)
                                {
                                    conp.Paint(g, rotateHandlVisible);
                                }
                            }
                            g.ScaleTransform(g.PageScale, g.PageScale);
                        }
                        // Lines, fills and items in reshape mode do not reach this step, so their
                        // part data is not flagged here.
                        if ((component is ShapeComponent) && (((ShapeComponent)component).partDataCDC != null))
                        {
                            if (component.ComponentType != "GROUP")
                            {
                              ((ShapeComponent)component).partDataCDC.IsSelected = true;
                            }
                            else
                            {
                                SetPropertiesForGroupComponant(component, true);
                            }
                        }
                    }
                    
                }

                // Runs for every item, selected or not, because a popup frame can be selected on
                // its own while its owner is not.
                PaintConnectionPointsForPopupScreenFrame(g, ((IDrawComponent)list[i]));

            }


        }
        
        /// <summary>
        /// Draws the handles of a popup frame when CheckPopupFrameDisplay reports the frame as
        /// shown and either the owner or the frame itself is selected. Groups are searched
        /// recursively, but only when the group is not selected, so children of a selected group
        /// show no frame handles. Each type casts its part data to its own CDC class;
        /// GOTOSCREENCOMMAND also uses GotoScreenButtonCDC.
        /// </summary>
        public void PaintConnectionPointsForPopupScreenFrame(Graphics g, IDrawComponent comp)
        {

            List<ConnectionPoint> conpList = null;

            if (comp is DrawGOTOScreenButton ||
                comp is DrawGOTOScreenCommand ||
                comp is DrawCharacterInput || 
                comp is DrawNumericalInput)
            {

                if (comp is DrawGOTOScreenButton)
                {
                    DrawGOTOScreenButton dg = (DrawGOTOScreenButton)comp;

                    if (dg.CheckPopupFrameDisplay(((GotoScreenButtonCDC)((ShapeComponent)dg.GetComponent()).partDataCDC)))
                    {
                        if (dg.IsSelected || dg.ObjPopUpScreenFrame.IsSelectedPopUpFrame)
                            conpList = dg.ObjPopUpScreenFrame.ConnectionPointsPopUpFrame;
                    }
                }
                else if (comp is DrawGOTOScreenCommand)
                {
                    DrawGOTOScreenCommand dg = (DrawGOTOScreenCommand)comp;

                    if (dg.CheckPopupFrameDisplay(((GotoScreenButtonCDC)((ShapeComponent)dg.GetComponent()).partDataCDC)))
                    {
                        if (dg.IsSelected || dg.ObjPopUpScreenFrame.IsSelectedPopUpFrame)
                            conpList = dg.ObjPopUpScreenFrame.ConnectionPointsPopUpFrame;
                    }
                }
                else if (comp is DrawCharacterInput)
                {
                    DrawCharacterInput dg = (DrawCharacterInput)comp;

                    if (dg.CheckPopupFrameDisplay(((CharacterInputCDC)((ShapeComponent)dg.GetComponent()).partDataCDC)))
                    {
                        if (dg.IsSelected || dg.ObjPopUpScreenFrame.IsSelectedPopUpFrame)
                            conpList = dg.ObjPopUpScreenFrame.ConnectionPointsPopUpFrame;
                    }
                }
                else if (comp is DrawNumericalInput)
                {
                    DrawNumericalInput dg = (DrawNumericalInput)comp;

                    if (dg.CheckPopupFrameDisplay(((NumericalInputCDC)((ShapeComponent)dg.GetComponent()).partDataCDC)))
                    {
                        if (dg.IsSelected || dg.ObjPopUpScreenFrame.IsSelectedPopUpFrame)
                            conpList = dg.ObjPopUpScreenFrame.ConnectionPointsPopUpFrame;
                    }
                }

                // Null means no frame handles are drawn for this item.
                if (conpList != null)
                    DrawConnectionPoint(g, conpList);

            }
            else if (comp is DrawGroupComponent)
            {

                DrawGroupComponent dgc = (DrawGroupComponent)comp;

                if (!comp.IsSelected)
                {
                    foreach (IDrawComponent item in dgc.DrawComponentList)
                    {
                        PaintConnectionPointsForPopupScreenFrame(g, item);
                    }
                }
            }

        }
           

        /// <summary>
        /// Flags each point as selected and draws it with the page zoom cancelled, restoring the
        /// transform after every point.
        /// </summary>
        private void DrawConnectionPoint(Graphics graphics, List<ConnectionPoint> connectionList)
        {
            foreach (ConnectionPoint item in connectionList)
            {
                item.IsSelected = true;
                graphics.ScaleTransform(1.0f / graphics.PageScale, 1.0f / graphics.PageScale);
                item.Paint(graphics);
                graphics.ScaleTransform(graphics.PageScale, graphics.PageScale);
            }
        }

        /// <summary>
        /// Sets IsSelected on the part data of direct children whose type is in the list. Other
        /// children, and the children of nested groups, are left unchanged. Every caller in this
        /// class passes true for bValue.
        /// </summary>
        private void SetPropertiesForGroupComponant(IComponent selectedComponant, bool bValue)
        {
            for (int i = 0; i < ((GroupComponent)selectedComponant).ComponentList.Count; i++)
            {
                if (((GroupComponent)selectedComponant).ComponentList[i].ComponentType == "ALARMLISTDISPLAY"
                    || ((GroupComponent)selectedComponant).ComponentList[i].ComponentType == "ALARMLOGDISPLAY"
                    || ((GroupComponent)selectedComponant).ComponentList[i].ComponentType == "SELECTORSWITCH"
                    || ((GroupComponent)selectedComponant).ComponentList[i].ComponentType == "POTENTIOMETER"
                    || ((GroupComponent)selectedComponant).ComponentList[i].ComponentType == "VIDEODISPLAY"
                    || ((GroupComponent)selectedComponant).ComponentList[i].ComponentType == "DATALOGDISPLAY"
                    || ((GroupComponent)selectedComponant).ComponentList[i].ComponentType == "LINECHART")
                    ((ShapeComponent)((GroupComponent)selectedComponant).ComponentList[i]).partDataCDC.IsSelected = bValue;
            }
        }


        /// <summary>
        /// Stops at the first item whose Hit returns true, in list order; an empty list gives
        /// false.
        /// </summary>
        public bool IsSomeComponentHit(Point tempPoint)
        {

            foreach (T item in list)
            {
                if (((IDrawComponent)item).Hit(tempPoint))
                {
                    return true;
                }
            }

            return false;

        }
        /// <summary>
        /// Adds a new item to the list.
        /// </summary>
        /// <param name="item"></param>
        public void Add(T item)
        {
            // An item already present by Equals is ignored, and no event is raised.
            if (!list.Contains(item))
            {
                if (ItemAdding != null)
                    ItemAdding(item, new EventArgs());
                list.Add(item);
                if (ListChanged != null)
                    ListChanged(this, new EventArgs());
            }
        }


        /// <summary>
        /// Appends the items as they are: no duplicate check and no events, unlike Add.
        /// </summary>
        public void AddRange(List<T> t)
        {
            list.AddRange(t);
        }

        /// <summary>
        /// ItemDeleting is not raised for the cleared items; only a single ListChanged follows.
        /// </summary>
        public void Clear()
        {
            list.Clear();

            if (ListChanged != null)
                ListChanged(this, new EventArgs());
        }

        /// <summary>
        /// Builds a new collection on every get. Each item first writes its drawn state back with
        /// UpdateData, then its component is added in list order. An empty list yields an empty
        /// collection.
        /// </summary>
        public DataComponents<IComponent> DataComponents
        {
            get
            {
                DataComponents<IComponent> dataComponents = new DataComponents<IComponent>();
                if (list.Count > 0)
                {
                    foreach (T item in list)
                    {
                        IDrawComponent comp = (IDrawComponent)item;
                        comp.UpdateData();
                        dataComponents.Add(comp.GetComponent());
                    }
                }
                return dataComponents;
            }
        }

    }
}
