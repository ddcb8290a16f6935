/*
 * Print-enabled memory card form whose editor factory creates a MemoryCardEditorPrint, so
 * getPrintDocument can cast its editor and forward the common print document to GetPrintDocument.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

using Mileria.GXW3.WorkWindow.Parameter;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.Dialog.Parameter.MemoryCard.Managed
{
    /// <summary>
    /// メモリカード設定ダイアログ（ﾌﾟﾘﾝﾄ機能付）
    /// </summary>
    public class MemoryCardFormPrint : MemoryCardForm
    {
        /// <summary>
        /// MemoryCardEditorに格納されているパラメータ情報を印刷するための PrintDocument を返す
        /// </summary>
        /// <param name="lpPrintDocument">GXW3印刷メインモジュール</param>
        /// <returns>ﾌﾟﾘﾝﾄ操作に使用する PrintDocument</returns>
        public PrintDocument getPrintDocument(IPrintDocument lpPrintDocument)
        {
            //MemoryCardEditorPrintのgetPrintDocument()が公開メソッドでないため、ここでキャストしてメソッド呼出して返す
            MemoryCardEditorPrint editor = this.MemoryCardEditor as MemoryCardEditorPrint;
            // The cast gives null only if a further subclass's factory returns an editor that is
            // not a MemoryCardEditorPrint.
            if (editor != null)
            {
                return editor.GetPrintDocument(lpPrintDocument);
            }
            else
            {
                return null;
            }
        }

        #region MemoryCardPrintFormのコンストラクタ
        public MemoryCardFormPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {

        }
        #endregion

        #region _CreateInstance_MemoryCardEditorのオーバーライド
        /// <summary>
        /// MemoryCardEditorを返す
        /// </summary>
        protected override MemoryCardEditor _CreateInstance_MemoryCardEditor()
        {
            // Runs from the base constructor after m_EventTransferInstance has been set there, so
            // the field already holds the constructor argument.
            return new MemoryCardEditorPrint(m_EventTransferInstance);
        }
        #endregion
    }
}
