/*
 * Path of a communication line as an ordered list of points, where the first and last points are
 * the line's two ends. Add and insert methods accept only points with no owner and make this line
 * their owner; remove methods clear the owner, and each change ends with OnPointsChanged. Removing
 * the line or one of its points is recorded as actions inside one transaction, between suspending
 * and resuming calculations, so the whole change is undone as a unit. FilterPoints rebuilds the
 * path without redundant bends and records that rebuild as deletions and insertions too.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Vrf.Actions;
using Vrf.Core;
using Vrf.Presentation.Actions.Principle;

namespace Vrf.Presentation.ViewModels.Principle
{
	public abstract class CommunicationViewModel : CommunicationViewModelBase
	{
		private readonly ObservableCollection<CommunicationPointViewModel> _points;
		private readonly ReadOnlyObservableCollection<CommunicationPointViewModel> _readOnlyPoints;

		protected CommunicationViewModel(VrfCommunicationModel model) : base(model)
		{
			_points = new ObservableCollection<CommunicationPointViewModel>();
			_readOnlyPoints = new ReadOnlyObservableCollection<CommunicationPointViewModel>(_points);
		}

		internal new SystemViewModel System
		{
			get { return (SystemViewModel)base.System; }
		}

		public ReadOnlyObservableCollection<CommunicationPointViewModel> Points
		{
			get
			{
				return _readOnlyPoints;
			}
		}

		/// <summary>
		/// Points[0] throws when the line has no points; EndPoint has the same requirement.
		/// </summary>
		public CommunicationPointViewModel StartPoint
		{
			get { return Points[0]; }
		}

		public CommunicationPointViewModel EndPoint
		{
			get { return Points[Points.Count - 1]; }
		}

		public CommunicationPointViewModel SecondFromBegin
		{
			get { return _points.Count > 1 ? Points[1] : null; }
		}

		public CommunicationPointViewModel SecondFromEnd
		{
			get { return _points.Count > 1 ? Points[Points.Count - 2] : null; }
		}

		public virtual Color Color
		{
			get { return Color.Black; }
		}

		/// <summary>
		/// A line of exactly two points whose ends coincide has zero length and is invalid; every
		/// other shape, including more points at one spot, passes.
		/// </summary>
		public override bool IsValid()
		{
			if (Points.Count == 2 && MathUtils.Equals((PointF)StartPoint.Location, EndPoint.Location))
				return false;
			
			return true;
		}

		/// <summary>
		/// The owner check runs before the list is changed, so a rejected point leaves the line as
		/// it was.
		/// </summary>
		public void AddPointFirst(CommunicationPointViewModel communicationPoint)
		{
			if (communicationPoint.Owner != null)
				throw new ArgumentException("Owner must be null", "communicationPoint");
			
			_points.Insert(0, communicationPoint);
			communicationPoint.Owner = this;
			OnPointsChanged();
		}

		public void AddPointLast(CommunicationPointViewModel communicationPoint)
		{
			if (communicationPoint.Owner != null)
				throw new ArgumentException("Owner must be null", "communicationPoint");

			_points.Add(communicationPoint);
			communicationPoint.Owner = this;
			OnPointsChanged();
		}

		public void AddPointsRange(IEnumerable<CommunicationPointViewModel> points)
		{
			foreach (CommunicationPointViewModel communicationPoint in points)
			{
				AddPointLast(communicationPoint);
			}
		}

		/// <summary>
		/// beforePoint must be in the list: if it is absent, IndexOf gives -1 and Insert throws
		/// after the owner check has passed.
		/// </summary>
		public void InsertPointBefore(CommunicationPointViewModel communicationPoint, CommunicationPointViewModel beforePoint)
		{
			if (communicationPoint.Owner != null)
				throw new ArgumentException("Owner must be null", "communicationPoint");
			
			int index = _points.IndexOf(beforePoint);
			_points.Insert(index, communicationPoint);
			communicationPoint.Owner = this;
			OnPointsChanged();
		}

		public void InsertPointAfter(CommunicationPointViewModel communicationPoint, CommunicationPointViewModel afterPoint)
		{
			if (communicationPoint.Owner != null)
				throw new ArgumentException("Owner must be null", "communicationPoint");

			// When afterPoint is last, the new point is appended; if afterPoint is absent, index
			// is -1 and the point is inserted at the front.
			int index = _points.IndexOf(afterPoint);
			if (index == _points.Count - 1)
			{
				_points.Add(communicationPoint);
			}
			else
			{
				_points.Insert(index + 1, communicationPoint);
			}

			communicationPoint.Owner = this;
			OnPointsChanged();
		}

		public void RemoveFirstPoint()
		{
			_points[0].Owner = null;
			_points.RemoveAt(0);
			OnPointsChanged();
		}

		public void RemoveLastPoint()
		{
			_points[_points.Count - 1].Owner = null;
			_points.RemoveAt(_points.Count - 1);
			OnPointsChanged();
		}

		/// <summary>
		/// The owner is cleared even when the point is not in this line.
		/// </summary>
		public void RemovePoint(CommunicationPointViewModel communicationPoint)
		{
			communicationPoint.Owner = null;
			_points.Remove(communicationPoint);

			OnPointsChanged();
		}

		public override void Remove()
		{
			using (ActionManager.Transaction transaction = System.ActionManager.CreateTransaction())
			{
				System.RecordSuspendCalculationsAction();

				// Both end items are read before the removal is recorded, so they can be validated
				// afterwards; an item at both ends is validated once.
				ItemViewModel item1 = EndPoint1.Item;
				ItemViewModel item2 = EndPoint2.Item;
				System.ActionManager.RecordAction(new RemoveCommunicationViewModelAction(System, this));

				if (item1 != null) item1.Validate();
				if (item2 != null && item1 != item2) item2.Validate();

				System.RecordResumeCalculationsAction();

				transaction.Commit();
			}
		}

		public override void DeleteCommmunicationPoint(CommunicationPointViewModelBase communicationPointView)
		{
			CommunicationPointViewModel communicationPoint = (CommunicationPointViewModel)communicationPointView;
			using (ActionManager.Transaction transaction = System.ActionManager.CreateTransaction())
			{
				System.RecordSuspendCalculationsAction();
					
				// A valve or break point is replaced by a plain point at the same spot, so the
				// line keeps its bend there when the special point is deleted.
				if (communicationPoint.Type != PointType.Simple)
				{
					CommunicationPointViewModel newCommunicationPoint = new CommunicationPointViewModel(communicationPoint.Location);
					System.ActionManager.RecordAction(new InsertPointAction(this, newCommunicationPoint, communicationPoint));
				}

				System.ActionManager.RecordAction(new DeletePointAction(this, communicationPoint));

				// Validation and filtering run inside the same transaction, so an undo also
				// restores the points that filtering removed.
				Validate();
				FilterPoints();

				System.RecordResumeCalculationsAction();

				transaction.Commit();
			}
		}

		/// <summary>
		/// The filtered path is built first, then every old point is deleted and every kept point
		/// is reinserted in order, each as an undoable action.
		/// </summary>
		public void FilterPoints()
		{
			List<CommunicationPointViewModel> newPoints = new List<CommunicationPointViewModel>();

			foreach (CommunicationPointViewModel communicationPoint in Points)
			{
				AddPathPoint(newPoints, communicationPoint);
			}

			// A copy is taken because the recorded deletions change Points while it is iterated.
			List<CommunicationPointViewModel> oldPoints = new List<CommunicationPointViewModel>(Points);
			foreach (CommunicationPointViewModel communicationPoint in oldPoints)
			{
				System.ActionManager.RecordAction(new DeletePointAction(this, communicationPoint));
			}

			foreach (CommunicationPointViewModel newPoint in newPoints)
			{
				System.ActionManager.RecordAction(new InsertPointAction(this, newPoint, null));
			}
		}

		/// <summary>
		/// Yields each pair of neighbouring points, so n points give n - 1 segments and fewer than
		/// two give none.
		/// </summary>
		public virtual IEnumerable<Pair<CommunicationPointViewModel>> EnumerateSegments()
		{
			for (int i = 0; i + 1 < Points.Count; i++)
			{
				yield return new Pair<CommunicationPointViewModel>(Points[i], Points[i + 1]);
			}
		}

		/// <summary>
		/// Points are yielded starting from the given end: in stored order for EndPoint1, reversed
		/// for EndPoint2, and none for any other endpoint.
		/// </summary>
		public IEnumerable<CommunicationPointViewModel> EnumeratePointsFromConnection(IEndPoint<CommunicationViewModel, ItemViewModel> endpoint)
		{
			if (EndPoint1 == endpoint)
			{
				foreach (CommunicationPointViewModel communicationPoint in _points)
				{
					yield return communicationPoint;
				}
			}
			else if (EndPoint2 == endpoint)
			{
				for (int i = _points.Count - 1; i >= 0; i--)
				{
					yield return _points[i];
				}
			}
		}

		public int IndexOfCommunicationPointBeforePoint(Point pointToFind)
		{
			return IndexOfCommunicationPointBeforePoint(_points, pointToFind);
		}

		/// <summary>
		/// Returns the index of the second point of the segment nearest to pointToFind, which is
		/// where a point on that segment would be inserted. Only segments for which
		/// GetProjectionOnSegment succeeds count, and ties keep the earlier segment. For
		/// (0,0),(10,0),(10,10) and (3,1): the first segment gives distance 1, the second gives 7,
		/// so the result is 1. It is -1 for fewer than two points or when no projection succeeds.
		/// </summary>
		public int IndexOfCommunicationPointBeforePoint(IList<CommunicationPointViewModel> points, Point pointToFind)
		{
			int startIndex = 0, endIndex = 1, index = -1;
			double resultDistance = double.MaxValue;
			while (endIndex < points.Count && startIndex < points.Count)
			{
				Point startPointToSegment = points[startIndex].Location;
				Point endPointToSegment = points[endIndex].Location;

				Point nearestPointInSegment;
				if (MathUtils.GetProjectionOnSegment(pointToFind, new Pair<Point>(startPointToSegment, endPointToSegment), out nearestPointInSegment))
				{
					double newDistance = pointToFind.Distance(nearestPointInSegment);
					if (newDistance < resultDistance)
					{
						resultDistance = newDistance;
						index = endIndex;
					}
				}

				startIndex++;
				endIndex++;
			}

			return index;
		}

		/// <summary>
		/// Same order as EnumeratePointsFromConnection, but yields ownerless copies holding only
		/// type and location.
		/// </summary>
		internal IEnumerable<CommunicationPointViewModel> CloneCommunicationsFromConnection(IEndPoint<CommunicationViewModel, ItemViewModel> endpoint)
		{
			if (EndPoint1 == endpoint)
			{
				foreach (CommunicationPointViewModel communicationPoint in _points)
				{
					yield return communicationPoint.Clone();
				}
			}
			else if (EndPoint2 == endpoint)
			{
				for (int i = _points.Count - 1; i >= 0; i--)
				{
					yield return _points[i].Clone();
				}
			}
		}

		protected override CommunicationPointViewModelBase GetEndPoint1()
		{
			return StartPoint;
		}

		protected override CommunicationPointViewModelBase GetEndPoint2()
		{
			return EndPoint;
		}

		/// <summary>
		/// Hook called after every add, insert or remove, once the point's owner has been set or
		/// cleared.
		/// </summary>
		protected virtual void OnPointsChanged()
		{

		}

		/// <summary>
		/// Before appending, the last point of the path is dropped when it is a plain point lying
		/// on a straight horizontal or vertical run with its neighbours. Example: (0,0),(5,0)
		/// followed by (10,0) share Y = 0, so (5,0) is removed; adding (10,5) next keeps (10,0),
		/// since neither X nor Y lines up across all three. Valves and breaks are never dropped.
		/// </summary>
		private void AddPathPoint(IList<CommunicationPointViewModel> path, CommunicationPointViewModel communicationPoint)
		{
			if (path.Count >= 2 && path[path.Count - 1].Type == PointType.Simple)
			{
				Point2D prevPoint2 = path[path.Count - 2].Location;
				Point2D prevPoint1 = path[path.Count - 1].Location;

				bool sameHorizontal = (MathUtils.Equals(prevPoint2.Y, prevPoint1.Y)) && (MathUtils.Equals(prevPoint1.Y, communicationPoint.Location.Y));
				bool sameVertical = (MathUtils.Equals(prevPoint2.X, prevPoint1.X)) && (MathUtils.Equals(prevPoint1.X, communicationPoint.Location.X));

				if (sameHorizontal || sameVertical)
				{
					path.RemoveAt(path.Count - 1);
				}
			}

			path.Add(communicationPoint);
		}

		public bool IsStartPointConnected
		{
			get { return Model.IsStartPointConnected; }
		}

		public bool IsEndPointConnected
		{
			get { return Model.IsEndPointConnected; }
		}

		public new IEndPoint<CommunicationViewModel, ItemViewModel> EndPoint1
		{
			get { return (IEndPoint<CommunicationViewModel, ItemViewModel>)base.EndPoint1; }
		}

		public new IEndPoint<CommunicationViewModel, ItemViewModel> EndPoint2
		{
			get { return (IEndPoint<CommunicationViewModel, ItemViewModel>)base.EndPoint2; }
		}
	}
}
