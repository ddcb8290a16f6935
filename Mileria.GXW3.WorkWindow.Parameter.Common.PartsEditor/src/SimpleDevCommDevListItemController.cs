/*
 * Builds the rows of a device list for simple device communication settings of a network unit. It
 * reads setting entries from the entity layer and expands each valid protocol into rows: one for
 * its receive-comparison device, one for each device named in send and receive packet elements,
 * and three G-device status bits. It then sorts the rows and flags overlapping device ranges. The
 * controller is itself the list of display items, so Clear and Add on this object change what the
 * view shows. Callers run Initialize, then BuildItemInfoArray (which connects m_EntityAccessor and
 * fills both setting lists), then UpdateFormData or SetFormData to rebuild the items. For one
 * unit-name string mounted as a system, the paired port's sibling element is also read, and its
 * rows are merged in under that port's number and I/O number.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Inherits a list of display items, so every rebuild empties this object with Clear and
    /// refills it with Add. Readers see whatever the last SetFormData call or update call left in
    /// it; there is no separate result collection.
    /// </summary>
    class SimpleDevCommDevListItemController : List<SimpleDevCommDevListItemInfo>
    {
        #region 関数定義
        #region コンストラクタ・デストラクタ
        public SimpleDevCommDevListItemController(EventTransfer EventTransferInstance)
        {
            // The event transfer instance is stored once here and is not replaced by any method in
            // this class.
            m_EventTransferInstance = EventTransferInstance;
            // Both setting lists start empty rather than null. SetFormData tests their Count and
            // can therefore run safely before any load has succeeded, producing an empty display.
            m_ExternalDevSettingData = new List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE>( );
            m_ExternalDevSettingDataForAnotherPort = new List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE>();
        }
        ~SimpleDevCommDevListItemController( )
        {
        }
        #endregion

        /// <summary>
        /// 初期化処理
        /// ・初期化コントローラ情報の登録
        /// ・エンティティの取得
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <param name="wCategoryID">共有カテゴリID</param>
        /// <returns>成否</returns>
        public bool Initialize(ulong llElementID, string szChildElementName, ushort wCategoryID)
        {
            // Only the element ID and child element name are kept. They address the entity in
            // BuildItemInfoArray, UpdateFormData and the ParamEventArgs update, so Initialize must
            // run before any of them.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            // This accessor is not connected to anything. BuildItemInfoArray replaces it with a
            // connected one, and UpdateFormData reads the unit name from that connected accessor.
            m_EntityAccessor = new EntityAccessor();
            // Nothing here can fail, so the result is always true.
            return true;
        }

        /// <summary>
        /// 簡易交信データ(外部機器との交信)リスト情報更新
        /// </summary>
        /// <param name="args">モジュールから送られてきた情報</param>
        public void UpdateSimDevCommExtDevData( ParamEventArgs args )
        {
            using( EntityProvider ep = new EntityProvider( ) )
            {
                // The displayed items are cleared before any check. An early return below
                // therefore leaves the view empty while m_ExternalDevSettingData keeps its
                // previous contents, until SetFormData is called again.
                Clear( );
                IElement iElement = ep.FindElement( m_llElementID );
                if( null == iElement )
                {
                    return;
                }
                IParameterMELSECNETUnitInfo iParameterMELSECNETUnitInfo = iElement as IParameterMELSECNETUnitInfo;
                if( null == iParameterMELSECNETUnitInfo )
                {
                    return;
                }
                uint uiPortNo = iParameterMELSECNETUnitInfo.GetPortNo( );

                // From here on, the own-port list is replaced even when the event carries no
                // simple-communication parameter; in that case it stays empty. The other-port list
                // is not touched by this overload.
                m_ExternalDevSettingData = new List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE>( );
                CGCParam_IntermediateParam_SimpleDevComm SimpleDevCommParam = args.IntParam as CGCParam_IntermediateParam_SimpleDevComm;
                if( null != SimpleDevCommParam )
                {
                    uint uiSize = 0;
                    // Entries are copied by index from 0 to size-1, in the order the parameter
                    // object returns them. SetDeviceList later relies on that order being
                    // ascending by setting number.
                    SimpleDevCommParam.GetListSize( ref uiSize );
                    for( uint uiCount = 0; uiCount < uiSize; uiCount++ )
                    {
                        // Each index gets its own newly created object to be filled by GetAtData,
                        // rather than one object reused across iterations.
                        ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE ExternalDevSettingData = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE( );
                        SimpleDevCommParam.GetAtData( ref ExternalDevSettingData, uiCount );
                        m_ExternalDevSettingData.Add( ExternalDevSettingData );
                    }

                }

            }


        }

        /// <summary>
        /// 基本設定データのデフォルト値を復元する
        /// </summary>
        /// <param name="operation">電文作成用</param>
        public void RestoreDefaultValue(ref OperationData operation)
        {
        }
        
        /// <summary>
        /// 簡易交信データ(外部機器との交信)リスト情報更新
        /// </summary>
        /// <param name="IElement">要素</param>
        public void UpdateSimDevCommExtDevData(IElement IElement)
        {
            // Clears the display items first, even when the element is null. Callers must rebuild
            // with SetFormData afterwards to show anything.
            Clear();

            if (null == IElement)
            {
                return;
            }

            // A local accessor is used here, so m_EntityAccessor stays connected to this
            // controller's own element for UpdateFormData.
            EntityAccessor EntityAccessor = new EntityAccessor();
            IParameterMELSECNETUnitInfo IParameterMELSECNETUnitInfo = IElement as IParameterMELSECNETUnitInfo;
            if (null == IParameterMELSECNETUnitInfo)
            {
                return;
            }

            // Connects with an empty child element name, unlike BuildItemInfoArray, which uses
            // m_szChildElementName.
            if (false == EntityAccessor.ConnectEntity(IElement.ElemId, string.Empty))
            {
                return;
            }

            // Only the other-port list is replaced. Because it is replaced before reading, a
            // failed read leaves it empty rather than holding the earlier contents.
            m_ExternalDevSettingDataForAnotherPort = new List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE>();
            GetDevSettingData(EntityAccessor, ref m_ExternalDevSettingDataForAnotherPort);

        }

        /// <summary>
        /// 表示用データ取得
        /// ・変数情報の更新
        /// </summary>
        /// <returns>成否</returns>
        public bool BuildItemInfoArray( )
        {
            using( EntityProvider ep = new EntityProvider( ) )
            {
                // 参照エンティティの確保
                m_EntityAccessor = new EntityAccessor( );
                // m_EntityAccessor is replaced on every call and stays connected after return.
                // UpdateFormData later asks it for the unit name, so this method must have run
                // before UpdateFormData.
                if( false == m_EntityAccessor.ConnectEntity( m_llElementID, m_szChildElementName ) )
                {
                    return false;
                }

                IElement IElement = ep.FindElement( m_llElementID );
                if( null == IElement )
                {
                    return false;
                }
                IParameterMELSECNETUnitInfo IParameterMELSECNETUnitInfo = IElement as IParameterMELSECNETUnitInfo;
                if( null == IParameterMELSECNETUnitInfo )
                {
                    return false;
                }

                // パラメータについて、編集中のパラメータ情報を参照先に確保する
                ParameterDataAccessor ParameterDataAccessor = new ParameterDataAccessor( );
                // The parameter data connection only gates success. A failure here returns false
                // before either setting list is replaced, so cached data from an earlier call
                // survives.
                if( false == ParameterDataAccessor.ConnectParameterData( m_llElementID ) )
                {
                    return false;
                }

                uint uiPortNo = IParameterMELSECNETUnitInfo.GetPortNo( );
                uint uiIONo = IParameterMELSECNETUnitInfo.GetIONo( );

                // Both lists are replaced before loading. After this point a failure returns false
                // with lists holding only what this call managed to read, never data from an
                // earlier call.
                m_ExternalDevSettingData = new List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE>( );
                m_ExternalDevSettingDataForAnotherPort = new List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE>();

                // When the availability flag reads false, GetDevSettingData succeeds and leaves
                // the new list empty. A disabled port therefore contributes no rows, but this is
                // not treated as an error.
                if ( false == GetDevSettingData(m_EntityAccessor, ref m_ExternalDevSettingData))
                {
                    return false;
                }

                uint uiAotherPortNo = 0;;
                uint uiAotherIONo = 0;;
                // The other port is read only when the unit name equals this one string and the
                // element reports system mounting. For every other unit the other-port list stays
                // empty, and the display shows a single port.
                if ("RJ71EN71(E+E)" == m_EntityAccessor.GetUnitName() && IParameterMELSECNETUnitInfo.GetSystemMounting())
                {
                    ulong ElemId = 0;
                    // Failing to identify the paired element is not an error: the method still
                    // returns true with an empty other-port list. Once the element is identified,
                    // any failure to connect to it or read it makes the whole method return false.
                    if (GetAnotherPortElementID(m_llElementID, ref ElemId, ref uiAotherPortNo, ref uiAotherIONo))
                     {
                        EntityAccessor AnotherEntityAccessor = new EntityAccessor();
                       
                        if (false == AnotherEntityAccessor.ConnectEntity(ElemId, string.Empty))
                        {
                            return false;
                        }
                        if (false == GetDevSettingData(AnotherEntityAccessor, ref m_ExternalDevSettingDataForAnotherPort))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// FormのコントロールへView用データ転送
        /// パラメータサイズの更新及びEntityの更新
        /// </summary>
        /// <returns></returns>
        public bool UpdateFormData()
        {
            // Port and I/O numbers are re-read from the element on each call rather than cached.
            // They are passed on to SetFormData to label the rows and to address the G-device
            // status bits.
            using( EntityProvider ep = new EntityProvider( ) )
            {
                IElement IElement = ep.FindElement( m_llElementID );
                if( null == IElement )
                {
                    return false;
                }
                IParameterMELSECNETUnitInfo IParameterMELSECNETUnitInfo = IElement as IParameterMELSECNETUnitInfo;
                if( null == IParameterMELSECNETUnitInfo )
                {
                    return false;
                }

                // パラメータについて、編集中のパラメータ情報を参照先に確保する
                ParameterDataAccessor ParameterDataAccessor = new ParameterDataAccessor( );
                if( false == ParameterDataAccessor.ConnectParameterData( m_llElementID ) )
                {
                    return false;
                }

                uint uiPortNo = IParameterMELSECNETUnitInfo.GetPortNo( );
                uint uiIONo = IParameterMELSECNETUnitInfo.GetIONo( );
                // These stay 0 unless the paired port is found. With an empty other-port list,
                // SetFormData never uses them.
                uint uiAotherPortNo = 0;
                uint uiAotherIONo = 0;

                // Relies on the m_EntityAccessor connected by BuildItemInfoArray. Unlike
                // BuildItemInfoArray, a failure to find the paired port here aborts with false,
                // and the current items stay unchanged because SetFormData is not reached.
                if ("RJ71EN71(E+E)" == m_EntityAccessor.GetUnitName() && IParameterMELSECNETUnitInfo.GetSystemMounting())
                {
                    ulong ElemId = 0;
                    if (!GetAnotherPortElementID(m_llElementID, ref ElemId, ref uiAotherPortNo, ref uiAotherIONo))
                    {
                        return false ;
                    }
                }

                return SetFormData(uiPortNo,uiIONo, uiAotherPortNo, uiAotherIONo);
            }
        }

        /// <summary>
        /// FormのコントロールへView用データ転送
        /// パラメータサイズの更新及びEntityの更新
        /// </summary>
        /// <returns></returns>
        public bool SetFormData(uint uiPortNo, uint uiIONo,uint uiAotherPortNo , uint uiAotherIONo )
        {
            // Rebuilds the display items from the two cached setting lists only. It reads no
            // entity data, so it reflects whatever BuildItemInfoArray or the update methods last
            // loaded.
            Clear();
            List<ST_PARAM_WNDINFO_SETTING_DEVICELIST> DevListData = new List<ST_PARAM_WNDINFO_SETTING_DEVICELIST>();

            // Own-port rows are added before other-port rows, but the sort below decides the final
            // order.
            if (0 < m_ExternalDevSettingData.Count)
            {
                SetDeviceList(uiPortNo, uiIONo, m_ExternalDevSettingData, ref DevListData);
            }

            if (0 < m_ExternalDevSettingDataForAnotherPort.Count)
            {
                SetDeviceList(uiAotherPortNo, uiAotherIONo, m_ExternalDevSettingDataForAnotherPort, ref DevListData);
            }

            // The ordering comes from CompareTo of the row type. Duplicate flagging runs after
            // sorting, so each row's index during flagging equals its final position in this list.
            DevListData.Sort( delegate( ST_PARAM_WNDINFO_SETTING_DEVICELIST src, ST_PARAM_WNDINFO_SETTING_DEVICELIST dst )
            {
                return src.CompareTo( dst );
            } );

            for (int iItemIndex = 0; iItemIndex < DevListData.Count; iItemIndex++)
            {
                SimpleDevCommDevListItemInfo stItem = new SimpleDevCommDevListItemInfo();
                // SetCheckFlg compares a row only with the rows after it and marks both rows of
                // any overlapping pair. Every pair is therefore flagged during the pass for its
                // earlier row, before InitializeItem reads either row. Wrapping a row before its
                // own pass would miss overlaps with later rows.
                SetCheckFlg(iItemIndex, ref DevListData);
                stItem.InitializeItem(DevListData[iItemIndex]);
                this.Add(stItem);
            }
            // Always returns true; an empty result is still success.
            return true;
        }


        /// <summary>
        /// 簡易交信データの読み込み
        /// </summary>
        /// <param name="EntityAccessor">対象の要素</param>
        /// <param name="ExternalDevSettingData">簡易交信データ設定(外部機器との交信)</param>
        public bool GetDevSettingData(EntityAccessor EntityAccessor, ref List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE> ExternalDevSettingData)
        {
            // Returns false only when a read fails. A disabled setting counts as success and
            // leaves the list passed in as it was.
            bool bEnable = false;
            if ( ParamErr.Success != EntityAccessor.GetEditingValue_Boolean(NID.ENET_SimpleDevComm_Availability, ref bEnable))
            {
                return false;
            }

            if (bEnable)
            {

                uint uiSettingNumbeOfList = 0;
                // The list is passed by ref, so the accessor can fill or replace the caller's
                // list. Every caller in this class passes a newly created list.
                if (ParamErr.Success != EntityAccessor.GetEditingValue_SimpleDevCommExtDev(NID.ENET_SimpleDevComm_SettingLink, ref ExternalDevSettingData, ref uiSettingNumbeOfList))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// CheckFlg設定
        /// </summary>
        /// <param name="iItemIndex">表示ﾃﾞﾊﾞｲｽのindex</param>
        /// <param name="DevListData">表示ﾃﾞﾊﾞｲｽ情報</param>
        public void SetCheckFlg(int iItemIndex, ref List<ST_PARAM_WNDINFO_SETTING_DEVICELIST> DevListData)
        {
            // Compares row iItemIndex only with later rows, and the G-device flag is tested on the
            // later row only. Rows must share both device code and extension code; the four tests
            // then cover any overlap of the closed ranges from start to start+points-1. Example: a
            // row starting at 100 with 10 points covers 100-109, and a row starting at 105 with 1
            // point covers 105; the third test holds (100 <= 105 and 109 >= 105), so both are
            // marked. A range of 100-109 against a row starting at 110 passes none of the four
            // tests.
            for (int iCount = iItemIndex + 1; iCount < DevListData.Count; iCount++)
            {
                // バッファメモリ(G)の場合は処理しない
                if (false == DevListData[iCount].bIsBufMemGDevice)
                {
                    // 一致 : A～AF ⇔ A～AF
                    if ((DevListData[iItemIndex].stStartDevice.ucDevCode == DevListData[iCount].stStartDevice.ucDevCode)
                        && (DevListData[iItemIndex].stStartDevice.ucExtCode == DevListData[iCount].stStartDevice.ucExtCode))
                    {
                        // 範囲重複の場合
                        // AAAA : CCCC : BBBB
                        if ((( DevListData[iCount].stStartDevice.dwDevNo <= DevListData[iItemIndex].stStartDevice.dwDevNo )
                            && ((DevListData[iCount].stStartDevice.dwDevNo + DevListData[iCount].dwDevPoint - 1)
                                >= DevListData[iItemIndex].stStartDevice.dwDevNo) )

                            // AAAA : CCCC -BBBB
                            || (( DevListData[iCount].stStartDevice.dwDevNo <= (DevListData[iItemIndex].stStartDevice.dwDevNo + DevListData[iItemIndex].dwDevPoint -1) )
                            && ((DevListData[iCount].stStartDevice.dwDevNo + DevListData[iCount].dwDevPoint - 1)
                                    >= (DevListData[iItemIndex].stStartDevice.dwDevNo + DevListData[iItemIndex].dwDevPoint -1)))

                            // { AAAA - CCCC }
                            || (((DevListData[iItemIndex].stStartDevice.dwDevNo) <= DevListData[iCount].stStartDevice.dwDevNo )
                            && ((DevListData[iItemIndex].stStartDevice.dwDevNo + DevListData[iItemIndex].dwDevPoint - 1)
                                >= DevListData[iCount].stStartDevice.dwDevNo ) )

                            // { AAAA - CCCC - BBBB }
                            || (((DevListData[iItemIndex].stStartDevice.dwDevNo) <= (DevListData[iCount].stStartDevice.dwDevNo + DevListData[iCount].dwDevPoint - 1) )
                            && ((DevListData[iItemIndex].stStartDevice.dwDevNo + DevListData[iItemIndex].dwDevPoint - 1)
                            >= ( DevListData[iCount].stStartDevice.dwDevNo + DevListData[iCount].dwDevPoint -1 )) ) )
                        {
                            // 重複を検出
                            DevListData[iItemIndex].bIsduplicate = true;
                            // Both rows of the pair are marked. Nothing here clears the flag, so a
                            // row stays marked once any partner overlaps it.
                            DevListData[iCount].bIsduplicate = true;
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Finds the element of the paired port and returns its ID, port number and I/O number
        /// through the ref parameters. It returns false, leaving all outputs as the caller set
        /// them, when the unit name or mounting check fails.
        /// </summary>
        public bool GetAnotherPortElementID(ulong ulElementID, ref ulong ElemId, ref uint uiAotherPortNo, ref uint uiAotherIONo)
        {
            // Uses its own provider and accessor, so the caller's provider and m_EntityAccessor
            // are not affected.
            using (EntityProvider ep = new EntityProvider())
            {
                EntityAccessor EntityAccessor = new EntityAccessor();

                // The connection is needed here to read the unit name of the element given.
                if (false == EntityAccessor.ConnectEntity(ulElementID, string.Empty))
                {
                    return false;
                }

                IElement IElement = ep.FindElement(ulElementID);
                if (null == IElement)
                {
                    return false;
                }

                IParameterMELSECNETUnitInfo IParameterMELSECNETUnitInfo = IElement as IParameterMELSECNETUnitInfo;
                if (null == IParameterMELSECNETUnitInfo)
                {
                    return false;
                }

                uint uiPortNo = 0;
                uiPortNo = IParameterMELSECNETUnitInfo.GetPortNo();
                // Uses the same unit-name string and mounting check as BuildItemInfoArray and
                // UpdateFormData, so all three agree on when a paired port exists.
                if ("RJ71EN71(E+E)" == EntityAccessor.GetUnitName() && IParameterMELSECNETUnitInfo.GetSystemMounting())
                {
                    ElemId =0;
                    // Collects every descendant of this element's parent that has the unit-info
                    // type, which includes this element itself.
                    IElement[] IElements = IElement.Parent.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
                    // When the own port is 2, the first match is taken; for any other port number,
                    // the second. Example: own port 1 selects IElements[1], and own port 2 selects
                    // IElements[0].
                    if ( 2 == uiPortNo )
                    {
                        ElemId = IElements[0].ElemId;
                    }
                    else
                    {
                        ElemId = IElements[1].ElemId;
                    }

                    // The same accessor is reconnected to the chosen element. A successful
                    // connection is a precondition for returning true.
                    if (false == EntityAccessor.ConnectEntity(ElemId, string.Empty))
                    {
                        return false;
                    }
                    IElement = ep.FindElement(ElemId);
                    if (null == IElement)
                    {
                        return false;
                    }
                    IParameterMELSECNETUnitInfo = IElement as IParameterMELSECNETUnitInfo;
                    if (null == IParameterMELSECNETUnitInfo)
                    {
                        return false;
                    }

                    // Port and I/O numbers come from the chosen element itself, not from the own
                    // port's values.
                    uiAotherPortNo = IParameterMELSECNETUnitInfo.GetPortNo();
                    uiAotherIONo = IParameterMELSECNETUnitInfo.GetIONo();
                    return true;
                }
            }

            // Reached for any unit whose name or mounting does not match.
            return false;
        }
        /// <summary>
        /// DevListData内容設定
        /// </summary>
        /// <param name="uiPortNo">ポートNo</param>
        /// <param name="uiIONo">I/O no.</param>
        /// <param name="ExternalDevSettingData">簡易交信データ設定(外部機器との交信)</param>
        /// <param name="DevListData">表示用デバイス情報</param>
        public void SetDeviceList(uint uiPortNo, uint uiIONo, List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE> ExternalDevSettingData, ref List<ST_PARAM_WNDINFO_SETTING_DEVICELIST> DevListData)
        {
            ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stExternalDev = null;

            // uiDataIndex points to the next unconsumed entry. The loop below walks slots from 0
            // up to the last entry's wSettingNumber minus 1, because setting numbers are 1-based.
            // On an empty list the loop does not run at all, which also keeps it from reading
            // index Count-1.
            uint uiDataIndex = 0;

            string szClassify =  string.Empty;;
            string szSendResult = string.Empty;;
            string szRecieveResult = string.Empty;;

            // 簡易交信データの1番～32番までを取得
            for (uint ucSettingNo = 0; 0 < ExternalDevSettingData.Count && ucSettingNo < ExternalDevSettingData[ExternalDevSettingData.Count - 1].wSettingNumber; ucSettingNo++ )
            {
                stExternalDev = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE();
                // An entry is taken only when its setting number equals the slot plus 1, so the
                // list must be in ascending setting-number order without repeats. Example: entries
                // numbered 1 and 3 fill slots 0 and 2, and slot 1 keeps the newly created object.
                // An entry that is out of order is never reached.
                if (ExternalDevSettingData.Count > uiDataIndex && ucSettingNo == ExternalDevSettingData[(int)uiDataIndex].wSettingNumber - 1)
                {
                    stExternalDev = ExternalDevSettingData[(int)uiDataIndex];
                    uiDataIndex++;
                }

                // Only entries whose bValidity is true produce rows. Gap slots hold a newly
                // created entry, so whether they add rows depends on that type's initial
                // bValidity.
                if (true == stExternalDev.bValidity)
                {
                    // Each protocol adds rows in a fixed order: at most one receive-comparison
                    // row, any number of packet rows, then exactly three G-device status rows. The
                    // sort in SetFormData reorders them afterwards.
                    int iCount = stExternalDev.stProtocolArray.Count;
                    for (int iIndex = 0; iIndex < iCount; iIndex++)
                    {
                        // 受信結果判定デバイス設定
                        SetReceiveComparisonResult(stExternalDev, iIndex, uiPortNo, ref DevListData);
                        // パケットデータ設定(送信パケット先頭ブロックのD/W/M/B/SD/SW/SB/CH/J/TS/TCS/TCO
                        /// 受信パケットﾃﾞｰﾀ内ブロックのD/W/M/B/SD/SW/SB/CH/J/TS/TCS/TCO)
                        SetPacketData(stExternalDev, iIndex, uiPortNo, ref DevListData);
                        // Gﾃﾞﾊﾞｲｽデータ情報設定(送信成否/受信成否/異常コード)
                        SetGDeviceData(stExternalDev, iIndex, uiPortNo, uiIONo, ref DevListData);
                    }
                }
            }
        }

        /// <summary>
        /// 受信結果判定デバイス設定
        /// </summary>
        /// <param name="stExternalDev">簡易交信データ設定(外部機器との交信)</param>
        /// <param name="iIndex">簡易交信データのInndex</param>
        /// <param name="uiPortNo">ポートNo</param>
        /// <param name="DevListData">表示ﾃﾞﾊﾞｲｽ情報</param>
        public void SetReceiveComparisonResult(ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stExternalDev, int iIndex, uint uiPortNo, ref List<ST_PARAM_WNDINFO_SETTING_DEVICELIST> DevListData)
        {
            string szDeviceName = string.Empty;;
            string szDeviceNameOfMaxPnt = string.Empty;;
            string szStart_to_End = string.Empty;;

            // A new analyzer proxy is created per call and used only to turn codes and numbers
            // into display names.
            CDeviceAnalyzerProxy CDeviceAnalyzerProxy = new CDeviceAnalyzerProxy();
            ST_PARAM_WNDINFO_SETTING_DEVICELIST stListData = new ST_PARAM_WNDINFO_SETTING_DEVICELIST();

            // The default is 1 point. Only a quad-word device widens it to 16, so both the range
            // shown and the overlap check then cover start to start+15.
            uint uiDevicePoint = 1;

            // 没の場合
            if (stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.ucDevCode == 0)
            {
                // A device code of 0 means no receive-comparison row is added for this protocol.
                return ;
            }

            //受信結果判定デバイス(設定時)
            szDeviceName = CDeviceAnalyzerProxy.GetDeviceString(
                                     stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.ucDevCode,
                                     stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.ucExtCode,
                                     stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.dwDevNo,
                                     stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.dwExtNo,
                                     false,
                                     0 );

            // 64bitレジスタの時は16ポイント分
            if ((int)DeviceKind.DeviceKindQuadWord == CDeviceAnalyzerProxy.GetDeviceKind(szDeviceName))
            {
                // Example: a quad-word device at number 200 yields a row with 16 points covering
                // 200 to 215, and the end name is built from 215.
                uiDevicePoint = 16;
            }

            // Gデバイスは16Byte単位の番号で設定されているため、
            // 表示上はG３２−G３５へ変換して表示させる
            if (DevicePCode.DevicePCode_G == stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.ucDevCode)
            {
                // Keeps the text from the first "G" onward and drops whatever GetDeviceString put
                // before it. The end name below is trimmed the same way, so both halves of a range
                // match.
                int iCount = szDeviceName.IndexOf("G");
                szDeviceName = szDeviceName.Substring(iCount);
            }

            if (1 < uiDevicePoint)
            {
                szDeviceNameOfMaxPnt = CDeviceAnalyzerProxy.GetDeviceString(
                                                             stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.ucDevCode,
                                                             stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.ucExtCode,
                                                             stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.dwDevNo + uiDevicePoint - 1,
                                                             stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.dwExtNo,
                                                             false,
                                                             0);

                // Gデバイスは16Byte単位の番号で設定されているため、
                // 表示上はG３２−G３５へ変換して表示させる
                if (DevicePCode.DevicePCode_G == stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.ucDevCode)
                {
                    int iCount = szDeviceNameOfMaxPnt.IndexOf("G");
                    szDeviceNameOfMaxPnt = szDeviceNameOfMaxPnt.Substring(iCount);
                }

                // The start and end names fill the resource pattern as arguments 0 and 1.
                szStart_to_End = string.Format(StringResource.Instance.GetString(GXW3StringID.STRID_SCAN_SIMPLEDEVCOMM_FINAL_CODE_S500), szDeviceName, szDeviceNameOfMaxPnt);
            }
            else
            {
                szStart_to_End = szDeviceName;
            }

            // The row keeps the raw codes, numbers and point count alongside the display name.
            // SetCheckFlg compares those values and never parses the text.
            stListData.szDevName = szStart_to_End;
            stListData.szClassify = StringResource.Instance.GetString(GXW3StringID.STRID_SCAN_SIMPLEDEVCOMM_DEV_RECEIVE_RESULT_S500);
            stListData.dwPort = uiPortNo;
            stListData.dwSettingNo = stExternalDev.wSettingNumber;
            stListData.dwProtocolNo = stExternalDev.stProtocolArray[iIndex].wProtocolNo;
            stListData.szProtocolName = stExternalDev.stProtocolArray[iIndex].szProtocolName;
            stListData.stStartDevice.ucDevCode = stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.ucDevCode;
            stListData.stStartDevice.ucExtCode = stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.ucExtCode;
            stListData.stStartDevice.dwDevNo   = stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.dwDevNo;
            stListData.stStartDevice.dwExtNo   = stExternalDev.stProtocolArray[iIndex].stReceiveComparisonResult.dwExtNo;
            stListData.dwDevPoint = uiDevicePoint;
            // Marked as a normal device row, so SetCheckFlg still compares it when it is the later
            // row of a pair.
            stListData.bIsBufMemGDevice = false;

            DevListData.Add(stListData);

        }

        /// <summary>
        /// 送信パケットデータ設定(送信パケット先頭ブロックのD/W/M/B/SD/SW/SB/CH/J/TS/TCS/TCO)
        /// 受信パケットﾃﾞｰﾀ内ブロックのD/W/M/B/SD/SW/SB/CH/J/TS/TCS/TCO)
        /// </summary>
        /// <param name="stExternalDev">簡易交信データ</param>
        /// <param name="iIndex">簡易交信プロトコルデータindex</param>
        /// <param name="uiPortNo">ポートNo</param>
        /// <param name="DevListData">表示デバイスデータリスト</param>
        public void SetPacketData(ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stExternalDev, int iIndex, uint uiPortNo, ref List<ST_PARAM_WNDINFO_SETTING_DEVICELIST> DevListData)
        {
            // szDeviceName is shared by every row built here. GetDeviceName assigns it for each of
            // the four frame types filtered below, so no row keeps a previous element's name.
            string szDeviceName = string.Empty;;
            // 「受信専用」の場合サーチしない
            if (1 != stExternalDev.stProtocolArray[iIndex].byteCommunicationType)
            {
                // The send packet is scanned for every communication type except 1.
                for (int iCount = 0;
                    iCount < stExternalDev.stProtocolArray[iIndex].stSendPacket.stElementArray.Count;
                    iCount++)
                {

                    // Only these four frame types produce rows. They are exactly the types
                    // GetDeviceName handles, so every row built here gets a device name, a start
                    // device and a point count.
                    if ((((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.DD) == stExternalDev.stProtocolArray[iIndex].stSendPacket.stElementArray[iCount].byteFrameType)
                        || (((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.RD) == stExternalDev.stProtocolArray[iIndex].stSendPacket.stElementArray[iCount].byteFrameType)
                        || (((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.DDR) == stExternalDev.stProtocolArray[iIndex].stSendPacket.stElementArray[iCount].byteFrameType)
                        || (((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.RDR) == stExternalDev.stProtocolArray[iIndex].stSendPacket.stElementArray[iCount].byteFrameType))
                    {
                        ST_PARAM_WNDINFO_SETTING_DEVICELIST stListData = new ST_PARAM_WNDINFO_SETTING_DEVICELIST();

                        // Device設定
                        GetDeviceName(stExternalDev.stProtocolArray[iIndex].stSendPacket.stElementArray[iCount],
                                                    ref szDeviceName,
                                                    ref stListData.stStartDevice,
                                                    ref stListData.dwDevPoint);

                        // デバイス情報
                        stListData.szDevName = szDeviceName;
                        stListData.szClassify = StringResource.Instance.GetString(GXW3StringID.STRID_SCAN_SIMPLEDEVCOMM_DEV_PACKET_S500);
                        stListData.dwPort = uiPortNo;
                        stListData.dwSettingNo = stExternalDev.wSettingNumber;
                        stListData.dwProtocolNo = stExternalDev.stProtocolArray[iIndex].wProtocolNo;
                        stListData.szProtocolName = stExternalDev.stProtocolArray[iIndex].szProtocolName;
                        stListData.szPacketNo = StringResource.Instance.GetString(GXW3StringID.STRID_SCAN_SIMPLEDEVCOMM_SEND_PACKETFIRST_S500);
                        // Send-packet rows always carry packet number 0 and a fixed packet label.
                        stListData.iPacketNo = 0;
                        stListData.szPacketName = stExternalDev.stProtocolArray[iIndex].stSendPacket.szPacketName;
                        // Element numbers are 1-based positions within the packet's element array.
                        stListData.iElementNo = iCount + 1;
                        stListData.szElementName = stExternalDev.stProtocolArray[iIndex].stSendPacket.stElementArray[iCount].szElementName;
                        stListData.bIsBufMemGDevice = false;
                        DevListData.Add(stListData);
                    }
                }
            }

            // Receive packets are scanned for every type except the TRANS value. A type that is
            // neither 1 nor TRANS therefore scans both directions.
            if (stExternalDev.stProtocolArray[iIndex].byteCommunicationType != (byte)ST_PARAM_SIM_DEV_COMM_COMMUNICATION.TRANS)
            {
                // 「送受信」「受信専用」の場合。
                for (int iIndexPacket = 0;
                                                iIndexPacket < stExternalDev.stProtocolArray[iIndex].stReceivePacketArray.Count;
                                                iIndexPacket++)
                {

                    for (int iCountElement = 0;
                                                    iCountElement < stExternalDev.stProtocolArray[iIndex].stReceivePacketArray[iIndexPacket].stElementArray.Count;
                                                    iCountElement++)
                    {
                        if ((((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.DD) == stExternalDev.stProtocolArray[iIndex].stReceivePacketArray[iIndexPacket].stElementArray[iCountElement].byteFrameType)
                            || (((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.RD) == stExternalDev.stProtocolArray[iIndex].stReceivePacketArray[iIndexPacket].stElementArray[iCountElement].byteFrameType)
                            || (((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.DDR) == stExternalDev.stProtocolArray[iIndex].stReceivePacketArray[iIndexPacket].stElementArray[iCountElement].byteFrameType)
                            || (((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.RDR) == stExternalDev.stProtocolArray[iIndex].stReceivePacketArray[iIndexPacket].stElementArray[iCountElement].byteFrameType))
                        {
                            ST_PARAM_WNDINFO_SETTING_DEVICELIST stListData = new ST_PARAM_WNDINFO_SETTING_DEVICELIST();
                            GetDeviceName( stExternalDev.stProtocolArray[iIndex].stReceivePacketArray[iIndexPacket].stElementArray[iCountElement],
                                ref szDeviceName,
                                ref stListData.stStartDevice,
                                ref stListData.dwDevPoint);

                            stListData.szDevName = szDeviceName;
                            stListData.szClassify = StringResource.Instance.GetString(GXW3StringID.STRID_SCAN_SIMPLEDEVCOMM_DEV_PACKET_S500);
                            stListData.dwPort = uiPortNo;
                            stListData.dwSettingNo = stExternalDev.wSettingNumber;
                            stListData.dwProtocolNo = stExternalDev.stProtocolArray[iIndex].wProtocolNo;
                            stListData.szProtocolName = stExternalDev.stProtocolArray[iIndex].szProtocolName;
                            // Receive-packet numbers are 1-based. Example: the third receive
                            // packet (index 2) gets iPacketNo 3, and its label is formatted with
                            // "3".
                            stListData.szPacketNo = string.Format( StringResource.Instance.GetString(GXW3StringID.STRID_SCAN_SIMPLEDEVCOMM_RECIEVE_PACKET_S500), ( iIndexPacket + 1 ).ToString() );
                            stListData.iPacketNo = (iIndexPacket + 1);
                            stListData.szPacketName = stExternalDev.stProtocolArray[iIndex].stReceivePacketArray[iIndexPacket].szPacketName;
                            stListData.iElementNo = (iCountElement + 1);
                            stListData.szElementName = stExternalDev.stProtocolArray[iIndex].stReceivePacketArray[iIndexPacket].stElementArray[iCountElement].szElementName;
                            stListData.bIsBufMemGDevice = false;
                            DevListData.Add(stListData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 接続ｰﾀｲﾑｱｳﾄ時設定(送信成否)/正常完了時設定(受信成否)/異常完了時設定(異常コード)
        /// </summary>
        /// <param name="stExternalDev">簡易交信データ</param>
        /// <param name="iIndex">簡易交信プロトコルデータindex</param>
        /// <param name="uiPortNo">ポートNo</param>
        /// <param name="uiIONo">I/O no.</param>
        /// <param name="DevListData">表示デバイスデータリスト</param>
        public void SetGDeviceData(ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stExternalDev, int iIndex, uint uiPortNo, uint uiIONo, ref List<ST_PARAM_WNDINFO_SETTING_DEVICELIST> DevListData)
        {
            uint dwGDeviceNo = 0;
            uint dwGDeviceNoBit = 0;
            uint dwProtocolNo = 0;
            uint dwSettingNo = 0;

            string  szProtocolName = string.Empty;
            string  szClassify = string.Empty;

            // Port 1 uses one base number and any other port uses the other; each step in setting
            // number adds 1198 words. Example: port 1, setting 2 gives 1249348 + 1198 = 1250546.
            if (1 == uiPortNo)
            {
                dwGDeviceNo = 1249348 + 1198 * ( stExternalDev.wSettingNumber - 1u);
            }
            else
            {
                dwGDeviceNo = 3249348 + 1198 * ( stExternalDev.wSettingNumber - 1u);
            }
            dwProtocolNo = stExternalDev.stProtocolArray[iIndex].wProtocolNo;
            szProtocolName = stExternalDev.stProtocolArray[iIndex].szProtocolName;
            dwSettingNo = stExternalDev.wSettingNumber;

            // Protocols are packed 16 to a word: the word offset is (protocol-1)/16 and the bit is
            // (protocol-1)%16. Continuing the example, protocol 17 adds 1 word, giving 1250547 bit
            // 0; protocol 5 would add 0 words and use bit 4.
            dwGDeviceNo += (uint)(stExternalDev.stProtocolArray[iIndex].wProtocolNo - 1) / 16;
            dwGDeviceNoBit = (uint)(stExternalDev.stProtocolArray[iIndex].wProtocolNo - 1) % 16;

            szClassify = StringResource.Instance.GetString(GXW3StringID.STRID_SCAN_SIMPLEDEVCOMM_G_CONNECT);
            // The order of the three calls fixes only the order in which rows are inserted;
            // SetFormData sorts them afterwards.
            SetGDevice(dwProtocolNo, dwSettingNo, szProtocolName, szClassify, dwGDeviceNo, dwGDeviceNoBit, uiPortNo, uiIONo, ref DevListData);

            // The second and third status rows use the same bit position in the words 32 and 64
            // past the first. In the example they are 1250579 and 1250611, each at bit 0.
            dwGDeviceNo += 32;
            szClassify = StringResource.Instance.GetString(GXW3StringID.STRID_SCAN_SIMPLEDEVCOMM_G_NORMAL);
            SetGDevice(dwProtocolNo, dwSettingNo, szProtocolName, szClassify, dwGDeviceNo, dwGDeviceNoBit, uiPortNo, uiIONo, ref DevListData);

            dwGDeviceNo += 32;
            szClassify = StringResource.Instance.GetString(GXW3StringID.STRID_SCAN_SIMPLEDEVCOMM_G_ABNORMAL);
            SetGDevice(dwProtocolNo, dwSettingNo, szProtocolName, szClassify, dwGDeviceNo, dwGDeviceNoBit, uiPortNo, uiIONo, ref DevListData);
         }

        /// <summary>
        /// Gﾃﾞﾊﾞｲｽデータ情報設定
        /// </summary>
        /// <param name="dwProtocolNo">プロトコル番号</param>
        /// <param name="dwSettingNo">設定番号</param>
        /// <param name="szProtocolName">プロトコル名称</param>
        /// <param name="szClassify">分類</param>
        /// <param name="dwGDeviceNo">Gﾃﾞﾊﾞｲｽ物理番号</param>
        /// <param name="dwGDeviceBitPoint">Gﾃﾞﾊﾞｲｽﾋﾞｯﾄ位置</param>
        /// <param name="uiPortNo">ポートNo</param>
        /// <param name="uiIONo">I/O no.</param>
        /// <param name="DevListData">表示デバイスデータリスト</param>
        public void SetGDevice(uint dwProtocolNo, uint dwSettingNo, string szProtocolName, string szClassify, uint dwGDeviceNo, uint dwGDeviceBitPoint, uint uiPortNo, uint uiIONo, ref List<ST_PARAM_WNDINFO_SETTING_DEVICELIST> DevListData)
        {
            ST_PARAM_WNDINFO_SETTING_DEVICELIST stListData = new ST_PARAM_WNDINFO_SETTING_DEVICELIST();
            string szDeviceName = string.Empty;
            byte ucCode = 0;
            byte ucExtCode = 0;
            uint uiDevNo = 0;
            uint uiExtNo = 0;
            UInt16 usPage = 0;
            UInt16 usPageBit = 0;
            byte ucExOfset = 0;
            byte ucExExtCode = 0;

            uint uiIONum = 0;
            // When uiIONo is uint.MaxValue, the extension number stays 0; otherwise it is the I/O
            // number divided by 16. Example: I/O number 64 gives 4.
            if (  uint.MaxValue != uiIONo)
            {
                uiIONum = uiIONo / 16;
            }
             CDeviceAnalyzerProxy CDeviceAnalyzerProxy = new CDeviceAnalyzerProxy();

            // Builds the name from the G code with the EXTU extension, the computed word number
            // and the I/O-derived number. It passes true and the bit position, where the other
            // name lookups in this class pass false and 0.
            szDeviceName = CDeviceAnalyzerProxy.GetDeviceString(DevicePCode.DevicePCode_G, DevicePCode.DevicePCode_EXTU, dwGDeviceNo, uiIONum, true, (byte)dwGDeviceBitPoint);
            // The built name is parsed back into codes and numbers. The parsed values, not the
            // inputs passed above, become the row's start device.
            CDeviceAnalyzerProxy.GetEDeviceCode(szDeviceName, ref ucCode,
                                                                                            ref ucExtCode,
                                                                                            ref uiDevNo,
                                                                                            ref uiExtNo,
                                                                                            ref usPage,
                                                                                            ref usPageBit,
                                                                                            ref ucExOfset,
                                                                                            ref ucExExtCode);
            // Gデバイスは16Byte単位の番号で設定されているため、
            // 表示上はG３２−G３５へ変換して表示させる
            int iCount = szDeviceName.IndexOf("G");
            // Trimmed from the first "G" onward, the same way as the other G device names in this
            // class.
            stListData.szDevName = szDeviceName.Substring(iCount);

            // Each status row covers exactly one point.
            stListData.dwDevPoint = 1;
            stListData.szClassify = szClassify;
            stListData.dwPort = uiPortNo;
            stListData.dwSettingNo = dwSettingNo;
            stListData.dwProtocolNo = dwProtocolNo;
            stListData.szProtocolName = szProtocolName;
            stListData.stStartDevice.dwDevNo = uiDevNo;
            stListData.stStartDevice.dwExtNo = uiExtNo;
            stListData.stStartDevice.ucDevCode = ucCode;
            stListData.stStartDevice.ucExtCode = ucExtCode;
            // This flag makes SetCheckFlg skip the row whenever it is the later row of a pair.
            stListData.bIsBufMemGDevice = true;

            DevListData.Add(stListData);

        }

        /// <summary>
        /// デバイス設定
        /// </summary>
        /// <param name="stSimDevElement">エレメント</param>
        /// <param name="szDeviceName">表示デバイス名称DEV1～DEV2</param>
        /// <param name="stDevice">データを入れるデバイス</param>
        /// <param name="dwPoint">占有デバイス数</param>
        public bool GetDeviceName(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stSimDevElement, ref string szDeviceName, ref ST_PARAM_EDEVICE stDevice, ref uint dwPoint)
        {
            string szDeviceName_Start = string.Empty;
            string szDeviceName_End = string.Empty;

            CDeviceAnalyzerProxy CDeviceAnalyzerProxy = new CDeviceAnalyzerProxy();

            // DD and RD elements are decoded with one element parser, and DDR and RDR with the
            // other. Within each branch, the exact frame type chooses which used-points getter
            // runs. Any other frame type leaves all three outputs unchanged and still returns
            // true.
            if ((((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.DD) == stSimDevElement.byteFrameType)
                || (((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.RD) == stSimDevElement.byteFrameType) )
            {
                ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49
                    = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49();
                // The element's raw bytes are copied into an array and handed to the parser, which
                // then supplies stDeviceName and the point count.
                ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.SetByteDataList(stSimDevElement.byteDataArray.ToArray());
                if (((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.DD) == stSimDevElement.byteFrameType)
                {
                    dwPoint = ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.GetUsedPoints_0x41();
                }
                else if (((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.RD) == stSimDevElement.byteFrameType)
                {
                    dwPoint = ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.GetUsedPoints_0x49();
                }

                // 「～」で表示する場合
                if (1 < dwPoint)
                {
                    // With more than one point the name is shown as a start-to-end range, where
                    // the end is start + points - 1. Example: 8 points from 300 end at 307.
                    szDeviceName_Start = CDeviceAnalyzerProxy.GetDeviceString(ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.ucDevCode,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.ucExtCode,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.dwDevNo,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.dwExtNo,
                                                                                                                        false,
                                                                                                                        0);
                    szDeviceName_End = CDeviceAnalyzerProxy.GetDeviceString(ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.ucDevCode,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.ucExtCode,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.dwDevNo + dwPoint - 1,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.dwExtNo,
                                                                                                                        false,
                                                                                                                        0);

                    // Ｇﾃﾞﾊﾞｲｽは１６バイト単位で設定されているので
                    // 表示上は１バイト単位へ変更する
                    if (DevicePCode.DevicePCode_G == ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.ucDevCode)
                    {
                        // Both halves are trimmed from the first "G" onward, so the range pattern
                        // receives matching names.
                        int iCount = szDeviceName_Start.IndexOf("G");
                        szDeviceName_Start = szDeviceName_Start.Substring(iCount);

                        iCount = szDeviceName_End.IndexOf("G");
                        szDeviceName_End = szDeviceName_End.Substring(iCount);
                    }
                    szDeviceName = string.Format(StringResource.Instance.GetString(GXW3StringID.STRID_SCAN_SIMPLEDEVCOMM_FINAL_CODE_S500), szDeviceName_Start, szDeviceName_End);
                }
                // 「～」で表示しない場合
                else
                {
                    szDeviceName = CDeviceAnalyzerProxy.GetDeviceString(ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.ucDevCode,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.ucExtCode,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.dwDevNo,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.dwExtNo,
                                                                                                                        false,
                                                                                                                        0);

                    // Ｇﾃﾞﾊﾞｲｽは１６バイト単位で設定されているので
                    // 表示上は１バイト単位へ変更する
                    if (DevicePCode.DevicePCode_G == ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.ucDevCode)
                    {
                        int iCount = szDeviceName.IndexOf("G");
                        szDeviceName = szDeviceName.Substring(iCount);
                    }
                }
                // The start device is copied whether a range or a single name was produced.
                // dwPoint was set above, so the caller's row has a complete range for SetCheckFlg.
                stDevice.ucDevCode = ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.ucDevCode;
                stDevice.ucExtCode = ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.ucExtCode;
                stDevice.dwDevNo = ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.dwDevNo;
                stDevice.dwExtNo = ST_PARAM_SIM_DEV_COMM_PACKET_0x41_0x49.stDeviceName.dwExtNo;
            }
            else if ((((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.DDR) == stSimDevElement.byteFrameType)
                || (((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.RDR) == stSimDevElement.byteFrameType))
            {
                // Same steps as the DD/RD branch, but with this parser and its two used-points
                // getters.
                ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59
                    = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();
                // The element's bytes are copied into an array before the parser reads them, as in
                // the other branch.
                ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.SetByteDataList(stSimDevElement.byteDataArray.ToArray());
                if (((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.DDR) == stSimDevElement.byteFrameType)
                {
                    dwPoint = ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.GetUsedPoints_0x51();
                }
                else if (((byte)ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE.RDR) == stSimDevElement.byteFrameType)
                {
                    dwPoint = ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.GetUsedPoints_0x59();
                }

                // 「～」で表示する場合
                if (1 < dwPoint)
                {
                    // The range end is again start + points - 1, built from the same device code
                    // and extension.
                    szDeviceName_Start = CDeviceAnalyzerProxy.GetDeviceString(ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.ucDevCode,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.ucExtCode,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.dwDevNo,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.dwExtNo,
                                                                                                                        false,
                                                                                                                        0);
                    szDeviceName_End = CDeviceAnalyzerProxy.GetDeviceString(ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.ucDevCode,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.ucExtCode,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.dwDevNo + dwPoint - 1,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.dwExtNo,
                                                                                                                        false,
                                                                                                                        0);

                    // Ｇﾃﾞﾊﾞｲｽは１６バイト単位で設定されているので
                    // 表示上は１バイト単位へ変更する
                    if (DevicePCode.DevicePCode_G == ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.ucDevCode)
                    {
                        // Trimmed as in the other branch, so names from both parsers look alike in
                        // the list.
                        int iCount = szDeviceName_Start.IndexOf("G");
                        szDeviceName_Start = szDeviceName_Start.Substring(iCount);

                        iCount = szDeviceName_End.IndexOf("G");
                        szDeviceName_End = szDeviceName_End.Substring(iCount);
                    }
                    szDeviceName = string.Format(StringResource.Instance.GetString(GXW3StringID.STRID_SCAN_SIMPLEDEVCOMM_FINAL_CODE_S500), szDeviceName_Start, szDeviceName_End);
                }
                // 「～」で表示しない場合
                else
                {
                    szDeviceName = CDeviceAnalyzerProxy.GetDeviceString(ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.ucDevCode,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.ucExtCode,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.dwDevNo,
                                                                                                                        ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.dwExtNo,
                                                                                                                        false,
                                                                                                                        0);

                    // Ｇﾃﾞﾊﾞｲｽは１６バイト単位で設定されているので
                    // 表示上は１バイト単位へ変更する
                    if (DevicePCode.DevicePCode_G == ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.ucDevCode)
                    {
                        int iCount = szDeviceName.IndexOf("G");
                        szDeviceName = szDeviceName.Substring(iCount);
                    }                    
                }
                // Copied after the name is built, so the stored start device matches the name
                // shown.
                stDevice.ucDevCode = ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.ucDevCode;
                stDevice.ucExtCode = ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.ucExtCode;
                stDevice.dwDevNo = ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.dwDevNo;
                stDevice.dwExtNo = ST_PARAM_SIM_DEV_COMM_PACKET_0x51_0x59.stDeviceName.dwExtNo;

            }

            // Always returns true, and SetPacketData discards the result.
            return true;
        }

        #endregion

        #region 変数定義
        /// <summary>
        // 自分の要素ID
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        // 自分の子要素名称
        /// </summary>
        private string m_szChildElementName;
        /// <summary> 参照 </summary>
        private EntityAccessor m_EntityAccessor;

        // 以下　各画面で使用
        // 簡易交信データ設定(外部機器との交信)
        private List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE> m_ExternalDevSettingData;
        // 簡易交信データ設定(外部機器との交信) -another port
        private List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE> m_ExternalDevSettingDataForAnotherPort;

        /// <summary>
        /// Set only by the constructor and kept for the controller's lifetime.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        #endregion
    }
}
