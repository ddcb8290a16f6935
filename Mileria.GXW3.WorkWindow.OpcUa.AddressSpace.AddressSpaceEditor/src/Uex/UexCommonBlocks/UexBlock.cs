/*
 * Base record for nodes with a node_id and a browse-name offset. SetComponentCountAndIndex does
 * nothing here and is overridden by UexPou and UexVariable.
 */
using System;
using System.IO;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexCommonBlocks
{
    public class UexBlock
    {
        public uint node_id { get; set; }
        public uint browse_name_offset { get; set; }
        /// <summary>
        /// browse_name is not written by SerializeToUex; only node_id and browse_name_offset are.
        /// </summary>
        public string browse_name { get; set; }

        public void SerializeToUex(MemoryStream stream)
        {
            stream.Write(this.node_id);
            stream.Write(this.browse_name_offset);
        }

        public virtual void SetComponentCountAndIndex(UInt16 numOfFbs, int fbIndex, UInt16 numOfVars, int varsIndex)
        {

        }
    }

    //UexPouとUexVariableとUexResourceの
    //シリアライズ対象
    //・node_id
    //・browse_name_offset
    //・(childs)
    //で共通化したクラスとして定義。
    //（UexPou、UexVariable、UexResource）
}
