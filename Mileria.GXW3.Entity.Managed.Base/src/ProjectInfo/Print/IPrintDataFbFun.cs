namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage all print info of FB/FUN.
    /// </summary>
    public interface IPrintDataFbFun : IPrintData
    {
        /// <summary>
        /// The range set on the monitor screen.
        /// </summary>
        int PrintScope { get; }

        /// <summary>
        /// Update PrintScope.
        /// </summary>
        void UpdatePrintScope();
    }
}
