/*
 * Base visual for system elements that keeps a warning icon in step with the view model's
 * HasWarnings property and draws a translucent highlight when the element is selected. Activate
 * subscribes to HasWarnings and refreshes the icon at once. Deactivate removes the icon and
 * unsubscribes, so the two calls are expected in pairs. Subclasses supply the outline points for
 * the highlight. Subclasses that implement IWarningsOwner supply the icon's location.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Adorners;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Adorners;

namespace LanriDor.Design.Visuals
{
	public abstract class SystemVisual : VrfVisual
	{
		public const double MinTextSize = 9.0;
		public const double MaxTextSize = 36.0;

		protected SystemVisual(VrfDrawing drawing, Drawing.Layer layer, SystemElementViewModel viewModel)
			: base(drawing, layer, viewModel)
		{
		}

		public bool Highlighted
		{
			get;
			internal set;
		}

		public override void Activate()
		{
			base.Activate();
			// The immediate refresh shows an icon for warnings that already exist, without waiting
			// for a change.
			NotifyPropertyChanged.Subscribe(this.ViewModel, "HasWarnings", new PropertyChangedEventHandler(this.SystemElementOnHasWarningsChanged));
			RefreshWarningIcon();
		}

		private void SystemElementOnHasWarningsChanged(object sender, PropertyChangedEventArgs e)
		{
			this.RefreshWarningIcon();
		}		

		public override void Deactivate()
		{
			base.Deactivate();
			this.RemoveWarningIcon();
			NotifyPropertyChanged.Unsubscribe(this.ViewModel, "HasWarnings", new PropertyChangedEventHandler(this.SystemElementOnHasWarningsChanged));
		}

		public SystemElementViewModel ViewModel
		{
			get { return (SystemElementViewModel)base.ViewModel; }
		}

		protected virtual Color HighlightedColor
		{
			get
			{
				return Color.Cyan;
			}
		}

		protected DashStyle DashStyle
		{
			get { return this.Selected ? DashStyle.Dot : DashStyle.Solid; }
		}

		protected bool Selected
		{
			get
			{
				// Communication connectors count as selected from the container's selection list
				// rather than their own Selected flag.
				if (ViewModel is CommunicationConnectorViewModel)
				{
					return Drawing.ViewModelContainer.SelectedItems.Contains(ViewModel);
				}

				return ViewModel.Selected;
			}
		}

		protected virtual IEnumerable<Point2D> GetSelectionPoints(IViewport viewport)
		{
			return null;
		}

		protected override void RenderVisual(Graphics g, IViewport viewport)
		{
			if (this.Selected)
			{
				var pts = this.GetSelectionPoints(viewport);
				if (pts != null)
				{
					// The points are inflated about the center of their bounds by 4 screen units
					// converted to world units. They are then filled with HighlightedColor at
					// alpha 125 of 255.
					var list = pts.ToList();

					var bounds = list.GetBounds();
					var inflateBounds = bounds.Center().InflatePoints(list, viewport.ToWorld(4));
					list = inflateBounds.ToList();

					using(var brush = new SolidBrush(Color.FromArgb(125, HighlightedColor)))
					{
						viewport.FillPolygon(g, brush, list);
					}
				}
			}
		}

		private void AddWarningIcon()
		{
			var warningsOwner = this as IWarningsOwner;

			if(warningsOwner != null)
			{
				// The resolver variant is chosen when any of the model's warnings can be resolved
				// for this view model. The location is a lambda, so it is evaluated against
				// whichever viewport asks.
				var type = this.ViewModel.Model.GetWarnings().Any(warning => Resolver.CanResolve(warning.Id, this.ViewModel)) 
					? WarningIcon.IconType.WarningWithResolver : WarningIcon.IconType.Warning;

				var icon = new WarningIcon(Drawing, viewport => warningsOwner.GetWarningLocation(viewport), type);
				AdornersManager.AddAdorner(this, icon, true);
			}
		}

		private void RemoveWarningIcon()
		{
			AdornersManager.RemoveAdorner(this, AdornerKeys.WarningIcon);
		}

		private void RefreshWarningIcon()
		{
			// Removing first means each refresh rebuilds the icon with the current warning type,
			// or leaves none.
			this.RemoveWarningIcon();
			if (this.ViewModel.HasWarnings)
			{
				this.AddWarningIcon();
			}
		}
	}
}
