/*
 * Saves and loads a text drawing element: its string, its System.Drawing font and color, and its
 * 3D location. It uses a single version 0 layout keyed apart from the DrawingElementData base.
 * GetObjectData writes the four values after the base entries, and the constructor reads them back
 * through ReadVersion0.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using System.Drawing;

namespace Vrf.Persistence.Data
{
    [Serializable]
    public class TextData : DrawingElementData
    {
        #region Serialization
        /// <summary>
        /// Only version 0 exists, so the constructor rejects any other stored number with
        /// InvalidDataException.
        /// </summary>
        private const Int16 Version = 0;

        #region Constants        
        private const string VersionName = "TextDataVersion";
        private const string TextName = "Text";
        private const string FontName = "Font";
        private const string LocationName = "Location";
        private const string ColorName = "Color";
        #endregion

        
        public TextData() { }

        protected TextData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            try
            {
                var version = info.GetUInt16(VersionName);
                switch (version)
                {
                    case 0:
                        ReadVersion0(info);
                        break;
                    default:
                        throw new InvalidDataException("Wrong version of serialized TextData");
                }
            }
            catch (SerializationException e)
            {
                throw new InvalidDataException("Invalid data", e);
            }
        }

        
        public string Text { get; set; }
        public Font Font { get; set; }
        public Point3D Location { get; set; }
        public Color Color { get; set; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(VersionName, Version);            
            info.AddValue(TextName, Text);
            info.AddValue(FontName, Font);
            info.AddValue(LocationName, Location);
            info.AddValue(ColorName, Color);
        }
        #endregion

        #region Persistence versions
        /// <summary>
        /// Entries are looked up by key, so reading Font before Text, unlike the write order, makes
        /// no difference.
        /// </summary>
        private void ReadVersion0(SerializationInfo info)
        {            
            // Font and Color are stored as whole objects through their own serialization, and a
            // Font written as null comes back null.
            Font = (Font)info.GetValue(FontName, typeof(Font));
            Text = info.GetString(TextName);
            Location = (Point3D)info.GetValue(LocationName, typeof(Point3D));
            Color = (Color)info.GetValue(ColorName, typeof(Color));
        }
        #endregion
    }
}
