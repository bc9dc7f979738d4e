/*
 * Converts a fan or arc drawing object between its CDC form and a library layer record that
 * carries an arc struct. SetData builds on the base layer data, recomputes the sizes and picks the
 * type code from width and height. It then moves the layer display point to the first control
 * point and stores the centre, the axes and both control points. GetData returns the bounding
 * corners and both control points, and the drawing object must cast to both FanCDC and EllipseCDC.
 * Read and Write handle the arc fields after the base record in one matching order.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using System.Drawing;

namespace WindOINV3.Serialization.PartLibraryData
{
    public class FanLibrarySO : PartLayerDataLibrarySO
    {
        #region Private Members
        private ARC_STRUCT m_ArcStruct;
        #endregion
        #region Public Properties
        public ARC_STRUCT ArcStruct
        {
            get 
            {
                return m_ArcStruct; 
            }
            set 
            {
                m_ArcStruct = value;
            }
        }
        #endregion
        #region Public Methods
        public FanLibrarySO()
        {
            m_ArcStruct = new ARC_STRUCT(true);
            // Shape type 6 is set only here; SetData does not change it.
            m_LayerDataStruct.ShapeType = 6;
        }
        public FanLibrarySO(FanLibrarySO fanLibrarySO) : base(fanLibrarySO)
        {
            m_ArcStruct = fanLibrarySO.ArcStruct;
        }
        /// <summary>
        ///SetData
        /// </summary>
        /// <param name="drawObjectCDC">DrawObjectCDC</param>
        public override void SetData(DrawObjectCDC drawObjectCDC)
        {
            base.SetData(drawObjectCDC);
                // As for box and ellipse, a set Shadow bit 2 adds the second layer struct to the
                // sizes.
                int iLayerDataStructSize = BitOperations.GetBitAtPosition((ushort)m_LayerDataStruct.Shadow, 2) ? Marshal.SizeOf(m_LayerDataStruct1) : 0;
                m_LayerDataStruct.LayerDataSize = 24 + GetSpecificObjectSize() + iLayerDataStructSize;
                m_LayerDataStruct.DataSize = (short)(10 + GetSpecificObjectSize() + iLayerDataStructSize);
                // The width and height are those left by base.SetData, compared before the display
                // point below is replaced.
                if (m_LayerDataStruct.Width != m_LayerDataStruct.Height)
                {
                    m_ArcStruct.Type = 6; // Indicates Fan
                }
                else
                {
                    m_ArcStruct.Type = 3; // Indicates Arc
                }
                // The display point is taken from the first control point, not from the bounding
                // box, and is then converted; GetData later builds ptStart from this value.
                m_LayerDataStruct.DisplayPointX = (short)((FanCDC)drawObjectCDC).Control1Point.X;
                m_LayerDataStruct.DisplayPointY = (short)((FanCDC)drawObjectCDC).Control1Point.Y;
                Point point = new Point();
                point.X = (int)m_LayerDataStruct.DisplayPointX;
                point.Y = (int)m_LayerDataStruct.DisplayPointY;
                SerializationManager.Default.GetConvertedCoordinates(ref point);
                m_LayerDataStruct.DisplayPointX = (short)point.X;
                m_LayerDataStruct.DisplayPointY = (short)point.Y;
                // The centre is the start corner plus half of one less than the size, using
                // integer division on unconverted coordinates: a start X of 100 with width 41
                // gives 120, and with width 40 it gives 119.
                m_ArcStruct.CenterPoint1X = (short)(drawObjectCDC.ptStart.X + ((m_LayerDataStruct.Width - 1) / 2));
                m_ArcStruct.CenterPoint1Y = (short)(drawObjectCDC.ptStart.Y + ((m_LayerDataStruct.Height - 1) / 2));
                // These casts throw InvalidCastException unless the object is an EllipseCDC as
                // well as a FanCDC.
                m_ArcStruct.MajorAxis = ((EllipseCDC)drawObjectCDC).MajorAxis;
                m_ArcStruct.MinorAxis = ((EllipseCDC)drawObjectCDC).MinorAxis;
                m_ArcStruct.Point1X = (short)((FanCDC)drawObjectCDC).Control1Point.X;
                m_ArcStruct.Point1Y = (short)((FanCDC)drawObjectCDC).Control1Point.Y;
                //Right align VC and HMI co-ordinates
                point.X = (int)m_ArcStruct.Point1X;
                point.Y = (int)m_ArcStruct.Point1Y;
                SerializationManager.Default.GetConvertedCoordinates(ref point);
                m_ArcStruct.Point1X = (short)point.X;
                m_ArcStruct.Point1Y = (short)point.Y;
                m_ArcStruct.Point2X = (short)((FanCDC)drawObjectCDC).Control2Point.X;
                m_ArcStruct.Point2Y = (short)((FanCDC)drawObjectCDC).Control2Point.Y;
                // The same Point is reused for the second control point once the first has been
                // written back.
                point.X = (int)m_ArcStruct.Point2X;
                point.Y = (int)m_ArcStruct.Point2Y;
                SerializationManager.Default.GetConvertedCoordinates(ref point);
                m_ArcStruct.Point2X = (short)point.X;
                m_ArcStruct.Point2Y = (short)point.Y;

        }
        /// <summary>
        ///GetData
        /// </summary>
        /// <param name="drawObjectCDC">DrawObjectCDC</param>
        public override void GetData(DrawObjectCDC drawObjectCDC)
        {
            // The control points come back in converted coordinates, the form in which SetData
            // stored them, and ptEnd is the display point plus width and height.
            base.GetData(drawObjectCDC);
            ((FanCDC)drawObjectCDC).ptStart = new Point(m_LayerDataStruct.DisplayPointX, m_LayerDataStruct.DisplayPointY);
            ((FanCDC)drawObjectCDC).ptEnd = new Point(m_LayerDataStruct.DisplayPointX + m_LayerDataStruct.Width, m_LayerDataStruct.DisplayPointY + m_LayerDataStruct.Height);
            ((FanCDC)drawObjectCDC).Control1Point = new Point(m_ArcStruct.Point1X, m_ArcStruct.Point1Y);
            ((FanCDC)drawObjectCDC).Control2Point = new Point(m_ArcStruct.Point2X, m_ArcStruct.Point2Y);
        }

        public override eEntityType GetEntityType()
        {
            return eEntityType.FAN;
        }

        public override int GetObjectSize()
        {
            return base.GetObjectSize() + GetSpecificObjectSize();
        }

        /// <summary>
        /// Reads a type byte, one reserved byte and ten shorts, 22 bytes after the base record, in
        /// the order Write emits them.
        /// </summary>
        public override void Read(ref BinaryReaderEx br)
        {
            base.Read(ref br);
            m_ArcStruct.Type = br.ReadByte();
            m_ArcStruct.Dummy1 = br.ReadByte();
            m_ArcStruct.Dummy2 = br.ReadShort();
            m_ArcStruct.CenterPoint1X = br.ReadShort();
            m_ArcStruct.CenterPoint1Y = br.ReadShort();
            m_ArcStruct.MajorAxis = br.ReadShort();
            m_ArcStruct.MinorAxis = br.ReadShort();
            m_ArcStruct.Point1X = br.ReadShort();
            m_ArcStruct.Point1Y = br.ReadShort();
            m_ArcStruct.Point2X = br.ReadShort();
            m_ArcStruct.Point2Y = br.ReadShort();
        }

        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);
            bw.WriteByte(m_ArcStruct.Type);
            bw.WriteByte(m_ArcStruct.Dummy1);
            bw.WriteShort(m_ArcStruct.Dummy2);
            bw.WriteShort(m_ArcStruct.CenterPoint1X);
            bw.WriteShort(m_ArcStruct.CenterPoint1Y);
            bw.WriteShort(m_ArcStruct.MajorAxis);
            bw.WriteShort(m_ArcStruct.MinorAxis);
            bw.WriteShort(m_ArcStruct.Point1X);
            bw.WriteShort(m_ArcStruct.Point1Y);
            bw.WriteShort(m_ArcStruct.Point2X);
            bw.WriteShort(m_ArcStruct.Point2Y);
        }
        /// <summary>
        /// Used by both GetObjectSize and the size fields in SetData, so both follow the arc
        /// struct's marshalled size.
        /// </summary>
        private int GetSpecificObjectSize()
        {
            return (Marshal.SizeOf(m_ArcStruct));
        }

        #endregion
    }
}
