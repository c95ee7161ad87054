/*
 * Holds a photo's source Uri and its decoded Image, reading the file either in the constructor or
 * on the first Image access, as the shared LoadOnCreate switch decides.
 */
using System;
using System.Drawing;

namespace MediaFramework.Content
{
    /// <summary>
    /// Provides a photo from a file.
    /// </summary>
    public class ImageObject
    {
        private Image image;

        /// <summary>
        /// Static, so a change affects every ImageObject constructed afterwards.
        /// </summary>
        public static bool LoadOnCreate = true;

        public ImageObject(Uri mediaSource)
        {
            MediaSource = mediaSource;

            if (LoadOnCreate)
            {
                image = Image;
            }
        }

        public Uri MediaSource { get; }

        public Image Image
        {
            // Decodes the local file on first use and caches it, so later reads return the same
            // Image.
            get { return image ?? (image = Image.FromFile(MediaSource.LocalPath)); }
        }
    }
}
