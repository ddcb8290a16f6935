using Mileria.GXW3.Dialog.Online.OnlineOperation.LCSConnectionSetting.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.LCSConnectionSetting.Managed
{
    public enum ButtonResult
    {
        Cancel = 0,
        OK = 1,
    }

    // フィールドカラム番号名称
    public enum ColNum
    {
        /// カラム名
        Node = 0,
        /// メッセージ
        Message = 1,
        /// システム番号
        SystemNo = 2,
        /// システム照合
        IsSystemMatch = 3,
        /// 型名(コード)
        Code = 4,
        /// 型名(拡張コード)
        ExCode = 5,
        /// 品種
        Series = 6,
        /// スロットNo
        SlotNo = 7,
    }
}
