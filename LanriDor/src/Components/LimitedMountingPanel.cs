using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Input;
using Vrf;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design;
using SystemPart = Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart;

namespace LanriDor.Components
{
	/// <summary>
	/// A mounting panel inside a dialog: it has no grab-tool menu, and it can show other system parts
	/// of the building under its own, drawn from their drawings at this panel's view.
	/// </summary>
	internal abstract class LimitedMountingPanel : MountingPanel
	{
		private readonly Dictionary<SystemPart, VrfDrawing> _referenceSystemParts = new Dictionary<SystemPart, VrfDrawing>();
		private int _addedMenuItems;

		protected LimitedMountingPanel(IObjectStorage<IViewModelContainer, VrfDrawing> drawingStorage, SystemViewModel systemViewModel,
		                               IViewModelContainer viewModelContainer)
			: base(drawingStorage, systemViewModel, viewModelContainer)
		{
		}

		/// <summary>
		/// The parts shown for reference, with the drawing each is rendered from.
		/// </summary>
		protected IDictionary<SystemPart, VrfDrawing> ReferenceSystemParts
		{
			get { return _referenceSystemParts; }
		}

		/// <summary>
		/// Adds a command of the dialog to the panel's context menu, after the ones added before it.
		/// </summary>
		internal void AddMenuItem(ICommand command, Func<object> parameterProvider, Image image, int textId)
		{
			AddContextMenuItem(textId, command, parameterProvider, _addedMenuItems++, image);
		}

		protected void AddReferenceSystemPart(SystemPart systemPart)
		{
			if (_referenceSystemParts.ContainsKey(systemPart))
				return;

			_referenceSystemParts.Add(systemPart, DrawingStorage.Get(systemPart));
			Invalidate();
		}

		protected void ClearReferenceSystemParts()
		{
			foreach (var systemPart in _referenceSystemParts.Keys.ToList())
				DrawingStorage.Release(systemPart);
			_referenceSystemParts.Clear();
			Invalidate();
		}

		/// <summary>
		/// The reference part drawn over the whole panel at this panel's origin and zoom; null when
		/// the panel has no area. The caller disposes the image.
		/// </summary>
		protected Image GetReferenceImage(Graphics graphics, SystemPart systemPart, VrfDrawing drawing)
		{
			var size = ClientSize;
			if (size.Width <= 0 || size.Height <= 0)
				return null;

			var image = new Bitmap(size.Width, size.Height, graphics);
			using (var imageGraphics = Graphics.FromImage(image))
			{
				drawing.Render(imageGraphics, this);
			}
			return image;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				ClearReferenceSystemParts();
			base.Dispose(disposing);
		}
	}
}
