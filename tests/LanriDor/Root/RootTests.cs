/*
 * Tests three helpers from the main program. The first checks a room's relative humidity computed
 * from dry and wet bulb and back again. The second checks that TSorter sorts an ArrayList of
 * TSortItem by value. The third checks that TListViewSorter sorts a ListView column numerically or
 * as dates and can stripe the rows.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using LanriDor;
using Xunit;

namespace Tests.LanriDor.Root
{
    public class RootTests
    {
        [Fact]
        public void TheWetBulbFoundForAHumidityGivesThatHumidityBack()
        {
            // As the project properties and the rooms grid do: a room's RH from its dry and wet bulb, and back.
            var rh = TRHCalcs.RH(27f, 19f);
            // At 27° dry and 19° wet bulb the RH must fall between 45 and 50, and equal bulbs mean
            // saturation, so 20/20 must give 100 within three decimals.
            Assert.InRange(rh, 45f, 50f);
            Assert.Equal(100f, TRHCalcs.RH(20f, 20f), 3);
            // WB applied to that RH at 27° must return 19 within one decimal, so WB and RH have to
            // stay inverses of each other.
            Assert.Equal(19f, TRHCalcs.WB(rh, 27f), 1);
        }

        [Fact]
        public void TheSorterOrdersByValueAndCarriesTheRestAlong()
        {
            // The items start out of value order, and b and c tie on value 1.
            var a = new TSortItem { value = 3, value2 = 30, objectRef = "c" };
            var b = new TSortItem { value = 1, value2 = 10, objectRef = "a" };
            var c = new TSortItem { value = 1, value2 = 11, objectRef = "b" };
            var list = new ArrayList { a, b, c };

            TSorter.sort(list);

            // The asserts read the original variables, so the sorter rewrites the fields in place:
            // a, first in the list, ends up holding the smallest value's objectRef and value2, and
            // on the tie b keeps 10 before c's 11.
            Assert.Equal(new object[] { "a", "b", "c" }, new[] { a.objectRef, b.objectRef, c.objectRef });
            Assert.Equal(new[] { 10f, 11f, 30f }, new[] { a.value2, b.value2, c.value2 });
        }

        [Fact]
        public void TheListViewSorterComparesNumbersAsNumbersAndStripesTheRows()
        {
            var lv = new ListView();
            foreach (var text in new[] { "9", "10", "2" })
                lv.Items.Add(new ListViewItem(new[] { "x", text }));

            // Column 1, descending, numeric, striped: as numbers the order is 10, 9, 2, where text
            // order would put "9" first.
            new TListViewSorter(1, SortOrder.Descending, TListViewSorter.FieldType.Numeric, true).sort(lv);

            Assert.Equal(new[] { "10", "9", "2" }, new[] { lv.Items[0].SubItems[1].Text, lv.Items[1].SubItems[1].Text, lv.Items[2].SubItems[1].Text });
            // Striping alternates the rows, giving index 2 light blue and index 1 white.
            Assert.Equal(Color.FromArgb(213, 239, 252), lv.Items[2].BackColor);
            Assert.Equal(Color.White, lv.Items[1].BackColor);
        }

        [Fact]
        public void TheListViewSorterComparesDatesAsDates()
        {
            var lv = new ListView();
            foreach (var text in new[] { "9 January 2020", "10 March 2021", "2 December 2019" })
                lv.Items.Add(new ListViewItem(new[] { "x", text }));

            // As text "10 March 2021" would sort first; as dates the order runs 2019, 2020, 2021.
            new TListViewSorter(1, SortOrder.Ascending, TListViewSorter.FieldType.Date, false).sort(lv);

            Assert.Equal(new[] { "2 December 2019", "9 January 2020", "10 March 2021" }, new[] { lv.Items[0].SubItems[1].Text, lv.Items[1].SubItems[1].Text, lv.Items[2].SubItems[1].Text });
        }
    }
}
