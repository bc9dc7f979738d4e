using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.TagManager
{
    /// <summary>
    /// Grid of tag data whose text cells complete the tag names of SymbolTable, the symbol table
    /// the main controller hands it when a program opens (as TagGridTextBoxXEditControl does for
    /// the super grid).
    /// </summary>
    public class TagDataGridView : DataGridView
    {
        public static ISymbolTable SymbolTable { get; set; }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox textBox = e.Control as TextBox;
            if (textBox != null)
            {
                AutoCompleteStringCollection source = new AutoCompleteStringCollection();
                if (SymbolTable != null)
                {
                    source.AddRange(SymbolTable.GetSymbolList().Select(symbol => symbol.GetTagName())
                        .Where(name => !string.IsNullOrEmpty(name)).Distinct().ToArray());
                }
                textBox.AutoCompleteCustomSource = source;
                textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                textBox.AutoCompleteMode = source.Count > 0 ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
            }
            base.OnEditingControlShowing(e);
        }
    }
}
