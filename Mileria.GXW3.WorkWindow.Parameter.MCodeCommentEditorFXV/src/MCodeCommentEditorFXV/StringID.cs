using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.MCodeCommentEditorFXV
{
    /// <summary>
    /// 文字列定義定数クラス
    /// &lt;remarks&gt;
    /// 1)Ｉ／Ｆ変更（文字列ＩＤの追加，変更）がある場合は、
    ///   保存形式バージョンを上げたほうがいいかもしれない。該当文字列ＩＤのみの変更であれば不要か。
    /// &lt;/remarks&gt;
    /// </summary>
    internal class StringID
    {
        //
        // [:basename:ContentBoi:]エディタ　[:okbutton:]ボタン
        //
        public const GXW3StringID IDS_OKBUTTONLABEL = ( GXW3StringID )10007;  // "ＯＫ"
		//
		// [:basename:ContentBoi:]エディタ　[:cancelbutton:]ボタン
		//
		public const GXW3StringID IDS_CANCELBUTTONLABEL = ( GXW3StringID )10001;  // "キャンセル"
        //
        // [:basename:ContentBoi:]エディタ　登録ダイアログタイトル
        //
        public const GXW3StringID IDS_DIALOGTITLE = ( GXW3StringID )10003;  // "登録ダイアログ"
        //
        // [:basename:ContentBoi:]エディタ　読み込み専用ラベル
        //
        public const GXW3StringID IDS_READONLY = (GXW3StringID)10008;      // "読み込み専用"
        //
		// [:basename:ContentBoi:]エディタ　Ｘ/Ｙ/Ｕ組合せチェック
		//
		public const GXW3StringID IDS_TOPXYUNSETTING = ( GXW3StringID )10010; // "(Ｘ/Ｙ/Ｕ組合せチェック不要)"
		//
		// [:basename:ContentBoi:]エディタ　登録ボタン
		//
		public const GXW3StringID IDS_SETBUTTONLABEL = ( GXW3StringID )10009;  // "登録"
		//
		// [:basename:ContentBoi:]エディタ　メッセージダイアログタイトル
		//
		public const GXW3StringID IDS_MESSAGEDIALOGTITLE = ( GXW3StringID )20000; // "メッセージ"
        //
        // [:basename:ContentBoi:]エディタ　入力値範囲指定ダイアログタイトル
        //
        public const GXW3StringID IDS_MSGINPUTRANGE = ( GXW3StringID )20003; // "入力値の変更 %s ～ %s";
        //
		// [:basename:ContentBoi:]エディタ　ＭコードＩＤチェックメッセージ
		//
		public const GXW3StringID IDS_MSGEXACTMCODE = ( GXW3StringID )20002; // "入力したＭコードＩＤは存在しないＩＤです．入力したＭコードＩＤを確認してください．"
		//
		// [:basename:ContentBoi:]エディタ　削除チェックメッセージ
		//
		public const GXW3StringID IDS_MSGDELETEMCODE = ( GXW3StringID )20001; // "このＭコードは固定値ですので削除できません．選択したＭコードを確認してください．"
		//
		// [:basename:ContentBoi:]エディタ　全ＭコードＩＤ削除メッセージ
		//
		public const GXW3StringID IDS_MSGMULTIPLEDELETE = ( GXW3StringID )20004; // "全てのＭコードＩＤを削除しますか？"
		//
		// [:basename:ContentBoi:]エディタ　ＭコードＩＤデータ未入力メッセージ
		//
		public const GXW3StringID IDS_MSGSELECTMCODEDATA = ( GXW3StringID )20005; // "［登録］を行う場合は上の仕様を選択して下さい．\r\n仕様の選択を「キャンセル」する場合は「キャンセル」を押して下さい．"
        //
        // [:basename:ContentBoi:]エディタ　Ｍコードデータ未入力メッセージ
        //
        public const GXW3StringID IDS_MSGSELECTMCODELINE = ( GXW3StringID )20006; // "ＭコードＩＤが入力されていません。"

        //
        // [:basename:ContentBoi:]エディタ　削除ボタン
        //
        public const GXW3StringID IDS_DELETEBUTTONLABEL = (GXW3StringID)10002;      // "削除"

        //
        //[:basename:ParameterBoi:]エディタ　Ｍコードファイルグリッド
        //
        public const GXW3StringID IDS_GRID0LABEL = (GXW3StringID)10004;      // "Ｍコードファイル"

        //
        //[:basename:ParameterBoi:]エディタ　読み込み専用の場合のグリッド
        //
        public const GXW3StringID IDS_GRID1LABEL = (GXW3StringID)10005;      // "コメントマスターファイル"

        //
        //[:basename:ParameterBoi:]エディタ　編集可能な場合のグリッド
        //
        public const GXW3StringID IDS_GRID2LABEL = (GXW3StringID)10006;      // "コメントマスターファイル"

    }
}
