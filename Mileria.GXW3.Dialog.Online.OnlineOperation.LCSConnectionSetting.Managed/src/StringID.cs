/*
 * Declares the string IDs used by the connection-setting dialog as typed GXW3StringID constants
 * that can be handed to LCSConnectionSettingMsg.GetString and its message overloads. The numbers
 * fall into two blocks: 2000001 upward for dialog captions and control labels, and 3000001 upward
 * for message texts. Each trailing comment records the text for that ID, while the actual strings
 * come from the string table at run time.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.LCSConnectionSetting
{
    class StringID
    {
        /// <summary>
        /// Numbering is consecutive within each block, so a new label ID continues after 2000011
        /// and a new message ID after 3000007; reusing a number would make two constants resolve to
        /// the same string.
        /// </summary>
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_DIALOG_TITLE = (GXW3StringID)2000001;  // LCSコネクト設定
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_CANCEL_BUTTON = (GXW3StringID)2000002;  // キャンセル
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_GROUP_BOX = (GXW3StringID)2000003;  // ベースユニット以外の他システム実装状態
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_OK_BUTTON = (GXW3StringID)2000004;  // 設定
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_REFRESH_BUTTON = (GXW3StringID)2000005;  // 更新
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_SYSTEM_CHECKBOX = (GXW3StringID)2000006;  // LCS接続対象システムのみ表示する 
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_UNIT_CHECKBOX = (GXW3StringID)2000007;  // 交換属性が未設定の行を表示する (L6BAT/L6RAC/L6EC/L6EXは取得できません)
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_BLUNK_SLOT = (GXW3StringID)2000008;  // (スロット)
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_NOT_MATCH_SYSTEM = (GXW3StringID)2000009;  // Unit未選択枠はL02SCPU,L26CPU
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_OCCUPIED_SLOT = (GXW3StringID)2000010;  // : Occupied slot
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_OWN_CPU = (GXW3StringID)2000011;  // CPUモジュール

        /// <summary>
        /// Message IDs start a separate block at 3000001; this title is a distinct ID from the
        /// dialog title at 2000001, even though both comments record the same text.
        /// </summary>
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_MESSAGE_TITLE = (GXW3StringID)3000001;  // LCSコネクト設定
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_MESSAGE_FAILED_READ_SYSTEM_INFO = (GXW3StringID)3000002; // システム情報の読み出しに失敗しました。
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_MESSAGE_NOT_EXIST_MIRROR = (GXW3StringID)3000003;  // システムミラー上にCPUユニット情報が存在しません。プロジェクトを確認してください。
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_MESSAGE_NOT_MATCH_SYSTEM_INFO = (GXW3StringID)3000004;  // GX WorksとLCS間でシステムミラー情報が合致しません。プロジェクトを確認してください。
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_MESSAGE_TERMINATED_SIMULATOR = (GXW3StringID)3000005;  // GX Simulatorとの通信が終了しました。 
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_MESSAGE_FAILED_LOGIN = (GXW3StringID)3000006;  // ログインに失敗しました。 
        public const GXW3StringID IDS_ONLINE_LCSCONNECTION_SETTING_MESSAGE_FAILED_ACCESS = (GXW3StringID)3000007;  // ログイン先にアクセスできませんでした。 
    }
}
