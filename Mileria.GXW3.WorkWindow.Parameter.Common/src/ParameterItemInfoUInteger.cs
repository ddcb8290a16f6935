/*
 * Unsigned integer parameter cell that keeps its default and edited values as display strings in
 * scaled units. Display values are the stored number divided by Unit, and registration and
 * notifications multiply back by Unit. Edits are normalised by TryParse, may be vetoed in
 * NotifyBeforeChange, and accepted edits set Modified and fire NotifyChange. InitializeItem must
 * run first: it fills both strings and subscribes station-number items to events so their values
 * follow other nodes.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// 設定アイテム情報を格納するクラス(UINT型)
    /// </summary>
    public class ParameterItemInfoUInteger : ParameterItemInfo
    {
        /// <summary>
        /// Default already divided by Unit, or empty when DefaultValue is empty; compared as a
        /// string with the edit value.
        /// </summary>
        private string m_szDefaultValue;
        /// <summary>
        /// Current displayed value in scaled units; empty means no entry, which RegistValue handles
        /// separately.
        /// </summary>
        private string m_szEditValue;

        /// <summary>
        /// Constructor
        /// </summary>
        public ParameterItemInfoUInteger( EventTransfer EventTransferInstance ) : base( EventTransferInstance )
        {
            m_szDefaultValue = "";
            m_szEditValue = "";
        }

        /// <summary>
        /// Returns false when DefaultValue is not a valid uint or the entity read fails, and then
        /// skips the subscriptions below. Both values are divided by Unit and truncated to uint, so
        /// a stored 12345 with Unit 100 shows as 123.
        /// </summary>
        public override bool InitializeItem()
        {
            // 設定値の初期化
            if( !string.IsNullOrEmpty( DefaultValue ) )
            {
                uint dwValue = 0;
                if( !uint.TryParse( DefaultValue, out dwValue ) )
                {
                    return false;
                }

                // 単位補正 (xxxxx / 1 , xxxxx / 100 => x.xx )
                dwValue = ( uint )( dwValue / Unit );

                m_szDefaultValue = dwValue.ToString();
            }
            // エンティティからの初期化
            if( GetEntitySettingValue() )
            {
                uint dwValue = 0;
                uint dwRet = m_EntityAccessor.GetEditingValue_UInteger( NodeID, ref dwValue );
                if( dwRet != 0 )
                {
                    return false;
                }

                // 単位補正 (xxxxx / 1 , xxxxx / 100 => x.xx )
                dwValue = ( uint )( dwValue / Unit );

                // 255の場合、未入力として表示
                if( ( dwValue == 255 ) && ( NodeID == 7005 ) )
                {
                    // Node 7005 holds 255 in the entity for "no entry", and RegistValue writes 255
                    // back when this string is empty, so the two stay paired.
                    m_szEditValue = "";
                }
                else
                {
                    m_szEditValue = dwValue.ToString();
                }
            }

            // MNET/H 局番関連
            if( ( NID.MNET_StationNo == NodeID ) || ( NID.MNET_StationNoB == NodeID ) )
            {
                // 構成設定の変更通知。局種別の属性変化に応じて局番を変更する
                m_EventTransferInstance.SetNotify( m_EntityAccessor.ConnectElementID, NID.MNET_Composition_Setting, new EventFuncParamArgs( UpdatedMNETCompositionSetting ) );
            }
            // 局番の同期
            if( EditorType == 2 )
            {
                // EditorType 2 items mirror a node. The A-side and validity-check station numbers
                // follow their own node, and the B-side item listens to the A-side number and
                // stores it plus one. These items are also excluded from RestoreDefaultValue.
                if( NID.MNET_StationNo == NodeID )
                {
                    // 局番設定値で更新
                    m_EventTransferInstance.SetNotify( m_EntityAccessor.ConnectElementID, NID.MNET_StationNo, new EventFuncParamArgs( UpdateStationNo ) );
                }
                else if( NID.ENET_OwnNode_CommValidity_Setting_StationNo == NodeID )
                {
                    // 局番設定値で通信正常診断設定更新
                    m_EventTransferInstance.SetNotify( m_EntityAccessor.ConnectElementID, NID.ENET_OwnNode_CommValidity_Setting_StationNo, new EventFuncParamArgs( UpdateStationNo ) );
                }
                else if(  NID.MNET_StationNoB == NodeID )
                {
                    // 局番設定値でB側局番更新
                    m_EventTransferInstance.SetNotify( m_EntityAccessor.ConnectElementID, NID.MNET_StationNo, new EventFuncParamArgs( UpdateStationNoForB ) );
                }
            }
            return true;
        }

        /// <summary>
        /// An empty value shows as empty with no unit suffix; otherwise UnitStr is appended after a
        /// single space.
        /// </summary>
        public override void GetValueString( ref string szString )
        {
            if( string.IsNullOrEmpty( m_szEditValue ) )
            {
                szString = "";
            }
            else
            {
                szString = m_szEditValue;

                if( !string.IsNullOrEmpty( UnitStr ) )
                {
                    szString = szString + " " + UnitStr;
                }
            }
        }

        /// <summary>
        /// Input is normalised first, so "007" becomes "7" and equals an existing "7", giving no
        /// change. The returned EdittingData stays as constructed when nothing changed, either
        /// because the value matched or because a listener cancelled.
        /// </summary>
        public override EdittingData SetValueString( string szString )
        {
            EdittingData edittingData = new EdittingData();

            string szReviceString = szString;
            TryParse( szString, ref szReviceString );
            if( ( szReviceString != m_szEditValue ) && ( NotifyBeforeChange( szReviceString ) ) )
            {
                edittingData.Col = DispCol;
                edittingData.Row = DispRow;
                edittingData.BeforeString = m_szEditValue;
                edittingData.AfterString = szReviceString;

                // Before and after strings are captured before overwriting so the caller can
                // record the edit; Modified and NotifyChange follow once the new value is in
                // place.
                m_szEditValue = szReviceString;

                Modified = true;

                NotifyChange( m_szEditValue );
            }

            return ( edittingData );
        }

        /// <summary>
        /// Both overloads register through RegistValue, this one with the current edit value and
        /// the other with an explicit string.
        /// </summary>
        public override bool RegistEditValue()
        {
            return RegistValue( m_szEditValue );
        }

        public override bool RegistEditValue( string szEditValue )
        {
            return RegistValue( szEditValue );
        }

        public override EdittingData RestoreDefaultValue()
        {
            EdittingData edittingData = new EdittingData();

            // Skipped for EditorType 2 items, whose value is driven by another node. It is also
            // skipped when the value already equals the default or a listener vetoes the change.
            if( ( m_szEditValue != m_szDefaultValue ) && ( 2 != EditorType ) && ( NotifyBeforeChange( m_szDefaultValue ) ) )
            {
                Modified = true;

                edittingData.Col = DispCol;
                edittingData.Row = DispRow;
                edittingData.BeforeString = m_szEditValue;
                edittingData.AfterString = m_szDefaultValue;

                m_szEditValue = m_szDefaultValue;

                NotifyChange( m_szEditValue );
            }

            return ( edittingData );
        }

        public override bool IsDefaultValue()
        {
            return ( m_szEditValue == m_szDefaultValue );
        }

        public override bool IsNumericItem()
        {
            return true;
        }

        /// <summary>
        /// Returns 2 for non-empty text that is not a valid uint, such as negatives, decimals or
        /// values out of range, and leaves szReviceString as the caller set it. Empty text becomes
        /// "0" only when IsValidSetting is false. A successful parse rewrites the text in canonical
        /// form.
        /// </summary>
        public override uint TryParse( string szString, ref string szReviceString, bool bMessage = false )
        {
            uint dwRet = 0;
            string szTempValue = szString;

            if( string.IsNullOrEmpty( szTempValue ) )
            {
                if( !IsValidSetting() )
                {
                    uint dwTemp = 0;

                    szReviceString = dwTemp.ToString();
                }
            }
            else
            {
                uint dwTemp = 0;
                if( !uint.TryParse( szTempValue, out dwTemp ) )
                {
                    dwRet = 2;
                }
                else
                {
                    szReviceString = dwTemp.ToString();
                }
            }
            return ( dwRet );
        }

        public override string GetClipString()
        {
            // An invalid item copies its InvalidValue placeholder if it has one; otherwise the raw
            // edit value is copied without the unit suffix GetValueString adds.
            if( ( false == ItemValid ) && ( "" != InvalidValue ) )
            {
                return ( InvalidValue );
            }
            else
            {
                return ( m_szEditValue );
            }
        }

        #region "Notify"

        // Changed MNET Composition Setting
        /// <summary>
        /// MNET構成の変更に伴い、局番をオートで変更する
        /// </summary>
        /// <param name="args"></param>
        public void UpdatedMNETCompositionSetting( ParamEventArgs args )
        {
            // Ignores events whose payload is not a composition list. The item takes the station
            // number of the first listed station whose type equals the sub-master type chosen
            // below. That number goes through SetValueString so the usual notifications run.
            CGCParam_IntermediateParam_NetCComposition intParam = args.IntParam as CGCParam_IntermediateParam_NetCComposition;
            if( intParam == null )
            {
                return;
            }

            // エンティティからコンポーネント名を取得
            ParameterDataAccessor connectAccessor = new ParameterDataAccessor();
            if( !connectAccessor.ConnectParameterData( m_EntityAccessor.ConnectElementID ) )
            {
                return;
            }

            String szComponentName = args.String;
            // Proceeds for a component that is both a field-unit kind and a sub-master kind, for
            // one specific component name, or for another name only when this item is the B-side
            // station number. One of those names also switches the station type constant.
            if( ( ( connectAccessor.IsCCIEFieldUnitKind( szComponentName ) )
                && ( connectAccessor.IsSubMasterUnitKind( szComponentName ) ) )
                || ( ( "RJ71GN11SubMaster" == szComponentName )
                    || ( ( "RedundantFieldMaster" == szComponentName )
                        && ( NodeID == NID.MNET_StationNoB ) ) ) )
            {
                // 対象の局種別を判定
                uint SubStationType = CCIEField_NetStationType.SubMaster;
                if( szComponentName == "RJ71GN11SubMaster" )
                {
                    SubStationType = CCIENexus_NetStationType.SubMaster;
                }

                // 数を数える
                uint dwCount = 0;
                intParam.GetNetCCompositionListSize( ref dwCount );
                // Stops at the first matching entry; if none matches, the value is left unchanged.
                for( uint dwIndex = 0; dwIndex < dwCount; ++dwIndex )
                {
                    ST_PARAM_NETCCOMPOSITION stNetCComposition = new ST_PARAM_NETCCOMPOSITION();
                    intParam.GetNetCCompositionAt( ref stNetCComposition, dwIndex );
                    if( SubStationType == stNetCComposition.dwStationType )
                    {
                        SetValueString( stNetCComposition.dwStNo.ToString() );
                        return;
                    }

                }
            }
        }

        /// <summary>
        /// 局番を設定値と同期
        /// </summary>
        /// <param name="args"></param>
        public void UpdateStationNo( ParamEventArgs args )
        {
            // Copies the other node's raw value straight into the edit string. This bypasses
            // NotifyBeforeChange, NotifyChange and the Unit division, and it marks the item
            // Modified.
            uint dwValue = 0;
            CGCParam_IntermediateParam_UInteger intParam = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if( intParam != null )
            {
                intParam.GetUInteger( ref dwValue );
                m_szEditValue = dwValue.ToString();
                Modified = true;
            }
        }

        /// <summary>
        /// MNET/Hの予備局の局番を設定値と同期
        /// </summary>
        /// <param name="args"></param>
        public void UpdateStationNoForB( ParamEventArgs args )
        {
            uint dwValue = 0;
            CGCParam_IntermediateParam_UInteger intParam = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if( intParam != null )
            {
                intParam.GetUInteger( ref dwValue );
                // The B-side number is one more than the A-side value, so an A-side 3 gives 4.
                dwValue++;
                m_szEditValue = dwValue.ToString();
                Modified = true;
            }
        }
        #endregion

        #region "Private Methods"
        /// <summary>
        /// Empty input writes 255 and registers with true for node 7005; for any other node it
        /// writes nothing and registers with false. Non-empty input is parsed and multiplied by
        /// Unit before writing, so "5" with Unit 100 stores 500. Any failed parse, status or
        /// registration returns false.
        /// </summary>
        private bool RegistValue( string szValue )
        {
            // 値チェック
            if( string.IsNullOrEmpty( szValue ) )
            {
                // 特定ノードは未入力時に255を登録
                if( NodeID == 7005 )
                {
                    uint dwSetValue = 255;
                    uint dwRet = m_EntityAccessor.SetEditingValue_UInteger( NodeID, ref dwSetValue );
                    if( dwRet != 0 )
                    {
                        return false;
                    }
                    if( !RegistSetting( true ) )
                    {
                        return false;
                    }
                }
                else
                {
                    return RegistSetting( false );
                }
            }
            else
            {
                uint dwSetValue = 0;
                if( !uint.TryParse( szValue, out dwSetValue ) )
                {
                    return false;
                }

                // 単位補正(1倍 or 10の整数倍)
                double dScaledValue = ( double )dwSetValue * Unit;
                // The product is computed in double so an oversized result is caught before the
                // entity is touched; 50000000 with Unit 100 gives 5000000000, above uint.MaxValue,
                // and returns false.
                if( dScaledValue > System.UInt32.MaxValue )
                {
                    return false;
                }
                dwSetValue = ( uint )dScaledValue;

                uint dwRet = m_EntityAccessor.SetEditingValue_UInteger( NodeID, ref dwSetValue );
                if( dwRet != 0 )
                {
                    return false;
                }

                if( !RegistSetting( true ) )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs up to two vetoable notifications. If the setting is valid and SetNodeID has a
        /// listener, it first sends whether the value is non-empty. Only if that was not cancelled
        /// and NodeID has a listener, it sends the value multiplied by Unit; empty or non-numeric
        /// text skips this stage. Any cancel returns false.
        /// </summary>
        private bool NotifyBeforeChange( string szValue )
        {
            bool bRet = true;
            if( ( IsValidSetting() ) && ( m_EventTransferInstance.IsRegistBeforeNode( m_EntityAccessor.ConnectElementID, SetNodeID ) ) )
            {
                ParamEventArgs args = m_EntityAccessor.CreateIntParamData_Boolean( !string.IsNullOrEmpty( szValue ) );

                m_EventTransferInstance.FireNotifyBefore( m_EntityAccessor.ConnectElementID, SetNodeID, args );

                bRet = ( !args.Cancel );
            }

            if( ( bRet ) && ( m_EventTransferInstance.IsRegistBeforeNode( m_EntityAccessor.ConnectElementID, NodeID ) ) )
            {
                uint dwValue = 0;
                if( uint.TryParse( szValue, out dwValue ) )
                {
                    // 単位補正(1倍 or 10の整数倍)
                    double dMapwValue = dwValue * Unit;

                    ParamEventArgs args = m_EntityAccessor.CreateIntParamData_UInteger( (uint)dMapwValue );

                    // bParam1 marks values at or above uint.MaxValue divided by Unit, whose
                    // product may not fit the uint payload, so the full value is also sent as
                    // text. For example, 50000000 with Unit 100 is sent as "5000000000".
                    bool bRange = ( ( System.UInt32.MaxValue / Unit ) <= dwValue );
                    args.bParam1 = bRange;
                    if( bRange )
                    {
                        // 範囲外の場合は文字列で値を渡す
                        args.String = ( ( ulong )dMapwValue ).ToString();
                    }

                    m_EventTransferInstance.FireNotifyBefore( m_EntityAccessor.ConnectElementID, NodeID, args );

                    bRet = ( !args.Cancel );
                }
            }

            return ( bRet );
        }

        /// <summary>
        /// Sends the same two payloads as NotifyBeforeChange but without cancellation; unlike the
        /// SetNodeID notification, the NodeID one does not depend on IsValidSetting.
        /// </summary>
        private void NotifyChange( string szValue )
        {
            if( ( IsValidSetting() ) && ( m_EventTransferInstance.IsRegistNode( m_EntityAccessor.ConnectElementID, SetNodeID ) ) )
            {
                ParamEventArgs args = m_EntityAccessor.CreateIntParamData_Boolean( !string.IsNullOrEmpty( szValue ) );

                m_EventTransferInstance.FireNotify( m_EntityAccessor.ConnectElementID, SetNodeID, args );
            }
            if( m_EventTransferInstance.IsRegistNode( m_EntityAccessor.ConnectElementID, NodeID ) )
            {
                uint dwValue = 0;
                if( uint.TryParse( szValue, out dwValue ) )
                {
                    // 単位補正(1倍 or 10の整数倍)
                    double dMapwValue = dwValue * Unit;

                    ParamEventArgs args = m_EntityAccessor.CreateIntParamData_UInteger( (uint)dMapwValue );

                    bool bRange = ( ( System.UInt32.MaxValue / Unit ) <= dwValue );
                    args.bParam1 = bRange;
                    if( bRange )
                    {
                        // 範囲外の場合は文字列で値を渡す
                        args.String = ( ( ulong )dMapwValue ).ToString();
                    }

                    m_EventTransferInstance.FireNotify( m_EntityAccessor.ConnectElementID, NodeID, args );
                }
            }
        }
        #endregion
    }
}
