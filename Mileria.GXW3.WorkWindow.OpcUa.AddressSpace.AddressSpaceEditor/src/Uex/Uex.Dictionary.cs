using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexActualDataBlocks;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexCommonBlocks;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex
{
    // SDT member labels can be shared between structures.
    // Collect the data blocks where they appear, so that address offsets can be
    // entered when they are known.
    internal class SdtMemberReference
    {
        public UexVariable parentSdt { get; set; }
        public IAddressSpaceData addressSpaceData { get; set; }
    }

    // FB member labels will be shared between different instances of the FB
    // owning the member.
    // Collect the data blocks where they appear, so that address offsets can be
    // entered when they are known.
    internal class FbMemberReference
    {
        public UexFb parentFb { get; set; }
        public IAddressSpaceData addressSpaceData { get; set; }
    }

    // data blocks for bit or 2-byte IECDataAccess variables
    internal class DataBlock
    {
        public DataBlock(UexAddress address, uint maxRequiredLength)
        {
            AddressList = new List<UexAddress> { address };
            MaxRequiredLength = maxRequiredLength;
        }

        public List<UexAddress> AddressList { get; set; }
        /// <summary>
        /// The largest length any address in the block needs, used to size the block.
        /// </summary>
        public uint MaxRequiredLength { get; set; }
    }
}
