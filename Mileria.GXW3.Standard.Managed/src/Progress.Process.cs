namespace Mileria.GXW3.Standard.Managed
{
    using Mileria.GXW3.Standard.Native;

    /// <summary>The kinds of progress window the callers ask for.</summary>
    public enum EPROGRESSTYPE
    {
        WAIT,
        SMPLEMSG,
        ALWAYSDISPLAY,
        CONTINUANCE,
        EPROGRESSTYPE_SHOW_WINDOW,
        EPROGRESSTYPE_SYSTEM,
        EPROGRESS_MARQUEE,
        EPT_INDETERMINATE,
        INDEFINITE,
        INDETERMINATE,
        INDETERMINATED_PROGRESS,
        INFINITE,
        Loop,
        ReadingPlcWorkMemory,
        TYPE1,
        WAIT_PROGRESS,
        XGAUGE,
    }

    /// <summary>
    /// A progress window shown while a long process runs: BeginProcess shows it with a message,
    /// TerminateProcess or Dispose closes it.
    /// </summary>
    public partial class Progress
    {
        public unsafe Progress()
        {
            this.m_progress = NativeProgress.Create();
        }

        /// <summary>Shows the window at once, for a using block around the process.</summary>
        public Progress(EPROGRESSTYPE type, string message)
            : this()
        {
            this.BeginProcess(type, message);
        }

        public unsafe void BeginProcess(EPROGRESSTYPE type, string message)
        {
            NativeProgress.BeginProcess(this.m_progress, (int)type, message);
        }

        private unsafe void ReleaseNative()
        {
            if (this.m_progress != null)
            {
                NativeProgress.Delete(this.m_progress);
                this.m_progress = null;
            }
        }
    }
}
