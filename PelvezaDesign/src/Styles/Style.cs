using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace Vrf.Design.Styles
{
    /// <summary>
    /// Root of a style sheet as VisualStyles reads it with XmlSerializer.
    /// </summary>
    public sealed class DrawingStyles
    {
        public Style[] Styles { get; set; }
    }

    /// <summary>
    /// Pen, brush, font and size of a drawn object. A null part is not set and is taken from the
    /// style it is merged with.
    /// </summary>
    public class StyleData
    {
        public PenInfo Pen { get; set; }

        public BrushInfo Brush { get; set; }

        public FontInfo Font { get; set; }

        public SizeInfo Size { get; set; }

        /// <summary>
        /// Fills the parts that are not set from source.
        /// </summary>
        protected void MergeData(StyleData source)
        {
            Pen = Pen ?? source.Pen;
            Brush = Brush ?? source.Brush;
            Font = Font ?? source.Font;
            Size = Size ?? source.Size;
        }
    }

    /// <summary>
    /// Style of all objects of TargetType (full type name) and of its subclasses that have no style
    /// of their own. Switches pick other data by the value of a property of the object.
    /// </summary>
    public sealed class Style : StyleData, IMergeable<Style>
    {
        public Style()
        {
            Switches = new List<StyleSwitch>();
        }

        [XmlAttribute]
        public string TargetType { get; set; }

        public List<StyleSwitch> Switches { get; set; }

        public StyleCase GetDefaultCase()
        {
            return new StyleCase { Pen = Pen, Brush = Brush, Font = Font, Size = Size };
        }

        /// <summary>
        /// Parts not set here come from source, and switches on properties not switched here are
        /// added.
        /// </summary>
        public Style Merge(Style source)
        {
            MergeData(source);
            foreach (StyleSwitch sourceSwitch in source.Switches)
            {
                if (!Switches.Exists(styleSwitch => styleSwitch.Property == sourceSwitch.Property))
                    Switches.Add(sourceSwitch);
            }
            return this;
        }
    }

    /// <summary>
    /// Cases chosen by the text of the value of Property.
    /// </summary>
    public sealed class StyleSwitch
    {
        public StyleSwitch()
        {
            Cases = new List<StyleCase>();
        }

        [XmlAttribute]
        public string Property { get; set; }

        public List<StyleCase> Cases { get; set; }

        /// <summary>
        /// Returns null when no case has this value.
        /// </summary>
        public StyleCase GetCase(string value)
        {
            return Cases.Find(styleCase => styleCase.Value == value);
        }
    }

    public sealed class StyleCase : StyleData, IMergeable<StyleCase>, ICloneable
    {
        [XmlAttribute]
        public string Value { get; set; }

        public bool IsEmpty()
        {
            return Pen == null && Brush == null && Font == null && Size == null;
        }

        public StyleCase Merge(StyleCase source)
        {
            MergeData(source);
            return this;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public sealed class ColorInfo
    {
        public ColorInfo()
        {
            Alpha = 255;
        }

        [XmlAttribute]
        public byte Alpha { get; set; }

        [XmlAttribute]
        public byte Red { get; set; }

        [XmlAttribute]
        public byte Green { get; set; }

        [XmlAttribute]
        public byte Blue { get; set; }

        public Color ToColor()
        {
            return Color.FromArgb(Alpha, Red, Green, Blue);
        }
    }

    public sealed class PenInfo
    {
        public PenInfo()
        {
            Width = 1;
        }

        public ColorInfo Color { get; set; }

        [XmlAttribute]
        public float Width { get; set; }

        public Pen ToPen()
        {
            return new Pen(Color.ToColor(), Width);
        }
    }

    [XmlInclude(typeof(SolidBrushInfo))]
    public abstract class BrushInfo
    {
        public abstract Brush ToBrush();

        public static explicit operator Brush(BrushInfo brushInfo)
        {
            return brushInfo.ToBrush();
        }
    }

    public sealed class SolidBrushInfo : BrushInfo
    {
        public ColorInfo Color { get; set; }

        public override Brush ToBrush()
        {
            return new SolidBrush(Color.ToColor());
        }
    }

    public sealed class FontInfo
    {
        [XmlAttribute]
        public string Family { get; set; }

        [XmlAttribute]
        public float Size { get; set; }

        [XmlAttribute]
        public FontStyle Style { get; set; }

        public Font ToFont()
        {
            return new Font(Family, Size, Style);
        }
    }

    public sealed class SizeInfo
    {
        [XmlAttribute]
        public float Width { get; set; }

        [XmlAttribute]
        public float Height { get; set; }

        public SizeF ToSize()
        {
            return new SizeF(Width, Height);
        }
    }

    internal static class ObjectExtensions
    {
        public static bool IsNull(this object obj)
        {
            return ReferenceEquals(obj, null);
        }
    }
}
