namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model
{
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Interface for address space object data.
    /// </summary>
    public interface IAddressSpaceData
    {
        /// <summary>
        /// Gets or sets a callback function for loading child address space object data.
        /// </summary>
        /// <remarks>
        /// Function signature: bool LoadChildObjects(IAddressSpaceData parent, InstanceAddressHandler instanceAddressHandler),
        /// with the parent being the datawhere the visualized child objects are stored, and the instance address handler being
        /// a helper class for instance address data.
        /// </remarks>
        Func<IAddressSpaceData, InstanceAddressHandler, bool> LoadChildObjects { get; set; }

        /// <summary>
        /// Gets or sets the action for updating recalculating the size of the Address Space item data.
        /// </summary>
        Action RecalculateDataSize { get; set; }

        /// <summary>
        /// Gets or sets the address space object visualization state.
        /// </summary>
        bool? IsChecked { get; set;  }

        /// <summary>
        /// Sets the visualization state of the item.
        /// </summary>
        /// <param name="state">New state value.</param>
        /// <param name="notifyChildren">True to also set the state of all child items.</param>
        /// <param name="notifyParent">True to also update the state of all parent items.</param>
        /// <param name="updateValues">True if the value(s) shall be visualized in the session monitor window.</param>
        /// <param name="calculateSize">True if the size of the parent A.R. shall be recalculated.</param>
        void SetCheckState(bool? state, bool notifyChildren, bool notifyParent, bool updateValues = true, bool calculateSize = true);

        /// <summary>
        /// Gets or sets the tree node expansion state.
        /// </summary>
        bool IsExpanded { get; set; }

        /// <summary>
        /// Gets or sets the indentation depth of the items tree node.
        /// </summary>
        int Indent { get; set; }

        /// <summary>
        /// Gets or sets the address space object name.
        /// </summary>
        string ItemName { get; set; }

        /// <summary>
        /// Gets or sets read/write flag for all items.<br/>
        /// If true, it indicates that items are read/write. Otherwise they are read only.
        /// </summary>
        bool? AccessRightsReadWrite { get; set; }

        /// <summary>
        /// Gets a string representation of the read/write and change change notifier attributes.
        /// </summary>
        /// <returns>String representation of the read/write and change change notifier attributes.</returns>
        string GetAccessRightsString();

        /// <summary>
        /// Updates the read/write and change change notifier attributes.
        /// </summary>
        /// <param name="value">New read/write and change change notifier attributes.</param>
        /// <param name="notifyChildren">True to also update all child items.</param>
        /// <param name="notifyParent">True to also update all parent items.</param>
        void SetAccessRights(bool? value, bool notifyChildren = true, bool notifyParent = true);

        /// <summary>
        /// Gets or sets the parameter that specifies the maximum age of the value in the cache.
        /// </summary>
        int MaxAge { get; set; }

        /// <summary>
        /// Updates the maximum age of the value in the cache for all items.
        /// </summary>
        /// <param name="value">New value.</param>
        /// <param name="notifyChildren">True to also update all child items</param>
        /// <param name="notifyParent">True to also update all parent items.</param>
        void SetMaxAge(int value, bool notifyChildren = true, bool notifyParent = true);

        /// <summary>
        /// Gets a string representation of tmax age value.
        /// </summary>
        /// <returns>String representation of the max age value.</returns>
        string GetMaxAgeString();

        /// <summary>
        /// Preallocates room for child items.
        /// </summary>
        /// <param name="count">Expected number of child items.</param>
        void InitChildDictionary(int count);

        /// <summary>
        /// Checks whether all conditions are OK for allowing A.R. item attribute editing.
        /// </summary>
        /// <returns>True if the A.R. item attributes may be edited.</returns>
        bool CanEditAttributes();

        /// <summary>
        /// Gets if the item has any child items.
        /// </summary>
        bool HasChildren { get; }

        /// <summary>
        /// Gets if the item have (potentially) child items that can be retrieved.
        /// </summary>
        bool CanExpand { get; }

        /// <summary>
        /// Gets or sets the list of child items.
        /// </summary>
        List<IAddressSpaceData> ChildObjects { get; set; }

        /// <summary>
        /// Adds a new child item to the item.
        /// </summary>
        /// <param name="name">Containing container/member name of a global label.</param>
        /// <param name="objectType">Name of the A.R. object type.</param>
        /// <param name="traceId">ID of the object that references the global label.</param>
        /// <param name="elemId">Element ID or list ID of the object, or the ID of child that holds a related list of IDs.</param>
        /// <param name="resourceName">Name of the resource (for global labels).</param>
        /// <param name="loadChildFunc">Callback function to be called in order to retrieve the global labels.</param>
        /// <param name="checkStateChanged">Callback function that is called when the VISIBLE check state has been changed (on this level).</param>
        /// <param name="dataType">Data type of the A.R. item node.</param>
        /// <param name="classTypeID">Node class ID of the A.R. item node.</param>
        /// <returns>New child object.</returns>
        IAddressSpaceData AddChildObject(string name, AddressSpaceObjectType objectType, ulong traceId, ulong elemId, string resourceName, Func<IAddressSpaceData, InstanceAddressHandler, bool> loadChildFunc, Action checkStateChanged, DataType dataType = DataType.VarType_Unknown, ClassTypeID classTypeID = ClassTypeID.Var_Unknown);

        /// <summary>
        /// Adds a new child item to the item.
        /// </summary>
        /// <param name="child">Child item that shall be added.</param>
        /// <returns>New/current child object.</returns>
        IAddressSpaceData AddChildObject(AddressSpaceData child, int index = -1);

        /// <summary>
        /// Gets or sets the address space object type.
        /// </summary>
        AddressSpaceObjectType ObjectType { get; set; }

        /// <summary>
        /// Gets or sets the ID of the object that references the global label (e.g. am_avar_type), or Zero for label definition data..
        /// </summary>
        ulong TraceId { get; set; }

        /// <summary>
        /// Gets or sets the element or list ID of the global label reference, or the ID of child that holds a related list of IDs.
        /// </summary>
        ulong ElementId { get; set; }

        /// <summary>
        /// Gets or sets the row ID of the global label reference.
        /// </summary>
        int RowId { get; set; }

        /// <summary>
        /// Gets or sets the row number of the global label reference.
        /// </summary>
        int RowNo { get; set; }

        /// <summary>
        /// Gets or sets the list ID of any related list of IDs.<br/>
        /// May be used by global labels for element expansion.
        /// </summary>
        ulong RelatedLabelListId { get; set; }

        /// <summary>
        /// Gets or sets the data type of the A.R. object item.
        /// </summary>
        DataType DataType { get; set; }

        /// <summary>
        /// Gets or sets the node class of the A.R. object item.
        /// </summary>
        ClassTypeID ClassTypeID { get; set; }

        /// <summary>
        /// Gets or sets the string representation of the item constant value.
        /// </summary>
        string Constant { get; set; }

        /// <summary>
        /// Gets or sets the data type string of the object item (for global labels).
        /// </summary> 
        string DataTypeString { get; set; }

        /// <summary>
        /// Gets or sets the flag that tells if the address has been manually assigned.
        /// This is not needed for globals.
        /// </summary>
        bool IsAddressManuallyAssigned { get; set; }

        /// <summary>
        /// Gets or sets None SDT Labels member address.
        /// This is not needed for globals.
        /// </summary>
        string MemberAddress { get; set; }

        /// <summary>
        /// Gets or sets the flag that tells if this item is a member of SDT instance.
        /// </summary>
        bool IsSdtMember { get; set; }

        /// <summary>
        /// Gets or sets the flag that tells if parent item is a FB type.
        /// </summary>
        bool IsParentFbType { get; set; }

        /// <summary>
        /// Gets or sets the name of the resource that containes the item (for globals).
        /// </summary>
        string Resource { get; set; }

        /// <summary>
        /// Gets if this item is a standard label.
        /// </summary>
        /// <remarks>
        /// Standard labels are simple global labels with basic data types, as defined by the IEC (no arrays, 
        /// structures, nor other complex data types).
        /// Check will not work properly until the global label data have been read (check <see cref="LoadChildObjects"/> for this.</remarks>
        bool IsStandardLabel { get; }

        /// <summary>
        /// Gets if this item is an instance of a structured data type (SDT).
        /// </summary>
        /// <remarks>
        /// SDTs are complex global labels, comprizing structures or arrays.
        /// Check will not work properly until the global label data have been read (check <see cref="LoadChildObjects"/> for this.</remarks>
        bool IsSdt { get; }

        /// <summary>
        /// Gets if this item is a function block instance of variable function block member.
        /// </summary>
        /// <remarks>
        /// Check will not work properly until the global label data have been read (check <see cref="LoadChildObjects"/> for this.</remarks>
        bool IsFb { get; }

        /// <summary>
        /// Gets if this item is represents a constant label.
        /// </summary>
        /// <remarks>
        /// Check will not work properly until the global label data have been read (check <see cref="LoadChildObjects"/> for this.</remarks>
        bool IsConstant { get; }

        /// <summary>
        /// Gets if this item represents a global label (not a constant or enum).
        /// </summary>
        bool IsGlobal { get; }

        /// <summary>
        /// Gets or sets array data, if this item represents an array.
        /// </summary>
        List<IArrayData> ArrayData { get; set; }

        /// <summary>
        /// Gets or sets the SDT instance member name.
        /// </summary>
        string SdtInstanceName { get; set; }

        /// <summary>
        /// Sets checked state, maximum age and other settings from the specified serialized data.
        /// </summary>
        /// <param name="serDataObject">Previously saved object settings.</param>
        /// <returns>True if serDataObject was a valid data item and didn't match this object.</returns>
        bool ApplyDeserializationData(AddressSpaceObjectSerializationData serDataObject);

        /// <summary>
        /// Checks if this item and one of child items match the specified serialized data object.
        /// </summary>
        /// <param name="serDataObject">Serialized item.</param>
        /// <returns>True if this item and all child items match the serialized data.</returns>
        bool IsSerializationDataMatch(AddressSpaceObjectSerializationData serDataObject);
    }
}
