/*
 * Reads a section's preview image. A code 90 group gives the byte count, and code 310 groups then
 * carry byte chunks that are appended to a buffer. The buffer is decoded with Image.FromStream.
 * Chunks that exceed the count, or a total that falls short of it, are rejected.
 */
namespace Vrf.Dxf.Factories
{
    using System.Drawing;
    using System.IO;

    internal class ThumbnailImageFactory : DxfFactory<Image>
    {
        private int _numberOfBytes;
        private MemoryStream _thumbnailData;

        protected override Continuation GetInitialContinuation(DxfReader dxfReader)
        {
            return WaitForLengthOrEnfOfSection;
        }

        private Continuation WaitForLengthOrEnfOfSection(DxfReader dxfReader, out Image image)
        {
            DxfGroup dxfGroup = Read(dxfReader);
            if (dxfGroup.IsEndOfSection())
            {
                dxfReader.PutBack(dxfGroup);
                image = null;
                return null;
            }
            if (dxfGroup.Code == 90)
            {
                _numberOfBytes = (int) dxfGroup.Value;
                image = null;
                if (_numberOfBytes < 0)
                {
                    throw new InvalidDataException();
                }
                if (_numberOfBytes == 0)
                {
                    // A zero count yields no image and waits for the next count or the end of the
                    // section.
                    return WaitForLengthOrEnfOfSection;
                }
                _thumbnailData = new MemoryStream();
                return ReadThumbnailData;
            }
            throw new InvalidDataException();
        }

        private Continuation ReadThumbnailData(DxfReader dxfReader, out Image image)
        {
            DxfGroup dxfGroup = Read(dxfReader);
            while (dxfGroup.Code == 310)
            {
                var bytes = (byte[])dxfGroup.Value;
                // For example, with a count of 100, chunks of 64 and 36 bytes pass, but any
                // further chunk fails here before being written.
                if (_thumbnailData.Length + bytes.Length > _numberOfBytes)
                {
                    throw new InvalidDataException();
                }
                _thumbnailData.Write(bytes, 0, bytes.Length);
                dxfGroup = Read(dxfReader);
            }
            dxfReader.PutBack(dxfGroup);

            if (_thumbnailData.Length != _numberOfBytes)
            {
                throw new InvalidDataException();
            }

            // Rewound so decoding starts at the first byte.
            _thumbnailData.Position = 0;
            image = Image.FromStream(_thumbnailData);
            return WaitForLengthOrEnfOfSection;
        }
    }
}
