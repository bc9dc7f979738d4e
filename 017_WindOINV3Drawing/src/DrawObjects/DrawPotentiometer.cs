using System.Drawing;

using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using System.Drawing.Drawing2D;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawPotentiometer : DrawCompositShapeComponent
    {
        private PartObjectComponent PotentiometerComponent;
        /// <summary>
        /// Thickness in pixels of the slider across its travel direction.
        /// </summary>
        private int HeightWidthForDrawingSlider = 8;

        public DrawPotentiometer(Point from, Point to, DrawingPanel site, string ComponentTypeName) : base(from, to, site, ComponentTypeName)
        {

        }

        /// <summary>
        /// This function is used to paint over the drawing
        /// </summary>
        /// <param name="dc">device context in which to draw</param>
        public override void Paint(System.Drawing.Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            PotentiometerComponent = (PartObjectComponent)datacomponent;
            PotentiometerCDC PotentiometerCDC = (PotentiometerCDC)PotentiometerComponent.partDataCDC;

            base.Paint(graphics, PotentiometerCDC);
            DrawSliderForPotentiometer(graphics, PotentiometerCDC);
            base.ShowInfo(graphics, PotentiometerCDC, PotentiometerCDC.DestinationDeviceString, true, true, true);
        }

        private void DrawSliderForPotentiometer(Graphics graphics, PotentiometerCDC PotentiometerCDC)
        {
            // Set the current part name to potentiometer so the lookup below searches
            // potentiometer representations.
            RepresentationManager.Default.SetPartCurrentName(eEntityType.E_POTENTIOMETER);
            int Left, Top, Right, Bottom;

            Left = Top = Right = Bottom = 0;
            // Without a representation the bounds stay zero and no slider is drawn.
            RepManager.RepresentationClasses.Representation representations = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(RepresentationManager.Default.GetPartCurrentName(), (int)PotentiometerCDC.OFFImageID);
            if (representations != null)
                representations.GetBoundingRect(out Left, out Top, out Right, out Bottom);

            Size representationSize = new Size(Right - Left, Bottom - Top);
            // Scale from representation units to the selection size. Example: a 40-wide
            // representation in an 80-wide selection gives a factor of 2.
            float xFactor = (float)this.SelectionRect.Width / representationSize.Width;
            float yFactor = (float)this.SelectionRect.Height / representationSize.Height;

            if (representations != null)
            {
                RMBox box = representations.ActualBox;
                box.ManipulateCoordinates(xFactor, yFactor);
                // The scaled box is offset by the part's start point and then multiplied by the
                // zoom factor.
                box.LeftTop = new Point((int)((box.LeftTop.X + PotentiometerCDC.ptStart.X) * objRACCDC.ZoomFactor), (int)((box.LeftTop.Y + PotentiometerCDC.ptStart.Y) * objRACCDC.ZoomFactor));
                box.RightBottom = new Point((int)((box.RightBottom.X + PotentiometerCDC.ptStart.X) * objRACCDC.ZoomFactor), (int)((box.RightBottom.Y + PotentiometerCDC.ptStart.Y) * objRACCDC.ZoomFactor));
                int width = box.RightBottom.X - box.LeftTop.X;
                int height = box.RightBottom.Y - box.LeftTop.Y;
                Rectangle SliderRectangle = new Rectangle();
                // A vertical slider takes the full box height; a horizontal one takes the full box
                // width. Any other type leaves an empty rectangle.
                if (PotentiometerCDC.VolumeType == eVolumeType.E_VT_VERTICAL)
                {
                    SliderRectangle = new Rectangle(box.LeftTop.X + 1, box.LeftTop.Y + 1, HeightWidthForDrawingSlider, height - 1);
                }
                else if (PotentiometerCDC.VolumeType == eVolumeType.E_VT_HORIZONTAL)
                {
                    SliderRectangle = new Rectangle(box.LeftTop.X + 1, box.LeftTop.Y + 1, width - 1, HeightWidthForDrawingSlider);
                }
                using (Brush sliderBrush = new SolidBrush(PotentiometerCDC.SliderColor))
                {
                    //Fill Colored rectangle for showing Slider
                    graphics.FillRectangle(sliderBrush, SliderRectangle);
                }

                //DDrawing Line For 3D Visual Effect
                using (System.Drawing.Pen TopRightpen = new System.Drawing.Pen(System.Drawing.Color.White))
                {
                    graphics.DrawLine(TopRightpen, SliderRectangle.X + 1, SliderRectangle.Y + 1, SliderRectangle.Right - 1, SliderRectangle.Y + 1);
                    graphics.DrawLine(TopRightpen, SliderRectangle.X + 1, SliderRectangle.Y + 1, SliderRectangle.X + 1, SliderRectangle.Bottom - 1);

                } 
                
                // Dark lines at the bottom and right side for the 3D visual effect
                using (System.Drawing.Pen BottomLeftpen = new System.Drawing.Pen(System.Drawing.Color.Black))
                {
                    graphics.DrawLine(BottomLeftpen, SliderRectangle.X + 1, SliderRectangle.Bottom - 1, SliderRectangle.Right - 1, SliderRectangle.Bottom - 1);
                    graphics.DrawLine(BottomLeftpen, SliderRectangle.Right - 1, SliderRectangle.Y + 1, SliderRectangle.Right - 1, SliderRectangle.Bottom - 1);
                }

                using (System.Drawing.Pen color_BorderOfPotentiometer = new System.Drawing.Pen(System.Drawing.Color.Black))
                {
                    graphics.DrawRectangle(color_BorderOfPotentiometer, SliderRectangle);
                }
                // Reset the box coordinates, since ManipulateCoordinates and the assignments above
                // changed the shared representation box.
                box.ResetIdsCoordinates();
            }
        }


        /// <summary>
        /// This function is used to process resizing
        /// </summary>
        /// <param name="endpt">point to resize to</param>
        /// <param name="refpoint">reference point</param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // A resize is held at no less than 20x20 pixels.
            Size minSize = new Size(20, 20);
            this.ResizeRectangle(endpt, refpoint, minSize);
        }

        /// <summary>
        /// This function is used to resize the entity
        /// </summary>
        /// <param name="endPoint">endpoint</param>
        public override void ResizeEntity(Point endPoint)
        {
            base.ResizeEntity(endPoint);
        }

        /// <summary>
        /// This function is oververided for Potentiometer,if it gets out of bounds then it is dropped off..
        /// </summary>
        /// <param name="endPoint">point to shift to</param>
        public override void ProcessShift(Point p)
        {
            base.ProcessShift(p);
        }

        /// <summary>
        /// This function is used to process  shifting.
        /// </summary>
        /// <param name="p">point to shift</param>
        /// <param name="compHelper">composite component helper</param>
        public override void Shift(Point p)
        {
            base.Shift(p);
        }

        /// <summary>
        /// This function is used to move the device.
        /// </summary>
        /// <param name="p">point to move to</param>
        /// <param name="compHelper">composite component helper</param>
        public override void Move(Point p)
        {
            base.Move(p);
        }

        /// <summary>
        /// This function is used to update position of reshape connection point
        /// </summary>
        public override void UpdateReshapeConnectionPoint()
        {
            // One numbered reshape point per freehand vertex, named "0", "1" and so on in order.
            reshapeConnectionPoints.Clear();
            int index = 0;
            foreach (System.Drawing.Point p in arrayForFreeHandshape)
            {
                ConnectionPoint point = new ConnectionPoint(p, this.DrawingSite);
                point.Name = (index++).ToString();
                ReshapeConnPoints.Add(point);
            }
        }
    }
}
