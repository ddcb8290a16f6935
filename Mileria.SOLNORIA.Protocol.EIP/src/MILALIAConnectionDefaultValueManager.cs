/*
 * Fills a MILALIAConnectionData record with starting values for one connection. The values come
 * from an optional ConnectionEntry, which describes the connection's trigger, transport, sizes,
 * RPIs and priorities, and from an enable-parameter setting. InitializeConnection sets every
 * field, including number, tag, class and communication method, while SetDefaultValue refreshes
 * only the fields that depend on the entry and the record's own setting. Both first resolve the
 * configuration, O->T and T->O instance IDs through MILALIAConnectionListDataCtrl, then call one
 * public getter per field. Getters report an entry they cannot use by throwing
 * MILALIAConnectionDefaultValueException, and the two entry points turn that into SYSTEM_ERROR.
 */
using System;
using System.Collections.Generic;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using System.Xml.XPath;
using System.Windows.Forms;

namespace Mileria.SOLNORIA.Protocol.EIP
{  
  /// <summary>
  /// MILALIAConnectionDefaultValueManager
  /// </summary>
  internal static class MILALIAConnectionDefaultValueManager
  {
    #region public static uint InitializeConnection(ushort usConnectionNo, string strTag, MILALIAConnectionItem cConnectionItem, ConnectionEntry cConnectionEntry, ref MILALIAConnectionData cConnectionData)
    /// <summary>
    /// Set default value for connection with cConnectionEntry
    /// </summary>     
    public static uint InitializeConnection(ushort usConnectionNo, string strTag, MILALIAConnectionItem cConnectionItem, ConnectionEntry cConnectionEntry, ref MILALIAConnectionData cConnectionData)
    {
      // Any exception from the getters below becomes SYSTEM_ERROR. Fields are assigned one at a
      // time, so if a getter throws partway through, the fields already assigned keep their new
      // values and the rest keep their old ones; after a failure the record is a mix of both.
      try
      {
        // cConnectionEntry is not checked because null is allowed: it means a connection with no
        // description, and every getter has a no-entry default.
        if ((null == strTag) ||
            (null == cConnectionItem) ||
            (null == cConnectionData))
        {
          // Returned before anything is written, so the record is left unchanged.
          return SOLNORIAReturnCode.INVALID_ARGS;
        }

        // These stay null unless a non-symbolic entry is given; the instance-ID getters read a
        // null ID as "not present" and return 0 for it.
        LogicalData cConfigInstId = null;
        LogicalData cO2TInstId = null;
        LogicalData cT2OInstId = null;

        // A symbolic (ANSI symbol) path carries no numeric instance IDs, so the lookup is skipped
        // and all three values stay null.
        if ((null != cConnectionEntry) && 
            (false == cConnectionEntry.Path.IsSymbolAnsi))
        {// Get instanceID [O -> T],[T -> O],[Config] from cConnectionEntry
          // Fills all three out values from the entry's path; on failure the call ends here,
          // before any field of the record has been changed.
          uint uiRetCode = MILALIAConnectionListDataCtrl.GetInstanceId4CnctEntry(cConnectionEntry, out cConfigInstId, out cO2TInstId, out cT2OInstId);
          if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
          {
            // The lookup's own code is not passed on; any failure is reported as SYSTEM_ERROR.
            return SOLNORIAReturnCode.SYSTEM_ERROR;
          }          
        }

        // eScanListType is read from the record itself, so the caller must set it before this
        // call; the class depends on it and on whether an entry exists.
        cConnectionData.byteClass = GetClassDefault(cConnectionData.eScanListType, cConnectionEntry);
        // The item's enable-parameter setting drives the application type, the communication
        // method and the service, so all three reflect the same setting.
        cConnectionData.byteApplicationType = GetApplicationTypeDefault(cConnectionItem.cEnableParamSetting, cConnectionEntry);        
        cConnectionData.usConnectionNo = usConnectionNo; 
        cConnectionData.bytePort = GetPortDefault();
        cConnectionData.byteLinkAddress = GetLinkAddressDefault();
        cConnectionData.byteCommunicationMethod = GetCommunicationMethodDefault(cConnectionItem.cEnableParamSetting);
        cConnectionData.usService = GetServiceDefault(cConnectionItem.cEnableParamSetting);
        cConnectionData.usDatatype = GetDatatypeDefault();        
        cConnectionData.strTag = strTag;
        cConnectionData.usDataSize = GetDataSizeDefault();
        cConnectionData.usLargeForwardOpen = GetLargeForwardOpenDefault();
        cConnectionData.usSize = GetSizeDefault();
        cConnectionData.usTriggerType = GetTriggerTypeDefault(cConnectionEntry);
        cConnectionData.uiRPI = GetRPIDefault();
        // The mode is stored before the inhibit time is computed, because GetInhibitTimeDefault
        // reads it back from the record on the next lines.
        cConnectionData.eInhibitTimeMode = GetInhibitTimeModeDefault();
        // The O->T RPI is computed once and used twice, as the base of the default inhibit time
        // and as uiOT_RPI below, so the two stay consistent.
        uint uiOTRPI = GetOTRPIDefault(cConnectionEntry);
        cConnectionData.usInhibitTime = GetInhibitTimeDefault(cConnectionData.eInhibitTimeMode, uiOTRPI);
        cConnectionData.usTimeOutMultiplier = GetTimeOutMultiplierDefault();
        // The same three IDs feed the configuration, T->O and O->T getters, because a parameter
        // shared between roles has to satisfy the range of every role it fills.
        cConnectionData.usConfigurationInstance = GetConfigurationInstanceDefault(cConfigInstId, cO2TInstId, cT2OInstId);
        cConnectionData.usClassID = GetClassIDDefault();
        cConnectionData.usInstanceID = GetInstanceIDDefault();
        cConnectionData.usAttributeID = GetAttributeIDDefault();
        cConnectionData.byteTO_ConnectionType = GetTOConnectionTypeDefault(cConnectionEntry);
        cConnectionData.byteTO_RealtimeFormat = GetTORealtimeFormat(cConnectionEntry);
        cConnectionData.usTO_DataSize = GetTODataSizeDefault(cConnectionEntry);
        cConnectionData.usTO_Priority = GetTOPriorityDefault(cConnectionEntry);
        cConnectionData.uiTO_RPI = GetTORPIDefault(cConnectionEntry);
        cConnectionData.usTO_InstanceID = GetTOInstaiceIDDefault(cConfigInstId, cO2TInstId, cT2OInstId);
        // The O->T connection type does not depend on the entry, unlike the T->O type just above.
        cConnectionData.byteOT_ConnectionType = GetOTConnectionTypeDefault();
        cConnectionData.byteOT_RealtimeFormat = GetOTRealtimeFormat(cConnectionEntry);
        cConnectionData.usOT_DataSize = GetOTDataSizeDefault(cConnectionEntry);        
        cConnectionData.usOT_Priority = GetOTPriorityDefault(cConnectionEntry);
        cConnectionData.uiOT_RPI = uiOTRPI;
        cConnectionData.usOT_InstanceID = GetOTInstaiceIDDefault(cConfigInstId, cO2TInstId, cT2OInstId);
        // All six identity checks start switched off.
        cConnectionData.bCheckMode = GetCheckModeDefault();
        cConnectionData.bCheckVendorCode = GetCheckVendorCodeDefault();
        cConnectionData.bCheckProdType = GetCheckProdTypeDefault();
        cConnectionData.bCheckProdCode = GetCheckProdCodeDefault();
        cConnectionData.bCheckMajorRevision = GetCheckMajorRevisionDefault();
        cConnectionData.bCheckMinorRevision = GetCheckMinorRevisionDefault();
      }
      catch
      {
        // The exception detail is dropped; callers see only the return code.
        return SOLNORIAReturnCode.SYSTEM_ERROR;
      }

      return SOLNORIAReturnCode.SUCCESS;
    }
    #endregion

    #region public static uint SetDefaultValue(ConnectionEntry cConnectionEntry, MILALIAConnectionData cConnectionData)    
    /// <summary>
    /// Set default value for connection with cConnectionEntry
    /// </summary>     
    public static uint SetDefaultValue(ConnectionEntry cConnectionEntry, MILALIAConnectionData cConnectionData)
    {
      // Follows the same flow as InitializeConnection but updates fewer fields: byteClass,
      // usConnectionNo, strTag, byteCommunicationMethod and both realtime formats keep their
      // current values. The partial-update behaviour on failure is the same.
      try
      {
        // Only the record is required; a null entry gives the no-entry default for every field
        // that is set.
        if (null == cConnectionData)
        {
          return SOLNORIAReturnCode.INVALID_ARGS;
        }

        LogicalData cConfigInstId = null;
        LogicalData cO2TInstId = null;
        LogicalData cT2OInstId = null;

        if ((null != cConnectionEntry) &&
            (false == cConnectionEntry.Path.IsSymbolAnsi))
        {// Get instanceID [O -> T], [T -> O], [Config] from cConnectionEntry
          uint uiRetCode = MILALIAConnectionListDataCtrl.GetInstanceId4CnctEntry(cConnectionEntry, out cConfigInstId, out cO2TInstId, out cT2OInstId);
          if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
          {
            return SOLNORIAReturnCode.SYSTEM_ERROR;
          }
        }
        
        // The enable-parameter setting comes from the record rather than from a separate item, so
        // the record must already carry one.
        cConnectionData.byteApplicationType = GetApplicationTypeDefault(cConnectionData.cEnableParamSetting, cConnectionEntry);
        cConnectionData.bytePort = GetPortDefault();
        cConnectionData.byteLinkAddress = GetLinkAddressDefault();
        cConnectionData.usService = GetServiceDefault(cConnectionData.cEnableParamSetting);
        cConnectionData.usDatatype = GetDatatypeDefault();
        cConnectionData.usDataSize = GetDataSizeDefault();
        cConnectionData.usLargeForwardOpen = GetLargeForwardOpenDefault();
        cConnectionData.usSize = GetSizeDefault();
        cConnectionData.usTriggerType = GetTriggerTypeDefault(cConnectionEntry);
        cConnectionData.uiRPI = GetRPIDefault();
        cConnectionData.eInhibitTimeMode = GetInhibitTimeModeDefault();
        uint uiOTRPI = GetOTRPIDefault(cConnectionEntry);
        cConnectionData.usInhibitTime = GetInhibitTimeDefault(cConnectionData.eInhibitTimeMode, uiOTRPI);
        cConnectionData.usTimeOutMultiplier = GetTimeOutMultiplierDefault();
        cConnectionData.usConfigurationInstance = GetConfigurationInstanceDefault(cConfigInstId, cO2TInstId, cT2OInstId);
        cConnectionData.usClassID = GetClassIDDefault();
        cConnectionData.usInstanceID = GetInstanceIDDefault();
        cConnectionData.usAttributeID = GetAttributeIDDefault();
        cConnectionData.byteTO_ConnectionType = GetTOConnectionTypeDefault(cConnectionEntry);
        cConnectionData.usTO_DataSize = GetTODataSizeDefault(cConnectionEntry);
        cConnectionData.usTO_Priority = GetTOPriorityDefault(cConnectionEntry);
        cConnectionData.uiTO_RPI = GetTORPIDefault(cConnectionEntry);
        cConnectionData.usTO_InstanceID = GetTOInstaiceIDDefault(cConfigInstId, cO2TInstId, cT2OInstId);
        cConnectionData.byteOT_ConnectionType = GetOTConnectionTypeDefault();
        cConnectionData.usOT_DataSize = GetOTDataSizeDefault(cConnectionEntry);
        cConnectionData.usOT_Priority = GetOTPriorityDefault(cConnectionEntry);
        cConnectionData.uiOT_RPI = uiOTRPI;
        cConnectionData.usOT_InstanceID = GetOTInstaiceIDDefault(cConfigInstId, cO2TInstId, cT2OInstId);
        cConnectionData.bCheckMode = GetCheckModeDefault();
        cConnectionData.bCheckVendorCode = GetCheckVendorCodeDefault();
        cConnectionData.bCheckProdType = GetCheckProdTypeDefault();
        cConnectionData.bCheckProdCode = GetCheckProdCodeDefault();
        cConnectionData.bCheckMajorRevision = GetCheckMajorRevisionDefault();
        cConnectionData.bCheckMinorRevision = GetCheckMinorRevisionDefault();
      }
      catch
      {
        return SOLNORIAReturnCode.SYSTEM_ERROR;
      }

      return SOLNORIAReturnCode.SUCCESS;
    }
    #endregion

    #region Get General Default

    #region public static byte GetClassDefault(MILALIAScanListType eScanListType, ConnectionEntry cConnectionEntry)    
    /// <summary>
    /// A scanner gets CLASS1 when an entry describes the connection and CLASS3 when none does. An
    /// adapter always gets CLASS1 and a tag always gets CLASS3. Any other scan-list type throws,
    /// which the callers report as SYSTEM_ERROR.
    /// </summary>
    public static byte GetClassDefault(MILALIAScanListType eScanListType, ConnectionEntry cConnectionEntry)
    {
      byte byteClass = MILALIATransportClassType.NONE;

      if (MILALIAScanListType.SCANNER == eScanListType)
      {// SCANNER
        if (null == cConnectionEntry)
        {
          byteClass = MILALIATransportClassType.CLASS3;
        }
        else
        {
          byteClass = MILALIATransportClassType.CLASS1;
        }
      }
      else if (MILALIAScanListType.ADAPTER == eScanListType)
      {// ADAPTER
        byteClass = MILALIATransportClassType.CLASS1;
      }
      else if (MILALIAScanListType.TAG == eScanListType)
      {// TAG
        byteClass = MILALIATransportClassType.CLASS3;
      }
      else
      {
        throw new MILALIAConnectionDefaultValueException();
      }

      return byteClass;
    }
    #endregion

    #region public static ushort GetLargeForwardOpenDefault()    
    /// <summary>
    /// Large Forward Open starts as AUTO_USE in every case.
    /// </summary>
    public static ushort GetLargeForwardOpenDefault()
    {
      return MILALIALargeForwardOpen.AUTO_USE;
    }
    #endregion

    #region public static byte GetApplicationTypeDefault(MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting, ConnectionEntry cConnectionEntry)
    /// <summary>
    /// With an entry, the entry's application-type field is mapped one to one onto listen-only,
    /// input-only or exclusive-owner, and any other value throws. Without an entry the setting
    /// decides: the adapter instance and adapter tag settings give input-only, and every other
    /// setting gives listen-only. The initial LISTEN_ONLY is overwritten on every path that
    /// returns.
    /// </summary>
    public static byte GetApplicationTypeDefault(MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting, ConnectionEntry cConnectionEntry)
    {
      byte byteApplicationType = MILALIAApplicationType.LISTEN_ONLY;

      // The entry takes priority, and cEnableParamSetting is not read at all when an entry is
      // given.
      if (null != cConnectionEntry)
      {
        byte byteValue = cConnectionEntry.TriggerAndTransport.applicationType;
        // The entry's TriggerAndTransportField constants and the MILALIAApplicationType constants
        // are separate sets, so each value is translated explicitly rather than copied.
        if (TriggerAndTransportField.ApplicationType.LISTEN_ONLY == byteValue)
        {
          byteApplicationType = MILALIAApplicationType.LISTEN_ONLY;
        }
        else if (TriggerAndTransportField.ApplicationType.INPUT_ONLY == byteValue)
        {
          byteApplicationType = MILALIAApplicationType.INPUT_ONLY;
        }
        else if (TriggerAndTransportField.ApplicationType.EXCLUSIVE_OWNER == byteValue)
        {
          byteApplicationType = MILALIAApplicationType.EXCLUSIVE_OWNER;
        }
        else
        {          
          throw new MILALIAConnectionDefaultValueException();
        }
      }
      else if ((MILALIAConnectionEnableParamSettings.AdapterInstance == cEnableParamSetting) ||
               (MILALIAConnectionEnableParamSettings.AdapterTag == cEnableParamSetting))
      {
        byteApplicationType = MILALIAApplicationType.INPUT_ONLY;
      }
      else
      {
        byteApplicationType = MILALIAApplicationType.LISTEN_ONLY;
      }

      return byteApplicationType;
    }
    #endregion

    #region public static byte GetPortDefault()
    /// <summary>
    /// The port starts as UNUSE regardless of entry or setting.
    /// </summary>
    public static byte GetPortDefault()
    {
      return MILALIAPort.UNUSE;
    }
    #endregion

    #region public static byte GetLinkAddressDefault()
    /// <summary>
    /// The link address starts at 0 in every case.
    /// </summary>
    public static byte GetLinkAddressDefault()
    {
      return 0;
    }
    #endregion

    #region public static byte GetCommunicationMethodDefault(MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting)

    /// <summary>
    /// The method is copied from the setting itself. The Empty setting has no usable method and
    /// throws instead. The INSTANCE initial value is never returned, because both branches either
    /// overwrite it or throw.
    /// </summary>
    public static byte GetCommunicationMethodDefault(MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting)
    {
      byte byteCommunicationMethod = MILALIACommunicationMethod.INSTANCE;

      if (MILALIAConnectionEnableParamSettings.Empty != cEnableParamSetting)
      {
        byteCommunicationMethod = cEnableParamSetting.byteCommunicationMethod;
      }
      else
      {
        throw new MILALIAConnectionDefaultValueException();
      }

      return byteCommunicationMethod;
    }

    #endregion

    #region public static ushort GetServiceDefault(MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting)
    /// <summary>
    /// Only the two class-3 tag settings, with or without module, get READ. Class-3 message and
    /// every other setting, including Empty, get NONE, and no input causes a throw.
    /// </summary>
    public static ushort GetServiceDefault(MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting)
    {
      ushort usService = MILALIAService.NONE;
      if (MILALIAConnectionEnableParamSettings.ScannerClass3Message == cEnableParamSetting)
      {
        usService = MILALIAService.NONE;
      }
      else if ((MILALIAConnectionEnableParamSettings.ScannerClass3Tag == cEnableParamSetting) ||
               (MILALIAConnectionEnableParamSettings.ScannerClass3TagWithModule == cEnableParamSetting))
      {
        usService = MILALIAService.READ;
      }
      else
      {
        usService = MILALIAService.NONE;
      }

      return usService;
    }
    #endregion
    #endregion

    #region GetTransportDefault
    #region public static ushort GetDatatypeDefault()    
    /// <summary>
    /// The data type starts as INT_TYPE.
    /// </summary>
    public static ushort GetDatatypeDefault()
    {
      return MILALIADatatype.INT_TYPE;
    }
    #endregion

    #region public static ushort GetDataSizeDefault()    
    /// <summary>
    /// The generic data size starts at 0; the per-direction sizes usTO_DataSize and usOT_DataSize
    /// are computed separately from the entry.
    /// </summary>
    public static ushort GetDataSizeDefault()
    {
      return 0;
    }
    #endregion

    #region public static ushort GetSizeDefault()
    /// <summary>
    /// Size starts at 1, unlike the data size, which starts at 0.
    /// </summary>
    public static ushort GetSizeDefault()
    {
      return 1;
    }
    #endregion

    #region public static ushort GetTriggerTypeDefault(ConnectionEntry cConnectionEntry)

    /// <summary>
    /// Cyclic is preferred. It is returned with no entry or when the entry's trigger supports it.
    /// Change-of-state is returned only when cyclic is unsupported and change-of-state is
    /// supported, and an entry supporting neither throws.
    /// </summary>
    public static ushort GetTriggerTypeDefault(ConnectionEntry cConnectionEntry)    
    {
      ushort usTriggerType = MILALIATriggerType.CYCLIC;

      if (null == cConnectionEntry)
      {
        usTriggerType = MILALIATriggerType.CYCLIC;
      }
      else if (cConnectionEntry.TriggerAndTransport.Trigger.CyclicIsSupported)
      {
        usTriggerType = MILALIATriggerType.CYCLIC;
      }
      else if (cConnectionEntry.TriggerAndTransport.Trigger.ChangeOfStateIsSupported)
      {
        usTriggerType = MILALIATriggerType.CHANGE_OF_STATE;
      }
      else
      {
        throw new MILALIAConnectionDefaultValueException();
      }

      return usTriggerType;
    }
    #endregion
    #endregion
        
    #region GetEnableParameterDefault

    #region public static uint GetRPIDefault() 
    /// <summary>
    /// The generic RPI is a fixed 200000; the per-direction RPIs come from GetTORPIDefault and
    /// GetOTRPIDefault instead.
    /// </summary>
    public static uint GetRPIDefault()
    {
      return 200000;
    }
    #endregion

    #region public static MILALIAInhibitTimeMode GetInhibitTimeModeDefault()
    /// <summary>
    /// DEFAULT_MODE selects the RPI-derived branch of GetInhibitTimeDefault.
    /// </summary>
    public static MILALIAInhibitTimeMode GetInhibitTimeModeDefault()
    {
      return MILALIAInhibitTimeMode.DEFAULT_MODE;
    }
    #endregion

    #region public static ushort GetInhibitTimeDefault(MILALIAInhibitTimeMode eInhibitTimeMode, uint usOTRPI)
    /// <summary>
    /// In DEFAULT_MODE the O-&gt;T RPI is divided by 1000 and then by 4, with integer division at
    /// each step, and capped at INHIBIT_TIME_DEFAULT.MAX. For example, 10000 gives 10 and then 2,
    /// while 3999 gives 3 and then 0; with no entry the RPI is 0, so the result is 0. The other two
    /// modes ignore the RPI and return their range minimum. An unknown mode throws.
    /// </summary>
    public static ushort GetInhibitTimeDefault(MILALIAInhibitTimeMode eInhibitTimeMode, uint usOTRPI)
    {
      ushort usInhibitTime = 0;

      if (MILALIAInhibitTimeMode.DEFAULT_MODE == eInhibitTimeMode)
      {
        uint uiTemp = usOTRPI / 1000 / 4;
        // The cap is applied before the narrowing cast, so the cast only ever sees values no
        // larger than MAX.
        if (MILALIAConnectionDetailRangeDefine.INHIBIT_TIME_DEFAULT.MAX < uiTemp)
        {
          uiTemp = MILALIAConnectionDetailRangeDefine.INHIBIT_TIME_DEFAULT.MAX;
        }

        usInhibitTime = (ushort)uiTemp;
      }
      else if (MILALIAInhibitTimeMode.UN_ACTIVATED_MODE == eInhibitTimeMode)
      {
        usInhibitTime = MILALIAConnectionDetailRangeDefine.INHIBIT_TIME_UN_ACTIVE.MIN;
      }
      else if (MILALIAInhibitTimeMode.CUSTOM_MODE == eInhibitTimeMode)
      {
        usInhibitTime = MILALIAConnectionDetailRangeDefine.INHIBIT_TIME_CUSTOM.MIN;
      }
      else
      {
        throw new MILALIAConnectionDefaultValueException();
      }

      return usInhibitTime;
    }
    #endregion

    #region public static ushort GetTimeOutMultiplierDefault()

    /// <summary>
    /// The timeout multiplier starts at X_4.
    /// </summary>
    public static ushort GetTimeOutMultiplierDefault()
    {
      return MILALIATimeOutMultiplier.X_4;
    }
    #endregion

    #region public static ushort GetConfigurationInstanceDefault(LogicalData cConfigInstId, LogicalData cO2TInstId, LogicalData cT2OInstId)
    /// <summary>
    /// Returns 0 when there is no configuration ID. Otherwise the O-&gt;T and T-&gt;O IDs must also
    /// exist, because shared parameters are compared against them; if either is missing the method
    /// throws. A plain number (NonRef) is taken directly with no range check. A parameter-backed ID
    /// is resolved within the intersection of the configuration range, the parameter's own range,
    /// and the range of every other role that uses the same parameter entry.
    /// </summary>
    public static ushort GetConfigurationInstanceDefault(LogicalData cConfigInstId, LogicalData cO2TInstId, LogicalData cT2OInstId)
    {
      ushort usConfigurationInstance = 0;
      if (null == cConfigInstId)
      {
        usConfigurationInstance = 0;
      }
      else
      {
        if ((null == cO2TInstId) || 
            (null == cT2OInstId))
        {
          throw new MILALIAConnectionDefaultValueException();
        }

        if (LogicalData.RefParamType.NonRef == cConfigInstId.RefType)
        {
          usConfigurationInstance = (ushort)cConfigInstId.Value;
        }
        else
        {
          uint uiResult = SOLNORIAReturnCode.SUCCESS;
          // The first range is the fixed limit for a configuration instance and the second is the
          // limit the parameter entry declares itself; the result has to satisfy both.
          List<MILALIARange> cRangeGroup = new List<MILALIARange>()
                                          {
                                            new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MIN, (uint)MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MAX),
                                            new MILALIARange(cConfigInstId.ParamEntry)                                
                                          };

          if ((LogicalData.RefParamType.ShareRef == cConfigInstId.RefType))
          { // it means cConfigInstId.ParamEntry can not be NULL
            // If one parameter entry also fills the O->T role, its single value must be a valid
            // O->T instance as well, so the O->T range (INSTANCE_ID_2_DEFAULT) joins the
            // intersection.
            if ((LogicalData.RefParamType.ShareRef == cO2TInstId.RefType) &&
                (cO2TInstId.ParamEntry.EntryNumber == cConfigInstId.ParamEntry.EntryNumber))
            { // O->T == Configuration Instance
              cRangeGroup.Add(new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MIN, (uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MAX));
            }

            // The same applies to T->O, whose range is INSTANCE_ID_1_DEFAULT.
            if ((LogicalData.RefParamType.ShareRef == cT2OInstId.RefType) &&
                (cT2OInstId.ParamEntry.EntryNumber == cConfigInstId.ParamEntry.EntryNumber))
            { // T->O == Configuration Instance
              cRangeGroup.Add(new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MIN, (uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MAX));
            }
          }

          SOLNORIARange cTmpRange = null;          
          // And combines every range in the group into one; any non-success code throws.
          uiResult = SOLNORIARange.And(cRangeGroup.ToArray(), out cTmpRange);
          if (SOLNORIAReturnCode.SUCCESS != uiResult)
          {
            throw new MILALIAConnectionDefaultValueException();
          }
          
          // The parameter's default is used only if it is a valid UINT that lies inside the
          // intersection; otherwise the lowest start of the intersection is taken. For example,
          // with an intersection of 100 to 199, a default of 150 is kept but a default of 50
          // becomes 100.
          if ((cConfigInstId.ParamEntry.DefaultValue.IsValid(DataTypeCodeConstant.UINTType)) &&
              (cTmpRange.IsInRange(((TypeField<ushort>)(cConfigInstId.ParamEntry.DefaultValue.UINTValue)).Value)))
          {
            usConfigurationInstance = ((TypeField<ushort>)(cConfigInstId.ParamEntry.DefaultValue.UINTValue)).Value;
          }
          else
          {
            usConfigurationInstance = (ushort)cTmpRange.uiMinStart;
          }          
        }
      }

      return usConfigurationInstance;
    }
    #endregion

    #region public static ushort GetClassIDDefault()
    /// <summary>
    /// The class ID starts at 0.
    /// </summary>
    public static ushort GetClassIDDefault()
    {
      return 0;
    }
    #endregion

    #region public static ushort GetInstanceIDDefault()
    /// <summary>
    /// The instance ID starts at 0; the per-direction instance IDs are resolved separately.
    /// </summary>
    public static ushort GetInstanceIDDefault()
    {
      return 0;
    }
    #endregion

    #region public static ushort GetAttributeIDDefault()
    /// <summary>
    /// The attribute ID starts at 0.
    /// </summary>
    public static ushort GetAttributeIDDefault()
    {
      return 0;
    }
    #endregion

    #region [TO]

    #region public static byte GetTOConnectionTypeDefault(ConnectionEntry cConnectionEntry)    
    /// <summary>
    /// Without an entry the T-&gt;O type is multicast. With an entry, point-to-point is chosen when
    /// supported, then multicast, and an entry supporting neither throws.
    /// </summary>
    public static byte GetTOConnectionTypeDefault(ConnectionEntry cConnectionEntry)
    {
      byte byteTOConnectionType = MILALIAConnectionType.MULTICAST;

      if (null == cConnectionEntry)
      {
        byteTOConnectionType = MILALIAConnectionType.MULTICAST;
      }
      else if (cConnectionEntry.ConnectionParameters.TOConnectionType.Point2PointIsSupported)
      {
        byteTOConnectionType = MILALIAConnectionType.POINT_TO_POINT;
      }
      else if (cConnectionEntry.ConnectionParameters.TOConnectionType.MulticastIsSupported)
      {
        byteTOConnectionType = MILALIAConnectionType.MULTICAST;
      }
      else
      {
        throw new MILALIAConnectionDefaultValueException();
      }

      return byteTOConnectionType;
    }
    #endregion

    #region public static byte GetTORealtimeFormat(ConnectionEntry cConnectionEntry)    
    /// <summary>
    /// Without an entry the format is MODELESS. Otherwise the entry's T-&gt;O realtime format is
    /// converted by ConvertRealtimeFormatFromEDS, and a failed conversion throws.
    /// </summary>
    public static byte GetTORealtimeFormat(ConnectionEntry cConnectionEntry)
    {
      uint uiRetCode = SOLNORIAReturnCode.SUCCESS;
      byte byteTORealtimeFormat = MILALIARealtimeFormat.MODELESS;

      if (null == cConnectionEntry)
      {
        byteTORealtimeFormat = MILALIARealtimeFormat.MODELESS;
      }
      else
      {        
        uiRetCode = MILALIAConnectionListDataCtrl.ConvertRealtimeFormatFromEDS(cConnectionEntry.ConnectionParameters.TORealtimeFormat, out byteTORealtimeFormat);
        if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
        {
          throw new MILALIAConnectionDefaultValueException();
        }
      }

      return byteTORealtimeFormat;
    }
    #endregion

    #region public static ushort GetTODataSizeDefault(ConnectionEntry cConnectionEntry)    
    /// <summary>
    /// Without an entry the size is 0. Otherwise GetConnectionSize yields either a fixed size or
    /// the parameter entry that controls it. A fixed size is used directly. A parameter is resolved
    /// within DATA_SIZE_1 intersected with its own range: its default is used if it is a valid UINT
    /// inside that, otherwise the lowest start.
    /// </summary>
    public static ushort GetTODataSizeDefault(ConnectionEntry cConnectionEntry)
    {
      ushort usTODataSize = 0;

      if (null == cConnectionEntry)
      {
        usTODataSize = 0;
      }
      else
      {
        uint uiConnSize = 0;
        ParamEntryBase cParamEntryBase = null;
        // TOsize and TOformat together describe the size; a null cParamEntryBase means uiConnSize
        // holds a plain value.
        uint uiRetCode = MILALIAConnectionListDataCtrl.GetConnectionSize(cConnectionEntry.TOsize, cConnectionEntry.TOformat, out uiConnSize, out cParamEntryBase);
        if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
        {
          throw new MILALIAConnectionDefaultValueException();
        }

        if (null == cParamEntryBase)
        {
          // The fixed size is taken without any range check.
          usTODataSize = (ushort)uiConnSize;
        }
        else
        {
          SOLNORIARange cTmpRange = null;
          // The fixed data-size limit and the parameter's declared limit form the two-range group
          // to intersect.
          MILALIARange[] cRangeGroup = { new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, (uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX), new MILALIARange(cParamEntryBase) };          
          uiRetCode = uiRetCode = SOLNORIARange.And(cRangeGroup, out cTmpRange);
          if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
          {
            throw new MILALIAConnectionDefaultValueException();
          }
          
          if ((cParamEntryBase.DefaultValue.IsValid(DataTypeCodeConstant.UINTType)) &&
              (cTmpRange.IsInRange(((TypeField<ushort>)(cParamEntryBase.DefaultValue.UINTValue)).Value)))
          {
            usTODataSize = ((TypeField<ushort>)(cParamEntryBase.DefaultValue.UINTValue)).Value;
          }
          else
          {
            usTODataSize = (ushort)cTmpRange.uiMinStart;
          }
        }
      }

      return usTODataSize;
    }
    #endregion

    #region public static ushort GetTOPriorityDefault(ConnectionEntry cConnectionEntry)
    /// <summary>
    /// Without an entry the priority is LOW; otherwise it is the first priority the entry supports,
    /// in the order used by GetPriorityDefault.
    /// </summary>
    public static ushort GetTOPriorityDefault(ConnectionEntry cConnectionEntry)
    {
      ushort usTOPriority = MILALIAPriority.LOW;

      if (null == cConnectionEntry)
      {
        usTOPriority = MILALIAPriority.LOW;
      }
      else
      {
        usTOPriority = GetPriorityDefault(cConnectionEntry.ConnectionParameters.TOPriority);
      }

      return usTOPriority;
    }
    #endregion

    #region public static uint GetTORPIDefault(ConnectionEntry cConnectionEntry) 
    /// <summary>
    /// There are four cases. No entry gives 0. An entry without a T-&gt;O RPI field gives
    /// RPI_TO_DEFAULT. A plain number is used as given, with no range check or rounding. A
    /// parameter value is bounded by RPI_1_DEFAULT together with the parameter's own range and then
    /// snapped by CorrectRPIDefaultValue. Any other value type throws.
    /// </summary>
    public static uint GetTORPIDefault(ConnectionEntry cConnectionEntry)
    {
      uint uiTORPI = 0;
      uint uiRetCode = SOLNORIAReturnCode.SUCCESS;

      if (null == cConnectionEntry)
      {
        uiTORPI = 0;
      }
      else if (null == cConnectionEntry.TORPI)
      {
        uiTORPI = MILALIAConnectionDetailRangeDefine.RPI_TO_DEFAULT;
      }
      else if (RPIField.ValueType.NumberValue == cConnectionEntry.TORPI.eValueType)
      {
        uiTORPI = cConnectionEntry.TORPI.NumberValue;
      }
      else if (RPIField.ValueType.ParamValue == cConnectionEntry.TORPI.eValueType)
      {
        // T->O is bounded by RPI_1_DEFAULT, while GetOTRPIDefault bounds O->T by RPI_3_DEFAULT.
        MILALIARange[] cRangeGroup = { new MILALIARange(MILALIAConnectionDetailRangeDefine.RPI_1_DEFAULT.MIN, MILALIAConnectionDetailRangeDefine.RPI_1_DEFAULT.MAX), new MILALIARange(cConnectionEntry.TORPI.ParamValue) };
        SOLNORIARange cTmpRange = null;
        uiRetCode = SOLNORIARange.And(cRangeGroup, out cTmpRange);
        if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
        {
          throw new MILALIAConnectionDefaultValueException();
        }

        // A valid UDINT default in the parameter is the starting point; otherwise RPI_TO_DEFAULT
        // is. In both cases CorrectRPIDefaultValue then moves the value onto an interval step
        // inside the intersected range.
        if (cConnectionEntry.TORPI.ParamValue.DefaultValue.IsValid(DataTypeCodeConstant.UDINTType))
        {          
          uiRetCode = CorrectRPIDefaultValue(((TypeField<uint>)(cConnectionEntry.TORPI.ParamValue.DefaultValue.UDINTValue)).Value, cTmpRange, out uiTORPI);
          if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
          {
            throw new MILALIAConnectionDefaultValueException();
          }
        }
        else
        {
          uiRetCode = CorrectRPIDefaultValue(MILALIAConnectionDetailRangeDefine.RPI_TO_DEFAULT, cTmpRange, out uiTORPI);
          if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
          {
            throw new MILALIAConnectionDefaultValueException();
          }
        }
      }
      else
      {
        throw new MILALIAConnectionDefaultValueException();
      }

      return uiTORPI;
    }
    #endregion

    #region public static ushort GetTOInstaiceIDDefault(LogicalData cConfigInstId, LogicalData cO2TInstId, LogicalData cT2OInstId)
    /// <summary>
    /// Works like GetConfigurationInstanceDefault, but for T-&gt;O. A null T-&gt;O ID gives 0, and
    /// a missing configuration or O-&gt;T ID throws. A plain number is used directly. A parameter
    /// is resolved within INSTANCE_ID_1_DEFAULT intersected with its own range and with the range
    /// of every role that uses the same parameter entry.
    /// </summary>
    public static ushort GetTOInstaiceIDDefault(LogicalData cConfigInstId, LogicalData cO2TInstId, LogicalData cT2OInstId)
    {
      ushort usTOInstaiceID = 0;
      if (null == cT2OInstId)
      {
        usTOInstaiceID = 0;
      }
      else
      {
        if ((null == cConfigInstId) ||
            (null == cO2TInstId))
        {
          throw new MILALIAConnectionDefaultValueException();
        }

        if (LogicalData.RefParamType.NonRef == cT2OInstId.RefType)
        {
          usTOInstaiceID = (ushort)cT2OInstId.Value;
        }
        else
        {
          uint uiResult = SOLNORIAReturnCode.SUCCESS;
          List<MILALIARange> cRangeGroup = new List<MILALIARange>
                                          { 
                                          new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MIN, (uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MAX),
                                          new MILALIARange(cT2OInstId.ParamEntry)
                                          };

          // With ShareRef, each other role whose LogicalData names the same parameter entry number
          // adds its range, because one parameter value fills both roles.
          if (LogicalData.RefParamType.ShareRef == cT2OInstId.RefType)
          { 
            // it means cT2OInstId.ParamEntry can not be NULL
            if ((LogicalData.RefParamType.ShareRef == cConfigInstId.RefType) &&
                (cConfigInstId.ParamEntry.EntryNumber == cT2OInstId.ParamEntry.EntryNumber))
            { // Configuration Instance == T->O
              cRangeGroup.Add(new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MIN, (uint)MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MAX));
            }

            if ((LogicalData.RefParamType.ShareRef == cO2TInstId.RefType) &&
                (cO2TInstId.ParamEntry.EntryNumber == cT2OInstId.ParamEntry.EntryNumber))
            { // O->T == T->O
              cRangeGroup.Add(new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MIN, (uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MAX));
            }
          }

          SOLNORIARange cTmpRange = null;
          uiResult = SOLNORIARange.And(cRangeGroup.ToArray(), out cTmpRange);
          if (SOLNORIAReturnCode.SUCCESS != uiResult)
          {
            throw new MILALIAConnectionDefaultValueException();
          }

          // As for the configuration instance, a valid in-range default wins; otherwise the lowest
          // start of the intersection is used.
          if ((cT2OInstId.ParamEntry.DefaultValue.IsValid(DataTypeCodeConstant.UINTType)) &&
              (cTmpRange.IsInRange(((TypeField<ushort>)(cT2OInstId.ParamEntry.DefaultValue.UINTValue)).Value)))
          {
            usTOInstaiceID = ((TypeField<ushort>)(cT2OInstId.ParamEntry.DefaultValue.UINTValue)).Value;
          }
          else
          {
            usTOInstaiceID = (ushort)cTmpRange.uiMinStart;
          }
        }
      }

      return usTOInstaiceID;
    }
    #endregion

    #endregion

    #region [OT]

    #region public static byte GetOTConnectionTypeDefault()    
    /// <summary>
    /// O-&gt;T is always point-to-point, whatever the entry says.
    /// </summary>
    public static byte GetOTConnectionTypeDefault()
    {
      return MILALIAConnectionType.POINT_TO_POINT;
    }
    #endregion

    #region public static byte GetOTRealtimeFormat(ConnectionEntry cConnectionEntry)    
    /// <summary>
    /// Same conversion as GetTORealtimeFormat, applied to the entry's O-&gt;T realtime format
    /// field.
    /// </summary>
    public static byte GetOTRealtimeFormat(ConnectionEntry cConnectionEntry)
    {
      uint uiRetCode = SOLNORIAReturnCode.SUCCESS;
      byte byteOTRealtimeFormat = MILALIARealtimeFormat.MODELESS;

      if (null == cConnectionEntry)
      {
        byteOTRealtimeFormat = MILALIARealtimeFormat.MODELESS;
      }
      else
      {        
        uiRetCode = MILALIAConnectionListDataCtrl.ConvertRealtimeFormatFromEDS(cConnectionEntry.ConnectionParameters.OTRealtimeFormat, out byteOTRealtimeFormat);
        if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
        {
          throw new MILALIAConnectionDefaultValueException();
        }        
      }

      return byteOTRealtimeFormat;
    }
    #endregion

    #region public static ushort GetOTDataSizeDefault(ConnectionEntry cConnectionEntry)    
    /// <summary>
    /// The size is 0 when there is no entry, when the path is symbolic, or when the O-&gt;T
    /// realtime format is HEARTBEAT. These three checks come before GetConnectionSize, so the
    /// entry's OT size fields are not read in those cases. In every other case the size is resolved
    /// as for T-&gt;O, against DATA_SIZE_1.
    /// </summary>
    public static ushort GetOTDataSizeDefault(ConnectionEntry cConnectionEntry)
    {
      ushort usOTDataSize = 0;

      if (null == cConnectionEntry)
      {
        usOTDataSize = 0;
      }
      else if (cConnectionEntry.Path.IsSymbolAnsi)
      {
        // A symbolic path is checked before the realtime format, so its format field is not
        // inspected here.
        usOTDataSize = 0;
      }
      else if (ConnectionParametersField.RealtimeFormat.HEARTBEAT == cConnectionEntry.ConnectionParameters.OTRealtimeFormat)
      {
        usOTDataSize = 0;
      }
      else
      {
        uint uiConnSize = 0;
        ParamEntryBase cParamEntryBase = null;
        // A null cParamEntryBase again means a plain size in uiConnSize.
        uint uiRetCode = MILALIAConnectionListDataCtrl.GetConnectionSize(cConnectionEntry.OTsize, cConnectionEntry.OTformat, out uiConnSize, out cParamEntryBase);
        if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
        {
          throw new MILALIAConnectionDefaultValueException();
        }

        if (null == cParamEntryBase)
        {
          usOTDataSize = (ushort)uiConnSize;
        }
        else
        {
          SOLNORIARange cTmpRange = null;
          MILALIARange[] cRangeGroup = { new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, (uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX), new MILALIARange(cParamEntryBase) };          
          uiRetCode = uiRetCode = SOLNORIARange.And(cRangeGroup, out cTmpRange);
          if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
          {
            throw new MILALIAConnectionDefaultValueException();
          }
          
          if ((cParamEntryBase.DefaultValue.IsValid(DataTypeCodeConstant.UINTType)) &&
              (cTmpRange.IsInRange(((TypeField<ushort>)(cParamEntryBase.DefaultValue.UINTValue)).Value)))
          {
            usOTDataSize = ((TypeField<ushort>)(cParamEntryBase.DefaultValue.UINTValue)).Value;
          }
          else
          {
            usOTDataSize = (ushort)cTmpRange.uiMinStart;
          }
        }
      }

      return usOTDataSize;
    }
    #endregion

    #region public static ushort GetOTPriorityDefault(ConnectionEntry cConnectionEntry)    
    /// <summary>
    /// Without an entry the priority is LOW; otherwise it is the first priority the entry supports
    /// in the O-&gt;T priority field.
    /// </summary>
    public static ushort GetOTPriorityDefault(ConnectionEntry cConnectionEntry)
    {
      ushort usOTPriority = MILALIAPriority.LOW;

      if (null == cConnectionEntry)
      {
        usOTPriority = MILALIAPriority.LOW;
      }
      else
      {
        usOTPriority = GetPriorityDefault(cConnectionEntry.ConnectionParameters.OTPriority);
      }

      return usOTPriority;
    }
    #endregion

    #region public static uint GetOTRPIDefault(ConnectionEntry cConnectionEntry)
    /// <summary>
    /// Handles the same four cases as GetTORPIDefault, but uses RPI_OT_DEFAULT as the fallback and
    /// RPI_3_DEFAULT as the fixed range. The callers also derive the default inhibit time from this
    /// result, so an entry-free connection gets an O-&gt;T RPI of 0 and an inhibit time of 0.
    /// </summary>
    public static uint GetOTRPIDefault(ConnectionEntry cConnectionEntry)
    {
      uint uiOTRPI = 0;
      uint uiRetCode = SOLNORIAReturnCode.SUCCESS;

      if (null == cConnectionEntry)
      {
        uiOTRPI = 0;
      }
      else if (null == cConnectionEntry.OTRPI)
      {
        uiOTRPI = MILALIAConnectionDetailRangeDefine.RPI_OT_DEFAULT;
      }
      else if (RPIField.ValueType.NumberValue == cConnectionEntry.OTRPI.eValueType)
      {
        uiOTRPI = cConnectionEntry.OTRPI.NumberValue;
      }
      else if (RPIField.ValueType.ParamValue == cConnectionEntry.OTRPI.eValueType)
      {
        MILALIARange[] cRangeGroup = { new MILALIARange(MILALIAConnectionDetailRangeDefine.RPI_3_DEFAULT.MIN, MILALIAConnectionDetailRangeDefine.RPI_3_DEFAULT.MAX), new MILALIARange(cConnectionEntry.OTRPI.ParamValue) };
        SOLNORIARange cTmpRange = null;
        uiRetCode = SOLNORIARange.And(cRangeGroup, out cTmpRange);
        if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
        {
          throw new MILALIAConnectionDefaultValueException();
        }

        // A valid UDINT default is corrected into range; otherwise RPI_OT_DEFAULT is corrected
        // instead.
        if (cConnectionEntry.OTRPI.ParamValue.DefaultValue.IsValid(DataTypeCodeConstant.UDINTType))
        {                    
          uiRetCode = CorrectRPIDefaultValue(((TypeField<uint>)(cConnectionEntry.OTRPI.ParamValue.DefaultValue.UDINTValue)).Value, cTmpRange, out uiOTRPI);
          if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
          {
            throw new MILALIAConnectionDefaultValueException();
          }
        }
        else
        {
          uiRetCode = CorrectRPIDefaultValue(MILALIAConnectionDetailRangeDefine.RPI_OT_DEFAULT, cTmpRange, out uiOTRPI);
          if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
          {
            throw new MILALIAConnectionDefaultValueException();
          }
        }
      }
      else
      {
        throw new MILALIAConnectionDefaultValueException();
      }

      return uiOTRPI;
    }
    #endregion

    #region public static ushort GetOTInstaiceIDDefault(LogicalData cConfigInstId, LogicalData cO2TInstId, LogicalData cT2OInstId)
    /// <summary>
    /// Works like GetConfigurationInstanceDefault, but for O-&gt;T. A null O-&gt;T ID gives 0, and
    /// a missing configuration or T-&gt;O ID throws. A plain number is used directly. A parameter
    /// is resolved within INSTANCE_ID_2_DEFAULT intersected with its own range and with the ranges
    /// of the roles that share its entry.
    /// </summary>
    public static ushort GetOTInstaiceIDDefault(LogicalData cConfigInstId, LogicalData cO2TInstId, LogicalData cT2OInstId)
    {
      ushort usOTInstaiceID = 0;
      if (null == cO2TInstId)
      {
        usOTInstaiceID = 0;
      }
      else
      {
        if ((null == cConfigInstId) ||
            (null == cT2OInstId))
        {
          throw new MILALIAConnectionDefaultValueException();
        }

        if (LogicalData.RefParamType.NonRef == cO2TInstId.RefType)
        {
          usOTInstaiceID = (ushort)cO2TInstId.Value;
        }
        else
        {
          uint uiResult = SOLNORIAReturnCode.SUCCESS;
          List<MILALIARange> cRangeGroup = new List<MILALIARange>()
                                          {
                                            new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MIN,(uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MAX),
                                            new MILALIARange(cO2TInstId.ParamEntry)                               
                                          };

          // One parameter value would fill each sharing role, so each sharer's range is added to
          // the intersection.
          if (LogicalData.RefParamType.ShareRef == cO2TInstId.RefType)
          { // it means cO2TInstId.ParamEntry can not be NULL
            if ((LogicalData.RefParamType.ShareRef == cConfigInstId.RefType) &&
                (cConfigInstId.ParamEntry.EntryNumber == cO2TInstId.ParamEntry.EntryNumber))
            { // Configuration Instance[Input Only] == O->T
              cRangeGroup.Add(new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MIN, (uint)MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MAX));
            }

            if ((LogicalData.RefParamType.ShareRef == cT2OInstId.RefType) &&
                (cT2OInstId.ParamEntry.EntryNumber == cO2TInstId.ParamEntry.EntryNumber))
            { // Input Instance[Exclusive-Owner] == O->T
              cRangeGroup.Add(new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MIN, (uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MAX));
            }
          }

          SOLNORIARange cTmpRange = null;
          uiResult = SOLNORIARange.And(cRangeGroup.ToArray(), out cTmpRange);
          if (SOLNORIAReturnCode.SUCCESS != uiResult)
          {
            throw new MILALIAConnectionDefaultValueException();
          }

          // A valid in-range default is kept; otherwise the lowest start of the intersection is
          // used.
          if ((cO2TInstId.ParamEntry.DefaultValue.IsValid(DataTypeCodeConstant.UINTType)) &&
              (cTmpRange.IsInRange(((TypeField<ushort>)(cO2TInstId.ParamEntry.DefaultValue.UINTValue)).Value)))
          {
            usOTInstaiceID = ((TypeField<ushort>)(cO2TInstId.ParamEntry.DefaultValue.UINTValue)).Value;
          }
          else
          {
            usOTInstaiceID = (ushort)cTmpRange.uiMinStart;
          }
        }
      }

      return usOTInstaiceID;
    }
    #endregion

    #endregion

    #region public static bool GetCheckModeDefault()    
    /// <summary>
    /// The mode check is off by default, like the vendor, product type, product code and revision
    /// checks below.
    /// </summary>
    public static bool GetCheckModeDefault()
    {
      return false;
    }
    #endregion

    #region public static bool GetCheckVendorCodeDefault()
    public static bool GetCheckVendorCodeDefault()
    {
      return false;
    }
    #endregion

    #region public static bool GetCheckProdTypeDefault()
    public static bool GetCheckProdTypeDefault()
    {
      return false;
    }
    #endregion

    #region public static bool GetCheckProdCodeDefault()    
    public static bool GetCheckProdCodeDefault()
    {
      return false;
    }
    #endregion

    #region public static bool GetCheckMajorRevisionDefault()
    public static bool GetCheckMajorRevisionDefault()
    {
      return false;
    }
    #endregion

    #region public static bool GetCheckMinorRevisionDefault()
    public static bool GetCheckMinorRevisionDefault()
    {
      return false;
    }
    #endregion
    #endregion

    #region Private Function

    #region private static ushort GetPriorityDefault(ConnectionParametersField.PriorityValue cPriority)    
    /// <summary>
    /// Picks the first supported priority in a fixed order: SCHEDULED, then LOW, then HIGH, then
    /// URGENT. An entry supporting both low and high gives LOW, and one supporting only urgent
    /// gives URGENT. If none is supported the method throws.
    /// </summary>
    private static ushort GetPriorityDefault(ConnectionParametersField.PriorityValue cPriority)
    {
      ushort usPriority = MILALIAPriority.LOW;

      if (cPriority.ScheduledIsSupported)
      {
        usPriority = MILALIAPriority.SCHEDULED;
      }
      else if (cPriority.LowIsSupported)
      {
        usPriority = MILALIAPriority.LOW;
      }
      else if (cPriority.HighIsSupported)
      {
        usPriority = MILALIAPriority.HIGH;
      }
      else if (cPriority.UrgentIsSupported)
      {
        usPriority = MILALIAPriority.URGENT;
      }
      else
      {
        throw new MILALIAConnectionDefaultValueException();
      }

      return usPriority;
    }
    #endregion

    #region private static uint CorrectRPIDefaultValue(uint uiValue, SOLNORIARange cRange, out uint uiCorrectValue)
    /// <summary>
    /// [RETURN VALUE] uint: Function Result Code
    /// [OUT PARAM]    uiCorrectValue: Correct value (unit: microsecond)
    /// </summary>
    /// <param name="uiValue"></param>
    /// <param name="cRange"></param>
    /// <param name="uiCorrectValue"></param>
    /// <returns></returns>
    private static uint CorrectRPIDefaultValue(uint uiValue, SOLNORIARange cRange, out uint uiCorrectValue)
    {
      // Moves an RPI onto a multiple of RIP_INTERVAL inside cRange. An in-range value is rounded
      // up, then stepped back one interval if rounding left the range. A value below the range
      // becomes uiMinStart rounded up; a value above it becomes uiMaxEnd rounded down. For
      // illustration, with an interval of 1000 and a range of 2000 to 9500: 4300 becomes 5000;
      // 9200 becomes 10000, which is out of range, so 9000; 1500 becomes 2000; 12000 becomes 9500
      // and then 9000.
      uint uiRetCode = SOLNORIAReturnCode.SUCCESS;
      // The out value must be assigned before any return, including the error return in the catch,
      // so it starts at 0.
      uiCorrectValue = 0;
      try
      {
        if (cRange.IsInRange(uiValue))
        {
          // A value that is already a multiple of the interval passes through unchanged.
          if (uiValue % MILALIAConnectionDetailRangeDefine.RIP_INTERVAL != 0)
          {
            // Round Up to Interval
            uiValue = ((uiValue / MILALIAConnectionDetailRangeDefine.RIP_INTERVAL) + 1) * MILALIAConnectionDetailRangeDefine.RIP_INTERVAL;

            // remove interval if it is out of range
            if (!cRange.IsInRange(uiValue))
            {
              uiValue -= MILALIAConnectionDetailRangeDefine.RIP_INTERVAL;
            }
          }
        }
        else
        {
          // Any value that is out of range but not below uiMinStart is treated as above the range
          // and takes uiMaxEnd.
          if (uiValue < cRange.uiMinStart)
          {
            // Get Min Value
            uiValue = cRange.uiMinStart;

            // Round Up to Interval
            if (uiValue % MILALIAConnectionDetailRangeDefine.RIP_INTERVAL != 0)
            {
              uiValue = ((uiValue / MILALIAConnectionDetailRangeDefine.RIP_INTERVAL) + 1) * MILALIAConnectionDetailRangeDefine.RIP_INTERVAL;
            }
          }
          else
          {
            // Get Max Value.
            uiValue = cRange.uiMaxEnd;

            // Round Down to Interval
            if (uiValue % MILALIAConnectionDetailRangeDefine.RIP_INTERVAL != 0)
            {
              // Subtracting the remainder rounds down; for example, 9500 with an interval of 1000
              // loses 500 and becomes 9000.
              uiValue -= uiValue % MILALIAConnectionDetailRangeDefine.RIP_INTERVAL;
            }
          }
        }
      }
      catch
      {
        // Any exception, including one from a null range, ends here with the out value still 0.
        return SOLNORIAReturnCode.SYSTEM_ERROR;
      }

      // The corrected value is published only after every step has succeeded, so a failure never
      // exposes a half-corrected value.
      uiCorrectValue = uiValue;

      return uiRetCode;
    }
    #endregion
    #endregion
  } // End of MILALIAConnectionDefaultValueManager Class
} // End of Mileria.SOLNORIA.Protocol.EIP Namespace
