/*
 * Shows a modal dialog in which the user picks a point on a rendered picture, and writes that
 * point back to the picture information as an offset from the picture's centre only when OK is
 * clicked. The constructor stores the picture information and runs Init, which builds and lays out
 * the dialog, attaches the handlers and then blocks in ShowDialog until the dialog closes. While
 * it is open, the chosen point is kept in centerX and centerY as client coordinates. Mouse drags,
 * double-clicks and arrow keys all pass through RecalculateLocation, which accepts only points
 * inside the picture and forces a repaint. The paint handler then derives dynamicX and dynamicY
 * from that point, updates the label and draws the marker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Common.Factory;
using WindOINV3.DialogManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.CDC;
using WindOINV3.PictureManager;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Creating an instance blocks until the dialog is closed, because the constructor shows the
    /// dialog modally; callers read the result from the PictureInfoCDC they passed in.
    /// </summary>
    class PictureDisplaySpecifyFromPictureDlgHandler
    {
        #region - Global Variables -
        /// <summary>
        /// Specify From Picture Dialog
		/// </summary>
        private PictureDisplaySpecifyFromPictureDialog specifyFromPictureDialog;
        /// <summary>
        /// Picture Information
        /// </summary>
		private PictureInfoCDC pictureInformation;
        /// <summary>
        /// Is Mouse Down Clicked?
        /// </summary>
		private Boolean isMouseDownClicked;
        /// <summary>
        /// Start Point
        /// </summary>
		private Point startPoint;
        /// <summary>
        /// End Point
        /// </summary>
		private Point endPoint;
        /// <summary>
        /// Center Point
        /// </summary>
		private Point centerPoint;
        /// <summary>
        /// Center X
        /// </summary>
		private Int32 centerX;
        /// <summary>
        /// Center Y
        /// </summary>
		private Int32 centerY;
        /// <summary>
        /// Dynamic X
        /// </summary>
		private Int32 dynamicX;
        /// <summary>
        /// Dynamic Y
        /// </summary>
		private Int32 dynamicY;
        #endregion

        #region - Constructors -
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pictureInfo">pictureInfo</param>
        public PictureDisplaySpecifyFromPictureDlgHandler(PictureInfoCDC pictureInfo)
        {
            // Any exception during setup, or while the modal dialog runs, is logged and not
            // rethrown, so the caller carries on with whatever values are then in pictureInfo.
            try
            {
                // This must be assigned before Init, because SetDialogInfo and every handler read
                // it.
                pictureInformation = pictureInfo;
                Init();
            }
            catch (Exception excp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(excp.Message, excp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        #endregion

        #region - Private Methods -
        /// <summary>
        /// Initialize       
        /// </summary>
        private void Init()
        {
            //Cast to Dialog
            DialogFactory.Default.DialogType = Common.Factory.WNVOI3Dialogs.PictureDisplaySpecifyFromPictureDialog;
            // The order matters: create, localise, lay out and subscribe all happen before
            // ShowDialog, which blocks until close, so handlers attached after it would never
            // receive input.
            specifyFromPictureDialog = (PictureDisplaySpecifyFromPictureDialog)DialogFactory.Default.CreateDialog();
            MultiLanguage.Default.UpdateStrings(specifyFromPictureDialog);
            SetDialogInfo();
            SubscribeEvents();
            //Show Dialog
            specifyFromPictureDialog.ShowDialog();
            // This runs only after the modal loop ends, however the dialog was closed.
            specifyFromPictureDialog.Dispose();
        }
        /// <summary>
        /// SetDialogInfo
        /// </summary>
        private void SetDialogInfo()
        {
            // The picture is drawn with a 20-pixel margin, so startPoint is its top-left pixel and
            // endPoint its bottom-right pixel, both inclusive; for a 101x61 picture, endPoint is
            // (120,80) and centerPoint is (70,50).
            startPoint = new Point(20, 20);
            endPoint = new Point((pictureInformation.PictureWidth - 1) + startPoint.X, (pictureInformation.PictureHeight - 1) + startPoint.Y);
            // Integer division rounds down, so for a width of 100 the centre X is 99/2+20 = 69.
            centerPoint = new Point((pictureInformation.PictureWidth - 1) / 2 + startPoint.X, (pictureInformation.PictureHeight - 1) / 2 + startPoint.Y);
            dynamicX = pictureInformation.DynamicX;
            dynamicY = pictureInformation.DynamicY;
            //Find Location
            int clientSizeWidth = pictureInformation.PictureWidth + 2 * startPoint.X;
            // The width adds the margin on both sides, and the height also reserves a 32-pixel row
            // at the bottom for the label and buttons.
            int clientSizeHeight = pictureInformation.PictureHeight + 2 * startPoint.Y + 32 ;
            // Only the width has a 300-pixel floor, which keeps room for the buttons under narrow
            // pictures; short pictures get no minimum height.
            if (clientSizeWidth <= 300) { clientSizeWidth = 300; }
            specifyFromPictureDialog.ClientSize = new Size(clientSizeWidth, clientSizeHeight);
            // The stored offset is clamped so that centre plus offset lies inside the picture; for
            // the 101x61 example, dynamicX -80 gives 70-80 = -10 < 20 and becomes -50, and
            // dynamicX 100 gives 170 > 120 and becomes 50.
            if (dynamicX + centerPoint.X < startPoint.X)
            {
                dynamicX = startPoint.X - centerPoint.X;
            }
            else if (dynamicX + centerPoint.X > endPoint.X)
            {
                dynamicX = endPoint.X - centerPoint.X;
            }
            if (dynamicY + centerPoint.Y < startPoint.Y)
            {
                dynamicY = startPoint.Y - centerPoint.Y;
            }
            else if (dynamicY + centerPoint.Y > endPoint.Y)
            {
                dynamicY = endPoint.Y - centerPoint.Y;
            }
            // The label sits at the left of the bottom row, one pixel below its top edge.
            specifyFromPictureDialog.labelXY.Location = new Point(0, clientSizeHeight - 32 + 1); ;
            specifyFromPictureDialog.labelXY.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_DYNAMIC_ROTATION_COORDINATE_50"), dynamicX, dynamicY);          
            // Cancel is right-aligned 20 pixels from the client edge, and OK sits 6 pixels to its
            // left.
            int btCancelLocationX = clientSizeWidth - specifyFromPictureDialog.btnCancel.Size.Width - 20;
            int btOKLocationX = btCancelLocationX - specifyFromPictureDialog.btnOK.Size.Width - 6;
            specifyFromPictureDialog.btnOK.Location = new Point(btOKLocationX, clientSizeHeight - 32);
            specifyFromPictureDialog.btnCancel.Location = new Point(btCancelLocationX, clientSizeHeight - 32);
            //Find Center Location
            centerX = dynamicX + centerPoint.X;
            centerY = dynamicY + centerPoint.Y;
        }        
        /// <summary>
        /// SubscribeEvents
        /// </summary>
		private void SubscribeEvents()
        {                      
            // Only BtnOK_Click copies the offset back, and no handler here is attached to
            // btnCancel, so any other way of closing leaves pictureInformation unchanged.
            specifyFromPictureDialog.btnOK.Click += new System.EventHandler(BtnOK_Click);
            specifyFromPictureDialog.Paint += new System.Windows.Forms.PaintEventHandler(ReDrawScreen);
            specifyFromPictureDialog.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(MouseDoubleClick);
            // DirectionKeyDownEvent is raised by the dialog itself and passes only the key code.
            specifyFromPictureDialog.DirectionKeyDownEvent += new PictureDisplaySpecifyFromPictureDialog.DirectionKeyDown(KeyDown);
            specifyFromPictureDialog.MouseDown += new MouseEventHandler(MouseDown);
            specifyFromPictureDialog.MouseUp += new MouseEventHandler(MouseUp);
            specifyFromPictureDialog.MouseMove += new MouseEventHandler(MouseMove);
        }  
        /// <summary>
        /// process MouseMove
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
		private void MouseMove(Object sender, MouseEventArgs e)
        {
            try
            {
                // The marker follows the pointer only between MouseDown and MouseUp, and no check
                // is made of which mouse button was pressed.
                if (isMouseDownClicked == true)
                {
                    // Points outside the picture are ignored, so dragging past an edge leaves the
                    // marker at the last accepted position instead of pinning it to the edge.
                    RecalculateLocation(e.Location.X, e.Location.Y);                    
                }                
            }
            catch (Exception excp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(excp.Message, excp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// process MouseUp
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void MouseUp(Object sender, MouseEventArgs e)
        {
            try
            {
                isMouseDownClicked = false;                
            }
            catch (Exception excp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(excp.Message, excp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// process MouseDown
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void MouseDown(Object sender, MouseEventArgs e)
        {
            try
            {
                isMouseDownClicked = true;
            }
            catch (Exception excp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(excp.Message, excp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// MouseDoubleClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
		private void MouseDoubleClick(Object sender, MouseEventArgs e)
        {
            try
            {
                // A double-click jumps the marker straight to the pointer, under the same bounds
                // check as dragging.
                RecalculateLocation(e.Location.X, e.Location.Y);               
            }
            catch (Exception excp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(excp.Message, excp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        /// <summary>
        /// process BtnOK_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
		private void BtnOK_Click(Object sender, EventArgs e)
        {
            try
            {
                // These values were last recomputed in ReDrawScreen, which Refresh in
                // RecalculateLocation runs at once, so they match the marker shown.
                pictureInformation.DynamicX = dynamicX;
                pictureInformation.DynamicY = dynamicY;
                specifyFromPictureDialog.Close();
            }
            catch (Exception excp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(excp.Message, excp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        private void ReDrawScreen(object sender, PaintEventArgs e)
        {
            try
            {
                // Every paint rederives the offset from the marker, which is how mouse and key
                // moves reach dynamicX, dynamicY and the label.
                dynamicX = centerX - centerPoint.X;;
                dynamicY = centerY - centerPoint.Y;
                specifyFromPictureDialog.labelXY.Text = string.Format(XMLResourceManager.Default.GetMLString("WNV_DYNAMIC_ROTATION_COORDINATE_50"), dynamicX, dynamicY);
                // The picture is rendered at (20,20) at its own size, matching startPoint, so
                // client coordinates inside it map one to one onto picture pixels.
                PictureManager.PictureManager.Default.RenderPictureImage(e.Graphics, pictureInformation.PictureId, pictureInformation.PictureWidth, pictureInformation.PictureHeight, new Rectangle(20, 20, pictureInformation.PictureWidth, pictureInformation.PictureHeight), new Rectangle(0, 0, specifyFromPictureDialog.ClientSize.Width, specifyFromPictureDialog.Height), false);
                // The marker is drawn straight on the device context: NULL_BRUSH leaves the circle
                // hollow and R2_NOT inverts each pixel, so the marker stays visible on any picture
                // colours.
                IntPtr hdc = e.Graphics.GetHdc();
                IntPtr hBrush = Win32.SelectObject(hdc, Win32.GetStockObject(Win32.NULL_BRUSH));
                Int32 rop = Win32.SetROP2(hdc, Win32.R2_NOT);
                Point optPoint = new Point(centerX, centerY);
                // The circle has a radius of 10, and the +1 is there because Ellipse excludes the
                // right and bottom edges; for a centre of (70,50), the box is (60,40) to (81,61).
                Win32.Ellipse(hdc, centerX - 10, centerY - 10, (centerX + 10) + 1, (centerY + 10) + 1);
                // The centre pixel is set to COLORREF 0, which is black.
                Win32.SetPixel(hdc, centerX, centerY, 0);
                // Four crosshair arms run from 5 to 15 pixels out from the centre, leaving a gap
                // around the dot; optPoint only receives the previous pen position and is not
                // read.
                Win32.MoveToEx(hdc, centerX - 10 - 5, centerY, ref optPoint);
                Win32.LineTo(hdc, centerX - 5, centerY);
                Win32.MoveToEx(hdc, centerX + 5, centerY, ref optPoint);
                Win32.LineTo(hdc, centerX + 10 + 5, centerY);
                Win32.MoveToEx(hdc, centerX, centerY - 10 - 5, ref optPoint);
                Win32.LineTo(hdc, centerX, centerY - 5);
                Win32.MoveToEx(hdc, centerX, centerY + 5, ref optPoint);
                Win32.LineTo(hdc, centerX, centerY + 10 + 5);
                // The previous raster mode and brush must be restored before ReleaseHdc, and the
                // HDC must be released before the Graphics object is used again.
                Win32.SetROP2(hdc, rop);
                Win32.SelectObject(hdc, hBrush);
                e.Graphics.ReleaseHdc();
            }
            catch (Exception excp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(excp.Message, excp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Each arrow key moves the marker by one pixel, and other keys are ignored; at an edge the
        /// move is rejected by RecalculateLocation, so the marker stays put.
        /// </summary>
        private void KeyDown(Keys keyCode)
        {
            if (keyCode == Keys.Up)
            {
                RecalculateLocation(centerX, centerY - 1);
            }
            else if (keyCode == Keys.Down)
            {
                RecalculateLocation(centerX, centerY + 1);
            }
            else if (keyCode == Keys.Left)
            {
                RecalculateLocation(centerX - 1, centerY);
            }
            else if (keyCode == Keys.Right)
            {
                RecalculateLocation(centerX + 1, centerY);
            }
        } 
        /// <summary>
        /// RecalculateLocation
        /// </summary>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        private void RecalculateLocation(Int32 width, Int32 height)
        {
            // The parameters are an X and Y client point, despite their names, and both bounds are
            // inclusive; with endPoint.X at 120, an X of 120 is accepted and 121 is rejected.
            if (width >= startPoint.X && width <= endPoint.X && height >= startPoint.Y && height <= endPoint.Y)
            {
                centerX = width;
                centerY = height;
                // Refresh repaints at once, and that repaint is what updates the offset fields and
                // the label.
                specifyFromPictureDialog.Refresh();                
            }
        }        
        #endregion
    }
}
