using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Product_360_Spin.Helpers;

namespace Product_360_Spin.Forms
{
    /// <summary>
    /// Progress dialog that makes, for each image file, a 120x80 thumbnail, its list item and the
    /// luminance histogram of the full-size image. The work runs once the dialog is shown; it then
    /// closes with results OK, or Abort when a file fails, in which case nothing is returned.
    /// </summary>
    public partial class LoadThumbnails : Form
    {
        public string FilePath { get; set; }
        public List<string> ImageFiles { get; set; }

        private readonly List<Image> thumbnails = new List<Image>();
        private readonly List<ListViewItem> listViewItems = new List<ListViewItem>();
        private readonly List<int[]> histograms = new List<int[]>();

        /// <summary>
        /// In the same order as ImageFiles, so index i of each list is the same picture.
        /// </summary>
        public IEnumerable<Image> Thumbnails { get { return thumbnails; } }
        public IEnumerable ListViewItems { get { return listViewItems; } }
        public IEnumerable<int[]> Histograms { get { return histograms; } }

        /// <summary>
        /// Stays Cancel until the work completes.
        /// </summary>
        public DialogResult results = DialogResult.Cancel;

        public LoadThumbnails()
        {
            InitializeComponent();
        }

        private void LoadThumbnails_Shown(object sender, EventArgs e)
        {
            List<string> files = ImageFiles ?? new List<string>();
            progressBar.Maximum = Math.Max(1, files.Count);
            results = DialogResult.OK;

            foreach (string file in files)
            {
                lblMessage.Text = "Picture: " + file;
                Refresh();

                try
                {
                    AddThumbnail(file);
                }
                catch (Exception ex)
                {
                    Logger.Error("Load thumbnail failed: " + file, ex);
                    DropResults();
                    results = DialogResult.Abort;
                    break;
                }

                progressBar.PerformStep();
            }

            DialogResult = results;
        }

        private void AddThumbnail(string file)
        {
            // The file is released as soon as the thumbnail has been drawn.
            using (Image bm = Image.FromFile(Path.Combine(FilePath, file)))
            {
                int[] hist = new AForge.Imaging.ImageStatisticsHSL((Bitmap)bm).Luminance.Values;

                Bitmap thumb = new Bitmap(120, 80);
                using (Graphics g = Graphics.FromImage(thumb))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.DrawImage(bm, new Rectangle(0, 0, 120, 80));
                }

                ListViewItem item = new ListViewItem(file);
                item.ImageIndex = thumbnails.Count;

                thumbnails.Add(thumb);
                listViewItems.Add(item);
                histograms.Add(hist);
            }
        }

        private void DropResults()
        {
            foreach (Image thumb in thumbnails)
            {
                thumb.Dispose();
            }
            thumbnails.Clear();
            listViewItems.Clear();
            histograms.Clear();
        }
    }
}
