/*
 * Abstract view model holding a point type that only subclasses set, plus two abstract flags
 * subclasses define.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels {
	public abstract class CommunicationPointViewModelBase : ViewModel {
		public PointType Type {
			get;
			protected set;
		}

		public abstract bool IsEndPoint { get; }
	
		public abstract bool IsOnSegmentOrUnconnected { get; }
	}
}
