/*
 * Keeps one product's folder layout, image file list, thumbnails, histograms, optional test image
 * and levels range. Every folder path is rebuilt on each read from ProductPath, ProductName and
 * the static folder names. The constructors taking a name also write it, and a given path, into
 * UserSettings. CreateDirectories should run before files are placed. SetOriginalImageValues reads
 * the first listed file, so the list should be filled and sorted first. ClearImages resets all
 * per-image state, and Dispose releases the thumbnails and test image.
 */
using LighthouseHelpers;
using Product_360_Spin.Helpers;
using Product_360_Spin.IOProcessing;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;

namespace Product_360_Spin.Classes
{
    class Project : IDisposable
    {
        /// <summary>
        /// These folder names are public and assignable, and every path property reads them on each
        /// access, so changing one moves that folder for every Project.
        /// </summary>
        public static string Original = "Original";
        public static string Modified = "Modified";
        public static string AnimatedGIF = "AnimatedGIF";
        public static string Temp = "Temp";
        public static string Scripts = "Scripts";
        public static string J360 = "J360";
        public string ProductName { get; set; }
        public string ProductPath { get; set; }
        /// <summary>
        /// For example, ProductPath "C:\Products" and ProductName "Shoe" give "C:\Products\Shoe",
        /// and ProductTempPath then gives "C:\Products\Shoe\Temp".
        /// </summary>
        public string ProductImagesPath { get { return Path.Combine(ProductPath, ProductName); } }

        public string ProductTempPath { get { return Path.Combine(ProductImagesPath, Temp); } }
        public string ProductOriginalsPath { get { return Path.Combine(ProductImagesPath, Original); } }
        public string ProductModifiedPath { get { return Path.Combine(ProductImagesPath, Modified); } }
        public string ProductAnimatedGIFPath { get { return Path.Combine(ProductImagesPath, AnimatedGIF); } }
        public string ProductScriptpath { get { return Path.Combine(ProductImagesPath, Scripts); } }
        /// <summary>
        /// ClearImages sets UseModified back to false, so after a reset this points at the Original
        /// folder.
        /// </summary>
        public string PathToImagesToUse { get { if (UseModified) { return ProductModifiedPath; } else { return ProductOriginalsPath; } } }
        public bool UseModified { get; set; }
        public System.Windows.Forms.ImageList Thumbnails = new System.Windows.Forms.ImageList();

        /// <summary>
        /// List of Image Files for this Product.
        /// </summary>
        private List<String> ImageFiles = new List<string>();

        /// <summary>
        /// List containing the histograms for each image.
        /// </summary>
        public List<int[]> Histograms = new List<int[]>();

        private bool disposed;
        /// <summary>
        /// Every constructor sets this to the full 0 to 255 range.
        /// </summary>
        public Levels levels;
        public int CurrentSelectedImage { get; set; }
        public bool isTestImage { get; set; }
        public Image TestImage { get; set; }
        public int[] TestHistogram { get; set; }
        public Size OriginalImageSize { get; set; }
        /// <summary>
        /// Width divided by height as a decimal, e.g. 1920 by 1080 gives 1.7777...; it is 0 when no
        /// images are listed.
        /// </summary>
        public decimal OriginalAspectRation { get; set; }
        /// <summary>
        /// Structure to hold LevelsDialog values.
        /// </summary>
        public struct Levels
        {
            public int min;
            public int max;
        }


        /// <summary>
        /// Unlike the other constructors, this one writes nothing to UserSettings and takes the
        /// path from it.
        /// </summary>
        public Project()
        {
            ProductName = "Default";
            ProductPath = UserSettings.ProductPath;
            levels = new Levels() { min = 0, max = 255 };
        }
        /// <summary>
        /// Stores the name in UserSettings, but the path still comes from UserSettings.
        /// </summary>
        public Project(string Name)
        {
            levels = new Levels() { min = 0, max = 255 };
            UserSettings.ProductName = Name;
            ProductName = Name;
            ProductPath = UserSettings.ProductPath;
        }
        public Project(string Name, string path)
        {
            levels = new Levels() { min = 0, max = 255 };
            UserSettings.ProductName = Name;
            ProductName = Name;
            UserSettings.ProductPath = path;
            ProductPath = path;
        }
        /// <summary>
        /// The product folder is created first so the subfolders have a parent. A failure is
        /// logged and rethrown to the caller.
        /// </summary>
        public void CreateDirectories()
        {
            try
            {
                System.IO.Directory.CreateDirectory(Path.Combine(ProductPath, ProductName));
                // Directory.CreateDirectory does nothing for a folder that already exists, so
                // repeated calls leave existing contents in place.
                System.IO.Directory.CreateDirectory(ProductTempPath);
                System.IO.Directory.CreateDirectory(ProductModifiedPath);
                System.IO.Directory.CreateDirectory(ProductOriginalsPath);
                System.IO.Directory.CreateDirectory(ProductAnimatedGIFPath);
                System.IO.Directory.CreateDirectory(ProductScriptpath);
            }
            catch (Exception ex)
            {
                Logger.Error("Create Directories", ex);
                throw;
            }
        }

        /// <summary>
        /// Targets the whole product images folder, while FlushProductDirectories targets only
        /// Original, Modified and Scripts, leaving Temp and AnimatedGIF alone.
        /// </summary>
        public void ClearProductDirectory()
        {
            IOHelpers.PurgeDirectory(ProductImagesPath);
        }

        public void FlushProductDirectories()
        {
            IOHelpers.PurgeDirectory(ProductOriginalsPath);
            IOHelpers.PurgeDirectory(ProductModifiedPath);
            IOHelpers.PurgeDirectory(ProductScriptpath);
        }
        /// <summary>
        /// IDisposable Implememntation
        /// </summary>
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// There is no finalizer, so only the disposing path does work; the flag is set there, and
        /// later calls return at once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            if (disposing)
            {
                // Release managed resources.
                this.Thumbnails.Dispose();
                this.ClearImages();
                // ClearImages has already cleared the test image, and a second call only finds
                // null values.
                this.ClearTestImage();
                disposed = true;
            }
        }

        internal void ClearImages()
        {
            if (this.ImageFiles.Count > 0)
            {
                this.ImageFiles.Clear();
            }
            this.OriginalImageSize = new Size();
            this.OriginalAspectRation = 0;
            this.ClearTestImage();
            // Only the images inside the ImageList are cleared; the ImageList itself stays usable.
            if (this.Thumbnails.Images.Count > 0)
            {
                this.Thumbnails.Images.Clear();
            }
            if (this.Histograms.Count > 0)
            {
                this.Histograms.Clear();
            }
            this.UseModified = false;
            this.CurrentSelectedImage = 0;
        }

        internal void ClearTestImage()
        {
            if (this.TestImage != null)
            {
                this.TestImage.Dispose();

            }
            this.TestImage = null;

            if(this.TestHistogram != null)
            {
                // Zeroes the array before dropping it, so any other holder of the same array sees
                // all zeros.
                Array.Clear(this.TestHistogram, 0, this.TestHistogram.Length);
            }
            this.TestHistogram = null;
            this.isTestImage = false;
        }

        public void CreateImageFileList()
        {
            // Replaces the list, so a list got earlier from GetImageFilesList keeps its old
            // entries.
            this.ImageFiles = new List<String>();
        }
        public List<String> GetImageFilesList()
        {
            // Returns the live list, so callers that add, remove or sort it change this project's
            // files.
            return this.ImageFiles;
        }

        public string GetImageFile(int Position)
        {
            // Throws ArgumentOutOfRangeException when Position is below 0 or at least the file
            // count.
            return this.ImageFiles[Position];
        }

        public void AddImageFile(string path)
        {
            if (this.ImageFiles == null)
            {
                this.ImageFiles = new List<String>();
            }
            this.ImageFiles.Add(path);
        }

        public int GetImageFileCount()
        {
            return this.ImageFiles.Count();
        }

        public void SetOriginalImageValues()
        {
            // Reads the first listed file from the Original folder whatever UseModified says; the
            // using block disposes the loaded image once size and ratio are taken.
            if (this.ImageFiles.Any())
            {
                using (var imgage = System.Drawing.Image.FromFile(System.IO.Path.Combine(ProductOriginalsPath, this.ImageFiles[0])))
                {
                    this.OriginalImageSize = imgage.Size;
                    this.OriginalAspectRation = (decimal)imgage.Width / (decimal)imgage.Height;
                }
            }
            else
            {
                this.OriginalImageSize = new Size();
                this.OriginalAspectRation = 0;
            }
        }
        public Size GetImageSize()
        {
            if (this.isTestImage)
            {
                return TestImage.Size;
            }
            else
            {
                return OriginalImageSize;
            }
        }

        /// <summary>
        /// Orders names with a NaturalComparer built with default options.
        /// </summary>
        internal void SortImageFiles(NaturalComparer naturalComparer)
        {
            ImageFiles.Sort(new NaturalComparer(default(NaturalComparerOptions)));
        }

        public void SortImageFiles()
        {
            // Uses the default string comparison, under which "img10" sorts before "img2".
            ImageFiles.Sort();
        }


        public bool SaveProjectSettings()
        {
            // Creating the writer creates or overwrites "<ProductName>.xml" in the current working
            // directory; each application setting is then printed to the console as "Name: value",
            // and the method returns true.
            using (XmlWriter xml = XmlWriter.Create(string.Format("{0}.xml", ProductName)))
            {
                foreach (SettingsPropertyValue pv in Product_360_Spin.Properties.Settings.Default.PropertyValues)
                {
                    Console.WriteLine(string.Format("{0}: {1}", pv.Name, pv.PropertyValue));
                }
                
            }
            return true;
        }


    }



}
