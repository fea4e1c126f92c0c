/*
 * Draws an indoor unit on a mounting drawing and keeps its valve and AHU-kit adorners in step with
 * the unit's view model. Activate adds the adorners whose flags are already set, subscribes
 * handlers to model and view-model property changes, and refreshes the DXF image. Deactivate drops
 * exactly the same subscriptions, so the two calls must stay paired. Rendering stacks text lines
 * from TextLocation downward: the unit text, the group label, boxed controller labels in the
 * wiring schema, and a cooling-only label in the pipes schema. The Panel property keeps the panel
 * the current image was built for, and ChangeDxfImage compares it with the model's panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using static LanriDor.Classes.DrawingProvider;
using LanriDor.Design.Adorners;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;
using Vrf;
using Vrf.Design;
using Vrf.Design.Adorners;
using static Vrf.Design.Drawing;
using Vrf.Core;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Mounting
{
	[Tool(typeof(IndoorTool))]
	[SplitTool(typeof(SplitIndoorTool))]
	class Indoor : VrfUnit
	{
		public Indoor(MountingDrawing drawing, Layer layer, IndoorViewModel model)
			: base(drawing, layer, model)
		{
			// Captured here so the first ChangeDxfImage has a current panel to compare against the
			// model's panel.
			Panel = ViewModel.Model.Panel;
		}

		public IndoorViewModel ViewModel
		{
			get { return (IndoorViewModel)base.ViewModel; }
		}

		public TSIndoorPanel Panel { get; set; }

		public override void Activate()
		{
			base.Activate();

			// The change handlers only react to later changes, so an adorner whose flag is already
			// set must be added here.
			if (ViewModel.HasExpansionValve)
			{
				AddExpansionValveAdorner();
			}

            NotifyPropertyChanged.Subscribe(ViewModel.Model, "HasExpansionValve", ViewModelOnHasExpansionValveChanged);
			NotifyPropertyChanged.Subscribe(ViewModel.Model, "HasRapValve", ViewModelOnHasRapValveChanged);
			NotifyPropertyChanged.Subscribe(ViewModel.Model, "HasAhuKitsInternalBranches", ViewModelOnHasAhuKitsInternalBranchesChanged);

			NotifyPropertyChanged.Subscribe(ViewModel, "AhuLength", ViewModelOnAhuSizeChanged);
			NotifyPropertyChanged.Subscribe(ViewModel, "AhuWidth", ViewModelOnAhuSizeChanged);

            NotifyPropertyChanged.Subscribe(ViewModel.Model, "Panel", ViewModelOnPanelChanged);

			if (ViewModel.Model.HasAhuKitsInternalBranches)
			{
				AddAhuKitsInternalBranchesAdorner();
			}

			ChangeDxfImage();
		}

		public override void Deactivate()
		{
			base.Deactivate();
            // Each subscription from Activate is removed with the same object, property name and
            // handler; any mismatch would leave a handler attached after deactivation.
            NotifyPropertyChanged.Unsubscribe(ViewModel.Model, "HasExpansionValve", ViewModelOnHasExpansionValveChanged);
            NotifyPropertyChanged.Unsubscribe(ViewModel.Model, "HasRapValve", ViewModelOnHasRapValveChanged);
			NotifyPropertyChanged.Unsubscribe(ViewModel.Model, "HasAhuKitsInternalBranches", ViewModelOnHasAhuKitsInternalBranchesChanged);

			NotifyPropertyChanged.Unsubscribe(ViewModel, "AhuLength", ViewModelOnAhuSizeChanged);
			NotifyPropertyChanged.Unsubscribe(ViewModel, "AhuWidth", ViewModelOnAhuSizeChanged);

            NotifyPropertyChanged.Unsubscribe(ViewModel.Model, "Panel", ViewModelOnPanelChanged);
		}

		protected override void RenderUnit(System.Drawing.Graphics g, IViewport viewport, Point2D[] points, Point2D[] screenPoints)
		{
			// Only text is drawn here, placed using the axis-aligned bounds of the unit's points.
			DisplayText(g, viewport, points.GetBounds());
		}

		protected override void DisplayText(Graphics g, IViewport viewport, Rectangle boundingBox)
		{
			base.DisplayText(g, viewport, boundingBox);

            // Text is centred horizontally and hangs below its location; the brush is white at
            // alpha 127 of 255, so text sits on a half-transparent backing.
            var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
			var backBrush = new SolidBrush(System.Drawing.Color.FromArgb(127, 255, 255, 255));
			// The font size is 0.050 drawing units divided by the system scale and converted to
			// screen units, so text grows and shrinks with zoom.
			var sizedFont = viewport.ToScreen(0.050 / Drawing.SystemPart.Scale);

            if (!string.IsNullOrEmpty(ViewModel.GetIndoorUnitText()))
            {
                var size = viewport.DrawTextInScreen(g, TextLocation, ViewModel.GetIndoorUnitText(), System.Drawing.Brushes.DarkSlateBlue,
                    sizedFont, format, backBrush);
                // Moving TextLocation down by each drawn line's height makes the following lines
                // stack beneath it.
                TextLocation = TextLocation.Add(0, size.Height);
            }

			if (ViewModel.HasGroup || ViewModel.Model.HasAhuGroup)
			{
				// The group label turns red when the model has group warnings.
				var groupTextBrush = VrfWarnings.HasGroupWarnings(ViewModel.Model) ? Brushes.Red : Brushes.DarkSlateGray;
				var size = viewport.DrawTextInScreen(g, TextLocation, GetGroupText(ViewModel), groupTextBrush,
					sizedFont, format, backBrush);
				TextLocation = TextLocation.Add(0, size.Height);
			}

			if (Drawing.System.ActiveSchema == ActiveSchema.Wires)
			{
				var controllers = GetControllers(ViewModel.Model);

				if (controllers.Count > 0)
				{
					var font = new Font("Arial", (float)sizedFont.Coerce(9, 36));
					// GetControllers returned at least one label, so Aggregate has input. The
					// joined labels, e.g. "R"+"S"+"T10" = "RST10", are measured with centred
					// alignment to find the left edge of a centred row. TextLocation then moves to
					// that edge plus one space width, and near alignment draws the labels left to
					// right from there.
					var stringSize = g.GetTextBounds(TextLocation, font, controllers.Aggregate((c1, c2) => c1 + c2), format);
					TextLocation = stringSize.Location.Add(g.MeasureString(" ", font).Width, 0);

					format.Alignment = StringAlignment.Near;
					foreach (var controller in controllers)
					{
						var size = viewport.DrawTextInScreen(g, TextLocation, controller, System.Drawing.Brushes.DarkSlateBlue,
							sizedFont, format, backBrush);
						g.DrawRectangle(Pens.DarkSlateBlue, (float) size.X, (float) size.Y, (float) size.Width, (float) size.Height);
						// Each label is boxed, and the location then advances by the label's width
						// so the boxes sit side by side.
						TextLocation = TextLocation.Add(size.Width, 0);
					}
				}
			}

			// Far line alignment puts the label's bottom at the top centre of the bounding box, so
			// it sits above the unit; TextLocation is not advanced.
			if (ViewModel.IsCoolingOnly && Drawing.System.ActiveSchema == ActiveSchema.Pipes)
			{
				var startingLocation = boundingBox.Location.Add(boundingBox.Width / 2, 0);
				format = new StringFormat {Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far};
                viewport.DrawTextInScreen(g, startingLocation, TSApplication.Instance.translateString(961),
					System.Drawing.Brushes.DarkSlateBlue, sizedFont, format, backBrush);
			}
		}

		/// <summary>
		/// "M; " marks a master: a unit in a wire group gets it only when it is the same object as
		/// the group's Master, while a unit in an AHU group always gets it. The result is empty
		/// when the unit is in neither kind of group.
		/// </summary>
		internal static string GetGroupText(IIndoorViewModel indoorViewModel)
		{
			var sb = new StringBuilder();

			if (indoorViewModel.HasGroup)
			{
				if (indoorViewModel.WireGroup.Master == indoorViewModel)
				{
					sb.Append("M; ");
				}

				sb.AppendFormat("{0} {1}", TSApplication.Instance.translateString(241), indoorViewModel.WireGroup.Id);
			}
			else if (indoorViewModel.Model.HasAhuGroup)
			{
				sb.Append("M; ");
				sb.AppendFormat("{0} {1}", TSApplication.Instance.translateString(241), indoorViewModel.Model.GetGroupIdForAhuUnit());
			}

			return sb.ToString();
		}

        /// <summary>
        /// Labels come in a fixed order: main controller, sub controller, T10, remote sensor, then
        /// IA. A controller id of zero or less adds nothing.
        /// </summary>
        internal static List<string> GetControllers(IndoorModel model)
        {
            var strControllers = new List<string>();
            if (model.MainController > 0)
            {
                strControllers.Add(GetControllerIdentifier(model.MainController));
            }
            if (model.SubController > 0)
            {
                strControllers.Add(GetControllerIdentifier(model.SubController));
            }
            if (model.T10)
            {
                strControllers.Add("T10");
            }
            if (model.RemoteSensor)
            {
                strControllers.Add(model.RemoteSensorModelAbbreviation);
            }

            if (model.InterfaceAdaptorForFsm)
            {
                strControllers.Add("IA");
            }
            return strControllers;
        }

        /// <summary>
        /// Ids 3, 10 and 11 share "W". Any other unmapped id throws, and that exception reaches
        /// GetControllers and DisplayText.
        /// </summary>
        internal static string GetControllerIdentifier(int controllerId)
        {
            switch (controllerId)
            {
                case 1:
                    return "R";
                case 2:
                    return "S";
                case 3:
                case 10:
                case 11:
                    return "W";
                case 8:
                    return "SP";
                case 14:
                    return "H";
                default:
                    throw new Exception("Controller identifier not defined.");
            }
        }

		private void ViewModelOnHasExpansionValveChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// The old adorner is removed before a new one is added, so setting the flag twice does
			// not stack two adorners.
			AdornersManager.RemoveAdorner(this, AdornerKeys.ExpansionValve);
			if (ViewModel.HasExpansionValve)
			{
				AddExpansionValveAdorner();
			}
		}

		private void ViewModelOnAhuSizeChanged(object sender, PropertyChangedEventArgs e)
		{
			// Bounds are recomputed first, and each enabled adorner is then rebuilt; the RAP valve
			// and AHU kit adorners also take their size from GetSize.
			RefreshBounds();

			AdornersManager.RemoveAdorner(this, AdornerKeys.ExpansionValve);
			if (ViewModel.HasExpansionValve)
			{
				AddExpansionValveAdorner();
			}

            AdornersManager.RemoveAdorner(this, AdornerKeys.RapValve);
            if (ViewModel.HasRapValve)
            {
                AddRapValveAdorner();
            }

            AdornersManager.RemoveAdorner(this, AdornerKeys.AhuKitsInternalBranches);
            if (ViewModel.Model.HasAhuKitsInternalBranches)
			{
				AddAhuKitsInternalBranchesAdorner();
			}
		}

		private void ViewModelOnHasRapValveChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// When the flag is true the adorner is added; when false it is removed by its key.
			if (ViewModel.HasRapValve)
			{
				AddRapValveAdorner();
			}
			else
			{
				AdornersManager.RemoveAdorner(this, AdornerKeys.RapValve);
			}
		}

		private void ViewModelOnHasAhuKitsInternalBranchesChanged(object sender, PropertyChangedEventArgs e)
		{
			if (ViewModel.Model.HasAhuKitsInternalBranches)
			{
				AddAhuKitsInternalBranchesAdorner();
			}
			else
			{
				AdornersManager.RemoveAdorner(this, AdornerKeys.AhuKitsInternalBranches);
			}
		}

        private void ViewModelOnPanelChanged(object sender, PropertyChangedEventArgs e)
        {
            // This runs before Panel is updated, so the current image key still uses the old panel
            // and the new key uses the model's panel.
            ChangeDxfImage();

            Panel = ViewModel.Model.Panel;
            
            RefreshBounds();
        }

		private void AddExpansionValveAdorner()
		{
			// The location is worked out each time the adorner asks for it, so it follows later
			// moves. It is offset from the unit's location by half the bounds less 0.110/scale on
			// each axis, then rotated about that location by the negated rotation. For bounds 2 by
			// 1 at scale 1, the offset is (0.89, 0.39).
			Func<IViewport, Point2D> location = viewport => MathUtils.RotatePoint(ViewModel.Location, ViewModel.Location.Add(Bounds.Width / 2, Bounds.Height / 2).Subtract(0.110 / Drawing.SystemPart.Scale, 0.110 / Drawing.SystemPart.Scale), -ViewModel.Rotation);
            var adorner = new ExpansionValve(Drawing, location, () => 0.16 / Drawing.SystemPart.Scale, () => Drawing.System.ActiveSchema == ActiveSchema.Pipes, ViewModel.ExpansionValve);
			AdornersManager.AddAdorner(this, adorner);
		}

		private void AddRapValveAdorner()
		{
			// The anchor is Bounds.Location plus the unit's location, moved right by a tenth of
			// the width and down by eight ninths of the height. For bounds at (0, 0) of 2 by 0.9,
			// the offset is (0.2, 0.8).
			Func<IViewport, Point2D> location = viewport => MathUtils.RotatePoint(ViewModel.Location, Bounds.Location.Add(ViewModel.Location).Add(Bounds.Width / 10, Bounds.Height - (Bounds.Height / 9)), -ViewModel.Rotation);
            var adorner = new RapValve(Drawing, location, GetSize, () => Drawing.System.ActiveSchema == ActiveSchema.Pipes);
			AdornersManager.AddAdorner(this, adorner);
		}

		private void AddAhuKitsInternalBranchesAdorner()
		{
			// The anchor is offset by one adorner size across and by the height less one size
			// down, so the AHU kit adorner sits near the bottom-left corner before rotation.
			Func<IViewport, Point2D> location = viewport => MathUtils.RotatePoint(ViewModel.Location, Bounds.Location.Add(ViewModel.Location).Add(GetSize(), Bounds.Height - GetSize()), -ViewModel.Rotation);
            var adorner = new AhuKitsInternalBranches(Drawing, location, GetSize, () => Drawing.System.ActiveSchema == ActiveSchema.Pipes, ViewModel.Model);
			AdornersManager.AddAdorner(this, adorner);
		}

		private double GetSize()
		{
            // The size is a seventh of the smaller of depth and width, divided by the scale. For
            // depth 0.7, width 1.4 and scale 1, it is 0.1.
            return Math.Min(ViewModel.Depth, ViewModel.Width) / 7 / Drawing.SystemPart.Scale;
		}

        protected override void ChangeDxfImage()
        {
            string currentDxf = GetDxfImageKey(ModelName, Panel);
            string newDxf = GetDxfImageKey(ViewModel.ModelName, ViewModel.Model.Panel);

            ProcessDxfImageSwitching(currentDxf, newDxf);
        }

        private string GetDxfImageKey(string modelName, TSIndoorPanel panel)
        {
            // An unknown model name gives a null key.
            var indoorData = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(modelName);
            if (indoorData == null)
            {
                return null;
            }

            // For a model with a panel set, the panel must equal one of the set's panels. A match
            // with a panel that has its own image uses that panel's model name; any other match
            // uses the unit's model name.
            if (indoorData.PanelSetId != 0)
            {
                var anyPanelMatching = indoorData.PanelSet.Select(p => p.Panel).Any(p => p == panel);
                if (anyPanelMatching)
                {
                    return panel == null || !panel.HasOwnDxfImage ? modelName : panel.ModelName;
                }
            }
            else if (panel == null)
            {
                return modelName;
            }

            return null;
        }

        protected override void ReleaseOldImage()
        {
            // The key is built from the view model's current model name and its Panel property.
            string key = GetDxfImageKey(ViewModel.ModelName, ViewModel.Panel);
            UnitsDxf.Release(key);
        }
	}
}
