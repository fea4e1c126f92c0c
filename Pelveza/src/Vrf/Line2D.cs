using System;

namespace Vrf
{
    /// <summary>
    /// Бесконечная прямая на плоскости, заданная единичной нормалью и расстоянием от начала координат.<para/>
    /// Положение точки на прямой отсчитывается от ее центра: основания перпендикуляра, опущенного из начала координат.
    /// </summary>
    [Serializable]
    public struct Line2D
    {
        #region Поля

        private readonly double _normalX;
        private readonly double _normalY;
        private readonly double _distance;

        #endregion

        #region Конструкторы

        /// <summary>
        /// Инициализирует прямую, проходящую через две точки.
        /// </summary>
        /// <param name="start">Первая точка прямой.</param>
        /// <param name="end">Вторая точка прямой.</param>
        public Line2D(Point2D start, Point2D end)
        {
            var length = Math.Sqrt((end.X - start.X) * (end.X - start.X) + (end.Y - start.Y) * (end.Y - start.Y));
            _normalX = -(end.Y - start.Y) / length;
            _normalY = (end.X - start.X) / length;
            _distance = _normalX * start.X + _normalY * start.Y;
        }

        private Line2D(double normalX, double normalY, double distance)
        {
            _normalX = normalX;
            _normalY = normalY;
            _distance = distance;
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Единичный вектор направления прямой.
        /// </summary>
        private Vector2D Direction
        {
            get { return new Vector2D(_normalY, -_normalX); }
        }

        /// <summary>
        /// Центр прямой: ее ближайшая к началу координат точка.
        /// </summary>
        private Point2D Center
        {
            get { return new Point2D(_normalX * _distance, _normalY * _distance); }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Положение проекции точки на прямую, отсчитанное от центра прямой вдоль ее направления.
        /// </summary>
        /// <param name="point">Точка.</param>
        public double DistanceFromCenter(Point2D point)
        {
            var direction = Direction;
            return direction.X * point.X + direction.Y * point.Y;
        }

        /// <summary>
        /// Точка прямой, находящаяся на указанном расстоянии от центра.
        /// </summary>
        /// <param name="distanceFromCenter">Расстояние от центра вдоль направления прямой.</param>
        public Point2D GetPoint(double distanceFromCenter)
        {
            return Center + Direction * distanceFromCenter;
        }

        /// <summary>
        /// Параллельная прямая, сдвинутая на указанное расстояние вдоль нормали (влево от направления).
        /// </summary>
        /// <param name="offset">Величина сдвига.</param>
        public Line2D Offset(float offset)
        {
            return new Line2D(_normalX, _normalY, _distance + offset);
        }

        /// <summary>
        /// Точка пересечения с другой прямой; для параллельных прямых - проекция центра другой прямой.
        /// </summary>
        /// <param name="other">Другая прямая.</param>
        private Point2D Intersect(Line2D other)
        {
            var determinant = _normalX * other._normalY - other._normalX * _normalY;
            if (Math.Abs(determinant) <= MathUtils.Epsilon)
            {
                return GetPoint(DistanceFromCenter(other.Center));
            }
            return new Point2D(
                (_distance * other._normalY - other._distance * _normalY) / determinant,
                (_normalX * other._distance - other._normalX * _distance) / determinant);
        }

        /// <summary>
        /// Отрезок этой прямой между точками пересечения с предыдущей и следующей прямыми.
        /// </summary>
        /// <param name="previous">Прямая, на которой начинается отрезок.</param>
        /// <param name="next">Прямая, на которой заканчивается отрезок.</param>
        internal LineSeg TrimTo(Line2D previous, Line2D next)
        {
            return new LineSeg(Intersect(previous), Intersect(next));
        }

        #endregion
    }
}
