/*
 * Describes a currency through the RegionInfo of a numeric culture id and formats its symbol.
 * IsoOutput switches the symbol between the ISO code and the local sign, and equality depends only
 * on the culture id.
 */
using System;
using System.Globalization;

namespace Vrf.Core
{
    public sealed class CurrencyInfo
    {
        private readonly int _cultureId;
        private readonly RegionInfo _currencyRegionInfo;

        public CurrencyInfo(int cultureId)
        {
            _cultureId = cultureId;
            // RegionInfo throws ArgumentException for an unknown or neutral culture id, so
            // construction fails for those.
            _currencyRegionInfo = new RegionInfo(_cultureId);
        }

        public Int32 CultureId
        {
            get { return _cultureId; }
        }

        public RegionInfo RegionInfo
        {
            get { return _currencyRegionInfo; }
        }

        public Boolean IsoOutput { get; set; }

        public String Symbol
        {
            get
            {
                return IsoOutput ? _currencyRegionInfo.ISOCurrencySymbol : _currencyRegionInfo.CurrencySymbol;
            }
        }

        public override String ToString()
        {
            // For example, 1033 gives "US Dollar - $", or "US Dollar - USD" when IsoOutput is set.
            return String.Format("{0} - {1}", _currencyRegionInfo.CurrencyEnglishName, Symbol);
        }

        public override Boolean Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var o = obj as CurrencyInfo;

            if (o == null)
            {
                return false;
            }

            // Instances with the same culture id are equal even when their IsoOutput differs.
            return _cultureId == o.CultureId;
        }

    }
}
