/*
 * Writes DXF groups as ASCII text through a StreamWriter, two lines per group: the group code,
 * then the value in the form DxfAsciiReader parses back. Bools become 0 or 1, byte arrays become
 * uppercase hex, and all other values are converted with the en-US provider. Disposing the writer
 * disposes the StreamWriter and, with it, the underlying stream.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Vrf.Dxf
{
    /// <summary>
    /// Represents a writer that provides facilities to write DXF groups to a DXF file (ASCII format).
    /// </summary>
    public sealed class DxfAsciiWriter : DxfWriter
    {
        static readonly IFormatProvider DxfFormatProvider = CultureInfo.GetCultureInfo("en-US");

        readonly TextWriter _asciiWriter;

        /// <exception cref="ArgumentNullException"><paramref name="path"/> is null.</exception>
        public DxfAsciiWriter(string path, Encoding encoding)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }
            // FileMode.Create truncates an existing file, and FileShare.None keeps other handles
            // from opening it while it is being written.
            var fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
            _asciiWriter = new StreamWriter(fs, encoding);
        }

        /// <exception cref="ArgumentNullException"><paramref name="stream"/> is null.</exception>
        /// <exception cref="ArgumentException"><paramref name="stream"/> is not writeable.</exception>
        public DxfAsciiWriter(Stream stream, Encoding encoding)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
            if (!stream.CanWrite)
            {
                throw new ArgumentException("The stream is not writeable", nameof(stream));
            }
            _asciiWriter = new StreamWriter(stream, encoding);
        }

        public override void Write(DxfGroup dxfGroup)
        {
            _asciiWriter.WriteLine(dxfGroup.Code);
            if (dxfGroup.Value is bool)
            {
                // true is written as 1 and false as 0.
                _asciiWriter.WriteLine(Convert.ToByte(dxfGroup.Value));
            }
            else if (dxfGroup.Value is byte[]) // $TABLET, $VIEWDVIR
            {
                _asciiWriter.WriteLine(ToHexString((byte[])dxfGroup.Value));
            }
            else
            {
                // The fixed culture keeps a double such as 1.5 written as "1.5", whatever the
                // machine's culture.
                _asciiWriter.WriteLine(Convert.ToString(dxfGroup.Value, DxfFormatProvider));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                _asciiWriter?.Dispose();
            }

            base.Dispose(disposing);
        }

        static string ToHexString(byte[] bytes)
        {
            // Two uppercase hex digits per byte, with no separators, e.g. 0x0A, 0xFF becomes
            // "0AFF".
            return string.Concat(Array.ConvertAll(bytes, b => b.ToString("X2")));
        }
    }
}
