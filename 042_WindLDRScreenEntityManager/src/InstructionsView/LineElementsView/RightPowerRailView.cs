/*
 * Draws the right power rail as a single vertical line in the element's column, from its top row
 * through the rows it occupies. It works out its place from the element's grid start and uses the
 * same layout rules as the left rail. When continuous rungs are shown, the line also reaches up
 * over the rung comment lines and, when mnemonics are shown, down over the mnemonic lines.
 * Otherwise it covers only the element's rows, scaled by DpiX/DpiY.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.Globals.WindLDROptions;
using WindLDR.DataClasses.Instructions.LineElements;

namespace WindLDR.ScreenEntityManager.InstructionsView.LineElementsView
{
	/// <summary>
	/// This class represents the right powerrail line obj.
	/// </summary>
	public class RightPowerRailView : VerticalLineView
	{
		/// <summary>
		/// This ctor is used for all types of the right powerrail.
		/// </summary>
		/// <param name="a_RightPowerRail">The right powerrail obj shown by this view.</param>
		public RightPowerRailView( RightPowerRail a_RightPowerRail )
			: base( a_RightPowerRail )
		{
			this.RungElement = a_RightPowerRail;
		}

		/// <summary>
		/// bIsRungCommented: This flag indicates whether the rung contains commented text or logic (i.e. I/O)
		/// </summary>
		public override void Draw( Graphics a_GraphicsObject, Point a_ptStartPoint, bool a_bIsRungCommented )
		{
			// Rows covered, at least 1; start row 1 and end row 4 give 3, and identical rows give
			// 1.
			int heightVer = Math.Max( 1, ( RungElement.GetEndPosition( 0 ).Y - RungElement.GetStartPosition( 0 ).Y ) );
			Pen vLine = new Pen( WindLDROptionsData.LadderPreferences.LadderLineColor );

            // The column index times the sum of coil width and line width places the rail; for
            // example, column 10 with a coil width of 30 and a line width of 2 lands 320 units
            // right of the reference area.
            int XLocation = ( int ) ( a_ptStartPoint.X + WindLDROptionsData.LadderPreferences.GetReferenceArea().X + RungElement.GetStartPosition( 0 ).X
                                               * ( WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth ) );

            // The comment offset included here is taken off again before any point is built, so
            // only the row offset stays.
            int YLocation = ( int ) ( a_ptStartPoint.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight
                                               + ( RungElement.GetStartPosition( 0 ).Y
                                               * WindLDROptionsData.LadderPreferences.GetRungElementHeight() ) );

            Point ptUpperLeft = new Point( XLocation, YLocation );

			vLine.Color = WindLDROptionsData.LadderPreferences.LadderLineColor;

            vLine.DashStyle = DashStyle.Solid;
			vLine.StartCap = LineCap.Square;
			vLine.EndCap = LineCap.Square;

			// 06032008 - change LadderLine width based on DPIX after setting LadderCoil Modification
            vLine.Width = ( float )WindLDROptionsData.LadderPreferences.LadderLineWidth * ( a_GraphicsObject.DpiX / a_GraphicsObject.DpiY );

			// After this step, ptUpperLeft sits at the top of the rail's first row, with no coil
			// comment space below it.
			ptUpperLeft.Y -= ( int )( WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight );

			if ( WindLDROptionsData.LadderPreferences.CanShowContinuousRung )
			{
				// The upper end climbs one character height more than the number of rung comment
				// lines; with no comment lines it still rises one character height, scaled by
				// GetDPIRatio.
				Point p1 = new Point( ( int ) ( ptUpperLeft.X * GetDPIRatio( a_GraphicsObject ) ), 
                                      ( int ) ( ptUpperLeft.Y - ( RungElement.RungCommentLineCount + 1 )
					                 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * GetDPIRatio( a_GraphicsObject ) ) );

				Point p2;

				if ( WindLDROptionsData.LadderPreferences.CanShowContinuousRung && WindLDROptionsData.LadderPreferences.CanDisplayMnemonics )
				{
					// When mnemonics are displayed, the lower end adds the rung's mnemonic line
					// count in character heights below its rows.
					p2 = new Point( ( int ) ( ptUpperLeft.X * GetDPIRatio( a_GraphicsObject ) ), 
                                    ( int ) ( ptUpperLeft.Y + ( ( heightVer * WindLDROptionsData.LadderPreferences.GetRungElementHeight() ) + RungElement.RungMnemonicLineCount
                                              * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * GetDPIRatio( a_GraphicsObject ) ) ) );
				}
				else
				{
					p2 = new Point( ( int ) ( ptUpperLeft.X * GetDPIRatio( a_GraphicsObject ) ), 
                                    ( int ) ( ptUpperLeft.Y + heightVer * WindLDROptionsData.LadderPreferences.GetRungElementHeight() * GetDPIRatio( a_GraphicsObject ) ) );
				}

				// In the print-preview mode for the current rung's continuation line, the rail
				// gains one extra character height at the bottom.
				if ( WindLDROptionsData.LadderPreferences.ContiLineForCurrRungInPrintPreview )
				{
					p2.Y += ( int ) WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
				}

				a_GraphicsObject.DrawLine( vLine, p1, p2 );
			}
			else
			{
				// Without continuous rungs, the rail spans only its rows, with both ends scaled by
				// DpiX/DpiY instead of GetDPIRatio.
				Point p1 = new Point( ( int ) ( ptUpperLeft.X * ( a_GraphicsObject.DpiX / a_GraphicsObject.DpiY ) ), 
                                      ( int ) ( ptUpperLeft.Y  * ( a_GraphicsObject.DpiX / a_GraphicsObject.DpiY ) ) );
				Point p2 = new Point( ( int ) ( ptUpperLeft.X * ( a_GraphicsObject.DpiX / a_GraphicsObject.DpiY ) ), 
                                      ( int ) ( ptUpperLeft.Y + heightVer * WindLDROptionsData.LadderPreferences.GetRungElementHeight()  
                                      * ( a_GraphicsObject.DpiX / a_GraphicsObject.DpiY ) ) );
				a_GraphicsObject.DrawLine( vLine, p1, p2 );
			}
			vLine.Dispose();
		}
	}
}
