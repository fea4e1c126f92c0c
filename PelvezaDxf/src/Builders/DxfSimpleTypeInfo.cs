using System;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// Данные о типе свойства в простом виде.
    /// </summary>
    internal sealed class DxfSimpleTypeInfo : DxfTypeInfo
    {
        /// <summary>
        /// Тип объекта, ассоциированного со свойством.
        /// </summary>
        private readonly Type _type;
        /// <summary>
        /// Кодовые ключи свойства. Свойства с несколькими кодовыми ключами трактуются как массивы.
        /// </summary>
        private readonly short[] _groupCodes;

        /// <summary>
        /// Инициализация экземпляра.
        /// </summary>
        /// <param name="type">Тип объекта, ассоциированного со свойством.</param>
        /// <param name="groupCodes">Кодовые ключи свойства.</param>
        internal DxfSimpleTypeInfo(Type type, short[] groupCodes)
        {
            _type = type;
            _groupCodes = groupCodes;
        }

        /// <summary>
        /// Кодовый ключ типа.
        /// </summary>
        public override short Key
        {
            // The first group code identifies the property; the array must not be empty, or this
            // throws.
            get { return GroupCodes[0]; }
        }

        /// <summary>
        /// Тип объекта, ассоциированного со свойством.
        /// </summary>
        public Type Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Кодовые ключи свойства. Свойства с несколькими кодовыми ключами трактуются как массивы.
        /// </summary>
        public short[] GroupCodes
        {
            get { return _groupCodes; }
        }
    }
}
