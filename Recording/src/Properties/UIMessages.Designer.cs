namespace Recording.Properties {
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
    internal class UIMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UIMessages() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Recording.Properties.UIMessages", typeof(UIMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        internal static string MI_00000002 {
            get {
                return ResourceManager.GetString("MI_00000002", resourceCulture);
            }
        }
        
        internal static string MI_00000004 {
            get {
                return ResourceManager.GetString("MI_00000004", resourceCulture);
            }
        }
        
        internal static string MI_00000005 {
            get {
                return ResourceManager.GetString("MI_00000005", resourceCulture);
            }
        }
        
        internal static string MI_00000006 {
            get {
                return ResourceManager.GetString("MI_00000006", resourceCulture);
            }
        }
        
        internal static string MI_00000008 {
            get {
                return ResourceManager.GetString("MI_00000008", resourceCulture);
            }
        }
        
        internal static string MI_00000009 {
            get {
                return ResourceManager.GetString("MI_00000009", resourceCulture);
            }
        }
        
        internal static string MI_00000010 {
            get {
                return ResourceManager.GetString("MI_00000010", resourceCulture);
            }
        }
        
        internal static string MI_00000011 {
            get {
                return ResourceManager.GetString("MI_00000011", resourceCulture);
            }
        }
        
        internal static string MI_00010001 {
            get {
                return ResourceManager.GetString("MI_00010001", resourceCulture);
            }
        }
        
        internal static string MI_00010002 {
            get {
                return ResourceManager.GetString("MI_00010002", resourceCulture);
            }
        }
        
        internal static string MI_00010006 {
            get {
                return ResourceManager.GetString("MI_00010006", resourceCulture);
            }
        }
        
        internal static string MI_00010008 {
            get {
                return ResourceManager.GetString("MI_00010008", resourceCulture);
            }
        }
        
        internal static string MI_00010009 {
            get {
                return ResourceManager.GetString("MI_00010009", resourceCulture);
            }
        }
        
        internal static string MI_00010010 {
            get {
                return ResourceManager.GetString("MI_00010010", resourceCulture);
            }
        }
        
        internal static string MI_00010011 {
            get {
                return ResourceManager.GetString("MI_00010011", resourceCulture);
            }
        }
        
        internal static string MI_00060000 {
            get {
                return ResourceManager.GetString("MI_00060000", resourceCulture);
            }
        }
        
        internal static string MI_00070000 {
            get {
                return ResourceManager.GetString("MI_00070000", resourceCulture);
            }
        }
        
        internal static string MI_00080000 {
            get {
                return ResourceManager.GetString("MI_00080000", resourceCulture);
            }
        }
        
        internal static string MI_00080001 {
            get {
                return ResourceManager.GetString("MI_00080001", resourceCulture);
            }
        }
        
        internal static string MI_00130000 {
            get {
                return ResourceManager.GetString("MI_00130000", resourceCulture);
            }
        }
        
        internal static string MI_00130003 {
            get {
                return ResourceManager.GetString("MI_00130003", resourceCulture);
            }
        }
        
        internal static string MI_00130004 {
            get {
                return ResourceManager.GetString("MI_00130004", resourceCulture);
            }
        }
        
        internal static string MI_00130007 {
            get {
                return ResourceManager.GetString("MI_00130007", resourceCulture);
            }
        }
        
        internal static string MI_00130008 {
            get {
                return ResourceManager.GetString("MI_00130008", resourceCulture);
            }
        }
        
        internal static string MI_00130009 {
            get {
                return ResourceManager.GetString("MI_00130009", resourceCulture);
            }
        }
        
        internal static string MI_00130010 {
            get {
                return ResourceManager.GetString("MI_00130010", resourceCulture);
            }
        }
        
        internal static string MI_00130011 {
            get {
                return ResourceManager.GetString("MI_00130011", resourceCulture);
            }
        }
        
        internal static string MI_00130012 {
            get {
                return ResourceManager.GetString("MI_00130012", resourceCulture);
            }
        }
        
        internal static string MI_00130013 {
            get {
                return ResourceManager.GetString("MI_00130013", resourceCulture);
            }
        }
        
        internal static string MI_00130014 {
            get {
                return ResourceManager.GetString("MI_00130014", resourceCulture);
            }
        }
        
        internal static string MI_00170000 {
            get {
                return ResourceManager.GetString("MI_00170000", resourceCulture);
            }
        }
        
        internal static string MI_00170001 {
            get {
                return ResourceManager.GetString("MI_00170001", resourceCulture);
            }
        }
        
        internal static string MI_00170002 {
            get {
                return ResourceManager.GetString("MI_00170002", resourceCulture);
            }
        }
        
        internal static string MI_00170003 {
            get {
                return ResourceManager.GetString("MI_00170003", resourceCulture);
            }
        }
        
        internal static string MI_00170004 {
            get {
                return ResourceManager.GetString("MI_00170004", resourceCulture);
            }
        }
        
        internal static string MI_00170005 {
            get {
                return ResourceManager.GetString("MI_00170005", resourceCulture);
            }
        }
        
        internal static string MI_00170006 {
            get {
                return ResourceManager.GetString("MI_00170006", resourceCulture);
            }
        }
        
        internal static string MI_00180001 {
            get {
                return ResourceManager.GetString("MI_00180001", resourceCulture);
            }
        }
        
        internal static string MI_00180003 {
            get {
                return ResourceManager.GetString("MI_00180003", resourceCulture);
            }
        }
        
        internal static string MI_00180004 {
            get {
                return ResourceManager.GetString("MI_00180004", resourceCulture);
            }
        }
        
        internal static string MI_00180006 {
            get {
                return ResourceManager.GetString("MI_00180006", resourceCulture);
            }
        }
        
        internal static string MI_00180007 {
            get {
                return ResourceManager.GetString("MI_00180007", resourceCulture);
            }
        }
        
        internal static string MI_00180008 {
            get {
                return ResourceManager.GetString("MI_00180008", resourceCulture);
            }
        }
        
        internal static string MI_00180009 {
            get {
                return ResourceManager.GetString("MI_00180009", resourceCulture);
            }
        }
        
        internal static string MI_00180010 {
            get {
                return ResourceManager.GetString("MI_00180010", resourceCulture);
            }
        }
        
        internal static string MI_00180012 {
            get {
                return ResourceManager.GetString("MI_00180012", resourceCulture);
            }
        }
        
        internal static string MI_00180013 {
            get {
                return ResourceManager.GetString("MI_00180013", resourceCulture);
            }
        }
        
        internal static string MI_00180014 {
            get {
                return ResourceManager.GetString("MI_00180014", resourceCulture);
            }
        }
        
        internal static string MI_00180015 {
            get {
                return ResourceManager.GetString("MI_00180015", resourceCulture);
            }
        }
        
        internal static string MI_00180106 {
            get {
                return ResourceManager.GetString("MI_00180106", resourceCulture);
            }
        }
        
        internal static string MI_00180107 {
            get {
                return ResourceManager.GetString("MI_00180107", resourceCulture);
            }
        }
        
        internal static string MI_01000004 {
            get {
                return ResourceManager.GetString("MI_01000004", resourceCulture);
            }
        }
        
        internal static string MI_01000007 {
            get {
                return ResourceManager.GetString("MI_01000007", resourceCulture);
            }
        }
        
        internal static string MI_01000009 {
            get {
                return ResourceManager.GetString("MI_01000009", resourceCulture);
            }
        }
        
        internal static string MI_01000010 {
            get {
                return ResourceManager.GetString("MI_01000010", resourceCulture);
            }
        }
        
        internal static string MI_01000011 {
            get {
                return ResourceManager.GetString("MI_01000011", resourceCulture);
            }
        }
        
        internal static string MI_01000014 {
            get {
                return ResourceManager.GetString("MI_01000014", resourceCulture);
            }
        }
        
        internal static string MI_01000016 {
            get {
                return ResourceManager.GetString("MI_01000016", resourceCulture);
            }
        }
        
        internal static string MI_01000017 {
            get {
                return ResourceManager.GetString("MI_01000017", resourceCulture);
            }
        }
        
        internal static string MI_01000018 {
            get {
                return ResourceManager.GetString("MI_01000018", resourceCulture);
            }
        }
        
        internal static string MI_01000020 {
            get {
                return ResourceManager.GetString("MI_01000020", resourceCulture);
            }
        }
        
        internal static string MI_01000022 {
            get {
                return ResourceManager.GetString("MI_01000022", resourceCulture);
            }
        }
        
        internal static string MI_01000023 {
            get {
                return ResourceManager.GetString("MI_01000023", resourceCulture);
            }
        }
        
        internal static string MI_01000024 {
            get {
                return ResourceManager.GetString("MI_01000024", resourceCulture);
            }
        }
        
        internal static string MI_01000025 {
            get {
                return ResourceManager.GetString("MI_01000025", resourceCulture);
            }
        }
        
        internal static string MI_01000026 {
            get {
                return ResourceManager.GetString("MI_01000026", resourceCulture);
            }
        }
        
        internal static string MI_01000027 {
            get {
                return ResourceManager.GetString("MI_01000027", resourceCulture);
            }
        }
        
        internal static string MI_01000030 {
            get {
                return ResourceManager.GetString("MI_01000030", resourceCulture);
            }
        }
        
        internal static string MI_01000031 {
            get {
                return ResourceManager.GetString("MI_01000031", resourceCulture);
            }
        }
        
        internal static string MI_01000032 {
            get {
                return ResourceManager.GetString("MI_01000032", resourceCulture);
            }
        }
        
        internal static string MI_01000034 {
            get {
                return ResourceManager.GetString("MI_01000034", resourceCulture);
            }
        }
        
        internal static string MI_01001007 {
            get {
                return ResourceManager.GetString("MI_01001007", resourceCulture);
            }
        }
        
        internal static string MI_01001011 {
            get {
                return ResourceManager.GetString("MI_01001011", resourceCulture);
            }
        }
        
        internal static string MI_01001017 {
            get {
                return ResourceManager.GetString("MI_01001017", resourceCulture);
            }
        }
        
        internal static string MI_01001024 {
            get {
                return ResourceManager.GetString("MI_01001024", resourceCulture);
            }
        }
        
        internal static string MI_01001027 {
            get {
                return ResourceManager.GetString("MI_01001027", resourceCulture);
            }
        }
        
        internal static string MI_01005000 {
            get {
                return ResourceManager.GetString("MI_01005000", resourceCulture);
            }
        }
        
        internal static string MI_01005001 {
            get {
                return ResourceManager.GetString("MI_01005001", resourceCulture);
            }
        }
        
        internal static string MI_01005006 {
            get {
                return ResourceManager.GetString("MI_01005006", resourceCulture);
            }
        }
        
        internal static string MI_01005007 {
            get {
                return ResourceManager.GetString("MI_01005007", resourceCulture);
            }
        }
        
        internal static string MI_01005008 {
            get {
                return ResourceManager.GetString("MI_01005008", resourceCulture);
            }
        }
        
        internal static string MI_01010001 {
            get {
                return ResourceManager.GetString("MI_01010001", resourceCulture);
            }
        }
        
        internal static string MI_01011001 {
            get {
                return ResourceManager.GetString("MI_01011001", resourceCulture);
            }
        }
        
        internal static string MI_01030000 {
            get {
                return ResourceManager.GetString("MI_01030000", resourceCulture);
            }
        }
        
        internal static string MI_01030001 {
            get {
                return ResourceManager.GetString("MI_01030001", resourceCulture);
            }
        }
        
        internal static string MI_01030002 {
            get {
                return ResourceManager.GetString("MI_01030002", resourceCulture);
            }
        }
        
        internal static string MI_01030003 {
            get {
                return ResourceManager.GetString("MI_01030003", resourceCulture);
            }
        }
        
        internal static string MI_01030004 {
            get {
                return ResourceManager.GetString("MI_01030004", resourceCulture);
            }
        }
        
        internal static string MI_01030005 {
            get {
                return ResourceManager.GetString("MI_01030005", resourceCulture);
            }
        }
        
        internal static string MI_01030007 {
            get {
                return ResourceManager.GetString("MI_01030007", resourceCulture);
            }
        }
        
        internal static string MI_01040002 {
            get {
                return ResourceManager.GetString("MI_01040002", resourceCulture);
            }
        }
        
        internal static string MI_01040003 {
            get {
                return ResourceManager.GetString("MI_01040003", resourceCulture);
            }
        }
        
        internal static string MI_02030000 {
            get {
                return ResourceManager.GetString("MI_02030000", resourceCulture);
            }
        }
        
        internal static string MI_02030003 {
            get {
                return ResourceManager.GetString("MI_02030003", resourceCulture);
            }
        }
        
        internal static string MI_02030005 {
            get {
                return ResourceManager.GetString("MI_02030005", resourceCulture);
            }
        }
        
        internal static string MI_02030007 {
            get {
                return ResourceManager.GetString("MI_02030007", resourceCulture);
            }
        }
        
        internal static string MI_02030008 {
            get {
                return ResourceManager.GetString("MI_02030008", resourceCulture);
            }
        }
        
        internal static string MI_02030009 {
            get {
                return ResourceManager.GetString("MI_02030009", resourceCulture);
            }
        }
        
        internal static string MI_02040000 {
            get {
                return ResourceManager.GetString("MI_02040000", resourceCulture);
            }
        }
        
        internal static string MI_02050000 {
            get {
                return ResourceManager.GetString("MI_02050000", resourceCulture);
            }
        }
        
        internal static string MI_02050001 {
            get {
                return ResourceManager.GetString("MI_02050001", resourceCulture);
            }
        }
        
        internal static string MI_02050002 {
            get {
                return ResourceManager.GetString("MI_02050002", resourceCulture);
            }
        }
        
        internal static string MW_00000000 {
            get {
                return ResourceManager.GetString("MW_00000000", resourceCulture);
            }
        }
        
        internal static string MW_00000001 {
            get {
                return ResourceManager.GetString("MW_00000001", resourceCulture);
            }
        }
        
        internal static string MW_00000003 {
            get {
                return ResourceManager.GetString("MW_00000003", resourceCulture);
            }
        }
        
        internal static string MW_00000007 {
            get {
                return ResourceManager.GetString("MW_00000007", resourceCulture);
            }
        }
        
        internal static string MW_00010003 {
            get {
                return ResourceManager.GetString("MW_00010003", resourceCulture);
            }
        }
        
        internal static string MW_00010004 {
            get {
                return ResourceManager.GetString("MW_00010004", resourceCulture);
            }
        }
        
        internal static string MW_00010005 {
            get {
                return ResourceManager.GetString("MW_00010005", resourceCulture);
            }
        }
        
        internal static string MW_00010007 {
            get {
                return ResourceManager.GetString("MW_00010007", resourceCulture);
            }
        }
        
        internal static string MW_00130005 {
            get {
                return ResourceManager.GetString("MW_00130005", resourceCulture);
            }
        }
        
        internal static string MW_00170007 {
            get {
                return ResourceManager.GetString("MW_00170007", resourceCulture);
            }
        }
        
        internal static string MW_00180005 {
            get {
                return ResourceManager.GetString("MW_00180005", resourceCulture);
            }
        }
        
        internal static string MW_01000000 {
            get {
                return ResourceManager.GetString("MW_01000000", resourceCulture);
            }
        }
        
        internal static string MW_01000001 {
            get {
                return ResourceManager.GetString("MW_01000001", resourceCulture);
            }
        }
        
        internal static string MW_01000002 {
            get {
                return ResourceManager.GetString("MW_01000002", resourceCulture);
            }
        }
        
        internal static string MW_01000012 {
            get {
                return ResourceManager.GetString("MW_01000012", resourceCulture);
            }
        }
        
        internal static string MW_01000028 {
            get {
                return ResourceManager.GetString("MW_01000028", resourceCulture);
            }
        }
        
        internal static string MW_01000029 {
            get {
                return ResourceManager.GetString("MW_01000029", resourceCulture);
            }
        }
        
        internal static string MW_01000033 {
            get {
                return ResourceManager.GetString("MW_01000033", resourceCulture);
            }
        }
        
        internal static string MW_01005003 {
            get {
                return ResourceManager.GetString("MW_01005003", resourceCulture);
            }
        }
        
        internal static string MW_01005004 {
            get {
                return ResourceManager.GetString("MW_01005004", resourceCulture);
            }
        }
        
        internal static string MW_01005005 {
            get {
                return ResourceManager.GetString("MW_01005005", resourceCulture);
            }
        }
        
        internal static string MW_01030006 {
            get {
                return ResourceManager.GetString("MW_01030006", resourceCulture);
            }
        }
        
        internal static string MW_01040001 {
            get {
                return ResourceManager.GetString("MW_01040001", resourceCulture);
            }
        }
        
        internal static string MW_02030001 {
            get {
                return ResourceManager.GetString("MW_02030001", resourceCulture);
            }
        }
        
        internal static string MW_02030010 {
            get {
                return ResourceManager.GetString("MW_02030010", resourceCulture);
            }
        }
        
        internal static string MW_02030011 {
            get {
                return ResourceManager.GetString("MW_02030011", resourceCulture);
            }
        }
    }
}
