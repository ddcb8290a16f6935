namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.ProgramExecuteOrderDlg
{
    using System;

    #region IProgramExecuteOrderDlg
    /// <summary>
    /// Execute order for programs ダイアログのインターフェース
    /// </summary>
    public interface IProgramExecuteOrderDlg : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
        /// <summary>
        /// 処理中ダイアログのサイズを設定する
        /// </summary>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        void SetProgramExecuteOrderForProcessDlgSize(
            Int32 width,
            Int32 height);
        /// <summary>
        /// 処理中ダイアログのサイズを取得する
        /// </summary>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        void GetProgramExecuteOrderForProcessDlgSize(
            out Int32 width,
            out Int32 height);
    }
    #endregion
}
