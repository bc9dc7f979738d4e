namespace WindOINV3.CDC
{
    public enum TargetTypeForPrint
    {
        /// <summary>
        /// Normal is 0, the default, and the other four take 1 to 4.
        /// </summary>
        Normal = 0,  //The target type is normal
        ABTag = 1,  //The target type is ABTag
        Velledex = 2, //The target type is Velledex
        DRAVEVIO = 3,  //The target type is DRAVEVIO
        ABMicro800Tag = 4,  //The target type is ABMicro800Tag
        ABMicroTag,
        ABNativeTag,
        Private
    }
}
