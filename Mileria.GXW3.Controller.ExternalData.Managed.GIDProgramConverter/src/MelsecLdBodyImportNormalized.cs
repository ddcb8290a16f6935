using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// This class overrides MelsecLdBodyImport class from GXW to generate ladder block/rows in normalized models
    /// </summary>
    public class MelsecLdBodyImportNormalized : MelsecLdBodyImport
    {
        /// <summary>
        /// it calls base class constructor to load ladder blocks in normalized model
        /// </summary>
        /// <param name="bodyId">bodyId</param>
        /// <param name="ldb">AbstractLabelDatabase</param>
        /// <param name="logger">ProgressLogger object</param>
        /// <param name="option">The import option.</param>
        public MelsecLdBodyImportNormalized(ulong bodyId, AbstractLabelDatabase ldb, ProgressLogger logger, uint option)
            : base(bodyId, ldb, logger, option)
        {
            //add parameters for the source json to indicate that we prefer product-neutral ladder blocks
            addData.Normalized = true;
            // Cleared together with turning on normalized output, so the per-row sizes that apply
            // to non-normalized blocks are not used here.
            rowSizeList = null;
        }
    }
}
