/*
 * Provides the connection points of function blocks in the diagram. A base connector holds its
 * owning block, drawing geometry, inversion state and attached wires, and input and output
 * subclasses answer which block lies at the other end. Wires are kept in ConnectedWireList. An
 * input looks at the source of its first wire and resolves a socket through PlugSocketEntity. An
 * output looks at the ends of its wires, and its list form resolves plugs the same way.
 * UnconnectedStateInfo is a plain record of whether an input may stay unconnected, with its label
 * and index.
 */
namespace FBDDataClasses.Wire
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using FBCommonInterfaces;
    using FBD.CommonEnumerations;
    using BasicDrawing.FunctionalBlocks.BasicBlocks;
    using BasicDrawing.Wire;

    [Serializable]
    public class FBConnector : IFBConnector, IFBEntity
    {
        /// <summary>
        /// The owning block, given to the constructor. FunctionBlock, ParentFBAllocationNum and
        /// FunctionBlockType all read through it, so those members need it to be non-null.
        /// </summary>
        private IFunctionBlock parent;
        protected Point startPosition = new Point(0, 0);
        protected Point endPosition = new Point(0, 0);
        private bool isInverted;
        private bool isInversionPossible;

        /// <summary>
        /// Set by the subclass constructors: InputConnector sets isInputConnector and
        /// OutputConnector sets isOutPutConnector. The base class leaves both false.
        /// </summary>
        protected bool isInputConnector;
        protected bool isOutPutConnector;
        protected bool isWire;
        protected int _connectorNumber;

        private Rectangle connectorRect;

        /// <summary>
        /// Created with the connector and handed out by ConnectedWireList, so callers add and
        /// remove wires on this same list. IsConnectedToBlock and the ConnectedFunctionBlock
        /// overrides read it.
        /// </summary>
        private List<IWire> connectedWireList = new List<IWire>();

        /// <summary>
        /// Not serialized. After binary deserialization this field is null, because neither the
        /// constructor nor field initializers run, so WirePath returns null until a path is
        /// assigned.
        /// </summary>
        [NonSerialized]
        protected GraphicsPath linePath = new GraphicsPath();
        private bool isElementSelected;
        private ConnectorCloneInfo cloneInfo = new ConnectorCloneInfo();

        public FBConnector(IFunctionBlock parent)
        {
            this.parent = parent;
        }

        #region Public methods

        public IFunctionBlock FunctionBlock
        {
            get
            {
                return this.parent;
            }
        }

        public string ParentFBAllocationNum
        {
            get
            {
                return this.parent.OperandStructure.AllocationNumber;
            }
        }

        public int ConnectorNumber
        {
            get
            {
                return _connectorNumber;
            }
            set
            {
                _connectorNumber = value;
            }
        }

        public Rectangle ConnectorRectangle
        {
            get
            {
                return connectorRect;
            }
            set
            {
                connectorRect = value;
            }
        }

        public bool IsOutPutConnector
        {
            get
            {
                return this.isOutPutConnector;
            }
        }

        public bool IsInputConnector
        {
            get
            {
                return this.isInputConnector;
            }
        }

        /// <summary>
        /// True when at least one wire is attached, whatever lies at its other end.
        /// </summary>
        public bool IsConnectedToBlock
        {
            get
            {
                if (this.connectedWireList.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        public FBType FunctionBlockType
        {
            get
            {
                return this.parent.FunctionBlockType;
            }
        }

        public Point StartPosition
        {
            get { return startPosition; }
            set { startPosition = value; }
        }

        public Point EndPosition
        {
            get { return endPosition; }
            set { endPosition = value; }
        }

        public GraphicsPath WirePath
        {
            get
            {
                return linePath;
            }
            set
            {
                linePath = value;
            }
        }

        public bool IsInverted
        {
            get
            {
                return isInverted;
            }

            set
            {
                isInverted = value;
            }
        }

        public bool IsInversionPossible
        {
            get
            {
                return isInversionPossible;
            }

            set
            {
                isInversionPossible = value;
            }
        }

        public List<IWire> ConnectedWireList
        {
            get
            {
                return this.connectedWireList;
            }
        }
        #endregion

        /// <summary>
        /// Null in the base class; InputConnector and OutputConnector both override it.
        /// </summary>
        public virtual IFunctionBlock ConnectedFunctionBlock()
        {
            return null;
        }

        /// <summary>
        /// The base connector has no outbound list and returns null; OutputConnector overrides
        /// this.
        /// </summary>
        public virtual List<KeyValuePair<IFunctionBlock, IFBConnector>> GetListOfFunctionBlockConnectedToOutputConnector()
        {
            return null;
        }

        #region IDrawingEntity Members

        /// <summary>
        /// Only the start position is offset by the displacement; the end position stays where it
        /// was.
        /// </summary>
        public void MoveTo(Point displacement, Point currentMousePointer)
        {
            this.startPosition = new Point(this.startPosition.X + displacement.X, this.startPosition.Y + displacement.Y);
        }

        /// <summary>
        /// Unlike MoveTo, this sets X to displacement.X instead of adding it. Writing a single
        /// coordinate works because startPosition is a field, not the property.
        /// </summary>
        public void MoveToLeftAndRigth(Point displacement)
        {
            this.startPosition.X = displacement.X;
        }

        /// <summary>
        /// Sets Y alone to the given value, as MoveToLeftAndRigth does for X.
        /// </summary>
        public void MoveToTopAndBottom(Point displacement)
        {
            this.startPosition.Y = displacement.Y;
        }

        public void MoveToCenterAndMiddle(Point displacement)
        {
            // Moves the start to the given point outright.
            this.startPosition = displacement;
        }

        /// <summary>
        /// Always reports false, and values written to it are discarded.
        /// </summary>
        public bool IsCopied
        {
            get
            {
                return false;
            }

            set
            {
            }
        }

        /// <summary>
        /// Returns this same instance, so the result shares all state with the original, the wire
        /// list included.
        /// </summary>
        public IFBEntity DeepClone()
        {
            return this;
        }

        /// <summary>
        /// Returns the given wire unchanged unless a subclass overrides this.
        /// </summary>
        public virtual IWire DeepCloneWireMovement(IWire newwire)
        {
            return newwire;
        }

        public bool IsElementSelected
        {
            get
            {
                return isElementSelected;
            }

            set
            {
                isElementSelected = value;
            }
        }

        private IFBEntity activeDrawinEntity;
        /// <summary>
        /// Falls back to the connector itself while no entity is set; assigning null restores that
        /// fallback.
        /// </summary>
        public IFBEntity ActiveDrawingEntity
        {
            get
            {
                if (activeDrawinEntity == null)
                {
                    IFBEntity connector = this;
                    return connector;
                }
                else
                {
                    return activeDrawinEntity;
                }
            }
            set
            {
                activeDrawinEntity = value;
            }
        }

        #endregion
        public ConnectorCloneInfo CloneInfo
        {
            get
            {
                return cloneInfo;
            }

            set
            {
                this.cloneInfo = value;
            }
        }
    }
    [Serializable]

    public class InputConnector : FBConnector
    {
        /// <summary>
        /// Input connectors keep the number they are given, while output connectors keep 0 unless
        /// ConnectorNumber is set.
        /// </summary>
        public InputConnector(int connectorNumber, IFunctionBlock functionBlock)
            : base(functionBlock)
        {
            this._connectorNumber = connectorNumber;
            this.isInputConnector = true;
        }

        /// <summary>
        /// Only the first wire is considered, and its source block is returned. A socket source is
        /// replaced by the SourceFB of its PlugSocketEntity, so the caller sees the block behind
        /// the socket. With no wires the result is null.
        /// </summary>
        public override IFunctionBlock ConnectedFunctionBlock()
        {
            IFunctionBlock fb = null;
            if (this.ConnectedWireList.Count > 0)
            {
                var sourceFB = this.ConnectedWireList[0].SourceConnector.FunctionBlock;
                if (sourceFB.FunctionBlockType.Equals(FBType.SOCKET))
                {
                    sourceFB = (this.ConnectedWireList[0].SourceConnector.FunctionBlock as PlugSocketEntity).SourceFB;
                }

                fb = sourceFB;
            }

            return fb;
        }
    }
    [Serializable]

    public class UnconnectedStateInfo
    {
        public bool UnconnectedAllowed { get; set; }

        public string DisplayLabel { get; set; }

        public int InputIndex { get; set; }
    }
    [Serializable]

    public class OutputConnector : FBConnector
    {
        public OutputConnector(IFunctionBlock functionBlock)
            : base(functionBlock)
        {
            this.isOutPutConnector = true;
        }

        /// <summary>
        /// Returns the end block of the first wire as it stands. Unlike
        /// GetListOfFunctionBlockConnectedToOutputConnector, a plug is not resolved here. With no
        /// wires the result is null.
        /// </summary>
        public override IFunctionBlock ConnectedFunctionBlock()
        {
            IFunctionBlock fb = null;
            if (this.ConnectedWireList.Count > 0)
            {
                var endFB = this.ConnectedWireList[0].EndConnector.FunctionBlock;
                fb = endFB;
            }

            return fb;
        }

        /// <summary>
        /// Builds one pair per attached wire, in wire order. An output with no wires gives an empty
        /// list, not the base class's null.
        /// </summary>
        public override List<KeyValuePair<IFunctionBlock, IFBConnector>> GetListOfFunctionBlockConnectedToOutputConnector()
        {
            List<KeyValuePair<IFunctionBlock, IFBConnector>> connectedFunctionBlockAndConnectors = new List<KeyValuePair<IFunctionBlock, IFBConnector>>();

            foreach (IWire wire in this.ConnectedWireList)
            {
                IFunctionBlock outboundFB = wire.EndConnector.FunctionBlock;

                //// [Unintegrated][UFO-4][FBD]: The FBD application hangs, while building the FBD code, in the extended project.
                if (outboundFB.FunctionBlockType.Equals(FBType.PLUG))
                {
                    // The block is replaced by the plug's DestinationFB, but the connector in the
                    // pair stays the wire's own end connector.
                    outboundFB = (wire.EndConnector.FunctionBlock as PlugSocketEntity).DestinationFB;
                }

                connectedFunctionBlockAndConnectors.Add(new KeyValuePair<IFunctionBlock, IFBConnector>(outboundFB, wire.EndConnector));
            }

            return connectedFunctionBlockAndConnectors;
        }

    }
}
