/*
 * Presents a legacy TRoom record as a view model for editing a room's name, loads, design
 * temperatures, humidity, dimensions and selection flag. Each property reads and writes the
 * wrapped TRoom directly, so the view model keeps no state of its own. Cloning goes through
 * TRoom's own Clone and wraps the result in a new view model.
 */
using System;
using System.Xml.Serialization;
using Vrf.Dxf;

using LanriDor;

namespace Vrf.Presentation.ViewModels
{
    public sealed class RoomViewModel : ViewModel, ICloneable
    {
        /// <summary>
        /// The wrapped room. Edits made here are visible to any code holding the same TRoom,
        /// including callers of Model.
        /// </summary>
        private readonly TRoom _model;

        public RoomViewModel()
        {
            _model = new TRoom();
        }

        private RoomViewModel(TRoom model)
        {
            _model = model;
        }

        /// <summary>
        /// Wraps the given room without copying it, so later edits through this view model change
        /// the caller's object.
        /// </summary>
        public static RoomViewModel CreateFromLegacy(TRoom room)
        {
            return new RoomViewModel(room);
        }

        public string RoomName
        {
            get { return _model.RoomName; } set { _model.RoomName = value; }
        }

        public float RequiredTotal
        {
            get { return _model.RequiredTotal; } set { _model.RequiredTotal = value; }
        }

        public float RequiredSensible
        {
            get { return _model.RequiredSensible; } set { _model.RequiredSensible = value; }
        }

        public float RequiredHeating
        {
            get { return _model.RequiredHeating; } set { _model.RequiredHeating = value; }
        }

        public float CoolingDb
        {
            get { return _model.coolingDB; } set { _model.coolingDB = value; }
        }

        public float CoolingWb
        {
            get { return _model.coolingWB; } set { _model.coolingWB = value; }
        }

        public float CoolingRh
        {
            get { return _model.coolingRH; } set { _model.coolingRH = value; }
        }

        public float HeatingDb
        {
            get { return _model.heatingDB; } set { _model.heatingDB = value; }
        }

        public float Height
        {
            get { return _model.Height; } set { _model.Height = value; }
        }

        public float Width
        {
            // Width and Length are the only setters that raise a change notification; the other
            // setters update the model silently.
            get { return _model.Width; } set { _model.Width = value; NotifyPropertyChanged("Width"); }
        }

        public float Length
        {
            get { return _model.Length; } set { _model.Length = value; NotifyPropertyChanged("Length"); }
        }

        public bool NotSelected
        {
            get { return _model.notSelected; } set { _model.notSelected = value; }
        }

        public TRoom Model
        {
            get { return _model; }
        }

        /// <summary>
        /// How deep the copy goes depends on TRoom.Clone; the new view model wraps whatever object
        /// that returns.
        /// </summary>
        public RoomViewModel Clone()
        {
            return new RoomViewModel((TRoom)this.Model.Clone());
        }

        public override string ToString()
        {
            return this.RoomName;
        }

        #region ICloneable Members

        /// <summary>
        /// Returns the typed Clone result, so callers using ICloneable get a RoomViewModel.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
