/*
 * Records the components involved in a group or ungroup action so that Undo and Redo can reverse
 * it through WNVScreenEntityManager. SetState stores the grouped result, which Redo groups again
 * and Undo ungroups; SetComponent stores the ungrouped side, which Redo ungroups again and Undo
 * regroups. The two-component SetState overload switches to a two-entry line chart list, entry 0
 * for Undo and entry 1 for Redo, and once used it takes the place of the SetState list. Each
 * replayed item goes through Clone() before it reaches the screen manager. GetState returns null
 * and Execute does nothing.
 */
#region Using Directives

using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using System.Collections.Generic;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Windows;

#endregion

namespace WindOINV3.Command
{
    /// <summary>
    /// GroupUngroupCommand - command to store the group and ungroup
    /// component state for undo/redo.
    /// </summary>
    class GroupUngroupCommand : ICommand
    {
        #region Fields

        /// <summary>
        /// Stores the component data for ungroup
        /// </summary>
        DataComponents<IComponent> stateListForUnGroupFunction;

        /// <summary>
        /// Stores the component data for group
        /// </summary>
        DataComponents<IComponent> stateListForGroupFunction;

        /// <summary>
        /// Holds two single-item lists: index 0 holds component1 as passed, and index 1 holds a
        /// clone of component2.
        /// </summary>
        List<DataComponents<IComponent>> stateListForGroupFunctionForLineChart;
        /// <summary>
        /// Set only by the two-component SetState and never reset here, so the line chart list is
        /// used from then on.
        /// </summary>
        private bool isLineChartChangedGroup;
        #endregion

        #region Methods

        /// <summary>
        /// Hold the new component state for Group
        /// </summary>
        /// <param name="component"></param>
        public void SetState(IComponent component)
        {
            // Replaces any earlier group snapshot with one cloned component.
            this.stateListForGroupFunction = new DataComponents<IComponent>();
            this.stateListForGroupFunction.Add((IComponent)component.Clone());
        }

        /// <summary>
        /// Hold the new component state for Group
        /// </summary>
        /// <param name="lstcomponents"></param>
        public void SetState( DataComponents<IComponent> lstcomponents)
        {
            // Stores the list returned by clone() as the group snapshot.
            this.stateListForGroupFunction = lstcomponents.clone();  
        }

        public void SetState(IComponent component1, IComponent component2)
        {
            stateListForGroupFunctionForLineChart = new List<DataComponents<IComponent>>();
            DataComponents<IComponent> tempcomponentlist = new DataComponents<IComponent>();
            // component1 is added without Clone(), unlike component2 below.
            tempcomponentlist.Add(component1);
            stateListForGroupFunctionForLineChart.Add(tempcomponentlist);
            tempcomponentlist = new DataComponents<IComponent>();
            tempcomponentlist.Add((IComponent)component2.Clone());
            stateListForGroupFunctionForLineChart.Add(tempcomponentlist);
            this.isLineChartChangedGroup = true;
        }
        /// <summary>
        /// Empty overloads; calling them changes no stored state.
        /// </summary>
        public void SetState(List<IComponent> lstcomponents, bool UpDown)
        {
        }
        public void SetState(IComponent component, bool UpDown)
        {
        }
        /// <summary>
        /// Hold the component for Ungroup
        /// </summary>
        /// <param name="component"></param>
        public void SetComponent(IComponent component)
        {
            // Replaces any earlier ungroup snapshot with one cloned component.
            this.stateListForUnGroupFunction = new DataComponents<IComponent>();
            this.stateListForUnGroupFunction.Add((IComponent)component.Clone());
        }

        /// <summary>
        /// Hold the component for Ungroup
        /// </summary>
        /// <param name="lstcomponents"></param>
        public void SetComponent(DataComponents<IComponent> lstcomponents)
        {
            // Stores the list returned by clone() as the ungroup snapshot.
            this.stateListForUnGroupFunction = lstcomponents.clone();  
        }

        /// <summary>
        /// Undo the group and ungroup the components.
        /// This method convert group to ungroup component and
        /// ungroup to group component
        /// </summary>
        public void Undo()
        {
            // Focus is cleared in the object list before any component is changed.
            ObjectListManager.Default.LostFocus(true,true);
            List<IComponent> undoComponentList = null;            
            // With the line chart flag set, stateListForGroupFunction is ignored even if it holds
            // components.
            if (this.isLineChartChangedGroup)
            {
                if ((this.stateListForGroupFunctionForLineChart != null)&&(this.stateListForGroupFunctionForLineChart[0]!=null))
                {
                    undoComponentList = this.stateListForGroupFunctionForLineChart[0].List;
                }
            }
            else if (this.stateListForGroupFunction != null)
            {
                undoComponentList = this.stateListForGroupFunction.List;
            }
            if (undoComponentList != null)
            {
                IComponent component = null;
                UndoRedoManager.Default.hasMessageDisplayed = false;
                // Each snapshot is checked, then cloned, and the clone is ungrouped; the stored
                // snapshot is not passed in itself, only its clone.
                foreach (IComponent undoComponent in undoComponentList)
                {
                    UndoRedoManager.Default.CheckBeforeUndoRedo(undoComponent);
                    component = (IComponent)undoComponent.Clone();
                    if (component != null)
                    {
                        WNVScreenEntityManager.Default.UnGroupGroupComponent(component);
                        WNVManager.Default.DisplayTextForUndoRedo(component);
                        WNVScreenEntityManager.Default.SetImageTypeToComponent(component);
                    }
                }
            }
            // Both blocks can run in one Undo: group snapshots are ungrouped first, then ungroup
            // snapshots are grouped again.
            if (this.stateListForUnGroupFunction != null)
            {
                IComponent component1 = null;
                UndoRedoManager.Default.hasMessageDisplayed = false;
                foreach (IComponent undoComponent in stateListForUnGroupFunction.List)
                {
                    UndoRedoManager.Default.CheckBeforeUndoRedo(undoComponent);
                    component1 = (IComponent)undoComponent.Clone();
                    if (component1 != null)
                    {
                        // Undo of an ungroup rebuilds the group from its snapshot clone.
                        WNVScreenEntityManager.Default.CreateGroupComponent(component1);
                        WNVManager.Default.DisplayTextForUndoRedo(component1);
                        WNVScreenEntityManager.Default.SetImageTypeToComponent(component1);
                    }
                }
            }
        }



        /// <summary>
        /// Redo the group and ungroup the components
        /// </summary>
        public void Redo()
        {
            // Mirrors Undo in reverse: group snapshots are grouped first, then ungroup snapshots
            // are ungrouped.
            ObjectListManager.Default.LostFocus(true,true);
            List<IComponent> redoComponentList = null;    
            if(this.isLineChartChangedGroup)
            {
                // Index 1 is read only when the list holds at least two entries; otherwise nothing
                // is regrouped on this path.
                if ((this.stateListForGroupFunctionForLineChart != null)&&(this.stateListForGroupFunctionForLineChart.Count>1)&&(this.stateListForGroupFunctionForLineChart[1]!=null))
                {
                    redoComponentList = this.stateListForGroupFunctionForLineChart[1].List;
                }
            }
            else if (this.stateListForGroupFunction != null)
            {
                redoComponentList = this.stateListForGroupFunction.List;
            }
            if (redoComponentList != null)
            {
                IComponent redoComponent = null;
                UndoRedoManager.Default.hasMessageDisplayed = false;
                foreach (IComponent undoComponent in redoComponentList)
                {
                    UndoRedoManager.Default.CheckBeforeUndoRedo(undoComponent);
                    redoComponent = (IComponent)undoComponent.Clone();
                    if (redoComponent != null)
                    {
                        WNVScreenEntityManager.Default.CreateGroupComponent(redoComponent);
                        WNVManager.Default.DisplayTextForUndoRedo(redoComponent);
                        WNVScreenEntityManager.Default.SetImageTypeToComponent(redoComponent);
                    }
                }
            }
            if (stateListForUnGroupFunction != null)
            {
                IComponent component = null;
                UndoRedoManager.Default.hasMessageDisplayed = false;
                
                foreach (IComponent undoComponent in stateListForUnGroupFunction.List )
                {
                    UndoRedoManager.Default.CheckBeforeUndoRedo(undoComponent);
                    component = (IComponent)undoComponent.Clone();
                    if (component != null)
                    {
                        WNVScreenEntityManager.Default.UnGroupGroupComponent(component);
                        WNVManager.Default.DisplayTextForUndoRedo(component);
                        WNVScreenEntityManager.Default.SetImageTypeToComponent(component);
                    }
                }
            }
        }



        /// <summary>
        /// Gets the state of current object
        /// </summary>
        /// <returns>Current Object.</returns>
        public object GetState()
        {
            // No state object is exposed for this command.
            return null;
        }

        /// <summary>
        /// Execute method; does nothing for this command.
        /// </summary>
        public void Execute()
        {
            
        }

        #endregion

    }
}
