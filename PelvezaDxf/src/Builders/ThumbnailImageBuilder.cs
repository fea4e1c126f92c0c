using System.Drawing;
using System.IO;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// Decodes and builds a BMP image from the thumbnail image data specified in the DXF file
    /// (state machine).
    /// </summary>
    internal sealed class ThumbnailImageBuilder : DxfBuilder<Image>
    {
        /// <summary>
        /// Holds the code 90 byte count; after InitializeThumbnailData it includes the 14-byte
        /// header too.
        /// </summary>
        private int _numberOfBytes;
        private Stream _thumbnailData;

        protected override Continuation GetInitialContinuation(DxfReader dxfReader)
        {
            return WaitForLengthOrEndOfSection;
        }

        /// <summary>
        /// State machine: Waits for the length of thumbnail image data
        /// or for the end of a thumbnail image section of a DXF file.
        /// </summary>
        /// <param name="dxfReader">Access to the input data.</param>
        /// <param name="image">Returned a thumnbnail image (always <c>null</c> now).</param>
        /// <returns>Next state of the state machine (<see cref="ReadThumbnailData"/>,
        /// <see cref="WaitForLengthOrEndOfSection"/> or <c>null</c> if the end of
        /// a thumbnail image section is reached).</returns> 
        private Continuation WaitForLengthOrEndOfSection(DxfReader dxfReader, out Image image)
        {
            DxfGroup group = Read(dxfReader);
            if (group.IsEndOfSection())
            {
                dxfReader.PutBack(group);
                image = null;
                return null;
            }

            if (group.Code == 90)
            {
                _numberOfBytes = (int)group.Value;
                image = null;
                // A zero length is skipped and no image is made; the next group must be another
                // length or ENDSEC.
                if (_numberOfBytes == 0)
                {
                    return WaitForLengthOrEndOfSection;
                }

                // A negative count is rejected before the header size is added to it.
                if (_numberOfBytes < 0)
                {
                    throw new InvalidDataException();
                }

                // The stream already holds the 14-byte header, and _numberOfBytes now counts it
                // too, so the length check below compares like with like.
                _thumbnailData = InitializeThumbnailData(ref _numberOfBytes);
                return ReadThumbnailData;
            }

            throw new InvalidDataException();
        }

        /// <summary>
        /// State machine: Reads the thumbnail image data.
        /// </summary>
        /// <param name="dxfReader">Access to the input data.</param>
        /// <param name="image">Returned a thumbnail image.</param>
        /// <returns>Next state of the state machine (<see cref="WaitForLengthOrEndOfSection"/>).</returns> 
        private Continuation ReadThumbnailData(DxfReader dxfReader, out Image image)
        {
            DxfGroup group = Read(dxfReader);
            // Code 310 chunks are appended in file order until some other group shows up.
            while (group.Code == DxfGroupCode.BinaryData)
            {
                byte[] byteData = (byte[])group.Value;
                _thumbnailData.Write(byteData, 0, byteData.Length);
                group = Read(dxfReader);
            }

            // The group that ended the chunks is put back for WaitForLengthOrEndOfSection to read.
            dxfReader.PutBack(group);

            // Example: a code 90 value of 1000 gives 1014, which must equal 14 header bytes plus
            // 1000 bytes of chunks.
            if (_thumbnailData.Length != _numberOfBytes)
            {
                throw new InvalidDataException();
            }

            // The stream is rewound so Image.FromStream reads from the start of the file header.
            _thumbnailData.Position = 0;
            image = Image.FromStream(_thumbnailData);
            return WaitForLengthOrEndOfSection;
        }

        /// <summary>
        /// Initializes a stream for serialization of the thumbnail image data.
        /// This should be an image in BMP format.
        /// </summary>
        /// <param name="dataSize">Input data size in bytes. On output contains
        /// a configured result data size.</param>
        /// <returns>A stream instance for serialization.</returns>
        /// <remarks>The output data size will be the input value + <c>14</c> bytes
        /// (the size of a bitmap file header). This is necessary for unambiguous
        /// decoding of the thumbnail image.</remarks>
        private static Stream InitializeThumbnailData(ref int dataSize)
        {
            // Image converter doesn't work with BMP image data as it is in a DXF file.
            byte[] bitmapFileHeader = new byte[14];

            // This keeps the addition below from overflowing; for example, int.MaxValue - 13 is
            // rejected.
            if (dataSize < 0 || dataSize > int.MaxValue - bitmapFileHeader.Length)
            {
                throw new InvalidDataException();
            }

            dataSize += bitmapFileHeader.Length;

            // Bitmap file format
            bitmapFileHeader[0] = (byte)'B';
            bitmapFileHeader[1] = (byte)'M';

            // Little endian Dword
            bitmapFileHeader[2] = (byte)(dataSize);
            bitmapFileHeader[3] = (byte)(dataSize >> 8);
            bitmapFileHeader[4] = (byte)(dataSize >> 16);
            bitmapFileHeader[5] = (byte)(dataSize >> 24);

            // Bytes 6 to 13 stay zero, so the pixel data offset field is left as zero.
            MemoryStream result = new MemoryStream();
            result.Write(bitmapFileHeader, 0, bitmapFileHeader.Length);
            return result;
        }
    }
}
