namespace Vrf.Design
{
    /// <summary>
    /// Интерфейс, определяющий способность объекта к повороту относительно базовой точки.
    /// </summary>
    public interface IRotatable
    {
        /// <summary>
        /// Возвращает угол поворота объекта.
        /// </summary>
        /// <returns>
        /// Угол поворота объекта.
        /// </returns>
        double Rotation { get; }

        /// <summary>
        /// Возвращает точку, относительно которой происходит поворот.
        /// </summary>
        /// <returns>
        /// Точка, относительно которой происходит поворот.
        /// </returns>
        Point2D RotationPointLocation { get; }

        /// <summary>
        /// Поворачивает объект на заданный угол.
        /// </summary>
        /// <param name="angle">
        /// Угол поворота объекта.
        /// </param>
        void Rotate(double angle);
    }
}
