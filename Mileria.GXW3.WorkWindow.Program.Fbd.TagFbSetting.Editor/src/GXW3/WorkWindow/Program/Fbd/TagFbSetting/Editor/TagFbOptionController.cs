using System;
namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
    /// <summary>
    /// The type Tag function block option controller.
    /// </summary>
    public class TagFbOptionController : ITagFbOptionController, IDisposable
    {
        /// <summary>
        /// The disposed.
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// Source of both the common option element and the tag function block setting element. It
        /// is shared with m_commonOption.
        /// </summary>
        private TagFbPlatformAdapter m_tagFbPlatformAdapter;

        /// <summary>
        /// Holds the values that Apply copies into the setting element.
        /// </summary>
        private CommonOption m_commonOption;

        /// <summary>
        /// Initializes a new instance of the <see cref="TagFbOptionController" /> class.
        /// </summary>
        /// <param name="tagFbPlatformAdapter">The tag function block platform adapter.</param>
        internal TagFbOptionController(TagFbPlatformAdapter tagFbPlatformAdapter)
        {
            this.m_tagFbPlatformAdapter = tagFbPlatformAdapter;
            // The common option is created uninitialized. Initialize must be called and must
            // succeed before any option value is read or written.
            this.m_commonOption = new CommonOption(tagFbPlatformAdapter);
        }


        /// <summary>
        /// Prevents a default instance of the <see cref="TagFbOptionController" /> class from being created.
        /// </summary>
        private TagFbOptionController()
        {
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="TagFbOptionController" /> class.
        /// </summary>
        ~TagFbOptionController()
        {
            // Runs only if Dispose was never called. It passes false so that no managed members
            // are touched.
            this.Dispose(false);
        }

        /// <summary>
        /// Gets head point file register zr
        /// </summary>
        public int HeadPointFileRegisterZR
        {
            // Reads the common option element, which CommonOption.Initialize sets. Before a
            // successful Initialize, or after Dispose, reading this throws a
            // NullReferenceException.
            get { return this.m_commonOption.HeadPointFileRegisterZR; }

            private set { this.m_commonOption.HeadPointFileRegisterZR = value; }
        }

        /// <summary>
        /// Gets application head point file register zr
        /// </summary>
        public int ApplyHeadPointFileRegisterZR
        {
            // Reads from the tag function block setting element, not from the common option. Apply
            // writes to this element and TagFbOptionChange compares against it.
            get { return this.m_tagFbPlatformAdapter.GetTagFbSettingElement().GetHeadPointFileRegisterZR(); }

            private set { this.m_tagFbPlatformAdapter.GetTagFbSettingElement().SetHeadPointFileRegisterZR(value);}
        }

        /// <summary>
        /// Gets the maximum tag fb
        /// </summary>
        public int MaxTagFB
        {
            get { return this.m_commonOption.MaxTagFB; }

            private set { this.m_commonOption.MaxTagFB = value; }
        }

        /// <summary>
        /// Gets the application maximum tag fb
        /// </summary>
        public int ApplyMaxTagFB
        {
            get { return this.m_tagFbPlatformAdapter.GetTagFbSettingElement().GetMaxTagFB(); }

            private set { this.m_tagFbPlatformAdapter.GetTagFbSettingElement().SetMaxTagFB(value); }
        }

        /// <summary>
        /// Gets a value indicating whether tag fb option change
        /// </summary>
        public bool TagFbOptionChange
        {
            get
            {
                // Every operand is read live from its element on each call, so the result follows
                // any change made elsewhere to either store. One differing pair of the four is
                // enough to report a pending change.
                if (this.HeadPointFileRegisterZR == this.ApplyHeadPointFileRegisterZR
                    && this.MaxTagFB == this.ApplyMaxTagFB
                    && this.LimitToNumberOfCharacters == this.ApplyLimitToNumberOfCharacters
                    && this.RemoveUnderscoreOfTagName == this.ApplyRemoveUnderscoreOfTagName
                   )
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether limit to number of characters
        /// </summary>
        public bool LimitToNumberOfCharacters
        {
            get { return this.m_commonOption.LimitToNumberOfCharacters; }
            private set { this.m_commonOption.LimitToNumberOfCharacters = value; }
        }

        /// <summary>
        /// Gets a value indicating whether apply limit to number of characters
        /// </summary>
        public bool ApplyLimitToNumberOfCharacters
        {
            get { return this.m_tagFbPlatformAdapter.GetTagFbSettingElement().GetLimitToNumberOfCharacters(); }
            private set { this.m_tagFbPlatformAdapter.GetTagFbSettingElement().SetLimitToNumberOfCharacters(value); }
        }

        /// <summary>
        /// Gets a value indicating whether remove underscore of tag name
        /// </summary>
        public bool RemoveUnderscoreOfTagName
        {
            get { return this.m_commonOption.RemoveUnderscoreOfTagName; }
            private set { this.m_commonOption.RemoveUnderscoreOfTagName = value; }
        }

        /// <summary>
        /// Gets a value indicating whether apply remove underscore of tag name
        /// </summary>
        public bool ApplyRemoveUnderscoreOfTagName
        {
            get { return this.m_tagFbPlatformAdapter.GetTagFbSettingElement().GetRemoveUnderscoreOfTagName(); }
            private set { this.m_tagFbPlatformAdapter.GetTagFbSettingElement().SetRemoveUnderscoreOfTagName(value); }
        }


        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">The disposing.</param>
        private void Dispose(bool disposing)
        {
            // Repeated Dispose calls, or a finalizer run after Dispose, are no-ops.
            if (this.m_disposed)
            {
                return;
            }

            // Only the managed references are dropped. On the finalizer path (disposing false),
            // they are left untouched, because they may already have been finalized.
            if (disposing)
            {
                // After this, every option property, AddCallBack and RemoveCallBack on the
                // controller throws a NullReferenceException.
                this.m_commonOption = null;
                this.m_tagFbPlatformAdapter = null;
            }

            this.m_disposed = true;
        }

        /// <summary>
        /// Dispose resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit Dispose, there is nothing left for the finalizer to do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The initialize.
        /// </summary>
        /// <returns>The <see cref="TagFbResultModel" />.</returns>
        internal TagFbResultModel Initialize()
        {
            try
            {
                // Exceptions are turned into an error result, so callers must check the returned
                // model rather than catch exceptions.
                return this.m_commonOption.Initialize();
            }
            catch (Exception)
            {
                return new TagFbResultModel().SetExceptionErrorData();
            }
        }

        /// <summary>
        /// The add call back.
        /// </summary>
        /// <param name="optionCallBack">The call back.</param>
        /// <param name="eventType">The event type.</param>
        /// <returns>The <see cref="ulong" />.</returns>
        internal ulong AddCallBack(Mileria.GXW3.Entity.Managed.Framework.CallBack optionCallBack, Mileria.GXW3.Entity.Managed.Events eventType)
        {
            return this.m_commonOption.AddCallBack(optionCallBack, eventType);
        }

        /// <summary>
        /// The remove call back.
        /// </summary>
        /// <param name="slotId">The slot id.</param>
        internal void RemoveCallBack(ulong slotId)
        {
            this.m_commonOption.RemoveCallBack(slotId);
        }

        /// <summary>
        /// The apply.
        /// </summary>
        /// <returns>The <see cref="TagFbResultModel" />.</returns>
        internal TagFbResultModel Apply()
        {
            try
            {
                // Copies the four values one at a time from the common option into the tag
                // function block setting element. If a write throws, the earlier writes stay
                // applied and an error result is returned.
                this.ApplyHeadPointFileRegisterZR = this.HeadPointFileRegisterZR;
                this.ApplyMaxTagFB = this.MaxTagFB;
                this.ApplyLimitToNumberOfCharacters = this.LimitToNumberOfCharacters;
                this.ApplyRemoveUnderscoreOfTagName = this.RemoveUnderscoreOfTagName;
                return new TagFbResultModel();
            }
            catch (Exception)
            {
                // Any failure during the copy, including use after Dispose, is reported through
                // the result model and is not rethrown.
                return new TagFbResultModel().SetExceptionErrorData();
            }
        }

        /// <summary>
        /// The show option dialog.
        /// </summary>
        internal void ShowOptionDialog()
        {
            // Only posts a request to the main frame. The call returns nothing, so the caller
            // cannot tell whether the dialog opened.
            TagFbMainFrameAdapter.RequestCommandToMainFrame(38948);
        }

        /// <summary>
        /// The type option base.
        /// </summary>
        protected internal class OptionBase
        {
            /// <summary>
            /// The m_signal handler.
            /// </summary>
            protected Mileria.GXW3.Entity.Managed.SignalHandler m_signalHandler;

            /// <summary>
            /// The m_option element.
            /// </summary>
            protected Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption m_optionElement;

            /// <summary>
            /// Initializes a new instance of the <see cref="OptionBase" /> class.
            /// </summary>
            protected OptionBase()
            {
                // Each OptionBase owns its own handler, which creates the slots for AddCallBack.
                this.m_signalHandler = new Mileria.GXW3.Entity.Managed.SignalHandler();
            }

            /// <summary>
            /// The add call back.
            /// </summary>
            /// <param name="callBack">The call back.</param>
            /// <param name="eventType">The event type.</param>
            /// <returns>The <see cref="ulong" />.</returns>
            internal ulong AddCallBack(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack, Mileria.GXW3.Entity.Managed.Events eventType)
            {
                // The slot id returned by Connect is the only handle for the callback. Callers
                // must keep it and pass it to RemoveCallBack to disconnect.
                var signalSlot = this.m_signalHandler.CreateSlot(callBack, eventType, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
                // Requires a successful Initialize, because m_optionElement is dereferenced
                // without a null check here.
                return this.m_optionElement.Connect(signalSlot);
            }

            /// <summary>
            /// The remove call back.
            /// </summary>
            /// <param name="slotId">The slot id.</param>
            internal void RemoveCallBack(ulong slotId)
            {
                // Before Initialize, or when it found no element, removing a callback does nothing
                // instead of throwing.
                if (this.m_optionElement != null)
                {
                    this.m_optionElement.Disconnect(slotId);
                }
            }

            /// <summary>
            /// The get int value.
            /// </summary>
            /// <param name="elemOption">The element option.</param>
            /// <param name="keyName">The key name.</param>
            /// <returns>The <see cref="int" />.</returns>
            protected int GetIntValue(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption elemOption, string keyName)
            {
                return (int)elemOption.get_IntValue(keyName);
            }

            /// <summary>
            /// The set int value.
            /// </summary>
            /// <param name="elemOption">The element option.</param>
            /// <param name="keyName">The key name.</param>
            /// <param name="value">The value.</param>
            protected void SetIntValue(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption elemOption, string keyName, int value)
            {
                elemOption.set_IntValue(keyName, value);
            }

            /// <summary>
            /// The get bool value.
            /// </summary>
            /// <param name="elemOption">The element option.</param>
            /// <param name="keyName">The key name.</param>
            /// <returns>The <see cref="bool" />.</returns>
            protected bool GetBoolValue(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption elemOption, string keyName)
            {
                return elemOption[keyName];
            }

            /// <summary>
            /// The set bool value.
            /// </summary>
            /// <param name="elemOption">The element option.</param>
            /// <param name="keyName">The key name.</param>
            /// <param name="value">The value.</param>
            protected void SetBoolValue(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption elemOption, string keyName, bool value)
            {
                elemOption[keyName] = value;
            }
        }

        /// <summary>
        /// The type common option.
        /// </summary>
        internal class CommonOption : OptionBase
        {
            private TagFbPlatformAdapter m_tagFbPlatformAdapter;

            internal int HeadPointFileRegisterZR
            {
                get {
                    // Each access goes to the option element by key, and no value is cached here.
                    return this.GetIntValue(
                        this.m_optionElement,
                        "HeadPointOfFileRegisterZRForProcessCtrExp");
                }
                set {
                    this.SetIntValue(
                        this.m_optionElement,
                        "HeadPointOfFileRegisterZRForProcessCtrExp",
                        value);
                }
            }

            internal int MaxTagFB
            {
                get {
                    return this.GetIntValue(
                        this.m_optionElement,
                        "MaxTagFBForProcessCtrExp");
                }
                set {
                    this.SetIntValue(
                        this.m_optionElement,
                        "MaxTagFBForProcessCtrExp",
                        value);
                }
            }

            internal bool LimitToNumberOfCharacters
            {
                get {
                    return this.GetBoolValue(
                        this.m_optionElement,
                        "LimitToNumberOfCharactersForTagNameForProcessCtrExp");                }
                set {
                    this.SetBoolValue(
                        this.m_optionElement,
                        "LimitToNumberOfCharactersForTagNameForProcessCtrExp",
                        value);
                }
            }

            internal bool RemoveUnderscoreOfTagName
            {
                get {
                    return this.GetBoolValue(
                        this.m_optionElement,
                        "RemoveUnderscoreFromTheEndOfTagNameForProcessCtrExp");                }
                set {
                    this.SetBoolValue(
                        this.m_optionElement,
                        "RemoveUnderscoreFromTheEndOfTagNameForProcessCtrExp",
                        value);
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="CommonOption" /> class.
            /// </summary>
            /// <param name="tagFbPlatformAdapter">The tag function block platform adapter.</param>
            internal CommonOption(TagFbPlatformAdapter tagFbPlatformAdapter)
            {
                // Stores the adapter only. The option element is looked up later, in Initialize.
                this.m_tagFbPlatformAdapter = tagFbPlatformAdapter;
            }

            /// <summary>
            /// The initialize.
            /// </summary>
            /// <returns>The <see cref="TagFbResultModel" />.</returns>
            internal TagFbResultModel Initialize()
            {
                try
                {
                    // The option element is fetched here and not in the constructor. Every getter
                    // and setter of CommonOption depends on this call having run.
                    this.m_optionElement = this.m_tagFbPlatformAdapter.GetOptionCommonElement();
                    // A missing element gives an error result rather than an exception.
                    // m_optionElement is left null, so the option properties stay unusable.
                    if (this.m_optionElement == null)
                    {
                        return new TagFbResultModel().SetExceptionErrorData();
                    }

                    return new TagFbResultModel();
                }
                catch (Exception)
                {
                    return new TagFbResultModel().SetExceptionErrorData();
                }
            }
        }
    }
}
