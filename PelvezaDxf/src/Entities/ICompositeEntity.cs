using System.Collections;

namespace Vrf.Dxf.Entities
{
    /// <summary>
    /// An entity followed in the file by its child entities (vertices, attributes) and a closing
    /// SEQEND or ENDBLK.
    /// </summary>
    public interface ICompositeEntity : IEnumerable
    {
        /// <summary>
        /// Adds a child; returns false when the entity is not a child of this kind.
        /// </summary>
        bool Add(Entity entity);

        Entity SequenceEnd { get; set; }
    }
}
