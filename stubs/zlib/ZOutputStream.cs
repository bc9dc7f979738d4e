// Stand-in for zlib.net's ZOutputStream, which the NV2 package extractor
// (WindOINV3.ConfigurationManager.NV2ProjectExtractor) writes the packed entries through.
// Made without a compression level, the stream inflates the zlib data written to it onto the
// stream under it; the inflating is handed on to SharpZipLib's Inflater. Only the members that
// the project calls are here.
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace zlib
{
    public class ZOutputStream : Stream
    {
        private readonly Stream output;
        private readonly Inflater inflater = new Inflater();
        private readonly byte[] buffer = new byte[4096];

        /// <summary>
        /// Inflates what is written onto output.
        /// </summary>
        public ZOutputStream(Stream output)
        {
            this.output = output;
        }

        public override bool CanRead
        {
            get { return false; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override long Length
        {
            get { throw new NotSupportedException(); }
        }

        public override long Position
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Inflates count bytes of zlib data and writes what they give onto the stream below.
        /// </summary>
        public override void Write(byte[] data, int offset, int count)
        {
            inflater.SetInput(data, offset, count);
            int inflated;
            while ((inflated = inflater.Inflate(buffer)) > 0)
            {
                output.Write(buffer, 0, inflated);
            }
        }

        public override void Flush()
        {
            output.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                output.Flush();
            }
            base.Dispose(disposing);
        }

        public override int Read(byte[] data, int offset, int count)
        {
            throw new NotSupportedException();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }
    }
}
