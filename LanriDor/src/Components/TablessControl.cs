using System.Windows.Forms;

namespace LanriDor.Components
{
	/// <summary>
	/// Элемент управления TabsControl, котрорый не отрисовывает закладки, если их меньше двух
	/// </summary>
	internal class TablessControl : TabControl
	{	
		protected override void WndProc(ref Message m)
		{
			// 0x1328 is TCM_ADJUSTRECT. Answering 1 with a single tab skips the tab-strip layout,
			// so no tab header appears; the designer still shows it.
			if (TabCount == 1 && m.Msg == 0x1328 && !DesignMode)
			{
				m.Result = (System.IntPtr)1;
			}
			else
			{
				base.WndProc(ref m);
			}
		}
	}
}
