namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Data type byte of a picture display's value range: a 32-bit unsigned integer or a float,
    /// numbered as the version 3 picture display serializer tests its dynamic data type.
    /// </summary>
    public enum CharacterDataType : byte
    {
        DWordInteger = 10,
        FloatNumber = 13,
    }
}
