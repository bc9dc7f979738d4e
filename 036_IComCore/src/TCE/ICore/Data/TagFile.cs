using System;

namespace TCE.ICore.Data
{
    /// <summary>
    /// A tag file associated with a program file.
    /// </summary>
    [Serializable]
    public class TagFile
    {
        public TagFile()
        {
        }

        public TagFile(TagFile tagFile)
        {
            Name = tagFile.Name;
            Type = tagFile.Type;
        }

        public string Name { get; set; }

        public int Type { get; set; }
    }
}
