/*
 * Checks that initializing the tag text boxes installs the autocomplete update callback, while a
 * new box given a null completion list keeps completion, IME disabling and list data all off.
 */
using GartaVan.Controls.TagControlLib;
using WindOINV4.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    public class PanelConvertTests
    {
        [Fact]
        public void TagManager_PanelTagBoxesStartWithoutCompletionOnceTheEditorInitializesThem()
        {
            // Cleared first, so the final non-null check proves InitializeTagTextBox set it.
            TagControlManager.Instance.ActionInitialStatus = null;
            TagControlManager.Instance.ActionUpdateAutoCompleteTagTextBox = null;

            TagGlobalVariablesManager.InitializeTagTextBox(null);
            var box = new TagTextBox();
            box.SetCtrlAutoCompListAdd(null);

            Assert.False(box.isUseAutoCompleteFunc);
            Assert.False(box.isIMEDisabled);
            Assert.False(box.IsExistAutoCompListData);
            Assert.NotNull(TagControlManager.Instance.ActionUpdateAutoCompleteTagTextBox);
        }
    }
}
