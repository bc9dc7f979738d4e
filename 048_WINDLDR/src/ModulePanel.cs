/*
 * A DotNetBar panel that turns mouse and key input into calls to five delegates assigned by its
 * owner, and shows a state as its background colour. A left press records where it happened. If
 * dragging is enabled and the left button is held, the first move that leaves the system drag
 * rectangle around that point starts a drag, and every move from then on is reported. Releasing
 * any button ends the drag and reports a drop together with the Ctrl state. Clicks, double clicks
 * and key presses are forwarded directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace WINDLDR
{
    public class ModulePanel : PanelEx
    {
        #region Public 이벤트 & 델리게이트 정의
        public delegate void delegateOnModuleSelected(object sender, MouseEventArgs e);
        public delegate void delegateOnModuleDoubleClick(object sender, MouseEventArgs e);
        public delegate void delegateOnModuleDroped(object sender, MouseEventArgs e, bool isPressCtrlKey);
        public delegate void delegateOnModuleMovingNow(object sender, MouseEventArgs e);
        public delegate void delegateOnModuleKeyDown(object sender, PreviewKeyDownEventArgs e);

        /// <summary>
        /// None of these delegates is checked for null before it is called, so the owner must
        /// assign each one before the panel receives the matching input.
        /// </summary>
        public delegateOnModuleSelected   OnModuleClick = null;
        public delegateOnModuleDoubleClick OnModuleDoubleClick = null;
        public delegateOnModuleDroped OnModuleDroped = null;
        public delegateOnModuleMovingNow  OnModuleMovingNow = null;
        public delegateOnModuleKeyDown OnModulekeyDown = null;
        #endregion

        #region Public Property

        /// <summary>
        /// Both accessors go through string.Copy, which returns a new string instance; string.Copy
        /// throws ArgumentNullException, so assigning null throws.
        /// </summary>
        public string ModuleName
        {
            get { return string.Copy(myModuleName); }
            set { myModuleName = string.Copy(value); }
        }

        public string TagName
        {
            get { return string.Copy(myTagName); }
            set { myTagName = string.Copy(value); }
        }

        #region Enum 정의
        public enum ModuleStatus
        {
            NoSelected = 0,
            Selected   = 1,
            ModuleError = 2
        }
        #endregion

        public bool IsMonitorError
        {
            get { return myIsMonitorError; }
            set { myIsMonitorError = value; }
        }

        public bool IsEnableDrag
        {
            get { return myIsEnableDrag; }
            set { myIsEnableDrag = value; }
        }

        public bool IsEnableDrop
        {
            get { return myIsEnableDrop; }
            set { myIsEnableDrop = value; }
        }

        public int DisplatedSlotNumber
        {
            get { return displatedSlotNumber; }
            set { displatedSlotNumber = value; }
        }

        #endregion

        #region 필드
        private string myModuleName = "";
        private string myTagName = "";
        /// <summary>
        /// Off by default, so no drag starts until the owner sets IsEnableDrag.
        /// </summary>
        private bool myIsEnableDrag = false;
        /// <summary>
        /// True from the move that leaves the drag rectangle until the next mouse-up.
        /// </summary>
        private bool myIsNowDrag = false;
        private bool myIsMonitorError = false;
        private bool myIsEnableDrop = true;
        private int displatedSlotNumber = 1;
        #endregion

        #region 필드
        /// <summary>
        /// Point.Empty means that no left press is recorded, so a left press at exactly (0,0)
        /// equals it and cannot start a drag.
        /// </summary>
        Point mouseDownPoint = Point.Empty;
        #endregion

        #region 생성자
        public ModulePanel()
            :base()
        {
            this.Margin = new Padding(0);
        }
        #endregion
     
        #region 이벤트 함수 - Mouse Down
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                // Only a left press arms a drag; any other button clears the recorded point.
                mouseDownPoint = new Point(e.X, e.Y);
            }
            else
            {
                mouseDownPoint = Point.Empty;
            }

            // The handler runs before Focus is taken, and focus lets later key presses reach
            // OnPreviewKeyDown on this panel.
            OnModuleClick(this, e);
            this.Focus();
        }
        #endregion

        #region 이벤트 함수 - Mouse double click
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            OnModuleDoubleClick(this, e);
            
        }
        #endregion

        #region 이벤트 함수 - Mouse Move
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (!myIsEnableDrag)
            {
                return;
            }
            
            if (e.Button == MouseButtons.Left) 
            {

                // Worked case: with a 4x4 DragSize and a press at (10,10), the rectangle covers x
                // and y from 8 up to but not including 12. A move to (11,10) does nothing, while a
                // move to (12,10) starts the drag.
                if (!myIsNowDrag && mouseDownPoint != Point.Empty)
                {
                    Rectangle dragRect;

                    /* The size of the drag rectangle is determined by the 
                     * SystemInformation.DragSize property, which reads
                     * the system registry.*/
                    dragRect = new Rectangle(mouseDownPoint.X - SystemInformation.DragSize.Width / 2,
                                mouseDownPoint.Y - SystemInformation.DragSize.Height / 2,
                                SystemInformation.DragSize.Width,
                                SystemInformation.DragSize.Height);
                    
                    if (!dragRect.Contains(new Point(e.X, e.Y)))
                    {
                        myIsNowDrag = true;
                        // Clearing the point stops the rectangle test from running again during
                        // this drag.
                        mouseDownPoint = Point.Empty;
                    }                
                    
                }

                // Runs on the same move that starts the drag and on every later move while the
                // left button is held.
                if (myIsNowDrag)
                {
                    OnModuleMovingNow(this, e);
                }

            }        
        }
        #endregion

        #region 이벤트 함수 - Mouse up
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            
            // A release of any button ends a drag, not only the left one.
            if (myIsNowDrag)
            {
                bool ispressCtrl = false;
                // Control.ModifierKeys is read at release time, so Ctrl counts only if it is still
                // held when the button is let go.
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    ispressCtrl = true;
                }

                OnModuleDroped(this, e, ispressCtrl);
                myIsNowDrag = false;
            }
            
            if (e.Button == MouseButtons.Left)
            {
                mouseDownPoint = Point.Empty;
            }
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            OnModulekeyDown(this, e);
        }
        #endregion

        #region 상태 변경 & 상태값
        /// <summary>
        /// Only the background colour changes, and a value outside the three enum members leaves it
        /// as it was.
        /// </summary>
        public void SetModuleStatus(ModuleStatus status)
        {
            switch (status)
            {
                case ModuleStatus.NoSelected:
                    this.BackColor = Color.White;
                    break;
                case ModuleStatus.Selected:
                    this.BackColor = Color.Aqua;
                    break;
                case ModuleStatus.ModuleError:
                    this.BackColor = Color.Red;
                    break;
                default:
                    break;
            }
        }
        #endregion

    }

}
