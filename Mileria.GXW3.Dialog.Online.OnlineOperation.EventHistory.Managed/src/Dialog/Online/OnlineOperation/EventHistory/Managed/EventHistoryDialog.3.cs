/*
 * Rebuilds the event history dialog's two grids from the controller's current event list.
 * UpdateDisplay first asks the hardware info service for a support value, which picks the time
 * format and the I/O column content. It then reads the event count and display list from
 * m_cEventHistoryCtl and builds a fresh DataTable row by row, tracking the widest text per column
 * in maxFontsSizeOfColumn. The table is bound to dataGridViewHistory and the tracked widths are
 * applied to its columns. Last, dataGridViewDetail is refilled with title, value, cause and
 * solution rows for the first listed event, and the saved row filter is put back on the new table.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory;
#endregion using

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed
{
    /// <summary>
    /// EventHistoryDialog
    /// </summary>
    public partial class EventHistoryDialog : Form
    {
        /// <summary>
        /// 次画面更新情報
        /// </summary>
        /// <param name="bFirstflag">初回表示の時はtrue defult:false</param>
        private bool UpdateDisplay(bool bFirstflag)
        {
            // Layout of both grids is suspended for the whole rebuild and resumed only at the very
            // end of the method, so the many cell and width changes below are laid out once.
            dataGridViewDetail.SuspendLayout();
            dataGridViewHistory.SuspendLayout();
            // Automatic column and row sizing is switched off because column widths are set by
            // hand from the measured text widths further down.
            dataGridViewHistory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dataGridViewHistory.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            IHWInfoProvider cHwinfo;
            //バージョン取得用情報
            ServiceProvider cServiceProviderEx = new ServiceProvider();
            // The hardware info provider comes from a new ServiceProvider on every call; nothing
            // here keeps it beyond this method.
            cServiceProviderEx.ProvideService<IHWInfoProvider>(out cHwinfo);
            //バージョン取得
            int iVersion = cHwinfo.GetSupportInfo(1ul, 27800ul);
            // bRet is overwritten by each later controller call, so the value returned is the last
            // assignment: GetDispEventInfo's result when the list is empty, GetErrorInfo's result
            // otherwise.
            bool bRet = true;
            uint uiNum = 0;
            //投入イベント情報数取得
            bRet = m_cEventHistoryCtl.GetEventNum(ref uiNum);
            // The label shows the saved-count caption followed by the raw count, for example the
            // caption plus "42" when uiNum is 42. The GetEventNum result itself is not checked
            // before the count is used.
            labelEventNum.Text = m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_SAVENUM) + System.Convert.ToString(uiNum);
            List<stDispEventData> cDispList = new List<stDispEventData>();
            // m_bFilterFlag is passed through so the controller returns either the filtered or the
            // unfiltered display list.
            bRet = m_cEventHistoryCtl.GetDispEventInfo(ref cDispList, m_bFilterFlag);
            //表示内容インデックス
            int iDispIndex = 0;
            // A brand new table is built each time. Column names are the localized title strings,
            // so later cell and column lookups work only while those strings are unique and
            // unchanged within one refresh.
            DataTable cTable = new DataTable();
            //表示タイトルセット
            cTable.Columns.Add(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_NO));
            // The time column's data type depends on the case. With no events it must hold the "no
            // display" message, so it stays a string column. With version 2 it holds pre-built
            // text with a nine-digit fraction. Otherwise it is typed as DateTime.
            if (0 == cDispList.Count)
            {
                cTable.Columns.Add(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OCCUR));
            }
            else
            {
                if (2 == iVersion)
                {
                    cTable.Columns.Add(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OCCUR));
                }
                else
                {
                    // In this case the text assigned per row is converted by the DataTable into a
                    // DateTime value when it is stored.
                    cTable.Columns.Add(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OCCUR), typeof(DateTime));
                }
            }
            cTable.Columns.Add(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_EVENTTYPE));
            // The status column holds an Image, so the grid creates an image column for it. The
            // cast to DataGridViewImageColumn near the end relies on this.
            cTable.Columns.Add(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS), typeof(System.Drawing.Image));
            cTable.Columns.Add(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS_STRING));
            cTable.Columns.Add(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_ERRORCODE_HEX));
            cTable.Columns.Add(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_UNITORG));
            cTable.Columns.Add(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OUTPUT));
            cTable.Columns.Add(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_LSIODATA));
            // Only the caption changes here; the column name stays the LSIODATA string, and all
            // later lookups use that name. The header text the user sees is set again near the end
            // according to iVersion.
            cTable.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_LSIODATA)].Caption = m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_MODULE);

            //ポイントサイズ設定
            Size cStringSize = new Size();
            // The pixel width of a single "-" is kept as a margin and added to most header widths
            // below, so a column is a little wider than its header text.
            GetStringWidthAndHeightInHistTableGrid("-", ref cStringSize);
            int iEvacuateSize = cStringSize.Width;

            // Every width and height slot is reset to zero, so widths measured in an earlier
            // refresh do not carry over into this one.
            for (int i = 0; i < maxFontsSizeOfColumn.Length; i++)
            {
                maxFontsSizeOfColumn[i].Height = 0;
                maxFontsSizeOfColumn[i].Width = 0;
            }
            // The No column header is measured with a trailing "." because the header text is
            // later set to the title plus "." to match.
            GetStringWidthAndHeightInHistTableGrid(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_NO) + ".", ref cStringSize);
            cStringSize.Width += iEvacuateSize;
            GetMaxSize(cStringSize, ref maxFontsSizeOfColumn[0]);
            GetStringWidthAndHeightInHistTableGrid(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OCCUR), ref cStringSize);
            cStringSize.Width += iEvacuateSize;
            GetMaxSize(cStringSize, ref maxFontsSizeOfColumn[1]);
            GetStringWidthAndHeightInHistTableGrid(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_EVENTTYPE), ref cStringSize);
            cStringSize.Width += iEvacuateSize;
            GetMaxSize(cStringSize, ref maxFontsSizeOfColumn[2]);
            // The status header gets no "-" margin, unlike the other seven headers.
            GetStringWidthAndHeightInHistTableGrid(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS), ref cStringSize);
            GetMaxSize(cStringSize, ref maxFontsSizeOfColumn[3]);
            GetStringWidthAndHeightInHistTableGrid(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_ERRORCODE_HEX), ref cStringSize);
            cStringSize.Width += iEvacuateSize;
            GetMaxSize(cStringSize, ref maxFontsSizeOfColumn[4]);
            GetStringWidthAndHeightInHistTableGrid(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_UNITORG), ref cStringSize);
            cStringSize.Width += iEvacuateSize;
            GetMaxSize(cStringSize, ref maxFontsSizeOfColumn[5]);
            GetStringWidthAndHeightInHistTableGrid(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OUTPUT), ref cStringSize);
            cStringSize.Width += iEvacuateSize;
            GetMaxSize(cStringSize, ref maxFontsSizeOfColumn[6]);
            // The eighth slot is measured with the MODULE title even when version 1 later shows
            // the POSITION title in that header.
            GetStringWidthAndHeightInHistTableGrid(m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_MODULE), ref cStringSize);
            cStringSize.Width += iEvacuateSize;
            GetMaxSize(cStringSize, ref maxFontsSizeOfColumn[7]);

            //表示内容なしの場合
            if (0 == cDispList.Count)
            {
                // With no events a single placeholder row is added, so the grid always has at
                // least one row. This is what lets the selection code below index Rows[0] safely.
                cTable.Rows.Add(cTable.NewRow());
                string szDispString = m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_NO_DISP); 
                // The placeholder row always shows number "00001", whatever the top index is.
                cTable.Rows[0][m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_NO)] = "00001";
                cTable.Rows[0][m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OCCUR)] = szDispString;
                // The status image cell is left null. The NullValue setting near the end makes
                // such cells draw nothing.
                cTable.Rows[0][m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS)] = null;
                cTable.Rows[0][m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS_STRING)] = "";
                cTable.Rows[0][m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_EVENTTYPE)] = "-";
                cTable.Rows[0][m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_ERRORCODE_HEX)] = "-";
                cTable.Rows[0][m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OUTPUT)] = "-";
                cTable.Rows[0][m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_UNITORG)] = "-";
                cTable.Rows[0][m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_LSIODATA)] = "-";
                //ポイントサイズ設定
                Size cTargetSize = new Size();
                // The time column is widened to fit the "no display" message plus one "-" width,
                // because that message sits in the time column in the empty case.
                GetStringWidthAndHeightInHistTableGrid("-", ref cTargetSize);
                int isetSize = cTargetSize.Width;
                GetStringWidthAndHeightInHistTableGrid(szDispString, ref cTargetSize);
                cTargetSize.Width += isetSize;
                GetMaxSize(cTargetSize, ref maxFontsSizeOfColumn[1]);
            }
            else
            {
                //内容
                int iTop = 0;
                // Row numbers continue from the controller's top index only when no filter is
                // active. With a filter on, numbering starts at 1.
                if (false == m_bFilterFlag)
                {
                    iTop = m_cEventHistoryCtl.GetDispTop();
                }
                for (iDispIndex = 0; iDispIndex < cDispList.Count; iDispIndex++)
                {
                    // These strings mirror what is written into the row and are used only for
                    // width measurement at the end of each iteration. Some stay empty, for example
                    // output when szOutline is null.
                    String strDispNo = "";  //列番号
                    String strDispTime = "";  //データ登録時刻
                    String strDispSori = "";  //種別
                    String strDispErrorCodeHex = ""; //エラーコード(16進数表記)
                    String strDispOutput = ""; //出力
                    String strDispUnitOrg = "";  //イベント発生ユニット
                    String strDispIONo_PositionNo = ""; // I/O入出力ビットNo./対象ポジションNo
                    String strDispModuleNo = ""; // モジュールNo.
                    cTable.Rows.Add(cTable.NewRow());
                    // The shown number is the one-based index plus the top offset, padded to five
                    // digits. For example, iTop 100 and iDispIndex 4 give 105, shown as "00105".
                    string szTargetString1 = Convert.ToString(iDispIndex + 1 + iTop);
                    szTargetString1 = szTargetString1.PadLeft(5, '0');
                    //列番号
                    cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_NO] = szTargetString1;
                    strDispNo = szTargetString1;
                    //データ登録時刻
                    if (2 == iVersion)
                    {
                        // The nanosecond part is left-padded to nine digits. An lEpocns of 4500
                        // becomes "000004500", so the cell reads like "12:30:05.000004500" after
                        // the date.
                        string szNseq = cDispList[iDispIndex].lEpocns.ToString();
                        if (9 > szNseq.Length)
                        {
                            int iLength = 9 - szNseq.Length;
                            // The loop prepends one zero per missing digit. Values with nine or
                            // more digits are used unchanged.
                            for (int j = 0; j < iLength; j++)
                            {
                                szNseq = "0" + szNseq;
                            }
                        }
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OCCUR] = cDispList[iDispIndex].cOccurTime.ToString("yyyy/MM/dd HH:mm:ss") + "." + szNseq;
                        strDispTime = cDispList[iDispIndex].cOccurTime.ToString("yyyy/MM/dd HH:mm:ss") + "." + szNseq;
                    }
                    else
                    {
                        // Other versions use millisecond precision from cOccurTime itself.
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OCCUR] = cDispList[iDispIndex].cOccurTime.ToString("yyyy/MM/dd HH:mm:ss.fff");
                        strDispTime = cDispList[iDispIndex].cOccurTime.ToString("yyyy/MM/dd HH:mm:ss.fff");
                    }
                    //エラーコード(16進数表記)
                    ulong ulCode = 0;
                    // An event type of 255 marks an erase entry. It gets the erase text instead of
                    // a code; all other types get a composite hex code.
                    if (255 != cDispList[iDispIndex].bEventType)
                    {
                        ulCode = cDispList[iDispIndex].usEventCode;
                        // The type goes into bits 16 and up, above the 16-bit event code. Type 2
                        // with code 0x1234 gives 0x21234, formatted "X5" as "21234" and shown as
                        // "H21234". ulCode is also used below to classify status-0 icons.
                        ulCode += (uint)(cDispList[iDispIndex].bEventType << 16);
                        string szLog = ulCode.ToString("X5");
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_ERRORCODE_HEX] = "H" + szLog;
                        // The measured width uses the code without the "H" prefix, while the cell
                        // shows it with the prefix.
                        strDispErrorCodeHex = szLog;
                    }
                    else
                    {
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_ERRORCODE_HEX] = m_szIDS_ONLINE_EVENTHISTORY_MAIN_ERACE_DISP;
                        strDispErrorCodeHex = m_szIDS_ONLINE_EVENTHISTORY_MAIN_ERACE_DISP;
                    }
                    //出力
                    if (null == cDispList[iDispIndex].szOutline)
                    {
                        if ((255 != cDispList[iDispIndex].bEventType) || (0 < cDispList[iDispIndex].usEventCode))
                        {
                            cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OUTPUT] = m_szIDS_ONLINE_EVENTHISTORY_REFER_UNIT_MANUAL;
                        }
                        else
                        {
                            cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OUTPUT] = "";
                        }
                    }
                    else
                    {
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OUTPUT] = cDispList[iDispIndex].szOutline;
                        // Only real outline text counts toward the output column width. The
                        // manual-reference text is not measured.
                        strDispOutput = cDispList[iDispIndex].szOutline;
                    }
                    //I/O復図[ビットNo.]
                    String strIONo = "";
                    // Version 1 asks the event history model for a position number by slot. If the
                    // model is null the cell stays empty.
                    if (1 == iVersion)
                    {
                        EventHistoryModel cEventHistoryModel = m_cEventHistoryCtl.GetEventHistoryModel();
                        if (null != cEventHistoryModel)
                        {
                            strIONo = cEventHistoryModel.GetUnitPositionNo(cDispList[iDispIndex].bSlotNo);
                        }
                    }
                    else
                    {
                        // Other versions show the I/O number as four hex digits, so 0x3E0 becomes
                        // "03E0".
                        strIONo = cDispList[iDispIndex].usIONo.ToString("X4");
                    }
                    cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_IODATA] = strIONo;
                    strDispIONo_PositionNo = strIONo;
                    //イベント発生ユニット
                    if (null == cDispList[iDispIndex].szUnitName)
                    {
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_UNITORG] = "";
                    }
                    else
                    {
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_UNITORG] = cDispList[iDispIndex].szUnitName;
                        strDispUnitOrg = cDispList[iDispIndex].szUnitName;
                    }
                    //イベント発生モジュールNo.
                    System.Drawing.Image imgSori;
                    if (255 != cDispList[iDispIndex].bEventType)
                    {
                        // L-series events and events from the unit named "_IO" get image 5 and "-"
                        // as status text, skipping the status-based icon choice.
                        if (m_cEventHistoryCtl.IsLSeries(cDispList[iDispIndex].bSeries) || ("_IO" == cDispList[iDispIndex].szUnitName))
                        {
                            imgSori = imageList_StatusICo.Images[5];
                            cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS] = imgSori;
                            cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS_STRING] = "-";
                            strDispModuleNo = "-";
                        }
                        else
                        {
                            string szTemp = "";
                            // By default the icon is picked by using usEventStatus directly as the
                            // image list index. Status 0 may then be replaced by a code-range icon
                            // below.
                            imgSori = imageList_StatusICo.Images[cDispList[iDispIndex].usEventStatus];
                            // For status 0 the code ranges decide the icon and text: info ranges
                            // give image 0, warning ranges give image 4, and error ranges give
                            // image 3 with the heavy text. A code outside every range keeps image
                            // 0 with empty status text.
                            if (0 == cDispList[iDispIndex].usEventStatus)
                            {
                                // The system, security and operation info ranges are checked
                                // first, so a code that also falls inside a later range still
                                // counts as info.
                                if ((0 <= ulCode && m_ulSystemInfoMax >= ulCode)
                                     || (m_ulSecurityInfoMin <= ulCode && m_ulSecurityInfoMax >= ulCode)
                                     || (m_ulOperationInfoMin <= ulCode && m_ulOperationInfoMax >= ulCode))
                                {
                                    imgSori = imageList_StatusICo.Images[0];
                                    szTemp = m_szIDS_ONLINE_EVENTHISTORY_MAIN_ICON_INfO;
                                }
                                else if ((m_ulSystemWarningMin <= ulCode && m_ulSystemWarningMax >= ulCode)
                                    || (m_ulSecurityWarningMin <= ulCode && m_ulSecurityWarningMax >= ulCode)
                                    || (m_ulOperationWarningMin <= ulCode && m_ulOperationWarningMax >= ulCode))
                                {
                                    imgSori = imageList_StatusICo.Images[4];
                                    szTemp = m_szIDS_ONLINE_EVENTHISTORY_MAIN_ICON_WARNING;
                                }
                                else if ((m_ulSecurityErrMin <= ulCode && m_ulSecurityErrMax >= ulCode)
                                    || (m_ulOperationErrMin <= ulCode && m_ulOperationErrMax >= ulCode))
                                {
                                    imgSori = imageList_StatusICo.Images[3];
                                    szTemp = m_szIDS_ONLINE_EVENTHISTORY_MAIN_ICON_HEAVY;
                                }
                            }
                            else if (1 == cDispList[iDispIndex].usEventStatus)
                            {
                                szTemp = m_szIDS_ONLINE_EVENTHISTORY_MAIN_ICON_LIGHT;
                            }
                            else if (2 == cDispList[iDispIndex].usEventStatus)
                            {
                                szTemp = m_szIDS_ONLINE_EVENTHISTORY_MAIN_ICON_MIDDLE;
                            }
                            else if (3 == cDispList[iDispIndex].usEventStatus)
                            {
                                szTemp = m_szIDS_ONLINE_EVENTHISTORY_MAIN_ICON_HEAVY;
                            }
                            cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS] = imgSori;
                            cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS_STRING] = szTemp;
                            // The module-width string is always "-" for non-erase rows, and it is
                            // measured against the status column slot.
                            strDispModuleNo = "-";
                        }
                    }
                    else if (m_usLostIO == cDispList[iDispIndex].usIONo)
                    {
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS_STRING] = "";
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS] = null;
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_IODATA] = "";
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_UNITORG] = "";
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OUTPUT] = "-";
                    }
                    else
                    {
                        // Other erase entries keep the I/O text and unit name but still lose
                        // status and get "-" as output.
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS_STRING] = "";
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS] = null;
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_IODATA] = strIONo;
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_UNITORG] = cDispList[iDispIndex].szUnitName;
                        cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OUTPUT] = "-";
                    }
                    //データ種別
                    String strDispEventType = "";
                    // Types 0, 1, 2 and 255 map to the system, security, operation and erase
                    // texts. Any other type shows an empty event type cell.
                    if (cDispList[iDispIndex].bEventType == 0)
                    {
                        strDispEventType = m_szIDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_SYSTEM;
                    }
                    else if (1 == cDispList[iDispIndex].bEventType)
                    {
                        strDispEventType = m_szIDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_SECURITY;
                    }
                    else if (2 == cDispList[iDispIndex].bEventType)
                    {
                        strDispEventType = m_szIDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_OPERATION;
                    }
                    else if (255 == cDispList[iDispIndex].bEventType)
                    {
                        strDispEventType = m_szIDS_ONLINE_EVENTHISTORY_MAIN_EVENTTYPE_ERACE;
                    }
                    cTable.Rows[iDispIndex][m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_EVENTTYPE] = strDispEventType;
                    strDispSori = strDispEventType;

                    // Each row's texts are measured and passed to GetMaxSize with the slot of the
                    // matching column, in the same 0 to 7 order as the header measurements. Unlike
                    // the headers, no "-" margin is added here.
                    Size cTargetSize = new Size();
                    GetStringWidthAndHeightInHistTableGrid(strDispNo, ref cTargetSize);
                    GetMaxSize(cTargetSize, ref maxFontsSizeOfColumn[0]);
                    GetStringWidthAndHeightInHistTableGrid(strDispTime, ref cTargetSize);
                    GetMaxSize(cTargetSize, ref maxFontsSizeOfColumn[1]);
                    GetStringWidthAndHeightInHistTableGrid(strDispSori, ref cTargetSize);
                    GetMaxSize(cTargetSize, ref maxFontsSizeOfColumn[2]);
                    GetStringWidthAndHeightInHistTableGrid(strDispModuleNo, ref cTargetSize);
                    GetMaxSize(cTargetSize, ref maxFontsSizeOfColumn[3]);
                    GetStringWidthAndHeightInHistTableGrid(strDispErrorCodeHex, ref cTargetSize);
                    GetMaxSize(cTargetSize, ref maxFontsSizeOfColumn[4]);
                    GetStringWidthAndHeightInHistTableGrid(strDispUnitOrg, ref cTargetSize);
                    GetMaxSize(cTargetSize, ref maxFontsSizeOfColumn[5]);
                    GetStringWidthAndHeightInHistTableGrid(strDispOutput, ref cTargetSize);
                    GetMaxSize(cTargetSize, ref maxFontsSizeOfColumn[6]);
                    GetStringWidthAndHeightInHistTableGrid(strDispIONo_PositionNo, ref cTargetSize);
                    GetMaxSize(cTargetSize, ref maxFontsSizeOfColumn[7]);
                }//for
            }//else
            // The old table is cleared before the field is pointed at the new one. Any row filter
            // on the old view is lost, which is why it is re-applied near the end.
            m_EventHistoryTable.Clear();
            m_EventHistoryTable = cTable;
            try
            {
                // Binding is wrapped in try/catch with an empty handler, so any exception raised
                // while setting DataSource does not stop the rest of the refresh.
                dataGridViewHistory.DataSource = m_EventHistoryTable;
            }
            catch
            {
            }
            // Time formats and sort mode are set only when real events exist. The placeholder
            // row's time column holds the message text.
            if (0 < cDispList.Count)
            {
                // The loop sets the same column's format once per row. The result is one format on
                // the time column: a nine-digit fraction for version 2, otherwise milliseconds.
                for (int i = 0; i < dataGridViewHistory.Rows.Count; i++)
                {
                    DataGridViewColumn col = dataGridViewHistory.Rows[i].DataGridView.
                        Columns[m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OCCUR];
                    if (null != col)
                    {
                        if (2 == iVersion)
                        {
                            col.DefaultCellStyle.Format = "yyyy/MM/dd H:mm:ss.fffffffff";
                        }
                        else
                        {
                            col.DefaultCellStyle.Format = "yyyy/MM/dd H:mm:ss.fff";
                        }
                    }
                }
                // Programmatic sort mode means clicking the time header does not sort
                // automatically; any sorting of this column has to be done in code.
                dataGridViewHistory.Rows[0].DataGridView.
                    Columns[m_szIDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OCCUR].SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            ((DataGridViewImageColumn)dataGridViewHistory.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS)]).DefaultCellStyle.NullValue = null;//アイコン用列初期化
            // The measured maxima are applied as fixed widths, since automatic sizing was turned
            // off at the start.
            dataGridViewHistory.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_NO)].Width = maxFontsSizeOfColumn[0].Width;
            dataGridViewHistory.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OCCUR)].Width = maxFontsSizeOfColumn[1].Width;
            dataGridViewHistory.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_EVENTTYPE)].Width = maxFontsSizeOfColumn[2].Width;
            dataGridViewHistory.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS)].Width = maxFontsSizeOfColumn[3].Width;
            dataGridViewHistory.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_ERRORCODE_HEX)].Width = maxFontsSizeOfColumn[4].Width;
            dataGridViewHistory.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_UNITORG)].Width = maxFontsSizeOfColumn[5].Width;
            dataGridViewHistory.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_OUTPUT)].Width = maxFontsSizeOfColumn[6].Width;
            dataGridViewHistory.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_LSIODATA)].Width = maxFontsSizeOfColumn[7].Width;
            // The header gets the same trailing "." that was included when the No column width was
            // measured.
            dataGridViewHistory.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_NO)].HeaderText = m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_NO) + ".";
            // Version 1 shows position numbers in the eighth column, so its header uses the
            // position title. Other versions use the module title.
            if (1 == iVersion)
            {
                dataGridViewHistory.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_LSIODATA)].HeaderText = m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_POSITION);
            }
            else
            {
                dataGridViewHistory.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_LSIODATA)].HeaderText = m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_MODULE);
            }
            // On first display the top row is selected. Later refreshes keep m_iSelectRow if it is
            // still below the list count, otherwise they fall back to row 0.
            if (bFirstflag)
            {
                dataGridViewHistory.Rows[0].Selected = true;
            }
            else if (m_iSelectRow < cDispList.Count)
            {
                dataGridViewHistory.Rows[m_iSelectRow].Selected = true;
            }
            else
            {
                dataGridViewHistory.Rows[0].Selected = true;
            }

            // Detail rows are removed from the last index down, so each RemoveAt leaves the
            // remaining lower indexes valid.
            for (iDispIndex = dataGridViewDetail.Rows.Count - 1; 0 <= iDispIndex; iDispIndex--)
            {
                this.dataGridViewDetail.Rows.RemoveAt(iDispIndex);
            }
            // The detail pane is filled from the first entry of the display list, cDispList[0].
            if (0 != cDispList.Count)
            {
                bool bEventLabelValueChg = false;
                ulong ulEventCode = 0;
                // The label-value-change check uses the same composite code as the list, type
                // shifted into bits 16 and up plus event code. Erase entries skip the check and
                // leave it false.
                if (255 != cDispList[0].bEventType)
                {
                    ulEventCode = cDispList[0].usEventCode;
                    ulEventCode += (uint)(cDispList[0].bEventType << 16);
                    bEventLabelValueChg = m_cEventHistoryCtl.IsDeviceLabelValueChg(ulEventCode);
                }

                // Detail columns are configured from the entry's usDetailNum before any detail row
                // is added.
                SetDetailCulumnSetting(cDispList[0].usDetailNum);

                #region 他シーケンス高速化への取り組み

                int iEventCode = cDispList[0].usEventCode;

                int iCoilRow = 0;
                ST_ERROR_INFO stErrorInfo = new ST_ERROR_INFO();

                // Full details are shown only when GetErrorInfo succeeds and the entry has
                // non-blank outline text. Otherwise four rows filled with "-" are shown.
                bRet = m_cEventHistoryCtl.GetErrorInfo(iEventCode, cDispList[0], ref stErrorInfo, false);
                if (bRet && !string.IsNullOrWhiteSpace(cDispList[0].szOutline))
                {
                    // RowTemplate height applies to rows added after it is set, so this title row
                    // is created 21 pixels high.
                    dataGridViewDetail.RowTemplate.Height = 21; // 行の高さ21ピクセルを指定  
                    iCoilRow = dataGridViewDetail.Rows.Add();
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["Title"].Value = m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_POSINFO);
                    #region title
                    // Missing titles are replaced with "-" so every title cell shows something.
                    if (null == stErrorInfo.szDetail01title)
                    {
                        // コイルNo
                        stErrorInfo.szDetail01title = "-";
                    }
                    if (null == stErrorInfo.szDetail02title)
                    {
                        // 対象
                        stErrorInfo.szDetail02title = "-";
                    }
                    if (null == stErrorInfo.szDetail03title)
                    {
                        // 基点
                        stErrorInfo.szDetail03title = "-";
                    }
                    if (null == stErrorInfo.szDetail04title)
                    {
                        // 補足
                        stErrorInfo.szDetail04title = "-";
                    }
                    if (null == stErrorInfo.szDetail05title)
                    {
                        // 判定アドレス
                        stErrorInfo.szDetail05title = "-";
                    }
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["PosInfo"].Value = stErrorInfo.szDetail01title;
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["TargetInfo"].Value = stErrorInfo.szDetail02title;
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["basePos"].Value = stErrorInfo.szDetail03title;
                    // Titles for the fourth and fifth detail columns are written only when the
                    // event is a label-value change. Otherwise those cells stay unset.
                    if (bEventLabelValueChg)
                    {
                        this.dataGridViewDetail.Rows[iCoilRow].Cells["detailInfo4"].Value = stErrorInfo.szDetail04title;
                        this.dataGridViewDetail.Rows[iCoilRow].Cells["detailInfo5"].Value = stErrorInfo.szDetail05title;
                    }
                    #endregion

                    // The value row is created 50 pixels high through the template.
                    dataGridViewDetail.RowTemplate.Height = 50; // 行の高さ50ピクセルを指定  
                    iCoilRow = dataGridViewDetail.Rows.Add();
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["Title"].Value = "";
                    #region //コイル番号
                    // A null value becomes "-" and keeps the default alignment. A real value other
                    // than "-" is aligned top-left. A value that is already "-" also keeps the
                    // default alignment.
                    if (null == stErrorInfo.szDetail01)
                    {
                        stErrorInfo.szDetail01 = "-";
                    }
                    // コイル番号が"-"の場合、左寄せ解除
                    else if (!stErrorInfo.szDetail01.Equals("-"))
                    {
                        dataGridViewDetail.Rows[iCoilRow].Cells["PosInfo"].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                    }
                    #endregion
                    #region //対象
                    if (null == stErrorInfo.szDetail02)
                    {
                        stErrorInfo.szDetail02 = "-";
                    }
                    // 対象が"-"の場合、左寄せ解除
                    else if (!stErrorInfo.szDetail02.Equals("-"))
                    {
                        dataGridViewDetail.Rows[iCoilRow].Cells["TargetInfo"].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                    }
                    #endregion
                    #region //基点アドレス
                    if (null == stErrorInfo.szDetail03)
                    {
                        stErrorInfo.szDetail03 = "-";
                    }
                    // 基点アドレスが"-"の場合、左寄せ解除
                    else if (!stErrorInfo.szDetail03.Equals("-"))
                    {
                        dataGridViewDetail.Rows[iCoilRow].Cells["basePos"].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                    }
                    #endregion
                    #region 補足
                    if (null == stErrorInfo.szDetail04)
                    {
                        stErrorInfo.szDetail04 = "-";
                    }
                    // 補足が"-"の場合、左寄せ解除
                    else if (!stErrorInfo.szDetail04.Equals("-"))
                    {
                        dataGridViewDetail.Rows[iCoilRow].Cells["detailInfo4"].Style.Alignment = DataGridViewContentAlignment.TopLeft;

                    }
                    #endregion
                    #region //判定アドレス
                    if (null == stErrorInfo.szDetail05)
                    {
                        stErrorInfo.szDetail05 = "-";
                    }
                    else if (!stErrorInfo.szDetail05.Equals("-"))
                    {
                        dataGridViewDetail.Rows[iCoilRow].Cells["detailInfo5"].Style.Alignment = DataGridViewContentAlignment.TopLeft;

                    }
                    #endregion

                    #region objValue 挿入  
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["PosInfo"].Value = stErrorInfo.szDetail01;
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["TargetInfo"].Value = stErrorInfo.szDetail02;
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["basePos"].Value = stErrorInfo.szDetail03;

                    if (bEventLabelValueChg)
                    {
                        string szTempDetail04 = stErrorInfo.szDetail04;
                        // szDetail04 cannot be null here because null was replaced with "-" above.
                        // Text longer than CHARA_LIMIT_TOOLTIP is cut to that many characters and
                        // OMIT_DISP_CHARA is appended. With a limit of 10, a 25-character text
                        // becomes its first 10 characters plus that marker.
                        if (CHARA_LIMIT_TOOLTIP < szTempDetail04.Length)
                        {
                            szTempDetail04 = szTempDetail04.Substring(0, CHARA_LIMIT_TOOLTIP);
                            szTempDetail04 = szTempDetail04 + OMIT_DISP_CHARA;
                        }
                        this.dataGridViewDetail.Rows[iCoilRow].Cells["detailInfo4"].Value = szTempDetail04;
                        this.dataGridViewDetail.Rows[iCoilRow].Cells["detailInfo5"].Value = stErrorInfo.szDetail05;
                    }
                    #endregion

                    // The cause row has no explicit template height. It is created with whatever
                    // RowTemplate height was last set.
                    iCoilRow = dataGridViewDetail.Rows.Add();
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["Title"].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["Title"].Value = m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_CAUSE);
                    #region 要因
                    if (null == stErrorInfo.szCause)
                    {
                        stErrorInfo.szCause = "-";
                    }
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["PosInfo"].Value = stErrorInfo.szCause;

                    #endregion

                    iCoilRow = dataGridViewDetail.Rows.Add();
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["Title"].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["Title"].Value = m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_SOLUTION);
                    #region 対象内容
                    // The solution text always ends up with at least one line break. Null becomes
                    // "-\n", text without "\n" gets one appended, and text that already contains a
                    // line break is left as is.
                    if (null == stErrorInfo.szSolution)
                    {
                        stErrorInfo.szSolution = "-\n";
                    }
                    else if (!stErrorInfo.szSolution.Contains("\n"))
                    {
                        stErrorInfo.szSolution += "\n";
                    }
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["PosInfo"].Value = stErrorInfo.szSolution;
                    #endregion
                }
                else
                {
                    // The detail grid is already empty from the removal loop above, so this clear
                    // acts on no rows.
                    dataGridViewDetail.Rows.Clear();

                    // The fallback builds the same four-row layout as the full branch (title,
                    // value, cause, solution) but fills it with "-".
                    dataGridViewDetail.RowTemplate.Height = 21; // 行の高さ21ピクセルを指定  
                    iCoilRow = dataGridViewDetail.Rows.Add();
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["Title"].Value = m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_POSINFO);
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["PosInfo"].Value = "-";
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["TargetInfo"].Value = "-";
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["basePos"].Value = "-";

                    dataGridViewDetail.RowTemplate.Height = 50; // 行の高さ50ピクセルを指定  
                    iCoilRow = dataGridViewDetail.Rows.Add();
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["Title"].Value = "";
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["PosInfo"].Value = "-";
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["TargetInfo"].Value = "-";
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["basePos"].Value = "-";

                    // コイル番号は左寄せ設定を解除する
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["PosInfo"].Value = "-";
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["TargetInfo"].Value = "-";
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["basePos"].Value = "-";

                    iCoilRow = dataGridViewDetail.Rows.Add();
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["Title"].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["Title"].Value = m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_CAUSE);
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["PosInfo"].Value = "-";

                    iCoilRow = dataGridViewDetail.Rows.Add();
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["Title"].Style.Alignment = DataGridViewContentAlignment.TopCenter;
                    this.dataGridViewDetail.Rows[iCoilRow].Cells["Title"].Value = m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_SOLUTION);
                    // When the event code is non-zero, the solution cell points to the reference
                    // text plus a line break. A code of 0 shows "-\n".
                    if (0 < cDispList[0].usEventCode)
                    {
                        this.dataGridViewDetail.Rows[iCoilRow].Cells["PosInfo"].Value = m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_REFERENCE) + "\n";
                    }
                    else
                    {
                        this.dataGridViewDetail.Rows[iCoilRow].Cells["PosInfo"].Value = "-\n";
                    }
                }
                // Both branches add four rows, so rows 0 and 1 always exist here. They are resized
                // to fit their content, which can override the 21 and 50 pixel template heights.
                dataGridViewDetail.AutoResizeRow(0, DataGridViewAutoSizeRowMode.AllCells);
                dataGridViewDetail.AutoResizeRow(1, DataGridViewAutoSizeRowMode.AllCells);

                #endregion
            }
            //filter
            if (!string.IsNullOrEmpty(m_szOldTargetFilter))
            {
                m_EventHistoryTable.DefaultView.RowFilter = m_szOldTargetFilter;
            }
            // The status text column stays in the table but is hidden in the grid; only the icon
            // column is shown.
            dataGridViewHistory.Columns[m_cEventHistoryCtl.GetString(GXW3StringID.IDS_ONLINE_EVENTHISTORY_TABLE_TITLE_STATUS_STRING)].Visible = false;
            GridViewFocusDisplay();//グリッドビュー描画
            // The controller's profile unit info is cleared only after every row and detail has
            // been built.
            m_cEventHistoryCtl.ProfileUnitInfoArrayClear();
            dataGridViewDetail.ResumeLayout();
            dataGridViewHistory.ResumeLayout();

            // bRet is the last controller result assigned above, not an overall success flag for
            // the whole refresh.
            return bRet;
        }
    }
}
