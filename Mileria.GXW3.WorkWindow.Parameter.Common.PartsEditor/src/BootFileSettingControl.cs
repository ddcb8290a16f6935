/*
 * A Windows Forms user control that acts as the boot-file setting parts editor and hands almost
 * all of its editing work to a BootFileSettingController. The constructor only stores the
 * EventTransfer and builds the layout. InitializeControl saves the node identifiers and then
 * creates and prepares the controller, so it must run before any member that uses the controller.
 * The controller is shared state: the checks, registration and default handling call into it, and
 * the modal dialog opened by ShowSubWindow is given the same instance. The print getters return
 * null, and the Undo/Redo, clipboard, binary-data and window-update members contain no statements.
 */
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Parameter.Common;

using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using System.Drawing.Printing;

/// <summary>
/// Parameter.BootFileSettingControlクラス定義
/// </summary>
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// BootFileSettingパーツエディタ用ユーザコントロールクラス
    /// </summary>
    public class BootFileSettingControl : UserControl, IPartsEditorControl
    {
        /// <summary>
        /// Identifier of the target node, saved by InitializeControl; CheckEditValue uses it as the
        /// key when firing OnChangedEndEdit.
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        /// Kept as given; the same value is also passed to the controller's Initialize.
        /// </summary>
        private string m_szChildElementName;
        /// <summary>
        /// Group and category IDs are saved by InitializeControl, but no other member of this
        /// control reads them.
        /// </summary>
        private ushort m_wGroupID;
        private ushort m_wCategoryID;

        /// <summary>BootFileSettingコントローラ</summary>
        private BootFileSettingController m_ItemController;
        /// <summary>イベント橋渡しクラス</summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>コンポーネントコンテナ</summary>
        private System.ComponentModel.IContainer components;

        #region BootFileSettingControlGetter/Setter
        /// <summary>
        /// BootFileSettingコントローラgetter
        /// </summary>
        protected BootFileSettingController ItemController
        {
            // Returns null until InitializeControl has run; derived classes reach the controller
            // through this getter.
            get { return m_ItemController; }
        }
        #endregion

        /// <summary>
        /// BootFileSettingControlコンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント橋渡しクラスのインスタンス</param>
        public BootFileSettingControl(EventTransfer EventTransferInstance)
        {
            // Stored before InitializeControl can be called, because the controller is built from
            // this instance there and CheckEditValue fires events through it.
            m_EventTransferInstance = EventTransferInstance;
            InitializeComponent();
        }

        /// <summary>
        /// リンクエディタの印刷ドキュメントを取得
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン保存用情報</param>
        /// <param name="ParentControl">親コントロール</param>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Clears the flag in the caller's struct so it reports no sub print document, which
            // matches the null return below.
            stDispPatternInfo.bGetSubPrintDocument = false;

            return null;
        }

        /// <summary>
        /// サブエディタの印刷ドキュメントを取得
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン保存用情報</param>
        /// <param name="ParentControl">親コントロール</param>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Same handling as the link editor getter: the flag is cleared and no print document
            // is supplied.
            stDispPatternInfo.bGetSubPrintDocument = false;

            return null;
        }

        #region IPartsEditorControl メンバ

        /// <summary>
        /// パーツエディタ初期化
        /// </summary>
        /// <param name="llElementID">対象ノードのエレメントID</param>
        /// <param name="szChildElementName">対象子エレメント名称※使用しない</param>
        /// <param name="wGroupID">対象ノードのグループID</param>
        /// <param name="wCategoryID">対象ノードのカテゴリID</param>
        /// <returns>初期化成功可否(true:成功, false:失敗)</returns>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // The arguments are stored before the controller is created, so they are kept even
            // when a later step fails.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_wGroupID = wGroupID;
            m_wCategoryID = wCategoryID;

            // BootFileSettingコントローラの生成
            m_ItemController = new BootFileSettingController(m_EventTransferInstance);

            // コントローラの初期化
            if (!m_ItemController.Initialize(llElementID, szChildElementName))
            {
                // A failed Initialize stops here; m_ItemController is already assigned, but its
                // item info array has not been built.
                return false;
            }

            // ノード情報配列の作成
            if (!m_ItemController.BuildItemInfoArray())
            {
                // Fails when the controller cannot build its item info array.
                return false;
            }

            // Reached only when both Initialize and BuildItemInfoArray report success.
            return true;
        }

        /// <summary>
        /// デフォルト値へ戻す
        /// </summary>
        /// <param name="operation">戻す操作の情報</param>
        /// <returns>デフォルト値にする処理の成功可否</returns>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // コントローラへ処理を委譲
            m_ItemController.RestoreDefaultValue(ref operation);

            // 操作種類をデフォルト値にする処理のイベントに設定する
            operation.EditorControl = (Control)this;

            // Returns true whatever the controller did, after this control has been recorded as
            // the operation's EditorControl.
            return true;
        }

        /// <summary>
        /// 編集値を確定する
        /// </summary>
        /// <returns>編集値を確定する処理の成功可否</returns>
        public bool ApplyEditValue()
        {
            // コントローラへ処理を委譲
            if (!m_ItemController.ApplyEditValue())
            {
                // The controller's result is passed through unchanged.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 妥当性チェック
        /// </summary>
        /// <param name="bCheckOnly">妥当性検証のみ実施するか（true:検証のみ, false:検証+値反映(チェックエンジン呼び出し+イベント発火)）</param>
        /// <param name="Checker">妥当性検証を行うチェッカー</param>
        /// <returns>妥当性検証の成功可否</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // With bCheckOnly true, only the controller check runs, with both flags true.
            // Otherwise values are checked and registered in one call, and OnChangedEndEdit is
            // fired for m_llElementID with 0 as its last argument even when that check fails.
            bool bRetVal = true;
            if (bCheckOnly)
            {
                // パーツエディタ単体の妥当性チェック（チェックのみ、通知文言用引数指定値：PartsEditorカテゴリ）
                bRetVal = m_ItemController.CheckEditValue(Checker, true, true);
            }
            else
            {
                //１．PartsEditor内の妥当性チェック
                bRetVal = m_ItemController.CheckAndRegistEditValue();

                // 編集終了変更を発火
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.OnChangedEndEdit, 0);
            }

            // Result of whichever controller call ran.
            return bRetVal;
        }

        /// <summary>
        /// 編集値の登録
        /// </summary>
        /// <param name="Checker">編集内容のチェックを行うチェッカー</param>
        /// <returns>編集値の登録処理の成功可否</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Checker is not used; registration of the node values is left to the controller.
            return m_ItemController.RegistNodeEdittingValue();
        }

        /// <summary>
        /// デフォルト値かを判断する
        /// </summary>
        /// <param name="bSubWnd">判定対象はサブウィンドウか？</param>
        /// <returns>デフォルト値かの判断結果。trueならデフォルト値。</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // bSubWnd is ignored, so main and sub window give the same answer.
            return m_ItemController.IsDefaultValue();
        }

        /// <summary>
        /// 値が変更されているかを判断する
        /// </summary>
        /// <returns>値が変更されているかの判断結果。trueなら値が変更されている。</returns>
        public bool IsModified()
        {
            // The controller decides whether any value differs from its stored state.
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// 「パラメータ情報変更通知」処理の委譲先
        /// 親パーツへのノード追加通知や、子パーツからの通知処理を親パーツに通知する
        /// </summary>
        public void ActiveParameter(ParamEventArgs args)
        {
            // BootFileSettingには該当しない為、処理なし
        }

        /// <summary>
        /// 表示パターンの場合に使用
        /// エディット値のデータ状態を返します
        /// </summary>
        /// <param name="bSubWnd">サブウィンドウか?</param>
        /// <returns>データ状態</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // bSubWnd is ignored; the status comes from the controller alone.
            return m_ItemController.CheckDataStatus();
        }

        /// <summary>
        /// 表示パターンの場合に使用
        /// IsModified()で変更があった場合、対象のNodeIDかどうかを返します
        /// </summary>
        /// <param name="dwNodeID">エディタ制御で使っているNodeID</param>
        /// <returns>指定されたNodeIDかどうか</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Delegates the NodeID match to the controller's item data.
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// サブウィンドウ表示処理
        /// </summary>
        /// <param name="ParentControl">親コントロール</param>
        public void ShowSubWindow(Control ParentControl)
        {
            // The dialog gets the same controller instance, so edits made in it act on the state
            // that this control's checks and registration read; the using block disposes the
            // dialog once it closes.
            using (BootFileSettingDialog dialog = new BootFileSettingDialog(m_ItemController))
            {
                // Shown modally with this control as owner rather than ParentControl; the dialog
                // result is not read.
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// 操作要求（Undo/Redo）
        /// </summary>
        /// <param name="operation">操作データ</param>
        public void RestoreEditOperation(OperationData operation)
        {
        }

        /// <summary>
        /// コピー処理
        /// </summary>
        public void Copy()
        {

        }

        /// <summary>
        /// 切り取り処理
        /// </summary>
        public void Cut()
        {

        }

        /// <summary>
        /// 貼り付け処理
        /// </summary>
        public void Paste()
        {

        }

        /// <summary>
        /// バイナリデータを設定する
        /// </summary>
        /// <param name="binary">設定するバイナリデータ</param>
        /// <param name="dwBinarySize">バイナリデータサイズ</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {

        }

        /// <summary>
        /// 「パラメータ対話」処理の委譲先
        /// 親パーツからの通知により画面更新が必要な時の処理を実装（副作用で親ウィンドウの更新が必要な場合は親パーツに更新処理を委譲）
        /// </summary>
        public void UpdateWindow(ParamEventArgs args)
        {

        }

        #endregion

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always called so the base UserControl can release its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールのレイアウト初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BootFileSettingControl";
            this.Size = new System.Drawing.Size(475, 151);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
