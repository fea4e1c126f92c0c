using System;

namespace Vrf.Design
{
    /// <summary>
    /// Представляет класс атрибута, определяющего тип инструмента, который является редактором графического объекта.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ToolAttribute : Attribute
    {
        private readonly Type _toolType;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="ToolAttribute"/>.
        /// </summary>
        /// <param name="toolType">
        /// Тип инструмента, являющегося редактором графического объекта.
        /// </param>
        public ToolAttribute(Type toolType)
        {
            // The type is stored as given and is not checked to be a tool.
            _toolType = toolType;
        }

        /// <summary>
        /// Возвращает тип инструмента, являющегося редактором графического объекта.
        /// </summary>
        /// <returns>
        /// Тип инструмента, являющегося редактором графического объекта.
        /// </returns>
        public Type ToolType
        {
            get { return _toolType; }
        }
    }
}
