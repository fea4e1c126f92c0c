/*
 * Gives names to DXF group codes and to the strings that stand as values in two of them: subclass
 * markers, which follow group 100, and entity names, which follow group 0. Several names share one
 * number, since what a group code means depends on the item it appears in.
 */
namespace Vrf.Dxf
{
    /// <summary>
    /// Group codes of the DXF reference.
    /// </summary>
    internal static class DxfGroupCode
    {
        public const short TextValue = 1;
        public const short BlockName = 2;
        /// <summary>
        /// Equals BlockName: code 2 names a block in one item and an attribute tag in another.
        /// </summary>
        public const short AttributeTag = 2;
        public const short AttributePrompt = 3;
        public const short Handle = 5;
        public const short LinetypeName = 6;
        public const short StyleName = 7;
        public const short LayerName = 8;
        /// <summary>
        /// The first point's X, Y and Z are 10, 20 and 30, and the second point's are 11, 21 and
        /// 31, so each axis code is the X code plus 10 or 20.
        /// </summary>
        public const short X1Real = 10;
        public const short X2Real = 11;
        public const short Y1Real = 20;
        public const short Y2Real = 21;
        public const short Z1Real = 30;
        public const short Z2Real = 31;
        public const short Thickness = 39;
        public const short HeightReal = 40;
        public const short XScaleFactor = 41;
        /// <summary>
        /// Same code as XScaleFactor; which one 41 means depends on the item that holds it.
        /// </summary>
        public const short WidthScaleFactor = 41;
        public const short YScaleFactor = 42;
        public const short ZScaleFactor = 43;
        public const short ColumnSpacing = 44;
        public const short RowSpacing = 45;
        public const short LinetypeScale = 48;
        public const short AngleReal = 50;
        public const short RotationObliqueAngle = 51;
        public const short EntityVisibility = 60;
        public const short Color = 62;
        public const short AttributesFollowFlag = 66;
        /// <summary>
        /// Three names share 70 and two share 71 below, so one of these values tells nothing
        /// without its item.
        /// </summary>
        public const short PolylineFlag = 70;
        public const short AttributeFlag = 70;
        public const short NumberOfColumns = 70;
        public const short TextGenerationFlags = 71;
        public const short NumberOfRows = 71;
        public const short HorizontalAlignment = 72;
        public const short FieldLength = 73;
        public const short NumberOfBinaryChunks = 92;
        /// <summary>
        /// The extrusion direction's X, Y and Z keep the same step of 10 between axes as the point
        /// codes.
        /// </summary>
        public const short ExtrusionDirectionX = 210;
        public const short ExtrusionDirectionY = 220;
        public const short ExtrusionDirectionZ = 230;
        public const short VersionNumber = 280;
        public const short LockPositionFlag = 280;
        public const short ShadowMode = 284;
        public const short BinaryData = 310;
        public const short MaterialObjectId = 347;
        public const short LineWeight = 370;
        public const short PlotStyleNameId = 390;
        public const short TransparencyInt32 = 440;
    }

    /// <summary>
    /// Subclass markers shared by several classes.
    /// </summary>
    internal static class SubclassMarkerName
    {
        public const string Entity = "AcDbEntity";
        public const string Text = "AcDbText";
        public const string AttributeDefinition = "AcDbAttributeDefinition";
        public const string MInsert = "AcDbMInsertBlock";
        public const string PolyfaceMesh = "AcDbPolyFaceMesh";
        public const string PolygonMesh = "AcDbPolygonMesh";
    }

    /// <summary>
    /// Names of DXF entities as they stand in group 0.
    /// </summary>
    internal static class DxfEntityType
    {
        public const string AttributeDefinition = "ATTDEF";
        public const string Polyline = "POLYLINE";
        public const string SequenceEnd = "SEQEND";
    }
}
