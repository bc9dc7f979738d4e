/*
 * Reads message library data through the base reader, then rewrites each message so LF line
 * endings become CRLF. The conversion runs only after the whole file has been read.
 */
using System.IO;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV3.Serialization484
{
    public class MessageLibraryDataFileSO484 : MessageLibraryDataFileSOBase
    {
        public MessageLibraryDataFileSO484()
        {
        }

        public override void ReadData(FileStream filestream)
        {
            base.ReadData(filestream);

            for (int i = 0; i < messageList.Count; i++)
                messageList[i] = Helper.ReplaceLFToCRLF(messageList[i]);
        }
    }
}
