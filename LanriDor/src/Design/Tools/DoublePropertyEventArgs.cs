using System;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Event data carrying a number a handler may replace, such as the elevation of a new point.
    /// </summary>
    public sealed class DoublePropertyEventArgs : EventArgs
    {
        public DoublePropertyEventArgs(double propertyValue, bool canEdit)
        {
            PropertyValue = propertyValue;
            CanEdit = canEdit;
        }

        public double PropertyValue { get; set; }

        /// <summary>
        /// Whether the handler may ask the user for another value.
        /// </summary>
        public bool CanEdit { get; private set; }
    }
}
