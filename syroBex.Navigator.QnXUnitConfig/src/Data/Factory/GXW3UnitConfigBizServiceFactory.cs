/*
 * Picks the parts business service for a unit in the GXW3 form of the unit configuration. One
 * overload decides from a data object and its profile property, and the other from the unit info
 * and profile config info that the data manager holds for a unit key. In both, a CPU unit gets the
 * M2G service only when its communication interface type ID is exactly "M2G_Series". The unit-key
 * overload also handles special, power, network and I/O units itself, and both overloads pass
 * every other case to the base factory.
 */
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.Config.Data;

namespace syroBex.Navigator.QnXUnitConfig.Data.Factory
{
    public class GXW3UnitConfigBizServiceFactory : QnXUnitConfigBizServiceFactory
    {
        public GXW3UnitConfigBizServiceFactory()
        {
        }

        /// <summary>
        /// For CPU units the profile's CommIFTypeID picks the M2G service; every other object type
        /// falls back to the base factory.
        /// </summary>
        public override IBaseSinglePartsBizService CreatePartsBizService(SCObject obj)
        {
            IBaseSinglePartsBizService bizService = null;
            // The profile property may be absent or of another class; the as cast then gives null,
            // and the CPU branch treats that as not M2G.
            SCPropertyProfile propertyProfile = obj.GetPropertyInfo(PropertyType.OP_PROFILE_SC) as SCPropertyProfile;
            if (ObjectType.ECPUUNIT == obj.ObjectType)
            {
                // String == compares by value, so a null type ID just fails the match and the GXW3
                // CPU service is used.
                if (propertyProfile != null && "M2G_Series" == propertyProfile.CommIFTypeID)
                {
                    bizService = new QnXPartsM2GCPUUnit();
                }
                else
                {
                    bizService = new GXW3PartsCPUUnit();
                }
            }
            else
            {
                bizService = base.CreatePartsBizService(obj);
            }
            return bizService;
        }

        public override IBaseSinglePartsBizService CreatePartsBizService(UnitKey unitKey)
        {
            IBaseSinglePartsBizService bizService = null;
            // The as cast gives null for any other manager type, and the lookups below would then
            // throw NullReferenceException.
            QnXUnitConfigDataManager qnxUnitConfigDataManager = m_DataManager as QnXUnitConfigDataManager;
            // An unknown key makes info null, so the switch on its object type throws.
            QnXUnitInfo info = qnxUnitConfigDataManager.GetUnitInfo(unitKey);
            // Profile config info can be null; the CPU and I/O cases check it before reading its
            // fields.
            ProfileQnXConfigUnitInfo qnxConfigUnitInfo = qnxUnitConfigDataManager.GetQnXConfigUnitInfo(unitKey);
            switch (info.ObjectType)
            {
                case ObjectType.ECPUUNIT:
                    if (qnxConfigUnitInfo != null && "M2G_Series" == qnxConfigUnitInfo.CommIFTypeID)
                    {
                        bizService = new QnXPartsM2GCPUUnit();
                    }
                    else
                    {
                        bizService = new GXW3PartsCPUUnit();
                    }
                    break;
                case ObjectType.OT_SPUNIT:
                case ObjectType.OT_POWERUNIT:
                    bizService = new GXW3PartsGeneralUnitForBaseUnit();
                    break;
                case ObjectType.ENETWORKUNIT:
                    bizService = new GXW3PartsNetworkUnit();
                    break;
                case ObjectType.OT_IOUNIT:
                    // With no profile config info, an I/O unit gets the GXW3 I/O service, the same
                    // as an unlisted device category.
                    if (qnxConfigUnitInfo != null)
                    {
                        // 汎用デバイスCHK
                        switch (qnxConfigUnitInfo.DeviceCategoryID)
                        {
                            case 16384: // 電源ユニット
                                bizService = new QnXPartsPowerUnit();
                                break;
                            case 32768: // CPユニット
                                bizService = new QnXPartsUnit();
                                break;
                            default: // その他ユニット
                                bizService = new GXW3PartsIOUnit();
                                break;
                        }
                    }
                    else
                    {
                        bizService = new GXW3PartsIOUnit();
                    }
                    break;
                default:
                    bizService = base.CreatePartsBizService(unitKey);
                    break;
            }
            return bizService;
        }

    }
}
