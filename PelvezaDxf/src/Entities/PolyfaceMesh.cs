using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Vrf.Dxf.Entities
{    
    /// <summary>
    /// Polyline registered as a polyface mesh. The Entity list holds both vertex and face record
    /// entities in insertion order.
    /// </summary>
    [SubclassMarker(SubclassMarkerName.PolyfaceMesh)]
    [DxfItem(DxfEntityType.Polyline)]
    public sealed class PolyfaceMesh : Entity, I2DEntity, ICompositeEntity, ICollection<Entity>
    {
        private readonly List<Entity> _vertices = new List<Entity>();

        public PolyfaceMesh()
        {
            // Matches the "0, 0, 1" default of Direction.
            Direction = new Vector3D(0, 0, 1);
        }

        /// <summary>
        /// Gets or sets the elevation.
        /// </summary>
        /// <value>The elevation.</value>
        [DxfMember(DxfGroupCode.X1Real, DxfGroupCode.Y1Real, DxfGroupCode.Z1Real)]
        public Point3D Elevation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the entity thickness (only for 2d).
        /// </summary>
        /// <value>The thickness.</value>
        [DxfMember(DxfGroupCode.Thickness)]
        [DefaultValue(0.0d)]
        public double Thickness
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the polyline flags system value.
        /// </summary>
        /// <value>The type.</value>
        [DxfMember(DxfGroupCode.PolylineFlag)]
        [DefaultValue(PolylineType.None)]
        public PolylineType Type
        {
            get; set;
        }

        /// <summary>
        /// Obsolete. Default start width is always zero even when this value
        /// is set to another value.
        /// </summary>
        /// <value>The start width.</value>
        [DxfMember(40)]
        [DefaultValue(0.0d)]
        public double StartWidth
        {
            get; set;
        }

        /// <summary>
        /// Obsolete. Default end width is always zero even when this value is set to another value.
        /// </summary>
        /// <value>The end width.</value>
        [DxfMember(41)]
        [DefaultValue(0.0d)]
        public double EndWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the polygon mesh M vertex count.
        /// </summary>
        /// <value>The M vertex count.</value>
        [DxfMember(71)]
        [DefaultValue((short)0)]
        public short MVertexCount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the polygon mesh N vertex count.
        /// </summary>
        /// <value>The N vertex count.</value>
        [DxfMember(72)]
        [DefaultValue((short)0)]
        public short NVertexCount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the smooth surface M density.
        /// </summary>
        /// <value>The M density.</value>
        [DxfMember(73)]
        [DefaultValue((short)0)]
        public short SmoothSurfaceMDensity
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the smooth surface N density.
        /// </summary>
        /// <value>The N density.</value>
        [DxfMember(74)]
        [DefaultValue((short)0)]
        public short SmoothSurfaceNDensity
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the smooth type.
        /// </summary>
        /// <value>The type of the surface.</value>
        [DxfMember(75)]
        [DefaultValue(SmoothSurfaceType.NotFitted)]
        public SmoothSurfaceType SmoothSurfaceType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the polyline direction.
        /// </summary>
        /// <value>The direction.</value>
        [DxfMember(DxfGroupCode.ExtrusionDirectionX, DxfGroupCode.ExtrusionDirectionY, DxfGroupCode.ExtrusionDirectionZ)]
        [DefaultValue(typeof(Vector3D), "0, 0, 1")]
        public Vector3D Direction
        {
            get; set;
        }

        #region ICollection<EntityBase> Members
        public int Count
        {
            get { return _vertices.Count; }
        }

        public bool IsReadOnly
        {
            get { return ((ICollection<Entity>) _vertices).IsReadOnly; }
        }

        /// <summary>
        /// Explicit interface method that accepts only VertexFaceMesh or VertexFaceRecord. Any
        /// other entity returns false and is not added.
        /// </summary>
        bool ICompositeEntity.Add(Entity entity)
        {
            if (entity is VertexFaceMesh || entity is VertexFaceRecord)
            {
                Add(entity);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The public Add accepts any Entity without type checks, unlike the interface method
        /// above.
        /// </summary>
        public void Add(Entity vertex)
        {
            _vertices.Add(vertex);
        }

        public void Clear()
        {
            _vertices.Clear();
        }

        public bool Contains(Entity item)
        {
            return _vertices.Contains(item);
        }

        public void CopyTo(Entity[] array, int arrayIndex)
        {
            _vertices.CopyTo(array, arrayIndex);
        }

        public bool Remove(Entity item)
        {
            return _vertices.Remove(item);
        }
        #endregion

        #region IEnumerable<EntityBase> Members

        public IEnumerator<Entity> GetEnumerator()
        {
            return _vertices.GetEnumerator();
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
