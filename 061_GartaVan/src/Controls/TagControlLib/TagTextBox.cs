using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace GartaVan.Controls.TagControlLib
{
    /// <summary>
    /// Text box for a device address or tag name that completes the tag names the host's tag
    /// manager hands out (TagControlManager).
    /// </summary>
    public class TagTextBox : TextBoxX
    {
        public bool isWindLDROptAutoComplete;
        public bool isIMEDisabled;
        public bool isUseAutoCompleteFunc = true;

        /// <summary>
        /// Set when the last Enter chose a name from the completion list.
        /// </summary>
        public bool IsItemSelectedEnter { get; set; }

        /// <summary>
        /// Set when the completion list holds names.
        /// </summary>
        public bool IsExistAutoCompListData { get; set; }

        public TagTextBox()
        {
            TagControlManager.Instance.ActionInitialStatus?.Invoke(this);
            if (isIMEDisabled)
            {
                ImeMode = ImeMode.Disable;
            }
        }

        /// <summary>
        /// Fills the completion list of the box, on the control that holds it, with the tag
        /// names of the host's tag manager.
        /// </summary>
        public void SetCtrlAutoCompListAdd(Control parent)
        {
            var update = TagControlManager.Instance.ActionUpdateAutoCompleteTagTextBox;
            if (!isUseAutoCompleteFunc || update == null)
            {
                return;
            }
            List<string> names = new List<string>();
            Dictionary<string, string[]> tags = update(ref names);
            AutoCompleteStringCollection source = new AutoCompleteStringCollection();
            source.AddRange(names.Concat(tags.Keys).Distinct().ToArray());
            IsExistAutoCompListData = source.Count > 0;
            AutoCompleteCustomSource = source;
            AutoCompleteSource = AutoCompleteSource.CustomSource;
            AutoCompleteMode = IsExistAutoCompListData ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                IsItemSelectedEnter = IsExistAutoCompListData && AutoCompleteCustomSource.Contains(Text);
            }
            base.OnKeyDown(e);
        }
    }
}
