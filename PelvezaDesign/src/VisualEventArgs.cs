namespace Vrf.Design
{
    /// <summary>
    /// Предоставляет данные для событий, связанных с графическим объектом.
    /// </summary>
    public sealed class VisualEventArgs : System.EventArgs
    {
        private readonly Visual _visual;
        
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="VisualEventArgs"/> с заданным графическим объектом.
        /// </summary>
        /// <param name="visual">
        /// Графический объект, связанный с обрабатываемым событием.
        /// </param>
        public VisualEventArgs(Visual visual)
        {
            // Stored as given; null is not rejected.
            _visual = visual;
        }

        /// <summary>
        /// Возвращает графический объект, связанный с обрабатываемым событием.
        /// </summary>
        /// <returns>
        /// Графический объект, связанный с обрабатываемым событием.
        /// </returns>
        public Visual Visual
        {
            get { return _visual; }
        }
    }
}
