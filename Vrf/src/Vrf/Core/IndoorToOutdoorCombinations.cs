/*
 * Plain data holder for one indoor-to-outdoor combination: its id, capacity, HP value, covered
 * sides, and string lists for the outdoor and indoor sides.
 */
using System;
using System.Collections.Generic;
using Vrf.Core.enums;

namespace Vrf.Core
{
    public class IndoorToOutdoorCombinations
    {
        public int CombinationId { get; set; }
        public int Capacity { get; set; }
        public int HP { get; set; }
        public IndoorOutdoorCombinationSides CombinationSides { get; set; }
        public List<String> OutdoorSideCombination { get; set; }
        public List<String> IndoorSideCombination { get; set; }
    }
}
