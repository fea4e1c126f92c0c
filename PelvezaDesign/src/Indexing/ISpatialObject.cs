/*
 * Declares an object that has a bounding rectangle and raises an event when it changes.
 */
using System;

namespace Vrf.Design.Indexing
{
    public interface ISpatialObject
    {
        Rectangle BoundingBox { get; }

        event EventHandler<EventArgs> BoundingBoxChanged;
    }
}
