/*
 * Keeps only the objects whose hidden type is not NONE, orders them for drawing, and traces the
 * chain of extension bases that leads out from the base unit. All of this is done in the
 * constructor, in a fixed order. It indexes the objects by id and builds an undirected graph from
 * cables whose endpoints exist. It then sorts the non-cable objects and ordinary cables, and
 * appends at the end the cables that touch an undrawn object. Last, it walks the graph from the
 * base unit. Callers can then mark objects and collect the changed ones.
 */
using System.Collections;
using System.Collections.Generic;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.QnXUnitConfig;
using syroBex.Navigator.QnXUnitConfig.Utility;

namespace syroBex.Navigator.QnXUnitConfig
{
    /// <summary>
    /// SCÉIÉuÉWÉFÉNÉgï‚ê≥ÉNÉâÉX
    /// </summary>
    public class SCObjectAdjustment
    {
        /// <summary>
        /// Id of the last Slot object seen. If there is none it stays 0, and the route walk then
        /// starts from id 0.
        /// </summary>
        public uint baseUnitId = 0U;
        public List<SCObject> target = new List<SCObject>();
        /// <summary>
        /// Extension base ids in the order MakeBaseUnitRoute reaches them along the cable chain
        /// from the base unit.
        /// </summary>
        public List<uint> exbaseIdList = new List<uint>();
        public List<uint> mountUnitIdList = new List<uint>();
        public List<uint> updateObjectIdList = new List<uint>();
        public Dictionary<uint, SCObject> allIdObjectMap = new Dictionary<uint, SCObject>();
        /// <summary>
        /// Ids of objects whose DrawOrder is -1. Only the keys are read; each value is always 0.
        /// </summary>
        public Dictionary<uint, int> draworderNoneMap = new Dictionary<uint, int>();
        /// <summary>
        /// Every EEXBASEUNIT id starts mapped to 0. MakeBaseUnitRoute then maps each id on the
        /// route to the id before it.
        /// </summary>
        public Dictionary<uint, uint> exBaseUnitMap = new Dictionary<uint, uint>();
        public Dictionary<uint, UnitKey> idKeyMap = new Dictionary<uint, UnitKey>();
        public Dictionary<uint, SCNetworkCable> cableIdMap = new Dictionary<uint, SCNetworkCable>();

        public SCObjectAdjustment(List<SCObject> targetSrc)
        {
            foreach (SCObject scObject in targetSrc)
            {
                ObjectType hiddenType = GXW3UnitConfigDefine.HIDE_OBJECT_TYPES.IsHiddenType(scObject);
                if (ObjectType.NONE != hiddenType)
                {
                    uint objectId = scObject.ObjectID;
                    // Dictionary.Add throws if two kept objects share an ObjectID.
                    this.allIdObjectMap.Add(objectId, scObject);
                    if (-1 == scObject.DrawOrder)
                    {
                        this.draworderNoneMap.Add(objectId, 0);
                    }

                    if (ObjectType.Slot == hiddenType) //base
                    {
                        this.baseUnitId = objectId;
                        continue;
                    }
                    else if (ObjectType.EEXBASEUNIT == hiddenType) //exbase
                    {
                        this.exBaseUnitMap.Add(objectId, 0);
                        continue;
                    }
                    else if ( //mount
                        ObjectType.Module == hiddenType
                        || ObjectType.Module2CH == hiddenType
                        || ObjectType.Module4CH == hiddenType
                        || ObjectType.RackDevice == hiddenType
                        || ObjectType.IOConfigurationModule == hiddenType
                        || ObjectType.Device == hiddenType)
                    {
                        this.mountUnitIdList.Add(objectId);
                    }
                }
            }
            Dictionary<uint, List<uint>> connectGraph = new Dictionary<uint, List<uint>>();
            foreach (SCObject scObject in this.allIdObjectMap.Values)
            {
                uint objectId = scObject.ObjectID;
                SCNetworkCable networkCable = scObject as SCNetworkCable;
                bool isUpper = false;
                // A non-cable object makes CheckCable return false with isUpper false, so it goes
                // into target. A cable that names a nonzero endpoint id not found in the map
                // returns true and is dropped from both collections.
                if (!this.CheckCable(networkCable, connectGraph, ref isUpper))
                {
                    if (isUpper)
                    {
                        this.cableIdMap.Add(objectId, networkCable);
                    }
                    else
                    {
                        this.target.Add(scObject);
                    }
                }
            }

            OrderDuplicationCompare comparer = new OrderDuplicationCompare();
            // The sort happens before the upper cables are appended, so those cables always come
            // after every sorted object.
            this.target.Sort(comparer);
            foreach (SCNetworkCable networkCable in this.cableIdMap.Values)
            {
                this.target.Add(networkCable);
            }

            this.MakeBaseUnitRoute(connectGraph);
        }

        protected bool CheckCable(SCNetworkCable line, Dictionary<uint, List<uint>> connectGraph, ref bool isUpper)
        {
            bool result = false;
            if (null == line)
            {
                return result;
            }

            uint objectId1 = line.ObjectID1;
            uint objectId2 = line.ObjectID2;
            SCObject object1 = this.GetObject(objectId1);
            SCObject object2 = this.GetObject(objectId2);
            // An endpoint id of 0 counts as absent on purpose, not as missing, so it does not
            // cause the cable to be dropped.
            result = (0 < objectId1 && null == object1) || (0 < objectId2 && null == object2);
            // Reduces to: the cable itself has DrawOrder -1, or an existing endpoint object has
            // DrawOrder -1.
            isUpper = !((-1 != ((SCObject)line).DrawOrder) && ((null == object1) || (-1 != object1.DrawOrder))) || ((null != object2) && (-1 == object2.DrawOrder));
            // An edge is recorded in both directions only when both endpoints exist.
            if (null != object1 && null != object2)
            {
                List<uint> neighbOrList1 = this.GetNeighborList(objectId1, connectGraph);
                List<uint> neighbOrList2 = this.GetNeighborList(objectId2, connectGraph);

                neighbOrList1.Add(objectId2);
                neighbOrList2.Add(objectId1);
            }
            return result;
        }

        /// <summary>
        /// ÉIÉuÉWÉFÉNÉgñºÇÃíTçıÅ∆éÊìæ
        /// </summary>
        public SCObject GetObject(uint id)
        {
            SCObject foundObject = null;
            this.allIdObjectMap.TryGetValue(id, out foundObject);
            return foundObject;
        }

        /// <summary>
        /// ï‚èïÅÖÉLÅ[åãçáÇÃîΩâf
        /// </summary>
        public void SetUpdatedSlotConnection(SCObject updatedObject)
        {
            // Duplicates are allowed. GetUpdatedObjects still adds each target object at most
            // once.
            this.updateObjectIdList.Add(updatedObject.ObjectID);
        }

        /// <summary>
        /// çXêVåÉèäéÊìæ
        /// </summary>
        public int GetUpdatedObjects(List<SCObject> updatedObjects)
        {
            int countObj = this.target.Count;
            for (int index = 0; index < countObj; ++index)
            {
                SCObject targetOb = this.target[index];
                uint id = targetOb.ObjectID;
                if ((this.draworderNoneMap.ContainsKey(id)) || (this.cableIdMap.ContainsKey(id)) || (this.updateObjectIdList.Contains(id)))
                {
                    updatedObjects.Add(targetOb);
                }
            }
            // Returns the list's total count, which includes any entries the caller put in before
            // the call.
            return updatedObjects.Count;
        }

        /// <summary>
        /// çƒê—ï˚ÉãÅ[ÉgÇÃâ¸çP
        /// </summary>
        public void MakeBaseUnitRoute(Dictionary<uint, List<uint>> connectGraph)
        {
            uint prevId = this.baseUnitId;
            List<uint> neighbOrList = this.GetNeighborList(prevId, connectGraph);
            uint firstId = ((0 < neighbOrList.Count) ? neighbOrList[0] : 0);
            // The loop stops on id 0 (no further neighbor), on a return to the base, or on an id
            // already visited, so a cycle cannot loop forever. Example: with edges 10–20 and 20–30
            // and base 10, the list becomes [20, 30], with 20→10 and 30→20.
            while (0U < firstId && firstId != this.baseUnitId && !this.exbaseIdList.Contains(firstId))
            {
                this.exbaseIdList.Add(firstId);
                this.exBaseUnitMap[firstId] = prevId;
                neighbOrList = this.GetNeighborList(firstId, connectGraph);
                // Skips the node just left so the walk moves forward. Find returns 0 when there is
                // no other neighbor, which ends the loop.
                firstId = neighbOrList.Find(item => { return item != prevId; });
                // The node just added becomes the predecessor for the next step.
                prevId = this.exbaseIdList[this.exbaseIdList.Count - 1];
            }
        }

        /// <summary>
        /// ê⁄ë±ÉäÉXÉgÇÃéÊìæÅ™Ç»Ç¢èÍçáÇÕê∂ê¨
        /// </summary>
        public List<uint> GetNeighborList(uint id, Dictionary<uint, List<uint>> connectGraph)
        {
            if (!connectGraph.ContainsKey(id))
            {
                // This lookup adds an empty entry to the shared graph when the id is not yet in
                // it.
                connectGraph.Add(id, new List<uint>());
            }
            return connectGraph[id];
        }
    }

    /// <summary>
    /// É\Å[Égë´ÇÃÉRÉìÉpÉ@ÉåÅ[É^Åi ï`âÊèáÇ…ÇÊÇÁÇ∫/ñºè¡å˘Åˋ
    /// </summary>
    public class OrderDuplicationCompare : IComparer<SCObject>
    {
        public int Compare(SCObject objA, SCObject objB)
        {
            // Casting -1 to uint gives uint.MaxValue, so objects with DrawOrder -1 sort after all
            // drawn ones.
            uint orderA = (uint)((null != objA) ? objA.DrawOrder : -1);
            uint orderB = (uint)((null != objB) ? objB.DrawOrder : -1);
            int orderResult = this.ConvertCompareResult(orderA, orderB);
            if (0 == orderResult)
            {
                // Ties on draw order fall back to ObjectID, so equal orders still come out in the
                // same order every time.
                orderResult = this.ConvertCompareResult(objA.ObjectID, objB.ObjectID);
            }
            return orderResult;
        }

        private int ConvertCompareResult(uint valA, uint valB)
        {
            return (valA < valB) ? -1 : (valA == valB) ? 0 : 1;
        }
    }
}
