using System.Collections;
using System.Reflection;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// Информация о свойстве объекта ДХФ.
    /// </summary>
    internal class DxfPropertyInfo
    {
        /// <summary>
        /// Данные о свойстве класса.
        /// </summary>
        private readonly PropertyInfo _targetProperty;
        /// <summary>
        /// Данные о типе свойства объекта, считанного из ДХФ.
        /// </summary>
        private readonly DxfTypeInfo _targetType;
        /// <summary>
        /// Признак того, что свойство является необязательным.
        /// </summary>
        private readonly bool _optional;

        /// <summary>
        /// Инициализация экземпляра.
        /// </summary>
        /// <param name="targetProperty">Данные о свойстве объекта.</param>
        /// <param name="targetType">Данные о типе свойства объекта.</param>
        /// <param name="optional">Признак того, что свойство является необязательным.</param>
        internal DxfPropertyInfo(PropertyInfo targetProperty, DxfTypeInfo targetType, bool optional)
        {
            _targetProperty = targetProperty;
            _targetType = targetType;
            _optional = optional;
        }

        /// <summary>
        /// Ключевое значение данных о типе.
        /// </summary>
        public virtual short PropertyKey
        {
            // Plain properties are keyed by their type's code; list properties override this with
            // the code declared on the list attribute.
            get { return TargetType.Key; }
        }

        /// <summary>
        /// Данные о свойстве класса.
        /// </summary>
        public PropertyInfo TargetProperty
        {
            get { return _targetProperty; }
        }

        /// <summary>
        /// Данные о типе свойства объекта, считанного из ДХФ.
        /// </summary>
        public DxfTypeInfo TargetType
        {
            get { return _targetType; }
        }

        /// <summary>
        /// Признак того, что свойство является необязательным.
        /// </summary>
        public bool IsOptional
        {
            get { return _optional; }
        }

        /// <summary>Признак того, что свойство является интерфейсом <see cref="System.Collections.IList" />.</summary>
        public bool IsList
        {
            // Checked against the declared property type, so list properties typed as an interface
            // that does not extend IList are not treated as lists.
            get { return typeof(IList).IsAssignableFrom(TargetProperty.PropertyType); }
        }
    }
}
