/*
 * Exercises the ladder's bookkeeping for user-defined macros and recipe blocks. Macros are keyed
 * by the internal number from ConvertToInternalNo, while the info list text shows the external
 * number and the name. Recipes are keyed by block number.
 */
using System;
using System.Linq;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// User-defined macros and recipe blocks kept by the ladder (002).
    /// </summary>
    public class UserMacroTests
    {
        [Fact]
        public void MacroIsKeptByInternalNumberAndRenamedAsTheArgumentDialogDoes()
        {
            ILadder ladder = new Ladder();
            IUserDefineMacro macro = ladder.CreateNewUserDefineMacro(3, "Mixer");
            // The macro is stored under this internal number, not under the 3 the user gave.
            int internalNo = UserDefineMacro.ConvertToInternalNo(3);

            Assert.Equal(internalNo, macro.ID);
            // The info list text joins the external number and the name.
            Assert.Equal("3 Mixer", ladder.UserDefineMacroInfoList[internalNo]);
            Assert.Contains(macro, ladder.AllPrograms);
            // A macro appears among all programs but not among subroutines.
            Assert.Empty(ladder.Subroutines);
            // With only external 3 taken, the next free number is external 0.
            Assert.Equal(UserDefineMacro.ConvertToInternalNo(0), ladder.NextUserDefineMacroNumber);

            int newNo = UserDefineMacro.ConvertToInternalNo(5);
            // Renaming moves the macro from internal 3 to internal 5 and frees the old key.
            Assert.True(ladder.RenameUserDefineMacro(internalNo, newNo, "Pump"));
            Assert.Null(ladder.GetUserDefineMacro(internalNo));
            Assert.Equal("5 Pump", ladder.UserDefineMacroInfoList[newNo]);
            Assert.True(ladder.IsUserDefineMacroNumberAvailable(internalNo));

            Assert.True(ladder.RemoveUserDefineMacro(newNo));
            // Removing the same number a second time returns false.
            Assert.False(ladder.RemoveUserDefineMacro(newNo));
            Assert.Equal(0, ladder.UserDefineMacroCount);
        }

        [Fact]
        public void MacroNumbersNeverMeetSubroutineNumbers()
        {
            // Neither 255 nor -1 counts as a macro number.
            Assert.False(UserDefineMacro.IsUserDefineMacroNo(255));
            Assert.False(UserDefineMacro.IsUserDefineMacroNo(-1));
            // The largest external number, MaxMacroCount - 1, converts to a macro number;
            // MaxMacroCount itself throws.
            Assert.True(UserDefineMacro.IsUserDefineMacroNo(UserDefineMacro.ConvertToInternalNo(UserDefineMacro.MaxMacroCount - 1)));
            Assert.Throws<ArgumentOutOfRangeException>(() => UserDefineMacro.ConvertToInternalNo(UserDefineMacro.MaxMacroCount));
            // 7 is not an internal macro number, so converting it back throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => UserDefineMacro.ConvertToExternalNo(7));
        }

        [Fact]
        public void RecipeBlocksAreReplacedByNumberAndListedInOrder()
        {
            ILadder ladder = new Ladder();
            // Created out of order, 2 before 0.
            ladder.CreateNewRecipe(2);
            ladder.CreateNewRecipe(0);
            // Block 0 is cloned under number 2, which AddRecipe later files as block 2.
            RecipeBlock copy = (RecipeBlock)ladder.GetRecipe(0).DeepClone(2);
            copy.BlockName = "Copy";

            Assert.True(ladder.RemoveRecipeBlock(2));
            Assert.True(ladder.AddRecipe(copy));

            // Listed by block number, though 2 was created first and added back last.
            Assert.Equal(new[] { 0, 2 }, ladder.Recipies.Select(r => r.BlockNumber));
            Assert.Equal("Copy", ladder.GetRecipe(2).BlockName);
            // Block 1 never existed, so removal reports false.
            Assert.False(ladder.RemoveRecipeBlock(1));
        }
    }
}
