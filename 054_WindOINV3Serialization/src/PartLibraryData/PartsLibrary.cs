/*
 * Provides the fixed-layout value structs for part library records and shape geometry, plus line
 * and polyline layer classes that derive from PartLayerDataLibrarySO. SetData fills a layer object
 * from a drawing object: the base part is filled first, then the sizes and shape code in the
 * inherited m_LayerDataStruct, then each coordinate is cast to Int16 and passed through
 * SerializationManager.Default.GetConvertedCoordinates. GetData copies the stored values back onto
 * the drawing object. Read and Write stream the base record first and then the shape fields in one
 * fixed order, so the two must stay mirror images of each other.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.PartLibraryData
{
	/// <summary>
	/// Declared fields sum to 12 bytes: Int16 at offset 0, two bytes at 2 and 3, Int16 at 4, 6 and
	/// 10, and bytes at 8 and 9. Each Int16 falls on an even offset, so sequential layout needs no
	/// padding, and reordering fields would change that layout.
	/// </summary>
	public struct PARTLIBRARYDATA_STRUCT
	{
		private Int16 m_nPartsLibraryID;
		private byte m_byDummy1;
		private byte m_byDummy2;
		private Int16 m_nWidth;
		private Int16 m_nHeight;
		private byte m_byOffLibraryNo;
		private byte m_byOnLibraryNo;
		private Int16 m_nDummy3;

		#region Properties

		public Int16 PartsLibraryID
		{
			get { return m_nPartsLibraryID; }
			set { m_nPartsLibraryID = value; }
		}

		public byte Dummy1
		{
			get { return m_byDummy1; }
			set { m_byDummy1 = value; }
		}

		public byte Dummy2
		{
			get { return m_byDummy2; }
			set { m_byDummy2 = value; }
		}

		public Int16 Width
		{
			get { return m_nWidth; }
			set { m_nWidth = value; }
		}

		public Int16 Height
		{
			get
			{
				return m_nHeight;
			}
			set
			{
				m_nHeight = value;
			}
		}

		public byte OffLibraryNo
		{
			get { return m_byOffLibraryNo; }
			set { m_byOffLibraryNo = value; }
		}

		public byte OnLibraryNo
		{
			get { return m_byOnLibraryNo; }
			set { m_byOnLibraryNo = value; }
		}

		public Int16 Dummy3
		{
			get { return m_nDummy3; }
			set { m_nDummy3 = value; }
		}

		#endregion

		#region Constructor
		/// <summary>
		/// The bool argument is ignored. It only lets callers pick these starting values, which set
		/// Dummy1 to 1 and Dummy2 to 2, in place of the all-zero value that new
		/// PARTLIBRARYDATA_STRUCT() gives.
		/// </summary>
		public PARTLIBRARYDATA_STRUCT(bool dummy)
		{
			m_nPartsLibraryID = 0;
			m_byDummy1 = 1;
			m_byDummy2 = 2;
			m_nWidth = 0;
			m_nHeight = 0;
			m_byOffLibraryNo = (byte)0;
			m_byOnLibraryNo = (byte)0;
			m_nDummy3 = 0;
		}

		/// <summary>
		/// The argument arrives as a copy by value. MemberwiseClone returns it boxed and the cast
		/// unboxes it, so this instance ends up with the same field values as the source.
		/// </summary>
		public PARTLIBRARYDATA_STRUCT(PARTLIBRARYDATA_STRUCT partLibraryDataStruct)
		{
			this = (PARTLIBRARYDATA_STRUCT)partLibraryDataStruct.MemberwiseClone();
		}
		#endregion

	}

	/// <summary>
	/// 8 bytes in field order: two Int16 values at offsets 0 and 2, then an Int32 at offset 4.
	/// </summary>
	public struct INDEXTABLERANGE_I2F_STRUCT
	{
		private Int16 m_nPartsLibraryID;
		private Int16 m_nDummy1;
		private int m_iPartsLibraryDataPointer;

		#region Properties
		public Int16 PartsLibraryID
		{
			get { return m_nPartsLibraryID; }
			set { m_nPartsLibraryID = value; }
		}

		public Int16 Dummy1
		{
			get { return m_nDummy1; }
			set { m_nDummy1 = value; }
		}

		public int PartsLibraryDataPointer
		{
			get { return m_iPartsLibraryDataPointer; }
			set { m_iPartsLibraryDataPointer = value; }
		}
		#endregion

		#region Constructor
		public INDEXTABLERANGE_I2F_STRUCT(bool dummy)
		{
			m_nPartsLibraryID = 0;
			m_nDummy1 = 0;
			m_iPartsLibraryDataPointer = 0;
		}

		public INDEXTABLERANGE_I2F_STRUCT(INDEXTABLERANGE_I2F_STRUCT indexTableRangeStruct)
		{
			this = (INDEXTABLERANGE_I2F_STRUCT)indexTableRangeStruct.MemberwiseClone();
		}
		#endregion
	}

	/// <summary>
	/// Field widths add up to 28 bytes: an Int32 at 0, four bytes at 4 to 7, five Int16 values from
	/// 8 to 17, then ten single bytes from 18 to 27. Every wider field is aligned by its position,
	/// so no padding is added.
	/// </summary>
	public struct LAYERDATA_STRUCT
	{
		private Int32 m_iLayerDataSize;
		private byte m_byDataType;
		private byte m_byShapeType;
		private byte m_byLineType;
		private byte m_byLineWidth;
		private Int16 m_nDisplayPointX;
		private Int16 m_nDisplayPointY;
		private Int16 m_nWidth;
		private Int16 m_nHeight;
		private Int16 m_nDataSize;
		private byte m_byShadow;
		private byte m_byDummy1;
		private byte m_byFgColor;
		private byte m_byBgColor;
		private byte m_byDummy2;
		private byte m_byPattern;
        /// <summary>
        /// These four byte fields follow Pattern and fill offsets 24 to 27. Moving their
        /// declarations would shift the layout even though their properties are listed first.
        /// </summary>
        private byte layerFlg;
        private byte dummy3;
        private byte dummy4;
        private byte dummy5;

        #region Properties
        public byte LayerFlg
        {
            get { return this.layerFlg; }
            set { this.layerFlg = value; }
        }

        public byte Dummy3
        {
            get { return this.dummy3; }
            set { this.dummy3 = value; }
        }

        public byte Dummy4
        {
            get { return this.dummy4; }
            set { this.dummy4 = value; }
        }

        public byte Dummy5
        {
            get { return this.dummy5; }
            set { this.dummy5 = value; }
        }

        public byte Pattern
		{
			get { return m_byPattern; }
			set { m_byPattern = value; }
		}

		public byte Dummy2
		{
			get { return m_byDummy2; }
			set { m_byDummy2 = value; }
		}

		public byte BgColor
		{
			get { return m_byBgColor; }
			set { m_byBgColor = value; }
		}

		public byte FgColor
		{
			get { return m_byFgColor; }
			set { m_byFgColor = value; }
		}

		public byte Dummy1
		{
			get { return m_byDummy1; }
			set { m_byDummy1 = value; }
		}

		public byte Shadow
		{
			get { return m_byShadow; }
			set { m_byShadow = value; }
		}

		public Int16 DataSize
		{
			get { return m_nDataSize; }
			set { m_nDataSize = value; }
		}

		public Int16 Height
		{
			get { return m_nHeight; }
			set { m_nHeight = value; }
		}

		public Int16 Width
		{
			get { return m_nWidth; }
			set { m_nWidth = value; }
		}

		public Int16 DisplayPointY
		{
			get { return m_nDisplayPointY; }
			set { m_nDisplayPointY = value; }
		}

		public Int16 DisplayPointX
		{
			get { return m_nDisplayPointX; }
			set { m_nDisplayPointX = value; }
		}

		public byte LineWidth
		{
			get { return m_byLineWidth; }
			set { m_byLineWidth = value; }
		}

		public byte LineType
		{
			get { return m_byLineType; }
			set { m_byLineType = value; }
		}

		public byte ShapeType
		{
			get { return m_byShapeType; }
			set { m_byShapeType = value; }
		}

		public Int32 LayerDataSize
		{
			get { return m_iLayerDataSize; }
			set { m_iLayerDataSize = value; }
		}

		public byte DataType
		{
			get { return m_byDataType; }
			set { m_byDataType = value; }
		}

		#endregion

		#region Constructor

		/// <summary>
		/// The bool is ignored. Unlike the all-zero default value, this constructor starts DataType
		/// at 2 and both LineType and LineWidth at 1.
		/// </summary>
		public LAYERDATA_STRUCT(bool dummy)
		{
			m_iLayerDataSize = 0;
			m_byDataType = 2;
			m_byShapeType = 0;
			m_byLineType = 1;
			m_byLineWidth = 1;
			m_nDisplayPointX = 0;
			m_nDisplayPointY = 0;
			m_nWidth = 0;
			m_nHeight = 0;
			m_nDataSize = 0;
			m_byShadow = (byte)0;
			m_byDummy1 = (byte)0;
			m_byFgColor = (byte)0;
			m_byBgColor = (byte)0;
			m_byDummy2 = (byte)0;
			m_byPattern = (byte)0;
            this.layerFlg = (byte)0;
            dummy3 = (byte)0;
            dummy4 = (byte)0;
            dummy5 = (byte)0;
		}

		public LAYERDATA_STRUCT(LAYERDATA_STRUCT layerDataStruct)
		{
			this = (LAYERDATA_STRUCT)layerDataStruct.MemberwiseClone();
		}
		#endregion
	}

	/// <summary>
	/// Two Int16 values, 4 bytes in total.
	/// </summary>
	public struct LAYERDATA_STRUCT1
	{
		private Int16 m_nOffsetWidth;
		private Int16 m_nOffsetHeight;

		#region Properties
		public Int16 OffsetWidth
		{
			get { return m_nOffsetWidth; }
			set { m_nOffsetWidth = value; }
		}

		public Int16 OffsetHeight
		{
			get { return m_nOffsetHeight; }
			set { m_nOffsetHeight = value; }
		}
		#endregion

		#region Constructor
		public LAYERDATA_STRUCT1(bool dummy)
		{
			m_nOffsetWidth = 0;
			m_nOffsetHeight = 0;
		}

		public LAYERDATA_STRUCT1(LAYERDATA_STRUCT1 layerDataStruct1)
		{
			this = (LAYERDATA_STRUCT1)layerDataStruct1.MemberwiseClone();
		}
		#endregion
	}

	/// <summary>
	/// 20 bytes: two bytes, an Int16 at offset 2, then eight Int16 values from offset 4.
	/// </summary>
	public struct ARC_STRUCT
	{
		private byte m_byType;
		private byte m_byDummy1;
		private Int16 m_nDummy2;
		private Int16 m_nCenterPoint1X;
		private Int16 m_nCenterPoint1Y;
		private Int16 m_nMajorAxis;
		private Int16 m_nMinorAxis;
		private Int16 m_nPoint1X;
		private Int16 m_nPoint1Y;
		private Int16 m_nPoint2X;
		private Int16 m_nPoint2Y;

		#region Properties
		public byte Type
		{
			get { return m_byType; }
			set { m_byType = value; }
		}

		public byte Dummy1
		{
			get { return m_byDummy1; }
			set { m_byDummy1 = value; }
		}

		public Int16 Dummy2
		{
			get { return m_nDummy2; }
			set { m_nDummy2 = value; }
		}

		public Int16 CenterPoint1X
		{
			get { return m_nCenterPoint1X; }
			set { m_nCenterPoint1X = value; }
		}

		public Int16 CenterPoint1Y
		{
			get { return m_nCenterPoint1Y; }
			set { m_nCenterPoint1Y = value; }
		}

		public Int16 MajorAxis
		{
			get { return m_nMajorAxis; }
			set { m_nMajorAxis = value; }
		}

		public Int16 MinorAxis
		{
			get { return m_nMinorAxis; }
			set { m_nMinorAxis = value; }
		}

		public Int16 Point1X
		{
			get { return m_nPoint1X; }
			set { m_nPoint1X = value; }
		}

		public Int16 Point1Y
		{
			get { return m_nPoint1Y; }
			set { m_nPoint1Y = value; }
		}

		public Int16 Point2X
		{
			get { return m_nPoint2X; }
			set { m_nPoint2X = value; }
		}

		public Int16 Point2Y
		{
			get { return m_nPoint2Y; }
			set { m_nPoint2Y = value; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// The bool is ignored. This constructor sets Type to 2 and the centre point and both axes
		/// to 1, while the rest stay zero.
		/// </summary>
		public ARC_STRUCT(bool dummy)
		{
			m_byType = 2;
			m_byDummy1 = 0;
			m_nDummy2 = 0;
			m_nCenterPoint1X = 1;
			m_nCenterPoint1Y = 1;
			m_nMajorAxis = 1;
			m_nMinorAxis = 1;
			m_nPoint1X = 0;
			m_nPoint1Y = 0;
			m_nPoint2X = 0;
			m_nPoint2Y = 0;
		}

		public ARC_STRUCT(ARC_STRUCT arcStruct)
		{
			this = (ARC_STRUCT)arcStruct.MemberwiseClone();
		}
		#endregion
	}

	/// <summary>
	/// Four bytes per point. PolyLineLibrarySO takes Marshal.SizeOf(typeof(POINT_STRUCT)) once per
	/// point, so adding a field here would grow every polyline size.
	/// </summary>
	public struct POINT_STRUCT
	{
		private Int16 m_nX;
		private Int16 m_nY;

		#region Properties
		public Int16 X
		{
			get { return m_nX; }
			set { m_nX = value; }
		}

		public Int16 Y
		{
			get { return m_nY; }
			set { m_nY = value; }
		}
		#endregion

		#region Constructor
		public POINT_STRUCT(bool dummy)
		{
			m_nX = 0;
			m_nY = 0;
		}

		public POINT_STRUCT(POINT_STRUCT pointStruct)
		{
			this = (POINT_STRUCT)pointStruct.MemberwiseClone();
		}
		#endregion
	}

	/// <summary>
	/// Four Int16 values, 8 bytes. Marshal.SizeOf of this struct is the 8 that LineLibrarySO adds
	/// to its sizes.
	/// </summary>
	public struct LINE_DATA_STRUCT
	{
		private Int16 m_nPoint1X;
		private Int16 m_nPoint1Y;
		private Int16 m_nPoint2X;
		private Int16 m_nPoint2Y;

		#region Properties
		public Int16 Point1X
		{
			get { return m_nPoint1X; }
			set { m_nPoint1X = value; }
		}

		public Int16 Point1Y
		{
			get { return m_nPoint1Y; }
			set { m_nPoint1Y = value; }
		}

		public Int16 Point2X
		{
			get { return m_nPoint2X; }
			set { m_nPoint2X = value; }
		}

		public Int16 Point2Y
		{
			get { return m_nPoint2Y; }
			set { m_nPoint2Y = value; }
		}
		#endregion

		#region Constructor
		public LINE_DATA_STRUCT(bool dummy)
		{
			m_nPoint1X = 0;
			m_nPoint1Y = 0;
			m_nPoint2X = 0;
			m_nPoint2Y = 0;
		}

		public LINE_DATA_STRUCT(LINE_DATA_STRUCT lineDataStruct)
		{
			this = (LINE_DATA_STRUCT)lineDataStruct.MemberwiseClone();
		}
		#endregion
	}

	/// <summary>
	/// 12 bytes: two bytes and an Int16 before the four Int16 corner coordinates.
	/// </summary>
	public struct RECTANGLE_STRUCT
	{
		private byte m_byDummy1;
		private byte m_byDummy2;
		private Int16 m_nDummy3;
		private Int16 m_nPoint1X;
		private Int16 m_nPoint1Y;
		private Int16 m_nPoint2X;
		private Int16 m_nPoint2Y;

		#region Properties
		public byte Dummy1
		{
			get { return m_byDummy1; }
			set { m_byDummy1 = value; }
		}

		public byte Dummy2
		{
			get { return m_byDummy2; }
			set { m_byDummy2 = value; }
		}

		public Int16 Dummy3
		{
			get { return m_nDummy3; }
			set { m_nDummy3 = value; }
		}

		public Int16 Point1X
		{
			get { return m_nPoint1X; }
			set { m_nPoint1X = value; }
		}

		public Int16 Point1Y
		{
			get { return m_nPoint1Y; }
			set { m_nPoint1Y = value; }
		}

		public Int16 Point2X
		{
			get { return m_nPoint2X; }
			set { m_nPoint2X = value; }
		}

		public Int16 Point2Y
		{
			get { return m_nPoint2Y; }
			set { m_nPoint2Y = value; }
		}
		#endregion

		#region Constructor
		public RECTANGLE_STRUCT(bool dummy)
		{
			m_byDummy1 = 0;
			m_byDummy2 = 0;
			m_nDummy3 = 0;
			m_nPoint1X = 0;
			m_nPoint1Y = 0;
			m_nPoint2X = 0;
			m_nPoint2Y = 0;
		}

		public RECTANGLE_STRUCT(RECTANGLE_STRUCT rectangleStruct)
		{
			this = (RECTANGLE_STRUCT)rectangleStruct.MemberwiseClone();
		}
		#endregion
	}

	/// <summary>
	/// 20 bytes in the same prefix pattern as ARC_STRUCT, followed by centre, axes and four
	/// trailing Int16 values.
	/// </summary>
	public struct ELLIPSE_STRUCT
	{
		private byte m_byType;
		private byte m_byDummy1;
		private Int16 m_nDummy2;
		private Int16 m_nCenterPointX;
		private Int16 m_nCenterPointY;
		private Int16 m_nMajorAxis;
		private Int16 m_nMinorAxis;
		private Int16 m_nDummy3;
		private Int16 m_nDummy4;
		private Int16 m_nDummy5;
		private Int16 m_nDummy6;

		#region Properties

		public byte Type
		{
			get { return this.m_byType; }
			set { this.m_byType = value; }
		}

		public byte Dummy1
		{
			get { return m_byDummy1; }
			set { m_byDummy1 = value; }
		}

		public Int16 Dummy2
		{
			get { return m_nDummy2; }
			set { m_nDummy2 = value; }
		}

		public Int16 CenterPointX
		{
			get { return m_nCenterPointX; }
			set { m_nCenterPointX = value; }
		}

		public Int16 CenterPointY
		{
			get { return m_nCenterPointY; }
			set { m_nCenterPointY = value; }
		}

		public Int16 MajorAxis
		{
			get { return m_nMajorAxis; }
			set { m_nMajorAxis = value; }
		}

		public Int16 MinorAxis
		{
			get { return m_nMinorAxis; }
			set { m_nMinorAxis = value; }
		}

		public Int16 Dummy3
		{
			get { return m_nDummy3; }
			set { m_nDummy3 = value; }
		}
		
		public Int16 Dummy4
		{
			get
			{
				return m_nDummy4;
			}
			set
			{
				m_nDummy4 = value;
			}
		}

		public Int16 Dummy5
		{
			get
			{
				return m_nDummy5;
			}
			set
			{
				m_nDummy5 = value;
			}
		}

		public Int16 Dummy6
		{
			get
			{
				return m_nDummy6;
			}
			set
			{
				m_nDummy6 = value;
			}
		}
		#endregion


		#region Constructor
		/// <summary>
		/// Sets Type to 1 and the centre and both axes to 1, while the remaining fields stay zero.
		/// The bool is ignored.
		/// </summary>
		public ELLIPSE_STRUCT(bool dummy)
		{
			m_byType = 1;
			m_byDummy1 = 0;
			m_nDummy2 = 0;
			m_nCenterPointX = 1;
			m_nCenterPointY = 1;
			m_nMajorAxis = 1;
			m_nMinorAxis = 1;
			m_nDummy3 = 0;
			m_nDummy4 = 0;
			m_nDummy5 = 0;
			m_nDummy6 = 0;
		}

		public ELLIPSE_STRUCT(ELLIPSE_STRUCT ellipseStruct)
		{
			this = (ELLIPSE_STRUCT)ellipseStruct.MemberwiseClone();
		}
		#endregion
	}

	//Make object of this type, call base class constructor also to initilize base class variables
	public class LineLibrarySO : PartLayerDataLibrarySO
	{
		/// <summary>
		/// After SetData this holds the two endpoints already converted by the serialization
		/// manager and narrowed to Int16.
		/// </summary>
		private LINE_DATA_STRUCT m_LineDataStruct;

		public LINE_DATA_STRUCT LineDataStruct
		{
			get
			{
				return m_LineDataStruct;
			}
			set
			{
				m_LineDataStruct = value;
			}
		}

		/// <summary>
		/// The base parameterless constructor runs first, so m_LayerDataStruct already exists when
		/// its shape code is set to 2, the line code that SetData also writes. new
		/// LINE_DATA_STRUCT() gives all-zero endpoints.
		/// </summary>
		public LineLibrarySO()
		{
			m_LineDataStruct = new LINE_DATA_STRUCT();
			m_LayerDataStruct.ShapeType = 2;
		}

		/// <summary>
		/// The base copy runs first. The struct is then assigned by value, so the new object's
		/// endpoints are independent of the source's.
		/// </summary>
		public LineLibrarySO(LineLibrarySO lineLibrarySO)
			: base(lineLibrarySO)
		{
			m_LineDataStruct = lineLibrarySO.LineDataStruct;
		}

		public override void SetData(DrawObjectCDC drawObjectCDC)
		{
			// The base part is filled before this method overwrites the inherited layer struct's
			// size and shape fields, so calling base later would clobber them.
			base.SetData(drawObjectCDC);

			// Both sizes add the 8-byte line payload: LayerDataSize is 24 + 8 = 32 and DataSize is
			// 10 + 8 = 18.
			m_LayerDataStruct.LayerDataSize = 24 + GetSpecificObjectSize();
			m_LayerDataStruct.ShapeType = 2;
			m_LayerDataStruct.DataSize = (Int16)(10 + GetSpecificObjectSize());

			// The cast throws InvalidCastException if the drawing object is not a ScreenEntityCDC.
			// Narrowing to Int16 happens before conversion, so with the default unchecked
			// arithmetic a raw X of 40000 wraps to -25536 first.
			m_LineDataStruct.Point1X = (Int16)(((ScreenEntityCDC)drawObjectCDC).ptStart.X);
			m_LineDataStruct.Point1Y = (Int16)(((ScreenEntityCDC)drawObjectCDC).ptStart.Y);

			Point point = new Point();
			point.X = m_LineDataStruct.Point1X;
			point.Y = m_LineDataStruct.Point1Y;

            // The point is passed by ref, and its converted X and Y replace the raw values before
            // they are narrowed to Int16 again.
            SerializationManager serializationManager = SerializationManager.Default;
            serializationManager.GetConvertedCoordinates(ref point);

			m_LineDataStruct.Point1X = (Int16)(point.X);
			m_LineDataStruct.Point1Y = (Int16)(point.Y);

			// The end point goes through the same narrow, convert and narrow steps, reusing the
			// same Point variable.
			m_LineDataStruct.Point2X = (Int16)(((ScreenEntityCDC)drawObjectCDC).ptEnd.X);
			m_LineDataStruct.Point2Y = (Int16)(((ScreenEntityCDC)drawObjectCDC).ptEnd.Y);

			point.X = m_LineDataStruct.Point2X;
			point.Y = m_LineDataStruct.Point2Y;

			serializationManager.GetConvertedCoordinates(ref point);

			m_LineDataStruct.Point2X = (Int16)(point.X);
			m_LineDataStruct.Point2Y = (Int16)(point.Y);
		}

		public override void GetData(DrawObjectCDC drawObjectCDC)
		{
			// The stored endpoints are handed back as they are, with no reverse coordinate
			// conversion, and the entity type is forced to E_LINE.
			base.GetData(drawObjectCDC);

			((ScreenEntityCDC)drawObjectCDC).EntityType = eEntityType.E_LINE;
			((ScreenEntityCDC)drawObjectCDC).ptStart = new Point(m_LineDataStruct.Point1X, m_LineDataStruct.Point1Y);
			((ScreenEntityCDC)drawObjectCDC).ptEnd = new Point(m_LineDataStruct.Point2X, m_LineDataStruct.Point2Y);
		}

		public override eEntityType GetEntityType()
		{
			return eEntityType.E_LINE;
		}

		/// <summary>
		/// Base size plus 8 bytes for the four endpoint shorts.
		/// </summary>
		public override int GetObjectSize()
		{
			return base.GetObjectSize() + GetSpecificObjectSize();
		}

		/// <summary>
		/// Gets the object from PartLibraryLayerData file 
		/// </summary> 
		/// <param name="br">Reference to binary reader class object</param>
		public override void Read(ref BinaryReaderEx br)
		{
			// After the base record, exactly four shorts are read in the order Point1X, Point1Y,
			// Point2X, Point2Y, which is the order Write uses.
			base.Read(ref br);

			m_LineDataStruct.Point1X = br.ReadShort();
			m_LineDataStruct.Point1Y = br.ReadShort();
			m_LineDataStruct.Point2X = br.ReadShort();
			m_LineDataStruct.Point2Y = br.ReadShort();
		}

		/// <summary>
		/// Writes the object to PartLibraryLayerData file 
		/// </summary> 
		/// <param name="bw">Reference to binary writer class object</param>
		public override void Write(ref BinaryWriterEx bw)
		{
			// Writes the base record, then the four shorts in the same order Read expects.
			base.Write(ref bw);

			bw.WriteShort(m_LineDataStruct.Point1X);
			bw.WriteShort(m_LineDataStruct.Point1Y);
			bw.WriteShort(m_LineDataStruct.Point2X);
			bw.WriteShort(m_LineDataStruct.Point2Y);
		}

		/// <summary>
		/// Measured from the struct's marshaled layout, which is 8 bytes.
		/// </summary>
		private int GetSpecificObjectSize()
		{
			return Marshal.SizeOf(m_LineDataStruct);
		}
	}

	//Make object of this type, call base class constructor also to initilize base class variables
	public class PolyLineLibrarySO : PartLayerDataLibrarySO
	{
		private List<POINT_STRUCT> m_arrPointStruct;
		private byte m_byDummy1;
		private byte m_byDummy2;
		/// <summary>
		/// SetData fills this from ApexCount, so it is the number of stored points, and the loops
		/// in Read and GetData run that many times.
		/// </summary>
		private Int16 m_nNumberOfLines;

		#region Properties

		public List<POINT_STRUCT> PointStructArray
		{
			get { return m_arrPointStruct; }
			set { m_arrPointStruct = value; }
		}

		public byte Dummy1
		{
			get { return m_byDummy1; }
			set { m_byDummy1 = value; }
		}

		public byte Dummy2
		{
			get { return m_byDummy2; }
			set { m_byDummy2 = value; }
		}

		public Int16 NumberOfLines
		{
			get { return m_nNumberOfLines; }
			set { m_nNumberOfLines = value; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// The base constructor runs first. Dummy1 starts at 2, and the inherited shape code is set
		/// to 3, the value SetData also writes for polylines.
		/// </summary>
		public PolyLineLibrarySO()
		{
			m_arrPointStruct = new List<POINT_STRUCT>();
			m_byDummy1 = 2;
			m_byDummy2 = 0;
			m_nNumberOfLines = 0;

			m_LayerDataStruct.ShapeType = 3;
		}

		public PolyLineLibrarySO(PolyLineLibrarySO polyLineLibrarySO)
			: base(polyLineLibrarySO)
		{
			// The list constructor copies the elements, and POINT_STRUCT is a value type, so later
			// edits to either list leave the other untouched.
			m_arrPointStruct = new List<POINT_STRUCT>(polyLineLibrarySO.PointStructArray);
			m_byDummy1 = polyLineLibrarySO.Dummy1;
			m_byDummy2 = polyLineLibrarySO.Dummy2;
			m_nNumberOfLines = polyLineLibrarySO.NumberOfLines;
		}
		#endregion

		public override void SetData(DrawObjectCDC drawObjectCDC)
		{
			base.SetData(drawObjectCDC);

			// The count must be set before the two sizes below, because GetSpecificObjectSize
			// multiplies by it.
			m_nNumberOfLines = (short)((MultiApexCDC)drawObjectCDC).ApexCount;

			// The sizes hold one point per count. With 3 points: 1 + 1 + 2 + 3 * 4 = 16, so
			// LayerDataSize is 40 and DataSize is 26.
			m_LayerDataStruct.LayerDataSize = 24 + GetSpecificObjectSize();
			m_LayerDataStruct.ShapeType = 3;
			m_LayerDataStruct.DataSize = (Int16)(10 + GetSpecificObjectSize());
			Point point = new Point();
			SerializationManager serializationManager = SerializationManager.Default;

			// The loop runs over ApexArray.Count, not ApexCount, and each converted point is
			// appended to the existing list.
			for (int i = 0; i < (((MultiApexCDC)drawObjectCDC).ApexArray.Count); i++)
			{
				// Point is a struct, so updating pt changes only this local copy and not the entry
				// in ApexArray.
				Point pt = ((MultiApexCDC)drawObjectCDC).ApexArray[i];
				point.X = pt.X;
				point.Y = pt.Y;
				serializationManager.GetConvertedCoordinates(ref point);
				pt.X = point.X;
				pt.Y = point.Y;

				POINT_STRUCT pointStruct = new POINT_STRUCT(true);
				pointStruct.X = (Int16)pt.X;
				pointStruct.Y = (Int16)pt.Y;

				m_arrPointStruct.Add(pointStruct);
			}

		}

		public override void GetData(DrawObjectCDC drawObjectCDC)
		{
			base.GetData(drawObjectCDC);

			((MultiApexCDC)drawObjectCDC).EntityType = eEntityType.E_POLYLINE;
			((MultiApexCDC)drawObjectCDC).ApexCount = (uint)m_nNumberOfLines;

			// Runs NumberOfLines times and indexes the list directly. The list must hold at least
			// that many points, or the indexer throws ArgumentOutOfRangeException. Points are
			// added to whatever ApexArray already holds.
			for (int i = 0; i < ((MultiApexCDC)drawObjectCDC).ApexCount; i++)
			{
				POINT_STRUCT point = m_arrPointStruct[i];
				((MultiApexCDC)drawObjectCDC).ApexArray.Add(new Point(point.X, point.Y));
			}
		}

		public override eEntityType GetEntityType()
		{
			return eEntityType.E_POLYLINE;
		}

		public override int GetObjectSize()
		{
			return base.GetObjectSize() + GetSpecificObjectSize();
		}

		/// <summary>
		/// Gets the data from file
		/// </summary>
		/// <param name="br">Binary Reader Refrence</param>
		public override void Read(ref BinaryReaderEx br)
		{
			base.Read(ref br);

			// Clearing first means reading into a reused object replaces its points instead of
			// adding to them.
			m_arrPointStruct.Clear();

			m_byDummy1 = br.ReadByte();
			m_byDummy2 = br.ReadByte();
			// A zero or negative count makes the loop below read no points.
			m_nNumberOfLines = br.ReadShort();

			POINT_STRUCT point;
			for (int i = 0; i < m_nNumberOfLines; i++)
			{
				point = new POINT_STRUCT(true);

				point.X = br.ReadShort();
				point.Y = br.ReadShort();

				m_arrPointStruct.Add(point);
			}
		}

		/// <summary>
		/// Writes the data to file
		/// </summary>
		/// <param name="bw">Binary Writer Refrence</param>
		public override void Write(ref BinaryWriterEx bw)
		{
			base.Write(ref bw);

			// The count field is written, followed by every point in the list. Read relies on that
			// count alone, so the list length must equal NumberOfLines for the record to read back
			// with the same alignment.
			bw.WriteByte(m_byDummy1);
			bw.WriteByte(m_byDummy2);
			bw.WriteShort(m_nNumberOfLines);

			for (int i = 0; i < m_arrPointStruct.Count; i++)
			{

				bw.WriteShort(m_arrPointStruct[i].X);
				bw.WriteShort(m_arrPointStruct[i].Y);
			}
		}

		/// <summary>
		/// Byte size of the polyline payload: 4 bytes of prefix plus 4 bytes per point, for
		/// NumberOfLines points.
		/// </summary>
		private int GetSpecificObjectSize()
		{
			// With no points the result is 4, which covers the two dummy bytes and the Int16
			// count.
			return Marshal.SizeOf(m_byDummy1) + Marshal.SizeOf(m_byDummy2) + Marshal.SizeOf(m_nNumberOfLines) + (m_nNumberOfLines * Marshal.SizeOf(typeof(POINT_STRUCT)));
		}
	}
}
