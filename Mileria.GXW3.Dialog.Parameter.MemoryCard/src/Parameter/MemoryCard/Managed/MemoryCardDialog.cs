/*
 * Wraps a MemoryCardForm as a dialog controller that the IDialog and IMemoryCardDialog interfaces
 * can drive. The constructor keeps an EventTransfer, which is the shared EventTransfer.Instance by
 * default, and passes it to the form it builds. Initialize forwards an element ID to that form,
 * and DoModal shows the form modally. Dispose releases the form and drops both references.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Parameter.MemoryCard.Managed
{
    #region 公開クラス

    /// <summary>
    /// メモリカード設定ダイアログコントローラ。IDialogインタフェースを実装（一部空実装）。
    /// </summary>
    public class MemoryCardDialog
        : IMemoryCardDialog , IDialog, IDisposable
    {
        #region メンバ変数

        private MemoryCardForm m_dlg;
        private bool m_bDisposed;
        protected EventTransfer m_EventTransferInstance;

        #endregion

        protected MemoryCardForm MemoryCardForm
        {
            get { return m_dlg; }
        }

        public void Initialize(ulong elementID)
        {
            m_dlg.Initialize(elementID);
        }

        #region コンストラクタ／デストラクタ

        /// <summary>デフォルトコンストラクタ</summary>
        public MemoryCardDialog()
            : this(EventTransfer.Instance)
        {
        }

        /// <summary>
        /// The EventTransfer is stored before the factory runs because
        /// _CreateInstance_MemoryCardForm reads m_EventTransferInstance; swapping these two lines
        /// would build the form with null. The factory is virtual and is called inside this
        /// constructor, so an override runs before any derived constructor body.
        /// </summary>
        protected MemoryCardDialog(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            m_dlg = _CreateInstance_MemoryCardForm();
        }

        #endregion ( コンストラクタ／デストラクタ )

        #region 公開メソッド

        /// <summary>IDispose interface</summary>
        public void Dispose()
        {
            Dispose(true);

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// m_bDisposed makes repeated calls do nothing. Afterwards m_dlg is null, so Initialize and
        /// DoModal must not be called on a disposed instance.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    m_dlg.Dispose();
                    m_dlg = null;
                    m_EventTransferInstance = null;
                }

                m_bDisposed = true;
            }
        }

        /// <summary>
        /// ダイアログ表示（モーダル）
        /// </summary>
        /// <returns>ダイアログの結果</returns>
        public virtual DialogResult DoModal()
        {
            return m_dlg.ShowDialog();
        }

        /// <summary>
        /// ダイアログ表示（モードレス）
        /// </summary>
        /// <param name="Parent">親ウィンドウのハンドル</param>
        /// <returns>常にTrue</returns>
        public virtual bool DoModeless(System.IntPtr Parent)
        {
            return true;
        }

        /// <summary>
        /// ウィンドウを閉じる
        /// </summary>
        /// <returns>常にTrue</returns>
        public virtual bool Close()
        {
            return true;
        }

        #endregion ( 公開メソッド )

        #region プロテクト メソッド

        protected virtual MemoryCardForm _CreateInstance_MemoryCardForm()
        {
            return new MemoryCardForm(m_EventTransferInstance);
        }

        #endregion ( プロテクトメソッド )

    }

    #endregion ( 公開クラス )

}
