using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using WindLDR.Globals.WindLDROptions;
using WindLDR.DataClasses.Instructions.LineElements;

namespace WindLDR.ScreenEntityManager.InstructionsView.LineElementsView
{

	/// <summary>
	/// This class represents the horizontal line obj.
	/// </summary>
	public class HorizontalLineView : LineElementView
	{
		/// <summary>
		/// This ctor is used by all the coil banks that the horizontal line extends into.
		/// </summary>
		/// <param name="a_HorizontalLine">The horizontal line obj shown by this view.</param>
		public HorizontalLineView( HorizontalLine a_HorizontalLine )
		{
			this.RungElement = a_HorizontalLine;
		}

		/// <summary>
		/// bIsRungCommented: This flag indicates whether the rung contains commented text or logic (i.e. I/O)
		/// </summary>
		public override void Draw( Graphics a_GraphicsObject, Point a_ptStartPoint, bool a_bIsRungCommented )
		{
			Point ptUpperLeft = this.GetUpperLeftPoint( RungElement, a_ptStartPoint );
            // Moves the point below the comment lines reserved above each element so the wire
            // lines up with the coils.
            ptUpperLeft = new Point( ptUpperLeft.X, ( int )( ptUpperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight ) );
            DrawCoil( a_GraphicsObject, ptUpperLeft );
        }

		/// <summary>
		/// Draw the coil
		/// </summary>
		/// <param name="a_ptUpperLeft">UpperLeft point of the coil without its comment and name.</param>
		public void DrawCoil( Graphics a_GraphicsObject, Point a_ptUpperLeft )
		{
			Pen horzLine = new Pen( WindLDROptionsData.LadderPreferences.LadderLineColor );
            horzLine.DashStyle = DashStyle.Solid;
			horzLine.StartCap = LineCap.Square;
			horzLine.EndCap = LineCap.Square;

			// 06032008 - change LadderLine width based on DPIX after setting LadderCoil Modification
            horzLine.Width = ( float )WindLDROptionsData.LadderPreferences.LadderLineWidth * ( a_GraphicsObject.DpiX / a_GraphicsObject.DpiY );
            
            // Half the coil height rounded up gives the row middle where the wire runs; 9 gives 5.
            int centreX = ( int )Math.Ceiling( WindLDROptionsData.LadderPreferences.CoilHeight / 2.0 );

            // Columns covered times coil width, kept at 1 or more so a zero-length element still
            // draws a point.
            int widthHor = ( int )Math.Max( 1, ( RungElement.EndPosition.X - RungElement.GetStartPosition( 0 ).X ) * WindLDROptionsData.LadderPreferences.CoilWidth );
            
            // Both ends scale the whole sum by the DPI ratio, so the wire stays level.
            Point p1 = new Point( ( int ) ( a_ptUpperLeft.X * GetDPIRatio( a_GraphicsObject ) ), 
                                  ( int ) ( ( a_ptUpperLeft.Y + centreX ) * GetDPIRatio( a_GraphicsObject ) ) );
            Point p2 = new Point( ( int ) ( ( a_ptUpperLeft.X + widthHor ) * GetDPIRatio( a_GraphicsObject ) ), 
                                  ( int ) ( ( a_ptUpperLeft.Y + centreX ) * GetDPIRatio( a_GraphicsObject ) ) );
            a_GraphicsObject.DrawLine( horzLine, p1, p2 );
            horzLine.Dispose();
        }
	}
}
