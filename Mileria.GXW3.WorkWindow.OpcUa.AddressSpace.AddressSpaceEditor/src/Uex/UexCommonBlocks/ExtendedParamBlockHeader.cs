/*
 * Writes the extended parameter block header with placeholder zeros for the next-block offset, the
 * data length and the CRC, then patches each of them in place once the rest of the output is
 * known.
 */
using System.IO;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexCommonBlocks
{
    public class ExtendedParamBlockHeader
    {
        public const ushort parameterBlockNo = 0xB0A0;
        public const ushort attribute = 0;

        /// <summary>
        /// These are word offsets from the start of the whole stream; the setters multiply by 2, so
        /// offsetToNextBlock is patched at byte 104, actualDataLength at 112 and actualDataCrc at
        /// 116.
        /// </summary>
        private const uint offsetToNextBlockOffsetWord = 52;
        private const uint offsetActualDataLengthWord = 56;
        private const uint offsetActualDataCrcWord = 58;

        public void SerializeToUex(MemoryStream stream)
        {
            uint offsetToNextBlock = 0;
            uint actualDataLength = 0;
            uint actualDataCrc = 0;


            //offsetToNextBlock...<>> set later
            stream.Write(offsetToNextBlock);

            stream.Write(parameterBlockNo);
            stream.Write(attribute);

            //actualDataLength...<>> set later
            stream.Write(actualDataLength);

            //actualDataCrc...<>> set later
            stream.Write(actualDataCrc);
        }

        //Set offsetToNextBlock after ModuleIdentifierBlock Serialize
        public void SetOffsetToNextBlock(MemoryStream stream, uint offsetToNextBlock)
        {
            // Each setter moves Position to the patched field and leaves it just past that field,
            // so a caller that continues writing must restore Position first.
            stream.Position = offsetToNextBlockOffsetWord * 2;
            stream.Write(offsetToNextBlock);
        }

        //Set actualDataLength after whole Serialize
        public void SetActualDataLength(MemoryStream stream, uint actualDataLength)
        {
            stream.Position = offsetActualDataLengthWord * 2;
            stream.Write(actualDataLength);
        }

        //Set actualDataCrc after whole Serialize
        public void SetActualDataCrc(MemoryStream stream, uint actualDataCrc)
        {
            stream.Position = offsetActualDataCrcWord * 2;
            stream.Write(actualDataCrc);
        }
    }
}
