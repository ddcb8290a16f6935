/*
 * Builds a variable record from an address-space entry. The constructor derives the var_info
 * flags, the data type node id, the array rank and dimensions, and the access level, and
 * SerializeToUex writes them after the UexBlock fields. Structured data types cannot get their
 * node id at construction, so SetDataType only records the type name and namespace index 1, and
 * SetStructuredDataType has to be called later with the type-definition dictionary. The component
 * count and child list index come through SetComponentCountAndIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexCommonBlocks
{
    public class UexVariable : UexBlock
    {
        public byte var_info { get; set; }
        public UInt16 datatype_ns_idx { get; set; }
        /// <summary>
        /// Holds a built-in node id from SetDataType, or, for an SDT, the definition's node_id once
        /// SetStructuredDataType runs.
        /// </summary>
        public uint datatype_node_id { get; set; }
        public uint value_rank { get; set; }
        public uint array_size_dim_1 { get; set; }
        public uint array_size_dim_2 { get; set; }
        public uint array_size_dim_3 { get; set; }
        public byte access_level { get; set; }
        public UInt16 numof_components { get; set; }
        public uint component_vars_offset { get; set; }
        public uint address_offset { get; set; }
        //親VarまたはProgramのリストインデックスを格納
        public int varListIndex { get; set; }
        public string instanceName { get; set; }  //DebugListWriterでinstanceNameを表示したいので定義。
        public int addressListIndex { get; set; }
        public string dataTypeString { get; set; }

        public UexVariable(IAddressSpaceData addressSpaceData, bool isTypeDefinition, bool isSdtMember)
        {
            numof_components = 0;
            varListIndex = -1;
            // -1 marks varListIndex and addressListIndex as unassigned.
            addressListIndex = -1;

            SetVarInfo(isTypeDefinition, addressSpaceData.IsSdtMember, addressSpaceData.ClassTypeID, addressSpaceData.ObjectType);
            SetDataType(addressSpaceData);
            SetDataTypeArrayInfo(addressSpaceData);
            SetAccessLevel(addressSpaceData);

        }
        /// <summary>
        /// Hides the base method, as in UexPou. numof_components, component_vars_offset and
        /// address_offset are written as they stand, so they must be set before this call.
        /// </summary>
        public void SerializeToUex(MemoryStream stream)
        {
            //UexBlockに共通
            base.SerializeToUex(stream);

            //var_info
            stream.Write(this.var_info);

            //datatype_ns_idx
            stream.Write(this.datatype_ns_idx);

            //datatype_node_id
            stream.Write(this.datatype_node_id);

            //value_rank
            stream.Write(this.value_rank);

            //array_size_dim_1
            stream.Write(this.array_size_dim_1);

            //array_size_dim_2
            stream.Write(this.array_size_dim_2);

            //array_size_dim_3
            stream.Write(this.array_size_dim_3);

            //access_level
            stream.Write(this.access_level);

            //numof_components
            stream.Write(this.numof_components);

            //component_vars_offset
            stream.Write(this.component_vars_offset);

            //address_offset
            stream.Write(this.address_offset);
        }

        public override void SetComponentCountAndIndex(UInt16 numOfFbs, int fbIndex, UInt16 numOfVars, int varsIndex)
        {
            // The FB count and index are ignored; a variable only records its component variables.
            numof_components = numOfVars;
            varListIndex = varsIndex;
        }

        public void SetVarInfo(bool isParentFbType, bool isStructureMember, ClassTypeID classTypeId, AddressSpaceObjectType objectType)
        {
            byte var_info_byte = 0;

            // Global labels, plain or SDT, always get var_info 0. For other entries the flags are
            // ORed together: a retained member of an FB type that is also a structure member gets
            // 0x01 | 0x02 | 0x04 = 0x07. A global FB instance adds 0x0C, which sets both the 0x04
            // and 0x08 bits.
            if (objectType != AddressSpaceObjectType.GlobalLabel
                && objectType != AddressSpaceObjectType.GlobalLabel
                && objectType != AddressSpaceObjectType.GlobalLabelSdt)
            {
                // var_info variable is directly used for C# UEX cli, so setting here must follow specification of var_info in DU-10-070.
                if (isParentFbType)
                    var_info_byte = (byte)(var_info_byte | 0x01);
                if (isStructureMember)
                    var_info_byte = (byte)(var_info_byte | 0x02);
                // Class types not listed here, and the plain Var kinds, add no bit.
                switch (classTypeId)
                {
                    case ClassTypeID.Var_Global:
                        break;
                    case ClassTypeID.Var_Public:
                        break;
                    case ClassTypeID.Var_Output:
                        break;
                    case ClassTypeID.Var_Input:
                        break;
                    case ClassTypeID.Var_In_Out:
                        break;
                    case ClassTypeID.Var:
                        break;
                    case ClassTypeID.Var_Retain:
                        var_info_byte = (byte)(var_info_byte | 0x04);
                        break;
                    case ClassTypeID.CT_GLOBAL_FB:
                    case ClassTypeID.CT_GLOBAL_SDT:
                        var_info_byte = (byte)(var_info_byte | 0x08);
                        break;
                    case ClassTypeID.CT_GLOBAL_FB_INSTANCE:
                        var_info_byte = (byte)(var_info_byte | 0x0C);
                        break;
                    case ClassTypeID.CT_GLOBAL_ARRAY_RETAIN:
                    case ClassTypeID.CT_GLOBAL_ARRAY_STATIC:
                        var_info_byte = (byte)(var_info_byte | 0x10);
                        break;
                }
            }
            this.var_info = var_info_byte;
        }

        public void SetDataType(IAddressSpaceData addressSpaceData)
        {
            //default values (index is always 0 in DCon)
            this.datatype_ns_idx = 0;

            // Types not matched keep namespace index 0 and leave datatype_node_id at its current
            // value, which is 0 for a new instance.
            switch (addressSpaceData.DataType)
            {
                case DataType.VarType_Bool: //BOOL
                    this.datatype_node_id = 1;
                    break;
                case DataType.VarType_Word: //UINT
                    this.datatype_node_id = 5;
                    break;
                case DataType.VarType_Dword: //UDINT
                    this.datatype_node_id = 7;
                    break;
                case DataType.VarType_Int: //INT
                    this.datatype_node_id = 4;
                    break;
                case DataType.VarType_Dint: //DINT
                    this.datatype_node_id = 6;
                    break;
                case DataType.VarType_Real: //REAL
                    this.datatype_node_id = 10;
                    break;
                case DataType.VarType_String: //STRING
                    this.datatype_node_id = 12;
                    break;
                case DataType.VarType_Any_Struct:
                    // An SDT gets namespace index 1 and its type name; its node id is filled in by
                    // SetStructuredDataType. A non-SDT Any_Struct is handled like the unmatched
                    // types.
                    if (addressSpaceData.IsSdt)
                    {
                        datatype_ns_idx = 1;
                        dataTypeString = addressSpaceData.DataTypeString;
                        // set StructuredDataType NodeId at the end of Serializing
                    }
                    break;

                case DataType.VarType_Struct:         //SDT Data Type
                case DataType.VarType_Fb:         //FB Data Type
                default:
                    break;
            }
        }

        public void SetStructuredDataType(Dictionary<string,UexBlock> dataTypeDefinitionDict)
        {
            // Only entries marked with namespace index 1 are looked up, and a name missing from
            // the dictionary leaves datatype_node_id unchanged.
            if(datatype_ns_idx==1 &&  dataTypeDefinitionDict.ContainsKey(dataTypeString))
            {
                datatype_node_id = dataTypeDefinitionDict[dataTypeString].node_id;
            }
        }

        public void SetDataTypeArrayInfo(IAddressSpaceData addressSpaceData)
        {
            // A scalar, meaning null or empty ArrayData, gets value_rank 0xFFFFFFFF and all three
            // dimensions set to 1.
            if (addressSpaceData.ArrayData == null || !addressSpaceData.ArrayData.Any())
            {
                this.value_rank = 0xFFFFFFFF;
                this.array_size_dim_1 = 1;
                this.array_size_dim_2 = 1;
                this.array_size_dim_3 = 1;
            }
            else
            {
                // For arrays the rank is the number of dimensions, and unused dimensions are 1.
                // Sizes 10 and 4 give rank 2 with dimensions 10, 4 and 1; dimensions past the
                // third are not stored.
                this.value_rank = (UInt32)addressSpaceData.ArrayData.Count();
                this.array_size_dim_1 = (this.value_rank > 0) ? (uint)addressSpaceData.ArrayData[0].ArrayCount : 1;
                this.array_size_dim_2 = (this.value_rank > 1) ? (uint)addressSpaceData.ArrayData[1].ArrayCount : 1;
                this.array_size_dim_3 = (this.value_rank > 2) ? (uint)addressSpaceData.ArrayData[2].ArrayCount : 1;
            }
        }

        public void SetAccessLevel(IAddressSpaceData addressSpaceData)
        {
            // Only an explicit true gives 0x03; null and false both give 0x01.
            if (addressSpaceData.AccessRightsReadWrite != null && (bool)addressSpaceData.AccessRightsReadWrite == true)
                this.access_level = 0x03;
            else
                this.access_level = 0x01;
        }
    }
}
