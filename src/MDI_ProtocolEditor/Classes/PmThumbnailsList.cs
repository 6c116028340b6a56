/*
 * Stacks bitmaps vertically into one image of a set width. Each bitmap that is added or replaced
 * is first scaled to that width, keeping its aspect ratio, and then stored. The width comes from
 * the constructor. If it is -1, the width of the first bitmap that is resized is used instead.
 * Reading Thumbnail draws every stored part, top to bottom, into a new bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Gartetix.GartetixX.Editor
{
    public class PmThumbnailsList
    {
        /// <summary>
        /// Parts are kept in drawing order and are already scaled to _Width.
        /// </summary>
        private List<Bitmap> _thumbnailParts;

        #region Constructor

        public PmThumbnailsList() : this(-1)
        {

        }
        /// <summary>
        /// -1 means the width is not yet known, and ResizeBitmap then takes it from its first
        /// bitmap.
        /// </summary>
        private int _Width = -1;
        public PmThumbnailsList(int aThumbnailWidth)
        {
            this._Width = aThumbnailWidth;
            _thumbnailParts = new List<Bitmap>();
        }

        #endregion

        #region Methods

        private Bitmap GenerateThumbnail()
        {
            // The canvas height is the sum of the part heights, so the stacked parts fill it
            // exactly with no gaps.
            var height = _thumbnailParts.Sum(x => x.Height);
            Bitmap bmp = new Bitmap(this._Width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                var YOffset = 0;
                foreach (var image in _thumbnailParts)
                {
                    g.DrawImage(image, 0, YOffset);
                    // Each part starts where the previous one ended.
                    YOffset = YOffset + image.Height;
                }
            }

            return bmp;
        }

        public void AddBitmap(Bitmap aBitmap)
        {
            if (aBitmap != null)
            {
                _thumbnailParts.Add(ResizeBitmap(aBitmap));
            }
        }

        public void ChangeBitmap(int aIndex, Bitmap aBitmap)
        {
            // A null bitmap or an out-of-range index is ignored without any error.
            if (aBitmap != null && aIndex >= 0 && aIndex < _thumbnailParts.Count())
            {
                _thumbnailParts[aIndex] = ResizeBitmap(aBitmap);
            }
        }

        public int Width
        {
            get { return _Width; }
        }

        /// <summary>
        /// Skalieren des Bitmaps im Thumbnail falls es aus der Reihe tanzt
        /// </summary>
        public Bitmap ResizeBitmap(Bitmap aBitmap)
        {
            // Thumbnail Breite wenn diese noch nicht gesetzt ist, 
            // por ex. im Konstruktor PmThumbnailsList()
            if (this._Width == -1)
            {
                this._Width = aBitmap.Width;
            }

            // Skalieren der Bilder nur falls diese aus der Reihe tanzen.
            if (aBitmap.Width != this._Width)
            {
                // For example, a width of 100 and a 200x50 bitmap give a factor of 0.5 and a
                // height of 25, truncated by the int cast.
                float ScaleFaktor = (float)this._Width / aBitmap.Width;
                int newHeight = (int)(aBitmap.Height * ScaleFaktor);

                return new Bitmap(aBitmap, new Size(this._Width, newHeight));
            }

            // A bitmap that already has the right width is stored as the same object.
            return aBitmap;
        }

        #endregion

        #region Properties

        public Bitmap Thumbnail
        {
            get
            {
                // A new composite bitmap is built on every read.
                return GenerateThumbnail();
            }
        }

        #endregion
    }
}
