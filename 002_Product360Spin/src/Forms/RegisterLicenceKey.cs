using System.Windows.Forms;

namespace Product_360_Spin.Forms
{
    /// <summary>
    /// Takes a licence key and the e-mail address it was issued to. The caller reads both boxes
    /// after OK; the key itself is checked by the caller, not here.
    /// </summary>
    public partial class RegisterLicenceKey : Form
    {
        public RegisterLicenceKey()
        {
            InitializeComponent();
        }
    }
}
