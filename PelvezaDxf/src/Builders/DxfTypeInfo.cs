using System;
using System.Linq;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// Данные о типе свойства или выбора свойства, считанного из DXF.
    /// </summary>
    internal abstract class DxfTypeInfo
    {
        /// <summary>
        /// Кодовый ключ типа.
        /// </summary>
        public abstract short Key { get; }

        /// <summary>
        /// Returns the sole generic argument of the nearest generic type in the hierarchy, or null
        /// if none is generic; Single throws for types with several arguments.
        /// </summary>
        internal static Type GetElementType(Type collectionType)
        {
            for (Type type = collectionType; type != null; type = type.BaseType)
            {
                if (type.IsGenericType)
                {
                    Type[] genericArguments = type.GetGenericArguments();
                    return genericArguments.Single();
                }
            }
            return null;
        }
    }
}
