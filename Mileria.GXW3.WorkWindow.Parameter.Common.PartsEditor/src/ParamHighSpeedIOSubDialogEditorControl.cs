/*
 * Hosts one high-speed I/O sub-dialog editor, selected by a function ID: 0 is input confirm, 1 is
 * output confirm, and 2 and 3 are the 8-bit and 16-bit counter settings. InitializeControl stores
 * the IDs and can optionally run Initialize, which reads the unit and station kind, builds a
 * single parts editor from the parameter store, registers the close, hide and update handlers, and
 * shows the data. It then picks or creates a ParamHighSpeedSettingSubDialog that is cached per
 * function. ShowSubWindow, HideSubWindow and the event handlers switch that dialog's Visible and
 * Enabled state and keep open flags for the two confirm dialogs. Terminate undoes Initialize, so
 * it needs Initialize to have reached the GC handle allocation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// パラメーター設定画面のサブConrtolの処理を行うためのクラスです
    /// </summary>
    public class ParamHighSpeedIOSubDialogEditorControl : HighSpeedIOSubDialogEditor_DialogEditControl, ISubDialogPartsEditorControl
    {
        private const int NoEditInfoList = 0;

        /// <summary>
        /// 親パートエディタ要素番号
        /// </summary>
        private ulong m_llDataElementID;

        /// <summary>
        /// アイテムID
        /// </summary>
        private uint m_dwItemID;

        /// <summary>
        /// ファンクションID
        /// </summary>
        private UInt16 m_wFunctionID;

        /// <summary>
        /// There is one cached dialog per function ID; m_HighSpeedSettingSubDialog refers to
        /// whichever one the current function uses.
        /// </summary>
        private ParamHighSpeedSettingSubDialog m_InputCheckSubDialog;
        private ParamHighSpeedSettingSubDialog m_OutputCheckSubDialog;
        private ParamHighSpeedSettingSubDialog m_HSCouterSubDialog;
        private ParamHighSpeedSettingSubDialog m_HSLongCouterSubDialog;
        private ParamHighSpeedSettingSubDialog m_HighSpeedSettingSubDialog;

        /// <summary>
        /// When true, ShowSubWindow toggles and shows the dialog; when false, it only re-enables a
        /// confirm dialog that is flagged open.
        /// </summary>
        private bool m_bButtonClick;
        /// <summary>
        /// These flags are set when ShowSubWindow shows the input or output confirm dialog and
        /// cleared when that dialog is hidden.
        /// </summary>
        private bool m_bInputConfirmOpen;
        private bool m_bOutputConfirmOpen;

        /// <summary>
        /// The handle is allocated on the parts editor in PreparePartsEditors and freed in
        /// Terminate, and GCHandle.Free throws if the handle was never allocated.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle m_GCHandle;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The unit kind and station kind strings are filled by GetUnitKind and joined into the
        /// parts editor lookup key in PreparePartsEditors.
        /// </summary>
        private string m_szUnitKind = "";
        private string m_szStationKind = "";

        /// <summary>
        /// The caller's map replaces this instance in InitializeControl and is passed on to the
        /// parts editor.
        /// </summary>
        private IOCheckMap m_IOCheckLibrary = new IOCheckMap();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">通知用インスタンス</param>
        public ParamHighSpeedIOSubDialogEditorControl(EventTransfer EventTransferInstance)
            : base( EventTransferInstance )          
        {
        }

        /// <summary>
        /// パラメータエディターを初期化する
        /// </summary>
        /// <param name="llElementID"> ParamManager内での親パートエディタ要素番号</param>
        /// <param name="bButtonClick">ボタンクリックの状態</param>
        /// <returns></returns>
        public bool InitializeControl( ulong llElementID, uint dwItemID,  UInt16 wFunctionID,  IOCheckMap IOCheckLibrary,  bool bButtonClick, bool bSubDialogInt = true)
        {
            bool bRet = true;
            m_wFunctionID = wFunctionID;
            m_dwItemID = dwItemID;
            m_bButtonClick = bButtonClick;
            m_IOCheckLibrary = IOCheckLibrary;
            // Passing false skips building the parts editor and only selects or creates the dialog
            // for the function.
            if ( bSubDialogInt )
            {
                bRet = Initialize( llElementID );
                if ( !bRet )
                {
                    return false;
                }
            }
            // A null cache field is filled by InitializeSubDialog. For example, the first call
            // with 2 creates a dialog and stores it in m_HSCouterSubDialog, and a later call with
            // 2 reuses it.
            switch ( m_wFunctionID )
            {
                //入力確認
                case 0 :
                    m_HighSpeedSettingSubDialog = m_InputCheckSubDialog;
                    bRet = InitializeSubDialog();
                    break;
                //出力確認
                case 1 :
                    m_HighSpeedSettingSubDialog = m_OutputCheckSubDialog;
                    bRet = InitializeSubDialog();
                    break;
                //高速カウンタ設定(8bit)の場合
                case 2 :
                    m_HighSpeedSettingSubDialog = m_HSCouterSubDialog;
                    bRet = InitializeSubDialog();
                    break;
                //高速カウンタ設定(16bit)の場合
                case 3 :
                    m_HighSpeedSettingSubDialog = m_HSLongCouterSubDialog;
                    bRet = InitializeSubDialog();
                    break;                  

                // An unknown ID fails even though Initialize may already have run above.
                default:
                    return false;
            }
            return bRet;
        }

        /// <summary>
        /// 作成済みのサブテーブルウィンドウを選択する
        /// </summary>
        /// <param name="wFunctionID">ファンクションID</param>
        /// <param name="bButtonClick">ボタンクリックの状態</param>
        /// <returns></returns>
        public bool InitializeControl( UInt16 wFunctionID, bool bButtonClick )
        {
            bool bRet = true;
            m_bButtonClick = bButtonClick;
            // This switches on the wFunctionID argument. Only
            // input and output check are accepted here; the counter functions return false.
            switch ( wFunctionID )
            {
                //入力確認
                case 0 :
                    m_HighSpeedSettingSubDialog = m_InputCheckSubDialog;
                    break;
                //出力確認
                case 1 :
                    m_HighSpeedSettingSubDialog = m_OutputCheckSubDialog;
                    break;

                default:
                    return false;
            }
            // The function ID is stored only for an accepted case. This overload creates no
            // dialog, so the selected field stays null if that dialog was never created.
            m_wFunctionID = wFunctionID;
            return bRet;
        }

        /// <summary>
        /// 全てのパーツエディタでこの関数を呼び出してオブジェクトを初期化します
        /// </summary>
        /// <param name="llDataElementID">親パートエディタ要素番号</param>
        /// <returns>初期化成否</returns>
        public override bool Initialize(ulong llDataElementID)
        {
            // The order matters, because PreparePartsEditors builds its key from the kind strings
            // that GetUnitKind fills. The first step that fails returns false.
            bool bRet = false;

            //リストとして、親要素番号を保存する。
            m_llDataElementID = llDataElementID;

            //パラメータークラスを初期化
            bRet = GetUnitKind( llDataElementID );
            if (bRet== false)
	        {
                return bRet;
	        }
            
            bRet = PreparePartsEditors( llDataElementID );
            if ( bRet == false )
            {
                return false;
            }

            //パラメータ更新
            bRet = DisplayParameterData();
            if (bRet == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// オブジェクトを終了する。
        /// </summary>
        /// <returns>エラーコード</returns>
        public override int Terminate()
        {
            //各パーツエディタのTerminateを呼び、各パーツエディタの辞書のEventを削除する
            ((IBaseEditorControl)m_BaseEditorCtrl).TerminateControl();
            //親パーツの辞書のEvent削除
            ClearEvent();

            // The parts editor is removed from the host's control tree before the host is
            // disposed.
            FlexGrid_PosCtrl.Controls.Clear();
            FlexGrid_PosCtrl.Dispose();
            m_GCHandle.Free();

            // The result is 1 no matter what the calls above did.
            return 1;
        }

        /// <summary>
        /// ボタンクリック状態取得セット
        /// </summary>
        public bool ButtonClick
        {
            get
            {
                return m_bButtonClick;
            }
            set
            {
                m_bButtonClick = value;
            }
        }

        /// <summary>
        /// 入力確認ウィンドウオープン状態取得セット
        /// </summary>
        public bool InputConfirmOpen
        {
            get
            {
                return m_bInputConfirmOpen;
            }
            set
            {
                m_bInputConfirmOpen = value;
            }
        }
        /// <summary>
        /// 出力確認ウィンドウオープン状態取得セット
        /// </summary>
        public bool OutputConfirmOpen
        {
            get
            {
                return m_bOutputConfirmOpen;
            }
            set
            {
                m_bOutputConfirmOpen = value;
            }
        }

        /// <summary>
        ///EventTransfer用にelementIDを渡します
        /// </summary>
        public ulong ElementID
        {
            get
            {
                return m_llDataElementID;
            }
        }

        #region PrivateMethod
        /// <summary>
        /// パーツエディタを用意する。
        /// </summary>
        /// <param name="llDataElementID">ParamManager内での親要素番号</param>
        /// <returns></returns>
        private bool PreparePartsEditors(ulong llDataElementID)
        {
            bool bRet = false;
            ParameterDataAccessor PArameterAccessor = new ParameterDataAccessor();

            // Each step fails fast, and no control is created or event registered until the
            // parameter data connects.
            bRet = PArameterAccessor.ConnectParameterData( llDataElementID );
            if ( bRet == false )
            {
                return false;
            }

            //PartsEditor情報を取得する。
            List<ST_PARTSEDITOR_INFO> PartsEditorList = new List<ST_PARTSEDITOR_INFO>();

            //備考欄設定ウィンドウの表示可、不可設定
            if (2 == m_wFunctionID || 3== m_wFunctionID)
            {

                bRet = PArameterAccessor.GetBuiltInUnitPartsEditorInfo(ref PartsEditorList, m_szUnitKind + m_szStationKind + m_dwItemID.ToString()+m_wFunctionID.ToString(), 0);
            }
            else
            {
                bRet = PArameterAccessor.GetBuiltInUnitPartsEditorInfo(ref PartsEditorList, m_szUnitKind + m_szStationKind + m_wFunctionID.ToString(), 0);
            }
            if ( bRet == false )
            {
                return false;
            }
            // An empty list is a failure; when there are several entries, only the first is used.
            if ( PartsEditorList.Count == 0 )
            {
                return false;
            }

            // A null editor fails here, before the GC handle and the control tree are touched.
            m_BaseEditorCtrl = CommonFunction.CreatePartsEditorObject( PartsEditorList[0], m_EventTransferInstance );
            if ( m_BaseEditorCtrl == null )
            {
                return false;
            }

            //GCの判定から外す
            m_GCHandle = System.Runtime.InteropServices.GCHandle.Alloc( m_BaseEditorCtrl );

            //パーツエディタをコントロールツリーに追加する
            FlexGrid_PosCtrl.Controls.Add( m_BaseEditorCtrl );

            //ウィンドウを表示する。
            m_BaseEditorCtrl.Visible = true;

            // The editor is made the active control so it takes focus within this control.
            this.ActiveControl = m_BaseEditorCtrl;
            // The event library is keyed by element ID and function ID, so each function gets its
            // own handlers, and it is added before the SetEvent calls.
            m_EventTransferInstance.AddEventLibrary( llDataElementID, Convert.ToUInt32( m_wFunctionID ) );

            //イベント登録
            m_EventTransferInstance.SetEvent( llDataElementID, Convert.ToUInt32( m_wFunctionID ), EventType.CLOSE_HSIOSUBWINDOW, new EventFuncUInt16( CloseHSIOSubWindow ) );
            m_EventTransferInstance.SetEvent( llDataElementID, Convert.ToUInt32( m_wFunctionID ), EventType.HIDE_HSIOSUBWINDOW, new EventFuncUInt16( HideHSIOSubWindow ) );
            m_EventTransferInstance.SetEvent(llDataElementID, Convert.ToUInt32(m_wFunctionID), EventType.UPDATE_HSSUBWINDOW, new EventFuncUInt16(UpdateSubWindow));


            // The overall result of PreparePartsEditors is the parts editor's own initialization.
            return ((IBaseChannelEditorControl)m_BaseEditorCtrl).InitializeControl( llDataElementID, m_dwItemID, m_wFunctionID, m_IOCheckLibrary );
        }

        /// <summary>
        /// パラメータ表示を行う
        /// </summary>
        /// <returns></returns>
        private bool DisplayParameterData()
        {
            // Loads and shows the current function's data through the parts editor.
            return ((IBaseChannelEditorControl)m_BaseEditorCtrl).SwitchingShowSubWindow(m_wFunctionID,true);
        }

        #region パラメータークラス関係

        /// <summary>
        /// ユニットKind取得
        /// </summary>
        /// <param name="llElementID">パーツエディタ要素番号</param>
        /// <returns>成否</returns>
        private bool GetUnitKind(ulong llElementID)
        {
            bool bRet = false;

            ParameterDataAccessor PArameterAccessor = new ParameterDataAccessor();
            // A separate accessor connects again because GetUnitKind runs before
            // PreparePartsEditors.
            bRet = PArameterAccessor.ConnectParameterData( llElementID );
            if ( bRet == false )
            {
                return bRet;
            }

            // Both kind strings are filled by ref and feed the key built in PreparePartsEditors.
            EntityAccessor.GetModuleKindStr( llElementID, ref m_szUnitKind, ref m_szStationKind );
            return bRet;
        }

        /// <summary>
        /// サブテーブルウィンドウの新規作成
        /// </summary>
        private bool InitializeSubDialog()
        {
            // A dialog is created only when the selected cache field is null; otherwise the
            // existing one is kept.
            if (m_HighSpeedSettingSubDialog == null)
            {
                //新規作成
                m_HighSpeedSettingSubDialog = new ParamHighSpeedSettingSubDialog(this, m_wFunctionID );
                if (m_HighSpeedSettingSubDialog == null)
                {
                    return false;
                }


                // The new dialog is written back to its per-function field so later calls for the
                // same function reuse it.
                switch ( m_wFunctionID )
                {
                    //入力確認
                    case 0:
                        m_InputCheckSubDialog = m_HighSpeedSettingSubDialog;
                        break;
                    //出力確認
                    case 1:
                        m_OutputCheckSubDialog = m_HighSpeedSettingSubDialog;
                        break;
                    //高速カウンタ設定(8bit)の場合
                    case 2:
                        m_HSCouterSubDialog = m_HighSpeedSettingSubDialog;
                        break;
                    //高速カウンタ設定(16bit)の場合
                    case 3:
                        m_HSLongCouterSubDialog = m_HighSpeedSettingSubDialog;
                        break;

                    // An ID outside 0 to 3 returns false, and the new dialog is left only in
                    // m_HighSpeedSettingSubDialog.
                    default:
                        return false;
                }

            }
            return true;
        }

        /// <summary>
        /// サブテーブルウィンドウを非表示にする
        /// </summary>
        /// <param name="wFunctionID">ファンクションID</param>
        private void CloseHSIOSubWindow(UInt16 wFunctionID)
        {
            // For 0 or 1 the dialog is disposed and Terminate tears down the whole control. For 2
            // or 3 a visible dialog is only hidden, and DISABLED_HSIOEDITERWND is fired with 3 for
            // function 2 and 2 for function 3.
            if (m_HighSpeedSettingSubDialog != null)
            {
                //入力確認、出力確認 の場合はWindow閉じる
                if (wFunctionID == 0 ||1 == wFunctionID)
                {
                    m_HighSpeedSettingSubDialog.Dispose();
                    //イベント解除
                    this.Terminate();
                }
            }
            if (m_HighSpeedSettingSubDialog != null)
            {
                //高速カウンタ(８bit)の場合
                if (2 == wFunctionID)
                {
                    //表示中の場合非表示
                    if (m_HighSpeedSettingSubDialog.Visible == true)
                    {
                        this.m_HighSpeedSettingSubDialog.Visible = false;
                        //全ウィンドウ無効化
                        this.m_EventTransferInstance.FireEvent<UInt16>(this.m_llDataElementID, EventType.DISABLED_HSIOEDITERWND, 3);

                    }
                
                }else if (null != m_HighSpeedSettingSubDialog)
                {
                     //高速カウンタ(１６bit)の場合
                    if (3 == wFunctionID)
                    {
                        //表示中の場合非表示
                        if (m_HighSpeedSettingSubDialog.Visible == true)
                        {
                            this.m_HighSpeedSettingSubDialog.Visible = false;
                            //全ウィンドウ無効化
                            this.m_EventTransferInstance.FireEvent<UInt16>(this.m_llDataElementID, EventType.DISABLED_HSIOEDITERWND, 2);

                        }
                    }
                }
            }
        }
        /// <summary>
        ///サブウィンドウ非表示(プリント用)
        /// </summary>
        /// <param name="wFunctionID">ファンクションID</param>
        private void HideHSIOSubWindow(UInt16 wFunctionID)
        {
            // For 0 or 1 the dialog stays visible but is disabled; for 2 or 3 it is hidden.
            if (null != m_HighSpeedSettingSubDialog)
            {
                if (wFunctionID == 0 || 1 == wFunctionID)
                {
                    //親ウィンドウで編集完了しているので、子ウィンドウは入力できないようにする。Enalbled
                    m_HighSpeedSettingSubDialog.Enabled = false;
                }
            }
            if (null != m_HighSpeedSettingSubDialog)
            {
                if (2 == wFunctionID || 3 == wFunctionID)
                {
                    m_HighSpeedSettingSubDialog.Visible = false;
                }
            }
        }

        /// <summary>
        /// サブテーブルウィンドウを表示
        /// bGuidanceflg追加(ガイダンスからの呼び出し時はtrue)
        /// </summary>
        /// <param name="ParentControl"></param>
        /// <param name="bGuidanceflg">≪引数≫ガイダンスからの呼び出しか≪初期値≫false</param>
        public void ShowSubWindow(Control ParentControl, bool bGuidanceflg=false)
        {
            // Example: with the button clicked and input confirm visible, the dialog is hidden and
            // m_bInputConfirmOpen is cleared. If it is hidden instead, the data is refreshed, the
            // dialog is enabled and shown, and the flag is set.
            if (m_bButtonClick)
            {
                //表示中の場合非表示にして、終了処理
                if (true == m_HighSpeedSettingSubDialog.Visible && !bGuidanceflg)
                {
                    m_HighSpeedSettingSubDialog.Visible = false;
                    if (m_wFunctionID == 0)
                    {
                        m_bInputConfirmOpen = false;
                    }
                    else if (1 == m_wFunctionID)
                    {
                        m_bOutputConfirmOpen = false;
                    }
                    return;
                }
                IBaseChannelEditorControl BaseEditorControlInterface = (IBaseChannelEditorControl)m_BaseEditorCtrl;
                BaseEditorControlInterface.SwitchingShowSubWindow(m_wFunctionID, true);

                //親ウィンドウの編集完了後、子ウィンドウ編集、
                //子ウィンドウの編集完了後、入力不可となっているので、子ウィンドウを入力可に戻し、
                //子ウィンドウを起動する。
                m_HighSpeedSettingSubDialog.Enabled = true;
                // Enabled is set back to true first because HideHSIOSubWindow may have disabled
                // the dialog.
                m_HighSpeedSettingSubDialog.Show();

                //サブテーブルを表示するたびに、入力確認値設定の開閉状態を保存
                if (m_wFunctionID == 0)
                {
                    m_bInputConfirmOpen = true;

                    //ガイダンスからの呼出し時はフォーカスを入力確認値設定Windowの確定ボタンに移す
                    if(bGuidanceflg == true)
                    {
                        BaseEditorControlInterface.SetFocusInputConfirm();
                    }

                }
                else if (1 == m_wFunctionID)
                {
                    m_bOutputConfirmOpen = true;
                }
            }
            else
            {
                // Without a click, a confirm dialog is only re-enabled if its open flag is still
                // set; nothing is shown or refreshed.
                if (m_wFunctionID == 0 && m_bInputConfirmOpen == true)
                {

                    m_HighSpeedSettingSubDialog.Enabled = true;
                }
                    else if (1 == m_wFunctionID && m_bOutputConfirmOpen == true)
                {
                    m_HighSpeedSettingSubDialog.Enabled = true;
                }
            }
        }


        /// <summary>
        /// サブウィンドウ更新
        /// </summary>
        /// <param name="wFunctionID"></param>
        public void UpdateSubWindow(UInt16 wFunctionID)
        {

             // Only IDs 0 and 1 change the title, which is the channel name plus a resource
             // string; the data refresh after the switch runs for every ID.
             string szChName = HighSpeedIOAddition.GetSubDialogTitleName( m_llDataElementID );

            switch (wFunctionID)
            {

                //入力確認
                case 0 :
                    m_HighSpeedSettingSubDialog.Text = szChName + StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_70498);
                    break;
                //出力確認
                case 1 :
                    m_HighSpeedSettingSubDialog.Text = szChName + StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_70499);
                    break;
            }
            //サブウィンドウのデータを更新する。
            ((IBaseChannelEditorControl)m_BaseEditorCtrl).SwitchingShowSubWindow( wFunctionID,true );
        }

        /// <summary>
        /// サブテーブルを非表示にする。
        /// </summary>
        public void HideSubWindow()
        {
            //サブテーブルが存在しなければ実施しない。
            if (null == m_HighSpeedSettingSubDialog)
            {
                // Nothing is done when no dialog has been selected or created yet.
                return;
            }

            //入力確認値設定ウィンドウが表示中の場合、非表示にし、終了処理
            if (true == m_HighSpeedSettingSubDialog.Visible)
            {
                m_HighSpeedSettingSubDialog.Visible = false;
                if (m_wFunctionID == 0)
                {
                    m_bInputConfirmOpen = false;
                }
                else if (1 == m_wFunctionID)
                {
                    m_bOutputConfirmOpen = false;
                }

                // Clearing the click state means later ShowSubWindow calls take the re-enable path
                // until ButtonClick is set again.
                m_bButtonClick = false;
            }

        }
        #endregion

        #region コントロールの削除
        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the parts editor and handle are released
            // in Terminate.
            if( disposing && ( components != null ) ) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #endregion

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
