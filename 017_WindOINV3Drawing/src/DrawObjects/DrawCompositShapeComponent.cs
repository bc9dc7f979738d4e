/*
 * Defines a composite-shape drawing object that builds on DrawPartObject and keeps a list of child
 * drawing components. Its paint, move, shift and resize overrides simply forward to the base.
 * GetMaxLineBitMapList trims a list of bitmap rows to the rows that fit a given height.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Common;
using IComponent = WindOINV3.Common.IComponent;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.FontManager;
using WindOINV3.Common.MultiOIType;
using WindOINV3.TriggerConditionManager;

using DevComponents.DotNetBar;


namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawCompositShapeComponent : DrawPartObject
    {
        /// <summary>
        /// Field for the composite data component; nothing in this class assigns it.
        /// </summary>
        protected CompositShapeComponent compositShapeComp;
        private List<IDrawComponent> drawComponentList = new List<IDrawComponent>();
        public List<IDrawComponent> DrawComponentList
        {
            get { return drawComponentList; }
            set { drawComponentList = value; }
        }

        public DrawCompositShapeComponent()
            : base()
        { }

        public DrawCompositShapeComponent(Point from, Point to, DrawingPanel site, string componentTypeName)
            : base(from, to, site, componentTypeName)
        {

        }

        public override void Paint(Graphics graphics, PartLabelCDC tempPrtCDC)
        {
            base.Paint(graphics, tempPrtCDC);
        }

        public override void ProcessShift(Point p)
        {
            base.ProcessShift(p);
        }

        public override void Shift(Point p)
        {
            base.Shift(p);
        }

        public override void Move(Point p)
        {
            base.Move(p);
        }

        /// <summary>
        /// ProcessResize
        /// </summary>
        /// <param name="endpt"></param>
        /// <param name="refpoint"></param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            base.ProcessResize(endpt, refpoint);
        }

        /// <summary>
        /// ReSizeEntity
        /// </summary>
        /// <param name="endPoint"></param>
        public override void ResizeEntity(Point endPoint)
        {
            base.ResizeEntity(endPoint);
        }

        public override void SetComponent(IComponent component)
        {
            base.SetComponent(component);
        }


        /// <summary>
        /// Each row's height is the height of its tallest bitmap, and rows are kept in order until
        /// the next one would push the total over actuallyHeight. The first row is always kept.
        /// Line spacing is added after each kept row only for outline fonts. Example: rows of 10,
        /// 12 and 8, limit 25 and spacing 2 give totals 12 and 26, so the third row breaks off and
        /// two rows remain. An empty row makes Max throw InvalidOperationException.
        /// </summary>
        public void GetMaxLineBitMapList(ref List<List<Bitmap>> bitmapList, short actuallyHeight, bool isOutLineFont, int lineSpacing)
        {
            int totalHeight = 0, maxHeight = 0;
            List<List<Bitmap>> finalList = new List<List<Bitmap>>();

            foreach (List<Bitmap> subBmpList in bitmapList)
            {
                maxHeight = subBmpList.Max(bmp => bmp.Height);
                if (totalHeight != 0 && totalHeight + maxHeight > actuallyHeight)
                    break;

                totalHeight += maxHeight;
                if (isOutLineFont)
                    totalHeight += lineSpacing;

                finalList.Add(subBmpList);
            }

            // The caller's list is replaced through the ref parameter, not modified in place.
            bitmapList = finalList;
        }
    }
}
