using System.Collections.Generic;
using System.IO;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexCommonBlocks
{
    /// <summary>
    /// FB instance record; fB_type_node_id is resolved only after all FB types have node ids.
    /// </summary>
    public class UexFb : UexPou
    {
        public uint fB_type_node_id { get; set; }
        public string dataTypeString { get; set; }

        public void SerializeToUex(MemoryStream stream)
        {
            //UexBlockに共通
            base.SerializeToUex(stream);

            //fB_type_node_id
            stream.Write(this.fB_type_node_id);
        }

        // set FbNodeId later still valid because loaded function blocks will be defined after Fbs and SDTs in UEX
        public void SetFbDataType(Dictionary<string, UexPou> fbTypeDict)
        {
            // Throws if dataTypeString is null, and an unknown type leaves the id at 0.
            if (fbTypeDict.ContainsKey(dataTypeString))
            {
                fB_type_node_id = fbTypeDict[dataTypeString].node_id;
            }
        }
    }
}
