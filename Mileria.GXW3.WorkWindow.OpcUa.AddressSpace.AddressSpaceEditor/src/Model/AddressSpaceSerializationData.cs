/*
 * Defines the XML form of saved address-space settings: a root with a version, an expose-struct
 * flag and a list of folders, each a tree of object entries. An entry can be built from a live
 * node by copying its identity fields, access flag and max age. XmlSerializer's ShouldSerialize
 * methods leave out elements that don't apply to the entry's type or that hold zero. Both child
 * lists are created on first read, so callers and the deserializer can add to them without null
 * checks.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model
{
    public class AddressSpaceSerializationData
    {
        [XmlElement("version")]
        public string Version { get; set; }
        [XmlElement("exposeStructMembers")]
        public bool ExposeStruct { get; set; }
        [XmlArray("folders")]
        [XmlArrayItem("folder")]
        public List<AddressSpaceObjectSerializationData> ChildObjects
        {
            get
            {
                return childObjects ?? (childObjects = new List<AddressSpaceObjectSerializationData>());
            }
            set
            {
                childObjects = value;
            }
        }
        private List<AddressSpaceObjectSerializationData> childObjects;
    }

    public class AddressSpaceObjectSerializationData
    {
        public AddressSpaceObjectSerializationData()
        {
        }

        /// <summary>
        /// Copies identity and attribute values only; ChildObjects starts empty.
        /// </summary>
        public AddressSpaceObjectSerializationData(IAddressSpaceData addressSpaceData)
        {
            AddressSpaceObjectType = addressSpaceData.ObjectType;
            TraceId = addressSpaceData.TraceId;
            RowId = addressSpaceData.RowId;
            RelatedLabelListId = addressSpaceData.RelatedLabelListId;
            AccessRightsReadWrite = addressSpaceData.AccessRightsReadWrite;
            MaxAge = addressSpaceData.MaxAge;
        }
        [XmlElement("type")]
        public AddressSpaceObjectType AddressSpaceObjectType { get; set; }
        [XmlElement("traceId")]
        public ulong TraceId { get; set; }
        /// <summary>
        /// Written only for label lists with a non-zero id; a missing element reads back as 0.
        /// </summary>
        public bool ShouldSerializeTraceId()
        {
            return (AddressSpaceObjectType == AddressSpaceObjectType.GlobalLabelList || AddressSpaceObjectType == AddressSpaceObjectType.LocalLabelList) && TraceId != 0;
        }

        [XmlElement("rowId")]
        public int RowId { get; set; }
        /// <summary>
        /// A zero RowId is left out and reads back as the default 0, so the round trip keeps it.
        /// </summary>
        public bool ShouldSerializeRowId()
        {
            return RowId != 0;
        }

        [XmlElement("relatedId")]
        public ulong RelatedLabelListId { get; set; }
        public bool ShouldSerializeRelatedLabelListId()
        {
            return (AddressSpaceObjectType == AddressSpaceObjectType.GlobalLabelFb 
                || AddressSpaceObjectType == AddressSpaceObjectType.LocalLabelFb 
                || AddressSpaceObjectType == AddressSpaceObjectType.GlobalLabelSdt 
                || AddressSpaceObjectType == AddressSpaceObjectType.LocalLabelSdt)
            && RelatedLabelListId != 0;
        }
        [XmlElement("writeAccess")]
        public bool? AccessRightsReadWrite { get; set; }
        /// <summary>
        /// Only GlobalLabel, LocalLabel, GlobalLabelSdt and LocalLabelSdt entries store the access
        /// flag and max age; for other types they read back as null and 0.
        /// </summary>
        public bool ShouldSerializeAccessRightsReadWrite()
        {
            return IsDataObject();
        }

        [XmlElement("maxAge")]
        public int MaxAge { get; set; }
        public bool ShouldSerializeMaxAge()
        {
            return IsDataObject();
        }

        private bool IsDataObject()
        {
            return AddressSpaceObjectType == AddressSpaceObjectType.GlobalLabel 
                || AddressSpaceObjectType == AddressSpaceObjectType.LocalLabel
                || AddressSpaceObjectType == AddressSpaceObjectType.GlobalLabelSdt
                || AddressSpaceObjectType == AddressSpaceObjectType.LocalLabelSdt;
        }
        [XmlArray("children")]
        [XmlArrayItem("data")]
        public List<AddressSpaceObjectSerializationData> ChildObjects
        {
            get
            {
                return childObjects ?? (childObjects = new List<AddressSpaceObjectSerializationData>());
            }
            set
            {
                childObjects = value;
            }
        }
        /// <summary>
        /// Checks the field, not the property, so a list that was never created or is still empty
        /// writes no children element.
        /// </summary>
        public bool ShouldSerializeChildObjects()
        {
            return childObjects != null && childObjects.Any();
        }
        private List<AddressSpaceObjectSerializationData> childObjects;
    }
}
