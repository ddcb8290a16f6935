/*
 * Wraps SynchroUnitSelectDialog as a parts editor control: the control itself shows only a
 * placeholder label, and nearly every interface call is forwarded to a dialog that
 * InitializeControl creates through the virtual CreateSynchroUnitSelectDialog factory. The dialog
 * is the shared state, so InitializeControl must run before the forwarding methods.
 * RestoreDefaultValue and ApplyEditValue return false when no dialog exists, while the others call
 * it directly. SetIoAssignmentInfo first expands the slot and base lists so that every slot,
 * occupied or empty, has an entry, then passes them to the dialog. SynchroUnitSelectControlPrint
 * swaps in SynchroUnitSelectDialogPrint and uses it to build the sub-editor print document.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 同期ユニットユーザ選択パーツエディタ
    /// </summary>
    public class SynchroUnitSelectControl : UserControl, IPartsEditorControl
    {
        #region 定数(const)

        /// <summary>
        /// パーツツリーのノードID
        /// </summary>
        private const uint NID_Synchro_Select_Unit = 12105;

        #endregion

        /// <summary>
        /// インスタンス変数
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// 同期ユニットユーザ選択ダイアログ
        /// </summary>
        private SynchroUnitSelectDialog dialog;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">EventTransferインスタンス</param>
        public SynchroUnitSelectControl(EventTransfer EventTransferInstance)
        {
            // Stored so CreateSynchroUnitSelectDialog can pass it to the dialog when
            // InitializeControl runs; the dialog is not created in the constructor.
            this.m_EventTransferInstance = EventTransferInstance;
            InitializeComponent();
        }

        /// <summary>
        /// リンクエディタオブジェクトの取得
        /// </summary>
        /// <param name="stDispPatternInfo">ダイアログ印刷用構造体</param>
        /// <param name="ParentControl">親となるコントロール</param>
        /// <returns>PrintDocument</returns>
        /// <remarks>リンク印刷対応時にオーバーライドする</remarks>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Neither this class nor the print subclass produces a link editor print document; the
            // caller's flag is cleared and null returned.
            stDispPatternInfo.bGetSubPrintDocument = false;
            // 未対応
            return null;
        }

        /// <summary>
        /// サブエディタオブジェクトの取得
        /// </summary>
        /// <param name="stDispPatternInfo">ダイアログ印刷用構造体</param>
        /// <param name="ParentControl">親となるコントロール</param>
        /// <returns>PrintDocument</returns>
        /// <remarks>サブエディタ印刷対応時にオーバーライドする</remarks>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The base behaviour clears the flag and returns null; SynchroUnitSelectControlPrint
            // overrides this to return the dialog's print document instead.
            stDispPatternInfo.bGetSubPrintDocument = false;
            // 未対応
            return null;
        }

        /// <summary>
        /// インスタンスメンバ
        /// SynchroUnitSelectDialogクラスのインスタンスを生成する
        /// 印刷時の表示クラスに継承させるためのメンバー
        /// SynchroUnitSelectDialogクラスはリンクエディタに対応していいないため、
        /// SynchroUnitSelectControlクラスにも継承させないのを回避するため
        /// 印刷に必要なものは別途作成した、SynchroUnitSelectDialogPrintクラスを使用して印刷を行う。
        /// </summary>
        protected virtual SynchroUnitSelectDialog CreateSynchroUnitSelectDialog()
        {
            // Called only from InitializeControl. Overriding it is how the print subclass gets a
            // SynchroUnitSelectDialogPrint, so the rest of the control works with either dialog
            // type unchanged.
            return new SynchroUnitSelectDialog(m_EventTransferInstance);
        }

        /// <summary>
        /// 外部生成用getメソッド
        /// </summary>
        protected SynchroUnitSelectDialog SynchroUnitSelectDialog
        {
            get
            {
                // Null until InitializeControl has run, and null again after Dispose.
                return this.dialog;
            }
        }

        #region メソッド

        /// <summary>
        /// Description:パーツの初期化
        /// </summary>
        /// <param name="llElementID">パーツエレメントID</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <param name="wGroupID">グループID</param>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <returns>成功ならtrue, そうでなければfalse</returns>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // 初期化
            bool result = false;

            // The dialog is created and initialised only once. A second call finds it already set
            // and returns false without re-initialising, so the arguments of later calls are
            // ignored.
            if (null == this.dialog)
            {
                // ユーザー選択ダイアログクラスのインスタンス作成
                dialog = CreateSynchroUnitSelectDialog();

                // 値初期化
                result = dialog.Initialize(llElementID, szChildElementName);
            }

            return result;
        }

        /// <summary>
        /// 初期値復元処理を行う
        /// </summary>
        /// <param name="operation">内容復元のための操作を記録した構造体</param>
        /// <returns>成功ならtrue, そうでなければfalse</returns>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            bool result = false;

            // Without a dialog there is nothing to restore, so false is returned; the operation
            // argument is not used on either path.
            if (null == this.dialog)
            {
                return result;
            }

            // ダイアログのRestoreDefaultValue()呼び出し
            result = dialog.RestoreDefaultValue();

            // 成功ならtrue, そうでなければfalse
            return result;
        }

        /// <summary>
        /// 編集結果の内容の反映
        /// </summary>
        /// <returns>true：成功, false：失敗</returns>
        public bool ApplyEditValue()
        {
            // 初期化
            bool result = false;

            // The same guard as RestoreDefaultValue: before InitializeControl or after Dispose
            // this returns false.
            if (null == this.dialog)
            {
                return result;
            }

            // ダイアログのApplyEditValue()呼び出し
            result = dialog.ApplyEditValue();

            // 成功ならtrue, そうでなければfalse
            return result;
        }

        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <param name="bCheckOnly">true=Checkのみ false=CheckAndRegist</param>
        /// <param name="Checker">Checker</param>
        /// <returns>true：成功, false：失敗</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // Both arguments are ignored, so check-only and check-and-register requests run the
            // same dialog check through CheckSynchroSettingError.
            return CheckSynchroSettingError();
        }

        /// <summary>
        /// バイナリ更新処理
        /// </summary>
        /// <param name="Checker">Checker</param>
        /// <returns>true：成功, false：失敗</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Unlike ApplyEditValue this has no null guard, so the dialog must already have been
            // created by InitializeControl.
            return dialog.RegistSynchroEditList();
        }

        /// <summary>
        /// 入力値がデフォルト値と同等かどうかを取得する
        /// </summary>
        /// <param name="bSubWnd">サブウィンドウかどうかの判定フラグ(true:サブウィンドウ|false:サブウィンドウではない(初期値))</param>
        /// <returns>true：デフォルト値と同じ|false：デフォルト値とは違う</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // bSubWnd is ignored; the answer comes from the dialog alone.
            return dialog.IsDefaultValue();
        }

        /// <summary>
        /// ウィンドウの編集状態確認
        /// </summary>
        /// <returns>編集状態</returns>
        public bool IsModified()
        {
            return dialog.IsModified();
        }

        /// <summary>
        /// パラメータの遷移時処理(他のタブが表示される際の処理)
        /// </summary>
        /// <param name="args">ParamEventArgsのインスタンス(bForActivate以外にも表示されるときはここに情報が飛んでくる)</param>
        public void ActiveParameter(ParamEventArgs args)
        {
        }

        /// <summary>
        /// ウィンドウの入力状態を取得する
        /// </summary>
        /// <param name="bSubWnd">サブウィンドウかどうかの判定フラグ(true:サブウィンドウ|false:サブウィンドウではない(初期値))</param>
        /// <returns>0:defaultValue | 1:一部値あり | 3:全デフォルト値以外</returns>
        /// <remarks>デフォルト値以外の入力処理を行っている場合は3、一部デフォルト値の場合は1、全てデフォルト値の場合は0を返す</remarks>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // Always reports 0, whatever the dialog holds and whatever bSubWnd is.
            return 0;
        }

        /// <summary>
        /// Description:NID配列を調べる
        /// 
        /// </summary>
        /// <param name="dwNodeID">NodeID値</param>
        /// <returns>true  ：含まれる
        /// false ：含まれない</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Only node ID 12105, held in NID_Synchro_Select_Unit, belongs to this control; any
            // other ID returns false.
            bool result = false;

            // NID配列の中に含まれているか
            if (NID_Synchro_Select_Unit == dwNodeID)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Description:メニューの動作：元に戻す
        /// </summary>
        /// <param name="operation">内容復元のための操作を記録した構造体</param>
        public void RestoreEditOperation(OperationData operation)
        {
        }

        /// <summary>
        /// Description:メニューの動作：コピー
        /// </summary>
        public void Copy()
        {
        }

        /// <summary>
        /// Description:メニュー動作：切り取り
        /// </summary>
        public void Cut()
        {
        }

        /// <summary>
        /// Description:メニュー動作：貼り付け
        /// </summary>
        public void Paste()
        {
        }

        /// <summary>
        /// Description:分離モード時の表示動作 
        /// </summary>
        /// <param name="ParentControl">親となるコントロール。通信中ダイアログの親にしたい</param>
        public void ShowSubWindow(Control ParentControl)
        {
            // The dialog is shown modally with this control as owner rather than ParentControl,
            // and the call blocks until the dialog closes.
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// Description:バイナリをセットする
        /// バイナリを所望のENTITYにセットする動作
        /// </summary>
        /// <param name="binary">データ列</param>
        /// <param name="dwBinarySize">データサイズ</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
        }

        /// <summary>
        /// Description:再描画要求
        /// </summary>
        /// <param name="args">ParamEventArgsのインスタンス</param>
        public void UpdateWindow(ParamEventArgs args)
        {
        }

        /// <summary>
        /// Description:IO割付情報通知
        /// </summary>
        /// <param name="stSlotInfoList">構造体ST_PARAM_SLOTINFO</param>
        /// <param name="stBaseInfoList">構造体ST_PARAM_BASEINFO</param>
        public void SetIoAssignmentInfo(ref List<ST_PARAM_SLOTINFO> stSlotInfoList, ref List<ST_PARAM_BASEINFO> stBaseInfoList)
        {
            // IO割付情報ST_PARAM_SLOTINFO,ST_PARAM_BASEINFOの情報変換
            List<ST_PARAM_SLOTINFO> szSlotInfoCnvList = new List<ST_PARAM_SLOTINFO>();
            List<ST_PARAM_BASEINFO> szBaseInfoCnvList = new List<ST_PARAM_BASEINFO>();

            // The converted entries go into new lists, so the caller's lists passed by ref are not
            // changed; the dialog receives only the expanded lists.
            ConvertIOAssignmentData(stSlotInfoList, stBaseInfoList, ref szSlotInfoCnvList, ref szBaseInfoCnvList);

            // 同期ユニットユーザ選択ダイアログに通知する
            dialog.SetIoAssignmentInfo(ref szSlotInfoCnvList, ref szBaseInfoCnvList);
        }

        /// <summary>
        /// MELSEC-Qシリーズ用のIO割付情報へ変換する(共通仕様)
        /// </summary>
        /// <param name="stSlotInfoList">構造体ST_PARAM_SLOTINFO</param>
        /// <param name="stBaseInfoList">構造体ST_PARAM_BASEINFO</param>
        /// <param name="stSlotCnvList">構造体ST_PARAM_SLOTINFO</param>
        /// <param name="stBaseCnvList">構造体ST_PARAM_BASEINFO</param>
        private void ConvertIOAssignmentData(List<ST_PARAM_SLOTINFO> stSlotInfoList, List<ST_PARAM_BASEINFO> stBaseInfoList, ref List<ST_PARAM_SLOTINFO> stSlotCnvList, ref List<ST_PARAM_BASEINFO> stBaseCnvList)
        {
            List<ST_PARAM_BASEINFO> stBaseWorkList = new List<ST_PARAM_BASEINFO>();

            //ベースがない場合メインベース相当のデータを作成する
            if (stBaseInfoList.Count == 0)
            {
                // With no base reported, a single base 0 with 64 slots is assumed; with the extra
                // slot added below, this yields 65 slot entries numbered 0 to 64.
                ST_PARAM_BASEINFO stBaseWork = new ST_PARAM_BASEINFO();
                stBaseWork.dwBaseNo = 0;
                stBaseWork.dwSlotNum = 64;
                stBaseWorkList.Add(stBaseWork);
            }
            else
            {
                // The caller's base list is iterated directly, not copied.
                stBaseWorkList = stBaseInfoList;
            }

            //スロット情報、ベース情報の合わせこみ
            uint dwSlotNo = 0;
            // dwSlotNo is a running slot number across all bases, so numbering continues from one
            // base into the next. E.g. base 0 with 8 slots gives numbers 0 to 8, and a following
            // base 1 with 5 slots gives 9 to 13.
            foreach (var stBaseInfo in stBaseWorkList)
            {
                uint dwSlotNum = stBaseInfo.dwSlotNum;

                // メインベース(BaseNo.0)の場合はフロントモジュール分のスロットを加える
                if (stBaseInfo.dwBaseNo == 0)
                {
                    // Only base 0 gets one extra slot for the front module, which is why 8 slots
                    // become 9 entries in the example above.
                    dwSlotNum++;
                }

                for (uint i = 0; i < dwSlotNum; i++)
                {
                    ST_PARAM_SLOTINFO stSlotInfo = null;

                    //構造体は変化が多いのでスロット番号で決め打ち比較を行う
                    //RackPaleteで制御機種に設定した値をP25の領域に配置する際にSlotNoで比較していたので、
                    //SlotNoベースで情報を探して検索を行う(空きスロット情報をdevice管理から取得できないため、不足情報を補う形で処理が必要)
                    foreach (ST_PARAM_SLOTINFO szSlotInfo in stSlotInfoList)
                    {
                        // The search does not stop at the first match, so if several entries share
                        // a slot number, the last one in stSlotInfoList is used.
                        if (dwSlotNo == szSlotInfo.dwSlotNo)
                        {
                            stSlotInfo = szSlotInfo;
                        }
                    }

                    //見つかった（実装されていた）情報でなければ、スロットは空きスロットなのでST_PARAM_SLOTINFOのインスタンスを生成する
                    if (stSlotInfo == null)
                    {
                        //ベースを通知したST_PARAM_SLOTINFOのデータ構成に情報をまとめる
                        stSlotInfo = new ST_PARAM_SLOTINFO();
                        // An unmatched slot number is treated as an empty slot. A new entry
                        // records the base, the index i within this base and the running slot
                        // number, so every position gets exactly one entry in order.
                        stSlotInfo.dwBaseNo = stBaseInfo.dwBaseNo;
                        stSlotInfo.dwBaseSlotNo = (uint)i;
                        stSlotInfo.dwSlotNo = dwSlotNo;
                    }

                    stSlotCnvList.Add(stSlotInfo);
                    dwSlotNo++;
                }

                // Each base is appended after its slots, so stBaseCnvList keeps the order of the
                // working base list.
                stBaseCnvList.Add(stBaseInfo);
            }
        }

        #endregion

        //指定された値で、ユニットの同期設定を変更します。
        /// <summary>
        /// 同期ユニット設定を行う
        /// </summary>
        public void SetUnitSettings()
        {
            // Like the other forwarders below, this calls the dialog directly and needs
            // InitializeControl to have run first.
            dialog.SetUnitSettings();
        }

        //同期設定ユニットリスト、同期ユニット情報リスト、同期設定マップ情報ゼロクリアーをおこなう。
        /// <summary>
        /// 同期設定リストをクリアする
        /// </summary>
        public void SynchroUnitListClear()
        {
            dialog.SynchroUnitListClear();
        }

        /// <summary>
        /// 同期設定機器とマップ数のデフォルト値を設定する
        /// </summary>
        /// <remarks>ユーザー挿抜動作の有無を「OFF」に変更する</remarks>
        public void SynchroUnitListDefault()
        {
            dialog.SynchroUnitListDefault();
        }

        /// <summary>
        /// 自局ユニットがラックに登録されているかを確認する
        /// </summary>
        public void IsMasterLocal()
        {
            dialog.IsMasterLocal();
        }

        /// <summary>
        /// 編集した同期設定ユニットのエラーチェックを行う
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool CheckSynchroSettingError()
        {
            // The dialog is always asked with false; CheckEditValue also ends up here.
            return dialog.CheckSynchroSettingError(false);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components belong to the designer and the dialog to this control. Both are
            // disposed only on explicit disposal, and clearing the field makes RestoreDefaultValue
            // and ApplyEditValue return false afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // dialog破棄
            if (disposing && (null != dialog))
            {
                dialog.Dispose();
                dialog = null;
            }

            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(70, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // SynchroUnitSelectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Name = "SynchroUnitSelectControl";
            this.Size = new System.Drawing.Size(475, 151);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region コントロール

        /// <summary>
        /// ラベル
        /// </summary>
        private System.Windows.Forms.Label label1;
        #endregion

        #endregion
    }
    /// <summary>
    /// 同期ユニットユーザ選択ダイアログのコントロールクラス(印刷用)
    /// 
    /// 印刷に必要なものは別途作成した、SynchroUnitSelectDialogPrintクラスを使用して印刷を行う。
    /// 表示クラスに継承させるためのメンバー
    /// </summary>
    public class SynchroUnitSelectControlPrint : SynchroUnitSelectControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">EventTransferインスタンス</param>
        public SynchroUnitSelectControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// サブエディタオブジェクトの取得
        /// </summary>
        /// <param name="stDispPatternInfo">ダイアログ印刷用構造体(ライン印刷対応用)</param>
        /// <param name="ParentControl">親となるコントロール</param>
        /// <returns>PrintDocument</returns>
        public override PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            //印刷クラスのインスタンスを生成しPrintDocumentを生成する
            return this.SynchroUnitSelectDialog.GetPrintDocument(ref stDispPatternInfo);
        }

        /// <summary>
        /// Because InitializeControl calls this factory, the stored dialog is a
        /// SynchroUnitSelectDialogPrint, and GetSubEditorPrintDocument calls GetPrintDocument on
        /// it. That call therefore needs InitializeControl to have run.
        /// </summary>
        protected override SynchroUnitSelectDialog CreateSynchroUnitSelectDialog()
        {
            return new SynchroUnitSelectDialogPrint(m_EventTransferInstance);
        }
    }
}
