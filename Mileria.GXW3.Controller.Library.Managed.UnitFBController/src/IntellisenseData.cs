namespace Mileria.GXW3.Controller.Library.Managed.UnitFBController
{
    /// <summary>
    /// Intellisense Data Corresponding to an Intellisense Item
    /// </summary>
    public class IntellisenseData
    {
        /// <summary>
        /// Unit FB name
        /// </summary>
        public string strElementName { get; set; }
        /// <summary>
        /// Show overview tooltip
        /// </summary>
        public string strOverView { get; set; }
    }
}
