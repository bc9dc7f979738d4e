/*
 * Converts a pie or bar chart part between its editor-side PieChartCDC model and a fixed binary
 * record, in both directions. Building from a component goes through SetData, which fills the
 * header, action, flange and per-entry chart and device structures. Write then emits them after
 * the base record in a set order, and GetSize adds up the same pieces. Read consumes the bytes in
 * that same order, and GetData(ScreenCountManager) rebuilds a PartObjectComponent from the loaded
 * fields. All of these share the struct fields below, so Write, Read and GetSize must change
 * together whenever a field is added, moved or resized.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.Data.DataObjects;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Holds up to MAX_NO_OF_CHART_DATA chart entries, each pairing a reference device with a
    /// colour and pattern record; only the first actionDataRangeStructure.dataNo entries are
    /// serialized, converted or added to the read table.
    /// </summary>
    public class PieChartSO : PDContact1SO
    {

        #region Structures

        /// <summary>
        /// Eight-byte header that WriteHeaderRangeStruct writes in field order (two bytes, one
        /// Int16 and one Int32); this is the size Marshal.SizeOf reports for it in
        /// SetHeaderRangeStruct and GetSize.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public Byte headerSize;			
			public Byte partID;					
			public Int16 partNo;        			
			public System.Int32 currentMode;	
			
			/// <summary>
			/// The bool argument is ignored; it only selects a constructor that sets defaults, with
			/// partID 20, the same ID used for the second link entry in SetPartsLinkData.
			/// </summary>
			public HEADERRANGE_STRUCT( bool dummy )
			{
                headerSize = 0;
                partID = 20;   
                partNo = 0;
                currentMode = 0;
			}
			public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT headerRangeStruct)
		    {
			    this.headerSize = headerRangeStruct.headerSize;   
			    this.partID = headerRangeStruct.partID;
			    this.partNo = headerRangeStruct.partNo;
			    this.currentMode = headerRangeStruct.currentMode;
		    }
		}

        /// <summary>
        /// Sixteen bytes on disk, written and read field by field in declaration order;
        /// GetActionDataRangeStructureSize adds the field sizes 1+1+1+1+2+1+1+2+2+2+2 to reach 16.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            /// <summary>
            /// Number of chart entries in use; it bounds every per-entry loop and must not exceed
            /// MAX_NO_OF_CHART_DATA, the length of both entry arrays.
            /// </summary>
            public Byte dataNo;
            public Byte chartType;
            /// <summary>
            /// The low four bits hold the data type code that GetDataType decodes and that
            /// GetData(ReadTableSO) uses to pick the read size for each device.
            /// </summary>
            public Byte dataType;
            public Byte dummy2;
            public UInt16 passwordDisplay;
            /// <summary>
            /// 1 when the part lies on the back layer, 0 otherwise; GetData treats any value other
            /// than 1 as the front layer.
            /// </summary>
            public Byte layerFlg;
            public Byte dummy1;
            /// <summary>
            /// Corners of the action box returned by RepresentationManager: point 1 is the
            /// rectangle's left and top, point 2 its right and bottom.
            /// </summary>
            public Int16 chartPoint1X;
            public Int16 chartPoint1Y;
            public Int16 chartPoint2X;
            public Int16 chartPoint2Y;

            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                dataNo = 0;
                chartType = 0;
                dataType = 0;
                dummy2 = 0;
                // passwordDisplay starts at 0xFFFF until SetActionDataRangeStruct stores the
                // security group.
                passwordDisplay = 0xFFFF;
                layerFlg = 0;
                dummy1 = 0;
                chartPoint1X = 0;
                chartPoint1Y = 0;
                chartPoint2X = 0;
                chartPoint2Y = 0;
            }
            public ACTIONDATARANGE_STRUCT(ACTIONDATARANGE_STRUCT actionDataRangeStruct)
            {
                this.dataNo = actionDataRangeStruct.dataNo;
                this.chartType = actionDataRangeStruct.chartType;
                this.dataType = actionDataRangeStruct.dataType;
                this.dummy2 = actionDataRangeStruct.dummy2;
                this.passwordDisplay = actionDataRangeStruct.passwordDisplay;
                this.layerFlg = actionDataRangeStruct.layerFlg;
                this.dummy1 = actionDataRangeStruct.dummy1;
                this.chartPoint1X = actionDataRangeStruct.chartPoint1X;
                this.chartPoint1Y = actionDataRangeStruct.chartPoint1Y;
                this.chartPoint2X = actionDataRangeStruct.chartPoint2X;
                this.chartPoint2Y = actionDataRangeStruct.chartPoint2Y;
            }
        }

        /// <summary>
        /// Flange record written as 16 fixed bytes followed by four bytes for each off-layer and
        /// each on-layer entry; structureSize holds that total.
        /// </summary>
        public struct FLANGEDATA_STRUCT
        {
            public Byte structureSize;					
			/// <summary>
			/// Three filler bytes written between structureSize and width; the constant 3 in
			/// GetFlangeDataStructSize stands for them, and the constant 2 there stands for dummy2.
			/// </summary>
			public Byte[] arrDummy;                  	
			public Int16 width;	    
			public Int16 height;
            public Int16 partsLibraryID;
            public Int16 dummy2;
			/// <summary>
			/// SetFlangeData stores 0 here for no image and 1 for a standard image; the on-side
			/// kind gets the same value.
			/// </summary>
			public Byte kindOFFLibrary;
			public Byte kindONLibrary;
			public Byte offLibraryNo;				    
			public Byte onLibraryNo;					

			public FLANGEDATA_STRUCT( bool dummy )
			{
                structureSize       = 0;
                width	    		= 0;
                height	    	  	= 0;
                partsLibraryID		= 0;
                kindOFFLibrary		= 0;
                kindONLibrary		= 0;
                offLibraryNo		= 0;
                onLibraryNo	    	= 0;
                // arrDummy must hold three bytes because WriteFlangeDataStruct and
                // ReadFlangeDataStruct index elements 0 to 2 directly.
                arrDummy			= new Byte[3];
                dummy2				= 0;
			}

            public FLANGEDATA_STRUCT(FLANGEDATA_STRUCT flangeDataStruct)
		    {
			    this.structureSize = flangeDataStruct.structureSize;   
			    this.width = flangeDataStruct.width;
			    this.height = flangeDataStruct.height;
			    this.partsLibraryID = flangeDataStruct.partsLibraryID;
			    this.kindOFFLibrary = flangeDataStruct.kindOFFLibrary;
			    this.kindONLibrary = flangeDataStruct.kindONLibrary;
			    this.offLibraryNo = flangeDataStruct.offLibraryNo;
			    this.onLibraryNo = flangeDataStruct.onLibraryNo;
			    // Assigning the array copies only the reference, so the new struct and its source
			    // share the same three filler bytes.
			    this.arrDummy = flangeDataStruct.arrDummy;
                this.dummy2 = flangeDataStruct.dummy2;
		    }
        }

        #pragma warning disable 0169, 0162
        /// <summary>
        /// Pack = 1 together with the four-element ByValArray makes Marshal.SizeOf return 8. That
        /// is the exact byte count WriteReferenceDeviceAndChartData writes per entry, and the
        /// per-entry size GetSize multiplies by dataNo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CHARTDATA_STRUCT
        {
            public Byte fgColor;
            public Byte bgColor;
            public Byte Dummy1;
            public Byte pattern;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Byte[] arrDummy;
            
            public CHARTDATA_STRUCT( bool dummy )
            {
                fgColor = 0;
                bgColor = 0;
                Dummy1 = 0;
                pattern = 0;
                // Four filler bytes are needed because the write and read loops index arrDummy 0
                // to 3.
                arrDummy = new Byte[4];
            }
            public CHARTDATA_STRUCT(CHARTDATA_STRUCT CharDataStruct)
            {
                this.fgColor = CharDataStruct.fgColor;
                this.bgColor = CharDataStruct.bgColor;
                this.Dummy1 = CharDataStruct.Dummy1;
                this.pattern = CharDataStruct.pattern;
                // As with the flange copy, arrDummy is shared with the source rather than
                // duplicated.
                this.arrDummy = CharDataStruct.arrDummy;
                
            }
        }
        #pragma warning restore 0169, 0162

        public struct LIBSCREENGROUPDATA_STRUCT
        {
            public Int32 displayGroup;
            public Int32 inputGroup;

            public LIBSCREENGROUPDATA_STRUCT(bool dummy)
            {
                displayGroup = 0;
                inputGroup = 0;
            }
            public LIBSCREENGROUPDATA_STRUCT(LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct)
            {
                this.displayGroup = libScreenGroupDataStruct.displayGroup;
                this.inputGroup = libScreenGroupDataStruct.inputGroup;
                
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Fixed capacity of both per-entry arrays; InitObjects allocates exactly this many slots,
        /// and the part-library backup covers all of them.
        /// </summary>
        private const int MAX_NO_OF_CHART_DATA = 10;

        private static int serialNo = 0;

        private HEADERRANGE_STRUCT headerRangeStructure;
		protected ACTIONDATARANGE_STRUCT actionDataRangeStructure;
        
        private FLANGEDATA_STRUCT flangeDataStruct;
        
		/// <summary>
		/// Parallel arrays: slot i of each describes chart entry i, and the write and read loops
		/// handle the device before the chart record for each i.
		/// </summary>
		private CHARTDATA_STRUCT[] arrChartDataStruct;
		private DEVICE_STRUCT[] arrReferenceDeviceStruct;

        private LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor sets the objects required for the PieChartSO
        /// </summary>
        /// <param name="screenCountManager"></param>
        public PieChartSO(ScreenCountManager screenCountManager)
        {
            // InitObjects runs first so the header, action, flange and entry arrays hold their
            // defaults before anything else touches them.
            this.InitObjects();
            this.ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// This constructor sets the PieChart structures used as per the PieChart object
        /// </summary>
        /// <param name="component"></param>
        public PieChartSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib=false): base(component)
        {
            // IsPartLibrary must be set before SetData, because SetBackupDeviceDataForPartLibrary,
            // called at the end of SetData, checks it.
            this.IsPartLibrary = isPartLib;
            m_sPartsName = string.Empty;

            // InitObjects and the ScreenCountManager assignment both come before SetData: SetData
            // writes into the arrays InitObjects allocates and increments
            // ScreenCountManager.PieChartSerialNo.
            this.InitObjects();
            this.ScreenCountManager = screenCountManager;
            SetData(component);
        }
        
        #endregion

        /// <summary>
        /// This function initializes all the variables
        /// </summary>
        /// 
        private void InitObjects()
        {
            m_sComment = string.Empty;
            m_sPartsName = string.Empty;

            headerRangeStructure = new HEADERRANGE_STRUCT(true);
			actionDataRangeStructure = new ACTIONDATARANGE_STRUCT(true);
            
            flangeDataStruct = new FLANGEDATA_STRUCT(true);

			// Every slot is filled through the (true) constructors, so each entry has its arrDummy
			// array even when fewer than MAX_NO_OF_CHART_DATA entries are used. Read depends on
			// this, since it writes into those arrays rather than creating them.
			arrChartDataStruct = new CHARTDATA_STRUCT[MAX_NO_OF_CHART_DATA];
			arrReferenceDeviceStruct = new DEVICE_STRUCT[MAX_NO_OF_CHART_DATA];

			for ( int i = 0; i < MAX_NO_OF_CHART_DATA ; i++)
			{
				arrChartDataStruct[ i ]= new CHARTDATA_STRUCT(true);
				arrReferenceDeviceStruct[ i ] = new DEVICE_STRUCT(true);
			}

            libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
        }

        /// <summary>
        /// The order of steps matters. SetActionDataRangeStruct converts ptStart and ptEnd in place
        /// on the shared part data object, and SetFlangeData, which runs later, takes width and
        /// height from those converted points. SetBackupDeviceDataForPartLibrary runs last, so a
        /// stored backup replaces the devices SetChartData has just resolved.
        /// </summary>
        private void SetData(IComponent component)
        {
            // Set the Part and the Label CDC related properties
            PieChartCDC pieChartCDC = (((component as PartObjectComponent).partDataCDC)) as PieChartCDC;
            PartDataCDC partLabelCDC = (((component as PartObjectComponent).partDataCDC)) as PartLabelCDC;
            this.SetData(ref partLabelCDC); 

            //Set the Action Data SO properties
            this.headerRangeStructure.partNo = (short)(++this.ScreenCountManager.PieChartSerialNo);
            this.SetHeaderRangeStruct(pieChartCDC);
            // The count is cast to Byte, so it wraps above 255; SetChartData then copies this many
            // entries into the ten-slot arrays.
            this.actionDataRangeStructure.dataNo = (Byte)pieChartCDC.PieChartDataList.Count;
            this.SetActionDataRangeStruct(partLabelCDC, pieChartCDC); 

            this.actionDataRangeStructure.layerFlg = (Byte)(component.LayerOrder == LayerOrderFrontBack.BACK_LAYER ? 1 : 0); 

            this.SetFlangeData(pieChartCDC); 
            this.SetChartData(pieChartCDC);
            this.SetBackupDeviceDataForPartLibrary(partLabelCDC);
        }

        #region Methods

        private void SetActionDataRangeStruct(PartDataCDC partDataCDC, PieChartCDC pieChartCDC)
        {
            // Chart type codes 1, 2 and 3 mirror GetChartType; an unknown type is stored as 1,
            // which reads back as Horizontal.
            switch (pieChartCDC.PieChartType)
            {
                case ePieChartType.Horizontal: this.actionDataRangeStructure.chartType = 1;
                    break;
                case ePieChartType.Vertical: this.actionDataRangeStructure.chartType = 2;
                    break;
                case ePieChartType.Pie: this.actionDataRangeStructure.chartType = 3;
                    break;
                default: this.actionDataRangeStructure.chartType = 1;
                    break;
            }
            switch (pieChartCDC.DataType)
            {
                // Bit positions must match GetDataType's decoding. For example, bit 1 gives 2
                // (UBIN16) and bits 1 and 3 give 10 (UBIN32).
                case eDataType.E_DT_BIN16_PLUS:
                    BitOperations.SetBitAtPosition(ref actionDataRangeStructure.dataType, 1, true);
                    break;
                case eDataType.E_DT_BIN32_PLUS:
                    BitOperations.SetBitAtPosition(ref actionDataRangeStructure.dataType, 1, true);
                    BitOperations.SetBitAtPosition(ref actionDataRangeStructure.dataType, 3, true);
                    break;
                case eDataType.E_DT_BIN16_PLUSMINUS:
                    {
                        BitOperations.SetBitAtPosition(ref actionDataRangeStructure.dataType, 0, true);
                        break;
                    }
                case eDataType.E_DT_BIN32_PLUSMINUS:
                     BitOperations.SetBitAtPosition(ref actionDataRangeStructure.dataType, 0, true);
                     BitOperations.SetBitAtPosition(ref actionDataRangeStructure.dataType, 3, true);
                    break;
                // Bits 0, 2 and 3 give 13, which GetDataType maps back to FLOAT32. Bit 1 is cleared
                // explicitly so the value stays 13.
                case eDataType.E_DT_FLOAT32:
                    BitOperations.SetBitAtPosition(ref actionDataRangeStructure.dataType, 0, true); 
                    BitOperations.SetBitAtPosition(ref actionDataRangeStructure.dataType, 1, false);
                    BitOperations.SetBitAtPosition(ref actionDataRangeStructure.dataType, 2, true); 
                    BitOperations.SetBitAtPosition(ref actionDataRangeStructure.dataType, 3, true); 
                    break;
                // An unlisted data type sets only bit 1, giving 2, which GetDataType reads back as
                // UBIN16.
                default:
                    BitOperations.SetBitAtPosition(ref actionDataRangeStructure.dataType, 1, true); 
                    break;
            }
            // The security group is narrowed to ushort; its fallback argument here is 0, while
            // GetData passes 65535 when decoding the same field.
            this.actionDataRangeStructure.passwordDisplay = (ushort)Helper.GetSecurityGroup(pieChartCDC.DisplaySecurity, (ushort)0); 
            // Point is a value type, so each point is copied out, converted by
            // SerializationManager and assigned back; the CDC itself ends up holding the converted
            // start and end.
            Point pPoint = new Point();
            pPoint.X = partDataCDC.ptStart.X; 
            pPoint.Y = partDataCDC.ptStart.Y; 
            SerializationManager.Default.GetConvertedCoordinates(ref pPoint);
            partDataCDC.ptStart = pPoint; 
            pPoint.X = partDataCDC.ptEnd.X; 
            pPoint.Y = partDataCDC.ptEnd.Y; 
            SerializationManager.Default.GetConvertedCoordinates(ref pPoint);
            partDataCDC.ptEnd = pPoint; 
            // OnGetActBoxRect fills r by reference. For example, a box at left 10, top 20, width
            // 100, height 50 gives chart points (10, 20) and (110, 70), because Right and Bottom
            // are Left + Width and Top + Height; each value is truncated to short.
            Rectangle r = new Rectangle(); // this r gets filled by RM
            RepresentationManager.Default.OnGetActBoxRect((PartImageCDC)(pieChartCDC), (PartLabelCDC)(pieChartCDC), ref r, false, new Rectangle());  
            this.actionDataRangeStructure.chartPoint1X = (short)r.Left;
            this.actionDataRangeStructure.chartPoint1Y = (short)r.Top; 
            this.actionDataRangeStructure.chartPoint2X = (short)r.Right;
            this.actionDataRangeStructure.chartPoint2Y = (short)r.Bottom; 

        }

        /// <summary>
        /// For each of the first dataNo entries, converts both RGB colours to one-byte colour
        /// values, maps the pattern, and resolves the reference device into the matching slot of
        /// the device array. PieChartDataList must hold at least dataNo items, which SetData
        /// ensures by taking dataNo from its Count.
        /// </summary>
        private void SetChartData(PieChartCDC pieChartCDC)
        {
            byte fgByteValue = 0;
            byte bgByteValue = 0;
            for (int cnt = 0; cnt < this.actionDataRangeStructure.dataNo; cnt++)
            {
                PIECHARTDATA_STRUCT pieChartDataStruct = new PIECHARTDATA_STRUCT(pieChartCDC.PieChartDataList[cnt]);

                fgByteValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(pieChartDataStruct.ClrFgColor); 
                this.arrChartDataStruct[cnt].fgColor = fgByteValue; 
                bgByteValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(pieChartDataStruct.ClrBgColor); 
                this.arrChartDataStruct[cnt].bgColor = bgByteValue;
                this.arrChartDataStruct[cnt].pattern = this.GetPatternType(pieChartDataStruct.Pattern);                
                SerializationManager.Default.GetDeviceInfo(pieChartDataStruct.ReferenceDevice, ref this.arrReferenceDeviceStruct[cnt]);
            }
        }

		/// <summary>
		/// This function fills headerRangeStructure from PieChartCDC
		/// </summary>
		/// <param name="pieChartCDC"></param>
        private void SetHeaderRangeStruct(PieChartCDC pieChartCDC)
        {
            this.headerRangeStructure.partNo = this.headerRangeStruct.partNo; 
            this.m_sComment = pieChartCDC.Comment;
            // The header size counts the 8-byte header plus the aligned lengths of the part name
            // and the comment, which Write emits right after the header. m_sComment must be
            // assigned first, as on the line above, for its length to be counted.
            this.headerRangeStructure.headerSize = (byte)(Marshal.SizeOf(this.headerRangeStructure) + Helper.Get4nAlignedTextLength(m_sPartsName,null) + Helper.Get4nAlignedTextLength(m_sComment,null)); 
            // GetCurrentMode turns the CDC mode into the Int32 stored here; GetData uses the
            // overload taking a short to turn it back.
            this.headerRangeStructure.currentMode = GetCurrentMode(pieChartCDC.CurrentMode); 
        }

        /// <summary>
        /// Sets the flange data structure from the pie chart
        /// </summary>
        /// <param name="pieChartCDC"></param>
        private void SetFlangeData(PieChartCDC pieChartCDC)
        {
            // layerData comes from RepresentationManager for this chart. With no image, its counts
            // are zeroed; with a standard image, the flange takes its counts and library ID from
            // it. Any other image type leaves the flange kind, counts and ID as they already are.
            LayerDataCDC layerData;
            LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();

            layerData = RepresentationManager.Default.OnGetLayerdata(pieChartCDC); 

            //Based on the Image type set the Flange data
            if (pieChartCDC.ImageType == eImageType.E_NO_IMAGE)
            {
                this.flangeDataStruct.offLibraryNo = 0;
                this.flangeDataStruct.onLibraryNo = 0;
                // Zeroing layerData's counts also makes the two copy loops below add nothing,
                // because they loop on layerData's counts rather than on the flange's.
                layerData.m_byOffLibraryNo = this.flangeDataStruct.offLibraryNo;
                layerData.m_byOnLibraryNo = this.flangeDataStruct.onLibraryNo;
                this.flangeDataStruct.kindOFFLibrary = 0;
                this.flangeDataStruct.kindONLibrary = 0;
                this.flangeDataStruct.partsLibraryID = 0;
            }
            else if (pieChartCDC.ImageType == eImageType.E_STANDARD_IMAGE)
            {
                //Fill flange data struct
                this.flangeDataStruct.kindOFFLibrary = 1;
                this.flangeDataStruct.kindONLibrary = 1;
                this.flangeDataStruct.offLibraryNo = layerData.m_byOffLibraryNo;
                this.flangeDataStruct.onLibraryNo = layerData.m_byOnLibraryNo;
                this.flangeDataStruct.partsLibraryID = (short)layerData.m_nPartLibraryID;
            }

            // structureSize is the 16 fixed bytes plus one LAYERDATA_STRUCT size for each off and
            // each on entry; the sum is cast to Byte and wraps above 255.
            this.flangeDataStruct.structureSize = (byte)(this.GetFlangeDataStructSize() 
                + (Marshal.SizeOf(layerDataStruct) * this.flangeDataStruct.offLibraryNo)
                + (Marshal.SizeOf(layerDataStruct) * this.flangeDataStruct.onLibraryNo));


            // Entries are appended to m_arrOffLayerData and m_arrOnLayerData, and
            // WriteFlangeDataStruct reads them from index 0, so the lists must start empty for the
            // written entries to be these ones.
            for (int i = 0; i < layerData.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT myLayerData = new LayerDataCDC.LAYERDATA_STRUCT();
                myLayerData.m_byBgColor = layerData.m_OffLayerDataArray[i].m_byBgColor;
                myLayerData.m_byFgColor = layerData.m_OffLayerDataArray[i].m_byFgColor;
                myLayerData.m_byPattern = layerData.m_OffLayerDataArray[i].m_byPattern;
                this.m_arrOffLayerData.Add(myLayerData);
            }

            for (int i = 0; i < layerData.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT myLayerData = new LayerDataCDC.LAYERDATA_STRUCT();
                myLayerData.m_byBgColor = layerData.m_OnLayerDataArray[i].m_byBgColor;
                myLayerData.m_byFgColor = layerData.m_OnLayerDataArray[i].m_byFgColor;
                myLayerData.m_byPattern = layerData.m_OnLayerDataArray[i].m_byPattern;
                this.m_arrOnLayerData.Add(myLayerData);
            }

            // Width and height count both end pixels: start X 10 and end X 109 give width 100, and
            // GetData restores end X as 10 + 100 - 1 = 109.
            this.flangeDataStruct.width = (short)(pieChartCDC.ptEnd.X - pieChartCDC.ptStart.X + 1);
            this.flangeDataStruct.height = (short)(pieChartCDC.ptEnd.Y - pieChartCDC.ptStart.Y + 1);
        }

        #endregion


        #region IWLD Members

        /// <summary>
        /// Write order: base record, 8-byte header, part name, comment, 16-byte action data, flange
        /// data with its layer entries, then for each entry the device followed by 8 chart bytes.
        /// Read follows the same order and GetSize adds up the same pieces, so all three must
        /// change together.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);

            this.WriteHeaderRangeStruct(ref bw);
            bw.WriteString(this.m_sPartsName);
            bw.WriteString(this.m_sComment);
            this.WriteActionDataRangeStruct(ref bw);
            this.WriteFlangeDataStruct(ref bw);
            this.WriteReferenceDeviceAndChartData(ref bw);
        }
        /// <summary>
        /// Each entry is the device record followed by the eight bytes of CHARTDATA_STRUCT in field
        /// order, filler bytes included.
        /// </summary>
        private void WriteReferenceDeviceAndChartData(ref BinaryWriterEx bw)
        {
            for (int i = 0; i < this.actionDataRangeStructure.dataNo; i++)
            {
                this.WriteDeviceData(ref bw, this.arrReferenceDeviceStruct[i]);

                bw.WriteByte(this.arrChartDataStruct[i].fgColor);
                bw.WriteByte(this.arrChartDataStruct[i].bgColor);
                bw.WriteByte(this.arrChartDataStruct[i].Dummy1);
                bw.WriteByte(this.arrChartDataStruct[i].pattern);
                bw.WriteByte(this.arrChartDataStruct[i].arrDummy[0]);
                bw.WriteByte(this.arrChartDataStruct[i].arrDummy[1]);
                bw.WriteByte(this.arrChartDataStruct[i].arrDummy[2]);
                bw.WriteByte(this.arrChartDataStruct[i].arrDummy[3]);
            }
        }
        /// <summary>
        /// Writes 16 fixed bytes, then four bytes per layer entry in the order fg, bg, filler,
        /// pattern. The loops use the flange counts, so the layer lists must hold at least that
        /// many entries.
        /// </summary>
        private void WriteFlangeDataStruct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.flangeDataStruct.structureSize);
            bw.WriteByte(this.flangeDataStruct.arrDummy[0]);
            bw.WriteByte(this.flangeDataStruct.arrDummy[1]);
            bw.WriteByte(this.flangeDataStruct.arrDummy[2]);
            bw.WriteShort(this.flangeDataStruct.width);
            bw.WriteShort(this.flangeDataStruct.height);
            bw.WriteShort(this.flangeDataStruct.partsLibraryID);
            bw.WriteShort(this.flangeDataStruct.dummy2);
            bw.WriteByte(this.flangeDataStruct.kindOFFLibrary);
            bw.WriteByte(this.flangeDataStruct.kindONLibrary);
            bw.WriteByte(this.flangeDataStruct.offLibraryNo);
            bw.WriteByte(this.flangeDataStruct.onLibraryNo);

            for (int i = 0; i < this.flangeDataStruct.offLibraryNo; i++)
            {
                bw.WriteByte(this.m_arrOffLayerData[i].m_byFgColor);
                bw.WriteByte(this.m_arrOffLayerData[i].m_byBgColor);
                bw.WriteByte(this.m_arrOffLayerData[i].m_byDummy);
                bw.WriteByte(this.m_arrOffLayerData[i].m_byPattern);
            }

            for (int i = 0; i < this.flangeDataStruct.onLibraryNo; i++)
            {
                bw.WriteByte(this.m_arrOnLayerData[i].m_byFgColor);
                bw.WriteByte(this.m_arrOnLayerData[i].m_byBgColor);
                bw.WriteByte(this.m_arrOnLayerData[i].m_byDummy);
                bw.WriteByte(this.m_arrOnLayerData[i].m_byPattern);
            }
        }

        /// <summary>
        /// Writes the 16 bytes in declaration order; ReadActionDataRangeStruct reads them back in
        /// the same order.
        /// </summary>
        private void WriteActionDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.actionDataRangeStructure.dataNo);
            bw.WriteByte(this.actionDataRangeStructure.chartType);
            bw.WriteByte(this.actionDataRangeStructure.dataType);
            bw.WriteByte(this.actionDataRangeStructure.dummy2);
            bw.WriteUShort(this.actionDataRangeStructure.passwordDisplay);
            bw.WriteByte(this.actionDataRangeStructure.layerFlg);
            bw.WriteByte(this.actionDataRangeStructure.dummy1);
            bw.WriteShort(this.actionDataRangeStructure.chartPoint1X);
            bw.WriteShort(this.actionDataRangeStructure.chartPoint1Y);
            bw.WriteShort(this.actionDataRangeStructure.chartPoint2X);
            bw.WriteShort(this.actionDataRangeStructure.chartPoint2Y);
        }

        private void WriteHeaderRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.headerRangeStructure.headerSize);
            bw.WriteByte(this.headerRangeStructure.partID);
            bw.WriteShort(this.headerRangeStructure.partNo);
            bw.WriteInt(this.headerRangeStructure.currentMode);
        }

        /// <summary>
        /// Read assumes the object was made by a constructor that ran InitObjects, because the
        /// chart and flange filler arrays are written into, not allocated, and the layer lists are
        /// appended to.
        /// </summary>
        public override void Read(ref BinaryReaderEx br)
        {
            base.Read(ref br);
            this.ReadHeaderRangeStruct(ref br);
            this.m_sPartsName = br.ReadString();
            this.m_sComment = br.ReadString();
            this.ReadActionDataRangeStruct(ref br);
            this.ReadFlangeDataStruct(ref br);
            this.ReadReferenceDeviceAndChartData(ref br);
        }
        /// <summary>
        /// dataNo comes from the stream at this point; a value above MAX_NO_OF_CHART_DATA would
        /// exceed the ten slots of both arrays.
        /// </summary>
        private void ReadReferenceDeviceAndChartData(ref BinaryReaderEx br)
        {
            for (int i = 0; i < this.actionDataRangeStructure.dataNo; i++)
            {
                this.arrReferenceDeviceStruct[i] = this.ReadDeviceData(br);

                this.arrChartDataStruct[i].fgColor = br.ReadByte();
                this.arrChartDataStruct[i].bgColor = br.ReadByte();
                this.arrChartDataStruct[i].Dummy1 = br.ReadByte() ;
                this.arrChartDataStruct[i].pattern = br.ReadByte();
                this.arrChartDataStruct[i].arrDummy[0] = br.ReadByte();
                this.arrChartDataStruct[i].arrDummy[1] = br.ReadByte();
                this.arrChartDataStruct[i].arrDummy[2] = br.ReadByte();
                this.arrChartDataStruct[i].arrDummy[3] = br.ReadByte();
            }
        }
        /// <summary>
        /// Layer entries are appended in stream order, off entries first, matching the order in
        /// which WriteFlangeDataStruct emits them.
        /// </summary>
        private void ReadFlangeDataStruct(ref BinaryReaderEx br)
        {
            this.flangeDataStruct.structureSize = br.ReadByte();
            this.flangeDataStruct.arrDummy[0] = br.ReadByte();
            this.flangeDataStruct.arrDummy[1] = br.ReadByte();
            this.flangeDataStruct.arrDummy[2] = br.ReadByte();
            this.flangeDataStruct.width = br.ReadShort();
            this.flangeDataStruct.height = br.ReadShort();
            this.flangeDataStruct.partsLibraryID = br.ReadShort();
            this.flangeDataStruct.dummy2 = br.ReadShort();
            this.flangeDataStruct.kindOFFLibrary = br.ReadByte();
            this.flangeDataStruct.kindONLibrary = br.ReadByte();
            this.flangeDataStruct.offLibraryNo = br.ReadByte();
            this.flangeDataStruct.onLibraryNo = br.ReadByte();

            for (int i = 0; i < this.flangeDataStruct.offLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerData = new LayerDataCDC.LAYERDATA_STRUCT();
                layerData.m_byFgColor = br.ReadByte();
                layerData.m_byBgColor = br.ReadByte();
                layerData.m_byDummy = br.ReadByte();
                layerData.m_byPattern = br.ReadByte();
                this.m_arrOffLayerData.Add(layerData);
            }

            for (int i = 0; i < this.flangeDataStruct.onLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerData = new LayerDataCDC.LAYERDATA_STRUCT();
                layerData.m_byFgColor = br.ReadByte();
                layerData.m_byBgColor = br.ReadByte();
                layerData.m_byDummy = br.ReadByte();
                layerData.m_byPattern = br.ReadByte();
                this.m_arrOnLayerData.Add(layerData);
            }
        }
        /// <summary>
        /// Being protected and virtual, this reader can be overridden by a derived class; any
        /// override must still consume exactly the bytes the writer emits, or the flange and entry
        /// sections that follow will be misread.
        /// </summary>
        protected virtual void ReadActionDataRangeStruct(ref BinaryReaderEx br)
        {
            this.actionDataRangeStructure.dataNo = br.ReadByte();
            this.actionDataRangeStructure.chartType = br.ReadByte();
            this.actionDataRangeStructure.dataType = br.ReadByte();
            this.actionDataRangeStructure.dummy2 = br.ReadByte();
            this.actionDataRangeStructure.passwordDisplay = br.ReadUShort();
            this.actionDataRangeStructure.layerFlg = br.ReadByte();
            this.actionDataRangeStructure.dummy1 = br.ReadByte();
            this.actionDataRangeStructure.chartPoint1X = br.ReadShort();
            this.actionDataRangeStructure.chartPoint1Y = br.ReadShort();
            this.actionDataRangeStructure.chartPoint2X = br.ReadShort();
            this.actionDataRangeStructure.chartPoint2Y = br.ReadShort();

        }

        /// <summary>
        /// Reads 1 + 1 + 2 + 4 bytes, mirroring WriteHeaderRangeStruct.
        /// </summary>
        private void ReadHeaderRangeStruct(ref BinaryReaderEx br)
        {
            this.headerRangeStructure.headerSize = br.ReadByte();
            this.headerRangeStructure.partID = br.ReadByte();
            this.headerRangeStructure.partNo = br.ReadShort();
            this.headerRangeStructure.currentMode = br.ReadInt32();
        }

        #endregion

        #region PartsSO Members

        /// <summary>
        /// Builds a new PartObjectComponent whose entity ID is the next PieChartCounter value, then
        /// fills its CDC from the loaded structures. The backup of all device slots is stored on
        /// the CDC before base GetData runs. The end point is rebuilt from the loaded top-left plus
        /// the flange width and height.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            PartLabelCDC partLabelCDC;
            PartDataCDC partObjectCDC;
            PieChartCDC pieChartCDC;
            ScreenCountManager screenCountManoagerRef = screenCountManager;
            this.EntityId = ++screenCountManoagerRef.PieChartCounter;
            PartObjectComponent pierChartComponent = new PartObjectComponent(this.EntityId, "PIECHART");
            // As in SetData, the three variables refer to the same partDataCDC object cast three
            // ways.
            partLabelCDC = (pierChartComponent.partDataCDC) as PartLabelCDC;
            partObjectCDC = pierChartComponent.partDataCDC;
            pieChartCDC = ((pierChartComponent.partDataCDC)) as PieChartCDC;

            this.GetBackupDeviceDataForPartLibrary(partObjectCDC);

            // Base GetData fills the shared CDC first; the pie-chart values assigned after it take
            // precedence over anything it set on the same properties.
            this.GetData(ref partObjectCDC);
            pieChartCDC.EntityType = eEntityType.E_PIECHART;                
            pieChartCDC.Comment = this.m_sComment;
            pieChartCDC.PartName = this.m_sPartsName;
            pieChartCDC.CurrentMode = this.GetCurrentMode((short)this.headerRangeStructure.currentMode); 
            pieChartCDC.ptStart = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            pieChartCDC.ptEnd = new Point(this.m_ptLeftTop.X + this.flangeDataStruct.width - 1, this.m_ptLeftTop.Y + this.flangeDataStruct.height - 1);
            pierChartComponent.StartPoint = new Point(pieChartCDC.ptStart.X, pieChartCDC.ptStart.Y); 
            pierChartComponent.EndPoint = new Point(pieChartCDC.ptEnd.X, pieChartCDC.ptEnd.Y); 
            // Only a stored 1 means back layer; 0 or any other value gives the front layer.
            pierChartComponent.LayerOrder = this.actionDataRangeStructure.layerFlg == 1 ? LayerOrderFrontBack.BACK_LAYER : LayerOrderFrontBack.FRONT_LAYER;
            this.GetChartType(ref pieChartCDC);
            this.GetDataType(ref pieChartCDC);
            pieChartCDC.DisplaySecurity = Helper.GetSecurityGroup((int)this.actionDataRangeStructure.passwordDisplay, (ushort)65535); 
            this.GetFlangeData(ref partLabelCDC);
            this.GetChartData(ref pieChartCDC);
            return pierChartComponent;
        }

        // Read data added to read table
        public override void GetData(ReadTableSO readTableSO)
        {
            // Codes 1 and 2, the 16-bit types, read one unit per device, and every other code
            // reads two. For example, UBIN32 is stored as 10, so each of its devices is added with
            // dataSize 2, and FLOAT32 (13) also gets 2.
            byte calcType = 0;
            calcType = (byte)(this.actionDataRangeStructure.dataType & 0x0F);
            uint dataSize = (uint)((calcType == 1) || (calcType == 2) ? 1 : 2);
            for (int i = 0; i < this.actionDataRangeStructure.dataNo; i++)
            {
                // Each of the first dataNo reference devices is added once; slots beyond dataNo
                // are left out even though they exist.
                this.AddDeviceToReadTable(this.arrReferenceDeviceStruct[i], readTableSO, true, dataSize, false);
            }
        }

        /// <summary>
        /// Gets the Data in CDC based on the Data type value
        /// </summary>
        /// <param name="pieChartCDC"></param>
        private void GetDataType(ref PieChartCDC pieChartCDC)
        {
            byte calcType = 0;
            calcType = (byte)(this.actionDataRangeStructure.dataType & 0x0F);
            // These codes mirror the bits set in SetActionDataRangeStruct: bit 0 gives 1, bit 1
            // gives 2, bits 0 and 3 give 9, bits 1 and 3 give 10, and bits 0, 2 and 3 give 13. Any
            // other pattern falls back to UBIN16.
            switch (calcType)
            {
                case 1: pieChartCDC.DataType = eDataType.E_DT_BIN16_PLUSMINUS; break;
                case 2: pieChartCDC.DataType = eDataType.E_DT_BIN16_PLUS; break;
                case 9: pieChartCDC.DataType = eDataType.E_DT_BIN32_PLUSMINUS; break;
                case 10: pieChartCDC.DataType = eDataType.E_DT_BIN32_PLUS; break;
                case 13: pieChartCDC.DataType = eDataType.E_DT_FLOAT32; break;
                default: pieChartCDC.DataType = eDataType.E_DT_BIN16_PLUS; break;
            }
        }

        /// <summary>
        /// Gets the Data in CDC based on the chart Constant value
        /// </summary>
        /// <param name="pieChartCDC"></param>
        private void GetChartType(ref PieChartCDC pieChartCDC)
        {
            // Codes 1, 2 and 3 map back to the types SetActionDataRangeStruct stored; any other
            // byte read from a file gives Horizontal.
            switch (this.actionDataRangeStructure.chartType)
            {
                case 1: pieChartCDC.PieChartType = ePieChartType.Horizontal;
                    break;
                case 2: pieChartCDC.PieChartType = ePieChartType.Vertical;
                    break;
                case 3: pieChartCDC.PieChartType = ePieChartType.Pie;
                    break;
                default: pieChartCDC.PieChartType = ePieChartType.Horizontal;
                    break;
            }
        }

        /// <summary>
        /// Gets the Chart Data
        /// </summary>
        /// <param name="pieChartCDC"></param>
        private void GetChartData(ref PieChartCDC pieChartCDC)
        {
            // Appends one PIECHARTDATA_STRUCT per used entry to PieChartDataList, turning the
            // stored colour bytes back into RGB, mapping the pattern back and turning the device
            // struct into an address. The list is appended to, so it is expected to start empty.
            for (int i = 0; i < this.actionDataRangeStructure.dataNo; i++)
            {
                PIECHARTDATA_STRUCT pieChartDataStruct = new PIECHARTDATA_STRUCT();
                pieChartDataStruct.ClrFgColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.arrChartDataStruct[i].fgColor);
                pieChartDataStruct.ClrBgColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.arrChartDataStruct[i].bgColor);
                pieChartDataStruct.Pattern = this.GetPatternType(this.arrChartDataStruct[i].pattern);                
                pieChartDataStruct.ReferenceDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(arrReferenceDeviceStruct[i], "WORD_R_RW");
                pieChartCDC.PieChartDataList.Add(pieChartDataStruct);
            }
        }

        /// <summary>
        /// Gets the Flange data object in CDC
        /// </summary>
        /// <param name="partLabelCDC"></param>
        private void GetFlangeData(ref PartLabelCDC partLabelCDC)
        {
            // Counts and library ID come from the flange, so the layer lists must hold at least
            // that many entries, which ReadFlangeDataStruct provides after a Read; the filler byte
            // is not copied into the new layer entries.
            LayerDataCDC layer = new LayerDataCDC();
            // Only a zero kindOFFLibrary switches the image type to none. Otherwise the existing
            // image type is left unchanged.
            if (this.flangeDataStruct.kindOFFLibrary == 0)
            {
                partLabelCDC.ImageType = eImageType.E_NO_IMAGE;
            }

            layer.m_byOffLibraryNo = this.flangeDataStruct.offLibraryNo;
            layer.m_byOnLibraryNo = this.flangeDataStruct.onLibraryNo;
            layer.m_nPartLibraryID = this.flangeDataStruct.partsLibraryID;

            layer.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int i = 0; i < layer.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT myLayerData = new LayerDataCDC.LAYERDATA_STRUCT();
                myLayerData.m_byBgColor = this.m_arrOffLayerData[i].m_byBgColor;
                myLayerData.m_byFgColor = this.m_arrOffLayerData[i].m_byFgColor;
                myLayerData.m_byPattern = this.m_arrOffLayerData[i].m_byPattern;
                layer.m_OffLayerDataArray.Add(myLayerData);
            }

            layer.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int i = 0; i < layer.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT myLayerData = new LayerDataCDC.LAYERDATA_STRUCT();
                myLayerData.m_byBgColor = this.m_arrOnLayerData[i].m_byBgColor;
                myLayerData.m_byFgColor = this.m_arrOnLayerData[i].m_byFgColor;
                myLayerData.m_byPattern = this.m_arrOnLayerData[i].m_byPattern;
                layer.m_OnLayerDataArray.Add(myLayerData);
            }

            // RepresentationManager applies the rebuilt layer colours to partLabelCDC, which is
            // passed by reference.
            RepresentationManager.Default.OnSetColorsFromLayerdata(layer, ref partLabelCDC); 
        }

        /// <summary>
        /// For example, with dataNo 3 and one off and one on layer entry, the size is base + 8 +
        /// aligned name + aligned comment + 16 + 16 + two layer structs + three device structs + 3
        /// × 8. The layer and device sizes come from Marshal.SizeOf of their structs.
        /// </summary>
        public override uint GetSize()
        {
            LayerDataCDC.LAYERDATA_STRUCT layerDataCDCDeviceStruct = new LayerDataCDC.LAYERDATA_STRUCT();
            DEVICE_STRUCT deviceStruct = new DEVICE_STRUCT();

            return (uint)(base.GetSize() + Marshal.SizeOf(this.headerRangeStructure)
            + Helper.Get4nAlignedTextLength(m_sPartsName,null) + Helper.Get4nAlignedTextLength(m_sComment,null) 
            + this.GetActionDataRangeStructureSize() + this.GetFlangeDataStructSize()
            + (this.flangeDataStruct.offLibraryNo * Marshal.SizeOf(layerDataCDCDeviceStruct)) 
            + (this.flangeDataStruct.onLibraryNo * Marshal.SizeOf(layerDataCDCDeviceStruct)) 
            + (this.actionDataRangeStructure.dataNo * Marshal.SizeOf(deviceStruct)) 
            + (this.actionDataRangeStructure.dataNo * Marshal.SizeOf(default(CHARTDATA_STRUCT))));
        }

        private int GetActionDataRangeStructureSize()
        {
            // Sums the fields one by one, using Marshal.SizeOf on each boxed primitive, for 16
            // bytes in all, matching what WriteActionDataRangeStruct writes.
            return Marshal.SizeOf(this.actionDataRangeStructure.dataNo)
                + Marshal.SizeOf(this.actionDataRangeStructure.chartType)
                + Marshal.SizeOf(this.actionDataRangeStructure.dataType)
                + Marshal.SizeOf(this.actionDataRangeStructure.dummy2)
                + Marshal.SizeOf(this.actionDataRangeStructure.passwordDisplay)
                + Marshal.SizeOf(this.actionDataRangeStructure.layerFlg)
                + Marshal.SizeOf(this.actionDataRangeStructure.dummy1)
                + Marshal.SizeOf(this.actionDataRangeStructure.chartPoint1X)
                + Marshal.SizeOf(this.actionDataRangeStructure.chartPoint1Y)
                + Marshal.SizeOf(this.actionDataRangeStructure.chartPoint2X)
                + Marshal.SizeOf(this.actionDataRangeStructure.chartPoint2Y);
        }

        private int GetFlangeDataStructSize()
        {
            // Sums to 16: 1 + 3 + 2 + 2 + 2 + 2 + 1 + 1 + 1 + 1, with the literals 3 and 2
            // standing for arrDummy and dummy2.
            return Marshal.SizeOf(this.flangeDataStruct.structureSize)
                + 3
                + Marshal.SizeOf(this.flangeDataStruct.width)
                + Marshal.SizeOf(this.flangeDataStruct.height)
                + Marshal.SizeOf(this.flangeDataStruct.partsLibraryID)
                + 2
                + Marshal.SizeOf(this.flangeDataStruct.kindOFFLibrary)
                + Marshal.SizeOf(this.flangeDataStruct.kindONLibrary)
                + Marshal.SizeOf(this.flangeDataStruct.offLibraryNo)
                + Marshal.SizeOf(this.flangeDataStruct.onLibraryNo);
        }

        /// <summary>
        /// Fills two link entries for this part, both with the same display point. The first has
        /// link type 16, the base partNo and a pointer to the start of the part data. The second
        /// has link type 48, part ID 20 and this header's partNo, and points past the base record,
        /// where this class's header begins.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = this.headerRangeStruct.partNo; 
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)this.m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;

            // Only the local copy of the pointer changes; for example, a pointer of 1000 and a
            // base size of 40 give 1040 for the second entry, while the caller's value stays 1000.
            a_uiPartsDataPtr += base.GetSize();

            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = 20;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.headerRangeStructure.partNo; 
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)this.m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone copies the struct fields but not the arrays they reference, so the clone
        /// shares arrChartDataStruct, arrReferenceDeviceStruct and the filler arrays with the
        /// original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

        #region LIB Handled on CS Part

        /// <summary>
        /// For a part-library part that has been saved before, every slot of
        /// arrReferenceDeviceStruct is replaced from the CDC's KeepDeviceData, keyed "0" to "9". A
        /// missing key sets the slot to default(DEVICE_STRUCT), since TryGetValue outputs the
        /// default when it fails. First saves and non-library parts keep the devices resolved from
        /// the chart data.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                for (int i = 0; i < this.arrReferenceDeviceStruct.Length; i++)
                {
                    DEVICE_STRUCT tempDev = new DEVICE_STRUCT();
                    cdc.KeepDeviceData.TryGetValue(i.ToString(), out tempDev);
                    arrReferenceDeviceStruct[i] = tempDev;
                }
            }
        }

        /// <summary>
        /// For part-library parts, a new dictionary replaces any existing KeepDeviceData and
        /// receives all MAX_NO_OF_CHART_DATA slots, unused ones included, each keyed by its index
        /// as a string; because the dictionary is new, Add never meets a duplicate key.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                cdc.KeepDeviceData = new Dictionary<string, DEVICE_STRUCT>();
                for (int i = 0; i < this.arrReferenceDeviceStruct.Length; i++)
                {
                    cdc.KeepDeviceData.Add(i.ToString(), this.arrReferenceDeviceStruct[i]);
                }
            }
        }
        #endregion
    }
}
