using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Plugin
{
    /// <summary>
    /// This wraps a ladder body connection for a using block. It opens the connection if needed
    /// and, on Dispose, commits and closes only what it opened.
    /// </summary>
    class SafeConnection : IDisposable
    {
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody m_LdBody = null;
        private bool m_isNewConnection = false;
        private bool m_autoCommit = false;

        public SafeConnection(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody, bool autoCommit)
        {
            m_autoCommit = autoCommit;
            m_LdBody = ldBody;
            try
            {
                // Only a connection opened here is counted as new. If the body was already
                // connected, it is left open and uncommitted, and its owner decides when to commit
                // and close.
                if (false == m_LdBody.IsConnected())
                {
                    m_LdBody.Open();
                    // This flag is set only after Open returns. If Open throws, it stays false and
                    // Dispose neither commits nor closes.
                    m_isNewConnection = true;
                }
            }
            catch (global::System.Exception)
            {
                if (true == m_isNewConnection)
                {
                    m_LdBody.Close();
                }
            }
        }

        private void CommitAndClose()
        {
            try
            {
                // Commit happens only when this object opened the connection and autoCommit was
                // requested. With autoCommit false the connection is closed without committing.
                if ((true == m_isNewConnection) && (true == m_autoCommit))
                {
                    m_LdBody.Commit();
                }
            }
            finally
            {
                // Close runs in finally, so a connection opened here is closed even if Commit
                // throws. The Commit exception still escapes from Dispose.
                if (true == m_isNewConnection)
                {
                    m_LdBody.Close();
                }
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CommitAndClose();
            }
        }

        /// <summary>
        /// Dispose goes through the protected overload, which commits and closes only when
        /// disposing is true.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Ladder editor controller
    /// </summary>
    internal sealed partial class CLadderEditorController : Mileria.GXW3.Standard.Managed.Singleton<CLadderEditorController>, IDisposable
    {
        #region Fields
        /// <summary>
        /// Its value is an integer, and 0 marks the element as uncompiled; see IsUnCompiledEvent.
        /// </summary>
        private const string CompiledFlagKey = "CompiledFlag";

        // Rename event key
        private const string RenameEventKey = "RenameElement";

#pragma warning disable 0169
        // Convert event key
        private const string ConvertCompletionKey = "ConvertCompletion";
#pragma warning restore 0169

        private const string RenameEventOldNameKey = "oldName";
        private const string RenameEventNewNameKey = "newName";

#pragma warning disable 0169
        private const string ProgramSourceEventKey = "ProgramSource";
#pragma warning restore 0169

        // ラダータイトル変更時イベント発生の場合のキー
        private const string PropertyTitle = "title";

        // Message Key value
        private const string AccessRightMessage = "message";
        private const string MessageMode = "mode";
        /// <summary>
        /// This is a custom numeric format: ten zero-padded integer digits and eight decimals. For
        /// example, 12.5 gives "0000000012.50000000".
        /// </summary>
        private const string Indexer_Pos_Format = "0000000000.00000000";

        /// <summary>
        /// This controller owns the pointer, which is freed only by ReleaseLdPluginFrame.
        /// </summary>
        private unsafe std.bh* m_lpMapLDPluginFrame;    //  dealing LdFrame

        /// <summary>
        /// Ladder thread control
        /// </summary>
        private LadderThreadControl m_ThreadControl;

        // Ladder storage change callback variable.
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack m_LadderModelDelegate;

        /// <summary>
        /// Entity signal handler
        /// </summary>
        private Mileria.GXW3.Entity.Managed.SignalHandler m_SignalHandler = null;

        /// <summary>
        /// The connection slot list
        /// </summary>
        private List<ulong> m_Slots = new List<ulong>();

        /// <summary>
        /// Connection slot ID for SystemInfos.
        /// </summary>
        private ulong m_SystemInfoSlot;

        /// <summary>
        /// The root of the project being tracked. It is null when no project is tracked and is
        /// cleared by Reset.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Framework.IRoot m_ProjectRoot;

        /// <summary>
        /// This is set when the project root is deleted and cleared by Initialize after it resets.
        /// </summary>
        private bool IsNeedReset = false;

        private bool m_bIsConverterRunning;
        #endregion

        private unsafe void ReleaseLdPluginFrame()
        {
            // The pointer is set to null after release, so a second call skips this block.
            if (null != m_lpMapLDPluginFrame)
            {
                Module1.aze((std.ca*)m_lpMapLDPluginFrame);
                std.bh* frame = m_lpMapLDPluginFrame;
                if (frame != null)
                {
                    Module1.bae((std.ck*)frame, (std.cl*)frame);
                    Module1.delete((void*)frame, 8);
                }
                m_lpMapLDPluginFrame = null;
            }
            // This keeps the controller reachable until the native calls above finish, so
            // finalization cannot overlap them.
            GC.KeepAlive(this);
        }

        private void DisposeOnFinalize()
        {
            if (this != null)
            {
                this.Dispose();
            }
        }

        /// <summary>
        /// Initializes the controller.
        /// </summary>
        public void Initialize()
        {
            // The reset has to run before InitializeCallBack. Reset empties m_Slots, and
            // InitializeCallBack skips setup while any slot is held, so without it the old
            // project's connections would stay in place.
            if (true == this.IsNeedReset)
            {
                this.Reset();
                this.IsNeedReset = false;
            }

            this.InitializeCallBack();
        }

        /// <summary>
        /// Resets the controller.
        /// </summary>
        /// <returns>Reset processing result.[true:success][false:fail]</returns>
        public unsafe bool Reset()
        {
            if (null != this.m_ProjectRoot)
            {
                //disconnect slot
                foreach (ulong slot in this.m_Slots)
                {
                    this.m_ProjectRoot.Disconnect(slot);
                }

                // remove call back function
                Mileria.GXW3.Entity.Managed.Framework.IElement[] ldBodyElements = this.m_ProjectRoot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
                // The callback is removed from every ladder body under the root, so storage
                // changes stop coming from any of them.
                for (int loop = 0; loop < ldBodyElements.Length; loop++)
                {
                    ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody)ldBodyElements[loop]).RemoveCallLadderStorageChange(this.m_LadderModelDelegate);
                }
            }

            // The root and the slot list are cleared even when no root was held. This call always
            // returns true.
            this.m_ProjectRoot = null;
            this.m_Slots.Clear();
            return true;
        }

        /// <summary>
        /// Determines whether [is exists delegate] [the specified source].
        /// </summary>
        /// <param name="src">The source.</param>
        /// <param name="target">The target.</param>
        /// <returns>
        /// <c>true</c> if [is exists delegate] [the specified source]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsExistsDelegate(Delegate src, Delegate target)
        {
            if (null == src)
            {
                return false;
            }

            // Delegate.Equals compares target and method, so a separately created delegate for the
            // same method on the same instance counts as present. A null src means there is no
            // subscription.
            foreach (Delegate d in src.GetInvocationList())
            {
                if (true == d.Equals(target))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Initializes the call back.
        /// </summary>
        /// <returns>Result.</returns>
        private bool InitializeCallBack()
        {
            try
            {
                if (0 < this.m_Slots.Count)
                {   // Already initialized.
                    // A false result here does not mean failure. It also comes back when slots
                    // already exist, so callers cannot tell "already initialized" apart from a
                    // failed CreateSlots.
                    return false;
                }
                return this.CreateSlots();
            }
            catch (global::System.Exception)
            {
                // Exceptions from CreateSlots are not passed on; they only turn into a false
                // result.
                return false;
            }
        }

        #region unset UnCompiled flag
        /// <summary>
        /// Sets the safe unCompiled flag.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>Interface object.</returns>
        private bool SetSafeUnCompiledFlag(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData element)
        {
            if (null == element)
            {
                return false;
            }

            // The flag is written only when it is set, so an element that is already uncompiled is
            // left alone. True means a change was made.
            if (true == element.CompiledFlag)
            {
                // if flag is compiled, then set off
                element.CompiledFlag = false;
                return true;
            }

            return false;
        }
        #endregion

        #region Check EventMessage
        /// <summary>
        /// Determines whether [is compile flag update event] [the specified args].
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns>
        /// <c>true</c> if [is compile flag update event] the specified args; otherwise, <c>false</c>.
        /// </returns>
        private bool IsCompileFlagUpdateEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(CompiledFlagKey);
        }

        /// <summary>
        /// Determines whether [is uncompiled event] [the specified args].
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns>
        /// <c>true</c> if [is uncompiled event] [the specified args]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsUnCompiledEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            if (true == args.ContainsKey(CompiledFlagKey))
            {
                int value = 1;

                // The flag is read as text. For example, "0" means uncompiled, "1" does not, and a
                // non-numeric value such as "abc" also gives false.
                if (true == int.TryParse(args[CompiledFlagKey], out value))
                {
                    return (0 == value) ? true : false;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Determines whether [is change fb ENENO event] [the specified args].
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns>
        /// <c>true</c> if the specified args is change fb ENENO event; otherwise, <c>false</c>.
        /// </returns>
        private bool IsChangeFbENENOEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPouEventKeys.UseENENO);
        }

        /// <summary>
        /// Determines whether [is change fun ENENO event] [the specified args].
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns>
        /// <c>true</c> if [is change fun ENENO event] [the specified args]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsChangeFunENENOEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPouEventKeys.UseENENO);
        }

        /// <summary>
        /// Determines whether [is change fb mcmcr event] [the specified args].
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns>
        /// <c>true</c> if [is change fb mcmcr event] [the specified args]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsChangeFbMCMCREvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPouEventKeys.UseMCMCR);
        }

        /// <summary>
        /// Determines whether [is change fun return type event] [the specified args].
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns>
        /// <c>true</c> if [is change fun return type event] [the specified args]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsChangeFunReturnTypeEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPouEventKeys.ReturnType);
        }

        /// <summary>
        /// Determines whether [is change pou entity property] [the specified args].
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns>
        /// <c>true</c> if [is change pou entity property] [the specified args]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsChangePouEntityProperty(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            // True when any one of the four property keys is present. Each check tests only for
            // the key, not its value.
            if (true != IsChangeFunReturnTypeEvent(args)
             && true != IsChangeFbMCMCREvent(args)
             && true != IsChangeFbENENOEvent(args)
             && true != IsChangeFunENENOEvent(args))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines whether [is change pou property title] [the specified args].
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns>
        /// <c>true</c> if [is change pou property title] [the specified args]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsChangePouPropertyTitle(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(PropertyTitle);
        }

        /// <summary>
        /// Determines whether [is change windows title] [the specified element].
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="args">The args.</param>
        /// <returns>
        /// 	<c>true</c> if [is change windows title] [the specified element]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsChangeWindowsTitle(Mileria.GXW3.Entity.Managed.Framework.IElement element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            bool isNecessary = false;

            // Any one of these five conditions is enough to refresh the window title.
            if (true == this.IsChangePouPropertyTitle(args)
             || true == this.IsChangeFunReturnTypeEvent(args)
             || true == this.IsCompileFlagUpdateEvent(args)
             || true == this.IsChangeDataNameEvent(element, args)
             || true == this.IsChangeAccessRightEvent(args))
            {
                isNecessary = true;
            }
            return isNecessary;
        }

        /// <summary>
        /// Envent:IsConvertCompletionEvent
        /// </summary>
        private bool IsConvertCompletionEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(ConvertCompletionKey);
        }

        /// <summary>
        /// Envent:IsConvertStartEvent
        /// </summary>
        private bool IsConvertStartEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey("ConvertStart");
        }

        /// <summary>
        /// Determines whether [is entity rename event] [the specified args].
        /// </summary>
        private bool IsEntityRenameEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            // Both rename checks test the same key, so any args that satisfy one satisfy the
            // other.
            return args.ContainsKey(RenameEventKey);
        }

        /// <summary>
        /// Determines whether [is entity renaming event] [the specified args].
        /// </summary>
        private bool IsEntityRenamingEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(RenameEventKey);
        }

        /// <summary>
        /// Determines whether [is program source event] [the specified args].
        /// </summary>
        private bool IsProgramSourceEvent(Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return args.ContainsKey(ProgramSourceEventKey);
        }

        #endregion Check EventMessage

        #region OnEventMessage
        /// <summary>
        /// Called when [entity renamed event].
        /// 变更名称时发出的signal
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="args">The args.</param>
        /// <returns>
        /// <c>true</c> if SUCCESSED; otherwise, <c>false</c>.
        /// </returns>
        private bool OnEntityRenamedEvent(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return true;
        }

        /// <summary>
        /// Called when [entity renaming event].
        /// 变更名称时发出的signal
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="args">The args.</param>
        /// <returns>
        /// <c>true</c> if SUCCESSED; otherwise, <c>false</c>.
        /// </returns>
        private bool OnEntityRenamingEvent(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            return true;
        }

        /// <summary>
        /// Called when [ladder model changed event].
        /// </summary>
        /// <param name="elementId">The element id.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="type">The type.</param>
        private void OnLadderModelChangedEvent(ulong elementId, Mileria.GXW3.Domain.Managed.Lang.Id id, Mileria.GXW3.Domain.Managed.Lang.ModificationType type)
        {
        }

        #region On Deleted Event
        /// <summary>
        /// Called when [entity deleted event].
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="args">The args.</param>
        /// <returns>Result.</returns>
        private bool OnEntityDeletedEvent(Mileria.GXW3.Entity.Managed.Framework.IElement element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            try
            {
                if (null == element)
                {
                    return true;
                }
                // This handler does not reset at once. It marks the controller, and the next
                // Initialize does the reset. If no project root is held, this comparison throws
                // and the handler returns false.
                if (element.Id == this.m_ProjectRoot.Id)
                {
                    this.IsNeedReset = true;
                }
                return true;
            }
            catch (global::System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Called when [system info event].
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="args">The args.</param>
        /// <returns>Result.</returns>
        private bool OnSystemInfoEvent(Mileria.GXW3.Entity.Managed.Framework.IElement element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            try
            {
                if (null == args)
                {
                    return true;
                }

                // Closing the window resets at once and releases every slot and storage callback,
                // unlike project deletion, which waits for the next Initialize.
                if (true == args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.SystemInfo.SystemInfoKeyValues.START_OF_CLOSE_WINDOW_PROCESS))
                {
                    this.Reset();
                }

                return true;
            }
            catch (global::System.Exception)
            {
                return false;
            }
        }
        #endregion
        #endregion OnEventMessage

        #region IDisposable Members
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseLdPluginFrame();
            }
            else
            {
                // The finalizer path goes back through the public Dispose, so the native frame is
                // released there as well.
                this.DisposeOnFinalize();
            }

        }

        public sealed override void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed only after the frame is released, so the release does not
            // run a second time.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
