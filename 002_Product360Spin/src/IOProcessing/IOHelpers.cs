using LighthouseHelpers;
using Product_360_Spin.Classes;
using Product_360_Spin.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Product_360_Spin.IOProcessing
{
    /// <summary>
    /// File and folder jobs for the product folders: listing images, naming new files, importing,
    /// clearing folders and the folder and file dialogs.
    /// </summary>
    internal static class IOHelpers
    {
        /// <summary>
        /// Extensions, lower case, that count as image files for listing and for the import dialog.
        /// </summary>
        private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };

        /// <summary>
        /// True when the folder exists and holds at least one file, in it or in a subfolder.
        /// </summary>
        public static bool IsFilesExist(string path)
        {
            return Directory.Exists(path) && Directory.EnumerateFiles(path, "*", SearchOption.AllDirectories).Any();
        }

        /// <summary>
        /// True when the folder is missing or holds no files or folders.
        /// </summary>
        public static bool IsDirectoryEmpty(string path)
        {
            return !Directory.Exists(path) || !Directory.EnumerateFileSystemEntries(path).Any();
        }

        /// <summary>
        /// Deletes every file and subfolder inside the folder; the folder itself is kept. A missing
        /// folder is left alone.
        /// </summary>
        public static void PurgeDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                return;
            }
            DirectoryInfo di = new DirectoryInfo(path);
            foreach (FileInfo file in di.GetFiles())
            {
                file.Delete();
            }
            foreach (DirectoryInfo dir in di.GetDirectories())
            {
                dir.Delete(true);
            }
            Logger.Info($"PurgeDirectory(): {path}");
        }

        /// <summary>
        /// Total size in bytes of the files in the folder and its subfolders; 0 for a missing folder.
        /// </summary>
        public static long GetSizeOfDirectory(DirectoryInfo di)
        {
            if (!di.Exists)
            {
                return 0;
            }
            return di.EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
        }

        /// <summary>
        /// Full paths of the image files in the folder (not its subfolders), in natural order when
        /// UserSettings.IsUseNaturalSort is set, else in plain string order. A missing folder gives
        /// an empty array.
        /// </summary>
        public static string[] GetImagefiles(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return new string[0];
            }
            List<string> files = Directory.EnumerateFiles(folder)
                .Where(f => ImageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .ToList();
            if (UserSettings.IsUseNaturalSort)
            {
                files.Sort(new NaturalComparer());
            }
            else
            {
                files.Sort();
            }
            return files.ToArray();
        }

        /// <summary>
        /// Same files and order as GetImagefiles, as a list.
        /// </summary>
        public static List<string> GetImageFilesList(string folder)
        {
            return GetImagefiles(folder).ToList();
        }

        /// <summary>
        /// Lets the user pick image files to import, starting in the product path. Cancel gives an
        /// empty list.
        /// </summary>
        internal static IEnumerable<string> GetImageFileList(IntPtr owner, Project project)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                string patterns = String.Join(";", ImageExtensions.Select(e => "*" + e));
                dialog.Filter = $"Image files ({patterns})|{patterns}|All files (*.*)|*.*";
                dialog.Multiselect = true;
                dialog.Title = "Import Images";
                dialog.InitialDirectory = project.ProductPath;
                if (dialog.ShowDialog(Control.FromHandle(owner)) == DialogResult.OK)
                {
                    return dialog.FileNames;
                }
            }
            return new string[0];
        }

        /// <summary>
        /// Lets the user choose a folder, starting at startPath. Cancel gives "".
        /// </summary>
        public static string BrowseForFolder(IntPtr owner, string startPath)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Select the product folder";
                dialog.SelectedPath = startPath;
                if (dialog.ShowDialog(Control.FromHandle(owner)) == DialogResult.OK)
                {
                    return dialog.SelectedPath;
                }
            }
            return "";
        }

        /// <summary>
        /// Full path of a file in the folder that is not taken yet, built as GetFilenameWithoutExtension
        /// with "." and ext added. For example "Mug" and "jpg" give path\Mug.jpg, or path\Mug_0001.jpg
        /// when Mug.jpg exists.
        /// </summary>
        public static string GetFilename(string path, string name, string ext)
        {
            return Path.Combine(path, GetFilenameWithoutExtension(path, name, ext) + "." + ext);
        }

        /// <summary>
        /// The name with a jpg extension. No folder is known, so the name is not checked against
        /// existing files.
        /// </summary>
        public static string GetFilename(string name)
        {
            return name + ".jpg";
        }

        /// <summary>
        /// A name, without folder or extension, whose name.ext is not taken in the folder: the name
        /// itself when it is free, else the first free name_0001, name_0002... A blank name gives
        /// the first free 0001, 0002...
        /// </summary>
        public static string GetFilenameWithoutExtension(string path, string name, string ext)
        {
            if (!String.IsNullOrWhiteSpace(name) && !File.Exists(Path.Combine(path, name + "." + ext)))
            {
                return name;
            }
            return GetNumberedFilename(path, name, ext);
        }

        /// <summary>
        /// The first name_0001, name_0002... (0001, 0002... for a blank name) whose name.ext is not
        /// taken in the folder.
        /// </summary>
        private static string GetNumberedFilename(string path, string name, string ext)
        {
            int number = 1;
            string filename;
            do
            {
                filename = String.IsNullOrWhiteSpace(name) ? $"{number:D4}" : $"{name}_{number:D4}";
                number++;
            }
            while (File.Exists(Path.Combine(path, filename + "." + ext)));
            return filename;
        }

        /// <summary>
        /// Copies each file into the destination and adds its new name to the project's list. The
        /// copies are named name.ext for one file, or name_0001.ext, name_0002... for more; a blank
        /// name keeps each file's own name and extension. Names already taken are skipped, so no
        /// existing file is overwritten.
        /// </summary>
        internal static void ImportFileArray(Project project, string[] files, string destination, string name, string ext)
        {
            foreach (string file in files)
            {
                string filename;
                if (String.IsNullOrWhiteSpace(name))
                {
                    string extension = Path.GetExtension(file).TrimStart('.');
                    filename = GetFilenameWithoutExtension(destination, Path.GetFileNameWithoutExtension(file), extension) + "." + extension;
                }
                else if (files.Length == 1)
                {
                    filename = GetFilenameWithoutExtension(destination, name, ext) + "." + ext;
                }
                else
                {
                    filename = GetNumberedFilename(destination, name, ext) + "." + ext;
                }
                File.Copy(file, Path.Combine(destination, filename));
                project.AddImageFile(filename);
                Logger.Info($"ImportFileArray(): {file} imported as {filename}");
            }
        }
    }
}
