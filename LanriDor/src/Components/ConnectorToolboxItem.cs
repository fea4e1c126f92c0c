/*
 * Holds display text and a connector type in a list item built over a new image object, and
 * exposes that type read-only.
 */
using System;
using Vrf;

namespace LanriDor.Components
{
    public sealed class ConnectorToolboxItem : TListItem
    {
        private readonly Type _connectorType;
        public ConnectorToolboxItem(string text, Type connectorType)
            : base(text, new TImageObject(), -1)
        {
            _connectorType = connectorType;
        }
        public Type ConnectorType => _connectorType;
    }
}
