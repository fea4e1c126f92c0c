using System.Reflection;

namespace Vrf.Dxf.Builders
{
    /// <summary>Данные о списковом свойстве объекта ДХФ.</summary>
    internal sealed class DxfListPropertyInfo : DxfPropertyInfo
    {
        /// <summary>Кодовый ключ объявленного массива.</summary>
        private readonly short _arrayKey;

        /// <summary>Инициализация экземпляра.</summary>
        internal DxfListPropertyInfo(PropertyInfo targetProperty, short arrayKey, DxfTypeInfo elementType, bool optional)
            : base(targetProperty, elementType, optional)
        {
            _arrayKey = arrayKey;
        }

        /// <summary>Кодовый ключ массива.</summary>
        public override short PropertyKey
        {
            get { return _arrayKey; }
        }
    }
}
