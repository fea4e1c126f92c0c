using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Vrf.Dxf.Entities {
    /// <summary>
    /// INSERT record. Its attributes are kept as a collection, and SequenceEnd holds the record
    /// that closes them.
    /// </summary>
    [DxfItem("INSERT"), SubclassMarker("AcDbBlockReference")]
    public sealed class Insert : Entity, ICompositeEntity, ICollection<Attrib>, I2DEntity {
        /// <summary>
        /// Backing list for the attributes, in the order they were added; the order is kept for
        /// writing back.
        /// </summary>
        readonly List<Attrib> _attributes = new List<Attrib>();

        /// <summary>
        /// The scales default to 1 and the extrusion to the Z axis, matching the DefaultValues, so
        /// a plain insert writes none of them.
        /// </summary>
        public Insert() {
            ScaleX = ScaleY = ScaleZ = 1;
            Direction = new Vector3D(0, 0, 1);
        }

        /// <summary>
        /// If attributes are expected to follow the insert, the value of this flag is 1; otherwise it is 0. If the value of the flag is 1, 
        /// the ENDSEQ (sequence end) entity is expected.
        /// </summary>
        [DxfMember(66), DefaultValue((short)0)]
        public short AttributesFollow { get; set; }

        /// <summary>
        /// Block name; an anonymous block begins with a *
        /// </summary>
        [DxfMember(2)]
        public string BlockName { get; set; }
        /// <summary>
        /// Insertion point
        /// </summary>
        [DxfMember(10, 20, 30)]
        public Point3D InsertionPoint { get; set; }

        /// <summary>
        /// X scale factor (optional; default = 1)
        /// </summary>
        [DxfMember(41), DefaultValue(1d)]
        public double ScaleX { get; set; }

        /// <summary>
        /// Y scale factor (optional; default = 1)
        /// </summary>
        [DxfMember(42), DefaultValue(1d)]
        public double ScaleY { get; set; }
        /// <summary>
        /// Z scale factor (optional; default = 1)
        /// </summary>
        [DxfMember(43), DefaultValue(1d)]
        public double ScaleZ { get; set; }

        /// <summary>
        /// Rotation angle (optional; default = 0) in degrees
        /// </summary>
        [DxfMember(50), DefaultValue(0d)]
        public double RotationAngle { get; set; }

        /// <summary>
        /// Extrusion direction (optional; default = 0, 0, 1)
        /// </summary>
        [DxfMember(210, 220, 230), DefaultValue(typeof(Vector3D), "0, 0, 1")]
        public Vector3D Direction { get; set; }

        #region ICollection
        /// <summary>
        /// Counts only the attached attributes, not the insert itself.
        /// </summary>
        public int Count {
            get { return _attributes.Count; }
        }

        /// <summary>
        /// Passes through the list's own answer, which is false for a List.
        /// </summary>
        public bool IsReadOnly {
            get { return ((ICollection<Attrib>)_attributes).IsReadOnly; }
        }

        /// <summary>
        /// Entry point for composite entities: only Attrib children are taken. Any other entity
        /// returns false and is not stored.
        /// </summary>
        public bool Add(Entity entity) {
            if (entity is Attrib) {
                Add((Attrib)entity);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Duplicates and null are accepted as List.Add accepts them.
        /// </summary>
        public void Add(Attrib item) {
            _attributes.Add(item);
        }

        public void Clear() {
            _attributes.Clear();
        }

        public bool Contains(Attrib item) {
            return _attributes.Contains(item);
        }

        public void CopyTo(Attrib[] array, int arrayIndex) {
            _attributes.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Removes the first equal match only.
        /// </summary>
        public bool Remove(Attrib item) {
            return _attributes.Remove(item);
        }

        public IEnumerator<Attrib> GetEnumerator() {
            return _attributes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// The record that ends the attribute sequence. It is kept apart from the attribute list.
        /// </summary>
        public Entity SequenceEnd { get; set; }
    }
}
