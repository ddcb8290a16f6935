/*
 * Refreshes the enabled, visible and checked state of the grid's context menu items for the inline
 * ST editing space in three situations: while editing, while focused, and during real-time
 * monitoring. It does this mostly by asking the active LDIstEditorControl what it can do, then
 * combining that with simulation, offline-monitoring and logging-mode checks. IsIstMenuable
 * answers the same question for a single menu ID and returns false whenever no IST editor is
 * active. The other methods hand focus to an IST editor, send fixed WM_COMMAND identifiers to the
 * process's main window, open the IST context menu through a synthesized Apps key, build outline
 * open/close commands, and decide whether a plus/minus key press targets an outline cell. Failures
 * in the main-window requests and in the context-menu path are shown through LDEditorErrorMessage
 * and do not propagate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;



using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Point = System.Drawing.Point;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// ラダーグリッドコントロールクラスです。
    /// </summary>
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        /// <summary>
        /// IST編集スペースをアクティブにした際に呼ばれるコマンド処理です。
        /// </summary>
        private void SetIstStateCommand()
        {
            // Without an active IST editor the method returns at once, so every menu item keeps
            // whatever state the previous refresh left it in.
            LDIstEditorControl ldIstEditorControl = null;
            ldIstEditorControl = GetActiveIstEditorControl();
            if (ldIstEditorControl == null) return;

            // Every value of CONTEXT_MENU_IST is visited once; values with no case here, and the
            // SELECT_/OPEN_ cases that only break, leave their items untouched.
            foreach (CONTEXT_MENU_IST menuID in Enum.GetValues(typeof(CONTEXT_MENU_IST)))
            {
                switch (menuID)
                {
                    case CONTEXT_MENU_IST.UNDO:
                        m_UndoMenuItem.Enabled = ldIstEditorControl.CanUndo();
                        break;

                    case CONTEXT_MENU_IST.REDO:
                        m_RedoMenuItem.Enabled = ldIstEditorControl.CanRedo();
                        break;

                    case CONTEXT_MENU_IST.CUT:
                        // Cut, copy, comment, uncomment and the three template items all follow
                        // CanEdit, so they switch on and off together.
                        m_CutMenuItem.Enabled = ldIstEditorControl.CanEdit();
                        break;

                    case CONTEXT_MENU_IST.COPY:
                        m_CopyStripMenuItem.Enabled = ldIstEditorControl.CanEdit();
                        break;

                    case CONTEXT_MENU_IST.PASTE:
                        m_PaseteMenuItem.Enabled = ldIstEditorControl.CanPaste();
                        break;

                    case CONTEXT_MENU_IST.COMMENT:
                        bool isValidCommentOut = ldIstEditorControl.CanEdit();
                        m_CommentOutMenuItem.Enabled = isValidCommentOut;
                        break;

                    case CONTEXT_MENU_IST.UNCOMMENT:
                        bool isValidUnCommentOut = ldIstEditorControl.CanEdit();
                        m_UnCommentOutMenuItem.Enabled = isValidUnCommentOut;
                        break;

                    case CONTEXT_MENU_IST.CONVERT:
                        // The four convert items, including the ones on the ladder and monitor
                        // menus, are first enabled and then disabled together only when offline
                        // monitoring is active and the WritingByConverting option is set; offline
                        // monitoring with the option off, for example, leaves them enabled.
                        m_LDConvertMenuItem.Enabled = true;
                        m_ConvertMenuItem.Enabled = true;
                        m_ISTConvertMenuItem.Enabled = true;
                        m_IstMonConvertMenuItem.Enabled = true;
                        if (IsOfflineMonitoring() && EditorGridModel.PlatformAdapter.CommonOptionAccessor.WritingByConverting)
                        {
                        	m_LDConvertMenuItem.Enabled = false;
                        	m_ConvertMenuItem.Enabled = false;
                        	m_ISTConvertMenuItem.Enabled = false;
                        	m_IstMonConvertMenuItem.Enabled = false;
                        }
                        break;

                    case CONTEXT_MENU_IST.REGIST_LABEL:
                        m_RegisterLabelMenuItem.Enabled = ldIstEditorControl.CanRegisterLabel();
                        break;

                    case CONTEXT_MENU_IST.IDS_FBPROPERYMANAGEMENT_ONLINE:
                        // The online FB property item also requires that the platform is not
                        // offline-monitoring, while the offline item in the next case depends on
                        // CanShowFBProperty alone.
                        m_CreateUsedFBPropertyManagementOnlineMenuItem.Enabled = ldIstEditorControl.CanShowFBProperty() && !EditorGridModel.PlatformAdapter.IsOffLineMonitoring();
                        break;

                    case CONTEXT_MENU_IST.IDS_FBPROPERYMANAGEMENT_OFFLINE:
                        m_CreateUsedFBPropertyManagementOfflineMenuItem.Enabled = ldIstEditorControl.CanShowFBProperty();
                        break;

                    case CONTEXT_MENU_IST.DISP_TEMPLATE:
                        m_DispTemplateMenuItem.Enabled = ldIstEditorControl.CanEdit();
                        break;

                    case CONTEXT_MENU_IST.MALE_TEMPLATE_LEFT:
                        m_MaleTempteLeftMenuItem.Enabled = ldIstEditorControl.CanEdit();
                        break;

                    case CONTEXT_MENU_IST.MALE_TEMPLATE_RIGHT:
                        m_MaleTempteRightMenuItem.Enabled = ldIstEditorControl.CanEdit();
                        break;

                    case CONTEXT_MENU_IST.OUTLINE_FOLD:
                        // Both outline items are enabled only when the editor reports that
                        // outlines are shown.
                        m_OpenOutlineMenuItem.Enabled = ldIstEditorControl.IsShowOutline();
                        break;

                    case CONTEXT_MENU_IST.OUTLINE_FOLD_ALL:
                        m_OpenOutLineAllMenuItem.Enabled = ldIstEditorControl.IsShowOutline();
                        break;
                    case CONTEXT_MENU_IST.SELECT_LABEL_HEARDER:
                        break;
                    case CONTEXT_MENU_IST.SELECT_LABEL_TILE:
                        break;
                    case CONTEXT_MENU_IST.SELECT_PROGRAM_HEADER:
                        break;
                    case CONTEXT_MENU_IST.SELECT_PROGRAM_TILE:
                        break;
                    case CONTEXT_MENU_IST.OPEN_LABEL_HEADER:
                        break;
                    case CONTEXT_MENU_IST.OPEN_LABEL_TILE:
                        break;
                }
            }

            // The real-time monitor item is made visible on every refresh; it is enabled only when
            // none of simulation, system simulation and offline monitoring applies.
            m_OnlineRealTimeMonitorMenuItem.Visible = true;

            bool isSimulation = IsSimulation();
            bool isSystemSimulation = IsSystemSimulation();
            bool isOfflineMonitoring = IsOfflineMonitoring();
            m_OnlineRealTimeMonitorMenuItem.Enabled = !isSimulation && !isSystemSimulation && !isOfflineMonitoring;

            bool enable = false;
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IOffMonController offMonController;
            // A new ServiceProvider is asked for the IOffMonController; if the service cannot be
            // provided, enable stays false and both the wave-monitor and offline-monitor search
            // items are disabled.
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            if (serviceProvider.ProvideService(out offMonController))
            {
                enable = offMonController.IsLoggingMode();
            }
            m_OnlineWaveMonitorMenuItem.Enabled = enable;

            // The search item reuses the same logging-mode result as the wave monitor item.
            m_OnlineOffMonFindMenuItem.Enabled = enable;
        }

        /// <summary>
        /// IST編集スペースがフォーカスを持っている場合、呼ばれるコマンド処理です。
        /// </summary>
        private void SetIstFoucsStateCommand()
        {
            // The ladder edit items are shared with the grid: when the IST space has focus they
            // reflect the IST editor, otherwise they reflect the grid's own undo/redo/clipboard
            // checks.
            if (IsIstFocused())
            {
                LDIstEditorControl istEditorControl = GetActiveIstEditorControl();
                // If the IST space reports focus but no active editor is found, the ladder edit
                // items and the IST FB property items keep their previous states.
                if (istEditorControl != null)
                {
                    // Each ladder item is set from the matching IST editor query; cut and copy
                    // both depend on CanEdit.
                    m_LadderUndoMenuItem.Enabled = istEditorControl.CanUndo();
                    m_LadderRedoMenuItem.Enabled = istEditorControl.CanRedo();
                    m_LadderCutMenuItem.Enabled = istEditorControl.CanEdit();
                    m_LadderCopyMenuItem.Enabled = istEditorControl.CanEdit();
                    m_LadderPasteMenuItem.Enabled = istEditorControl.CanPaste();
                    bool showFBProperty = istEditorControl.CanShowFBProperty();
                    // Online FB property management stays disabled during offline monitoring even
                    // when the editor allows FB properties.
                    m_ISTFBPropertyOnlineManagementMenuItem.Enabled = showFBProperty && !IsOfflineMonitoring();
                    m_ISTFBPropertyOfflineManagementMenuItem.Enabled = showFBProperty;
                }
            }
            else
            {
                m_LadderUndoMenuItem.Enabled = IsUndoable();
                m_LadderRedoMenuItem.Enabled = IsRedoable();
                m_LadderCutMenuItem.Enabled = IsCutable();
                m_LadderCopyMenuItem.Enabled = IsCopyable();
                m_LadderPasteMenuItem.Enabled = IsPastable();
                // Outside IST focus both IST FB property items are disabled regardless of the
                // grid's state.
                m_ISTFBPropertyOnlineManagementMenuItem.Enabled = false;
                m_ISTFBPropertyOfflineManagementMenuItem.Enabled = false;
            }

            // The monitor rules from the editing-space refresh are applied here to the IST
            // real-time and wave monitor items.
            m_ISTRealTimeMonitorMenuItem.Visible = true;

            bool isSimulation = IsSimulation();
            bool isSystemSimulation = IsSystemSimulation();
            bool isOfflineMonitoring = IsOfflineMonitoring();
            m_ISTRealTimeMonitorMenuItem.Enabled = !isSimulation && !isSystemSimulation && !isOfflineMonitoring;

            bool enable = false;
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IOffMonController offMonController;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            if (serviceProvider.ProvideService(out offMonController))
            {
                enable = offMonController.IsLoggingMode();
            }
            m_ISTWaveMonitorMenuItem.Enabled = enable;

        	// The convert items are reset to enabled on every call, so an earlier disable does not
        	// linger once the offline/WritingByConverting condition below stops holding.
        	m_LDConvertMenuItem.Enabled = true;
            m_ConvertMenuItem.Enabled = true;
            m_ISTConvertMenuItem.Enabled = true;
            m_IstMonConvertMenuItem.Enabled = true;
            // offMonController is the out variable from ProvideService; this line reads it only
            // when it was obtained, unlike the other convert checks, which call
            // IsOfflineMonitoring().
            if (offMonController != null && offMonController.IsOfflineMonitoring() && EditorGridModel.PlatformAdapter.CommonOptionAccessor.WritingByConverting)
            {
            	m_LDConvertMenuItem.Enabled = false;
            	m_ConvertMenuItem.Enabled = false;
            	m_ISTConvertMenuItem.Enabled = false;
            	m_IstMonConvertMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// IST編集スペースがリアルモニタ上でアクティブになった際に呼ばれるコマンド処理です。
        /// </summary>
        private void SetIstMonitorStateCommand()
        {
            LDIstEditorControl ldIstEditorControl = null;
            ldIstEditorControl = GetActiveIstEditorControl();
            // As in the editing refresh, a missing active editor leaves the monitor menu
            // untouched.
            if (ldIstEditorControl == null) return;

            // Only the cases listed here touch the monitor menu; values such as COMMENT,
            // REGIST_LABEL, the outline entries and the label/program selections pass through with
            // no change.
            foreach (CONTEXT_MENU_IST menuID in Enum.GetValues(typeof(CONTEXT_MENU_IST)))
            {
                switch (menuID)
                {
                    case CONTEXT_MENU_IST.UNDO:
                        m_IstMonUndoMenuItem.Enabled = ldIstEditorControl.CanUndo();
                        break;

                    case CONTEXT_MENU_IST.REDO:
                        m_IstMonRedoMenuItem.Enabled = ldIstEditorControl.CanRedo();
                        break;

                    case CONTEXT_MENU_IST.CUT:
                        m_IstMonCutMenuItem.Enabled = ldIstEditorControl.CanEdit();
                        break;

                    case CONTEXT_MENU_IST.COPY:
                        m_IstMonCopyMenuItem.Enabled = ldIstEditorControl.CanEdit();
                        break;

                    case CONTEXT_MENU_IST.PASTE:
                        m_IstMonPasteMenuItem.Enabled = ldIstEditorControl.CanPaste();
                        break;

                    case CONTEXT_MENU_IST.CONVERT:
                        m_LDConvertMenuItem.Enabled = true;
                        m_ConvertMenuItem.Enabled = true;
                        m_ISTConvertMenuItem.Enabled = true;
                        m_IstMonConvertMenuItem.Enabled = true;
                        if (IsOfflineMonitoring() && EditorGridModel.PlatformAdapter.CommonOptionAccessor.WritingByConverting)
                        {
                        	m_LDConvertMenuItem.Enabled = false;
                        	m_ConvertMenuItem.Enabled = false;
                        	m_ISTConvertMenuItem.Enabled = false;
                        	m_IstMonConvertMenuItem.Enabled = false;
                        }
                        break;

                    case CONTEXT_MENU_IST.DISP_TEMPLATE:
                        m_IstMonDispTemplateMenuItem.Enabled = ldIstEditorControl.CanEdit();
                        break;

                    case CONTEXT_MENU_IST.MALE_TEMPLATE_LEFT:
                        m_IstMonMaleTempLeftMenuItem.Enabled = ldIstEditorControl.CanEdit();
                        break;

                    case CONTEXT_MENU_IST.MALE_TEMPLATE_RIGHT:
                        m_IstMonMaleTempRightMenuItem.Enabled = ldIstEditorControl.CanEdit();
                        break;

                    case CONTEXT_MENU_IST.MONITOR_STOP:
                        // Monitor stop is enabled only while IsMonitoring reports true.
                        m_IstMonMonitorStopMenuItem.Enabled = IsMonitoring();
                        break;

                    case CONTEXT_MENU_IST.MODIFY_VALUE:
                        // Value modification is available in every mode except offline monitoring.
                        m_IstMonModifyValMenuItem.Enabled = !IsOfflineMonitoring();
                        break;

                    case CONTEXT_MENU_IST.DISP_VALUE_DEC:
                        // The decimal and hexadecimal items are set from the same
                        // IsOnlineMonitorDec result with opposite sense, so exactly one of them is
                        // checked at a time.
                        m_IstMonDispValDecMenuItem.Checked = IsOnlineMonitorDec();
                        break;

                    case CONTEXT_MENU_IST.DISP_VALUE_HEX:
                        m_IstMonDispValHexMenuItem.Checked = !IsOnlineMonitorDec();
                        break;

                    case CONTEXT_MENU_IST.FORCEDIO_ONOFF:
                        // Forced ON/OFF needs both a project that supports it and a mode other
                        // than offline monitoring.
                        m_IstMonForcedIOMenuItem.Enabled = EditorGridModel.PlatformAdapter.IsForcedOnOffEnabledProject() && !IsOfflineMonitoring();
                        break;

                    case CONTEXT_MENU_IST.IDS_FBPROPERYMANAGEMENT_ONLINE:
                        m_IstMonFBPropertyManagementOnlineMenuItem.Enabled = ldIstEditorControl.CanShowFBProperty() && !IsOfflineMonitoring();
                        break;

                    case CONTEXT_MENU_IST.IDS_FBPROPERYMANAGEMENT_OFFLINE:
                        m_IstMonFBPropertyManagementOfflineMenuItem.Enabled = ldIstEditorControl.CanShowFBProperty();
                        break;
                }
            }

            m_IstMonRealTimeMonitorMenuItem.Visible = true;

            bool isSimulation = IsSimulation();
            bool isSystemSimulation = IsSystemSimulation();
            bool isOfflineMonitoring = IsOfflineMonitoring();
            m_IstMonRealTimeMonitorMenuItem.Enabled = !isSimulation && !isSystemSimulation && !isOfflineMonitoring;

            bool enable = false;
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IOffMonController offMonController;
            // Here the provider instance is not kept in a local; only the logging-mode result is
            // used.
            if (new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out offMonController))
            {
                enable = offMonController.IsLoggingMode();
            }
            m_IstMonWaveMonitorMenuItem.Enabled = enable;

            // Offline-monitor search follows the wave monitor item and is disabled when no
            // IOffMonController is available.
            m_IstMonOffMonFindMenuItem.Enabled = enable;
        }

        /// <summary>
        /// 対象の項目がコンテキストメニュー上で操作可能かを判定します。
        /// </summary>
        /// <param name="ContextID">判定対象の項目ID</param>
        /// <returns>判定結果</returns>
  public bool IsIstMenuable(CONTEXT_MENU_IST ContextID)
  {
      LDIstEditorControl ldIstEditorControl = null;
      bool isEnable = false;

      // With no active IST editor, every menu ID is reported as not operable.
      ldIstEditorControl = GetActiveIstEditorControl();
      if (ldIstEditorControl == null)
      {
          return isEnable;
      }
      switch (ContextID)
      {
          case CONTEXT_MENU_IST.UNDO:
              isEnable = ldIstEditorControl.CanUndo();
              break;
          
          case CONTEXT_MENU_IST.REDO:
              isEnable = ldIstEditorControl.CanRedo();
              break;
          
          // These seven IDs all map to CanEdit, matching the assignments made in the menu
          // refreshes.
          case CONTEXT_MENU_IST.CUT:
          case CONTEXT_MENU_IST.COPY:
          case CONTEXT_MENU_IST.COMMENT:
          case CONTEXT_MENU_IST.UNCOMMENT:
          
          case CONTEXT_MENU_IST.DISP_TEMPLATE:
          case CONTEXT_MENU_IST.MALE_TEMPLATE_LEFT:
          case CONTEXT_MENU_IST.MALE_TEMPLATE_RIGHT:
              isEnable = ldIstEditorControl.CanEdit();
              break;
          
          case CONTEXT_MENU_IST.PASTE:
              isEnable = ldIstEditorControl.CanPaste();
              break;
          
          case CONTEXT_MENU_IST.REGIST_LABEL:
              isEnable = ldIstEditorControl.CanRegisterLabel();
              break;
          
          case CONTEXT_MENU_IST.OUTLINE_FOLD:
          case CONTEXT_MENU_IST.OUTLINE_FOLD_ALL:
              isEnable = ldIstEditorControl.IsShowOutline();
              break;
          
          // CONVERT and the label/program selection and open IDs stack onto default and return
          // false; IDs not listed at all, such as the FB property and monitor entries, also return
          // false.
          case CONTEXT_MENU_IST.CONVERT:
          

          case CONTEXT_MENU_IST.SELECT_LABEL_HEARDER:
          
          case CONTEXT_MENU_IST.SELECT_LABEL_TILE:
          
          case CONTEXT_MENU_IST.SELECT_PROGRAM_HEADER:
          case CONTEXT_MENU_IST.SELECT_PROGRAM_TILE:

          case CONTEXT_MENU_IST.OPEN_LABEL_HEADER:
          
          case CONTEXT_MENU_IST.OPEN_LABEL_TILE:
          
          default:
              break;
      }
      // isEnable starts false, so any ID that reaches no assigning case returns false.
      return isEnable;
  }

        #region ローカル関数

        #region IST編集スペース操作系
  internal void EditInlineST()
  {
      // Only the current cell is examined; if its value is not an IstViewCell, or no editor exists
      // for its IstBlockId, the call does nothing.
      object objCell = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;
      if (objCell is IstViewCell)
      {
          IstViewCell istViewCell = objCell as IstViewCell;
          LDIstEditorControl istEditorControl = GetIstEditorControl(istViewCell.IstBlockId);
          if (istEditorControl != null)
          {
              // Keyboard input passes to the editor for the block shown in the current cell.
              istEditorControl.Focus(true);
          }
      }
  }
        #endregion

        /// <summary>
        /// IST編集スペースのツールバー領域上でマウスボタンが押下されているかどうかを判定します。
        /// </summary>
        /// <returns>判定結果</returns>
  public bool IsIstSplitClicked()
  {
      // Only the first LDIstEditorControl found among the child controls is asked; later IST
      // editors are not checked, and with none present the answer is false.
      foreach (Control ctrl in Controls)
      {
          if (ctrl is LDIstEditorControl)
          {
              LDIstEditorControl istCtrl = (LDIstEditorControl)ctrl;
              return istCtrl.IsIstSplitClicked();
          }
      }
      return false;
  }
        #region IPC
        /// <summary>
        /// 変換要求イベントをメインフレームへ通知します。
        /// </summary>
        private void RequestConvertToMainFrame()
        {
            // The identifier is passed unchanged as the WM_COMMAND command id, so changing it
            // changes which command the main window receives; the Request methods below follow the
            // same pattern with their own fixed ids.
            int nIDFromIST = 37632;
            this.RequestCommandToMainFrame(nIDFromIST);
        }
        /// <summary>
        /// モニタ停止要求イベントをメインフレームへ通知します。
        /// </summary>
        private void RequestMonitorStopToMainFrame()
        {
            int nIDFromIST = 38170;
            this.RequestCommandToMainFrame(nIDFromIST);
        }
        /// <summary>
        /// 表示値10進切替えイベントをメインフレームへ通知します。
        /// </summary>
        private void RequestDispValDecToMainFrame()
        {
            int nIDFromIST = 38171;
            this.RequestCommandToMainFrame(nIDFromIST);
        }
        /// <summary>
        /// 表示値16進切替えイベントをメインフレームへ通知します。
        /// </summary>
        private void RequestDispValHexToMainFrame()
        {
            int nIDFromIST = 38172;
            this.RequestCommandToMainFrame(nIDFromIST);
        }
        /// <summary>
        /// 強制ON/OFF設定・解除イベントをメインフレームへ通知します。
        /// </summary>
        private void RequestModValForcedOnOffDispToMainFrame()
        {
            int nIDFromIST = 38403;
            this.RequestCommandToMainFrame(nIDFromIST);
        }
        /// <summary>
        /// 条件式デバイス強制オン登録イベントをメインフレームへ通知します。
        /// </summary>
        private void RequestCondDeviceTestRegisterDispToMainFrame()
        {
            int nIDFromIST = 38404;
            this.RequestCommandToMainFrame(nIDFromIST);
        }
        /// <summary>
        /// 条件式デバイス強制オン全て解除イベントをメインフレームへ通知します。
        /// </summary>
        private void RequestCondDeviceTestReleaseAllToMainFrame()
        {
            int nIDFromIST = 38406;
            this.RequestCommandToMainFrame(nIDFromIST);
        }
        /// <summary>
        /// 条件式デバイス強制オン登録状態イベントをメインフレームへ通知します。
        /// </summary>
        private void RequestCondDeviceTestConfirmDispToMainFrame()
        {
            int nIDFromIST = 38405;
            this.RequestCommandToMainFrame(nIDFromIST);
        }
        /// <summary>
        /// 処理イベントをメインフレームへ通知します。
        /// </summary>
        /// <param name="commandId">処理ID</param>
        private void RequestCommandToMainFrame(int commandId)
        {

            // The inner block turns any exception from the window lookup or SendMessage into an
            // LDSystemException, which the outer handler then shows; nothing is rethrown to the
            // caller.
            try
            {
                try
                {
                    // The target is the main window of the current process, not this grid's parent
                    // control.
                    IntPtr frame = Process.GetCurrentProcess().MainWindowHandle;
                    // WM_COMMAND carries commandId as its identifier and 0 as the other parameter,
                    // so the receiver sees it in the form of a menu command.
                    SendMessage(frame, WM_COMMAND, commandId, 0);
                }
                catch
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
            catch (OutOfMemoryException ex)
            {
               LDEditorErrorMessage.ShowErrorMessage(ex);
            }
            catch (LDApplicationException ex)
            {
                // To show an application error in context, the handler resolves the POU that owns
                // the grid's LD body through the body element's parent id and passes it with the
                // current function mode.
                int mode = this.EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pouElement = EditorGridModel.PlatformAdapter.GetPouElement(pouId);
                LDEditorErrorMessage.ShowErrorMessage(ex, pouElement, mode);
            }
            catch (LDSystemException ex)
            {
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// IST編集スペース上でコンテキストメニューを表示します。
        /// 表示に際しては、"Apps"キーイベント情報を生成し処理を実行します。
        /// </summary>
        public void ShowIstContextMenu()
        {
            try
            {
                // A synthesized KeyEventArgs for Keys.Apps is converted into command info by
                // GetOtherKeyCommandInfo and executed by DoCommand; errors of the three caught
                // types are shown to the user and not rethrown.
                DoCommand(GetOtherKeyCommandInfo(new KeyEventArgs(Keys.Apps)));
            }
            catch (OutOfMemoryException ex)
            {
               LDEditorErrorMessage.ShowErrorMessage(ex);
            }
            catch (LDApplicationException ex)
            {
                // This is the same POU lookup as in RequestCommandToMainFrame, so the message
                // refers to the program containing this ladder body.
                int mode = this.EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;

                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pouElement = EditorGridModel.PlatformAdapter.GetPouElement(pouId);
                LDEditorErrorMessage.ShowErrorMessage(ex, pouElement, mode);
            }
            catch (LDSystemException ex)
            {
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
        }
        #endregion
        #region アウトラインセル編集操作
        /// <summary>
        /// アウトラインの開閉コマンド情報を生成します。
        /// </summary>
        /// <param name="rowIndex">行インデックス</param>
        /// <returns>コマンド情報</returns>
        internal CommandInfo CreateOpenCloseOutLine(int rowIndex)
        {
            // Exactly one outline entry is queued: the given row paired with the count
            // GetBlockCount returns for that row.
            OutlineOpenCloseCommandParam openClosePaam = new OutlineOpenCloseCommandParam(true);

            Tuple<int, int> outLineData = new Tuple<int, int>(rowIndex, this.GetBlockCount(rowIndex));

            openClosePaam.OutlineList.Add(outLineData);

            // The show flag is taken from the row after rowIndex. For rowIndex 10, if row 11 is
            // closed ShowFlag becomes false; otherwise it becomes true.
            openClosePaam.ShowFlag = !EditorGridModel.IsCloseRow(rowIndex + 1);

            // The command is only built here; running it is left to whoever receives the
            // CommandInfo.
            return new CommandInfo(COMMAND_TYPE.OUTLINE_OPEN_CLOSE_COMMAND, openClosePaam);
        }

        #endregion
        #region $IsOutLineCheckR
        /// <summary>
        /// 処理対象のキーイベントを判定します。
        /// </summary>
        /// <param name="keyEvent">判定対象のキーイベント</param>
        /// <returns>判定結果</returns>
        internal bool IsOutLineCheck(KeyEventArgs keyEvent)
        {
            // When outlines are hidden, no key counts as an outline key.
            if (EditorGridModel.IsShowOutline == false) return false;

            // KeyData includes modifier keys, so only the unmodified numeric-keypad plus and minus
            // match; Shift+Add, for example, returns false.
            if (keyEvent.KeyData == Keys.Add || keyEvent.KeyData == Keys.Subtract)
            {
                object cell = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;
                if (cell is ViewCell)
                {
                    ViewCell viewCell = cell as ViewCell;
                    // The cell type is resolved through the LadderCellDefine singleton; fold, PI
                    // and step-number cells accept the outline keys, and any other cell type or a
                    // non-ViewCell value returns false.
                    CELL_TYPE cellTyep = LadderCellDefine.GetInstance().ToCellTyep(viewCell);
                    if (cellTyep == CELL_TYPE.FoldCell || cellTyep == CELL_TYPE.PICell || cellTyep == CELL_TYPE.StepNoCell)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #endregion
    }
}
