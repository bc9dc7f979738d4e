namespace WindOINV4.TagManager
{
    public partial class NV3HelperFunctions
    {
        /// <summary>
        /// True when the object (a tag document's device list, a protocol, a grid value) is not set.
        /// </summary>
        public static bool IsNull(object value)
        {
            return value == null;
        }
    }
}
