using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView
{
    #region NameSpaces

    #endregion

    /// <summary>
    /// CharacterDisplay Instruction view.
    /// </summary>
    internal class CharacterDisplayView : AdvancedInstructionsView
    {
        #region Constructors

        /// <summary>
        /// Constructor for instruction view, Initializes instruction element.
        /// </summary>
        /// <param name="characterDisplayInstruction">instruction element</param>
        public CharacterDisplayView(CharacterDisplay characterDisplayInstruction)
        {
            // This stores the element. Drawing is fully inherited from the base class.
            RungElement = characterDisplayInstruction;
        }

        #endregion
    }
}
