namespace CommonClasses
{
    /// <summary>
    /// Underlying values are 0 to 5 in declaration order, so inserting or reordering members
    /// changes them.
    /// </summary>
    public enum DocumentTypes
    {
        MainProgram,
        Subroutine,
        WebPage,
        UserDefineMacro,
        HMI_RUNTIME,
        Init
    }
}
