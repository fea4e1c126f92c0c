/*
 * Holds the display state of one restriction (real value text and colour, limit text, a title
 * translation id) and refreshes it through an optional callback. Update passes the restriction
 * itself to that callback only while one is attached, and Enabled reports whether one is. The
 * setters raise no change events; code in the same assembly raises them through
 * NotifyPropertyChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using LanriDor;

namespace Vrf.Core
{
	public class Restriction: INotifyPropertyChanged
	{
        private Action<Restriction> _updater;
        private int _restrictionSetTranslationId;
	
		public Restriction() {}

		public Restriction(Action<Restriction> updater)
		{
			_updater = updater;
		}

		public bool Enabled
		{
			get
			{
				return (_updater != null);
			}
		}

		public String RestrictionTranslation
		{
			get
			{
				// The text is looked up on every read, so it follows SetTitle; until SetTitle is
				// called the id is 0.
				return TSApplication.Instance.translateString(_restrictionSetTranslationId);
			}
		}

        public string RealValueText { get; set; }
        public Color RealValueColor { get; set; }

        public string RestrictionValueText { get; set; }
        public bool HasLimit { get; set; }

		public int RestrictionSetTranslationId
		{
			get { return _restrictionSetTranslationId; }
		}

		public void SetTitle(int translationId)
		{
			_restrictionSetTranslationId = translationId;
		}

		public void DetachUpdater()
		{
			_updater = null;
		}

		public void Update()
		{
			if(Enabled)
			{
				_updater(this);
			}
		}

        /// <summary>
        /// Replaces any earlier updater; passing null acts like DetachUpdater.
        /// </summary>
        public void AttachUpdater(Action<Restriction> updater)
        {
            _updater = updater;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The local copy keeps an unsubscribe between the check and the call from invoking
            // null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        internal void NotifyPropertyChanged(String propertyName)
        {
            PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
            OnPropertyChanged(e);
        }
    }
}
