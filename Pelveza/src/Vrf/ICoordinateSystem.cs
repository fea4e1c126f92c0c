namespace Vrf
{
    /// <summary>
    /// Координатная система.<para/>    
    /// </summary>
    public interface ICoordinateSystem
    {
        #region Методы

        /// <summary>
        /// Вычитание размера координат от размера координат мира.
        /// </summary>
        /// <param name="screenSize">Расстояние в координатах экрана.</param>
        /// <returns>Расстояние в координатах мира.</returns>
        Size2D ToWorld(Size2D screenSize);

        /// <summary>
        /// Вычитание вектора координат от вектора координат мира.
        /// </summary>
        /// <param name="screenVector">Вектор координат экрана.</param>
        /// <returns>Вектор координат мира.</returns>
        Vector2D ToWorld(Vector2D screenVector);

        /// <summary>
        /// Вычитание координат точки от вектора координат мира.
        /// </summary>
        /// <param name="screenPoint">Точка координат экрана.</param>
        /// <returns>Точка координат мира.</returns>
        Point2D ToWorld(Point2D screenPoint);

        /// <summary>
        /// Вычисление размера координат от размера координат экрана.
        /// </summary>
        /// <param name="worldSize">Расстояние в координатах мира.</param>
        /// <returns>Расстояние в координатах экрана.</returns>
        Size2D ToLocal(Size2D worldSize);

        /// <summary>
        /// Вычисление вектора координат от вектора координат экрана.
        /// </summary>
        /// <param name="worldVector">Вектор координат мира.</param>
        /// <returns></returns>
        Vector2D ToLocal(Vector2D worldVector);

        /// <summary>
        /// Вычисление координат точки от вектора координат экрана.
        /// </summary>
        /// <param name="worldPoint">Точка координат мира.</param>
        /// <returns>Точка координат экрана.</returns>
        Point2D ToLocal(Point2D worldPoint);

        #endregion
    }
}
