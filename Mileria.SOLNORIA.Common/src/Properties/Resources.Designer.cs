namespace Mileria.SOLNORIA.Common.Properties {
    /// <summary>
    ///   指定された型が強く型付けされたリソース クラスで、ローカライズされた文字列などを検索するためのものです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動的に生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Mileria.SOLNORIA.Common.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap COPY_BMP {
            get {
                object obj = ResourceManager.GetObject("COPY_BMP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string FUNCTION_NAME_PROFILE_DELETE {
            get {
                return ResourceManager.GetString("FUNCTION_NAME_PROFILE_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string FUNCTION_NAME_PROFILE_REGISTER {
            get {
                return ResourceManager.GetString("FUNCTION_NAME_PROFILE_REGISTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MESSAGEBOX_CAPTION {
            get {
                return ResourceManager.GetString("MESSAGEBOX_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap MODULE_ABSENT {
            get {
                object obj = ResourceManager.GetObject("MODULE_ABSENT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap MODULE_PRESENT {
            get {
                object obj = ResourceManager.GetObject("MODULE_PRESENT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00010001 {
            get {
                return ResourceManager.GetString("MSTSTRING_00010001", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00010002 {
            get {
                return ResourceManager.GetString("MSTSTRING_00010002", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00010003 {
            get {
                return ResourceManager.GetString("MSTSTRING_00010003", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00010004 {
            get {
                return ResourceManager.GetString("MSTSTRING_00010004", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00010005 {
            get {
                return ResourceManager.GetString("MSTSTRING_00010005", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00010006 {
            get {
                return ResourceManager.GetString("MSTSTRING_00010006", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00010007 {
            get {
                return ResourceManager.GetString("MSTSTRING_00010007", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00010008 {
            get {
                return ResourceManager.GetString("MSTSTRING_00010008", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00010009 {
            get {
                return ResourceManager.GetString("MSTSTRING_00010009", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00010010 {
            get {
                return ResourceManager.GetString("MSTSTRING_00010010", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00020001 {
            get {
                return ResourceManager.GetString("MSTSTRING_00020001", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00020003 {
            get {
                return ResourceManager.GetString("MSTSTRING_00020003", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00020004 {
            get {
                return ResourceManager.GetString("MSTSTRING_00020004", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00020005 {
            get {
                return ResourceManager.GetString("MSTSTRING_00020005", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00020006 {
            get {
                return ResourceManager.GetString("MSTSTRING_00020006", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00030004 {
            get {
                return ResourceManager.GetString("MSTSTRING_00030004", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00030005 {
            get {
                return ResourceManager.GetString("MSTSTRING_00030005", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00030006 {
            get {
                return ResourceManager.GetString("MSTSTRING_00030006", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00080001 {
            get {
                return ResourceManager.GetString("MSTSTRING_00080001", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00080002 {
            get {
                return ResourceManager.GetString("MSTSTRING_00080002", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00080003 {
            get {
                return ResourceManager.GetString("MSTSTRING_00080003", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00080004 {
            get {
                return ResourceManager.GetString("MSTSTRING_00080004", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00110001 {
            get {
                return ResourceManager.GetString("MSTSTRING_00110001", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00130001 {
            get {
                return ResourceManager.GetString("MSTSTRING_00130001", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00140001 {
            get {
                return ResourceManager.GetString("MSTSTRING_00140001", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00140002 {
            get {
                return ResourceManager.GetString("MSTSTRING_00140002", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00140003 {
            get {
                return ResourceManager.GetString("MSTSTRING_00140003", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00140004 {
            get {
                return ResourceManager.GetString("MSTSTRING_00140004", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string MSTSTRING_00140005 {
            get {
                return ResourceManager.GetString("MSTSTRING_00140005", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon NETPARAM {
            get {
                object obj = ResourceManager.GetObject("NETPARAM", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap NON_PROFILE_FIGURE {
            get {
                object obj = ResourceManager.GetObject("NON_PROFILE_FIGURE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon NON_PROFILE_ICO {
            get {
                object obj = ResourceManager.GetObject("NON_PROFILE_ICO", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap OUTPUT_WINDOW_BMP {
            get {
                object obj = ResourceManager.GetObject("OUTPUT_WINDOW_BMP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWND_BUTTON_ERROR {
            get {
                return ResourceManager.GetString("OUTWND_BUTTON_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWND_BUTTON_ERROR_NUM {
            get {
                return ResourceManager.GetString("OUTWND_BUTTON_ERROR_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWND_BUTTON_INFORMATION {
            get {
                return ResourceManager.GetString("OUTWND_BUTTON_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWND_BUTTON_INFORMATION_NUM {
            get {
                return ResourceManager.GetString("OUTWND_BUTTON_INFORMATION_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWND_BUTTON_WARNING {
            get {
                return ResourceManager.GetString("OUTWND_BUTTON_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWND_BUTTON_WARNING_NUM {
            get {
                return ResourceManager.GetString("OUTWND_BUTTON_WARNING_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWND_CONTEXTMENU_CLEAR {
            get {
                return ResourceManager.GetString("OUTWND_CONTEXTMENU_CLEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWND_CONTEXTMENU_COPY {
            get {
                return ResourceManager.GetString("OUTWND_CONTEXTMENU_COPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWND_CONTEXTMENU_JUMP {
            get {
                return ResourceManager.GetString("OUTWND_CONTEXTMENU_JUMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWND_CONTEXTMENU_SELECTALL {
            get {
                return ResourceManager.GetString("OUTWND_CONTEXTMENU_SELECTALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWND_MESSAGE_PREFIX_ERROR {
            get {
                return ResourceManager.GetString("OUTWND_MESSAGE_PREFIX_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWND_MESSAGE_PREFIX_INFORMATION {
            get {
                return ResourceManager.GetString("OUTWND_MESSAGE_PREFIX_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWND_MESSAGE_PREFIX_WARNING {
            get {
                return ResourceManager.GetString("OUTWND_MESSAGE_PREFIX_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWNDSTRING_00010001 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00010001", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWNDSTRING_00010002 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00010002", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWNDSTRING_00010004 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00010004", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWNDSTRING_00010005 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00010005", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string OUTWNDSTRING_00010006 {
            get {
                return ResourceManager.GetString("OUTWNDSTRING_00010006", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap PASTE_BMP {
            get {
                object obj = ResourceManager.GetObject("PASTE_BMP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ALLCHK&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string PROFILE_MANAGEMENT_ALL_CHECK {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_ALL_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Close&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string PROFILE_MANAGEMENT_CLOSE {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_CLOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Delete&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string PROFILE_MANAGEMENT_DELETE {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Delete Complete.&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string PROFILE_MANAGEMENT_DELETE_COMPLETE {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_DELETE_COMPLETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Delete Failed&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string PROFILE_MANAGEMENT_DELETE_FAILED {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_DELETE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Deleting following profiles...&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string PROFILE_MANAGEMENT_DELETE_PROGRESS_DECRIPTION {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_DELETE_PROGRESS_DECRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Delete Profile&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string PROFILE_MANAGEMENT_DELETE_PROGRESS_TITLE {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_DELETE_PROGRESS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Search&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string PROFILE_MANAGEMENT_SEARCH {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_SEARCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Searching...&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string PROFILE_MANAGEMENT_SEARCH_ELEMENT {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_SEARCH_ELEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Search words&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string PROFILE_MANAGEMENT_SEARCH_WORDS {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_SEARCH_WORDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Profile Management&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string PROFILE_MANAGEMENT_TITLE {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;UNALLCHK&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string PROFILE_MANAGEMENT_UNALL_CHECK {
            get {
                return ResourceManager.GetString("PROFILE_MANAGEMENT_UNALL_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;{currentValue}/{maxValue}&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string PROGRESS_DLG_PROGRESS_FORMAT {
            get {
                return ResourceManager.GetString("PROGRESS_DLG_PROGRESS_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string RANGE_DELIMITER {
            get {
                return ResourceManager.GetString("RANGE_DELIMITER", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static string RANGE_FORMAT {
            get {
                return ResourceManager.GetString("RANGE_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap ROW_MOVEDOWN_BMP {
            get {
                object obj = ResourceManager.GetObject("ROW_MOVEDOWN_BMP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap ROW_MOVEUP_BMP {
            get {
                object obj = ResourceManager.GetObject("ROW_MOVEUP_BMP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;Output&gt; のローカライズされた文字列を検索します。
        /// </summary>
        public static string TITLE_OUTPUT {
            get {
                return ResourceManager.GetString("TITLE_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///    のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap UNIT_WINDOW_BMP {
            get {
                object obj = ResourceManager.GetObject("UNIT_WINDOW_BMP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
