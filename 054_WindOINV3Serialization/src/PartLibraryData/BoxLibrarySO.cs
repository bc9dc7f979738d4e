/*
 * Converts a rectangle drawing object between its CDC form and a library layer record that carries
 * a rectangle struct. SetData lets the base fill the common layer data, then recomputes the layer
 * and data sizes and stores both corners after passing each through GetConvertedCoordinates.
 * GetData hands the stored corners back as they are. Write and Read add the rectangle fields after
 * the base record in the same order, so the two must change together.
 */
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
namespace WindOINV3.Serialization.PartLibraryData
{
    /// <summary>
    /// Summary description for BoxLibrarySO
    /// </summary>
    public class BoxLibrarySO : PartLayerDataLibrarySO
    {
        #region Private Members
        private RECTANGLE_STRUCT m_RectangleStruct;
        #endregion
        #region Public Properties
        public RECTANGLE_STRUCT RectangleStruct
        { 
            get 
            {
                return m_RectangleStruct; 
            }
            set 
            {
                m_RectangleStruct = value;
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Shape type 4 marks the layer as a box; SetData sets it again after the base has run.
        /// </summary>
        public BoxLibrarySO()
        {
            m_RectangleStruct = new RECTANGLE_STRUCT(true);
            m_LayerDataStruct.ShapeType = 4;
        }
        public BoxLibrarySO(BoxLibrarySO boxLibrarySO) : base(boxLibrarySO)
        {
            m_RectangleStruct = boxLibrarySO.RectangleStruct;
        }
        /// <summary>
        ///SetData
        /// </summary>
        /// <param name="drawObjectCDC">DrawObjectCDC</param>
        public override void SetData(DrawObjectCDC drawObjectCDC)
        {
            base.SetData(drawObjectCDC);

            int iLayerDataStructSize = 0;
            // Shadow bit 2 means the second layer struct is part of the record, so its size counts
            // toward both totals.
            if (true == BitOperations.GetBitAtPosition((ushort)m_LayerDataStruct.Shadow, 2))
            {
                iLayerDataStructSize = iLayerDataStructSize + Marshal.SizeOf(m_LayerDataStruct1);
            }

            // Example: if the rectangle struct marshals to the 12 bytes Write emits and the shadow
            // bit is clear, LayerDataSize is 36 and DataSize is 22.
            m_LayerDataStruct.LayerDataSize = 24 + GetSpecificObjectSize() + iLayerDataStructSize;
            // Set after base.SetData so the box code is the value that ends up stored.
            m_LayerDataStruct.ShapeType = 4;
            m_LayerDataStruct.DataSize = (short)(10 + GetSpecificObjectSize() + iLayerDataStructSize);
            
            m_RectangleStruct.Point1X = (short) drawObjectCDC.ptStart.X;
            m_RectangleStruct.Point1Y = (short)drawObjectCDC.ptStart.Y;
            ////Right align VC and HMI co-ordinates
            Point point = new Point();
            point.X = m_RectangleStruct.Point1X;
            point.Y = m_RectangleStruct.Point1Y;
            SerializationManager.Default.GetConvertedCoordinates(ref point);
            m_RectangleStruct.Point1X = (short)point.X;
            m_RectangleStruct.Point1Y = (short)point.Y;
            m_RectangleStruct.Point2X = (short)drawObjectCDC.ptEnd.X;
            m_RectangleStruct.Point2Y = (short)drawObjectCDC.ptEnd.Y;
            ////Right align VC and HMI co-ordinates
            point.X = m_RectangleStruct.Point2X;
            point.Y = m_RectangleStruct.Point2Y;
            SerializationManager.Default.GetConvertedCoordinates(ref point);
            m_RectangleStruct.Point2X = (short)point.X;
            m_RectangleStruct.Point2Y = (short)point.Y;
        }
        /// <summary>
        ///GetData
        /// </summary>
        /// <param name="drawObjectCDC">DrawObjectCDC</param>
        public override void GetData(DrawObjectCDC drawObjectCDC)
        {
            
            // The corners are returned without reversing GetConvertedCoordinates, so they stay in
            // the stored coordinate space.
            base.GetData(drawObjectCDC);
                    drawObjectCDC.EntityType = eEntityType.E_RECTANGLE;
                    drawObjectCDC.ptStart = new Point(m_RectangleStruct.Point1X, m_RectangleStruct.Point1Y);
                    drawObjectCDC.ptEnd = new Point(m_RectangleStruct.Point2X, m_RectangleStruct.Point2Y);
        }

        /// <summary>
        /// GetObjectSize
        /// </summary>
        /// <returns>BoxLibrarySO</returns>
        public override int GetObjectSize()
        {
            return base.GetObjectSize() + Marshal.SizeOf(m_RectangleStruct);
        }

        /// <summary>
        /// Gives the rectangle part alone for the size fields in SetData, while GetObjectSize adds
        /// it to the base record size.
        /// </summary>
        public int GetSpecificObjectSize()
        {
            return Marshal.SizeOf(RectangleStruct);
        }

        public override eEntityType GetEntityType()
        {
            return eEntityType.E_RECTANGLE;
        }

        /// <summary>
        /// Writes 1 + 1 + 2 + 4×2 = 12 bytes after the base record, and Read consumes them in the
        /// same order.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);
            bw.WriteByte(m_RectangleStruct.Dummy1);
            bw.WriteByte(m_RectangleStruct.Dummy2);
            bw.WriteShort(m_RectangleStruct.Dummy3);
            bw.WriteShort(m_RectangleStruct.Point1X);
            bw.WriteShort(m_RectangleStruct.Point1Y);
            bw.WriteShort(m_RectangleStruct.Point2X);
            bw.WriteShort(m_RectangleStruct.Point2Y);
            
        }

        public override void Read(ref BinaryReaderEx br)
        {
            base.Read(ref br);
            m_RectangleStruct.Dummy1 = br.ReadByte();
            m_RectangleStruct.Dummy2 = br.ReadByte();
            m_RectangleStruct.Dummy3 = br.ReadShort();
            m_RectangleStruct.Point1X = br.ReadShort();
            m_RectangleStruct.Point1Y = br.ReadShort();
            m_RectangleStruct.Point2X = br.ReadShort();
            m_RectangleStruct.Point2Y = br.ReadShort();
        }
        #endregion
    }
}
