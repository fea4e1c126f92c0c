using System;

namespace Vrf.Dxf
{
    /// <summary>
    /// Base of the writers that put DXF groups into a file, ASCII or binary.
    /// </summary>
    public abstract class DxfWriter : IDisposable
    {
        private bool _isDisposed;

        public bool IsDisposed
        {
            get { return _isDisposed; }
        }

        public abstract void Write(DxfGroup dxfGroup);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            _isDisposed = true;
        }
    }
}
