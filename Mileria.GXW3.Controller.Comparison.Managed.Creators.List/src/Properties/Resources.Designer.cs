namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Properties {

    /// <summary>
    ///   The assembly's resources (src/Properties/Resources.resx: the summary page icon, a plain
    ///   placeholder drawing).
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Mileria.GXW3.Controller.Comparison.Managed.Creators.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Summary {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Summary", null)));
            }
        }
    }
}
