namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage all print info of Product Information.
    /// </summary>
    public interface IPrintDataProductInfoList : IPrintData
    {
        /// <summary>
        /// File name.
        /// </summary>
        string FileName { get; }
    }
}
