/*
 * Checks PmThumbnailsList by stacking solid-colour bitmaps and sampling one pixel inside each
 * expected band, covering a given width, a width taken from the first bitmap, and index-checked
 * replacement.
 */
using System.Drawing;
using Xunit;

namespace Gartetix.GartetixX.Editor.Tests
{
    public class PmThumbnailsListTests
    {
        #region Helpers

        private static Bitmap Solid(int aWidth, int aHeight, Color aColor)
        {
            var bmp = new Bitmap(aWidth, aHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(aColor);
            }
            return bmp;
        }

        /// <summary>
        /// Compares ARGB values rather than Color structs, since a named colour and the same colour
        /// read back from a pixel are not equal as Color values.
        /// </summary>
        private static void AssertColor(Color aExpected, Bitmap aBitmap, int aX, int aY)
        {
            Assert.Equal(aExpected.ToArgb(), aBitmap.GetPixel(aX, aY).ToArgb());
        }

        #endregion

        #region Tests

        [Fact]
        public void GivenWidthStacksScaledPartsTopToBottom()
        {
            var list = new PmThumbnailsList(100);
            list.AddBitmap(Solid(50, 20, Color.Red));
            list.AddBitmap(null);
            list.AddBitmap(Solid(200, 60, Color.Blue));
            list.AddBitmap(Solid(100, 10, Color.Lime));

            // Red 50x20 scales to 100x40, the null is skipped, blue 200x60 scales to 100x30 and
            // lime stays 100x10, giving bands 0-40, 40-70 and 70-80.
            var thumbnail = list.Thumbnail;
            Assert.Equal(new Size(100, 80), thumbnail.Size);
            AssertColor(Color.Red, thumbnail, 50, 20);
            AssertColor(Color.Blue, thumbnail, 50, 55);
            AssertColor(Color.Lime, thumbnail, 50, 75);
        }

        [Fact]
        public void FirstBitmapSetsWidth()
        {
            var list = new PmThumbnailsList();
            list.AddBitmap(Solid(80, 10, Color.Red));
            list.AddBitmap(Solid(40, 10, Color.Blue));

            // Width 80 comes from the red bitmap; blue 40x10 scales to 80x20 and fills rows 10-30.
            var thumbnail = list.Thumbnail;
            Assert.Equal(new Size(80, 30), thumbnail.Size);
            AssertColor(Color.Blue, thumbnail, 40, 20);
        }

        [Fact]
        public void ChangeBitmapReplacesOnlyValidIndex()
        {
            var list = new PmThumbnailsList(100);
            list.AddBitmap(Solid(100, 10, Color.Red));
            list.AddBitmap(Solid(100, 10, Color.Lime));
            list.ChangeBitmap(1, Solid(50, 25, Color.Blue));
            list.ChangeBitmap(2, Solid(100, 10, Color.Lime));
            list.ChangeBitmap(-1, Solid(100, 10, Color.Lime));
            list.ChangeBitmap(0, null);

            // Only index 1 changes, to blue 50x25 scaled to 100x50; indices 2 and -1 and the null
            // at 0 leave the list as it was, so the height is 10+50.
            var thumbnail = list.Thumbnail;
            Assert.Equal(new Size(100, 60), thumbnail.Size);
            AssertColor(Color.Red, thumbnail, 50, 5);
            AssertColor(Color.Blue, thumbnail, 50, 35);
        }

        #endregion
    }
}
