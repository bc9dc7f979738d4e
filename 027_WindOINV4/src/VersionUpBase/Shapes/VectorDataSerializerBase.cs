/*
 * Holds the common vector header of a drawing and splits reading it into two virtual steps:
 * ReadNormalData for the fixed fields and ReadLayerData for the four trailing bytes. ReadData
 * always calls them in that order. WriteData writes both parts back. The derived shapes shown call
 * the base methods before handling their own fields, so the header comes before the shape record.
 * The same header fields supply the drawing's bounds and its layer order.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Shapes
{
    /// <summary>
    /// Reads the common vector header of a drawing and writes it back with its layer data. A
    /// reader of a version that stores no layer data overrides ReadLayerData to read nothing.
    /// </summary>
    public class VectorDataSerializerBase : ShapeDataSerializerBase
    {
        /// <summary>
        /// Shared by both read steps, WriteData, the bounds and the layer methods.
        /// </summary>
        protected VectorData vectorData = new VectorData(true);

        public bool IsBlink
        {
            // Only the value 1 counts as blinking; 0 and every other value do not.
            get { return vectorData.Blink == 1; }
        }

        public override void ReadData(BinaryReaderEx br)
        {
            // The order matters: in the stream, the layer bytes follow the fixed fields.
            ReadNormalData(br);
            ReadLayerData(br);
        }

        protected virtual void ReadNormalData(BinaryReaderEx br)
        {
            // Fixed part: four bytes, five shorts, then six bytes, in exactly this stream order.
            vectorData.DataType = br.ReadByte();
            vectorData.ShapeType = br.ReadByte();
            vectorData.LineType = br.ReadByte();
            vectorData.LineWidth = br.ReadByte();
            vectorData.DisplayPointX = br.ReadShort();
            vectorData.DisplayPointY = br.ReadShort();
            vectorData.Width = br.ReadShort();
            vectorData.Height = br.ReadShort();
            vectorData.DataSize = br.ReadShort();
            vectorData.Shadow = br.ReadByte();
            vectorData.Blink = br.ReadByte();
            vectorData.FgColor = br.ReadByte();
            vectorData.BgColor = br.ReadByte();
            vectorData.Dummy1 = br.ReadByte();
            vectorData.Pattern = br.ReadByte();
        }

        /// <summary>
        /// A format without layer bytes overrides this to read nothing. The fields then keep their
        /// starting values, yet WriteData still writes them.
        /// </summary>
        protected virtual void ReadLayerData(BinaryReaderEx br)
        {
            vectorData.LayerFlg = br.ReadByte();
            vectorData.Dummy2 = br.ReadByte();
            vectorData.Dummy3 = br.ReadByte();
            vectorData.Dummy4 = br.ReadByte();
        }

        /// <summary>
        /// Writes both read steps in one pass, so every written header carries four layer bytes.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            bw.WriteByte(vectorData.DataType);
            bw.WriteByte(vectorData.ShapeType);
            bw.WriteByte(vectorData.LineType);
            bw.WriteByte(vectorData.LineWidth);
            bw.WriteShort(vectorData.DisplayPointX);
            bw.WriteShort(vectorData.DisplayPointY);
            bw.WriteShort(vectorData.Width);
            bw.WriteShort(vectorData.Height);
            bw.WriteShort(vectorData.DataSize);
            bw.WriteByte(vectorData.Shadow);
            bw.WriteByte(vectorData.Blink);
            bw.WriteByte(vectorData.FgColor);
            bw.WriteByte(vectorData.BgColor);
            bw.WriteByte(vectorData.Dummy1);
            bw.WriteByte(vectorData.Pattern);
            bw.WriteByte(vectorData.LayerFlg);
            bw.WriteByte(vectorData.Dummy2);
            bw.WriteByte(vectorData.Dummy3);
            bw.WriteByte(vectorData.Dummy4);
        }

        public override uint GetSize()
        {
            // Asks the VectorData type for the size, so it does not depend on this instance's
            // values.
            return VectorData.GetSize();
        }

        /// <summary>
        /// The end point is inclusive: a shape at X 10 with width 20 ends at 29.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            componentBoundary.StartPoint = new System.Drawing.Point(vectorData.DisplayPointX, vectorData.DisplayPointY);
            componentBoundary.EndPoint = new System.Drawing.Point(vectorData.DisplayPointX + vectorData.Width - 1, vectorData.DisplayPointY + vectorData.Height - 1);
        }

        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // Narrows the enum to the single layer byte; GetLayerOrder casts it back, so a byte
            // that matches no enum member comes back as an unnamed value.
            vectorData.LayerFlg = (byte)layer;
        }

        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)vectorData.LayerFlg;
        }
    }
}
