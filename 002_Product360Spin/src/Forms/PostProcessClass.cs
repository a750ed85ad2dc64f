/*
 * Declares a form carrying the same post-processing settings as the post-process base form (paths,
 * file list, naming, crop, resize, levels and sharpen options), plus worker, FileCount and results
 * fields, but no controls, handlers or processing. Its constructor does nothing, so worker stays
 * null and results keeps its default, None.
 */
using AForge;
using AForge.Imaging;
using AForge.Imaging.Filters;
using Product_360_Spin.Classes;
using Product_360_Spin.Helpers;
using System.ComponentModel;
using System.Windows.Forms;

namespace Product_360_Spin.Forms
{
    public class PostProcessClass : Form
    {
        public string UseProductName;
        public string FileExtension;
        public string SourcePath;
        public string DestinationPath;
        public System.Collections.Generic.List<string> ImageFiles;
        public bool IsUseProductName;
        public bool IsAutoCropImages;
        public bool IsAutoResizeImages;
        public bool IsApplyLevels;
        public bool IsAutoSharpenImage;
        public bool IsUseModified;
        public System.Drawing.Rectangle CropBox;
        public System.Drawing.SizeF CropMultiplier;
        public System.Drawing.Point CropStartPoint;
        public System.Drawing.Point CropLastPoint;
        public System.Drawing.Rectangle RelativeImageArea { get; set; }
        public System.Drawing.Size FinalImageSize;
        public int LevelsMin;
        public int LevelsMax;

        internal BackgroundWorker worker;
        internal int FileCount;
        internal DialogResult results;
        public PostProcessClass()
        {            
            
        }

    }
}
