/*
 * Static front for the application's stored settings: each property reads and writes one
 * Settings.Default entry. Most setters persist the whole store right after writing, so no caller
 * needs a separate save step. Most numeric and geometric setters clamp negative parts to zero
 * before storing. ProjectPath is derived from two stored strings rather than stored itself.
 * ResetValues restores defaults by running many setters in turn.
 */
using Product_360_Spin.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Product_360_Spin.Classes
{
    /// <summary>
    /// Holds no instance state; every value lives in Settings.Default, so any reader sees the
    /// latest write made anywhere in the program.
    /// </summary>
    class UserSettings
    {
        /// <summary>
        /// Persists the settings store. Most setters call this after each write, so several
        /// assignments in a row each trigger a separate save.
        /// </summary>
        private static void save()
        {
            Settings.Default.Save();
        }

        /// <summary>
        /// Parent folder for products; it is combined with ProductName to form ProjectPath. The
        /// setter calls Settings.Default.Save directly, which has the same effect as save().
        /// </summary>
        public static String ProductPath
        {
            get
            {
                return Settings.Default.ProductPath;
            }
            set
            {
                Settings.Default.ProductPath = value;
                Settings.Default.Save();
            }
        }

        public static String ProductName
        {
            get
            {
                return Settings.Default.ProductName;
            }
            set
            {
                Settings.Default.ProductName = value;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Read-only and never stored: returns "" unless both parts contain non-whitespace text.
        /// Example: ProductPath C:\Pics with ProductName Mug gives C:\Pics\Mug, while a ProductName
        /// of spaces gives "".
        /// </summary>
        public static String ProjectPath
        {
            get
            {
                if (String.IsNullOrWhiteSpace(ProductName) || String.IsNullOrWhiteSpace(ProductPath))
                {
                    return "";
                }
                return Path.Combine(ProductPath, ProductName);
            }
        }

        public static Boolean IsFirstTimeUse
        {
            get
            {
                return Settings.Default.IsFirstTimeUse;
            }
            set
            {
                Settings.Default.IsFirstTimeUse = value;
                save();
            }
        }

        public static Boolean IsShowNewProjectWarning
        {
            get
            {
                return Settings.Default.IsShowNewProjectWarning;
            }
            set
            {
                Settings.Default.IsShowNewProjectWarning = value;
                save();
            }
        }

        public static Boolean IsReuseProductSettings
        {
            get
            {
                return Settings.Default.IsReuseProductSettings;
            }
            set
            {
                Settings.Default.IsReuseProductSettings = value;
                save();
            }
        }

        public static Boolean IsUseNaturalSort
        {
            get
            {
                return Settings.Default.IsUseNaturalSort;
            }
            set
            {
                Settings.Default.IsUseNaturalSort = value;
                save();
            }
        }

        public static Boolean IsClearPreviousImages
        {
            get
            {
                return Settings.Default.IsClearPreviousImages;
            }
            set
            {
                Settings.Default.IsClearPreviousImages = value;
                save();
            }
        }

        public static String UserEmail
        {
            get
            {
                return Settings.Default.UserEmail;
            }
            set
            {

                Settings.Default.UserEmail = value;
                save();
            }
        }

        public static String UserName
        {
            get
            {
                return Settings.Default.UserName;
            }
            set
            {
                Settings.Default.UserName = value;
                save();
            }
        }

        public static String CDKey
        {
            get
            {
                return Settings.Default.CDKey;
            }
            set
            {
                Settings.Default.CDKey = value;
                save();
            }
        }

        /// <summary>
        /// The clamp rewrites the parameter before it is stored, so -3 is saved as 0. There is no
        /// upper bound.
        /// </summary>
        public static int ModeOfOperation
        {
            get
            {
                return Settings.Default.ModeOfOperation;
            }
            set
            {
                value = (value < 0 ? 0 : value);
                Settings.Default.ModeOfOperation = value;
                save();
            }
        }

        public static Boolean IsTakePictures
        {
            get
            {
                return Settings.Default.IsTakePictures;
            }
            set
            {
                Settings.Default.IsTakePictures = value;
                save();
            }
        }

        public static Boolean IsUseProductName
        {
            get
            {
                return Settings.Default.IsUseProductName;
            }
            set
            {
                Settings.Default.IsUseProductName = value;
                save();
            }
        }

        public static Boolean IsOverwriteFiles
        {
            get
            {
                return Settings.Default.IsOverwriteFiles;
            }
            set
            {
                Settings.Default.IsOverwriteFiles = value;
                save();
            }
        }

        public static Boolean IsAutoResizeImages
        {
            get
            {
                return Settings.Default.IsAutoResizeImages;
            }
            set
            {
                Settings.Default.IsAutoResizeImages = value;
                save();
            }
        }

        public static Boolean IsCropImages
        {
            get
            {
                return Settings.Default.IsCropImages;
            }
            set
            {
                Settings.Default.IsCropImages = value;
                save();
            }
        }

        public static Boolean IsAutoCropImages
        {
            get
            {
                return Settings.Default.IsAutoCropImages;
            }
            set
            {
                Settings.Default.IsAutoCropImages = value;
                save();
            }
        }

        public static Boolean IsApplyLevels
        {
            get
            {
                return Settings.Default.IsApplyLevels;
            }
            set
            {
                Settings.Default.IsApplyLevels = value;
                save();
            }
        }

        public static Boolean IsAutoSharpenImage
        {
            get
            {
                return Settings.Default.IsAutoSharpenImage;
            }
            set
            {
                Settings.Default.IsAutoSharpenImage = value;
                save();
            }
        }

        public static Boolean IsAutoGenerateScripts
        {
            get
            {
                return Settings.Default.IsAutoGenerateScripts;
            }
            set
            {
                Settings.Default.IsAutoGenerateScripts = value;
                save();
            }
        }

        public static Boolean IsGenerateJ360
        {
            get
            {
                return Settings.Default.IsGenerateJ360;
            }
            set
            {
                Settings.Default.IsGenerateJ360 = value;
                save();
            }
        }

        public static Boolean IsGenerateAnimatedGIFScript
        {
            get
            {
                return Settings.Default.IsGenerateAnimatedGIFScript;
            }
            set
            {
                Settings.Default.IsGenerateAnimatedGIFScript = value;
                save();
            }
        }

        public static Boolean IsGenerateMagicToolBox
        {
            get
            {
                return Settings.Default.IsGenerateMagicToolBox;
            }
            set
            {
                Settings.Default.IsGenerateMagicToolBox = value;
                save();
            }
        }

        public static Boolean IsAutoOpenBrowser
        {
            get
            {
                return Settings.Default.IsAutoOpenBrowser;
            }
            set
            {
                Settings.Default.IsAutoOpenBrowser = value;
                save();
            }
        }

        /// <summary>
        /// Reads and writes the stored entry named IsGenerateAnimatedGIF; that entry's name differs
        /// from this property's, but both refer to the same value.
        /// </summary>
        public static Boolean IsCreateAnimatedGIF
        {
            get
            {
                return Settings.Default.IsGenerateAnimatedGIF;
            }
            set
            {
                Settings.Default.IsGenerateAnimatedGIF = value;
                save();
            }
        }

        /// <summary>
        /// Backed by the TimeoutInMS entry. Negatives become 0, and ResetValues sets 2000.
        /// </summary>
        public static int CameraTimeout
        {
            get
            {
                return Settings.Default.TimeoutInMS;
            }
            set
            {
                value = (value < 0 ? 0 : value);
                Settings.Default.TimeoutInMS = value;
                save();
            }
        }

        public static Boolean IsUseCableRelease
        {
            get
            {
                return Settings.Default.IsUseCableRelease;
            }
            set
            {
                Settings.Default.IsUseCableRelease = value;
                save();
            }
        }

        /// <summary>
        /// Negative counts are stored as 0, which is also the value ResetValues sets.
        /// </summary>
        public static int TurntableNumberOfShots
        {
            get
            {
                return Settings.Default.TurntableNumberOfShots;
            }
            set
            {
                value = (value < 0 ? 0 : value);
                Settings.Default.TurntableNumberOfShots = value;
                save();
            }
        }

        /// <summary>
        /// Clamped at 0 below with no upper bound, so values above 360 are kept as given;
        /// ResetValues sets 360.
        /// </summary>
        public static int TurntableDegreesOfRotation
        {
            get
            {
                return Settings.Default.TurntableDegreesOfRotation;
            }
            set
            {
                value = (value < 0 ? 0 : value);
                Settings.Default.TurntableDegreesOfRotation = value;
                save();
            }
        }

        public static int TurntableRotationDelay
        {
            get
            {
                return Settings.Default.TurntableRotationDelay;
            }
            set
            {
                value = (value < 0 ? 0 : value);
                Settings.Default.TurntableRotationDelay = value;
                save();
            }
        }

        public static Boolean IsReturnToStartPoint
        {
            get
            {
                return Settings.Default.IsReturnToStartPoint;
            }
            set
            {
                Settings.Default.IsReturnToStartPoint = value;
                save();
            }
        }

        public static Boolean IsRotateClockwise
        {
            get
            {
                return Settings.Default.IsRotateClockwise;
            }
            set
            {
                Settings.Default.IsRotateClockwise = value;
                save();
            }
        }

        public static Boolean IsRotateTableNormally
        {
            get
            {
                return Settings.Default.IsRotateTableNormally;
            }
            set
            {
                Settings.Default.IsRotateTableNormally = value;
                save();
            }
        }

        /// <summary>
        /// Only the lower bound is enforced, and LevelsMin is stored independently of LevelsMax.
        /// ResetValues sets 0 here and 255 for LevelsMax.
        /// </summary>
        public static int LevelsMin
        {
            get
            {
                return Settings.Default.LevelsMin;
            }
            set
            {
                value = (value < 0 ? 0 : value);
                Settings.Default.LevelsMin = value;
                save();
            }
        }

        /// <summary>
        /// Same clamp as LevelsMin; it is not compared with LevelsMin.
        /// </summary>
        public static int LevelsMax
        {
            get
            {
                return Settings.Default.LevelsMax;
            }
            set
            {
                value = (value < 0 ? 0 : value);
                Settings.Default.LevelsMax = value;
                save();
            }
        }

        /// <summary>
        /// Only the position is clamped: a negative X or Y becomes 0, while a negative Width or
        /// Height is stored unchanged. Rectangle is a struct, so these edits change only the copy
        /// being stored, never the caller's value.
        /// </summary>
        public static Rectangle RelativeImageArea
        {
            get
            {
                return Settings.Default.RelativeImageArea;
            }
            set
            {
                value.X = (value.X < 0 ? 0 : value.X);
                value.Y = (value.Y < 0 ? 0 : value.Y);
                Settings.Default.RelativeImageArea = value;
                save();
            }
        }

        /// <summary>
        /// Width and height are clamped separately; for example, (-1.5, 2) is stored as (0, 2).
        /// </summary>
        public static SizeF AspectRatio
        {
            get
            {
                return Settings.Default.AspectRatio;
            }
            set
            {
                value.Width = (value.Width < 0 ? 0 : value.Width);
                value.Height = (value.Height < 0 ? 0 : value.Height);
                Settings.Default.AspectRatio = value;
                save();
            }
        }

        /// <summary>
        /// GenerateScripts uses this as its starting size before it measures the first image.
        /// ResetValues stores 0 by 0.
        /// </summary>
        public static System.Drawing.Size FinalImageSize
        {
            get
            {
                return Settings.Default.FinalImageSize;
            }
            set
            {
                if (value.Width < 0)
                {
                    value.Width = 0;
                }
                if (value.Height < 0)
                {
                    value.Height = 0;
                }
                Settings.Default.FinalImageSize = value;
                save();
            }
        }

        /// <summary>
        /// All four fields are clamped separately, so Rectangle(-5, 10, 200, -1) is stored as (0,
        /// 10, 200, 0).
        /// </summary>
        public static Rectangle CropBox
        {
            get
            {
                return Settings.Default.CropBox;
            }
            set
            {
                value.Width = (value.Width < 0 ? 0 : value.Width);
                value.Height = (value.Height < 0 ? 0 : value.Height);
                value.X = (value.X < 0 ? 0 : value.X);
                value.Y = (value.Y < 0 ? 0 : value.Y);
                Settings.Default.CropBox = value;
                save();
            }
        }

        /// <summary>
        /// Each dimension is clamped at 0 on its own; there is no upper limit.
        /// </summary>
        public static SizeF CropMultiplier
        {
            get
            {
                return Settings.Default.CropMultiplier;
            }
            set
            {
                value.Width = (value.Width < 0 ? 0 : value.Width);
                value.Height = (value.Height < 0 ? 0 : value.Height);
                Settings.Default.CropMultiplier = value;
                save();
            }
        }

        /// <summary>
        /// Same per-dimension clamp as CropMultiplier, but on whole numbers.
        /// </summary>
        public static Size CropSize
        {
            get
            {
                return Settings.Default.CropSize;
            }
            set
            {
                value.Width = (value.Width < 0 ? 0 : value.Width);
                value.Height = (value.Height < 0 ? 0 : value.Height);
                Settings.Default.CropSize = value;
                save();
            }
        }

        /// <summary>
        /// Each coordinate is clamped separately, e.g. (-4, 7) becomes (0, 7); CropLastPoint and
        /// PreviousPoint follow the same rule.
        /// </summary>
        public static Point CropStartPoint
        {
            get
            {
                return Settings.Default.CropStartPoint;
            }
            set
            {
                value.X = (value.X < 0 ? 0 : value.X);
                value.Y = (value.Y < 0 ? 0 : value.Y);
                Settings.Default.CropStartPoint = value;
                save();
            }
        }

        public static Point CropLastPoint
        {
            get
            {
                return Settings.Default.CropLastPoint;
            }
            set
            {
                value.X = (value.X < 0 ? 0 : value.X);
                value.Y = (value.Y < 0 ? 0 : value.Y);
                Settings.Default.CropLastPoint = value;
                save();
            }
        }

        public static Point PreviousPoint
        {
            get
            {
                return Settings.Default.PreviousPoint;
            }
            set
            {
                value.X = (value.X < 0 ? 0 : value.X);
                value.Y = (value.Y < 0 ? 0 : value.Y);
                Settings.Default.PreviousPoint = value;
                save();
            }
        }

        /// <summary>
        /// Clamped at 0 below; no upper limit is checked here.
        /// </summary>
        public static int AspectRatioIndex
        {
            get
            {
                return Settings.Default.AspectRatioIndex;
            }
            set
            {
                value = (value < 0 ? 0 : value);
                Settings.Default.AspectRatioIndex = value;
                save();
            }
        }

        /// <summary>
        /// Unlike most setters here, this one neither clamps nor calls save(); the new value is
        /// persisted by the next save that any other setter triggers.
        /// </summary>
        public static int CropBoxGridPattern
        {
            get
            {
                return Settings.Default.CropBoxGridPattern;
            }
            set
            {
                Settings.Default.CropBoxGridPattern = value;
            }
        }

        /// <summary>
        /// Chooses the folder layout and link prefixes in GenerateScripts: true puts images and
        /// scripts into Images and Scripts subfolders.
        /// </summary>
        public static Boolean IsUseTreeOutput
        {
            get
            {
                return Settings.Default.IsUseTreeOutput;
            }
            set
            {
                Settings.Default.IsUseTreeOutput = value;
                save();
            }
        }

        public static Boolean IsjQueryDownload
        {
            get
            {
                return Settings.Default.IsjQueryDownload;
            }
            set
            {
                Settings.Default.IsjQueryDownload = value;
                save();
            }
        }

        /// <summary>
        /// Holds a bare file name. An empty value makes GenerateJ360Script store a default name,
        /// and jQuery.getJQueryVersion can extract the version from a name in the
        /// jquery-&lt;version&gt;.min.js form.
        /// </summary>
        public static String jQueryFilename
        {
            get
            {
                return Settings.Default.jQueryFilename;
            }
            set
            {
                Settings.Default.jQueryFilename = value;
                save();
            }
        }

        /// <summary>
        /// Clamped at 0 below; ResetValues sets 100.
        /// </summary>
        public static int GIFAnimationRate
        {
            get
            {
                return Settings.Default.GIFAnimationRate;
            }
            set
            {
                value = (value < 0 ? 0 : value);
                Settings.Default.GIFAnimationRate = value;
                save();
            }
        }

        /// <summary>
        /// The decimal is compared with the int literal 0 through implicit conversion; negative
        /// speeds are stored as 0.
        /// </summary>
        public static decimal ContinuousMotionSpeed
        {
            get
            {
                return Settings.Default.ContinuousMotionSpeed;
            }
            set
            {
                value = (value < 0 ? 0 : value);
                Settings.Default.ContinuousMotionSpeed = value;
                save();
            }
        }

        public static Boolean ContinuousMotionDirection
        {
            get
            {
                return Settings.Default.ContinuousMotionDirection;
            }
            set
            {
                Settings.Default.ContinuousMotionDirection = value;
                save();
            }
        }

        /// <summary>
        /// Restores defaults by assigning through the public setters, so each assignment is clamped
        /// and saved on its own rather than in one batch. Several settings keep their stored
        /// values, among them AspectRatio, RelativeImageArea, the crop points and the continuous
        /// motion settings.
        /// </summary>
        public static void ResetValues()
        {
            TurntableDegreesOfRotation = 360;
            TurntableNumberOfShots = 0;
            TurntableRotationDelay = 0;
            IsReturnToStartPoint = false;
            IsUseCableRelease = false;
            ModeOfOperation = 0;
            CropBox = new Rectangle(0, 0, 0, 0);
            CropMultiplier = new SizeF(0, 0);
            CropSize = new Size(0, 0);
            GIFAnimationRate = 100;
            // 0 by 0 is the size GenerateScripts keeps when it finds no images.
            FinalImageSize = new Size(0, 0);
            IsApplyLevels = true;
            IsAutoCropImages = true;
            IsAutoGenerateScripts = true;
            IsAutoOpenBrowser = true;
            IsAutoResizeImages = true;
            IsAutoSharpenImage = true;
            IsCropImages = true;
            IsFirstTimeUse = false;
            IsCreateAnimatedGIF = false;
            IsGenerateJ360 = true;
            IsGenerateMagicToolBox = false;
            IsjQueryDownload = false;
            IsReuseProductSettings = true;
            IsShowNewProjectWarning = true;
            IsTakePictures = true;
            IsUseProductName = true;
            IsUseTreeOutput = true;
            // An empty name is replaced later by GenerateJ360Script with its bundled default.
            jQueryFilename = "";
            // With ProductName empty, ProjectPath returns "" until a name is set.
            ProductName = "";
            // Points the product folder at the current user's My Pictures folder.
            ProductPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            CameraTimeout = 2000;
            UserEmail = "";
            UserName = "";
            CDKey = "";
            IsUseNaturalSort = true;
            LevelsMax = 255;
            LevelsMin = 0;
        }
    }
}
