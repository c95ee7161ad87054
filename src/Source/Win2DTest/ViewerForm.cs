using System.Drawing;
using System.Windows.Forms;

namespace AlbumViewerTest
{
    /// <summary>
    /// Provides a form that holds the album viewer.
    /// </summary>
    public class ViewerForm : Form
    {
        public ViewerForm()
        {
            // At this size the docked album gets 60x80 thumbnail cells.
            ClientSize = new Size(600, 400);
            // The property initializer runs before this body, so AlbumViewer already exists here.
            Controls.Add(AlbumViewer);
            Text = "Album";
        }

        public MediaFramework.UI.AlbumViewer AlbumViewer { get; } = new MediaFramework.UI.AlbumViewer { Dock = DockStyle.Fill };
    }
}
