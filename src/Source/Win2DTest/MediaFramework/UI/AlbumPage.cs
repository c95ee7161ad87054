using System.Collections.Generic;
using MediaFramework.Content;

namespace MediaFramework.UI
{
    /// <summary>
    /// Provides one page of the album: its images, keyed by file name.
    /// </summary>
    public class AlbumPage
    {
        /// <summary>
        /// Keyed by file name, so names must be unique within a page.
        /// </summary>
        public Dictionary<string, ImageObject> Images { get; } = new Dictionary<string, ImageObject>();
    }
}
