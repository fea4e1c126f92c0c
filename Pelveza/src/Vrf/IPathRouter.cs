using System.Collections.Generic;
using System.Drawing;

namespace Vrf
{
    /// <summary>
    /// Интерфейс для роутера пути.
    /// </summary>
    public interface IPathRouter
    {
        /// <summary>
        /// Составляет путь между точками.
        /// </summary>
        /// <param name="startPoint">Начальная точка.</param>
        /// <param name="endPoint">Конечная точка.</param>
        /// <param name="occupiedPoints">Список занятых точек, который нужно избегать маршруту.</param>
        /// <param name="direction">Начальное направление отрисовки маршрута.</param>
        /// <returns>Список координат линии маршрута</returns>
        IEnumerable<Point> GetPathPoints(Point startPoint, Point endPoint, IEnumerable<Point> occupiedPoints, Direction direction);
    }
}
