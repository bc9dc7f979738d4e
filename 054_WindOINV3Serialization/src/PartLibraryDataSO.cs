/*
 * Converts one part library entry from its PartLibraryCDC into a binary record and writes it.
 * SetData fills a fixed header, the index table entry's ID, and one PartLayerDataLibrarySO per
 * supported off and on layer. GetObjectSize predicts the byte length Write will emit, and the file
 * writer uses it to compute each part's pointer. Write emits the header, the off layers, the on
 * layers, the padded label and the reference count. SetData has to run before Write, since Write
 * loops over header counts that SetData sets from the list sizes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Serialization.PartLibraryData;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization.PartObjects;

namespace WindOINV3.Serialization
{
    public class PartLibraryDataSO
    {
        #region Private Definations

        /// <summary>
        /// Layer records for the off state, built by SetData in entity type order.
        /// </summary>
        private List<PartLayerDataLibrarySO> m_OFFPartLayerDataArray;
        private List<PartLayerDataLibrarySO> m_ONPartLayerDataArray;
        /// <summary>
        /// The label is written after the layers. It is padded so that the label, its padding and
        /// the terminating zero byte together take a multiple of 4 bytes.
        /// </summary>
        private string m_sLibraryLabel;
        private PARTLIBRARYDATA_STRUCT m_PartLibraryDataStruct;
        /// <summary>
        /// Index table entry for this part. SetData sets its ID, and CalculateLibraryDataPointer in
        /// the file writer later sets its data pointer.
        /// </summary>
        private INDEXTABLERANGE_I2F_STRUCT m_IndexTableRangeStruct;
        /// <summary>
        /// Written as the record's final Int32.
        /// </summary>
        private Int32 m_iRepresentationRefCount;

        #endregion

        #region Properties

        public List<PartLayerDataLibrarySO> OFFPartLayerDataArray
        {
            get => m_OFFPartLayerDataArray;
            set => m_OFFPartLayerDataArray = value;
        }
        public List<PartLayerDataLibrarySO> ONPartLayerDataArray
        {
            get => m_ONPartLayerDataArray;
            set => m_ONPartLayerDataArray = value;
        }
        public string LibraryLabel
        {
            get => m_sLibraryLabel;
            set => m_sLibraryLabel = value;
        }
        public PARTLIBRARYDATA_STRUCT PartLibraryDataStruct
        {
            get => m_PartLibraryDataStruct;
            set => m_PartLibraryDataStruct = value;
        }
        public INDEXTABLERANGE_I2F_STRUCT IndexTableRangeStruct
        {
            get => m_IndexTableRangeStruct;
            set => m_IndexTableRangeStruct = value;
        }
        public Int32 RepresentationRefCount
        {
            get => m_iRepresentationRefCount;
            set => m_iRepresentationRefCount = value;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The lists and the label start empty, not null, so GetObjectSize can count them before
        /// SetData adds anything.
        /// </summary>
        public PartLibraryDataSO()
        {
            m_OFFPartLayerDataArray = new List<PartLayerDataLibrarySO>();
            m_ONPartLayerDataArray = new List<PartLayerDataLibrarySO>();
            m_sLibraryLabel = string.Empty;
            m_iRepresentationRefCount = 0;
            m_PartLibraryDataStruct = new PARTLIBRARYDATA_STRUCT(true);
            m_IndexTableRangeStruct = new INDEXTABLERANGE_I2F_STRUCT(true);
        }

        #endregion

        #region Public Methods

        public void SetData(WindOINV3.CDC.PartLibraryCDC partLibraryCDC)
        {
            // The same ID, cast to short, goes into both the header and the index entry, so the
            // index table and the record agree on the part ID.
            m_PartLibraryDataStruct.PartsLibraryID = (short)partLibraryCDC.RepresentationID;
            m_PartLibraryDataStruct.Width = partLibraryCDC.Width;
            m_PartLibraryDataStruct.Height = partLibraryCDC.Height;
            m_PartLibraryDataStruct.OffLibraryNo = partLibraryCDC.OffLibraryNo;
            m_PartLibraryDataStruct.OnLibraryNo = partLibraryCDC.OnLibraryNo;
            m_IndexTableRangeStruct.PartsLibraryID = (short)partLibraryCDC.RepresentationID;

            m_sLibraryLabel = partLibraryCDC.LibraryLabel;

            // The loop counts come from OffLibraryNo and OnLibraryNo, so the entity type lists
            // must hold at least that many items. The layer data lists hold one object per
            // supported entity type only, in the same order, so iLayer indexes them.
            int iLayer = 0;
            for (int i = 0; i < partLibraryCDC.OffLibraryNo; ++i)
            {
                eEntityType entityType = partLibraryCDC.OffEntityTypeArray[i];
                PartLayerDataLibrarySO partLayerData = CreateAppropriateSO(entityType);

                // When the entity type has no SO class, that layer is skipped and the header
                // counts are set from the lists once both loops are done.
                if (partLayerData == null) continue;
                partLayerData.SetData(partLibraryCDC.OffLayerDataArray[iLayer++]);
                m_OFFPartLayerDataArray.Add(partLayerData);
            }

            iLayer = 0;
            for (int i = 0; i < partLibraryCDC.OnLibraryNo; ++i)
            {
                eEntityType entityType = partLibraryCDC.OnEntityTypeArray[i];
                PartLayerDataLibrarySO partLayerData = CreateAppropriateSO(entityType);

                if (partLayerData == null) continue;
                partLayerData.SetData(partLibraryCDC.OnLayerDataArray[iLayer++]);

                m_ONPartLayerDataArray.Add(partLayerData);
            }
            // For example, three off entity types, one of which has no SO class, give OffLibraryNo
            // 2. A list of more than 255 layers would wrap when cast to byte.
            m_PartLibraryDataStruct.OffLibraryNo = (byte)m_OFFPartLayerDataArray.Count;
            m_PartLibraryDataStruct.OnLibraryNo = (byte)m_ONPartLayerDataArray.Count;
            m_iRepresentationRefCount = partLibraryCDC.RepresentationRefCount;
        }
        /// <summary>
        /// Factory method - create the derived class of PartLayerData
        /// </summary>
        /// <param name="entityType"></param>
        /// <returns></returns>
        private PartLayerDataLibrarySO CreateAppropriateSO(WindOINV3.CDC.eEntityType entityType)
        {
            // An unknown entity type gives null, and so does an exception thrown by a constructor.
            // The caller skips the layer when it gets null.
            PartLayerDataLibrarySO layerData = null;
            try
            {
                switch (entityType)
                {
                    case WindOINV3.CDC.eEntityType.BOX:
                        layerData = new BoxLibrarySO();
                        break;
                    case WindOINV3.CDC.eEntityType.E_ELLIPSE:
                        layerData = new EllipseLibrarySO();
                        break;
                    case WindOINV3.CDC.eEntityType.FAN:
                        layerData = new FanLibrarySO();
                        break;
                    case WindOINV3.CDC.eEntityType.E_LINE:
                        layerData = new LineLibrarySO();
                        break;
                    case WindOINV3.CDC.eEntityType.E_POLYLINE:
                        layerData = new PolyLineLibrarySO();
                        break;
                    default:
                        layerData = null;
                        break;
                }
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception), e);
            }

            return layerData;
        }

        public void GetData(WindOINV3.CDC.PartLibraryCDC partLibCDC)
        {

        }

        #endregion

        #region Calculate Object Size

        /// <summary>
        /// The result must equal the number of bytes Write emits. It sums the header size, the
        /// label block, every layer's size and 4 for the reference count. The label block is the
        /// label's bytes, plus 3 - n % 4 padding bytes, plus one zero byte. A 5-byte label gives 5
        /// + 2 + 1 = 8, a 4-byte label gives 4 + 3 + 1 = 8, and an empty label gives 0 + 3 + 1 = 4.
        /// </summary>
        public int GetObjectSize()
        {
            // The header's marshalled size holds only while it equals the bytes of the eight
            // header writes at the start of Write.
            int iSize = Marshal.SizeOf(m_PartLibraryDataStruct);

            int iLibLabelSize = CDC.Helper.GetByteCount(m_sLibraryLabel);
            int iRemainingByte = 3 - iLibLabelSize % 4;
            iSize += iLibLabelSize + iRemainingByte + Marshal.SizeOf((byte)0);

            int iOffEntityCount = m_OFFPartLayerDataArray.Count;
            for (int i = 0; i < iOffEntityCount; ++i)
            {
                PartLayerDataLibrarySO onPart = m_OFFPartLayerDataArray[i];
                iSize += onPart.GetObjectSize();
            }
            int iOnEntityCount = m_ONPartLayerDataArray.Count;
            for (int i = 0; i < iOnEntityCount; ++i)
            {
                PartLayerDataLibrarySO onPart = m_ONPartLayerDataArray[i];
                iSize += onPart.GetObjectSize();
            }

            // The 4 bytes of the Int32 reference count that Write emits last.
            iSize += 4;
            return iSize;
        }
        #endregion

        #region Save and Load

        /// <summary>
        /// Writes the header, the off layers, the on layers, the label with its padding and zero
        /// byte, and then the reference count.
        /// </summary>
        public void Write(ref BinaryWriterEx bw)
        {
            bw.WriteShort(m_PartLibraryDataStruct.PartsLibraryID);
            bw.WriteByte(m_PartLibraryDataStruct.Dummy1);
            bw.WriteByte(m_PartLibraryDataStruct.Dummy2);
            bw.WriteShort(m_PartLibraryDataStruct.Width);
            bw.WriteShort(m_PartLibraryDataStruct.Height);
            bw.WriteByte(m_PartLibraryDataStruct.OffLibraryNo);
            bw.WriteByte(m_PartLibraryDataStruct.OnLibraryNo);
            bw.WriteShort(m_PartLibraryDataStruct.Dummy3);

            // The loops are bounded by the header counts, not by the list sizes. SetData sets
            // these counts from the list sizes.
            for (int i = 0; i < m_PartLibraryDataStruct.OffLibraryNo; ++i)
            {
                m_OFFPartLayerDataArray[i].Write(ref bw);
            }

            for (int i = 0; i < m_PartLibraryDataStruct.OnLibraryNo; ++i)
            {
                m_ONPartLayerDataArray[i].Write(ref bw);
            }

            // Padding is computed from CDC.Helper.GetByteCount, while WriteRawString emits the
            // bytes. The two must count the label the same way for the pointers in the index table
            // to stay right.
            int ibyteCount = CDC.Helper.GetByteCount(m_sLibraryLabel);
            int iRemainingByte = 3 - ibyteCount % 4;

            bw.WriteRawString(m_sLibraryLabel);

            // The padding bytes and the zero byte after them complete the label block at a
            // multiple of 4 bytes, as worked through in GetObjectSize.
            for (int i = 0; i < iRemainingByte; ++i)
                bw.Write((byte)0);

            bw.WriteByte(0);
            bw.WriteInt(m_iRepresentationRefCount);
        }
        #endregion

    }
}
