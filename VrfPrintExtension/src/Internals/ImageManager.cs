/*
 * Looks up unit pictures as PNG files in the Resources/UnitImages folder under the application
 * base directory, through one shared instance created with the class.
 */
using System.Drawing;
using System.IO;

namespace VrfPrintExtension.Internals
{
    public class ImageManager
    {
        private string _path;

        private ImageManager ()
        {
            _path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Resources");
            _path = Path.Combine(_path, "UnitImages");
        }

        public static ImageManager Instance
        {
            get
            {
                return _instance;
            }
        }

        public Image GetImage(string unitId)
        {
            Image image = null;

            // The extension is replaced or added, so "X1" maps to "X1.png", while any text after a
            // last dot counts as an extension and is dropped; a missing file returns null.
            string fileName = Path.ChangeExtension(unitId, "png");
            fileName = Path.Combine(_path, fileName);            
            if (File.Exists(fileName))
            {
                // Image.FromStream needs its stream to stay open for the image's lifetime, so
                // the loaded picture is copied before the stream is closed.
                using (var  fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                using (var loaded = Image.FromStream(fs))
                {
                    image = new Bitmap(loaded);
                }
            }

            return image;
        }

        private static ImageManager _instance = new ImageManager();
    }
}
