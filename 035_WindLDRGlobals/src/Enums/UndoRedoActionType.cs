namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Values follow declaration order, with Undefined as 0 and the default. Add new kinds at the
    /// end so existing numbers stay unchanged.
    /// </summary>
    public enum UndoRedoActionType
    {
        Undefined,
        RungElementAdd,
        RungElementDelete,
        RungElementReplace,
        RungElementArrayAdd,
        RungElementArrayDelete,
        RungSizeChange,
        RungDelete,
        RungAdd,
        RungReplace,
        RowInsert,
        RowAppend,
        RowDelete,
        ColumnInsert,
        ColumnAppend,
        ColumnDelete,
        LineDraw,
        OutputEquivalentRungElementAdd,
        RungJoin,
        RungSplit,
        RungEnable,
        RungDisable,
        RungArrayDelete,
        RungArrayInsert,
        ContinuationLine,
        RungArrayDisable,
        RungArrayEnable,
        RungListReplace
    }
}
