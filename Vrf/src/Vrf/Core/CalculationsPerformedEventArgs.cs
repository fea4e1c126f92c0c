/*
 * Event data holding one read-only success flag, set only by code in the same assembly when the
 * object is created.
 */
using System;

namespace Vrf.Core
{
    public sealed class CalculationsPerformedEventArgs : EventArgs
    {
        readonly bool _successful;

        internal CalculationsPerformedEventArgs(bool successful)
        {
            _successful = successful;
        }

        public bool Successful
        {
            get { return _successful; }
        }
    }
}
