/*
 * Writes the mounting drawing's interface adaptors, units and communication points into the DXF
 * output through _dxfComposer. ExportUnits handles the adaptors on the wires layer first. Then,
 * for each unit on the units layer, it draws the body, the RAP valve, the expansion valve and the
 * text labels. All geometry follows one pattern: the visual's Bounds is shifted by the view
 * model's location, its corners are rotated about that location by GetRotationAngle, and
 * real-world sizes are divided by the system part's Scale. Block inserts and their attribute
 * values come from _blocksExporter. Text labels are SText entities placed with GetPointForFill,
 * which sizes strings through GDI+ measurement.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using Vrf;
using Vrf.Core;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using LanriDor.Classes;
using LanriDor.Design;
using LanriDor.Design.Visuals.Mounting;
using Vrf.Dxf.Tables;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels.Mounting;
using Exception = System.Exception;
using Rectangle = Vrf.Rectangle;
using MathUtils = Vrf.MathUtils;

namespace LanriDor.Persistence
{
    internal sealed partial class MountingDxfExporter : DxfExporter
    {

        /// <summary>
        /// Draws one communication point as block inserts stacked at its location. A non-simple
        /// point gets a circle, then either a valve symbol or elevation and break labels, depending
        /// on its type. breakLength and id are read only for break points.
        /// </summary>
        private void AddCommunicationPoint(Color color, CommunicationPointViewModel point, string layer, double? breakLength = null, string id = null)
        {
            Point2D location = point.Location;
            // Simple points get only the communication point dot and return early. They never get
            // elevation or break labels.
            if (point.Type == PointType.Simple)
            {
                Insert pipePoint = _blocksExporter.CreateInsert(_blocksExporter.GetBlock("Communication point", layer), layer, location, (color),  0);
                _dxfComposer.AddItem(pipePoint);
                return;
            }
            // Every non-simple point gets the circle first, and any further blocks are inserted at
            // the same location on top of it.
            Insert communicationPoint = _blocksExporter.CreateInsert(_blocksExporter.GetBlock("Default circle", layer), layer, location, (color),  0);
            _dxfComposer.AddItem(communicationPoint);
            // Ball valves get only the valve symbol. The elevation and break labels sit in the
            // else branch, so a ball valve with a nonzero elevation shows no elevation text.
            if(point.Type == PointType.BallValve)
            {
                Insert blockValvePoint = _blocksExporter.CreateInsert(_blocksExporter.GetBlock("Block valve", layer), layer, location, (color), 0);
                _dxfComposer.AddItem(blockValvePoint);
            }
            else
            {
                // An elevation within MathUtils tolerance of zero counts as none, so neither the
                // vertical segment nor the elevation arrow is drawn.
                if(!MathUtils.Equals(point.Elevation, 0))
                {
                    // Break points skip the vertical segment symbol because they get the break
                    // block below, but they still receive the elevation arrow text.
                    if (point.Type != PointType.Break)
                    {
                        Insert breakSegmentPoint = _blocksExporter.CreateInsert(_blocksExporter.GetBlock("Vertical segment", layer), layer, location, (color),  0);
                        _dxfComposer.AddItem(breakSegmentPoint);
                    }
                  
                    Insert arrowElevationTextPoint = _blocksExporter.CreateInsert(_blocksExporter.GetBlock("Elevation arrow text", layer), layer, location, (color),  0);
                    // The elevation is formatted to two decimals with _dxfFormatProvider, so 2.5
                    // becomes "2.50" under a period decimal separator. The attribute is attached
                    // before the insert is handed to the composer.
                    _blocksExporter.ExportAttribute(_blocksExporter.GetBlock("Elevation arrow text", layer), arrowElevationTextPoint, layer, "VALUE", point.Elevation.ToString("N2", _dxfFormatProvider));
                    _dxfComposer.AddItem(arrowElevationTextPoint);
                }
                if(point.Type == PointType.Break)
                {
                    Block blockTextPoint = _blocksExporter.GetBlock("Break segment point", layer);
                    Insert breakSegmentTextPoint = _blocksExporter.CreateInsert(blockTextPoint, layer, location, (color), 0);
                    _blocksExporter.ExportAttribute(blockTextPoint, breakSegmentTextPoint, layer, "ID", id, DxfColor.ToACI(color));
                    // VALUE is attached only when a break length was passed and it is nonzero. A
                    // null or 0 length leaves the break label with just its ID.
                    if (breakLength.HasValue && !(MathUtils.Equals(breakLength.Value, 0)))
                    {
                        _blocksExporter.ExportAttribute(blockTextPoint, breakSegmentTextPoint, layer, "VALUE", breakLength.Value.ToString("N2", _dxfFormatProvider));
                    }
                    _dxfComposer.AddItem(breakSegmentTextPoint);
                }
            }
        }

        /// <summary>
        /// Adaptors are written before any unit, so their entities come first in the output. For
        /// each unit the four exports run in a fixed order, which decides the order of that unit's
        /// entities.
        /// </summary>
        private void ExportUnits()
        {
            foreach (var adaptor in _drawing.WiresLayer.Visuals.OfType<InterfaceAdaptor>())
            {
                ExportLocalAdaptor(adaptor);
            }
            foreach (var unit in _drawing.UnitsLayer.Visuals.OfType<VrfUnit>())
            {
                ExportBorders(unit);
                ExportRapValve(unit);
                ExportExpansionValve(unit);
                ExportUnitText(unit);
            }
        }

        /// <summary>
        /// Draws a unit's fill hatch, its optional installation space and maintenance area
        /// outlines, and then either its block insert or a drawn rectangle. Corner points[0]
        /// anchors both the area rectangles and the block.
        /// </summary>
        private void ExportBorders(VrfUnit unit)
        {
            Vrf.Rectangle rec = unit.Bounds;
            // Bounds is relative to the unit, so adding the view-model location gives drawing
            // coordinates before rotation.
            rec.Location = rec.Location.Add(unit.ViewModel.Location);
            Point2D[] points = rec.GetCorners();
            double rotationAngle = GetRotationAngle(unit);
            // Corners are rotated about the unit's location rather than the rectangle's centre,
            // matching how the other unit exports place symbols and text.
            points = MathUtils.RotatePoints(unit.ViewModel.Location, points, rotationAngle);

            DxfItem partFillHatch;
            // Extension units get a different hatch. Both hatches use the same transparency and
            // layer and are added before any outline.
            if (unit.ViewModel.IsExtension())
            {
                partFillHatch = this.CreateExtensionUnitsFillHatch(points, UnitsFillTransparency, UnitsLayer);
            }
            else
            {
                partFillHatch = this.CreateUnitsFillHatch(points, UnitsFillTransparency, UnitsLayer);
            }
            _dxfComposer.AddItem(partFillHatch);

            if (unit.ViewModel.InstallationSpace != null)
            {
                // InstallationSpace is given in real-world units relative to the unit's first
                // corner. GetDestinationPoints scales it and rotates it by the same angle so it
                // turns with the unit.
                Point2D[] installationSpacePoints = GetDestinationPoints(points[0], rotationAngle, (Rectangle) unit.ViewModel.InstallationSpace);
                for (int i = 0; i < installationSpacePoints.Length; i++)
                {
                    // (i + 1) % 4 joins the last corner back to the first, which closes the
                    // outline. The index arithmetic relies on four corners.
                    _dxfComposer.AddItem(CreateBorderLine(installationSpacePoints[i], installationSpacePoints[(i + 1) % 4], System.Drawing.Color.Cyan, UnitsLayer));
                }
            }

            if (unit.ViewModel.MaintenanceArea != null)
            {
                Point2D[] maintenanceAreaPoints = GetDestinationPoints(points[0], rotationAngle, (Rectangle)unit.ViewModel.MaintenanceArea);
                for (int i = 0; i < maintenanceAreaPoints.Length; i++)
                {
                    _dxfComposer.AddItem(CreateBorderLine(maintenanceAreaPoints[i], maintenanceAreaPoints[(i + 1) % 4], System.Drawing.Color.Lime, UnitsLayer));
                }
            }

            // When a block exists for the unit, the insert replaces both the drawn outline and the
            // outdoor inner outline, and the method returns right after adding it.
            Block unitBlock = _blocksExporter.GetBlockForUnit(unit.ViewModel);
            if (unitBlock != null)
            {
                // The same factor is used on all three axes. With _systemPart.Scale 0.01 it is
                // 0.001 / 0.01 = 0.1. The insert uses points[0] and the unit's rotation, so it
                // lines up with the hatch.
                double scaleX = 0.001 /  _systemPart.Scale;
                Insert block = _blocksExporter.CreateInsert(unitBlock, UnitsLayer, points[0], DxfColor.ToACI(unit.Color), scaleX, scaleX, scaleX, rotationAngle);
                _dxfComposer.AddItem(block);
                return;
            }
            _dxfComposer.AddItem(CreateBorderLine(points[0], points[1], unit.Color, UnitsLayer));
            _dxfComposer.AddItem(CreateBorderLine(points[1], points[2], unit.Color, UnitsLayer));
            _dxfComposer.AddItem(CreateBorderLine(points[2], points[3], unit.Color, UnitsLayer));
            _dxfComposer.AddItem(CreateBorderLine(points[3], points[0], unit.Color, UnitsLayer));
            // Outdoor units without a block get a second rectangle inset on every side by 0.03 /
            // Scale, for example 3 drawing units at Scale 0.01. It is rotated about the same
            // centre as the outer one.
            if (unit is Outdoor)
            {
                var innerRec = unit.Bounds;
                innerRec.Location = innerRec.Location.Add(unit.ViewModel.Location);
                double z = 0.03 / _drawing.SystemPart.Scale;
                innerRec.Inflate(-z, -z);
                Point2D[] innerPoints = innerRec.GetCorners();
                innerPoints = MathUtils.RotatePoints(unit.ViewModel.Location, innerPoints, rotationAngle);

                _dxfComposer.AddItem(CreateBorderLine(innerPoints[0], innerPoints[1], unit.Color, UnitsLayer));
                _dxfComposer.AddItem(CreateBorderLine(innerPoints[1], innerPoints[2], unit.Color, UnitsLayer));
                _dxfComposer.AddItem(CreateBorderLine(innerPoints[2], innerPoints[3], unit.Color, UnitsLayer));
                _dxfComposer.AddItem(CreateBorderLine(innerPoints[3], innerPoints[0], unit.Color, UnitsLayer));
            }
        }

        /// <summary>
        /// Maps a rectangle given in real-world units relative to a unit corner into drawing
        /// coordinates. Its offset and size are divided by Scale, and the corners are rotated about
        /// leftCorner. For example, at Scale 0.5 a source rectangle at (100, 0) sized 200×50
        /// becomes offset (200, 0) and size 400×100 before rotation.
        /// </summary>
        private Point2D[] GetDestinationPoints(Point2D leftCorner, double rotationAngle, Rectangle sourceRect)
        {
            double scale = _systemPart.Scale;
            Point2D location = leftCorner.Add(sourceRect.X / scale, sourceRect.Y / scale);
            Rectangle destinationRectangle = new Rectangle(location.X, location.Y, sourceRect.Width / scale, sourceRect.Height / scale);

            Point2D[] points = destinationRectangle.GetCorners();
            return MathUtils.RotatePoints(leftCorner, points, rotationAngle);
        }

        /// <summary>
        /// Draws an interface adaptor as a filled, outlined rectangle on the wires layer and labels
        /// it with its model name. Adaptors never receive a block insert, unlike units.
        /// </summary>
        private void ExportLocalAdaptor(InterfaceAdaptor adaptor)
        {
            Vrf.Rectangle rec = adaptor.Bounds;
            rec.Location = rec.Location.Add(adaptor.ViewModel.Location);
            Point2D[] points = rec.GetCorners();
            double rotationAngle = GetRotationAngle(adaptor);
            points = MathUtils.RotatePoints(adaptor.ViewModel.Location, points, rotationAngle);
            _dxfComposer.AddItem(this.CreateUnitsFillHatch(points, UnitsFillTransparency, WiresLayer));
            _dxfComposer.AddItem(CreateBorderLine(points[0], points[1], adaptor.Color, WiresLayer));
            _dxfComposer.AddItem(CreateBorderLine(points[1], points[2], adaptor.Color, WiresLayer));
            _dxfComposer.AddItem(CreateBorderLine(points[2], points[3], adaptor.Color, WiresLayer));
            _dxfComposer.AddItem(CreateBorderLine(points[3], points[0], adaptor.Color, WiresLayer));
            string modelName = adaptor.ViewModel.ModelName;
            // After rotation the corners may not be axis-aligned. GetBounds gives the enclosing
            // box, so the label position follows the box rather than turning with the adaptor.
            Rectangle rectangle = points.GetBounds();
            // The text height is 0.1 / Scale. The label is centred on the box width and sits two
            // text heights from the box location in Y.
            var z = (0.1) / _drawing.SystemPart.Scale;
            Point2D locationText2 = rectangle.Location.Add(rectangle.Width / 2, -z * 2);
            // With centre justification, the DXF text anchor is the second alignment point.
            // points[0] only fills the first point.
            SText textEntity2 = new SText
            {
                Handle = _handleProvider(),
                OwnerId = "0",
                LayerName = WiresTextLayer,
                StyleName = VrfTextStyleName,
                ColorNumber = DxfColor.ByLayer,
                FirstAligmentPoint = new Point3D(points[0].X, points[0].Y, 0),
                SecondAligmentPoint = new Point3D(locationText2.X, locationText2.Y, 0),
                Height = z,
                DefaultValue = modelName,
                HorizontalJustification = HorizontalAlignment.Center,
                VerticalJustification = VerticalAlignment.Bottom
            };
            _dxfComposer.AddItem(textEntity2);
        }

        /// <summary>
        /// Only indoor units that have a RAP valve or AHU kit internal branches get the RAP block.
        /// It is placed inside one corner of the unit and sized from the unit's smaller side.
        /// </summary>
        private void ExportRapValve(VrfUnit unit)
        {
            var indoor = unit as Indoor;
            if (indoor != null)
            {
                if (indoor.ViewModel.HasRapValve || indoor.ViewModel.Model.HasAhuKitsInternalBranches)
                {
                    double rotationAngle = GetRotationAngle(unit);
                    Vrf.Rectangle rec = unit.Bounds;
                    rec.Location = rec.Location.Add(unit.ViewModel.Location);
                    // The block is one seventh of the smaller of depth and width, converted to
                    // drawing units. For example, depth 700, width 1400 and Scale 0.1 give 700 / 7
                    // / 0.1 = 1000, and the offset becomes 1000 / 1.8 ≈ 555.6.
                    double sizeOfBlock = Math.Min(indoor.ViewModel.Depth, indoor.ViewModel.Width) / 7 / _systemPart.Scale;
                    double offset = sizeOfBlock / 1.8 ;
                    if (indoor.ViewModel.IsExtension())
                    {
                        // Extension units push the block a further 0.05 / Scale inward.
                        offset += 0.05 / _drawing.SystemPart.Scale;
                    }
                    // The point is set in from rec.X by a tenth of the width plus the offset, and
                    // from rec.Bottom by a tenth of the height plus the offset. It is then rotated
                    // with the unit. The insert itself is given no rotation angle.
                    Point2D unitLocation = new Point2D(rec.X + (rec.Width / 10) + offset, rec.Bottom - rec.Height / 10 - offset);
                    unitLocation = MathUtils.RotatePoint(unit.ViewModel.Location, unitLocation, rotationAngle);
                    Block rapBlock = _blocksExporter.GetBlock("RAP", UnitsLayer);
                    Insert rapEntity = _blocksExporter.CreateInsert(rapBlock, UnitsLayer, unitLocation, DxfColor.ToACI(Color.Black), sizeOfBlock, sizeOfBlock, sizeOfBlock);
                    string branchModelForRapValve = null;
                    string rapModel = null;
                    // HasRapValve takes priority, and the AHU branch models are used only when
                    // there is no RAP valve. An empty or null model drops only its own attribute,
                    // and the block is still added.
                    if (indoor.ViewModel.HasRapValve)
                    {
                        branchModelForRapValve = GetBranchModelForRapValve(indoor.ViewModel);
                        rapModel = GetRapValveModel(indoor.ViewModel);
                    }
                    else if (indoor.ViewModel.Model.HasAhuKitsInternalBranches)
                    {
                        branchModelForRapValve = GetAhuKitsInternalBranch1(indoor.ViewModel.Model);
                        rapModel = GetAhuKitsInternalBranch2(indoor.ViewModel.Model);
                    }
                    if (!string.IsNullOrEmpty(branchModelForRapValve))
                    {
                        _blocksExporter.ExportAttribute(rapBlock, rapEntity, UnitsTextLayer, "MODEL1", branchModelForRapValve, DxfColor.ToACI(Color.Black));
                    }
                    if (!string.IsNullOrEmpty(rapModel))
                    {
                        _blocksExporter.ExportAttribute(rapBlock, rapEntity, UnitsTextLayer, "MODEL2", rapModel, DxfColor.ToACI(Color.Black));
                    }
                    _dxfComposer.AddItem(rapEntity);
                }
            }
        }

        /// <summary>
        /// For indoor units whose model has an expansion valve, inserts the valve block 0.11 /
        /// Scale back from the point half the bounds size past the unit location, on both axes.
        /// That point is rotated with the unit, but the block itself is not.
        /// </summary>
        private void ExportExpansionValve(VrfUnit unit)
        {
            var indoor = unit as Indoor;
            if (indoor != null && indoor.ViewModel.Model.HasExpansionValve)
            {
                double rotationAngle = GetRotationAngle(unit);
                Point2D unitLocation = unit.ViewModel.Location.Add(unit.Bounds.Width / 2, unit.Bounds.Height / 2).Subtract(0.11 / _drawing.SystemPart.Scale, 0.11 / _drawing.SystemPart.Scale);
                unitLocation = MathUtils.RotatePoint(unit.ViewModel.Location, unitLocation, rotationAngle);

                Block block=_blocksExporter.GetBlock("External Expansion Valve", UnitsLayer);
                Insert expansionValveEntity = _blocksExporter.CreateInsert(block, UnitsLayer, unitLocation, DxfColor.ToACI(Color.Black));
                string modelName = indoor.ViewModel.Model.ExpansionValve.ModelName;
                // A model name of "0" is treated like an empty one: the MODEL attribute is
                // skipped, but the valve block is still inserted.
                if (!string.IsNullOrEmpty(modelName) && modelName != "0")
                {
                    _blocksExporter.ExportAttribute(block, expansionValveEntity, UnitsTextLayer, ModelAttributeTag, modelName, DxfColor.ToACI(Color.Black));
                }
                _dxfComposer.AddItem(expansionValveEntity);
            }
        }

        /// <summary>
        /// Stacks the unit's labels in a column centred on its rotated bounds. The column starts 2z
        /// from the bounds location, and each added label moves the cursor 1.7z further in negative
        /// Y. The order is model name, cooling, heating, indoor text, group, then the controller
        /// models line and the controller boxes.
        /// </summary>
        private void ExportUnitText(VrfUnit unit)
        {
            string s = unit.ViewModel.ModelName;
            Vrf.Rectangle rec = unit.Bounds;
            rec.Location = rec.Location.Add(unit.ViewModel.Location);
            Point2D[] corners = rec.GetCorners();
            double rotationAngle = GetRotationAngle(unit);
            corners = MathUtils.RotatePoints(unit.ViewModel.Location, corners, rotationAngle);
            Rectangle bounds = corners.GetBounds();
            var z = (0.05) / _drawing.SystemPart.Scale;
            Point2D verticalTextLocation = bounds.Location.Add(bounds.Width / 2, -z * 2);
            var textEntity = CreateUnitText(s, z, verticalTextLocation, DxfColor.ByLayer, UnitsTextLayer);
            // The cursor moves only after a label is actually created, so a skipped label leaves
            // no gap in the column.
            verticalTextLocation = verticalTextLocation.Add(0, -z * 1.7);
            _dxfComposer.AddItem(textEntity);

            string coolingText = GetCoolingText(unit.ViewModel.Model);
            if (!String.IsNullOrEmpty(coolingText))
            {
                var coolingTextEntity = CreateUnitText(coolingText, z, verticalTextLocation, Color.Blue, UnitsCoolCapacityLayer);
                verticalTextLocation = verticalTextLocation.Add(0, -z * 1.7);
                _dxfComposer.AddItem(coolingTextEntity);
            }

            string heatingText = GetHeatingText(unit.ViewModel.Model);
            if (!String.IsNullOrEmpty(heatingText))
            {
                var heatingEntity = CreateUnitText(heatingText, z, verticalTextLocation, Color.Red, UnitsHeatCapacityLayer);
                verticalTextLocation = verticalTextLocation.Add(0, -z * 1.7);
                _dxfComposer.AddItem(heatingEntity);
            }
            var indoor = unit as Indoor;
            if (indoor != null)
            {
                string indoorUnitText = indoor.ViewModel.GetIndoorUnitText();
                if (!string.IsNullOrEmpty(indoorUnitText))
                {
                    var indoorUnitTextEntity = CreateUnitText(indoorUnitText, z, verticalTextLocation, DxfColor.ByLayer, UnitsNameTextLayer);
                    verticalTextLocation = verticalTextLocation.Add(0, -z * 1.7);
                    _dxfComposer.AddItem(indoorUnitTextEntity);
                }
                if (indoor.ViewModel.Model.IsCoolingOnly)
                {
                    // The cooling-only label goes at the bounds height offset, on the far side of
                    // the bounds from the column, and it does not move the column cursor.
                    Point2D locationText3 = bounds.Location.Add(bounds.Width / 2, bounds.Height);
                    var coolingOnlyTextEntity = CreateUnitText( TSApplication.Instance.translateString(961), z, locationText3, DxfColor.ByLayer, PipesTextLayer);
                    _dxfComposer.AddItem(coolingOnlyTextEntity);
                }

                if (indoor.ViewModel.HasGroup || indoor.ViewModel.Model.HasAhuGroup)
                {
                    string groupText = Indoor.GetGroupText(indoor.ViewModel);
                    var indoorUnitTextEntity = CreateUnitText(groupText, z, verticalTextLocation, DxfColor.ByLayer, WiresTextLayer);
                    verticalTextLocation = verticalTextLocation.Add(0, -z * 1.7);
                    _dxfComposer.AddItem(indoorUnitTextEntity);
                }
                var controllers = Indoor.GetControllers(indoor.ViewModel.Model);
                if (controllers.Count > 0)
                {
                    string controllerModels = GetControllerModels(_system, indoor.ViewModel.Model);
                    if (!string.IsNullOrEmpty(controllerModels))
                    {
                        // The controller models line is drawn 1.5z below the cursor without
                        // advancing it, so the controller boxes below share the cursor's row.
                        var textController = CreateUnitText(controllerModels, z, verticalTextLocation.Subtract(0, z * 1.5), DxfColor.ByLayer, WiresTextLayer);
                        _dxfComposer.AddItem(textController);
                    }
                    // Aggregate joins every controller name to measure the whole row. It would
                    // throw on an empty list, which the Count check above rules out. The cursor
                    // then moves left by half that width so the row is centred on the column.
                    Size2D totalWidthSize = MeasureString(controllers.Aggregate((c1, c2) => c1 + c2), z);
                    verticalTextLocation=verticalTextLocation.Add(-totalWidthSize.Width / 2, 0);
                    foreach (string controller in controllers)
                    {
                        Size2D controllerWidth = MeasureString(controller, z);
                        // Each box is centred half its own width past the previous right edge. For
                        // widths 10 and 6, the row starts at -8, the first box centres at -3 and
                        // ends at 2, and the second centres at 5 and ends at 8.
                        verticalTextLocation = verticalTextLocation.Add(controllerWidth.Width / 2, 0);
                        var controllerText = CreateControllerText(controller, z, verticalTextLocation, DxfColor.ByLayer, WiresTextLayer);
                        _dxfComposer.AddItem(controllerText);
                        verticalTextLocation = verticalTextLocation.Add(controllerWidth.Width / 2, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Joins controller and accessory names in a fixed order: main controller, sub controller,
        /// the T10 name, the remote sensor name, then the interface adaptor constant. A delimiter
        /// is added only when text already exists, so there is none at the start. IDs of 0 or less
        /// are skipped, and nothing applying yields an empty string.
        /// </summary>
        private static string GetControllerModels(TSystem system, IndoorModel model)
        {
            StringBuilder sb = new StringBuilder();
            if (model.MainController > 0)
            {
                string primaryController = GetControllerModelById(system, model, model.MainController, true);
                sb.Append(primaryController);
            }
            if (model.SubController > 0)
            {
                if (sb.Length > 0)
                {
                    sb.Append(Delimiter);
                }
                string secondaryController = GetControllerModelById(system, model, model.SubController, false);
                // A null model from GetControllerModelById appends nothing, but a delimiter added
                // just before it stays in the text.
                sb.Append(secondaryController);
            }
            if (model.T10)
            {
                if (sb.Length > 0)
                {
                    sb.Append(Delimiter);
                }
                sb.Append("CZ-T10");
            }
            if (model.RemoteSensor)
            {
                if (sb.Length > 0)
                {
                    sb.Append(Delimiter);
                }
                sb.Append(RCUtils.GetRemoteSensorModelNameById(model.RemoteSensorModel));
            }
            if (model.InterfaceAdaptorForFsm)
            {
                if (sb.Length > 0)
                {
                    sb.Append(Delimiter);
                }
                sb.Append(CompanyRelatedConstants.InterfaceAdaptorForFSMAsRemoteControl);
            }
            return sb.ToString();

        }
        /// <summary>
        /// Returns the model of the first entry of type Controller for the given ID, or null if
        /// there is none. FirstOrDefault yields the default struct when nothing matches, and
        /// comparing against default detects that case.
        /// </summary>
        private static string GetControllerModelById(TSystem system, IndoorModel indoorModel, int controllerId, bool isMainController)
        {
            var controllersInstance = SystemObjectHelper.GetControllerById(system, TSApplication.Instance, indoorModel.LegacyModel, controllerId, true, isMainController);
            var primaryController = controllersInstance.FirstOrDefault(c => c.Type == TSystem.RemoteControllerTypes.Controller);
            if (!primaryController.Equals(default(TSystem.TRemoteGroup)))
            {
                return primaryController.model;
            }
            return null;
        }

        /// <summary>
        /// Works like CreateUnitText but also outlines the measured text box on WiresTextLayer. The
        /// outline lines are added to the composer immediately, while the returned text is added by
        /// the caller, so the box comes before its text in the output.
        /// </summary>
        private Vrf.Dxf.Entities.SText CreateControllerText(string s, double textHeight, Vrf.Point2D location, short colorNumber, string layerName, VerticalAlignment verticalJustification = VerticalAlignment.Bottom)
        {
            Point2D[] corners = GetPointForFill(s, location, textHeight, verticalJustification, HorizontalAlignment.Center);
            _dxfComposer.AddItem(CreateBorderLine(corners[0], corners[1], colorNumber, WiresTextLayer));
            _dxfComposer.AddItem(CreateBorderLine(corners[1], corners[2], colorNumber, WiresTextLayer));
            _dxfComposer.AddItem(CreateBorderLine(corners[2], corners[3], colorNumber, WiresTextLayer));
            _dxfComposer.AddItem(CreateBorderLine(corners[3], corners[0], colorNumber, WiresTextLayer));
            SText textEntity = new SText
            {
                Handle = _handleProvider(),
                OwnerId = "0",
                LayerName = layerName,
                ColorNumber = colorNumber,
                StyleName = VrfTextStyleName,
                FirstAligmentPoint = new Point3D(corners[0].X, corners[0].Y, 0),
                SecondAligmentPoint = new Point3D(location.X, location.Y, 0),
                Height = textHeight,
                DefaultValue = s,
                HorizontalJustification = HorizontalAlignment.Center,
                VerticalJustification = verticalJustification
            };
            return textEntity;
        }

        /// <summary>
        /// Builds a horizontally centred text entity anchored at location. The first alignment
        /// point is the measured box's first corner. Each call takes a new handle from
        /// _handleProvider, so every entity gets its own handle.
        /// </summary>
        private Vrf.Dxf.Entities.SText CreateUnitText(string text, double textHeight, Vrf.Point2D location, short colorNumber, string layerName, VerticalAlignment verticalJustification = VerticalAlignment.Bottom)
        {
            Point2D[] corners = GetPointForFill(text, location, textHeight, verticalJustification, HorizontalAlignment.Center);

            SText textEntity = new SText
            {
                Handle = _handleProvider(),
                OwnerId = "0",
                LayerName = layerName,
                ColorNumber = colorNumber,
                StyleName = VrfTextStyleName,
                FirstAligmentPoint = new Point3D(corners[0].X, corners[0].Y, 0),
                SecondAligmentPoint = new Point3D(location.X, location.Y, 0),
                Height = textHeight,
                DefaultValue = text,
                HorizontalJustification = HorizontalAlignment.Center,
                VerticalJustification = verticalJustification
            };
            return textEntity;
        }

        /// <summary>
        /// Converts a GDI color to an ACI number and delegates to the overload above.
        /// </summary>
        private SText CreateUnitText(string text, double textHeight, Point2D location, Color color, string layerName, VerticalAlignment verticalJustification = VerticalAlignment.Bottom)
        {
            return CreateUnitText(text, textHeight, location, DxfColor.ToACI(color), layerName, verticalJustification);
        }

        /// <summary>
        /// The view-model rotation is negated before being passed to MathUtils rotation and block
        /// inserts, so a rotation of 90 becomes -90.
        /// </summary>
        private double GetRotationAngle(RotatableItem rotatableItem)
        {
            return -rotatableItem.ViewModel.Rotation ;
        }

        /// <summary>
        /// Returns the corners of the box that measured text occupies around location, in the order
        /// (x1,y1), (x1,y2), (x2,y2), (x2,y1). Bottom extends the box upward from location.Y, Top
        /// extends it downward, and any other value centres it. For example, Center at (10, 0) with
        /// size 4×2 and Bottom gives (8,0), (8,2), (12,2), (12,0).
        /// </summary>
        private static Point2D[] GetPointForFill(string s, Point2D location, double height, VerticalAlignment verticalJustification = VerticalAlignment.Top, HorizontalAlignment horizontalTextJustification = HorizontalAlignment.Center)
        {
            Size2D textSize = MeasureString(s, height);
            // With partTextWidth at zero, it adds nothing to any of the widths below.
            const double partTextWidth = 0;
            double pt1Y;
            double pt2Y;
            switch (verticalJustification)
            {
                case VerticalAlignment.Bottom:
                    pt1Y = location.Y;
                    pt2Y = location.Y + textSize.Height;
                    break;
                case VerticalAlignment.Top:
                    pt1Y = location.Y - textSize.Height;
                    pt2Y = location.Y;
                    break;

                default:
                    pt1Y = location.Y - textSize.Height / 2;
                    pt2Y = location.Y + textSize.Height / 2;
                    break;
            }
            double pt1X;
            double pt2X;
            switch (horizontalTextJustification)
            {
                case HorizontalAlignment.Left:
                    pt1X = location.X;
                    pt2X = location.X + textSize.Width + partTextWidth;
                    break;
                // For Right, pt2X lies left of pt1X, so the box spans leftward from location.
                case HorizontalAlignment.Right:
                    pt1X = location.X;
                    pt2X = location.X - textSize.Width - partTextWidth;
                    break;

                default:
                    pt1X = location.X - textSize.Width / 2 - partTextWidth / 2;
                    pt2X = location.X + textSize.Width / 2 + partTextWidth / 2;
                    break;
            }
            return new[] { new Point2D(pt1X, pt1Y), new Point2D(pt1X, pt2Y), new Point2D(pt2X, pt2Y), new Point2D(pt2X, pt1Y) };
        }

        /// <summary>
        /// Uses the text height directly as the Arial em size. Callers treat the returned size as
        /// drawing units.
        /// </summary>
        public static Size2D MeasureString(string s, double textHeight)
        {
            var font = new Font("Arial", (float)textHeight);
            return MeasureString(s, font);
        }
        public static Size2D MeasureString(string s, Font font)
        {
            // A 1×1 bitmap only provides a Graphics context for measuring. Both the bitmap and the
            // Graphics are disposed once the size is returned.
            using (Bitmap bitMap = new Bitmap(1, 1))
            {
                using (Graphics graphics = Graphics.FromImage(bitMap))
                {
                    return (Size2D)graphics.MeasureString(s, font);
                }
            }
        }
    }
}
