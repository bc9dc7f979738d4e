using System;

namespace WindLDR.CommonInterfaces.TagManager
{
    /// <summary>
    /// The tag editor's cell (row and column) that ITagProvider.ChangeCurrentCell moves to.
    /// </summary>
    public class TagEventArgs : EventArgs
    {
        public int RowIndex { get; set; }

        public int ColumnIndex { get; set; }
    }
}
