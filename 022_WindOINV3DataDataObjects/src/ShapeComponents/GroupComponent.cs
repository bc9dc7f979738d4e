/*
 * Builds a grouped shape from a complex representation. The group holds an optional flange child,
 * sized to the requested rectangle, and one key-button child per switch in that representation.
 * The two geometry constructors pick the representation through RepresentationManager.Default,
 * whose current part name is set first and read back later. They then scale by the ratio of the
 * requested rectangle to the representation's bounding box and add children. For each child they
 * append a point pair to startPointList and endPointList, and finish with SetPointRatio.
 * ExchangePointWithDefaultValue swaps those list entries with the children's own points by index,
 * and the selection and minimum-size methods work from the children in ComponentList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.ProjectDB;


namespace WindOINV3.Data.DataObjects.ShapeComponents
{
    /// <summary>
    /// Its own partDataCDC records the group's entity type, representation image, switch count and
    /// name, while each child carries its own CDC.
    /// </summary>
    [Serializable]
    public class GroupComponent : ShapeComponent
    {
        #region Private Member

        #endregion

        #region Property

        /// <summary>
        /// Id of the representation's flange, set only when the chosen representation has one;
        /// otherwise it stays 0.
        /// </summary>
        private int flangeID;
        /// <summary>
        /// Holds the compType string given to the geometry constructors; GetMinRate checks it for
        /// "SELECTORSWITCH" and "POTENTIOMETER" to pick its minimum-size rule.
        /// </summary>
        private string specialGroupComponentType;
        public string SpecialGroupComponentType
        {
            get { return specialGroupComponentType; }
            set { specialGroupComponentType = value; }
        }

        private GroupTypePartDrawing groupType;

        public GroupTypePartDrawing GroupType
        {
            get { return groupType; }
            set { groupType = value; }
        }

        public int FlangeID
        {
            get { return flangeID; }
            set { flangeID = value; }
        }

        /// <summary>
        /// Entry i pairs with ComponentList[i]. ExchangePointWithDefaultValue swaps it with that
        /// child's StartPoint, so its content changes each time that method runs.
        /// </summary>
        List<Point> startPointList;
        public List<Point> StartPointList	
        {
            get { return startPointList; }
            set { startPointList = value; }
        }

        /// <summary>
        /// Index-matched to ComponentList like startPointList, but swapped with each child's
        /// EndPoint.
        /// </summary>
        List<Point> endPointList;
        public List<Point> EndPointList
        {
            get { return endPointList; }
            set { endPointList = value; }
        }

        #endregion

        #region Public variables
        /// <summary>
        /// Every element must be a Component for the casts in GetMinMaxValue, ChangeState and
        /// SetPointRatio, and must be ICloneable for the copy constructor.
        /// </summary>
        public List<IComponent> ComponentList = new List<IComponent>();
        #endregion

        #region Constructors

        //For easy copy
        public GroupComponent() : base()
        {
            // The casts to PartImageCDC and PartLabelCDC elsewhere in this class run against this
            // PartLabelCDC instance.
            this.partDataCDC = new PartLabelCDC();
        }

        /// <summary>
        /// Copy constructor used by Clone. It clones each child and the CDC, and copies the point
        /// lists into new lists so later swaps on the copy leave the source's lists unchanged.
        /// </summary>
        public GroupComponent(GroupComponent obj)
            : base(obj)
        {
            ComponentList = new List<IComponent>();
            if (obj.ComponentList != null)
            {
                foreach (var component in obj.ComponentList)
                {
                    // A child that does not implement ICloneable makes this cast throw
                    // InvalidCastException.
                    ComponentList.Add((IComponent)((ICloneable)component).Clone());
                }
            }

            GroupType = obj.GroupType;
            SpecialGroupComponentType = obj.SpecialGroupComponentType;
            if (obj.partDataCDC != null)
            {
                partDataCDC = (PartDataCDC)obj.partDataCDC.Clone();
            }

            // Point is a value type, so the new lists hold independent copies; a null list in the
            // source stays null here.
            StartPointList = obj.startPointList != null ? new List<Point>(obj.startPointList) : null;
            EndPointList = obj.EndPointList != null ? new List<Point>(obj.EndPointList) : null;
            FlangeID = obj.FlangeID;
        }

        /// <summary>
        /// Builds no children and leaves both point lists null, so the point-swapping methods
        /// cannot run on this object until children and lists are filled.
        /// </summary>
        public GroupComponent(string name, string type)
            : base(name, type)
        {
            this.partDataCDC = new PartLabelCDC();
        }

        public GroupComponent(string name, string type, Point[] polyPoints)
            : base(name, type)
        {
            this.partDataCDC = new PartLabelCDC();
        }

        /// <summary>
        /// KeyBtnEntityID is the entity ID of the first key button, and each further button gets
        /// the next number. alarmLogId goes to the flange child's constructor, and groupId becomes
        /// the group's EntityID and name suffix.
        /// </summary>
        public GroupComponent(int groupId,int alarmLogId, int KeyBtnEntityID, Point startLocation, Point endLocation, string compType, eEntityType entityType)
        {
            this.partDataCDC = new PartLabelCDC();
            this.partDataCDC.ptStart = startLocation;
            this.partDataCDC.ptEnd = endLocation;
            SpecialGroupComponentType = compType;
            partDataCDC.EntityType = entityType;
            // SetPartCurrentName must run before GetPartCurrentName below, because the
            // representation lookup reads the name stored here.
            if (compType == "SELECTORSWITCH")
            {
                RepresentationManager.Default.SetPartCurrentName(eEntityType.E_SELECTORSWITCH);
            }
            else if (compType == "POTENTIOMETER")
            {
                RepresentationManager.Default.SetPartCurrentName(eEntityType.E_POTENTIOMETER);
            }
            else
            {
                RepresentationManager.Default.SetPartCurrentName(entityType);
            }

            // Fallback representation id used when no stored selection applies: 4 by default, 6
            // for "POTENTIOMETER" and 8 for "KEYPAD".
            int repID = 4;
            if (compType == "POTENTIOMETER")
            {
                repID = 6;
            }
            else if (compType == "KEYPAD")
            {
                repID = 8;
            }
            Representation swRep;
            // A selector switch always takes the default representation. Other types try the last
            // selected representation id stored for the upper-cased compType and fall back to
            // repID when the lookup returns null. On a hit, entityType is replaced by the type the
            // helper returned, and that type decides which children are built below.
            if (compType == "SELECTORSWITCH")
            {
                swRep = RepresentationManager.Default.GetDefaultRepresentation(repID);

            }
            else
            {
                eEntityType tempEntityType;
                int[] tempRepIds =
                    Helper.GetLastSelectedRepresentationIdForObject(compType.ToUpperInvariant(), out tempEntityType);
                swRep =
                    RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(
                        RepresentationManager.Default.GetPartCurrentName(), tempRepIds[0]);
                if (swRep == null)
                {
                    swRep = RepresentationManager.Default.GetDefaultRepresentation(repID);
                }
                else
                {
                    entityType = tempEntityType;
                }
            }
            ((PartImageCDC)this.partDataCDC).OFFImageID = (ushort)swRep.Id;
            this.partDataCDC.IsGroupComponent = true;

            // Three display types use the plain bounding box. The rest go through the
            // ComplexRepresentation overload with the "SELECTORSWITCH" argument, so those
            // representations must be ComplexRepresentation.
            int swxmin = 0, swymin = 0, swxmax = 0, swymax = 0;
            if (compType == "ALARMLOGDISPLAY" || compType == "DATALOGDISPLAY" || compType == "LINECHART")
            {
                swRep.GetBoundingRect(out swxmin, out swymin, out swxmax, out swymax);
            }
            else
            {
                ((ComplexRepresentation)swRep).GetBoundingRect(out swxmin, out swymin, out swxmax, out swymax, "SELECTORSWITCH");
            }
            // Example: a drop from (100,50) to (300,150) onto a representation spanning 0..100 by
            // 0..50 gives widthRatio 2.0 and heightRatio 2.0. The subtraction is done in ints and
            // the division in float.
            float widthRatio = (float)(endLocation.X - startLocation.X) / (swxmax - swxmin);
            float heightRatio = (float)(endLocation.Y - startLocation.Y) / (swymax - swymin);

            startPointList = new List<Point>();
            endPointList = new List<Point>();
            // The flange is scaled before its child is built and before its bounding box is read.
            // ResetIdsCoordinates runs only after both, so these steps must keep this order.
            if (((ComplexRepresentation)swRep).FlangeRepresentation != null)
            {
                flangeID = ((ComplexRepresentation)swRep).FlangeRepresentation.Id;
                ((ComplexRepresentation)swRep).FlangeRepresentation.ManipulateCoordinates(widthRatio, heightRatio);
                // The entity type picks which flange child to create; a type not listed here, such
                // as a keypad, adds no flange child.
                if (eEntityType.E_ALARMLOGDISPLAY == entityType)
                {
                    ComponentList.Add(new AlarmLogDisplayComponent(alarmLogId, flangeID, startLocation, compType, swRep));
                }
                else  if (eEntityType.E_ALARMLISTDISPLAY == entityType)
                {
                    ComponentList.Add(new AlarmListDisplayComponent(alarmLogId, flangeID, startLocation, compType, swRep));
                }
                else if (eEntityType.E_SELECTORSWITCH == entityType)
                {
                    ComponentList.Add(new SelectorSwitchComponent(alarmLogId, flangeID, startLocation, compType, swRep));
                    // Selector and potentiometer buttons therefore get entity IDs -2, -1 and so
                    // on, whatever ID the caller passed.
                    KeyBtnEntityID = -2;
                }
                else if (eEntityType.E_POTENTIOMETER == entityType)
                {
                    ComponentList.Add(new PotentiometerComponent(alarmLogId, flangeID, startLocation, compType, swRep));
                    KeyBtnEntityID = -2;
                }
                else if (eEntityType.E_VIDEODISPLAY == entityType)
                {
                    ComponentList.Add(new VideoDisplayComponent(alarmLogId, flangeID, startLocation, compType, swRep));
                }
                else if (eEntityType.E_DATALOGDISPLAY == entityType)
                {
                    ComponentList.Add(new DataLogDisplayComponent(alarmLogId, flangeID, startLocation, compType, swRep));
                }
                else if (eEntityType.E_LINECHART == entityType)
                {
                    ComponentList.Add(new LineChartComponent(alarmLogId, flangeID, startLocation, compType, swRep));
                }

                ((ComplexRepresentation)swRep).FlangeRepresentation.GetBoundingRect(out swxmin, out swymin, out swxmax, out swymax);
                // The flange's point pair starts at the drop point and spans its scaled bounding
                // box. Example: a scaled box of 0..200 by 0..100 dropped at (100,50) gives an end
                // point of (300,150).
                startPointList.Add(new Point(startLocation.X, startLocation.Y));
                endPointList.Add(new Point(startLocation.X + (swxmax - swxmin), startLocation.Y + (swymax - swymin)));
                ((ComplexRepresentation)swRep).FlangeRepresentation.ResetIdsCoordinates();
            }

            // Appends one key-button child and one point pair per switch, after any flange entry,
            // which keeps the lists in child order.
            GroupCompentBaseKeyButtons(KeyBtnEntityID, startLocation, entityType, swRep, widthRatio, heightRatio);

            // For a keypad, every key-button child is flagged; the cast requires each such child's
            // CDC to be a KeyButtonCDC.
            if (eEntityType.E_KEYPAD == entityType)
            {
                foreach (var item in ComponentList)
                {

                    if (item.ComponentType == "KEYBUTTON")
                    {
                        ((KeyButtonCDC)((PartObjectComponent)item).partDataCDC).IsPartOfKeyPad = true;
                    }
                }
            }

            // Example: groupId 7 gives the name "GROUP7", which is also stored as the CDC's
            // PartName.
            ComponentType = "GROUP";
            this.EntityID = groupId;
            Name = ComponentType + groupId.ToString();
            partDataCDC.PartName = Name;
            // Runs last because it needs every child and its point pair in place.
            SetPointRatio();

        }

        // Added for Drag and Drop
        public GroupComponent(int groupId, int alarmLogId, int KeyBtnEntityID, Point startLocation, Point endLocation, string compType, eEntityType entityType, DragDropCDC dragDropCDC)
        {
            // Works like the constructor above, with these differences. The representation comes
            // from dragDropCDC with no fallback when the lookup fails, entityType is never
            // replaced, each flange child also receives dragDropCDC, and the CDC is marked
            // initialized at the end.
            this.partDataCDC = new PartLabelCDC();
            this.partDataCDC.ptStart = startLocation;
            this.partDataCDC.ptEnd = endLocation;
            SpecialGroupComponentType = compType;
            partDataCDC.EntityType = entityType;
            if (compType == "SELECTORSWITCH")
            {
                RepresentationManager.Default.SetPartCurrentName(eEntityType.E_SELECTORSWITCH);
            }
            else if (compType == "POTENTIOMETER")
            {
                RepresentationManager.Default.SetPartCurrentName(eEntityType.E_POTENTIOMETER);
            }
            else
            {
                RepresentationManager.Default.SetPartCurrentName(entityType);
            }


            Representation swRep;
            // The selector test reads dragDropCDC.EntityType rather than compType, and always uses
            // default representation 4.
            if (dragDropCDC.EntityType == eEntityType.E_SELECTORSWITCH)
            {

                int repID = 4;

                swRep = RepresentationManager.Default.GetDefaultRepresentation(repID);
            }
            else
            {
                // SelRepID from the drag-drop data picks the representation directly, so a null
                // result here fails at the Id read below.
                swRep =
                    RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(
                        RepresentationManager.Default.GetPartCurrentName(), (int)dragDropCDC.SelRepID);
            }
            ((PartImageCDC)this.partDataCDC).OFFImageID = (ushort)swRep.Id;
            this.partDataCDC.IsGroupComponent = true;

            int swxmin = 0, swymin = 0, swxmax = 0, swymax = 0;
            if (compType == "ALARMLOGDISPLAY" || compType == "DATALOGDISPLAY" || compType == "LINECHART")
            {
                swRep.GetBoundingRect(out swxmin, out swymin, out swxmax, out swymax);
            }
            else
            {
                ((ComplexRepresentation)swRep).GetBoundingRect(out swxmin, out swymin, out swxmax, out swymax, "SELECTORSWITCH");
            }
            float widthRatio = (float)(endLocation.X - startLocation.X) / (swxmax - swxmin);
            float heightRatio = (float)(endLocation.Y - startLocation.Y) / (swymax - swymin);
            startPointList = new List<Point>();
            endPointList = new List<Point>();
            if (((ComplexRepresentation)swRep).FlangeRepresentation != null)
            {
                flangeID = ((ComplexRepresentation)swRep).FlangeRepresentation.Id;
                ((ComplexRepresentation)swRep).FlangeRepresentation.ManipulateCoordinates(widthRatio, heightRatio);
                if (eEntityType.E_ALARMLOGDISPLAY == entityType)
                {
                    ComponentList.Add(new AlarmLogDisplayComponent(alarmLogId, flangeID, startLocation, compType, swRep, dragDropCDC));
                }
                else if (eEntityType.E_ALARMLISTDISPLAY == entityType)
                {
                    ComponentList.Add(new AlarmListDisplayComponent(alarmLogId, flangeID, startLocation, compType, swRep, dragDropCDC));
                }
                else if (eEntityType.E_SELECTORSWITCH == entityType)
                {
                    ComponentList.Add(new SelectorSwitchComponent(alarmLogId, flangeID, startLocation, compType, swRep, dragDropCDC));
                    KeyBtnEntityID = -2;
                }
                else if (eEntityType.E_POTENTIOMETER == entityType)
                {
                    ComponentList.Add(new PotentiometerComponent(alarmLogId, flangeID, startLocation, compType, swRep, dragDropCDC));
                    KeyBtnEntityID = -2;
                }
                else if (eEntityType.E_VIDEODISPLAY == entityType)
                {
                    ComponentList.Add(new VideoDisplayComponent(alarmLogId, flangeID, startLocation, compType, swRep, dragDropCDC));
                }
                else if (eEntityType.E_DATALOGDISPLAY == entityType)
                {
                    ComponentList.Add(new DataLogDisplayComponent(alarmLogId, flangeID, startLocation, compType, swRep, dragDropCDC));
                }
                else if (eEntityType.E_LINECHART == entityType)
                {
                    ComponentList.Add(new LineChartComponent(alarmLogId, flangeID, startLocation, compType, swRep, dragDropCDC));
                }
                ((ComplexRepresentation)swRep).FlangeRepresentation.GetBoundingRect(out swxmin, out swymin, out swxmax, out swymax);
                startPointList.Add(new Point(startLocation.X, startLocation.Y));
                endPointList.Add(new Point(startLocation.X + (swxmax - swxmin), startLocation.Y + (swymax - swymin)));
                ((ComplexRepresentation)swRep).FlangeRepresentation.ResetIdsCoordinates();
            }

            GroupCompentBaseKeyButtons(KeyBtnEntityID, startLocation, entityType, swRep, widthRatio, heightRatio);

            if (eEntityType.E_KEYPAD == entityType)
            {
                foreach (var item in ComponentList)
                {

                    if (item.ComponentType == "KEYBUTTON")
                    {
                        ((KeyButtonCDC)((PartObjectComponent)item).partDataCDC).IsPartOfKeyPad = true;
                    }
                }
            }

            ComponentType = "GROUP";
            this.EntityID = groupId;
            Name = ComponentType + groupId.ToString();
            partDataCDC.PartName = Name;
            // Only the drag-drop path sets IsInitialized.
            partDataCDC.IsInitialized = true;
            SetPointRatio();

        }

        #endregion

        /// <summary>
        /// Adds one key-button child per switch in swRep's SwitchArray. Each button's rectangle is
        /// the switch's bounding box scaled by the ratios and offset by startLocation. Its key
        /// code, label, colors and images come from the switch and from swRep's off-color template.
        /// </summary>
        public void GroupCompentBaseKeyButtons(int KeyBtnEntityID, Point startLocation, eEntityType entityType, Representation swRep, float widthRatio, float heightRatio)
        {
            RMSwitch[] switchesInComplex = ((ComplexRepresentation)swRep).SwitchArray;
            int i=0;
            // The switch count goes onto the group's CDC; with zero switches no button is added.
            var switchesInGroup = switchesInComplex.Count();
            partDataCDC.NumberOfSwitches = switchesInGroup;

            for (i = 0; i < switchesInGroup; i++)
            {
                var partObjectComponent = new PartObjectComponent(KeyBtnEntityID, "KEYBUTTON");

                // Selector and potentiometer buttons get an empty part name and are flagged as
                // reshape components.
                if (entityType == eEntityType.E_SELECTORSWITCH || entityType == eEntityType.E_POTENTIOMETER)
                {
                    partObjectComponent.partDataCDC.PartName = String.Empty;
                    ((KeyButtonCDC)partObjectComponent.partDataCDC).IsReshapeComponent = true;
                }

                //for Video Scale Button only
                if (entityType == eEntityType.E_VIDEODISPLAY && ((ComplexRepresentation)swRep).Id == 6505)
                {
                    // This one switch gets button view, picture image type and zero image IDs. The
                    // image assignment further down skips exactly this case, so the zeros remain.
                    if (switchesInComplex[i].SwitchCode == "FE08")
                    {
                        ((PartImageCDC)partObjectComponent.partDataCDC).ViewMode = eViewMode.E_BUTTON;
                        ((PartImageCDC)partObjectComponent.partDataCDC).ImageType = eImageType.E_PICTURE_IMAGE;
                        ((PartImageCDC)partObjectComponent.partDataCDC).OFFImageID = (ushort) 0;
                        ((PartImageCDC)partObjectComponent.partDataCDC).ONImageID = (ushort)0;
                    }
                }

                // Adding 0.05 before Convert.ToInt32 moves exact halves past the half-to-even
                // rounding. Example: switch edge 10 with ratio 1.25 gives 12.5, which would round
                // to 12; with the offset it becomes 12.55 and rounds to 13.
                int swxmin = 0, swymin = 0, swxmax = 0, swymax = 0;
                switchesInComplex[i].SwitchRepresentation.GetBoundingRect(out swxmin, out swymin, out swxmax, out swymax);
                swxmin = Convert.ToInt32((swxmin * widthRatio + 0.05));
                swxmax = Convert.ToInt32((swxmax * widthRatio + 0.05));
                swymin = Convert.ToInt32((swymin * heightRatio + 0.05));
                swymax = Convert.ToInt32((swymax * heightRatio + 0.05));

                // These are the button's default points, appended in the same order as the child
                // itself at the end of this loop.
                this.startPointList.Add(new Point(startLocation.X + swxmin, startLocation.Y + swymin));
                this.endPointList.Add(new Point(startLocation.X + swxmax, startLocation.Y + swymax));

                ((PartLabelCDC)partObjectComponent.partDataCDC).PartOfCompositeType = entityType;
                // The child's StartPoint/EndPoint and its CDC's ptStart/ptEnd all receive the same
                // scaled rectangle. Width and Height here are plain differences, without the +1
                // that SetPointRatio uses for the group.
                partObjectComponent.StartPoint = new Point(startLocation.X + swxmin, startLocation.Y + swymin);
                partObjectComponent.EndPoint = new Point(startLocation.X + swxmax, startLocation.Y + swymax);
                partObjectComponent.Width = partObjectComponent.EndPoint.X - partObjectComponent.StartPoint.X;
                partObjectComponent.Height = partObjectComponent.EndPoint.Y - partObjectComponent.StartPoint.Y;
                partObjectComponent.partDataCDC.ptStart = new Point(startLocation.X + swxmin, startLocation.Y + swymin);
                partObjectComponent.partDataCDC.ptEnd = new Point(startLocation.X + swxmax, startLocation.Y + swymax);
                ((KeyButtonCDC)partObjectComponent.partDataCDC).IsGroupComponent = true;
                ((KeyButtonCDC)partObjectComponent.partDataCDC).KeyCode = Convert.ToInt32(switchesInComplex[i].SwitchCode,16);
                ((KeyButtonCDC)partObjectComponent.partDataCDC).KeyLabel = switchesInComplex[i].SwitchText1;
                ((PartLabelCDC)partObjectComponent.partDataCDC).OFFLabel = ((PartLabelCDC)partObjectComponent.partDataCDC).ONLabel = switchesInComplex[i].SwitchText1;
                ((PartImageCDC)partObjectComponent.partDataCDC).OnOrSwitchForeColor =
                    ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(swRep.OffColor.m_tplOffColor.m_ForeGround.ToString());
                ((PartImageCDC)partObjectComponent.partDataCDC).OnOrSwitchBackColor =
                    ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(swRep.OffColor.m_tplOffColor.m_BackGround.ToString());
                ((PartImageCDC)partObjectComponent.partDataCDC).OnOrSwitchPattern =
                    RepresentationManager.Default.GetPatternEnumFromPatternID(swRep.OffColor.m_tplOffColor.m_Pattern);
                ((PartImageCDC)partObjectComponent.partDataCDC).OffOrFlangeForeColor =
                    ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(swRep.OffColor.m_tplOffColor.m_ForeGround.ToString());
                ((PartImageCDC)partObjectComponent.partDataCDC).OffOrFlangeBackColor =
                    ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(swRep.OffColor.m_tplOffColor.m_BackGround.ToString());
                ((PartImageCDC)partObjectComponent.partDataCDC).OffOrFlangePattern =
                   RepresentationManager.Default.GetPatternEnumFromPatternID(swRep.OffColor.m_tplOffColor.m_Pattern);

                // For every type other than selector and potentiometer, the current part name is
                // set back to entityType before GetLibIdFromSwitchId runs below.
                if (entityType != eEntityType.E_SELECTORSWITCH && entityType != eEntityType.E_POTENTIOMETER)
                    RepresentationManager.Default.SetPartCurrentName(entityType);

                // Selector and potentiometer buttons keep the switch's own ComponentID as their
                // image. Other types map it to a library ID through GetLibIdFromSwitchId, except the
                // video scale button, which keeps the zero IDs set above. All keep the raw ID in
                // the Composite image fields.
                if (eEntityType.E_SELECTORSWITCH == entityType || eEntityType.E_POTENTIOMETER == entityType)
                {
                    ((PartImageCDC)partObjectComponent.partDataCDC).ONImageID = ((PartImageCDC)partObjectComponent.partDataCDC).OFFImageID = (ushort)switchesInComplex[i].ComponentID;
                }
                else if (!(entityType == eEntityType.E_VIDEODISPLAY && ((ComplexRepresentation)swRep).Id == 6505 && switchesInComplex[i].SwitchCode == "FE08"))
                {
                    ((PartImageCDC)partObjectComponent.partDataCDC).ONImageID = ((PartImageCDC)partObjectComponent.partDataCDC).OFFImageID = (ushort)RepresentationManager.Default.GetLibIdFromSwitchId(switchesInComplex[i].ComponentID);
                }
                ((PartImageCDC)partObjectComponent.partDataCDC).CompositeONImageID = ((PartImageCDC)partObjectComponent.partDataCDC).CompositeOFFImageID = (ushort)switchesInComplex[i].ComponentID;
                // Added after its point pair, so the child and its pair share the same index.
                this.ComponentList.Add(partObjectComponent);
                // Increments only this method's copy of the parameter; the caller's value does not
                // change.
                KeyBtnEntityID++;
            }
        }

        /// <summary>
        /// Sets the group's bounds to the union of the children's current rectangles, with +1 on
        /// width and height. It then swaps in the default points, calls ChangeState on each child
        /// with the union of those defaults, and swaps back. The second swap puts the children's
        /// earlier points back and stores into the lists whatever points the children hold after
        /// ChangeState.
        /// </summary>
        public void SetPointRatio()
        {
            int xmin, ymin, xmax, ymax;
            GetMinMaxValue(out xmin, out ymin, out xmax, out ymax);

            // Example: children at (10,20)-(60,40) and (50,10)-(90,30) give StartPoint (10,10),
            // EndPoint (90,40), Width 81 and Height 31.
            this.StartPoint = new Point(xmin, ymin);
            this.EndPoint = new Point(xmax, ymax);
            this.Width = this.EndPoint.X - this.StartPoint.X + 1;
            this.Height = this.EndPoint.Y - this.StartPoint.Y + 1;

            ExchangePointWithDefaultValue();
            GetMinMaxValue(out xmin, out ymin, out xmax, out ymax);
            foreach (var component in ComponentList)
            {
                ((Component)component).ChangeState(new Point(xmin,ymin), new Point(xmax,ymax));
            }
            ExchangePointWithDefaultValue();
        }

        /// <summary>
        /// Finds the smallest start X and Y and the largest end X and Y over all children. With an
        /// empty ComponentList the outputs stay at Int32.MaxValue and Int32.MinValue. A child that
        /// is not a Component makes the foreach cast throw.
        /// </summary>
        private void GetMinMaxValue(out int xmin, out int ymin, out int xmax, out int ymax)
        {
            xmin = Int32.MaxValue;
            ymin = Int32.MaxValue;
            xmax = Int32.MinValue;
            ymax = Int32.MinValue;
            foreach (Component component in ComponentList)
            {
                if (component.StartPoint.X < xmin)
                {
                    xmin = component.StartPoint.X;
                }
                if (component.StartPoint.Y < ymin)
                {
                    ymin = component.StartPoint.Y;
                }
                if (component.EndPoint.X > xmax)
                {
                    xmax = component.EndPoint.X;
                }
                if (component.EndPoint.Y > ymax)
                {
                    ymax = component.EndPoint.Y;
                }
            }

        }

        /// <summary>
        /// Swaps each child's StartPoint and EndPoint with entry i of the point lists. Running it
        /// twice restores the original state. Both lists need at least ComponentList.Count entries;
        /// null lists with children present throw.
        /// </summary>
        private void ExchangePointWithDefaultValue()
        {
            for (int i = 0;i < ComponentList.Count; i++)
            {
                Component component = (Component) ComponentList[i];
                Point point;
                
                point = new Point(component.StartPoint.X,component.StartPoint.Y);
                component.StartPoint = new Point(startPointList[i].X,startPointList[i].Y);
                startPointList[i] = new Point(point.X,point.Y);
                
                point = new Point(component.EndPoint.X,component.EndPoint.Y);
                component.EndPoint = new Point(endPointList[i].X,endPointList[i].Y);
                endPointList[i] = new Point(point.X,point.Y);
            }
        }

        /// <summary>
        /// Passes the same rectangle to the group's base state and then to every child.
        /// </summary>
        public override void ChangeState(Point topLeft, Point rightBottom)
        {
            base.ChangeState(topLeft, rightBottom);
            if (this != null)
            {
                foreach (IComponent component in ComponentList)
                {
                    ((Component)component).ChangeState(topLeft, rightBottom);
                }
            }
        }

        #region Selection

        /// <summary>
        /// Set Group Object's Start and End Point
        /// </summary>
        public void SetSelectionRectangle()
        {
            // Unlike SetPointRatio, it uses the children's current points with no swap. Width and
            // Height are plain differences without +1, and each child receives the current bounds.
            int xmin = 0, ymin = 0, xmax = 0, ymax = 0;
            GetMinMaxValue(out xmin, out ymin, out xmax, out ymax);

            this.StartPoint = new Point(xmin, ymin);
            this.EndPoint = new Point(xmax, ymax);
            Width = this.EndPoint.X - this.StartPoint.X;
            Height = this.EndPoint.Y - this.StartPoint.Y;
            foreach (var component in ComponentList)
            {
                ((Component)component).ChangeState(new Point(xmin, ymin), new Point(xmax, ymax));
            }
        }
        #endregion

        /// <summary>
        /// This method is use to the get Size
        /// </summary>
        public Size GetMinSizeForGroupedObject()
        {
            // Each entry in the lists is the group size at which one child would reach its minimum
            // size. The largest entry is rounded and increased by 1. Example: entries 80.4 and
            // 62.0 give a width of 81. An empty group leaves the lists empty, and Max then throws
            // InvalidOperationException.
            List<float> widthList = new List<float>();
            List<float> heightList = new List<float>();
            GetMinRate(this, ref widthList, ref heightList);
            
            return new Size((int)(Math.Round(widthList.Max()))+1, (int)(Math.Round(heightList.Max())+1));
        }

        /// <summary>
        /// Each entry is this group's Width or Height times the child's minimum minus 1, divided by
        /// the child's current size. Example: group width 200, child width 50 and minimum 21 give
        /// 200 × 20 / 50 = 80. Nested groups are searched recursively, still scaled by the
        /// outermost group's size.
        /// </summary>
        public void GetMinRate(GroupComponent component, ref List<float> minWidth, ref List<float> minHeight)
        {
            if (component.SpecialGroupComponentType == "SELECTORSWITCH" || component.SpecialGroupComponentType == "POTENTIOMETER")
            {
                // Selector and potentiometer groups use a fixed 19 against the subgroup's own
                // size, plus the first child whose ComponentType matches. With no such child,
                // switchs is null and reading its Width throws.
                minWidth.Add((float)(Width * 19) / component.Width);
                minHeight.Add((float)(Height * 19) / component.Height);

                var switchs = component.ComponentList.Where(com => com.ComponentType == "SELECTORSWITCH" || com.ComponentType == "POTENTIOMETER").FirstOrDefault();

                var size = GetMinSizeOfObject(switchs);
                minWidth.Add((float)(Width * (size.Width-1)) / switchs.Width);
                minHeight.Add((float)(Height * (size.Height-1)) / switchs.Height);
                return;
            }
            
            foreach (var item in component.ComponentList)
            {
                if (item is GroupComponent)
                {
                    GetMinRate((GroupComponent)item, ref minWidth, ref minHeight);
                }
                else
                {
                    var size = GetMinSizeOfObject(item);
                    // A child width of 0 makes this float division give infinity rather than
                    // throwing.
                    minWidth.Add((float)Width * (size.Width-1) / item.Width);
                    minHeight.Add((float)Height * (size.Height-1) / item.Height);
                }
            }
        }

        /// <summary>
        /// Non-part children count as 1×1. A part child's minimum comes from the representation
        /// found by its entity type and OFFImageID: the flange's MinSize for display types, and the
        /// representation's own MinSize otherwise. When no representation is found, the minimum is
        /// 20×20. As a side effect, the manager's current part name changes.
        /// </summary>
        public Size GetMinSizeOfObject(IComponent component)
        {
            Size minSize = new Size(1,1);
            if (component is PartObjectComponent)
            {
                var cdc = (PartLabelCDC)((PartObjectComponent)component).partDataCDC;
                
                if (cdc != null)
                {
                    RepresentationManager.Default.SetPartCurrentName((cdc.EntityType));
                    Representation representation =
                        RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(
                            RepresentationManager.Default.GetPartCurrentName(), (int)cdc.OFFImageID);
                    if (representation != null)
                    {
                        if (cdc.EntityType == eEntityType.E_ALARMLISTDISPLAY || cdc.EntityType == eEntityType.E_ALARMLOGDISPLAY ||
                            cdc.EntityType == eEntityType.E_VIDEODISPLAY || cdc.EntityType == eEntityType.E_DATALOGDISPLAY ||
                            cdc.EntityType == eEntityType.E_LINECHART)
                        {
                            minSize = ((ComplexRepresentation)representation).FlangeRepresentation.MinSize;
                        }
                        else
                        {
                            minSize = representation.MinSize;
                        }
                    }
                    else
                    {
                        minSize = new Size(20, 20);
                    }
                }

            }
            return minSize;
        }

        public override object Clone()
        {
            // The copy constructor copies everything except the pen, which is cloned here; LinePen
            // must be non-null.
            return new GroupComponent(this) { LinePen = (Pen)LinePen.Clone() };
        }
    }
}
