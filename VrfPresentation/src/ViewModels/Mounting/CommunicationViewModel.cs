/*
 * Holds the ordered route of a pipe-like link as a list of points. A break point in that list
 * stands for two sub-points, FirstPoint and SecondPoint. All changes to the list go through the
 * add, insert and remove methods, which set the point's Owner, attach or detach its change
 * handlers and recompute Length and Elevation. Point moves, length or elevation changes and scale
 * changes on the SystemPart also recompute Length, and Length also fills PipeSegmentLengths.
 * Removal and point deletion are recorded as undoable actions inside one transaction, with
 * calculations suspended until the actions are recorded. Helpers find the segment nearest a world
 * point and list the points in order from either connected end.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

using Vrf.Core;
using Vrf.Presentation.Actions.Mounting;
using SystemPart = Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart;

#endregion //Using Directives


namespace Vrf.Presentation.ViewModels.Mounting
{
  public abstract class CommunicationViewModel : CommunicationViewModelBase, IMountingViewModel, IMovable
  {
    #region Fields

    /// <summary>
    /// The live list of route points, which may include break points. It is changed only through
    /// the methods below, so that Owner, the change handlers and the totals stay in sync with it.
    /// </summary>
    private readonly ObservableCollection<CommunicationPointViewModel> _points;
    /// <summary>
    /// A read-only view over _points that always reflects the current list. Callers cannot bypass
    /// the add and remove methods through it.
    /// </summary>
    private readonly ReadOnlyObservableCollection<CommunicationPointViewModel> _readonlyPoints;

    #endregion //Fields


    #region Constructors

    protected CommunicationViewModel(VrfCommunicationModel model)
      : base(model)
    {
      _points = new ObservableCollection<CommunicationPointViewModel>();
      _readonlyPoints = new ReadOnlyObservableCollection<CommunicationPointViewModel>(_points);
      // Starts empty and is refilled by CalculateLength only once System, SystemPart and at least
      // two points exist.
      PipeSegmentLengths = new Dictionary<Point2D, double>();
    }

    #endregion //Constructors

   

    #region Properties

    public SystemPart SystemPart
    {
      get
      {
        // This is a direct cast, so it throws InvalidCastException when the container is something
        // other than a SystemPart. It returns null when the container is null.
        return (SystemPart)ViewModelContainer;
      }
    }

    #region Points

    /// <summary>
    /// Gets a <see cref="CommunicationViewModel"/> location points.
    /// </summary>
    public ReadOnlyObservableCollection<CommunicationPointViewModel> Points
    {
      get
      {
        return _readonlyPoints;
      }
    }

    /// <summary>
    /// Gets a start <see cref="CommunicationPointViewModel"/> of <see cref="CommunicationViewModel"/>.
    /// </summary>
    public CommunicationPointViewModel StartPoint
    {
      get
      {
        // When the first entry is a break point, the route begins at that break point's FirstPoint
        // and not at the break point itself. An empty list throws ArgumentOutOfRangeException
        // here.
        var breakPoint = _points[0] as BreakPointViewModel;
        if (breakPoint != null)
          return breakPoint.FirstPoint;
        return _points[0];
      }
    }

    /// <summary>
    /// Gets an end <see cref="CommunicationPointViewModel"/> of <see cref="CommunicationViewModel"/>.
    /// </summary>
    public CommunicationPointViewModel EndPoint
    {
      get
      {
        // This mirrors StartPoint: a break point at the end contributes its SecondPoint, the outer
        // end when the route is read front to back.
        var breakPoint = _points[_points.Count - 1] as BreakPointViewModel;
        if (breakPoint != null)
          return breakPoint.SecondPoint;
        return _points[_points.Count - 1];
      }
    }

    #endregion

    #region Elevation

    /// <summary>
    /// Gets or sets an elevation of <see cref="CommunicationViewModel"/>.
    /// </summary>
    public double Elevation
    {
      get
      {
        // The value is stored on the model. The private setter is used only by the recalculation
        // paths, which set it to the sum from CalculateElevation.
        return Model.Elevation;
      }
      private set
      {
        Model.Elevation = value;
      }
    }

    #endregion //Elevation

    #region PipeSegmentLengths

    /// <summary>
    /// Maps the midpoint of each drawn segment to that segment's scaled length. When two segments
    /// share a midpoint, only the first one is kept.
    /// </summary>
    public Dictionary<Point2D, double> PipeSegmentLengths { get; private set; }

    #endregion //PipeSegmentLengths

    #region Location

    /// <summary>
    /// Gets or sets a location of <see cref="CommunicationViewModel"/>.
    /// </summary>
    public Point2D Location
    {
      get
      {
        // The first entry's own Location, even when it is a break point. It is not StartPoint's
        // location.
        return Points[0].Location;
      }
      set
      {
        // The setter turns an absolute target into an offset and moves the whole route. For
        // example, a first point at (2,3) and a new value of (5,7) give Move(3,4). When
        // MathUtils.Equals finds no change, nothing is moved and no notification is raised.
        Point2D location = Location;
        if (!MathUtils.Equals(location, value))
        {
          var size = new Size2D(value.X - location.X, value.Y - location.Y);
          Move(size);
        }
      }
    }

    /// <summary>
    /// Moves <see cref="CommunicationViewModel"/> on specified offset.
    /// </summary>
    /// <param name="offset">Size of moving.</param>
    public void Move(Size2D offset)
    {
      foreach (CommunicationPointViewModel communicationPoint in Points)
      {
        // A break point is moved by shifting its two sub-points. Its own Location is left
        // unchanged.
        var breakPoint = communicationPoint as BreakPointViewModel;
        if (breakPoint!=null)
        {
          breakPoint.FirstPoint.Location = breakPoint.FirstPoint.Location.Add(offset);
          breakPoint.SecondPoint.Location = breakPoint.SecondPoint.Location.Add(offset);
        }
        else
        {
          communicationPoint.Location = communicationPoint.Location.Add(offset);
        }        
      }
      // Raised once after all points have moved. Each point's own Location change has already
      // triggered a length recalculation through its handler.
      NotifyPropertyChanged("Location");
    }

    #endregion //Move

    #endregion //Properties


    #region Public Methods

    public override bool IsValid()
    {
      // Counts list entries, so one break point alone (two sub-points) is still not valid.
      return Points.Count > 1;
    }

    public override void Remove()
    {
        using (var transaction = System.ActionManager.CreateTransaction())
        {   
          // Suspending calculations first and resuming them after the removal and validations are
          // recorded keeps recalculation from running on a half-removed route.
          System.RecordSuspendCalculationsAction();
          // The items at both ends are read before the removal is recorded. Each is validated
          // afterwards, and an item attached at both ends is validated only once.
          var endPoint1 = EndPoint1.Item;
          var endPoint2 = EndPoint2.Item;
          System.ActionManager.RecordAction(new RemoveCommunicationViewModelAction(System, SystemPart, this));
          if (endPoint1 != null)
          {
            endPoint1.Validate();
          }
          if (endPoint2 != null && endPoint2 != endPoint1)
          {
            endPoint2.Validate();
          }

          System.RecordResumeCalculationsAction();
          System.RecordSaveCurrentActiveSystemAction();
          transaction.Commit();
        }
    }

    #region Points

    /// <summary>
    /// Добавляет первой точку в коллекции point. Добавляте соединения отдельно
    /// </summary>
    /// <param name="communicationPoint">Точка которую добавляем в начало</param>
    public void AddPointFirst(CommunicationPointViewModel communicationPoint)
    {
      // Rejects a point still owned by another route, so one point never sits in two lists or gets
      // handlers attached twice.
      if (communicationPoint.Owner != null)
      {
        throw new ArgumentException("Owner must be null", "communicationPoint");
      }

      // Inserting at index 0 makes this point the new StartPoint. The connections have to be added
      // separately.
      _points.Insert(0, communicationPoint);
      communicationPoint.Owner = this;

      SubscribeToPropertyChanged(communicationPoint);
      OnPointsChanged();
    }

    /// <summary>
    /// Добавляет последнюю точку в коллекции point. Добавляет соединения отдельно.
    /// </summary>
    /// <param name="communicationPoint">Точка которую добавляем в конец</param>
    public void AddPointLast(CommunicationPointViewModel communicationPoint)
    {
      if (communicationPoint.Owner != null)
      {
        throw new ArgumentException("Owner must be null", "communicationPoint");
      }

      _points.Add(communicationPoint);
      communicationPoint.Owner = this;

      SubscribeToPropertyChanged(communicationPoint);
      OnPointsChanged();
    }
    /// <summary>
    /// Вставляет точку перед точкой.
    /// </summary>
    /// <param name="communicationPoint">Точка которую добавляем.</param>
    /// <param name="beforePoint">Точка перед которй добавляем.</param>
    public void InsertPointBefore(CommunicationPointViewModel communicationPoint, CommunicationPointViewModel beforePoint)
    {
      if (communicationPoint.Owner != null)
      {
        throw new ArgumentException("Owner must be null", "communicationPoint");
      }
      // beforePoint must already be in the list. Otherwise IndexOf yields -1 and Insert throws
      // ArgumentOutOfRangeException, after the Owner check but before Owner is set.
      int indexOfBeforePoint = _points.IndexOf(beforePoint);
      _points.Insert(indexOfBeforePoint, communicationPoint);
      communicationPoint.Owner = this;

      SubscribeToPropertyChanged(communicationPoint);
      OnPointsChanged();
    }


    /// <summary>
    /// Remove the first point from collection.
    /// </summary>
    public void RemoveFirstPoint()
    {
      // The handlers are detached and Owner is cleared before removal, so the point can later be
      // added to another route. An empty list throws here.
      UnsubscribeToPropertyChanged(_points[0]);
      _points[0].Owner = null;
      _points.RemoveAt(0);
      OnPointsChanged();
    }

    /// <summary>
    /// Remove the last point from collection.
    /// </summary>
    public void RemoveLastPoint()
    {
      UnsubscribeToPropertyChanged(_points[_points.Count - 1]);
      _points[_points.Count - 1].Owner = null;
      _points.RemoveAt(_points.Count - 1);
      OnPointsChanged();
    }

    /// <summary>
    /// Remove the point from collection.
    /// </summary>
    public void RemovePoint(CommunicationPointViewModel communicationPoint)
    {
      // Unlike the other remove methods, this one takes the point directly and does not check that
      // it is actually in the list.
      UnsubscribeToPropertyChanged(communicationPoint);
      communicationPoint.Owner = null;
      _points.Remove(communicationPoint);
      OnPointsChanged();
    }

    /// <summary>
    ///  находим ближайшии две точки из нашего pipe(маршрута) к точке
    /// </summary>
    /// <param name="pointToFind">точка для которой мы ищем ближайшии точки </param>
    /// <returns>индекс точки например у обекта BreakPoint реализован один индекс а точек 3 (2 точки AB + 1 locationPoint);
    /// </returns>
    public int IndexOfCommunicationPointBeforePoint(Point2D pointToFind)
    {
        double minDistance;
        // Only the segment search result is returned here. The extra pass over vertices runs only
        // in the public overload that takes a collection.
        return IndexOfCommunicationPointBeforePoint(_points, pointToFind, out minDistance);
    }

    /// <summary>
    /// Scans each pair of neighbouring entries and projects pointToFind onto the segment between
    /// them. It returns the index of the second entry of the closest pair, so inserting at that
    /// index puts a new point inside that segment. For example, with A(0,0), B(10,0), C(10,10) and
    /// pointToFind (5,1), the projection on AB is at distance 1 and the one on BC at distance 5, so
    /// the result is 1. It returns -1 for fewer than two entries or when no projection lands on a
    /// segment.
    /// </summary>
    private int IndexOfCommunicationPointBeforePoint(Collection<CommunicationPointViewModel> points, Point2D pointToFind, out double minDistance)
    {      
      int firstIndex = 0;
      int lastIndex = 1;

      int index = -1;
      minDistance = double.MaxValue;

      for (; lastIndex < points.Count && firstIndex < points.Count; firstIndex++, lastIndex++)
      {
        var firstBreakPoint = points[firstIndex] as BreakPointViewModel;
        var lastBreakPoint = points[lastIndex] as BreakPointViewModel;

        // A segment runs from a break point's SecondPoint to the next break point's FirstPoint,
        // the same choice EnumerateSegments and CalculateLength make.
        var firstPoint = firstBreakPoint == null ? points[firstIndex].Location : firstBreakPoint.SecondPoint.Location;
        var lastPoint = lastBreakPoint == null ? points[lastIndex].Location : lastBreakPoint.FirstPoint.Location;

          if (firstBreakPoint != null && lastBreakPoint != null && firstBreakPoint.Id != lastBreakPoint.Id)
          {
              firstPoint = firstBreakPoint.SecondPoint.Location;
              lastPoint = lastBreakPoint.FirstPoint.Location;
          }

        Point2D newPointToFind;
        // Only pairs for which GetProjectionOnSegment returns true are candidates. minDistance
        // keeps the best distance for the caller's vertex pass.
        if (MathUtils.GetProjectionOnSegment(pointToFind, new Pair<Point2D>(firstPoint, lastPoint), out newPointToFind))
        {
          double distance = pointToFind.Distance(newPointToFind);
          // The comparison is strict, so on a tie the earlier segment wins.
          if (distance < minDistance)
          {
            minDistance = distance;
            index = lastIndex;
          }
        }
      }
      return index;
    }

    /// <summary>
    ///  находим ближайшии две точки из нашего pipe(маршрута) к точке
    /// </summary>
    /// <param name="points">ссылка на лист из 3 точек для тестов</param>
    /// <param name="pointToFind">точка для которой мы ищем ближайшии точки </param>
    /// <returns>индекс точки например у обекта BreakPoint реализован один индекс а точек 3 (2 точки AB + 1 locationPoint);
    /// </returns>
    public int IndexOfCommunicationPointBeforePoint(Collection<CommunicationPointViewModel> points, Point2D pointToFind)
    {
        double minDistance;
        int index = IndexOfCommunicationPointBeforePoint(points, pointToFind, out minDistance);
        // Vertices are checked only after some segment matched. A vertex nearer than the best
        // projection then takes over, and the index of the entry holding it is returned. For
        // example, if the best segment lies 3 away but a vertex lies 1 away at entry 2, the result
        // becomes 2. A break point offers both of its sub-points as vertices under one index.
        if(index != -1)
        {
            for (int firstIndex = 0; firstIndex <= points.Count - 1; firstIndex++)
            {
                IList<Point2D> endPoints = new List<Point2D>();
                var breakPoint = points[firstIndex] as BreakPointViewModel;
                if (breakPoint != null)
                {
                    endPoints.Add(breakPoint.FirstPoint.Location);
                    endPoints.Add(breakPoint.SecondPoint.Location);
                }
                else
                {
                    endPoints.Add(points[firstIndex].Location);
                }
                if(endPoints.Any())
                {
                    foreach (var point in endPoints)
                    {
                        double distance = pointToFind.Distance(point);
                        if(distance < minDistance)
                        {
                            minDistance = distance;
                            index = firstIndex;
                        }
                    }
                }
            }
        }
        return index;
    }
    #endregion //Points

    #region DeleteCommunicationPoint

    /// <summary>
    /// A deleted break point is replaced by two plain points at its two ends, each keeping its
    /// end's elevation. Any other non-connection point is replaced by one plain point at the same
    /// spot, a ball valve's keeping its elevation. A connection point gets no replacement. Each
    /// insert is recorded before the delete, because it needs the old point still in the list as
    /// its anchor.
    /// </summary>
    public override void DeleteCommmunicationPoint(CommunicationPointViewModelBase point)
    {
      // Throws InvalidCastException when point is not a CommunicationPointViewModel.
      var communicationPoint = (CommunicationPointViewModel)point;
      using (var transaction = System.ActionManager.CreateTransaction())
      {
        System.RecordSuspendCalculationsAction();
        var breakPoint = communicationPoint as BreakPointViewModel;
        if (breakPoint != null)
        {
          var newPoint = new CommunicationPointViewModel(System, breakPoint.FirstPoint.Location) { Elevation = breakPoint.FirstPoint.Elevation };
          // Both replacements are inserted before the break point, so the FirstPoint copy ends up
          // ahead of the SecondPoint copy, keeping the route order.
          System.ActionManager.RecordAction(new InsertPointAction(this, newPoint, communicationPoint));

          newPoint = new CommunicationPointViewModel(System, breakPoint.SecondPoint.Location) { Elevation = breakPoint.SecondPoint.Elevation };
          System.ActionManager.RecordAction(new InsertPointAction(this, newPoint, communicationPoint));
        }
        else if (communicationPoint.Type != PointType.Connection)
        {
          // A Simple point's replacement gets elevation 0. Every other non-connection type keeps
          // the old point's elevation.
          var newPoint = new CommunicationPointViewModel(System, communicationPoint.Location) { Elevation = communicationPoint.Type == PointType.Simple ? 0 : communicationPoint.Elevation };
          System.ActionManager.RecordAction(new InsertPointAction(this, newPoint, communicationPoint));
        }

        System.ActionManager.RecordAction(new DeletePointAction(this, communicationPoint));
        System.RecordResumeCalculationsAction();
        // Validate runs after calculations are resumed, while still inside the open transaction.
        Validate();
        System.RecordSaveCurrentActiveSystemAction();
        transaction.Commit();

      }
    }

    #endregion
    
    #region Sequence

    /// <summary>
    /// Enumerates over all segments (point pair) on <see cref="CommunicationViewModel"/>.
    /// </summary>
    /// <returns></returns>
    public IEnumerable<Pair<CommunicationPointViewModel>> EnumerateSegments()
    {
      // Yields Count - 1 pairs and none for fewer than two entries. A break point ends one pair
      // with its FirstPoint and starts the next with its SecondPoint. For example, [A, BP, C]
      // yields (A, BP.FirstPoint) and (BP.SecondPoint, C). The stretch between a break point's own
      // two ends is never yielded.
      for (int i = 1; i < Points.Count; i++)
      {
        CommunicationPointViewModel point1 = (Points[i - 1] is BreakPointViewModel) ?
          ((BreakPointViewModel)Points[i - 1]).SecondPoint : Points[i - 1];
        CommunicationPointViewModel point2 = (Points[i] is BreakPointViewModel) ?
          ((BreakPointViewModel)Points[i]).FirstPoint : Points[i];
        yield return new Pair<CommunicationPointViewModel>(point1, point2);
      }
      yield break;
    }
    #endregion //Sequence
    
    #region SecondFromBegin

    /// <summary>
    /// Получаем вторую точку сзади для последующих рассчетов 1d1 
    /// </summary>
    public CommunicationPointViewModel SecondFromBegin
    {
      get
      {
        // A leading break point already holds two route points, so its SecondPoint is the second
        // point from the start. An empty list throws here.
        var breakPoint = _points[0] as BreakPointViewModel;
        if (breakPoint != null)
        {
          return breakPoint.SecondPoint;
        }
        // Otherwise the second point is the next entry, or its FirstPoint when that entry is a
        // break point. With one plain entry there is no second point and null is returned.
        if (_points.Count > 1)
        {
          var secondPoint = _points[1] as BreakPointViewModel;
          if (secondPoint != null)
          {
            return secondPoint.FirstPoint;
          }
          return _points[1];
        }
        return null;
      }
    }

    /// <summary>
    /// Получаем вторую точку спереди для последующих рассчетов 1d1 
    /// </summary>
    public CommunicationPointViewModel SecondFromEnd
    {
      get
      {
        // This mirrors SecondFromBegin from the end: a trailing break point gives its FirstPoint,
        // and otherwise the entry before last is used, or its SecondPoint when that entry is a
        // break point.
        var breakPoint = _points[_points.Count - 1] as BreakPointViewModel;
        if (breakPoint != null)
        {
          return breakPoint.FirstPoint;
        }
        if (_points.Count > 1)
        {
          var secondBreakPoint = _points[_points.Count - 2] as BreakPointViewModel;
          if (secondBreakPoint != null)
          {
            return secondBreakPoint.SecondPoint;
          }
          return _points[_points.Count - 2];
        }
        return null;
      }
    }

    #endregion

    #endregion //Public Methods

    #region Protected Methods

    protected override CommunicationPointViewModelBase GetEndPoint1()
    {
      return StartPoint;
    }

    protected override CommunicationPointViewModelBase GetEndPoint2()
    {
      return EndPoint;
    }

    protected override void AddModelsToSystem(SystemModel systemModel)
    {
      base.AddModelsToSystem(systemModel);
      // Subscribed here and removed in RemoveModelsFromSystem, so scale changes rescale Length
      // only while the route is part of a system.
      SystemPart.ScaleChanged += SystemOnScaleChanged;
      // Recomputes right away, because before this point CalculateLength may have skipped its work
      // while System or SystemPart was missing.
      OnPointsChanged();
    }

    protected override void RemoveModelsFromSystem(SystemModel systemModel)
    {
      // Detached before the base removal, while SystemPart is still reachable.
      SystemPart.ScaleChanged -= SystemOnScaleChanged;
      base.RemoveModelsFromSystem(systemModel);
    }

    /// <summary>
    /// Occurs when point collection changes.
    /// </summary>
    protected virtual void OnPointsChanged()
    {
      // Length is computed before Elevation and does not use the Elevation total. It reads each
      // point's own elevation.
      CalculateLength();
      Elevation = CalculateElevation();
    }

    #endregion //Protected Methods

    #region Private Methods

    #region Point subscribing

    /// <summary>
    /// Subscribe to property changed event of <see cref="CommunicationPointViewModel"/>. 
    /// </summary>
    /// <param name="communicationPoint">Point to subscribe.</param>
    private void SubscribeToPropertyChanged(CommunicationPointViewModel communicationPoint)
    {

      // Location and Length changes only affect the total length. Elevation changes affect both
      // totals, because CalculateLength also adds the absolute elevation of each point.
      communicationPoint.Subscribe("Location", PointsOnPropertyChanged);
      communicationPoint.Subscribe("Length", PointsOnPropertyChanged);
      communicationPoint.Subscribe("Elevation", PointsOnElevationChanged);
    }

    /// <summary>
    /// Unsubscribe to property changed event of <see cref="CommunicationPointViewModel"/>. 
    /// </summary>
    /// <param name="communicationPoint">Point to unsubscribe.</param>
    private void UnsubscribeToPropertyChanged(CommunicationPointViewModel communicationPoint)
    {
      communicationPoint.Unsubscribe("Location", PointsOnPropertyChanged);
      communicationPoint.Unsubscribe("Length", PointsOnPropertyChanged);
      communicationPoint.Unsubscribe("Elevation", PointsOnElevationChanged);
    }

    private void PointsOnElevationChanged(object sender, PropertyChangedEventArgs e)
    {
      CalculateLength();
      Elevation = CalculateElevation();
    }

    private void SystemOnScaleChanged(object sender, ValueChangedEventArgs<double> valueChangedEventArgs)
    {
      CalculateLength();
    }

    private void PointsOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      CalculateLength();
    }

    #endregion //Point subscribing

    #region Operations with length

    /// <summary>
    /// Calculates a length of <see cref="CommunicationViewModel"/>.
    /// </summary>
    private void CalculateLength()
    {
      // Does nothing until System and SystemPart exist and there are at least two entries. In that
      // case Length and PipeSegmentLengths keep their old values.
      if ((System != null) && (SystemPart != null) && (Points.Count > 1))
      {
        double length = 0;
        PipeSegmentLengths.Clear();
        int firstPointIndex = 0;
        int secondPointIndex;
        // Each pass adds the scaled planar distance from this entry to the next, plus the vertical
        // share of this entry. For example, A(0,0) at elevation 0 and B(3,4) at elevation 2 with
        // Scale 0.5 give 5·0.5 = 2.5 for AB plus |0| for A here, and the tail step below adds |2|
        // for B, for 4.5 in total.
        for (secondPointIndex = 1; secondPointIndex < Points.Count && firstPointIndex < Points.Count; firstPointIndex++, secondPointIndex++)
        {
          var firstBreakPoint = Points[firstPointIndex] as BreakPointViewModel;
          var secondBreakPoint = Points[secondPointIndex] as BreakPointViewModel;

          var firstPoint = firstBreakPoint == null ? Points[firstPointIndex].Location : firstBreakPoint.SecondPoint.Location;
          var secondPoint = secondBreakPoint == null ? Points[secondPointIndex].Location : secondBreakPoint.FirstPoint.Location;

          // Two neighbouring break points with the same Id are treated as one, so no horizontal
          // length is added between them.
          if (firstBreakPoint!=null && secondBreakPoint!=null)
          {
            if (firstBreakPoint.Id != secondBreakPoint.Id)
            {
                double segmentLength = firstBreakPoint.SecondPoint.Location.Distance(secondBreakPoint.FirstPoint.Location) * SystemPart.Scale;
                length += segmentLength;
                if (!PipeSegmentLengths.ContainsKey(MathUtils.GetMidpoint(firstBreakPoint.SecondPoint.Location, secondBreakPoint.FirstPoint.Location)))
                {
                    PipeSegmentLengths.Add(MathUtils.GetMidpoint(firstBreakPoint.SecondPoint.Location, secondBreakPoint.FirstPoint.Location), segmentLength);
                }
            }
          }
          else
          {
              double segmentLength = firstPoint.Distance(secondPoint) * SystemPart.Scale;
              length += segmentLength;
              if (!PipeSegmentLengths.ContainsKey(MathUtils.GetMidpoint(firstPoint, secondPoint)))
              {
                  PipeSegmentLengths.Add(MathUtils.GetMidpoint(firstPoint, secondPoint), segmentLength);
              }
          }

          // A break point's vertical share is its own Length plus the absolute elevations of both
          // of its ends. A plain point adds only its absolute elevation.
          if (firstBreakPoint != null)
          {
            length += firstBreakPoint.Length;
            length += Math.Abs(firstBreakPoint.FirstPoint.Elevation);
            length += Math.Abs(firstBreakPoint.SecondPoint.Elevation);
          }
          else
          {
            length += Math.Abs(Points[firstPointIndex].Elevation);
          }
        }

        // When the loop has run, firstPointIndex has stopped at the last entry, whose vertical
        // share the loop never added.
        if (firstPointIndex < Points.Count)
        {
          var lastPoint = Points[firstPointIndex] as BreakPointViewModel;
          if (lastPoint != null)
          {
            length += lastPoint.Length;
            length += Math.Abs(lastPoint.FirstPoint.Elevation);
            length += Math.Abs(lastPoint.SecondPoint.Elevation);
          }
          else
          {
            length += Math.Abs(Points[firstPointIndex].Elevation);
          }
        }

        // An increasing pipe keeps its Length as it is. PipeSegmentLengths is still rebuilt for it
        // above.
        if ((!(this is PipeViewModel)) || (!((PipeViewModel)this).Model.IsIncreasingPipe))
        {
          Length = length;
        }
      }
    }

    /// <summary>
    /// Calculates an elevation of <see cref="CommunicationViewModel"/>.
    /// </summary>
    /// <returns>An elevation of <see cref="CommunicationViewModel"/>.</returns>
    private double CalculateElevation()
    {
      // Plain sum of signed elevations. A break point contributes its own Elevation property, not
      // its sub-points' elevations.
      double elevation = 0;
      foreach (CommunicationPointViewModel point in Points)
      {
        var breakPoint = point as BreakPointViewModel;
        if (breakPoint != null)
        {
          elevation += breakPoint.Elevation;
        }
        else
        {
          elevation += point.Elevation;
        }
      }
      return elevation;
    }

    #endregion //Operations with length
    #region SubnodeSertch

    /// <summary>
    /// Enumerates over all <see cref="CommunicationPointViewModel"/>'s for specific endpoint
    /// </summary>
    /// <returns></returns>
    internal IEnumerable<CommunicationPointViewModel> CloneCommunicationsFromConnection(
        IEndPoint<CommunicationViewModel, ItemViewModel> endpoint)
    {
        // If we are talking about the start point
        if (EndPoint1 == endpoint)
        {
            // Starting from EndPoint1, the clones come in stored order. When the endpoint matches
            // neither end, nothing is yielded. The body runs lazily, only while the caller
            // enumerates.
            foreach (var point in _points)
            {
                yield return point.Clone();
            }
        }
        else if (EndPoint2 == endpoint)
        {
            // From EndPoint2 the order is reversed, and each break point clone has Reverse called
            // on it to match the reversed direction of travel.
            for (int i = _points.Count - 1; i >= 0; i--)
            {
                var breakPoint = _points[i] as BreakPointViewModel;
                CommunicationPointViewModel pointToYield;
                if (breakPoint != null)
                {
                    var communicationPoint = (BreakPointViewModel)breakPoint.Clone();
                    communicationPoint.Reverse();
                    pointToYield = communicationPoint;
                }
                else
                {
                    pointToYield = _points[i].Clone();
                }            
                yield return pointToYield;
            }
        }

    }

    /// <summary>
    /// Enumerates over all necessary <see cref="CommunicationPointViewModel"/>'s for specific endpoint
    /// </summary>
    /// <returns></returns>
    public IEnumerable<CommunicationPointViewModel> EnumeratePointsFromConnection(
        IEndPoint<CommunicationViewModel, ItemViewModel> endpoint)
    {
        // If we are talking about the start point
        if(EndPoint1 == endpoint)
        {
            // Break points are flattened into their two sub-points. From EndPoint1 this gives
            // FirstPoint then SecondPoint.
            foreach (var point in _points)
            {
                var breakPoint = point as BreakPointViewModel;
                if (breakPoint != null)
                {
                    yield return breakPoint.FirstPoint;
                    yield return breakPoint.SecondPoint;
                }
                else
                {
                    yield return point;
                }
            }
        }
        else if(EndPoint2 == endpoint)
        {
            // From EndPoint2 the list is walked backwards and each break point yields SecondPoint
            // before FirstPoint, so the sequence stays continuous in the direction of travel.
            for (int i = _points.Count -1; i >= 0; i--)
            {
                var breakPoint = _points[i] as BreakPointViewModel;
                if (breakPoint != null)
                {
                    yield return breakPoint.SecondPoint;
                    yield return breakPoint.FirstPoint;
                }
                else
                {
                    yield return _points[i];
                }
            }
        }

    }

    /// <summary>
    /// Enumerates over necessary <see cref="CommunicationPointViewModel"/>'s for specific endpoint before point
    /// </summary>
    /// <returns></returns>
    public IEnumerable<CommunicationPointViewModel> EnumeratePointsFromConnectionToPoint(
        IEndPoint<CommunicationViewModel, ItemViewModel> endpoint, Point2D worldPoint)
    {
        List<CommunicationPointViewModel> list =
            EnumeratePointsFromConnection(endpoint).ToList();

        // The flattened list holds only sub-points, so here the search treats every break point
        // end as a plain point.
        int index = IndexOfCommunicationPointBeforePoint(new Collection<CommunicationPointViewModel>(list), worldPoint);
        if (index != -1)
        {
            var lastPoint = list[index];
            // Returns the points met from the endpoint up to, but not including, the entry at the
            // found index. This is null rather than empty when no segment matched, so callers must
            // check for null.
            return list.TakeWhile(communicationPointViewModel => lastPoint != communicationPointViewModel);
        }
        return null;
    }
    #endregion
    
    public override void ClearEndPointElevations()
    {
      var vrfUnit1 = Model.StartPointConnectedItem as VrfUnitModel;
      var vrfUnit2 = Model.EndPointConnectedItem as VrfUnitModel;
    }
    
    #endregion //Private Methods

    public bool IsStartPointConnected
    {
        get { return Model.IsStartPointConnected; }
    }

    public bool IsEndPointConnected
    {
        get { return Model.IsEndPointConnected; }
    }

    public new SystemViewModel System
    {
      get { return (SystemViewModel)base.System; }
    }
    #region IMountingViewModel Members

    /// <summary>
    /// Recasts the base endpoint to the typed form that the connection helpers above compare
    /// against.
    /// </summary>
    public new IEndPoint<CommunicationViewModel, ItemViewModel> EndPoint1
    {
      get { return (IEndPoint<CommunicationViewModel, ItemViewModel>)base.EndPoint1; }
    }
    
    public new IEndPoint<CommunicationViewModel, ItemViewModel> EndPoint2
    {
      get { return (IEndPoint<CommunicationViewModel, ItemViewModel>)base.EndPoint2; }
    }

    #endregion
  }
}
