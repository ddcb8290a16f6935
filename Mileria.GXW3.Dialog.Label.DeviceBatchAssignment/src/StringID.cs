using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Label.DeviceBatchAssignment
{
	/// <summary>
	/// デバイス一括割付 分割StringTable ID定義 
	/// </summary>
	class StringID
	{
		#region Constants

        /// <summary>ウィンドウタイトル</summary>
		public const GXW3StringID IDS_WINDOWTITLE = (GXW3StringID)12000;

        /// <summary>一括設定ボタン</summary>
        public const GXW3StringID IDS_BUTTONEXECUTE = (GXW3StringID)12001;
        
		/// <summary>キャンセルボタン</summary>
		public const GXW3StringID IDS_BUTTONCANCEL = (GXW3StringID)12002;

        /// <summary>カラム:デバイス種別</summary>
        public const GXW3StringID IDS_COL_DATATYPE = (GXW3StringID)12003;

        /// <summary>カラム:デバイス名</summary>
        public const GXW3StringID IDS_COL_DEVICENAME = (GXW3StringID)12004;

        /// <summary>カラム:装置構成範囲</summary>
        public const GXW3StringID IDS_COL_DEVICEPOINT = (GXW3StringID)12026;
        
		/// <summary>カラム:デバイス番号(開始)</summary>
		public const GXW3StringID IDS_COL_DEVSTART_NO = (GXW3StringID)12005;

		/// <summary>カラム:デバイス番号(終了)</summary>
		public const GXW3StringID IDS_COL_DEVEND_NO = (GXW3StringID)12006;

		/// <summary>NO</summary>
		public const GXW3StringID IDS_ROW_NO = (GXW3StringID)12007;

		/// <summary>ビット</summary>
		public const GXW3StringID IDS_ROW_BIT = (GXW3StringID)12008;

		/// <summary>ワード</summary>
		public const GXW3StringID IDS_ROW_WORD = (GXW3StringID)12009;
        /// <summary>ポインタ</summary>
        public const GXW3StringID IDS_ROW_POINTER = (GXW3StringID)12010;

		/// <summary>タイマ</summary>
		public const GXW3StringID IDS_ROW_TIMER = (GXW3StringID)12011;

		/// <summary>カウンタ</summary>
		public const GXW3StringID IDS_ROW_COUNTER = (GXW3StringID)12012;

		/// <summary>Ｌカウンタ</summary>
		public const GXW3StringID IDS_ROW_LONGCOUNTER = (GXW3StringID)12013;

		/// <summary>積算タイマ</summary>
		public const GXW3StringID IDS_ROW_RETENTIVETIMER = (GXW3StringID)12014;

		/// <summary>ビット_デバイス名1</summary>
		public const GXW3StringID IDS_COMBO_BIT_DEVNAME1 = (GXW3StringID)12015;

		/// <summary>ビット_デバイス名2</summary>
		public const GXW3StringID IDS_COMBO_BIT_DEVNAME2 = (GXW3StringID)12016;

		/// <summary>ワード_デバイス名1</summary>
		public const GXW3StringID IDS_COMBO_WORD_DEVNAME1 = (GXW3StringID)12017;

		/// <summary>ワード_デバイス名2</summary>
		public const GXW3StringID IDS_COMBO_WORD_DEVNAME2 = (GXW3StringID)12018;

		/// <summary>ワード_デバイス名3</summary>
		public const GXW3StringID IDS_COMBO_WORD_DEVNAME3 = (GXW3StringID)12019;
        /// <summary>ポインタ_デバイス名</summary>
        public const GXW3StringID IDS_POINTER_DEVNAME = (GXW3StringID)12020;

		/// <summary>タイマ_デバイス名</summary>
		public const GXW3StringID IDS_TIMER_DEVNAME = (GXW3StringID)12021;

		/// <summary>カウンタ_デバイス名</summary>
		public const GXW3StringID IDS_COUNTER_DEVNAME = (GXW3StringID)12022;

		/// <summary>Ｌカウンタ_デバイス名</summary>
		public const GXW3StringID IDS_LONGCOUNTER_DEVNAME = (GXW3StringID)12023;

		/// <summary>積算タイマ_デバイス名</summary>
		public const GXW3StringID IDS_RETENTIVETIMER_DEVNAME = (GXW3StringID)12024;

		/// <summary>再割付を行う チェックボックス</summary>
		public const GXW3StringID IDS_CHECKBOX_REASSIGN = (GXW3StringID)12025;

		/// <summary>MessageBox表示</summary>
		public const GXW3StringID IDS_MESSAGEBOX_WINDOWTITLE = (GXW3StringID)12101;

        /// <summary>指定した最終割付サイズが、装置に設定できない値です。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICENO_OVERRANGE_CPU = (GXW3StringID)12102;

        /// <summary>割付サイズの最小値が0点です。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_DEVICENO_POINT_0 = (GXW3StringID)12103;

        /// <summary>指定した最終割付サイズが、空欄です。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_EMPTY = (GXW3StringID)12104;

        /// <summary>設定を行うと、既に定義したラベル、変数の設定が失われます。</summary>
        public const GXW3StringID IDS_MESSAGEBOX_ERRSIZE = (GXW3StringID)12105;
        #endregion
    }
}
