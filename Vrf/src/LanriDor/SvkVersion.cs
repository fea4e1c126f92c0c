using System.ComponentModel;

namespace LanriDor
{
    /// <summary>
    /// specyfying which version of svk schema will be used.
    /// </summary>
    public enum SvkVersion
    {
        /// <summary>
        /// Used for HR2 FSM and HR PACi series.
        /// </summary>
        [Description("HR2")]
        Hr2 = 0,

        /// <summary>
        /// Used for HR3 FSM and PACi series.
        /// </summary>
        [Description("HR3")]
        Hr3 = 1
    }
}
