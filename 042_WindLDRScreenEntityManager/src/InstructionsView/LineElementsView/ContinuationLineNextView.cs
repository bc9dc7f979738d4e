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
	/// a ladder logic rung relation to the next rung.
	/// </summary>
	public class ContinuationLineNextView : LineElementView
	{
		/// <summary>
		/// This ctor is used by all instruction banks.
		/// </summary>
		/// <param name="a_ContinuationLineNext">The continuation line obj shown by this view.</param>
		public ContinuationLineNextView( ContinuationLineNext a_ContinuationLineNext )
		{
			this.RungElement = a_ContinuationLineNext;
		}

		/// <summary>
		/// bIsRungCommented: This flag indicates whether the rung contains commented text or logic (i.e. I/O)
		/// </summary>
		public override void Draw( Graphics a_GraphicsObject, Point a_ptStartPoint, bool a_bIsRungCommented )
		{
			Point ptUpperLeft = this.GetUpperLeftPoint( RungElement, a_ptStartPoint );
            // The rung start point is shifted down by the space reserved for comment lines above
            // each element, so the arrow is drawn below that text rather than over it.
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
			arrowPen.StartCap = LineCap.Square;
			arrowPen.EndCap = LineCap.Square;

			// 06032008 - change LadderLine width based on DPIX after setting LadderCoil Modification
            arrowPen.Width = ( float )WindLDROptionsData.LadderPreferences.LadderLineWidth * ( graphicsObject.DpiX / graphicsObject.DpiY );
            
            // Half the coil height rounded up, used as the vertical middle of the arrow; a coil
            // height of 9 gives 5.
            int centreX = ( int )Math.Ceiling( WindLDROptionsData.LadderPreferences.CoilHeight / 2.0 );

            // Width spans the columns the element covers times the coil width, and is kept at no
            // less than 1 so a zero or negative span still draws something.
            int widthOne = ( int )Math.Max( 1, ( ( RungElement.EndPosition.X - RungElement.GetStartPosition( 0 ).X )
                * WindLDROptionsData.LadderPreferences.CoilWidth ) );

            // With a coil width of 1 the width would stay at 1, so one pixel is added to keep the
            // arrow from collapsing to a single point.
            if( 1 == WindLDROptionsData.LadderPreferences.CoilWidth )
            {
                widthOne++;
			}

            // CoilWidth / 3 is integer division done before the cast, so Ceiling and Floor both
            // get a whole number and give the same value; a coil width of 10 gives 3 for each.
            int padding1 = ( int )Math.Ceiling( ( double )( WindLDROptionsData.LadderPreferences.CoilWidth / 3 ) );
            int padding2 = ( int )Math.Floor( ( double )( WindLDROptionsData.LadderPreferences.CoilWidth / 3 ) );

			// Both X and Y are scaled by the DPI ratio, the same as the other points, so this
			// start point stays on the shaft.
			Point p1 = new Point( ( int ) ( ptUpperLeft.X * GetDPIRatio( graphicsObject ) ), 
                                  ( int )( ( ptUpperLeft.Y + centreX ) * GetDPIRatio( graphicsObject ) ) );
			Point p2 = new Point( ( int )( ( ptUpperLeft.X + widthOne ) * GetDPIRatio( graphicsObject ) ), 
                                  ( int )( ( ptUpperLeft.Y + centreX ) * GetDPIRatio( graphicsObject ) ) );

			graphicsObject.DrawLine( arrowPen, p1, p2 );

			// The two slanted strokes run from the top and the bottom, at the padded X, to the tip
			// at the right end of the shaft, which makes the arrow head.
			p1 = new Point( ( int ) ( ( ptUpperLeft.X + padding1 + padding2 ) * GetDPIRatio( graphicsObject ) ), 
                            ( int )( ptUpperLeft.Y  * GetDPIRatio( graphicsObject ) ) );
			p2 = new Point( ( int )( ( ptUpperLeft.X + widthOne ) * GetDPIRatio( graphicsObject ) ), 
                            ( int )( ( ptUpperLeft.Y + centreX ) * GetDPIRatio( graphicsObject ) ) );

			graphicsObject.DrawLine( arrowPen, p1, p2 );

			p1 = new Point( ( int ) ( ( ptUpperLeft.X + padding1 + padding2 ) * GetDPIRatio( graphicsObject ) ), 
                            ( int ) ( ( ptUpperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight ) * GetDPIRatio( graphicsObject ) ) );
			p2 = new Point( ( int ) ( ( ptUpperLeft.X + widthOne ) * GetDPIRatio( graphicsObject ) ), 
                            ( int ) ( ( ptUpperLeft.Y + centreX ) * GetDPIRatio( graphicsObject ) ) );

			graphicsObject.DrawLine( arrowPen, p1, p2 );
			arrowPen.Dispose();

			// The shared counter goes up on every draw, so the numbers follow draw order and keep
			// rising across repaints until ResetContinuationLineNumber is called.
			LineElementView.nextContinuationLineNumber++;

            // Draw the LineNumber;
            RungElement.NextContinuationNo = nextContinuationLineNumber;
          
			Brush textBrush = new SolidBrush( WindLDROptionsData.LadderPreferences.CoilNameColor );

			int x = ptUpperLeft.X + widthOne / 2;
			int y = ( int ) ( ptUpperLeft.Y + centreX - WindLDROptionsData.LadderPreferences.AvrageCharacterHeight );
			// The label box runs from the middle of the arrow to its right end, and from one
			// character height above the shaft down to the shaft.
			Rectangle coilNameRect = new Rectangle( x, y, ( ptUpperLeft.X + widthOne ) - x, ( ptUpperLeft.Y + centreX ) - y );
			StringFormat strFormat = new StringFormat();
			// NoClip lets a number wider than the box still draw in full.
			strFormat.FormatFlags = StringFormatFlags.NoClip;

			// When the page scale is not the zoom factor, as when printing, a font is built from
			// the rung font scaled by the page scale rather than using the cached zoomed font.
			if ( graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor )
			{
                Font tempFont = new Font( WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, 
                                          WindLDROptionsData.LadderPreferences.RungFont.Style );
                graphicsObject.DrawString( RungElement.NextContinuationNo.ToString(), tempFont, textBrush, coilNameRect, strFormat );               
                tempFont.Dispose();
			}
			else
			{
				graphicsObject.DrawString( RungElement.NextContinuationNo.ToString(), WindLDROptionsData.LadderPreferences.ZoomRungFont, textBrush, coilNameRect, strFormat );
			}			
			textBrush.Dispose();
			strFormat.Dispose();
		}
	}
}
