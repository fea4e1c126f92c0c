using System;
using System.Drawing;

namespace Vrf
{
    /// <summary>
    /// Вектор на плоскости с координатами одинарной точности.
    /// </summary>
    [Serializable]
    public struct VectorF
    {
        #region Конструкторы

        /// <summary>
        /// Инициализирует вектор с указанными координатами.
        /// </summary>
        /// <param name="x">X-координата вектора.</param>
        /// <param name="y">Y-координата вектора.</param>
        public VectorF(float x, float y)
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
        public float X { get; set; }

        /// <summary>
        /// Координата Y.
        /// </summary>
        public float Y { get; set; }

        /// <summary>
        /// Угол вектора к оси X в градусах, в диапазоне [0, 360).
        /// </summary>
        public float Angle
        {
            get { return (float)new Vector2D(X, Y).Angle; }
        }


        #endregion

        #region Методы

        /// <summary>
        /// Единичный вектор, направленный под указанным углом к оси X.
        /// </summary>
        /// <param name="angle">Угол в градусах.</param>
        public static VectorF FromAngle(double angle)
        {
            var vector = Vector2D.FromAngle(angle);
            return new VectorF((float)vector.X, (float)vector.Y);
        }


        #endregion

        #region Операторы

        /// <summary>
        /// Масштабирует вектор.
        /// </summary>
        public static VectorF operator *(VectorF vector, float scalar)
        {
            return new VectorF(vector.X * scalar, vector.Y * scalar);
        }

        /// <summary>
        /// Представление вектора точкой.
        /// </summary>
        public static explicit operator PointF(VectorF vector)
        {
            return new PointF(vector.X, vector.Y);
        }


        #endregion
    }
}
