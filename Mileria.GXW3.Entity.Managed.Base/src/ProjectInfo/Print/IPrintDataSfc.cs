namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage all print info of SFC.
    /// </summary>
    public interface IPrintDataSfc : IPrintData
    {
        STPRINTSFC_OPTIONS Options { get; }
        /// <summary>
        /// This is the counterpart of UpdatePrintScope on the FB/FUN and FBD print data.
        /// </summary>
        void UpdateOptions();
    }
}
