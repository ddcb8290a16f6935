/*
 * Builds the address-space tree from the project's label lists. Program units with local labels,
 * and global label lists, become list nodes under two folder nodes, and their children are loaded
 * on demand through CreateLabelListData. Each label row passes array-size, data-type and device
 * checks before it becomes a child node. FB and SDT labels recurse into their related label list
 * through GetFbSdtLabelListData. That recursion shares one InstanceAddressHandler, whose root
 * instance is set before each descent and restored after it. Nodes built here get
 * OnRecalculateDataSize as their callback, which raises RecalculateDataSize, and the lazily
 * created EntityProvider is disposed with the handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Domain.Managed;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
    public partial class DataHandler : IDisposable
    {
        /// <summary>
        /// Only written through IsUexFileCreation. When true, SDT and FB member addresses that
        /// contain no ':' are checked with IsSupportedDevice even where the member itself is not
        /// manually assigned.
        /// </summary>
        private bool _isUexFileCreation;
        private EntityProvider entityProvider;
        private ILabelReferenceDataController _labelRefController;
        /// <summary>
        /// Upper bound for each array dimension count and for the product of all dimensions;
        /// CheckArraySize rejects labels above it.
        /// </summary>
        private long _maxArraySize = 1024;

        /// <summary>
        /// Raised by OnRecalculateDataSize, which the nodes built here call through their
        /// RecalculateDataSize or checkStateChanged callbacks.
        /// </summary>
        public event EventHandler RecalculateDataSize;

        public bool IsUexFileCreation
        {
            set { _isUexFileCreation = value; }
        }

        public EntityProvider EntityProvider
        {
            // Created on first access, so Dispose only has something to release if the provider
            // was used.
            get { return this.entityProvider ?? (entityProvider = new EntityProvider()); }
        }

        private ILabelReferenceDataController LabelRefController
        {
            get
            {
                // Resolved on first access from a new ServiceProvider; if ProvideService leaves
                // the field null, the next access tries again.
                if (_labelRefController == null)
                {
                    var serviceBus = new ServiceProvider();
                    serviceBus.ProvideService(out _labelRefController);
                }

                return _labelRefController;
            }
        }

        /// <summary>
        /// Adds one folder node to the list. Under it goes one LocalLabelList node for each PrgPou
        /// found in every ProgramFile below the first ProgramFolder, named after the POU. The
        /// folder is added even when no POU is found.
        /// </summary>
        public void GetProgramLists(List<IAddressSpaceData> addressSpaceDataList)
        {
            var projectFolderElement = (IElement)EntityProvider.FindRoot("Project");
            
            var programFolderElement = projectFolderElement.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFolder);
            var folderName = Singleton<StringResource>.Instance.GetString(GXW3StringID.IDS_PkgName_SoftProgram);
            var childAddressSpaceData = new AddressSpaceData
            {
                ItemName = folderName,
                ObjectType = AddressSpaceObjectType.PrgPouFolder,
                Indent = 0,
                RecalculateDataSize = OnRecalculateDataSize,
            };

            foreach (var programFileElement in programFolderElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile))
            {
                foreach (var prgPouElement in programFileElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.PrgPou))
                {
                    // The trace and element ids of the POU's local label list are stored on the
                    // node; CreateLabelListData later finds the list again through the trace id.
                    var localLabelListElement = prgPouElement.FindFirstDescendant(Types.LocalLabel);
                    var addressSpaceData = AddChildObject(childAddressSpaceData, prgPouElement.Name, AddressSpaceObjectType.LocalLabelList, localLabelListElement.TraceabilityId,
                        localLabelListElement.ElemId, programFileElement.Name, CreateLabelListData, OnRecalculateDataSize);
                    addressSpaceData.Resource = programFileElement.Name;
                }
            }

            addressSpaceDataList.Add(childAddressSpaceData);
        }

        /// <summary>
        /// Adds a folder node with one GlobalLabelList child per GlobalLabel element under the
        /// Project root. These lists carry no resource name, so their labels get a null Resource.
        /// </summary>
        public void GetGlobalLabelLists(List<IAddressSpaceData> addressSpaceDataList)
        {
            var projectFolderElement = (IElement)EntityProvider.FindRoot("Project");
            
            var globalLabelListElementArray = projectFolderElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel);
            var folderName = Singleton<StringResource>.Instance.GetString(GXW3StringID.IDS_PkgName_GLabel);
            var childAddressSpaceData = new AddressSpaceData
            {
                ItemName = folderName,
                ObjectType = AddressSpaceObjectType.GlobalLabelListFolder,
                Indent = 0,
                RecalculateDataSize = OnRecalculateDataSize,
            };
            
            foreach (var globalLabelListElement in globalLabelListElementArray)
            {
                AddChildObject(childAddressSpaceData, globalLabelListElement.Name, AddressSpaceObjectType.GlobalLabelList, globalLabelListElement.TraceabilityId,
                    globalLabelListElement.ElemId, null, CreateLabelListData, OnRecalculateDataSize);
            }
            addressSpaceDataList.Add(childAddressSpaceData);
        }

        /// <summary>
        /// Delegates to the parent node and always tags the child with ClassTypeID.LABEL.
        /// loadChildFunc is kept for loading the child's own children later, and dataType defaults
        /// to unknown.
        /// </summary>
        public IAddressSpaceData AddChildObject(IAddressSpaceData parent, string name, AddressSpaceObjectType objectType,
            ulong traceId, ulong elementId, string resourceName,
            Func<IAddressSpaceData, InstanceAddressHandler, bool> loadChildFunc, Action checkStateChanged,
            DataType dataType = DataType.VarType_Unknown)
        {
            return parent.AddChildObject(name, objectType, traceId, elementId, resourceName,
                loadChildFunc, checkStateChanged, dataType, ClassTypeID.LABEL);

        }

        /// <summary>
        /// Loads the label rows of the list identified by the parent's TraceId and returns false if
        /// that element is not an ILabelBase. The ref flag is reset for every row, so the returned
        /// value is whatever the last row produced.
        /// </summary>
        public bool CreateLabelListData(IAddressSpaceData parent, InstanceAddressHandler instanceAddressHandler)
        {
            var result = false;
            
            var labelListElement = EntityProvider.FindElement(parent.TraceId) as ILabelBase;
            if (labelListElement != null)
            {
                var rowDataArray = new List<IRowData>();
                labelListElement.GetRowData(rowDataArray);

                // Sized to the row count, an upper bound, because unsupported rows add no child.
                parent.InitChildDictionary(rowDataArray.Count);

                UserStringToVariableTranslator us2v = null;

                foreach (var rowData in rowDataArray)
                {
                    if (us2v == null)
                    {
                        // One translator, built from the first row's LabelID, is reused for all
                        // rows of this list.
                        us2v = CreateUserStringToVariableTranslator(new PouId(rowData.LabelID));
                    }

                    var isAssigned = false;
                    // The assignment flag is queried only for simple rows; other rows start as not
                    // manually assigned unless their device column is filled.
                    if (rowData.VarType == (uint)VARTYPE_GROUP.V_SIMPLE)
                    {
                        isAssigned = labelListElement.IsAssigned(rowData.RowID);
                    }

                    // No InstanceAddressHandler is passed, so for struct and FB rows
                    // GetFbSdtTypeInfo creates a fresh one scoped to that row.
                    var childAddressSpaceData = CreateAddressSpaceLabelObject(us2v, parent, parent.TraceId, parent.ElementId,
                        rowData, parent.Resource, isAssigned, null, ref result);

                    if (childAddressSpaceData != null && result)
                    {
                        parent.AddChildObject(childAddressSpaceData, -1);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the node for one label row, or null when the array size, data type or device is
        /// rejected. supported receives the outcome. It can end up false even for a non-null node,
        /// for example when a struct's members fail, so callers check both.
        /// </summary>
        private AddressSpaceData CreateAddressSpaceLabelObject(UserStringToVariableTranslator us2v, IAddressSpaceData parentObject,
            ulong parentLabelListTraceId, ulong parentLabelListElementId, IRowData rowData, string resourceName,
            bool sdtDeviceManuallyAssigned, InstanceAddressHandler instanceAddressHandler, ref bool supported)
        {
            supported = false;
            AddressSpaceData childAddressSpaceData = null;
            var columnDataList = new List<IColumnData>();
            rowData.GetColumnData(columnDataList);

            var dataType = (DataType)columnDataList[(int)LabelCombinedColumnIndex.DataType].ColumnLongValue;
            var classTypeName = columnDataList[(int)LabelCombinedColumnIndex.Class].ColumnStringValue;
            // The label counts as constant when its class text matches either constant class name.
            // IsSupportedDevice can also set it later when the device translates to a constant.
            var isConstant = classTypeName.Equals(ClassTypeName.Var_Global_Constant_Str, StringComparison.InvariantCulture)
                             || classTypeName.Equals(ClassTypeName.Var_Constant_Str, StringComparison.InvariantCulture);
            var isGlobalLabel = (parentObject.ObjectType == AddressSpaceObjectType.GlobalLabelList);

            var arrayData = new List<IArrayData>();
            rowData.GetArrayInfo(arrayData);
            var isArrayElementExist = arrayData.Any();

            // An empty arrayData list gives CheckArraySize a product of 1, so non-array labels
            // always pass the size test.
            if (CheckArraySize(arrayData) && IsSupportedDataType((VARTYPE_GROUP)rowData.VarType, dataType, isArrayElementExist))
            {
                var deviceAddress = columnDataList[(int)LabelCombinedColumnIndex.DeviceAddress].ColumnStringValue;
                // Manually assigned means the device column is non-empty or the caller reported an
                // assignment. That report comes from IsAssigned for simple rows, or from the
                // parent FB/SDT node for members.
                var isManuallyAssigned = !string.IsNullOrEmpty(deviceAddress) || sdtDeviceManuallyAssigned;

                // Labels without a manual device skip the device test; for example, an unassigned
                // INT label is accepted directly.
                if (!isManuallyAssigned ||
                    IsSupportedDevice(us2v, deviceAddress, dataType, isArrayElementExist, ref isConstant))
                {
                    supported = true;
                    var itemName = columnDataList[(int)LabelCombinedColumnIndex.LabelName].ColumnStringValue;
                    var labelType = CreateLabelType(isConstant, isGlobalLabel);
                    var classType = (ClassTypeID)columnDataList[(int)LabelCombinedColumnIndex.Class].ColumnLongValue;
                    // Only constant labels keep their initial-value text as Constant; all others
                    // get null.
                    var constant = isConstant ? columnDataList[(int)LabelCombinedColumnIndex.InitialValue].ColumnStringValue : null;
                    childAddressSpaceData = new AddressSpaceData
                    {
                        ItemName = itemName,
                        ObjectType = labelType,
                        RowId = rowData.RowID,
                        RowNo = (int)rowData.RowNo,
                        RecalculateDataSize = OnRecalculateDataSize,
                        DataType = dataType,
                        ClassTypeID = classType,
                        IsAddressManuallyAssigned = isManuallyAssigned,
                        TraceId = parentLabelListTraceId,
                        ElementId = parentLabelListElementId,
                        Indent = parentObject.Indent + 1,
                        Resource = resourceName,
                        Constant = constant
                    };

                    if (dataType == DataType.VarType_String || dataType == DataType.VarType_Struct)
                    {
                        childAddressSpaceData.DataTypeString = columnDataList[(int)LabelCombinedColumnIndex.DataType].ColumnStringValue;
                    }

                    if (isArrayElementExist)
                    {
                        childAddressSpaceData.ArrayData = arrayData;
                    }

                    // Struct-typed rows, FB instances included, take their final type and their
                    // supported flag from GetFbSdtTypeInfo. A struct row is therefore supported
                    // only if at least one member was added.
                    if (dataType == DataType.VarType_Struct)
                    {
                        // Only simple struct rows get an SDT instance path here; FB rows do not.
                        if (rowData.VarType == (uint)VARTYPE_GROUP.V_SIMPLE)
                        {
                            BuildSdtInstanceName(parentObject, childAddressSpaceData);
                        }

                        supported = GetFbSdtTypeInfo(parentLabelListElementId, rowData, isGlobalLabel, childAddressSpaceData, instanceAddressHandler);
                    }
                    else
                    {
                        // A non-struct row under an SDT parent is a member. It gets a dotted
                        // instance path, and its address is looked up by ItemName in the handler,
                        // which GetFbSdtTypeInfo has already rooted at the parent.
                        if (parentObject.IsSdt)
                        {
                            childAddressSpaceData.IsSdtMember = true;
                            BuildSdtInstanceName(parentObject, childAddressSpaceData);
                            var deviceAssigned = instanceAddressHandler.GetAddress(childAddressSpaceData.ItemName);
                            // A non-empty address without ':' is re-validated when the member is
                            // manually assigned or a UEX file is being created; addresses
                            // containing ':' are taken as they are.
                            if (!string.IsNullOrEmpty(deviceAssigned) && ((isManuallyAssigned && deviceAssigned.IndexOf(':') == -1) 
                                || (_isUexFileCreation && deviceAssigned.IndexOf(':') == -1) ))
                            {
                                supported = IsSupportedDevice(us2v, deviceAssigned, childAddressSpaceData.DataType, isArrayElementExist, ref isConstant);
                            }

                            // The type is recomputed because IsSupportedDevice may have turned
                            // isConstant on.
                            childAddressSpaceData.ObjectType = CreateLabelType(isConstant, isGlobalLabel);
                            childAddressSpaceData.MemberAddress = deviceAssigned;
                        }
                        else if (parentObject.IsFb)
                        {
                            childAddressSpaceData.IsParentFbType = true;
                            childAddressSpaceData.MemberAddress = instanceAddressHandler.GetAddress(childAddressSpaceData.ItemName);

                            if (!string.IsNullOrEmpty(childAddressSpaceData.MemberAddress) && _isUexFileCreation 
                                && childAddressSpaceData.MemberAddress.IndexOf(':') == -1 )
                            {
                                supported = IsSupportedDevice(us2v, childAddressSpaceData.MemberAddress, childAddressSpaceData.DataType, isArrayElementExist, ref isConstant);
                            }
                        }
                    }

                }

            }

            return childAddressSpaceData;
        }

        /// <summary>
        /// Maps the constant and global flags to one of four label node types.
        /// </summary>
        private AddressSpaceObjectType CreateLabelType(bool isConst, bool isGlobal)
        {
            if (!isGlobal)
            {
                return isConst ? AddressSpaceObjectType.LocalLabelConst : AddressSpaceObjectType.LocalLabel;
            }
            
            return isConst ? AddressSpaceObjectType.GlobalLabelConst : AddressSpaceObjectType.GlobalLabel;
        }

        /// <summary>
        /// Multiplies the dimension counts while stopping early once a count, or the running
        /// product, exceeds the limit. For [10, 20] the product is 200, which passes. For [40, 40]
        /// it is 1600 and fails the final test, and [2000] fails at the first dimension. For [-5]
        /// the product is -5 and fails the &gt; -1 test. An OverflowException also yields false.
        /// </summary>
        private bool CheckArraySize(List<IArrayData> arrayData)
        {
            try
            {
                long totalArraySize = 1;
                foreach (var data in arrayData)
                {
                    if (data.ArrayCount > _maxArraySize || totalArraySize > _maxArraySize)
                    {
                        return false;
                    }

                    totalArraySize *= data.ArrayCount;
                }

                return totalArraySize > -1 && totalArraySize <= _maxArraySize;
            }
            catch (System.OverflowException)
            {
                return false;
            }
        }
        
        /// <summary>
        /// Links the node to its related label list through the first relation entry, using 0 when
        /// there is none. It sets the FB or SDT node type and then loads the members at once. Only
        /// FB nodes also get GetFbSdtLabelListData as their lazy loader. Returns whether any member
        /// was added.
        /// </summary>
        private bool GetFbSdtTypeInfo(ulong parentLabelListElementId, IRowData rowData, bool isGlobal, IAddressSpaceData addressSpaceData,
            InstanceAddressHandler instanceAddressHandler)
        {
            var relatedLabelListIdList = new List<IRelationData>();
            rowData.GetRelatedLabelData(relatedLabelListIdList);
            var idData = relatedLabelListIdList.FirstOrDefault();
            var elemId = (idData == null) ? 0 : GetTracebilityId(idData.RelatedLabelID);
            addressSpaceData.RelatedLabelListId = elemId;

            if (rowData.VarType == (uint)VARTYPE_GROUP.V_FB)
            {
                addressSpaceData.LoadChildObjects = GetFbSdtLabelListData;
                addressSpaceData.ObjectType = (AddressSpaceObjectType)(isGlobal ?
                    AddressSpaceObjectType.GlobalLabelFb : AddressSpaceObjectType.LocalLabelFb);
            }
            else
            {
                addressSpaceData.ObjectType = (AddressSpaceObjectType)(isGlobal ?
                    AddressSpaceObjectType.GlobalLabelSdt : AddressSpaceObjectType.LocalLabelSdt);
            }

            //Create an instance of InstanceAddressHandler if not created already.
            if (instanceAddressHandler == null)
            {
                // The handler is keyed by the parent list's element id and this row's id and lives
                // only for this call's descent.
                instanceAddressHandler = new InstanceAddressHandler(parentLabelListElementId, (ulong)rowData.RowID);
            }

            // The previous root index is saved so that, after this subtree is built, the caller's
            // loop resolves the addresses of sibling roots against the earlier root.
            var rootInstanceIndex = instanceAddressHandler.RootInstanceIndex;
            instanceAddressHandler.SetRootInstance(addressSpaceData.ItemName);

            var sdtFields = GetFbSdtLabelListData(addressSpaceData, instanceAddressHandler);

            //Reset the root instance to get addresses for other root elements
            instanceAddressHandler.RootInstanceIndex = rootInstanceIndex;
            
            return sdtFields;
        }

        /// <summary>
        /// This function is used to populate FB's/SDT's member data.
        /// To get member address, instanceAddressHandler should always have SetRootInstance() set to FB/SDT.
        /// </summary>
        /// <param name="fbData">FB/SDT node whose members are populated.</param>
        /// <param name="instanceAddressHandler">Handler used to resolve member addresses.</param>
        public bool GetFbSdtLabelListData(IAddressSpaceData fbData, InstanceAddressHandler instanceAddressHandler)
        {
            var hasSdtField = false;

            // Resolves the member list from RelatedLabelListId; an id of 0, or an element that is
            // not an ILabelBase, yields false with no children.
            var labelListElement = EntityProvider.FindElement(fbData.RelatedLabelListId) as ILabelBase;
            if (labelListElement != null)
            {
                var rowDataArray = new List<IRowData>();

                var fbLabelElement = labelListElement.Parent as IFbPou;
                if (fbLabelElement != null && fbLabelElement.Macro)
                {
                    //don't create for Macro-FB
                    return false;
                }
                if (fbLabelElement != null && fbLabelElement.UseENENO)
                {
                    labelListElement.GetRowDataAll(rowDataArray); // get data rows with EN/ENO
                }
                else
                {
                    labelListElement.GetRowData(rowDataArray); // get all other definitions
                }

                UserStringToVariableTranslator us2v = null;

                foreach (var rowData in rowDataArray)
                {
                    if (us2v == null)
                    {
                        us2v = CreateUserStringToVariableTranslator(new PouId(rowData.LabelID));
                    }

                    var isConstant = false;
                    // A member counts as assigned when its own row is assigned or its FB/SDT
                    // parent node was manually assigned.
                    var sdtDeviceManuallyAssigned = labelListElement.IsAssigned(rowData.RowID) || fbData.IsAddressManuallyAssigned;

                    // The variable passed by ref receives the supported flag of each member.
                    var labelObject = CreateAddressSpaceLabelObject(us2v, fbData, fbData.TraceId, fbData.ElementId,
                        rowData, fbData.Resource, sdtDeviceManuallyAssigned, instanceAddressHandler, ref isConstant);

                    // An SDT stops at its first unsupported member and returns false, even if
                    // earlier members were already added. With members a, b and c where b fails, a
                    // is added and the result is false, so CreateLabelListData does not add the
                    // SDT. Unsupported FB members are just skipped.
                    if ((labelObject == null || !isConstant) && fbData.IsSdt)
                    {
                        hasSdtField = false;
                        break;
                    }

                    if (labelObject != null && isConstant)
                    {
                        hasSdtField = true;
                        fbData.AddChildObject(labelObject, -1);
                    }
                }
            }

            return hasSdtField;
        }

        /// <summary>
        /// Builds a translator over the label database of the given label list within the "Project"
        /// root; device strings are resolved through it.
        /// </summary>
        private UserStringToVariableTranslator CreateUserStringToVariableTranslator(Id labelListId)
        {
            var factory = new EntityAdapterFactory();
            var database = new EntityLabelDatabase(labelListId, factory, "Project");
            var translator = new UserStringToVariableTranslator(database);
            return translator;
        }

        public void BuildSdtInstanceName(IAddressSpaceData parentObject, IAddressSpaceData sdtMember)
        {
            // Extends the parent's path when the parent is an SDT. A parent "a.b" and member "c"
            // give "a.b.c"; otherwise the member's ItemName is used on its own.
            sdtMember.SdtInstanceName = parentObject.IsSdt ? ( parentObject.SdtInstanceName + "." + sdtMember.ItemName ) : sdtMember.ItemName;
        }

        /// <summary>
        /// FB rows are accepted for any data type except arrays of struct type, because the struct
        /// case then sets false. Simple non-array structs and the listed scalar and string types
        /// are accepted. Any other type is rejected unless the row is an FB.
        /// </summary>
        public static bool IsSupportedDataType(VARTYPE_GROUP varTypeGroup, DataType dataType, bool isArray)
        {
            var isSupport = false;

            if (varTypeGroup == VARTYPE_GROUP.V_FB)
            {
                isSupport = true;
            }

            switch (dataType)
            {
                case DataType.VarType_Bool:
                case DataType.VarType_Word:
                case DataType.VarType_Int:
                case DataType.VarType_Dword:
                case DataType.VarType_Dint:
                case DataType.VarType_Real:
                case DataType.VarType_String:
                    isSupport = true;
                    break;

                case DataType.VarType_Struct:
                    if (varTypeGroup == VARTYPE_GROUP.V_FB || varTypeGroup == VARTYPE_GROUP.V_SIMPLE)
                    {
                        isSupport = !isArray;
                    }
                    break;
            }

            return isSupport;
        }

        /// <summary>
        /// Check if device is a global constant.
        /// Check if type of device matches the datatype of the variable. ex INT -> %W, Bool -> %M
        /// As the device is already assigned at this point, if device is not from the list, that device should be a global constant.
        /// </summary>
        public static bool IsSupportedDevice(UserStringToVariableTranslator us2v, string device, DataType dataType, bool isArray, ref bool isConstDevice)
        {
            // For SDT members, device may not be assigned
            if (string.IsNullOrEmpty(device))
            {
                return true;
            }

            // The translated device is checked against the label's data type. WString, struct and
            // struct-member types, and unlisted types, are never accepted for a translated device.
            var isSupport = false;
            var var = us2v.Translate(device);
            // An AbstractDevice that is not a Device is treated as a constant. It is accepted for
            // any data type and also marks the label constant through the ref flag.
            if (var is AbstractDevice && !(var is Device))
            {
                isConstDevice = true;
                isSupport = true;
            }
            else
            {
                switch (dataType)
                {
                    case DataType.VarType_WString:
                    case DataType.VarType_Struct:
                    case DataType.VarType_Struct_Member:
                        break;

                    case DataType.VarType_Bool:
                        isSupport = IsValidBoolDevice(var, isArray);
                        break;

                    case DataType.VarType_Word:
                    case DataType.VarType_Int:
                    case DataType.VarType_Dword:
                    case DataType.VarType_Dint:
                    case DataType.VarType_Real:
                        isSupport = IsValidWordOrStringDevice(var, false);
                        break;

                    case DataType.VarType_String:
                        isSupport = IsValidWordOrStringDevice(var, true);
                        break;
                }
            }

            return isSupport;
        }

        /// <summary>
        /// Maps an element id to its traceability id; 0 is returned as 0 without asking the
        /// provider.
        /// </summary>
        public ulong GetTracebilityId(ulong elemId)
        {
            if (elemId == 0)
            {
                return 0;
            }

            return EntityProvider.ToTraceabilityId(elemId);
        }

        private void OnRecalculateDataSize()
        {
            // Raised with EventArgs.Empty only when at least one handler is attached.
            if (RecalculateDataSize != null)
            {
                RecalculateDataSize(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// プロジェクトに保存が必要な変更があったことを通知する.
        /// </summary>
        public void SetProjectModified()
        {
            // Marks the Project root as unsaved.
            IRoot rootElement = EntityProvider.FindRoot("Project");
            rootElement.RootUnsavedFlag = true;
        }

        /// <summary>
        /// To detect redundant calls
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Disposes the provider only when it was created and only on the explicit path.
        /// disposedValue makes any later call a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (this.entityProvider != null)
                    {
                        this.EntityProvider.Dispose();
                    }
                }
                
                disposedValue = true;
            }
        }

        ~DataHandler()
        {
            // The finalizer path releases nothing managed, since the provider may already be
            // finalized.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
