using System;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck
{
	/// <summary>
	/// 文字列リソース定義用
	/// </summary>
	internal class StringID
	{
        #region --- レイアウト用
        /// <summary>
        /// フォントサイズ文字列
        /// </summary>
        public const GXW3StringID IDS_DIALOG_FONT_SIZE = (GXW3StringID)200001; //C=AUTO;L=MS UI Gothic;

        #endregion

        #region --- Windowsタイトル
        /// <summary>
        /// 不整合機能のみ表示(MCS書き込み/読み出し)一覧Windowsタイトル(書き込み)
        /// </summary>
        public const GXW3StringID IDS_DLG_INCONSISTENT_FUNC_LIST_WINDOWTITLE_WRITE = (GXW3StringID)2000010; // MCS[日][MCS]書き込み結果
        /// <summary>
        /// 不整合機能のみ表示(MCS書き込み/読み出し)一覧Windowsタイトル(読み出し)
        /// </summary>
        public const GXW3StringID IDS_DLG_INCONSISTENT_FUNC_LIST_WINDOWTITLE_READ = (GXW3StringID)2000011; // 読み出し結果
        /// <summary>
        /// 不整合機能のみ表示(MCS書き込み/読み出し)一覧Windowsタイトル(その他)
        /// </summary>
        public const GXW3StringID IDS_DLG_INCONSISTENT_FUNC_LIST_WINDOWTITLE_OTHER = (GXW3StringID)2000012; //機能毎整合性チェック結果
        /// <summary>
        /// 不整合機能のみ表示(MCS書き込み/読み出し)一覧Windowsタイトル(共通部分)
        /// </summary>
        public const GXW3StringID IDS_DLG_INCONSISTENT_FUNC_LIST_WINDOWTITLE_FORMAT = (GXW3StringID)2000013; //{0}{1}{2}
        /// <summary>
        /// バージョン情報Windowsタイトル
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_WINDOWTITLE = (GXW3StringID)2000050; //SX-Siバージョン情報
        #endregion

        #region --- StaticText(ID_STATIC_DLGTEXT)
        /// <summary>
        /// 不整合機能のみ表示(MCS書き込み/読み出し)一覧StaticText(共通部分)
        /// </summary>
        public const GXW3StringID IDS_DLG_INCONSISTENT_FUNC_LIST_DLGTEXT = (GXW3StringID)2000014; // MCSにExport形式でExportしようとしたプロジェクトと[日][MCS]、[日][Motion Systemユニット]、[日][アドオン]のバージョンが異なる項目があります。
        /// <summary>
        /// 不整合機能のみ表示(MCS書き込み/読み出し)一覧StaticText(書き込み)
        /// </summary>
        public const GXW3StringID IDS_DLG_INCONSISTENT_FUNC_LIST_DLGTEXT_WRITE = (GXW3StringID)2000021; // 不具合を生じる可能性がありますので、MCS書き込みを中止してください。
        /// <summary>
        /// 不整合機能のみ表示(MCS書き込み/読み出し)一覧StaticText(読み出し)
        /// </summary>
        public const GXW3StringID IDS_DLG_INCONSISTENT_FUNC_LIST_DLGTEXT_READ = (GXW3StringID)2000022; // 不具合を生じる可能性がありますので、読み出しを中止してください。
        /// <summary>
        /// バージョン情報StaticText
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_DLGTEXT = (GXW3StringID)2000051; // 本プロジェクトに含まれる機能(機能名)が使用する[日][MCS]、[日][Motion Systemユニット]、[日][アドオン](アドオン名)のバージョンを表示します。
        #endregion
        #region --- CheckBox(ID_CHECK_YES)
        /// <summary>
        /// 不整合機能のみ表示(MCS書き込み/読み出し)一覧CheckBox(不整合機能のみ表示)
        /// </summary>
        public const GXW3StringID IDS_DLG_INCONSISTENT_FUNC_LIST_CHECKBOX       = (GXW3StringID)2000016;
        /// <summary>
        /// バージョン情報CheckBox
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_SHOWCHECKBOX = (GXW3StringID)2000110;
		#endregion
		#region --- Button(ID_BUTTON_YES)
        /// <summary>
        /// 不整合機能のみ表示(MCS書き込み/読み出し)一覧Button(機能ごとのバージョン情報ボタン)
        /// </summary>
		public const GXW3StringID IDS_DLG_INCONSISTENT_FUNC_LIST_VERINFOBUTTON  = (GXW3StringID)2000015;
        /// <summary>
        /// 不整合機能のみ表示(MCS書き込み/読み出し)一覧Button(書き込みボタン)
        /// </summary>
        public const GXW3StringID IDS_DLG_INCONSISTENT_FUNC_LIST_YESBUTTON      = (GXW3StringID)2000017;
        /// <summary>
        /// 不整合機能のみ表示(MCS書き込み/読み出し)一覧Button(キャンセルボタン)
        /// </summary>
        public const GXW3StringID IDS_DLG_INCONSISTENT_FUNC_LIST_NOBUTTON       = (GXW3StringID)2000018;
        /// <summary>
        /// バージョン情報Button(出力ボタン)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_EXPORTBUTTON = (GXW3StringID)2000111; // 出力
        /// <summary>
        /// バージョン情報Button(閉じるボタン)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_CLOSEBUTTON = (GXW3StringID)2000112; // 閉じる
        #endregion
        #region --- DataGrid
        /// <summary>
        /// 不整合機能のみ表示(MCS書き込み/読み出し)一覧DataGrid項目名(機能)
        /// </summary>
        public const GXW3StringID IDS_DLG_INCONSISTENT_FUNC_LIST_GRIDHEADERTITLE = (GXW3StringID)2000019; // 機能
        /// <summary>
        /// 不整合機能のみ表示(MCS書き込み/読み出し)一覧DataGrid項目の文字列の幅(機能)
        /// </summary>
        public const GXW3StringID IDS_DLG_INCONSISTENT_FUNC_LIST_GRIDWIDTH_FUNCTION = (GXW3StringID)2000020; // 265
        /// <summary>
        /// バージョン情報DataGrid項目名(機能)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_GRIDHEADERTITLE_FUNCNAME = (GXW3StringID)2000113; // 機能名
        /// <summary>
        /// バージョン情報DataGrid項目名(アドオン)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_GRIDHEADERTITLE_ADDONNAME = (GXW3StringID)2000114; // アドオン名
        /// <summary>
        /// バージョン情報DataGrid項目名(SupportVersion)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_GRIDHEADERTITLE_VERSION = (GXW3StringID)2000115; // Support Version
        /// <summary>
        /// バージョン情報DataGrid項目名(MCSバージョン)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_GRIDHEADERTITLE_MCSVERSION = (GXW3StringID)2000116; // MCSバージョン
        /// <summary>
        /// バージョン情報DataGrid項目名(MotionSystemユニットバージョン)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_GRIDHEADERTITLE_UNITVERSION = (GXW3StringID)2000117; // Motion Systemユニットバージョン
        /// <summary>
        /// バージョン情報DataGrid項目の文字列の幅(機能名)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_GRIDWIDTH_FUNCNAME = (GXW3StringID)2000118; // 200
        /// <summary>
        /// バージョン情報DataGrid項目の文字列の幅(アドオン名)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_GRIDWIDTH_ADDONNAME = (GXW3StringID)2000119; // 200
        /// <summary>
        /// バージョン情報DataGrid項目の文字列の幅(SupportVersion)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_GRIDWIDTH_VERSION = (GXW3StringID)2000150; // 100
        /// <summary>
        /// バージョン情報DataGrid項目の文字列の幅(MCSバージョン)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_GRIDWIDTH_MCSVERSION = (GXW3StringID)2000151; // 100
        /// <summary>
        /// バージョン情報DataGrid項目の文字列の幅(MotionSystemユニットバージョン)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_GRIDWIDTH_UNITVERSION = (GXW3StringID)2000152; // 120
        #endregion
        #region --- バージョン情報ファイル保存(SaveFile)
        /// <summary>
        /// バージョン情報ファイルタイトル
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_SAVEFILE_TITLE = (GXW3StringID)2000200; // GX Works3バージョン情報ファイルを保存
        /// <summary>
        /// バージョン情報ファイルの初期値
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_SAVEFILE_DEFAULT_NAME = (GXW3StringID)2000201; // バージョン情報.csv
        /// <summary>
        /// バージョン情報ファイルのフィルター
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_SAVEFILE_FILTER = (GXW3StringID)2000202; // OpenFileDialog Filter
        /// <summary>
        /// バージョン情報ファイルの[プロジェクト]列のタイトル
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_SAVEFILE_HEADER_PROJECT = (GXW3StringID)2000203; // プロジェクト
        /// <summary>
        /// バージョン情報ファイルの[Motion Systemユニット/MCSモジュール(対象ユニット欄)]列のタイトル
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_SAVEFILE_HEADER_TARGET_UNIT = (GXW3StringID)2000204; // 対象ユニット
        /// <summary>
        /// バージョン情報ファイルの[対象機能]列のタイトル
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_SAVEFILE_HEADER_FUNCNAME = (GXW3StringID)2000205; // 対象機能
        /// <summary>
        /// バージョン情報ファイルの[アドオン/対象アドオン]列のタイトル
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_SAVEFILE_HEADER_ADDONNAME = (GXW3StringID)2000206; // 対象アドオン
        /// <summary>
        /// バージョン情報ファイルの[SupportVersion]列のタイトル
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_SAVEFILE_HEADER_VERSION = (GXW3StringID)2000207; // SupportVersion
        /// <summary>
        /// バージョン情報ファイルの[MCSバージョン]列のタイトル
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_SAVEFILE_HEADER_MCSVERSION = (GXW3StringID)2000208; // MCSバージョン
        /// <summary>
        /// バージョン情報ファイルの[Motion Systemユニットバージョン/MCSモジュールバージョン]列のタイトル
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_SAVEFILE_HEADER_UNITVERSION = (GXW3StringID)2000209; // Motion Systemユニットバージョン
        /// <summary>
        /// バージョン情報 アドオン結果内容(情報有り)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_RESULT_STRING_ADDON = (GXW3StringID)2000250; // 含まれます
        /// <summary>
        /// バージョン情報 アドオン結果内容(情報なし)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_RESULT_STRING_BLANK = (GXW3StringID)2000251; // 含まれません
        /// <summary>
        /// バージョン情報 アドオン結果内容(対応アドオンがインストールされていない=不整合時)
        /// </summary>
        public const GXW3StringID IDS_DLG_VERSION_INFO_RESULT_STRING_NOT_INSTALL = (GXW3StringID)2000252; // インストールされていません
        #endregion
        #region --- メッセージ定義
        /// <summary>
        /// メッセージボックスタイトル (すべて共通なのでまとめて定義しておく。ダイアログ側ではメソッド呼び出し引数のオプションで追加修正している)
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_TITLE = (GXW3StringID)3000001; // ビルドを実行中です
        /// <summary>
        /// メッセージボックス(MCS←→MotionSystemユニットの整合性チェック中にファイルの読み込みでエラーが発生しました。全機能でエラー処理を探しているのでエラーコードはあえて表示しない)
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INCONSISTENT_FILE_READ_ERR = (GXW3StringID)3000010;
        /// <summary>
        /// メッセージボックス(バージョン情報のExport完了(タイトル生成文字列(ID訂正))
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INCONSISTENT_EXPORT_FILE_FINISH = (GXW3StringID)3000050; // 保存が完了しました。
        /// <summary>
        /// メッセージボックス(バージョン情報のExport失敗)
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INCONSISTENT_EXPORT_FILE_ERR = (GXW3StringID)3000051; // ファイルの保存に失敗しました。
        /// <summary>
        /// メッセージボックス(バージョン情報の出力先フォルダパスが最大長を超える場合はフォルダを変更するよう促す)
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_INCONSISTENT_EXPORT_FILE_PATH_TOO_LONG = (GXW3StringID)3000052; // 出力先のフォルダ名が最大長(260文字)を超えているためファイルの保存に失敗しました。⇒ファイルを別のフォルダに保存してください。
        #endregion
    }
}
