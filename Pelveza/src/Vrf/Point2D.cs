using System;
using System.ComponentModel;
using System.Drawing;
using Vrf.Converters;

namespace Vrf
{
    /// <summary>
    /// Точка на плоскости с координатами, которые указываются с плавающей запятой двойной точности.
    /// </summary>
    [Serializable, TypeConverter(typeof(Point2DConverter))]
    public struct Point2D : IEquatable<Point2D>
    {
        #region Поля

        /// <summary>
        /// Точка с нулевыми координатами.
        /// </summary>
        public static readonly Point2D Empty = new Point2D(0, 0);

        #endregion

        #region Конструкторы

        /// <summary>
        /// Инициализирует точку с указанными координатами.
        /// </summary>
        /// <param name="x">X-координата создаваемой точки.</param>
        /// <param name="y">Y-координата создаваемой точки.</param>
        public Point2D(double x, double y)
            : this()
        {
            X = x;
            Y = y;
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Координата X.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Координата Y.
        /// </summary>
        public double Y { get; set; }

        #endregion

        #region Методы

        /// <summary>
        /// Сравнивает точку с указанной точкой покоординатно.
        /// </summary>
        /// <param name="other">Точка для сравнения.</param>
        /// <returns>true, если координаты совпадают.</returns>
        public bool Equals(Point2D other)
        {
            return X.Equals(other.X) && Y.Equals(other.Y);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return obj is Point2D && Equals((Point2D)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (Y.GetHashCode() * 397);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return X + ", " + Y;
        }

        #endregion

        #region Операторы

        /// <summary>
        /// Сравнивает две точки.
        /// </summary>
        public static bool operator ==(Point2D point1, Point2D point2)
        {
            return point1.Equals(point2);
        }

        /// <summary>
        /// Сравнивает две точки.
        /// </summary>
        public static bool operator !=(Point2D point1, Point2D point2)
        {
            return !point1.Equals(point2);
        }

        /// <summary>
        /// Смещает точку на вектор.
        /// </summary>
        public static Point2D operator +(Point2D point, Vector2D vector)
        {
            return new Point2D(point.X + vector.X, point.Y + vector.Y);
        }

        /// <summary>
        /// Смещает точку на вектор в обратную сторону.
        /// </summary>
        public static Point2D operator -(Point2D point, Vector2D vector)
        {
            return new Point2D(point.X - vector.X, point.Y - vector.Y);
        }

        /// <summary>
        /// Смещает точку на размер.
        /// </summary>
        public static Point2D operator +(Point2D point, Size2D size)
        {
            return new Point2D(point.X + size.Width, point.Y + size.Height);
        }

        /// <summary>
        /// Вектор от второй точки к первой.
        /// </summary>
        public static Vector2D operator -(Point2D point1, Point2D point2)
        {
            return new Vector2D(point1.X - point2.X, point1.Y - point2.Y);
        }

        /// <summary>
        /// Декартово представление точки с одинарной точностью.
        /// </summary>
        /// <param name="point">Исходная точка.</param>
        public static explicit operator PointF(Point2D point)
        {
            return new PointF((float)point.X, (float)point.Y);
        }

        /// <summary>
        /// Целочисленное представление точки (дробная часть отбрасывается).
        /// </summary>
        /// <param name="point">Исходная точка.</param>
        public static explicit operator Point(Point2D point)
        {
            return new Point((int)point.X, (int)point.Y);
        }

        /// <summary>
        /// Точка двойной точности из точки с одинарной точностью (без потерь).
        /// </summary>
        /// <param name="point">Исходная точка.</param>
        public static implicit operator Point2D(PointF point)
        {
            return new Point2D(point.X, point.Y);
        }

        /// <summary>
        /// Точка двойной точности из целочисленной точки (без потерь).
        /// </summary>
        /// <param name="point">Исходная точка.</param>
        public static implicit operator Point2D(Point point)
        {
            return new Point2D(point.X, point.Y);
        }

        /// <summary>
        /// Вектор от начала координат до точки.
        /// </summary>
        /// <param name="point">Исходная точка.</param>
        public static explicit operator Vector2D(Point2D point)
        {
            return new Vector2D(point.X, point.Y);
        }

        /// <summary>
        /// Трехмерная точка с нулевой координатой Z (без потерь).
        /// </summary>
        /// <param name="point">Исходная точка.</param>
        public static implicit operator Point3D(Point2D point)
        {
            return new Point3D(point.X, point.Y, 0);
        }

        #endregion
    }
}
