using System.Collections.Generic;
using System.ComponentModel;

namespace Vrf.Dxf
{
    /// <summary>
    /// An empty marker name at the base of the item hierarchy.
    /// </summary>
    [SubclassMarker("")]
    public abstract class DxfItem
    {
        /// <summary>
        /// XData groups keyed by name. The dictionary is created lazily on the first added group
        /// and stays null until then.
        /// </summary>
        private Dictionary<string, List<DxfGroup>> _xData;

        /// <summary>
        /// Gets or sets the unique handle identifier in the DXF file.
        /// </summary>
        /// <value>The handle identifier.</value>
        [DxfMember(DxfGroupCode.Handle)]
        public string Handle
        {
            get; set;
        }
        
        /// <summary>
        /// Gets or sets the owner handle object id.
        /// </summary>
        /// <value>The owner handle identifier.</value>
        [DxfMember(330)]
        public string OwnerId
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the internally used extension dictionary handle.
        /// </summary>
        /// <value>The extension dictionary handle.</value>
        [DxfMember(360)]
        [DefaultValue(null)]
        public string XDictionaryId
        {
            get; set;
        }

        /// <summary>
        /// Dictionary.Add throws when the name is already present, so each name can be added only
        /// once.
        /// </summary>
        internal IList<DxfGroup> AddXDataGroup(string xGroupName)
        {            
            if (_xData == null)
                _xData = new Dictionary<string, List<DxfGroup>>();
            var xDataGroup = new List<DxfGroup>();
            _xData.Add(xGroupName, xDataGroup);
            return xDataGroup;
        }

        /// <summary>
        /// Returns null both when no XData exists and when the name is absent.
        /// </summary>
        internal IList<DxfGroup> GetXDataGroup(string xGroupName)
        {
            List<DxfGroup> xDataGroup;
            return _xData == null || !_xData.TryGetValue(xGroupName, out xDataGroup) ? null : xDataGroup;
        }

        /// <summary>
        /// Does nothing here; derived items can override it.
        /// </summary>
        internal virtual void Refresh()
        { }
    }
}
