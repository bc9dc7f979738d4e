/*
 * Converts vector shapes between editor components and a fixed-length binary record held in a
 * VectorData instance. SetData fills the record from a line, arc, fill or closed-shape component,
 * and Write emits its fields in a fixed order. Read fills the same fields from a stream through
 * ReadNormalData and then ReadLayerData, after first taking one extra byte from PeekByte into y.
 * GetData picks the component class from the shape type and that byte and copies the record back,
 * converting palette bytes to colors and line-type bytes to pen dash settings through
 * SetLineStyleToLinePen. Widths and heights are stored one larger than the component's and reduced
 * by one on the way back.
 */
using System;
using System.Drawing;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects;
using WindOINV3.ProjectDB;
using WindOINV3.CDC;

namespace WindOINV3.Serialization.Shapes
{
    /// <summary>
    /// DataStruct of Vector Shape in order to Save them into Data File.
    /// </summary>
    public class VectorDataSerializer : ShapeDataSerializer
    {
        /// <summary>
        /// Set in Read and tested in GetData, where a shape type of 6 together with a value of 2 or
        /// 5 selects the ShapeComponent branch.
        /// </summary>
        protected byte y;
        /// <summary>
        /// VectorData Instance.
        /// </summary>
        protected VectorData vectorData = new VectorData(false);

        /// <summary>
        /// Constructor
        /// </summary>
        public VectorDataSerializer() { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="component">Component Object</param>
        public VectorDataSerializer(IComponent component) { }

        /// <summary>
        /// Writes the ShapeData object into the BinaryWriter Object
        /// </summary>
        /// <param name="bw">BinaryWriter Object</param>
        public override void Write(ref BinaryWriterEx bw)
        {
            //byDataType
            bw.WriteByte(vectorData.byDataType);
            //byShapeType
            bw.WriteByte(vectorData.byShapeType);

            //byLineType
            bw.WriteByte(vectorData.byLineType);
            //byLineWidth
            bw.WriteByte(vectorData.byLineWidth);
            //nDisplayPointX
            bw.WriteShort(vectorData.nDisplayPointX);
            //nDisplayPointY
            bw.WriteShort(vectorData.nDisplayPointY);
            //nWidth
            bw.WriteShort(vectorData.nWidth);
            //nHeight
            bw.WriteShort(vectorData.nHeight);
            //nDataSize
            bw.WriteShort(vectorData.nDataSize);
            //byShadow
            bw.WriteByte(vectorData.byShadow);
            //byBlink
            bw.WriteByte(vectorData.byBlink);
            //byFgColor
            bw.WriteByte(vectorData.byFgColor);
            //byBgColor
            bw.WriteByte(vectorData.byBgColor);
            //byDummy1
            bw.WriteByte(vectorData.byDummy1);
            //byPattern
            bw.WriteByte(vectorData.byPattern);
            //layerFlg
            bw.WriteByte(vectorData.layerFlg);
            //dummy1
            bw.WriteByte(vectorData.dummy1);
            //dummy2
            bw.WriteByte(vectorData.dummy2);
            //dummy3
            bw.WriteByte(vectorData.dummy3);

        }

        /// <summary>
        /// Reads data from stream
        /// </summary>
        /// <param name="rw"> Reference of BinaryReaderEx</param>
        public override void Read(ref BinaryReaderEx rw)
        {
            // The byte that PeekByte returns for offset VectorData.GetSize() is captured before
            // the record's fields are read; GetData uses it to choose the component class.
            y = rw.PeekByte(VectorData.GetSize());

            // The two virtual reads together consume the fields in the order Write emits them,
            // with the common fields first and the four layer bytes last; an override must keep
            // that order.
            ReadNormalData(rw);

            ReadLayerData(rw);
        }

        /// <summary>
        /// Reads the common shape data
        /// </summary>
        /// <param name="rw">BinaryReaderEx Object</param>
        protected virtual void ReadNormalData(BinaryReaderEx rw)
        {
            //byDataType
            vectorData.byDataType = rw.ReadByte();
            //byShapeType
            vectorData.byShapeType = rw.ReadByte();
            //byLineType
            vectorData.byLineType = rw.ReadByte();
            //byLineWidth
            vectorData.byLineWidth = rw.ReadByte();
            //nDisplayPointX
            vectorData.nDisplayPointX = rw.ReadShort();
            //nDisplayPointY
            vectorData.nDisplayPointY = rw.ReadShort();
            //nWidth
            vectorData.nWidth = rw.ReadShort();
            //nHeight
            vectorData.nHeight = rw.ReadShort();
            //nDataSize
            vectorData.nDataSize = rw.ReadShort();
            //byShadow
            vectorData.byShadow = rw.ReadByte();
            //byBlink
            vectorData.byBlink = rw.ReadByte();
            //byFgColor
            vectorData.byFgColor = rw.ReadByte();
            //byBgColor
            vectorData.byBgColor = rw.ReadByte();
            //byDummy1
            vectorData.byDummy1 = rw.ReadByte();
            //byPattern
            vectorData.byPattern = rw.ReadByte();
        }

        /// <summary>
        /// Reads the layer data
        /// </summary>
        /// <param name="rw">BinaryReaderEx Object</param>
        protected virtual void ReadLayerData(BinaryReaderEx rw)
        {
           //layerFlg
            vectorData.layerFlg = rw.ReadByte();
            //dummy1
            vectorData.dummy1 = rw.ReadByte();
            //dummy2
            vectorData.dummy2 = rw.ReadByte();
            //dummy3
            vectorData.dummy3 = rw.ReadByte();
        }

        /// <summary>
        /// get the size of this data
        /// </summary>
        /// <returns>size of the data</returns>
        public override uint GetSize()
        {
            // The size comes from the static VectorData.GetSize(), not from the values held in
            // this instance.
            return VectorData.GetSize();
        }

        /// <summary>
        /// Set the VectorData obejct
        /// </summary>
        /// <param name="component">Component Object</param>
        public override void SetData(IComponent component)
        {
            // The component type string picks the branch: "LINE" and "ARC" are read as
            // ShapeComponent, "FILL" as FillComponent, and every other type is cast to
            // ClosedShapeComponent, which throws InvalidCastException if the object is not one.
            if (component.ComponentType == "LINE" || component.ComponentType == "ARC")
            {
                ShapeComponent lineComponent = (ShapeComponent)component;
                vectorData.SetShapeType(lineComponent.ComponentType);
                vectorData.byLineType = SetLineStyle(lineComponent.LineStyle);
                vectorData.SetLineWidth(lineComponent.LinePen.Width);
                // Convert.ToInt16 throws OverflowException for coordinates outside the Int16
                // range.
                vectorData.nDisplayPointX = Convert.ToInt16(lineComponent.StartPoint.X);
                vectorData.nDisplayPointY = Convert.ToInt16(lineComponent.StartPoint.Y);
                // Width and height are stored one larger than the component's, so a width of 10 is
                // written as 11; GetData subtracts the 1 again.
                vectorData.nWidth = (Int16)(Convert.ToInt16(lineComponent.Width) + 1);
                vectorData.nHeight = (Int16)(Convert.ToInt16(lineComponent.Height) + 1);
                vectorData.byBlink = (Byte)((lineComponent.Blink) ? 1 : 0);
                // Colors are stored as palette bytes looked up in the configuration database, not
                // as RGB values.
                vectorData.byFgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(lineComponent.LinePen.Color);
                vectorData.byBgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(lineComponent.BackColor);

                vectorData.SetPattern(lineComponent.SpeclPattern);
                // The layer flag is 1 for the front layer and 0 for any other layer order.
                vectorData.layerFlg = (Byte)((lineComponent.LayerOrder == LayerOrderFrontBack.FRONT_LAYER) ? 1 : 0);
            }
            else if (component.ComponentType == "FILL")
            {
                // The fill branch sets only the shape type, paint point, colors and pattern; line
                // type, line width, size, blink and layer flag keep whatever vectorData already
                // held.
                FillComponent fillcomp = (FillComponent)component;
                vectorData.SetShapeType(fillcomp.ComponentType);
                vectorData.nDisplayPointX = Convert.ToInt16(fillcomp.selectedPaintPointX);
                vectorData.nDisplayPointY = Convert.ToInt16(fillcomp.selectedPaintPointY);
                vectorData.byFgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(fillcomp.FillForegroundColor);
                vectorData.byBgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(fillcomp.FillBackgroundColor);
                vectorData.SetPattern(fillcomp.SelectedFillPattern);
            }
            else
            {
                ClosedShapeComponent cShapeComponent = (ClosedShapeComponent)component;
                vectorData.SetShapeType(cShapeComponent.ComponentType);
                vectorData.byLineType = SetLineStyle(cShapeComponent.LineStyle);
                vectorData.SetLineWidth(cShapeComponent.LinePen.Width);
                vectorData.nDisplayPointX = Convert.ToInt16(cShapeComponent.StartPoint.X);
                vectorData.nDisplayPointY = Convert.ToInt16(cShapeComponent.StartPoint.Y);
                vectorData.nWidth = (Int16)(Convert.ToInt16(cShapeComponent.Width) + 1);
                vectorData.nHeight = (Int16)(Convert.ToInt16(cShapeComponent.Height) + 1);
                vectorData.byBlink = (Byte)((cShapeComponent.Blink) ? 1 : 0);
                vectorData.byFgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(cShapeComponent.LinePen.Color);
                vectorData.byBgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(cShapeComponent.BackColor);
                vectorData.SetPattern((ePattern)cShapeComponent.SpeclPattern);
                vectorData.layerFlg = (Byte)((cShapeComponent.LayerOrder == LayerOrderFrontBack.FRONT_LAYER) ? 1 : 0);
            }
        }

        /// <summary>
        /// Gets the ShapeData object
        /// </summary>
        /// <param name="screenCountManager">Screen Count Manager</param>
        /// <returns>ShapeData object</returns>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {      
            // Starts as null, but each of the three branches below assigns it, so the result is
            // never null.
            IComponent shapeComponent = null;
            // A ShapeComponent is chosen for shape type 2, or for type 6 when y is 2 or 5; type 7
            // gives a FillComponent, and any other value gives a ClosedShapeComponent.
            if (vectorData.byShapeType == 2 || (vectorData.byShapeType == 6 && (y == 2 || y == 5)))
            {
                ShapeComponent component = new ShapeComponent();
                component.ComponentType = vectorData.GetShapeType();
                component.LinePen.Width = (float)vectorData.byLineWidth;
                component.PenWidth = (float)vectorData.byLineWidth;
                Point startPoint = new Point((int)vectorData.nDisplayPointX, (int)vectorData.nDisplayPointY);
                component.StartPoint = startPoint;
                // Reverses the +1 added in SetData, so a stored 11 becomes 10.
                component.Width = vectorData.nWidth - 1;
                component.Height = vectorData.nHeight - 1;
                component.Blink = (vectorData.byBlink == 1) ? true : false;
                // The palette byte is converted back to a Color, and PenColor receives the same
                // color as an ARGB integer.
                component.LinePen.Color = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(vectorData.byFgColor);
                component.PenColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(vectorData.byFgColor).ToArgb();
                component.BackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(vectorData.byBgColor);
                component.SpeclPattern = vectorData.GetPatternType();
                component.LineStyle = GetLineStyle(vectorData.byLineType);
                // PenDashStyle keeps the raw line-type byte alongside the LineStyle enum.
                component.PenDashStyle = vectorData.byLineType;
                // Must follow the LineStyle assignment, because SetLineStyleToLinePen reads
                // LineStyle to configure the pen.
                SetLineStyleToLinePen(component);
                component.LayerOrder = (vectorData.layerFlg == 1) ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;
                shapeComponent = component;
            }
            else if (vectorData.byShapeType == 7)
            {
                FillComponent component = new FillComponent();
                component.ComponentType = vectorData.GetShapeType();
                // Only the paint point, colors and pattern are restored for a fill; the size, line
                // and layer bytes are ignored.
                component.SelectedPaintPoint = new Point((int)vectorData.nDisplayPointX, (int)vectorData.nDisplayPointY);
                component.FillForegroundColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(vectorData.byFgColor);
                component.FillBackgroundColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(vectorData.byBgColor);
                component.SelectedFillPattern = vectorData.GetPatternType();
                shapeComponent = component;
            }
            else
            {
                ClosedShapeComponent component = new ClosedShapeComponent();
                component.ComponentType = vectorData.GetShapeType();
                component.LineStyle = GetLineStyle(vectorData.byLineType);
                component.PenDashStyle = vectorData.byLineType;
                // Called before LinePen.Width is set; the order does not matter, because the
                // helper changes only the dash settings.
                SetLineStyleToLinePen(component);
                component.LinePen.Width = (float)vectorData.byLineWidth;
                component.PenWidth = (float)vectorData.byLineWidth;
                Point startPoint = new Point((int)vectorData.nDisplayPointX, (int)vectorData.nDisplayPointY);
                component.StartPoint = startPoint;
                component.Width = vectorData.nWidth - 1;
                component.Height = vectorData.nHeight - 1;
                component.Blink = (vectorData.byBlink == 1) ? true : false;
                // Point is a value type, so endPoint is a copy; for example, start (10, 20) with
                // width 30 and height 5 gives an end point of (40, 25).
                Point endPoint = startPoint;
                endPoint.X = endPoint.X + component.Width;
                endPoint.Y = endPoint.Y + component.Height;
                component.EndPoint = endPoint;
                component.LinePen.Color = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(vectorData.byFgColor);
                component.PenColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(vectorData.byFgColor).ToArgb();
                component.BackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(vectorData.byBgColor);
                component.SpeclPattern = (int)vectorData.GetPatternType();
                component.LayerOrder = (vectorData.layerFlg == 1) ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;
                shapeComponent = component;
            }

            return shapeComponent;
        }

        /// <summary>
        /// Sets LineStyle to W-NV Component Object.
        /// </summary>
        /// <param name="shape">Shape Component.</param>
        private static void SetLineStyleToLinePen(ShapeComponent shape)
        {
            // Solid and dotted map to built-in DashStyle values; the other four styles set a
            // custom DashPattern of dash and gap lengths, which GDI+ scales by pen width, and any
            // other style leaves the pen as it was.
            switch (shape.LineStyle)
            {
                case eLineStyle.E_SOLID:
                    shape.LinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case eLineStyle.E_DOTTED:
                    shape.LinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    break;
                case eLineStyle.Line:
                    shape.LinePen.DashPattern = new float[] { 8, 8, 8, 8 };
                    break;
                case eLineStyle.LineDot:
                    shape.LinePen.DashPattern = new float[] { 6, 2, 6, 2 };
                    break;
                case eLineStyle.E_LONGDASHDOT:
                    shape.LinePen.DashPattern = new float[] { 11, 2, 1, 2 };
                    break;
                case eLineStyle.E_LONGDASHDOTDOT:
                    shape.LinePen.DashPattern = new float[] { 8, 2, 1, 2, 1, 2 };
                    break;
            }
        }

        /// <summary>
        /// Returns null here; the method is virtual, so a derived serializer can supply a
        /// component.
        /// </summary>
        public virtual IComponent GetDataForNMF()
        {
            return null;
        }

        /// <summary>
        /// Clone that Member Data.
        /// </summary>
        /// <returns>Clone Object</returns>
        public Object Clone()
        {
            // MemberwiseClone makes a shallow copy, so reference-type fields are shared with the
            // clone rather than duplicated.
            return this.MemberwiseClone();
        }
    }
}
