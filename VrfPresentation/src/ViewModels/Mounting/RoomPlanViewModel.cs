/*
 * Places a room on a mounting plan as a rotatable item the user may remove. The core RoomPlanModel
 * wraps the room's model, and name and dimensions are read from the room view model.
 */
using System;

namespace Vrf.Presentation.ViewModels.Mounting
{
    public sealed class RoomPlanViewModel : RotatableItemViewModel, ICloneable
    {
        /// <summary>
        /// model must not be null, since model.Model is read before anything else.
        /// </summary>
        public RoomPlanViewModel(RoomViewModel model)
            : base(new Vrf.Core.RoomPlanModel(model.Model))
        {
            Model = model;
        }

        public string ModelName { get { return Model.RoomName; } }

        public double Length { get { return Model.Length; } }

        public double Width { get { return Model.Width; } }

        public override bool CanBeRemovedByUser { get { return true; } }

        public RoomViewModel Model { get; set; }

        #region ICloneable Members

        /// <summary>
        /// Shallow copy: the clone shares the same room view model and base references.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
