/*
 * Provides the shared progress dialog and settings for the post-processing forms. Callers fill the
 * public fields with paths, file names and step options. Showing the form fires Shown, which calls
 * RunProcess to set up the progress bar and start the worker that a subclass created and wired in
 * its constructor. Progress arrives either through worker_ProgressChanged or through
 * IncrementProgress, each advancing the bar one step. On completion the outcome goes into results,
 * the form closes, and the FormClosed handler copies results into DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Product_360_Spin.Helpers;

namespace Product_360_Spin.Forms
{
    public class PostProcessBase : Form
    {
        public string UseProductName;
        public string FileExtension;
        public string SourcePath;
        public string DestinationPath;
        public List<string> ImageFiles;
        public bool IsUseProductName;
        public bool IsAutoCropImages;
        public bool IsAutoResizeImages;
        public bool IsApplyLevels;
        public bool IsAutoSharpenImage;
        public bool IsUseModified;
        public Rectangle CropBox;
        public SizeF CropMultiplier;
        public Point CropStartPoint;
        public Point CropLastPoint;
        public Rectangle RelativeImageArea { get; set; }
        public Size ReletiveImageSize;
        public Size FinalImageSize;
        public Size ImageSize;
        public int LevelsMin;
        public int LevelsMax;

        /// <summary>
        /// Left null here; each subclass must create and wire it before RunProcess runs.
        /// </summary>
        internal BackgroundWorker worker;
        /// <summary>
        /// Copied from ImageFiles.Count when a run starts; subclasses use it as the loop bound.
        /// </summary>
        internal int FileCount;
        /// <summary>
        /// Keeps its default, DialogResult.None, until the worker completes, so anything reading it
        /// earlier gets None.
        /// </summary>
        internal DialogResult results;

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label lblPercentComplete;
        private System.Windows.Forms.ProgressBar ProcessProgressBar;
        private System.ComponentModel.BackgroundWorker ProcessBGWorker;

        public PostProcessBase() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns at once with whatever results already holds, because the worker runs
        /// asynchronously. An empty file list or a blank path starts no work and closes the form,
        /// as completion would.
        /// </summary>
        public virtual DialogResult RunProcess()
        {
            // Each of these checks closes the form without starting the worker, so FormClosed sets
            // DialogResult to the still-unset results.
            if (ImageFiles == null || ImageFiles.Count == 0)
            {
                Close();
                return this.results;
            }

            if (string.IsNullOrWhiteSpace(SourcePath))
            {
                Close();
                return this.results;
            }

            if (string.IsNullOrWhiteSpace(DestinationPath))
            {
                Close();
                return this.results;
            }

            ProcessProgressBar.Minimum = 0;
            // One bar step per file: for 40 files the bar runs from 0 to 40 in steps of 1.
            ProcessProgressBar.Maximum = ImageFiles.Count;
            ProcessProgressBar.Step = 1;

            FileCount = ImageFiles.Count;

            worker.RunWorkerAsync();            

            // Returns before any image is processed; the real outcome arrives later through
            // FormClosed.
            return this.results;
        }

        
        protected void IncrementProgress()
        {
            Action action;

            // After the step, the label shows (Value - 1) * 100 / Maximum with integer division:
            // on the 10th of 40 files Value is 10, giving 9 * 100 / 40 = 22.
            action = () => { ProcessProgressBar.PerformStep(); ProcessProgressBar.Refresh(); this.lblPercentComplete.Text = string.Format("Percent complete {0}", (ProcessProgressBar.Value - 1) * 100 / ProcessProgressBar.Maximum); this.Refresh(); };

            // BeginInvoke queues the update on the UI thread without waiting, because callers run
            // on worker threads and must not touch the controls directly.
            ProcessProgressBar.BeginInvoke(action);
        }

        protected virtual void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            
        }

        protected virtual void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This function fires on the UI thread so it's safe to edit
            // the UI control directly, no funny business with Control.Invoke :)
            Logger.Info(string.Format("ProgressChanged to: {0}", e.ProgressPercentage));

            // The bar moves one step per report whatever e.ProgressPercentage holds; that value is
            // only logged.
            ProcessProgressBar.PerformStep();
            this.Refresh();
        }

        protected virtual void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            do
            {
            } while (worker.IsBusy);

            // The background process is complete. We need to inspect
            // our response to see if an error occurred, a cancel was
            // requested or if we completed successfully.  
            if (e.Cancelled)
            {
                results = DialogResult.Cancel;
            }
            // Check to see if an error occurred in the background process.
            else if (e.Error != null)
            {
                Logger.Error(string.Format("PostProcessBase error: {0}", e.Error.Message));
                results = DialogResult.Cancel;
            }
            else
            {
                results = DialogResult.OK;                
            }

            Close();
        }

        protected virtual void worker_Cancelled(object sender, CancelEventArgs e)
        {
            
        }

        protected virtual void PostProcessImages_Shown(object sender, EventArgs e)
        {
            // The return value is dropped; the caller learns the outcome through DialogResult once
            // the form closes.
            RunProcess();
        }

        protected virtual void PostProcessBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A ShowDialog caller receives this value as the form's result.
            this.DialogResult = results;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPercentComplete = new System.Windows.Forms.Label();
            this.ProcessProgressBar = new System.Windows.Forms.ProgressBar();
            this.ProcessBGWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lblPercentComplete
            // 
            this.lblPercentComplete.AutoSize = true;
            this.lblPercentComplete.Location = new System.Drawing.Point(177, 72);
            this.lblPercentComplete.Name = "lblPercentComplete";
            this.lblPercentComplete.Size = new System.Drawing.Size(99, 13);
            this.lblPercentComplete.TabIndex = 6;
            this.lblPercentComplete.Text = "Percent complete:  ";
            this.lblPercentComplete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProcessProgressBar
            // 
            this.ProcessProgressBar.Location = new System.Drawing.Point(33, 31);
            this.ProcessProgressBar.Name = "ProcessProgressBar";
            this.ProcessProgressBar.Size = new System.Drawing.Size(386, 23);
            this.ProcessProgressBar.TabIndex = 5;
            // 
            // PostProcessBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 117);
            this.ControlBox = false;
            this.Controls.Add(this.lblPercentComplete);
            this.Controls.Add(this.ProcessProgressBar);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PostProcessBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Post Processing - 360 Animation Mode";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PostProcessBase_FormClosed);
            this.Shown += new System.EventHandler(this.PostProcessImages_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
