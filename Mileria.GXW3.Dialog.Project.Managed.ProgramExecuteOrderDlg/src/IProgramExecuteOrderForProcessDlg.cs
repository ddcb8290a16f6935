using System;

using Mileria.GXW3.ServiceBus.Managed.Dialog;


namespace Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg
{
    /// <summary>
    /// プログラム実行順序ダイアログ（プロセス用）
    /// </summary>
    public interface IProgramExecuteOrderForProcessDlg : IProgramExecuteOrderDlg
    {
        /// <summary>
        /// ダイアログ初期化
        /// </summary>
        /// <param name="elementID">エレメントID</param>
        new bool Initialize(UInt64 elementID);
    }
}
