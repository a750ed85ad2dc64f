using System.Linq;
using System.Windows.Forms;

namespace Product_360_Spin.Helpers
{
    /// <summary>
    /// Position and size of the main form, read when this object is created. All four are 0 while
    /// no main form is open.
    /// </summary>
    public class GetMainFormCoOrdinates
    {
        public int X { get; }
        public int Y { get; }
        public int Width { get; }
        public int Height { get; }

        public GetMainFormCoOrdinates()
        {
            Form mainForm = Application.OpenForms.OfType<Form1>().FirstOrDefault();
            if (mainForm != null)
            {
                X = mainForm.Left;
                Y = mainForm.Top;
                Width = mainForm.Width;
                Height = mainForm.Height;
            }
        }
    }
}
