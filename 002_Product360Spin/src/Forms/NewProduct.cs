using System;
using System.Windows.Forms;
using Product_360_Spin.Classes;

namespace Product_360_Spin.Forms
{
    /// <summary>
    /// Asks for the new product's name and the folder it is created in. The folder starts at
    /// UserSettings.ProductPath; the product folder itself is ProjectPath\ProjectName.
    /// </summary>
    public partial class NewProduct : Form
    {
        public string ProjectName { get; private set; }
        public string ProjectPath { get; private set; }

        public NewProduct()
        {
            InitializeComponent();

            this.txtProductPath.Text = UserSettings.ProductPath;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = txtProductPath.Text;

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtProductPath.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// A blank name or folder is refused with a message and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtProductName.Text))
            {
                lblMessage.Text = "Please enter a product name";
                return;
            }

            if (string.IsNullOrWhiteSpace(txtProductPath.Text))
            {
                lblMessage.Text = "Please choose the folder for the product";
                return;
            }

            ProjectName = txtProductName.Text.Trim();
            ProjectPath = txtProductPath.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
