/*
 * Records a communication point move as an undoable action. Doing it sets the point's Location to
 * the end location, and undoing it sets the start location back.
 */
using Vrf.Actions;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Actions.Mounting
{
	internal sealed class MoveCommunicationPointAction : ActionBase
	{
		private readonly CommunicationPointViewModel _target;
		private readonly Point2D _startLocation;
		private readonly Point2D _endLocation;

		/// <summary>
		/// Both locations are fixed when the action is built, so repeated do and undo switch
		/// between the same two values.
		/// </summary>
		public MoveCommunicationPointAction(CommunicationPointViewModel target, Point2D startLocation, Point2D endLocation)
		{
			_target = target;
			_startLocation = startLocation;
			_endLocation = endLocation;
		}

		protected override void DoCore()
		{
			_target.Location = _endLocation;
		}

		protected override void UndoCore()
		{
			_target.Location = _startLocation;
		}
	}
}
