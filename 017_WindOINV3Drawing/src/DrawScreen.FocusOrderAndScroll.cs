/*
 * Handles left clicks while focus-order numbering is shown, plus the edge clamping and
 * auto-scrolling used while drawing, resizing and moving shapes. Each click on a numerical or
 * character input gives it the next number from that kind's counter and shifts the other numbers
 * so the order stays unbroken. The two counters, numericalInputSerialID and
 * characterInputSerialID, are shared by changeFocusOrder and ResetFocusOrder. Clicking anything
 * else resets both counters and turns the display off. The scroll helpers compare zoom-scaled
 * shape or mouse coordinates against the panel's visible area and scroll by one step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.FontManager;
using WindOINV3.PictureManager;
using WindOINV3.Global;
using WindOINV3.ProjectDB;
using static WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent;

namespace WindOINV3.Drawing
{
    /// <summary>
    /// 將繪圖層疊加在繪圖區上
    /// </summary>
    public partial class DrawScreen : IObserver, IDrawScreen
    {
        /// <summary>
        /// When the display is on, a left click on an input moves it to the current counter value
        /// in its kind's sequence. Each field between the counter and the clicked field's old
        /// number moves up one. The counter then advances, so clicking fields in turn numbers them
        /// 0, 1, 2 and so on. paintStatus is passed by reference so a change can request a full
        /// repaint.
        /// </summary>
        private void changeFocusOrder(MouseEventArgs e, ref DrawScreenStatus paintStatus)
        {
            // Only left clicks count, and the two branches act only on the display-on or
            // display-off state.
            if (e.Button == MouseButtons.Left && getShowFocusOrderState())
            {
                bool isChange = false;
                if (SelectedEntity is DrawNumericalInput)
                {
                    PartDataCDC selectPartData = ((ShapeComponent)(((DrawNumericalInput)SelectedEntity).GetComponent())).partDataCDC;
                    // For example, with the counter at 2 and a clicked field numbered 5, fields
                    // numbered 2, 3 and 4 become 3, 4 and 5. The clicked field becomes 2 and the
                    // counter becomes 3. Numbers below the counter are fixed and never shift.
                    if(((NumericalInputCDC)selectPartData).SerialId > numericalInputSerialID)
                    {
                        for(int i=0;i< Components.Count; i++)
                        {
                            if (Components[i] is DrawNumericalInput)
                            {
                                // Only numbers in the range from the counter up to, but not
                                // including, the clicked field's old number are incremented, which
                                // fills the gap that field leaves.
                                if (((NumericalInputCDC)((ShapeComponent)(((DrawNumericalInput)Components[i]).GetComponent())).partDataCDC).SerialId >= numericalInputSerialID)
                                {
                                    if(((NumericalInputCDC)((ShapeComponent)(((DrawNumericalInput)Components[i]).GetComponent())).partDataCDC).SerialId < ((NumericalInputCDC)selectPartData).SerialId)
                                    {
                                        ((NumericalInputCDC)((ShapeComponent)(((DrawNumericalInput)Components[i]).GetComponent())).partDataCDC).SerialId++;
                                        isChange = true;
                                    }
                                }
                            }
                        }
                        // A field moved to the counter value counts as a change,
                        // so the part list is refreshed and the project is marked modified.
                        isChange = ((NumericalInputCDC)selectPartData).SerialId != numericalInputSerialID ? true : isChange;
                        ((NumericalInputCDC)selectPartData).SerialId = numericalInputSerialID;
                        // Advancing after the assignment makes the next click take the following
                        // position.
                        numericalInputSerialID++;
                    }
                    else
                    {
                        // A field already numbered at the counter keeps its number and only the
                        // counter advances. A field numbered below the counter is left alone, so
                        // re-clicking an already placed field changes nothing.
                        if(((NumericalInputCDC)selectPartData).SerialId == numericalInputSerialID)
                        {
                            numericalInputSerialID++;
                        }
                    }
                }
                else if(SelectedEntity is DrawCharacterInput)
                {
                    PartDataCDC selectPartData = ((ShapeComponent)(((DrawCharacterInput)SelectedEntity).GetComponent())).partDataCDC;
                    // Here the test is >=, so a field equal to the counter goes through the
                    // shifting loop. No other field matches the range, the assignment does not
                    // change its number, and the counter advances, which ends the same way as the
                    // numerical branch.
                    if(((CharacterInputCDC)selectPartData).SerialId >= characterInputSerialID)
                    {
                        for (int i = 0; i < Components.Count; i++)
                        {
                            if (Components[i] is DrawCharacterInput)
                            {
                                if (((CharacterInputCDC)((ShapeComponent)(((DrawCharacterInput)Components[i]).GetComponent())).partDataCDC).SerialId >= characterInputSerialID)
                                {
                                    if (((CharacterInputCDC)((ShapeComponent)(((DrawCharacterInput)Components[i]).GetComponent())).partDataCDC).SerialId < ((CharacterInputCDC)selectPartData).SerialId)
                                    {
                                        ((CharacterInputCDC)((ShapeComponent)(((DrawCharacterInput)Components[i]).GetComponent())).partDataCDC).SerialId++;
                                        isChange = true;
                                    }
                                }
                            }
                        }
                        isChange = ((CharacterInputCDC)selectPartData).SerialId != characterInputSerialID ? true : isChange;
                        ((CharacterInputCDC)selectPartData).SerialId = characterInputSerialID;
                        characterInputSerialID++;
                    }
                }
                else
                {
                    // Clicking a non-input ends focus-order mode, so the next time it is shown,
                    // numbering starts from zero.
                    numericalInputSerialID = 0;
                    characterInputSerialID = 0;
                    setShowFocusOrderState(false);
                }
                // The repaint and the modified flag are set only if some number actually changed,
                // so clicking fields already in place does not mark the project modified.
                if(isChange == true)
                {
                    paintStatus = DrawScreenStatus.PaintAll;
                    this.datacomponent.IsModified = true;
                }
            }
            else if(e.Button == MouseButtons.Left && !getShowFocusOrderState())//解決 重繪的時候 焦點順序會重複出現的問題
            {
                // Left clicks with the display off keep both counters at zero, so a later display
                // starts from the first position.
                numericalInputSerialID = 0;
                characterInputSerialID = 0;
            }
        }

        /// <summary>
        /// Clears both counters so the next focus-order click for either input kind assigns number
        /// 0.
        /// </summary>
        public void ResetFocusOrder()
        {
            numericalInputSerialID = 0;
            characterInputSerialID = 0;
        }

        /// <summary>
        /// 產生移動的指令
        /// </summary>
        /// <param name="sender">觸發的物件</param>
        /// <param name="e">滑鼠事件</param>
        private void CreateMoveCommand(object sender, MouseEventArgs e)
        {
            // The StartMove flag makes OnStartMove fire on the first call only. Later calls do
            // nothing until StartMove is cleared.
            if (StartMove == false)
            {
                if (OnStartMove != null)
                {
                    OnStartMove();//做 滑鼠按下左鍵『且有移動記錄』時產生的Action
                }
                StartMove = true;
            }
        }

        /// <summary>
        /// 將繪圖終點限制在畫布邊緣之內
        /// </summary>
        /// <param name="mousePoint">滑鼠位置</param>
        /// <param name="endFlag">只有在畫某些圖形時才會用到，用來判斷是否應為封閉的圖形。</param>
        protected Point LimitDrawingEndPoint(Point mousePoint, bool endFlag)
        {
            int x = mousePoint.X;
            int y = mousePoint.Y;
            // The margin is 0 when endFlag is set and 2 otherwise. Negative coordinates clamp to
            // 0. With a visible scrollbar, the far edge is the scroll Maximum minus the margin, in
            // scrolled coordinates. For example, with Maximum 1000, Value 300, margin 2 and mouse
            // X 750, the sum 1050 exceeds 998, so x becomes 698. Without a scrollbar, the limit is
            // the panel width or height minus the margin.
            int now = endFlag ? 0 : 2;
            //水平邊界
            if (mousePoint.X < 0)
                x = 0;
            else if (this.DrawingPanel.HorizontalScroll.Visible && mousePoint.X + this.DrawingPanel.HorizontalScroll.Value > this.DrawingPanel.HorizontalScroll.Maximum - now)
                x = this.DrawingPanel.HorizontalScroll.Maximum - now - this.DrawingPanel.HorizontalScroll.Value;
            else if (!this.DrawingPanel.HorizontalScroll.Visible)
                if (mousePoint.X > this.DrawingPanel.Size.Width - now)
                    x = this.DrawingPanel.Size.Width - now;
            //垂直邊界
            if (mousePoint.Y < 0)
                y = 0;
            else if (this.DrawingPanel.VerticalScroll.Visible && mousePoint.Y + this.DrawingPanel.VerticalScroll.Value > this.DrawingPanel.VerticalScroll.Maximum - now)
                y = this.DrawingPanel.VerticalScroll.Maximum - now - this.DrawingPanel.VerticalScroll.Value;
            else if (!this.DrawingPanel.VerticalScroll.Visible)
                if (mousePoint.Y > this.DrawingPanel.Size.Height - now)
                    y = this.DrawingPanel.Size.Height - now;
            // The clamped screen point is converted through the zoom transform, so callers receive
            // drawing coordinates rather than panel pixels.
            return TransformPointsWithZoom(new Point(x, y));
        }

        /// <summary>
        /// 更新捲軸(resize)
        /// </summary>
        private void UpdateScroll_Resize(Point mousePoint, MouseEventArgs e)
        {
            //若是超出ClietRectangle.Right則繪圖區往右移一點，持續畫至小於ClietRectangle.Bottom時停止
            if (this.DrawingPanel.HorizontalScroll.Visible)
            {
                // The left and right checks are separate if statements, not an else-if, so both
                // can scroll within one call.
                if (e.Location.X < 0)//若滑鼠超出左邊界則捲軸往左移一節
                {
                    DrawingPanel.DrawObject.DecreaseHorizontalScrollValue();
                }
                // mousePoint is multiplied by ScaleZoom and compared with the visible right edge
                // plus the scroll offset. Scrolling forward happens only when that scaled point
                // lies past the visible area.
                if (this.DrawingPanel.ClientRectangle.Right + this.DrawingPanel.HorizontalScroll.Value < mousePoint.X * this.DrawingPanel.ScaleZoom)
                {
                    DrawingPanel.DrawObject.IncreaseHorizontalScrollValue();
                }
            }
            if (this.DrawingPanel.VerticalScroll.Visible)
            {
                if (e.Location.Y < 0)//若滑鼠超出上邊界則捲軸往上移一節
                {
                    DrawingPanel.DrawObject.DecreaseVerticalScrollValue();
                }
                if (this.DrawingPanel.ClientRectangle.Bottom + this.DrawingPanel.VerticalScroll.Value < mousePoint.Y * this.DrawingPanel.ScaleZoom)
                {
                    DrawingPanel.DrawObject.IncreaseVerticalScrollValue();
                }
            }
        }


        /// <summary>
        /// 更新捲軸(move)
        /// </summary>
        private void UpdateScroll_Move(Rectangle ghost)
        {
            //若是超出ClietRectangle.Right則繪圖區往右移一點，持續畫至小於ClietRectangle.Bottom時停止
            if (this.DrawingPanel.HorizontalScroll.Visible)
            {
                // The ghost rectangle's left edge, scaled by zoom, is checked first. Because of
                // the else-if, a ghost that overruns both sides only scrolls back toward its left
                // edge.
                if (ghost.X * this.DrawingPanel.ScaleZoom < this.DrawingPanel.HorizontalScroll.Value)
                {
                    DrawingPanel.DrawObject.DecreaseHorizontalScrollValue();
                }
                else if (this.DrawingPanel.ClientRectangle.Right + this.DrawingPanel.HorizontalScroll.Value < ghost.Right * this.DrawingPanel.ScaleZoom)
                {
                    DrawingPanel.DrawObject.IncreaseHorizontalScrollValue();
                }
            }
            if (this.DrawingPanel.VerticalScroll.Visible)
            {
                // The vertical check mirrors the horizontal one. The top edge takes priority over
                // the bottom edge, and each call moves the scrollbar by at most one step.
                if (ghost.Y * this.DrawingPanel.ScaleZoom < this.DrawingPanel.VerticalScroll.Value)
                {
                    DrawingPanel.DrawObject.DecreaseVerticalScrollValue();
                }
                else if (this.DrawingPanel.ClientRectangle.Bottom + this.DrawingPanel.VerticalScroll.Value < ghost.Bottom * this.DrawingPanel.ScaleZoom)
                {
                    DrawingPanel.DrawObject.IncreaseVerticalScrollValue();
                }
            }
        }
    }
}
