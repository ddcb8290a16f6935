/*
 * Loads and saves axis trace results for the wave and locus trace windows, moving fixed-size
 * binary structures between files and a shared TraceData object. SaveTraceData and LoadTraceFile
 * each run a Windows Forms file dialog with a filter that GetExtension picks from the current data
 * type, then dispatch by data type or by file extension. Axis files (WVT/PTT) hold a common header
 * followed by either the standard or the L-series axis block. A QP file (WTR/WTL) holds a single
 * structure, which IsQPData or IsQPLSData checks before SetQPToAxis or SetQPLSToAxis copy it into
 * axis form. Every path reports through a uint code, where 0 is success and 0x1000 is the shared
 * rejection code, and some failures also show a message box titled with the application name.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    /// <summary>
    /// Holds no trace values of its own: every load writes into, and every save reads from, the
    /// TraceData passed to the constructor.
    /// </summary>
    class TraceFileIO
    {
        const bool TRUE = true;
        const bool FALSE = false;
        /// <summary>
        /// Return codes used by the loaders. SUCCESS (0) is compared against the results of
        /// conversion and validation calls. ERR_MEMORY_NEW (1) is returned when an
        /// OutOfMemoryException is caught while reading a file.
        /// </summary>
        const uint SUCCESS = 0;
        const uint ERR_MEMORY_NEW = 1;
        /// <summary>
        /// Extensions are stored without the leading dot because LoadTraceFile strips dots from the
        /// chosen file's extension before comparing. WTR goes to LoadQPFile, WTL to LoadQPLSFile,
        /// and WVT or PTT to LoadAxisFile. GetExtension offers WVT for wave data and PTT for locus
        /// data.
        /// </summary>
        const string INTELLITRACE_QP_EXTENSION = "WTR";
        const string INTELLITRACE_QP_EXTENSION_L = "WTL";
        const string INTELLITRACE_SC_EXTENSION = "FBT";
        const string INTELLITRACE_LINE_EXTENSION = "LNT";
        const string INTELLITRACE_LOCUS_EXTENSION = "PTT";
        const string INTELLITRACE_WAVE_EXTENSION = "WVT";
        const uint GD2WndOpr_ERR = (0x86000000);
        /// <summary>
        /// Each error code is the base plus a small offset, e.g. ERR_FILEOPEN = 0x86300000 + 0xB =
        /// 0x8630000B. ERR_FILEOPEN is the only one of these that the loaders here return, and
        /// LoadTraceFile shows the file-open message for it.
        /// </summary>
        const uint GD2ComUI_IntelliTrace_ERR = (0x86300000);
        const uint GD2ComUI_IntelliTrace_ERR_INTERNAL = (GD2ComUI_IntelliTrace_ERR + 2);
        const uint GD2ComUI_IntelliTrace_ERR_PARAMETER = (GD2ComUI_IntelliTrace_ERR + 3);
        const uint GD2ComUI_IntelliTrace_ERR_NODATA = (GD2ComUI_IntelliTrace_ERR + 4);
        const uint GD2ComUI_IntelliTrace_ERR_NOMATCHDATA = (GD2ComUI_IntelliTrace_ERR + 5);
        const uint GD2ComUI_IntelliTrace_ERR_CHANGEVALUE = (GD2ComUI_IntelliTrace_ERR + 6);
        const uint GD2ComUI_IntelliTrace_ERR_CHANGETYPE = (GD2ComUI_IntelliTrace_ERR + 7);
        const uint GD2ComUI_IntelliTrace_ERR_NOPROJECT = (GD2ComUI_IntelliTrace_ERR + 8);
        const uint GD2ComUI_IntelliTrace_ERR_WINDOWWIDTH = (GD2ComUI_IntelliTrace_ERR + 9);
        const uint GD2ComUI_IntelliTrace_ERR_WINDOWHEIGHT = (GD2ComUI_IntelliTrace_ERR + 0xA);
        const uint GD2ComUI_IntelliTrace_ERR_FILEOPEN = (GD2ComUI_IntelliTrace_ERR + 0xB);
        const uint GD2ComUI_IntelliTrace_ERR_OTHER = (GD2ComUI_IntelliTrace_ERR + 0xFF);
        /// <summary>
        /// Alias for comparing dialog results. Any other result, such as cancelling, makes
        /// SaveTraceData and LoadTraceFile return 0x1000 without showing a message.
        /// </summary>
        const DialogResult IDOK = DialogResult.OK;

        /// <summary>
        /// String table for this type, created in the constructor. LoadString and the message title
        /// both read from it, so it must exist before any text is loaded or any message box is
        /// shown.
        /// </summary>
        StringTable m_stringTable;

        /// <summary>
        /// Trace data shared with the caller. Loaders read its data type and plc series and write
        /// the converted header and axis data back into it; SaveAxisFile reads the same members to
        /// build the file.
        /// </summary>
        public TraceData m_lpgd2IntelliTraceData = null;

        /// <summary>
        ///	メッセージタイトル
        /// </summary>
        private string m_MessageTitle = "";

        /// <summary>
        /// Returns its argument unchanged; it only wraps string literals.
        /// </summary>
        private string _T(string s)
        {
            return s;
        }

        /// <summary>
        /// Empty body: every ASSERT call evaluates its condition and discards it, so these checks
        /// never stop execution.
        /// </summary>
        private void ASSERT(bool p) {}

        /// <summary>
        /// Looks up a resource string by id in m_stringTable; used for dialog filters and message
        /// box text.
        /// </summary>
        public string LoadString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID id)
        {
            return m_stringTable.GetString(id);
        }


        /// <summary>
        /// Stores the TraceData first, then builds the string table and loads the application name,
        /// which becomes the title of every message box this class shows.
        /// </summary>
        public TraceFileIO(TraceData lpgd2IntelliTraceData)
        {
            m_lpgd2IntelliTraceData = lpgd2IntelliTraceData;
            ASSERT(lpgd2IntelliTraceData != null);
            m_stringTable = StringTable.CreateStringTable<TraceFileIO>(this);
            m_MessageTitle = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
        }
        /// <summary>
        /// Asks for a target path with a save dialog and writes the current trace to it. Returns
        /// 0x1000 when the dialog is not confirmed and the result of SaveAxisFile for wave or locus
        /// data. If the dialog is confirmed but the data type is neither, it returns 0 and writes
        /// nothing.
        /// </summary>
        public uint SaveTraceData()
        {
            uint wRet = 0;
            string szSelExtension = _T(""), szFileType = _T(""), szFilePath = _T(""), szFind = _T("");

            #region ファイルタイプを取得
            // Fills the dialog filter with the save-mode text for the current data type; for other
            // types the filter stays empty.
            GetExtension(ref szFilePath, ref szFileType, FALSE);
            #endregion

            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                #region ファイルダイアログの設定
                fileDialog.DefaultExt = szSelExtension;
                fileDialog.AddExtension = true;
                fileDialog.Filter = szFileType;
                // With OverwritePrompt the user must confirm replacing an existing file, which
                // SaveAxisFile then truncates through FileMode.Create.
                fileDialog.OverwritePrompt = true;
                #endregion

                DialogResult result = fileDialog.ShowDialog();

                #region ファイルダイアログのメモリ開放
                if (IDOK == result)
                {
                    szFind = fileDialog.GetPathName();
                }

                else
                {
                    return 0x1000;
                }
                #endregion

                #region 名前を付けて保存
                // The data type is read after the dialog closes, and only wave and locus data
                // reach SaveAxisFile.
                ushort wDataType = m_lpgd2IntelliTraceData.GetDataType();

                if (TraceData.TRACEDATA_TYPE_LOCUS == wDataType ||
                    TraceData.TRACEDATA_TYPE_WAVE == wDataType)
                {
                    wRet = SaveAxisFile(szFind);
                }
                #endregion
            }

            return wRet;
        }

        /// <summary>
        /// Shows an open dialog, routes the chosen file to a loader by its extension, and reports
        /// failures. A loader runs only when the data type is wave or locus, so any other type, or
        /// any unknown extension, yields 0x1000. Afterwards ERR_FILEOPEN shows the file-open
        /// message and 0x1000 shows a message chosen by data type. Other codes, including SUCCESS
        /// and ERR_MEMORY_NEW, return without a message.
        /// </summary>
        public uint LoadTraceFile()
        {
            #region 変数宣言
            uint wRet = 0;
            string szSelExtension = _T(""), szFileType = _T(""), szFilePath = _T(""), szFind = _T("");
            #endregion

            #region ファイルタイプを取得
            // Open-mode filter and default extension for the current data type; for types other
            // than wave and locus both stay empty.
            GetExtension(ref szSelExtension, ref szFileType, TRUE);
            #endregion

            // Declared outside the using statement, which still disposes this same dialog when its
            // block ends.
            OpenFileDialog fileDialog;

            ushort wDataType;
            string _ext;
            using (fileDialog = new OpenFileDialog())
            {
                #region ファイルダイアログの設定
                fileDialog.AddExtension = true;
                fileDialog.DefaultExt = szSelExtension;
                fileDialog.Filter = szFileType;
                fileDialog.ReadOnlyChecked = false;
                fileDialog.ShowReadOnly = false;
                #endregion

                DialogResult result = fileDialog.ShowDialog();

                #region ファイルダイアログのメモリ開放
                if (IDOK == result)
                {
                    szFilePath = fileDialog.GetPathName();
                    // Replace removes every dot from the value GetFileExt returns, so a value such
                    // as ".WTR" becomes "WTR" for the comparisons below.
                    _ext = fileDialog.GetFileExt().Replace(".", "");
                }

                else
                {
                    return 0x1000;
                }
                #endregion

                #region ファイルを開く
                wDataType = m_lpgd2IntelliTraceData.GetDataType();

                // A false CompareNoCase result is treated as a match, hence the negation on each
                // branch.
                if (!_ext.CompareNoCase(INTELLITRACE_QP_EXTENSION))
                {
                    if (TraceData.TRACEDATA_TYPE_WAVE == wDataType ||
                         TraceData.TRACEDATA_TYPE_LOCUS == wDataType)
                    {
                        wRet = LoadQPFile(szFilePath);
                    }
                    else
                    {
                        wRet = 0x1000;
                    }
                }

                else if (!_ext.CompareNoCase(INTELLITRACE_QP_EXTENSION_L))
                {
                    if (TraceData.TRACEDATA_TYPE_WAVE == wDataType ||
                        TraceData.TRACEDATA_TYPE_LOCUS == wDataType)
                    {
                        wRet = LoadQPLSFile(szFilePath);
                    }

                    else
                    {
                        wRet = 0x1000;
                    }
                }

                else if (!_ext.CompareNoCase(INTELLITRACE_WAVE_EXTENSION) ||
                    !_ext.CompareNoCase(INTELLITRACE_LOCUS_EXTENSION))
                {
                    // Wave and locus extensions share one loader. LoadAxisFile accepts either file
                    // for either data type because it checks the file size and header, not the
                    // extension.
                    if (TraceData.TRACEDATA_TYPE_WAVE == wDataType ||
                        TraceData.TRACEDATA_TYPE_LOCUS == wDataType)
                    {
                        wRet = LoadAxisFile(szFilePath);
                    }

                    else
                    {
                        wRet = 0x1000;
                    }
                }

                else
                {
                    // An extension outside the four handled ones gets the same code as a type
                    // mismatch, so the user sees the type-specific message below.
                    wRet = 0x1000;
                }
                #endregion

                #region エラーチェック
                // Only the open failures from LoadQPFile and LoadAxisFile arrive here as
                // ERR_FILEOPEN. LoadQPLSFile shows its own open message and returns 0x1000, which
                // then also reaches the type-specific message below.
                if (GD2ComUI_IntelliTrace_ERR_FILEOPEN == wRet)
                {
                    ExtensionMethods.AfxMessageBox(LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_FILEOPEN_ERR),
                            m_MessageTitle, 33u);
                }

                else if (0x1000 == wRet)
                {
                    // The message depends only on the data type. For example, bode data ends here
                    // with any file, because no branch above loads for that type.
                    if (TraceData.TRACEDATA_TYPE_BODE == wDataType)
                    {
                        ExtensionMethods.AfxMessageBox(LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_QPBODE_ERR), m_MessageTitle, 33u);
                    }

                    else if (TraceData.TRACEDATA_TYPE_INERTIA == wDataType)
                    {
                        ExtensionMethods.AfxMessageBox(LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_QPINERTIA_ERR), m_MessageTitle, 33u);
                    }

                    else if (TraceData.TRACEDATA_TYPE_WAVE == wDataType ||
                        TraceData.TRACEDATA_TYPE_LOCUS == wDataType)
                    {
                        ExtensionMethods.AfxMessageBox(LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_QPWAVE_LOCUS_ERR), m_MessageTitle, 33u);
                    }
                }
                #endregion
            }
            return wRet;
        }

        /// <summary>
        /// QPファイルの読み込み
        /// <param name="szFilePath">ファイルパス</param>
        /// <returns>エラーコード</returns>
        /// </summary>
        protected uint LoadQPFile(string szFilePath)
        {
            ASSERT(_T("") != szFilePath);
            uint wRet = 0;

            // Open failures, including a missing file, raise IOException from the FileStream
            // constructor and land in the outer handler as ERR_FILEOPEN. Failures while reading
            // are handled by the inner handlers.
            try
            {
                using (FileStream file = new FileStream(szFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    #region ファイルサイズ取得
                    // The length must equal the marshalled size of ST_INTELLITRACE_SAVE_QP
                    // exactly, so a WTL file or a truncated file is rejected with 0x1000 before
                    // anything is read. The using block still closes the file on this early
                    // return.
                    if (Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_SAVE_QP)) != ExtensionMethods.GetLength(file))
                    {
                        wRet = 0x1000;
                        return wRet;
                    }
                    #endregion

                    try
                    {
                        TraceStr.ST_INTELLITRACE_SAVE_QP stSaveQP;
                        TraceStr.ST_INTELLITRACE_AXIS_HEADDATA stAxisHeadData;

                        #region ヘッダ情報を取得
                        byte[] buf_stSaveQP = new byte[Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_SAVE_QP))];


                        // One read of the whole structure; the size check above means the file
                        // holds exactly these bytes.
                        file.Read(buf_stSaveQP, 0, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_SAVE_QP)));

                        stSaveQP = buf_stSaveQP.ToStruct<TraceStr.ST_INTELLITRACE_SAVE_QP>();
                        buf_stSaveQP = null;

                        #endregion

                        #region 共通ヘッダ情報を設定

                        // The window type is passed on to SetQPToAxis, where it selects the unit
                        // written for each used axis.
                        ushort wDataType = m_lpgd2IntelliTraceData.GetDataType();
                        // The target is created here and filled by SetQPToAxis through ref. It is
                        // stored in TraceData only when the conversion returns SUCCESS.
                        stAxisHeadData = ExtensionMethods.NewStructBuffer<TraceStr.ST_INTELLITRACE_AXIS_HEADDATA>();
                        wRet = SetQPToAxis(ref stAxisHeadData, stSaveQP, wDataType);

                        if (wRet == SUCCESS)
                        {
                            m_lpgd2IntelliTraceData.SetAxisHeadData(stAxisHeadData);
                        }

                        else
                        {
                            // SetQPToAxis returns 0 or 0x1000, so any failure returns 0x1000 and
                            // SetAxisHeadData is skipped.
                            return 0x1000;
                        }
                        #endregion
                    }
                    #region 例外処理

                    catch (OutOfMemoryException) /* CMemoryException */
                    {
                        // A memory failure gives ERR_MEMORY_NEW, which LoadTraceFile passes back
                        // without a message.
                        wRet = ERR_MEMORY_NEW;
                    }

                    catch (IOException) /* CFileException */
                    {
                        // A read error after a successful open counts as rejected data, not as an
                        // open failure.
                        wRet = 0x1000;
                    }
                    #endregion
                }
            }

            #region ファイルオープンエラー

            catch (IOException)/* CFileException */
            {
                wRet = GD2ComUI_IntelliTrace_ERR_FILEOPEN;
                return wRet;
            }
            #endregion

            return wRet;
        }

        /// <summary>
        /// QP設定値の変換
        /// </summary>
        /// <param name="lpstAxisHeadData">軸トレースデータ</param>
        /// <param name="lpstSaveQP">保存用トレースデータ</param>
        /// <param name="wWndType">ウィンドウタイプ</param>
        /// <returns>エラーコード</returns>
        protected uint SetQPToAxis(ref TraceStr.ST_INTELLITRACE_AXIS_HEADDATA lpstAxisHeadData, TraceStr.ST_INTELLITRACE_SAVE_QP lpstSaveQP, ushort wWndType)
        {
            // Validates the QP structure, switches TraceData to the standard axis layout, then
            // copies the trace settings and samples, returning 0 or 0x1000.
            // ChangeAxisHeadDataType(0) must succeed before SetPlcSeries(0) and InitCommonHeader
            // reset the series and header. If it fails, a message is shown and those calls and the
            // copy are skipped.
            ASSERT(TraceData.TRACEDATA_TYPE_WAVE == wWndType || TraceData.TRACEDATA_TYPE_LOCUS == wWndType);
            uint wRet = 0;

            #region QPファイルデータであれば設定
            if (!IsQPData(lpstSaveQP))
            {
                wRet = 0x1000;
            }

            else
            {
                wRet = m_lpgd2IntelliTraceData.ChangeAxisHeadDataType(0);

                if (wRet != 0)
                {
                    ExtensionMethods.AfxMessageBox(LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_INTELLITRACE_SET_ERR), m_MessageTitle, 33u);
                    return 0x1000;
                }

                m_lpgd2IntelliTraceData.SetPlcSeries(0);
                m_lpgd2IntelliTraceData.InitCommonHeader();

                lpstAxisHeadData.stAxisHeader.wStartCond = lpstSaveQP.stTrComn.wStartCond;
                lpstAxisHeadData.stAxisHeader.wStopCond = lpstSaveQP.stTrComn.wStopCond;
                lpstAxisHeadData.stAxisHeader.wInterval = lpstSaveQP.stTrComn.wInterval;
                lpstAxisHeadData.stAxisHeader.dwTracePoint = lpstSaveQP.stTrComn.dwTracePoint;

                // Every trace slot is copied, used or not, including all
                // INTELLITRACE_WAVE_DATA_MAX samples. Slots with axis 0 keep whatever unit and rev
                // values the target buffer started with.
                for (int i = 0; i < TraceStr.INTELLITRACE_TRACE_CNT; i++)
                {
                    lpstAxisHeadData.stAxisData[i].wAxis = lpstSaveQP.stTrAxis[i].stTrAxisInf.wAxis;
                    lpstAxisHeadData.stAxisData[i].wTraceType = lpstSaveQP.stTrAxis[i].stTrAxisInf.wTraceType;
                    lpstAxisHeadData.stAxisData[i].dwFrontPoint = lpstSaveQP.stTrAxis[i].stTrAxisInf.dwFrontPoint;
                    lpstAxisHeadData.stAxisData[i].dwEndPoint = lpstSaveQP.stTrAxis[i].stTrAxisInf.dwEndPoint;

                    for (int j = 0; j < TraceStr.INTELLITRACE_WAVE_DATA_MAX; j++)
                    {
                        lpstAxisHeadData.stAxisData[i].n64TraceData[j] = lpstSaveQP.stTrAxis[i].i64TraceData[j];
                    }

                    // Units and default rev values are set only for axes in
                    // 1..TRACEDATA_MAX_INDEXKINDAXES. Which unit constant is written depends on
                    // wWndType alone.
                    if (0 < lpstAxisHeadData.stAxisData[i].wAxis && TraceData.TRACEDATA_MAX_INDEXKINDAXES >= lpstAxisHeadData.stAxisData[i].wAxis)
                    {
                        if (TraceData.TRACEDATA_TYPE_WAVE == wWndType)
                        {
                            lpstAxisHeadData.stAxisData[i].wUnit = TraceData.EGD2ComUI_IntelliTrace_UNIT_LOCUS;
                        }

                        else
                        {
                            lpstAxisHeadData.stAxisData[i].wUnit = TraceData.EGD2ComUI_IntelliTrace_UNIT_WAVE;
                        }

                        lpstAxisHeadData.stAxisData[i].wRevPls = TraceData.DEFAULT_REVPLS;
                        lpstAxisHeadData.stAxisData[i].wRevMove = TraceData.DEFAULT_REVMOVE;
                    }
                }
            }
            #endregion

            return wRet;
        }

        /// <summary>
        /// QPファイルのデータかどうか判定
        /// </summary>
        /// <param name="lpstSaveQP">保存トレースデータ</param>
        /// <returns>判定</returns>
        protected bool IsQPData(TraceStr.ST_INTELLITRACE_SAVE_QP lpstSaveQP)
        {
            // Checks the common settings first and returns false at the first failure, then checks
            // axis pairs for locus data, then checks each slot. The later sections record failure
            // in bRet and break. The slot loop still runs after a failed pair check, but it can
            // only leave bRet false.
            bool bRet = TRUE;

            #region トレース共通データのチェック
            // The interval must lie in 1..INTELLITRACE_TRACE_VALUE_MAX; an interval of 0, for
            // example, fails here.
            if (1 > lpstSaveQP.stTrComn.wInterval || TraceStr.INTELLITRACE_TRACE_VALUE_MAX < lpstSaveQP.stTrComn.wInterval)
            {
                return FALSE;
            }

            else if (lpstSaveQP.stTrComn.wStartCond != TraceStr.INTELLITRACE_STARTCOND_STOP &&
                    lpstSaveQP.stTrComn.wStartCond != TraceStr.INTELLITRACE_STARTCOND_START)
            {
                // The start condition matched neither INTELLITRACE_STARTCOND_STOP nor
                // INTELLITRACE_STARTCOND_START.
                return FALSE;
            }

            else if ((0 > lpstSaveQP.stTrComn.wStopCond) || ((lpstSaveQP.stTrComn.wStopCond > TraceStr.INTELLITRACE_STOPCOND_POINT) &&
                    (lpstSaveQP.stTrComn.wStopCond != TraceStr.INTELLITRACE_STOPCOND_MARK)))
            {
                // The stop condition passes when it is at most INTELLITRACE_STOPCOND_POINT or
                // equals INTELLITRACE_STOPCOND_MARK; any other value above POINT fails.
                return FALSE;
            }

            else if (TraceStr.INTELLITRACE_STOPCOND_POINT == lpstSaveQP.stTrComn.wStopCond &&
                lpstSaveQP.stTrComn.dwTracePoint == 0)
            {
                // Stopping at a point needs a non-zero trace point, so STOPCOND_POINT with
                // dwTracePoint 0 is rejected.
                return FALSE;
            }
            #endregion

            #region 2軸比較のチェック
            // For locus data, slots 2i and 2i+1 form a pair. Both 0 marks an unused pair and two
            // different non-zero axes pass; the same non-zero axis twice, or exactly one 0, fails.
            // For example, (1,2) passes, (0,0) is skipped, and (3,3) and (1,0) fail.
            if (TraceData.TRACEDATA_TYPE_LOCUS == m_lpgd2IntelliTraceData.GetDataType())
            {
                for (int i = 0; i < TraceStr.INTELLITRACE_TRACE_AXESCOMPARISON_CNT; i++)
                {
                    if (lpstSaveQP.stTrAxis[i * 2].stTrAxisInf.wAxis == lpstSaveQP.stTrAxis[(i * 2) + 1].stTrAxisInf.wAxis)
                    {
                        if (lpstSaveQP.stTrAxis[i * 2].stTrAxisInf.wAxis == 0)
                        {
                            continue;
                        }

                        else
                        {
                            bRet = FALSE;
                            break;
                        }
                    }

                    else if (lpstSaveQP.stTrAxis[i * 2].stTrAxisInf.wAxis == 0 || lpstSaveQP.stTrAxis[(i * 2) + 1].stTrAxisInf.wAxis == 0)
                    {
                        bRet = FALSE;
                        break;
                    }
                }
            }
            #endregion

            #region 軸ごとのデータチェック
            // Each slot's front and end points must lie within 0..INTELLITRACE_INDEX_MAX, even
            // when the axis is 0. A used axis also needs front < end and the trace type
            // INTELLITRACE_MEM_INFO, and no axis number may exceed TRACEDATA_MAX_INDEXKINDAXES.
            // For example, axis 1 with front 10 and end 10 fails.
            for (int i = 0; i < TraceStr.INTELLITRACE_TRACE_CNT; i++)
            {
                if (TraceStr.INTELLITRACE_INDEX_MAX < lpstSaveQP.stTrAxis[i].stTrAxisInf.dwFrontPoint ||
                    0 > lpstSaveQP.stTrAxis[i].stTrAxisInf.dwFrontPoint)
                {
                    bRet = FALSE;
                    break;
                }

                else if (TraceStr.INTELLITRACE_INDEX_MAX < lpstSaveQP.stTrAxis[i].stTrAxisInf.dwEndPoint ||
                    0 > lpstSaveQP.stTrAxis[i].stTrAxisInf.dwEndPoint)
                {
                    bRet = FALSE;
                    break;
                }

                else if (lpstSaveQP.stTrAxis[i].stTrAxisInf.wAxis != 0 &&
                    lpstSaveQP.stTrAxis[i].stTrAxisInf.dwFrontPoint >= lpstSaveQP.stTrAxis[i].stTrAxisInf.dwEndPoint)
                {
                    bRet = FALSE;
                    break;
                }

                else if (0 > lpstSaveQP.stTrAxis[i].stTrAxisInf.wAxis ||
                    TraceData.TRACEDATA_MAX_INDEXKINDAXES < lpstSaveQP.stTrAxis[i].stTrAxisInf.wAxis)
                {
                    bRet = FALSE;
                    break;
                }

                else if (lpstSaveQP.stTrAxis[i].stTrAxisInf.wAxis != 0 &&
                    lpstSaveQP.stTrAxis[i].stTrAxisInf.wTraceType != TraceData.INTELLITRACE_MEM_INFO)
                {
                    bRet = FALSE;
                    break;
                }
            }
            #endregion

            return bRet;
        }


        /// <summary>
        /// 軸ファイルの読み込み
        /// </summary>
        /// <param name="szFilePath">ファイルパス</param>
        /// <returns>エラーコード</returns>
        protected uint LoadAxisFile(string szFilePath)
        {
            // Reads an axis file made of a common header followed by the standard or the L axis
            // block. The block to read is chosen from the unit name in the header, not from the
            // file size. TraceData's layout is switched before the block is read, and the common
            // header is stored only after that switch succeeds.
            ASSERT(_T("") != szFilePath);
            uint wRet = SUCCESS;

            try
            {
                TraceStr.ST_INTELLITRACE_COMMONHEADER stHeader;
                TraceStr.ST_INTELLITRACE_AXIS_HEADDATA stAxisHeadData;
                TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L stAxisHeadDataL;

                using (FileStream file = new FileStream(szFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    #region ファイルサイズ取得
                    // The length must match one of two totals: header plus standard block, or
                    // header plus L block. For example, with a 100-byte header and blocks of 2000
                    // and 3000 bytes, only 2100- and 3100-byte files pass, whichever block the
                    // header later selects.
                    if (Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_COMMONHEADER)) + Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA)) != ExtensionMethods.GetLength(file) &&
                        Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_COMMONHEADER)) + Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L)) != ExtensionMethods.GetLength(file)
                        )
                    {
                        return 0x1000;
                    }
                    #endregion

                    #region ヘッダ情報、軸情報を取得
                    try
                    {
                        byte[] buf_stHeader = new byte[Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_COMMONHEADER))];
                        file.Read(buf_stHeader, 0, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_COMMONHEADER)));
                        stHeader = buf_stHeader.ToStruct<TraceStr.ST_INTELLITRACE_COMMONHEADER>();
                        buf_stHeader = null;

                        // A failed header check sets 0x1000 but does not end the load. The later
                        // steps still run and may store data, and the result stays 0x1000.
                        if (m_lpgd2IntelliTraceData.ValidCommonHeader(stHeader) != SUCCESS)
                        {
                            wRet = 0x1000;
                        }

                        #region 機種の判定
                        Int32 nPlcSeries = 0;
                        // nPlcSeries starts at 0 and is filled by ref from the unit name text in
                        // the header.
                        m_lpgd2IntelliTraceData.GetUnitName2PlcSeries(stHeader.szUnitName.GetString(), ref nPlcSeries);
                        #endregion


                        // The layout switch must succeed before anything is stored. On failure a
                        // message is shown, the result is 0x1000, and the series, axis data and
                        // header are not set here.
                        uint wChange = m_lpgd2IntelliTraceData.ChangeAxisHeadDataType(nPlcSeries);

                        if (wChange != SUCCESS)
                        {
                            ExtensionMethods.AfxMessageBox(LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_INTELLITRACE_SET_ERR), m_MessageTitle, 33u);
                            wRet = 0x1000;
                        }

                        else
                        {
                            m_lpgd2IntelliTraceData.SetPlcSeries(nPlcSeries);

                            // The L series reads the L block and any other series reads the
                            // standard block. Each block is validated before it is stored, and the
                            // common header is stored afterwards whether or not the block passed.
                            if (TraceStr.INTELLITRACE_PLC_SERIES_L == nPlcSeries)
                            {
                                byte[] buf_stAxisHeadDataL = new byte[Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L))];
                                file.Read(buf_stAxisHeadDataL, 0, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L)));
                                stAxisHeadDataL = buf_stAxisHeadDataL.ToStruct<TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L>();
                                buf_stAxisHeadDataL = null;

                                if (m_lpgd2IntelliTraceData.ValidAxisHeadDataL(stAxisHeadDataL) == SUCCESS)
                                {
                                    m_lpgd2IntelliTraceData.SetAxisHeadDataL(stAxisHeadDataL);
                                }

                                else
                                {
                                    wRet = 0x1000;
                                }
                            }

                            else
                            {
                                byte[] buf_stAxisHeadData = new byte[Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA))];
                                file.Read(buf_stAxisHeadData, 0, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA)));
                                stAxisHeadData = buf_stAxisHeadData.ToStruct<TraceStr.ST_INTELLITRACE_AXIS_HEADDATA>();
                                buf_stAxisHeadData = null;

                                if (m_lpgd2IntelliTraceData.ValidAxisHeadData(stAxisHeadData) == SUCCESS)
                                {
                                    m_lpgd2IntelliTraceData.SetAxisHeadData(stAxisHeadData);
                                }

                                else
                                {
                                    wRet = 0x1000;
                                }
                            }

                            m_lpgd2IntelliTraceData.SetCommonHeader(stHeader);
                        }
                    }
                    #endregion

                    #region 例外処理
                    catch (OutOfMemoryException) /* CMemoryException */
                    {
                        wRet = ERR_MEMORY_NEW;
                    }

                    catch (IOException) /* CFileException */
                    {
                        // As in LoadQPFile, read errors give 0x1000 and only open errors give
                        // ERR_FILEOPEN.
                        wRet = 0x1000;
                    }
                    #endregion
                }
            }

            #region ファイルオープンエラー
            catch (IOException) /* CFileException */
            {
                wRet = GD2ComUI_IntelliTrace_ERR_FILEOPEN;
                return wRet;
            }
            #endregion

            return wRet;
        }

        /// <summary>
        /// 拡張子とタイトル取得処理
        /// </summary>
        /// <param name="szSelExtension">保存する拡張子</param>
        /// <param name="szFileType">ファイルの種類</param>
        /// <param name="bFileTypeOpen">開くの場合はTRUEを設定</param>
        protected void GetExtension(ref string szSelExtension, ref string szFileType, bool bFileTypeOpen)
        {
            // Chooses the default extension and the open or save filter text from the data type:
            // wave gives WVT and locus gives PTT. Other data types leave both ref arguments as
            // they came in.
            ushort wDataType = m_lpgd2IntelliTraceData.GetDataType();

            if (TraceData.TRACEDATA_TYPE_WAVE == wDataType)
            {
                szSelExtension = INTELLITRACE_WAVE_EXTENSION;

                if (bFileTypeOpen)
                {
                    szFileType = LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_WAVEDAT_OPEN);
                }

                else
                {
                    szFileType = LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_WAVEDAT_SAVE);
                }
            }

            else if (TraceData.TRACEDATA_TYPE_LOCUS == wDataType)
            {
                szSelExtension = INTELLITRACE_LOCUS_EXTENSION;

                if (bFileTypeOpen)
                {
                    szFileType = LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_LOCUSDAT_OPEN);
                }

                else
                {
                    szFileType = LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_LOCUSDAT_SAVE);
                }
            }
        }

        /// <summary>
        /// トレース結果（軸）をファイルに保存
        /// </summary>
        /// <param name="szFilePath">ファイルパス</param>
        /// <returns>保存処理可否判定</returns>
        protected uint SaveAxisFile(string szFilePath)
        {
            // Writes the common header followed by one axis block, the layout LoadAxisFile reads.
            // FileMode.Create replaces an existing file. If the file cannot be opened, the
            // file-open message is shown and 0x1000 returned.
            ASSERT(_T("") != szFilePath);
            uint wRet = 0;

            #region ファイルオープンエラー
            try
            {
                using (FileStream file = new FileStream(szFilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {

                    TraceStr.ST_INTELLITRACE_COMMONHEADER stCommonHeader = m_lpgd2IntelliTraceData.GetCommonHeader();

                    TraceStr.ST_INTELLITRACE_AXIS_HEADDATA stAxisHeadData = new TraceStr.ST_INTELLITRACE_AXIS_HEADDATA();
                    TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L stAxisHeadDataL = new TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L();
                    // Only the block matching the current plc series is fetched; the other stays a
                    // default structure and is not written.
                    if (TraceStr.INTELLITRACE_PLC_SERIES_L == m_lpgd2IntelliTraceData.GetPlcSeries())
                    {
                        stAxisHeadDataL = m_lpgd2IntelliTraceData.GetAxisHeadDataL();
                    }
                    else
                    {
                        stAxisHeadData = m_lpgd2IntelliTraceData.GetAxisHeadData();
                    }



                    #region ファイルに書込み

                    // The series is read again to pick the write path. Both paths write the header
                    // first and then the block, each with its marshalled size.
                    if (TraceStr.INTELLITRACE_PLC_SERIES_L != m_lpgd2IntelliTraceData.GetPlcSeries())
                    {
                        try
                        {

                            byte[] buffer_CommonHeader = stCommonHeader.ToBytes<TraceStr.ST_INTELLITRACE_COMMONHEADER>();
                            file.Write(buffer_CommonHeader, 0, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_COMMONHEADER)));
                            buffer_CommonHeader = null;

                            byte[] buffer_AxisHeadData = stAxisHeadData.ToBytes<TraceStr.ST_INTELLITRACE_AXIS_HEADDATA>();
                            file.Write(buffer_AxisHeadData, 0, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA)));
                            buffer_AxisHeadData = null;

                        }
                        catch (IOException) /* CFileException */
                        {
                            // A write error shows the save message and returns 0x1000; the L path
                            // below reaches the same result through wRet.
                            ExtensionMethods.AfxMessageBox(LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_SAVE_ERR),
                                m_MessageTitle, 33u);
                            wRet = 0x1000;
                            return wRet;
                        }
                    }

                    else
                    {
                        try
                        {
                            byte[] buffer_CommonHeader = stCommonHeader.ToBytes<TraceStr.ST_INTELLITRACE_COMMONHEADER>();
                            file.Write(buffer_CommonHeader, 0, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_COMMONHEADER)));
                            buffer_CommonHeader = null;

                            byte[] buffer_AxisHeadData = stAxisHeadDataL.ToBytes<TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L>();
                            file.Write(buffer_AxisHeadData, 0, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L)));
                            buffer_AxisHeadData = null;

                        }
                        catch (IOException) /* CFileException */
                        {
                            ExtensionMethods.AfxMessageBox(LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_SAVE_ERR),
                                m_MessageTitle, 33u);
                            wRet = 0x1000;
                        }
                    }
                    #endregion


                }
            }
            catch (IOException) /* CFileException */
            {
                ExtensionMethods.AfxMessageBox(LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_FILEOPEN_ERR), m_MessageTitle, 33u);
                return 0x1000;
            }
            #endregion

            return wRet;
        }
        
        protected uint LoadQPLSFile(string szFilePath)
        {
            // L-series counterpart of LoadQPFile: the file must be exactly one
            // ST_INTELLITRACE_SAVE_QP_L, and SetQPLSToAxis validates and converts it. The result
            // is stored with SetAxisHeadDataL only on success. A rejected conversion sets 0x1000
            // and falls through to the end instead of returning early, with the same outcome.
            ASSERT(_T("") != szFilePath);
            uint wRet = 0;

            try
            {
                using (FileStream file = new FileStream(szFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    #region ファイルサイズ取得
                    // A WTR file or a truncated file differs in length and is rejected before
                    // reading.
                    if (Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_SAVE_QP_L)) != ExtensionMethods.GetLength(file))
                    {
                        wRet = 0x1000;
                        return wRet;
                    }
                    #endregion

                    try
                    {
                        TraceStr.ST_INTELLITRACE_SAVE_QP_L stSaveQP;
                        TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L stAxisHeadData;

                        #region ヘッダ情報を取得
                        byte[] buf_stSaveQP = new byte[Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_SAVE_QP_L))];


                        file.Read(buf_stSaveQP, 0, Marshal.SizeOf(typeof(TraceStr.ST_INTELLITRACE_SAVE_QP_L)));

                        stSaveQP = buf_stSaveQP.ToStruct<TraceStr.ST_INTELLITRACE_SAVE_QP_L>();


                        #endregion

                        #region 共通ヘッダ情報を設定

                        ushort wDataType = m_lpgd2IntelliTraceData.GetDataType();
                        stAxisHeadData = ExtensionMethods.NewStructBuffer<TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L>();
                        wRet = SetQPLSToAxis(ref stAxisHeadData, stSaveQP, wDataType);

                        if (wRet == SUCCESS)
                        {
                            m_lpgd2IntelliTraceData.SetAxisHeadDataL(stAxisHeadData);
                        }

                        else
                        {
                            wRet = 0x1000;
                        }
                        #endregion
                    }
                    #region 例外処理

                    catch (OutOfMemoryException) /* CMemoryException */
                    {
                        wRet = ERR_MEMORY_NEW;
                    }

                    catch (IOException) /* CFileException */
                    {
                        wRet = 0x1000;
                    }
                    #endregion
                }
            }

            #region ファイルオープンエラー

            catch (IOException)/* CFileException */
            {
                // Unlike LoadQPFile, this shows the file-open message here and returns 0x1000
                // instead of ERR_FILEOPEN.
                ExtensionMethods.AfxMessageBox(LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_FILEOPEN_ERR), m_MessageTitle, 33u);
                return 0x1000;
            }
            #endregion

            return wRet;
        }

        protected uint SetQPLSToAxis(ref TraceStr.ST_INTELLITRACE_AXIS_HEADDATA_L lpstAxisHeadData, TraceStr.ST_INTELLITRACE_SAVE_QP_L lpstSaveQP, ushort wWndType)
        {
            // Same steps as SetQPToAxis for the L layout, returning 0 or 0x1000.
            // ChangeAxisHeadDataType(1) switches TraceData before the series is set to
            // INTELLITRACE_PLC_SERIES_L and the common header is reset. The copy loop takes
            // INTELLITRACE_WAVE_DATA_MAX_L samples per slot.
            ASSERT(TraceData.TRACEDATA_TYPE_WAVE == wWndType || TraceData.TRACEDATA_TYPE_LOCUS == wWndType);
            uint wRet = 0;

            #region QPファイルデータであれば設定
            if (!IsQPLSData(lpstSaveQP))
            {
                wRet = 0x1000;
            }

            else
            {
                wRet = m_lpgd2IntelliTraceData.ChangeAxisHeadDataType(1);

                if (wRet != 0)
                {
                    ExtensionMethods.AfxMessageBox(LoadString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_INTELLITRACE_SET_ERR), m_MessageTitle, 33u);
                    return 0x1000;
                }

                m_lpgd2IntelliTraceData.SetPlcSeries(TraceStr.INTELLITRACE_PLC_SERIES_L);
                m_lpgd2IntelliTraceData.InitCommonHeader();

                lpstAxisHeadData.stAxisHeader.wStartCond = lpstSaveQP.stTrComn.wStartCond;
                lpstAxisHeadData.stAxisHeader.wStopCond = lpstSaveQP.stTrComn.wStopCond;
                lpstAxisHeadData.stAxisHeader.wInterval = lpstSaveQP.stTrComn.wInterval;
                lpstAxisHeadData.stAxisHeader.dwTracePoint = lpstSaveQP.stTrComn.dwTracePoint;

                for (int i = 0; i < TraceStr.INTELLITRACE_TRACE_CNT; i++)
                {
                    lpstAxisHeadData.stAxisData[i].wAxis = lpstSaveQP.stTrAxis[i].stTrAxisInf.wAxis;
                    lpstAxisHeadData.stAxisData[i].wTraceType = lpstSaveQP.stTrAxis[i].stTrAxisInf.wTraceType;
                    lpstAxisHeadData.stAxisData[i].dwFrontPoint = lpstSaveQP.stTrAxis[i].stTrAxisInf.dwFrontPoint;
                    lpstAxisHeadData.stAxisData[i].dwEndPoint = lpstSaveQP.stTrAxis[i].stTrAxisInf.dwEndPoint;

                    for (int j = 0; j < TraceStr.INTELLITRACE_WAVE_DATA_MAX_L; j++)
                    {
                        lpstAxisHeadData.stAxisData[i].n64TraceData[j] = lpstSaveQP.stTrAxis[i].i64TraceData[j];
                    }

                    // As in SetQPToAxis, only axes in 1..TRACEDATA_MAX_INDEXKINDAXES get a unit
                    // and default rev values.
                    if (0 < lpstAxisHeadData.stAxisData[i].wAxis && TraceData.TRACEDATA_MAX_INDEXKINDAXES >= lpstAxisHeadData.stAxisData[i].wAxis)
                    {
                        if (TraceData.TRACEDATA_TYPE_WAVE == wWndType)
                        {
                            lpstAxisHeadData.stAxisData[i].wUnit = TraceData.EGD2ComUI_IntelliTrace_UNIT_LOCUS;
                        }

                        else
                        {
                            lpstAxisHeadData.stAxisData[i].wUnit = TraceData.EGD2ComUI_IntelliTrace_UNIT_WAVE;
                        }

                        lpstAxisHeadData.stAxisData[i].wRevPls = TraceData.DEFAULT_REVPLS;
                        lpstAxisHeadData.stAxisData[i].wRevMove = TraceData.DEFAULT_REVMOVE;
                    }
                }
            }
            #endregion

            return wRet;
        }

        protected bool IsQPLSData(TraceStr.ST_INTELLITRACE_SAVE_QP_L lpstSaveQP)
        {
            // Same checks as IsQPData with L limits. The interval is bounded by
            // INTELLITRACE_TRACE_VALUE_MAX_L and the front and end points by
            // INTELLITRACE_INDEX_MAX_L. The pair rule, axis range and trace type rule are
            // unchanged.
            bool bRet = TRUE;

            #region トレース共通データのチェック
            if (1 > lpstSaveQP.stTrComn.wInterval || TraceStr.INTELLITRACE_TRACE_VALUE_MAX_L < lpstSaveQP.stTrComn.wInterval)
            {
                return FALSE;
            }

            else if (lpstSaveQP.stTrComn.wStartCond != TraceStr.INTELLITRACE_STARTCOND_STOP &&
                    lpstSaveQP.stTrComn.wStartCond != TraceStr.INTELLITRACE_STARTCOND_START)
            {
                return FALSE;
            }

            else if ((0 > lpstSaveQP.stTrComn.wStopCond) || ((lpstSaveQP.stTrComn.wStopCond > TraceStr.INTELLITRACE_STOPCOND_POINT) &&
                    (lpstSaveQP.stTrComn.wStopCond != TraceStr.INTELLITRACE_STOPCOND_MARK)))
            {
                return FALSE;
            }

            else if (TraceStr.INTELLITRACE_STOPCOND_POINT == lpstSaveQP.stTrComn.wStopCond &&
                lpstSaveQP.stTrComn.dwTracePoint == 0)
            {
                return FALSE;
            }
            #endregion

            #region 2軸比較のチェック
            // Pair check for locus data, identical to IsQPData: for example, (2,5) passes, (0,0)
            // is skipped, and (4,4) or (0,4) fails.
            if (TraceData.TRACEDATA_TYPE_LOCUS == m_lpgd2IntelliTraceData.GetDataType())
            {
                for (int i = 0; i < TraceStr.INTELLITRACE_TRACE_AXESCOMPARISON_CNT; i++)
                {
                    if (lpstSaveQP.stTrAxis[i * 2].stTrAxisInf.wAxis == lpstSaveQP.stTrAxis[(i * 2) + 1].stTrAxisInf.wAxis)
                    {
                        if (lpstSaveQP.stTrAxis[i * 2].stTrAxisInf.wAxis == 0)
                        {
                            continue;
                        }

                        else
                        {
                            bRet = FALSE;
                            break;
                        }
                    }

                    else if (lpstSaveQP.stTrAxis[i * 2].stTrAxisInf.wAxis == 0 || lpstSaveQP.stTrAxis[(i * 2) + 1].stTrAxisInf.wAxis == 0)
                    {
                        bRet = FALSE;
                        break;
                    }
                }
            }
            #endregion

            #region 軸ごとのデータチェック
            // For example, a used axis with front 0 and an end above INTELLITRACE_INDEX_MAX_L
            // fails the end-point test before the order test is reached.
            for (int i = 0; i < TraceStr.INTELLITRACE_TRACE_CNT; i++)
            {
                if (TraceStr.INTELLITRACE_INDEX_MAX_L < lpstSaveQP.stTrAxis[i].stTrAxisInf.dwFrontPoint ||
                    0 > lpstSaveQP.stTrAxis[i].stTrAxisInf.dwFrontPoint)
                {
                    bRet = FALSE;
                    break;
                }

                else if (TraceStr.INTELLITRACE_INDEX_MAX_L < lpstSaveQP.stTrAxis[i].stTrAxisInf.dwEndPoint ||
                    0 > lpstSaveQP.stTrAxis[i].stTrAxisInf.dwEndPoint)
                {
                    bRet = FALSE;
                    break;
                }

                else if (lpstSaveQP.stTrAxis[i].stTrAxisInf.wAxis != 0 &&
                    lpstSaveQP.stTrAxis[i].stTrAxisInf.dwFrontPoint >= lpstSaveQP.stTrAxis[i].stTrAxisInf.dwEndPoint)
                {
                    bRet = FALSE;
                    break;
                }

                else if (0 > lpstSaveQP.stTrAxis[i].stTrAxisInf.wAxis ||
                    TraceData.TRACEDATA_MAX_INDEXKINDAXES < lpstSaveQP.stTrAxis[i].stTrAxisInf.wAxis)
                {
                    bRet = FALSE;
                    break;
                }

                else if (lpstSaveQP.stTrAxis[i].stTrAxisInf.wAxis != 0 &&
                    lpstSaveQP.stTrAxis[i].stTrAxisInf.wTraceType != TraceData.INTELLITRACE_MEM_INFO)
                {
                    bRet = FALSE;
                    break;
                }
            }
            #endregion

            return bRet;
        }
    }

}
