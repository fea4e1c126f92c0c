/*
 * Provides two static keyed storages: one builds drawings for view-model containers, and the other
 * renders unit images. A unit's model name is resolved to a DXF file through UnitFileMapping. The
 * file is loaded into a layer, and that layer is rendered into an EMF+ metafile framed by the
 * layer's bounding box. The screen's device context serves as the metafile's reference.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Vrf;
using Vrf.Design;
using Vrf.Dxf;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design;
using LanriDor.Design.Visuals.DxfVisuals;

namespace LanriDor.Classes
{
	static class DrawingProvider
	{
		static DrawingProvider()
		{
			// Each storage is handed one of the private factory methods below to create its
			// values.
			Drawings = new ObjectStorage<IViewModelContainer, VrfDrawing>(CreateDrawing, true);
			// Model-name keys are compared case-insensitively under the invariant culture.
			UnitsDxf = new ObjectStorage<string, Image>(CreateImageForUnit, StringComparer.InvariantCultureIgnoreCase, true);
		}

		public static IObjectStorage<IViewModelContainer, VrfDrawing> Drawings { get; private set; }
		public static IObjectStorage<string, Image> UnitsDxf { get; private set; }

		private static VrfDrawing CreateDrawing(IViewModelContainer viewModelContainer)
		{
			// Only a principle SystemViewModel yields a PrincipleDrawing. Any other container is
			// cast to SystemPart, so an unrelated type throws InvalidCastException.
			var system = viewModelContainer as Vrf.Presentation.ViewModels.Principle.SystemViewModel;
			if (system != null)
			{
				return new PrincipleDrawing(system);
			}

			return new MountingDrawing((Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart)viewModelContainer);
		}

		private static Image CreateImageForUnit(string modelName)
		{
			string fileName = UnitFileMapping.Instance.GetFileName(modelName);
			// A model with no mapped file gets a null image.
			if (string.IsNullOrEmpty(fileName))
				return null;

			var document = DxfDocument.Load(fileName, null);

			var layer = new DxfLayer(null) { DxfDocument = document, IgnoreSpatialIndex = true };
			// A document whose layer has no bounding box also gets a null image.
			if (!layer.BoundingBox.HasValue)
			{
				return null;
			}

			Image image = null;
#pragma warning disable CA1416
			// The screen graphics supply the HDC the Metafile constructor needs. That HDC must be
			// released in the finally block before the graphics are disposed.
			using (Graphics screenGraphics = Graphics.FromHwnd(IntPtr.Zero))
#pragma warning restore CA1416
			{
#pragma warning disable CA1416
				var deviceContext = screenGraphics.GetHdc();
#pragma warning restore CA1416
				try
				{
					var boundingBox = layer.BoundingBox.Value;
					// The metafile frame equals the bounding box, measured in pixels.
					image = new Metafile(deviceContext, (RectangleF)boundingBox, MetafileFrameUnit.Pixel, EmfType.EmfPlusOnly);
					using (Graphics graphics = Graphics.FromImage(image))
					{
						graphics.SetClip((RectangleF)boundingBox);

						var viewport = new SimpleViewport
						{
							Bounds = boundingBox,
							CoordinateSystem = { Origin = new Point2D(0, boundingBox.Bottom + boundingBox.Y), Zoom = 1 }
						};
						graphics.SmoothingMode = SmoothingMode.AntiAlias;
						layer.Render(graphics, viewport);
					}
				}
				finally
				{
#pragma warning disable CA1416
					screenGraphics.ReleaseHdc(deviceContext);
#pragma warning restore CA1416
				}
			}

			// The metafile is returned undisposed, so whoever receives it owns it.
			return image;
		}
	}
}
