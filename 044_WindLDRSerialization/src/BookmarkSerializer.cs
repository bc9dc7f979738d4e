/*
 * Stores a program's bookmarks in a binary file beside the given file, using the .bmk extension.
 * Write scans the bookmark slots of an IProgram and packs a count plus one record per set slot
 * into a DataBuffer, then writes it in a single call. Read walks the same field order back into
 * BookmarkData objects. Each record is six 16-bit fields followed by the comment bytes. Read keeps
 * the index, rung, line and comment, and skips the third and sixth fields.
 */
using System;
using System.Text;
using System.IO;

using System.Windows.Forms;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;


using System.Collections.ObjectModel;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Class provides methods to read and write bookmark information to \ from file.
    /// </summary>
    public class BookmarkSerializer
    {
        
        /// <summary>
        /// Method to read bookmark file and return a list of BookmarkData objects.
        /// </summary>
        /// <returns>Collection of BookmarkData objects</returns>
        public Collection<BookmarkData> Read(string filePath, bool isLadderFile)
        {
            // The caller may pass the associated file's own path; only the extension changes, so
            // prog.ldr becomes prog.bmk.
            filePath = System.IO.Path.ChangeExtension(filePath, ".bmk");
            FileStream stream = null;
            BinaryReader reader = null;
            Encoding currentEncoding = Encoding.UTF8;  // default encoding ie. when isLadderFile= false    

            Collection < BookmarkData > list = new Collection<BookmarkData>();
            try
            {
                // A missing file gives an empty collection rather than null; the finally block
                // still runs but has nothing to close.
                if (!File.Exists(filePath)) return list;  // empty collection

                // Comments are decoded as UTF-8 unless isLadderFile is set, in which case
                // LadderSerialiser.GetCurrentEncoding() supplies the encoding.
                if (isLadderFile)
                    currentEncoding = LadderSerialiser.GetCurrentEncoding();

                stream = File.Open(filePath, FileMode.Open, FileAccess.Read);
                reader = new BinaryReader(stream);

                int noOfBookmarkRung = 0;                
                noOfBookmarkRung = reader.ReadInt16();

                //Parse the stream
                for (int i = 0; i < noOfBookmarkRung; i++)
                {
                    BookmarkData data = new BookmarkData();
                    
                    // Field order must match Write: slot index, rung number, X position (skipped
                    // here), Y position stored as LineNumber, comment byte length, then a zero
                    // pad.
                    data.BookmarkIndex = reader.ReadUInt16();
                    data.RungNumber = reader.ReadUInt16();
                    reader.ReadInt16(); // Jumping the 2 offset bytes of Bookmark.clsBookmark
                    data.LineNumber = reader.ReadUInt16();
                    int byteCount = reader.ReadUInt16();
                    reader.ReadBytes(2);    // Jumping the last 2 offset bytes

                    // The comment is exactly byteCount bytes after the fixed fields, not byteCount
                    // characters; a count of zero decodes to an empty string.
                    data.Comment = currentEncoding.GetString(reader.ReadBytes(byteCount));

                     list.Add(data);
                }
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader and stream are closed on every path, including when a read runs past
                // the end of a truncated file.
                if (reader != null) reader.Close();
                if (stream != null) stream.Close();
            }
        }
        
        /// <summary>
        /// Method to write bookmark data to the associated file.
        /// </summary>
        /// <param name="filePath">Path of the file the bookmark file is associated with.</param>
        /// <param name="program">Program holding the bookmarks.</param>
        public bool Write(string filePath, IProgram program)
        {
            DataBuffer fileBuffer = new DataBuffer();            
            // The header count comes from BookmarkCount, not from the loop below, so it must equal
            // the number of slots whose status is set or Read will take the wrong number of
            // records.
            fileBuffer.Add((ushort)program.BookmarkCount);
            
            // Slots 0 through 256 inclusive are checked, 257 in all, so records come out in
            // ascending slot order.
            for (uint i = 0; i <= 256; i++)
            {
                if (program.GetBookmarkStatus(i))
                {
                    fileBuffer.Add((ushort)i);
                    fileBuffer.Add((ushort)program.GetBookmarkRungNumber(i));
                    // X goes in the third field, which Read skips; Y goes in the fourth, which
                    // Read keeps as the line number.
                    fileBuffer.Add((ushort)program.GetBookmarkXYPosition(i).X);
                    fileBuffer.Add((ushort)program.GetBookmarkXYPosition(i).Y);
                    
                    string bookmarkComment = program.GetBookmarkComment(i);

                    // The length is the UTF-8 byte count and is written before the bytes so Read
                    // knows where the comment ends; for example "Ab" gives 2.
                    fileBuffer.Add((ushort)Encoding.UTF8.GetByteCount(bookmarkComment));
                    fileBuffer.Add((ushort)0);
                    fileBuffer.Add(Encoding.UTF8.GetBytes(bookmarkComment));   
                }
            }

            //Done. Now write buffer to the file.
            filePath = System.IO.Path.ChangeExtension(filePath, ".bmk");
            FileStream bookmarkStream = null;

            try
            {
                // Resetting the attributes to Normal lets FileMode.Create overwrite a file marked
                // read-only.
                if (File.Exists(filePath))
                {
                    File.SetAttributes(filePath, FileAttributes.Normal);
                }

                bookmarkStream = File.Open(filePath, FileMode.Create, FileAccess.Write);
                // The buffer is complete before the file is opened, so a failure while building it
                // leaves any existing .bmk untouched.
                byte[] data = fileBuffer.GetDataBuffer();
                bookmarkStream.Write(data, 0, data.Length);
                bookmarkStream.Close();

                return true;
            }
            catch(Exception ex)
            {
                string str;
                // When the last Win32 error is 112, the localized IDS_DISK_OVER text replaces the
                // exception message.
                if (System.Runtime.InteropServices.Marshal.GetLastWin32Error() == 112)
                    str = XMLResourceManager.Default.GetMLString("IDS_DISK_OVER");
                else
                    str = ex.Message;

                if (bookmarkStream != null) bookmarkStream.Close();
                // A partly written .bmk is deleted and the user sees a message box, but the
                // exception is still rethrown, so callers get both.
                if (File.Exists(filePath)) File.Delete(filePath);
                MessageBox.Show(str, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
        }
    }
}
