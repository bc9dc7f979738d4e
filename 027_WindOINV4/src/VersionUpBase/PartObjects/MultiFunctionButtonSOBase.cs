/*
 * Serializes a multifunction button. It writes an 8-byte header and two reserved empty strings.
 * Then come either the plain inherited button data plus a dummy block, or each held sub object's
 * own data in list order. Sub objects must be added through AddSubObjects before ReadData, because
 * reading only fills objects already in the list. When DataNumber is nonzero, the first sub object
 * stands in for the button for layer order, boundary and serial CDC.
 * SetPartsLinkDataForMultiFunction turns the same layout into link entries, advancing the data
 * pointer by each sub object's GetSize.
 */
namespace WindOINV4.VersionUpBase.PartObjects
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using WindOINV3.CDC;
    using WindOINV3.Common.HelperClasses;
    using WindOINV4.VersionUpBase.Enums;

	public class MultiFunctionButtonSOBase : PDButtonSOBaseV180 
    {
        /// <summary>
        /// Used as PartID in the header and as the part ID of the action-data link entry.
        /// </summary>
        protected const int PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA = 110;

        /// <summary>
        /// Eight bytes with default layout (1+1+2+2+2), which GetSize takes through Marshal.SizeOf.
        /// </summary>
        public struct MULTIFUNCTION_BUTTON_DATA_STRUCT
        {
            public MULTIFUNCTION_BUTTON_DATA_STRUCT(bool dummy)
            {
                HeaderSize = 0;
                PartID = PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA;
                DataNumber = 0;
                CurrentMode = 0;
                Dummy2 = 0;
            }

            public Byte HeaderSize;
            public Byte PartID;
            public Int16 DataNumber;
            public Int16 CurrentMode;
            public Int16 Dummy2;
        }

        /// <summary>
        /// Sub part objects are written after the header in list order, and index 0 is treated as
        /// the button itself.
        /// </summary>
        protected List<PartSerializationObjectBase> partsDataSOContainer;
        protected MULTIFUNCTION_BUTTON_DATA_STRUCT multiFunctionButtonDataStruct;

        public MultiFunctionButtonSOBase()
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            multiFunctionButtonDataStruct = new MULTIFUNCTION_BUTTON_DATA_STRUCT(true);
            partsDataSOContainer = new List<PartSerializationObjectBase>();
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            // Header fields are written first, ahead of any base button data.
            bw.WriteByte(multiFunctionButtonDataStruct.HeaderSize);
            bw.WriteByte(multiFunctionButtonDataStruct.PartID);
            bw.WriteShort(multiFunctionButtonDataStruct.DataNumber);
            bw.WriteShort(multiFunctionButtonDataStruct.CurrentMode);
            bw.WriteShort(multiFunctionButtonDataStruct.Dummy2);

            bw.WriteString(string.Empty);
            bw.WriteString(string.Empty);

            //// write the button part which has a set of command written
            if (partsDataSOContainer.Count == 0)
            {
                // With no sub objects, the plain button is written in place and followed by dummy
                // data, which GetSize counts as 16 bytes.
                base.WriteData(bw);
                SetDummyDataForMulti(ref bw);
            }

            // Null entries are skipped here, in GetSize and in SetCommandsLinkData, so they occupy
            // no bytes and no link entry.
            for (int i = 0; i < partsDataSOContainer.Count; i++)
            {
                if (partsDataSOContainer[i] != null)
                {
                    partsDataSOContainer[i].WriteData(bw);
                }
            }
        }


        public override void ReadData(BinaryReaderEx br)
        {
            multiFunctionButtonDataStruct.HeaderSize = br.ReadByte();
            multiFunctionButtonDataStruct.PartID = br.ReadByte();
            multiFunctionButtonDataStruct.DataNumber = br.ReadShort();
            multiFunctionButtonDataStruct.CurrentMode = br.ReadShort();
            multiFunctionButtonDataStruct.Dummy2 = br.ReadShort();

            _ = br.ReadString(); //// this is dummy, reserved, wasn't used in previous versions.
            _ = br.ReadString(); //// this is dummy, reserved, wasn't used in previous versions.

            // A DataNumber of 0 in the stream means the plain button data and its dummy block
            // follow the header.
            if (multiFunctionButtonDataStruct.DataNumber == 0)
            {
                base.ReadData(br);
                GetDummyDataForMulti(ref br);
            }

            // Each listed object reads its own part in turn, so the list must already hold them in
            // the order they were written.
            for (int i = 0; i < partsDataSOContainer.Count; i++)
            {
                if (partsDataSOContainer[i] != null)
                {
                    partsDataSOContainer[i].ReadData(br);

                    //// It is to display advance mode since Multifunction button can't find data number during editing
                    //// from here
                    if ((partsDataSOContainer[i] is WordWriteCommandSOBase) && ((partsDataSOContainer[i] as WordWriteCommandSOBase).IsAdvanceMode))
                    {
                        // A word write command in advance mode puts both the first object and this
                        // header into mode 1, so advance mode is shown while editing.
                        partsDataSOContainer[0].SetCurrentMode(1);
                        multiFunctionButtonDataStruct.CurrentMode = 1;
                    }
                    //// to here

                    if (i == 0)
                    {
                        // The trigger condition comes from index 0, cast to PDButtonSOBase.
                        triggerConditionSerialCDC = (partsDataSOContainer[0] as PDButtonSOBase).TriggerConditionSerialCDC;
                    }
                }
            }
        }

        public override UInt32 GetSize()
        {
            string tempString = string.Empty;
            // The header plus two aligned empty strings, matching what WriteData emits before the
            // body.
            UInt32 nSOSize = (UInt32)Marshal.SizeOf(multiFunctionButtonDataStruct) +
                            (UInt32)Helper.Get4nAlignedTextLength(tempString) +
                            (UInt32)Helper.Get4nAlignedTextLength(tempString);

            UInt32 nPartsDataSOSize = 0;

            if (partsDataSOContainer.Count == 0)
            {
                // The plain button case: base size plus the 16-byte dummy block.
                nPartsDataSOSize = base.GetSize() + 16;
            }

            // Worked example: two sub objects of 40 and 24 bytes add 64 to the header size.
            for (int i = 0; i < partsDataSOContainer.Count; i++)
            {
                if (partsDataSOContainer[i] != null)
                {
                    nPartsDataSOSize += partsDataSOContainer[i].GetSize();
                }
            }

            nSOSize +=  nPartsDataSOSize;

            return nSOSize;
        }

        public override string GetEntityType()
        {
            return ("MULTIBUTTON");
        }

        /// <summary>
        /// No null or duplicate check is made, and the order of adding is the order used for
        /// writing, reading and linking.
        /// </summary>
        public virtual void AddSubObjects(PartSerializationObjectBase serializationObject)
        {
            partsDataSOContainer.Add(serializationObject);
        }

        /// <summary>
        /// Fills link entries starting at currentIndex and leaves the index just past the last
        /// entry used.
        /// </summary>
        public void SetPartsLinkDataForMultiFunction(List<PartsLinkDataSOBase> partsLinkDataSOContainer, ref int currentIndex, UInt32 partsDataPtr)
        {
            int nHeaderSize = multiFunctionButtonDataStruct.HeaderSize;

            if (partsDataSOContainer.Count == 0 )
            {
                // With no sub objects, one entry is filled for the plain button and points at the
                // part's start.
                SetNoCommandLinkData(partsLinkDataSOContainer, ref currentIndex, partsDataPtr);
            }

            //// Move data pointer!
            partsDataPtr = partsDataPtr + (UInt32)nHeaderSize;
            // Sub object data starts HeaderSize bytes in; for example, partsDataPtr 1000 with
            // HeaderSize 8 gives 1008. HeaderSize is the stored header value, not a computed size.
            SetCommandsLinkData(partsLinkDataSOContainer, ref currentIndex, partsDataPtr);
        }

        private void SetNoCommandLinkData(List<PartsLinkDataSOBase> partsLinkData, ref int currentIndex, UInt32 partsDataPtr)
        {
            // Both link structs are copied out, edited and assigned back to their properties.
            PartsLinkDataSOBase.PARTSLINKDATA_STRUCT partsLinkDataStruct = partsLinkData[currentIndex].PartsLinkData1Struct;

            // The first struct marks the body as a button part at partsDataPtr, placed at the
            // part's top-left point.
            partsLinkDataStruct.LinkType = (int)PartsLinkDataSOBase.PARTS_LINK_TYPE.TYPE_BODY + (int)PartsLinkDataSOBase.PARTS_LINK_TYPE_PART_DATA.TYPE_BUTTON_PART;
            partsLinkDataStruct.PartNo = baseHeaderRangeStruct.m_nPartNo;
            partsLinkDataStruct.DisplayPointX = (Int16)m_ptLeftTop.X;
            partsLinkDataStruct.DisplayPointY = (Int16)m_ptLeftTop.Y;
            partsLinkDataStruct.PartDataPointer = partsDataPtr;
            partsLinkData[currentIndex].PartsLinkData1Struct = partsLinkDataStruct;

            //// set part id as PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA
            partsLinkDataStruct = partsLinkData[currentIndex].PartsLinkData2Struct;
            // The second struct marks the action data with the multifunction part ID and a zero
            // data pointer.
            partsLinkDataStruct.LinkType = (int)PartsLinkDataSOBase.PARTS_LINK_TYPE.TYPE_PART_DATA + (int)PartsLinkDataSOBase.PARTS_LINK_TYPE_PART_DATA.TYPE_ACTION_DATA;
            partsLinkDataStruct.PartID = PARTS_LINK_DATA_PARTS_MULTIFUNCTION_BUTTON_DATA;
            partsLinkDataStruct.PartNo = baseHeaderRangeStruct.m_nPartNo;
            partsLinkDataStruct.DisplayPointX = (Int16)m_ptLeftTop.X;
            partsLinkDataStruct.DisplayPointY = (Int16)m_ptLeftTop.Y;
            partsLinkDataStruct.PartDataPointer = 0;
            partsLinkData[currentIndex].PartsLinkData2Struct = partsLinkDataStruct;

            // Both structs share one entry, so the index advances once.
            currentIndex += 1;
        }

        private void SetCommandsLinkData(List<PartsLinkDataSOBase> partsLinkData, ref int currentIndex, UInt32 partsDataPtr)
        {
            int containerSize = partsDataSOContainer.Count;

            // Each PartObjectSOBase gets the next entry and a pointer advanced by the previous
            // object's size. For example, sizes 40 and 24 starting from 1008 give pointers 1008
            // and 1048.
            for (int i = 0; i < containerSize; i++)
            {
                PartObjectSOBase partSerializationObject = (partsDataSOContainer[i] as PartObjectSOBase);
                if (partSerializationObject != null)
                {
                    PartsLinkDataSOBase partsLinkDataSOBase = partsLinkData[currentIndex];
                    partSerializationObject.SetPartsLinkData(ref partsLinkDataSOBase, partsDataPtr);
                    currentIndex += 1;
                    partsDataPtr += partSerializationObject.GetSize();
                }
            }
        }

        /// <summary>
        /// DataNumber 0 means the plain button holds the layer order; otherwise the first sub
        /// object does.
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
            LayerOrderFrontBackBase layerOrder;

            if (multiFunctionButtonDataStruct.DataNumber == 0)
            {
                layerOrder = base.GetLayerOrder();
            }
            else
            {
                layerOrder = partsDataSOContainer[0].GetLayerOrder();
            }
            return layerOrder;
        }

        /// <summary>
        /// For the plain button, the bounds run from the top-left point to that point offset by
        /// m.m_nPoint2X and m.m_nPoint2Y.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            if (multiFunctionButtonDataStruct.DataNumber == 0)
            {
                componentBoundary.StartPoint = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
                componentBoundary.EndPoint = new Point(m_ptLeftTop.X + m.m_nPoint2X, m_ptLeftTop.Y + m.m_nPoint2Y);
            }
            else
            {
                partsDataSOContainer[0].UpdateComponentBoundary();
                // The boundary is copied from the first sub object after that object recomputes
                // its own.
                componentBoundary = partsDataSOContainer[0].ComponentBoundary;
            }
        }

        /// <summary>
        /// The mode goes to the header and, when sub objects exist, to the first one only.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            multiFunctionButtonDataStruct.CurrentMode = currentMode;
            if (partsDataSOContainer.Count > 0)
            {
                partsDataSOContainer[0].SetCurrentMode(currentMode);
            }
        }

        public override PDButtonSOBase.ButtonSerialCDC GetButtonSerialCDC()
        {
            PDButtonSOBase.ButtonSerialCDC buttonSerialCDC = new PDButtonSOBase.ButtonSerialCDC();

            // DataNumber 0 takes the base button's serial CDC; otherwise it comes from index 0
            // cast to PDButtonSOBase.
            if (multiFunctionButtonDataStruct.DataNumber == 0)
            {
                buttonSerialCDC = base.GetButtonSerialCDC();
            }
            else
            {
                buttonSerialCDC = (partsDataSOContainer[0] as PDButtonSOBase).GetButtonSerialCDC();
            }

            return buttonSerialCDC;
        }
    }
}
