using System;

namespace WindLDR.Globals
{
    /// <summary>
    /// One record of an ArchiveManager archive, described by its header line
    /// "index,relativePath,version,length".
    /// </summary>
    public class ZippedFile
    {
        public int Index { get; set; }

        public string LocalPath { get; set; }

        public string RelativePath { get; set; }

        public string Version { get; set; }

        public int Length { get; set; }

        public bool AddedToTempFile { get; set; }

        public bool IsRestored { get; set; }

        /// <summary>
        /// Reads a header line; a line that is not four comma-separated fields with numeric index
        /// and length gives null.
        /// </summary>
        public static ZippedFile GetGZippedFile(string headerLine)
        {
            string[] fields = headerLine.Split(',');
            int index;
            int length;
            if ((fields.Length != 4) || !int.TryParse(fields[0], out index) || !int.TryParse(fields[3], out length))
            {
                return null;
            }
            return new ZippedFile { Index = index, RelativePath = fields[1], Version = fields[2], Length = length };
        }
    }
}
