using System;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// Данные о типе свойства в сложном виде.
    /// </summary>
    internal sealed class DxfComplexTypeInfo : DxfTypeInfo
    {
        /// <summary>
        /// Тип объекта, ассоциированного со свойством.
        /// </summary>
        private readonly Type _type;
        /// <summary>
        /// Кодовый ключ свойства.
        /// </summary>
        private readonly short _key;

        /// <summary>
        /// Инициализация экземпляра.
        /// </summary>
        /// <param name="type">Тип объекта, ассоциированного со свойством.</param>
        /// <param name="key">Кодовые ключ свойства.</param>
        internal DxfComplexTypeInfo(Type type, short key)
        {
            _type = type;
            _key = key;
        }

        /// <summary>
        /// Кодовый ключ типа.
        /// </summary>
        public override short Key
        {
            get { return _key; }
        }

        /// <summary>
        /// Тип объекта, ассоциированного со свойством.
        /// </summary>
        public Type Type
        {
            get { return _type; }
        }
    }
}
