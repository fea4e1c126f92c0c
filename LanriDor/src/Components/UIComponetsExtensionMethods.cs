/*
 * Extension methods that set a DevExpress control's text and, when it is too wide, shorten it with
 * a trailing "..." and put the full text in the tooltip. Each overload stores the text, clears the
 * tooltip, then calls ProcessAutoEllipsis with a pixel limit derived from the control's width.
 */
using System.Drawing;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace LanriDor.Components
{
    internal static class UIComponetsExtensionMethods
    {
        private static void ProcessAutoEllipsis(BaseControl control, int textLimit)
        {
            // CreateGraphics on a disposed control would throw, so nothing is done.
            if (control.IsDisposed) return;

            using (var graphics = control.CreateGraphics())
            {
                var stringSize = graphics.MeasureString(control.Text, control.Font);

                if (textLimit <= (int)stringSize.Width)
                {
                    control.ToolTip = control.Text;

                    var stringBuilder = new StringBuilder(control.Text);
                    stringBuilder.Append("...");

                    // Index of the last original character, just before "..."; each pass removes
                    // it ("Hello..." becomes "Hell...") and remeasures. The first test uses the
                    // untrimmed width, and the loop stops once the width falls below textLimit - 1
                    // or all original characters are gone, leaving "...".
                    var stringBuilderLength = stringBuilder.Length - 4;

                    while (stringBuilderLength >= 0 && textLimit - 1 <= (int)stringSize.Width)
                    {
                        stringBuilder.Remove(stringBuilderLength, 1);
                        stringSize = graphics.MeasureString(stringBuilder.ToString(), control.Font);
                        stringBuilderLength--;
                    }
                    control.Text = stringBuilder.ToString();
                }
            }
        }

        //method to trim text for some controls but keep its calculated size
        //text width will be small enough to still allow the control to resize correctly after calculation
        public static void SetTextWithAutoEllipsis(this SimpleButton button, string text)
        {
            button.Text = text;
            // Cleared so a tooltip from earlier trimmed text does not remain when the new text
            // fits.
            button.ToolTip = string.Empty;
            var imageWidth = button.Image != null ? button.Image.Width : 0;
            var textLimit = button.Width - imageWidth - 1;
            ProcessAutoEllipsis(button, textLimit);
        }

        public static void SetTextWithAutoEllipsis(this CheckEdit button, string text)
        {
            button.Text = text;
            button.ToolTip = string.Empty;
            ProcessAutoEllipsis(button, button.Width - 8);
        }

        public static void SetTextWithAutoEllipsis(this LabelControl label, string text)
        {
            label.Text = text;
            label.ToolTip = string.Empty;
            ProcessAutoEllipsis(label, label.Width);
        }

        public static void SetTextWithAutoEllipsis(this LabelControl label, string text, int correctionWidth)
        {
            label.Text = text;
            label.ToolTip = string.Empty;
            ProcessAutoEllipsis(label, label.Width + correctionWidth);
        }
    }
}
