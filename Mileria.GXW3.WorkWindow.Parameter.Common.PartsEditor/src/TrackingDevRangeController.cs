/*
 * Controller behind the tracking device range editor. Initialize stores the element ID and child
 * element name and connects the checker. BuildItemInfoArray then loads the window spec into
 * ItemInfo, loads the device info into ExternItemInfo and recomputes each row's global device
 * size. CheckInputString, CheckAndRegistEditValue, CheckPasteString and CheckTrackingBlockSize
 * share one pattern: clear the checker results, lock two elements, push values, run the checker,
 * and unlock in a finally block through a chained delegate. Checker results are mapped back to
 * grid rows by ChangeErrorStatus and to columns through m_ErrorCode. The print subclass walks the
 * per-block global device data to hand out dialog print documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// TRACKING DEVRANGE SETTINGコントローラー
	/// </summary>
	public partial class TrackingDevRangeController
    {
        #region メンバー変数

        /// <summary>
        /// Shared event bus. It is handed to both item infos and used by ChangeErrorItems to fire
        /// ErrorOccurred for this element.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// 子要素ElementID
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        /// 子要素名称
        /// </summary>
        private string m_szChildElementName;
        /// <summary>
        /// One checker connection is reused by every check method. Its results persist between
        /// calls, so each check clears them first; otherwise IsError and the error list would still
        /// carry an earlier input's errors.
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;
        /// <summary>
        /// デバイス設定要素名称
        /// </summary>
        private const string m_szDeviceSettingElementName = "DeviceSettings";
        /// <summary>
        /// プログラム設定要素名称
        /// </summary>
        private const string m_szProgramSettingElementName = "ProgramSettings";
        /// <summary>
        /// Maps the checker's invalid-size result codes to the grid column positions they belong
        /// to. It is used to decide whether a failed check concerns the column being edited.
        /// </summary>
        Dictionary<uint, int> m_ErrorCode;
        #endregion

        #region プロパティ
        /// <summary>
        /// TrackingDevRangeの情報を保持するクラスインスタンス
        /// </summary>
        public TrackingDevRangeItemInfo ItemInfo { get; set; }
        /// <summary>
        /// 他のノードの情報を保持するクラスインスタンス
        /// </summary>
        public ExternalRefItemInfo ExternItemInfo { get; set; }
        /// <summary>
        /// エラーが発生した回数
        /// </summary>
        public ushort ErrorCounter { get; set; }
        #endregion

        #region メソッド

        /// <summary>
        /// GlobalDevRangeDialog の PrintDocument を取得する
        /// </summary>
        /// <param name="stDispPatternInfo">表ごとの情報</param>
        /// <returns>印刷用ドキュメント</returns>
        public virtual PrintDocument GetGlobalDevRangeDialogPrintDocument(
            ref ST_DISP_PATTERNINFO stDispPatternInfo )
        {
            // The base returns null; only the print subclass builds a document here.
            return null;
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">Instance of EventTransfer class</param>
        public TrackingDevRangeController( EventTransfer EventTransferInstance )
        {
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = string.Empty;
            m_CheckerAccessor = new CheckerAccessor();
            ItemInfo = new TrackingDevRangeItemInfo(m_EventTransferInstance);
            ExternItemInfo = new ExternalRefItemInfo(m_EventTransferInstance);
            m_ErrorCode = new Dictionary<uint, int>();
            // Example: a result with code TRACKING_SETTING_RESULT_INVALID_GLOBALDEVICE_SIZE
            // resolves to ErrPos_GlobalDev. CheckErrorResult then rejects the input only if the
            // edited column equals that position.
            m_ErrorCode.Add((uint)ENDIAN_CHECK_RESULT.TRACKING_SETTING_RESULT_INVALID_TOTAL_SIZE, (int)TrackingDevRange_ErrorCode.ErrPos_BlockSize);
            m_ErrorCode.Add((uint)ENDIAN_CHECK_RESULT.TRACKING_SETTING_RESULT_INVALID_GLOBALDEVICE_SIZE, (int)TrackingDevRange_ErrorCode.ErrPos_GlobalDev);
            m_ErrorCode.Add((uint)ENDIAN_CHECK_RESULT.TRACKING_SETTING_RESULT_INVALID_GLOBALLABEL_SIZE, (int)TrackingDevRange_ErrorCode.ErrPos_GlobalLabel);
            m_ErrorCode.Add((uint)ENDIAN_CHECK_RESULT.TRACKING_SETTING_RESULT_INVALID_LOCALDEVICE_SIZE, (int)TrackingDevRange_ErrorCode.ErrPos_LocalDev);
            m_ErrorCode.Add((uint)ENDIAN_CHECK_RESULT.TRACKING_SETTING_RESULT_INVALID_LOCALLABEL_SIZE, (int)TrackingDevRange_ErrorCode.ErrPos_LocalLabel);
            m_ErrorCode.Add((uint)ENDIAN_CHECK_RESULT.TRACKING_SETTING_RESULT_INVALID_REFLABEL_SIZE, (int)TrackingDevRange_ErrorCode.ErrPos_UnitLabelEx);
        }
        /// <summary>
        /// GlobalDevRangeDialog を削除する
        /// </summary>
        public virtual void DeleteGlobalDevRangeDialog()
        {
        }

        /// <summary>
        /// パラメーターエントリの依存情報チェックを行う
        /// </summary>
        /// <param name="llElementID">現在編集中の要素ID</param>
        /// <param name="szChildElementName">その要素に属している子要素名</param>
        /// <returns>成功した否か</returns>
        public bool Initialize( ulong llElementID, string szChildElementName )
        {
            // The IDs are stored before the checker connects, so they are set even when this
            // returns false. Every lock and check later uses them.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            if( !m_CheckerAccessor.ConnectChecker() )
            {
                return false;
            }

            return true;
        }
		
        /// <summary>
        /// ItemInfoへの登録
        /// </summary>
        /// <returns>成功した否か</returns>
		public bool BuildItemInfoArray()
		{
            // Three stages are chained on result: read the spec, initialise ItemInfo, initialise
            // ExternItemInfo. Any failure skips the later stages and the method returns false.
            bool result = false;
            ST_PARAM_WNDINFO_TRACKINGSETTING_ITEM WndInfo;
            result = GetSetting( out WndInfo );

            if( result )
            {
                ItemInfo.SetWndStructInfo( WndInfo );
                result = ItemInfo.InitializeItemInfo( m_llElementID, m_szChildElementName );
            }

            if (result)
            {
                // The device info comes from the same window spec that GetSetting just read
                // successfully.
                ExternItemInfo.SetDeviceInfo( WndInfo.stDeviceInfo );
                result = ExternItemInfo.InitializeItemInfo( m_llElementID, m_szChildElementName );
            }

            if( result )
			{
                //Globalデバイサイズを更新
                foreach( ST_PARAM_TRACKINGDEVRANGE_EX arg in ItemInfo.EditValueList )
                {
                    // The foreach iteration variable is read-only, so this assignment only
                    // compiles if ST_PARAM_TRACKINGDEVRANGE_EX is a reference type. Each list
                    // entry is therefore updated in place, and only after both infos have
                    // initialised.
                    arg.qwGlobalDevSize = ExternItemInfo.CalcGlobalDevSize(arg);
                }
            }
			
            return result;
		}
        
        public void InitializeCheckResultMap()
        {
            // One CheckResults instance is stored under all four keys. A change made through any
            // key is seen under the others.
            CheckResults checkResults = new CheckResults();
            ItemInfo.CheckResultMap.Add((int)DEVRANGE_RESULT_INDEX.RESULT_LOCAL, checkResults);
            ItemInfo.CheckResultMap.Add((int)DEVRANGE_RESULT_INDEX.RESULT_GLOBALLABEL, checkResults);
            ItemInfo.CheckResultMap.Add((int)DEVRANGE_RESULT_INDEX.RESULT_LOCALLABEL, checkResults);
            ItemInfo.CheckResultMap.Add((int)DEVRANGE_RESULT_INDEX.RESULT_REFLABEL, checkResults);
        }

        /// <summary>
        /// nodeIDと編集中のElementIDからスペック情報を読み込む
        /// </summary>
        private bool GetSetting( out ST_PARAM_WNDINFO_TRACKINGSETTING_ITEM stWndInfo )
        {
            bool result = true;
            // stWndInfo is default-constructed first so the out parameter is assigned even when
            // the connection or the read fails.
            stWndInfo = new ST_PARAM_WNDINFO_TRACKINGSETTING_ITEM();
            ParameterDataAccessor ParamDataAccess = new ParameterDataAccessor();
            if( !ParamDataAccess.ConnectParameterData( m_llElementID ) )
            {
                result = false;
            }

            // The spec is read only if the fresh accessor connected to the element.
            if( result && !ParamDataAccess.GetWndInfo_TrackingSetting( out stWndInfo ) )
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 入力された値のチェックを行う
        /// </summary>
        /// <param name="iRow">チェックする項目の行</param>
        /// <param name="iCol">チェックする項目の列</param>
        /// <param name="szInputString">チェックする値</param>
        /// <returns>成功した否か</returns>
        public bool CheckInputString(int iRow, int iCol, ref string szInputString)
        {
            bool bRet = false;

            // Unlock starts as a no-op. Each successful lock appends its matching unlock, so the
            // finally block releases only the elements actually locked, in the order they were
            // locked.
            Action Unlock = ()=> 
            {
                return;
            };

            try
            {
                // Clears earlier checker results so the errors examined below come from this input
                // alone.
                m_CheckerAccessor.ClearResults();

                // 入力されたデータのチェック
                uint result = ItemInfo.TryParse(iRow, iCol, szInputString, ref szInputString );
                // TryParse may rewrite szInputString into a normalised form that reaches the
                // caller through ref. A parse failure is reported before any element is locked.
                if( result != (uint)ENDIAN_CHECK_RESULT.ENDIAN_CHECK_RESULT_NORMAL )
                {
                    m_CheckerAccessor.MakeUIError( result );
                    m_CheckerAccessor.ShowErrorMessage();
                    return false;
                }
                // 各ノードデータアクセス

                if (!EntityAccessor.OperateElement((uint)OperationOption.OP_LOCK, m_llElementID, m_szChildElementName))
                {
                    return false;
                }

                Unlock += ()=>
                {
                    EntityAccessor.OperateElement((uint)OperationOption.OP_UNLOCK, m_llElementID, m_szChildElementName);
                };

                if (!EntityAccessor.OperateElement((uint)OperationOption.OP_LOCK, m_llElementID, m_szDeviceSettingElementName))
                {
                    return false;
                }

                Unlock += () =>
                {
                    EntityAccessor.OperateElement((uint)OperationOption.OP_UNLOCK, m_llElementID, m_szDeviceSettingElementName);
                };

                // Both item infos write their edit values while the child element and
                // DeviceSettings are locked, so the checker sees the new input.
                if (!ItemInfo.RegistEditValue() || !ExternItemInfo.RegistEditValue()) return false;

                bRet = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);
                // A failed simple check is still accepted when none of the reported errors maps to
                // the column being edited. Example: editing the LocalDev column while the only
                // error is INVALID_GLOBALLABEL_SIZE gives true.
                if (!bRet && m_CheckerAccessor.IsError())
                {
                    bRet = CheckErrorResult(iCol);
                }

                if (!bRet)
                {
                    // The message is shown while the elements are still locked; the unlocks run
                    // afterwards in the finally block.
                    m_CheckerAccessor.ShowErrorMessage();
                    return false;
                }
            }

            finally
            {
                Unlock();
            }

            return bRet;
        }

        /// <summary>
        /// デフォルト値に戻す処理
        /// </summary>
        /// <param name="operation">アンドゥ・リドゥに必要なデータ</param>
        public void RestoreDefaultValue( ref OperationData operation )
        {
            // Nothing is added to the undo data when the values are already the defaults.
            if (!ItemInfo.IsDefaultValue())
            {
                for (int i = 0; i <  ItemInfo.MaxBlockSize; i ++)
                {
                    // Block i sits on grid row i+2, the same offset ShowWindow subtracts. Example:
                    // with MaxBlockSize 3, rows 2, 3 and 4 are restored, and only entries that
                    // actually changed are added to operation.
                    EdittingData Data = ItemInfo.RestoreDefaultValue(i+2,-1);
                    if (Data.IsEditting()) operation.AddData(Data);
                }
                //編集中データを更新したので、エラー情報をクリア
                m_CheckerAccessor.ClearResults();
            }
        }

        /// <summary>
        /// 編集値が確定したら編集リストから確定リストへ移す
        /// </summary>
        /// <returns>成功した否か</returns>
        public bool ApplyEditValue()
        {
            return ItemInfo.ApplyEditValue();
        }

        /// <summary>
        /// デフォルト値か調べる
        /// </summary>
        /// <returns>デフォルト値の場合はtrue</returns>
        public bool IsDefaultValue()
        {
            return ItemInfo.IsDefaultValue();
        }

        /// <summary>
        /// 編集したデータがあるか
        /// </summary>
        /// <returns>編集したならtrue</returns>
        public bool IsModified()
        {
            return ItemInfo.IsModified();
        }

        /// <summary>
        /// Accessorを保持したうえで値チェックを行い、エラーが紐付けられたらエラー情報を返す
        /// </summary>
        /// <returns></returns>
        public bool CheckEditValue()
        {
            // Clears the shared checker, then checks with no message and without firing the error
            // event, so the grid colouring is the only effect.
            m_CheckerAccessor.ClearResults();
            return this.CheckEditValue( m_CheckerAccessor, false, false );
        }

        /// <summary>
        /// 値チェックを行い、エラーが紐付けられたらエラー情報を返す
        /// </summary>
        /// <returns>成功した否か</returns>
        public bool CheckEditValue( CheckerAccessor Checker, bool isDispMessage = true, bool isActiveParameter = true)
        {
            // The multiple-parameter check runs only if the simple check passed. ChangeErrorItems
            // runs in both cases, so error colouring is also updated when no error remains.
            bool result = Checker.CheckSimpleParameter( ItemInfo.NodeID, m_llElementID, m_szChildElementName );
            if (result)
            {
                // 複数パラメーターチェック
                result = Checker.CheckMultipleParameter( ItemInfo.NodeID, m_llElementID, m_szChildElementName );
            }
            //エラーあれば赤塗り
            ChangeErrorItems(Checker, isDispMessage, isActiveParameter);

            return result;
        }

        /// <summary>
        /// 各ノードデータアクセスし、値チェックを行い、OKならば編集されているデータを登録する
        /// </summary>
        /// <returns>成功した否か</returns>
        public bool CheckAndRegistEditValue()
        {
            // Same locking as CheckInputString, but without parsing. It runs the full check, which
            // shows messages and fires the error event.
            bool bRet = false;

            Action Unlock = () =>
            {
                return;
            };

            try
            {
                m_CheckerAccessor.ClearResults();

                // 各ノードデータアクセス
                if (!EntityAccessor.OperateElement((uint)OperationOption.OP_LOCK, m_llElementID, m_szChildElementName))
                {
                    return false;
                }

                Unlock += () =>
                {
                    EntityAccessor.OperateElement((uint)OperationOption.OP_UNLOCK, m_llElementID, m_szChildElementName);
                };

                if (!EntityAccessor.OperateElement((uint)OperationOption.OP_LOCK, m_llElementID, m_szDeviceSettingElementName))
                {
                    return false;
                }

                Unlock += () =>
                {
                    EntityAccessor.OperateElement((uint)OperationOption.OP_UNLOCK, m_llElementID, m_szDeviceSettingElementName);
                };

                // Values are registered while both elements are locked; if either registration
                // fails, the check is skipped and false is returned.
                if (!ItemInfo.RegistEditValue() || !ExternItemInfo.RegistEditValue()) return false;

                // 値のチェック
                bRet = CheckEditValue( m_CheckerAccessor );
            }
            finally
            {
                Unlock();
            }
            return bRet;
        }

        /// <summary>
        /// NodeごとのアクセサまでParameter Entityの編集値を登録する
        /// </summary>
        public bool RegistNodeEdittingValue()
        {
            // Registers only ItemInfo, without taking any lock and without ExternItemInfo.
            return ItemInfo.RegistEditValue();    
        }

        /// <summary>
        /// 値が変更されているかチェックする(最新値と変更前値)
        /// </summary>
        /// <returns>0:変更無し、1：変更有りエラーなし、2：変更有りエラーあり</returns>
        public ushort CheckDataStatus()
        {
            bool isNormalModified = false;
            bool isErrorModified = false;

            // ItemInfo yields a single status. The error status takes precedence over modified,
            // and any other value is reported as no difference.
            ushort dataStatus = ItemInfo.CheckDataStatus();
            if ((ushort)DATA_STATUS.DATA_STATUS_MODIFIED == dataStatus)
            {
                isNormalModified = true;
            }
            if ((ushort)DATA_STATUS.DATA_STATUS_ERROR == dataStatus)
            {
                isErrorModified = true;
            }

            if (isErrorModified)
            {
                return (ushort)DATA_STATUS.DATA_STATUS_ERROR;
            }
            // エラーがなかったら実行
            if( isNormalModified )
            {
                return (ushort)DATA_STATUS.DATA_STATUS_MODIFIED;
            }

            return (ushort)DATA_STATUS.DATA_STATUS_NODIFF;
        }

        /// <summary>
        /// 指定したパラメーターが対象か
        /// </summary>
        /// <param name="dwNodeID">指定するnodeID</param>
        /// <returns>trueならパラメーターが対象に含まれる</returns>
        public bool IsIncludeNodeID( uint dwNodeID )
        {
            // Only ItemInfo's single node belongs to this editor.
            if( dwNodeID != ItemInfo.NodeID )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 貼付けられた値のチェックを行う
        /// </summary>
        /// <param name="iRow">チェックする項目の行</param>
        /// <param name="iCol">チェックする項目の列</param>
        /// <param name="szPasteString">貼付る値</param>
        /// <returns>成功した否か</returns>
        public bool CheckPasteString( int iRow, int iCol, string szPasteString )
        {
            // ErrorCounter is shared across a whole paste. The post-increment test shows the
            // message only while the counter is 0, and nothing here resets it.
            bool result = false;

            Action Unlock = () =>
            {
                return;
            };

            try
            {
                m_CheckerAccessor.ClearResults();

                // 貼り付けたデータのチェック
                uint ret = ItemInfo.TryParse(iRow, iCol, szPasteString, ref szPasteString);
                // Unlike CheckInputString, any rewrite TryParse makes to szPasteString stays local
                // because the parameter is passed by value.
                if(ret != (uint)ENDIAN_CHECK_RESULT.ENDIAN_CHECK_RESULT_NORMAL)
                {
                    m_CheckerAccessor.MakeUIError( ret );
                    // エラーが出力されたら、貼り付け作業終了まで1回だけメッセージを出力する
                    if( ErrorCounter++ == 0 )
                    {
                        // 値が不正です
                        string szTitle = StringResource.Instance.GetString(GXW3StringID.MessageBox_TitleString);
                        MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.MessageBox_Error020012), szTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
                // 各ノードデータアクセス
                
                if (!EntityAccessor.OperateElement((uint)OperationOption.OP_LOCK, m_llElementID, m_szChildElementName))
                {
                    return false;
                }

                Unlock += () =>
                {
                    EntityAccessor.OperateElement((uint)OperationOption.OP_UNLOCK, m_llElementID, m_szChildElementName);
                };

                if (!EntityAccessor.OperateElement((uint)OperationOption.OP_LOCK, m_llElementID, m_szDeviceSettingElementName))
                {
                    return false;
                }

                Unlock += () =>
                {
                    EntityAccessor.OperateElement((uint)OperationOption.OP_UNLOCK, m_llElementID, m_szDeviceSettingElementName);
                };

                if (!ItemInfo.RegistEditValue() || !ExternItemInfo.RegistEditValue()) return false;

                result = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);
                // Same column rule as CheckInputString: an error in another column does not reject
                // the pasted cell.
                if (!result && m_CheckerAccessor.IsError())
                {
                    result = CheckErrorResult(iCol);
                }

                if (!result)
                {
                    // エラーが出力されたら、貼り付け作業終了まで1回だけメッセージを出力する
                    if (ErrorCounter++ == 0)
                    {
                        // 値が不正です
                        string szTitle = StringResource.Instance.GetString(GXW3StringID.MessageBox_TitleString);
                        MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.MessageBox_Error020012), szTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
            }
            finally
            {
                // Runs every unlock that was appended, including on the early returns above.
                Unlock();
            }

            return result;
		}

        #region private methods

        /// <summary>
        /// エラー情報を反映する
        /// </summary>
        /// <param name="Checker">エラー情報保持</param>
        private void ChangeErrorItems(CheckerAccessor Checker, bool isDispMessage, bool isActiveParameter)
        {
            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            // Fills the list with the checker's current errors.
            Checker.GetErrorInfoList(ref CheckResultList);

            // エラー状態は無条件で変更
            ChangeErrorStatus(CheckResultList);

            // When isActiveParameter is false, the colouring is updated but no event fires and no
            // message is shown.
            if( !isActiveParameter )
            {
                return;
            }

            if( Checker.IsError() )
            {
                ParamEventArgs args = new ParamEventArgs();
                // The event carries only the first entry of the list, whatever node it belongs to.
                args.dwParam1 = CheckResultList[0].dwChkNodeID; // NodeID
                args.dwParam2 = CheckResultList[0].dwSubInfo;   // Row
                args.dwParam3 = CheckResultList[0].dwSubInfo2;  // 該当フィールド
                args.bParam1 = true;                // エラーチェック

                // Editorに表示するエラーチェックイベントを発火
                m_EventTransferInstance.FireEvent<ParamEventArgs>(this.m_llElementID, EventType.ErrorOccurred, args);

                // エラー情報を表示するかどうか
                if (isDispMessage)
                {
                    // エラー情報
                    Checker.ShowErrorMessage();
                }
            }
            else if (Checker.IsWarning())           // エラーはなく、チェック実行後にワーニングがあるなら
            {
                // ワーニングを表示する
                if (isDispMessage)
                {
                    Checker.ShowWarningMessage();
                }
            }
        }
		
		/// <summary>
        /// チェック情報を元に色付けを行う
        /// </summary>
        /// <param name="checkResultList">チェック情報</param>
        public void ChangeErrorStatus( List<ST_PARAM_CHECKRESULT> checkResultList )
        {
            // Groups error field codes by grid row, skipping results of other nodes. Example: two
            // results for this node with the same dwSubInfo and fields A and B give one row key
            // holding [A, B]. Repeated fields are kept.
            Dictionary<uint, List<uint>> errorRowInfo = new Dictionary<uint, List<uint>>();
            foreach( ST_PARAM_CHECKRESULT CheckResult in checkResultList )
            {
                if( CheckResult.dwChkNodeID != ItemInfo.NodeID )
                {
                    // 自身に紐付いているエラーではない
                    continue;
                }

                uint row = (uint)ItemInfo.ConvRegistIndexToRowIndex( (int)CheckResult.dwSubInfo );

                if( !errorRowInfo.ContainsKey( row ) )
                {
                    errorRowInfo.Add( row, new List<uint>() );
                }
                errorRowInfo[ row ].Add( CheckResult.dwSubInfo2 );
            }

            // エラー情報が保持されているかどうか
            int findIndex = checkResultList.FindIndex( (stCheckResult) => { return stCheckResult.dwChkNodeID == ItemInfo.NodeID; } );
            // The flag is true when any result belongs to this node. With no such result it is
            // false and the row map is empty.
            ItemInfo.SetError( !(-1 == findIndex), errorRowInfo );
        }
		#endregion
		
		/// <summary>
        /// GlobalDevRangeDialog を表示する
        /// </summary>
        /// <param name="iRow">data rowindex</param>
        /// <param name="iCol">data columnIndex</param>
        /// <param name="trackingList">TrackingDeviceRange情報</param>
        /// <returns>ShowDialogの結果</returns>
        public DialogResult ShowWindow(int iRow, int iCol, out Dictionary<int, ST_PARAM_TRACKINGDEVRANGE_EX> trackingList)
        {
            // Grid row 2 is block 0. Only column 1 opens the dialog; any other column returns
            // Cancel with trackingList left null.
            int idx = iRow - 2;
			DialogResult ret = DialogResult.Cancel;
			trackingList = null;
			
            if(1 == iCol)
            {
                using (GlobalDevRangeDialog GlobalDevRange = new GlobalDevRangeDialog(
                    ItemInfo.MaxDeviceSize,
                    ItemInfo.MaxBlockSize,
                    ItemInfo.MaxFileNameSize,
                    ItemInfo.Description
                    ) )
                {
                    Dictionary<int, GlobalDevPassEdittingData> globalDevEdittingData;
                    ItemInfo.GetGlobalDevEditValue(out globalDevEdittingData);
    			
                    // If SetData fails the dialog is not shown and Cancel is returned.
                    if( GlobalDevRange.SetData( idx, ExternItemInfo.DeviceSettingList, globalDevEdittingData) )
                    {
                        ret = GlobalDevRange.ShowDialog();
                        if(DialogResult.OK == ret)
                        {
                            // The edited data is copied back into ItemInfo only when the dialog
                            // closes with OK.
                            GlobalDevRange.GetData( out globalDevEdittingData );
                            ItemInfo.SetGlobalDevEditValue( globalDevEdittingData, out trackingList);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 該当データ番目を算出
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns>エラーポジション</returns>
        public int GetErrorPosition( uint errorCode )
        {
            // Example: TRACKING_SETTING_RESULT_INVALID_LOCALLABEL_SIZE yields ErrPos_LocalLabel.
            int errPosition = 0;
            if (m_ErrorCode.ContainsKey(errorCode))
            {
                errPosition = m_ErrorCode[errorCode];
            }
            else
            {
                // Codes that are not in the table map to column 0 instead of throwing.
                errPosition = 0;
            }
            return errPosition;
        }

        /// <summary>
        /// デバイス情報の更新
        /// </summary>
        /// <param name="nodeID">通知ID</param>
        /// <param name="args">引数</param>
        public void UpdateDeviceRange(ulong nodeID, ParamEventArgs args)
        {
            // Device changes from other nodes are forwarded to ExternItemInfo, which holds the
            // data those nodes own.
            ExternItemInfo.UpdateDeviceRange( nodeID, args );
        }

        /// <summary>
        /// デバイス情報の更新
        /// </summary>
        /// <param name="nodeID">通知ID</param>
        /// <param name="args">引数</param>
        public void UpdateUInteger( ulong nodeID, ParamEventArgs args )
        {
            ExternItemInfo.UpdateUInteger(nodeID, args);
        }

        /// <summary>
        /// デバイス情報の更新
        /// </summary>
        /// <param name="args">引数</param>
        public void UpdateLocalDeviceSetting(ParamEventArgs args)
        {
            ExternItemInfo.UpdateLocalDeviceSetting(args);
        }

        /// <summary>
        /// プログラム情報の更新
        /// </summary>
        /// <param name="args">引数</param>
        public void UpdateProgramSetting( ParamEventArgs args )
        {
            ExternItemInfo.UpdateProgramSetting(args);
        }

        /// <summary>
        /// 各ノードデータアクセスし、Trackingエリアサイズチェックを行い、エラーチェックも行う
        /// </summary>
        public void CheckTrackingBlockSize(bool showMessage)
        {
            // 各ノードデータ
            Action Unlock = () =>
            {
                return;
            };                        

            try
            {
                m_CheckerAccessor.ClearResults();
                if (!EntityAccessor.OperateElement((uint)OperationOption.OP_LOCK, m_llElementID, m_szDeviceSettingElementName))
                {
                    return;
                }

                Unlock += () =>
                {
                    EntityAccessor.OperateElement((uint)OperationOption.OP_UNLOCK, m_llElementID, m_szDeviceSettingElementName);
                };

                if (!EntityAccessor.OperateElement((uint)OperationOption.OP_LOCK, m_llElementID, m_szProgramSettingElementName))
                {
                    return;
                }

                Unlock += () =>
                {
                    EntityAccessor.OperateElement((uint)OperationOption.OP_UNLOCK, m_llElementID, m_szProgramSettingElementName);
                };

                // Sizes are computed only after ExternItemInfo has registered its nodes.
                if (!ExternItemInfo.RegistNodeForCalcSize()) return;

                // Clearing first lets the four Adds below replace the previous results.
                ItemInfo.CheckResultMap.Clear();

                CheckResults checkResult = null;

                uint dwGlobalLabelSize = 0;       // Global Labelサイズ
                uint dwLocalLabelSize = 0;        // Local Labelサイズ
                uint dwLocalDeviceSize = 0;       // Local Deviceサイズ
                uint dwReflabelSize = 0;          // Ref Labelサイズ

                // Each checker call fills a size and a result, in the order local device, global
                // label, local label, unit label extension. The keys match those of
                // InitializeCheckResultMap. If a CheckerControllerException interrupts this
                // sequence, the sizes and results stored so far are kept, and the finally block
                // still unlocks.
                m_CheckerAccessor.CheckLocalDeviceTrackingAreaSize( ref dwLocalDeviceSize, out checkResult );
                // Localデバイスサイズ設定
                ItemInfo.LocalDeviceSize = dwLocalDeviceSize;
                ItemInfo.CheckResultMap.Add((int)DEVRANGE_RESULT_INDEX.RESULT_LOCAL, checkResult);

                // グローバルラベルサイズをセットする
                m_CheckerAccessor.CheckGlobalLabelTrackingAreaSize( ref dwGlobalLabelSize, out checkResult );
                // Globalラベルサイズ設定
                ItemInfo.GlobalLabelSize = dwGlobalLabelSize;
                ItemInfo.CheckResultMap.Add((int)DEVRANGE_RESULT_INDEX.RESULT_GLOBALLABEL, checkResult);

                // ローカルラベルサイズをセットする
                m_CheckerAccessor.CheckLocalLabelTrackingAreaSize( ref dwLocalLabelSize, out checkResult );
                // Localラベルサイズ設定
                ItemInfo.LocalLabelSize = dwLocalLabelSize;
                ItemInfo.CheckResultMap.Add((int)DEVRANGE_RESULT_INDEX.RESULT_LOCALLABEL, checkResult);

                //ユニットラベル拡張デバイスサイズをセットする
                m_CheckerAccessor.CheckUnitLabelExTrackingAreaSize(ref dwReflabelSize, out checkResult);
                // Reflabelサイズ設定
                ItemInfo.UnitLabelExSize = dwReflabelSize;
                ItemInfo.CheckResultMap.Add((int)DEVRANGE_RESULT_INDEX.RESULT_REFLABEL, checkResult);

                // 警告メッセージ
                if( showMessage )
                {
                    // The print path passes false, so the warning box appears only for interactive
                    // calls.
                    if( ItemInfo.IsWarning( -1, -1 ) )
                    {
                        string szTitle = StringResource.Instance.GetString(GXW3StringID.MessageBox_TitleString);
                        MessageBox.Show(ItemInfo.GetTrackingAreaSizeWarningMessage( m_CheckerAccessor ), szTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (CheckerControllerException)
            {
                // 何もしないで終了
                return;
            }
            finally
            {
                Unlock();
            }
        }
        
        /// <summary>
        /// ローカルデバイス数更新
        /// </summary>
        /// <param name="nodeID">通知ID</param>
        /// <param name="args">引数</param>
        public void UpdateLocalDevUInteger(ulong nodeID, ParamEventArgs args)
        {
            ExternItemInfo.UpdateLocalDevUInteger(nodeID, args);
        }
        #endregion

        /// <summary>
        /// エラーのチェックを行う
        /// </summary>
        /// <returns></returns>
        private bool CheckErrorResult(int col)
        {
            // Returns true unless some reported error maps to col, and stops at the first match.
            bool ret = true;
            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref CheckResultList);
            foreach(ST_PARAM_CHECKRESULT stCheckResult in CheckResultList)
            {
                // The indexer throws KeyNotFoundException if dwSubInfo2 is not one of the six
                // codes in m_ErrorCode, unlike GetErrorPosition, which falls back to column 0.
                if(m_ErrorCode[stCheckResult.dwSubInfo2] == (int)col)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// TRACKING DEVRANGE SETTINGコントローラー
    /// </summary>
    public class TrackingDevRangeControllerPrint : TrackingDevRangeController
    {
        #region メンバー変数
        /// <summary>
        /// 印刷用のグローバルデバイス/ラベルの設定表示ウィンドウ
        /// </summary>
        private GlobalDevRangeDialogPrint m_GlobalDevRangeDialogPrint;
        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">Instance of EventTransfer class</param>
        public TrackingDevRangeControllerPrint( EventTransfer EventTransferInstance ) : base( EventTransferInstance )
        {
        }

        /// <summary>
        /// GlobalDevRangeDialog を削除する
        /// </summary>
        public override void DeleteGlobalDevRangeDialog()
        {
            // Disposes the dialog kept from the most recent print document and clears the
            // reference.
            if( null != m_GlobalDevRangeDialogPrint )
            {
                m_GlobalDevRangeDialogPrint.Dispose();
                m_GlobalDevRangeDialogPrint = null;
            }
        }

        /// <summary>
        /// GlobalDevRangeDialogPrint を生成する
        /// </summary>
        ///<param name="lowerEdittingData">グローバルデバイスのデータ</param>
        /// <returns>Create した GlobalDevRangeDialogPrint</returns>
        protected GlobalDevRangeDialog CreateGlobalDevRangeDialog( GlobalDevPassEdittingData lowerEdittingData )
        {
            // The dialog's device size is the number of entries in this block's global device
            // list, where ShowWindow uses MaxDeviceSize.
            m_GlobalDevRangeDialogPrint = new GlobalDevRangeDialogPrint(
                 (ushort)lowerEdittingData.GlobalDevEditList.Count,
                 ItemInfo.MaxBlockSize,
                 ItemInfo.MaxFileNameSize,
                 ItemInfo.Description );
           return m_GlobalDevRangeDialogPrint;
        }

        /// <summary>
        /// GlobalDevRangeDialog の PrintDocument を取得する
        /// </summary>
        /// <param name="stDispPatternInfo">表ごとの情報</param>
        /// <returns>印刷用ドキュメント</returns>
        public override PrintDocument GetGlobalDevRangeDialogPrintDocument(
            ref ST_DISP_PATTERNINFO stDispPatternInfo )
        {
            // グローバルデバイスが設定されている次のデータ群までカーソルを増やす
            Dictionary<int, GlobalDevPassEdittingData> globalDevEdittingData;
            ItemInfo.GetGlobalDevEditValue(out globalDevEdittingData);
            // Skips the blocks whose global device list is empty.
            IncreaseIndexToLowerData( ref stDispPatternInfo, globalDevEdittingData );

            // Once the index passes the last block there are no more pages, and null is returned.
            // Example: with MaxBlockSize 4 and entries only in blocks 0 and 2, successive calls
            // print block 0, then block 2, then return null.
            if(ItemInfo.MaxBlockSize <= stDispPatternInfo.iCurrentDispIndex)
            {
                return null;
            }

            GlobalDevPassEdittingData lowerEdittingData = globalDevEdittingData[ stDispPatternInfo.iCurrentDispIndex ];

            m_GlobalDevRangeDialogPrint = CreateGlobalDevRangeDialog( lowerEdittingData ) as GlobalDevRangeDialogPrint;

            if( null == m_GlobalDevRangeDialogPrint )
            {
                return null;
            }

            if (!m_GlobalDevRangeDialogPrint.SetData(
                stDispPatternInfo.iCurrentDispIndex,
                ExternItemInfo.DeviceSettingList,
                globalDevEdittingData ) )
            {
                return null;
            }
            // Advanced before the document is built, so the next call starts after this block. The
            // struct is still passed by ref to the dialog.
            ++stDispPatternInfo.iCurrentDispIndex;

            return m_GlobalDevRangeDialogPrint.GetPrintDocument( ref stDispPatternInfo );
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 下位データ群の位置までカーソルを增やす
        /// </summary>
        /// <param name="stDispPatternInfo">表ごとの情報</param>
        /// <param name="globalDevEdittingData">グローバルデバイス/ラベルのエディットリストの配列</param>
        private void IncreaseIndexToLowerData(
            ref ST_DISP_PATTERNINFO stDispPatternInfo,
            Dictionary<int, GlobalDevPassEdittingData> globalDevEdittingData )
        {
            // The lookup assumes globalDevEdittingData has a key for every block from 0 to
            // MaxBlockSize-1; a missing key throws.
            while(ItemInfo.MaxBlockSize > stDispPatternInfo.iCurrentDispIndex)
            {
                if( globalDevEdittingData[ stDispPatternInfo.iCurrentDispIndex ].GlobalDevEditList.Count == 0 )
                {
                    ++stDispPatternInfo.iCurrentDispIndex;
                    continue;
                }
                break;
            }
        }
        #endregion
    }
}
