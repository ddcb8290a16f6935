using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.ServiceBus.Managed;

// The GID program converter's service interface, in no part of the first commit: the member its
// implementation (132's GIDProgramConverter) holds and the ladder comparer (103) calls.
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>Converts program bodies to the exchange (PLCopen-style) XML.</summary>
    public interface IGIDProgramConverter : IService
    {
        /// <summary>
        /// Writes the ladder body's blocks as XML (normalized when asked); option holds the
        /// GIDProgramConvertOption bits. False when the conversion fails.
        /// </summary>
        bool ConvertMelsecLdProgram(ulong bodyId, AbstractLabelDatabase ldb, IEnumerable<LadderBlockGrid> blocks,
                                    bool bNormalizedXml, uint option, Dictionary<Id, int> rowsizeDb,
                                    out string outputXml);
    }

    /// <summary>
    /// The option bits of a body conversion. 2 (the body element is looked up for its POU) is the
    /// bit 132's importer tests; TextReadable's number is chosen beside it.
    /// </summary>
    public static class GIDProgramConvertOption
    {
        /// <summary>The XML is written for reading as text (comparison and verify).</summary>
        public const uint TextReadable = 1u;
    }
}
