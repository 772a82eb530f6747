/*
 * Loads dictionary PNG images from the app package, keyed by enum value, and caches each
 * BitmapImage in a static array; Collect drops the cache so later calls reload.
 */
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base;
using System;

namespace Stimulsoft.Report.Design.RT.ImageStore {
    /// <summary>
    /// Class for operations with standard images.
    /// </summary>
    internal static class ElledorDictionaryImageStore {
        // Image cache
        private static BitmapImage[] imageCache;

        public static BitmapImage GetBitmapImage(ElledorDictImageId id) {
            if (imageCache == null) {
                // The cache size equals the enum member count, so casting id to an index requires
                // values running from zero upward.
                Array array = Enum.GetValues(typeof(ElledorDictImageId));
                imageCache = new BitmapImage[array.Length];
            }

            BitmapImage bitmapImage = imageCache[(int)id];
            if (bitmapImage == null) {
                // The enum member name becomes the file name, so a member Foo maps to
                // Dictionary/Foo.png.
                var uriString = string.Format("ms-appx:///Stimulsoft.Report.Design.RT/Images/Dictionary/{0}.png", id);
                bitmapImage = new BitmapImage(new Uri(uriString, UriKind.RelativeOrAbsolute));
                imageCache[(int)id] = bitmapImage;
            }
            
            return bitmapImage;
        }

        public static void Collect() {
            // The next GetBitmapImage call allocates a fresh, empty cache.
            imageCache = null;
        }
    }
}
