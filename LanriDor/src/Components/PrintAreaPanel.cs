using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Design;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Classes.structs;
using LanriDor.Design;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Components
{
	/// <summary>
	/// The building view of the print area dialog: the parts of a system whose print areas are
	/// chosen are shown over one another, each selection drawn on this panel and read back in the
	/// coordinates of its own part. The parts can be shown in their real colours or each in the
	/// colour of its selection.
	/// </summary>
	internal sealed class PrintAreaPanel : LimitedMountingPanel
	{
		private readonly List<SelectionInfo> _selections = new List<SelectionInfo>();
		private readonly HashSet<SelectionInfo> _hiddenSelections = new HashSet<SelectionInfo>();
		private bool _unifyColors;

		public PrintAreaPanel(IObjectStorage<IViewModelContainer, VrfDrawing> drawingStorage, SystemViewModel systemViewModel,
		                      IViewModelContainer viewModelContainer)
			: base(drawingStorage, systemViewModel, viewModelContainer)
		{
		}

		/// <summary>
		/// True draws every part in the colour of its selection instead of its own colours.
		/// </summary>
		public bool UnifyColors
		{
			get { return _unifyColors; }
			set
			{
				_unifyColors = value;
				Invalidate();
			}
		}

		public void AddSelection(SelectionInfo selectionInfo)
		{
			_selections.Add(selectionInfo);
			if (selectionInfo.SystemPart != ViewModelContainer)
				AddReferenceSystemPart(selectionInfo.SystemPart);
		}

		public void ShowAllReferenceSystemPart()
		{
			_hiddenSelections.Clear();
			Invalidate();
		}

		public void ShowReferenceSystemPart(SelectionInfo selectionInfo)
		{
			_hiddenSelections.Remove(selectionInfo);
			Invalidate();
		}

		public void HideReferenceSystemPart(SelectionInfo selectionInfo)
		{
			_hiddenSelections.Add(selectionInfo);
			Invalidate();
		}

		/// <summary>
		/// Shows or hides the building layout under the parts.
		/// </summary>
		public void UpdateBackgroundVisibility(bool visible)
		{
			Drawing.BackgroundLayer.Visible = visible;
			Drawing.DxfLayer.Visible = visible;
			Invalidate();
		}

		/// <summary>
		/// Places the selection visual on the area its fit option gives in the selection's part.
		/// </summary>
		public void SelectArea(PrintSelection selection, SelectionInfo selectionInfo)
		{
			selection.SelectArea(GetPartViewport(), this, selectionInfo, GetPartDrawing(selectionInfo));
		}

		/// <summary>
		/// The area of the selection visual, in the coordinates of the selection's part.
		/// </summary>
		public SelectionArea GetSelectedArea(PrintSelection selection, SelectionInfo selectionInfo)
		{
			return selection.GetSelectedArea(GetPartViewport(), this);
		}

		private MountingDrawing GetPartDrawing(SelectionInfo selectionInfo)
		{
			VrfDrawing drawing;
			if (selectionInfo.SystemPart != ViewModelContainer && ReferenceSystemParts.TryGetValue(selectionInfo.SystemPart, out drawing))
				return (MountingDrawing) drawing;
			return Drawing;
		}

		/// <summary>
		/// The parts are drawn at this panel's view, so a part's viewport is a copy of it.
		/// </summary>
		private IViewport GetPartViewport()
		{
			var viewport = new SimpleViewport { Bounds = ((IViewport) this).Bounds };
			viewport.CoordinateSystem.Origin = CoordinateSystem.Origin;
			viewport.CoordinateSystem.Zoom = CoordinateSystem.Zoom;
			return viewport;
		}

		/// <summary>
		/// The shown parts are drawn under this panel's own drawing.
		/// </summary>
		protected override void RenderDrawing(Graphics g, VrfDrawing drawing)
		{
			foreach (var selectionInfo in _selections)
			{
				VrfDrawing partDrawing;
				if (_hiddenSelections.Contains(selectionInfo) ||
				    !ReferenceSystemParts.TryGetValue(selectionInfo.SystemPart, out partDrawing))
					continue;

				var image = GetReferenceImage(g, selectionInfo.SystemPart, partDrawing);
				if (image == null)
					continue;

				using (image)
				using (var attributes = new ImageAttributes())
				{
					if (_unifyColors)
						attributes.SetColorMatrix(GetColorMatrix(selectionInfo.Color));
					g.DrawImage(image, ClientRectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
				}
			}

			base.RenderDrawing(g, drawing);
		}

		/// <summary>
		/// Turns each pixel grey by its luminance and then tints it with the colour, keeping alpha.
		/// </summary>
		private static ColorMatrix GetColorMatrix(Color color)
		{
			float r = color.R / 255f, g = color.G / 255f, b = color.B / 255f;
			return new ColorMatrix(
				new[]
				{
					new[] { 0.299f * r, 0.299f * g, 0.299f * b, 0.0f, 0.0f },
					new[] { 0.587f * r, 0.587f * g, 0.587f * b, 0.0f, 0.0f },
					new[] { 0.114f * r, 0.114f * g, 0.114f * b, 0.0f, 0.0f },
					new[] { 0.0f, 0.0f, 0.0f, 1.0f, 0.0f },
					new[] { 0.0f, 0.0f, 0.0f, 0.0f, 1.0f },
				});
		}
	}
}
