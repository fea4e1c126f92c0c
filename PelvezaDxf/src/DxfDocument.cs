using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Vrf.Dxf.Builders;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Header;
using Vrf.Dxf.Sections;
using Vrf.Dxf.Tables;

namespace Vrf.Dxf
{
    /// <summary>
    /// A DXF drawing read into memory: its sections by name, and the table records and blocks its
    /// entities refer to. Names of layers, line types, styles and blocks are compared ignoring case,
    /// as DXF does.
    /// </summary>
    public sealed class DxfDocument
    {
        private readonly DxfKeyedCollection<IDxfSection> _sections = new DxfKeyedCollection<IDxfSection>();
        private readonly List<string> _invisibleLayers = new List<string>();
        private ulong _handleSeed = 1;

        private DxfDocument()
        {
        }

        public event EventHandler InvisibleLayersChanged;

        public static DxfDocument Load(string path, IProgressListener progressListener = null)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return Load(stream, path, progressListener);
            }
        }

        /// <summary>
        /// Reads a drawing, ASCII or binary, from the stream's current position; the stream stays
        /// open. A cancel on the progress listener ends the load with OperationCanceledException.
        /// </summary>
        /// <param name="path">The file the stream was opened from, or null.</param>
        /// <exception cref="InvalidDxfVersionException">The drawing is older than AutoCAD 2004.</exception>
        /// <exception cref="InvalidDataException">The data is no DXF or is cut short.</exception>
        public static DxfDocument Load(Stream stream, string path, IProgressListener progressListener)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            var document = new DxfDocument();
            progressListener.DoStart((uint)stream.Length);
            // The reader is not disposed: that would close the caller's stream.
            var reader = DxfReader.Create(stream);
            foreach (IDxfSection section in new SectionBuilder().CreateItems(reader, progressListener))
            {
                if (progressListener.GetIsCanceled())
                    throw new OperationCanceledException();
                document._sections.Add(section);
            }
            progressListener.DoStop();

            var handleSeed = document.GetVariableValue(DxfVariable.HandSeedVariable) as string;
            if (!string.IsNullOrEmpty(handleSeed))
                document._handleSeed = ulong.Parse(handleSeed, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return document;
        }

        /// <summary>
        /// The section with the given name (HEADER, TABLES, BLOCKS, ENTITIES, OBJECTS), or null.
        /// </summary>
        public IDxfSection this[string sectionName]
        {
            get { return _sections.Contains(sectionName) ? _sections[sectionName] : null; }
        }

        public NamedItemsSection<Block> Blocks
        {
            get { return (NamedItemsSection<Block>)this["BLOCKS"]; }
        }

        public IEnumerable<LayerRecord> Layers
        {
            get
            {
                var tables = (NamedItemsSection<DxfTable>)this["TABLES"];
                var layerTable = tables == null ? null : tables["LAYER"];
                return layerTable == null ? Enumerable.Empty<LayerRecord>() : layerTable.OfType<LayerRecord>();
            }
        }

        /// <summary>
        /// The preview bitmap of the THUMBNAILIMAGE section, or null.
        /// </summary>
        public System.Drawing.Image ThumbnailImage
        {
            get
            {
                var section = this["THUMBNAILIMAGE"] as DxfSectionBase<System.Drawing.Image>;
                return section == null ? null : section.FirstOrDefault();
            }
        }

        /// <summary>
        /// False when $ANGDIR is 1 (angles measured clockwise).
        /// </summary>
        public bool IsCounterclockwiseAngles
        {
            get { return !Equals(GetVariableValue("$ANGDIR"), (short)1); }
        }

        public PointDrawMode PointDrawMode
        {
            get { return (PointDrawMode)(GetVariableValue("$PDMODE") ?? PointDrawMode.Default); }
        }

        /// <summary>
        /// The next handle not given out yet, in hexadecimal, as $HANDSEED holds it.
        /// </summary>
        public string HandleSeed
        {
            get { return _handleSeed.ToString("X", CultureInfo.InvariantCulture); }
        }

        public ICollection<string> InvisibleLayers
        {
            get { return _invisibleLayers.AsReadOnly(); }
        }

        /// <summary>
        /// Gives out a new handle on each call, counting up from $HANDSEED.
        /// </summary>
        public string GetAvailableHandle()
        {
            string handle = HandleSeed;
            _handleSeed++;
            return handle;
        }

        public void AddInvisibleLayer(string layerName)
        {
            _invisibleLayers.Add(layerName);
            OnInvisibleLayersChanged();
        }

        public void RemoveInvisibleLayer(string layerName)
        {
            if (_invisibleLayers.Remove(layerName))
                OnInvisibleLayersChanged();
        }

        public LayerRecord TryGetLayerByName(string layerName)
        {
            return Layers.FirstOrDefault(layer => IsSameName(layer.LayerName, layerName));
        }

        /// <summary>
        /// A layer missing from the LAYER table is added to it with the default color and line type.
        /// </summary>
        public LayerRecord GetOrAddLayerByName(string layerName)
        {
            LayerRecord layer = TryGetLayerByName(layerName);
            if (layer == null)
            {
                layer = new LayerRecord { LayerName = layerName };
                GetOrAddTable("LAYER").Add(layer);
            }
            return layer;
        }

        /// <summary>
        /// A line type missing from the LTYPE table is added to it as a solid line.
        /// </summary>
        public LineTypeRecord GetOrAddLineTypeByName(string lineTypeName)
        {
            DxfTable table = GetOrAddTable("LTYPE");
            LineTypeRecord lineType = table.OfType<LineTypeRecord>().FirstOrDefault(record => IsSameName(record.Name, lineTypeName));
            if (lineType == null)
            {
                lineType = new LineTypeRecord { Name = lineTypeName };
                table.Add(lineType);
            }
            return lineType;
        }

        public StyleRecord GetStyleByName(string styleName)
        {
            var tables = (NamedItemsSection<DxfTable>)this["TABLES"];
            var styleTable = tables == null ? null : tables["STYLE"];
            return styleTable == null ? null : styleTable.OfType<StyleRecord>().FirstOrDefault(style => IsSameName(style.StyleName, styleName));
        }

        public Block GetBlockByName(string blockName)
        {
            var blocks = Blocks;
            return blocks == null ? null : blocks.FirstOrDefault(block => IsSameName(block.Name, blockName));
        }

        private object GetVariableValue(string variableName)
        {
            var header = (NamedItemsSection<DxfVariable>)this["HEADER"];
            var variable = header == null ? null : header[variableName];
            return variable == null ? null : variable.Value;
        }

        private DxfTable GetOrAddTable(string tableName)
        {
            var tables = (NamedItemsSection<DxfTable>)this["TABLES"];
            if (tables == null)
            {
                tables = new NamedItemsSection<DxfTable>("TABLES");
                _sections.Add(tables);
            }
            DxfTable table = tables[tableName];
            if (table == null)
            {
                table = new DxfTable { Name = tableName };
                tables.Add(table);
            }
            return table;
        }

        private static bool IsSameName(string name1, string name2)
        {
            return string.Equals(name1, name2, StringComparison.OrdinalIgnoreCase);
        }

        private void OnInvisibleLayersChanged()
        {
            var handler = InvisibleLayersChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
