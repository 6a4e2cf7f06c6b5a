using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

namespace Innovation.FWK.Client.Util
{
    /// <summary>
    /// Loads pictures for the window. Each picture is read in full at once, so no file or stream
    /// stays open, and frozen, so any thread can use it.
    /// </summary>
    public class InterfaceUtil
    {
        /// <summary>
        /// Loads the picture at the given address, such as a cache file written by HttpUtil.
        /// </summary>
        public static BitmapImage LoadImage(Uri uri)
        {
            return Load(image => image.UriSource = uri);
        }

        /// <summary>
        /// Loads the picture embedded under the given file name in the calling assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BitmapImage LoadEmbedImage(string fileName)
        {
            using (Stream stream = Assembly.GetCallingAssembly().GetManifestResourceStream(fileName))
            {
                return Load(image => image.StreamSource = stream);
            }
        }

        private static BitmapImage Load(Action<BitmapImage> setSource)
        {
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            setSource(image);
            image.EndInit();
            image.Freeze();
            return image;
        }
    }
}
