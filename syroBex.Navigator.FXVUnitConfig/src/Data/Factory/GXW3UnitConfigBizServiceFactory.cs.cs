using System;
using System.Linq;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.FXVData;
using syroBex.Navigator.DiagramCommon.BizServices;

using syroBex.Navigator.DiagramCommon.FXVBizServices;

namespace syroBex.Navigator.FXVUnitConfig.Data.Factory
{
    /// <summary>
    /// Biz service factory for the GXW3 controller family; it overrides only the CPU, power unit
    /// and module cases and passes every other object type to the FXV base factory.
    /// </summary>
    public class GXW3UnitConfigBizServiceFactory : FXVUnitConfigBizServiceFactory
    {
        /// <summary>
        /// Module type of the special function adapter.
        /// </summary>
        private const uint SpecialFunctionAdapterModuleType = 161;

        /// <summary>
        /// Module type of the function extension adapter.
        /// </summary>
        private const uint FunctionExtensionAdapterModuleType = 177;

        /// <summary>
        /// Module type of the simple motion module.
        /// </summary>
        private const uint SimpleMotionModuleType = 128;

        #region "Public Methods"
        /// <summary>
        /// Method to create Biz service object for the unit object without the profile info.
        /// </summary>
        /// <param name="obj">Data object to create the biz service.</param>
        /// <returns>Created Biz service object.</returns>
        public override IBaseSinglePartsBizService CreatePartsBizService(SCObject obj)
        {
            //Object created
            IBaseSinglePartsBizService createdBizObj = null;

            //Base unit & unit & Fan unit are created from these units.
            if (ObjectType.ECPUUNIT == obj.ObjectType)
            {
                // CPU and power unit always get the GXW3 services here, with no check for profile
                // info, unlike the unit key overload below.
                createdBizObj = new GXW3PartsCPUUnit();
            }
            else if (ObjectType.PowerUnit == obj.ObjectType)
            {
                createdBizObj = new GXW3PartsPowerUnit();
            }
            else
            {
                // Every other object type falls through to the FXV mapping, so shapes, cables and
                // networks behave as they do in the base factory.
                createdBizObj = base.CreatePartsBizService(obj);
            }

            //Object return
            return createdBizObj;
        }

        /// <summary>
        ///  Method to create Biz service object for the unit based on the unit key.
        /// </summary>
        /// <param name="unitKey">Unit key which identifies the unit in the database.</param>
        /// <returns>Created Biz service object.</returns>
        public override IBaseSinglePartsBizService CreatePartsBizService(UnitKey unitKey)
        {
            //Object created
            IBaseSinglePartsBizService createdBizObj = null;

            //Data Manager for accessing the db
            FXVUnitConfigDataManager dbManager = this.DataManager as FXVUnitConfigDataManager;

            //Get the unit from the db to fiogure whether this unit should be mapped
            FXVUnitInfo unitInfo = dbManager.GetUnitInfo(unitKey);

            // Profile info may be null; a null result picks the general unit service for power
            // units and modules instead of the profile-based service.
            ProfileFXVConfigUnitInfo profConfigUnitInfo = dbManager.GetFXVConfigUnitInfo(unitKey);

            // unitInfo is dereferenced without a null check, so the unit key must already exist in
            // the data store.
            ObjectType objType = unitInfo.ObjectType;

            //Based on the object type and its sub info create the corresponding biz service.
            //Power Unit
            if (ObjectType.PowerUnit == objType)
            {
                //If profile info is null then create the biz service as General Unit.
                if (profConfigUnitInfo == null)
                {
                    createdBizObj = new GXW3PartsGeneralUnit();
                }
                else
                {
                    createdBizObj = new GXW3PartsPowerUnit();
                }
            }
            else if (ObjectType.WithoutProfileUnit == objType)
            {
                //If profile info is null then create the biz service as General Unit.
                if (profConfigUnitInfo == null)
                {
                    createdBizObj = new GXW3PartsGeneralUnit();
                }
                else
                {
                    // GXW3 branches on the profile module type, while the base factory branches on
                    // the connector type.
                    uint moduleType = profConfigUnitInfo.ModuleType;

                    switch (moduleType)
                    {
                        //Special Function Adapter
                        case SpecialFunctionAdapterModuleType:
                        //機能拡張アダプタ
                        case FunctionExtensionAdapterModuleType:
                            createdBizObj = new GXW3PartsSpecialAdapter();
                            break;

                        //Simple Motion Module
                        case SimpleMotionModuleType:
                            // A simple motion module that exposes any network interface is treated
                            // as a network unit, so it takes the same path as the default case.
                            if (0 < profConfigUnitInfo.NetworkIFArray.Count)
                            {
                                createdBizObj = new GXW3PartsNetworkUnit();
                            }
                            else
                            {
                                createdBizObj = new GXW3PartsSimpleMotionUnit();
                            }
                            break;
                        //Network Module
                        default:
                            // Any module type not listed above becomes a network unit when it has
                            // at least one network interface and an IO unit otherwise; an empty
                            // interface array counts as none.
                            if (0 < profConfigUnitInfo.NetworkIFArray.Count)
                            {
                                createdBizObj = new GXW3PartsNetworkUnit();
                            }
                            else
                            {
                                createdBizObj = new GXW3PartsIOUnit();
                            }
                            break;
                    }
                }
            }
            else if (ObjectType.ECPUUNIT == objType)
            {
                // CPU is checked after the module cases, but the order does not matter because
                // every branch tests a different object type.
                createdBizObj = new GXW3PartsCPUUnit();
            }
            else
            {
                //create based on the object type
                createdBizObj = base.CreatePartsBizService(unitKey);
            }

            // Callers must handle a null result, since the base mapping can return null, for
            // example for a power unit without profile info.
            return createdBizObj;
        }
        #endregion
    }
}
