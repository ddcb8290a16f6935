/*
 * Declares an element that holds one motion unit setting through a get/set Value property, plus a
 * separate enum of command IDs.
 */
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// モーションユニット設定情報を管理するクラス
    /// </summary>
    public interface IMotionUnitSettingData : IElement
    {
        /// <summary>
        /// モーションユニット設定
        /// </summary>
        MotionUnitSetting Value { get; set; }
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.MotionUnit
{
    /// <summary>
    /// コマンドID
    /// </summary>
    public enum CommandId
    {
        /// <summary>
        /// Values are set explicitly and run 0 to 3 with no gaps, so each command keeps its number
        /// if members are reordered.
        /// </summary>
        CommandSelectData4Write = 0,
        CommandSelectData4Read = 1,
        CommandSelectData4Verify = 2,
        CommandVersionCheck = 3
    }
}
