/*
 * Attachment layout with row and column counts and two maps keyed by string, one to data blocks
 * and one to text. It can be deep-cloned.
 */
using System.Collections.Generic;
using CommonInterfaces;

namespace WindLDR.CommonInterfaces
{
    public interface IEmailAttachments
    {
        Dictionary<string, IEmbededDataBlock> ListOfDataBlocks { get; set;  }
        Dictionary<string, string> ListOfTextBlocks { get; set; }
        int Rows { get; set; }
        int Columns { get; set; }
        IEmailAttachments DeepClone();
    }
}
