// Stand-in for AForge.NET's AForge.Controls.ColorSlider: a black-to-white bar with two arrow
// handles that pick a Min and a Max value in 0..255.

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AForge.Controls
{
    /// <summary>
    /// Dragging a handle with the left button moves it and raises ValuesChanged on every change.
    /// Setting Min or Max in code only redraws. MouseDown is raised before the handle moves, so
    /// a MouseDown handler runs before the first ValuesChanged of a drag.
    /// </summary>
    public class ColorSlider : Control
    {
        private const int EdgeMargin = 6;
        private int min = 0;
        private int max = 255;
        // 0 = no drag, 1 = dragging Min, 2 = dragging Max.
        private int dragHandle;

        public event EventHandler ValuesChanged;

        public ColorSlider()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Clamped to 0..255; a Min above Max raises Max to it.
        /// </summary>
        public int Min
        {
            get { return min; }
            set
            {
                min = Clamp(value);
                if (max < min)
                    max = min;
                Invalidate();
            }
        }

        /// <summary>
        /// Clamped to 0..255; a Max below Min lowers Min to it.
        /// </summary>
        public int Max
        {
            get { return max; }
            set
            {
                max = Clamp(value);
                if (min > max)
                    min = max;
                Invalidate();
            }
        }

        private int BarHeight
        {
            get { return Height / 2; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (Width <= 2 * EdgeMargin || Height < 4)
                return;

            Rectangle bar = new Rectangle(EdgeMargin, 1, Width - 2 * EdgeMargin, BarHeight);
            Color start = Enabled ? Color.Black : Color.DimGray;
            Color end = Enabled ? Color.White : Color.Silver;
            using (var brush = new LinearGradientBrush(new Rectangle(bar.X - 1, bar.Y, bar.Width + 2, bar.Height), start, end, LinearGradientMode.Horizontal))
            {
                g.FillRectangle(brush, bar);
            }
            g.DrawRectangle(SystemPens.ControlDark, bar.X - 1, bar.Y - 1, bar.Width + 1, bar.Height + 1);

            DrawArrow(g, ValueToX(min), Brushes.Black);
            DrawArrow(g, ValueToX(max), Brushes.White);
        }

        private void DrawArrow(Graphics g, int x, Brush fill)
        {
            int top = BarHeight + 2;
            int bottom = Height - 2;
            Point[] arrow = { new Point(x, top), new Point(x + EdgeMargin - 1, bottom), new Point(x - EdgeMargin + 1, bottom) };
            g.FillPolygon(Enabled ? fill : Brushes.Silver, arrow);
            g.DrawPolygon(Pens.Black, arrow);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;

            // The nearer handle is taken; when both sit at the same place, a press left of them
            // takes Min and one right of them takes Max.
            int minDistance = System.Math.Abs(e.X - ValueToX(min));
            int maxDistance = System.Math.Abs(e.X - ValueToX(max));
            if (minDistance < maxDistance || (minDistance == maxDistance && e.X < ValueToX(min)))
                dragHandle = 1;
            else
                dragHandle = 2;
            Capture = true;
            MoveHandle(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragHandle != 0)
                MoveHandle(e.X);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragHandle = 0;
            Capture = false;
            base.OnMouseUp(e);
        }

        private void MoveHandle(int x)
        {
            int value = XToValue(x);
            if (dragHandle == 1)
            {
                value = System.Math.Min(value, max);
                if (value == min)
                    return;
                min = value;
            }
            else
            {
                value = System.Math.Max(value, min);
                if (value == max)
                    return;
                max = value;
            }
            Invalidate();
            ValuesChanged?.Invoke(this, EventArgs.Empty);
        }

        private int ValueToX(int value)
        {
            return EdgeMargin + value * (Width - 2 * EdgeMargin - 1) / 255;
        }

        private int XToValue(int x)
        {
            int span = System.Math.Max(1, Width - 2 * EdgeMargin - 1);
            return Clamp((int)System.Math.Round((x - EdgeMargin) * 255.0 / span));
        }

        private static int Clamp(int value)
        {
            return value < 0 ? 0 : (value > 255 ? 255 : value);
        }
    }
}
