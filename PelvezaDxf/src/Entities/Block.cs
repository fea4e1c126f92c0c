/*
 * Models a block definition that owns a list of contained entities. The list is exposed through
 * ICollection<Entity> and ICompositeEntity, so either interface can fill it. The DxfMember
 * attributes tie each property to its group codes, e.g. BasePoint to 10, 20 and 30. Nested Block
 * and BlockEnd items are refused on add. SequenceEnd holds a separate entity that has no
 * group-code mapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Vrf.Dxf.Entities
{
    [DxfItem("BLOCK")]
    [SubclassMarker("AcDbBlockBegin")]
    public sealed class Block : Entity, IDxfNamedItem, ICompositeEntity, ICollection<Entity>
    {
        readonly List<Entity> _entities = new List<Entity>();

        [DxfMember(2)]
        public string Name { get; set; }

        [DxfMember(70)]
        public BlockTypes Type { get; set; }

        [DxfMember(10, 20, 30)]
        public Point3D BasePoint { get; set; }

        [DxfMember(3)]
        public string AdditionalName { get; set; }

        [DxfMember(1)]
        public string XrefPathName { get; set; }

        [System.ComponentModel.DefaultValue(null)]
        [DxfMember(4)]
        public string Description { get; set; }

        bool ICompositeEntity.Add(Entity item)
        {
            Add(item);
            // Always reports success; a rejected entity throws from Add instead of returning
            // false.
            return true;
        }

        public Entity SequenceEnd { get; set; }

        #region ICollection<Entity> Members
        public int Count { get { return _entities.Count; } }

        public bool IsReadOnly { get { return ((ICollection<Entity>)_entities).IsReadOnly; } }

        public void Add(Entity item)
        {
            // Blocks cannot be nested, and a BlockEnd is not content, so either one is rejected
            // with ArgumentException.
            if (item is Block || item is BlockEnd)
            {
                throw new ArgumentException("Invalid entity.", "item");
            }
            _entities.Add(item);
        }

        public void Clear()
        {
            _entities.Clear();
        }

        public bool Contains(Entity item)
        {
            return _entities.Contains(item);
        }

        public void CopyTo(Entity[] array, int arrayIndex)
        {
            _entities.CopyTo(array, arrayIndex);
        }

        public bool Remove(Entity item)
        {
            return _entities.Remove(item);
        }
        #endregion

        #region IEnumerable<Entity> Members
        public IEnumerator<Entity> GetEnumerator()
        {
            return _entities.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }

    [DxfItem("ENDBLK")]
    [SubclassMarker("AcDbBlockEnd")]
    public sealed class BlockEnd : Entity
    {
    }
}
