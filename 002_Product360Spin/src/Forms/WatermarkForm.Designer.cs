namespace Product_360_Spin.Forms
{
    partial class WatermarkForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtWatermarkText = new System.Windows.Forms.TextBox();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.rbTopLeft = new System.Windows.Forms.RadioButton();
            this.rbTopCentre = new System.Windows.Forms.RadioButton();
            this.rbTopRight = new System.Windows.Forms.RadioButton();
            this.rbMiddleLeft = new System.Windows.Forms.RadioButton();
            this.rbMiddleCentre = new System.Windows.Forms.RadioButton();
            this.rbMiddleRight = new System.Windows.Forms.RadioButton();
            this.rbBottomLeft = new System.Windows.Forms.RadioButton();
            this.rbBottomCentre = new System.Windows.Forms.RadioButton();
            this.rbBottomRight = new System.Windows.Forms.RadioButton();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Watermark Text:";
            // 
            // txtWatermarkText
            // 
            this.txtWatermarkText.Location = new System.Drawing.Point(101, 16);
            this.txtWatermarkText.Name = "txtWatermarkText";
            this.txtWatermarkText.Size = new System.Drawing.Size(299, 20);
            this.txtWatermarkText.TabIndex = 1;
            this.txtWatermarkText.TextChanged += new System.EventHandler(this.Watermark_Changed);
            // 
            // grpLocation
            // 
            this.grpLocation.Controls.Add(this.rbTopLeft);
            this.grpLocation.Controls.Add(this.rbTopCentre);
            this.grpLocation.Controls.Add(this.rbTopRight);
            this.grpLocation.Controls.Add(this.rbMiddleLeft);
            this.grpLocation.Controls.Add(this.rbMiddleCentre);
            this.grpLocation.Controls.Add(this.rbMiddleRight);
            this.grpLocation.Controls.Add(this.rbBottomLeft);
            this.grpLocation.Controls.Add(this.rbBottomCentre);
            this.grpLocation.Controls.Add(this.rbBottomRight);
            this.grpLocation.Location = new System.Drawing.Point(12, 48);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(130, 110);
            this.grpLocation.TabIndex = 2;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Location";
            // 
            // rbTopLeft
            // 
            this.rbTopLeft.AutoSize = true;
            this.rbTopLeft.Location = new System.Drawing.Point(20, 22);
            this.rbTopLeft.Name = "rbTopLeft";
            this.rbTopLeft.Size = new System.Drawing.Size(14, 13);
            this.rbTopLeft.TabIndex = 0;
            this.rbTopLeft.TabStop = true;
            this.rbTopLeft.UseVisualStyleBackColor = true;
            this.rbTopLeft.CheckedChanged += new System.EventHandler(this.Watermark_Changed);
            // 
            // rbTopCentre
            // 
            this.rbTopCentre.AutoSize = true;
            this.rbTopCentre.Location = new System.Drawing.Point(60, 22);
            this.rbTopCentre.Name = "rbTopCentre";
            this.rbTopCentre.Size = new System.Drawing.Size(14, 13);
            this.rbTopCentre.TabIndex = 1;
            this.rbTopCentre.TabStop = true;
            this.rbTopCentre.UseVisualStyleBackColor = true;
            this.rbTopCentre.CheckedChanged += new System.EventHandler(this.Watermark_Changed);
            // 
            // rbTopRight
            // 
            this.rbTopRight.AutoSize = true;
            this.rbTopRight.Location = new System.Drawing.Point(100, 22);
            this.rbTopRight.Name = "rbTopRight";
            this.rbTopRight.Size = new System.Drawing.Size(14, 13);
            this.rbTopRight.TabIndex = 2;
            this.rbTopRight.TabStop = true;
            this.rbTopRight.UseVisualStyleBackColor = true;
            this.rbTopRight.CheckedChanged += new System.EventHandler(this.Watermark_Changed);
            // 
            // rbMiddleLeft
            // 
            this.rbMiddleLeft.AutoSize = true;
            this.rbMiddleLeft.Location = new System.Drawing.Point(20, 50);
            this.rbMiddleLeft.Name = "rbMiddleLeft";
            this.rbMiddleLeft.Size = new System.Drawing.Size(14, 13);
            this.rbMiddleLeft.TabIndex = 3;
            this.rbMiddleLeft.TabStop = true;
            this.rbMiddleLeft.UseVisualStyleBackColor = true;
            this.rbMiddleLeft.CheckedChanged += new System.EventHandler(this.Watermark_Changed);
            // 
            // rbMiddleCentre
            // 
            this.rbMiddleCentre.AutoSize = true;
            this.rbMiddleCentre.Location = new System.Drawing.Point(60, 50);
            this.rbMiddleCentre.Name = "rbMiddleCentre";
            this.rbMiddleCentre.Size = new System.Drawing.Size(14, 13);
            this.rbMiddleCentre.TabIndex = 4;
            this.rbMiddleCentre.TabStop = true;
            this.rbMiddleCentre.UseVisualStyleBackColor = true;
            this.rbMiddleCentre.CheckedChanged += new System.EventHandler(this.Watermark_Changed);
            // 
            // rbMiddleRight
            // 
            this.rbMiddleRight.AutoSize = true;
            this.rbMiddleRight.Location = new System.Drawing.Point(100, 50);
            this.rbMiddleRight.Name = "rbMiddleRight";
            this.rbMiddleRight.Size = new System.Drawing.Size(14, 13);
            this.rbMiddleRight.TabIndex = 5;
            this.rbMiddleRight.TabStop = true;
            this.rbMiddleRight.UseVisualStyleBackColor = true;
            this.rbMiddleRight.CheckedChanged += new System.EventHandler(this.Watermark_Changed);
            // 
            // rbBottomLeft
            // 
            this.rbBottomLeft.AutoSize = true;
            this.rbBottomLeft.Location = new System.Drawing.Point(20, 78);
            this.rbBottomLeft.Name = "rbBottomLeft";
            this.rbBottomLeft.Size = new System.Drawing.Size(14, 13);
            this.rbBottomLeft.TabIndex = 6;
            this.rbBottomLeft.TabStop = true;
            this.rbBottomLeft.UseVisualStyleBackColor = true;
            this.rbBottomLeft.CheckedChanged += new System.EventHandler(this.Watermark_Changed);
            // 
            // rbBottomCentre
            // 
            this.rbBottomCentre.AutoSize = true;
            this.rbBottomCentre.Location = new System.Drawing.Point(60, 78);
            this.rbBottomCentre.Name = "rbBottomCentre";
            this.rbBottomCentre.Size = new System.Drawing.Size(14, 13);
            this.rbBottomCentre.TabIndex = 7;
            this.rbBottomCentre.TabStop = true;
            this.rbBottomCentre.UseVisualStyleBackColor = true;
            this.rbBottomCentre.CheckedChanged += new System.EventHandler(this.Watermark_Changed);
            // 
            // rbBottomRight
            // 
            this.rbBottomRight.AutoSize = true;
            this.rbBottomRight.Checked = true;
            this.rbBottomRight.Location = new System.Drawing.Point(100, 78);
            this.rbBottomRight.Name = "rbBottomRight";
            this.rbBottomRight.Size = new System.Drawing.Size(14, 13);
            this.rbBottomRight.TabIndex = 8;
            this.rbBottomRight.TabStop = true;
            this.rbBottomRight.UseVisualStyleBackColor = true;
            this.rbBottomRight.CheckedChanged += new System.EventHandler(this.Watermark_Changed);
            // 
            // pnlPreview
            // 
            this.pnlPreview.BackColor = System.Drawing.Color.White;
            this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPreview.Location = new System.Drawing.Point(160, 54);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(240, 160);
            this.pnlPreview.TabIndex = 3;
            this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(244, 226);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // WatermarkForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(412, 261);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtWatermarkText);
            this.Controls.Add(this.grpLocation);
            this.Controls.Add(this.pnlPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WatermarkForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Watermark Editor";
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtWatermarkText;
        private System.Windows.Forms.GroupBox grpLocation;
        private System.Windows.Forms.RadioButton rbTopLeft;
        private System.Windows.Forms.RadioButton rbTopCentre;
        private System.Windows.Forms.RadioButton rbTopRight;
        private System.Windows.Forms.RadioButton rbMiddleLeft;
        private System.Windows.Forms.RadioButton rbMiddleCentre;
        private System.Windows.Forms.RadioButton rbMiddleRight;
        private System.Windows.Forms.RadioButton rbBottomLeft;
        private System.Windows.Forms.RadioButton rbBottomCentre;
        private System.Windows.Forms.RadioButton rbBottomRight;
        private System.Windows.Forms.Panel pnlPreview;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
