/*
 * Holds the shared drawing state of the FBD editor: the Graphics and Form to draw on, the pens and
 * brushes for wires and text, the current editor mode and the tag-name and comment visibility
 * flags. Views reach one instance through the lazily created Settings property and receive it in
 * their Draw calls. GetDrawingPen and GetBrushes pick a color from the block type and the editor
 * mode: analog inputs always get the normal pen, Edit mode gives the normal pen, and Simulation or
 * Monitor mode switch between the simulation and execution-on pens by the block's bit state.
 * UpateAllProperties copies the user's FBD preferences into the brushes, background color and
 * flags. LineWidth and AnalogLineWidth read the stored Graphics, so SetGraphics must run before
 * any pen is built.
 */
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.Enums;

namespace FBDScreenManager
{
    public class FBDGraphicsSettings
    {
        /// <summary>
        /// Set through SetGraphics or the Graphics property; LineWidth, AnalogLineWidth and
        /// therefore GetDrawingPen dereference it, so a null value makes them throw.
        /// </summary>
        private Graphics graphics;
        /// <summary>
        /// These three pens are handed out directly by GetDrawingPen, not as copies; a caller that
        /// changes one changes it for every later draw until the pen is replaced through its
        /// property.
        /// </summary>
        private Pen normalPen;
        private Pen simulationPen;
        private Pen executionOnPen;
        private Font font;
        /// <summary>
        /// Starts as the enum's zero value; change it through SetEditMode to notify
        /// OnEditModeChange listeners, because the EditMode setter raises no event.
        /// </summary>
        private EnumEditorMode editMode;
        /// <summary>
        /// Text brushes start black and are replaced by UpateAllProperties with colors from the FBD
        /// preferences.
        /// </summary>
        private SolidBrush deviceAddressBrush = new SolidBrush(Color.Black);
        private SolidBrush normalTextColorBrush = new SolidBrush(Color.Black);
        private SolidBrush blockCommentBrush = new SolidBrush(Color.Black);
        private bool showFBDTagName = true;

        private bool showComment = true;
        /// <summary>
        /// A separate new Form until SetGraphics supplies the drawing form; UpateAllProperties
        /// writes the editor background color onto whichever form is held.
        /// </summary>
        private Form graphicsForm = new Form();
        private static FBDGraphicsSettings settings;

        /// <summary>
        /// Base wire widths before the DPI ratio in LineWidth and AnalogLineWidth is applied, so
        /// analog wires come out twice as thick as digital ones.
        /// </summary>
        private const int digitalLineWidth = 1;
        private const int analogLineWidth = 2;

        /// <summary>
        /// Raised only by SetEditMode, with null event arguments.
        /// </summary>
        public event EventHandler OnEditModeChange;

        /// <summary>
        /// The normal pen starts 1.5 wide and the other two at the Pen default width, but
        /// GetDrawingPen overwrites the width of whichever pen it returns.
        /// </summary>
        public FBDGraphicsSettings()
        {
            normalPen = new Pen(Brushes.Black, 1.5f);
            simulationPen = new Pen(Brushes.Blue);
            executionOnPen = new Pen(Brushes.Red);
            font = SystemFonts.DefaultFont;
        }

        /// <summary>
        /// This Property Sets the styling for movented object
        /// </summary>
        public Pen NormalPen
        {
            get { return normalPen; }
            set { normalPen = value; }
        }

        /// <summary>
        /// Builds a new Verdana 8 font on each read instead of returning the font field, so
        /// disposing one returned font does not affect later reads.
        /// </summary>
        public Font FBDFont
        {
            get
            {
                return new System.Drawing.Font("Verdana", 8, System.Drawing.FontStyle.Regular);
            }
        }

        public Graphics Graphics
        {
            get { return graphics; }
            set { graphics = value; }
        }

        public Pen ExecutionOnPen
        {
            get { return executionOnPen; }
            set { executionOnPen = value; }
        }

        /// <summary>
        /// This Property Sets the styling for simulation object
        /// </summary>
        public Pen SimulationPen
        {
            get { return simulationPen; }
            set { simulationPen = value; }
        }

        public SolidBrush DeviceAddressBrush
        {
            get { return deviceAddressBrush; }
            set { deviceAddressBrush = value; }
        }
        /// <summary>
        /// Normal Text Color Brush
        /// </summary>
        public SolidBrush NormalTextColorBrush
        {
            get { return normalTextColorBrush; }
            set { normalTextColorBrush = value; }
        }
        /// <summary>
        /// Block Comment Brush
        /// </summary>
        public SolidBrush BlockCommentBrush
        {
            get { return blockCommentBrush; }
            set { blockCommentBrush = value; }
        }

        /// <summary>
        /// Creates the shared instance on first read and returns that same instance afterwards; the
        /// constructor stays public, so separately made instances do not share its state.
        /// </summary>
        public static FBDGraphicsSettings Settings
        {
            get
            {
                if (settings == null)
                {
                    settings = new FBDGraphicsSettings();
                }
                return settings;
            }
        }

        public EnumEditorMode EditMode
        {
            get { return editMode; }
            set { editMode = value; }
        }

        /// <summary>
        /// Gets or sets if FBD Tag name should be shown or not
        /// </summary>
        public bool ShowFBDTagName
        {
            get { return showFBDTagName; }
            set { showFBDTagName = value; }
        }

        /// <summary>
        /// Gets or sets if comments should be shown or not
        /// </summary>
        public bool ShowComment
        {
            get { return showComment; }
            set { showComment = value; }
        }

        public Form GraphicsForm
        {
            get { return graphicsForm; }
            set { graphicsForm = value; }
        }

        /// <summary>
        /// Gets the line thickness of the functionblock termial wire
        /// </summary>
        public float LineWidth
        {
            // Scales the base width by the horizontal-to-vertical DPI ratio; at 96 by 96 DPI this
            // gives 1, at 144 by 96 it gives 1.5.
            get { return digitalLineWidth * graphics.DpiX / graphics.DpiY; }
        }

        public float AnalogLineWidth
        {
            get
            {
                // Same ratio on the analog base of 2, e.g. 2 at equal DPI and 3 at 144 by 96.
                return analogLineWidth * graphics.DpiX / graphics.DpiY;
            }
        }

        /// <summary>
        /// Call before drawing: stores the Graphics used for DPI-based widths and the form whose
        /// background UpateAllProperties colors.
        /// </summary>
        public void SetGraphics(Form drawingForm, Graphics graphics)
        {
            Graphics = graphics;
            GraphicsForm = drawingForm;
        }

        /// <summary>
        /// Returns a new StringFormat on each call that centers text on both axes and keeps it on
        /// one line.
        /// </summary>
        public StringFormat GetStringFormat()
        {
            return new StringFormat()
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Center,
                FormatFlags = StringFormatFlags.NoWrap
            };
        }

        public void SetEditMode(EnumEditorMode mode)
        {
            editMode = mode;

            // The null check skips raising the event when nobody has subscribed.
            if (null != OnEditModeChange)
            {
                OnEditModeChange(this, null);
            }
        }
        /// <summary>
        /// This Method returns the drawing pen according to the block type and the editor mode
        /// </summary>
        public Pen GetDrawingPen(FBCommonInterfaces.IFunctionBlock functionBlock)
        {
            // Fallback pen, kept only when no branch below matches, for example a mode other than
            // Edit, Simulation or Monitor for a non-analog block.
            Pen penColor = new Pen(Brushes.Black);
            // Analog input blocks always use the normal pen, whatever the editor mode.
            if (functionBlock.FunctionBlockType == FBType.ANALOGINPUT)
            {
                penColor = normalPen;
            }
            else if (functionBlock.FunctionBlockType == FBType.SOCKET || functionBlock.FunctionBlockType == FBType.PLUG)
            {
                // Plugs and sockets take their color from their source block: an analog source
                // keeps the normal pen, otherwise the same mode rules as ordinary blocks apply.
                // The cast throws if a SOCKET or PLUG block is not a PlugSocketEntity.
                if (((PlugSocketEntity)functionBlock).SourceFB.FunctionBlockType == FBType.ANALOGINPUT)
                {
                    penColor = normalPen;
                }
                else if (editMode == EnumEditorMode.Edit)
                {
                    penColor = normalPen;
                }
                else if (editMode == EnumEditorMode.Simulation || editMode == EnumEditorMode.Monitor)
                {
                    // In Simulation and Monitor modes the block's bit picks the pen: on gives the
                    // execution pen, off the simulation pen.
                    if (functionBlock.IsFunctionBlockBitOn)
                    {
                        penColor = executionOnPen;
                    }
                    else
                    {
                        penColor = simulationPen;
                    }
                }
            }
            else
            {
                if (editMode == EnumEditorMode.Edit)
                {
                    penColor = normalPen;
                }
                else if (editMode == EnumEditorMode.Simulation || editMode == EnumEditorMode.Monitor)
                {
                    if (functionBlock.IsFunctionBlockBitOn)
                    {
                        penColor = executionOnPen;
                    }
                    else
                    {
                        penColor = simulationPen;
                    }
                }
            }
            // These settings land on the chosen shared pen itself, so they stay on it after this
            // call returns.
            penColor.DashStyle = DashStyle.Solid;
            penColor.StartCap = LineCap.Round;
            penColor.EndCap = LineCap.Round;
            // Only ANALOGINPUT blocks get the wider analog width; a plug or socket with an analog
            // source still gets the digital width.
            penColor.Width = functionBlock.FunctionBlockType == FBType.ANALOGINPUT ? AnalogLineWidth : LineWidth;
            return penColor;
        }

        public Pen GetDrawingPen(FBCommonInterfaces.IWire wire)
        {
            // A wire takes its pen from the block that owns its source connector, so the whole
            // wire matches the driving block.
            return GetDrawingPen(wire.SourceConnector.FunctionBlock);
        }

        /// <summary>
        /// Same decision tree as GetDrawingPen, applied to the connector's block, returning the
        /// Brush of the chosen pen; Brushes.Black is returned when no branch matches.
        /// </summary>
        public Brush GetBrushes(FBCommonInterfaces.IFBConnector connector)
        {
            Brush brush = Brushes.Black;
            if (connector.FunctionBlock.FunctionBlockType == FBType.ANALOGINPUT)
            {
                brush = normalPen.Brush;
            }
            else if (connector.FunctionBlock.FunctionBlockType == FBType.SOCKET || connector.FunctionBlock.FunctionBlockType == FBType.PLUG)
            {
                if (((PlugSocketEntity)connector.FunctionBlock).SourceFB.FunctionBlockType == FBType.ANALOGINPUT)
                {
                    brush = normalPen.Brush;
                }
                else if (editMode == EnumEditorMode.Edit)
                {
                    brush = normalPen.Brush;
                }
                else if (editMode == EnumEditorMode.Simulation || editMode == EnumEditorMode.Monitor)
                {
                    if (connector.FunctionBlock.IsFunctionBlockBitOn)
                    {
                        brush = brush = executionOnPen.Brush;
                    }
                    else
                    {
                        brush = simulationPen.Brush;
                    }
                }
            }
            else
            {
                if (editMode == EnumEditorMode.Edit)
                {
                    brush = normalPen.Brush;
                }
                else if (editMode == EnumEditorMode.Simulation || editMode == EnumEditorMode.Monitor)
                {
                    if (connector.FunctionBlock.IsFunctionBlockBitOn)
                    {
                        brush = brush = executionOnPen.Brush;
                    }
                    else
                    {
                        brush = simulationPen.Brush;
                    }
                }
            }

            return brush;
        }

        public Brush GetBrushes(FBCommonInterfaces.IWire wire)
        {
            // As with the pen, a wire's brush comes from its source connector.
            return GetBrushes(wire.SourceConnector);
        }

        /// <summary>
        /// Re-reads the FBD preferences so later draws use the new text colors, background and
        /// visibility flags.
        /// </summary>
        public void UpateAllProperties()
        {
            DeviceAddressBrush = new SolidBrush(WindLDROptionsData.FbdPreferences.DeviceAddressColor);
            BlockCommentBrush = new SolidBrush(WindLDROptionsData.FbdPreferences.CommentColor);
            NormalTextColorBrush = new SolidBrush(WindLDROptionsData.FbdPreferences.TextColor);
            // The background only shows in the editor if graphicsForm was set to that form through
            // SetGraphics.
            graphicsForm.BackColor = WindLDROptionsData.FbdPreferences.EditorBackGroundColor;
            showFBDTagName = WindLDROptionsData.FbdPreferences.ShowFBDTagName;
            showComment = WindLDROptionsData.FbdPreferences.ShowComment;
        }
    }


}
