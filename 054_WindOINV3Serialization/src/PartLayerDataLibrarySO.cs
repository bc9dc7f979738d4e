/*
 * Maps one drawn shape's layer attributes into a fixed binary record, and reads or writes that
 * record. SetData fills the main layer struct and the offset struct from a DrawObjectCDC, passing
 * sizes and positions through the serialization manager's coordinate conversion. Read and Write
 * move the main struct field by field, then move the two offset shorts only when the Shadow bit at
 * position 2 is set. GetObjectSize applies the same Shadow test, so the computed size agrees with
 * what Write emits. Whatever Shadow value SetData or Read left in the record decides at Write time
 * whether the offset block follows.
 */
using System;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization;
using WindOINV3.Serialization.PartLibraryData;
using WindOINV3.Serialization.PartObjects;
using System.Runtime.InteropServices;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Common;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// PartLayerData Serialization Class
    /// </summary>
    public class PartLayerDataLibrarySO : SerializationObject
    {
        #region Protected Definations

        /// <summary>
        /// Main layer record. Read and Write transfer its fields in one fixed order, and its Shadow
        /// bit at position 2 decides whether the offset record below takes part in the stream.
        /// </summary>
        protected LAYERDATA_STRUCT m_LayerDataStruct;
        /// <summary>
        /// Optional offset record holding OffsetWidth and OffsetHeight. It is read, written and
        /// counted in the size only when that Shadow bit is set, though SetData always fills it.
        /// </summary>
        protected LAYERDATA_STRUCT1 m_LayerDataStruct1;

        #endregion

        #region Properties

        public LAYERDATA_STRUCT LayerDataStruct
        {
            get => m_LayerDataStruct;
            set => m_LayerDataStruct = value;
        }
        public LAYERDATA_STRUCT1 LayerDataStruct1
        {
            get => m_LayerDataStruct1;
            set => m_LayerDataStruct1 = value;
        }
        #endregion

        #region Constructors
        
        /// <summary>
        /// Constructor
        /// </summary>
        public PartLayerDataLibrarySO()
        {
            // Both records exist before SetData or Read runs, and SetData overwrites only some of
            // their fields.
            LayerDataStruct = new LAYERDATA_STRUCT(true);
            LayerDataStruct1 = new LAYERDATA_STRUCT1(true);
        }

        /// <summary>
        /// Each record is rebuilt through its struct's copy constructor from the source object's
        /// properties. Later assignments to this object's fields therefore replace values here, not
        /// in the source.
        /// </summary>
        public PartLayerDataLibrarySO(PartLayerDataLibrarySO partLayorDataLibrarySO)
        {
            LayerDataStruct = new LAYERDATA_STRUCT(partLayorDataLibrarySO.LayerDataStruct);
            LayerDataStruct1 = new LAYERDATA_STRUCT1(partLayorDataLibrarySO.LayerDataStruct1);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Width and Height are converted as if they were a point, and then DisplayPointX and
        /// DisplayPointY go through the same conversion. Each pair reuses dsize only after both of
        /// its components are overwritten, so no value carries over between the two calls.
        /// </summary>
        public virtual void SetData(DrawObjectCDC drawObjectCDC)
        {
            m_LayerDataStruct.Width = drawObjectCDC.Width;
            m_LayerDataStruct.Height = drawObjectCDC.Height;
            System.Drawing.Point dsize = new System.Drawing.Point();
            dsize.X = (int)m_LayerDataStruct.Width;
            dsize.Y = (int)m_LayerDataStruct.Height;
            SerializationManager.Default.GetConvertedCoordinates(ref dsize);
            // Converted values are narrowed to short. In the default unchecked context, a result
            // above 32767 or below -32768 wraps instead of throwing.
            m_LayerDataStruct.Width = (short)dsize.X;
            m_LayerDataStruct.Height = (short)dsize.Y;
            m_LayerDataStruct.DisplayPointX = drawObjectCDC.DisplayPointX;
            m_LayerDataStruct.DisplayPointY = drawObjectCDC.DisplayPointY;

            dsize.X = (int)m_LayerDataStruct.DisplayPointX;
            dsize.Y = (int)m_LayerDataStruct.DisplayPointY;
            SerializationManager.Default.GetConvertedCoordinates(ref dsize);
            m_LayerDataStruct.DisplayPointX = (short)dsize.X;
            m_LayerDataStruct.DisplayPointY = (short)dsize.Y;

            // Style values are copied without conversion. The Shadow value copied here also
            // decides at Write time whether the offset shorts follow.
            m_LayerDataStruct.Shadow = drawObjectCDC.Shadow;
            m_LayerDataStruct.FgColor = drawObjectCDC.ForegroundColor;
            m_LayerDataStruct.BgColor = drawObjectCDC.BackgroundColor;
            m_LayerDataStruct.Pattern = drawObjectCDC.ByPattern;
            m_LayerDataStruct.LayerFlg = drawObjectCDC.LayerFlg;

            // The offsets are stored unconverted and are always copied, even when the Shadow bit
            // leaves them out of the stream.
            m_LayerDataStruct1.OffsetWidth = drawObjectCDC.OffsetWidth;
            m_LayerDataStruct1.OffsetHeight = drawObjectCDC.OffsetHeight;
        }
        public virtual void GetData(DrawObjectCDC drawObjectCDC)
        {

        }

        #endregion
        #region Calculate Size

        /// <summary>
        /// Size in bytes is the main struct's marshalled size, plus the offset struct's size only
        /// when the Shadow bit is set. PartLibraryDataSO.GetObjectSize sums these sizes to place
        /// each part in the file, so this test must stay identical to the ones in Read and Write.
        /// </summary>
        public virtual int GetObjectSize()
        {
            int iSize = Marshal.SizeOf(typeof(LAYERDATA_STRUCT));
            if (BitOperations.GetBitAtPosition(m_LayerDataStruct.Shadow, 2))
            {
                iSize += Marshal.SizeOf(typeof(LAYERDATA_STRUCT1));
            }
            return iSize;
        }
        #endregion

        #region Serialization

        // Note: Do not change the order of serialization. These all Are Fixed Size Fields. So Serially Accessing All Fields Is Necessary.
        public override void Read(ref BinaryReaderEx br)
        {
            // Field order matches Write exactly: one Int32, four bytes, five shorts, then ten
            // bytes.
            m_LayerDataStruct.LayerDataSize = br.ReadInt32();
            m_LayerDataStruct.DataType = br.ReadByte();
            m_LayerDataStruct.ShapeType = br.ReadByte();
            m_LayerDataStruct.LineType = br.ReadByte();
            m_LayerDataStruct.LineWidth = br.ReadByte();
            m_LayerDataStruct.DisplayPointX = br.ReadShort();
            m_LayerDataStruct.DisplayPointY = br.ReadShort();
            m_LayerDataStruct.Width = br.ReadShort();
            m_LayerDataStruct.Height = br.ReadShort();
            m_LayerDataStruct.DataSize = br.ReadShort();
            m_LayerDataStruct.Shadow = br.ReadByte();
            m_LayerDataStruct.Dummy1 = br.ReadByte();
            m_LayerDataStruct.FgColor = br.ReadByte();
            m_LayerDataStruct.BgColor = br.ReadByte();
            m_LayerDataStruct.Dummy2 = br.ReadByte();
            m_LayerDataStruct.Pattern = br.ReadByte();
            m_LayerDataStruct.LayerFlg = br.ReadByte();
            m_LayerDataStruct.Dummy3 = br.ReadByte();
            m_LayerDataStruct.Dummy4 = br.ReadByte();
            m_LayerDataStruct.Dummy5 = br.ReadByte();

            // Shadow has already been read above, so the record's own flag tells the reader
            // whether the two offset shorts follow.
            if (BitOperations.GetBitAtPosition(m_LayerDataStruct.Shadow, 2))
            {
                m_LayerDataStruct1.OffsetWidth = br.ReadShort();
                m_LayerDataStruct1.OffsetHeight = br.ReadShort();
            }
        }
        
        /// <summary>
        /// Writes in the same order that Read consumes, so a record written here reads back into
        /// the same field values.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            bw.WriteInt(m_LayerDataStruct.LayerDataSize);
            bw.WriteByte(m_LayerDataStruct.DataType);
            bw.WriteByte(m_LayerDataStruct.ShapeType);
            bw.WriteByte(m_LayerDataStruct.LineType);
            bw.WriteByte(m_LayerDataStruct.LineWidth);
            bw.WriteShort((Int16)m_LayerDataStruct.DisplayPointX);
            bw.WriteShort((Int16)m_LayerDataStruct.DisplayPointY);
            bw.WriteShort(m_LayerDataStruct.Width);
            bw.WriteShort(m_LayerDataStruct.Height);
            bw.WriteShort(m_LayerDataStruct.DataSize);
            bw.WriteByte((Byte)m_LayerDataStruct.Shadow);
            bw.WriteByte(m_LayerDataStruct.Dummy1);
            bw.WriteByte(m_LayerDataStruct.FgColor);
            bw.WriteByte((byte)m_LayerDataStruct.BgColor);
            bw.WriteByte(m_LayerDataStruct.Dummy2);
            bw.WriteByte((Byte)m_LayerDataStruct.Pattern);
            bw.WriteByte(m_LayerDataStruct.LayerFlg);
            bw.WriteByte(m_LayerDataStruct.Dummy3);
            bw.WriteByte(m_LayerDataStruct.Dummy4);
            bw.WriteByte(m_LayerDataStruct.Dummy5);

            // Same Shadow test as in Read and GetObjectSize. If one of the three changes without
            // the others, the bytes written no longer match the size used for part pointers or
            // what the reader expects.
            if (BitOperations.GetBitAtPosition(m_LayerDataStruct.Shadow, 2))
            {
                bw.WriteShort(m_LayerDataStruct1.OffsetWidth);
                bw.WriteShort(m_LayerDataStruct1.OffsetHeight);
            }
        }
        #endregion

    }
}
