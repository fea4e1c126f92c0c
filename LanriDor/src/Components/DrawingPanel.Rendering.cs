using System;
using System.Drawing;
using System.Windows.Forms;
using Vrf;
using Vrf.Presentation.ViewModels;
using LanriDor.Design;

namespace LanriDor.Components
{
	public abstract partial class DrawingPanel
	{
		/// <summary>
		/// Paints the drawing over its background colour at the panel's origin and zoom.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			var drawing = Drawing;
			if (drawing == null)
				return;

			e.Graphics.Clear(drawing.BackgroundColor);
			RenderDrawing(e.Graphics, drawing);
		}

		/// <summary>
		/// Part of the panel that a fitted box fills.
		/// </summary>
		private const double ZoomTo100Fill = 0.9;

		/// <summary>
		/// The zoom and origin that fit the box in the panel; false for no box or an empty one.
		/// </summary>
		protected bool TryFitBounds(Vrf.Rectangle? bounds, out double zoom, out Point2D origin)
		{
			zoom = 0;
			origin = Point2D.Empty;
			if (!bounds.HasValue || ClientSize.Width <= 0 || ClientSize.Height <= 0)
				return false;

			var box = bounds.Value;
			if (MathUtils.Equals(box.Width, 0d) || MathUtils.Equals(box.Height, 0d))
				return false;

			zoom = Math.Min(ClientSize.Width / box.Width, ClientSize.Height / box.Height) * ZoomTo100Fill;
			// The box centre goes to the panel centre: screen x = origin x + world x * zoom and
			// screen y = origin y - world y * zoom.
			var center = new Point2D(box.X + box.Width / 2, box.Y + box.Height / 2);
			origin = new Point2D(ClientSize.Width / 2d - center.X * zoom, ClientSize.Height / 2d + center.Y * zoom);
			return true;
		}

		protected virtual void RenderDrawing(Graphics g, VrfDrawing drawing)
		{
			drawing.Render(g, this);
		}

		/// <summary>
		/// Brings the main window's figures of the system up to date: the system type logo of the
		/// system window, the duties, indoor count, limit density and charge labels and the pipe size
		/// list; the drawing is refreshed so that the warning icons of its visuals follow.
		/// </summary>
		public void UpdateUserInterfaceAndWarnings(SystemViewModelBase systemViewModel, TSApplication application, TfrmSystem systemForm)
		{
			UpdateSystemTypeLogo();
			UpdateDutiesTab(systemViewModel.Model.LegacyModel, application);
			BuildListofPipeSizes();
			if (Drawing != null)
				Drawing.Refresh();
		}
	}
}
