/*
 * Routes orthogonal paths between two points on a grid with spacing Step, avoiding a set of
 * occupied points. The area around all the points is mapped onto an integer matrix with a barrier
 * border. A wave spreads outward from the end cell, labelling each free cell with its distance in
 * steps. The route is then read back from the start by always stepping to a neighbour with a
 * smaller label. Straight runs are collapsed so that only corner points remain. GetWirePathPoints
 * can also route from free points around an endpoint, try each pairing, and keep the path with the
 * fewest points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Vrf
{
    public sealed class PathRouter : IPathRouter
    {        
        #region Constants
        /// <summary>
        /// Barrier marks border and occupied cells, Free marks cells the wave has not reached yet,
        /// and Destination is the target cell, from which wave labels count up as 1, 2, 3 and so
        /// on.
        /// </summary>
        private const Int32 Barrier = -2;

        private const Int32 Free = -1;

        private const Int32 Destination = 0;
        #endregion

        #region Private Fields

        /// <summary>
        /// Applied once along X and once along Y, these two offsets visit the four orthogonal
        /// neighbours of a cell.
        /// </summary>
        private readonly int[] _neighbourOffsets = { 1, -1 };

        private readonly int _step;
        #endregion

        public PathRouter(int gridStep)
        {
            _step = gridStep;
        }

        #region Public Properties
        public int Step
        {
            get
            {
                return _step;
            }
        }
        #endregion

        public IEnumerable<Point> GetPathPoints(Point startPoint, Point endPoint,
            IEnumerable<Point> occupiedPoints, Direction direction)
        {
            if (startPoint.Equals(endPoint))
            {
                // A route from a point to itself yields null, the same result as when no route
                // exists.
                return null;
            }

            IEnumerable<Point> rawPoints = GetRawPathPoints(startPoint, endPoint, occupiedPoints, direction);
            if (rawPoints != null)
            {
                List<Point> path = new List<Point>();
                foreach (Point point in rawPoints)
                {
                    // The raw route has one point per grid cell; collapsing it leaves only the
                    // start, the corners and the end.
                    OptimizePathPoints(path, point);
                }

                return path;
            }

            return null;
        }

        private IEnumerable<Point> GetRawPathPoints(Point startPoint, Point endPoint,
            IEnumerable<Point> occupiedPoints, Direction direction)
        {
            Rectangle bounds = this.GetBounds(startPoint, endPoint, occupiedPoints);

            // The two extra cells make room for the barrier ring that InitializeMatrix puts around
            // the edge.
            int width = (int)Math.Round(bounds.Width / this.Step) + 2;
            int height = (int)Math.Round(bounds.Height / this.Step) + 2;
            Point offset = (Point)bounds.Location;
            int[,] matrix = new int[width, height];
            this.InitializeMatrix(matrix, occupiedPoints, offset);

            Point start = ToMatrix(startPoint, offset);
            Point end = ToMatrix(endPoint, offset);
            // These are set after InitializeMatrix, so the endpoints are still reachable when they
            // also appear among the occupied points.
            matrix[start.X, start.Y] = Free;
            matrix[end.X, end.Y] = Destination;
            if (this.CreateRoute(matrix, start))
            {
                return this.GetRoute(matrix, offset, start, direction);
            }

            return null;
        }

        private Rectangle GetBounds(Point startPoint, Point endPoint, IEnumerable<Point> occupiedPoints)
        {
            Rectangle bounds = MathExtensions.GetBounds(occupiedPoints.Concat(new[] { startPoint, endPoint }));
            // The two-step margin on each side gives the route room to pass around obstacles that
            // lie on the edge of the bounds.
            bounds.Inflate(this.Step * 2, this.Step * 2);            
            return bounds;
        }

        private void InitializeMatrix(int[,] matrix, IEnumerable<Point> occupiedPoints, Point offset)
        {
            const Int32 free = Free;
            const Int32 occupied = Barrier;

            int width = matrix.GetLength(0);
            int height = matrix.GetLength(1);

            int i, j;
            for (i = 0; i < width; i++)
            {
                for (j = 0; j < height; j++)
                {
                    // The outer ring is a barrier, so the ±1 neighbour lookups made from interior
                    // cells never index outside the matrix.
                    if (i == 0 || i == width - 1 || j == 0 || j == height - 1)
                    {
                        matrix[i, j] = occupied;
                    }
                    else
                    {
                        matrix[i, j] = free;
                    }
                }
            }

            foreach (Point point in occupiedPoints)
            {
                Point p = ToMatrix(point, offset);
                matrix[p.X, p.Y] = occupied;
            }
        }

        private bool CreateRoute(int[,] matrix, Point start)
        {
            const Int32 free = Free;
            const Int32 destination = Destination;
                        
            int maxWidth = matrix.GetLength(0);
            int maxHeight = matrix.GetLength(1);

            // Breadth-first wave: pass k labels every free neighbour of each cell holding k with k
            // + 1, starting from the Destination cell at 0.
            int iteration = destination;
            do
            {
                for (int i = 1; i < maxWidth - 1; i++)
                {
                    for (int j = 1; j < maxHeight - 1; j++)
                    {
                        // Cells labelled k + 1 during this pass do not expand until the next pass,
                        // so every label equals the cell's step distance to the destination.
                        if (matrix[i, j] == iteration)
                        {
                            int x;
                            foreach (int index in this._neighbourOffsets)
                            {
                                x = (i + index);
                                if (matrix[x, j] == free)
                                {
                                    matrix[x, j] = iteration + 1;    
                                }
                            }

                            int y;
                            foreach (int index in this._neighbourOffsets)
                            {
                                y = (j + index);
                                if (matrix[i, y] == free)
                                {
                                    matrix[i, y] = iteration + 1;
                                }
                            }                          
                        }
                    }
                }

                iteration++;

                // The loop stops as soon as the start cell is labelled; its label is then the
                // route length in steps.
                if (matrix[start.X, start.Y] != free)
                {
                    return true;
                }

            } while (iteration <= maxHeight*maxWidth);

            // The start was never reached, for example when it is enclosed by barriers.
            return false;
        }

        private IEnumerable<Point> GetRoute(int[,] matrix, Point offset, Point from, Direction direction)
        {
            List<Point> path = new List<Point> { ToPoint(from, offset) };

            int minValue = int.MaxValue;
            int nextX;
            int nextY;

            // Each step moves to a neighbour whose label is smaller than the current cell's.
            // minValue is not reset between steps, but at a cell labelled k it already holds k or
            // more, so a neighbour labelled k - 1 still wins.
            while (matrix[from.X, from.Y] != Destination)
            {
                nextX = 0;
                nextY = 0;
                // Only a strictly smaller label replaces the current choice, so the axis checked
                // first wins ties. With HorizontalFirst, an X neighbour is kept over an equally
                // good Y neighbour, and VerticalFirst reverses this.
                if (direction == Direction.HorizontalFirst)
                {
                    foreach (int index in this._neighbourOffsets)
                    {
                        int x = from.X + index;
                        if (minValue > matrix[x, from.Y] && matrix[x, from.Y] >= Destination)
                        {
                            minValue = matrix[x, from.Y];
                            nextX = x;
                            nextY = from.Y;
                        }
                    }
                }
                
                foreach (int index in this._neighbourOffsets)
                {
                    int y = from.Y + index;
                    if (minValue > matrix[from.X, y] && matrix[from.X, y] >= Destination)
                    {
                        minValue = matrix[from.X, y];
                        nextX = from.X;
                        nextY = y;
                    }
                }

                if (direction == Direction.VerticalFirst)
                {
                    foreach (int index in this._neighbourOffsets)
                    {
                        int x = from.X + index;
                        if (minValue > matrix[x, from.Y] && matrix[x, from.Y] >= Destination)
                        {
                            minValue = matrix[x, from.Y];
                            nextX = x;
                            nextY = from.Y;
                        }
                    }
                }

               from.X = nextX;
               from.Y = nextY;

               path.Add(ToPoint(from, offset));
            }

            return path;
        }
             
        private void OptimizePathPoints(IList<Point> path, Point point)
        {
            if (path.Count >= 2)
            {
                Point p1 = path[path.Count - 2];
                Point p2 = path[path.Count - 1];

                // A point that lies in a straight line with its two neighbours is dropped. For
                // example, with (0,0) and (10,0) already in the path, adding (20,0) removes
                // (10,0).
                bool samePositionY = MathUtils.Equals(p1.Y, p2.Y) && MathUtils.Equals(p2.Y, point.Y);
                bool samePositionX = MathUtils.Equals(p1.X, p2.X) && MathUtils.Equals(p2.X, point.X);
                if (samePositionY || samePositionX)
                {
                    path.RemoveAt(path.Count - 1);
                }
            }

            path.Add(point);
        }

        private Point ToMatrix(Point point, Point offset)
        {
            // The division truncates. With Step 10 and offset (-20,-20), the point (30,40) maps to
            // cell (5,6), and ToPoint maps that cell back to (30,40).
            return new Point((point.X - offset.X) / Step, (point.Y - offset.Y) / Step);
        }

        private Point ToPoint(Point cell, Point offset)
        {
            return new Point(cell.X * Step + offset.X, cell.Y * Step + offset.Y);
        }

        public IEnumerable<Point> GetWirePathPoints(Point fromPoint, Point toPoint, bool fromUnit, bool toUnit, IEnumerable<Point> occupiedPoints, Direction direction)
        {
            List<Point> path = new List<Point>();
            List<Point> occupiedPointList = occupiedPoints.ToList();
            // For a unit endpoint, candidate start or end points are taken around it at twice the
            // grid step, skipping occupied ones. The opposite endpoint is removed from the
            // occupied list first, so a candidate may fall on it.
            IEnumerable<Point> intermediatePointsFrom = fromUnit
                ? FindIntermediatePoints(fromPoint, occupiedPointList.Except(new[] { toPoint }))
                : new[] { fromPoint };
            IEnumerable<Point> intermediatePointsTo = toUnit
                ? FindIntermediatePoints(toPoint, occupiedPointList.Except(new[] { fromPoint }))
                : new[] { toPoint };
            if (intermediatePointsFrom.Any() && intermediatePointsTo.Any())
            {
                IEnumerable<Point> shortestPath = CreateShortestPath(intermediatePointsFrom, intermediatePointsTo,
                    fromUnit, toUnit, fromPoint, toPoint, occupiedPointList, direction);
                if (shortestPath != null)
                {
                    
                    foreach (Point point in shortestPath)
                    {
                        OptimizePathPoints(path, point);
                    }
                }
            }

            return path.Any() ? path : null;
        }

        private IEnumerable<Point> CreateShortestPath(IEnumerable<Point> intermediatePointsFrom, IEnumerable<Point> intermediatePointsTo, bool fromUnit, bool toUnit, Point originalFromPoint, Point originalToPoint, IEnumerable<Point> occupiedPoints, Direction direction)
        {
            List<IEnumerable<Point>> paths = new List<IEnumerable<Point>>(4);
            foreach (Point pointFrom in intermediatePointsFrom)
            {
                foreach (Point pointTo in intermediatePointsTo)
                {
                    // When two candidates coincide, no grid search is run and the two original
                    // endpoints are joined directly.
                    if (MathUtils.Equals(pointFrom, pointTo))
                    {
                        paths.Add(new List<Point>{originalFromPoint, originalToPoint});
                    }
                    else
                    {
                        IEnumerable<Point> rawPath = GetRawPathPoints(pointFrom, pointTo, occupiedPoints, direction);
                        if (rawPath != null)
                        {
                            List<Point> pathPoints = new List<Point>();
                            // Unit endpoints are not on the routed grid path, so they are added to
                            // its ends here.
                            if (fromUnit)
                            {
                                pathPoints.Add(originalFromPoint);
                            }

                            pathPoints.AddRange(rawPath);
                            if (toUnit)
                            {
                                pathPoints.Add(originalToPoint);
                            }

                            paths.Add(pathPoints);
                        }
                    }
                }
            }


            // Picks the first path with the fewest points. If no pairing produced a route, the
            // list is empty, the predicate is never evaluated, and the result is null.
            return paths.FirstOrDefault(path => path.Count() == paths.Min(p => p.Count()));
        }

        public IEnumerable<Point> FindIntermediatePoints(Point point, IEnumerable<Point> occupiedPoints)
        {
            // The points come from GetCornerPointsAroundPoint at distance Step * 2; any that are
            // occupied are removed.
            List<Point> points = MathExtensions.GetCornerPointsAroundPoint(point, Step * 2).ToList();
            points = points.Except(occupiedPoints).ToList();
            return points;
        }
    }
}
