/*
 * Drives one EtherNet/IP relation parameter item by wrapping a NetEIPRelationItemInfo and running
 * checks, registration and error reporting around it. Initialize must run first because it stores
 * the element ID and child name that every later call passes on, and it connects the shared
 * checker. BuildItemInfo then loads the window settings, fills ItemInfo and reads the parent
 * node's value into RelationInfoType. CheckAndRegistEditValue writes the edits between SAVE_POINT
 * and SAVE element operations, checks them, and raises an ErrorOccurred event for the first
 * checker error.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	public class NetEIPRelationItemController
    {
        private ulong m_llElementID;
        private string m_szChildElementName;
        /// <summary>
        /// Shared by CheckEditValue(), CheckAndRegistEditValue and ChangeErrorItems, so results
        /// from one call remain until ClearResults is called.
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;
        protected EventTransfer m_EventTransferInstance;
        public NetEIPRelationItemController( EventTransfer EventTransferInstance )
        {
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = "";
            m_CheckerAccessor = new CheckerAccessor();
            ItemInfo = new NetEIPRelationItemInfo();
        }
        public NetEIPRelationItemInfo ItemInfo { get; set; }
        public uint ParentNodeID
        {
            get
            {
                return ItemInfo.ParentNodeID;
            }
        }
        public uint RelationInfoType { get; set; }
        public int TotalRows
        {
            get
            {
                return ItemInfo.TotalRows;
            }
        }
        public bool Initialize( ulong llElementID, string szChildElementName )
        {
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            // Sets the CPU info on the shared StringResource instance before the checker is
            // connected.
            StringResource.Instance.CpuInfo = EntityAccessor.GetOpenCpuInfo( llElementID, "" );
            if ( !m_CheckerAccessor.ConnectChecker() )
            {
                return false;
            }
            return true;
        }
        public bool BuildItemInfo()
        {
            ST_PARAM_WNDINFO_IPRELATION_ITEM stWndInfo;
            if ( !GetIPRelationSetting( out stWndInfo ) )
            {
                return false;
            }
            if ( !ItemInfo.InitializeItemInfo( m_llElementID, m_szChildElementName, stWndInfo ) )
            {
                return false;
            }
            uint dwInvalidValue;
            // The parent node's value becomes RelationInfoType, which later decides whether
            // RegistNodeEdittingValue validates the item before registering it.
            bool bResult = ItemInfo.GetTargetNodeValue( ItemInfo.ParentNodeID, out dwInvalidValue );
            RelationInfoType = dwInvalidValue;
            return bResult;
        }
        private bool GetIPRelationSetting( out ST_PARAM_WNDINFO_IPRELATION_ITEM stWndInfo )
        {
            ParameterDataAccessor pramdata = new ParameterDataAccessor();
            if ( !pramdata.ConnectParameterData( m_llElementID ) )
            {
                // The out parameter must be assigned on this early return; a default struct is
                // used.
                stWndInfo = new ST_PARAM_WNDINFO_IPRELATION_ITEM();
                return false;
            }
            if ( !pramdata.GetWndInfo_IPRelation( out stWndInfo ) )
            {
                return false;
            }
            return true;
        }
        public OperationData RestoreDefaultValue( int iRow = -1, int iCol = -1, int iRowCount = 1, int iColCount = 1 )
        {
            return ItemInfo.RestoreDefaultValue( iRow, iCol, iRowCount, iColCount );
        }
        public bool ApplyEditValue()
        {
            return ItemInfo.ApplyEditValue();
        }
        public bool IsDefaultValue()
        {
            return ItemInfo.IsDefaultValue();
        }
        public bool IsModified()
        {
            return ItemInfo.IsModified();
        }
        /// <summary>
        /// Empty input is accepted without a check. On a check error the message goes through a new
        /// CheckerAccessor, and false is returned even if that connection fails.
        /// </summary>
        public bool CheckInputString( int iCol, string szInputString )
        {
            if ( string.IsNullOrEmpty( szInputString ) )
            {
                return true;
            }
            InputErrCode dwUIError = ItemInfo.CheckValueString( iCol, szInputString );
            if ( dwUIError != InputErrCode.NoError )
            {
                CheckerAccessor acc = new CheckerAccessor();
                if ( !acc.ConnectChecker() )
                {
                    return false;
                }
                acc.MakeUIError( (uint)dwUIError, 0, 0, 0 );
                acc.ShowErrorMessage();
                return false;
            }
            return true;
        }
		public bool CheckEditValue()
		{
            m_CheckerAccessor.ClearResults();
            return CheckEditValue( m_CheckerAccessor );
        }
        /// <summary>
        /// Runs the simple check and then the multiple check, stopping at the first failure.
        /// Failures are then filtered to this item's node; if none remain, false is still returned
        /// but no error is set on ItemInfo.
        /// </summary>
        public bool CheckEditValue( CheckerAccessor Checker )
        {
            ItemInfo.ClearError();
            bool bResult = true;
            if ( bResult )
            {
                bResult = Checker.CheckSimpleParameter( ItemInfo.NodeID, m_llElementID, m_szChildElementName );
            }
            if ( bResult )
            {
                bResult = Checker.CheckMultipleParameter( ItemInfo.NodeID, m_llElementID, m_szChildElementName );
            }
            if ( !bResult )
            {
                List<ST_PARAM_CHECKRESULT> errorList = new List<ST_PARAM_CHECKRESULT>();
                Checker.GetErrorInfoList( ref errorList );
                errorList.RemoveAll( ( ST_PARAM_CHECKRESULT stCheckResult ) =>
                {
                    return stCheckResult.dwChkNodeID != ItemInfo.NodeID;
                } );
                if ( 0 == errorList.Count )
                {
                    return bResult;
                }
                ItemInfo.SetError( errorList );
            }
            return bResult;
        }
        public bool CheckEditItem( CheckerAccessor Checker )
        {
            if ( ItemInfo.CheckAll( Checker ) )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Every exit after a successful SAVE_POINT issues SAVE for the same element. The check
        /// step runs only if registration left no checker error, so the result is false whenever
        /// the checker already holds an error.
        /// </summary>
        public bool CheckAndRegistEditValue()
        {
            m_CheckerAccessor.ClearResults();
            if ( !EntityAccessor.OperateElement( (uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llElementID, m_szChildElementName, false ) )
            {
                return false;
            }
            if ( ItemInfo.SetEntityIPRelationInfo_Type() != ParamErr.Success )
            {
                EntityAccessor.OperateElement( (uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false );
                return false;
            }
            if ( !RegistNodeEdittingValue( m_CheckerAccessor ) )
            {
                EntityAccessor.OperateElement( (uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false );
                return false;
            }
            bool bResult = !m_CheckerAccessor.IsError();
            if ( bResult )
            {
                bResult = CheckEditValue( m_CheckerAccessor );
            }
            EntityAccessor.OperateElement( (uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false );
            ChangeErrorItems();
            return bResult;
        }
        public bool RegistNodeEdittingValue( CheckerAccessor Checker )
        {
            // For relation types 2 and 3 the whole item is checked first; if that check fails,
            // nothing is registered but true is returned, leaving the errors in the checker for
            // the caller to see.
            if ( ( 2 == RelationInfoType ) ||
                 ( 3 == RelationInfoType ) )
            {
                if ( !CheckEditItem( Checker ) )
                {
                    return true;
                }
            }
            return ItemInfo.RegistEditValue();
        }
        public ushort CheckDataStatus()
        {
            return ItemInfo.CheckDataStatus();
        }
		public bool IsIncludeNodeID( uint dwNodeID )
        {
            return dwNodeID == ItemInfo.NodeID;
        }
        /// <summary>
        /// Unlike CheckInputString, the row is not used, empty strings are passed to the check, and
        /// no error message is shown.
        /// </summary>
        public bool CheckPasteString( int iRow, int iCol, string szPasteString )
        {
            return ItemInfo.CheckValueString( iCol, szPasteString ) == InputErrCode.NoError;
        }
        public void UpdateIPRelationInfoType( ParamEventArgs args )
        {
            // Stays 0 when the event's parameter is not an unsigned-integer parameter.
            uint dwParam = 0;
            CGCParam_IntermediateParam_UInteger cgcParam = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if ( cgcParam != null )
            {
                cgcParam.GetUInteger( ref dwParam );
			}
			ItemInfo.UpdateIPRelationInfoType( dwParam );
        }
        /// <summary>
        /// Column 1 is limited by the network number length and column 2 by the station number
        /// length; int.MaxValue means no limit for other columns.
        /// </summary>
        public int Max_Length( int Col )
        {
            if ( 1 == Col )
            {
                return ItemInfo.NetworkNoLength;
            }
            if ( 2 == Col ) //局番
            {
                return ItemInfo.StationNoLength;
            }
            return int.MaxValue;
        }
        private void ChangeErrorItems()
        {
            // Reports only the first error in the list: its node ID and two sub-info values go
            // into the event, with bParam1 set, before the message is shown.
            if ( m_CheckerAccessor.IsError() )
            {
                List<ST_PARAM_CHECKRESULT> errorList = new List<ST_PARAM_CHECKRESULT>();
                m_CheckerAccessor.GetErrorInfoList( ref errorList );
                ParamEventArgs args = new ParamEventArgs();
                args.dwParam1 = errorList[ 0 ].dwChkNodeID;
                args.dwParam2 = errorList[ 0 ].dwSubInfo;
                args.dwParam3 = errorList[ 0 ].dwSubInfo2;
                args.bParam1 = true;
                m_EventTransferInstance.FireEvent<ParamEventArgs>( m_llElementID, EventType.ErrorOccurred, args );
                m_CheckerAccessor.ShowErrorMessage();
            }
        }
    }
}
