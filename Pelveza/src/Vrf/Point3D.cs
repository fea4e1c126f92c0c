using System;
using System.ComponentModel;
using System.Drawing;
using Vrf.Converters;

namespace Vrf
{
    /// <summary>
    /// Точка в трехмерном пространстве с координатами, которые указываются с плавающей запятой двойной точности.
    /// </summary>
    [Serializable, TypeConverter(typeof(Point3DConverter))]
    public struct Point3D
    {
        #region Конструкторы

        /// <summary>
        /// Инициализирует точку с указанными координатами.
        /// </summary>
        /// <param name="x">X-координата создаваемой точки.</param>
        /// <param name="y">Y-координата создаваемой точки.</param>
        /// <param name="z">Z-координата создаваемой точки.</param>
        public Point3D(double x, double y, double z)
            : this()
        {
            // The : this() call is needed before assigning auto-properties in a struct
            // constructor.
            X = x;
            Y = y;
            Z = z;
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
        /// Координата Z.
        /// </summary>
        public double Z { get; set; }

        #endregion

        #region Операторы

        /// <summary>
        /// Декартово представление размера.
        /// </summary>
        /// <param name="point3D">Исходный размер</param>
        /// <returns>Декартово представление размера.</returns>
        public static explicit operator PointF(Point3D point3D)
        {
            // Z is dropped, and X and Y are narrowed to float precision.
            return new PointF((float)point3D.X, (float)point3D.Y);
        }

        /// <summary>
        /// Декартово представление размера.
        /// </summary>
        /// <param name="point3D">Исходный размер.</param>
        /// <returns>Декартово представление размера.</returns>
        public static explicit operator Point(Point3D point3D)
        {
            // The (int) cast truncates toward zero, so 2.7 becomes 2 and -2.7 becomes -2. Z is
            // dropped.
            return new Point((int)point3D.X, (int)point3D.Y);
        }

        /// <summary>
        /// Декартово представление размера.
        /// </summary>
        /// <param name="point">Исходный размер.</param>
        /// <returns>Декартово представление размера.</returns>
        public static explicit operator Point3D(PointF point)
        {
            // Z is always set to 0, so converting Point3D to PointF and back loses Z.
            return new Point3D(point.X, point.Y, 0);
        }

        /// <summary>
        /// Декартово представление размера.
        /// </summary>
        /// <param name="point3D">Исходный размер.</param>
        /// <returns>Декартово представление размера.</returns>
        public static explicit operator Point2D(Point3D point3D)
        {
            // Only X and Y are kept, at full double precision.
            return new Point2D(point3D.X, point3D.Y);
        }

        /// <summary>
        /// Декартово представление размера.
        /// </summary>
        /// <param name="point">Исходный размер.</param>
        /// <returns>Декартово представление размера.</returns>
        public static explicit operator Point3D(Point point)
        {
            // Z is always 0 here.
            return new Point3D(point.X, point.Y, 0);
        }

        #endregion
    }
}
