using System.Windows.Forms;

namespace Vrf.Design
{
    /// <summary>
    /// Предоставляет данные для событий мыши.
    /// </summary>
    public sealed class MouseArgs : System.EventArgs
    {
        /// <summary>
        /// Despite the Windows Forms button type, the location is a Point2D and is treated by tools
        /// as a world point.
        /// </summary>
        private readonly MouseButtons _button;
        private readonly Point2D _location;
        private readonly int _clicks;
        private readonly int _delta;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="MouseArgs"/> с заданными параметрами события мыши.
        /// </summary>
        /// <param name="button">
        /// Одно из значений <see cref="MouseButtons"/>, указывающее, какие кнопки нажимались.
        /// </param>
        /// <param name="clicks">
        /// Количество раз, которое была нажата и отпущена кнопка мыши.
        /// </param>
        /// <param name="location">
        /// Расположение курсора мыши.
        /// </param>
        /// <param name="delta">
        /// Количество отсчетов, на которое повернулся колесико мыши.
        /// </param>
        public MouseArgs(MouseButtons button, int clicks, Point2D location, int delta)
        {
            _button = button;
            _clicks = clicks;
            _delta = delta;
            _location = location;
        }

        /// <summary>
        /// Возвращает одно из значений <see cref="MouseButtons"/>, указывающее, какие кнопки нажимались.
        /// </summary>
        /// <returns>
        /// Одно из значений <see cref="MouseButtons"/>, указывающее, какие кнопки нажимались.
        /// </returns>
        public MouseButtons Button
        {
            // Flags can be combined, and tools test Left with a bitwise AND during moves.
            get { return _button; }
        }

        /// <summary>
        /// Возвращает количество раз, которое была нажата и отпущена кнопка мыши 
        /// (сдвоенный клик считается 2).
        /// </summary>
        /// <returns>
        /// Количество раз, которое была нажата и отпущена кнопка мыши.
        /// </returns>
        public int Clicks
        {
            get { return _clicks; }
        }

        /// <summary>
        /// Возвращает количество отсчетов, на которое повернулся колесико мыши, стандартное количество отсчетов равно 
        /// 120.
        /// </summary>
        /// <returns>
        /// Количество отсчетов, на которое повернулся колесико мыши.
        /// </returns>
        public int Delta
        {
            get { return _delta; }
        }

        /// <summary>
        /// Возвращает расположение курсора мыши.
        /// </summary>
        /// <returns>
        /// Расположение курсора мыши.
        /// </returns>
        public Point2D Location
        {
            get { return _location; }
        }
    }
}
