/*
 * Converts an alarm log display part between three forms: the design-time AlarmLogDisplayCDC
 * component, a set of fixed-layout structures held in fields, and the byte stream that Write emits
 * and Read consumes. Building from a component runs SetData, which packs check boxes into bit
 * fields, maps RGB colors to byte codes, computes the list's pixel height and the column order,
 * and fills the offsets in the action data range. GetData(ScreenCountManager) runs the reverse
 * mapping after Read and builds a new component from the structures. Write, Read and GetSize walk
 * the same sequence of blocks, so a change to one must be matched in the others. The title
 * encoding depends on the title font, so primaryDataRange2Struct must be filled before any column
 * title is read or written.
 */
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Class for Parts Serialization Data For AlarmLogDisplay
    /// </summary>
    public class AlarmLogDisplaySO : PDContact1SO
    {
        #region Private Structures

        /// <summary>
        /// Fixed header block. SetHeaderRangeStruct fills partNo, headerSize and currentMode, and
        /// headerSize is also the starting point for both offsets computed in
        /// SetActionAndAdvanceData.
        /// </summary>
        private HEADER_RANGE_STRUCT headerRangeStructure;
        /// <summary>
        /// Holds displayDataPtr and advancedDataPtr, both counted from the start of this part's
        /// header. Only SetActionAndAdvanceData computes them, so a part that was neither built
        /// from a component nor loaded by Read writes them as zero.
        /// </summary>
        private ACTION_DATA_RANGE_STRUCT actionDataRangeStructure;
        /// <summary>
        /// Main layout block: layer flag, image id, option bits, level visibility bits, the 25
        /// color and flash entries, and the list rectangle held in point1 and point2.
        /// </summary>
        private PRIMARY_DATA_RANGE1_STRUCT primaryDataRange1Struct;
        /// <summary>
        /// Title text block. Its titleFont selects the encoding of five of the six column titles,
        /// and whether an outline font size or two magnification bytes are stored in the block.
        /// </summary>
        private PRIMARY_DATA_RANGE2_STRUCT primaryDataRange2Struct;
        /// <summary>
        /// Protected because ReadPrimaryDataRange3Struct is virtual; a derived part that reads this
        /// block its own way fills this same field.
        /// </summary>
        protected PRIMARY_DATA_RANGE3_STRUCT primaryDataRange3Struct;
        /// <summary>
        /// Six column item blocks. Write emits them in the order occurred time, message, recovery,
        /// confirmation, cumulative time, occurred number, each followed by its title, and the
        /// constructors number their itemColumn 1 to 6 in that order.
        /// </summary>
        private SETTING_ITEM_DATA_STRUCT occurredTimeStruct;
        private SETTING_ITEM_DATA_STRUCT messageStruct;
        private SETTING_ITEM_DATA_STRUCT repairTimeStruct;
        private SETTING_ITEM_DATA_STRUCT confirmTimeStruct;
        private SETTING_ITEM_DATA_STRUCT cumulativeTimeStruct;
        private SETTING_ITEM_DATA_STRUCT occurredNoStruct;
        private DISPLAY_DATA_RANGE_STRUCT displayDataRangeStruct;
        private LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;
        /// <summary>
        /// Column titles written after their item blocks. The four grid column titles stay empty
        /// when the text browser option is on, in which case the item's textId is stored instead;
        /// the cumulative time and occurred number titles are filled either way.
        /// </summary>
        private string occurredTimeTitle;
        private string messageTitle;
        private string repairTimeTitle;
        private string confirmTimeTitle;
        private string cumulativeTimeTitle;
        private string occurredNoTitle;
        private static int m_iSerialNo;
        /// <summary>
        /// Row positions, 0 to 3, of each named item in the component's ItamDataGridColumn grid.
        /// SetColumnIndex sets them, and SetActionAndAdvanceData and GetAdvanceData use them to
        /// pick the matching ItemDataStruct row.
        /// </summary>
        private int occuranceColIndex;
        private int messageColIndex;
        private int RecoveryColIndex;
        private int ConfirmColIndex;
        /// <summary>
        /// Encoding for the column titles. Write and Read each recompute it from the title font
        /// before use, so they do not depend on the value left here or by SetData.
        /// </summary>
        private Encoding encoding = Encoding.Default;

        #endregion

        #region Constructors

        /// <summary>
        /// Class Constructor
        /// </summary>
        /// <param name="screenCountManager"></param>
        public AlarmLogDisplaySO(ScreenCountManager screenCountManager)
        {
            // Builds a part with default structures and no component data; Read or SetData must
            // fill them before Write gives a meaningful part.
            m_sComment = string.Empty;

            headerRangeStructure = new HEADER_RANGE_STRUCT(true);
            actionDataRangeStructure = new ACTION_DATA_RANGE_STRUCT(true);
            primaryDataRange1Struct = new PRIMARY_DATA_RANGE1_STRUCT(true);
            primaryDataRange2Struct = new PRIMARY_DATA_RANGE2_STRUCT(true);
            primaryDataRange3Struct = new PRIMARY_DATA_RANGE3_STRUCT(true);
            occurredTimeStruct = new SETTING_ITEM_DATA_STRUCT(true);
            messageStruct = new SETTING_ITEM_DATA_STRUCT(true);
            repairTimeStruct = new SETTING_ITEM_DATA_STRUCT(true);
            confirmTimeStruct = new SETTING_ITEM_DATA_STRUCT(true);
            cumulativeTimeStruct = new SETTING_ITEM_DATA_STRUCT(true);
            occurredNoStruct = new SETTING_ITEM_DATA_STRUCT(true);
            displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(true);
            libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);

            // Item column numbers 1 to 6 follow the order in which Write emits the six item
            // blocks; Read overwrites them with the stored values.
            occurredTimeStruct.itemColumn = 1;
            messageStruct.itemColumn = 2;
            repairTimeStruct.itemColumn = 3;
            confirmTimeStruct.itemColumn = 4;
            cumulativeTimeStruct.itemColumn = 5;
            occurredNoStruct.itemColumn = 6;

            occurredTimeTitle = string.Empty;
            messageTitle = string.Empty;
            repairTimeTitle = string.Empty;
            confirmTimeTitle = string.Empty;
            cumulativeTimeTitle = string.Empty;
            occurredNoTitle = string.Empty;

            // Kept for SetHeaderRangeStruct and GetData, which take this part's serial number and
            // entity id from its shared counters.
            this.ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        /// <param name="component"></param>
        /// <param name="screenCountManager"></param>
        public AlarmLogDisplaySO(IComponent component, ScreenCountManager screenCountManager)
            : base(component)
        {
            // Same defaults as the plain constructor; the base constructor has already run with
            // the component, and SetData at the end overwrites these defaults from the component's
            // data.
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;

            headerRangeStructure = new HEADER_RANGE_STRUCT(true);
            actionDataRangeStructure = new ACTION_DATA_RANGE_STRUCT(true);
            primaryDataRange1Struct = new PRIMARY_DATA_RANGE1_STRUCT(true);
            primaryDataRange2Struct = new PRIMARY_DATA_RANGE2_STRUCT(true);
            primaryDataRange3Struct = new PRIMARY_DATA_RANGE3_STRUCT(true);
            occurredTimeStruct = new SETTING_ITEM_DATA_STRUCT(true);
            messageStruct = new SETTING_ITEM_DATA_STRUCT(true);
            repairTimeStruct = new SETTING_ITEM_DATA_STRUCT(true);
            confirmTimeStruct = new SETTING_ITEM_DATA_STRUCT(true);
            cumulativeTimeStruct = new SETTING_ITEM_DATA_STRUCT(true);
            occurredNoStruct = new SETTING_ITEM_DATA_STRUCT(true);
            displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(true);
            libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);

            occurredTimeStruct.itemColumn = 1;
            messageStruct.itemColumn = 2;
            repairTimeStruct.itemColumn = 3;
            confirmTimeStruct.itemColumn = 4;
            cumulativeTimeStruct.itemColumn = 5;
            occurredNoStruct.itemColumn = 6;

            occurredTimeTitle = string.Empty;
            messageTitle = string.Empty;
            repairTimeTitle = string.Empty;
            confirmTimeTitle = string.Empty;
            cumulativeTimeTitle = string.Empty;
            occurredNoTitle = string.Empty;

            this.ScreenCountManager = screenCountManager;

            // SetData must come last: it builds on the default structures above and needs
            // ScreenCountManager set, since SetHeaderRangeStruct increments its
            // AlarmLogDisplaySerialNo to number this part.
            SetData(component);
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        /// <param name="objAlarmLogDisplaySO"></param>
        public AlarmLogDisplaySO(AlarmLogDisplaySO objAlarmLogDisplaySO)
            : base(objAlarmLogDisplaySO)
        {
            // Copies every block through the struct copy constructors, which give the new part its
            // own colorFlashLst, dummy14 and dummy1Array arrays, so later edits to one part's
            // arrays do not reach the other.
            this.m_sPartsName = objAlarmLogDisplaySO.m_sPartsName;
            this.m_sComment = objAlarmLogDisplaySO.m_sComment;
            this.headerRangeStructure = new HEADER_RANGE_STRUCT(objAlarmLogDisplaySO.headerRangeStructure);
            this.actionDataRangeStructure = new ACTION_DATA_RANGE_STRUCT(objAlarmLogDisplaySO.actionDataRangeStructure);
            this.primaryDataRange1Struct = new PRIMARY_DATA_RANGE1_STRUCT(objAlarmLogDisplaySO.primaryDataRange1Struct);
            this.primaryDataRange2Struct = new PRIMARY_DATA_RANGE2_STRUCT(objAlarmLogDisplaySO.primaryDataRange2Struct);
            this.primaryDataRange3Struct = new PRIMARY_DATA_RANGE3_STRUCT(objAlarmLogDisplaySO.primaryDataRange3Struct);
            this.occurredTimeStruct = new SETTING_ITEM_DATA_STRUCT(objAlarmLogDisplaySO.occurredTimeStruct);
            this.messageStruct = new SETTING_ITEM_DATA_STRUCT(objAlarmLogDisplaySO.messageStruct);
            this.repairTimeStruct = new SETTING_ITEM_DATA_STRUCT(objAlarmLogDisplaySO.repairTimeStruct);
            this.confirmTimeStruct = new SETTING_ITEM_DATA_STRUCT(objAlarmLogDisplaySO.confirmTimeStruct);
            this.cumulativeTimeStruct = new SETTING_ITEM_DATA_STRUCT(objAlarmLogDisplaySO.cumulativeTimeStruct);
            this.occurredNoStruct = new SETTING_ITEM_DATA_STRUCT(objAlarmLogDisplaySO.occurredNoStruct);
            this.displayDataRangeStruct = new DISPLAY_DATA_RANGE_STRUCT(objAlarmLogDisplaySO.displayDataRangeStruct);
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(objAlarmLogDisplaySO.libScreenGroupDataStruct);

            this.occurredTimeTitle = objAlarmLogDisplaySO.occurredTimeTitle;
            this.messageTitle = objAlarmLogDisplaySO.messageTitle;
            this.repairTimeTitle = objAlarmLogDisplaySO.repairTimeTitle;
            this.confirmTimeTitle = objAlarmLogDisplaySO.confirmTimeTitle;
            this.cumulativeTimeTitle = objAlarmLogDisplaySO.cumulativeTimeTitle;
            this.occurredNoTitle = objAlarmLogDisplaySO.occurredNoTitle;
            // The left-top display point is copied so GetDisplayDataRange and SetPartsLinkData
            // place the copy at the same position; the screen counter object is shared by
            // reference.
            this.m_ptLeftTop = objAlarmLogDisplaySO.m_ptLeftTop;
            this.ScreenCountManager = objAlarmLogDisplaySO.ScreenCountManager;
        }

        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// Writes the header,data,control range structures to binary file
        /// </summary>
        /// <param name="bw">BinaryWriter object reference</param>
        public override void Write(ref BinaryWriterEx bw)
        {
            // Block order here must match Read and the sum in GetSize exactly: base data, header,
            // name, comment, action range, three primary ranges, six item blocks each followed by
            // its title, the display range, then the off and on layer entries.
            base.Write(ref bw);

            WriteHeaderRangeStruct(ref bw);

            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);

            WriteActionDataRangeStruct(ref bw);
            WritePrimaryDataRange1Struct(ref bw);
            WritePrimaryDataRange2Struct(ref bw);
            WritePrimaryDataRange3Struct(ref bw);

            WriteOccuredTimeStruct(ref bw);
            // The font index derived from titleFont chooses the encoding, and Read derives the
            // same encoding from the same stored titleFont, so both sides agree regardless of the
            // encoding SetData last chose.
            int titleFontSize = Helper.GetFontIndexByFontType(this.primaryDataRange2Struct.titleFont);
            this.encoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(titleFontSize));
            bw.WriteString(this.occurredTimeTitle, this.encoding, titleFontSize, false);

            WriteMessageStruct(ref bw);
            bw.WriteString(this.messageTitle, this.encoding, titleFontSize, false);

            WriteRecoveryTimeStruct(ref bw);
            bw.WriteString(this.repairTimeTitle, this.encoding, titleFontSize, false);

            WriteConfirmTimestruct(ref bw);
            bw.WriteString(this.confirmTimeTitle, this.encoding, titleFontSize, false);

            WriteCumulativeTimeStruct(ref bw);
            // The cumulative time title uses the plain WriteString overload; GetSize sizes it with
            // the one-argument ConvertStringToByteArray and Read reads it with the plain
            // ReadString, so all three stay consistent.
            bw.WriteString(this.cumulativeTimeTitle);

            WriteOccuredNoStruct(ref bw);
            bw.WriteString(this.occurredNoTitle, this.encoding, titleFontSize, false);

            WriteDisplayDataRangeStruct(ref bw);

            // The layer counts stored in the display range decide how many four-byte entries
            // follow. The inherited m_arrOffLayerData and m_arrOnLayerData lists must hold at
            // least that many entries, as filled by Read or SetDisplayDataRange.
            int iCount = Convert.ToInt32(displayDataRangeStruct.offLibraryLayerNo);

            for (int i = 0; i < iCount; i++)
            {
                bw.WriteByte(m_arrOffLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOffLayerData[i].m_byPattern);
            }

            iCount = Convert.ToInt32(displayDataRangeStruct.onLibraryLayerNo);

            for (int i = 0; i < iCount; i++)
            {
                bw.WriteByte(m_arrOnLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOnLayerData[i].m_byPattern);
            }
        }

        /// <summary>
        /// Gets the Serial Object by populating the data from the Design Component
        /// </summary>
        /// <param name="screenCountManager"></param>
        /// <returns></returns>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            // Rebuilds a design component from the structures loaded by Read. The entity id comes
            // from incrementing the shared AlarmLogDisplayCounter, so each call produces a new id:
            // a counter standing at 4 gives this component id 5.
            this.ScreenCountManager = screenCountManager;
            ScreenCountManager screenCounter = screenCountManager;
            EntityId = ++screenCounter.AlarmLogDisplayCounter;
            AlarmLogDisplayComponent objAlarmLogDisplayComponent = new AlarmLogDisplayComponent(EntityId, "ALARMLOGDISPLAY");
            objAlarmLogDisplayComponent.EntityID = EntityId;
            objAlarmLogDisplayComponent.ComponentType = "ALARMLOGDISPLAY";

            // All three casts view the same partDataCDC object, so values set through partDataCDC,
            // partLabelCDC and alarmLogDisplayCDC end up on one instance; a cast whose type does
            // not match yields null.
            PartLabelCDC partLabelCDC = objAlarmLogDisplayComponent.partDataCDC as PartLabelCDC;
            PartDataCDC partDataCDC = (objAlarmLogDisplayComponent.partDataCDC as PartDataCDC);
            AlarmLogDisplayCDC alarmLogDisplayCDC = objAlarmLogDisplayComponent.partDataCDC as AlarmLogDisplayCDC;

            //Get PartData
            GetData(ref partDataCDC);

            alarmLogDisplayCDC.ImageType = eImageType.Flange;
            alarmLogDisplayCDC.EntityType = eEntityType.E_ALARMLOGDISPLAY;
            alarmLogDisplayCDC.Comment = m_sComment;
            alarmLogDisplayCDC.CurrentMode = GetCurrentMode(headerRangeStructure.currentMode);

            // A layer flag of 1 means front layer and any other value back layer; SetData writes 1
            // for front and 0 for back.
            objAlarmLogDisplayComponent.LayerOrder = (primaryDataRange1Struct.layerFlg == 1) ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;

            // Only one image id is stored, so the ON and OFF image ids come back equal; SetData
            // stores the OFF image id.
            alarmLogDisplayCDC.ONImageID = alarmLogDisplayCDC.OFFImageID = (ushort)primaryDataRange1Struct.complexID;

            // Bits 0 to 6 of option each carry one check box, mirroring SetData; for bit 1, set
            // means automatic line height and clear means fixed height.
            alarmLogDisplayCDC.ChkLineColor = BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange1Struct.option), ((byte)0)) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            if (BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange1Struct.option), ((byte)1)))
                alarmLogDisplayCDC.AdjustHeightManually = eLineHeight.LINEHEIGHT_AUTO;
            else
                alarmLogDisplayCDC.AdjustHeightManually = eLineHeight.LINEHEIGHT_FIX;

            alarmLogDisplayCDC.ChangeColorOfFirstAlarm = BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange1Struct.option), (byte)2) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            alarmLogDisplayCDC.DisplayFirstAlarmToFirstLine = BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange1Struct.option), (byte)3) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            alarmLogDisplayCDC.OperateAlarmOnTheListDirectly = BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange1Struct.option), (byte)4) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            alarmLogDisplayCDC.DisplayFocusOnTheList = BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange1Struct.option), (byte)5) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            alarmLogDisplayCDC.DisplayReferenceScreen = BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange1Struct.option), (byte)6) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            LayerDataCDC _LayerData = new LayerDataCDC();
            RepresentationManager.Default.OnGetFlangeLayerdata(partLabelCDC, ref _LayerData);

            // When the representation manager's flange library id for this label differs from the
            // stored partsLibraryID, the stored id is kept as an alternate flange, so the loaded
            // part still refers to the library it was saved with.
            if (_LayerData.m_nPartLibraryID != displayDataRangeStruct.partsLibraryID)
            {
                alarmLogDisplayCDC.UseAlternateFlange = true;
                alarmLogDisplayCDC.AlternateFlangeID = displayDataRangeStruct.partsLibraryID;
            }

            alarmLogDisplayCDC.LineHeightOfList = primaryDataRange1Struct.lineHeightOfList;
            alarmLogDisplayCDC.TitleTextColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.titleTextColor1);

            // Bit i of showLevel gives the visibility of level i, the inverse of the loop in
            // SetData that sets the same bits.
            for (int i = 0; i < alarmLogDisplayCDC.LevelColorLst.Count; i++)
            {
                alarmLogDisplayCDC.LevelColorLst[i].ShowLevel = BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange1Struct.showLevel), i) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            }

            int level = 0;
            // colorFlashLst holds 25 entries: three per level (occurrence, recovery, confirmation)
            // for levels 0 to 7, then one for the first alarm. level takes 0, 3, ..., 21, so level
            // 9 fills LevelColorLst[3] from entries 9, 10 and 11, and LevelColorLst needs at least
            // eight items. A stored flash of 1 maps to OFF and 0 to On, the inverse of SetData.
            for (level = 0; level < primaryDataRange1Struct.colorFlashLst.Length - 1; level += 3)
            {
                int index = level / 3;
                alarmLogDisplayCDC.LevelColorLst[index].OccTextColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.colorFlashLst[level].textColor);
                alarmLogDisplayCDC.LevelColorLst[index].OccBackGroundColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.colorFlashLst[level].backColor);
                alarmLogDisplayCDC.LevelColorLst[index].OccBlink = (primaryDataRange1Struct.colorFlashLst[level].flash == 1) ? AlarmFlash.OFF : AlarmFlash.On;

                alarmLogDisplayCDC.LevelColorLst[index].RecTextColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.colorFlashLst[level + 1].textColor);
                alarmLogDisplayCDC.LevelColorLst[index].RecBackGroundColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.colorFlashLst[level + 1].backColor);
                alarmLogDisplayCDC.LevelColorLst[index].RecBlink = (primaryDataRange1Struct.colorFlashLst[level + 1].flash == 1) ? AlarmFlash.OFF : AlarmFlash.On;

                alarmLogDisplayCDC.LevelColorLst[index].ConTextColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.colorFlashLst[level + 2].textColor);
                alarmLogDisplayCDC.LevelColorLst[index].ConBackGroundColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.colorFlashLst[level + 2].backColor);
                alarmLogDisplayCDC.LevelColorLst[index].ConBlink = (primaryDataRange1Struct.colorFlashLst[level + 2].flash == 1) ? AlarmFlash.OFF : AlarmFlash.On;
            }

            // When the loop ends, level has stepped to 24, the same last entry (Length - 1) these
            // two lines read, so the first alarm's flash flag also comes from entry 24; there 1
            // means checked, as in SetData.
            alarmLogDisplayCDC.FirstAlarmColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.colorFlashLst[primaryDataRange1Struct.colorFlashLst.Length - 1].textColor);
            alarmLogDisplayCDC.FirstAlarmBgColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.colorFlashLst[primaryDataRange1Struct.colorFlashLst.Length - 1].backColor);
            alarmLogDisplayCDC.FlashForFirstAlarmColor = (primaryDataRange1Struct.colorFlashLst[level].flash == 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            alarmLogDisplayCDC.FocusType = (primaryDataRange1Struct.focusType == 1) ? WindOINV3.CDC.FocusType.LINEUP : WindOINV3.CDC.FocusType.LINEDOWN;
            alarmLogDisplayCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.plateColor1);
            alarmLogDisplayCDC.LineColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(primaryDataRange1Struct.lineColor2);

            // The font index is derived from the stored title font rather than stored separately.
            partDataCDC.FontType = primaryDataRange2Struct.titleFont;
            partDataCDC.FontIndex = Helper.GetFontIndexByFontType(this.primaryDataRange2Struct.titleFont);
            partDataCDC.TextStyle = GetFontStyle(primaryDataRange2Struct.fontStyle);
            partDataCDC.LineSpacing = primaryDataRange2Struct.lineSpace;

            // Outline fonts store a size instead of magnifications; ReadPrimaryDataRange2Struct
            // put that size into m_byOTFontSize, so only the matching branch has data to restore.
            if (Helper.IsOutLineFont(primaryDataRange2Struct.titleFont))
            {
                partDataCDC.OutlineFontSize = (int)(m_byOTFontSize);
            }
            else
            {
                partDataCDC.HeightMagnification = GetMagnification(primaryDataRange2Struct.heightMagnify);
                partDataCDC.WidthMagnification = GetMagnification(primaryDataRange2Struct.widthMagnify);
            }

            alarmLogDisplayCDC.StartLineNo = primaryDataRange3Struct.startLineNo;

            // Sort codes 0, 1 and 2 map to occurrence, recovery and confirmation time; any other
            // byte falls back to occurrence time, mirroring the default case in SetData.
            switch (primaryDataRange3Struct.sortType)
            {
                case 0:
                    alarmLogDisplayCDC.SortType = WindOINV3.CDC.eSortOrder.OCCURENCETIME;
                    break;
                case 1:
                    alarmLogDisplayCDC.SortType = WindOINV3.CDC.eSortOrder.RECOVERYTIME;
                    break;
                case 2:
                    alarmLogDisplayCDC.SortType = WindOINV3.CDC.eSortOrder.CONFIRMATIONTIME;
                    break;
                default: alarmLogDisplayCDC.SortType = WindOINV3.CDC.eSortOrder.OCCURENCETIME;
                    break;
            }

            // showItems bits 0, 1, 2 and 5 hold the occurrence time, recovery time, confirmation
            // time and title check boxes; bits 3 and 4 are not read here.
            alarmLogDisplayCDC.OccurenceTime = BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange3Struct.showItems), 0) ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;

            if (BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange3Struct.showItems), 1))
                alarmLogDisplayCDC.RecoveryTime = WindOINV3.CDC.eCheckState.E_CHECKED;
            else
                alarmLogDisplayCDC.RecoveryTime = WindOINV3.CDC.eCheckState.E_UNCHECKED;

            if (BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange3Struct.showItems), 2))
                alarmLogDisplayCDC.ConfirmationTime = WindOINV3.CDC.eCheckState.E_CHECKED;
            else
                alarmLogDisplayCDC.ConfirmationTime = WindOINV3.CDC.eCheckState.E_UNCHECKED;

            alarmLogDisplayCDC.Title = BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange3Struct.showItems), 5) ? WindOINV3.CDC.eCheckState.E_CHECKED : WindOINV3.CDC.eCheckState.E_UNCHECKED;

            // A switchLanguage byte of 1 turns the text browser on; any other value leaves it off.
            if (primaryDataRange3Struct.switchLanguage == 1)
                partDataCDC.UseTextBrowser = eCheckState.E_CHECKED;
            else
                partDataCDC.UseTextBrowser = eCheckState.E_UNCHECKED;

            // The stored groups are converted with 65535 as the helper's second argument, while
            // SetData passes 0 when converting back; 65535 is also the struct's default for both
            // fields.
            partDataCDC.DisplaySecurity = Helper.GetSecurityGroup(primaryDataRange3Struct.passwordDisplay, (ushort)65535);
            partDataCDC.InputSecurity = Helper.GetSecurityGroup(primaryDataRange3Struct.passwordInput, (ushort)65535);

            alarmLogDisplayCDC.CoordinateX = primaryDataRange3Struct.coordinateX;
            alarmLogDisplayCDC.CoordinateY = primaryDataRange3Struct.coordinateY;

            // showLine bits 0 to 3 select which alarm states are listed; the struct default of 15
            // sets all four bits.
            alarmLogDisplayCDC.NotRecoveredAndUnconfirmedAlarm = BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange3Struct.showLine), 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            alarmLogDisplayCDC.NotRecoveredAndConfirmedAlarm = BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange3Struct.showLine), 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            alarmLogDisplayCDC.RecoveredAndUnConfirmedAlarm = BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange3Struct.showLine), 2) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            alarmLogDisplayCDC.RecoveredAndConfirmedAlarm = BitOperations.GetBitAtPosition(Convert.ToUInt16(primaryDataRange3Struct.showLine), 3) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            // A block flag of 0 means all blocks (AllOrBlockSetting 1) and any other value
            // selected blocks. Both branches copy the 64-bit mask; in the all-blocks case SetData
            // stores -1, every bit set.
            if (primaryDataRange3Struct.blockRangeFlag == 0)
            {
                alarmLogDisplayCDC.AllOrBlockSetting = (byte)1;
                alarmLogDisplayCDC.BlockSettings = (ulong)primaryDataRange3Struct.block64Settings;
            }
            else
            {
                alarmLogDisplayCDC.AllOrBlockSetting = (byte)0;
                alarmLogDisplayCDC.BlockSettings = (ulong)primaryDataRange3Struct.block64Settings;
            }

            // itemOrder holds one hex digit per grid row, row 3 in the most significant place;
            // digits 1 to 4 name occurrence time, message, recovery time and confirmation time.
            // For 0x4321 the string is "4321", so i = 0 reads "4" into row 3 and i = 3 reads "1"
            // into row 0. The loop expects at least four hex digits, and a digit outside 1 to 4
            // leaves its row untouched.
            string _strHexa = primaryDataRange3Struct.itemOrder.ToString("X");
            for (int i = 0; i < 4; i++)
            {
                string _c = _strHexa.ElementAt(i).ToString();

                if (_c == "1") //Occurrence Time
                {
                    // Cell 0 of the row is the fixed English key that SetColumnIndex and SetData
                    // match on, cell 1 the default width as text, and cell 2 the localized
                    // caption.
                    alarmLogDisplayCDC.ItamDataGridColumn[3 - i, 0] = "Occurrence Time";
                    alarmLogDisplayCDC.ItamDataGridColumn[3 - i, 1] = "100";
                    alarmLogDisplayCDC.ItamDataGridColumn[3 - i, 2] = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_OCCURRENCETIME_SHOWITEMS_50");
                }
                else if (_c == "2")//Message
                {
                    alarmLogDisplayCDC.ItamDataGridColumn[3 - i, 0] = "Message";
                    alarmLogDisplayCDC.ItamDataGridColumn[3 - i, 1] = "80";
                    alarmLogDisplayCDC.ItamDataGridColumn[3 - i, 2] = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_MESSAGE_SHOWITEMS_50");
                }
                else if (_c == "3")//Recovery Time
                {
                    alarmLogDisplayCDC.ItamDataGridColumn[3 - i, 0] = "Recovery Time";
                    alarmLogDisplayCDC.ItamDataGridColumn[3 - i, 1] = "100";
                    alarmLogDisplayCDC.ItamDataGridColumn[3 - i, 2] = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_RECOVERYTIMETIME_SHOWITEMS_50");
                }
                else if (_c == "4")//Confirmation Time
                {
                    alarmLogDisplayCDC.ItamDataGridColumn[3 - i, 0] = "Confirmation Time";
                    alarmLogDisplayCDC.ItamDataGridColumn[3 - i, 1] = "100";
                    alarmLogDisplayCDC.ItamDataGridColumn[3 - i, 2] = XMLResourceManager.Default.GetMLString("WNV_ALRAMLOGDISPLAY_LOG_CONFIRMATIONTIME_SHOWITEMS_50");
                }
            }
            // Runs after the grid rows are filled so GetAdvanceData writes each item into the row
            // that now names it.
            SetColumnIndex(alarmLogDisplayCDC);
            GetAdvanceData(ref alarmLogDisplayCDC);
            // GetDisplayDataRange sets ptStart and ptEnd through partLabelCDC, which the next two
            // lines copy to the component.
            GetDisplayDataRange(ref partLabelCDC);

            // These points are read through alarmLogDisplayCDC after being set through
            // partLabelCDC, which works because both refer to the same partDataCDC object.
            objAlarmLogDisplayComponent.StartPoint = new Point(alarmLogDisplayCDC.ptStart.X, alarmLogDisplayCDC.ptStart.Y);
            objAlarmLogDisplayComponent.EndPoint = new Point(alarmLogDisplayCDC.ptEnd.X, alarmLogDisplayCDC.ptEnd.Y);

            return objAlarmLogDisplayComponent;
        }

        /// <summary>
        /// Sets the Parts Link Data in the Global Sructure PartsLinkData
        /// which is used while serializing all the parts
        /// </summary>
        /// <param name="partsLinkData">PartsLinkData</param>
        /// <param name="partsDataPtr"></param>
        public override void SetPartsLinkData(ref PartsLinkData partsLinkData, uint partsDataPtr)
        {
            // Fills two link entries for this part. The first points at partsDataPtr, the start of
            // the base class's data, and takes its part number from the inherited
            // headerRangeStruct. The second points base.GetSize() bytes further, where this
            // class's header begins, and uses this class's part number; its part id 31 equals the
            // partID default in HEADER_RANGE_STRUCT.
            partsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            partsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
            partsLinkData.m_PartsLinkData1Struct.m_nPartNo = headerRangeStruct.partNo;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = partsDataPtr;

            // Example: data starting at 1000 with a 40-byte base block puts the second entry's
            // pointer at 1040.
            partsDataPtr += base.GetSize();

            partsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
            partsLinkData.m_PartsLinkData2Struct.m_byPartID = 31;
            partsLinkData.m_PartsLinkData2Struct.m_nPartNo = headerRangeStructure.partNo;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            partsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = partsDataPtr;
        }

        /// <summary>
        /// Empty override: this part takes nothing from a ReadTableSO.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
        }

        #endregion

        #region Private Methods

        private void WriteDisplayDataRangeStruct(ref BinaryWriterEx bw)
        {
            // Writes three shorts, the two dummy1Array shorts and the two layer-count bytes, in
            // the order ReadDisplayDataRangeStruct reads them and GetDisplayDataRangeStructSize
            // counts them.
            bw.WriteShort(this.displayDataRangeStruct.width);
            bw.WriteShort(this.displayDataRangeStruct.height);
            bw.WriteShort(this.displayDataRangeStruct.partsLibraryID);
            bw.WriteShort(this.displayDataRangeStruct.dummy1Array[0]);
            bw.WriteShort(this.displayDataRangeStruct.dummy1Array[1]);
            // These two counts tell Write and Read how many four-byte layer entries follow this
            // block.
            bw.WriteByte(this.displayDataRangeStruct.offLibraryLayerNo);
            bw.WriteByte(this.displayDataRangeStruct.onLibraryLayerNo);
        }

        private void WriteOccuredNoStruct(ref BinaryWriterEx bw)
        {
            // byteNoOfStruct holds this block's marshalled size plus the padded length of the
            // title written right after it, as computed in SetActionAndAdvanceData.
            bw.WriteShort(this.occurredNoStruct.byteNoOfStruct);
            // itemColumn is 6 from the constructor unless Read replaced it.
            bw.WriteByte(this.occurredNoStruct.itemColumn);
            bw.WriteByte(this.occurredNoStruct.settingItem);
            bw.WriteByte(this.occurredNoStruct.widthOfColumn);
            bw.WriteByte(this.occurredNoStruct.date);
            bw.WriteByte(this.occurredNoStruct.dummy1);
            bw.WriteByte(this.occurredNoStruct.dummy2);
            bw.WriteShort(this.occurredNoStruct.textId);
            bw.WriteShort(this.occurredNoStruct.dummy3);
        }

        private void WriteCumulativeTimeStruct(ref BinaryWriterEx bw)
        {
            // Same nine-field layout as the other item blocks. For this block SetData sets only
            // byteNoOfStruct; itemColumn, settingItem, widthOfColumn and date keep the
            // constructor's or Read's values.
            bw.WriteShort(this.cumulativeTimeStruct.byteNoOfStruct);
            bw.WriteByte(this.cumulativeTimeStruct.itemColumn);
            bw.WriteByte(this.cumulativeTimeStruct.settingItem);
            bw.WriteByte(this.cumulativeTimeStruct.widthOfColumn);
            bw.WriteByte(this.cumulativeTimeStruct.date);
            bw.WriteByte(this.cumulativeTimeStruct.dummy1);
            bw.WriteByte(this.cumulativeTimeStruct.dummy2);
            bw.WriteShort(this.cumulativeTimeStruct.textId);
            bw.WriteShort(this.cumulativeTimeStruct.dummy3);
        }

        private void WriteConfirmTimestruct(ref BinaryWriterEx bw)
        {
            // SetActionAndAdvanceData sets itemColumn to 4 and packs the date and time format bits
            // into date.
            bw.WriteShort(this.confirmTimeStruct.byteNoOfStruct);
            bw.WriteByte(this.confirmTimeStruct.itemColumn);
            bw.WriteByte(this.confirmTimeStruct.settingItem);
            bw.WriteByte(this.confirmTimeStruct.widthOfColumn);
            bw.WriteByte(this.confirmTimeStruct.date);
            bw.WriteByte(this.confirmTimeStruct.dummy1);
            bw.WriteByte(this.confirmTimeStruct.dummy2);
            bw.WriteShort(this.confirmTimeStruct.textId);
            bw.WriteShort(this.confirmTimeStruct.dummy3);
        }

        private void WriteRecoveryTimeStruct(ref BinaryWriterEx bw)
        {
            // Fields come from repairTimeStruct, the recovery time column's block, in the order
            // ReadRecoveryTimeStruct reads them back.
            bw.WriteShort(this.repairTimeStruct.byteNoOfStruct);
            bw.WriteByte(this.repairTimeStruct.itemColumn);
            bw.WriteByte(this.repairTimeStruct.settingItem);
            bw.WriteByte(this.repairTimeStruct.widthOfColumn);
            bw.WriteByte(this.repairTimeStruct.date);
            bw.WriteByte(this.repairTimeStruct.dummy1);
            bw.WriteByte(this.repairTimeStruct.dummy2);
            bw.WriteShort(this.repairTimeStruct.textId);
            bw.WriteShort(this.repairTimeStruct.dummy3);
        }

        private void WriteMessageStruct(ref BinaryWriterEx bw)
        {
            // SetActionAndAdvanceData sets this block's date byte to zero, as a message column
            // carries no date or time format.
            bw.WriteShort(this.messageStruct.byteNoOfStruct);
            bw.WriteByte(this.messageStruct.itemColumn);
            bw.WriteByte(this.messageStruct.settingItem);
            bw.WriteByte(this.messageStruct.widthOfColumn);
            bw.WriteByte(this.messageStruct.date);
            bw.WriteByte(this.messageStruct.dummy1);
            bw.WriteByte(this.messageStruct.dummy2);
            bw.WriteShort(this.messageStruct.textId);
            bw.WriteShort(this.messageStruct.dummy3);
        }

        private void WriteOccuredTimeStruct(ref BinaryWriterEx bw)
        {
            // date packs the column format: bit 0 shows the date, bits 3 to 5 select its layout,
            // bit 1 shows the time and bit 2 drops the seconds; see SetActionAndAdvanceData and
            // GetAdvanceData.
            bw.WriteShort(this.occurredTimeStruct.byteNoOfStruct);
            bw.WriteByte(this.occurredTimeStruct.itemColumn);
            bw.WriteByte(this.occurredTimeStruct.settingItem);
            bw.WriteByte(this.occurredTimeStruct.widthOfColumn);
            bw.WriteByte(this.occurredTimeStruct.date);
            bw.WriteByte(this.occurredTimeStruct.dummy1);
            bw.WriteByte(this.occurredTimeStruct.dummy2);
            bw.WriteShort(this.occurredTimeStruct.textId);
            bw.WriteShort(this.occurredTimeStruct.dummy3);
        }

        private void WritePrimaryDataRange1Struct(ref BinaryWriterEx bw)
        {
            // Field order must match ReadPrimaryDataRange1Struct and the struct declaration, since
            // GetSize counts this block with Marshal.SizeOf of the whole struct.
            bw.WriteByte(this.primaryDataRange1Struct.dummy1);
            bw.WriteByte(this.primaryDataRange1Struct.dummy2);
            bw.WriteByte(this.primaryDataRange1Struct.dummy3);
            bw.WriteByte(this.primaryDataRange1Struct.layerFlg);
            bw.WriteShort(this.primaryDataRange1Struct.complexID);
            bw.WriteShort(this.primaryDataRange1Struct.lineHeightOfList);
            bw.WriteByte(this.primaryDataRange1Struct.option);
            bw.WriteByte(this.primaryDataRange1Struct.titleTextColor1);
            bw.WriteByte(this.primaryDataRange1Struct.showLevel);
            bw.WriteByte(this.primaryDataRange1Struct.dummy4);

            // All 25 color and flash entries are written, four bytes each, 100 bytes in total, the
            // same count the ByValArray SizeConst gives Marshal.SizeOf.
            for (int i = 0; i < this.primaryDataRange1Struct.colorFlashLst.Length; i++)
            {
                bw.WriteByte(this.primaryDataRange1Struct.colorFlashLst[i].textColor);
                bw.WriteByte(this.primaryDataRange1Struct.colorFlashLst[i].backColor);
                bw.WriteByte(this.primaryDataRange1Struct.colorFlashLst[i].flash);
                bw.WriteByte(this.primaryDataRange1Struct.colorFlashLst[i].dummy);
            }

            bw.WriteByte(this.primaryDataRange1Struct.focusType);
            bw.WriteByte(this.primaryDataRange1Struct.dummy5);
            bw.WriteByte(this.primaryDataRange1Struct.plateColor1);
            bw.WriteByte(this.primaryDataRange1Struct.lineColor2);
            // point1 and point2 bound the list area as computed in SetData.
            bw.WriteShort(this.primaryDataRange1Struct.point1X);
            bw.WriteShort(this.primaryDataRange1Struct.point1Y);
            bw.WriteShort(this.primaryDataRange1Struct.point2X);
            bw.WriteShort(this.primaryDataRange1Struct.point2Y);
        }

        private void WritePrimaryDataRange2Struct(ref BinaryWriterEx bw)
        {
            // The display point is one pixel inside the list area, as set in SetData.
            bw.WriteShort(this.primaryDataRange2Struct.displayPointX);
            bw.WriteShort(this.primaryDataRange2Struct.displayPointY);
            bw.WriteByte(this.primaryDataRange2Struct.titleTextColor2);
            bw.WriteByte(this.primaryDataRange2Struct.plateColor2);
            bw.WriteByte(this.primaryDataRange2Struct.dummy8);
            bw.WriteByte(this.primaryDataRange2Struct.fontSize);
            bw.WriteByte(this.primaryDataRange2Struct.titleFont);
            bw.WriteByte(this.primaryDataRange2Struct.fontStyle);

            // Outline fonts store a short where other fonts store two one-byte magnifications, so
            // the block's length is the same either way and Marshal.SizeOf of the struct still
            // matches it.
            if (Helper.IsOutLineFont(this.primaryDataRange2Struct.titleFont))
                bw.WriteShort(m_byOTFontSize);
            else
            {
                bw.WriteByte(this.primaryDataRange2Struct.heightMagnify);
                bw.WriteByte(this.primaryDataRange2Struct.widthMagnify);
            }

            bw.WriteByte(this.primaryDataRange2Struct.dummy10);
            bw.WriteByte(this.primaryDataRange2Struct.alignText);
            bw.WriteByte(this.primaryDataRange2Struct.rotation);
            bw.WriteSByte(this.primaryDataRange2Struct.lineSpace);
        }

        private void WritePrimaryDataRange3Struct(ref BinaryWriterEx bw)
        {
            // Written field by field; GetPrimaryDataRange3StructSize sums the same fields and the
            // virtual ReadPrimaryDataRange3Struct reads them back in this order.
            bw.WriteShort(this.primaryDataRange3Struct.dummy12);
            bw.WriteShort(this.primaryDataRange3Struct.startLineNo);
            bw.WriteShort(this.primaryDataRange3Struct.indentation);
            bw.WriteShort(this.primaryDataRange3Struct.lineSpacing);
            bw.WriteByte(this.primaryDataRange3Struct.sortType);
            bw.WriteByte(this.primaryDataRange3Struct.showItems);
            bw.WriteByte(this.primaryDataRange3Struct.switchLanguage);
            bw.WriteByte(this.primaryDataRange3Struct.dummy1);
            bw.WriteUShort(this.primaryDataRange3Struct.passwordDisplay);
            bw.WriteUShort(this.primaryDataRange3Struct.passwordInput);
            bw.WriteShort(this.primaryDataRange3Struct.coordinateX);
            bw.WriteShort(this.primaryDataRange3Struct.coordinateY);
            bw.WriteByte(this.primaryDataRange3Struct.blockRangeFlag);
            bw.WriteByte(this.primaryDataRange3Struct.dummy13);
            bw.WriteByte(this.primaryDataRange3Struct.showLine);
            bw.WriteByte(this.primaryDataRange3Struct.selectLineOption);
            // block64Settings is the 64-bit block mask and itemOrder the hex-digit column order
            // built in SetData.
            bw.WriteLong(this.primaryDataRange3Struct.block64Settings);
            bw.WriteInt(this.primaryDataRange3Struct.itemOrder);

            // dummy14 is written at its actual length, 16 bytes from the default constructor.
            for (int i = 0; i < this.primaryDataRange3Struct.dummy14.Length; i++)
                bw.WriteByte(this.primaryDataRange3Struct.dummy14[i]);
        }

        private void WriteActionDataRangeStruct(ref BinaryWriterEx bw)
        {
            // Two offsets and two reserved ints, in the order ReadActionDataRangeStruct reads
            // them.
            bw.WriteInt((actionDataRangeStructure.displayDataPtr));
            bw.WriteInt(actionDataRangeStructure.dummy1);
            bw.WriteInt(actionDataRangeStructure.advancedDataPtr);
            bw.WriteInt(actionDataRangeStructure.dummy2);
        }

        private void WriteHeaderRangeStruct(ref BinaryWriterEx bw)
        {
            // headerSize is a byte; SetHeaderRangeStruct casts its sum to byte, so a sum above 255
            // wraps.
            bw.WriteByte(this.headerRangeStructure.headerSize);
            bw.WriteByte(this.headerRangeStructure.partID);
            bw.WriteShort(this.headerRangeStructure.partNo);
            bw.WriteShort(this.headerRangeStructure.currentMode);
            bw.WriteShort(this.headerRangeStructure.revisionNo);
        }

        /// <summary>
        /// Size of the structure
        /// </summary>
        /// <returns>Size of the structure</returns>
        public override UInt32 GetSize()
        {
            // Adds up the bytes Write emits for this part, block by block in the same order,
            // including base.GetSize().
            int titleFontSize = Helper.GetFontIndexByFontType(this.primaryDataRange2Struct.titleFont);

            int occurredTimeTitleLength = Helper.ConvertStringToByteArray(this.occurredTimeTitle, titleFontSize).Length;
            int messageTitleLength = Helper.ConvertStringToByteArray(this.messageTitle, titleFontSize).Length;
            int repairTimeTitleLength = Helper.ConvertStringToByteArray(this.repairTimeTitle, titleFontSize).Length;
            int confirmTimeTitleLength = Helper.ConvertStringToByteArray(this.confirmTimeTitle, titleFontSize).Length;
            // Sized without the font index, matching the plain WriteString used for this title in
            // Write.
            int cumulativeTimeTitleLength = Helper.ConvertStringToByteArray(this.cumulativeTimeTitle).Length;
            int occurredNoTitleLength = Helper.ConvertStringToByteArray(this.occurredNoTitle, titleFontSize).Length;

            // Each title counts its encoded length plus 3 - (length % 4) + 1 padding bytes, which
            // rounds up to the next multiple of four with at least one zero byte: a 5-byte title
            // takes 8 bytes, an 8-byte title 12, an empty title 4.
            int trailingNulls1 = 3 - (occurredTimeTitleLength % 4);
            int trailingNulls2 = 3 - (messageTitleLength % 4);
            int trailingNulls3 = 3 - (repairTimeTitleLength % 4);
            int trailingNulls4 = 3 - (confirmTimeTitleLength % 4);
            int trailingNulls5 = 3 - (cumulativeTimeTitleLength % 4);
            int trailingNulls6 = 3 - (occurredNoTitleLength % 4);

            // A default layer struct is created only for Marshal.SizeOf; that per-entry size must
            // equal the four bytes Write emits for each off and on layer entry.
            LayerDataCDC.LAYERDATA_STRUCT layerData = new LayerDataCDC.LAYERDATA_STRUCT();

            return (uint)(base.GetSize() +
                    Marshal.SizeOf(this.headerRangeStructure) +
                    Helper.Get4nAlignedTextLength(this.m_sPartsName) +
                    Helper.Get4nAlignedTextLength(this.m_sComment) +
                    Marshal.SizeOf(this.actionDataRangeStructure) +
                    Marshal.SizeOf(this.primaryDataRange1Struct) +
                    Marshal.SizeOf(this.primaryDataRange2Struct) +
                    this.GetPrimaryDataRange3StructSize() +
                    Marshal.SizeOf(this.occurredTimeStruct) + occurredTimeTitleLength + trailingNulls1 + 1 +
                    Marshal.SizeOf(this.messageStruct) + messageTitleLength + trailingNulls2 + 1 +
                    Marshal.SizeOf(this.repairTimeStruct) + repairTimeTitleLength + trailingNulls3 + 1 +
                    Marshal.SizeOf(this.confirmTimeStruct) + confirmTimeTitleLength + trailingNulls4 + 1 +
                    Marshal.SizeOf(this.cumulativeTimeStruct) + cumulativeTimeTitleLength + trailingNulls5 + 1 +
                    Marshal.SizeOf(this.occurredNoStruct) + occurredNoTitleLength + trailingNulls6 + 1 +
                    this.GetDisplayDataRangeStructSize() +
                   (Marshal.SizeOf(layerData) * this.displayDataRangeStruct.offLibraryLayerNo) +
                   (Marshal.SizeOf(layerData) * this.displayDataRangeStruct.onLibraryLayerNo));
        }

        private int GetPrimaryDataRange3StructSize()
        {
            // Sums each field's size instead of taking Marshal.SizeOf of the whole struct, so
            // dummy14 is counted at its actual Length. With the default 16-byte dummy14: four
            // shorts 8, four bytes 4, two ushorts 4, two shorts 4, four bytes 4, the long 8, the
            // int 4 and the array 16 give 52 bytes.
            return Marshal.SizeOf(this.primaryDataRange3Struct.dummy12) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.startLineNo) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.indentation) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.lineSpacing) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.sortType) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.showItems) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.switchLanguage) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.dummy1) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.passwordDisplay) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.passwordInput) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.coordinateX) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.coordinateY) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.blockRangeFlag) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.dummy13) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.showLine) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.selectLineOption) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.block64Settings) +
                   Marshal.SizeOf(this.primaryDataRange3Struct.itemOrder) +
                   this.primaryDataRange3Struct.dummy14.Length;
        }

        private int GetDisplayDataRangeStructSize()
        {
            // The literal 4 stands for the two shorts of dummy1Array, which Write emits one by
            // one; the whole block is 2 + 2 + 2 + 4 + 1 + 1 = 12 bytes.
            return Marshal.SizeOf(this.displayDataRangeStruct.width) +
                   Marshal.SizeOf(this.displayDataRangeStruct.height) +
                   Marshal.SizeOf(this.displayDataRangeStruct.partsLibraryID) +
                   4 +
                   Marshal.SizeOf(this.displayDataRangeStruct.offLibraryLayerNo) +
                   Marshal.SizeOf(this.displayDataRangeStruct.onLibraryLayerNo);
        }

        /// <summary>
        /// Reads the structure from the Binary File
        /// </summary>
        /// <param name="br">BinaryReader object reference</param>
        public override void Read(ref BinaryReaderEx br)
        {
            // Mirrors Write block for block. primaryDataRange2Struct must be read before the
            // titles because its titleFont picks their encoding.
            base.Read(ref br);
            ReadHeaderRangeStruct(ref br);
            m_sPartsName = br.ReadString();
            m_sComment = br.ReadString();
            ReadActionDataRangeStruct(ref br);
            ReadPrimaryDataRange1Struct(ref br);
            ReadPrimaryDataRange2Struct(ref br);
            ReadPrimaryDataRange3Struct(ref br);

            // Same derivation as in Write, so each title is decoded with the encoding it was
            // written with.
            int titleFontSize = Helper.GetFontIndexByFontType(this.primaryDataRange2Struct.titleFont);
            this.encoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(titleFontSize));

            ReadOccuredTimeStruct(ref br);
            this.occurredTimeTitle = br.ReadString(this.encoding);

            ReadMessageStruct(ref br);
            this.messageTitle = br.ReadString(this.encoding);

            ReadRecoveryTimeStruct(ref br);
            this.repairTimeTitle = br.ReadString(this.encoding);

            ReadConfirmTimestruct(ref br);
            this.confirmTimeTitle = br.ReadString(this.encoding);

            ReadCumulativeTimeStruct(ref br);
            // The cumulative time title is read with the plain overload, matching the plain
            // WriteString in Write.
            this.cumulativeTimeTitle = br.ReadString();

            ReadOccuredNoStruct(ref br);
            this.occurredNoTitle = br.ReadString(this.encoding);

            ReadDisplayDataRangeStruct(ref br);
            // Each layer entry is four bytes. Entries are appended to the inherited lists in file
            // order, so Write and GetDisplayDataRange can index them from 0.
            for (int count = 0; count < this.displayDataRangeStruct.offLibraryLayerNo; count++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataStructure = new LayerDataCDC.LAYERDATA_STRUCT();
                layerDataStructure.m_byFgColor = br.ReadByte();
                layerDataStructure.m_byBgColor = br.ReadByte();
                layerDataStructure.m_byDummy = br.ReadByte();
                layerDataStructure.m_byPattern = br.ReadByte();
                this.m_arrOffLayerData.Add(layerDataStructure);
            }

            for (int count = 0; count < this.displayDataRangeStruct.onLibraryLayerNo; count++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataStructure = new LayerDataCDC.LAYERDATA_STRUCT();
                layerDataStructure.m_byFgColor = br.ReadByte();
                layerDataStructure.m_byBgColor = br.ReadByte();
                layerDataStructure.m_byDummy = br.ReadByte();
                layerDataStructure.m_byPattern = br.ReadByte();
                this.m_arrOnLayerData.Add(layerDataStructure);
            }
        }

        private void ReadDisplayDataRangeStruct(ref BinaryReaderEx br)
        {
            // Reads in the order WriteDisplayDataRangeStruct wrote. dummy1Array must already exist
            // with two elements, which every constructor provides.
            this.displayDataRangeStruct.width = br.ReadShort();
            this.displayDataRangeStruct.height = br.ReadShort();
            this.displayDataRangeStruct.partsLibraryID = br.ReadShort();
            this.displayDataRangeStruct.dummy1Array[0] = br.ReadShort();
            this.displayDataRangeStruct.dummy1Array[1] = br.ReadShort();
            this.displayDataRangeStruct.offLibraryLayerNo = br.ReadByte();
            this.displayDataRangeStruct.onLibraryLayerNo = br.ReadByte();
        }

        private void ReadOccuredNoStruct(ref BinaryReaderEx br)
        {
            // Overwrites every field, including the itemColumn number set by the constructor, with
            // the stored values.
            this.occurredNoStruct.byteNoOfStruct = br.ReadShort();
            this.occurredNoStruct.itemColumn = br.ReadByte();
            this.occurredNoStruct.settingItem = br.ReadByte();
            this.occurredNoStruct.widthOfColumn = br.ReadByte();
            this.occurredNoStruct.date = br.ReadByte();
            this.occurredNoStruct.dummy1 = br.ReadByte();
            this.occurredNoStruct.dummy2 = br.ReadByte();
            this.occurredNoStruct.textId = br.ReadShort();
            this.occurredNoStruct.dummy3 = br.ReadShort();
        }

        private void ReadCumulativeTimeStruct(ref BinaryReaderEx br)
        {
            // Same nine-field layout as every SETTING_ITEM_DATA_STRUCT reader in this class.
            this.cumulativeTimeStruct.byteNoOfStruct = br.ReadShort();
            this.cumulativeTimeStruct.itemColumn = br.ReadByte();
            this.cumulativeTimeStruct.settingItem = br.ReadByte();
            this.cumulativeTimeStruct.widthOfColumn = br.ReadByte();
            this.cumulativeTimeStruct.date = br.ReadByte();
            this.cumulativeTimeStruct.dummy1 = br.ReadByte();
            this.cumulativeTimeStruct.dummy2 = br.ReadByte();
            this.cumulativeTimeStruct.textId = br.ReadShort();
            this.cumulativeTimeStruct.dummy3 = br.ReadShort();
        }

        private void ReadConfirmTimestruct(ref BinaryReaderEx br)
        {
            // The date byte read here is decoded into date and time formats by GetAdvanceData.
            this.confirmTimeStruct.byteNoOfStruct = br.ReadShort();
            this.confirmTimeStruct.itemColumn = br.ReadByte();
            this.confirmTimeStruct.settingItem = br.ReadByte();
            this.confirmTimeStruct.widthOfColumn = br.ReadByte();
            this.confirmTimeStruct.date = br.ReadByte();
            this.confirmTimeStruct.dummy1 = br.ReadByte();
            this.confirmTimeStruct.dummy2 = br.ReadByte();
            this.confirmTimeStruct.textId = br.ReadShort();
            this.confirmTimeStruct.dummy3 = br.ReadShort();
        }

        private void ReadRecoveryTimeStruct(ref BinaryReaderEx br)
        {
            // Fills repairTimeStruct, which GetAdvanceData turns into the recovery time column.
            this.repairTimeStruct.byteNoOfStruct = br.ReadShort();
            this.repairTimeStruct.itemColumn = br.ReadByte();
            this.repairTimeStruct.settingItem = br.ReadByte();
            this.repairTimeStruct.widthOfColumn = br.ReadByte();
            this.repairTimeStruct.date = br.ReadByte();
            this.repairTimeStruct.dummy1 = br.ReadByte();
            this.repairTimeStruct.dummy2 = br.ReadByte();
            this.repairTimeStruct.textId = br.ReadShort();
            this.repairTimeStruct.dummy3 = br.ReadShort();
        }

        private void ReadMessageStruct(ref BinaryReaderEx br)
        {
            // Only the title, width and textId of the message block are used by GetAdvanceData;
            // its date byte is read but not decoded.
            this.messageStruct.byteNoOfStruct = br.ReadShort();
            this.messageStruct.itemColumn = br.ReadByte();
            this.messageStruct.settingItem = br.ReadByte();
            this.messageStruct.widthOfColumn = br.ReadByte();
            this.messageStruct.date = br.ReadByte();
            this.messageStruct.dummy1 = br.ReadByte();
            this.messageStruct.dummy2 = br.ReadByte();
            this.messageStruct.textId = br.ReadShort();
            this.messageStruct.dummy3 = br.ReadShort();
        }

        private void ReadOccuredTimeStruct(ref BinaryReaderEx br)
        {
            // The occurred time block comes first among the six, right after the third primary
            // range, at the offset stored in advancedDataPtr.
            this.occurredTimeStruct.byteNoOfStruct = br.ReadShort();
            this.occurredTimeStruct.itemColumn = br.ReadByte();
            this.occurredTimeStruct.settingItem = br.ReadByte();
            this.occurredTimeStruct.widthOfColumn = br.ReadByte();
            this.occurredTimeStruct.date = br.ReadByte();
            this.occurredTimeStruct.dummy1 = br.ReadByte();
            this.occurredTimeStruct.dummy2 = br.ReadByte();
            this.occurredTimeStruct.textId = br.ReadShort();
            this.occurredTimeStruct.dummy3 = br.ReadShort();
        }

        /// <summary>
        /// Virtual so a derived part can read this block differently. dummy14 is filled to its
        /// existing length, 16 by default, rather than to a length taken from the stream.
        /// </summary>
        protected virtual void ReadPrimaryDataRange3Struct(ref BinaryReaderEx br)
        {
            this.primaryDataRange3Struct.dummy12 = br.ReadShort();
            this.primaryDataRange3Struct.startLineNo = br.ReadShort();
            this.primaryDataRange3Struct.indentation = br.ReadShort();
            this.primaryDataRange3Struct.lineSpacing = br.ReadShort();
            this.primaryDataRange3Struct.sortType = br.ReadByte();
            this.primaryDataRange3Struct.showItems = br.ReadByte();
            this.primaryDataRange3Struct.switchLanguage = br.ReadByte();
            this.primaryDataRange3Struct.dummy1 = br.ReadByte();
            this.primaryDataRange3Struct.passwordDisplay = br.ReadUShort();
            this.primaryDataRange3Struct.passwordInput = br.ReadUShort();
            this.primaryDataRange3Struct.coordinateX = br.ReadShort();
            this.primaryDataRange3Struct.coordinateY = br.ReadShort();
            this.primaryDataRange3Struct.blockRangeFlag = br.ReadByte();
            this.primaryDataRange3Struct.dummy13 = br.ReadByte();
            this.primaryDataRange3Struct.showLine = br.ReadByte();
            this.primaryDataRange3Struct.selectLineOption = br.ReadByte();
            // ReadInt64 and ReadInt32 pair with WriteLong and WriteInt in
            // WritePrimaryDataRange3Struct.
            this.primaryDataRange3Struct.block64Settings = br.ReadInt64();
            this.primaryDataRange3Struct.itemOrder = br.ReadInt32();
            for (int i = 0; i < this.primaryDataRange3Struct.dummy14.Length; i++)
                this.primaryDataRange3Struct.dummy14[i] = br.ReadByte();
        }

        private void ReadPrimaryDataRange2Struct(ref BinaryReaderEx br)
        {
            // Reads in the order WritePrimaryDataRange2Struct wrote.
            this.primaryDataRange2Struct.displayPointX = br.ReadShort();
            this.primaryDataRange2Struct.displayPointY = br.ReadShort();
            this.primaryDataRange2Struct.titleTextColor2 = br.ReadByte();
            this.primaryDataRange2Struct.plateColor2 = br.ReadByte();
            this.primaryDataRange2Struct.dummy8 = br.ReadByte();
            this.primaryDataRange2Struct.fontSize = br.ReadByte();
            this.primaryDataRange2Struct.titleFont = br.ReadByte();
            this.primaryDataRange2Struct.fontStyle = br.ReadByte();

            // The outline test uses titleFont, read just above, so the branch taken matches the
            // one Write took and the stream stays aligned.
            if (Helper.IsOutLineFont(this.primaryDataRange2Struct.titleFont))
                m_byOTFontSize = br.ReadShort();
            else
            {
                this.primaryDataRange2Struct.heightMagnify = br.ReadByte();
                this.primaryDataRange2Struct.widthMagnify = br.ReadByte();
            }

            this.primaryDataRange2Struct.dummy10 = br.ReadByte();
            this.primaryDataRange2Struct.alignText = br.ReadByte();
            this.primaryDataRange2Struct.rotation = br.ReadByte();
            this.primaryDataRange2Struct.lineSpace = br.ReadSByte();
        }

        private void ReadPrimaryDataRange1Struct(ref BinaryReaderEx br)
        {
            this.primaryDataRange1Struct.dummy1 = br.ReadByte();
            this.primaryDataRange1Struct.dummy2 = br.ReadByte();
            this.primaryDataRange1Struct.dummy3 = br.ReadByte();
            this.primaryDataRange1Struct.layerFlg = br.ReadByte();
            this.primaryDataRange1Struct.complexID = br.ReadShort();
            this.primaryDataRange1Struct.lineHeightOfList = br.ReadShort();
            this.primaryDataRange1Struct.option = br.ReadByte();
            this.primaryDataRange1Struct.titleTextColor1 = br.ReadByte();
            this.primaryDataRange1Struct.showLevel = br.ReadByte();
            this.primaryDataRange1Struct.dummy4 = br.ReadByte();

            // Reads colorFlashLst.Length entries, so the array must already hold 25 elements, as
            // the default constructor gives it.
            for (int i = 0; i < this.primaryDataRange1Struct.colorFlashLst.Length; i++)
            {
                this.primaryDataRange1Struct.colorFlashLst[i].textColor = br.ReadByte();
                this.primaryDataRange1Struct.colorFlashLst[i].backColor = br.ReadByte();
                this.primaryDataRange1Struct.colorFlashLst[i].flash = br.ReadByte();
                this.primaryDataRange1Struct.colorFlashLst[i].dummy = br.ReadByte();
            }

            this.primaryDataRange1Struct.focusType = br.ReadByte();
            this.primaryDataRange1Struct.dummy5 = br.ReadByte();
            this.primaryDataRange1Struct.plateColor1 = br.ReadByte();
            this.primaryDataRange1Struct.lineColor2 = br.ReadByte();
            this.primaryDataRange1Struct.point1X = br.ReadShort();
            this.primaryDataRange1Struct.point1Y = br.ReadShort();
            this.primaryDataRange1Struct.point2X = br.ReadShort();
            this.primaryDataRange1Struct.point2Y = br.ReadShort();
        }

        private void ReadActionDataRangeStruct(ref BinaryReaderEx br)
        {
            // Four ints in the order WriteActionDataRangeStruct wrote them.
            this.actionDataRangeStructure.displayDataPtr = br.ReadInt32();
            this.actionDataRangeStructure.dummy1 = br.ReadInt32();
            this.actionDataRangeStructure.advancedDataPtr = br.ReadInt32();
            this.actionDataRangeStructure.dummy2 = br.ReadInt32();
        }

        private void ReadHeaderRangeStruct(ref BinaryReaderEx br)
        {
            // Reads the header fields in the order WriteHeaderRangeStruct wrote them.
            this.headerRangeStructure.headerSize = br.ReadByte();
            this.headerRangeStructure.partID = br.ReadByte();
            this.headerRangeStructure.partNo = br.ReadShort();
            this.headerRangeStructure.currentMode = br.ReadShort();
            this.headerRangeStructure.revisionNo = br.ReadShort();
        }

        /// <summary>
        /// Sets the given Design Component Data in the Serialized Structures
        /// </summary>
        /// <param name="component">Design Component</param>
        private void SetData(IComponent component)
        {
            // Both casts take the same partDataCDC object. The base part data is set first, then
            // the header, which also consumes a serial number, then the primary fields, then the
            // item blocks and offsets through SetActionAndAdvanceData, and last the display range.
            AlarmLogDisplayCDC alarmLogDisplayCDC = (component as PartObjectComponent).partDataCDC as AlarmLogDisplayCDC;
            PartDataCDC partLabelCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;

            //Get Part Data
            SetData(ref partLabelCDC);

            SetHeaderRangeStruct(alarmLogDisplayCDC);

            // Front layer is stored as 1 and back layer as 0.
            primaryDataRange1Struct.layerFlg = (byte)((component.LayerOrder == LayerOrderFrontBack.FRONT_LAYER) ? 1 : 0);
            primaryDataRange1Struct.complexID = (short)alarmLogDisplayCDC.OFFImageID;
            primaryDataRange1Struct.lineHeightOfList = alarmLogDisplayCDC.LineHeightOfList;

            // Magnifications are clamped to 8 after conversion: a converted value of 10 is stored
            // as 8. Outline fonts skip them and store a size instead.
            if (Helper.IsOutLineFont(alarmLogDisplayCDC.FontType))
                m_byOTFontSize = (short)alarmLogDisplayCDC.OutlineFontSize;
            else
            {
                primaryDataRange2Struct.heightMagnify = GetMagnification(alarmLogDisplayCDC.HeightMagnification);
                primaryDataRange2Struct.widthMagnify = GetMagnification(alarmLogDisplayCDC.WidthMagnification);

                if (primaryDataRange2Struct.heightMagnify > 8)
                    primaryDataRange2Struct.heightMagnify = 8;
                if (primaryDataRange2Struct.widthMagnify > 8)
                    primaryDataRange2Struct.widthMagnify = 8;
            }

            // option is cleared first so no earlier bits remain; bits 0 to 6 are then set from the
            // check boxes, bit 1 meaning automatic line height.
            primaryDataRange1Struct.option = 0;
            BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.option, 0, alarmLogDisplayCDC.ChkLineColor == eCheckState.E_CHECKED);

            if (alarmLogDisplayCDC.AdjustHeightManually == eLineHeight.LINEHEIGHT_AUTO)
                BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.option, 1, true);
            else
                BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.option, 1, false);

            BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.option, 2, alarmLogDisplayCDC.ChangeColorOfFirstAlarm == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.option, 3, alarmLogDisplayCDC.DisplayFirstAlarmToFirstLine == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.option, 4, alarmLogDisplayCDC.OperateAlarmOnTheListDirectly == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.option, 5, alarmLogDisplayCDC.DisplayFocusOnTheList == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.option, 6, alarmLogDisplayCDC.DisplayReferenceScreen == eCheckState.E_CHECKED);

            // showLevel is cleared before bit i is set from level i's visibility, so only levels
            // present in LevelColorLst can be marked.
            primaryDataRange1Struct.showLevel = 0;

            for (int i = 0; i < alarmLogDisplayCDC.LevelColorLst.Count; i++)
            {
                BitOperations.SetBitAtPosition(ref primaryDataRange1Struct.showLevel, i, alarmLogDisplayCDC.LevelColorLst[i].ShowLevel == eCheckState.E_CHECKED);
            }

            primaryDataRange1Struct.focusType = (byte)((alarmLogDisplayCDC.FocusType == WindOINV3.CDC.FocusType.LINEUP) ? 1 : 0);

            byte colorValue = 0;

            // Fills three entries per level as GetData expects, storing flash 0 for On and 1
            // otherwise. i runs 0 to 21, so entries 0 to 23 belong to levels 0 to 7 and entry 24
            // is left for the first alarm below.
            for (int i = 0; i < this.primaryDataRange1Struct.colorFlashLst.Length - 1; i += 3)
            {
                int index = i / 3;
                colorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(alarmLogDisplayCDC.LevelColorLst[index].OccTextColor);
                primaryDataRange1Struct.colorFlashLst[i].textColor = colorValue;
                colorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(alarmLogDisplayCDC.LevelColorLst[index].OccBackGroundColor);
                primaryDataRange1Struct.colorFlashLst[i].backColor = colorValue;
                primaryDataRange1Struct.colorFlashLst[i].flash = (byte)((alarmLogDisplayCDC.LevelColorLst[index].OccBlink == AlarmFlash.On) ? 0 : 1);

                colorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(alarmLogDisplayCDC.LevelColorLst[index].RecTextColor);
                primaryDataRange1Struct.colorFlashLst[i + 1].textColor = colorValue;
                colorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(alarmLogDisplayCDC.LevelColorLst[index].RecBackGroundColor);
                primaryDataRange1Struct.colorFlashLst[i + 1].backColor = colorValue;
                primaryDataRange1Struct.colorFlashLst[i + 1].flash = (byte)((alarmLogDisplayCDC.LevelColorLst[index].RecBlink == AlarmFlash.On) ? 0 : 1);

                colorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(alarmLogDisplayCDC.LevelColorLst[index].ConTextColor);
                primaryDataRange1Struct.colorFlashLst[i + 2].textColor = colorValue;
                colorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(alarmLogDisplayCDC.LevelColorLst[index].ConBackGroundColor);
                primaryDataRange1Struct.colorFlashLst[i + 2].backColor = colorValue;
                primaryDataRange1Struct.colorFlashLst[i + 2].flash = (byte)((alarmLogDisplayCDC.LevelColorLst[index].ConBlink == AlarmFlash.On) ? 0 : 1);
            }

            // When the first alarm color option is off, the last entry gets fixed colors and no
            // flash instead of the component's first alarm colors.
            if (eCheckState.E_CHECKED == alarmLogDisplayCDC.ChangeColorOfFirstAlarm)
            {
                colorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(alarmLogDisplayCDC.FirstAlarmColor);
                primaryDataRange1Struct.colorFlashLst[primaryDataRange1Struct.colorFlashLst.Length - 1].textColor = colorValue;
                colorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(alarmLogDisplayCDC.FirstAlarmBgColor);
                primaryDataRange1Struct.colorFlashLst[primaryDataRange1Struct.colorFlashLst.Length - 1].backColor = colorValue;
                primaryDataRange1Struct.colorFlashLst[primaryDataRange1Struct.colorFlashLst.Length - 1].flash = (byte)((alarmLogDisplayCDC.FlashForFirstAlarmColor == eCheckState.E_CHECKED) ? 1 : 0);
            }
            else
            {
                primaryDataRange1Struct.colorFlashLst[primaryDataRange1Struct.colorFlashLst.Length - 1].textColor = (byte)0;
                primaryDataRange1Struct.colorFlashLst[primaryDataRange1Struct.colorFlashLst.Length - 1].backColor = (byte)144;
                primaryDataRange1Struct.colorFlashLst[primaryDataRange1Struct.colorFlashLst.Length - 1].flash = (byte)0;
            }

            colorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(alarmLogDisplayCDC.TitleTextColor);
            primaryDataRange1Struct.titleTextColor1 = colorValue;
            colorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(alarmLogDisplayCDC.PlateColor);
            primaryDataRange1Struct.plateColor1 = colorValue;

            // Line color is stored only when its check box is set; otherwise 0 is stored.
            if (eCheckState.E_CHECKED == alarmLogDisplayCDC.ChkLineColor)
            {
                colorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(alarmLogDisplayCDC.LineColor);
                primaryDataRange1Struct.lineColor2 = colorValue;
            }
            else
                primaryDataRange1Struct.lineColor2 = (byte)0;

            // Start and end points are converted in place and written back to partLabelCDC.
            // Because alarmLogDisplayCDC views the same object, SetDisplayDataRange later measures
            // width and height from the converted points.
            Point pt = new Point();

            // Get the absolute value of points
            pt.X = partLabelCDC.ptStart.X;
            pt.Y = partLabelCDC.ptStart.Y;
            SerializationManager.Default.GetConvertedCoordinates(ref pt);
            partLabelCDC.ptStart = pt;

            pt.X = partLabelCDC.ptEnd.X;
            pt.Y = partLabelCDC.ptEnd.Y;
            SerializationManager.Default.GetConvertedCoordinates(ref pt);
            partLabelCDC.ptEnd = pt;

            // pr receives the list area from the representation manager; its left-top becomes
            // point1 and its right edge point2X.
            Rectangle pr = new Rectangle();

            //Get panel range
            RepresentationManager.Default.OnGetFlangeActBoxRectForComposite(alarmLogDisplayCDC, ref pr);

            // Get the absolute value of location
            primaryDataRange1Struct.point1X = (short)pr.X;
            primaryDataRange1Struct.point1Y = (short)pr.Y;

            float ttlh = 0;

            // ttlh is the title height: for an outline font, the height of "A" at the outline size
            // plus 1; otherwise 16 pixels times the height magnification plus 1, with the half
            // magnification counted as 0.5. A magnification whose integer value is 2 gives 33.
            ttlh = Helper.IsOutLineFont(partLabelCDC.FontType) ? (Convert.ToSingle(FontManager.Fonts.WNV4OutlineFont.GetOutlineTextSize("A", alarmLogDisplayCDC.OutlineFontSize, alarmLogDisplayCDC.FontIndex, false, false, 0).Height + 1)) : ((alarmLogDisplayCDC.HeightMagnification == eMagnification.E_MAGNIFICATION_0_5) ? (float)0.5 : ((int)alarmLogDisplayCDC.HeightMagnification)) * 16 + 1;

            // Each list row takes ttly + 1 pixels. eleNos is how many whole rows fit once the
            // title height is removed (when the title is shown), and h1 the height they use.
            // Example with title shown: pr.Height 200, ttlh 17, LineHeightOfList 18 give ttly 20,
            // eleNos = (int)(183 / 21) = 8, h1 = 8 * 20 + 17 + 8 = 185.
            float ttly = alarmLogDisplayCDC.LineHeightOfList + 2;
            int eleNos = alarmLogDisplayCDC.Title == eCheckState.E_CHECKED ? (int)(Math.Abs(pr.Height - ttlh) / (ttly + 1)) : (int)(pr.Height / (ttly + 1));
            int h1 = alarmLogDisplayCDC.Title == eCheckState.E_CHECKED ? (int)(eleNos * ttly + ttlh + eleNos) : (int)(eleNos * ttly + eleNos);

            // point2Y sits h1 below point1Y, so the stored area is trimmed to whole rows rather
            // than the full panel height.
            primaryDataRange1Struct.point2X = (short)pr.Right;
            primaryDataRange1Struct.point2Y = (short)(primaryDataRange1Struct.point1Y + h1);

            // The title starts one pixel inside the list area on both axes.
            primaryDataRange2Struct.displayPointX = (short)(pr.X + 1);
            primaryDataRange2Struct.displayPointY = (short)(pr.Y + 1);

            // The title and plate colors are stored a second time in the title text block, next to
            // the copies in the main layout block.
            colorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(alarmLogDisplayCDC.TitleTextColor);
            primaryDataRange2Struct.titleTextColor2 = colorValue;
            colorValue = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(alarmLogDisplayCDC.PlateColor);
            primaryDataRange2Struct.plateColor2 = colorValue;

            // Write and Read derive the title encoding from this titleFont.
            primaryDataRange2Struct.titleFont = partLabelCDC.FontType;
            this.encoding = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(partLabelCDC.FontIndex));
            primaryDataRange2Struct.fontStyle = GetFontStyle(partLabelCDC.TextStyle);
            primaryDataRange2Struct.lineSpace = (sbyte)partLabelCDC.LineSpacing;
            primaryDataRange3Struct.startLineNo = alarmLogDisplayCDC.StartLineNo;

            // Unknown sort orders fall back to code 0, the same default GetData applies when
            // decoding.
            switch (alarmLogDisplayCDC.SortType)
            {
                case WindOINV3.CDC.eSortOrder.OCCURENCETIME:
                    primaryDataRange3Struct.sortType = (byte)0;
                    break;
                case WindOINV3.CDC.eSortOrder.RECOVERYTIME:
                    primaryDataRange3Struct.sortType = (byte)1;
                    break;
                case WindOINV3.CDC.eSortOrder.CONFIRMATIONTIME:
                    primaryDataRange3Struct.sortType = (byte)2;
                    break;
                default:
                    primaryDataRange3Struct.sortType = (byte)0;
                    break;
            }

            // Only bits 0, 1, 2 and 5 are set or cleared; the other bits of showItems keep their
            // earlier values.
            BitOperations.SetBitAtPosition(ref primaryDataRange3Struct.showItems, 0, alarmLogDisplayCDC.OccurenceTime == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref primaryDataRange3Struct.showItems, 1, alarmLogDisplayCDC.RecoveryTime == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref primaryDataRange3Struct.showItems, 2, alarmLogDisplayCDC.ConfirmationTime == eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref primaryDataRange3Struct.showItems, 5, alarmLogDisplayCDC.Title == eCheckState.E_CHECKED);

            // Stored as 1 when the text browser is on and 0 otherwise.
            primaryDataRange3Struct.switchLanguage = (byte)((partLabelCDC.UseTextBrowser == WindOINV3.CDC.eCheckState.E_CHECKED) ? 1 : 0);
            primaryDataRange3Struct.passwordDisplay = (ushort)Helper.GetSecurityGroup(partLabelCDC.DisplaySecurity, (ushort)0);
            primaryDataRange3Struct.passwordInput = (ushort)Helper.GetSecurityGroup(partLabelCDC.InputSecurity, (ushort)0);

            primaryDataRange3Struct.coordinateX = alarmLogDisplayCDC.CoordinateX;
            primaryDataRange3Struct.coordinateY = alarmLogDisplayCDC.CoordinateY;

            BitOperations.SetBitAtPosition(ref primaryDataRange3Struct.showLine, 0, alarmLogDisplayCDC.NotRecoveredAndUnconfirmedAlarm == eCheckState.E_CHECKED);

            BitOperations.SetBitAtPosition(ref primaryDataRange3Struct.showLine, 1, alarmLogDisplayCDC.NotRecoveredAndConfirmedAlarm == eCheckState.E_CHECKED);

            BitOperations.SetBitAtPosition(ref primaryDataRange3Struct.showLine, 2, alarmLogDisplayCDC.RecoveredAndUnConfirmedAlarm == eCheckState.E_CHECKED);

            BitOperations.SetBitAtPosition(ref primaryDataRange3Struct.showLine, 3, alarmLogDisplayCDC.RecoveredAndConfirmedAlarm == eCheckState.E_CHECKED);

            // All blocks is stored as flag 0 with every mask bit set (-1); selected blocks as flag
            // 1 with the component's mask.
            if (alarmLogDisplayCDC.AllOrBlockSetting == (byte)1)
            {
                primaryDataRange3Struct.blockRangeFlag = 0;
                primaryDataRange3Struct.block64Settings = -1;
            }
            else
            {
                primaryDataRange3Struct.blockRangeFlag = 1;
                primaryDataRange3Struct.block64Settings = (long)alarmLogDisplayCDC.BlockSettings;
            }

            // Builds the hex-digit column order, row 3 first, so row 3 lands in the most
            // significant digit. Occurrence, message, recovery and confirmation in rows 0 to 3
            // give "4321", parsed as 0x4321. Each row is expected to name one of the four items,
            // since an empty string cannot be parsed.
            string osh = string.Empty;
            for (int i = 3; i >= 0; i--)
            {
                if (alarmLogDisplayCDC.ItamDataGridColumn[i, 0] == "Occurrence Time")
                {
                    osh += 1;
                }
                else if (alarmLogDisplayCDC.ItamDataGridColumn[i, 0] == "Message")
                {
                    osh += 2;
                }
                else if (alarmLogDisplayCDC.ItamDataGridColumn[i, 0] == "Recovery Time")
                {
                    osh += 3;
                }
                else if (alarmLogDisplayCDC.ItamDataGridColumn[i, 0] == "Confirmation Time")
                {
                    osh += 4;
                }
            }

            primaryDataRange3Struct.itemOrder = Int32.Parse(osh, System.Globalization.NumberStyles.HexNumber);
            // SetActionAndAdvanceData needs headerSize from SetHeaderRangeStruct to compute its
            // offsets, and SetDisplayDataRange needs the converted points set above.
            SetActionAndAdvanceData(alarmLogDisplayCDC);
            SetDisplayDataRange(alarmLogDisplayCDC);
        }

        private void SetDisplayDataRange(AlarmLogDisplayCDC alarmLogDisplayCDC)
        {
            // Width and height count pixels inclusively: start X 10 and end X 109 give width 100.
            // GetDisplayDataRange reverses this by adding width - 1 to the left-top point.
            displayDataRangeStruct.width = (short)(Math.Abs(alarmLogDisplayCDC.ptEnd.X - alarmLogDisplayCDC.ptStart.X) + 1);
            displayDataRangeStruct.height = (short)(Math.Abs(alarmLogDisplayCDC.ptEnd.Y - alarmLogDisplayCDC.ptStart.Y) + 1);

            LayerDataCDC _LayerData = new LayerDataCDC();
            // The flange layer data from the representation manager supplies the library id, the
            // two layer counts and the entries copied below.
            RepresentationManager.Default.OnGetFlangeLayerdata(alarmLogDisplayCDC, ref _LayerData);

            displayDataRangeStruct.partsLibraryID = _LayerData.m_nPartLibraryID;
            displayDataRangeStruct.offLibraryLayerNo = _LayerData.m_byOffLibraryNo;
            displayDataRangeStruct.onLibraryLayerNo = _LayerData.m_byOnLibraryNo;

            // Entries are appended to whatever the inherited lists already hold; the stored counts
            // bound both loops.
            for (int i = 0; i < _LayerData.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT offLayerData = _LayerData.m_OffLayerDataArray[i];
                m_arrOffLayerData.Add(offLayerData);
            }
            for (int i = 0; i < _LayerData.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT onLayerData = _LayerData.m_OnLayerDataArray[i];
                m_arrOnLayerData.Add(onLayerData);
            }
        }

        private void SetActionAndAdvanceData(AlarmLogDisplayCDC alarmLogDisplayCDC)
        {
            // Column positions are found first so each item's settings come from the
            // ItemDataStruct row that names it.
            SetColumnIndex(alarmLogDisplayCDC);

            // With the text browser off the title text is stored and textId is 0; with it on the
            // title is empty and textId carries the row's TextID.
            if (alarmLogDisplayCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                this.occurredTimeTitle = alarmLogDisplayCDC.ItemDataStruct[occuranceColIndex].sTitle;
            }
            else
            {
                this.occurredTimeTitle = string.Empty;
            }

            // Example: a title that encodes to 5 bytes gives trailingNulls1 = 3 - 1 = 2, so
            // byteNoOfStruct is the block's size + 5 + 2 + 1.
            int occurredTimeTitleLength = Helper.ConvertStringToByteArray(this.occurredTimeTitle, alarmLogDisplayCDC.FontIndex).Length;
            int trailingNulls1 = 3 - (occurredTimeTitleLength % 4);

            this.occurredTimeStruct.byteNoOfStruct = (short)(Marshal.SizeOf(this.occurredTimeStruct) +
                occurredTimeTitleLength + trailingNulls1 + 1);

            this.occurredTimeStruct.itemColumn = 1;

            this.occurredTimeStruct.widthOfColumn = alarmLogDisplayCDC.ItemDataStruct[occuranceColIndex].widthOfColumn;

            if (alarmLogDisplayCDC.UseTextBrowser == eCheckState.E_CHECKED)
                this.occurredTimeStruct.textId = (short)alarmLogDisplayCDC.ItemDataStruct[occuranceColIndex].TextID;
            else
                this.occurredTimeStruct.textId = 0;

            // Bit 0 marks a shown date; bits 3 to 5 select its layout: YYYYMMDD leaves them 0,
            // MMDDYYYY sets bit 3 (value 1), YYMMDD bit 4 (2), MMDDYY bits 3 and 4 (3), MMDD bit 5
            // (4). GetAdvanceData reads (date & 56) >> 3 to get these values back. Bits not named
            // in a case keep their earlier state.
            switch (alarmLogDisplayCDC.ItemDataStruct[occuranceColIndex].dateType)
            {
                case eDateType.YYYYMMDD:
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 3, false);
                    break;
                case eDateType.MMDDYYYY:
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 3, true);
                    break;
                case eDateType.E_YYMMDD:
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 4, true);
                    break;
                case eDateType.E_MMDDYY:
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 3, true);
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 4, true);
                    break;
                case eDateType.E_MMDD:
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 5, true);
                    break;
                case eDateType.E_NOT_DISPLAYED:
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 0, false);
                    break;
                default:
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 0, false);
                    break;
            }

            // Bit 1 shows the time and bit 2 drops the seconds: HH:MM:SS sets bit 1 and clears bit
            // 2, HH:MM sets both, not displayed clears both.
            switch (alarmLogDisplayCDC.ItemDataStruct[occuranceColIndex].time)
            {
                case eTime.E_TIME_HH_MM_SS:
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 1, true);
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 2, false);
                    break;
                case eTime.E_TIME_HH_MM:
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 1, true);
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 2, true);
                    break;
                case eTime.E_TIME_NOT_DISPLAYED:
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 1, false);
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 2, false);
                    break;
                default:
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 1, false);
                    BitOperations.SetBitAtPosition(ref this.occurredTimeStruct.date, 2, false);
                    break;
            }

            if (alarmLogDisplayCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                this.messageTitle = alarmLogDisplayCDC.ItemDataStruct[messageColIndex].sTitle;
            }
            else
            {
                this.messageTitle = string.Empty;
            }

            int messageTitleLength = Helper.ConvertStringToByteArray(this.messageTitle, alarmLogDisplayCDC.FontIndex).Length;
            int trailingNulls2 = 3 - (messageTitleLength % 4);

            this.messageStruct.byteNoOfStruct = (short)(Marshal.SizeOf(this.messageStruct) +
                messageTitleLength + trailingNulls2 + 1);

            this.messageStruct.itemColumn = 2;

            this.messageStruct.widthOfColumn = alarmLogDisplayCDC.ItemDataStruct[messageColIndex].widthOfColumn;

            if (alarmLogDisplayCDC.UseTextBrowser == eCheckState.E_CHECKED)
                this.messageStruct.textId = (short)alarmLogDisplayCDC.ItemDataStruct[messageColIndex].TextID;
            else
                this.messageStruct.textId = 0;

            // The message column has no date or time format, so its date byte is zero.
            this.messageStruct.date = 0;

            // Recovery time title, following the same text browser rule as the occurrence time
            // title.
            if (alarmLogDisplayCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                this.repairTimeTitle = alarmLogDisplayCDC.ItemDataStruct[RecoveryColIndex].sTitle;
            }
            else
            {
                this.repairTimeTitle = string.Empty;
            }

            int repairTimeTitleLength = Helper.ConvertStringToByteArray(this.repairTimeTitle, alarmLogDisplayCDC.FontIndex).Length;
            int trailingNulls3 = 3 - (repairTimeTitleLength % 4);

            this.repairTimeStruct.byteNoOfStruct = (short)(Marshal.SizeOf(this.repairTimeStruct) +
                repairTimeTitleLength + trailingNulls3 + 1);

            this.repairTimeStruct.itemColumn = 3;

            this.repairTimeStruct.widthOfColumn = alarmLogDisplayCDC.ItemDataStruct[RecoveryColIndex].widthOfColumn;

            if (alarmLogDisplayCDC.UseTextBrowser == eCheckState.E_CHECKED)
                this.repairTimeStruct.textId = (short)alarmLogDisplayCDC.ItemDataStruct[RecoveryColIndex].TextID;
            else
                this.repairTimeStruct.textId = 0;

            // Same date bit scheme as the occurrence time block.
            switch (alarmLogDisplayCDC.ItemDataStruct[RecoveryColIndex].dateType)
            {
                case eDateType.YYYYMMDD:
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 3, false);
                    break;
                case eDateType.MMDDYYYY:
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 3, true);
                    break;
                case eDateType.E_YYMMDD:
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 4, true);
                    break;
                case eDateType.E_MMDDYY:
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 3, true);
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 4, true);
                    break;
                case eDateType.E_MMDD:
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 5, true);
                    break;
                case eDateType.E_NOT_DISPLAYED:
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 0, false);
                    break;
                default:
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 0, false);
                    break;
            }

            switch (alarmLogDisplayCDC.ItemDataStruct[RecoveryColIndex].time)
            {
                case eTime.E_TIME_HH_MM_SS:
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 1, true);
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 2, false);
                    break;
                case eTime.E_TIME_HH_MM:
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 1, true);
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 2, true);
                    break;
                case eTime.E_TIME_NOT_DISPLAYED:
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 1, false);
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 2, false);
                    break;
                default:
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 1, false);
                    BitOperations.SetBitAtPosition(ref this.repairTimeStruct.date, 2, false);
                    break;
            }

            // Confirmation time title, following the same text browser rule.
            if (alarmLogDisplayCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                this.confirmTimeTitle = alarmLogDisplayCDC.ItemDataStruct[ConfirmColIndex].sTitle;
            }
            else
            {
                this.confirmTimeTitle = string.Empty;
            }

            int confirmTimeTitleLength = Helper.ConvertStringToByteArray(this.confirmTimeTitle, alarmLogDisplayCDC.FontIndex).Length;
            int trailingNulls4 = 3 - (confirmTimeTitleLength % 4);

            this.confirmTimeStruct.byteNoOfStruct = (short)(Marshal.SizeOf(this.confirmTimeStruct) +
                confirmTimeTitleLength + trailingNulls4 + 1);

            this.confirmTimeStruct.itemColumn = 4;

            this.confirmTimeStruct.widthOfColumn = alarmLogDisplayCDC.ItemDataStruct[ConfirmColIndex].widthOfColumn;
            if (alarmLogDisplayCDC.UseTextBrowser == eCheckState.E_CHECKED)
                this.confirmTimeStruct.textId = (short)alarmLogDisplayCDC.ItemDataStruct[ConfirmColIndex].TextID;
            else
                this.confirmTimeStruct.textId = 0;

            // Same date bit scheme as the occurrence time block.
            switch (alarmLogDisplayCDC.ItemDataStruct[ConfirmColIndex].dateType)
            {
                case eDateType.YYYYMMDD:
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 3, false);
                    break;
                case eDateType.MMDDYYYY:
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 3, true);
                    break;
                case eDateType.E_YYMMDD:
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 4, true);
                    break;
                case eDateType.E_MMDDYY:
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 3, true);
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 4, true);
                    break;
                case eDateType.E_MMDD:
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 0, true);
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 5, true);
                    break;
                case eDateType.E_NOT_DISPLAYED:
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 0, false);
                    break;
                default:
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 0, false);
                    break;
            }

            switch (alarmLogDisplayCDC.ItemDataStruct[ConfirmColIndex].time)
            {
                case eTime.E_TIME_HH_MM_SS:
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 1, true);
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 2, false);
                    break;
                case eTime.E_TIME_HH_MM:
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 1, true);
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 2, true);
                    break;
                case eTime.E_TIME_NOT_DISPLAYED:
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 1, false);
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 2, false);
                    break;
                default:
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 1, false);
                    BitOperations.SetBitAtPosition(ref this.confirmTimeStruct.date, 2, false);
                    break;
            }

            // The cumulative time and occurred number titles come from their own component fields
            // regardless of the text browser setting; only byteNoOfStruct is set for these two
            // blocks.
            this.cumulativeTimeTitle = alarmLogDisplayCDC.CumulativeTime.sTitle;
            int cumulativeTimeTitleLength = Helper.ConvertStringToByteArray(this.cumulativeTimeTitle).Length;
            int trailingNulls5 = 3 - (cumulativeTimeTitleLength % 4);

            this.cumulativeTimeStruct.byteNoOfStruct = (short)(Marshal.SizeOf(this.cumulativeTimeStruct) +
                cumulativeTimeTitleLength + trailingNulls5 + 1);

            this.occurredNoTitle = alarmLogDisplayCDC.OccurredNo.sTitle;
            int occurredNoTitleLength = Helper.ConvertStringToByteArray(this.occurredNoTitle, alarmLogDisplayCDC.FontIndex).Length;
            int trailingNulls6 = 3 - (occurredNoTitleLength % 4);

            this.occurredNoStruct.byteNoOfStruct = (short)(Marshal.SizeOf(this.occurredNoStruct) +
                occurredNoTitleLength + trailingNulls6 + 1);

            // displayDataPtr is the offset from the start of the header to the end of the sixth
            // item's padded title, where the display range begins. headerSize already includes the
            // aligned name and comment, so the sum covers header, action range, three primary
            // ranges and all six items.
            this.actionDataRangeStructure.displayDataPtr = this.headerRangeStructure.headerSize +
                Marshal.SizeOf(this.actionDataRangeStructure) +
                Marshal.SizeOf(this.primaryDataRange1Struct) +
                Marshal.SizeOf(this.primaryDataRange2Struct) +
                this.GetPrimaryDataRange3StructSize() +
                Marshal.SizeOf(this.occurredTimeStruct) + occurredTimeTitleLength + trailingNulls1 + 1 +
                Marshal.SizeOf(this.messageStruct) + messageTitleLength + trailingNulls2 + 1 +
                Marshal.SizeOf(this.repairTimeStruct) + repairTimeTitleLength + trailingNulls3 + 1 +
                Marshal.SizeOf(this.confirmTimeStruct) + confirmTimeTitleLength + trailingNulls4 + 1 +
                Marshal.SizeOf(this.cumulativeTimeStruct) + cumulativeTimeTitleLength + trailingNulls5 + 1 +
                Marshal.SizeOf(this.occurredNoStruct) + occurredNoTitleLength + trailingNulls6 + 1;

            // advancedDataPtr stops at the end of the third primary range, the offset where the
            // first item block begins.
            this.actionDataRangeStructure.advancedDataPtr = this.headerRangeStructure.headerSize +
                Marshal.SizeOf(this.actionDataRangeStructure) +
                Marshal.SizeOf(this.primaryDataRange1Struct) +
                Marshal.SizeOf(this.primaryDataRange2Struct) +
                this.GetPrimaryDataRange3StructSize();
        }

        private void SetColumnIndex(AlarmLogDisplayCDC alarmLodDisplayCDC)
        {
            // Scans the four grid rows and records where each named item sits. A name found
            // nowhere leaves its index at its previous value (0 for a new object); a name found
            // twice keeps the later row.
            for (int i = 0; i < 4; i++)
            {
                if (alarmLodDisplayCDC.ItamDataGridColumn[i, 0] == "Occurrence Time")
                {
                    occuranceColIndex = i;
                }
                else if (alarmLodDisplayCDC.ItamDataGridColumn[i, 0] == "Message")
                {
                    messageColIndex = i;
                }
                else if (alarmLodDisplayCDC.ItamDataGridColumn[i, 0] == "Recovery Time")
                {
                    RecoveryColIndex = i;
                }
                else if (alarmLodDisplayCDC.ItamDataGridColumn[i, 0] == "Confirmation Time")
                {
                    ConfirmColIndex = i;
                }
            }
        }

        private void SetHeaderRangeStruct(AlarmLogDisplayCDC alarmLogDisplayCDC)
        {
            // Takes the next AlarmLogDisplaySerialNo from the shared counter as part number, so
            // each call numbers a new part: a counter at 2 yields partNo 3.
            this.headerRangeStructure.partNo = (short)++this.ScreenCountManager.AlarmLogDisplaySerialNo;
            this.m_sComment = alarmLogDisplayCDC.Comment;
            // headerSize spans the fixed header plus the 4-byte-aligned name and comment; both
            // offsets in SetActionAndAdvanceData start from it, and the comment is assigned just
            // above so it is counted.
            this.headerRangeStructure.headerSize = (byte)(Marshal.SizeOf(this.headerRangeStructure)
                                                    + Helper.Get4nAlignedTextLength(this.m_sPartsName)
                                                    + Helper.Get4nAlignedTextLength(this.m_sComment));
            this.headerRangeStructure.currentMode = GetCurrentMode(alarmLogDisplayCDC.CurrentMode);
        }

        /// <summary>
        /// Sets the position, size and flange layer colors of the display range in the Design Component data
        /// </summary>
        /// <param name="partLabelCDC">Part label data</param>
        private void GetDisplayDataRange(ref PartLabelCDC partLabelCDC)
        {
            // Restores the rectangle from the left-top point and the stored size: left-top (10,
            // 20), width 100 and height 50 give an end of (109, 69).
            partLabelCDC.ptStart = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            partLabelCDC.ptEnd = new Point(m_ptLeftTop.X + displayDataRangeStruct.width - 1, m_ptLeftTop.Y + displayDataRangeStruct.height - 1);

            // Rebuilds flange layer data from the stored entries; each entry's dummy byte is not
            // carried over.
            LayerDataCDC layerData = new LayerDataCDC();
            layerData.m_byOffLibraryNo = displayDataRangeStruct.offLibraryLayerNo;
            layerData.m_byOnLibraryNo = displayDataRangeStruct.onLibraryLayerNo;
            layerData.m_nPartLibraryID = displayDataRangeStruct.partsLibraryID;

            layerData.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int i = 0; i < layerData.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT offLayerData = new LayerDataCDC.LAYERDATA_STRUCT();
                offLayerData.m_byBgColor = m_arrOffLayerData[i].m_byBgColor;
                offLayerData.m_byFgColor = m_arrOffLayerData[i].m_byFgColor;
                offLayerData.m_byPattern = m_arrOffLayerData[i].m_byPattern;
                layerData.m_OffLayerDataArray.Add(offLayerData);
            }

            layerData.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for (int i = 0; i < layerData.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT onLayerData = new LayerDataCDC.LAYERDATA_STRUCT();
                onLayerData.m_byBgColor = m_arrOnLayerData[i].m_byBgColor;
                onLayerData.m_byFgColor = m_arrOnLayerData[i].m_byFgColor;
                onLayerData.m_byPattern = m_arrOnLayerData[i].m_byPattern;
                layerData.m_OnLayerDataArray.Add(onLayerData);
            }

            // The representation manager applies the rebuilt layer colors to the label.
            RepresentationManager.Default.OnSetColorsFromFlangeLayerdata(layerData, ref partLabelCDC);
        }

        /// <summary>
        /// Sets the column titles, widths, date and time formats in the Design Component data
        /// </summary>
        /// <param name="alarmLogDisplayCDC">Alarm log display data</param>
        private void GetAdvanceData(ref AlarmLogDisplayCDC alarmLogDisplayCDC)
        {
            // Rebuilds the ItemDataStruct rows for occurrence, message, recovery and confirmation
            // at the positions SetColumnIndex found; cumulative time and occurred number are not
            // restored here.
            AlarmLogDisplayCDC.ITEMDATA occurredTimeItem = new AlarmLogDisplayCDC.ITEMDATA();
            occurredTimeItem.sTitle = this.occurredTimeTitle;
            occurredTimeItem.widthOfColumn = this.occurredTimeStruct.widthOfColumn;

            if (BitOperations.GetBitAtPosition(Convert.ToUInt16(this.occurredTimeStruct.date), 0))
            {
                // (date & 56) >> 3 extracts bits 3 to 5 as a value 0 to 7. Values 0 to 4 map back
                // to the five layouts; 5 to 7 leave dateType as the new item has it.
                switch ((this.occurredTimeStruct.date & 56) >> 3)
                {
                    case 0:
                        occurredTimeItem.dateType = eDateType.YYYYMMDD;
                        break;
                    case 1:
                        occurredTimeItem.dateType = eDateType.MMDDYYYY;
                        break;
                    case 2:
                        occurredTimeItem.dateType = eDateType.E_YYMMDD;
                        break;
                    case 3:
                        occurredTimeItem.dateType = eDateType.E_MMDDYY;
                        break;
                    case 4:
                        occurredTimeItem.dateType = eDateType.E_MMDD;
                        break;
                }
            }
            else
                occurredTimeItem.dateType = eDateType.E_NOT_DISPLAYED;

            // Bits 1 and 2 both set mean HH:MM, bit 1 alone HH:MM:SS, and bit 1 clear means no
            // time whatever bit 2 holds.
            if (BitOperations.GetBitAtPosition(Convert.ToUInt16(this.occurredTimeStruct.date), 1) && BitOperations.GetBitAtPosition(Convert.ToUInt16(this.occurredTimeStruct.date), 2))
                occurredTimeItem.time = eTime.E_TIME_HH_MM;
            else if (BitOperations.GetBitAtPosition(Convert.ToUInt16(this.occurredTimeStruct.date), 1))
                occurredTimeItem.time = eTime.E_TIME_HH_MM_SS;
            else
                occurredTimeItem.time = eTime.E_TIME_NOT_DISPLAYED;

            occurredTimeItem.TextID = this.occurredTimeStruct.textId;
            alarmLogDisplayCDC.ItemDataStruct[occuranceColIndex] = occurredTimeItem;

            // The message item gets only title, width and textId; it has no date or time format.
            AlarmLogDisplayCDC.ITEMDATA messageItem = new AlarmLogDisplayCDC.ITEMDATA();
            messageItem.sTitle = this.messageTitle;
            messageItem.widthOfColumn = this.messageStruct.widthOfColumn;
            messageItem.TextID = this.messageStruct.textId;
            alarmLogDisplayCDC.ItemDataStruct[messageColIndex] = messageItem;

            AlarmLogDisplayCDC.ITEMDATA repairTimeItem = new AlarmLogDisplayCDC.ITEMDATA();
            repairTimeItem.sTitle = this.repairTimeTitle;
            repairTimeItem.widthOfColumn = this.repairTimeStruct.widthOfColumn;

            // Same decoding as the occurrence time item, applied to the recovery time block.
            if (BitOperations.GetBitAtPosition(Convert.ToUInt16(this.repairTimeStruct.date), 0))
            {
                switch ((this.repairTimeStruct.date & 56) >> 3)
                {
                    case 0:
                        repairTimeItem.dateType = eDateType.YYYYMMDD;
                        break;
                    case 1:
                        repairTimeItem.dateType = eDateType.MMDDYYYY;
                        break;
                    case 2:
                        repairTimeItem.dateType = eDateType.E_YYMMDD;
                        break;
                    case 3:
                        repairTimeItem.dateType = eDateType.E_MMDDYY;
                        break;
                    case 4:
                        repairTimeItem.dateType = eDateType.E_MMDD;
                        break;
                }
            }
            else
                repairTimeItem.dateType = eDateType.E_NOT_DISPLAYED;

            if (BitOperations.GetBitAtPosition(Convert.ToUInt16(this.repairTimeStruct.date), 1) && BitOperations.GetBitAtPosition(Convert.ToUInt16(this.repairTimeStruct.date), 2))
                repairTimeItem.time = eTime.E_TIME_HH_MM;
            else if (BitOperations.GetBitAtPosition(Convert.ToUInt16(this.repairTimeStruct.date), 1))
                repairTimeItem.time = eTime.E_TIME_HH_MM_SS;
            else
                repairTimeItem.time = eTime.E_TIME_NOT_DISPLAYED;

            repairTimeItem.TextID = this.repairTimeStruct.textId;
            alarmLogDisplayCDC.ItemDataStruct[RecoveryColIndex] = repairTimeItem;

            AlarmLogDisplayCDC.ITEMDATA confirmTimeItem = new AlarmLogDisplayCDC.ITEMDATA();
            confirmTimeItem.sTitle = this.confirmTimeTitle;
            confirmTimeItem.widthOfColumn = this.confirmTimeStruct.widthOfColumn;

            // Same decoding as the occurrence time item, applied to the confirmation time block.
            if (BitOperations.GetBitAtPosition(Convert.ToUInt16(this.confirmTimeStruct.date), 0))
            {
                switch ((this.confirmTimeStruct.date & 56) >> 3)
                {
                    case 0:
                        confirmTimeItem.dateType = eDateType.YYYYMMDD;
                        break;
                    case 1:
                        confirmTimeItem.dateType = eDateType.MMDDYYYY;
                        break;
                    case 2:
                        confirmTimeItem.dateType = eDateType.E_YYMMDD;
                        break;
                    case 3:
                        confirmTimeItem.dateType = eDateType.E_MMDDYY;
                        break;
                    case 4:
                        confirmTimeItem.dateType = eDateType.E_MMDD;
                        break;
                }
            }
            else
                confirmTimeItem.dateType = eDateType.E_NOT_DISPLAYED;

            if (BitOperations.GetBitAtPosition(Convert.ToUInt16(this.confirmTimeStruct.date), 1) && BitOperations.GetBitAtPosition(Convert.ToUInt16(this.confirmTimeStruct.date), 2))
                confirmTimeItem.time = eTime.E_TIME_HH_MM;
            else if (BitOperations.GetBitAtPosition(Convert.ToUInt16(this.confirmTimeStruct.date), 1))
                confirmTimeItem.time = eTime.E_TIME_HH_MM_SS;
            else
                confirmTimeItem.time = eTime.E_TIME_NOT_DISPLAYED;

            confirmTimeItem.TextID = this.confirmTimeStruct.textId;
            alarmLogDisplayCDC.ItemDataStruct[ConfirmColIndex] = confirmTimeItem;
        }

        #endregion

        #endregion

        #region Private Structures

        /// <summary>
        /// Class for Parts Serialization Data For header range Structure
        /// </summary>
        private struct HEADER_RANGE_STRUCT
        {
            /// <summary>
            /// Field order is the stream order used by WriteHeaderRangeStruct and
            /// ReadHeaderRangeStruct.
            /// </summary>
            public byte headerSize;
            public byte partID;
            public short partNo;
            public short currentMode;
            public short revisionNo;

            /// <summary>
            /// Instantiates the HEADER_RANGE_STRUCT with Default Values
            /// </summary>
            /// <param name="dummy">Dummy</param>
            public HEADER_RANGE_STRUCT(bool dummy)
            {
                // The bool argument is not used; it only selects this constructor over the default
                // one. partID 31 matches the part id in the second link entry of SetPartsLinkData.
                this.headerSize = 0;
                this.partID = 31;
                this.partNo = 0;
                this.currentMode = 0;
                this.revisionNo = 10;
            }

            /// <summary>
            /// Instantiates the HEADER_RANGE_STRUCT by deep copying the source structure
            /// </summary>
            /// <param name="headerRangeStruct">Source structure</param>
            public HEADER_RANGE_STRUCT(HEADER_RANGE_STRUCT headerRangeStruct)
            {
                // MemberwiseClone on a struct returns a boxed copy; with only value fields the
                // copy is complete.
                this = (HEADER_RANGE_STRUCT)headerRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// class for action data range structure
        /// </summary>
        private struct ACTION_DATA_RANGE_STRUCT
        {
            /// <summary>
            /// Offsets counted from the start of this part's header, filled by
            /// SetActionAndAdvanceData.
            /// </summary>
            public int displayDataPtr;
            public int dummy1;
            public int advancedDataPtr;
            public int dummy2;

            /// <summary>
            /// Instantiates the ACTION_DATA_RANGE_STRUCT with  Default Values
            /// </summary>
            /// <param name="dummy">Dummy</param>
            public ACTION_DATA_RANGE_STRUCT(bool dummy)
            {
                this.displayDataPtr = 0;
                this.dummy1 = 0;
                this.advancedDataPtr = 0;
                this.dummy2 = 0;
            }

            /// <summary>
            /// Instantiates the ACTION_DATA_RANGE_STRUCT by deep copying the source structure
            /// </summary>
            /// <param name="actionDataRangeStruct">Source structure</param>
            public ACTION_DATA_RANGE_STRUCT(ACTION_DATA_RANGE_STRUCT actionDataRangeStruct)
            {
                // All fields are ints, so the memberwise copy is complete.
                this = (ACTION_DATA_RANGE_STRUCT)actionDataRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Class for Parts Serialization Data For Setting Item1 Range Structure
        /// </summary>
        public struct PRIMARY_DATA_RANGE1_STRUCT
        {
            /// <summary>
            /// Field order is the stream order used by the read and write methods, and
            /// Marshal.SizeOf of this struct is what GetSize counts for the block.
            /// </summary>
            public byte dummy1;
            public byte dummy2;
            public byte dummy3;
            public byte layerFlg;
            public short complexID;
            public short lineHeightOfList;
            public byte option;
            public byte titleTextColor1;
            public byte showLevel;
            public byte dummy4;
            /// <summary>
            /// SizeConst 25 makes Marshal.SizeOf count 25 four-byte entries, 100 bytes, matching
            /// the loops that read and write colorFlashLst.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public COLOR_FLASH_STRUCT[] colorFlashLst;
            public byte focusType;
            public byte dummy5;
            public byte plateColor1;
            public byte lineColor2;
            public short point1X;
            public short point1Y;
            public short point2X;
            public short point2Y;

            /// <summary>
            /// Instantiates the PRIMARY_DATA_RANGE1_STRUCT with  Default Values
            /// </summary>
            /// <param name="dummy">Dummy</param>
            public PRIMARY_DATA_RANGE1_STRUCT(bool dummy)
            {
                this.dummy1 = 0;
                this.dummy2 = 0;
                this.dummy3 = 0;
                this.layerFlg = 0;
                this.complexID = 0;
                this.lineHeightOfList = 0;
                this.option = 0;
                this.titleTextColor1 = 0;
                this.showLevel = 0;
                this.dummy4 = 0;
                // 25 entries: three per level for eight levels, plus one for the first alarm.
                this.colorFlashLst = new COLOR_FLASH_STRUCT[25];

                for (int i = 0; i < this.colorFlashLst.Length; i++)
                {
                    this.colorFlashLst[i] = new COLOR_FLASH_STRUCT(true);
                }

                this.focusType = 0;
                this.dummy5 = 0;
                // The plate color default is a byte code, as are all color fields here.
                this.plateColor1 = 247;
                this.lineColor2 = 0;
                this.point1X = 0;
                this.point1Y = 0;
                this.point2X = 0;
                this.point2Y = 0;
            }

            /// <summary>
            /// Instantiates the PRIMARY_DATA_RANGE1_STRUCT by copying the source structure
            /// </summary>
            /// <param name="primaryDataRange1Struct">Source structure</param>
            public PRIMARY_DATA_RANGE1_STRUCT(PRIMARY_DATA_RANGE1_STRUCT primaryDataRange1Struct)
            {
                // MemberwiseClone copies the array reference only, so colorFlashLst is cloned
                // next; its elements are value types, so the cloned array is independent.
                this = (PRIMARY_DATA_RANGE1_STRUCT)primaryDataRange1Struct.MemberwiseClone();
                this.colorFlashLst = (COLOR_FLASH_STRUCT[])primaryDataRange1Struct.colorFlashLst.Clone();
            }
        }

        /// <summary>
        /// Class for Parts Serialization Data For color Flash Structure
        /// </summary>
        public struct COLOR_FLASH_STRUCT
        {
            /// <summary>
            /// Four bytes per entry in stream order; flash is 0 or 1.
            /// </summary>
            public byte textColor;
            public byte backColor;
            public byte flash;
            public byte dummy;

            /// <summary>
            /// Instantiates the COLOR_FLASH_STRUCT with  Default Values
            /// </summary>
            /// <param name="test">Dummy</param>
            public COLOR_FLASH_STRUCT(bool test)
            {
                this.textColor = 0;
                this.backColor = 0;
                this.flash = 0;
                this.dummy = 0;
            }
        }

        /// <summary>
        /// Class for Parts Serialization Data For Setting Item 2 Range Structure
        /// </summary>
        private struct PRIMARY_DATA_RANGE2_STRUCT
        {
            /// <summary>
            /// Field order is the stream order used by WritePrimaryDataRange2Struct and
            /// ReadPrimaryDataRange2Struct.
            /// </summary>
            public short displayPointX;
            public short displayPointY;
            public byte titleTextColor2;
            public byte plateColor2;
            public byte dummy8;
            public byte fontSize;
            public byte titleFont;
            public byte fontStyle;
            /// <summary>
            /// For outline fonts these two bytes are replaced in the stream by the short outline
            /// size.
            /// </summary>
            public byte heightMagnify;
            public byte widthMagnify;
            public byte dummy10;
            public byte alignText;
            public byte rotation;
            public sbyte lineSpace;

            /// <summary>
            /// Instantiates the PRIMARY_DATA_RANGE2_STRUCT with  Default Values
            /// </summary>
            /// <param name="dummy">Dummy</param>
            public PRIMARY_DATA_RANGE2_STRUCT(bool dummy)
            {
                this.displayPointX = 0;
                this.displayPointY = 0;
                this.titleTextColor2 = 0;
                this.plateColor2 = 247;
                this.dummy8 = 0;
                this.fontSize = 1;
                this.titleFont = 2;
                this.fontStyle = 0;
                this.heightMagnify = 1;
                this.widthMagnify = 1;
                this.dummy10 = 0x0;
                this.alignText = 0;
                this.rotation = 0;
                this.lineSpace = 0;
            }

            /// <summary>
            /// Instantiates the PRIMARY_DATA_RANGE2_STRUCT by deep copying the source structure
            /// </summary>
            /// <param name="primaryDataRange2Struct">Source structure</param>
            public PRIMARY_DATA_RANGE2_STRUCT(PRIMARY_DATA_RANGE2_STRUCT primaryDataRange2Struct)
            {
                this = (PRIMARY_DATA_RANGE2_STRUCT)primaryDataRange2Struct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Class for Parts Serialization Data For Setting Item 3 Range Structure
        /// </summary>
        public struct PRIMARY_DATA_RANGE3_STRUCT
        {
            /// <summary>
            /// Field order is the stream order used by WritePrimaryDataRange3Struct and
            /// ReadPrimaryDataRange3Struct.
            /// </summary>
            public short dummy12;
            public short startLineNo;
            public short indentation;
            public short lineSpacing;
            public byte sortType;
            public byte showItems;
            public byte switchLanguage;
            public byte dummy1;
            public ushort passwordDisplay;
            public ushort passwordInput;
            public short coordinateX;
            public short coordinateY;
            public byte blockRangeFlag;
            public byte dummy13;
            public byte showLine;
            public byte selectLineOption;
            /// <summary>
            /// 64-bit block mask; -1 sets every bit.
            /// </summary>
            public long block64Settings;
            public Int32 itemOrder;
            /// <summary>
            /// dummy14 has no marshalling size, so this block's size comes from
            /// GetPrimaryDataRange3StructSize, which counts its Length.
            /// </summary>
            public byte[] dummy14;

            /// <summary>
            /// Instantiates the PRIMARY_DATA_RANGE3_STRUCT with  Default Values
            /// </summary>
            /// <param name="dummy">Dummy</param>
            public PRIMARY_DATA_RANGE3_STRUCT(bool dummy)
            {
                this.dummy12 = 0;
                this.startLineNo = 1;
                this.indentation = 0;
                this.lineSpacing = 1;
                this.sortType = 0;
                this.showItems = 0;
                this.switchLanguage = 0;
                this.dummy1 = 0;
                this.passwordDisplay = 65535;
                this.passwordInput = 65535;
                this.coordinateX = 0;
                this.coordinateY = 0;
                this.blockRangeFlag = 0;
                this.dummy13 = 0;
                this.showLine = 15;
                this.selectLineOption = 1;
                this.block64Settings = 0;
                this.itemOrder = 0;
                this.dummy14 = new byte[16];

                for (int i = 0; i < this.dummy14.Length; i++)
                    this.dummy14[i] = 0;
            }

            /// <summary>
            /// Instantiates the PRIMARY_DATA_RANGE3_STRUCT by copying the source structure
            /// </summary>
            /// <param name="primaryDataRange3Struct">Source structure</param>
            public PRIMARY_DATA_RANGE3_STRUCT(PRIMARY_DATA_RANGE3_STRUCT primaryDataRange3Struct)
            {
                this = (PRIMARY_DATA_RANGE3_STRUCT)primaryDataRange3Struct.MemberwiseClone();
                // MemberwiseClone copies only the array reference, so dummy14 gets a new array
                // filled element by element.
                this.dummy14 = new byte[primaryDataRange3Struct.dummy14.Length];

                for (int i = 0; i < this.dummy14.Length; i++)
                    this.dummy14[i] = primaryDataRange3Struct.dummy14[i];
            }
        }

        /// <summary>
        /// Class for Parts Serialization Data For Setting item date and time format of a column
        /// </summary>
        private struct SETTING_ITEM_DATA_STRUCT
        {
            /// <summary>
            /// Nine fields per item block; byteNoOfStruct covers the block plus the padded title
            /// that follows it, and date packs the date and time format bits.
            /// </summary>
            public short byteNoOfStruct;
            public byte itemColumn;
            public byte settingItem;
            public byte widthOfColumn;
            public byte date;
            public byte dummy1;
            public byte dummy2;
            public short textId;
            public short dummy3;

            /// <summary>
            /// Instantiates the SETTING_ITEM_DATA_STRUCT with  Default Values
            /// </summary>
            /// <param name="dummy">Dummy</param>
            public SETTING_ITEM_DATA_STRUCT(bool dummy)
            {
                // Defaults leave itemColumn 0, which the part constructors replace with 1 to 6,
                // and start settingItem and widthOfColumn at 1.
                this.byteNoOfStruct = 0;
                this.itemColumn = 0;
                this.settingItem = 1;
                this.widthOfColumn = 1;
                this.date = 0;
                this.dummy1 = 0;
                this.dummy2 = 0;
                this.textId = 0;
                this.dummy3 = 0;
            }

            /// <summary>
            /// Instantiates the SETTING_ITEM_DATA_STRUCT by deep copying the source structure
            /// </summary>
            /// <param name="settingItemDataStruct">Source structure</param>
            public SETTING_ITEM_DATA_STRUCT(SETTING_ITEM_DATA_STRUCT settingItemDataStruct)
            {
                this = (SETTING_ITEM_DATA_STRUCT)settingItemDataStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Class for Parts Serialization Data For Display type library reference Structure
        /// </summary>
        public struct DISPLAY_DATA_RANGE_STRUCT
        {
            /// <summary>
            /// Inclusive pixel width and height of the display area, as computed in
            /// SetDisplayDataRange.
            /// </summary>
            public short width;
            public short height;
            public short partsLibraryID;
            /// <summary>
            /// Two reserved shorts, counted as the literal 4 in GetDisplayDataRangeStructSize.
            /// </summary>
            public short[] dummy1Array;
            public byte offLibraryLayerNo;
            public byte onLibraryLayerNo;

            /// <summary>
            /// Instantiates the DISPLAY_DATA_RANGE_STRUCT with  Default Values
            /// </summary>
            /// <param name="dummy">Dummy</param>
            public DISPLAY_DATA_RANGE_STRUCT(bool dummy)
            {
                this.width = 0;
                this.height = 0;
                this.partsLibraryID = 0;
                // Two elements, as Write and Read index 0 and 1.
                this.dummy1Array = new short[2];
                this.offLibraryLayerNo = 0;
                this.onLibraryLayerNo = 0;
            }

            /// <summary>
            /// Instantiates the DISPLAY_DATA_RANGE_STRUCT by deep copying the source structure
            /// </summary>
            /// <param name="displayDataRangeStruct">Source structure</param>
            public DISPLAY_DATA_RANGE_STRUCT(DISPLAY_DATA_RANGE_STRUCT displayDataRangeStruct)
            {
                this = (DISPLAY_DATA_RANGE_STRUCT)displayDataRangeStruct.MemberwiseClone();
                // Copies the two elements into a new array so the copy does not share dummy1Array
                // with the source.
                this.dummy1Array = new short[] { displayDataRangeStruct.dummy1Array[0], displayDataRangeStruct.dummy1Array[1] };
            }
        }

        #endregion
    }
}
