namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage all print info of Option.
    /// </summary>
    public interface IPrintDataCommon : IPrintData
    {
        /// <summary>
        /// COLOR/FONT TYPE to print.
        /// </summary>
        int ColorFontType { get; }
    }
}
