using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.FXVUnitConfig
{
    public partial class FXVUnitConfigControl
    {
        /// <summary>
        /// Registers a unit's information in the data manager before the unit is created: its unit
        /// list entry, and for a profile unit the profile the host hands over (or, for a unit whose
        /// profile is missing, the pasted object itself).
        /// </summary>
        /// <param name="unitKey">Key of the unit</param>
        /// <param name="bProfileUnit">true for a profile unit</param>
        /// <param name="objNotProfile">The object that stands for a missing profile, or null</param>
        protected virtual void SetCreateUnitInfo(UnitKey unitKey, bool bProfileUnit, SCObject objNotProfile)
        {
            if (null == FXVDataManager.GetUnitListAllInfo(unitKey) && null == objNotProfile)
            {
                SharedUnitListAllInfo sharedUnitListAllInfo = configModel.UserControlDiagram.GetUnitListAllInfo(unitKey, bProfileUnit);
                if (null != sharedUnitListAllInfo)
                {
                    FXVDataManager.AddSharedUnitListAllInfo(unitKey, sharedUnitListAllInfo);
                }
            }

            if (!bProfileUnit)
            {
                return;
            }
            if (null == objNotProfile)
            {
                ProfileFXVConfigUnitInfo profileUnitInfo = GetFXVConfigUnitInfo(unitKey);
                FXVDataManager.ProfileFXVConfigUnitInfo[unitKey] = profileUnitInfo;
                FXVDataManager.AddUnitInfo(unitKey, profileUnitInfo);
            }
            else
            {
                FXVDataManager.AddNotProfileUnitInfo(unitKey, objNotProfile);
            }
        }

        /// <summary>
        /// Makes the unit key of a unit list entry.
        /// </summary>
        /// <param name="info">Unit list entry</param>
        /// <param name="unitKey">Key of the unit</param>
        private void GetUnitKey(SharedUnitListAllInfo info, out UnitKey unitKey)
        {
            unitKey = new UnitKey();
            unitKey.Series = info.Series;
            unitKey.Class = info.Class;
            unitKey.ClassDetail = info.ClassDetail;
            unitKey.Type = info.Type;
            unitKey.VendorCodeType = (int)info.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDORCODETYPE).NumericValue;
            unitKey.VendorCode = (int)info.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDORCODE).NumericValue;
            unitKey.FormName = info.Text;
            unitKey.UnitConfigurationID = info.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNITCONFIGURATIONID).StringValue;
            unitKey.UnitVersion = info.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNITVERSION).StringValue;
        }

        /// <summary>
        /// Sets new object IDs on the nodes and records each replaced ID (old ID, new ID).
        /// </summary>
        /// <param name="nodeCollection">Nodes that get object IDs</param>
        /// <param name="dicAllocationInfo">Receives old ID to new ID</param>
        protected void GetObjectID(NodeCollection nodeCollection, ref Dictionary<uint, uint> dicAllocationInfo)
        {
            List<SCObject> objects = new List<SCObject>();
            foreach (Node node in nodeCollection)
            {
                if (node is BaseGroup)
                {
                    foreach (Node child in (node as Group).Nodes)
                    {
                        objects.Add(((IBaseShapeIF)child).BizService.PartsAttributes.GetObject());
                    }
                }
                else if (!(node is BaseText))
                {
                    objects.Add(((IBaseShapeIF)node).BizService.PartsAttributes.GetObject());
                }
            }
            List<uint> oldIDs = objects.ConvertAll(obj => obj.ObjectID);

            GetObjectID(nodeCollection);

            for (int i = 0; i < objects.Count; i++)
            {
                if (0 != oldIDs[i])
                {
                    dicAllocationInfo[oldIDs[i]] = objects[i].ObjectID;
                }
            }
        }

        /// <summary>
        /// Takes every unit out of its group, keeping each under its index in the group so that
        /// the units can be put back after the unit change.
        /// </summary>
        /// <param name="parentGroup">Group the units belong to</param>
        /// <param name="dictionaryNodes">Receives the detached units by index</param>
        private void DetachAllUnit(BaseGroup parentGroup, Dictionary<int, Node> dictionaryNodes)
        {
            List<Node> units = new List<Node>();
            foreach (Node node in parentGroup.Nodes)
            {
                units.Add(node);
            }
            for (int i = 0; i < units.Count; i++)
            {
                dictionaryNodes[i] = units[i];
                parentGroup.RemoveChild(units[i]);
            }
        }
    }
}
