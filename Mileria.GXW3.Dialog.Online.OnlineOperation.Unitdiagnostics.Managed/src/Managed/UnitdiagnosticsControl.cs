/*
 * Wraps a unit-diagnostics model and its DiagDialog window behind the IUnitdiagnostics and IDialog
 * interfaces, and also answers two external-interface requests with JSON. For the interactive
 * path, callers first store the unit name, slot and hex start I/O through Initialize. DoModeless
 * then parses the I/O, initializes the model, shows at most one dialog per slot through the system
 * monitor controller, and connects two model callbacks; Close, Terminate and Dispose undo this.
 * Most other public members forward straight to the shared model or dialog. The two ForOpenIF
 * methods initialize the model themselves, serialize the error history or the unit info to a
 * zero-terminated JSON byte array, and then terminate and drop the model.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

using Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed;
using static Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed.UnitdiagnosticsProfileDataAnalysis;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    /// <summary>
    /// One model lives for the whole life of an instance, but m_UnitdiagnosticsDlg exists only
    /// after DoModeless has created it. Members that act on the dialog, such as DoActive, Close,
    /// StartMonitor, StopMonitor and GetUnitInfo, therefore need DoModeless to have run first.
    /// </summary>
    public class UnitdiagnosticsControl : IUnitdiagnostics, IDialog, IDisposable
    {
        [System.Runtime.InteropServices.DllImport("User32.DLL")]
        public static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Unit name passed to the model and to the dialog in DoModeless; it is set only by
        /// Initialize and is never checked here.
        /// </summary>
        private string m_szUnitName = "";
        /// <summary>
        /// Slot number, -1 until Initialize runs. DoModeless also uses it as the key under which
        /// the system monitor tracks one dialog per slot.
        /// </summary>
        private int m_iSlotNo = -1;
        /// <summary>
        /// Start I/O as hexadecimal text without a prefix. An empty value makes DoModeless target
        /// the local CPU, and GetIO skips both an empty value and "-".
        /// </summary>
        private string m_szIO = "";

        /// <summary>
        /// Created in the constructor and set to null by Terminate and by both ForOpenIF methods.
        /// After that, every member that forwards to the model can no longer be used on this
        /// instance.
        /// </summary>
        private UnitdiagnosticsModel m_UnitDiagnosticsModel;

        /// <summary>
        /// Created by DoModeless; disposed and cleared in Dispose(true).
        /// </summary>
        private DiagDialog m_UnitdiagnosticsDlg;

        /// <summary>
        /// Slot ids that the model returns when a callback is connected. A value of 0 means not yet
        /// connected, so a repeated DoModeless does not connect the callback twice. Terminate
        /// disconnects only m_ConvertSlotId.
        /// </summary>
        private ulong m_connectionSlotId;
        private ulong m_ConvertSlotId;
        private bool _disposed;

        public UnitdiagnosticsControl()
        {
            // The model is built at construction so that pass-through queries such as IsSeriesQ
            // work before any dialog is shown.
            m_UnitDiagnosticsModel = new UnitdiagnosticsModel();
        }


        /// <summary>
        /// Qシリーズユニットかどうか取得
        /// </summary>
        /// <returns>true:Qシリーズユニット false:非Qシリーズユニット</returns>
        public bool IsSeriesQ()
        {
            return m_UnitDiagnosticsModel.IsSeriesQ();
        }

        /// <summary>
        /// Lシリーズユニットかどうか取得
        /// </summary>
        /// <returns>true:Lシリーズユニット false:非Lシリーズユニット</returns>
        public bool IsSeriesL()
        {
            return m_UnitDiagnosticsModel.IsSeriesL();
        }

        /// <summary>
        /// Ｌ／Ｈシリーズ混在プロジェクトかどうか取得
        /// </summary>
        /// <returns>true:Ｌ／Ｈシリーズ混在プロジェクト false:Ｌ／Ｈシリーズ混在プロジェクトではない</returns>
        public bool IsLHSeriesProject()
        {
            return m_UnitDiagnosticsModel.IsLHSeriesProject();
        }
        /// <summary>
        /// Leaves m_szIO as it was, so unless the three-argument overload set it earlier,
        /// DoModeless later targets the local CPU.
        /// </summary>
        public bool Initialize(string szUnitName, int iSlotNo)
        {
            m_szUnitName = szUnitName;
            m_iSlotNo = iSlotNo;
            return true;
        }

        /// <summary>
        /// Only stores the values. The hex check of szIO happens in DoModeless, which shows a
        /// message and returns false when parsing fails.
        /// </summary>
        public virtual bool Initialize(string szUnitName, int iSlotNo, string szIO)
        {
            bool rc = true;
            m_szUnitName = szUnitName;
            m_iSlotNo = iSlotNo;
            m_szIO = szIO;
            return rc;
        }

        /// <summary>
        /// Handle passed to SetModelessDialog in DoModeless; it stays IntPtr.Zero until Initialize2
        /// is called.
        /// </summary>
        private IntPtr m_IDialog;
        // IDIalog
        public virtual bool Initialize2(IntPtr iDialog)
        {
            // Stores the handle and always returns true.
            bool rc = true;
            m_IDialog = iDialog;
            return rc;
        }

        /// <summary>
        /// The finalizer passes false, so the managed dialog is left alone and only the disposed
        /// flag is set.
        /// </summary>
        ~UnitdiagnosticsControl()
        {
            Dispose(false);
        }

        /// <summary>
        /// With disposing true, the dialog is disposed and its reference cleared. Repeated calls do
        /// nothing because of _disposed. The model is not released here; Terminate does that.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (m_UnitdiagnosticsDlg != null)
                    {
                        m_UnitdiagnosticsDlg.Dispose();
                        m_UnitdiagnosticsDlg = null;
                    }
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// SuppressFinalize follows the explicit dispose, so the finalizer does not run a second
        /// pass.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Fixed result; this control is only shown modeless.
        /// </summary>
        public virtual DialogResult DoModal()
        {
            return DialogResult.None;
        }

        /// <summary>
        /// Returns true without showing anything; the parameterless overload does the actual work.
        /// </summary>
        public virtual bool DoModeless(IntPtr Parent)
        {
            return true;
        }

        /// <summary>
        /// Returns false when the I/O text is not hexadecimal, when the model fails to initialize,
        /// or when a dialog for this slot already exists. In that last case the existing dialog is
        /// brought to the front instead. The steps run in order: parse the I/O, check for an
        /// existing dialog, initialize the model, create and show the dialog, register it, connect
        /// the callbacks, and optionally show the error-history notice.
        /// </summary>
        public virtual bool DoModeless()
        {
            bool rc = true;
            bool bDlgExist = false;
            bool bMonitorStatus = false;
            int iSpecifyIO = 0;
            //開始I/O番号が16進数で取得できない場合、エラー終了する
            if (!String.IsNullOrEmpty(m_szIO))
            {
                // AllowHexSpecifier accepts hex digits only, with no "0x" prefix, so "3E0" parses
                // to 0x3E0 while "0x3E0" fails and takes the message branch.
                if (!int.TryParse(m_szIO, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out iSpecifyIO))
                {
                    // Q/L/Fでメッセージをかえる
                    if (IsSeriesL())
                    {
                        // The message text depends on the series: the L-series gets its own text,
                        // and otherwise the same support-info query that IsFxType uses chooses
                        // between the two remaining texts.
                        MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_HWINFO_LSERIES), UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_RCSTRING_42), MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else
                    {
                        IHWInfoProvider cHWInfo;
                        new ServiceProvider().ProvideService<IHWInfoProvider>(out cHWInfo);
                        // A result of 1 from this query selects the FX message, matching the test
                        // in IsFxType.
                        if (1 == cHWInfo.GetSupportInfo(1ul, 27600ul))
                        {
                            MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_HWINFO_FX), UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_RCSTRING_42), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_HWINFO_WRONGIO), UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_RCSTRING_42), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    // Nothing has been created or registered yet, so returning here leaves no
                    // state behind.
                    return false;
                }
                // Drops the lowest hex digit, for example "3E0" gives 0x3E0 and then 0x3E (62).
                // The ForOpenIF methods apply the same shift to ioNum.
                iSpecifyIO = iSpecifyIO >> 4;
            }
            else
            {
                //I/O番号が存在しない場合は、ローカルCPUのI/O番号を取得する
                iSpecifyIO = -1;
            }

            //モードレス表示しているかどうか
            ISystemMonitorController cSysMonitor;
            // The controller tracks modeless dialogs by name, interface and slot, and it also
            // supplies the owner window used below.
            new ServiceProvider().ProvideService<ISystemMonitorController>(out cSysMonitor);

            if (null != cSysMonitor)
            {
                // Only one dialog is allowed per slot. Setting rc to false skips the creation
                // block, so the method ends in DoActive below and returns false.
                bDlgExist = cSysMonitor.IsExist("Unitdiagnostics", "IUnitdiagnostics", m_iSlotNo);
                if (bDlgExist)
                {
                    rc = false;
                }
            }

            // 表示するモードレスダイアログの数が１の場合
            if ((rc == true) && (false == bDlgExist))
            {
                // The model fills bMonitorStatus. That value is passed to the dialog and later
                // decides whether the error-history message appears.
                rc = m_UnitDiagnosticsModel.Initialize(m_szUnitName, m_iSlotNo, iSpecifyIO, ref bMonitorStatus);
                if (false == rc)
                {
                    return false;
                }

                m_UnitdiagnosticsDlg = new DiagDialog();
                // Links both ways: the dialog receives this control and the model receives the
                // dialog. The order matters because the dialog must exist before SetMainDialog.
                rc = m_UnitdiagnosticsDlg.Initialize(this, m_szUnitName, m_iSlotNo, bMonitorStatus);
                m_UnitDiagnosticsModel.SetMainDialog(m_UnitdiagnosticsDlg);

                #region 初期表示
                if (rc == true)
                {
                    // A nonzero handle makes that native window the owner and centers the dialog
                    // over it; a zero handle centers the dialog on the screen.
                    IntPtr ptrHWnd = cSysMonitor.GetWindowHandle();

                    if (System.IntPtr.Zero != ptrHWnd)
                    {
                        //  出力として呼ばれた場合は、選択ユニットのダイアログの親ウインドウに向かってメッセージダイアログを表示する
                        OwnerWindowWrapper ownerWindow = new OwnerWindowWrapper(ptrHWnd);

                        // GetWindowRect returns edges, so the width and height on the next line
                        // are right minus left and bottom minus top.
                        RECT rc_RECT = new RECT();
                        GetWindowRect(ptrHWnd, ref rc_RECT);
                        Rectangle rectChild = new Rectangle(rc_RECT.left, rc_RECT.top, rc_RECT.right - rc_RECT.left, rc_RECT.bottom - rc_RECT.top);/* top,bottom,left,right*/

                        // 通信試験の画面を表示するときは親画面の中央に表示する。 
                        SetDialogPosition(m_UnitdiagnosticsDlg, rectChild);
                        // Showing with an owner keeps the dialog above that native window.
                        m_UnitdiagnosticsDlg.Show(ownerWindow);
                    }
                    else
                    {
                        m_UnitdiagnosticsDlg.StartPosition = FormStartPosition.CenterScreen;
                        m_UnitdiagnosticsDlg.Show();
                    }

                    // モードレスダイアログの登録
                    cSysMonitor.SetModelessDialog("Unitdiagnostics", "IUnitdiagnostics", m_iSlotNo, m_IDialog);                 // MMからの排他設定

                    // Xcc応答コールバック
                    if (m_connectionSlotId == 0)
                    {
                        // Each callback is connected once per instance. A connection signal closes
                        // the dialog through ConnectionCallBack, and conversion signals pause and
                        // resume monitoring through ConvertDataCallBack.
                        m_connectionSlotId = m_UnitDiagnosticsModel.SetconnectionCallback(new CallBack(ConnectionCallBack));
                    }
                    if (m_ConvertSlotId == 0)
                    {
                        m_ConvertSlotId = m_UnitDiagnosticsModel.SetConvertCallback(new CallBack(ConvertDataCallBack));
                    }

                    // 異常履歴が存在する場合
                    if (bMonitorStatus)
                    {
                        try
                        {
                            // The flag is raised only while the message box is open. The finally
                            // block clears it even if showing the message throws.
                            m_UnitdiagnosticsDlg.SetInitialDispErrStatus(true);

                            // Owned by the dialog, so the message appears over the diagnostics
                            // window rather than the main window.
                            MessageBox.Show(m_UnitdiagnosticsDlg,
                                GetString(GXW3StringID.ID_RCSTRING_73),
                                GetString(GXW3StringID.ID_RCSTRING_42),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                        finally
                        {
                            m_UnitdiagnosticsDlg.SetInitialDispErrStatus(false);
                        }
                    }

                    // Brings the new dialog to the front after any message box has closed.
                    m_UnitdiagnosticsDlg.Activate();
                }
                #endregion

            }

            //既に表示されている場合はアクティブにする
            if (true == bDlgExist)
            {
                // Activates the instance already registered for this slot; this object's own
                // dialog was never created.
                cSysMonitor.DoActive("Unitdiagnostics", "IUnitdiagnostics", m_iSlotNo);
            }

            return rc;
        }

        /// <summary>
        /// On "ConvertStart", if monitoring is running, it is stopped through the dialog button and
        /// bConvetingMonitorStop records that. On "ConvertCompletion", monitoring restarts only if
        /// that flag is set, so a monitor the user had already stopped stays stopped. When both
        /// keys arrive in one args they are handled in that order. Always returns true.
        /// </summary>
        private bool ConvertDataCallBack(IElement e, SignalArgs args)
        {
            if (args != null && args.ContainsKey("ConvertStart"))
            {
                bool bMonitorStatus = false;
                m_UnitDiagnosticsModel.GetMonitorStatus(ref bMonitorStatus);
                if (bMonitorStatus)
                {
                    // Btn_Click(true) stops monitoring and Btn_Click(false) starts it, the same
                    // mapping StopMonitor and StartMonitor use.
                    m_UnitdiagnosticsDlg.Btn_Click(true);
                    m_UnitDiagnosticsModel.bConvetingMonitorStop = true;
                }
            }
            if (args != null && args.ContainsKey("ConvertCompletion") && m_UnitDiagnosticsModel.bConvetingMonitorStop)
            {
                m_UnitdiagnosticsDlg.Btn_Click(false);
                m_UnitDiagnosticsModel.bConvetingMonitorStop = false;
            }
            return true;
        }

        /// <summary>
        /// エラー情報取得処理 for Open IF
        /// </summary>
        /// <param name="unitName"></param>
        /// <param name="ioNum"></param>
        /// <param name="slot"></param>
        /// <param name="size"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool GetErrorInfoListForOpenIF(string unitName, uint ioNum, uint slot, ref uint size, ref byte[] data)
        {
            // Returns the error history as JSON in data and its byte count in size. The finally
            // block terminates the model and sets it to null, so an instance serves one such
            // request. An ioNum of 0xFFFF ignores unitName and slot and passes an empty name, slot
            // -1 and I/O -1.
            bool rc = true;
            MemoryStream entit = null;
            bool bMonitorStatus = false;
            ISystemMonitorController cSysMonitor = null;
            try
            {
                new ServiceProvider().ProvideService<ISystemMonitorController>(out cSysMonitor);

                // Preset so that any false return that does not set a more specific code leaves
                // this one with the mainframe.
                SetErrorCodeOpenIF(UnitdiagnosticsModel.GXW3_ERROR_UNITDIAGNOSTICS_FAILED);

                // Order: switch to OpenIF mode first, then put the system monitor into
                // external-call mode. The finally block reverses both, whichever step was reached.
                if (!SetOpenIF(StartupMode.OPENIF_SHOWMODE))
                {
                    rc = false;
                }
                else if (0 != SetSystemMonitorControlExternalCallMode(cSysMonitor, true))
                {
                    rc = false;
                    // Cleared so that finally does not switch back a monitor that never entered
                    // external-call mode.
                    cSysMonitor = null;
                }
                else
                {
                    string szUnitName = "";
                    int iSlotNo = -1;
                    int iSpecifyIO = -1;
                    //spcifyIOが全F（0xFFFF）は省略時だと判断し指定しない
                    if (0xFFFF != ioNum) 
                    {
                        szUnitName = unitName;
                        iSlotNo = (int)slot;
                        // For example, ioNum 0x3E0 gives 0x3E. When IsFxType is true, the next
                        // line passes the raw value instead.
                        iSpecifyIO = (int)(ioNum >> 4);
                        if (IsFxType())
                        {
                            iSpecifyIO = (int)ioNum;
                        }
                    }
                    rc = m_UnitDiagnosticsModel.Initialize(szUnitName, iSlotNo, iSpecifyIO, ref  bMonitorStatus);
                    if (rc)
                    {
                        try
                        {
                            EventDataOpenIF serData;
                            GetErrorDataObjectForOpenIF(out serData);
                            System.Runtime.Serialization.Json.DataContractJsonSerializer serJson = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(EventDataOpenIF));
                            entit = new System.IO.MemoryStream();

                            // The serializer writes the JSON, then a single 0 byte is appended so
                            // the receiver can read the buffer as a terminated string. size counts
                            // that byte, so 120 bytes of JSON give 121.
                            serJson.WriteObject(entit, serData);

                            //文字列終端文字をセット
                            entit.WriteByte(0);

                            //配列に格納する
                            data = entit.ToArray();
                            //サイズをセットする
                            size = (uint)data.Length;
                        }
                        catch
                        {
                            rc = false;
                            // A serialization failure replaces the preset code with the
                            // JSON-conversion code.
                            SetErrorCodeOpenIF(UnitdiagnosticsModel.GXW3_ERROR_UNITDIAGNOSTICS_JSON_CONVERT);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                rc = false;
                // Any other exception in the sequence, including one thrown by the service lookup,
                // reports the exception code.
                SetErrorCodeOpenIF(UnitdiagnosticsModel.GXW3_ERROR_UNITDIAGNOSTICS_EXCEPTION);
            }
            finally
            {
                //ストリームを閉じる
                if (null != entit)
                {
                    entit.Close();
                }
                // Runs on every outcome, including early false returns that happen before the
                // model was initialized.
                m_UnitDiagnosticsModel.Terminate();
                //null をセットすることでgarbage collectionを働かせる。
                m_UnitDiagnosticsModel = null;
                // With a null controller this call does nothing and returns 0.
                SetSystemMonitorControlExternalCallMode(cSysMonitor, false);
                SetOpenIF(StartupMode.NORMAL);
            }
            
            return rc;
        }

        /// <summary>
        /// 異常履歴情報取得
        /// </summary>
        /// <param name="serData"></param>
        /// <returns></returns>
        private bool GetErrorDataObjectForOpenIF(out EventDataOpenIF serData)
        {
            // Always returns true. The history is read from the model that the caller has just
            // initialized, then converted.
            List<UnitdiagnosticsModel.stDispError> cpuDataList = new List<UnitdiagnosticsModel.stDispError>();
            m_UnitDiagnosticsModel.GetDispErrorInfo(ref cpuDataList);
            ConvertErrorInfoListByJson(cpuDataList, out serData);

            return true;
        }

        /// <summary>
        /// 異常履歴情報をバストランシッション用データに変換する
        /// </summary>
        /// <param name="cpuData">異常履歴情報リスト</param>
        /// <param name="serData">変換後データ</param>
        private void ConvertErrorInfoListByJson(List<UnitdiagnosticsModel.stDispError> cpuData,out EventDataOpenIF serData)
        {
            // Builds one Data per history entry at the same index, so dataList[i] mirrors
            // cpuData[i]; an empty input gives an empty list.
            serData = new EventDataOpenIF();
            serData.dataList = new List<EventDataOpenIF.Data>();

            for(int i = 0; i < cpuData.Count; i++)
            {
                serData.dataList.Add(new EventDataOpenIF.Data());
                serData.dataList[i].no = cpuData[i].iNumber + 1;                    // バストランシッションIFは1オリジン
                // An empty or unparseable time string gives null.
                serData.dataList[i].time = GetUtcDateTimeStringForErrorForErrorList(cpuData[i].szTime, cpuData[i].byTimeZone, cpuData[i].bSummerTimeFlag);
                // The error code becomes "H" followed by hex digits.
                serData.dataList[i].code = ConvertEventCode(cpuData[i].iErrorCode);
                serData.dataList[i].status = ConvertErrorListStatusToOpenIFStatus(cpuData[i].iStatus);

                UnitdiagnosticsProfileDataAnalysis.ST_ERROR_INFO stErrorInfo = default(ST_ERROR_INFO);
                // Looks up details by error code. On failure stErrorInfo stays default, so cause
                // and solution below become null and detailInfo is left null.
                bool result = m_UnitDiagnosticsModel.GetErrorInfo(cpuData[i].iErrorCode, ref stErrorInfo);

                //エラー発生箇所が見つからない場合、見つからないメッセージを表示する
                //「見つからない」のメッセージはエラー情報がない場合も表示する
                if (result)
                {
                    serData.dataList[i].outline = FormatString(cpuData[i].szOutline);
                }
                else
                {
                    serData.dataList[i].outline = UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_RCSTRING_1310);
                }

                serData.dataList[i].unitName = null;  //Nullの場合はシステムエラー情報として扱います。			    
                serData.dataList[i].ioNum = 0;       //Nullの場合はシステムエラー情報として扱います。	

                serData.dataList[i].errorDetail = new EventDataOpenIF.Data.ErrorDetail();
                // FormatString turns empty text and lone-dash placeholders into null.
                serData.dataList[i].errorDetail.cause = FormatString(stErrorInfo.szCause);       
                serData.dataList[i].errorDetail.solution = FormatString(stErrorInfo.szSolution); 
               
                if (result)
                {
                    serData.dataList[i].errorDetail.detailInfo = new List<EventDataOpenIF.Data.ErrorDetail.DetailInfo>();
                    if (cpuData[i].szDetailTitleList != null)
                    {
                        // Titles and strings are paired by index, so szDetailStringList is read at
                        // each title's index.
                        for (int j = 0; j < cpuData[i].szDetailTitleList.Count; j++)
                        {
                            AddDetailForOpenIF(cpuData[i].szDetailTitleList[j], cpuData[i].szDetailStringList[j], ref serData.dataList[i].errorDetail.detailInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 詳細情報追加 for バストランシッションI/F
        /// </summary>
        /// <param name="title">詳細タイトル</param>
        /// <param name="contents">詳細情報</param>
        /// <param name="detailInfoList">詳細情報リスト</param>
        /// <returns>true:成功 falseI:失敗</returns>
        private bool AddDetailForOpenIF(string title, string contents,ref List<EventDataOpenIF.Data.ErrorDetail.DetailInfo> detailInfoList)
        {
            // Skips a pair when either side is null or empty, or when both sides are lone-dash
            // placeholders. A pair with only one placeholder is kept, and that side becomes null
            // through FormatString. The return value only says whether the pair was added.
            if (string.IsNullOrEmpty(title) || string.IsNullOrEmpty(contents))
            {
                return false;
            }

            if (IsInvalidInfo(title) && IsInvalidInfo(contents))
            {
                return false;
            }

            EventDataOpenIF.Data.ErrorDetail.DetailInfo eventDetail = new EventDataOpenIF.Data.ErrorDetail.DetailInfo();
            eventDetail.title = FormatString(title);
            eventDetail.contents = FormatString(contents);
            detailInfoList.Add(eventDetail);

            return true;
        }

        /// <summary>
        /// 文字列整形 for バストランシッションI/F
        /// </summary>
        /// <param name="str">処理対象文字列</param>
        /// <returns>処理後文字列</returns>
        private string FormatString(string str)
        {
            // Returns null for null, empty or placeholder text. Otherwise it removes every NUL
            // character and then trailing '\n' characters only, so "Overheat\0\n\n" becomes
            // "Overheat" while a trailing "\r" stays.
            if (string.IsNullOrEmpty(str) || IsInvalidInfo(str))
            {
                return null;
            }
            return str.Replace("\0", "").TrimEnd('\n');
        }

        /// <summary>
        /// 無効な情報かどうかチェックする for バストランシッションI/F
        /// </summary>
        /// <param name="str">チェック対象文字列</param>
        /// <returns>有効・無効</returns>
        /// <retval>true:無効</retval>
        /// <retval>false:有効</retval>
        private bool IsInvalidInfo(string str)
        {
            // True only when the whole string is one dash character: hyphen-minus, horizontal bar,
            // fullwidth hyphen-minus or em dash. Text that contains a dash among other characters
            // counts as valid.
            return ("-" == str || "\u2015" == str || "\uFF0D" == str || "\u2014" == str);
        }

        /// <summary>
        /// UTC日時文字列取得 for error information
        /// </summary>
        /// <param name="dateTime">日時</param>
        /// <param name="timeZone"></param>
        /// <param name="isEnableSummerTime"></param>
        /// <returns>UTC日時文字列　yyyy-MM-ddTHH:mm:ss.fff</returns>
        private string GetUtcDateTimeString(DateTime dateTime, byte timeZone, bool isEnableSummerTime)
        {
            // A timeZone below 64 is an offset in quarter hours that is subtracted to reach UTC:
            // 36 gives 9 h, so 10:00 becomes 01:00. Other values count as 128 minus the offset,
            // which is added: 108 gives 5 h, so 10:00 becomes 15:00. Summer time subtracts one
            // more hour. The output has milliseconds and no zone suffix.
            DateTime utcDateTime = dateTime;
            if (0 <= timeZone && timeZone < 64)
            {
                TimeSpan span = TimeSpan.FromHours(timeZone / 4.0);
                utcDateTime = dateTime - span;
            }
            else
            {
                TimeSpan span = TimeSpan.FromHours((128 - timeZone) / 4.0);
                utcDateTime = dateTime + span;
            }
            if (isEnableSummerTime)
            {
                utcDateTime = utcDateTime.AddHours(-1);
            }
            return utcDateTime.ToString("yyyy-MM-dd'T'HH:mm:ss.fff");
        }

        private string GetUtcDateTimeStringForErrorForErrorList(string strDateTime, byte timeZone, bool isEnableSummerTime)
        {
            try
            {
                if (string.IsNullOrEmpty(strDateTime))
                {
                    return null;
                }
                // Parsed with ja-JP culture conventions. Any parse failure is caught below and
                // returns null, so a bad time never stops the export.
                CultureInfo MyCI = new CultureInfo("ja-JP");
                DateTime targetDateTime = System.DateTime.Parse(strDateTime, MyCI);
                return GetUtcDateTimeString(targetDateTime, timeZone, isEnableSummerTime);
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// アイテムの状態を変換する(エラー情報アイテム用)
        /// </summary>
        /// <param name="errorListStatus">エラー情報のステータス</param>
        /// <returns>失敗</returns>
        /// <retval>0</retval> no error
        /// <retval>1</retval> warning
        /// <retval>2</retval> stop error
        /// <retval>3</retval> information
        private int ConvertErrorListStatusToOpenIFStatus(int errorListStatus)
        {
            // Values 0 to 3 pass through unchanged; any other value, such as 7 or -1, becomes 0.
            switch (errorListStatus)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                default:
                    return 0;
            }
        }

        private string ConvertEventCode(int eventCode)
        {
            // "H" plus at least four uppercase hex digits: 418 gives "H01A2" and 0x12345 gives
            // "H12345".
            return string.Format("H{0:X04}", eventCode);
        }

        /// <summary>
        /// FX系で動作しているか
        /// </summary>
        /// <returns>true：FX系, false：Q系以上</returns>
        private bool IsFxType()
        {
            // Uses the same support-info query as DoModeless's message choice and asks a new
            // provider on each call. The ForOpenIF paths use the result to decide whether ioNum is
            // shifted.
            bool isFxType = false;
            IHWInfoProvider hwInfoProvider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);
            if (1 == hwInfoProvider.GetSupportInfo(1ul, 27600ul))
            {
                isFxType = true;
            }

            return isFxType;
        }

        /// <summary>
        /// ユニットダイアグ情報取得処理 for Open IF
        /// </summary>
        /// <param name="unitName">IN:ユニット名</param>
        /// <param name="ioNum">IN:I/O番号</param>
        /// <param name="slotNum">IN:スロット番号</param>
        /// <param name="dataSize">Out:出力データサイズ</param>
        /// <param name="dataBuffer">Out:出力データ</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool GetUnitInfoForOpenIF(string unitName, uint ioNum, uint slotNum, ref uint dataSize, ref byte[] dataBuffer)
        {
            // Follows the same sequence, mode switches and cleanup as GetErrorInfoListForOpenIF,
            // but serializes UnitInfoOpenIF. dataSize and dataBuffer stay untouched when
            // GetUnitInfoObjectForOpenIF returns false, and the preset failure code remains.
            bool rc = true;
            MemoryStream entit = null;
            bool bMonitorStatus = false;
            ISystemMonitorController cSysMonitor = null;

            try
            {
                new ServiceProvider().ProvideService<ISystemMonitorController>(out cSysMonitor);

                SetErrorCodeOpenIF(UnitdiagnosticsModel.GXW3_ERROR_UNITDIAGNOSTICS_FAILED);

                if (!SetOpenIF(StartupMode.OPENIF_SHOWMODE))
                {
                    rc = false;
                }
                else if (0 != SetSystemMonitorControlExternalCallMode(cSysMonitor, true))
                {
                    rc = false;
                    cSysMonitor = null;
                }
                else
                {
                    string szUnitName = "";
                    int iSlotNo = -1;
                    int iSpecifyIO = -1;
                    //spcifyIO = 65535(0xFFFF)は省略時だと判断し指定しない
                    if (0xFFFF != ioNum)
                    {
                        szUnitName = unitName;
                        iSlotNo = (int)slotNum;
                        iSpecifyIO = (int)(ioNum >> 4);
                        if (IsFxType())
                        {
                            // FX系の場合はビットシフトしない
                            iSpecifyIO = (int)ioNum;
                        }
                    }
                    rc = m_UnitDiagnosticsModel.Initialize(szUnitName, iSlotNo, iSpecifyIO, ref  bMonitorStatus);
                    if (rc)
                    {
                        try
                        {
                            UnitInfoOpenIF serData;

                            // rc carries MonitorStart's result, so a failed monitor start skips
                            // serialization and makes the whole call return false.
                            rc = GetUnitInfoObjectForOpenIF(out serData);

                            if (rc)
                            {
                                System.Runtime.Serialization.Json.DataContractJsonSerializer serJson = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(UnitInfoOpenIF));
                                entit = new System.IO.MemoryStream();
                                serJson.WriteObject(entit, serData);

                                //文字列終端文字をセット
                                entit.WriteByte(0);

                                //配列に格納する
                                dataBuffer = entit.ToArray();
                                //サイズをセットする
                                dataSize = (uint)dataBuffer.Length;
                            }
                        }
                        catch
                        {
                            rc = false;
                            SetErrorCodeOpenIF(UnitdiagnosticsModel.GXW3_ERROR_UNITDIAGNOSTICS_JSON_CONVERT);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                rc = false;
                SetErrorCodeOpenIF(UnitdiagnosticsModel.GXW3_ERROR_UNITDIAGNOSTICS_EXCEPTION);
            }
            finally
            {
                //ストリームを閉じる
                if (null != entit)
                {
                    entit.Close();
                }
                m_UnitDiagnosticsModel.Terminate();
                //null をセットすることでgarbage collectionを働かせる。
                m_UnitDiagnosticsModel = null;
                SetSystemMonitorControlExternalCallMode(cSysMonitor, false);
                SetOpenIF(StartupMode.NORMAL);
            }
         
            return rc;
        }

        /// <summary>
        /// ユニットダイアグ情報取得 for Open IF
        /// </summary>
        /// <param name="serData">ユニットダイアグ情報構造体</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool GetUnitInfoObjectForOpenIF(out UnitInfoOpenIF serData)
        {
            // The common-info list is read before MonitorStart and converted only when
            // MonitorStart succeeds. On failure serData is an empty object and false is returned.
            // The two monitor flags are discarded.
            bool rc = true;

            serData = new UnitInfoOpenIF();
            List<ST_UNITINFO> cpuDataList = new List<ST_UNITINFO>();
            m_UnitDiagnosticsModel.GetDispCommonInfo(ref cpuDataList, true);
            bool bOldCheck = false;
            bool bUpdateCpuFlag = false;

            rc = m_UnitDiagnosticsModel.MonitorStart(ref bOldCheck, ref bUpdateCpuFlag);

            if (rc)
            {
                ConvertUnitInfoListByJson(cpuDataList, ref serData);
            }

            return rc;
        }

        /// <summary>
        /// ユニット情報をバストランシッション用データに変換する
        /// </summary>
        /// <param name="cpuDataList">ユニット情報リスト</param>
        /// <param name="serData">変換後データ</param>
        private void ConvertUnitInfoListByJson(List<ST_UNITINFO> cpuDataList, ref UnitInfoOpenIF serData)
        {
            // The "--" placeholder for the product id becomes an empty string.
            m_UnitDiagnosticsModel.GetMakeNum(ref serData.productId); // 製造番号
            serData.productId = ("--" == serData.productId) ? "" : serData.productId;

            // FX以降だったら番号以外ない
            if (IsFxType())
            {
                // When IsFxType is true, the type name and the three versions come from the model.
                // Otherwise the unit name is used, falling back to the connected CPU type when it
                // is empty, and the versions are set to empty strings.
                m_UnitDiagnosticsModel.GetTypeName(ref serData.unitName);
                m_UnitDiagnosticsModel.GetFWVersion(ref serData.versionFW);
                m_UnitDiagnosticsModel.GetHWVersion(ref serData.versionHW);
                m_UnitDiagnosticsModel.GetBooterFWVersion(ref serData.versionBooterFW);
            }
            else
            {
                m_UnitDiagnosticsModel.GetUnitName(ref serData.unitName);
                if ("" == serData.unitName)
                {
                    m_UnitDiagnosticsModel.GetConnectCpuType(ref serData.unitName);// 本局CPU
                }
                serData.versionFW = "";            // FirmWareバージョン
                serData.versionHW = "";            // ハードウェアバージョン
                serData.versionBooterFW = "";      // 起動FirmWareバージョン
            }

            serData.detailInfo = new List<UnitInfoOpenIF.DetailInfo>();

            int iPrevType = 0;
            // Adds one DetailInfo per input row at the same index, so the later reads of
            // serData.detailInfo[i] refer to the row just added.
            for (int i = 0; i < cpuDataList.Count; i++)
            {
                serData.detailInfo.Add(new UnitInfoOpenIF.DetailInfo());

                serData.detailInfo[i].title = cpuDataList[i].szName;        // 名称
                serData.detailInfo[i].contents = cpuDataList[i].szDevice;   // デバイス / モジュール名
                serData.detailInfo[i].level = cpuDataList[i].iLevel;        // インデント

                int status;

                // Status comes from the exact font color: (255,255,255) gives 0, (255,255,0) gives
                // 1, (255,0,0) gives 2. Any other color also gives 0, so (255,128,0) reports 0.
                if ((cpuDataList[i].iFontR == 0xFF) && (cpuDataList[i].iFontG == 0xFF) && (cpuDataList[i].iFontB == 0xFF))
                {
                    // 白色
                    status = 0;
                }
                else if ((cpuDataList[i].iFontR == 0xFF) && (cpuDataList[i].iFontG == 0xFF) && (cpuDataList[i].iFontB == 0x00))
                {
                    // 黄色
                    status = 1;
                }
                else if ((cpuDataList[i].iFontR == 0xFF) && (cpuDataList[i].iFontG == 0x00) && (cpuDataList[i].iFontB == 0x00))
                {
                    // 赤色
                    status = 2;
                }
                else
                {
                    // 表示無し
                    status = 0;
                }
                serData.detailInfo[i].status = status;

                int iType = 0;
                // The type comes from an exact, case-sensitive match on the target name: the four
                // known names give 1 to 4, and anything else gives 0.
                if ("P_LEDInfo" == cpuDataList[i].szTargetLED)
                {
                    // PLC本局自局LED
                    iType = 1;
                }
                else if ("P_LogicalLEDInfo" == cpuDataList[i].szTargetLED)
                {
                    // PLC本局論理LED
                    iType = 2;
                }
                else if ("HWSwitchInfo" == cpuDataList[i].szTargetLED)
                {
                    // 実装スイッチ
                    iType = 3;
                }
                else if ("LogicalSwitchInfo" == cpuDataList[i].szTargetLED)
                {
                    // 論理スイッチ
                    iType = 4;
                }
                else
                {
                    iType = 0;
                }

                // Only level-0 rows set the type; deeper rows copy the type of the last level-0
                // row even when their own target differs. For levels 0,1,1,0 with targets
                // "HWSwitchInfo", "", "P_LEDInfo", "", the result is 3,3,3,0. Rows that come
                // before any level-0 row get 0.
                if (0 == serData.detailInfo[i].level)
                {
                    iPrevType = iType;
                    serData.detailInfo[i].infoType = iPrevType;
                }
                else
                {
                    serData.detailInfo[i].infoType = iPrevType;
                }
            }
        }

        /// <summary>
        /// UtilityをOpenIFの状態にする
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        private bool SetOpenIF(StartupMode flg)
        {
            // Looks up the first Mainframe element for "User" and passes the mode to it. Returns
            // true only when that element was found; the provider is disposed after each call.
            bool bRet = false;

            using (EntityProvider ep = new EntityProvider())
            {
                IMainframe ptrEntityMainframe = ep.FindFirstElement(Types.Mainframe, "User") as IMainframe;//IMainframe:Mileria.GXW3.Entity.Managed.Base.User.Functions
                if (null != ptrEntityMainframe)
                {
                    ptrEntityMainframe.SetOpenIF(flg);
                    bRet = true;
                }
            }
            return bRet;
        }
        /// <summary>
        /// Uses the same lookup and does nothing when no element is found, so the error code is
        /// then lost without notice.
        /// </summary>
        private void SetErrorCodeOpenIF(uint errorCode)
        {
            using (EntityProvider ep = new EntityProvider())
            {
                IMainframe ptrEntityMainframe = ep.FindFirstElement(Types.Mainframe, "User") as IMainframe;
                if (null != ptrEntityMainframe)
                {
                    ptrEntityMainframe.SetErrorCodeOpenIF(errorCode);
                }
            }
        }
        /// <summary>
        /// システムモニタのインスタンスを外部コール用インスタンスに切り替える
        /// </summary>
        /// <param name="systemMonitor">切り替える対象のシステムモニタインスタンス</param>
        /// <param name="flg">切り替えフラグ</param>
        /// <remarks>外部コール状態でtrueになる。falseでメインモードへ復帰</remarks>
        /// <returns>0:成功 0以外:失敗</returns>
        private long SetSystemMonitorControlExternalCallMode(ISystemMonitorController systemMonitor, bool flg)
        {
            // Returns 0 for a null controller. Entering external mode first calls Initialize and
            // returns its nonzero result without switching. Leaving only switches back, with no
            // initialization.
            if (null == systemMonitor)
            {
                return 0; 
            }

            if (flg)
            {
                int result;
                systemMonitor.Initialize(out result);
                if (result != 0)
                {
                    return result;
                }
            }
            systemMonitor.SetExternalCallMode(flg);
            return 0;
        }

        /// <summary>
        /// Requires the dialog created by DoModeless; always returns true.
        /// </summary>
        public virtual bool DoActive()
        {
            bool bresult = true;
            m_UnitdiagnosticsDlg.Activate();

            return bresult;
        }

        /// <summary>
        /// 表示するタブを設定する
        /// </summary>
        /// <param name="iTabControlPage">TAB（内部で画面の定数に変換する）:MS定数に合わせる</param>
        /// <returns>失敗</returns>
        /// <retval>false</retval>
        public bool SetDispTab(int iTabControlPage)
        {
            // Forwards the tab number; the model converts it to its own screen constants.
            return m_UnitDiagnosticsModel.SetDispTab(iTabControlPage);
        }

        /// <summary>
        /// 文字列情報取得
        /// </summary>
        /// <param name="id">文字列ＩＤ</param>
        /// <returns>文字列情報</returns>
        public string GetString(GXW3StringID id)
        {
            return UnitdiagnosticsMessage.Instance.GetString(id);
        }

        /// <summary>
        /// Applies the font that the shared message singleton uses for this feature to the given
        /// form.
        /// </summary>
        public void SetFont(Form cFormControl)
        {
            UnitdiagnosticsMessage.Instance.SetFont(cFormControl);
        }
        /// <summary>
        /// 通信チェック
        /// </summary>
        /// <returns> true:PLC CPU ユニットに接続 / false:PLC CPU ユニットに未接続</returns>
        public bool CheckConnect()
        {
            // Forwards with a null argument and returns whatever connection state the model
            // reports.
            return m_UnitDiagnosticsModel.CheckConnect(null);
        }


        public bool MonitorStart(ref bool bOldCheck, ref bool bUpdateCpuFlag)
        {
            return m_UnitDiagnosticsModel.MonitorStart(ref bOldCheck, ref bUpdateCpuFlag);
        }

        /// <summary>
        /// HTMLのパスを取得する
        /// </summary>
        /// <param name="szBMPPath"></param>
        /// <returns></returns>
        public bool GetBMPPath(ref string szBMPPath)
        {
            return m_UnitDiagnosticsModel.GetBMPPath(ref szBMPPath);
        }

        /// <summary>
        /// 他プロジェクトの機能リンクを取得する
        /// </summary>
        /// <param name="stSupportFunctionList"></param>
        /// <returns></returns>
        public bool GetSupportFunction(ref List<ST_OTHER_FUNCTION> stSupportFunctionList)
        {
            return m_UnitDiagnosticsModel.GetSupportFunction(ref stSupportFunctionList);
        }

        public bool GetDispErrorInfo(ref List<UnitdiagnosticsModel.stDispError> stDispErrorList)
        {
            return m_UnitDiagnosticsModel.GetDispErrorInfo(ref stDispErrorList);
        }

        public bool GetDispCommonInfo(ref List<ST_UNITINFO> stUnitInfoList, bool bGetStatus)
        {
            return m_UnitDiagnosticsModel.GetDispCommonInfo(ref stUnitInfoList, bGetStatus);
        }

        public bool GetUnitName(ref string szUnitName)
        {
            return m_UnitDiagnosticsModel.GetUnitName(ref szUnitName);
        }

        public bool GetMakeNum(ref string szMakeNum)
        {
            return m_UnitDiagnosticsModel.GetMakeNum(ref szMakeNum);
        }

        public bool GetConnectCpuType(ref string szCpuType)
        {
            return m_UnitDiagnosticsModel.GetConnectCpuType(ref szCpuType);
        }

        public bool GetFWVersion(ref string szFWVersion)
        {
            return m_UnitDiagnosticsModel.GetFWVersion(ref szFWVersion);
        }

        public bool GetHWVersion(ref string szHWVersion)
        {
            return m_UnitDiagnosticsModel.GetHWVersion(ref szHWVersion);
        }

        public bool GetBooterFWVersion(ref string szBooterFWVersion)
        {
            return m_UnitDiagnosticsModel.GetBooterFWVersion(ref szBooterFWVersion);
        }

        public bool GetTypeName(ref string szTypeName)
        {
            return m_UnitDiagnosticsModel.GetTypeName(ref szTypeName);
        }

        /// <summary>
        /// エラー発生箇所情報を取得する
        /// </summary>
        /// <param name="iErrorCode">エラーコード</param>
        /// <param name="stErrorInfo">エラー発生箇所情報</param>
        /// <returns>エラー発生箇所情報取得処理 成功/失敗</returns>
        /// <retval>true エラー発生箇所情報取得処理 成功</retval>
        /// <retval>false エラー発生箇所情報取得処理 失敗</retval>
        public bool GetErrorInfo(int iErrorCode, ref ST_ERROR_INFO stErrorInfo)
        {
            return m_UnitDiagnosticsModel.GetErrorInfo(iErrorCode, ref stErrorInfo) ;
        }

        /// <summary>
        /// Leaves uiIO unchanged when m_szIO is empty or "-", and always returns true. Otherwise
        /// the text is parsed as base 16 into 16 bits, so "3E0" gives 992, unshifted unlike
        /// DoModeless. Convert.ToUInt16 with base 16 accepts a leading "0x" and throws on non-hex
        /// text or on values above FFFF.
        /// </summary>
        public bool GetIO(ref uint uiIO)
        {
            bool rc = true;
            
            if ((m_szIO != "-") && !(String.IsNullOrEmpty(m_szIO)))
            {
                // 先頭の0xを除いて16進数として変換する
                uiIO = System.Convert.ToUInt16(m_szIO, 16);
            }
            return rc;
        }

        public bool GetCpuNo(ref int iSlotNo, ref int iCpuNo, ref uint IO)
        {
            return m_UnitDiagnosticsModel.GetCpuNo(ref iSlotNo, ref iCpuNo, ref IO, null);
        }

        /// <summary>
        /// モニタ状態フラグを設定する
        /// </summary>
        /// <param name="bMonitorStatus"></param>
        public virtual void SetMonitorStatus(bool bMonitorStatus)
        {
            m_UnitDiagnosticsModel.SetMonitorStatus(bMonitorStatus);
        }

        /// <summary>
        /// 表示する異常情報をMM設定に合わせる
        /// </summary>
        public void ResetMMErrorFilter()
        {
            m_UnitDiagnosticsModel.ResetMMErrorFilter();
        }

        /// <summary>
        /// CSVファイルを生成する
        /// </summary>
        /// <param name="szPath">CSVファイルパス</param>
        /// <returns></returns>
        public bool CreateCSVFile(string szPath)
        {
            return m_UnitDiagnosticsModel.CreateCSVFile(szPath);
        }

        /// <summary>
        /// Only starts monitoring when it is stopped, and never stops it; always returns true. It
        /// calls the model directly rather than going through the dialog button as StartMonitor
        /// does.
        /// </summary>
        public bool MonitorOperationBtn_Click()
        {
            bool bMonitorStatus = false;
            bool bOldCheck = false;
            bool bUpdateCpuFlag = false;

            m_UnitDiagnosticsModel.GetMonitorStatus(ref bMonitorStatus);
            if (false == bMonitorStatus)
            {
                //モニターを開始する
                m_UnitDiagnosticsModel.MonitorStart(ref bOldCheck, ref bUpdateCpuFlag);

            }

            return true;
        }

        public bool DeleteCurrentError()
        {
            return m_UnitDiagnosticsModel.DeleteCurrentError();
        }

        public bool Jump(UnitdiagnosticsModel.stProfileJumpInfo stJumpInfo, int iErrStatus,bool bFbCallTreeInfo,int iFbCallTreeIndex)
        {
            return m_UnitDiagnosticsModel.Jump(stJumpInfo, iErrStatus, bFbCallTreeInfo, iFbCallTreeIndex);
        }

        /// <summary>
        /// 他プロジェクトの機能起動
        /// </summary>
        /// <param name="stOtherFunction"></param>
        /// <returns></returns>
        public bool DoOtherFunction(ST_OTHER_FUNCTION stOtherFunction)
        {
            return m_UnitDiagnosticsModel.DoOtherFunction(stOtherFunction);
        }
        // Virtual でも漏れやすいので呼び出し側に戻す
        public virtual bool Close()
        {
            // Requires the dialog from DoModeless. ConnectionCallBack also ends up here when the
            // model signals a connection event.
            m_UnitdiagnosticsDlg.Close();
            return true;
        }

        /// <summary>
        /// Disconnects the conversion callback, terminates the model and drops it; later calls
        /// return true without doing any work. The dialog is neither closed nor disposed here.
        /// </summary>
        public bool Terminate()
        {

            bool rc = true;

            if (m_UnitDiagnosticsModel != null)
            {
                m_UnitDiagnosticsModel.DisConnectConvertCallback(m_ConvertSlotId);
                rc = m_UnitDiagnosticsModel.Terminate();
                //null をセットすることでgarbage collectionを働かせる。
                m_UnitDiagnosticsModel = null;
            }

            return rc;
        }

        /// <summary>
        /// Any connection signal closes the dialog, whatever the args contain.
        /// </summary>
        private bool ConnectionCallBack(IElement e, SignalArgs args)
        {
            Close();
            return true;
        }

    
        #region PRIVATE-FUNCTION

        #region External-DLL
        // 通信試験画面をリモートデスクトップで表示するときに使用する
        public class OwnerWindowWrapper : IWin32Window, IDisposable
        {
            /// <summary>
            /// Presents a native window handle as IWin32Window so Form.Show can take a window from
            /// outside WinForms as its owner. Disposing does nothing with the handle, so the window
            /// it names is left untouched.
            /// </summary>
            IntPtr _hwnd;
            public OwnerWindowWrapper(IntPtr handle)
            {
                _hwnd = handle;
            }
            public IntPtr Handle
            {
                get { return _hwnd; }
            }
            #region IDisposable メンバ

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            ~OwnerWindowWrapper()
            {
                Dispose(false);
            }

            protected virtual void Dispose(bool disposing)
            {
            }

            #endregion
        }

        /// <summary>
        /// Fills lpRect with the window's outer rectangle in screen coordinates; DoModeless ignores
        /// the return value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowRect(IntPtr hwnd, ref RECT lpRect);

        /// <summary>
        /// バストランシッションから異常履歴情報を取得する構造体
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        internal class EventDataOpenIF
        {
            /// <summary>
            /// These fields are internal but are serialized because DataMember opts them in, and
            /// the field names become JSON keys as written. The Order values number the fields
            /// across the nested classes, so within each class the JSON keeps the declared order.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
            internal List<Data> dataList;

            [System.Runtime.Serialization.DataContractAttribute]
            internal class Data
            {
                [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
                internal int no;

                [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
                internal string time;

                [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
                internal string code;

                [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
                internal int status;

                [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
                internal string outline;

                [System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
                internal string unitName;

                [System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
                internal int ioNum;

                [System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
                internal ErrorDetail errorDetail;

                [System.Runtime.Serialization.DataContractAttribute]
                internal class ErrorDetail
                {
                    [System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
                    internal string cause;

                    [System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
                    internal string solution;

                    [System.Runtime.Serialization.DataMemberAttribute(Order = 11)]
                    internal List<DetailInfo> detailInfo;

                    [System.Runtime.Serialization.DataContractAttribute]
                    internal class DetailInfo
                    {
                        [System.Runtime.Serialization.DataMemberAttribute(Order = 12)]
                        internal string title;

                        [System.Runtime.Serialization.DataMemberAttribute(Order = 13)]
                        internal string contents;
                    }
                }
            }
        }

        [System.Runtime.Serialization.DataContractAttribute]
        internal class UnitInfoOpenIF
        {
            /// <summary>
            /// Same scheme as EventDataOpenIF: the JSON keys appear as unitName, productId,
            /// versionFW, versionBooterFW, versionHW, detailInfo, with each detail row's fields in
            /// their declared order.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
            internal string unitName;

            [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
            internal string productId;

            [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
            internal string versionFW;

            [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
            internal string versionBooterFW;

            [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
            internal string versionHW;

            [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
            internal List<DetailInfo> detailInfo;

            [System.Runtime.Serialization.DataContractAttribute]
            internal class DetailInfo
            {
                [System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
                internal string title;

                [System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
                internal string contents;

                [System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
                internal int level;

                [System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
                internal int status;

                [System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
                internal int infoType;
            }
        }
       
        /// <summary>
        /// Sequential layout of four ints matches the Win32 RECT order of left, top, right, bottom,
        /// which GetWindowRect fills by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        #endregion

        #region SUBFUNCTION

        /// <summary>
        /// Centers targetDlg over rc: a parent at (100,100) sized 800x600 with a 400x300 dialog
        /// gives Left 300 and Top 250. If that lies outside the combined monitor bounds, the dialog
        /// is instead centered within the working-area size of the screen holding
        /// m_UnitdiagnosticsDlg, measured from (0,0). A 1920x1040 working area gives Left 760 and
        /// Top 370.
        /// </summary>
        void SetDialogPosition(Form targetDlg, Rectangle rc)
        {
            int height = Screen.GetWorkingArea(m_UnitdiagnosticsDlg).Height;
            int width = Screen.GetWorkingArea(m_UnitdiagnosticsDlg).Width;

            // A Manual start position makes Show keep the coordinates set here instead of choosing
            // its own.
            targetDlg.StartPosition = FormStartPosition.Manual;
            // 通信試験の画面を表示するときは親画面の中央に表示する。 
            targetDlg.Left = rc.Left + (rc.Width - targetDlg.Width) / 2;
            targetDlg.Top = rc.Top + (rc.Height - targetDlg.Height) / 2;

            Rectangle rect = GetTotalBound();

            // The right and bottom edges of the dialog are compared against rect.Width and
            // rect.Height.
            if (rect.Left > targetDlg.Left || rect.Width < (targetDlg.Left + targetDlg.Width) ||
                rect.Top > targetDlg.Top || rect.Height < (targetDlg.Top + targetDlg.Height))
            {
                targetDlg.Left = width / 2 - targetDlg.Width / 2;
                targetDlg.Top = height / 2 - targetDlg.Height / 2;
            }

        }

        /// <summary>
        /// マルチモニタ含めて全てのモニタを包含する矩形を取得する
        /// </summary>
        /// <returns>全てのモニタを包含する矩形</returns>
        public Rectangle GetTotalBound()
        {
            // The minima and maxima start at 0, so the origin is always inside the result.
            // Monitors of 1920x1080 at (0,0) and 1280x1024 at (1920,0) give (0,0,3200,1080).
            int minX = 0;
            int maxX = 0;
            int minY = 0;
            int maxY = 0;
            int totalWidth = 0;
            int totalHeight = 0;
            foreach (Screen scr in Screen.AllScreens)
            {
                int minnowX = scr.Bounds.X;
                int minnowY = scr.Bounds.Y;
                int maxnowX = scr.Bounds.X + scr.Bounds.Width;
                int maxnowY = scr.Bounds.Y + scr.Bounds.Height;
                if (minnowX < minX)
                {
                    minX = minnowX;
                }
                if (minnowY < minY)
                {
                    minY = minnowY;
                }
                if (maxX < maxnowX)
                {
                    maxX = maxnowX;
                }
                if (maxY < maxnowY)
                {
                    maxY = maxnowY;
                }
            }
            
            if (0 <= minX)
            {
                totalWidth = maxX - minX;
            }
            else
            {
                totalWidth = maxX;
            }
            if (0 <= minY)
            {
                totalHeight = maxY - minY;
            }
            else
            {
                totalHeight = maxY;
            }
            return new Rectangle(minX, minY, totalWidth, totalHeight);
        }
        #endregion  // SUBFUNCTION

        #endregion  // PRIVATE-FUNCTION

        /// <summary>
        /// CPU種類を取得する
        /// </summary>
        /// <param name="rDupCpuSys">[OUT] CC-Linkコントローラ搭載</param>
        /// <param name="rDupCpuMode">[OUT] 二重化モード指定</param>
        /// <param name="rDupCpuRed">[OUT] システム二重化指定</param>
        /// <returns>true:成功</returns>
        /// <returns>false:失敗</returns>
        public bool GetDuplexCpuConnectionSystem(out UnitdiagnosticsModel.DuplexCpuConnectionSystem rDupCpuSys,
                                                         out UnitdiagnosticsModel.DuplexCpuModeType rDupCpuMode,
                                                         out UnitdiagnosticsModel.DuplexCpuRedundantType rDupCpuRed)
        {
            // Copies the model's current duplex fields directly. The return value is the model's
            // duplex-system flag, not a success code.
            rDupCpuSys = m_UnitDiagnosticsModel.m_currentDuplexCpuConnectionSystem;
            rDupCpuMode = m_UnitDiagnosticsModel.m_currentDuplexCpuModeType;
            rDupCpuRed =  m_UnitDiagnosticsModel.m_currentDuplexCpuRedundantType;

            return m_UnitDiagnosticsModel.m_isDuplexCpuSystem;
        }
        /// <summary>
        /// 二重化CPUのCPUユニット名か
        /// </summary>
        /// <param name="name">チェック対象名</param>
        /// <returns>true：対象</returns>
        /// <returns>false：対象外</returns>
        public bool IsCpuUnitName(string name)
        {
            return m_UnitDiagnosticsModel.IsCpuUnitName(name);
        }

        /// <summary>
        /// 他プロジェクトから機能連携情報の問い合わせられたら
        /// 自分収入のものを返却するようにする
        /// </summary>
        /// <param name="ulDocId">ドキュメントID</param>
        /// <param name="ulFuncId">機能ID</param>
        /// <returns>失敗</returns>
        /// <retval>int機能ID</retval>
        /// <retval>0</retval>成功
        /// <retval>-1</retval>失敗
        public int GetSupportInfo(ulong ulDocId, ulong ulFuncId)
        {
            return m_UnitDiagnosticsModel.GetSupportInfo(ulDocId, ulFuncId);
        }

        /// <summary>
        /// Forwards to the model only; m_iSlotNo keeps its old value.
        /// </summary>
        public void SetSlotNo(int iSlotNo)
        {
            m_UnitDiagnosticsModel.SetSlotNo(iSlotNo);
        }

        /// <summary>
        /// Forwards to the model only; m_szIO is not changed.
        /// </summary>
        public void SetStartIoNo(int iIoNo)
        {
            m_UnitDiagnosticsModel.SetStartIoNo(iIoNo);
        }

        public virtual bool GetMonitorStatus()
        {
            // Starts false, so the result reflects only what the model writes.
            bool bMonitorStatus = false;
            m_UnitDiagnosticsModel.GetMonitorStatus(ref bMonitorStatus);
            return bMonitorStatus;
        }

        /// <summary>
        /// Monitorモード開始
        /// </summary>
        /// <returns></returns>
        public virtual bool StartMonitor()
        {
            // Presses start on the dialog only when monitoring is stopped; needs the dialog from
            // DoModeless and always returns true.
            bool bMonitorStatus = false;
            m_UnitDiagnosticsModel.GetMonitorStatus(ref bMonitorStatus);
            
            if (!bMonitorStatus)
            {
                m_UnitdiagnosticsDlg.Btn_Click(false);
            }
            return true;
        }

        /// <summary>
        ///  Monitorモード停止
        /// </summary>
        /// <returns></returns>
        public virtual bool StopMonitor()
        {
            // Presses stop on the dialog whatever the current state is; always returns true.
            m_UnitdiagnosticsDlg.Btn_Click(true);
            return true;
        }

        public virtual void GetUnitInfo(ref string szUnitName, ref uint uiIONo)
        {
            // Forwards to the dialog, so it requires DoModeless to have run first.
            m_UnitdiagnosticsDlg.GetUnitInfo(ref   szUnitName, ref   uiIONo);
        }

        /// <summary>
        /// モニターモードを強制的に変更する
        /// 引数で渡されてくるモニターモードに変更する
        /// </summary>
        /// <param name="bMonitorStatus">モニターモードをしめすフラグ</param>
        public virtual bool SetMonitorStatusSpecifiedDialog(bool bMonitorStatus)
        {
            // Example: when the model reports false and true is requested, Btn_Click(false) starts
            // monitoring. If the status read afterwards is still false, the method returns false.
            // When the two states already match, nothing is pressed and true is returned.
            bool bResult = true;
            bool bOldFlag = false;
            m_UnitDiagnosticsModel.GetMonitorStatus(ref bOldFlag);
            // 引数で渡されてきたモニターフラグ状態とは異なる場合にモニターを変更する
            if (bOldFlag != bMonitorStatus)
            {
                bool bBtnClick = !(bMonitorStatus);
                m_UnitdiagnosticsDlg.Btn_Click(bBtnClick);

                // モニター状態の変更が完了したかをチェックする
                bool bNowFlag = false;
                m_UnitDiagnosticsModel.GetMonitorStatus(ref bNowFlag);
                if (bOldFlag == bNowFlag)
                {
                    bResult = false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// ローカルCPUの情報を設定する
        /// </summary>
        /// <param name="iSlotNo">[IN] スロット番号[-1]:無効</param>
        /// <param name="iCpuNo">[IN] CPU番号[-1]:無効</param>
        /// <param name="uiIO">[IN] 制御I/O番号</param>
        internal void SetLocalCpuNo(int iSlotNo, int iCpuNo, uint uiIO)
        {
            // Stores the local CPU values in the model only; this control keeps no copy of them.
            this.m_UnitDiagnosticsModel.SetLocalCpuNo(iSlotNo, iCpuNo, uiIO);
        }

        /// <summary>
        /// ローカルCPUの情報を取得する
        /// </summary>
        /// <param name="iSlotNo">[OUT] スロット番号[-1]:無効</param>
        /// <param name="iCpuNo">[OUT] CPU番号[-1]:無効</param>
        /// <param name="uiIO">[OUT] 制御I/O番号</param>
        internal void GetLocalCpuNo(out int iSlotNo, out int iCpuNo, out uint uiIO)
        {
            this.m_UnitDiagnosticsModel.GetLocalCpuNo(out iSlotNo, out iCpuNo, out uiIO);
        }

        /// <summary>
        /// Forwards the I/O value to the model unchanged.
        /// </summary>
        public bool DeleteCurrentErrorSeriesL(int uiIO)
        {
            return m_UnitDiagnosticsModel.DeleteCurrentErrorSeriesL(uiIO);
        }

        /// <summary>
        /// 錠前が施錠されているかどうかをチェックする
        /// </summary>
        /// <param name="szErrorPouName">[out]</param>
        /// <returns>ユニットダイアグ情報取得処理 成功/失敗</returns>
        /// <retval>true ユニットダイアグ情報取得処理 成功</retval>        
        /// <retval>false ユニットダイアグ情報取得処理　失敗</retval>
        public bool CheckBlockPasswordStatus(ref string szErrorPouName)
        {
            return m_UnitDiagnosticsModel.CheckBlockPasswordStatus(ref szErrorPouName);
        }
        
        /// <summary>
        /// PouVerifyが成立しているかどうかをチェックする
        /// </summary>
        /// <returns>成功/失敗</returns>
        /// <retval>true 成功</retval>        
        /// <retval>false 失敗</retval>
        public bool CheckPouVerifyCRC()
        {
            return m_UnitDiagnosticsModel.CheckPouVerifyCRC();
        }

        /// <summary>
        /// ソフトウェムキーの登録状態をチェックする
        /// </summary>
        /// <param name="szErrorFileName">[out] 指定したバイナリファイル名（拡張子なしファイル名）</param>
        /// <returns>処理結果</returns>
        /// <retval>true：成功</retval>
        /// <retval>false：失敗</retval>
        public bool CheckSoftSecurityKeyStatus(ref string szErrorFileName)
        {
            return m_UnitDiagnosticsModel.CheckSoftSecurityKeyStatus(ref szErrorFileName);
        }
 
        /// <summary>
        /// FB呼出しツリー情報取得
        /// </summary>
        /// <param name="uiRowIndex">[IN] FB呼出しツリー情報行インデックス</param>
        /// <param name="stFbCallTreeInfoList">[IN]FB呼出し情報リスト</param>
        /// <returns>エラーコード/戻り値</returns>
        public UnitdiagnosticsModel.FbCallTreeInfoRetrun GetFbCallTreeInfoList(uint uiRowIndex, ref List<UnitdiagnosticsModel.stFbCallInfo> stFbCallTreeInfoList)
        {
            return m_UnitDiagnosticsModel.GetFbCallTreeInfoList(uiRowIndex, ref stFbCallTreeInfoList);
        }

        /// <summary>
        /// FB呼出しツリー情報を空にする
        /// </summary>
        public void ClearFbCallTreeInfoList()
        { 
            m_UnitDiagnosticsModel.ClearFbCallTreeInfoList();
        }

        /// <summary>
        /// FBコールツリー情報取得可能かどうかを確認する
        /// </summary>
        /// <param name="bMsgFlag"></param>
        /// <param name="bSupport"></param>
        /// <param name="uiDNaviRet"></param>
        /// <returns></returns>
        public bool IsCpuSupportFbCallTree(bool bMsgFlag, ref bool bSupport, ref uint uiDNaviRet)
        {
            return m_UnitDiagnosticsModel.IsCpuSupportFbCallTree(bMsgFlag, ref bSupport, ref uiDNaviRet);
        }

        /// <summary>
        /// CPUのサポート状態取得
        /// </summary>
        /// <returns>CPUのサポート状態</returns>
        public uint GetCpuSupportStatusForR()
        { 
            return m_UnitDiagnosticsModel.GetCpuSupportStatusForR();
        }

        /// <summary>
        /// カレントCPUのCPU番号かどうかチェックする
        /// </summary>
        /// <param name="iCpuNo">チェック対象CPU番号</param>
        /// <returns>カレントCPUかどうか</returns>
        /// <retval>true　チェック対象CPU番号はカレントCPU番号</retval>
        /// <retval>false　チェック対象CPU番号はカレントではない恐らく他局CPU</retval>
        public bool IsOwnCPUNo(int iCpuNo)
        {
            return m_UnitDiagnosticsModel.IsOwnCPUNo(iCpuNo);
        }

        /// <summary>
        /// FBコールツリー用の通信エラー判定処理
        /// </summary>
        /// <param name="uiDNaviErrCord">DNAVIエラーコード</param>
        /// <param name="iRet">FB呼出し情報構造体</param>
        /// <returns>true:正常　false:異常</returns>
        internal bool CheckCommunicationErrorForFbCallTree(uint uiDNaviErrCord, ref UnitdiagnosticsModel.FbCallTreeInfoRetrun iRet)
        {
            return m_UnitDiagnosticsModel.CheckCommunicationErrorForFbCallTree(uiDNaviErrCord, ref iRet);
        }

        /// <summary>
        /// 接続しているCPUが安全シーケンス用のCPUであるかを判定する
        /// </summary>
        /// <returns>判定結果</returns>
        /// <retval>true：安全シーケンス用のCPU</retval>
        /// <retval>false：安全シーケンス用CPU以外</retval>
        public bool IsSafetyMainUnit()
        {
            return m_UnitDiagnosticsModel.IsSafetyMainUnit();
        }

        /// <summary>
        /// SLMP、交信、RS232、RS485の合計ポート最大設定数を取得
        /// </summary>
        /// <returns>合計ポート最大設定数</returns>
        public int GetPortMaxSetNum()
        {
            return m_UnitDiagnosticsModel.GetPortMaxSetNum();
        }

        /// <summary>
        /// プロファイル設定済みの合計ポート最大設定数を取得
        /// </summary>
        /// <returns>合計ポート最大設定数</returns>
        public int GetProfilePortSetNum()
        {
            return m_UnitDiagnosticsModel.GetProfilePortSetNum();
        }

        /// <summary>
        /// 指定したデバイスのポートが既に設定済みか判定する
        /// </summary>
        /// <param name="iPortNo">ポート番号</param>
        /// <returns>設定済みか</returns>
        /// <retval>true：設定済み</retval>
        /// <retval>false：未設定</retval>
        public bool IsUseingPortNo(int iPortNo)
        {
            return m_UnitDiagnosticsModel.IsUseingPortNo(iPortNo);
        }

        /// <summary>
        /// 接続しているユニットがiQ-LのMotionユニットかどうか判断する
        /// </summary>
        /// <returns>成功/失敗</returns>
        /// <retval>true: iQ-Lモーションユニットである</retval>        
        /// <retval>false: iQ-Lモーションユニットではない</retval>
        public bool IsiQLMotionUnit()
        {
            return m_UnitDiagnosticsModel.IsiQLMotionUnit();
        }

        /// <summary>
        /// CPUとMotionUnitのエラー情報削除処理を行う
        /// </summary>
        /// <returns></returns>
        public bool DeleteCurrentErrorForMotionUnit()
        {
            return m_UnitDiagnosticsModel.DeleteCurrentErrorForMotionUnit();
        }

    }
}
