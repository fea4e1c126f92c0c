using System.ComponentModel;
using Vrf.Converters;

namespace Vrf
{
    /// <summary>
    /// Структура, предназначенная для хранения масштабов по осям X, Y и Z.
    /// </summary>
    [TypeConverter(typeof(Scale3DConverter))]
    public struct Scale3D
    {
        #region .Свойства

        /// <summary>
        /// Масштаб по оси X.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Масштаб по оси Y.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Масштаб по оси Z.
        /// </summary>
        public double Z { get; set; }

        #endregion

        #region Конструкторы

        /// <summary>
        /// Инициализирует размер с указанными масштабами по осям XYZ.
        /// </summary>
        /// <param name="x">X-координата создаваемой точки.</param>
        /// <param name="y">Y-координата создаваемой точки.</param>
        /// <param name="z">Z-координата создаваемой точки.</param>
        public Scale3D(double x, double y, double z)
            : this()
        {
            // new Scale3D() and default(Scale3D) give 0 on every axis, not 1. Only this
            // constructor sets other scales.
            X = x;
            Y = y;
            Z = z;
        }

        #endregion
    }
}
