/*
 * Converts between pixel positions in the ladder editor and a rung's logical column and row, using
 * the column spacing (element width plus ladder line width), row height and reference-area origin
 * from the global ladder preferences. FindRungAtClientPixel picks the rung index under a Y pixel.
 * The screen-to-logical methods then subtract that rung's start pixel and ladder-area offset and
 * divide by the grid sizes, and the logical-to-screen overloads multiply back out. The last two
 * methods shift a point by the client rectangle's corner in opposite directions.
 */
using System.Drawing;
using WindLDR.Globals.WindLDROptions;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.ScreenEntityManager
{
	public class CoordinatesConverstion
	{
		#region Methods

		/// <summary>
		/// Returns the first rung, at or after the start rung number, whose span from its own start
		/// pixel up to the next rung's start pixel holds the Y value; X is ignored. Example: start
		/// pixels 0, 40, 100 with Y 50 give index 1. When no span matches, the last index comes
		/// back, so an empty list gives -1.
		/// </summary>
		public static int FindRungAtClientPixel(IProgram program, Point a_ptScreenPoint)
		{
			int a_iYScreenPoint = a_ptScreenPoint.Y;

			for (int i = 0; i < program.RungList.Count - 1; i++)
			{
				IRung currentRung = program.RungList[i];
				IRung nextRung = program.RungList[i + 1];

				if (i < program.GetStartRungNumber()) continue;

				if (currentRung.GetStartPixel() <= a_iYScreenPoint
						&& a_iYScreenPoint < nextRung.GetStartPixel())
				{
					return i;
				}
			}

			return program.RungList.Count - 1;
		}

		/// <summary>
		/// Shifts X right by half a column first, so the truncating division picks the nearest
		/// column line instead of the column containing the point. Example: reference X 20, spacing
		/// 60, screen X 70 gives (70-20)/60 = 0 plainly but (100-20)/60 = 1 here.
		/// </summary>
		public static Point GetLogicalDrawPointFromScreenPoint(IProgram program, int a_iRungIndex, int a_iYScrollPos, Point a_ptScreenPoint, bool a_bIsLimitedToRungSize)
		{
			int xSpacing = (int)(WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDROptionsData.LadderPreferences.LadderLineWidth);

			Point modifiedPoint = new Point(a_ptScreenPoint.X + xSpacing / 2, a_ptScreenPoint.Y);

			return GetLogicalPointFromScreenPoint(program, a_iRungIndex, a_iYScrollPos, modifiedPoint, a_bIsLimitedToRungSize);
		}

		/// <summary>
		/// Y adds the scroll position to match the rung's start pixel. Example: reference X 20,
		/// spacing 60, row height 20, screen (150, 30), scroll 200, rung start 180, ladder offset
		/// 10 give column (150-20)/60 = 2 and row (30+200-180-10)/20 = 2.
		/// </summary>
		public static Point GetLogicalPointFromScreenPoint(IProgram program, int a_iRungIndex, int a_iYScrollPos, Point a_ptScreenPoint, bool a_bIsLimitedToRungSize)
		{
			if (program == null)
			{
				return (new Point(0, 0));
			}

			// Potential exceptions.
			if (a_ptScreenPoint.X < 0)
			{
				a_ptScreenPoint.X = 0;
			}
			if (a_ptScreenPoint.Y < 0)
			{
				a_ptScreenPoint.Y = 0;
			}

			IRung rung = program.GetRung(a_iRungIndex);

			Point ptLogicalPoint = new Point(0, 0);

			int xSpacing = (int)(WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDROptionsData.LadderPreferences.LadderLineWidth);

			ptLogicalPoint.X = (a_ptScreenPoint.X - WindLDROptionsData.LadderPreferences.GetReferenceArea().X) / xSpacing;

			if (ptLogicalPoint.X < 0)
			{
				ptLogicalPoint.X = 0;
			}

			ptLogicalPoint.Y = (int)(
					(a_ptScreenPoint.Y + a_iYScrollPos - rung.GetStartPixel() - rung.GetOffsetToLadderArea())
					/ WindLDROptionsData.LadderPreferences.GetRungElementHeight());

			if (a_bIsLimitedToRungSize == true)
			{
				if (ptLogicalPoint.Y >= rung.GetLadderLines())
				{
					ptLogicalPoint.Y = rung.GetLadderLines() - 1;
				}

				if (ptLogicalPoint.X >= rung.GetLadderColumns())
				{
					ptLogicalPoint.X = rung.GetLadderColumns() - 1;
				}
			}

			// Runs after the size limit, so a rung with no ladder lines still yields row 0 rather
			// than -1.
			if (ptLogicalPoint.Y < 0)
			{
				ptLogicalPoint.Y = 0;
			}

			return (ptLogicalPoint);
		}

		/// <summary>
		/// Works like GetLogicalPointFromScreenPoint for a printed page: the rung's start pixel
		/// moves up by the height of the earlier pages. Example: start 1500, page 3, height 600
		/// give 1500 - 1200 = 300; a rung begun on an earlier page clamps to 0.
		/// </summary>
		public static Point GetLogicalPrintPointFromScreenPoint(IProgram program, int rungIndex, int yScrollPos, Point screenPoint, bool isLimitedToRungSize,
					int pageNumber, int clientRectangleHeight)
		{
			if (program == null)
			{
				return (new Point(0, 0));
			}

			// Potential exceptions.
			if (screenPoint.X < 0)
			{
				screenPoint.X = 0;
			}
			if (screenPoint.Y < 0)
			{
				screenPoint.Y = 0;
			}

			IRung rung = program.GetRung(rungIndex);

			Point ptLogicalPoint = new Point(0, 0);

			int xSpacing = (int)(WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDROptionsData.LadderPreferences.LadderLineWidth);

			ptLogicalPoint.X = (screenPoint.X - WindLDROptionsData.LadderPreferences.GetReferenceArea().X) / xSpacing;

			if (ptLogicalPoint.X < 0)
			{
				ptLogicalPoint.X = 0;
			}

			int startPixel = (int)rung.GetStartPixel() - (pageNumber - 1) * clientRectangleHeight;

			if (startPixel < 0)
			{
				startPixel = 0;
			}

			ptLogicalPoint.Y = (int)(
					(screenPoint.Y + yScrollPos - startPixel - rung.GetOffsetToLadderArea()) / WindLDROptionsData.LadderPreferences.GetRungElementHeight());

			if (isLimitedToRungSize == true)
			{
				if (ptLogicalPoint.Y >= rung.GetLadderLines())
				{
					ptLogicalPoint.Y = rung.GetLadderLines() - 1;
				}

				if (ptLogicalPoint.X >= rung.GetLadderColumns())
				{
					ptLogicalPoint.X = rung.GetLadderColumns() - 1;
				}
			}

			if (ptLogicalPoint.Y < 0)
			{
				ptLogicalPoint.Y = 0;
			}

			return (ptLogicalPoint);
		}

		/// <summary>
		/// X is the column's left edge; Y passes the coil comment band and half the coil height
		/// inside the row, with no scroll term. Example: reference X 20, spacing 60, column 2 give
		/// X 140. A missing program or rung gives (0, 0).
		/// </summary>
		public static Point GetScreenPointFromLogicalPoint(IProgram program, int a_iRungIndex, Point a_ptLogicalPoint)
		{
			Point ptScreenPoint = new Point(0, 0);

			if (program == null || program.GetRung(a_iRungIndex) == null)
			{
				return (ptScreenPoint);
			}

			IRung rung = program.GetRung(a_iRungIndex);

			int yOffset =
					(int)(rung.GetStartPixel()
					+ rung.GetOffsetToLadderArea()
					+ WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight
					+ WindLDROptionsData.LadderPreferences.CoilHeight / 2);

			int xSpacing = (int)(WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDROptionsData.LadderPreferences.LadderLineWidth);

			ptScreenPoint = new Point(
					a_ptLogicalPoint.X * xSpacing + WindLDROptionsData.LadderPreferences.GetReferenceArea().X,
					(int)(yOffset + a_ptLogicalPoint.Y * WindLDROptionsData.LadderPreferences.GetRungElementHeight()));

			return (ptScreenPoint);
		}

		/// <summary>
		/// Same computation as the overload above, taking the rung directly.
		/// </summary>
		public static Point GetScreenPointFromLogicalPoint(IRung rung, Point a_ptLogicalPoint)
		{
			Point ptScreenPoint = new Point(0, 0);

			if (rung == null)
			{
				return (ptScreenPoint);
			}

			int yOffset =
					(int)(rung.GetStartPixel()
					+ rung.GetOffsetToLadderArea()
					+ WindLDROptionsData.LadderPreferences.CommentLinesPerCoil * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight
					+ WindLDROptionsData.LadderPreferences.CoilHeight / 2);

			int xSpacing = (int)(WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDROptionsData.LadderPreferences.LadderLineWidth);

			ptScreenPoint = new Point(
					a_ptLogicalPoint.X * xSpacing + WindLDROptionsData.LadderPreferences.GetReferenceArea().X,
					(int)(yOffset + a_ptLogicalPoint.Y * WindLDROptionsData.LadderPreferences.GetRungElementHeight()));

			return (ptScreenPoint);
		}

		/// <summary>
		/// Adds the client rectangle's top-left corner; LadderPointToScreenPoint subtracts it, so
		/// each undoes the other.
		/// </summary>
		public static Point ScreenPointToLadderPoint(Point screenPoint, Rectangle clientRectangle)
		{
			return new Point(
												screenPoint.X + clientRectangle.Left,
												screenPoint.Y + clientRectangle.Top);
		}

		public static Point LadderPointToScreenPoint(Point screenPoint, Rectangle clientRectangle)
		{
			return new Point(
												screenPoint.X - clientRectangle.Left,
												screenPoint.Y - clientRectangle.Top);
		}

		#endregion	// Methods
	}
}
