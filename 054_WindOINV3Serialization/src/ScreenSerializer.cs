/*
 * Turns one screen into its binary record sets and rebuilds a screen from them. The screen
 * constructor walks the component tree depth first and places one serializer per component in a
 * draw list or a parts list. From the parts list it then derives the link records, the script ID
 * table and the read table. Writing streams those lists in order. Reading seeks to section
 * offsets, checks a type byte per record and adds rebuilt components to the screen component,
 * regrouping group and multifunction members by their position in the parts list. A
 * ScreenCountManager, replaced at each initialization, numbers objects on both paths, and a static
 * screen reference on PartObjectSO is shared by every serializer in the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Serialization.GroupNumber;
using WindOINV3.Serialization.PartObjects;
using WindOINV3.Serialization.Shapes;
using GartaVan;
using TCE;


namespace WindOINV3.Serialization
{
    /// <summary>
    /// The lists are only appended to during initialization, and only the link list is cleared
    /// there, so a second call to InitializeVectorData adds every draw and part serializer again.
    /// The clone list also keeps growing, so the EntityID numbers of the new clones continue from
    /// the earlier ones.
    /// </summary>
    public class ScreenSerializer
    {
        #region variables

        /// <summary>
        /// the screen which will be serialized
        /// </summary>
        protected ScreenPropertyComponent screenComponent;

        /// <summary>
        /// bool variable which will be used to chack whether current Screen is PartLibrary.
        /// </summary>
        protected bool isPartLibrary;

        /// <summary>
        /// the current ScriptTableSO instance
        /// </summary>
        private PartObjects.ScriptTableSO m_ScriptTableSO;

        /// <summary>
        /// the instance which has data about read table
        /// </summary>
        private ReadTableSO readTableSO;

        /// <summary>
        /// the vector data instance list
        /// </summary>
        protected List<IScreenEntitySerializer> vectorDataSerializer = new List<IScreenEntitySerializer>();

        /// <summary>
        /// the container which contains all the IComponents of type PartobjectComponent
        /// </summary>
        protected List<IComponent> partObjectscollection = new List<IComponent>();

        /// <summary>
        /// the parts data serializer container
        /// </summary>
        protected List<PartObjects.SerializationObject> partsDataSOContainer = new List<PartObjects.SerializationObject>();

        /// <summary>
        /// the parts link data object container
        /// </summary>
        protected List<PartsLinkData> partsLinkDataSOContainer = new List<PartsLinkData>();

        /// <summary>
        /// the instance of a GroupNumberCreatorSO which has the logic to set the group number for the componenets
        /// </summary>
        private GroupNumberCreatorSO groupNumberCreatorSO;

        /// <summary>
        /// the group no counter
        /// </summary>
        private int groupNumber;

        /// <summary>
        /// Instance of counter manager which manages count of parts object for report purpose.
        /// </summary>
        public ScreenCountManager screenCountManager = new ScreenCountManager();

        #endregion variables

        #region properties

        /// <summary>
        /// Property for current Script Table
        /// </summary>
        internal PartObjects.ScriptTableSO ScriptTableSO
        {
            // The instance is created in the constructor and filled through AddID by
            // SetScriptTableData during initialization; GetScriptTableSize, WriteScriptTableSO and
            // ReadScriptTableSO all work on whatever instance this holds at the time of the call.
            get { return m_ScriptTableSO; }
            // Replacing the instance drops the IDs gathered during initialization, since nothing
            // re-runs SetScriptTableData for the new one.
            set { m_ScriptTableSO = value; }
        }

        /// <summary>
        /// property for the ReadTableSO instance
        /// </summary>
        public ReadTableSO ReadTableSO
        {
            // Read-only from outside: it is filled when SetReadTableData hands it to each part
            // serializer's GetData, or when ReadReadTableSO loads it from a stream.
            get { return readTableSO; }
        }

        /// <summary>
        /// property for IsPartLibrary.
        /// </summary>
        public bool IsPartLibrary
        {
            // The flag is passed to most part serializers as they are constructed and copied onto
            // serializers created while reading, so a change made after construction only reaches
            // serializers created later.
            get { return isPartLibrary; }
            // The screen constructor sets this before InitializeVectorData runs, which is what
            // lets the serializers built in that walk see the caller's value.
            set { isPartLibrary = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ScreenSerializer()
        {
            // This constructor leaves the screen null and does not initialize, so every list stays
            // empty; InitializeVectorData needs screenComponent.ComponentList and would throw a
            // NullReferenceException on such an instance.
            screenComponent = null;
            // The field is static, so clearing it here also clears the screen reference seen by
            // every other part serializer in the process.
            PartObjects.PartObjectSO.screenComponent = null;
            m_ScriptTableSO = new PartObjects.ScriptTableSO();
            readTableSO = new ReadTableSO();
            groupNumberCreatorSO = new GroupNumberCreatorSO();
            // SetLineChartGroupNumber increments before it assigns, so the first qualifying group
            // on the screen receives number 1, the second 2, and so on.
            groupNumber = 0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="screen">The IScreen instance to be serialized</param>
        /// <param name="isPartLib">Flag to determine if its a part library, defaulted to false </param>
        public ScreenSerializer(IScreen screen, bool isPartLib = false)
        {
            IsPartLibrary = isPartLib;
            // A screen that is not a ScreenPropertyComponent makes this cast throw
            // InvalidCastException before any list is built.
            screenComponent = (ScreenPropertyComponent)screen;
            // The shared static reference must point at this screen before the part serializers
            // are created in InitializeVectorData, because it is the one place those serializers
            // can reach the screen through.
            PartObjects.PartObjectSO.screenComponent = (ScreenPropertyComponent)screen;
            m_ScriptTableSO = new PartObjects.ScriptTableSO();
            readTableSO = new ReadTableSO();
            groupNumberCreatorSO = new GroupNumberCreatorSO();
            groupNumber = 0;
            // Initialization runs last because it needs the screen, the part library flag, the
            // script and read tables and the group number creator set above.
            InitializeVectorData();
        }

        #endregion constructor

        #region methods

        /// <summary>
        /// This function initializes all the data containers
        /// </summary>
        public void InitializeVectorData()
        {
            // One counter is passed by reference through the whole recursive walk, so nested
            // groups and keypads all see and update the same value.
            int iButtonCounter = 0;
            // The counters are reset first because every part serializer created in the walk
            // receives screenCountManager in its constructor; this call replaces the manager
            // object itself, so it must happen before any serializer takes a reference to it.
            InitializePartObjectSO();
            // The walk appends in depth-first order, and that order is kept in
            // partsDataSOContainer; it is the order in which parts are written, sized and matched
            // to link records.
            SetSerializerData(screenComponent.ComponentList, ref iButtonCounter);
            // Runs after the walk because the link records and both tables are derived from the
            // finished parts list.
            SetOtherPartsData();
        }

        /// <summary>
        /// This function sets all other data that is required to be serialized
        /// </summary>
        private void SetOtherPartsData()
        {
            // Only the link list is rebuilt here; it is cleared so that it holds exactly the
            // records for the current parts list and nothing left from an earlier pass.
            partsLinkDataSOContainer.Clear();
            for (int iCount = 0; iCount < partsDataSOContainer.Count; iCount++)
            {
                // A multifunction button gets one link record per dataNumber, and one when
                // dataNumber is zero or negative; for example dataNumber 3 adds three records and
                // 0 adds one. SetPartsLinkData later consumes records by index in the same
                // pattern, so the two counts must agree.
                if (partsDataSOContainer[iCount] is MultiFunctionButtonSO)
                {
                    if (((MultiFunctionButtonSO)partsDataSOContainer[iCount]).multiFunctionButtonDataStruct.dataNumber > 0)
                    {
                        for (int i = 0; i < ((MultiFunctionButtonSO)partsDataSOContainer[iCount]).multiFunctionButtonDataStruct.dataNumber; i++)
                        {
                            PartsLinkData partsLinkDataObject = new PartsLinkData();
                            partsLinkDataSOContainer.Add(partsLinkDataObject);
                        }
                    }
                    else
                    {
                        PartsLinkData partsLinkDataObject = new PartsLinkData();
                        partsLinkDataSOContainer.Add(partsLinkDataObject);
                    }
                }
                else if (partsDataSOContainer[iCount] is MultiFunctionCommandSO)
                {
                    // Multifunction commands follow the same rule as multifunction buttons:
                    // dataNumber records when it is positive, otherwise a single one.
                    if (((MultiFunctionCommandSO)partsDataSOContainer[iCount]).multiFunctionCommandDataStruct.dataNumber > 0)
                    {
                        for (int i = 0; i < ((MultiFunctionCommandSO)partsDataSOContainer[iCount]).multiFunctionCommandDataStruct.dataNumber; i++)
                        {
                            PartsLinkData partsLinkDataObject = new PartsLinkData();
                            partsLinkDataSOContainer.Add(partsLinkDataObject);
                        }
                    }
                    else
                    {
                        PartsLinkData partsLinkDataObject = new PartsLinkData();
                        partsLinkDataSOContainer.Add(partsLinkDataObject);
                    }
                }
                else if (!(partsDataSOContainer[iCount] is GroupSO))
                {
                    PartsLinkData partsLinkDataObject = new PartsLinkData();
                    partsLinkDataSOContainer.Add(partsLinkDataObject);
                }
            }

            // Both tables are built from the finished parts list, so this call and
            // SetReadTableData must come after the list and the link records are complete.
            SetScriptTableData();
            SetReadTableData();
        }

        /// <summary>
        /// This function creates the serializers for all the sub components in the component list that is sent as a argument, also tracks the buttons count
        /// </summary>
        /// <param name="componentList">The component list for whom the serializer objects to be created</param>
        /// <param name="buttonIDCounter">Counts the button ids</param>
        private void SetSerializerData(List<IComponent> componentList, ref int buttonIDCounter, bool isGroupSubComponent = false)
        {
            // The list is enumerated with foreach, so it must not change while the walk is
            // running; children are reached through recursion, not by editing this list.
            foreach (IComponent component in componentList)
            {
                // Each top-level component gets a fresh group number creator, so a group's line
                // chart number does not carry over to the next sibling. Inside a group the
                // children share the creator that the group set up, so all of them receive the
                // group's GroupID.
                if (!isGroupSubComponent)
                {
                    groupNumberCreatorSO = new GroupNumberCreatorSO();
                }

                IScreenEntitySerializer serializerObject = null;
                // For types the switch does not handle, and for mixed groups that are neither part
                // nor draw groups, serializerObject stays null. Such components add nothing, but a
                // group among them is still walked below, so its children are serialized one by
                // one.
                GetSerializerForComponent(ref buttonIDCounter, component, ref serializerObject);
                if (serializerObject != null)
                {
                    // Draw serializers are checked first and go to the draw list; any other
                    // SerializationObject goes to the parts list, which is the list that later
                    // gets link records and table entries.
                    if (serializerObject is VectorDataSerializer)
                    {
                        vectorDataSerializer.Add(serializerObject);
                    }
                    else if (serializerObject is PartObjects.SerializationObject)
                    {
                        partsDataSOContainer.Add((PartObjects.SerializationObject)serializerObject);
                    }
                }

                //call the multiple keys of group recursively till the isGroup is false.
                if (component.ComponentType == "GROUP")
                {
                    // A group holding a selector switch or potentiometer was already serialized as
                    // one part from a clone of the whole group, so its children are not walked;
                    // walking them would add them a second time.
                    if (((GroupComponent)component).SpecialGroupComponentType == ComponentTypes.SELECTORSWITCH ||
                        ((GroupComponent)component).SpecialGroupComponentType == ComponentTypes.POTENTIOMETER)
                    {
                        continue;
                    }
                    else
                    {
                        // GroupID is set on the shared creator before the children are serialized,
                        // so the key button, multifunction and line chart serializers created for
                        // them pick up the group's number.
                        SetLineChartGroupNumber((GroupComponent)component);
                        // The true flag keeps the current creator for the children instead of
                        // giving each child a new one.
                        SetSerializerData(((GroupComponent)component).ComponentList, ref buttonIDCounter, true);
                        // The GroupID is lowered once the children are done, while the groupNumber
                        // field is not. Example: a qualifying top-level group sets groupNumber and
                        // GroupID to 1, and after its children GroupID is back at 0, so the next
                        // qualifying group still gets number 2.
                        groupNumberCreatorSO.GroupID -= 1;
                    }
                }
                // The keypad itself became a GroupSO in GetSerializerForComponent. Here each of
                // its sub-components is serialized as a KeyButtonSO with its own new group number
                // creator and false for both flags, and the results are added right after the
                // keypad's GroupSO in the parts list.
                if (component.ComponentType == ComponentTypes.KEYPAD)
                {
                    IScreenEntitySerializer SObtn = null;
                    foreach (IComponent subone in ((CompositShapeComponent)component).subComponentsList)
                    {
                        // GetPartObjectComponent clones each sub-component and numbers it among
                        // earlier clones of the same component type, so keypad keys share
                        // numbering with other components of their type.
                        SObtn = new KeyButtonSO(GetPartObjectComponent(ref buttonIDCounter, subone), screenCountManager, new GroupNumberCreatorSO(), false, false);
                        if (SObtn != null)
                        {
                            if (SObtn is PartObjects.SerializationObject)
                            {
                                partsDataSOContainer.Add((PartObjects.SerializationObject)SObtn);
                                //    Add the partslinkdataso corresponding to the SerializationObject SObtn .use partsLinkDataSOContainer.Count(to avoid the case so far there is no partslinkdata corresponding to SerializationObject SObtn and to fix index exceed problem) and partsDataSOContainer.Count  to caculate the number of button in the list
                                PartsLinkData partsLinkDataObject = new PartsLinkData();
                                partsLinkDataSOContainer.Add(partsLinkDataObject);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Find the button in line chart roll, keypad , selector switch
        /// </summary>
        /// <param name="grpComp">a grp comp</param>
        protected void SetLineChartGroupNumber(GroupComponent grpComp)
        {
            bool isGroupValid = false;
            // The screen number and type are stamped on the creator; "Base Screen" maps to 0 and
            // any other type string to 1. Both are zeroed again at the end if the group does not
            // qualify.
            groupNumberCreatorSO.ScreenNumber = screenComponent.Number;
            groupNumberCreatorSO.ScreenType = screenComponent.Type == "Base Screen" ? 0 : 1;
            // Three tests are tried in order, and only the direct children are examined, never
            // nested groups: a line chart child; a key button child whose key code passes
            // Helper.IsLineChartGroupKeyButton; and a multifunction button or command child whose
            // command list holds such a key button.
            if (grpComp.ComponentList.Any(comp => comp.ComponentType == ComponentTypes.LINECHART))
            {
                // Each qualifying group takes the next number from the field, so numbers are
                // unique across the screen's whole walk.
                groupNumber++;
                groupNumberCreatorSO.GroupID = groupNumber;
                isGroupValid = true;
            }
            else if (grpComp.ComponentList.Any(comp => comp.ComponentType == ComponentTypes.KEYBUTTON &&
                Helper.IsLineChartGroupKeyButton(((KeyButtonCDC)((PartObjectComponent)comp).partDataCDC).KeyCode)))
            {
                groupNumber++;
                groupNumberCreatorSO.GroupID = groupNumber;
                isGroupValid = true;
            }
            else if (grpComp.ComponentList.Any(comp => comp.ComponentType == ComponentTypes.MULTIBUTTON || comp.ComponentType == ComponentTypes.MULTICOMMAND))
            {
                // Every multifunction button or command child is collected so that they can be
                // tested one by one until one of them qualifies.
                var multiButtons = grpComp.ComponentList.Where(comp => (comp.ComponentType == ComponentTypes.MULTIBUTTON || comp.ComponentType == ComponentTypes.MULTICOMMAND)).ToList();
                foreach (var multiButton in multiButtons)
                {
                    // The flag is reset for each candidate so that it reflects only the command
                    // list of the current child.
                    isGroupValid = false;
                    // Both MULTIBUTTON and MULTICOMMAND children are read through
                    // MultiFunctionButtonCDC, so the cast relies on both kinds carrying data of
                    // that type.
                    var mdbtn = (MultiFunctionButtonCDC)((PartObjectComponent)multiButton).partDataCDC;
                    for (int iLstIndex = 0; iLstIndex < mdbtn.LstCommandType.Count; iLstIndex++)
                    {
                        var item = mdbtn.LstCommandType[iLstIndex];
                        // Only command entries whose EntityType value is 504 are cast to
                        // KeyButtonCDC and tested; all other entries are skipped.
                        if ((int)item.EntityType == 504)
                        {
                            if (Helper.IsLineChartGroupKeyButton(((KeyButtonCDC)item).KeyCode))
                            {
                                isGroupValid = true;
                                break;
                            }
                        }
                    }
                    // The first qualifying multifunction child assigns a single number and ends
                    // the search; two qualifying children in one group still use one number.
                    if (isGroupValid)
                    {
                        groupNumber++;
                        groupNumberCreatorSO.GroupID = groupNumber;
                        break;
                    }
                }
            }
            // A group that passes none of the tests gets GroupID, screen number and screen type
            // all set to 0, and its children are serialized with those values.
            if (!isGroupValid)
            {
                groupNumberCreatorSO.GroupID = 0;
                groupNumberCreatorSO.ScreenNumber = 0;
                groupNumberCreatorSO.ScreenType = 0;
            }
        }

        /// <summary>
        /// This method copies the bitmap sizes of the serialized PartObjectComponent to the actual PartObjectComponent.
        /// </summary>
        /// <param name="componentAfterSerializer">Need to replace from.</param>
        /// <param name="component">Need to change on.</param>
        private void GetPropertiesForDownloadErrorCheckForButtonsLamp(PartObjectComponent componentAfterSerializer, PartObjectComponent component)
        {
            ((ShapeComponent)component).partDataCDC.WinFontOFFCDC.BmpSize = ((ShapeComponent)componentAfterSerializer).partDataCDC.WinFontOFFCDC.BmpSize;
            ((ShapeComponent)component).partDataCDC.WinFontONCDC.BmpSize = ((ShapeComponent)componentAfterSerializer).partDataCDC.WinFontONCDC.BmpSize;
        }

        /// <summary>
        /// This function gets appropriate Serialization classes for the IComponent which is passed as a argument  
        /// </summary>
        /// <param name="buttonIDCounter">counter for buttonID values</param>
        /// <param name="component">component instance for which we need to fetch the serialization class</param>
        /// <param name="screenEntitySerializer">Referrence to the ScreenEntitySerializer object which holds the relative serializer object</param>
        private void GetSerializerForComponent(ref int buttonIDCounter, IComponent component, ref IScreenEntitySerializer screenEntitySerializer)
        {
            // The clone from GetPartObjectComponent, not the original, goes to the part
            // serializers, so the EntityID numbering is applied to the clone and the screen's own
            // components keep their IDs.
            IComponent p_PartObjectComponent;
            // Component types not listed here, including a SELECTORSWITCH met on its own, leave
            // the ref argument null and produce no serializer.
            switch (component.ComponentType)
            {
                // Draw shapes go to their serializers as they are, with no clone and no EntityID
                // numbering.
                case ComponentTypes.FILL:
                    screenEntitySerializer = new DrawFillSerializer(component);
                    break;
                case ComponentTypes.LINE:
                    screenEntitySerializer = new DrawLineSerializer(component);
                    break;
                case ComponentTypes.RECTANGLE:
                    screenEntitySerializer = new DrawRectangleSerializer(component);
                    break;
                case ComponentTypes.CIRCLE:
                    screenEntitySerializer = new DrawEllipseSerializer(component);
                    break;
                case ComponentTypes.ARC:
                    screenEntitySerializer = new DrawArcSerializer(component);
                    break;
                case ComponentTypes.PIE:
                    screenEntitySerializer = new DrawPieSerializer(component);
                    break;
                case ComponentTypes.PICTURE:
                    screenEntitySerializer = new DrawPictureSerializer(component);
                    break;
                case ComponentTypes.TEXTCOMPONENT:
                    screenEntitySerializer = new TextSO(component, IsPartLibrary);
                    break;
                // Polygon, the four regular shapes, triangle and polyline all share the polyline
                // serializer.
                case ComponentTypes.POLYGON:
                case ComponentTypes.DIAMOND:
                case ComponentTypes.OCTAGON:
                case ComponentTypes.HEXAGON:
                case ComponentTypes.TRIANGLE:
                case ComponentTypes.PENTAGON:
                case ComponentTypes.POLYLINE:
                    screenEntitySerializer = new DrawPolylineSerializer(component);
                    break;
                case ComponentTypes.BITBUTTON:
                    p_PartObjectComponent = GetPartObjectComponent(ref buttonIDCounter, component);
                    screenEntitySerializer = new BitButtonSO(p_PartObjectComponent, screenCountManager, false, IsPartLibrary);
                    // The copy runs after the serializer constructor, so whatever bitmap sizes the
                    // clone holds at that point are written back onto the original component on
                    // the screen.
                    GetPropertiesForDownloadErrorCheckForButtonsLamp((PartObjectComponent)p_PartObjectComponent, (PartObjectComponent)component);
                    break;
                case ComponentTypes.KEYBUTTON:
                    p_PartObjectComponent = GetPartObjectComponent(ref buttonIDCounter, component);
                    // Key buttons, multifunction buttons and commands, and line charts receive the
                    // shared group number creator, so they see the GroupID that
                    // SetLineChartGroupNumber set for their enclosing group.
                    screenEntitySerializer = new KeyButtonSO(p_PartObjectComponent, screenCountManager, groupNumberCreatorSO, false, IsPartLibrary);
                    GetPropertiesForDownloadErrorCheckForButtonsLamp((PartObjectComponent)p_PartObjectComponent, (PartObjectComponent)component);
                    break;
                case ComponentTypes.WORDBUTTON:
                    p_PartObjectComponent = GetPartObjectComponent(ref buttonIDCounter, component);
                    screenEntitySerializer = new WordButtonSO(p_PartObjectComponent, screenCountManager, false, IsPartLibrary);
                    GetPropertiesForDownloadErrorCheckForButtonsLamp((PartObjectComponent)p_PartObjectComponent, (PartObjectComponent)component);
                    break;
                case ComponentTypes.BITCOMMAND:
                    screenEntitySerializer = new BitWriteCommandSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.WORDCOMMAND:
                    screenEntitySerializer = new WordWriteCommandSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.TIMER:
                    screenEntitySerializer = new TimerSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.GOTOSCREENBUTTON:
                    p_PartObjectComponent = GetPartObjectComponent(ref buttonIDCounter, component);
                    screenEntitySerializer = new GoToScreenButtonSO(p_PartObjectComponent, screenCountManager, false, IsPartLibrary);
                    GetPropertiesForDownloadErrorCheckForButtonsLamp((PartObjectComponent)p_PartObjectComponent, (PartObjectComponent)component);
                    break;
                case ComponentTypes.GOTOSCREENCOMMAND:
                    screenEntitySerializer = new GoToScreenCommandSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.SCRIPTCOMMAND:
                    screenEntitySerializer = new ScriptCommandSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.PILOTLAMP:
                    p_PartObjectComponent = GetPartObjectComponent(ref buttonIDCounter, component);
                    screenEntitySerializer = new PilotLampSO(p_PartObjectComponent, screenCountManager, IsPartLibrary);
                    GetPropertiesForDownloadErrorCheckForButtonsLamp((PartObjectComponent)p_PartObjectComponent, (PartObjectComponent)component);
                    break;
                case ComponentTypes.MULTISTATELAMP:
                    screenEntitySerializer = new MultiStateLampSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.MULTIBUTTON:
                    p_PartObjectComponent = GetPartObjectComponent(ref buttonIDCounter, component);
                    screenEntitySerializer = new MultiFunctionButtonSO(p_PartObjectComponent, screenCountManager, groupNumberCreatorSO, IsPartLibrary);
                    GetPropertiesForDownloadErrorCheckForButtonsLamp((PartObjectComponent)p_PartObjectComponent, (PartObjectComponent)component);
                    break;
                case ComponentTypes.MULTICOMMAND:
                    screenEntitySerializer = new MultiFunctionCommandSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, groupNumberCreatorSO, IsPartLibrary);
                    break;
                case ComponentTypes.MESSAGEDISPLAY:
                    screenEntitySerializer = new MessageDisplaySO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.CHARACTERINPUT:
                    screenEntitySerializer = new CharacterInputSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.MESSAGESWITCHINGDISPLAY:
                    screenEntitySerializer = new MessageSwitchingDisplaySO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.NUMERICALDISPLAY:
                    p_PartObjectComponent = GetPartObjectComponent(ref buttonIDCounter, component);
                    // Like the button copy, this sets the bitmap size list and the Windows font
                    // flag on the original numeric display from the clone once the serializer has
                    // been built.
                    screenEntitySerializer = new NumericalDisplaySO(p_PartObjectComponent, screenCountManager, IsPartLibrary);
                    ((NumericDisplayCDC)(((PartObjectComponent)component).partDataCDC)).BmpSizeList = ((NumericDisplayCDC)(((PartObjectComponent)p_PartObjectComponent).partDataCDC)).BmpSizeList;
                    ((NumericDisplayCDC)((PartObjectComponent)component).partDataCDC).IsWindowsFont = ((NumericDisplayCDC)((PartObjectComponent)p_PartObjectComponent).partDataCDC).IsWindowsFont;
                    break;
                case ComponentTypes.CALENDAR:
                    screenEntitySerializer = new CalendarSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.KEYPAD:
                    // Only the keypad frame becomes a GroupSO here; its keys are added as
                    // KeyButtonSO entries by SetSerializerData right after this returns.
                    screenEntitySerializer = new GroupSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager);
                    break;
                case ComponentTypes.NUMERICALINPUT:
                    p_PartObjectComponent = GetPartObjectComponent(ref buttonIDCounter, component);
                    // The numeric input case copies the same two properties back to the original
                    // as the numeric display case does.
                    screenEntitySerializer = new NumericalInputSO(p_PartObjectComponent, screenCountManager, IsPartLibrary);
                    ((NumericalInputCDC)((PartObjectComponent)component).partDataCDC).BmpSizeList = ((NumericalInputCDC)((PartObjectComponent)p_PartObjectComponent).partDataCDC).BmpSizeList;
                    ((NumericalInputCDC)((PartObjectComponent)component).partDataCDC).IsWindowsFont = ((NumericalInputCDC)((PartObjectComponent)p_PartObjectComponent).partDataCDC).IsWindowsFont;
                    break;
                case ComponentTypes.METER:
                    screenEntitySerializer = new MeterSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.ALARMLOGDISPLAY:
                    screenEntitySerializer = new AlarmLogDisplaySO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager);
                    break;
                case ComponentTypes.DATALOGDISPLAY:
                    screenEntitySerializer = new DataLogDisplaySO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.VIDEODISPLAY:
                    screenEntitySerializer = new VideoDisplaySO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.ALARMLISTDISPLAY:
                    screenEntitySerializer = new AlarmListDisplaySO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.POTENTIOMETER:
                    screenEntitySerializer = new PotentiometerSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.PICTUREDISPLAY:
                    screenEntitySerializer = new PictureDisplaySO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.GROUP:
                    // The first selector switch or potentiometer child makes the whole group a
                    // single part built from a clone of the group itself; break leaves only the
                    // foreach, and the null check below then leaves the switch.
                    foreach (IComponent child in ((GroupComponent)component).ComponentList)
                    {
                        if (child.ComponentType == ComponentTypes.SELECTORSWITCH)
                        {
                            screenEntitySerializer = new SelectorSwitchSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                            break;
                        }
                        if (child.ComponentType == ComponentTypes.POTENTIOMETER)
                        {
                            screenEntitySerializer = new PotentiometerSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                            break;
                        }
                    }
                    // Once a special group has its serializer, the generic group classification
                    // below is skipped.
                    if (screenEntitySerializer != null)
                    {
                        break;
                    }
                    string groupType = string.Empty;
                    // A mixed group yields an empty string, which matches neither label, so the
                    // group gets no serializer of its own and its children are serialized
                    // individually by the recursive walk.
                    groupType = GetGroupType(((GroupComponent)component).ComponentList);
                    if (groupType == "Part Objects Group")//part object group
                    {
                        screenEntitySerializer = new GroupSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager);
                    }
                    else if (groupType == "Draw Object Group")//draw object group
                    {
                        // Draw object groups are also cloned through GetPartObjectComponent, so
                        // they take an EntityID and count in the clone list like part objects do.
                        screenEntitySerializer = new DrawObjectGroupSO(GetPartObjectComponent(ref buttonIDCounter, component));
                    }
                    break;
                case ComponentTypes.PRINTBUTTON:
                    p_PartObjectComponent = GetPartObjectComponent(ref buttonIDCounter, component);
                    screenEntitySerializer = new PrintButtonSO(p_PartObjectComponent, screenCountManager, false, IsPartLibrary);
                    GetPropertiesForDownloadErrorCheckForButtonsLamp((PartObjectComponent)p_PartObjectComponent, (PartObjectComponent)component);
                    break;
                case ComponentTypes.PRINTCOMMAND:
                    screenEntitySerializer = new PrintCommandSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.PIECHART:
                    screenEntitySerializer = new PieChartSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.LINECHART:
                    // The line chart takes the shared creator so that it carries the number of the
                    // group it sits in.
                    screenEntitySerializer = new LineChartSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, groupNumberCreatorSO, IsPartLibrary);
                    break;
                case ComponentTypes.BARCHART:
                    screenEntitySerializer = new BarChartSO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
                case ComponentTypes.QRCODEDISPLAY:
                    screenEntitySerializer = new QRCodeDisplaySO(GetPartObjectComponent(ref buttonIDCounter, component), screenCountManager, IsPartLibrary);
                    break;
            }
        }

        /// <summary>
        /// This function returns the type of group that is part objects group or a drawn object group
        /// </summary>
        /// <param name="ComponentList">The component list that needs to be evaluated to identify the type of group</param>
        /// <returns>returns the group type, if empty inherits the default application group type</returns>
        private string GetGroupType(List<IComponent> ComponentList)
        {
            // Both flags start true; each child keeps at most one of them, and a flag once cleared
            // is never set again. Examples: an empty list keeps both true and returns "Part
            // Objects Group"; a shape followed by a part object first leaves only the draw flag,
            // then the part object fails both tests and clears it, giving an empty string.
            bool isPartObjectGrp, isGrpObjectGrp;
            isPartObjectGrp = true;
            isGrpObjectGrp = true;

            string grpType = string.Empty;
            foreach (IComponent component in ComponentList)
            {
                if (component is GroupComponent)
                {
                    // A nested group counts as one child of the kind it resolves to; a nested
                    // group that resolves to an empty string clears both flags.
                    grpType = GetGroupType(((GroupComponent)component).ComponentList);
                    if (grpType == "Part Objects Group" && isPartObjectGrp)
                    {
                        isPartObjectGrp = true;
                        isGrpObjectGrp = false;
                    }
                    else if (grpType == "Draw Object Group" && isGrpObjectGrp)
                    {
                        isGrpObjectGrp = true;
                        isPartObjectGrp = false;
                    }
                    else
                    {
                        isPartObjectGrp = false;
                        isGrpObjectGrp = false;
                    }
                }
                else
                {
                    if (component is PartObjectComponent && isPartObjectGrp)
                    {
                        isPartObjectGrp = true;
                        isGrpObjectGrp = false;
                    }
                    else if ((component is ShapeComponent || component is FillComponent) && isGrpObjectGrp && !(component is PartObjectComponent))
                    {
                        isGrpObjectGrp = true;
                        isPartObjectGrp = false;
                    }
                    else
                    {
                        isPartObjectGrp = false;
                        isGrpObjectGrp = false;
                    }
                }
            }

            // The part check comes first; this order decides the result only for an empty list,
            // where both flags are still true.
            if (isPartObjectGrp)
            {
                return "Part Objects Group";
            }
            if (isGrpObjectGrp)
            {
                return "Draw Object Group";
            }
            return string.Empty;
        }

        /// <summary>
        /// this method recieves a component and returns the PartObjectComponent to the caller function and this method is invoked only for the components that contains component of type PartobjecClass
        /// </summary>
        /// <param name="buttonIDCounter">counter for buttonIDs</param>
        /// <param name="component">the component for whom the partObjectComponent need to be returned</param>
        /// <returns>Returns the relative PartObjectComponent for the component</returns>
        private IComponent GetPartObjectComponent(ref int buttonIDCounter, IComponent component)
        {
            // The component is cloned through Component.Clone after a cast to ShapeComponent, so
            // this method only works on shape-based components and throws InvalidCastException on
            // any other.
            IComponent partObjectComponent = (IComponent)((Component)(ShapeComponent)component).Clone();
            // Keypad clones keep whatever EntityID the clone carries; every other clone is
            // renumbered below.
            if (component.ComponentType != ComponentTypes.KEYPAD)
            {
                // The new ID is one more than the number of earlier clones of the same type on
                // this serializer. For example, the third BITBUTTON met in walk order gets
                // EntityID 3, whatever ID the original component had.
                partObjectComponent.EntityID = partObjectscollection.Where(partObj => string.Equals(partObj.ComponentType, component.ComponentType)).ToList().Count() + 1;
            }

            // Every clone is recorded, keypads included, so that later clones of the same type
            // count it.
            partObjectscollection.Add(partObjectComponent);
            return partObjectComponent;
        }

        /// <summary>
        /// sets the read table data
        /// </summary>
        private void SetReadTableData()
        {
            // Each part serializer adds its own entries to the shared read table through GetData,
            // in parts list order.
            foreach (PartObjects.SerializationObject partObjectSO in partsDataSOContainer)
            {
                partObjectSO.GetData(readTableSO);
            }
        }

        /// <summary>
        /// sets the script table data
        /// </summary>
        private void SetScriptTableData()
        {
            // Script IDs are gathered in parts list order. The casts show which serializer type
            // each entity type value is treated as: 531 as ScriptCommandSO, 535 as
            // MultiFunctionButtonSO, 536 as MultiFunctionCommandSO, and 538 inside a multifunction
            // button as ScriptButtonSO.
            int count = partsDataSOContainer.Count;
            short nScriptID = 0;

            for (int index = 0; index < count; index++)
            {
                // Every entry of the parts list is cast to PartObjectSO, so the list may hold only
                // serializers of that type or its subclasses.
                PartObjects.PartObjectSO partObjectSO = (PartObjects.PartObjectSO)partsDataSOContainer[index];
                if (partObjectSO != null)
                {
                    // The outer test only filters out every other entity type; the three inner
                    // tests below pick the handling for each of the three accepted values.
                    if (531 == (int)partObjectSO.GetEntityType() ||
                            536 == (int)partObjectSO.GetEntityType() || 535 == (int)partObjectSO.GetEntityType())
                    {
                        //Multi command
                        if (536 == (int)partObjectSO.GetEntityType())
                        {
                            // dataNumber is used as the index bound into the command's own
                            // PartsDataSOContainer, so it must not exceed the number of children
                            // that container holds.
                            for (int i = 0; i < ((MultiFunctionCommandSO)partObjectSO).multiFunctionCommandDataStruct.dataNumber; i++)
                            {
                                if (531 == (int)((MultiFunctionCommandSO)partObjectSO).PartsDataSOContainer[i].GetEntityType())
                                {
                                    nScriptID = ((ScriptCommandSO)((MultiFunctionCommandSO)partObjectSO).PartsDataSOContainer[i]).GetScriptID();
                                    m_ScriptTableSO.AddID(nScriptID);
                                }
                            }
                        }
                        //Multi button
                        if (535 == (int)partObjectSO.GetEntityType())
                        {
                            //Get script button id
                            for (int i = 0; i < ((MultiFunctionButtonSO)partObjectSO).multiFunctionButtonDataStruct.dataNumber; i++)
                            {
                                // A multifunction button can hold both script buttons and script
                                // commands among its children, so each child is tested for both
                                // values and either kind adds its ID to the table.
                                if (538 == (int)((MultiFunctionButtonSO)partObjectSO).PartsDataSOContainer[i].GetEntityType())
                                {
                                    nScriptID = ((ScriptButtonSO)((MultiFunctionButtonSO)partObjectSO).PartsDataSOContainer[i]).GetScriptID();
                                    m_ScriptTableSO.AddID(nScriptID);
                                }
                                if (531 == (int)((MultiFunctionButtonSO)partObjectSO).PartsDataSOContainer[i].GetEntityType())
                                {
                                    nScriptID = ((ScriptCommandSO)((MultiFunctionButtonSO)partObjectSO).PartsDataSOContainer[i]).GetScriptID();
                                    m_ScriptTableSO.AddID(nScriptID);
                                }
                            }
                        }
                        //Script command
                        if (531 == (int)partObjectSO.GetEntityType())
                        {
                            // A plain script command at the top level adds exactly one ID to the
                            // table.
                            nScriptID = ((ScriptCommandSO)partObjectSO).GetScriptID();
                            m_ScriptTableSO.AddID(nScriptID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// gets the script table data size
        /// </summary>
        /// <returns>Returns the size</returns>
        public uint GetScriptTableSize()
        {
            // The table's size is cast to uint for the caller, which reserves that much space when
            // laying out the file.
            return (uint)m_ScriptTableSO.GetSize();
        }

        /// <summary>
        /// writes the script table so data
        /// </summary>
        /// <param name="bw">the binary writer instance</param>
        public void WriteScriptTableSO(ref BinaryWriterEx bw)
        {
            // The same instance filled by SetScriptTableData, or loaded by ReadScriptTableSO, is
            // written.
            m_ScriptTableSO.Write(ref bw);
        }

        /// <summary>
        /// reads the script table so data
        /// </summary>
        /// <param name="br">the binary reader instance</param>
        public void ReadScriptTableSO(ref BinaryReaderEx br)
        {
            // Reading replaces nothing: the IDs are loaded into the table object that this
            // serializer already holds.
            m_ScriptTableSO.Read(ref br);
        }

        /// <summary>
        /// this function resets the counter variables
        /// </summary>
        private void InitializePartObjectSO()
        {
            // A new manager replaces the public field, so any object still holding the old manager
            // no longer sees these counters; every assignment below then sets the serial numbers
            // explicitly.
            screenCountManager = new ScreenCountManager();
            //Counters for ScreenDataSO version 1
            screenCountManager.PilotLampSerialNo = 0;
            screenCountManager.BarGraphSerialNo = 0;
            screenCountManager.PictureDisplaySerialNo = 0;
            screenCountManager.CalendarSerialNo = 0;
            screenCountManager.NumericalDisplaySerialNo = 0;
            screenCountManager.NumericalInputSerialNo = 0;
            screenCountManager.PieChartSerialNo = 0;
            screenCountManager.MeterSerialNo = 0;
            screenCountManager.PotentiometerSerialNo = 0;
            screenCountManager.SelecterSwitchSerialNo = 0;
            screenCountManager.TrendChartSerialNo = 0;
            screenCountManager.CharacterInputSerialNo = 0;
            screenCountManager.MessageSwitchingDisplaySerialNo = 0;
            screenCountManager.AlarmListDisplaySerialNo = 0;
            screenCountManager.DataLogDisplaySerialNo = 0;
            screenCountManager.MessageDisplaySerialNo = 0;
            screenCountManager.AlarmLogDisplaySerialNo = 0;
            screenCountManager.MultistateLampSerialNo = 0;
            screenCountManager.VideoDisplaySerialNo = 0;
            screenCountManager.ChangeScreenCommandSerialNo = 0;
            screenCountManager.WriteCommandSerialNo = 0;
            screenCountManager.MoveCommandSerialNo = 0;
            screenCountManager.ScriptSerialNo = 0;
            screenCountManager.ArithematicCalCommandSerialNo = 0;
            screenCountManager.LogicalCalCommandSerialNo = 0;
            screenCountManager.TimerSerialNo = 0;
            screenCountManager.OpenScreenCommandSerialNo = 0;
            screenCountManager.CloseScreenCommandSerialNo = 0;
            screenCountManager.PrintOutCommandSerialNo = 0;
            screenCountManager.PartsGroupDataSerialNo = 0;
            screenCountManager.ButtonCounter = 0;
            screenCountManager.Contact12Counter = 0;
            // Group numbering starts at 1, not 0; CreateGroupSO and CreateDrawObjectGroupSO take
            // each group's EntityID from this value.
            screenCountManager.FirstOrNextGroupNumber = 1;
            screenCountManager.QRCodeDisplaySerialNo = 0;
            // The per-type part object counters are reset in a separate method, on the new manager
            // created above.
            InitPartObjectCounter();
        }

        /// <summary>
        /// this function resets the part object counter variables
        /// </summary>
        private void InitPartObjectCounter()
        {
            screenCountManager.BitButtonCounter = 0;
            screenCountManager.BitWriteCommandCounter = 0;
            screenCountManager.NumericalInputCounter = 0;
            screenCountManager.BarChartCounter = 0;
            screenCountManager.AlarmListDisplayCounter = 0;
            screenCountManager.DataLogDisplayCounter = 0;
            screenCountManager.AlarmLogDisplayCounter = 0;
            screenCountManager.VideoDisplayCounter = 0;
            screenCountManager.CalendarCounter = 0;
            screenCountManager.CharacterInputCounter = 0;
            screenCountManager.GotoScreenButtonCounter = 0;
            screenCountManager.GotoScreenCommandCounter = 0;
            screenCountManager.KeyButtonCounter = 0;
            screenCountManager.LineChartCounter = 0;
            screenCountManager.MessageDisplayCounter = 0;
            screenCountManager.MessageSwitchingDisplayCounter = 0;
            screenCountManager.MeterCounter = 0;
            screenCountManager.MultiFunctionButtonCounter = 0;
            screenCountManager.MultiFunctionCommandCounter = 0;
            screenCountManager.MultiStateLampCounter = 0;
            screenCountManager.NumericalDisplayCounter = 0;
            screenCountManager.PictureDisplayCounter = 0;
            screenCountManager.PieChartCounter = 0;
            screenCountManager.PilotLampCounter = 0;
            screenCountManager.PotentiometerCounter = 0;
            screenCountManager.PrintButtonCounter = 0;
            screenCountManager.PrintCommandCounter = 0;
            screenCountManager.ScriptButtonCounter = 0;
            screenCountManager.ScriptCommandCounter = 0;
            screenCountManager.SelectorSwitchCounter = 0;
            screenCountManager.TimerCounter = 0;
            screenCountManager.WordButtonCounter = 0;
            screenCountManager.WordWriteCommandCounter = 0;
            screenCountManager.ArcCounter = 0;
            screenCountManager.EllipseCounter = 0;
            screenCountManager.LineCounter = 0;
            screenCountManager.PieCounter = 0;
            screenCountManager.PolylineCounter = 0;
            screenCountManager.PolyonCounter = 0;
            screenCountManager.RectangleCounter = 0;
            screenCountManager.TriangleCounter = 0;
            screenCountManager.DiamondCounter = 0;
            screenCountManager.PentagonCounter = 0;
            screenCountManager.HexagonCounter = 0;
            screenCountManager.OctagonCounter = 0;
            screenCountManager.FillCounter = 0;
            screenCountManager.TextCounter = 0;
            screenCountManager.PictureCounter = 0;
            screenCountManager.QRCodeDisplayCounter = 0;
        }

        /// <summary>
        /// this method saves the screen to the given path
        /// </summary>
        /// <param name="fileStream">the file stream</param>
        /// <returns>Returns whether the save was successful or not</returns>
        public virtual bool SaveScreen(Stream fileStream = null)
        {
            // The base class saves nothing and reports failure; VersionUp calls this method on a
            // new BaseScreenSerializer or PopupScreenSerializer, so the outcome there depends on
            // those types.
            return false;
        }

        /// <summary>
        /// this function loads the screen from a file
        /// </summary>
        /// <param name="result">a flag to hold whether the loading was successful or not</param>
        /// <returns>Returns the loaded screen component</returns>
        public virtual ScreenPropertyComponent LoadScreen(ref bool result)
        {
            // The base class reports success and returns the screen given to the constructor, so
            // on a base instance VersionUp re-saves the screen it already holds in memory.
            result = true;
            return screenComponent;
        }

        /// <summary>
        /// this method writes the data in binary format to the given file
        /// </summary>
        /// <param name="fileStream">The stream to which the data needs to be written</param>
        public virtual void Write(Stream fileStream)
        {
        }

        /// <summary>
        /// this method reads the given file and prepares a screen component that needs to be shown on the ui
        /// </summary>
        /// <param name="filestream">The file stream from which the file needs to be and read</param>
        public virtual void Read(Stream filestream)
        {
        }

        /// <summary>
        /// this method converts the IScreenEntities to data of textual and vector types (shape, line, rectangle, circle,text, picture),also a group of only this type and then writes the data in binary format
        /// </summary>
        /// <param name="bw">The BinaryWriterEx instance using which the data needs to be written</param>
        protected virtual void WriteDrawData(ref BinaryWriterEx bw)
        {
            // Each entry is cast to VectorDataSerializer; SetSerializerData only puts instances of
            // that type into this list, so the cast holds for lists built there.
            foreach (IScreenEntitySerializer data in vectorDataSerializer)
            {
                ((VectorDataSerializer)data).Write(ref bw);
            }
        }

        /// <summary>
        /// this method converts the IScreenEntities to PartobjectData and GroupObject,(which is a group of buttons,lamps,commands only and is of subtype1)
        /// </summary>
        /// <param name="bw">The BinaryWriterEx instance using which the data needs to be written</param>
        protected virtual void WritePartsData(ref BinaryWriterEx bw)
        {
            // Parts are written in list order, the same order GetPartsDataSize sums and
            // SetPartsLinkData uses to compute each part's data pointer, so all three must walk
            // the same list.
            foreach (PartObjects.SerializationObject partDataSO in partsDataSOContainer)
            {
                partDataSO.Write(ref bw);
            }
        }

        /// <summary>
        /// writes the script data
        /// </summary>
        /// <param name="bw">the binary writer instance</param>
        protected virtual void WriteScriptData(ref BinaryWriterEx bw)
        {
        }

        /// <summary>
        /// this method writes the message Id Data,Options Data,Command Data and Script Data
        /// </summary>
        /// <param name="bw">The BinaryWriterEx instance using which the data needs to be written</param>
        protected virtual void WritePartsLinkData(ref BinaryWriterEx bw)
        {
            // Link records are written in list order, so record n matches the pointer that
            // SetPartsLinkData assigned to it.
            foreach (PartsLinkData partsLinkData in partsLinkDataSOContainer)
            {
                partsLinkData.Write(ref bw);
            }
        }

        /// <summary>
        /// this method writes the headers(poolheader and userheader) and the tables(readtable and scripttable)
        /// </summary>
        /// <param name="fileStream">The fileStream to which the data needs to be saved</param>
        protected virtual void WriteReadTableData(ref Stream fileStream)
        {
        }

        /// <summary>
        /// Save the ReadTableSO to local memory
        /// </summary>
        /// <param name="fileStream">screen dispaly file stream</param>
        public void WriteReadTableSO(ref Stream fileStream)
        {
            // The read table is saved straight into the given stream, at whatever position the
            // stream is at when this is called.
            readTableSO.SaveData(fileStream);
        }

        /// <summary>
        /// this method reads the vector data from the BinaryReaderEx instance and creates the vector objects and appends to the screenComponentObject
        /// </summary>
        /// <param name="uiDrawDataPtr">The position pointer which is used to seek the position of vectorData</param>
        /// <param name="rw">The BinaryReaderEx from which the data is read</param>
        protected virtual void ReadDrawData(uint uiDrawDataPtr, ref BinaryReaderEx rw)
        {
            byte byType;
            int iCurrntPos = (int)rw.BaseStream.Position;
            string type = string.Empty;
            // The reader moves to the start of the draw section given by the pointer.
            rw.Seek((int)uiDrawDataPtr);
            int index = 0;
            // Records are read until the next four bytes equal uint.MaxValue, so the draw section
            // must end with that marker, and every branch must move the reader forward or the loop
            // never ends.
            while (uint.MaxValue != rw.PeekUInt())
            {
                iCurrntPos = (int)rw.BaseStream.Position;
                rw.Seek(iCurrntPos);
                // The type byte is the first byte of each record; the reader is moved back
                // afterwards so that each record reader starts at the record's first byte.
                byType = rw.ReadByte();
                rw.Seek(iCurrntPos);
                // Type byte 4 is read as a draw object group, 1 as a picture, 3 as text, and any
                // other value as a single vector shape.
                if (4 == byType)
                {
                    // iCurrntPos is passed by reference and comes back as the position after the
                    // group's last member, which is where the next record begins.
                    GroupComponent grpCom = CreateDrawObjectGroupSO(ref index, ref rw, ref type, ref iCurrntPos);
                    screenComponent.AddComponent(grpCom);
                    rw.Seek(iCurrntPos);
                }
                else if (byType == 1)
                {
                    IComponent data = ReadDrawPictureData(ref rw);
                    screenComponent.AddComponent(data);
                }
                else if (byType == 3)
                {
                    IComponent data = ReadDrawTextData(ref rw);
                    screenComponent.AddComponent(data);
                }
                else
                {
                    // The vector reader adds its component to the screen itself, so this branch
                    // has nothing to add.
                    ReadVectorData(ref rw);
                }
            }
        }

        /// <summary>
        /// This will create a IComponent object and read it from the data
        /// </summary>
        /// <param name="rw">Reader to read from the file</param>
        /// <returns>Return the IComponent object</returns>
        private IComponent ReadDrawTextData(ref BinaryReaderEx rw)
        {
            // The text record is read, turned into a component and numbered through the shared
            // count manager.
            TextSO text = new TextSO(IsPartLibrary);
            text.Read(ref rw);
            IComponent component = text.GetData(screenCountManager);
            // The name is the TEXTCOMPONENT constant followed by the EntityID; for example
            // EntityID 5 gives the constant with 5 appended.
            component.Name = ComponentTypes.TEXTCOMPONENT + component.EntityID;
            // Width and height are derived from the stored corners; for example StartX 10 and EndX
            // 110 give Width 100.
            SetComponentWidthHeight(component);
            return component;
        }

        /// <summary>
        /// This will create a IComponent object and read it from the data
        /// </summary>
        /// <param name="rw">Reader to read from the file</param>
        /// <returns>Return the IComponent object</returns>
        protected virtual IComponent ReadDrawPictureData(ref BinaryReaderEx rw)
        {
            // Pictures are read the same way as text: read, convert through the count manager,
            // name by type and ID, then size from the corners.
            DrawPictureSerializer drawPicture = new DrawPictureSerializer(IsPartLibrary);
            drawPicture.Read(ref rw);
            IComponent component = drawPicture.GetData(screenCountManager);
            component.Name = ComponentTypes.PICTURE + component.EntityID;
            SetComponentWidthHeight(component);
            return component;
        }

        /// <summary>
        /// This function reads a single vector data from the file and appends it to the screenComponent Object; i.e, read functions for draw, line, rectangle, circle.
        /// </summary>
        /// <param name="rw">The reader object which is used to read from the file at particular position</param>
        protected virtual void ReadVectorData(ref BinaryReaderEx rw)
        {
            // Both peeks leave the reader where it is: the byte at offset 1 gives the shape type,
            // and the byte at offset VectorData.GetSize() is a second type byte that is used only
            // to split shape type 6.
            byte byShapeType = rw.PeekByte(1);
            byte byType = rw.PeekByte(VectorData.GetSize());
            // The factory returns null for shape bytes it does not list, so the draw section may
            // only contain the shape types handled there.
            VectorDataSerializer vectorDataSO = GetSerializerForDrawObject(byShapeType, byType);
            vectorDataSO.Read(ref rw);
            IComponent comp = vectorDataSO.GetData(screenCountManager);
            screenComponent.AddComponent(comp);
        }

        /// <summary>
        /// This function returns SerializationObject which has the logic to read the bytes from the stream and set them to IComponent instance object
        /// </summary>
        /// <param name="byShapeType">The shape type bytes</param>
        /// <param name="byType">the type byte</param>
        /// <returns>Returns the actual SerializationObject instance based on the the shapetype parameter</returns>
        protected virtual VectorDataSerializer GetSerializerForDrawObject(byte byShapeType, byte byType)
        {
            VectorDataSerializer vectorDataSO = null;

            // Shape bytes 2, 4, 3, 5 and 7 each map to one serializer, while 6 depends on the
            // second type byte.
            switch (byShapeType)
            {
                case 2:
                    vectorDataSO = new DrawLineSerializer();
                    break;
                case 4:
                    vectorDataSO = new DrawRectangleSerializer();
                    break;
                case 6:
                    // Shape type 6 is split by the second byte into three pairs: 2 or 5 for an
                    // arc, 1 or 4 for an ellipse, and 3 or 6 for a pie; any other value leaves the
                    // result null.
                    if (byType == 2 || byType == 5)
                    {
                        vectorDataSO = new DrawArcSerializer();
                    }
                    else if (byType == 1 || byType == 4)
                    {
                        vectorDataSO = new DrawEllipseSerializer();
                    }
                    else if (byType == 3 || byType == 6)
                    {
                        vectorDataSO = new DrawPieSerializer();
                    }
                    break;
                case 3:
                case 5:
                    vectorDataSO = new DrawPolylineSerializer();
                    break;
                case 7:
                    vectorDataSO = new DrawFillSerializer();
                    break;
            }
            return vectorDataSO;
        }

        /// <summary>
        /// this method reads the partsdata from the given BinaryReaderEx instance and creates the part objects and appends to the screenComponentObject
        /// </summary>
        /// <param name="uiPartsDataPtr">The position pointer which is used to seek the position of vectorData</param>
        /// <param name="rw">The BinaryReaderEx from which the data is read</param>
        protected virtual void ReadPartsData(uint uiPartsDataPtr, ref BinaryReaderEx rw)
        {
            byte byType;
            int iCurrntPos = (int)rw.BaseStream.Position;
            rw.Seek((int)uiPartsDataPtr);
            // The loop expects the parts list to hold one serializer per part record in file
            // order, as ReadPartsLinkData builds it; the group and multifunction helpers insert
            // and remove entries and move iIndex, so both Count and iIndex change while the loop
            // runs.
            for (int iIndex = 0; iIndex < partsDataSOContainer.Count; iIndex++)
            {
                // A value of -1 tells the multifunction helpers to read the child count from the
                // stream themselves.
                short sObjCount = -1;
                iCurrntPos = (int)rw.BaseStream.Position;
                // Part records carry their type in the second byte; after this read the reader
                // sits two bytes into the record, which is where the multifunction helpers read
                // the child count.
                rw.Seek(iCurrntPos + 1);
                byType = rw.ReadByte();
                if (100 == byType)
                {
                    // A group has no entry of its own in the parts list, and CreateGroupSO removes
                    // its members from iIndex onward; the decrement cancels the loop's increment
                    // so iIndex still points at the first entry not yet used.
                    GroupComponent comp = CreateGroupSO(ref iIndex, ref rw, ref iCurrntPos);
                    screenComponent.AddComponent(comp);
                    rw.Seek(iCurrntPos);
                    iIndex--;
                }
                else if (byType == 110)
                {
                    // The helper leaves iIndex on the multifunction serializer and has already
                    // removed its children from the list, so the loop's increment moves on to the
                    // next part.
                    IComponent data = CreateMultiFunctionButtonSO(ref sObjCount, ref iIndex, ref rw, ref iCurrntPos);
                    screenComponent.AddComponent(data);
                }
                else if (byType == 111)
                {
                    IComponent data = CreateMultiFunctionCommandSO(ref sObjCount, ref iIndex, ref rw, ref iCurrntPos);
                    screenComponent.AddComponent(data);
                }
                else
                {
                    // A plain part is read from its record start with the serializer built for it
                    // from the link data.
                    rw.Seek(iCurrntPos);
                    partsDataSOContainer[iIndex].Read(ref rw);
                    IComponent comp = ((ShapeDataSerializer)partsDataSOContainer[iIndex]).GetData(screenCountManager);
                    SetComponentWidthHeight(comp);
                    screenComponent.AddComponent(comp);
                    // The reader is set to the record start plus the serializer's size, so the
                    // next record starts in the right place however far Read moved the reader.
                    rw.Seek((int)(iCurrntPos + partsDataSOContainer[iIndex].GetSize()));
                }
            }
        }

        /// <summary>
        /// this method creates the DrawObjectGroupSO based on the subtype value which is read inside the method
        /// </summary>
        /// <param name="iIndex">index</param>
        /// <param name="rw">BinaryReaderEx for reading from file</param>
        /// <param name="dwPosition">present file seek position</param>
        /// <returns>Returns the corresponding IComponent</returns>
        protected virtual GroupComponent CreateGroupSO(ref int iIndex, ref BinaryReaderEx rw, ref int dwPosition)
        {
            byte byType;
            GroupSO groupComponentSO;
            string specialType = string.Empty;
            IComponent data = null;
            GroupComponent comp = null;
            LayerOrderFrontBack layerOrder = 0;
            string comment = string.Empty;
            // The group serializer comes from a virtual factory so that subclasses can supply
            // their own group format.
            groupComponentSO = GetGroupSO() as GroupSO;
            // The GroupComponent is built from the group serializer before the header is read; its
            // children, layer order, ID, name, group type and comment are set further down.
            comp = new GroupComponent((GroupComponent)((ShapeDataSerializer)groupComponentSO).GetData(screenCountManager));
            rw.Seek(dwPosition);
            groupComponentSO.Read(ref rw);
            // The header gives the number of members to read, and dwPosition is then moved past
            // the header to the first member.
            int iSize = groupComponentSO.GetSubKeyButtonCount();
            dwPosition = dwPosition + (int)groupComponentSO.GetSize();
            for (int iCount = 0; iCount < iSize; iCount++)
            {
                short sObjCount = -1;
                // As in ReadPartsData, each member's type is its second byte.
                rw.Seek(dwPosition + 1);
                byType = rw.ReadByte();
                if (byType == 100)
                {
                    GroupComponent data1 = null;
                    // A nested group is read recursively; dwPosition comes back by reference past
                    // its last member and is refreshed from the reader.
                    data1 = CreateGroupSO(ref iIndex, ref rw, ref dwPosition);
                    comp.ComponentList.Add(data1);
                    dwPosition = (int)rw.BaseStream.Position;
                }
                else if (byType == 110)
                {
                    data = CreateMultiFunctionButtonSO(ref sObjCount, ref iIndex, ref rw, ref dwPosition);
                    // After the helper, iIndex points at the multifunction serializer, which is
                    // removed from the main list because the group now holds the component built
                    // from it.
                    partsDataSOContainer.RemoveAt(iIndex);
                    comp.ComponentList.Add(data);
                    dwPosition = (int)rw.BaseStream.Position;
                }
                else if (byType == 111)
                {
                    data = CreateMultiFunctionCommandSO(ref sObjCount, ref iIndex, ref rw, ref dwPosition);
                    partsDataSOContainer.RemoveAt(iIndex);
                    comp.ComponentList.Add(data);
                    dwPosition = (int)rw.BaseStream.Position;
                }
                else
                {
                    // A plain member takes the next unused serializer from the main list: it is
                    // moved into the group's cleared container, so index 0 is always the current
                    // member, then removed from the main list and read.
                    rw.Seek(dwPosition);	//	seek to align with header positions
                    groupComponentSO.partsDataSOContainer.Clear();
                    groupComponentSO.AddObjectToSOContainer(partsDataSOContainer[iIndex]);
                    partsDataSOContainer.RemoveAt(iIndex);
                    groupComponentSO.partsDataSOContainer[0].IsPartLibrary = IsPartLibrary;
                    groupComponentSO.partsDataSOContainer[0].Read(ref rw);
                    dwPosition = (int)rw.BaseStream.Position;
                    // The special type is set only when a member is one of these five kinds and is
                    // never reset, so the last matching member decides the group's special type.
                    if (groupComponentSO.partsDataSOContainer[0] is AlarmLogDisplaySO)
                    {
                        specialType = ComponentTypes.ALARMLOGDISPLAY;
                    }
                    else if (groupComponentSO.partsDataSOContainer[0] is AlarmListDisplaySO)
                    {
                        specialType = ComponentTypes.ALARMLISTDISPLAY;
                    }
                    else if (groupComponentSO.partsDataSOContainer[0] is VideoDisplaySO)
                    {
                        specialType = ComponentTypes.VIDEODISPLAY;
                    }
                    else if (groupComponentSO.partsDataSOContainer[0] is DataLogDisplaySO)
                    {
                        specialType = ComponentTypes.DATALOGDISPLAY;
                    }
                    else if (groupComponentSO.partsDataSOContainer[0] is LineChartSO)
                    {
                        specialType = ComponentTypes.LINECHART;
                    }
                    data = ((ShapeDataSerializer)groupComponentSO.partsDataSOContainer[0]).GetData(screenCountManager);
                    // The comment is copied only from alarm log, alarm list, data log and line
                    // chart members; a video display member sets the special type but leaves the
                    // comment alone.
                    if (specialType == ComponentTypes.ALARMLOGDISPLAY ||
                        specialType == ComponentTypes.ALARMLISTDISPLAY ||
                        specialType == ComponentTypes.DATALOGDISPLAY ||
                        specialType == ComponentTypes.LINECHART)
                    {
                        comment = ((ShapeComponent)data).partDataCDC.Comment;
                    }
                    // The layer order is the first plain member's, and becomes NONE as soon as a
                    // later plain member differs; for example A, A, B gives NONE. Members read by
                    // the nested group or multifunction branches do not take part.
                    if (iCount == 0)
                        layerOrder = data.LayerOrder;
                    else if (layerOrder != LayerOrderFrontBack.NONE && layerOrder != data.LayerOrder)
                        layerOrder = LayerOrderFrontBack.NONE;
                    comp.ComponentList.Add(data);
                }
            }
            comp.LayerOrder = layerOrder;
            // The group's ID comes from FirstOrNextGroupNumber and its name from
            // GetFirstOrNextGroupName on the shared count manager.
            int groupNumber = screenCountManager.FirstOrNextGroupNumber;
            comp.EntityID = groupNumber;
            comp.Name = screenCountManager.GetFirstOrNextGroupName();
            // Part groups read here are marked NONE, while draw groups read by
            // CreateDrawObjectGroupSO are marked DRAWINGOBJGROUP.
            comp.GroupType = GroupTypePartDrawing.NONE;		//spl. changes for part objects group legacy version
            comp.SpecialGroupComponentType = specialType;
            ((ShapeComponent)comp).partDataCDC.Comment = comment;
            // dwPosition returns the reader position, so the caller continues right after the
            // group's last member.
            dwPosition = (int)rw.BaseStream.Position;
            // The selection rectangle is computed only after all members have been added, so it
            // spans every one of them.
            comp.SetSelectionRectangle();
            return comp;
        }

        /// <summary>
        /// this method creates the DrawObjectGroupSO based on the subtype value which is read inside the method
        /// </summary>
        /// <param name="iIndex">index</param>
        /// <param name="rw">BinaryReaderEx for reading from file</param>
        /// <param name="dwPosition">present file seek position</param>
        /// <returns>Returns the corresponding IComponent</returns>
        protected virtual GroupComponent CreateDrawObjectGroupSO(ref int iIndex, ref BinaryReaderEx rw, ref string componentType, ref int dwPosition)
        {
            byte byType;
            DrawObjectGroupSO grpDrawObj;
            IComponent comp = null;
            GroupComponent grpComponent = null;
            // Unlike CreateGroupSO, this method reads the header first and only then builds the
            // GroupComponent from the serializer.
            grpDrawObj = GetDrawObjectGroupSO() as DrawObjectGroupSO;
            rw.Seek(dwPosition);
            grpDrawObj.Read(ref rw);
            grpComponent = (GroupComponent)grpDrawObj.GetData(screenCountManager);
            // The member count comes from the header, and dwPosition is moved past the header.
            int iSize = grpDrawObj.GetSubKeyButtonCount();
            dwPosition = dwPosition + (int)grpDrawObj.GetSize();
            for (int iCount = 0; iCount < iSize; iCount++)
            {
                // In draw groups the type is the first byte of each member, as in ReadDrawData,
                // not the second byte as in part groups.
                rw.Seek(dwPosition);
                byType = rw.ReadByte();
                if (byType == 4)
                {
                    GroupComponent data = null;
                    data = CreateDrawObjectGroupSO(ref iIndex, ref rw, ref componentType, ref dwPosition);
                    grpComponent.ComponentList.Add(data);
                    dwPosition = (int)rw.BaseStream.Position;
                }
                else if (byType == 1)
                {
                    rw.Seek(dwPosition);
                    IComponent data = ReadDrawPictureData(ref rw);
                    grpComponent.ComponentList.Add(data);
                    dwPosition = (int)rw.BaseStream.Position;
                }
                else if (byType == 3)
                {
                    rw.Seek(dwPosition);
                    IComponent data = ReadDrawTextData(ref rw);
                    grpComponent.ComponentList.Add(data);
                    dwPosition = (int)rw.BaseStream.Position;
                }
                else
                {
                    // The component argument is passed by value, so only grpComponent's list
                    // receives the shape read inside.
                    CreateOtherDrawObjectSO(rw, dwPosition, grpDrawObj, comp, grpComponent);
                }
                // After each member the position is taken from the reader, so every member reader
                // must leave the stream at the end of its member.
                dwPosition = (int)rw.BaseStream.Position;
                rw.Seek(dwPosition);
            }

            // Draw groups take their ID and name from the same group counter as part groups.
            int groupNumber = screenCountManager.FirstOrNextGroupNumber;
            grpComponent.EntityID = groupNumber;
            grpComponent.Name = screenCountManager.GetFirstOrNextGroupName();
            grpComponent.GroupType = GroupTypePartDrawing.DRAWINGOBJGROUP;
            grpComponent.SetSelectionRectangle();
            return grpComponent;
        }

        /// <summary>
        /// This method create other draw objects
        /// </summary>
        /// <param name="rw">The reader to read from the file</param>
        /// <param name="dwPosition">Position in the file</param>
        /// <param name="drawObjectGroupSO">The serialization classs to read to</param>
        protected virtual void CreateOtherDrawObjectSO(BinaryReaderEx rw, int dwPosition, DrawObjectGroupSO drawObjectGroupSO, IComponent component, GroupComponent grpComponent)
        {
            rw.Seek(dwPosition);
            // These are the same peeks as in ReadVectorData, but the second offset comes from the
            // virtual GetSingleVectorDataSize so that a subclass can change the shape record size.
            byte byShapeType = rw.PeekByte(1);
            VectorDataSerializer vectorDataSO = null;
            byte byType = rw.PeekByte(GetSingleVectorDataSize());
            vectorDataSO = GetSerializerForDrawObject(byShapeType, byType);
            // The container is cleared so that index 0 is always the shape being read now.
            drawObjectGroupSO.drawObjectDataSOContainer.Clear();
            drawObjectGroupSO.AddObjectToSOContainer(vectorDataSO);
            drawObjectGroupSO.drawObjectDataSOContainer[0].Read(ref rw);
            // Unlike text and picture members, shapes read here do not get their width and height
            // set from their corners.
            component = drawObjectGroupSO.drawObjectDataSOContainer[0].GetData(screenCountManager);
            grpComponent.ComponentList.Add(component);
        }

        /// <summary>
        /// Create ht get single vector data size
        /// </summary>
        /// <returns>single vector data size</returns>
        protected virtual uint GetSingleVectorDataSize()
        {
            // By default the offset of the second type byte equals the size of one VectorData
            // record.
            return VectorData.GetSize();
        }

        /// <summary>
        /// This returns the group serialization object.
        /// </summary>
        /// <returns>serialization object</returns>
        protected virtual SerializationObject GetGroupSO()
        {
            // Virtual so that subclasses can supply a group serializer for their own format.
            return new GroupSO(screenCountManager);
        }

        /// <summary>
        /// This returns the draw object serialization object.
        /// </summary>
        /// <returns>serialization object</returns>
        protected virtual VectorDataSerializer GetDrawObjectGroupSO()
        {
            // Virtual for the same reason, for draw object groups.
            return new DrawObjectGroupSO();
        }

        /// <summary>
        /// This method creates the MultiFunctionButtonSO
        /// </summary>
        /// <param name="sObjCount">number of child</param>
        /// <param name="iIndex">object index</param>
        /// <param name="rw">reading the bytes form file</param>
        /// <param name="dwPosition">present file seek position</param>
        /// <returns>Returns IComponent reference</returns>
        protected virtual IComponent CreateMultiFunctionButtonSO(ref short sObjCount, ref int iIndex, ref BinaryReaderEx rw, ref int dwPosition)
        {
            IComponent comp = null;
            // A new serializer is always created, but it is used only when the stream's child
            // count is not zero; with a count of zero, the one the link data already placed at
            // iIndex is reused.
            MultiFunctionButtonSO multifunctionSO = GetMultiFunctionSO(true, screenCountManager) as MultiFunctionButtonSO;
            multifunctionSO.IsPartLibrary = IsPartLibrary;
            if (sObjCount == -1)
            {
                // The count is read at the current reader position, two bytes into the record.
                sObjCount = rw.ReadShort();
                if (sObjCount == 0)
                {
                    multifunctionSO = partsDataSOContainer[iIndex] as MultiFunctionButtonSO;
                }
                else
                {
                    // With a non-zero count the new serializer is inserted at iIndex, so the
                    // children expected in the list come right after it.
                    partsDataSOContainer.Insert(iIndex, multifunctionSO);
                }
            }
            iIndex++;
            for (int iCount = 0; iCount < sObjCount; iCount++)
            {
                // The next sObjCount list entries move into the multifunction serializer. Example
                // with count 2 and list [X0, X1, X2] at index i: after the insert it is [N, X0,
                // X1, X2], after the moves [N, X2], and iIndex ends back at i on N.
                multifunctionSO.AddObjectToSOContainer(partsDataSOContainer[iIndex]);
                partsDataSOContainer.RemoveAt(iIndex);
            }
            sObjCount = rw.ReadShort();
            sObjCount = rw.ReadShort();
            sObjCount = rw.ReadShort();
            sObjCount = rw.ReadShort();
            sObjCount = rw.ReadShort();
            sObjCount = rw.ReadShort();
            // Read always starts from the record's first byte, wherever the count reads left the
            // reader.
            rw.Seek(dwPosition);
            multifunctionSO.Read(ref rw);
            // The entry at iIndex - 1 is the multifunction serializer itself, so the reader ends
            // just past its record.
            rw.Seek((int)(dwPosition + partsDataSOContainer[iIndex - 1].GetSize()));
            iIndex--;
            // The component is built after Read, so it reflects the data read from the file and
            // the children moved in above.
            comp = ((ShapeDataSerializer)multifunctionSO).GetData(screenCountManager);
            SetComponentWidthHeight(comp);
            return comp;
        }

        /// <summary>
        /// This function creates the MultiFunctionCommandSO
        /// </summary>
        /// <param name="sObjCount">number of child</param>
        /// <param name="iIndex">object index</param>
        /// <param name="rw">reading the bytes form file</param>
        /// <param name="dwPosition">present file seek position</param>
        /// <returns>Returns IComponent reference</returns>
        protected virtual IComponent CreateMultiFunctionCommandSO(ref short sObjCount, ref int iIndex, ref BinaryReaderEx rw, ref int dwPosition)
        {
            IComponent comp = null;
            // The command version follows the same steps as the button version, including the
            // reuse of the existing entry when the stream's child count is zero.
            MultiFunctionCommandSO multifunctionSO = GetMultiFunctionSO(false, screenCountManager) as MultiFunctionCommandSO;
            multifunctionSO.IsPartLibrary = IsPartLibrary;
            if (sObjCount == -1)
            {
                sObjCount = rw.ReadShort();
                if (sObjCount == 0)
                {
                    multifunctionSO = partsDataSOContainer[iIndex] as MultiFunctionCommandSO;
                }
                else
                {
                    // Inserting at iIndex puts the new command serializer ahead of the children it
                    // takes from the list.
                    partsDataSOContainer.Insert(iIndex, multifunctionSO);
                }
            }
            iIndex++;
            for (int iCount = 0; iCount < sObjCount; iCount++)
            {
                // Children are the next sObjCount entries in the list, moved in order and removed
                // from the main list.
                multifunctionSO.AddObjectToSOContainer(partsDataSOContainer[iIndex]);
                partsDataSOContainer.RemoveAt(iIndex);
            }
            sObjCount = rw.ReadShort();
            sObjCount = rw.ReadShort();
            sObjCount = rw.ReadShort();
            sObjCount = rw.ReadShort();
            sObjCount = rw.ReadShort();
            sObjCount = rw.ReadShort();
            rw.Seek(dwPosition);
            multifunctionSO.Read(ref rw);
            // The reader ends past the command record, sized by the command serializer at iIndex -
            // 1.
            rw.Seek((int)(dwPosition + partsDataSOContainer[iIndex - 1].GetSize()));
            iIndex--;
            comp = ((ShapeDataSerializer)multifunctionSO).GetData(screenCountManager);
            SetComponentWidthHeight(comp);
            return comp;
        }

        /// <summary>
        /// Gets the instance of button(IsButton = true) or command(IsButton = false)
        /// </summary>
        /// <param name="isButton">Tells whether the multi function property would be button(if true) or command(if false)</param>
        /// <param name="screenCountManager">Instance of screen count manager</param>
        /// <returns>returns the ISerialization interface based on the parameter.</returns>
        protected virtual SerializationObject GetMultiFunctionSO(bool isButton, ScreenCountManager screenCountManager)
        {
            SerializationObject multifunctionSO = null;
            // Virtual so that subclasses can return their own multifunction serializers; both
            // readers above cast the result with as.
            if (isButton)
            {
                multifunctionSO = new MultiFunctionButtonSO(screenCountManager);
            }
            else
            {
                multifunctionSO = new MultiFunctionCommandSO(screenCountManager);
            }
            return multifunctionSO;
        }

        /// <summary>
        /// this method reads the script data from the given BinaryReaderEx and sets it to the screenComponentObject
        /// </summary>
        /// <param name="rw">The BinaryReaderEx from which the data needs to be read</param>
        protected virtual void ReadScriptData(ref BinaryReaderEx rw)
        {
        }

        /// <summary>
        /// this method reads the partslinkdata
        /// </summary>
        /// <param name="a_uiPartsLinkDataOffset">uiPartsLinkDataOffset</param>  
        /// <param name="a_uiReadTableOffset">readtable offset</param>
        /// <param name="rw">binary reader instance</param>
        protected virtual void ReadPartsLinkData(uint a_uiPartsLinkDataOffset, uint a_uiReadTableOffset, ref BinaryReaderEx rw)
        {
            PartsLinkData partsLinkDataObject = new PartsLinkData();
            // The record count is the gap between the two offsets divided by one record's size;
            // for example offsets 200 and 440 with a 24-byte record give 10 records, and a partial
            // record at the end is dropped by the integer division.
            int iPartLinkCount = (int)(a_uiReadTableOffset - a_uiPartsLinkDataOffset) / partsLinkDataObject.GetSize();

            int iCurrntPos = (int)rw.BaseStream.Position;
            // The caller's position is saved and restored at the end, so reading the link data
            // leaves the reader where it was.
            rw.Seek((int)a_uiPartsLinkDataOffset);

            for (int i = 0; i < iPartLinkCount; i++)
            {
                // Each record's start is kept because the serializer factories seek elsewhere to
                // read part data.
                int iDataIdx = (int)rw.BaseStream.Position;
                partsLinkDataObject = new PartsLinkData();
                partsLinkDataObject.Read(ref rw);

                // Every record joins the link list, but only records that produce a serializer add
                // an entry to the parts list, so the two lists can differ in length.
                partsLinkDataSOContainer.Add(partsLinkDataObject);
                //First Parts Link Data
                PartObjects.SerializationObject pSO = CreateSOFromPartsLinkData(partsLinkDataObject, ref rw);
                if (pSO != null)
                {
                    pSO.IsPartLibrary = IsPartLibrary;
                    // The new serializer takes the screen type and this record's link data before
                    // ReadPartsData reads its body.
                    pSO.SetScreenType(screenComponent.Type);
                    ((PartObjects.PartObjectSO)pSO).SetData(partsLinkDataObject);
                    partsDataSOContainer.Add(pSO);
                }
                // The reader is moved past this record from its saved start, undoing the seeks the
                // factories made.
                rw.Seek(iDataIdx + partsLinkDataObject.GetSize());
            }
            rw.Seek(iCurrntPos);
        }

        /// <summary>
        /// Creates the Serialization object from parts link data
        /// </summary>
        /// <param name="a_pPartsLinkData">PartLinkData</param>
        /// <param name="rw">Helper class</param>
        /// <returns>New Serialization object</returns>
        protected virtual SerializationObject CreateSOFromPartsLinkData(PartsLinkData a_pPartsLinkData, ref BinaryReaderEx rw)
        {
            SerializationObject pSO = null;
            // The first part ID chooses the family: 2 goes to the contact type factory and 7 to
            // the button type factory; any other value returns null and adds no part.
            switch (a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID)
            {
                case 2:
                    pSO = CreateSOForContactType(a_pPartsLinkData, ref rw);
                    pSO.IsPartLibrary = IsPartLibrary;
                    break;
                case 7:
                    pSO = CreateSOForButtonType(a_pPartsLinkData, ref rw);
                    pSO.IsPartLibrary = IsPartLibrary;
                    break;
            }
            return pSO;
        }

        /// <summary>
        /// Creates the Serialization object from the PartsLinkData contact type
        /// </summary>
        /// <param name="a_pPartsLinkData">PartLinkData</param>
        /// <param name="rw">Binary reader</param>
        /// <returns>New serialization object</returns>
        protected virtual SerializationObject CreateSOForContactType(PartsLinkData a_pPartsLinkData, ref BinaryReaderEx rw)
        {
            SerializationObject partObjectSO = null;
            // Each case returns a serializer with no data read into it yet; only some cases first
            // look into the part data to choose between similar serializers.
            switch (a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID)
            {
                case 51:
                    // The first byte at the part data pointer is read as a size, and one less than
                    // it is the offset passed to PeekByte for the control format byte; for example
                    // a size byte of 12 peeks at 11.
                    rw.Seek((int)a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer);
                    byte bySize = rw.ReadByte();
                    bySize--;
                    byte byControlFormat = rw.PeekByte(bySize);
                    byte byObjectType = rw.PeekByte(bySize + 1u);//object type to find keycommand or not
                    // The value peeked at bySize + 1 is overwritten, so only the byte at bySize +
                    // 2 decides between a key command and a write command.
                    byObjectType = rw.PeekByte(bySize + 2u);
                    // An object type of 1 gives a KeyCommandSO; any other value uses bit 4 of the
                    // control format to choose a bit write command over a word write command.
                    if (1 != byObjectType)
                    {
                        if (BitOperations.GetBitAtPosition(byControlFormat, 4))
                        {
                            partObjectSO = new BitWriteCommandSO(screenCountManager);
                        }
                        else
                        {
                            partObjectSO = new WordWriteCommandSO(screenCountManager);
                        }
                    }
                    else
                    {
                        partObjectSO = new KeyCommandSO(screenCountManager);
                    }
                    break;
                case 52:
                    rw.Seek((int)a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer);
                    byte byTempSize = rw.ReadByte();
                    byTempSize--;
                    // For part ID 52 the choice uses bit 2 of the control format rather than bit
                    // 4, and no object type is checked.
                    if (BitOperations.GetBitAtPosition(rw.PeekByte(byTempSize), 2))
                    {
                        partObjectSO = new BitWriteCommandSO(screenCountManager);
                    }
                    else
                    {
                        partObjectSO = new WordWriteCommandSO(screenCountManager);
                    }
                    break;
                case 56:
                case 57:
                    rw.Seek((int)a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer);
                    byte byImmediateSize = rw.ReadByte();
                    byImmediateSize--;
                    // Part IDs 56 and 57 test bit 4 like 51 but never become key commands.
                    if (BitOperations.GetBitAtPosition(rw.PeekByte(byImmediateSize), 4))
                    {
                        partObjectSO = new BitWriteCommandSO(screenCountManager);
                    }
                    else
                    {
                        partObjectSO = new WordWriteCommandSO(screenCountManager);
                    }
                    break;
                case 58:
                    // The remaining part IDs map straight to one serializer each, without reading
                    // the stream.
                    partObjectSO = new TimerSO(screenCountManager);
                    break;
                case 50:
                case 70:
                case 71:
                    partObjectSO = new GoToScreenCommandSO(screenCountManager);
                    break;
                case 54:
                    partObjectSO = new ScriptCommandSO(screenCountManager);
                    break;
                case 12:
                    partObjectSO = new PilotLampSO(screenCountManager);
                    break;
                case 32:
                    partObjectSO = new MultiStateLampSO(screenCountManager);
                    break;
                case 27:
                    partObjectSO = new CharacterInputSO(screenCountManager);
                    break;
                case 30:
                    partObjectSO = new MessageDisplaySO(screenCountManager);
                    break;
                case 18:
                    partObjectSO = new NumericalDisplaySO(screenCountManager);
                    break;
                case 17:
                    partObjectSO = new CalendarSO(screenCountManager);
                    break;
                case 28:
                    partObjectSO = new MessageSwitchingDisplaySO(screenCountManager);
                    break;
                case 19:
                    partObjectSO = new NumericalInputSO(screenCountManager);
                    break;
                case 21:
                    partObjectSO = new MeterSO(screenCountManager);
                    break;
                case 31:
                    partObjectSO = new AlarmLogDisplaySO(screenCountManager);
                    break;
                case 26:
                    partObjectSO = new LineChartSO(screenCountManager);
                    break;
                case 29:
                    partObjectSO = new AlarmListDisplaySO(screenCountManager);
                    break;
                case 72:
                    partObjectSO = new PrintCommandSO(screenCountManager);
                    break;
                case 23:
                    partObjectSO = new PotentiometerSO(screenCountManager);
                    break;
                case 16:
                    partObjectSO = new PictureDisplaySO(screenCountManager);
                    break;
                case 20:
                    partObjectSO = new PieChartSO(screenCountManager);
                    break;
                case 14:
                    partObjectSO = new BarChartSO(screenCountManager);
                    break;
                case 25:
                    partObjectSO = new SelectorSwitchSO(screenCountManager);
                    break;
                case 111:
                    partObjectSO = new MultiFunctionCommandSO(screenCountManager);
                    break;
                case 33:
                    partObjectSO = new VideoDisplaySO(screenCountManager);
                    break;
                case 34:
                    partObjectSO = new DataLogDisplaySO(screenCountManager);
                    break;
                case 35:
                    partObjectSO = new QRCodeDisplaySO(screenCountManager);
                    break;
            }
            return partObjectSO;
        }

        /// <summary>
        /// Creates the Serialization object from the PartsLinkData button type
        /// </summary>
        /// <param name="a_pPartsLinkData">PartLinkData</param>
        /// <param name="rw">Binary reader</param>
        /// <returns>New serialization object</returns>
        protected virtual SerializationObject CreateSOForButtonType(PartsLinkData a_pPartsLinkData, ref BinaryReaderEx rw)
        {
            SerializationObject partObjectSO = null;
            // The reader moves to the part data, and the size byte is normally read as stored.
            rw.Seek((int)a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer);
            byte bySize = 0;
            if (SerializationManager.Default.IsConvertForHeadsize && !string.IsNullOrEmpty(SerializationManager.Default.OpenProjectVersion))
            {
                if (WNVManagerConstants.VersionCompareResult.IsLess.Equals(Helper.CompareVersionForAABBCC(SerializationManager.Default.OpenProjectVersion, "1.2.2.0")))
                {
                    bySize = FixHeaderOffset(a_pPartsLinkData, ref rw);
                }
                else
                {
                    bySize = rw.ReadByte();
                }
            }
            else
            {
                bySize = rw.ReadByte();
            }
            // As in the contact factory, one less than the size is the offset passed to PeekByte
            // for the control format byte.
            bySize--;
            byte byControlFormat = rw.PeekByte(bySize);
            byte objectType = 0;
            switch (a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID)
            {
                case 51:
                case 56:
                case 57:
                    // Only part ID 51 peeks an object type, and only the byte at bySize + 2
                    // counts; for 56 and 57 objectType stays 0, so they never become a
                    // KeyButtonSO.
                    if (a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID == 51)
                    {
                        objectType = rw.PeekByte(bySize + 1u);
                        objectType = rw.PeekByte(bySize + 2u);
                    }
                    if (1 != objectType)
                    {
                        if (BitOperations.GetBitAtPosition(byControlFormat, 4))
                        {
                            partObjectSO = new BitButtonSO(screenCountManager);
                        }
                        else
                        {
                            partObjectSO = new WordButtonSO(screenCountManager);
                        }
                    }
                    else
                    {
                        partObjectSO = new KeyButtonSO(screenCountManager);
                    }
                    break;
                case 52:
                    // Part ID 52 chooses between bit and word buttons using bit 2 of the control
                    // format.
                    if (BitOperations.GetBitAtPosition(byControlFormat, 2))
                    {
                        partObjectSO = new BitButtonSO(screenCountManager);
                    }
                    else
                    {
                        partObjectSO = new WordButtonSO(screenCountManager);
                    }
                    break;
                case 50:
                case 70:
                case 71:
                    // Part IDs 50, 70 and 71 all produce a GoToScreenButtonSO, matching the
                    // contact factory's use of these IDs for the go-to-screen command.
                    partObjectSO = new GoToScreenButtonSO(screenCountManager);
                    break;
                case 54:
                    partObjectSO = new ScriptButtonSO(screenCountManager);
                    break;
                case 72:
                    partObjectSO = new PrintButtonSO(screenCountManager);
                    break;
                case 110:
                    partObjectSO = new MultiFunctionButtonSO(screenCountManager);
                    break;
            }
            return partObjectSO;
        }

        /// <summary>
        /// Fix the offset in header caused by the column(EntityData) resizing
        /// </summary>
        /// <param name="partsLinkData">PartsLinkData</param>
        /// <param name="rw">data reader</param>
        /// <returns>a new offset byte</returns>
        private byte FixHeaderOffset(PartsLinkData partsLinkData, ref BinaryReaderEx rw)
        {
            byte bySize = 0;
            // The start is the part data pointer, before any byte is read, so the distance walked
            // from here is taken as the header size.
            long dataStartPosition = rw.BaseStream.Position;

            switch (partsLinkData.m_PartsLinkData2Struct.m_byPartID)
            {
                case 51:
                case 52:
                case 56:
                case 57:
                    // The header fields are skipped one by one and the bytes walked become the
                    // size; the reader is then rewound and advanced one byte, leaving it where the
                    // normal path's ReadByte would. For example 18 bytes walked give bySize 18,
                    // and the cast to byte keeps only the low 8 bits.
                    FixHeaderOffsetForWordCommand(ref rw);
                    bySize = (byte)(rw.BaseStream.Position - dataStartPosition);
                    rw.BaseStream.Position = dataStartPosition;
                    rw.ReadByte();
                    break;
                case 54:
                    FixHeaderOffsetForScriptCommand(ref rw);
                    bySize = (byte)(rw.BaseStream.Position - dataStartPosition);
                    rw.BaseStream.Position = dataStartPosition;
                    rw.ReadByte();
                    break;
                default:
                    // Other part IDs read the size byte as stored.
                    bySize = rw.ReadByte();
                    break;
            }

            return bySize;
        }

        /// <summary>
        /// Correct the offset value for Word Command which will be caused by the column(EntityData) resizing
        /// </summary>
        /// <param name="rw">data reader</param>
        private void FixHeaderOffsetForWordCommand(ref BinaryReaderEx rw)
        {
            rw.ReadByte();  //HeaderSize
            byte partID = rw.ReadByte();   //PartID
            rw.ReadShort(); //Position
            // The branch is chosen by the part ID stored in the record, not by the one in the link
            // data; for any other value only the first four bytes are skipped.
            switch (partID)
            {
                //fix the offset errors
                case 51:
                case 56:
                case 57:
                    rw.ReadInt32(); //EntityData
                    rw.ReadString(); //Address
                    rw.ReadString(); //Comment
                    break;

                #region for old struvture
                // Part ID 52 uses a different field layout: two shorts, then the comment and the
                // address strings.
                case 52:
                    rw.ReadShort(); //height
                    rw.ReadShort(); //width
                    rw.ReadString(); //Comment
                    rw.ReadString(); //Address
                    break;
                    #endregion

            }

        }

        /// <summary>
        /// Correct the offset value for Script Command which will be caused by the column(EntityData) resizing
        /// </summary>
        /// <param name="rw">data reader</param>
        private void FixHeaderOffsetForScriptCommand(ref BinaryReaderEx rw)
        {
            // Script commands skip the same fields as part IDs 51, 56 and 57 in the word command
            // walk.
            rw.ReadByte();  //HeaderSize
            rw.ReadByte();  //PartID
            rw.ReadShort(); //Position
            rw.ReadInt32(); //EntityData
            rw.ReadString();  //Address
            rw.ReadString();  //Comment
        }

        /// <summary>
        /// this method reads the readTable data
        /// </summary>
        /// <param name="rw">binary reader instance</param>
        protected virtual void ReadReadTableData(ref BinaryReaderEx rw)
        {
        }

        /// <summary>
        /// reads the read table so data
        /// </summary>
        /// <param name="rw">binary reader instance</param>
        public void ReadReadTableSO(ref BinaryReaderEx rw)
        {
            // The table is loaded from the reader's current position, so the caller must seek to
            // the read table first.
            readTableSO.ReadData(ref rw);
        }

        /// <summary>
        /// gets the total size of the draw/shape objects
        /// </summary>
        /// <returns>The size</returns>
        protected virtual uint GetDrawdataSize()
        {
            uint size = 0;
            foreach (IScreenEntitySerializer data in vectorDataSerializer)
            {
                // The draw section size is the sum over the same list that WriteDrawData writes,
                // in the same order.
                size += data.GetSize();
            }

            return size;
        }

        /// <summary>
        /// gets the total size of the part objects
        /// </summary>
        /// <returns>Returns the size</returns>
        public uint GetPartsDataSize()
        {
            uint size = 0;
            int count = partsDataSOContainer.Count;
            for (int iCount = 0; iCount < count; iCount++)
            {
                // Null entries add nothing to the total.
                if (partsDataSOContainer[iCount] != null)
                {
                    size += partsDataSOContainer[iCount].GetSize();
                }
            }
            return size;
        }

        /// <summary>
        /// gets the total size of the partslink data
        /// </summary>
        /// <returns>Returns the size</returns>
        public uint GetPartsLinkDataSize()
        {
            uint size = 0;

            int sizePartsLinkData = partsLinkDataSOContainer.Count;

            // Every link record is taken to have the size of the first; an empty list gives 0.
            if (sizePartsLinkData > 0)
            {
                size = (uint)(sizePartsLinkData * partsLinkDataSOContainer[0].GetSize());
            }
            return size;
        }

        /// <summary>
        /// sets the data pointers for the parts data based on the partDataPointer which is sent as a parameter
        /// </summary>
        /// <param name="uiPartsDataPtr">pointer where the parts data is stored in streamand</param>
        protected void SetPartsLinkData(uint uiPartsDataPtr)
        {
            // count indexes the link records separately from the parts index, because groups
            // consume no record and multifunction entries consume several through the ref
            // argument.
            int count = 0;
            for (int iCount = 0; iCount < partsDataSOContainer.Count; iCount++)
            {
                // Example starting at 1000 with a 40-byte group, then a 60-byte part, then a
                // 30-byte part: the group only moves the pointer to 1040, the first part gets link
                // record 0 at 1040, and the second gets record 1 at 1100.
                if (partsDataSOContainer[iCount] is GroupSO)
                {
                    uiPartsDataPtr += partsDataSOContainer[iCount].GetSize();
                }
                else if (partsDataSOContainer[iCount] is MultiFunctionButtonSO)
                {
                    ((MultiFunctionButtonSO)partsDataSOContainer[iCount]).SetPartsLinkDataForMultiFunction(ref partsLinkDataSOContainer, ref count, uiPartsDataPtr);
                    uiPartsDataPtr += partsDataSOContainer[iCount].GetSize();
                }
                else if (partsDataSOContainer[iCount] is MultiFunctionCommandSO)
                {
                    ((MultiFunctionCommandSO)partsDataSOContainer[iCount]).SetPartsLinkDataForMultiFunction(ref partsLinkDataSOContainer, ref count, uiPartsDataPtr);
                    uiPartsDataPtr += partsDataSOContainer[iCount].GetSize();
                }
                else
                {
                    // The link list must already hold at least as many records as the parts use,
                    // as SetOtherPartsData builds it; fewer records make this index fail.
                    PartsLinkData partsLinkDataObject = partsLinkDataSOContainer[count];
                    partsDataSOContainer[iCount].SetPartsLinkData(ref partsLinkDataObject, uiPartsDataPtr);
                    uiPartsDataPtr += partsDataSOContainer[iCount].GetSize();
                    count++;
                }
            }
        }

        /// <summary>
        /// this method sets the width and height to the component instance.
        /// </summary>
        /// <param name="component">The componenet instance.</param>
        private void SetComponentWidthHeight(IComponent component)
        {
            // A null component is ignored, so readers can pass on whatever GetData returned.
            if (component != null)
            {
                // Size is end minus start with no sign check, so corners stored in reverse order
                // give a negative width or height.
                component.Width = component.EndX - component.StartX;
                component.Height = component.EndY - component.StartY;
            }
        }

        /// <summary>
        /// This function is used to open the project and save it again to the latest structure.
        /// </summary>
        /// <returns>Return the state of version up</returns>
        public bool VersionUp()
        {
            bool isSuccess = false;
            FileStream fs = null;

            try
            {
                // The screen is loaded through the virtual LoadScreen, and isSuccess is set by
                // reference.
                LoadScreen(ref isSuccess);
                if (isSuccess)
                {
                    ScreenSerializer screenSerializer = null;
                    // The loaded screen's type string selects the serializer for the current
                    // structure; only "Base Screen" and "Popup Screen" are handled.
                    if (screenComponent.Type == "Base Screen")
                    {
                        screenSerializer = new BaseScreenSerializer(screenComponent);
                    }
                    else if (screenComponent.Type == "Popup Screen")
                    {
                        screenSerializer = new PopupScreenSerializer(screenComponent);
                    }
                    // The new serializer is built from the loaded screen, so its constructor
                    // re-runs the whole serialization walk before SaveScreen writes.
                    isSuccess = screenSerializer.SaveScreen();
                    // If the save fails and a file exists at the screen's path, that file is
                    // deleted.
                    if (!isSuccess && File.Exists(screenComponent.FilePath))
                    {
                        File.Delete(screenComponent.FilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception turns into a false result and is logged through ErrorLogHandler,
                // so callers see failure only through the return value.
                isSuccess = false;
                ErrorLog errorLog = new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception);
                ErrorLogHandler.Instance.AddErrorLog(errorLog);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return isSuccess;
        }

        #endregion methods
    }
}
