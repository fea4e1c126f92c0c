/*
 * Attaches a subclass marker string to a DXF item class. The constructor refuses null, and the
 * attribute is neither inherited by derived classes nor allowed more than once on a class.
 */
using System;

namespace Vrf.Dxf
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    internal sealed class SubclassMarkerAttribute : Attribute
    {
        private readonly string _subclassMarker;

        public SubclassMarkerAttribute(string subclassMarker)
        {
            if (subclassMarker == null)
            {
                throw new ArgumentNullException(nameof(subclassMarker));
            }

            _subclassMarker = subclassMarker;
        }

        public string SubclassMarker
        {
            get { return _subclassMarker; }
        }
    }
}
