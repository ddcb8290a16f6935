using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.CommandTool
{
    /// <summary>
    /// 自動リフレッシュバッファ種別
    /// </summary>
    public enum AUTO_REFRESH_BUFFER_KIND_ADJUST : uint
    {
        /// <summary>
        /// The six buffer kinds run from 0 to 5 with no gaps, so each can be used directly as an
        /// array index.
        /// </summary>
        CLASS1_STATUS_P1 = 0,
        CLASS1_STATUS_P2 = 1,
        CLASS1_INPUT_P1 = 2,
        CLASS1_OUTPUT_P1 = 3,
        CLASS1_INPUT_P2 = 4,
        CLASS1_OUTPUT_P2 = 5,
        /// <summary>
        /// REFRESH_BUFFER_KIND_MAX is 6, the number of kinds before it, not a buffer kind. A new
        /// kind goes above it and this value must rise with it.
        /// </summary>
        REFRESH_BUFFER_KIND_MAX = 6,

        // The safety CPU's buffers (the command tool dialog's names).
        OUT_SCPU = 7,
        IN_SCPU = 8,
        OUT_SCPU_BUS = 9,
        IN_SCPU_BUS = 10,
        OUT_CC_LINK_IE_FIELD = 11,
        IN_CC_LINK_IE_FIELD = 12,
    }

    /// <summary>
    /// 自動リフレッシュチェック結果
    /// </summary>
    public enum AUTO_REFRESH_CHECK_RESULT : uint
    {
        /// <summary>
        /// RESULT_OK, RESULT_DEVICE_RANGE_CHANGED and RESULT_ERROR_DEVICE_RANGE are 0, 1 and 2.
        /// </summary>
        RESULT_OK = 0,
        RESULT_DEVICE_RANGE_CHANGED = 1,
        RESULT_ERROR_DEVICE_RANGE = 2,
        /// <summary>
        /// RESULT_FAILED is 0xFFFF (65535), far above the other results, so new results can take 3
        /// and up without colliding with it.
        /// </summary>
        RESULT_FAILED = 0xFFFF,

        // The command tool dialog's names of the validation results.
        VALIDATE_OK = RESULT_OK,
        NO_DEVICE = 3,
        O_OVER = 4,
    }

    /// <summary>
    /// CommandTool情報を管理するクラス
    /// </summary>
    public interface ICommandTool : IElement
    {
        /// <summary>
        /// コマンドツール:コマンド設定ＤＬＧ認証情報を取得する
        /// </summary>
        /// <param name="stProjectID">プロジェクトＩＤ</param>
        /// <param name="uiTraceabilityId">トレーサビリティＩＤ</param>
        /// <param name="DlgUnitData">機種情報</param>
        /// <returns>true:成功,false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetCommandToolDlgUnitData(ulong stProjectID, ulong uiTraceabilityId, out CommandToolDlgUnitData DlgUnitData);
        /// <summary>
        /// 手動設定した認証情報を設定する
        /// </summary>
        /// <param name="stProjectID">プロジェクトＩＤ</param>
        /// <param name="uiTraceabilityId">トレーサビリティＩＤ</param>
        /// <param name="DlgUnitData">機種情報</param>
        void SetCommandToolDlgUnitData(ulong stProjectID, ulong uiTraceabilityId, ref CommandToolDlgUnitData DlgUnitData);
    }
}
