using System;
using System.Windows.Forms;

using Product_360_Spin.Classes;

namespace Product_360_Spin.Forms
{
    /// <summary>
    /// Start-up reminder that pictures need a product to go into. Shown while
    /// UserSettings.IsShowNewProjectWarning is set; ticking the box on OK turns it off.
    /// </summary>
    public partial class NewProjectWarning : Form
    {
        public NewProjectWarning()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (chkDontShowAgain.Checked)
            {
                UserSettings.IsShowNewProjectWarning = false;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
