namespace Mileria.GXW3.WorkWindow.Comparison.Properties {

    /// <summary>
    ///   The assembly's resources (src/Properties/Resources.resx: its page icons, plain placeholder
    ///   drawings).
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Mileria.GXW3.WorkWindow.Comparison.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap ComparisonNextDiff {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ComparisonNextDiff", null)));
            }
        }

        internal static global::System.Drawing.Bitmap ComparisonPrevDiff {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ComparisonPrevDiff", null)));
            }
        }

        internal static global::System.Drawing.Bitmap ComparisonReturnSummary {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ComparisonReturnSummary", null)));
            }
        }

        internal static global::System.Drawing.Bitmap ComparisonCloseDetail {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ComparisonCloseDetail", null)));
            }
        }

        internal static global::System.Drawing.Bitmap ComparisonCloseAll {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ComparisonCloseAll", null)));
            }
        }

        internal static global::System.Drawing.Bitmap ComparisonDisplaySwitching {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ComparisonDisplaySwitching", null)));
            }
        }

        internal static global::System.Drawing.Bitmap ComparisonExportCsv {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ComparisonExportCsv", null)));
            }
        }

        internal static global::System.Drawing.Bitmap Copy {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Copy", null)));
            }
        }

        internal static global::System.Drawing.Bitmap ArrowHead_Down {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ArrowHead_Down", null)));
            }
        }

        internal static global::System.Drawing.Bitmap ArrowHead_Up {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ArrowHead_Up", null)));
            }
        }
    }
}
