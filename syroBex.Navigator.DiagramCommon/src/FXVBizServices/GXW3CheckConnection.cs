/*
 * Enforces a 128-part ceiling on a GXW3 diagram before parts are added, on top of the inherited
 * connection checks. CheckUnitCountOver flattens both the nodes being added and the model's
 * current nodes with DeCompositionNodes. It then counts branch and power objects and units of the
 * four listed module types in one running total. On the first count above the limit it stores an
 * error object on the model through ModelGxw3 and returns 1; otherwise it defers to the base
 * check. ModelGxw3 holds the model captured by the latest call, so it is null before the first
 * one.
 */
using System;
using System.Collections.Generic;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    [Serializable]
    public class GXW3CheckConnection : FXVCheckConnection
    {
        #region メンバ

        /// <summary>
        /// Set from Model on each CheckUnitCountOver call and read back through ModelGxw3 to attach
        /// the error.
        /// </summary>
        private BaseModel m_Model = null;

        #endregion

        #region プロパティ

        protected internal BaseModel ModelGxw3
        {
            get { return m_Model; }
        }
        
        #endregion

        #region メソッド

        /// <summary>
        /// パーツ数超えチェック
        /// </summary>
        /// <param name="addNodes"></param>
        /// <returns></returns>
        public override Int32 CheckUnitCountOver(NodeCollection addNodes)
        {
            if (addNodes == null)
            {
                throw new ArgumentNullException();
            }

            // Captured here so that ModelGxw3 points at the current model when the error is stored
            // below.
            m_Model = (BaseModel)Model;

            // Added nodes are counted first and existing nodes second, both into the same counter
            // i, so the limit covers the combined diagram.
            NodeCollection addAll = DeCompositionNodes(addNodes);
            NodeCollection targetAll = DeCompositionNodes(Model.Nodes);

            Int32 i = 0;
            //最大パーツ数計算
            foreach (Node node in addAll)
            {
                // Every node must implement IBaseShapeIF, or the cast throws InvalidCastException.
                // Branches and power objects count one each. Other objects count only if their
                // profile is a ProfileFXVConfigUnitInfo with one of the listed module types.
                switch (((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType)
                {
                    case ObjectType.OBJ_BRANCH:
                        ++i;
                        break;
                    case ObjectType.OBJ_POWER:
                        ++i;
                        break;
                    default:
                        // A null profile or an unlisted module type adds nothing to the count.
                        ProfileFXVConfigUnitInfo pUnitInfo = ((IBaseShapeIF)node).BizService.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
                        if (pUnitInfo != null)
                        {
                            switch (pUnitInfo.ModuleType)
                            {
                                case 0x00000041: //CPU
                                case 0x00000080: //I_O
                                case 0x000000a1: //INTELLIGENCE
                                case 0x000000B1: //NETWORK
                                    ++i;
                                    break;
                            }
                        }
                        break;
                }
                
                // Checked after every node, so the method stops at the first node that pushes the
                // total to 129 and looks at none of the rest.
                if (128 < i)
                {
                    // The error code and the 128 bound go on the model for the caller to report,
                    // and the return value 1 signals the overrun.
                    LogicalCheckErrorData error = new LogicalCheckErrorData();
                    error.ErrorCode = 8455;
                    error.UpperBoundValue = 128;
                    ModelGxw3.ErrorCode = error;
                    return 1;
                }
            }

            // Continues from the total the added nodes reached. Example: 3 counted added parts
            // plus 126 counted existing parts reach 129 on the last counted existing node and
            // return 1, while 125 existing parts would pass on to the base check.
            foreach (Node node in targetAll)
            {
                switch (((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType)
                {
                    case ObjectType.OBJ_BRANCH:
                        ++i;
                        break;
                    case ObjectType.OBJ_POWER:
                        ++i;
                        break;
                    default:
                        ProfileFXVConfigUnitInfo pUnitInfo = ((IBaseShapeIF)node).BizService.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
                        if (pUnitInfo != null)
                        {
                            switch (pUnitInfo.ModuleType)
                            {
                                case 0x00000041: //CPU
                                case 0x00000080: //I_O
                                case 0x000000a1: //INTELLIGENCE
                                case 0x000000B1: //NETWORK
                                    ++i;
                                    break;
                            }
                        }
                        break;
                }
                
                if (128 < i)
                {
                    LogicalCheckErrorData error = new LogicalCheckErrorData();
                    error.ErrorCode = 8455;
                    error.UpperBoundValue = 128;
                    ModelGxw3.ErrorCode = error;
                    return 1;
                }
            }
            // Reached only when the combined total is 128 or less; the base class then applies its
            // own checks to the same addNodes.
            return base.CheckUnitCountOver(addNodes);
        }

        /// <summary>
        /// Flattens one level only. Text nodes at the top level are dropped, a group contributes
        /// its direct child nodes, and any other node is kept. A group's children are added
        /// unfiltered, so text or nested groups inside a group stay in the result as they are. An
        /// empty input gives an empty collection.
        /// </summary>
        private NodeCollection DeCompositionNodes(NodeCollection nodes)
        {
            NodeCollection res = new NodeCollection();
            BaseGroup tGroupParts;
            foreach (Node node in nodes)
            {
                //逐一TEXTはスルー
                if (node is BaseText)
                {
                    continue;
                }

                tGroupParts = node as BaseGroup;
                if (tGroupParts != null)
                {
                    res.AddRange(tGroupParts.Nodes);
                }
                else
                {
                    res.Add(node);
                }
            }
            return res;
        }

        #endregion
    }
}
