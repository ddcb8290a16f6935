using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyModeChange.Managed
{
    /// <summary>
	/// 文字定義
	/// </summary>
	internal class StringID
	{
		/// <summary> 10000 安全モード設定 </summary>
		public const GXW3StringID IDS_WINDOWTITLE_SAFETYMODECHANGE = (GXW3StringID)10000;

		/// <summary> 10001 運転モード </summary>
		public const GXW3StringID IDS_LABEL_OPERATION_MODE = (GXW3StringID)10001;

		/// <summary> 10002 切替実行 </summary>
		public const GXW3StringID IDS_BUTTON_SWITCHEXECUTION = (GXW3StringID)10002;

		/// <summary> 10003 閉じる </summary>
		public const GXW3StringID IDS_BUTTON_CLOSE = (GXW3StringID)10003;

		/// <summary> 10004 安全 </summary>
		public const GXW3StringID IDS_MASKEDTEXT_SAFETYMODE = (GXW3StringID)10004;

		/// <summary> 10005 テスト</summary>
		public const GXW3StringID IDS_MASKEDTEXT_TESTMODE = (GXW3StringID)10005;

		/// <summary> 20001 セーフティーマネージャーに切り替えますか？ </summary>
		public const GXW3StringID IDS_WINDOWTITLE_CONFIRMATIONTOSAFETYDLG = (GXW3StringID)20001;

		/// <summary> 20002 確認 </summary>
		public const GXW3StringID IDS_LABEL_CONFIRMATION1 = (GXW3StringID)20002;

		/// <summary> 20003 セーフティーマネージャーが実行中です。
        /// セーフティーマネージャーに切り替えますか？ </summary>
		public const GXW3StringID IDS_LABEL_CONFIRMATIONMESSAGE1 = (GXW3StringID)20003;

		/// <summary> 20004 アラーム </summary>
		public const GXW3StringID IDS_LABEL_MESSAGE = (GXW3StringID)20004;

		/// <summary> 20005 詳細情報 </summary>
		public const GXW3StringID IDS_BUTTON_MANUALREFBUTTON = (GXW3StringID)20005;

		/// <summary> 20006 しばらくしてから、セーフティーマネージャーの切り替えを実行してください。（切り替え時間の目安：最大２分） </summary>
		public const GXW3StringID IDS_LABEL_CONFIRMATIONMESSAGE2 = (GXW3StringID)20006;

		/// <summary> 20007 確認 </summary>
		public const GXW3StringID IDS_LABEL_CONFIRMATION2 = (GXW3StringID)20007;

		/// <summary> 20008 メッセージ </summary>
		public const GXW3StringID IDS_LABEL_MESSAGE2 = (GXW3StringID)20008;

		/// <summary> 30001 テストマネージャーへの切り替えが実行されました。
        /// 
        /// 電源の入れ直し、またはリセットを実行してください。 </summary>
		public const GXW3StringID IDS_MESSAGEBOX_CHANGETOTEST_COMPLETE = (GXW3StringID)30001;

		/// <summary> 30002 セーフティーマネージャーへの切り替えが実行されました。
        /// 
        /// 電源の入れ直し、またはリセットを実行してください。 </summary>
		public const GXW3StringID IDS_MESSAGEBOX_CHANGETOSAFETY_COMPLETE = (GXW3StringID)30002;

		/// <summary> 30003 変更可能か、Ｆ３０ＣW３の接続機器に確認を行います。
        /// よろしいでしょうか。 </summary>
		public const GXW3StringID IDS_MESSAGEBOX_TRYTOTEST = (GXW3StringID)30003;

		/// <summary> 30004 ドキュメント内容が内部管理している書き込み内容と一致しません。
        /// Ｆ３０ＣW３のプロジェクトに、本ドキュメントの書き込みを行って下さい。 </summary>
		public const GXW3StringID IDS_MESSAGEBOX_PROJECTDATACHECK = (GXW3StringID)30004;

		/// <summary> 30005 安全切り替え操作がキャンセルされました。 </summary>
		public const GXW3StringID IDS_MESSAGEBOX_MODECHANGE_CANCEL = (GXW3StringID)30005;

		/// <summary> 30006 モード変更操作権がありません。 </summary>
		public const GXW3StringID IDS_MESSAGEBOX_MODECHANGE_READONLY = (GXW3StringID)30006;

		/// <summary> 30007 </summary>
		public const GXW3StringID IDS_MESSAGEBOX_CHANGETOSAFETY_COMPLETE_DUPLEX = (GXW3StringID)30007;

		/// <summary> 30008 マスタＣＰＵのテストモード切替えが実行されました。
        /// サブＣＰＵのテストモード切替えを行ってください。
        /// ※テストモード切替えができない場合は、電源の入れ直し、またはリセットを行ってください。
        /// </summary>
		public const GXW3StringID IDS_MESSAGEBOX_CHANGETOSAFETY_COMPLETE_DUPLEX_MASTERONLY = (GXW3StringID)30008;

		/// <summary> 30009 サブＣＰＵのテストモード切替えが実行されました。
        /// マスタＣＰＵのテストモード切替えを行ってください。
        /// ※テストモード切替えができない場合は、電源の入れ直し、またはリセットを行ってください。
        /// </summary>
		public const GXW3StringID IDS_MESSAGEBOX_CHANGETOSAFETY_COMPLETE_DUPLEX_SUBONLY = (GXW3StringID)30009;

		/// <summary> 30010 </summary>
		public const GXW3StringID IDS_MESSAGEBOX_CHANGETOTEST_COMPLETE_DUPLEX_MASTERONLY = (GXW3StringID)30010;

		/// <summary> 30011 </summary>
		public const GXW3StringID IDS_MESSAGEBOX_CHANGETOTEST_COMPLETE_DUPLEX_SUBONLY = (GXW3StringID)30011;
    }
}
