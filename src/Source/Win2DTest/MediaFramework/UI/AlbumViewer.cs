/*
 * Draws the current album page as a grid of thumbnails, ten columns by five rows, each scaled to
 * fit its cell, and maps a mouse click back to the image under it. GoBack and GoNext move a
 * clamped page index and request a repaint. A click on a thumbnail passes its ImageObject to
 * HostForm.ShowPhoto, so HostForm must be set before clicks arrive.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MediaFramework.Content;

namespace MediaFramework.UI
{
    /// <summary>
    /// Provides a control that shows an album page as thumbnails.
    /// </summary>
    public class AlbumViewer : Control
    {
        private const int columns = 10;
        private int pageIndex;

        public AlbumViewer()
        {
            // Cell sizes come from Width and Height, so the grid must repaint on every resize.
            ResizeRedraw = true;
        }

        /// <summary>
        /// Starts with one empty page so that page index 0 can be painted before anything loads.
        /// </summary>
        public Collection<AlbumPage> Pages { get; } = new Collection<AlbumPage> { new AlbumPage() };

        public AlbumViewerTest.Form1 HostForm { get; set; }

        public void GoBack()
        {
            pageIndex = Math.Max(pageIndex - 1, 0);
            Invalidate();
        }

        public void GoNext()
        {
            pageIndex = Math.Min(pageIndex + 1, Pages.Count - 1);
            Invalidate();
        }

        private Size CellSize
        {
            get { return new Size(Width / columns, Height / 5); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Size cell = CellSize;
            int i = 0;

            foreach (ImageObject imageObject in Pages[pageIndex].Images.Values)
            {
                Image image = imageObject.Image;
                // Keeps the aspect ratio: a 4x3 image in a 60x80 cell gives min(15, 26.7) = 15 and
                // is drawn 60x45.
                float scale = Math.Min((float)cell.Width / image.Width, (float)cell.Height / image.Height);
                e.Graphics.DrawImage(image, i % columns * cell.Width, i / columns * cell.Height, image.Width * scale, image.Height * scale);
                i++;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            Size cell = CellSize;
            // Row times ten plus column: with 60x80 cells, a click at (130, 90) is row 1, column
            // 2, index 12.
            int index = e.Y / cell.Height * columns + e.X / cell.Width;

            // The X test rejects the strip right of the tenth column left over by integer division
            // of Width.
            if (e.X < cell.Width * columns && index < Pages[pageIndex].Images.Count)
            {
                HostForm.ShowPhoto(Pages[pageIndex].Images.Values.ElementAt(index));
            }
        }
    }
}
