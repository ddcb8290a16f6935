/*
 * Builds a binary address-space image from the checked address-space tree, or only estimates its
 * sizes without writing anything. Create and CalculateSize both start with Reset and then
 * ParseDataModel, which walks the tree and fills flat lists of data types, FB types, resources,
 * programs, variables, FB instances and addresses, along with a deduplicated names table. Create
 * then groups refreshable addresses into device data blocks and writes every section in a fixed
 * order. CreateHeader precomputes that order's positions, and records refer to each other through
 * these offsets instead of object references. All lists and counters are instance fields, so one
 * run fills them and the next run's Reset clears them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexActualDataBlocks;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexCommonBlocks;


namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex
{
    /// <summary>
    /// Objects created while parsing are changed again while serializing: node ids are assigned and
    /// relative name offsets become absolute. The lists therefore describe exactly one image
    /// between two Reset calls.
    /// </summary>
    public class UexData
    {
        /// <summary>
        /// Positions in 16-bit words that the code doubles into byte positions. 52 words (104
        /// bytes) is the base from which the next-block offset is measured. 60 words (120 bytes) is
        /// where the data covered by the CRC and by the actual-data length begins.
        /// </summary>
        private const uint extendedParameterBlockOffsetWord = 52;
        private const uint actualDataOffsetWord = 60;


        #region Services
        /// <summary>
        /// Obtained from a new ServiceProvider on first read and reused afterwards; it is only
        /// needed to write the file header.
        /// </summary>
        private IPLCFormatController _plcFormatController;
        private IPLCFormatController PlcFormatController
        {
            get
            {
                if (_plcFormatController == null)
                {
                    ServiceProvider sp = new ServiceProvider();
                    sp.ProvideService(out _plcFormatController);
                }
                return _plcFormatController;
            }
        }

        private ILabelReferenceDataController _labelRefController;
        /// <summary>
        /// Lazily provided, and consulted only on the non-calculation path (address settings and
        /// variable widths), so CalculateSize never requests it.
        /// </summary>
        private ILabelReferenceDataController LabelRefController
        {
            get
            {
                if(_labelRefController == null)
                {
                    ServiceProvider sp = new ServiceProvider();
                    sp.ProvideService(out _labelRefController);
                }
                return _labelRefController;
            }
        }

        private CDeviceAnalyzerProxy _deviceAnalyzer;
        /// <summary>
        /// Created on first use and, like the label controller, only used when addresses are
        /// resolved and measured during Create.
        /// </summary>
        private CDeviceAnalyzerProxy DeviceAnalyzerUse
        {
            get
            {
                if (_deviceAnalyzer == null)
                {
                    _deviceAnalyzer = new CDeviceAnalyzerProxy();
                }
                return _deviceAnalyzer;
            }
        }

        private IParameterCpuProgramSetting _cpuProgramSetting;
        /// <summary>
        /// Found once as the first descendant of the CPU program setting type under the project
        /// root and then cached. Reset does not clear it, so it lives as long as this instance.
        /// </summary>
        private IParameterCpuProgramSetting CpuProgramSetting
        {
            get
            {
                if (_cpuProgramSetting == null)
                {
                    EntityProvider ep = new EntityProvider();

                    using (ep)
                    {
                        _cpuProgramSetting = ((IElement)ProjectRoot).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuProgramSetting) as IParameterCpuProgramSetting;
                    }
                }
                return _cpuProgramSetting;
            }
        }

        private IRoot _projectRoot;
        /// <summary>
        /// The root named "Project" is looked up once and cached; Reset does not clear it either.
        /// </summary>
        private IRoot ProjectRoot
        {
            get
            {
                if (_projectRoot == null)
                {
                    using (EntityProvider ep = new EntityProvider())
                    {
                        _projectRoot = ep.FindRoot("Project");
                    }
                }
                return _projectRoot;
            }
        }
        #endregion
        
        #region Variables used for uex creation
        /// <summary>
        /// Written near the start of the stream and completed at the end through
        /// SerializeExtendedParameterBlockHeader, once the CRC, data length and next-block offset
        /// are known.
        /// </summary>
        private ExtendedParamBlockHeader extParamBlockHeader = new ExtendedParamBlockHeader();

        /// <summary>
        /// Filled by CreateHeader just before it is written. Its offsets, especially offset_names,
        /// offset_vars, offset_fbs, offset_addrs and offset_blocks, are read by every later
        /// serialization step.
        /// </summary>
        private UexHeader header = new UexHeader();

        /// <summary>
        /// Keyed by the data type string, so each structured type (and, in fbTypeDict, each FB
        /// type) is defined only once; the comparer passed here decides which spellings count as
        /// the same type.
        /// </summary>
        private Dictionary<string, UexBlock> dataTypeDefinitionDict = new Dictionary<string, UexBlock>(GXW3StringComparer.CurrentCultureIgnoreCase);
        private Dictionary<string, UexPou> fbTypeDict = new Dictionary<string, UexPou>(GXW3StringComparer.CurrentCultureIgnoreCase);
        private List<UexResource> resourceList = new List<UexResource>();
        private List<UexPou> programList = new List<UexPou>();
        private List<UexVariable> globalVarList = new List<UexVariable>();
        /// <summary>
        /// localVarList and localFbList take members of program locals and of global SDT and FB
        /// instances, while the fbDefinition lists take members of FB type definitions. In the
        /// output the definition list comes first in the shared section, so indexes into the
        /// non-definition lists are shifted by the definition list's count.
        /// </summary>
        private List<UexVariable> localVarList = new List<UexVariable>();
        private List<UexVariable> fbDefinitionLocalVarList = new List<UexVariable>();
        private List<UexFb> globalFbList = new List<UexFb>();
        private List<UexFb> localFbList = new List<UexFb>();
        private List<UexFb> fbDefinitionLocalFbList = new List<UexFb>();
        private List<UexAddress> addressList = new List<UexAddress>();
        /// <summary>
        /// One sorted list per device key (devCode, extCode, extNo), ordered by device number; each
        /// entry merges all refreshable addresses that start at that number.
        /// </summary>
        private Dictionary<DataBlockListKey, SortedList<uint, DataBlock>> dataBlockListDict = new Dictionary<DataBlockListKey, SortedList<uint, DataBlock>>();
        /// <summary>
        /// Final blocks produced by GenerateDataBlocks; only blocks holding more than one variable
        /// end up here.
        /// </summary>
        private List<UexDataBlock> dataBlockList = new List<UexDataBlock>();
        /// <summary>
        /// Maps each distinct string to its byte offset relative to the start of the names section.
        /// </summary>
        private Dictionary<string, uint> namesDict = new Dictionary<string, uint>();
        private TypeDictionary typeDict = new TypeDictionary();
        #endregion
        
        private uint _nodeId;
        /// <summary>
        /// Reading this property returns the current value and then advances it, so every node_id
        /// assignment consumes the next number. Reset sets it to 1, so numbering runs 1, 2, 3 in
        /// serialization order: data types, FB types, resources, programs, global variables, local
        /// variables, global FBs, then local FBs.
        /// </summary>
        private uint NodeId
        {
            get
            {
                return _nodeId++;
            }
            set
            {
                _nodeId = value;
            }
        }

        private int? _defaultStringLength;
        /// <summary>
        /// Read from the project's Label option on first use and cached until Reset clears the
        /// cache; it is used whenever a string type carries no valid length.
        /// </summary>
        public int DefaultStringLength
        {
            get
            {
                if (_defaultStringLength == null)
                {
                    using (EntityProvider ep = new EntityProvider())
                    {
                        IElement projectFolder = ep.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder, "Project", true);
                        ILabelOption option = projectFolder.FindChild("Label") as ILabelOption;

                        _defaultStringLength = option.DataLengthOfString;
                    }
                }
                return _defaultStringLength.Value;
            }   
        }

        /// <summary>
        /// Running byte size of the names section, which is also the next free offset; a value of
        /// zero makes CreateHeader set offset_names to 0.
        /// </summary>
        private uint namesOffset = 0;

        /// <summary>
        /// Sum of the data sizes of non-constant variables that received an address; the sum
        /// saturates at long.MaxValue instead of overflowing.
        /// </summary>
        private long total_var_data_size = 0;
        /// <summary>
        /// Byte length of the serialized XML type dictionary. SerializeTypeDict sets it, it stays 0
        /// when there are no structured types, and Create checks it only after serializing.
        /// </summary>
        private long typeDictSize = 0;

        private bool exposeStructMembers = false;
        /// <summary>
        /// True only during CalculateSize. Reset clears it, which is why CalculateSize sets it only
        /// after calling Reset.
        /// </summary>
        private bool isCalculation = false;

        /// <summary>
        /// Parses the objects and creates the uex file
        /// </summary>
        /// <param name="uexArray"></param>
        /// <returns>true if size constraints have been respected else false</returns>
        public bool Create(ulong moduleTraceId, IWin32Window progressDialog, List <IAddressSpaceData> AddressSpaceData, bool exposeStructMembers, out byte[] uexArray)
        {
            // The order matters: the RAM estimate is checked before data blocks are generated,
            // while the two file limits can only be checked once the stream exists. Whenever a
            // limit is exceeded the method shows the matching message and returns false with
            // uexArray left null.
            bool retVal = false;
            uexArray = null;

            // ParseDataModel only appends, so the lists from any earlier run must be cleared
            // first.
            Reset();
            this.exposeStructMembers = exposeStructMembers;
            ParseDataModel(AddressSpaceData);
            // The check uses only parse results, so nothing is serialized when the device estimate
            // is already too large.
            if (!IsRamSizeExceeded())
            {
                // Data blocks must exist before Serialize, because CreateHeader sizes the block
                // section from dataBlockList.
                GenerateDataBlocks();
                using (var stream = new MemoryStream(16))
                {
                    Serialize(stream);
                    if ((typeDictSize <= 122880) && (stream.Length + 8 <= 2097152))
                    {
                        retVal = true;
                        uexArray = (stream.ToArray());                        
                    }
                    else
                    {
                        // When both limits are exceeded, only the meta-data message is shown,
                        // because the typeDictSize test comes first.
                        if (typeDictSize > 122880)
                        {
                            AddressSpaceEditorUtility.ShowMessageBox(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.UEX_FILE_META_DATA_EXCEED_LIMIT, progressDialog, moduleTraceId);
                        }
                        else
                        {
                            AddressSpaceEditorUtility.ShowMessageBox(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.UEX_FILE_EXCEED_LIMIT, progressDialog, moduleTraceId);
                        }
                    }
                }
            }
            else
            {
                AddressSpaceEditorUtility.ShowMessageBox(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.UEX_DEVICE_SIZE_EXCEED_LIMIT, progressDialog, moduleTraceId);
            }
            return retVal;
        }

        /// <summary>
        /// Parse datamodel and generate objects to calculate total numbers
        /// </summary>
        /// <param name="addressSpaceDataList"></param>
        /// <param name="AddressSpaceSize"></param>
        /// <param name="varCacheSize"></param>
        public void CalculateSize(List<IAddressSpaceData> addressSpaceDataList, bool exposeStructMembers, out long AddressSpaceSize, out long varCacheSize)
        {
            // Only parses the tree. Addresses are created but not resolved and not placed in data
            // blocks, and no stream is written, so both outputs are estimates built from counts
            // and data sizes.
            Reset();
            // Set after Reset because Reset clears the flag.
            isCalculation = true;
            this.exposeStructMembers = exposeStructMembers;
            ParseDataModel(addressSpaceDataList);

            AddressSpaceSize = GetAddressSpaceSize();
            varCacheSize = GetVarCacheSize();
        }

        /// <summary>
        /// Clears every list and counter of a run. The cached services, the header object and the
        /// extended block header object are kept.
        /// </summary>
        private void Reset()
        {
            namesOffset = 0;
            total_var_data_size = 0;
            // Goes through the setter, so the first node_id read afterwards is 1.
            NodeId = 1;
            typeDictSize = 0;
            _defaultStringLength = null;
            isCalculation = false;
            dataTypeDefinitionDict.Clear();
            fbTypeDict.Clear();
            resourceList.Clear();
            programList.Clear();
            globalVarList.Clear();
            localVarList.Clear();
            globalFbList.Clear();
            localFbList.Clear();
            fbDefinitionLocalVarList.Clear();
            fbDefinitionLocalFbList.Clear();
            addressList.Clear();
            namesDict.Clear();
            typeDict.dataTypes.Clear();
            dataBlockListDict.Clear();
            dataBlockList.Clear();
        }

        /// <summary>
        /// A checked and enable filter is added to the ParseDataModel call because unchecking
        /// the tree does not automatically update the datamodel.
        /// </summary>
        /// <param name="addressSpaceDataList"></param>
        private void ParseDataModel(List<IAddressSpaceData> addressSpaceDataList)
        {
            // Recursive walk over the tree. An item whose IsChecked is false is skipped together
            // with its whole subtree, because folders only recurse when they are included. Local
            // label types found directly at this level are ignored; they are reached only through
            // AddProgram from a LocalLabelList.
            foreach (IAddressSpaceData data in addressSpaceDataList.Where(i => i.IsChecked != false))
            {
                        switch (data.ObjectType)
                        {
                            // Folders that contain IMetaAddressSpaceData
                            case AddressSpaceObjectType.GlobalLabelListFolder:
                            case AddressSpaceObjectType.GlobalLabelList:
                            case AddressSpaceObjectType.PrgPouFolder:
                                ParseDataModel(data.ChildObjects);
                                break;

                            // Global Labels
                            case AddressSpaceObjectType.GlobalLabel:
                            case AddressSpaceObjectType.GlobalLabelConst:
                                // Global labels get an address because isTypeDefinition is false,
                                // and the address is marked as belonging to a global variable.
                                AddVar(data, "", globalVarList, false, true);
                                break;
                            case AddressSpaceObjectType.GlobalLabelFb:
                                // The instance and its members are added first and the FB type
                                // definition afterwards; AddFbTypeDefinition does nothing when the
                                // type name is already known.
                                AddGlobalFb(data, "");
                                AddFbTypeDefinition(data);
                                break;
                            case AddressSpaceObjectType.GlobalLabelSdt:
                                AddGlobalSdt(data, "");
                                break;

                            // Program Local Labels
                            case AddressSpaceObjectType.LocalLabelList:
                                // A local label list stands for one program: the program record,
                                // its locals and its resource entry are all created from it.
                                AddProgram(data); 
                                break;
                            case AddressSpaceObjectType.LocalLabel:
                            case AddressSpaceObjectType.LocalLabelConst:
                            case AddressSpaceObjectType.LocalLabelFb:
                            case AddressSpaceObjectType.LocalLabelSdt:
                                break;

                            default:
                                break;
                        }
               }
        }

        /// <summary>
        /// Before adding anything, records the current lengths of localVarList and localFbList.
        /// These become the block's component indexes, and a count of zero turns the index into -1,
        /// which serialization writes as UInt32.MaxValue ("no components").
        /// </summary>
        private void AddLocalObjects(UexBlock block, List<IAddressSpaceData> addressSpaceDataList, string parentInstanceName, bool isCalledByProgram)
        {
            ushort localVariableCount = 0;
            ushort localFbCount = 0;

            int variableListIndex = localVarList.Count;
            int fbListIndex = localFbList.Count;

            // Variables of this level are appended before any recursion, so the recorded variable
            // index points at the first of them.
            AddLocalVariables(addressSpaceDataList, parentInstanceName, ref localVariableCount);
            AddLocalFBs(addressSpaceDataList, parentInstanceName, isCalledByProgram, ref localFbCount);

            if (localVariableCount <= 0)
            {
                variableListIndex = -1;
            }
            if (localFbCount <= 0)
            {
                fbListIndex = -1;
            }

            if (block != null)
            {
                block.SetComponentCountAndIndex(localFbCount, fbListIndex, localVariableCount, variableListIndex);
            }
        }

        /// <summary>
        /// A checked and enable filter is added to the ParseDataModel call because unchecking
        /// the tree does not automatically update the datamodel.
        /// </summary>
        /// <param name="addressSpaceDataList"></param>
        private void AddLocalVariables(List<IAddressSpaceData> addressSpaceDataList, string parentInstanceName, ref ushort numberAddedVariables)
        {
            // Works in two passes. First, every included variable of this level is appended next
            // to its siblings and counted. Then the members of each SDT found are added under the
            // SDT's full instance name.
            List<SdtMemberReference> sdtList = new List<SdtMemberReference>();

            foreach (IAddressSpaceData data in addressSpaceDataList.Where(i => i.IsChecked != false && ( i.ObjectType == AddressSpaceObjectType.LocalLabel ||
                                                                                                         i.ObjectType == AddressSpaceObjectType.LocalLabelConst ||
                                                                                                         i.ObjectType == AddressSpaceObjectType.LocalLabelSdt)))
            {
                UexVariable newParent = AddVar(data, parentInstanceName, localVarList, false, false);

                numberAddedVariables++;

                // add sdt recursively, containing labels and fbs
                if (data.ObjectType == AddressSpaceObjectType.LocalLabelSdt)
                {
                    sdtList.Add(new SdtMemberReference() { addressSpaceData = data, parentSdt = newParent });

                    // Registers the SDT's type once, both as a type definition and in the XML type
                    // dictionary.
                    AddDataTypeDefinition(data);
                }
            }
            foreach(SdtMemberReference sdtRef in sdtList)
            {
                // For example, a global SDT "G" with member "A" gives "G.A". Program locals start
                // with an empty parent, so their instance names begin at the label name.
                string fullParentName = BuildInstanceName(parentInstanceName, sdtRef.parentSdt.browse_name);
                AddLocalObjects(sdtRef.parentSdt, sdtRef.addressSpaceData.ChildObjects, fullParentName, false);
            }
        }

        /// <summary>
        /// A checked and enable filter is added to the ParseDataModel call because unchecking
        /// the tree does not automatically update the datamodel.
        /// </summary>
        /// <param name="addressSpaceDataList"></param>
        private void AddLocalFBs(List<IAddressSpaceData> addressSpaceDataList, string parentInstanceName, bool isCalledByProgram, ref ushort numberAddedFbs)
        {
            // Same two-pass pattern for FB instances. The FB type is registered here only when the
            // caller is a program; FB types nested inside FB types are registered when their
            // containing type is defined in AddFbOfFbDefinition.
            List<FbMemberReference> fbRefList = new List<FbMemberReference>();

            foreach (IAddressSpaceData data in addressSpaceDataList.Where(i => i.IsChecked != false && i.ObjectType == AddressSpaceObjectType.LocalLabelFb))
            {
                numberAddedFbs++;

                // AddFb creates no address; only the FB's members may get one.
                UexFb newParent = AddFb(data, parentInstanceName, localFbList);

                fbRefList.Add(new FbMemberReference() { addressSpaceData = data, parentFb = newParent });

                if (isCalledByProgram)
                {
                    AddFbTypeDefinition(data);
                }
            }
            foreach (FbMemberReference fbRef in fbRefList)
            {
                string fullParentName = BuildInstanceName(parentInstanceName, fbRef.parentFb.browse_name);
                AddLocalObjects(fbRef.parentFb, fbRef.addressSpaceData.ChildObjects, fullParentName, false);
            }
        }

        /// <summary>
        /// The variable is appended before AddAddress runs, so Count-1 is its own index, which the
        /// address stores as parentVarListIndex. The browse name enters the deduplicated names
        /// table.
        /// </summary>
        private UexVariable AddVar(IAddressSpaceData addressSpaceData, string parentInstanceName, List<UexVariable> variableList, bool isTypeDefinition, bool isGlobal)
        {
            UexVariable newVariable = new UexVariable(addressSpaceData, isTypeDefinition, addressSpaceData.IsSdtMember)
            {
                browse_name = addressSpaceData.ItemName,
                instanceName = BuildInstanceName(parentInstanceName, addressSpaceData.ItemName),
                browse_name_offset = AddToNamesDict(addressSpaceData.ItemName),

            };
            variableList.Add(newVariable);
            // Stays -1 when no address is created, that is for type definitions and unknown data
            // types.
            newVariable.addressListIndex = AddAddress(addressSpaceData, parentInstanceName, isTypeDefinition, variableList.Count-1, isGlobal);

            return newVariable;
        }

        /// <summary>
        /// Adds an address to addressList and datablock. Distributed constants
        /// must not recieve addresses.
        /// </summary>
        private int AddAddress(IAddressSpaceData addressSpaceData, string parentInstanceName, bool isTypeDefinition, int parentVarListIndex, bool isGlobalVar)
        {
            // Creates at most one address per variable. Constant strings only get a names-table
            // offset; every other address is resolved to device settings and offered to the
            // data-block grouping, unless this is a size calculation.
            int addressListIndex = -1;

            if (!isTypeDefinition && addressSpaceData.DataType != DataType.VarType_Unknown)
            {
                // 255 is kept for non-string types; string types use the parsed length or
                // DefaultStringLength.
                byte StringLength = 255;
                if (addressSpaceData.DataType == DataType.VarType_String)
                {
                    StringLength = (byte)GetStringLength(addressSpaceData.DataTypeString);
                }

                string addressString = null;
                // A member address is used only for SDT members and for members of an FB type;
                // otherwise address stays null and GetAddressSettings fills in the device data.
                if (addressSpaceData.IsSdtMember || addressSpaceData.IsParentFbType)
                {
                    addressString = addressSpaceData.MemberAddress;
                }

                // maxAge 0xFFFF marks constants. AddAddressToDataBlockListDict skips both 0xFFFF
                // and 0, so constants and zero max-age entries never enter a data block.
                UexAddress newAddress = new UexAddress()
                {
                    instanceName = BuildInstanceName(parentInstanceName, addressSpaceData.ItemName),
                    labelListElementId = addressSpaceData.ElementId,
                    resourceName = addressSpaceData.Resource,
                    maxAge = ((addressSpaceData.IsConstant) ? (ushort)0xFFFF : (ushort)addressSpaceData.MaxAge),
                    stringLength = StringLength,
                    address = addressString,
                    constant = addressSpaceData.Constant,
                    dataType = addressSpaceData.DataType,
                    parentVarListIndex = parentVarListIndex,
                    isParentVariableGlobal = isGlobalVar
                };

                if (addressSpaceData.DataType == DataType.VarType_String && addressSpaceData.Constant != null)
                {
                    // Drops the first and last character of the constant text, so a constant
                    // written with five characters keeps the middle three.
                    string stringContent = addressSpaceData.Constant.Substring(1, addressSpaceData.Constant.Length - 2);
                    // Escape sequences are converted only when actually writing; during a
                    // calculation the raw text is counted in the names size.
                    if (!isCalculation)
                    {
                        stringContent = AddressSpaceEditorUtility.ConvertEscapeSequences(stringContent);
                    }
                    newAddress.constantStringOffset = AddToNamesDict(stringContent);
                }
                else
                {
                    // address settings for all not constant variables
                    if (!isCalculation)
                    {
                        // Resolving the device needs the lazily provided services. This step is
                        // skipped in calculation mode, which is why CalculateSize never requests
                        // them. Only after it does the address have the devCode and devNo that the
                        // grouping uses.
                        newAddress.GetAddressSettings(LabelRefController, DeviceAnalyzerUse, CpuProgramSetting);
                        AddAddressToDataBlockListDict(newAddress, addressSpaceData.ArrayData);
                    }
                }

                // The variable later refers to this index, and the record's offset is computed as
                // offset_addrs + index × 20.
                addressListIndex = addressList.AddAndGetIndex(newAddress);
                AddVarDataSize(addressSpaceData);
            }
            return addressListIndex;
        }

        private void AddAddressToDataBlockListDict(UexAddress address, List<IArrayData> arrayData)
        {
            // Only addresses with a finite, non-zero max age are grouped for block reads.
            if (address.maxAge != 0 && address.maxAge != 0xFFFF)
            {
                SortedList<uint, DataBlock> addressList;
                // Addresses are grouped by device code and extension; within a group the
                // SortedList keeps them in ascending devNo.
                DataBlockListKey key = new DataBlockListKey(address.devCode, address.extCode, address.extNo);

                if (!dataBlockListDict.TryGetValue(key, out addressList))
                {
                    addressList = new SortedList<uint, DataBlock>();
                    dataBlockListDict.Add(key, addressList);
                }

                AddAddressToSortedList(address, arrayData, addressList);
            }
        }

        private void AddAddressToSortedList(UexAddress address, List<IArrayData> arrayData, SortedList<uint, DataBlock> addressList)
        {
            uint byteWidth = (uint)AddressSpaceEditorUtility.GetVariableWidth(LabelRefController, DeviceAnalyzerUse, CpuProgramSetting, address, arrayData);

            bool isBitDevice = AddressSpaceEditorUtility.IsBitDevice(address.devCode);

            // bits
            if (address.dataType == DataType.VarType_Bool && !isBitDevice)
            {
                if (arrayData != null && arrayData.Any())
                {                    
                    byteWidth = (address.bitWithinWord + byteWidth - 1) / 16  + 1;
                }
            }

            // An entry wider than one block (960 on word devices, 15360 on bit devices) is not put
            // into any list, so its address never belongs to a data block.
            if ((!isBitDevice && byteWidth <= 960) || 
                (isBitDevice && byteWidth <= 15360))
            {
                DataBlock dataBlock;
                // Addresses starting at the same devNo share one entry, whose length is the
                // largest width among them.
                if (addressList.TryGetValue(address.devNo, out dataBlock))
                {
                    dataBlock.MaxRequiredLength = Math.Max(dataBlock.MaxRequiredLength, byteWidth);
                    dataBlock.AddressList.Add(address);
                }
                else
                {
                    addressList[address.devNo] = new DataBlock(address, byteWidth);
                }
            }
        }

        /// <summary>
        /// The SDT itself goes to globalVarList without an address, since AddAddress is not called.
        /// Its members are added as locals under the SDT's instance name, and the SDT record's
        /// component indexes point into localVarList and localFbList.
        /// </summary>
        private void AddGlobalSdt(IAddressSpaceData addressSpaceData, string parentInstanceName)
        {
            UexVariable newVariable = new UexVariable(addressSpaceData, false, false)
            {
                browse_name = addressSpaceData.ItemName,
                instanceName = BuildInstanceName(parentInstanceName, addressSpaceData.ItemName),
                browse_name_offset = AddToNamesDict(addressSpaceData.ItemName),
            };
            globalVarList.Add(newVariable);

            AddDataTypeDefinition(addressSpaceData);

            AddLocalObjects(newVariable, addressSpaceData.ChildObjects, newVariable.instanceName, false);
        }

        private void AddGlobalFb(IAddressSpaceData addressSpaceData, string parentInstanceName)
        {
            UexFb newParent = AddFb(addressSpaceData, parentInstanceName, globalFbList);

            string fullParentName = BuildInstanceName(parentInstanceName, newParent.browse_name);
            // Members of a global FB instance go to the local lists under the instance name, just
            // like SDT members.
            AddLocalObjects(newParent, addressSpaceData.ChildObjects, fullParentName, false);
        }

        /// <summary>
        /// Adds an instance of an UexFb object to a list.
        /// Used for both, top and second level UexFbs, hence to parametrize with
        /// parentInstanceName and fbList is needed
        /// </summary>
        /// <returns>Returns the UexFb added to fbList</returns>
        private UexFb AddFb(IAddressSpaceData addressSpaceData, string parentInstanceName, List<UexFb> fbList)
        {
            // Instance records start without component data; AddLocalObjects or
            // AddFbDefinitionObjects sets counts and indexes on the returned object.
            UexFb fbInstance = new UexFb()
            {
                browse_name = addressSpaceData.ItemName,
                browse_name_offset = AddToNamesDict(addressSpaceData.ItemName),
                dataTypeString = addressSpaceData.DataTypeString
            };

            fbList.Add(fbInstance);

            return fbInstance;
        }

        private void AddFbTypeDefinition(IAddressSpaceData addressSpaceData)
        {
            // The type is stored in the dictionary before its members are processed, so a nested
            // FB of the same type finds the entry and the recursion stops.
            if (!fbTypeDict.ContainsKey(addressSpaceData.DataTypeString))
            {
                UexFb uexFb = new UexFb
                {
                    browse_name = addressSpaceData.DataTypeString,
                    browse_name_offset = AddToNamesDict(addressSpaceData.DataTypeString)
                };

                fbTypeDict.Add(addressSpaceData.DataTypeString, uexFb);

                // Passing true makes the type's direct variables into definition records.
                // Unchecked members are included too, because the definition path does not filter
                // on IsChecked.
                AddFbDefinitionObjects(uexFb, addressSpaceData.ChildObjects, true);
            }
        }

        private void AddProgram(IAddressSpaceData addressSpaceData)
        {
            // Programs are not nested, so their locals get an empty parent name.
            UexPou program = new UexPou()
            {
                browse_name = addressSpaceData.ItemName,
                browse_name_offset = AddToNamesDict(addressSpaceData.ItemName)
            };
            int index = programList.AddAndGetIndex(program);

            AddLocalObjects(program, addressSpaceData.ChildObjects, "", true);

            // The resource is looked up after the locals are added; index is the program's
            // position in programList.
            AddResource(addressSpaceData, index);
        }

        private void AddResource(IAddressSpaceData addressSpaceData, int prgIndex)
        {
            // Resource names are matched ignoring case, using the current culture.
            UexResource resource = resourceList.Find(x => string.Compare(x.browse_name, addressSpaceData.Resource, true, GXW3CultureInfo.CurrentCulture) == 0);

            if (resource == null)
            {
                // The first program seen for a resource provides programListIndex; later programs
                // of the same resource only raise numof_programs.
                resourceList.Add(new UexResource() { browse_name = addressSpaceData.Resource, numof_programs = 1, programListIndex = prgIndex, browse_name_offset = AddToNamesDict(addressSpaceData.Resource) });
            }
            else
            {
                resource.numof_programs++;
            }
        }

        /// <summary>
        /// Adds the datatype definition, the index of dataTypeDefinitionDict is the same as dataTypes
        /// </summary>
        /// <param name="addressSpaceData"></param>
        private void AddDataTypeDefinition(IAddressSpaceData addressSpaceData)
        {
            if (!dataTypeDefinitionDict.ContainsKey(addressSpaceData.DataTypeString))
            {
                UexBlock newTypeDefinition = new UexBlock() { browse_name = addressSpaceData.DataTypeString, browse_name_offset = AddToNamesDict(addressSpaceData.DataTypeString) };
                dataTypeDefinitionDict.Add(addressSpaceData.DataTypeString, newTypeDefinition);
                AddDataTypeToTypeDict(addressSpaceData);
            }
        }

        /// <summary>
        /// The typeDictionary is needed by S3/S5 OPC servers which do not support the uex structure.
        /// </summary>
        /// <param name="addressSpaceData"></param>
        private void AddDataTypeToTypeDict(IAddressSpaceData addressSpaceData)
        {
            // One structured type per SDT type, with one field per child member. Each array field
            // is preceded by a UInt32 length field whose value is filled in at runtime.
            StrucuredType dataType = new StrucuredType() { Name = addressSpaceData.DataTypeString };
            foreach (IAddressSpaceData childObject in addressSpaceData.ChildObjects)
            {
                FieldType field = new FieldType
                {
                    Name = childObject.ItemName
                };
                field.SetDataType(childObject);

                if (field.IsArray)
                {
                    //The dimension value is being set at runtime, a default is defined in the dictionary.
                    FieldType fieldLength = new FieldType
                    {
                        IsArray = false,
                        TypeName = "opc:UInt32"
                    };
                    dataType.members.Add(fieldLength);
                }

                dataType.members.Add(field);                
            }

            // Names are assigned only after all fields exist, so uniqueness is checked against
            // every member name of the type.
            CreateNamesForArrayFields(dataType.members);

            typeDict.AddStructuredType(dataType);


        }

        /// <summary>
        /// Counterpart of AddLocalObjects for the definition lists: it takes the start indexes from
        /// the fbDefinition lists, and counts of zero become -1.
        /// </summary>
        private void AddFbDefinitionObjects(UexBlock block, List<IAddressSpaceData> addressSpaceDataList, bool isFbTopLevel)
        {
            ushort localVariableCount = 0;
            ushort localFbCount = 0;

            int variableListIndex = fbDefinitionLocalVarList.Count;
            int fbListIndex = fbDefinitionLocalFbList.Count;

            AddLocalVarOfFbDefinition(addressSpaceDataList, isFbTopLevel, ref localVariableCount);
            AddFbOfFbDefinition(addressSpaceDataList, ref localFbCount);

            if (localVariableCount <= 0)
            {
                variableListIndex = -1;
            }
            if (localFbCount <= 0)
            {
                fbListIndex = -1;
            }

            if (block != null)
            {
                block.SetComponentCountAndIndex(localFbCount, fbListIndex, localVariableCount, variableListIndex);
            }
        }

        /// <summary>
        /// isFbTopLevel is true only for the direct members of an FB type. For members nested in an
        /// SDT of that type no variable records are created, newParent stays null, and the
        /// recursive call receives a null block, so no counts are set. The SDT's type is still
        /// registered and deeper levels are still visited.
        /// </summary>
        public void AddLocalVarOfFbDefinition(List<IAddressSpaceData> addressSpaceDataList, bool isFbTopLevel, ref ushort numberAddedVariables)
        {
            List<SdtMemberReference> sdtMemberRefList = new List<SdtMemberReference>();

            foreach (IAddressSpaceData data in addressSpaceDataList.Where(i => i.ObjectType == AddressSpaceObjectType.LocalLabel ||
                                                                               i.ObjectType == AddressSpaceObjectType.LocalLabelConst ||
                                                                               i.ObjectType == AddressSpaceObjectType.LocalLabelSdt))
            {
                UexVariable newParent = null;

                if(isFbTopLevel)
                {
                    // isTypeDefinition is true, so AddAddress returns -1 and only the name enters
                    // the names table.
                    newParent = AddVar(data, "", fbDefinitionLocalVarList, true, false);
                    numberAddedVariables++;
                }

                // We need to add the sdt to fbDefinitionVarList, but store a reference temporarily
                // so that the child members can be added in order of their index.
                if (data.ObjectType == AddressSpaceObjectType.LocalLabelSdt)
                {
                    sdtMemberRefList.Add(new SdtMemberReference() { addressSpaceData = data, parentSdt = newParent });
                    AddDataTypeDefinition(data);
                }                
            }
            foreach(SdtMemberReference sdtRef in sdtMemberRefList)
            {
                // Recursion starts only after all sibling variables are appended, which keeps
                // siblings adjacent in fbDefinitionLocalVarList.
                AddFbDefinitionObjects(sdtRef.parentSdt, sdtRef.addressSpaceData.ChildObjects, false);
            }
        }

        /// <summary>
        /// Each nested FB instance of a type definition starts with zero counts and UInt32.MaxValue
        /// offsets. The types of these instances are defined only after all sibling instances are
        /// appended, so the siblings stay adjacent in fbDefinitionLocalFbList.
        /// </summary>
        public void AddFbOfFbDefinition(List<IAddressSpaceData> addressSpaceDataList, ref ushort numberAddedFbs)
        {
            List<FbMemberReference> fbRefList = new List<FbMemberReference>();

            foreach (IAddressSpaceData data in addressSpaceDataList.Where(i => i.ObjectType == AddressSpaceObjectType.LocalLabelFb))
            {
                numberAddedFbs++;

                UexFb fbInstance = new UexFb()
                {
                    browse_name = data.ItemName,
                    numof_component_fbs = 0,
                    component_fbs_offset = UInt32.MaxValue,
                    numof_component_vars = 0,
                    component_vars_offset = UInt32.MaxValue,
                    browse_name_offset = AddToNamesDict(data.ItemName),
                    dataTypeString = data.DataTypeString
                };

                fbDefinitionLocalFbList.Add(fbInstance);

                fbRefList.Add(new FbMemberReference() { addressSpaceData = data, parentFb = fbInstance });
            }
            foreach (FbMemberReference fbRef in fbRefList)
            {
                // Types that are already in fbTypeDict are skipped, so each FB type is expanded
                // only once.
                AddFbTypeDefinition(fbRef.addressSpaceData);
            }
        }

        /// <summary>
        /// For each device group, walks the entries in ascending devNo. An entry joins the open
        /// block when ExtendBlock accepts it; otherwise the open block is closed and a new one
        /// starts. Block windows are 15360 for bit devices and 960 otherwise, the same limits
        /// AddAddressToSortedList applies to single entries.
        /// </summary>
        public void GenerateDataBlocks()
        {
            foreach (var keyValuePair in dataBlockListDict)
            {
                UexDataBlock dataBlock = null;
                bool isBitDevice = AddressSpaceEditorUtility.IsBitDevice(keyValuePair.Key.devCode);
                uint blockSize = (uint) (isBitDevice ? 15360 : 960);

                foreach (var sortedPair in keyValuePair.Value)
                {
                    // the varCount limit is restricted to two bytes on PLC side,
                    // addresses beyond that limit are not put into a datablock.
                    if (sortedPair.Value.AddressList.Count <= UInt16.MaxValue
                        && !ExtendBlock(dataBlock, sortedPair.Key, sortedPair.Value, blockSize))
                    {
                        // Reached when the entry cannot join the open block or no block is open
                        // yet. The previous block is handed on and a new one starts at this devNo
                        // with the entry's length and variables. Entries with more than 65535
                        // addresses neither extend nor start a block, and the open block stays
                        // open.
                        AddDataBlockToUexList(dataBlock, isBitDevice);
                        dataBlock = new UexDataBlock()
                        {
                            devCode = sortedPair.Value.AddressList[0].devCode,
                            extCode = sortedPair.Value.AddressList[0].extCode,
                            extNo = sortedPair.Value.AddressList[0].extNo,
                            devNo = sortedPair.Key,
                            device_cnt = (ushort)sortedPair.Value.MaxRequiredLength,
                            var_cnt = (ushort)sortedPair.Value.AddressList.Count,
                        };
                        dataBlock.AddressList.AddRange(sortedPair.Value.AddressList);
                    }
                }

                // The last open block of each group is only handed on after the loop.
                AddDataBlockToUexList(dataBlock, isBitDevice);
            }
        }

        /// <summary>
        /// Returns false when no block is open. Otherwise the entry must start inside the window
        /// block.devNo to block.devNo + size - 1, must end inside it, and must keep var_cnt within
        /// 65535. Because entries arrive in ascending devNo, devNoToBeAdded is never below
        /// block.devNo.
        /// </summary>
        private bool ExtendBlock(UexDataBlock block, uint devNoToBeAdded, DataBlock blockToBeAdded, uint maximumBlockSize)
        {
            bool blockExtended = false;

            // we've just started building a new datablock.
            if (block != null
                    // request for max 15360/960, a 15360/960 block can be created, no need to
                    // add anything to the existing block.
                    && (block.devNo + maximumBlockSize > devNoToBeAdded)
                    // if request is fully included in existing block.
                    // Note: blockToBeAdded.MaxRequiredLength is the length of the ForceRefresh
                    // request plus potential additional bits. E.g. if there is a ForceRefresh
                    // request of 3 bytes and an x to read, the variable width is increased 
                    // by 1 because the node will contain up to 4 bytes.
                    && (block.devNo + maximumBlockSize > devNoToBeAdded + blockToBeAdded.MaxRequiredLength - 1)
                    // if limit of uint16 is not reached with current block + the additional
                    // addresses. 
                    && (block.var_cnt + blockToBeAdded.AddressList.Count <= UInt16.MaxValue))
            {
                blockExtended = true;
                // adjust current block length for both:
                // 1) length preceeding the devNo or
                // 2) part or all of the data succeeding devno + curr_device_cnt
                // if request: fully included update device_cnt as follows:
                // length preceeding devno + curr block length
                // (new end address) - (devno of existing block) = new length
                if (block.devNo + block.device_cnt <= devNoToBeAdded)
                {
                    // Entry starts at or after the block's end: the block grows to the entry's end
                    // and also covers the gap. For example, a block at 100 with device_cnt 10 plus
                    // an entry at 150 of length 5 gives 150 - 100 + 5 = 55.
                    block.device_cnt = (ushort)(devNoToBeAdded - block.devNo + blockToBeAdded.MaxRequiredLength);
                }
                // partial block inclusion of the end succeeding the current block:
                // e.g. existing request: 100 - 300, request to be added: 200 - 400,
                // result: 100 - 400
                // end address of new block - start of current block = length of block
                else if (block.devNo + block.device_cnt > devNoToBeAdded
                            && block.devNo + block.device_cnt < devNoToBeAdded + blockToBeAdded.MaxRequiredLength)
                {
                    // When the entry lies completely inside the current length, neither branch
                    // applies and device_cnt is unchanged.
                    block.device_cnt = (ushort)(devNoToBeAdded + blockToBeAdded.MaxRequiredLength - block.devNo);
                }

                // update address list
                block.var_cnt += (ushort)blockToBeAdded.AddressList.Count;
                // The variable count is raised before the addresses are appended; the window test
                // above kept the new total within 65535.
                block.AddressList.AddRange(blockToBeAdded.AddressList);
            }

            return blockExtended;
        }

        /// <summary>
        /// Blocks with zero or one variable are dropped, so their addresses keep whatever
        /// dataBlockListIndex they already had. Each kept block's addresses get the block's index
        /// and their bit offset from the block start.
        /// </summary>
        private void AddDataBlockToUexList(UexDataBlock dataBlock, bool isBitDevice)
        {

            if (dataBlock != null && dataBlock.var_cnt > 1)
            {
                dataBlockList.Add(dataBlock);

                foreach (UexAddress address in dataBlock.AddressList)
                {
                    address.dataBlockListIndex = dataBlockList.Count - 1;
                    address.offsetInBlock = GetBitOffsetInBlock(dataBlock.devNo, address.devNo, address.bitWithinWord, isBitDevice);
                }
            }
        }

        /// <summary>
        /// Word devices are converted to bits so both device kinds use one formula. For example, a
        /// block at 100 and an address at 103 bit 5 give 1653 - 1600 = 53; on a bit device the
        /// result is simply devNo - startDevNo.
        /// </summary>
        private ushort GetBitOffsetInBlock(uint startDevNo, uint devNo, byte bitWithinWord, bool isBitDevice)
        {
            //converion to bits for uniform computation
            if (isBitDevice == false)
            {
                startDevNo *= 16;
                devNo = devNo * 16 + bitWithinWord;
            }

            return (ushort)(devNo - startDevNo);
        }

        /// <summary>
        /// Adds bytes per element × array size for non-constant variables. Types not listed add 0,
        /// and strings take their length plus one. For example, 10 strings of length 20 add 21 × 10
        /// = 210.
        /// </summary>
        private void AddVarDataSize(IAddressSpaceData addressSpaceData)
        {
            if (!addressSpaceData.IsConstant)
            {
                long dataSize = 0;

                switch (addressSpaceData.DataType)
                {
                    case DataType.VarType_Bool: { dataSize = 1; break; }
                    case DataType.VarType_Word:
                    case DataType.VarType_Int: { dataSize = 2; break; }
                    case DataType.VarType_Dword:
                    case DataType.VarType_Dint:
                    case DataType.VarType_Real: { dataSize = 4; break; }
                    case DataType.VarType_String:
                        {
                            dataSize = GetStringLength(addressSpaceData.DataTypeString);
                            dataSize++;
                            break;
                        }
                    default: break;
                }

                dataSize *= addressSpaceData.ArrayData.GetArraySizeOrDefault();

                try
                {
                    // On overflow the total saturates, so IsRamSizeExceeded still reports the
                    // limit as exceeded.
                    total_var_data_size = checked(total_var_data_size + dataSize);
                }
                catch (OverflowException)
                {
                    total_var_data_size = long.MaxValue;
                }
            }
        }

        /// <summary>
        /// Adds 12 per variable record in all three variable lists, SDT and definition members
        /// included, to the data size. For example, 1000 bytes of data and 50 variables give 1600.
        /// It saturates like AddVarDataSize.
        /// </summary>
        private long GetVarCacheSize()
        {
            try
            {
                return checked(total_var_data_size + (12 * (globalVarList.Count() + fbDefinitionLocalVarList.Count() + localVarList.Count())));
            }
            catch (OverflowException)
            {
                return long.MaxValue;
            }
        }

        private long GetAddressSpaceSize()
        {
            // When struct members are not exposed, local and definition variables whose var_info
            // has the bit with value 2 set are left out of the count; global variables are always
            // counted.
            int localVarCount = exposeStructMembers ? localVarList.Count() + fbDefinitionLocalVarList.Count() : localVarList.Count(n => (n.var_info & 2) == 0) +
                                                                                                                fbDefinitionLocalVarList.Count(n => (n.var_info & 2) == 0); ;

            // A weighted sum of record counts. Only these counts matter, so it can be computed
            // without resolving addresses.
            return (398 *   dataTypeDefinitionDict.Count() +
                    116 *   fbTypeDict.Count() +
                   1331 *   resourceList.Count() +
                     86 *   (programList.Count() +
                             localFbList.Count() + fbDefinitionLocalFbList.Count() + globalFbList.Count()) +
                     80 *   (globalVarList.Count() + localVarCount));
        }

        private bool IsRamSizeExceeded()
        {
            // The run fails when either estimate is above 262144.
            return (262144 < GetVarCacheSize()) || (262144 < GetAddressSpaceSize());
        }

        /// <summary>
        /// The write order must match the offsets that CreateHeader computes inside
        /// SerializeHeader. Padding comes before the CRC so it is covered by it, and the end marker
        /// comes after the CRC and length, so it is outside both.
        /// </summary>
        private void Serialize(MemoryStream stream)
        {
            SerializeFileHeader(stream);
            SerializeModuleIdentifierBlock(stream);
            SerializeExtendedParamBlockHeader(stream);
            SerializeHeader(stream);

            SerializeDataTypes(stream);
            SerializeFbTypes(stream);
            SerializeResources(stream);
            SerializePrograms(stream);
            SerializeGlobalVariables(stream);
            SerializeLocalVariables(stream);
            SerializeGlobalFbs(stream);
            SerializeLocalFbs(stream);
            SerializeAddress(stream);
            SerializeDataBlock(stream);
            SerializeNames(stream);
            SerializeTypeDict(stream);
            AddPadding(stream);
            SerializeExtendedParameterBlockHeader(stream);
            SerializeEndOfParameterBlock(stream);

            // Create copies the bytes with ToArray, which does not depend on Position.
            stream.Seek(0, SeekOrigin.Begin);
        }

        private void SerializeFileHeader(MemoryStream stream)
        {
            List<byte> fileHeader = new List<byte>();
            // The file header bytes come from the PLC format controller and are written first.
            PlcFormatController.GetHeaderData(fileHeader, (ulong)0, (ushort)256);

            stream.Write(fileHeader.ToArray(), 0, fileHeader.Count);
        }

        private void SerializeModuleIdentifierBlock(MemoryStream stream)
        {
            ModuleIdentifierBlock moduleIdentifierBlock = new ModuleIdentifierBlock();
            moduleIdentifierBlock.SerializeToUex(stream);
        }

        private void SerializeExtendedParamBlockHeader(MemoryStream stream)
        {
            extParamBlockHeader.SerializeToUex(stream);
        }


        private void SerializeHeader(MemoryStream stream)
        {

            // CreateHeader must run here, before the header is written and before any later
            // section reads offset_names or the other offsets.
            CreateHeader();
            header.SerializeToUex(stream);

            //        *****INFORMATION*****
            // The data model of the uex file consists mainly of fbs and vars that are organized as 
            // n-ary trees. To imitate the tree structure we use references as used here
            // to transform the string tree into a structure based on lists of equal lengths.
            // Since we have this flat structure, we need to know where in the list the parents
            // are, to find  their children. (Siblings are adjacent to each other)
            // This is done by setting offsets:
            // <ListNameOffset> == startAdressOfBlock - startAdressOfList
            //        *****INFORMATION*****
        }

        private void CreateHeader()
        {
            header.version = 2;
            header.SetAddressSpaceInfo(exposeStructMembers);
            // Every section starts at the previous offset plus 2 for its ushort count plus count ×
            // record size. For example, with 3 data types, offset_fb_types = 51 + 2 + 3 × 8 = 77.
            header.offset_data_types = 51;				// offset_data_types 


            header.offset_fb_types = header.offset_data_types + 2 +
                                    (uint)(dataTypeDefinitionDict.Count * 8);		// offset_fb_types 


            header.offset_resources = header.offset_fb_types + 2 + 
                                    (uint)(fbTypeDict.Count * 20);						// offset_resources 


            header.offset_programs = header.offset_resources + 2 +
                                    (uint)(resourceList.Count * 14);				// offset_programs 


            header.offset_global_vars = header.offset_programs + 2 +
                                    (uint)(programList.Count * 20);					// offset_global_vars 


            header.offset_vars = header.offset_global_vars + 2 +
                                    (uint)(globalVarList.Count * 42);				// offset_vars 


            // The local variable section holds the definition variables and the local variables
            // together, behind a single count.
            header.offset_global_fbs = header.offset_vars + 2 +
                                    (uint)((fbDefinitionLocalVarList.Count + localVarList.Count) * 42);  // offset_global_fbs


            header.offset_fbs = header.offset_global_fbs + 2 +
                                    (uint)(globalFbList.Count * 24);                    // offset_fbs


            uint curr_offset = header.offset_fbs + 2 +
                               (uint)((fbDefinitionLocalFbList.Count + localFbList.Count) * 24);
            // The address and data block sections have no count prefix, so from here on no 2 is
            // added. An empty section gets offset 0 while curr_offset carries on unchanged.
            header.offset_addrs = addressList.Count == 0 ? 0 : curr_offset;                 // offset_addrs    


            curr_offset = header.offset_addrs == 0 ? curr_offset : curr_offset + (uint)(addressList.Count * 20);
            header.offset_blocks = dataBlockList.Count == 0 ? 0 : curr_offset;              // offset_blocks    


            // Each block takes 14 bytes plus 4 per variable. For example, two blocks with 3 and 5
            // variables take 28 + 32 = 60.
            curr_offset = header.offset_blocks == 0 ? curr_offset :
                          (uint)(curr_offset + (dataBlockList.Count * 14) + 
                          (4 * dataBlockList.Sum(addressBlock => addressBlock.var_cnt)));   // curr_offset
                                                                                            // var_offsets are stored 
                                                                                            // together with each block 
                                                                                            // number of blocks times 
                                                                                            // number of vars total 
                                                                                            // within all blocks           
            header.offset_names = namesOffset == 0 ? 0 : curr_offset;                       // offset_names
            // The names section is exactly namesOffset bytes long, the running total kept by
            // AddToNamesDict.
            curr_offset = header.offset_names == 0 ? curr_offset : curr_offset + namesOffset; 

            // The type dictionary follows the names and gets offset 0 when there are no structured
            // types, matching SerializeTypeDict writing nothing.
            header.offset_type_dict = typeDict.dataTypes.Any() ? curr_offset : 0;           // offset to typedict
        }


        private void SerializeDataTypes(MemoryStream stream)
        {
            // The count comes first, then the records. node_id and the absolute name offset are
            // assigned while writing; adding offset_names changes the stored object, so a second
            // Serialize without Reset would add it again.
            stream.Write((ushort)dataTypeDefinitionDict.Count());

            foreach (var pair in dataTypeDefinitionDict)
            {
                pair.Value.node_id = NodeId;
                pair.Value.browse_name_offset += header.offset_names;

                pair.Value.SerializeToUex(stream);
            }
        }

        private void SerializeFbTypes(MemoryStream stream)
        {
            stream.Write((ushort)fbTypeDict.Count());

            foreach (var pair in fbTypeDict)
            {
                pair.Value.node_id = NodeId;
                pair.Value.browse_name_offset += header.offset_names;
                // Component indexes of FB types point into the definition lists, which open their
                // sections, so no shift is added; -1 becomes UInt32.MaxValue. For example,
                // fbListIndex 2 gives offset_fbs + 2 + 48.
                pair.Value.component_fbs_offset = (pair.Value.fbListIndex == -1) ? UInt32.MaxValue : (uint)(header.offset_fbs + 2 + (pair.Value.fbListIndex * 24L));
                pair.Value.component_vars_offset = (pair.Value.varListIndex == -1) ? UInt32.MaxValue : (uint)(header.offset_vars + 2 + (pair.Value.varListIndex * 42L));

                pair.Value.SerializeToUex(stream);
            }
        }


        private void SerializeResources(MemoryStream stream)
        {
            stream.Write((ushort)resourceList.Count());

            foreach (UexResource resource in resourceList)
            {
                resource.node_id = NodeId;
                resource.browse_name_offset += header.offset_names;
                // The resource points at the record of its first program.
                resource.programs_offset = (resource.programListIndex == -1) ? UInt32.MaxValue : (uint)(header.offset_programs + 2 + (resource.programListIndex * 20L));

                resource.SerializeToUex(stream);
            }
        }


        private void SerializePrograms(MemoryStream stream)
        {
            stream.Write((ushort)programList.Count());

            foreach (UexPou program in programList)
            {
                program.node_id = NodeId;
                program.browse_name_offset += header.offset_names;
                // Program indexes refer to localFbList and localVarList, which follow the
                // definition lists, so their counts are added. For example, 4 definition variables
                // and varListIndex 0 give offset_vars + 2 + 168.
                program.component_fbs_offset = (program.fbListIndex == -1) ? UInt32.MaxValue : (uint)(header.offset_fbs + 2 + ((fbDefinitionLocalFbList.Count + program.fbListIndex) * 24L));
                program.component_vars_offset = (program.varListIndex == -1) ? UInt32.MaxValue : (uint)(header.offset_vars + 2 + ((fbDefinitionLocalVarList.Count + program.varListIndex) * 42L));

                program.SerializeToUex(stream);
            }
        }

        private void SerializeGlobalVariables(MemoryStream stream)
        {
            stream.Write((ushort)globalVarList.Count());
            // isDefinition is false because the members of a global SDT live in localVarList,
            // behind the definition variables.
            SerializeVariables(stream, globalVarList, false);
        }

        /// <summary>
        /// In a fb definition. Local variables of a fb are added first, then local variables of all programs do and fbs follow. 
        /// So we get the follwoing list of positions for the three lists: ( )=fb definition only, [ ]=programs only
        /// fb local vars( var_n....var0), [prg local vars(...)...prg_n local vars(..)] part1
        /// fb local fbs,  [prg local fbs...prg_0 local fbs(... fb_n ... fb_0)] part2
        /// </summary>
        private void SerializeLocalVariables(MemoryStream stream)
        {
            // One count covers both lists, and the definition list comes first, as the program and
            // FB offsets assume.
            stream.Write((ushort)(fbDefinitionLocalVarList.Count() + localVarList.Count()));                                                                      
            SerializeVariables(stream, fbDefinitionLocalVarList, true);                                                                      
            SerializeVariables(stream, localVarList, false);                                                                                                        
        }                                                                                                                                                         
                                                                                                                                                                  
        private void SerializeGlobalFbs(MemoryStream stream)                                                                                                      
        {                                                                                                                                                         
            stream.Write((ushort)globalFbList.Count());                                                                                                           
            // Global FB members live in the local lists, so their offsets are shifted like those
            // of program members.
            SerializeFbs(stream, globalFbList, false);                                                                                                                   
        }                                                                                                                                                         
                                                                                                                                                                  
        private void SerializeLocalFbs(MemoryStream stream)                                                                                                       
        {                                                                                                                                                         
            stream.Write((ushort)(fbDefinitionLocalFbList.Count() + localFbList.Count()));                                                                        
            SerializeFbs(stream, fbDefinitionLocalFbList, true);                                                                                                           
            SerializeFbs(stream, localFbList, false);
        }


        private void SerializeAddress(MemoryStream stream)
        {
            // Each address record is completed here: constant string offsets become absolute, and
            // the block offset is computed when an address of a block first comes up, then stored
            // in that block's offset for the block's other addresses.
            foreach (UexAddress address in addressList)
            {
                address.GetAddressSettingsForConstantStrings(header.offset_names);

                if (address.dataBlockListIndex != -1)
                {
                    if (dataBlockList[address.dataBlockListIndex].offset != 0)
                    {
                        address.blockOffset = dataBlockList[address.dataBlockListIndex].offset;
                    }
                    else
                    {
                        // Block i starts after i headers of 14 bytes and 4 bytes for each variable
                        // of earlier blocks. For example, the second block after a block with 3
                        // variables lies at offset_blocks + 14 + 12.
                        address.blockOffset = (uint)(header.offset_blocks +
                                                     (14L * address.dataBlockListIndex) +
                                                     dataBlockList.Take(address.dataBlockListIndex).Sum(addressBlock => addressBlock.var_cnt) * 4L);
                        dataBlockList[address.dataBlockListIndex].offset = address.blockOffset;
                    }
                }

                address.SerializeToUex(stream);
            }
        }

        private void SerializeDataBlock(MemoryStream stream)
        {
            foreach (UexDataBlock block in dataBlockList)
            {
                // Blocks are written in dataBlockList order, the same order the offsets above
                // assume.
                block.SerializeToUex(stream, header, fbDefinitionLocalVarList.Count);
            }
        }

        private void SerializeNames(MemoryStream stream)
        {
            // Sorting by offset makes each string land at the offset recorded for it. UTF-8 plus a
            // zero byte matches the byte count used in AddToNamesDict.
            foreach (var pair in namesDict.OrderBy(x => x.Value))
            {
                byte[] bufferString = Encoding.UTF8.GetBytes(pair.Key);
                stream.Write(bufferString, 0, bufferString.Length);
                stream.Write((byte)0);
            }
        }

        /// <summary>
        /// Serializes the structured types as XML into a separate stream, UTF-8 without a
        /// byte-order mark, records the byte length for Create's limit check and appends a zero
        /// byte. Nothing is written when there are no types.
        /// </summary>
        private void SerializeTypeDict(MemoryStream stream)
        {
            if (typeDict.dataTypes.Any())
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = new UTF8Encoding(false);

                using (var memStream = new MemoryStream())
                using (var xmlWriter = XmlWriter.Create(memStream, settings))
                {
                    XmlSerializerNamespaces nssp = new XmlSerializerNamespaces();
                    nssp.Add("tns", "Melvirix:FX5-OPC");
                    nssp.Add("opc", "http://opcfoundation.org/BinarySchema/");
                    nssp.Add("ua", "http://opcfoundation.org/UA/");

                    typeDict.TargetNamespace = "Melvirix:FX5-OPC";

                    XmlSerializer serializer = new XmlSerializer(typeof(TypeDictionary));
                    serializer.Serialize(xmlWriter, typeDict, nssp);
                    xmlWriter.Flush();

                    byte[] buffer = memStream.ToArray();
                    typeDictSize = buffer.Length;
                    stream.Write(buffer, 0, (int)typeDictSize);
                    stream.Write((byte)0);
                }
            }
        }

        /// <summary>
        /// Pads the data after the first 120 bytes to a multiple of 4 with 0xFF bytes. For example,
        /// 13 bytes get one byte and then two more (16), 15 bytes get one (16), and 14 bytes get
        /// two.
        /// </summary>
        private void AddPadding(MemoryStream stream)
        {
            const uint firstBlockSize = actualDataOffsetWord * 2;
            if ((stream.Length - firstBlockSize) % 2 != 0)
            {
                const byte paddingValByte = 0xff;
                stream.Write(paddingValByte);
            }
            if ((stream.Length - firstBlockSize) % 4 != 0)
            {
                const ushort paddingValUshort = 0xffff;
                stream.Write(paddingValUshort);
            }
        }

        private void SerializeExtendedParameterBlockHeader(MemoryStream stream)
        {
            // The CRC and the length cover everything from byte 120 to the current end, padding
            // included; the next-block offset is counted in words from byte 104.
            extParamBlockHeader.SetActualDataCrc(stream, CalculateCrc(stream));
            extParamBlockHeader.SetActualDataLength(stream, GetActualDataLength(stream));
            extParamBlockHeader.SetOffsetToNextBlock(stream, GetNextBlockOffset(stream));
        }

        private void SerializeEndOfParameterBlock(MemoryStream stream)
        {
            // End of extended param block
            // write offset to next block = end of file
            // data to next block doesn't exist
            stream.Seek(0, SeekOrigin.End);
            const uint endOfParameterBlock = 0xFFFFFFFF;
            stream.Write(endOfParameterBlock);
        }

        private void SerializeFbs(MemoryStream stream, List<UexFb> fbList, bool isDefinition)
        {
            foreach (UexFb fb in fbList)
            {
                // isDefinition is true only for fbDefinitionLocalFbList, whose members lie at the
                // start of the sections. All other FBs are shifted by the definition list counts.
                fb.node_id = NodeId;
                fb.browse_name_offset += header.offset_names;
                fb.SetFbDataType(fbTypeDict);

                int fbListCount = isDefinition ? 0 : fbDefinitionLocalFbList.Count;
                fb.component_fbs_offset = (fb.fbListIndex == -1) ? UInt32.MaxValue : (uint)(header.offset_fbs + 2 + ((fbListCount + fb.fbListIndex) * 24L));

                int varListCount = isDefinition ? 0 : fbDefinitionLocalVarList.Count;
                fb.component_vars_offset = (fb.varListIndex == -1) ? UInt32.MaxValue : (uint)(header.offset_vars + 2 + ((varListCount + fb.varListIndex) * 42L));

                fb.SerializeToUex(stream);
            }
        }

        private void SerializeVariables(MemoryStream stream, List<UexVariable> variableList, bool isDefinition)
        {
            // we need global objects: UexVariables and UexFbs (all)
            // global vars as addressed from programs (pointers)
            // because fb definition vars are also used by programs
            foreach (UexVariable variable in variableList)
            {
                // Variables use the same shifting rule as FBs; SetStructuredDataType looks the
                // variable's type up in dataTypeDefinitionDict.
                variable.node_id = NodeId;
                variable.browse_name_offset += header.offset_names;
                variable.SetStructuredDataType(dataTypeDefinitionDict);

                int varListCount = isDefinition ? 0 : fbDefinitionLocalVarList.Count;
                variable.component_vars_offset = (variable.varListIndex == -1) ? UInt32.MaxValue : (uint)(header.offset_vars + 2 + ((varListCount + variable.varListIndex) * 42L));

                // Address records have no count prefix, so no 2 is added. For example,
                // addressListIndex 3 gives offset_addrs + 60.
                variable.address_offset = (variable.addressListIndex == -1) ? UInt32.MaxValue : header.offset_addrs + (uint)(variable.addressListIndex * 20L);

                variable.SerializeToUex(stream);
            }
        }

        /// <summary>
        /// Returns the offset in the names section.
        /// </summary>
        private uint AddToNamesDict(string toBeAdded)
        {
            // Returns a relative offset and stores each distinct string only once. For example,
            // "Motor" gets 0 and moves namesOffset to 6, "Motor" again gets 0, and "Pump" then
            // gets 6 and moves it to 11. The default comparer is case-sensitive, so "motor" would
            // be stored separately.
            uint indexInNames = 0;
            if (namesDict.ContainsKey(toBeAdded))
            {
                indexInNames = namesDict[toBeAdded];
            }
            else
            {
                indexInNames = namesOffset;
                namesDict.Add(toBeAdded, namesOffset);
                namesOffset += (uint)Encoding.UTF8.GetByteCount(toBeAdded) + 1;
            }
            return indexInNames;
        }

        private string BuildInstanceName(string parent, string instance)
        {
            // For example, ("G", "A") gives "G.A", while an empty or null parent returns just the
            // instance name.
            if (!string.IsNullOrEmpty(parent))
            {
                return parent + "." + instance;
            }
            return instance;
        }

        /// <summary>
        /// Array members should be preceeded with a UInt32 containing the dimension.
        /// </summary>
        private void CreateNamesForArrayFields(List<FieldType> members)
        {
            // AddDataTypeToTypeDict puts each array's length field directly before it, so
            // members[i - 1] is that field and i - 1 is never negative for an array. The
            // placeholder gets the unique name, and the array is linked to it through LengthField.
            int i = 0;
            foreach (var member in members)
            {
                if (member.IsArray)
                {                 
                    string uniqueLengthFieldName = GetUniqueLengthFieldName(member.Name, members);

                    member.LengthField = uniqueLengthFieldName;
                    member.LengthFieldSpecified = true;
                    members[(i - 1)].Name = uniqueLengthFieldName;
                }
                i++;
            }
        }

        public static string GetUniqueLengthFieldName(string memberName, List<FieldType> memberList)
        {
            // Suffixes accumulate: if "NoOfData" exists the next try is "NoOfData_1", and if that
            // exists too, "NoOfData_1_2". The name comparison is case-sensitive.
            string newName = "NoOf" + memberName;
            bool existsAlready = memberList.Any(member => string.Compare(member.Name, newName) == 0);

            int nameCount = 1;
            while (existsAlready)
            {
                existsAlready = false;

                newName = newName + "_" + nameCount.ToString();
                existsAlready = memberList.Any(member => string.Compare(member.Name, newName) == 0);

                nameCount++;
            }
            return newName;
        }
        /// <summary>
        /// A string reference can be a different variable.
        /// Invalid reference: => length default
        /// Invalid length type: negative value => length default
        /// </summary>
        private int GetStringLength(string dataTypeString)
        {
            // TryParse sets val to 0 on failure, so the default is assigned again afterwards. For
            // example, "32" gives 32, while "abc" or "-5" gives DefaultStringLength.
            int val = DefaultStringLength;

            bool parseSuccess = int.TryParse(dataTypeString, out val);
            if(!parseSuccess || val < 0)
            {
                val = DefaultStringLength;
            }
            return val;
        }

        #region calculation helpers
        /// <summary>
        /// Reads the bytes from position 120 to the end into a buffer; as a side effect, Position
        /// is left at the end of what was read.
        /// </summary>
        private uint CalculateCrc(MemoryStream stream)
        {
            const uint dataHeaderSize = actualDataOffsetWord * 2;
            var dataLength = stream.Length - dataHeaderSize;
            byte[] streamAsBytes = new byte[dataLength];
            stream.Position = dataHeaderSize;
            stream.Read(streamAsBytes, 0, (int)(dataLength));
            UexCrc crc = new UexCrc();
            return crc.CalculateUexFileCrc(streamAsBytes, dataLength);
        }

        private uint GetActualDataLength(MemoryStream stream)
        {
            const uint dataHeaderSize = actualDataOffsetWord * 2;
            // The length in bytes of everything after the first 120 bytes.
            return (uint)(stream.Length - dataHeaderSize);
        }

        private uint GetNextBlockOffset(MemoryStream stream)
        {
            // The distance in 16-bit words from byte 104 to the end. For example, a 1000-byte
            // stream gives (1000 - 104) / 2 = 448.
            return (uint)(stream.Length - (extendedParameterBlockOffsetWord * 2)) / 2;
        }
        #endregion
    }
}
