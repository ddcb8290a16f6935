/*
 * Models an OPC UA binary-schema type dictionary for XmlSerializer. TypeDictionary is the root
 * element: it carries a TargetNamespace attribute and one StructuredType element per added entry.
 * FieldType describes one field with Name, TypeName and optional LengthField attributes. Callers
 * fill each FieldType through SetDataType, which turns an address-space entry's data type into an
 * opc: built-in name or a tns: structure name, and marks arrays through IsArray, a flag kept out
 * of the XML.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexActualDataBlocks
{

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://opcfoundation.org/BinarySchema/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://opcfoundation.org/BinarySchema/", IsNullable = false)]
    public class TypeDictionary
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TargetNamespace { get; set; }

        /// <summary>
        /// A public field, which XmlSerializer writes like a property; the XmlElement attribute on
        /// a list emits each item as a sibling StructuredType element with no wrapping list
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("StructuredType")]
        public List<StrucuredType> dataTypes = new List<StrucuredType>();

        /// <summary>
        /// Appends without checking for duplicates, so elements come out in the order they were
        /// added.
        /// </summary>
        public void AddStructuredType(StrucuredType type)
        {
            this.dataTypes.Add(type);
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://opcfoundation.org/BinarySchema/")]
    public class FieldType
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TypeName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LengthField { get; set; }

        /// <summary>
        /// By XmlSerializer's Specified convention, LengthField is written only while this is true;
        /// nothing in this class sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool LengthFieldSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsArray { get; set; }

        public void SetDataType(IAddressSpaceData addressSpaceData)
        {
            switch (addressSpaceData.DataType)
            {
                case DataType.VarType_Bool:
                    TypeName = "opc:Boolean";
                    break;
                case DataType.VarType_Word:
                    TypeName = "opc:UInt16";
                    break;
                case DataType.VarType_Dword:
                    TypeName = "opc:UInt32";
                    break;
                case DataType.VarType_Int:
                    TypeName = "opc:Int16";
                    break;
                case DataType.VarType_Dint:
                    TypeName = "opc:Int32";
                    break;
                case DataType.VarType_Real:
                    TypeName = "opc:Float";
                    break;
                case DataType.VarType_String:
                    TypeName = "opc:String";
                    break;
                case DataType.VarType_Fb:
                case DataType.VarType_Struct:
                    break;
                // Only SDT labels, global or local, get a type name here: DataTypeString "Motor"
                // gives "tns:Motor". Other object types, like the Fb and Struct cases, keep
                // whatever TypeName held before.
                case DataType.VarType_Any_Struct:
                    if (addressSpaceData.ObjectType == AddressSpaceObjectType.GlobalLabelSdt || addressSpaceData.ObjectType == AddressSpaceObjectType.LocalLabelSdt)
                    {
                        // underlying SDT is referenced as *{namespaceID}:{SdtName} -> {namespaceID} is declared as the OPC UA Namespace Tag.
                        TypeName = "tns:" + addressSpaceData.DataTypeString;
                    }
                    break;
                default:
                    break;
            }
            // IsArray is only ever switched on, so an instance reused for a scalar keeps a true
            // set by an earlier array.
            if (addressSpaceData.ArrayData != null && addressSpaceData.ArrayData.Any())
            {
                IsArray = true;
            }
        }
    }


}
