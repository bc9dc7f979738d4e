namespace Data.Core
{
    /// <summary>
    /// An element of a tag file: its name and its key.
    /// </summary>
    public class XMLNode
    {
        public string Name { get; set; }

        public string Key { get; set; }
    }
}
