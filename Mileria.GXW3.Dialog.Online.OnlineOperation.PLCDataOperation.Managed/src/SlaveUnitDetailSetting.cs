/*
 * Shows one drive's slave units in a grid, lets the user tick which ones to include, and passes
 * the changed rows back to a PLCDataOperationCommonCtrl. The caller constructs the form and then
 * calls Initialize, which stores the controller, tab mode, drive number and safety flag, sets the
 * texts, and fills the grid through RefreshDispGrid. Each change to a tick box flips a hidden
 * ChangeState cell. A hidden ListNo cell keeps each row's index into the loaded list, so sorting
 * with the nested GridViewComparer never loses it. OK checks the tick count and then SaveData
 * sends the flagged indices to the controller; closing while rows are still flagged asks for
 * confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed.Background;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class SlaveUnitDetailSetting : Form
    {
        /// <summary>
        /// Controller used for all data access and messages. It stays null until Initialize runs,
        /// so Initialize must come before any grid refresh, save or OK handling.
        /// </summary>
        public PLCDataOperationCommonCtrl m_pcReadWriteCtrl = null;
        /// <summary>
        /// Tab mode given to Initialize. Modes 0 and 7 select the read texts and the extra copy
        /// step after loading and saving, 1 and 8 select the write texts, and any other value
        /// selects the delete texts.
        /// </summary>
        private int m_iTabMode = 0;
        private UInt16 m_usDriveNo = 0;
        /// <summary>
        /// Upper limit on ticked rows, checked on OK in tab mode 0 when the hardware query does not
        /// return 1. Initialize raises it to m_uiSlaveUnitMaxM2G when the data-format query returns
        /// 4 or 5.
        /// </summary>
        uint                                m_uiSlaveUnitMax        = 1024;
        /// <summary>
        /// Upper limit on ticked rows used instead of m_uiSlaveUnitMax when the hardware query (1,
        /// 26650) returns 1.
        /// </summary>
        uint                                m_uiSlaveUnitMaxFXV     = 80;
        uint                                m_uiSlaveUnitMaxM2G     = 2048;
        /// <summary>
        /// Text shown in the file size cell when the reported size is 0. GridViewComparer reads it
        /// as size 0 because it does not parse as a number.
        /// </summary>
        private string                      m_szNoCalc              = "";
        /// <summary>
        /// Passed unchanged to every controller call, so both the loaded list and the saved changes
        /// belong to the same safety or non-safety set.
        /// </summary>
        private bool                        m_bSafety               = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabPage tabPage;
        private System.Windows.Forms.TabControl SlaveUnitDetailSettingTab;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_AllCheck;
        private System.Windows.Forms.Button button_AllRemove;
        private System.Windows.Forms.GroupBox groupBox_TargetDevice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_IONum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_StationID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_IPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DateModified;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_FileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ListNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ChangeState;
        private DataGridViewEx m_Grid;
        private System.Windows.Forms.Label label_Information;

        #region 列idxを enumにて定義
        /// <summary>
        /// Column positions in m_Grid. The order must match the Columns.AddRange call in
        /// InitializeComponent, because every cell access and every comparer case indexes columns
        /// by these values. MaxCount (8) is the column count.
        /// </summary>
        enum ColumnIndex
        {
            Cheked      = 0,
            StartXY     ,
            StationID   ,
            IPAddress   ,
            DateModified,
            FileSize    ,
            ListNo      ,
            ChangeState ,
            MaxCount    ,
        }

        #endregion

        #region ソート用クラス定義

        //////////////////////////////////////////////////////////////
        /// <summary>
        /// DataGridViewの並び変え用クラス。
        /// </summary>
        private class GridViewComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Copy of the dialog's tab mode, used only to decide whether dates take part in
            /// sorting.
            /// </summary>
            private int m_iTabMode = 0;

            /// <summary>
            /// 1 for ascending and -1 for descending. It is applied only to the primary column's
            /// result, not to tie-breakers.
            /// </summary>
            private int iSortOrderModifier = 1;
            /// <summary>
            /// Primary sort column. The constructor always overwrites the default StartXY.
            /// </summary>
            private int iColumn = (int)ColumnIndex.StartXY;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public GridViewComparer(int iColumnIndex, SortOrder sortOrder, int iTabMode)
            {
                iColumn = iColumnIndex;
                // Any SortOrder other than Descending, including None, sorts ascending.
                iSortOrderModifier = sortOrder == SortOrder.Descending ? -1 : 1;
                m_iTabMode = iTabMode;
            }
        
            /// <summary>
            /// ソート順の比較メソッド
            /// </summary>
            public int Compare(object x, object y)
            {
                int iRetValue = 0;

                DataGridViewRow rowX = (DataGridViewRow)x;
                DataGridViewRow rowY = (DataGridViewRow)y;

                // The primary column decides the order whenever its values differ. The sign is
                // flipped for a descending sort.
                iRetValue = CompareBySpecifyColumnIndex(rowX, rowY, iColumn);

                if (0 != iRetValue)
                {
                    iRetValue = iRetValue * iSortOrderModifier;
                }
                else
                {
                    // On a tie, the visible data columns StartXY through FileSize are tried in
                    // index order, skipping the primary column, until one differs. These results
                    // keep their ascending sign, so ties always fall back to ascending order
                    // whatever direction was clicked.
                    for (int icnt = (int)ColumnIndex.StartXY; icnt < (int)ColumnIndex.ListNo; icnt++)
                    {
                        if (iColumn != icnt)
                        {
                            iRetValue = CompareBySpecifyColumnIndex(rowX, rowY, icnt);
                            if (0 != iRetValue)
                            {  break; }
                        }
                    }
                }

                return iRetValue;
            }

            /// <summary>
            /// 比較処理
            /// </summary>
            private int CompareBySpecifyColumnIndex(DataGridViewRow rowX, DataGridViewRow rowY, int iColumnIndex)
            {
                // Columns with no case here, such as Cheked, ListNo and ChangeState, compare as
                // equal (0).
                int iRetValue = 0;
                Int32 iValueX = 0;
                Int32 iValueY = 0;
                string szValueX = "";
                string szValueY = "";

                switch (iColumnIndex)
                {
                case (int)ColumnIndex.StartXY:
                    // The cell holds the raw int set in DispGridData. The X4 format changes only
                    // the display, so this compares numerically, not as hex text.
                    iValueX = Convert.ToInt32(rowX.Cells[iColumnIndex].Value);
                    iValueY = Convert.ToInt32(rowY.Cells[iColumnIndex].Value);
                    // Subtraction gives the sign. The values come from the list's master I/O
                    // numbers.
                    iRetValue = iValueX - iValueY;
                    break;
                case (int)ColumnIndex.StationID:
                    // Station, IP and size cells hold strings and are compared by parsing them in
                    // the helpers below. Calling ToString on a null cell value would throw, but
                    // DispGridData fills each of these cells.
                    szValueX = rowX.Cells[iColumnIndex].Value.ToString();
                    szValueY = rowY.Cells[iColumnIndex].Value.ToString();
                    iRetValue = CompareStationID(szValueX, szValueY); 
                    break;
                case (int)ColumnIndex.IPAddress:
                    szValueX = rowX.Cells[iColumnIndex].Value.ToString();
                    szValueY = rowY.Cells[iColumnIndex].Value.ToString();
                    iRetValue = CompareIPAddress(szValueX, szValueY);
                     break;            
                case (int)ColumnIndex.DateModified:
                    szValueX = rowX.Cells[iColumnIndex].Value.ToString();
                    szValueY = rowY.Cells[iColumnIndex].Value.ToString();
                    iRetValue = CompareDateModified(szValueX, szValueY);
                    break;
                case (int)ColumnIndex.FileSize:
                    szValueX = rowX.Cells[iColumnIndex].Value.ToString();
                    szValueY = rowY.Cells[iColumnIndex].Value.ToString();
                    iRetValue = CompareFileSize(szValueX, szValueY);
                    break;
                default:
                    break;
                }

                return iRetValue;
            }

            ///////////////////////////////////////////////////////////////////
            /// <summary>
            /// station idの比較
            /// </summary>
            /// <param name="szValueX">行X</param>
            /// <param name="szValueY">行Y</param>
            /// <returns>X-Y</returns>
            private int CompareStationID(string szValueX, string szValueY)
            {
                int iRetValue = 0;
                int iValueX = 0;
                int iValueY = 0;
                // Station text is "number" or "number-subID", as built in DispGridData. The main
                // number is compared first; text that fails to parse counts as 0.
                string [] resplitX = szValueX.Split('-');
                string [] resplitY = szValueY.Split('-');
                int.TryParse(resplitX[0], out iValueX );
                int.TryParse(resplitY[0], out iValueY );

                iRetValue = iValueX - iValueY;
                if (0 == iRetValue)
                {
                    int intTempX = resplitX.Count();
                    int intTempY = resplitY.Count();
                    // The sub IDs are compared only when both sides have one. Otherwise the side
                    // with more parts sorts later. For example, "3" against "3-2" gives 1 - 2 =
                    // -1, so "3" comes first, while "10-1" against "9-5" is decided by 10 - 9 = 1.
                    if ((1 < intTempX) && (1 < intTempY))
                    {
                        int.TryParse(resplitX[1], out iValueX);
                        int.TryParse(resplitY[1], out iValueY);
                        
                        iRetValue = iValueX - iValueY;
                    }
                    else 
                    {
                        iRetValue = intTempX - intTempY;
                    }
                }

                return iRetValue;
            }

            ///////////////////////////////////////////////////////////////////
            /// <summary>
            /// ip addressの比較
            /// </summary>
            /// <param name="szValueX">行X</param>
            /// <param name="szValueY">行Y</param>
            /// <returns>X-Y</returns>
            private int CompareIPAddress(string szValueX, string szValueY)
            {
                int iRetValue = 0;
                int iValueX = 0;
                int iValueY = 0;
                string[] resplitX = szValueX.Split('.');
                string[] resplitY = szValueY.Split('.');

                for (int icnt = 0; icnt < Math.Min(resplitX.Count(), resplitY.Count()); icnt++)
                {
                    int.TryParse(resplitX[icnt], out iValueX);
                    int.TryParse(resplitY[icnt], out iValueY);
                    iRetValue = iValueX - iValueY;
                    if (0 != iRetValue)
                    {   break; }
                }
                // If every shared part is equal, the address with fewer parts sorts first. Two
                // empty strings split into one empty part each and compare equal.
                if (0 == iRetValue)
                {
                    iRetValue = resplitX.Count() - resplitY.Count();
                }
                
                return iRetValue;
            }

            ///////////////////////////////////////////////////////////////////
            /// <summary>
            /// 日付の比較
            /// </summary>
            /// <param name="szValueX">行X</param>
            /// <param name="szValueY">行Y</param>
            /// <returns>X-Y</returns>
            private int CompareDateModified(string szValueX, string szValueY)
            {
                int iRetValue = 0;
                // In tab modes 0 and 7 dates are never parsed and always compare equal, so sorting
                // by that column leaves the tie-breakers to decide the order. In other modes both
                // strings are parsed with DateTime.Parse and only the sign of the difference is
                // returned.
                if ((0 != m_iTabMode) && (7 != m_iTabMode))
                {
                    DateTime dtX = DateTime.Parse(szValueX);
                    DateTime dtY = DateTime.Parse(szValueY);

                    if (dtX < dtY)
                    {
                        iRetValue = -1;
                    }
                    else if (dtX > dtY)
                    {
                        iRetValue = 1;
                    }
                }

                return iRetValue;
            }

            ///////////////////////////////////////////////////////////////////
            /// <summary>
            /// ファイルサイズの比較
            /// </summary>
            /// <param name="szValueX">行X</param>
            /// <param name="szValueY">行Y</param>
            /// <returns>X-Y</returns>
            private int CompareFileSize(string szValueX, string szValueY)
            {
                int iRetValue = 0;
                int iValueX = 0;
                int iValueY = 0;
                // Sizes that are not valid Int32 text, such as the m_szNoCalc placeholder for a
                // zero size, count as 0. Those rows therefore sort with the smallest sizes.
                if (false == Int32.TryParse(szValueX, out iValueX))
                { iValueX = 0; }
                if (false == Int32.TryParse(szValueY, out iValueY))
                { iValueY = 0; }

                iRetValue = iValueX - iValueY;
                return iRetValue;
            }
        }

        #endregion //////////////////////////////////////////////////

        /// <summary>
        /// Builds the controls. When the hardware query (1, 26650) returns 1, it widens the I/O
        /// number column, the grid, its group box, the info label, the tab page, the tab control
        /// and the dialog by 63 pixels each and moves OK and Cancel right by 63. For example, the
        /// grid goes from 620 to 683 wide and the client area from 715 to 778.
        /// </summary>
        public SlaveUnitDetailSetting()
        {
            InitializeComponent();

            //-- IO番号の表示可否
            IHWInfoProvider pcHWInfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out pcHWInfo);
            int ret = pcHWInfo.GetSupportInfo(1ul, 26650ul);     // スレーブユニット回答要求可/不可照会
            if (1 == ret)
            {
                var pcAnchor = m_Grid.Anchor;
                m_Grid.Anchor = AnchorStyles.Left;          //カラムの幅を変更する時にエラーとなるのでAnchorを変える

                //DataGridView.Column
                this.Column_IONum.Width += 63;
                //DataGridView
                this.m_Grid.Width += 63;
                //GroupBox
                this.groupBox_TargetDevice.Width += 63;
                label_Information.Width += 63;
                //TabPage
                this.tabPage.Width += 63;
                //TabControl
                this.SlaveUnitDetailSettingTab.Width += 63;
                //OK Button
                this.button_OK.Left += 63;
                //CANCEL Button
                this.button_Cancel.Left += 63;
                //Dialog
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width + 63, this.ClientSize.Height);

                // Restores the grid's original anchor once all the widths have been changed.
                m_Grid.Anchor = pcAnchor;
            }
        }

        /// <summary>
        /// Must be called after construction and before the form is shown. It stores the arguments
        /// that every later call relies on, applies the controller's font, picks the texts and the
        /// selection limit, and loads the grid. Returns false when loading fails or the list is
        /// empty; the user has already been told why.
        /// </summary>
        public bool Initialize(PLCDataOperationCommonCtrl pcReadWriteCtrl, int iTabMode, UInt16 usDriveNo, bool bSafety)
        {
            m_pcReadWriteCtrl = pcReadWriteCtrl;
            m_pcReadWriteCtrl.ChangeFontInControl(this);
            m_iTabMode = iTabMode;
            m_usDriveNo = usDriveNo;
            m_bSafety = bSafety;
            string szFormText = string.Empty;
            string szTabName = string.Empty;
            string szInf = string.Empty;

            //-- IO番号の表示可否
            IHWInfoProvider pcHWInfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out pcHWInfo);
            int ret = pcHWInfo.GetSupportInfo(1ul, 26650ul);     // スレーブユニット回答要求可/不可照会
            // A result of 4 or 5 from this query raises the selection limit from 1024 to 2048. The
            // limit is chosen here and not in the constructor because it is needed only once the
            // data is loaded.
            int intCPUtype = pcHWInfo.GetSupportInfo(1ul, 26300ul);     // PLCデータ形式

            ///////////////////////////////
            //-- FAネットワーク複数台対応
            if (4 == intCPUtype || 5 == intCPUtype)
            {
                this.m_uiSlaveUnitMax = this.m_uiSlaveUnitMaxM2G;
            }
            ///////////////////////////////

            using (StringTable stbStringTable = StringTable.CreateStringTable(this))
            {
                // The safety flag picks only the title text. The tab page name and info text
                // depend on the tab mode.
                if (false == bSafety)
                {
                    szFormText = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_TITLE);
                }
                else
                {
                    szFormText = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_TITLE_SAFETY);
                }

                if ((0 == iTabMode) || (7 == iTabMode))
                {
                    szTabName = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_READIT_EXECUTE_DETAIL_TAB);
                    szInf = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_INF_READIT);
                }
                else if ((1 == iTabMode) || (8 == iTabMode))
                {
                    szTabName = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_WRITEIT_EXECUTE_DETAIL_TAB);
                    szInf = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_INF_WRITEIT);
                }
                else
                {
                    szTabName = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_DELETE_EXECUTE_DETAIL_TAB);
                    szInf = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_INF_DELETE);
                }

                Text = szFormText;
                this.tabPage.Text = szTabName;

                groupBox_TargetDevice.Text                  = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_TARGETDEVICE);
                Column_Check.HeaderText                     = "";

                // The same query that widened the I/O column in the constructor also picks its
                // header text, so the wider column always gets the matching header.
                if (1 == ret)
                {
                    Column_IONum.HeaderText                 = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_COLUMN_IONUM2);
                }
                else
                {
                    Column_IONum.HeaderText                 = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_COLUMN_IONUM);
                }
                Column_StationID.HeaderText                 = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_COLUMN_STATIONID);
                Column_IPAddress.HeaderText                 = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_COLUMN_IPADDRESS);
                Column_DateModified.HeaderText              = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_COLUMN_DATE);
                Column_FileSize.HeaderText                  = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_COLUMN_FILE_SIZE);
                button_OK.Text                              = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_EXECUTE);
                button_Cancel.Text                          = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_CANCEL);
                button_AllCheck.Text                        = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_ALLCHECK);
                button_AllRemove.Text                       = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_UNIT_SETTING_ALLREMOVE);
                label_Information.Text                      = szInf;
                //フォントの色変更
                groupBox_TargetDevice.ForeColor = Color.Blue;
                button_AllCheck.ForeColor               = Color.Black;
                button_AllRemove.ForeColor              = Color.Black;
                m_Grid.ForeColor                        = Color.Black;
                // Loaded here so DispGridData can use it for zero-size rows during the
                // RefreshDispGrid call that follows.
                m_szNoCalc                              = stbStringTable.GetString(GXW3StringID.GXW3StringID_STR_LIBRARY_IMPORT_BLANK);
            }

            // Loading happens last, after all texts and m_szNoCalc are set.
            return RefreshDispGrid();
        }

        /// <summary>
        /// 情報画面の表示
        /// </summary>
        private bool RefreshDispGrid()
        {
            // Clears the grid and reloads it from the controller. A result of 0 means success. A
            // result of 1 shows the controller's last application error, and any other nonzero
            // code is shown as a navigation error owned by this window. A successful load with no
            // entries shows a message and returns false.
            bool bReturnValue = false;
            UInt32 uiResult = 0;

            m_Grid.Rows.Clear();

            SlaveUnitSettingInfoList pcSlaveUnitSettingInfoList = new SlaveUnitSettingInfoList();
            uiResult = m_pcReadWriteCtrl.GetSlaveUnitItemDataList(ref pcSlaveUnitSettingInfoList, m_usDriveNo, m_bSafety);
            if(0 != uiResult)     // S_OK
            {
                if (1 == uiResult)
                {
                    UInt64 uiLastAppErrorCode = m_pcReadWriteCtrl.GetLastAppErrorCode();
                    m_pcReadWriteCtrl.ShowAppMessage(uiLastAppErrorCode, GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_MODULE_INFO_GET_ERROR, null);
                }
                else
                {
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(uiResult, this.Handle);
                }

            }
            else if (0 == pcSlaveUnitSettingInfoList.DataList.Count())
            {
                m_pcReadWriteCtrl.ShowMessage(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SDC_NOT_GET, null);
            }
            else
            {

                DispGridData(pcSlaveUnitSettingInfoList);

                // Rows start sorted by StartXY ascending. This uses the same comparer as a header
                // click, but no header glyph is set.
                m_Grid.Sort(new GridViewComparer((int)ColumnIndex.StartXY, SortOrder.Ascending, m_iTabMode));    // 先頭入出力番号でソートする

                if ((0 == m_iTabMode) || (7 == m_iTabMode))
                {
                    // In tab modes 0 and 7, the controller's SetSlaveUnitSettingData is called
                    // right after a successful load. SaveData repeats the call after changes are
                    // sent.
                    m_pcReadWriteCtrl.SetSlaveUnitSettingData(m_usDriveNo, m_bSafety);
                }

                bReturnValue = true;
            }

            return bReturnValue;
        }

	/// <summary>
        /// グリッドの表示
        /// </summary>
        /// <param name="dataList">スレーブユニット設定情報</param>
        private void DispGridData(SlaveUnitSettingInfoList dataList)
        {
            //入出力番号カラムの書式を16進数に設定
            m_Grid.Columns[(int)ColumnIndex.StartXY].DefaultCellStyle.Format = "X4";
            //データ表示
            for (int cnt = 0; cnt < dataList.DataList.Count(); cnt++)
            {
                m_Grid.Rows.Add();
                m_Grid[(int)ColumnIndex.Cheked, cnt].Style.BackColor            = Color.White;
                m_Grid[(int)ColumnIndex.Cheked, cnt].Style.SelectionBackColor   = Color.White;
                m_Grid.Rows[cnt].Cells[(int)ColumnIndex.Cheked].Value           = dataList.DataList[cnt].bCheck;
                m_Grid.Rows[cnt].Cells[(int)ColumnIndex.StartXY].Value          = dataList.DataList[cnt].iMasterIO;
                int iStationNo = dataList.DataList[cnt].iStationNo;
                int iStationSubID = dataList.DataList[cnt].iStationSubID;
                string szStationNo = iStationNo.ToString();
                // A sub ID equal to 32768 adds no suffix. Any other value is appended after a
                // dash, so station 5 with sub ID 2 is shown as "5-2", which CompareStationID
                // splits again.
                if (32768 != iStationSubID)
                {
                    szStationNo += "-" + iStationSubID.ToString();
                }
                m_Grid.Rows[cnt].Cells[(int)ColumnIndex.StationID].Value        = szStationNo;
                string szIPAddress = "";
                for (int cnt2 = 0; cnt2 < dataList.DataList[cnt].IPAddressList.Count(); cnt2++)
                {
                    if ("" != szIPAddress)
                    {
                        szIPAddress += ".";
                    }
                    szIPAddress += dataList.DataList[cnt].IPAddressList[cnt2].ToString();
                }
                m_Grid.Rows[cnt].Cells[(int)ColumnIndex.IPAddress].Value        = szIPAddress;
                m_Grid.Rows[cnt].Cells[(int)ColumnIndex.DateModified].Value     = dataList.DataList[cnt].szLastDayTime;
                UInt32 ulSize = dataList.DataList[cnt].ulFileSize;
                string szDispSize = m_szNoCalc;
                // A size of 0 shows the m_szNoCalc text instead of "0".
                if (0 != ulSize)
                {
                    szDispSize = ulSize.ToString();
                }
                m_Grid.Rows[cnt].Cells[(int)ColumnIndex.FileSize].Value         = szDispSize;
                m_Grid.Rows[cnt].Cells[(int)ColumnIndex.ListNo].Value           = cnt;
                // ChangeState is written last, so every row starts unflagged whatever the earlier
                // Cheked assignment did to it.
                m_Grid.Rows[cnt].Cells[(int)ColumnIndex.ChangeState].Value      = false;
            }

            //非表示のカラム
            m_Grid.Columns[(int)ColumnIndex.ListNo].Visible = false;
            m_Grid.Columns[(int)ColumnIndex.ChangeState].Visible = false;
        }

        /// <summary>
        /// データセーブ
        /// </summary>
        private void SaveData()
        {
            // Collects the ListNo of every flagged row, which is its index in the loaded list and
            // not its current grid position, and clears each flag as it goes. Clearing the flags
            // matters because Close after SaveData then finds nothing flagged, so FormClosing does
            // not ask for confirmation.
            List<int> subList = new List<int>();

            foreach (DataGridViewRow row in m_Grid.Rows)
            {
                bool bState = Convert.ToBoolean(row.Cells[(int)ColumnIndex.ChangeState].Value);
                if (bState)
                {
                    int iListCnt = Convert.ToInt32(row.Cells[(int)ColumnIndex.ListNo].Value);
                    subList.Add(iListCnt);
                    //格納したら状態の変更フラグをクリアしておく
                    row.Cells[(int)ColumnIndex.ChangeState].Value = false;
                }
            }

            // Called even when no index was collected, with an empty list in that case.
            // button_OK_Click calls this method only when at least one row is flagged.
            m_pcReadWriteCtrl.ChangeStateOfSlaveUnitItemDataList(m_usDriveNo, subList, m_bSafety);

            if ((0 == m_iTabMode) || (7 == m_iTabMode))
            {
                // In tab modes 0 and 7, SetSlaveUnitSettingData runs after the changes are sent,
                // and then SetUnsavedStateFlag is called.
                m_pcReadWriteCtrl.SetSlaveUnitSettingData(m_usDriveNo, m_bSafety);  // 複写
                SetUnsavedStateFlag();      // Modifiedにする
            }
        }

        /// <summary>
        /// 選択の状態変更チェック
        /// </summary>
        private bool CheckInputDataChange()
        {
            // Returns true as soon as any row's ChangeState is true. A row ticked and then
            // unticked has been flipped twice and so does not count.
            bool bCheck = false;

            foreach (DataGridViewRow row in m_Grid.Rows)
            {
                bool bState = Convert.ToBoolean(row.Cells[(int)ColumnIndex.ChangeState].Value);
                if (bState)
                {
                    bCheck = true;
                    break;
                }
            }

            return bCheck;
        }

        /// <summary>
        /// OKボタンをクリックした場合の動作
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Validation runs only when the grid has rows. An empty grid skips straight to saving
            // and closing. Every failed check shows a message and returns, so the dialog stays
            // open with the ticks unchanged.
            IHWInfoProvider pcHWInfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out pcHWInfo);
            int ret = pcHWInfo.GetSupportInfo(1ul, 26650ul);     // スレーブユニット回答要求可/不可照会

            if (0 < m_Grid.RowCount)
            {
                uint iCheckCount = 0;
                foreach (DataGridViewRow row in m_Grid.Rows)
                {
                    bool bState = Convert.ToBoolean(row.Cells[(int)ColumnIndex.Cheked].Value);
                    if (bState)
                    {
                        iCheckCount++;
                    }
                }

                // The hardware query result picks the limit: 80 when it returns 1, otherwise
                // m_uiSlaveUnitMax (1024, or 2048 after Initialize). The upper limit is checked
                // only in tab mode 0; in every mode, zero ticked rows is refused.
                if (1 == ret)
                {
                    //If FXV Then
                    if (0 == iCheckCount)
                    {
                        //--スレーブユニットを１つも選択しないとエラーメッセージ表示＆リターン
                        PLCDataOperationMessage.Instance.ShowMessage(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SLAVE_SELECT_NONE, null);
                        return;
                    }
                    //使用不可ユニット出力
                    //以下以外は同じチェック
                    else if ((m_uiSlaveUnitMaxFXV < iCheckCount) && (0 == m_iTabMode))
                    {
                        //読み出し－詳細設定
                        PLCDataOperationMessage.Instance.ShowMessage(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_FXV_SLAVE_SELECT_OVER, null);
                        return;
                    }
                }
                else
                {

                    //１つも選択がなかった場合表示し画面は再描画する
                    if (0 == iCheckCount)
                    {
                        //--スレーブユニットを１つも選択しないとエラーメッセージ表示＆リターン
                        PLCDataOperationMessage.Instance.ShowMessage(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SLAVE_SELECT_NONE, null);
                        return;
                    }
                    else if ((m_uiSlaveUnitMax < iCheckCount) && (0 == m_iTabMode))
                    {
                        // テキストロード
                        String szMessage = PLCDataOperationMessage.Instance.GetString(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_SLAVE_SELECT_OVER);
                        // メッセージ表示
                        PLCDataOperationMessage.Instance.ShowMessage(String.Format(szMessage, m_uiSlaveUnitMax), null);
                        return;
                    }
                }
            }

            // Saving only when something changed avoids an empty update call. Close then raises
            // FormClosing, which finds no flags because SaveData has cleared them.
            if (CheckInputDataChange())
            {
                SaveData();
            }

            Close();
        }

        /// <summary>
        /// CANCELボタンをクリックした場合の動作
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Leaves the flags in place, so FormClosing asks before changes are dropped. The same
            // handler runs for Esc, because this button is the form's CancelButton.
            Close();
        }

        /// <summary>
        /// 全選択ボタンをクリックした場合の動作
        /// </summary>
        private void button_AllCheck_Click(object sender, EventArgs e)
        {
            // Each assignment goes through CellValueChanged, so ChangeState is flipped as for a
            // manual click.
            for (int cnt = 0; cnt < m_Grid.RowCount; cnt++)
            {
                m_Grid[(int)ColumnIndex.Cheked, cnt].Value = (object)true;
            }
        }

        /// <summary>
        /// 全解除ボタンをクリックした場合の動作
        /// </summary>
        private void button_AllRemove_Click(object sender, EventArgs e)
        {
            for (int cnt = 0; cnt < m_Grid.RowCount; cnt++)
            {
                m_Grid[(int)ColumnIndex.Cheked, cnt].Value = (object)false;
            }
        }

        /// <summary>
        /// ダイアログを閉じる動作
        /// </summary>
        private void SlaveUnitDetailSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With pending changes the user is asked to confirm. Yes cancels any edit in progress
            // and lets the form close without saving. No sets e.Cancel to keep the dialog open.
            // Without pending changes, closing goes ahead.
            if(CheckInputDataChange())
            {
                DialogResult dgResult = PLCDataOperationMessage.Instance.ShowSelectDialog(GXW3StringID.GXW3StringID_STR_PLC_PARAM_SETTING_CANCEL_CONFIRM, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                if (DialogResult.Yes == dgResult)
                {
                    m_Grid.CancelEdit();
                    return;
                }

                e.Cancel = true;
            }
        }

        /// <summary>
        /// ヘッダーが押された場合の動作
        /// </summary>
        private void m_Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the tick box column or on an empty grid are ignored.
            if ((int)ColumnIndex.Cheked == e.ColumnIndex || 0 == m_Grid.RowCount)
            {
                return;
            }

            //ソートの状態によってのソートアイコンの再設定を行う
            DataGridViewColumn clickedColumn = this.m_Grid.Columns[e.ColumnIndex];
            
            SortOrder sortOrder;
            int columnIndex;
            SortOrder sortGlyphSortOrder;

            // The clicked column's glyph sets the next state: none becomes ascending on that
            // column, ascending becomes descending, and descending goes back to StartXY ascending
            // with no glyph, which is the same order as after loading.
            switch (clickedColumn.HeaderCell.SortGlyphDirection)
            {
                case SortOrder.Ascending:
                    sortOrder = SortOrder.Descending;
                    columnIndex = e.ColumnIndex;
                    sortGlyphSortOrder = SortOrder.Descending;
                    break;
                case SortOrder.Descending:
                    sortOrder = SortOrder.Ascending;
                    columnIndex = (int)ColumnIndex.StartXY;
                    sortGlyphSortOrder = SortOrder.None;
                    break;
                default:
                    sortOrder = SortOrder.Ascending;
                    columnIndex = e.ColumnIndex;
                    sortGlyphSortOrder = SortOrder.Ascending;
                    break;
            }

            // Clears the glyph on every column but the tick box before sorting, so at most one
            // column shows a glyph afterwards.
            for (int icnt = (int)ColumnIndex.StartXY; icnt < (int)ColumnIndex.MaxCount; icnt++)
            {
                this.m_Grid.Columns[icnt].HeaderCell.SortGlyphDirection = SortOrder.None;
            }

            this.m_Grid.Sort(new GridViewComparer(columnIndex, sortOrder, m_iTabMode));

            // Only Programmatic columns get a glyph. Every visible data column is set that way in
            // InitializeComponent.
            if (DataGridViewColumnSortMode.Programmatic == clickedColumn.SortMode)
            {
                clickedColumn.HeaderCell.SortGlyphDirection = sortGlyphSortOrder;
            }
        }

        /// <summary>
        /// 選択状態の変更を検知してすぐ呼ばれる動作
        /// </summary>
        private void m_Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Column 0 is the tick box column. Committing as soon as it is dirty makes
            // CellValueChanged fire on each click, instead of only when the current cell changes.
            if (0 == m_Grid.CurrentCellAddress.X)
            {
                if (m_Grid.IsCurrentCellDirty)
                {
                    m_Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        /// <summary>
        /// セルの値が変更された場合呼ばれる動作(ヘッダーをクリックした場合は呼ばれない)
        /// </summary>
        private void m_Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int iCol = e.ColumnIndex;
            int iRow = e.RowIndex;
            // RowIndex is checked because the event can report -1 for a header cell. Each change
            // flips the row's hidden flag, so an even number of changes leaves it false, which
            // CheckInputDataChange and SaveData treat as unchanged.
            if((int)ColumnIndex.Cheked == iCol && 0 <= iRow)    //checkboxの状態が変更された場合
            {
                bool check = Convert.ToBoolean(m_Grid[(int)ColumnIndex.ChangeState, iRow].Value);
                m_Grid[(int)ColumnIndex.ChangeState, iRow].Value = !check;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is set to a new Container in InitializeComponent and is disposed together
            // with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the event handlers. The Columns.AddRange order here must
        /// match the ColumnIndex enum. ListNo and ChangeState have width 0 and are hidden by
        /// DispGridData. Cancel has DialogResult.Cancel and is the form's CancelButton.
        /// AutoScaleMode is set to None and then to Font.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabPage = new System.Windows.Forms.TabPage();
            this.SlaveUnitDetailSettingTab = new System.Windows.Forms.TabControl();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_AllCheck = new System.Windows.Forms.Button();
            this.button_AllRemove = new System.Windows.Forms.Button();
            this.Column_Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_IONum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_StationID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DateModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ListNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ChangeState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_Grid = new DataGridViewEx();
            this.label_Information = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_Grid)).BeginInit();
            this.groupBox_TargetDevice = new System.Windows.Forms.GroupBox();
            this.groupBox_TargetDevice.SuspendLayout();
            // 
            // button_AllCheck
            // 
            this.button_AllCheck.Location = new System.Drawing.Point(16, 17);
            this.button_AllCheck.Name = "button_AllCheck";
            this.button_AllCheck.Size = new System.Drawing.Size(111, 26);
            this.button_AllCheck.TabIndex = 2;
            this.button_AllCheck.Text = "button_AllCheck";
            this.button_AllCheck.UseVisualStyleBackColor = true;
            this.button_AllCheck.Click += new System.EventHandler(this.button_AllCheck_Click);
            // 
            // button_AllRemove
            // 
            this.button_AllRemove.Location = new System.Drawing.Point(150, 17);
            this.button_AllRemove.Name = "button_AllRemove";
            this.button_AllRemove.Size = new System.Drawing.Size(111, 26);
            this.button_AllRemove.TabIndex = 3;
            this.button_AllRemove.Text = "button_AllRemove";
            this.button_AllRemove.UseVisualStyleBackColor = true;
            this.button_AllRemove.Click += new System.EventHandler(this.button_AllRemove_Click);
            // 
            // Column_Check
            // 
            this.Column_Check.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Column_Check.HeaderText = "Column_Check";
            this.Column_Check.Name = "Column_Check";
            this.Column_Check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Check.Width = 30;
            // 
            // Column_IONum
            // 
            this.Column_IONum.HeaderText = "Column_IONum";
            this.Column_IONum.Name = "Column_IONum";
            this.Column_IONum.ReadOnly = true;
            this.Column_IONum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_IONum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_IONum.Width = 87;
            // 
            // Column_StationID
            // 
            this.Column_StationID.HeaderText = "Column_StationID";
            this.Column_StationID.Name = "Column_StationID";
            this.Column_StationID.ReadOnly = true;
            this.Column_StationID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_StationID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_StationID.Width = 117;
            // 
            // Column_IPAddress
            // 
            this.Column_IPAddress.HeaderText = "Column_IPAddress";
            this.Column_IPAddress.Name = "Column_IPAddress";
            this.Column_IPAddress.ReadOnly = true;
            this.Column_IPAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_IPAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_IPAddress.Width = 117;
            // 
            // Column_DateModified
            // 
            this.Column_DateModified.HeaderText = "Column_DateModified";
            this.Column_DateModified.Name = "Column_DateModified";
            this.Column_DateModified.ReadOnly = true;
            this.Column_DateModified.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_DateModified.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_DateModified.Width = 142;
            // 
            // Column_FileSize
            // 
            this.Column_FileSize.HeaderText = "Column_FileSize";
            this.Column_FileSize.Name = "Column_FileSize";
            this.Column_FileSize.ReadOnly = true;
            this.Column_FileSize.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_FileSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_FileSize.Width = 108;
            // 
            // Column_ListNo
            // 
            this.Column_ListNo.HeaderText = "Column_ListNo";
            this.Column_ListNo.Name = "Column_ListNo";
            this.Column_ListNo.ReadOnly = true;
            this.Column_ListNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_ListNo.Width = 0;
            // 
            // Column_ChangeState
            // 
            this.Column_ChangeState.HeaderText = "Column_ChangeState";
            this.Column_ChangeState.Name = "Column_ChangeState";
            this.Column_ChangeState.ReadOnly = true;
            this.Column_ChangeState.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_ChangeState.Width = 0;
            // 
            // m_Grid
            // 
            this.m_Grid.AllowUserToAddRows = false;
            this.m_Grid.AllowUserToDeleteRows = false;
            this.m_Grid.AllowUserToResizeColumns = false;
            this.m_Grid.AllowUserToResizeRows = false;
            this.m_Grid.Anchor = System.Windows.Forms.AnchorStyles.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Check,
            this.Column_IONum,
            this.Column_StationID,
            this.Column_IPAddress,
            this.Column_DateModified,
            this.Column_FileSize,
            this.Column_ListNo,
            this.Column_ChangeState});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_Grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_Grid.GridColor = System.Drawing.Color.Black;
            this.m_Grid.Location = new System.Drawing.Point(16, 50);
            this.m_Grid.MultiSelect = false;
            this.m_Grid.Name = "m_Grid";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_Grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_Grid.RowHeadersVisible = false;
            this.m_Grid.RowTemplate.Height = 21;
            this.m_Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_Grid.Size = new System.Drawing.Size(620, 240);
            this.m_Grid.TabIndex = 4;
            this.m_Grid.StandardTab = true;
            this.m_Grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_Grid_ColumnHeaderMouseClick);
            this.m_Grid.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_Grid_CurrentCellDirtyStateChanged);
            this.m_Grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_Grid_CellValueChanged);
            // 
            // groupBox_TargetDevice
            // 
            this.groupBox_TargetDevice.Controls.Add(this.button_AllCheck);
            this.groupBox_TargetDevice.Controls.Add(this.button_AllRemove);
            this.groupBox_TargetDevice.Controls.Add(this.m_Grid);
            this.groupBox_TargetDevice.Location = new System.Drawing.Point(15, 10);
            this.groupBox_TargetDevice.Name = "groupBox_TargetDevice";
            this.groupBox_TargetDevice.Size = new System.Drawing.Size(652, 305);
            this.groupBox_TargetDevice.Text = "groupBox_TargetDevice";
            this.groupBox_TargetDevice.TabStop = false;
            // 
            // label_Information
            // 
            this.label_Information.AutoSize = false;
            this.label_Information.Location = new System.Drawing.Point(15, 325);
            this.label_Information.Name = "label_Information";
            this.label_Information.Size = new System.Drawing.Size(652, 105);
            this.label_Information.Text = "label1";
            // 
            // tabPage
            // 
            this.tabPage.Location = new System.Drawing.Point(4, 37);
            this.tabPage.Name = "tabPage";
            this.tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage.Size = new System.Drawing.Size(693, 460);
            this.tabPage.UseVisualStyleBackColor = true;
            this.tabPage.Text = "tabPage";
            this.tabPage.Controls.Add(this.groupBox_TargetDevice);
            this.tabPage.Controls.Add(this.label_Information);
            // 
            // SlaveUnitDetailSettingTab
            // 
            this.SlaveUnitDetailSettingTab.Location = new System.Drawing.Point(12, 10);
            this.SlaveUnitDetailSettingTab.Name = "SlaveUnitDetailSettingTab";
            this.SlaveUnitDetailSettingTab.SelectedIndex = 0;
            this.SlaveUnitDetailSettingTab.Size = new System.Drawing.Size(693, 460);
            this.SlaveUnitDetailSettingTab.TabIndex = 1;
            this.SlaveUnitDetailSettingTab.TabStop = false;
            this.SlaveUnitDetailSettingTab.Controls.Add(this.tabPage);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(505, 475);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(90, 30);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(613, 475);
            this.button_Cancel.Name = "m_button_Close";
            this.button_Cancel.Size = new System.Drawing.Size(90, 30);
            this.button_Cancel.TabIndex = 0;
            this.button_Cancel.Text = "m_button_Close";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // SlaveUnitDetailSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ClientSize = new System.Drawing.Size(715, 515);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SlaveUnitDetailSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "SlaveUnitDetailSetting";
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.SlaveUnitDetailSettingTab);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SlaveUnitDetailSetting_FormClosing);
            this.groupBox_TargetDevice.ResumeLayout(false);
            this.groupBox_TargetDevice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
