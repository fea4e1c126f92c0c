/*
 * Builds three DXF block definitions for mounting-plan symbols: a solenoid, an external expansion
 * valve and a communication connector. Each method first searches `_blocks` for a block with the
 * requested name and returns it if one exists; otherwise it creates the block with `CreateBlock`
 * and fills it with entities. Each entity takes a fresh handle from `_handleProvider`, so every
 * call that builds a new block uses up handles. The finished block is passed to `_dxfComposer` and
 * returned to the caller. Geometry is in block units, centred on the origin, and is scaled and
 * placed later by whatever inserts the block.
 */
using System;
using System.Linq;
using Vrf;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Sections;
using Color = System.Drawing.Color;

namespace LanriDor.Persistence
{
	/// <summary>
	/// This class represents a DXF-exporter for the Mounting-plan
	/// </summary>
	internal sealed partial class MountingDxfExporter : DxfExporter
	{
		#region Nested type: BlocksExporter

		private partial class BlocksExporter
		{
			/// <summary>
			/// Draws the solenoid symbol: a radius-1 disc holding a square of half-side about
			/// 0.499, split along its lower-left to upper-right diagonal into a blue upper-left
			/// triangle and a red lower-right triangle. The square's corners lie about 0.706 from
			/// the centre, so the square stays inside the circle.
			/// </summary>
			private Vrf.Dxf.Entities.Block ExportSolenoidBlock(string layerName, string blockName)
			{
				// SingleOrDefault returns null when no block has this name, and throws if two or
				// more blocks share it, so block names in `_blocks` must be unique.
				var existsBlock =
					_blocks.SingleOrDefault(block =>
					                        block.Name == blockName);
				// Returning the found block skips all entity creation, so no handles are used up
				// and no second definition is composed for the same name.
				if (existsBlock != null)
					return existsBlock;
				// The entities below are added in a fixed order: background fill, outline circle,
				// the two coloured triangles, the square's edges and diagonal, then the attribute
				// definition.
				var block = CreateBlock(blockName, layerName);
				// A white solid disc of radius 1 is added before everything else, so every later
				// entity is listed after it within the block.
				block.Add(CreateSolidCircleHatch(_handleProvider(), layerName, DxfColor.ToACI(Color.White), 1.0));
				// A black circle of the same radius as the disc gives the symbol its outline.
				block.Add(new global::Vrf.Dxf.Entities.Circle
					{
						Handle = _handleProvider(),
						OwnerId = "0",
						LayerName = layerName,
						ColorNumber = DxfColor.ToACI(Color.Black),

						Center = new Point3D(0, 0, 0),
						Radius = 1.0
					});
				// Blue solid hatch over the upper-left triangle, with corners (+0.499, +0.499),
				// (-0.499, +0.499) and (-0.499, -0.499). `IsClosedFlag = 1` joins the last vertex
				// back to the first.
				block.Add(
					new global::Vrf.Dxf.Entities.Hatch()
						{
							Handle = _handleProvider(),
							OwnerId = "0",
							LayerName = layerName,
							ColorNumber = DxfColor.ToACI(Color.Blue),

							Elevation = new Point3D(0, 0, 0),
							Direction = new Vector3D(0, 0, 1),
							PatternName = "SOLID",
							FillFlag = FillFlag.SolidFill |
							           FillFlag.SolidFill,
							AssociativityFlag = AssociativityFlag.NonAssociative,

							BoundaryPath =
								new Vrf.Dxf.DxfList<BoundaryPath>(1)
									{
										new BoundaryPath
											{
												Type =
													BoundaryPathType.External |
													BoundaryPathType.Polyline,
												PolylineBoundaryData = new PolylineBoundary
																		{
																			HasBulgeFlag = 0,
																			IsClosedFlag = 1,
																			Vertices = new Vrf.Dxf.DxfList<PolylineBoundaryVertex>
																			{
																			new PolylineBoundaryVertex()
																				{
																				// The tiny differences in the last digits between
																				// matching coordinates leave each corner at about
																				// ±0.499 on both axes.
																				Location = new Point2D(0.4990186296183267 ,0.4990186296183267)
																				},
																			new PolylineBoundaryVertex()
																				{
																				Location = new Point2D(-0.4990186296183267 ,0.4990186296183268)
																				},
																			new PolylineBoundaryVertex()
																				{
																				Location = new Point2D(-0.4990186296183267 ,-0.4990186296183266)
																				}
																			}
																		},
												SourceBoundaryObjects = new Vrf.Dxf.DxfList<string>(3)
													{
													"24C", 
													"253", 
													"255"
													}
											}
									},

							Style = HatchStyle.Outer,
							PatternType = PatternType.Predefined,
							PixelSize = 0.0032263922780137,
							SeedPoints = new Vrf.Dxf.DxfList<Point2D>(1)
								{
									new Point2D(
									-0.153442508646549,
									0.3055475428083127)
								},

							HatchType = new HatchType
								{
									SolidHatchGradient = HatchGradient.Solid,
									Reserved = 1,
									DefinedColors = DefinedColors.Two,
									GradientColors = new Vrf.Dxf.DxfList<HatchGradientColor>(2)
										{
											new HatchGradientColor
											{
												Offset = 0.0,
												Color = 5,
												TrueColor = 255
												},
											new HatchGradientColor
											{
												Offset = 1.0,
												Color = 2,
												TrueColor = 16776960
												}
										},
									RotationAngleForGradients = 0.0,
									GradientDefinition = 0.0,
									TintColor = 1.0
									}
						});
				// Red solid hatch over the lower-right triangle, with corners (+0.499, +0.499),
				// (-0.499, -0.499) and (+0.499, -0.499). It shares the diagonal edge with the blue
				// hatch, so together they fill the whole square.
				block.Add(
					new global::Vrf.Dxf.Entities.Hatch()
						{
							Handle = _handleProvider(),
							OwnerId = "0",
							LayerName = layerName,
							ColorNumber = DxfColor.ToACI(Color.Red),

							Elevation = new Point3D(0, 0, 0),
							Direction = new Vector3D(0, 0, 1),
							PatternName = "SOLID",
							FillFlag = FillFlag.SolidFill |
							           FillFlag.SolidFill,
							AssociativityFlag = AssociativityFlag.NonAssociative,

							BoundaryPath =
								new Vrf.Dxf.DxfList<BoundaryPath>(1)
									{
										new BoundaryPath
											{
												// Apart from colour and vertices, this hatch copies
												// the blue one: same boundary type, source boundary
												// strings, seed point, pixel size and gradient data.
												Type =
													BoundaryPathType.External |
													BoundaryPathType.Polyline,
												PolylineBoundaryData = new PolylineBoundary
																		{
																			HasBulgeFlag = 0,
																			IsClosedFlag = 1,
																			Vertices = new Vrf.Dxf.DxfList<PolylineBoundaryVertex>
																				{
																				new PolylineBoundaryVertex()
																					{
																					Location = new Point2D(0.4990186296183267 ,0.4990186296183269)
																					},
																				new PolylineBoundaryVertex()
																					{
																					Location = new Point2D(-0.4990186296183267 ,-0.4990186296183266)
																					},
																				new PolylineBoundaryVertex()
																					{
																					Location = new Point2D(0.4990186296183266, -0.4990186296183267)
																					}
																				}
																		},
												SourceBoundaryObjects = new Vrf.Dxf.DxfList<string>(3)
													{
													"24C", 
													"253", 
													"255"
													}
											}
									},

							Style = HatchStyle.Outer,
							PatternType = PatternType.Predefined,
							PixelSize = 0.0032263922780137,
							SeedPoints = new Vrf.Dxf.DxfList<Point2D>(1)
								{
									new Point2D(
										-0.153442508646549,
										0.3055475428083127)
								},

							HatchType = new HatchType
								{
									SolidHatchGradient = HatchGradient.Solid,
									Reserved = 1,
									DefinedColors = DefinedColors.Two,
									GradientColors = new Vrf.Dxf.DxfList<HatchGradientColor>(2)
										{
											new HatchGradientColor
											{
												Offset = 0.0,
												Color = 5,
												TrueColor = 255
												},
											new HatchGradientColor
											{
												Offset = 1.0,
												Color = 2,
												TrueColor = 16776960
												}
										},
									RotationAngleForGradients = 0.0,
									GradientDefinition = 0.0,
									TintColor = 1.0
								}
						});
			
				// Black edges drawn over the hatches. This line is the top edge, followed by the
				// right, bottom and left edges, and finally the diagonal from lower-left to
				// upper-right that divides the two colours.
				block.Add(new Vrf.Dxf.Entities.Line
							  {
								  Handle = _handleProvider(),
								  OwnerId = block.Handle,
								  LayerName = layerName,
								  ColorNumber = DxfColor.ToACI(Color.Black),
								  Start = new Point3D(-0.4990186296183266, 0.4990186296183268, 0),
								  End = new Point3D(0.4990186296183267, 0.4990186296183267, 0)
							  });
				block.Add(new Vrf.Dxf.Entities.Line
							  {
								  Handle = _handleProvider(),
								  OwnerId = block.Handle,
								  LayerName = layerName,
								  ColorNumber = DxfColor.ToACI(Color.Black),
								  Start = new Point3D(0.4990186296183267, 0.4990186296183267, 0),
								  End = new Point3D(0.4990186296183266, -0.4990186296183267, 0)
							  });
				block.Add(new Vrf.Dxf.Entities.Line
							  {
								  Handle = _handleProvider(),
								  OwnerId = block.Handle,
								  LayerName = layerName,
								  ColorNumber = DxfColor.ToACI(Color.Black),
								  Start = new Point3D(0.4990186296183266, -0.4990186296183267, 0),
								  End = new Point3D(-0.4990186296183267, -0.4990186296183265, 0)
							  });
				block.Add(new Vrf.Dxf.Entities.Line
							  {
								  Handle = _handleProvider(),
								  OwnerId = block.Handle,
								  LayerName = layerName,
								  ColorNumber = DxfColor.ToACI(Color.Black),
								  Start = new Point3D(-0.4990186296183267, -0.4990186296183265, 0),
								  End = new Point3D(-0.4990186296183267, 0.4990186296183268, 0)
							  });
				// This diagonal runs between the same corners as the shared edge of the two
				// triangles.
				block.Add(new Vrf.Dxf.Entities.Line
							  {
								  Handle = _handleProvider(),
								  OwnerId = block.Handle,
								  LayerName = layerName,
								  ColorNumber = DxfColor.ToACI(Color.Black),
								  Start = new Point3D(-0.4990186296183267, -0.4990186296183265, 0),
								  End = new Point3D(0.4990186296183267, 0.4990186296183267, 0)
							  });

				// The attribute definition comes from a shared helper that takes this block and
				// layer, rather than being built inline as in the other two methods.
				block.Add(CreateModelAttributeDefinition(block, layerName));

				_dxfComposer.AddItem(block);
				return block;
			}
		
			/// <summary>
			/// Draws the valve symbol inside a square of half-side about 0.5256. Only the two
			/// vertical sides and both diagonals are drawn, with no top or bottom edge. This forms
			/// two triangles, left and right, meeting at the centre, with an "M" label and a MODEL
			/// attribute.
			/// </summary>
			private Vrf.Dxf.Entities.Block ExportExternalExpansionValveBlock(string layerName, string blockName)
			{
				var existsBlock = _blocks.SingleOrDefault(block => block.Name == blockName);
				if (existsBlock != null)
					return existsBlock;
				var block = CreateBlock(blockName, layerName);
				// First diagonal, running from upper-left (-0.5256, +0.5256) to lower-right
				// (+0.5256, -0.5256).
				var line1 = new Vrf.Dxf.Entities.Line
					{
				  		Handle = _handleProvider(),
				  		OwnerId = block.Handle,
				  		LayerName = layerName,
				  		ColorNumber = DxfColor.ToACI(Color.Black),
				  		Start = new Point3D(-0.5256427225244829, 0.5256427225244829, 0),
				  		End = new Point3D(0.5256427225244829, -0.5256427225244829, 0)
					};
				block.Add(line1);
				// Right vertical side, running from lower-right up to upper-right.
				var line2 = new Vrf.Dxf.Entities.Line
					{
				  		Handle = _handleProvider(),
				  		OwnerId = block.Handle,
				  		LayerName = layerName,
				  		ColorNumber = DxfColor.ToACI(Color.Black),
				  		Start = new Point3D(0.5256427225244829, -0.5256427225244829, 0),
				  		End = new Point3D(0.5256427225244829, 0.5256427225244829, 0)
					};
				block.Add(line2);
				// Left vertical side, running from upper-left down to lower-left.
				var line3 = new Vrf.Dxf.Entities.Line
					{
				  		Handle = _handleProvider(),
				  		OwnerId = block.Handle,
				  		LayerName = layerName,
				  		ColorNumber = DxfColor.ToACI(Color.Black),
				  		Start = new Point3D(-0.5256427225244829, 0.5256427225244829, 0),
				  		End = new Point3D(-0.5256427225244829, -0.5256427225244829, 0)
					};
				block.Add(line3);
				// Second diagonal, running from lower-left to upper-right. It crosses the first
				// diagonal at the origin.
				var line4 = new Vrf.Dxf.Entities.Line
					{
				  		Handle = _handleProvider(),
				  		OwnerId = block.Handle,
				  		LayerName = layerName,
				  		ColorNumber = DxfColor.ToACI(Color.Black),
				  		Start = new Point3D(-0.5256427225244829, -0.5256427225244829, 0),
				  		End = new Point3D(0.5256427225244829, 0.5256427225244829, 0)
					};
				block.Add(line4);
				// The "M" label is right-justified, so its second alignment point (x ≈ 0.0018)
				// fixes where the text ends, just right of centre. Its height is about 0.163, and
				// it sits at y ≈ 0.298 in the open area above the crossing.
				var text = new SText
					{
						Handle = _handleProvider(),
						OwnerId = block.Handle,
						LayerName = layerName,
						ColorNumber = DxfColor.ToACI(Color.Black),
						FirstAligmentPoint = new Point3D(-0.0929627921569486, 0.2982367647903326, 0),
						Height = 0.1627944583938227,
						DefaultValue = "M",
						HorizontalJustification = HorizontalAlignment.Right,
						SecondAligmentPoint = new Point3D(0.0017600407284066, 0.2982367647903326, 0)
					};
				block.Add(text);

				// The MODEL attribute has an empty default and prompt and uses the Preset flag. It
				// is placed at y ≈ -0.716, below the square's bottom corners at -0.5256. It is
				// right-justified to end at x ≈ 0.0146, so its text extends leftward from near the
				// centre line.
				var attdef = new Attdef
				{
					Handle = _handleProvider(),
					OwnerId = block.Handle,
					LayerName = layerName,
					ColorNumber = DxfColor.ToACI(Color.Black),
					FirstAligmentPoint = new Point3D(-0.3898248922515268, -0.7164388018964823, 0),
					Height = 0.1627944583938227,
					DefaultValue = string.Empty,
					Version = 0,
					PromptString = string.Empty,
					Tag = "MODEL",
					HorizontalJustification = HorizontalAlignment.Right,
					SecondAligmentPoint = new Point3D(0.0145516563440437, -0.7164388018964823, 0),
					AttributeOption = new AttributeOptions {AttributeFlag = AttributeFlag.Preset}
				};

				block.Add(attdef);

				_dxfComposer.AddItem(block);
				return block;
			}

			/// <summary>
			/// Draws the connector symbol: a filled radius-1 disc with a white outline and an ID
			/// attribute.
			/// </summary>
			private Vrf.Dxf.Entities.Block ExportCommunicationConnectorBlock1(string layerName, string blockName)
			{
				var existsBlock =
					_blocks.SingleOrDefault(block =>
					                        block.Name == blockName);
				if (existsBlock != null)
					return existsBlock;
				var block = CreateBlock(blockName, layerName);
				// The fill uses `DxfColor.ByBlock`, so in DXF the disc takes its colour from each
				// block reference that inserts it, and each insertion can show a different colour.
				block.Add(CreateSolidCircleHatch(_handleProvider(), layerName, DxfColor.ByBlock, 1.0));
				// The white outline circle matches the disc's radius of 1.
				block.Add(new global::Vrf.Dxf.Entities.Circle
					{
						Handle = _handleProvider(),
						OwnerId = "0",
						LayerName = layerName,
						ColorNumber = DxfColor.ToACI(Color.White),

						Center = new Point3D(0, 0, 0),
						Radius = 1.0
					}
				);
				// The ID attribute also uses ByBlock colour, following the inserting reference.
				// Its height of 0.7 is large relative to the radius-1 disc, and its first
				// alignment point (-0.25, -0.25) lies inside the disc.
				block.Add(new Attdef
				          	{
				          		Handle = _handleProvider(),
				          		OwnerId = block.Handle,
				          		LayerName = layerName,
				          		ColorNumber = DxfColor.ByBlock,
								FirstAligmentPoint = new Point3D(-0.25, -0.25, 0),
				          		Height = 0.7,
				          		DefaultValue = string.Empty,
				          		Version = 0,
				          		PromptString = string.Empty,
				          		Tag = "ID",
				          		AttributeOption = new AttributeOptions {AttributeFlag = AttributeFlag.Preset}
				          	});
				// As in the other two methods, only a newly created block is handed to the
				// composer before being returned.
				_dxfComposer.AddItem(block);
				return block;
			}
		}

		#endregion
	}
}
