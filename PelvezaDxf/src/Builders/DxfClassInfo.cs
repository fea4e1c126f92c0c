using System;
using System.Runtime.InteropServices;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// Информация об атрибутированном классе, соответствущем объекту ДХФ.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct DxfClassInfo
    {
        /// <summary>Маркер подкласса.</summary>
        private readonly string _subclassMarker;
        /// <summary>Тип атрибутированного класса.</summary>
        private readonly Type _class;

        /// <summary>
        /// Инициализация экземпляра.
        /// </summary>
        /// <param name="subclassMarker">Маркер подкласса.</param>
        /// <param name="aClass">Тип атрибутированного класса.</param>
        internal DxfClassInfo(string subclassMarker, Type aClass)
        {
            _subclassMarker = subclassMarker;
            _class = aClass;
        }

        /// <summary>Маркер подкласса.</summary>
        public string SubclassMarker
        {
            get { return _subclassMarker; }
        }

        /// <summary>Тип атрибутированного класса.</summary>
        public Type Class
        {
            get { return _class; }
        }
    }
}
