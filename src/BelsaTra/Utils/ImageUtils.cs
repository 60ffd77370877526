using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BelsaTra.Utils
{
    public static class ImageUtils
    {
        /// <summary>
        /// Loads the picture in the file, or returns null for a null or empty path or a missing
        /// file.
        /// </summary>
        public static ImageSource GetImageFromFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;

            return new BitmapImage(new Uri(Path.GetFullPath(path)));
        }
    }
}
