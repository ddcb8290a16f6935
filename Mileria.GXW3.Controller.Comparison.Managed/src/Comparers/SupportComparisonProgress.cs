namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers
{
    /// <summary>Asks the progress window whether its Cancel button was pressed.</summary>
    public delegate bool CheckProgressStopStatus();

    /// <summary>
    /// Base of the comparers that show progress: the summary hands in the progress window's stop
    /// check for the length of one comparison, and the comparer asks it between elements.
    /// </summary>
    public class SupportComparisonProgress
    {
        private CheckProgressStopStatus _checkStopStatus;

        /// <summary>Sets the stop check; null detaches it.</summary>
        public void SetFuncCheckStopStatus(CheckProgressStopStatus func)
        {
            _checkStopStatus = func;
        }

        /// <summary>True when the attached stop check reports Cancel; false with none attached.</summary>
        protected bool CheckStopStatus()
        {
            return _checkStopStatus != null && _checkStopStatus();
        }
    }
}
