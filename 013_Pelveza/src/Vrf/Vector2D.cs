using System;
using System.Drawing;

namespace Vrf
{
    /// <summary>
    /// Вектор на плоскости с координатами двойной точности.
    /// </summary>
    [Serializable]
    public struct Vector2D : IEquatable<Vector2D>
    {
        #region Конструкторы

        /// <summary>
        /// Инициализирует вектор с указанными координатами.
        /// </summary>
        /// <param name="x">X-координата вектора.</param>
        /// <param name="y">Y-координата вектора.</param>
        public Vector2D(double x, double y)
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

        /// <summary>
        /// Длина вектора.
        /// </summary>
        public double Length
        {
            get { return Math.Sqrt(X * X + Y * Y); }
        }

        /// <summary>
        /// Угол вектора к оси X в градусах, в диапазоне [0, 360).
        /// </summary>
        public double Angle
        {
            get
            {
                var angle = Math.Atan2(Y, X) * 180 / Math.PI;
                return angle < 0 ? angle + 360 : angle;
            }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Единичный вектор, направленный под указанным углом к оси X.
        /// </summary>
        /// <param name="angle">Угол в градусах.</param>
        public static Vector2D FromAngle(double angle)
        {
            var radians = angle * Math.PI / 180;
            return new Vector2D(Math.Cos(radians), Math.Sin(radians));
        }

        /// <summary>
        /// Смещает точку на вектор.
        /// </summary>
        /// <param name="point">Исходная точка.</param>
        /// <param name="vector">Вектор смещения.</param>
        public static Point2D Add(Point2D point, Vector2D vector)
        {
            return new Point2D(point.X + vector.X, point.Y + vector.Y);
        }

        /// <summary>
        /// Вектор той же направленности единичной длины (нулевой вектор остается нулевым).
        /// </summary>
        public Vector2D Normalize()
        {
            var length = Length;
            return length == 0 ? this : new Vector2D(X / length, Y / length);
        }

        /// <inheritdoc />
        public bool Equals(Vector2D other)
        {
            return X.Equals(other.X) && Y.Equals(other.Y);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return obj is Vector2D && Equals((Vector2D)obj);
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
        /// Масштабирует вектор.
        /// </summary>
        public static Vector2D operator *(Vector2D vector, double scalar)
        {
            return new Vector2D(vector.X * scalar, vector.Y * scalar);
        }

        /// <summary>
        /// Масштабирует вектор.
        /// </summary>
        public static Vector2D operator *(double scalar, Vector2D vector)
        {
            return new Vector2D(vector.X * scalar, vector.Y * scalar);
        }

        /// <summary>
        /// Делит вектор на число.
        /// </summary>
        public static Vector2D operator /(Vector2D vector, double scalar)
        {
            return new Vector2D(vector.X / scalar, vector.Y / scalar);
        }

        /// <summary>
        /// Сумма векторов.
        /// </summary>
        public static Vector2D operator +(Vector2D vector1, Vector2D vector2)
        {
            return new Vector2D(vector1.X + vector2.X, vector1.Y + vector2.Y);
        }

        /// <summary>
        /// Разность векторов.
        /// </summary>
        public static Vector2D operator -(Vector2D vector1, Vector2D vector2)
        {
            return new Vector2D(vector1.X - vector2.X, vector1.Y - vector2.Y);
        }

        /// <summary>
        /// Противоположный вектор.
        /// </summary>
        public static Vector2D operator -(Vector2D vector)
        {
            return new Vector2D(-vector.X, -vector.Y);
        }

        /// <summary>
        /// Сравнивает два вектора.
        /// </summary>
        public static bool operator ==(Vector2D vector1, Vector2D vector2)
        {
            return vector1.Equals(vector2);
        }

        /// <summary>
        /// Сравнивает два вектора.
        /// </summary>
        public static bool operator !=(Vector2D vector1, Vector2D vector2)
        {
            return !vector1.Equals(vector2);
        }

        /// <summary>
        /// Точка, в которую вектор переносит начало координат.
        /// </summary>
        public static explicit operator Point2D(Vector2D vector)
        {
            return new Point2D(vector.X, vector.Y);
        }

        /// <summary>
        /// Представление вектора точкой с одинарной точностью.
        /// </summary>
        public static explicit operator PointF(Vector2D vector)
        {
            return new PointF((float)vector.X, (float)vector.Y);
        }

        #endregion
    }
}
