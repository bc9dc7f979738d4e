using System.Collections.Generic;
using WindOINV3.Common;
using WindOINV3.Common.Collections;

namespace WindOINV3.Command
{
    /// <summary>
    /// Undoable delete (and cut) of the selected objects of the active screen. It is the reverse
    /// of AddCommand: AddCommand's Undo takes its objects off the screen and releases their text
    /// IDs, images, pictures and trigger conditions, and its Redo puts stored copies back, so
    /// Execute and Redo run the first and Undo the second.
    /// </summary>
    public class DeleteCommand : ICommand
    {
        private readonly AddCommand addCommand = new AddCommand();

        public void SetState(IComponent component)
        {
            addCommand.SetState(component);
        }

        public void SetState(DataComponents<IComponent> components)
        {
            addCommand.SetState(components);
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

        public void SetComponent(DataComponents<IComponent> components)
        {
        }

        public object GetState()
        {
            return addCommand.GetState();
        }

        public void Execute()
        {
            addCommand.Undo();
        }

        public void Undo()
        {
            addCommand.Redo();
        }

        public void Redo()
        {
            addCommand.Undo();
        }
    }
}
