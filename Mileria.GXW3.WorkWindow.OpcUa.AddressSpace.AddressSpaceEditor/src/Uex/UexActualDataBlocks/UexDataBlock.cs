/*
 * Serializes one data block: its device code, extension code, device and extension numbers and two
 * counts. These are followed by one uint offset per UexAddress in AddressList, each pointing at
 * the variable record that owns the address. The UexHeader passed in must already hold final
 * offset_global_vars and offset_vars, since the offsets are computed from them.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexActualDataBlocks
{
    class UexDataBlock
    {
        /// <summary>
        /// Devicecode
        /// </summary>
        public byte devCode { get; set; }

        /// <summary>
        /// Extensionsdevicecode
        /// </summary>
        public byte extCode { get; set; }

        /// <summary>
        /// Devicenumber
        /// </summary>
        public uint devNo { get; set; }

        /// <summary>
        /// Extensionsdevicenumber
        /// </summary>
        public uint extNo { get; set; }

        /// <summary>
        /// device_cnt and var_cnt are written as set by the caller; the offset loop writes one
        /// entry per AddressList item independently of var_cnt.
        /// </summary>
        public ushort device_cnt { get; set; }

        public ushort var_cnt { get; set; }

        public List<UexAddress> AddressList { get; set; }

        public uint offset { get; set; }

        public UexDataBlock()
        {
            AddressList = new List<UexAddress>();
            offset = 0;
        }

        public void SerializeToUex(MemoryStream stream, UexHeader header, int fbDefinitionLocalVarListCount)
        {
            //devCode
            stream.Write(this.devCode);

            //extCode
            stream.Write(this.extCode);

            //devNo
            stream.Write(this.devNo);

            //extNo
            stream.Write(this.extNo);

            //device_cnt
            stream.Write(this.device_cnt);

            //var_cnt
            stream.Write(this.var_cnt);

            //record_offsets
            foreach (UexAddress addr in AddressList)
            {
                // Examples with the record stride of 42: a global owner at parentVarListIndex 3
                // with offset_global_vars 500 gives 500 + 2 + 126 = 628. A local owner at index 2
                // with offset_vars 1000 and fbDefinitionLocalVarListCount 3 gives 1000 + 2 + 5 ×
                // 42 = 1212.
                uint offsetInVars = 0;
                if(addr.isParentVariableGlobal)
                {
                    //offset_globalの”Global Variables Array”先頭位置を起点にする
                    offsetInVars = header.offset_global_vars + 2 + (uint)(addr.parentVarListIndex)*42;
                }else
                {
                    //offset_varsの”Variables Array”先頭位置を起点にする

                    //該当Varが属するVarがFBの場合
                    //-> FBDefinitionLocalVarはFBDefinitionの内部Varなので、配置上はoffset_vars先頭位置から
                    //   42*FBDefinitionLoccalVarListCountの位置にあり、そこから42*parentVarListIndexで特定
                    offsetInVars = header.offset_vars + 2 + (uint)(fbDefinitionLocalVarListCount + addr.parentVarListIndex)*42;
                }
                stream.Write(offsetInVars);
            }
        }
    }
}
