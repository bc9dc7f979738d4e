/*
 * Groups and ungroups screen components, and works out the line, pattern and colour values to show
 * for the current selection. Grouping moves the selected components off the screen and object list
 * into a GroupComponent while building a bounding box over them. SetGroupStatus then gives each
 * child that box through ChangeState and sets the group's type, layer order, corners and special
 * type. Ungroup filters the selected groups, asking before it splits a line chart group, and calls
 * UnGroupGroupComponent on each to put the children back on the screen. It records one
 * GroupUngroupCommand for the whole operation, and all of this code acts on
 * WNVManager.Default.ActiveScreen.
 */
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Command;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.Collections;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.ProjectDB;
using WindOINV3.Windows;

namespace WindOINV3
{
	public partial class WNVScreenEntityManager
	{
		/// <summary>
		/// Decides whether a set of components is a line chart group that needs special handling,
		/// and is false unless at least one component is a LINECHART. With isGroup, the set must
		/// also hold a key button whose key code IsLineChartGroupKeyButton accepts and a line chart
		/// whose ImageType is ReverseColorImage. Without isGroup, such a key button is enough on
		/// its own, and so is a multi-button or multi-command whose command list holds such a key
		/// button command.
		/// </summary>
		private bool IsLineChartSpecialGroup(List<IDrawComponent> components, bool isGroup = false)
		{
			bool isSpecial = false;

			if (components.Any(o => o.GetComponent().ComponentType == Common.Enums.ComponentTypes.LINECHART))
			{
				if (isGroup)
				{
					if (components.Any(o => o.GetComponent().ComponentType == Common.Enums.ComponentTypes.KEYBUTTON
					&& CDC.Helper.IsLineChartGroupKeyButton((((PartObjectComponent)o.GetComponent()).partDataCDC as KeyButtonCDC).KeyCode)))
					{
						isSpecial = components.Where(o => o.GetComponent().ComponentType == Common.Enums.ComponentTypes.LINECHART).ToList().Any(comp =>
						(((PartObjectComponent)comp.GetComponent()).partDataCDC as LineChartCDC).ImageType == eImageType.ReverseColorImage);
					}
				}
				else
				{
					if (components.Any(o => o.GetComponent().ComponentType == Common.Enums.ComponentTypes.KEYBUTTON
				&& CDC.Helper.IsLineChartGroupKeyButton((((PartObjectComponent)o.GetComponent()).partDataCDC as KeyButtonCDC).KeyCode)))
					{
						isSpecial = true;
					}

					// Multi-function buttons are searched only when no direct key button matched,
					// and once isSpecial is true the || skips the remaining command checks.
					if (!isSpecial)
					{
						foreach (var cpt in components.Where(o => o.GetComponent().ComponentType == Common.Enums.ComponentTypes.MULTIBUTTON || o.GetComponent().ComponentType == Common.Enums.ComponentTypes.MULTICOMMAND))
						{
							// Only commands whose EntityType is BTNKeyButton reach the cast to
							// KeyButtonCDC, because the && stops other command types first.
							isSpecial = isSpecial || (((PartObjectComponent)(cpt.GetComponent())).partDataCDC as MultiFunctionButtonCDC).LstCommandType.Any(cmd => cmd.EntityType == eEntityType.BTNKeyButton && CDC.Helper.IsLineChartGroupKeyButton((cmd as KeyButtonCDC).KeyCode));
						}
					}
				}
			}

			return isSpecial;
		}

		/// <summary>
		/// Rebuilds a group from an existing GroupComponent's child list and keeps its name and
		/// EntityID. The children are moved off the screen into the new group, and the group is
		/// added to the screen and object list as selected. Every child is then marked selected
		/// before the selection display is refreshed.
		/// </summary>
		public void CreateGroupComponent(IComponent component)
		{
			// These start values are replaced by any real coordinate: the first component lowers
			// the minimums below int.MaxValue and raises the maximums above int.MinValue.
			int X_Min = int.MaxValue;
			int Y_Min = int.MaxValue;
			int X_Max = int.MinValue;
			int Y_Max = int.MinValue;
			GroupComponent selectedComponent = ((GroupComponent)component);
			List<IComponent> selectedComponents = selectedComponent.ComponentList;
			GroupComponent groupComponent = new GroupComponent(selectedComponent.Name, Common.Enums.ComponentTypes.GROUP);

			groupComponent.EntityID = selectedComponent.EntityID;
			groupComponent.Name = selectedComponent.Name;

			// The bounds are passed by value, so these locals keep their start values and only
			// groupComponent receives the computed box.
			MakeGroupBySelectedForUndoRedo(selectedComponents, X_Min, Y_Min, X_Max, Y_Max, ref groupComponent);
			groupComponent.IsSelected = true;
			((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).AddComponent(groupComponent);
			ObjectListManager.Default.AddRow(groupComponent);
			Default.NotifyObservers(false, false, null, null, null);

			foreach (var item in selectedComponents)
			{
				item.IsSelected = true;
			}
			// The object list selection is synced only when the draw site reports that its
			// selected components changed.
			if (WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated)
			{
				SetSelectionOfObjectList(WNVManager.Default.ActiveScreen.Components.List);
			}
			RefreshScreenBySelection();
		}

		/// <summary>
		/// Builds a group from drawn components and tracks three things: the bounding box, whether
		/// the members are all shapes or all non-shapes, and whether they share one layer order. It
		/// then passes the result to SetGroupStatus. selectedComponents must not be empty, because
		/// its first item seeds the shape and layer checks. With isNmfImport the components are
		/// only added to the group with new IDs; otherwise each one is also removed from the object
		/// list and the screen.
		/// </summary>
		private void MakeGroupBySelected(List<IDrawComponent> selectedComponents, ref GroupComponent groupComponent, bool isNmfImport = false)
		{
			bool isFirstCompShape = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsShapeComponent(selectedComponents[0].GetComponent());
			// result starts true only if the first component passes CheckGroupHeterogenous. It
			// becomes false once any member fails that check or differs from the first in being a
			// shape.
			bool result = !CheckGroupHeterogenous(selectedComponents[0].GetComponent());
			// Holds the layer order the members share, or NotAllowed once two members differ; for
			// example, orders A, A, B end as NotAllowed.
			var isTopLayer = selectedComponents[0].GetComponent().LayerOrder;

			int X_Min = int.MaxValue;
			int Y_Min = int.MaxValue;
			int X_Max = int.MinValue;
			int Y_Max = int.MinValue;

			Dictionary<string, int> dictInstancesID = new Dictionary<string, int>();
			int lastUsedID = -1;

			foreach (IDrawComponent drawcomponent in selectedComponents)
			{
				IComponent component = drawcomponent.GetComponent();
				// A line's start point need not be its top-left corner, so its box comes from
				// GraphicsPath.GetBounds. A line from (50,10) to (20,40) gives X 20, Y 10, Right
				// 50, Bottom 40, and the float bounds are truncated to int.
				if (component.ComponentType == Common.Enums.ComponentTypes.LINE)
				{
					using (GraphicsPath gp = new GraphicsPath(new PointF[] { component.StartPoint, component.EndPoint }, new byte[] { (byte)PathPointType.Line, (byte)PathPointType.Line }))
					{
						int minX = (int)gp.GetBounds().X;
						int minY = (int)gp.GetBounds().Y;
						int maxX = (int)gp.GetBounds().Right;
						int maxY = (int)gp.GetBounds().Bottom;

						if (minX < X_Min)
						{
							X_Min = minX;
						}
						if (minY < Y_Min)
						{
							Y_Min = minY;
						}
						if (maxX > X_Max)
						{
							X_Max = maxX;
						}
						if (maxY > Y_Max)
						{
							Y_Max = maxY;
						}
					}
				}
				else
				{
					// Other components are treated as having StartPoint at their top-left corner
					// and EndPoint at their bottom-right corner.
					if (component.StartPoint.X < X_Min)
					{
						X_Min = component.StartPoint.X;
					}
					if (component.StartPoint.Y < Y_Min)
					{
						Y_Min = component.StartPoint.Y;
					}

					if (component.EndPoint.X > X_Max)
					{
						X_Max = component.EndPoint.X;
					}
					if (component.EndPoint.Y > Y_Max)
					{
						Y_Max = component.EndPoint.Y;
					}
				}

				if ((result && CheckGroupHeterogenous(component))
					|| (isFirstCompShape && !((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsShapeComponent(component))
					|| (!isFirstCompShape && ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsShapeComponent(component)))
				{
					// Different shpe
					result = false;
				}

				if (isTopLayer != LayerOrderFrontBack.NotAllowed
					&& component.LayerOrder != isTopLayer)
				{
					isTopLayer = LayerOrderFrontBack.NotAllowed;
				}

				// Outside an import, the component is taken off the object list and the screen, so
				// it lives only inside the group until it is ungrouped.
				if (!isNmfImport)
				{
					groupComponent.ComponentList.Add(component);
					ObjectListManager.Default.DeleteRow(component);
					((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).DeleteComponent(component);
				}
				else
				{
					// Imported objects have the Id field as '-1', so assign a proper value.
					var componentType = component.ComponentType.ToUpperInvariant();
					// IDs are counted per type, keyed by the upper-cased type string. The first
					// component of a type gets GetFirstOrNextPartButtonID, and later ones count on
					// from the last ID given. If that call returns 5, three imported components of
					// one type get 5, 6 and 7.
					if (null != dictInstancesID && dictInstancesID.TryGetValue(componentType, out lastUsedID))
					{
						component.EntityID = lastUsedID + 1;
						dictInstancesID[componentType] = component.EntityID;
					}
					else
					{
						component.EntityID = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).GetFirstOrNextPartButtonID(componentType);
						dictInstancesID.Add(componentType, component.EntityID);
					}
					groupComponent.ComponentList.Add(component);
				}
			}

			SetGroupStatus(ref groupComponent, result, isFirstCompShape, isTopLayer, X_Min, Y_Min, X_Max, Y_Max);
		}


		/// <summary>
		/// Does the same work as MakeGroupBySelected for data components, and always moves them off
		/// the object list and the screen. The box bounds come in as parameters set to the
		/// int.MaxValue and int.MinValue start values, are widened locally, and are passed on to
		/// SetGroupStatus.
		/// </summary>
		private void MakeGroupBySelectedForUndoRedo(List<IComponent> selectedComponents, int xmin, int ymin, int xmax, int ymax, ref GroupComponent groupComponent)
		{
			bool isFirstCompShape = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsShapeComponent(selectedComponents[0]);
			bool result = !CheckGroupHeterogenous(selectedComponents[0]);
			var isTopLayer = selectedComponents[0].LayerOrder;

			foreach (IComponent component in selectedComponents)
			{
				if (component.ComponentType == Common.Enums.ComponentTypes.LINE)
				{
					using (GraphicsPath gp = new GraphicsPath(new PointF[] { component.StartPoint, component.EndPoint }, new byte[] { (byte)PathPointType.Line, (byte)PathPointType.Line }))
					{
						int minX = (int)gp.GetBounds().X;
						int minY = (int)gp.GetBounds().Y;
						int maxX = (int)gp.GetBounds().Right;
						int maxY = (int)gp.GetBounds().Bottom;

						if (minX < xmin)
						{
							xmin = minX;
						}
						if (minY < ymin)
						{
							ymin = minY;
						}

						if (maxX > xmax)
						{
							xmax = maxX;
						}
						if (maxY > ymax)
						{
							ymax = maxY;
						}
					}
				}
				else
				{
					if (component.StartPoint.X < xmin)
					{
						xmin = component.StartPoint.X;
					}
					if (component.StartPoint.Y < ymin)
					{
						ymin = component.StartPoint.Y;
					}

					if (component.EndPoint.X > xmax)
					{
						xmax = component.EndPoint.X;
					}
					if (component.EndPoint.Y > ymax)
					{
						ymax = component.EndPoint.Y;
					}
				}

				// These are the same shape-kind and layer checks that MakeGroupBySelected makes.
				if ((result && CheckGroupHeterogenous(component))
					|| (isFirstCompShape && !((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsShapeComponent(component))
					|| (!isFirstCompShape && ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).IsShapeComponent(component)))
				{
					// Different shpe
					result = false;
				}

				if (isTopLayer != LayerOrderFrontBack.NotAllowed
					&& component.LayerOrder != isTopLayer)
				{
					isTopLayer = LayerOrderFrontBack.NotAllowed;
				}

				groupComponent.ComponentList.Add(component);
				ObjectListManager.Default.DeleteRow(component);
				((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).DeleteComponent(component);
			}

			SetGroupStatus(ref groupComponent, result, isFirstCompShape, isTopLayer, xmin, ymin, xmax, ymax);
		}

		/// <summary>
		/// Looks up an image that the undo/redo manager stored under a key built from the
		/// component's ID, type and corners. The image is applied only when the lookup is not
		/// E_INVALID_IMAGE.
		/// </summary>
		public void SetImageTypeToComponent(IComponent component)
		{
			// For example, EntityID 3, a type string T and corners (10,20) and (60,40) give
			// "3_T_10_20_60_40", so moving or resizing the component changes the key.
			string key = component.EntityID.ToString() + "_" + component.ComponentType.ToString() + "_" + component.StartPoint.X.ToString() + "_" + component.StartPoint.Y.ToString() + "_" + component.EndPoint.X.ToString() + "_" + component.EndPoint.Y.ToString();

			if (UndoRedoManager.Default.GetImage(WNVManager.Default.GetUndoRedoManagerkey(), key) != WindOINV3.CDC.eImage.E_INVALID_IMAGE && UndoRedoManager.Default.GetImage(WNVManager.Default.GetUndoRedoManagerkey(), key) != WindOINV3.CDC.eImage.E_INVALID_IMAGE)
			{
				SetOnOFFImagesToComponent(component, key);
			}
		}

		/// <summary>
		/// Part components get the image on their ScreenEntityCDC. Groups pass the same key down to
		/// each child and recurse through nested groups, so every part in the tree receives the
		/// image stored under the outer component's key. Other component kinds are left unchanged.
		/// </summary>
		private void SetOnOFFImagesToComponent(IComponent component, string key)
		{
			if (component is PartObjectComponent)
			{
				(((PartObjectComponent)component).partDataCDC as ScreenEntityCDC).Image = UndoRedoManager.Default.GetImage(WNVManager.Default.GetUndoRedoManagerkey(), key);
			}
			else if (component is GroupComponent)
			{
				foreach (IComponent comp in ((GroupComponent)component).ComponentList)
				{
					SetOnOFFImagesToComponent(comp, key);
				}
			}
		}

		/// <summary>
		/// Applies the grouping results: each child gets the group box through ChangeState, and the
		/// group type is set. The type is AllShape when every member is a shape, AllLine when none
		/// is, and Heterogeneous otherwise; AllShape and AllLine also require every member to pass
		/// the heterogeneity check. The layer order and corners are set last.
		/// </summary>
		private void SetGroupStatus(ref GroupComponent groupComponent, bool result, bool isFirstCompShape, LayerOrderFrontBack isTopLayer, int xmin, int ymin, int xmax, int ymax)
		{
			foreach (IComponent compName in groupComponent.ComponentList)
			{
				((Component)compName).ChangeState(new Point(xmin, ymin), new Point(xmax, ymax));
			}

			if (result && isFirstCompShape)
			{
				groupComponent.GroupType = GroupTypePartDrawing.AllShape;
			}
			else if (result && !isFirstCompShape)
			{
				groupComponent.GroupType = GroupTypePartDrawing.AllLine;
			}
			else
			{
				groupComponent.GroupType = GroupTypePartDrawing.Heterogeneous;
			}

			((Component)groupComponent).LayerOrder = isTopLayer;
			((Component)groupComponent).StartPoint = new Point(xmin, ymin);
			((Component)groupComponent).EndPoint = new Point(xmax, ymax);

			// The checks run in this order, and the first type for which IsGroupComponent holds
			// wins. If none holds, SpecialGroupComponentType keeps its previous value.
			if (IsGroupComponent(groupComponent, Common.Enums.ComponentTypes.ALARMLOGDISPLAY))
			{
				groupComponent.SpecialGroupComponentType = Common.Enums.ComponentTypes.ALARMLOGDISPLAY;
			}
			else if (IsGroupComponent(groupComponent, Common.Enums.ComponentTypes.DATALOGDISPLAY))
			{
				groupComponent.SpecialGroupComponentType = Common.Enums.ComponentTypes.DATALOGDISPLAY;
			}
			else if (IsGroupComponent(groupComponent, Common.Enums.ComponentTypes.ALARMLISTDISPLAY))
			{
				groupComponent.SpecialGroupComponentType = Common.Enums.ComponentTypes.ALARMLISTDISPLAY;
			}
			else if (IsGroupComponent(groupComponent, Common.Enums.ComponentTypes.LINECHART))
			{
				groupComponent.SpecialGroupComponentType = Common.Enums.ComponentTypes.LINECHART;
			}
		}

		/// <summary>
		/// Ungroups every selected group and ignores other selected components. Nothing happens
		/// when there is no active screen, when the selection is empty, or when
		/// EnableDisableUnGroupMenuItem rejects the selection.
		/// </summary>
		public void Ungroup()
		{
			if (null == WNVManager.Default.ActiveScreen
				|| 0 == WNVManager.Default.ActiveScreen.SelectedComponents.Count)
			{
				return;
			}

			ICommand command2 = new WindOINV3.Command.GroupUngroupCommand();
			DataComponents<IComponent> commandComp = new DataComponents<IComponent>();

			if (!EnableDisableUnGroupMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List))
			{
				return;
			}

			foreach (IDrawComponent draw in new List<IDrawComponent>(WNVManager.Default.ActiveScreen.SelectedComponents.List))
			{
				if (draw is DrawGroupComponent)
				{
					IComponent dataComponent = draw.GetComponent();
					// A line chart group needs confirmation unless the UnGroupLineChartWarning
					// value in the user settings section of the preferences INI is non-zero. A No
					// answer keeps that group intact while the other selected groups still
					// ungroup.
					if (IsLineChartSpecialGroup(((DrawGroupComponent)draw).DrawComponentList))
					{
						List<string> sectionkey = new List<string>() { "NV4PREFERENCES.INI", "USERSETTINGS", "UnGroupLineChartWarning" };

						if (ConfigurationDataBase.Default.GetValueForIniFile(sectionkey[0], sectionkey[1], sectionkey[2], 0) == 0)
						{
							CommonMessageDialog commonMessageDialog = new CommonMessageDialog(CommonMessageDialog.ButtonType.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, sectionkey, XMLResourceManager.Default.GetMLString("WNV_LINECHART_UNGROUP_WARING"));

							if (DialogResult.Yes == commonMessageDialog.ShowDialog())
							{
								commandComp.Add(dataComponent);
							}
						}
						else
						{
							commandComp.Add(dataComponent);
						}
					}
					else
					{
						commandComp.Add(dataComponent);
					}
				}
			}

			if (commandComp.List.Count > 0)
			{
				// Each group is ungrouped and the screen refreshed in turn. The command is given
				// the whole collection, so one recorded command covers all the groups.
				foreach (IComponent dataComponent in commandComp.List)
				{
					UnGroupGroupComponent(dataComponent);

					command2.SetComponent(commandComp);

					Default.NotifyObservers(false, false, null, null, null);
					foreach (IDrawComponent noticeComponent in WNVManager.Default.ActiveScreen.Components.List)
					{
						// Draw components copy the IsSelected flag of their data components, which
						// UnGroupGroupComponent sets to true for every released child.
						noticeComponent.SetSelected(noticeComponent.GetComponent().IsSelected);
					}
					if (WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated)
					{
						SetSelectionOfObjectList(WNVManager.Default.ActiveScreen.Components.List);
					}
					RefreshScreenBySelection();
					WNVManager.Default.ActiveScreen.DrawSite.Focus();
				}
				// The command is recorded once, after the screen and selection are updated for
				// every group.
				UndoRedoManager.Default.AddCommand(command2, WNVManager.Default.GetUndoRedoManagerkey());
			}
		}

		/// <summary>
		/// UnGroup GroupComponent 
		/// </summary>
		/// <param name="dataComponent"></param>
		public void UnGroupGroupComponent(IComponent dataComponent)
		{
			// dataComponent must be a GroupComponent. Each child is selected and added back to the
			// screen and object list, and then the group itself is removed. Nested child groups
			// stay whole, but their own children receive the nested group's box through
			// ChangeState.
			string specialGroupType = ((GroupComponent)dataComponent).SpecialGroupComponentType;

			foreach (Component component in ((GroupComponent)dataComponent).ComponentList)
			{
				// Select all child components of group before adding to screen.
				// In SetSelectionOfObjectList, DrawComponents get selected state from DataComponents.
				component.IsSelected = true;

				// A nested group's box is recomputed from its children with the same line and
				// corner rules used when grouping. For example, children spanning (0,0)-(10,10)
				// and (5,5)-(30,20) give (0,0)-(30,20).
				if (component is GroupComponent)
				{
					int minX = int.MaxValue;
					int minY = int.MaxValue;
					int maxX = int.MinValue;
					int maxY = int.MinValue;

					foreach (Component childComp in ((GroupComponent)component).ComponentList)
					{
						if (childComp.ComponentType == Common.Enums.ComponentTypes.LINE)
						{
							using (GraphicsPath gp = new GraphicsPath(new PointF[] { childComp.StartPoint, childComp.EndPoint }, new byte[] { (byte)PathPointType.Line, (byte)PathPointType.Line }))
							{
								int minXFL = (int)gp.GetBounds().X;
								int minYFL = (int)gp.GetBounds().Y;
								int maxXFL = (int)gp.GetBounds().Right;
								int maxYFL = (int)gp.GetBounds().Bottom;

								if (minXFL < minX)
								{
									minX = minXFL;
								}
								if (minYFL < minY)
								{
									minY = minYFL;
								}
								if (maxXFL > maxX)
								{
									maxX = maxXFL;
								}
								if (maxYFL > maxY)
								{
									maxY = maxYFL;
								}
							}
						}
						else
						{
							if (childComp.StartPoint.X < minX)
							{
								minX = childComp.StartPoint.X;
							}
							if (childComp.StartPoint.Y < minY)
							{
								minY = childComp.StartPoint.Y;
							}
							if (childComp.EndPoint.X > maxX)
							{
								maxX = childComp.EndPoint.X;
							}
							if (childComp.EndPoint.Y > maxY)
							{
								maxY = childComp.EndPoint.Y;
							}
						}
					}

					foreach (IComponent gComp in ((GroupComponent)component).ComponentList)
					{
						((Component)gComp).ChangeState(new Point(minX, minY), new Point(maxX, maxY));
					}
				}

				// Releasing a display or line chart group clears the composite marker on key
				// buttons and sets NumberOfSwitches to 0 on the display parts. Releasing a keypad
				// clears both the composite marker and IsPartOfKeyPad on its key buttons, and
				// other group types leave the part data as it is.
				if (specialGroupType == Common.Enums.ComponentTypes.ALARMLISTDISPLAY
					|| specialGroupType == Common.Enums.ComponentTypes.ALARMLOGDISPLAY
					|| specialGroupType == Common.Enums.ComponentTypes.VIDEODISPLAY
					|| specialGroupType == Common.Enums.ComponentTypes.DATALOGDISPLAY
					|| specialGroupType == Common.Enums.ComponentTypes.LINECHART)
				{
					if (component.ComponentType == Common.Enums.ComponentTypes.KEYBUTTON)
					{
						((ShapeComponent)component).partDataCDC.PartOfCompositeType = eEntityType.DefaultValue;
					}
					if (component.ComponentType == Common.Enums.ComponentTypes.ALARMLOGDISPLAY
						|| component.ComponentType == Common.Enums.ComponentTypes.ALARMLISTDISPLAY
						|| component.ComponentType == Common.Enums.ComponentTypes.VIDEODISPLAY
						|| component.ComponentType == Common.Enums.ComponentTypes.DATALOGDISPLAY
						|| component.ComponentType == Common.Enums.ComponentTypes.LINECHART)
					{
						((ShapeComponent)component).partDataCDC.NumberOfSwitches = 0;
					}
				}
				else if (specialGroupType == Common.Enums.ComponentTypes.KEYPAD
					&& component.ComponentType == Common.Enums.ComponentTypes.KEYBUTTON)
				{
					((ShapeComponent)component).partDataCDC.PartOfCompositeType = eEntityType.DefaultValue;
					((KeyButtonCDC)((ShapeComponent)component).partDataCDC).IsPartOfKeyPad = false;
				}

				((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).AddComponent(component);
				ObjectListManager.Default.AddRow(component, true);
			}
			// The group is removed only after all its children are on the screen, and observers
			// are then notified once for the whole change.
			ObjectListManager.Default.DeleteRow(dataComponent);
			((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).DeleteComponent(dataComponent);
			Default.NotifyObservers(false, false, null, null, null);
			foreach (IDrawComponent noticeComponent in WNVManager.Default.ActiveScreen.Components.List)
			{
				noticeComponent.SetSelected(noticeComponent.GetComponent().IsSelected);
			}
			if (WNVManager.Default.ActiveScreen.DrawSite.SelectedComponentsUpdated)
			{
				SetSelectionOfObjectList(WNVManager.Default.ActiveScreen.Components.List);
			}
		}

		/// <summary>
		/// Checks the line width sub-item that matches the current drawing width, unless the width
		/// is blank. Widths 1, 2, 3 and 5 map to sub-items 0 to 3, so width 5 checks the fourth
		/// item, and any other width, such as 4, checks nothing. The menu must hold at least that
		/// many sub-items, and items that are already checked are left as they are.
		/// </summary>
		private void FindAndCheckDefaultLineWidthMenuItem(ref ButtonItem menuItem)
		{
			if (!isLineWidthBlank)
			{
				switch (drawingLineWidth)
				{
					case 1:
						{
							ButtonItem btnItem = (ButtonItem)menuItem.SubItems[0];
							btnItem.Checked = true;
							break;
						}
					case 2:
						{
							ButtonItem btnItem = (ButtonItem)menuItem.SubItems[1];
							btnItem.Checked = true;
							break;
						}
					case 3:
						{
							ButtonItem btnItem = (ButtonItem)menuItem.SubItems[2];
							btnItem.Checked = true;
							break;
						}
					case 5:
						{
							ButtonItem btnItem = (ButtonItem)menuItem.SubItems[3];
							btnItem.Checked = true;
							break;
						}
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Works the same way for line style: solid, dashed, dotted, long dash-dot, long
		/// dash-dot-dot and dash-dot-dot-dot map to sub-items 0 to 5 in that order.
		/// </summary>
		private void FindAndCheckDefaultLineTypeMenuItem(ref ButtonItem menuItem)
		{
			if (!isLineTypeBlank)
			{
				switch (drawingLineStyle)
				{
					case eLineStyle.E_SOLID:
						{
							ButtonItem btnItem = (ButtonItem)menuItem.SubItems[0];
							btnItem.Checked = true;
							break;
						}
					case eLineStyle.E_DASHED:
						{
							ButtonItem btnItem = (ButtonItem)menuItem.SubItems[1];
							btnItem.Checked = true;
							break;
						}
					case eLineStyle.E_DOTTED:
						{
							ButtonItem btnItem = (ButtonItem)menuItem.SubItems[2];
							btnItem.Checked = true;
							break;
						}
					case eLineStyle.E_LONGDASHDOT:
						{
							ButtonItem btnItem = (ButtonItem)menuItem.SubItems[3];
							btnItem.Checked = true;
							break;
						}
					case eLineStyle.E_LONGDASHDOTDOT:
						{
							ButtonItem btnItem = (ButtonItem)menuItem.SubItems[4];
							btnItem.Checked = true;
							break;
						}
					case eLineStyle.DashDotDotDot:
						{
							ButtonItem btnItem = (ButtonItem)menuItem.SubItems[5];
							btnItem.Checked = true;
							break;
						}
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Returns the fill pattern shared by the selected closed shapes and fills, and ignores all
		/// other components. The result is E_FORE100 when there are none, the common pattern when
		/// all match, and NotAllowed as soon as two differ.
		/// </summary>
		private ePattern FindDefaultPattern()
		{
			ePattern defaultPattern = ePattern.E_FORE100;
			bool firstTime = false;

			foreach (IDrawComponent component in WNVManager.Default.ActiveScreen.SelectedComponents.List)
			{
				IComponent screenEntity = component.GetComponent();
				#region Case ..
				if (screenEntity.ComponentType == Common.Enums.ComponentTypes.RECTANGLE ||
					screenEntity.ComponentType == Common.Enums.ComponentTypes.POLYGON ||
					screenEntity.ComponentType == Common.Enums.ComponentTypes.CIRCLE ||
					screenEntity.ComponentType == Common.Enums.ComponentTypes.PIE ||
					screenEntity.ComponentType == Common.Enums.ComponentTypes.DIAMOND ||
					screenEntity.ComponentType == Common.Enums.ComponentTypes.HEXAGON ||
					screenEntity.ComponentType == Common.Enums.ComponentTypes.OCTAGON ||
					screenEntity.ComponentType == Common.Enums.ComponentTypes.PENTAGON ||
					screenEntity.ComponentType == Common.Enums.ComponentTypes.TRIANGLE ||
					screenEntity.ComponentType == Common.Enums.ComponentTypes.FILL)
				{
					// Fills keep their pattern in SelectedFillPattern and closed shapes in
					// SpeclPattern, and both are cast to ePattern so they can be compared.
					ePattern temp = (ePattern)(screenEntity.ComponentType == Common.Enums.ComponentTypes.FILL ? (int)((FillComponent)screenEntity).SelectedFillPattern : ((ClosedShapeComponent)screenEntity).SpeclPattern);
					if (!firstTime)
					{
						defaultPattern = temp;
						firstTime = true;
					}
					else
					{
						if (temp != defaultPattern)
						{
							defaultPattern = ePattern.NotAllowed;
							break;
						}
					}
				}
				#endregion
			}

			return defaultPattern;
		}

		/// <summary>
		/// Returns the foreground colour shared by the selected components other than pictures,
		/// text and groups: FillForegroundColor for a fill, or the LinePen colour for a shape. An
		/// empty Color is returned when no such component is selected or when two of their colours
		/// differ.
		/// </summary>
		private Color FindDefaultForeGroundColor()
		{
			Color defaultFroegroundColor = new Color();
			Color tempFillBackgroundColor = new Color();

			foreach (IDrawComponent component in WNVManager.Default.ActiveScreen.SelectedComponents.List)
			{
				IComponent screenEntity = component.GetComponent();
				if ((!(screenEntity.ComponentType == Common.Enums.ComponentTypes.PICTURE) && !(screenEntity.ComponentType == Common.Enums.ComponentTypes.TEXTCOMPONENT)) &&
					!(screenEntity.ComponentType == Common.Enums.ComponentTypes.GROUP))
				{
					if (component.GetComponent() is FillComponent)
					{
						// A default Color has the Name "0", which marks that no colour has been
						// taken yet. The first component considered therefore sets the candidate,
						// and each later one is compared with it.
						defaultFroegroundColor = defaultFroegroundColor.Name == "0" ? ((FillComponent)component.GetComponent()).FillForegroundColor : defaultFroegroundColor;

						tempFillBackgroundColor = ((FillComponent)component.GetComponent()).FillForegroundColor;
					}
					else
					{
						defaultFroegroundColor = (defaultFroegroundColor.Name == "0" ? ((ShapeComponent)component.GetComponent()).LinePen.Color : defaultFroegroundColor);

						tempFillBackgroundColor = ((ShapeComponent)component.GetComponent()).LinePen.Color;
					}

					if (defaultFroegroundColor != tempFillBackgroundColor)
					{
						defaultFroegroundColor = new Color();
						break;
					}
				}
			}

			return defaultFroegroundColor;
		}
	}
}
