/*
 * Draws and edits a group of HMI components as one unit by keeping a list of drawing objects, each
 * built from a child of the group's data component, and forwarding paint, ghost-outline, shift,
 * resize, rotate, flip, selection and reshape calls to them. SetComponent must run first, since it
 * builds that list and the minimum size that later calls rely on. Painting shares two static flags
 * on WNVHelperFunction with the children and resets them afterwards. Groups that hold a selector
 * switch or potentiometer follow a separate reshape path, where children can be selected, painted
 * and moved one at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Factory;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.Drawing.DrawObjects
{

	/// <summary>    
	/// This object is used to represent the group component of the HMI.
	/// </summary>
	public class DrawGroupComponent : DrawPartObject
	{
		/// <summary>
		/// Drawing counterparts of the data group's children, in the same order; Paint walks it in
		/// order so later entries paint over earlier ones, and the reshape-mode hit test walks it
		/// backwards for that reason.
		/// </summary>
		List<IDrawComponent> drawComponentList = new List<IDrawComponent>();

		public List<IDrawComponent> DrawComponentList
		{
			get { return drawComponentList; }
			set { drawComponentList = value; }
		}

		/// <summary>
		/// Smallest size the group may be resized to; filled from the data group by SetMinSize and
		/// passed to ResizeRectangle by ProcessResize.
		/// </summary>
		Size minSize;
		public Size MinSize
		{
			get { return minSize; }
			set { minSize = value; }
		}

		Point referencePoint;
		/// <summary>
		/// Working copy of the selected component's rectangle during a drag; ProcessShift loads it
		/// from selectedCompRect and MoveContainedComponents moves and clamps it.
		/// </summary>
		private Rectangle ComponentRect;

		/// <summary>
		/// The default constructor for a group component.
		/// </summary>
		public DrawGroupComponent()
		{
		}

		/// <summary>
		/// Calls a constructor of the DrawPartObject class.
		/// </summary>
		public DrawGroupComponent(Point from, Point to, Drawing.DrawingPanel site, string componentTypeName)
			: base(from, to, site, componentTypeName)
		{
		}

		/// <summary>
		/// Draws each component contained in the GroupComponent by calling its Paint function.
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="isConnectionPointCorrect"> bool </param>
		public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.BACK_LAYER, bool isDrawingOnNMF = false)
		{
			// Outside the part library screen, a group for which the user has no display authority
			// is neither painted nor left selected.
			IComponent selectedComponant = GetComponent();

			if (selectedComponant is GroupComponent && !DrawingSite.IsPartLibScreenPanel)
			{
				if (!GetDisplayAuthorityForGroupComponant(selectedComponant))
				{
					this.IsSelected = false;
					return;
				}
			}

			// Groups with a selector switch or potentiometer are painted per child by
			// PaintReshapeComponent, which applies layer and authority checks to each child.
			if (IsReshapeComponent())
			{
				objRACCDC = DrawingSite.DrawObject.raccdc;
				PaintReshapeComponent(graphics, true, layer);
			}
			else
			{
				// The flag and shared rectangle tell each child it is being drawn inside a group;
				// they are cleared again after the loop.
				WNVHelperFunction.IsGroupedObject = true;
				Rectangle grpRect = WNVHelperFunction.GroupRectangle;
				// The shared rectangle is seeded from this group's ghost rectangle only when it
				// has zero width and zero height, so an enclosing group that set it first keeps
				// its rectangle for all nested children.
				if (grpRect.Width == 0)
				{
					grpRect = WNVHelperFunction.GroupRectangle;
					if (grpRect.Height == 0)
						WNVHelperFunction.GroupRectangle = ghostRect;
				}
				// Children inherit the group's overlay setting before painting.
				foreach (IDrawComponent drawComponent in drawComponentList)
				{
					if (drawComponent is DrawPartObject)
						((DrawPartObject)drawComponent).IsOverlayPart = this.IsOverlayPart;
					if (drawComponent is DrawGroupComponent)
					{
						// A nested group clears the shared rectangle and flag when its own Paint
						// ends, so both are saved and restored to keep them valid for the
						// remaining siblings.
						Rectangle rect = WNVHelperFunction.GroupRectangle;
						drawComponent.Paint(graphics, true, layer);
						WNVHelperFunction.IsGroupedObject = true;
						WNVHelperFunction.GroupRectangle = rect;
					}
					else if (drawComponent is DrawFillShape)
						drawComponent.Paint(graphics, true, layer);
					else
					{
						if (layer == drawComponent.GetComponent().LayerOrder)
							drawComponent.Paint(graphics, true, LayerOrderFrontBack.BACK_LAYER);
					}
				}
				// Resets the shared state so later, ungrouped objects are not drawn as part of a
				// group.
				grpRect = new Rectangle();
				WNVHelperFunction.GroupRectangle = grpRect;
				WNVHelperFunction.IsGroupedObject = false;
			}
			// Runs in both painting paths, after the children are drawn.
			ShowObjectNameInPartLib(graphics, 2);
		}

		/// <summary>
		/// Draws the borders/outline of each component contained in the GroupComponent by calling its DrawGhostShapeWhileMoving function.
		/// </summary>
		/// <param name="graphics"></param>
		public override void DrawGhostShapeWhileMoving(Graphics graphics)
		{
			// Reshape groups hide their ghost and drop selection on the same conditions as
			// PaintReshapeComponent: a front-layer group while the front layer is not selected, or
			// no display authority for the selector switch or potentiometer outside the part
			// library.
			if (IsReshapeComponent())
			{
				IComponent potSwitch = ((GroupComponent)datacomponent).ComponentList.Find(delegate(IComponent com)
				{
					return com.ComponentType == "POTENTIOMETER" || com.ComponentType == "SELECTORSWITCH";
				});

				if ((DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected
					 && datacomponent.LayerOrder == LayerOrderFrontBack.FRONT_LAYER) ||
					(!DrawingSite.IsPartLibScreenPanel && Helper.GetDisplayAuthorityForComponant(((ShapeComponent)potSwitch).partDataCDC.DisplaySecurity) == false))
				{
					this.IsSelected = false;
					return;
				}

				// Each child is told whether to draw its own ghost separately, which follows the
				// reshape mode; the group outline from the base class is added only when reshape
				// mode is off.
				foreach (var item in drawComponentList)
				{
					item.IsDrawGhostShapeEach = this.IsReshapeModeActive;
					((DrawComponent)item).DrawGhostShapeWhileMoving(graphics);
				}

				if (!this.IsReshapeModeActive)
					base.DrawGhostShapeWhileMoving(graphics);
			}
			else
			{
				// Ghost image for Resize component,because component contains textcomponent
				if (DrawingSite.DrawObject.isResizeComponent && IsSelected)
					base.DrawGhostShapeWhileMoving(graphics);
				else
				{
					// When the shared IfDrawGhost flag is off, every child draws its ghost as is.
					if (!WNVHelperFunction.IfDrawGhost)
					{
						for (int j = 0; j < drawComponentList.Count; j++)
							((DrawComponent)drawComponentList[j]).DrawGhostShapeWhileMoving(graphics);
					}
					else
					{
						// When the flag is on, it is forced off for every child except the last,
						// which gets it on, so any behaviour tied to the flag happens once, at the
						// last child, and the flag is left on afterwards.
						for (int i = 0; i < drawComponentList.Count; i++)
						{
							if (i != drawComponentList.Count - 1)
								WNVHelperFunction.IfDrawGhost = false;
							else
								WNVHelperFunction.IfDrawGhost = true;
							((DrawComponent)drawComponentList[i]).DrawGhostShapeWhileMoving(graphics);
						}
					}

				}
			}

		}

		/// <summary>
		/// Draws the borders/outline of each component contained in the GroupComponent by calling its DrawGhostShapeWhileMoving function.
		/// </summary>
		/// <param name="graphics"></param>
		public override void DrawPopUpFrameGhostShapeWhileMoving(Graphics graphics)
		{
			// Only part-object children have a pop-up frame ghost; other children are skipped.
			foreach (IDrawComponent drawComponent in drawComponentList)
			{
				if (drawComponent is DrawPartObject)
					((DrawPartObject)drawComponent).DrawPopUpFrameGhostShapeWhileMoving(graphics);
			}
		}
		/// <summary>
		/// Gets the maximum right and Bottom incase of group object
		/// </summary>
		/// <returns></returns>
		public override Rectangle GetPopUpFrameBounds()
		{
			// Starting from an empty rectangle at the origin, a child counts only if its right or
			// bottom edge exceeds the best so far. The X and width come from the child with the
			// largest right edge and the Y and height from the child with the largest bottom, so
			// they can come from different children. Example: children at (10,10,50,20) and
			// (30,40,20,10) give X=10, width 50 (right 60) and Y=40, height 10 (bottom 50). With
			// no part-object children the result is all zeros.
			Rectangle rect = new Rectangle(0, 0, 0, 0);
			Rectangle rhsRect = new Rectangle();

			foreach (IDrawComponent drawComponent in drawComponentList)
			{
				if (drawComponent is DrawPartObject)
				{
					rhsRect = ((DrawPartObject)drawComponent).GetPopUpFrameBounds();
					if (rhsRect.Right > rect.Right)
					{
						rect.X = rhsRect.X;
						rect.Width = rhsRect.Width;
					}
					if (rhsRect.Bottom > rect.Bottom)
					{
						rect.Y = rhsRect.Y;
						rect.Height = rhsRect.Height;
					}
				}
			}
			return rect;

		}
		/// <summary>
		/// Paints the objects in group where the object is popup frame type
		/// this method is used to avoid double drawing of popup frame objects
		/// Typically used in DrawGroupComponent
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="isConnectionPointCorrect"></param>
		/// <param name="layer"></param>
		public void PaintPopupFrame(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.BACK_LAYER)
		{
			// Recurses into nested groups so pop-up frame children at any depth are drawn; only
			// the listed input and go-to-screen types are painted here, every other child is
			// skipped.
			foreach (IDrawComponent drawComponent in drawComponentList)
			{
				if (drawComponent is DrawGroupComponent)
				{
					((DrawGroupComponent)drawComponent).PaintPopupFrame(graphics, isConnectionPointCorrect, layer);
				}
				else if (drawComponent is DrawGOTOScreenButton)
				{
					((DrawGOTOScreenButton)drawComponent).PaintPopupFrame(graphics, isConnectionPointCorrect, layer);
				}
				else if (drawComponent is DrawGOTOScreenCommand)
				{
					((DrawGOTOScreenCommand)drawComponent).PaintPopupFrame(graphics, isConnectionPointCorrect, layer);
				}
				else if (drawComponent is DrawNumericalInput)
				{
					((DrawNumericalInput)drawComponent).PaintPopupFrame(graphics, isConnectionPointCorrect, layer);
				}
				else if (drawComponent is DrawCharacterInput)
				{
					((DrawCharacterInput)drawComponent).PaintPopupFrame(graphics, isConnectionPointCorrect, layer);
				}
			}
		}

		/// <summary>
		/// Returns true as soon as any child grants display authority, searching nested groups
		/// recursively. Children that are not ShapeComponent, or have no partDataCDC, count as
		/// granting it. An empty group returns false.
		/// </summary>
		public bool GetDisplayAuthorityForGroupComponant(IComponent selectedComponant)
		{
			List<IComponent> componantsList = ((GroupComponent)selectedComponant).ComponentList;
			bool doesUserHaveAuthority = false;

			foreach (IComponent componant in componantsList)
			{
				if (componant is ShapeComponent && ((ShapeComponent)componant).partDataCDC != null)
				{
					if (componant.ComponentType == "GROUP")
					{
						doesUserHaveAuthority = GetDisplayAuthorityForGroupComponant(componant);
					}
					else
					{
						doesUserHaveAuthority = Helper.GetDisplayAuthorityForComponant(((ShapeComponent)componant).partDataCDC.DisplaySecurity);
					}
				}
				else
				{
					doesUserHaveAuthority = true;
				}

				if (doesUserHaveAuthority)
				{
					break;
				}
			}

			return doesUserHaveAuthority;
		}

		private void PaintReshapeComponent(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.BACK_LAYER)
		{
			// The data component is cast to GroupComponent and the first potentiometer or selector
			// switch among its children is used for the authority check; a reshape group holds one
			// of these, as IsReshapeComponent requires.
			GroupComponent gc = (GroupComponent)this.datacomponent;

			IComponent potSwitch = gc.ComponentList.Find(delegate(IComponent com)
			{
				return com.ComponentType == "POTENTIOMETER" || com.ComponentType == "SELECTORSWITCH";
			});

			if ((DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected
				 && gc.LayerOrder == LayerOrderFrontBack.FRONT_LAYER) ||
				(!DrawingSite.IsPartLibScreenPanel && Helper.GetDisplayAuthorityForComponant(((ShapeComponent)potSwitch).partDataCDC.DisplaySecurity) == false))
			{
				this.IsSelected = false;
				return;
			}

			// Only children on the requested layer are painted, and outside the part library only
			// those whose own DisplaySecurity grants authority; each child's data is cast to
			// ShapeComponent for that check.
			foreach (IDrawComponent drawComponent in drawComponentList)
			{
				if (drawComponent is DrawPartObject)
				{
					((DrawPartObject)drawComponent).IsOverlayPart = this.IsOverlayPart;
				}
				if (layer == drawComponent.GetComponent().LayerOrder)
				{
					if (DrawingSite.IsPartLibScreenPanel || Helper.GetDisplayAuthorityForComponant(((ShapeComponent)drawComponent.GetComponent()).partDataCDC.DisplaySecurity))
					{
						// Children learn whether to draw their own ghost from the reshape mode
						// before painting.
						drawComponent.IsDrawGhostShapeEach = this.IsReshapeModeActive;
						drawComponent.Paint(graphics, true);

						if (drawComponent is DrawSelectorSwitch)
						{
							SelectorSwitchCDC selectorSwitchCDC = (SelectorSwitchCDC)((SelectorSwitchComponent)drawComponent.GetComponent()).partDataCDC;
						}
					}
				}
			}
		}

		/// <summary>
		/// Scans only the direct children; a selector switch or potentiometer inside a nested group
		/// does not make this group a reshape group.
		/// </summary>
		private bool IsReshapeComponent()
		{
			bool isReshapeComponent = false;

			foreach (var item in drawComponentList)
			{
				if (item is DrawSelectorSwitch || item is DrawPotentiometer)
				{
					isReshapeComponent = true;
					break;
				}
			}

			return isReshapeComponent;
		}


		/// <summary>
		/// This overload method is called by the function NamedShift.
		/// </summary>
		/// <param name="offsetPoint"> Point </param>
		/// <param name="XcoordChanged"> bool </param>
		/// <param name="YcoordChanged"> bool </param>
		/// <returns> bool </returns>
		public override bool ProcessShift(Point offsetPoint, bool XcoordChanged, bool YcoordChanged)
		{
			// Validates the shifted ghost rectangle one axis at a time, with the other coordinate
			// set to zero, so a move blocked on one axis can still apply on the other.
			bool returnValue = false;
			Point startPt, endPt;
			startPt = new Point(ghostRect.X + offsetPoint.X, ghostRect.Y + offsetPoint.Y);
			endPt = new Point(startPt.X + ghostRect.Width, startPt.Y + ghostRect.Height);
			// A rejected axis has its flag cleared, so the children below move only along the axes
			// the group itself moved on.
			if (XcoordChanged && CheckStartEndPoint(new Point(startPt.X, 0), new Point(endPt.X, 0)))
				ghostRect.X = ghostRect.X + offsetPoint.X;
			else
				XcoordChanged = false;
			if (YcoordChanged && CheckStartEndPoint(new Point(0, startPt.Y), new Point(0, endPt.Y)))
				ghostRect.Y = ghostRect.Y + offsetPoint.Y;
			else
				YcoordChanged = false;
			returnValue = XcoordChanged | YcoordChanged;
			if (returnValue)
			{
				// The same offset and accepted-axis flags are passed to each child; nested groups
				// repeat this check on their own ghost rectangle.
				foreach (IDrawComponent drawComponent in drawComponentList)
				{
					if (drawComponent is DrawGroupComponent)
						((DrawGroupComponent)drawComponent).ProcessShift(offsetPoint, XcoordChanged, YcoordChanged);
					else
						((DrawComponent)drawComponent).ProcessShift(offsetPoint, XcoordChanged, YcoordChanged);
				}
			}
			return returnValue;
		}

		public override void ProcessShift(Point p)
		{
			// Three paths: a reshape group outside reshape mode moves as a whole, a reshape group
			// in reshape mode moves only the child under the hit point, and other groups clamp the
			// move to the scrollable area first.
			if (IsReshapeComponent())
			{
				if (IsReshapeModeActive == false)
				{
					// The group's own state is moved with the raw point, while the children get
					// the offset returned by GetValidatedOffSetPoint.
					base.ProcessShift(p);
					Point pt = GetValidatedOffSetPoint(p);

					foreach (var item in drawComponentList)
					{
						((DrawComponent)item).ProcessShift(pt);
					}
				}
				else if (IsReshapeModeActive)
				{
					// All children are deselected first so that at most one child ends up selected
					// and moved.
					foreach (var item in drawComponentList)
					{
						((DrawComponent)item).IsSelected = false;
					}

					// The list is searched from last to first because later children are painted
					// on top, so the first hit found is the topmost child under HitPoint.
					List<DrawComponent> reverseComponents = new List<DrawComponent>();

					for (int i = drawComponentList.Count - 1; i >= 0; i--)
					{
						reverseComponents.Add((DrawComponent)drawComponentList[i]);
					}

					foreach (var item in reverseComponents)
					{
						if (item.Hit(this.HitPoint))
						{
							item.IsSelected = true;
							item.ProcessShift(p);
							break;
						}
					}
				}
			}
			else
			{
				// The selected component rectangle is copied into ComponentRect so
				// MoveContainedComponents can track and clamp it while it scrolls the panel.
				Point pt = GetValidatedOffSetPoint(p);
				this.ComponentRect = DrawingSite.DrawObject.selectedCompRect;
				bool XcoordChanged = false;
				bool YcoordChanged = false;

				// May shrink the offset to stop at the scroll limits and sets the axis flags; an
				// axis whose flag stays false is not moved.
				MoveContainedComponents(ref pt, ref XcoordChanged, ref YcoordChanged);
				ProcessShift(pt, XcoordChanged, YcoordChanged);
			}

		}

		/// <summary>
		/// Calls the Shift function of all the components in the group component.
		/// </summary>
		/// <param name="p"> Point </param>
		public override void Shift(Point p)
		{
			// In reshape mode only selected children follow the shift; otherwise every child does.
			base.Shift(p);
			foreach (IDrawComponent drawComponent in drawComponentList)
			{
				if (IsReshapeModeActive == false || drawComponent.IsSelected == true)
				{
					drawComponent.Shift(p);
				}
			}
		}

		/// <summary>
		/// Calls the Move function of all the components in the group component.
		/// </summary>
		/// <param name="p"> Point </param>
		public override void Move(Point p)
		{
			// A group outside reshape mode is moved only when the point is in the working area, by
			// the offset between the reset ghost rectangle and the current selection rectangle,
			// applied to the group and each child through Shift; every other case goes to the base
			// move.
			Rectangle rect = this.GetWorkingAreaRectangle();

			if (IsReshapeModeActive == false && rect.Contains(p))
			{
				this.ResetGhostRect();

				int offsetX = this.GhostRect.Location.X - this.SelectionRect.Location.X;
				int offsetY = this.GhostRect.Location.Y - this.SelectionRect.Location.Y;

				Point offSetPoint = new Point(offsetX, offsetY);

				this.Shift(offSetPoint);
			}
			else// For moving re-shape component
			{
				base.Move(p);
			}

			// The selection rectangle is rebuilt from the data children in every case, so the
			// group's bounds match where the children ended up.
			this.UpdateSelectionRectangle();
		}

		/// <summary>    
		/// This function is to force the drawn object to snap to the nearest grid point.
		/// </summary>
		public override void SnapToGrid()
		{
			// The point returned for the group's start coordinate goes to Shift, which applies it
			// to the group and each child as an offset.
			Point pt = SnapPointToGrid(this.StartCoordinate);
			Shift(pt);
		}


		/// <summary>
		/// Calls the ResizeRectangle function.
		/// </summary>
		/// <param name="endpt"> Point </param>
		public override void ProcessResize(Point endpt, Point refpoint)
		{
			ResizeRectangle(endpt, refpoint, minSize);
		}

		private Point GetNewRefPointForContainedComponent(IDrawComponent componentView)
		{
			// Returns the point on the child's bounds that matches the selected resize handle;
			// half sizes use integer division of the absolute size. Example: start (10,20) with
			// width 31 gives a half width of 15, so TOPMIDDLE returns (25,20). An unknown handle
			// name returns (0,0).
			int halfwidth = Math.Abs(componentView.GetComponent().Width) / 2;
			int halfheight = Math.Abs(componentView.GetComponent().Height) / 2;

			Point topleft = new Point(componentView.GetComponent().StartPoint.X, componentView.GetComponent().StartPoint.Y);
			Point bottomright = new Point(componentView.GetComponent().EndPoint.X, componentView.GetComponent().EndPoint.Y);
			switch (SelectedConnector)
			{
				case "TOPMIDDLE":
					return new Point(topleft.X + halfwidth, topleft.Y);
				case "BOTTOMMIDDLE":
					return new Point(topleft.X + halfwidth, bottomright.Y);
				case "LEFTMIDDLE":
					return new Point(topleft.X, topleft.Y + halfheight);
				case "RIGHTMIDDLE":
					return new Point(bottomright.X, topleft.Y + halfheight);
				case "TOPLEFT":
					return topleft;
				case "TOPRIGHT":
					return new Point(bottomright.X, topleft.Y);
				case "BOTTOMLEFT":
					return new Point(topleft.X, bottomright.Y);
				case "BOTTOMRIGHT":
					return bottomright;
				default:
					return new Point();
			}
		}

		private Point GetNewEndPointForContainedComponent(IDrawComponent componentview, Point mouseUpPoint, Point mouseDownPoint)
		{
			// Moves the edge or corner named by the selected handle by the mouse travel, adding it
			// when the mouse moved right or down and subtracting it otherwise. Only the
			// coordinates that handle controls are set; the others stay 0. Example: BOTTOMMIDDLE
			// with mouse down at Y=50 and up at Y=80 gives Y equal to the child's EndPoint.Y plus
			// 30, and X stays 0.
			int deltaX = Math.Abs(mouseUpPoint.X - mouseDownPoint.X);
			int deltaY = Math.Abs(mouseUpPoint.Y - mouseDownPoint.Y);
			Point endPt = new Point();
			switch (SelectedConnector)
			{
				case "TOPMIDDLE":
					if (mouseUpPoint.Y > mouseDownPoint.Y)
						endPt.Y = componentview.GetComponent().StartPoint.Y + deltaY;
					else
						endPt.Y = componentview.GetComponent().StartPoint.Y - deltaY;
					break;
				case "BOTTOMMIDDLE":
					if (mouseUpPoint.Y > mouseDownPoint.Y)
						endPt.Y = componentview.GetComponent().EndPoint.Y + deltaY;
					else
						endPt.Y = componentview.GetComponent().EndPoint.Y - deltaY;
					break;
				case "LEFTMIDDLE":
					if (mouseUpPoint.X > mouseDownPoint.X)
						endPt.X = componentview.GetComponent().StartPoint.X + deltaX;
					else
						endPt.X = componentview.GetComponent().StartPoint.X - deltaX;
					break;
				case "RIGHTMIDDLE":
					if (mouseUpPoint.X > mouseDownPoint.X)
						endPt.X = componentview.GetComponent().EndPoint.X + deltaX;
					else
						endPt.X = componentview.GetComponent().EndPoint.X - deltaX;
					break;
				case "TOPLEFT":
					if (mouseUpPoint.X > mouseDownPoint.X)
						endPt.X = componentview.GetComponent().StartPoint.X + deltaX;
					else
						endPt.X = componentview.GetComponent().StartPoint.X - deltaX;
					if (mouseUpPoint.Y > mouseDownPoint.Y)
						endPt.Y = componentview.GetComponent().StartPoint.Y + deltaY;
					else
						endPt.Y = componentview.GetComponent().StartPoint.Y - deltaY;
					break;
				case "TOPRIGHT":
					if (mouseUpPoint.X > mouseDownPoint.X)
						endPt.X = componentview.GetComponent().EndPoint.X + deltaX;
					else
						endPt.X = componentview.GetComponent().EndPoint.X - deltaX;
					if (mouseUpPoint.Y > mouseDownPoint.Y)
						endPt.Y = componentview.GetComponent().StartPoint.Y + deltaY;
					else
						endPt.Y = componentview.GetComponent().StartPoint.Y - deltaY;
					break;
				case "BOTTOMLEFT":
					if (mouseUpPoint.X > mouseDownPoint.X)
						endPt.X = componentview.GetComponent().StartPoint.X + deltaX;
					else
						endPt.X = componentview.GetComponent().StartPoint.X - deltaX;
					if (mouseUpPoint.Y > mouseDownPoint.Y)
						endPt.Y = componentview.GetComponent().EndPoint.Y + deltaY;
					else
						endPt.Y = componentview.GetComponent().EndPoint.Y - deltaY;
					break;
				case "BOTTOMRIGHT":
					if (mouseUpPoint.X > mouseDownPoint.X)
						endPt.X = componentview.GetComponent().EndPoint.X + deltaX;
					else
						endPt.X = componentview.GetComponent().EndPoint.X - deltaX;
					if (mouseUpPoint.Y > mouseDownPoint.Y)
						endPt.Y = componentview.GetComponent().EndPoint.Y + deltaY;
					else
						endPt.Y = componentview.GetComponent().EndPoint.Y - deltaY;
					break;
			}
			return endPt;
		}


		/// <summary>
		/// Calls the ResizeEntity function for all the components (ResizeEntityForGroup for components).
		/// </summary>
		/// <param name="endPoint"> Point </param>
		public override void ResizeEntity(Point endPoint)
		{
			// The group is resized first so that StartCoordinate and EndCoordinate hold the new
			// bounds that each child is then fitted into.
			base.ResizeEntity(endPoint);
			foreach (IDrawComponent drawComponent in drawComponentList)
			{
				((DrawComponent)drawComponent).ResizeEntityForGroup(this.StartCoordinate, this.EndCoordinate);

				// Shape children rebuild their selection rectangles before the group recomputes
				// its own from the data children.
				if (drawComponent is DrawShape)
				{
					((DrawShape)drawComponent).UpdateSelectionRectangle();

				}
			}
			UpdateSelectionRectangle();
		}

		/// <summary>
		/// ResizeEntityForGroup for the group component calls ResizeEntityForGroup for all its sub-components.
		/// </summary>
		/// <param name="topLeft"> Point </param>
		/// <param name="rightBottom"> Point </param>
		public override void ResizeEntityForGroup(Point topLeft, Point rightBottom)
		{
			// A nested group passes the outer group's bounds straight down, so every child at any
			// depth is fitted against the same rectangle.
			base.ResizeEntityForGroup(topLeft, rightBottom);
			ResizeSubEntityComponentsForGroup(topLeft, rightBottom);
		}

		/// <summary>
		/// Calls ResizeEntityForGroup for all the components contained in the GroupComponent.
		/// </summary>
		/// <param name="topLeft"> Point </param>
		/// <param name="rightBottom"> Point </param>
		public void ResizeSubEntityComponentsForGroup(Point topLeft, Point rightBottom)
		{
			foreach (IDrawComponent component in drawComponentList)
			{
				((DrawComponent)component).ResizeEntityForGroup(topLeft, rightBottom);
			}
		}

		///<summary>    
		/// This overload method set the group  component
		///<param name="paramThe component object">IComponent</param>
		public override void SetComponent(IComponent component)
		{
			// For a GroupComponent, one drawing object per data child is made through DrawFactory,
			// name display is turned off for the child, its data and view state are set, and it is
			// appended to drawComponentList, which is not cleared here first.
			base.SetComponent(component);
			if (component is GroupComponent)
			{
				foreach (IComponent comp in ((GroupComponent)component).ComponentList)
				{
					IDrawComponent drawComponent = DrawFactory.GetDrawComponent(comp.ComponentType, comp.StartPoint,
																				comp.EndPoint, DrawingSite, comp.PolyPoints);
					((DrawComponent)drawComponent).IsShowNameInPartLibScreen = false;
					drawComponent.SetComponent(comp);
					drawComponent.SetViewState(comp);
					drawComponentList.Add(drawComponent);
				}
				// The minimum size is taken only after all children exist.
				SetMinSize();
			}
		}

		public void SetMinSize()
		{
			// The data component must be a GroupComponent, since the result is cast to it.
			minSize = ((GroupComponent)GetComponent()).GetMinSizeForGroupedObject();
		}

		///<summary>    
		/// This overload method redraws the graphic object after an update
		public override void UpdateSelectionRectangle()
		{
			// Computes the bounding box of the data children. Lines go through GraphicsPath bounds
			// because their start point may lie right of or below their end; other components are
			// taken to have StartPoint as top-left and EndPoint as bottom-right.
			int minX = int.MaxValue, minY = int.MaxValue, maxX = int.MinValue, maxY = int.MinValue;

			List<IComponent> componentList = ((GroupComponent)datacomponent).ComponentList;
			foreach (IComponent drawComponent in componentList)
			{
				if (drawComponent.ComponentType == "LINE")
				{
					GraphicsPath gpath = new GraphicsPath(
					new Point[] { drawComponent.StartPoint,
													drawComponent.EndPoint }, new byte[] { (byte)PathPointType.Line,
																													(byte)PathPointType.Line });
					int lineMinX = (int)gpath.GetBounds().X;
					int lineMinY = (int)gpath.GetBounds().Y;
					int lineMaxX = (int)gpath.GetBounds().Right;
					int lineMaxY = (int)gpath.GetBounds().Bottom;
					gpath.Dispose();
					if (lineMinX < minX)
						minX = lineMinX;
					if (lineMinY < minY)
						minY = lineMinY;
					if (lineMaxX > maxX)
						maxX = lineMaxX;
					if (lineMaxY > maxY)
						maxY = lineMaxY;
				}
				else
				{
					if (drawComponent.StartPoint.X < minX)
						minX = drawComponent.StartPoint.X;
					if (drawComponent.StartPoint.Y < minY)
						minY = drawComponent.StartPoint.Y;
					if (drawComponent.EndPoint.X > maxX)
						maxX = drawComponent.EndPoint.X;
					if (drawComponent.EndPoint.Y > maxY)
						maxY = drawComponent.EndPoint.Y;
				}
			}
			StartCoordinate = new Point(minX, minY);
			EndCoordinate = new Point(maxX, maxY);
			// The width and height are absolute differences between the extremes.
			SelectionRectangle = new Rectangle(StartCoordinate.X, StartCoordinate.Y,
			Math.Abs(StartCoordinate.X - EndCoordinate.X), Math.Abs(StartCoordinate.Y - EndCoordinate.Y));
			Width = SelectionRectangle.Width;
			Height = SelectionRectangle.Height;

			// The data size counts both edge pixels. Example: start (10,10) and end (50,30) give a
			// 40 by 20 selection rectangle but a 41 by 21 data size.
			datacomponent.Width = SelectionRectangle.Right - SelectionRectangle.Left + 1;
			datacomponent.Height = SelectionRectangle.Bottom - SelectionRectangle.Top + 1;

			((GroupComponent)datacomponent).partDataCDC.ptStart = StartCoordinate;
			((GroupComponent)datacomponent).partDataCDC.ptEnd = EndCoordinate;

			// The ghost rectangle, connection points and stored data are synced to the new bounds,
			// in that order.
			GhostRect = SelectionRect;
			UpdateConnectionPoint();
			UpdateData();
		}

		/// <summary>
		/// Clamps a drag against the scrollable drawing area and scrolls the panel when the
		/// component reaches an edge, for X and then Y. The edge tests compare the zoomed rectangle
		/// edge plus the offset with the visible client edge.
		/// </summary>
		private void MoveContainedComponents(ref Point pt, ref bool XcoordChanged, ref bool YcoordChanged)
		{
			// for the x-axis
			if ((this.ComponentRect.Left * DrawingSite.ScaleZoom) + pt.X <= DrawingSite.ClientRectangle.Left + DrawingSite.HorizontalScroll.Value)
			{
				// At the left edge the panel scrolls back only if it is not already at the
				// minimum; if it is, the X offset is kept, XcoordChanged stays false and the group
				// does not move horizontally. When the move would cross the minimum, the offset is
				// cut so the left edge lands on it.
				if (DrawingSite.ClientRectangle.Left + DrawingSite.HorizontalScroll.Value > DrawingSite.HorizontalScroll.Minimum) // scroll backwards
				{
					DrawingSite.DrawObject.DecreaseHorizontalScrollValue();
					if ((this.ComponentRect.Left + pt.X) <= DrawingSite.HorizontalScroll.Minimum)
					{
						pt.X = DrawingSite.HorizontalScroll.Minimum - ComponentRect.X;
						this.ComponentRect.X = DrawingSite.ClientRectangle.Left;
						XcoordChanged = true;
					}
					else
					{
						this.ComponentRect.X = this.ComponentRect.X + pt.X;
						XcoordChanged = true;
					}
				}
			}
			else if (((this.ComponentRect.Right * DrawingSite.ScaleZoom) + pt.X >= DrawingSite.ClientRectangle.Right))// for the Bottom and Right
			{
				// At the right edge the panel scrolls forward while it can, and the offset is cut
				// so the right edge stops at (Maximum + 1) / ScaleZoom. Example: Maximum 999 and
				// zoom 1 give a limit of 1000, so a right edge at 990 moved by 20 gets an offset
				// of 10.
				if (DrawingSite.ClientRectangle.Right + DrawingSite.HorizontalScroll.Value < DrawingSite.HorizontalScroll.Maximum)
				{
					DrawingSite.DrawObject.IncreaseHorizontalScrollValue();
				}
				if ((this.ComponentRect.Right + pt.X) >= Convert.ToInt32((DrawingSite.HorizontalScroll.Maximum + 1) / DrawingSite.ScaleZoom))
				{
					pt.X = Convert.ToInt32((DrawingSite.HorizontalScroll.Maximum + 1) / DrawingSite.ScaleZoom) - ComponentRect.Right;
					this.ComponentRect.X = Convert.ToInt32(DrawingSite.HorizontalScroll.Maximum / DrawingSite.ScaleZoom) - ComponentRect.Width;
					XcoordChanged = true;
				}
				else
				{
					this.ComponentRect.X = this.ComponentRect.X + pt.X;
					XcoordChanged = true;
				}
			}
			else
			{
				// Away from both edges the offset is kept as is and the axis is marked as moved.
				this.ComponentRect.X = this.ComponentRect.X + pt.X;
				XcoordChanged = true;
			}

			// for the Top and Bottom
			if ((ComponentRect.Top * DrawingSite.ScaleZoom) + pt.Y <= DrawingSite.ClientRectangle.Top + DrawingSite.VerticalScroll.Value)
			{
				if (DrawingSite.ClientRectangle.Top + DrawingSite.VerticalScroll.Value > DrawingSite.VerticalScroll.Minimum)
				{
					DrawingSite.DrawObject.DecreaseVerticalScrollValue();
					if ((this.ComponentRect.Top + pt.Y) <= DrawingSite.VerticalScroll.Minimum)
					{
						pt.Y = DrawingSite.VerticalScroll.Minimum - ComponentRect.Top;
						this.ComponentRect.Y = DrawingSite.ClientRectangle.Top;
						YcoordChanged = true;
					}
					else
					{
						this.ComponentRect.Y = this.ComponentRect.Y + pt.Y;
						YcoordChanged = true;
					}

				}
			}
			else if (((ComponentRect.Bottom * DrawingSite.ScaleZoom) + pt.Y >= DrawingSite.ClientRectangle.Bottom))
			{
				if (DrawingSite.ClientRectangle.Bottom + DrawingSite.VerticalScroll.Value < DrawingSite.VerticalScroll.Maximum)
				{
					DrawingSite.DrawObject.IncreaseVerticalScrollValue();
				}
				if ((this.ComponentRect.Bottom + pt.Y) >= Convert.ToInt32((DrawingSite.VerticalScroll.Maximum + 1) / DrawingSite.ScaleZoom))
				{
					pt.Y = Convert.ToInt32((DrawingSite.VerticalScroll.Maximum + 1) / DrawingSite.ScaleZoom) - ComponentRect.Bottom;
					this.ComponentRect.Y = Convert.ToInt32(DrawingSite.VerticalScroll.Maximum / DrawingSite.ScaleZoom) - ComponentRect.Height;
					YcoordChanged = true;
				}
				else
				{
					this.ComponentRect.Y = this.ComponentRect.Y + pt.Y;
					YcoordChanged = true;
				}
			}
			else
			{
				this.ComponentRect.Y = this.ComponentRect.Y + pt.Y;
				YcoordChanged = true;
			}
		}

		///<summary>    
		/// This  overload method rotates the graphic object by the amount of the angle(+90 and -90 ONLY)
		/// <summary>
		public override void Rotate(int angle)
		{
			// Rotates about the centre of the current selection rectangle.
			RotateForGroup(angle, Helper.GetCenterPointF(SelectionRectangle));
		}

		public override void RotateForGroup(int angle, PointF centerOfRotation)
		{
			// Every child is cast to DrawShape and rotated about the same centre, so the children
			// keep their layout relative to each other.
			foreach (IDrawComponent drawComponent in drawComponentList)
			{
				((DrawShape)drawComponent).RotateForGroup(angle, centerOfRotation);
			}
			// Bounds are recomputed from the moved children before each data child's state is
			// updated with the new group rectangle.
			UpdateSelectionRectangle();
			foreach (IComponent comp in ((GroupComponent)datacomponent).ComponentList)
			{
				((Component)comp).ChangeState(SelectionRectangle.Location, new Point(SelectionRectangle.Right, SelectionRectangle.Bottom));
			}
		}

		///<summary>    
		/// This overload method flips a graphic object horizontally
		public override void FlipHorizontal()
		{
			// The centre is X plus half the width, in floating point. Example: X=10 and width 25
			// give 22.5. Children are mirrored about it and then the bounds and data child states
			// are updated as in RotateForGroup.
			float centreX = ((SelectionRectangle.X * 2) + SelectionRectangle.Width) / 2f;
			foreach (IDrawComponent drawComponent in drawComponentList)
			{
				((DrawShape)drawComponent).FlipHorizontalForGroup(centreX);
			}
			UpdateSelectionRectangle();
			foreach (IComponent comp in ((GroupComponent)datacomponent).ComponentList)
			{
				((Component)comp).ChangeState(SelectionRectangle.Location, new Point(SelectionRectangle.Right, SelectionRectangle.Bottom));
			}
		}

		///<summary>    
		/// This overload method flips a graphic object vertically
		public override void FlipVertical()
		{
			// Children are mirrored about the vertical centre of the selection rectangle, then the
			// bounds and data child states are updated as in RotateForGroup.
			float centreY = Helper.GetCenterPointF(SelectionRectangle).Y;
			foreach (IDrawComponent drawComponent in drawComponentList)
			{
				((DrawShape)drawComponent).FlipVerticalForGroup(centreY);
			}
			UpdateSelectionRectangle();
			foreach (IComponent comp in ((GroupComponent)datacomponent).ComponentList)
			{
				((Component)comp).ChangeState(SelectionRectangle.Location, new Point(SelectionRectangle.Right, SelectionRectangle.Bottom));
			}
		}

		/// <summary>
		/// This sets the reshape mode of graphic objects
		/// <param name="reshapeMode"> bool </param>
		/// </summary>
		public override void SetReshapeMode(bool reshapeMode)
		{
			// The mode is pushed to each direct child; Paint, Shift and ProcessShift read it to
			// decide whether children act alone.
			this.IsReshapeModeActive = reshapeMode;

			foreach (IDrawComponent drawComponent in drawComponentList)
			{
				drawComponent.IsReshapeModeActive = reshapeMode;
			}
		}

		///<summary>
		/// This function sets the selected state of a graphics object(to true or false)
		///<param name="selected">bool</param>
		///</summary>
		public override void SetSelected(bool selected)
		{
			// Selection is applied to the group and to each direct child.
			base.SetSelected(selected);
			foreach (IDrawComponent component in this.DrawComponentList)
			{
				((DrawComponent)component).SetSelected(selected);
			}
		}

		///<summary>    
		/// This overload method sets the view properties of the component
		///<param name="component">Component</param>
		public override void SetViewState(IComponent component)
		{
			List<Point> polyPoints;

			// If any child is one of the plain shape types, the base class sets the whole view
			// state and nothing below runs.
			foreach (IDrawComponent item in this.drawComponentList)
			{
				if (IsShapeComponent(item.GetComponent()))
				{
					base.SetViewState(component);
					return;
				}
			}

			// Otherwise every child's data is cast to ShapeComponent and every child to DrawShape.
			// Children with an OFF image get four corner points, shifted by GetModifiedPoint, as
			// their free-hand array; the rest get an empty array.
			polyPoints = new List<Point>();
			foreach (IDrawComponent item in this.drawComponentList)
			{
				ShapeComponent shapeComponent = (ShapeComponent)item.GetComponent();

				polyPoints = new List<Point>();

				if (shapeComponent.partDataCDC.OFFImageID > 0)
				{
					polyPoints.Add(GetModifiedPoint(shapeComponent.StartPoint));
					polyPoints.Add(GetModifiedPoint(shapeComponent.EndPoint));
					polyPoints.Add(GetModifiedPoint(new Point(shapeComponent.StartPoint.X, shapeComponent.EndPoint.Y)));
					polyPoints.Add(GetModifiedPoint(new Point(shapeComponent.EndPoint.X, shapeComponent.StartPoint.Y)));
				}
				((DrawShape)item).ArrayForFreeHandShape = polyPoints.ToArray();
			}
			// Reshape connection points are updated from the new arrays before the size, data
			// component and pen are copied from the given component.
			UpdateReshapeConnectionPoint();
			Height = component.Height;
			Width = component.Width;
			this.datacomponent = component;
			this.DefaultPen = ((ShapeComponent)component).LinePen;
		}

		private bool IsShapeComponent(IComponent component)
		{
			// Matching ignores case because the type name is upper-cased first.
			switch (component.ComponentType.ToUpperInvariant())
			{
				case "LINE":
				case "FILL":
				case "POLYLINE":
				case "TRIANGLE":
				case "PENTAGON":
				case "POLYGON":
				case "DIAMOND":
				case "HEXAGON":
				case "OCTAGON":
				case "ARC":
				case "PIE":
				case "RECTANGLE":
				case "CIRCLE":
				case "PICTURECOMPONENT":
				case "TEXTCOMPONENT":
					return true;
				default:
					return false;
			}
		}

		public Point GetModifiedPoint(Point point)
		{
			// Moves the point up and left by half the size of a default connection point
			// rectangle, so a marker drawn from the result is centred on the point. Example: a 6
			// by 6 rectangle turns (100,50) into (97,47).
			ConnectionPoint connPoint = new ConnectionPoint();
			Point connHitPoint = new Point(connPoint.GetRect().Width / 2, connPoint.GetRect().Height / 2);
			return new Point(point.X - connHitPoint.X, point.Y - connHitPoint.Y);
		}

		public override void UpdateReshapeConnectionPoint()
		{
			foreach (IDrawComponent item in this.drawComponentList)
			{
				if (item is DrawShape)
					((DrawShape)item).UpdateReshapeConnectionPoint();
			}
		}

		public override void SetHitPoint(Point point)
		{
			// Each child gets the same hit point, which the reshape-mode path of ProcessShift
			// tests children against.
			this.HitPoint = point;
			foreach (IDrawComponent drawComponent in this.DrawComponentList)
			{
				((DrawComponent)drawComponent).HitPoint = point;
			}
		}

		public  bool IsHitAnyComponentOfGroupComponent(Point point)
		{
			// True as soon as one direct child is hit at the point; an empty group returns false.
			bool hitFilDrawComponent = false;
			foreach (IDrawComponent drawComponent in this.DrawComponentList)
			{
				if (drawComponent.Hit(point))
				{
					hitFilDrawComponent = true;
					break;
				}
			}
			return hitFilDrawComponent;
		}
	}
}
