/*
 * Reads ASCII DXF groups, each made of two lines: a group code, then a value that ReadCore
 * converts to the type GetValueType picks for that code. ReadLine builds each line byte by byte
 * through ReadByte and PeekByte. Those two share the one-byte lookahead in _peekByte, so a CR LF
 * pair counts as one line break. Bad value text is reported as InvalidDataException, and disposing
 * the reader closes the stream.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Vrf.Dxf
{
    /// <summary>
    /// Represents a reader that provides facilities to read DXF groups from an DXF file
    /// that is in the ACSII format.
    /// </summary>
    internal sealed class DxfAsciiReader : DxfReader
    {
        /// <summary>
        /// Also marks _peekByte as holding nothing; real bytes are 0 to 255, so -1 never clashes
        /// with data.
        /// </summary>
        const int _endOfFile = -1; // Used when Stream.ReadByte() or StreamReader.Read() → -1 = end of stream.

        /// <summary>
        /// A fixed culture means "1.5" parses as 1.5 even where the current culture uses a comma as
        /// the decimal separator.
        /// </summary>
        static readonly IFormatProvider DxfFormatProvider = CultureInfo.GetCultureInfo("en-US");

        readonly Stream _inputStream;
        int _peekByte = _endOfFile;

        internal DxfAsciiReader(Stream stream)
        {
            _inputStream = stream;
        }

        /// <summary>
        /// Gets the stream the reader is reading from.
        /// </summary>
        public override Stream BaseStream { get { return _inputStream; } }

        /// <summary>
        /// Reads the group code and its value.
        /// </summary>
        protected override DxfGroup? ReadCore()
        {
            try
            {
                // Read the group code.
                var line = ReadLine();
                // A missing code line means the stream has ended, so null reports that there are
                // no more groups.
                if (line == null)
                {
                    return null;
                }

                var code = short.Parse(line);
                var valueType = GetValueType(code);

                // Read the value.
                line = ReadLine();
                object value;
                if (valueType == typeof(bool))
                {
                    // Bools are stored as integer text: "1" gives true and "0" gives false.
                    value = Convert.ToBoolean(Convert.ToByte(line));
                }
                else if (valueType == typeof(byte[]))
                {
                    value = HexStringToByteArray(line);
                }
                else
                {
                    value = Convert.ChangeType(line, valueType, DxfFormatProvider);
                }

                return new DxfGroup(code, value);
            }
            catch (FormatException exception)
            {
                // The FormatException is kept as the inner exception.
                throw new InvalidDataException("Error reading DXF value", exception);
            }
        }

        /// <summary>
        /// Disposes the underlying stream.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                _inputStream?.Dispose();
            }

            base.Dispose(disposing);
        }

        string ReadLine()
        {
            var bytes = new List<byte>(128);
            for (var b = ReadByte(); b != _endOfFile; b = ReadByte())
            {
                if (b == '\r' || b == '\n')
                {
                    // A CR followed by LF is one line break. Peeking leaves any other byte
                    // buffered for the next read, so a lone CR also ends a line without losing the
                    // byte after it.
                    if (b == '\r' && PeekByte() == '\n')
                    {
                        ReadByte();
                    }
                    return GetString(bytes.ToArray());
                }
                bytes.Add((byte)b);
            }
            // A last line with no terminator is still returned, and null comes only when nothing
            // is left. An empty line in the middle of the stream gives an empty string.
            if (bytes.Count > 0)
            {
                return GetString(bytes.ToArray());
            }
            return null;
        }

        int ReadByte()
        {
            int result;
            // A byte buffered by PeekByte is returned first, so the lookahead never skips input.
            if (_peekByte != _endOfFile)
            {
                result = _peekByte;
                _peekByte = _endOfFile;
            }
            else
            {
                result = _inputStream.ReadByte();
            }
            return result;
        }

        int PeekByte()
        {
            if (_peekByte == _endOfFile)
            {
                _peekByte = _inputStream.ReadByte();
            }
            return _peekByte;
        }

        static byte[] HexStringToByteArray(string hexString)
        {
            // Each pair of hex digits becomes one byte, e.g. "0AFF" gives 0x0A, 0xFF.
            var bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                string byteValue = hexString.Substring(i * 2, 2);
                bytes[i] = Convert.ToByte(byteValue, 16);
            }
            return bytes;
        }
    }
}
