using System;
using System.Windows.Forms;
using LighthouseHelpers.Helpers;
using Product_360_Spin.Classes;
using Product_360_Spin.Helpers;
using Product_360_Spin_Turntable;

namespace Product_360_Spin.Forms
{
    /// <summary>
    /// Turns the turntable continuously at a chosen speed (RPM, up to the table's maximum) and
    /// direction until Stop is pressed or the dialog closes. Speed and direction are kept in
    /// UserSettings. Without an online turntable, Start and Stop stay disabled.
    /// </summary>
    public partial class ContinuousRotation : Form
    {
        private readonly Turntable turntable;
        private bool isRotating = false;

        public ContinuousRotation(Turntable turntable)
        {
            InitializeComponent();

            this.turntable = turntable;

            rbClockwise.Checked = UserSettings.ContinuousMotionDirection;
            rbCounterClockwise.Checked = !UserSettings.ContinuousMotionDirection;

            if (turntable?.IsTurntableOnline == true)
            {
                numSpeed.Maximum = turntable.GetMaxRPM();
                numSpeed.Value = Math.Max(numSpeed.Minimum, Math.Min(numSpeed.Maximum, UserSettings.ContinuousMotionSpeed));
                lblMessage.Text = "";
            }
            else
            {
                btnStart.Enabled = false;
                lblMessage.Text = "No turntable attached";
            }
            btnStop.Enabled = false;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            UserSettings.ContinuousMotionSpeed = numSpeed.Value;
            UserSettings.ContinuousMotionDirection = rbClockwise.Checked;

            try
            {
                turntable.SetTargetSpeed(turntable.CalculateTargetSpeed((double)numSpeed.Value));
                turntable.ContinuousRotateTable(rbClockwise.Checked ? Turntable.Rotation.cw : Turntable.Rotation.ccw);
                Logger.Info($"Continuous rotation started at {numSpeed.Value} RPM");
                SetRotating(true);
            }
            catch (Exception ex)
            {
                Logger.Error("Continuous rotation start failed", ex);
                MessageBoxEx.Show(this, "The turntable could not be started", "Turntable Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopRotation();
        }

        /// <summary>
        /// A table still turning is stopped when the dialog closes.
        /// </summary>
        private void ContinuousRotation_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isRotating)
            {
                StopRotation();
            }
        }

        private void StopRotation()
        {
            try
            {
                turntable.StopTableRotation();
                Logger.Info("Continuous rotation stopped");
                SetRotating(false);
            }
            catch (Exception ex)
            {
                Logger.Error("Continuous rotation stop failed", ex);
                MessageBoxEx.Show(this, "The turntable could not be stopped", "Turntable Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Speed and direction can only be changed while the table is still.
        /// </summary>
        private void SetRotating(bool rotating)
        {
            isRotating = rotating;
            btnStart.Enabled = !rotating;
            btnStop.Enabled = rotating;
            numSpeed.Enabled = !rotating;
            rbClockwise.Enabled = !rotating;
            rbCounterClockwise.Enabled = !rotating;
        }
    }
}
