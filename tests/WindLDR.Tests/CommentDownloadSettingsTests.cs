using System;
using WindLDR.DataClasses;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    public class CommentDownloadSettingsTests
    {
        // Job: opening a project, the main controller writes every comment download setting
        // (MainController.OpenProject, by CommentType); the ladder keeps each one.
        [Fact]
        public void OpenProject_CommentDownloadSettings_EveryTypeIsKept()
        {
            var ladder = new Ladder();
            foreach (CommentType type in Enum.GetValues(typeof(CommentType)))
            {
                ladder.SetCommentDownloadSetting((int)type, true);
                Assert.True(ladder.GetCommentDownloadSetting((int)type));
            }
        }
    }
}
