using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Project.Managed.GenerateFunctionBlockDlg
{
    /// <summary>
    /// 文字列ID
    /// </summary>
    class StringID
    {
        /// <summary>
        /// タイトル
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_DEFAULTTITLE = (GXW3StringID)2000001;

        /// <summary>
        /// 説明文
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_DIALOGDESCRIPTION = (GXW3StringID)2000002;

        /// <summary>
        /// ファンクションブロック(FB)インスタンスセット名
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_FBINSTANCESET = (GXW3StringID)2000003;

        /// <summary>
        /// ファンクションブロック(FB)インスタンス名
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_FBINSTANCENAME = (GXW3StringID)2000004;

        /// <summary>
        /// ファンクションブロック(FB)ローカルラベル定義セット名
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_FBLOCALLABELDEFINESET = (GXW3StringID)2000005;

        /// <summary>
        /// グリッドの説明文
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_GRIDDESCRIPTION = (GXW3StringID)2000006;

        /// <summary>
        /// デバイス定義ワークベンチで定義したラベル
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_DEFINEDLABEL = (GXW3StringID)2000007;

        /// <summary>
        /// デバイス/ラベル名
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_DEVICELABELNAME = (GXW3StringID)2000008;
       
        /// <summary>
        /// 区切り文字
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_SEPARATOR = (GXW3StringID)2000009;
        
        /// <summary>
        /// ラベル名
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_LABELNAME = (GXW3StringID)2000010;

        /// <summary>
        /// データ型
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_DATATYPE = (GXW3StringID)2000011;

        /// <summary>
        /// クラス
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_CLASS = (GXW3StringID)2000012;
        
        /// <summary>
        /// マニュアル
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_MANUAL  = (GXW3StringID)2000013;
       
        /// <summary>
        /// 戻る
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_BACK = (GXW3StringID)2000014;
        
        /// <summary>
        /// 実行
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_EXECUTE = (GXW3StringID)2000015;
       
        /// <summary>
        /// キャンセル
        /// </summary>
        public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_CANCEL = (GXW3StringID)2000016;
        
        #region エラーメッセージ

            /// <summary>
            /// ファンクションブロック(FB)インスタンス名の文法エラー
            /// </summary>
            public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_MSG_FBINSTANCE_NAME_INVLID = (GXW3StringID)2000017;

            /// <summary>
            /// ファンクションブロック(FB)インスタンス名の長さがプロジェクト形式の制限値を超えたエラー
            /// </summary>
            public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_MSG_FBINSTANCE_NAME_OVER_LENGTH = (GXW3StringID)2000018;

            /// <summary>
            /// ファンクションブロック(FB)インスタンス名が入力されていないエラー
            /// </summary>
            public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_MSG_FBINSTANCE_NAME_EMPTY = (GXW3StringID)2000019;

            /// <summary>
            /// ラベル名の重複エラー
            /// </summary>
            public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_MSG_LABEL_NAME_REPETITION = (GXW3StringID)2000020;

            /// <summary>
            /// ラベル名の長さがプロジェクト形式の制限値を超えたエラー
            /// </summary>
            public const GXW3StringID IDS_GENERATEFUNCTIONBLOCK_MSG_LABEL_NAME_OVER_LENGTH = (GXW3StringID)2000021;
        #endregion
    }
}
