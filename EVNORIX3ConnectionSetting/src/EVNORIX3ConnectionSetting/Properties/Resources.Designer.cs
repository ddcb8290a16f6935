namespace EVNORIX3ConnectionSetting.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EVNORIX3ConnectionSetting.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、
        ///   すべてのリソース検索に対する現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   BlunkSlot に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string BlunkSlot {
            get {
                return ResourceManager.GetString("BlunkSlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ConnectedCPU に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConnectedCPU {
            get {
                return ResourceManager.GetString("ConnectedCPU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   @&quot;CPU EMULATOR Setting&quot; に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string DialogTitle {
            get {
                return ResourceManager.GetString("DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FailedReadSystemInfo に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FailedReadSystemInfo {
            get {
                return ResourceManager.GetString("FailedReadSystemInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotExistSimulatorMessage {
            get {
                return ResourceManager.GetString("NotExistSimulatorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotExistUnitInfo {
            get {
                return ResourceManager.GetString("NotExistUnitInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unmatch System に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotMatchSystem {
            get {
                return ResourceManager.GetString("NotMatchSystem", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap NotMatchSystemIcon {
            get {
                object obj = ResourceManager.GetObject("NotMatchSystemIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Unmatch system configuration. に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotMatchSystemInfoMessage {
            get {
                return ResourceManager.GetString("NotMatchSystemInfoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OccupiedSlot に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OccupiedSlot {
            get {
                return ResourceManager.GetString("OccupiedSlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OwnCPU に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OwnCPU {
            get {
                return ResourceManager.GetString("OwnCPU", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap OwnCpuIcon {
            get {
                object obj = ResourceManager.GetObject("OwnCpuIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string TerminatedSimulatorMessage {
            get {
                return ResourceManager.GetString("TerminatedSimulatorMessage", resourceCulture);
            }
        }
    }
}
