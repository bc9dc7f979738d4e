/*
 * Tests the toolbox's recently used list. Setting twelve names keeps only the first ten; using a
 * name already in the list moves it to the front, and a new name goes to the front and pushes out
 * the last entry.
 */
using System.Collections.Generic;
using WINDLDR;
using WindLDR.ConfigurationManagement;
using Xunit;

namespace WindLDR.Tests
{
    public class ToolboxWindowTests
    {
        // Job: the toolbox lists the instructions used last, newest first, ten at most.
        [Fact]
        public void ToolboxWindow_RecentlyUsedMovesToFrontAndKeepsTen()
        {
            var toolbox = new ToolboxWindow();
            var names = new List<string>();
            for (int i = 0; i < 12; i++)
            {
                names.Add("I" + i);
            }
            // Of I0 to I11, only I0 to I9 are kept.
            toolbox.SetRecentlyUsedInstructions(names);
            Assert.Equal(10, toolbox.RecentlyUsedInstructions.Count);

            // I5 is already listed, so it moves to the front: I5, I0 to I4, I6 to I9.
            toolbox.UpdateRecentlyUsedInstructions(new InstructionListInstruction { InstructionName = "I5" });
            // NEW enters at the front and the full list drops its last entry, I9, leaving NEW, I5,
            // I0 and onward.
            toolbox.UpdateRecentlyUsedInstructions(new InstructionListInstruction { InstructionName = "NEW" });

            List<string> recent = toolbox.RecentlyUsedInstructions;
            Assert.Equal(new[] { "NEW", "I5", "I0" }, recent.GetRange(0, 3));
            Assert.Equal(10, recent.Count);
            Assert.DoesNotContain("I9", recent);
        }
    }
}
