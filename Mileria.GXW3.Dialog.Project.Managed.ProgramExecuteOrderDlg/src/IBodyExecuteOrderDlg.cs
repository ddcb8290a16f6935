using System;

using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg
{
    /// <summary>
    /// プログラム実行順序ダイアログ
    /// </summary>
    public interface IBodyExecuteOrderDlg : IDialog
    {
        /// <summary>
        /// ダイアログ初期化
        /// </summary>
        /// <param name="elementID">エレメントID</param>
        void Initialize(UInt64 elementID);
    }
}
