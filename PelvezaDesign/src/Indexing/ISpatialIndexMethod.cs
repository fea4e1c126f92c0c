/*
 * Declares a spatial index of ISpatialObject items with insert, remove, clear and rectangle
 * search, and an event that reports changes to its nullable overall bounding box.
 */
using System;
using System.Collections.Generic;

namespace Vrf.Design.Indexing
{
    public interface ISpatialIndexMethod : IEnumerable<ISpatialObject>, IDisposable
    {
        Rectangle? BoundingBox { get; }

        event EventHandler<ValueChangedEventArgs<Rectangle?>> BoundingBoxChanged;

        void Insert(ISpatialObject obj);

        void Remove(ISpatialObject obj);

        void Clear();

        IEnumerable<ISpatialObject> Search(Rectangle queryBox, bool enclosed);
    }
}
