/*
 * Hosts the initial-setting parts editor as a WinForms control that forwards nearly every editor
 * operation to an item controller. InitializeControl must run first: it records the element ID and
 * builds the controller through the overridable CreateItemContoller, and the delegating methods
 * use that controller without a null check. Dispose has the controller delete its dialog.
 * RestoreEditOperation raises a tree-status update for the stored element after undoing.
 * Clipboard, activation and window-update calls do nothing, and both print hooks report no print
 * document.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using Mileria.GXW3.HardwareInfo.Managed;
using System.Drawing.Printing;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Implements IPartsEditorControl by delegation; subclasses change behavior by overriding the
    /// controller factory and the two print hooks.
    /// </summary>
    public class InitialSettingControl : System.Windows.Forms.UserControl, IPartsEditorControl
    {
		/// <summary>
        /// エレメントID
        /// </summary>
		private ulong m_llElementID;

        /// <summary>
        /// 項目コントローラー
        /// </summary>
        private InitialSettingItemContorller m_ItemController = null;
        /// <summary>
        /// Gives subclasses access to the controller, which stays null until InitializeControl has
        /// run.
        /// </summary>
        protected InitialSettingItemContorller ItemController
        {
            get { return this.m_ItemController; }
        }
        /// <summary>
        /// イベント伝搬クラスオブジェクト
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// パラメータエディタ用ユーザーコントローラ コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント伝搬クラスオブジェクト</param>
        /// <returns>無し</returns>
        public InitialSettingControl(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            // Zero until InitializeControl stores the real ID; RestoreEditOperation sends this
            // value with its event.
            m_llElementID = 0;
        }
		/// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
                // The controller exists only after InitializeControl, so a control disposed before
                // then skips the dialog cleanup.
                if (this.ItemController != null)
                {
                    this.ItemController.DeleteInitialSettingDialog();
                }
			}
			// Base disposal runs for both disposing values, after the dialog has been removed.
			base.Dispose(disposing);
		}
		
        /// <summary>
        /// 初期化
        /// </summary>
        public bool InitializeControl(ulong llElementID, String szChildElementName, UInt16 wGroupID, UInt16 wCategoryID)
        {
            m_llElementID = llElementID;
            // A new controller is made on every call; because the factory is virtual,
            // InitialSettingControlPrint gets its print-capable controller here.
            m_ItemController = CreateItemContoller();
            // A false result from the controller's Initialize is passed straight back, and the
            // newly created controller stays assigned.
            if (!m_ItemController.Initialize(llElementID, szChildElementName, wGroupID))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 各エディタのオブジェクトクラスを生成
        /// </summary>
        public virtual InitialSettingItemContorller CreateItemContoller()
        {
           return new InitialSettingItemContorller();
        }

        /// <summary>
        /// パラメータのデフォルト値設定
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // Through the ref parameter the controller may change the caller's operation data.
            return m_ItemController.RestoreDefaultValue(ref operation);

        }
        /// <summary>
        /// パラメーターの編集値を確定値に適用する
        /// ※OKボタンクリック時に呼び出される
        /// </summary>
        /// <returns></returns>
        public bool ApplyEditValue()
        {
            // Unlike the check methods, this result does not depend on the controller: true is
            // returned once the call finishes.
            m_ItemController.ApplyEditValue();
            return true;

        }
        /// <summary>
        /// パラメータの編集値チェック
        /// </summary>
        /// <param name="bCheckOnly"></param>
        /// <param name="Checker"></param>
        /// <returns></returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            return m_ItemController.CheckEditValue(bCheckOnly, Checker);

        }
        /// <summary>
        /// パラメータの編集値チェック(登録用)
        /// </summary>
        /// <param name="Checker"></param>
        /// <returns></returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            return m_ItemController.RegistEditValue(Checker);

        }

        /// <summary>
        /// デフォルト値か確認
        /// </summary>
        /// <param name="bSubWnd"></param>
        /// <returns></returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            return m_ItemController.IsDefaultValue(bSubWnd);

        }


        /// <summary>
        /// 変更済みか確認
        /// </summary>
        /// <returns></returns>
        public bool IsModified()
        {
            return m_ItemController.IsModified();
        }

        /// <summary>
	    /// アクティブ時の処理
	    /// </summary>
	    /// <param name="args"></param>
        /// <returns>無し</returns>
        public void ActiveParameter(ParamEventArgs args)
        {
        }

		/// <summary>
        /// ステータスのチェック
        /// </summary>
        /// <returns></returns>
        public UInt16 CheckDataStatus(bool bSubWnd = false)
        {
            // The status code comes back from the controller unchanged; bSubWnd defaults to false,
            // as in IsDefaultValue.
            return m_ItemController.CheckDataStatus(bSubWnd);
        }
        /// <summary>
        /// 指定されたノードIDの親コンテナを閉じるかどうかを確認します。
        /// </summary>
        /// <param name="dwNodeID"></param>
        /// <returns></returns>
		public bool IsIncludeNodeID(UInt32 dwNodeID)
		{
            return m_ItemController.IsIncludeNodeID(dwNodeID);
		}
        /// <summary>
        ///  付加情報ダイアログを表示する
        /// </summary>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>無し</returns>
        /// <remarks>パラメータエディタから呼び出されます</remarks>
        public void ShowSubWindow(Control ParentControl)
        {
            // Besides the parent, this control itself is handed to the controller as a second
            // argument.
            m_ItemController.ShowSubWindow(ParentControl,this);
        }
        /// <summary>
        /// 操作を元に戻す
        /// </summary>
        public void RestoreEditOperation(OperationData operation)
        {
            m_ItemController.RestoreEditOperation(operation);
            // Raised after the restore so that listeners refreshing the tree status see the
            // restored values; it carries the element ID stored by InitializeControl, or 0 if that
            // never ran.
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
        }
        /// <summary>
        /// コピー
        /// </summary>
        /// <remarks>無し</remarks>
        public void Copy()
        {

        }

        /// <summary>
        /// 切り取り
        /// </summary>
        /// <returns>無し</returns>
        public void Cut()
        {
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        /// <returns>無し</returns>
        public void Paste()
        {
        }

        /// <summary>
        /// 小黒板データセット
        /// </summary>
        /// <param name="binary">小黒板データメモリ(POU用)</param>
        /// <param name="dwBinarySize">文字数</param>
        public void SetBinaryData(ref byte[] binary, UInt32 dwBinarySize)
        {
            // The array goes by ref, so the controller may replace the caller's reference;
            // dwBinarySize travels separately from the array's length.
            m_ItemController.SetBinaryData(ref binary, dwBinarySize);
        }

        /// <summary>
        /// IPartsEditorControl.UpdateWindow
        /// </summary>
        /// <param name="args"></param>
        /// <remarks>無し</remarks>
        public void UpdateWindow(ParamEventArgs args)
        {

        }
        /// <summary>
        /// 親コントロール印刷用コンテキストイベント
        /// </summary>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo,Control ParentControl)
        {
            // Clearing the flag together with the null return marks that this editor supplies no
            // link editor print document.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }
        /// <summary>
        /// サブエディタ印刷用コンテキストイベント
        /// </summary>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo,Control ParentControl)
        {
            // Same result for the sub editor; InitialSettingControlPrint overrides this hook to
            // return the controller's document.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

    }
}
