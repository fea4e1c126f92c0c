namespace Vrf.Core
{
    /// <summary>
    /// Holds per-region display settings for currency. Both properties are freely settable, with no
    /// validation.
    /// </summary>
    public sealed class RegionSpecificValues
    {
        /// <summary>
        /// Use ISO code for output if true. Here iso code is abbreviation from 3 symbols (e.g. USD), 
        /// no standard sign of currency (e.g. $)
        /// </summary>
        public bool CurrencySymbolIsoOutput { get; set; }

        /// <summary>
        /// Get US currency only. When region in Setting is not defined.
        /// Use in settings form: builtin.
        /// </summary>
        public int CurrencyDefaultCultureId { get; set; }
    }
}
