/*
 * Shows a path box and a Load button inside an MDI parent; a click hands the typed path to the
 * parent's LoadDirectory and then repaints every MDI child so each view reflects what was loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlbumViewerTest
{
    /// <summary>
    /// Provides a form that loads a folder of photos into the album.
    /// </summary>
    public class DirectoryLoaderForm : Form
    {
        private TextBox pathTextBox = new TextBox { Location = new Point(12, 12), Width = 200 };
        private Button loadButton = new Button { Location = new Point(218, 10), Text = "Load" };

        public DirectoryLoaderForm()
        {
            ClientSize = new Size(305, 45);
            Controls.Add(pathTextBox);
            Controls.Add(loadButton);
            Text = "Load Directory";
            loadButton.Click += new EventHandler(loadButton_Click);
        }

        /// <summary>
        /// MdiParent is cast straight to Form1, so this form only works when shown as an MDI child
        /// of a Form1.
        /// </summary>
        private void loadButton_Click(object sender, EventArgs e)
        {
            ((Form1)MdiParent).LoadDirectory(pathTextBox.Text);
            // Refresh repaints each child at once rather than waiting for a later paint message.
            Array.ForEach(MdiParent.MdiChildren, child => child.Refresh());
        }
    }
}
