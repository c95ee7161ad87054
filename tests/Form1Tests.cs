/*
 * xUnit tests that drive Form1 through its own UI: each writes generated PNGs and a text file into
 * a fresh temp folder, types that folder into the loader and clicks Load, then checks the album
 * pages, the paging buttons and the photo window a thumbnail click opens. Album clicks reach the
 * protected OnMouseClick through reflection, so no real mouse input is needed.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MediaFramework.UI;
using Xunit;

namespace AlbumViewerTest.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own random folder.
        /// </summary>
        private string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        private Form1 StartAndLoad(int photos)
        {
            // A non-image file in the folder lets the counts show that loading skips it.
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "text");

            for (int i = 0; i < photos; i++)
            {
                // Files are named p0.png, p1.png and so on, so tests can predict titles.
                new Bitmap(4, 3).Save(Path.Combine(folder, "p" + i + ".png"));
            }

            Form1 form = new Form1();
            form.Show();
            DirectoryLoaderForm loader = form.MdiChildren.OfType<DirectoryLoaderForm>().Single();
            loader.Controls.OfType<TextBox>().Single().Text = folder;
            loader.Controls.OfType<Button>().Single().PerformClick();
            return form;
        }

        private static AlbumViewer Album(Form1 form)
        {
            return form.MdiChildren.OfType<ViewerForm>().Single().AlbumViewer;
        }

        private static PhotoViewer ClickFirstThumbnail(Form1 form)
        {
            // A click at (1, 1) falls in the top-left cell, index 0, opening the current page's
            // first image.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Album(form), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
            // Last takes the newest PhotoViewer in case earlier clicks left others open.
            return form.MdiChildren.OfType<PhotoViewer>().Last();
        }

        [Fact]
        public void StartShowsViewerAndLoaderInside()
        {
            Assert.Equal(new[] { typeof(ViewerForm), typeof(DirectoryLoaderForm) }, new Form1().MdiChildren.Select(child => child.GetType()));
        }

        [Fact]
        public void LoadFillsPagesOfFiftyAndSkipsNonImages()
        {
            AlbumViewer album = Album(StartAndLoad(60));
            // Sixty photos split into pages of fifty should give two pages.
            Assert.Equal(2, album.Pages.Count);
            Assert.Equal(60, album.Pages.Sum(page => page.Images.Count));
            Assert.InRange(album.Pages[1].Images.Count, 10, 11);
        }

        [Fact]
        public void NextAndBackTurnPagesWithinBounds()
        {
            Form1 form = StartAndLoad(60);
            AlbumViewer album = Album(form);
            ToolStripItemCollection buttons = form.Controls.OfType<ToolStrip>().Single().Items;
            string first = album.Pages[0].Images.Keys.First();
            // The first tool strip item acts as Back and the second as Next; Back on the first
            // page must leave it there.
            buttons[0].PerformClick();
            Assert.Equal(first, ClickFirstThumbnail(form).Text);
            // Two clicks of Next must stop on the last of the two pages.
            buttons[1].PerformClick();
            buttons[1].PerformClick();
            Assert.Equal(album.Pages[1].Images.Keys.First(), ClickFirstThumbnail(form).Text);
            buttons[0].PerformClick();
            Assert.Equal(first, ClickFirstThumbnail(form).Text);
        }

        [Fact]
        public void ThumbnailOpensCentredPhotoTitledWithFileName()
        {
            Form1 form = StartAndLoad(1);
            form.Size = new Size(600, 500);
            PhotoViewer viewer = ClickFirstThumbnail(form);
            Assert.Equal("p0.png", viewer.Text);
            // With the parent at 600x500, the viewer is expected at the origin with an 800x600
            // size.
            Assert.Equal(new Rectangle(0, 0, 800, 600), viewer.Bounds);
            Assert.NotNull(viewer.Controls.OfType<PictureBox>().Single().Image);
            form.Size = new Size(1200, 1000);
            // After the parent grows to 1200x1000, centring gives (1200 - 800) / 2 = 200 and (1000
            // - 600) / 2 = 200.
            Assert.Equal(new Point(200, 200), viewer.Location);
        }
    }
}
