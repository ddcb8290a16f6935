/*
 * Drives a list dialog that helps the user pick an item while typing in the dialog's editor.
 * Register creates the dialog and a Listener hooked to its editor window. Every editor message
 * then passes through BeforeDefProc, which may consume keys for list navigation, and AfterDefProc,
 * which opens, refreshes or hides the list after the editor has handled the input. Rows come from
 * data objects in m_dataMapper, which CreateData creates lazily and initialises and ProjectClosed
 * invalidates. Confirming an item looks its name up in the monitor's modify value log and sends a
 * modify request to the monitor controller.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Dialog.ModifyValueLog;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog;
using System.Windows.Forms;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Action.Managed;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;
using System.Data;
using SystemInfo = Mileria.GXW3.Entity.Managed.Base.SystemInfo;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog
{
    public class ModifyValueLogController : IModifyValueLogController, Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable, IDisposable
    {

        //制御メッセージ用
        private const int WM_MOVE = 3;
        private const int WM_SIZE = 5;
        private const int WM_KILLFOCUS = 8;
        private const int WM_SETTEXT = 12;
        private const int WM_PAINT = 15;
        private const int WM_WINDOWPOSCHANGING = 70;
        private const int WM_KEYDOWN = 256;
        private const int WM_CHAR = 258;
        private const int WM_SYSKEYDOWN = 260;
        private const int WM_LBUTTONDOWN = 513;
        private const int WM_RBUTTONDOWN = 516;
        private const int WM_MBUTTONDOWN = 519;
        private const int WM_MOUSEWHEEL = 522;
        private const int WM_IME_CHAR = 646;


        //制御キー用
        private const int VK_CANCEL = 3;   //制御＋Ｃ
        private const int VK_BACK = 8;
        private const int VK_TAB = 9;
        private const int VK_RETURN = 13;
        private const int VK_CONTROL = 17;
        private const int VK_ESCAPE = 27;
        private const int VK_SPACE = 32;
        private const int VK_PRIOR = 33;
        private const int VK_NEXT = 34;
        private const int VK_END = 35;
        private const int VK_HOME = 36;
        private const int VK_LEFT = 37;
        private const int VK_UP = 38;
        private const int VK_RIGHT = 39;
        private const int VK_DOWN = 40;
        private const int VK_INSERT = 45;
        private const int VK_DELETE = 46;
        private const int VK_APPS = 93;
        private const int VK_OEM_1 = 186;

        /// <summary>
        /// Used both as the single key in m_dataMapper and as the data type PrepareData compares
        /// against; CreateData treats keys as bit masks.
        /// </summary>
        private const int A_SERIES = 5242880;

        private bool m_bDisposed;

        private Mileria.GXW3.Dialog.ModifyValueLog.IModifyValueLog m_DlgIF;
        private Listener m_listener;

        private IModifyValueLogData m_modifyValueLogData;
        private SignalHandler m_sigHandler;

        /// <summary>
        /// Nonzero once the project-closed slot is connected; SetSlotId uses this to connect only
        /// once.
        /// </summary>
        private ulong m_slotIdProject;

        /// <summary>
        /// Maps a data type key to a lazily created data object; built in the constructor, emptied
        /// and set to null by DisposeData.
        /// </summary>
        private Dictionary<int, ModifyValueLogDataBase> m_dataMapper; 

        #region Dispose
        ~ModifyValueLogController()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                // Only the explicit Dispose path releases the signal handler, listener and data
                // objects; the finalizer path just sets the flag.
                if (disposing)
                {
                    if (m_sigHandler != null)
                    {
                        m_sigHandler.Dispose();
                        m_sigHandler = null;
                    }

                    if (m_listener != null)
                    {
                        m_listener.Dispose();
                        m_listener = null;
                    }

                    DisposeData();
                }
                m_bDisposed = true;
            }
        }
        #endregion Dispose

        protected  Version _instVersion = new Version(1, 0, 100, 0);
        protected Version _minAppVersion = new Version(-1, -1, -1, -1);
        protected Version _maxAppVersion = new Version(-1, -1, -1, -1);


        #region コンストラクタ

        public ModifyValueLogController()
        {
            InitializeDataMapper();
            m_sigHandler = new SignalHandler();
        }

        #endregion

        #region パブリック メソッド
        /// <summary>
        /// The dialog and listener are each created only on the first call, but SetParent runs
        /// every time, so the listener is rehooked to the dialog's current EditorHandle. The dialog
        /// must exist before that line runs.
        /// </summary>
        public void Register()
        {
            SetSlotId();

            if (m_DlgIF == null)
            {
                m_DlgIF = new ModifyValueLogDialog();
                m_DlgIF.Decided += new ModifyValueLogDecidedEventHandler(ModifyValueLogDecided);
            }

            if (m_listener == null)
            {
                m_listener = new Listener();
                m_listener.BeforeDefProc += new OperateEventHandler(BeforeDefProc);
                m_listener.AfterDefProc += new OperateEventHandler(AfterDefProc);
                m_listener.IsVisible += new OperateEventHandler(
                    delegate(object s, OperateEventArgs e)
                    {
                        e.IsVisible = m_DlgIF.IsVisible;
                    }
                    );
            }
            m_listener.SetParent(m_DlgIF.EditorHandle);

        }

        /// <summary>
        /// Does nothing when the dialog was never created or has already been destructed.
        /// </summary>
        public void Show(string token, int iColumn)
        {
            if (m_DlgIF != null && !m_DlgIF.IsDestruct)
            {
                m_DlgIF.Show(token, iColumn);
            }
        }

        public void Hide()
        {
            m_DlgIF.HideDialog();
        }

        /// <summary>
        /// Feeds a synthetic Delete key through the after-key path, so the list opens if hidden or
        /// is refreshed if visible.
        /// </summary>
        public void DeleteKey()
        {
            OnKeyDownAfter(new OperateEventArgs
            {
                WParam = (IntPtr)VK_DELETE
            });
        }
        #endregion
        private void ModifyValueLogDecided(object sender, ModifyValueLogDecidedEventArgs e)
        {
            Decided(e.ItemName, e.ItemValue);
        }

        /// <summary>
        /// With bAllData false, the method returns early when the dialog is missing or already
        /// visible, because typing only needs to open a hidden list. With true (Ctrl+Space), it
        /// also reloads a list that is already showing.
        /// </summary>
        private void ModifyValueLogDisplayRequest(bool bAllData)
        {
            if (!bAllData)
            {
                //全件情報取得でなく、既に表示されていたら何もする必要はない
                if (m_DlgIF == null || m_DlgIF.IsVisible)
                {
                    return;
                }
            }

            String szFilter = "";
            int productCategory = 0;
            object Context = null;
            // True only for an all-data request while the list is showing. The first QueryFilter
            // then gets true, and after the data is loaded a second query with false supplies the
            // filter passed to Show.
            bool bInitialixeFilter = bAllData && m_DlgIF.IsVisible;

            if (m_DlgIF.QueryFilter(bInitialixeFilter, ref szFilter, ref productCategory, ref Context))
            {
                // Unbinds the dialog before PrepareData may swap the data object and GetData
                // produces a new source.
                m_DlgIF.DataSource = null;
                PrepareData(productCategory, Context);
                int iColumn = 0;
                m_DlgIF.DataSource = m_modifyValueLogData.GetData(szFilter, ref iColumn);
                if (bInitialixeFilter)
                {
                    m_DlgIF.QueryFilter(false, ref szFilter, ref productCategory, ref Context);
                }
                Show(szFilter, iColumn);
            }

        }

        /// <summary>
        /// Only a DataType equal to A_SERIES switches the data object; any other value keeps the
        /// object selected earlier. The dialog's key column then follows that object's
        /// ResultColumn.
        /// </summary>
        private void PrepareData(int DataType, object Context)
        {
            if (DataType == A_SERIES)
            {
                m_modifyValueLogData = m_dataMapper[A_SERIES].data;
            }
            m_DlgIF.KeyColumn = m_modifyValueLogData.ResultColumn;
        }

        /// <summary>
        /// Refreshes only a visible list, using the same filter and data steps as the display
        /// request but calling Update instead of Show.
        /// </summary>
        private void ModifyValueLogUpdate()
        {
            if (m_DlgIF == null || !m_DlgIF.IsVisible)
            {
                return;
            }

            String szFilter = "";
            int iDataType = 0;
            object Context = null;

            if (m_DlgIF.QueryFilter(false, ref szFilter, ref iDataType, ref Context))
            {
                m_DlgIF.DataSource = null;
                PrepareData(iDataType, Context);

                int iIndex = 0;
                m_DlgIF.DataSource = m_modifyValueLogData.GetData(szFilter, ref iIndex);
                m_DlgIF.Update(szFilter, iIndex);
            }
        }

        /// <summary>
        /// Decides through IsDefaultProc whether the editor sees the message at all, starting with
        /// pass-through. For any message whose WParam is VK_SPACE while Ctrl is held, it requests
        /// the full list and consumes the message.
        /// </summary>
        private void BeforeDefProc(object sender, OperateEventArgs e)
        {
            e.IsDefaultProc = true;
            {
                bool bInControl = ((Control.ModifierKeys & Keys.Control) == Keys.Control);

                if ((int)e.WParam == VK_SPACE)
                {
                    if (bInControl)
                    {
                        ModifyValueLogDisplayRequest(true);
                        e.IsDefaultProc = false;
                    }
                }
            }
            //ModifyValueLogDialogが表示された場合に処理を行う 


            if (m_DlgIF.IsVisible)
            {
                // Losing focus hides the list but leaves the message to the editor.
                if (e.Msg == WM_KILLFOCUS)
                {
                    Hide();
                    return;
                }

                if (e.Msg == WM_KEYDOWN || e.Msg == WM_SYSKEYDOWN)
                {
                    OnKeyDownBefore(e);
                    return;
                }

                if (e.Msg == WM_CHAR)
                {

                    // Return or Tab as a character confirms the selection. The value is 1 only
                    // when ItemValue equals "TRUE" under a case-sensitive comparison: "TRUE" gives
                    // 1, while "FALSE" or "true" gives 0.
                    if ((int)VK_RETURN == (int)(e.WParam) || (int)VK_TAB == (int)(e.WParam))
                    {
                        e.IsDefaultProc = false;
                        String strToken = m_DlgIF.CurrentValue;
                        String strValue = m_DlgIF.ItemValue;
                        long iValue = string.Compare(strValue, "TRUE") == 0 ? 1 : 0;
                        Decided(strToken, iValue);
                        return;
                    }
                }
                else
                {
                    // The wheel scrolls the list instead of the editor; any other message passes
                    // on unchanged.
                    if (e.Msg == WM_MOUSEWHEEL)
                    {
                        e.IsDefaultProc = false;
                        //スクロールの表示切替を行う
                        m_DlgIF.ProcessMouseWheelMessage(e.WParam, e.LParam);
                    }
                    else
                    {
                        //その他のメッセージは何もしない
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// modCtrl is true only when Ctrl is the sole modifier, whereas bInControl is true whenever
        /// Ctrl is held. Ctrl+Up and Ctrl+Down therefore return here and are left to the editor.
        /// </summary>
        private void OnKeyDownBefore(OperateEventArgs e)
        {
            bool modCtrl = EqualModifierKeyDownState(System.Windows.Forms.Keys.Control);
            bool modShift = EqualModifierKeyDownState(System.Windows.Forms.Keys.Shift);

            bool bInControl = ((Control.ModifierKeys & Keys.Control) == Keys.Control);

            if (((int)e.WParam == VK_DOWN && bInControl) ||
                    ((int)e.WParam == VK_UP && bInControl))
            {
                return;
            }

            switch ((int)(e.WParam))
            {
                // Insert is recognised but neither handled nor consumed.
                case VK_INSERT:
                    {
                        break;
                    }
                case VK_DOWN:
                    {
                        e.IsDefaultProc = false;
                        // Up and Down move the list's current row and are kept from the editor.
                        m_DlgIF.CurrentRow++;
                        break;
                    }
                case VK_UP:
                    {
                        e.IsDefaultProc = false;
                        m_DlgIF.CurrentRow--;
                        break;
                    }
                case VK_PRIOR:
                    {
                        OnPageUp(e, modCtrl);
                        break;
                    }
                case VK_NEXT:
                    {
                        OnPageDown(e, modCtrl);
                        break;
                    }
                // Escape, VK_CANCEL and the application key close the list and are consumed.
                case VK_ESCAPE:
                case VK_CANCEL:
                case VK_APPS:
                    {
                        Hide();
                        e.IsDefaultProc = false;
                        break;
                    }
                // Only consumed here; the selection itself is confirmed by the WM_CHAR branch in
                // BeforeDefProc.
                case VK_TAB:
                case VK_RETURN:
                    {
                        if (m_DlgIF.IsVisible)
                        {
                            e.IsDefaultProc = false;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// True only when key is exactly the set of held modifiers. With Ctrl alone, Control ^
        /// Control is 0, so the result is true. With Ctrl and Shift held, Control ^ (Control|Shift)
        /// leaves Shift, so the result is false.
        /// </summary>
        private bool EqualModifierKeyDownState(System.Windows.Forms.Keys key)
        {
            return ((key ^ System.Windows.Forms.Control.ModifierKeys) == 0);
        }

        /// <summary>
        /// Always consumes Page Up. With Ctrl as the only modifier it jumps to the first row;
        /// otherwise it scrolls one page.
        /// </summary>
        private void OnPageUp(OperateEventArgs e, bool bCtrlOnly)
        {
            e.IsDefaultProc = false;
            if (bCtrlOnly)
            {
                m_DlgIF.scrollStart();   //開始行へ移動
            }
            else
            {
                m_DlgIF.scrollPageUp();   //前へ１Page前へ移動
            }
        }

        /// <summary>
        /// Mirrors OnPageUp: Ctrl alone jumps to the last row, otherwise it scrolls one page down.
        /// </summary>
        private void OnPageDown(OperateEventArgs e, bool bCtrlOnly)
        {
            e.IsDefaultProc = false;
            if (bCtrlOnly)
            {
                m_DlgIF.scrollEnd();   //終了行へ移動
            }
            else
            {
                m_DlgIF.scrollPageDown();   //後へ１Page移動
            }
        }

        /// <summary>
        /// Runs only after the editor has processed the message, so the list reacts to the editor's
        /// updated text. Typed characters open or refresh the list, cancel characters hide it,
        /// Ctrl+Space characters are ignored, and WM_SETTEXT opens a hidden list.
        /// </summary>
        private void AfterDefProc(object sender, OperateEventArgs e)
        {
            if (e.Msg == WM_KEYDOWN || e.Msg == WM_SYSKEYDOWN)//●キー「押された」
            {
                OnKeyDownAfter(e);
                return;
            }
            if (e.Msg == WM_CHAR || e.Msg == WM_IME_CHAR)
            {
                bool bInControl = ((Control.ModifierKeys & Keys.Control) == Keys.Control);
                if ((int)VK_ESCAPE == (int)e.WParam || (int)VK_CANCEL == (int)e.WParam || (int)VK_APPS == (int)e.WParam)
                {
                    Hide();
                    return;
                }
                else if ((int)VK_SPACE == (int)e.WParam && bInControl)
                {
                    // 空白
                    return;
                }

                UpdateVisibility();
                return;
            }
            if (WM_SETTEXT == e.Msg)
            {
                if (!m_DlgIF.IsVisible)
                {
                    ModifyValueLogDisplayRequest(false);
                }
            }
        }

        /// <summary>
        /// Chooses between opening a hidden list and refreshing a visible one, so callers need not
        /// check visibility first.
        /// </summary>
        private void UpdateVisibility()
        {
            if (!m_DlgIF.IsVisible)
            {
                ModifyValueLogDisplayRequest(false);
            }
            else
            {
                ModifyValueLogUpdate();
            }
        }


        /// <summary>
        /// While the list is hidden, Delete and Backspace open it. Left, Right, Home and End reach
        /// ModifyValueLogUpdate, which returns at once for a hidden list, so they only refresh a
        /// visible one.
        /// </summary>
        private void OnKeyDownAfter(OperateEventArgs e)
        { 
            if (((int)e.WParam == VK_LEFT) ||
                ((int)e.WParam == VK_RIGHT) ||
                ((int)e.WParam == VK_HOME) ||
                ((int)e.WParam == VK_END) ||
                ((int)e.WParam == VK_DELETE) ||
                ((int)e.WParam == VK_BACK))
            {
                if (!m_DlgIF.IsVisible)
                {
                    if ((VK_DELETE == (int)e.WParam) || (VK_BACK == (int)e.WParam))
                    {
                        ModifyValueLogDisplayRequest(false);
                        return;
                    }
                }
                ModifyValueLogUpdate();
            }
        }

        /// <summary>
        /// Connects ProjectClosed once, without bubbling, to the first SystemStatus element under
        /// the SystemInfo root.
        /// </summary>
        private void SetSlotId()
        {
            if (m_slotIdProject != 0 || m_sigHandler == null)
            {
                return;
            }

            using (EntityProvider entProvider = new EntityProvider())
            {
                IElement[] elements = ((IElement)entProvider.FindRoot("SystemInfo")).FindDescendants(SystemInfo.Types.SystemStatus);
                m_slotIdProject = elements[0].Connect(m_sigHandler.CreateSlot(new CallBack(ProjectClosed), Events.ProjectClosed, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling));
            }
        }

        /// <summary>
        /// Finds the first logged entry whose name, as given by the current data object, equals
        /// ItemName. It then sets the monitor's modify value log to ItemValue narrowed to int and
        /// requests a modify of that entry. With no match nothing is sent, and any exception is
        /// swallowed.
        /// </summary>
        private void Decided(String ItemName, long ItemValue)
        {
            try
            {
                IElement entityRoot = (IElement)new EntityProvider().FindRoot("SystemInfo");
                IElement MonitorStatus = entityRoot.FindDescendants(SystemInfo.Types.MonitorStatus)[0];
                IMonitorStatus iMonitorStatus = MonitorStatus as IMonitorStatus;
                List<MODIFYVALUELOG> lMODIFYVALUELOG = new List<MODIFYVALUELOG>();
                iMonitorStatus.GetModifyValueLog(ref lMODIFYVALUELOG);
                foreach (MODIFYVALUELOG data in lMODIFYVALUELOG)
                {
                    if (ItemName == m_modifyValueLogData.GetDataName(data.info))
                    {
                        IMonitorController mon;
                        new ServiceProvider().ProvideService<IMonitorController>(out mon);
                        mon.SetModifyValueLog((int)ItemValue);
                        // Copies the entry's identifying fields into the request, casting DataKind
                        // to WatchDataKind.
                        ST_AUTO_REGIST_INFO info = new ST_AUTO_REGIST_INFO();
                        info.DataKind = (WatchDataKind)data.info.DataKind;
                        info.ElementID = data.info.ElementID;
                        info.DataName = data.info.DataName;
                        info.BodyElementID = data.info.BodyElementID;
                        mon.ModifyValue(info);
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        #region IVersionable の実装
        public Version InstanceVersion
        {
            get { return _instVersion; }
        }

        public Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        public Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }
        #endregion

        /// <summary>
        /// Registers one data type under A_SERIES with a factory; the object itself is built later
        /// by CreateData.
        /// </summary>
        private void InitializeDataMapper()
        {
            m_dataMapper = new Dictionary<int, ModifyValueLogDataBase>();
            m_dataMapper.Add(A_SERIES, new ModifyValueLogDataBase(() => new ModifyValueLogData()));
        }

        #region IModifyValueLog の実装
        /// <summary>
        /// An entry matches when all bits of its key are set in type: for key K, type K or K
        /// combined with other bits matches, but type 0 does not. A matching entry's object is
        /// created on first use and initialised with initData on every call, then the list is
        /// opened or refreshed.
        /// </summary>
        public void CreateData(int type, object initData)
        {
            foreach (KeyValuePair<int, ModifyValueLogDataBase> pair in m_dataMapper)
            {
                if (pair.Key == (pair.Key & type))
                {
                    if (pair.Value.data == null)
                    {
                        pair.Value.data = pair.Value.create();
                    }
                    pair.Value.data.Initialize(initData);
                }
            }
            UpdateVisibility();
        }
        #endregion

        /// <summary>
        /// Disposes each created data object and leaves the mapper null; ProjectClosed checks for
        /// that null.
        /// </summary>
        private void DisposeData()
        {
            if (m_dataMapper != null)
            {
                foreach (KeyValuePair<int, ModifyValueLogDataBase> pair in m_dataMapper)
                {
                    if (pair.Value.data != null)
                    {
                        ((IDisposable)pair.Value.data).Dispose();
                    }
                    pair.Value.data = null;
                }
                m_dataMapper.Clear();
                m_dataMapper = null;
            }
        }

        /// <summary>
        /// Pairs a lazily created data object with the factory that builds it; inside the
        /// controller this nested type hides the abstract class of the same name.
        /// </summary>
        private class ModifyValueLogDataBase
        {
            public IModifyValueLogData data;
            public Func<IModifyValueLogData> create;

            public ModifyValueLogDataBase(Func<IModifyValueLogData> create)
            {
                this.data = null;
                this.create = create;
            }
        }

        /// <summary>
        /// For non-null arguments, unbinds the dialog and clears the rows of every created data
        /// object, keeping the objects for reuse; returns true in all cases.
        /// </summary>
        private bool ProjectClosed(IElement sender, SignalArgs e)
        {
            if (e!= null)
            {
                m_DlgIF.DataSource = null;
                if (m_dataMapper != null)
                {
                    foreach (KeyValuePair<int, ModifyValueLogDataBase> pair in m_dataMapper)
                    {
                        if (pair.Value != null && pair.Value.data != null)
                        {
                            pair.Value.data.InvalidateData();
                        }
                    }
                }
            }
            return true;
        }
    }
}
