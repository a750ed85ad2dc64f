using System;
using System.Windows.Forms;
using LighthouseHelpers;
using LicenceService;
using Product_360_Spin.Helpers;

namespace Product_360_Spin.Forms
{
    /// <summary>
    /// Takes the user's name and e-mail, shows the machine ID, and sends the licence key request.
    /// The dialog closes with OK only when the licence service accepts the request; a refusal or
    /// an error closes it with Abort, and Cancel closes it with Cancel.
    /// </summary>
    public partial class RequestLicenceKey : Form
    {
        public RequestLicenceKey()
        {
            InitializeComponent();

            this.txtMachineID.Text = new Registration().MachineID;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            bool accepted = false;

            try
            {
                accepted = LicenceRequestClient.Send(txtName.Text, txtEmail.Text, txtMachineID.Text,
                    AssemblyInformation.AssemblyProductName);
            }
            catch (Exception ex)
            {
                Logger.Error("Licence key request failed", ex);
            }

            if (accepted)
            {
                Logger.Info("Licence key request accepted");
                DialogResult = DialogResult.OK;
            }
            else
            {
                Logger.Error("Licence key request refused");
                DialogResult = DialogResult.Abort;
            }
        }
    }
}
