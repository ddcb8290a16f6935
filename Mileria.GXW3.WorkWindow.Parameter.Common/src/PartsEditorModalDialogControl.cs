using System;
using System.Windows.Forms;

using System.Drawing.Printing;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;





namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// Base for parts editors whose only editing surface is a modal graph dialog. Subclasses supply
    /// the dialog data through GetData and their own setup through InitializeControl. Most
    /// interface members are fixed no-ops because this base keeps no edit state.
    /// </summary>
    public abstract class PartsEditorModalDialogControl : UserControl, IPartsEditorControl
    {
        #region メンバ変数
        protected ulong m_llElementID;
        protected String m_szChildElementName;
        protected UInt16 m_wGroupID;
        protected UInt16 m_wCategoryID;

        protected GraphDialog m_Dialog;

        /// <summary> 親子Entity一覧情報を取得するクラス </summary>
        protected EntityAccessor m_EntityAccessor;
        /// <summary> 条件式で使用される変数の情報を変換するクラス(ビットアサインのみ必要) </summary>
        protected ParameterDataAccessor m_ParameterDataAccessor;
        /// <summary> メッセージ表示クラス </summary>
        protected EventTransfer m_EventTransferInstance;
        #endregion


        #region 子クラスでオーバーライドする関数
        /// <summary>
        /// コントロらーの初期化
        /// このクラスが指定したいパラメータを取得し、必要な初期化をする。
        /// InitializeControlをオーバーライドして使用する。
        /// </summary>
        /// <returns> true=初期化成功 / false=初期化失敗 </returns>
        protected abstract bool InitializeControl();

        /// <summary>
        /// ダイアログに渡す表示データを取得する。
        /// </summary>
        /// <returns>ダイアログの表示データ</returns>
        protected abstract GraphDTO GetData();
        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PartsEditorModalDialogControl( EventTransfer EventTransferInstance )
        {
            m_EventTransferInstance = EventTransferInstance;
        }


        /// <summary>
        /// ユーザコントロールの初期化
        /// 本コントロールでは表示している部品に必要なパラメータを保持し、ユーザー操作を元にパラメータを編集を行う。
        /// 外部から、使用するパラメータとその親パラメータを指定する。
        /// また、必要な場合は必要なパラメータの取得もここで行う。
        /// </summary>
        /// <param name="llElementID">パラメータID</param>
        /// <param name="szChildElementName">パラメータ名</param>
        /// <param name="wGroupID">グループ番号</param>
        /// <param name="wCategoryID">カテゴリ番号</param>
        /// <returns>true=成功 / false=失敗 </returns>
        public bool InitializeControl( ulong llElementID, String szChildElementName, UInt16 wGroupID, UInt16 wCategoryID )
        {
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_wGroupID = wGroupID;
            m_wCategoryID = wCategoryID;

            // Each call creates fresh accessors, so calling this again connects to the newly given
            // element and child name.
            m_EntityAccessor = new EntityAccessor();
            m_EntityAccessor.ConnectEntity( llElementID, szChildElementName );

            // Connected by element ID only; the child element name is not passed here.
            m_ParameterDataAccessor = new ParameterDataAccessor();
            m_ParameterDataAccessor.ConnectParameterData( llElementID );

            // m_Dialog is not created in this class, so a subclass must assign it before this
            // method runs. Otherwise this call throws a NullReferenceException.
            m_Dialog.Initializ();

            // The subclass hook runs last so it can use the stored IDs and both connected
            // accessors. Its result becomes the result of the whole initialisation, and the base
            // steps above have no failure path of their own.
            return InitializeControl();
        }


        /// <summary>
        /// デフォルト値の復元（非サポート）
        /// 常に false を返します。
        /// </summary>
        /// <param name="OperationData">編集データ</param>
        /// <returns>常にfalseを返す</returns>
        public bool RestoreDefaultValue(ref OperationData OperationData)
        {
            return false;
        }


        /// <summary>
        /// すべてのデータを元の値へ適用
        /// 親クラスの仮想関数オーバーライド メソッド
        /// </summary>
        /// <returns>true:正常終了,false:異常終了</returns>
        public bool ApplyEditValue()
        {
            // Nothing is held in a pending state, so there is never anything to apply and this
            // always reports success.
            return true;
        }


        /// <summary>
        /// 編集された入力項目のデータチェック
        /// 親クラスの仮想関数オーバーライド メソッド
        /// </summary>
        /// <param name="bCheckOnly">
        /// チェックのみであれば true、エラー情報を登録するのであれば false
        /// </param>
        /// <param name="Checker">
        /// Checker連動を行うには、この引数に CheckerAccessor を格納する（チェック結果の登録に使う）
        /// 行わないのであれば null。
        /// チェッカー連動について詳しくは CheckerAccessor の説明を参照してください。
        /// </param>
        /// <returns>true：正常 / false：異常</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // No input items exist here, so the check always passes and nothing is registered with
            // Checker, even when bCheckOnly is false.
            return true;
        }


        /// <summary>
        /// ビルドチェッカーにデータを登録する。
        /// 親クラスの仮想関数オーバーライド メソッド
        /// </summary>
        /// <param name="Checker">
        /// Checker連動を行うには、この引数に CheckerAccessor を格納する（チェック結果の登録に使う）
        /// 行わないのであれば null。
        /// チェッカー連動について詳しくは CheckerAccessor の説明を参照してください。
        /// </param>
        /// <returns>true：成功 / false：失敗</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            return true;
        }


        /// <summary>
        /// 編集状態をチェックする
        /// 親クラスの仮想関数オーバーライド メソッド
        /// </summary>
        /// <returns>true：編集状態 / false：非編集状態</returns>
        public bool IsModified()
        {
            // Always false, so callers never see unsaved changes from this part.
            return false;
        }


        /// <summary>
        /// 部品エディタが現在表示しているパラメータ情報が
        /// デフォルト値と一致するかを返します。常に true を返します。
        /// </summary>
        /// <param name="bSubWnd">サブウィンドウを対象とする場合はtrue、右パネルを対象とする場合はfalse…設定しない場合はデフォルト引数によりfalse</param>
        /// <returns>常にtrueを返す</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            return true;
        }


        /// <summary>
        /// ツリー内のノードが選択された時に呼び出されます。
        /// 本クラスでは何もしません。
        /// </summary>
        /// <param name="args">
        /// アクティブに設定するツリー上のノード情報
        /// </param>
        public void ActiveParameter(ParamEventArgs args)
        {
            return;
        }


        /// <summary>
        /// データのチェック情報を返す。(ToolChipStatus用)
        /// 常に0(問題なし)を返します。
        /// </summary>
        /// <param name="bSubWnd">サブウィンドウを対象とする場合はtrue、右パネルを対象とする場合はfalse…設定しない場合はデフォルト引数によりfalse</param>
        /// <returns>ツールチップステータス</returns>
        public UInt16 CheckDataStatus(bool bSubWnd = false)
        {
            // Zero means no problem, so the tooltip status never flags this part.
            return 0x00;
        }


        /// <summary>
        /// 線記号リンクエディタの印刷用DocumentManagerを返す。
        /// 本クラスでは常に null を返します。
        /// </summary>
        /// <param name="stDispPatternInfo">表示データ</param>
        /// <param name="ParentControl">表示アプリケーションのForm</param>
        /// <returns>常にnull</returns>
        public PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            return ( null );
        }


        /// <summary>
        /// サブウィンドウの印刷用DocumentManagerを返す。
        /// 本クラスでは常に null を返します。
        /// </summary>
        /// <param name="stDispPatternInfo">表示データ</param>
        /// <param name="ParentControl">表示アプリケーションのForm</param>
        /// <returns>常にnull</returns>
        public PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            return ( null );
        }


        /// <summary>
        /// 表示データを取得してダイアログに設定し、
        /// 設定できた場合はダイアログをモーダル表示します。
        /// </summary>
        /// <param name="ParentControl">子コントロールから見た親コントロールの参照。
        /// 呼び出し側では、Parentプロパティにアクセスしたものを渡しています。</param>
        public void ShowSubWindow(Control ParentControl)
        {
            GraphDTO stData = GetData();
            // The dialog is shown only when SetData accepts the data. On false the call returns
            // without any display or message.
            if ( m_Dialog.SetData( stData ) )
            {
                // ParentControl must not be null. The owner is the form that contains it, so the
                // dialog stays modal over that form and this call blocks until it closes.
                m_Dialog.ShowDialog( ParentControl.FindForm() );
            }
        }



        /// <summary>
        /// 指定したノードIDを含むかを返す。
        /// 本クラスでは常に false を返します。
        /// </summary>
        public virtual bool IsIncludeNodeID(uint dwNodeID)
        {
            // Virtual so a subclass can report the node IDs it covers. Everything else here is
            // non-virtual and cannot be overridden.
            return ( false );
        }


        /// <summary>
        /// 操作情報の「やり直し」を指示したときに呼び出されます。
        /// 本クラスでは何もしません。
        /// </summary>
        /// <param name="OperationData"></param>
        public void RestoreEditOperation(OperationData OperationData)
        {
            return;
        }


        #region 非サポート
        public void Copy()
        {
        }
        public void Cut()
        {
        }
        public void Paste()
        {
        }

        public void SetBinaryData( ref Byte[] binary, uint dwBinarySize )
        {
        }
        public void UpdateWindow(ParamEventArgs args)
        {
        }
        #endregion

        #region IDisposable members

        protected override void Dispose(Boolean disposing)
        {
            // The dialog is a managed object, so it is released only on the explicit dispose path
            // and not from a finalizer.
            if (disposing)
            {
                // The null check plus clearing the field make a second Dispose call a no-op for
                // the dialog.
                if (m_Dialog != null)
                {
                    m_Dialog.Dispose();
                    m_Dialog = null;
                }
            }

            // Base disposal runs after the dialog is released, on both paths.
            base.Dispose(disposing);
        }

        #endregion
    }
}
