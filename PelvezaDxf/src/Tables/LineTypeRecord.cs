using System.ComponentModel;

namespace Vrf.Dxf.Tables
{
    [DxfItem("LTYPE"), SubclassMarker("AcDbLinetypeTableRecord")]
    public sealed class LineTypeRecord : DxfTableRecord
    {
        [DxfMember(2)]
        public string Name { get; set; }

        /// <summary>
        /// Dashes, dots and spaces; group 73 holds their number.
        /// </summary>
        [DxfList(73)]
        public DxfList<Element> Elements { get; set; }

        public int NumberOfLinetypeElements
        {
            get { return Elements == null ? 0 : Elements.Count; }
        }

        public sealed class Element
        {
            /// <summary>
            /// Positive for a dash, negative for a space, 0 for a dot.
            /// </summary>
            [DxfMember(49)]
            public double DashOrDotOrSpaceLength { get; set; }

            [DxfMember(74), DefaultValue(ElementType.NoEmbeddedShapeOrText)]
            public ElementType ElementType { get; set; }
        }

        /// <summary>
        /// Complex line type element flags (group 74).
        /// </summary>
        public enum ElementType : short
        {
            NoEmbeddedShapeOrText = 0,
            AbsoluteRotation = 1,
            EmbeddedText = 2,
            EmbeddedShape = 4
        }
    }
}
