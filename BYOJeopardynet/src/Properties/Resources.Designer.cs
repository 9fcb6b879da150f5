namespace BYOJeopardy_net.Properties {
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up the images in Resources.resx.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BYOJeopardy_net.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap cancel {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cancel"); }
        }

        internal static System.Drawing.Bitmap exec {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exec"); }
        }

        internal static System.Drawing.Bitmap gohome {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gohome"); }
        }

        internal static System.Drawing.Bitmap ok {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ok"); }
        }
    }
}
