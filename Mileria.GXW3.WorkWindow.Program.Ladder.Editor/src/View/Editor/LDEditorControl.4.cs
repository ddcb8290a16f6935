/*
 * Connects this ladder editor control to platform change notifications and reacts to several of
 * them. SetEntityCallBack registers handlers through m_editorGridmodel.PlatformAdapter for the
 * program, LD body, POU, colors and fonts, options, labels, device comments, FUN/FB, folder add
 * and delete, storage commit, zoom, active window, user edit mode and convert data, and keeps each
 * returned slot id in a field or dictionary. Each handler receives an IElement and a SignalArgs
 * key/value set, checks for particular keys, and then either acts at once or queues work onto the
 * UI thread with BeginInvoke. The handlers return true when an event is handled or ignored, and
 * false on some failures or when the active pane is not a ladder grid. Every registration
 * dereferences m_editorGridmodel, so the grid model and its adapter must exist before
 * SetEntityCallBack runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Threading;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Standard.Managed;
using WTimer = System.Threading.Timer;
using System.Linq.Expressions;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using SIMonitorStatus = Mileria.GXW3.Entity.Managed.Base.SystemInfo.IMonitorStatusEventKeyValues;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using System.Collections.Concurrent;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Syncfusion.Windows.Forms.Grid;
using LadderViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorControl : UserControl, Microsoft.VisualC.MFC.ICommandTarget
    {
        /// <summary>
        /// Each registration hands a CallBack delegate to the adapter and stores the slot id it
        /// returns; the order of the regions below is the order in which the connections are made.
        /// </summary>
        internal virtual void SetEntityCallBack()
        {
            #region Projects

            ulong programId;

            // The program connection is made only when the body resolves to a program id;
            // otherwise m_programSlotId keeps whatever value it already had.
            if (this.m_editorGridmodel.PlatformAdapter.GetProgramNameIdByBodyId(this.m_editorGridmodel.LdBodyId, out programId))
            {
                m_programSlotId = this.m_editorGridmodel.PlatformAdapter.SetElementConnect(new CallBack(this.ProgramCallBack), programId);
            }

            m_ldbodyslotId = this.m_editorGridmodel.PlatformAdapter.SetElementConnect(new CallBack(this.LdBodyCallBack), this.m_editorGridmodel.LdBodyId);

            // The POU connection targets the parent POU of this body, not the body itself.
            m_pouslotId = this.m_editorGridmodel.PlatformAdapter.SetElementConnect(new CallBack(this.PouCallBack), this.m_editorGridmodel.PlatformAdapter.GetParentPouId(this.m_editorGridmodel.LdBodyId));

            #endregion

            #region ColorFont

            m_colorfontSlotId = this.m_editorGridmodel.PlatformAdapter.SetColorFontConnect(new CallBack(ColorFontCallBack));

            #endregion

            #region Options

            // OptionCallBack is shared by the ladder, device comment and comment reference option
            // accessors, so one handler receives changes from all three.
            m_ladderCommentslotId = this.m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.AddCallBack(new CallBack(OptionCallBack));
            m_deviceCommentOptionslotId = this.m_editorGridmodel.PlatformAdapter.DeviceCommentOptionAccessor.AddCallBack(new CallBack(OptionCallBack));

            this.m_CommentRegOptionslotId = this.m_editorGridmodel.PlatformAdapter.CommentRefOptionAccessor.AddCallBack(new CallBack(OptionCallBack));
            m_stLineModificationslotId = this.m_editorGridmodel.PlatformAdapter.StOptionAccessor.AddCallBack(new CallBack(this.STOptionCallBack));

            this.m_MultiCommentSettingId = this.m_editorGridmodel.PlatformAdapter.SetCallBackIMultiCommentSetting(new CallBack(this.IMultiCommnetSettingCallBack));
            this.m_LabelRegOptionslotId = this.m_editorGridmodel.PlatformAdapter.LabelOptionAccessor.AddCallBack(new CallBack(LabelOptionCallBack));

            #endregion

            #region Labels/DeviceComments

            m_localLabelId = this.m_editorGridmodel.PlatformAdapter.SetElementConnect(new CallBack(this.LabelAndDeviceCommentCallBack), this.m_editorGridmodel.PlatformAdapter.GetLocalLabelId(this.m_editorGridmodel.LdBodyId));

            // Global labels are connected in bulk; the adapter writes one slot id per global label
            // into the dictionary passed by ref.
            this.m_editorGridmodel.PlatformAdapter.SetALLGlobalLabelCallBack(new CallBack(LabelAndDeviceCommentCallBack), ref m_GlobalLabelSlotIdDictionary);


            ulong[] ids;
            // One connection is made per local device comment id. Dictionary.Add throws
            // ArgumentException for an id that is already a key, whether it repeats within the
            // array or was left from an earlier call.
            if (this.m_editorGridmodel.PlatformAdapter.GetLocalDeviceCommentIdArray(this.m_editorGridmodel.LdBodyId, out ids))
            {
                foreach (ulong id in ids)
                {
                    m_localDeviceCommentSlotIdDictionary.Add(id, this.m_editorGridmodel.PlatformAdapter.SetElementConnect(new CallBack(this.LabelAndDeviceCommentCallBack), id));
                }

            }
            ulong globalDeviceCommentId;
            // The global device comment connection is made only when the adapter reports that such
            // an id exists.
            if (this.m_editorGridmodel.PlatformAdapter.GetGlobalDeviceCommentId(out globalDeviceCommentId))
            {
                m_globalDeviceCommentId = this.m_editorGridmodel.PlatformAdapter.SetElementConnect(new CallBack(this.LabelAndDeviceCommentCallBack), globalDeviceCommentId);
            }

            #endregion

            #region FUN/FB
            // FUN and FB POUs share FbFunCallBack but fill separate slot dictionaries.
            this.m_editorGridmodel.PlatformAdapter.SetAllFunPouCallBack(new CallBack(FbFunCallBack), ref m_funSlotIdDictionary);

            this.m_editorGridmodel.PlatformAdapter.SetAllFbPouCallBack(new CallBack(FbFunCallBack), ref m_fbSlotIdDictionary);
            #endregion

            #region Added/Deleted

            // Added callbacks are keyed by folder type only, while the deleted callbacks below
            // also name the event to listen for.
            this.m_globalLabelAddedSlotId = this.m_editorGridmodel.PlatformAdapter.SetCallbackElementAdded(new CallBack(OnGlobalLabelCreated), Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabelFolder);
            // The deleted callbacks for global labels, FB/FUN and device comments all listen for
            // Events.Deleted.
            this.m_globalLabelDeletedSlotId = this.m_editorGridmodel.PlatformAdapter.SetCallbackElementDelete(new CallBack(OnGlobalLabelDeleted), Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabelFolder, Mileria.GXW3.Entity.Managed.Events.Deleted);

            this.m_funAddedSlotId = this.m_editorGridmodel.PlatformAdapter.SetCallbackElementAdded(new CallBack(OnFbFunCreated), Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFunFolder);
            this.m_funDeletedSlotId = this.m_editorGridmodel.PlatformAdapter.SetCallbackElementDelete(new CallBack(OnFbFunDeleted), Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFunFolder, Mileria.GXW3.Entity.Managed.Events.Deleted);

            this.m_DeviceCommentAddedSlotId = this.m_editorGridmodel.PlatformAdapter.SetCallbackElementAdded(new CallBack(OnDeviceCommentCreated), Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceCommentDataFolder);
            this.m_DeviceCommentDeletedSlotId = this.m_editorGridmodel.PlatformAdapter.SetCallbackElementDelete(new CallBack(OnDeviceCommentDeleted), Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceCommentDataFolder, Mileria.GXW3.Entity.Managed.Events.Deleted);

            #endregion
            #region Storage commit

            // The storage commit hook takes the parameterless method OnUpdateCommitStorage
            // directly instead of a CallBack, and returns no slot id.
            this.m_editorGridmodel.PlatformAdapter.SetCallLadderStorageCommit(this.m_editorGridmodel.LdBodyId, this.OnUpdateCommitStorage);

            #endregion 

            #region Zoom
            this.ConnectZoomInfo();
            #endregion

            #region Active window
            this.m_ChgActiveWindowSlotId = this.m_editorGridmodel.PlatformAdapter.SetChgActiveWindowConnect(new CallBack(OnChangeActiveWindow));
            #endregion

            #region User Functions Mainframe
            this.m_UserFunctionsMainframeSlotId = this.m_editorGridmodel.PlatformAdapter.SetUserFunctionsMainframeCallBack(new CallBack(this.UserFunctionsMainframeCallBack));
            #endregion

            #region Convert data
			ulong convertdataId;
			if (this.m_editorGridmodel.PlatformAdapter.GetConvertDataId(out convertdataId))
			{
				// Convert data notifications go to the (IElement, SignalArgs) overload of
				// CreateWrapLadderBlockCashe, which rebuilds the wrap cache only when a conversion
				// completes.
				m_ConvertDataSlotId = this.m_editorGridmodel.PlatformAdapter.SetElementConnect(new CallBack(CreateWrapLadderBlockCashe), convertdataId);
			}
            #endregion
        }
        /// <summary>
        /// Returns true in every case, so the signal always counts as handled; null args or args
        /// without the "ConvertCompletion" key leave the cache untouched.
        /// </summary>
        public bool CreateWrapLadderBlockCashe(IElement e, SignalArgs args)
		{
			if (args !=null && args.ContainsKey("ConvertCompletion"))
			{
                CreateWrapLadderBlockCashe();
			}
			
			return true;
		}
        /// <summary>
        /// Rebuilds the wrap cache of the ladder view model behind the active pane; it does nothing
        /// when there is no splitter, no active control, or the active pane is not a ladder grid.
        /// </summary>
        public void CreateWrapLadderBlockCashe()
        {
            if (null != this.m_splitterControl
                && null != this.m_splitterControl.ActiveControl
                )
            {

                // The active pane may not be a ladder grid; in that case there is nothing to cache.
                LDEditorGridControl grid = this.m_splitterControl.ActivePane as LDEditorGridControl;
                if (null == grid)
                {
                    return;
                }
                // The view model is looked up by the grid's own id, so each split pane has its own
                // cache.
                LadderViewModel activeLadderViewModel = this.m_editorGridmodel.GetLadderViewModel(grid.LDEditorGridControlID);
                // Block indexes run from 0 up to the body's block count, so every block in the
                // body is considered; IsStatementVisible is passed on because it affects which
                // blocks are selected for wrapping.
                Mileria.GXW3.Domain.Managed.Lang.Id[] CreateLoadCasheLadderBlockIds = activeLadderViewModel.LadderModel.SelectLadderBlocksForWrap(0, this.m_editorGridmodel.PlatformAdapter.GetLdBodyElement(this.m_editorGridmodel.LdBodyId).GetBlockCount(string.Empty), IsStatementVisible());
                // When no block is selected the cache is not reinitialized, so whatever was cached
                // before stays in place.
                if (0 < CreateLoadCasheLadderBlockIds.Count())
                {
                    try
                    {
                        // The cache is cleared before loading, and the load runs inside an event
                        // transaction whose end is in finally, so EndEventTransaction runs even
                        // when loading throws.
                        activeLadderViewModel.InitializeCache();

                        activeLadderViewModel.LadderModel.BeginEventTransaction();
                        activeLadderViewModel.CreateLoadLadderBlockCashe(CreateLoadCasheLadderBlockIds.ToList());
                    }
                    finally
                    {
                        activeLadderViewModel.LadderModel.EndEventTransaction();
                    }
                }
            }

        }
        /// <summary>
        /// After a storage commit the processor first runs ChangeDecision and then
        /// CheckDeletedIstBlock, in that order.
        /// </summary>
        private void OnUpdateCommitStorage()
        {
            this.m_editorGridmodel.GetProcessor().ChangeDecision();
            this.m_editorGridmodel.GetProcessor().CheckDeletedIstBlock();
        }

        #region == CallBack ==

        /// <summary>
        /// Handles three kinds of monitor event: a status change, a value update (checked only when
        /// there is no status change), and an FB instance change, which is checked after either of
        /// them unless an earlier branch has already returned.
        /// </summary>
        private bool MonitorStatusCallBack(IElement e, SignalArgs args)
        {
            try
            {
                if (args.ContainsKey(SIMonitorStatus.CHANGE_MONITOR_STATUS))
                {
                    // The status event identifies this body by its tree view id turned into a
                    // string; the value "1" starts monitoring and any other value stops it.
                    // BeginInvoke queues the change on the UI thread and does not wait for it.
                    if (args.ContainsKey(this.m_editorGridmodel.PlatformAdapter.TranslateProjectToTreeViewId(this.m_editorGridmodel.LdBodyId).ToString()))
                    {
                        if ("1" == args[this.m_editorGridmodel.PlatformAdapter.TranslateProjectToTreeViewId(this.m_editorGridmodel.LdBodyId).ToString()])
                        {
                            this.BeginInvoke(new MethodInvoker(ChangeStartMonitor));
                        }
                        else 
                        {
                            this.BeginInvoke(new MethodInvoker(ChangeStopMonitor));
                        }                           
                        
                    }
                    else
                    {
                        // A status change for some other body triggers a watch auto-registration
                        // only when it is a watch-type monitor and this body is the active window;
                        // this branch then returns without looking at the FB instance key.
                        if (args.ContainsKey(SIMonitorStatus.MONITOR_TYPE) && SIMonitorStatus.MONITOR_TYPE_WATCH == args[SIMonitorStatus.MONITOR_TYPE])
                        {
                            if (this.m_editorGridmodel.PlatformAdapter.GetActiveWindowId() == this.m_editorGridmodel.LdBodyId)
                            {
                                DoAutoRegisterWatch(false);
                            }
                        }
                        return true;
                               
                    }
                }
                else if (args.ContainsKey(SIMonitorStatus.UPDATE_MONITOR_VALUE))
                {
                    // The flag is set first and cleared again when the adapter reports that this
                    // body is not being monitored, in which case no redraw is attempted.
                    m_editorGridmodel.Option.MonitorOption.IsMonitoringBody = true;
                    if (!this.m_editorGridmodel.PlatformAdapter.IsMonitoring(this.m_editorGridmodel.LdBodyId))
                    {
                        m_editorGridmodel.Option.MonitorOption.IsMonitoringBody = false;
                        return true;
                    }

                    #region
                    //============================================
                    int UpdateMonitorGridControlsNumberMax = GetLdEditorControls().Where(ctrl => ctrl.Visible).Count();

                    if (0 < UpdateMonitorGridControlsNumberMax)
                    {
                        // The counter field persists across calls, so with N visible grid panes
                        // only every Nth update goes on to redraw. Example: with 3 visible panes,
                        // updates 1 and 2 return early and update 3 (3 % 3 == 0) proceeds. With no
                        // visible panes there is no throttling.
                        int Number = ++UpdateMonitorGridControlsNumber;
                        if (0 != Number % UpdateMonitorGridControlsNumberMax)
                        {
                            return true;
                        }
                    }
                    //============================================
                    #endregion
                    #region
                    //============================================
                    if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Next)
                        || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Prior)
                        || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Down)
                        || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Up)
                        || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Right)
                        || System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Left)
                        )
                    {
                        // While an arrow key, Page Up (Prior) or Page Down (Next) is held down,
                        // the update is dropped.
                        return true;
                    }

                    // Updates arriving within m_IntervalTime milliseconds of the last scroll are
                    // dropped; for example, with an interval of 200 and a scroll 150 ms ago, the
                    // update is skipped.
                    if ((DateTime.Now - this.ScrollTime).TotalMilliseconds < this.m_IntervalTime)
                    {
                        return true;
                    }

                    // Nothing is drawn while the window is not actually visible on screen.
                    if (!WindowVisibility.IsWindowActuallyVisible(this))
                    {
                        return true;
                    }

                    // Values are pulled and drawn only while IsDNaviMonitoring is set; otherwise
                    // the update is accepted and ignored.
                    if ( m_editorGridmodel.PlatformAdapter.IsDNaviMonitoring)
                    {
                        try
                        {
                            // Every visible pane gets new monitor values before any pane is
                            // invalidated, and the splitter is refreshed only after that.
                            foreach (LDEditorGridControl GridBlock in GetLdEditorControls().Where(ctrl => ctrl.Visible))
                            {
                                GridBlock.UpdateMonitorCallback();
                            }
                            foreach (LDEditorGridControl GridBlock in GetLdEditorControls().Where(ctrl => ctrl.Visible))
                            {
                                GridBlock.Invalidate();
                            }
                            m_splitterControl.Refresh();
                            try
                            {
                                // Any exception from Changed, including a null event, is
                                // swallowed, so GetCondDeviceTestStatus still runs afterwards.
                                this.Changed(this, new EventArgs());
                            }
                            catch
                            {
                            }
                            m_editorGridmodel.PlatformAdapter.GetCondDeviceTestStatus(this.m_editorGridmodel.LdBodyId);
                           
                        }
                        catch (LDApplicationException ex)
                        {
                            // Both monitor error codes show the navigation error message, and the
                            // safety variant also marks the program as not specified. Any
                            // LDApplicationException, whatever its code, stops all monitoring.
                            if (
                                (LDApplicationException.ErrorCode.CANT_MONITOR_VALUE == ex.Code))
                            {
                                m_editorGridmodel.PlatformAdapter.ShowNaviErrorMessage();
                            }
                            else if (LDApplicationException.ErrorCode.CANT_MONITOR_VALUE_SPECIFIED_PROGRAMMONITOR_SAFETY == ex.Code)
                            {
                                m_editorGridmodel.PlatformAdapter.ShowNaviErrorMessage();
                                m_editorGridmodel.PlatformAdapter.SetProgramNotSpecified();
                            }
                            m_editorGridmodel.PlatformAdapter.StopAllMonitor();

                        }
                    }
                    //============================================
                    #endregion

                }
                // The FB instance name is read from the entry keyed by this body's tree view id;
                // if TryGetValue fails, FbInstanceName keeps its previous value.
                if (args.ContainsKey(SIMonitorStatus.CHANGE_FB_INSTANCE))
                {
                    if (args.ContainsKey(this.m_editorGridmodel.PlatformAdapter.TranslateProjectToTreeViewId(this.m_editorGridmodel.LdBodyId).ToString()))
                    {
                        var fbInstanceName = default(string);
                        if (args.TryGetValue(this.m_editorGridmodel.PlatformAdapter.TranslateProjectToTreeViewId(this.m_editorGridmodel.LdBodyId).ToString(), out fbInstanceName))
                        {
                            FbInstanceName = fbInstanceName;
                        }
                        // Monitoring is assigned its own current value, whether or not a new
                        // instance name was found.
                        this.Monitoring = Monitoring;
                    }
                }
                return true;
            }
            catch (OutOfMemoryException /*e*/)
            {
                // Only OutOfMemoryException is caught here, returning false; other exceptions
                // leave the callback.
                return false;
            }
        }

        /// <summary>
        /// Reacts only to events that carry the EDIT_MODE key; the mode selection is refreshed
        /// before the value is looked at, and unit FBs are left alone.
        /// </summary>
        private bool UserFunctionsMainframeCallBack(IElement e, SignalArgs args)
        {
            try
            {
                if (!args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.User.Functions.IMainframeEventKeyValues.EDIT_MODE))
                    return true;

                GetModeSelection();

                if (m_isUnitFB)
                    return true;

                // A read-only edit mode moves the body into a monitor mode; any other edit mode
                // moves MONITOR back to EDIT.
                if (Mileria.GXW3.Entity.Managed.Base.User.Functions.IMainframeEventKeyValues.EDIT_MODE_READ_ONLY == args[Mileria.GXW3.Entity.Managed.Base.User.Functions.IMainframeEventKeyValues.EDIT_MODE])
                {
                    ILdBody body = this.m_editorGridmodel.PlatformAdapter.GetLdBodyElement(this.m_editorGridmodel.LdBodyId);
                    if(null != body)
                    {
                        // A body already in MONITOR or MONITOR_RECOVERY is not changed. Otherwise
                        // LD_READONLYMODE becomes MONITOR_RECOVERY and every other mode, for
                        // example EDIT, becomes MONITOR.
                        if(LD_MODE_TYPE.MONITOR == body.Mode || LD_MODE_TYPE.MONITOR_RECOVERY == body.Mode)
                        {
                        } else
                        {
                            body.Mode = (LD_MODE_TYPE.LD_READONLYMODE == body.Mode) ? LD_MODE_TYPE.MONITOR_RECOVERY : LD_MODE_TYPE.MONITOR;
                        }
                    }
                }
                else
                {
                    ILdBody body = this.m_editorGridmodel.PlatformAdapter.GetLdBodyElement(this.m_editorGridmodel.LdBodyId);
                    if(null != body)
                    {
                        // Only MONITOR is switched back to EDIT; MONITOR_RECOVERY and the other
                        // modes stay as they are.
                        if(LD_MODE_TYPE.MONITOR == body.Mode )
                        {
                            body.Mode = LD_MODE_TYPE.EDIT;
                        }
                    }

                }

                // The body mode has already been changed when this returns false for a non-grid
                // active pane; otherwise cell (0, 0) of the active grid is refreshed.
                if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
                    return false;

                (this.m_splitterControl.ActivePane as LDEditorGridControl).RefreshRange(GridRangeInfo.Cell(0, 0));
                return true;
            }
            catch (OutOfMemoryException /*e*/)
            {
                return false;
            }
        }


        /// <summary>
        /// Builds a new list on each call by walking every splitter row and column, so panes come
        /// in row-major order; hidden panes are included and callers filter by Visible.
        /// </summary>
        private IEnumerable<LDEditorGridControl> GetLdEditorControls()
        {
            List<LDEditorGridControl> controls = new List<LDEditorGridControl>();
            for( int i = 0; i < this.m_splitterControl.RowCount; i++)
            {
                for( int j = 0; j < this.m_splitterControl.ColumnCount; j++ )
                {
                    Control pane = this.m_splitterControl.GetPane(i, j);
                    if (pane is LDEditorGridControl)
                    {
                        controls.Add(pane as LDEditorGridControl);
                    }
                }     
            }
            return controls;
        }

        /// <summary>
        /// Reacts only to rename events that concern a local device comment (see
        /// IsDeviceCashClearByProgramCallBack): it clears the comment cache and queues one
        /// RebuildViews.
        /// </summary>
        private bool ProgramCallBack(IElement e, SignalArgs args)
        {
            try
            {
                if (!args.ContainsKey(EVENT_KEY_RENAME))
                {
                    return true;
                };
                if (!IsDeviceCashClearByProgramCallBack(e, args))
                {
                    return true;
                }
                m_editorGridmodel.PlatformAdapter.ClearCommentCashe();
                // BeginInvoke needs a window handle, so nothing is queued before the handle
                // exists; while m_RebuildViewInvoke is set, further renames do not queue another
                // rebuild.
                if (IsHandleCreated && !m_RebuildViewInvoke)
                {
                    this.m_RebuildViewInvoke = true;
                    this.BeginInvoke(new MethodInvoker(RebuildViews));
                }

                return true;
            }
            catch
            {
                // Any exception, including one thrown by the name check, turns into a false
                // return.
                return false;
            }
        }

        /// <summary>
        /// Returns true when any local device comment name equals the body's current program name
        /// or the old name carried by the rename event. It returns false when the adapter returns
        /// no names or the array is empty.
        /// </summary>
        private bool IsDeviceCashClearByProgramCallBack(IElement e, SignalArgs args)
        {
            string bodyProgramName = this.m_editorGridmodel.PlatformAdapter.GetProgramNameByBodyId(this.m_editorGridmodel.LdBodyId);
            string[]  deviceNames;
            if(this.m_editorGridmodel.PlatformAdapter.GetLocalDeviceCommentNameArray(this.m_editorGridmodel.LdBodyId, out deviceNames))
                foreach(string dName in deviceNames)
                {
                    if(dName == bodyProgramName)
                    {
                        return true;
                    }
                    else if (dName == args[EVENT_KEY_OLDNAME])
                    {
                        return true;
                    }
                }

            return false;
        }

        /// <summary>
        /// Returns false unless the active pane is a ladder grid, before any args are looked at.
        /// </summary>
        private bool LdBodyCallBack(IElement e, SignalArgs args)
        {
            try
            {
                if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
                    return false;
  
                // When the IST area has focus and the event carries "ProgramSource", the block id
                // is cut out of the IST block's ParentPosition. Example: "X=1,BlockID=abc,Y=2"
                // gives startIndex just after "BlockID=", endIndex at the next comma, and blockID
                // "abc"; with no comma after it the id runs to the end of the string.
                if (IsIstFocused() && args != null && args.ContainsKey("ProgramSource"))
                {
                    if (e is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock)
                    {
                        if ((e as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock).ParentPosition != null)
                        {
                            const string blockIDAttr = "BlockID=";
                            int startIndex = (e as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock).ParentPosition.IndexOf(blockIDAttr) + blockIDAttr.Length;
                            int endIndex = (e as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock).ParentPosition.IndexOf(",", startIndex);
                            endIndex = endIndex == -1 ? (e as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock).ParentPosition.Length : endIndex;
                            string blockID = (e as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock).ParentPosition.Substring(startIndex, endIndex - startIndex);
                            (this.m_splitterControl.ActivePane as LDEditorGridControl).AdjustmentModelForIst(new GuidId(blockID));
                        }
                    }
                }

                // The IST check above tests args for null itself, so this null check comes only
                // afterwards; events without a "message" key also return false.
                if (args == null)
                {
                    return false;
                }
                if (!args.ContainsKey("message"))
                {
                    return false;
                }

                // Events carrying the MessageFromIndexer key are acknowledged without any action.
                if(args.ContainsKey(this.MessageFromIndexer))
                {
                    return true;
                }
                
                LDEditorGridControl activeGrid = this.m_splitterControl.ActivePane as LDEditorGridControl;
                // The "message" value chooses the action. "SetMement" and "SaveSelection" return
                // directly; "ScopeBlockId", "mode" and any unknown message end with a refresh of
                // the active grid.
                if ("ScopeBlockId" == args["message"])
                {
                    ClearErrorBackColorPos();
                    DoCommand(COMMAND_TYPE.SHOW_SELECT_STATEMENT);
                }
                else if ("mode" == args["message"])
                {
                    SetState(activeGrid, this.m_editorGridmodel.PlatformAdapter.GetPrgMode(this.m_editorGridmodel.LdBodyId));
                }
                else if ("SetMement" == args["message"])
                {
                    DoCommand(COMMAND_TYPE.Set_Mement);
                    return true; ;
                }
                else if ("SaveSelection" == args["message"])
                {
                    // A simple selection is not stored in the model.
                    if (IsSimpleSelection(activeGrid))
                    {
                        return true;
                    }

                    // ListOrigin collects the model positions of selected visible cells;
                    // ListHiddenBlock collects the origin cells of merged spans whose covered
                    // cells are selected but whose origin cell is not. Using HashSet means several
                    // covered cells of the same span add one entry only.
                    HashSet<Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, Mileria.GXW3.Domain.Managed.Grid.GridPos>> ListOrigin = new HashSet<Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, Mileria.GXW3.Domain.Managed.Grid.GridPos>>();
                    HashSet<Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, Mileria.GXW3.Domain.Managed.Grid.GridPos>> ListHiddenBlock = new HashSet<Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, Mileria.GXW3.Domain.Managed.Grid.GridPos>>();
                    LadderViewModel activeLadderViewModel = this.m_editorGridmodel.GetLadderViewModel(activeGrid.LDEditorGridControlID);


                    foreach (GridRangeInfo targetSelectGridRange in activeGrid.Selections.Ranges)
                    {
                        for (int Row = targetSelectGridRange.Top; Row <= targetSelectGridRange.Bottom; Row++)
                        {
                            // Grid rows map to ladder blocks after subtracting ROW_OFFSET. Row and
                            // table selections cover columns 1 through ColCount, while cell ranges
                            // use their own bounds.
                            Mileria.GXW3.Domain.Managed.Lang.Id targetBlockId = this.m_editorGridmodel.GetLadderViewModel(activeGrid.LDEditorGridControlID).GetLadderBlockID(Row - LadderEditorDefine.ROW_OFFSET);
                            int colLeft = 1;
                            int colRight = activeGrid.ColCount;
                            if (GridRangeInfoType.Cells == targetSelectGridRange.RangeType)
                            {
                                colLeft = targetSelectGridRange.Left;
                                colRight = targetSelectGridRange.Right;
                            }
                            for (int Col = colLeft; Col <= colRight; Col++)
                            {
                                if (!(activeGrid[Row, Col].CellValue is LadderViewCell.HiddenViewCell))
                                {
                                    GridPos modelPos = activeGrid.GetGridPos(Row, Col, targetBlockId);
                                    GridPos normalPos = activeLadderViewModel.ConvertToNormalModelPos(targetBlockId, modelPos);
                                    // Positions that convert to (-1, -1) have no place in the
                                    // normal model and are dropped.
                                    if (!normalPos.IsPos(-1, -1))
                                    {
                                        ListOrigin.Add(System.Tuple.Create(targetBlockId, normalPos));
                                    }
                                }
                                else
                                {
                                    LadderViewCell.HiddenViewCell hiddenviewCell = (LadderViewCell.HiddenViewCell)activeGrid[Row, Col].CellValue;
                                    // The hidden cell's TopSpan and LeftSpan are offsets back to
                                    // the cell that starts the span. Example: a hidden cell at row
                                    // 10, column 5 with TopSpan 1 and LeftSpan 2 points to (9, 3).
                                    int rowShift = Row - hiddenviewCell.TopSpan;
                                    int colShift = Col - hiddenviewCell.LeftSpan;
                                    if (!activeGrid.Selections.Ranges.AnyRangeContains(GridRangeInfo.Cell(rowShift, colShift)))
                                    {
                                        GridPos modelPos = activeGrid.GetGridPos(rowShift, colShift, targetBlockId);
                                        GridPos normalPos = activeLadderViewModel.ConvertToNormalModelPos(targetBlockId, modelPos);
                                        if (!normalPos.IsPos(-1, -1))
                                        {
                                            ListHiddenBlock.Add(System.Tuple.Create(targetBlockId, normalPos));
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // When nothing visible was collected, one entry with a new GuidId and position
                    // (-1, -1) is added, so the model always receives a non-empty origin list.
                    if (0 == ListOrigin.Count)
                    {
                        ListOrigin.Add(System.Tuple.Create((Mileria.GXW3.Domain.Managed.Lang.Id)(new GuidId()), new GridPos(-1, -1)));
                    }

                    // Saving the selection returns true without refreshing the grid.
                    activeLadderViewModel.LadderModel.SetSelectionPosList(ListOrigin.ToList(), ListHiddenBlock.ToList());
                    return true;
                }
                activeGrid.Refresh();
                return true;
            }
            catch
            {
                // Any exception raised while handling the message returns false.
                return false;
            }
        }



        #endregion


    }
}
