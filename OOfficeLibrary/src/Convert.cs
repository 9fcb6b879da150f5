using System;
using OpenOfficeLib.Document;
using OpenOfficeLib.Connection;
using uno;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.uno;
using System.IO;

namespace OOfficeLibrary
{
    public class Convert
    {
        /// <summary>
        /// Converts MS Office Binary File types (such as *.doc, *.ppt and *.xls) into their Open Office counterparts (such as .odt, *.ods and *.odp) respectively.
        /// </summary>
        /// <param name="FileName">string full file path name of input MS Binary office file to convert</param>
        /// <returns>Returns string of new file path name in Open Office format.</returns>
        public static string importMicrosoftOfficeFile(string FileName)
        {
            XComponentContext xContext;
            XMultiServiceFactory xMSF;
            XDesktop xDesk;

            xContext = Connector.GetComponentContext();

            // get the remote office service manager
            xMSF = Connector.GetMultiServiceFactory(xContext);

            // get desktop instance
            xDesk = Connector.GetDesktop(xMSF);

            // UNO loads documents by URL rather than by file system path, so the path is converted
            // first.
            string sURL = Component.PathConverter(FileName);
            PropertyValue[] aArgs = new PropertyValue[2];
            aArgs[0] = new PropertyValue();
            aArgs[0].Name = "ReadOnly";
            aArgs[0].Value = new Any(false);
            aArgs[1] = new PropertyValue();
            aArgs[1].Name = "Hidden";
            aArgs[1].Value = new Any(true);
            
            // "_blank" opens the document in a new frame, and Hidden keeps that frame invisible to
            // the user.
            XComponent xComp = ((XComponentLoader)xDesk).loadComponentFromURL(sURL, "_blank", 0, aArgs);

            string newFileFormat = "";
            // The extensions are matched in any case, so "b.PPT" is taken as "b.ppt".
            switch (Path.GetExtension(FileName).ToLowerInvariant()) {
                case ".ppt":
                    newFileFormat = ".odp";
                    break;
                case ".doc":
                    newFileFormat = ".odt";
                    break;
                case ".xls":
                    newFileFormat = ".ods";
                    break;
                default:
                    newFileFormat = ".xxx";
                    break;
            }

            // The copy is written beside the original, so C:\a\b.doc becomes C:\a\b.odt.
            string newFileName = Path.ChangeExtension(FileName, newFileFormat);
            // The same ReadOnly and Hidden arguments are passed again when storing.
            string newFileNameURI = Component.PathConverter(newFileName);

            try {
                ((XStorable)xComp).storeAsURL(newFileNameURI, aArgs);
            } finally {
                // The document is released before the desktop is asked to terminate, so no open
                // component remains at shutdown, even when storing fails.
                xComp.dispose();
                xDesk.terminate();
            }

            return newFileName;
        }
    }
}
