/*
 * Resolves file names against the application's base directory, inserting a Bin subfolder when
 * that directory differs from the current working directory.
 */
using System;
using System.IO;

namespace MVVM.ViewModels
{
    public class DirectoryUtil
    {
        public static string GetCurrentDomainDirectory()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            // The comparison is exact string equality after appending a backslash to the current
            // directory, so a difference in letter case or in the trailing separator adds Bin.
            if ((Environment.CurrentDirectory + @"\") != path)
            {
                path += @"Bin\";
            }
            return path;
        }

        public static string GetCurrentDomainDirectory(string fileName)
        {
            string path = GetCurrentDomainDirectory() + fileName;
            var index = fileName.IndexOf('\\');
            // Only names containing a backslash, such as ..\Lib.dll, are normalized by
            // Path.GetFullPath.
            if (index != -1)
                path = Path.GetFullPath(path);
            return path;
        }
    }
}
