namespace WindOINV3.CDC
{
    /// <summary>
    /// E_ALL_VIEW is 0 and E_COMPARETREE_VIEW is 6. The leading-comma layout below does not change
    /// the numbering.
    /// </summary>
    public enum eBarView
    {
        // String enums for the associated module element
        E_INVALID_VIEW = -1,
        E_ALL_VIEW,
        E_PARTLIST_VIEW,
        E_PROJECTLIST_VIEW,
        E_OBJECTLIST_VIEW
            , E_SCREENLIST_VIEW
            , E_TOOLBOXLIST_VIEW
            , E_COMPARETREE_VIEW
    }
}
