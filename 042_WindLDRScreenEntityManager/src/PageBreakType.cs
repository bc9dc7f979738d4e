namespace WindLDR.ScreenEntityManager
{
    #region NameSpaces

    #endregion

    /// <summary>
    ///   Enumeration for page breaks.
    /// </summary>
    public enum PageBreakType
    {
        /// <summary>
        /// None is the first member, so it is the default value of a PageBreakType field.
        /// </summary>
        None,

        /// <summary>
        ///   10 pts from the end of rung element comment.
        /// </summary>
        RungComment,

        /// <summary>
        ///   Ten points from the end of ladder line.
        /// </summary>
        LadderLine,

        Mnemonics
    };
}
