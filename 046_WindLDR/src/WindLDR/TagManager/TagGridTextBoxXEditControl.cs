using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.TagManager
{
    /// <summary>
    /// Grid cell editor for a device address or tag name: a text box that completes the tag
    /// names of SymbolTable, the symbol table the main controller hands it when a program opens.
    /// </summary>
    public class TagGridTextBoxXEditControl : GridTextBoxXEditControl
    {
        public static ISymbolTable SymbolTable { get; set; }

        protected override void OnEnter(EventArgs e)
        {
            AutoCompleteStringCollection source = new AutoCompleteStringCollection();
            if (SymbolTable != null)
            {
                source.AddRange(SymbolTable.GetSymbolList().Select(symbol => symbol.GetTagName())
                    .Where(name => !string.IsNullOrEmpty(name)).Distinct().ToArray());
            }
            AutoCompleteCustomSource = source;
            AutoCompleteSource = AutoCompleteSource.CustomSource;
            AutoCompleteMode = source.Count > 0 ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
            base.OnEnter(e);
        }
    }
}
