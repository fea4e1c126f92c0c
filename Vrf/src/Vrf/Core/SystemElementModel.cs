namespace Vrf.Core
{
    using System;
    using System.ComponentModel;

    /// <summary>Base class for all system element models.</summary>
    public abstract class SystemElementModel : IVrfModel
    {
        /// <summary>Occurs when a property of the model changed; models that raise it override it.</summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Occurs when a warning was added.</summary>
        public event EventHandler<EventArgs> WarningAdded;

        /// <summary>Occurs when a warning was removed.</summary>
        public event EventHandler<EventArgs> WarningRemoved;

        /// <summary>Gets or sets the system model.</summary>
        public SystemModel SystemModel { get; set; }

        /// <summary>Gets or sets <see cref="LanriDor.ExtensionFlags"/> of the item.</summary>
        public virtual ExtensionFlags ExtensionFlags { get; set; }

        /// <summary>Determines whether the item has valid connections.</summary>
        /// <returns><see langword="true"/> if the connections are valid; otherwise, <see langword="false"/>.</returns>
        public virtual bool ConnectionsAreValid()
        {
            // The base element has no connection rules, so it always counts as valid. Derived
            // items override this.
            return true;
        }

        /// <summary>
        /// Both raise methods send EventArgs.Empty. Listeners learn only which element changed, not
        /// which warning.
        /// </summary>
        internal void RaiseWarningAdded()
        {
            OnWarningAdded(EventArgs.Empty);
        }

        internal void RaiseWarningRemoved()
        {
            OnWarningRemoved(EventArgs.Empty);
        }

        /// <summary>Raises the <see cref="WarningAdded"/> event.</summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void OnWarningAdded(EventArgs e)
        {
            // Copying the delegate first means that a handler removed between the null check and
            // the call cannot cause a null reference.
            var handler = WarningAdded;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>Raises the <see cref="WarningRemoved"/> event.</summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void OnWarningRemoved(EventArgs e)
        {
            // Copied for the same reason as in OnWarningAdded.
            var handler = WarningRemoved;

            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
