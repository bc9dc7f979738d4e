/*
 * Holds one screen's settings and its ordered list of drawable and functional components, and
 * creates, numbers, inserts, reorders, replaces and removes those components. New components come
 * from CreateComponent or CreateDragComponent. Their IDs come from GetFirstOrNextPartButtonID,
 * which scans the current list, nested groups, keypads and multifunction command lists.
 * SetNewComponent then keeps shapes in a block at the front of the list, counted by ShapeCount,
 * with everything else after it. Most edits set IsModified, which also clears the saved flag and
 * marks the timer period modified, and they clear IsScreenInternallySaved. Clone and the copy
 * constructor both produce copies with freshly cloned component and overlay lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Data.DataObjects.ShapeComponents;
using System.IO;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;


namespace WindOINV3.Data.DataObjects.Screen
{
    /// <summary>
    /// No field is marked NonSerialized, so serializing a screen includes every instance field, the
    /// component list, overlays, Font and stream among them. The static shape counter is not part
    /// of an instance and is not serialized.
    /// </summary>
    [Serializable]
    public class ScreenPropertyComponent : IScreen, ICloneable
    {
        private bool isNumberChangeable = true;

        private string filePath;

        /// <summary>
        /// Passed to the configuration query that sizes a new screen in the parameterless
        /// constructor.
        /// </summary>
        private string type;

        private int number;

        private bool bUseTextManager;

        /// <summary>
        /// Cleared by every edit method in this class except ResetComponentSequence. It is kept
        /// apart from isScreenSaved, which only the IsModified setter clears.
        /// </summary>
        private bool isScreenInternallySaved;

        /// <summary>
        /// Forced to false whenever IsModified is set to true, and copied by the copy constructor
        /// after the other flags.
        /// </summary>
        private bool isScreenSaved;

        private bool isUserClosing;

        /// <summary>
        /// Starts true, so a freshly built screen counts as changed. Assigning the field directly
        /// bypasses the IsModified setter, so isScreenSaved and isTimerPeriodModified are not
        /// touched by this initializer.
        /// </summary>
        private bool isModified = true;

        /// <summary>
        /// Starts true and is set true again each time IsModified is set to true. Only its own
        /// setter clears it.
        /// </summary>
        private bool isTimerPeriodModified = true;

        private int textID;

        /// <summary>
        /// The copy constructor gives a copy its own clone of this Font, while Clone leaves the
        /// original and the copy referring to one Font object.
        /// </summary>
        private Font font;

        private int fontIndex = -1;

        private string title;

        private int width;

        private int height;

        private Color backColor = Color.Black;

        private eBackLightColor eBackLightColor = eBackLightColor.E_WHITE;

        private eFocusOrder focusOrder;

        private eScreenEffects eScreenEffects;

        private eTransperancyPercent eTransparancy = eTransperancyPercent.E_INVALID_PERCENT;

        private bool bTitleBar = true;

        private bool bMoveButton = true;

        private bool bCloseButton = true;

        private bool bCloseChangingBaseScreen = true;

        private bool fadeInEffect;

        private bool errorInScreen;

        private eDisplayScreenOrder eDisplayScreenOrder;

        private eScreenActivity screenActivity = (eScreenActivity) (-1);

        /// <summary>
        /// The capacity of five only presizes the list and does not cap how many overlays it can
        /// hold. Both copy paths replace it with a new list of copied entries.
        /// </summary>
        private List<OverlayScreens> OverlayScreens = new List<OverlayScreens>(5);

        private eBlinkingCycle blink;

        private int m_iEntityId;

        private int securityGroupId;

        private string name;

        /// <summary>
        /// Kept ordered so that shape components occupy indices 0 to shapeCount - 1 and all other
        /// components follow. SetNewComponent, DeleteComponent and ResetComponentSequence rely on
        /// that split through shapeCount.
        /// </summary>
        private List<IComponent> componentsCollection = new List<IComponent>();

        /// <summary>
        /// Static, so one counter is shared by every screen in the process and keeps growing across
        /// them. Neither cloning, copying nor serializing a screen resets it.
        /// </summary>
        private static int ShapeComponentCounter;

        /// <summary>
        /// Number of shape entries at the front of componentsCollection. It is the insertion index
        /// for new shapes and the boundary used when reordering.
        /// </summary>
        private int shapeCount;

        /// <summary>
        /// Both Clone and the copy constructor hand this same stream object to the copy instead of
        /// duplicating it.
        /// </summary>
        private MemoryStream o2fFileStream;

        /// <summary>
        /// Starts at 0xFFFF, and the parameterless constructor assigns the same value again.
        /// </summary>
        private int displaySecurity = 0xFFFF;
        private bool isDeviceRemoved;

        public MemoryStream O2FFileStream
        {
            get {
                return o2fFileStream;
            }
            set {
                o2fFileStream = value;
            }
        }

        public bool IsDeviceRemoved
        {
            get 
            {
                return isDeviceRemoved;
            }
            set 
            {
                isDeviceRemoved = value;
            }

        }

        /// <summary>
        /// Setting this directly moves no components. The value must keep matching how many shapes
        /// lead the collection, or later inserts and reorders land on the wrong side of the
        /// boundary.
        /// </summary>
        public int ShapeCount
        {
            get
            {
                return shapeCount;
            }
            set { shapeCount = value; }
        }

        public string FilePath
        {
            get { return filePath; }

            set { filePath = value; }
        }

        public string Type
        {
            get { return type; }

            set { type = value; }
        }

        public int Number
        {
            get { return number; }

            set { number = value; }
        }

        public string Title
        {
            get { return title; }

            set { title = value; }
        }

        public Font Font
        {
            get { return font; }

            set { font = value; }
        }

        public int FontIndex
        {
            get { return fontIndex; }

            set { fontIndex = value; }
        }

        public bool FadeInEffect
        {
            get { return fadeInEffect; }

            set { fadeInEffect = value; }
        }

        public bool UseTextManager
        {
            get { return bUseTextManager; }

            set { bUseTextManager = value; }
        }

        public int TextID
        {
            get { return textID; }

            set { textID = value; }
        }

        public int Width
        {
            get { return width; }

            set { width = value; }
        }

        public int Height
        {
            get { return height; }

            set { height = value; }
        }

        public Color BackColor
        {
            get { return backColor; }

            set { backColor = value; }
        }

        public eBackLightColor BackLightColor
        {
            get { return eBackLightColor; }

            set { eBackLightColor = value; }
        }

        public eScreenEffects ScreenEffects
        {
            get { return eScreenEffects; }

            set { eScreenEffects = value; }
        }

        public eTransperancyPercent TransparancyPercent
        {
            get { return eTransparancy; }

            set { eTransparancy = value; }
        }

        public bool TitleBarState
        {
            get { return bTitleBar; }

            set { bTitleBar = value; }
        }

        public bool MoveButtonState
        {
            get { return bMoveButton; }

            set { bMoveButton = value; }
        }

        public bool CloseButtonState
        {
            get { return bCloseButton; }

            set { bCloseButton = value; }
        }

        public bool CloseOnChangingBaseScreen
        {
            get { return bCloseChangingBaseScreen; }

            set { bCloseChangingBaseScreen = value; }
        }

        public eDisplayScreenOrder DispalyScreenOrder
        {
            get { return eDisplayScreenOrder; }

            set { eDisplayScreenOrder = value; }
        }

        public eBlinkingCycle Blink
        {
            get { return blink; }

            set { blink = value; }
        }

        public eFocusOrder FocusOrder
        {
            get { return focusOrder; }

            set { focusOrder = value; }
        }

        /// <summary>
        /// The getter returns the live list, so callers' changes edit this screen's overlays
        /// directly. The setter replaces the list by reference.
        /// </summary>
        public List<OverlayScreens> OverlayScreenList
        {
            get { return OverlayScreens; }

            set { OverlayScreens = value; }
        }

        public eScreenActivity CurrentScreenAcivity
        {
            get { return screenActivity; }

            set { screenActivity = value; }
        }

        public int EntityId
        {
            get { return m_iEntityId; }

            set { m_iEntityId = value; }
        }

        public int SecurityGroupID
        {
            get { return securityGroupId; }

            set { securityGroupId = value; }
        }

        public int DisplaySecurity
        {
            get { return displaySecurity; }

            set { displaySecurity = value; }
        }

        public bool ErrorInScreen
        {
            get { return errorInScreen; }

            set { errorInScreen = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone copies every field shallowly, so references such as Font and the O2F
        /// stream stay shared with the original; only the component and overlay lists are rebuilt.
        /// Each component must implement ICloneable, or the cast throws InvalidCastException.
        /// </summary>
        public object Clone()
        {
            var copy =(ScreenPropertyComponent)MemberwiseClone();
            // Replacing the list through the property gives the copy its own list, so adding or
            // removing components on one screen no longer changes the other. Until this line both
            // screens share the list reference copied by MemberwiseClone.
            copy.ComponentsCollection = new List<IComponent>();
            if (componentsCollection != null)
            {
                foreach (var comp in componentsCollection)
                {
                    copy.ComponentsCollection.Add((IComponent)((ICloneable)comp).Clone());
                }
            }
            // Overlays are copied here through the OverlayScreens copy constructor, whereas this
            // class's copy constructor uses OverlayScreens.Clone for the same job.
            copy.OverlayScreenList = new List<OverlayScreens>();
            if (OverlayScreens != null)
            {
                for (var i = 0; i < OverlayScreens.Count; i++)
                {
                    copy.OverlayScreens.Add(new OverlayScreens(OverlayScreens[i]));
                }
            }
            return copy;
        }

        #endregion

        /// <summary>
        /// The size comes from the configuration database's screen data for the current value of
        /// the type field. The query runs once for the width and once for the height.
        /// </summary>
        public ScreenPropertyComponent()
        {
            width = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(type).Width;

            height = ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight(type).Height;

            displaySecurity = 0xFFFF;
        }

        /// <summary>
        /// Copies field by field, clones the Font when one is present, and clones each component
        /// and overlay, while the O2F stream is shared by reference. Flags are assigned to fields,
        /// so the IsModified setter's side effects do not run; isScreenSaved is then copied through
        /// IsScreenSaved.
        /// </summary>
        public ScreenPropertyComponent(ScreenPropertyComponent obj)
        {
            filePath = obj.filePath;

            type = obj.type;

            number = obj.number;

            isNumberChangeable = obj.isNumberChangeable;

            bUseTextManager = obj.bUseTextManager;

            title = obj.title;

            width = obj.width;

            height = obj.height;

            backColor = obj.backColor;

            eBackLightColor = obj.eBackLightColor;

            focusOrder = obj.focusOrder;

            eScreenEffects = obj.eScreenEffects;

            TransparancyPercent = obj.TransparancyPercent;

            bTitleBar = obj.bTitleBar;

            bMoveButton = obj.bMoveButton;

            bCloseButton = obj.bCloseButton;

            bCloseChangingBaseScreen = obj.bCloseChangingBaseScreen;

            FadeInEffect = obj.FadeInEffect;

            blink = obj.blink;

            name = obj.name;

            isModified = obj.isModified;

            isTimerPeriodModified = obj.isTimerPeriodModified;

            isScreenInternallySaved = obj.isScreenInternallySaved;

            IsScreenSaved = obj.IsScreenSaved;

            IsUserClosing = obj.IsUserClosing;

            TextID = obj.TextID;

            // A null source Font leaves font at its default of null.
            if (obj.Font != null)
            {
                font = (Font)obj.Font.Clone();
            }
            FontIndex = obj.FontIndex;

            eDisplayScreenOrder = obj.eDisplayScreenOrder;

            screenActivity = obj.screenActivity;

            name = obj.name;

            m_iEntityId = obj.EntityId;

            securityGroupId = obj.securityGroupId;

            displaySecurity = obj.displaySecurity;

            errorInScreen = obj.errorInScreen;

            ShapeCount = obj.shapeCount;

            O2FFileStream = obj.O2FFileStream;

            IsDeviceRemoved = obj.IsDeviceRemoved;

            // The serial counters are copied, so the copy continues numbering inputs from where
            // the source stopped rather than restarting at 0.
            numericalInputSerialID = obj.numericalInputSerialID;

            characterInputSerialID = obj.characterInputSerialID;

            // The setter swaps in a new empty list before the loop fills it, so the source's
            // overlay list is never modified.
            OverlayScreenList = new List<OverlayScreens>();

            if (obj.OverlayScreens != null)
            {
                foreach (OverlayScreens screen in obj.OverlayScreens)
                {
                    OverlayScreens.Add((OverlayScreens) screen.Clone());
                }
            }

            // componentsCollection already holds an empty list from its field initializer, so the
            // clones are appended there. As in Clone, every component must implement ICloneable.
            if (obj.componentsCollection != null)
            {
                foreach (IComponent component in obj.componentsCollection)
                {
                    componentsCollection.Add((IComponent)((ICloneable)component).Clone());
                }
            }
        }

        #region NonCloning properties


        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Returns the live list. Replacing it through the setter leaves ShapeCount unchanged, so
        /// the new list must put its shapes first and in the same number.
        /// </summary>
        public List<IComponent> ComponentsCollection
        {
            get { return componentsCollection; }

            set { componentsCollection = value; }
        }

        /// <summary>
        /// Gets the components collection as type data components.
        /// </summary>
        public DataComponents<IComponent> Components
        {
            // Builds a new DataComponents on every read, so adding to the returned object does not
            // add to this screen.
            get
            {
                DataComponents<IComponent> dc = new DataComponents<IComponent>();
                foreach (IComponent item in ComponentsCollection)
                {
                    dc.Add(item);
                }
                return dc;
            }
        }

        /// <summary>
        /// Fill list with all the components list
        /// </summary>
        public List<IComponent> ComponentList
        {
            // Each read copies the whole collection into a fresh list. GetFirstOrNextPartButtonID
            // reads it several times per call, and changes made to a returned list are not
            // reflected in the screen.
            get
            {
                List<IComponent> tempList = new List<IComponent>();
                foreach (IComponent item in ComponentsCollection)
                {
                    tempList.Add(item);
                }
                return tempList;
            }
        }
        #endregion

        #region members functions

        /// <summary>
        /// To Create the Component
        /// </summary>
        public IComponent CreateComponent(string componentType, Point[] polyPoints, Point startLocation, Point endLocation)
        {
            // The ID is looked up once for the upper-cased type before the switch. The group-based
            // cases below request their own IDs for GROUP, the inner part and KEYBUTTON instead.
            int PartObjectID = GetFirstOrNextPartButtonID(componentType.ToUpperInvariant());
            IComponent componentObject;

            // Matching is case-insensitive through ToUpperInvariant, but the shape constructors
            // receive the caller's original spelling of componentType. Unrecognised types fall to
            // default and the method returns null.
            switch (componentType.ToUpperInvariant())
            {
                case "LINE":
                case "ARC":
                    // Shape-like components get a generated SHAPEn name and then have EntityID
                    // assigned from the per-type counter. Part objects take the ID through their
                    // constructor instead.
                    componentObject = new ShapeComponent(GenerateShapeComponentName(), componentType);

                    componentObject.EntityID = PartObjectID;
                    break;
                case "PICTURECOMPONENT":
                    // Picture and text components take the ID in their constructors, and unlike
                    // shapes no SHAPEn name is generated for them here.
                    componentObject = new PictureComponent(PartObjectID);
                    break;
                case "TEXTCOMPONENT":
                    componentObject = new TextComponent(PartObjectID);
                    break;

                case "PIE":
                case "RECTANGLE":
                case "CIRCLE":
                case "TRIANGLE":
                case "PENTAGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                    componentObject = new ClosedShapeComponent(GenerateShapeComponentName(), componentType);
                    componentObject.EntityID = PartObjectID;
                    break;
                case "BITBUTTON":
                    // Part objects receive both the looked-up ID and the upper-case type name in
                    // their constructor.
                    componentObject = new PartObjectComponent(PartObjectID, "BITBUTTON");
                    break;
                case "MESSAGEDISPLAY":
                    componentObject = new PartObjectComponent(PartObjectID, "MESSAGEDISPLAY");
                    break;
                case "MESSAGESWITCHINGDISPLAY":
                    componentObject = new PartObjectComponent(PartObjectID, "MESSAGESWITCHINGDISPLAY");
                    break;
                case "NUMERICALDISPLAY":
                    componentObject = new PartObjectComponent(PartObjectID, "NUMERICALDISPLAY");
                    break;
                case "CALENDAR":
                    componentObject = new PartObjectComponent(PartObjectID, "CALENDAR");
                    break;
                case "WORDBUTTON":
                    componentObject = new PartObjectComponent(PartObjectID, "WORDBUTTON");
                    break;
                case "KEYBUTTON":
                    componentObject = new PartObjectComponent(PartObjectID, "KEYBUTTON");
                    break;
                case "POLYLINE":
                case "POLYGON":
                    // Polylines and polygons are built as closed shapes that also receive the
                    // polyPoints array. The other shape cases do not pass polyPoints on.
                    componentObject = new ClosedShapeComponent(GenerateShapeComponentName(), componentType, polyPoints);
                    componentObject.EntityID = PartObjectID;
                    break;
                case "MULTISTATELAMP":
                    componentObject = new PartObjectComponent(PartObjectID, "MULTISTATELAMP");
                    break;
                case "BITCOMMAND":
                    componentObject = new PartObjectComponent(PartObjectID, "BITCOMMAND");
                    break;
                case "WORDCOMMAND":
                    componentObject = new PartObjectComponent(PartObjectID, "WORDCOMMAND");
                    break;
                case "PRINTCOMMAND":
                    componentObject = new PartObjectComponent(PartObjectID, "PRINTCOMMAND");
                    break;
                case "GOTOSCREENBUTTON":
                    componentObject = new PartObjectComponent(PartObjectID, "GOTOSCREENBUTTON");
                    break;
                case "GOTOSCREENCOMMAND":
                    componentObject = new PartObjectComponent(PartObjectID, "GOTOSCREENCOMMAND");
                    break;
                case "SCRIPTCOMMAND":
                    componentObject = new PartObjectComponent(PartObjectID, "SCRIPTCOMMAND");
                    break;
                case "TIMER":
                    componentObject = new PartObjectComponent(PartObjectID, "TIMER");
                    break;
                case "FILL":
                    // FILL is built as a FillComponent but shares the naming and ID steps of the
                    // shapes, and IsShapeComponent also places it in the shape block.
                    componentObject = new FillComponent(GenerateShapeComponentName(), componentType);
                    componentObject.EntityID = PartObjectID;
                    break;
                case "PILOTLAMP":
                    componentObject = new PartObjectComponent(PartObjectID, "PILOTLAMP");
                    break;
                case "MULTIBUTTON":
                    componentObject = new PartObjectComponent(PartObjectID, "MULTIBUTTON");
                    break;
                case "MULTICOMMAND":
                    componentObject = new PartObjectComponent(PartObjectID, "MULTICOMMAND");
                    break;
                case "KEYPAD":
                    // Each of the three IDs is the next free value for its own type. The new group
                    // is not in the collection yet, so the lookups cannot see each other's
                    // results. Example: with no groups, keypads or key buttons present, all three
                    // are 1.
                    int buttonGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int keypadID = GetFirstOrNextPartButtonID("KEYPAD");
                    int keybuttonID = GetFirstOrNextPartButtonID("KEYBUTTON");
                    componentObject = new GroupComponent(buttonGroupID, keypadID, keybuttonID, startLocation, endLocation,"KEYPAD", eEntityType.E_KEYPAD);
                    break;
                case "CHARACTERINPUT":
                    // The new input takes the current counter as its SerialId, and the counter
                    // then advances. With the counter at 0, the first character input gets 0 and
                    // the next gets 1. The cast expects the part object to have built a
                    // CharacterInputCDC.
                    var charInputPartObject = new PartObjectComponent(PartObjectID, "CHARACTERINPUT");
                    ((CharacterInputCDC)charInputPartObject.partDataCDC).SerialId = characterInputSerialID;
                    characterInputSerialID++;
                    componentObject = charInputPartObject;
                    break;
                case "NUMERICALINPUT":
                    // Uses the same post-increment numbering as character inputs, on a separate
                    // counter held by this screen.
                    var numericalInputPartObject = new PartObjectComponent(PartObjectID, "NUMERICALINPUT");
                    ((NumericalInputCDC)numericalInputPartObject.partDataCDC).SerialId = numericalInputSerialID;
                    numericalInputSerialID++;
                    componentObject = numericalInputPartObject;
                    break;
                case "METER":
                    componentObject = new PartObjectComponent(PartObjectID, "METER");
                    break;
                case "ALARMLOGDISPLAY":
                    // Alarm log, data log, alarm list, video display and line chart follow the
                    // keypad pattern. Each makes three separate next-ID lookups, for GROUP, the
                    // inner part type and KEYBUTTON, and builds a GroupComponent spanning the
                    // start and end points.
                    int alarmlogbuttonGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int alarmlogID = GetFirstOrNextPartButtonID("ALARMLOGDISPLAY");
                    int alarmlogkeybuttonID = GetFirstOrNextPartButtonID("KEYBUTTON");
                    componentObject = new GroupComponent(alarmlogbuttonGroupID, alarmlogID, alarmlogkeybuttonID, startLocation, endLocation, "ALARMLOGDISPLAY", eEntityType.E_ALARMLOGDISPLAY);
                    break;
                case "DATALOGDISPLAY":
                    int datalogbuttonGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int datalogID = GetFirstOrNextPartButtonID("DATALOGDISPLAY");
                    int datalogkeybuttonID = GetFirstOrNextPartButtonID("KEYBUTTON");
                    componentObject = new GroupComponent(datalogbuttonGroupID, datalogID, datalogkeybuttonID, startLocation, endLocation, "DATALOGDISPLAY", eEntityType.E_DATALOGDISPLAY);
                    break;
                case "ALARMLISTDISPLAY":
                    int alarmListbuttonGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int alarmListID = GetFirstOrNextPartButtonID("ALARMLISTDISPLAY");
                    int alarmListkeybuttonID = GetFirstOrNextPartButtonID("KEYBUTTON");
                    componentObject = new GroupComponent(alarmListbuttonGroupID, alarmListID, alarmListkeybuttonID, startLocation, endLocation,"ALARMLISTDISPLAY", eEntityType.E_ALARMLISTDISPLAY);
                    break;
                case "PRINTBUTTON":
                    componentObject = new PartObjectComponent(PartObjectID, "PRINTBUTTON");
                    break;
                case "PIECHART":
                    componentObject = new PartObjectComponent(PartObjectID, "PIECHART");
                    break;
                case "PICTUREDISPLAY":
                    componentObject = new PartObjectComponent(PartObjectID, "PICTUREDISPLAY");
                    break;
                case "VIDEODISPLAY":
                    int buttonVideoGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int videoID = GetFirstOrNextPartButtonID("VIDEODISPLAY");
                    int keyBtnID = GetFirstOrNextPartButtonID("KEYBUTTON");
                    componentObject = new GroupComponent(buttonVideoGroupID, videoID, keyBtnID, startLocation, endLocation, "VIDEODISPLAY", eEntityType.E_VIDEODISPLAY);
                    break;
                case "BARCHART":
                    componentObject = new PartObjectComponent(PartObjectID, "BARCHART");
                    break;
                case "POTENTIOMETER":
                    int potbuttonGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int potptmID = GetFirstOrNextPartButtonID("POTENTIOMETER");
                    // A fixed -2 is passed where other group types pass a looked-up key-button ID.
                    // The selector switch below and both matching cases in CreateDragComponent do
                    // the same.
                    int potkeybuttonID = -2;
                    componentObject = new GroupComponent(potbuttonGroupID, potptmID, potkeybuttonID, startLocation, endLocation, "POTENTIOMETER", eEntityType.E_POTENTIOMETER);
                    break;
                case "LINECHART":
                    int linechartbuttonGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int linechartID = GetFirstOrNextPartButtonID("LINECHART");
                    int linechartkeybuttonID = GetFirstOrNextPartButtonID("KEYBUTTON");
                    componentObject = new GroupComponent(linechartbuttonGroupID, linechartID, linechartkeybuttonID, startLocation, endLocation,"LINECHART", eEntityType.E_LINECHART);
                    break;
                case "SELECTORSWITCH":
                    int buttonGroupID_ss = GetFirstOrNextPartButtonID("GROUP");
                    int sswitchID = GetFirstOrNextPartButtonID("SELECTORSWITCH");
                    int potkeybuttonID_ss = -2;
                    componentObject =new GroupComponent(buttonGroupID_ss, sswitchID, potkeybuttonID_ss, startLocation, endLocation, "SELECTORSWITCH", eEntityType.E_SELECTORSWITCH);
                    break;
                case "QRCODEDISPLAY":
                    componentObject = new PartObjectComponent(PartObjectID, "QRCODEDISPLAY");
                    break;
                default:
                    componentObject = null;
                    break;
            }
            return componentObject;
        }


        /// <summary>
        /// Returns one more than the highest ID already used for PartObjectType anywhere on the
        /// screen. It checks top-level components of that type, matching members of groups
        /// (recursing into nested groups and keypads), key buttons of top-level keypads, and
        /// command entries of multifunction buttons. Type comparison is exact and case-sensitive
        /// here. Example: top-level BITBUTTON IDs 3 and 7 plus one with ID 9 inside a group give
        /// 10.
        /// </summary>
        public int GetFirstOrNextPartButtonID(string PartObjectType)
        {
            int maxPartButtonID = -1;
            // Only top-level entries are matched here. Nested matches are appended to this same
            // list by the two helper calls below through the ref parameter.
            List<IComponent> buttonComponentList = new List<IComponent>(from tempComponent in ComponentList where tempComponent.ComponentType.Equals(PartObjectType) select tempComponent);
            List<IComponent> groupComponentList = new List<IComponent>(from tempComponent in ComponentList where tempComponent.ComponentType.Equals("GROUP") select tempComponent);

            // Besides collecting nested matches, this walk raises maxPartButtonID from
            // multifunction command entries found inside each group.
            GetPartButtonComponentFromGroupComponentList(PartObjectType, groupComponentList, ref buttonComponentList, ref maxPartButtonID);

            List<IComponent> keypadComponentList = new List<IComponent>(from tempComponent in ComponentList where tempComponent.ComponentType.Equals("KEYPAD") select tempComponent);
            GetKeyButtonComponentFromKeypadComponentList(PartObjectType, keypadComponentList, ref buttonComponentList);

            int maxEntityId = -1;
            // An empty match list counts as 0, so the first ID handed out for any type is 1.
            if (buttonComponentList.Count == 0)
            {
                maxEntityId = 0;
            }
            else
            {
                // The maximum runs over top-level and nested matches alike.
                maxEntityId = buttonComponentList.Max(x => x.EntityID);
            }
            // The larger of the group-derived command maximum and the entity maximum is kept.
            if (maxPartButtonID < maxEntityId)
            {
                maxPartButtonID = maxEntityId;
            }
            // Finally the top-level MULTIBUTTON and MULTICOMMAND entries are checked. Only the six
            // command-like types are affected; every other type passes through unchanged.
            maxPartButtonID = GetMaxPartIDForMultifunctionSubcomponents(PartObjectType, maxPartButtonID, ComponentList);

            // Adding one gives the next value above the maximum, so gaps left below it by
            // deletions are not reused. Example: existing IDs 1, 2 and 5 give 6.
            return maxPartButtonID + 1;
        }

        /// <summary>
        /// Maps the six command-like part names to their eEntityType and returns LastPartButtonID
        /// raised to the highest PartID of that type among the multifunction entries of
        /// componentList. Any other name returns the input as it is. Only the given list level is
        /// scanned; nested groups reach this through the group walker.
        /// </summary>
        private int GetMaxPartIDForMultifunctionSubcomponents(string PartObjectType, int LastPartButtonID, List<IComponent> componentList)
        {
            switch (PartObjectType)
            {
                case "BITCOMMAND":
                    GetMaxPartButtonIDFromMultiButtonCommandComponentList(eEntityType.E_BITWRITECOMMAND, ref LastPartButtonID, componentList);
                    break;
                case "WORDCOMMAND":
                    GetMaxPartButtonIDFromMultiButtonCommandComponentList(eEntityType.E_WORDWRITECOMMAND, ref LastPartButtonID, componentList);
                    break;
                case "GOTOSCREENCOMMAND":
                    GetMaxPartButtonIDFromMultiButtonCommandComponentList(eEntityType.E_GOTOSCREENCOMMAND, ref LastPartButtonID, componentList);
                    break;
                case "KEYBUTTON":
                    GetMaxPartButtonIDFromMultiButtonCommandComponentList(eEntityType.E_KEYBUTTON, ref LastPartButtonID, componentList);
                    break;
                case "SCRIPTCOMMAND":
                    GetMaxPartButtonIDFromMultiButtonCommandComponentList(eEntityType.E_SCRIPTCOMMAND, ref LastPartButtonID, componentList);
                    break;
                case "PRINTCOMMAND":
                    GetMaxPartButtonIDFromMultiButtonCommandComponentList(eEntityType.E_PRINTCOMMAND, ref LastPartButtonID, componentList);
                    break;
            }
            return LastPartButtonID;
        }

        /// <summary>
        /// Walks each group's members and appends those whose type equals PartObjectType to
        /// buttonComponentList. After each group it folds in command PartIDs from that group's
        /// multifunction members. Every entry in groupComponentList must be a GroupComponent, or
        /// the foreach cast throws.
        /// </summary>
        public void GetPartButtonComponentFromGroupComponentList(string PartObjectType, List<IComponent> groupComponentList, ref List<IComponent> buttonComponentList, ref int LastPartButtonID)
        {
            foreach (GroupComponent grpComponent in groupComponentList)
            {
                bool isSelectorSwitchButtonObject = false;
                // A group that contains a selector switch or a potentiometer has its own key
                // buttons left out when KEYBUTTON IDs are counted.
                List<IComponent> selectorSwitchList = new List<IComponent>(from tempComponent in grpComponent.ComponentList where tempComponent.ComponentType.Equals("SELECTORSWITCH") select tempComponent);
                if (selectorSwitchList.Count > 0)
                {
                    isSelectorSwitchButtonObject = true;
                }


                bool isPotentiometerButtonObject = false;
                List<IComponent> potentiometerList = new List<IComponent>(from tempComponent in grpComponent.ComponentList where tempComponent.ComponentType.Equals("POTENTIOMETER") select tempComponent);         
                if (potentiometerList.Count > 0)
                {
                    isPotentiometerButtonObject = true;
                }


                foreach (IComponent component in grpComponent.ComponentList)
                {
                    // Nested groups and keypads are handled before the skip check below. Key
                    // buttons deeper inside them are therefore still counted even when this group
                    // holds a selector switch or potentiometer.
                    if (component.ComponentType == "GROUP")
                    {
                        GetPartButtonComponentFromGroupComponentList(PartObjectType, new List<IComponent> { (GroupComponent)component }, ref buttonComponentList, ref LastPartButtonID);
                    }

                    if (component.ComponentType == "KEYPAD")
                    {
                        GetKeyButtonComponentFromKeypadComponentList(PartObjectType, new List<IComponent> { (KeyPadComponent)component }, ref buttonComponentList);
                    }

                                                    if ((isSelectorSwitchButtonObject || isPotentiometerButtonObject) && PartObjectType == "KEYBUTTON")
                                    {
                                        //do not add key buttons embedded in POTENTIOMETER or SELECTOR SWITCH in the list of keybutton
                                        continue;
                                    }

                    if (component.ComponentType == PartObjectType)
                    {
                        buttonComponentList.Add(component);
                    }
                   
                }
                // The ref value carries across groups and recursion, so it ends as the maximum
                // over every group visited.
                LastPartButtonID = GetMaxPartIDForMultifunctionSubcomponents(PartObjectType, LastPartButtonID, grpComponent.ComponentList);
            }
        }

        /// <summary>
        /// Appends each keypad sub-component whose type equals PartObjectType. It looks only one
        /// level into subComponentsList, and every entry must be a KeyPadComponent.
        /// </summary>
        private void GetKeyButtonComponentFromKeypadComponentList(string PartObjectType, List<IComponent> keypadComponentList, ref List<IComponent> buttonComponentList)
        {
            foreach (KeyPadComponent keypadComponent in keypadComponentList)
            {
                foreach (IComponent component in keypadComponent.subComponentsList)
                {
                    if (component.ComponentType == PartObjectType)
                    {
                        buttonComponentList.Add(component);
                    }
                }
            }
        }

        /// <summary>
        /// Filters the list to MULTIBUTTON and MULTICOMMAND entries and treats each as a
        /// PartObjectComponent whose partDataCDC is a MultiFunctionButtonCDC. It raises
        /// maxPartButtonID to any larger PartID among command entries of the requested entity type.
        /// Example: a current maximum of 4 and matching commands with PartIDs 2 and 9 give 9.
        /// </summary>
        private void GetMaxPartButtonIDFromMultiButtonCommandComponentList(eEntityType PartObjectType, ref int maxPartButtonID, List<IComponent> componentList)
        {
            List<IComponent> multifunctionButtonComponentList = new List<IComponent>(from tempComponent in componentList where tempComponent.ComponentType.Equals("MULTIBUTTON") || tempComponent.ComponentType.Equals("MULTICOMMAND") select tempComponent);
            foreach (PartObjectComponent component in multifunctionButtonComponentList)
            {
                foreach (PartDataCDC cdc in ((MultiFunctionButtonCDC)component.partDataCDC).LstCommandType)
                {
                    if (cdc.EntityType.Equals(PartObjectType))
                    {
                        if (cdc.PartID > maxPartButtonID)
                        {
                            maxPartButtonID = cdc.PartID;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An unnamed component receives a generated SHAPEn name whether or not it is a shape,
        /// which advances the shared static counter. The flags are set before insertion, and
        /// SetNewComponent then decides whether the component joins the shape block.
        /// </summary>
        public void AddComponent(IComponent component)
        {
            if (string.IsNullOrEmpty(component.Name))
            {
                component.Name = GenerateShapeComponentName();
            }

            IsModified = true;
            IsScreenInternallySaved = false;
            SetNewComponent(component);
        }

        /// <summary>
        /// Builds the component through CreateComponent and inserts it. An exception raised while
        /// inserting or setting the flags is caught and not rethrown, and the component is returned
        /// either way. For an unknown type the result is null.
        /// </summary>
        public IComponent AddComponent(string componentType, Point[] polyPoints, Point startLocation, Point endLocation, RACCDC screenraccdc)
        {

            IComponent component = CreateComponent(componentType, polyPoints, startLocation, endLocation);
            try
            {
                SetNewComponent(component);
                IsModified = true;
                IsScreenInternallySaved = false;               
            }	
            catch (Exception )
            {
                
            }

            return component;
        }

        /// <summary>
        /// Follows the same flow as the string overload, but builds the component from a
        /// drag-and-drop CDC through CreateDragComponent. An unmatched entity type yields null.
        /// </summary>
        public IComponent AddDragComponent(DragDropCDC dragdropCDC, Point[] polyPoints, Point startLocation, Point endLocation)
        {
            IComponent component = CreateDragComponent(dragdropCDC, polyPoints, startLocation, endLocation);
            try
            {
                SetNewComponent(component);
                IsModified = true;
                IsScreenInternallySaved = false;
            }
            catch (Exception)
            {

            }
            return component;
        }

        /// <summary>
        /// Maps the dropped entity type to the same part names that CreateComponent uses and passes
        /// the CDC to each constructor. There is no default case, so any other entity type leaves
        /// componentObject null. Unlike CreateComponent, the ID lookup happens inside each case.
        /// </summary>
        private IComponent CreateDragComponent(DragDropCDC dragDropCDC, Point[] polyPoints, Point startLocation, Point endLocation)
        {
            IComponent componentObject = null;
           
            switch (dragDropCDC.EntityType)
            {
                case eEntityType.E_BITBUTTON:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("BITBUTTON"), "BITBUTTON", dragDropCDC);
                    break;
                case eEntityType.E_WORDBUTTON:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("WORDBUTTON"), "WORDBUTTON", dragDropCDC);
                    break;
                case eEntityType.E_GOTOSCREENBUTTON:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("GOTOSCREENBUTTON"), "GOTOSCREENBUTTON", dragDropCDC);
                    break;
                case eEntityType.E_PILOTLAMP:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("PILOTLAMP"), "PILOTLAMP", dragDropCDC);
                    break;
                case eEntityType.E_MULTISTATE_LAMP:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("MULTISTATELAMP"), "MULTISTATELAMP", dragDropCDC);
                    break;
                case eEntityType.E_KEYBUTTON:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("KEYBUTTON"), "KEYBUTTON", dragDropCDC);
                    break;
                case eEntityType.E_MULTIFUNCTION_BUTTON:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("MULTIBUTTON"), "MULTIBUTTON", dragDropCDC);
                    break;              
                case eEntityType.E_CHARACTERINPUT:
                    // The serial ID is assigned from the screen's counter with a post-increment in
                    // one expression, matching the click path in CreateComponent.
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("CHARACTERINPUT"), "CHARACTERINPUT", dragDropCDC);
                    ((CharacterInputCDC)((PartObjectComponent)componentObject).partDataCDC).SerialId = characterInputSerialID++;
                    break;
                case eEntityType.E_KEYPAD:
                    int buttonGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int keypadID = GetFirstOrNextPartButtonID("KEYPAD");
                    int keybuttonID = GetFirstOrNextPartButtonID("KEYBUTTON");
                    componentObject = new GroupComponent(buttonGroupID, keypadID, keybuttonID, startLocation, endLocation, "KEYPAD", eEntityType.E_KEYPAD, dragDropCDC);
                    break;                  
                case eEntityType.E_PRINTBUTTON:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("PRINTBUTTON"), "PRINTBUTTON", dragDropCDC);
                    break;
                case eEntityType.E_POTENTIOMETER:
                    int potbuttonGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int potID = GetFirstOrNextPartButtonID("POTENTIOMETER");
                    int potkeybuttonID = -2;
                    componentObject = new GroupComponent(potbuttonGroupID, potID, potkeybuttonID, startLocation, endLocation, "POTENTIOMETER", eEntityType.E_POTENTIOMETER, dragDropCDC);
                    break;
                case eEntityType.E_NUMERICINPUT:
                    // Numerical inputs draw on their own counter in the same post-increment way.
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("NUMERICALINPUT"), "NUMERICALINPUT", dragDropCDC);
                    ((NumericalInputCDC)((PartObjectComponent)componentObject).partDataCDC).SerialId = numericalInputSerialID++;
                    break;
                case eEntityType.E_MESSAGEDISPLAY:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("MESSAGEDISPLAY"), "MESSAGEDISPLAY", dragDropCDC);
                    break;
                case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("MESSAGESWITCHINGDISPLAY"), "MESSAGESWITCHINGDISPLAY", dragDropCDC);
                    break;
                case eEntityType.E_ALARMLISTDISPLAY:
                    int alarmListbuttonGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int alarmListID = GetFirstOrNextPartButtonID("ALARMLISTDISPLAY");
                    int alarmListkeybuttonID = GetFirstOrNextPartButtonID("KEYBUTTON");
                    componentObject = new GroupComponent(alarmListbuttonGroupID, alarmListID, alarmListkeybuttonID, startLocation, endLocation, "ALARMLISTDISPLAY", eEntityType.E_ALARMLISTDISPLAY, dragDropCDC);
                    break;
                case eEntityType.E_ALARMLOGDISPLAY:
                    int alarmlogbuttonGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int alarmlogID = GetFirstOrNextPartButtonID("ALARMLOGDISPLAY");
                    int alarmlogkeybuttonID = GetFirstOrNextPartButtonID("KEYBUTTON");
                    componentObject = new GroupComponent(alarmlogbuttonGroupID, alarmlogID, alarmlogkeybuttonID, startLocation, endLocation, "ALARMLOGDISPLAY", eEntityType.E_ALARMLOGDISPLAY, dragDropCDC);
                    break;
                case eEntityType.E_SELECTORSWITCH:
                    int buttonGroupID_ss = GetFirstOrNextPartButtonID("GROUP");
                    int sswitchID = GetFirstOrNextPartButtonID("SELECTORSWITCH");
                    int potkeybuttonID_ss = -2;
                    componentObject = new GroupComponent(buttonGroupID_ss, sswitchID, potkeybuttonID_ss, startLocation, endLocation, "SELECTORSWITCH", eEntityType.E_SELECTORSWITCH, dragDropCDC);
                    break;
                case eEntityType.E_NUMERICALDISPLAY:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("NUMERICALDISPLAY"), "NUMERICALDISPLAY", dragDropCDC);
                    break;
                case eEntityType.E_CALENDAR:
                    // Calendars dropped by drag are numbered by the full screen-wide search.
                    // With none present, the first one gets 1.
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("CALENDAR"), "CALENDAR", dragDropCDC);
                    break;
                case eEntityType.E_BARCHART:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("BARCHART"), "BARCHART", dragDropCDC);
                    break;
                case eEntityType.E_LINECHART:
                    int linechartbuttonGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int linechartID = GetFirstOrNextPartButtonID("LINECHART");
                    int linechartkeybuttonID = GetFirstOrNextPartButtonID("KEYBUTTON");
                    componentObject = new GroupComponent(linechartbuttonGroupID, linechartID, linechartkeybuttonID, startLocation, endLocation, "LINECHART", eEntityType.E_LINECHART, dragDropCDC);
                    break;
                case eEntityType.E_PIECHART:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("PIECHART"), "PIECHART", dragDropCDC);
                    break;
                case eEntityType.E_METER:
                    componentObject = new PartObjectComponent(GetFirstOrNextPartButtonID("METER"), "METER", dragDropCDC);
                    break;
                case eEntityType.E_VIDEODISPLAY:
                    int buttonVideoGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int videoID = GetFirstOrNextPartButtonID("VIDEODISPLAY");
                    int keyBtnID = GetFirstOrNextPartButtonID("KEYBUTTON");
                    componentObject = new GroupComponent(buttonVideoGroupID, videoID, keyBtnID, startLocation, endLocation, "VIDEODISPLAY", eEntityType.E_VIDEODISPLAY, dragDropCDC);
                    break;
                case eEntityType.E_DATALOGDISPLAY:
                    int datalogbuttonGroupID = GetFirstOrNextPartButtonID("GROUP");
                    int datalogID = GetFirstOrNextPartButtonID("DATALOGDISPLAY");
                    int datalogkeybuttonID = GetFirstOrNextPartButtonID("KEYBUTTON");
                    componentObject = new GroupComponent(datalogbuttonGroupID, datalogID, datalogkeybuttonID, startLocation, endLocation, "DATALOGDISPLAY", eEntityType.E_DATALOGDISPLAY, dragDropCDC);
                    break;
            }
            return componentObject;
        }

        /// <summary>
        /// Removes the first entry that matches both type and EntityID. ShapeCount drops only when
        /// a match is removed and the passed component is a shape, which keeps the shape boundary
        /// correct. The modified flags are set even when nothing matched.
        /// </summary>
        public void DeleteComponent(IComponent component)
        {
            for (int i = 0; i < ComponentsCollection.Count; i++)
            {
                // Identity is the pair of ComponentType and EntityID, so components of different
                // types may share an EntityID.
                if (ComponentsCollection[i].ComponentType == component.ComponentType && ComponentsCollection[i].EntityID == component.EntityID)
                {
                    ComponentsCollection.RemoveAt(i);
                    if (IsShapeComponent(component))
                    {
                        ShapeCount--;
                    }
                    break;
                }
            }

            IsModified = true;
            IsScreenInternallySaved = false;
        }

        /// <summary>
        /// Puts the new object at the same index as the match, so its layering position and
        /// ShapeCount stay as they were. With no match the list is unchanged, though the screen is
        /// still flagged as modified.
        /// </summary>
        public void UpdateComponent(IComponent component)
        {
            for (int i = 0; i < ComponentsCollection.Count; i++)
            {
                if (ComponentsCollection[i].ComponentType == component.ComponentType && ComponentsCollection[i].EntityID == component.EntityID)
                {

                    ComponentsCollection.RemoveAt(i);
                    ComponentsCollection.Insert(i, component);
                    break;
                }
            }
            IsModified = true;
            IsScreenInternallySaved = false;
        }

        /// <summary>
        /// Applies an undo or redo of popup-frame settings. The stored entry matching
        /// componentForUndoRedo by type and EntityID keeps its own object, but its popup position
        /// and size, and those of matching members inside a group, are overwritten from
        /// componentForUndoRedo. The entry is then removed and reinserted at the same index.
        /// </summary>
        public void UpdateComponentsCollection(IComponent componentForUndoRedo)
        {
            // The copy holds the same elements, so index i refers to the same component in both
            // lists. The loop bound comes from the copy, while the match reads the live list.
            List<IComponent> tempComponentCollection = new List<IComponent>(ComponentsCollection);

            for (int i = 0; i < tempComponentCollection.Count; i++)
            {
                if (ComponentsCollection[i].ComponentType == componentForUndoRedo.ComponentType && ComponentsCollection[i].EntityID == componentForUndoRedo.EntityID)
                {
                    SetComponentsCollectionForCDC(tempComponentCollection[i], componentForUndoRedo);
                    ComponentsCollection.RemoveAt(i);

                    // Reinserting at i keeps the component's layer position, and because the same
                    // object goes back in, ShapeCount needs no change.
                    ComponentsCollection.Insert(i, tempComponentCollection[i]);
                    break;
                }
            }
            IsModified = true;
            IsScreenInternallySaved = false;
        }

        /// <summary>
        /// Popup-capable types are updated from componentForUndoRedo. A GROUP is walked member by
        /// member, recursing into nested groups, so each popup-capable member at any depth gets a
        /// chance to match.
        /// </summary>
        private void SetComponentsCollectionForCDC(IComponent comp, IComponent componentForUndoRedo)
        {
            if (comp.ComponentType == "GOTOSCREENCOMMAND" || comp.ComponentType == "GOTOSCREENBUTTON" || comp.ComponentType == "NUMERICALINPUT" || comp.ComponentType == "CHARACTERINPUT")
            {
                bool isComplete = false;
                // A fresh isComplete for each call means every member's search starts over.
                SetComponentCDCForPopupFrameUndoRedo(comp, componentForUndoRedo, ref isComplete);
            }

            if (comp.ComponentType == "GROUP")
            {
                GroupComponent grpComp = (GroupComponent)comp;

                for (int i = 0; i < grpComp.ComponentList.Count; i++)
                {
                    SetComponentsCollectionForCDC(grpComp.ComponentList[i], componentForUndoRedo);
                }
            }
        }

        /// <summary>
        /// Copies CoordX, CoordY, PopUpScreenWidth and PopUpScreenHeight from
        /// componentForUndoRedo's CDC to comp's CDC when both share type and EntityID.
        /// GOTOSCREENCOMMAND and GOTOSCREENBUTTON both use GotoScreenButtonCDC. When
        /// componentForUndoRedo is a GROUP, its members are tried in order and the search stops at
        /// the first one that matches, which sets isComplete.
        /// </summary>
        private void SetComponentCDCForPopupFrameUndoRedo(IComponent comp, IComponent componentForUndoRedo, ref bool isComplete)
        {
            if (componentForUndoRedo.ComponentType == "GOTOSCREENCOMMAND" || componentForUndoRedo.ComponentType == "GOTOSCREENBUTTON")
            {
               if (comp.EntityID == componentForUndoRedo.EntityID && comp.ComponentType == componentForUndoRedo.ComponentType)
                {

                    GotoScreenButtonCDC comCDC = (GotoScreenButtonCDC)((PartObjectComponent)comp).partDataCDC;
                    GotoScreenButtonCDC conCDC = (GotoScreenButtonCDC)((PartObjectComponent)componentForUndoRedo).partDataCDC;

                    comCDC.CoordX = conCDC.CoordX;
                    comCDC.CoordY = conCDC.CoordY;
                    comCDC.PopUpScreenWidth = conCDC.PopUpScreenWidth;
                    comCDC.PopUpScreenHeight = conCDC.PopUpScreenHeight;
                    isComplete = true;
                }
            }
            else if (componentForUndoRedo.ComponentType == "NUMERICALINPUT")
            {
               if (comp.EntityID == componentForUndoRedo.EntityID && comp.ComponentType == componentForUndoRedo.ComponentType)
               {

                   NumericalInputCDC comCDC = (NumericalInputCDC)((PartObjectComponent)comp).partDataCDC;
                   NumericalInputCDC conCDC = (NumericalInputCDC)((PartObjectComponent)componentForUndoRedo).partDataCDC;

                   comCDC.CoordX = conCDC.CoordX;
                   comCDC.CoordY = conCDC.CoordY;
                   comCDC.PopUpScreenWidth = conCDC.PopUpScreenWidth;
                   comCDC.PopUpScreenHeight = conCDC.PopUpScreenHeight;
                   isComplete = true;
               }
            }
            else if (componentForUndoRedo.ComponentType == "CHARACTERINPUT")
            {
                if (comp.EntityID == componentForUndoRedo.EntityID && comp.ComponentType == componentForUndoRedo.ComponentType)
                {

                    CharacterInputCDC comCDC = (CharacterInputCDC)((PartObjectComponent)comp).partDataCDC;
                    CharacterInputCDC conCDC = (CharacterInputCDC)((PartObjectComponent)componentForUndoRedo).partDataCDC;

                    comCDC.CoordX = conCDC.CoordX;
                    comCDC.CoordY = conCDC.CoordY;
                    comCDC.PopUpScreenWidth = conCDC.PopUpScreenWidth;
                    comCDC.PopUpScreenHeight = conCDC.PopUpScreenHeight;
                    isComplete = true;
                }
            }
            else if (componentForUndoRedo.ComponentType == "GROUP")
            {
                GroupComponent comCDC = (GroupComponent)(componentForUndoRedo);
                for (int i = 0; i < comCDC.ComponentList.Count; i++)
                {
                    SetComponentCDCForPopupFrameUndoRedo(comp, comCDC.ComponentList[i], ref isComplete);
                    if (isComplete)
                    {
                        break;
                    }
                }
               
            }
        }

        /// <summary>
        /// Places newComponent at the index of the entry matching oldComponent's type and EntityID,
        /// so a type change keeps the same layering slot. If nothing matches, FindIndex returns -1
        /// and the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateComponentForChangeType(IComponent newComponent, IComponent oldComponent)
        {
            int index = ComponentsCollection.FindIndex(
                com =>
                com.ComponentType == oldComponent.ComponentType &&
                com.EntityID == oldComponent.EntityID);

            ComponentsCollection[index] = newComponent;
            IsModified = true;
            IsScreenInternallySaved = false;
        }

        /// <summary>
        /// The shared static counter is incremented before use. The first name in the process is
        /// SHAPE1 and the next SHAPE2, and the numbering continues across all screens.
        /// </summary>
        private string GenerateShapeComponentName()
        {
            string nameString = string.Empty;
            ShapeComponentCounter += 1;
            nameString = "SHAPE" + ShapeComponentCounter;
            return nameString;
        }

        /// <summary>
        /// Decides membership in the front shape block. Picture and text components count as shapes
        /// alongside the drawn figures. The type is upper-cased first, so its case does not matter.
        /// </summary>
        public bool IsShapeComponent(IComponent component)
        {
            switch (component.ComponentType.ToUpperInvariant())
            {
                case "LINE":
                case "FILL":
                case "POLYLINE":
                case "TRIANGLE":
                case "PENTAGON":
                case "POLYGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                case "ARC":
                case "PIE":
                case "RECTANGLE":
                case "CIRCLE":
                case "PICTURECOMPONENT":
                case "TEXTCOMPONENT":
                    return true;
                case "GROUP":
                    // A GROUP counts as a shape only if every member does, checked recursively, so
                    // an empty group counts as a shape. The cast expects every GROUP-typed
                    // component to be a GroupComponent.
                    foreach (IComponent component1 in ((GroupComponent)component).ComponentList)
                    {
                        if (IsShapeComponent(component1) == false)
                        {
                            return false;
                        }
                    }
                    return true;

                default:
                    return false;
            }

        }

        /// <summary>
        /// Moves a component while keeping shapes ahead of everything else. Example with ShapeCount
        /// 3: sending a shape to back puts it at 0, and sending a non-shape to back puts it at 3,
        /// right after the shapes. Bringing a shape to front inserts it at 2, the end of the shape
        /// block once it has been removed, and a non-shape brought to front is appended. The
        /// modified flags are not changed here.
        /// </summary>
        public void ResetComponentSequence(IComponent component, bool SendToBackFlg)
        {
            for (int i = 0; i < ComponentsCollection.Count; i++)
            {
                if (ComponentsCollection[i].EntityID == component.EntityID && ComponentsCollection[i].ComponentType == component.ComponentType)
                {
                    // The passed object is the one reinserted, in place of whichever instance
                    // matched.
                    ComponentsCollection.RemoveAt(i);
                    if (SendToBackFlg)
                    {
                        if (IsShapeComponent(component))
                        {
                            componentsCollection.Insert(0, component);
                        }
                        else
                        {
                            componentsCollection.Insert(ShapeCount, component);
                        }
                    }
                    else//bringtofront command
                    {
                        if (IsShapeComponent(component))
                        {
                            componentsCollection.Insert(ShapeCount - 1, component);
                        }
                        else
                        {
                            componentsCollection.Add(component);
                        }

                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Shapes are inserted at index ShapeCount, the end of the shape block, and the counter
        /// then increases; other components are appended. Example: with ShapeCount 2, a new
        /// rectangle lands at 2 and ShapeCount becomes 3.
        /// </summary>
        private void SetNewComponent(IComponent component)
        {
            if (IsShapeComponent(component))
            {
                ComponentsCollection.Insert(ShapeCount++, component);
            }
            else
            {
                ComponentsCollection.Add(component);
            }
        }

        /// <summary>
        /// Returns the index of the first entry matching EntityID and type. When nothing matches
        /// the result is 0, the same value as a match at the start.
        /// </summary>
        public int IndexOfComponentsList(IComponent comp)
        {
            int index = 0;
            for (int itrComp = 0; itrComp < ComponentsCollection.Count; itrComp++)
            {
                if (ComponentsCollection[itrComp].EntityID == comp.EntityID && ComponentsCollection[itrComp].ComponentType == comp.ComponentType)
                {
                    index = itrComp;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Inserts at an index the caller chooses and counts the component into shapeCount if it is
        /// a shape. The caller must choose an index on the correct side of the shape boundary. An
        /// empty name gets a generated SHAPEn name first.
        /// </summary>
        public void AddComponentTo(int desIndex, IComponent component)
        {
            if (string.IsNullOrEmpty(component.Name))
            {
                component.Name = GenerateShapeComponentName();
            }
            IsModified = true;
            IsScreenInternallySaved = false;
            componentsCollection.Insert(desIndex, component);
            if (IsShapeComponent(component))
            {
                shapeCount++;
            }
        }
        #endregion

        #region getter/setters

        /// <summary>
        /// Setting true also clears isScreenSaved and marks the timer period modified. Setting
        /// false changes only isModified and leaves the other two flags as they were.
        /// </summary>
        public bool IsModified
        {
            get { return isModified; }

            set
            {
                isModified = value;

                // Only the true case cascades, so clearing IsModified later does not restore
                // isScreenSaved.
                if (isModified)
                {
                    isScreenSaved = false;
                    isTimerPeriodModified = true;
                }
            }
        }

        public bool IsTimerPeriodModified
        {
            get { return isTimerPeriodModified; }

            set { isTimerPeriodModified = value; }
        }

        public bool IsNumberChangeable
        {
            get { return isNumberChangeable; }

            set { isNumberChangeable = value; }
        }

        /// <summary>
        /// Each edit method clears it alongside IsModified, and nothing in this class sets it to
        /// true.
        /// </summary>
        public bool IsScreenInternallySaved
        {
            get { return isScreenInternallySaved; }

            set { isScreenInternallySaved = value; }
        }

        public bool IsScreenSaved
        {
            get { return isScreenSaved; }

            set { isScreenSaved = value; }
        }

        public bool IsUserClosing
        {
            get { return isUserClosing; }
            set { isUserClosing = value; }
        }

        #endregion

        /// <summary>
        /// Per-screen counters for input serial IDs, advanced by CreateComponent and
        /// CreateDragComponent after each assignment. They start at 0 and are carried over by both
        /// copy paths.
        /// </summary>
        private int numericalInputSerialID;
        private int characterInputSerialID;
        /// <summary>
        /// Setting this chooses the SerialId that the next numerical input created on this screen
        /// will receive.
        /// </summary>
        public int NumericalInputSerialID
        {
            get
            {
                return numericalInputSerialID;
            }
            set
            {
                numericalInputSerialID = value;
            }
        }

        /// <summary>
        /// Setting this chooses the SerialId that the next character input created on this screen
        /// will receive.
        /// </summary>
        public int CharacterInputSerialID
        {
            get
            {
                return characterInputSerialID;
            }
            set
            {
                characterInputSerialID = value;
            }
        }
    }
}
