/*
 * Picks the business-service object that backs one diagram part, chosen from the part's object
 * type and, for some types, its sub-type, connector type or network data. There are two lookups.
 * The unit-key overload reads unit info and profile info through the inherited DataManager. The
 * SCObject overload reads only the object's own properties. GXW3UnitConfigPartsFactory.CreateNodes
 * first calls the unit-key overload and, when that returns null, falls back to
 * CreatePartsNotProfileBizService on the same SCObject. No state is kept between calls; each call
 * builds a new service instance.
 */
using System;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.DiagramCommon.FXVBizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.FXVData;


namespace syroBex.Navigator.FXVUnitConfig.Data.Factory
{
    /// <summary>
    /// GXW3UnitConfigBizServiceFactory derives from this class. For CPU and power units it creates
    /// its own services, and for the unit-key lookup it also handles units without a profile. Every
    /// other object type it passes back to these methods, so changing a mapping here also changes
    /// the GXW3 results for those types.
    /// </summary>
    public class FXVUnitConfigBizServiceFactory : BizServiceFactory
    {
        #region "Public Methods"

        /// <summary>
        ///  Method to create Biz service object for the unit based on the unit key.
        /// </summary>
        /// <param name="unitKey">Unit key which identifies the unit in the database.</param>
        /// <returns>Created Biz service object.</returns>
        public virtual IBaseSinglePartsBizService CreatePartsBizService(UnitKey unitKey)
        {
            //Object created
            IBaseSinglePartsBizService createdBizObj = null;

            //Data Manager for accessing the db
            FXVUnitConfigDataManager dbManager = this.DataManager as FXVUnitConfigDataManager;

            //Get the unit from the db to fiogure whether this unit should be mapped
            FXVUnitInfo unitInfo = dbManager.GetUnitInfo(unitKey);

            // The profile info is read up front and may be null. It is consulted only for
            // PowerUnit and WithoutProfileUnit, where a null profile means no service is created.
            ProfileFXVConfigUnitInfo profConfigUnitInfo = dbManager.GetFXVConfigUnitInfo(unitKey);

            //Based on the object type and its sub info create the corresponding biz service.
            switch (unitInfo.ObjectType)
            {
                //GOT unit
                case ObjectType.GOTSeries:
                    {
                        // The soft-GOT test uses the series, class, class detail and type carried
                        // by the key, so two GOT units that differ only in those fields can get
                        // different services. A new BaseUtilities is built on each call.
                        Boolean bIsSoftGOT = (new BaseUtilities()).IsSoftGOT(unitKey.Series, unitKey.Class, unitKey.ClassDetail, unitKey.Type);
                        if (!bIsSoftGOT)
                        {
                            createdBizObj = new FXVPartsGOTSeries();
                        }
                        else
                        {
                            createdBizObj = new FXVPartsSoftGOTSeries();
                        }
                        break;
                    }
                //General Unit
                case ObjectType.FXVGeneralUnit:
                    createdBizObj = new FXVPartsGeneralUnit();
                    break;
                //Text box
                case ObjectType.ETEXT:
                    createdBizObj = new FXVPartsTextBox();
                    break;
                //Image
                case ObjectType.Image:
                    createdBizObj = new FXVPartsImage();
                    break;
                //File Path
                case ObjectType.ELINKFILE:
                    createdBizObj = new FXVPartsLinkFile();
                    break;
                case ObjectType.EELLIPSE:
                    createdBizObj = new FXVPartsEllipse();
                    break;
                case ObjectType.Box:
                    createdBizObj = new FXVPartsRectangle();
                    break;
                case ObjectType.ESTRAIGHTLINE:
                    createdBizObj = new FXVPartsLine();
                    break;
                case ObjectType.ENETWORKCABLE:

                    // ObjectSubInfo is an int and is compared with the serial-cable enum value
                    // cast to int. Only that exact value gives the serial cable service; any other
                    // sub-info, including an unknown one, gives the network cable service.
                    if (unitInfo.ObjectSubInfo == (int)ConfigDef.CableType.SerialCable)
                    {
                        createdBizObj = new FXVPartsSerialCable();
                    }
                    else
                    {
                        createdBizObj = new FXVPartsNetworkCable();
                    }
                    break;
                case ObjectType.MTNetwork:

                    // Only two network sub-types are handled here, and no default exists. For
                    // example, an EMELSECNET_H sub-info gives the main line service, but any other
                    // value leaves the result null. The SCObject overload differs: it sends every
                    // non-CC-Link network to the main line service.
                    switch (unitInfo.ObjectSubInfo)
                    {
                        case (int)NetworkType.EMELSECNET_H:
                            createdBizObj = new FXVPartsMainLine();
                            break;
                        case (int)NetworkType.ECC_LINK:
                            createdBizObj = new FXVPartsCCLink();
                            break;
                    }
                    break;
                case ObjectType.ECPUUNIT:
                    createdBizObj = new FXVPartsCPUUnit();
                    break;
                case ObjectType.PowerUnit:
                    // A power unit with no profile row returns null from this overload, so the
                    // caller must handle the fallback itself, as CreateNodes does with
                    // CreatePartsNotProfileBizService.
                    if (null != profConfigUnitInfo)
                    {
                        createdBizObj = new FXVPartsPowerUnit();
                    }
                    break;
                case ObjectType.WithoutProfileUnit:
                    if (null != profConfigUnitInfo)
                    {
                        // Here the connector type is compared against ConnectorType values cast to
                        // int. The other two methods compare against ConfigDef.ModuleType values
                        // cast to uint instead.
                        switch (profConfigUnitInfo.ConnectorType)
                        {
                            //Special Function Adapter
                            case (int)ConnectorType.SpecialFunctionModule:
                            // These case labels are stacked with no code between them, so all of
                            // them share the body below. C# allows this only because the earlier
                            // sections are empty.
                            case (int)ConnectorType.SpecialFunctionModuleTypei:
                            //機能拡張アダプタ
                            case (int)ConnectorType.FunctionExtensionModule:
                                createdBizObj = new FXVPartsSpecialAdapter();
                                break;

                            //Bus conversion unit
                            case (int)ConnectorType.TempByteSTypeExtensionUnit:
                            case (int)ConnectorType.StandardOutputExtensionUnit:
                                //バス変換ユニット
                                createdBizObj = new FXVPartsBusChangeUnit();
                                break;

                            //Input module or Output module or Input/Output module
                            case (int)ConnectorType.InputModule:
                            case (int)ConnectorType.OutputModule:
                            case (int)ConnectorType.NoConnectorModule:
                            case (int)ConnectorType.TransistorModule:
                                createdBizObj = new FXVPartsIOUnit();
                                break;

                            //Network module or Input/Output module
                            case (int)ConnectorType.SerialcommincationModule:
                            case (int)ConnectorType.Ethernet:
                            case (int)ConnectorType.CCLinkGeneralPurposeModule:
                            case (int)ConnectorType.CCLinkPositionModule:
                                {
                                    // Whether the module has network interfaces in its profile
                                    // decides the result. For example, an Ethernet module with
                                    // NetworkIFArray.Count equal to 0 gets the I/O unit service,
                                    // while a count of 1 or more gets the network unit service.
                                    if (0 < profConfigUnitInfo.NetworkIFArray.Count)
                                    {
                                        createdBizObj = new FXVPartsNetworkUnit();
                                    }
                                    else
                                    {
                                        createdBizObj = new FXVPartsIOUnit();
                                    }
                                    break;
                                }
                            //Unknown unit type
                            default:
                                //Now implement non mapped unit
                                createdBizObj = new FXVPartsIOUnit();
                                // Any connector type not listed above gets the I/O unit service.
                                // As a result, a WithoutProfileUnit that has profile info never
                                // ends up with a null service.
                                break;
                        }
                    }
                    break;
            }

            // Null comes back for a power or profile-less unit with no profile info, for a network
            // whose sub-type is unmatched, and for any object type the switch does not list.
            return createdBizObj;
        }

        /// <summary>
        /// Method to create Biz service object for the unit without the profile info.
        /// </summary>
        /// <param name="obj">Data object to create the biz service.</param>
        /// <returns>Created Biz service object.</returns>
        public override IBaseSinglePartsBizService CreatePartsBizService(SCObject obj)
        {
            //Object created
            IBaseSinglePartsBizService createdBizObj = null;
            // The `as` cast yields null both when the profile property is missing and when it has
            // another type. Either case sends power and profile-less units to the common unit
            // service below.
            SCPropertyProfile profProp = obj.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;

            switch (obj.ObjectType)
            {
                //GOT unit
                case ObjectType.GOTSeries:
                    {
                        // This is the same soft-GOT test as in the unit-key overload, but fed from
                        // the object's own series, class, class detail and type fields.
                        Boolean bIsSoftGOT = (new BaseUtilities()).IsSoftGOT(obj.UnitSeries, obj.UnitClass, obj.UnitClassDetail, obj.UnitType);
                        if (!bIsSoftGOT)
                        {
                            createdBizObj = new FXVPartsGOTSeries();
                        }
                        else
                        {
                            createdBizObj = new FXVPartsSoftGOTSeries();
                        }
                        break;
                    }
                //General Unit
                case ObjectType.FXVGeneralUnit:
                    createdBizObj = new FXVPartsGeneralUnit();
                    break;
                //Text box
                case ObjectType.ETEXT:
                    createdBizObj = new FXVPartsTextBox();
                    break;
                //Image
                case ObjectType.Image:
                    createdBizObj = new FXVPartsImage();
                    break;
                //File Path
                case ObjectType.ELINKFILE:
                    createdBizObj = new FXVPartsLinkFile();
                    break;
                case ObjectType.EELLIPSE:
                    createdBizObj = new FXVPartsEllipse();
                    break;
                case ObjectType.Box:
                    createdBizObj = new FXVPartsRectangle();
                    break;
                case ObjectType.ESTRAIGHTLINE:
                    createdBizObj = new FXVPartsLine();
                    break;
                case ObjectType.ENETWORKCABLE:
                    // This direct cast requires every ENETWORKCABLE object to be an
                    // SCNetworkCable. Any other class would throw InvalidCastException here rather
                    // than fall through.
                    if (((SCNetworkCable)obj).NetworkType == NetworkType.SerialCable)
                    {
                        createdBizObj = new FXVPartsSerialCable();
                    }
                    else
                    {
                        createdBizObj = new FXVPartsNetworkCable();
                    }
                    break;
                case ObjectType.MTNetwork:
                    // As in the unit key overload, a CC-Link network gets the CC-Link service; any
                    // other network type maps to the main line service here.
                    if (((SCNetworkBase)obj).NetworkType == NetworkType.ECC_LINK)
                    {
                        createdBizObj = new FXVPartsCCLink();
                    }
                    else
                    {
                        createdBizObj = new FXVPartsMainLine();
                    }
                    break;
                case ObjectType.ECPUUNIT:
                    createdBizObj = new FXVPartsCPUUnit();
                    break;
                case ObjectType.PowerUnit:
                    // Unlike the unit-key overload, a missing profile gives a common unit service
                    // here instead of null.
                    if( profProp == null)
                    {
                        createdBizObj = new FXVPartsCommonUnit();
                    }
                    else
                    {
                        createdBizObj = new FXVPartsPowerUnit();
                    }
                    break;
                case ObjectType.WithoutProfileUnit:
                    if( profProp == null)
                    {
                        createdBizObj = new FXVPartsCommonUnit();
                    }
                    else
                    {
                        // Here the profile's connector type is compared against
                        // ConfigDef.ModuleType values cast to uint. The groups below mirror the
                        // unit-key overload.
                        switch (profProp.ConnectorType)
                        {
                            //Special Function Adapter
                            case (uint)ConfigDef.ModuleType.SpecialFunctionModule:
                            case (uint)ConfigDef.ModuleType.SpecialFunctionModuleTypei:
                            case (uint)ConfigDef.ModuleType.FunctionExtensionModule:
                                createdBizObj = new FXVPartsSpecialAdapter();
                                break;

                            //Bus conversion unit
                            case (uint)ConfigDef.ModuleType.TempByteSTypeExtensionUnit:
                            case (uint)ConfigDef.ModuleType.StandardOutputExtensionUnit:
                                //バス変換ユニット
                                createdBizObj = new FXVPartsBusChangeUnit();
                                break;

                            //Input module or Output module or Input/Output module
                            case (uint)ConfigDef.ModuleType.InputModule:
                            case (uint)ConfigDef.ModuleType.OutputModule:
                            case (uint)ConfigDef.ModuleType.NoConnectorModule:
                            case (uint)ConfigDef.ModuleType.TransistorModule:
                                createdBizObj = new FXVPartsIOUnit();
                                break;

                            //Network module or Input/Output module
                            case (uint)ConfigDef.ModuleType.SerialcommincationModule:
                            case (uint)ConfigDef.ModuleType.Ethernet:
                            case (uint)ConfigDef.ModuleType.CCLinkGeneralPurposeModule:
                            case (uint)ConfigDef.ModuleType.CCLinkPositionModule:
                            {
                                // In this overload, a network unit is recognized by the presence
                                // of a connection-point property, not by the profile's network
                                // interface list. A network-capable module without that property
                                // is treated as plain I/O.
                                SCPropertyConnectionPoint conPoint = obj.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
                                if (null != conPoint)
                                {
                                    createdBizObj = new FXVPartsNetworkUnit();
                                }
                                else
                                {
                                    createdBizObj = new FXVPartsIOUnit();
                                }
                                    break;
                                }
                            //Unknown unit type
                            default:
                                //Now implement non mapped unit
                                createdBizObj = new FXVPartsIOUnit();
                                break;
                        }
                    }
                    break;
            }

            // This returns null only for object types missing from the switch. Power and
            // profile-less units always get some service here.
            return createdBizObj;
        }

        /// <summary>
        /// MultiParts Biz Object
        /// </summary>
        public override IBaseMultiPartsBizService CreateMultiPartsBizService()
        {
            // A new multi-parts service is returned on every call; nothing is cached or shared
            // between callers.
            return new FXVMultiPartsBizService();
        }
        #endregion
        #region "Protected Methods"

        /// <summary>
        /// Method to create Biz service object for the unit without the profile info.
        /// </summary>
        /// <param name="obj">Data object to create the biz service.</param>
        /// <returns>Created Biz service object.</returns>
        public virtual IBaseSinglePartsBizService CreatePartsNotProfileBizService(SCObject obj)
        {
            //Object created
            IBaseSinglePartsBizService createdBizObj = null;

            // CreateNodes calls this method only when the unit-key lookup gave null. It works from
            // the SCObject alone and additionally checks the profile's mapping condition.
            ObjectType objType = obj.ObjectType;

            //Profile property Get
            SCPropertyProfile profProp = obj.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;

            //Return if it is module & power 
            if (null == profProp)
            {
                // With no profile, module and power units still get the common unit service. Every
                // other type gets null.
                if (ObjectType.WithoutProfileUnit == objType || ObjectType.PowerUnit == objType)
                {
                    return new FXVPartsCommonUnit();
                }

                return createdBizObj;
            }

            //ソケットユニット & 中継ユニット only
            if (ProfileCondition.CanMappingRecieveSocket != profProp.ProfileCondition && ProfileCondition.CanMappingRelayhSocket != profProp.ProfileCondition)
            {
                // A profile whose condition is neither CanMappingRecieveSocket nor
                // CanMappingRelayhSocket produces no service, whatever the object type.
                return createdBizObj;
            }

            // The connector type is read once here and is used only by the WithoutProfileUnit
            // branch.
            uint conType = profProp.ConnectorType;

            // Only power and profile-less units are mapped in this switch. Any other type that
            // passed the profile checks still returns null.
            switch (objType)
            {
                // Power unit
                case ObjectType.PowerUnit:
                    // A power unit whose profile passed the socket check gets the power unit
                    // service without its connector type being looked at.
                    createdBizObj = new FXVPartsPowerUnit();
                    break;

                // Without profile unit
                case ObjectType.WithoutProfileUnit:
                    switch (conType)
                    {
                        //Special Function Adapter
                        case (uint)ConfigDef.ModuleType.SpecialFunctionModule:
                        case (uint)ConfigDef.ModuleType.SpecialFunctionModuleTypei:
                        case (uint)ConfigDef.ModuleType.FunctionExtensionModule:
                            createdBizObj = new FXVPartsSpecialAdapter();
                            break;

                        //Bus conversion unit
                        case (uint)ConfigDef.ModuleType.TempByteSTypeExtensionUnit:
                        case (uint)ConfigDef.ModuleType.StandardOutputExtensionUnit:
                            createdBizObj = new FXVPartsBusChangeUnit();
                            break;
                        
                        //Input module or Output module or Input/Output module
                        case (uint)ConfigDef.ModuleType.InputModule:
                        case (uint)ConfigDef.ModuleType.OutputModule:
                        case (uint)ConfigDef.ModuleType.NoConnectorModule:
                        case (uint)ConfigDef.ModuleType.TransistorModule:
                            createdBizObj = new FXVPartsIOUnit();
                            break;
                        
                        //Network module or Input/Output module
                        case (uint)ConfigDef.ModuleType.SerialcommincationModule:
                        case (uint)ConfigDef.ModuleType.Ethernet:
                        case (uint)ConfigDef.ModuleType.CCLinkGeneralPurposeModule:
                        case (uint)ConfigDef.ModuleType.CCLinkPositionModule:
                        {
                            // As in the override above, the connection-point property alone
                            // chooses between the network unit service and the I/O unit service.
                            SCPropertyConnectionPoint conPoint = obj.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
                            if (null != conPoint)
                            {
                                createdBizObj = new FXVPartsNetworkUnit();
                            }
                            else
                            {
                                createdBizObj = new FXVPartsIOUnit();
                            }
                            break;
                        }
                        //Unknown unit type
                        default:
                            //Now implement non mapped unit
                            createdBizObj = new FXVPartsIOUnit();
                            // An unlisted connector type falls back to the I/O unit service, so a
                            // profile-less unit that reaches this switch always gets a service.
                            break;
                    }
                    break;
            }

            // The result is null when the type is not handled or when the profile checks above
            // returned early.
            return createdBizObj;
        }
        #endregion
    }
}
