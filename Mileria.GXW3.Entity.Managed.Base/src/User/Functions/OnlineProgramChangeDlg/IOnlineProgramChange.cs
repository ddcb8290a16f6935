namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineProgramChangeDlg
{
    using System.Runtime.InteropServices;

    #region IOnlineProgramChange
    /// <summary>
    /// オンラインプログラム変更ダイアログのインターフェースの定義です。
    /// </summary>
    public interface IOnlineProgramChange : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
        /// <summary>
        /// 反映時変更チェックフラグを設定します。
        /// </summary>
        /// <param name="bReflectChangeFlag">真偽値</param>
        void SetReflectChangeFlag(
            [MarshalAs(UnmanagedType.U1)]
            bool bReflectChangeFlag);
        /// <summary>
        /// 反映時変更チェック有無を取得します。
        /// </summary>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetReflectChangeFlag();
    }
    #endregion
}
