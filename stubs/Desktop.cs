// Stand-in for the office suite's desktop and its loaded documents. The office suite is a host
// program and is not rebuilt: storing a document hands the conversion to LibreOffice, run as
// `soffice --headless --convert-to <extension> --outdir <folder> <file>`.
using System;
using System.Diagnostics;
using System.IO;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;

namespace OpenOfficeLib.Connection
{
    internal class Desktop : XDesktop, XComponentLoader
    {
        /// <summary>
        /// Loads nothing and ignores every argument but the URL, unlike the office suite, which
        /// opens the document here; storeAsURL does the real work.
        /// </summary>
        public XComponent loadComponentFromURL(string URL, string TargetFrameName, int SearchFlags, PropertyValue[] Arguments)
        {
            return new LoadedDocument(new Uri(URL).LocalPath);
        }

        /// <summary>
        /// Does nothing here, whereas the office suite's terminate asks the office to shut down.
        /// </summary>
        public void terminate() { }
    }

    internal class LoadedDocument : XComponent, XStorable
    {
        private readonly string fileName;

        public LoadedDocument(string fileName)
        {
            this.fileName = fileName;
        }

        public void storeAsURL(string URL, PropertyValue[] Arguments)
        {
            string target = new Uri(URL).LocalPath;
            string outDir = Path.GetDirectoryName(target);
            string written = Path.Combine(outDir, Path.GetFileNameWithoutExtension(fileName) + Path.GetExtension(target));
            File.Delete(written);
            ProcessStartInfo psi = new ProcessStartInfo("soffice",
                "--headless --convert-to " + Path.GetExtension(target).TrimStart('.') +
                " --outdir \"" + outDir + "\" \"" + fileName + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process soffice = Process.Start(psi))
            {
                string output = soffice.StandardOutput.ReadToEnd() + soffice.StandardError.ReadToEnd();
                soffice.WaitForExit();
                if (soffice.ExitCode != 0 || !File.Exists(written))
                    throw new IOException("soffice could not store " + fileName + " as " + target + ": " + output);
                if (written != target)
                {
                    File.Delete(target);
                    File.Move(written, target);
                }
            }
        }

        public void dispose() { }
    }
}
