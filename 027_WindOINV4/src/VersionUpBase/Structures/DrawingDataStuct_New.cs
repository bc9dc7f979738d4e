/*
 * Fixed field layouts for drawing primitives: arcs, ellipses, straight lines, filled arcs,
 * rectangles and fill points, all built from bytes and 16-bit signed integers. Arc, Ellipse and
 * Pie share one 20-byte shape: a type byte, a spare byte, a spare 16-bit word, a centre, two axes
 * and four more 16-bit words. They differ only in the Type value their constructors write, and in
 * Ellipse leaving the last four words spare. Each struct's bool constructor ignores its argument
 * and exists only to set defaults, since default(T) would leave every field, Type included, at
 * zero.
 */
namespace WindOINV4.VersionUpBase.Structures
{
    using System;

    //---円弧構造体
    public struct Arc
    {
        //Comment:背景上編３０．２５
        public byte Type;         //１
        public byte Dummy1;      //２
        public Int16 Dummy2;
        public Int16 CenterPointX;    //４
        public Int16 CenterPointY;    //６
        public Int16 MajorAxis;       //８
        public Int16 MinorAxis;       //１０
        public Int16 Point1X;         //１２
        public Int16 Point1Y;         //１４
        public Int16 Point2X;         //１６
        public Int16 Point2Y;         //１８
        /// <summary>
        /// Type is 2 here, against 1 in Ellipse and 3 in Pie. Centre and both axes start at 1
        /// rather than 0, and the two end points start at the origin.
        /// </summary>
        public Arc(bool dummy)
        {
            this.Type = 2;
            this.Dummy1 = 0;
            this.Dummy2 = 0;
            this.CenterPointX = 1;
            this.CenterPointY = 1;
            this.MajorAxis = 1;
            this.MinorAxis = 1;
            this.Point1X = 0;
            this.Point1Y = 0;
            this.Point2X = 0;
            this.Point2Y = 0;
        }
    }

    //---楕円
    public struct Ellipse
    {
        //Comment:背景上編３０．２２
        public byte Type;        //１
        public byte Dummy1;      //２
        public Int16 Dummy2;
        public Int16 CenterPointX;    //４
        public Int16 CenterPointY;    //６
        public Int16 MajorAxis;       //８
        public Int16 MinorAxis;       //１０
        public Int16 Dummy3;
        public Int16 Dummy4;
        public Int16 Dummy5;
        public Int16 Dummy6;

        /// <summary>
        /// Type is 1. The four trailing words Dummy3 to Dummy6 stay zero, which keeps the struct at
        /// the same 20 bytes as Arc and Pie, where those words hold the two end points.
        /// </summary>
        public Ellipse(bool dummy)
        {
            this.Type = 1;
            this.Dummy1 = 0;
            this.Dummy2 = 0;
            this.CenterPointX = 1;
            this.CenterPointY = 1;
            this.MajorAxis = 1;
            this.MinorAxis = 1;
            this.Dummy3 = 0;
            this.Dummy4 = 0;
            this.Dummy5 = 0;
            this.Dummy6 = 0;
        }
    }

    //---線（直線）
    public struct Line
    {
        //Comment:背景上編３０．２２
        public Int16 Point1X;
        public Int16 Point1Y;
        public Int16 Point2X;
        public Int16 Point2Y;
        /// <summary>
        /// Line has no type byte or padding, just two 16-bit points making 8 bytes, both starting
        /// at the origin.
        /// </summary>
        public Line(bool dummy)
        {
            this.Point1X = 0;
            this.Point1Y = 0;
            this.Point2X = 0;
            this.Point2Y = 0;
        }
    }

    //---円弧(塗りつぶし)
    public struct Pie
    {
        //Comment:背景上編３０．２５
        public byte Type;        //１
        public byte Dummy1;      //２
        public Int16 Dummy2;
        public Int16 CenterPointX;    //４
        public Int16 CenterPointY;    //６
        public Int16 MajorAxis;       //８
        public Int16 MinorAxis;       //１０
        public Int16 Point1X;         //１２
        public Int16 Point1Y;         //１４
        public Int16 Point2X;         //１６
        public Int16 Point2Y;         //１８

        /// <summary>
        /// Same fields and defaults as Arc, differing only in Type being 3.
        /// </summary>
        public Pie(bool dummy)
        {
            this.Type = 3;
            this.Dummy1 = 0;
            this.Dummy2 = 0;
            this.CenterPointX = 1;
            this.CenterPointY = 1;
            this.MajorAxis = 1;
            this.MinorAxis = 1;
            this.Point1X = 0;
            this.Point1Y = 0;
            this.Point2X = 0;
            this.Point2Y = 0;
        }
    }

    //---矩形
    public struct RectangleStruct
    {
        //Comment:背景上編３０．２２
        public byte RoundRectType;   //１
        public byte Dummy;           //２
        public Int16 RoundRectRadius;
        public Int16 Point1X;        //４
        public Int16 Point1Y;        //６
        public Int16 Point2X;        //８
        public Int16 Point2Y;        //１０

        /// <summary>
        /// Sizes add up to 12 bytes: the round-rect type byte and a spare byte, a 16-bit radius,
        /// then two corner points. Everything defaults to 0.
        /// </summary>
        public RectangleStruct(bool dummy)
        {
            this.RoundRectType = 0;
            this.Dummy = 0;
            this.RoundRectRadius = 0;
            this.Point1X = 0;
            this.Point1Y = 0;
            this.Point2X = 0;
            this.Point2Y = 0;
        }
    }

    //---塗りつぶし（指定座標）
    public struct Fill
    {
        //上編３０．９
        public Int16 PointX;         //４
        public Int16 PointY;         //６

        /// <summary>
        /// Only a 4-byte point, defaulting to the origin.
        /// </summary>
        public Fill(bool dummy)
        {
            this.PointX = 0;
            this.PointY = 0;
        }
    }
}
