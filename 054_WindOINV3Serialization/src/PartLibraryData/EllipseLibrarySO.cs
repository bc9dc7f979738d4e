/*
 * Converts an ellipse or circle drawing object between its CDC form and a library layer record
 * that carries an ellipse struct. SetData builds on the base layer data, recomputes the size
 * fields, picks the type code from the layer width and height, and copies the centre and axes from
 * the EllipseCDC. GetData rebuilds the bounding corners from the layer display point and size, not
 * from the ellipse struct. Read and Write handle the ellipse fields after the base record in one
 * matching order.
 */
using System;
using WindOINV3.CDC;
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using System.Drawing;
namespace WindOINV3.Serialization.PartLibraryData
{
    /// <summary>
    /// Summary description for EllipseLibrarySO
    /// </summary>
    public class EllipseLibrarySO : PartLayerDataLibrarySO
    {
        #region Private Members
        private ELLIPSE_STRUCT m_EllipseStruct;
        #endregion
        #region Public Properties
        public ELLIPSE_STRUCT EllipseStruct
        { 
            get 
            {
                return m_EllipseStruct; 
            }
            set 
            {
                m_EllipseStruct = value;
            }
        }
        #endregion
        #region Public Methods
        public EllipseLibrarySO()
        {
            // Shape type 6 is also the value FanLibrarySO's constructor sets.
            m_EllipseStruct = new ELLIPSE_STRUCT(true);
            m_LayerDataStruct.ShapeType = 6;
        }

        public EllipseLibrarySO(EllipseLibrarySO ellipseLibrarySO) : base(ellipseLibrarySO)
        {
            m_EllipseStruct = ellipseLibrarySO.EllipseStruct;
        }

        /// <summary>
        ///SetData
        /// </summary>
        /// <param name="drawObjectCDC">DrawObjectCDC</param>
        public override void SetData(DrawObjectCDC drawObjectCDC)
        {
            base.SetData(drawObjectCDC);
            int iLayerDataStructSize = 0;
            // For an ellipse struct of N bytes with shadow bit 2 clear, LayerDataSize comes to 24
            // + N and DataSize to 10 + N.
            if (true == BitOperations.GetBitAtPosition((ushort)m_LayerDataStruct.Shadow, 2))
            {
                iLayerDataStructSize = iLayerDataStructSize + Marshal.SizeOf(m_LayerDataStruct1);
            }
            m_LayerDataStruct.LayerDataSize = 24 + GetSpecificObjectSize() + iLayerDataStructSize;
            m_LayerDataStruct.ShapeType = 6;
            m_LayerDataStruct.DataSize = (short)(10 + GetSpecificObjectSize() + iLayerDataStructSize);

                // Uses the width and height as base.SetData left them, so a square bounding box
                // gives the circle code.
                if (m_LayerDataStruct.Width != m_LayerDataStruct.Height)
                {
                    m_EllipseStruct.Type = 4; // Indicates Oval
                }
                else
                {
                    m_EllipseStruct.Type = 1; // Indicates Circle
                }
                // The cast requires drawObjectCDC to be an EllipseCDC; unlike the box corners, the
                // centre is stored without going through GetConvertedCoordinates.
                m_EllipseStruct.CenterPointX = (short)((EllipseCDC)drawObjectCDC).CentrePoint.X;
                m_EllipseStruct.CenterPointY = (short)((EllipseCDC)drawObjectCDC).CentrePoint.Y;
                m_EllipseStruct.MajorAxis = ((EllipseCDC)drawObjectCDC).MajorAxis;
                m_EllipseStruct.MinorAxis = ((EllipseCDC)drawObjectCDC).MinorAxis;

        }
        /// <summary>
        ///GetData
        /// </summary>
        /// <param name="drawObjectCDC">DrawObjectCDC</param>
        public override void GetData(DrawObjectCDC drawObjectCDC)
        {
            base.GetData(drawObjectCDC);
            
                // Example: a display point of (10, 20) with width 30 and height 40 gives ptStart
                // (10, 20) and ptEnd (40, 60).
                drawObjectCDC.ptStart = new Point(m_LayerDataStruct.DisplayPointX, m_LayerDataStruct.DisplayPointY);
                drawObjectCDC.ptEnd = new Point(m_LayerDataStruct.DisplayPointX + m_LayerDataStruct.Width, m_LayerDataStruct.DisplayPointY + m_LayerDataStruct.Height);
        }
        /// <summary>
        /// GetObjectSize
        /// </summary>
        /// <returns>EllipseLibrarySO</returns>
        public override int GetObjectSize()
        {
            return base.GetObjectSize() + Marshal.SizeOf(m_EllipseStruct);
        }

        private int GetSpecificObjectSize()
        {
            return Marshal.SizeOf(m_EllipseStruct);
        }
        public override eEntityType GetEntityType()
        {
            return eEntityType.E_ELLIPSE;
        }
        /// <summary>
        /// Reads a type byte, one reserved byte and nine shorts, 20 bytes after the base record, in
        /// the order Write emits them; the reserved fields are kept only so they round-trip.
        /// </summary>
        public override void Read(ref BinaryReaderEx br)
        {
            base.Read(ref br);
            m_EllipseStruct.Type = br.ReadByte();
            m_EllipseStruct.Dummy1 = br.ReadByte();
            m_EllipseStruct.Dummy2 = br.ReadShort();
            m_EllipseStruct.CenterPointX = br.ReadShort();
            m_EllipseStruct.CenterPointY = br.ReadShort();
            m_EllipseStruct.MajorAxis = br.ReadShort();
            m_EllipseStruct.MinorAxis = br.ReadShort();
            m_EllipseStruct.Dummy3 = br.ReadShort();
            m_EllipseStruct.Dummy4 = br.ReadShort();
            m_EllipseStruct.Dummy5 = br.ReadShort();
            m_EllipseStruct.Dummy6 = br.ReadShort();
        }

        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);
            bw.WriteByte(m_EllipseStruct.Type);
            bw.WriteByte(m_EllipseStruct.Dummy1);
            bw.WriteShort(m_EllipseStruct.Dummy2);
            bw.WriteShort(m_EllipseStruct.CenterPointX);
            bw.WriteShort(m_EllipseStruct.CenterPointY);
            bw.WriteShort(m_EllipseStruct.MajorAxis);
            bw.WriteShort(m_EllipseStruct.MinorAxis);
            bw.WriteShort(m_EllipseStruct.Dummy3);
            bw.WriteShort(m_EllipseStruct.Dummy4);
            bw.WriteShort(m_EllipseStruct.Dummy5);
            bw.WriteShort(m_EllipseStruct.Dummy6);
        }
        #endregion
    }
}
