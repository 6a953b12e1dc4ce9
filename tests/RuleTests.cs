/*
 * Checks the rules beneath the form directly: how Exif formats each tag of the fixture photos, how
 * ListViewItemComparer orders texts in each mode and direction, and Utility's JPEG-extension and
 * counting helpers.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PhotosAnalyzer.Tests
{
    public class RuleTests
    {
        private static string tag(Exif exif, int index)
        {
            return exif.GetDataByIndex(index).TrimEnd('\0');
        }

        [Fact]
        public void ExifFormatsEachKindOfValue()
        {
            // b.jpg covers a missing lens, which gives No Data, an exposure program shown as
            // Unknown, and a shutter time over one second written in decimals.
            var b = new Exif(Path.Combine(TestForm.Photos, "b.jpg"));
            Assert.Equal("No Data", b.LensModel);
            Assert.Equal("18.5mm", b.FocalLength);
            Assert.Equal("F8.0", b.FNumber);
            Assert.Equal("2.5sec", b.ShutterSpeed);
            Assert.Equal("800", b.Iso);
            Assert.Equal("Unknown", b.ExposureProgram);

            var c = new Exif(Path.Combine(TestForm.Photos, "c.jpg"));
            // Indices 0 to 6 follow the file list's columns after the file name.
            Assert.Equal(new[] { "CamB", "LensY", "50mm", "F4.0", "30sec", "200", "Manual", "No Data" },
                new[] { tag(c, 0), tag(c, 1), tag(c, 2), tag(c, 3), tag(c, 4), tag(c, 5), tag(c, 6), tag(c, 7) });
            // Sub-item 8, past the eight headers, carries the file's full path.
            Assert.Equal(c.Path, c.GetListViewItem().SubItems[8].Text);
        }

        private static int compare(ListViewItemComparer.ComparerMode mode, SortOrder order, string x, string y)
        {
            return new ListViewItemComparer(0, order, mode).Compare(new ListViewItem(x), new ListViewItem(y));
        }

        [Fact]
        public void ComparerOrdersByMode()
        {
            var asc = SortOrder.Ascending;
            Assert.True(compare(ListViewItemComparer.ComparerMode.String, asc, "b", "a") > 0);
            Assert.True(compare(ListViewItemComparer.ComparerMode.Numeric, asc, "18.5mm", "35mm") < 0);
            // Numeric mode compares the number inside the text, so F11.0 sorts after F2.8 and
            // 9.50% before 37.50%, unlike plain string order.
            Assert.True(compare(ListViewItemComparer.ComparerMode.Numeric, asc, "F11.0", "F2.8") > 0);
            Assert.True(compare(ListViewItemComparer.ComparerMode.Numeric, asc, "9.50%", "37.50%") < 0);
            // Numeric mode treats No Data as equal to 35mm, whereas Fraction mode places No Data
            // before 1/250sec.
            Assert.Equal(0, compare(ListViewItemComparer.ComparerMode.Numeric, asc, "No Data", "35mm"));
            Assert.True(compare(ListViewItemComparer.ComparerMode.Fraction, asc, "1/250sec", "1/60sec") < 0);
            // Fraction mode reads 1/2sec as 0.5, which is below 2.5.
            Assert.True(compare(ListViewItemComparer.ComparerMode.Fraction, asc, "2.5sec", "1/2sec") > 0);
            Assert.True(compare(ListViewItemComparer.ComparerMode.Fraction, asc, "No Data", "1/250sec") < 0);
            // Descending flips the sign, and None reports b and a as equal.
            Assert.True(compare(ListViewItemComparer.ComparerMode.Numeric, SortOrder.Descending, "18.5mm", "35mm") > 0);
            Assert.Equal(0, compare(ListViewItemComparer.ComparerMode.String, SortOrder.None, "b", "a"));
        }

        [Fact]
        public void UtilityTellsJpegsAndCountsDuplicates()
        {
            // The extension check ignores case and needs the dot, so a bare jpg name fails.
            Assert.True(Utility.IsJpeg("/photos/a.JPG"));
            Assert.True(Utility.IsJpeg("/photos/a.Jpeg"));
            Assert.False(Utility.IsJpeg("/photos/a.png"));
            Assert.False(Utility.IsJpeg("/photos/jpg"));

            var list = new List<string> { "a", "b", "a" };
            // Counts the matching entries, returns 0 when there are none, and leaves the list
            // unchanged.
            Assert.Equal(2, Utility.ListDuplicateCounter(list, "a"));
            Assert.Equal(0, Utility.ListDuplicateCounter(list, "c"));
            Assert.Equal(3, list.Count);
        }
    }
}
