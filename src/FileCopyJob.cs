using System;
using System.IO;

namespace pspVideo9
{
    /// <summary>
    /// Copies, moves or deletes a set of files; SourceFiles and DestFiles pair up by index.
    /// </summary>
    public class FileCopyJob
    {
        public enum FileOperation
        {
            Copy,
            Move,
            Delete
        }

        public FileOperation Operation;
        public IntPtr OwnerWindow;
        public string[] SourceFiles;
        public string[] DestFiles;

        /// <summary>
        /// True when every file was done; a file that fails does not stop the others.
        /// </summary>
        public bool Execute()
        {
            bool done = true;
            for (int i = 0; i < SourceFiles.Length; i++)
            {
                try
                {
                    if (Operation == FileOperation.Delete)
                    {
                        File.Delete(SourceFiles[i]);
                    }
                    else if (Operation == FileOperation.Copy)
                    {
                        File.Copy(SourceFiles[i], DestFiles[i], true);
                    }
                    else
                    {
                        if (File.Exists(DestFiles[i]))
                        {
                            File.Delete(DestFiles[i]);
                        }
                        File.Move(SourceFiles[i], DestFiles[i]);
                    }
                }
                catch (Exception)
                {
                    done = false;
                }
            }
            return done;
        }
    }
}
