/*
 * Reads binary DXF groups through a BinaryReader. ReadCore reads a group code, asks GetValueType
 * for the value's type, then reads the value in its binary form: little-endian numbers,
 * zero-terminated strings or length-prefixed byte chunks. Reaching the end of the stream yields
 * null instead of an exception, and that null ends reading. Disposing the reader closes the
 * BinaryReader and the stream beneath it.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Vrf.Dxf
{
    /// <summary>
    /// Represents a reader that provides facilities to read DXF groups from an DXF file
    /// that is in the binary format.
    /// </summary>
    internal sealed class DxfBinaryReader : DxfReader
    {
        readonly BinaryReader _binaryReader;

        internal DxfBinaryReader(Stream stream)
        {
            // The encoding only affects BinaryReader's own character methods; strings here are
            // decoded by ReadString through GetString.
            _binaryReader = new BinaryReader(stream, Encoding.ASCII);
        }

        /// <summary>
        /// Gets the stream the reader is reading from.
        /// </summary>
        public override Stream BaseStream { get { return _binaryReader.BaseStream; } }

        /// <summary>
        /// Reads the group code and its value.
        /// </summary>
        protected override DxfGroup? ReadCore()
        {
            try
            {
                var code = ReadGroupCode();
                var valueType = GetValueType(code);
                object value;
                if (valueType == typeof(string))
                {
                    value = ReadString();
                }
                else if (valueType == typeof(double))
                {
                    value = _binaryReader.ReadDouble();
                }
                else if (valueType == typeof(short))
                {
                    value = _binaryReader.ReadInt16();
                }
                else if (valueType == typeof(int))
                {
                    value = _binaryReader.ReadInt32();
                }
                else if (valueType == typeof(long))
                {
                    value = _binaryReader.ReadInt64();
                }
                else if (valueType == typeof(bool))
                {
                    // One byte is read, and any nonzero value counts as true.
                    value = _binaryReader.ReadBoolean();
                }
                else if (valueType == typeof(byte[]))
                {
                    value = ReadBinaryChunk();
                }
                else
                {
                    throw new InvalidDataException(
                        string.Format("Unknown value type. Value group code: {0}", code));
                }
                return new DxfGroup(code, value);
            }
            catch (EndOfStreamException)
            {
                // Running out of data, whether before a code or partway through a value, ends
                // reading with null.
                return null;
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
                _binaryReader?.Close();
            }

            base.Dispose(disposing);
        }

        short ReadGroupCode()
        {
            var first = _binaryReader.ReadByte();
            // A code takes two little-endian bytes unless the first byte is 255, in which case a
            // full Int16 follows. For example, bytes 0A 00 give 10, while FF E8 03 give 1000.
            var value = (first == 255)
                ? _binaryReader.ReadInt16()
                : (short)((_binaryReader.ReadByte() << 8) | first);

            return value;
        }

        string ReadString()
        {
            var bytes = new List<byte>(128);
            var b = _binaryReader.ReadByte();
            // Collects bytes up to the zero terminator; the terminator is consumed but not kept.
            while (b != 0)
            {
                bytes.Add(b);
                b = _binaryReader.ReadByte();
            }
            return GetString(bytes.ToArray());
        }

        byte[] ReadBinaryChunk()
        {
            // A single length byte comes before the data, so a chunk holds at most 255 bytes, and
            // a length of 0 gives an empty array.
            var n = _binaryReader.ReadByte();
            var buffer = new byte[n];
            for (byte i = 0; i < n; i++)
            {
                buffer[i] = _binaryReader.ReadByte();
            }
            return buffer;
        }
    }
}
