using System.Collections.Generic;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Windows;

namespace WindOINV3.Command
{
    /// <summary>
    /// Undoable change of the drawing order (bring to front, send to back). The caller reorders
    /// the screen itself; SetState takes the order before and SetComponent the order after, and
    /// Undo and Redo put the active screen's objects back in the one or the other.
    /// </summary>
    public class ChangeSequenceCommand : ICommand
    {
        private DataComponents<IComponent> state;
        private DataComponents<IComponent> components;

        public void SetState(IComponent component)
        {
        }

        public void SetState(DataComponents<IComponent> lstcomponents)
        {
            this.state = lstcomponents;
        }

        public void SetState(IComponent component, bool UpDown)
        {
        }

        public void SetState(List<IComponent> lstcomponents, bool UpDown)
        {
        }

        public void SetState(IComponent component1, IComponent component2)
        {
        }

        public void SetComponent(IComponent component)
        {
        }

        public void SetComponent(DataComponents<IComponent> lstcomponents)
        {
            this.components = lstcomponents;
        }

        public object GetState()
        {
            return state;
        }

        public void Execute()
        {
        }

        public void Undo()
        {
            ApplySequence(state);
        }

        public void Redo()
        {
            ApplySequence(components);
        }

        private static void ApplySequence(DataComponents<IComponent> sequence)
        {
            if (sequence == null)
            {
                return;
            }
            List<IComponent> screenComponents = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection;
            screenComponents.Clear();
            screenComponents.AddRange(sequence.List);

            ObjectListManager.Default.Initialize(true);
            WNVScreenEntityManager.Default.NotifyObservers(false, false, null, null, null);
        }
    }
}
