using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for printer info which is set to Print Function.
    /// </summary>
    public interface IPrintData : IElement
    {
        /// <summary>
        /// Returns whether printer can be set.
        /// </summary>
        /// <returns>whether printer can be set. True:printer can be set. False:printer cannot be set.</returns>
        bool PageSetEnable { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// paper type.
        /// </summary>
        int PaperKind { get; }

        /// <summary>
        /// Print orientation of the page (vertical or horizontal).
        /// </summary>
        int Orientation { get; }

        /// <summary>
        /// Page size cache status.
        /// This property only has a value in case of a custom page, so manage the cache.
        /// </summary>
        int PageSizeCacheStatus { get; set; }

        /// <summary>
        /// Height of the page.
        /// </summary>
        int PrintPageHeight { get; set; }

        /// <summary>
        /// Width of the page.
        /// </summary>
        int PrintPageWidth { get; set; }

        /// <summary>
        /// font height.
        /// </summary>
        float FontHeight { get; set; }

        /// <summary>
        /// Margin between the header / footer and Body.
        /// </summary>
        int HeaderOffset { get; set; }
    }
}
