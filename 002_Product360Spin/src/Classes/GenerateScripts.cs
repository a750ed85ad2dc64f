/*
 * Builds the web output for one product's turntable photo set: a j360 page that stacks the JPEG
 * frames inside one div, and a page that shows an animated GIF. The constructor collects, sorts
 * and measures the image files once. GenerateJ360Script then clears and recreates the j360 output
 * folder, builds the div markup, head block, body snippet and full page from that list, writes
 * them out, and copies the jQuery file, j360.js and the images next to them.
 * GenerateAnimatedGIFScript works separately and wraps an existing GIF in a page. Both methods
 * share the instance fields and one HTML template, and both follow UserSettings.IsUseTreeOutput
 * for the folder layout.
 */
using LighthouseHelpers;
using Product_360_Spin.Forms;
using Product_360_Spin.IOProcessing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Product_360_Spin.Classes
{
    class GenerateScripts
    {
        /// <summary>
        /// Used as the page title, the output file stem, and the element id that the header script
        /// binds j360 to, so GenerateScript and GenerateHeaderScript must both use it.
        /// </summary>
        private String ProductName { get; set; }

        /// <summary>
        /// Starts as the configured final size. It is replaced by the first image's pixel size when
        /// any images are found, and it sets the div's width and height.
        /// </summary>
        private SizeF ImageSize { get; set; }

        private String RootScriptDirectory;

        private String SourceImagesPath;

        private String OutputDirectory;

        private string GIFSourceDirectory;

        private String jQueryFilename;

        /// <summary>
        /// Subfolder names used in tree mode; they must agree with the relative link prefixes in
        /// HTMLImagesPath and HTMLScriptsPath.
        /// </summary>
        private string ImagePrefix = "Images";

        private string ScriptPrefix = "Scripts";

        /// <summary>
        /// Prefix put before file names in generated script src attributes. It is "Scripts/" in
        /// tree mode, so links resolve into the Scripts subfolder, and empty when everything sits
        /// beside the page.
        /// </summary>
        private string HTMLScriptsPath = "";

        /// <summary>
        /// Same role as HTMLScriptsPath, but for img tags and the Images subfolder.
        /// </summary>
        private string HTMLImagesPath = "";

        private string headerScript;

        private String bodyScript;

        private String htmlScript;

        /// <summary>
        /// Full paths of the source JPEGs; their order here becomes the frame order of the spin.
        /// </summary>
        private List<String> ImageFiles = new List<string>();

        /// <summary>
        /// Takes a snapshot of the project's paths and lists the source images once; both Generate
        /// methods reuse this list rather than rescanning the folder.
        /// </summary>
        public GenerateScripts(Project p)
        {
            this.ProductName = p.ProductName;
            this.ImageSize = UserSettings.FinalImageSize;
            this.RootScriptDirectory = p.ProductScriptpath;
            this.GIFSourceDirectory = p.ProductAnimatedGIFPath;
            HTMLImagesPath = UserSettings.IsUseTreeOutput ? "Images/" : "";
            HTMLScriptsPath = UserSettings.IsUseTreeOutput ? "Scripts/" : "";

            this.SourceImagesPath = p.PathToImagesToUse;
            // Only the top folder is scanned, and the extension test is case sensitive: a.jpg and
            // a.JPG are kept, a.Jpg is skipped.
            foreach (String f in Directory.EnumerateFiles(this.SourceImagesPath, "*.*", SearchOption.TopDirectoryOnly).Where(s => s.EndsWith(".JPG") || s.EndsWith(".jpg")).ToArray())
            {
                 ImageFiles.Add(f);
            }
            // Frame order depends on this choice; with the default string sort, img10.jpg comes
            // before img2.jpg.
            if (UserSettings.IsUseNaturalSort)
            {
                ImageFiles.Sort(new NaturalComparer());
            }
            else
            {
                ImageFiles.Sort();
            }

            if (ImageFiles.Count > 0)
            {
                // Only the first image is measured, so the div assumes every frame shares its
                // size. The image is disposed at once to release the lock that Image.FromFile
                // holds on the file.
                Image i = Image.FromFile(ImageFiles[0]);
                ImageSize = i.Size;
                i.Dispose();
            }
        }

        /// <summary>
        /// Nothing is written when no image path is set. Otherwise any earlier j360 output is
        /// deleted first, so a rerun replaces old output rather than merging with it.
        /// </summary>
        public void GenerateJ360Script()
        {
            if (String.IsNullOrEmpty(this.SourceImagesPath)) {
                return;
            }

            this.OutputDirectory = Path.Combine(RootScriptDirectory, OutputDirectories.j360.ToString());
            this.CreateOutputDirectory(this.OutputDirectory);

            String imagesOutputDirectory = this.OutputDirectory;
            String scriptOutputDirectory = this.OutputDirectory;
            // In tree mode the page and text files stay in the j360 folder, while images and
            // scripts go into fresh Images and Scripts subfolders.
            if (UserSettings.IsUseTreeOutput)
            {
                imagesOutputDirectory = Path.Combine(OutputDirectory,  ImagePrefix);
                this.CreateOutputDirectory(imagesOutputDirectory);
                scriptOutputDirectory = Path.Combine(OutputDirectory, ScriptPrefix);
                this.CreateOutputDirectory(scriptOutputDirectory);
            }


            // Must be resolved before GenerateHeaderScript runs, because that method embeds it in
            // the first script tag. An empty setting is replaced by the bundled default name, and
            // that default is saved back to the settings.
            jQueryFilename = UserSettings.jQueryFilename;
            if (String.IsNullOrEmpty(jQueryFilename)) {
                jQueryFilename = UserSettings.jQueryFilename = "jquery-default.min.js";
            }

            int NumberOfImages = ImageFiles.Count();
            // The bar's maximum is the image count, because only the copy loop below calls
            // Increment.
            StandardProgressBar progressBar = new StandardProgressBar();
            progressBar.Count(NumberOfImages);
            progressBar.Text = "Generating J360 Script";
            progressBar.Show();
            progressBar.CentreInParrent();

            // The div markup serves as both the page body and the separate .js file; bodyScript is
            // only written to the -Body.txt file.
            String script = GenerateScript();
            headerScript = GenerateHeaderScript();
            this.bodyScript = GenerateBodyScript();
            htmlScript = GenerateHTMLScript(this.headerScript, script);

            progressBar.Message("Generating Scripts");
            progressBar.Refresh();

            String ScriptFilename = Path.Combine(OutputDirectory, scriptOutputDirectory, this.ProductName + ".js");
            String headerFilename = Path.Combine(OutputDirectory, this.ProductName + "-Head.txt");
            String bodyFilename = Path.Combine(OutputDirectory, this.ProductName + "-Body.txt");
            String htmlFilename = Path.Combine(OutputDirectory, this.ProductName + ".html");

            progressBar.Message("Saving Scripts");
            progressBar.Refresh();

            // Four outputs: the div markup as <name>.js, the head and body snippets as text files
            // for pasting into another page, and the complete standalone page.
            using (StreamWriter writer = new StreamWriter(ScriptFilename))
            {
                writer.Write(script);
            }
            using(StreamWriter writer = new StreamWriter(headerFilename))
            {
                writer.Write(headerScript);
            }
            using (StreamWriter writer = new StreamWriter(bodyFilename))
            {
                writer.Write(this.bodyScript);
            }
            using (StreamWriter writer = new StreamWriter(htmlFilename))
            {
                writer.Write(this.htmlScript);
            }

            // The jQuery file is copied from the Scripts folder under the application directory
            // with no existence check, so a missing file throws here; j360.js below is copied only
            // when present.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Scripts\" + jQueryFilename), Path.Combine(scriptOutputDirectory, jQueryFilename), true);

            String j360File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Scripts\" + "j360.js");
            if (System.IO.File.Exists(j360File))
            {
                System.IO.File.Copy(j360File, Path.Combine(scriptOutputDirectory, "j360.js"), true);
            }

            // Images keep their original names, which matches the src values GenerateScript wrote
            // from the same list.
            foreach (String sourceImageFilename in this.ImageFiles)
            {
                String filename = Path.GetFileName(sourceImageFilename);
                String destFilename = Path.Combine(imagesOutputDirectory, filename);
                progressBar.Message("Image: " + filename + " - Copying file to Images");
                progressBar.Refresh();
                System.IO.File.Copy(sourceImageFilename, destFilename, true);
                progressBar.Increment();
            }
            progressBar.Dispose();
        }

        /// <summary>
        /// Removes the folder and everything in it if it exists, then recreates it empty; a null
        /// folder is ignored.
        /// </summary>
        private void CreateOutputDirectory(String folder)
        {
            if (folder == null) {
                return;
            }
            if (Directory.Exists(folder))
            {
                DirectoryInfo target = new DirectoryInfo(folder);
                target.Delete(true);
            }
            Directory.CreateDirectory(folder);
        }

        /// <summary>
        /// Produces the head block in this order: jQuery, then j360.js, then an inline ready
        /// handler that calls j360 on the element whose id is ProductName. The handler calls a j360
        /// method on a jQuery object, so both files must load before it runs. Example: name Mug in
        /// tree mode gives Scripts/jquery-default.min.js, Scripts/j360.js and
        /// jQuery('#Mug').j360().
        /// </summary>
        private String GenerateHeaderScript()
        {
            String scriptSnippet = String.Format("<script src=\"{0}{1}\" type=\"text/javascript\"></script>\n", this.HTMLScriptsPath, jQueryFilename);

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(scriptSnippet);
            sb.AppendFormat("<script src=\"{0}j360.js\" type=\"text/javascript\"></script>\n", HTMLScriptsPath);
            sb.AppendFormat("<script type=\"text/javascript\">");
            sb.Append("jQuery(document).ready(function () {");
            sb.AppendFormat("jQuery('#{0}').j360();", ProductName);
            sb.Append("});</script>\n");

            return sb.ToString();
        }

        /// <summary>
        /// Same head block laid out with tabs and newlines; here the jQuery src has no folder
        /// prefix, while j360.js does.
        /// </summary>
        private String GenerateTestHeaderScript()
        {
            String scriptSnippet = "<script src=\"" + jQueryFilename + "\" type=\"text/javascript\"></script>\n";

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(scriptSnippet);
            sb.AppendFormat("<script src=\"{0}j360.js\" type=\"text/javascript\"></script>\n", HTMLScriptsPath);
            sb.AppendFormat("<script type=\"text/javascript\">\n");
            sb.Append("\tjQuery(document).ready(function () {\n");
            sb.AppendFormat("\t\tjQuery('#{0}').j360();\n", ProductName);
            sb.Append("\t});\n");
            sb.AppendFormat("</script>\n");

            return sb.ToString();
        }

        /// <summary>
        /// Snippet for the -Body.txt file, built around a tag that loads &lt;ProductName&gt;.js
        /// through the scripts prefix.
        /// </summary>
        private String GenerateBodyScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<script type=\"text/javascript\">\n");
            sb.AppendFormat("\t<script src=\"{0}", HTMLScriptsPath);
            sb.Append(ProductName);
            sb.Append(".js\" type=\"text/javascript\"></script>\n");
            sb.Append("</script>\n");

            return sb.ToString();
        }

        /// <summary>
        /// Tab-indented tag loading &lt;ProductName&gt;.js with no folder prefix.
        /// </summary>
        private String GenerateTestBodyScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("\t<script src=\"");
            sb.Append(ProductName);
            sb.Append(".js\" type=\"text/javascript\"></script>\n");

            return sb.ToString();
        }

        /// <summary>
        /// Builds the div that j360 acts on, sized to ImageSize and holding one img per file in
        /// list order. Example: name Mug at 800x600 with C:\p\a.jpg and C:\p\b.jpg in tree mode
        /// gives &lt;div id='Mug' style='width: 800px; height: 600px; overflow: hidden'/&gt;,
        /// followed by img tags for Images/a.jpg and Images/b.jpg.
        /// </summary>
        private String GenerateScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<div id='{0}' style='width: {1}px; height: {2}px; overflow: hidden'/>\n", ProductName, ImageSize.Width, ImageSize.Height);

            foreach (string image in ImageFiles)
            {
                // This keeps only the text after the last path separator, which is the bare file
                // name.
                int lastIndex = image.LastIndexOf(Path.DirectorySeparatorChar);
                String filename = image.Substring(lastIndex + 1);
                sb.AppendFormat("<img src='{0}{1}' />\n", HTMLImagesPath, filename);
            }
            sb.AppendFormat("</div>\n");

            return sb.ToString();
        }


        /// <summary>
        /// Wraps the existing &lt;ProductName&gt;.gif from the GIF source folder in a page under
        /// &lt;root&gt;/GIF. Both empty checks run before the output folder is cleared, so a
        /// skipped run leaves earlier output in place. The local OutputDirectory hides the field of
        /// the same name, and the field keeps whatever value GenerateJ360Script gave it.
        /// </summary>
        public void GenerateAnimatedGIFScript()
        {
            if (String.IsNullOrEmpty(RootScriptDirectory))
            {
                return;
            }
            //Check animated GIF is not empty, bail if it is
            String OutputDirectory = Path.Combine(RootScriptDirectory, OutputDirectories.GIF.ToString());
            if (IOHelpers.IsDirectoryEmpty(GIFSourceDirectory))
            {
                return;
            }
            this.CreateOutputDirectory(OutputDirectory);

            String gifFileName = this.ProductName + ".gif";
            String imagesOutputDirectory = OutputDirectory;
            String scriptOutputDirectory = OutputDirectory;
            if (UserSettings.IsUseTreeOutput)
            {
                imagesOutputDirectory = Path.Combine(OutputDirectory, ImagePrefix);
                this.CreateOutputDirectory(imagesOutputDirectory);
                scriptOutputDirectory = Path.Combine(OutputDirectory, ScriptPrefix);
                this.CreateOutputDirectory(scriptOutputDirectory);
            }
            String htmlFilename = Path.Combine(OutputDirectory, this.ProductName + ".html");

            // A plain image needs no head scripts. The shared headerScript and bodyScript fields
            // are overwritten, so after this call they hold GIF content.
            headerScript = "";
            // The img refers to the GIF by bare name, so the GIF is copied next to the page, not
            // into the Images subfolder.
            bodyScript = "<p align=\"center\"><img src=\"" + gifFileName + "\" /></p>";
            // If the source folder has no <ProductName>.gif, this copy throws after the output
            // folder has already been recreated.
            File.Copy(Path.Combine(GIFSourceDirectory, gifFileName), Path.Combine(OutputDirectory, gifFileName), true);

            using (StreamWriter writer = new StreamWriter(htmlFilename))
            {
                writer.Write(GenerateHTMLScript(headerScript, bodyScript));
            }
        }

        /// <summary>
        /// Shared page template: XHTML 1.0 Transitional, UTF-8, ProductName as the title, the given
        /// header inside head and the given body inside body. Neither argument is escaped, so both
        /// go in as raw markup.
        /// </summary>
        private String GenerateHTMLScript(String headerScript, String bodyScript)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            sb.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
            sb.AppendLine("<head>");
            sb.AppendLine("<meta content=\"text/html; charset=utf-8\" http-equiv=\"Content-Type\" />");
            sb.AppendFormat("<title>{0}</title>", ProductName);
            sb.AppendLine();
            sb.AppendLine(headerScript);
            sb.AppendLine("</head>");
            sb.AppendLine();
            sb.AppendLine("<body>");
            sb.AppendLine();
            sb.AppendLine(bodyScript);
            sb.AppendLine("</body>");
            sb.AppendLine();
            sb.AppendLine("</html>");

            return sb.ToString();
        }
    }
}
