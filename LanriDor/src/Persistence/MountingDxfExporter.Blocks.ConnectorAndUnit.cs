/*
 * Builds DXF block definitions for a communication connector symbol and for unit symbols inside
 * the nested blocks exporter. Both export methods first look up a block of the requested name in
 * _blocks and reuse it, otherwise create it with CreateBlock, fill it with entities and register
 * it with _dxfComposer. The connector block is drawn from fixed geometry: a solid-filled hatch, a
 * circle and an attribute definition tagged ID. A unit block copies the entities of another DXF
 * file, and UpdateHandle recursively gives each copied entity and its children new handles and
 * by-block layer, linetype and colour.
 */
using System;
using System.Drawing;
using System.Linq;
using Vrf;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Sections;
using Block = Vrf.Dxf.Entities.Block;

namespace LanriDor.Persistence
{
    internal sealed partial class MountingDxfExporter : DxfExporter
    {
        #region Blocks exporting


        private partial class BlocksExporter
        {
            /// <summary>
            /// Folder formed by appending AC\Units\ to the application's base directory; the
            /// trailing separator lets a file name be appended directly.
            /// </summary>
            private static readonly string _indoorDirecoryOfImage = AppDomain.CurrentDomain.BaseDirectory
                                                                        +  "\\AC\\Units\\";

            /// <summary>
            /// Returns the connector block for the given name, creating it on the first call so
            /// later calls share one definition instead of adding duplicates to the composer.
            /// </summary>
            private Block ExportCommunicationConnectorBlock2(string layerName, string blockName)
            {
                // SingleOrDefault throws if two blocks already share this name, so block names in
                // _blocks must stay unique.
                Block block = _blocks.SingleOrDefault(b => b.Name == blockName);
                if (block != null)
                    return block;
                // Reached only when no block of this name exists yet; every entity below gets its
                // handle from _handleProvider so handles stay unique across the document.
                block = CreateBlock(blockName, layerName);
                // Filled circle
                block.Add(new Hatch
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ByBlock,
                                  Elevation = new Point3D(0, 0, 0),
                                  Direction = new Vector3D(0, 0, 1),
                                  PatternName = "SOLID",
                                  FillFlag = FillFlag.SolidFill,
                                  AssociativityFlag = AssociativityFlag.NonAssociative,
                                  BoundaryPath = new DxfList<BoundaryPath>(1)
                                                     {
                                                         new BoundaryPath
                                                             {
                                                                 // The boundary type is a bit combination of both
                                                                 // flags.
                                                                 Type = BoundaryPathType.Derived | BoundaryPathType.External,
                                                                 PolylineBoundaryData = new PolylineBoundary
                                                                                            {
                                                                                                HasBulgeFlag = 1,
                                                                                                IsClosedFlag = 1,
                                                                                                Vertices = new DxfList<PolylineBoundaryVertex>(2)
                                                                                                               {
                                                                                                                   new PolylineBoundaryVertex
                                                                                                                       {
                                                                                                                           // A bulge of 1 makes each segment a half circle, so
                                                                                                                           // the two closed vertices form a full circle: the
                                                                                                                           // points (-0.75, 0.25) and (1.25, 0.25) are 2 apart,
                                                                                                                           // giving centre (0.25, 0.25) and radius 1, the same
                                                                                                                           // as the circle added below.
                                                                                                                           Bulge = 1,
                                                                                                                           Location = new Point2D(-0.75, 0.25)
                                                                                                                       },
                                                                                                                   new PolylineBoundaryVertex
                                                                                                                       {
                                                                                                                           Bulge = 1,
                                                                                                                           Location = new Point2D(1.25, 0.25)
                                                                                                                       }
                                                                                                               }
                                                                                            },
                                                                 SourceBoundaryObjects = new DxfList<string>(1) {"25D"}
                                                             }
                                                     },
                                  Style = HatchStyle.Outer,
                                  PatternType = PatternType.Predefined,
                                  PixelSize = 0.0044374009508716,
                                  SeedPoints = new DxfList<Point2D>(1) {new Point2D(-0.517507546571764, 0.7099841537047054)},
                                  HatchType = new HatchType
                                                  {
                                                      SolidHatchGradient = HatchGradient.Solid,
                                                      Reserved = 1,
                                                      DefinedColors = DefinedColors.Two,
                                                      GradientColors = new DxfList<HatchGradientColor>(2)
                                                                           {
                                                                               new HatchGradientColor
                                                                                   {
                                                                                       // The two gradient stops sit at offsets 0 and 1, the
                                                                                       // start and end of the gradient range.
                                                                                       Offset = 0,
                                                                                       Color = 5,
                                                                                       TrueColor = 255
                                                                                   },
                                                                                new HatchGradientColor
                                                                                   {
                                                                                       Offset = 1,
                                                                                       Color = 2,
                                                                                       TrueColor = 16776960
                                                                                   }
                                                                           },
                                                      RotationAngleForGradients = 0,
                                                      GradientDefinition = 0,
                                                      TintColor = 1
                                                  }
                              });
                // Ground
                block.Add(new Circle
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = "0",
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ToACI(Color.White),
                                  Center = new Point3D(0.25, 0.25, 0),
                                  Radius = 1
                              });
                // Communication connector tag
                block.Add(new Attdef
                              {
                                  Handle = _handleProvider(),
                                  OwnerId = block.Handle,
                                  LayerName = layerName,
                                  ColorNumber = DxfColor.ByBlock,
                                  FirstAligmentPoint = new Point3D(1.25, 1.25, 0),
                                  Height = 0.5,
                                  DefaultValue = string.Empty,
                                  Version = 0,
                                  PromptString = string.Empty,
                                  Tag = "ID",
                                  AttributeOption = new AttributeOptions
                                                        {
                                                            AttributeFlag = AttributeFlag.VerificationRequired
                                                        }
                              });
                // The block is handed to the composer only after all its entities are added, so it
                // is written out complete.
                _dxfComposer.AddItem(block);
                return block;
            }

            /// <summary>
            /// Combines a block name and a layer name, for example "Unit" and "Main" give "Unit
            /// (Main)".
            /// </summary>
            private string CreateBlockName(string blockName, string layerName)
            {
                return blockName + " (" + layerName + ")";
            }


            /// <summary>
            /// Returns the unit block for the given name, building it from the DXF file at path
            /// only when no block of that name exists yet, so the file is read once per block name.
            /// </summary>
            private Block ExportUnitBlock(string layerName, string path, string blockName)
            {
                // As with the connector block, a duplicate name in _blocks makes SingleOrDefault
                // throw.
                Block block = _blocks.SingleOrDefault(b => b.Name == blockName);
                if (block != null)
                    return block;
                block = CreateBlock(blockName, layerName);
                // Takes the entities of the ENTITIES section of the loaded file; any failure while
                // loading the file propagates to the caller and no block is registered.
                foreach (Entity entity in DxfDocument.Load(path)["ENTITIES"])
                {
                    // Handles are replaced before each entity is added, because the handles read
                    // from the file follow that file's numbering and could clash with handles
                    // already in the composed document.
                    UpdateHandle(entity);
                    block.Add(entity);
                }
                // Registered after the loop so the composer receives the block with all copied
                // entities.
                _dxfComposer.AddItem(block);
                return block;
            }

            /// <summary>
            /// Reassigns the handle of an entity and of everything it contains, and resets its
            /// display properties so the block's insert controls them.
            /// </summary>
            private void UpdateHandle(Vrf.Dxf.Entities.Entity entity)
            {
                entity.Handle = _handleProvider();
                // Layer 0 together with ByBlock linetype and colour makes the entity take on the
                // layer, linetype and colour of the insert that places the block.
                entity.LayerName = "0";
                entity.LinetypeName = "ByBlock";
                entity.ColorNumber = DxfColor.ByBlock;
                // Composite entities carry child entities and may carry a sequence-end marker, and
                // each of these also needs a new handle.
                var composite = entity as ICompositeEntity;
                if (composite != null)
                {
                    if (composite.SequenceEnd != null)
                    {
                        // The marker's owner is set to the entity's new handle, so this must run
                        // after the entity's own handle is replaced above.
                        composite.SequenceEnd.Handle = _handleProvider();
                        composite.SequenceEnd.OwnerId = entity.Handle;
                    }
                    // Recursion covers children at any depth, each getting the same handle and
                    // property reset as its parent.
                    foreach (Entity child in composite)
                        UpdateHandle(child);
                }
            }
        }

        #endregion
    }
}
