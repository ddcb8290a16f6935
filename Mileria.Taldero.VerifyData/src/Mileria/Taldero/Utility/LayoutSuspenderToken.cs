using System;

namespace Mileria.Taldero.Utility
{
    /// <summary>
    /// LayoutSuspenderToken
    /// </summary>
    internal sealed class LayoutSuspenderToken : IDisposable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="suspender">Layout suspender interface</param>
        public LayoutSuspenderToken(ILayoutSuspender suspender)
        {
            Suspender = suspender;
            // The control is suspended as soon as the token is made. Wrap its use in a using block
            // so the resume in Dispose always runs.
            Suspender.SuspendControl();
        }

        /// <summary>
        /// Layout suspender interface
        /// </summary>
        private ILayoutSuspender Suspender;

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // There is no guard, so each Dispose call resumes again.
            Suspender.ResumeControl();
        }
    }
}
