/*
 * Edits auto-refresh settings in a panel with a refresh-mode combo, two point-total labels and a
 * batch-tool button, above a tree grid. The grid has one group of setting rows for transfer to the
 * network unit and one for transfer to the CPU. All values live in an AutoRefreshItemController,
 * and the grid is only a view of them. Each data row stores its item index in UserData, and each
 * item stores its grid row in DispRow. Edits go grid → controller through CheckInputString and
 * SetValueString, and display goes controller → grid through UpdateForm → UpdateFlexGridRow →
 * UpdateFlexGridCell. InitializeControl must run before anything else, and every real change is
 * sent as RegistOperationData for undo, then as UpdateTreeStatus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Settings.Managed;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util.BaseControls;



namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Editor part that keeps no values of its own. Any code that changes a setting should write it
    /// to m_ItemController and then redraw the affected rows with UpdateForm, or the grid and the
    /// controller drift apart.
    /// </summary>
    public class AutoRefreshControl : UserControl, IPartsEditorControl
    {
        #region プロパティ

        /// <summary>
        /// Key passed to every EventTransfer call, so the handlers registered and events fired here
        /// are scoped to this element. It stays zero until InitializeControl stores the real ID.
        /// </summary>
        private UInt64 m_llElementID;

        /// <summary>
        /// Child element name stored by InitializeControl; the same value is also passed to the
        /// controller's Initialize.
        /// </summary>
        private string m_szChildName;

        private ushort m_wGroupID;

        /// <summary>
        /// Sent with each SetCategory event at the end of ActiveParameter, so the host switches to
        /// this editor's category after a jump.
        /// </summary>
        private ushort m_wCategoryID;

        /// <summary>
        /// Holds the item list, the refresh mode and the assignment method. It is indexed by the
        /// integer kept in a data row's UserData. It is created empty in the constructor and is
        /// filled only by InitializeControl.
        /// </summary>
        private AutoRefreshItemController m_ItemController;

        /// <summary>
        /// Event bus given to the constructor. The control registers its menu handlers on it and
        /// fires guidance, tree-status, context-menu and undo-registration events through it. A few
        /// calls use EventTransfer.Instance instead.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        
        /// <summary>
        /// True only while InitializeControl runs. FlexGrid_AfterSelChange checks it, so selection
        /// changes during grid construction neither restyle row headers nor push guidance text.
        /// </summary>
        protected bool m_bInitialUpdate;

        /// <summary>
        /// Nesting depth for FlexGrid_BeginUpdate/EndUpdate. Only the outermost pair reaches the
        /// grid, so InitializeControl → BuildForm → UpdateForm can nest without repainting part way
        /// through.
        /// </summary>
        protected int m_iSuspendCount;

        #endregion

        #region コントロール

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Seven columns. Column 0 holds the tree and row captions, column 1 the transfer-direction
        /// arrow, and columns 2–6 the item values. The first three rows are fixed header rows.
        /// </summary>
        protected C1FlexGridEx FlexGrid;
        /// <summary>
        /// Index 0 stands for AUTO_REF_SETTING_REFMODE_DESIGNDEV and index 1 for
        /// AUTO_REF_SETTING_REFMODE_NOREF everywhere in this class. The item texts come from the
        /// controller's WindowInfo.
        /// </summary>
        protected System.Windows.Forms.ComboBox comboBox_Refresh;
        protected System.Windows.Forms.Label lab_Refresh;
        /// <summary>
        /// Shows the point total of the to-network group as computed by UpdateDispPoint; it is
        /// hidden in NOREF mode, like the other three total labels.
        /// </summary>
        protected System.Windows.Forms.Label lab_ToNetworkNum;
        protected System.Windows.Forms.Label lab_ToNetworkComment;
        protected System.Windows.Forms.Label lab_ToCPUNum;
        protected System.Windows.Forms.Label lab_ToCPUComment;
        /// <summary>
        /// Holds the images keyed "LeftArrow.bmp" and "RightArrow.bmp", which AddConnRows looks up
        /// by key for column 1.
        /// </summary>
        private System.Windows.Forms.ImageList ImageList;
        /// <summary>
        /// Opens contextMenuToolButton just below itself. It is visible only in DESIGNDEV mode.
        /// </summary>
        protected ButtonEx button_ToolButton;
        protected System.Windows.Forms.ImageList ToolButtonImageList;
        protected System.Windows.Forms.ContextMenuStrip contextMenuToolButton;
        protected System.Windows.Forms.ToolStripMenuItem MenuItem_AutoRefresh;
        protected System.Windows.Forms.ToolStripMenuItem MenuItem_Point;

        #endregion


        #region コンストラクタ

        /// <summary>
        /// InitializeComponent must come before UpdateEditOptions because the grid has to exist.
        /// The item controller is created empty here and is filled only by InitializeControl.
        /// </summary>
        public AutoRefreshControl( EventTransfer EventTransferInstance )
        {
            m_EventTransferInstance = EventTransferInstance;

            InitializeComponent();

            Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx.UpdateEditOptions( FlexGrid );

            m_llElementID = 0;

            m_wGroupID = 0;

            m_wCategoryID = 0;

            m_szChildName = string.Empty;

            m_ItemController = new AutoRefreshItemController( m_EventTransferInstance );
        }

        #endregion

        #region プートアウトメソッド

        /// <summary>
        /// No link print document is offered: the flag is cleared and null is returned.
        /// GetSubEditorPrintDocument behaves the same way.
        /// </summary>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref Mileria.GXW3.WorkWindow.Parameter.Common.ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// Returns the combo's displayed text, not the mode value kept in the controller.
        /// </summary>
        protected string RefreshMode
        {
            get { return comboBox_Refresh.Text; }
        }

        public virtual PrintDocument GetSubEditorPrintDocument(ref Mileria.GXW3.WorkWindow.Parameter.Common.ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }
        #endregion

        #region 入力割り付け方法：ラスト値として取得

        /// <summary>
        /// 入力割り付け方法状態の通知
        /// </summary>
        /// <param name="arg"></param>
        public void OnUpdateDevAssignMethodLast(ParamEventArgs arg)
        {
            //「コントローラ側で」取得するデータ(ラスト値)が割り付け可能な状態
            int iState = 1;


            //実際、画面の状態でラスト値として取得するかしないか
            iState |= m_ItemController.AssignMethod ? 0 : 2;

            // dwParam1 is a bit set. Bit value 1 is always set, and bit value 2 is set when
            // AssignMethod is false. For example, AssignMethod = false gives 3 and true gives 1.
            // OnUpdateDevAssignMethodPoint uses the opposite test, so exactly one of the two menu
            // entries carries bit 2.
            arg.dwParam1 = (uint)iState;
        }

        /// <summary>
        ///  入力割り付け方法の切替
        /// </summary>
        public void OnDevAssignMethodLast()
        {
            //コントローラ側へ(実際画面の状態を)反映する
            m_ItemController.AssignMethod = false;

            // Rows whose item is still at default (IsDefaultValue(-1)) are left as drawn. If the
            // list stays empty, UpdateForm redraws nothing, unlike a null list, which redraws
            // every data row.
            List<int> RowList = new List<int>();
            for (int i = 0; i < m_ItemController.Count; i++)
            {
                if(!m_ItemController[i].IsDefaultValue(-1))
                {
                    RowList.Add(m_ItemController[i].DispRow);
                }
            }
             
            UpdateForm( RowList );
        }
        #endregion

        #region 入力割り付け方法：ポイント数として計算

        /// <summary>
        /// 入力割り付け方法状態の通知
        /// </summary>
        /// <param name="arg"></param>
        public void OnUpdateDevAssignMethodPoint(ParamEventArgs arg)
        {
            //「コントローラ側で」取得するデータ(ポイント数)が割り付け可能な状態
            int iState = 1;


            //実際、画面の状態でポイント数として取得するかしないか
            iState |= m_ItemController.AssignMethod ? 2 : 0;

            // Mirror of OnUpdateDevAssignMethodLast. Here bit 2 is set when AssignMethod is true,
            // e.g. 3 in point mode and 1 in last-value mode.
            arg.dwParam1 = (uint)iState;
        }

        /// <summary>
        ///  入力割り付け方法の切替
        /// </summary>
        public void OnDevAssignMethodPoint()
        {
            //コントローラ側へ(実際画面の状態を)反映する
            m_ItemController.AssignMethod = true;

            // Picks rows the same way as OnDevAssignMethodLast: only non-default items are redrawn
            // after the switch.
            List<int> RowList = new List<int>();
            for (int i = 0; i < m_ItemController.Count; i++)
            {
                if (!m_ItemController[i].IsDefaultValue(-1))
                {
                    RowList.Add(m_ItemController[i].DispRow);
                }
            }

            UpdateForm( RowList );
        }
        #endregion

        #region パートエディタ共通インターフェース

        /// <summary>
        /// 初期化
        /// </summary> 
        /// <param name="llElementID">エレメントID</param>
        /// <returns></returns>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // Grid repaint is suspended and m_bInitialUpdate is raised for the whole setup. The
            // finally block undoes both even on an early false return, so a failed Initialize or
            // BuildItemInfoArray leaves only the three fixed header rows.
            FlexGrid_BeginUpdate();
            m_bInitialUpdate = true;
            try
            {
                m_llElementID = llElementID;

                m_szChildName = szChildElementName;

                m_wGroupID = wGroupID;

                m_wCategoryID = wCategoryID;

                //先頭候補ラベル
                //コメントラベル
                lab_Refresh.Text =  StringResource.Instance.GetString(GXW3StringID.COMMON_TT_AUTOREFRESH_AUTOREFRESH);
                lab_ToNetworkComment.Text = StringResource.Instance.GetString(GXW3StringID.COMMON_TT_AUTOREFRESH_TONETWORKDEV);
                lab_ToCPUComment.Text = StringResource.Instance.GetString(GXW3StringID.COMMON_TT_AUTOREFRESH_TOCPUDEV);

                MenuItem_AutoRefresh.Text = StringResource.Instance.GetString(GXW3StringID.COMMON_TT_AUTOREFRESH_AUTO_REF_IP_NO);
                MenuItem_Point.Text = StringResource.Instance.GetString(GXW3StringID.COMMON_TT_AUTOREFRESH_1050760_STATION_NO);

                //オートリフレッシュ情報の取得
                if (!m_ItemController.Initialize(llElementID, szChildElementName))
                {
                    // Returns before any rows are built or any menu handlers are registered, so
                    // nothing for this element is hooked into the EventTransfer in that case.
                    return false;
                }

                if (!m_ItemController.BuildItemInfoArray())
                {
                    return false;
                }

                // Items are cleared before filling. Their order must match the index mapping 0 =
                // DESIGNDEV, 1 = NOREF used just below and in RefreshCombo_SelectedIndexChanged.
                comboBox_Refresh.Items.Clear();
                foreach (var stData in m_ItemController.WindowInfo.stRefCombo)
                {
                    comboBox_Refresh.Items.Add(stData.szItemName);
                }

                // The controller's mode chooses the combo index and whether the totals and the
                // tool button show. A mode that is neither value leaves the combo unselected and
                // the controls as laid out in InitializeComponent.
                if(AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_DESIGNDEV == m_ItemController.RreshMode)
                {
                    comboBox_Refresh.SelectedIndex = 0;
                    lab_ToNetworkNum.Visible = true;
                    lab_ToNetworkNum.Text = "0";
                    lab_ToNetworkComment.Visible = true;
                    lab_ToCPUNum.Visible = true;
                    lab_ToCPUNum.Text = "0";
                    lab_ToCPUComment.Visible = true;
                    button_ToolButton.Visible = true;
                    m_ItemController.RreshMode = AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_DESIGNDEV;
                }
                else if (AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_NOREF == m_ItemController.RreshMode)
                {
                    comboBox_Refresh.SelectedIndex = 1;
                    lab_ToNetworkNum.Visible = false;
                    lab_ToNetworkComment.Visible = false;
                    lab_ToCPUNum.Visible = false;
                    lab_ToCPUComment.Visible = false;
                    button_ToolButton.Visible = false;
                    m_ItemController.RreshMode = AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_NOREF;
                }

                // Order matters. BuildForm creates the rows and sets each item's DispRow.
                // UpdateForm then fills values and colours from the controller. UpdateDispPoint
                // reads the now-filled columns 3 and 4 to total the points.
                BuildForm();


                UpdateForm();

                UpdateDispPoint();

                comboBox_Refresh.Focus();

                // Columns 2–6 are sized to content after their values are in place. Columns 0 and
                // 1 then get fixed widths of 200 and 50 pixels, so auto-sizing never applies to
                // them.
                for (int iColNo = 2; iColNo < 7; ++iColNo)
                {
                    FlexGrid.AutoSizeCol(iColNo);
                }

                FlexGrid.Cols[1].Width = 50;
                FlexGrid.Cols[0].Width = 200;
                //オートリフレッシュ[入力割り付け方法]イベント定義
                m_EventTransferInstance.SetControl(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_AUTO_REFRESH_PARAMETER,this);
                m_EventTransferInstance.SetControl(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_AUTO_REFRESH_POINT,this);
                //オートリフレッシュ[入力割り付け方法]デリゲート定義
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_AUTO_REFRESH_PARAMETER, new EventFuncParamArgs(this.OnUpdateDevAssignMethodLast));
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_AUTO_REFRESH_POINT, new EventFuncParamArgs(this.OnUpdateDevAssignMethodPoint));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_AUTO_REFRESH_PARAMETER, new EventFuncVoid(this.OnDevAssignMethodLast));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_AUTO_REFRESH_POINT, new EventFuncVoid(this.OnDevAssignMethodPoint));


                //一括設定 コンテキストメニュー
                m_EventTransferInstance.SetControl(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_BATCH_PARAMETER, this);
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_BATCH_PARAMETER, new EventFuncParamArgs(this.OnUpdateAutoRefreshBatchSetting));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_BATCH_PARAMETER, new EventFuncVoid(this.OnAutoRefreshBatchSetting));

                //一括設定 コンテキストメニュー
                m_EventTransferInstance.SetControl(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_BATCH_POINT, this);
                m_EventTransferInstance.SetHandlerOnUpdate(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_BATCH_POINT, new EventFuncParamArgs(this.OnUpdatePointBatchSetting));
                m_EventTransferInstance.SetHandler(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_BATCH_POINT, new EventFuncVoid(this.OnPointBatchSetting));
            }
            finally
            {
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }

            return true;
        }

        /// <summary>
        /// 監視データ更新リフレッシュモードComboBoxの選択値
        /// </summary>
        private void RefreshCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Before
            int iPreSelIndex = 0;
            // Maps the controller's current mode back to a combo index, defaulting to 0. A
            // committed selection that equals it returns at once, so reselecting the same entry
            // does nothing.
            if(AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_DESIGNDEV == m_ItemController.RreshMode)
            {
                iPreSelIndex = 0;
            }
            else if(AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_NOREF == m_ItemController.RreshMode)
            {
                iPreSelIndex = 1;
            }
            //選択値に変更無し（Keyインプート等で発生)
            if( iPreSelIndex == comboBox_Refresh.SelectedIndex)
            {
                return;
            }

            //After
            if (comboBox_Refresh.SelectedIndex == 0)
            {
                lab_ToNetworkNum.Visible = true;
                lab_ToNetworkNum.Text = "0";
                lab_ToNetworkComment.Visible = true;
                lab_ToCPUNum.Visible = true;
                lab_ToCPUNum.Text = "0";
                lab_ToCPUComment.Visible = true;
                // Switching to DESIGNDEV resets both totals to "0" and redraws every data row.
                // UpdateDispPoint is not called here, so the labels keep "0" until its next call.
                m_ItemController.RreshMode = AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_DESIGNDEV;
                button_ToolButton.Visible = true;
				
                UpdateForm(null);
            }
            else if (1 == comboBox_Refresh.SelectedIndex)
            {
                //自動リフレッシュ機能没の警告
                string szTitle = StringResource.Instance.GetString(GXW3StringID.STRING_ID_GENERIC_MSGBOX_TITLE_INFORMATION_M);
                string szMessage = StringResource.Instance.GetString(GXW3StringID.AUTO_REFRESH_WARNING_USE_NON_AUTO_REF_M);
                // Leaving auto refresh needs confirmation, and No is the default button. Yes hides
                // the DESIGNDEV-only controls and resets every value through RestoreDefaultValue.
                if (DialogResult.Yes == MessageBox.Show(szMessage, 
                                            szTitle, 
                                            MessageBoxButtons.YesNo, 
                                            MessageBoxIcon.Warning, 
                                            MessageBoxDefaultButton.Button2))
                {
                    lab_ToNetworkNum.Visible = false;
                    lab_ToNetworkComment.Visible = false;
                    lab_ToCPUNum.Visible = false;
                    lab_ToCPUComment.Visible = false;
                    button_ToolButton.Visible = false;

					//初期化
                    OperationData stOperationData = new OperationData();
                    // This OperationData is local. RestoreDefaultValue fills it through the
                    // controller and then clears it, so it is not registered for undo.
                    RestoreDefaultValue(ref stOperationData);
                }
                else
                {
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // this revert to index 0 does not re-enter the handler.
                    comboBox_Refresh.SelectedIndex = 0;
                    return;
                }
            }

            // Both batch-menu update handlers run again so their state follows the new mode, then
            // the tree status is refreshed.
            ParamEventArgs stUpdateEvent = new ParamEventArgs();
            m_EventTransferInstance.FireHandlerOnUpdate(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_BATCH_PARAMETER, stUpdateEvent);
            m_EventTransferInstance.FireHandlerOnUpdate(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_BATCH_POINT, stUpdateEvent);

            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);

        }

        /// <summary>
        /// デフォルト値リストア
        /// </summary>
        /// <returns></returns>
        public bool RestoreDefaultValue(ref OperationData OperationData)
        {
            // Forces combo index 1 (NOREF) and hides the DESIGNDEV-only controls before the
            // controller resets its values. This assignment also does not raise
            // SelectionChangeCommitted.
            comboBox_Refresh.SelectedIndex = 1;
            lab_ToNetworkNum.Visible = false;
            lab_ToNetworkComment.Visible = false;
            lab_ToCPUNum.Visible = false;
            lab_ToCPUComment.Visible = false;
            button_ToolButton.Visible = false;
            
            m_ItemController.RestoreDefaultValue(ref OperationData);

            EventTransfer.Instance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);

            // The operation data filled by the controller is cleared before returning, so the
            // caller's OperationData comes back empty.
            OperationData.Clear();
            
            ParamEventArgs stUpdateEvent = new ParamEventArgs();
            m_EventTransferInstance.FireHandlerOnUpdate(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_BATCH_PARAMETER, stUpdateEvent);
            m_EventTransferInstance.FireHandlerOnUpdate(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_BATCH_POINT, stUpdateEvent);

            // A call with no row list redraws every data row from the reset controller values.
            UpdateForm();
            
            return true;
        }

        /// <summary>
        /// エディット値反映
        /// </summary>
        /// <returns></returns>
        public bool ApplyEditValue()
        {
            // When the controller refuses to apply, false is returned and the grid is not redrawn.
            if (!m_ItemController.ApplyEditValue())
            {
                return false;
            }

            UpdateForm();

            return true;
        }

        /// <summary>
        /// エディット値チェック
        /// </summary>
        /// <param name="bCheckOnly">true:チェックのみ</param>
        /// <param name="Checker">反映用チェッカー</param>
        /// <returns></returns>
        public bool CheckEditValue(bool bCheckOnly,CheckerAccessor Checker)
        {
            bool bReflect = true;
            // In check-only mode the controller checks against the supplied Checker and the tree
            // status is not refreshed. Otherwise the controller runs its own full check and the
            // tree status follows. In both cases every row is redrawn, so error colours (cell type
            // 3) match the new result.
            if (bCheckOnly)
            {
                bReflect = m_ItemController.CheckOnlyAllEditValue(Checker);
                UpdateForm();
            }
            else
            {
                bReflect = m_ItemController.CheckAllEditValue();
                UpdateForm();
                //分散状況ビューページの変更
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }
            return bReflect;
        }

        /// <summary>
        /// 反映用チェッカーへの登録
        /// </summary>
        /// <param name="Checker"></param>
        /// <returns></returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            return m_ItemController.RegistNodeEdittingValue(Checker);
        }

        /// <summary>
        /// エディタ部品のデフォルト値保持チェック
        /// </summary>
        /// <returns></returns>
        public bool IsDefaultValue( bool bSubWnd = false )
        {
            return m_ItemController.IsDefaultValue();
        }

        /// <summary>
        /// エディタ部品の更新状態チェック
        /// </summary>
        /// <returns></returns>
        public bool IsModified()
        {
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// ステータスバーエラーメッセージダブルクリック
        /// エラー位置のセルをアクティブにする
        /// </summary>
        /// <param name="args">ジャンプ情報</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // A dwParam3 value of 20 moves focus to the refresh-mode combo instead of a grid cell.
            // Every other value is treated as a grid column, either directly or after conversion.
            if (20u == args.dwParam3)
            {
                comboBox_Refresh.Select();
                comboBox_Refresh.Focus();

                if (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType)
                {
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
                }

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCategory, m_wCategoryID);
                return;
            }
            else
            {
                // The default reading takes dwParam2 as the item index and dwParam3 as the column.
                // Unless iParam1 is 8258, both are converted: the node ID through
                // GetDispItemIndex, and the column through AutoRefDataErrorConvert, whose result
                // also depends on the current assignment method.
                int dwNodeID = (int)args.dwParam2;
                int dwErrColNo = (int)args.dwParam3;
                if (8258 != args.iParam1)           //[コールグラフ]用の特例
                {
                    dwNodeID = (int)m_ItemController.GetDispItemIndex(args.dwParam2);
                    dwErrColNo = AutoRefDataErrorConvert.GetErrorCol(args.iParam1, args.dwParam3, m_ItemController.AssignMethod);
                }

                // The item index picks the controller entry, and that entry's DispRow gives the
                // grid row, so the jump selects the single error cell.
                AutoRefreshItemInfo ItemInfo = m_ItemController[dwNodeID];
                Jump(ItemInfo.DispRow, dwErrColNo, ItemInfo.DispRow, dwErrColNo);

                FlexGrid.Focus();

                // Guidance text for the error column is pushed right after the jump, so the
                // description matches the selected cell.
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, ItemInfo.GetDescription(dwErrColNo));

                // bParam1 asks for a full redraw before the optional re-check below.
                if (args.bParam1)
                {
                    UpdateForm();
                }

                // For a JumpCheck jump the controller checks again, the grid is redrawn to show
                // the result and the tree status is refreshed.
                if (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType)
                {
                    m_ItemController.CheckEditValue();
                    UpdateForm();
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
                }

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCategory, m_wCategoryID);

            }
        }

        /// <summary>
        /// エラーデータのチェック
        /// </summary>
        /// <returns>エラーステータス</returns>
        public ushort CheckDataStatus( bool bSubWnd = false )
        {
            return m_ItemController.CheckDataStatus();
        }

        /// <summary>
        /// エディタ部品が持つノードIDを検査
        /// </summary>
        /// <param name="dwNodeID">エディタ部品が持つノードID</param>
        /// <returns></returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// リンク更新時に呼び出され、リンクサブウィンドウの表示を行う。
        /// </summary>
        public void ShowSubWindow(Control ParentControl)
        {
        }

        /// <summary>
        /// 値の復元
        /// </summary>
        /// <param name="operation">値復元用のオペレーションデータ</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // Undo and redo entry point. Each EdittingData names a grid row and column. The string
            // for the undo or redo direction is written back through the item whose index is in
            // that row's UserData.
            List<int> RowList = new List<int>();
            foreach (EdittingData Data in operation)
            {
                // An entry on a fixed or title row returns at once. Entries before it have already
                // been written to the controller, and the redraw, jump and tree-status event are
                // skipped.
                if (false == IsValidityCell(Data.Row, Data.Col))
                {
                    return;
                }

                m_ItemController[(Int32)FlexGrid.Rows[Data.Row].UserData].SetValueString(Data.GetPasteString(operation.IsUndo), Data.Col);
                RowList.Add(Data.Row);
            }
            UpdateForm(RowList);
            UpdateDispPoint();

            //Jump位置を示す
            if (operation.Count > 0)
            {
                // Selects from the first entry's cell to the last entry's cell, so the restored
                // area is visible.
                Jump(operation[0].Row, operation[0].Col, operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                FlexGrid.Focus();
                // Guidance is refreshed only when the cursor's top row is a data row. Its UserData
                // value is what UpdataDescription receives as iRow.
                if (FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData != null)
                {
                    UpdataDescription((int)FlexGrid.Rows[FlexGrid.CursorCell.TopRow].UserData, operation[0].Col);
                }
            }

            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
        }

        /// <summary>
        /// 説明文の更新
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        private void UpdataDescription(int iRow, int iCol)
        {
            // iRow must lie in 0..Count−1 of the controller before it indexes FlexGrid.Rows.
            // Out-of-range values and rows without UserData return without firing guidance.
            if ( m_ItemController.Count <= iRow || 0 > iRow )
            {
                return;
            }
            if (( FlexGrid.Rows[iRow] ).UserData == null)
            {
                return;
            }
            string szDescription = m_ItemController[(int)FlexGrid.Rows[iRow].UserData].GetDescription(iCol);
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, szDescription);
        }

        /// <summary>
        /// メニュー：編集の「コピー」アイテムの状態取得。
        /// </summary>
        /// <returns>編集の「コピー」アイテム状態取得</returns>
        public bool CanCopy()
        {
            // Copy, Cut and Paste are all enabled only while the grid has focus; the three Can
            // methods share this single test.
            if (false == FlexGrid.Focused)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// メニュー：編集の「コピー」アイテムのイベント処理を行う。
        /// </summary>
        public void Copy()
        {
            if (false == CanCopy())
            {
                return;
            }

            //クリップボードに転送する文字列取得
            string szClipText = string.Empty;
            CellRange CellRange = FlexGrid.Selection;
            // Walks the selection row by row and builds tab-separated text, ending each row with
            // "\r". For example, a 2×2 selection over data rows gives "a\tb\rc\td\r". Hidden rows,
            // rows without UserData and rows under a collapsed parent add nothing.
            for (int i = CellRange.r1; i <= CellRange.r2; ++i)
            {
                // The UserData test must stay before the Node.Parent test. Fixed header rows and
                // group title rows have null UserData, so they are filtered out before their Node
                // is touched.
                if ( !FlexGrid.Rows[i].Visible || (FlexGrid.Rows[i].UserData == null)  || (!FlexGrid.Rows[i].Node.Parent.Expanded))
                {
                    continue;
                }
                AutoRefreshItemInfo Node = (AutoRefreshItemInfo)m_ItemController[(int)FlexGrid.Rows[i].UserData];
                for (int j = CellRange.c1; j <= CellRange.c2; ++j)
                {
                    // Text for every selected column comes from the item, including columns 0 and
                    // 1 when the selection covers them.
                    szClipText += Node.GetClipString(j);

                    if (CellRange.c2 != j)
                    {
                        szClipText += "\t";         //タブ区切り
                    }
                }
                szClipText += "\r";
            }

            //クリップボードに転送
            try
            {
                // Any clipboard failure is swallowed, so Copy never throws. Cut still clears the
                // cells even if this write failed.
                Clipboard.SetDataObject(szClipText);
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// メニュー：編集の「切り取り」アイテムの状態取得。
        /// </summary>
        /// <returns>編集の「切り取り」アイテム状態取得</returns>
        public bool CanCut()
        {
            if (false == FlexGrid.Focused)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// メニュー：編集の「切り取り」アイテムのイベント処理を行う。
        /// </summary>
        public void Cut()
        {
            if (false == CanCut())
            {
                return;
            }
            Copy();
            ClearCellRange(); 
        }

        /// <summary>
        /// メニュー：編集の「貼り付け」アイテムの状態取得。
        /// </summary>
        /// <returns>編集の「貼り付け」アイテム状態取得</returns>
        public bool CanPaste()
        {
            if (false == FlexGrid.Focused)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// メニュー：編集の「貼り付け」アイテムのイベント処理を行う。
        /// </summary>
        public void Paste()
        {
            if (false == CanPaste())
            {
                return;
            }

            //クリップボードから貼り付け文字列取得
            string szClipText = string.Empty;
            try
            {
                // Clipboard reading goes through ClipBoard. Missing text or any exception ends the
                // paste with no change.
                if (false == ClipBoard.ContainsText())
                {
                    return;
                }
                szClipText = ClipBoard.GetText();
            }
            catch(System.Exception)
            { 
                return;
            }


            //Undo/Redo処理用オペレーションデータ
            OperationData Operation = new OperationData();
            Operation.EditorControl = this;

            //クリップボードの文字列から貼り付けデータリスト取得
            List<PasteData> PasteList = new List<PasteData>();
            Point Start = new Point( FlexGrid.Selection.c1, FlexGrid.Selection.r1 );
            Point End = new Point( FlexGrid.Selection.c2, FlexGrid.Selection.r2 );
            // Start and End are passed as (column, row) points taken from the selection.
            // CalcPasteRange fills PasteList with the target cells and their strings.
            CommonFunction.CalcPasteRange(szClipText, Start, End, ref PasteList);

            bool bIsInputError = false;
            List<int> RowList = new List<int>();
            List<EdittingData> EditDataList = new List<EdittingData>();

            foreach (PasteData Data in PasteList)
            {
                // The first entry whose row lies past the grid's last row ends the loop, so
                // entries after it are not written.
                if (Data.Row >= FlexGrid.Rows.Count)
                {
                    break;
                }

                // Title rows (null UserData) and read-only columns are skipped silently and do not
                // count as input errors.
                if (null == FlexGrid.Rows[Data.Row].UserData)
                {
                    continue;
                }

                AutoRefreshItemInfo ItemInfo = m_ItemController[(Int32)FlexGrid.Rows[Data.Row].UserData];
                if (ItemInfo.IsReadOnlyCol(Data.Col))
                {
                    continue;
                }

                string szData = Data.PasteString;
                // CheckInputString may rewrite szData through ref before it is stored. A rejected
                // value sets the error flag, but the remaining cells are still pasted.
                if (false == m_ItemController.CheckInputString( (Int32)FlexGrid.Rows[Data.Row].UserData, Data.Col, false, ref szData))
                {
                    bIsInputError = true;
                }
                else
                {
                    RowList.Add(Data.Row);
                    // SetValueString returns the changes it made, possibly several.
                    // MergeEdittingList folds them into one list, so a single undo entry covers
                    // the whole paste.
                    EdittingDataUtility.MergeEdittingList(ref EditDataList, ItemInfo.SetValueString(szData, Data.Col));
                }
            }

            // A single information box is shown, however many cells were rejected, after all
            // accepted cells are written.
            if (bIsInputError)
            {
                string szMBTitle = StringResource.Instance.GetString(GXW3StringID.STRING_ID_GENERIC_MSGBOX_TITLE_INFORMATION_M);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.MSG_PARAM_EDIT_PAST_DATA_ERROR_M), szMBTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            foreach (EdittingData data in EditDataList)
            {
                if (data.IsEditting())
                {
                    Operation.AddData(data);
                }
            }

            // If nothing reported IsEditting, because every entry was rejected, skipped or
            // unchanged, there is no redraw, no undo registration and no status event.
            if (0 < Operation.Count)
            {
                UpdateForm(RowList);
                UpdateDispPoint();
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, Operation);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }
        }

        /// <summary>
        /// バイナリデータの取得
        /// </summary>
        /// <param name="binary">バイナリデータ</param>
        /// <param name="dwBinarySize">バイナリデータのサイズ</param>
        /// <returns></returns>
        public void SetBinaryData(ref Byte[] binary, UInt32 dwBinarySize)
        {
        }

        /// <summary>
        /// パラメータ表示の更新
        /// </summary>
        /// <param name="args">パラメータデータ</param>
        /// <returns></returns>
        public void UpdateWindow(ParamEventArgs args)
        {
        }

        /// <summary>
        /// リンクエディタ管理からのアクティベート
        /// </summary>
        public void Jump(int iStartRowNo, int iStartColNo, int iEndRowNo, int iEndColNo)
        {
            // Expands the parents of grid rows 5 and 261 before selecting. These indexes require
            // the grid to hold at least 262 rows. The final true argument makes the grid scroll
            // the selection into view.
            FlexGrid.Rows[5].Node.Parent.Expanded = true;
            FlexGrid.Rows[261].Node.Parent.Expanded = true;
            FlexGrid.Select( iStartRowNo, iStartColNo, iEndRowNo, iEndColNo, true);
        }

        #endregion

        #region イベント

        /// <summary>
        /// 編集開始時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Fixed cells and title rows are ignored here. A read-only column cancels the edit, so
            // no editor opens.
            if ( !IsValidityCell( e.Row, e.Col ) )
            {
                return;
            }

            AutoRefreshItemInfo stItemInfo = m_ItemController[(Int32)FlexGrid.Rows[e.Row].UserData];
            if (stItemInfo.IsReadOnlyCol(e.Col))
            {
                //読み取り専用項目
                e.Cancel = true;
                return;
            }

            // 編集コントロールに対しコンテキストメニューを表示しない
            if (FlexGrid.Editor != null)
            {
                // The editor gets an empty context menu, so its default text menu does not appear.
                // Right-click menus come from FlexGrid_MouseUp instead.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }
            
            // Restores MoveAcross on Enter, because FlexGrid_ValidateEdit sets it to None after
            // rejecting input.
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
        }

        /// <summary>
        /// 編集終了前イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // While the control is not Visible, validation and storage are skipped entirely.
            if (!Visible)
            {
                return;
            }

            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }
            AutoRefreshItemInfo stItemInfo = m_ItemController[(Int32)FlexGrid.Rows[e.Row].UserData];

            string szInput = FlexGrid.Editor.Text;
            // CheckInputString may normalise szInput. When it rejects, Enter stops moving the
            // cursor and nothing is stored; e.Cancel is left unset.
            if (false == m_ItemController.CheckInputString( (Int32)FlexGrid.Rows[e.Row].UserData, e.Col, true, ref szInput))
            {
                //ComboBoxユーザー操作は無効
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }
                
            // The value reaches the controller here, before FlexGrid_AfterEdit redraws the row.
            // Only changes that report IsEditting go into the undo operation.
            List<EdittingData> EditDataList = stItemInfo.SetValueString(szInput, e.Col);
            OperationData Operation = new OperationData();
            Operation.EditorControl = this;
            foreach (EdittingData data in EditDataList)
            {
                if (data.IsEditting())
                {
                    Operation.AddData(data);
                }
            }

            // 変更あり
            if (0 < Operation.Count)
            {
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, Operation);
            }
        }

        protected void FlexGrid_BeginUpdate()
        {
            // The first call (count ≤ 0) suspends painting and sets the count to 1, and nested
            // calls only increment it. For example, InitializeControl → BuildForm reaches depth 2
            // with a single BeginUpdate on the grid.
            if (0 >= m_iSuspendCount)
            {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                m_iSuspendCount++;
            }
        }
        protected void FlexGrid_EndUpdate()
        {
            // Only the call that takes the count from 1 to 0 resumes painting. A call at count 0
            // also reaches the grid's EndUpdate.
            if (1 < m_iSuspendCount)
            {
                m_iSuspendCount--;
            }
            else
            {
                m_iSuspendCount = 0;
                FlexGrid.EndUpdate();
            }
        }

        /// <summary>
        /// 編集後イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Redraws only the edited row, recomputes both point totals and refreshes the tree
            // status.
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }
            List<int> RowList = new List<int>();
            RowList.Add(e.Row);
            UpdateForm(RowList);
            UpdateDispPoint();
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
        }

        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving the editor runs the same row redraw and total refresh as FlexGrid_AfterEdit.
            FlexGrid_AfterEdit( sender , e );
        }

        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            //前に選択されていたフォントを戻す
            if (0 <= e.OldRange.TopRow && 0 <= e.OldRange.LeftCol
                && e.OldRange.TopRow + 1 <= FlexGrid.Rows.Count
                && e.OldRange.LeftCol + 1 <= FlexGrid.Cols.Count)
            {
                // Resets the old top row's header font to regular, but only for rows with index
                // above 1 that lie inside the grid. This undoes the bold italic set in
                // FlexGrid_AfterSelChange.
                if (1 < e.OldRange.TopRow)
                {
                    FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Regular);
                }
            }

        }

        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Bounds and m_bInitialUpdate are tested together. During InitializeControl, or for an
            // out-of-range selection, the method returns with no styling or guidance.
            if (0 <= e.NewRange.TopRow && 0 <= e.NewRange.LeftCol
                && e.NewRange.TopRow + 1 <= FlexGrid.Rows.Count
                && e.NewRange.LeftCol + 1 <= FlexGrid.Cols.Count
                && false == m_bInitialUpdate)              //InitializeControl()処理中は使用しない
            {
                if (1 < e.NewRange.TopRow)
                {
                    // Marks the selected row's header in bold italic. FlexGrid_BeforeSelChange
                    // puts it back on the next selection change.
                    FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold | FontStyle.Italic);
                }

            }
            else
            {
                return;
            }

            //選択している。
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                return;
            }
            if (null == FlexGrid.Rows[e.NewRange.TopRow].UserData)
            {
                return;
            }
            if (2 <= e.NewRange.LeftCol)
            {
                EventTransfer.Instance.FireEvent(m_llElementID, EventType.UpdateGuidance, m_ItemController[(Int32)FlexGrid.Rows[e.NewRange.TopRow].UserData].GetDescription(e.NewRange.LeftCol));
            }
        }


        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            //入力域のチェック
            if ((7 != e.KeyChar) && (8 != e.KeyChar) && ('\r' !=  e.KeyChar))
            {
                AutoRefreshItemInfo stItemInfo = m_ItemController[(Int32)FlexGrid.Rows[e.Row].UserData];
                if ( ('0' > e.KeyChar) || ('9' < e.KeyChar) ) 
                {


                    if (4 == e.Col)
                    //＞CPU番号は数値以外を入力したら入力できない様に
                    {
                        e.Handled = true;
                    }
                    else if (10 == stItemInfo.GetRadix(e.Col))
                    {
                        e.Handled = true;
                    }
                    else if ('a' > e.KeyChar || 'f' < e.KeyChar)
                    {
                        if ('A' > e.KeyChar || 'F' < e.KeyChar)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete clears the selected cells through the same undoable path that Cut uses.
            if (Keys.Delete == e.KeyCode)
            {
                ClearCellRange();
            }

            // The Apps key fires ShowContextMenu at the bottom-left corner of the current cell,
            // converted to screen coordinates.
            if (Keys.Apps == e.KeyCode)
            {
                Rectangle rts = FlexGrid.GetCellRect(FlexGrid.Row, FlexGrid.Col, true);
                rts = this.FlexGrid.RectangleToScreen(rts);
                System.Drawing.Point pt = new Point(rts.Left, rts.Bottom);

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ShowContextMenu, pt);
            }
        }

        /// <summary>
        /// マウスボタンアップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // c1flexgridだったら、MouseUpなので、
            // クリックするときだけ
            if (MouseButtons.Right == e.Button)
            {
                //コンテキストメニュー表示指示
                System.Drawing.Point pt = FlexGrid.PointToScreen(new System.Drawing.Point(e.X, e.Y));
                // Only the right button raises ShowContextMenu, at the click point converted from
                // grid to screen coordinates.
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ShowContextMenu, pt);
            }

         }

        /// <summary>
        /// 一括設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolButton_OnClick(object sender, EventArgs e)
        {
            // Converts the tool button's bottom-left corner to screen coordinates through this
            // control and drops the batch menu there.
            Point pt = this.PointToScreen(new Point(button_ToolButton.Location.X, button_ToolButton.Location.Y + button_ToolButton.Size.Height));

            contextMenuToolButton.Show(pt);
        }

        /// <summary>
        /// 設定データ一括設定状態の通知
        /// </summary>
        /// <param name="arg"></param>
        private void OnUpdateAutoRefreshBatchSetting(ParamEventArgs arg)
        {
            // Reports 1 only in DESIGNDEV mode and 0 otherwise. OnUpdatePointBatchSetting uses the
            // same rule.
            if (AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_DESIGNDEV == m_ItemController.RreshMode)
            {
                arg.dwParam1 = 1u;
            }
            else
            {
                arg.dwParam1 = 0u;
            }
        }

        /// <summary>
        /// メニュー：編集の「オートリフレッシュ設定データ一括設定」アイテムのイベント処理を行う。
        /// </summary>
        private void OnAutoRefreshBatchSetting()
        {
           //コネクションを展開する際にすでにエラーを表示している可能性があるため削除する
            if(!m_ItemController.CheckBeforeGetExtendParamData())
            {
                return;
            }

            //確認メッセージ
            string szTitle = StringResource.Instance.GetString(GXW3StringID.STRING_ID_GENERIC_MSGBOX_TITLE_INFORMATION_M);
            string szMessage = StringResource.Instance.GetString(GXW3StringID.MSG_PARAM_EDIT_AUTO_REF_EXIST_CONN_SETTING_M);
            // The confirmation defaults to No, and declining leaves every value untouched.
            if (DialogResult.No == MessageBox.Show(szMessage, 
                                        szTitle, 
                                        MessageBoxButtons.YesNo, 
                                        MessageBoxIcon.Exclamation, 
                                        MessageBoxDefaultButton.Button2))
            {
                return;
            }

            //全ユニットの拡張パラメータから通信用ユニット側とCPU側のオートリフレッシュデータを取得する
            List<IEIPAutoRefreshConnectionData> TransferToNetworkConnectionData = new List<IEIPAutoRefreshConnectionData>();
            List<IEIPAutoRefreshConnectionData> TransferToCPUConnectionData = new List<IEIPAutoRefreshConnectionData>();
            // The controller collects connection data from all units into two lists, one per
            // transfer direction. A failure ends the command with no change.
            if (!m_ItemController.GetUnitExtendParamData(ref TransferToNetworkConnectionData, ref TransferToCPUConnectionData))
            {
                return;
            }

            //データ状態の入れ替え処理を開始する
            int iNetworkIndexZeroBase = 0;
            int iCPUIndexZeroBase = 0;
            Boolean bRtn = false;
            string szComboSetValue = string.Empty;
            List<EdittingData> EditList = new List<EdittingData>();
            
            List<int> RowList = new List<int>();
            
            foreach (AutoRefreshItemInfo ItemInfo in m_ItemController)
            {
                if (ItemInfo.IsToNetWorkUnit)
                {
                    bRtn = m_ItemController.IsExistedInConnectionDataList(ItemInfo.DataIndex, TransferToNetworkConnectionData, ref iNetworkIndexZeroBase);
                }
                else
                {
                    bRtn = m_ItemController.IsExistedInConnectionDataList(ItemInfo.DataIndex, TransferToCPUConnectionData, ref iCPUIndexZeroBase);
                }
                // Column 2 gets the combo entry for "exists" when the item's DataIndex is found in
                // its direction's list, and the "not exists" entry otherwise.
                if (bRtn)
                {
                    szComboSetValue = ItemInfo.AutoRefreshComboItemName(AutoRefreshItemInfo.COMBO_NO_REF_EXIST);
                }
                else
                {
                    szComboSetValue = ItemInfo.AutoRefreshComboItemName(AutoRefreshItemInfo.COMBO_NO_REF_NOT_EXIST);
                }

                string szCurrentParam = string.Empty;
                ItemInfo.GetValueString(ref szCurrentParam, 2);

                // Only items whose displayed column-2 text differs are rewritten and queued for
                // redraw, so running the command twice adds nothing the second time.
                if (!szComboSetValue.Equals(szCurrentParam))
                {
                    RowList.Add(ItemInfo.DispRow);
                    EdittingDataUtility.MergeEdittingList(ref EditList, ItemInfo.SetValueString(szComboSetValue, 2));
                }
            }
            
            OperationData Operation = new OperationData();
            Operation.EditorControl = this;
            
            foreach (EdittingData data in EditList)
            {
                if (data.IsEditting())
                {
                    Operation.AddData(data);
                }
            }

            // Redraw, undo registration and tree status happen only when at least one cell really
            // changed.
            if (0 < Operation.Count)
            {
                UpdateForm(RowList);
                UpdateDispPoint();
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, Operation);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }
        }

        /// <summary>
        /// メニュー：編集の「オートリフレッシュ設定データ一括設定」アイテムのイベント処理を行う。
        /// </summary>
        private void UpdateAutoRefreshBatchSetting(object sender, EventArgs e)
        {
            OnAutoRefreshBatchSetting();
        }

        /// <summary>
        /// データポイント一括計算状態の通知
        /// </summary>
        /// <param name="arg"></param>
        private void OnUpdatePointBatchSetting(ParamEventArgs arg)
        {
            if (AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_DESIGNDEV == m_ItemController.RreshMode)
            {
                arg.dwParam1 = 1u;
            }
            else
            {
                arg.dwParam1 = 0u;
            }
        }

        /// <summary>
        /// メニュー：編集の「データポイント一括計算」アイテムのイベント処理を行う。
        /// </summary>
        private void OnPointBatchSetting()
        {
            //コネクションを展開する際にすでにエラーを表示している可能性があるため削除する
            if (!m_ItemController.CheckBeforeGetExtendParamData())
            {
                return;
            }

            //確認メッセージ
            string szTitle = StringResource.Instance.GetString(GXW3StringID.STRING_ID_GENERIC_MSGBOX_TITLE_INFORMATION_M);
            string szMessage = StringResource.Instance.GetString(GXW3StringID.MSG_PARAM_EDIT_AUTO_REF_POINT_CHANGE_M);
            if (DialogResult.No == MessageBox.Show(szMessage, 
                                        szTitle, 
                                        MessageBoxButtons.YesNo, 
                                        MessageBoxIcon.Exclamation, 
                                        MessageBoxDefaultButton.Button2))
            {
                return;
            }

            //全ユニットの拡張パラメータから通信用ユニット側とCPU側のオートリフレッシュデータを取得する
            List<IEIPAutoRefreshConnectionData> TransferToNetworkConnectionData = new List<IEIPAutoRefreshConnectionData>();
            List<IEIPAutoRefreshConnectionData> TransferToCPUConnectionData = new List<IEIPAutoRefreshConnectionData>();
            if (!m_ItemController.GetUnitExtendParamData(ref TransferToNetworkConnectionData, ref TransferToCPUConnectionData))
            {
                return;
            }
            //コネクションに対するエラーチェック
            if (!m_ItemController.CheckAfterGetExtendParamData(TransferToNetworkConnectionData, TransferToCPUConnectionData))
            {
                return;
            }

            //入力割り付け方法を[点数として計算]に切り替え
            Boolean bUpdate = false;
            // If point-count assignment is not on yet, it is switched on and both
            // assignment-method menus are refreshed. bUpdate then forces a redraw even when no
            // cell value changes.
            if (!m_ItemController.AssignMethod)
            {
                bUpdate = true;
                m_ItemController.AssignMethod = true;
                ParamEventArgs stUpdateEvent = new ParamEventArgs();
                m_EventTransferInstance.FireHandlerOnUpdate(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_AUTO_REFRESH_PARAMETER, stUpdateEvent);
                m_EventTransferInstance.FireHandlerOnUpdate(m_llElementID, MenuType.MENUTYPE_PARTS_EDIT_AUTO_REFRESH_POINT, stUpdateEvent);
            }

            //データ状態の入れ替え処理を開始する
            string szPoint = string.Empty;
            int iNetworkIndexZeroBase = 0;
            int iCPUIndexZeroBase = 0;

            List<EdittingData> EditList = new List<EdittingData>();
            List<int> RowList = new List<int>();
            foreach (AutoRefreshItemInfo ItemInfo in m_ItemController)
            {
                // Items whose column 2 still holds its default are skipped. Every other item gets
                // column 4 rewritten, to an empty string when no matching connection is found.
                if (ItemInfo.IsDefaultValue(2))
                {
                    continue;
                }

                szPoint = string.Empty;
                if (ItemInfo.IsToNetWorkUnit)
                {
                    //オートリフレッシュコネクションデータより取得
                    if (m_ItemController.IsExistedInConnectionDataList(ItemInfo.DataIndex, TransferToNetworkConnectionData, ref iNetworkIndexZeroBase))
                    {
                        //UI表示上タグを取得
                        string szCurrentStation = string.Empty;
                        ItemInfo.GetValueString(ref szCurrentStation, 3);
                        //ユニットに設定されている、タグ名のデータサイズ(ポイント数)を取得
                        szPoint = ItemInfo.ConvertDatasizeToPointString(szCurrentStation, TransferToNetworkConnectionData[iNetworkIndexZeroBase - 1].DataSize);
                    }
 
                }
                else
                {
                    //オートリフレッシュコネクションデータより取得
                    if (m_ItemController.IsExistedInConnectionDataList(ItemInfo.DataIndex, TransferToCPUConnectionData, ref iCPUIndexZeroBase))
                    {
                        //UI表示上タグを取得
                        string szCurrentStation = string.Empty;
                        ItemInfo.GetValueString(ref szCurrentStation, 3);
                        //ユニットに設定されている、タグ名のデータサイズ(ポイント数)を取得
                        szPoint = ItemInfo.ConvertDatasizeToPointString(szCurrentStation, TransferToCPUConnectionData[iCPUIndexZeroBase - 1].DataSize);
                    }
                }
                // The row is queued for redraw even when the new value equals the old one.
                RowList.Add(ItemInfo.DispRow);
                EdittingDataUtility.MergeEdittingList(ref EditList, ItemInfo.SetValueString(szPoint, 4));
            }

            OperationData Operation = new OperationData();
            Operation.EditorControl = this;
            foreach (EdittingData data in EditList )
            {
                if (data.IsEditting())
                {
                    Operation.AddData(data);
                }
            }

            if (0 < Operation.Count)
            {
                bUpdate = true;
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, Operation);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }

            // Redraws and recomputes totals when either the assignment method changed or a cell
            // value changed.
            if (bUpdate)
            {
                UpdateForm(RowList);
                UpdateDispPoint();
            }
        }

        /// <summary>
        /// メニュー：編集の「データポイント一括計算」アイテムのイベント処理を行う。
        /// </summary>
        private void UpdatePointBatchSetting(object sender, EventArgs e)
        {
            OnPointBatchSetting();
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// フォームを構築
        /// </summary>
        private void BuildForm()
        {
            FlexGrid_BeginUpdate();

            try
            {
                //自身のコンテキストメニュー無効化
                ContextMenu = new ContextMenu();
                //FlexGridのコンテキストメニュー無効化
                FlexGrid.ContextMenu = new ContextMenu();

                //コネクションのインデックス
                int iIndex = 0;

                // Combo buttons appear only while a cell is being edited.
                FlexGrid.ShowButtons = ShowButtonsEnum.WhenEditing;

                //固定部構築
                BuildFixedGrid();

                //通信ユニットへ転送コネクションノード行の追加
                AddConnRows(ref iIndex, true);

                //CPUへ転送コネクションノード行の追加
                AddConnRows(ref iIndex, false);
            }
            finally
            {
                FlexGrid_EndUpdate();
            }

        }

        /// <summary>
        /// 固定部構築
        /// </summary>
        private void BuildFixedGrid()
        {
            //行マージ有効
            FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;

            // Header layout over the three fixed rows. Columns 0 and 1 each span all three rows.
            // Columns 2–6 share a title row and a detail row, and row 2 labels each value column
            // separately. Custom merging uses only ranges added to MergedRanges.
            FlexGridMergeHeader(0, 0, 2, 0,
                            TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.AUTO_REFRESH_HEAD_STATION));

            FlexGridMergeHeader(0, 1, 2, 1,
                            TextAlignEnum.CenterCenter, "");

            FlexGridMergeHeader(0, 2, 0, 6,TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.AUTO_REFRESH_RESULT));

            FlexGridMergeHeader(1, 2, 1, 6,TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.AUTO_REFRESH_RESULT_DETAIL));

            FlexGridMergeHeader(2, 2, 2, 2,
                            TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.AUTO_REFRESH_HEAD_POINT));

            FlexGridMergeHeader(2, 3, 2, 3,
                            TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.AUTO_REFRESH_HEAD_PROTOCOLE));

            FlexGridMergeHeader(2, 4, 2, 4,
                            TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.AUTO_REFRESH_HEAD_PROGRAM));

            FlexGridMergeHeader(2, 5, 2, 5,
                            TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.AUTO_REFRESH_HEAD_RESULT));

            FlexGridMergeHeader(2, 6, 2, 6,
                            TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.AUTO_REFRESH_HEAD_DETAIL));
        }

        /// <summary>
        /// ヘッダー用マージメソッド
        /// </summary>
        /// <param name="iRow1"></param>
        /// <param name="iCol1"></param>
        /// <param name="iRow2"></param>
        /// <param name="iCol2"></param>
        /// <param name="szCaption"></param>
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2, TextAlignEnum textAlign, string szCaption)
        {
            // Stores the caption as the range's data and the alignment on a new style, then
            // registers the range for custom merging. A one-cell range simply labels that cell.
            CellRange Range = FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            Range.Data = szCaption;
            Range.StyleNew.TextAlign = textAlign;
            FlexGrid.MergedRanges.Add(Range);
        }

        /// <summary>
        /// フォームを更新
        /// </summary>
        private void UpdateForm( List<int> RowList = null )
        {
            // A null list redraws every data row, while a list redraws only rows whose grid index
            // is in it, so an empty list redraws nothing. Rows with null UserData (headers and
            // group titles) are never touched.
            FlexGrid_BeginUpdate();

            try
            {
                foreach (Row row in FlexGrid.Rows)
                {
                    if (row.UserData == null)
                    {
                        continue;
                    }

                    if (null == RowList)
                    {
                        UpdateFlexGridRow(row.Index);
                    }
                    else if (RowList.Contains(row.Index ))
                    {
                        UpdateFlexGridRow(row.Index);
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }

        }

        /// <summary>
        /// FlexGridの指定行情報を更新
        /// </summary>
        /// <param name="iRowID">指定行</param>
        private void UpdateFlexGridRow(int iRowID)
        {
            if (FlexGrid.Rows[iRowID].UserData == null)
            {
                return;
            }
            // Columns 2–6 are redrawn from the item. Column 0 (the caption) and column 1 (the
            // arrow) are written only once, in AddConnRows. Row visibility follows
            // ItemInfo.Visible through DispRow.
            AutoRefreshItemInfo ItemInfo = m_ItemController[(Int32)FlexGrid.Rows[iRowID].UserData];

            for (int iColID = 2; iColID <= 6; ++iColID)
            {
                UpdateFlexGridCell(ItemInfo, iColID);
            }
            //ツリー部分を包括的に非表示するならば、各子ノードも非表示にしない。
            FlexGrid.Rows[ItemInfo.DispRow].Visible = ItemInfo.Visible;
        }


        /// <summary>
        /// FlexGridの指定セル値を更新
        /// </summary>
        /// <param name="ItemInfo">項目情報</param>
        /// <param name="iCol">列番号</param>
        private void UpdateFlexGridCell(AutoRefreshItemInfo ItemInfo, int iCol)
        {
            // The cell type is picked by priority: error (3) beats read-only (4), which beats
            // default value (1), and anything else is 0. For example, a read-only cell with an
            // error shows error colours.
            ushort wCellType = 0;

            if (ItemInfo.IsError(iCol))
            {
                wCellType = 3;
            }
            else if (ItemInfo.IsReadOnlyCol(iCol))
            {
                wCellType = 4;
            }
            else if (ItemInfo.IsDefaultValue(iCol))
            {
                wCellType = 1;
            }

            SetCellStyle(ItemInfo.DispRow, iCol, wCellType);

            string szCurrent = string.Empty;
            ItemInfo.GetValueString(ref szCurrent, iCol);
            FlexGrid[ItemInfo.DispRow, iCol] = szCurrent;

            // Hook run after each cell is written, so derived classes can adjust combo cells. The
            // base version changes nothing.
            ChangeComboBoxCellStyle(ref FlexGrid, ItemInfo.DispRow, iCol);
           
        }

        /// <summary>派生クラス毎でオーバーライドするメソッド</summary>
        protected virtual void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            //ベースでは変更無
        }

        /// <summary>
        /// FlexGridのセルスタイルを設定
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        /// <param name="wCellType"></param>
        /// <returns></returns>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // Reads the cell's current style, recolours it by type and writes it back. A null
            // style returns without change, and an unknown type leaves the colours as they were.
            CellStyle flexStyle = FlexGrid.GetCellStyle(iRow, iCol);
            if (null == flexStyle)
            {
                return;
            }

            switch (wCellType)
            {
                case 0:    //必須項目
                    flexStyle.ForeColor = ColorDefine.ForeColor_Black;
                    flexStyle.BackColor = ColorDefine.BackColor_Default;
                    break;

                case 1:     //デフォルト値
                    flexStyle.ForeColor = ColorDefine.ForeColor_Default;
                    flexStyle.BackColor = ColorDefine.BackColor_Default;
                    break;

                case 3:         //入力エラー
                    flexStyle.ForeColor = ColorDefine.ForeColor_Error;
                    flexStyle.BackColor = ColorDefine.BackColor_Error;
                    break;

                case 4:    //読み込み専用
                    flexStyle.ForeColor = ColorDefine.ForeColor_Black;
                    flexStyle.BackColor = ColorDefine.BackColor_Mask;
                    break;

                default:
                    break;
            }

            FlexGrid.SetCellStyle(iRow, iCol, flexStyle);
        }

        /// <summary>
        /// 指定選択範囲のセル部をクリア
        /// </summary>
        private void ClearCellRange()
        {
            OperationData Operation = new OperationData();
            Operation.EditorControl = this;

            List<int> RowList = new List<int>();
            CellRange CellRange = FlexGrid.Selection;
            // Each data row in the selection is cleared over columns c1..c2 and queued for redraw.
            // Nothing is drawn or registered unless some cell reported IsEditting.
            for (int i = CellRange.r1; i <= CellRange.r2; ++i)
            {
                if ( null != FlexGrid.Rows[i].UserData)
                {
                    AutoRefreshItemInfo Node = (AutoRefreshItemInfo)m_ItemController[(Int32)FlexGrid.Rows[i].UserData];
                    List<EdittingData> EdittingList = Node.ClearValue_Range(CellRange.c1, CellRange.c2);
                    foreach (EdittingData data in EdittingList)
                    {
                        if (data.IsEditting())
                        {
                            Operation.AddData(data);
                        }
                    }
                    RowList.Add(i);
                }
            }

            if (0 < Operation.Count)
            {
                UpdateForm(RowList);
                UpdateDispPoint();
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, Operation);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }
        }

        /// <summary>
        /// 指定行列の正当性確認(主に固定部分・後端データノードの正当性)
        /// </summary>
        /// <param name="iCol">列</param>
        /// <param name="iRow">行</param>
        /// <returns>正当性確認結果</returns>
        private bool IsValidityCell(int iRow, int iCol)
        {
            // A cell counts only outside the fixed rows and columns and on a row carrying an item
            // index. With Rows.Fixed = 3, the first three rows never qualify, and neither do group
            // title rows.
            if ( iCol < FlexGrid.Cols.Fixed
                || iRow < FlexGrid.Rows.Fixed )
            {
                return false;
            }
            if (null == FlexGrid.Rows[iRow].UserData)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// データポイント更新
        /// </summary>
        private void UpdateDispPoint()
        {
            //非表示なので計算しない
            if (AutoRefreshDataValue.AUTO_REF_SETTING_REFMODE_NOREF == m_ItemController.RreshMode)
            {
                return ;
            }

            //通信ユニットへ転送行部分のポイント合計
            uint dwTransferPoint = 0;
            // iStartIndex starts at 0 and is advanced by the first CalDevicePoint call, so the
            // second call continues at the first to-CPU item. The two calls must stay in this
            // order.
            int iStartIndex = 0;
            dwTransferPoint = CalDevicePoint(ref iStartIndex);
            lab_ToNetworkNum.Text = dwTransferPoint.ToString();

            //CPUへ転送行部分のポイント合計
            dwTransferPoint = 0;
            dwTransferPoint = CalDevicePoint(ref iStartIndex);
            lab_ToCPUNum.Text = dwTransferPoint.ToString();
        }

        private uint CalDevicePoint(ref int iStartIndex)
        {
            uint dwTransferPoint = 0;
            // Reads MAX_AUTO_REFLASH_SETTING_ROW items starting at iStartIndex and takes the
            // displayed text of columns 3 and 4 for each. GetTransferPointValue is added to the
            // uint sum only when both texts are non-empty. For example, two items giving 16 and
            // 32, with the rest blank, return 48.
            for (int i = 0; i < AutoRefreshDataValue.MAX_AUTO_REFLASH_SETTING_ROW; i++)
            {
                AutoRefreshItemInfo columnItemController = m_ItemController[iStartIndex];

                if (FlexGrid.Rows[columnItemController.DispRow].UserData != null)
                {
                    if ((string.Empty != FlexGrid[columnItemController.DispRow, 3].ToString()) &&
                        (string.Empty != FlexGrid[columnItemController.DispRow, 4].ToString()))
                    {
                        dwTransferPoint += columnItemController.GetTransferPointValue(FlexGrid[columnItemController.DispRow, 3].ToString() ,
                                                                                    FlexGrid[columnItemController.DispRow, 4].ToString());
                    }
                    iStartIndex++;
                }
            }
            return dwTransferPoint;
        }

        /// <summary>
        /// コネクモード+_ノード行の追加
        /// </summary>
        /// <param name="iIndex"></param>
        /// <param name="bTransferToNetWork"></param>
        private void AddConnRows(ref int iIndex, bool bTransferToNetWork)
        {
            string szIdx = string.Empty;

            //タイトル行を追加
            Row row = FlexGrid.AddItem(string.Empty);
            row.IsNode = true;
            row.Node.Level = 0;

            row.UserData = null;
            row.AllowEditing = false;
            row.DataType = typeof(string);
            row.TextAlign = TextAlignEnum.LeftCenter;
            row.TextAlignFixed = TextAlignEnum.LeftTop;

            row.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
            row.StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold);
            row.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
            row.StyleNew.BackColor = ColorDefine.BackColor_Control;
            row.StyleNew.Font = new Font(DefaultFont, FontStyle.Bold);

            if (bTransferToNetWork)
            {
                FlexGrid[row.Index, 0] = StringResource.Instance.GetString(GXW3StringID.COMMON_TT_AUTOREFRESH_TONETWORKDEV);
                // The group caption goes in column 0, and the header caption for that direction is
                // merged across columns 1–6 of the title row.
                FlexGridMergeHeader(row.Index, 1, row.Index, 6, TextAlignEnum.LeftCenter, StringResource.Instance.GetString(GXW3StringID.AUTO_REFRESH_HEAD_PARAMETER_TO_NETWORK));
            }
            else
            {
                FlexGrid[row.Index, 0] = StringResource.Instance.GetString(GXW3StringID.COMMON_TT_AUTOREFRESH_TOCPUDEV);
                FlexGridMergeHeader(row.Index, 1, row.Index, 6, TextAlignEnum.LeftCenter, StringResource.Instance.GetString(GXW3StringID.AUTO_REFRESH_HEAD_PARAMETER_TO_CPU));
            }

            //追加
            for (int i = 0; i < AutoRefreshDataValue.MAX_AUTO_REFLASH_SETTING_ROW; i++)
            {
                row = FlexGrid.AddItem(string.Empty);
                // Links row and item both ways: row.UserData holds the item index, and the item's
                // DispRow holds the row index. The rest of the class relies on both links.
                row.UserData = iIndex;
                AutoRefreshItemInfo columnItemController = m_ItemController[iIndex];
                columnItemController.DispRow = row.Index;
                row.IsNode = true;
                row.Node.Level = 1;

                //固定行の背景色を初期化
                row.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                row.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;

                szIdx = (i + 1).ToString();
                // The caption is the resource prefix plus a 1-based number, restarting at 1 in
                // each group.
                FlexGrid[columnItemController.DispRow, 0] = StringResource.Instance.GetString(GXW3StringID.AUTO_REFRESH_SETTING_NO) + szIdx;

                for (int j = 1; j < 7; ++j)
                {
                    
                    // A new unnamed style per cell, chosen by the item's input type for that
                    // column. Type 2 gets the device combo list, type 1 the auto-refresh combo
                    // list with the "not exists" entry as its first text, type 3 right-aligned
                    // text. Any other type is centred, filled from the item and given the control
                    // background.
                    CellStyle Style = FlexGrid.Styles.Add(string.Empty);

                    switch (columnItemController.GetInputType(j))
                    {
                        case 2:     //デバイスコンボ
                        {
                            Style.ComboList = columnItemController.CpuDevComboSelection();
                            Style.DataType = typeof(string);
                            Style.TextAlign = TextAlignEnum.LeftCenter;
                            break;
                        }
                        case 1:     //オートリフレッシュコンボ
                        {
                            Style.ComboList = columnItemController.AutoRefreshComboSelection();
                            Style.DataType = typeof(string);
                            Style.TextAlign = TextAlignEnum.LeftCenter;
                            FlexGrid[columnItemController.DispRow, j] = columnItemController.AutoRefreshComboItemName(AutoRefreshItemInfo.COMBO_NO_REF_NOT_EXIST);
                            break;
                        }
                        case 3:
                        {
                            Style.DataType = typeof(string);
                            Style.TextAlign = TextAlignEnum.RightCenter;
                            break;
                        }
                        default:
                        {
                            Style.DataType = typeof(string);
                            Style.TextAlign = TextAlignEnum.CenterCenter;
                            Style.BackColor = ColorDefine.BackColor_Control;

                            string szValue = string.Empty;
                            columnItemController.GetValueString(ref szValue, j);
                            FlexGrid[columnItemController.DispRow, j] = szValue;
                            break;
                        }
                    }
                    FlexGrid.SetCellStyle(row.Index, j, Style);

                    //転送方向の画像を入れる
                    if (4 == columnItemController.GetInputType(j))
                    {
                        CellRange cell = FlexGrid.GetCellRange(row.Index, 1);

                        if (columnItemController.IsToNetWorkUnit)
                        {
                            cell.Image = ImageList.Images["LeftArrow.bmp"];
                        }
                        else
                        {
                            cell.Image = ImageList.Images["RightArrow.bmp"];
                        }
                        cell.Style.ImageAlign = ImageAlignEnum.CenterCenter;
                        cell.Style.BackColor = ColorDefine.BackColor_Mask;
                        FlexGrid.MergedRanges.Add(cell);
                    }
                }
           
                //データ行の罫線設定
                row.StyleNew.Border.Direction = BorderDirEnum.Both;
                row.StyleNew.Border.Color = ColorDefine.Boder_Color_Fixed;

                // iIndex advances once per data row and stays advanced for the caller, which is
                // how the second group continues after the first.
                ++iIndex;
            }
        }

        #endregion

        #region コンポーネント

        protected override void Dispose(bool disposing)
        {
            // Disposing components also releases the two image lists and the tool-button menu,
            // which were created with it as their container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a one-column TableLayoutPanel with a fixed 47-pixel top row for the header
        /// panel and the grid below it. The combo is wired to SelectionChangeCommitted, which fires
        /// only for user selections, so code that sets SelectedIndex never runs
        /// RefreshCombo_SelectedIndexChanged. The grid starts with only three fixed rows, and
        /// InitializeControl adds the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoRefreshControl));
            this.FlexGrid = new C1FlexGridEx();
            this.lab_Refresh = new System.Windows.Forms.Label();
            this.lab_ToNetworkNum = new System.Windows.Forms.Label();
            this.lab_ToNetworkComment = new System.Windows.Forms.Label();
            this.lab_ToCPUNum = new System.Windows.Forms.Label();
            this.lab_ToCPUComment = new System.Windows.Forms.Label();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox_Refresh = new System.Windows.Forms.ComboBox();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.button_ToolButton = new ButtonEx();
            this.ToolButtonImageList = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuToolButton = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItem_AutoRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Point = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.comboBox_Refresh.SuspendLayout();
            this.SuspendLayout();
            this.button_ToolButton.SuspendLayout();
            this.contextMenuToolButton.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.FlexGrid, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(772, 217);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lab_Refresh);
            this.panel1.Controls.Add(this.comboBox_Refresh);
            this.panel1.Controls.Add(this.lab_ToNetworkNum);
            this.panel1.Controls.Add(this.lab_ToNetworkComment);
            this.panel1.Controls.Add(this.lab_ToCPUNum);
            this.panel1.Controls.Add(this.lab_ToCPUComment);
            this.panel1.Controls.Add(this.button_ToolButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(764, 60);
            this.panel1.TabIndex = 2;
            // 
            // lab_Refresh
            // 
            this.lab_Refresh.AutoSize = true;
            this.lab_Refresh.Location = new System.Drawing.Point(3, 15);
            this.lab_Refresh.Name = "lab_Refresh";
            this.lab_Refresh.Size = new System.Drawing.Size(107, 12);
            this.lab_Refresh.TabIndex = 3;
            this.lab_Refresh.TabStop = false;
            // 
            // comboBox_Refresh
            // 
            this.comboBox_Refresh.FormattingEnabled = true;
            this.comboBox_Refresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Refresh.Location = new System.Drawing.Point(117, 11);
            this.comboBox_Refresh.Name = "comboBox_Refresh";
            this.comboBox_Refresh.Size = new System.Drawing.Size(210, 20);
            this.comboBox_Refresh.TabIndex = 4;
            this.comboBox_Refresh.TabStop = true;
            this.comboBox_Refresh.SelectionChangeCommitted += new System.EventHandler(this.RefreshCombo_SelectedIndexChanged);
            // 
            // lab_ToNetworkComment
            // 
            this.lab_ToNetworkComment.AutoSize = true;
            this.lab_ToNetworkComment.Location = new System.Drawing.Point(504, 5);
            this.lab_ToNetworkComment.Name = "lab_ToNetworkComment";
            this.lab_ToNetworkComment.Size = new System.Drawing.Size(134, 12);
            this.lab_ToNetworkComment.TabIndex = 5;
            this.lab_ToNetworkComment.TabStop = false;
            // 
            // lab_ToNetworkNum
            // 
            this.lab_ToNetworkNum.AutoSize = true;
            this.lab_ToNetworkNum.Location = new System.Drawing.Point(805, 5);
            this.lab_ToNetworkNum.Name = "lab_ToNetworkNum";
            this.lab_ToNetworkNum.Size = new System.Drawing.Size(160, 12);
            this.lab_ToNetworkNum.TabIndex = 6;
            this.lab_ToNetworkNum.TabStop = false;
            // 
            // lab_ToCPUComment
            // 
            this.lab_ToCPUComment.AutoSize = true;
            this.lab_ToCPUComment.Location = new System.Drawing.Point(504, 25);
            this.lab_ToCPUComment.Name = "lab_ToCPUComment";
            this.lab_ToCPUComment.Size = new System.Drawing.Size(134, 12);
            this.lab_ToCPUComment.TabIndex = 7;
            this.lab_ToCPUComment.TabStop = false;
            // 
            // lab_ToCPUNum
            // 
            this.lab_ToCPUNum.AutoSize = true;
            this.lab_ToCPUNum.Location = new System.Drawing.Point(805, 25);
            this.lab_ToCPUNum.Name = "lab_ToCPUNum";
            this.lab_ToCPUNum.Size = new System.Drawing.Size(160, 12);
            this.lab_ToCPUNum.TabIndex = 5;
            this.lab_ToCPUNum.TabStop = false;
            // 
            // button_ToolButton
            // 
            this.button_ToolButton.Location = new System.Drawing.Point(340, 10);
            this.button_ToolButton.Name = "button_ToolButton";
            this.button_ToolButton.Size = new System.Drawing.Size(30, 25);
            this.button_ToolButton.TabStop = true;
            this.button_ToolButton.ImageList = this.ToolButtonImageList;
            this.button_ToolButton.ImageIndex = 0;
            this.button_ToolButton.UseVisualStyleBackColor = false;
            this.button_ToolButton.Click += new System.EventHandler(this.ToolButton_OnClick);
            this.button_ToolButton.TabIndex = 10;
            this.button_ToolButton.TabStop = true;
            // 
            // ToolButtonImageList
            // 
            this.ToolButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolButtonImageList.ImageStream")));
            this.ToolButtonImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.ToolButtonImageList.Images.SetKeyName(0, "ToolMenu");
            // 
            // contextMenuToolButton
            // 
            this.contextMenuToolButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_AutoRefresh,
            this.MenuItem_Point});
            this.contextMenuToolButton.Name = "contextMenuAutoRefresh";
            this.contextMenuToolButton.Size = new System.Drawing.Size(69, 98);
            // 
            // MenuItem_AutoRefresh
            // 
            this.MenuItem_AutoRefresh.Name = "MenuItem_AutoRefresh";
            this.MenuItem_AutoRefresh.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.MenuItem_AutoRefresh.ShowShortcutKeys = false;
            this.MenuItem_AutoRefresh.Size = new System.Drawing.Size(152, 22);
            this.MenuItem_AutoRefresh.Click += new System.EventHandler(this.UpdateAutoRefreshBatchSetting);
            // 
            // MenuItem_Point
            // 
            this.MenuItem_Point.Name = "MenuItem_Point";
            this.MenuItem_Point.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.MenuItem_Point.ShowShortcutKeys = false;
            this.MenuItem_Point.Size = new System.Drawing.Size(152, 22);
            this.MenuItem_Point.Click += new System.EventHandler(this.UpdatePointBatchSetting);
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "7,1,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(94));
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(4, 52);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 3;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 3;
            this.FlexGrid.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)(2));
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(764, 0);
            this.FlexGrid.TabIndex = 11;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Simple;
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "LeftArrow.bmp");
            this.ImageList.Images.SetKeyName(1, "RightArrow.bmp");
            // 
            // AutoRefreshControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "AutoRefreshControl";
            this.Size = new System.Drawing.Size(772, 217);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.comboBox_Refresh.ResumeLayout(false);
            this.comboBox_Refresh.PerformLayout();
            this.button_ToolButton.ResumeLayout(false);
            this.button_ToolButton.PerformLayout();
            this.contextMenuToolButton.ResumeLayout(false);
            this.contextMenuToolButton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
