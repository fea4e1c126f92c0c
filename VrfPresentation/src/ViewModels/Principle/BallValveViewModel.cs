/*
 * Ball valve point on a communication line; a clone keeps only the location, and the constructor
 * fixes the ball valve type.
 */
using System.Drawing;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
	public sealed class BallValveViewModel : CommunicationPointViewModel
	{
		public BallValveViewModel(Point location)
			: base(PointType.BallValve, location)
		{

		}

		public override CommunicationPointViewModel Clone()
		{
			return new BallValveViewModel(Location);
		}
	}
}
