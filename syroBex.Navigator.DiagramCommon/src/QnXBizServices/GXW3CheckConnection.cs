/*
 * Enforces allocation limits when nodes are added to the diagram. Each added base unit is checked
 * against its own base limit and the extension-base limit, with a running count so earlier
 * additions in the same batch count. Added network, IO and GOT parts are tallied and checked
 * together against the overall unit limit. That limit adds the units already in the model, counted
 * by GetAllocatedUnitCount with the same type rules. On any breach, error data is written to the
 * model's ErrorCode and 1 is returned; 0 means the addition is accepted.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>QnXの論理チェックを行います。</summary>
    [System.SerializableAttribute()]
    public class GXW3CheckConnection : QnXCheckConnection
    {
        /// <summary>ユニットの台数をチェックします。</summary>
        /// <param name="addNodes">追加しようとするノードです。</param>
        /// <returns>問題がなかったら0、問題があったら1を返します。</returns>
        public override int CheckUnitCountOver(NodeCollection addNodes)
        {
            // A null collection is rejected; an empty one passes all checks and returns 0.
            if (addNodes == null)
            {
                throw new System.ArgumentNullException();
            }

            int iRet = 0;
            // The XQ extension count is read once before the loop and is not raised by XQ
            // extension bases added in this batch.
            int iBasicBaseUnitCount = GetBasicBaseUnitCount();
            int iXQBaseUnitCount = GetXQExBaseUnitCount();

            // Running total of extension bases, starting from those already in the model and
            // raised after each added slim, XQ or XQ extension base passes its check.
            int iAllocatedUnitCount = (iXQBaseUnitCount + GetExBaseUnitCount());
            //IOユニットCount
            int iIOBaseUnitCount = 0;
            //ネットワークユニットCount
            int iNetworkBaseUnitCount = 0;

            LogicalCheckErrorData logicalcheckerrordata = new LogicalCheckErrorData();

            foreach (Node chlidNode in addNodes)
            {
                //基本ベースの場合
                if (chlidNode is QnXBaseUnitBitmap)
                {
                    // Every QnXBaseUnitBitmap node is assumed to carry a QnXPartsBaseUnit; any
                    // other service makes this cast throw.
                    int iBaseUnitType = ((QnXPartsBaseUnit)((QnXBaseUnitBitmap)chlidNode).BizService).GetBaseUnitType();
                    switch (iBaseUnitType)
                    {
                        case QnXPartsBaseUnit.iCBaseUnitTypeBasic:
                            {
                                // The count comes from the model itself and is not raised by other
                                // basic bases in the same batch. Reaching
                                // ALLOCATION_BASI_BASE_UNIT_TOTAL already fails, because an
                                // addition would exceed it.
                                iBasicBaseUnitCount = GetBasicBaseUnitCount();

                                if (BizDefine.ALLOCATION_BASI_BASE_UNIT_TOTAL <= iBasicBaseUnitCount)
                                {
                                    // The message elements hold the resource text and the limit,
                                    // so the displayed error can name the upper bound.
                                    List<string> msgElements = new List<string>()
                                    {
                                        string.Format("{0}", MSGResources.IDS_ERR_ALLOCATION_BASEUNIT),
                                        string.Format("{0}", BizDefine.ALLOCATION_BASI_BASE_UNIT_TOTAL)
                                    };

                                    logicalcheckerrordata.ErrorCode = (uint)ErrorInformation.ERR_ALLOCATION_COUNTOVER;
                                    logicalcheckerrordata.MessageElements = msgElements;
                                    ((QnXModel)Model).ErrorCode = logicalcheckerrordata;
                                    return 1;
                                }
                            }
                            break;

                        case QnXPartsBaseUnit.iCBaseUnitTypeSlim:
                        case QnXPartsBaseUnit.iCBaseUnitTypeXQ:
                            {
                                // Example: with 3 extension bases allocated, the first added slim
                                // base is checked with 3 and the second with 4.
                                iRet = CheckExBaseUnitCountOver(iAllocatedUnitCount);
                                if (iRet != 0)
                                {
                                    return iRet;
                                }
                                ++iAllocatedUnitCount;
                            }
                            break;

                        case QnXPartsBaseUnit.iCBaseUnitTypeXQEx:
                            {
                                // XQ extension bases must first stay below their own limit and
                                // then pass the shared extension-base check; either failure stops
                                // the whole method.
                                if ((int)BizDefine.ALLOCATION_BASE_XQ_UNIT_TOTAL <= iXQBaseUnitCount)
                                {
                                    List<string> msgElements = new List<string>()
                                    {
                                        string.Format("{0}", MSGResources.IDS_ERR_ALLOCATION_BASEXQUNIT),
                                        string.Format("{0}", BizDefine.ALLOCATION_BASE_XQ_UNIT_TOTAL)
                                    };

                                    logicalcheckerrordata.ErrorCode = (uint)ErrorInformation.ERR_ALLOCATION_COUNTOVER;
                                    logicalcheckerrordata.MessageElements = msgElements;
                                    ((QnXModel)Model).ErrorCode = logicalcheckerrordata;
                                    return 1;
                                }
                                iRet = CheckExBaseUnitCountOver(iAllocatedUnitCount);
                                if (iRet != 0)
                                {
                                    return iRet;
                                }
                                ++iAllocatedUnitCount;
                            }
                            break;

                        default:
                            break;
                    }
                }
                //テキストノードでない場合
                else if (!(chlidNode is BaseText))
                {
                    //IO, ネットワークの場合
                    switch (((IBaseShapeIF)chlidNode).BizService.PartsAttributes.GetObject().ObjectType)
                    {
                        case ObjectType.MELSECNET_HUB:
                            {
                                ++iIOBaseUnitCount;
                                break;
                            }
                        // Gateway and QU_CNNT parts always count toward the overall unit limit.
                        case ObjectType.GW_NETW:
                        case ObjectType.QU_CNNT:
                            {
                                ++iNetworkBaseUnitCount;
                                break;
                            }
                        case ObjectType.GOT_BITMAP:
                            {
                                // A GOT part counts only when its service is QnXPartsGOTSeries.
                                if (((IBaseShapeIF)chlidNode).BizService is QnXPartsGOTSeries)
                                {
                                    ++iNetworkBaseUnitCount;
                                }
                                break;
                            }
                        case ObjectType.QU_CNIO:
                        case ObjectType.QU_INPT:
                        case ObjectType.MELSECNET_H:
                        case ObjectType.CCLINK2:
                            {
                                // These object types count only when the service is one of the
                                // three unit classes named here, matching GetAllocatedUnitCount.
                                if (((IBaseShapeIF)chlidNode).BizService is GXW3PartsIOUnit || ((IBaseShapeIF)chlidNode).BizService is GXW3PartsNetworkUnit || ((IBaseShapeIF)chlidNode).BizService is GXW3PartsGeneralUnitForBaseUnit)
                                {
                                    ++iNetworkBaseUnitCount;
                                }
                                break;
                            }
                        default:
                            {
                            break;
                            }
                    }
                }
            }

            // Base checks have already returned on failure; the overall unit check runs only when
            // at least one counted part is being added.
            if (0 < iNetworkBaseUnitCount)
            {
                iRet = CheckAllocationCountForObjectType(ObjectType.GW_NETW, iNetworkBaseUnitCount);
                if (iRet == 1)
                {
                    return iRet;
                }
            }
            return 0;
        }

        /// <summary>オブジェクトに関するユニットの台数をチェックします。</summary>
        /// <param name="addObjectTypes">追加しようとするオブジェクトのタイプです。</param>
        /// <param name="addNodeCounts">追加しようとするノードの個数です。</param>
        /// <returns>問題がなかったら0、問題があったら1を返します。</returns>
        protected override int CheckAllocationCountForObjectType(ObjectType addObjectTypes, int addNodeCounts)
        {
            // Hub objects return 0 before any counting; other types, including the GW_NETW used by
            // CheckUnitCountOver, take the combined check.
            if (addObjectTypes == ObjectType.MELSECNET_HUB) // ネットワークハブは制限を行わない
            {
                return 0;
            }
            
            // The current count from the model is the number of units already placed.
            int iAllocatedUnitCount = this.GetAllocatedUnitCount();

            // The limit may be reached but not exceeded. Example: with ALLOCATION_ALLUNIT_TOTAL
            // minus 2 already placed, adding 2 passes and adding 3 fails.
            if (BizDefine.ALLOCATION_ALLUNIT_TOTAL < (addNodeCounts + iAllocatedUnitCount))
            {
                LogicalCheckErrorData logicalcheckerrordata = new LogicalCheckErrorData();
                logicalcheckerrordata.ErrorCode = (uint)ErrorInformation.ERR_ALOOCATION_ALLUNIT_COUNTOVER;
                logicalcheckerrordata.UpperBoundValue = BizDefine.ALLOCATION_ALLUNIT_TOTAL;
                ((QnXModel)Model).ErrorCode = logicalcheckerrordata;
                return 1;
            }

            return 0;
        }

        /// <summary>ベースユニット上に配置されたユニット数を返します。</summary>
        /// <returns>配置台数</returns>
        private int GetAllocatedUnitCount()
        {
            int iRet = 0;

            // Text nodes are skipped; every other node must implement IBaseShapeIF for the cast
            // below.
            foreach (Node node in Model.Nodes)
            {
                if (node is BaseText)
                {
                    continue;
                }

                switch (((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType)
                {
                    // Inside the switch, continue moves to the next node, while break falls
                    // through to the unit-class test below; only the last four object types reach
                    // it.
                    case ObjectType.GOT_BITMAP:
                        if (!(((IBaseShapeIF)node).BizService is QnXPartsGOTSeries))
                        {
                            continue;
                        }
                        ++iRet;
                        continue;

                    case ObjectType.GW_NETW:
                    case ObjectType.QU_CNNT:
                        ++iRet;
                        continue;

                    case ObjectType.QU_CNIO:
                    case ObjectType.QU_INPT:
                    case ObjectType.MELSECNET_H:
                    case ObjectType.CCLINK2:
                        break;

                    default:
                        continue;
                }

                // These object types count only for the three unit service classes named here, so
                // other services of the same object type are not counted.
                if (((IBaseShapeIF)node).BizService is GXW3PartsIOUnit || ((IBaseShapeIF)node).BizService is GXW3PartsNetworkUnit || ((IBaseShapeIF)node).BizService is GXW3PartsGeneralUnitForBaseUnit)
                {
                    ++iRet;
                }
            }
            return iRet;
        }

    }
}
