namespace WindOINV3.Drawing.DrawObjects
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;


    using WindOINV3.Common;
    using WindOINV3.CDC;
    using WindOINV3.Data;
    using WindOINV3.Data.DataObjects;
    using WindOINV3.Global;

    /// <summary>
    /// Draws the command marker of a multi-function button as a fixed 20 by 20 ghost shape, and
    /// only while the RAC settings turn command drawing on.
    /// </summary>
    internal class DrawMultiCommand : DrawPartObject
    {
        private PartObjectComponent multiFunctionCommand;

        /// <summary>
        /// This function is the constructor for multifunction sheet
        /// </summary>
        /// <param name="from"></param>
        /// <param name="site"></param>
        public DrawMultiCommand(Point from, DrawingPanel site, string ComponentTypeName)
            : base(from, new Point(from.X + 20, from.Y + 20), site, ComponentTypeName)
        {
        }

        /// <summary>
        /// There is no null check on raccdc here, unlike the lamp and button; painting needs
        /// DrawingSite.DrawObject.raccdc to be set.
        /// </summary>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            objRACCDC = DrawingSite.DrawObject.raccdc;
            if (objRACCDC.DrawCommandObject)
            {
                multiFunctionCommand = (PartObjectComponent)datacomponent;
                MultiFunctionButtonCDC multiCommandCDC = (MultiFunctionButtonCDC)(multiFunctionCommand.partDataCDC);

                {
                    // Page scale is set to the canvas zoom, so every coordinate below is in
                    // unzoomed pixels.
                    graphics.PageUnit = GraphicsUnit.Pixel;
                    graphics.PageScale = (float)DrawingSite.ScaleZoom;
                    graphics.SmoothingMode = SmoothingMode.None;

                    // Need to set current font of drawing page to current font of drawing canvas.
                    DefaultFont = DrawingSite.font;

                    // The CDC is given the current on-screen corners so the stored data follows
                    // the marker after it is moved.
                    multiCommandCDC.ptStart = this.StartCoordinate;
                    multiCommandCDC.ptEnd = this.EndCoordinate;

                    DrawGhostShape(graphics);

                    // Logic to show the selected line command and port number in the screen
                    // A multibutton will always have one command type in the list of command types
                    if (multiCommandCDC.LstCommandType.Count > 0)
                    {
                        PartDataCDC partDataCDC = multiCommandCDC.LstCommandType[0];
                        string devicestring = GetDeviceString(partDataCDC);
                        if (string.IsNullOrEmpty(devicestring))
                        {
                            // The trailing ShowInfo flags are the same on every path, so the
                            // marker label looks the same with or without a device.
                            ShowInfo(graphics, multiCommandCDC, string.Empty, true, true, false);
                        }
                        else
                        {
                            ShowInfo(graphics, multiCommandCDC, devicestring, true, true, false);
                        }
                    }
                    else
                    {
                        ShowInfo(graphics, multiCommandCDC, string.Empty, true, true, false);
                    }
                }
            }
        }
    }
}
