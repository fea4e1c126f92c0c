namespace Vrf.Design
{
    /// <summary>
    /// Представляет интерфейс системы координат.
    /// </summary>
    public interface ICoordinateSystem
    {
        /// <summary>
        /// Преобразует экранный размер в мировой.
        /// </summary>
        /// <param name="screenSize">
        /// Экранный размер, который необходимо преобразовать в мировой.
        /// </param>
        /// <returns>
        /// Объект <see cref="Size2D"/>, представляющий мировой размер, соответствующий заданному экранному размеру.
        /// </returns>
        Size2D ToWorld(Size2D screenSize);

        /// <summary>
        /// Преобразует экранный вектор в мировой.
        /// </summary>
        /// <param name="screenVector">
        /// Экранный вектор, который необходимо преобразовать в мировой.
        /// </param>
        /// <returns>
        /// Объект <see cref="Vector2D"/>, представляющий мировой вектор, соответствующий заданному 
        /// экранному вектору.
        /// </returns>
        Vector2D ToWorld(Vector2D screenVector);

        /// <summary>
        /// Преобразует экранную точку в мировую.
        /// </summary>
        /// <param name="screenPoint">
        /// Экранная точка, которую необходимо преобразовать в мировую.
        /// </param>
        /// <returns>
        /// Объект <see cref="Point2D"/>, представляющий мировую точку, соответствующую заданной экранной точке.
        /// </returns>
        Point2D ToWorld(Point2D screenPoint);

        /// <summary>
        /// Преобразует мировой размер в экранный.
        /// </summary>
        /// <param name="worldSize">
        /// Мировой размер, который необходимо преобразовать в экранный.
        /// </param>
        /// <returns>
        /// Объект <see cref="Size2D"/>, представляющий экранный размер, соответствующий заданному мировому размеру.
        /// </returns>
        Size2D ToScreen(Size2D worldSize);

        /// <summary>
        /// Преобразует мировой вектор в экранный.
        /// </summary>
        /// <param name="worldVector">
        /// Мировой вектор, который необходимо преобразовать в экранный.
        /// </param>
        /// <returns>
        /// Объект <see cref="Vector2D"/>, представляющий экранный вектор, соответствующий заданному 
        /// мировому вектору.
        /// </returns>
        Vector2D ToScreen(Vector2D worldVector);
        
        /// <summary>
        /// Преобразует мировую точку в экранную.
        /// </summary>
        /// <param name="worldPoint">
        /// Мировая точка, которую необходимо преобразовать в экранную.
        /// </param>
        /// <returns>
        /// Объект <see cref="Point2D"/>, представляющий экранную точку, соответствующую заданной мировой точке.
        /// </returns>
        Point2D ToScreen(Point2D worldPoint);
    }
}
