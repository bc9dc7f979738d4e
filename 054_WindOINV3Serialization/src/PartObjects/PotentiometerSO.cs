/*
 * Converts a potentiometer or limit-selector group between the model and a fixed binary record. In
 * the model, the group is a GroupComponent whose children are a POTENTIOMETER part and KEYBUTTON
 * switches. SetData breaks the model into layout structs (header, three action ranges, flange,
 * down and up switch pairs, input device) plus layer lists. GetSize adds up their byte lengths,
 * and Write emits them field by field through BinaryWriterEx. Read fills the same structs from a
 * stream in the same order, and GetData(ScreenCountManager) builds a new GroupComponent from them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindLDR.Globals;
using WindOINV3.RepManager;

namespace WindOINV3.Serialization.PartObjects
{
  

 
    /// <summary>
    /// Extends PDContact2SO, from which it takes m_ptLeftTop, the part name and comment, the
    /// trigger manager and the base size, read and write steps. Its own m_HeaderRangeStruct hides a
    /// base member of the same name, which SetPartsLinkData reaches through base.
    /// </summary>
    internal class PotentiometerSO : PDContact2SO
    {
        /// <summary>
        /// Written right after the visible trigger data. SetData sets its size byte from
        /// GetHeaderSize and its part number from the shared potentiometer serial number.
        /// </summary>
        private HEADER_RANGE_STRUCT m_HeaderRangeStruct;
        /// <summary>
        /// Holds the option bits (bit 0 analog, bit 1 no touch sound), the data type code in the
        /// low nibble, the plate colour index, two security groups and the limits. The nibble
        /// decides whether the limits travel as signed or unsigned 32-bit values.
        /// </summary>
        private ACTION_DATA_RANGE1_STRUCT m_ActionDataRange1Struct;
        /// <summary>
        /// SetData stores the flange action box corners from RepresentationManager here, and Write
        /// sends them as four shorts.
        /// </summary>
        private ACTION_DATA_RANGE2_STRUCT m_ActionDataRange2Struct;//Flange Display Range
        /// <summary>
        /// Slider colour index, behaviour display byte and layerFlg, which SetData sets to 1 for a
        /// back-layer group and 0 otherwise.
        /// </summary>
        private ACTION_DATA_RANGE3_STRUCT m_ActionDataRange3Struct;
        /// <summary>
        /// Flange width and height, parts library id and the OFF and ON layer counts. Those counts
        /// decide how many layer entries Write and GetLayerData take from the flange lists.
        /// </summary>
        private FLANGE_DATA_STRUCT m_FlangeDataStruct;
        /// <summary>
        /// Down switch, filled from the first KEYBUTTON child in SetData; its coordinates are
        /// offsets from m_ptLeftTop.
        /// </summary>
        private SWITCH_DATA1_STRUCT m_Down_SwitchData1Struct;
        /// <summary>
        /// SetData leaves both Data2 structs at their constructor values; only Read fills them from
        /// a stream.
        /// </summary>
        private SWITCH_DATA2_STRUCT m_Down_SwitchData2Struct;
        /// <summary>
        /// Up switch, filled from the second KEYBUTTON child in SetData.
        /// </summary>
        private SWITCH_DATA1_STRUCT m_Up_SwitchData1Struct;
        private SWITCH_DATA2_STRUCT m_Up_SwitchData2Struct;
        /// <summary>
        /// Destination device. SetData fills it from the CDC device string, GetData(ReadTableSO)
        /// registers it for reading and writing, and GetData turns it back into a device string.
        /// </summary>
        private DEVICE_STRUCT m_InputDeviceStruct;
        /// <summary>
        /// Counted by GetSize only when GetScreenType reports the library screen type.
        /// </summary>
        private LIB_SCREEN_GROUP_DATA_STRUCT m_LibScreenGroupDataStruct;
        /// <summary>
        /// Flange layer entries. SetFlangeData and ReadFlangeLayerData append to them, while Write
        /// and GetLayerData index them up to the flange counts, so each list must hold at least
        /// that many entries.
        /// </summary>
        private List<LayerDataCDC.LAYERDATA_STRUCT> m_arrOFFLayerDataFlangeStruct;
        /// <summary>
        /// ON flange layers, following the same rule with m_byOnLibraryNo.
        /// </summary>
        private List<LayerDataCDC.LAYERDATA_STRUCT> m_arrONLayerDataFlangeStruct;
        /// <summary>
        /// Switch layer lists for the down and up switches. SetLayerDataForSwitchData or the switch
        /// read methods append to them, and they are indexed by m_OffLibraryNo and m_OnLibraryNo of
        /// the matching Data1 struct.
        /// </summary>
        private List<LayerDataCDC.LAYERDATA_STRUCT> m_arrDown_OFFLayerDataSwitchStruct;
        private List<LayerDataCDC.LAYERDATA_STRUCT> m_arrDown_ONLayerDataSwitchStruct;
        private List<LayerDataCDC.LAYERDATA_STRUCT> m_arrUp_OFFLayerDataSwitchStruct;
        private List<LayerDataCDC.LAYERDATA_STRUCT> m_arrUp_ONLayerDataSwitchStruct;





        //SOM_V4.0 START New Constructor for Model With no Parameters
        public PotentiometerSO(ScreenCountManager screenCountManager)
        {
            // Builds an object without a model. Every struct takes its bool-constructor defaults
            // and all six layer lists start empty, which is the state Read works from since it
            // appends layer entries.
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            // The trigger size and dummy start at 0 here; SetData or Read sets the size later.
            objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition = 0;
            objTriggerConditionManagerSO.m_TriggerInfo.m_nDummy = 0;
            // The bool constructors allocate the dummy byte arrays that Write and Read index and
            // set the non-zero defaults. A default(...) struct would leave those arrays null.
            m_HeaderRangeStruct = new HEADER_RANGE_STRUCT(true);
            m_ActionDataRange1Struct = new ACTION_DATA_RANGE1_STRUCT(true);
            m_ActionDataRange2Struct = new ACTION_DATA_RANGE2_STRUCT(true);
            m_ActionDataRange3Struct = new ACTION_DATA_RANGE3_STRUCT(true);
            m_FlangeDataStruct = new FLANGE_DATA_STRUCT(true);
            m_Down_SwitchData1Struct = new SWITCH_DATA1_STRUCT(true);
            m_Down_SwitchData2Struct = new SWITCH_DATA2_STRUCT(true);
            m_Up_SwitchData1Struct = new SWITCH_DATA1_STRUCT(true);
            m_Up_SwitchData2Struct = new SWITCH_DATA2_STRUCT(true);
            m_InputDeviceStruct = new DEVICE_STRUCT(true);
            m_LibScreenGroupDataStruct = new LIB_SCREEN_GROUP_DATA_STRUCT(true);

            m_arrOFFLayerDataFlangeStruct = new List<LayerDataCDC.LAYERDATA_STRUCT>(); //Len0 Modified
            m_arrONLayerDataFlangeStruct = new List<LayerDataCDC.LAYERDATA_STRUCT>(); //Len0 Modified

            m_arrDown_OFFLayerDataSwitchStruct = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            m_arrDown_ONLayerDataSwitchStruct = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            m_arrUp_OFFLayerDataSwitchStruct = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            m_arrUp_ONLayerDataSwitchStruct = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            // The manager hands out the serial numbers and counters that SetData and GetData
            // consume.
            ScreenCountManager = screenCountManager;
        }
        //SOM_V4.0 END


        //SOM_V4.0 START New Constructor with Model parameters
        public PotentiometerSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false) : base(component)
        {
            // IsPartLibrary gates the part-library backup of device and trigger data, saved in
            // SetData and restored in GetData.
            IsPartLibrary = isPartLib;
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            m_HeaderRangeStruct = new HEADER_RANGE_STRUCT(true);
            m_ActionDataRange1Struct = new ACTION_DATA_RANGE1_STRUCT(true);
            m_ActionDataRange2Struct = new ACTION_DATA_RANGE2_STRUCT(true);
            m_ActionDataRange3Struct = new ACTION_DATA_RANGE3_STRUCT(true);
            m_FlangeDataStruct = new FLANGE_DATA_STRUCT(true);
            m_Down_SwitchData1Struct = new SWITCH_DATA1_STRUCT(true);
            m_Down_SwitchData2Struct = new SWITCH_DATA2_STRUCT(true);
            m_Up_SwitchData1Struct = new SWITCH_DATA1_STRUCT(true);
            m_Up_SwitchData2Struct = new SWITCH_DATA2_STRUCT(true);
            m_InputDeviceStruct = new DEVICE_STRUCT(true);
            m_LibScreenGroupDataStruct = new PotentiometerSO.LIB_SCREEN_GROUP_DATA_STRUCT(true);

            m_arrOFFLayerDataFlangeStruct = new List<LayerDataCDC.LAYERDATA_STRUCT>(); //Len0 Modified
            m_arrONLayerDataFlangeStruct = new List<LayerDataCDC.LAYERDATA_STRUCT>(); //Len0 Modified

            m_arrDown_OFFLayerDataSwitchStruct = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            m_arrDown_ONLayerDataSwitchStruct = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            m_arrUp_OFFLayerDataSwitchStruct = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            m_arrUp_ONLayerDataSwitchStruct = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            ScreenCountManager = screenCountManager;
            // SetData runs last because it writes into the structs and appends to the lists
            // created above; with null lists its Add calls would throw.
            SetData(component);
        }
        //SOM_V4.0 END


        /// <summary>
        /// This function breakdowns the abstract model to CDC.
        /// </summary>
        /// <param name="component">  GroupComponent</param>
        //SOM_V4.0 START SetModelData Function Modified

        public override void SetData(IComponent component)//SetModelData
        {

            // If no child has type POTENTIOMETER, dispcomponent stays null and the member access
            // below throws NullReferenceException. A component that isn't a GroupComponent fails
            // the same way on the first cast.
            IComponent dispcomponent = null;
            foreach (IComponent component2 in (component as GroupComponent).ComponentList)
            {
                // The loop doesn't stop at the first match, so with several POTENTIOMETER children
                // the last one is used.
                if (component2.ComponentType == "POTENTIOMETER")
                    dispcomponent = component2;
            }

            PotentiometerCDC pPotentiometerCDC = ((dispcomponent as PartObjectComponent).partDataCDC as PotentiometerCDC);
            PartDataCDC partDataCDC = (dispcomponent as PartObjectComponent).partDataCDC;
            SetData(ref partDataCDC);

            // Input triggers are set before visible triggers; GetTriggerObjectSize is only read at
            // the end of the method, after both.
            objTriggerConditionManagerSO.SetInputTriggerData(pPotentiometerCDC.TriggerConditionCDC, string.Empty);
            objTriggerConditionManagerSO.SetVisibleTriggerData(pPotentiometerCDC.TriggerConditionCDC);
            // GetHeaderSize only sums field sizes and the name and comment lengths, so it can run
            // before the header values below are assigned.
            m_HeaderRangeStruct.m_byHeaderSize = (byte)GetHeaderSize();
            // The shared serial number is incremented before use, so each SetData on the same
            // manager takes the next number; it is then cast to short.
            m_HeaderRangeStruct.m_nPartNo = (short)++ScreenCountManager.PotentiometerSerialNo;
            m_HeaderRangeStruct.m_nCurrentMode = GetCurrentMode(pPotentiometerCDC.CurrentMode);
            // The complex id comes from the group's own CDC, not from the POTENTIOMETER child's.
            m_HeaderRangeStruct.m_nComplexID = (short)(component as GroupComponent).partDataCDC.OFFImageID;

            SetActionDataRange1StructData(pPotentiometerCDC);
            // GetDeviceInfo parses the destination device string into m_InputDeviceStruct through
            // the ref argument.
            SerializationManager.Default.GetDeviceInfo(pPotentiometerCDC.DestinationDeviceString, ref m_InputDeviceStruct);




            // SetFlangeData appends the flange layer entries that WriteFlangeLayerData later
            // indexes by the flange counts.
            SetFlangeData(pPotentiometerCDC);


            // Rectangle.Right and Bottom are Left+Width and Top+Height, so the second stored
            // corner lies one past the box edge. Each coordinate is cast to short.
            Rectangle rectFlangeActBox = new Rectangle();
            RepresentationManager.Default.OnGetFlangeActBoxRectForComposite(pPotentiometerCDC, ref rectFlangeActBox);
            m_ActionDataRange2Struct.m_nPlatePoint1X = (short)rectFlangeActBox.Left;
            m_ActionDataRange2Struct.m_nPlatePoint1Y = (short)rectFlangeActBox.Top;
            m_ActionDataRange2Struct.m_nPlatePoint2X = (short)rectFlangeActBox.Right;
            m_ActionDataRange2Struct.m_nPlatePoint2Y = (short)rectFlangeActBox.Bottom;


            // The slider RGB colour becomes a palette index; GetData maps it back with
            // QueryRGBFromByteColorVal.
            byte slideColorIndex = 0;
            slideColorIndex = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(pPotentiometerCDC.SliderColor);

            m_ActionDataRange3Struct.m_bySlideColor = slideColorIndex;
            //SOM_v4.0 START
            m_ActionDataRange3Struct.layerFlg = (byte)((component as GroupComponent).LayerOrder == LayerOrderFrontBack.BACK_LAYER ? 1 : 0);
            //SOM_v4.0 END

            SetSwitchData(component, (component as GroupComponent).partDataCDC);


            // Computed last so it covers the trigger data set at the start of the method. It is
            // cast to short for the 2-byte field that Write emits first in the trigger info block.
            objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition = (short)objTriggerConditionManagerSO.GetTriggerObjectSize();
            // Acts only when IsPartLibrary is set and the CDC reports IsPartLibFirstSave as false.
            SetBackupDeviceDataForPartLibrary(partDataCDC);
        }
        //SOM_V4.0 END



        /// <summary>
        /// This function is used to set switch data to switch model.
        /// </summary>
        /// <param name="component">   GroupComponent</param>
        /// <param name="objPotentiometerCDC">  PartDataCDC</param>
        private void SetSwitchData(IComponent component, PartDataCDC objPotentiometerCDC)
        {
            // Setting the current part name and reading it back are two calls, so both run under
            // one lock on RepresentationManager.Default. This stops another thread from changing
            // the name in between. The lookup key is the group's OFF image id.
            Representation rep = null;
            lock (RepresentationManager.Default)
            {
                RepresentationManager.Default.SetPartCurrentName(eEntityType.E_POTENTIOMETER);
                rep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(),
                                                                          (int)((component as GroupComponent).partDataCDC as PartImageCDC).OFFImageID);
            }

            // If no representation is found or it is not a ComplexRepresentation, arepNew_ stays
            // null and the SwitchArray access below throws NullReferenceException.
            ComplexRepresentation arepNew_ = null;
            // SwitchArray[0] pairs with switch index 0 (the first KEYBUTTON child) for the down
            // switch. SwitchArray[1] pairs with index 1 (the second) for the up switch.
            if (rep is ComplexRepresentation)
            {
                arepNew_ = (ComplexRepresentation)rep;
            }


            //Save compo1 Switch Data(Full).
            SetSwitchDataStruct(ref m_Down_SwitchData1Struct, arepNew_.SwitchArray[0], component, 0, ref m_arrDown_OFFLayerDataSwitchStruct, ref m_arrDown_ONLayerDataSwitchStruct);

            //Save compo2 Switch Data(Full).
            SetSwitchDataStruct(ref m_Up_SwitchData1Struct, arepNew_.SwitchArray[1], component, 1, ref m_arrUp_OFFLayerDataSwitchStruct, ref m_arrUp_ONLayerDataSwitchStruct);
        }






        /// <summary>
        /// Fills one switch struct from the KEYBUTTON child whose position among KEYBUTTON children
        /// equals switchIndex, plus the representation switch rmSwitch. If no such child exists,
        /// the points stay (0,0) and an empty PartLabelCDC is used. Points are stored as offsets
        /// from m_ptLeftTop. The layer lists are filled next, and the structure size comes last
        /// because it depends on the layer counts.
        /// </summary>
        private void SetSwitchDataStruct(ref SWITCH_DATA1_STRUCT switchDataStruct, RMSwitch rmSwitch, IComponent component, int switchIndex, ref List<LayerDataCDC.LAYERDATA_STRUCT> offLayerDataList, ref List<LayerDataCDC.LAYERDATA_STRUCT> onLayerDataList)
        {

            //SOM_V4.0 START

            Point pComponentStartPoint = new Point();
            Point pComponentEndPoint = new Point();

            PartLabelCDC tempPartLabel__ = new PartLabelCDC();
            int iKeyButtonIndex = 0;
            // Only KEYBUTTON children advance iKeyButtonIndex. With children POTENTIOMETER,
            // KEYBUTTON, KEYBUTTON and switchIndex 1, the first key raises the index to 1 and the
            // second key matches.
            foreach (IComponent component_ in (component as GroupComponent).ComponentList)
            {
                if (component_.ComponentType == "KEYBUTTON")
                {
                    if (iKeyButtonIndex == switchIndex)
                    {
                        PartObjectComponent pPartObj = (PartObjectComponent)component_;
                        tempPartLabel__ = (PartLabelCDC)pPartObj.partDataCDC;

                        pComponentStartPoint = pPartObj.StartPoint;
                        pComponentEndPoint = pPartObj.EndPoint;

                        break;
                    }
                    iKeyButtonIndex++;
                }
            }
            //SOM_V4.0 END

            switchDataStruct.m_nSwitchPoint1X_xs = (short)(pComponentStartPoint.X - m_ptLeftTop.X);
            switchDataStruct.m_nSwitchPoint1Y_ys = (short)(pComponentStartPoint.Y - m_ptLeftTop.Y);

            // The end point is also relative to m_ptLeftTop. With left-top (100,50), a key from
            // (110,60) to (139,79) stores start (10,10) and end (39,29).
            switchDataStruct.m_nSwitchPoint2X = (short)(pComponentEndPoint.X - m_ptLeftTop.X);
            switchDataStruct.m_nSwitchPoint2Y = (short)(pComponentEndPoint.Y - m_ptLeftTop.Y);

            // The start offset is stored again in the dx/dy pair. GetComponentBoundary and
            // SetSwitchDataToCDC read the dx/dy pair back, and SetBoundingRectForReshape reads X
            // from dx and Y from ys.
            switchDataStruct.m_nSwitchPoint1X_dx = (short)(pComponentStartPoint.X - m_ptLeftTop.X);
            switchDataStruct.m_nSwitchPoint1Y_dy = (short)(pComponentStartPoint.Y - m_ptLeftTop.Y);

            // SwitchCode is parsed as hexadecimal text, so "1A" gives 26. Text that isn't
            // hexadecimal throws FormatException, and values above FF throw OverflowException.
            switchDataStruct.m_bySwitchID = Convert.ToByte(rmSwitch.SwitchCode, 16);
            // Width and height count both edge pixels, so a key from X 110 to X 139 is 30 wide.
            switchDataStruct.m_nWidth = (short)(pComponentEndPoint.X - pComponentStartPoint.X + 1);
            switchDataStruct.m_nHeight = (short)(pComponentEndPoint.Y - pComponentStartPoint.Y + 1);
            // The representation switch's ComponentID is cast to short.
            switchDataStruct.m_nPartsLibraryID = (short)rmSwitch.ComponentID;

            // Layer data is requested for a clone of the label with its EntityType set to
            // E_POTENTIOMETER, rather than for the child's own CDC.
            PartLabelCDC objPartLabelCDC = (PartLabelCDC)tempPartLabel__.Clone();
            objPartLabelCDC.EntityType = eEntityType.E_POTENTIOMETER;

            //Save layer data. 
            SetLayerDataForSwitchData(objPartLabelCDC, ref switchDataStruct, ref offLayerDataList, ref onLayerDataList);

            // Structure size is the fixed Data1 part (32 bytes, as GetSizeofSwitchData1Struct
            // sums) plus the fixed Data2 part (24 bytes). On top of that comes one marshalled
            // LAYERDATA_STRUCT per OFF and ON layer. GetSizeofSwitchData1Struct only measures
            // field types, so passing the down struct gives the same value for the up switch. The
            // total is narrowed to a byte.
            LayerDataCDC.LAYERDATA_STRUCT layerDataSizeinStructSize = new LayerDataCDC.LAYERDATA_STRUCT();

            switchDataStruct.m_byStructureSize = (byte)(GetSizeofSwitchData1Struct(m_Down_SwitchData1Struct) +
                                                        Marshal.SizeOf(layerDataSizeinStructSize) * switchDataStruct.m_OffLibraryNo +
                                                        Marshal.SizeOf(layerDataSizeinStructSize) * switchDataStruct.m_OnLibraryNo +
                                                        GetSizeofSwitchData2Struct(new SWITCH_DATA2_STRUCT()));
        }






        /// <summary>
        /// This function is used to read layer data from the representation.
        /// </summary>
        /// <param name="a_PartLabelCDC">    Reference to PartLabelCDC</param>
        /// <param name="a_SwitchData1Struct">    Reference to SWITCH_DATA1_STRUCT</param>
        private void SetLayerDataForSwitchData(PartLabelCDC a_PartLabelCDC, ref SWITCH_DATA1_STRUCT a_SwitchData1Struct, ref List<LayerDataCDC.LAYERDATA_STRUCT> a_SwitchOffLayerDataStruct, ref List<LayerDataCDC.LAYERDATA_STRUCT> a_SwitchOnLayerDataStruct)
        {
            // Layers are copied only for the standard image. Otherwise the counts keep their
            // earlier values (0 from the constructor) and no layer entries are added.
            if (a_PartLabelCDC.ImageType == eImageType.E_STANDARD_IMAGE)
            {
                // Counts and entries come from the representation manager's layer data for the
                // cloned label.
                LayerDataCDC layerDataCDC = new LayerDataCDC();
                layerDataCDC = RepresentationManager.Default.OnGetLayerdata(a_PartLabelCDC);
                a_SwitchData1Struct.m_OffLibraryNo = layerDataCDC.m_byOffLibraryNo;
                for (int i = 0; i < a_SwitchData1Struct.m_OffLibraryNo; i++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT OFFLayerDataStruct = layerDataCDC.m_OffLayerDataArray[i];
                    // Each OFF entry is added through the LAYERDATA_STRUCT copy constructor.
                    a_SwitchOffLayerDataStruct.Add(new LayerDataCDC.LAYERDATA_STRUCT(OFFLayerDataStruct));
                }

                // The ON count is set from the layer data's OFF library number. The ON list gets
                // that many default LAYERDATA_STRUCT entries, so the switch ON layers carry
                // default values.
                a_SwitchData1Struct.m_OnLibraryNo = layerDataCDC.m_byOffLibraryNo;
                for (int i = 0; i < layerDataCDC.m_byOffLibraryNo; i++)
                {
                    a_SwitchOnLayerDataStruct.Add(new LayerDataCDC.LAYERDATA_STRUCT());
                }
            }
        }







        /// <summary>
        /// The fixed part is 8 bytes: size byte, part id, part number, mode and revision. The 3
        /// bytes of complex id and trailing dummy are not added directly; they are passed as temp
        /// to GetSpecial4nAlignmentPad together with the part name. The comment adds its 4-byte
        /// aligned length.
        /// </summary>
        private int GetHeaderSize()
        {
            int temp = 0;
            temp = Marshal.SizeOf(m_HeaderRangeStruct.m_nComplexID) + Marshal.SizeOf(m_HeaderRangeStruct.m_byDummy1);
            return (int)Marshal.SizeOf(m_HeaderRangeStruct.m_byHeaderSize) +
                    Marshal.SizeOf(m_HeaderRangeStruct.m_byPartID) +
                    Marshal.SizeOf(m_HeaderRangeStruct.m_nPartNo) +
                    Marshal.SizeOf(m_HeaderRangeStruct.m_nCurrentMode) +
                    Marshal.SizeOf(m_HeaderRangeStruct.m_nRevisionNo) +
                    Helper.GetSpecial4nAlignmentPad(m_sPartsName, temp) + Helper.Get4nAlignedTextLength(m_sComment);
        }







        /// <summary>
        /// Sums the fixed layout Write emits for a Data1 block: 1 size byte, 3 dummy, six 2-byte
        /// points, the ID byte, 3 dummy, four shorts and four bytes, 32 in all. The literal 3s
        /// stand for the byte arrays, which Marshal.SizeOf cannot measure. Only field types matter,
        /// so the argument's values don't change the result.
        /// </summary>
        private byte GetSizeofSwitchData1Struct(SWITCH_DATA1_STRUCT SwitchData1Struct)
        {
            return (byte)(Marshal.SizeOf(SwitchData1Struct.m_byStructureSize) +
                    3 +
                    Marshal.SizeOf(SwitchData1Struct.m_nSwitchPoint1X_xs) +
                    Marshal.SizeOf(SwitchData1Struct.m_nSwitchPoint1Y_ys) +
                    Marshal.SizeOf(SwitchData1Struct.m_nSwitchPoint2X) +
                    Marshal.SizeOf(SwitchData1Struct.m_nSwitchPoint2Y) +
                    Marshal.SizeOf(SwitchData1Struct.m_nSwitchPoint1X_dx) +
                    Marshal.SizeOf(SwitchData1Struct.m_nSwitchPoint1Y_dy) +
                    Marshal.SizeOf(SwitchData1Struct.m_bySwitchID) +
                    3 +
                    Marshal.SizeOf(SwitchData1Struct.m_nWidth) +
                    Marshal.SizeOf(SwitchData1Struct.m_nHeight) +
                    Marshal.SizeOf(SwitchData1Struct.m_nPartsLibraryID) +
                    Marshal.SizeOf(SwitchData1Struct.m_nDummy) +
                    Marshal.SizeOf(SwitchData1Struct.m_byKindOfOffLibrary) +
                    Marshal.SizeOf(SwitchData1Struct.m_byKindOfOnLibrary) +
                    Marshal.SizeOf(SwitchData1Struct.m_OffLibraryNo) +
                    Marshal.SizeOf(SwitchData1Struct.m_OnLibraryNo));
        }







        /// <summary>
        /// Matches the Data2 write methods: 1 colour byte, 3 dummy, two shorts, eight bytes, 4
        /// dummy and a 4-byte int, 24 bytes in all. The literals 3 and 4 take the place of the two
        /// byte arrays.
        /// </summary>
        private byte GetSizeofSwitchData2Struct(SWITCH_DATA2_STRUCT SwitchData2Struct)
        {
            return (byte)(Marshal.SizeOf(SwitchData2Struct.m_byOffTextColor) +
                    3 +
                    Marshal.SizeOf(SwitchData2Struct.m_nTextPointX) +
                    Marshal.SizeOf(SwitchData2Struct.m_nTextPointY) +
                    Marshal.SizeOf(SwitchData2Struct.m_byDummy2) +
                    Marshal.SizeOf(SwitchData2Struct.m_byDummy3) +
                    Marshal.SizeOf(SwitchData2Struct.m_byDummy4) +
                    Marshal.SizeOf(SwitchData2Struct.m_bySize) +
                    Marshal.SizeOf(SwitchData2Struct.m_byFontType) +
                    Marshal.SizeOf(SwitchData2Struct.m_byStyle) +
                    Marshal.SizeOf(SwitchData2Struct.m_byHeightMagnify) +
                    Marshal.SizeOf(SwitchData2Struct.m_byWidthMagnify) +
                    4 +
                    Marshal.SizeOf(SwitchData2Struct.m_iTerminate));
        }





        /// <summary>
        /// Derives the flange size by scaling the representation's bounding box to the span stored
        /// in the CDC, then copies the flange layer data and computes the structure size. For
        /// example, CDC points (0,0) to (99,39) give width 99. A representation 50 wide gives
        /// factor 1.98, and a bounding width of 50 then becomes round(99)+1 = 100. A representation
        /// of zero width makes the float factor infinite or NaN.
        /// </summary>
        private void SetFlangeData(PartDataCDC objPotentiometerCDC)
        {
            Rectangle rectOFFOFPotentiometer = new Rectangle();
            Rectangle rectOFFFlangeFOPotentiometer = new Rectangle();
            Rectangle potentioMeterBoundingRect = new Rectangle(); 

            int left = 0, top = 0, right = 0, bottom = 0;
         
            //mechanical area length of Potentiometer
            Representation rep = null;
            lock (RepresentationManager.Default)
            {
                RepresentationManager.Default.SetPartCurrentName(eEntityType.E_POTENTIOMETER);
                rep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), objPotentiometerCDC.OFFImageID);
            }
            // If no representation exists for the OFF image id, rep is null and this call throws
            // NullReferenceException.
            rep.GetBoundingRect(out left, out top, out right, out bottom);
            rectOFFOFPotentiometer = new Rectangle(left, top, right - left, bottom - top);
            rectOFFFlangeFOPotentiometer = new Rectangle(objPotentiometerCDC.ptStart.X,
                                                  objPotentiometerCDC.ptStart.Y,
                                                  objPotentiometerCDC.ptEnd.X - objPotentiometerCDC.ptStart.X,
                                                  objPotentiometerCDC.ptEnd.Y - objPotentiometerCDC.ptStart.Y);


            float XFactorBetOFFOFFlangeAndPotentiometer = (float)(rectOFFFlangeFOPotentiometer.Width) / (float)(rectOFFOFPotentiometer.Width);
            float YFactorBetOFFOFFlangeAndPotentiometer = (float)(rectOFFFlangeFOPotentiometer.Height) / (float)(rectOFFOFPotentiometer.Height);
            rep.GetBoundingRect(out left, out top, out right, out bottom);
            potentioMeterBoundingRect = new Rectangle(left, top, right - left, bottom - top);

            m_FlangeDataStruct.m_nWidth = (short)(Helper.MathRound(potentioMeterBoundingRect.Width * XFactorBetOFFOFFlangeAndPotentiometer) + 1);
            m_FlangeDataStruct.m_nHeight = (short)(Helper.MathRound(potentioMeterBoundingRect.Height * YFactorBetOFFOFFlangeAndPotentiometer) + 1);


            // The cast to PartLabelCDC throws InvalidCastException if the CDC is not one. The
            // returned counts decide how many OFF and ON entries are appended to the flange lists.
            LayerDataCDC layerDataCDC = new LayerDataCDC();
            layerDataCDC = RepresentationManager.Default.OnGetLayerdata((PartLabelCDC)objPotentiometerCDC);
            m_FlangeDataStruct.m_nPartsLibraryID = layerDataCDC.m_nPartLibraryID;
            m_FlangeDataStruct.m_byOffLibraryNo = layerDataCDC.m_byOffLibraryNo;
            m_FlangeDataStruct.m_byOnLibraryNo = layerDataCDC.m_byOnLibraryNo;
            // The loops run to the counts the layer data reports, so its arrays must hold at least
            // that many entries.
            for (int i = 0; i < layerDataCDC.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT OFFLayerDataStruct = layerDataCDC.m_OffLayerDataArray[i];
                m_arrOFFLayerDataFlangeStruct.Add(OFFLayerDataStruct);
            }

            for (int i = 0; i < layerDataCDC.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT ONLayerDataStruct = layerDataCDC.m_OnLayerDataArray[i];
                m_arrONLayerDataFlangeStruct.Add(ONLayerDataStruct);
            }

            LayerDataCDC.LAYERDATA_STRUCT layerDataSizeinStructSize = new LayerDataCDC.LAYERDATA_STRUCT();
            // Structure size is the 16-byte fixed flange block plus one marshalled layer entry per
            // OFF and per ON layer, narrowed to a byte.
            m_FlangeDataStruct.m_byStructureSize = (byte)(GetSizeofFlangeDataStruct() + m_FlangeDataStruct.m_byOffLibraryNo * Marshal.SizeOf(layerDataSizeinStructSize) + m_FlangeDataStruct.m_byOnLibraryNo * Marshal.SizeOf(layerDataSizeinStructSize));
        }






        /// <summary>
        /// 16 bytes in the order WriteFlangeDataStruct uses; the literal 3 stands for m_byArrDummy.
        /// </summary>
        private byte GetSizeofFlangeDataStruct()
        {
            return (byte)(Marshal.SizeOf(m_FlangeDataStruct.m_byStructureSize) +
                    3 +
                    Marshal.SizeOf(m_FlangeDataStruct.m_nWidth) +
                    Marshal.SizeOf(m_FlangeDataStruct.m_nHeight) +
                    Marshal.SizeOf(m_FlangeDataStruct.m_nPartsLibraryID) +
                    Marshal.SizeOf(m_FlangeDataStruct.m_nDummy) +
                    Marshal.SizeOf(m_FlangeDataStruct.m_byKindOfOffLibrary) +
                    Marshal.SizeOf(m_FlangeDataStruct.m_byKindOfOnLibrary) +
                    Marshal.SizeOf(m_FlangeDataStruct.m_byOffLibraryNo) +
                    Marshal.SizeOf(m_FlangeDataStruct.m_byOnLibraryNo));
        }







        private void SetActionDataRange1StructData(PotentiometerCDC objPotentiometerCDC)
        {
            // Bit 0 of m_byOption is set for an analog potentiometer and cleared for a limit
            // selector. Write and Read use the same bit to order the two switch blocks.
            bool IsAnalogPotentiometer = objPotentiometerCDC.VolumeType == eVolumeType.ANALOG_POTENTIOMETER;
            //Potentiometer/Limit Selector.
            BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byOption, 0, IsAnalogPotentiometer);
            //No Touch Sound
            if (objPotentiometerCDC.NoTouchSound == eCheckState.E_CHECKED)
                BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byOption, 1, true);
            else
                BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byOption, 1, false);


            // Bits are only set or cleared here, never reset as a whole, so the result depends on
            // the starting value of m_byDataType; the constructor starts it at 0. From 0, UBIN16
            // gives 0x02, BCD4 0x03, UBIN32 0x0a, BCD8 0x0b, BIN16 0x01 and BIN32 0x09.
            // GetDataType maps these same values back.
            switch (objPotentiometerCDC.DataType)
            {
                // A DataType outside these six cases leaves m_byDataType unchanged.
                case eDataType.E_DT_BIN16_PLUS:
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 0, false);//D0
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 1, true);//D1
                    break;

                case eDataType.E_DT_BCD4:
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 0, true);//D0
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 1, true);//D1
                    break;

                case eDataType.E_DT_BIN32_PLUS:
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 0, false);//D0
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 1, true);//D1
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 3, true);//D3
                    break;

                case eDataType.E_DT_BCD8:
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 0, true);//D0
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 1, true);//D1
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 3, true);//D3
                    break;

                case eDataType.E_DT_BIN16_PLUSMINUS:
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 0, true);//D0
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 1, false);//D1
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 2, false);//D2
                    break;

                case eDataType.E_DT_BIN32_PLUSMINUS:
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 0, true);//D0
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 1, false);//D1
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 2, false);//D2
                    BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byDataType, 3, true);//D3
                    break;
            }

            // The plate RGB colour becomes a palette index, which GetData reads back with
            // QueryRGBFromByteColorVal.
            byte pColorIndex = 0;
            pColorIndex = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(objPotentiometerCDC.PlateColor);

            m_ActionDataRange1Struct.m_byPlateColor = pColorIndex;
            m_ActionDataRange1Struct.passwordDisplay = (ushort)Helper.GetSecurityGroup(objPotentiometerCDC.DisplaySecurity, 0);
            m_ActionDataRange1Struct.passwordInput = (ushort)Helper.GetSecurityGroup(objPotentiometerCDC.InputSecurity, 0);
            // Limits are widened to long so that both signed and unsigned 32-bit ranges fit; Write
            // keeps only 4 bytes of each.
            m_ActionDataRange1Struct.m_uMaximum = Convert.ToInt64(objPotentiometerCDC.DataTypeMaxValue);
            m_ActionDataRange1Struct.m_uMinimum = Convert.ToInt64(objPotentiometerCDC.DataTypeMinValue);
        }






        /// <summary>
        /// 16 bytes: four bytes, two 2-byte security groups and two 4-byte limits. The limits are
        /// counted as literal 4s because their fields are long while Write emits only 4 bytes each.
        /// </summary>
        private byte GetSizeofActionDataRange1Struct()
        {
            return (byte)(Marshal.SizeOf(m_ActionDataRange1Struct.m_byOption) +
                    Marshal.SizeOf(m_ActionDataRange1Struct.m_byDataType) +
                    Marshal.SizeOf(m_ActionDataRange1Struct.m_byPlateColor) +
                    Marshal.SizeOf(m_ActionDataRange1Struct.dummy1) +
                    Marshal.SizeOf(m_ActionDataRange1Struct.passwordDisplay) +
                    Marshal.SizeOf(m_ActionDataRange1Struct.passwordInput) +
                    4 +
                    4);
        }






        /// <summary>
        /// Recomputes the current mode, complex id and header size from a CDC. The size is the
        /// 11-byte fixed header plus the part name bytes, alignment padding and the 4-byte aligned
        /// comment.
        /// </summary>
        private void SetHeaderRangeStruct(PotentiometerCDC objPotentiometerCDC)
        {
            m_HeaderRangeStruct.m_nCurrentMode = GetCurrentMode(objPotentiometerCDC.CurrentMode);
            int temp_length = Helper.GetByteCount(m_sPartsName);
            // Pads the name plus the 3 bytes of complex id and dummy to a multiple of 4, always
            // adding 1 to 4 bytes. A 5-byte name gives (5+3)%4 = 0 and so 4 bytes of padding; a
            // 6-byte name gives 3.
            int extra_align = 4 - ((temp_length + Marshal.SizeOf(m_HeaderRangeStruct.m_nComplexID) + Marshal.SizeOf(m_HeaderRangeStruct.m_byDummy1)) % 4);


            m_HeaderRangeStruct.m_nComplexID = (short)objPotentiometerCDC.OFFImageID;
            m_HeaderRangeStruct.m_byHeaderSize = (byte)(GetSizeofHeaderRangeStruct() + temp_length + extra_align + Helper.Get4nAlignedTextLength(m_sComment));


        }






        /// <summary>
        /// 11 bytes, matching WriteHeaderRangeStruct; the final literal 1 is the m_byDummy1 byte.
        /// </summary>
        private byte GetSizeofHeaderRangeStruct()
        {
            return (byte)(Marshal.SizeOf(m_HeaderRangeStruct.m_byHeaderSize) +
                    Marshal.SizeOf(m_HeaderRangeStruct.m_byPartID) +
                    Marshal.SizeOf(m_HeaderRangeStruct.m_nPartNo) +//2
                    Marshal.SizeOf(m_HeaderRangeStruct.m_nCurrentMode) +//2
                    Marshal.SizeOf(m_HeaderRangeStruct.m_nRevisionNo) +//2
                    Marshal.SizeOf(m_HeaderRangeStruct.m_nComplexID) +//2
                    1);//1
        }







        /// <summary>
        /// Four shorts, 8 bytes in the order WriteActionDataRange2Struct uses.
        /// </summary>
        private byte GetSizeofActionDataRange2Struct()
        {
            return (byte)(Marshal.SizeOf(m_ActionDataRange2Struct.m_nPlatePoint1X) +
                    Marshal.SizeOf(m_ActionDataRange2Struct.m_nPlatePoint1Y) +
                    Marshal.SizeOf(m_ActionDataRange2Struct.m_nPlatePoint2X) +
                    Marshal.SizeOf(m_ActionDataRange2Struct.m_nPlatePoint2Y));
        }






        /// <summary>
        /// 4 bytes; the literal 1s sit where m_byDummy1 and layerFlg fall in
        /// WriteActionDataRange3Struct.
        /// </summary>
        private byte GetSizeofActionDataRange3Struct()
        {
            return (byte)(Marshal.SizeOf(m_ActionDataRange3Struct.m_bySlideColor) + 1 +
                    Marshal.SizeOf(m_ActionDataRange3Struct.m_byBehaviorDisplay) + 1);
        }





        /// <summary>
        /// Builds a new GroupComponent from the struct fields and layer lists, with points from
        /// GetComponentBoundary. The POTENTIOMETER child's CDC receives mode, name, option bits,
        /// data type, colours, limits and device. Flange, switch and trigger data are added next.
        /// Finally, the group takes its group number and name from the manager. Flange points enter
        /// StartPointList and EndPointList before the two switches.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)////GetModelData
        {
            Rectangle rectComponentBoundary = GetComponentBoundary();
            Point pStartPoint = rectComponentBoundary.Location;
            // The end point is inclusive, so a boundary at X 90 that is 80 wide ends at X 169.
            Point pEndPoint = new Point((pStartPoint.X + rectComponentBoundary.Width - 1), (pStartPoint.Y + rectComponentBoundary.Height - 1));
           
            IComponent gComponent;
            PartDataCDC partDataCDC;
            PotentiometerCDC objPotentiometerCDC;		//CDC object and temporary object of CDC

            //SOM_v4.0 START
            ScreenCountManager = screenCountManager;
            // The counter is incremented before use and serves as both ids in the constructor.
            // EntityID is replaced by the group number at the end.
            EntityId = ++ScreenCountManager.PotentiometerCounter;
            gComponent = new GroupComponent(EntityId, EntityId, -2, pStartPoint, pEndPoint, "POTENTIOMETER", eEntityType.E_POTENTIOMETER); // EntityID
            partDataCDC = ((gComponent as GroupComponent).partDataCDC as PartDataCDC);
            objPotentiometerCDC = new PotentiometerCDC();
            // If no child is of type POTENTIOMETER, the fresh PotentiometerCDC created above is
            // filled instead.
            var groupComponentList = (gComponent as GroupComponent).ComponentList;
            foreach (IComponent component in groupComponentList)
            {
                if (component.ComponentType == "POTENTIOMETER")
                {
                    objPotentiometerCDC = (component as PartObjectComponent).partDataCDC as PotentiometerCDC;
                    break;
                }
            }

            // Restores backed-up device and trigger data into the CDC, only for part-library
            // objects.
            GetBackupDeviceDataForPartLibrary(objPotentiometerCDC);

            GetData(ref partDataCDC);
            (partDataCDC as ScreenEntityCDC).EntityType = eEntityType.E_POTENTIOMETER;
            (objPotentiometerCDC as ScreenEntityCDC).EntityType = eEntityType.E_POTENTIOMETER;

            objPotentiometerCDC.Comment = m_sComment;
            // Converts the stored mode back with the GetCurrentMode overload that takes the short.
            objPotentiometerCDC.CurrentMode = GetCurrentMode(m_HeaderRangeStruct.m_nCurrentMode);
            ((gComponent as GroupComponent).partDataCDC as PartImageCDC).OFFImageID = (ushort)m_HeaderRangeStruct.m_nComplexID;
            objPotentiometerCDC.ptStart = m_ptLeftTop;
            // The image type is always set to standard here.
            objPotentiometerCDC.ImageType = eImageType.E_STANDARD_IMAGE;
            objPotentiometerCDC.PartName = m_sPartsName;
            // A set bit 0 maps to ANALOG_POTENTIOMETER and a clear one to LIMIT_SELECTOR, the
            // reverse of SetActionDataRange1StructData.
            bool IsAnalogPotentiometer = BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.m_byOption, 0);
            objPotentiometerCDC.VolumeType = (IsAnalogPotentiometer == true) ? eVolumeType.ANALOG_POTENTIOMETER : eVolumeType.LIMIT_SELECTOR;
            if (BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.m_byOption, 1) == true)
            {
                objPotentiometerCDC.NoTouchSound = eCheckState.E_CHECKED;
            }
            else
            {
                objPotentiometerCDC.NoTouchSound = eCheckState.E_UNCHECKED;
            }
            // DataType stays unchanged when the low nibble is not one of the six known codes.
            GetDataType(objPotentiometerCDC);
            objPotentiometerCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(m_ActionDataRange1Struct.m_byPlateColor);
            (gComponent as GroupComponent).partDataCDC.PlateColor = objPotentiometerCDC.PlateColor;

            //07/01-15:00
            foreach (IComponent component in groupComponentList)
            {
                (component as PartObjectComponent).partDataCDC.DisplaySecurity = Helper.GetSecurityGroup(m_ActionDataRange1Struct.passwordDisplay, 65535);
                (component as PartObjectComponent).partDataCDC.InputSecurity = Helper.GetSecurityGroup(m_ActionDataRange1Struct.passwordInput, 65535);
            }

            // Limits are copied back as longs. For the 0x0a code, ReadActionDataRange1Struct read
            // them unsigned, so 3000000000 stays positive.
            objPotentiometerCDC.DataTypeMaxValue = m_ActionDataRange1Struct.m_uMaximum;
            objPotentiometerCDC.DataTypeMinValue = m_ActionDataRange1Struct.m_uMinimum;
            RegisteredDeviceCDC pDeviceId = new RegisteredDeviceCDC();
            pDeviceId.Address = (ulong)m_InputDeviceStruct.Address;
            pDeviceId.Bit = (short)m_InputDeviceStruct.Bit;
            pDeviceId.DeviceID = m_InputDeviceStruct.DeviceID;
            pDeviceId.PortNo = m_InputDeviceStruct.PortNo;
            // The destination device string is rebuilt straight from m_InputDeviceStruct with the
            // "WORD_RW" tag.
            objPotentiometerCDC.DestinationDeviceString = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_InputDeviceStruct, "WORD_RW");

            //START 07/01-15:00
            (gComponent as GroupComponent).StartPointList = new List<Point>();
            (gComponent as GroupComponent).EndPointList = new List<Point>();
            // GetFlangeData adds the flange points to the lists just created, so those lists must
            // exist first. GetSwitchData later adds the down and then the up switch, giving the
            // order flange, down, up.
            GetFlangeData(objPotentiometerCDC, groupComponentList, gComponent);

            // The slider colour index is converted back to RGB.
            objPotentiometerCDC.SliderColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(m_ActionDataRange3Struct.m_bySlideColor);
            (gComponent as GroupComponent).LayerOrder = m_ActionDataRange3Struct.layerFlg == 1 ? LayerOrderFrontBack.BACK_LAYER : LayerOrderFrontBack.FRONT_LAYER;
            // Every child takes the group's layer order: a layerFlg of 1 means back, and any other
            // value means front.
            foreach (IComponent component in (gComponent as GroupComponent).ComponentList)
            {
                component.LayerOrder = (gComponent as GroupComponent).LayerOrder;
            }

            // GetSwitchData reads children by position at indexes 1 and 2, so the group needs at
            // least three children.
            GetSwitchData((gComponent as GroupComponent).partDataCDC, groupComponentList, gComponent);

            // Trigger data is restored into the POTENTIOMETER CDC's TriggerConditionCDC.
            objTriggerConditionManagerSO.GetInputTriggerData(objPotentiometerCDC.TriggerConditionCDC, string.Empty);
            objTriggerConditionManagerSO.GetVisibleTriggerData(objPotentiometerCDC.TriggerConditionCDC);

            (gComponent as GroupComponent).SetSelectionRectangle();
            // The counter-based id is replaced with the manager's next group number, and the name
            // comes from the same manager.
            gComponent.EntityID = screenCountManager.FirstOrNextGroupNumber;
            gComponent.Name = screenCountManager.GetFirstOrNextGroupName();
            return gComponent;
        }




        /// <summary>
        /// Returns the box that covers the flange and both switches, with every point made absolute
        /// from m_ptLeftTop. endX and endY track the smallest coordinates, and startX and startY
        /// the largest. For example, take left-top (100,50), a 60x40 flange, a down switch at
        /// (-10,0)-(-1,39) and an up switch at (60,0)-(69,39). X then runs from 90 to 169 and Y
        /// from 50 to 89, so the box is (90,50) sized 80x40.
        /// </summary>
        private Rectangle GetComponentBoundary()
        {
            List<Point> componentPointList = new List<Point>();

            //--------- Start Point of Potentiometer/Limit Selector.
            Point pStartPoint = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);

            //--------- End Point of Potentiometer/Limit Selector.
            Point pEndPoint = new Point(pStartPoint.X + m_FlangeDataStruct.m_nWidth - 1, pStartPoint.Y + m_FlangeDataStruct.m_nHeight - 1);
            componentPointList.Add(pStartPoint);
            componentPointList.Add(pEndPoint);

            //--------- First-Down Switch
            componentPointList.Add(new Point(m_Down_SwitchData1Struct.m_nSwitchPoint1X_dx + pStartPoint.X, m_Down_SwitchData1Struct.m_nSwitchPoint1Y_dy + pStartPoint.Y));
            componentPointList.Add(new Point(m_Down_SwitchData1Struct.m_nSwitchPoint2X + pStartPoint.X, m_Down_SwitchData1Struct.m_nSwitchPoint2Y + pStartPoint.Y));

            //--------- Second-Up Switch
            componentPointList.Add(new Point(m_Up_SwitchData1Struct.m_nSwitchPoint1X_dx + pStartPoint.X, m_Up_SwitchData1Struct.m_nSwitchPoint1Y_dy + pStartPoint.Y));
            componentPointList.Add(new Point(m_Up_SwitchData1Struct.m_nSwitchPoint2X + pStartPoint.X, m_Up_SwitchData1Struct.m_nSwitchPoint2Y + pStartPoint.Y));


            int startX = pStartPoint.X;
            int startY = pStartPoint.Y;
            int endX = pStartPoint.X;
            int endY = pStartPoint.Y;
            // Both bounds start at the top-left point, so the else-if never skips an update: a
            // point below the minimum cannot also exceed the maximum.
            foreach (Point point in componentPointList)
            {
                if (point.X < endX)
                    endX = point.X;
                else if (point.X > startX)
                    startX = point.X;

                if (point.Y < endY)
                    endY = point.Y;
                else if (point.Y > startY)
                    startY = point.Y;
            }

            // Size counts both edge pixels, hence the +1.
            Size componentBoundarySize = new Size(startX - endX + 1, startY - endY + 1);
            Rectangle componentBoundaryRect = new Rectangle(new Point(endX, endY), componentBoundarySize);
            return componentBoundaryRect;
        }





        /// <summary>
        /// Registers the input device for reading and writing with one or two registers, depending
        /// on the data type. It then adds the devices of both trigger sets.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            int typesize = 0;
            // Low nibbles 1, 2 and 3 are BIN16_PLUSMINUS, BIN16_PLUS and BCD4 according to
            // GetDataType, and they take one register. Every other value, including 0 and the
            // codes 9 to 11, takes two.
            typesize = (byte)(m_ActionDataRange1Struct.m_byDataType & 0x0f);//first 4 bits will be data type
            uint nrRegisters;

            //When bit no 2 or 4 and also 1 bit has on or off .Write only 1 word unit.
            if (typesize == 1 || typesize == 2 || typesize == 3)
            {
                nrRegisters = 1;
            }
            else
            {
                //When bit no 2 or 4 and also 1 bit has on or off .Write only Double word unit.
                nrRegisters = 2;
            }
            AddDeviceToReadTable(m_InputDeviceStruct, readTableSO, true, nrRegisters);
            AddDeviceToWriteTable(m_InputDeviceStruct, readTableSO, nrRegisters);
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
            objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable(readTableSO);
        }



        #region Set Model Data

        /// <summary>
        /// Applies the switch structs to the group's children by position: child 1 gets the down
        /// switch and child 2 the up switch. After the second call, objPartLabelCDC is the up
        /// switch label. Its OFF colours become the ON colours of the group's CDC and of child 0's
        /// CDC. Fewer than three children throw ArgumentOutOfRangeException.
        /// </summary>
        private void GetSwitchData(PartDataCDC potentiometerCDC, List<IComponent> componentList, IComponent groupComponent)
        {
            PartLabelCDC objPartLabelCDC = null;
            objPartLabelCDC = (componentList[1] as PartObjectComponent).partDataCDC as PartLabelCDC;
            SetSwitchDataToCDC(objPartLabelCDC, componentList[1], m_Down_SwitchData1Struct, m_arrDown_OFFLayerDataSwitchStruct, m_arrDown_ONLayerDataSwitchStruct, groupComponent);

            objPartLabelCDC = (componentList[2] as PartObjectComponent).partDataCDC as PartLabelCDC;
            SetSwitchDataToCDC(objPartLabelCDC, componentList[2], m_Up_SwitchData1Struct, m_arrUp_OFFLayerDataSwitchStruct, m_arrUp_ONLayerDataSwitchStruct, groupComponent);
            //ON state patterns
            potentiometerCDC.OnOrSwitchBackColor = objPartLabelCDC.OffOrFlangeBackColor;
            potentiometerCDC.OnOrSwitchForeColor = objPartLabelCDC.OffOrFlangeForeColor;
            potentiometerCDC.OnOrSwitchPattern = objPartLabelCDC.OffOrFlangePattern;
            ((componentList[0] as PartObjectComponent).partDataCDC as PartImageCDC).OnOrSwitchBackColor = potentiometerCDC.OnOrSwitchBackColor;//SOM_V4.0
            ((componentList[0] as PartObjectComponent).partDataCDC as PartImageCDC).OnOrSwitchForeColor = potentiometerCDC.OnOrSwitchForeColor;
            ((componentList[0] as PartObjectComponent).partDataCDC as PartImageCDC).OnOrSwitchPattern = potentiometerCDC.OnOrSwitchPattern;
        }




        /// <summary>
        /// Turns one switch struct back into absolute points on the label and the component and
        /// appends them to the group's point lists. It then restores the label's colours from the
        /// switch layer entries.
        /// </summary>
        private void SetSwitchDataToCDC(PartLabelCDC objPartLabelCDC, IComponent component, SWITCH_DATA1_STRUCT switchDataStruct, List<LayerDataCDC.LAYERDATA_STRUCT> SwitchOffLayerDatavectStruct, List<LayerDataCDC.LAYERDATA_STRUCT> SwitchOnLayerDatavectStruct, IComponent groupComponent)
        {
            objPartLabelCDC.ptStart = new Point(switchDataStruct.m_nSwitchPoint1X_dx + m_ptLeftTop.X, switchDataStruct.m_nSwitchPoint1Y_dy + m_ptLeftTop.Y);
            component.StartPoint = objPartLabelCDC.ptStart;
            (groupComponent as GroupComponent).StartPointList.Add(objPartLabelCDC.ptStart);

            objPartLabelCDC.ptEnd = new Point(switchDataStruct.m_nSwitchPoint2X + m_ptLeftTop.X, switchDataStruct.m_nSwitchPoint2Y + m_ptLeftTop.Y);
            component.EndPoint = objPartLabelCDC.ptEnd;
            (groupComponent as GroupComponent).EndPointList.Add(objPartLabelCDC.ptEnd);

            // The label carries E_POTENTIOMETER only while the layer colours are applied, and it
            // leaves as ENT_2PB.
            objPartLabelCDC.EntityType = eEntityType.E_POTENTIOMETER;

            //Layer Data
            GetLayerDataForSwitchData(ref objPartLabelCDC, switchDataStruct, SwitchOffLayerDatavectStruct, SwitchOnLayerDatavectStruct);

            objPartLabelCDC.EntityType = eEntityType.ENT_2PB;
        }

        /// <summary>
        /// Does nothing when the OFF library kind is 3; the constructor default is 1. Otherwise it
        /// rebuilds a LayerDataCDC from the struct counts, copying each entry's background,
        /// foreground and pattern but not the dummy. RepresentationManager then sets the label's
        /// OFF colours, which are copied to the ON colours. Lists shorter than the counts throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void GetLayerDataForSwitchData(ref PartLabelCDC objPartLabelCDC, SWITCH_DATA1_STRUCT switchDataStruct, List<LayerDataCDC.LAYERDATA_STRUCT> SwitchOffLayerDatavectStruct, List<LayerDataCDC.LAYERDATA_STRUCT> SwitchOnLayerDatavectStruct)
        {

            if (switchDataStruct.m_byKindOfOffLibrary != 3)
            {
                LayerDataCDC layerDataCDC = new LayerDataCDC();
                layerDataCDC.m_byOffLibraryNo = switchDataStruct.m_OffLibraryNo;
                layerDataCDC.m_byOnLibraryNo = switchDataStruct.m_OnLibraryNo;
                layerDataCDC.m_nPartLibraryID = switchDataStruct.m_nPartsLibraryID;
                layerDataCDC.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();

                for (int i = 0; i < layerDataCDC.m_byOffLibraryNo; i++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT OffLayerDatat = new LayerDataCDC.LAYERDATA_STRUCT();
                    OffLayerDatat.m_byBgColor = SwitchOffLayerDatavectStruct[i].m_byBgColor;
                    OffLayerDatat.m_byFgColor = SwitchOffLayerDatavectStruct[i].m_byFgColor;
                    OffLayerDatat.m_byPattern = SwitchOffLayerDatavectStruct[i].m_byPattern;
                    layerDataCDC.m_OffLayerDataArray.Add(OffLayerDatat);
                }


                layerDataCDC.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();

                //since on libraries are calculated accordingly
                for (int i = 0; i < layerDataCDC.m_byOnLibraryNo; i++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT OnLayerDatat = new LayerDataCDC.LAYERDATA_STRUCT();
                    OnLayerDatat.m_byBgColor = SwitchOnLayerDatavectStruct[i].m_byBgColor;
                    OnLayerDatat.m_byFgColor = SwitchOnLayerDatavectStruct[i].m_byFgColor;
                    OnLayerDatat.m_byPattern = SwitchOnLayerDatavectStruct[i].m_byPattern;
                    layerDataCDC.m_OnLayerDataArray.Add(OnLayerDatat);
                }

                //For component it will assign BGcolor, fgcolor and pattern i.e. fgcolor true in LAYERDATA_STRUCT is BGcolor.
                RepresentationManager.Default.OnSetColorsFromLayerdata(layerDataCDC, ref objPartLabelCDC);
                //ON state patterns
                objPartLabelCDC.OnOrSwitchBackColor = objPartLabelCDC.OffOrFlangeBackColor;
                objPartLabelCDC.OnOrSwitchForeColor = objPartLabelCDC.OffOrFlangeForeColor;
                objPartLabelCDC.OnOrSwitchPattern = objPartLabelCDC.OffOrFlangePattern;
            }
        }

        /// <summary>
        /// Sets the flange points from m_ptLeftTop and the flange size, and both image ids from the
        /// parts library id. It then sets the flange colours, which are copied onto the group's own
        /// CDC.
        /// </summary>
        private void GetFlangeData(PotentiometerCDC potentiometerCDC, List<IComponent> componentList, IComponent groupComponent)
        {
            //============= Start Point==================
            potentiometerCDC.ptStart = m_ptLeftTop;
            componentList[0].StartPoint = potentiometerCDC.ptStart;
            (groupComponent as GroupComponent).StartPointList.Add(potentiometerCDC.ptStart);
            //==============End Point ==================
            potentiometerCDC.ptEnd = new Point(potentiometerCDC.ptStart.X + m_FlangeDataStruct.m_nWidth - 1, potentiometerCDC.ptStart.Y + m_FlangeDataStruct.m_nHeight - 1);
            // The end is inclusive, so a 100x40 flange at (10,20) ends at (109,59).
            componentList[0].EndPoint = potentiometerCDC.ptEnd;
            (groupComponent as GroupComponent).EndPointList.Add(potentiometerCDC.ptEnd);

            //---------------Potebtiometer ID and FLANGE ID---------------
            potentiometerCDC.OFFImageID = (ushort)m_FlangeDataStruct.m_nPartsLibraryID;
            // The ON image id takes the same parts library id as the OFF id set just above.
            potentiometerCDC.ONImageID = (ushort)m_FlangeDataStruct.m_nPartsLibraryID;

            // GetLayerData sets the flange colours on this CDC before they are copied to the
            // group.
            GetLayerData(potentiometerCDC);
            (((groupComponent as GroupComponent).partDataCDC) as PartImageCDC).OffOrFlangeBackColor = potentiometerCDC.OffOrFlangeBackColor;
            (((groupComponent as GroupComponent).partDataCDC) as PartImageCDC).OffOrFlangeForeColor = potentiometerCDC.OffOrFlangeForeColor;
            (((groupComponent as GroupComponent).partDataCDC) as PartImageCDC).OffOrFlangePattern = potentiometerCDC.OffOrFlangePattern;
        }

        //Reads FlangeLayerData
        private void GetLayerData(PartLabelCDC potentiometerCDC)
        {
            // Rebuilds flange layer data from the flange counts and lists; only background,
            // foreground and pattern are copied into each entry.
            LayerDataCDC layerDataCDC = new LayerDataCDC();
            layerDataCDC.m_byOffLibraryNo = m_FlangeDataStruct.m_byOffLibraryNo;
            layerDataCDC.m_byOnLibraryNo = m_FlangeDataStruct.m_byOnLibraryNo;
            layerDataCDC.m_nPartLibraryID = m_FlangeDataStruct.m_nPartsLibraryID;
            layerDataCDC.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();

            for (int i = 0; i < layerDataCDC.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT OffLayerDatat = new LayerDataCDC.LAYERDATA_STRUCT();
                OffLayerDatat.m_byBgColor = m_arrOFFLayerDataFlangeStruct[i].m_byBgColor;
                OffLayerDatat.m_byFgColor = m_arrOFFLayerDataFlangeStruct[i].m_byFgColor;
                OffLayerDatat.m_byPattern = m_arrOFFLayerDataFlangeStruct[i].m_byPattern;
                layerDataCDC.m_OffLayerDataArray.Add(OffLayerDatat);
            }

            layerDataCDC.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int i = 0; i < layerDataCDC.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT OnLayerDatat = new LayerDataCDC.LAYERDATA_STRUCT();
                OnLayerDatat.m_byBgColor = m_arrONLayerDataFlangeStruct[i].m_byBgColor;
                OnLayerDatat.m_byFgColor = m_arrONLayerDataFlangeStruct[i].m_byFgColor;
                OnLayerDatat.m_byPattern = m_arrONLayerDataFlangeStruct[i].m_byPattern;
                layerDataCDC.m_OnLayerDataArray.Add(OnLayerDatat);
            }

            // If OnSetColorsFromLayerdata replaced the reference, only this method's parameter
            // would change. GetFlangeData reads the colours through its own reference to the same
            // object.
            RepresentationManager.Default.OnSetColorsFromLayerdata(layerDataCDC, ref potentiometerCDC);
        }





        /// <summary>
        /// Maps the low nibble of m_byDataType back to eDataType, the reverse of
        /// SetActionDataRange1StructData; the high nibble is ignored.
        /// </summary>
        private void GetDataType(PotentiometerCDC potentiometerCDC)
        {
            switch (m_ActionDataRange1Struct.m_byDataType & 0x0f)
            {
                case 0x01: potentiometerCDC.DataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;

                case 0x02: potentiometerCDC.DataType = eDataType.E_DT_BIN16_PLUS;
                    break;

                case 0x03: potentiometerCDC.DataType = eDataType.E_DT_BCD4;
                    break;

                case 0x09: potentiometerCDC.DataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;

                case 0x0a: potentiometerCDC.DataType = eDataType.E_DT_BIN32_PLUS;
                    break;

                case 0x0b: potentiometerCDC.DataType = eDataType.E_DT_BCD8;
                    break;

                // Codes 4 to 8 are listed but leave DataType unchanged, as do 0 and 12 to 15,
                // which have no case.
                case 0x04:
                case 0x05:
                case 0x06:
                case 0x07:
                case 0x08:
                    break;
            }
        }


        /// <summary>
        /// Computes start and end points covering the flange and switches and stores them on the
        /// given CDC. startPoint begins at m_ptLeftTop and can only move up or left. endPoint
        /// begins at (0,0) and can only grow, so its coordinates never go below 0. Switch X uses
        /// the dx offset and Y the ys offset.
        /// </summary>
        public void SetBoundingRectForReshape(ref PotentiometerCDC potentiometerCDC)
        {

            Point startPoint = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            //--------- for finding Bottom Right point of Potentiometer
            Point endPoint = new Point();
            // For example, left-top (100,50) and a flange 60 wide give end X 159; a down switch
            // offset of -10 then moves start X to 90.
            if (m_ptLeftTop.X + m_FlangeDataStruct.m_nWidth - 1 > endPoint.X)
                endPoint.X = m_ptLeftTop.X + m_FlangeDataStruct.m_nWidth - 1;
            if (m_ptLeftTop.Y + m_FlangeDataStruct.m_nHeight - 1 > endPoint.Y)
                endPoint.Y = m_ptLeftTop.Y + m_FlangeDataStruct.m_nHeight - 1;

            //--------- First-Down Switch
            if (m_Down_SwitchData1Struct.m_nSwitchPoint1X_dx + m_ptLeftTop.X < startPoint.X)
                startPoint.X = m_Down_SwitchData1Struct.m_nSwitchPoint1X_dx + m_ptLeftTop.X;
            if (m_Down_SwitchData1Struct.m_nSwitchPoint1Y_ys + m_ptLeftTop.Y < startPoint.Y)
                startPoint.Y = m_Down_SwitchData1Struct.m_nSwitchPoint1Y_ys + m_ptLeftTop.Y;
            if (m_Down_SwitchData1Struct.m_nSwitchPoint2X + m_ptLeftTop.X > endPoint.X)
                endPoint.X = m_Down_SwitchData1Struct.m_nSwitchPoint2X + m_ptLeftTop.X;
            if (m_Down_SwitchData1Struct.m_nSwitchPoint2Y + m_ptLeftTop.Y > endPoint.Y)
                endPoint.Y = m_Down_SwitchData1Struct.m_nSwitchPoint2Y + m_ptLeftTop.Y;

            //--------- Second-Up Switch
            if (m_Up_SwitchData1Struct.m_nSwitchPoint1X_dx + m_ptLeftTop.X < startPoint.X)
                startPoint.X = m_Up_SwitchData1Struct.m_nSwitchPoint1X_dx + m_ptLeftTop.X;
            if (m_Up_SwitchData1Struct.m_nSwitchPoint1Y_ys + m_ptLeftTop.Y < startPoint.Y)
                startPoint.Y = m_Up_SwitchData1Struct.m_nSwitchPoint1Y_ys + m_ptLeftTop.Y;
            if (m_Up_SwitchData1Struct.m_nSwitchPoint2X + m_ptLeftTop.X > endPoint.X)
                endPoint.X = m_Up_SwitchData1Struct.m_nSwitchPoint2X + m_ptLeftTop.X;
            if (m_Up_SwitchData1Struct.m_nSwitchPoint2Y + m_ptLeftTop.Y > endPoint.Y)
                endPoint.Y = m_Up_SwitchData1Struct.m_nSwitchPoint2Y + m_ptLeftTop.Y;

            potentiometerCDC.ptStart = startPoint;//SOM_V4.0
            potentiometerCDC.ptEnd = endPoint;//SOM_V4.0
        }

        #endregion










        #region GetSize


        /// <summary>
        /// Sums the bytes Write emits: the base size, both trigger sets, and the 11-byte fixed
        /// header with name, padding and comment. Then come 16 bytes of action range 1, the device
        /// struct, 8 bytes of range 2, the 16-byte flange block with layers, and 4 bytes of range
        /// 3. Both switch blocks with layers and the trigger info follow. The fixed struct parts
        /// alone come to 11+16+8+16+4+2x(32+24) = 167 bytes.
        /// </summary>
        public override uint GetSize()
        {
            uint uiSize = 0;
            int temp_length = 0;
            temp_length = Helper.GetByteCount(m_sPartsName);
            // Same padding rule as SetHeaderRangeStruct, adding 1 to 4 bytes.
            int extra_align = 4 - ((temp_length + Marshal.SizeOf(m_HeaderRangeStruct.m_nComplexID) + Marshal.SizeOf(m_HeaderRangeStruct.m_byDummy1)) % 4);

            // Each switch block is its 32-byte Data1 part and 24-byte Data2 part, plus one
            // marshalled layer entry per OFF and ON count.
            LayerDataCDC.LAYERDATA_STRUCT layerDataSizeinStructSize = new LayerDataCDC.LAYERDATA_STRUCT();
            //SIZE of Switch.
            int iDownSize = GetSizeofSwitchData1Struct(m_Down_SwitchData1Struct) + GetSizeofSwitchData2Struct(m_Down_SwitchData2Struct) + m_Down_SwitchData1Struct.m_OffLibraryNo * Marshal.SizeOf(layerDataSizeinStructSize) + m_Down_SwitchData1Struct.m_OnLibraryNo * Marshal.SizeOf(layerDataSizeinStructSize);
            int iUpSize = GetSizeofSwitchData1Struct(m_Up_SwitchData1Struct) + GetSizeofSwitchData2Struct(m_Up_SwitchData2Struct) + m_Up_SwitchData1Struct.m_OffLibraryNo * Marshal.SizeOf(layerDataSizeinStructSize) + m_Up_SwitchData1Struct.m_OnLibraryNo * Marshal.SizeOf(layerDataSizeinStructSize);

            uiSize = (uint)(base.GetSize() + objTriggerConditionManagerSO.GetTriggerObjectSize() + objTriggerConditionManagerSO.GetVisibleTriggerObjectSize() +
                        GetSizeofHeaderRangeStruct() + temp_length + extra_align + Helper.Get4nAlignedTextLength(m_sComment) +
                        GetSizeofActionDataRange1Struct() + Marshal.SizeOf(m_InputDeviceStruct) +

                        GetSizeofActionDataRange2Struct() +
                        GetSizeofFlangeDataStruct() +
                        m_FlangeDataStruct.m_byOffLibraryNo * Marshal.SizeOf(layerDataSizeinStructSize) +
                        m_FlangeDataStruct.m_byOnLibraryNo * Marshal.SizeOf(layerDataSizeinStructSize) +
                        GetSizeofActionDataRange3Struct() +

                        iDownSize + iUpSize
                        + Marshal.SizeOf(objTriggerConditionManagerSO.m_TriggerInfo));

            // Compares the enum's name with the string GetScreenType returns; on a match, the
            // 8-byte library group struct is added.
            if (eScreenType.E_LIBRARY_SCREEN.ToString() == GetScreenType())//SOM_V4.0
            {
                uiSize = (uint)(uiSize + Marshal.SizeOf(m_LibScreenGroupDataStruct));
            }
            return uiSize;
        }

        #endregion
		
        #region Write Data


        /// <summary>
        /// Emits the record in a fixed order: base data, visible trigger data, header, name,
        /// comment and action range 1. Then come the device, range 2, flange block and layers,
        /// range 3, two switch blocks, trigger info and trigger data. Read consumes the same order,
        /// and GetSize counts these same bytes, so any change here needs a matching change in both.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            // The base record comes first, followed by the visible trigger data, the same as in
            // Read.
            base.Write(ref bw);
            objTriggerConditionManagerSO.WriteVisibleTriggerData(ref bw);

            WriteHeaderRangeStruct(bw);
            // The 3 bytes of complex id and dummy are passed as the offset the name is aligned
            // against; Read passes the same value.
            int temp_length = Marshal.SizeOf(m_HeaderRangeStruct.m_nComplexID) + Marshal.SizeOf(m_HeaderRangeStruct.m_byDummy1);
            bw.Write4nAlignmentString(m_sPartsName, temp_length);
            bw.WriteString(m_sComment);

            WriteActionDataRange1Struct(bw);

            WriteDeviceData(ref bw, m_InputDeviceStruct);

            WriteActionDataRange2Struct(bw);

            WriteFlangeDataStruct(bw);
            WriteFlangeLayerData(bw);
            WriteActionDataRange3Struct(bw);

            // A limit selector writes down then up; an analog potentiometer writes up then down.
            // Read branches on the same bit, so the two blocks land back in the right structs.
            if (BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.m_byOption, 0) == false)//Limit Selector case
            {
                WriteDownSwitchData1Struct(bw);
                WriteDownSwitchData2Struct(bw);

                WriteUpSwitchData1Struct(bw);
                WriteUpSwitchData2Struct(bw);
            }
            else
            {//Analog Potentiometer.
                WriteUpSwitchData1Struct(bw);
                WriteUpSwitchData2Struct(bw);

                WriteDownSwitchData1Struct(bw);
                WriteDownSwitchData2Struct(bw);
            }

            // The trigger size, membrane switch and dummy fill the 4-byte trigger info block that
            // GetSize counts with Marshal.SizeOf of m_TriggerInfo.
            bw.WriteShort(objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition);//2
            bw.WriteByte((byte)objTriggerConditionManagerSO.m_TriggerInfo.m_MembraneSwitch);//1
            bw.WriteByte((byte)objTriggerConditionManagerSO.m_TriggerInfo.m_nDummy);//1
            objTriggerConditionManagerSO.WriteTriggerData(ref bw);
        }





        /// <summary>
        /// 11 bytes, matching GetSizeofHeaderRangeStruct and ReadHeaderRangeStruct field for field.
        /// </summary>
        private void WriteHeaderRangeStruct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(m_HeaderRangeStruct.m_nPartNo);
            bw.WriteShort(m_HeaderRangeStruct.m_nCurrentMode);
            bw.WriteShort(m_HeaderRangeStruct.m_nRevisionNo);
            bw.WriteShort(m_HeaderRangeStruct.m_nComplexID);
            bw.WriteByte(m_HeaderRangeStruct.m_byDummy1);
        }





        private void WriteActionDataRange1Struct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_ActionDataRange1Struct.m_byOption);
            bw.WriteByte(m_ActionDataRange1Struct.m_byDataType);
            bw.WriteByte(m_ActionDataRange1Struct.m_byPlateColor);
            bw.WriteByte(m_ActionDataRange1Struct.dummy1);
            bw.WriteUShort(m_ActionDataRange1Struct.passwordDisplay);
            bw.WriteUShort(m_ActionDataRange1Struct.passwordInput);
            // For low nibble 0x0a (BIN32_PLUS according to GetDataType), the limits are written
            // unsigned, so 3000000000 fits. Every other type writes them as signed 32-bit values.
            if ((byte)(m_ActionDataRange1Struct.m_byDataType & 0x0f) == 0x0a)
            {
                bw.WriteUInt((uint)m_ActionDataRange1Struct.m_uMaximum);
                bw.WriteUInt((uint)m_ActionDataRange1Struct.m_uMinimum);
            }
            else
            {                
                bw.WriteInt((int)m_ActionDataRange1Struct.m_uMaximum);
                bw.WriteInt((int)m_ActionDataRange1Struct.m_uMinimum);
            }

        }





        private void WriteActionDataRange2Struct(BinaryWriterEx bw)
        {
            bw.WriteShort(m_ActionDataRange2Struct.m_nPlatePoint1X);
            bw.WriteShort(m_ActionDataRange2Struct.m_nPlatePoint1Y);
            bw.WriteShort(m_ActionDataRange2Struct.m_nPlatePoint2X);
            bw.WriteShort(m_ActionDataRange2Struct.m_nPlatePoint2Y);
        }





        /// <summary>
        /// 16 bytes. The three dummy bytes come from the array the bool constructor allocates,
        /// which must exist or the indexing throws.
        /// </summary>
        private void WriteFlangeDataStruct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_FlangeDataStruct.m_byStructureSize);
            bw.WriteByte(m_FlangeDataStruct.m_byArrDummy[0]);
            bw.WriteByte(m_FlangeDataStruct.m_byArrDummy[1]);
            bw.WriteByte(m_FlangeDataStruct.m_byArrDummy[2]);
            bw.WriteShort(m_FlangeDataStruct.m_nWidth);
            bw.WriteShort(m_FlangeDataStruct.m_nHeight);
            bw.WriteShort(m_FlangeDataStruct.m_nPartsLibraryID);
            bw.WriteShort(m_FlangeDataStruct.m_nDummy);
            bw.WriteByte(m_FlangeDataStruct.m_byKindOfOffLibrary);
            bw.WriteByte(m_FlangeDataStruct.m_byKindOfOnLibrary);
            bw.WriteByte(m_FlangeDataStruct.m_byOffLibraryNo);
            bw.WriteByte(m_FlangeDataStruct.m_byOnLibraryNo);
        }







        /// <summary>
        /// Each entry goes out as foreground, background, dummy and pattern, 4 bytes in all. The
        /// counts come from the flange struct, and each list must hold at least that many entries.
        /// </summary>
        private void WriteFlangeLayerData(BinaryWriterEx bw)
        {
            //flange layer data
            //For off screen
            int iOffCount = Convert.ToInt32(m_FlangeDataStruct.m_byOffLibraryNo);
            for (int i = 0; i < iOffCount; i++)
            {
                bw.WriteByte(m_arrOFFLayerDataFlangeStruct[i].m_byFgColor);
                bw.WriteByte(m_arrOFFLayerDataFlangeStruct[i].m_byBgColor);
                bw.WriteByte(m_arrOFFLayerDataFlangeStruct[i].m_byDummy);
                bw.WriteByte(m_arrOFFLayerDataFlangeStruct[i].m_byPattern);
            }

            //For on screen
            int iOnCount = Convert.ToInt32(m_FlangeDataStruct.m_byOnLibraryNo);
            for (int i = 0; i < iOnCount; i++)
            {
                bw.WriteByte(m_arrONLayerDataFlangeStruct[i].m_byFgColor);
                bw.WriteByte(m_arrONLayerDataFlangeStruct[i].m_byBgColor);
                bw.WriteByte(m_arrONLayerDataFlangeStruct[i].m_byDummy);
                bw.WriteByte(m_arrONLayerDataFlangeStruct[i].m_byPattern);
            }
        }                   //Writes layerData






        /// <summary>
        /// 4 bytes in the order slide colour, dummy, behaviour display, layer flag.
        /// </summary>
        private void WriteActionDataRange3Struct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_ActionDataRange3Struct.m_bySlideColor);
            bw.WriteByte(m_ActionDataRange3Struct.m_byDummy1);
            bw.WriteByte(m_ActionDataRange3Struct.m_byBehaviorDisplay);
            bw.WriteByte(m_ActionDataRange3Struct.layerFlg);
        }





        /// <summary>
        /// 32 fixed bytes, followed by 4 bytes per OFF and then per ON layer entry. The counts are
        /// written inside the fixed part, and the read methods use them to know how many entries
        /// follow.
        /// </summary>
        private void WriteDownSwitchData1Struct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_Down_SwitchData1Struct.m_byStructureSize);
            bw.WriteByte(m_Down_SwitchData1Struct.m_byArrDummy1[0]);
            bw.WriteByte(m_Down_SwitchData1Struct.m_byArrDummy1[1]);
            bw.WriteByte(m_Down_SwitchData1Struct.m_byArrDummy1[2]);
            bw.WriteShort(m_Down_SwitchData1Struct.m_nSwitchPoint1X_xs);
            bw.WriteShort(m_Down_SwitchData1Struct.m_nSwitchPoint1Y_ys);
            bw.WriteShort(m_Down_SwitchData1Struct.m_nSwitchPoint2X);
            bw.WriteShort(m_Down_SwitchData1Struct.m_nSwitchPoint2Y);
            bw.WriteShort(m_Down_SwitchData1Struct.m_nSwitchPoint1X_dx);
            bw.WriteShort(m_Down_SwitchData1Struct.m_nSwitchPoint1Y_dy);
            bw.WriteByte(m_Down_SwitchData1Struct.m_bySwitchID);
            bw.WriteByte(m_Down_SwitchData1Struct.m_byArrDummy2[0]);
            bw.WriteByte(m_Down_SwitchData1Struct.m_byArrDummy2[1]);
            bw.WriteByte(m_Down_SwitchData1Struct.m_byArrDummy2[2]);
            bw.WriteShort(m_Down_SwitchData1Struct.m_nWidth);
            bw.WriteShort(m_Down_SwitchData1Struct.m_nHeight);
            bw.WriteShort(m_Down_SwitchData1Struct.m_nPartsLibraryID);
            bw.WriteShort(m_Down_SwitchData1Struct.m_nDummy);
            bw.WriteByte(m_Down_SwitchData1Struct.m_byKindOfOffLibrary);
            bw.WriteByte(m_Down_SwitchData1Struct.m_byKindOfOnLibrary);
            bw.WriteByte(m_Down_SwitchData1Struct.m_OffLibraryNo);
            bw.WriteByte(m_Down_SwitchData1Struct.m_OnLibraryNo);

            //For off screen
            int iOffCount = Convert.ToInt32(m_Down_SwitchData1Struct.m_OffLibraryNo);
            for (int i = 0; i < iOffCount; i++)
            {
                bw.WriteByte(m_arrDown_OFFLayerDataSwitchStruct[i].m_byFgColor);
                bw.WriteByte(m_arrDown_OFFLayerDataSwitchStruct[i].m_byBgColor);
                bw.WriteByte(m_arrDown_OFFLayerDataSwitchStruct[i].m_byDummy);
                bw.WriteByte(m_arrDown_OFFLayerDataSwitchStruct[i].m_byPattern);
            }

            //For on screen
            int iOnCount = Convert.ToInt32(m_Down_SwitchData1Struct.m_OnLibraryNo);
            for (int i = 0; i < iOnCount; i++)
            {
                bw.WriteByte(m_arrDown_ONLayerDataSwitchStruct[i].m_byFgColor);
                bw.WriteByte(m_arrDown_ONLayerDataSwitchStruct[i].m_byBgColor);
                bw.WriteByte(m_arrDown_ONLayerDataSwitchStruct[i].m_byDummy);
                bw.WriteByte(m_arrDown_ONLayerDataSwitchStruct[i].m_byPattern);
            }
        }                   //Writes Switch layerData






        /// <summary>
        /// 24 bytes, the size GetSizeofSwitchData2Struct reports.
        /// </summary>
        private void WriteDownSwitchData2Struct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_Down_SwitchData2Struct.m_byOffTextColor);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byArrDummy1[0]);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byArrDummy1[1]);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byArrDummy1[2]);
            bw.WriteShort(m_Down_SwitchData2Struct.m_nTextPointX);
            bw.WriteShort(m_Down_SwitchData2Struct.m_nTextPointY);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byDummy2);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byDummy3);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byDummy4);
            bw.WriteByte(m_Down_SwitchData2Struct.m_bySize);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byFontType);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byStyle);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byHeightMagnify);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byWidthMagnify);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byArrDummy5[0]);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byArrDummy5[1]);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byArrDummy5[2]);
            bw.WriteByte(m_Down_SwitchData2Struct.m_byArrDummy5[3]);
            bw.WriteInt(m_Down_SwitchData2Struct.m_iTerminate);
        }                   //Writes Down SwitchData





        /// <summary>
        /// Same layout as the down switch block, taken from the up fields and lists.
        /// </summary>
        private void WriteUpSwitchData1Struct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_Up_SwitchData1Struct.m_byStructureSize);
            bw.WriteByte(m_Up_SwitchData1Struct.m_byArrDummy1[0]);
            bw.WriteByte(m_Up_SwitchData1Struct.m_byArrDummy1[1]);
            bw.WriteByte(m_Up_SwitchData1Struct.m_byArrDummy1[2]);
            bw.WriteShort(m_Up_SwitchData1Struct.m_nSwitchPoint1X_xs);
            bw.WriteShort(m_Up_SwitchData1Struct.m_nSwitchPoint1Y_ys);
            bw.WriteShort(m_Up_SwitchData1Struct.m_nSwitchPoint2X);
            bw.WriteShort(m_Up_SwitchData1Struct.m_nSwitchPoint2Y);
            bw.WriteShort(m_Up_SwitchData1Struct.m_nSwitchPoint1X_dx);
            bw.WriteShort(m_Up_SwitchData1Struct.m_nSwitchPoint1Y_dy);
            bw.WriteByte(m_Up_SwitchData1Struct.m_bySwitchID);
            bw.WriteByte(m_Up_SwitchData1Struct.m_byArrDummy2[0]);
            bw.WriteByte(m_Up_SwitchData1Struct.m_byArrDummy2[1]);
            bw.WriteByte(m_Up_SwitchData1Struct.m_byArrDummy2[2]);
            bw.WriteShort(m_Up_SwitchData1Struct.m_nWidth);
            bw.WriteShort(m_Up_SwitchData1Struct.m_nHeight);
            bw.WriteShort(m_Up_SwitchData1Struct.m_nPartsLibraryID);
            bw.WriteShort(m_Up_SwitchData1Struct.m_nDummy);
            bw.WriteByte(m_Up_SwitchData1Struct.m_byKindOfOffLibrary);
            bw.WriteByte(m_Up_SwitchData1Struct.m_byKindOfOnLibrary);
            bw.WriteByte(m_Up_SwitchData1Struct.m_OffLibraryNo);
            bw.WriteByte(m_Up_SwitchData1Struct.m_OnLibraryNo);

            //For off screen
            int iOffCount = Convert.ToInt32(m_Up_SwitchData1Struct.m_OffLibraryNo);
            for (int i = 0; i < iOffCount; i++)
            {
                bw.WriteByte(m_arrUp_OFFLayerDataSwitchStruct[i].m_byFgColor);
                bw.WriteByte(m_arrUp_OFFLayerDataSwitchStruct[i].m_byBgColor);
                bw.WriteByte(m_arrUp_OFFLayerDataSwitchStruct[i].m_byDummy);
                bw.WriteByte(m_arrUp_OFFLayerDataSwitchStruct[i].m_byPattern);
            }

            //For on screen
            int iOnCount = Convert.ToInt32(m_Up_SwitchData1Struct.m_OnLibraryNo);
            for (int i = 0; i < iOnCount; i++)
            {
                bw.WriteByte(m_arrUp_ONLayerDataSwitchStruct[i].m_byFgColor);
                bw.WriteByte(m_arrUp_ONLayerDataSwitchStruct[i].m_byBgColor);
                bw.WriteByte(m_arrUp_ONLayerDataSwitchStruct[i].m_byDummy);
                bw.WriteByte(m_arrUp_ONLayerDataSwitchStruct[i].m_byPattern);
            }
        }                   //Writes Up switchData






        /// <summary>
        /// Same 24-byte layout as WriteDownSwitchData2Struct.
        /// </summary>
        private void WriteUpSwitchData2Struct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_Up_SwitchData2Struct.m_byOffTextColor);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byArrDummy1[0]);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byArrDummy1[1]);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byArrDummy1[2]);
            bw.WriteShort(m_Up_SwitchData2Struct.m_nTextPointX);
            bw.WriteShort(m_Up_SwitchData2Struct.m_nTextPointY);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byDummy2);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byDummy3);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byDummy4);
            bw.WriteByte(m_Up_SwitchData2Struct.m_bySize);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byFontType);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byStyle);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byHeightMagnify);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byWidthMagnify);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byArrDummy5[0]);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byArrDummy5[1]);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byArrDummy5[2]);
            bw.WriteByte(m_Up_SwitchData2Struct.m_byArrDummy5[3]);
            bw.WriteInt(m_Up_SwitchData2Struct.m_iTerminate);
        }                   //Writes Up Switch Data2

        #endregion








        #region Read Data

        /// <summary>
        /// Reads the record in exactly the order Write emits it. Struct fields are overwritten,
        /// while layer entries are appended to the lists, which both constructors leave empty.
        /// </summary>
        public override void Read(ref BinaryReaderEx rw)
        {
            base.Read(ref rw);
            objTriggerConditionManagerSO.ReadVisibleTriggerData(ref rw);

            ReadHeaderRangeStruct(rw);
            int temp_length = Marshal.SizeOf(m_HeaderRangeStruct.m_nComplexID) + Marshal.SizeOf(m_HeaderRangeStruct.m_byDummy1);
            // Uses the same 3-byte alignment offset as Write, so the name's padding is consumed
            // along with it.
            m_sPartsName = rw.Read4nAlignmentString(temp_length);
            m_sComment = rw.ReadString();

            ReadActionDataRange1Struct(rw);

            m_InputDeviceStruct = ReadDeviceData(rw);

            ReadActionDataRange2Struct(rw);

            ReadFlangeDataStruct(rw);
            ReadFlangeLayerData(rw);
            ReadActionDataRange3Struct(rw);

            // Uses the same bit as Write, read shortly before with action range 1, so the block
            // order matches.
            if (BitOperations.GetBitAtPosition(m_ActionDataRange1Struct.m_byOption, 0) == false)//Limit Selector case
            {
                ReadDownSwitchData1Struct(rw);
                ReadDownSwitchData2Struct(rw);

                ReadUpSwitchData1Struct(rw);
                ReadUpSwitchData2Struct(rw);
            }
            else
            {//Potentiometer.
                ReadUpSwitchData1Struct(rw);
                ReadUpSwitchData2Struct(rw);

                ReadDownSwitchData1Struct(rw);
                ReadDownSwitchData2Struct(rw);
            }
            // The trigger info (2+1+1 bytes) precedes the trigger data, as in Write.
            objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition = rw.ReadShort();//2
            objTriggerConditionManagerSO.m_TriggerInfo.m_MembraneSwitch = rw.ReadByte();//1
            objTriggerConditionManagerSO.m_TriggerInfo.m_nDummy = rw.ReadByte();//1

            objTriggerConditionManagerSO.ReadTriggerData(ref rw, "");
        }





        /// <summary>
        /// 11 bytes in the order WriteHeaderRangeStruct emits them.
        /// </summary>
        private void ReadHeaderRangeStruct(BinaryReaderEx rw)
        {
            m_HeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            m_HeaderRangeStruct.m_byPartID = rw.ReadByte();
            m_HeaderRangeStruct.m_nPartNo = rw.ReadShort();//2
            m_HeaderRangeStruct.m_nCurrentMode = rw.ReadShort();//2
            m_HeaderRangeStruct.m_nRevisionNo = rw.ReadShort();//2
            m_HeaderRangeStruct.m_nComplexID = rw.ReadShort();//2
            m_HeaderRangeStruct.m_byDummy1 = rw.ReadByte();
        }





        /// <summary>
        /// m_byDataType is read before the limits because its low nibble decides their encoding.
        /// For 0x0a it reads unsigned 32-bit values, which widen to non-negative longs; for
        /// anything else it reads signed ones.
        /// </summary>
        private void ReadActionDataRange1Struct(BinaryReaderEx rw)
        {
            m_ActionDataRange1Struct.m_byOption = rw.ReadByte();
            m_ActionDataRange1Struct.m_byDataType = rw.ReadByte();
            m_ActionDataRange1Struct.m_byPlateColor = rw.ReadByte();
            m_ActionDataRange1Struct.dummy1 = rw.ReadByte();
            m_ActionDataRange1Struct.passwordDisplay = rw.ReadUShort();
            m_ActionDataRange1Struct.passwordInput = rw.ReadUShort();
            if ((byte)(m_ActionDataRange1Struct.m_byDataType & 0x0f) == 0x0a)
            {
                m_ActionDataRange1Struct.m_uMaximum = rw.ReadUInt32();
                m_ActionDataRange1Struct.m_uMinimum = rw.ReadUInt32();
            }
            else
            {
                m_ActionDataRange1Struct.m_uMaximum = rw.ReadInt32();
                m_ActionDataRange1Struct.m_uMinimum = rw.ReadInt32();
            }

        }





        /// <summary>
        /// Four shorts, mirroring WriteActionDataRange2Struct.
        /// </summary>
        private void ReadActionDataRange2Struct(BinaryReaderEx rw)
        {
            m_ActionDataRange2Struct.m_nPlatePoint1X = rw.ReadShort();
            m_ActionDataRange2Struct.m_nPlatePoint1Y = rw.ReadShort();
            m_ActionDataRange2Struct.m_nPlatePoint2X = rw.ReadShort();
            m_ActionDataRange2Struct.m_nPlatePoint2Y = rw.ReadShort();
        }





        /// <summary>
        /// Writes into m_byArrDummy in place, so the array must already exist, as both constructors
        /// ensure.
        /// </summary>
        private void ReadFlangeDataStruct(BinaryReaderEx rw)
        {
            m_FlangeDataStruct.m_byStructureSize = rw.ReadByte();
            m_FlangeDataStruct.m_byArrDummy[0] = rw.ReadByte();
            m_FlangeDataStruct.m_byArrDummy[1] = rw.ReadByte();
            m_FlangeDataStruct.m_byArrDummy[2] = rw.ReadByte();
            m_FlangeDataStruct.m_nWidth = rw.ReadShort();
            m_FlangeDataStruct.m_nHeight = rw.ReadShort();
            m_FlangeDataStruct.m_nPartsLibraryID = rw.ReadShort();
            m_FlangeDataStruct.m_nDummy = rw.ReadShort();
            m_FlangeDataStruct.m_byKindOfOffLibrary = rw.ReadByte();
            m_FlangeDataStruct.m_byKindOfOnLibrary = rw.ReadByte();
            m_FlangeDataStruct.m_byOffLibraryNo = rw.ReadByte();
            m_FlangeDataStruct.m_byOnLibraryNo = rw.ReadByte();
        }





        /// <summary>
        /// Entry counts come from the flange struct read just before. Each entry is read in Write's
        /// order: foreground, background, dummy, pattern.
        /// </summary>
        private void ReadFlangeLayerData(BinaryReaderEx rw)
        {
            //flange layer data
            //For off screen
            for (int i = 0; i < m_FlangeDataStruct.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT offLayerStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                offLayerStruct.m_byFgColor = rw.ReadByte();
                offLayerStruct.m_byBgColor = rw.ReadByte();
                offLayerStruct.m_byDummy = rw.ReadByte();
                offLayerStruct.m_byPattern = rw.ReadByte();
                m_arrOFFLayerDataFlangeStruct.Add(offLayerStruct);
            }

            //For on screen
            for (int i = 0; i < m_FlangeDataStruct.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT onLayerStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                onLayerStruct.m_byFgColor = rw.ReadByte();
                onLayerStruct.m_byBgColor = rw.ReadByte();
                onLayerStruct.m_byDummy = rw.ReadByte();
                onLayerStruct.m_byPattern = rw.ReadByte();
                m_arrONLayerDataFlangeStruct.Add(onLayerStruct);
            }
        }







        /// <summary>
        /// 4 bytes; layerFlg later sets the group's layer order in GetData.
        /// </summary>
        private void ReadActionDataRange3Struct(BinaryReaderEx rw)
        {
            m_ActionDataRange3Struct.m_bySlideColor = rw.ReadByte();
            m_ActionDataRange3Struct.m_byDummy1 = rw.ReadByte();
            m_ActionDataRange3Struct.m_byBehaviorDisplay = rw.ReadByte();
            m_ActionDataRange3Struct.layerFlg = rw.ReadByte();
        }





        /// <summary>
        /// Reads the 32 fixed bytes, whose last two bytes are the OFF and ON counts. It then reads
        /// that many 4-byte layer entries for each.
        /// </summary>
        private void ReadDownSwitchData1Struct(BinaryReaderEx rw)
        {
            m_Down_SwitchData1Struct.m_byStructureSize = rw.ReadByte();
            m_Down_SwitchData1Struct.m_byArrDummy1[0] = rw.ReadByte();
            m_Down_SwitchData1Struct.m_byArrDummy1[1] = rw.ReadByte();
            m_Down_SwitchData1Struct.m_byArrDummy1[2] = rw.ReadByte();
            m_Down_SwitchData1Struct.m_nSwitchPoint1X_xs = rw.ReadShort();
            m_Down_SwitchData1Struct.m_nSwitchPoint1Y_ys = rw.ReadShort();
            m_Down_SwitchData1Struct.m_nSwitchPoint2X = rw.ReadShort();
            m_Down_SwitchData1Struct.m_nSwitchPoint2Y = rw.ReadShort();
            m_Down_SwitchData1Struct.m_nSwitchPoint1X_dx = rw.ReadShort();
            m_Down_SwitchData1Struct.m_nSwitchPoint1Y_dy = rw.ReadShort();
            m_Down_SwitchData1Struct.m_bySwitchID = rw.ReadByte();
            m_Down_SwitchData1Struct.m_byArrDummy2[0] = rw.ReadByte();
            m_Down_SwitchData1Struct.m_byArrDummy2[1] = rw.ReadByte();
            m_Down_SwitchData1Struct.m_byArrDummy2[2] = rw.ReadByte();
            m_Down_SwitchData1Struct.m_nWidth = rw.ReadShort();
            m_Down_SwitchData1Struct.m_nHeight = rw.ReadShort();
            m_Down_SwitchData1Struct.m_nPartsLibraryID = rw.ReadShort();
            m_Down_SwitchData1Struct.m_nDummy = rw.ReadShort();
            m_Down_SwitchData1Struct.m_byKindOfOffLibrary = rw.ReadByte();
            m_Down_SwitchData1Struct.m_byKindOfOnLibrary = rw.ReadByte();
            m_Down_SwitchData1Struct.m_OffLibraryNo = rw.ReadByte();
            m_Down_SwitchData1Struct.m_OnLibraryNo = rw.ReadByte();
            //for off screen
            for (int i = 0; i < m_Down_SwitchData1Struct.m_OffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT offLayerStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                offLayerStruct.m_byFgColor = rw.ReadByte();
                offLayerStruct.m_byBgColor = rw.ReadByte();
                offLayerStruct.m_byDummy = rw.ReadByte();
                offLayerStruct.m_byPattern = rw.ReadByte();
                m_arrDown_OFFLayerDataSwitchStruct.Add(offLayerStruct);
            }

            //for on screen
            for (int i = 0; i < m_Down_SwitchData1Struct.m_OnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT onLayerStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                onLayerStruct.m_byFgColor = rw.ReadByte();
                onLayerStruct.m_byBgColor = rw.ReadByte();
                onLayerStruct.m_byDummy = rw.ReadByte();
                onLayerStruct.m_byPattern = rw.ReadByte();
                m_arrDown_ONLayerDataSwitchStruct.Add(onLayerStruct);
            }
        }





        /// <summary>
        /// 24 bytes, mirroring WriteDownSwitchData2Struct.
        /// </summary>
        private void ReadDownSwitchData2Struct(BinaryReaderEx rw)
        {
            m_Down_SwitchData2Struct.m_byOffTextColor = rw.ReadByte();
            m_Down_SwitchData2Struct.m_byArrDummy1[0] = rw.ReadByte();
            m_Down_SwitchData2Struct.m_byArrDummy1[1] = rw.ReadByte();
            m_Down_SwitchData2Struct.m_byArrDummy1[2] = rw.ReadByte();
            m_Down_SwitchData2Struct.m_nTextPointX = rw.ReadShort();
            m_Down_SwitchData2Struct.m_nTextPointY = rw.ReadShort();
            m_Down_SwitchData2Struct.m_byDummy2 = rw.ReadByte();
            m_Down_SwitchData2Struct.m_byDummy3 = rw.ReadByte();
            m_Down_SwitchData2Struct.m_byDummy4 = rw.ReadByte();
            m_Down_SwitchData2Struct.m_bySize = rw.ReadByte();
            m_Down_SwitchData2Struct.m_byFontType = rw.ReadByte();
            m_Down_SwitchData2Struct.m_byStyle = rw.ReadByte();
            m_Down_SwitchData2Struct.m_byHeightMagnify = rw.ReadByte();
            m_Down_SwitchData2Struct.m_byWidthMagnify = rw.ReadByte();
            m_Down_SwitchData2Struct.m_byArrDummy5[0] = rw.ReadByte();
            m_Down_SwitchData2Struct.m_byArrDummy5[1] = rw.ReadByte();
            m_Down_SwitchData2Struct.m_byArrDummy5[2] = rw.ReadByte();
            m_Down_SwitchData2Struct.m_byArrDummy5[3] = rw.ReadByte();
            m_Down_SwitchData2Struct.m_iTerminate = rw.ReadInt32();
        }





        /// <summary>
        /// Same layout as ReadDownSwitchData1Struct, filling the up fields and lists.
        /// </summary>
        private void ReadUpSwitchData1Struct(BinaryReaderEx rw)
        {
            m_Up_SwitchData1Struct.m_byStructureSize = rw.ReadByte();
            m_Up_SwitchData1Struct.m_byArrDummy1[0] = rw.ReadByte();
            m_Up_SwitchData1Struct.m_byArrDummy1[1] = rw.ReadByte();
            m_Up_SwitchData1Struct.m_byArrDummy1[2] = rw.ReadByte();
            m_Up_SwitchData1Struct.m_nSwitchPoint1X_xs = rw.ReadShort();
            m_Up_SwitchData1Struct.m_nSwitchPoint1Y_ys = rw.ReadShort();
            m_Up_SwitchData1Struct.m_nSwitchPoint2X = rw.ReadShort();
            m_Up_SwitchData1Struct.m_nSwitchPoint2Y = rw.ReadShort();
            m_Up_SwitchData1Struct.m_nSwitchPoint1X_dx = rw.ReadShort();
            m_Up_SwitchData1Struct.m_nSwitchPoint1Y_dy = rw.ReadShort();
            m_Up_SwitchData1Struct.m_bySwitchID = rw.ReadByte();
            m_Up_SwitchData1Struct.m_byArrDummy2[0] = rw.ReadByte();
            m_Up_SwitchData1Struct.m_byArrDummy2[1] = rw.ReadByte();
            m_Up_SwitchData1Struct.m_byArrDummy2[2] = rw.ReadByte();
            m_Up_SwitchData1Struct.m_nWidth = rw.ReadShort();
            m_Up_SwitchData1Struct.m_nHeight = rw.ReadShort();
            m_Up_SwitchData1Struct.m_nPartsLibraryID = rw.ReadShort();
            m_Up_SwitchData1Struct.m_nDummy = rw.ReadShort();
            m_Up_SwitchData1Struct.m_byKindOfOffLibrary = rw.ReadByte();
            m_Up_SwitchData1Struct.m_byKindOfOnLibrary = rw.ReadByte();
            m_Up_SwitchData1Struct.m_OffLibraryNo = rw.ReadByte();
            m_Up_SwitchData1Struct.m_OnLibraryNo = rw.ReadByte();
            //for off screen
            for (int i = 0; i < m_Up_SwitchData1Struct.m_OffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT offLayerStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                offLayerStruct.m_byFgColor = rw.ReadByte();
                offLayerStruct.m_byBgColor = rw.ReadByte();
                offLayerStruct.m_byDummy = rw.ReadByte();
                offLayerStruct.m_byPattern = rw.ReadByte();
                m_arrUp_OFFLayerDataSwitchStruct.Add(offLayerStruct);
            }

            //for on screen
            for (int i = 0; i < m_Up_SwitchData1Struct.m_OnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT onLayerStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                onLayerStruct.m_byFgColor = rw.ReadByte();
                onLayerStruct.m_byBgColor = rw.ReadByte();
                onLayerStruct.m_byDummy = rw.ReadByte();
                onLayerStruct.m_byPattern = rw.ReadByte();
                m_arrUp_ONLayerDataSwitchStruct.Add(onLayerStruct);
            }
        }





        /// <summary>
        /// Mirror of WriteUpSwitchData2Struct.
        /// </summary>
        private void ReadUpSwitchData2Struct(BinaryReaderEx rw)
        {
            m_Up_SwitchData2Struct.m_byOffTextColor = rw.ReadByte();
            m_Up_SwitchData2Struct.m_byArrDummy1[0] = rw.ReadByte();
            m_Up_SwitchData2Struct.m_byArrDummy1[1] = rw.ReadByte();
            m_Up_SwitchData2Struct.m_byArrDummy1[2] = rw.ReadByte();
            m_Up_SwitchData2Struct.m_nTextPointX = rw.ReadShort();
            m_Up_SwitchData2Struct.m_nTextPointY = rw.ReadShort();
            m_Up_SwitchData2Struct.m_byDummy2 = rw.ReadByte();
            m_Up_SwitchData2Struct.m_byDummy3 = rw.ReadByte();
            m_Up_SwitchData2Struct.m_byDummy4 = rw.ReadByte();
            m_Up_SwitchData2Struct.m_bySize = rw.ReadByte();
            m_Up_SwitchData2Struct.m_byFontType = rw.ReadByte();
            m_Up_SwitchData2Struct.m_byStyle = rw.ReadByte();
            m_Up_SwitchData2Struct.m_byHeightMagnify = rw.ReadByte();
            m_Up_SwitchData2Struct.m_byWidthMagnify = rw.ReadByte();
            m_Up_SwitchData2Struct.m_byArrDummy5[0] = rw.ReadByte();
            m_Up_SwitchData2Struct.m_byArrDummy5[1] = rw.ReadByte();
            m_Up_SwitchData2Struct.m_byArrDummy5[2] = rw.ReadByte();
            m_Up_SwitchData2Struct.m_byArrDummy5[3] = rw.ReadByte();
            m_Up_SwitchData2Struct.m_iTerminate = rw.ReadInt32();
        }

        #endregion






        #region Partslink


        /// <summary>
        /// Fills two link entries at the same display point. The first gets the given data pointer;
        /// the second gets that pointer moved past the base data and visible trigger data. For
        /// example, pointer 1000, base size 40 and visible trigger size 8 give 1048. The pointer is
        /// passed by value, so the caller's value is unchanged.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 0x10;		//For Destination Info
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;							//For Potentiometer ID	= 2
            // Takes the part number from the base class's header member, which this class's
            // m_HeaderRangeStruct hides; the second entry reads this class's own field.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = base.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;		//DispX -  X-Coordinate
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;		//DispY -  Y-Coordinate
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;

            a_uiPartsDataPtr += base.GetSize() + (uint)objTriggerConditionManagerSO.GetVisibleTriggerObjectSize();//Rest size

            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = 0x30;		//For Animation Object
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = 23;							//For Potentiometer ID
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;		//DispX -  X-Coordinate
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;		//DispY -  Y-Coordinate
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }
        




        /// <summary>
        /// MemberwiseClone is shallow, so the copy shares the six layer lists and the struct dummy
        /// arrays with the source object.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion






        /// <summary>
        /// Backs up input and visible condition data and kept devices only when IsPartLibrary is
        /// set and the CDC reports IsPartLibFirstSave as false.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {

            if (IsPartLibrary && cdc.IsPartLibFirstSave == false)
            {
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
                SetKeepDeviceForPartLibrary<PotentiometerSO>(this, cdc.KeepDeviceData);
            }
        }



        /// <summary>
        /// Restores the backup whenever IsPartLibrary is set, without checking IsPartLibFirstSave.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                GetKeepDeviceForPartLibrary<PotentiometerSO>(this, ref cdc.KeepDeviceData);                
                cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                cdc.VisibleConditionData = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
            }
        }


        #region ----- Data Type -----

        /// <summary>
        /// This file writes the header field by field (11 bytes) and never measures the whole
        /// struct with Marshal.SizeOf, so only the field order matters.
        /// </summary>
        public struct HEADER_RANGE_STRUCT
        {
            public byte m_byHeaderSize;
            public byte m_byPartID;
            public short m_nPartNo;
            public short m_nCurrentMode;
            public short m_nRevisionNo;
            public short m_nComplexID;
            public byte m_byDummy1;

            /// <summary>
            /// The bool argument is ignored. It only gives the struct a constructor that sets
            /// starting values such as part id and revision.
            /// </summary>
            public HEADER_RANGE_STRUCT(bool dummy)
            {
                m_byHeaderSize = 0x00;
                m_byPartID = 23;
                m_nPartNo = 0;
                m_nCurrentMode = 0;
                m_nRevisionNo = 0x0a;
                m_nComplexID = 0;
                m_byDummy1 = 0x00;
            }

            /// <summary>
            /// Copies through boxing and MemberwiseClone; in the structs with array fields, the
            /// arrays stay shared between the two copies.
            /// </summary>
            public HEADER_RANGE_STRUCT(HEADER_RANGE_STRUCT a_HeaderRangeStruct)
            {
                this = (HEADER_RANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }





        /// <summary>
        /// Limits are held as long so that signed and unsigned 32-bit values both fit, though only
        /// 4 bytes of each are serialized.
        /// </summary>
        public struct ACTION_DATA_RANGE1_STRUCT
        {
            public byte m_byOption;
            public byte m_byDataType;
            public byte m_byPlateColor;
            public byte dummy1;
            public ushort passwordDisplay;
            public ushort passwordInput;
            public long m_uMaximum;
            public long m_uMinimum;

            public ACTION_DATA_RANGE1_STRUCT(bool dummy)
            {
                m_byOption = 0x00;
                m_byDataType = 0x00;
                m_byPlateColor = 0x00;
                dummy1 = 0x00;
                passwordDisplay = 0xffff;
                passwordInput = 0xffff;
                m_uMaximum = 0;
                m_uMinimum = 0;
            }

            public ACTION_DATA_RANGE1_STRUCT(ACTION_DATA_RANGE1_STRUCT a_ActionDataRangeStruct)
            {
                this = (ACTION_DATA_RANGE1_STRUCT)a_ActionDataRangeStruct.MemberwiseClone();
            }
        }





        /// <summary>
        /// 16 bytes when written. m_byArrDummy is a reference, so a default-constructed struct
        /// leaves it null and Write or Read would throw on it.
        /// </summary>
        public struct FLANGE_DATA_STRUCT
        {
            public byte m_byStructureSize;
            public byte[] m_byArrDummy;
            public short m_nWidth;
            public short m_nHeight;
            public short m_nPartsLibraryID;
            public short m_nDummy;
            public byte m_byKindOfOffLibrary;
            public byte m_byKindOfOnLibrary;
            public byte m_byOffLibraryNo;
            public byte m_byOnLibraryNo;

            public FLANGE_DATA_STRUCT(bool dummy)
            {
                m_byStructureSize = 0;
                m_byArrDummy = new byte[3];
                m_nWidth = 0;
                m_nHeight = 0;
                m_nPartsLibraryID = 0;
                m_nDummy = 0;
                m_byKindOfOffLibrary = 0x01;
                m_byKindOfOnLibrary = 0x01;
                m_byOffLibraryNo = 0;
                m_byOnLibraryNo = 0;
            }

            public FLANGE_DATA_STRUCT(FLANGE_DATA_STRUCT a_ActionDataRangeStruct)
            {
                this = (FLANGE_DATA_STRUCT)a_ActionDataRangeStruct.MemberwiseClone();
            }
        }





        /// <summary>
        /// Box corners, written as 8 bytes by WriteActionDataRange2Struct.
        /// </summary>
        public struct ACTION_DATA_RANGE2_STRUCT
        {
            public short m_nPlatePoint1X;
            public short m_nPlatePoint1Y;
            public short m_nPlatePoint2X;
            public short m_nPlatePoint2Y;

            public ACTION_DATA_RANGE2_STRUCT(bool dummy)
            {
                m_nPlatePoint1X = 0;
                m_nPlatePoint1Y = 0;
                m_nPlatePoint2X = 0;
                m_nPlatePoint2Y = 0;
            }

            public ACTION_DATA_RANGE2_STRUCT(ACTION_DATA_RANGE2_STRUCT a_ActionDataRangeStruct)
            {
                this = (ACTION_DATA_RANGE2_STRUCT)a_ActionDataRangeStruct.MemberwiseClone();
            }
        }





        public struct ACTION_DATA_RANGE3_STRUCT
        {
            public byte m_bySlideColor;
            public byte m_byDummy1;
            public byte m_byBehaviorDisplay;
            //0 -> front
            //1 -> back
            public byte layerFlg;

            /// <summary>
            /// SetData sets only m_bySlideColor and layerFlg, so m_byBehaviorDisplay keeps this
            /// default unless Read replaces it.
            /// </summary>
            public ACTION_DATA_RANGE3_STRUCT(bool dummy)
            {
                m_bySlideColor = 0;
                m_byDummy1 = 0;
                m_byBehaviorDisplay = 0x02;
                layerFlg = 0;
            }

            public ACTION_DATA_RANGE3_STRUCT(ACTION_DATA_RANGE3_STRUCT a_ActionDataRangeStruct)
            {
                this = (ACTION_DATA_RANGE3_STRUCT)a_ActionDataRangeStruct.MemberwiseClone();
            }
        }





        /// <summary>
        /// 32 fixed bytes when written. The 1X_xs/1Y_ys and 1X_dx/1Y_dy pairs both receive the
        /// start offset in SetSwitchDataStruct.
        /// </summary>
        public struct SWITCH_DATA1_STRUCT
        {
            public byte m_byStructureSize;
            /// <summary>
            /// The array fields need the bool constructor; default(SWITCH_DATA1_STRUCT) leaves them
            /// null.
            /// </summary>
            public byte[] m_byArrDummy1;
            public short m_nSwitchPoint1X_xs;
            public short m_nSwitchPoint1Y_ys;
            public short m_nSwitchPoint2X;
            public short m_nSwitchPoint2Y;
            public short m_nSwitchPoint1X_dx;
            public short m_nSwitchPoint1Y_dy;
            public byte m_bySwitchID;
            public byte[] m_byArrDummy2;
            public short m_nWidth;
            public short m_nHeight;
            public short m_nPartsLibraryID;
            public short m_nDummy;
            public byte m_byKindOfOffLibrary;
            public byte m_byKindOfOnLibrary;
            public byte m_OffLibraryNo;
            public byte m_OnLibraryNo;

            public SWITCH_DATA1_STRUCT(bool dummy)
            {
                m_byStructureSize = 0;
                m_byArrDummy1 = new byte[3];
                m_nSwitchPoint1X_xs = 0;
                m_nSwitchPoint1Y_ys = 0;
                m_nSwitchPoint2X = 0;
                m_nSwitchPoint2Y = 0;
                m_nSwitchPoint1X_dx = 0;
                m_nSwitchPoint1Y_dy = 0;
                m_bySwitchID = 0;
                m_byArrDummy2 = new byte[3];
                m_nWidth = 0;
                m_nHeight = 0;
                m_nPartsLibraryID = 0;
                m_OffLibraryNo = 0;
                m_OnLibraryNo = 0;
                m_nDummy = 0;
                // Kinds start at 1; GetLayerDataForSwitchData skips the layer colours only when
                // the OFF kind is 3.
                m_byKindOfOffLibrary = 0x01;
                m_byKindOfOnLibrary = 0x01;
            }

            public SWITCH_DATA1_STRUCT(SWITCH_DATA1_STRUCT a_ActionDataRangeStruct)
            {
                this = (SWITCH_DATA1_STRUCT)a_ActionDataRangeStruct.MemberwiseClone();
            }
        }





        /// <summary>
        /// 24 bytes when written, with a 3-byte and a 4-byte dummy array that the bool constructor
        /// allocates.
        /// </summary>
        public struct SWITCH_DATA2_STRUCT
        {
            public byte m_byOffTextColor;
            public byte[] m_byArrDummy1;
            public short m_nTextPointX;
            public short m_nTextPointY;
            public byte m_byDummy2;
            public byte m_byDummy3;
            public byte m_byDummy4;
            public byte m_bySize;
            public byte m_byFontType;
            public byte m_byStyle;
            public byte m_byHeightMagnify;
            public byte m_byWidthMagnify;
            public byte[] m_byArrDummy5;
            public int m_iTerminate;

            public SWITCH_DATA2_STRUCT(bool dummy)
            {
                m_byOffTextColor = 0;
                m_byArrDummy1 = new byte[3];
                m_nTextPointX = 0;
                m_nTextPointY = 0;
                m_byDummy2 = 0;
                m_byDummy3 = 0;
                m_byDummy4 = 0;
                m_bySize = 0;
                m_byFontType = 0;
                m_byStyle = 0;
                m_byHeightMagnify = 0;
                m_byWidthMagnify = 0;
                m_byArrDummy5 = new byte[4];
                m_iTerminate = 0;
            }

            public SWITCH_DATA2_STRUCT(SWITCH_DATA2_STRUCT a_ActionDataRangeStruct)
            {
                this = (SWITCH_DATA2_STRUCT)a_ActionDataRangeStruct.MemberwiseClone();
            }
        }

        //Screen Library & Group Library Info
        public struct LIB_SCREEN_GROUP_DATA_STRUCT
        {
            /// <summary>
            /// Two ints, so Marshal.SizeOf in GetSize counts 8 bytes.
            /// </summary>
            public int m_iDisplayGroup;
            public int m_iInputGroup;

            public LIB_SCREEN_GROUP_DATA_STRUCT(bool dummy)
            {
                m_iDisplayGroup = 0;
                m_iInputGroup = 0;
            }

            public LIB_SCREEN_GROUP_DATA_STRUCT(LIB_SCREEN_GROUP_DATA_STRUCT a_ActionDataRangeStruct)
            {
                this = (LIB_SCREEN_GROUP_DATA_STRUCT)a_ActionDataRangeStruct.MemberwiseClone();
            }
        }

        #endregion
    }
}
