/*
 * Undoable command that moves screen components by one position in their list, the way the object
 * list's up and down moves do. SetState records either one component, as a clone, or a list of
 * components together with the direction. Undo and Redo each flip the direction, find every
 * recorded component by type and entity ID in the active screen's collection or in nested groups,
 * and move it one slot. They then rebuild the object list grid, keeping its scroll row and column.
 * The field holding the current target is shared by the search helpers, so it must be set before
 * each search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Windows;


namespace WindOINV3.Command
{
    public class ObjectListCommand : ICommand
    {
        /// <summary>
        /// The list given to SetState. state and components refer to the same list object, and a
        /// non-null components selects the multi-component path in Undo and Redo.
        /// </summary>
        List<IComponent> state = null;

        /// <summary>
        /// Components moved by the latest Undo or Redo. It is rebuilt each time and used to restore
        /// the grid's selection.
        /// </summary>
        List<IComponent> compLst = new List<IComponent>();
        List<IComponent> components = null;
        /// <summary>
        /// Component currently being searched for. UpdateTheObjectList and SearchInsideTheGroup
        /// read it instead of taking it as a parameter.
        /// </summary>
        IComponent component = null;
        /// <summary>
        /// Clone taken in SetState, used only when no list was recorded.
        /// </summary>
        IComponent stateForObjectComponent = null;
        /// <summary>
        /// Direction flag, where true moves a component one slot toward the start of its list.
        /// </summary>
        bool isUp = false;

        #region ICommand Members

        /// <summary>
        /// Setting the state
        /// </summary>
        /// <param name="component"> </param>
        public void SetState(IComponent component)
        {
        }

        public void SetState(DataComponents<IComponent> lstcomponents)
        {

        }

        public void SetState(IComponent component, bool UpDown)
        {
            // The cast requires the component to implement ICloneable, otherwise an
            // InvalidCastException is thrown. Matching later uses only ComponentType and EntityID,
            // so the clone still finds the live component.
            this.stateForObjectComponent = (IComponent)((ICloneable)component).Clone();
            this.isUp = UpDown;
            this.component = component;

        }
        public void SetState(List<IComponent> lstcomponents, bool UpDown)
        {
            // The list reference is kept, not copied, so later changes to the caller's list change
            // what Undo and Redo move.
            this.state = lstcomponents;
            this.isUp = UpDown;
            this.components = this.state;
        }

        public void SetState(IComponent component1, IComponent component2)
        {
        }
        public void SetComponent(IComponent component)
        {

        }

        public void SetComponent(DataComponents<IComponent> lstcomponents)
        {

        }

        /// <summary>
        /// to Undo the Command.
        /// </summary>
        public void Undo()
        {
            int firstIndex = ObjectListManager.Default.MainForm.wnvObjectList1.dataGridViewX.FirstDisplayedScrollingRowIndex;
            int currentColIndex = ObjectListManager.Default.MainForm.wnvObjectList1.dataGridViewX.CurrentCell != null ? ObjectListManager.Default.MainForm.wnvObjectList1.dataGridViewX.CurrentCell.ColumnIndex : 0;
            // Flipping first makes Undo move opposite to the recorded direction. Redo flips back,
            // so the two calls must alternate for each move to reverse the one before it.
            isUp = !isUp;
            List<IComponent> screenComponants = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection;
            if (components != null)
            {
                compLst = new List<IComponent>();
                // Walks the list backward, the reverse of Redo's order. For example, moving up the
                // items at 2 and 3 puts them at 1 and 2; undoing moves slot 2 down to 3 and then
                // slot 1 down to 2.
                for (int i = components.Count - 1; i >= 0; i--)
                {
                    component = components[i];
                    UpdateTheObjectList(compLst, screenComponants);
                }
                RefreshObjectList(compLst, firstIndex, currentColIndex);
            }
            else
            {
                this.UpdateTheSingleComponent(screenComponants, firstIndex, currentColIndex);
            }
        }

        /// <summary>
        /// updating the object list.
        /// </summary>
        /// <param name="compLst"></param>
        /// <param name="screenComponants"></param>
        void UpdateTheObjectList(List<IComponent> compLst, List<IComponent> screenComponants)
        {
            // The component is added to the refresh list even when no match is found.
            compLst.Add(component);
            List<IComponent> list = screenComponants;
            foreach (IComponent comp in list)
            {
                // The break is needed because the match's list is changed just before it, and
                // continuing a foreach over a changed List throws. A non-matching group is
                // searched recursively, and this outer loop keeps going after a match inside a
                // group.
                if (comp.ComponentType == component.ComponentType && comp.EntityID == component.EntityID)
                {
                    this.UpdateTheScreenComponants(list, comp);
                    break;
                }
                if (comp.ComponentType == "GROUP")
                    this.SearchInsideTheGroup(comp);
            }
        }
        /// <summary>
        /// here we need to find the component inside the group and undo the object list order.
        /// </summary>
        /// <param name="comp"></param>
        void SearchInsideTheGroup(IComponent comp)
        {
            // Descends one group level. A match found here moves within that group's own list, so
            // the component stays in its group.
            List<IComponent> list = ((GroupComponent)comp).ComponentList;
            foreach (IComponent com in list)
            {
                if (com.ComponentType == component.ComponentType && com.EntityID == component.EntityID)
                {
                    this.UpdateTheScreenComponants(((GroupComponent)comp).ComponentList, com);
                    break;
                }
                if (com.ComponentType == "GROUP")
                    this.SearchInsideTheGroup(com);
            }

        }
        /// <summary>
        /// updating the actual screen components.
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="comp"></param>
        private void UpdateTheScreenComponants(List<IComponent> lst, IComponent comp)
        {
            // The index is taken before removal. Moving down from slot 1 in a list of 3 removes
            // the item, leaving a count of 2, and inserts it at 2, the end. Moving down from the
            // last slot, 2, gives 3 > 2, so the item is appended. Moving up inserts it at index -
            // 1.
            int index = lst.IndexOf(comp);
            lst.Remove(comp);
            if (isUp)
                lst.Insert(index - 1, comp);
            else
            {
                if ((index + 1) > lst.Count)
                    lst.Add(comp);
                else
                    lst.Insert(index + 1, comp);
            }

        }

        /// <summary>
        /// Refreshing the object list after ObjectList operation.
        /// </summary>
        /// <param name="compLst"></param>
        static void RefreshObjectList(List<IComponent> compLst, int firstIndex, int currentColIndex)
        {
            // Rebuilds the grid, puts the current cell on the first moved component at the saved
            // scroll row and column, reselects all moved components and then notifies the screen's
            // observers.
            ObjectListManager.Default.Initialize(false);
            ObjectListManager.Default.SetCurrentCellForUpDown(firstIndex, compLst.FirstOrDefault(), currentColIndex);
            ObjectListManager.Default.RefreshSelectionForUpDown(compLst, true, false);
            WNVScreenEntityManager.Default.NotifyObservers(true, false, null, null, null);
        }

        /// <summary>
        /// to Redo the Command.
        /// </summary>
        public void Redo()
        {
            // Scroll row and column are read before the move so the rebuilt grid can return to
            // them.
            int firstIndex = ObjectListManager.Default.MainForm.wnvObjectList1.dataGridViewX.FirstDisplayedScrollingRowIndex;
            int currentColIndex = ObjectListManager.Default.MainForm.wnvObjectList1.dataGridViewX.CurrentCell != null ? ObjectListManager.Default.MainForm.wnvObjectList1.dataGridViewX.CurrentCell.ColumnIndex : 0;
            isUp = !isUp;
            List<IComponent> screenComponants = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection;
            if (components != null)
            {
                compLst = new List<IComponent>();
                // Forward order replays the moves in the order they were first made.
                for (int i = 0; i < components.Count; i++)
                {
                    component = components[i];
                    UpdateTheObjectList(compLst, screenComponants);
                }
                RefreshObjectList(compLst, firstIndex, currentColIndex);
            }
            else
            {
                UpdateTheSingleComponent(screenComponants, firstIndex, currentColIndex);
            }
        }

        private void UpdateTheSingleComponent(List<IComponent> screenComponants, int firstIndex, int currentColIndex)
        {
            compLst = new List<IComponent>();
            // The stored clone becomes the search target. The refresh list receives the clone,
            // while the live match found by type and ID is the one that moves.
            component = this.stateForObjectComponent;
            UpdateTheObjectList(compLst, screenComponants);
            RefreshObjectList(compLst, firstIndex, currentColIndex);
        }

        /// <summary>
        /// returns the states
        /// </summary>
        /// <returns></returns>
        public object GetState()
        {
            // Always returns null, because the command keeps its state in its own fields.
            return null;
        }

        /// <summary>
        /// executes the Command
        /// </summary>
        public void Execute()
        {
        }

        #endregion
    }
}
