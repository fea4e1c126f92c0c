/*
 * Splits one communication view model into two new ones of the same runtime types and swaps them
 * in for the original. A constructor takes either a plain location or an existing simple point.
 * Each copies clones of the target's points before the split into the first visual and the rest
 * into the second. It then ends the first visual and starts the second with a new point at the
 * split location. Doing the action moves the outer connections onto the new visuals, and undoing
 * moves them back.
 */
using System;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Actions.Mounting
{
	public sealed class SplitCommunicationAction : ViewModelCollectionAction
	{
		private readonly CommunicationViewModel _firstVisual;
		private readonly CommunicationViewModel _secondVisual;

		private SplitCommunicationAction(SystemViewModel system, IViewModelContainer viewModelContainer, CommunicationViewModel target)
			: base(system, viewModelContainer)
		{
			Target = target;
			// Reflection builds fresh models of the target model's type, then view models of the
			// target's type, passing each new model as the sole constructor argument.
			var firstModel = Activator.CreateInstance(target.Model.GetType());
			var secondModel = Activator.CreateInstance(target.Model.GetType());
			_firstVisual = (CommunicationViewModel) Activator.CreateInstance(Target.GetType(), new [] {firstModel});
			_secondVisual = (CommunicationViewModel) Activator.CreateInstance(Target.GetType(), new [] {secondModel});
		}

		private SystemViewModel SystemViewModel => (SystemViewModel) base.SystemViewModel;

		public SplitCommunicationAction(SystemViewModel system, IViewModelContainer viewModelContainer,
			                            CommunicationViewModel target, Point2D splitPoint) : this(system, viewModelContainer, target)
		{
			// The point whose index equals splitIndex starts the second part. For points P0..P3
			// with splitIndex 2, the first part is P0,P1,S and the second is S,P2,P3. If no index
			// matches, every point goes to the first part.
			var splitIndex = Target.IndexOfCommunicationPointBeforePoint(splitPoint);
			var splitPointViewModel = new CommunicationPointViewModel(SystemViewModel, splitPoint);

			// This changes the target itself at construction, before any do.
			Target.ClearEndPointElevations();
			var splitPointPassed = false;
			for (var i = 0; i < Target.Points.Count; i++)
			{
				var point = Target.Points[i];
				if (i == splitIndex)
					splitPointPassed = true;
				if (!splitPointPassed)
					_firstVisual.AddPointLast(point.Clone());
				else
					_secondVisual.AddPointLast(point.Clone());
			}
			_firstVisual.AddPointLast(splitPointViewModel.Clone());
			_secondVisual.AddPointFirst(splitPointViewModel.Clone());
		}

		public SplitCommunicationAction(SystemViewModel systemModel, IViewModelContainer viewModelContainer,
			                            CommunicationViewModel target, CommunicationPointViewModel splitPoint)
			                            : this(systemModel, viewModelContainer, target)
		{
			// Only a Simple point is accepted; any other type throws before any points are copied.
			if (splitPoint.Type != PointType.Simple)
				throw new ArgumentException("Split point must be only SimplePoint");

			// The entry matching splitPoint under == is skipped and replaced by fresh points at
			// its location. For P0,P1,S,P2 the parts are P0,P1,S' and S',P2. If nothing matches,
			// every point stays in the first part.
			var splitPointPassed = false;
			for (var i = 0; i < Target.Points.Count; i++)
			{
				var point = Target.Points[i];
				if (splitPoint == Target.Points[i])
				{
					splitPointPassed = true;
					continue;
				}
				if (!splitPointPassed)
					_firstVisual.AddPointLast(point.Clone());
				else
					_secondVisual.AddPointLast(point.Clone());
			}

			_firstVisual.AddPointLast(new CommunicationPointViewModel(SystemViewModel, splitPoint.Location));
			_secondVisual.AddPointFirst(new CommunicationPointViewModel(SystemViewModel, splitPoint.Location));
		}

		public CommunicationViewModel FirstVisual => _firstVisual;

		public CommunicationViewModel SecondVisual => _secondVisual;

		private CommunicationViewModel Target { get; set; }

		protected override void InternalDo()
		{
			ViewModelContainer.AddViewModel(_firstVisual);
			ViewModelContainer.AddViewModel(_secondVisual);
			ViewModelContainer.RemoveViewModel(Target);

			// The item is read before Disconnect because a disconnected end point reports no item.
			// The target's first end goes to the first visual, and its second end goes to the
			// second visual.
			if (Target.EndPoint1.IsConnected)
			{
				var endPoint1Item = Target.EndPoint1.Item;
				endPoint1Item.Disconnect(Target.EndPoint1);
				endPoint1Item.Connect(_firstVisual.EndPoint1);
			}

			if (Target.EndPoint2.IsConnected)
			{
				var endPoint2Item = Target.EndPoint2.Item;
				endPoint2Item.Disconnect(Target.EndPoint2);
				endPoint2Item.Connect(_secondVisual.EndPoint2);
			}
		}

		protected override void InternalUndo()
		{
			// Do must have run first, or the connections moved below do not match.
			if (_firstVisual == null || _secondVisual == null || Target == null)
				throw new InvalidOperationException("Visuals can not be null");

			ViewModelContainer.RemoveViewModel(_firstVisual);
			ViewModelContainer.RemoveViewModel(_secondVisual);
			ViewModelContainer.AddViewModel(Target);

			if (_firstVisual.EndPoint1.IsConnected)
			{
				var endPoint1Item = _firstVisual.EndPoint1.Item;
				endPoint1Item.Disconnect(_firstVisual.EndPoint1);
				endPoint1Item.Connect(Target.EndPoint1);
			}

			if (_secondVisual.EndPoint2.IsConnected)
			{
				var endPoint2Item = _secondVisual.EndPoint2.Item;
				endPoint2Item.Disconnect(_secondVisual.EndPoint2);
				endPoint2Item.Connect(Target.EndPoint2);
			}
		}
	}
}
