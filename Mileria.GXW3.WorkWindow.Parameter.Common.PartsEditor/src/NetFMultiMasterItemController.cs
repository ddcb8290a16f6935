/*
 * Drives one multi-master parameter item: it connects a checker, loads the window settings into an
 * item info object, and hands edits, default restore and modification tests to that object.
 * Initialize must run before BuildItemInfoArray, because the element ID and child name it stores
 * are used for the settings lookup and for every check. A check runs a simple and then a multiple
 * parameter check and maps errors for this item's node back to grid cells. The register path also
 * raises an error event and shows the checker's message.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class NetFMultiMasterItemController
    {
        public NetFMultiMasterItemInfo ItemInfo { get; set; }
        private ulong m_llElementID;
        private string m_szChildElementName;
        /// <summary>
        /// One checker is shared by the parameterless CheckEditValue, CheckAndRegistEditValue and
        /// ChangeErrorItems. Each check path clears its results first, and ChangeErrorItems reads
        /// them afterwards.
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;
        protected EventTransfer m_EventTransferInstance;

        public NetFMultiMasterItemController( EventTransfer EventTransferInstance )
        {
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = "";
            m_CheckerAccessor = new CheckerAccessor();

            ItemInfo = new NetFMultiMasterItemInfo();
        }

        /// <summary>
        /// The target is stored before the connection attempt, so it is kept even when the
        /// connection fails and false is returned.
        /// </summary>
        public bool Initialize( ulong llElementID, string szChildElementName )
        {
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            if ( !m_CheckerAccessor.ConnectChecker() )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false without touching ItemInfo when the settings can't be read; otherwise
        /// returns the result of ItemInfo's initialization.
        /// </summary>
        public bool BuildItemInfoArray()
        {
            ST_PARAM_WNDINFO_MULTIMASTER_ITEM stWndInfo;
            if ( !GetMultiMasterSetting( out stWndInfo ) )
            {
                return false;
            }
            return ItemInfo.InitializeItemInfo( m_llElementID,m_szChildElementName, stWndInfo );
        }

        /// <summary>
        /// A new accessor is created on each call. If connecting fails, an empty struct fills the
        /// out parameter; if the read fails, whatever GetWndInfo_MultiMaster left in it is passed
        /// out along with false.
        /// </summary>
        private bool GetMultiMasterSetting( out ST_PARAM_WNDINFO_MULTIMASTER_ITEM stWndInfo )
        {
            Mileria.GXW3.WorkWindow.Parameter.Common.ParameterDataAccessor ParameterData = new Mileria.GXW3.WorkWindow.Parameter.Common.ParameterDataAccessor();
            if (!ParameterData.ConnectParameterData(m_llElementID))
            {
                stWndInfo = new ST_PARAM_WNDINFO_MULTIMASTER_ITEM();
                return false;
            }
            
            if ( !ParameterData.GetWndInfo_MultiMaster(out stWndInfo) )
            {
                return false;
            }
            return true;
        }

        //指定した行・列の入力値を初期化し、デフォルト値を取得する。
        public OperationData RestoreDefaultValue( int iRow = -1, int iCol = -1,int iRowCount = 1, int iColCount = 1 )
        {
            return ItemInfo.RestoreDefaultValue( iRow, iCol,iRowCount,iColCount );
        }

        public bool ApplyEditValue()
        {
            return ItemInfo.ApplyEditValue();

        }


        //すべてのデフォルト値かどうか
        public bool IsDefaultValue()
        {
            return ItemInfo.IsDefaultValue();
        }

        //変更されたかどうか
        public bool IsModified()
        {
            return ItemInfo.IsModified();
        }

        /// <summary>
        ///  設定データをGUI側に登録しない版
        /// </summary>
        public bool CheckEditValue()
        {
            // Clearing here leaves only this run's findings in the error list that the overload
            // reads.
            m_CheckerAccessor.ClearResults();
            return CheckEditValue( m_CheckerAccessor );
        }

        /// <summary>
        /// 設定データをGUI側に登録しない版
        /// </summary>
        public bool CheckEditValue( CheckerAccessor Checker )
        {
            // ClearError removes cell marks left by an earlier run. The multiple-parameter check
            // runs only if the simple check passed.
            bool bResult = true;
            ItemInfo.ClearError();
            if ( bResult )
            {
                bResult = Checker.CheckSimpleParameter( ItemInfo.NodeID, m_llElementID, m_szChildElementName );
            }

            if ( bResult )
            {
                bResult = Checker.CheckMultipleParameter( ItemInfo.NodeID, m_llElementID,m_szChildElementName );
            }

            // On failure, every checker error is fetched and those for other node IDs are dropped.
            // False is still returned when none belong to this item, so the caller sees a failure
            // with no cell marked.
            if ( !bResult )
            {
                //エラーのあるNodeIDを抽出
                List<ST_PARAM_CHECKRESULT> ListCheckResult = new List<ST_PARAM_CHECKRESULT>();
                Checker.GetErrorInfoList( ref ListCheckResult );
                ListCheckResult.RemoveAll( stCheckResult => stCheckResult.dwChkNodeID != ItemInfo.NodeID );

                //自分に関係のあるエラーがなければそのまま終了
                if ( ListCheckResult.Count == 0 )
                {
                    return bResult;
                }

                foreach ( var item in ListCheckResult )
                {
                    ParamEventArgs args = new ParamEventArgs();
                    args.dwParam1 = item.dwChkNodeID;
                    args.dwParam2 = item.dwSubInfo;
                    args.dwParam3 = item.dwSubInfo2;
                    args.bParam1 = true;
                    int iRow = 0, iCol = 0;
                    // Each remaining result is packed into event arguments so ItemInfo can resolve
                    // its row and column; results it cannot place are skipped.
                    if ( ItemInfo.AnalysisCellPosition( args, ref iRow, ref iCol ) )
                    {
                        ItemInfo.SetError( true, iRow, iCol );
                    }
                }
            }
            return bResult;
        }

        public bool CheckAndRegistEditValue()
        {
            m_CheckerAccessor.ClearResults();
            // Opening the element with 0 must succeed first. Every later exit calls OperateElement
            // with 2 on the same element, including the path where registration fails.
            if ( !EntityAccessor.OperateElement( 0, m_llElementID, m_szChildElementName, false ) )
            {
                return false;
            }

            if ( !RegistNodeEdittingValue( m_CheckerAccessor ) )
            {
                EntityAccessor.OperateElement( 2, m_llElementID, m_szChildElementName, false );
                return false;
            }

            // Errors already raised while registering count as failure, and the item check runs
            // only when there are none. When it runs, its result replaces this value.
            bool bResult = !m_CheckerAccessor.IsError();

            if ( bResult )
            {
                bResult = CheckEditValue( m_CheckerAccessor );
            }

            // The element is closed before errors are shown, whichever way the check went.
            EntityAccessor.OperateElement( 2, m_llElementID, m_szChildElementName, false );
            //エラーがあれば表示
            ChangeErrorItems();
            return bResult;
        }

        /// <summary>
        /// Checkerに対して編集中の値を登録する。
        /// </summary>
        public bool RegistNodeEdittingValue( CheckerAccessor Checker )
        {
            // If the pre-check on ItemInfo fails, registration is skipped and true is returned, so
            // the caller goes on to its own error test instead of stopping.
            if ( !ItemInfo.CheckBeforeCheckSimpleParameter( Checker ) )
            {
                return true;
            }
            return ItemInfo.RegistEditValue();
        }

        public ushort CheckDataStatus()
        {
            return ItemInfo.CheckDataStatus();
        }

        public bool IsIncludeNodeID( uint dwNodeID )
        {
            return ( dwNodeID == ItemInfo.NodeID );
        }

        public bool CheckInputString( int iRow, int iCol, ref string szInputString )
        {
            // TryParse may rewrite the string through ref, so on success the caller gets the text
            // as ItemInfo left it.
            MultiMasterErrorCode errCode = ItemInfo.TryParse( iCol, ref szInputString );
            if ( errCode != MultiMasterErrorCode.NoError )
            {
                ShowErrorMessage( errCode );
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the same parse as CheckInputString but shows no message box, so a bad paste fails
        /// quietly.
        /// </summary>
        public bool CheckPasteString( int iRow, int iCol, ref string szPasteString )
        {
            if ( ItemInfo.TryParse( iCol, ref szPasteString ) != MultiMasterErrorCode.NoError )
            {
                return false;
            }
            return true;
        }

        private void ChangeErrorItems()
        {
            // Only the first checker result is sent in the event, under this element ID with
            // bParam1 set. The checker then shows its own message.
            if ( m_CheckerAccessor.IsError() )
            {
                List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
                m_CheckerAccessor.GetErrorInfoList( ref CheckResultList );
                ParamEventArgs args = new ParamEventArgs();
                args.dwParam1 = CheckResultList[0].dwChkNodeID;
                args.dwParam2 = CheckResultList[0].dwSubInfo;
                args.dwParam3 = CheckResultList[0].dwSubInfo2;
                args.bParam1 = true;
                m_EventTransferInstance.FireEvent<ParamEventArgs>( m_llElementID, EventType.ErrorOccurred, args );
                m_CheckerAccessor.ShowErrorMessage();
            }
        }

        private void ShowErrorMessage( MultiMasterErrorCode errCode )
        {
            if ( errCode == MultiMasterErrorCode.NoError )
            {
                return;
            }
            string szMessage = string.Empty;
            // Each range code selects its text; the two specific-range messages are filled with 1
            // to 16384 and 1 to 8192 as bounds. Any other code leaves the text empty, and the box
            // is still shown.
            switch ( errCode )
            {
                case MultiMasterErrorCode.NetworkRangeError:
                    szMessage = StringResource.Instance.GetString( GXW3StringID.ID_SETTING_OUTOFRANGE );
                    break;
                case MultiMasterErrorCode.RXRYRangeError:
                    szMessage = string.Format( StringResource.Instance.GetString( GXW3StringID.ID_SETTING_OUTOFRANGE_SPEC_RANGE ), 1, 16384 );
                    break;
                case MultiMasterErrorCode.RWrwRangeError:
                    szMessage = string.Format( StringResource.Instance.GetString( GXW3StringID.ID_SETTING_OUTOFRANGE_SPEC_RANGE ), 1, 8192 );
                    break;
            }
            System.Windows.Forms.MessageBox.Show( szMessage, StringResource.Instance.GetString( GXW3StringID.ID_GXW3_NAME ), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk );
        }
    }
}
