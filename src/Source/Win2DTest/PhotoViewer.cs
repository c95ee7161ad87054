using System.Windows.Forms;

namespace AlbumViewerTest
{
    /// <summary>
    /// Provides a form that shows one photo, scaled to fit.
    /// </summary>
    public class PhotoViewer : Form
    {
        /// <summary>
        /// Zoom fills the window while keeping the photo's aspect ratio.
        /// </summary>
        private PictureBox pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        public PhotoViewer()
        {
            Controls.Add(pictureBox);
            // Manual placement lets the host set Location itself.
            StartPosition = FormStartPosition.Manual;
        }

        public void SetImage(MediaFramework.Content.ImageObject imageObject)
        {
            // May load the file here if the ImageObject has not loaded it yet.
            pictureBox.Image = imageObject.Image;
        }
    }
}
