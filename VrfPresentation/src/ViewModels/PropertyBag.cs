using System.Collections.Generic;

namespace Vrf.Presentation.ViewModels
{
    /// <summary>
    /// Named values that screens attach to a view model (for example the systems chosen for
    /// printing); a name never set reads as null.
    /// </summary>
    public sealed class PropertyBag
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public object GetValue(string name)
        {
            object value;
            return _values.TryGetValue(name, out value) ? value : null;
        }

        public void SetValue(string name, object value)
        {
            _values[name] = value;
        }
    }
}
