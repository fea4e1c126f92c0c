/*
 * Builds the DXF block definitions for valve, break-point and communication-point symbols, and
 * turns an attribute definition of a block into positioned text for one insert of it. Each
 * Export*Block method first looks in _blocks for a block of the same name and returns it unchanged
 * if one is there. Otherwise it calls CreateBlock, fills the new block with geometry drawn around
 * the origin, and hands it to _dxfComposer. Every handle comes from _handleProvider, and owner ids
 * link record, block, end marker and entities. ExportAttribute depends on the Attdef tags these
 * blocks carry, such as ID and VALUE on the break-point block.
 */
using System.Drawing;
using System.Linq;

using Vrf;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Sections;
using Vrf.Dxf.Tables;

namespace LanriDor.Persistence;

internal sealed partial class MountingDxfExporter : DxfExporter
{
    private partial class BlocksExporter
    {
        /// <summary>
        /// Emits one SText for the Attdef in block whose Tag equals attributeTag; if no Attdef has
        /// that tag nothing is written, and LINQ's SingleOrDefault throws if two share it. The text
        /// is owned by the insert, not by the block, so it is placed in drawing coordinates rather
        /// than block coordinates.
        /// </summary>
        public void ExportAttribute(Block block, Insert insert, string layerName, string attributeTag,
            string attributeValue, short? color = null)
        {
            // A caller that passes no color gets the ACI number for white; a given color,
            // including ByBlock, is kept as is.
            color ??= DxfColor.ToACI(Color.White);

            var ownerId = insert.Handle;

            var attdef = block.OfType<Attdef>().SingleOrDefault(attdef => attdef.Tag == attributeTag);
            if (attdef != null)
            {
                var handle = _handleProvider();
                // Maps the block-space point into the drawing: each axis is multiplied by the
                // insert's own scale, then the insertion point is added, with no rotation applied.
                // For example, a definition point (1, 1, 0) on an insert scaled 2 at (10, 5, 0)
                // lands at (12, 7, 0).
                var firstAligmentPoint =
                    new Point3D(attdef.FirstAligmentPoint.X * insert.ScaleX,
                        attdef.FirstAligmentPoint.Y * insert.ScaleY,
                        attdef.FirstAligmentPoint.Z * insert.ScaleZ).Add(
                    insert.InsertionPoint);

                // Only ScaleY resizes the text, so a definition of height 0.5 on an insert with
                // ScaleY 3 gives text 1.5 high, whatever ScaleX is.
                var height = attdef.Height * insert.ScaleY;

                var sText = new SText
                {
                    Handle = handle,
                    OwnerId = ownerId,
                    LayerName = layerName,
                    ColorNumber = color.Value,
                    DefaultValue = attributeValue,
                    Height = height,
                    FirstAligmentPoint = firstAligmentPoint,
                    HorizontalJustification = attdef.HorizontalJustification
                };

                // The second alignment point is optional in the definition, so it is copied, with
                // the same scale-then-translate mapping, only when the definition has one.
                if (attdef.SecondAligmentPoint.HasValue)
                {
                    sText.SecondAligmentPoint =
                        new Point3D(attdef.SecondAligmentPoint.Value.X * insert.ScaleX,
                            attdef.SecondAligmentPoint.Value.Y * insert.ScaleY,
                            attdef.SecondAligmentPoint.Value.Z * insert.ScaleZ).Add(
                        insert.InsertionPoint);
                }

                _dxfComposer.AddItem(sText);
            }
        }

        /// <summary>
        /// Makes the block-record table entry and the block that matches it, and draws three
        /// handles in order: record, block, end marker. Only the record goes to _dxfComposer here.
        /// The caller must add its entities to the returned block and then pass the block itself to
        /// _dxfComposer.
        /// </summary>
        private Block CreateBlock(string blockName, string layerName)
        {
            var blockRecordHandle = _handleProvider();
            var blockRecord = new BlockRecord
            {
                Handle = blockRecordHandle,
                OwnerId = "0",
                BlockName = blockName,
                PointerToLayout = new HardPointerHandle("0"),
            };

            // The record is emitted at once, before the block has any content.
            _dxfComposer.AddItem(blockRecord);

            var handle = _handleProvider();
            // The block is owned by its record and sits on layer "0" with its base point at the
            // origin, so every coordinate the Export methods use is relative to where an insert is
            // placed.
            var block = new Block
            {
                Handle = handle,
                OwnerId = blockRecordHandle,
                LayerName = "0",
                BasePoint = new Point3D(0, 0, 0),
                Name = blockName,
                AdditionalName = blockName,
                XrefPathName = string.Empty
            };

            // The end marker is owned by the block's handle, and unlike the block it goes on the
            // caller's layer.
            block.SequenceEnd = new BlockEnd
            {
                Handle = _handleProvider(),
                OwnerId = handle,
                LayerName = layerName,
            };

            return block;
        }

        /// <summary>
        /// Returns an attribute definition tagged MODEL without adding it anywhere; the caller
        /// decides where it belongs. Its text is 0.5 high at (1, 1, 0), so ExportAttribute would
        /// place it at the insertion point plus (ScaleX, ScaleY). Its preset flag and ByBlock color
        /// mean the value needs no prompt and the text follows the insert's color.
        /// </summary>
        private Attdef CreateModelAttributeDefinition(Entity parent, string layerName)
        {
            var attdef = new Attdef()
            {
                Handle = _handleProvider(),
                OwnerId = parent.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                FirstAligmentPoint = new Point3D(1, 1, 0),
                Height = 0.5,
                DefaultValue = string.Empty,
                Version = 0,
                PromptString = string.Empty,
                Tag = "MODEL",
                AttributeOption = new AttributeOptions { AttributeFlag = AttributeFlag.Preset },
            };
            return attdef;
        }

        /// <summary>
        /// Draws a filled white disc, a ByBlock circle of radius 1 and a bow-tie of four lines, all
        /// centred on the base point.
        /// </summary>
        private Block ExportSimpleBallValveBlock(string layerName, string blockName)
        {
            // The name lookup lets a symbol used many times be defined once. This method does not
            // add the new block to _blocks itself; SingleOrDefault throws if _blocks already holds
            // two blocks with this name.
            var block = _blocks.SingleOrDefault(block => block.Name == blockName);
            if (block != null)
            {
                return block;
            }

            block = CreateBlock(blockName, layerName);

            // The hatch is added before the outline and bow-tie, so it comes first among the
            // block's entities. Its color is fixed at white rather than ByBlock, so it stays white
            // whatever color the insert has.
            block.Add(MountingDxfExporter.CreateSolidCircleHatch(_handleProvider(), layerName,
                DxfColor.ToACI(Color.White),
                1d));

            block.Add(new Circle
            {
                Handle = _handleProvider(),
                OwnerId = "0",
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Center = new Point3D(0d, 0d, 0d),
                Radius = 1,
            });

            // The first two lines are the crossing diagonals, between (±0.676, ±0.205); their ends
            // lie about 0.71 from the centre, inside the radius-1 circle.
            block.Add(new Line()
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(-0.6759246909768493, 0.2048017633746344, 0),
                End = new Point3D(0.6759246823679561, -0.2048018246050649, 0)
            });

            block.Add(new Line
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(-0.675924626675375, -0.2048017188350126, 0),
                End = new Point3D(0.6759247466694306, 0.2048018691446866, 0)
            });

            // The last two lines are short vertical edges at x = ±0.676 that close the diagonals
            // into a bow-tie.
            block.Add(new Line
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(-0.6759246909768493, 0.2048017633746344, 0),
                End = new Point3D(-0.6759246909768494, -0.2048017188350126, 0)
            });

            block.Add(new Line
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(0.6759247466694306, 0.2048018691446866, 0),
                End = new Point3D(0.6759246823679561, -0.2048018246050649, 0)
            });

            // The finished block is emitted after its record, which CreateBlock emitted earlier.
            _dxfComposer.AddItem(block);

            return block;
        }

        /// <summary>
        /// Draws the same geometry as the simple ball valve and adds a fixed text "E". The block is
        /// kept under the caller's own block name, so it only differs from the simple one if the
        /// caller passes a different name.
        /// </summary>
        private Block ExportExtensionBallValveBlock(string layerName, string blockName)
        {
            var block = _blocks.SingleOrDefault(block => block.Name == blockName);
            if (block != null)
            {
                return block;
            }

            block = CreateBlock(blockName, layerName);

            block.Add(MountingDxfExporter.CreateSolidCircleHatch(_handleProvider(), layerName,
                DxfColor.ToACI(Color.White),
                1d));

            block.Add(new Circle
            {
                Handle = _handleProvider(),
                OwnerId = "0",
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Center = new Point3D(0d, 0d, 0d),
                Radius = 1,
            });

            block.Add(new Line()
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(-0.6759246909768493, 0.2048017633746344, 0),
                End = new Point3D(0.6759246823679561, -0.2048018246050649, 0)
            });

            block.Add(new Line
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(-0.675924626675375, -0.2048017188350126, 0),
                End = new Point3D(0.6759247466694306, 0.2048018691446866, 0)
            });

            block.Add(new Line
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(-0.6759246909768493, 0.2048017633746344, 0),
                End = new Point3D(-0.6759246909768494, -0.2048017188350126, 0)
            });

            block.Add(new Line
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(0.6759247466694306, 0.2048018691446866, 0),
                End = new Point3D(0.6759246823679561, -0.2048018246050649, 0)
            });

            // The letter is plain text, not an Attdef, so ExportAttribute cannot change it; it is
            // 0.5 high and right-justified using its second alignment point.
            block.Add(new SText
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                FirstAligmentPoint = new Point3D(-1.0945433371929387, -2.5783881508011772, 0),
                SecondAligmentPoint = new Point3D(0.0005453394782755, 0.4792067046893081, 0),
                Height = 0.5,
                DefaultValue = "E",
                HorizontalJustification = HorizontalAlignment.Right
            });

            _dxfComposer.AddItem(block);

            return block;
        }

        /// <summary>
        /// Draws the bow-tie with no circle or white fill, and adds a small disc at the centre
        /// instead.
        /// </summary>
        private Block ExportBallValveBlock(string layerName, string blockName)
        {
            var block = _blocks.SingleOrDefault(block => block.Name == blockName);
            if (block != null)
            {
                return block;
            }

            block = CreateBlock(blockName, layerName);

            block.Add(new Line()
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(-0.6759246909768493, 0.2048017633746344, 0),
                End = new Point3D(0.6759246823679561, -0.2048018246050649, 0)
            });

            block.Add(new Line
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(-0.675924626675375, -0.2048017188350126, 0),
                End = new Point3D(0.6759247466694306, 0.2048018691446866, 0)
            });

            block.Add(new Line
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(-0.6759246909768493, 0.2048017633746344, 0),
                End = new Point3D(-0.6759246909768494, -0.2048017188350126, 0)
            });

            block.Add(new Line
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(0.6759247466694306, 0.2048018691446866, 0),
                End = new Point3D(0.6759246823679561, -0.2048018246050649, 0)
            });

            // This hatch is added after the lines and uses ByBlock rather than white, so it takes
            // the insert's color. Its last argument is 0.1, where the circled valves pass 1.
            block.Add(MountingDxfExporter.CreateSolidCircleHatch(_handleProvider(), layerName, DxfColor.ByBlock,
                0.1));

            _dxfComposer.AddItem(block);

            return block;
        }

        /// <summary>
        /// Draws a horizontal arrow with a head at each end, placed below the base point at y ≈
        /// -1.844. It also carries two preset Attdefs, ID and VALUE, that ExportAttribute fills in
        /// for each insert.
        /// </summary>
        private Block ExportBreakPointBlock(string layerName, string blockName)
        {
            var block = _blocks.SingleOrDefault(block => block.Name == blockName);
            if (block != null)
            {
                return block;
            }

            block = CreateBlock(blockName, layerName);
            // The shaft runs from x ≈ -0.702 to x ≈ 0.787.
            block.Add(new Line()
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(0.7871361293347583, -1.844309813842498, 0),
                End = new Point3D(-0.7019321383641213, -1.844309813842497, 0)
            });
            // This line and the next start at the shaft's left end and slant right and up, then
            // right and down, so the head points left.
            block.Add(new Line()
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(-0.7019321383641213, -1.844309813842497, 0),
                End = new Point3D(-0.4422667476788551, -1.584644423157231, 0)
            });
            block.Add(new Line()
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(-0.7019321383641213, -1.844309813842497, 0),
                End = new Point3D(-0.4422667476788551, -2.103975204527763, 0)
            });
            // This line and the next form the right-hand head in the same way, pointing right.
            block.Add(new Line()
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(0.7871361293347583, -1.844309813842498, 0),
                End = new Point3D(0.5274707386494919, -1.584644423157231, 0)
            });
            block.Add(new Line()
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                Start = new Point3D(0.7871361293347583, -1.844309813842498, 0),
                End = new Point3D(0.5274707386494926, -2.103975204527763, 0)
            });
            // The ID text sits above the arrow and is right-justified against its second alignment
            // point at the origin, so it ends at the base point.
            block.Add(new Attdef()
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                FirstAligmentPoint = new Point3D(-0.5308241186801422, -0.5594228785722724, 0),
                SecondAligmentPoint = new Point3D(0, 0, 0),
                Height = 0.5,
                HorizontalJustification = HorizontalAlignment.Right,
                DefaultValue = string.Empty,
                Version = 0,
                PromptString = string.Empty,
                Tag = "ID",
                AttributeOption = new AttributeOptions { AttributeFlag = AttributeFlag.Preset },
            });

            // The VALUE text is left-justified, with its alignment points between the ID text and
            // the arrow shaft.
            block.Add(new Attdef()
            {
                Handle = _handleProvider(),
                OwnerId = block.Handle,
                LayerName = layerName,
                ColorNumber = DxfColor.ByBlock,
                FirstAligmentPoint = new Point3D(-1.14387831682241, -1.563360002977979, 0),
                Height = 0.5,
                DefaultValue = string.Empty,
                Version = 0,
                PromptString = string.Empty,
                HorizontalJustification = HorizontalAlignment.Left,
                SecondAligmentPoint = new Point3D(0.0014149983208362, -1.711381831943263, 0),
                Tag = "VALUE",
                AttributeOption = new AttributeOptions { AttributeFlag = AttributeFlag.Preset },
            });
            // The two Attdefs must stay in the block after it is emitted, because ExportAttribute
            // searches the block's entities for their tags.
            _dxfComposer.AddItem(block);

            return block;
        }

        /// <summary>
        /// Holds only one ByBlock-colored disc with argument 0.3, larger than the 0.1 dot of the
        /// plain ball valve, and has no outline or attributes.
        /// </summary>
        private Block ExportCommunicationPointBlock(string layerName, string blockName)
        {
            var block = _blocks.SingleOrDefault(block => block.Name == blockName);
            if (block != null)
            {
                return block;
            }

            block = CreateBlock(blockName, layerName);

            // With ByBlock as the color, the insert's color decides how the dot is shown.
            block.Add(MountingDxfExporter.CreateSolidCircleHatch(_handleProvider(), layerName, DxfColor.ByBlock,
                0.3));

            _dxfComposer.AddItem(block);

            return block;
        }
    }
}
