/*
 * Reads and writes a picture as a bitmap struct followed by a range struct. It overrides both read
 * steps of VectorDataSerializerBase, so the inherited header fields are never filled.
 * ReadNormalData fills the bitmap struct, position and size, and ReadLayerData reads the last four
 * bytes. WriteData writes all 16 bytes in one pass without calling the base. Bounds and layer
 * order are taken from the range struct, so the layer conversion sees this picture's own position
 * and layer.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// A picture drawing: the bitmap struct and the range struct, with no vector header. The range
    /// struct ends with the 4 bytes of layer data.
    /// </summary>
    public class DrawPictureSerializerBase : VectorDataSerializerBase
    {
        /// <summary>
        /// Four bytes: type, blink flag and picture number.
        /// </summary>
        public struct BITMAP_STRUCT
        {
            public byte DataType;
            public byte Blink;
            public short PictureNo;
        }

        /// <summary>
        /// Twelve bytes: four shorts of position and size, then the layer flag and three padding
        /// bytes. Together with BITMAP_STRUCT that makes the 16 bytes GetSize returns.
        /// </summary>
        public struct ACTIONDATA_RANGE_STRUCT
        {
            public short DisplyPtX;
            public short DisplyPtY;
            public short Width;
            public short Height;
            public byte LayerFlg;
            public byte Dummy1;
            public byte Dummy2;
            public byte Dummy3;
        }

        protected BITMAP_STRUCT m_BitmapStruct = new BITMAP_STRUCT();
        protected ACTIONDATA_RANGE_STRUCT m_ActionDataRangeStruct = new ACTIONDATA_RANGE_STRUCT();

        /// <summary>
        /// The inherited ReadData calls this first. It stops after Height, so the layer bytes are
        /// left for ReadLayerData.
        /// </summary>
        protected override void ReadNormalData(BinaryReaderEx br)
        {
            m_BitmapStruct.DataType = br.ReadByte();
            m_BitmapStruct.Blink = br.ReadByte();
            m_BitmapStruct.PictureNo = br.ReadShort();
            m_ActionDataRangeStruct.DisplyPtX = br.ReadShort();
            m_ActionDataRangeStruct.DisplyPtY = br.ReadShort();
            m_ActionDataRangeStruct.Width = br.ReadShort();
            m_ActionDataRangeStruct.Height = br.ReadShort();
        }

        protected override void ReadLayerData(BinaryReaderEx br)
        {
            m_ActionDataRangeStruct.LayerFlg = br.ReadByte();
            m_ActionDataRangeStruct.Dummy1 = br.ReadByte();
            m_ActionDataRangeStruct.Dummy2 = br.ReadByte();
            m_ActionDataRangeStruct.Dummy3 = br.ReadByte();
        }

        /// <summary>
        /// Always writes the four layer bytes. If ReadLayerData was overridden to read nothing,
        /// they are written as zero, or as the layer set by UpdateLayerOrder.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            bw.WriteByte(m_BitmapStruct.DataType);
            bw.WriteByte(m_BitmapStruct.Blink);
            bw.WriteShort(m_BitmapStruct.PictureNo);
            bw.WriteShort(m_ActionDataRangeStruct.DisplyPtX);
            bw.WriteShort(m_ActionDataRangeStruct.DisplyPtY);
            bw.WriteShort(m_ActionDataRangeStruct.Width);
            bw.WriteShort(m_ActionDataRangeStruct.Height);
            bw.WriteByte(m_ActionDataRangeStruct.LayerFlg);
            bw.WriteByte(m_ActionDataRangeStruct.Dummy1);
            bw.WriteByte(m_ActionDataRangeStruct.Dummy2);
            bw.WriteByte(m_ActionDataRangeStruct.Dummy3);
        }

        public override uint GetSize()
        {
            return 16;
        }

        public override string GetEntityType()
        {
            return "PICTURECOMPONENT";
        }

        public override void UpdateComponentBoundary()
        {
            // The end point is inclusive: X 100 with width 32 gives an end X of 131, and a width
            // of 0 puts the end before the start.
            componentBoundary.StartPoint = new System.Drawing.Point(m_ActionDataRangeStruct.DisplyPtX, m_ActionDataRangeStruct.DisplyPtY);
            componentBoundary.EndPoint = new System.Drawing.Point(m_ActionDataRangeStruct.DisplyPtX + m_ActionDataRangeStruct.Width - 1, m_ActionDataRangeStruct.DisplyPtY + m_ActionDataRangeStruct.Height - 1);
        }

        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // The enum value is narrowed to the single layer byte that WriteData emits after the
            // size fields.
            m_ActionDataRangeStruct.LayerFlg = (byte)layer;
        }

        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)m_ActionDataRangeStruct.LayerFlg;
        }
    }
}
