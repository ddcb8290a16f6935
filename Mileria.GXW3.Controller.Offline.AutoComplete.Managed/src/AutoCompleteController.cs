/*
 * Connects an editor window to a pop-up auto-complete dialog and keeps its candidate list in step
 * with typing, caret moves and project changes. Register subscribes to entity signals, creates the
 * dialog once, and attaches a Listener to the editor so that BeforeDefProc sees each window
 * message before default processing and AfterDefProc sees it after. Those handlers call
 * AutoCompleteDisplayRequest to open the list, AutoCompleteUpdate to refresh it, or Hide to close
 * it. Both open and refresh build the candidates through PrepareData, which picks a base data
 * source from a DataType bit mask and merges the per-type sources cached in m_dataMapper. The
 * signal handlers invalidate or refresh that cache, and Dispose disconnects every slot and
 * releases it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Types = Mileria.GXW3.Entity.Managed.Base.Types;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>
    /// Provides an interface for the AutoComplete's componental function such as Show / Hide / Insert / etc.
    /// This controller is a service of GXW.
    /// </summary>
    public class AutoCompleteController : IAutoCompleteController, IService, IVersionable, IDisposable
    {
        #region Win32 Constants
        /// <summary>
        /// Standard Win32 window-message identifiers, compared against OperateEventArgs.Msg in
        /// BeforeDefProc and AfterDefProc.
        /// </summary>
        const int WM_KEYDOWN = 0x100;
        const int WM_SYSKEYDOWN = 0x0104;
        const int WM_KILLFOCUS = 0x8;
        const int WM_CHAR = 0x102;
        const int WM_IME_CHAR = 0x286;
        const int WM_LBUTTONDOWN = 0x201;
        const int WM_RBUTTONDOWN = 0x204;
        const int WM_MBUTTONDOWN = 0x207;
        const int WM_MOUSEWHEEL = 0x20A;
        const int WM_SIZE = 0x005;
        const int WM_MOVE = 0x003;
        const int WM_WINDOWPOSCHANGING = 0x46;
        const int WM_PAINT = 0xF;
        const int WM_SETTEXT = 12;
        const int WM_KEYUP = 0x101;
        const int WM_GETDLGCODE = 0x87;
        /// <summary>
        /// Virtual-key codes, compared against WParam. For WM_CHAR the same numbers match the
        /// control characters, for example VK_RETURN 0x0D is carriage return, VK_TAB 0x09 is tab
        /// and VK_BACK 0x08 is backspace, so one switch serves both key and character messages.
        /// </summary>
        const int VK_TAB = 0x9;
        const int VK_ESCAPE = 0x1B;
        const int VK_LEFT = 0x25;
        const int VK_UP = 0x26;
        const int VK_RIGHT = 0x27;
        const int VK_DOWN = 0x28;
        const int VK_RETURN = 0x0D;
        const int VK_OEM_1 = 0xBA;
        const int VK_CONTROL = 0x0011;
        const int VK_SPACE = 0x20;
        const int VK_CANCEL = 0x03;
        const int VK_APPS = 0x5D;
        const int VK_DELETE = 0x2E;
        const int VK_INSERT = 0x2D;

        const int VK_PRIOR = 0x21;  //Page Up key
        const int VK_NEXT = 0x22;  //Page Down key
        const int VK_END = 0x23;  //End key
        const int VK_HOME = 0x24;  //Home key
        const int VK_BACK = 0x08;  //BackSpace key
        #endregion Win32 Constants

        // Dispose判定
        private bool m_bDisposed = false;

        #region Call from controller user
        /// <summary>
        /// AutoCompleteControllerからのコールバック
        /// </summary>
        private IAutoCompleteCallback m_callback;

        /// <summary>
        /// AutoCompleteダイアログ (COMオブジェクト)
        /// </summary>
        Mileria.GXW3.Dialog.AutoComplete.IAutoComplete m_DlgIF;

        #region For Redraw
        /// <summary>
        /// AutoCompleteダイアログを表示するコントロールの情報
        /// </summary>
        Listener m_listener;
        #endregion

        #endregion

        /// <summary>
        /// AutoComplete対象データ
        /// </summary>
        private IAutoCompleteData m_autoCompleteData;

        /// <summary>
        /// Signalを購読するSignalHnadler
        /// </summary>
        private SignalHandler m_sigHandler;

        /// <summary>
        /// Signal接続ID
        /// </summary>
        private ulong m_slotIdProject;

        /// <summary>
        /// Signal接続ID
        /// </summary>
		private ulong m_slotIdChangePlcType;

		/// <summary>
        /// Signal接続ID (for プロジェクト削除)
        /// </summary>
        private ulong m_slotIdProjectDeleted;

        /// <summary>
        /// Signal接続ID (for オプション変更)
        /// </summary>
        private ulong m_slotOptionId;

        /// <summary>
        /// UnitFBライブラリ更新通知接続ID
        /// </summary>
        private ulong m_slotIdUpdatedUnitFB;

        /// <summary>
        /// パーツセレクション更新通知実行ID
        /// </summary>
        private ulong m_slotIdUpdatedPartsSelection;

        /// <summary>
        /// オートコンプリートの常時表示状態
        /// </summary>
        private bool m_bShowForced = false;

        /// <summary>
        /// 全データ表示状態
        /// </summary>
        private bool m_bAllDataShown = false;

        /// <summary>
        /// Projectを閉じている時かどうか
        /// </summary>
        private bool m_bProjectClosing = false;

        /// <summary>
        /// PCタイプ変更通知文字列
        /// </summary>
        private const string Set_PcType = "SetPcType";

        /// <summary>
        /// UnitFB通知種別キー
        /// </summary>
        private const string UnitFB_NotifyType = "NotifyType";

        /// <summary>
        /// パーツセレクション更新通知キー
        /// </summary>
        private const string PartsSelection_Notify = "PartsSelection";

        /// <summary>
        /// Maps each DataType flag to an entry holding a factory and a lazily created data source.
        /// CreateData and CreateInstance fill the entries whose key bits are all inside the
        /// requested mask. MergeData folds those entries into the current list, and the signal
        /// handlers invalidate or refresh them. DisposeData disposes the entries and sets this
        /// field to null, after which the handlers skip it.
        /// </summary>
        private Dictionary<int, AutoCompleteData> m_dataMapper;

        /// <summary>
        /// Name set shared by every CopyCompleteData and Merge call in one preparation pass.
        /// PrepareData and PrepareDataForOpenIF clear it before building a list, and the display
        /// paths clear it again after showing, so nothing carries over between requests.
        /// </summary>
        private HashSet<string> m_names;

        #region IService members
        /// <summary>
        /// Return the version of AutoCompleteController.
        /// </summary>
        public Version InstanceVersion
        {
            get
            {
                return _instVersion;
            }
        }

        /// <summary>
        /// Return the minimum version of DomainConnector that is compatible with AutoCompleteController.
        /// </summary>
        public Version MinAppVersion
        {
            get
            {
                return _minAppVersion;
            }
        }

        /// <summary>
        /// Return the maximum version of DomainConnector that is compatible with AutoCompleteController.
        /// </summary>
        public Version MaxAppVersion
        {
            get
            {
                return _maxAppVersion;
            }
        }

        #endregion IService members

        /// <summary>
        /// Save instance version info in correspondingly named member.
        /// </summary>
        protected Version _instVersion = new Version(1, 0, 100, 0);

        /// <summary>
        /// Save minimum version of DomainConnector compatible with AutoCompleteController in correspondingly named member.
        /// </summary>
        protected Version _minAppVersion = new Version(-1, -1, -1, -1);

        /// <summary>
        /// Save maximum version of DomainConnector compatible with AutoCompleteController in correspondingly named member.
        /// </summary>
        protected Version _maxAppVersion = new Version(-1, -1, -1, -1);

        #region IDisposable members

        /// <summary>
        /// Finalizer of AutoCompleteController class.
        /// </summary>
        /// <remarks>
        /// Finalizer calls Dispose(), so explicit call to Dispose is not strictly necessary.
        /// </remarks>
        ~AutoCompleteController()
        {
            // The finalizer passes false, so only m_bDisposed is set. Disconnecting slots and
            // disposing cached data touch other managed objects, which may already be finalized by
            // then, so that work runs only from Dispose().
            Dispose(false);
        }

        /// <summary>
        /// Disposal function of AutoCompleteController class.
        /// Makes this class disposalbe.
        /// </summary>
        /// <remarks>
        /// Calls finalizer and suppress to call finalizer again.
        /// </remarks>
        public void Dispose()
        {
            Dispose(true);
            // After the full cleanup has run, the finalizer would have nothing left to do, so it
            // is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Actual dispose function of AutoCompleteController class.
        /// </summary>
        /// <param name="disposing">
        /// The flag to indicate whether this function is called from Dispose() or finalizer.
        /// <para>true: called from Dispose().</para>
        /// <para>false: called from finalizer.</para>
        /// </param>
        private void Dispose(bool disposing)
        {
            // This guard turns repeated Dispose calls into no-ops. The flag is set on both paths,
            // so a finalizer run after Dispose does nothing.
            if (!m_bDisposed)
            {
                if (disposing)
                {

                    // シグナルハンドラ解放
                    if (null != m_sigHandler)
                    {
                        // Disposes the handler that created every slot. The slot IDs are still
                        // disconnected afterwards, each from the same element it was connected to.
                        m_sigHandler.Dispose();
                        m_sigHandler = null;
                    }

                    // 表示IF解放
                    if (m_listener != null)
                    {
                        m_listener.Dispose();
                        m_listener = null;
                    }

                    // プロジェクト情報の監視を解除する
                    if (m_slotIdProject != 0)
                    {
                        // The system-status slot was connected in the constructor to the first
                        // SystemStatus element. Index 0 is looked up again here to disconnect it,
                        // and the ID is reset to 0 so a later pass skips this block.
                        using (EntityProvider provider = new EntityProvider())
                        {
                            // ルート取得
                            IRoot rootSystemInfo = provider.FindRoot("SystemInfo");
                            // SystemStatus取得
                            IElement[] versions = rootSystemInfo.FindDescendants(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.SystemStatus);
                            // プロジェクトの更新と削除の監視を解除する
                            versions[0].Disconnect(m_slotIdProject);
                            m_slotIdProject = 0;
                        }
                    }

					//Your PLC Type will change. Connection release
	                if (m_slotIdChangePlcType != 0)
	                {
		                // The PLC-type slot from Register sits on the first Project descendant
		                // under the Project root, so the same lookup is repeated here to
		                // disconnect it.
		                using (EntityProvider projectProvider = new EntityProvider())
		                {
							// ルート取得
							IRoot projectRoot = projectProvider.FindRoot("Project");

							IElement versions = projectRoot.FindFirstDescendant(ProjectInfo.Project.Types.Project);
			                versions.Disconnect(m_slotIdChangePlcType);
							m_slotIdChangePlcType = 0;
						}
		            }

                    // The remaining blocks each mirror one connect in Register. Each finds the
                    // same element under the Project root (CommonOption, the UnitFB library,
                    // PartsSelection), disconnects it by the stored ID and zeroes that ID.
                    if (m_slotOptionId != 0)
                    {
                        using (EntityProvider optionProvider = new EntityProvider())
                        {
                            IRoot projectRoot = optionProvider.FindRoot("Project");
                            IElement commonOption = projectRoot.FindFirstDescendant(ProjectInfo.Option.Types.CommonOption);
                            commonOption.Disconnect(m_slotOptionId);
                            m_slotOptionId = 0;
                        }
                    }

                    // UnitFB library slot, connected in Register.
                    if (m_slotIdUpdatedUnitFB != 0)
                    {
                        using (EntityProvider prjRootProvider = new EntityProvider())
                        {
                            IRoot prjRootEntity = prjRootProvider.FindRoot("Project");
                            IElement UnitFBLibrary = prjRootEntity.FindFirstDescendant(ProjectInfo.Functions.Library.Types.UnitFB);
                            UnitFBLibrary.Disconnect(m_slotIdUpdatedUnitFB);
                            m_slotIdUpdatedUnitFB = 0;
                        }
                    }

                    // PartsSelection slot, connected in Register.
                    if (m_slotIdUpdatedPartsSelection != 0)
                    {
                        using (EntityProvider prjRootProvider = new EntityProvider())
                        {
                            IRoot prjRootEntity = prjRootProvider.FindRoot("Project");
                            IElement partsSelection = prjRootEntity.FindFirstDescendant(ProjectInfo.DockingWindow.Types.PartsSelection);
                            partsSelection.Disconnect(m_slotIdUpdatedPartsSelection);
                            m_slotIdUpdatedPartsSelection = 0;
                        }
                    }

                    // 各情報のDisposeを行う
                    DisposeData();
                }
                // Set outside the disposing branch, so the finalizer path also marks the object as
                // disposed.
                m_bDisposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Constructor of AutoCompleteController.
        /// </summary>
        public AutoCompleteController()
        {
            // The mapper is built before any slot is connected. This way CreateData,
            // CreateInstance and the signal handlers find every DataType entry, each with no data
            // created yet.
            InitializeDataMapper();

            // Entity signal handler
            m_sigHandler = new SignalHandler();
            // Only the system-status signal is hooked at construction; the project-level signals
            // are connected in Register. The slot lands on the first SystemStatus element, and
            // OnSystemStatusUpdated invalidates the cache when a window close starts.
            using ( EntityProvider prjRootProvider = new EntityProvider() )
            {
                // ルート取得
                IRoot rootSystemInfo = prjRootProvider.FindRoot("SystemInfo");
                // SystemStatus取得
                IElement[] versions = rootSystemInfo.FindDescendants(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.SystemStatus);
                // Registers event.
                m_slotIdProject = versions[0].Connect(m_sigHandler.CreateSlot(
                        new CallBack(OnSystemStatusUpdated), Events.Updated, Types.NoBubbling));
            }
        }

        /// <summary>
        /// Attaches the controller to the editor behind callback. While a project close is in
        /// progress (m_bProjectClosing) the whole call is skipped. Each signal slot is connected
        /// only while its ID is 0, so repeated calls for several editors share one subscription.
        /// ProjectDeleted resets the IDs to 0, so the next Register reconnects. The callback and
        /// listener parent are replaced on every call, so the last registered editor receives all
        /// queries and decisions.
        /// </summary>
        public void Register(IAutoCompleteCallback callback)
        {
            if (m_bProjectClosing)
            {
                return;
            }
            // The project-deleted slot sits on the Project root itself. Its ID also gates
            // m_bProjectClosing in ProjectClosed.
            if (0 == m_slotIdProjectDeleted)
            {
                using (EntityProvider prjRootProvider = new EntityProvider())
                {
                    // プロジェクトルート取得
                    IRoot prjRootEntity = prjRootProvider.FindRoot("Project");
                    // slotはDisconnet()するまで有効
                    m_slotIdProjectDeleted = prjRootEntity.Connect(m_sigHandler.CreateSlot(
                                new CallBack(ProjectDeleted), Events.Deleted,Types.NoBubbling ));
                }
            }
			// PLC-type changes arrive as Updated signals on the Project entity; AfterChangePlcType
			// filters them by key.
			if (0 == m_slotIdChangePlcType)
	        {
				using (EntityProvider projectProvider = new EntityProvider())
				{
					// プロジェクトルート取得
					IRoot projectRoot = projectProvider.FindRoot("Project");
					// ルート配下のプロジェクトエンティティ取得
					IElement projectInfo = (projectRoot.FindFirstDescendant(ProjectInfo.Project.Types.Project));
					// Slot is until Disconnet is performed 
					// プロジェクトの更新時通知を接続する
					m_slotIdChangePlcType = projectInfo.Connect(m_sigHandler.CreateSlot(
							new CallBack(this.AfterChangePlcType), Events.Updated, Types.NoBubbling));
		        }
			}
            // Option changes arrive as Updated signals on CommonOption and are routed to
            // OptionChanged.
            if (0 == m_slotOptionId)
            {
                using (EntityProvider optionProvider = new EntityProvider())
                {
                    IRoot projectRoot = optionProvider.FindRoot("Project");
                    IElement commonOption = projectRoot.FindFirstDescendant(ProjectInfo.Option.Types.CommonOption);
                    m_slotOptionId = commonOption.Connect(m_sigHandler.CreateSlot(
                            new CallBack(this.OptionChanged), Events.Updated, Types.NoBubbling));
                }
            }
            // Updates to the UnitFB library entity are routed to OnUpdatedUnitFB.
            if (0 == m_slotIdUpdatedUnitFB)
            {
                using (EntityProvider prjRootProvider = new EntityProvider())
                {
                    IRoot prjRootEntity = prjRootProvider.FindRoot("Project");
                    IElement UnitFBLibrary = prjRootEntity.FindFirstDescendant(ProjectInfo.Functions.Library.Types.UnitFB);
                    m_slotIdUpdatedUnitFB = UnitFBLibrary.Connect(m_sigHandler.CreateSlot(
                            new CallBack(this.OnUpdatedUnitFB), Events.Updated, Types.NoBubbling));
                }
            }
            // Updates to the PartsSelection entity are routed to OnUpdatedPartsSelection.
            if (0 == m_slotIdUpdatedPartsSelection)
            {
                using (EntityProvider prjRootProvider = new EntityProvider())
                {
                    IRoot prjRootEntity = prjRootProvider.FindRoot("Project");
                    IElement partsSelection = prjRootEntity.FindFirstDescendant(ProjectInfo.DockingWindow.Types.PartsSelection);
                    m_slotIdUpdatedPartsSelection = partsSelection.Connect(m_sigHandler.CreateSlot(
                            new CallBack(this.OnUpdatedPartsSelection), Events.Updated, Types.NoBubbling));
                }
            }

			// Every later QueryPosition, QueryFilter, QueryShow and Decided call goes to this
			// callback.
			m_callback = callback;
			// The dialog is created once and reused across editors. Its Decided event routes a
			// chosen row to AutoCompleteDecided. The font and footer caption come from the
			// resource adapter, so they are set only at creation.
			if (null == m_DlgIF)
            {
                m_DlgIF = new Mileria.GXW3.Dialog.AutoComplete.AutoCompleteDialog();
                m_DlgIF.Decided += new Mileria.GXW3.Dialog.AutoComplete.AutoCompleteDecidedEventHandler(AutoCompleteDecided);

                // AutoComplete Dialog Fontにリソース内Font情報を適用する
                m_DlgIF.ChangeFontInControl(Singleton<ResourceAdapter>.Instance.GetFontName());
                // Footer caption text from the string table.
                m_DlgIF.FooterSettingCaption = Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID.ID10200);
            }

            // The listener is created only once; it and its event hookups are reused by later
            // Register calls. Its IsVisible query reports the dialog's visibility.
            if (m_listener == null)
            {
                #region Setting message processing
                m_listener = new Listener();
                m_listener.BeforeDefProc += new OperateEventHandler(BeforeDefProc);
                m_listener.AfterDefProc += new OperateEventHandler(AfterDefProc);
                m_listener.IsVisible += delegate(object s, OperateEventArgs e)
                {
                    e.IsVisible = m_DlgIF.IsVisible;
                };
                #endregion
            }
            // Attaches the listener to the current editor's window handle, so that editor's
            // messages pass through BeforeDefProc and AfterDefProc.
            m_listener.SetParent(m_callback.EditorHandle);
        }

        /// <summary>
        /// Does nothing until Register has created the dialog, or once the dialog reports
        /// IsDestruct. Otherwise passes both filter strings to the dialog. It leaves m_bShowForced
        /// and m_bAllDataShown untouched; AutoCompleteDisplayRequest sets those.
        /// </summary>
        public void Show(string token,string subToken)
        {
            // Enforced termination
            if(null == m_DlgIF || m_DlgIF.IsDestruct)
            {
                return;
            }
			m_DlgIF.Show(token, subToken);
        }

        /// <summary>
        /// Under the same guard as Show, hides the dialog and clears both show flags. The next
        /// request then starts as a normal, option-governed display.
        /// </summary>
        public void Hide()
        {
            // Enforced termination 
            if (null == m_DlgIF || m_DlgIF.IsDestruct)
            {
                return;
            }
            m_DlgIF.HideDialog();
            m_bShowForced = false;
            m_bAllDataShown = false;
        }

        /// <summary>
        /// Simulates a Delete key-down by building an event that carries only WParam = VK_DELETE.
        /// It runs the post-keydown logic, which rechecks the display conditions and then either
        /// hides the list or refreshes its contents.
        /// </summary>
        public void DeleteKey()
        {
            this.OnKeyDownAfter(new OperateEventArgs{WParam = (IntPtr)VK_DELETE});
        }      

        /// <summary>
        /// Returns false before Register has created the dialog.
        /// </summary>
        public bool IsVisible()
        {
            bool bResult = false;
            if (null != m_DlgIF)
            {
                bResult = m_DlgIF.IsVisible;
            }
            return bResult;
        }

        /// <summary>
        /// Forwards the argument box to the dialog; does nothing before Register.
        /// </summary>
        public void SetLDArgmentBox(Form ldArgmentBox)
        {
            if (null != m_DlgIF)
            {
                m_DlgIF.SetLDArgmentBox(ldArgmentBox);
            }
        }
        /// <summary>
        /// Hit-tests the point against the dialog, or returns false when no dialog exists yet.
        /// </summary>
        public bool IsMouseInAutoDialog(Point mousePoint)
        {
            bool bResult = false;
            if (null != m_DlgIF)
            {
                bResult = m_DlgIF.IsMouseInAutoDialog(mousePoint);
            }
            return bResult;
        }

        /// <summary>
        /// 命令文字列かどうか判定する
        /// </summary>
        /// <param name="Filter"></param>
        /// <param name="m_elementID"></param>
        /// <returns></returns>
        public bool IsInstruction( string Filter, ulong m_elementID )
        {
            // Prepares the LD built-in library data with the given filter, no context and no
            // show-all. It returns true whenever the prepared source yields a non-null data
            // object; the row count is not checked. PrepareData writes m_DlgIF.KeyColumn, so the
            // dialog must already exist, that is, Register must have run.
            bool bResult = false;
            int DataType = AutoCompleteDataType.LDBuildinLib;
            bool IsInstantiatedAutoCompleteData = false;

            PrepareData( DataType, null, null, Filter, false, out IsInstantiatedAutoCompleteData );
            if ( null != m_autoCompleteData )
            {
                object Data = m_autoCompleteData.GetData();

                if ( null != Data )
                {
                    // 命令候補が存在するかどうか
                    bResult = true;
                }
            }
            return bResult;
        }
        #region Implementation of message processing and interface

        /// <summary>
        /// A row chosen in the dialog is passed to the callback with its name, comment and at-sign
        /// value. The list is then hidden, which also clears the show flags.
        /// </summary>
        private void AutoCompleteDecided(object sender, Mileria.GXW3.Dialog.AutoComplete.AutoCompleteDecidedEventArgs e)
        {
            // Notification of decision 
            m_callback.Decided(e.ItemName, e.ItemComment, e.ItemAtSign);
            Hide();
        }
        /// <summary>
        /// AutoCompleteDisplayRequest
        /// </summary> 
        /// <param name="bAllData"></param>
        public void AutoCompleteDisplayRequest(bool bAllData)
        {
            // A normal request (bAllData false), or an all-data request when the full list is
            // already shown, stops if the dialog is missing or already visible. An all-data
            // request while a filtered list is open therefore falls through and rebuilds that list
            // with all data.
            if ((false == bAllData) || (true == m_bAllDataShown))
            {
                if (null == m_DlgIF || true == m_DlgIF.IsVisible)
                {
                    return;
                }
            }
            // 移動できない場所では表示しない
            if ((false != bAllData) || (false != this.QueryShow(false)))
            {
                Point CursorPoint;
                CursorPoint = new Point();
                Int32 LineHeight = 0;
                // Nothing happens unless the callback reports a caret position and line height.
                if (m_callback.QueryPosition(ref CursorPoint, ref LineHeight))
                {
                    // When you have the right to display auto-complete 
                    // Returns the position of the cursor

                    #region Dialog display
                    m_DlgIF.MoveToFit(CursorPoint, LineHeight); //Specify the cursor coordinates

                    #region Dialog content update
                    // QueryFilter fills these locals by reference; they start empty so that a
                    // refusal leaves nothing half-set.
                    string Filter = "";

                    int DataType = 0;
                    System.Collections.Generic.Dictionary<int, int> DataTypeExtension = new System.Collections.Generic.Dictionary<int, int>();
                    object Context = null;
                    // Requests unfiltered data only for an all-data request, and only when the
                    // dialog is already visible, the option is on, or the callback would not show
                    // a normal list. Example: Ctrl+Space with the option off, QueryShow true and
                    // the dialog hidden gives false, so the callback still filters normally.
                    bool bShowAllData = bAllData && (m_DlgIF.IsVisible || m_callback.QueryOption() || !m_callback.QueryShow());
                    // QueryFilter supplies the filter text, the DataType bit mask, per-type
                    // sub-type values and a context. When it returns false, no list is built or
                    // shown, but the dialog still moves to the caret below.
                    if (m_callback.QueryFilter(bShowAllData, ref Filter, ref DataType, ref DataTypeExtension, ref Context))
                    {
                        // Cancel if there is no target for processing 
                        if ((true == bAllData) && (1 == DataType) && (false == this.QueryShow(false)))
                        {
                            return;
                        }
                        // Detaches the dialog from the previous table before PrepareData replaces
                        // m_autoCompleteData, then binds it to the new result.
                        m_DlgIF.DataSource = null;
                        bool IsInstantiatedAutoCompleteData = false;
                        PrepareData(DataType, DataTypeExtension, Context, Filter, bShowAllData, out IsInstantiatedAutoCompleteData);
                        m_DlgIF.DataSource = m_autoCompleteData.GetData();

                        // Reapplies the title, column and status-bar option switches every time,
                        // so option changes show up on the next display.
                        UpdateDialogVisibility();

                        //選択された型が一つだった場合のみ、TypeFilter使用する型以外は"" 
                        //Use Type Filter only when there is one type selected. Except the type to use is ""
                        BitArray bitArray = new BitArray(BitConverter.GetBytes(DataType));
                        // Counts the set bits of the 32-bit DataType across its four bytes.
                        // Example: 0x0006 has two bits, so SubFilter is empty; a mask with exactly
                        // one bit uses the prepared source's SubFilter.
                        Int32 Cnt = 0;
                        foreach (bool bit in bitArray)
                        {
                            if (bit)
                            {
                                Cnt++;
                            }
                        }
                        string SubFilter = ((1 == Cnt) ? m_autoCompleteData.SubFilter : string.Empty);

                        // Goes through Show's guard, so a destructed dialog is skipped.
                        Show(Filter, SubFilter);

                        // m_bShowForced makes later QueryShow calls ignore the option while this
                        // forced list is open. m_bAllDataShown makes a repeated Ctrl+Space return
                        // early at the top of this method.
                        m_bShowForced = bAllData;
                        m_bAllDataShown = bAllData;

                        #region 後処理
                        // 表示処理後にthis.Dispose()してはならない！！
                        if (null != m_autoCompleteData)
                        {
                            // Every PrepareData branch sets this flag to true, so the source
                            // prepared for this showing is invalidated and disposed here, after
                            // its data has been handed to the dialog.
                            if (true == IsInstantiatedAutoCompleteData)
                            {
                                m_autoCompleteData.InvalidateData();
                                m_autoCompleteData.Dispose();
                            }

                            // AutoCompleteDataの再利用を防ぐ目的
                            m_autoCompleteData = null;
                        }
                        // Clears the names collected during preparation, so the next request
                        // starts empty.
                        if (null != m_names)
                        {
                            m_names.Clear();
                        }
                        #endregion
                    }
                    #endregion

                    // Fits the dialog to the caret again now that the list content has been
                    // replaced.
                    m_DlgIF.MoveToFit(CursorPoint, LineHeight);
                    #endregion
                }
            }
        }

        /// <summary>
        /// 自動補完リストのデータ設定処理(共通処理)
        /// </summary>
        /// <param name="DataType"></param>
        private void PrepareData(int DataType, Dictionary<int, int> subTypes, object Context, string Filter, bool bShowAllData, out bool bInstantiatedAutoCompleteData)
        {
            // Stays false when no CommonOption is found; otherwise it takes the
            // AutoCompleteVisibleComment option, which every CopyCompleteData and Merge call below
            // receives.
            bool bIsVisibleComment = false;

            #region OPTION項目取得
            using (EntityProvider option = new EntityProvider())
            {
                // AutoComplete
                ICommonOption opt =
                    (option.FindRoot("Project").FindFirstDescendant(ProjectInfo.Option.Types.CommonOption))
                    as ICommonOption;
                if (null != opt)
                {
                    bIsVisibleComment = opt["AutoCompleteVisibleComment"];
                }
            }
            #endregion

            // Created on first use, then cleared on every call.
            if (null == m_names)
            {
                m_names = new HashSet<string>();
            }
            else
            {
                m_names.Clear();
            }

            // A fresh table for every call; CopyCompleteData fills it as the base list.
            DataTable autoCompleteData = new DataTable();
            // Exact matches on dedicated DataType values build a single source with no option
            // filtering and no merge. Any other mask falls to default, where bits are tested and
            // cached sources are merged.
            switch (DataType)
            {
                // These SFC, suffix and member branches each create a new source, initialize it
                // with no sub-type and the caller's context, and copy filtered rows into the base
                // table.
                case AutoCompleteDataType.DeviceSuffix:
                    bInstantiatedAutoCompleteData = true;
                    m_autoCompleteData = new DeviceSuffixData();
                    m_autoCompleteData.Initialize(null, Context);
                    m_autoCompleteData.CopyCompleteData(autoCompleteData, Filter, bShowAllData, bIsVisibleComment,
                                                        m_names);
                    break;
                case AutoCompleteDataType.FBStructMember:
                    {
                        bInstantiatedAutoCompleteData = true;
                        m_autoCompleteData = new FBStructMemberData();
                        m_autoCompleteData.Initialize(null, Context);
                        m_autoCompleteData.CopyCompleteData(autoCompleteData, Filter, bShowAllData, bIsVisibleComment, m_names);
                        break;
                    }

                // Initialize runs only when subTypes carries a value for this type; otherwise the
                // new instance goes straight to CopyCompleteData without being initialized.
                case AutoCompleteDataType.CommentAssignedDeviceLikeStructMember:
                    {
                        bInstantiatedAutoCompleteData = true;
                        m_autoCompleteData = new CommentAssignedDeviceLikeStructMember();
                        if (null != subTypes && subTypes.ContainsKey(AutoCompleteDataType.CommentAssignedDeviceLikeStructMember))
                        {
                            m_autoCompleteData.Initialize(subTypes[AutoCompleteDataType.CommentAssignedDeviceLikeStructMember], Context);
                        }
                        m_autoCompleteData.CopyCompleteData(autoCompleteData, Filter, bShowAllData, bIsVisibleComment, m_names);
                        break;
                    }

                // The SFC sources take the registered callback in their constructor, so Register
                // must have set m_callback.
                case AutoCompleteDataType.SFCActionQualifier:
                    {
                        bInstantiatedAutoCompleteData = true;
                        m_autoCompleteData = new SFCActionQualifierData( m_callback );
                        m_autoCompleteData.Initialize(null, Context);
                        m_autoCompleteData.CopyCompleteData(autoCompleteData, Filter, bShowAllData, bIsVisibleComment, m_names);
                        break;
                    }
                case AutoCompleteDataType.SFCStep:
                    {
                        bInstantiatedAutoCompleteData = true;
                        m_autoCompleteData = new SFCStepData( m_callback );
                        m_autoCompleteData.Initialize(null, Context);
                        m_autoCompleteData.CopyCompleteData(autoCompleteData, Filter, bShowAllData, bIsVisibleComment, m_names);
                        break;
                    }
                case AutoCompleteDataType.SFCStepProperty:
                    {
                        bInstantiatedAutoCompleteData = true;
                        m_autoCompleteData = new SFCStepPropertyData( m_callback );
                        m_autoCompleteData.Initialize(null, Context);
                        m_autoCompleteData.CopyCompleteData(autoCompleteData, Filter, bShowAllData, bIsVisibleComment, m_names);
                        break;
                    }
                case AutoCompleteDataType.SFCStepPropertyTarget:
                    {
                        bInstantiatedAutoCompleteData = true;
                        m_autoCompleteData = new SFCStepPropertyTargetData( m_callback );
                        m_autoCompleteData.Initialize(null, Context);
                        m_autoCompleteData.CopyCompleteData(autoCompleteData, Filter, bShowAllData, bIsVisibleComment, m_names);
                        break;
                    }

                # region Completion contents for enhanced DataType
                // Bits are tested in order SFCTransition, SFCActionBlock, LDNopTemporary, and
                // InstructionLabelData is used when none is set. The first match supplies the base
                // list. Example: a mask with both the SFCTransition and SFCActionBlock bits uses
                // only SFCTransitionData as its base, and the remaining bits are still merged
                // below.
                default:
                
                    if (0 != (AutoCompleteDataType.SFCTransition & DataType))
                    {
                        bInstantiatedAutoCompleteData = true;
                        m_autoCompleteData = new SFCTransitionData();
                        m_autoCompleteData.Initialize(null, Context);
                        m_autoCompleteData.CopyCompleteData(autoCompleteData, Filter, bShowAllData, bIsVisibleComment, m_names);
                    }
                    else if (0 != (AutoCompleteDataType.SFCActionBlock & DataType))
                    {
                        bInstantiatedAutoCompleteData = true;
                        m_autoCompleteData = new SFCActionBlockData();
                        m_autoCompleteData.Initialize(null, Context);
                        m_autoCompleteData.CopyCompleteData(autoCompleteData, Filter, bShowAllData, bIsVisibleComment, m_names);
                    }
                    else
                    {
                        if (0 != (AutoCompleteDataType.LDNopTemporary & DataType))
                        {
                            bInstantiatedAutoCompleteData = true;
                            m_autoCompleteData = new LDNopTemporaryData();
                            m_autoCompleteData.Initialize(null, Context);
                            m_autoCompleteData.CopyCompleteData(autoCompleteData, Filter, bShowAllData, bIsVisibleComment, m_names);
                            // When the FBFunStb bit accompanies LDNopTemporary, the break leaves
                            // the switch before the option filter and merge. The list then holds
                            // only the NOP temporary rows.
                            if (0 != (AutoCompleteDataType.FBFunStb& DataType))
                            {
                                // 関数/FBモジュール名を含む場合は他データを結合しない
                                break;
                            }
                        }
                        else
                        {
                            #region Search for completion candidates
                            bInstantiatedAutoCompleteData = true;
                            m_autoCompleteData = new InstructionLabelData();
                            m_autoCompleteData.Initialize(null, Context);
                            m_autoCompleteData.CopyCompleteData(autoCompleteData, Filter, bShowAllData, bIsVisibleComment, m_names);
                            #endregion
                        }
                    }

                    //OPTION参照 (Referer)
                    this.ReferenceAutoCompleteLabelOption(ref DataType);
                    // The option filter first strips label bits from DataType. MergeData then adds
                    // only the cached sources whose key bits all survive, and only those that
                    // CreateData or CreateInstance have already created.
                    this.MergeData(DataType, Filter, bShowAllData, bIsVisibleComment);
                    #endregion
                    break;
            }
            // Runs after every branch and tells the dialog which column holds the result value.
            // m_DlgIF must not be null here.
            m_DlgIF.KeyColumn = m_autoCompleteData.ResultColumn;
        }

        /// <summary>
        /// 自動補完リストのデータ設定処理(共通処理)<br>
        /// Data setting processing of auto complete list (common processing)
        /// </summary>
        /// <param name="DataType"></param>
        public List<string> PrepareDataForOpenIF(int DataType, Dictionary<int, int> subTypes, object Context, string Filter, bool bShowAllData, ref bool bInstantiatedAutoCompleteData)
        {
            // Always false here: unlike PrepareData, no option is read, so comments are never
            // requested. This method also touches neither the dialog nor the callback.
            bool bIsVisibleComment = false;
            
            #region for open intarface

            if (null == m_names)
            {
                m_names = new HashSet<string>();
            }
            else
            {
                m_names.Clear();
            }

            // Only FBStructMember and CommentAssignedDeviceLikeStructMember get dedicated sources.
            // Every other mask builds InstructionLabelData and merges the cached sources with no
            // option filtering of bits.
            DataTable orgDataTable = new DataTable();
            switch (DataType)
            {
                case AutoCompleteDataType.FBStructMember:
                    {
                        bInstantiatedAutoCompleteData = true;
                        m_autoCompleteData = new FBStructMemberData();
                        m_autoCompleteData.Initialize(null, Context);
                        m_autoCompleteData.CopyCompleteData(orgDataTable, Filter, bShowAllData, bIsVisibleComment, m_names);
                        break;
                    }

                case AutoCompleteDataType.CommentAssignedDeviceLikeStructMember:
                    {
                        bInstantiatedAutoCompleteData = true;
                        m_autoCompleteData = new CommentAssignedDeviceLikeStructMember();
                        if (null != subTypes && subTypes.ContainsKey(AutoCompleteDataType.CommentAssignedDeviceLikeStructMember))
                        {
                            m_autoCompleteData.Initialize(subTypes[AutoCompleteDataType.CommentAssignedDeviceLikeStructMember], Context);
                        }
                        m_autoCompleteData.CopyCompleteData(orgDataTable, Filter, bShowAllData, bIsVisibleComment, m_names);
                        break;
                    }

                #region Completion contents for enhanced DataType
                default:
                    {
                        #region Search for completion candidates
                        bInstantiatedAutoCompleteData = true;
                        m_autoCompleteData = new InstructionLabelData();
                        m_autoCompleteData.Initialize(null, Context);
                        m_autoCompleteData.CopyCompleteData(orgDataTable, Filter, bShowAllData, bIsVisibleComment, m_names);
                        #endregion
                        // Merges without calling the callback's GetAutoCompleteList. It works on
                        // the local source and the shared m_names.
                        this.MergeDataForOpenIF(DataType, Filter, bShowAllData, bIsVisibleComment, m_autoCompleteData, ref m_names);
                    }
                    #endregion
                    break;
            }

            // リストに変換して、フィルター文字列で始まるものだけリストに入れる
            DataTable dt = (DataTable)m_autoCompleteData.GetData();
            // Reads column index 1 of each row and keeps values starting with Filter under
            // GXW3StringComparison.CurrentCultureIgnoreCase. m_autoCompleteData and m_names keep
            // this call's data afterwards; this method does not release them, and the caller
            // learns through the ref flag that the source was newly created.
            List<string> result = new List<string>();
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string val = row[1].ToString();
                    if (val.StartsWith(Filter, GXW3StringComparison.CurrentCultureIgnoreCase))
                        result.Add(val);
                }
            }
            #endregion
            return result;
        }

        /// <summary>
        /// 入力補完リスト更新処理<br>
        /// Input list completion list update process
        /// </summary>
        private void AutoCompleteUpdate()
        {
            // Only refreshes a list that is already visible; a hidden or missing dialog is left
            // alone.
            if (null == m_DlgIF || false == m_DlgIF.IsVisible)
            {
                return;
            }

            Point CursorPoint;
            CursorPoint = new Point();
            Int32 LineHeight = 0;
            // If the caret position can't be obtained, the list stays unchanged.
            if (m_callback.QueryPosition(ref CursorPoint, ref LineHeight))
            {
                m_DlgIF.MoveToFit(CursorPoint, LineHeight);
                #region Dialog content update
                string Filter = "";

                int DataType = 0;
                System.Collections.Generic.Dictionary<int, int> DataTypeExtension = new System.Collections.Generic.Dictionary<int, int>();
                object Context = null;
                // Always a filtered query (false), so a refresh after typing returns to normal
                // filtering even if all data was shown before.
                if (m_callback.QueryFilter(false, ref Filter, ref DataType, ref DataTypeExtension, ref Context))
                {
                    m_DlgIF.DataSource = null;
                    bool IsInstantiatedAutoCompleteData = false;
                    // Same preparation as a full display; only the way the result is pushed to the
                    // dialog differs.
                    PrepareData(DataType, DataTypeExtension, Context, Filter, false, out IsInstantiatedAutoCompleteData);
                    m_DlgIF.DataSource = m_autoCompleteData.GetData();

                    UpdateDialogVisibility();

                    //選択された型が一つだった場合のみ、TypeFilter使用する型以外は""
                    BitArray bitArray = new BitArray(BitConverter.GetBytes(DataType));
                    // Same bit count as in AutoCompleteDisplayRequest: the sub-filter applies only
                    // when DataType has exactly one bit set.
                    Int32 Cnt = 0;
                    foreach (bool bit in bitArray)
                    {
                        if (bit)
                        {
                            Cnt++;
                        }
                    }
                    string SubFilter = ((1 == Cnt) ? m_autoCompleteData.SubFilter : string.Empty);

                    // Update refreshes the visible list in place instead of reshowing it. Clearing
                    // m_bAllDataShown lets a later Ctrl+Space expand the list again.
                    m_DlgIF.Update(Filter, SubFilter);
                    m_bAllDataShown = false;
                    // Refits to the caret after the content change.
                    m_DlgIF.MoveToFit(CursorPoint, LineHeight);

                    #region 後処理
                    // 表示処理後にthis.Dispose()してはならない！！
                    if (null != m_autoCompleteData)
                    {
                        if (true == IsInstantiatedAutoCompleteData)
                        {
                            m_autoCompleteData.InvalidateData();
                            m_autoCompleteData.Dispose();
                        }

                        // AutoCompleteDataの再利用を防ぐ目的
                        m_autoCompleteData = null;
                    }
                    if (null != m_names)
                    {
                        m_names.Clear();
                    }
                    #endregion
                }
                else
                {
                    // The condition for displaying auto-complete has been lost. Close AutoCompleteDisplayRequest 
                    this.Hide();
                }
                #endregion
            }
        }

        /// <summary>
        /// WindowsMessage事前通知取得処理<br>
        /// Windows message advance notice acquisition processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BeforeDefProc( object sender, OperateEventArgs e )
        {
            // Messages pass to default processing unless a branch below clears this flag to
            // swallow them.
            e.IsDefaultProc = true;
            // Ctrl+Space on any key or character message requests an all-data list and is
            // swallowed. For WM_CHAR the WParam is the character, and a space is 0x20, the same
            // value as VK_SPACE.
            if ((WM_KEYDOWN == e.Msg) || (WM_CHAR == e.Msg) || (WM_KEYUP == e.Msg) || (WM_SYSKEYDOWN == e.Msg))
            {
                bool ctrlDown = ((Control.ModifierKeys & Keys.Control) == Keys.Control);
                if ((int)e.WParam == VK_SPACE)
                {
                    if (ctrlDown)
                    {
                        e.IsDefaultProc = false;
                        this.AutoCompleteDisplayRequest(true);
                    }
                }
            }

            #region 自動補完リストが表示状態の時の処理
            // The rest runs only while the list is visible. m_DlgIF is used without a null check;
            // the listener is created in Register only after the dialog.
            if (m_DlgIF.IsVisible)
            {
                // Losing focus, or pressing any mouse button in the editor, closes the list.
                if (WM_KILLFOCUS == e.Msg)
                {
                    this.Hide();
                }
                else if (WM_LBUTTONDOWN == e.Msg || WM_MBUTTONDOWN == e.Msg || WM_RBUTTONDOWN == e.Msg)
                {
                    this.Hide();
                }
                else if (WM_KEYDOWN == e.Msg || WM_SYSKEYDOWN == e.Msg)
                {
                    // Key-down handles navigation and closing keys while the list is open.
                    OnKeyDownBefore(e);
                }
                else if (WM_CHAR == e.Msg || WM_GETDLGCODE == e.Msg)
                {
                    // As a character, Enter commits the current row in non-cursor mode but only
                    // closes the list in cursor mode, while Tab always commits. Each case is
                    // swallowed, so the editor's default handling does not receive the key.
                    if ((VK_RETURN == (int)e.WParam) && (false == m_DlgIF.IsCursorMode))
                    {
                        e.IsDefaultProc = false;
                        m_callback.Decided(m_DlgIF.CurrentValue, m_DlgIF.CurrentComment, m_DlgIF.CurrentAtSign);
                        this.Hide();
                    }
                    else if ((VK_RETURN == (int)e.WParam) && (true == m_DlgIF.IsCursorMode))
                    {
                        e.IsDefaultProc = false;
                        this.Hide();
                    }
                    else if (VK_TAB == (int)e.WParam)
                    {
                        e.IsDefaultProc = false;
                        m_callback.Decided(m_DlgIF.CurrentValue, m_DlgIF.CurrentComment, m_DlgIF.CurrentAtSign);
                        this.Hide();
                    }
                }
                else if (WM_MOUSEWHEEL == e.Msg)
                {
                    // Avoid moving the focus of the auto-complete when the mouse wheel operation 
                    m_DlgIF.ProcessMouseWheelMessage(e.WParam, e.LParam);
                    // The wheel scrolls the list rather than the editor, and the message is
                    // swallowed.
                    e.IsDefaultProc = false;
                }
            }
            #endregion 自動補完リストが表示状態の時の処理
        }

        /// <summary>
        /// WM_KEYDOWN呼び出し時の事前処理
        /// </summary>
        /// <param name="e"></param>
        private void OnKeyDownBefore(OperateEventArgs e)
        {
            // ctrlDown and shiftDown are true only when that modifier is the only one held.
            // IsCtrlKeyDown is true whenever Control is among the held modifiers. Example:
            // Ctrl+Shift+PageUp gives ctrlDown false, so the list scrolls one page instead of
            // jumping to the start.
            bool ctrlDown = this.EqualModifierKeyDownState(Keys.Control);
            bool shiftDown = this.EqualModifierKeyDownState(Keys.Shift);
            bool IsCtrlKeyDown = ((Control.ModifierKeys & Keys.Control) == Keys.Control);
            // Ctrl with any arrow key closes the list without swallowing the key, so the editor
            // still gets the movement.
            if ((VK_DOWN == (int)e.WParam) && (true == IsCtrlKeyDown))
            {
                this.Hide();
                return;
            }
            else if ((VK_UP == (int)e.WParam) && (true == IsCtrlKeyDown))
            {
                this.Hide();
                return;
            }
            else if ((VK_LEFT == (int)e.WParam) && (true == IsCtrlKeyDown))
            {
                this.Hide();
                return;
            }
            else if ((VK_RIGHT == (int)e.WParam) && (true == IsCtrlKeyDown))
            {
                this.Hide();
                return;
            }
            
            switch ((int)e.WParam)
            {
                // Plain Up and Down move the selection one row and are swallowed, so the editor
                // caret stays put.
                case (int)VK_DOWN:
                    e.IsDefaultProc = false;
                    m_DlgIF.CurrentRow++;   // One step down
                    break;
                case (int)VK_UP:
                    e.IsDefaultProc = false;
                    m_DlgIF.CurrentRow--;   // One step up
                    break;
                // Page keys scroll by a page, or to the ends when Control alone is held; see
                // OnPageUp and OnPageDown.
                case (int)VK_PRIOR:
                    OnPageUp(e, ctrlDown);
                    break;
                case (int)VK_NEXT:
                    this.OnPageDown(e, ctrlDown);
                    break;
                // Cancel, Esc and the Application key close the list and are swallowed.
                case (int)VK_CANCEL:    // Ctrl + Break
                case (int)VK_ESCAPE:    // Esc
                case (int)VK_APPS:      // Application key 
                    this.Hide();
                    e.IsDefaultProc = false;
                    break;
                // Shift+Insert with Shift alone closes the list but still reaches the editor.
                case (int)VK_INSERT:
                    if (true == shiftDown)
                    {
                        this.Hide();
                    }
                    break;
                // Tab and Return are swallowed at key-down while the list is visible. The commit
                // itself happens on the matching character message in BeforeDefProc.
                case (int)VK_TAB:
                    if ((m_DlgIF.IsVisible))
                    {
                        e.IsDefaultProc = false;
                    }
                    break;
                case (int)VK_RETURN:
                    if (m_DlgIF.IsVisible)
                    {
                        e.IsDefaultProc = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Status of whether or not the key specified by argument is pressed
        /// </summary>
        /// <param name="key"></param>
        /// <returns>true→same state, false→wrong state</returns>
        private bool EqualModifierKeyDownState(Keys key)
        {
            // XOR yields None only when ModifierKeys equals key exactly. Example: key Control with
            // Control|Shift held gives Shift, so the result is false.
            return ((key ^ Control.ModifierKeys) == Keys.None);
        }

        /// <summary>
        /// 1 page up
        /// </summary>
        /// <param name="e"></param>
        private void OnPageUp(OperateEventArgs e, bool bCtrlOnly)
        {
            // Always swallowed. Control alone jumps to the first row, otherwise the list moves up
            // one page.
            e.IsDefaultProc = false;
            if (bCtrlOnly)
            {
                m_DlgIF.scrollStart();
            }
            else
            {
                m_DlgIF.scrollPageUp();
            }
        }

        /// <summary>
        /// Scroll down one page 
        /// </summary>
        /// <param name="e"></param>
        private void OnPageDown(OperateEventArgs e, bool bCtrlOnly)
        {
            // Always swallowed. Control alone jumps to the last row, otherwise the list moves down
            // one page.
            e.IsDefaultProc = false;
            if (bCtrlOnly)
            {
                m_DlgIF.scrollEnd();
            }
            else
            {
                m_DlgIF.scrollPageDown();
            }
        }

        /// <summary>
		/// WindowsMessage after notification processing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AfterDefProc( object sender, OperateEventArgs e )
		{
			#region WM_KEYDOWN / WM_SYSKEYDOWN時の処理
			// Runs after default processing, so the editor's text and caret already reflect the
			// key.
			if( ( WM_KEYDOWN == e.Msg ) || ( WM_SYSKEYDOWN == e.Msg ) )
			{
				this.OnKeyDownAfter( e );
			}
			#endregion WM_KEYDOWN / WM_SYSKEYDOWN時の処理

			#region WM_CHAR時の処理
			else if( ( WM_CHAR == e.Msg ) || ( WM_IME_CHAR == e.Msg ) )
			{
				// Enter does nothing here. Esc, Cancel and Apps close the list. Space refreshes
				// only while the list is visible and Control is not held, so a Ctrl+Space handled
				// in BeforeDefProc is not followed by a second update. Backspace and Tab refresh
				// only while the list is visible. Any other character goes through
				// UpdateVisibility, which may open the list.
				switch( (int)e.WParam )
				{
					case ( VK_RETURN ): // Enter
						break;

					case ( VK_CANCEL ): // Ctrl-Break
					case ( VK_ESCAPE ): // Esc
					case ( VK_APPS ):   // Application key
						this.Hide();
						break;

					case ( VK_SPACE ):  // Space
						// Nothing to do if the CTRL key is pushed or the dialog is hidden
						if ( ( ( Control.ModifierKeys & Keys.Control ) == Keys.Control ) ||
							 !( m_DlgIF.IsVisible ) )
						{
							break;
						}
						
						UpdateVisibility();
						break;

					case ( VK_BACK ):   // BS OneLetter
					case ( VK_TAB ):    // Tab
						// Nothing to do if dialog box is hidden
						if ( !( m_DlgIF.IsVisible ) )
						{
							break;
						}

						UpdateVisibility();
						break;

					// Typing an ordinary character is what opens the list when it is hidden.
					default:
						UpdateVisibility();
						break;
				}
			}
			#endregion WM_CHAR時の処理

			#region ウィンドウのサイズ変更/移動が発生した時の処理
			else if( ( WM_SIZE == e.Msg ) || ( WM_PAINT == e.Msg ) || ( WM_MOVE == e.Msg ) || ( WM_WINDOWPOSCHANGING == e.Msg ))
			{
                // Size, paint, move and position changes keep a visible dialog fitted to the
                // caret.
                if ( m_DlgIF.IsVisible )
                {
                    Point CursorPoint;
				    CursorPoint = new Point();
				    Int32 LineHeight = 0;
                    if ( m_callback.QueryPosition( ref CursorPoint, ref LineHeight ))
				    {
                        m_DlgIF.MoveToFit( CursorPoint, LineHeight ); //Specify the cursor coordinates
				    }
				}
			}
			#endregion ウィンドウのサイズ変更/移動が発生した時の処理
            #region WM_SETTEXT判定部
            else if (WM_SETTEXT == e.Msg)
            {
                // When the editor's text is set, the list closes if the callback says it shouldn't
                // show. Otherwise a hidden list gets a normal display request, which still applies
                // the option check.
                if(false == this.m_callback.QueryShow())
                {
                    this.Hide();
                    return;
                }
                // when displayed, always call.
                if (!this.m_DlgIF.IsVisible)
                {
                    this.AutoCompleteDisplayRequest(false);
                }
            }
            #endregion
        }

        /// <summary>
        /// 表示更新
        /// </summary>
        public void UpdateVisibility()
        {
            // Uses m_bShowForced as IgnoreOption, so a list forced open by Ctrl+Space survives
            // with the option off. It hides the list when the conditions fail, opens it when
            // hidden, and refreshes it when visible.
            if (!this.QueryShow(m_bShowForced))
            {
                this.Hide();
            }
            else
            {
                if (!m_DlgIF.IsVisible)
                {
                    this.AutoCompleteDisplayRequest(false);
                }
                else
                {
                    this.AutoCompleteUpdate();
                }
            }
        }

        /// <summary>
        /// WM_KEYDOWN呼び出し時の事後処理
        /// </summary>
        /// <param name="e"></param>
		private void OnKeyDownAfter(OperateEventArgs e)
		{
			// Handles keys that move the caret or delete text. A list that isn't forced is
			// rechecked first and hidden when the conditions fail.
			if( ( VK_LEFT == (int)e.WParam ) || ( VK_RIGHT == (int)e.WParam ) || 
                ( VK_HOME == (int)e.WParam ) || ( VK_END == (int)e.WParam)   ||
                ( VK_DELETE == (int)e.WParam) || (VK_BACK == (int)e.WParam))
			{
				// 強制表示状態でなければ、判定を行う
				if ( !m_bShowForced )
				{
					if ( !this.QueryShow( m_bShowForced ) )
					{
						this.Hide();
						return;
					}
				}

				if ( m_DlgIF.IsVisible )
				{
                    // In the case of left and right, the cursor position does not fluctuate yet at this time processing.
                    // so that you wait for the key necessary re-acquisition position of the cursor to be raised
					if( ( VK_LEFT == (int)e.WParam ) || ( VK_RIGHT == (int)e.WParam ) )
					{
						if ( true == m_DlgIF.IsVisible )
						{
							// When m_bShowForced is true the check above was skipped, so this is
							// where a forced list closes: QueryShow(true) still asks the
							// callback's QueryShow.
							if ( !this.QueryShow( m_bShowForced ) )
							{
								this.Hide();
								return;
							}

							Point CursorPoint;
							CursorPoint = new Point();
							Int32 LineHeight = 0;
							if ( m_callback.QueryPosition( ref CursorPoint, ref LineHeight ))
							{
								//Specify the cursor coordinates
								m_DlgIF.MoveToFit( CursorPoint, LineHeight ); 
							}
						}
					}
                    else
                    {
                        // Display Update 
                        AutoCompleteUpdate();
                    }
				}
			}
		}

		/// <summary>
		/// Check if Auto-complete can be displayed<br>
        /// Whether the auto-complete display conditions are met
		/// </summary>
		/// <returns>true...enable  false...disable</returns>
        private bool QueryShow(bool IgnoreOption)
		{
			// IgnoreOption skips the callback's option check; the result is then the callback's
			// own show condition. Example: option off with IgnoreOption false gives false without
			// asking QueryShow; option off with IgnoreOption true returns whatever QueryShow says.
			bool ret;

			ret = false;
			if ( IgnoreOption || m_callback.QueryOption() )
			{
				ret = m_callback.QueryShow();
			}

			return ret;
		}

        private void UpdateDialogVisibility()
        {
            // Reads the first CommonOption through FindDescendants index 0. Column 2 follows the
            // type option and column 3 the comment option, while column 4 is always hidden.
            using (EntityProvider optionProvider = new EntityProvider())
            {
                ICommonOption opt =
                    (optionProvider.FindRoot("Project").FindDescendants(ProjectInfo.Option.Types.CommonOption)[0])
                    as ICommonOption;
                m_DlgIF.SetTitleVisibility(opt["AutoCompleteVisibleTitle"]);
                m_DlgIF.SetColumnVisibility(2, opt["AutoCompleteVisibleType"]);
                m_DlgIF.SetColumnVisibility(3, opt["AutoCompleteVisibleComment"]);
                m_DlgIF.SetColumnVisibility(4, false);
                m_DlgIF.SetStatusBarVisibility(opt["AutoCompleteVisibleStatusBar"]);
            }
        }

        /// <summary>
        /// オプション参照処理
        /// </summary>
        /// <param name="DataType"></param>
        private void ReferenceAutoCompleteLabelOption(ref int DataType)
        {
            // Clears bits from the caller's DataType when the matching option is off. With no
            // CommonOption the mask is unchanged. Example: with AutoCompleteLocalLabel off, the
            // LocalLabel bits are removed, so MergeData skips that source.
            using (EntityProvider labelDispOption = new EntityProvider())
            {
                ICommonOption labelshowKind =
                    (
                        labelDispOption.FindRoot("Project").FindFirstDescendant(
                            ProjectInfo.Option.Types.CommonOption))
                    as ICommonOption;
                if (null != labelshowKind)
                {
                    if (false == labelshowKind["AutoCompleteLocalLabel"])
                    {
                        DataType = DataType & (~(AutoCompleteDataType.LocalLabel));
                    }
                    if (false == labelshowKind["AutoCompleteGlobalLabel"])
                    {
                        DataType = DataType & (~(AutoCompleteDataType.GlobalLabelInProject));
                    }
                    if (false == labelshowKind["AutoCompleteCommentAssignedDevice"])
                    {
                        // Two more fixed bits are cleared when the comment-assigned-device option
                        // is off.
                        DataType = (DataType & ~0x0200);
                        DataType = (DataType & ~0x0080);
                    }
                }
            }
        }

        /// <summary>
        /// 各DataType毎のAutoCompeteData登録用 
        /// </summary>
        private void InitializeDataMapper()
        {
            // Each entry gets only a factory, and no instance exists until CreateData or
            // CreateInstance runs. Several keys share a data class but each gets its own instance,
            // for example LocalLabelForSearch, LocalLabelForWatch and LocalLabel. Dictionary.Add
            // throws if two of these constants are equal, so every key must be distinct.
            this.m_dataMapper = new Dictionary<int, AutoCompleteData>();

            this.m_dataMapper.Add(AutoCompleteDataType.FBDBuildinLib, new AutoCompleteData(() => { return new FBDBuildinLibData(); }));

            this.m_dataMapper.Add(AutoCompleteDataType.BuildinLib, new AutoCompleteData(() => { return new BuildinLibData(); }));

            this.m_dataMapper.Add(AutoCompleteDataType.LDBuildinLib, new AutoCompleteData(() => { return new LDBuildinLibData(); }));
            
            this.m_dataMapper.Add(AutoCompleteDataType.DeviceSuffix, new AutoCompleteData(() => { return new DeviceSuffixData(); }));
            
            this.m_dataMapper.Add(AutoCompleteDataType.FunctionInProject, new AutoCompleteData(() => { return new ProjectFunctionData(); }));
                
            this.m_dataMapper.Add(AutoCompleteDataType.CommentAssignedDeviceAll, new AutoCompleteData(() => { return new CommentAssignedDeviceDataAll(); }));

            this.m_dataMapper.Add(AutoCompleteDataType.PrgPouInProject, new AutoCompleteData(() => { return new ProjectPrgPouData(); }));

            this.m_dataMapper.Add(AutoCompleteDataType.PrgFileInProject, new AutoCompleteData(() => { return new ProjectPrgFileData(); }));
            
            this.m_dataMapper.Add(AutoCompleteDataType.GlobalLabelInProjectForSearchAndWatch, new AutoCompleteData(() => { return new GlobalLabelData(); }));

            this.m_dataMapper.Add(AutoCompleteDataType.LocalLabelForSearch, new AutoCompleteData(() => { return new LocalLabelData(); }));

            this.m_dataMapper.Add(AutoCompleteDataType.LocalLabelForWatch, new AutoCompleteData(() => { return new LocalLabelData(); }));

            this.m_dataMapper.Add(AutoCompleteDataType.LDFBInProject, new AutoCompleteData(() => { return new ProjectFBData(); }));
            
            this.m_dataMapper.Add(AutoCompleteDataType.FBInProject, new AutoCompleteData(() => { return new ProjectFBData(); }));
            
            this.m_dataMapper.Add(AutoCompleteDataType.UnUsedDevice, new AutoCompleteData(() => { return new UnUsedDeviceData(); }));
            
            this.m_dataMapper.Add(AutoCompleteDataType.LocalLabel, new AutoCompleteData(() => { return new LocalLabelData(); }));

            this.m_dataMapper.Add(AutoCompleteDataType.GlobalLabelInProject, new AutoCompleteData(() => { return new GlobalLabelData(); }));
            
            this.m_dataMapper.Add(AutoCompleteDataType.FBFunStb, new AutoCompleteData(() => { return new FBFunStb(); }));

            this.m_dataMapper.Add(AutoCompleteDataType.SFCBuildinLib, new AutoCompleteData(() => { return new SFCBuildinLibData(); }));

            this.m_dataMapper.Add(AutoCompleteDataType.FbdExtendedInstruction, new AutoCompleteData(() => { return new FbdExtendedInstructionData(); }));

            this.m_dataMapper.Add(AutoCompleteDataType.GlobalLabelInProjectForDataOperationDlg, new AutoCompleteData(() => { return new GlobalLabelData(); }));
        }

        /// <summary>
        /// AutoCompleteData create 
        /// </summary>
        /// <param name="type"></param>
        /// <param name="subTypes"></param>
        public void CreateData(int type, Dictionary<int, int> subTypes, object initData)
        {
            // Skipped while a project close is in progress, so no source is created or
            // reinitialized against a closing project.
            if (m_bProjectClosing)
            {
                return;
            }
            // Complete options are linked with DataType 
            //so do not change even if the composition target is replaced.
           foreach (KeyValuePair<int, AutoCompleteData> data in this.m_dataMapper)
            {
                // Subset test: an entry is selected when all its key bits are in type. Example:
                // key 0x4 with type 0x6 matches, while type 0x2 does not.
                if (data.Key == (data.Key & type))
                {
                    // Creates the instance once, then reinitializes it on every call, with the
                    // sub-type from subTypes when present and null otherwise.
                    if (null == data.Value.data)
                    {
                        data.Value.data = data.Value.create();
                    }
                    if (null != subTypes && subTypes.ContainsKey(data.Key))
                    {
                        data.Value.data.Initialize(subTypes[data.Key], initData);
                    }
                    else
                    {
                        data.Value.data.Initialize(null, initData);
                    }
                }
            }
        }

        /// <summary>
        /// Merge data objects into auto-complete list <br> 
        /// Auto Complete 対象データ結合
        /// </summary>
        /// <param name="type"></param>
        private void MergeData(int DataType, string Filter, bool bShowAllData, bool bIsVisibleComment)
        {
            // Merges into the base table of the prepared source. Each created source with a table
            // whose key bits are all in DataType merges in, in dictionary order. After each merge
            // that leaves rows, the callback may replace the table through its ref parameter, and
            // later merges in the loop use that replacement.
            DataTable _AutoCompleteData = m_autoCompleteData.DataTable;
            foreach (KeyValuePair<int, AutoCompleteData> data in this.m_dataMapper)
            {
                if (null != data.Value && null != data.Value.data && null != data.Value.data.DataTable)
                {
                    if (data.Key == (data.Key & DataType))
                    {
                        data.Value.data.Merge(_AutoCompleteData, data.Value.data.DataTable, Filter, bShowAllData, bIsVisibleComment, m_names);
                        if (_AutoCompleteData.Rows.Count != 0)
                        {
                            m_callback.GetAutoCompleteList(DataType, ref _AutoCompleteData);
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Autocomplete Target data binding
        /// </summary>
        private void MergeDataForOpenIF(int DataType, string Filter, bool bShowAllData, bool bIsVisibleComment, IAutoCompleteData autoCompleteData,
                                        ref HashSet<string> names)
        {
            // Same subset test and merge as MergeData, but into the given source's table, with the
            // given name set and no callback.
            DataTable _AutoCompleteData = autoCompleteData.DataTable;
            foreach (KeyValuePair<int, AutoCompleteData> data in this.m_dataMapper)
            {
                if (null != data.Value && null != data.Value.data  && null != data.Value.data.DataTable)
                {
                    if (data.Key == (data.Key & DataType))
                    {
                        data.Value.data.Merge(_AutoCompleteData, data.Value.data.DataTable, Filter, bShowAllData, bIsVisibleComment, names);
                    }
                }
            }
        }

        /// <summary>
        /// Change single-byte characters to uppercase
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToUpperHankaku(String str)
        {
            // Characters below 0x100 are uppercased with GXW3CultureInfo.CurrentCulture, and wider
            // characters are kept. Example: "abé" becomes "ABÉ", while a full-width 'ａ' (U+FF41)
            // stays as it is. A null str throws when the foreach starts.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach (char c in str)
            {
                char newChar = c < 0x100 ? (Char.ToUpper(c, GXW3CultureInfo.CurrentCulture)) : c;

                sb.Append(newChar);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Discard the cached information
        /// </summary>
        private void DisposeData()
        {
            // Disposes each created source and nulls its field. Only fields of the wrapper objects
            // change during the loop, not the dictionary, so the enumeration stays valid until
            // Clear runs afterwards.
            if (null != m_dataMapper)
            {
                foreach (KeyValuePair<int, AutoCompleteData> data in this.m_dataMapper)
                {
                    if (null != data.Value.data)
                    {
                        this.m_dataMapper[data.Key].data.Dispose();
                        this.m_dataMapper[data.Key].data = null;
                    }
                }

                this.m_dataMapper.Clear();
                this.m_dataMapper = null;
            }
        }

		/// <summary>
		/// Invalidates the cached data when closing of the project starts.
		/// </summary>
        private void ProjectClosed()
        {
            // 今表示済みの情報のデータテーブルを参照しているRow文の影響を受けたくないので、
            // "テーブルから削除"ではなく、"テーブルの参照状態を解除"するだけとする。
            if (null != m_DlgIF)
            {
                // Detaches the dialog from the displayed table instead of deleting rows, as the
                // existing remark explains. Cached sources are invalidated but kept for reuse.
                this.m_DlgIF.DataSource = null;
            }
            if (null != m_dataMapper)
            {
                foreach (KeyValuePair<int, AutoCompleteData> data in this.m_dataMapper)
                {
                    if (null != data.Value && null != data.Value.data)
                    {
                        data.Value.data.InvalidateData();
                    }
                }
            }
            // Sets the closing flag only when the project-deleted slot is connected, that is,
            // after Register. The flag then blocks Register and CreateData until ProjectDeleted
            // clears it.
            if (0 != m_slotIdProjectDeleted)
            {
                m_bProjectClosing = true;
            }
        }

        /// <summary>
        /// プロジェクト削除 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private bool ProjectDeleted(Mileria.GXW3.Entity.Managed.Framework.IElement sender, SignalArgs e)
        {
            // Resets the project-level slot IDs to 0 without disconnecting them. The next Register
            // then connects against the new project entities.
            m_bProjectClosing = false;
            m_slotIdProjectDeleted = 0;

            m_slotIdChangePlcType = 0;
            m_slotOptionId = 0;
            m_slotIdUpdatedUnitFB = 0;
            m_slotIdUpdatedPartsSelection = 0;

            return true;
        }

		/// <summary>
        /// Projectのエンティティ更新発生時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private bool AfterChangePlcType(Mileria.GXW3.Entity.Managed.Framework.IElement sender, SignalArgs e)
		{
			// PLCタイプ変更だけ流入してくる
			if ( !e.ContainsKey( Set_PcType ) ) return true; // PCタイプ変更だけ流入してくる
			// Only notifications that carry the Set_PcType key reach this point. Each created
			// source is told about the change.
			if ( null != e && null != m_dataMapper )
			{
				foreach ( KeyValuePair<int, AutoCompleteData> data in this.m_dataMapper )
				{
					if ( ( null != data.Value ) && ( null != data.Value.data ) )
					{
						data.Value.data.AfterChangePlcType();
					}
				}
			}
			return true;
		}

		/// <summary>
        /// オプション変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private bool OptionChanged(Mileria.GXW3.Entity.Managed.Framework.IElement sender, SignalArgs e)
		{
			// Without notification data or a mapper there is nothing to refresh, so the method
			// returns true.
			if ( null == e || null == m_dataMapper ) return true;
			bool Result = true;
			// The global-label source is refreshed when the unit-label option changes.
			if ( ( e.ContainsKey( "AutoCompleteUnitLabel" ) ) && ( m_dataMapper.ContainsKey( AutoCompleteDataType.GlobalLabelInProject) ) && ( null != m_dataMapper[AutoCompleteDataType.GlobalLabelInProject].data ) )
			{
				Result = m_dataMapper[AutoCompleteDataType.GlobalLabelInProject].data.OptionChanged();
			}
			// The comment-device source is refreshed on the comment options or on any key
			// containing "ReferenceOf_". When both refreshes run, the comment-device result
			// overwrites the global-label one and is returned.
			if ( e.ContainsKey( "ReferOtherDeviceComment" ) || e.ContainsKey( "AutoCompleteVisibleComment" ) || e.Keys.Any(x => x.Contains("ReferenceOf_")))
			{
				if (m_dataMapper.ContainsKey(AutoCompleteDataType.CommentAssignedDeviceAll) && (null != m_dataMapper[AutoCompleteDataType.CommentAssignedDeviceAll].data))
				{
					Result = m_dataMapper[AutoCompleteDataType.CommentAssignedDeviceAll].data.OptionChanged();
				}
			}
			return Result;
		}

        /// <summary>
        /// System state update processing 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool OnSystemStatusUpdated(Mileria.GXW3.Entity.Managed.Framework.IElement sender, SignalArgs e)
        {
            // Only the start of the close-window process matters: it invalidates the cache through
            // ProjectClosed.
            if(null == e)
            {
                return true;
            }
            // When you close some projects
            if(true == e.ContainsKey(SystemInfoKeyValues.START_OF_CLOSE_WINDOW_PROCESS))
            {
                ProjectClosed();
            }
            return true;
        }

        /// <summary>
        /// OnUpdatedUnitFB - UnitFB library has been updated 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool OnUpdatedUnitFB(Mileria.GXW3.Entity.Managed.Framework.IElement sender, SignalArgs e)
        {
            // Only notifications that carry the NotifyType key reach the cached sources.
            if ( !e.ContainsKey( UnitFB_NotifyType ) ) return true;

            if ( null != e && null != m_dataMapper )
            {
                foreach ( KeyValuePair<int, AutoCompleteData> data in this.m_dataMapper )
                {
                    if ( ( null != data.Value ) && ( null != data.Value.data ) )
                    {
                        data.Value.data.OnUpdatedUnitFB();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// パーツセレクション変更発生時 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool OnUpdatedPartsSelection( Mileria.GXW3.Entity.Managed.Framework.IElement sender, SignalArgs e )
        {
            // Returns false when the PartsSelection key is missing; otherwise each created source
            // is told and true is returned.
            if ( !e.ContainsKey( PartsSelection_Notify ) ) return false;

            if ( null != e && null != m_dataMapper )
            {
                foreach ( KeyValuePair<int, AutoCompleteData> data in this.m_dataMapper )
                {
                    if ( ( null != data.Value ) && ( null != data.Value.data ) )
                    {
                        data.Value.data.OnUpdatedPartsSelection();
                    }
                }
            }
            return true;
        }

        /// <summary>
        ///  Label class exclusion is registered.
        /// </summary>
        /// <param name="type"></param>
        public void SetLabelClassExclusionInfo(int type, bool bEnableJudgeExAccess, UInt32 uiExcludeClass)
        {
            // Invalidates every created source, whatever its type, so cached tables are rebuilt.
            // Only sources whose key bits are all in type receive the new exclusion settings.
            if (null != m_dataMapper)
            {
                foreach (KeyValuePair<int, AutoCompleteData> data in this.m_dataMapper)
                {
                    if (null != data.Value && null != data.Value.data)
                    {
                        // 既に存在しているデータは更新対象にはならないので、
                        // 作成済みのキャッシュをクリアする
                        data.Value.data.InvalidateData();
                        
                        if (data.Key == (data.Key & type))
                        {
                            data.Value.data.SetLabelClassExclusionInfo(type, bEnableJudgeExAccess, uiExcludeClass);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// AutoCompleteData create 
        /// </summary>
        /// <param name="type"></param>
        public void CreateInstance(int type)
        {
            // Complete options are linked with DataType 
            // So do not change even if the composition target is replaced.
            foreach (KeyValuePair<int, AutoCompleteData> data in this.m_dataMapper)
            {
                // Same subset test as CreateData, but it only creates missing instances. It
                // neither initializes them nor checks the closing flag.
                if (data.Key == (data.Key & type))
                {
                    if (null == data.Value.data)
                    {
                        data.Value.data = data.Value.create();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Data wrapper class to be set in AutoCompleteController
        /// </summary>
        private class AutoCompleteData
        {
            /// <summary>
            /// Auto Complete 対象データクラスのインスタンスが格納される
            /// </summary>
            public IAutoCompleteData data;

            /// <summary>
            /// Delegate for creating an instance of the derived Auto Complete target data class 
            /// </summary> 
            public Func<IAutoCompleteData> create;

            /// <summary>
            /// Constructor 
            /// </summary> 
            /// <param name="create">Factory delegate of auto complete data </param>
            public AutoCompleteData(Func<IAutoCompleteData> create)
            {
                // data stays null until create is invoked by CreateData or CreateInstance.
                this.data = null;
                this.create = create;
            }

        }

	}
}
