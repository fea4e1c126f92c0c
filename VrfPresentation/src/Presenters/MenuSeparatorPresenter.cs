/*
 * Keeps a menu separator's visibility in step with a predicate, which is evaluated on a parameter
 * supplied by a callback. The predicate runs again on the separator's Paint event and on the
 * Opening event of its owning ContextMenuStrip. OwnerChanged moves the Opening subscription
 * whenever the separator is placed in a different strip.
 */
namespace Vrf.Presentation.Presenters
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public sealed class MenuSeparatorPresenter : ObservableObject, IDisposable
    {
        private bool _isDisposed;

        private readonly ToolStripSeparator _separator;

        private readonly Predicate<object> _isVisible;

        private readonly Func<object> _commandParameterProvider;

        private ContextMenuStrip _owner;

        public MenuSeparatorPresenter(
            Predicate<object> isVisible,
            Func<object> commandParameterProvider,
            ToolStripSeparator separator)
        {
            _separator = separator;
            _isVisible = isVisible;
            _commandParameterProvider = commandParameterProvider;
            _separator.Paint += OnMenuStripPaint;
            _separator.OwnerChanged += SeparatorOnOwnerChanged;

            _isDisposed = false;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        ~MenuSeparatorPresenter()
        {
            Dispose(false);
        }

        /// <summary>
        /// Marks itself disposed before anything else, so a second call or a later finalizer does
        /// nothing; only an explicit Dispose detaches the separator's Paint and OwnerChanged
        /// handlers.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }

            _isDisposed = true;

            if (disposing)
            {
                _separator.Paint -= OnMenuStripPaint;
                _separator.OwnerChanged -= SeparatorOnOwnerChanged;
            }
        }

        private void SeparatorOnOwnerChanged(object sender, EventArgs e)
        {
            if (_owner == _separator.Owner)
            {
                return;
            }

            if (_owner != null)
            {
                _owner.Opening -= MenuStripOnOpening;
            }

            // An owner that is not a ContextMenuStrip leaves _owner null, so only Paint drives
            // updates.
            _owner = _separator.Owner as ContextMenuStrip;
            if (_owner != null)
            {
                _owner.Opening += MenuStripOnOpening;
            }
        }

        private void MenuStripOnOpening(object sender, CancelEventArgs e)
        {
            Update();
        }

        private void OnMenuStripPaint(object sender, EventArgs eventArgs)
        {
            Update();
        }

        /// <summary>
        /// Both delegates are called fresh each time, so the parameter and the predicate's answer
        /// reflect the state at that moment.
        /// </summary>
        private void Update()
        {
            _separator.Visible = _isVisible(_commandParameterProvider());
        }
    }
}
