using System;
using System.Drawing;
using WindLDR.Globals.WindLDROptions;
using WindLDR.DataClasses.Instructions.LineElements;

namespace WindLDR.ScreenEntityManager.InstructionsView.LineElementsView
{
	/// <summary>
	/// VerticalLineView class represents the rung content Vertical Line Instruction.
	/// </summary>
	public class VerticalLineView : LineElementView
	{
		/// <summary>
		/// Constructor used by all coil banks.
		/// </summary>
		/// <param name="a_VerticalLine">Vertical Line object</param>
		public VerticalLineView( VerticalLine a_VerticalLine )
		{
			RungElement = a_VerticalLine;
		}

		/// <summary>
		/// Function to draw the Vertical Line.
		/// </summary>
		/// <param name="a_GraphicsObject">Graphics object</param>
		/// <param name="a_ptStartPoint">Starting Point</param>
		/// <param name="a_bIsRungCommented">for rung comments</param>
		public override void Draw( Graphics a_GraphicsObject, Point a_ptStartPoint, bool a_bIsRungCommented )
		{
            int xLocation = ( int )( a_ptStartPoint.X + WindLDROptionsData.LadderPreferences.GetReferenceArea().X + RungElement.GetStartPosition( 0 ).X
                              * ( WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth ) );

            int yLocation = ( int )( a_ptStartPoint.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil
                              * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight + ( RungElement.GetStartPosition( 0 ).Y *
                                WindLDROptionsData.LadderPreferences.GetRungElementHeight() ) );

            Point ptUpperLeft = new Point( xLocation, yLocation );
			this.DrawCoil( a_GraphicsObject, ptUpperLeft );
		}

		/// <summary>
		/// Function to draw the vertical line with its height.
		/// </summary>
		/// <param name="a_GraphicsObject">Graphics Object</param>
		/// <param name="a_ptUpperLeft">Starting Point</param>
		public void DrawCoil( Graphics a_GraphicsObject, Point a_ptUpperLeft )
		{
            Pen vLine = new Pen( WindLDROptionsData.LadderPreferences.LadderLineColor );
			vLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			vLine.StartCap = System.Drawing.Drawing2D.LineCap.Square;
			vLine.EndCap = System.Drawing.Drawing2D.LineCap.Square;

			// 06032008 - change LadderLine width based on DPIX after setting LadderCoil Modification
            vLine.Width = ( float )WindLDROptionsData.LadderPreferences.LadderLineWidth * ( a_GraphicsObject.DpiX / a_GraphicsObject.DpiY );

            // Integer division rounds down, unlike the Math.Ceiling used by the horizontal views,
            // so for an odd coil height the vertical line starts one pixel above their wire; a
            // coil height of 9 gives 4 here and 5 there.
            int centerX = ( int )( WindLDROptionsData.LadderPreferences.CoilHeight / 2 );
            // Rows spanned, kept at 1 or more so a vertical line always reaches at least the next
            // row.
            int heightVer = Math.Max( 1, ( RungElement.EndPosition.Y - RungElement.GetStartPosition( 0 ).Y ) );

            // A line whose bottom end lies above the top of the surface, as when scrolled past, is
            // not drawn.
            if( a_ptUpperLeft.Y + centerX + heightVer * ( int )WindLDROptionsData.LadderPreferences.GetRungElementHeight() < 0 )
            {
                vLine.Dispose();
                return;
            }

            // The line runs from the middle of its start row down by whole row heights, so it
            // joins the horizontal wires of both rows.
            int leftY = ( int ) ( ( a_ptUpperLeft.Y + centerX ) * GetDPIRatio( a_GraphicsObject ) );
            int heightY = ( int ) ( ( a_ptUpperLeft.Y + centerX + heightVer * WindLDROptionsData.LadderPreferences.GetRungElementHeight() ) * GetDPIRatio( a_GraphicsObject ) );
            int widthX = ( int ) ( a_ptUpperLeft.X * GetDPIRatio( a_GraphicsObject ) );

            Point ptleft = new Point( widthX, leftY );
            Point ptheight = new Point( widthX, heightY );

            a_GraphicsObject.DrawLine( vLine, ptleft, ptheight );
            vLine.Dispose();
        }
	}
}
