/*
 * Event data that carries one model object, passed in as object and returned unchanged by Model.
 */
using System;

namespace Vrf.Core
{
    public sealed class ModelEventArgs : EventArgs
    {
        private readonly object _model;

        public ModelEventArgs(object visual)
        {
            _model = visual;
        }

        public Object Model
        {
            get { return _model; }
        }
    }
}
