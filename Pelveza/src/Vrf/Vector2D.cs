using System;

namespace Vrf
{
    /// <summary>
    /// Вектор на плоскости с координатами двойной точности.
    /// </summary>
    [Serializable]
    public struct Vector2D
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
        /// Точка, в которую вектор переносит начало координат.
        /// </summary>
        public static explicit operator Point2D(Vector2D vector)
        {
            return new Point2D(vector.X, vector.Y);
        }

        #endregion
    }
}
