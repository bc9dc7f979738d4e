/*
 * Draws a data-logging instruction: operand comments along the top, then an optional live-state
 * overlay and the coil beneath. Draw first asks DisplayModifiedValues whether a full redraw is
 * due; if not, only a modified coil's monitored state is refreshed and Draw returns early. The
 * overlay appears only for uncommented rungs in online-edit, monitor or simulation mode.
 */
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.ScreenEntityManager;
using System;
using System.Drawing;
using WindLDR.Globals.WindLDROptions;
using System.Drawing.Drawing2D;

namespace ScreenEntityManager.InstructionsView.Logging
{
	public class DataLogView : WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView.AdvancedInstructionsView
	{
		#region Constructors

		public DataLogView(RungElement fileDataProcessingInstruction)
		{
			this.RungElement = fileDataProcessingInstruction;
		}

		#endregion Constructors

		#region Methods

		public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
		{
			// Get preferences
			LadderPreferences preferences = WindLDROptionsData.LadderPreferences;

			// Get upper left coordinateS for text area
			Point upperLeft = GetUpperLeftPoint(RungElement, startPoint);

			// True means the partial refresh is already done, so nothing more is drawn.
			if (DisplayModifiedValues(graphicsObject, upperLeft, isRungCommented)) return;

			//Display Comment for all Operands
			int lineSpacing = Math.Max(3, (int)preferences.LadderLineWidth);
			// Four comments sit side by side, each a coil width plus line width further right,
			// inset by at least 3 pixels. Example: coil width 50, line width 2, operand 2 starts
			// at upperLeft.X + 104 + 3.
			int operandCount = 4;
			for (int i = 0; i < operandCount; i++)
			{
				if (preferences.IsRPRFixed)
				{
					// With a fixed RPR column, only operands before it show, and only
					// allocation-number ones; RPRColumnNo 3 allows operands 0 and 1.
					if (i < preferences.RPRColumnNo - 1)
					{
						string comment = symbolTable.GetComment(RungElement.GetOperand(i).AllocationNumber);

						if (RungElement.GetOperand(i).EnumOperandFieldType == EnumOperandFieldType.AllocationNumberType)
						{
							DisplayComment(graphicsObject, RungElement,
								new Point(
									(int)(upperLeft.X + (i * (preferences.CoilWidth + preferences.LadderLineWidth)) + lineSpacing),
									upperLeft.Y),
									comment);
						}
					}
				}
				else
				{
					string comment = symbolTable.GetComment(RungElement.GetOperand(i).AllocationNumber);

					DisplayComment(graphicsObject, RungElement,
						new Point(
							(int)(upperLeft.X + (i * (preferences.CoilWidth + preferences.LadderLineWidth)) + lineSpacing),
							upperLeft.Y),
							comment);
				}
			}

			// Moves below the comment band so the coil and overlay sit under the comments.
			upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + preferences.CommentLinesPerCoil * preferences.AvrageCharacterHeight));

			if (isRungCommented == false)	//this is for un comments enviroment
			{
				if (this.editorMode == EnumEditorMode.OnlineEdit
						|| this.editorMode == EnumEditorMode.Monitor
						|| this.editorMode == EnumEditorMode.Simulation
					)
				{
					this.MonitorSimulateCoil(this.RungElement, graphicsObject, upperLeft, true);
				}
			}

			//Draw Coil
			DrawCoil(this.RungElement, graphicsObject, upperLeft);
		}

		/// <summary>
		/// With GlobalObjects.DrawAll false it always returns true, first redrawing the monitored
		/// state of a modified, uncommented element in online-edit, monitor or simulation mode;
		/// with DrawAll true it draws nothing and returns false.
		/// </summary>
		private bool DisplayModifiedValues(Graphics graphicsObject, Point upperLeft, bool isRungCommented)
		{
			if (GlobalObjects.DrawAll == false)
			{
				if (isRungCommented == false) //this is for un comments enviroment
				{
					if (this.rungElement.IsModified)
					{
						if (this.editorMode == EnumEditorMode.OnlineEdit
								|| this.editorMode == EnumEditorMode.Monitor
								|| this.editorMode == EnumEditorMode.Simulation
							)
						{
							upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CommentLinesPerCoil *
								WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));

							this.MonitorSimulateCoil(this.rungElement, graphicsObject, upperLeft, true);
						}
					}
				}

				return true;
			}

			return false;
		}

		#endregion Methods
	}
}
