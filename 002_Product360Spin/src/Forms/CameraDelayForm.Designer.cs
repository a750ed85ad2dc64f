namespace Product_360_Spin.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    public class CameraDelayForm : Form
    {
        int ParentX;
        int ParentY;
        int ParentWidth;
        int ParentHeight;

        public CameraDelayForm()
        {
            this.InitializeComponent();

            this.label1.ForeColor = Color.Black;
            this.label1.BackColor = Control.DefaultBackColor;

            // Find the main form Parent X, Y, Width and Height
            Product_360_Spin.Helpers.GetMainFormCoOrdinates form = new Helpers.GetMainFormCoOrdinates();
            ParentX = form.X;
            ParentY = form.Y;
            ParentWidth = form.Width;
            ParentHeight = form.Height;
        }

        public void CentreInParrent()
        {
            int newX = ParentX + (ParentWidth - Size.Width) / 2;
            int newY = ParentY + (ParentHeight - Size.Height) / 2;
            Location = new Point(newX, newY);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed;
        /// otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.SuspendLayout();
            this.label1.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(52, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(232, 37);
            this.label1.TabIndex = 0;
            this.label1.Text = "Delay for Camera";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(334, 95);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "CameraDelayForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CameraDelay";
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Label label1;
    }
}
