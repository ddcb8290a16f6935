/*
 * Edits the refresh device settings of a multiple-CPU system in a grid, with one collapsible block
 * per CPU made of a header row, a totals row and a fixed number of record rows. InitializeControl
 * creates a MultiRefreshItemController, builds the grid from it and subscribes to device-range
 * notifications for the element. After that, cell edits, paste, delete, cut, undo/redo and
 * restore-defaults all write through the controller's ItemInfo and then redraw with UpdateForm.
 * Grid rows and ItemInfo.RowItemList entries correspond by index, so rows and list entries are
 * always added together. Changes are reported through the EventTransfer as operation data for undo
 * and as tree status updates, and most editing entry points do nothing when the controller reports
 * at most one CPU.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// The grid, buttons and layout panels are created by InitializeComponent inside the
    /// constructor, so they exist before any other member runs; the item controller does not exist
    /// until InitializeControl has been called.
    /// </summary>
    public class MultiRefreshControl : UserControl, IPartsEditorControl, IAvailabilityConfirmation
    {
        #region フィールド

        /// <summary>
        /// Element ID of the edited parameter, set in InitializeControl. It is the target of every
        /// fired event and notification subscription, and is 0 until InitializeControl runs.
        /// </summary>
        private UInt64 m_llElementID;
        /// <summary>
        /// Child element name taken from InitializeControl, the same value passed to the
        /// controller's Initialize.
        /// </summary>
        private string m_szChildElementName;
        
        /// <summary>
        /// When true the two memory offset columns are shown and can be selected; it changes only
        /// through the display-setting dialog and takes effect through ChangeMemoryOffset.
        /// </summary>
        protected bool m_bShowMemoryOffset;
        private UInt16 m_wGroupID;
        /// <summary>
        /// Category from InitializeControl; it selects which slot of the shared
        /// memory-configuration control gets the controller and is sent with the highlight event at
        /// the end of ActiveParameter.
        /// </summary>
        private UInt16 m_wCategoryID;

        /// <summary>
        /// Replaced by a new instance on every InitializeControl call. Nearly every member
        /// dereferences it without a null check, so InitializeControl must run before the grid,
        /// buttons or interface methods are used.
        /// </summary>
        private MultiRefreshItemController m_ItemController;
        /// <summary>
        /// Ten fixed captions loaded by InitializeResource and read by index when the grid is
        /// built: 0 labels the totals rows, 1 to 8 are header captions, 9 labels the word-device
        /// cell of each totals row.
        /// </summary>
        private string[] m_stringArray = new string[10];
        /// <summary>
        /// One CPU label per possible CPU, sized by ItemInfo.MaxCpuCount. BuildFlexGridRow reads
        /// entry i for block i, so CpuCount must not exceed MaxCpuCount.
        /// </summary>
        private string[] m_stringUnitNoArray;
        /// <summary>
        /// Event hub from the constructor, used both to fire editor events and to register the
        /// device-range notifications for the element.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;        // FlexGrid アクセス用

        /// <summary>
        /// Category IDs compared with the category in InitializeControl to register the controller
        /// as the shared control's end or I45 refresh controller.
        /// </summary>
        private const UInt16 MultiRefreshEndID = 101;
        private const UInt16 MultiRefreshI45ID = 102;

        /// <summary>
        /// True only while InitializeControl runs; FlexGrid_AfterSelChange checks it, so selection
        /// changes made during the build neither bold a row header nor publish guidance.
        /// </summary>
        protected bool m_bInitialUpdate = false;
        /// <summary>
        /// Nesting depth of FlexGrid_BeginUpdate calls; only the first begin and the last matching
        /// end reach the grid itself.
        /// </summary>
        protected int m_iSuspendCount = 0;

        // 「メモリ構成確認」編集/集計用
        private static MemConfCheckControl m_MemConfCheckControlForEdit
            = new MemConfCheckControl(EventTransfer.Instance);

        #endregion

        #region プロパティ

        /// <summary>
        /// InitializeControl overwrites whatever was set here with a newly created controller.
        /// </summary>
        public MultiRefreshItemController ItemController
        {
            get { return m_ItemController; }
            set { m_ItemController = value; }
        }

        /// <summary>
        /// Shows or hides the memory-configuration button directly.
        /// </summary>
        public bool ShowMemoryImageVisible
        {
            get { return this.ButtonShowMemoryImage.Visible; }
            set { this.ButtonShowMemoryImage.Visible = value; }
        }

        /// <summary>
        /// Exposes the grid typed as object to callers of the parts-editor interface.
        /// </summary>
        public Object MainGrid
        {
            get { return FlexGrid; }
        }

        /// <summary>
        /// The default implementation returns one static instance shared by every
        /// MultiRefreshControl, so its end and I45 controllers come from the latest
        /// InitializeControl call of each category; a derived class can return its own instance
        /// instead.
        /// </summary>
        protected virtual MemConfCheckControl m_MemConfCheckControl
        {
            get { return m_MemConfCheckControlForEdit; }
        }

        #endregion

        #region 定義

        /// <summary>
        /// Characters that IsControlKey lets through the edit filter without the digit check; they
        /// are matched only by their character values.
        /// </summary>
        private static class KeyType
        {
            public const char del = '\u0007';
            public const char bs = '\r';		// enter
            public const char cr = '\u0008';	// back space
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance"></param>
        public MultiRefreshControl( EventTransfer EventTransferInstance )
        {
            // The event hub and the default field values are set before InitializeComponent, which
            // creates the controls the later lines use.
            m_EventTransferInstance = EventTransferInstance;

            m_llElementID = 0;
            m_szChildElementName = "";
            m_bShowMemoryOffset = false;

            // The buttons and grid exist only after this call, so the caption assignments and
            // ChangeMemoryOffset must follow it.
            InitializeComponent();

            // ボタン
            ButtonShowMemoryOffset.Text = StringResource.Instance.GetString( GXW3StringID.String_Info_UI_DispOffsetSetting );
            ButtonShowMemoryImage.Text  = StringResource.Instance.GetString( GXW3StringID.String_Info_UI_DispMemoryConfirmation );
            // Applies the initial false flag, so the offset columns start hidden and the offset
            // button shows image 0.
            ChangeMemoryOffset();
        }

        #endregion

        #region 初期化

        /// <summary>
        /// リソースの初期化
        /// </summary>
        private void InitializeResource()
        {
            // 固定メッセージ
            m_stringArray[ 0 ] = StringResource.Instance.GetString( GXW3StringID.String_UI_MulRefresh_Margin );
            // Indexes 3 and 5 use the same write caption and 4 and 6 the same read caption, one
            // pair under the device header and one under the offset header.
            m_stringArray[ 1 ] = StringResource.Instance.GetString( GXW3StringID.String_UI_MulRefresh_UnitSetting );
            m_stringArray[ 2 ] = StringResource.Instance.GetString( GXW3StringID.String_UI_Label_Device );
            m_stringArray[ 3 ] = StringResource.Instance.GetString( GXW3StringID.String_UI_Label_Write );
            m_stringArray[ 4 ] = StringResource.Instance.GetString( GXW3StringID.String_UI_Label_Read );
            m_stringArray[ 5 ] = StringResource.Instance.GetString( GXW3StringID.String_UI_Label_Write );
            m_stringArray[ 6 ] = StringResource.Instance.GetString( GXW3StringID.String_UI_Label_Read );
            m_stringArray[ 7 ] = StringResource.Instance.GetString( GXW3StringID.String_UI_MulRefresh_MemoryOffset );
            m_stringArray[ 8 ] = StringResource.Instance.GetString( GXW3StringID.String_UI_Label_PLCDev );
            m_stringArray[ 9 ] = StringResource.Instance.GetString( GXW3StringID.String_UI_MulRefresh_Word_Device );

            // Format with two placeholders, filled below with the 1-based CPU number as text and
            // the host or other CPU label.
            string stringFormat = StringResource.Instance.GetString( GXW3StringID.String_UI_MulRefresh_UnitNumber );

            // CPU種別
            // 自機CPU
            UInt32 dwOwnCpuNo = GetOwnCpuNo( m_llElementID );

            // 文字列配列内容作成
            m_stringUnitNoArray = new string[ m_ItemController.ItemInfo.MaxCpuCount ];
            // Runs to MaxCpuCount rather than CpuCount, so a label exists for every CPU position
            // the controller allows.
            for ( int i = 0; i < m_ItemController.ItemInfo.MaxCpuCount; i++ )
            {
                string stringCpuType;
                // With own CPU number 2 and MaxCpuCount 4, index 1 gets the host label and indexes
                // 0, 2 and 3 the other label; if GetOwnCpuNo returned 0 no index matches and every
                // entry gets the other label.
                if ( dwOwnCpuNo == i + 1 )
                {
                    stringCpuType = StringResource.Instance.GetString( GXW3StringID.String_UI_MulRefresh_HostCpu );
                }
                else
                {
                    stringCpuType = StringResource.Instance.GetString( GXW3StringID.String_UI_MulRefresh_OtherCpu );
                }

                // 子エレメント名の表示文字列作成
                m_stringUnitNoArray[ i ] = string.Format( stringFormat, Convert.ToString( i + 1 ), stringCpuType );
            }
        }

        /// <summary>
        /// 自機のCPU Noを取得
        /// </summary>
        /// <param name="llElementID">パラメータのエレメントID</param>
        /// <returns>自機のCPU番号</returns>
        private UInt32 GetOwnCpuNo( UInt64 llElementID )
        {
            // Starts at 0, which is returned as is when the child element cannot be connected;
            // since CPU numbers here are 1-based, 0 matches no CPU.
            UInt32 dwOwnCpuNo = 0;

            EntityAccessor entityAccess = new EntityAccessor();
            if ( !entityAccess.ConnectEntity( llElementID, "CpuOtherSettings" ) )
            {
                return dwOwnCpuNo;
            }

            // Reads the own CPU number setting from the connected CpuOtherSettings child.
            entityAccess.GetEditingValue_UInteger( NID.MulchC_CpuSelfSetting_No, ref dwOwnCpuNo );
            return dwOwnCpuNo;
        }

        #endregion
                        
        #region Public関数
                
        /// <summary>
        /// 画面情報プレビューデータ作成
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン設定情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>PrintDocument</returns>
        public virtual PrintDocument GetLinkEditorPrintDocument( ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl )
        {
            // This editor supplies no print preview: it clears the sub-document flag and returns
            // null.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// 画面情報プレビューデータ作成
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン設定情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>PrintDocument</returns>
        public virtual PrintDocument GetSubEditorPrintDocument( ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl )
        {
            // Same as GetLinkEditorPrintDocument for the sub-editor preview.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// 編集エレメント初期化
        /// エレメントからパラメータ情報を取得し、Valueにセットする。
        /// </summary>
        /// <param name="llElementID">パラメータのエレメントID</param>
        /// <param name="szChildElementName">子エレメント名</param>
        /// <param name="wGroupID">グループID</param>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <returns>正常終了</returns>
        public bool InitializeControl( UInt64 llElementID, string szChildElementName, UInt16 wGroupID, UInt16 wCategoryID )
        {
            // Opens a nested update. Trace: this begin sets the depth to 1, BuildForm raises it to
            // 2 and back to 1, UpdateForm does the same, and the finally below drops it to 0 and
            // finally redraws the grid.
            FlexGrid_BeginUpdate();
            // Suppresses header bolding and guidance in FlexGrid_AfterSelChange while the grid is
            // rebuilt.
            m_bInitialUpdate = true;
            try
            {
                m_llElementID = llElementID;
                m_szChildElementName = szChildElementName;
                m_wGroupID = wGroupID;
                m_wCategoryID = wCategoryID;

                // ItemControllerのインスタンスを作成
                m_ItemController = new MultiRefreshItemController( m_EventTransferInstance );
                // On either failure the method returns false; the finally still resets the flag
                // and closes the update, but the new controller stays in place with no grid built.
                if ( !m_ItemController.Initialize( llElementID, szChildElementName ) )
                {
                    return false;
                }

                // Loads the window structure for this category before InitializeItem prepares the
                // items.
                if ( !m_ItemController.InitializeWndStructInfo( wCategoryID ) )
                {
                    return false;
                }
                
                // コントローラ内初期化
                m_ItemController.InitializeItem();

                // Only categories 101 and 102 register with the shared memory-configuration
                // control; any other category leaves it unchanged.
                if ( MultiRefreshEndID == wCategoryID )
                {
                    m_MemConfCheckControl.EndRefreshController = m_ItemController;
                }
                else if ( MultiRefreshI45ID == wCategoryID )
                {
                    m_MemConfCheckControl.I45RefreshController = m_ItemController;
                }
                    
                // リソースの初期化
                InitializeResource();
                
                // フォーム作成
                BuildForm();

                // フォーム更新
                UpdateForm();

                // ノードの表示状態
                FlexGrid.Tree.Show( 0 );
                
                // Subscriptions are made after the grid is built; each one forwards the new value
                // of one device range node to the controller. They are registered again on every
                // InitializeControl call.
                m_EventTransferInstance.SetNotify( m_llElementID
                                                 , NID.DevRangeM
                                                 , new EventFuncParamArgs( UpdateDeviceRangeM ) );
                m_EventTransferInstance.SetNotify( m_llElementID
                                                 , NID.DevRangeL
                                                 , new EventFuncParamArgs( UpdateDeviceRangeL ) );
                m_EventTransferInstance.SetNotify( m_llElementID
                                                 , NID.DevRangeB
                                                 , new EventFuncParamArgs( UpdateDeviceRangeB ) );
                m_EventTransferInstance.SetNotify( m_llElementID
                                                 , NID.DevRangeD
                                                 , new EventFuncParamArgs( UpdateDeviceRangeD ) );
                m_EventTransferInstance.SetNotify( m_llElementID
                                                 , NID.DevRangeW
                                                 , new EventFuncParamArgs( UpdateDeviceRangeW ) );
                
                // I45用
                m_EventTransferInstance.SetNotify( m_llElementID
                                                 , NID.PCDev_RefMemInfo_RDCapa
                                                 , new EventFuncParamArgs( UpdateRefMemInfoRDCapa ) );
            }
            finally
            {
                // Runs on every exit, including the early false returns, so the update opened at
                // the top is always closed.
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }
            
            // Reached only when both controller initializations succeeded.
            return true;
        }

        /// <summary>
        /// 基本設定に戻すボタン押下時の処理。
        /// </summary>
        public bool RestoreDefaultValue( ref OperationData operation )
        {
            // With one CPU or none there is nothing to reset; returns true and leaves the caller's
            // operation untouched.
            if ( m_ItemController.ItemInfo.CpuCount <= 1 )
            {
                return true;
            }

            // The controller resets its values and returns the changes as an operation record,
            // which is tagged with this control as its editor.
            operation = m_ItemController.RestoreDefaultValue();
            operation.EditorControl = this;
            
            UpdateForm();

            // Only a non-empty operation is registered for undo and followed by a tree refresh.
            if ( 0 < operation.Count )
            {
                m_EventTransferInstance.FireEvent<OperationData>( m_llElementID, EventType.RegistOperationData, operation );
                m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.UpdateTreeStatus, ( EventParam )0 );
            }

            return true;
        }

        /// <summary>
        /// コントロールが保持しているパラメータ値を
        /// パラメータ情報クラスで保持しているEdit値に反映する処理。
        /// </summary>
        /// <returns>正常か否か。</returns>
        public bool ApplyEditValue()
        {
            // Single-CPU systems report success without applying anything.
            if ( m_ItemController.ItemInfo.CpuCount <= 1 )
            {
                return true;
            }

            // Returns false only when the controller rejects the edited values; the form is then
            // not redrawn.
            if ( !m_ItemController.ApplyEditValue() )
            {
                return false;
            }

            UpdateForm();

            return true;
        }
        
        /// <summary>
        /// コントロールが保持しているパラメータ値をチェックする処理。
        /// </summary>
        /// <param name="bCheckOnly">true：チェックのみ、false：チェックと状態更新</param>
        /// <param name="Checker">チェック機能のインスタンス</param>
        /// <returns>正常か否か。</returns>
        public bool CheckEditValue( bool bCheckOnly, CheckerAccessor Checker )
        {
            bool bResult = true;

            // Single-CPU systems always pass the check.
            if ( m_ItemController.ItemInfo.CpuCount <= 1 )
            {
                return true;
            }

            // チェックのみ
            if ( bCheckOnly )
            {
                // Check-only path: validates against the given checker, marks the item check
                // status, redraws and fires no event.
                bResult = m_ItemController.CheckEditValue( Checker );
                
                m_ItemController.UpdateCheckStatus( Checker );
                UpdateForm();
            }
            // チェックと状態更新
            else
            {
                // Full path uses the controller's own check-and-register rather than the Checker
                // argument, then asks the tree to refresh its status.
                bResult = m_ItemController.CheckAndRegistEditValue();
                UpdateForm();

                m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.UpdateTreeStatus, ( EventParam )0 );
            }

            return bResult;
        }

        /// <summary>
        /// 子エレメントに編集中の値を登録する。
        /// </summary>
        /// <param name="Checker">チェック機能のインスタンス</param>
        /// <returns></returns>
        public bool RegistEditValue( CheckerAccessor Checker )
        {
            // Single-CPU systems report success without registering anything.
            if ( m_ItemController.ItemInfo.CpuCount <= 1 )
            {
                return true;
            }

            // Redraws whether registration succeeded or not and returns the controller's result.
            bool bResult = m_ItemController.RegistEditValue( ref Checker );

            UpdateForm();

            return bResult;
        }

        /// <summary>
        /// デフォルト設定されているかどうかを判定する処理。
        /// </summary>
        /// <returns>true ：全てデフォルト。
        ///          false：不正な値が入っている。</returns>
        public bool IsDefaultValue( bool bSubWnd = false )
        {
            // The sub-window flag is not read; single-CPU systems always count as default.
            if ( m_ItemController.ItemInfo.CpuCount <= 1 )
            {
                return true;
            }

            return m_ItemController.IsDefaultValue();
        }

        /// <summary>
        /// このエディタ内で編集された値があるかどうかを判定する。
        /// </summary>
        /// <returns>編集された値がある場合はTrue。</returns>
        public bool IsModified()
        {
            // Single-CPU systems never report edits.
            if ( m_ItemController.ItemInfo.CpuCount <= 1 )
            {
                return false;
            }

            return m_ItemController.IsModified();
        }

        /// <summary>
        /// ジャンプ処理。
        /// </summary>
        /// <param name="args">イベントパラメータ</param>
        public void ActiveParameter( ParamEventArgs args )
        {
            // Ignores jumps whose node ID the controller does not own.
            if ( !m_ItemController.IsIncludeNodeID( args.dwParam1 ) )
            {
                return;
            }

            // Each CPU block is a header row, a totals row and RecordCount data rows, after the
            // two fixed rows. With RecordCount 32 and node index 1, the block size is 34 and row
            // 34 * 1 + 2 = 36 is the second block's header, which is expanded.
            int iContentRecCount = ( 2 + (int)m_ItemController.ItemInfo.RecordCount );
            // Node index relative to the controller's first node ID, so the first node maps to
            // block 0.
            int iNodeNo = ( int )( args.dwParam1 - m_ItemController.ItemInfo.NodeID );
            // ノードを展開して表示する
            FlexGrid.Rows[ iContentRecCount * iNodeNo + 2 ].Node.Expanded = true;

            // 対象列を存在する列に変換
            MultiRefresh_DevColType wTargetCol = MultiRefresh_DevColType.All;
            // Maps the error position in dwParam3 to a column: SendPoint goes to DevWord in
            // word-input mode and to DevLast otherwise, SendDev goes to DevTop, and 0 or any other
            // value keeps All, meaning the first error cell is searched for.
            if ( ( int )( Mileria.GXW3.Utility.Managed.Parameter.ErrPos_MultiCpuRefDev.SendPoint ) == args.dwParam3 )
            {
                if ( m_ItemController.DevInputType )
                {
                    wTargetCol = MultiRefresh_DevColType.DevWord;
                }
                else
                {
                    wTargetCol = MultiRefresh_DevColType.DevLast;
                }
            }
            else if ( ( int )( Mileria.GXW3.Utility.Managed.Parameter.ErrPos_MultiCpuRefDev.SendDev ) == args.dwParam3 )
            {
                wTargetCol = MultiRefresh_DevColType.DevTop;
            }
            else if ( 0 == args.dwParam3 )
            {
                wTargetCol = MultiRefresh_DevColType.All;
            }

            // エラージャンプ時に再チェック
            if ( args.JumpType == ParamEventArgs.JumpTypes.Error )
            {
                // Error jumps rerun the check first so FindFirstErrorCell and the colours below
                // use current results.
                m_ItemController.CheckEditValue();
            }

            // フォーカスを設定
            int iTargetRow = -1;
            if ( MultiRefresh_DevColType.All == wTargetCol )
            {
                // エラー取得
                if ( m_ItemController.ItemInfo.FindFirstErrorCell( out iTargetRow, out wTargetCol ) )
                {
                    // The first error may be reported in DevWord or DevLast; it is moved to
                    // whichever of the two is editable in the current input mode.
                    if ( m_ItemController.DevInputType )
                    {
                        if ( MultiRefresh_DevColType.DevLast == wTargetCol )
                        {
                            wTargetCol = MultiRefresh_DevColType.DevWord;
                        }
                    }
                    else
                    {
                        if ( MultiRefresh_DevColType.DevWord == wTargetCol )
                        {
                            wTargetCol = MultiRefresh_DevColType.DevLast;
                        }
                    }
                }
            }
            else if ( MultiRefresh_DevColType.All != wTargetCol )
            {
                // With an explicit column the row comes from the node index and the parameter
                // index in dwParam2.
                iTargetRow = ItemController.ItemInfo.ConvParamIndexToRow( iNodeNo, ( int )( args.dwParam2 ) );
            }

            // A cell is selected and focused only when both a row and a column were resolved;
            // otherwise nothing is selected, but the highlight event below still fires.
            if ( -1 != iTargetRow && MultiRefresh_DevColType.All != wTargetCol )
            {
                FlexGrid.Select( iTargetRow, (int)wTargetCol, true );
                ((Control)FlexGrid).Focus();

                if ( args.JumpType == ParamEventArgs.JumpTypes.Error )
                {
                    // After an error jump the colours are redrawn and the tree status refreshed.
                    UpdateForm();
                    // ツリーにて更新チェックを行う
                    m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.UpdateTreeStatus, ( EventParam )0 );
                }
            }

            // ジャンプ時にタイトル部を光らせるためにexplainerにイベント発行
            m_EventTransferInstance.FireEvent<UInt16>( m_llElementID, EventType.EPD_UPDATEWNDSTRUCT, m_wCategoryID );
        }

        /// <summary>
        /// SubEditorのパラメータチェック処理。
        /// </summary>
        /// <returns>CheckStatus </returns>
        public UInt16 CheckDataStatus( bool bSubWnd = false )
        {
            // The sub-window flag is not read; unlike the other interface methods there is no
            // single-CPU shortcut here.
            return m_ItemController.CheckDataStatus();
        }
        
        /// <summary>
        /// ジャンプ対象のパラメータかどうかを判定
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>ジャンプ対象のパラメータの場合にtrue</returns>
        public bool IsIncludeNodeID( UInt32 dwNodeID )
        {
            // Delegates to the controller's node ownership test, the same test ActiveParameter
            // starts with.
            return m_ItemController.IsIncludeNodeID( dwNodeID );
        }

        /// <summary>
        /// サブウインドウ表示
        /// </summary>
        public void ShowSubWindow( Control ParentControl )
        {
        }

        /// <summary>
        /// 貼り付け操作処理
        /// </summary>
        /// <param name="operation"></param>
        public void RestoreEditOperation( OperationData operation )
        {
            // Redo replays entries in recorded order; undo walks them backwards so later changes
            // are reverted before earlier ones that touched the same cells. GetPasteList picks the
            // values for the direction.
            if ( !operation.IsUndo )
            {
                // Redo 操作配列の先頭から設定
                for ( int i = 0; i < operation.Count; i++ )
                {
                    // 編集情報を再編集
                    EdittingData EditData = operation[ i ];
                    // Each entry is restored by its grid row and column into ItemInfo, not into
                    // the grid directly; UpdateForm below repaints the grid from it.
                    m_ItemController.ItemInfo.RestoreEdittingData( EditData.Row, EditData.Col, EditData.GetPasteList( operation.IsUndo ) );
                }
            }
            else
            {
                // Undo 操作配列の最後尾から設定
                for ( int i = operation.Count - 1; 0 <= i; i-- )
                {
                    // 編集情報を再編集
                    EdittingData EditData = operation[ i ];
                    m_ItemController.ItemInfo.RestoreEdittingData( EditData.Row, EditData.Col, EditData.GetPasteList( operation.IsUndo ) );
                }
            }

            // One redraw after all entries are restored.
            UpdateForm();

            // 復元データが存在する場合カーソルフォーカスを行う
            if ( 0 < operation.Count )
            {
                EdittingData EditData = operation[ operation.Count - 1 ];
                // Moves the cursor to the last entry in the array, which for undo is the first one
                // reverted.
                FlexGrid.Select( operation[ operation.Count - 1 ].Row, operation[ operation.Count - 1 ].Col );
                FlexGrid.Focus();
            }

            // The tree refresh is fired even when the operation was empty.
            m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.UpdateTreeStatus, ( EventParam )0 );
        }

        /// <summary>
        /// コピー処理のチェック
        /// </summary>
        /// <returns>コピー可否状態</returns>
        public bool CanCopy()
        {
            // Copy, cut and paste are offered only while the grid has the focus.
            return FlexGrid.Focused;
        }

        /// <summary>
        /// コピー操作されてきたらクリップボードにgridの内容を保存
        /// </summary>
        public void Copy()
        {
            if ( !CanCopy() )
            {
                return;
            }

            // クリップボードのコピー文字列を作る
            string stringArray = string.Empty;
            // Builds tab-separated cells with every row ended by "\r", the last one included; a 2
            // by 2 selection gives "a\tb\rc\td\r".
            CellRange selection = FlexGrid.Selection;
            for ( int row = selection.r1; row <= selection.r2; row++ )
            {
                for ( int col = selection.c1; col <= selection.c2; col++ )
                {
                    // Cell text comes from ItemInfo.GetClipString, not from the displayed grid
                    // value.
                    stringArray += m_ItemController.ItemInfo.GetClipString( row, col );
                    // Applied to the whole accumulated text after each cell, so CRLF pairs inside
                    // cell text can never split a row.
                    stringArray = stringArray.Replace( "\r\n", "" );
                    if ( selection.c2 != col )
                    {
                        stringArray += "\t";
                    }
                }
                stringArray += "\r";
            }

            // A clipboard failure is swallowed and the copy ends without any message.
            try
            {
                // クリップボードにコピー
                Clipboard.SetDataObject( stringArray );
            }
            catch ( System.Runtime.InteropServices.ExternalException )
            {
                return;
            }
        }

        /// <summary>
        /// カットがチェックされた場合の処理
        /// </summary>
        /// <returns>カット状態</returns>
        public bool CanCut()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// カット操作されてきたらクリップボードにgridの内容を保存した後セルの値をクリア
        /// </summary>
        public void Cut()
        {
            if ( !CanCut() )
            {
                return;
            }

            // Cut is a copy followed by resetting the selected cells to their defaults, which also
            // registers the undo operation.
            Copy();

            // 選択範囲の内容を初期化
            RestoreDefaultCellRange();

            return;
        }

        /// <summary>
        /// 貼り付けがチェックされた場合の処理
        /// </summary>
        /// <returns>貼り付け状態</returns>
        public bool CanPaste()
        {
            // Same focus rule as CanCopy and CanCut.
            return FlexGrid.Focused;
        }

        /// <summary>
        /// 貼り付け操作されてきたらクリップボードの内容をgridに貼り付け
        /// </summary>
        public void Paste()
        {
            // 編集可能チェック
            if ( !CanPaste() )
            {
                return;
            }
            // Starts empty and is only replaced by clipboard text; non-text content or a clipboard
            // failure ends the paste with no change.
            string stringSource = string.Empty;

            try
            {
                if ( !ClipBoard.ContainsText() )
                {
                    return;		// ClipBoard内にデータがなかったら何もしない
                }

                stringSource = ClipBoard.GetText();
            }
            catch ( System.Runtime.InteropServices.ExternalException )
            {
                return;
            }
            // 改行を削除
            stringSource = stringSource.Replace( "\n", "" );

            // 操作データを作る
            OperationData operation = new OperationData();
            // The operation is tagged with this editor so that undo and redo can replay it through
            // RestoreEditOperation.
            operation.EditorControl = this;

            // ペーストデータ
            List<PasteRowData> PasteDataList = new List<PasteRowData>();

            // ペースト開始Gridスタート位置
            Point GridStartPoint = new Point( FlexGrid.Selection.c1, FlexGrid.Selection.r1 );

            // ペースト開始Gridエンド位置
            Point GridEndPoint = new Point( FlexGrid.Selection.c2, FlexGrid.Selection.r2 );

            // The clipboard text, with "\n" removed so that rows end with "\r" as Copy writes
            // them, is split against the selection corners, given as points with X as column and Y
            // as row, into PasteDataList.
            CommonFunction.CalcPasteRange( stringSource, GridStartPoint, GridEndPoint, ref PasteDataList );

            // 行削除
            SelectRange_Paste( ref PasteDataList, ref operation );

            // 復元データが存在する場合は再描画を行う
            if ( 0 < operation.Count )
            {
                // 再描画を実施
                UpdateForm();

                // Only when something changed is the paste registered for undo; otherwise a tree
                // refresh is still fired if the controller flagged a checker error during the
                // paste.
                m_EventTransferInstance.FireEvent<OperationData>( m_llElementID, EventType.RegistOperationData, operation );
                m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.UpdateTreeStatus, ( EventParam )0 );
            }
            else
            {
                if ( m_ItemController.CheckerError )
                {
                    m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.UpdateTreeStatus, ( EventParam )0 );
                }
            }
        }

        /// <summary>
        /// セルの値を範囲分設定する共通処理(貼り付け)
        /// </summary>
        /// <param name="PasteDataList">貼り付けデータ配列</param>
        /// <param name="operation">操作情報</param>
        private void SelectRange_Paste( ref List<PasteRowData> PasteDataList, ref OperationData operation )
        {
            // Resets the controller's error counter at the start of every paste.
            m_ItemController.ErrorCounter = 0;

            // コピーしたデータより行検
            foreach ( PasteRowData PasteData in PasteDataList )
            {
                // グリッドに表示している項目の行かのチェック
                if ( !CheckAllowPaste( PasteData ) )
                {
                    continue;
                }

                // A cell still allowed by the column rules must also pass IsInputValid for its row
                // and column.
                foreach ( PasteColData col in PasteData.ColDataList )
                {
                    if ( col.AllowPaste )
                    {
                        // 入力可能文字チェック
                        col.AllowPaste = m_ItemController.ItemInfo.IsInputValid( PasteData.Row, col.Col );
                    }
                }

                // 貼り付け可能
                if ( PasteData.IsAllowPaste )
                {
                    // 可能な許容値に変換
                    PasteRowData PasteAllowData = PasteData;
                    // CheckPasteString turns the row's pasted cells into one record; SetValue with
                    // column -1 then writes the whole record for that row.
                    ST_PARAM_MULTICPU_REFLESH_EX targetItem;
                    if ( m_ItemController.CheckPasteString( PasteData.Row, ref PasteAllowData, out targetItem ) )
                    {
                        // セル情報を設定する
                        EdittingData EditDataRow = m_ItemController.ItemInfo.SetValue( PasteData.Row, -1, targetItem );
                        // 操作データにセット
                        PasteValueString( EditDataRow, ref operation );
                    }
                }
            }
        }

        /// <summary>
        /// 貼り付け可能チェック
        /// </summary>
        private bool CheckAllowPaste( PasteRowData PasteData )
        {
            // Rows that do not map to a record index, such as header and totals rows, cannot take
            // pasted data.
            int iRecordNo;
            if ( !m_ItemController.ItemInfo.ConvRowToIndex( PasteData.Row, out iRecordNo ) )
            {
                return false;
            }

            // Rows whose list entry is BasicCheckerStart or above, like the two dummy entries for
            // the fixed rows, are rejected as well.
            if ( m_ItemController.ItemInfo.RowItemList[ PasteData.Row ] >= ( int )MultiRefreshItemController.BasicCheckerStart )
            {
                return false;
            }

            // DevWord accepts data only in word-input mode and DevLast only outside it, DevTop
            // always; other columns keep the flag set by CalcPasteRange.
            foreach ( PasteColData col in PasteData.ColDataList )
            {
                switch ( col.Col )
                {
                    case ( int )MultiRefresh_DevColType.DevWord:
                        col.AllowPaste = m_ItemController.DevInputType;
                        break;

                    case ( int )MultiRefresh_DevColType.DevTop:
                        col.AllowPaste = true;
                        break;

                    case ( int )MultiRefresh_DevColType.DevLast:
                        col.AllowPaste = !m_ItemController.DevInputType;
                        break;
                }
            }

            // The row decision summarises the per-column flags set above.
            return PasteData.IsAllowPaste;
        }

        /// <summary>
        /// 貼り付けて復元可能な編集データとして格納
        /// </summary>
        private void PasteValueString( EdittingData EditData, ref OperationData operation )
        {
            // Unchanged edits are dropped so the undo record holds only real changes.
            if ( EditData.IsEditting() )
            {
                operation.AddData( EditData );
            }
        }

        /// <summary>
        /// バイナリデータの設定(処理なし)
        /// </summary>
        public void SetBinaryData( ref byte[] binary, UInt32 dwBinarySize )
        {
        }

        /// <summary>
        /// エレメントの情報を更新する
        /// </summary>
        public void UpdateWindow( ParamEventArgs args )
        {
        }

        /// <summary>
        /// Handlers registered in InitializeControl; each passes its node ID and the new integer
        /// value to the controller and does not redraw the grid.
        /// </summary>
        public void UpdateDeviceRangeM( ParamEventArgs args )
        {
            m_ItemController.UpdateDeviceSettingsDeviceRange( NID.DevRangeM, args.IntParam );
        }

        public void UpdateDeviceRangeL( ParamEventArgs args )
        {
            m_ItemController.UpdateDeviceSettingsDeviceRange( NID.DevRangeL, args.IntParam );
        }

        public void UpdateDeviceRangeB( ParamEventArgs args )
        {
            m_ItemController.UpdateDeviceSettingsDeviceRange( NID.DevRangeB, args.IntParam );
        }

        public void UpdateDeviceRangeD( ParamEventArgs args )
        {
            m_ItemController.UpdateDeviceSettingsDeviceRange( NID.DevRangeD, args.IntParam );
        }

        public void UpdateDeviceRangeW( ParamEventArgs args )
        {
            m_ItemController.UpdateDeviceSettingsDeviceRange( NID.DevRangeW, args.IntParam );
        }

        /// <summary>
        /// マルチCPU間高速通信デバイス設定 参照メモリ情報有効の更新
        /// </summary>
        /// <param name="args"></param>
        public void UpdateRefMemInfoRDCapa( ParamEventArgs args )
        {
            // Same forwarding for the reference memory information setting.
            m_ItemController.UpdateDeviceSettingsUInteger( NID.PCDev_RefMemInfo_RDCapa, args.IntParam );
        }

        #endregion

        #region 内部メソッド
        
        /// <summary>
        /// Gives the grid the focus whenever the control's visibility changes, in either direction.
        /// </summary>
        private void Control_VisibleChanged(object sender, EventArgs e)
        {
            //タブを押下時にFlexGridの範囲を選択状態にする。
            //※表示状態が変化した時にフォーカス設定が行われていないためフォーカスを設定しに行っている
            FlexGrid.Focus();
        }

        #region 設定用イベント

        /// <summary>
        /// メモリオフセットボタンをクリック
        /// </summary>
        private void ButtonShowMemoryOffset_Click( object sender, EventArgs e )
        {
            // The dialog starts from the current flag and only OK changes it; the columns are
            // reapplied below in either case.
            using ( DispSettingDialog dialog = new DispSettingDialog( m_bShowMemoryOffset ) )
            {
                if ( DialogResult.OK == dialog.ShowDialog( this ) )
                {
                    m_bShowMemoryOffset = dialog.bShowMemoryOffset;
                }
            }

            // Layout is suspended while the columns toggle and ResumeLayout(true) lays out once at
            // the end.
            SuspendLayout();
            ChangeMemoryOffset();
            ResumeLayout( true );
        }

        private void ButtonShowMemoryOffset_GotFocus( object sender, EventArgs e )
        {
            // Publishes the controller's description of the display setting as guidance when the
            // button gets the focus.
            string stringDescription = m_ItemController.DescriptionDisplaySetting;
            m_EventTransferInstance.FireEvent<string>( m_llElementID, EventType.UpdateGuidance, stringDescription );
        }

        /// <summary>
        /// メモリ構成確認ボタンをクリック
        /// </summary>
        private void ButtonShowMemoryImage_Click( object sender, EventArgs e )
        {
            // Fixed room for four CPUs: four send sizes and four unit name slots.
            UInt32[] dwSendSize = new UInt32[ 4 ];
            string[] unitNameArray = { "", "", "", "" };

            UInt32 dwOwnCpuNo = 0;

            // ベースユニットを取り出す
            IElement ProjectRootElement = ( ( IElement )new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot( "Project" ) ).FindFirstDescendant( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterSystemFolder );
            // The IO assignment element under the project's parameter system folder supplies the
            // slot list.
            UInt64 ioAssigneLlID = ProjectRootElement.FindChild( "ParameterIoAssignment" ).Id;

            EntityAccessor ioAssignEntityAccessor = new EntityAccessor();
            // Any failure here or in the reads below ends the handler without showing the dialog.
            if ( !ioAssignEntityAccessor.ConnectEntity( ioAssigneLlID, "" ) )
            {
                return;
            }

            List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO> unitList = new List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO>();
            // A non-zero status from reading the slot list is treated as failure.
            if ( 0 != ioAssignEntityAccessor.GetEditingValue_SlotInfoList( 11301u, ref unitList ) )
            {
                return;
            }

            UInt32 dwUnitToalCount = 0;
            foreach ( ST_PARAM_SLOTINFO item in unitList )
            {
                // CPUユニット
                if ( 9u == item.dwUnitKind )
                {
                    // Only slots of this unit kind are counted. The own CPU number is the 1-based
                    // position among them, because the counter is raised before it is copied: if
                    // the own CPU is the second counted unit, dwOwnCpuNo becomes 2.
                    unitNameArray[ dwUnitToalCount ] = item.szUnitName;
                    dwUnitToalCount++;
                    if ( item.bOwnCpu )
                    {
                        // 自機
                        dwOwnCpuNo = dwUnitToalCount;
                    }
                }
            }
            
            // CPU設定提要のルートを取り出す
            UInt64 llCpuSettingElementID = ProjectRootElement.FindChild( "MultiCpuSettings" ).Id;

            EntityAccessor cpuSettingEntityAccessor = new EntityAccessor();
            if ( !cpuSettingEntityAccessor.ConnectEntity( llCpuSettingElementID, "" ) )
            {
                return;
            }

            // 送信点数を取得
            cpuSettingEntityAccessor.GetEditingValue_UInteger( 13104u, ref dwSendSize[ 0 ] );
            cpuSettingEntityAccessor.GetEditingValue_UInteger( 13105u, ref dwSendSize[ 1 ] );
            cpuSettingEntityAccessor.GetEditingValue_UInteger( 13106u, ref dwSendSize[ 2 ] );
            cpuSettingEntityAccessor.GetEditingValue_UInteger( 13107u, ref dwSendSize[ 3 ] );

            // 送信点数なので1024で割って1Kを計算する
            dwSendSize[ 0 ] = dwSendSize[ 0 ] / 1024;
            // Integer division truncates: 2048 points give 2, 1500 give 1 and anything below 1024
            // gives 0.
            dwSendSize[ 1 ] = dwSendSize[ 1 ] / 1024;
            dwSendSize[ 2 ] = dwSendSize[ 2 ] / 1024;
            dwSendSize[ 3 ] = dwSendSize[ 3 ] / 1024;
            
            // メモリ構成確認ダイアログ
            using ( MemConfCheckDialog dialog = new MemConfCheckDialog( m_EventTransferInstance ) )
            {
                // The dialog gets the counted CPUs, the send sizes in units of 1024 points, the
                // own CPU position and the names, with its settings button hidden.
                dialog.SetCpuCount( dwUnitToalCount );
                dialog.SetSendDataCount( dwSendSize );
                dialog.SetOwnCpuNum( dwOwnCpuNo );
                dialog.SetUnitName( unitNameArray );
                dialog.SettingButtonVisible = false;

                // The shared memory-configuration control, holding the registered end and I45
                // controllers, is passed as the dialog's owner.
                dialog.ShowDialog( m_MemConfCheckControl );
            }
        }

        private void ButtonShowMemoryImage_GotFocus( object sender, EventArgs e )
        {
            // Publishes the controller's description of the memory assignment as guidance when the
            // button gets the focus.
            string stringDescription = m_ItemController.DescriptionDisplayMemoryAssign;
            m_EventTransferInstance.FireEvent<string>( m_llElementID, EventType.UpdateGuidance, stringDescription );
        }

        #endregion

        #region FlexGrid用イベント

        /// <summary>
        /// セル編集開始の可否を確認するイベント
        /// </summary>
        private void FlexGrid_StartEdit( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
        {
            // 列閲覧のセルのチェック
            if ( IsFixedCell( e.Col, e.Row ) )
            {
                // Fixed cells are left to the grid's default handling and are not cancelled here.
                return;
            }

            // 編集可否
            if ( !CheckAllowItem( e ) )
            {
                // Editing is refused for columns ItemInfo marks read-only.
                e.Cancel = true;
                return;
            }

            // コンテキストメニューのバグが出たので、表示されないようにする
            if ( null != FlexGrid.Editor )
            {
                // The cell editor gets an empty context menu so no menu appears while a cell is
                // being edited.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }
        }

        /// <summary>
        /// 固定セルかどうかを判定
        /// </summary>
        /// <param name="Col">選択列</param>
        /// <param name="Row">選択行</param>
        private bool IsFixedCell( int Col, int Row )
        {
            // Any cell in the two fixed columns or the two fixed rows counts as fixed.
            if ( Col < FlexGrid.Cols.Fixed || Row < FlexGrid.Rows.Fixed )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 編集可否を確認する
        /// </summary>
        /// <param name="e">イベント</param>
        /// <returns>
        ///		true : OK
        ///		false : NG
        ///	</returns>
        private bool CheckAllowItem( C1.Win.C1FlexGrid.RowColEventArgs e )
        {
            // Only the column decides; the row in the event arguments is not consulted.
            bool bResult = true;

            // 読み取り専用列？
            if ( m_ItemController.ItemInfo.IsReadOnlyCol( e.Col ) )
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// 編集後値チェック
        /// </summary>
        private void FlexGrid_ValidateEdit( object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e )
        {
            // While the control is hidden the edit is accepted without any check.
            if ( !Visible )
            {
                return;
            }

            // セルの判定
            if ( IsFixedCell( e.Col, e.Row ) )
            {
                return;
            }

            // The editor text is taken before the checks because CheckInputString may rewrite it
            // through its ref parameter.
            string stringValue = FlexGrid.Editor.Text;

            // 入力許容チェック
            if ( !m_ItemController.ItemInfo.IsInputValid( e.Row, e.Col ) )
            {
                e.Cancel = true;
                // Cells that take no input here cancel the edit and restore the old text.
                FlexGrid.FinishEditing( true );     // 編集されているセルを復元
                return;
            }

            // 入力チェック
            ST_PARAM_MULTICPU_REFLESH_EX stTempParam;
            // On failure Enter stops moving the cursor, keeping it on the rejected cell; a later
            // valid edit restores MoveAcross.
            if ( !m_ItemController.CheckInputString( e.Row, e.Col, ref stringValue, out stTempParam ) )
            {
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }

            // 値の更新
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            
            // 変更があったか
            EdittingData EditDataRow = m_ItemController.ItemInfo.SetValue( e.Row, e.Col, stTempParam );
            // A changed cell is registered for undo as a one-entry operation.
            if ( EditDataRow.IsEditting() )
            {
                OperationData operation = new OperationData();
                operation.EditorControl = this;
                operation.AddData( EditDataRow );

                m_EventTransferInstance.FireEvent<OperationData>( m_llElementID, EventType.RegistOperationData, operation );
            }
        }

        /// <summary>
        /// 繰り返し処理のメソッド開始時の処理
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // Updateしていない場合
            if ( 0 >= m_iSuspendCount )
            {
                // First begin: freezes the grid and sets the depth to 1. A depth of 0 or less is
                // treated the same way.
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
                return;
            }

            // Updateしている場合
            m_iSuspendCount++;
        }

        /// <summary>
        /// 繰り返し処理のメソッド終了時の処理
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // Updateしている場合
            if ( 1 < m_iSuspendCount )
            {
                // Inner ends only lower the depth; the last end, or any end at depth 1 or less,
                // resets it to 0 and redraws.
                m_iSuspendCount--;
                return;
            }

            // Updateしていい状態になれば行う
            m_iSuspendCount = 0;
            FlexGrid.EndUpdate();
        }
	
        /// <summary>
        /// セルの値が編集された後の処理
        /// </summary>
        private void FlexGrid_AfterEdit( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
        {
            // Fixed cells are ignored; any other edit redraws the whole form and refreshes the
            // tree.
            if ( e.Col < FlexGrid.Cols.Fixed || e.Row < FlexGrid.Rows.Fixed )
            {
                return;
            }

            // フォーム更新
            UpdateForm();

            // ツリーにて更新チェックを行う
            m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.UpdateTreeStatus, ( EventParam )0 );
        }

        /// <summary>
        /// セル編集終了時処理
        /// </summary>
        private void FlexGrid_LeaveEdit( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
        {
            // Leaving the editor triggers the same redraw and tree refresh as a finished edit.
            FlexGrid_AfterEdit( sender, e );
        }

        /// <summary>
        /// セルフォーカス移動前のイベント
        /// </summary>
        private void FlexGrid_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // 移動前は情報を削除
            if ( !FlexGrid_CheckCallValidity( e ) )
            {
                return;
            }

            // Row 0 is skipped; the old row's fixed cell font is reset only when the new range
            // passes the validity checks.
            if ( 0 < e.OldRange.TopRow )
            {
                FlexGrid.Rows[ e.OldRange.TopRow ].StyleFixedNew.Font = new Font( Control.DefaultFont, FontStyle.Regular );
            }
        }

        /// <summary>
        /// セルフォーカス移動後のイベント
        /// </summary>
        private void FlexGrid_AfterSelChange( object sender, C1.Win.C1FlexGrid.RangeEventArgs e )
        {
            // Skipped during InitializeControl and for invalid ranges; otherwise the new top row's
            // fixed cell is shown bold italic.
            if ( !FlexGrid_CheckCallValidity( e ) || m_bInitialUpdate )
            {
                return;
            }

            if ( 0 < e.NewRange.TopRow )
            {
                FlexGrid.Rows[ e.NewRange.TopRow ].StyleFixedNew.Font = new Font( Control.DefaultFont, FontStyle.Bold | FontStyle.Italic );
            }

            // 説明文表示(セルのみ)
            if ( !FlexGrid_CheckDoCellEvent( e ) )
            {
                // Multi-row selections get no guidance; single-row ones get the description of
                // their top-left cell.
                return;
            }

            m_EventTransferInstance.FireEvent<string>( m_llElementID, EventType.UpdateGuidance
                                                     , m_ItemController.ItemInfo.GetDescription( e.NewRange.TopRow, e.NewRange.LeftCol ) );
        }
        
        /// <summary>
        /// MoveCell関数実施前チェック
        /// </summary>
        /// <param name="e"></param>
        private bool FlexGrid_CheckCallValidity( C1.Win.C1FlexGrid.RangeEventArgs e )
        {
            // Column checks come first, then row checks; both look only at the new range.
            if ( !FlexGrid_CheckCallValidityCol( e ) )
            {
                return false;
            }

            if ( !FlexGrid_CheckCallValidityRow( e ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 列の検証
        /// </summary>
        /// <param name="e"></param>
        private bool FlexGrid_CheckCallValidityCol( C1.Win.C1FlexGrid.RangeEventArgs e )
        {
            // Colの設定が不正であれば処理しない
            if ( 0   > e.NewRange.LeftCol
              || e.NewRange.LeftCol + 1 > FlexGrid.Cols.Count )
            {
                // Accepts LeftCol from 0 to Cols.Count - 1, so with 7 columns a value of 7 is
                // rejected.
                return false;
            }

            // メモリオフセットカラムがonでない場合、処理を行わない
            if ( !m_bShowMemoryOffset )
            {
                // While the offsets are hidden, a selection starting in an offset column is
                // ignored for highlighting and guidance.
                if ( ( int )( MultiRefresh_DevColType.MemOffsetBegin ) <= e.NewRange.LeftCol
                  && e.NewRange.LeftCol <= ( int )( MultiRefresh_DevColType.MemOffsetLast ) )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 行の検証
        /// </summary>
        /// <param name="e"></param>
        private bool FlexGrid_CheckCallValidityRow( C1.Win.C1FlexGrid.RangeEventArgs e )
        {
            // Accepts TopRow from 0 to Rows.Count - 1.
            if ( !( 0   <= e.NewRange.TopRow
                 && e.NewRange.TopRow + 1 <= FlexGrid.Rows.Count ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 状態欄の説明の表示処理判定
        /// </summary>
        /// <param name="e"></param>
        /// <returns>true : 1行のみ選択されている</returns>
        private bool FlexGrid_CheckDoCellEvent( C1.Win.C1FlexGrid.RangeEventArgs e )
        {
            // 1セルでない時
            if ( e.NewRange.TopRow != e.NewRange.BottomRow )
            {
                // Compares rows only; a selection of several columns in one row still counts.
                return false;
            }

            return true;
        }

        /// <summary>
        /// KeyDownイベント
        /// </summary>
        private void FlexGrid_KeyDown( object sender, KeyEventArgs e )
        {
            // Delのみを独自にダウン時に無効化(アップ時にフィルタを通すので有効化されてしまうため)
            if ( Keys.Delete == e.KeyCode )
            {
                // Delete is swallowed on key down; the reset of the selected cells happens in
                // FlexGrid_KeyUp.
                e.Handled = true;
            }
        }

        /// <summary>
        /// KeyPressEditイベント(入力フィルタ)
        /// </summary>
        private void FlexGrid_KeyPressEdit( object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e )
        {
            // 制御文字
            if ( IsControlKey( e ) )
            {
                // The KeyType characters pass without the digit check.
                return;
            }

            // 数値のみ
            if ( !IsNumberKey( e ) )
            {
                // Rejected characters never reach the editor text.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 制御キー検証
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool IsControlKey( C1.Win.C1FlexGrid.KeyPressEditEventArgs e )
        {
            // True only for the three KeyType characters.
            bool bResult = true;
            switch ( e.KeyChar )
            {
                case KeyType.del:
                    break;

                case KeyType.bs:
                    break;

                case KeyType.cr:
                    break;

                default:
                    bResult = false;
                    break;
            }

            return bResult;
        }

        /// <summary>
        /// 数値キー検証
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool IsNumberKey( C1.Win.C1FlexGrid.KeyPressEditEventArgs e )
        {
            bool bResult = false;

            // Uses the selection's first column rather than the edited cell. In the DevWord column
            // '5' passes and 'A' is rejected; every other column accepts any character.
            CellRange cellRange = FlexGrid.Selection;

            // 点数カラム
            if ( ( int )( MultiRefresh_DevColType.DevWord ) == cellRange.c1 )
            {
                // 数値入力
                if ( '0' <= e.KeyChar && e.KeyChar <= '9' )
                {
                    bResult = true;
                }
            }
            else
            {
                // Other columns are validated later by CheckInputString in FlexGrid_ValidateEdit.
                bResult = true;	// それ以外の項目は チェックなし
            }

            return bResult;
        }
        
        /// <summary>
        /// KeyUpイベント
        /// </summary>		
        private void FlexGrid_KeyUp( object sender, KeyEventArgs e )
        {
            // Del削除
            if ( Keys.Delete == e.KeyCode )
            {
                // Delete resets the selected cells to their defaults and registers that as an undo
                // operation.
                RestoreDefaultCellRange();
                return;
            }

            // Ctrl + C		コピー
            if ( ( Keys.C | Keys.Control ) == e.KeyData )
            {
                // The shortcuts fire events for the element instead of calling Copy, Paste or Cut
                // directly. Comparing KeyData means only the plain Ctrl combination matches, so
                // Ctrl+Shift+C does not.
                m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.Copy, ( EventParam )0 );
                return;
            }

            // Ctrl + V		貼り付け
            if ( ( Keys.V | Keys.Control ) == e.KeyData )
            {
                m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.Paste, ( EventParam )0 );
                return;
            }

            // Ctrl + X		切り取り
            if ( ( Keys.X | Keys.Control ) == e.KeyData )
            {
                m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.Cut, ( EventParam )0 );
                return;
            }

            // コンテキストメニュー
            if ( Keys.Apps == e.KeyCode )
            {
                // The Apps key anchors the menu at the bottom-left corner of the selection's
                // top-left cell, in screen coordinates.
                Rectangle rect = FlexGrid.GetCellRect( FlexGrid.Selection.r1, FlexGrid.Selection.c1 );
                Rectangle rectToScreen = FlexGrid.RectangleToScreen( rect );
                m_EventTransferInstance.FireEvent<Point>( m_llElementID, EventType.ShowContextMenu, new Point( rectToScreen.Left, rectToScreen.Bottom ) );
                return;
            }
        }
        
        /// <summary>
        /// MouseUpイベント
        /// </summary>		
        private void FlexGrid_MouseUp( object sender, MouseEventArgs e )
        {
            // コンテキストメニュー
            if ( MouseButtons.Right == e.Button )
            {
                C1.Win.C1FlexGrid.HitTestInfo info = FlexGrid.HitTest( e.X, e.Y );
                // Right clicks on row 0 or outside any row (HitTest row -1) open no menu.
                if ( 0 < info.Row )
                {
                    Point pt = FlexGrid.PointToScreen( new Point( e.X, e.Y ) );
                    m_EventTransferInstance.FireEvent<Point>( m_llElementID, EventType.ShowContextMenu, pt );
                    return;
                }
            }
        }
        
        /// <summary>
        /// FlexGridイベント(セル値変更後イベント)
        /// </summary>
        private void FlexGrid_CellChanged( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
        {
            // 値がない場合は処理しない
            object cellValue = FlexGrid[ e.Row, e.Col ];
            // A null cell value is left alone.
            if ( null == cellValue )
            {
                e.Cancel = true;
                return;
            }

            // 改行を除いた値に変更
            FlexGrid[ e.Row, e.Col ] = cellValue.ToString().Replace( "\r\n", "" );
            // Text pasted or edited into a cell is stored with its CRLF pairs removed.
            e.Cancel = true;
            return;
        }
        
        /// <summary>
        /// GotFocusイベント
        /// </summary>		
        private void FlexGrid_GotFocus( object sender, EventArgs e )
        {
            // Guidance for the cursor cell is published whenever the grid gets the focus.
            m_EventTransferInstance.FireEvent<string>( m_llElementID, EventType.UpdateGuidance
                                                     , m_ItemController.ItemInfo.GetDescription( FlexGrid.CursorCell.TopRow, FlexGrid.CursorCell.LeftCol ) );
        }

        /// <summary>
        /// EditキーDownイベント
        /// </summary>
        private void FlexGrid_KeyDownEdit( object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e )
        {
            // Alt+Enterの同時押しはWndProcが呼ばれないので独自に抑止
            if ( ( Keys.Return == e.KeyCode ) && ( true == e.Alt ) )
            {
                // Alt+Enter is swallowed inside the cell editor.
                e.Handled = true;
                return;
            }
        }
        #endregion

        #region FlexGrid設定
        /// <summary>
        /// GridにFormを作成する
        /// </summary>
        private void BuildForm()
        {
            // Nested inside InitializeControl's update when called from there, so the grid redraws
            // only once at the end.
            FlexGrid_BeginUpdate();
            
            try
            {
                // コンテキストメニューの取消
                ContextMenu = new ContextMenu();
                // Empty menus on the control and the grid keep default menus away; context menus
                // are requested through the ShowContextMenu event instead.
                FlexGrid.ContextMenu = new ContextMenu();

                // 行モード
                FlexGrid.Rows.Count = FlexGrid.Rows.Fixed = 2;
                // Resetting to the two fixed rows drops any rows of a previous build. The 7
                // columns are two fixed label columns, three device columns (2 to 4) and two
                // offset columns (5 and 6).
                FlexGrid.Cols.Count = 7;
                FlexGrid.Cols.Fixed = 2;

                // ヘッダー部作成
                CreateFlexGridHeader();

                // FlexGridの行設定
                BuildFlexGridRow();
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }
                
        /// <summary>
        /// FlexGridのヘッダ作成
        /// </summary>		
        private void CreateFlexGridHeader()
        {
            // 列設定の結合
            FlexGridMergeHeader( true, 0, 0, 1, 1, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, m_stringArray[ 1 ] );
            // Row 0 merges the CPU-device caption over columns 2 to 4 and the offset caption over
            // columns 5 and 6. Row 1 holds the per-column captions.
            FlexGridMergeHeader( true, 0, 2, 0, 4, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter, m_stringArray[ 8 ] );
            // Each device and offset column gets its row 1 caption, top-centred alignment and the
            // width from ItemInfo.
            FlexGrid[ 1, 2 ] = m_stringArray[ 2 ];
            FlexGrid.Cols[ 2 ].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
            FlexGrid.Cols[ 2 ].Width = m_ItemController.ItemInfo.HeaderColWidth;

            FlexGrid[ 1, 3 ] = m_stringArray[ 3 ];
            FlexGrid.Cols[ 3 ].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
            FlexGrid.Cols[ 3 ].Width = m_ItemController.ItemInfo.HeaderColWidth;

            FlexGrid[ 1, 4 ] = m_stringArray[ 4 ];
            FlexGrid.Cols[ 4 ].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
            FlexGrid.Cols[ 4 ].Width = m_ItemController.ItemInfo.HeaderColWidth;
            
            // 列設定の結合
            FlexGridMergeHeader( true, 0, 5, 0, 6, C1.Win.C1FlexGrid.TextAlignEnum.CenterTop, m_stringArray[ 7 ] );
            FlexGrid[ 1, 5 ] = m_stringArray[ 5 ];
            FlexGrid.Cols[ 5 ].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
            FlexGrid.Cols[ 5 ].Width = m_ItemController.ItemInfo.HeaderColWidth;

            FlexGrid[ 1, 6 ] = m_stringArray[ 6 ];
            FlexGrid.Cols[ 6 ].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
            FlexGrid.Cols[ 6 ].Width = m_ItemController.ItemInfo.HeaderColWidth;

            // メモリオフセット説明内容を表示するためにStyle情報を取得できる様にダミー情報を格納する
            m_ItemController.ItemInfo.RowItemList.Add( ( int )MultiRefreshItemController.BasicCheckerStart );
            // One dummy entry per fixed row keeps each RowItemList index equal to its grid row;
            // both are BasicCheckerStart so UpdateForm and paste skip them.
            m_ItemController.ItemInfo.RowItemList.Add( ( int )MultiRefreshItemController.BasicCheckerStart );
        }
        
        /// <summary>
        /// FlexGrid行の設定
        /// </summary>		
        private void BuildFlexGridRow()
        {
            // ユニット数文繰り返して行と明細を作成する
            int UnitCount = ( int )m_ItemController.ItemInfo.CpuCount;

            // 行番号
            for ( int i = 0; i < UnitCount; i++ )
            {
                // 行設定を追加
                Row TargetRow = FlexGrid.Rows.Add();

                // 編集を禁止する
                FlexGrid.Rows[ TargetRow.Index ].AllowEditing = false;
                // Example with RecordCount 32 and 2 CPUs: rows 2, 3 and 4 to 35 are CPU 1's
                // header, totals and records, and rows 36, 37 and 38 to 69 are CPU 2's; the list
                // gets Header+0, Total+0, Data+0 to Data+31, then Header+1, Total+1, Data+32 to
                // Data+63.
                FlexGridMerge( TargetRow.Index, 0, TargetRow.Index, 1, m_stringUnitNoArray[ i ], C1.Win.C1FlexGrid.TextAlignEnum.LeftTop,
                                GetRowDiscriptionColor( i, UnitCount ), "" );
                m_ItemController.ItemInfo.RowItemList.Add( ( int )RowItem.Header + i );

                // 使用できない色に変更する
                FlexGridMerge( TargetRow.Index, 2, TargetRow.Index, 6, "", C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter,
                                GetRowDiscriptionColor( i, UnitCount ), "" );

                // Header rows are level 0 tree nodes and totals rows level 1, so the record rows
                // sit under the totals row of their block.
                TargetRow.IsNode = true;
                TargetRow.Node.Level = 0;

                // 行設定を追加
                TargetRow = FlexGrid.Rows.Add();
                TargetRow.IsNode = true;
                TargetRow.Node.Level = 1;

                // 編集を禁止する
                FlexGrid.Rows[ TargetRow.Index ].AllowEditing = false;
                FlexGridMerge( TargetRow.Index, 0, TargetRow.Index, 1, m_stringArray[ 0 ], C1.Win.C1FlexGrid.TextAlignEnum.LeftTop, ColorDefine.BackColor_Control, "" );
                FlexGridMerge( TargetRow.Index, 2, TargetRow.Index, 2, "", C1.Win.C1FlexGrid.TextAlignEnum.RightCenter, ColorDefine.BackColor_Control, "" );
                FlexGridMerge( TargetRow.Index, 3, TargetRow.Index, 3, m_stringArray[ 9 ], C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, ColorDefine.BackColor_Control, "" );
                FlexGridMerge( TargetRow.Index, 4, TargetRow.Index, 4, "", C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, ColorDefine.BackColor_Control, "" );
                FlexGridMerge( TargetRow.Index, 5, TargetRow.Index, 5, "", C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, ColorDefine.BackColor_Control, "" );
                FlexGridMerge( TargetRow.Index, 6, TargetRow.Index, 6, "", C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, ColorDefine.BackColor_Control, "" );
                m_ItemController.ItemInfo.RowItemList.Add( ( int )RowItem.Total + i );

                // Offset of this block's first record in the flat record numbering, for example 32
                // for the second block when RecordCount is 32.
                int iDataOfTopRow = ( int )m_ItemController.ItemInfo.RecordCount * i;
                AddDataArea( i, UnitCount, iDataOfTopRow );
            }
        }
                
        /// <summary>
        /// データ出力エリア(上段・下段)行作成
        /// </summary>
        /// <param name="UnitNo">行の判断用ユニット番号</param>
        /// <param name="CpuNo">CPU数</param>
        /// <param name="AddData">格納をItemController.ItemInfoに行う時の開始番号位置</param>
        private void AddDataArea( int UnitNo, int CpuNo, int AddData )
        {
            // 行設定を追加
            for ( int i = 0; i < m_ItemController.ItemInfo.RecordCount; i++ )
            {
                // One grid row and one Data list entry are added per record.
                Row TargetRow = FlexGrid.Rows.Add();

                // 状態が許可されていない場合は見えない様にする
                if ( UnitNo + 1 > CpuNo )
                {
                    TargetRow.Visible = false;
                }
                
                // セル結合
                FlexGridMerge( TargetRow.Index, 0, TargetRow.Index, 1, "", C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter, ColorDefine.BackColor_Control, "" );

                // 第1列には連番をいれる
                TargetRow[ 0 ] = i + 1;
                // Column 0 shows the 1-based record number within the block, right-aligned.
                TargetRow.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;

                // The list value is RowItem.Data plus the record's flat index, which is how
                // ItemInfo finds the record for this row.
                m_ItemController.ItemInfo.RowItemList.Add( ( int )RowItem.Data + ( AddData + i ) );

                // 編集可能な項目は特別な色にしておく
                SetInitialStyle( TargetRow.Index );

                // The offset columns are never editable; they only display values.
                FlexGrid.Cols[ 5 ].AllowEditing = false;
                FlexGrid.Cols[ 6 ].AllowEditing = false;
            }
        }

        /// <summary>
        /// 行の背景色を返す
        /// </summary>
        /// <param name="UnitNo">位置番号</param>
        /// <param name="CpuNo">ユニット数</param>
        /// <returns>背景色</returns>
        private Color GetRowDiscriptionColor( int UnitNo, int CpuNo )
        {
            // Masked colour when the unit position exceeds the count, control colour otherwise.
            if ( UnitNo + 1 > CpuNo )
            {
                return ColorDefine.BackColor_Mask;
            }

            // 状態が正常の場合はGridColor
            return ColorDefine.BackColor_Control;
        }
                
        /// <summary>
        /// CellStyle、すべての編集可能行の編集色が入らないセルだけ灰色で表示する
        /// </summary>
        private void SetInitialStyle( int row )
        {
            // 点数(状態はどちら側でも使用していし色だけが変わるようになる)

            CellStyle targetStyle = FlexGrid.Styles.Add( string.Concat( "Point", row.ToString() ) );
            // A named style per row and column is created here at build time and again at the
            // start of every UpdateFlexGridRow, resetting the colours before UpdateFlexGridCell
            // applies the current state.
            targetStyle.DataType = typeof( string );
            targetStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
            targetStyle.Margins.Right = 0;
            targetStyle.BackColor = ColorDefine.BackColor_Mask;
            // The point column starts masked; UpdateFlexGridCell recolours it from the input mode
            // and error state.
            FlexGrid.SetCellStyle( row, 2, targetStyle );

            // 状態(デバイスから点数の感覚を示して最終デバイスを出す)

            targetStyle = FlexGrid.Styles.Add( string.Concat( "DevTop", row.ToString() ) );
            targetStyle.DataType = typeof( string );
            targetStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            targetStyle.Margins.Left = 0;
            targetStyle.BackColor = ColorDefine.BackColor_Default;
            // Both device columns start with the default editable colour.
            FlexGrid.SetCellStyle( row, 3, targetStyle );

            // 状態(点数から最終デバイスを得る)

            targetStyle = FlexGrid.Styles.Add( string.Concat( "DevLast", row.ToString() ) );
            targetStyle.DataType = typeof( string );
            targetStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            targetStyle.Margins.Left = 0;
            targetStyle.BackColor = ColorDefine.BackColor_Default;
            FlexGrid.SetCellStyle( row, 4, targetStyle );

            // メモリオフセット

            targetStyle = FlexGrid.Styles.Add( string.Concat( "OffsetBegin", row.ToString() ) );
            targetStyle.DataType = typeof( string );
            targetStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            targetStyle.Margins.Left = 0;
            targetStyle.BackColor = ColorDefine.BackColor_Mask;
            // Both offset columns start masked and keep that colour, since UpdateMemoryOffset only
            // writes values.
            FlexGrid.SetCellStyle( row, 5, targetStyle );

            // メモリオフセット

            targetStyle = FlexGrid.Styles.Add( string.Concat( "OffsetLast", row.ToString() ) );
            targetStyle.DataType = typeof( string );
            targetStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            targetStyle.Margins.Left = 0;
            targetStyle.BackColor = ColorDefine.BackColor_Mask;
            FlexGrid.SetCellStyle( row, 6, targetStyle );
        }

        /// <summary>
        /// ヘッダー部の結合部分
        /// </summary>
        /// <param name="bDevHeader">デバイスヘッダか否か</param>
        /// <param name="iRow1">開始行</param>
        /// <param name="iCol1">開始列</param>
        /// <param name="iRow2">終了行</param>
        /// <param name="iCol2">終了列</param>
        /// <param name="textAlign">文字配置</param>
        /// <param name="szCaption">表示文字列</param>
        private void FlexGridMergeHeader(bool bDevHeader, int iRow1, int iCol1, int iRow2, int iCol2, C1.Win.C1FlexGrid.TextAlignEnum textAlign, string szCaption)
        {
            // UserData marks the range as a header for whoever reads the merged ranges.
            CellRange mergeRange = FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            mergeRange.Data = szCaption;
            mergeRange.StyleNew.TextAlign = textAlign;
            mergeRange.UserData = bDevHeader;
            FlexGrid.MergedRanges.Add(mergeRange);
        }

        /// <summary>
        /// セル結合
        /// </summary>
        /// <param name="iRow1">開始行</param>
        /// <param name="iCol1">開始列</param>
        /// <param name="iRow2">終了行</param>
        /// <param name="iCol2">終了列</param>
        /// <param name="szCaption">表示文字列</param>
        /// <param name="textAlign">文字配置</param>
        /// <param name="backColor">背景色</param>
        /// <param name="szComboList">コンボリスト</param>
        private void FlexGridMerge(int iRow1, int iCol1, int iRow2, int iCol2, string szCaption
                                    , C1.Win.C1FlexGrid.TextAlignEnum textAlign, Color backColor, string szComboList)
        {
            CellRange mergeRange;

            // Merged ranges take effect because AllowMerging is set to Custom in
            // InitializeComponent.
            mergeRange = FlexGrid.GetCellRange( iRow1, iCol1, iRow2, iCol2 );
            mergeRange.Data = szCaption;
            mergeRange.StyleNew.DataType = typeof( string );
            mergeRange.StyleNew.TextAlign = textAlign;
            mergeRange.StyleNew.BackColor = backColor;
            mergeRange.StyleNew.ComboList = szComboList;
            FlexGrid.MergedRanges.Add( mergeRange );
        }
                
        #endregion

        #region 表示更新
        /// <summary>
        /// 再描画(上書き可能)
        /// </summary>
        private void UpdateForm()
        {
            // Nested update, so calls from InitializeControl or other batched paths redraw only
            // once.
            FlexGrid_BeginUpdate();
            try
            {
                // With one CPU or none nothing is filled; the finally still closes the update.
                if ( m_ItemController.ItemInfo.CpuCount <= 1 )
                {
                    return;
                }

                // メモリオフセット説明欄再表示
                m_ItemController.CalcAndDispMemoryOffset();

                // 入力モード設定
                if ( m_ItemController.DevInputType )
                {
                    // Word-input mode edits the point and start columns; the other mode edits the
                    // start and end columns.
                    FlexGrid.Cols[ 2 ].AllowEditing = true;
                    FlexGrid.Cols[ 3 ].AllowEditing = true;
                    FlexGrid.Cols[ 4 ].AllowEditing = false;
                }
                else
                {
                    FlexGrid.Cols[ 2 ].AllowEditing = false;
                    FlexGrid.Cols[ 3 ].AllowEditing = true;
                    FlexGrid.Cols[ 4 ].AllowEditing = true;
                }

                // List index equals grid row; rows whose entry is BasicCheckerStart or above, the
                // fixed header rows, are skipped.
                for ( int i = 0; i < m_ItemController.ItemInfo.RowItemList.Count; i++ )
                {
                    // 説明行は更新しない
                    if ( m_ItemController.ItemInfo.RowItemList[ i ] < ( int )MultiRefreshItemController.BasicCheckerStart )
                    {
                        UpdateFlexGridRow( i );
                    }
                }

                // Totals are written after the rows so the sums use the values just shown.
                CalcAndSetDevLabelTotal();
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }
        
        /// <summary>
        /// FlexGridに表示する項目の更新
        /// </summary>
        /// <param name="iRow">FlexGridの行位置</param>
        private void UpdateFlexGridRow( int iRow )
        {
            // デフォルト情報を最初に設定しておく
            SetInitialStyle( iRow );

            // Each record row refreshes its three device cells and its two offset cells.
            UpdateFlexGridCell( iRow, ( int )MultiRefresh_DevColType.DevWord );
            UpdateFlexGridCell( iRow, ( int )MultiRefresh_DevColType.DevTop );
            UpdateFlexGridCell( iRow, ( int )MultiRefresh_DevColType.DevLast );
            UpdateMemoryOffset( iRow, ( int )MultiRefresh_DevColType.MemOffsetBegin );
            UpdateMemoryOffset( iRow, ( int )MultiRefresh_DevColType.MemOffsetLast );
        }
        
        /// <summary>
        /// FlexGridに表示する項目の更新
        /// </summary>
        /// <param name="iRow">FlexGridの行位置</param>
        /// <param name="iCol">FlexGridの列位置</param>
        private void UpdateFlexGridCell( int iRow, int iCol )
        {
            // セルの種別を取得
            CellType cellType = CellType.Normal;
            // In word-input mode DevLast is masked and DevTop and DevWord show errors; otherwise
            // DevWord is masked and DevLast and DevTop show errors. Any other column stays Normal.
            if ( m_ItemController.DevInputType )
            {
                if ( ( int )( MultiRefresh_DevColType.DevLast ) == iCol )
                {
                    cellType = CellType.Mask;
                }
                else if ( ( int )( MultiRefresh_DevColType.DevTop ) == iCol )
                {
                    if ( m_ItemController.ItemInfo.IsError( iRow, ( int )( MultiRefresh_DevColType.DevTop ), 1 ) )
                    {
                        cellType = CellType.Error;
                    }
                }
                else if ( ( int )( MultiRefresh_DevColType.DevWord ) == iCol )
                {
                    if ( m_ItemController.ItemInfo.IsError( iRow, iCol, 1 ) )
                    {
                        cellType = CellType.Error;
                    }
                }
            }
            else
            {
                if ( ( int )( MultiRefresh_DevColType.DevWord ) == iCol )
                {
                    cellType = CellType.Mask;
                }
                else if ( ( int )( MultiRefresh_DevColType.DevLast ) == iCol )
                {
                    if ( m_ItemController.ItemInfo.IsError( iRow, ( int )( MultiRefresh_DevColType.DevLast ), 1 ) )
                    {
                        cellType = CellType.Error;
                    }
                }
                else if ( ( int )( MultiRefresh_DevColType.DevTop ) == iCol )
                {
                    if ( m_ItemController.ItemInfo.IsError( iRow, iCol, 1 ) )
                    {
                        cellType = CellType.Error;
                    }
                }
            }

            // The colour is set first, then the value from ItemInfo replaces the cell text.
            SetCellStyle( iRow, iCol, cellType );

            // きちんと値を設定・チェック
            string stringValue = string.Empty;
            m_ItemController.ItemInfo.GetValueString( iRow, iCol, ref stringValue );
            FlexGrid[ iRow, iCol ] = stringValue;
        }

        /// <summary>
        /// FlexGridの色を変更する
        /// </summary>
        private void SetCellStyle( int iRow, int iCol, CellType wCellType )
        {
            // A cell without a style is left as it is.
            CellStyle targetStyle = FlexGrid.GetCellStyle( iRow, iCol );
            if ( null == targetStyle )
            {
                return;
            }

            switch ( wCellType )
            {
                case CellType.Normal:
                    targetStyle.ForeColor = ColorDefine.ForeColor_Black;
                    targetStyle.BackColor = ColorDefine.BackColor_Default;
                    break;

                case CellType.Disable:
                    // ここが無効状態の設定
                    targetStyle.ForeColor = ColorDefine.ForeColor_Default;
                    targetStyle.BackColor = ColorDefine.BackColor_Default;
                    break;

                case CellType.Mask:
                    targetStyle.ForeColor = ColorDefine.ForeColor_Black;
                    targetStyle.BackColor = ColorDefine.BackColor_Mask;
                    break;

                case CellType.Readonly:
                    targetStyle.ForeColor = ColorDefine.ForeColor_Black;
                    targetStyle.BackColor = ColorDefine.BackColor_Control;
                    break;

                case CellType.Error:
                    FlexGrid.Styles.Add( "Error" );
                    targetStyle.ForeColor = ColorDefine.ForeColor_Error;
                    targetStyle.BackColor = ColorDefine.BackColor_Error;
                    break;

                default:
                    return;
            }

            // The changed style is assigned back to the cell after the switch.
            FlexGrid.SetCellStyle( iRow, iCol, targetStyle );
        }

        /// <summary>
        /// 値のみの反映
        /// </summary>
        /// <param name="iRow">FlexGridの行</param>
        /// <param name="iCol">FlexGridの列</param>
        private void UpdateMemoryOffset( int iRow, int iCol )
        {
            string strTempValue = string.Empty;
            // Reads and writes the MemOffsetBegin and MemOffsetLast cells of the row by their
            // fixed column indexes.
            m_ItemController.ItemInfo.GetValueString( iRow, ( int )( MultiRefresh_DevColType.MemOffsetBegin ), ref strTempValue );
            FlexGrid[ iRow, ( int )( MultiRefresh_DevColType.MemOffsetBegin ) ] = strTempValue;
            strTempValue = string.Empty;
            m_ItemController.ItemInfo.GetValueString( iRow, ( int )( MultiRefresh_DevColType.MemOffsetLast ), ref strTempValue );
            FlexGrid[ iRow, ( int )( MultiRefresh_DevColType.MemOffsetLast ) ] = strTempValue;
        }

        /// <summary>
        /// デバイス点数計算
        /// </summary>
        private void CalcAndSetDevLabelTotal()
        {
            // For each CPU, writes "total/available" into the DevWord column of the row reported
            // by SetDevLabelTotal, for example "512/1024".
            for ( int i = 0; i < m_ItemController.ItemInfo.CpuCount; i++ )
            {
                int iRow = 0;
                // 合計値
                ulong ulTotal = m_ItemController.SetDevLabelTotal( i, ref iRow );
                // 空き点数
                uint dwAvailableSetting = m_ItemController.GetAvailableSetting( i );
                FlexGrid[ iRow, ( int )( MultiRefresh_DevColType.DevWord ) ] = ulTotal + "/" + dwAvailableSetting;
            }
        }
        
        /// <summary>
        /// MemoryOffsetの表示状態を変更する
        /// </summary>
        protected void ChangeMemoryOffset()
        {
            // Hides or shows both offset columns together and picks button image 1 when shown and
            // 0 when hidden.
            FlexGrid.Cols[ ( int )( MultiRefresh_DevColType.MemOffsetBegin ) ].Visible = m_bShowMemoryOffset;
            FlexGrid.Cols[ ( int )( MultiRefresh_DevColType.MemOffsetLast ) ].Visible = m_bShowMemoryOffset;
            ButtonShowMemoryOffset.ImageIndex = ( m_bShowMemoryOffset ) ? 1 : 0;

            if ( !m_bShowMemoryOffset )
            {
                if ( ( int )( MultiRefresh_DevColType.MemOffsetBegin ) <= FlexGrid.CursorCell.LeftCol
                  && FlexGrid.CursorCell.LeftCol <= ( int )( MultiRefresh_DevColType.MemOffsetLast ) )
                {
                    // When the offsets are hidden while the cursor sits in one of them, the cursor
                    // moves to DevLast on the same row.
                    FlexGrid.Select( FlexGrid.Row, ( int )( MultiRefresh_DevColType.DevLast ) );
                }
            }
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// 選択範囲の内容を初期化
        /// </summary>
        private void RestoreDefaultCellRange()
        {
            CellRange selection = FlexGrid.Selection;
            // The selection bounds, fixed cells included, are passed to ItemInfo, which resets the
            // values and returns the changes.
            OperationData operation = m_ItemController.ItemInfo.RestoreDefaultValue( selection.r1, selection.r2, selection.c1, selection.c2 );
            operation.EditorControl = this;

            // Only real changes are redrawn, registered for undo and reported to the tree.
            if ( 0 < operation.Count )
            {
                UpdateForm();

                m_EventTransferInstance.FireEvent<OperationData>( m_llElementID, EventType.RegistOperationData, operation );
                m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.UpdateTreeStatus, ( EventParam )0 );
            }
        }

        /// <summary>
        /// エレメント情報を更新
        /// </summary>
        public void ReBuildForm()
        {
            // Clearing the list first lets BuildForm add the dummy and block entries again from
            // index 0, keeping them aligned with the rebuilt rows.
            m_ItemController.ItemInfo.RowItemList.RemoveAll( n => true );
            BuildForm();
            UpdateForm();
            FlexGrid.Tree.Show( 0 );
        }
        #endregion

        #endregion

        #region IAvailabilityConfirmation メンバ

        /// <summary>
        /// 作成可能判定
        /// </summary>
        /// <returns>IsAvailable</returns>
        public bool IsAvailable()
        {
            // Availability depends only on the CPU count held by the controller.
            UInt32 cpuNum = m_ItemController.ItemInfo.CpuCount;

            // CPU数チェック(CPU数がチェック対象以外の場合抜け)
            return CheckCpuCount( cpuNum );
        }

        /// <summary>
        /// CPU数チェック(CPU数がチェック対象以外の場合抜け)
        /// </summary>
        /// <param name="cpuNum">CPU数</param>
        /// <returns>作成可否</returns>
        protected virtual bool CheckCpuCount( uint cpuNum )
        {
            // Shows a message on refusal; a derived class can override this to call _CheckCpuCount
            // without one.
            return _CheckCpuCount( cpuNum, true );
        }

        /// <summary>
        /// CPU数チェック実態
        /// </summary>
        /// <param name="cpuNum">CPU数</param>
        /// <param name="bShowMsg">メッセージ表示フラグ</param>
        /// <returns>作成可否</returns>
        protected bool _CheckCpuCount( uint cpuNum, bool bShowMsg )
        {
            bool bIsAvailable = true;	// 作成可

            // One CPU or none is refused: a count of 1 returns false, with an information box when
            // bShowMsg is true, while 2 returns true.
            if ( cpuNum <= 1 )
            {
                if ( bShowMsg )
                {
                    string stringTitle = StringResource.Instance.GetString( GXW3StringID.String_Page_Common_Error );

                    // メッセージ 'マルチCPUシステムではないため、作成できません。'
                    MessageBox.Show( StringResource.Instance.GetString( GXW3StringID.String_Msg_No_MultiCPU )
                        , stringTitle, MessageBoxButtons.OK, MessageBoxIcon.Information );
                }
                bIsAvailable = false;
            }
            return bIsAvailable;
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList ImageList;
        /// <summary>
        /// Protected so derived editors can reach the grid directly.
        /// </summary>
        protected C1FlexGridEx FlexGrid;
        private System.Windows.Forms.Panel PanelFixedErea;
        private System.Windows.Forms.Button ButtonShowMemoryOffset;
        private System.Windows.Forms.Button ButtonShowMemoryImage;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelFixedErea;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelFlexGridErea;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container, including the image list created with it, before
            // the base dispose.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FlexGrid = new C1FlexGridEx();
            this.PanelFixedErea = new System.Windows.Forms.Panel();
            this.ButtonShowMemoryOffset = new System.Windows.Forms.Button();
            this.ButtonShowMemoryImage = new System.Windows.Forms.Button();
            this.ImageList = new System.Windows.Forms.ImageList( this.components );
            // The designer image list's two pictures (offset columns hidden, shown) are not in the
            // first commit: plain placeholders, so the offset button's image index finds one.
            this.ImageList.Images.Add( new System.Drawing.Bitmap( 16, 16 ) );
            this.ImageList.Images.Add( new System.Drawing.Bitmap( 16, 16 ) );
            this.TableLayoutPanelFixedErea = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanelFlexGridErea = new System.Windows.Forms.TableLayoutPanel();
            ( ( System.ComponentModel.ISupportInitialize )( this.FlexGrid ) ).BeginInit();
            this.PanelFixedErea.SuspendLayout();
            this.TableLayoutPanelFixedErea.SuspendLayout();
            this.TableLayoutPanelFlexGridErea.SuspendLayout();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick
                                      | C1.Win.C1FlexGrid.EditFlags.MultilineContent
                                      | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor
                                      | C1.Win.C1FlexGrid.EditFlags.DelayedCommit
                                      | C1.Win.C1FlexGrid.EditFlags.EditOnRequest;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point( 4, 4 );
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 2;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 2;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size( 576, 289 );
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler( this.FlexGrid_BeforeSelChange );
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler( this.FlexGrid_AfterSelChange );
            this.FlexGrid.GotFocus += new System.EventHandler( this.FlexGrid_GotFocus );
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler( this.FlexGrid_StartEdit );
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler( this.FlexGrid_AfterEdit );
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler( this.FlexGrid_LeaveEdit );
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler( this.FlexGrid_ValidateEdit );
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler( this.FlexGrid_KeyUp );
            this.FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler( this.FlexGrid_KeyDown );
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler( this.FlexGrid_MouseUp );
            this.FlexGrid.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler( this.FlexGrid_CellChanged );
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler( this.FlexGrid_KeyPressEdit );
            this.FlexGrid.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler( this.FlexGrid_KeyDownEdit );
            // 
            // PanelFixedErea
            // 
            this.PanelFixedErea.Controls.Add( this.ButtonShowMemoryOffset );
            this.PanelFixedErea.Controls.Add( this.ButtonShowMemoryImage );
            this.PanelFixedErea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelFixedErea.Location = new System.Drawing.Point( 4, 4 );
            this.PanelFixedErea.Name = "PanelFixedErea";
            this.PanelFixedErea.Size = new System.Drawing.Size( 776, 43 );
            this.PanelFixedErea.TabIndex = 0;
            // 
            // ButtonShowMemoryOffset
            // 
            this.ButtonShowMemoryOffset.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonShowMemoryOffset.ImageList = this.ImageList;
            this.ButtonShowMemoryOffset.Location = new System.Drawing.Point( 9, 9 );
            this.ButtonShowMemoryOffset.Name = "ButtonShowMemoryOffset";
            this.ButtonShowMemoryOffset.Size = new System.Drawing.Size( 100, 32 );
            this.ButtonShowMemoryOffset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ButtonShowMemoryOffset.UseVisualStyleBackColor = true;
            this.ButtonShowMemoryOffset.Click += new System.EventHandler( this.ButtonShowMemoryOffset_Click );
            this.ButtonShowMemoryOffset.GotFocus += new System.EventHandler( this.ButtonShowMemoryOffset_GotFocus );
            this.ButtonShowMemoryOffset.TabIndex = 0;
            // 
            // ButtonShowMemoryImage
            // 
            this.ButtonShowMemoryImage.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonShowMemoryImage.ImageList = this.ImageList;
            this.ButtonShowMemoryImage.Location = new System.Drawing.Point( 130, 9 );
            this.ButtonShowMemoryImage.Name = "ButtonShowMemoryImage";
            this.ButtonShowMemoryImage.Size = new System.Drawing.Size( 120, 32 );
            this.ButtonShowMemoryImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ButtonShowMemoryImage.UseVisualStyleBackColor = true;
            this.ButtonShowMemoryImage.Click += new System.EventHandler( this.ButtonShowMemoryImage_Click );
            this.ButtonShowMemoryImage.GotFocus += new System.EventHandler( this.ButtonShowMemoryImage_GotFocus );
            this.ButtonShowMemoryImage.TabIndex = 0;
            // 
            // TableLayoutPanelFixedErea
            // 
            this.TableLayoutPanelFixedErea.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TableLayoutPanelFixedErea.ColumnCount = 1;
            this.TableLayoutPanelFixedErea.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.TableLayoutPanelFixedErea.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.TableLayoutPanelFixedErea.Controls.Add( this.PanelFixedErea, 0, 0 );
            this.TableLayoutPanelFixedErea.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableLayoutPanelFixedErea.Location = new System.Drawing.Point( 0, 0 );
            this.TableLayoutPanelFixedErea.Margin = new System.Windows.Forms.Padding( 0 );
            this.TableLayoutPanelFixedErea.Name = "TableLayoutPanelFixedErea";
            this.TableLayoutPanelFixedErea.RowCount = 1;
            this.TableLayoutPanelFixedErea.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.TableLayoutPanelFixedErea.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 50F ) );
            this.TableLayoutPanelFixedErea.Size = new System.Drawing.Size( 884, 51 );
            this.TableLayoutPanelFixedErea.TabIndex = 0;
            // 
            // TableLayoutPanelFlexGridErea
            // 
            this.TableLayoutPanelFlexGridErea.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TableLayoutPanelFlexGridErea.ColumnCount = 1;
            this.TableLayoutPanelFlexGridErea.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.TableLayoutPanelFlexGridErea.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.TableLayoutPanelFlexGridErea.Controls.Add( this.FlexGrid, 0, 0 );
            this.TableLayoutPanelFlexGridErea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelFlexGridErea.Location = new System.Drawing.Point( 0, 148 );
            this.TableLayoutPanelFlexGridErea.Margin = new System.Windows.Forms.Padding( 0 );
            this.TableLayoutPanelFlexGridErea.Name = "TableLayoutPanelFlexGridErea";
            this.TableLayoutPanelFlexGridErea.RowCount = 1;
            this.TableLayoutPanelFlexGridErea.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.TableLayoutPanelFlexGridErea.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 296F ) );
            this.TableLayoutPanelFlexGridErea.Size = new System.Drawing.Size( 884, 297 );
            this.TableLayoutPanelFlexGridErea.TabIndex = 1;
            // 
            // MultiRefreshControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add( this.TableLayoutPanelFlexGridErea );
            this.Controls.Add( this.TableLayoutPanelFixedErea );
            this.Name = "MultiRefreshControl";
            this.Size = new System.Drawing.Size( 884, 445 );
            this.VisibleChanged += new System.EventHandler( this.Control_VisibleChanged );
            ( ( System.ComponentModel.ISupportInitialize )( this.FlexGrid ) ).EndInit();
            this.PanelFixedErea.ResumeLayout( false );
            this.TableLayoutPanelFixedErea.ResumeLayout( false );
            this.TableLayoutPanelFlexGridErea.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion
    }
}
