/*
 * Turns a callback and its data into an IDisposable, so ending something fits a using block.
 */
namespace Vrf
{
    using System;

    internal sealed class Lifetime<TData> : IDisposable
    {
        public Lifetime(Action<TData> lifetimeEnd, TData data)
        {
            _data         = data;
            _lifetimeEnd  = lifetimeEnd;
        }

        public bool IsDisposed
        {
            get
            {
                return _isDisposed;
            }
        }

        public void Dispose()
        {
            if (this.IsDisposed)
                return;
            _lifetimeEnd(_data);
            // The flag is set only after the callback returns, so a callback that throws leaves
            // the object undisposed and a later Dispose runs it again.
            _isDisposed = true;
        }

        private bool _isDisposed;
        private readonly TData _data;
        private readonly Action<TData> _lifetimeEnd;
    }
}
