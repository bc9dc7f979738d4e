/*
 * Converts a line-chart part between a fixed binary layout and the editor's chart model. The Read
 * methods fill the class's range structs, device records and layer lists from a BinaryReaderEx one
 * field at a time. The stream has no tags, so the read order is the format, and
 * ReadPrimaryDataRange1Struct must run before ReadPrimaryDataRange2Struct because the second
 * branches on DataTypeFlag. The two GetData overloads then use those filled fields: one registers
 * the PLC devices the chart reads or writes with a ReadTableSO, and the other builds a
 * LineChartComponent and copies axis, scroll, layer and display settings into it.
 */
namespace WindOINV3.Serialization.PartObjects
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using WindLDR;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.CDC;
    using WindOINV3.Common.CommonMemberClasses;
    using WindOINV3.Common.HelperClasses;
    using WindOINV3.Data;
    using WindOINV3.Data.DataObjects;
    using WindOINV3.Data.DataObjects.ShapeComponents;
    using WindOINV3.ProjectDB;
    using WindOINV3.RepManager;
    using WindOINV3.RepManager.RepresentationClasses;

    public partial class LineChartSO : PDContact2SO
    {
        /// <summary>
        /// Reads the X-axis label block and the X-axis font block that follows it, in stream order.
        /// Each read moves the reader, so adding, removing or resizing one field shifts every later
        /// field and every later range.
        /// </summary>
        private void ReadXAxisLabelData(BinaryReaderEx rw)
        {
            xAxisLabelDataStruct.TotalByte = rw.ReadShort();
            xAxisLabelDataStruct.DisplayPosition = rw.ReadByte();
            xAxisLabelDataStruct.Justification = rw.ReadByte();
            xAxisLabelDataStruct.ArrDummy[0] = rw.ReadByte();
            xAxisLabelDataStruct.ArrDummy[1] = rw.ReadByte();
            xAxisLabelDataStruct.ArrDummy[2] = rw.ReadByte();
            xAxisLabelDataStruct.ArrDummy[3] = rw.ReadByte();
            xAxisLabelDataStruct.Dummy1 = rw.ReadShort();
            xAxisLabelDataStruct.Dummy2 = rw.ReadShort();

            xAxisLabelDataStruct.LabelColor = rw.ReadByte();
            xAxisLabelDataStruct.Dummy3 = rw.ReadByte();
            xAxisLabelDataStruct.Dummy4 = rw.ReadByte();
            xAxisLabelDataStruct.Size = rw.ReadByte();
            xAxisLabelDataStruct.FontType = rw.ReadByte();
            xAxisLabelDataStruct.Dummy5 = rw.ReadByte();
            xAxisLabelDataStruct.Dummy6 = rw.ReadByte();
            xAxisLabelDataStruct.Dummy7 = rw.ReadByte();
            xAxisLabelDataStruct.Dummy8 = rw.ReadByte();
            xAxisLabelDataStruct.Dummy9 = rw.ReadByte();
            xAxisLabelDataStruct.Rotation = rw.ReadByte();
            xAxisLabelDataStruct.Dummy10 = rw.ReadByte();
            xAxisLabelDataStruct.SwitchLanguage = rw.ReadByte();
            xAxisLabelDataStruct.Dummy11 = rw.ReadByte();
            xAxisLabelDataStruct.TextID = rw.ReadShort();
            // FontType must already be read here: it picks the language index and so the encoding
            // used for the label text that comes next.
            int langID = Helper.GetFontIndexByFontType(xAxisLabelDataStruct.FontType);
            this.xEnc = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(langID));
            // The label text is the only variable-length item in this method, and its length
            // depends on how ReadString and the chosen encoding consume bytes. The font block that
            // follows starts wherever the string ends.
            this.xAxisLabelText = rw.ReadString(this.xEnc);

            this.fontInfoXAxisStruct.Dummy1 = rw.ReadShort();
            this.fontInfoXAxisStruct.Dummy2 = rw.ReadShort();
            this.fontInfoXAxisStruct.ColorId = rw.ReadByte();
            this.fontInfoXAxisStruct.Dummy3 = rw.ReadByte();
            this.fontInfoXAxisStruct.Dummy4 = rw.ReadByte();
            this.fontInfoXAxisStruct.Size = rw.ReadByte();
            this.fontInfoXAxisStruct.fontType = rw.ReadByte();
            this.fontInfoXAxisStruct.Style = rw.ReadByte();
            this.fontInfoXAxisStruct.HightMagnify = rw.ReadByte();
            this.fontInfoXAxisStruct.WidthMagnify = rw.ReadByte();
            this.fontInfoXAxisStruct.Dummy5 = rw.ReadByte();
            this.fontInfoXAxisStruct.AlignText = rw.ReadByte();
            this.fontInfoXAxisStruct.Rotation = rw.ReadByte();
            this.fontInfoXAxisStruct.Dummy6 = rw.ReadByte();
            this.fontInfoXAxisStruct.FloatingDigits = rw.ReadByte();
            this.fontInfoXAxisStruct.Digits = rw.ReadByte();
            this.fontInfoXAxisStruct.SuppressZeros = rw.ReadByte();
            this.fontInfoXAxisStruct.DateFormat = rw.ReadByte();
            this.fontInfoXAxisStruct.TimeFormat = rw.ReadByte();

            // Reads exactly as many trailing bytes as ArrDummy7 holds, so the array's length sets
            // how many bytes this block consumes.
            for (int i = 0; i < this.fontInfoXAxisStruct.ArrDummy7.Length; i++)
            {
                this.fontInfoXAxisStruct.ArrDummy7[i] = rw.ReadByte();
            }
        }

        /// <summary>
        /// Reads the fixed-size X-axis scale block. The maximum and minimum are kept as two raw
        /// 32-bit words each, with no conversion at read time.
        /// </summary>
        private void ReadXAxisScaleData(BinaryReaderEx rw)
        {
            xAxisScaleDataStruct.TotalByte = rw.ReadShort();
            xAxisScaleDataStruct.DisplayScale = rw.ReadByte();
            xAxisScaleDataStruct.NoOfMajorDivision = rw.ReadByte();
            xAxisScaleDataStruct.NoOfSubDivision = rw.ReadByte();
            xAxisScaleDataStruct.ScaleColor = rw.ReadByte();
            xAxisScaleDataStruct.TextSize = rw.ReadByte();
            xAxisScaleDataStruct.RevisionNo = rw.ReadByte();

            xAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
            xAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt();
            xAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
            xAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt();

            xAxisScaleDataStruct.GridType = rw.ReadByte();
            xAxisScaleDataStruct.GridColor = rw.ReadByte();
            xAxisScaleDataStruct.NoOfLabel = rw.ReadByte();
            xAxisScaleDataStruct.Dummy2 = rw.ReadByte();
        }

        /// <summary>
        /// Reads the size and library header, then one 4-byte layer record for each OFF library
        /// entry, followed by one for each ON entry. For example, OffLibraryNo 2 and OnLibraryNo 1
        /// consume 12 bytes after the header bytes.
        /// </summary>
        private void ReadDisplayDataRangeStruct(BinaryReaderEx rw)
        {
            displayDataRangeStruct.Width = rw.ReadShort();
            displayDataRangeStruct.Height = rw.ReadShort();
            displayDataRangeStruct.PartsLibraryID = rw.ReadShort();
            displayDataRangeStruct.Dummy = rw.ReadShort();

            displayDataRangeStruct.KindOFFLibrary = rw.ReadByte();
            displayDataRangeStruct.KindONLibrary = rw.ReadByte();
            displayDataRangeStruct.OffLibraryNo = rw.ReadByte();
            displayDataRangeStruct.OnLibraryNo = rw.ReadByte();

            // The counts come from the stream, and each is one byte, so each loop runs at most 255
            // times. Records are appended to the existing lists, which this method does not clear,
            // so reading twice into the same object would double them.
            for (int i = 0; i < displayDataRangeStruct.OffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT myStructAndUnion = new LayerDataCDC.LAYERDATA_STRUCT();
                myStructAndUnion.m_byFgColor = rw.ReadByte();
                myStructAndUnion.m_byBgColor = rw.ReadByte();
                myStructAndUnion.m_byDummy = rw.ReadByte();
                myStructAndUnion.m_byPattern = rw.ReadByte();
                this.m_arrOffLayerData.Add(myStructAndUnion);
            }

            // ON Library Data
            for (int i = 0; i < displayDataRangeStruct.OnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT myStructAndUnion = new LayerDataCDC.LAYERDATA_STRUCT();
                myStructAndUnion.m_byFgColor = rw.ReadByte();
                myStructAndUnion.m_byBgColor = rw.ReadByte();
                myStructAndUnion.m_byDummy = rw.ReadByte();
                myStructAndUnion.m_byPattern = rw.ReadByte();
                this.m_arrOnLayerData.Add(myStructAndUnion);
            }
        }

        /// <summary>
        /// Needs primaryDataRange1Struct.DataTypeFlag already set by ReadPrimaryDataRange1Struct.
        /// Each flag bit decides whether a device record or four fixed 16-bit values sit at that
        /// point in the stream, so a stale flag would misalign everything after it.
        /// </summary>
        private void ReadPrimaryDataRange2Struct(BinaryReaderEx rw)
        {
            // Bit 4 set means the scroll size comes from a device; clear means four unsigned
            // 16-bit values are stored in its place.
            if (BitOperations.GetBitAtPosition(this.primaryDataRange1Struct.DataTypeFlag, 4) == true)
            {
                this.primaryDataRange2Struct.ScrollSize.DeviceInfo = this.ReadDeviceData(rw);
            }
            else
            {
                this.primaryDataRange2Struct.ScrollSize.Value[0] = rw.ReadUShort();
                this.primaryDataRange2Struct.ScrollSize.Value[1] = rw.ReadUShort();
                this.primaryDataRange2Struct.ScrollSize.Value[2] = rw.ReadUShort();
                this.primaryDataRange2Struct.ScrollSize.Value[3] = rw.ReadUShort();
            }

            // Bit 3 does the same for the display point. GetData tests the same two bits to decide
            // which device records to register.
            if (BitOperations.GetBitAtPosition(this.primaryDataRange1Struct.DataTypeFlag, 3) == true)
            {
                this.primaryDataRange2Struct.DisplayPoint.DeviceInfo = this.ReadDeviceData(rw);
            }
            else
            {
                this.primaryDataRange2Struct.DisplayPoint.Value[0] = rw.ReadUShort();
                this.primaryDataRange2Struct.DisplayPoint.Value[1] = rw.ReadUShort();
                this.primaryDataRange2Struct.DisplayPoint.Value[2] = rw.ReadUShort();
                this.primaryDataRange2Struct.DisplayPoint.Value[3] = rw.ReadUShort();
            }

            this.primaryDataRange2Struct.ChartPoint1X = rw.ReadShort();
            this.primaryDataRange2Struct.ChartPoint1Y = rw.ReadShort();
            this.primaryDataRange2Struct.ChartPoint2X = rw.ReadShort();
            this.primaryDataRange2Struct.ChartPoint2Y = rw.ReadShort();
            this.primaryDataRange2Struct.Dummy = rw.ReadShort();

            this.primaryDataRange2Struct.FlagCheckState = rw.ReadByte();

            // The padding arrays are sized by the struct, so their lengths fix how many bytes are
            // skipped here and below.
            for (int i = 0; i < this.primaryDataRange2Struct.Dummy2.Length; i++)
            {
                this.primaryDataRange2Struct.Dummy2[i] = rw.ReadByte();
            }

            this.primaryDataRange2Struct.PasswordDisplay = rw.ReadUShort();

            for (int i = 0; i < this.primaryDataRange2Struct.Dummy3.Length; i++)
            {
                this.primaryDataRange2Struct.Dummy3[i] = rw.ReadByte();
            }

            // These nine device records and the scroll number are read unconditionally, in this
            // fixed order, whatever FlagCheckState says. That keeps the stream position
            // independent of the flags, and GetData later decides which of them are actually used.
            this.usableScrollDeviceStruct = this.ReadDeviceData(rw);
            this.rightScrollDeviceStruct = this.ReadDeviceData(rw);
            this.leftScrollDeviceStruct = this.ReadDeviceData(rw);
            this.scrollNumber = rw.ReadInt32();
            this.setScrollNumberByDevice = this.ReadDeviceData(rw);
            this.displaySpecifiedDateDevice = this.ReadDeviceData(rw);
            this.startDateDevice = this.ReadDeviceData(rw);
            this.specifyDisplayingPeriodDevice = this.ReadDeviceData(rw);
            this.endDateDevice = this.ReadDeviceData(rw);
            this.displayDataAtCenterDevice = this.ReadDeviceData(rw);
            this.dateTimeAtCenterDevice = this.ReadDeviceData(rw);
        }

        /// <summary>
        /// Reads the first primary block, including DataTypeFlag, TrendType and LayerFlg, which
        /// later reads and both GetData overloads branch on.
        /// </summary>
        private void ReadPrimaryDataRange1Struct(BinaryReaderEx rw)
        {
            this.primaryDataRange1Struct.Dummy[0] = rw.ReadByte();
            this.primaryDataRange1Struct.Dummy[1] = rw.ReadByte();
            this.primaryDataRange1Struct.LayerFlg = rw.ReadByte();
            this.primaryDataRange1Struct.DataTypeFlag = rw.ReadByte();
            this.primaryDataRange1Struct.TrendType = rw.ReadByte();
            this.primaryDataRange1Struct.ComplexID = rw.ReadShort();
            this.primaryDataRange1Struct.PlateColor = rw.ReadByte();
        }

        /// <summary>
        /// Reads the action block's two pointers, one padding word and the group number, each as a
        /// 32-bit value.
        /// </summary>
        private void ReadActionDataRange(BinaryReaderEx rw)
        {
            this.actionDataRangeStruct.DisplayDataPointer = rw.ReadInt32();
            this.actionDataRangeStruct.Dummy1 = rw.ReadInt32();
            this.actionDataRangeStruct.AdvancedDataPointer = rw.ReadInt32();
            this.actionDataRangeStruct.GroupNumber = rw.ReadUInt32();
        }

        /// <summary>
        /// Reads the part header. CurrentMode is used later to choose between touch-test and run
        /// mode.
        /// </summary>
        private void ReadHeaderRangeData(BinaryReaderEx rw)
        {
            this.headerRangeStruct.HeaderSize = rw.ReadByte();
            this.headerRangeStruct.PartID = rw.ReadByte();
            this.headerRangeStruct.PartNo = rw.ReadShort();
            this.headerRangeStruct.CurrentMode = rw.ReadShort();
            this.headerRangeStruct.RevisionNo = rw.ReadShort();
        }

        /// <summary>
        /// Registers every device the chart uses with the read table, and a few with the write
        /// table. Flag bits read earlier decide which device records count: each one is added only
        /// when the bit that enables it is set. The last argument is the length passed to
        /// AddDeviceToReadTable, 1 for most devices and 6 for the date devices.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            // Mirrors the branch in ReadPrimaryDataRange2Struct. DeviceInfo holds a device only
            // when the matching bit was set at read time.
            if (BitOperations.GetBitAtPosition(this.primaryDataRange1Struct.DataTypeFlag, 3) == true)
            {
                this.AddDeviceToReadTable(this.primaryDataRange2Struct.DisplayPoint.DeviceInfo, readTableSO, true, 1);
            }

            if (BitOperations.GetBitAtPosition(this.primaryDataRange1Struct.DataTypeFlag, 4) == true)
            {
                this.AddDeviceToReadTable(this.primaryDataRange2Struct.ScrollSize.DeviceInfo, readTableSO, true, 1);
            }

            // GetScrollNumberData
            byte trendType = this.primaryDataRange1Struct.TrendType;
            // The scroll and date options are registered only for trend types 0 and 1.
            if (trendType <= 1)
            {
                // Bit 0 enables graph control, which brings in three devices together: the
                // usable-scroll device and the right and left scroll devices.
                if (BitOperations.GetBitAtPosition(this.primaryDataRange2Struct.FlagCheckState, 0) == true)
                {
                    this.AddDeviceToReadTable(this.usableScrollDeviceStruct, readTableSO, true, 1);
                    this.AddDeviceToReadTable(this.rightScrollDeviceStruct, readTableSO, true, 1);
                    this.AddDeviceToReadTable(this.leftScrollDeviceStruct, readTableSO, true, 1);
                }

                if (BitOperations.GetBitAtPosition(this.primaryDataRange2Struct.FlagCheckState, 2) == true)
                {
                    this.AddDeviceToReadTable(this.setScrollNumberByDevice, readTableSO, true, 1);
                }

                // Bit 3 (display from a specified date) registers its switch device and a 6-long
                // start date. The period and end date under bit 4 are registered only inside this
                // branch, so bit 4 has no effect here unless bit 3 is also set.
                if (BitOperations.GetBitAtPosition(this.primaryDataRange2Struct.FlagCheckState, 3) == true)
                {
                    this.AddDeviceToReadTable(this.displaySpecifiedDateDevice, readTableSO, true, 1);
                    this.AddDeviceToReadTable(this.startDateDevice, readTableSO, true, 6);

                    if (BitOperations.GetBitAtPosition(this.primaryDataRange2Struct.FlagCheckState, 4) == true)
                    {
                        this.AddDeviceToReadTable(this.specifyDisplayingPeriodDevice, readTableSO, true, 1);
                        this.AddDeviceToReadTable(this.endDateDevice, readTableSO, true, 6);
                    }
                }

                if (BitOperations.GetBitAtPosition(this.primaryDataRange2Struct.FlagCheckState, 5) == true)
                {
                    this.AddDeviceToReadTable(this.displayDataAtCenterDevice, readTableSO, true, 1);
                    this.AddDeviceToReadTable(this.dateTimeAtCenterDevice, readTableSO, true, 6);
                }
            }

            // Cursor devices are registered whatever the flags say. The data-log and date/time
            // devices also go into the write table, so the chart both reads them and writes them.
            this.AddDeviceToReadTable(this.cursorDateAndTimeDataStruct.CursorPositionControlDevice, readTableSO, true, 1);
            this.AddDeviceToReadTable(this.cursorDateAndTimeDataStruct.DataLogDataDevice, readTableSO, true, 1);
            this.AddDeviceToReadTable(this.cursorDateAndTimeDataStruct.DateAndTimeDevice, readTableSO, true, 1);
            this.AddDeviceToWriteTable(this.cursorDateAndTimeDataStruct.DataLogDataDevice, readTableSO, 1);
            this.AddDeviceToWriteTable(this.cursorDateAndTimeDataStruct.DateAndTimeDevice, readTableSO, 1);

            foreach (var yAxisStruct in this.yAxesDataStructList)
            {
                int type = 0;
                // The low nibble of DataType picks the length used for the axis minimum and
                // maximum devices. For example, 0x12 gives type 2 and length 1, while 0x05 gives
                // type 5 and length 2.
                type = yAxisStruct.DataType & 0x0F;
                uint length = (uint)(type == 1 || type == 2 || type == 3 ? 1 : 2);

                // DeviceFlag bit 0 means the minimum comes from a device; bit 1 means the maximum
                // does.
                if (BitOperations.GetBitAtPosition(yAxisStruct.DeviceFlag, 0) == true)
                {
                    this.AddDeviceToReadTable(yAxisStruct.minimumStruct.MinUnionData.MinDeviceInfo, readTableSO, true, length);
                }

                if (BitOperations.GetBitAtPosition(yAxisStruct.DeviceFlag, 1) == true)
                {
                    this.AddDeviceToReadTable(yAxisStruct.maximumStruct.MaxUnionData.MaxDeviceInfo, readTableSO, true, length);
                }

                // For trend type 2, only the first pen of the current axis is examined, together
                // with the shared register device, which is registered with length 2.
                if (this.primaryDataRange1Struct.TrendType == 2)
                {
                    PENDATAFORCHANNEL_STRUCT pData = yAxisStruct.PenDataStructVTypeList[0];
                    this.AddDeviceToReadTable(this.registerDeviceStruct, readTableSO, true, 2);

                    // StyleType bits 0, 1 and 2 each enable one pen style device: line color, line
                    // type and line size.
                    if (BitOperations.GetBitAtPosition(pData.StyleType, 0) == true)
                    {
                        this.AddDeviceToReadTable(pData.LineColorDevice, readTableSO, true, 1);
                    }

                    if (BitOperations.GetBitAtPosition(pData.StyleType, 1) == true)
                    {
                        this.AddDeviceToReadTable(pData.LineTypeDevice, readTableSO, true, 1);
                    }

                    // Bit 2 enables the line-size device.
                    if (BitOperations.GetBitAtPosition(pData.StyleType, 2) == true)
                    {
                        this.AddDeviceToReadTable(pData.LineSizeDevice, readTableSO, true, 1);
                    }

                    // Leaves the axis loop after the first axis, so with trend type 2 no later
                    // axis adds its min, max or pen devices.
                    break;
                }
                else
                {
                    if (yAxisStruct.PenDataStructVTypeList.Count > 0)
                    {
                        foreach (var penData in yAxisStruct.PenDataStructVTypeList)
                        {
                            // Otherwise, each pen whose ChannelFlag is 1 adds its display-channel
                            // device, and any other value skips it.
                            if (penData.ChannelFlag == 1) // Yes
                            {
                                this.AddDeviceToReadTable(penData.DisplayChannelDevice, readTableSO, true, 1);
                            }
                        }
                    }
                }
            }

            // Trigger-condition devices are added last, through the trigger manager.
            this.objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
        }

        /// <summary>
        /// Builds the editor component for this chart from the state that the Read methods filled.
        /// partDataCDC is the same object seen through three types: part data, screen label and
        /// line-chart settings. Each one receives the fields that belong to it.
        /// </summary>
        public override Common.IComponent GetData(Common.ScreenCountManager screenCountManager)
        {
            this.ScreenCountManager = screenCountManager;
            // Pre-increments the shared counter, so the first line chart converted with a given
            // ScreenCountManager gets EntityId 1, the next gets 2, and so on.
            EntityId = ++screenCountManager.LineChartCounter;
            LineChartComponent lineChartComponent = new LineChartComponent(EntityId, "LINECHART");

            var partsData = lineChartComponent.partDataCDC as PartDataCDC;
            var screenPart = lineChartComponent.partDataCDC as PartLabelCDC;
            var lineChartCDC = lineChartComponent.partDataCDC as LineChartCDC;

            this.GetBackupDeviceDataForPartLibrary(partsData);
            this.GetData(ref partsData);
            this.objTriggerConditionManagerSO.GetInputTriggerData(screenPart.TriggerConditionCDC, string.Empty);
            lineChartCDC.FontType = this.xAxisLabelDataStruct.FontType;
            lineChartComponent.partDataCDC.PartName = this.m_sPartsName;
            lineChartComponent.partDataCDC.Comment = this.m_sComment;
            screenPart.ptStart = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            // The end point is inclusive. A chart at X 10 with Width 100 ends at X 109, and the
            // same rule applies to Y with Height.
            screenPart.ptEnd = new Point(this.m_ptLeftTop.X + this.displayDataRangeStruct.Width - 1, this.m_ptLeftTop.Y + this.displayDataRangeStruct.Height - 1);
            lineChartComponent.StartPoint = new Point(screenPart.ptStart.X, screenPart.ptStart.Y);
            lineChartComponent.EndPoint = new Point(screenPart.ptEnd.X, screenPart.ptEnd.Y);
            // Only LayerFlg 1 means the front layer; any other value, including 0, gives the back
            // layer. Likewise only CurrentMode 1 gives TouchTest.
            lineChartComponent.LayerOrder = this.primaryDataRange1Struct.LayerFlg == 1 ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;
            lineChartCDC.ImageType = eImageType.E_STANDARD_IMAGE;
            lineChartCDC.CurrentMode = this.headerRangeStruct.CurrentMode == 1 ? eCurrentMode.TouchTest : eCurrentMode.RunMode;

            this.GetPrimaryDataRange1Struct(lineChartCDC);

            // When an OFF library kind is present, asks the representation manager for the screen
            // part's flange layer data. If its library ID differs from the stored PartsLibraryID,
            // the stored ID is kept as an alternate flange.
            if (this.displayDataRangeStruct.KindOFFLibrary != 0)
            {
                LayerDataCDC layerDataCDC = new LayerDataCDC();
                RepresentationManager.Default.OnGetFlangeLayerdata(screenPart, ref layerDataCDC);
                if (layerDataCDC.m_nPartLibraryID != this.displayDataRangeStruct.PartsLibraryID)
                {
                    lineChartCDC.UseAlternateFlange = true;
                    lineChartCDC.AlternateFlangeID = this.displayDataRangeStruct.PartsLibraryID;
                }
            }

            this.GetLineChartType(lineChartCDC);
            this.GetXAxisDeviceDataAccordingToLineChartType(lineChartCDC);
            this.GetDisplayPointAndScrollSize(lineChartCDC);

            // Maps the stored password value to a security group through Helper.GetSecurityGroup,
            // which receives 65535 as its second argument.
            lineChartCDC.DisplaySecurity = Helper.GetSecurityGroup((int)this.primaryDataRange2Struct.PasswordDisplay, 65535);
            lineChartCDC.AxisData.XAxisData.ScrollNumber = this.scrollNumber;
            // FlagCheckState bits 0 to 5 map one to one to the six X-axis check boxes. These are
            // the same bits GetData(ReadTableSO) tests to pick devices.
            lineChartCDC.AxisData.XAxisData.ControlGraphDisplay = BitOperations.GetBitAtPosition(this.primaryDataRange2Struct.FlagCheckState, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            lineChartCDC.AxisData.XAxisData.ShowCursor = BitOperations.GetBitAtPosition(this.primaryDataRange2Struct.FlagCheckState, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            lineChartCDC.AxisData.XAxisData.SetScrollNumberByDevice = BitOperations.GetBitAtPosition(this.primaryDataRange2Struct.FlagCheckState, 2) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            lineChartCDC.AxisData.XAxisData.DisplayFromSpecifiedDate = BitOperations.GetBitAtPosition(this.primaryDataRange2Struct.FlagCheckState, 3) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            lineChartCDC.AxisData.XAxisData.SetDisplayPeriod = BitOperations.GetBitAtPosition(this.primaryDataRange2Struct.FlagCheckState, 4) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            lineChartCDC.AxisData.XAxisData.DisplayDataAtCenter = BitOperations.GetBitAtPosition(this.primaryDataRange2Struct.FlagCheckState, 5) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            lineChartCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.primaryDataRange1Struct.PlateColor);

            this.GetDisplayDataRange(ref screenPart);

            this.GetAdvancedDataRange(lineChartCDC);
            this.GetXAxisScaleData(lineChartCDC);
            this.GetXAxisLabelData(lineChartCDC);
            this.GetDateTimeCursorData(lineChartCDC);
            this.GetDateAndTimeDataStampData(lineChartCDC);

            // Must run before the loop below, because it clears and refills LstYScaleData, which
            // the loop then indexes.
            this.GetYAxesData(lineChartCDC);

            // Loops over YAxisCount from the advanced range and indexes both fontInfoYStruct and
            // the list built from yAxesDataStructList. The count must therefore not exceed the
            // length of either.
            for (int i = 0; i < this.advancedDataRangeStruct.YAxisCount; i++)
            {
                // When FloatingDigits is 0, the floating-point display is turned off and the
                // stored digit count is set to 3. Any other value turns the display on and copies
                // the digit count as it is.
                if (this.fontInfoYStruct[i].FloatingDigits == 0)
                {
                    lineChartCDC.AxisData.YAxisData.LstYScaleData[i].YScalePageStr.EDisplayFloatingPoint = eCheckState.E_UNCHECKED;
                    lineChartCDC.AxisData.YAxisData.LstYScaleData[i].YScalePageStr.FloatingDigit = 3;
                }
                else
                {
                    lineChartCDC.AxisData.YAxisData.LstYScaleData[i].YScalePageStr.EDisplayFloatingPoint = eCheckState.E_CHECKED;
                    lineChartCDC.AxisData.YAxisData.LstYScaleData[i].YScalePageStr.FloatingDigit = this.fontInfoYStruct[i].FloatingDigits;
                }

                lineChartCDC.AxisData.YAxisData.LstYScaleData[i].YScalePageStr.Digits = this.fontInfoYStruct[i].Digits;
            }

            return lineChartComponent;
        }

        /// <summary>
        /// Rebuilds the Y-axis list from yAxesDataStructList, one entry per axis. Clearing it first
        /// means calling this again replaces the entries rather than adding more. The entry at
        /// index i is paired with fontInfoYStruct[i] for font and scale settings.
        /// </summary>
        private void GetYAxesData(LineChartCDC lineChartCDC)
        {
            lineChartCDC.AxisData.YAxisData.LstYScaleData.Clear();

            for (int i = 0; i < this.yAxesDataStructList.Count; i++)
            {
                YAXIS_STRUCT yAxisStruct = this.yAxesDataStructList[i];
                Y_SCALE_DATA_STRUCT yAxisCDC = new Y_SCALE_DATA_STRUCT();
                yAxisCDC.No = (int)yAxisStruct.AxisNo;
                yAxisCDC.DataType = this.GetLineChartDataType(yAxisStruct);
                this.GetMaxMinData(yAxisStruct, yAxisCDC);
                // DataOverFlag bit 0 enables the data-over minimum and bit 1 the maximum. A limit
                // string is set only when its box is checked; otherwise it keeps the value the new
                // struct starts with.
                yAxisCDC.MinChecked = BitOperations.GetBitAtPosition(yAxisStruct.DataOverFlag, 0) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                yAxisCDC.MaxChecked = BitOperations.GetBitAtPosition(yAxisStruct.DataOverFlag, 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

                if (yAxisCDC.MinChecked == eCheckState.E_CHECKED)
                {
                    if (yAxisCDC.DataType == eDataType.FloatNumeric)
                    {
                        // Float limits are formatted with the invariant culture, so 1.5 becomes
                        // "1.5" on every system locale, never "1,5".
                        yAxisCDC.DataOverMin = Convert.ToString(yAxisStruct.minData.MinUnionData.FloatMinValue[0], CultureInfo.InvariantCulture);
                    }
                    else if (yAxisCDC.DataType == eDataType.TimeData)
                    {
                        // Time data keeps the raw unsigned word. Other types cast it to int first,
                        // so 0xFFFFFFFF appears as "-1" rather than 4294967295.
                        yAxisCDC.DataOverMin = yAxisStruct.minData.MinUnionData.NonFloatMinVal[0].ToString();
                    }
                    else
                    {
                        yAxisCDC.DataOverMin = ((int)yAxisStruct.minData.MinUnionData.NonFloatMinVal[0]).ToString();
                    }
                }

                if (yAxisCDC.MaxChecked == eCheckState.E_CHECKED)
                {
                    if (yAxisCDC.DataType == eDataType.FloatNumeric)
                    {
                        yAxisCDC.DataOverMax = Convert.ToString(yAxisStruct.maxData.MaxUnionData.FloatMaxValue[0], CultureInfo.InvariantCulture);
                    }
                    else if (yAxisCDC.DataType == eDataType.TimeData)
                    {
                        yAxisCDC.DataOverMax = yAxisStruct.maxData.MaxUnionData.NonFloatMaxVal[0].ToString();
                    }
                    else
                    {
                        yAxisCDC.DataOverMax = ((int)yAxisStruct.maxData.MaxUnionData.NonFloatMaxVal[0]).ToString();
                    }
                }

                // Scale and font settings for this axis come from its own scale struct and the
                // font entry at the same index.
                this.GetYAxisScaleData(yAxisCDC.YScalePageStr, yAxisStruct.yAxisScaleDataStruct, this.fontInfoYStruct[i], yAxisStruct.AxisNo, lineChartCDC.AxisData.YAxisData);

                // Little hack to give default font based on the font Styles
                if (Helper.IsOutLineFont(lineChartCDC.FontType))
                {
                    if (this.fontInfoYStruct[i].fontType == 50)
                    {
                        yAxisCDC.FontName = "Western";
                    }
                    else if (this.fontInfoYStruct[i].fontType == 73)
                    {
                        yAxisCDC.FontName = "7-Segment";
                    }
                }
                else
                {
                    if (this.fontInfoYStruct[i].fontType == 1)
                    {
                        yAxisCDC.FontName = "Western";
                    }
                    else if (this.fontInfoYStruct[i].fontType == 34)
                    {
                        yAxisCDC.FontName = "Stroke";
                    }
                    else if (this.fontInfoYStruct[i].fontType == 66)
                    {
                        yAxisCDC.FontName = "7-Segment";
                    }
                }

                // Label data and reference pen/log data are filled after the font name is set, and
                // the finished entry is appended to the list in axis order.
                this.GetYAxisLabelData(yAxisCDC, yAxisStruct);
                this.GetReferencePenLogData(yAxisCDC, yAxisStruct, lineChartCDC);

                yAxisCDC.Name = yAxisStruct.YAxisName;
                lineChartCDC.AxisData.YAxisData.LstYScaleData.Add(yAxisCDC);
            }
        }
    }
}
