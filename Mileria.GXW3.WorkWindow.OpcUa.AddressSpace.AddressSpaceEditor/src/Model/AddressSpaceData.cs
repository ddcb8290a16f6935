/*
 * Holds one node of a checkable tree of address-space items and keeps its values consistent with
 * its parent and children: a tri-state check mark, a read/write flag and a max age. SetCheckState,
 * SetAccessRights and SetMaxAge push a value down to the children and can report upward through
 * ParentNotifyPropertyChanged. Each child receives its parent's PropertyChangedByChild as that
 * callback. The parent then recomputes an aggregate from its children and uses null or -1 when
 * they disagree. Children are created lazily through the LoadChildObjects callback on first access
 * to ChildObjects, and saved settings are reapplied by matching an
 * AddressSpaceObjectSerializationData tree against this tree.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Controller;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model
{
    public class AddressSpaceData : IAddressSpaceData
    {
        /// <summary>
        /// Tells a parent which aggregate to recompute when a child reports a change.
        /// </summary>
        protected enum PropertyChangedType
        {
            Check = 0,
            Access = 1,
            MaxAge = 2,
        }

        /// <summary>
        /// A parent sets this to its own PropertyChangedByChild when it attaches a child; a root
        /// has none, so every upward notification checks it for null first.
        /// </summary>
        protected Action<PropertyChangedType> ParentNotifyPropertyChanged { get; set; }

        /// <summary>
        /// Null means the children are mixed, with some checked and some not.
        /// </summary>
        private bool? _isChecked = false;
        /// <summary>
        /// Null means the checked children disagree on access rights; for constants the property
        /// reads false whatever is stored here.
        /// </summary>
        private bool? _accessRightsReadWrite = true;
        private const int maxAgeDefault = 100;
        private const int maxAgeMax = 10000;
        /// <summary>
        /// Holds -1 when the checked children disagree on max age, and the getter returns that as
        /// is; GetMaxAgeString and GetDefaultValues treat a negative value as unset.
        /// </summary>
        private int _maxAge = maxAgeDefault;
        private List<IAddressSpaceData> _childObjects;

        // Method that is called to load the data for child objects
        public Func<IAddressSpaceData, InstanceAddressHandler, bool> LoadChildObjects { get; set; }
        /// <summary>
        /// Recursive SetCheckState calls pass calculateSize false, so this runs once for a whole
        /// subtree instead of once per node.
        /// </summary>
        public Action RecalculateDataSize { get; set; }

        // Dictionary of child data objects to allow faster mapping to deserialized data (access rights and max age)
        private Dictionary<long, IAddressSpaceData> _childDataDict = null;
        /// <summary>
        /// Keyed by child RowId and filled only for label list, Sdt and Fb parents; a second child
        /// with the same RowId replaces the first.
        /// </summary>
        private Dictionary<long, IAddressSpaceData> ChildDataDict
        {
            get
            {
                return _childDataDict ?? (_childDataDict = new Dictionary<long, IAddressSpaceData>());
            }
        }

        public bool? IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                // The reset to defaults happens only on a change to false; setting false on an
                // already unchecked node keeps its values.
                if (_isChecked != value)
                {
                    _isChecked = value;
                    if (_isChecked == false)
                    {
                        // Set access rights and MaxAge to default for unchecked items
                        _maxAge = maxAgeDefault;
                        _accessRightsReadWrite = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the state here and can propagate it to every child, report upward and recalculate
        /// the size. Example: calling it with (true, true, true) on an unchecked node reloads
        /// defaults from the parent after checking, notifies the parent, checks each child the same
        /// way without recalculating size, then calls RecalculateDataSize once.
        /// </summary>
        public void SetCheckState(bool? state, bool notifyChildren, bool notifyParent, bool updateValues = true, bool calculateSize = true)
        {
            // Set datavalues on all children to default values
            bool shouldUpdateValues = updateValues && notifyChildren && IsChecked == false && state != false;
            IsChecked = state;
            if (shouldUpdateValues)
            {
                UpdateValuesForStateChange();
            }

            if (notifyParent && ParentNotifyPropertyChanged != null)
            {
                ParentNotifyPropertyChanged(PropertyChangedType.Check);
            }
            if (notifyChildren && HasChildren)
            {
                // Note that children are not recalculating their data size, this happens at the end
                foreach (IAddressSpaceData child in ChildObjects)
                {
                    // Children receive this node's stored state rather than the argument, and they
                    // do not notify this node back, so no child triggers a recompute of its parent
                    // here.
                    child.SetCheckState(_isChecked, true, false, updateValues, false);
                }
            }
            if (calculateSize && RecalculateDataSize != null)
            {
                RecalculateDataSize();
            }
        }

        /// <summary>
        /// Constants are fixed to read-only with a max age of 100. Other nodes copy the parent's
        /// defaults, with a null access flag replaced by true and a max age of -1 replaced by 100.
        /// </summary>
        private void UpdateValuesForStateChange()
        {
            if (IsConstant)
            {
                _accessRightsReadWrite = false;
                _maxAge = maxAgeDefault;
            }
            else if (GetDefaultDataValuesFromParent != null)
            {
                GetDefaultDataValuesFromParent(out _accessRightsReadWrite, out _maxAge);
                _accessRightsReadWrite = !_accessRightsReadWrite.HasValue ? true : _accessRightsReadWrite;
                _maxAge = _maxAge == -1 ? maxAgeDefault : _maxAge;
            }
        }

        /// <summary>
        /// Recomputes this node's aggregates from its children and forwards the same change type
        /// upward, so a leaf change ripples to the root one level at a time. Nothing happens while
        /// no children are loaded.
        /// </summary>
        protected void PropertyChangedByChild(PropertyChangedType propType)
        {
            if (_childObjects != null && _childObjects.Any())
            {
                switch (propType)
                {
                    case PropertyChangedType.Check:
                        {
                            var stateFirstChild = _childObjects.FirstOrDefault().IsChecked;
                            // Example: children true, true, false give null; children that are all
                            // true give true.
                            IsChecked = _childObjects.All(item => item.IsChecked == stateFirstChild) ? stateFirstChild : default(bool?);

                            // Update access rights values at this level
                            UpdateAccessRights();

                            // Update MaxAge based on children values
                            UpdateMaxAge();

                            if (ParentNotifyPropertyChanged != null)
                            {
                                ParentNotifyPropertyChanged(propType);
                            }
                            // When every child is unchecked, the aggregates computed above are
                            // replaced by the parent's defaults, after the parent has already been
                            // notified.
                            if (_isChecked == false)
                            {
                                UpdateValuesForStateChange();
                            }
                            break;
                        }
                    case PropertyChangedType.Access:
                        {
                            UpdateAccessRights();
                            if (ParentNotifyPropertyChanged != null)
                            {
                                ParentNotifyPropertyChanged(PropertyChangedType.Access);
                            }
                            break;
                        }
                    case PropertyChangedType.MaxAge:
                        {
                            UpdateMaxAge();
                            if (ParentNotifyPropertyChanged != null)
                            {
                                ParentNotifyPropertyChanged(PropertyChangedType.MaxAge);
                            }
                            break;
                        }
                }
            }
        }

        //****************************
        // IAddressSpaceData
        //****************************
        public bool IsExpanded { get; set; }
        public int Indent { get; set; }
        public string ItemName { get; set; }

        /// <summary>
        /// A constant always reads as false, and any write to a constant stores false.
        /// </summary>
        public bool? AccessRightsReadWrite
        {
            get
            {
                return !IsConstant ? _accessRightsReadWrite : false;
            }
            set
            {
                if (IsConstant)
                {
                    _accessRightsReadWrite = false;
                }
                else if (_accessRightsReadWrite != value)
                {
                     _accessRightsReadWrite = value;
                }
            }
        }
        /// <summary>
        /// Children get the argument rather than the stored value, and each child's own setter
        /// stores false if that child is a constant.
        /// </summary>
        public void SetAccessRights(bool? value, bool notifyChildren, bool notifyParent)
        {
            AccessRightsReadWrite = value;
            if (notifyParent && ParentNotifyPropertyChanged != null)
            {
                ParentNotifyPropertyChanged(PropertyChangedType.Access);
            }
            if (notifyChildren && _childObjects != null)
            {
                foreach (IAddressSpaceData child in ChildObjects)
                {
                    child.SetAccessRights(value, true, false);
                }
            }
        }
        /// <summary>
        /// A mixed (null) flag or a node that can't be edited gives an empty string. A checked
        /// constant always shows the read string, because its flag reads false.
        /// </summary>
        public string GetAccessRightsString()
        {
            if ((_accessRightsReadWrite != null && CanEditAttributes()) || (IsChecked == true && IsConstant))
                return AccessRightsReadWrite == false ? StringResource.Instance.GetString(GXW3StringID.AddinStringId_9505_AccessRightsValueRead) : StringResource.Instance.GetString(GXW3StringID.AddinStringId_9506_AccessRightsValueReadWrite);
            return string.Empty;
        }
        private void UpdateAccessRights()
        {
            // Only checked or partly checked children that are not constants count; when there are
            // none, the result is null and shows as blank.
            var childWithAccessRights = _childObjects.Where(c => (c.IsChecked != false) && !c.IsConstant).ToList();

            if (childWithAccessRights.Any())
            {
                var accessFirstChild = childWithAccessRights.FirstOrDefault()?.AccessRightsReadWrite;
                // Example: children with true and true give true; children with true and false
                // give null.
                AccessRightsReadWrite = childWithAccessRights.All(item => (item.AccessRightsReadWrite == accessFirstChild)) ? accessFirstChild : default(bool?);
            }
            else
            {
                AccessRightsReadWrite = default(bool?);
            }
        }

        /// <summary>
        /// Values outside 0 to 10000 are ignored without error; UpdateMaxAge writes the field
        /// directly to store -1.
        /// </summary>
        public int MaxAge
        {
            get
            {
                return _maxAge;
            }
            set
            {
                if (_maxAge != value && value >= 0 && value <= maxAgeMax)
                {
                    _maxAge = value;
                }
            }
        }

        /// <summary>
        /// Children receive the argument even when this node's setter rejects it, and each child's
        /// setter filters it again.
        /// </summary>
        public void SetMaxAge(int value, bool notifyChildren, bool notifyParent)
        {
            MaxAge = value;
            if (notifyParent && ParentNotifyPropertyChanged != null)
            {
                ParentNotifyPropertyChanged(PropertyChangedType.MaxAge);
            }
            if (notifyChildren && _childObjects != null)
            {
                foreach (IAddressSpaceData child in ChildObjects)
                {
                    child.SetMaxAge(value, true, false);
                }
            }
        }

        /// <summary>
        /// Attributes that can't be edited, or a -1 mixed value, give an empty string.
        /// </summary>
        public string GetMaxAgeString()
        {
            if (CanEditAttributes())
            {
                if (MaxAge >= 0)
                {
                    return MaxAge.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Example: checked children that are not constants with 100 and 100 give 100; 100 and 500
        /// give -1; having no such children also gives -1.
        /// </summary>
        private void UpdateMaxAge()
        {
            var childWithMaxAge = _childObjects.Where(c => (c.IsChecked != false) && !c.IsConstant);
            if (childWithMaxAge.Any())
            {
                int maxAgeFirst = childWithMaxAge.First().MaxAge;
                _maxAge = childWithMaxAge.Where(x => !x.IsConstant).All(item => item.MaxAge == maxAgeFirst) ? maxAgeFirst : -1;
            }
            else
            {
                _maxAge = -1;
            }
        }

        /// <summary>
        /// Replaces the map with an empty one sized for count entries, dropping any entries added
        /// before.
        /// </summary>
        public void InitChildDictionary(int count)
        {
            _childDataDict = new Dictionary<long, IAddressSpaceData>(count);
        }

        // Delegate to get default values in label structure (i.e. update of default values)
        protected delegate void GetDefaultDataValuesDelegate(out bool? access, out int maxAge);
        /// <summary>
        /// A parent sets this to its own GetDefaultValues, so an unchecked node can ask up the tree
        /// for default values.
        /// </summary>
        protected GetDefaultDataValuesDelegate GetDefaultDataValuesFromParent;
        /// <summary>
        /// A root, or a node that is not unchecked, answers with its own values, with a null flag
        /// replaced by true and a max age of -1 replaced by 100. An unchecked node with a parent
        /// asks the parent instead, so the lookup climbs until it reaches such a node.
        /// </summary>
        public void GetDefaultValues(out bool? access, out int maxAge)
        {
            if (GetDefaultDataValuesFromParent == null || IsChecked != false)
            {
                //Use defaults
                access = !_accessRightsReadWrite.HasValue ? true : _accessRightsReadWrite;
                maxAge = MaxAge >= 0 ? MaxAge : maxAgeDefault;
            }
            else
            {
                // Use parent values
                GetDefaultDataValuesFromParent(out access, out maxAge);
            }
        }

        // Method to check if the selected state allows editing of attributes
        public bool CanEditAttributes()
        {
            // A standard label is editable itself; other nodes are editable when any descendant
            // is. Reading ChildObjects here can trigger lazy loading.
            if (IsChecked != false && !IsConstant)
            {
                return IsStandardLabel || (ChildObjects.Any(c => c.CanEditAttributes()));
            }
            return false;
        }
        public bool HasChildren
        {
            get
            {
                // Always true when a loader is set; otherwise false only for standard labels and
                // constants. It does not look at whether children are loaded.
                return (!IsStandardLabel && !IsConstant) || (LoadChildObjects != null);
            }
        }
        public bool CanExpand
        {
            get
            {
                // Sdt nodes report false even when HasChildren is true.
                return !IsSdt && HasChildren;
            }
        }
        public List<IAddressSpaceData> ChildObjects
        {
            get
            {
                // The loader is called only while the field is null; once any list is stored,
                // including the empty one created below, it is not called again.
                if (_childObjects == null)
                {
                    ReloadChildObjects();
                }
                return _childObjects ?? (_childObjects = new List<IAddressSpaceData>());
            }
            set
            {
                _childObjects = value;
            }
        }

        /// <summary>
        /// Clears the existing children and the RowId map, then calls the loader with this node and
        /// a null InstanceAddressHandler.
        /// </summary>
        private void ReloadChildObjects()
        {
            if (_childObjects != null)
            {
                _childObjects.Clear();
            }
            if (_childDataDict != null)
            {
                _childDataDict.Clear();
            }
            if (LoadChildObjects != null)
            {
                LoadChildObjects(this, null);
            }
        }

        /// <summary>
        /// The child list must already exist; both AddChildObject overloads create it before
        /// adding.
        /// </summary>
        public void AddChild(IAddressSpaceData childObject)
        {
            _childObjects.Add(childObject);
            AddToChildDict(childObject);
        }

        public void InsertChild(int index, IAddressSpaceData childObject)
        {
            _childObjects.Insert(index, childObject);
            AddToChildDict(childObject);
        }

        /// <summary>
        /// Only label list, Sdt and Fb parents keep the RowId map that ApplyDeserializationData
        /// uses.
        /// </summary>
        private void AddToChildDict(IAddressSpaceData childObject)
        {
            if (ObjectType == AddressSpaceObjectType.GlobalLabelList
                || ObjectType == AddressSpaceObjectType.LocalLabelList
                || IsSdt
                || IsFb)
            {
                ChildDataDict[childObject.RowId] = childObject;
            }
        }

        /// <summary>
        /// Builds a child one level deeper that inherits this node's access flag and max age,
        /// linked back through the notification and default-value callbacks. The child takes this
        /// node's check state only when this node is not unchecked, without resetting values or
        /// recalculating size, so the caller has to trigger the size recalculation.
        /// </summary>
        public IAddressSpaceData AddChildObject(string name, AddressSpaceObjectType objectType, ulong traceId, ulong elemId, string resourceName, Func<IAddressSpaceData, InstanceAddressHandler, bool> loadChildFunc, Action checkStateChanged, DataType dataType = DataType.VarType_Unknown, ClassTypeID classTypeID = ClassTypeID.Var_Unknown )
        {
            if (_childObjects == null)
            {
                _childObjects = new List<IAddressSpaceData>();
            }

            // ObjectType is assigned before AccessRightsReadWrite, so a constant child stores
            // false. A parent max age of -1 is rejected by the setter, which leaves the child at
            // 100.
            AddressSpaceData child = new AddressSpaceData()
            {
                ItemName = name,
                ObjectType = objectType,
                Indent = this.Indent + 1,
                TraceId = traceId,
                ElementId = elemId,
                Resource = resourceName,
                LoadChildObjects = loadChildFunc,
                RecalculateDataSize = checkStateChanged,
                ParentNotifyPropertyChanged = PropertyChangedByChild,
                dataType = dataType,
                ClassTypeID = classTypeID,
                AccessRightsReadWrite = AccessRightsReadWrite,
                MaxAge = MaxAge,
                GetDefaultDataValuesFromParent = GetDefaultValues
            };

            AddChild(child);

            // Update IsChecked state without calculating size (done later)
            if (IsChecked != false)
            {
                child.SetCheckState(IsChecked, true, false, false, false);
            }
            return child;
        }

        /// <summary>
        /// Attaches an existing node and forces its whole subtree to this node's settings: a
        /// checked or mixed parent gives true, a null flag becomes true, and the max age is pushed
        /// down. An index of -1 or past the end appends; any other index goes to List.Insert.
        /// </summary>
        public IAddressSpaceData AddChildObject(AddressSpaceData child, int index = -1)
        {
            if (_childObjects == null)
            {
                _childObjects = new List<IAddressSpaceData>();
            }

            child.Indent = Indent + 1;

            child.ParentNotifyPropertyChanged = PropertyChangedByChild;
            // The check state is pushed first, because unchecking resets the access flag and max
            // age to defaults; the two calls after it then overwrite those defaults.
            child.SetCheckState(IsChecked != false, true, false, false, false);
            child.SetAccessRights(AccessRightsReadWrite == null ? true : AccessRightsReadWrite, true, false);
            child.SetMaxAge(MaxAge, true, false);
            child.GetDefaultDataValuesFromParent = GetDefaultValues;
            if (index == -1 || (index > ChildObjects.Count))
            {
                AddChild(child);
            }
            else
            {
                InsertChild(index, child);
            }

            return child;
        }
        public AddressSpaceObjectType ObjectType { get; set; }
        public ulong TraceId { get; set; }
        public ulong ElementId { get; set; }
        public int RowId { get; set; }
        public int RowNo { get; set; }
        public ulong RelatedLabelListId { get; set; }
        private DataType dataType;
        /// <summary>
        /// Setting the data type reapplies the constant rule to the stored flag, although
        /// IsConstant depends only on ObjectType.
        /// </summary>
        public DataType DataType
        {
            get
            {
                return dataType;
            }
            set
            {
                dataType = value;
                if (IsConstant)
                {
                    _accessRightsReadWrite = false;
                }
            }
        }
        public ClassTypeID ClassTypeID { get; set; }
        public string Constant { get; set; }
        public string DataTypeString { get; set; }
        public bool IsAddressManuallyAssigned { get; set; }
        public string MemberAddress { get; set; }
        public bool IsSdtMember { get; set;  }
        public bool IsParentFbType { get; set; }
        public string Resource { get; set; }
        public bool IsStandardLabel
        {
            get
            {
                return ObjectType == AddressSpaceObjectType.GlobalLabel || ObjectType == AddressSpaceObjectType.LocalLabel;
            }
        }
        public bool IsSdt
        {
            get
            {
                return ObjectType == AddressSpaceObjectType.GlobalLabelSdt || ObjectType == AddressSpaceObjectType.LocalLabelSdt;
            }
        }
        public bool IsFb
        {
            get
            {
                return ObjectType == AddressSpaceObjectType.GlobalLabelFb || ObjectType == AddressSpaceObjectType.LocalLabelFb;
            }
        }
        public bool IsConstant
        {
            get
            {
                return ObjectType == AddressSpaceObjectType.GlobalLabelConst || ObjectType == AddressSpaceObjectType.LocalLabelConst;
            }
        }
        /// <summary>
        /// True only for the five Global object types listed.
        /// </summary>
        public bool IsGlobal
        {
            get
            {
                switch (ObjectType)
                {
                    case AddressSpaceObjectType.GlobalLabelList:
                    case AddressSpaceObjectType.GlobalLabel:
                    case AddressSpaceObjectType.GlobalLabelSdt:
                    case AddressSpaceObjectType.GlobalLabelConst:
                    case AddressSpaceObjectType.GlobalLabelFb:
                        return true;
                    default:
                        return false;
                }
            }
        }
        public List<IArrayData> ArrayData { get; set; }
        public string SdtInstanceName { get; set; }

        /************
         * Notify other parts of application if this object has changed a property (online/offline)
        */
        public void RaiseDataChanged(DataChangedType dataChangeType)
        {
            // Broadcasts the change through the shared handler instance, then recalculates the
            // size if a callback is set.
            AddressSpaceDataEventHandler.Instance.RaiseDataChanged(dataChangeType, this);
            if (RecalculateDataSize != null)
            {
                RecalculateDataSize();
            }
        }

        /***************************
         * Serialization/Deserialization
         */
        public bool IsSerializationDataMatch(AddressSpaceObjectSerializationData serDataObject)
        {
            // Type and RowId must always match. Fb and Sdt nodes must also match the related label
            // list id, and label lists and PrgPou must also match the trace id.
            bool matchOk = ObjectType == serDataObject.AddressSpaceObjectType && RowId == serDataObject.RowId;
            if (IsFb || IsSdt)
            {
                // For structs and FBs, check that the label list Id matches (ObjectType IsStandardLabel already verifies that the structs RowId is unique)
                matchOk &= RelatedLabelListId == serDataObject.RelatedLabelListId;
            }
            else if (ObjectType == AddressSpaceObjectType.LocalLabelList || ObjectType == AddressSpaceObjectType.GlobalLabelList || ObjectType == AddressSpaceObjectType.PrgPou)
            {
                matchOk &= TraceId == serDataObject.TraceId;
            }
            return matchOk;
        }
        public bool ApplyDeserializationData(AddressSpaceObjectSerializationData serDataObject)
        {
            // Returns whether this node ends up checked or partly checked, which lets the parent's
            // loop know that at least one child was restored.
            if (IsSerializationDataMatch(serDataObject))
            {
                // A data node present in the saved tree is marked checked across its whole subtree
                // without a value reset. SetMaxAge passes the value to children only for Sdt
                // nodes.
                if (IsStandardLabel || IsSdt || IsConstant)
                {
                    SetMaxAge(serDataObject.MaxAge, IsSdt, false);
                    _accessRightsReadWrite = serDataObject.AccessRightsReadWrite;
                    SetCheckState(true, true, false, false, false);
                }
                bool childCheckMatch = false;
                foreach (AddressSpaceObjectSerializationData serDataChild in serDataObject.ChildObjects)
                {
                    IAddressSpaceData childMatch = null;
                    // Match for LabelLists, structs are stored in ChildDataDict based on RowId (previously verified as unique in Global/Local Label list) 
                    if (ChildObjects.Any()
                        && (ObjectType == AddressSpaceObjectType.GlobalLabelList
                            || ObjectType == AddressSpaceObjectType.LocalLabelList
                            || IsSdt
                            || IsFb))
                    {
                        // The RowId lookup is still checked against the full match rules, so an
                        // entry with the same RowId but a different type or id is not applied.
                        ChildDataDict.TryGetValue(serDataChild.RowId, out childMatch);
                        if (childMatch != null && !childMatch.IsSerializationDataMatch(serDataChild))
                        {
                            childMatch = null;
                        }
                    }
                    else
                    {
                        // Match for all other data objects
                        childMatch = ChildObjects.FirstOrDefault(c => c.IsSerializationDataMatch(serDataChild));
                    }
                    if (childMatch != null)
                    {
                        // The OR assignment still visits every saved child and stays true once any
                        // of them reports a checked state.
                        childCheckMatch |= childMatch.ApplyDeserializationData(serDataChild);
                    }
                }
                if (childCheckMatch)
                {
                    // If any child changed its state, update check mark
                    // RecalculateDataSize is called once at the end of ApplyDeserializationData for the root object
                    PropertyChangedByChild(PropertyChangedType.Check);
                }
            }
            return IsChecked != false;
        }
    }
}
