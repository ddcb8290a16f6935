using System.IO;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexCommonBlocks
{
    /// <summary>
    /// Identifier block written right after the extended header; every field is a constant, so the
    /// block always has the same bytes.
    /// </summary>
    public class ModuleIdentifierBlock
    {
        //setting specific to DCon in OPC UA
        public const uint nextBlockOffset = 0x00000008;
        public const ushort parameterBlockNo = 0xB000;
        public const ushort attribute = 0;
        public const ushort series = 0x0005;
        public const ushort moduleId = 0x69C2;
        public const ushort numExtModuleIds = 0;
        public const ushort extModuleId = 0xffff;

        /// <summary>
        /// The field order here is the binary layout, so reordering these writes changes the image.
        /// </summary>
        public void SerializeToUex(MemoryStream stream)
        {
            //nextBlockOffset  (always 0x00000008 when ModuleIdentifierBlock with ExtendedParamBlockHeader)
            stream.Write(nextBlockOffset);

            //parameterBlockNo  (always 0xB000 for ModuleIdentifierBlock)
            stream.Write(parameterBlockNo);

            //attribute         (always 0x0000 for ModuleIdentifierBlock)
            stream.Write(attribute);

            //Series            (always 0x0005 in DCon OPC UA)
            stream.Write(series);

            //moduleId          (always 0x69C2 in DCon OPC UA)
            stream.Write(moduleId);

            //numExtModuleIds   (always 0 in DCon OPC UA)
            stream.Write(numExtModuleIds);

            //extModuleId       (always 0xffff in DCon OPC UA)
            stream.Write(extModuleId);
        }
    }
}
