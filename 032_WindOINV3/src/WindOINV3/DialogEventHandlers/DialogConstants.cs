namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Component type names of the screen parts, as ShapeComponent.SHAPE_COMPONENT names them.
    /// </summary>
    public static class BuilderConstants
    {
        public const string COMPONENT_LINECHART = "LINECHART";
        public const string COMPONENT_KEYBUTTON = "KEYBUTTON";
    }

    /// <summary>
    /// The separator trimmed from both ends of a transfer path.
    /// </summary>
    public static class DriversConstants
    {
        public const string backSlashSign = "\\";
    }

    /// <summary>
    /// Default library image of a line chart, the one the representation manager falls back to.
    /// </summary>
    public static class DrawConstants
    {
        public const ushort WNV_LINECHART_START_IMAGE_ID = 6604;
    }
}
