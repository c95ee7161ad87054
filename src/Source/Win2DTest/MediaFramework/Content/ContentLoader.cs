/*
 * Turns a file path into a content object by checking its extension, case-insensitively, against
 * common image types and wrapping the path as a Uri in an ImageObject.
 */
using System;
using System.IO;

namespace MediaFramework.Content
{
    /// <summary>
    /// Makes the content object for a file.
    /// </summary>
    public static class ContentLoader
    {
        public static T Load<T>(string path)
        {
            if (Array.IndexOf(new[] { ".bmp", ".gif", ".jpeg", ".jpg", ".png", ".tif", ".tiff" }, Path.GetExtension(path).ToLowerInvariant()) == -1)
            {
                // Any other extension, including none, is rejected with the path as the message.
                throw new NotSupportedException(path);
            }

            // Casting through object compiles for any T but fails at run time unless T accepts an
            // ImageObject.
            return (T)(object)new ImageObject(new Uri(path));
        }
    }
}
