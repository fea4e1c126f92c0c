using System;

namespace Vrf.Dxf.Entities
{
    // Values of the DXF reference for the group each enum is read from; the underlying type is
    // the one of that group, so a value is written back in the same width.

    /// <summary>Polyline flags (POLYLINE group 70).</summary>
    [Flags]
    public enum PolylineType : short
    {
        None = 0,
        Closed = 1,
        Curve = 2,
        Spline = 4,
        Surface3D = 8,
        Mesh = 16,
        NotClose = 32,
        PolyfaceMesh = 64,
        Extension = 128
    }

    /// <summary>Lightweight polyline flags (LWPOLYLINE group 70).</summary>
    [Flags]
    public enum PolylineFlag : short
    {
        None = 0,
        Closed = 1,
        Plinegen = 128
    }

    /// <summary>Vertex flags (VERTEX group 70).</summary>
    [Flags]
    public enum VertexFlag : short
    {
        None = 0,
        X = 1,
        Tangent = 2,
        SplineVertex = 8,
        SplineFrame = 16,
        Polyline3D = 32,
        Mesh = 64,
        PolyfaceMesh = 128
    }

    /// <summary>Smooth surface type (POLYLINE group 75).</summary>
    public enum SmoothSurfaceType : short
    {
        NotFitted = 0,
        QuadraticBSpline = 5,
        CubicBSpline = 6,
        Bezier = 8
    }

    /// <summary>Hatch style (HATCH group 75).</summary>
    public enum HatchStyle : short
    {
        Normal = 0,
        Outer = 1,
        Ignore = 2
    }

    /// <summary>Hatch pattern type (HATCH group 76).</summary>
    public enum PatternType : short
    {
        UserDefined = 0,
        Predefined = 1,
        Custom = 2
    }

    /// <summary>Hatch pattern double flag (HATCH group 77).</summary>
    public enum PatternDoubleFlag : short
    {
        NotDouble = 0,
        Double = 1
    }

    /// <summary>Solid fill flag (HATCH group 70).</summary>
    public enum FillFlag : short
    {
        PatternFill = 0,
        SolidFill = 1
    }

    /// <summary>Associativity flag (HATCH group 71).</summary>
    public enum AssociativityFlag : short
    {
        NonAssociative = 0,
        Associative = 1
    }

    /// <summary>Boundary path type flags (HATCH group 92).</summary>
    [Flags]
    public enum BoundaryPathType
    {
        Default = 0,
        External = 1,
        Polyline = 2,
        Derived = 4,
        Textbox = 8,
        Outermost = 16
    }

    /// <summary>Edge type of a hatch boundary path (HATCH group 72); each value names the class read.</summary>
    public enum EdgeType : short
    {
        [DxfMember(typeof(LineEdge))]
        Line = 1,
        [DxfMember(typeof(CircularArcEdge))]
        CircularArc = 2,
        [DxfMember(typeof(EllipticArcEdge))]
        EllipticArc = 3,
        [DxfMember(typeof(SplineEdge))]
        Spline = 4
    }

    /// <summary>Solid or gradient hatch (HATCH group 450).</summary>
    public enum HatchGradient
    {
        Solid = 0,
        Gradient = 1
    }

    /// <summary>Gradient colors (HATCH group 452).</summary>
    public enum DefinedColors
    {
        Two = 0,
        One = 1
    }

    /// <summary>Text generation flags (TEXT group 71, STYLE group 71).</summary>
    [Flags]
    public enum TextGeneration : short
    {
        None = 0,
        Backward = 2,
        UpsideDown = 4
    }

    /// <summary>Horizontal text justification (TEXT group 72).</summary>
    public enum HorizontalAlignment : short
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Aligned = 3,
        Middle = 4,
        Fit = 5
    }

    /// <summary>Vertical text justification (TEXT group 73).</summary>
    public enum VerticalAlignment : short
    {
        Baseline = 0,
        Bottom = 1,
        Middle = 2,
        Top = 3
    }

    /// <summary>Attribute flags (ATTDEF group 70).</summary>
    [Flags]
    public enum AttributeFlag : short
    {
        None = 0,
        Invisible = 1,
        Constant = 2,
        VerificationRequired = 4,
        Preset = 8
    }

    /// <summary>Lock position flag (ATTDEF group 280).</summary>
    public enum LockedFlag : short
    {
        Unlocked = 0,
        Locked = 1
    }

    /// <summary>Block type flags (BLOCK group 70).</summary>
    [Flags]
    public enum BlockTypes : short
    {
        None = 0,
        Anonymous = 1,
        NonConstantAttributes = 2,
        Xref = 4,
        XrefOverlay = 8,
        ExternallyDependent = 16,
        ResolvedXref = 32,
        ReferencedXref = 64
    }

    /// <summary>Spline flags (SPLINE group 70).</summary>
    [Flags]
    public enum SplineType : short
    {
        None = 0,
        Closed = 1,
        Periodic = 2,
        Rational = 4,
        Planar = 8,
        Linear = 16
    }

    /// <summary>Shadow mode (entity group 284).</summary>
    public enum ShadowMode : short
    {
        CastsAndReceives = 0,
        Casts = 1,
        Receives = 2,
        Ignores = 3
    }

    /// <summary>Attachment point (MTEXT group 71).</summary>
    public enum PointState : short
    {
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 3,
        MiddleLeft = 4,
        MiddleCenter = 5,
        MiddleRight = 6,
        BottomLeft = 7,
        BottoomCenter = 8,
        BottomRight = 9
    }

    /// <summary>Drawing direction (MTEXT group 72).</summary>
    public enum DrawingDirection : short
    {
        LeftToRight = 1,
        TopToBottom = 3,
        ByStyle = 5
    }

    /// <summary>Line spacing style (MTEXT group 73).</summary>
    public enum LineSpacingStyle : short
    {
        Undefined = 0,
        AtLeast = 1,
        Exact = 2
    }

    /// <summary>Background fill setting (MTEXT group 90).</summary>
    public enum BackgroundFillSettings
    {
        FillOff = 0,
        UseBackgroundColor = 1,
        UseDrawingWindowColor = 2,
        UseSpecifiedColor = 3
    }

    /// <summary>Multiline justification (MLINE group 70).</summary>
    public enum Justification : short
    {
        Top = 0,
        Zero = 1,
        Bottom = 2
    }

    /// <summary>Multiline flags (MLINE group 71).</summary>
    [Flags]
    public enum MLineType : short
    {
        HasAtLeastOneVertex = 1,
        Closed = 2,
        SuppressStartCaps = 4,
        SuppressEndCaps = 8
    }

    /// <summary>Image display properties (IMAGE group 70).</summary>
    [Flags]
    public enum ImageDisplayProperty : short
    {
        ShowImage = 1,
        DisplayWhenNotAlignedWithScreen = 2,
        UseClippingBoundary = 4,
        TransparencyIsOn = 8
    }

    /// <summary>Clipping state (IMAGE group 280).</summary>
    public enum ClippingState : short
    {
        Off = 0,
        Active = 1
    }

    /// <summary>Clipping boundary type (IMAGE group 71).</summary>
    public enum ClippingBoundaryType : short
    {
        Rectangular = 1,
        Polygonal = 2
    }

    /// <summary>Helix constrain type (HELIX group 280).</summary>
    public enum ConstrainType : short
    {
        TurnHeight = 0,
        Turns = 1,
        Height = 2
    }

    /// <summary>Overridden property type of a mesh sub-entity (MESH group 90).</summary>
    public enum MeshPropertyType
    {
        Color = 0,
        Material = 1,
        Transparency = 2,
        MaterialMapper = 3
    }
}
