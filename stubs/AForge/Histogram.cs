// Stand-in for AForge.NET's AForge.Controls.Histogram: draws an array of counts as bars.

using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AForge.Controls
{
    /// <summary>
    /// One vertical bar per value, scaled so the largest value fills the height. Null or all-zero
    /// values draw only the frame.
    /// </summary>
    public class Histogram : Control
    {
        private int[] values;

        public Histogram()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public int[] Values
        {
            get { return values; }
            set
            {
                // This stub stores negative counts without complaint, unlike AForge.NET, whose
                // Values setter throws ArgumentException for them.
                values = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Color.White);
            g.DrawRectangle(Pens.DimGray, 0, 0, Width - 1, Height - 1);

            if (values == null || values.Length == 0)
                return;
            int largest = values.Max();
            if (largest <= 0)
                return;

            int innerWidth = Width - 2;
            int innerHeight = Height - 2;
            Pen pen = Enabled ? Pens.Black : Pens.Gray;
            for (int i = 0; i < values.Length; i++)
            {
                int x = 1 + i * innerWidth / values.Length;
                int x2 = 1 + (i + 1) * innerWidth / values.Length;
                int barHeight = (int)((double)values[i] * innerHeight / largest);
                if (barHeight <= 0)
                    continue;
                for (int column = x; column < System.Math.Max(x + 1, x2); column++)
                {
                    g.DrawLine(pen, column, Height - 1, column, Height - 1 - barHeight);
                }
            }
        }
    }
}
