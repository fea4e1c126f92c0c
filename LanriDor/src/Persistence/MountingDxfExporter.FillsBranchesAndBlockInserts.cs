/*
 * Writes mounting-drawing elements into a DXF document: white solid hatches and border lines,
 * block inserts for pipe branches, ball valves, solenoids and wire branches, and text entities.
 * Each export method walks the visuals of one drawing layer, asks the nested BlocksExporter for a
 * block, builds an Insert at the visual's location with its colour and rotation, and hands it to
 * the shared _dxfComposer. BlocksExporter builds each block definition on first request through a
 * name-keyed provider table and caches it, so later requests with the same composed name return
 * the same Block instance. Most entities draw a fresh handle from a handle provider when they are
 * built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf;
using Vrf.Core;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Sections;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Classes;
using LanriDor.Design;
using LanriDor.Design.Visuals.Mounting;
using Block = Vrf.Dxf.Entities.Block;
using Line = Vrf.Dxf.Entities.Line;
using Text = LanriDor.Design.Visuals.Text;

namespace LanriDor.Persistence
{
    internal sealed partial class MountingDxfExporter : DxfExporter
    {
        #region Border

        /// <summary>
        /// Builds a line owned by "0" on the given layer, "Units" by default, with an ACI colour
        /// number; every call draws a new handle, so two lines never share one from this method.
        /// </summary>
        private Line CreateBorderLine(Point2D point1, Point2D point2, short colorNumber, string layer = "Units")
        {
            return new Line { Handle = _handleProvider(), OwnerId = "0", LayerName = layer, ColorNumber = colorNumber, Start = point1, End = point2 };
        }

        /// <summary>
        /// Converts the System.Drawing colour with DxfColor.ToACI and delegates to the short-colour
        /// overload, so both overloads build identical lines for matching colours.
        /// </summary>
        private Line CreateBorderLine(Point2D point1, Point2D point2, Color color, string layer = "Units")
        {
            return CreateBorderLine(point1, point2, DxfColor.ToACI(color), layer);
        }
        #endregion

        #region Fill

        /// <summary>
        /// Builds a white solid-fill hatch whose boundary is a closed polyline through points[0] to
        /// points[3]; points must hold at least four entries or indexing throws
        /// IndexOutOfRangeException, and any extra points are ignored. Unlike CreateUnitsFillHatch
        /// it takes a non-nullable transparency and sets no HatchType block.
        /// </summary>
        private DxfItem CreateExtensionUnitsFillHatch(Point2D[] points, int unitsFillTransparency, string layer = "Units")
        {
            Hatch hatch = new Hatch
            {
                Handle = _handleProvider(),
                OwnerId = "0",
                LayerName = layer,
                ColorNumber = DxfColor.ToACI(Color.White),
                Transparency = unitsFillTransparency,
                Elevation = new Point3D(0, 0, 0),
                Direction = new Vector3D(0, 0, 1),
                PatternName = "SOLID",
                FillFlag = FillFlag.SolidFill,
                AssociativityFlag = AssociativityFlag.NonAssociative,
                BoundaryPath = new DxfList<BoundaryPath>(1)
                {
                    new BoundaryPath
                    {
                        // The single path is flagged both external and derived; with
                        // HatchStyle.Outer set below, only the area inside this one quadrilateral
                        // is filled.
                        Type = BoundaryPathType.Derived | BoundaryPathType.External,
                        PolylineBoundaryData = new PolylineBoundary
                        {
                            HasBulgeFlag = 0,
                            IsClosedFlag = 1,
                            Vertices = new DxfList<PolylineBoundaryVertex>(4)
                            {
                                new PolylineBoundaryVertex { Location = new Point2D(points[0].X, points[0].Y)},
                                new PolylineBoundaryVertex { Location = new Point2D(points[1].X, points[1].Y)},
                                new PolylineBoundaryVertex { Location = new Point2D(points[2].X, points[2].Y)},
                                new PolylineBoundaryVertex { Location = new Point2D(points[3].X, points[3].Y)}
                            }
                        },
                        SourceBoundaryObjects = new DxfList<string>(1)
                        {
                            "25D"
                        }
                    }
                },

                Style = HatchStyle.Outer,
                PatternType = PatternType.Predefined,
                PixelSize = 15.27457527389136,
                // there is no an object feeding this seed point, such type of hatch must comply with the next lines
                SeedPoints = new DxfList<Point2D>(1) { new Point2D(0, 0) }
            };
            return hatch;
        }

        /// <summary>
        /// Instance convenience overload: draws a fresh handle from _handleProvider and forwards to
        /// the static builder, which takes the handle as a parameter because a static method cannot
        /// reach the provider.
        /// </summary>
        private Hatch CreateUnitsFillHatch(Point2D[] points, int? transparency = null, string layer = "Units")
        {
            return CreateUnitsFillHatch(points, _handleProvider(), transparency, layer);
        }

        /// <summary>
        /// Builds the same white four-vertex solid hatch as CreateExtensionUnitsFillHatch, but with
        /// the caller's handle, a transparency that may be null and is passed through as given, and
        /// an extra two-colour HatchType definition. Only the first four points are read; fewer
        /// than four throws IndexOutOfRangeException.
        /// </summary>
        private static Hatch CreateUnitsFillHatch(Point2D[] points, string handle, int? transparency = null, string layer = "Units")
        {
            Hatch hatch = new Hatch
            {
                Handle = handle,
                OwnerId = "0",
                LayerName = layer,
                ColorNumber = DxfColor.ToACI(Color.White),
                Transparency = transparency,
                Elevation = new Point3D(0, 0, 0),
                Direction = new Vector3D(0, 0, 1),
                PatternName = "SOLID",                
                FillFlag = FillFlag.SolidFill,
                AssociativityFlag = AssociativityFlag.NonAssociative,
                BoundaryPath = new DxfList<BoundaryPath>(1)
                {
                    new BoundaryPath
                    {
                        Type = BoundaryPathType.Derived | BoundaryPathType.External,
                        PolylineBoundaryData = new PolylineBoundary
                        {
                            HasBulgeFlag = 0,
                            IsClosedFlag = 1,
                            Vertices = new DxfList<PolylineBoundaryVertex>(4)
                            {
                                new PolylineBoundaryVertex { Location = new Point2D(points[0].X, points[0].Y)},
                                new PolylineBoundaryVertex { Location = new Point2D(points[1].X, points[1].Y)},
                                new PolylineBoundaryVertex { Location = new Point2D(points[2].X, points[2].Y)},
                                new PolylineBoundaryVertex { Location = new Point2D(points[3].X, points[3].Y)}
                            }
                        },
                        SourceBoundaryObjects = new DxfList<string>(1)
                        {
                            "25D"
                        }
                    }
                },
                
                Style = HatchStyle.Outer,
                PatternType = PatternType.Predefined,
                PixelSize = 15.27457527389136,
                // there is no an object feeding this seed point, such type of hatch must comply with the next lines
                SeedPoints = new DxfList<Point2D>(1){ new Point2D(0, 0) },
                HatchType = new HatchType
                {
                    SolidHatchGradient = HatchGradient.Solid,
                    Reserved = Convert.ToInt32(true),
                    DefinedColors = DefinedColors.Two,
                    GradientColors = new DxfList<HatchGradientColor>(2)
                    {
                        new HatchGradientColor {Offset = 0, Color = 5, TrueColor = 255 },
                        new HatchGradientColor {Offset = 1, Color = 2, TrueColor = 16776960 }
                    },
                    RotationAngleForGradients = 0,
                    GradientDefinition = 0,
                    TintColor = 1
                }
            };
            return hatch;
        }
        #endregion

        #region Pipe Branch

        /// <summary>
        /// For each PipeBranch visual on the pipes layer, chooses a block by branch type, turns it
        /// along the outgoing pipe and adds one Insert to the composer. Because BlocksExporter
        /// caches blocks, each block definition is built once however many branches use it.
        /// </summary>
        private void ExportPipeBranches()
        {
            foreach (var pipeBranch in _drawing.PipesLayer.Visuals.OfType<PipeBranch>())
            {
                Point2D point = pipeBranch.ViewModel.Location;
                PipeViewModel pipe = pipeBranch.ViewModel.GetOutgoingPipe();
                // The outgoing pipe's direction turned by 180 degrees, for example a direction of
                // 90 gives -90; header branches replace this with 0 below, and infinite values are
                // handled when the insert is built.
                double rotationAngle = pipeBranch.ViewModel.GetDirection(pipe) - 180;
                PipeBranchType type = pipeBranch.ViewModel.BranchType;
                Color color = pipeBranch.GetColor(pipe);
                Block block;
                switch (type)
                {
                    // Indoor-side branches split into headers and ordinary branches; a header uses
                    // the paired or the single header block depending on HeaderIsPaired.
                    case PipeBranchType.IndoorSide:
                        if (pipeBranch.ViewModel.IsHeader)
                        {
                            block = pipeBranch.ViewModel.HeaderIsPaired ?
                                _blocksExporter.GetBlock(BlocksExporter.PairedHeaderBlockName, PipesLayer) :
                                _blocksExporter.GetBlock(BlocksExporter.HeaderBlockName, PipesLayer);
                            // Header symbols are always inserted unrotated, whatever the direction
                            // of the outgoing pipe.
                            rotationAngle = 0;
                        }
                        else
                        {
                            block = _blocksExporter.GetBlock(BlocksExporter.IndoorSideBranchBlockName, PipesLayer);
                        }
                        break;
                    case PipeBranchType.OutdoorSide:
                        block = _blocksExporter.GetBlock(BlocksExporter.OutdoorSideBranchBlockName, PipesLayer);
                        break;
                    // Any branch type other than indoor-side or outdoor-side falls back to the
                    // plain circle block.
                    default:
                        block = _blocksExporter.GetBlock(BlocksExporter.DefaultCircleBlockName, PipesLayer);
                        break;
                }
                Insert insert;
                // An infinite angle is replaced by 0 so the insert gets a finite rotation; a NaN
                // angle is not caught by this test and goes through the else branch unchanged.
                if (double.IsPositiveInfinity(rotationAngle) || double.IsNegativeInfinity(rotationAngle))
                {
                    insert = _blocksExporter.CreateInsert(block, PipesLayer, point, color, 0);
                }
                else
                {
                    insert = _blocksExporter.CreateInsert(block, PipesLayer, point, color, rotationAngle);
                }

                // The model name is taken only when the system's ShowBranchModels switch is on;
                // otherwise the empty string keeps the attribute below from being written.
                string modelText = pipeBranch.Drawing.System.ShowBranchModels ? pipeBranch.ViewModel.ModelName : string.Empty;
                // The attribute is written only for non-circle blocks, with a model text that is
                // neither empty nor "0", and when the branch has no warnings. The block comparison
                // works by reference because GetBlock returns the cached instance for the same
                // name and layer.
                if ((block != _blocksExporter.GetBlock(BlocksExporter.DefaultCircleBlockName, PipesLayer)) && !string.IsNullOrEmpty(modelText) && modelText != "0" 
                    && !pipeBranch.ViewModel.HasWarnings)
                {
                    _blocksExporter.ExportAttribute(block, insert, PipesTextLayer, ModelAttributeTag, modelText);
                }

                _dxfComposer.AddItem(insert);
            }
        }
        #endregion

        #region Ball valve

        /// <summary>
        /// Adds one unrotated insert per BallValve visual on the pipes layer, coloured by the
        /// valve's own GetColor.
        /// </summary>
        private void ExportBallValves()
        {
            foreach (var ballValve in _drawing.PipesLayer.Visuals.OfType<BallValve>())
            {
                Point2D point = ballValve.ViewModel.Location;
                // Extension valves are among the visuals picked by OfType<BallValve>(), so they
                // are told apart here by type and given their own block; every other ball valve
                // gets the simple block.
                Block block = ballValve is ExtensionBallValve ? _blocksExporter.GetBlock(BlocksExporter.ExtensionBallValveBlockName, PipesLayer) :
                    _blocksExporter.GetBlock(BlocksExporter.SimpleBallValveBlockName, PipesLayer);
                
                Color color = ballValve.GetColor();
                Insert insert = _blocksExporter.CreateInsert(block, PipesLayer, point, color, rotationAngle:0);
                _dxfComposer.AddItem(insert);
            }
        }

        #endregion

        private partial class BlocksExporter
        {
            /// <summary>
            /// Вентиль с блоком
            /// </summary>
            public const string BallValveBlockName = "Block valve";
            /// <summary>
            /// Точка разрыва
            /// </summary>
            public const string BreakPointBlockName = "Break segment point";
            /// <summary>
            /// Вентиль без блока
            /// </summary>
            public const string SimpleBallValveBlockName = "Ball Valve";
            /// <summary>
            /// Расширительный вентиль без блока со специальным изображением 
            /// </summary>
            public const string ExtensionBallValveBlockName = "Extension Ball Valve";
            /// <summary>
            /// Точка коммуникации
            /// </summary>
            public const string CommunicationPointBlockName = "Communication point";
            /// <summary>
            /// Круг
            /// </summary>
            public const string DefaultCircleBlockName = "Default circle";
            /// <summary>
            /// Двухвходовый соленоид
            /// </summary>
            public const string DoubleSolenoidName = "doubleSVK";
            /// <summary>
            /// Высотная стрелка
            /// </summary>
            public const string ElevationArrowBlockName = "Vertical segment";
            /// <summary>
            /// Высота высотной стрелки
            /// </summary>
            public const string ElevationArrowTextBlockName = "Elevation arrow text";
            /// <summary>
            /// Header s
            /// </summary>
            public const string HeaderBlockName = "Header";
            /// <summary>
            /// Block name for ordinary indoor-side pipe branches, the non-header case in
            /// ExportPipeBranches.
            /// </summary>
            public const string IndoorSideBranchBlockName = "IndoorSide branch";
            /// <summary>
            /// OutdoorSide branch
            /// </summary>
            public const string OutdoorSideBranchBlockName = "OutdoorSide branch";
            /// <summary>
            /// PairedHeader
            /// </summary>
            public const string PairedHeaderBlockName = "Paired header";
            /// <summary>
            /// RapValve
            /// </summary>
            public const string RapValveBlockName = "RAP";
            /// <summary>
            /// одиночный соленоид
            /// </summary>
            public const string SolenoidBlockName = "SVK";
            /// <summary>
            /// Блок внешнего расширительного вентиля.
            /// </summary>
            public const string ExternalExpansionValveBlockName = "External Expansion Valve";

            /// <summary>
            /// Names of the two communication connector blocks, each mapped to its own provider in
            /// the constructor.
            /// </summary>
            public const string CommunicationConnectorBlock1Name = "Communication connector1";
            public const string CommunicationConnectorBlock2Name = "Communication connector2";

            /// <summary>
            /// Nominal symbol size; the constructor divides it by the drawing scale to get the
            /// default insert scale on each axis.
            /// </summary>
            public const double ItemsSize = 0.105;
            private readonly DxfComposer _dxfComposer;
            private readonly NamedItemsSection<Block> _blocks;
            /// <summary>
            /// Bound to the document's GetAvailableHandle, so inserts built here take their handles
            /// from the same source as the document.
            /// </summary>
            private readonly Func<string> _handleProvider;
            /// <summary>
            /// Default X, Y and Z scale used by the shorter CreateInsert overloads; the constructor
            /// gives all three the same value.
            /// </summary>
            private readonly double _scaleX;
            private readonly double _scaleY;
            private readonly double _scaleZ;
            /// <summary>
            /// Maps each block base name to a provider called as (layerName, composedBlockName);
            /// GetBlock picks the entry whose key is a prefix of the composed name.
            /// </summary>
            private readonly Dictionary<string, Func<string, string, Block>> _blocksProviders;
            /// <summary>
            /// Cache of built blocks, keyed either by the composed name from CreateBlockName or by
            /// a unit file name without extension, so each key is built only once.
            /// </summary>
            private readonly Dictionary<string, Block> _createdBlock;

            /// <summary>
            /// Throws ArgumentNullException for a null composer or document. The scale is a
            /// divisor: scale 0.5 gives a factor of 0.105 / 0.5 = 0.21 on each axis, and a scale of
            /// 0 gives infinite factors.
            /// </summary>
            public BlocksExporter(DxfComposer dxfComposer, DxfDocument dxfDocument, double scale)
            {
                if (dxfComposer == null)
                {
                    throw new ArgumentNullException("dxfComposer");
                }
                if (dxfDocument == null)
                {
                    throw new ArgumentNullException("dxfDocument");
                }
                _dxfComposer = dxfComposer;
                _blocks = dxfDocument.Blocks;
                // A method-group delegate is stored rather than a handle, so a new handle is
                // requested from the document on every later call.
                _handleProvider = dxfDocument.GetAvailableHandle;
                _scaleX = ItemsSize / scale;
                _scaleY = ItemsSize / scale;
                _scaleZ = ItemsSize / scale;
                _createdBlock = new Dictionary<string, Block>(20);
                _blocksProviders = new Dictionary<string, Func<string, string, Block>>
                {
                    { BallValveBlockName, ExportBallValveBlock },
                    { BreakPointBlockName, ExportBreakPointBlock },
                    { SimpleBallValveBlockName, ExportSimpleBallValveBlock },
                    { ExtensionBallValveBlockName, ExportExtensionBallValveBlock },                    
                    { CommunicationPointBlockName, ExportCommunicationPointBlock },
                    { DefaultCircleBlockName, ExportDefaultCircleBlock },
                    { ElevationArrowBlockName, ExportElevationArrowBlock },
                    { ElevationArrowTextBlockName, ExportElevationArrowTextBlock },
                    { HeaderBlockName, ExportHeaderBlock },
                    { IndoorSideBranchBlockName, ExportIndoorSideBranchBlock },
                    { OutdoorSideBranchBlockName, ExportOutdoorSideBranchBlock },
                    { PairedHeaderBlockName, ExportPairedHeaderBlock },
                    { RapValveBlockName, ExportRapValveBlock },
                    { SolenoidBlockName, ExportSolenoidBlock },
                    { ExternalExpansionValveBlockName, ExportExternalExpansionValveBlock },
                    { CommunicationConnectorBlock1Name, ExportCommunicationConnectorBlock1 },
                    { CommunicationConnectorBlock2Name, ExportCommunicationConnectorBlock2 }
                };
            }

            #region Methods

            /// <summary>
            /// Returns the cached block for the composed name, or builds it once through the
            /// matching provider and caches it. The provider lookup uses Single with StartsWith, so
            /// exactly one key must be a prefix of the composed name; no match or several matches
            /// throw InvalidOperationException.
            /// </summary>
            public Block GetBlock(string blockName, string layerName)
            {
                // From here on blockName is the composed name; it serves both as the cache key and
                // as the name handed to the provider, and it must still start with a base key for
                // the lookup below.
                blockName = CreateBlockName(blockName, layerName);
                Block block;
                if (!_createdBlock.TryGetValue(blockName, out block))
                {
                    block = _blocksProviders.Single(provider => blockName.StartsWith(provider.Key)).Value(layerName, blockName);
                    _createdBlock.Add(blockName, block);
                }
                return block;
            }

            /// <summary>
            /// Создает блок юнита.
            /// </summary>
            /// <param name="unitViewModel">Юнит.</param>
            /// <returns>Блок.</returns>
            public Block GetBlockForUnit(IUnitViewModel unitViewModel)
            {
                // Indoor units are looked up by their DXF image key, all other units by model
                // name; both go through the UnitFileMapping singleton to get a file name.
                var indoorVM = unitViewModel as IIndoorViewModel;
                string fileName = null;
                if (indoorVM != null)
                {
                    string key = indoorVM.GetDxfImageKey();
                    fileName = UnitFileMapping.Instance.GetFileName(key);
                }
                else
                {
                    fileName = UnitFileMapping.Instance.GetFileName(unitViewModel.ModelName);
                }
                // A unit with no mapped file gets no block, and the caller receives null instead
                // of an exception.
                if (string.IsNullOrEmpty(fileName))
                {
                    return null;
                }
                // The file name without its extension becomes both the block name and the cache
                // key, so two mapped paths ending in the same X.dxf share one cached block.
                var blockName = System.IO.Path.GetFileNameWithoutExtension(fileName);
                if (string.IsNullOrEmpty(blockName))
                {
                    return null;
                }
				
                Block block;
                if (!_createdBlock.TryGetValue(blockName, out block))
                {
                    // Unit blocks are always built on the "Units" layer, whatever layer later
                    // inserts of them use.
                    block = ExportUnitBlock("Units", fileName, blockName);
                    _createdBlock.Add(blockName, block);
                }
                return block;
            }
            
            /// <summary>
            /// Converts the colour with DxfColor.ToACI and otherwise behaves like the colour-number
            /// overload.
            /// </summary>
            public Insert CreateInsert(Block block, string layerName, Point2D location, Color color, double rotationAngle = 0)
            {
                return CreateInsert(block, layerName, location, DxfColor.ToACI(color), rotationAngle);
            }

            /// <summary>
            /// Applies the constructor's default scale factors, ItemsSize divided by the drawing
            /// scale, on all three axes.
            /// </summary>
            public Insert CreateInsert(Block block, string layerName, Point2D location, short colorNumber, double rotationAngle = 0)
            {
                return CreateInsert(block, layerName, location, colorNumber, _scaleX, _scaleY, _scaleZ, rotationAngle);
            }

            /// <summary>
            /// Builds an INSERT that names block.Name at the given point with z = 0; OwnerId is set
            /// to the block's handle, and colour and rotation are stored as given. DXF keeps insert
            /// rotation in degrees, which matches the direction minus 180 passed by
            /// ExportPipeBranches.
            /// </summary>
            public Insert CreateInsert(Block block, string layerName, Point2D location, short colorNumber, double scaleX, double scaleY, double scaleZ, double rotationAngle = 0)
            {
                Insert insert = new Insert
                {
                    Handle = _handleProvider(),
                    OwnerId = block.Handle,
                    LayerName = layerName,
                    BlockName = block.Name,
                    InsertionPoint = new Point3D(location.X, location.Y, 0),
                    ColorNumber = colorNumber,
                    RotationAngle = rotationAngle,
                    // units created according to the millimeters
                    ScaleX = scaleX,
                    ScaleY = scaleY,
                    ScaleZ = scaleZ
                };
                return insert;
            }
            #endregion
        }

        #region Solenoid

        /// <summary>
        /// For each solenoid, adds one unrotated black insert per slot, then writes the model name
        /// beside the last slot and one line below it for each merged equipment item.
        /// </summary>
        private void ExportSolenoids()
        {
            foreach (var solenoid in _drawing.PipesLayer.Visuals.OfType<Solenoid>())
            {
                Block block = _blocksExporter.GetBlock(BlocksExporter.SolenoidBlockName, PipesLayer);
                for (int i = 0; i < solenoid.ViewModel.DataObject.SlotsQty; i++)
                {
                    Point2D point = solenoid.ViewModel.GetSlotLocation(i);
                    var insert = _blocksExporter.CreateInsert(block, PipesLayer, point, Color.Black, rotationAngle:0);
                    _dxfComposer.AddItem(insert);
                }
                // The label is anchored half a slot width right of and above the last slot; a slot
                // at (100, 50) with width 10 puts the text at (105, 55).
                var location = solenoid.ViewModel.GetSlotLocation(solenoid.ViewModel.DataObject.SlotsQty - 1);
                var textLocation = new Point2D(location.X + solenoid.ViewModel.SlotWidth / 2, location.Y + solenoid.ViewModel.SlotWidth / 2);

                var text = solenoid.ViewModel.DataObject.model;
                _dxfComposer.AddEntity(CreateText(PipesTextLayer, text, textLocation, DxfColor.ByLayer, HorizontalAlignment.Left));

                // Покажем укомплектовку соленоида
                var i2 = 1;
                // Each merged item becomes quantity, "x", model, for example 2 of model M gives
                // "2xM"; the n-th line is offset from the label by Subtract(0, 4n), so lines step
                // by 4 units.
                foreach (var item in solenoid.ViewModel.Model.GetMergedBranchEquipmentItems().Select(i => new {model = i.Model, qty = i.Quantity, code = i.Code}))
                {
                    text = $"{item.qty.ToString()}x{item.model}";
                    _dxfComposer.AddEntity(CreateText(PipesTextLayer, text, textLocation.Subtract(0, i2*4), DxfColor.ByLayer, HorizontalAlignment.Left));
                    i2++;
                }
            }
        }
        #endregion
        #region Text

        /// <summary>
        /// Builds a TEXT entity as raw group codes instead of an entity object: 8 layer, 62 colour,
        /// 10/20/30 first point, 11/21 second alignment point at the same spot, 40 height, 1 the
        /// string, 7 style STANDARD and 72 horizontal justification. Height is 3 times globalScale,
        /// so globalScale 2 gives 6; no handle group is written.
        /// </summary>
        private IEnumerable<DxfGroup> CreateText(string layerName, string value, Point2D location, short color, HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left, double globalScale = 1)
        {
            var groups = new[]
            {
                new DxfGroup(0, "TEXT"),
                new DxfGroup(8, layerName),
                new DxfGroup(62, color), 
                new DxfGroup(10, location.X),
                new DxfGroup(20, location.Y),
                new DxfGroup(30, 0),
                new DxfGroup(11, location.X),
                new DxfGroup(21, location.Y), 
                new DxfGroup(40, 3 * globalScale),                 
                new DxfGroup(1, value),
                new DxfGroup(7, "STANDARD"),  
                new DxfGroup(72, (short)horizontalAlignment), 
            };
            return groups;
        }
        #endregion
        #region Wire branch
        /// <summary>
        /// Adds one default-circle insert per WireBranch on the wires layer, coloured by its
        /// outgoing wire and using the default rotation of 0. The block is requested for
        /// WiresLayer, so its cache key is composed with that layer rather than the pipes layer.
        /// </summary>
        private void ExportWireBranches()
        {
            foreach (var wireBranch in _drawing.WiresLayer.Visuals.OfType<WireBranch>())
            {
                Point2D point = wireBranch.ViewModel.Location;
                ControlWireViewModel wire = wireBranch.ViewModel.GetOutgoingWire();
                Color color = wireBranch.GetColor(wire);
                Block block = _blocksExporter.GetBlock(BlocksExporter.DefaultCircleBlockName, WiresLayer);
                Insert insert = _blocksExporter.CreateInsert(block, WiresLayer, point, color);
                _dxfComposer.AddItem(insert);
            }
        }

        #endregion

        /// <summary>
        /// Writes each visual of the text layer as an SText on TextsLayer, centred horizontally and
        /// bottom-justified, with both alignment points at the text's location. Height is 0.1
        /// divided by the system-part scale, so scale 0.5 gives 0.2, and every text in one export
        /// shares that height.
        /// </summary>
        private void ExportTexts()
        {
            var size = 0.1 / _drawing.SystemPart.Scale;
            // The foreach casts each visual to Text, so a visual of any other type on this layer
            // throws InvalidCastException.
            foreach (Text text in _drawing.TextLayer.Visuals)
            {
                var entity = new SText
                {
                    Handle = _handleProvider(),
                    OwnerId = "0",
                    LayerName = TextsLayer,
                    StyleName = VrfTextStyleName,
                    ColorNumber = DxfColor.ByLayer,
                    FirstAligmentPoint = new Point3D(text.ViewModel.Location.X, text.ViewModel.Location.Y, 0),
                    SecondAligmentPoint = new Point3D(text.ViewModel.Location.X, text.ViewModel.Location.Y, 0),
                    Height = size,
                    DefaultValue = text.ViewModel.Text,
                    HorizontalJustification = HorizontalAlignment.Center,
                    VerticalJustification = VerticalAlignment.Bottom
                };
                _dxfComposer.AddItem(entity);
            }
        }
    }
}
