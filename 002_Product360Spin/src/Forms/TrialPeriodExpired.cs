using System.Windows.Forms;

namespace Product_360_Spin.Forms
{
    /// <summary>
    /// Tells the user the trial period is over. Its only button, like closing the window, returns
    /// Cancel, on which the caller ends the program.
    /// </summary>
    public partial class TrialPeriodExpired : Form
    {
        public TrialPeriodExpired()
        {
            InitializeComponent();
        }
    }
}
