// Stand-in for the office suite's .NET bridge (the uno and unoidl.com.sun.star.* types), which
// no registry serves: only the types and members that OOfficeLibrary.Convert uses.
namespace uno
{
    public struct Any
    {
        public object Value;

        public Any(object value)
        {
            Value = value;
        }
    }
}

namespace unoidl.com.sun.star.uno
{
    public interface XComponentContext { }
}

namespace unoidl.com.sun.star.beans
{
    public class PropertyValue
    {
        public string Name;
        public global::uno.Any Value;
    }
}

namespace unoidl.com.sun.star.lang
{
    public interface XMultiServiceFactory { }

    public interface XComponent
    {
        void dispose();
    }
}

namespace unoidl.com.sun.star.frame
{
    using unoidl.com.sun.star.beans;
    using unoidl.com.sun.star.lang;

    public interface XDesktop
    {
        void terminate();
    }

    public interface XComponentLoader
    {
        XComponent loadComponentFromURL(string URL, string TargetFrameName, int SearchFlags, PropertyValue[] Arguments);
    }

    public interface XStorable
    {
        void storeAsURL(string URL, PropertyValue[] Arguments);
    }
}
