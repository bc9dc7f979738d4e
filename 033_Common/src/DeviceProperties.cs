namespace Common
{
    /// <summary>
    /// Column indexes of the tag editor's device table, in the order the table's schema creates
    /// them.
    /// </summary>
    public static class DeviceProperties
    {
        public const int Image = 0;
        public const int Names = 1;
        public const int Text = 2;
        public const int Tag = 3;
        public const int Comment = 4;
        public const int Count = 5;
        public const int Size = 6;
        public const int ID = 7;
        public const int Mode = 8;
        public const int Description = 9;
    }
}
