using System.Drawing;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
    /// <summary>
    /// A header on the principle diagram: one outdoor-side pipe split to several indoor-side pipes
    /// at one place.
    /// </summary>
    public sealed class HeaderViewModel : PipeBranchViewModel
    {
        private Size? _top;
        private Size? _right;
        private Size? _bottom;
        private Size? _left;

        public HeaderViewModel()
            : this(new HeaderModel())
        {
        }

        public HeaderViewModel(HeaderModel model)
            : base(model)
        {
        }

        public new HeaderModel Model
        {
            get { return (HeaderModel)base.Model; }
        }

        /// <summary>
        /// The ends of the header's four arms. Each is kept relative to the header, so the arms move
        /// with it; an arm never placed reads as Point.Empty.
        /// </summary>
        public Point TopControlPoint
        {
            get { return GetArm(_top); }
            set { _top = ArmTo(value); NotifyPropertyChanged("TopControlPoint"); }
        }

        public Point RightControlPoint
        {
            get { return GetArm(_right); }
            set { _right = ArmTo(value); NotifyPropertyChanged("RightControlPoint"); }
        }

        public Point BottomControlPoint
        {
            get { return GetArm(_bottom); }
            set { _bottom = ArmTo(value); NotifyPropertyChanged("BottomControlPoint"); }
        }

        public Point LeftControlPoint
        {
            get { return GetArm(_left); }
            set { _left = ArmTo(value); NotifyPropertyChanged("LeftControlPoint"); }
        }

        /// <summary>
        /// Replaces the header by a branch at its place, as one undo step.
        /// </summary>
        public PipeBranchViewModel ConvertToBranch()
        {
            return System.RecordConvertHeaderToBranchAction(this);
        }

        private Point GetArm(Size? arm)
        {
            return arm.HasValue ? Location + arm.Value : Point.Empty;
        }

        private Size? ArmTo(Point end)
        {
            return new Size(end.X - Location.X, end.Y - Location.Y);
        }
    }
}
