/*
 * Writes one system part's mounting drawing into a DXF document by passing layers, a text style,
 * an optional background image, lines, texts and block inserts to a DxfComposer. Export drives
 * everything. It fetches the drawing from DrawingProvider, sets the view model's active schema to
 * None, and runs the export steps. It then writes $HANDSEED, restores the schema and releases the
 * drawing. Every table record and entity takes its handle from the document's GetAvailableHandle.
 * The handle seed is read only after all other items exist. The private export methods rely on
 * _drawing, which Export sets first.
 */
using System;
using System.Drawing;
using System.Linq;
using Vrf;
using Vrf.Actions;
using Vrf.Core;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Header;
using Vrf.Dxf.Tables;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes;
using LanriDor.Design;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Mounting;
using Dxf = Vrf.Dxf;
using Presentation = Vrf.Presentation;
using MathUtils = Vrf.MathUtils;
using CommunicationConnector = LanriDor.Design.Visuals.Mounting.CommunicationConnector;

namespace LanriDor.Persistence
{
	internal sealed partial class MountingDxfExporter : DxfExporter
	{
		#region fields
		private const string VrfTextStyleName = "VrfStyle";
		/// <summary>
		/// Fixed to en-US so numeric text does not depend on the machine's culture; for example,
		/// elevation 1234.5 with "N2" gives "1,234.50".
		/// </summary>
		private readonly IFormatProvider _dxfFormatProvider;
		/// <summary>
		/// Bound to the document's GetAvailableHandle, so each call hands out a handle for the next
		/// new record or entity.
		/// </summary>
		private readonly Func<string> _handleProvider;
		private readonly DxfComposer _dxfComposer;
		private readonly BlocksExporter _blocksExporter;
		private readonly TSystem _system;
		private readonly DxfDocument _dxfDocument;

		/// <summary>
		/// Assigned at the start of Export and read by every export step, so those steps only work
		/// during an Export call.
		/// </summary>
		private MountingDrawing _drawing;
		private readonly Presentation.ViewModels.Mounting.SystemViewModel _systemViewModel;
		private readonly Presentation.ViewModels.Mounting.SystemViewModel.SystemPart _systemPart;
		private const string BackgroundLayer = "Background image";
		internal const string Delimiter = "; ";
		private const int UnitsFillTransparency = 33554605;
		#endregion

		#region constructors
		/// <summary>
		/// Rejects null arguments and caches the view model and its legacy model, which supplies
		/// the three-pipe flag for the pipe layer colour. The blocks exporter is built with the
		/// part's scale.
		/// </summary>
		public MountingDxfExporter(DxfComposer dxfComposer, Presentation.ViewModels.Mounting.SystemViewModel.SystemPart systemPart, DxfDocument dxfDocument)
		{
			_dxfFormatProvider = System.Globalization.CultureInfo.GetCultureInfo("en-US");
			if (dxfComposer == null)
			{
				throw new ArgumentNullException("dxfComposer");
			}
			
			if (systemPart == null)
			{
				throw new ArgumentNullException("systemPart");
			}
			
			if (dxfDocument == null)
			{
				throw new ArgumentNullException("dxfDocument");
			}

			_dxfComposer = dxfComposer;
			_systemPart = systemPart;
			_systemViewModel = systemPart.SystemViewModel;
			_system = systemPart.SystemViewModel.Model.LegacyModel;
			_dxfDocument = dxfDocument;
			_handleProvider = dxfDocument.GetAvailableHandle;

			_blocksExporter = new BlocksExporter(dxfComposer, dxfDocument, _systemPart.Scale);
		}
		#endregion

		#region methods
		/// <summary>
		/// The order matters. Layers and the text style are added before any entity that names
		/// them. $HANDSEED is written after every handle has been taken. Pipes and wires come
		/// before connectors, and texts come last.
		/// </summary>
		public void Export()
		{
			_drawing = (MountingDrawing)DrawingProvider.Drawings.Get(_systemPart);

			// The active schema is saved here and set back after the export steps, so the view
			// model ends in the state it had before the export.
			var savedSchema = _systemViewModel.ActiveSchema;
			_systemViewModel.ActiveSchema = Presentation.ActiveSchema.None;
			ExportBackgroundImage();
			AddLayers();
			ExportTextStyle();
			ExportPipes();
			ExportControlWires();
			ExportGroupWires();

			ExportConnectors(_drawing.WiresLayer, WiresLayer);
			ExportConnectors(_drawing.PipesLayer, PipesLayer);

			ExportPipeBranches();
			ExportSolenoids();
			ExportBallValves();
			ExportWireBranches();
			ExportUnits();
			ExportTexts();

			UpdateVariables();
			_systemViewModel.ActiveSchema = savedSchema;

			DrawingProvider.Drawings.Release(_systemPart);
		}

		/// <summary>
		/// Passes the document's current handle seed to the header as $HANDSEED.
		/// </summary>
		private void UpdateVariables()
		{
			_dxfComposer.AddVariable(new DxfVariable("$HANDSEED", _dxfDocument.HandleSeed));
		}

		/// <summary>
		/// Each layer pair is created only when the matching drawing layer has visuals and the
		/// document lacks that name. Exporting again into the same document therefore adds no
		/// duplicate layers. Pipes are DarkOrchid for three-pipe systems and Blue otherwise.
		/// </summary>
		private void AddLayers()
		{
			if (_drawing.PipesLayer.Visuals.Any())
			{
				var color = _system.threePipe ? Color.DarkOrchid : Color.Blue ;
				if (_dxfDocument.TryGetLayerByName(PipesLayer) == null)
				{
					_dxfComposer.AddItem(CreateLayer(PipesLayer, color));
				}
				if (_dxfDocument.TryGetLayerByName(PipesTextLayer) == null)
				{
					_dxfComposer.AddItem(CreateLayer(PipesTextLayer, Color.White));
				}
			}

			if (_drawing.WiresLayer.Visuals.Any())
			{
				if (_dxfDocument.TryGetLayerByName(WiresLayer) == null)
				{
					_dxfComposer.AddItem(CreateLayer(WiresLayer, Color.LimeGreen));
				}
				if (_dxfDocument.TryGetLayerByName(WiresTextLayer) == null)
				{
					_dxfComposer.AddItem(CreateLayer(WiresTextLayer, Color.White));
				}
			}

			if (_drawing.UnitsLayer.Visuals.Any())
			{
				if (_dxfDocument.TryGetLayerByName(UnitsLayer) == null)
				{
					_dxfComposer.AddItem(CreateLayer(UnitsLayer, Color.Green));
				}
				if (_dxfDocument.TryGetLayerByName(UnitsTextLayer) == null)
				{
					_dxfComposer.AddItem(CreateLayer(UnitsTextLayer, Color.White));
				}
			}

			if (_drawing.TextLayer.Visuals.Any())
			{
				if (_dxfDocument.TryGetLayerByName(TextsLayer) == null)
				{
					_dxfComposer.AddItem(CreateLayer(TextsLayer, Color.White));
				}
			}
		}

		/// <summary>
		/// Each connector yields up to three inserts at the same world location. The elevation
		/// arrow appears only when the elevation is not within epsilon of zero; 2.5 gives "2.50",
		/// and 0 gives no arrow. The connector block carries the view-model Id. The text block
		/// carries the visual's Identifier, with the ID attribute in white.
		/// </summary>
		private void ExportConnectors(Vrf.Design.Drawing.Layer layer, string layerName)
		{
			var connectors = layer.Visuals.OfType<CommunicationConnector>();
			const string elevationBlockName = "Elevation arrow text";
			const string connectorBlockName = "Communication connector2";
			const string connectorTextBlockName = "Communication connector1";
			foreach (var connector in connectors)
			{
				Point2D location = connector.ViewModel.GetWorldLocation(_systemPart);
				{
					Block block = _blocksExporter.GetBlock(elevationBlockName, layerName);
					if (!MathUtils.IsWithinEpsilon(connector.ViewModel.Elevation))
					{
						Insert insert = _blocksExporter.CreateInsert(block, layerName, location, connector.BackColor);
						_blocksExporter.ExportAttribute(_blocksExporter.GetBlock(elevationBlockName, layerName), insert, layerName, "VALUE",
							connector.ViewModel.Elevation.ToString("N2", _dxfFormatProvider));
						_dxfComposer.AddItem(insert);
					}
				}
				{
					Block block = _blocksExporter.GetBlock(connectorBlockName, layerName);
					Insert insert = _blocksExporter.CreateInsert(block, layerName, location, connector.BackColor);
					_dxfComposer.AddItem(insert);

					_blocksExporter.ExportAttribute(block, insert, layerName, "ID", connector.ViewModel.Id, DxfColor.ToACI(Color.White));
				}
				{
					Block block = _blocksExporter.GetBlock(connectorTextBlockName, layerName);
					Insert insert = _blocksExporter.CreateInsert(block, layerName, location, connector.ForeColor);
					_dxfComposer.AddItem(insert);
					_blocksExporter.ExportAttribute(block, insert, layerName, "ID", connector.Identifier, DxfColor.ToACI(Color.White));
				}
			}
		}

		/// <summary>
		/// A fixed text height of 0 leaves the height to each text entity. The texts in this file
		/// set their own scaled height and refer to this style by name.
		/// </summary>
		private void ExportTextStyle()
		{
			var dxfStyle = new StyleRecord
			{
				Handle = _handleProvider(),
				OwnerId = "0",
				StyleName = VrfTextStyleName,
				Dependents = TableDependents.None,
				FixedTextHeight = 0.0,
				WidthFactor = 1.0,
				ObliqueAngle = 0.0,
				TextGeneration = TextGeneration.None,
				LastHeightUsed = 2.5,
				PrimaryFontFileName = "arial.ttf",
				BigfontFileName = string.Empty,
			};
			_dxfComposer.AddItem(dxfStyle);
		}

		/// <summary>
		/// Takes a fresh handle for every layer it builds. The colour is converted to an ACI
		/// number, and the linetype is always Continuous.
		/// </summary>
		private Dxf.Tables.LayerRecord CreateLayer(string layerName, Color color)
		{
			var dxfLayer = new LayerRecord
			{
				Handle = _handleProvider(),
				OwnerId = "0",
				LayerName = layerName,
				ColorNumber = DxfColor.ToACI(color),
				LinetypeName = "Continuous",
				PlotStyleNameObject = "0"
			};
			return dxfLayer;
		}

		/// <summary>
		/// Builds a closed polyline boundary from two vertices at (-radius, 0) and (radius, 0),
		/// each with bulge 1. Bulge 1 makes each edge a half circle, so the boundary is a full
		/// circle centred on the origin. For radius 2 the arcs run from (-2,0) to (2,0) and back.
		/// </summary>
		private static Hatch CreateSolidCircleHatch(string handle, string layer, short fillColor, double radius)
		{
			var dxfHatch = new Hatch
			{
				Handle = handle, 
				OwnerId = "0",
				LayerName = layer,
				ColorNumber = fillColor,
				Elevation = new Point3D(0, 0, 0),
				Direction = new Vector3D(0, 0, 1),
				PatternName = "SOLID",
				FillFlag = FillFlag.SolidFill,
				AssociativityFlag = AssociativityFlag.NonAssociative,
				BoundaryPath = new DxfList<BoundaryPath>(1)
				{
					new BoundaryPath
					{
						Type = BoundaryPathType.External | BoundaryPathType.Polyline | BoundaryPathType.Derived,
						PolylineBoundaryData = new PolylineBoundary
						{
							HasBulgeFlag=1,
							IsClosedFlag=1,
							Vertices = new DxfList<PolylineBoundaryVertex>(2)
							{
								new PolylineBoundaryVertex
								{
									Location = new Point2D(-radius, 0.0),
									Bulge = 1
								},
								new PolylineBoundaryVertex
								{
									Location = new Point2D(radius, 0.0),
									Bulge = 1
								}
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
				PixelSize = 4.4374009508716E-3,
				SeedPoints = new DxfList<Point2D>(1)
				{
					new Point2D(-0.517507546571764,0.7099841537047054)
				},
				HatchType = new HatchType
				{
					SolidHatchGradient = HatchGradient.Solid,
					Reserved = 1,
					DefinedColors = DefinedColors.Two,
					GradientColors = new DxfList<HatchGradientColor>(2)
					{
						new HatchGradientColor
						{
							// Gradient data goes from blue at offset 0 to yellow at offset 1. Fill
							// flag and pattern are both set to solid.
							Offset = 0,
							Color = (short)DxfColor.ACI.blue,
							TrueColor = unchecked((int)0x000000ff)
						},
						new HatchGradientColor
						{
							Offset = 1,
							Color = (short)DxfColor.ACI.yellow,
							TrueColor =  unchecked((int)0x00ffff00)
						}
					},
					RotationAngleForGradients = 0,
					GradientDefinition = 0,
					TintColor = 1
				}
			};
			return dxfHatch;
		}

		/// <summary>
		/// Adds the white background layer only when the document does not already have it.
		/// </summary>
		private void CreateBackgroundLayer()
		{
			if (_dxfDocument.TryGetLayerByName(BackgroundLayer) == null)
			{
				Color backgroundColor = Color.White;
				_dxfComposer.AddItem(CreateLayer(BackgroundLayer, backgroundColor));
			}
		}

		/// <summary>
		/// Exports nothing unless both the background image and its content exist. The ImageDef
		/// handle is taken first so the Image entity can reference it. One drawing unit equals one
		/// pixel, and the image is inserted at the origin with unit U and V vectors. The clip box
		/// is offset by half a pixel; an 800x600 image gives (-0.5,-0.5) to (799.5,599.5), though
		/// clipping is left off.
		/// </summary>
		private void ExportBackgroundImage()
		{
			if (_drawing.BackgroundImage != null)
			{

				var image = _drawing.BackgroundImage.Content;
				if (image != null)
				{
					CreateBackgroundLayer();
					string imagedefHandle = _handleProvider();

					var dxfImageDef = new Vrf.Dxf.Objects.ImageDef()
					{
						Handle = imagedefHandle,
						OwnerId = "0",
						ImageFileName = _systemPart.BackgroundPath,
						ImageSize = new Size2D(image.Size.Width, image.Size.Height),
						DefaultSizeOfOnePixel = new Size2D(1, 1),
						Loaded = Dxf.Objects.ImageDef.ImageLoaded.Loaded,
						ResolutionUnit = Dxf.Objects.ImageDef.ResolutionUnits.Inch
					};
					_dxfComposer.AddItem(dxfImageDef);

					var dxfImage = new Dxf.Entities.Image
					{
						Handle = _handleProvider(),
						OwnerId = "0",
						LayerName = BackgroundLayer,
						InsertionPoint = new Point3D(0, 0, 0),
						UVector = new Vector3D(1, 0, 0),
						VVector = new Vector3D(0, 1, 0),
						Size = new Size2D(image.Size.Width, image.Size.Height),
						ImagedefReference = imagedefHandle,
						DisplayProperty = Dxf.Entities.ImageDisplayProperty.ShowImage | Dxf.Entities.ImageDisplayProperty.DisplayWhenNotAlignedWithScreen | Dxf.Entities.ImageDisplayProperty.UseClippingBoundary,
						ClippingState = Dxf.Entities.ClippingState.Off,
						ClippingBoundaryType = Dxf.Entities.ClippingBoundaryType.Rectangular,
						ClipBoundaryVertex = new DxfList<Point2D>(2)
						{
							new Point2D(-0.5, -0.5),
							new Point2D(image.Size.Width - 0.5, image.Size.Height - 0.5)
						},
						ImagedefReactorReference = "0"
					};
					_dxfComposer.AddItem(dxfImage);

				}
			}
		}

		/// <summary>
		/// Group wires are labelled with translated string 241 followed by the group Id. All other
		/// communications use the base class format.
		/// </summary>
		protected override string FormatSizeInfoForCommunication(CommunicationViewModelBase communicationViewModelBase, SystemViewModelBase systemViewModel)
		{
			var groupWireViewModel = communicationViewModelBase as Presentation.ViewModels.Mounting.GroupWireViewModel;
			if (groupWireViewModel != null)
			{
				return string.Format("{0} {1}", TSApplication.Instance.translateString(241), groupWireViewModel.Group.Id);
			}

			return base.FormatSizeInfoForCommunication(communicationViewModelBase, systemViewModel);
		}
		#endregion
		#region exporting
		/// <summary>
		/// Every pipe gets its segment lines and then its markers and labels. Outdoor-side pipes
		/// that are neither main riser nor main pipe also get an extra oil line, drawn before the
		/// pipe itself.
		/// </summary>
		private void ExportPipes()
		{
			foreach (var pipe in _drawing.PipesLayer.Visuals.OfType<Pipe>())
			{
				var pipeViewModel = pipe.ViewModel;

				if (pipeViewModel.IsMainRiser || pipeViewModel.IsMainPipe)
				{
					ExportCommunication(pipe, PipesLayer, "BYLAYER");
				}
				else
				{
					if (pipeViewModel.State == DirectionState.OutdoorSide)
					{
						ExportOilPipe(pipe);
						ExportCommunication(pipe, PipesLayer, "BYLAYER");
					}
					else
					{
						ExportCommunication(pipe, PipesLayer, "BYLAYER");
					}
				}

				ExportCommunicationItems(pipe, PipesLayer, PipesTextLayer);
			}
		}

		private void ExportControlWires()
		{
			var wires = _drawing.WiresLayer.Visuals.OfType<ControlWire>();
			foreach (var wire in wires)
			{
				ExportCommunication(wire, WiresLayer, "BYLAYER");
				ExportCommunicationItems(wire, WiresLayer, WiresTextLayer);
			}
		}

		private void ExportGroupWires()
		{
			var wires = _drawing.WiresLayer.Visuals.OfType<GroupWire>();
			foreach (var wire in wires)
			{
				ExportCommunication(wire, WiresLayer, "BYLAYER");
				ExportCommunicationItems(wire, WiresLayer, WiresTextLayer);
			}
		}

		/// <summary>
		/// Writes one Line per segment from EnumerateSegments, in the communication's colour
		/// converted to ACI. A communication with no segments writes nothing.
		/// </summary>
		private void ExportCommunication(MountingCommunication communication, string layer, string lineType)
		{
			foreach (Pair<Presentation.ViewModels.Mounting.CommunicationPointViewModel> segment in communication.ViewModel.EnumerateSegments())
			{
				var line = new Line
				{
					Handle = _handleProvider(),
					OwnerId = "0",
					LayerName = layer,
					LinetypeName = lineType,
					ColorNumber = DxfColor.ToACI(communication.Color),
					Start = segment.First.Location,
					End = segment.Second.Location
				};
				_dxfComposer.AddItem(line);
			}
		}

		/// <summary>
		/// Adds a brown line per segment only when GetPointsForParallelLines returns exactly four
		/// points; null or other counts skip the segment. Each end moves toward the matching
		/// parallel point by the factor 0.05 / scale. With scale 0.01 the factor is 5, so start
		/// (0,0) with parallelPoints[3] at (0,1) becomes (0,5).
		/// </summary>
		private void ExportOilPipe(Pipe pipe)
		{
			const double normalPipesDistance = 1;
			var pipeViewModel = pipe.ViewModel;
			foreach (Pair<Presentation.ViewModels.Mounting.CommunicationPointViewModel> segment in pipeViewModel.EnumerateSegments())
			{
				Point2D pointStart = segment.First.Location;
				Point2D pointEnd = segment.Second.Location;

				//The exported picture should have normal pipe width = 0.05 mm, so calculate additional length
				Point2D[] parallelPoints = pipe.GetPointsForParallelLines(normalPipesDistance, pointStart, pointEnd);
				if (parallelPoints != null)
				{
					if (parallelPoints.Length == 4)
					{
						double extendLength = 0.05 / this._drawing.SystemPart.Scale;
						Point2D pointExtendStart = MathExtensions.Add(pointStart, MathExtensions.Subtract(MathExtensions.Scale(parallelPoints[3], extendLength), MathExtensions.Scale(pointStart, extendLength)));
						Point2D pointExtendEnd = MathExtensions.Add(pointEnd, MathExtensions.Subtract(MathExtensions.Scale(parallelPoints[2], extendLength), MathExtensions.Scale(pointEnd, extendLength)));
						var line = new Line
						{
							Handle = _handleProvider(),
							OwnerId = "0",
							LayerName = PipesLayer,
							ColorNumber = DxfColor.ToACI(Color.Brown),
							Start = new Point3D(pointExtendStart.X, pointExtendStart.Y, 0.0),
							End = new Point3D(pointExtendEnd.X, pointExtendEnd.Y, 0.0)
						};
						_dxfComposer.AddItem(line);
					}
				}
			}
		}

		/// <summary>
		/// First adds markers for the points, then writes a length and a size label for each entry
		/// in PipeSegmentLengths. Pipe labels go to separate length and size layers. Wire labels
		/// use the given text layer.
		/// </summary>
		private void ExportCommunicationItems(MountingCommunication communication, string layer, string textLayer)
		{
			foreach (Presentation.ViewModels.Mounting.CommunicationPointViewModel communicationPoint in communication.ViewModel.Points)
			{
				// A break point gets two markers, at its first and second points, each carrying
				// the break's length and Id.
				var breakPoint = communicationPoint as Presentation.ViewModels.Mounting.BreakPointViewModel;
				if (breakPoint != null)
				{
					AddCommunicationPoint(communication.Color, breakPoint.FirstPoint, layer, breakPoint.Length, breakPoint.Id);
					AddCommunicationPoint(communication.Color, breakPoint.SecondPoint, layer, breakPoint.Length, breakPoint.Id);
				}
				else
				{
					Presentation.ViewModels.Mounting.CommunicationPointViewModel startPoint = communication.ViewModel.StartPoint;
					Presentation.ViewModels.Mounting.CommunicationPointViewModel endPoint = communication.ViewModel.EndPoint;

					Presentation.ViewModels.Mounting.ItemViewModel item1 = communication.ViewModel.EndPoint1.Item;
					Presentation.ViewModels.Mounting.ItemViewModel item2 = communication.ViewModel.EndPoint2.Item;
					bool startPointIsConnected = communication.ViewModel.IsStartPointConnected;
					bool endPointIsConnected = communication.ViewModel.IsEndPointConnected;

					bool isConnectedEndPoint = (communicationPoint == startPoint && startPointIsConnected) || (communicationPoint == endPoint && endPointIsConnected);
					// A point is skipped when it is a connected start or end point of type
					// Connection.
					if (!isConnectedEndPoint || communicationPoint.Type != PointType.Connection)
					{
						// When either end item is a solenoid, no non-break point of this
						// communication gets a marker.
						if (!(item1 is Presentation.ViewModels.Mounting.SolenoidViewModel) && !(item2 is Presentation.ViewModels.Mounting.SolenoidViewModel))
						{
							AddCommunicationPoint(communication.Color, communicationPoint, layer, null, null);
						}
					}
				}
			}

			foreach (var pair in communication.ViewModel.PipeSegmentLengths)
			{
				Point2D location = pair.Key;
				double lengthInMeters = pair.Value;

				// When PaintPipeLengths is off the length text is empty, but the SText entity is
				// still written.
				string lengthInfo = communication.Drawing.System.PaintPipeLengths ? FormatLengthInfoForCommunication(lengthInMeters, _systemViewModel) : string.Empty;
				string sizeInfo = FormatSizeInfoForCommunication(communication.ViewModel, _systemViewModel);

				const double height = 0.08;
				// The text height is 0.08 divided by the part scale. At scale 0.02 this gives 4
				// units, and the size label sits 6.8 units below the length label.
				double scaledHeight = height / this._drawing.SystemPart.Scale;

				// With middle/middle justification, the location is passed as the second alignment
				// point and the first point from GetPointForFill as the first.
				Point2D[] fillPoints = GetPointForFill(lengthInfo, location, scaledHeight, VerticalAlignment.Middle, HorizontalAlignment.Middle);

				var lengthText = new SText
				{
					Handle = _handleProvider(),
					OwnerId = "0",
					LayerName = textLayer == PipesTextLayer ? PipesLengthTextLayer : textLayer,
					DefaultValue = lengthInfo,
					StyleName = VrfTextStyleName,
					ColorNumber = DxfColor.ByLayer,
					Height = scaledHeight,
					FirstAligmentPoint = new Point3D(fillPoints[0].X, fillPoints[0].Y, 0.0),
					SecondAligmentPoint = new Point3D(location.X, location.Y, 0.0),
					HorizontalJustification = HorizontalAlignment.Middle,
					VerticalJustification = VerticalAlignment.Middle
				};

				_dxfComposer.AddItem(lengthText);

				//Add additional size info

				location = MathExtensions.Add(location, 0.0, -scaledHeight * 1.7);

				// The size label is placed 1.7 text heights below the length label and uses the
				// same height and justification.
				fillPoints = GetPointForFill(sizeInfo, location, scaledHeight, VerticalAlignment.Middle, HorizontalAlignment.Middle);

				var sizeText = new SText
				{
					Handle = _handleProvider(),
					OwnerId = "0",
					LayerName = textLayer == PipesTextLayer ? PipesSizesTextLayer : textLayer,
					DefaultValue = sizeInfo,
					StyleName = VrfTextStyleName,
					ColorNumber = DxfColor.ByLayer,
					Height = scaledHeight,
					FirstAligmentPoint = new Point3D(fillPoints[0].X, fillPoints[0].Y, 0.0),
					SecondAligmentPoint = new Point3D(location.X, location.Y, 0.0),
					HorizontalJustification = HorizontalAlignment.Middle,
					VerticalJustification = VerticalAlignment.Middle
				};
				_dxfComposer.AddItem(sizeText);
			}
		}
		#endregion
	}
}
