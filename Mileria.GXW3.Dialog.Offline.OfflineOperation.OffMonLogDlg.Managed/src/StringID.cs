using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.OffMonLogDlg
{
    /// <summary>
    ///  [4.27.0.1]作成。
    /// </summary>
    /// <seealso cref="IDS_OFFLINE_MONITOR_LG_DLG_CAPTION"/>
    internal class StringID
    {
        #region ダイアログ

        /// <summary>キャプション</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_DLG_CAPTION = (GXW3StringID)60000;
        /// <summary>GUID</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_DLG_GUID1 = (GXW3StringID)60001;
        /// <summary>[対象ビューグループ、アプリケーション]</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_DLG_GROUP_TITLE = (GXW3StringID)60002;
        /// <summary>[対象ビューグループ、アプリケーション]</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_DLG_GRID_TITLE = (GXW3StringID)60003;
        /// <summary>[更新]</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_DLG_BTN_UPDATE = (GXW3StringID)60004;
        /// <summary>[OK]</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_DLG_BTN_OK = (GXW3StringID)60005;
        /// <summary>[取消]</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_DLG_BTN_CANCEL = (GXW3StringID)60006;

        /// <summary>[ビューグループのグループ名]</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_DLG_GRID_TITLE_FXV = (GXW3StringID)60007;
        /// <summary>[アプリケーション名]</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_DLG_GRID_TITLE_LH = (GXW3StringID)60008;

        #endregion ダイアログ

        #region ストリングテーブル

        /// <summary>LG起動中</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_ST_LG_MSG = (GXW3StringID)70000;
        /// <summary>2重起動中の対象が存在</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_DUPLEX_MSG = (GXW3StringID)70001;
        /// <summary>有効なビューグループ、アプリケーションが1つも取得できない</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_GET_LIST_ERR = (GXW3StringID)70002;
        /// <summary>ログビューアー起動数上限オーバー</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_OVER_SIZE_WND_ERR = (GXW3StringID)70003;
        /// <summary>初期化失敗</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_INIT_ERR = (GXW3StringID)70004;
        /// <summary>有効なビューグループが1つも取得できない</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_GET_LIST_ERR_FXV = (GXW3StringID)70005;
        /// <summary>有効なアプリケーションが1つも取得できない</summary>
        public const GXW3StringID IDS_OFFLINE_MONITOR_LG_GET_LIST_ERR_LH = (GXW3StringID)70006;
        #endregion ストリングテーブル

    }
}
