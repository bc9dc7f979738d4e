/*
 * WriteSubroutineFooter stores DocumentSize as two Int32 values, width then height, at the
 * stream's current position, and ReadSubroutineFooter fills DocumentSize back in from the same
 * eight bytes.
 */
using System;
using System.Drawing;
using System.IO;
using WindLDR.Globals;

namespace WindLDR.Serialization
{
    public class SubroutineFooterSerializer
    {
        Size documentSize;

        public SubroutineFooterSerializer()
        {
        }

        public void WriteSubroutineFooter(FileStream fileStream)
        {
            try
            {
                DataBuffer footerBuffer = new DataBuffer();

                // Width goes first and height second, the order ReadSubroutineFooter reads them
                // in.
                footerBuffer.Add(DocumentSize.Width);
                footerBuffer.Add(DocumentSize.Height);
                // Any write failure is passed on, so the caller can tell whether the footer was
                // saved.
                fileStream.Write(footerBuffer.GetDataBuffer(), 0, footerBuffer.Size);
                footerBuffer.Close();
            }
            catch (Exception)
            {
                throw;
            }

        }

        public void ReadSubroutineFooter(FileStream fileStream)
        {
            try
            {
                // Read failures, such as the stream holding fewer than eight bytes, are discarded.
                // DocumentSize then keeps its previous value, because it is assigned only after
                // both reads succeed.
                BinaryReader binaryReader = new BinaryReader(fileStream);

                Size docSize = new Size();

                docSize.Width = binaryReader.ReadInt32();
                docSize.Height = binaryReader.ReadInt32();

                DocumentSize = docSize;

            }
            catch (Exception)
            {
            }
        }
        public Size DocumentSize { get => documentSize; set => documentSize = value; }
    }
}
