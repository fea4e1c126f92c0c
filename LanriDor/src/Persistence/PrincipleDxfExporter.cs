/*
 * Writes a system's principle drawing into a DxfComposer as raw DXF group lists, in a piping
 * variant and a wiring variant. Each public export method gets the PrincipleDrawing for the system
 * view model from DrawingProvider and switches ActiveSchema for the pass. It then emits a frame
 * with title rows and walks the drawing's layers in a fixed order, adding lines, block inserts and
 * text, before restoring the schema and releasing the drawing. Symbols are read from DXF files
 * under AC\Dxf in the application base directory and wrapped in BLOCK definitions by BlockBuilder.
 * _createdBlocks records them so each definition is added once and later inserts reuse it.
 * CreateLine, CreateText and CreateInsertEntity build the entity group lists that the export steps
 * hand to the composer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using LanriDor.Classes;
using LanriDor.Design;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Principle;
using Vrf;
using Vrf.Core;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using MountingIndoor = LanriDor.Design.Visuals.Mounting.Indoor;
using Rectangle = Vrf.Rectangle;
using MathUtils = Vrf.MathUtils;

namespace LanriDor.Persistence
{
    /// <summary>
    /// Layer names such as PipesLayer and the length formatting are inherited from DxfExporter. The
    /// block cache lives as long as the instance, so calling both export methods on one instance
    /// adds a shared symbol definition, such as EndPoint, to the composer only once.
    /// </summary>
    internal sealed class PrincipleDxfExporter : DxfExporter
    {
        /// <summary>
        /// Layer that holds the block definitions and the free diagram text; by DXF convention
        /// layer 0 always exists in a drawing.
        /// </summary>
        private const string DefaultLayer = "0";
        /// <summary>
        /// Layer for the outer frame, the title frame and the title rows drawn by
        /// ExportSystemHeader.
        /// </summary>
        private const string BorderLayer = "Border";
        /// <summary>
        /// Block names are what inserts refer to and also serve as keys in _createdBlocks. Several
        /// of them double as symbol file names (Solenoid, RapValve, Header, EndPoint, INT_ADAPT).
        /// The others map to different files: IndoorSideBranch to PipeBranch.dxf, OutdoorSideBranch
        /// to OutdoorPipeBranch.dxf and Branch to DefaultCircle.dxf.
        /// </summary>
        private const string IndoorSideBranchBlock = "IndoorSideBranch";
        private const string OutdoorSideBranchBlock = "OutdoorSideBranch";
        private const string SolenoidBlock = "Solenoid";
        private const string DefaultCircleBlockName = "Branch";
        private const string BreakPointBlockName = "BreakPoint";
        private const string BallValveBlockName = "BallValve";
        private const string RapValveBlockName = "RapValve";
        private const string ExpansionValveBlockName = "ExpansionValve";
        private const string HeaderBlockName = "Header";
        private const string InterfaceAdaptorBlockName = "INT_ADAPT";
        private const string EndPointBlockName = "EndPoint";

        /// <summary>
        /// Fixed en-US culture; only the export date printed in the title block goes through it, so
        /// that date does not follow the machine's culture.
        /// </summary>
        private readonly IFormatProvider _dxfFormatProvider = CultureInfo.GetCultureInfo("en-US");
        /// <summary>
        /// Collects every BLOCK definition and entity group list; the exporter only ever appends to
        /// it.
        /// </summary>
        private readonly DxfComposer _dxfComposer; // [via constructor]
        /// <summary>
        /// Wraps a symbol file's groups in BLOCK and ENDBLK groups; it holds no state.
        /// </summary>
        private readonly BlockBuilder _blockBuilder;

        /// <summary>
        /// Drawing being exported. Each public export method assigns it first, because
        /// ExportSystemHeader reads its bounding box.
        /// </summary>
        private PrincipleDrawing _drawing;

        // [via constructor]
        private readonly SystemViewModel _systemViewModel;

        // [via constructor]
        private readonly List<string> _createdBlocks;
        /// <summary>
        /// Capacity ratio, additional charge and limit density are copied from the legacy system at
        /// construction and printed as the percent, kg and kg/m3 rows of the title block.
        /// </summary>
        private readonly float _capacityRatio;
        private readonly float _addRef;
        private readonly float _limitDensity;

        // [via constructor]
        private readonly string _projectName;

        /// <summary>
        /// Only dxfComposer and systemViewModel are null-checked. The project name and the three
        /// title-block numbers are read from legacySystem once here, so later edits to it do not
        /// reach the title block of exports made with this instance.
        /// </summary>
        public PrincipleDxfExporter(DxfComposer dxfComposer, SystemViewModel systemViewModel, TSystem legacySystem)
        {
            if (dxfComposer == null)
            {
                throw new ArgumentNullException("dxfComposer");
            }

            if (systemViewModel == null)
            {
                throw new ArgumentNullException("systemViewModel");
            }

            this._dxfComposer = dxfComposer;
            this._systemViewModel = systemViewModel;
            this._blockBuilder = new BlockBuilder();
            this._createdBlocks = new List<string>();
            this._projectName = legacySystem.project.ProjectName;
            this._capacityRatio = legacySystem.capacityRatio;
            this._addRef = legacySystem.AdditionalCharge;
            this._limitDensity = legacySystem.LimitDensity;
        }

        /// <summary>
        /// Overload that takes the legacy system from the view model's Model.LegacyModel.
        /// </summary>
        public PrincipleDxfExporter(DxfComposer dxfComposer, SystemViewModel systemViewModel)
            : this(dxfComposer, systemViewModel, systemViewModel.Model.LegacyModel)
        {
        }

        /// <summary>
        /// Emits the piping variant. Entities are appended pass by pass: pipe lines first, then
        /// unit symbols, branches, headers, solenoids and ball valves, then labels, the red markers
        /// for unconnected ends, and the free text last.
        /// </summary>
        public void ExportPipingDiagram()
        {
            // The cast expects the provider to return a PrincipleDrawing for this view model; the
            // Release call at the end pairs with this Get.
            this._drawing = (PrincipleDrawing)DrawingProvider.Drawings.Get(this._systemViewModel);

            var activeSchema = this._systemViewModel.ActiveSchema;
            this._systemViewModel.ActiveSchema = ActiveSchema.Pipe;

            this.ExportSystemHeader(isSystemSpecific: true);

            foreach (Pipe pipe in this._drawing.PipesLayer.Visuals.OfType<Pipe>())
            {
                // Each pipe gets its polyline and the markers for its connected ends. Outdoor-side
                // pipes also get the brown offset line, and pipe points typed BallValve get a
                // valve symbol.
                this.ExportCommunication(pipe, PipesLayer);

                if (pipe.ViewModel.State == DirectionState.OutdoorSide)
                {
                    this.ExportOilPipe(pipe);
                }

                this.ExportLegacyBallValves(pipe);
            }

            foreach (Indoor indoor in this._drawing.UnitsLayer.Visuals.OfType<Indoor>())
            {
                // An indoor symbol sits on the unit location unless the unit has a RapValve or an
                // expansion valve, in which case it moves to Y + 5 to make room for the valve
                // symbol drawn by ExportIndoorsOnPiping at (25,25).
                this.ExportUnits(
                    indoor,
                    isOnCenter: !indoor.ViewModel.HasRapValve && !indoor.ViewModel.HasExpansionValve);
            }

            foreach (Outdoor outdoor in this._drawing.UnitsLayer.Visuals.OfType<Outdoor>())
            {
                // isPipingScheme overrides isOnCenter, so outdoor symbols land at Y + 10.
                this.ExportUnits(outdoor, isOnCenter: true, isPipingScheme: true);
            }

            foreach (PipeBranch branch in this._drawing.PipesLayer.Visuals.OfType<PipeBranch>())
            {
                this.ExportPipeBranch(branch);
            }

            foreach (Header header in this._drawing.PipesLayer.Visuals.OfType<Header>())
            {
                this.ExportHeader(header);
            }

            foreach (Solenoid solenoid in this._drawing.PipesLayer.Visuals.OfType<Solenoid>())
            {
                this.ExportSolenoid(solenoid);
            }

            foreach (BallValve ballValve in this._drawing.PipesLayer.Visuals.OfType<BallValve>())
            {
                this.ExportBallValve(ballValve);
            }

            // Label passes for indoor units: model and unit text, capacity text, then the valve
            // symbols and their model texts.
            foreach (Indoor indoor in this._drawing.UnitsLayer.Visuals.OfType<Indoor>())
            {
                this.ExportUnitsText(indoor, ActiveSchema.Pipe);
                this.ExportUnitsTextOnPiping(indoor);
                this.ExportIndoorsOnPiping(indoor);
            }

            foreach (Outdoor outdoor in this._drawing.UnitsLayer.Visuals.OfType<Outdoor>())
            {
                this.ExportUnitsText(outdoor, ActiveSchema.Pipe);
                this.ExportUnitsTextOnPiping(outdoor);
            }

            // Size and length labels are placed near the middle segment of each pipe; see
            // ExportSizesCommunicationText.
            foreach (Pipe pipe in this._drawing.PipesLayer.Visuals.OfType<Pipe>())
            {
                this.ExportSizesCommunicationText(pipe, PipesSizesTextLayer);
                this.ExportLengthCommunicationText(pipe, PipesLengthTextLayer);
            }

            // Runs as its own pass after the labels, so the red markers for unconnected ends come
            // after all other pipe entities.
            foreach (Pipe pipe in this._drawing.PipesLayer.Visuals.OfType<Pipe>())
            {
                this.ExportUnconnectedEndPoints(pipe, PipesLayer);
            }

            // Free text items from the text layer, each centred and white on layer 0.
            foreach (Text text in this._drawing.TextLayer.Visuals)
            {
                this.ExportText(text);
            }

            // Puts back the schema that was active before the export began.
            this._systemViewModel.ActiveSchema = activeSchema;

            DrawingProvider.Drawings.Release(this._systemViewModel);
        }

        /// <summary>
        /// Emits the wiring variant with the same frame and title, under the Wire schema. Control
        /// wires get lines, length text and markers for unconnected ends. Group wires get lines,
        /// the group label from FormatSizeInfoForCommunication and break-point markers. Interface
        /// adaptors, units, wire branch circles, unit labels and terminal strips follow, with the
        /// free text added last.
        /// </summary>
        public void ExportSystemWiringDiagram()
        {
            this._drawing = (PrincipleDrawing)DrawingProvider.Drawings.Get(this._systemViewModel);

            var activeSchema = this._systemViewModel.ActiveSchema;
            this._systemViewModel.ActiveSchema = ActiveSchema.Wire;

            this.ExportSystemHeader(isSystemSpecific: true);

            foreach (ControlWire wire in this._drawing.WiresLayer.Visuals.OfType<ControlWire>())
            {
                this.ExportCommunication(wire, WiresLayer);
                this.ExportLengthCommunicationText(wire, WiresTextLayer);
                this.ExportUnconnectedEndPoints(wire, WiresLayer);
            }

            foreach (GroupWire groupWire in this._drawing.GroupWireLayer.Visuals.OfType<GroupWire>())
            {
                this.ExportCommunication(groupWire, WiresLayer);
                this.ExportSizesCommunicationText(groupWire, WiresTextLayer);
                this.ExportCommunicationItems(groupWire, WiresLayer);
            }

            foreach (InterfaceAdaptor interfaceAdaptor in this._drawing.UnitsLayer.Visuals.OfType<InterfaceAdaptor>())
            {
                this.ExportInterfaceAdaptor(interfaceAdaptor);
            }

            foreach (Indoor indoor in this._drawing.UnitsLayer.Visuals.OfType<Indoor>())
            {
                // An indoor symbol is centred only when none of HasGroup, T10, RemoteSensor or
                // InterfaceAdaptorForFsm is set; otherwise it moves to Y + 5, and
                // ExportIndoorsOnWiring places the matching tags at X + 25.
                this.ExportUnits(
                    indoor,
                    isOnCenter: 
                            !indoor.ViewModel.HasGroup
                            && !indoor.ViewModel.T10
                            && !indoor.ViewModel.RemoteSensor
                            && !indoor.ViewModel.InterfaceAdaptorForFsm);
            }

            foreach (Outdoor outdoor in this._drawing.UnitsLayer.Visuals.OfType<Outdoor>())
            {
                this.ExportUnits(outdoor, isOnCenter: true);
            }

            foreach (WireBranch branch in this._drawing.WiresLayer.Visuals.OfType<WireBranch>())
            {
                this.ExportWireBranch(branch);
            }

            foreach (Indoor indoor in this._drawing.UnitsLayer.Visuals.OfType<Indoor>())
            {
                this.ExportUnitsText(indoor, ActiveSchema.Wire);
                this.ExportIndoorsOnWiring(indoor);
            }

            // For outdoor units only the model name is written, so the schema argument has no
            // effect here.
            foreach (Outdoor outdoor in this._drawing.UnitsLayer.Visuals.OfType<Outdoor>())
            {
                this.ExportUnitsText(outdoor, ActiveSchema.Pipe);
            }

            // Every PrincipleItem on the units layer gets its wire terminal strip, and indoor
            // units get a second strip for the group wire connection. ExportUnitConnection skips a
            // connection that is null.
            foreach (PrincipleItem item in this._drawing.UnitsLayer.Visuals.OfType<PrincipleItem>())
            {
                this.ExportUnitConnection(item.ViewModel.WireConnection, item.WireConnectionBounds, item.Color);

                var indoor = item as Indoor;
                if (indoor != null)
                {
                    this.ExportUnitConnection(indoor.ViewModel.GroupWireConnection, indoor.GroupWireConnectionBounds, item.Color);
                }
            }

            foreach (Text text in this._drawing.TextLayer.Visuals)
            {
                this.ExportText(text);
            }

            this._systemViewModel.ActiveSchema = activeSchema;

            DrawingProvider.Drawings.Release(this._systemViewModel);
        }

        /// <summary>
        /// A group wire without break points is labelled with translated string 241, a space and
        /// the group id, so group 4 ends in " 4". With break points the label is empty, because
        /// AddCommunicationPoint writes the group id beside each break marker instead. Every other
        /// communication uses the base formatting.
        /// </summary>
        protected override string FormatSizeInfoForCommunication(CommunicationViewModelBase communicationViewModelBase, SystemViewModelBase systemViewModel)
        {
            var groupWire = communicationViewModelBase as GroupWireViewModel;
            if (groupWire != null)
            {
                var hasBreakPoints = groupWire.Points.Any(point => point is BreakPointViewModel);
                if (!hasBreakPoints)
                {
                    return string.Format("{0} {1}", TSApplication.Instance.translateString(241), groupWire.Group.Id);
                }

                return string.Empty;
            }

            return base.FormatSizeInfoForCommunication(communicationViewModelBase, systemViewModel);
        }

        /// <summary>
        /// Only BreakPointViewModel points produce output. Both of their paired points are passed
        /// on, and AddCommunicationPoint ignores any whose Type is not Break.
        /// </summary>
        private void ExportCommunicationItems(PrincipleCommunication communication, string layer)
        {
            foreach (CommunicationPointViewModel point in communication.ViewModel.Points)
            {
                var breakPoint = point as BreakPointViewModel;
                if (breakPoint != null)
                {
                    this.AddCommunicationPoint(breakPoint.FirstPoint, layer, communication.Color);
                    this.AddCommunicationPoint(breakPoint.SecondPoint, layer, communication.Color);
                }
            }
        }

        /// <summary>
        /// Draws a break marker and a left-aligned text of height 4.5 (3 x 1.5), placed 2 units
        /// left of and 2 below the marker. The text carries the group id when the point's owner is
        /// a group wire; any other owner still gets a text entity, with empty content.
        /// </summary>
        private void AddCommunicationPoint(CommunicationPointViewModel point, string layer, Color color)
        {
            if (point.Type == PointType.Break)
            {
                if (!this._createdBlocks.Contains(BreakPointBlockName))
                {
                    // The block definition is emitted the first time any break point is drawn;
                    // later calls only insert it.
                    var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + "BreakPoint.dxf";
                    this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, BreakPointBlockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                    this._createdBlocks.Add(BreakPointBlockName);
                }

                var address = string.Empty;
                var groupWireViewModel = point.Owner as GroupWireViewModel;
                if (groupWireViewModel != null)
                {
                    address = groupWireViewModel.Group.Id.ToString();
                }
                
                this._dxfComposer.AddEntity(this.CreateInsertEntity(layer, BreakPointBlockName, (Point2D)point.Location, DxfColor.ToACI(color)));
                this._dxfComposer.AddEntity(this.CreateText(layer, address, ((Point2D)point.Location).Add(-2, -2), DxfColor.ToACI(color), HorizontalAlignment.Left, 1.5));
            }
        }

        /// <summary>
        /// Free text always uses the default height of 3, white colour and centre alignment.
        /// </summary>
        private void ExportText(Text textVisual)
        {
            this._dxfComposer.AddEntity(this.CreateText(DefaultLayer, textVisual.ViewModel.Text, (Point2D)textVisual.ViewModel.Location, DxfColor.ToACI(Color.White), horizontalAlignment: HorizontalAlignment.Center));
        }

        /// <summary>
        /// Draws the dashed extension border if needed, then inserts the unit's symbol. Only the
        /// file name of the image store's DXF path for the model name is kept, and the file is read
        /// from AC\Dxf in the base directory, so a path ending in Unit.dxf gives block name Unit.
        /// This cache entry is keyed by the full path rather than by the block name.
        /// </summary>
        private void ExportUnits(VrfUnit unit, bool isOnCenter, bool isPipingScheme = false)
        {
            this.ExportUnitsBorders(unit);

            var path = Path.GetFileName(TSApplication.Instance.TALVATOData.imageStoreExport.GetPathToDxf(unit.ViewModel.ModelName));
            var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + path;
            var blockName = Path.GetFileNameWithoutExtension(blockPath);

            if (!this._createdBlocks.Contains(blockPath))
            {
                // Unit blocks use base point (50,50), so the insertion location maps to that point
                // of the symbol rather than to its origin.
                this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, blockName, this.ReadFromFile(blockPath), new Point2D(50, 50)));

                this._createdBlocks.Add(blockPath);
            }

            // A centred unit uses its location as is, otherwise Y + 5. isPipingScheme then
            // overrides both with Y + 10, so an outdoor unit on the piping diagram ends at
            // location + (0,10) whatever isOnCenter says.
            Point2D location;
            if (isOnCenter)
            {
                location = (Point2D)unit.ViewModel.Location.Add(0, 0);
            }
            else
            {
                location = (Point2D)unit.ViewModel.Location.Add(0, 5);
            }

            if (isPipingScheme)
            {
                location = (Point2D)unit.ViewModel.Location.Add(0, 10);
            }

            // A globalScale of 0.3 becomes a DXF scale factor of 0.42 after the 1.4 multiplier in
            // CreateInsertEntity.
            this._dxfComposer.AddEntity(this.CreateInsertEntity(UnitsLayer, blockName, location, globalScale: 0.3));
        }

        /// <summary>
        /// Draws a unit's terminal strip: a box built from the connection bounds, split into equal
        /// cells, one per ConnectionText entry, with each entry centred in its cell at height 3.9.
        /// </summary>
        private void ExportUnitConnection(WireConnection connection, Rectangle connectionBounds, Color itemColor)
        {
            if (connection != null)
            {
                // deflate
                double distance = -2;
                // Inflating by -2 vertically shrinks the box. The distance is then flipped for a
                // bottom connection, so Subtract raises Y by 2 for a top connection and lowers it
                // by 2 otherwise.
                connectionBounds.Inflate(0, distance);
                if (!connection.IsPositionTop) distance = distance * -1;
                // shift vertically
                connectionBounds.Location = connectionBounds.Location.Subtract(0, distance);

                var corners = connectionBounds.GetCorners();
                this._dxfComposer.AddEntity(CreateLine(WiresLayer, corners[0], corners[1], DxfColor.ToACI(itemColor)));
                this._dxfComposer.AddEntity(CreateLine(WiresLayer, corners[1], corners[2], DxfColor.ToACI(itemColor)));
                this._dxfComposer.AddEntity(CreateLine(WiresLayer, corners[2], corners[3], DxfColor.ToACI(itemColor)));
                this._dxfComposer.AddEntity(CreateLine(WiresLayer, corners[3], corners[0], DxfColor.ToACI(itemColor)));

                // For example, a width of 30 with three entries gives itemWidth 10. Dividers are
                // drawn at x+10, x+20 and x+30 (the last one on the right edge), and the entries
                // are centred at x+5, x+15 and x+25, halfway up the box.
                double itemWidth = connectionBounds.Width / connection.ConnectionText.Count();
                Point2D markPoint = connectionBounds.Location.Add(itemWidth, 0);
                foreach (var item in connection.ConnectionText)
                {
                    this._dxfComposer.AddEntity(CreateLine(WiresLayer, markPoint, markPoint.Add(0, connectionBounds.Height), DxfColor.ToACI(itemColor)));
                    this._dxfComposer.AddEntity(CreateText(
                        layerName: WiresLayer,
                        value: item,
                        location: markPoint.Add(-itemWidth / 2, connectionBounds.Height / 2),
                        color: DxfColor.ByLayer,
                        horizontalAlignment: HorizontalAlignment.Middle,
                        globalScale: 1.3));

                    markPoint = markPoint.Add(itemWidth, 0);
                }
            }
        }

        /// <summary>
        /// Writes the model name 30 below the unit location at height 3.9. Indoor units also get
        /// their unit text, 44 below on the piping schema or 55 below otherwise, skipped when it is
        /// empty.
        /// </summary>
        private void ExportUnitsText(VrfUnit unit, ActiveSchema activeSchema)
        {
            this._dxfComposer.AddEntity(this.CreateText(UnitsModelTextLayer, unit.ViewModel.ModelName, (Point2D)unit.ViewModel.Location.Subtract(0, 30), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Center, globalScale: 1.3));

            var indoor = unit as Indoor;
            if (indoor != null)
            {
                var text = indoor.ViewModel.GetIndoorUnitText();

                if (!string.IsNullOrEmpty(text))
                {
                    var delta = activeSchema == ActiveSchema.Pipe ? 44 : 55;
                    this._dxfComposer.AddEntity(this.CreateText(UnitsNameTextLayer, text, (Point2D)unit.ViewModel.Location.Subtract(0, delta), DxfColor.ToACI(Color.White), horizontalAlignment: HorizontalAlignment.Center));
                }
            }
        }

        /// <summary>
        /// Inserts the interface adaptor symbol at scale 0.5 (0.7 effective) with base point
        /// (50,50), and writes its model name 26 below at height 3.6. This cache entry is keyed by
        /// the block name.
        /// </summary>
        private void ExportInterfaceAdaptor(InterfaceAdaptor interfaceAdaptor)
        {
            var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + InterfaceAdaptorBlockName + ".dxf";
            if (!this._createdBlocks.Contains(InterfaceAdaptorBlockName))
            {
                this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, InterfaceAdaptorBlockName, this.ReadFromFile(blockPath), new Point2D(50, 50)));

                this._createdBlocks.Add(InterfaceAdaptorBlockName);
            }

            var location = (Point2D)interfaceAdaptor.ViewModel.Location.Add(0, 0);

            this._dxfComposer.AddEntity(this.CreateInsertEntity(UnitsLayer, InterfaceAdaptorBlockName, location, globalScale: 0.5));
            this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, interfaceAdaptor.ViewModel.ModelName, (Point2D)interfaceAdaptor.ViewModel.Location.Subtract(0, 26), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Center, globalScale: 1.2));
        }

        /// <summary>
        /// Capacity labels under a unit: cooling text in blue 16 below and heating text in red 22
        /// below, each skipped when empty. Cooling-only indoor units get translated string 961 in
        /// blue at the same 22-unit offset used by the heating text.
        /// </summary>
        private void ExportUnitsTextOnPiping(VrfUnit unit)
        {
            var coolingText = GetCoolingText(unit.ViewModel.Model);
            var heatingText = GetHeatingText(unit.ViewModel.Model);

            if (!string.IsNullOrEmpty(coolingText))
            {
                this._dxfComposer.AddEntity(this.CreateText(UnitsCoolCapacityLayer, coolingText, (Point2D)unit.ViewModel.Location.Subtract(0, 16), DxfColor.ToACI(Color.Blue), horizontalAlignment: HorizontalAlignment.Center));
            }

            if (!string.IsNullOrEmpty(heatingText))
            {
                this._dxfComposer.AddEntity(this.CreateText(UnitsHeatCapacityLayer, heatingText, (Point2D)unit.ViewModel.Location.Subtract(0, 22), DxfColor.ToACI(Color.Red), horizontalAlignment: HorizontalAlignment.Center));    
            }

            var indoor = unit.ViewModel as IndoorViewModel;
            if (indoor != null && indoor.IsCoolingOnly)
            {
                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, TSApplication.Instance.translateString(961), (Point2D)unit.ViewModel.Location.Subtract(0, 22), DxfColor.ToACI(Color.Blue), horizontalAlignment: HorizontalAlignment.Center));
            }
        }

        /// <summary>
        /// Valve symbols at location + (25,25) for indoor units on the piping diagram. The RapValve
        /// symbol is used both when HasRapValve is set and when the model has
        /// HasAhuKitsInternalBranches. Its two text lines come from the RapValve helpers when
        /// HasRapValve is set, otherwise from GetAhuKitsInternalBranch1 and
        /// GetAhuKitsInternalBranch2.
        /// </summary>
        private void ExportIndoorsOnPiping(Indoor indoor)
        {
            if (indoor.ViewModel.HasRapValve || indoor.ViewModel.Model.HasAhuKitsInternalBranches)
            {
                if (!this._createdBlocks.Contains(RapValveBlockName))
                {
                    var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + RapValveBlockName + ".dxf";
                    this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, RapValveBlockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                    this._createdBlocks.Add(RapValveBlockName);
                }

                var location = (Point2D)indoor.ViewModel.Location.Add(25, 25);
                this._dxfComposer.AddEntity(this.CreateInsertEntity(PipesLayer, RapValveBlockName, location, DxfColor.ToACI(Color.Black)));

                var topText = default(string);
                var bottomText = default(string);

                if (indoor.ViewModel.HasRapValve)
                {
                    topText = GetBranchModelForRapValve(indoor.ViewModel);
                    bottomText = GetRapValveModel(indoor.ViewModel);
                }
                else if (indoor.ViewModel.Model.HasAhuKitsInternalBranches)
                {
                    topText = GetAhuKitsInternalBranch1(indoor.ViewModel.Model);
                    bottomText = GetAhuKitsInternalBranch2(indoor.ViewModel.Model);
                }

                if (!string.IsNullOrEmpty(topText))
                {
                    // Text height is 0.9 (3 x 0.3); the two lines sit 8 and 10 units below the
                    // symbol's insertion point.
                    this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, topText, location.Subtract(0, 8), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Center, globalScale: 0.3));
                }

                if (!string.IsNullOrEmpty(bottomText))
                {
                    this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, bottomText, location.Subtract(0, 10), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Center, globalScale: 0.3));
                }
            }

            // The expansion valve uses the same (25,25) spot as the RapValve symbol, with its
            // model name 8 below at height 1.2.
            if (indoor.ViewModel.HasExpansionValve)
            {
                if (!this._createdBlocks.Contains(ExpansionValveBlockName))
                {
                    var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\ExpansionValve.dxf";
                    this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, ExpansionValveBlockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                    this._createdBlocks.Add(ExpansionValveBlockName);
                }

                var location = (Point2D)indoor.ViewModel.Location.Add(25, 25);
                this._dxfComposer.AddEntity(this.CreateInsertEntity(PipesLayer, ExpansionValveBlockName, location, DxfColor.ToACI(Color.Black)));
                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, indoor.ViewModel.ExpansionValve.ModelName, location.Subtract(0, 8), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Center, globalScale: 0.4));
            }
        }

        /// <summary>
        /// Wiring tags to the right of an indoor unit: a group tag at (25,25), then T10, remote
        /// sensor or interface adaptor tags at (25,15) or (25,5), each with a height 0.9 caption 2
        /// below. The boxed controller label follows, 18 below the unit.
        /// </summary>
        private void ExportIndoorsOnWiring(Indoor indoor)
        {
            if (indoor.ViewModel.HasGroup)
            {
                var location = (Point2D)indoor.ViewModel.Location.Add(25, 25);

                // The master of group 3 is tagged M3; any other member of the group is tagged G3.
                var text = indoor.ViewModel.WireGroup.IsMaster(indoor.ViewModel) ? "M" : "G";
                text = text + indoor.ViewModel.WireGroup.Id;

                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, text, location, DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Left));
            }
            else if (indoor.ViewModel.Model.HasAhuGroup)
            {
                var location = (Point2D)indoor.ViewModel.Location.Add(25, 25);

                // When there is no wire group but HasAhuGroup is set, the tag is always M followed
                // by GetGroupIdForAhuUnit.
                var text = string.Format("M{0}", indoor.ViewModel.Model.GetGroupIdForAhuUnit());
                
                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, text, location, DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Left));
            }

            if (indoor.ViewModel.T10)
            {
                var location = (Point2D)indoor.ViewModel.Location.Add(25, 15);

                var text = "T10";
                var controlArea = string.Format("CZ-{0}", text);

                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, text, location, DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Left));
                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, controlArea, location.Subtract(0, 2), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Left, globalScale: 0.3));
            }

            if (indoor.ViewModel.RemoteSensor)
            {
                var location = (Point2D)indoor.ViewModel.Location.Add(25, 5);

                var text = indoor.ViewModel.RemoteSensorModelAbbreviation;
                var controlArea = RCUtils.GetRemoteSensorModelNameById(indoor.ViewModel.RemoteSensorModel);

                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, text, location, DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Left));
                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, controlArea, location.Subtract(0, 2), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Left, globalScale: 0.3));
            }

            if (indoor.ViewModel.InterfaceAdaptorForFsm)
            {
                var location = (Point2D)indoor.ViewModel.Location.Add(25, 15);

                var text = "IA";
                var controlArea = CompanyRelatedConstants.InterfaceAdaptorForFSMAsRemoteControl;

                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, text, location, DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Left));
                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, controlArea, location.Subtract(0, 2), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Left, globalScale: 0.3));
            }

            // topText and bottomText are filled in pairs per controller; bottomText gets an empty
            // entry when no wired controller is found, so the two lists stay the same length.
            var topText = new List<string>();
            var bottomText = new List<string>();
            if (indoor.ViewModel.MainController > 0)
            {
                topText.Add(MountingIndoor.GetControllerIdentifier(indoor.ViewModel.MainController));
                // TRemoteGroup is compared with its default value below. That default is what
                // FirstOrDefault returns when no entry has Type Controller, and in that case the
                // caption stays blank.
                var controller = SystemObjectHelper
                                .GetControllerById(this._systemViewModel.Model.LegacyModel, TSApplication.Instance, indoor.ViewModel.Model.LegacyModel, indoor.ViewModel.MainController, true, true)
                                .FirstOrDefault(c => c.Type == TSystem.RemoteControllerTypes.Controller);
                if (!controller.Equals(default(TSystem.TRemoteGroup)))
                {
                    bottomText.Add(controller.model);
                }
                else
                {
                    bottomText.Add(string.Empty);
                }
            }

            if (indoor.ViewModel.SubController > 0)
            {
                topText.Add(MountingIndoor.GetControllerIdentifier(indoor.ViewModel.SubController));
                var controller = SystemObjectHelper
                                .GetControllerById(this._systemViewModel.Model.LegacyModel, TSApplication.Instance, indoor.ViewModel.Model.LegacyModel, indoor.ViewModel.SubController, true, false)
                                .FirstOrDefault(c => c.Type == TSystem.RemoteControllerTypes.Controller);
                if (!controller.Equals(default(TSystem.TRemoteGroup)))
                {
                    bottomText.Add(controller.model);
                }
                else
                {
                    bottomText.Add(string.Empty);
                }
            }

            // With neither MainController nor SubController above 0, both lists stay empty and
            // nothing is drawn here. With one controller, its caption sits 4 below the identifier
            // at height 0.9.
            var title = (Point2D)indoor.ViewModel.Location.Subtract(0, 18);
            // One controller gets a boxed label of 8x8 units; two get a 16-unit box split down the
            // middle.
            if (topText.Count == 1)
            {
                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, topText[0], title, DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Center, globalScale: 1.1));
                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, bottomText[0], title.Subtract(0, 4), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Center, globalScale: 0.3));

                this._dxfComposer.AddEntity(CreateLine(UnitsTextLayer, title.Add(-4, -2), title.Add(4, -2), DxfColor.ByLayer));
                this._dxfComposer.AddEntity(CreateLine(UnitsTextLayer, title.Add(-4, 6), title.Add(4, 6), DxfColor.ByLayer));
                this._dxfComposer.AddEntity(CreateLine(UnitsTextLayer, title.Add(-4, -2), title.Add(-4, 6), DxfColor.ByLayer));
                this._dxfComposer.AddEntity(CreateLine(UnitsTextLayer, title.Add(4, -2), title.Add(4, 6), DxfColor.ByLayer));
            }
            else if (topText.Count == 2)
            {
                // Each identifier is centred in its half, at x-4 and x+4, with a caption 3.74
                // below at height 0.78. The extra vertical line at x separates the halves.
                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, topText[0], title.Add(-4, 0), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Center, globalScale: 1.1));
                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, bottomText[0], title.Add(-4, 0).Subtract(0, 3.74), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Center, globalScale: 0.26));
                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, topText[1], title.Add(4, 0), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Center, globalScale: 1.1));
                this._dxfComposer.AddEntity(this.CreateText(UnitsTextLayer, bottomText[1], title.Add(4, 0).Subtract(0, 3.74), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Center, globalScale: 0.26));

                this._dxfComposer.AddEntity(CreateLine(UnitsTextLayer, title.Add(-8, -2), title.Add(8, -2), DxfColor.ByLayer));
                this._dxfComposer.AddEntity(CreateLine(UnitsTextLayer, title.Add(-8, 6), title.Add(8, 6), DxfColor.ByLayer));
                this._dxfComposer.AddEntity(CreateLine(UnitsTextLayer, title.Add(-8, -2), title.Add(-8, 6), DxfColor.ByLayer));
                this._dxfComposer.AddEntity(CreateLine(UnitsTextLayer, title.Add(8, -2), title.Add(8, 6), DxfColor.ByLayer));
                this._dxfComposer.AddEntity(CreateLine(UnitsTextLayer, title.Add(0, -2), title.Add(0, 6), DxfColor.ByLayer));
            }
        }

        /// <summary>
        /// Only extension units get a border: their bounds inflated by 1 on both axes and traced
        /// with four dashed lines in the unit's colour.
        /// </summary>
        private void ExportUnitsBorders(VrfUnit unit)
        {
            if (unit.ViewModel.IsExtension())
            {
                var smallerBounds = unit.Bounds;
                smallerBounds.Inflate(1, 1);
                var smallerBoundsCorners = smallerBounds.GetCorners();

                this._dxfComposer.AddEntity(CreateLine(UnitsLayer, smallerBoundsCorners[0], smallerBoundsCorners[1], DxfColor.ToACI(unit.Color), dashed: true));
                this._dxfComposer.AddEntity(CreateLine(UnitsLayer, smallerBoundsCorners[1], smallerBoundsCorners[2], DxfColor.ToACI(unit.Color), dashed: true));
                this._dxfComposer.AddEntity(CreateLine(UnitsLayer, smallerBoundsCorners[2], smallerBoundsCorners[3], DxfColor.ToACI(unit.Color), dashed: true));
                this._dxfComposer.AddEntity(CreateLine(UnitsLayer, smallerBoundsCorners[3], smallerBoundsCorners[0], DxfColor.ToACI(unit.Color), dashed: true));
            }
        }

        /// <summary>
        /// Reads every group of a symbol DXF file into a list. The list is filled completely before
        /// the using block disposes the reader, so callers never enumerate a closed reader. A null
        /// from Read ends the loop normally, and an InvalidDataException also ends it, keeping the
        /// groups read up to that point.
        /// </summary>
        private IEnumerable<DxfGroup> ReadFromFile(string path)
        {
            using (var reader = DxfReader.Create(path))
            {
                var blockGroups = new List<DxfGroup>();

                DxfGroup? dxfGroup;
                do
                {
                    try
                    {
                        dxfGroup = reader.Read();
                        if (dxfGroup.HasValue)
                        {
                            blockGroups.Add(dxfGroup.Value);
                        }
                    }
                    catch (InvalidDataException)
                    {
                        dxfGroup = null;
                    }
                }
                while (dxfGroup.HasValue);

                return blockGroups;
            }
        }

        /// <summary>
        /// Inserts one solenoid symbol per slot in a horizontal row, 2 x Radius apart. With three
        /// slots and radius 2 the symbols land at x, x+4 and x+8; with a slot count of 0 or 1 only
        /// the first one is drawn.
        /// </summary>
        private void ExportSolenoid(Solenoid solenoid)
        {
            var basePoint = (Point2D)solenoid.ViewModel.Location;

            var color = solenoid.GetColor();

            if (!this._createdBlocks.Contains(SolenoidBlock))
            {
                var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + SolenoidBlock + ".dxf";
                this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, SolenoidBlock, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                this._createdBlocks.Add(SolenoidBlock);
            }

            this._dxfComposer.AddEntity(this.CreateInsertEntity(PipesLayer, SolenoidBlock, basePoint, DxfColor.ToACI(color)));

            for (int i = 1; i < solenoid.ViewModel.Model.DataObject.SlotsQty; i++)
            {
                this._dxfComposer.AddEntity(this.CreateInsertEntity(PipesLayer, SolenoidBlock, basePoint.Add(2 * i * solenoid.Radius, 0), DxfColor.ToACI(color)));
            }

            // The model name starts past the last symbol, using the view model's DataObject slot
            // count: X + Radius x 2 x (SlotsQty - 0.5) and Y + Radius. With three slots and radius
            // 2 that is X+10, Y+2.
            var equipmentBasePoint = new Point2D(
                basePoint.X + (solenoid.Radius * 2 * (solenoid.ViewModel.DataObject.SlotsQty - 0.5)),
                basePoint.Y + solenoid.Radius);
            this._dxfComposer.AddEntity(this.CreateText(PipesTextLayer, solenoid.ViewModel.DataObject.model, equipmentBasePoint, DxfColor.ByLayer));

            // Each merged branch equipment item is listed as quantity x model, starting 4 below
            // the model name and going 4 further down per line. For example, a quantity of 2 of
            // model M gives 2xM.
            var offset = 1;
            var systemModels = from i in solenoid.ViewModel.Model.GetMergedBranchEquipmentItems()
                               select new { model = i.Model, qty = i.Quantity, code = i.Code };
            foreach (var item in systemModels)
            {
                this._dxfComposer.AddEntity(this.CreateText(PipesTextLayer, string.Format("{0}x{1}", item.qty, item.model), equipmentBasePoint.Subtract(0, offset * 4), DxfColor.ByLayer));
                offset++;
            }
        }

        /// <summary>
        /// Picks a symbol by branch type and rotates it by the outgoing pipe's direction minus 180
        /// degrees. Indoor-side header branches get no symbol, since blockName stays null and the
        /// insert is skipped, but they can still get model text. Other indoor-side branches use
        /// PipeBranch.dxf, outdoor-side ones use OutdoorPipeBranch.dxf, and any other type uses the
        /// plain circle.
        /// </summary>
        private void ExportPipeBranch(PipeBranch pipeBranch)
        {
            var basePoint = (Point2D)pipeBranch.ViewModel.Location;
            var anyInPipe = pipeBranch.ViewModel.GetOutgoingPipe();
            var direction = pipeBranch.ViewModel.GetDirection(anyInPipe) - 180;
            var type = pipeBranch.ViewModel.BranchType;
            var color = pipeBranch.GetColor(anyInPipe);

            var blockName = default(string);
            switch (type)
            {
                case PipeBranchType.IndoorSide:
                    if (pipeBranch.ViewModel.IsHeader)
                    {
                        direction = 0;
                    }
                    else
                    {
                        blockName = IndoorSideBranchBlock;
                        if (!this._createdBlocks.Contains(blockName))
                        {
                            var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + "PipeBranch.dxf";
                            this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, blockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                            this._createdBlocks.Add(blockName);
                        }
                    }

                    break;
                case PipeBranchType.OutdoorSide:
                    blockName = OutdoorSideBranchBlock;
                    if (!this._createdBlocks.Contains(blockName))
                    {
                        var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + "OutdoorPipeBranch.dxf";
                        this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, blockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                        this._createdBlocks.Add(blockName);
                    }

                    break;
                default:
                    blockName = DefaultCircleBlockName;
                    if (!this._createdBlocks.Contains(blockName))
                    {
                        var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + "DefaultCircle.dxf";
                        this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, blockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                        this._createdBlocks.Add(blockName);
                    }

                    break;
            }

            if (!string.IsNullOrEmpty(blockName))
            {
                this._dxfComposer.AddEntity(this.CreateInsertEntity(PipesLayer, blockName, basePoint, DxfColor.ToACI(color), direction));
            }

            var text = pipeBranch.ViewModel.ModelName;
            // Model text goes 5 right and 5 up from the branch point, and only when the system's
            // ShowBranchModels is on.
            if (!string.IsNullOrEmpty(text) && pipeBranch.Drawing.System.ShowBranchModels)
            {
                var textPoint = new Point2D(basePoint.X + 5, basePoint.Y + 5);
                this._dxfComposer.AddEntity(this.CreateText(PipesTextLayer, text, textPoint, DxfColor.ByLayer));
            }
        }

        /// <summary>
        /// Wire branches always use the plain circle block, coloured by the outgoing wire. They
        /// share the Branch cache entry with pipe branches of other types, so the circle definition
        /// is added once.
        /// </summary>
        private void ExportWireBranch(WireBranch wireBranch)
        {
            var basePoint = (Point2D)wireBranch.ViewModel.Location;
            var anyInWire = wireBranch.ViewModel.GetOutgoingWire();
            var color = wireBranch.GetColor(anyInWire);

            if (!this._createdBlocks.Contains(DefaultCircleBlockName))
            {
                var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + "DefaultCircle.dxf";
                this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, DefaultCircleBlockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                this._createdBlocks.Add(DefaultCircleBlockName);
            }

            this._dxfComposer.AddEntity(this.CreateInsertEntity(WiresLayer, DefaultCircleBlockName, basePoint, DxfColor.ToACI(color)));
        }

        private void ExportHeader(Header header)
        {
            // export solid line inside header control points
            this.ExportHeaderBaseLine(header, shift: -2, color: DxfColor.ToACI(Color.Gray));
            this.ExportHeaderBaseLine(header, shift: 2, color: DxfColor.ToACI(Color.Gray));

            // export communication lines
            var basePoint = (Point2D)header.ViewModel.Location;
            var anyInPipe = (PipeViewModel)header.ViewModel.GetOutgoingPipe();
            var color = DxfColor.ToACI(header.GetColor(anyInPipe));

            // One call with shift 2 is enough for the caps: each cap spans from -2 to +2 across
            // the arm, so it joins the ends of both guide lines.
            this.ExportHeaderEndOfBaseLines(header, shift: 2, color: DxfColor.ToACI(Color.Gray));

            this.ExportHeaderCommunications(header, color, shift: -2);
            this.ExportHeaderCommunications(header, color, shift: 2);

            // export Header
            if (!this._createdBlocks.Contains(HeaderBlockName))
            {
                var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + HeaderBlockName + ".dxf";
                this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, HeaderBlockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                this._createdBlocks.Add(HeaderBlockName);
            }

            this._dxfComposer.AddEntity(this.CreateInsertEntity(PipesLayer, HeaderBlockName, basePoint, color, globalScale: 1.2));

            if (header.ViewModel.HeaderIsPaired)
            {
                this._dxfComposer.AddEntity(this.CreateText(PipesTextLayer, "2x", basePoint.Add(-3, 3), DxfColor.ToACI(Color.Black)));
            }

            // export model
            var text = header.ViewModel.ModelName;
            if (!string.IsNullOrEmpty(text))
            {
                var textPoint = new Point2D(basePoint.X + 7, basePoint.Y + 7);
                this._dxfComposer.AddEntity(this.CreateText(PipesTextLayer, text, textPoint, DxfColor.ByLayer));
            }
        }

        /// <summary>
        /// For the top arm with shift -2, the line runs from (X-2, MinTop) to (TopX-2, TopY-2):
        /// offset sideways by shift and stopping |shift| short of the control point along the arm.
        /// The other arms mirror this, with the signs of the Abs terms pulling each end back toward
        /// the header.
        /// </summary>
        private void ExportHeaderBaseLine(Header header, int shift, short color)
        {
            // export solid line inside header control points
            if (header.HasTopControlPoint)
            {
                this._dxfComposer.AddEntity(
                    CreateLine(
                        PipesLayer, 
                        new Point2D(header.ViewModel.Location.X + shift, header.MinTop),
                        header.ViewModel.TopControlPoint.Add(shift, -Math.Abs(shift)),
                        color));
            }

            if (header.HasRightControlPoint)
            {
                this._dxfComposer.AddEntity(
                    CreateLine(
                        PipesLayer,
                        new Point2D(header.MinRight, header.ViewModel.Location.Y + shift),
                        header.ViewModel.RightControlPoint.Add(-Math.Abs(shift), shift),
                        color));
            }

            if (header.HasBottomControlPoint)
            {
                this._dxfComposer.AddEntity(
                    CreateLine(
                        PipesLayer,
                        new Point2D(header.ViewModel.Location.X + shift, header.MaxBottom),
                        header.ViewModel.BottomControlPoint.Add(shift, Math.Abs(shift)),
                        color));
            }

            if (header.HasLeftControlPoint)
            {
                this._dxfComposer.AddEntity(
                    CreateLine(
                        PipesLayer,
                        new Point2D(header.MaxLeft, header.ViewModel.Location.Y + shift),
                        header.ViewModel.LeftControlPoint.Add(Math.Abs(shift), shift),
                        color));
            }
        }

        /// <summary>
        /// Cross caps at the outer ends of the guide lines. For the top arm with shift 2 the cap
        /// runs from (TopX-2, TopY-2) to (TopX+2, TopY-2), exactly where the -2 and +2 guide lines
        /// from ExportHeaderBaseLine end.
        /// </summary>
        private void ExportHeaderEndOfBaseLines(Header header, int shift, short color)
        {
            if (header.HasTopControlPoint)
            {
                this._dxfComposer.AddEntity(
                    CreateLine(
                        PipesLayer,
                        header.ViewModel.TopControlPoint.Add(-shift, -Math.Abs(shift)),
                        header.ViewModel.TopControlPoint.Add(shift, -Math.Abs(shift)),
                        color));
            }

            if (header.HasRightControlPoint)
            {
                this._dxfComposer.AddEntity(
                    CreateLine(
                        PipesLayer,
                        header.ViewModel.RightControlPoint.Add(-Math.Abs(shift), -shift),
                        header.ViewModel.RightControlPoint.Add(-Math.Abs(shift), shift),
                        color));
            }

            if (header.HasBottomControlPoint)
            {
                this._dxfComposer.AddEntity(
                    CreateLine(
                        PipesLayer,
                        header.ViewModel.BottomControlPoint.Add(-shift, Math.Abs(shift)),
                        header.ViewModel.BottomControlPoint.Add(shift, Math.Abs(shift)),
                        color));
            }

            if (header.HasLeftControlPoint)
            {
                this._dxfComposer.AddEntity(
                    CreateLine(
                        PipesLayer,
                        header.ViewModel.LeftControlPoint.Add(Math.Abs(shift), -shift),
                        header.ViewModel.LeftControlPoint.Add(Math.Abs(shift), shift),
                        color));
            }
        }

        /// <summary>
        /// Draws coloured lines from the header location, offset by shift, out to the MinTop,
        /// MinRight, MaxBottom or MaxLeft edge. That edge is where the gray guide line of the same
        /// shift begins, so each arm is coloured near the header and gray beyond it.
        /// </summary>
        private void ExportHeaderCommunications(Header header, short color, int shift)
        {
            if (header.HasTopControlPoint)
            {
                this._dxfComposer.AddEntity(
                    CreateLine(
                        PipesLayer, 
                        (Point2D)header.ViewModel.Location.Add(shift, 0),
                        new Point2D(header.ViewModel.Location.X + shift, header.MinTop),
                        color));
            }

            if (header.HasRightControlPoint)
            {
                this._dxfComposer.AddEntity(
                    CreateLine(
                        PipesLayer,
                        (Point2D)header.ViewModel.Location.Add(0, shift),
                        new Point2D(header.MinRight, header.ViewModel.Location.Y + shift),
                        color));
            }

            if (header.HasBottomControlPoint)
            {
                this._dxfComposer.AddEntity(
                    CreateLine(
                        PipesLayer,
                        (Point2D)header.ViewModel.Location.Add(shift, 0),
                        new Point2D(header.ViewModel.Location.X + shift, header.MaxBottom),
                        color));
            }

            if (header.HasLeftControlPoint)
            {
                this._dxfComposer.AddEntity(
                    CreateLine(
                        PipesLayer,
                        (Point2D)header.ViewModel.Location.Add(0, shift),
                        new Point2D(header.MaxLeft, header.ViewModel.Location.Y + shift),
                        color));
            }
        }

        /// <summary>
        /// Draws the outer frame, the title frame at the corner opposite bounds.Location, and the
        /// title rows. The frame covers the drawing's bounding box, widened to at least 250 and
        /// heightened by the title area (35 here, 20 when not system specific), then inflated by 15
        /// on both axes. For example, a 180 x 100 box becomes 250 x 135 before inflation. Nothing
        /// is drawn when the drawing has no bounding box.
        /// </summary>
        private void ExportSystemHeader(bool isSystemSpecific)
        {
            var diagramBounds = this._drawing.BoundingBox;
            if (diagramBounds != null)
            {
                var drawingArea = isSystemSpecific ? 35 : 20;
                var bounds = new Rectangle(diagramBounds.Value.Location, new Size2D(Math.Max(diagramBounds.Value.Width, 250), diagramBounds.Value.Height + drawingArea));
                bounds.Inflate(15, 15);

                this._dxfComposer.AddEntity(this.CreateLine(BorderLayer, bounds.Location, bounds.Location.Add(bounds.Width, 0), DxfColor.ByLayer));
                this._dxfComposer.AddEntity(this.CreateLine(BorderLayer, bounds.Location, bounds.Location.Add(0, bounds.Height), DxfColor.ByLayer));
                this._dxfComposer.AddEntity(this.CreateLine(BorderLayer, bounds.Location.Add(0, bounds.Height), bounds.Location.Add(bounds.Width, bounds.Height), DxfColor.ByLayer));
                this._dxfComposer.AddEntity(this.CreateLine(BorderLayer, bounds.Location.Add(bounds.Width, bounds.Height), bounds.Location.Add(bounds.Width, 0), DxfColor.ByLayer));

                // Внутренняя рамка
                var beforeBorder = new Rectangle(bounds.Location.Add(bounds.Size).Subtract(250, drawingArea), new Size2D(250, drawingArea));
                // Only the two edges that start at beforeBorder.Location are drawn. Its other two
                // edges lie on the outer frame, because beforeBorder ends exactly at
                // bounds.Location + bounds.Size.
                this._dxfComposer.AddEntity(this.CreateLine(BorderLayer, beforeBorder.Location, beforeBorder.Location.Add(beforeBorder.Width, 0), DxfColor.ByLayer));
                this._dxfComposer.AddEntity(this.CreateLine(BorderLayer, beforeBorder.Location, beforeBorder.Location.Add(0, beforeBorder.Height), DxfColor.ByLayer));

                // Всякие заголовки
                var right = beforeBorder.Location.Add(beforeBorder.Width, beforeBorder.Height);
                // Rows start 5 units inside the left and right ends of the title frame's far edge
                // and step 5 units per row; labels are left aligned and values right aligned. Six
                // rows, at 5 to 30, fit in the 35-unit area.
                var left = beforeBorder.Location.Add(0, beforeBorder.Height);

                this._dxfComposer.AddEntity(this.CreateText(BorderLayer, TSApplication.Instance.translateString(283), left.Subtract(-5, 5), DxfColor.ByLayer));
                this._dxfComposer.AddEntity(this.CreateText(BorderLayer, this._projectName, right.Subtract(5, 5), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Right));

                this._dxfComposer.AddEntity(this.CreateText(BorderLayer, TSApplication.Instance.translateString(16), left.Subtract(-5, 10), DxfColor.ByLayer));
                this._dxfComposer.AddEntity(this.CreateText(BorderLayer, this._systemViewModel.SystemName, right.Subtract(5, 10), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Right));

                this._dxfComposer.AddEntity(this.CreateText(BorderLayer, TSApplication.Instance.translateString(714), left.Subtract(-5, 15), DxfColor.ByLayer));
                // The export time is formatted with the fixed en-US culture.
                this._dxfComposer.AddEntity(this.CreateText(BorderLayer, DateTime.Now.ToString(this._dxfFormatProvider), right.Subtract(5, 15), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Right));

                // Вывод информации о процентах и количестве хладагента, только для системы и только если система не была разделена на подсистемы.
                if (isSystemSpecific && !this._systemViewModel.SplitSystem)
                {
                    this._dxfComposer.AddEntity(this.CreateText(BorderLayer, TSApplication.Instance.translateString(197), left.Subtract(-5, 20), DxfColor.ByLayer));
                    // Values are written as 0.0 %, 0.00 kg and 0.0000 kg/m3, so a capacity ratio
                    // of 98.04 prints as 98.0 % and a charge of 1.5 as 1.50 kg.
                    this._dxfComposer.AddEntity(this.CreateText(BorderLayer, this._capacityRatio.ToString("0.0") + " %", right.Subtract(5, 20), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Right));

                    var AddRef = this._addRef.ToString("0.00") + " kg";
                    this._dxfComposer.AddEntity(this.CreateText(BorderLayer, TSApplication.Instance.translateString(318), left.Subtract(-5, 25), DxfColor.ByLayer));
                    this._dxfComposer.AddEntity(this.CreateText(BorderLayer, AddRef, right.Subtract(5, 25), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Right));

                    var LimitDensity = this._limitDensity.ToString("0.0000") + " kg/m3";
                    this._dxfComposer.AddEntity(this.CreateText(BorderLayer, TSApplication.Instance.translateString(317), left.Subtract(-5, 30), DxfColor.ByLayer));
                    this._dxfComposer.AddEntity(this.CreateText(BorderLayer, LimitDensity, right.Subtract(5, 30), DxfColor.ByLayer, horizontalAlignment: HorizontalAlignment.Right));    
                }
            }
        }

        /// <summary>
        /// Draws each segment as a line in the communication's colour. Ends flagged as connected
        /// get the EndPoint block at scale 0.25 (0.35 effective). Unconnected ends are left to
        /// ExportUnconnectedEndPoints, so pipes and control wires, which go through both methods,
        /// get one marker per end.
        /// </summary>
        private void ExportCommunication(PrincipleCommunication communication, string layer)
        {
            foreach (var pair in communication.ViewModel.EnumerateSegments())
            {
                this._dxfComposer.AddEntity(CreateLine(layer, (Point2D)pair.First.Location, (Point2D)pair.Second.Location, DxfColor.ToACI(communication.Color)));
            }

            // Выводим блоки концов труб, если нужно
            if (communication.ViewModel.IsStartPointConnected)
            {
                if (!this._createdBlocks.Contains(EndPointBlockName))
                {
                    var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + EndPointBlockName + ".dxf";
                    this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, EndPointBlockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                    this._createdBlocks.Add(EndPointBlockName);
                }

                this._dxfComposer.AddEntity(this.CreateInsertEntity(layer, EndPointBlockName, (Point2D)communication.ViewModel.StartPoint.Location, DxfColor.ToACI(communication.Color), globalScale: 0.25));
            }

            if (communication.ViewModel.IsEndPointConnected)
            {
                if (!this._createdBlocks.Contains(EndPointBlockName))
                {
                    var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + EndPointBlockName + ".dxf";
                    this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, EndPointBlockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                    this._createdBlocks.Add(EndPointBlockName);
                }

                this._dxfComposer.AddEntity(this.CreateInsertEntity(layer, EndPointBlockName, (Point2D)communication.ViewModel.EndPoint.Location, DxfColor.ToACI(communication.Color), globalScale: 0.25));
            }
        }

        /// <summary>
        /// The label goes at the midpoint of the segment before the middle point, with index =
        /// Count / 2 - 1. Two points use segment 0-1, five use 1-2 and six use 2-3. With fewer than
        /// two points nothing is written, though the text is still formatted.
        /// </summary>
        private void ExportSizesCommunicationText(PrincipleCommunication communication, string textLayer)
        {
            var text = this.FormatSizeInfoForCommunication(communication.ViewModel, this._systemViewModel);

            if (communication.ViewModel.Points.Count > 1)
            {
                var index = (communication.ViewModel.Points.Count / 2) - 1;
                var p1 = communication.ViewModel.Points.ElementAt(index).Location;
                var p2 = communication.ViewModel.Points.ElementAt(index + 1).Location;

                var location = MathUtils.GetMidpoint((Point2D)p1, (Point2D)p2);

                this._dxfComposer.AddEntity(this.CreateText(textLayer, text, location, DxfColor.ToACI(Color.White)));
            }
        }

        /// <summary>
        /// Same placement as the size label but 10 units higher in Y, and only when the system's
        /// PaintPipeLengths flag is set; the wiring pass uses it for control wires too.
        /// </summary>
        private void ExportLengthCommunicationText(PrincipleCommunication communication, string textLayer)
        {
            var text = this.FormatLengthInfoForCommunication(communication.ViewModel.Length, this._systemViewModel);

            if (communication.ViewModel.Points.Count > 1)
            {
                if (communication.Drawing.System.PaintPipeLengths)
                {
                    var index = (communication.ViewModel.Points.Count / 2) - 1;
                    var p1 = communication.ViewModel.Points.ElementAt(index).Location;
                    var p2 = communication.ViewModel.Points.ElementAt(index + 1).Location;

                    var location = MathUtils.GetMidpoint((Point2D)p1, (Point2D)p2);
                    location.Y += 10;

                    this._dxfComposer.AddEntity(this.CreateText(textLayer, text, location, DxfColor.ToACI(Color.White)));
                }
            }
        }

        /// <summary>
        /// Red EndPoint markers at scale 0.3 (0.42 effective) for ends not flagged as connected.
        /// They use the same block definition as the markers for connected ends.
        /// </summary>
        private void ExportUnconnectedEndPoints(PrincipleCommunication communication, string layer)
        {          
            if (!communication.ViewModel.IsStartPointConnected)
            {
                if (!this._createdBlocks.Contains(EndPointBlockName))
                {
                    var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + EndPointBlockName + ".dxf";
                    this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, EndPointBlockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                    this._createdBlocks.Add(EndPointBlockName);
                }

                this._dxfComposer.AddEntity(this.CreateInsertEntity(layer, EndPointBlockName, (Point2D)communication.ViewModel.StartPoint.Location, DxfColor.ToACI(Color.Red), globalScale: 0.3));
            }

            if (!communication.ViewModel.IsEndPointConnected)
            {
                if (!this._createdBlocks.Contains(EndPointBlockName))
                {
                    var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + EndPointBlockName + ".dxf";
                    this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, EndPointBlockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                    this._createdBlocks.Add(EndPointBlockName);
                }

                this._dxfComposer.AddEntity(this.CreateInsertEntity(layer, EndPointBlockName, (Point2D)communication.ViewModel.EndPoint.Location, DxfColor.ToACI(Color.Red), globalScale: 0.3));
            }
        }

        /// <summary>
        /// Adds a second line along each segment of an outdoor-side pipe, with both ends shifted by
        /// Location.Add(3), drawn in brown on the pipes layer.
        /// </summary>
        private void ExportOilPipe(Pipe pipe)
        {
            foreach (var pair in pipe.ViewModel.EnumerateSegments())
            {
                this._dxfComposer.AddEntity(CreateLine(PipesLayer, (Point2D)pair.First.Location.Add(3), (Point2D)pair.Second.Location.Add(3), DxfColor.ToACI(Color.Brown)));
            }
        }

        /// <summary>
        /// Pipe points typed BallValve get a black BallValve symbol; these share the block
        /// definition with the BallValve visuals drawn by ExportBallValve.
        /// </summary>
        private void ExportLegacyBallValves(Pipe pipe)
        {
            foreach (var point in pipe.ViewModel.Points)
            {
                if (point.Type == PointType.BallValve)
                {
                    if (!this._createdBlocks.Contains(BallValveBlockName))
                    {
                        var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + "BallValve.dxf";
                        this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, BallValveBlockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                        this._createdBlocks.Add(BallValveBlockName);
                    }

                    var location = (Point2D)point.Location;
                    this._dxfComposer.AddEntity(this.CreateInsertEntity(PipesLayer, BallValveBlockName, location, DxfColor.ToACI(Color.Black)));
                }
            }
        }

        private void ExportBallValve(BallValve ballValve)
        {
            var color = ballValve.GetColor();

            if (!this._createdBlocks.Contains(BallValveBlockName))
            {
                var blockPath = AppDomain.CurrentDomain.BaseDirectory + @"\AC\Dxf\" + "BallValve.dxf";
                this._dxfComposer.AddBlock(this._blockBuilder.CreateBlock(DefaultLayer, BallValveBlockName, this.ReadFromFile(blockPath), new Point2D(0, 0)));

                this._createdBlocks.Add(BallValveBlockName);
            }

            this._dxfComposer.AddEntity(this.CreateInsertEntity(PipesLayer, BallValveBlockName, (Point2D)ballValve.ViewModel.Location, DxfColor.ToACI(color)));
            // Extension ball valves get an E beside the symbol at X - 0.8 and Y + 2.5. size / 2f
            // is float division, so 5 gives 2.5 rather than 2.
            if (ballValve is ExtensionBallValve)
            {
                var size = 5;
                var location = new Point2D(ballValve.ViewModel.Location.X - 0.8, ballValve.ViewModel.Location.Y + size / 2f);

                this._dxfComposer.AddEntity(this.CreateText(PipesLayer, "E", location, DxfColor.ToACI(color)));
            }
        }

        /// <summary>
        /// Builds an INSERT entity: code 2 names the block, 10/20/30 give the insertion point,
        /// 41/42/43 the X/Y/Z scale and 50 the rotation in degrees. Every scale is 1.4 times
        /// globalScale, so 1 gives 1.4 and 0.25 gives 0.35. A null colour falls back to ByLayer.
        /// </summary>
        private IEnumerable<DxfGroup> CreateInsertEntity(string layerName, string blockName, Point2D location, short? color = null, double rotation = 0, double globalScale = 1)
        {
            // случай PositiveInfinity и NegativeInfinity вызывает исключение при выгрузке в Dxf
            // в данном случае меняем rotation на 0.0
            if (double.IsPositiveInfinity(rotation) || double.IsNegativeInfinity(rotation))
            {
                rotation = 0.0;
            }
            
            return new[]
                {
                    new DxfGroup(0, "INSERT"),
                    new DxfGroup(8, layerName),
                    new DxfGroup(62, color.HasValue ? color.Value : DxfColor.ByLayer),
                    new DxfGroup(2, blockName),
                    new DxfGroup(10, location.X),
                    new DxfGroup(20, location.Y),
                    new DxfGroup(30, 0),
                    new DxfGroup(41, 1.4 * globalScale),
                    new DxfGroup(42, 1.4 * globalScale),
                    new DxfGroup(43, 1.4 * globalScale),
                    new DxfGroup(50, rotation)
                };
        }

        /// <summary>
        /// Builds a TEXT entity of height 3 x globalScale in style STANDARD. Both the first point
        /// (10/20) and the alignment point (11/21) get the location, since DXF readers place
        /// justified text by the alignment point. Code 72 carries the numeric value of
        /// horizontalAlignment as the justification.
        /// </summary>
        private IEnumerable<DxfGroup> CreateText(string layerName, string value, Point2D location, short color, HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left, double globalScale = 1)
        {
            return new[]
                {
                    new DxfGroup(0, "TEXT"),
                    new DxfGroup(8, layerName),
                    new DxfGroup(62, color),
                    new DxfGroup(10, location.X),
                    new DxfGroup(20, location.Y),
                    new DxfGroup(30, 0),
                    new DxfGroup(11, location.X),
                    new DxfGroup(21, location.Y),
                    new DxfGroup(40, 3d * globalScale),
                    new DxfGroup(1, value),
                    new DxfGroup(7, "STANDARD"),
                    new DxfGroup(72, (short)horizontalAlignment)
                };
        }

        /// <summary>
        /// Builds a LINE entity at Z 0. Code 6 picks the ACAD_ISO03W100 linetype when dashed is set
        /// and CONTINUOUS otherwise.
        /// </summary>
        private IEnumerable<DxfGroup> CreateLine(string layerName, Point2D start, Point2D end, short color, bool dashed = false)
        {
            return new[]
                {
                    new DxfGroup(0, "LINE"),
                    new DxfGroup(8, layerName),
                    new DxfGroup(6, dashed ? "ACAD_ISO03W100" : "CONTINUOUS"),
                    new DxfGroup(62, color),
                    new DxfGroup(10, start.X),
                    new DxfGroup(20, start.Y),
                    new DxfGroup(30, 0),
                    new DxfGroup(11, end.X),
                    new DxfGroup(21, end.Y),
                    new DxfGroup(31, 0)
                };
        }

        /// <summary>
        /// Builds a white four-corner SOLID on the units layer; null input or a count other than
        /// four throws. Corners are written in the order 0, 1, 3, 2 because a DXF SOLID treats its
        /// fourth point as opposite the first. Points given around a perimeter therefore become a
        /// filled quadrilateral. Codes 210/220/230 set the extrusion direction to +Z.
        /// </summary>
        private IEnumerable<DxfGroup> CreateUnitsFillHatch(Point2D[] points)
        {
            if (points == null)
            {
                throw new ArgumentNullException("points");
            }

            if (points.Length != 4)
            {
                throw new ArgumentOutOfRangeException("points");
            }

            return new[]
                {
                    new DxfGroup(0, "SOLID"),
                    new DxfGroup(8, UnitsLayer),
                    new DxfGroup(6, "CONTINUOUS"),
                    new DxfGroup(62, DxfColor.ToACI(Color.White)),
                    new DxfGroup(10, points[0].X),
                    new DxfGroup(20, points[0].Y),
                    new DxfGroup(30, 0),
                    new DxfGroup(11, points[1].X),
                    new DxfGroup(21, points[1].Y),
                    new DxfGroup(31, 0),
                    new DxfGroup(12, points[3].X),
                    new DxfGroup(22, points[3].Y),
                    new DxfGroup(32, 0),
                    new DxfGroup(13, points[2].X),
                    new DxfGroup(23, points[2].Y),
                    new DxfGroup(33, 0),
                    new DxfGroup(210, 0),
                    new DxfGroup(220, 0),
                    new DxfGroup(230, 1)
                };
        }

        /// <summary>
        /// Wraps a symbol's groups between a BLOCK header and an ENDBLK trailer. The concatenation
        /// is lazy, but the entity part passed in from ReadFromFile is already a filled list.
        /// </summary>
        private sealed class BlockBuilder
        {
            public IEnumerable<DxfGroup> CreateBlock(string layerName, string blockName, IEnumerable<DxfGroup> blockEntities, Point2D basePoint)
            {
                return CreateBlock(layerName, blockName, basePoint).Concat(blockEntities).Concat(CreateEndBlock(layerName));
            }

            private IEnumerable<DxfGroup> CreateBlock(string layerName, string blockName, Point2D basePoint)
            {
                // Flag 0 marks an ordinary block. The name appears under both code 2 and code 3,
                // code 1 is left empty, and 10/20/30 give the base point that an INSERT's location
                // maps onto.
                return new[]
                    {
                        new DxfGroup(0, "BLOCK"),
                        new DxfGroup(8, layerName),
                        new DxfGroup(2, blockName),
                        new DxfGroup(70, 0),
                        new DxfGroup(10, basePoint.X),
                        new DxfGroup(20, basePoint.Y),
                        new DxfGroup(30, 0),
                        new DxfGroup(3, blockName),
                        new DxfGroup(1, string.Empty)
                    };
            }

            private IEnumerable<DxfGroup> CreateEndBlock(string layerName)
            {
                return new[]
                    {
                        new DxfGroup(0, "ENDBLK"),
                        new DxfGroup(8, layerName)
                    };
            }
        }
    }
}
