using System.Drawing;
using System.Windows.Forms;

namespace Product_360_Spin.Forms
{
    /// <summary>
    /// A small window with a progress bar and a message line for long jobs. Call Count first, then
    /// Increment once per step.
    /// </summary>
    public partial class StandardProgressBar : Form
    {
        public StandardProgressBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Steps done so far.
        /// </summary>
        public int CurrentValue
        {
            get { return progressBar1.Value; }
        }

        /// <summary>
        /// Sets the number of steps and starts again from 0.
        /// </summary>
        public void Count(int total)
        {
            progressBar1.Maximum = total;
            progressBar1.Value = 0;
        }

        public void Message(string text)
        {
            lblMessage.Text = text;
        }

        /// <summary>
        /// One step further; the bar stops at the total given to Count.
        /// </summary>
        public void Increment()
        {
            progressBar1.Increment(1);
        }

        /// <summary>
        /// Moves this window to the middle of the main form.
        /// </summary>
        public void CentreInParrent()
        {
            var parent = new Helpers.GetMainFormCoOrdinates();
            int newX = parent.X + (parent.Width - Size.Width) / 2;
            int newY = parent.Y + (parent.Height - Size.Height) / 2;
            Location = new Point(newX, newY);
        }
    }
}
