using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// ISystemParameterDialog インタフェース
    /// </summary>
    public interface ISystemParameterDialog : IDialog
    {
        /// <summary>
        /// モーダル実行
        /// </summary>
        DialogResult DoModal();
    }
}
