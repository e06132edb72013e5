namespace ResLibrary {
    
    /// <summary>
    ///   The one way into this library's resources: strings from Resources, images and icons
    ///   from Resources_File. Its type also names this assembly for callers that read the
    ///   embedded files (stylesheets, logo, cursors) with GetManifestResourceStream.
    /// </summary>
    public class ResObj {
        
        private static readonly ResObj m_Instance = new ResObj();
        
        private ResObj() {
        }
        
        public static ResObj Instance {
            get {
                return m_Instance;
            }
        }
        
        /// <summary>
        ///   Returns the string of the given id in the current UI culture, or null when there is none.
        /// </summary>
        public string GetString(string id) {
            return Resources.ResourceManager.GetString(id, Resources.Culture);
        }
        
        /// <summary>
        ///   Returns the image of the given id, or null when there is none.
        /// </summary>
        public global::System.Drawing.Bitmap GetBitmap(string id) {
            return ((global::System.Drawing.Bitmap)(GetObject(id)));
        }
        
        /// <summary>
        ///   Returns the image or icon of the given id, or null when there is none.
        /// </summary>
        public object GetObject(string id) {
            return Resources_File.ResourceManager.GetObject(id, Resources_File.Culture);
        }
    }
}
