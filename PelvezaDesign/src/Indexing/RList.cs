namespace Vrf.Design.Indexing
{
   using System;
   using System.Collections.Generic;
   using System.Linq;

   /// <summary>
   /// Represents a simple list for storage and search of spatial objects.
   /// </summary>
   public sealed class RList : ISpatialIndexMethod, IEnumerable<ISpatialObject>, IDisposable
   {
      /// <summary>
      /// Gets the bounding box of all spatial objects stored in this collection.
      /// </summary>
      public Rectangle? BoundingBox {
         get
         {
            this.CheckDisposed();
            return this._bounds;
         }
         private set {
            this.CheckDisposed();

            // The event is raised only when the value actually changes, including to or from null.
            if (this._bounds != value) {
               Rectangle? oldValue = this._bounds;
               this._bounds = value;
               this.OnBoundsChanged(new ValueChangedEventArgs<Rectangle?>("BoundingBox", oldValue, this._bounds));
            }
         }
      }

      public event EventHandler<ValueChangedEventArgs<Rectangle?>> BoundingBoxChanged;

      /// <summary>
      /// Inserts the specified spatial object into this index.
      /// </summary>
      /// <param name="obj">The object to be inserted. May not be <c>null</c>.</param>
      public void Insert(ISpatialObject obj) {
         this.CheckDisposed();
         if (obj == null) {
            throw new ArgumentNullException("obj");
         }

         Rectangle bbox = obj.BoundingBox;
         // Add throws on a duplicate key before the handler is attached, so inserting the same
         // object twice leaves the list unchanged.
         this.SpatialObjects.Add(obj, bbox);
         obj.BoundingBoxChanged += this.HandleBoundingBoxChanged;
         // Growing the union by one box avoids a full recomputation on insert.
         this.BoundingBox = this._bounds.HasValue ? Rectangle.Union(this._bounds.Value, bbox) : bbox;
      }

      /// <summary>
      /// Removes the specified spatial object from this index.
      /// </summary>
      /// <param name="obj">The object to be removed. May not be <c>null</c>.</param>
      /// <remarks><para>Does nothing if the specified object is not stored in
      /// the index.</para></remarks>
      public void Remove(ISpatialObject obj) {
         this.CheckDisposed();
         if (obj == null) {
            throw new ArgumentNullException("obj");
         }

         if (this.SpatialObjects.Remove(obj)) {
            obj.BoundingBoxChanged -= this.HandleBoundingBoxChanged;
            // A union cannot be shrunk, so removal recomputes the bounds. With boxes (0,0,10,10)
            // and (20,20,5,5) the union is (0,0,25,25), and removing the second gives back only
            // (0,0,10,10).
            this.ResetBounds();
         }
      }

      /// <summary>
      /// Clears all spatial objects from the list.
      /// </summary>
      public void Clear() {
         this.CheckDisposed();

         foreach (ISpatialObject region in this.SpatialObjects.Keys)
            region.BoundingBoxChanged -= this.HandleBoundingBoxChanged;
         this.SpatialObjects.Clear();
         this.BoundingBox = null;
      }

      /// <summary>
      /// Searches the list for spatial objects.
      /// </summary>
      /// <param name="queryBox">The box to test for insertion and intersection.</param>
      /// <param name="enclosed">If set to <c>true</c>, specifies that the objects must be completely contained inside the query box to match.
      /// Otherwise, a partial intersection between the query box and object will match.</param>
      /// <returns>An enumeration of spatial objects that match the query.</returns>
      public IEnumerable<ISpatialObject> Search(Rectangle queryBox, bool enclosed) {
         this.CheckDisposed();

         // IntersectsWith uses strict comparisons, so boxes that only touch at an edge do not
         // match.
         Func<Rectangle, bool> predicate = enclosed ? new Func<Rectangle, bool>(queryBox.Contains) : new Func<Rectangle, bool>(queryBox.IntersectsWith);

         // The query is lazy. It reads the stored boxes when enumerated, and changing the list
         // during enumeration throws.
         return this.SpatialObjects.Where(node => {
            return predicate(node.Value);
         }).Select(node => {
            return node.Key;
         });
      }

      /// <summary>
      /// Returns an <see cref="IEnumerator{T}" /> that can be used to enumerate the spatial objects stored in this index.
      /// </summary>
      /// <returns>An <see cref="IEnumerator{T}" /> that stores the list of regions contained in the list.</returns>
      public IEnumerator<ISpatialObject> GetEnumerator() {
         this.CheckDisposed();

         return this.SpatialObjects.Keys.GetEnumerator();
      }

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();

      /// <summary>
      /// Releases all resources used by the list.
      /// </summary>
      public void Dispose() { this.Dispose(true); }
      void OnBoundsChanged(ValueChangedEventArgs<Rectangle?> e) { if (this.BoundingBoxChanged != null) this.BoundingBoxChanged(this, e); }

      Dictionary<ISpatialObject, Rectangle> SpatialObjects {
         get { return this._spatialObjects; }
      }

      /// <summary>
      /// Resets the <see cref="BoundingBox"/> of the list.
      /// </summary>
      private void ResetBounds() {
         // Aggregate without a seed throws on an empty sequence, so an empty list yields null
         // instead.
         this.BoundingBox = this.SpatialObjects.Count == 0 ? default(Rectangle?) : this.SpatialObjects.Values.Aggregate(Rectangle.Union);
      }

      void HandleBoundingBoxChanged(object sender, EventArgs eventArgs) {
         ISpatialObject region = (ISpatialObject)sender;
         this._spatialObjects[region] = region.BoundingBox;
         this.ResetBounds();
      }
      void CheckDisposed() { if (this._isDisposed) throw new ObjectDisposedException("RList"); }
      void Dispose(bool disposing) {
         if (this._isDisposed) return;

         this._isDisposed = true;
         // From the finalizer the stored objects may already be finalized, so they are left alone.
         if (disposing) {
            foreach (ISpatialObject region in this.SpatialObjects.Keys)
               region.BoundingBoxChanged -= this.HandleBoundingBoxChanged;
            this.SpatialObjects.Clear();
            // Sets the field directly, because the setter would throw now that the list is marked
            // disposed, and no event is raised.
            this._bounds = default(Rectangle?);
         }
      }

      /// <summary>
      /// Finalizes an instance of the <see cref="RList"/> class.
      /// </summary>
      ~RList() { this.Dispose(false); }

      readonly Dictionary<ISpatialObject, Rectangle> _spatialObjects = new Dictionary<ISpatialObject, Rectangle>();
      Rectangle? _bounds;
      bool _isDisposed;
   }
}
