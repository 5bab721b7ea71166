using System;
using System.IO;

namespace TorsaZo.Utils.Helpers
{
    /// <summary>
    /// Provides extension methods for DirectoryInfo.
    /// </summary>
    public static class DirectoryInfoExtensions
    {
        /// <summary>
        /// Copies this directory to another directory. The copy operation
        /// includes the contents of the directory (the child files and folders).
        /// </summary>
        /// <param name="source">This DirectoryInfo.</param>
        /// <param name="destDirectory">The directory to copy to.</param>
        /// <param name="recursive">
        /// True to copy subdirectories and all child files and directories;
        /// false to only copy the contents of this directory.
        /// </param>
        public static void CopyTo(this DirectoryInfo source, string destDirectory, bool recursive)
        {
            // The recursive call also passes through these checks for each subdirectory.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (destDirectory == null)
            {
                throw new ArgumentNullException("destDirectory");
            }

            if (!source.Exists)
            {
                throw new DirectoryNotFoundException("Source directory not found: " + source.FullName);
            }

            DirectoryInfo dest = new DirectoryInfo(destDirectory);

            // Create also makes any missing parent folders of the destination.
            if (!dest.Exists)
            {
                dest.Create();
            }

            // copy all child files
            foreach (FileInfo file in source.GetFiles())
            {
                // Overwrite is true, so files already at the destination with the same name are
                // replaced.
                file.CopyTo(Path.Combine(dest.FullName, file.Name), true);
            }

            // recursively copy child directories
            if (recursive)
            {
                foreach (DirectoryInfo dir in source.GetDirectories())
                {
                    // Subfolders are always copied recursively once recursion is on, whatever
                    // depth.
                    CopyTo(dir, Path.Combine(dest.FullName, dir.Name), true);
                }
            }
        }
    }
}
