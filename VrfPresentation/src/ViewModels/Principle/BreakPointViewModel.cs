/*
 * Break in a communication line, made of two break-type points built from the locations of two
 * given points, while the break itself sits at an empty location; setting its owner passes that
 * owner to both inner points.
 */
using System.Drawing;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
	public sealed class BreakPointViewModel : CommunicationPointViewModel
	{
		public BreakPointViewModel(CommunicationPointViewModel firstPoint, CommunicationPointViewModel secondPoint)
			: base(PointType.Break, Point.Empty)
		{
			// New points are created from the given locations, so the points passed in are not
			// kept.
			FirstPoint = new CommunicationPointViewModel(PointType.Break, firstPoint.Location) { Owner = Owner };
			SecondPoint = new CommunicationPointViewModel(PointType.Break, secondPoint.Location) { Owner = Owner };
		}

		public CommunicationPointViewModel FirstPoint { get; private set; }

		public CommunicationPointViewModel SecondPoint { get; private set; }

		public override CommunicationViewModel Owner
		{
			get { return base.Owner; }
			internal set
			{
				FirstPoint.Owner = value;
				SecondPoint.Owner = value;

				base.Owner = value;
			}
		}

		public override CommunicationPointViewModel Clone()
		{
			return new BreakPointViewModel(FirstPoint.Clone(), SecondPoint.Clone());
		}
	}
}
