/*
 * Draws the marker that brings a rung's logic in from a previous rung: a right-pointing arrow in
 * the element's cell, with a running number written above its shaft. Draw moves the cell's
 * upper-left point down past the coil comment lines and passes it to DrawCoil. DrawCoil builds
 * every point in unscaled units and multiplies each by GetDPIRatio before drawing. The number
 * comes from the static counter shared through LineElementView, so it depends on the order in
 * which continuation marks are drawn. ResetContinuationLineNumber sets the counter to 0, so the
 * first mark drawn after a reset is numbered 1.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using WindLDR.Globals.WindLDROptions;
using WindLDR.DataClasses.Instructions.LineElements;

namespace WindLDR.ScreenEntityManager.InstructionsView.LineElementsView
{
	/// <summary>
	/// This class is responsible for drawing a continuation line view, which is used to continue
	/// a ladder logic rung relation from the previous rung.
	/// </summary>
	public class ContinuationLinePrevView : LineElementView
	{
		/// <summary>
		/// This ctor is used by all instruction banks.
		/// </summary>
		/// <param name="a_ContinuationLinePrev">The continuation line obj shown by this view.</param>
		public ContinuationLinePrevView( ContinuationLinePrev a_ContinuationLinePrev )
		{
			this.RungElement = a_ContinuationLinePrev;
		}

		/// <summary>
		/// bIsRungCommented: This flag indicates whether the rung contains commented text or logic (i.e. I/O)
		/// </summary>
		public override void Draw( Graphics a_GraphicsObject, Point a_ptStartPoint, bool a_bIsRungCommented )
		{
			Point ptUpperLeft = this.GetUpperLeftPoint( RungElement, a_ptStartPoint );
            // The offset skips the rows kept for coil comment text, so the arrow lines up with the
            // coils beside it; for example, 2 comment lines at a character height of 12 push it
            // down 24 units.
            ptUpperLeft = new Point( ptUpperLeft.X, ( int )( ptUpperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight ) );

			DrawCoil( a_GraphicsObject, ptUpperLeft );
		}

		/// <summary>
		/// Draws the continuation arrow and its line number.
		/// </summary>
		/// <param name="graphicsObject"></param>
		/// <param name="ptUpperLeft"></param>
		public void DrawCoil( Graphics graphicsObject, Point ptUpperLeft )
		{			
            Pen arrowPen = new Pen( WindLDROptionsData.LadderPreferences.LadderLineColor );
            arrowPen.DashStyle = DashStyle.Solid;
			// Square caps extend each stroke past its ends by half the pen width, which closes the
			// joints where the arrowhead strokes meet the shaft.
			arrowPen.StartCap = LineCap.Square;
			arrowPen.EndCap = LineCap.Square;

			// 06032008 - change LadderLine width based on DPIX after setting LadderCoil Modification
            arrowPen.Width = ( float )WindLDROptionsData.LadderPreferences.LadderLineWidth * ( graphicsObject.DpiX / graphicsObject.DpiY );

            // Half the coil height, rounded up, gives the vertical centre of the cell; a
            // CoilHeight of 15 gives 8.
            int centreX = ( int )Math.Ceiling( WindLDROptionsData.LadderPreferences.CoilHeight / 2.0 );

            // The width covers every column the element spans and is never less than 1; an element
            // from column 2 to column 3 with a CoilWidth of 30 gives 30.
            int widthOne = ( int )Math.Max( 1, ( ( RungElement.EndPosition.X - RungElement.GetStartPosition( 0 ).X ) * WindLDROptionsData.LadderPreferences.CoilWidth ) );

            if( 1 == WindLDROptionsData.LadderPreferences.CoilWidth )
            {
                widthOne++;
            }

            // padding1 is the point where the two slanted strokes meet the shaft; with a CoilWidth
            // of 30 it is 10, so the shaft runs from 10 to widthOne.
            int padding1 = ( int )Math.Floor( ( double )( WindLDROptionsData.LadderPreferences.CoilWidth / 3 ) );

			int p1x = ( int )( ( ptUpperLeft.X + padding1 ) * GetDPIRatio( graphicsObject ) );
			int p1y = ( int )( ( ptUpperLeft.Y + centreX ) * GetDPIRatio( graphicsObject ) );
			int p2x = ( int )( ( ptUpperLeft.X + 1 * widthOne ) * GetDPIRatio( graphicsObject ) );
			int p2y = ( int )( ( ptUpperLeft.Y + centreX ) * GetDPIRatio( graphicsObject ) );

			Point p1 = new Point( p1x, p1y );
			Point p2 = new Point( p2x, p2y );
            
			graphicsObject.DrawLine( arrowPen, p1, p2 );

			// The upper stroke runs from the cell's top-left corner down to the meeting point on
			// the shaft.
			p1x = ( int ) ( ( ptUpperLeft.X + 0 ) * GetDPIRatio( graphicsObject ) );
			p1y = ( int ) ( ( ptUpperLeft.Y + 0 ) * GetDPIRatio( graphicsObject ) );
			p2x = ( int ) ( ( ptUpperLeft.X + padding1 ) * GetDPIRatio( graphicsObject ) );
			p2y = ( int ) ( ( ptUpperLeft.Y + centreX ) * GetDPIRatio( graphicsObject ) );
			p1 = new Point( p1x, p1y );
			p2 = new Point( p2x, p2y );

			graphicsObject.DrawLine( arrowPen, p1, p2 );

			// The lower stroke mirrors it from the bottom-left corner, so the two strokes form a
			// ">" head at the left end of the shaft.
			p1x = ( int ) ( ( ptUpperLeft.X + 0 ) * GetDPIRatio( graphicsObject ) );
			p1y = ( int ) ( ( ptUpperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight ) * GetDPIRatio( graphicsObject ) );
			p2x = ( int )( ( ptUpperLeft.X + padding1 ) * GetDPIRatio( graphicsObject ) );
			p2y = ( int ) ( ( ptUpperLeft.Y + centreX ) * GetDPIRatio( graphicsObject ) );
			p1 = new Point( p1x, p1y );
			p2 = new Point( p2x, p2y );

			graphicsObject.DrawLine( arrowPen, p1, p2 );
			arrowPen.Dispose();

			// The counter goes up on every call, so each redraw advances it unless the caller
			// resets it before drawing the rungs again.
			LineElementView.prevContinuationLineNumber++;

            // The drawn number is kept on the data object as well as in the shared counter.
            RungElement.PrevContinuationNo = LineElementView.prevContinuationLineNumber;
			       
			Brush textBrush = new SolidBrush( WindLDROptionsData.LadderPreferences.CoilNameColor );

			// The text box runs from the middle of the arrow to its right end and rises one
			// average character height above the shaft, so the number sits over the right half of
			// the line; NoClip lets a longer number spill outside the box.
			int x = ptUpperLeft.X + widthOne / 2;
			int y = ( int )( ptUpperLeft.Y + centreX - WindLDROptionsData.LadderPreferences.AvrageCharacterHeight );
			Rectangle coilNameRect = new Rectangle( x, y, ( ptUpperLeft.X + widthOne ) - x, ( ptUpperLeft.Y + centreX ) - y );
			StringFormat strFormat = new StringFormat();
			strFormat.FormatFlags = StringFormatFlags.NoClip;

			// When the page scale differs from ZoomFactor, a temporary font is built with
			// RungFont's size times PageScale and is disposed right after use; otherwise the
			// prepared ZoomRungFont is used as it is.
			if ( graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor )
			{
                Font tempFont = new Font( WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, 
                                          WindLDROptionsData.LadderPreferences.RungFont.Style );
				graphicsObject.DrawString( RungElement.PrevContinuationNo.ToString(), tempFont, textBrush, coilNameRect, strFormat );                
				tempFont.Dispose();
			}
			else
			{
				graphicsObject.DrawString( RungElement.PrevContinuationNo.ToString(), WindLDROptionsData.LadderPreferences.ZoomRungFont, textBrush, coilNameRect, strFormat );
			}
			textBrush.Dispose();
			strFormat.Dispose();
		}
	}
}
