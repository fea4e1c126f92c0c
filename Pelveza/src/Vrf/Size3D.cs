using System.ComponentModel;
using Vrf.Converters;

namespace Vrf
{
    /// <summary>
    /// Структура, предназначенная для хранения размеров по осям X, Y и Z, выраженных в двойной точности, с плавающей точкой.
    /// </summary>
    [TypeConverter(typeof(Size3DConverter))]
    public struct Size3D
    {
        #region Поля и свойства

        /// <summary>
        /// Пустой размер.
        /// </summary>
        public static Size3D Empty
        {
            // Each call returns a fresh all-zero value, the same as new Size3D(0, 0, 0).
            get { return new Size3D(); }
        }

        /// <summary>
        /// Размер по оси X.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Размер по оси Y.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Размер по оси Z.
        /// </summary>
        public double Z { get; set; }

        /// <summary>
        /// Значение, указывающее, равны ли нулю размеры по всем осям.
        /// </summary>
        public bool IsEmpty
        {
            // The 0f literal is widened to 0.0 and compared exactly. A tiny value such as 1e-12 is
            // not empty, while -0.0 counts as zero.
            get { return X.Equals(0f) && Y.Equals(0f) && Z.Equals(0f); }
        }

        #endregion

        #region Конструкторы

        /// <summary>
        /// Инициализирует размер с указанными координатами.
        /// </summary>
        /// <param name="x">X-координата создаваемой точки.</param>
        /// <param name="y">Y-координата создаваемой точки.</param>
        /// <param name="z">Z-координата создаваемой точки.</param>
        public Size3D(double x, double y, double z)
            : this()
        {
            // The : this() call is needed before assigning auto-properties in a struct
            // constructor.
            X = x;
            Y = y;
            Z = z;
        }

        #endregion
    }
}
