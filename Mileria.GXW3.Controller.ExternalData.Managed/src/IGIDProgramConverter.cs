using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.ServiceBus.Managed;

// The GID program converter's service interface, in no part of the first commit: the member its
// implementation (132's GIDProgramConverter) holds and the ladder comparer (103) and
// the program converter (135) call.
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

        /// <summary>
        /// Converts a GXW2 IL program (xml) into an FBD/LD body, recording each instruction
        /// replaced on the way. False when the conversion fails.
        /// </summary>
        bool ConvertIlToFbdLd(AbstractLabelDatabase localLabel, string gxw2CpuName, ref string Xml, ref Dictionary<string, string> dicReplacedInstruction);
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
