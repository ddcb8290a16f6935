using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Program.TCEdit.Managed
{
    /// <summary>
    /// 文字列リソース識別子。
    /// </summary>
    internal class StringID
    {
        #region 識別子
        //タイトル
        public const GXW3StringID IDS_TCE_TITLE								= (GXW3StringID)2000001;
        //データ指定部説明
        public const GXW3StringID IDS_TCE_DESC_SELECTDATA					= (GXW3StringID)2000002;
        //コンボボックスアイテム：プログラム名
        public const GXW3StringID IDS_TCE_MENU_DATANAME						= (GXW3StringID)2000003;
        //チェック結果文字列：オンラインでの変換を促す
        public const GXW3StringID IDS_TCE_CHECK_CONVERTONLINE				= (GXW3StringID)2000004;
        //注釈部説明文
        public const GXW3StringID IDS_TCE_DESC_NOTE							= (GXW3StringID)2000005;
        //注釈部説明文(1行目)
        public const GXW3StringID IDS_TCE_DESC_NOTE1						= (GXW3StringID)2000006;
        //注釈部説明文(2行目)
        public const GXW3StringID IDS_TCE_DESC_NOTE2						= (GXW3StringID)2000007;
        //実行ボタン
        public const GXW3StringID IDS_TCE_BTN_EXEC							= (GXW3StringID)2000008;
        //閉じるボタン
        public const GXW3StringID IDS_TCE_BTN_CLOSE							= (GXW3StringID)2000009;
        //グリッドタイトル：位置
        public const GXW3StringID IDS_TCE_GRIDTITLE_POSITION				= (GXW3StringID)2000010;
        //グリッドタイトル：デバイス
        public const GXW3StringID IDS_TCE_GRIDTITLE_DEVICE_LBL				= (GXW3StringID)2000011;
        //グリッドタイトル：編集前データ
        public const GXW3StringID IDS_TCE_GRIDTITLE_VALUE_BEFORE_EDIT		= (GXW3StringID)2000012;
        //グリッドタイトル：編集後データ
        public const GXW3StringID IDS_TCE_GRIDTITLE_VALUE_AFTER_EDIT		= (GXW3StringID)2000013;
        //グリッド表示形式：ラダー
        public const GXW3StringID IDS_TCE_GRID_POSITION_FORMAT_LADDER				= (GXW3StringID)2000014;
        //グリッド表示形式：ラダー、未保存
        public const GXW3StringID IDS_TCE_GRID_POSITION_DESC_LADDER_DIRTY			= (GXW3StringID)2000015;
        //グリッド表示形式：SFCZoom
        public const GXW3StringID IDS_TCE_GRID_POSITION_FORMAT_SFCZOOM				= (GXW3StringID)2000016;
        //グリッド表示形式：SFCZoom、未保存
        public const GXW3StringID IDS_TCE_GRID_POSITION_FORMAT_SFCZOOM_DIRTY		= (GXW3StringID)2000017;
        //グリッド編集後データ表示形式：複数コイル
        public const GXW3StringID IDS_TCE_GRID_VALAFTEDIT_DESC_NOTE_MULTICOIL		= (GXW3StringID)2000018;

        //メッセージ：不正なデバイスです
        public const GXW3StringID IDS_MSG001_INVALID_DEVICE					= (GXW3StringID)3000001;
        //メッセージ：デバイス番号が不正です
        public const GXW3StringID IDS_MSG002_INVALID_DEVICENO				= (GXW3StringID)3000002;
        //メッセージ：種別毎の入力可能桁数が超過しています
        public const GXW3StringID IDS_MSG003_INVALID_NOAFTVAL				= (GXW3StringID)3000003;	
        //メッセージ：変更操作の確認
        public const GXW3StringID IDS_MSG004_ASK_CHANGE						= (GXW3StringID)3000004;
        //メッセージ：オンライン変換時の変更操作の確認
        public const GXW3StringID IDS_MSG005_ASK_CHANGE_ON_CONVERTONLINE	= (GXW3StringID)3000005;
        //メッセージ：行数が上限を超えています（処理は継続します）
        public const GXW3StringID IDS_MSG006_NOTICE_TOO_MANY_LINES			= (GXW3StringID)3000006;
        //進捗ダイアログタイトル：データ展開
        public const GXW3StringID IDS_TCE_PROGRESS_DISPDATA_TITLE			= (GXW3StringID)3000007;
        //進捗ダイアログタイトル：切り取り処理
        public const GXW3StringID IDS_TCE_PROGRESS_CUT_TITLE				= (GXW3StringID)3000008;
        //進捗ダイアログタイトル：貼り付け処理
        public const GXW3StringID IDS_TCE_PROGRESS_PAST_TITLE				= (GXW3StringID)3000009;
        //進捗ダイアログタイトル：置換え処理
        public const GXW3StringID IDS_TCE_PROGRESS_REPLACE_TITLE			= (GXW3StringID)30000010;
        //メッセージ：時系列グラフ個数超過/または右限存在×
        public const GXW3StringID IDS_MSG007_NOTICE_READONLY				= (GXW3StringID)3000011;
        //メッセージ：置き換えに失敗しました
        public const GXW3StringID IDS_MSG008_NOTICE_REPLACE_FAILED_BY		= (GXW3StringID)3000012;
        #endregion
    }
}
