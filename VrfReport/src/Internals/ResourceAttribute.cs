/*
 * Attributes that attach a resource id and a fallback default value to an enum type or an enum
 * field. Both values are fixed in the constructor and exposed read-only. ResourceText adds no data
 * and differs from Resource only in its type.
 */
using System;

namespace Vrf.Report.Internals {
    /// <summary>
    /// Allowed on enum types and their members; pairs a resource id with a default value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
    public class Resource:Attribute {
        private readonly string _defaultValue;
        private readonly string _resourceId;

        public Resource(string resourceId, string defaultValue)
        {
            _resourceId = resourceId;
            _defaultValue = defaultValue;
        }

        public string ResourceId {
            get { return _resourceId; }
        }

        public string DefaultValue {
            get { return _defaultValue; }
        }
    }

    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
    public class ResourceText : Resource {
        public ResourceText(string resourceId, string defaultValue) : base(resourceId, defaultValue) { }
    }
}
