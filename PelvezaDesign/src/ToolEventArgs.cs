namespace Vrf.Design
{
    /// <summary>
    /// Предоставляет данные для события, связанного с инструментом.
    /// </summary>
    public sealed class ToolEventArgs : System.EventArgs
    {
        /// <summary>
        /// Declared as ITool&lt;Visual&gt;. Covariance of ITool lets a tool for any derived visual
        /// be passed in.
        /// </summary>
        private readonly ITool<Visual> _tool;
        
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="ToolEventArgs"/> с заданным инструментом.
        /// </summary>
        /// <param name="tool">
        /// Инструмент, связанный с обрабатываемым событием.
        /// </param>
        public ToolEventArgs(ITool<Visual> tool)
        {
            _tool = tool;
        }

        /// <summary>
        /// Возвращает инструмент, связанный с обрабатываемым событием.
        /// </summary>
        /// <returns>
        /// Инструмент, связанный с обрабатываемым событием.
        /// </returns>
        public ITool<Visual> Tool
        {
            get { return _tool; }
        }
    }
}
