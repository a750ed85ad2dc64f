namespace Product_360_Spin.Forms
{
    partial class Options
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboJQueryVersion = new System.Windows.Forms.ComboBox();
            this.chkDownloadJQuery = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkCreateAnimatedGIF = new System.Windows.Forms.CheckBox();
            this.chkUseProductName = new System.Windows.Forms.CheckBox();
            this.chkAutoLaunchBrowser = new System.Windows.Forms.CheckBox();
            this.chkScriptsUseTreeOutput = new System.Windows.Forms.CheckBox();
            this.chkAutoGenerateScripts = new System.Windows.Forms.CheckBox();
            this.chkUseNaturalSort = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkAnimatedGifScripts = new System.Windows.Forms.CheckBox();
            this.chkMagicToolBoxScripts = new System.Windows.Forms.CheckBox();
            this.chkJ360Scripts = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkShowNewProjectWarning = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkAutoSharpenImages = new System.Windows.Forms.CheckBox();
            this.chkAutoCropImages = new System.Windows.Forms.CheckBox();
            this.chkAutoResizeImages = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkRotateTableClockwise = new System.Windows.Forms.CheckBox();
            this.chkReturnToStartPoint = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chkUseCableRelease = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cboJQueryVersion);
            this.groupBox1.Controls.Add(this.chkDownloadJQuery);
            this.groupBox1.Location = new System.Drawing.Point(255, 275);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(247, 76);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "jQuery";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "jQuery Version: ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboJQueryVersion
            // 
            this.cboJQueryVersion.FormattingEnabled = true;
            this.cboJQueryVersion.Location = new System.Drawing.Point(112, 22);
            this.cboJQueryVersion.Name = "cboJQueryVersion";
            this.cboJQueryVersion.Size = new System.Drawing.Size(129, 21);
            this.cboJQueryVersion.TabIndex = 1;
            // 
            // chkDownloadJQuery
            // 
            this.chkDownloadJQuery.AutoSize = true;
            this.chkDownloadJQuery.Location = new System.Drawing.Point(29, 47);
            this.chkDownloadJQuery.Name = "chkDownloadJQuery";
            this.chkDownloadJQuery.Size = new System.Drawing.Size(107, 17);
            this.chkDownloadJQuery.TabIndex = 0;
            this.chkDownloadJQuery.Text = "Download jQuery";
            this.chkDownloadJQuery.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(423, 384);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(339, 384);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkCreateAnimatedGIF);
            this.groupBox2.Controls.Add(this.chkUseProductName);
            this.groupBox2.Location = new System.Drawing.Point(255, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(247, 76);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Output Options";
            // 
            // chkCreateAnimatedGIF
            // 
            this.chkCreateAnimatedGIF.AutoSize = true;
            this.chkCreateAnimatedGIF.Location = new System.Drawing.Point(29, 47);
            this.chkCreateAnimatedGIF.Name = "chkCreateAnimatedGIF";
            this.chkCreateAnimatedGIF.Size = new System.Drawing.Size(137, 17);
            this.chkCreateAnimatedGIF.TabIndex = 2;
            this.chkCreateAnimatedGIF.Text = "Generate Animated GIF";
            this.chkCreateAnimatedGIF.UseVisualStyleBackColor = true;
            // 
            // chkUseProductName
            // 
            this.chkUseProductName.AutoSize = true;
            this.chkUseProductName.Location = new System.Drawing.Point(29, 24);
            this.chkUseProductName.Name = "chkUseProductName";
            this.chkUseProductName.Size = new System.Drawing.Size(190, 17);
            this.chkUseProductName.TabIndex = 1;
            this.chkUseProductName.Text = "Use Product Name for Output Files";
            this.chkUseProductName.UseVisualStyleBackColor = true;
            // 
            // chkAutoLaunchBrowser
            // 
            this.chkAutoLaunchBrowser.AutoSize = true;
            this.chkAutoLaunchBrowser.Location = new System.Drawing.Point(28, 67);
            this.chkAutoLaunchBrowser.Name = "chkAutoLaunchBrowser";
            this.chkAutoLaunchBrowser.Size = new System.Drawing.Size(128, 17);
            this.chkAutoLaunchBrowser.TabIndex = 3;
            this.chkAutoLaunchBrowser.Text = "Auto Launch Browser";
            this.chkAutoLaunchBrowser.UseVisualStyleBackColor = true;
            // 
            // chkScriptsUseTreeOutput
            // 
            this.chkScriptsUseTreeOutput.AutoSize = true;
            this.chkScriptsUseTreeOutput.Location = new System.Drawing.Point(29, 45);
            this.chkScriptsUseTreeOutput.Name = "chkScriptsUseTreeOutput";
            this.chkScriptsUseTreeOutput.Size = new System.Drawing.Size(198, 17);
            this.chkScriptsUseTreeOutput.TabIndex = 4;
            this.chkScriptsUseTreeOutput.Text = "Scripts to Use Tree Output Structure";
            this.chkScriptsUseTreeOutput.UseVisualStyleBackColor = true;
            // 
            // chkAutoGenerateScripts
            // 
            this.chkAutoGenerateScripts.AutoSize = true;
            this.chkAutoGenerateScripts.Location = new System.Drawing.Point(29, 23);
            this.chkAutoGenerateScripts.Name = "chkAutoGenerateScripts";
            this.chkAutoGenerateScripts.Size = new System.Drawing.Size(130, 17);
            this.chkAutoGenerateScripts.TabIndex = 0;
            this.chkAutoGenerateScripts.Text = "Auto Generate Scripts";
            this.chkAutoGenerateScripts.UseVisualStyleBackColor = true;
            this.chkAutoGenerateScripts.CheckedChanged += new System.EventHandler(this.chkAutoGenerateScripts_CheckedChanged);
            // 
            // chkUseNaturalSort
            // 
            this.chkUseNaturalSort.AutoSize = true;
            this.chkUseNaturalSort.Checked = true;
            this.chkUseNaturalSort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseNaturalSort.Location = new System.Drawing.Point(29, 47);
            this.chkUseNaturalSort.Name = "chkUseNaturalSort";
            this.chkUseNaturalSort.Size = new System.Drawing.Size(104, 17);
            this.chkUseNaturalSort.TabIndex = 1;
            this.chkUseNaturalSort.Text = "Use Natural Sort";
            this.chkUseNaturalSort.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkAutoLaunchBrowser);
            this.groupBox3.Controls.Add(this.chkAnimatedGifScripts);
            this.groupBox3.Controls.Add(this.chkScriptsUseTreeOutput);
            this.groupBox3.Controls.Add(this.chkMagicToolBoxScripts);
            this.groupBox3.Controls.Add(this.chkJ360Scripts);
            this.groupBox3.Controls.Add(this.chkAutoGenerateScripts);
            this.groupBox3.Location = new System.Drawing.Point(255, 106);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(247, 163);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Scripting Options";
            // 
            // chkAnimatedGifScripts
            // 
            this.chkAnimatedGifScripts.AutoSize = true;
            this.chkAnimatedGifScripts.Enabled = false;
            this.chkAnimatedGifScripts.Location = new System.Drawing.Point(28, 133);
            this.chkAnimatedGifScripts.Name = "chkAnimatedGifScripts";
            this.chkAnimatedGifScripts.Size = new System.Drawing.Size(125, 17);
            this.chkAnimatedGifScripts.TabIndex = 2;
            this.chkAnimatedGifScripts.Text = "Animated GIF Scripts";
            this.chkAnimatedGifScripts.UseVisualStyleBackColor = true;
            // 
            // chkMagicToolBoxScripts
            // 
            this.chkMagicToolBoxScripts.AutoSize = true;
            this.chkMagicToolBoxScripts.Enabled = false;
            this.chkMagicToolBoxScripts.Location = new System.Drawing.Point(28, 111);
            this.chkMagicToolBoxScripts.Name = "chkMagicToolBoxScripts";
            this.chkMagicToolBoxScripts.Size = new System.Drawing.Size(135, 17);
            this.chkMagicToolBoxScripts.TabIndex = 1;
            this.chkMagicToolBoxScripts.Text = "Magic Tool Box Scripts";
            this.chkMagicToolBoxScripts.UseVisualStyleBackColor = true;
            // 
            // chkJ360Scripts
            // 
            this.chkJ360Scripts.AutoSize = true;
            this.chkJ360Scripts.Location = new System.Drawing.Point(29, 89);
            this.chkJ360Scripts.Name = "chkJ360Scripts";
            this.chkJ360Scripts.Size = new System.Drawing.Size(81, 17);
            this.chkJ360Scripts.TabIndex = 0;
            this.chkJ360Scripts.Text = "j360 Scripts";
            this.chkJ360Scripts.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkUseNaturalSort);
            this.groupBox4.Controls.Add(this.chkShowNewProjectWarning);
            this.groupBox4.Location = new System.Drawing.Point(30, 24);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 76);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Application Settings";
            // 
            // chkShowNewProjectWarning
            // 
            this.chkShowNewProjectWarning.AutoSize = true;
            this.chkShowNewProjectWarning.Location = new System.Drawing.Point(29, 24);
            this.chkShowNewProjectWarning.Name = "chkShowNewProjectWarning";
            this.chkShowNewProjectWarning.Size = new System.Drawing.Size(157, 17);
            this.chkShowNewProjectWarning.TabIndex = 0;
            this.chkShowNewProjectWarning.Text = "Show New Project Warning";
            this.chkShowNewProjectWarning.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkAutoSharpenImages);
            this.groupBox5.Controls.Add(this.chkAutoCropImages);
            this.groupBox5.Controls.Add(this.chkAutoResizeImages);
            this.groupBox5.Location = new System.Drawing.Point(30, 106);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(200, 83);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Auto Edit Settings";
            // 
            // chkAutoSharpenImages
            // 
            this.chkAutoSharpenImages.AutoSize = true;
            this.chkAutoSharpenImages.Location = new System.Drawing.Point(29, 59);
            this.chkAutoSharpenImages.Name = "chkAutoSharpenImages";
            this.chkAutoSharpenImages.Size = new System.Drawing.Size(128, 17);
            this.chkAutoSharpenImages.TabIndex = 2;
            this.chkAutoSharpenImages.Text = "Auto Sharpen Images";
            this.chkAutoSharpenImages.UseVisualStyleBackColor = true;
            // 
            // chkAutoCropImages
            // 
            this.chkAutoCropImages.AutoSize = true;
            this.chkAutoCropImages.Location = new System.Drawing.Point(29, 39);
            this.chkAutoCropImages.Name = "chkAutoCropImages";
            this.chkAutoCropImages.Size = new System.Drawing.Size(110, 17);
            this.chkAutoCropImages.TabIndex = 1;
            this.chkAutoCropImages.Text = "Auto Crop Images";
            this.chkAutoCropImages.UseVisualStyleBackColor = true;
            // 
            // chkAutoResizeImages
            // 
            this.chkAutoResizeImages.AutoSize = true;
            this.chkAutoResizeImages.Location = new System.Drawing.Point(29, 17);
            this.chkAutoResizeImages.Name = "chkAutoResizeImages";
            this.chkAutoResizeImages.Size = new System.Drawing.Size(120, 17);
            this.chkAutoResizeImages.TabIndex = 0;
            this.chkAutoResizeImages.Text = "Auto Resize Images";
            this.chkAutoResizeImages.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkRotateTableClockwise);
            this.groupBox6.Controls.Add(this.chkReturnToStartPoint);
            this.groupBox6.Location = new System.Drawing.Point(30, 195);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(200, 73);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Turntable";
            // 
            // chkRotateTableClockwise
            // 
            this.chkRotateTableClockwise.AutoSize = true;
            this.chkRotateTableClockwise.Location = new System.Drawing.Point(29, 44);
            this.chkRotateTableClockwise.Name = "chkRotateTableClockwise";
            this.chkRotateTableClockwise.Size = new System.Drawing.Size(139, 17);
            this.chkRotateTableClockwise.TabIndex = 1;
            this.chkRotateTableClockwise.Text = "Rotate Table Clockwise";
            this.chkRotateTableClockwise.UseVisualStyleBackColor = true;
            // 
            // chkReturnToStartPoint
            // 
            this.chkReturnToStartPoint.AutoSize = true;
            this.chkReturnToStartPoint.Location = new System.Drawing.Point(29, 23);
            this.chkReturnToStartPoint.Name = "chkReturnToStartPoint";
            this.chkReturnToStartPoint.Size = new System.Drawing.Size(122, 17);
            this.chkReturnToStartPoint.TabIndex = 0;
            this.chkReturnToStartPoint.Text = "Return to Start Point";
            this.chkReturnToStartPoint.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.chkUseCableRelease);
            this.groupBox7.Location = new System.Drawing.Point(30, 274);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(200, 67);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Camera";
            // 
            // chkUseCableRelease
            // 
            this.chkUseCableRelease.AutoSize = true;
            this.chkUseCableRelease.Location = new System.Drawing.Point(29, 24);
            this.chkUseCableRelease.Name = "chkUseCableRelease";
            this.chkUseCableRelease.Size = new System.Drawing.Size(156, 17);
            this.chkUseCableRelease.TabIndex = 0;
            this.chkUseCableRelease.Text = "Use Camera Cable Release";
            this.chkUseCableRelease.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(-7, 369);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(549, 2);
            this.label2.TabIndex = 8;
            // 
            // Options
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(535, 424);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboJQueryVersion;
        private System.Windows.Forms.CheckBox chkDownloadJQuery;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkUseNaturalSort;
        private System.Windows.Forms.CheckBox chkAutoGenerateScripts;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkAnimatedGifScripts;
        private System.Windows.Forms.CheckBox chkMagicToolBoxScripts;
        private System.Windows.Forms.CheckBox chkJ360Scripts;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkShowNewProjectWarning;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chkAutoCropImages;
        private System.Windows.Forms.CheckBox chkAutoResizeImages;
        private System.Windows.Forms.CheckBox chkAutoLaunchBrowser;
        private System.Windows.Forms.CheckBox chkAutoSharpenImages;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox chkReturnToStartPoint;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox chkUseCableRelease;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkUseProductName;
        private System.Windows.Forms.CheckBox chkScriptsUseTreeOutput;
        private System.Windows.Forms.CheckBox chkRotateTableClockwise;
        private System.Windows.Forms.CheckBox chkCreateAnimatedGIF;
    }
}
