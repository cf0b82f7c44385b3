// Stand-in for the Windows shell's COM library (Shell32): only the folder picker that the
// settings page calls, asking with this toolkit's folder dialog.
using System;
using System.Windows.Forms;

namespace Shell32
{
    public class ShellClass
    {
        /// <summary>
        /// Asks for a folder; null when the user cancels.
        /// </summary>
        public object BrowseForFolder(int hwnd, string title, int options, object rootFolder)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = title;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                return new Folder2(dialog.SelectedPath);
            }
        }
    }

    public class Folder2
    {
        public readonly FolderItem Self;

        public Folder2(string path)
        {
            Self = new FolderItem(path);
        }
    }

    public class FolderItem
    {
        public readonly string Path;

        public FolderItem(string path)
        {
            Path = path;
        }
    }
}
