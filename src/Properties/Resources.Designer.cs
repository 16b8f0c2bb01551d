namespace VALRELIO.Studio.Controls.Properties {
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("VALRELIO.Studio.Controls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap add2 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add2")));
            }
        }
        
        internal static System.Drawing.Bitmap Img_BizForm {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Img_BizForm")));
            }
        }
    }
}
