namespace WindOINV3.ProjectDB
{
    /// <summary>
    /// Field positions in a comma separated Ethernet parameter value of a device table. A spin box
    /// and a combo box use fields 3 to 6 one way, a text box another.
    /// </summary>
    public enum eEtherParam
    {
        SELECTION = 0,
        TITLE = 1,
        CONTORLTYPE = 2,
        RADIX = 3,
        DEFAULT = 4,
        MIN = 5,
        MAX = 6,
        TEXTFORMAT = 3,
        STRING = 4,
        MINLENGTH = 5,
        MAXLENGTH = 6
    }
}
