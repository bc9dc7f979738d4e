namespace GartaVan.Controls.IPAddressControlLib
{
    /// <summary>
    /// Direction of movement between fields.
    /// </summary>
    internal enum Direction
    {
        /// <summary>
        /// Forward is 0; there are only these two members.
        /// </summary>
        Forward,
        Reverse
    }

    /// <summary>
    /// Text selection on entering a field.
    /// </summary>
    internal enum Selection
    {
        /// <summary>
        /// None is 0, so a default Selection value means no selection.
        /// </summary>
        None,
        All
    }
}
