namespace WINDLDR
{
    /// <summary>
    /// Where the print of the module configuration draws the cartridges of a box: for each of
    /// up to two cartridges its page list entry (-1 = none), size and top left corner.
    /// </summary>
    internal class CartridgeParam
    {
        public int PageListNo1;
        public int PageListNo2;
        public int Width1;
        public int Width2;
        public int Height1;
        public int Height2;
        public int DrawTop1;
        public int DrawTop2;
        public int DrawLeft1;
        public int DrawLeft2;
    }
}
