namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Items of the word write command's action mode combo box, in the order
    /// WordWriteCommandPropertiesDlgHandler.PopulateActionModeCmbBx adds them.
    /// </summary>
    public enum ActionModeComboBoxIndex
    {
        Set = 0,
        Move,
        CopyOn,
        Addition,
        Subtract,
        Multiply,
        Divide,
        Mod,
        OROp,
        ANDOp,
        XOROP
    }
}
