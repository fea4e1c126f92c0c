/*
 * Links an indoor panel to a set id, with flags for the default choice and for the default on
 * legacy load.
 */
namespace Vrf.Core
{
    public class TSPanelToSetMapping
    {
        public int Id { get; set; }

        public int SetId { get; set; }

        public TSIndoorPanel Panel { get; set; }

        public bool IsDefault { get; set; }

        public bool IsDefaultOnLegacyLoad { get; set; }
    }
}
