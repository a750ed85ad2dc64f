using System;
using System.Drawing;
using System.Windows.Forms;
using Product_360_Spin.Classes;

namespace Product_360_Spin.Forms
{
    /// <summary>
    /// Sets the watermark text and its place on the 3x3 grid, with a preview. The choice lives in
    /// the dialog only: nothing in the program stores or applies a watermark.
    /// </summary>
    public partial class WatermarkForm : Form
    {
        /// <summary>
        /// The grid buttons in WatermarkLocation order, so a button's index is its location.
        /// </summary>
        private readonly RadioButton[] locationButtons;

        public WatermarkForm()
        {
            InitializeComponent();

            locationButtons = new RadioButton[]
            {
                rbTopLeft, rbTopCentre, rbTopRight,
                rbMiddleLeft, rbMiddleCentre, rbMiddleRight,
                rbBottomLeft, rbBottomCentre, rbBottomRight
            };
        }

        private WatermarkLocation SelectedLocation
        {
            get
            {
                int index = Array.FindIndex(locationButtons, b => b.Checked);
                return index < 0 ? WatermarkLocation.BottomRight : (WatermarkLocation)index;
            }
        }

        private void Watermark_Changed(object sender, EventArgs e)
        {
            pnlPreview.Invalidate();
        }

        /// <summary>
        /// Draws the text on a blank image, in the grid cell's corner, edge or centre. For example
        /// MiddleRight gives right-aligned text centred vertically.
        /// </summary>
        private void pnlPreview_Paint(object sender, PaintEventArgs e)
        {
            int location = (int)SelectedLocation;
            StringAlignment[] alignments = { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };

            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(Color.FromArgb(160, Color.Black)))
            {
                format.Alignment = alignments[location % 3];
                format.LineAlignment = alignments[location / 3];

                Rectangle area = pnlPreview.ClientRectangle;
                area.Inflate(-8, -8);
                e.Graphics.DrawString(txtWatermarkText.Text, pnlPreview.Font, brush, area, format);
            }
        }
    }
}
