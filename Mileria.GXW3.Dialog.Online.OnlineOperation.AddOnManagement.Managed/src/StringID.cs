namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement
{
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// StringID
    /// </summary>
    internal partial class StringID
    {
        /// <summary>
        /// IDS_DIALOG_FONT_SIZE
        /// </summary>
        public const GXW3StringID IDS_DIALOG_FONT_SIZE = (GXW3StringID)200001; // "9pt"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_WINDOWTITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_WINDOWTITLE = (GXW3StringID)2000010; // "共通アドオン情報一覧"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_DLGTEXT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_DLGTEXT = (GXW3StringID)2000013; // "インストールされているアドオンの一覧です。バージョンやパージョンアップのメッセージも表示されます。"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_INSTBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_INSTBUTTON = (GXW3StringID)2000014; // "更新(&I)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_VALIDBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_VALIDBUTTON = (GXW3StringID)2000015; // "更新の確認(&C)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_FREESPACETEXT
        /// </summary>       
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_FREESPACETEXT = (GXW3StringID)2000016; // "XXXXXXKB"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_FREESPACELABEL
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_FREESPACELABEL = (GXW3StringID)2000017; // "空き容量"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_UNINSTBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_UNINSTBUTTON = (GXW3StringID)2000019; // "削除(&D)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_DESCRIPGROUP
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_DESCRIPGROUP = (GXW3StringID)2000020; // "説明"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_EXPORTBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_EXPORTBUTTON = (GXW3StringID)2000021; // "エクスポート(&E)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_CLOSEBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_CLOSEBUTTON = (GXW3StringID)2000022; // "閉じる(&C)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_GRIDHEADER_SELECT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_GRIDHEADER_SELECT = (GXW3StringID)2000023; // "選択"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_GRIDHEADER_VALID
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_GRIDHEADER_VALID = (GXW3StringID)2000024; // "有効"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_GRIDHEADER_NAME
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_GRIDHEADER_NAME = (GXW3StringID)2000025; // "アドオン名"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_GRIDHEADER_SIZE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_GRIDHEADER_SIZE = (GXW3StringID)2000026; // "サイズ"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_GRIDHEADER_VERSION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_GRIDHEADER_VERSION = (GXW3StringID)2000027; // "バージョン"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_GRIDHEADER_EXPLANATION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_GRIDHEADER_EXPLANATION = (GXW3StringID)2000028; // "説明"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_SAVEFILE_TITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_SAVEFILE_TITLE = (GXW3StringID)2000029; // "ファイルの保存"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_SAVEFILE_DEFAULT_NAME
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_SAVEFILE_DEFAULT_NAME = (GXW3StringID)2000030; // "AOList.csv"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_SAVEFILE_FILTER
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_SAVEFILE_FILTER = (GXW3StringID)2000031; //  // "共通アドオン一覧 (*.csv)|*.csv|全てのファイル (*.*)|*.*"

        /// <summary>
        /// IDS_DLG_AOMANAGE_WINDOWTITLE_FORMAT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_WINDOWTITLE_FORMAT = (GXW3StringID)2000032; // "共通アドオン情報一覧({0})"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_TARGET_UNIT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_TARGET_UNIT = (GXW3StringID)2000033; // "対象号機"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_FREESPACE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_FREESPACE = (GXW3StringID)2000034; // "空き容量"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_VALID
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_VALID = (GXW3StringID)2000036; // "有効"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_NAME
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_NAME = (GXW3StringID)2000037; // "アドオン名"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_SIZE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_SIZE = (GXW3StringID)2000038; // "サイズ"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_VERSION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_VERSION = (GXW3StringID)2000039; // "バージョン"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_EXPLANATION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_SAVEFILE_HEADER_EXPLANATION = (GXW3StringID)2000040; // "説明"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_VALID
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_VALID = (GXW3StringID)2000041; // "○"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_INVALID
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_INVALID = (GXW3StringID)2000042; // "×"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_SELECT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_SELECT = (GXW3StringID)2000043; //"WWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_VALID
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_VALID = (GXW3StringID)2000044; //"WWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_NAME
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_NAME = (GXW3StringID)2000045; //"WWWWWWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_SIZE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_SIZE = (GXW3StringID)2000046; //"WWWWWWWWWWWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_APP_GRIDHEADER_TARGET_UNIT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_APP_GRIDHEADER_TARGET_UNIT = (GXW3StringID)2000047; // "対象号機"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_APP_GRIDWIDTH_TARGET_UNIT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_APP_GRIDWIDTH_TARGET_UNIT = (GXW3StringID)2000048; // "WWWWWWWWWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_VERSION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_VERSION = (GXW3StringID)2000049; //"WWWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_EXPLANATION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_GRIDWIDTH_EXPLANATION = (GXW3StringID)2000050; //"WWWWWWWWWWWWWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_DETAILED_INFO
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_DETAILED_INFO = (GXW3StringID)2000051; // "詳細アドオン情報"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_SIMTAB
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_SIMTAB = (GXW3StringID)2000052; // "シミュレーションアドオン"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_SIMWINDOWTITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_SIMWINDOWTITLE = (GXW3StringID)2000053; // "シミュレーションアドオン情報一覧({0})"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_SIMSAVEFILE_HEADER_TARGET_UNIT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_SIMSAVEFILE_HEADER_TARGET_UNIT = (GXW3StringID)2000054; // "対象号機"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_APP_WINDOWTITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_APP_WINDOWTITLE = (GXW3StringID)2000061; // "共通アプリ情報一覧"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_APP_DLGTEXT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_APP_DLGTEXT = (GXW3StringID)2000062; // "インストールされている共通アプリの一覧です。バージョンやパージョンアップのメッセージも表示されます。"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_APP_INSTBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_APP_INSTBUTTON = (GXW3StringID)2000063; // "新規追加(&I)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_BASE_APP_WAIT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_BASE_APP_WAIT = (GXW3StringID)2000064; // "しばらくおまちください。"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_WINDOWTITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_WINDOWTITLE = (GXW3StringID)2000110; // "共通アドオンのインストール"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_DLGLABEL
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_DLGLABEL = (GXW3StringID)2000111; // "上書き更新するアドオンを指定してください。"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_FILESELECT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_FILESELECT = (GXW3StringID)2000112; // "ファイルの指定(&T)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_TOTALSIZETEXT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_TOTALSIZETEXT = (GXW3StringID)2000113; // "XXXXXXKB"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_TOTALSIZELABEL
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_TOTALSIZELABEL = (GXW3StringID)2000114; // "アドオンサイズ"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_VERIFYBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_VERIFYBUTTON = (GXW3StringID)2000115; // "確認(&C)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_INSTBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_INSTBUTTON = (GXW3StringID)2000116; // "インストール(&I)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_DESCRIPGROUP
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_DESCRIPGROUP = (GXW3StringID)2000117; // "説明"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_CLOSEBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_CLOSEBUTTON = (GXW3StringID)2000118; // "閉じる(&C)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_GRIDHEADER_SELECT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_GRIDHEADER_SELECT = (GXW3StringID)2000119; // "選択"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_GRIDHEADER_NAME
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_GRIDHEADER_NAME = (GXW3StringID)2000120; // "アドオン名"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_GRIDHEADER_SIZE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_GRIDHEADER_SIZE = (GXW3StringID)2000121; // "サイズ"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_GRIDHEADER_VERSION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_GRIDHEADER_VERSION = (GXW3StringID)2000122; // "バージョン"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_GRIDHEADER_VERIFY
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_GRIDHEADER_VERIFY = (GXW3StringID)2000123; // "確認"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_OPENFILE_TITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_OPENFILE_TITLE = (GXW3StringID)2000124; // "アドオンファイルの指定"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_OPENFILE_FILTER
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_OPENFILE_FILTER = (GXW3StringID)2000125; // "5DH アドオンファイル (*.asm2)|*.asm2;*.asmt;*.asms|共通アプリ (*.asm5)|*.asm5|シミュレーション アドオンファイル (*.ssf)|*.ssf|すべてのファイル (*.*)|*.*"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_VERIFY_RESULT_NOEXIST
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_VERIFY_RESULT_NOEXIST = (GXW3StringID)2000126; // "×(未確認)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_VERIFY_RESULT_MATCH
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_VERIFY_RESULT_MATCH = (GXW3StringID)2000127; // "○"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_VERIFY_RESULT_MISMATCH
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_VERIFY_RESULT_MISMATCH = (GXW3StringID)2000128; // "×"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_SELECT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_SELECT = (GXW3StringID)2000129; //"WWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_NAME
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_NAME = (GXW3StringID)2000130; //"WWWWWWWWWWWWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_SIZE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_SIZE = (GXW3StringID)2000131; //"WWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_VERSION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_VERSION = (GXW3StringID)2000132; //"WWWWWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_VERIFY
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITINST_GRIDWIDTH_VERIFY = (GXW3StringID)2000133; 

        /// <summary>
        /// IDS_DLG_AOMANAGE_SIMINST_WINDOWTITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_SIMINST_WINDOWTITLE = (GXW3StringID)2000150; // "シミュレーションアドオンの追加"

        /// <summary>
        /// IDS_DLG_AOMANAGE_SIMINST_OPENFILE_TITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_SIMINST_OPENFILE_TITLE = (GXW3StringID)2000151; // "シミュレーションアドオンファイルの指定"

        /// <summary>
        /// IDS_DLG_AOMANAGE_SIMINST_OPENFILE_FILTER
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_SIMINST_OPENFILE_FILTER = (GXW3StringID)2000152; // "5DH シミュレーション アドオンファイル (*.ssf)|*.ssf|すべてのファイル (*.*)|*.*"

        /// <summary>
        /// IDS_DLG_AOMANAGE_INST_APP_WINDOWTITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_INST_APP_WINDOWTITLE = (GXW3StringID)2000160; // "共通アプリのインストール"

        /// <summary>
        /// IDS_DLG_AOMANAGE_INST_APP_DLGLABEL
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_INST_APP_DLGLABEL = (GXW3StringID)2000161; // "インストールするアプリを指定してください。"

        /// <summary>
        /// IDS_DLG_AOMANAGE_INST_APP_OPENFILE_TITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_INST_APP_OPENFILE_TITLE = (GXW3StringID)2000162; // "共通アプリファイルの指定"

        /// <summary>
        /// IDS_DLG_AOMANAGE_INST_APP_OPENFILE_FILTER
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_INST_APP_OPENFILE_FILTER = (GXW3StringID)2000163; // "共通アプリ (*.aok)|*.aok|すべてのファイル (*.*)|*.*"
        /// <summary>
        /// IDS_DLG_AOMANAGE_INST_APP_GRIDHEADER_TARGET_UNIT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_INST_APP_GRIDHEADER_TARGET_UNIT = (GXW3StringID)2000164; // "対象機"

        /// <summary>
        /// IDS_DLG_AOMANAGE_INST_APP_GRIDWIDTH_TARGET_UNIT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_INST_APP_GRIDWIDTH_TARGET_UNIT = (GXW3StringID)2000165; //"WWWWWWWWWWWWWWW"
        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITVALID_WINDOWTITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITVALID_WINDOWTITLE = (GXW3StringID)2000210; // "共通アドオンの更新の確認"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITVALID_DLGLABEL
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITVALID_DLGLABEL = (GXW3StringID)2000211; // "更新する共通アドオンを確認してください。"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITVALID_UPDATEBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITVALID_UPDATEBUTTON = (GXW3StringID)2000212; // "更新(&O)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITVALID_CLOSEBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITVALID_CLOSEBUTTON = (GXW3StringID)2000213; // "閉じる(&C)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITVALID_GRIDHEADER_VALID
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITVALID_GRIDHEADER_VALID = (GXW3StringID)2000214; // "有効"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITVALID_GRIDHEADER_NAME
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITVALID_GRIDHEADER_NAME = (GXW3StringID)2000215; // "アドオン名"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITVALID_GRIDWIDTH_VALID
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITVALID_GRIDWIDTH_VALID = (GXW3StringID)2000216; //"WWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_UNITVALID_GRIDWIDTH_NAME
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_UNITVALID_GRIDWIDTH_NAME = (GXW3StringID)2000217;   //"WWWWWWWWWWWWWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_SIMVALID_WINDOWTITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_SIMVALID_WINDOWTITLE = (GXW3StringID)2000220; // "シミュレーションアドオンの追加の確認"

        /// <summary>
        /// IDS_DLG_AOMANAGE_VALID_APP_WINDOWTITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_VALID_APP_WINDOWTITLE = (GXW3StringID)2000230; // "共通アプリの更新の確認"

        /// <summary>
        /// IDS_DLG_AOMANAGE_VALID_APP_DLGLABEL
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_VALID_APP_DLGLABEL = (GXW3StringID)2000231; // "追加する共通アプリを確認してください。"

        /// <summary>
        /// IDS_DLG_AOMANAGE_EECHECK_ALLYESBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_EECHECK_ALLYESBUTTON = (GXW3StringID)2000410; // "すべてはい(&L)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_EECHECK_YESBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_EECHECK_YESBUTTON = (GXW3StringID)2000411; // "はい(&Y)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_EECHECK_NOBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_EECHECK_NOBUTTON = (GXW3StringID)2000412; // "いいえ(&N)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_EECHECK_CANCELBUTTON
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_EECHECK_CANCELBUTTON = (GXW3StringID)2000413; // "取消(&C)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_WINDOWTITLE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_WINDOWTITLE = (GXW3StringID)2000510; // "アドオンの詳細情報"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_DLGTEXT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_DLGTEXT = (GXW3StringID)2000511; // "選択したアドオンの詳細情報です。"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_VALID
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_VALID = (GXW3StringID)2000512; // "有効 :"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_INVALID
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_INVALID = (GXW3StringID)2000513; // "無効"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_NAME
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_NAME = (GXW3StringID)2000514; // "名　前 :"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_TARGET
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_TARGET = (GXW3StringID)2000515; // "機能名 :"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_VERSION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_VERSION = (GXW3StringID)2000516; // "バージョン :"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_ESSENTIAL
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_ESSENTIAL = (GXW3StringID)2000517; // "必須 :"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_EXCLUSIVE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_EXCLUSIVE = (GXW3StringID)2000518; // "排他 :"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_EXPLANATION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_EXPLANATION = (GXW3StringID)2000519; // "説　明 :"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_EXPORT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_EXPORT = (GXW3StringID)2000520; // "エクスポート(&E)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_CLOSE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_CLOSE = (GXW3StringID)2000521; // "閉じる(&C)"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_VALID
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_VALID = (GXW3StringID)2000522; // "WWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_NAME
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_NAME = (GXW3StringID)2000523; // "WWWWWWWWWWWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_TARGET
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_TARGET = (GXW3StringID)2000524; // "WWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_VERSION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_VERSION = (GXW3StringID)2000525; // "WWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_ESSENTIAL
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_ESSENTIAL = (GXW3StringID)2000526; // "WWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_EXCLUSIVE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_EXCLUSIVE = (GXW3StringID)2000527; // "WWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_EXPLANATION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_EXPLANATION = (GXW3StringID)2000528; // "WWWWWWWW"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_TARGET_UNIT
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_TARGET_UNIT = (GXW3StringID)2000529; // "対象号機"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_VALID
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_VALID = (GXW3StringID)2000530; // "有効"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_NAME
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_NAME = (GXW3StringID)2000531; // "アドオン名"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_VERSION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_VERSION = (GXW3StringID)2000532; // "バージョン"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_ESSENTIAL
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_ESSENTIAL = (GXW3StringID)2000533; // "必須"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_EXCLUSIVE
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_EXCLUSIVE = (GXW3StringID)2000534; // "排他"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_EXPLANATION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_SAVEFILE_HEADER_EXPLANATION = (GXW3StringID)2000535; // "説明"

        /// <summary>
        /// IDS_DLG_AOMANAGE_DETAIL_INFLUENCE_VERSION
        /// </summary>
        public const GXW3StringID IDS_DLG_AOMANAGE_DETAIL_INFLUENCE_VERSION = (GXW3StringID)2000536; // "※アドオンバージョンは対象号機のＣＧＢバージョンにも影響する場合が有ります。"

        /// <summary>
        /// IDS_MESSAGEBOX_TITLE
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_TITLE = (GXW3StringID)3000001; // "アドオン管理"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_FILEOPEN_ERR4
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_FILEOPEN_ERR4 = (GXW3StringID)3000009; // "このファイルは現在使用されています。\n他のアダオンファイルを選択してください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_FILEOPEN_ERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_FILEOPEN_ERR = (GXW3StringID)3000010; // "ファイル読み込みエラー"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_FILEOPEN_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_FILEOPEN_ERR2 = (GXW3StringID)3000011; // "指定したファイルの取得に失敗しました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_FILEOPEN_ERR3
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_FILEOPEN_ERR3 = (GXW3StringID)3000012; // "アドオンファイルの形式が不正です。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_CONNECT_AUTHENTICATION
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_CONNECT_AUTHENTICATION = (GXW3StringID)3000013; // "接続するには認証が必要です。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_CONNECT_AUTHENTICATION2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_CONNECT_AUTHENTICATION2 = (GXW3StringID)3000014; // "ユーザー名が認識されないか、パスワードを入力していません。"
        
        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_CONFILM
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_CONFILM = (GXW3StringID)3000100; // "アドオンをインストールします。\nよろしですか。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_FINISH
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_FINISH = (GXW3StringID)3000101; // "アドオンのインストールが完了しました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_CANCEL
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_CANCEL = (GXW3StringID)3000102; // "アドオンのインストールがキャンセルされました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_VERSIONDOWN
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_VERSIONDOWN = (GXW3StringID)3000104; // "インストール対象のファイルのバージョンがインストール済みのバージョンより古いので確認してください。\n継続してインストールしますか。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_ERR1
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_ERR1 = (GXW3StringID)3000105; // "%s は既にインストールされています。\n別の装置でインストールしてください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_ERR2 = (GXW3StringID)3000106; // "%sで問題が発生しました。\n通信状態を確認後、アドオンインストール実行してください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_ERR3
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INSTALL_ERR3 = (GXW3StringID)3000107; // 旧パージョンは、インストールされていません。

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_UNINSTALL_CONFILM
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_UNINSTALL_CONFILM = (GXW3StringID)3000200; // "アドオンを削除します。\nよろしいですか。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_UNINSTALL_FINISH
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_UNINSTALL_FINISH = (GXW3StringID)3000201; // "アドオンを削除しました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_UNINSTALL_ERR1
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_UNINSTALL_ERR1 = (GXW3StringID)3000204; // "%sより応答が得られませんでした。\n通信状態を確認してください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_UNINSTALL_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_UNINSTALL_ERR2 = (GXW3StringID)3000205; // "%sで問題が発生しました。not 通信状態を確認し、アドオン削除を実行してください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_UNINSTALL_IMPOSSIBLE
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_UNINSTALL_IMPOSSIBLE = (GXW3StringID)3000206; // "アドオン %s が影響するアドオン %s が有効になっています。\n先に %s の有効を解除してください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_VALID_ERR3 帳票フレームは更新できません。
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_VALID_ERR3 = (GXW3StringID)3000219; // "帳票フレームは更新できません。\n更新可能な共通アプリを選択してください。"
        /// <summary>
        /// Lookup key for the message shown when a shared app chosen for update has a duplicated
        /// entry. The text asks the user to keep the file path the same before and after the
        /// update. Unlike most messages in this class, it uses a {0} placeholder rather than %s, so
        /// it has to be filled with composite formatting such as string.Format. Passing it to a
        /// %s-style routine would leave the {0} visible to the user. Any literal brace added to the
        /// table text would need to be doubled, or formatting throws a FormatException. The number
        /// 3000220 must match the string table entry. Changing it makes the screen show whatever
        /// text sits under the new number.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_VALID_DUPLICATED = (GXW3StringID)3000220; // "更新対象のため{0}\r\nファイルのパスを更新前後で統一してください。。"
        /// <summary>
        /// Lookup key for the message shown when a shared app cannot be removed because another
        /// device uses it. The text has two %s placeholders, filled strictly in order: the first
        /// takes the item that cannot be deleted, the second takes where it is in use. Swapping the
        /// arguments, or supplying only one, produces a misleading or half-filled message. The
        /// value 3000221 follows 3000220 directly, so inserting a new key here means picking a
        /// number not already taken in the table.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_UNINSTALL_ERR3 = (GXW3StringID)3000221; // "%s は削除できません。このファイルは%s\nで使用されています。\nその機器から削除してください。"
        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_FREESPACE_ERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_FREESPACE_ERR = (GXW3StringID)3000300; // "アドオンインストールに必要な容量が足りません。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_ESSENTIAL
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_ESSENTIAL = (GXW3StringID)3000400; // "の　アドオンといっしょにインストールしてください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_EXCLUSIVE
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_EXCLUSIVE = (GXW3StringID)3000401; // "の　アドオンをアンインストールしてください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_INSTALL
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_INSTALL = (GXW3StringID)3000402; // "に影響するアドオンがインストールされています。影響するアドオンがインストールされていると、アドオンの削除はできません。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_UNINSTALL
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_UNINSTALL = (GXW3StringID)3000403; // "の　アドオンをアンインストールしてください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_VALID
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_VALID = (GXW3StringID)3000404; // "アドオンを無効にして下さい。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_VERSION_MORE
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_VERSION_MORE = (GXW3StringID)3000405; // "より新しいバージョンのアドオンが必要です。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_VERSION_LESS
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_VERSION_LESS = (GXW3StringID)3000406; // "から古いバージョンのアドオンが必要です。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_VERSION_MORE_LESS
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_INFLUENCE_VERSION_MORE_LESS = (GXW3StringID)3000407; // "から新しく古いバージョンのアドオンが必要です。"	

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_VALID_UPDATE_FINISH
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_VALID_UPDATE_FINISH = (GXW3StringID)3000600; // "アドオンの更新の確認が完了しました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_VALID_UPDATE_CANCEL
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_VALID_UPDATE_CANCEL = (GXW3StringID)3000601; // "アドオンの更新の確認が取り消されました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_VALID_ERR1
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_VALID_ERR1 = (GXW3StringID)3000603; // "更新するアドオンが確認できません。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_VALID_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_VALID_ERR2 = (GXW3StringID)3000604; // "更新対象のアドオンが選択されていません。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_VALID_CONFILM
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_VALID_CONFILM = (GXW3StringID)3000605; // "%s\nのアドオンを更新します。\n%s\nよろしいですか。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_VALID_IMPOSSIBLE
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_VALID_IMPOSSIBLE = (GXW3StringID)3000606; // "アドオン %s が影響するアドオンが無効になっています。\n手順に従い、影響するアドオンの有効化(更新確認)を行なって下さい。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_VERIFY_FINISH
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_VERIFY_FINISH = (GXW3StringID)3000700; // "フォルダ内のファイルの確認が完了しました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_VERIFY_ERR1
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_VERIFY_ERR1 = (GXW3StringID)3000701; // "フォルダ内に確認対象のファイルがありません。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_VERIFY_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_VERIFY_ERR2 = (GXW3StringID)3000702; // "確認対象のアドオンが選択されていません。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_UNIT_VERIFY_CANCEL
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_UNIT_VERIFY_CANCEL = (GXW3StringID)3000703; // "フォルダ内のファイルの確認がキャンセルされました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_FINISH
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_FINISH = (GXW3StringID)3000900; // "アドオン情報のエクスポートが完了しました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_PATH_TOO_LONG
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_PATH_TOO_LONG = (GXW3StringID)3000901; // "ファイルパスが長すぎるため、ファイルの書き込みに失敗しました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_ERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_ERR = (GXW3StringID)3000902; // "アドオン情報のエクスポートに失敗しました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_COMORDER_ERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_COMORDER_ERR = (GXW3StringID)3001100; // "通信対象の機器が見つかりません。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_SIM_INSTALL_CONFILM
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_SIM_INSTALL_CONFILM = (GXW3StringID)3001101; // "シミュレーションアドオンを%sにインストールします。\nよろしですか。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_SIM_INSTALL_VERSIONDOWN
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_SIM_INSTALL_VERSIONDOWN = (GXW3StringID)3001102; // "インストール対象のファイルのバージョンがインストール済みのバージョンより古いので確認してください。\n継続してインストールしますか。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_SIM_INSTALL_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_SIM_INSTALL_ERR2 = (GXW3StringID)3001103; // "%sで問題が発生しました。\n通信状態を確認後、アドオンインストール実行してください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_SIM_UNINSTALL_CONFILM
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_SIM_UNINSTALL_CONFILM = (GXW3StringID)3001104; // "シミュレーションアドオンを%sから削除します。\nよろしいですか。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_SIM_UNINSTALL_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_SIM_UNINSTALL_ERR2 = (GXW3StringID)3001105; // "%sで問題が発生しました。not 通信状態を確認し、アドオン削除を実行してください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_AOMANAGEOPEN_ERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_AOMANAGEOPEN_ERR = (GXW3StringID)3001106; // "アドオン管理ダイアログを起動している場合、操作は行えません。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_SIM_VERIFY_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_SIM_VERIFY_ERR2 = (GXW3StringID)3001107; //"%sで問題が発生しました。\n通信状態を確認後、シミュレーションアドオンの確認を実行してください。

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_SIM_VALID_CONFILM
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_SIM_VALID_CONFILM = (GXW3StringID)3001108; // "%s\nのシミュレーションアドオンを更新します。\n%s\nよろしいですか。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_SIM_INSTALL_SIMERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_SIM_INSTALL_SIMERR = (GXW3StringID)3001109; // "%s Simulatorで問題が発生しました。\nSimulatorの通信状態を確認後、Simulatorアドオンインストール実行してください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_SIM_UNINSTALL_SIMERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_SIM_UNINSTALL_SIMERR = (GXW3StringID)3001110; // "%s Simulatorで問題が発生しました。\nSimulatorの通信状態を確認後、Simulatorアドオン削除実行してください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_SIM_VALID_CONNECTERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_SIM_VALID_CONNECTERR = (GXW3StringID)3001111; // "Simulatorで問題が発生しました。\nSimulatorの通信状態を確認後、シミュレーションアドオンの確認を実行してください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_PROCESS_EXISTS_ERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_PROCESS_EXISTS_ERR = (GXW3StringID)3001200; //"%s は起動しています。\n%s は操作できません。"


        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_UNINSTALL_FINISH
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_UNINSTALL_FINISH = (GXW3StringID)3001202; // "共通アプリを削除しました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_UNINSTALL_CANCEL
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_UNINSTALL_CANCEL = (GXW3StringID)3001203; // "共通アプリの削除がキャンセルされました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_UNINSTALL_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_UNINSTALL_ERR2 = (GXW3StringID)3001204; //  // "%s で問題が発生しました。not 通信状態を確認後、共通アプリ削除を実行してください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_INSTALL_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_INSTALL_ERR2 = (GXW3StringID)3001205; // "%s で問題が発生しました。\n通信状態を確認後、共通アプリインストール実行してください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_FRAMEWORK_VERSION_ERR
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_FRAMEWORK_VERSION_ERR = (GXW3StringID)3001206; // "共通アプリの Framework バージョンが不正です。\n%s の Framework バージョンは %d です。\nバージョンアップを実行してください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_AUTHOR_WARNING
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_AUTHOR_WARNING = (GXW3StringID)3001207; // "共通アプリの作成者が不正です。\n%s の作成者は %s です。\n処理を継続してよろしいですか？"
        /// <summary>
        /// Lookup key for the notice that a shared app install has completed. Its number, 3001208,
        /// sits between the author warning (3001207) and the app file-open error (3001209) in the
        /// 30012xx block used for shared app messages. Every constant here is cast from a raw
        /// integer, so the compiler does not catch two names sharing one number. A duplicate would
        /// silently show the wrong text on one of the screens.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_INSTALL_FINISH = (GXW3StringID)3001208; // "共通アプリのインストールが完了しました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_FILEOPEN_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_FILEOPEN_ERR2 = (GXW3StringID)3001209; // "指定した共通アプリの取得に失敗しました。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_INSTALL_VERSIONDOWN
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_INSTALL_VERSIONDOWN = (GXW3StringID)3001210; // "インストール対象のファイルのバージョンがインストール済みのバージョンより古いので確認してください。\n継続してインストールしますか。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_VALID_ERR2
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_VALID_ERR2 = (GXW3StringID)3001211; // "追加可能な共通アプリが選択されていません。"

		/// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_UNINSTALL_CONFILM
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_UNINSTALL_CONFILM = (GXW3StringID)3001212; // "共通アプリを削除します。\nよろしいですか。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_INSTALL_CONFILM
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_INSTALL_CONFILM = (GXW3StringID)3001213; // "共通アプリをインストールします。\nよろしいですか。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_VALID_CONFILM
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_VALID_CONFILM = (GXW3StringID)3001214; // "共通アプリを追加します。\nよろしいですか。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_VALID_ERR1
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_VALID_ERR1 = (GXW3StringID)3001215; // "追加する共通アプリが確認できません。"
		/// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_INFLUENCE_ESSENTIAL
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_INFLUENCE_ESSENTIAL = (GXW3StringID)3001216; // "の　共通アプリといっしょにインストールしてください。"

        /// <summary>
        /// IDS_MESSAGEBOX_AOMANAGE_APP_INFLUENCE_EXCLUSIVE
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_INFLUENCE_EXCLUSIVE = (GXW3StringID)3001217; // "の　共通アプリをアンインストールしてください。"
        /// <summary>
        /// Lookup key 3001218, the last entry of the 30012xx shared app block. Its text says that
        /// no shared app that can be added has been selected. That is close in wording to
        /// IDS_MESSAGEBOX_AOMANAGE_APP_VALID_ERR2 (3001211), but it is a separate entry, so
        /// changing one table text does not change the other. Callers pick between them by constant
        /// name, so go by the text under the number, not by the name, when choosing which one to
        /// show.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_AOMANAGE_APP_VALID_CONFILM2 = (GXW3StringID)3001218; // "追加できる共通アプリが選択されていません。"
    }
}
