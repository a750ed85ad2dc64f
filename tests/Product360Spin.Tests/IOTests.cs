/*
 * Checks the product's folder layout, how imported files are named and copied, the image listing
 * used when opening, the log upload failing with no server, and the generated j360 and GIF pages.
 * xUnit makes a new instance for each test, so each test gets its own folder under the temp path.
 * The field names it with a fresh GUID, the constructor creates it, and Dispose deletes it with
 * everything inside. MakeFile writes each file's own name as its content. That lets a test tell
 * copies apart by reading them, and predict sizes from name lengths.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Product_360_Spin.Classes;
using Product_360_Spin.IOProcessing;
using Xunit;

namespace Product360Spin.Tests
{
    /// <summary>
    /// Product folders, file naming, import, open's file list, the log upload and the script pages,
    /// each in its own temp folder.
    /// </summary>
    [Collection("Serial")]
    public class IOTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so two test instances never share a
        /// folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "IOTests-" + Guid.NewGuid().ToString("N"));

        public IOTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The second argument makes the delete recursive, taking every file and subfolder a
            // test wrote.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Creates the folder first if needed. File.WriteAllText writes UTF-8 with no byte order
        /// mark, so for these ASCII names the file's size equals the name's length.
        /// </summary>
        private static string MakeFile(string folder, string name)
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, name);
            return path;
        }

        [Fact]
        public void ProjectFolders_AreCreatedFlushedAndCleared()
        {
            // The product lives under dir/Mug, and CreateDirectories must make the five subfolders
            // checked below.
            var project = new Project("Mug", dir);
            project.CreateDirectories();
            foreach (string sub in new[] { "Temp", "Original", "Modified", "AnimatedGIF", "Scripts" })
            {
                Assert.True(Directory.Exists(Path.Combine(dir, "Mug", sub)));
            }
            // Right after creation the folders exist but hold no files, and IsFilesExist must
            // report false. It counts files, not folders.
            Assert.False(IOHelpers.IsFilesExist(project.ProductImagesPath));

            MakeFile(project.ProductOriginalsPath, "a.jpg");
            MakeFile(Path.Combine(project.ProductScriptpath, "j360"), "Mug.html");
            MakeFile(project.ProductTempPath, "t.jpg");
            Assert.True(IOHelpers.IsFilesExist(project.ProductImagesPath));
            // Sizes add up from the names: "a.jpg" 5 + "Mug.html" 8 + "t.jpg" 5 = 18 bytes,
            // counted through the nested j360 folder.
            Assert.Equal(18, IOHelpers.GetSizeOfDirectory(new DirectoryInfo(project.ProductImagesPath)));

            // Flush empties Original, Modified and Scripts but keeps the folders and Temp.
            project.FlushProductDirectories();
            Assert.True(IOHelpers.IsDirectoryEmpty(project.ProductOriginalsPath));
            Assert.True(IOHelpers.IsDirectoryEmpty(project.ProductScriptpath));
            Assert.False(IOHelpers.IsDirectoryEmpty(project.ProductTempPath));

            // Clearing keeps the product folder itself but must leave it empty, subfolders
            // included.
            project.ClearProductDirectory();
            Assert.True(Directory.Exists(project.ProductImagesPath));
            Assert.True(IOHelpers.IsDirectoryEmpty(project.ProductImagesPath));
        }

        [Fact]
        public void ImportFileArray_NamesCopiesWithoutOverwriting()
        {
            string src = Path.Combine(dir, "src");
            string dest = Path.Combine(dir, "Original");
            string png = MakeFile(src, "b.png");
            string c = MakeFile(src, "c.jpg");
            string d = MakeFile(src, "d.jpg");
            MakeFile(dest, "Mug_0001.jpg");
            MakeFile(dest, "b.png");
            // The project records each imported name, and GetImageFilesList returns them in the
            // order they were imported.
            var project = new Project();

            IOHelpers.ImportFileArray(project, new[] { c, d }, dest, "Mug", "jpg");
            IOHelpers.ImportFileArray(project, new[] { c }, dest, "Mug", "jpg");
            // The extension argument is jpg here, yet the expected name ends in .png. With an
            // empty name, the file keeps its own extension.
            IOHelpers.ImportFileArray(project, new[] { png }, dest, "", "jpg");

            // Numbered past the taken Mug_0001; one file keeps the name; an empty name keeps the
            // file's own name, numbered because b.png is taken.
            Assert.Equal(new[] { "Mug_0002.jpg", "Mug_0003.jpg", "Mug.jpg", "b_0001.png" }, project.GetImageFilesList());
            // Mug_0003 holds d.jpg's content, so the array order is kept when numbering.
            Assert.Equal("d.jpg", File.ReadAllText(Path.Combine(dest, "Mug_0003.jpg")));
            Assert.Equal("b.png", File.ReadAllText(Path.Combine(dest, "b.png")));
            // With 0001 to 0003 taken, the next free numbered path is Mug_0004.jpg.
            Assert.Equal(Path.Combine(dest, "Mug_0004.jpg"), IOHelpers.GetFilename(dest, "Mug", "jpg"));
        }

        [Fact]
        public void GetImagefiles_ListsImagesInNaturalOrder()
        {
            // With natural sort, f2 comes before f10 because digit runs compare by value. The
            // upper-case .JPG still counts as an image, and notes.txt is left out.
            UserSettings.IsUseNaturalSort = true;
            foreach (string name in new[] { "f10.jpg", "f2.JPG", "f1.png", "notes.txt" })
            {
                MakeFile(dir, name);
            }

            string[] files = IOHelpers.GetImagefiles(dir);

            Assert.Equal(new[] { "f1.png", "f2.JPG", "f10.jpg" }, files.Select(Path.GetFileName));
            // Entries are full paths, not bare names.
            Assert.Equal(Path.Combine(dir, "f1.png"), files[0]);
            // An empty folder gives an empty array, not null.
            Assert.Empty(IOHelpers.GetImagefiles(Directory.CreateDirectory(Path.Combine(dir, "Empty")).FullName));
        }

        [Fact]
        public void Upload_WithoutServerInConfiguration_Throws()
        {
            string log = MakeFile(dir, "Product 360 Spin.log");

            // No FTP server is configured for the test run, so Upload must throw
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => ClientFTP.Upload(log));
        }

        [Fact]
        public void GenerateScripts_WritesJ360PageAndGifPage()
        {
            UserSettings.IsUseNaturalSort = true;
            // With IsUseTreeOutput set, the test expects the j360 page laid out in Scripts and
            // Images subfolders.
            UserSettings.IsUseTreeOutput = true;
            // An empty jQuery name must make the page copy and reference jquery-default.min.js.
            UserSettings.jQueryFilename = "";
            var project = new Project("Mug", dir);
            project.CreateDirectories();
            // Written out of order so the script must list them naturally sorted: 1, 2, 10.
            foreach (string name in new[] { "Mug_10.jpg", "Mug_2.jpg", "Mug_1.jpg" })
            {
                using (var bitmap = new Bitmap(40, 30))
                {
                    bitmap.Save(Path.Combine(project.ProductOriginalsPath, name), ImageFormat.Jpeg);
                }
            }
            // The GIF page needs the animation in the AnimatedGIF folder, and it must be copied
            // next to its page under Scripts/GIF.
            MakeFile(project.ProductAnimatedGIFPath, "Mug.gif");

            var scripts = new GenerateScripts(project);
            scripts.GenerateJ360Script();
            scripts.GenerateAnimatedGIFScript();

            string j360 = Path.Combine(project.ProductScriptpath, "j360");
            Assert.True(File.Exists(Path.Combine(j360, "Scripts", "jquery-default.min.js")));
            Assert.True(File.Exists(Path.Combine(j360, "Scripts", "j360.js")));
            Assert.Equal(3, Directory.GetFiles(Path.Combine(j360, "Images"), "Mug_*.jpg").Length);
            Assert.Contains("<script src=\"Scripts/jquery-default.min.js\"", File.ReadAllText(Path.Combine(j360, "Mug.html")));
            string script = File.ReadAllText(Path.Combine(j360, "Scripts", "Mug.js"));
            // The size in the script comes from the 40x30 images written above.
            Assert.Contains("width: 40px; height: 30px", script);
            // The image tags are joined with "\n" line breaks, in natural order.
            Assert.Contains("<img src='Images/Mug_1.jpg' />\n<img src='Images/Mug_2.jpg' />\n<img src='Images/Mug_10.jpg' />", script);

            string gif = Path.Combine(project.ProductScriptpath, "GIF");
            Assert.True(File.Exists(Path.Combine(gif, "Mug.gif")));
            Assert.Contains("<img src=\"Mug.gif\" />", File.ReadAllText(Path.Combine(gif, "Mug.html")));
        }
    }
}
