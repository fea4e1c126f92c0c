/*
 * Routes all calls to an exchangeable ISpatialIndexMethod and re-raises its BoundingBoxChanged
 * with this index as sender. Swapping the method copies every stored object into the new one
 * before the old one is disposed, so the contents carry over.
 */
using System;
using System.Collections.Generic;

namespace Vrf.Design.Indexing
{
	public sealed class SpatialIndex
	{
		private ISpatialIndexMethod _indexMethod;

		public SpatialIndex(ISpatialIndexMethod indexMethod)
		{
			SetIndexMethod(indexMethod);
		}
		public Rectangle? BoundingBox
		{
			get { return IndexMethod.BoundingBox; }
		}

		public void Insert(ISpatialObject obj)
		{
			IndexMethod.Insert(obj);
		}
		public void Remove(ISpatialObject obj)
		{
			IndexMethod.Remove(obj);
		}
		public void Clear()
		{
			IndexMethod.Clear();
		}

		public IEnumerable<ISpatialObject> Search(Point2D queryPoint)
		{
			// A point query is a zero-size rectangle searched with enclosed left false.
			var queryBox = new Rectangle(queryPoint, Size2D.Empty);
			return Search(queryBox);
		}
		public IEnumerable<ISpatialObject> Search(Rectangle queryBox, bool enclosed = false)
		{
			return IndexMethod.Search(queryBox, enclosed);
		}

		public void SetIndexMethod(ISpatialIndexMethod indexMethod)
		{
			if (indexMethod == null) throw new ArgumentNullException("indexMethod");

			EventHandler<ValueChangedEventArgs<Rectangle?>> handler = IndexMethodBoundingBoxChanged;

			if (_indexMethod != null)
			{
				// Removing works with a new delegate because delegates built from the same method
				// and target compare equal.
				_indexMethod.BoundingBoxChanged -= handler;
				// The new method is not subscribed yet, so bounding-box changes caused by these
				// inserts are not re-raised.
				foreach (var obj in _indexMethod)
					indexMethod.Insert(obj);

				_indexMethod.Dispose();
			}

			indexMethod.BoundingBoxChanged += handler;

			_indexMethod = indexMethod;
		}

		private void IndexMethodBoundingBoxChanged(object sender, ValueChangedEventArgs<Rectangle?> args)
		{
			OnBoundingBoxChanged(args);
		}

		public event EventHandler<ValueChangedEventArgs<Rectangle?>> BoundingBoxChanged;
		private void OnBoundingBoxChanged(ValueChangedEventArgs<Rectangle?> e)
		{
			// Copying to a local keeps a concurrent unsubscribe from nulling the delegate between
			// the check and the call.
			var handler = BoundingBoxChanged;
			if (handler != null) handler(this, e);
		}

		private ISpatialIndexMethod IndexMethod
		{
			get { return _indexMethod; }
		}
	}
}
