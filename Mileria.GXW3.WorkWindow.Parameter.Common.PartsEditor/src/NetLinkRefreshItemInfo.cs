/*
 * Holds one row of a network link refresh settings grid as eleven column strings, fills that row
 * from a stored ST_PARAM_LINKREFLESH_SETTING, and turns user edits, range clears and restores into
 * undo records plus a change event. Each editing path copies the current row, writes the changed
 * columns, lets a RefreshDataComplement recompute columns 1 to 10, and diffs old against new into
 * EdittingData entries. It then calls NotifyChange, which rebuilds a setting struct through
 * CreateEntityData and fires it through the EventTransfer for this element and node. Which columns
 * are editable, which values count as defaults and which pulldown entries are accepted all depend
 * on inherited state such as SettingType, DefaultPara, NodeID, m_bIsCCIEFBasicRefreshSetting and
 * m_bHideOtherTypeRow. Two structs at the end hold a grid column's fixed layout and a refresh
 * window's point count and device range, which can be shown in decimal or as five-digit hex.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    // ネットワークリフレッシュ情報用 (各行) //
    public class NetLinkRefreshItemInfo : NetLinkRefreshAttribute
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="llElementID">データ識別</param>
        /// <param name="eventTransferInstance">イベントトランスファインスタンス</param>
        public NetLinkRefreshItemInfo( ulong llElementID, EventTransfer eventTransferInstance )
        {
            // The event transfer instance and element ID are kept only for NotifyChange, which
            // checks that the node is registered under this element and then fires through the
            // same instance.
            m_EventTransferInstance      = eventTransferInstance;
            m_llElementID                = llElementID;

            m_bModified                  = false;
            m_bAssignMethod              = false;
            // There is one error flag for each column index from 0 to 10. The array must be
            // allocated before SetError(false) runs, because SetError writes into every slot.
            m_bItemError                 = new bool[ 11 ];
            SetError( false );
            // Every column starts as "" rather than null, so the string comparisons and
            // IsNullOrEmpty checks in the other methods see an empty cell from the start.
            m_szEditValue                = new string[ 11 ];
            for( int i = 0; i < 11; ++i )
            {
                m_szEditValue[ i ]       = "";
            }
            // Visible is a plain auto-property, and each new row starts out visible.
            Visible                      = true;
        }

        #region プロパティ
        /// <summary>
        /// 編集値が変更されているかどうかを
        /// 取得、設定する
        /// </summary>
        public bool Modified
        {
            // Modified is set to true by SetValueString, ClearValue_Range and
            // RestoreDefaultValue_Range, and only ApplyEditValue clears it again.
            get { return( m_bModified ); }
            set{ m_bModified = value; }
        }

        /// <summary>
        /// データインデックスを取得、設定する
        /// </summary>
        public uint DataIndex
        {
            // DataIndex is sent as dwParam1 of the change event in NotifyChange, so listeners can
            // tell which stored entry the row belongs to.
            get { return( m_dwDataIndex ); }
            set { m_dwDataIndex = value; }
        }

        /// <summary>
        /// 表示行を取得、設定する
        /// </summary>
        public int DispRow
        {
            // DispRow is copied into the Row of each EdittingData that CreateUndoList builds.
            get { return( m_iDispRow ); }
            set { m_iDispRow = value; }
        }

        /// <summary>
        /// 転送点数種別を取得、設定する
        /// </summary>
        public bool AssignMethod
        {
            // AssignMethod is passed to every RefreshDataComplement built outside InitializeItem.
            // It also decides whether column 2 or column 4 is locked: false locks column 2, and
            // true locks column 4.
            get { return(m_bAssignMethod); }
            set { m_bAssignMethod = value; }
        }

        /// <summary>
        /// 表示/非表示 を取得して、設定する
        /// </summary>
        public bool Visible { get; set; }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// ネットワークリフレッシュアイテムを初期化する
        /// </summary>
        /// <param name="stProjData">リフレッシュ情報</param>
        public bool InitializeItem( ST_PARAM_LINKREFLESH_SETTING stProjData, UInt32 dwRegIndex )
        {
            // Column 0 holds a row label. For remote head device transfer it is the one-based
            // index, so a dwRegIndex of 0 shows as "1".
            if( m_bIsRemoteHeadDeviceTransfer )
            {
                m_szEditValue[ 0 ]          = ( dwRegIndex + 1 ).ToString();
            }
            else if( SettingType == (uint)NetLinkRefreshApp.RefreshType.BX_SETTING )
            {
                // A BX row gets "-" in column 0 and "SB" in column 1. The unit device address is
                // filled in here only when rows of other types are hidden.
                m_szEditValue[ 0 ]          = "-";
                m_szEditValue[ 1 ]          =  "SB";
                if( m_bHideOtherTypeRow )
                {
                    m_szEditValue[ 3 ]      = GetDevAddrString( (uint)stProjData.stUnitDevice.ucDevCode,
                                                               (uint)stProjData.stUnitDevice.dwDevNo );
                }
                // Returning here with zero send points keeps the "SB" label, because the later
                // step that rewrites column 1 from the device code is skipped.
                if( stProjData.dwSendPoint == 0 )
                {
                    return( true );
                }
            }
            else if( SettingType == (uint)NetLinkRefreshApp.RefreshType.WX_SETTING )
            {
                // A WX row is handled the same way as a BX row, but with "SW" as the column 1
                // label.
                m_szEditValue[ 0 ]          = "-";
                m_szEditValue[ 1 ]          =  "SW";
                if( m_bHideOtherTypeRow )
                {
                    m_szEditValue[ 3 ]      = GetDevAddrString( (uint)stProjData.stUnitDevice.ucDevCode,
                                                               (uint)stProjData.stUnitDevice.dwDevNo );
                }
                if(stProjData.dwSendPoint == 0)
                {
                    return( true );
                }
            }
            else
            {
                // Every other setting type labels the row with dwRegIndex minus one, so a
                // dwRegIndex of 5 shows as "4".
                m_szEditValue[ 0 ]          = ( dwRegIndex - 1 ).ToString();
            }

            if( stProjData != null ){
                // Column 1 is replaced with the device code name of the unit device. For BX or WX
                // rows with a non-zero send point this overwrites "SB" or "SW".
                m_szEditValue[ 1 ]          = GetDevCodeString( (uint)stProjData.stUnitDevice.ucDevCode, false );

                // When m_bIsCCIEFBasicRefreshSetting is set and the send point is zero, only the
                // label and the device columns are filled. The recalculation below is skipped.
                if( m_bIsCCIEFBasicRefreshSetting && stProjData.dwSendPoint == 0 )
                {
                    return( true );
                }
                else if( m_bHideOtherTypeRow && stProjData.dwSendPoint == 0 )
                {
                    // When other-type rows are hidden and the send point is zero, the address and
                    // the input type are shown without a transfer point or CPU side. The method
                    // returns before the recalculation.
                    m_szEditValue[ 3 ]      = GetDevAddrString( (uint)stProjData.stUnitDevice.ucDevCode,
                                                                (uint)stProjData.stUnitDevice.dwDevNo );
                    m_szEditValue[ 6 ]      = GetDevInputTypeString( stProjData.wCpuDevType );
                    return( true );
                }
                else
                {
                    // The full path fills the address, the transfer point count and the input
                    // type, and then fills the CPU side in columns 7 and 9.
                    m_szEditValue[ 3 ]      = GetDevAddrString( (uint)stProjData.stUnitDevice.ucDevCode,
                                                                (uint)stProjData.stUnitDevice.dwDevNo );
                    m_szEditValue[ 2 ]      = GetTransferPointString( stProjData.stUnitDevice.ucDevCode,
                                                                      stProjData.dwSendPoint                 );
                    m_szEditValue[ 6 ]      = GetDevInputTypeString( stProjData.wCpuDevType );
                    // For the two label input types, szCpuLabel is stored as it is in column 7 and
                    // column 9 stays empty. For other types it is split into a device code name
                    // (column 7) and a device address (column 9).
                    if( stProjData.wCpuDevType == (ushort)NetLinkRefreshApp.LinkRefreshDevInputType.LABEL_DEVICE ||
                        stProjData.wCpuDevType == (ushort)NetLinkRefreshApp.LinkRefreshDevInputType.PLC_SETTING_LABEL )
                    {
                        m_szEditValue[ 7 ] = stProjData.szCpuLabel;
                    }
                    else
                    {
                        m_szEditValue[ 7 ] = GetDevCodeString( stProjData.szCpuLabel );
                        m_szEditValue[ 9 ] = GetDevAddrString( stProjData.szCpuLabel );
                    }
                }

                // 再計算 //
                RefreshDataComplement cCalcData = new RefreshDataComplement( this, true, m_szEditValue );
                // The recalculation feeds the address in column 3 to a RefreshDataComplement built
                // with true for the assign-method flag, whatever AssignMethod currently holds.
                // Only columns 4, 10 and 8 are copied back from it.
                cCalcData.SetData( m_szEditValue[ 3 ], 3, m_bIsRemoteHeadDeviceTransfer, m_bHideOtherTypeRow );
                m_szEditValue[ 4 ] = cCalcData.GetCompliteString( 4 );
                m_szEditValue[ 10 ] = cCalcData.GetCompliteString( 10 );
                m_szEditValue[ 8 ] = cCalcData.GetCompliteString( 8 );
            }

            return( true );
        }

        /// <summary>
        /// 文字列値を取得する
        /// </summary>
        /// <param name="szString">文字列(出力)</param>
        /// <param name="iCol">項目位置</param>
        public void  GetValueString( ref string szString, int iCol )
        {
            // The string is handed back through the ref parameter. iCol must lie between 0 and 10,
            // or the array index throws IndexOutOfRangeException.
            szString = m_szEditValue[ iCol ];
        }

        /// <summary>
        /// 文字列値を項目位置に対して設定する
        /// </summary>
        /// <param name="szString">コントロール入力文</param>
        /// <param name="iCol">項目位置</param>
        /// <returns>設定後の編集データ</returns>
        public List< EdittingData> SetValueString( string szString, int iCol )
        {
            // An empty list is returned whenever nothing changes, so the caller records no undo
            // step.
            List< EdittingData > cEditList = new List< EdittingData >();

            // 入力の判定 & 入力文字列取得 //
            string szInputString = "";
            // Only the normalized string is used here. szInputString stays "" unless TryParse
            // accepts the input, in which case numeric columns are upper-cased and a single space
            // in a pulldown becomes empty. No dialogs appear, because bMessage is false.
            TryParse( szString, iCol, false, ref szInputString );

            // プルダウンの要素に無いものは、処理しない //
            if( false == IsExistComboSelection( iCol, szString ) )
            {
                return( cEditList );
            }

            // プルダウンの要素の値に対して値が変更される時のみ //
            string[] szOldEditValue = new string[ 11 ];
            // The snapshot taken before the change is what CreateUndoList compares against to find
            // the columns that changed.
            m_szEditValue.CopyTo( szOldEditValue, 0 );
            // If the normalized value equals the stored one, the row is left untouched. In that
            // case no event fires and the list stays empty.
            if( szInputString != m_szEditValue[ iCol ] )
            {
                m_szEditValue[ iCol ] = szInputString;
                Modified = true;
                // The complement recalculates the dependent cells from the changed column. The
                // loop copies columns 1 to 10 back, so column 0, the row label, is never rewritten
                // by an edit.
                RefreshDataComplement cCalcData = new RefreshDataComplement( this, AssignMethod, m_szEditValue );
                cCalcData.SetData( szInputString, iCol, m_bIsRemoteHeadDeviceTransfer, m_bHideOtherTypeRow );
                for( int i = 1; i <= 10; ++i )
                {
                    m_szEditValue[ i ] = cCalcData.GetCompliteString( i );
                }
                // The undo list is built and the event is fired only after m_szEditValue holds the
                // final values, so the entity data sent by NotifyChange reflects the edit.
                CreateUndoList( szOldEditValue, out cEditList, AttributeOperation.EDIT );
                NotifyChange();
            }
            return( cEditList );
        }

        /// <summary>
        /// 値をクリアする
        /// </summary>
        /// <param name="iBeginCol">Copy/Cut処理における位置の始め</param>
        /// <param name="iLastCol">Copy/Cut処理における位置の最後</param>
        /// <returns>消去後の編集データ</returns>
        public List< EdittingData > ClearValue_Range( int iBeginCol, int iLastCol )
        {
            // A range clear empties every editable, non-empty column from iBeginCol to iLastCol,
            // recalculates the row and returns one undo entry for each column that changed.
            List< EdittingData > cEditList = new List< EdittingData >();

            string[] szOldEditValue = new string[ 11 ];
            m_szEditValue.CopyTo( szOldEditValue, 0 );
            RefreshDataComplement cCalcData = new RefreshDataComplement( this, AssignMethod, m_szEditValue );
            for( int iCol = iBeginCol; iCol <= iLastCol; ++iCol )
            {
                // Whether a column is read-only is judged against the snapshot taken before the
                // clear. Columns that are already empty are skipped, and each cleared column is
                // passed in column order to the same RefreshDataComplement.
                if( ( false == IsReadOnlyCol( iCol, szOldEditValue ) ) && ( "" != szOldEditValue[ iCol ] ) )
                {
                    // Modified may already be true from an earlier, uncommitted edit. In that case
                    // NotifyChange fires even if this range cleared nothing.
                    Modified = true;
                    m_szEditValue[ iCol ] = "";
                    cCalcData.SetData( m_szEditValue[ iCol ], iCol, m_bIsRemoteHeadDeviceTransfer, m_bHideOtherTypeRow );
                }
            }
            // The computed strings are copied back even when no column was cleared, and the undo
            // list then holds only the columns whose text differs from the snapshot.
            for( int i = 1; i <= 10; ++i )
            {
                m_szEditValue[ i ] = cCalcData.GetCompliteString( i );
            }
            CreateUndoList( szOldEditValue, out cEditList, AttributeOperation.EDIT );

            if( Modified )
            {
                NotifyChange();
            }

            return( cEditList );
        }

        /// <summary>
        /// 初期値に戻す
        /// </summary>
        /// <param name="iBeginCol">Copy/Cut処理における位置の始め</param>
        /// <param name="iLastCol">Copy/Cut処理における位置の最後</param>
        /// <returns>消去後の編集データ</returns>
        public List< EdittingData > RestoreDefaultValue_Range( int iBeginCol, int iLastCol )
        {
            // A range restore puts each editable, non-default column back to its default value,
            // recalculates the row and returns the differences tagged as a RESTORE.
            List< EdittingData > cEditList = new List< EdittingData >();
            string[] szOldEditValue = new string[ 11 ];
            m_szEditValue.CopyTo( szOldEditValue, 0 );
            RefreshDataComplement cCalcData = new RefreshDataComplement( this, AssignMethod, m_szEditValue );
            for( int iCol = iBeginCol; iCol <= iLastCol; ++iCol )
            {
                // Read-only status here comes from the current values, which earlier iterations of
                // this loop may already have changed. Whether a value is the default is judged
                // against the snapshot taken before the restore.
                if( true == IsReadOnlyCol( iCol ) )
                {
                    continue;
                }
                if( true == IsDefaultValue( iCol, szOldEditValue ) )
                {
                    continue;
                }
                Modified = true;
                // GetDefaultValue returns "" for any setting type other than BX or WX, so for
                // those rows a restore works like a clear.
                m_szEditValue[ iCol ] = GetDefaultValue( iCol );
                cCalcData.SetData( m_szEditValue[ iCol ], iCol, m_bIsRemoteHeadDeviceTransfer, m_bHideOtherTypeRow );
            }

            for( int i = 1; i <= 10; ++i )
            {
                m_szEditValue[ i ] = cCalcData.GetCompliteString( i );
            }
            // The RESTORE tag separates these entries from the EDIT entries produced by
            // SetValueString and ClearValue_Range.
            CreateUndoList( szOldEditValue, out cEditList, AttributeOperation.RESTORE );

            if( Modified )
            {
                NotifyChange();
            }

            return( cEditList );
        }
        /// <summary>
        /// 編集履歴を作る
        /// </summary>
        /// <param name="szOldEditValue">以前編集値リスト</param>
        /// <param name="EditDataList">編集データ</param>
        /// <param name="operation">変更操作</param>
        private void CreateUndoList( string[] szOldEditValue, out List<EdittingData> EditDataList, AttributeOperation operation )
        {
            // Only columns 1 to 10 are compared, so the label in column 0 never produces an entry.
            // For example, if an edit to column 3 also makes the recalculation change column 4,
            // two entries come out, each with Row set to DispRow.
            List< EdittingData >    editDataList = new List< EdittingData >( );

            for (int i = 1; i <= 10; i++ )
            {
                if ( szOldEditValue[ i ] != m_szEditValue[ i ] )
                {
                    EdittingData data = new EdittingData( );
                    data.Col              = i;
                    data.Row              = DispRow;
                    data.BeforeString     = szOldEditValue[ i ];
                    data.AfterString      = m_szEditValue[ i ];
                    editDataList.Add( data );
                }
            }

            EditDataList = editDataList;
        }
        /// <summary>
        /// デフォルト値かどうかを返す
        /// </summary>
        /// <param name="iCol">項目</param>
        /// <param name="szEditValue">変更値(省略値：null)</param>
        /// <returns>true:デフォルト値</returns>
        public bool IsDefaultValue( int iCol = -1, string[] szEditValue = null )
        {
            // A null array means the check runs on the current row. RestoreDefaultValue_Range
            // passes its snapshot instead.
            string[] szCurData = ( null == szEditValue ) ? ( m_szEditValue ) : ( szEditValue );

            // 現在のコントローラのパターン数を取得
            HardwareInfo.Managed.IHWInfoProvider provider;
            // The hardware info provider is fetched from a new ServiceProvider, and the network
            // support value is stored in PatternType.Pattern. This happens on every call,
            // including each recursive call made for columns 8, 9 and 10 and for the whole-row
            // check.
            new ServiceBus.Managed.ServiceProvider().ProvideService( out provider );
            int stSupport = provider.GetSupportInfo( (uint) PARAM_HW_PRODUCT_INFO.SUPPORT_NETWORK_PARAMETER,
                                                                                                    (uint) PARAM_HW_NETWORK_SUPPORT_PARAMETER.BODY_UNIT_EXISTED_NETWORK);
            PatternType.Pattern = stSupport;

            // With iCol -1 the whole row counts as default only if each of columns 1 to 10 is
            // default. The loop stops at the first column that is not.
            if( -1 == iCol )
            {
                for( int i = 1; i <= 10; ++i )
                {
                    if( false == IsDefaultValue( i, szCurData ) )
                    {
                        return( false );
                    }
                }
                return( true );
            }
            else
            {
                string szString = szCurData[ iCol ];
                // For remote refresh rows with m_bIsCCIEFBasicRefreshSetting, column 1 is default
                // when it holds exactly RX, RY, RWr or RWw. Every other column is default only
                // when empty.
                if( (uint)NetLinkRefreshApp.RefreshType.REMOTE_REFRESH == SettingType )
                {
                    if( m_bIsCCIEFBasicRefreshSetting )
                    {
                        if( iCol == 1 )
                        {
                            if( string.Compare( szString, "RX" ) == 0 ||
                                string.Compare( szString, "RY" ) == 0 ||
                                string.Compare( szString, "RWr" ) == 0 ||
                                string.Compare( szString, "RWw" ) == 0 )
                            {
                                return( true );
                            }
                        }
                        return string.IsNullOrEmpty( szString );
                    }

                    // When other-type rows are hidden, column 1 uses the same four names. Column 3
                    // is parsed as hex and compared with the default device number, and any string
                    // that does not parse yields 0. Column 6 is compared by combo ID with the
                    // default input type.
                    if( m_bHideOtherTypeRow )
                    {
                        if( iCol == 1 )
                        {
                            if( string.Compare( szString, "RX" ) == 0 ||
                                string.Compare( szString, "RY" ) == 0 ||
                                string.Compare( szString, "RWr" ) == 0 ||
                                string.Compare( szString, "RWw" ) == 0 )
                            {
                                return( true );
                            }
                        }
                        if( iCol == 3 )
                        {
                            uint dwTempDevNo;
                            uint.TryParse( szString,
                                           NumberStyles.HexNumber,
                                           CultureInfo.InvariantCulture,
                                           out dwTempDevNo );
                            return( DefaultPara.stUnitDevice.dwDevNo == dwTempDevNo );
                        }
                        if( iCol == 6 )
                        {
                            return( DefaultPara.wCpuDevType == GetDevInputComboID( szString ) );
                        }
                        return string.IsNullOrEmpty( szString );
                    }

                    return string.IsNullOrEmpty( szString );
                }
                else if( ( 2 == NetLinkRefreshControl.m_iPattern ) &&
                            ( 1 != iCol ) ) {
                    // 基板CANだけ ならば デバイス以外は空欄でデフォルト //
                    return string.IsNullOrEmpty( szString );
                }
                else if( 1 == NetLinkRefreshControl.m_iPattern ) {
                    // 基本のみならば 管理元デバイス以外は空欄でデフォルト //
                    if( ( Mileria.GXW3.Utility.Managed.Parameter.NID.CNET_RefleshSettingLink == this.NodeID )     &&
                            ( 1 != iCol ) ) {
                        return string.IsNullOrEmpty( szString );
                    }
                    else if( ( Mileria.GXW3.Utility.Managed.Parameter.NID.MNET_RefleshSettingLink == this.NodeID ) &&
                                ( 1 != iCol ) &&
                                ( 0 == DefaultPara.dwSendPoint ) ) {
                                        return string.IsNullOrEmpty( szString );
                    }
                }

                // For a motion unit, every column except column 1 counts as default when it is
                // empty.
                if( true == IsMotionUnit && 1 != iCol )
                {
                    return string.IsNullOrEmpty( szString );
                }

                switch( iCol )
                {
                    case 1 :
                    {
                        // Column 1 is default when its device code value equals the default unit
                        // device code.
                        return( DefaultPara.stUnitDevice.ucDevCode == GetDevCodeValue( szString ) );
                    }
                    case 2 :
                    {
                        // An empty transfer point count is never the default, even if the default
                        // count would format as empty.
                        if( string.IsNullOrEmpty( szString ) )
                        {
                            return( false );
                        }
                        // The count is read with the device code from column 1 of the same data
                        // set, so the same text can give different values for different devices.
                        return( DefaultPara.dwSendPoint == GetTransferPointValue( szCurData[ 1 ], szString ) );
                    }
                    case 3 :
                    {
                        if( string.IsNullOrEmpty( szString ) )
                        {
                            return( false );
                        }
                        uint dwDevNo;
                        uint.TryParse( szString,
                                        NumberStyles.HexNumber,
                                        CultureInfo.InvariantCulture,
                                        out dwDevNo );
                        // The device number is read as hex with the invariant culture, so "1F"
                        // becomes 31 and is compared with the default device number.
                        return( DefaultPara.stUnitDevice.dwDevNo == dwDevNo );
                    }
                    case 4 :
                    {
                        if( string.IsNullOrEmpty( szString ) )
                        {
                            return( false );
                        }
                        uint dwDevNo;
                        uint.TryParse( szString,
                                        NumberStyles.HexNumber,
                                        CultureInfo.InvariantCulture,
                                        out dwDevNo );

                        // Column 4 is default when its hex value plus one equals the default point
                        // count for the device in column 1. For example, if that count comes out
                        // as 16, "F" (15) is the default.
                        return( ( dwDevNo + 1 ) == GetTransferPointValue( szCurData[ 1 ], DefaultPara.dwSendPoint ) );
                    }
                    case 6 :
                    {
                        if( string.IsNullOrEmpty( szString ) )
                        {
                            return( false );
                        }
                        // Column 6 is compared by combo ID and not by display text, so it does not
                        // matter which name is shown for the same input type.
                        return( DefaultPara.wCpuDevType == GetDevInputComboID( szString ) );
                    }
                    case 7 :
                    {
                        // For label input types the default in column 7 is the whole default label
                        // text. Otherwise it is the device code name taken from the default label.
                        if( ( (int)NetLinkRefreshApp.LinkRefreshDevInputType.LABEL_DEVICE == DefaultPara.wCpuDevType ) ||
                            ( (int)NetLinkRefreshApp.LinkRefreshDevInputType.PLC_SETTING_LABEL == DefaultPara.wCpuDevType ) )
                        {
                            return( DefaultPara.szCpuLabel == szString );
                        }
                        else
                        {
                            return( GetDevCodeString( DefaultPara.szCpuLabel ) == szString );
                        }
                    }
                    case 8 :
                    {
                        // Column 8 is never compared directly: it counts as default exactly when
                        // column 2 does.
                        return( IsDefaultValue( 2, szCurData ) );
                    }
                    case 9 :
                    {
                        // Column 9 can only be default if column 7 is. It must then be empty for
                        // label input types, or else match the address taken from the default
                        // label.
                        if( false == IsDefaultValue( 7, szCurData ) )
                        {
                            return( false );
                        }
                        if( ( (int)NetLinkRefreshApp.LinkRefreshDevInputType.LABEL_DEVICE == DefaultPara.wCpuDevType ) ||
                            ( (int)NetLinkRefreshApp.LinkRefreshDevInputType.PLC_SETTING_LABEL == DefaultPara.wCpuDevType ) )
                        {
                            return( string.IsNullOrEmpty( szString ) );
                        }
                        else
                        {
                            return( GetDevAddrString( DefaultPara.szCpuLabel ) == szString );
                        }
                    }
                    case 10 :
                    {
                        // Column 10 is default only when both column 9 and column 2 are default.
                        return( IsDefaultValue( 9, szCurData ) && IsDefaultValue( 2, szCurData ) );
                    }
                    default :
                    {
                        // Columns 0 and 5, and any other index not handled above, are default only
                        // when empty.
                        return string.IsNullOrEmpty( szString );
                    }
                }
            }
        }
        /// <summary>
        /// デフォルト値を帰す
        /// </summary>
        /// <param name="iCol">項目</param>
        /// <returns>デフォルト値</returns>
        private string GetDefaultValue( int iCol )
        {
            // Only BX and WX settings have non-empty defaults. Every other setting type falls
            // through to the final return of "".
            if( ( SettingType == (uint)NetLinkRefreshApp.RefreshType.BX_SETTING) ||
                    (SettingType == (uint)NetLinkRefreshApp.RefreshType.WX_SETTING))
            {
                // 基板CANだけ ならば デバイス以外は空欄でデフォルト //
                if ( ( 2 == NetLinkRefreshControl.m_iPattern ) && ( 1 != iCol ) ) {
                    return( "" );
                }

                // 基本のみならば 管理元デバイス以外は空欄でデフォルト //
                if ( 1 == NetLinkRefreshControl.m_iPattern ) {
                    if( ( Mileria.GXW3.Utility.Managed.Parameter.NID.CNET_RefleshSettingLink == this.NodeID ) && ( 1 != iCol ) ) {
                        return( "" );
                    }
                    else if( ( Mileria.GXW3.Utility.Managed.Parameter.NID.MNET_RefleshSettingLink == this.NodeID ) && ( 1 != iCol ) ) {
                        // An MNET node with a non-zero default send point does not return here and
                        // takes its defaults from the column switch.
                        if( 0 == DefaultPara.dwSendPoint ) {
                            return( "" );
                        }
                    }
                }

                // モーション制御ユニットの単なる "空欄"と決定された場合は、ここで早期リターン
                if( true == IsMotionUnit && 1 != iCol )
                {
                    return( "" );
                }

                switch( iCol )
                {
                case 1 :
                {
                    // RestoreDefaultValue_Range never writes this value, because IsReadOnlyCol
                    // locks column 1 for any setting type other than REMOTE_REFRESH.
                    return( "" );
                }
                case 2 :
                {
                    return( GetTransferPointString( DefaultPara.stUnitDevice.ucDevCode, DefaultPara.dwSendPoint ) );
                }
                case 3 :
                {
                    return( GetDevAddrString( DefaultPara.stUnitDevice.ucDevCode, DefaultPara.stUnitDevice.dwDevNo ) );
                }
                case 4 :
                {
                    // The default last address is the default point count for the current column 1
                    // device minus one. For example, 16 points give 15, which GetDevAddrString
                    // then formats for that device.
                    uint dwSetPoint = GetTransferPointValue( m_szEditValue[ 1 ], DefaultPara.dwSendPoint );
                    return( GetDevAddrString( m_szEditValue[ 1 ], ( dwSetPoint - 1 ) ) );
                }
                case 6 :
                {
                    // The default input type is shown by its combo item name, which matches what
                    // TryParse accepts for column 6.
                    return( RefreshComboItemName( DefaultPara.wCpuDevType ) );
                }
                case 7 :
                {
                    if( ( DefaultPara.wCpuDevType == (ushort)(NetLinkRefreshApp.LinkRefreshDevInputType.LABEL_DEVICE) ) ||
                        ( DefaultPara.wCpuDevType == (ushort)(NetLinkRefreshApp.LinkRefreshDevInputType.PLC_SETTING_LABEL) ) )
                    {
                        return( DefaultPara.szCpuLabel );
                    }
                    else
                    {
                        return( GetDevCodeString( DefaultPara.szCpuLabel ) );
                    }
                }
                case 8 :
                {
                    // Columns 8 and 10 are restored as empty. The RefreshDataComplement pass that
                    // follows the restore fills in their computed text.
                    return( string.Empty );
                }
                case 9 :
                {
                    if( ( DefaultPara.wCpuDevType == (ushort)(NetLinkRefreshApp.LinkRefreshDevInputType.LABEL_DEVICE) ) ||
                        ( DefaultPara.wCpuDevType == (ushort)(NetLinkRefreshApp.LinkRefreshDevInputType.PLC_SETTING_LABEL) ) )
                    {
                        return( string.Empty );
                    }
                    else
                    {
                        // For non-label input types, the default address is taken from the default
                        // CPU label.
                        return( GetDevAddrString( DefaultPara.szCpuLabel ) );
                    }
                }
                case 10 :
                {
                    return( string.Empty );
                }
                default :
                {
                    return( "" );
                }
                }
            }

            return( "" );
        }

        /// <summary>
        /// 入力値の判定関数
        /// </summary>
        /// <param name="szString">対象文字列</param>
        /// <param name="iCol">設定項目(TypeでNULL可能の判定に限る)</param>
        /// <param name="bMessage">入力値判定を行ったとき、メッセージを出して良いか</param>
        /// <param name="szReviceString">直した入力値（返値用）</param>
        /// <returns>入力判定コード(意味はResultDef.hの定数値を参照されたい)</returns>
        public uint TryParse( string szString, int iCol, bool bMessage, ref string szReviceString )
        {
            // A result of 0 means the input was accepted. szReviceString is written only on
            // acceptance, so callers must give it a starting value. Null or empty input returns 0
            // and leaves it untouched.
            uint    dwInputResult       = 0;

            if( false == string.IsNullOrEmpty( szString ) )
            {
                // Numeric columns are parsed in the column's radix. Other columns are checked
                // either as free label text or against their pulldown items.
                if( (uint)NetLinkRefreshApp.InputType.INT32 == GetInputType( iCol ) )
                {
                    // 入力値判定 //
                    bool    bTryParse       = false;
                    uint    dwInputValue    = 0;
                    // A radix of 10 parses as decimal, and a radix of 8 uses Convert.ToUInt32 with
                    // base 8, whose exceptions on bad digits or overflow are caught as a failure.
                    // Any other radix parses as hex, so "1F" is 31 in hex but is rejected as
                    // decimal.
                    if( 10 == GetRadix( m_szEditValue, iCol ) )
                    {
                        bTryParse = UInt32.TryParse( szString,
                                                            out dwInputValue );
                    }
                    else if ( 8 == GetRadix( m_szEditValue, iCol ) )
                    {
                        try
                        {
                            dwInputValue = Convert.ToUInt32( szString, 8 );
                            bTryParse = true;
                        }
                        catch
                        {
                            bTryParse = false;
                        }
                    }
                    else
                    {
                        bTryParse = UInt32.TryParse( szString,
                                                            NumberStyles.HexNumber,
                                                            CultureInfo.CurrentCulture,
                                                            out dwInputValue );
                    }

                    // BitParse 成功でありながら UInt32.MaxValue を取得した場合、変換不可能文字として判定する //
                    if( false == bTryParse )
                    {
                        dwInputResult = (uint)DataAccessResult.E_NG_INPUT;
                    }
                    else
                    {
                        // A successful parse that gives UInt32.MaxValue is still rejected as bad
                        // input, so "FFFFFFFF" in hex fails.
                        if( UInt32.MaxValue == dwInputValue )
                        {
                            dwInputResult = (uint)DataAccessResult.E_NG_INPUT;
                        }
                    }

                    if( 0 == dwInputResult )
                    {
                        // 値も正常の場合、機能条件を考慮した入力値判定を実行 //
                        RefreshDataComplement cCalcData = new RefreshDataComplement( this, AssignMethod, m_szEditValue );
                        string szStoreName = "";
                        string szStoreString = "";
                        dwInputResult = cCalcData.CheckValidity( szString, iCol, ref szStoreName, ref szStoreString );
                        if( 0 != dwInputResult )
                        {
                            // MessageBoxの仕様がTrueの場合、MessageBoxを表示 //
                            if( true == bMessage )
                            {
                                // Code 6 shows an information box with the string for
                                // ID_MSGERR_DEVICE_CONFLICT, and the result stays 6.
                                if( 6 == dwInputResult )
                                {
                                    // エラー情報を作成  //
                                    string strTitle = Common.StringResource.Instance.GetString(GXW3StringID.ID_PLCSYSTEM_MESSAGE);
                                    string strMessage = Common.StringResource.Instance.GetString(GXW3StringID.ID_MSGERR_DEVICE_CONFLICT);
                                    MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                // For code 7, szStoreString is parsed with the same radix rules as
                                // the original input. If that parse succeeds and gives
                                // UInt32.MaxValue, the result becomes bad input and no dialog
                                // appears.
                                if( 7 == dwInputResult )
                                {
                                    if( 10 == GetRadix( m_szEditValue, iCol ) )
                                    {
                                        bTryParse = UInt32.TryParse( szStoreString,
                                                                            out dwInputValue );
                                    }
                                    else if( 8 == GetRadix( m_szEditValue, iCol ) )
                                    {
                                        try
                                        {
                                            dwInputValue = Convert.ToUInt32( szStoreString, 8 );
                                            bTryParse = true;
                                        }
                                        catch
                                        {
                                            bTryParse = false;
                                        }
                                    }
                                    else
                                    {
                                        bTryParse = UInt32.TryParse( szStoreString,
                                                                            NumberStyles.HexNumber,
                                                                            CultureInfo.CurrentCulture,
                                                                            out dwInputValue );
                                    }

                                    // BitParse 成功でありながら UInt32.MaxValue を取得した場合、変換不可能文字として判定する //
                                    if( ( true == bTryParse ) &&
                                        ( UInt32.MaxValue == dwInputValue ) )
                                    {
                                        // 変換な数値(16進変換を通常変換する場合など発生した場合) //
                                        dwInputResult = (uint)DataAccessResult.E_NG_INPUT;
                                    }
                                    else
                                    {
                                        // 切り捨てたメッセージを出力 //
                                        string strTitle = Common.StringResource.Instance.GetString(GXW3StringID.ID_PLCSYSTEM_MESSAGE);
                                        // Any other outcome, including a failed parse of
                                        // szStoreString, shows the message formatted with
                                        // szStoreName and szStoreString. The replacement is then
                                        // upper-cased and validated again.
                                        string strMessage = string.Format( Common.StringResource.Instance.GetString(GXW3StringID.ID_MSGERR_REFRESHDEVICERENEW ), szStoreName, szStoreString );
                                        MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        szReviceString = szStoreString.ToUpper( GXW3CultureInfo.CurrentCulture );
                                        // The recursive call has messages switched on and gets
                                        // szReviceString both as its input and as its output. Its
                                        // code becomes the final result, and on acceptance it
                                        // writes the normalized replacement back.
                                        dwInputResult = TryParse( szReviceString, iCol, true, ref szReviceString );
                                    }
                                }
                            }
                        }
                        else
                        {
                            // 正常の場合、入力値を変換して返却時使用する //
                            szReviceString = szString.ToUpper( GXW3CultureInfo.CurrentCulture );
                        }
                    }
                }
                else if ((7 == iCol) && (string.IsNullOrEmpty(CpuDevComboSelection())))
                {
                    //'direct device'
                    if (128 < szString.Length)
                    {
                        dwInputResult = (uint)DataAccessResult.E_NG_LABELLENGTH;          // Character count error
                    }
                    else
                    {
                        szReviceString = szString;
                    }
                } 
                else if ( false == IsExistComboSelection( iCol, szString ) )
                {
                    // プルダウンの要素に無い場合　//
                    dwInputResult = (uint)DataAccessResult.E_NG_INPUT;
                }
                else
                {
                    // 正常の場合、入力値を変換して返却時使用する //
                    szReviceString = szString;
                    // A single space picks the blank pulldown item and is stored as an empty
                    // string, which clears the cell.
                    if( (" " == szString) )
                    {
                        szReviceString = string.Empty;
                    }
                }
            }
            return( dwInputResult );
        }

        /// <summary>
        /// クリップ文字列を取得する
        /// オブジェクトが保持する項目位置を
        /// クリップ取得する
        /// </summary>
        /// <param name="iCol">項目位置</param>
        /// <returns>クリップ文字列</returns>
        public string GetClipString( int iCol )
        {
            // This returns the same stored text as GetValueString, as a return value instead of
            // through a ref parameter.
            return( m_szEditValue[ iCol ] );
        }

        /// <summary>
        /// 入力編集を反映する
        /// </summary>
        /// <returns>反映の可否</returns>
        public bool ApplyEditValue()
        {
            // Committing the row only resets the flags: Modified goes false and the error flag of
            // every column is cleared. The stored strings are kept, and the method always returns
            // true.
            Modified = false;
            SetError( false );
            return( true );
        }

        /// <summary>
        /// 入力不可能列かどうかを取得する
        /// </summary>
        /// <param name="iCol">各列</param>
        /// <returns>入力不可能なら：true</returns>
        public bool IsReadOnlyCol( int iCol )
        {
            // The public overload judges the current row. The private overload lets range
            // operations judge a snapshot instead.
            return IsReadOnlyCol( iCol, m_szEditValue );
        }

        private bool IsReadOnlyCol( int iCol, String[] szDataValue )
        {
            // Within each case the conditions only ever set the flag to true. The column is
            // editable only if none of them holds.
            bool bReadOnly = false;
            switch( iCol )
            {
            // Column 1 is editable only for REMOTE_REFRESH rows where neither
            // m_bIsCCIEFBasicRefreshSetting nor m_bHideOtherTypeRow is set.
            case 1 :
            {
                bReadOnly = false;
                if( (uint)NetLinkRefreshApp.RefreshType.REMOTE_REFRESH != SettingType )
                {
                    bReadOnly = true;
                }
                if( true == m_bIsCCIEFBasicRefreshSetting )
                {
                    bReadOnly = true;
                }
                else if( m_bHideOtherTypeRow )
                {
                    bReadOnly = true;
                }
                break;
            }
            case 2 :
            {
                // Column 2 is locked when no device is chosen in column 1, when column 6 selects
                // LABEL_DEVICE, or when AssignMethod is false.
                if( true == IsDevComboEmpty( szDataValue[ 1 ] ) )
                {
                    bReadOnly = true;
                }
                if( (uint)NetLinkRefreshApp.LinkRefreshDevInputType.LABEL_DEVICE == GetDevInputComboID( szDataValue[ 6 ] ) )
                {
                    bReadOnly = true;
                }
                if( false == AssignMethod )
                {
                    bReadOnly = true;
                }
                break;
            }
            case 3 :
            {
                // Column 3 has the same device and label conditions as column 2, and it is also
                // locked when m_bIsCCIEFBasicRefreshSetting or m_bHideOtherTypeRow is set.
                if( true == IsDevComboEmpty( szDataValue[ 1 ] ) )
                {
                    bReadOnly = true;
                }
                if( (uint)NetLinkRefreshApp.LinkRefreshDevInputType.LABEL_DEVICE == GetDevInputComboID( szDataValue[ 6 ] ) )
                {
                    bReadOnly = true;
                }
                if( m_bIsCCIEFBasicRefreshSetting )
                {
                    bReadOnly = true;
                }
                else if( m_bHideOtherTypeRow )
                {
                    bReadOnly = true;
                }
                break;
            }
            case 4 :
            {
                // Column 4 is locked when AssignMethod is true and column 2 is locked when it is
                // false, so at most one of them is ever editable.
                if( true == IsDevComboEmpty( szDataValue[ 1 ] ) )
                {
                    bReadOnly = true;
                }
                if( (uint)NetLinkRefreshApp.LinkRefreshDevInputType.LABEL_DEVICE == GetDevInputComboID( szDataValue[ 6 ] ) )
                {
                    bReadOnly = true;
                }
                if( true == AssignMethod )
                {
                    bReadOnly = true;
                }
                if( true == m_bIsCCIEFBasicRefreshSetting )
                {
                    bReadOnly = true;
                }
                break;
            }
            case 6 :
            {
                // Column 6 needs a device in column 1 and is locked for remote head device
                // transfer. It is also locked for remote refresh rows when other-type rows are
                // hidden.
                if( true == IsDevComboEmpty( szDataValue[ 1 ] ) )
                {
                    bReadOnly = true;
                }
                if( true == m_bIsRemoteHeadDeviceTransfer )
                {
                    bReadOnly = true;
                }
                else if( m_bHideOtherTypeRow && ( (uint)NetLinkRefreshApp.RefreshType.REMOTE_REFRESH == SettingType ) )
                {
                    bReadOnly = true;
                }
                break;
            }
            case 7 :
            {
                // Column 7 depends on column 6: it is locked when column 6 is empty or selects
                // LABEL_DEVICE.
                if( true == IsDevComboEmpty( szDataValue[ 6 ] ) )
                {
                    bReadOnly = true;
                }
                if( (uint)NetLinkRefreshApp.LinkRefreshDevInputType.LABEL_DEVICE ==
                                                            GetDevInputComboID( szDataValue[ 6 ] ) )
                {
                    bReadOnly = true;
                }
                break;
            }
            case 9 :
            {
                // Column 9 is locked when column 7 is empty or holds label text, since a label has
                // no separate address.
                if( true == IsDevComboEmpty( szDataValue[ 7 ] ) )
                {
                    bReadOnly = true;
                }
                if( true == IsLabelString( szDataValue[ 7 ] ) )
                {
                    bReadOnly = true;
                }
                break;
            }
            default :
                // Columns 0, 5, 8 and 10, and any other index, are always read-only.
                bReadOnly = true;
                break;
            }
            return( bReadOnly );
        }

        /// <summary>
        /// 基準機種データ入力基準値を返却する
        /// </summary>
        /// <param name="iCol">項目位置</param>
        /// <returns>基準値</returns>
        public ushort GetRadix( int iCol )
        {
            // The radix is worked out from the current row, so it can change once column 1
            // changes.
            return( GetRadix( m_szEditValue, iCol ) );
        }

        /// <summary>
        /// 基準機種の選択文字列を取得する
        /// </summary>
        /// <returns>基準機種の選択文字列</returns>
        public string RefreshComboSelection()
        {
            // The list offered for column 6 depends on the device chosen in column 1.
            return( RefreshComboSelection( m_szEditValue[ 1 ] ) );
        }

        /// <summary>
        /// CPUデバイスの選択文字列を取得する
        /// </summary>
        /// <returns>選択文字列取得</returns>
        public string CpuDevComboSelection()
        {
            // The list offered for column 7 depends on both the device in column 1 and the input
            // type in column 6. An empty list lets TryParse accept free text.
            return( CpuDevComboSelection( m_szEditValue[ 1 ], m_szEditValue[ 6 ] ) );
        }

        /// <summary>
        /// デバイス指定方法で選択されている値を返却する
        /// </summary>
        /// <returns>データ</returns>
        public uint GetDevInputType()
        {
            // The input type is read back from the display text in column 6, not from a separately
            // stored value.
            return( GetDevInputTypeValue( m_szEditValue[ 6 ] ) );
        }

        /// <summary>
        /// 対象行と全体エラー情報を返却する
        /// </summary>
        /// <param name="iCol">項目位置(管理者複数行用 -1)</param>
        /// <returns>各行エラーフラグ</returns>
        public bool IsError( int iCol = -1 )
        {
            // With -1 the row counts as in error if any of its eleven column flags is set. Any
            // other index must lie between 0 and 10.
            if( -1 == iCol )
            {
                for( int i = 0; i < 11; ++i )
                {
                    if( true == m_bItemError[ i ] )
                    {
                        return( true );
                    }
                }
                return( false );
            }
            else
            {
                return( m_bItemError[ iCol ] );
            }
        }

        /// <summary>
        /// 各行でエラーが有った場合、その情報を作成
        /// </summary>
        /// <param name="value">エラーフラグ</param>
        public void SetError( bool value, int iCol = -1 )
        {
            // With -1 all eleven flags are set to the value. Otherwise only the given column's
            // flag is set.
            if( -1 == iCol )
            {
                for( int i = 0; i < 11; ++i )
                {
                    m_bItemError[ i ] = value;
                }
            }
            else
            {
                m_bItemError[ iCol ] = value;
            }
        }

        /// <summary>
        /// データを作成
        /// </summary>
        /// <param name="stData">作成妥当性データ</param>
        public void CreateDefaultEntityData( ref ST_PARAM_LINKREFLESH_SETTING stData )
        {
            RefreshDataComplement cCalcData = new RefreshDataComplement( this, AssignMethod, m_szEditValue );
            // Only the device code and a zero send point are written, and every other field of
            // stData keeps what the caller passed in.
            stData.stUnitDevice.ucDevCode = (byte)GetDevCodeValue( m_szEditValue[ 1 ] );
            stData.dwSendPoint            = 0;
        }

        /// <summary>
        /// データを作成
        /// </summary>
        /// <param name="stData">作成妥当性データ</param>
        /// <param name="bIsSetting">設定なし判定返却用</param>
        /// <param name="iErrCol">対象行と全体エラー情報を返却する</param>
        /// <returns>継続か否か</returns>
        public bool CreateEntityData( ref ST_PARAM_LINKREFLESH_SETTING stData, ref bool bIsSetting, ref int iErrCol )
        {
            // bIsSetting stays false unless stData is filled with something to store. The return
            // value is false only when a required column is missing.
            bIsSetting = false;
            RefreshDataComplement cCalcData = new RefreshDataComplement( this, AssignMethod, m_szEditValue );
            // A row with no setting at all returns true. A non-remote row still records its device
            // code with zero points, while a remote row writes nothing and leaves bIsSetting
            // false.
            if( true == cCalcData.NoneSetting )
            {
                if( (uint)NetLinkRefreshApp.RefreshType.REMOTE_REFRESH != SettingType )
                {
                    stData.stUnitDevice.ucDevCode = (byte)GetDevCodeValue( m_szEditValue[ 1 ] );
                    stData.dwSendPoint            = 0;
                    bIsSetting = true;
                }
                return( true );
            } else if( ( true == m_bIsCCIEFBasicRefreshSetting && true == cCalcData.CCIEFRefreshNoneSetting ) ||
                       ( true == m_bHideOtherTypeRow && true == cCalcData.LSeriesCCLinkRefreshNoneSetting ) ) {
                stData.stUnitDevice.ucDevCode = (byte)GetDevCodeValue( m_szEditValue[ 1 ] );
                stData.dwSendPoint            = 0;
                bIsSetting = true;
                return( true );
            }

            // Each mode has its own completeness rule taken from the complement. The general
            // ExsistSetting is used only when neither flag is set.
            bool isExsitOneItem = true;
            if( m_bIsCCIEFBasicRefreshSetting )
            {
                isExsitOneItem = cCalcData.CCIEFRefreshExsistSetting;
            }
            else if( m_bHideOtherTypeRow )
            {
                isExsitOneItem = cCalcData.LSeriesCCLinkRefreshExsistSetting;
            }
            else
            {
                isExsitOneItem = cCalcData.ExsistSetting;
            }

            // For an incomplete row, iErrCol is set to the first editable empty column from 1 to
            // 10, or left unchanged if none exists. stData is not touched.
            if( false == isExsitOneItem )
            {
                // 欠損設定項目を返却 //
                for( int i = 1; i <= 10; ++i )
                {
                    if( ( false == IsReadOnlyCol( i ) ) && string.IsNullOrEmpty( m_szEditValue[ i ] ) )
                    {
                        iErrCol = i;
                        break;
                    }
                }

                return false;
            }

            // The extension code and number are always zeroed. The CPU label is rebuilt from
            // columns 7 and 9, and the input type is read back from the text in column 6.
            stData.stUnitDevice.ucDevCode = (byte)GetDevCodeValue( m_szEditValue[ 1 ] );
            stData.stUnitDevice.dwDevNo   = GetDevAddrValue( m_szEditValue[ 1 ], m_szEditValue[ 3 ] );
            stData.stUnitDevice.ucExtCode = 0;
            stData.stUnitDevice.dwExtNo   = 0;
            stData.dwSendPoint            = GetTransferPointValue( m_szEditValue[ 1 ], m_szEditValue[ 2 ] );
            stData.szCpuLabel             = GetLabelDeviceString( m_szEditValue[ 7 ], m_szEditValue[ 9 ] );
            stData.wCpuDevType            = (ushort)GetDevInputTypeValue( m_szEditValue[ 6 ] );
            bIsSetting                    = true;

            return true;
        }
        #endregion

        #region プライベート変数

        EventTransfer   m_EventTransferInstance;     // イベント通知用

        bool            m_bModified;                 // 編集値が変更されているか
        uint            m_dwDataIndex;               // データインデックス
        int             m_iDispRow;                  // 表示行
        /// <summary>
        /// Index 0 is the row label, written only by InitializeItem. Indexes 1 to 10 are rewritten
        /// from RefreshDataComplement after each edit, clear or restore.
        /// </summary>
        string[]        m_szEditValue;               // 編集値
        bool[]          m_bItemError;                // エラーかどうか
        bool            m_bAssignMethod;             // ON:デバイス OFF:転送点数
        ulong           m_llElementID;               // ウインドウID
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 選択文字列は存在しているか
        /// </summary>
        /// <param name="iCol">項目</param>
        /// <param name="szChkString">判定文字列</param>
        /// <returns>true:存在</returns>
        private bool IsExistComboSelection( int iCol, string szChkString )
        {
            // Column 1 is checked against NetDevComboSelection, column 6 against
            // RefreshComboSelection and column 7 against CpuDevComboSelection. Every other column
            // is accepted.
            string szCurSelect = "";
            switch( iCol )
            {
            case 1 :
            {
                szCurSelect = NetDevComboSelection;
                break;
            }
            case 6 :
            {
                szCurSelect = RefreshComboSelection();
                break;
            }
            case 7 :
            {
                szCurSelect = CpuDevComboSelection();
                if( true == string.IsNullOrEmpty( szCurSelect ) )
                {
                    // An empty list for column 7 means free text is allowed, so any string is
                    // accepted.
                    return( true );
                }
                break;
            }
            default :
            {
                return( true );
            }
            }

            // Items are separated by '|' and compared exactly, with case. For example, "RX|RY"
            // accepts "RY" but not "ry", and an empty list string matches only "".
            string[] szTemp = szCurSelect.Split( '|' );
            foreach( string szList in szTemp )
            {
                if( szList == szChkString )
                {
                    return( true );
                }
            }

            return( false );
        }

        /// <summary>
        /// 編集操作情報の通知
        /// </summary>
        private void NotifyChange()
        {
            // Nothing is sent unless this node is registered under the element ID given to the
            // constructor.
            if( true == m_EventTransferInstance.IsRegistNode( m_llElementID, NodeID ) ) {
                ParamEventArgs  paramEventArgs      = new ParamEventArgs();
                ST_PARAM_LINKREFLESH_SETTING stData = new ST_PARAM_LINKREFLESH_SETTING();
                // dwParam1 carries the data index and bParam1 carries the CreateEntityData result.
                // For an incomplete row that result is false and the struct sent in Object may be
                // only partly filled.
                paramEventArgs.dwParam1  = m_dwDataIndex;

                bool    bIsSetting = false;
                Int32   iErrCol = -1;
                paramEventArgs.bParam1 = CreateEntityData( ref stData, ref bIsSetting, ref iErrCol );
                paramEventArgs.Object = stData;

                //　自身の変更イベントを行う  //
                m_EventTransferInstance.FireNotify( m_llElementID, NodeID, paramEventArgs );
            }
        }
        #endregion
    }

    // Column fixed information
    public struct ST_GRID_FIX_INFO
    {
        public GXW3StringID CollTitleID;
        public bool ColEditting;
        public bool ColWidthAllow;
        public int ColWidth;
        public Type ColType;
        public C1.Win.C1FlexGrid.TextAlignEnum ColAlign;

        // List columns fixed information setting //
        public ST_GRID_FIX_INFO( GXW3StringID strID, bool editting, bool widthAllow, int width, Type type, C1.Win.C1FlexGrid.TextAlignEnum align )
        {
            // A struct constructor must assign every field, so all six are set here from the
            // arguments, with the title given as a string table ID.
            CollTitleID             = strID;       // Column title (String table ID)
            ColEditting             = editting;    // Can or not，Editing?
            ColWidthAllow           = widthAllow;  // Can or not，Change width?
            ColWidth                = width;       // Width
            ColType                 = type;        // Type of data (Narrow down editing enabled. Pulldown)
            ColAlign                = align;
        }
    }

    // Refresh setting window information structure declaration(window finishing points, PointMin, PointTopNo)
    public struct ST_WindowInfo
    {
        public bool bCheckBox;                  // Value for exclusive control
        public ST_DeviceInfo stDeviceInfo;      // Device information
        public UInt32 dwRefreshPointMin;        // Point count entering value at the time of "maximum"
        public UInt32 dwRefreshPointEdit;       // Point count user entering value during editing
        public UInt32 dwDeviceTopNo;            // Top device number
        public UInt32 dwDeviceLastNo;           // Tail device number

        public void SetRefreshPointEdit( UInt32 dwValue )
        {
            // The tail number is the top number plus the point count minus one. For example, a top
            // of 0x100 with 32 points ends at 0x11F, and zero points give one below the top.
            dwRefreshPointEdit = dwValue;

            // Calculate tail device number //
            dwDeviceLastNo = dwDeviceTopNo + dwRefreshPointEdit - 1;
        }

        public string ToStringPointMin()
        {
            // A minimum count of zero is shown as an empty cell instead of "0".
            if( 0 == dwRefreshPointMin ) {
                return( "" );
            }
            return dwRefreshPointMin.ToString();
        }

        public string ToStringPointEdit()
        {
            return dwRefreshPointEdit.ToString();
        }

        public string ToStringTopNo()
        {
            // For radix 16 the number is shown as five uppercase hex digits, so 4096 becomes
            // "01000". Any other radix is shown in plain decimal.
            if( 16 != stDeviceInfo.wRadix )
            {
                return dwDeviceTopNo.ToString();
            }
            else
            {
                return dwDeviceTopNo.ToString( "X5" );
            }
        }

        public string ToStringLastNo()
        {
            // The tail number uses the same formatting rule as the top number, so the two always
            // display in the same base.
            if( 16 != stDeviceInfo.wRadix )
            {
                return dwDeviceLastNo.ToString();
            }
            else
            {
                return dwDeviceLastNo.ToString( "X5" );
            }
        }
    }


}
