/*
 * Base class that lets derived types raise PropertyChanged by property name; the name is wrapped
 * in event args and passed to any subscribed handlers.
 */
using System.ComponentModel;

namespace Vrf
{
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            var args = new PropertyChangedEventArgs(propertyName);

            OnNotifyPropertyChanged(args);
        }

        private void OnNotifyPropertyChanged(PropertyChangedEventArgs args)
        {
            // Copying the delegate first keeps the null check and the call on the same handler
            // list, even if another thread unsubscribes in between.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, args);
        }
    }
}
