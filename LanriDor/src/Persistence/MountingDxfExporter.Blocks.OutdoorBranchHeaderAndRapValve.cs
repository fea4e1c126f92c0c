/*
 * Builds three DXF symbol blocks for the mounting export: an outdoor side branch, a paired header
 * and a RAP valve. Each method first searches _blocks by name and returns any match;
 * SingleOrDefault throws if two blocks there share the name. A new block always starts with a
 * white solid disc of radius 1 from CreateSolidCircleHatch, so the strokes added after it draw on
 * an opaque background. The method then adds its shape entities and attribute definitions and
 * passes the block to _dxfComposer.AddItem. Each entity takes its own handle from _handleProvider
 * in the order it is added, so reordering the Add calls changes which handle each entity gets.
 */
using System;
using System.Drawing;
using System.Linq;
using Vrf;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Block = Vrf.Dxf.Entities.Block;
using DxfColor = Vrf.Dxf.DxfColor;

namespace LanriDor.Persistence
{
    internal sealed partial class MountingDxfExporter : DxfExporter
    {
        private partial class BlocksExporter
        {
            /// <summary>
            /// Returns the block for an outdoor side branch. If it is new, the block holds a white
            /// disc covered by a ByBlock hatch with an arrow-shaped hole, plus a MODEL attribute.
            /// </summary>
            private Block ExportOutdoorSideBranchBlock(string layerName, string blockName)
            {
                // Reuses a block that is already known by this name. This method never adds to
                // _blocks itself, so reuse depends on that list being filled elsewhere.
                var block = _blocks.SingleOrDefault(b => b.Name == blockName);
                if (block != null)
                {
                    return block;
                }

                // The block is created before any entity, because the attribute definition below
                // reads block.Handle as its owner.
                block = CreateBlock(blockName, layerName);
                // The opaque white disc of radius 1 sits underneath. Entities added later are
                // drawn over it.
                block.Add(CreateSolidCircleHatch(_handleProvider(), layerName, DxfColor.ToACI(Color.White), 1d));

                // The fill is a solid hatch with two boundary paths. With the Outer style, only
                // the area between the outer circle and the inner closed path is filled. The
                // arrow-shaped inner area is left unfilled, so the white disc shows through it.
                // ColorNumber ByBlock makes the fill take the colour of each insert. FillFlag and
                // SolidHatchGradient both select a solid fill, and the gradient colour entries are
                // still written with the hatch.
                var hatch = new Hatch
                {
                    Handle = _handleProvider(),
                    OwnerId = "0",
                    LayerName = layerName,
                    ColorNumber = DxfColor.ByBlock,
                    Elevation = new Point3D(0, 0, 0),
                    Direction = new Vector3D(0, 0, 1),
                    PatternName = "SOLID",
                    FillFlag = FillFlag.SolidFill,
                    AssociativityFlag = AssociativityFlag.NonAssociative,
                    BoundaryPath = new DxfList<BoundaryPath>(2)
                    {
                        new BoundaryPath
                        {
                            // A bulge of 1 makes each segment a half circle. The two vertices at
                            // (-1,0) and (1,0) therefore close into a full circle of radius 1,
                            // which matches the disc below. The second path is a four-point closed
                            // polygon with its tip at about (0.005, 0.757) and a notch near the
                            // centre, which gives the arrow shape.
                            Type = BoundaryPathType.External | BoundaryPathType.Polyline | BoundaryPathType.Derived,
                            PolylineBoundaryData = new PolylineBoundary
                            {
                                HasBulgeFlag = 1,
                                IsClosedFlag = 1,
                                Vertices = new DxfList<PolylineBoundaryVertex>(2)
                                {
                                    new PolylineBoundaryVertex{Location = new Point2D(-1, 0), Bulge = 1},
                                    new PolylineBoundaryVertex{Location = new Point2D(1, 0), Bulge = 1},
                                }
                            },
                            SourceBoundaryObjects = new DxfList<string>(1){"279"}
                        },
                        new BoundaryPath
                        {
                            Type = BoundaryPathType.Polyline | BoundaryPathType.Derived | BoundaryPathType.Outermost,
                            PolylineBoundaryData = new PolylineBoundary
                            {
                                IsClosedFlag = 1,
                                Vertices = new DxfList<PolylineBoundaryVertex>(4)
                                {
                                    new PolylineBoundaryVertex{Location = new Point2D(0.3860470740253347, -0.5302833030282379)},
                                    new PolylineBoundaryVertex{Location = new Point2D(0.0016268830399398, -0.0009808908225794)},
                                    new PolylineBoundaryVertex{Location = new Point2D(-0.3827624140612437, -0.5043000504414572)},
                                    new PolylineBoundaryVertex{Location = new Point2D(0.0047500585508793, 0.756866921909964)}
                                }
                            },
                            SourceBoundaryObjects = new DxfList<string>(1){"286"}
                        },
                    },
                    Style = HatchStyle.Outer,
                    PatternType = PatternType.Predefined,
                    PixelSize = 0.0010437673770414,
                    SeedPoints = new DxfList<Point2D>(2)
                    {
                        new Point2D(0.2641459500238419, 0.7739489425662454), new Point2D(0.2641459500238419, 0.7739489425662454),
                    },
                    HatchType = new HatchType
                    {
                        SolidHatchGradient = HatchGradient.Solid,
                        Reserved = 1,
                        DefinedColors = DefinedColors.Two,
                        GradientColors = new DxfList<HatchGradientColor>(2)
                        {
                            new HatchGradientColor {Offset = 0, Color = 5, TrueColor = 255},
                            new HatchGradientColor {Offset = 1, Color = 2, TrueColor = 16776960}
                        },
                        RotationAngleForGradients = 0,
                        GradientDefinition = 0,
                        TintColor = 1.0
                    }
                };
                // The hatch is added after the white disc so that it is drawn on top of it.
                block.Add(hatch);

                // The MODEL attribute is placed at (1,1), up and to the right of the unit circle,
                // with text height 0.5. It starts with an empty default value and an empty prompt.
                // The VerificationRequired flag is set on it.
                block.Add(new Attdef
                {
                    Handle = _handleProvider(),
                    OwnerId = block.Handle,
                    LayerName = layerName,
                    ColorNumber = DxfColor.ByBlock,
                    FirstAligmentPoint = new Point3D(1D, 1D, 0D),
                    Height = 0.5,
                    DefaultValue = string.Empty,
                    Version = 0,
                    PromptString = string.Empty,
                    Tag = "MODEL",
                    AttributeOption = new AttributeOptions
                    {
                        AttributeFlag = AttributeFlag.VerificationRequired
                    }
                });
                // The finished block is handed to the composer only after all of its entities have
                // been added.
                _dxfComposer.AddItem(block);
                return block;
            }

            /// <summary>
            /// Returns the block for a paired header. If it is new, the block holds a ByBlock
            /// circle with a comb of lines inside it and the label "2x" above the comb.
            /// </summary>
            private Block ExportPairedHeaderBlock(string layerName, string blockName)
            {
                // The name lookup works the same way as in the other two methods and returns an
                // existing block unchanged.
                var block = _blocks.SingleOrDefault(b => b.Name == blockName);
                if (block != null)
                {
                    return block;
                }

                // Creating the block first gives it the handle that the lines and the text below
                // use as their OwnerId.
                block = CreateBlock(blockName, layerName);
                // This white disc underlies the circle outline and the comb drawn next.
                block.Add(CreateSolidCircleHatch(_handleProvider(), layerName, DxfColor.ToACI(Color.White), 1d));

                // The outline has the same radius as the disc, so it traces the edge of the white
                // background. ByBlock lets the insert set its colour.
                block.Add(new Circle
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = "0",
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ByBlock,
                                  Center = new Point3D(0, 0, 0),
                                  Radius = 1
                              });

                // This is the comb's horizontal bar, at y of about 0.0002. It runs from x of about
                // -0.651 to 0.628.
                block.Add(new Line
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ByBlock,
                                  Start = new Point3D(-0.650835783380444, 0.0001709825402321, 0),
                                  End = new Point3D(0.6281773133205206, 0.0001709825402321, 0),
                              });

                // This tooth drops from the right end of the bar to y of about -0.526. The seven
                // lines after it are teeth at x of about -0.011, 0.308, -0.331, -0.491, -0.171,
                // 0.149 and 0.468. Sorted, the eight teeth are about 0.16 apart, running from
                // -0.491 to 0.628. The bar's left end at -0.651 has no tooth.
                block.Add(new Line
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ByBlock,
                                  Start = new Point3D(0.6281773133205206, 0.0001709825402321, 0),
                                  End = new Point3D(0.6281773133205205, -0.5257314548341521, 0),
                              });

                // These teeth are added out of left-to-right order. Only the order of their
                // handles depends on it, not the drawing.
                block.Add(new Line
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ByBlock,
                                  Start = new Point3D(-0.0113292350299617, 0.0001709825402321, 0),
                                  End = new Point3D(-0.0113292350299617, -0.525731454834152, 0),
                              });

                block.Add(new Line
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ByBlock,
                                  Start = new Point3D(0.3084240391452793, -0.5257314548341521, 0),
                                  End = new Point3D(0.3084240391452794, 0.0001709825402321, 0),
                              });

                block.Add(new Line
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ByBlock,
                                  Start = new Point3D(-0.331082509205203, -0.525731454834152, 0),
                                  End = new Point3D(-0.3310825092052029, 0.0001709825402321, 0),
                              });

                block.Add(new Line
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ByBlock,
                                  Start = new Point3D(-0.4909591462928236, -0.525731454834152, 0),
                                  End = new Point3D(-0.4909591462928235, 0.0001709825402321, 0),
                              });

                block.Add(new Line
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ByBlock,
                                  Start = new Point3D(-0.1712058721175823, -0.525731454834152, 0),
                                  End = new Point3D(-0.1712058721175823, 0.0001709825402321, 0),
                              });

                block.Add(new Line
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ByBlock,
                                  Start = new Point3D(0.1485474020576588, -0.5257314548341521, 0),
                                  End = new Point3D(0.1485474020576588, 0.0001709825402321, 0),
                              });

                block.Add(new Line
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ByBlock,
                                  Start = new Point3D(0.4683006762328999, -0.5257314548341521, 0),
                                  End = new Point3D(0.4683006762329, 0.0001709825402321, 0),
                              });

                // The "2x" label sits just above the bar, between y of about 0.078 and 0.279, with
                // text height 0.4. With middle justification, its placement comes from the two
                // alignment points and not from the first point alone.
                block.Add(new SText
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ByBlock,
                                  FirstAligmentPoint = new Point3D(-0.2945433371929387, 0.0783881508011771, 0),
                                  SecondAligmentPoint = new Point3D(0.0005453394782755, 0.2792067046893081, 0),
                                  Height = 0.4,
                                  DefaultValue = "2x",
                                  HorizontalJustification = HorizontalAlignment.Middle
                              });

                // The model attribute here comes from the shared CreateModelAttributeDefinition
                // helper. The other two blocks in this file build their Attdef entries inline
                // instead.
                block.Add(CreateModelAttributeDefinition(block, layerName));

                _dxfComposer.AddItem(block);
                return block;
            }

            /// <summary>
            /// Returns the block for a RAP valve. If it is new, the block holds a circle crossed by
            /// an X, with two attribute lines below it. These strokes are explicitly black, not
            /// ByBlock, so they keep their colour whatever colour the insert has.
            /// </summary>
            private Block ExportRapValveBlock(string layerName, string blockName)
            {
                // If a block with this name already exists, it is returned as is and none of the
                // entities below are created.
                var block = _blocks.SingleOrDefault(b => b.Name == blockName);
                if (block != null)
                {
                    return block;
                }

                // The block is created first so that the lines and attribute definitions can
                // reference block.Handle.
                block = CreateBlock(blockName, layerName);
                // The white disc underneath keeps the black strokes readable on any drawing
                // background.
                block.Add(CreateSolidCircleHatch(_handleProvider(), layerName, DxfColor.ToACI(Color.White), 1d));

                // The outline radius of 1 matches the disc, and the diagonals below end on this
                // circle.
                block.Add(new Circle
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = "0",
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ToACI(Color.Black),
                                  Center = new Point3D(0, 0, 0),
                                  Radius = 1
                              });

                // The coordinates of about ±0.7071 put the ends on the unit circle at 45 degrees.
                // For example, 0.7071² + 0.7071² ≈ 1. This line runs from the lower left point to
                // the upper right point.
                block.Add(new Line
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ToACI(Color.Black),
                                  Start = new Point3D(-0.7071067811865479, -0.7071067811865475, 0),
                                  End = new Point3D(0.7071067811865478, 0.7071067811865474, 0),
                              });


                // The second diagonal runs from the upper left point to the lower right point.
                // Together with the first, it forms an X through the centre.
                block.Add(new Line
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ToACI(Color.Black),
                                  Start = new Point3D(-0.7071067811865479, 0.7071067811865474, 0),
                                  End = new Point3D(0.7071067811865465, -0.7071067811865476, 0),
                              });

                // MODEL1 is left-aligned at x of about -1.017, just left of the circle, and sits
                // at y of about -1.524, below it.
                block.Add(new Attdef
                {
                    Handle = _handleProvider(),
                    OwnerId = block.Handle,
                    LayerName = layerName,
                    ColorNumber = DxfColor.ToACI(Color.Black),
                    FirstAligmentPoint = new Point3D(-1.016562956652933, -1.523701434045759, 0),
                    Height = 0.5,
                    DefaultValue = string.Empty,
                    Version = 0,
                    PromptString = string.Empty,
                    Tag = "MODEL1",
                    HorizontalJustification = HorizontalAlignment.Left,
                    AttributeOption = new AttributeOptions{AttributeFlag = AttributeFlag.VerificationRequired}
                });

                // MODEL2 uses the same x with a y of about -2.157. That is about 0.634 lower than
                // MODEL1, so the two values stack as two text lines.
                block.Add(new Attdef
                {
                    Handle = _handleProvider(),
                    OwnerId = block.Handle,
                    LayerName = layerName,
                    ColorNumber = DxfColor.ToACI(Color.Black),
                    FirstAligmentPoint = new Point3D(-1.016562956652933, -2.157468684629979, 0),
                    Height = 0.5,
                    DefaultValue = string.Empty,
                    Version = 0,
                    PromptString = string.Empty,
                    Tag = "MODEL2",
                    HorizontalJustification = HorizontalAlignment.Left,
                    AttributeOption = new AttributeOptions { AttributeFlag = AttributeFlag.VerificationRequired }
                });

                // The block is registered with the composer only after both attribute definitions
                // have been added to it.
                _dxfComposer.AddItem(block);
                return block;
            }
        }
    }
}
