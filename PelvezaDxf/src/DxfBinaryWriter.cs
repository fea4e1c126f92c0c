/*
 * Writes DXF groups in binary form. Each group code is written as a 16-bit integer, optionally
 * preceded by a 0xff byte, and is followed by its value, encoded by that value's runtime type.
 * Strings are written as ASCII with a terminating zero byte, numbers in BinaryWriter's
 * little-endian layout, and byte arrays with a one-byte length prefix. The instance owns a
 * BinaryWriter over either a file it creates or a stream the caller supplies, and disposing it
 * closes that writer.
 */
using System;
using System.IO;
using System.Text;

namespace Vrf.Dxf
{
    public sealed class DxfBinaryWriter : DxfWriter
    {
        private readonly BinaryWriter _binaryWriter;

        public DxfBinaryWriter(string path)
        {
            if (path == null)
                throw new ArgumentNullException("path");

            // FileMode.Create truncates any existing file, and FileShare.None blocks other access
            // while writing.
            var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
            _binaryWriter = new BinaryWriter(fileStream, Encoding.ASCII);
        }

        public DxfBinaryWriter(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            if (!stream.CanWrite)
                throw new ArgumentException("The stream is not writeable", "stream");

            _binaryWriter = new BinaryWriter(stream, Encoding.ASCII);
        }

        public override void Write(DxfGroup dxfGroup)
        {
            Write(dxfGroup, false);
        }

        /// <summary>
        /// When extended is true, a 0xff byte is written ahead of the code.
        /// </summary>
        public void Write(DxfGroup dxfGroup, bool extended)
        {
            WriteGroupCode(dxfGroup.Code, extended);
            WriteValue(dxfGroup.Value);
        }

        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
                return;

            if (disposing)
            {
                // Closing the BinaryWriter also closes its underlying stream, even one that the
                // caller passed in.
                var binaryWriter = _binaryWriter;
                if (binaryWriter != null)
                    binaryWriter.Close();
            }
            base.Dispose(disposing);
        }

        private void WriteGroupCode(short groupCode, bool extended)
        {
            if (extended)
                _binaryWriter.Write((byte)0xff);

            _binaryWriter.Write(groupCode);
        }

        /// <summary>
        /// The width is decided by the boxed value's type, not by the group code: a boxed int takes
        /// four bytes even where a short might be expected.
        /// </summary>
        private void WriteValue(object value)
        {
            if (value is string)
            {
                WriteString((string)value);
            }
            else if (value is double)
                _binaryWriter.Write((double)value);
            else if (value is short)
                _binaryWriter.Write((short)value);
            else if (value is int)
                _binaryWriter.Write((int)value);
            else if (value is long)
                _binaryWriter.Write((long)value);
            else if (value is bool)
                _binaryWriter.Write((bool)value);
            else if (value is byte[])
                WriteBinaryChunk((byte[])value);
            else
                throw new ArgumentException("Invalid value type.", "value");
        }

        /// <summary>
        /// BinaryWriter.Write(char[]) adds no length prefix, so the trailing zero byte is what
        /// marks where the string ends.
        /// </summary>
        private void WriteString(string value)
        {
            var chars = value.ToCharArray();
            _binaryWriter.Write(chars); //none character included
            _binaryWriter.Write('\0');
        }

        private void WriteBinaryChunk(byte[] value)
        {
            // The length is written as a single byte, followed by that many bytes taken from the
            // start of the array.
            var length = (byte)value.Length;
            _binaryWriter.Write(length);
            _binaryWriter.Write(value, 0, length);
        }
    }
}
