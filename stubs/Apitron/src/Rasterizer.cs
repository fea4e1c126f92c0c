// Stand-in for Apitron.PDF.Rasterizer, a PDF renderer that no registry serves: it reads a PDF's
// pages and their sizes, and renders each page as a blank white image of the asked size.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Apitron.PDF.Rasterizer.Configuration;
using Apitron.PDF.Rasterizer.ErrorHandling;

namespace Apitron.PDF.Rasterizer
{
    public class Document
    {
        public Document(Stream stream, string password)
        {
            var reader = new StreamReader(stream, Encoding.GetEncoding("ISO-8859-1"));
            string text = reader.ReadToEnd();
            if (!text.StartsWith("%PDF"))
                throw new DocumentLoadException("The stream is not a PDF document");
            if (text.Contains("/Encrypt"))
                throw new DocumentLoadException("Specified password is invalid");
            // All pages take the size of the first MediaBox found, while the real library gives
            // each page its own size.
            var box = Regex.Match(text, @"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)");
            double width = 612, height = 792;
            if (box.Success)
            {
                width = Number(box.Groups[3]) - Number(box.Groups[1]);
                height = Number(box.Groups[4]) - Number(box.Groups[2]);
            }
            int count = Regex.Matches(text, @"/Type\s*/Page(?![a-zA-Z])").Count;
            for (int i = 0; i < count; i++)
                Pages.Add(new Page(width, height, (i + 1).ToString(CultureInfo.InvariantCulture)));
        }

        public List<Page> Pages { get; } = new List<Page>();

        private static double Number(Group group) => double.Parse(group.Value, CultureInfo.InvariantCulture);
    }

    public class Page
    {
        internal Page(double width, double height, string label)
        {
            Width = width;
            Height = height;
            Label = label;
        }

        public double Width { get; }

        public double Height { get; }

        public string Label { get; }

        /// <summary>
        /// Returns a blank white bitmap of the asked size and ignores settings and errors, whereas
        /// the real Apitron rasterizer draws the page's content.
        /// </summary>
        public Bitmap Render(int width, int height, RenderingSettings settings, object errors)
        {
            var image = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            using (Graphics graphics = Graphics.FromImage(image))
                graphics.Clear(Color.White);
            return image;
        }
    }
}

namespace Apitron.PDF.Rasterizer.Configuration
{
    public class RenderingSettings
    {
    }
}

namespace Apitron.PDF.Rasterizer.ErrorHandling
{
    public class DocumentLoadException : Exception
    {
        public DocumentLoadException(string message) : base(message)
        {
        }
    }
}
