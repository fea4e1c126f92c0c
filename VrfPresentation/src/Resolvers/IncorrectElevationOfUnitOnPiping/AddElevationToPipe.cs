/*
 * Piping variant of the elevation resolver base, for message 1519 with order 1, which reports
 * InsufficientLengthOfPipe as the shortfall.
 */
using System.Linq;
using LanriDor;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Resolvers.IncorrectElevationOfUnitOnPiping
{
    sealed class AddElevationToPipe : IncorrectElevationResolverBase<PipeViewModel>
    {
        public override System.Drawing.Image Icon
        {
            get { return TImages.ResolveElevationOnPiping; }
        }

        public override int MessageId
        {
            get { return 1519; }
        }

        protected override int Order
        {
            get { return 1; }
        }

        protected override IEndPoint<PipeViewModel, ItemViewModel> GetEndPointForResolve(UnitViewModel unitViewModel)
        {
            // SingleOrDefault gives null when the unit has no pipe end point and throws when it
            // has more than one, so only a unit with exactly one pipe yields an end point.
            return unitViewModel.GetEndPoints<PipeViewModel, ItemViewModel>().SingleOrDefault();
        }

        protected override double GetInsufficientLength(UnitViewModel unitViewModel)
        {
            return unitViewModel.InsufficientLengthOfPipe;
        }
    }
}
