using System.Drawing;

namespace Vrf.Report
{
    /// <summary>
    /// Font and the two alternating row shades the report pages share.
    /// </summary>
    public static class Sources
    {
        public const string FontName = "Tahoma";

        public static readonly Color MainColor = Color.FromArgb(219, 229, 241);

        public static readonly Color AlterColor = Color.FromArgb(242, 242, 242);
    }
}
