/*
 * Stacks the images named on the command line into one PNG of the given width, then prints the
 * result's size as WIDTHxHEIGHT.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Gartetix.GartetixX.Editor;

namespace Example
{
    public class Program
    {
        #region Methods

        public static int Main(string[] aArgs)
        {
            if (aArgs.Length < 3)
            {
                Console.WriteLine("usage: Example.exe OUT.png WIDTH IMAGE...");
                return 1;
            }

            // int.Parse throws on a non-numeric width; each image from the third argument on is
            // added in order.
            var list = new PmThumbnailsList(int.Parse(aArgs[1]));
            for (var i = 2; i < aArgs.Length; i++)
            {
                list.AddBitmap(new Bitmap(aArgs[i]));
            }

            var thumbnail = list.Thumbnail;
            thumbnail.Save(aArgs[0], ImageFormat.Png);
            Console.WriteLine(thumbnail.Width + "x" + thumbnail.Height);
            return 0;
        }

        #endregion
    }
}
