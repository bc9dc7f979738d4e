using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WINDLDR
{
    /// <summary>
    /// Panel for one cartridge slot of the expansion module editor. It shows the cartridge placed
    /// in the slot and reports the start, the moves and the drop of a drag of that cartridge.
    /// </summary>
    public class CartridgeSlotPanel : PanelEx
    {
        #region Public events & delegates
        public delegate void DelegateOnCartridgeDragStart(object sender, MouseEventArgs e);
        public delegate void DelegateOnCartridgeDragNow(object sender, MouseEventArgs e);
        public delegate void DelegateOnCartridgeDrop(object sender, MouseEventArgs e, bool isPressCtrlKey);

        public event DelegateOnCartridgeDragStart OnCartridgeDragStart;
        public event DelegateOnCartridgeDragNow OnCartridgeDragNow;
        public event DelegateOnCartridgeDrop OnCartridgeDrop;
        #endregion

        #region Enums
        public enum CartridgeSlotNoEnum
        {
            UnknownSlog = 0,
            SlotNo1 = 1,
            SlotNo2 = 2,
            SlotNo3 = 3
        }

        public enum CartridgeTypeEnum
        {
            UnDefined = 0,
            AnalogCartridge,
            CommunicationCartridge,
            DigitalCartridge,
            BluetoothCartridge
        }
        #endregion

        #region Public Property
        public CartridgeSlotNoEnum CartridgeSlotNo
        {
            get { return myCartridgeSlotNo; }
            set { myCartridgeSlotNo = value; }
        }

        public CartridgeTypeEnum CartridgeType
        {
            get { return myCartridgeType; }
            set { myCartridgeType = value; }
        }

        /// <summary>
        /// Off by default. While false, a mouse move neither starts a drag nor reports movement.
        /// </summary>
        public bool IsEnableDrag
        {
            get { return myIsEnableDrag; }
            set { myIsEnableDrag = value; }
        }

        /// <summary>
        /// While set, every mouse move ends a drag in progress without reporting it.
        /// </summary>
        public bool IsProhibitionDrag
        {
            get { return myIsProhibitionDrag; }
            set { myIsProhibitionDrag = value; }
        }
        #endregion

        #region Fields
        private CartridgeSlotNoEnum myCartridgeSlotNo = CartridgeSlotNoEnum.UnknownSlog;
        private CartridgeTypeEnum myCartridgeType = CartridgeTypeEnum.UnDefined;
        private bool myIsEnableDrag = false;
        private bool myIsProhibitionDrag = false;
        private bool myIsNowDrag = false;
        private Point mouseDownPoint = Point.Empty;
        #endregion

        public CartridgeSlotPanel()
            : base()
        {
            this.Margin = new Padding(0);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            mouseDownPoint = (e.Button == MouseButtons.Left) ? new Point(e.X, e.Y) : Point.Empty;
            this.Focus();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (myIsProhibitionDrag)
            {
                myIsNowDrag = false;
                mouseDownPoint = Point.Empty;
                return;
            }

            if (!myIsEnableDrag || e.Button != MouseButtons.Left)
            {
                return;
            }

            // A drag begins once the pointer leaves a DragSize box centred on the press.
            if (!myIsNowDrag && mouseDownPoint != Point.Empty)
            {
                Rectangle dragRect = new Rectangle(mouseDownPoint.X - SystemInformation.DragSize.Width / 2,
                                                   mouseDownPoint.Y - SystemInformation.DragSize.Height / 2,
                                                   SystemInformation.DragSize.Width,
                                                   SystemInformation.DragSize.Height);

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    myIsNowDrag = true;
                    mouseDownPoint = Point.Empty;
                    if (OnCartridgeDragStart != null)
                    {
                        OnCartridgeDragStart(this, e);
                    }
                }
            }

            if (myIsNowDrag && OnCartridgeDragNow != null)
            {
                OnCartridgeDragNow(this, e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Ctrl is read at release time, so only its state at the drop counts.
            if (myIsNowDrag)
            {
                myIsNowDrag = false;
                if (OnCartridgeDrop != null)
                {
                    OnCartridgeDrop(this, e, (ModifierKeys & Keys.Control) == Keys.Control);
                }
            }

            if (e.Button == MouseButtons.Left)
            {
                mouseDownPoint = Point.Empty;
            }
        }
    }
}
