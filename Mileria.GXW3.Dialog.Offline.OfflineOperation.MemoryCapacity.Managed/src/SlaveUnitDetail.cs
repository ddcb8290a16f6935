/*
 * Lists the units assigned to one drive in a grid with a check box per row, and sends the rows
 * whose check state changed to a MemoryCapacityCommonCtrl. The caller constructs the form and then
 * calls Initialize. Initialize stores the controller, sets the texts and fills the grid through
 * RefreshDispGrid; every later step uses that controller, so Initialize must come first. Each row
 * has two hidden cells: ListNo holds the row's index in the fetched data list and survives
 * sorting, and ChangeState is flipped by m_Grid_CellValueChanged on each committed check change.
 * OK saves the flagged ListNo values, closing by any route asks before dropping flagged changes,
 * and header clicks re-sort rows with the nested GridViewComparer.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Linq;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class SlaveUnitDetail : Form
    {
        #region 定義

        #region 列挙(列インデックス)
        /// <summary>
        /// Column positions in m_Grid, in the same order the columns are added to the grid.
        /// MaxCount is the column count (8) and serves as a loop bound, and the ListNo and
        /// ChangeState columns are hidden bookkeeping.
        /// </summary>
        enum ColumnIndex : int
        {
            Cheked = 0,
            StartXY,
            StationID,
            IPAddress,
            DateModified,
            FileSize,
            ListNo,
            ChangeState,
            MaxCount
        };
        #endregion

        /// <summary>
        /// Orders grid rows for DataGridView.Sort, first by the chosen column in the chosen
        /// direction and then, on a tie, by the remaining sortable columns in ascending order.
        /// </summary>
        private class GridViewComparer : IComparer
        {
            #region 定義
            /// <summary>
            /// Multiplies only the primary comparison: 1 for ascending, -1 for descending.
            /// Tie-break results are returned unchanged.
            /// </summary>
            private int iSortOrderModifier = 1;
            private int iColumn = (int)ColumnIndex.StartXY;
            #endregion

            #region 操作
            /// <summary>
            /// Any order other than Descending, including None, yields ascending.
            /// </summary>
            public GridViewComparer(int iColumnIndex, SortOrder sortOrder)
            {
                iColumn = iColumnIndex;
                iSortOrderModifier = (sortOrder == SortOrder.Descending) ? -1 : 1;
            }
            public int Compare(object x, object y)    // IComparer member.
            {
                int iCompareRet = 0;
                DataGridViewRow rowX = (DataGridViewRow)x;
                DataGridViewRow rowY = (DataGridViewRow)y;

                //イベントが発生した列を先に比較
                iCompareRet = CompareBySpecifyColumnIndex(rowX, rowY, iColumn);
                
                // A difference in the chosen column decides the order and is flipped for
                // descending. On a tie, the columns from StartXY up to but not including ListNo
                // are tried in turn, skipping the chosen one, and the first nonzero result wins,
                // always ascending. Example: sorting StationID descending with two rows both "3"
                // falls back to the IO numbers, so 0x0010 stays before 0x0020.
                if (iCompareRet != 0) //発生した列での比較結果で差があれば終了
                {
                    iCompareRet *= iSortOrderModifier;
                }
                else
                {
                    //順に列を指定して比較
                    int iColumnCount = (int)ColumnIndex.ListNo;
                    for (int i = (int)ColumnIndex.StartXY; i < iColumnCount; i++)
                    {
                        if (iColumn != i)
                        {
                            iCompareRet = CompareBySpecifyColumnIndex(rowX, rowY, (int)i);

                            if ( iCompareRet != 0 )
                            {
                                break;
                            }
                        }
                    }
                }
                return iCompareRet;
            }

            /**
            @brief      指定された列インデックスで比較
            @param      rowX   行X
            @param      rowY   行Y
            @param      iColumnIndex 列インデックス
            @retval    0    比較対象が等しい場合
            @retval    正    比較対象Xが比較対象Yよりも大きな場合
            @retval    負    比較対象Xが比較対象Yよりも小さな場合
            */
            private int CompareBySpecifyColumnIndex(DataGridViewRow rowX, DataGridViewRow rowY, int iColumnIndex)
            {
                int ret = 0;

                int nResX = 0;
                int nResY = 0;
                string szResX = "";
                string szResY = "";

                // Only StartXY, StationID, IPAddress and FileSize have a case. Any other index,
                // such as DateModified, returns 0, so that column never orders rows by itself and
                // a click on its header leaves the order to the tie-break columns.
                switch(iColumnIndex)
                {
                    // Compares the stored IO numbers as integers, not the hex text that the X4
                    // format shows.
                    case (int)ColumnIndex.StartXY:
                        // Sort as numeric.
                        nResX = Convert.ToInt32(rowX.Cells[iColumnIndex].Value);
                        nResY = Convert.ToInt32(rowY.Cells[iColumnIndex].Value);
                        ret = nResX - nResY;
                        break;
                    case (int)ColumnIndex.StationID:
                        szResX = rowX.Cells[iColumnIndex].Value.ToString();
                        szResY = rowY.Cells[iColumnIndex].Value.ToString();
                        ret = CompareStationID(szResX, szResY);
                        break;
                    case (int)ColumnIndex.IPAddress:
                        // Sort as string.
                        szResX = rowX.Cells[iColumnIndex].Value.ToString();
                        szResY = rowY.Cells[iColumnIndex].Value.ToString();
                        ret = CompareIPAddress(szResX, szResY);
                        break;
                    case (int)ColumnIndex.FileSize:
                        szResX = rowX.Cells[iColumnIndex].Value.ToString();
                        szResY = rowY.Cells[iColumnIndex].Value.ToString();
                        ret = CompareFileSize(szResX, szResY);

                        break;
                }

                return ret;
            }

            #region 比較
            /**
            @brief      ステーションIDを比較する
            @param      szValueX 比較列1
            @param      szValueY 比較列2
            @retval    0    比較対象が等しい場合
            @retval    正    比較対象1が比較対象2よりも大きな場合
            @retval    負    比較対象1が比較対象2よりも小さな場合
            */
            private int CompareStationID(string szValueX, string szValueY)
            {
                int iCmpRes = 0;                  // 比較結果
                int iIDColumn01 = 0, iIDColumn02 = 0;
                int iSubIDColumn01 = 0, iSubIDColumn02 = 0;
                // Station IDs come from DispGridData as "No" or "No-SubID". The number before the
                // dash is compared first, and a part that fails to parse counts as 0.
                string[] szIDColumn01 = szValueX.Split('-');
                string[] szIDColumn02 = szValueY.Split('-');

                int.TryParse(szIDColumn01[0], out iIDColumn01);
                int.TryParse(szIDColumn02[0], out iIDColumn02);
                iCmpRes = iIDColumn01 - iIDColumn02;

                if(iCmpRes == 0)
                {//比較1stコラムで結果が出なかった場合、2ndコラムで比較
                    int iColumnCount01 = szIDColumn01.Count();
                    int iColumnCount02 = szIDColumn02.Count();

                    // On equal main numbers, the sub IDs are compared when both IDs have one.
                    // Otherwise the part counts decide, so "3" (one part) sorts before "3-1" (two
                    // parts): 1 - 2 = -1.
                    if ((1 < iColumnCount01) && (1 < iColumnCount02))
                    {
                        int.TryParse(szIDColumn01[1], out iSubIDColumn01);
                        int.TryParse(szIDColumn02[1], out iSubIDColumn02);
                        iCmpRes = iSubIDColumn01 - iSubIDColumn02;
                    }
                    else
                    {//2ndコラムがない場合は列数で比較
                        iCmpRes = iColumnCount01 - iColumnCount02;
                    }
                }

                return iCmpRes;
            }

            /**
            @brief      IPアドレスを比較する
            @param      szValueX 比較列1
            @param      szValueY 比較列2
            @retval    0    比較対象が等しい場合
            @retval    正    比較対象1が比較対象2よりも大きな場合
            @retval    負    比較対象1が比較対象2よりも小さな場合
            */
            private int CompareIPAddress(string szValueX, string szValueY)
            {
                int iCmpRes = 0;                  // 比較結果
                int iOctetTargetX = 0, iOctetTargetY = 0;
                string[] szIPAdrrTargetX = szValueX.Split('.');
                string[] szIPAdrrTargetY = szValueY.Split('.');

                // The loop runs over the parts of X and stops at the first part that differs. When
                // all parts match, the result is 0.
                for (int iLoopOctet = 0; iLoopOctet < szIPAdrrTargetX.Count(); iLoopOctet++)
                {
                    int.TryParse(szIPAdrrTargetX[iLoopOctet], out iOctetTargetX);
                    int.TryParse(szIPAdrrTargetY[iLoopOctet], out iOctetTargetY);

                    iCmpRes = iOctetTargetX - iOctetTargetY;
                    if ( iCmpRes != 0 )
                    {
                        break;
                    }
                }

                return iCmpRes;
            }

            /**
            @brief      ファイルサイズを比較する
            @param      szValueX 比較列1
            @param      szValueY 比較列2
            @retval    0    比較対象が等しい場合
            @retval    正    比較対象1が比較対象2よりも大きな場合
            @retval    負    比較対象1が比較対象2よりも小さな場合
            */
            private int CompareFileSize(string szValueX, string szValueY)
            {
                int iCmpRes = 0;                  // 比較結果
                int iFileSizeTargetX = 0;
                int iFileSizeTargetY = 0;

                // A text that is not an integer, such as the m_szNoCalc label DispGridData shows
                // for a size of 0, counts as 0. Those rows therefore sort before every real size
                // when ascending.
                if ( !int.TryParse( szValueX, out iFileSizeTargetX) )
                {
                    iFileSizeTargetX = 0;
                }
                if ( !int.TryParse( szValueY, out iFileSizeTargetY) )
                {
                    iFileSizeTargetY = 0;
                }

                iCmpRes = iFileSizeTargetX - iFileSizeTargetY;

                return iCmpRes;
            }
            #endregion
            #endregion
        }
        #endregion

        #region メンバ
        /// <summary>
        /// Controller for reading and saving the unit data. It is assigned in Initialize and used
        /// by every later method, so it is null until then.
        /// </summary>
        public MemoryCapacityCommonCtrl m_pcReadWriteCtrl;

        /// <summary>
        /// Drive whose units are listed; it is passed to every controller call.
        /// </summary>
        private UInt16 m_usDriveNo;
        /// <summary>
        /// Localized text shown in the FileSize column when the size is 0.
        /// </summary>
        private string m_szNoCalc;
        /// <summary>
        /// Selects the safety variant: the dialog title and every controller call depend on it.
        /// </summary>
        private bool m_bSafety;
        #endregion

        #region 操作
        /**
        @brief      コンストラクタ
        @param      none  
        @return     none
        */
        public SlaveUnitDetail()
        {
            InitializeComponent();

            IHWInfoProvider hwinfoProv;
            // Asks the hardware info service whether the detailed setting layout is supported.
            // Initialize repeats the same query to choose the IO column header.
            new ServiceProvider().ProvideService(out hwinfoProv);

            //詳細設定構成に対応しているかどうか
            //対応している
            int iRet = hwinfoProv.GetSupportInfo((ulong)IHWInfoProvider.GXW3HardAreaID.HD_SHARE
                                                , (ulong)IHWInfoProvider.GXW3HardCategoryID.HD_SHARE_MAXUNITSIZE_DETAILED_SETTING);
            // Only a result of exactly 1 counts as supported. In that case the IO column, the
            // grid, each container around it and the client area grow by 63 pixels, and OK and
            // Cancel shift right by 63, so the wider column fits.
            if (1 == iRet)
            {
                //Grid表示内容が変わるので
                //GridのAnchorを除去しつつ、各コントロールのサイズ、位置を拡張する。

                //アンカー保持 
                AnchorStyles AnchorStyles = m_Grid.Anchor;

                //ダイアログ
                m_Grid.Anchor = AnchorStyles.Left;
                // While the grid is anchored Left, its left edge stays in place as its parents
                // widen. The saved anchor is restored after all sizes are set.
                Column_IONum.Width += 63;
                m_Grid.Width += 63;
                groupBox_TargetDevice.Width += 63;
                label_Information.Width += 63;
                tabPage.Width += 63;
                SlaveUnitDetailSettingTab.Width += 63;
                button_OK.Left += 63;
                button_Cancel.Left += 63;
                ClientSize = new Size(this.ClientSize.Width + 63, this.ClientSize.Height);

                //アンカー復元
                m_Grid.Anchor = AnchorStyles;
            }

        }

        /**
        @brief   初期化
        @param   pcReadWriteCtrl 制御データ操作I/F
        @param   ドライブ番号
        @return  true:成功、false:失敗
        */
        public bool Initialize(MemoryCapacityCommonCtrl pcReadWriteCtrl, UInt16 usDriveNo, bool bSafety)
        {
            // Must run before the dialog is shown, because it stores the controller that
            // RefreshDispGrid and the save path rely on. Returns false when the unit list cannot
            // be read or is empty, and in that case a message has already been shown.
            m_pcReadWriteCtrl = pcReadWriteCtrl;
            //フォント設定
            m_pcReadWriteCtrl.ChangeFontInControl(this);
            
            m_usDriveNo = usDriveNo;
            m_bSafety = bSafety;

            string szTitle = string.Empty;
            string szTabTitle = string.Empty;
            string szInformation = string.Empty;

            IHWInfoProvider hwinfoProv;
            new ServiceProvider().ProvideService(out hwinfoProv);
            // Same support query as in the constructor; a result of 1 switches the IO header text
            // to match the widened layout.
            int iRet = hwinfoProv.GetSupportInfo((ulong)IHWInfoProvider.GXW3HardAreaID.HD_SHARE
                                                , (ulong)IHWInfoProvider.GXW3HardCategoryID.HD_SHARE_MAXUNITSIZE_DETAILED_SETTING);

            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                // bSafety selects only the title here; the other texts are shared by both
                // variants.
                if (!bSafety)
                {
                    szTitle = stringTable.GetString(GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_SETTINGS);
                }
                else
                {
                    szTitle = stringTable.GetString(GXW3StringID.ID_STRID_DLG_SAFETY_UNIT_DETAIL_SETTINGS);
                }
                szTabTitle = stringTable.GetString(GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_SETTING_TAB);
                szInformation = stringTable.GetString(GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_INFORMATION);

                // タイトル
                Text = szTitle;

                // タブタイトル
                tabPage.Text = szTabTitle;

                // 対象レディタググループ
                groupBox_TargetDevice.Text = stringTable.GetString( GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_TARGET_READYTAG );

                // 選択
                Column_Check.HeaderText = "";

                //IO番号
                //詳細設定構成に対応している
                if (1 == iRet)
                {
                    Column_IONum.HeaderText     = stringTable.GetString( GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_MASTER_IO );
                }
                //対応していない
                else
                {
                    Column_IONum.HeaderText     = stringTable.GetString( GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_READY_TAG_IO );
                }

                // ステーションID
                Column_StationID.HeaderText     = stringTable.GetString( GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_STATION_ID );

                // IPアドレス情報
                Column_IPAddress.HeaderText     = stringTable.GetString( GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_IPADDRESSINFO );

                // 最終日付
                Column_DateModified.HeaderText  = stringTable.GetString( GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_LAST_MODIFIED );

                // ファイルサイズ
                Column_FileSize.HeaderText      = stringTable.GetString( GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_FILESIZE );

                // OK
                button_OK.Text                  = stringTable.GetString( GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_BTN_OK );

                // キャンセル
                button_Cancel.Text              = stringTable.GetString( GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_BTN_CANCEL );

                // 全て選択
                button_AllCheck.Text            = stringTable.GetString( GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_CHECK_ALL );

                // 全て選択解除
                button_AllRemove.Text           = stringTable.GetString( GXW3StringID.ID_STRID_DLG_SLAVE_UNIT_DETAIL_REMOVE_ALL );

                // 説明
                label_Information.Text          = szInformation;

                //forcecolor
                groupBox_TargetDevice.ForeColor = Color.Blue;
                // Only the group box caption is drawn blue. Its children are set to black
                // explicitly, since child controls otherwise take the parent's ForeColor.
                button_AllCheck.ForeColor       = Color.Black;
                button_AllRemove.ForeColor      = Color.Black;
                m_Grid.ForeColor                = Color.Black;

                // Read once here and reused by DispGridData for each row with a zero file size.
                m_szNoCalc = stringTable.GetString( GXW3StringID.ID_STRID_DLG_MEMORY_CAPA_NO_CALC );
            }

            // The result of the grid fill becomes the result of Initialize.
            return RefreshDispGrid();
        }

        /**
        @brief   グリッド表示を更新
        @param   none
        @return  true:成功、false:失敗
        */
        private bool RefreshDispGrid()
        {
            bool bRet = false;
            UInt32 ulRetCode = 0;

            // Rows are cleared first so that row indices in DispGridData start at 0 and match the
            // data list indices.
            m_Grid.Rows.Clear();

            SlaveUnitSettingInfoList pcDataList = new SlaveUnitSettingInfoList();

            // 対象グリッド表示内容を取得
            ulRetCode = m_pcReadWriteCtrl.GetSlaveUnitItemDataList(ref pcDataList, m_usDriveNo, m_bSafety);

            // On a read error the grid stays empty and false is returned. AppError shows the
            // controller's last application error code with the read-error text, and any other
            // code goes to the navigation error message, owned by this window's handle.
            if ((UInt32)MemoryCapacityCommonCtrl.ErrCode.Success != ulRetCode)
            {
                if ((UInt32)MemoryCapacityCommonCtrl.ErrCode.AppError == ulRetCode)
                {
                    UInt64 ulApplMsgID = m_pcReadWriteCtrl.GetLastAppErrorCode();
                    m_pcReadWriteCtrl.ShowAppMessage(ulApplMsgID, GXW3StringID.ID_STRID_DLG_SLAVE_INFO_READ_ERR);
                }
                else
                {
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(ulRetCode,this.Handle);
                }
            }
            else
            {
                // An empty list is also a failure: a message is shown and false is returned
                // without any rows.
                if (pcDataList.DataList.Count() == 0)
                {
                    // 対象ドライブに設定可能なデバイスが割り付けられていません。
                    m_pcReadWriteCtrl.ShowMessage(
                                    GXW3StringID.ID_STRID_MSG_MEMORY_CAPA_SLAVE_CANT_SETTING_DRIVE,
                                    null);
                }
                else
                {
                    // After filling, rows are ordered by IO number ascending, and the hidden
                    // ListNo cell keeps each row linked to its data list entry through this and
                    // any later sort. SetSlaveUnitSettingData is then called for the drive, as
                    // SaveData also does after saving.
                    DispGridData(pcDataList);

                    //IOで昇順に配置
                    m_Grid.Sort(
                        new GridViewComparer((int)ColumnIndex.StartXY, SortOrder.Ascending));

                    m_pcReadWriteCtrl.SetSlaveUnitSettingData(m_usDriveNo, m_bSafety);
                    bRet = true;
                }
            }

            return bRet;
        }

        /**
        @brief          グリッド表示を更新
        @param dataList   データリスト
        @return    none
        */
        private void DispGridData(SlaveUnitSettingInfoList dataList)
        {
            // X4 shows the IO number as four-digit uppercase hex, e.g. 32 as "0020". The cell
            // still holds the number, which the comparer reads.
            m_Grid.Columns[(int)ColumnIndex.StartXY].DefaultCellStyle.Format = "X4";

            UInt32 iDataListCount = (UInt32)dataList.DataList.Count();

            for (int i = 0; i < iDataListCount; i++)
            {
                // Each added row is the last one, so row i holds data list entry i.
                m_Grid.Rows.Add();

                //チェック列TransparentにしないとLost focusで黒く表示されてしまう。
                m_Grid[(int)ColumnIndex.Cheked, i].Style.BackColor          = Color.White;
                m_Grid[(int)ColumnIndex.Cheked, i].Style.SelectionBackColor = Color.White;

                m_Grid.Rows[i].Cells[(int)ColumnIndex.Cheked].Value         = dataList.DataList[i].bCheck;

                // 先頭入出力番号
                m_Grid.Rows[i].Cells[(int)ColumnIndex.StartXY].Value        = dataList.DataList[i].iMasterIO;

                // ステーションID
                int iStationNo      = dataList.DataList[i].iStationNo;
                int iStationSubID   = dataList.DataList[i].iStationSubID;
                // A station shows as "5" without a sub ID and as "5-2" with sub ID 2, where
                // SUBID_POWERFUL_SPECIFIED_NONE marks no sub ID. CompareStationID relies on this
                // dash format.
                string szStationID  = iStationNo.ToString();
                // 指定の値でない場合は '-' と共に
                if ( iStationSubID != (int)IHWInfoProvider.GXW3NWStationSubID.SUBID_POWERFUL_SPECIFIED_NONE )
                {
                    szStationID += "-" + iStationSubID.ToString();
                }

                m_Grid.Rows[i].Cells[(int)ColumnIndex.StationID].Value      = szStationID;

                // IPアドレス情報
                string szIPAdrr0 = "";
                int iIPAddressListCount = dataList.DataList[i].IPAddressList.Count();
                for (int j = 0; j < iIPAddressListCount; j++)
                {
                    if ( szIPAdrr0 != "" )
                    {
                        szIPAdrr0 += ".";
                    }
                    szIPAdrr0 += dataList.DataList[i].IPAddressList[j].ToString();
                }

                m_Grid.Rows[i].Cells[(int)ColumnIndex.IPAddress].Value      = szIPAdrr0;

                // 最終日付
                m_Grid.Rows[i].Cells[(int)ColumnIndex.DateModified].Value   = dataList.DataList[i].szLastDayTime;

                // ファイルサイズ
                uint ulFileSize     = dataList.DataList[i].ulFileSize;
                // A size of 0 shows the m_szNoCalc text instead of a number.
                string szFileSize   = m_szNoCalc;
                if (ulFileSize != 0)
                {
                    szFileSize = ulFileSize.ToString();
                }
                m_Grid.Rows[i].Cells[(int)ColumnIndex.FileSize].Value       = szFileSize;

                // リストNo
                m_Grid.Rows[i].Cells[(int)ColumnIndex.ListNo].Value         = i;

                // 変更状態
                m_Grid.Rows[i].Cells[(int)ColumnIndex.ChangeState].Value    = false;
            }

            // 非表示列
            m_Grid.Columns[(int)ColumnIndex.ListNo].Visible         = false;
            // ListNo and ChangeState are hidden but stay in each row. ListNo holds the row's data
            // list index. ChangeState is written false after the check value in every row and
            // later marks rows whose check state was changed by the user.
            m_Grid.Columns[(int)ColumnIndex.ChangeState].Visible    = false;
        }

        /**
        @brief          保存処理
        @param    none
        @return    none
        */
        private void SaveData()
        {
            // チェック状態群に変化のあったリストNoリストを取得
            List<int> listStateChangedNo = new List<int>();
            // Gathers the ListNo of each flagged row, so the list refers to data list indices
            // whatever the current sort order.
            foreach (DataGridViewRow row in m_Grid.Rows.Cast<DataGridViewRow>())
            {
                Boolean bChange = Convert.ToBoolean(row.Cells[(int)ColumnIndex.ChangeState].Value);
                if ( bChange )
                {
                    int iListNo = Convert.ToInt32(row.Cells[(int)ColumnIndex.ListNo].Value);
                    listStateChangedNo.Add(iListNo);

                    // Clearing the flags here means the FormClosing check that follows Close in
                    // button_OK_Click finds no change and shows no prompt.
                    row.Cells[(int)ColumnIndex.ChangeState].Value = false;
                }
            }

            // The controller receives only the changed indices, not the check values; for example,
            // toggling the rows with ListNo 0 and 3 sends [0, 3]. SetSlaveUnitSettingData follows
            // for the same drive and variant.
            m_pcReadWriteCtrl.ChangeStateOfSlaveUnitItemDataList( m_usDriveNo, listStateChangedNo, m_bSafety);
            m_pcReadWriteCtrl.SetSlaveUnitSettingData( m_usDriveNo, m_bSafety);

            SetUnsavedStateFlag();
        }

        #region 入力チェック
        /**
        @brief          グリッドに入力に変化があったかを調査する。
        @param          none  
        @retval        true   内容変更あり
        @retval        false  内容変更なし
        */
        private bool CheckInputDataChange()
        {
            bool bRet = false;
            // チェック状態が一つでも変化していれば変化あり
            foreach (DataGridViewRow row in m_Grid.Rows.Cast<DataGridViewRow>())
            {
                Boolean bChange = Convert.ToBoolean(row.Cells[(int)ColumnIndex.ChangeState].Value);

                if ( bChange )
                {
                    bRet = true;
                    break;
                }
            }


            return bRet;
        }
        #endregion

        #region イベントハンドラ

        /**
        @brief          OKボタン。
        @param    sender  イベント送信元情報
        @param    e   イベント情報
        @return    none
        */
        private void button_OK_Click(object sender, EventArgs e)
        {
            // エラーチェック
            if (m_Grid.RowCount > 0)
            {
                // チェック状態が一つもチェックされていなければ
                Boolean bCheck = false;
                // Looks for any checked row; bCheck ends true only if the loop stopped at one.
                // When the grid has no rows, this check is skipped.
                foreach (DataGridViewRow row in m_Grid.Rows.Cast<DataGridViewRow>())
                {
                    bCheck = Convert.ToBoolean(row.Cells[(int)ColumnIndex.Cheked].Value);

                    if (bCheck)
                    {
                        break;
                    }
                }

                // With no row checked, a message is shown and the dialog stays open without
                // saving.
                if (bCheck == false)
                {
                    //  最低一つのPLCリンクデバイスを選択してください。
                    MemoryCapacityMessage.Instance.ShowMessage(
                                    GXW3StringID.ID_STRID_MSG_MEMORY_CAPA_ATLEAST_ONE_CHECK,
                                    null);
                    return;
                }
            }

            // Saving runs only when some flag is set. Close then raises FormClosing, which finds
            // the flags already cleared.
            if(CheckInputDataChange())
            {
                SaveData();
            }

            Close();
        }
        
        /**
        @brief        キャンセルボタン。
        @param        sender  イベント送信元情報
        @param        e   イベント情報
        @return    none
        */
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Closing goes through SlaveUnitDetailSetting_FormClosing, which asks before dropping
            // flagged changes.
            Close();
        }

        /**
        @brief          全てを選択ボタン押下時の動作。
        @param    sender  イベント送信元情報
        @param    e   イベント情報
        @return    none
        */
        private void button_AllCheck_Click(object sender, EventArgs e)
        {
            // 全てチェックを入れる
            for (int i = 0; i < m_Grid.RowCount; ++i)
            {
                // Sets every row's check cell; nothing is sent to the controller until OK.
                m_Grid[(int)ColumnIndex.Cheked, i].Value = true;
            }
        }

        /**
        @brief          全てを選択解除ボタン押下時の動作。
        @param    sender  イベント送信元情報
        @param    e   イベント情報
        @return    none
        */
        private void button_AllRemove_Click(object sender, EventArgs e)
        {
            // 全てチェックを外す
            for (int i = 0; i < m_Grid.RowCount; ++i)
            {
                // Clears every row's check cell; as with select-all, nothing is saved until OK.
                m_Grid[(int)ColumnIndex.Cheked, i].Value = false;
            }
        }
        #endregion


        /**
        @brief          {×}ボタン押下時の動作。
        @param    sender  イベント送信元情報
        @param    e   イベント情報
        @return    none
        */
        private void SlaveUnitDetailSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether through OK, Cancel or the title bar. With flagged
            // changes, Yes cancels any open cell edit and lets the close go ahead without
            // SaveData, while No sets e.Cancel so the dialog stays open with its edits.
            if (CheckInputDataChange())
            {
                if (MemoryCapacityMessage.Instance.ShowSelectDialog(GXW3StringID.ID_SRTID_DLG_MESSAGE_CONTINUE_EDIT,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // DataGridViewの編集を取り消す
                    m_Grid.CancelEdit();
                }
                else
                {
                    e.Cancel = true;
                }
            }

        }

        /**
        @brief          列ヘッダークリック時処理。
        @param    sender  イベント送信元情報
        @param    e   イベント情報
        @return    none
        */
        private void m_Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks on the check column, and any header click on an empty grid, do
            // nothing.
            if ((e.ColumnIndex == (int)ColumnIndex.Cheked) || (m_Grid.RowCount == 0))
            {
                return;
            }

            DataGridViewColumn newColumn = m_Grid.Columns[e.ColumnIndex];

            // ■ ソート順決定
            SortOrder sortOrder;
            int sortIndex;
            SortOrder setSortGlyph;

            // 「初期状態」又は「降順」の場合を昇順とする、
            // 「昇順」の場合降順とする
            SortOrder oldSortOrder = newColumn.HeaderCell.SortGlyphDirection;
            // Each header cycles through three states read from its current glyph: none gives
            // ascending on that column, ascending gives descending, and descending returns to the
            // initial IO ascending order with no glyph. The glyph must be read before the loop
            // below clears all glyphs.
            switch (oldSortOrder)
            {
                case SortOrder.Ascending:               // 昇順
                    sortOrder = SortOrder.Descending;   // 昇順→降順
                    sortIndex = e.ColumnIndex;
                    setSortGlyph = SortOrder.Descending;
                    break;
                case SortOrder.Descending:              // 降順→初期順に戻す
                    sortOrder = SortOrder.Ascending;
                    sortIndex = (int)ColumnIndex.StartXY;
                    setSortGlyph = SortOrder.None;
                    break;
                case SortOrder.None:                    // 初期状態
                default:
                    sortOrder = SortOrder.Ascending;
                    sortIndex = e.ColumnIndex;
                    setSortGlyph = SortOrder.Ascending;
                    break;
            }

            // Clears the glyph of every column after the check column, so only the clicked column
            // can show an arrow.
            for (int iColumnCount = (int)ColumnIndex.StartXY; iColumnCount < (int)ColumnIndex.MaxCount; iColumnCount++)
            {
                m_Grid.Columns[iColumnCount].HeaderCell.SortGlyphDirection = SortOrder.None;
            }

            // ■ ソート実施
            m_Grid.Sort(
                new GridViewComparer(sortIndex, sortOrder));

            // ■ ソート順アイコンを設定
            if (newColumn.SortMode == DataGridViewColumnSortMode.Programmatic)
            {
                // Only columns with Programmatic sort mode get a glyph; the hidden ListNo and
                // ChangeState columns do not set that mode.
                newColumn.HeaderCell.SortGlyphDirection = setSortGlyph;
            }
        }

        /**
        @brief          保存ボタンのイベントを有効にするためにチェックボックス値の変更確定
        @param    sender  イベント送信元情報
        @param    e   イベント情報
        @return    none
        */
        private void m_Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // これがないとチェックボタンのイベントが発生しない
            if ((m_Grid.CurrentCellAddress.X == (int)ColumnIndex.Cheked) && m_Grid.IsCurrentCellDirty)
            {
                // A check box click leaves the cell dirty without committing, so CellValueChanged
                // would wait until the cell loses focus. Committing here makes it fire on each
                // click.
                m_Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /**
        @brief          グリッドの値に変更が確定したときに呼び出されるイベント
        @param    sender  イベント送信元情報
        @param    e   イベント情報
        @return    none
        */
        private void m_Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int iChangeColIndex = e.ColumnIndex;
            int iRow = e.RowIndex;

            // 変更列が先頭列で行が正当であれば
            if ((iChangeColIndex == (int)ColumnIndex.Cheked) && (iRow >= 0))
            {
                // 変更状態を反転させる
                Boolean bChange = Convert.ToBoolean(m_Grid[(int)ColumnIndex.ChangeState, iRow].Value);
                m_Grid[(int)ColumnIndex.ChangeState, iRow].Value = !bChange;
            }
        }

        #endregion

    }
}
