/*
 * Records an edit to one or more screen components as two snapshots, one before the edit (state)
 * and one after (components), each paired with a list of trigger condition settings collected
 * through WNVScreenEntityManager. The expected order is SetState before the edit and SetComponent
 * after it. Undo replays state and Redo replays components, pushing each snapshot into trigger
 * registration, image properties, the object list, the active screen and text checks, then
 * notifying observers and refreshing selection. UpdateBrush is separate: it copies a fill or
 * closed shape's pattern and colors into the active screen's brush settings.
 */
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System;
using WindOINV3.Windows;
using System.Linq;
using System.ServiceModel;

namespace WindOINV3.Command
{
    /// <summary>
    /// Command class to store Edit Shape Component.
    /// </summary>
    public class EditShapeCommand : ICommand
    {
        #region fields

        /// <summary>
        /// Data Components to store component for Redo.
        /// </summary>
        private DataComponents<IComponent> components;

        /// <summary>
        /// Data components to store component foe Undo.
        /// </summary>
        private DataComponents<IComponent> state;

        /// <summary>
        /// Flat lists holding the trigger settings of every snapshot component in list order; Undo
        /// and Redo read them back with one running index, so their order must match the snapshot
        /// list they belong to.
        /// </summary>
        private List<TriggerConditionSettingCDC> triggerConditionSettingCDCListForUndo = new List<TriggerConditionSettingCDC>();
        private List<TriggerConditionSettingCDC> triggerConditionSettingCDCListForRedo = new List<TriggerConditionSettingCDC>();

        private IComponent component;

        /// <summary>
        /// When true, Undo and Redo cast every snapshot to GroupComponent and call the line chart
        /// group variants of the image and text methods.
        /// </summary>
        private bool isLineChartKeyButtonEdit = false;

        /// <summary>
        /// Gets or Sets property to check if Edited component is line chart group button
        /// </summary>
        public bool IsLineChartKeyButtonEdit
        {
            get { return isLineChartKeyButtonEdit; }
            set { isLineChartKeyButtonEdit = value; }
        }

        #endregion fields

        #region Methods

        #region ICommand interface methods

        /// <summary>
        /// Set state of IComponent
        /// </summary>
        /// <param name="component">Component whose state is to be stored.</param>
        public void SetState(IComponent component)
        {
            // Each call replaces the previous undo snapshot with a single cloned component.
            this.state = new DataComponents<IComponent>();
            this.state.List.Add((IComponent)component.Clone());
            this.component = component;
            // The list is recreated before it is filled, so settings from an earlier SetState call
            // do not pile up in it.
            triggerConditionSettingCDCListForUndo = new List<TriggerConditionSettingCDC>();
            WNVScreenEntityManager.Default.SetTriggerConditionSettingsCDCForUndoRedo(component, ref triggerConditionSettingCDCListForUndo, false);

        }

        public void SetState(DataComponents<IComponent> lstcomponents)
        {
            // Stores the list returned by clone(); the loop below reads that stored list, not the
            // argument.
            this.state = lstcomponents.clone();
            triggerConditionSettingCDCListForUndo = new List<TriggerConditionSettingCDC>();

            // Settings for all components are appended to one list in the order of state.List,
            // which is the order Undo walks it.
            foreach (IComponent component in state.List)
            {
                WNVScreenEntityManager.Default.SetTriggerConditionSettingsCDCForUndoRedo(component, ref triggerConditionSettingCDCListForUndo, false);
            }

        }

        /// <summary>
        /// These ICommand overloads have empty bodies, so calling them leaves both snapshots and
        /// both trigger lists unchanged.
        /// </summary>
        public void SetState(IComponent component, bool UpDown)
        {
        }
        public void SetState(List<IComponent> lstcomponents, bool UpDown)
        {
        }
        public void SetState(IComponent component1, IComponent component2)
        {
        }
        /// <summary>
        /// Undo shape properties from the component.
        /// </summary>
        public void Undo()
        {
            // Set when any group snapshot has a different child count from the screen's group of
            // the same name; that case skips UpdateRow and rebuilds the whole object list once
            // after the loop.
            bool isPopUpScreenCreated = false;
            // Cleared once per Undo, before the first CheckBeforeUndoRedo call in the loop.
            UndoRedoManager.Default.hasMessageDisplayed = false;
            // Passed by ref, so each component continues from where the previous one stopped in
            // the flat undo trigger list; for example, if the first component uses two entries,
            // the second starts at index 2.
            int triggerConditionSettingCDCIndex = 0;
            foreach (IComponent component in state.List)
            {
                // With no recorded settings, trigger registration is skipped for every component.
                if (triggerConditionSettingCDCListForUndo.Count > 0)
                {
                    WNVScreenEntityManager.Default.RegisterTrigerConditionForUndoRedo(component, ref triggerConditionSettingCDCIndex, ref triggerConditionSettingCDCListForUndo, true);
                }
                UndoRedoManager.Default.CheckBeforeUndoRedo(component);
                // When the flag is set, each snapshot must be a GroupComponent or the cast throws
                // InvalidCastException.
                if (this.isLineChartKeyButtonEdit)
                {
                    WNVScreenEntityManager.Default.SetImagePropertiesForComponentForLineChartGroup((GroupComponent)component);
                }
                else
                {
                    WNVScreenEntityManager.Default.SetImagePropertiesForComponent(component);
                }
                // Checked before UpdateComponent below, so the comparison uses the screen's
                // component as it stood before this step.
                if (!IsGroupCountChanged(component))
                {
                    ObjectListManager.Default.UpdateRow(component);
                }
                else
                {
                    isPopUpScreenCreated = true;
                }
                ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).UpdateComponent(component);
                WNVManager.Default.DisplayTextForUndoRedo(component);
                WNVScreenEntityManager.Default.SetPopupScreenFrame(component);
                if (this.isLineChartKeyButtonEdit)
                {
                    WNVScreenEntityManager.Default.CheckTextForUndoRedoWhenLineChartGroup((GroupComponent)component);
                }
                else
                {
                    WNVScreenEntityManager.Default.CheckTextForUndoRedo(component);
                }
                // Marks each replayed component selected ahead of the selection refresh after the
                // loop.
                component.IsSelected = true;
            }
            // Rebuilds the object list once, however many groups changed size.
            if (isPopUpScreenCreated) { ObjectListManager.Default.Initialize(false); }
            // Observers are notified once, after all components have been replayed.
            WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);
            if (this.state != null)
                ObjectListManager.Default.RefreshSelectionForUpDown(this.state.List, true, false);

        }

        /// <summary>
        /// Returns true only when both the snapshot and the first same-named component on the
        /// active screen have ComponentType "GROUP" and their ComponentList counts differ; for
        /// example, a screen group "G1" with 3 children against a snapshot "G1" with 2 gives true,
        /// and no name match gives false.
        /// </summary>
        private bool IsGroupCountChanged(IComponent newcomponent)
        {
            bool isGroupCountChanged = false;
            if (newcomponent.ComponentType == "GROUP")
            {
                IComponent component = null;
                // Linear scan by Name; the first match ends the search and later duplicates are
                // ignored.
                for (int i = 0; i < ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection.Count; i++)
                {
                    if (((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection[i].Name == newcomponent.Name)
                    {
                        component = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection[i];
                        break;
                    }
                }
                // A same-named component that is not a group counts as no change.
                if (component != null && component.ComponentType == "GROUP")
                {
                    if (((GroupComponent)component).ComponentList.Count != ((GroupComponent)newcomponent).ComponentList.Count)
                    {
                        isGroupCountChanged = true;
                    }
                }
            }
            return isGroupCountChanged;
        }

        /// <summary>
        /// Set component for Redo 
        /// </summary>
        /// <param name="component">Component whose state is to be stored.</param>
        public void SetComponent(IComponent component)
        {
            // Each call replaces the redo snapshot with a single cloned component and rebuilds its
            // trigger list.
            this.components = new DataComponents<IComponent>();
            this.components.List.Add((IComponent)component.Clone());

            triggerConditionSettingCDCListForRedo = new List<TriggerConditionSettingCDC>();
            WNVScreenEntityManager.Default.SetTriggerConditionSettingsCDCForUndoRedo(component, ref triggerConditionSettingCDCListForRedo, false);

        }

        public void SetComponent(DataComponents<IComponent> lstcomponents)
        {
            // Stores the list returned by clone() and collects trigger settings from that stored
            // list in its order.
            this.components = lstcomponents.clone();
            triggerConditionSettingCDCListForRedo = new List<TriggerConditionSettingCDC>();
            foreach (IComponent component in components.List)
            {
                WNVScreenEntityManager.Default.SetTriggerConditionSettingsCDCForUndoRedo(component, ref triggerConditionSettingCDCListForRedo, false);
            }

        }
        /// <summary>
        /// Redo shape properties from the component.
        /// </summary>
        public void Redo()
        {
            // Mirrors Undo using the redo snapshot and trigger list; text display and popup frame
            // refresh here run before the group count check, while Undo runs them after
            // UpdateComponent.
            bool isPopUpScreenCreated = false;
            UndoRedoManager.Default.hasMessageDisplayed = false;
            // Shared across iterations by ref, as in Undo, to walk the flat redo trigger list in
            // order.
            int triggerConditionSettingCDCIndex = 0;
            foreach (IComponent component in components.List)
            {
                if (triggerConditionSettingCDCListForRedo.Count > 0)
                {
                    WNVScreenEntityManager.Default.RegisterTrigerConditionForUndoRedo(component, ref triggerConditionSettingCDCIndex, ref triggerConditionSettingCDCListForRedo, true);
                }
                UndoRedoManager.Default.CheckBeforeUndoRedo(component);
                // The same GroupComponent cast precondition as in Undo applies when the flag is
                // set.
                if (this.isLineChartKeyButtonEdit)
                {
                    WNVScreenEntityManager.Default.SetImagePropertiesForComponentForLineChartGroup((GroupComponent)component);
                }
                else
                {
                    WNVScreenEntityManager.Default.SetImagePropertiesForComponent(component);
                }
                WNVManager.Default.DisplayTextForUndoRedo(component);
                // Refreshes the popup screen frame; Undo calls this as well.
                WNVScreenEntityManager.Default.SetPopupScreenFrame(component);
                // Evaluated before UpdateComponent, as in Undo.
                if (!IsGroupCountChanged(component))
                {
                    ObjectListManager.Default.UpdateRow(component);
                }
                else
                {
                    isPopUpScreenCreated = true;
                }
                ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).UpdateComponent(component);
                if (this.isLineChartKeyButtonEdit)
                {
                    WNVScreenEntityManager.Default.CheckTextForUndoRedoWhenLineChartGroup((GroupComponent)component);
                }
                else
                {
                    WNVScreenEntityManager.Default.CheckTextForUndoRedo(component);
                }

                component.IsSelected = true;
            }
            // One full rebuild of the object list replaces the per-row updates skipped for changed
            // groups.
            if (isPopUpScreenCreated) { ObjectListManager.Default.Initialize(false); }
            WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);
            // Replaces this.components with components.clone() and rebuilds the redo trigger list
            // from it, so the next Redo starts from a freshly collected list.
            SetComponent(components);
            // RefreshSelectionForUpDown receives the list produced by that clone() call, not the
            // list iterated above.
            if (this.components != null)
                ObjectListManager.Default.RefreshSelectionForUpDown(this.components.List, true, false);
        }

        /// <summary>
        /// Returns Shape state.
        /// </summary>
        /// <returns>This Object.</returns>
        public object GetState()
        {
            // Returns the undo snapshot as object; it stays null until SetState has been called.
            return this.state;
        }

        public void Execute()
        {
            // Only flags the active screen as modified; the edit itself is applied elsewhere.
            WNVManager.Default.ActiveScreen.GetComponent().IsModified = true;
        }
        #endregion ICommand interface methods

        /// <summary>
        /// Components with ComponentType "FILL" supply pattern and colors from FillComponent; any
        /// other type is cast to ClosedShapeComponent, using SpeclPattern, the line pen color as
        /// foreground and BackColor as background, and throws InvalidCastException if it is
        /// neither.
        /// </summary>
        public void UpdateBrush(IComponent componenttoupdate)
        {
            int tempselectedPattern = componenttoupdate.ComponentType == "FILL" ? (int)((FillComponent)componenttoupdate).SelectedFillPattern : ((ClosedShapeComponent)componenttoupdate).SpeclPattern;
            Color temcolor = componenttoupdate.ComponentType == "FILL" ? ((FillComponent)componenttoupdate).FillForegroundColor : ((ClosedShapeComponent)componenttoupdate).LinePen.Color;
            Color tembackcolor = componenttoupdate.ComponentType == "FILL" ? ((FillComponent)componenttoupdate).FillBackgroundColor : (componenttoupdate).BackColor;
            // Each case sets LastSelectedPattern and returns; for example, a FILL component with
            // Hatch_2 yields a Percent50 hatch brush and E_FORE50.
            switch (tempselectedPattern)
            {
                // NoFill still installs a BackwardDiagonal hatch brush but sets the solid brush to
                // int.MinValue rather than a pattern value.
                case (int)Pattern.NoFill:
                    {
                        WNVManager.Default.ActiveScreen.LastSelectedPattern = (ePattern)Pattern.NoFill;
                        WNVManager.Default.ActiveScreen.ScreenHatchBrush = new HatchBrush(HatchStyle.BackwardDiagonal, temcolor, tembackcolor);
                        WNVManager.Default.ActiveScreen.ScreenSolidBrush = int.MinValue;
                        return;
                    }
                // Solid changes only the solid brush value and pattern, leaving the hatch brush
                // and gradation colors as they were.
                case (int)Pattern.Solid:
                    {
                        WNVManager.Default.ActiveScreen.LastSelectedPattern = (ePattern)Pattern.Solid;
                        WNVManager.Default.ActiveScreen.ScreenSolidBrush = (int)Pattern.Solid;
                        return;
                    }
                // Transparent stores its own pattern value in the solid brush and installs the
                // same BackwardDiagonal hatch brush as NoFill.
                case (int)Pattern.Transparent:
                    {
                        WNVManager.Default.ActiveScreen.LastSelectedPattern = (ePattern)Pattern.Transparent;

                        WNVManager.Default.ActiveScreen.ScreenSolidBrush = (int)Pattern.Transparent;
                        WNVManager.Default.ActiveScreen.ScreenHatchBrush = new HatchBrush(HatchStyle.BackwardDiagonal, temcolor, tembackcolor);
                        return;
                    }
                // Hatch cases differ only in HatchStyle and pattern, and all go through
                // UpdateHatchBrush.
                case (int)Pattern.Hatch_1:
                    {
                        UpdateHatchBrush(HatchStyle.Percent25, componenttoupdate, ePattern.E_FORE25);
                        return;
                    }
                case (int)Pattern.Hatch_2:
                    {

                        UpdateHatchBrush(HatchStyle.Percent50, componenttoupdate, ePattern.E_FORE50);
                        return;
                    }
                case (int)Pattern.Hatch_3:
                    {
                        UpdateHatchBrush(HatchStyle.LightHorizontal, componenttoupdate, ePattern.E_HORIZONTAL_LINES);
                        return;
                    }
                case (int)Pattern.Hatch_4:
                    {
                        UpdateHatchBrush(HatchStyle.LightVertical, componenttoupdate, ePattern.E_VERTICAL_LINES);
                        return;
                    }
                case (int)Pattern.Hatch_5:
                    {
                        UpdateHatchBrush(HatchStyle.LightUpwardDiagonal, componenttoupdate, ePattern.E_SLANT_UP);
                        return;
                    }
                case (int)Pattern.Hatch_6:
                    {
                        UpdateHatchBrush(HatchStyle.LightDownwardDiagonal, componenttoupdate, ePattern.E_SLANT_DOWN);
                        return;
                    }
                case (int)Pattern.Hatch_7:
                    {
                        UpdateHatchBrush(HatchStyle.SmallGrid, componenttoupdate, ePattern.E_CROSS_HATCH);
                        return;
                    }
                case (int)Pattern.Hatch_8:
                    {
                        UpdateHatchBrush(HatchStyle.Percent70, componenttoupdate, ePattern.E_TINT);
                        return;
                    }
                // Gradation cases only record colors and pattern through UpdateGradationBrush; no
                // brush object is created.
                case (int)Pattern.Gradation_Horizontal_LowerLeftToUpperRight:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Horizontal_LowerLeftToUpperRight);
                        return;
                    }
                case (int)Pattern.Gradation_Horizontal_UpperLeftToLowerRight:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Horizontal_UpperLeftToLowerRight);
                        return;
                    }
                case (int)Pattern.Gradation_Horizontal_Inner_UpperRightToLowerLeft:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Horizontal_Inner_UpperRightToLowerLeft);
                        return;
                    }
                case (int)Pattern.Gradation_Horizontal_Inner_LowerRightToUpperLeft:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Horizontal_Inner_LowerRightToUpperLeft);
                        return;
                    }
                case (int)Pattern.Gradation_Vertical:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Vertical);
                        return;
                    }
                case (int)Pattern.Gradation_Horizontal:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Horizontal);
                        return;
                    }
                case (int)Pattern.Gradation_Vertical_Light:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Vertical_Light);
                        return;
                    }
                case (int)Pattern.Gradation_Horizontal_Light:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Horizontal_Light);
                        return;
                    }
                case (int)Pattern.Gradation_Horizontal_From_UpperLeftCorner_To_LowerRightCorner:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Horizontal_From_UpperLeftCorner_To_LowerRightCorner);
                        return;
                    }
                case (int)Pattern.Gradation_Horizontal_From_LowerLeftCorner_To_UpperRightCorner:
                    {

                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Horizontal_From_LowerLeftCorner_To_UpperRightCorner);
                        return;
                    }
                case (int)Pattern.Gradation_Horizontal_From_UpperEdge_To_InnerFromLowerLeft:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Horizontal_From_UpperEdge_To_InnerFromLowerLeft);
                        return;
                    }
                case (int)Pattern.Gradation_Horizontal_From_LowerEdge_To_InnerFromUpperLeft:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Horizontal_From_LowerEdge_To_InnerFromUpperLeft);
                        return;
                    }
                case (int)Pattern.Gradation_Horizontal_From_RightEdge_To_InnerFromUpperLeft:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Horizontal_From_RightEdge_To_InnerFromUpperLeft);
                        return;
                    }
                case (int)Pattern.Gradation_Horizontal_From_LeftEdge_To_InnerFromUpperRight:
                    {
                        UpdateGradationBrush(componenttoupdate, ePattern.Gradation_Horizontal_From_LeftEdge_To_InnerFromUpperRight);
                        return;
                    }
                // An unrecognised pattern leaves every active screen brush setting unchanged.
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// Colors come from the same FILL or ClosedShapeComponent rule as UpdateBrush; the hatch
        /// and solid brush settings are not touched.
        /// </summary>
        private void UpdateGradationBrush(IComponent componenttoupdate, ePattern lastSelectedPttrn)
        {
            Color temcolor = componenttoupdate.ComponentType == "FILL" ? ((FillComponent)componenttoupdate).FillForegroundColor : ((ClosedShapeComponent)componenttoupdate).LinePen.Color;
            Color tembackcolor = componenttoupdate.ComponentType == "FILL" ? ((FillComponent)componenttoupdate).FillBackgroundColor : (componenttoupdate).BackColor;

            WNVManager.Default.ActiveScreen.GradationBgColor = tembackcolor;
            WNVManager.Default.ActiveScreen.GradationFgColor = temcolor;
            WNVManager.Default.ActiveScreen.LastSelectedPattern = lastSelectedPttrn;
        }

        /// <summary>
        /// Builds a new hatch brush from the given style and the component's colors and resets the
        /// solid brush to int.MinValue, the same as NoFill.
        /// </summary>
        private void UpdateHatchBrush(HatchStyle style, IComponent componenttoupdate, ePattern lastSelectedPttrn)
        {
            Color temcolor = componenttoupdate.ComponentType == "FILL" ? ((FillComponent)componenttoupdate).FillForegroundColor : ((ClosedShapeComponent)componenttoupdate).LinePen.Color;
            Color tembackcolor = componenttoupdate.ComponentType == "FILL" ? ((FillComponent)componenttoupdate).FillBackgroundColor : componenttoupdate.BackColor;
            WNVManager.Default.ActiveScreen.ScreenHatchBrush = new HatchBrush(style, temcolor, tembackcolor);
            WNVManager.Default.ActiveScreen.ScreenSolidBrush = int.MinValue;
            WNVManager.Default.ActiveScreen.LastSelectedPattern = lastSelectedPttrn;
        }
        #endregion Methods
    }
}
