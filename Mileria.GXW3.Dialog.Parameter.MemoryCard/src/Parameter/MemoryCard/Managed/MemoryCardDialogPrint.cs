/*
 * Print-enabled memory card dialog that is built with the print instance of EventTransfer and
 * whose form factory returns a MemoryCardFormPrint. getPrintDocument initializes that form with
 * the element ID first, then hands the common print document down to the form, which passes it to
 * its editor.
 */
using System;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System.Windows.Forms;
using System.Drawing.Printing;

using Mileria.GXW3.WorkWindow.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Controller.Print.Managed;

namespace Mileria.GXW3.Dialog.Parameter.MemoryCard.Managed
{
    /// <summary>
    /// メモリカード設定Dialog（ﾌﾟﾘﾝﾄ機能付）
    /// </summary>
    public class MemoryCardDialogPrint : MemoryCardDialog
    {
        /// <summary>
        /// MemoryCardEditorに格納されているパラメータ情報を印刷するための PrintDocument を返す
        /// </summary>
        /// <param name="elementId">属性指定されたDataElementID</param>
        /// <returns>ﾌﾟﾘﾝﾄ操作に使用する PrintDocument</returns>
        public PrintDocument getPrintDocument(ulong elementId, IPrintDocument lpPrintDocument)
        {
            //ダイアログを初期化
            base.MemoryCardForm.Initialize(elementId);
            //MemoryCardFormPrintのGetPrintDocument()が公開メソッドでないため、ここでキャストしてメソッド呼出して返す
            MemoryCardFormPrint dialog = this.MemoryCardForm as MemoryCardFormPrint;
            // Null comes back only when the form is not a MemoryCardFormPrint, for example if a
            // further subclass overrides the factory below.
            if (dialog != null)
            {
                return dialog.getPrintDocument(lpPrintDocument);
            }
            else
            {
                return null;
            }
        }

        #region MemoryCardDialogPrintのコンストラクタ
        public MemoryCardDialogPrint() 
            : base(EventTransfer.InstanceForPrint)
        {
            // Reading Handle makes WinForms create the form's window handle during construction.
            IntPtr hWnd = base.MemoryCardForm.Handle;
        }
        #endregion

        #region _CreateInstance_MemoryCardFormのオーバーライド
        /// <summary>
        /// MemoryCardFormを返す
        /// </summary>
        protected override MemoryCardForm _CreateInstance_MemoryCardForm()
        {
            return new MemoryCardFormPrint(m_EventTransferInstance);
        }
        #endregion
    }
}
