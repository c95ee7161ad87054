/*
 * Hosts an album viewer window and a directory loader window as MDI children, and offers Back and
 * Next buttons that page through the album. LoadDirectory fills the album with images from a
 * folder, 50 per page. ShowPhoto opens an image in its own 800x600 child window, centred in this
 * form. Each opened viewer is kept in a list, so resizing the form centres all of them again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AlbumViewerTest
{
    /// <summary>
    /// Provides a form for display album viewer.
    /// </summary>
    public class Form1 : Form
    {
        private ViewerForm viewerForm;
        private DirectoryLoaderForm dirForm;
        /// <summary>
        /// Holds every PhotoViewer that ShowPhoto has opened, so that Form1_SizeChanged can
        /// reposition them.
        /// </summary>
        private Collection<PhotoViewer> viewers;


        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Form1"/> class.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            MediaFramework.Content.ImageObject.LoadOnCreate = false;

            viewerForm = new ViewerForm();
            viewerForm.MdiParent = this;
            viewerForm.Show();

            dirForm = new DirectoryLoaderForm();
            dirForm.MdiParent = this;
            dirForm.Show();

            viewerForm.AlbumViewer.HostForm = this;

            viewers = new Collection<PhotoViewer>();
            this.SizeChanged += new EventHandler(Form1_SizeChanged);
        }

        void Form1_SizeChanged(object sender, EventArgs e)
        {
            foreach (PhotoViewer viewer in viewers)
            {
                // The centring matches ShowPhoto and is clamped at zero. For example, a width of
                // 1000 gives x = 100, while a width of 700 gives -50, which becomes 0.
                int x = (this.Width - 800) / 2;

                if (x < 0)
                {
                    x = 0;
                }

                int y = (this.Height - 600) / 2;

                if (y < 0)
                {
                    y = 0;
                }


                viewer.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton2,
            this.toolStripButton3});
            this.toolStripButton2.Text = "Back";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            this.toolStripButton3.Text = "Next";
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 553);
            this.Controls.Add(this.toolStrip1);
            this.IsMdiContainer = true;
            this.Name = "Form1";
            this.Text = "Album Viewer";
            this.ResumeLayout(false);

        }

        #endregion

        #region Private Components

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;

        #endregion
        
        public void ShowPhoto(MediaFramework.Content.ImageObject imageObject)
        {
            PhotoViewer viewer = new PhotoViewer();
            viewer.SetImage(imageObject);

            string name = imageObject.MediaSource.ToString();

            // The media source text is cut down to a file name. Everything from the first '?'
            // onward is dropped, and then only the part after the last backslash is kept, or after
            // the last '/' if there is no backslash.
            if (name.IndexOf('?') != -1)
            {
                name = name.Remove(name.IndexOf('?'));
            }

            if (name.IndexOf('\\') != -1)
            {
                name = name.Substring(name.LastIndexOf('\\') + 1);
            }
            else
            {
                // When there is no '/', LastIndexOf returns -1, so Substring(0) keeps the whole
                // string. For example, "C:\pics\a.jpg" becomes "a.jpg".
                name = name.Substring(name.LastIndexOf('/') + 1);
            }
                

            viewer.Text = name;
            
            viewer.TopLevel = false;
            viewer.Size = new Size(800, 600);
            int x = (this.Width - 800) / 2;
            
            if (x < 0)
            {
                x = 0;
            }

            int y = (this.Height - 600) / 2;

            if (y < 0)
            {
                y = 0;
            }

            viewer.Location = new Point(x, y);
            viewer.MdiParent = this;
            viewer.Show();
            viewers.Add(viewer);
        }
        
        public void LoadDirectory(string path)
        {
            DirectoryInfo directory = new DirectoryInfo(path);
            FileInfo[] files = directory.GetFiles();
            bool first = true;
            // The page count is the ceiling of files / 50. For example, 120 files give 2 + 1 = 3
            // pages holding 50, 50 and 20 images. An empty folder gives 0 pages and leaves the
            // album unchanged.
            int count = files.Length / 50;
            int n = files.Length;

            if (files.Length % 50 != 0)
            {
                count++;
            }

            int offset = 0;

            for (int i = 0; i < count; i++)
            {
                MediaFramework.UI.AlbumPage page = null;
                
                if (first)
                {
                    // The first batch goes into the album's existing first page, and later batches
                    // get new pages.
                    page = viewerForm.AlbumViewer.Pages[0];
                }
                else
                {
                    page = new MediaFramework.UI.AlbumPage();
                }

                // The check j < n limits the last page to the files that remain. With 120 files, n
                // is 120, then 70, then 20.
                for (int j = 0; j < 50 && j < n; j++)
                {
                    // A file that throws while loading or adding is skipped without notice, and it
                    // still takes up one of the page's 50 slots.
                    try
                    {
                        FileInfo fileInfo = files[offset + j];
                        page.Images.Add(fileInfo.Name, MediaFramework.Content.ContentLoader.Load<MediaFramework.Content.ImageObject>(fileInfo.FullName));
                    }
                    catch
                    { 
                    
                    }
                }

                n -= 50;
                offset += 50;

                // A new page is added to the album only after it has been filled, and the reused
                // first page is never added again.
                if (!first)
                {
                    viewerForm.AlbumViewer.Pages.Add(page);
                }

                first = false;
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            viewerForm.AlbumViewer.GoBack();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            viewerForm.AlbumViewer.GoNext();
        }
        
    }
}
