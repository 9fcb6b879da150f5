/*
 * Builds test fixtures: a fresh temp folder, a small OpenDocument presentation written as a zip
 * package, soffice command-line conversions, and the content.xml text of any package. MakeOdp
 * composes content.xml from Shape and Slide fragments and writes each entry through Add.
 * ContentXml can read back either that package or a converted file that Soffice returns, and
 * NewFolder supplies the directory passed to both.
 */
using System.Diagnostics;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace Tests
{
    /// <summary>
    /// Test files: soffice conversions, and OpenDocument packages read and written with SharpZipLib.
    /// </summary>
    static class Office
    {
        public static string NewFolder()
        {
            // Each call gets a new random name under the shared "byoj-tests" folder, and
            // CreateDirectory also creates that parent when it is absent.
            string dir = Path.Combine(Path.GetTempPath(), "byoj-tests", Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Converts file with soffice into outDir and returns the new file.</summary>
        public static string Soffice(string file, string extension, string outDir)
        {
            // Paths are wrapped in quotes so spaces in them stay inside one argument, and soffice
            // is started directly rather than through the shell.
            Process p = Process.Start(new ProcessStartInfo("soffice",
                "--headless --convert-to " + extension + " --outdir \"" + outDir + "\" \"" + file + "\"") { UseShellExecute = false });
            p.WaitForExit();
            // The result is derived from the input name rather than from anything soffice reports:
            // converting "dir/rivers.odp" with "pdf" yields outDir/rivers.pdf.
            return Path.Combine(outDir, Path.GetFileNameWithoutExtension(file) + "." + extension);
        }

        public static string ContentXml(string package)
        {
            // The zip and the reader are both disposed on return, and the entry bytes are decoded
            // by StreamReader's default UTF-8.
            using (ZipFile zip = new ZipFile(package))
            using (StreamReader reader = new StreamReader(zip.GetInputStream(zip.GetEntry("content.xml"))))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// A presentation whose first slide holds the topic "Rivers" and, out of order, its amounts
        /// 200 and 100, and the topic "Lakes" with 100; each amount's click action shows its answer
        /// slide, which the question slide follows.
        /// </summary>
        public static string MakeOdp(string dir)
        {
            // In document order, the Rivers 200 shape comes before its 100 shape, yet its y of
            // 10.5cm places it below the 100 at 4.75cm. Click targets page2, page4 and page6 are
            // the answer slides, and page3, page5 and page7 follow each one.
            string content = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                "<office:document-content xmlns:office=\"urn:oasis:names:tc:opendocument:xmlns:office:1.0\"" +
                " xmlns:draw=\"urn:oasis:names:tc:opendocument:xmlns:drawing:1.0\"" +
                " xmlns:svg=\"urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0\"" +
                " xmlns:text=\"urn:oasis:names:tc:opendocument:xmlns:text:1.0\"" +
                " xmlns:presentation=\"urn:oasis:names:tc:opendocument:xmlns:presentation:1.0\"" +
                " xmlns:script=\"urn:oasis:names:tc:opendocument:xmlns:script:1.0\" xmlns:dom=\"http://www.w3.org/2001/xml-events\"" +
                " xmlns:xlink=\"http://www.w3.org/1999/xlink\" office:version=\"1.2\">" +
                "<office:body><office:presentation><draw:page draw:name=\"page1\">" +
                Shape("2.5cm", "1.25cm", "Rivers", null) + Shape("2.5cm", "10.5cm", "200", "page4") +
                Shape("2.5cm", "4.75cm", "100", "page2") + Shape("12.5cm", "1.25cm", "Lakes", null) +
                Shape("12.5cm", "4.75cm", "100", "page6") + "</draw:page>" +
                Slide("page2", "Nile") + Slide("page3", "The longest river") +
                Slide("page4", "Amazon") + Slide("page5", "The largest river") +
                Slide("page6", "Baikal") + Slide("page7", "The deepest lake") +
                "</office:presentation></office:body></office:document-content>";
            // The manifest lists only the package root and content.xml, matching the three entries
            // written below.
            string manifest = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                "<manifest:manifest xmlns:manifest=\"urn:oasis:names:tc:opendocument:xmlns:manifest:1.0\">" +
                "<manifest:file-entry manifest:full-path=\"/\" manifest:media-type=\"application/vnd.oasis.opendocument.presentation\"/>" +
                "<manifest:file-entry manifest:full-path=\"content.xml\" manifest:media-type=\"text/xml\"/></manifest:manifest>";
            string file = Path.Combine(dir, "rivers.odp");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(file)))
            {
                // Zip64 is switched off so entries carry plain zip headers without Zip64
                // extensions.
                zip.UseZip64 = UseZip64.Off;
                // The mimetype entry is written first, ahead of the manifest and content.
                Add(zip, "mimetype", "application/vnd.oasis.opendocument.presentation");
                Add(zip, "META-INF/manifest.xml", manifest);
                Add(zip, "content.xml", content);
            }
            return file;
        }

        static string Shape(string x, string y, string text, string page)
        {
            // A null page marks a topic heading with no action; otherwise "#page4" links the click
            // to the draw:page named page4.
            string click = page == null ? "" : "<office:event-listeners><presentation:event-listener script:event-name=\"dom:click\"" +
                " presentation:action=\"show\" xlink:href=\"#" + page + "\" xlink:type=\"simple\"/></office:event-listeners>";
            // Every shape is 8cm by 2cm, and text is placed into the markup as-is.
            return "<draw:custom-shape svg:x=\"" + x + "\" svg:y=\"" + y + "\" svg:width=\"8cm\" svg:height=\"2cm\">" +
                "<text:p>" + text + "</text:p>" + click + "<draw:enhanced-geometry draw:type=\"rectangle\"/></draw:custom-shape>";
        }

        static string Slide(string name, string text)
        {
            // The name becomes draw:name, the value that shape click links refer to.
            return "<draw:page draw:name=\"" + name + "\"><draw:frame svg:x=\"2cm\" svg:y=\"2cm\" svg:width=\"20cm\" svg:height=\"3cm\">" +
                "<draw:text-box><text:p>" + text + "</text:p></draw:text-box></draw:frame></draw:page>";
        }

        static void Add(ZipOutputStream zip, string name, string text)
        {
            // GetBytes emits no byte-order mark, so each entry holds only the text's UTF-8 bytes.
            byte[] data = Encoding.UTF8.GetBytes(text);
            // Starting a new entry closes the previous one, and disposing the stream in MakeOdp
            // finishes the last entry and the zip directory.
            zip.PutNextEntry(new ZipEntry(name));
            zip.Write(data, 0, data.Length);
        }
    }
}
