/*
 * Checks three controls on their own, each built directly and disposed by its using block. The
 * first test shows that a page's selection events come in a set order when the selection moves
 * from one page to another. The second shows that a caption too wide for its label is cut to end
 * in an ellipsis, with the whole caption moved to the tooltip. The third shows that the popup is
 * visible, has a shaped outline and has a size.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LanriDor.Components;
using Xunit;

namespace Tests.LanriDor.Forms
{
    public class FormsTests
    {
        [Fact]
        public void SelectingAPdfPageDeselectsTheSelectedOneFirst()
        {
            using (var pagesPanel = new Panel())
            {
                // Both pages sit in one panel, and selecting the second is expected to clear the
                // first.
                var first = new PdfPageControl(0);
                var second = new PdfPageControl(1);
                pagesPanel.Controls.Add(first);
                pagesPanel.Controls.Add(second);
                var events = new List<string>();
                // Each handler logs the sender's page index, so the list records which page raised
                // which event, and in what order.
                foreach (var page in new[] { first, second })
                {
                    page.Selected += (sender, args) => events.Add("selected " + ((PdfPageControl) sender).PageIndex);
                    page.Deselected += (sender, args) => events.Add("deselected " + ((PdfPageControl) sender).PageIndex);
                }

                // Selecting page 0 logs one event; selecting page 1 must then log page 0's
                // deselection before its own selection.
                first.IsSelected = true;
                second.IsSelected = true;

                // The page being left is stored before the next one loads, so its event comes first.
                Assert.Equal(new[] { "selected 0", "deselected 0", "selected 1" }, events);
                Assert.False(first.IsSelected);
                Assert.True(second.IsSelected);
            }
        }

        [Fact]
        public void ACaptionTooWideForItsLabelEndsInAnEllipsisAndKeepsTheFullTextAsTooltip()
        {
            const string caption = "Rooms for the selected floor of the building";
            // AutoSize is off so that the set widths hold: 40 pixels is far narrower than the
            // caption, and 2000 is wide enough for all of it.
            using (var narrow = new LabelControl { AutoSize = false, Width = 40 })
            using (var wide = new LabelControl { AutoSize = false, Width = 2000 })
            {
                narrow.SetTextWithAutoEllipsis(caption);
                wide.SetTextWithAutoEllipsis(caption);

                Assert.EndsWith("...", narrow.Text);
                Assert.True(narrow.Text.Length < caption.Length);
                Assert.Equal(caption, narrow.ToolTip);
                Assert.Equal(caption, wide.Text);
                // When the text fits, the tooltip is left empty rather than repeating the caption.
                Assert.Equal(string.Empty, wide.ToolTip);
            }
        }

        [Fact]
        public void ThePopupShowsItsTextInARoundedWindow()
        {
            using (var popup = new TToolTip())
            {
                // The main window keeps its popup hidden between hovers.
                popup.Hide();
                popup.Show("Model: RAV-SM404", null);

                Assert.True(popup.Visible);
                // A non-null Region shows the window has a shaped outline, and a width over 30
                // shows it was sized for the text.
                Assert.NotNull(popup.Region);
                Assert.True(popup.Width > 30);
            }
        }
    }
}
