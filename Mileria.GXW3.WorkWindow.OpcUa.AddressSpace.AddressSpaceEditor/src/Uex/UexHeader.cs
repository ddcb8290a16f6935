/*
 * Holds the UEX file header: a version, one flags byte and the start offsets of each section,
 * written by SerializeToUex in declaration order. The offsets are plain values set by the caller.
 * UexDataBlock reads offset_global_vars and offset_vars to locate variable records, so both must
 * be final before the data blocks are serialized.
 */
using System;
using System.IO;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex
{
    class UexHeader
    {
        //only attribute is shouldExposeStructMembers
        [System.Flags]
        public enum addressSpaceInfoEnum : byte
        {
            /// <summary>
            /// Bit 0 of address_space_Info; no other bit is defined.
            /// </summary>
            expose_structure_members = 1,
        }

        public UInt16 version { get; set; }
        public byte address_space_Info { get; set; }
        public uint offset_data_types { get; set; }
        public uint offset_fb_types { get; set; }
        public uint offset_resources { get; set; }
        public uint offset_programs { get; set; }
        public uint offset_global_vars { get; set; }
        public uint offset_vars { get; set; }
        public uint offset_global_fbs { get; set; }
        public uint offset_fbs { get; set; }
        public uint offset_addrs { get; set; }
        public uint offset_blocks { get; set; }
        public uint offset_names { get; set; }
        public uint offset_type_dict { get; set; }

        public void SetAddressSpaceInfo(bool isExposeStructMembers)
        {
            // The byte is reset first, so calling with false clears the flag instead of keeping an
            // earlier value.
            address_space_Info = 0;//default

            if (isExposeStructMembers)
            {
                address_space_Info |= (byte)addressSpaceInfoEnum.expose_structure_members;
            }
        }

        /// <summary>
        /// The order of these writes is the order of the fields in the output, so reordering them
        /// changes the file layout.
        /// </summary>
        public void SerializeToUex(MemoryStream stream)
        {
            //version
            stream.Write(this.version);

            //address_space_Info
            stream.Write(this.address_space_Info);

            //offset_data_types
            stream.Write(this.offset_data_types);

            //offset_fb_types
            stream.Write(this.offset_fb_types);

            //offset_resources
            stream.Write(this.offset_resources);

            //offset_programs
            stream.Write(this.offset_programs);

            //offset_global_vars
            stream.Write(this.offset_global_vars);

            //offset_vars
            stream.Write(this.offset_vars);

            //offset_global_fbs
            stream.Write(this.offset_global_fbs);

            //offset_fbs
            stream.Write(this.offset_fbs);

            //offset_addrs
            stream.Write(this.offset_addrs);

            //offset_blocks
            stream.Write(this.offset_blocks);

            //offset_names
            stream.Write(this.offset_names);

            //offset_type_dict
            stream.Write(this.offset_type_dict);
        }
    }
}
