using System;
using System.IO;

namespace Stimulsoft.Tests
{
    /// <summary>
    /// The files of the repository that the tests read (a part's XAML or data files), found from the tests' output
    /// folder up.
    /// </summary>
    internal static class RepositoryFiles
    {
        #region Methods
        /// <summary>
        /// Returns the full path of a file given by its path from the repository's root.
        /// </summary>
        public static string GetPath(string relativePath)
        {
            // Walks from the output folder up to the root, so the file is found at whatever depth
            // the build puts its output.
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, relativePath);
                if (File.Exists(path)) return path;
            }
            // Reached only when no folder up to the root holds the file.
            throw new FileNotFoundException(relativePath);
        }
        #endregion
    }
}
