namespace Globals.FBD 
{
    /// <summary>
    ///  used this enum for check what type of entity is getting added.
    /// </summary>
    public enum EnumEntityAddAction
    {
        /// <summary>
        /// For newly Creation operation
        /// </summary>
        NewlyCreatedEntity = 0, //Newly Create Operation
        /// <summary>
        /// For Paste operation
        /// </summary>
        PastedEntity = 1, //Paste Opration(through Menu Edit-> Paste or COntext Menu Paste
        /// <summary>
        /// For redo operation
        /// </summary>
        RedoneEntity = 2, //Redone Opartion(Through Undo/Redo Structure)
        /// <summary>
        /// File Read operation
        /// </summary>
        ReadFromCodeFile = 3,
        AddWithoutNewWire = NewlyCreatedEntity,
        AddWithoutWireSplit = NewlyCreatedEntity,
        MouseClick = NewlyCreatedEntity,
    }
}
