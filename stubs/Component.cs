// Stand-in for the office suite's .NET bridge wrapper (OpenOfficeLib), which no registry serves.
using System;
using System.IO;

namespace OpenOfficeLib.Document
{
    public static class Component
    {
        /// <summary>
        /// Turns a file system path into the file URL that the office suite loads and stores by.
        /// </summary>
        public static string PathConverter(string path)
        {
            return new Uri(Path.GetFullPath(path)).AbsoluteUri;
        }
    }
}
