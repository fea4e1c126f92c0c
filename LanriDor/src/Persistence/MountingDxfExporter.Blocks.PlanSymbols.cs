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
        /// <summary>
        /// The blocks of the plan symbols drawn like the mounting visuals: the plain circle of a
        /// point or an untyped branch, the elevation arrow and its label, the header and the
        /// indoor side branch. All of them are measured against a unit circle, as the other blocks.
        /// </summary>
        private partial class BlocksExporter
        {
            /// <summary>
            /// A white disc of radius 1 with its outline in the insert's color.
            /// </summary>
            private Block ExportDefaultCircleBlock(string layerName, string blockName)
            {
                var block = _blocks.SingleOrDefault(b => b.Name == blockName);
                if (block != null)
                {
                    return block;
                }

                block = CreateBlock(blockName, layerName);
                block.Add(CreateSolidCircleHatch(_handleProvider(), layerName, DxfColor.ToACI(Color.White), 1d));
                block.Add(CreateCircleOutline(layerName));

                _dxfComposer.AddItem(block);
                return block;
            }

            /// <summary>
            /// The double-headed vertical arrow over the middle two thirds of the circle, as an
            /// elevation point shows it; the heads are a quarter of the shaft long and a sixth wide.
            /// </summary>
            private Block ExportElevationArrowBlock(string layerName, string blockName)
            {
                var block = _blocks.SingleOrDefault(b => b.Name == blockName);
                if (block != null)
                {
                    return block;
                }

                block = CreateBlock(blockName, layerName);
                const double end = 2d / 3d;
                const double headLength = end / 2d;
                const double headWidth = 2d / 9d;
                block.Add(CreateLine(block, layerName, 0, -end, 0, end));
                block.Add(CreateLine(block, layerName, -headWidth, -end + headLength, 0, -end));
                block.Add(CreateLine(block, layerName, headWidth, -end + headLength, 0, -end));
                block.Add(CreateLine(block, layerName, -headWidth, end - headLength, 0, end));
                block.Add(CreateLine(block, layerName, headWidth, end - headLength, 0, end));

                _dxfComposer.AddItem(block);
                return block;
            }

            /// <summary>
            /// The elevation label below and right of the circle, as an elevation point shows it:
            /// a double-headed vertical arrow as tall as the text and the VALUE attribute right of it.
            /// </summary>
            private Block ExportElevationArrowTextBlock(string layerName, string blockName)
            {
                var block = _blocks.SingleOrDefault(b => b.Name == blockName);
                if (block != null)
                {
                    return block;
                }

                block = CreateBlock(blockName, layerName);
                const double x = 1.6;
                const double top = -0.7;
                const double textHeight = 0.5;
                const double bottom = top - textHeight;
                const double headLength = textHeight / 4d;
                const double headWidth = textHeight / 6d;
                block.Add(CreateLine(block, layerName, x, top, x, bottom));
                block.Add(CreateLine(block, layerName, x - headWidth, top - headLength, x, top));
                block.Add(CreateLine(block, layerName, x + headWidth, top - headLength, x, top));
                block.Add(CreateLine(block, layerName, x - headWidth, bottom + headLength, x, bottom));
                block.Add(CreateLine(block, layerName, x + headWidth, bottom + headLength, x, bottom));
                block.Add(new Attdef
                {
                    Handle = _handleProvider(),
                    OwnerId = block.Handle,
                    LayerName = layerName,
                    ColorNumber = DxfColor.ByBlock,
                    FirstAligmentPoint = new Point3D(x + 0.1, bottom, 0),
                    Height = textHeight,
                    HorizontalJustification = HorizontalAlignment.Left,
                    DefaultValue = string.Empty,
                    Version = 0,
                    PromptString = string.Empty,
                    Tag = "VALUE",
                    AttributeOption = new AttributeOptions { AttributeFlag = AttributeFlag.Preset },
                });

                _dxfComposer.AddItem(block);
                return block;
            }

            /// <summary>
            /// A header as the paired header draws it, without the "2x": a white disc with its
            /// outline, a bar across and legs at a quarter, half and three quarters of it and at
            /// its right end.
            /// </summary>
            private Block ExportHeaderBlock(string layerName, string blockName)
            {
                var block = _blocks.SingleOrDefault(b => b.Name == blockName);
                if (block != null)
                {
                    return block;
                }

                block = CreateBlock(blockName, layerName);
                block.Add(CreateSolidCircleHatch(_handleProvider(), layerName, DxfColor.ToACI(Color.White), 1d));
                block.Add(CreateCircleOutline(layerName));

                const double left = -2d / 3d;
                const double width = 4d / 3d;
                const double legEnd = -0.5;
                block.Add(CreateLine(block, layerName, left, 0, left + width, 0));
                for (int quarter = 1; quarter <= 4; quarter++)
                {
                    double legX = left + width * quarter / 4d;
                    block.Add(CreateLine(block, layerName, legX, 0, legX, legEnd));
                }

                block.Add(CreateModelAttributeDefinition(block, layerName));

                _dxfComposer.AddItem(block);
                return block;
            }

            /// <summary>
            /// The inverse of the outdoor side branch: a disc in the insert's color with a white
            /// arrow head of the same outline on it.
            /// </summary>
            private Block ExportIndoorSideBranchBlock(string layerName, string blockName)
            {
                var block = _blocks.SingleOrDefault(b => b.Name == blockName);
                if (block != null)
                {
                    return block;
                }

                block = CreateBlock(blockName, layerName);
                block.Add(CreateSolidCircleHatch(_handleProvider(), layerName, DxfColor.ByBlock, 1d));
                var arrowHead = new[]
                {
                    new Point2D(0.3860470740253347, -0.5302833030282379),
                    new Point2D(0.0016268830399398, -0.0009808908225794),
                    new Point2D(-0.3827624140612437, -0.5043000504414572),
                    new Point2D(0.0047500585508793, 0.756866921909964)
                };
                block.Add(CreateUnitsFillHatch(arrowHead, _handleProvider(), null, layerName));

                block.Add(CreateModelAttributeDefinition(block, layerName));

                _dxfComposer.AddItem(block);
                return block;
            }

            private Circle CreateCircleOutline(string layerName)
            {
                return new Circle
                {
                    Handle = _handleProvider(),
                    OwnerId = "0",
                    LayerName = layerName,
                    ColorNumber = DxfColor.ByBlock,
                    Center = new Point3D(0, 0, 0),
                    Radius = 1
                };
            }

            private Line CreateLine(Block block, string layerName, double x1, double y1, double x2, double y2)
            {
                return new Line
                {
                    Handle = _handleProvider(),
                    OwnerId = block.Handle,
                    LayerName = layerName,
                    ColorNumber = DxfColor.ByBlock,
                    Start = new Point3D(x1, y1, 0),
                    End = new Point3D(x2, y2, 0)
                };
            }
        }
    }
}
