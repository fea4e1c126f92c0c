using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// Block insert laid out as a grid of rows and columns. It also owns its Attrib entities as a
    /// collection.
    /// </summary>
    [SubclassMarker(SubclassMarkerName.MInsert)]
    [DxfItem("INSERT")]
    public sealed class MInsert : Entity, ICompositeEntity, I2DEntity, ICollection<Attrib>
    {
        /// <summary>
        /// Attributes in the order they were added; duplicates are kept.
        /// </summary>
        private readonly List<Attrib> _attributes = new List<Attrib>();

        public MInsert()
        {
            ScaleX = 1.0d;
            ScaleY = 1.0d;
            ScaleZ = 1.0d;
            // One column and one row, matching the DefaultValue attributes below.
            ColumnCount = 1;
            RowCount = 1;
            Direction = new Vector3D(0, 0, 1);
        }

        /// <summary>
        /// Gets or sets a attrib follow flag.
        /// </summary>
        /// <value>The attrib follow flag.</value>
        [DxfMember(DxfGroupCode.AttributesFollowFlag)]
        [DefaultValue((short) 0)]
        public short AttributesFollow
        {
            get; set;
        }
        
        /// <summary>
        /// Gets or sets the name of the block.
        /// </summary>
        /// <value>The name of the block.</value>
        [DxfMember(DxfGroupCode.BlockName)]
        public string BlockName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the insertion point.
        /// </summary>
        /// <value>The insertion point.</value>
        [DxfMember(DxfGroupCode.X1Real, DxfGroupCode.Y1Real, DxfGroupCode.Z1Real)]
        public Point3D InsertionPoint
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the scale factor on the X-axis. A positive value enlarges the block and a negative
        /// value makes it smaller.
        /// </summary>
        /// <value>The scale effect on X-axis.</value>
        [DxfMember(DxfGroupCode.XScaleFactor)]
        [DefaultValue(1.0d)]
        public double ScaleX
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the scale factor on the Y-axis. A positive value enlarges the block and a negative value makes it smaller.
        /// </summary>
        /// <value>The scale effect on Y-axis.</value>
        [DxfMember(DxfGroupCode.YScaleFactor)]
        [DefaultValue(1.0d)]
        public double ScaleY
        {
            get; set;
        }
        
        /// <summary>
        /// Gets or sets the scale factor on the Z-axis. A positive value enlarges the block and a negative value makes it smaller.
        /// </summary>
        /// <value>The scale effect on Z-axis.</value>
        [DxfMember(DxfGroupCode.ZScaleFactor)]
        [DefaultValue(1.0d)]
        public double ScaleZ
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the block rotation angle in degrees.
        /// </summary>
        /// <value>The rotation angle.</value>
        [DxfMember(DxfGroupCode.AngleReal)]
        [DefaultValue(0.0d)]
        public double RotationAngle
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the number of columns.
        /// </summary>
        /// <value>The column count.</value>
        [DxfMember(DxfGroupCode.NumberOfColumns)]
        [DefaultValue((short)1)]
        public short ColumnCount
        {
            get; set;
        }
        
        /// <summary>
        /// Gets or sets the number of rows.
        /// </summary>
        /// <value>The row count.</value>
        [DxfMember(DxfGroupCode.NumberOfRows)]
        [DefaultValue((short)1)]
        public short RowCount
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the column spacing.
        /// </summary>
        /// <value>The column spacing.</value>
        [DxfMember(DxfGroupCode.ColumnSpacing)]
        [DefaultValue(0.0d)]
        public double ColumnSpacing
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the row spacing.
        /// </summary>
        /// <value>The row spacing.</value>
        [DxfMember(DxfGroupCode.RowSpacing)]
        [DefaultValue(0.0d)]
        public double RowSpacing
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the direction of the block.
        /// </summary>
        /// <value>The block direction.</value>
        [DxfMember(DxfGroupCode.ExtrusionDirectionX, DxfGroupCode.ExtrusionDirectionY, DxfGroupCode.ExtrusionDirectionZ)]
        [DefaultValue(typeof(Vector3D), "0, 0, 1")]
        public Vector3D Direction
        {
            get; set;
        }

        #region ICollection<Attrib> Members

        public int Count
        {
            get { return _attributes.Count; }
        }

        public bool IsReadOnly
        {
            get { return ((ICollection<Attrib>)_attributes).IsReadOnly; }
        }

        /// <summary>
        /// Accepts only Attrib entities. Returns false and leaves the list unchanged for any other
        /// entity.
        /// </summary>
        public bool Add(Entity entity)
        {
            var att = entity as Attrib;
            if (att != null)
            {
                Add(att);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null is not rejected here; List accepts it.
        /// </summary>
        public void Add(Attrib item)
        {
            _attributes.Add(item);
        }

        public void Clear()
        {
            _attributes.Clear();
        }

        public bool Contains(Attrib item)
        {
            return _attributes.Contains(item);
        }

        public void CopyTo(Attrib[] array, int arrayIndex)
        {
            _attributes.CopyTo(array, arrayIndex);
        }

        public bool Remove(Attrib item)
        {
            return _attributes.Remove(item);
        }
        #endregion

        #region IEnumerable<Attrib> Members
        public System.Collections.Generic.IEnumerator<Attrib> GetEnumerator()
        {
            return _attributes.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Gets or sets the sequence end.
        /// </summary>
        /// <value>The sequence end.</value>
        public Entity SequenceEnd
        {
            get;
            set;
        }
    }
}
