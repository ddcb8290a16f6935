namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public struct ST_SUPPORT_FUCTION
    {
        public bool bSetDefault;            // デフォルト設定機能の有無
        /// <summary>
        /// Although the field is bool, the comments give 0x00/0x01 meanings; bSetApply uses the
        /// opposite sense to the others.
        /// </summary>
        public bool bReadWriteCom;          // 通信対応機能状態 0x00：未対応機能 0x01：対応機能
        public bool bSetApply;              // 作成された画面状態 0x00：対応機能 0x01：未対応機能
        public bool bGetInstanceFromJson;   // Json文字列からインスタンス数を取得できるか 0x00：不可能 0x01：可能
        public bool bInstanceNumGrowable;   // 機器情報に依存するインスタンス数の増加 0x00：不可能 0x01：可能
    };
}
