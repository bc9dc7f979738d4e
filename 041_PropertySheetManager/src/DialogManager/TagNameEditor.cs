using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Hands the tag picked in the tag name editor to its caller, with the symbol table it came from.
    /// </summary>
    public delegate void SelectedTag(ISymbol symbol, int symbolID);

    /// <summary>
    /// Tag name editor: lists the tags of one symbol table and hands the one picked (double click or
    /// OK) to the selectedTag delegate. Cancel hands on nothing.
    /// </summary>
    public class TagNameEditor : Form
    {
        public SelectedTag selectedTag;

        /// <summary>
        /// The address of the tag chosen; empty when none was.
        /// </summary>
        public string SelectedAllocationNumber { get; private set; } = string.Empty;

        private readonly ITagProvider tagManager;
        private readonly int symbolTableID;
        private readonly ListView lstTags = new ListView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public TagNameEditor(ITagProvider tagManager, int symbolTableID)
        {
            this.tagManager = tagManager;
            this.symbolTableID = symbolTableID;

            lstTags.View = View.Details;
            lstTags.FullRowSelect = true;
            lstTags.MultiSelect = false;
            lstTags.Dock = DockStyle.Top;
            lstTags.Height = 300;
            lstTags.Columns.Add("Tag Name", 150);
            lstTags.Columns.Add("Address", 100);
            lstTags.Columns.Add("Comment", 200);
            lstTags.DoubleClick += (s, e) => SelectTag();

            btnOK.Text = "OK";
            btnOK.SetBounds(290, 310, 80, 25);
            btnOK.Click += (s, e) => SelectTag();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(380, 310, 80, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Text = "Tag Name Editor";
            ClientSize = new System.Drawing.Size(470, 345);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lstTags, btnOK, btnCancel });
            LoadTags();
        }

        private void LoadTags()
        {
            ISymbolTable symbolTable = tagManager == null ? null : tagManager.GetSymbolTable(symbolTableID);
            if (symbolTable == null)
                return;
            foreach (ISymbol symbol in symbolTable.GetSymbolList())
            {
                ListViewItem item = new ListViewItem(new string[] { symbol.GetTagName(), symbol.GetAllocationNumber(), symbol.GetComment() });
                item.Tag = symbol;
                lstTags.Items.Add(item);
            }
        }

        private void SelectTag()
        {
            if (lstTags.SelectedItems.Count == 0)
                return;
            SelectedAllocationNumber = ((ISymbol)lstTags.SelectedItems[0].Tag).GetAllocationNumber();
            if (selectedTag != null)
                selectedTag((ISymbol)lstTags.SelectedItems[0].Tag, symbolTableID);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
