/*
 * Drives pointer feedback, drag auto-scrolling and selection bookkeeping for the drawing screen.
 * ProcessChangeMousePointer hit-tests the components at the stored tempPoint and, when a connector
 * or a side is hit, asks ChangeMousePointer to turn the connector name into a resize cursor.
 * moveSelectedCompRect scrolls the DrawSite when a dragged selection reaches a visible edge and
 * clamps the move step so the selection stays in view. The other methods rebuild draw components
 * from data components through DrawFactory, compute bounding rectangles, convert panel points into
 * zoomed drawing coordinates, and gather the components whose popup frame is selected, searching
 * inside groups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Factory;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.ProjectDB;


namespace WindOINV3.Drawing
{
	/*
	 * class DrawScreen is the main screen class that is used for drawing screen objects and selections.
	 * This DrawScreen class implements IObserver and IDrawScreen interfaces.
	 */
	public partial class DrawScreen : IObserver, IDrawScreen
	{
		#region Event Handler

		/// <summary>
		/// Picks the panel cursor for the point in tempPoint. With an entity selected, it checks
		/// each component for reshape mode, connector hits, side hits and body hits. With nothing
		/// selected, it stops at the first component hit. A selected popup frame is then checked
		/// and overrides the result. If every branch leaves movingCursor null, the panel keeps its
		/// current cursor.
		/// </summary>
		private void ProcessChangeMousePointer()
		{           
			Cursor movingCursor = null;
			for (int i = 0; i < Components.Count; i++)
			{
				if (SelectedEntity != null)
				{
					// In this branch the cursor is written straight to the panel and movingCursor
					// stays null, so the final assignment leaves it alone unless the popup frame
					// check below sets a value.
					if (reshapComponent && Components[i].IsSelected)
					{
						if (Components[i].GetComponent().ComponentType == "GROUP")
						{
							this.DrawingPanel.Cursor = Helper.GetMoveCursor();
						}
						else
						{
							this.DrawingPanel.Cursor = Helper.GetReshapeCursor();
						}
					}
					else if (!isResizeComponent && !reshapComponent && !isComponentBeingMoved && !(SelectedEntity is PopUpScreenFrame) && SelectedComponents.Count == 1)
					{
						// Sides are only tested in reshape mode when no reshape connector was hit.
						// The cast assumes a component in reshape mode is a DrawShape.
						bool isHitSides = false;
						IDrawObject SelectedConnectorPoint;
						if (Components[i].IsReshapeModeActive)
						{
							SelectedConnectorPoint = Components[i].HitReshapeConnector(tempPoint);
							if (SelectedConnectorPoint == null)
							{
								isHitSides = (Components[i] as DrawShape).HitSides(tempPoint);
							}
						}
						else
						{
							SelectedConnectorPoint = Components[i].HitConnector(tempPoint);
						}

						if (SelectedConnectorPoint != null && selectedComponents.Count == 1)
						{
							SelectedConnector = ((ConnectionPoint)SelectedConnectorPoint).Name;
							// Breaking here keeps the connector found on this component, so later
							// components in the list cannot replace the resize cursor.
							movingCursor = ChangeMousePointer();
							break;
						}
						else if (isHitSides)
						{
							SelectedConnector = string.Empty;
							movingCursor = ChangeMousePointer();
							break;
						}
						else if (string.IsNullOrEmpty(SelectedShapeButton))
						{
							if (Components[i].Hit(tempPoint))
							{
								movingCursor = Cursors.SizeAll;
							}
							else
							{
								// No break is taken on a body hit, so once an earlier component
								// set SizeAll, later misses keep it instead of resetting to
								// Default.
								movingCursor = (movingCursor != Cursors.SizeAll) ? Cursors.Default : movingCursor;
							}
						}
					}
				}
				else if (string.IsNullOrEmpty(SelectedShapeButton) && !Rubberbandselection)
				{
					if (Components[i].Hit(tempPoint))
					{
						movingCursor = Cursors.SizeAll;
						break;
					}
					else
					{
						movingCursor = Cursors.Default;
					}
				}               
			}
			if (SelectedEntity != null && SelectedEntity is PopUpScreenFrame)
			{
				PopUpScreenFrame drawPopUpScreenFrame = (PopUpScreenFrame)SelectedEntity;
				IDrawObject hitConnector = drawPopUpScreenFrame.HitConnector(tempPoint);
				// The popup frame only drives the cursor when no components are selected.
				// Connector hits take priority over an active resize, then moving, then a body
				// hit.
				if (selectedComponents.Count == 0)
				{
					if (hitConnector != null)
					{
						SelectedConnector = ((ConnectionPoint)hitConnector).Name;
						movingCursor = ChangeMousePointer();
					}
					else if (isResizeComponent)
					{
						movingCursor = ChangeMousePointer();
					}
					else if (drawPopUpScreenFrame.IsMoving)
					{
						movingCursor = Helper.GetMoveCursor();
					}
					else if (drawPopUpScreenFrame.Hit(tempPoint))
					{
						movingCursor = Cursors.SizeAll;
					}
					else
					{
						movingCursor = Cursors.Default;
					}
				}
			}

			if (movingCursor != null)
			{
				this.DrawingPanel.Cursor = movingCursor;
			}
		}

		/// <summary>
		/// Maps SelectedConnector to a cursor. Corner names give diagonal cursors and middle names
		/// give vertical or horizontal ones. An empty name, as set for a side hit, or any unknown
		/// name gives the reshape cursor.
		/// </summary>
		public Cursor ChangeMousePointer()
		{
			bool isComponentShapeResizable = true;
			Cursor movingCursor = null;

			// A single text object whose text area option is unchecked cannot be resized. The
			// eight handle names then return null, and the caller keeps its previous cursor.
			if (SelectedComponents.Count == 1
				&& selectedComponents[0] is DrawDrawingText
				&& ((DrawDrawingText)SelectedComponents[0]).TextComponent != null
				&& ((DrawDrawingText)SelectedComponents[0]).TextComponent.TextCDC.UseTextArea == eCheckState.E_UNCHECKED)
			{
				isComponentShapeResizable = false;
			}

			switch (SelectedConnector.ToUpperInvariant())
			{
				case "TOPRIGHT":
				case "BOTTOMLEFT":
					if (isComponentShapeResizable)
					{
						movingCursor = Cursors.SizeNESW;
					}
					break;
				case "BOTTOMRIGHT":
				case "TOPLEFT":
					if (isComponentShapeResizable)
					{
						movingCursor = Cursors.SizeNWSE;
					}
					break;
				case "TOPMIDDLE":
				case "BOTTOMMIDDLE":
					if (isComponentShapeResizable)
					{
						movingCursor = Cursors.SizeNS;
					}
					break;
				case "LEFTMIDDLE":
				case "RIGHTMIDDLE":
					if (isComponentShapeResizable)
					{
						movingCursor = Cursors.SizeWE;
					}
					break;
				case "":
					movingCursor = Helper.GetReshapeCursor();
					break;
				default:
					movingCursor = Helper.GetReshapeCursor();
					break;
			}

			return movingCursor;
		}

		/// <summary>
		/// Applies the drag step pt to selectedRectangle and scrolls the DrawSite when the
		/// rectangle meets an edge. The step may be clamped so the rectangle stops at the boundary.
		/// On return, pt holds the step that was applied, or 0 on an axis the helper did not mark
		/// as changed.
		/// </summary>
		private void moveSelectedCompRect(ref Point pt, ref bool XcoordChanged, ref bool YcoordChanged, ref Rectangle selectedRectangle)
		{
			// The left and top edges compare the zoomed position with the scroll offset, while the
			// right edge compares the unzoomed position with the visible right edge divided by the zoom;
			// both sides of each test must stay in the same space when this is changed.
			if (((selectedRectangle.Left + pt.X) * DrawSite.ScaleZoom) <= (DrawSite.ClientRectangle.Left + DrawSite.HorizontalScroll.Value))
			{
				// When the outer left test holds but this one does not, XcoordChanged keeps the
				// value the caller passed in, and that value decides below whether pt.X is zeroed.
				if ((DrawSite.ClientRectangle.Left + DrawSite.HorizontalScroll.Value) >= DrawSite.HorizontalScroll.Minimum)
				{
					DecreaseHorizontalScrollValue();
					if ((selectedRectangle.Left + pt.X) * DrawSite.ScaleZoom <= DrawSite.HorizontalScroll.Minimum)
					{
						// With zoom 1, scroll value 0 and minimum 0, a left edge at 5 moving by
						// -10 gives pt.X = 0 - 5 = -5 and X = 0, so the rectangle stops at the
						// left edge.
						pt.X = DrawSite.HorizontalScroll.Minimum - (selectedRectangle.X);
						selectedRectangle.X = DrawSite.ClientRectangle.Left;
						XcoordChanged = true;
					}
					else
					{
						selectedRectangle.X += pt.X;
						XcoordChanged = true;
					}
				}
			}
			else if ((selectedRectangle.Right + pt.X) >= ((DrawSite.ClientRectangle.Right + DrawSite.HorizontalScroll.Value) / DrawSite.ScaleZoom))
			{
				if (DrawSite.HorizontalScroll.Visible)
				{
					if ((DrawSite.ClientRectangle.Right + DrawSite.HorizontalScroll.Value) < DrawSite.HorizontalScroll.Maximum)
					{
						IncreaseHorizontalScrollValue();
					}
				}
				// Worked case at zoom 1, client right 800 and scroll 0: the limit is 801. A
				// rectangle with Right 790 and Width 100 moving by 20 reaches 810, so pt.X becomes
				// 11 and X becomes 800 - 100 = 700.
				if ((selectedRectangle.Right + pt.X) >= Convert.ToInt32((DrawSite.ClientRectangle.Right + DrawSite.HorizontalScroll.Value + 1) / DrawSite.ScaleZoom))
				{
					pt.X = Convert.ToInt32((DrawSite.ClientRectangle.Right + DrawSite.HorizontalScroll.Value + 1) / DrawSite.ScaleZoom) - selectedRectangle.Right;
					selectedRectangle.X = Convert.ToInt32((DrawSite.ClientRectangle.Right + DrawSite.HorizontalScroll.Value) / DrawSite.ScaleZoom) - selectedRectangle.Width;
					// A clamped step that is zero or forward counts as changed, so the selection
					// moves by the clamped amount and lands on the edge; a backward one does not.
					XcoordChanged = pt.X >= 0;
				}
				else
				{
					selectedRectangle.X += pt.X;
					XcoordChanged = true;
				}
			}
			else
			{
				selectedRectangle.X += pt.X;
				XcoordChanged = true;
			}

			// The vertical pass follows the same pattern as the horizontal one, using the top and
			// bottom edges and the vertical scroll bar.
			if (((selectedRectangle.Top + pt.Y) * DrawSite.ScaleZoom) <= (DrawSite.ClientRectangle.Top + DrawSite.VerticalScroll.Value))
			{
				if ((DrawSite.ClientRectangle.Top + DrawSite.VerticalScroll.Value) >= DrawSite.VerticalScroll.Minimum)
				{
					DecreaseVerticalScrollValue();
					if ((selectedRectangle.Top + pt.Y) <= DrawSite.VerticalScroll.Minimum)
					{
						pt.Y = DrawSite.VerticalScroll.Minimum - (selectedRectangle.Top);
						selectedRectangle.Y = DrawSite.ClientRectangle.Top;
						YcoordChanged = true;
					}
					else
					{
						selectedRectangle.Y += pt.Y;
						YcoordChanged = true;
					}
				}
			}
			else if (((selectedRectangle.Bottom + pt.Y) * DrawSite.ScaleZoom) >= DrawSite.ClientRectangle.Bottom + DrawSite.VerticalScroll.Value)
			{
				if (DrawSite.VerticalScroll.Visible)
				{
					if (DrawSite.ClientRectangle.Bottom + DrawSite.VerticalScroll.Value < DrawSite.VerticalScroll.Maximum)
					{
						IncreaseVerticalScrollValue();
					}
				}
				if ((selectedRectangle.Bottom + pt.Y) >= Convert.ToInt32((DrawSite.ClientRectangle.Bottom + DrawSite.VerticalScroll.Value + 1) / DrawSite.ScaleZoom))
				{
					pt.Y = Convert.ToInt32((DrawSite.ClientRectangle.Bottom + DrawSite.VerticalScroll.Value + 1) / DrawSite.ScaleZoom) - selectedRectangle.Bottom;
					selectedRectangle.Y = Convert.ToInt32((DrawSite.ClientRectangle.Bottom + DrawSite.VerticalScroll.Value) / DrawSite.ScaleZoom) - selectedRectangle.Height;
					YcoordChanged = pt.Y >= 0;
				}
				else
				{
					selectedRectangle.Y += pt.Y;
					YcoordChanged = true;
				}
			}
			else
			{
				selectedRectangle.Y += pt.Y;
				YcoordChanged = true;
			}
			// Zeroing the step on an unchanged axis tells the caller not to move the selection
			// along that axis.
			if (!XcoordChanged)
			{
				pt.X = 0;
			}
			if (!YcoordChanged)
			{
				pt.Y = 0;
			}
		}

		/// <summary>
		/// Builds a regular polygon in polyList inside TrailRect. The rectangle is made square
		/// using its larger side, then capped at the smaller grid dimension. The first vertex sits
		/// at the top centre, and the rest are rotations of it around the centre by multiples of
		/// 360/sides.
		/// </summary>
		private void UpdatePolygon(int sides, float angle)
		{
			int minDimention = ((DrawSite.GridRect.Width > DrawSite.GridRect.Height) ? DrawSite.GridRect.Height : DrawSite.GridRect.Width);
			polyList.Clear();
			TrailRect.Width = Math.Max(TrailRect.Width, TrailRect.Height);
			TrailRect.Height = TrailRect.Width;
			if (TrailRect.Height > minDimention)
			{
				TrailRect.Height = TrailRect.Width = minDimention;
			}
			centerPolygonPoint.X = TrailRect.X + ((TrailRect.Right - TrailRect.X) / 2);
			centerPolygonPoint.Y = TrailRect.Y + ((TrailRect.Bottom - TrailRect.Y) / 2);
			Point polyPoint = new Point
			{
				X = centerPolygonPoint.X,
				Y = TrailRect.Y
			};
			polyList.Add(polyPoint);
			// The step is truncated to whole degrees. For 5 sides it is 72, giving points at 0,
			// 72, 144, 216 and 288, which is five in total. For 7 sides it is 51, and the loop
			// adds seven rotations after the first point before FixPolyPoints receives the list.
			int shapeAngle = (int)(360d / sides);
			for (int polyAngle = shapeAngle; polyAngle < 360; polyAngle += shapeAngle)
			{
				polyList.Add(Helper.RotatePoint(polyPoint, centerPolygonPoint, -polyAngle));
			}
			Helper.FixPolyPoints(sides, ref polyList);
		}

		/// <summary>
		/// Returns a 6 by 6 square centred on the point. For example, (10,10) gives a rectangle
		/// starting at (7,7).
		/// </summary>
		public Rectangle getFillRectFromPoint(Point pt)
		{
			return new Rectangle(pt.X - 3, pt.Y - 3, 6, 6);
		}


		/// <summary>
		/// On a double click, this cycles the selection through stacked visible components under
		/// tempPoint. It then ends polygon or polyline drawing, unless the right button was used.
		/// </summary>
		private void OnMouseDoubleClick(object sender, MouseEventArgs e)
		{
			// With several components selected, a double click on one of them leaves the selection
			// unchanged.
			if (SelectedComponents.Count > 1 && IsSomeComponentHit(tempPoint))
			{
				return;
			}
			if (isResizeComponent)
			{
				isResizeComponent = false;
			}
			if (string.IsNullOrEmpty(selectedShapeButton))
			{
				// The list is walked in layer order; each visible hit becomes the selected entity
				// in turn, and the walk stops before the entity that was selected before unless no
				// earlier hit exists, so repeated double clicks cycle through stacked components.
				List<IDrawComponent> sortedList = SortComponentsListByLayer();
				int currentIndex = sortedList.IndexOf(SelectedEntity);
				for (int i = 0; i < sortedList.Count; i++)
				{
					IDrawComponent tempcomponent = sortedList[i].HitComponent(tempPoint);
					if (tempcomponent != null)
					{
						if (!IsComponentVisible(tempcomponent.GetComponent()))
						{
							continue;
						}
						if (currentIndex == i && SelectedEntity != sortedList[i])
						{
							break;
						}
						if (SelectedEntity != null)
						{
							SelectedEntity.SetSelected(false);
						}
						SelectedEntity = tempcomponent;
						SelectedEntity.SetSelected(true);
						this.refp = tempPoint;
						this.SelectedEntity.SetHitPoint(tempPoint);
					}
					else if (tempcomponent == null)
					{
						// Each list entry not under the point is deselected. A selected popup
						// frame is taken out of moving mode but stays marked as the selected
						// frame.
						sortedList[i].SetSelected(false);
						if (SelectedEntity != null)
						{
							if (SelectedEntity is PopUpScreenFrame)
							{
								((PopUpScreenFrame)SelectedEntity).IsMoving = false;
								((PopUpScreenFrame)SelectedEntity).IsSelectedPopUpFrame = true;
							}
						}
					}
				}

				if (DrawingPanel.SelectedComponentsUpdated)
				{
					OnSetSelectionOfObjectList(Components.List);
				}
			}

			// The right button can still change the selection above, but it never ends polyline
			// drawing.
			if (e.Button == MouseButtons.Right)
			{
				return;
			}

			if (!string.IsNullOrEmpty(selectedShapeButton))
			{
				if (selectedShapeButton == "POLYGON" || selectedShapeButton == "POLYLINE")
				{
					ExitDrawingPolyline(e);
				}
			}
		}

		/// <summary>
		/// Sets Start and End to the top-left and bottom-right corners of the box around
		/// polypoints. An empty array leaves both unchanged.
		/// </summary>
		public void CalculateBoundary()
		{
			if (polypoints.Length > 0)
			{
				Point RectStart = new Point(polypoints[0].X, polypoints[0].Y);
				Point RectEnd = new Point(polypoints[0].X, polypoints[0].Y);
				for (int i = 0; i < polypoints.Length; i++)
				{
					Point pt = polypoints[i];
					// The else-if is enough because minimum and maximum both start at the first
					// point, so no point can be below the minimum and above the maximum at once.
					// For example, points (4,9), (1,3) and (7,5) give Start (1,3) and End (7,9).
					if (RectStart.X > pt.X)
						RectStart.X = pt.X;
					else if (RectEnd.X < pt.X)
						RectEnd.X = pt.X;
					if (RectStart.Y > pt.Y)
						RectStart.Y = pt.Y;
					else if (RectEnd.Y < pt.Y)
						RectEnd.Y = pt.Y;
				}
				Start = RectStart;
				End = RectEnd;
			}
		}

		/// <summary>
		/// Redraws the active screen after the wheel scrolls it. Any exception is logged instead of
		/// being passed on to the event source.
		/// </summary>
		protected void OnMouseWheel(object sender, MouseEventArgs e)
		{
			try
			{
				DrawSite.ReDrawActiveScreen(true);
			}
			catch (Exception ex)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
			}

		}
		/// <summary>
		/// Marking the arrow keys as input keys keeps WinForms from using them to move focus, so
		/// they reach the key handlers. A Shift press only sets the isShiftKeyPressed flag here.
		/// </summary>
		protected void OnPreviewKeyDown(object sender, PreviewKeyDownEventArgs p)
		{
			Keys key = p.KeyCode;
			if (key == Keys.Control || key == Keys.Left || key == Keys.Right || key == Keys.Up || key == Keys.Down)
			{
				p.IsInputKey = true;
				return;
			}
			if (key == Keys.ShiftKey)
			{
				isShiftKeyPressed = true;
				return;
			}
		}

		/// <summary>
		/// Converts a panel point into unzoomed drawing coordinates. The point minus
		/// AutoScrollOffset is divided by the zoom through the Page/Device conversion, then each
		/// scroll value divided by the zoom and rounded is added. For example, at zoom 2 with no
		/// offset and a horizontal scroll of 40, the point (100,50) becomes (70,25).
		/// </summary>
		public Point TransformPointsWithZoom(Point pt)
		{
			Graphics graphics = this.DrawingPanel.CreateGraphics();
			graphics.TranslateTransform((float)this.DrawingPanel.AutoScrollPosition.X / this.DrawingPanel.ScaleZoom, (float)this.DrawingPanel.AutoScrollPosition.Y / this.DrawingPanel.ScaleZoom);
			graphics.PageUnit = GraphicsUnit.Pixel;
			graphics.PageScale = this.DrawingPanel.ScaleZoom;
			Point[] mpt = new Point[1];
			Size Offset = new Size(this.DrawingPanel.AutoScrollOffset);
			mpt[0] = new Point(pt.X - Offset.Width, pt.Y - Offset.Height);
			graphics.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.Device, mpt);
			mpt[0].X += Helper.MathRound(this.DrawingPanel.HorizontalScroll.Value / this.DrawingPanel.ScaleZoom);
			mpt[0].Y += Helper.MathRound(this.DrawingPanel.VerticalScroll.Value / this.DrawingPanel.ScaleZoom);
			// A Graphics object is created for each call and disposed here, after the conversion.
			graphics.Dispose();
			return mpt[0];
		}

		#endregion
		#region Methods



		/// <summary>
		/// Rebuilds Components from the data components, keeping each one's selection state. A
		/// component whose factory call or setup throws is skipped, so the rebuilt list can be
		/// shorter than the input.
		/// </summary>
		private void Draw(List<IComponent> componentList)
		{
			Components.Clear();
			foreach (IComponent component in componentList)
			{
				try
				{
					IDrawComponent drawComponent = DrawFactory.GetDrawComponent(component.ComponentType,
															component.StartPoint, component.EndPoint, DrawingPanel, component.PolyPoints);
					drawComponent.SetComponent(component);
					drawComponent.SetViewState(component);
					drawComponent.SetSelected(component.IsSelected);
					Components.Add(drawComponent);
				}
				catch (Exception dcex)
				{
					continue;
				}
			}
		}

		/// <summary>
		/// Does the same rebuild for another screen's own component list and panel. Exceptions are
		/// not caught here, so a failing component stops the rebuild and is passed to the caller.
		/// </summary>
		private DrawScreen AddDrawComponent(DrawScreen screen)
		{
			List<IComponent> compList = ((ScreenPropertyComponent)screen.GetComponent()).ComponentList;
			screen.Components.Clear();
			foreach (IComponent component in compList)
			{
				IDrawComponent drawComponent = DrawFactory.GetDrawComponent(component.ComponentType,
														component.StartPoint, component.EndPoint, screen.DrawingPanel, component.PolyPoints);
				drawComponent.SetComponent(component);
				drawComponent.SetViewState(component);
				drawComponent.SetSelected(component.IsSelected);
				screen.Components.Add(drawComponent);
			}
			return screen;
		}

		/// <summary>
		/// Creates the Draw Components from Components ( components are non drawing components ).
		/// </summary>
		/// <param name="compList"> List of components to create draw components from</param>
		public void CreateDrawComponentsFromComponents(List<IComponent> compList, List<IDrawComponent> drawCompList)
		{
			// The caller's list is cleared and refilled. Selection state is not applied, unlike in
			// Draw, and components that fail to build are left out.
			drawCompList.Clear();
			foreach (IComponent component in compList)
			{
				try
				{
					IDrawComponent drawComponent = DrawFactory.GetDrawComponent(component.ComponentType, component.StartPoint, component.EndPoint, DrawingPanel, component.PolyPoints);
					drawComponent.SetComponent(component);
					drawComponent.SetViewState(component);
					drawCompList.Add(drawComponent);
				}
				catch (Exception dcex)
				{
					continue;
				}
			}
		}

		/// <summary>
		/// Main update screen call. Updates the screen with data changes.
		/// </summary>
		public void Update(List<IComponent> componentList)
		{
			Draw(componentList);
		}

		/// <summary>
		/// Call to update screen data
		/// </summary>
		public void UpdateData()
		{
			// Asks each draw component to refresh its data, in list order.
			for (int i = 0; i < Components.Count; i++)
			{
				Components[i].UpdateData();
			}
		}

		public void GetFont(int selectedTextID, ref Font tempFont, ref int fontIndex, eTextStyle textStyle, ref WindowsFontCDC winFontCDC)
		{
			// Passes the request and this screen to the OnDrawPartObjectGetFont handler, which
			// fills in the ref arguments.
			OnDrawPartObjectGetFont(selectedTextID, ref tempFont, ref fontIndex, textStyle, ref winFontCDC, this);
		}

		public void GetText(int selectedTextID, ref string textmanegertext)
		{
			OnTextIdGetText(selectedTextID, ref textmanegertext);
		}

		public void SetComponent(IScreen screen)
		{
			// The screen object is kept by reference, so later changes to it show through
			// GetComponent.
			datacomponent = screen;
			SetMaxApexValue(screen.Type);
			datacomponent.Title = screen.Title;
			datacomponent.Font = screen.Font;
		}


		private void SetMaxApexValue(string strType)
		{
			// Loads the maximum apex count for this screen type into MAX_APEX_COUNT through the
			// ref argument.
			ConfigurationDataBase.Default.GetApexPolyLineCount(ref MAX_APEX_COUNT, strType);
		}


		public IScreen GetComponent()
		{
			return datacomponent;
		}

		public void SetViewState(IScreen screen)
		{
			this.BackColor = screen.BackColor;
			this.Height = screen.Height;
			this.Width = screen.Width;
			this.Title = screen.Title;
		}
		public void SnapPoint(ref Point pointtosnap)
		{
			// Without a handler attached, the point is left unsnapped.
			if (OnStartOrEndPointCalculation != null)
			{
				OnStartOrEndPointCalculation(ref pointtosnap);
			}
		}

		/// <summary>
		/// Returns the box around all selected components, or an empty rectangle when none are
		/// selected. The first component uses StartPoint with Width and Height, and the others use
		/// StartPoint and EndPoint. For example, (10,10) 20 by 20 combined with a component from
		/// (5,40) to (50,60) gives X 5, Y 10, width 45 and height 50.
		/// </summary>
		public Rectangle getSelectedCompRect()
		{
			Rectangle objSelectedRect = new Rectangle();
			if (SelectedComponents.Count > 0)
			{
				objSelectedRect = new Rectangle(SelectedComponents[0].GetComponent().StartPoint.X, SelectedComponents[0].GetComponent().StartPoint.Y,
					SelectedComponents[0].GetComponent().Width, SelectedComponents[0].GetComponent().Height);

				for (int i = 1; i < SelectedComponents.Count; i++)
				{
					if ((objSelectedRect.X > SelectedComponents[i].GetComponent().StartPoint.X))
					{
						// Moving the left edge out adds the shift to the width, so the right edge
						// stays where it was.
						objSelectedRect.Width = objSelectedRect.Width + (objSelectedRect.X - SelectedComponents[i].GetComponent().StartPoint.X);
						objSelectedRect.X = SelectedComponents[i].GetComponent().StartPoint.X;
					}
					if (objSelectedRect.Right < SelectedComponents[i].GetComponent().EndPoint.X)
					{
						objSelectedRect.Width = SelectedComponents[i].GetComponent().EndPoint.X - objSelectedRect.X;
					}
					if ((objSelectedRect.Y > SelectedComponents[i].GetComponent().StartPoint.Y))
					{
						objSelectedRect.Height = objSelectedRect.Height + (objSelectedRect.Y - SelectedComponents[i].GetComponent().StartPoint.Y);
						objSelectedRect.Y = SelectedComponents[i].GetComponent().StartPoint.Y;
					}
					if (objSelectedRect.Bottom < SelectedComponents[i].GetComponent().EndPoint.Y)
					{
						objSelectedRect.Height = SelectedComponents[i].GetComponent().EndPoint.Y - objSelectedRect.Y;
					}
				}
			}
			return objSelectedRect;
		}
		/// <summary>
		/// Only acts when nothing is selected. A top-level component whose popup frame is selected
		/// is added by the helper. A group is added as a whole by this loop when any nested member
		/// matches, because the helper does not add members inside groups.
		/// </summary>
		public void GetSelectedListForMouseMovePopupFrame(List<IDrawComponent> componentList, DrawList<IDrawComponent> componentListForIsPopUpScreenFrameSelected, bool isGroup = false)
		{
			if (SelectedComponents.Count == 0)
			{
				for (int i = 0; i < componentList.Count; i++)
				{
					bool isAddToList = false;
					if (componentList[i] is DrawGroupComponent)
					{
						GetSelectedComponentWhenMouseMovePopupFrame(componentList[i], componentListForIsPopUpScreenFrameSelected, ref isAddToList, true);
						if (isAddToList)
						{
							componentListForIsPopUpScreenFrameSelected.Add(componentList[i]);
						}
					}
					else
					{
						GetSelectedComponentWhenMouseMovePopupFrame(componentList[i], componentListForIsPopUpScreenFrameSelected, ref isAddToList, false);
					}
				}
			}
		}
		/// <summary>
		/// Sets isAddToList when the component, or for a group any nested member, is one of the
		/// four input or go-to types whose popup frame exists and is selected. The recursion stops
		/// at the first match inside a group.
		/// </summary>
		public void GetSelectedComponentWhenMouseMovePopupFrame(IDrawComponent component, DrawList<IDrawComponent> componentListForIsPopUpScreenFrameSelected, ref bool isAddToList, bool isGroup = false)
		{
			if (component is DrawGroupComponent)
			{
				foreach (IDrawComponent comp in ((DrawGroupComponent)component).DrawComponentList)
				{
					GetSelectedComponentWhenMouseMovePopupFrame(comp, componentListForIsPopUpScreenFrameSelected, ref isAddToList, true);
					if (isAddToList)
					{
						break;
					}
				}
			}
			else if (component.GetComponent().ComponentType == "GOTOSCREENBUTTON" && ((DrawGOTOScreenButton)(component)).ObjPopUpScreenFrame != null
				&& ((DrawGOTOScreenButton)(component)).ObjPopUpScreenFrame.IsSelectedPopUpFrame)
			{
				isAddToList = true;
				if (!isGroup)
				{
					componentListForIsPopUpScreenFrameSelected.Add((DrawGOTOScreenButton)component);
				}
			}
			else if (component.GetComponent().ComponentType == "GOTOSCREENCOMMAND" && ((DrawGOTOScreenCommand)component).ObjPopUpScreenFrame != null
				&& ((DrawGOTOScreenCommand)component).ObjPopUpScreenFrame.IsSelectedPopUpFrame)
			{
				isAddToList = true;
				if (!isGroup)
				{
					componentListForIsPopUpScreenFrameSelected.Add((DrawGOTOScreenCommand)component);
				}
			}
			else if (component.GetComponent().ComponentType == "NUMERICALINPUT" && ((DrawNumericalInput)component).ObjPopUpScreenFrame != null
				&& ((DrawNumericalInput)component).ObjPopUpScreenFrame.IsSelectedPopUpFrame)
			{
				isAddToList = true;
				if (!isGroup)
				{
					componentListForIsPopUpScreenFrameSelected.Add((DrawNumericalInput)component);
				}
			}
			else if (component.GetComponent().ComponentType == "CHARACTERINPUT" && ((DrawCharacterInput)component).ObjPopUpScreenFrame != null
				&& ((DrawCharacterInput)component).ObjPopUpScreenFrame.IsSelectedPopUpFrame)
			{
				isAddToList = true;
				if (!isGroup)
				{
					componentListForIsPopUpScreenFrameSelected.Add((DrawCharacterInput)component);
				}
			}
		}

		/// <summary>
		/// Works like the mouse-move version, but also collects the selected popup frames into
		/// list. It sets isPopupFrameSelected when at least one is found and never clears that
		/// flag.
		/// </summary>
		public void GetSelectedList(List<IDrawComponent> componentList, DrawList<IDrawComponent> list, DrawList<IDrawComponent> componentListForIsPopUpScreenFrameSelected, bool isGroup = false)
		{
			if (SelectedComponents.Count == 0)
			{
				for (int i = 0; i < componentList.Count; i++)
				{
					bool isAddToList = false;
					if (componentList[i] is DrawGroupComponent)
					{
						GetSelectedPopupFrameList(componentList[i], list, componentListForIsPopUpScreenFrameSelected, ref isAddToList, true);
						if (isAddToList)
						{
							componentListForIsPopUpScreenFrameSelected.Add(componentList[i]);
						}
					}
					else
					{
						GetSelectedPopupFrameList(componentList[i], list, componentListForIsPopUpScreenFrameSelected, ref isAddToList, false);
					}
				}
				if (list.Count > 0)
				{
					isPopupFrameSelected = true;
				}
			}
		}

		/// <summary>
		/// Unlike the mouse-move helper, this adds the popup frame to list even inside groups.
		/// Because the group loop stops at the first match, at most one frame per group is
		/// collected.
		/// </summary>
		public void GetSelectedPopupFrameList(IDrawComponent component, DrawList<IDrawComponent> list, DrawList<IDrawComponent> componentListForIsPopUpScreenFrameSelected, ref bool isAddToList, bool isGroup = false)
		{
			if (component is DrawGroupComponent)
			{
				foreach (IDrawComponent comp in ((DrawGroupComponent)component).DrawComponentList)
				{
					GetSelectedPopupFrameList(comp, list, componentListForIsPopUpScreenFrameSelected, ref isAddToList, true);
					if (isAddToList)
					{
						break;
					}
				}
			}
			else if (component.GetComponent().ComponentType == "GOTOSCREENBUTTON" && ((DrawGOTOScreenButton)(component)).ObjPopUpScreenFrame != null
				&& ((DrawGOTOScreenButton)(component)).ObjPopUpScreenFrame.IsSelectedPopUpFrame)
			{
				isAddToList = true;
				list.Add(((DrawGOTOScreenButton)(component)).ObjPopUpScreenFrame);
				if (!isGroup)
				{
					componentListForIsPopUpScreenFrameSelected.Add((DrawGOTOScreenButton)component);
				}
			}
			else if (component.GetComponent().ComponentType == "GOTOSCREENCOMMAND" && ((DrawGOTOScreenCommand)component).ObjPopUpScreenFrame != null
				&& ((DrawGOTOScreenCommand)component).ObjPopUpScreenFrame.IsSelectedPopUpFrame)
			{
				isAddToList = true;
				list.Add((((DrawGOTOScreenCommand)component).ObjPopUpScreenFrame));
				if (!isGroup)
				{
					componentListForIsPopUpScreenFrameSelected.Add((DrawGOTOScreenCommand)component);
				}
			}
			else if (component.GetComponent().ComponentType == "NUMERICALINPUT" && ((DrawNumericalInput)component).ObjPopUpScreenFrame != null
				&& ((DrawNumericalInput)component).ObjPopUpScreenFrame.IsSelectedPopUpFrame)
			{
				isAddToList = true;
				list.Add(((DrawNumericalInput)component).ObjPopUpScreenFrame);
				if (!isGroup)
				{
					componentListForIsPopUpScreenFrameSelected.Add((DrawNumericalInput)component);
				}
			}
			else if (component.GetComponent().ComponentType == "CHARACTERINPUT" && ((DrawCharacterInput)component).ObjPopUpScreenFrame != null
				&& ((DrawCharacterInput)component).ObjPopUpScreenFrame.IsSelectedPopUpFrame)
			{
				isAddToList = true;
				list.Add(((DrawCharacterInput)component).ObjPopUpScreenFrame);
				if (!isGroup)
				{
					componentListForIsPopUpScreenFrameSelected.Add((DrawCharacterInput)component);
				}
			}
		}

		#endregion
	}
}
