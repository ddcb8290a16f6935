/*
 * Resource record: the UexBlock fields followed by the program count and the offset of its
 * programs. programListIndex, which is -1 until set, is kept only in memory.
 */
using System;
using System.IO;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexCommonBlocks
{
    public class UexResource : UexBlock
    {
        public UInt16 numof_programs { get; set; }
        public uint programs_offset { get; set; }
        //Program(Pou)のリストインデックスを格納
        public int programListIndex { get; set; }

        public UexResource()
        {
            numof_programs = 0;
            programListIndex = -1;
        }

        /// <summary>
        /// Hides the base SerializeToUex, as UexPou does.
        /// </summary>
        public void SerializeToUex(MemoryStream stream)
        {
            //UexBlockに共通
            base.SerializeToUex(stream);

            //numof_programs
            stream.Write(this.numof_programs);

            //programs_offset
            stream.Write(this.programs_offset);
        }
    }
}
