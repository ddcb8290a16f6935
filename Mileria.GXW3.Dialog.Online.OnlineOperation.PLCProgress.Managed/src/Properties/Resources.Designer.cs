namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.R" +
                            "esources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap DOWNLOAD_01 {
            get {
                object obj = ResourceManager.GetObject("DOWNLOAD_01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DOWNLOAD_02 {
            get {
                object obj = ResourceManager.GetObject("DOWNLOAD_02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DOWNLOAD_03 {
            get {
                object obj = ResourceManager.GetObject("DOWNLOAD_03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DOWNLOAD_04 {
            get {
                object obj = ResourceManager.GetObject("DOWNLOAD_04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DOWNLOAD_05 {
            get {
                object obj = ResourceManager.GetObject("DOWNLOAD_05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DOWNLOAD_06 {
            get {
                object obj = ResourceManager.GetObject("DOWNLOAD_06", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DOWNLOAD_07 {
            get {
                object obj = ResourceManager.GetObject("DOWNLOAD_07", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DOWNLOAD_08 {
            get {
                object obj = ResourceManager.GetObject("DOWNLOAD_08", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DOWNLOAD_09 {
            get {
                object obj = ResourceManager.GetObject("DOWNLOAD_09", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DOWNLOAD_10 {
            get {
                object obj = ResourceManager.GetObject("DOWNLOAD_10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DOWNLOAD_11 {
            get {
                object obj = ResourceManager.GetObject("DOWNLOAD_11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap HDtoPLC {
            get {
                object obj = ResourceManager.GetObject("HDtoPLC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PCtoHD {
            get {
                object obj = ResourceManager.GetObject("PCtoHD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PCtoPLC {
            get {
                object obj = ResourceManager.GetObject("PCtoPLC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PCtoPLC_PTN1 {
            get {
                object obj = ResourceManager.GetObject("PCtoPLC_PTN1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap UPLOAD_01 {
            get {
                object obj = ResourceManager.GetObject("UPLOAD_01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap UPLOAD_02 {
            get {
                object obj = ResourceManager.GetObject("UPLOAD_02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap UPLOAD_03 {
            get {
                object obj = ResourceManager.GetObject("UPLOAD_03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap UPLOAD_04 {
            get {
                object obj = ResourceManager.GetObject("UPLOAD_04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap UPLOAD_05 {
            get {
                object obj = ResourceManager.GetObject("UPLOAD_05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap UPLOAD_06 {
            get {
                object obj = ResourceManager.GetObject("UPLOAD_06", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap UPLOAD_07 {
            get {
                object obj = ResourceManager.GetObject("UPLOAD_07", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap UPLOAD_08 {
            get {
                object obj = ResourceManager.GetObject("UPLOAD_08", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap UPLOAD_09 {
            get {
                object obj = ResourceManager.GetObject("UPLOAD_09", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap UPLOAD_10 {
            get {
                object obj = ResourceManager.GetObject("UPLOAD_10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap UPLOAD_11 {
            get {
                object obj = ResourceManager.GetObject("UPLOAD_11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
