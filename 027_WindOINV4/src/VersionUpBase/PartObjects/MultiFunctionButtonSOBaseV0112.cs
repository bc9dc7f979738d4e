/*
 * Serializes a multi-function button part as a fixed header, two reserved text fields, and then
 * either its own button data or the data of the child parts it holds. There are two such classes,
 * which differ only in their button base class and in the two container accessors the second one
 * adds. The child list is filled through AddSubObjects before ReadData or WriteData runs, because
 * ReadData only reads into children that already exist. GetSize follows the write order, so that
 * link-data pointers computed from it match the bytes written. A DataNumber of zero makes layer,
 * boundary and serial-CDC queries use the button's own data; any other value hands them to the
 * first child.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV4.VersionUpBase.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV4.NV4Converter.Base.PartObjects;

namespace WindOINV4.VersionUpBase.PartObjects
{
    #region Classes
    /// <summary>
    /// Wraps a list of child part objects behind a button header; with no children it writes its
    /// inherited button data plus dummy data instead.
    /// </summary>
    public class MultiFunctionButtonSOBaseV0112 : PDButtonSOBaseV0112
    {
        /// <summary>
        /// Header written and read field by field in declaration order; with sequential layout its
        /// Marshal.SizeOf is 8 bytes (1 + 1 + 2 + 2 + 2), which GetSize counts as the header size.
        /// </summary>
        public struct MULTIFUNCTION_BUTTON_DATA_STRUCT
        {
            public byte HeaderSize;
            public byte PartID;
            public short DataNumber;
            public short CurrentMode;
            public short Dummy2;

            /// <summary>
            /// The bool argument only makes a struct constructor possible so PartID starts at the
            /// part constant; its value is not read.
            /// </summary>
            public MULTIFUNCTION_BUTTON_DATA_STRUCT(bool dummy)
            {
                HeaderSize = 0;
                PartID = PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA;
                DataNumber = 0;
                CurrentMode = 0;
                Dummy2 = 0;
            }
        }

        
        /// <summary>
        /// Part ID set in the header and in the second link-data record of a button without
        /// children.
        /// </summary>
        protected const int PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA = 110;

        /// <summary>
        /// Child parts in file order; index 0 also answers layer, boundary, mode and serial-CDC
        /// queries when DataNumber is non-zero.
        /// </summary>
        protected List<PartSerializationObjectBase> partsDataSOContainer = null;
        protected MULTIFUNCTION_BUTTON_DATA_STRUCT multiFunctionButtonDataStruct;

        /// <summary>
        /// Leaves name and comment empty and creates the child list, so Count is tested in this
        /// class without a null check.
        /// </summary>
        public MultiFunctionButtonSOBaseV0112()
            :base()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            multiFunctionButtonDataStruct = new MULTIFUNCTION_BUTTON_DATA_STRUCT(true);

            // create child object container
            partsDataSOContainer = new List<PartSerializationObjectBase>();
        }

        /// <summary>
        /// Write order is the five header fields, two empty reserved strings, the inherited button
        /// data plus dummy data when there are no children, and then each non-null child in list
        /// order.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            // 共通ボタン情報
            bw.WriteByte(multiFunctionButtonDataStruct.HeaderSize);
            bw.WriteByte(multiFunctionButtonDataStruct.PartID);
            bw.WriteShort(multiFunctionButtonDataStruct.DataNumber);
            bw.WriteShort(multiFunctionButtonDataStruct.CurrentMode);
            bw.WriteShort(multiFunctionButtonDataStruct.Dummy2);

            // text name buffers
            string reserve1 = string.Empty;
            string reserve2 = string.Empty;
            // write then advance file pointer
            bw.WriteString(reserve1);
            bw.WriteString(reserve2);

            // The empty case is chosen here by child count, while ReadData chooses it by
            // DataNumber, so a written file reads back the same way only while DataNumber is zero
            // exactly when the list is empty.
            if (partsDataSOContainer.Count == 0)
            {
                base.WriteData(bw);

                SetDummyDataForMulti(ref bw);
            }

            // Null entries are skipped here and in GetSize alike, so a null child adds no bytes.
            for (int i = 0; i < partsDataSOContainer.Count; i++)
            {
                if (partsDataSOContainer[i] != null)
                {
                    partsDataSOContainer[i].WriteData(bw);
                }
            }
        }

        /// <summary>
        /// Reads in the same order as WriteData; the reserved strings are read only to move the
        /// reader past them and are then discarded.
        /// </summary>
        public override void ReadData(BinaryReaderEx br)
        {
            // 共通ボタン情報
            multiFunctionButtonDataStruct.HeaderSize = br.ReadByte();
            multiFunctionButtonDataStruct.PartID = br.ReadByte();
            multiFunctionButtonDataStruct.DataNumber = br.ReadShort();
            multiFunctionButtonDataStruct.CurrentMode = br.ReadShort();
            multiFunctionButtonDataStruct.Dummy2 = br.ReadShort();

            // text name buffers
            string reserve1 = string.Empty;
            string reserve2 = string.Empty;
            reserve1 = br.ReadString();
            reserve2 = br.ReadString();

            // DataNumber zero means the inherited button data and the dummy block follow the
            // header instead of child data.
            if (this.multiFunctionButtonDataStruct.DataNumber == 0)
            {
                base.ReadData(br);
                GetDummyDataForMulti(ref br);
            }

            // Children must already be in the list with the right types and order, since each one
            // reads its own bytes from the reader's current position.
            for (int i = 0; i < partsDataSOContainer.Count; i++)
            {
                if (partsDataSOContainer[i] != null)
                {
                    partsDataSOContainer[i].ReadData(br);
                    // A word-write child in advance mode switches both the first child and this
                    // header to mode 1; the check runs after each read, so such a child at any
                    // index has this effect.
                    if (partsDataSOContainer[i] is WordWriteCommandSOBase &&
                        (partsDataSOContainer[i] as WordWriteCommandSOBase).IsAdvanceMode)
                    {
                        partsDataSOContainer[0].SetCurrentMode(1);
                        this.multiFunctionButtonDataStruct.CurrentMode = 1;
                    }

                    // The trigger condition is copied from the first child once it has read its
                    // data; that child must be a PDButtonSOBase for the cast to yield an object.
                    if (i == 0)
                    {
                        this.triggerConditionSerialCDC = (partsDataSOContainer[0] as PDButtonSOBase).TriggerConditionSerialCDC;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the 8-byte header, two aligned lengths of an empty text for the reserved strings,
        /// and then either the inherited size plus 0x10 or the sum of non-null child sizes. For
        /// example, two children of 40 and 60 bytes give 8 plus the two text lengths plus 100.
        /// </summary>
        public override uint GetSize()
        {
            string name = string.Empty;
            uint size = (uint)(Marshal.SizeOf(multiFunctionButtonDataStruct) + Helper.Get4nAlignedTextLength(name, null) + Helper.Get4nAlignedTextLength(name, null));
            uint subDataSize = 0;
            if (partsDataSOContainer.Count == 0)
            {
                // The 0x10 covers the dummy command data that WriteData appends in the same empty
                // case, matching the size noted in SetNoCommandLinkData.
                subDataSize = base.GetSize() + 0x10; // kostyl!
            }

            for (int i = 0; i < partsDataSOContainer.Count; i++)
            {
                if (partsDataSOContainer[i] != null)
                {
                    subDataSize += partsDataSOContainer[i].GetSize();
                }
            }
            size += subDataSize;
            return size;
        }

        public override string GetEntityType()
        {
            return "MULTIBUTTON";
        }

        /// <summary>
        /// Appends without checks; the order of calls fixes the file order and which child becomes
        /// index 0.
        /// </summary>
        public virtual void AddSubObjects(PartSerializationObjectBase serializationObject)
        {
            partsDataSOContainer.Add(serializationObject);
        }
        /// <summary>
        /// Fills link-data records from currentIndex and leaves currentIndex just past the last
        /// record used. With no children, one record describes the button itself at partsDataPtr;
        /// child records start at partsDataPtr plus HeaderSize.
        /// </summary>
        public void SetPartsLinkDataForMultiFunction(List<PartsLinkDataSOBase> partsLinkDataSOContainer, ref int currentIndex, uint partsDataPtr)
        {
            int headerSize = (int)this.multiFunctionButtonDataStruct.HeaderSize;
            if (partsDataSOContainer.Count == 0)
            {
                SetNoCommandLinkData(partsLinkDataSOContainer, ref currentIndex, partsDataPtr);
            }

            // HeaderSize is the value read from the file, or zero as set by the constructor, so it
            // alone decides where the first child's data is taken to begin.
            partsDataPtr += (uint)headerSize;
            SetCommandsLinkData(partsLinkDataSOContainer, ref currentIndex, partsDataPtr);
        }

        /// <summary>
        /// Writes both records of the single slot at currentIndex: the first points at the button
        /// data, and the second carries the part ID with a zero data pointer.
        /// </summary>
        private void SetNoCommandLinkData(List<PartsLinkDataSOBase> partsLinkData, ref int currentIndex, uint partsDataPtr)
        {
            // マルチボタン機能(MULTIFUNCTION_BUTTON_DATA) no commands (0x10 - the size of fake command data)
            // PARTS_LINK_DATA 0
            PartsLinkDataSOBase.PARTSLINKDATA_STRUCT partsLinkDataStruct = partsLinkData[currentIndex].PartsLinkData1Struct;
            partsLinkDataStruct.LinkType = 16;
            partsLinkDataStruct.PartNo = baseHeaderRangeStruct.m_nPartNo;
            partsLinkDataStruct.DisplayPointX = (short)m_ptLeftTop.X;
            partsLinkDataStruct.DisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkDataStruct.PartDataPointer = partsDataPtr;
            // The struct is a copy of the property value, so it is assigned back for the changes
            // to take effect.
            partsLinkData[currentIndex].PartsLinkData1Struct = partsLinkDataStruct;

            //PARTS_LINK_DATA 2
            partsLinkDataStruct = partsLinkData[currentIndex].PartsLinkData2Struct;
            partsLinkDataStruct.LinkType = 48;
            partsLinkDataStruct.PartID = PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA;
            partsLinkDataStruct.PartNo = baseHeaderRangeStruct.m_nPartNo;
            partsLinkDataStruct.DisplayPointX = (short)m_ptLeftTop.X;
            partsLinkDataStruct.DisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkDataStruct.PartDataPointer = 0;
            partsLinkData[currentIndex].PartsLinkData2Struct = partsLinkDataStruct;
            // Both records share one slot, so currentIndex advances by one.
            currentIndex++;
        }

        /// <summary>
        /// Gives each PartObjectSOBase child the next slot and the current data pointer, then
        /// advances the pointer by that child's size; children of other types get no slot and add
        /// no offset. Example: a pointer of 100 and children of 24 and 32 bytes give pointers 100
        /// and 124, and currentIndex grows by 2.
        /// </summary>
        private void SetCommandsLinkData(List<PartsLinkDataSOBase> partsLinkData, ref int currentIndex, uint partsDataPtr)
        {
            int partsDataContainerSize = this.partsDataSOContainer.Count;
            PartObjectSOBase partsDataSo = null;
            PartsLinkDataSOBase partsLinkDataSO = null;
            for (int i = 0; i < partsDataContainerSize; i++)
            {
                partsDataSo = this.partsDataSOContainer[i] as PartObjectSOBase;
                if (partsDataSo != null)
                {
                    partsLinkDataSO = partsLinkData[currentIndex];
                    partsDataSo.SetPartsLinkData(ref partsLinkDataSO, partsDataPtr);
                    currentIndex++;
                    partsDataPtr += partsDataSo.GetSize();
                }
            }
        }

        /// <summary>
        /// A non-zero DataNumber sends the call to the first child, which requires the list to hold
        /// at least one element.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            if (multiFunctionButtonDataStruct.DataNumber == 0)
            {
                base.UpdateLayerOrder(layer);
            }
            else
            {
                partsDataSOContainer[0].UpdateLayerOrder(layer);
            }
        }

        /// <summary>
        /// Uses the same selection as UpdateLayerOrder, so a layer set through one is read back
        /// through the other.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            LayerOrderFrontBackBase layer;
            if (multiFunctionButtonDataStruct.DataNumber == 0)
            {
                layer = base.GetLayerOrder();
            }
            else
            {
                layer = partsDataSOContainer[0].GetLayerOrder();
            }
            return layer;
        }

        /// <summary>
        /// Without child data the boundary runs from the left-top point by the Point2 offsets; for
        /// example, left-top (10, 20) and offsets (100, 50) give an end point of (110, 70). With
        /// child data, the first child recomputes its boundary and this button takes that value.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            if (multiFunctionButtonDataStruct.DataNumber == 0)
            {
                componentBoundary.StartPoint = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
                componentBoundary.EndPoint = new Point(this.m_ptLeftTop.X + this.m.m_nPoint2X, this.m_ptLeftTop.Y + this.m.m_nPoint2Y);
            }
            else
            {
                partsDataSOContainer[0].UpdateComponentBoundary();
                this.componentBoundary = partsDataSOContainer[0].ComponentBoundary;
            }
        }

        /// <summary>
        /// Stores the mode in the header that WriteData writes and forwards it to the first child
        /// only; later children keep their own mode.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            this.multiFunctionButtonDataStruct.CurrentMode = currentMode;
            if (partsDataSOContainer.Count > 0)
            {
                partsDataSOContainer[0].SetCurrentMode(currentMode);
            }
        }

        /// <summary>
        /// Both branches replace the initial empty struct; with a non-zero DataNumber the first
        /// child must be a PDButtonSOBase.
        /// </summary>
        public override PDButtonSOBase.ButtonSerialCDC GetButtonSerialCDC()
        {
            PDButtonSOBase.ButtonSerialCDC serialCdcStruct = new PDButtonSOBase.ButtonSerialCDC();
            if (multiFunctionButtonDataStruct.DataNumber == 0)
            {
                serialCdcStruct = base.GetButtonSerialCDC();
            }
            else
            {
                serialCdcStruct = (partsDataSOContainer[0] as PDButtonSOBase).GetButtonSerialCDC();
            }
            return serialCdcStruct;
        }
    }

    /// <summary>
    /// Same layout and logic as MultiFunctionButtonSOBaseV0112, but built on the V0115 button base,
    /// and it also exposes the child list and its count.
    /// </summary>
    public class MultiFunctionButtonSOBaseV0115 : PDButtonSOBaseV0115
    {
        /// <summary>
        /// Same 8-byte header as in MultiFunctionButtonSOBaseV0112, declared again inside this
        /// class.
        /// </summary>
        public struct MULTIFUNCTION_BUTTON_DATA_STRUCT
        {
            public byte HeaderSize;
            public byte PartID;
            public short DataNumber;
            public short CurrentMode;
            public short Dummy2;

            public MULTIFUNCTION_BUTTON_DATA_STRUCT(bool dummy)
            {
                HeaderSize = 0;
                PartID = PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA;
                DataNumber = 0;
                CurrentMode = 0;
                Dummy2 = 0;
            }
        }
        protected const int PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA = 110;

        protected List<PartSerializationObjectBase> partsDataSOContainer = null;
        protected MULTIFUNCTION_BUTTON_DATA_STRUCT multiFunctionButtonDataStruct;

        /// <summary>
        /// Returns 0 when the list is null; this class's constructor creates it, so it is null only
        /// if a derived class clears the protected field.
        /// </summary>
        public int GetSubCommandCount()
        {
            int count = 0;
            if (partsDataSOContainer != null)
            {
                count = partsDataSOContainer.Count;
            }

            return count;
        }

        /// <summary>
        /// Returns the live list, so callers that add or remove through it change what is written,
        /// read, sized and linked.
        /// </summary>
        public List<PartSerializationObjectBase> PartsDataSOContainer
        {
            get { return partsDataSOContainer; }
        }

        /// <summary>
        /// With no explicit base call, the parameterless base constructor runs first, as in the
        /// older class.
        /// </summary>
        public MultiFunctionButtonSOBaseV0115()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            multiFunctionButtonDataStruct = new MULTIFUNCTION_BUTTON_DATA_STRUCT(true);

            // create child object container
            partsDataSOContainer = new List<PartSerializationObjectBase>();
        }

        /// <summary>
        /// Byte order must stay in step with ReadData and GetSize of this class; a change to one
        /// needs the same change in the other two.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            // 共通ボタン情報
            bw.WriteByte(multiFunctionButtonDataStruct.HeaderSize);
            bw.WriteByte(multiFunctionButtonDataStruct.PartID);
            bw.WriteShort(multiFunctionButtonDataStruct.DataNumber);
            bw.WriteShort(multiFunctionButtonDataStruct.CurrentMode);
            bw.WriteShort(multiFunctionButtonDataStruct.Dummy2);

            // text name buffers
            string reserve1 = string.Empty;
            string reserve2 = string.Empty;
            // write then advance file pointer
            bw.WriteString(reserve1);
            bw.WriteString(reserve2);

            // As in the older class, the child count decides the empty case on write, while
            // ReadData decides it by DataNumber.
            if (partsDataSOContainer.Count == 0)
            {
                base.WriteData(bw);

                SetDummyDataForMulti(ref bw);
            }

            for (int i = 0; i < partsDataSOContainer.Count; i++)
            {
                if (partsDataSOContainer[i] != null)
                {
                    partsDataSOContainer[i].WriteData(bw);
                }
            }
        }

        /// <summary>
        /// Reads into children added beforehand; the reserved strings only move the reader forward.
        /// </summary>
        public override void ReadData(BinaryReaderEx br)
        {
            // 共通ボタン情報
            this.multiFunctionButtonDataStruct.HeaderSize = br.ReadByte();
            this.multiFunctionButtonDataStruct.PartID = br.ReadByte();
            this.multiFunctionButtonDataStruct.DataNumber = br.ReadShort();
            this.multiFunctionButtonDataStruct.CurrentMode = br.ReadShort();
            this.multiFunctionButtonDataStruct.Dummy2 = br.ReadShort();

            // text name buffers
            string reserve1 = string.Empty;
            string reserve2 = string.Empty;
            reserve1 = br.ReadString();
            reserve2 = br.ReadString();

            if (this.multiFunctionButtonDataStruct.DataNumber == 0)
            {
                base.ReadData(br);
                GetDummyDataForMulti(ref br);
            }
            for (int i = 0; i < partsDataSOContainer.Count; i++)
            {
                if (partsDataSOContainer[i] != null)
                {
                    partsDataSOContainer[i].ReadData(br);
                    // After any child reads, a word-write child in advance mode forces mode 1 on
                    // the header and on the first child.
                    if (partsDataSOContainer[i] is WordWriteCommandSOBase &&
                        (partsDataSOContainer[i] as WordWriteCommandSOBase).IsAdvanceMode)
                    {
                        partsDataSOContainer[0].SetCurrentMode(1);
                        this.multiFunctionButtonDataStruct.CurrentMode = 1;
                    }

                    // The first child's trigger condition is copied here, so that child needs to
                    // be a PDButtonSOBase.
                    if (i == 0)
                    {
                        this.triggerConditionSerialCDC = (partsDataSOContainer[0] as PDButtonSOBase).TriggerConditionSerialCDC;
                    }
                }
            }
        }

        /// <summary>
        /// Same sum as the older GetSize: the header and two empty-text lengths, then either the
        /// base size plus 0x10 with no children or the non-null child sizes.
        /// </summary>
        public override uint GetSize()
        {
            string name = string.Empty;
            uint size = (uint)(Marshal.SizeOf(this.multiFunctionButtonDataStruct) + Helper.Get4nAlignedTextLength(name, null) + Helper.Get4nAlignedTextLength(name, null));
            uint subDataSize = 0;
            if (partsDataSOContainer.Count == 0)
            {
                subDataSize = base.GetSize() + 0x10; // kostyl!
            }

            for (int i = 0; i < partsDataSOContainer.Count; i++)
            {
                if (partsDataSOContainer[i] != null)
                {
                    subDataSize += partsDataSOContainer[i].GetSize();
                }
            }
            size += subDataSize;
            return size;
        }

        public override string GetEntityType()
        {
            return "MULTIBUTTON";
        }

        /// <summary>
        /// The list order set here is the order in which children are read, written and given
        /// link-data slots.
        /// </summary>
        public virtual void AddSubObjects(PartSerializationObjectBase serializationObject)
        {
            partsDataSOContainer.Add(serializationObject);
        }

        /// <summary>
        /// With no children one slot describes the button; HeaderSize then offsets the pointer
        /// given to the children.
        /// </summary>
        public void SetPartsLinkDataForMultiFunction(List<PartsLinkDataSOBase> partsLinkDataSOContainer, ref int currentIndex, uint partsDataPtr)
        {
            int headerSize = (int)this.multiFunctionButtonDataStruct.HeaderSize;
            if (partsDataSOContainer.Count == 0)
            {
                SetNoCommandLinkData(partsLinkDataSOContainer, ref currentIndex, partsDataPtr);
            }

            partsDataPtr += (uint)headerSize;
            SetCommandsLinkData(partsLinkDataSOContainer, ref currentIndex, partsDataPtr);
        }

        /// <summary>
        /// Fills both records of the current slot for a button without children and advances the
        /// index by one.
        /// </summary>
        private void SetNoCommandLinkData(List<PartsLinkDataSOBase> partsLinkData, ref int currentIndex, uint partsDataPtr)
        {
            // マルチボタン機能(MULTIFUNCTION_BUTTON_DATA) no commands (0x10 - the size of fake command data)
            // PARTS_LINK_DATA 0
            PartsLinkDataSOBase.PARTSLINKDATA_STRUCT partsLinkDataStruct = partsLinkData[currentIndex].PartsLinkData1Struct;
            partsLinkDataStruct.LinkType = 16;
            partsLinkDataStruct.PartNo = baseHeaderRangeStruct.m_nPartNo;
            partsLinkDataStruct.DisplayPointX = (short)m_ptLeftTop.X;
            partsLinkDataStruct.DisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkDataStruct.PartDataPointer = partsDataPtr;
            // Assigned back because the property returned a copy of the struct.
            partsLinkData[currentIndex].PartsLinkData1Struct = partsLinkDataStruct;

            //PARTS_LINK_DATA 2
            partsLinkDataStruct = partsLinkData[currentIndex].PartsLinkData2Struct;
            partsLinkDataStruct.LinkType = 48;
            partsLinkDataStruct.PartID = PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA;
            partsLinkDataStruct.PartNo = baseHeaderRangeStruct.m_nPartNo;
            partsLinkDataStruct.DisplayPointX = (short)m_ptLeftTop.X;
            partsLinkDataStruct.DisplayPointY = (short)m_ptLeftTop.Y;
            partsLinkDataStruct.PartDataPointer = 0;
            partsLinkData[currentIndex].PartsLinkData2Struct = partsLinkDataStruct;
            currentIndex++;
        }

        /// <summary>
        /// Slots and pointer offsets follow list order and count only PartObjectSOBase children.
        /// </summary>
        private void SetCommandsLinkData(List<PartsLinkDataSOBase> partsLinkData, ref int currentIndex, uint partsDataPtr)
        {
            int partsDataContainerSize = partsDataSOContainer.Count;
            PartObjectSOBase partsDataSo = null;
            PartsLinkDataSOBase partsLinkDataSO = null;
            for (int i = 0; i < partsDataContainerSize; i++)
            {
                partsDataSo = partsDataSOContainer[i] as PartObjectSOBase;
                if (partsDataSo != null)
                {
                    partsLinkDataSO = partsLinkData[currentIndex];
                    partsDataSo.SetPartsLinkData(ref partsLinkDataSO, partsDataPtr);
                    currentIndex++;
                    // The pointer grows by each child's GetSize, so the next child's record points
                    // just past the previous child's data.
                    partsDataPtr += partsDataSo.GetSize();
                }
            }
        }

        /// <summary>
        /// A non-zero DataNumber sends layer changes to the first child.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            if (multiFunctionButtonDataStruct.DataNumber == 0)
            {
                base.UpdateLayerOrder(layer);
            }
            else
            {
                partsDataSOContainer[0].UpdateLayerOrder(layer);
            }
        }

        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            LayerOrderFrontBackBase layer;
            if (multiFunctionButtonDataStruct.DataNumber == 0)
            {
                layer = base.GetLayerOrder();
            }
            else
            {
                layer = partsDataSOContainer[0].GetLayerOrder();
            }
            return layer;
        }

        /// <summary>
        /// The boundary comes from the button's own point data when DataNumber is zero; otherwise
        /// it is taken from the first child after that child recomputes it.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            if (multiFunctionButtonDataStruct.DataNumber == 0)
            {
                componentBoundary.StartPoint = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
                componentBoundary.EndPoint = new Point(this.m_ptLeftTop.X + this.m.m_nPoint2X, this.m_ptLeftTop.Y + this.m.m_nPoint2Y);
            }
            else
            {
                partsDataSOContainer[0].UpdateComponentBoundary();
                this.componentBoundary = partsDataSOContainer[0].ComponentBoundary;
            }
        }

        /// <summary>
        /// Only the header and the first child receive the new mode.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            this.multiFunctionButtonDataStruct.CurrentMode = currentMode;
            if (partsDataSOContainer.Count > 0)
            {
                partsDataSOContainer[0].SetCurrentMode(currentMode);
            }
        }

        /// <summary>
        /// Picks the source of the serial CDC the same way as the layer and boundary methods.
        /// </summary>
        public override PDButtonSOBase.ButtonSerialCDC GetButtonSerialCDC()
        {
            PDButtonSOBase.ButtonSerialCDC serialCdcStruct = new PDButtonSOBase.ButtonSerialCDC();
            if (multiFunctionButtonDataStruct.DataNumber == 0)
            {
                serialCdcStruct = base.GetButtonSerialCDC();
            }
            else
            {
                serialCdcStruct = (partsDataSOContainer[0] as PDButtonSOBase).GetButtonSerialCDC();
            }
            return serialCdcStruct;
        }
    }
    #endregion Classes
}
