// Stand-in for the office suite's .NET bridge wrapper (OpenOfficeLib), which no registry serves.
// It holds only what OOfficeLibrary.Convert calls; the office suite itself is not rebuilt: the
// documents it loads are converted by LibreOffice's soffice (see Desktop.cs).
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.uno;

namespace OpenOfficeLib.Connection
{
    public static class Connector
    {
        public static XComponentContext GetComponentContext()
        {
            return new ComponentContext();
        }

        public static XMultiServiceFactory GetMultiServiceFactory(XComponentContext xContext)
        {
            return new ServiceManager();
        }

        public static XDesktop GetDesktop(XMultiServiceFactory xMSF)
        {
            return new Desktop();
        }

        private class ComponentContext : XComponentContext { }

        private class ServiceManager : XMultiServiceFactory { }
    }
}
