/*
 * Holds one shared legend. DiagramLegend builds its six abbreviation strings once, each with a
 * localization key and its letter code as the default. DiagramLegends is a list created with that
 * single instance in it. Both constructors are private, so Instance is the only way to obtain
 * either object.
 */
using System.Collections.Generic;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class DiagramLegends : List<DiagramLegend> {

        private DiagramLegends() {
            // The list starts with exactly one item, the shared legend object, not a copy of it.
            base.Add(DiagramLegend.Instance);
        }
        private static DiagramLegends _instance = new DiagramLegends();
        public static DiagramLegends Instance { get { return _instance; } }
    }

	public class DiagramLegend
	{
        private DiagramLegend() {
            R = new VrfString(VrfLocalization.DLegend_R, "R");
            S = new VrfString(VrfLocalization.DLegend_S, "S");
            W = new VrfString(VrfLocalization.DLegend_W, "W");
            SP = new VrfString(VrfLocalization.DLegend_SP, "SP");
            RS = new VrfString(VrfLocalization.DLegend_RS, "RS");
            IA = new VrfString(VrfLocalization.DLegend_IA, "IA");
        }
        private static DiagramLegend _instance = new DiagramLegend();
        public static DiagramLegend Instance { get { return _instance; } }

        public VrfString R { get; private set; }
        public VrfString S { get; private set; }
        public VrfString W { get; private set; }
        public VrfString SP { get; private set; }
        public VrfString RS { get; private set; }
        public VrfString IA { get; private set; }
        /// <summary>
        /// Unlike the six codes, which are built once, the label is a new object on every read.
        /// </summary>
        public VrfLocalizedString Label_legend { get { return new VrfLocalizedString(VrfLocalization.DLegend); } }
	}
}
