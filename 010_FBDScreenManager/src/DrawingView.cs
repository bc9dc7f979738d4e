using System;
using System.Drawing;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDScreenManager
{
    /// <summary>
    /// Represents the base class for all the drawings of the program. This class
    /// provides helper methods to allow the drawing to be tested for hit test and
    /// selects before being drawn on the display screen. It also draws itself onto the
    /// screen. This abstract framework allows a very flexible design to develop multiple
    /// types of drawings. The program can treat all the drawings uniformly.
    /// At the same time implement each type in a customized way. This class represents
    /// the views that can be drawn on a surface(construction surface).
    /// </summary>


    public abstract class DrawingView : IFBEntityView
    {
        #region Constructors
        /// <summary>
        /// Creates a new instance of the drawing view.
        /// </summary>
        public DrawingView()
        {
        }

        /// <summary>
        /// The entity may be set here or later through DrawEntity. Hit testing needs it to be set
        /// first.
        /// </summary>
        public DrawingView(IFBEntity funBlock)
        {
            entity = funBlock;
        }
        #endregion

        #region Protected Members

        /// <summary>
        /// Target block which of entity view.
        /// </summary>
        private IFBEntity entity;

        
        
        /// <summary>
        /// This is kept for derived views and exposed through IsAnyConnectorHovered. Nothing in
        /// this class clears it.
        /// </summary>
        protected bool isAnyConnectorHovered = false;


        protected bool isWireEndRectConnectorHovered = false;
        /// <summary>
        /// This is only meaningful while isWireEndRectConnectorHovered is true. An empty rectangle
        /// is the starting value.
        /// </summary>
        protected Rectangle hoveredRectEndWireConnector = new Rectangle();



        #endregion Protected Members
        #region Methods

        /// <summary>
        /// This flips the current state, so two calls in a row leave the selection unchanged.
        /// </summary>
        public void ToggleSelection()
        {
            this.IsSelected = !(this.IsSelected);
        }

        /// <summary>
        /// IsHit based on the x and y values passed.
        /// </summary>
        public virtual bool IsHit(Int32 xValue, Int32 yValue)
        {
            // The entity must be a function block. Views that draw wires or connectors have to
            // override this, or the cast yields null and the property access throws.
            return IsInRectangle((this.entity as IFunctionBlock).BlockRectangle, xValue, yValue);
        }

        public virtual void Draw(FBDGraphicsSettings gs, System.Drawing.Rectangle clientRectangle,
                                        System.Drawing.Point currentPosition)
        {
            // no need to implement here.
        }

        // Draws the view on the specified graphics device. 
        public virtual void Draw(FBDGraphicsSettings gs)
        {
            // no need to implement here.
        }

        public virtual void DrawFunctionBlockSpecificIformationData(FBDGraphicsSettings gs)
        {
            // no need to implement here.
        }

        public virtual void DrawToolTip(FBDGraphicsSettings gs, Point currentPosition, Boolean isConnectorTooltip)
        {
            // no need to implement here.
        }

        public virtual void IsMousePointOnEndBlueRectangle(Point currentPosition)
        {
            // no need to implement here.
        }

        /// <summary>
        /// This has the same function block requirement as the integer overload and gives the same
        /// result for the same coordinates.
        /// </summary>
        public virtual bool IsHit(Point point)
        {
            return IsInRectangle((this.entity as IFunctionBlock).BlockRectangle, point.X, point.Y);
        }

        #endregion Methods
        private bool IsInRectangle(Rectangle rectangle, Int32 x, Int32 y)
        {
            const int xBuf = 1;
            const int yBuf = 1;
            // For the listed block kinds the area grows one pixel left and up, while its height
            // drops by 29. A block at (10, 20) sized 50 x 80 becomes (9, 19) sized 51 x 51.
            Rectangle modifiedRectangle = new Rectangle
                (rectangle.X - xBuf, rectangle.Y - yBuf, rectangle.Width + xBuf, rectangle.Height - 29);

            // This is a 1 x 1 rectangle at the mouse point, so IntersectsWith acts as a point test
            // against the modified area.
            Rectangle mousePointer = new Rectangle(x, y, xBuf, yBuf);

            // This needs DrawEntity to be a function block. For any other entity AsFunctionBlock
            // is null and this line throws.
            FBType functionBlockType = AsFunctionBlock.FunctionBlockType;

            // Only these kinds use the modified area. Every other kind is tested against the
            // unchanged block rectangle.
            if ((functionBlockType == FBType.DYNAMIC_AND) ||
                (functionBlockType == FBType.DYNAMIC_OR) ||
                (functionBlockType == FBType.Decoder) ||
                (functionBlockType == FBType.OperandBlock) ||
                (functionBlockType == FBType.OperandBlockBit) ||
                (functionBlockType == FBType.FastOperandBlock))
            {
                return modifiedRectangle.IntersectsWith(mousePointer);
            }
            else
            {
                // Contains includes the left and top edges but excludes the right and bottom ones.
                return (rectangle.Contains(x, y));
            }
        }

        /// <summary>
        /// Selection status of the drawing.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        #region IFBD2_SD_FBDView Members

        public virtual void DrawConnector(System.Drawing.Graphics graphicsObject, Brush brush, Point connectionPoint, bool isConnected)
        {
            //no need to implement here
        }

        #endregion


        /// <summary>
        /// An empty rectangle means this view has no hover area.
        /// </summary>
        public virtual Rectangle GetHoverRectangle()
        {
            //no need to implement here
            return new Rectangle();
        }

        /// <summary>
        /// Null means no connector is hovered. Callers must check for it.
        /// </summary>
        public virtual FBCommonInterfaces.IFBConnector GetHoveredConnector()
        {
            //no need to implement here
            return null;
        }

        #region Properties

        public virtual void ToggleSimulationState()
        {
        }

        public bool IsFunctionBlock
        {
            // This is false when no entity has been set.
            get { if (this.entity is IFunctionBlock) { return true; } else { return false; } }
        }

        public bool IsWire
        {
            get { if (this.entity is IWire) { return true; } else { return false; } }
        }

        public IFunctionBlock AsFunctionBlock
        {
            // This is null when the entity is not a function block. Only code that has checked
            // IsFunctionBlock should dereference it.
            get { return this.DrawEntity as IFunctionBlock; }
        }

        public IFBConnector AsFBConnector
        {
            get { return this.DrawEntity as IFBConnector; }
        }


        public IWire AsWire
        {
            // This is null unless IsWire is true.
            get { return this.DrawEntity as IWire; }
        }

        /// <summary>
        /// Replacing the entity changes which rectangle and block kind the hit tests use.
        /// </summary>
        public IFBEntity DrawEntity
        {
            get { return entity; }
            set { entity = value; }
        }

        /// <summary>
        /// Selection status of the drawing.
        /// </summary>
        private bool isSelected;

        public ISymbolTable SymbolTable { get; set; }

        public bool IsAnyConnectorHovered
        {
            get { return isAnyConnectorHovered; }
            set { isAnyConnectorHovered = value; }
        }
        public bool IsWireEndRectConnectorHovered
        {
            get { return isWireEndRectConnectorHovered; }
            set { isWireEndRectConnectorHovered = value; }
        }
        public Rectangle HoveredRectEndWireConnector
        {
            get { return hoveredRectEndWireConnector; }
            set { hoveredRectEndWireConnector = value; }
        }

        private bool isWireTransparent;

public bool IsWireTransparent
{
            get { return this.isWireTransparent; }
            set { this.isWireTransparent = value; }
        }
        #endregion Properties

    }

}
