/*
 * Chooses and creates the business-service object for a diagram part. The UnitType overload asks
 * the data manager for the unit's info, then maps its ObjectType to a concrete service class; for
 * network cables it also uses the cable sub-type. The SCObject overload handles a few network
 * modules and I/O units directly from the object. Otherwise it builds a UnitType from the object
 * and defers to the first overload. DataManager must be assigned before any lookup, since the
 * constructor leaves it null, and a null result means no service class is mapped for the part.
 */
using System;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.ConfigBase.Factory {
    /// <summary>
    /// Subclasses can override either CreatePartsBizService overload to change the mapping. Because
    /// the SCObject overload calls the UnitType overload as a virtual call, overriding the UnitType
    /// overload also changes the SCObject overload's fallback.
    /// </summary>
    [Serializable]
    public class BizServiceFactory {
        #region  Public Property 
        /// <summary>
        /// vpefBꊇǖicXwyуCX^Xj
        /// </summary>
        public AbstractDataManager DataManager {
            get {
                return m_DataManager;
            }
            set {
                // m_DataManagerݒ
                m_DataManager = value;
            }
        }
        #endregion

        #region  Private Field 
        /// <summary>
        /// vpefBꊇǖiXwj
        /// </summary>
        protected AbstractDataManager m_DataManager;
        #endregion

        #region  Constructor 
        /// <summary>
        /// RXgN^
        /// </summary>
        public BizServiceFactory() {

            // g[HꊇǖiXwݒ
            m_DataManager = null;
        }
        #endregion

        #region  Public Method 
        /// <summary>
        /// bizService̐
        /// </summary>
        /// <param name="unitType">
        /// ڋszbguCMbgItCgݒ~[WOberl
        /// </param>
        /// <returns>
        /// bizService
        /// </returns>
        public virtual IBaseSinglePartsBizService CreatePartsBizService(UnitType unitType) {
            // Stays null when the unit info is missing or the object type has no case below, so
            // callers must handle a null service.
            IBaseSinglePartsBizService partsBizService = null;

            // Xybgv[^CO
            AbstractUnitInfo unitInfo = m_DataManager.GetSpecificUntiInfo(unitType);
            if (unitInfo == null) {
                return partsBizService;
            }

            // bizService̍쐬
            ObjectType objectType = unitInfo.ObjectType;
            // Several object types share one class: ECPUUNIT and EBASELESSCPUUNIT both give
            // PartsCPUUnit, CCIEB and CCIEBLSlave both give PartsExtendUnit, and EGENERALUNIT and
            // BuiltInCCIEB both give PartsGeneralUnit.
            switch (objectType) {
                case ObjectType.ECPUUNIT:
                case ObjectType.EBASELESSCPUUNIT:
                    partsBizService = new PartsCPUUnit();
                    break;
                case ObjectType.OPT:
                    partsBizService = new PartsOptionUnit();
                    break;
                case ObjectType.END:
                    partsBizService = new PartsEndUnit();
                    break;
                case ObjectType.PSU:
                    partsBizService = new PartsPowerUnit();
                    break;
                case ObjectType.IO:
                    partsBizService = new PartsIOUnit();
                    break;
                case ObjectType.CCIEB:
                case ObjectType.CCIEBLSlave:
                    partsBizService = new PartsExtendUnit();
                    break;
                case ObjectType.RECordASLink:
                    partsBizService = new PartsASLink();
                    break;
                case ObjectType.EGOTUNIT:
                    // Only a unit whose Series and Class both equal the keys derived from
                    // OBJ_CL_L_GOT2000_SERIES is split further by IsSoftGOT, which also checks
                    // ClassDetail and Type. A unit matching on Series alone falls through to
                    // BasePartsGOTSeries.
                    if ((long)MSFDefServiceMgr.GetKeySeries(MSFDefServiceMgr.OBJ_CL_L_GOT2000_SERIES) == unitType.Series &&
                        (long)MSFDefServiceMgr.GetKeyClass(MSFDefServiceMgr.OBJ_CL_L_GOT2000_SERIES) == unitType.Class) {
                        BaseUtilities baseUtl = new BaseUtilities();
                        if (baseUtl.IsSoftGOT(unitType.Series, unitType.Class, unitType.ClassDetail, unitType.Type)) {
                            partsBizService = new BasePartsSoftGOTSeries(); // SoftGOTJeSeries
                        } else {
                            partsBizService = new PartsGOT2xSeries();
                        }
                    } else {
                        partsBizService = new BasePartsGOTSeries();
                    }
                    break;
                case ObjectType.EGENERALUNIT:
                    partsBizService = new PartsGeneralUnit();
                    break;
                case ObjectType.ETEXT:
                    partsBizService = new PartsTextBox();
                    break;
                case ObjectType.EBITMAP:
                    partsBizService = new PartsImage();
                    break;
                case ObjectType.ImageFile:
                    partsBizService = new PartsLinkFile();
                    break;
                case ObjectType.EELLIPSE:
                    partsBizService = new PartsEllipse();
                    break;
                case ObjectType.ERECTANGLE:
                    partsBizService = new PartsRectangle();
                    break;
                case ObjectType.ESTRAIGHTLINE:
                    partsBizService = new PartsLine();
                    break;
                case ObjectType.ENETWORKCABLE:
                    // ObjectSubInfo is read as a NetworkType. Both Ethernet layouts give
                    // PartsBusCable, SERIALBUS gives PartsSerialCable, ECC_IE_CONTROL leaves the
                    // result null, and any other value gives PartsNetworkCable.
                    switch ((NetworkType)unitInfo.ObjectSubInfo) {
                        case NetworkType.ETHERNET_1xN:
                        case NetworkType.ETHERNET_NxN:
                            partsBizService = new PartsBusCable();
                            break;
                        case NetworkType.SERIALBUS:
                            partsBizService = new PartsSerialCable();
                            break;
                        case NetworkType.ECC_IE_CONTROL:
                            break;
                        default:
                            partsBizService = new PartsNetworkCable();
                            break;
                    }
                    break;
                case ObjectType.NetworkModule:
                    partsBizService = new BasePartsMainLine();
                    break;
                case ObjectType.BuiltInCCIEB:
                    partsBizService = new PartsGeneralUnit();
                    break;
            }

            return partsBizService;
        }

        /// <summary>
        /// bizService̐
        /// </summary>
        /// <param name="obj">
        /// bizServicëpIuWFNg
        /// </param>
        /// <returns>
        /// bizService
        /// </returns>
        public virtual IBaseSinglePartsBizService CreatePartsBizService(SCObject obj) {
            IBaseSinglePartsBizService partsBizService = null;

            ObjectType objectType = obj.ObjectType;
            // Only these objects get a service here: NetworkModule objects of type ECC_LINK,
            // ECC_IE_FIELD or ECC_IE_FIELD_EX, and IO objects of baseless type CCLaTypeQY or
            // CCAT192Slave. For example, a NetworkModule of another network type stays null here;
            // the fallback below then yields BasePartsMainLine if its unit info reports
            // ObjectType.NetworkModule.
            switch (objectType) {
                // The cast assumes every object reporting NetworkModule is an SCNetworkBase; any
                // other class throws InvalidCastException.
                case ObjectType.NetworkModule:
                    // lbgR[obizServicĩIuWFNg݂
                    switch (((SCNetworkBase)obj).NetworkType) {
                        // CCLink
                        case NetworkType.ECC_LINK:
                            partsBizService = new PartsCCLink();
                            break;
                        // CCIE Field
                        case NetworkType.ECC_IE_FIELD:
                            partsBizService = new PartsCCIEField();
                            break;
                        // CCIE Field Ex
                        case NetworkType.ECC_IE_FIELD_EX:
                            partsBizService = new PartsCCIEFieldEx();
                            break;
                    }
                    break;
                // Casts to SCBaselessUnit, so an IO object of another class throws
                // InvalidCastException.
                case ObjectType.IO:
                    // RbgIIㄗbgg
                    BaselessUnitType baselessUnitType = ((SCBaselessUnit)obj).BaselessUnitType;
                    if (baselessUnitType == BaselessUnitType.CCLaTypeQY ||
                        baselessUnitType == BaselessUnitType.CCAT192Slave) {
                        partsBizService = new PartsNetworkUnit();
                    }
                    break;
            }

            // Falls back to the unit-type lookup, which needs DataManager to be set and may itself
            // return null.
            if (partsBizService == null) {
                // XybgvO CO
                UnitType specificUnitType = new UnitType(obj);
                partsBizService = CreatePartsBizService(specificUnitType);
            }

            return partsBizService;
        }

        /// <summary>
        /// {bizService̐
        /// </summary>
        /// <returns>
        /// {bizService
        /// </returns>
        public virtual IBaseMultiPartsBizService CreateMultiPartsBizService() {
            IBaseMultiPartsBizService multiPartsBizService = null;

            // A new BaseMultiPartsBizService is returned on every call; DataManager plays no part
            // in it.
            multiPartsBizService = new BaseMultiPartsBizService();

            return multiPartsBizService;
        }
        #endregion
    }
}
