/*
 * Connects dropped line nodes and unit bitmaps to points and slots on the configuration diagram,
 * and prepares the sized icon bitmaps that unit shapes use. TryConnect attaches the two ends of a
 * connector line either to a base unit or to the model's main line. UpdateSlotConnection re-runs
 * slot allocation for a set of dropped units, writes error codes and messages onto their SCUnit
 * objects, and records whether a CPU unit changed base unit or slot. ResizeImage and
 * GetWidthForBaseUnit size a unit's image from its slot count, device category or slot geometry,
 * or substitute a power unit image when none exists. All of them share configModel (used as a
 * QnXModel, including its EmphasisSlot and managers), the QnXDataManager caches and the
 * bIsNeedUpdateNetwork flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;

using syroBex.Navigator.ConfigBase;

using syroBex.Navigator.Config.Interface.Tool;

using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

using syroBex.Navigator.QnXUnitConfig.Data;
using syroBex.Navigator.QnXUnitConfig.Interface;

namespace syroBex.Navigator.QnXUnitConfig
{
	/// <summary>
	/// カードボックスダイアグラムコントロールクラスです。
	/// </summary>
	public partial class QnXUnitConfigControl : BaseUnitConfigControl, IQnXUserControlDiagram, IQnXMenuExternalNotify, IQnXEventExternalNotify
	{
        // N2009110002-012-v1.40変更
        protected override void TryConnect(Node lineNode, Node connectNode)
        {
            // パラメータチェック
            if (lineNode == null || connectNode == null) throw new ArgumentNullException();

            // Only connectors that expose head and tail end points are handled; for any other line
            // node nothing is connected and the Z-order is left unchanged.
            IEndPointContainer iEndPointContainer = lineNode as IEndPointContainer;
            if (iEndPointContainer != null)
            {
                // mainLinePoint is the model-side anchor: the model's base unit point when a base
                // unit bitmap is the target, otherwise the main line point. When it is null no
                // connection is attempted, though the Z-order is still refreshed.
                ConnectionPoint mainLinePoint = null;

                uint objectType = (uint)((IBaseShapeIF)connectNode).BizService.GetObjectType();
                if (connectNode is QnXBaseUnitBitmap)
                {
                    mainLinePoint = ((QnXModel)configModel).BaseUnitPoint;
                }
                else
                {
                    mainLinePoint = configModel.MainLinePoint;
                }

                //nullで無い場合は接続処理
                if (mainLinePoint != null)
                {
                    ConnectionPoint AllocateLocation = null;

                    if (connectNode is QnXBaseUnitBitmap)
                    {
                        // A base unit gives its own fixed auto-connect point rather than one
                        // picked by network type.
                        AllocateLocation = ((QnXPartsBaseUnit)((IBaseShapeIF)connectNode).BizService).AutoConnectPoint;
                    }
                    else
                    {
                        // Other shapes choose their attach point by the network type of the shape
                        // that owns mainLinePoint, read from that shape's SCNetworkBase object, so
                        // a node joins the line on a point that matches that network.
                        NetworkType networkType = ((SCNetworkBase)((IBaseShapeIF)mainLinePoint.Container).BizService.PartsAttributes.SCObject).NetworkType;
                        AllocateLocation = ((IBaseShapeIF)connectNode).BizService.GetAutoConnetablePoint(networkType);
                    }

                    // If the node offers no matching point the line is left unconnected.
                    if (AllocateLocation != null)
                    {
                        // The business service type decides which end of the line goes where. For
                        // QnXPartsExBaseUnit, checked first, the head goes to the node and the
                        // tail to the model's base unit point. For QnXPartsBaseUnit the ends are
                        // swapped. For every other type the tail goes to the node and the head to
                        // the main line point. For each end the intended point is first stored in
                        // the matching PossibleConnection property, and then that point is asked
                        // to connect the end.
                        if (((IBaseShapeIF)connectNode).BizService is QnXPartsExBaseUnit)
                        {
                            ((IBaseConnectorIF)lineNode).HeadPossibleConnection = AllocateLocation;
                            AllocateLocation.TryConnect(iEndPointContainer.HeadEndPoint);
                            ((IBaseConnectorIF)lineNode).TailPossibleConnection = ((QnXModel)configModel).BaseUnitPoint;
                            ((QnXModel)configModel).BaseUnitPoint.TryConnect(iEndPointContainer.TailEndPoint);
                        }
                        else if (((IBaseShapeIF)connectNode).BizService is QnXPartsBaseUnit)
                        {
                            ((IBaseConnectorIF)lineNode).TailPossibleConnection = AllocateLocation;
                            AllocateLocation.TryConnect(iEndPointContainer.TailEndPoint);
                            ((IBaseConnectorIF)lineNode).HeadPossibleConnection = ((QnXModel)configModel).BaseUnitPoint;
                            ((QnXModel)configModel).BaseUnitPoint.TryConnect(iEndPointContainer.HeadEndPoint);
                        }
                        else
                        {
                            ((IBaseConnectorIF)lineNode).TailPossibleConnection = AllocateLocation;
                            AllocateLocation.TryConnect(iEndPointContainer.TailEndPoint);
                            ((IBaseConnectorIF)lineNode).HeadPossibleConnection = configModel.MainLinePoint;
                            configModel.MainLinePoint.TryConnect(iEndPointContainer.HeadEndPoint);
                        }
                    }
                }

                //  ノードZオーダーの変更
                ChangeAllNodeZOrder();
            }
        }

        /// <summary>
        /// Slot接続変更通知
        /// </summary>
        public void UpdateSlotConnection(NodeCollection nodeCollection, bool pointCheck)
        {
            // A null collection throws. DeleteSubNode and AddLinkedNode then replace it, so every
            // later Count, First and Contains check works on the filtered set plus any linked
            // upper or lower nodes.
            if (nodeCollection == null) throw new ArgumentNullException();
            nodeCollection = DeleteSubNode(nodeCollection);

            // 上下段がセットされていたら付け加える
            nodeCollection = AddLinkedNode(nodeCollection);

            // bBaseUnitSlotChanged triggers Refresh and SetCPUNumber at the end. The next three
            // locals hold a CPU unit's base unit ID and slot number from before allocation, so
            // that a change can be detected afterwards.
            bool bBaseUnitSlotChanged = false;
            bool isBaseUnitNumberExist = false;
            uint objectIDOfBaseUnit = 0;
            ushort slotNumberBase = 0;
            int count = nodeCollection.Count;
            // The method relies on configModel being a QnXModel, because qnXmodel is dereferenced
            // at once without a null check.
            QnXModel qnXmodel = configModel as QnXModel;

            //Slotが強調されていない時
            if (qnXmodel.EmphasisSlot == null)
            {
                //１個ドロップされ,nullの場合(Slot存在しないボックス)
                if (count == 1)
                {
                    // The controller's mouse location is taken as the drop point for the
                    // single-node test below.
                    PointF point = configDiagram.Controller.MouseLocation;
                    QnXBitmap bitmap = nodeCollection.First as QnXBitmap;
                    if (bitmap != null)
                    {
                        if (bitmap.Slot != null)
                        {
                            // When a single dropped unit is still inside its current slot, it is
                            // snapped back to the slot's pin point and the method returns here.
                            // That also skips the CPU renumbering and the network window update at
                            // the end.
                            if (qnXmodel.UtilitiesManager.IsInsideSlot(bitmap.Slot, point, false, false))
                            {
                                // UnitモジュールがSlotの範囲内の場合は、接続変更無しで位置のみ移動する。
                                qnXmodel.UtilitiesManager.SetPinPointToSlot(bitmap, bitmap.Slot);
                                return;
                            }
                        }
                    }

                }

                //Slotが設定されていないことが判明した段階で下記のループは処理しなくても良いと考えられる。
                //対象のノード数の分だけ繰り返す
                foreach (Node aNode in nodeCollection)
                {
                    // Nodes that are not QnXBitmap are ignored by both loops.
                    QnXBitmap aQnXBitmap = aNode as QnXBitmap;

                    //aNodeがnullでないときはNode情報を取得する
                    if (aQnXBitmap != null)
                    {
                        // Commonキーまたはコントロールキー押下時は全部詰める
                        if ((ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            SCUnit aSCUnit = aQnXBitmap.BizService.PartsAttributes.GetObject() as SCUnit;
                            if (aSCUnit != null)
                            {
                                aSCUnit.ObjectIDOfBaseUnit = 0;
                                if (aQnXBitmap.Slot != null)
                                {
                                    aQnXBitmap.Slot.Disconnect(aQnXBitmap);
                                }
                            }
                        }
                        else if (aQnXBitmap.Slot != null && !((nodeCollection.Contains(aQnXBitmap.Slot.Container))))
                        {
                            // Without Ctrl, only units whose slot's base unit was not dragged
                            // along are examined. ngState true means the unit has left its slot
                            // position and must be detached.
                            bool ngState = true;
                            if (pointCheck)
                            {
                                // pointCheck compares the node's top-left corner with the slot
                                // position (base unit bounds plus slot offset), with a tolerance
                                // of 1 either way. Example: base X 100 and OffsetX 40 give an
                                // accepted X range of 139 to 141, so a node at 140.5 keeps its
                                // connection.
                                QnXBaseUnitBitmap qXBitmap = aQnXBitmap.Slot.Container as QnXBaseUnitBitmap;
                                float nodeX = aNode.BoundingRectangle.X;
                                float nodeY = aNode.BoundingRectangle.Y;
                                float sXmax = qXBitmap.BoundingRectangle.X + aQnXBitmap.Slot.OffsetX + 1;
                                float sYmax = qXBitmap.BoundingRectangle.Y + aQnXBitmap.Slot.OffsetY + 1;
                                float sXmin = qXBitmap.BoundingRectangle.X + aQnXBitmap.Slot.OffsetX - 1;
                                float sYmin = qXBitmap.BoundingRectangle.Y + aQnXBitmap.Slot.OffsetY - 1;
                                if (nodeX <= sXmax && nodeX >= sXmin && nodeY <= sYmax && nodeY >= sYmin)
                                {
                                    ngState=false;
                                }
                            }
                            if (ngState)
                            {
                                // A detached unit is marked with error code 1 and the unallocated
                                // message, or the GXW3 wording when AppType is GXW3.
                                aQnXBitmap.Slot.Disconnect(aQnXBitmap);
                                SCObject aSCObject = aQnXBitmap.BizService.PartsAttributes.GetObject();
                                aSCObject.ErrCode = 1;
                                aSCObject.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED;
                                // GXW3（管理モジュール）の場合はメッセージ文言を切り替え
                                if (MSFDefServiceMgr.APPTYPE_GXW3 == AppType)
                                {
                                    aSCObject.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED_GXW3;
                                }
                            }

                            // N2010030002-003 Unit・Serieスクロールが発生する。
                            QnXPartsUnit QnXUnit = aQnXBitmap.BizService as QnXPartsUnit;
                            // A CPU unit met on this path always counts as a base unit or slot
                            // change, which forces a refresh and CPU renumbering at the end.
                            if (QnXUnit != null)
                            {
                                if (QnXUnit.IsCPUUnit())
                                {
                                    bBaseUnitSlotChanged = true;
                                }
                            }
                        }
                    }
                }
                // ドロップ個数の比較処理 Commonキーまたはコントロールキー押下時以外
                bool boolCheck=false;
                // boolCheck passes to CheckBaseUnitAllocation whether Ctrl was held during the
                // drop.
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    boolCheck = true;
                }

                foreach (Node aNode in nodeCollection)
                {
                    QnXBitmap aQnXBitmap = aNode as QnXBitmap;

                    //アロケーション可能な場合
                    if (aQnXBitmap != null && aQnXBitmap.CanAllocate == true)
                    {
                        // N2009020002-004 XH200Pに対応
                        //aNodeがnullでないときは、もしくは、
                        //aQnxBitmapのスロットが未接続の場合、aNode内にaQnxBitmapのスロットが無い、aQnXBitmapが
                        //BaseShapeである場合
                        if (aQnXBitmap == null || aQnXBitmap.Slot == null || !((nodeCollection.Contains(aQnXBitmap.Slot.Container))))
                        {
                            // Objects of type OBJECT_TYPE_BASEMODULE are not allocated into slots.
                            // A null object still passes this test.
                            SCObject aSCObjectTemp = aQnXBitmap.BizService.PartsAttributes.GetObject();
                            // N2010030002-001 Ver.1.21
                            if (aSCObjectTemp == null || aSCObjectTemp.ObjectType != ObjectType.OBJECT_TYPE_BASEMODULE)
                            {
                                SCUnit aSCUnit = aQnXBitmap.BizService.PartsAttributes.GetObject() as SCUnit;
                                // 基準パーツの場合でも、接続前にうえ下段に挿入された場合を考慮し例外処理を回避
                                if (aQnXBitmap.bIsMainNode || aQnXBitmap.Slot == null)
                                {
                                    // N2011090003-002：GXW3無効時に「接続が間違っています」が表示。(V1.32)
                                    if (!aQnXBitmap.bIsMainNode)
                                    {
                                        // GXW3時の、スリーブタイプの設定確定エラー対応（増設固定は例外）
                                        SCUnit aSCUnitMain = ((QnXBitmap)aQnXBitmap.nodeLinkNode).BizService.PartsAttributes.GetObject() as SCUnit;
                                        // A non-main unit without a slot takes its main partner's
                                        // state. If the partner's error code is 11, 13, 4 or 1,
                                        // that code and message are copied and allocation of this
                                        // unit is skipped.
                                        if (aSCUnitMain.ErrCode == 11 ||
                                            aSCUnitMain.ErrCode == 13 ||
                                            aSCUnitMain.ErrCode == 4 ||
                                            aSCUnitMain.ErrCode == 1)
                                        {
                                            //正しくないエラーを上書きしてしまう為
                                            //（従）の接続確定エラーに表示される事も考慮して、アロケートエラーの場合は継続
                                            aSCUnit.ErrCode = aSCUnitMain.ErrCode;
                                            aSCUnit.ErrMessage = aSCUnitMain.ErrMessage;
                                            continue;
                                        }

                                    }
                                    //N2009110002-019-v1.40変更　↓
                                    // N2010030002-003 Unit・Serieスクロールが発生する。
                                    QnXPartsUnit QnXUnit = aQnXBitmap.BizService as QnXPartsUnit;
                                    // A CPU unit's base unit ID and slot number are saved before
                                    // the connect attempt, for the comparison after allocation.
                                    if (QnXUnit != null)
                                    {
                                        if (QnXUnit.IsCPUUnit())
                                        {
                                            isBaseUnitNumberExist = true;
                                            objectIDOfBaseUnit = aSCUnit.ObjectIDOfBaseUnit;
                                            slotNumberBase = aSCUnit.SlotNumber;
                                        }
                                    }
                                    //N2009110002-019-v1.40変更　↑
                                    bool isIDS_CUST_DIFFERENT_MODEL = false;
                                    // GetSlotAtNode finds the slot under the node. Allocation goes
                                    // ahead only when a slot is returned and the out flag comes
                                    // back true.
                                    BaseSlot TryConnectSlot = qnXmodel.UtilitiesManager.GetSlotAtNode(aQnXBitmap, out isIDS_CUST_DIFFERENT_MODEL);

                                    //アロケーション処理可能な場合
                                    if (TryConnectSlot != null && isIDS_CUST_DIFFERENT_MODEL != false)
                                    {
                                        QnXBaseUnitBitmap parentBitmap = TryConnectSlot.Container as QnXBaseUnitBitmap;
                                        AllocateErrorData aErrorData = null;

                                        // The series check runs first. A nonzero code is stored on
                                        // the unit and the loop moves on, so neither the
                                        // allocation check nor the CPU change comparison runs for
                                        // that unit.
                                        aErrorData = qnXmodel.QnXCheckManager.CheckBaseUnitSeries(parentBitmap, aQnXBitmap);
                                        if (aErrorData.ErrorCode != 0)
                                        {
                                            aSCUnit.ErrCode = aErrorData.ErrorCode;
                                            aSCUnit.ErrMessage = aErrorData.ErrorMessage;
                                            continue;
                                        }


                                        // The slot's index in its parent's Slots list tells
                                        // CheckBaseUnitAllocation which position is being filled.
                                        Int32 slotIndex = parentBitmap.Slots.IndexOf(TryConnectSlot);
                                        aErrorData = qnXmodel.QnXCheckManager.CheckBaseUnitAllocation(parentBitmap, slotIndex, aQnXBitmap, boolCheck, BaseControlTyep.ConfigDiagram);
                                        // The allocation result is always written back, so a
                                        // passing check replaces any earlier error on the unit
                                        // with code 0 and the returned message.
                                        aSCUnit.ErrCode = aErrorData.ErrorCode;
                                        aSCUnit.ErrMessage = aErrorData.ErrorMessage;
                                        if (aErrorData.ErrorCode == 0)
                                        {

                                            // A connection is made only when the collection holds
                                            // more than one node. For a single node, a passing
                                            // check still leads to error code 1 with the
                                            // unallocated message.
                                            if (nodeCollection.Count > 1)
                                            {
                                                bool ngState=true;
                                                // This is the same ±1 position test as in the first
                                                // loop, but against the target slot. A node already
                                                // sitting at that slot's position is not
                                                // reconnected.
                                                if (pointCheck)
                                                {
                                                    float nodeX = aNode.BoundingRectangle.X;
                                                    float nodeY = aNode.BoundingRectangle.Y;
                                                    float sXmax = parentBitmap.BoundingRectangle.X + TryConnectSlot.OffsetX + 1;
                                                    float sYmax = parentBitmap.BoundingRectangle.Y + TryConnectSlot.OffsetY + 1;
                                                    float sXmin = parentBitmap.BoundingRectangle.X + TryConnectSlot.OffsetX - 1;
                                                    float sYmin = parentBitmap.BoundingRectangle.Y + TryConnectSlot.OffsetY - 1;
                                                    if (nodeX <= sXmax && nodeX >= sXmin && nodeY <= sYmax && nodeY >= sYmin)
                                                    {
                                                        ngState = false;
                                                    }
                                                }

                                                if (ngState)
                                                {
                                                    // Linked units go through TryConnectRedundantPair so
                                                    // the partner is placed with the main node. Other
                                                    // units connect straight to the slot.
                                                    if (aQnXBitmap.nodeLinkNode != null)
                                                    {
                                                        TryConnectRedundantPair(TryConnectSlot, aQnXBitmap);
                                                    }
                                                    else
                                                    {
                                                        TryConnectSlot.TryConnect(aQnXBitmap);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                aSCUnit.ErrCode = 1;
                                                aSCUnit.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED;
                                                // GXW3（管理モジュール）の場合はメッセージ文言を切り替え
                                                if (MSFDefServiceMgr.APPTYPE_GXW3 == AppType)
                                                {
                                                    aSCUnit.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED_GXW3;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When no usable slot is found, the unit is marked
                                        // unallocated with code 1, using the GXW3 wording where it
                                        // applies.
                                        aSCUnit.ErrCode = 1;
                                        aSCUnit.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED;
                                        // GXW3（管理モジュール）の場合はメッセージ文言を切り替え
                                        if (MSFDefServiceMgr.APPTYPE_GXW3 == AppType)
                                        {
                                            aSCUnit.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED_GXW3;
                                        }
                                    }

                                    //N2009110002-019-v1.40変更　↓
                                    if (isBaseUnitNumberExist && !bBaseUnitSlotChanged)
                                    {
                                        // After allocation the saved CPU values are compared with
                                        // the unit's current ones. The first difference sets
                                        // bBaseUnitSlotChanged, and no later unit is compared.
                                        if (objectIDOfBaseUnit != aSCUnit.ObjectIDOfBaseUnit || slotNumberBase != aSCUnit.SlotNumber)
                                        {
                                            bBaseUnitSlotChanged = true;
                                        }
                                    }
                                    //N2009110002-019-v1.40変更　↑
                                }
                            }
                        }
                    }
                }
            }
            //Slotが強調されている時
            else
            {
                // With an emphasised slot, only the first node in the collection is handled, and
                // it must be a QnXBitmap or an InvalidCastException is thrown.
                QnXBitmap aQnXBitmap = nodeCollection.First as QnXBitmap;
                if (aQnXBitmap == null)
                {
                    // ダウンキャストしっぱいの場合は、例外をだす。
                    throw new InvalidCastException();
                }
                else
                {
                    SCUnit aSCUnit = aQnXBitmap.BizService.PartsAttributes.GetObject() as SCUnit;

                    QnXPartsUnit QnXUnit = aQnXBitmap.BizService as QnXPartsUnit;
                    if (QnXUnit != null)
                    {
                        if (QnXUnit.IsCPUUnit())
                        {
                            // The CPU unit's base unit ID and slot number are saved before any
                            // reconnection, for the comparison after the connect step.
                            isBaseUnitNumberExist = true;
                            objectIDOfBaseUnit = aSCUnit.ObjectIDOfBaseUnit;
                            slotNumberBase = aSCUnit.SlotNumber;
                        }
                    }


                    bool ngState = true;
                    if (aQnXBitmap.Slot!=null)
                    {
                        // A unit that is already in the emphasised slot is left alone.
                        if (aQnXBitmap.Slot.Equals(qnXmodel.EmphasisSlot))
                        {
                            // 強調Slotへドロップしたユニットが強調Slotへ直接再接続した場合は、接続処理はSKIP
                            ngState = false;
                        }
                        else if (pointCheck)
                    {
                        //現在のSlotからの再接続と判定するには、差分０では不足
                        QnXBaseUnitBitmap qXBitmap = qnXmodel.EmphasisSlot.Container as QnXBaseUnitBitmap;
                        // With pointCheck, the unit's top-left corner is compared with the
                        // emphasised slot's position using the same ±1 tolerance. Example: base Y
                        // 50 and OffsetY 20 accept Y values from 69 to 71.
                        float nodeX = aQnXBitmap.BoundingRectangle.X;
                        float nodeY = aQnXBitmap.BoundingRectangle.Y;
                        float sXmax = qXBitmap.BoundingRectangle.X + qnXmodel.EmphasisSlot.OffsetX + 1;
                        float sYmax = qXBitmap.BoundingRectangle.Y + qnXmodel.EmphasisSlot.OffsetY + 1;
                        float sXmin = qXBitmap.BoundingRectangle.X + qnXmodel.EmphasisSlot.OffsetX - 1;
                        float sYmin = qXBitmap.BoundingRectangle.Y + qnXmodel.EmphasisSlot.OffsetY - 1;
                        if (nodeX <= sXmax && nodeX >= sXmin && nodeY <= sYmax && nodeY >= sYmin)
                        {
                            ngState = false;
                        }
                    }
                    }
                    if (ngState)
                    {
                        //強調されているスロットにノードを接続
                        //強調されているスロットが未接続時の場合は前にの接続を解除
                        if (aQnXBitmap.Slot!=null)
                        {
                            // The unit leaves its current slot before joining the emphasised one.
                            aQnXBitmap.Slot.Disconnect(aQnXBitmap);
                        }

                        //アロケート時に（主）にある（従）も（主）と共に移動させ接続を維持させる #387
                        QnXBitmap aQnXBitmapLinkNode = aQnXBitmap.nodeLinkNode as QnXBitmap;
                        // The linked partner is detached too, so that the pair can move together
                        // and stay connected.
                        if (aQnXBitmapLinkNode != null)
                        {
                            if (aQnXBitmapLinkNode.Slot != null)
                            {
                                aQnXBitmapLinkNode.Slot.Disconnect(aQnXBitmapLinkNode);
                            }
                        }

                        // If CanConnect refuses, both units stay detached and this branch leaves
                        // their error codes unchanged.
                        if (qnXmodel.EmphasisSlot.CanConnect(aQnXBitmap))
                        {
                            if (aQnXBitmap.nodeLinkNode != null)
                            {
                                // The pair path does not reset the error code here. Only the
                                // single-unit path clears it below.
                                TryConnectRedundantPair(aQnXBitmap);
                            }
                            else
                            {
                                qnXmodel.EmphasisSlot.TryConnect(aQnXBitmap);
                                aSCUnit.ErrCode = 0;
                                aSCUnit.ErrMessage = string.Empty;
                            }
                        }
                    }


                    //N2009110002-019-v1.40変更　↓
                    if (isBaseUnitNumberExist)
                    {
                        // Here the comparison runs whether or not a change was already recorded,
                        // since this branch handles just one unit.
                        if (objectIDOfBaseUnit != aSCUnit.ObjectIDOfBaseUnit || slotNumberBase != aSCUnit.SlotNumber)
                        {
                            bBaseUnitSlotChanged = true;
                        }
                    }
                    //N2009110002-019-v1.40変更　↑
                }
            }

            //N2010030002-003 Unit・Serieスクロールが発生する。
            if (bBaseUnitSlotChanged)
            {
                // Refresh runs before SetCPUNumber whenever a CPU unit's base unit or slot
                // changed.
                Refresh();
                SetCPUNumber();
            }

            //必要に応じて上位層で処理
            if (this.bIsNeedUpdateNetwork)
            {
                // The network window is updated at most once per call, and the flag is cleared so
                // the next call only updates it if something sets the flag again.
                this.UpdateNetworkConfigWindow();
                this.bIsNeedUpdateNetwork = false;
            }
        }


        /// <summary>
        /// ユニットのアイコンを生成する
        /// 実際に生成できるのはMainUnitのみ
        /// </summary>
        /// <param name="unitKey"></param>
        protected virtual void ResizeImage(UnitKey unitKey)
        {
            //XMLからユニット情報を取得
            QnXUnitInfo unitInfo = QnXDataManager.GetUnitInfo(unitKey);
            // Both the unit info and the config unit info are required; either missing throws.
            if (unitInfo == null) throw new ArgumentNullException();
            // A null image means the unit has no picture of its own. For the listed device
            // categories this throws ArgumentException. Otherwise a power unit image is
            // substituted and the method returns without resizing anything.
            Bitmap orgImage = QnXDataManager.GetBitmap(unitInfo.DefaultImageFilePath);
            ProfileQnXConfigUnitInfo configUnitInfo = QnXDataManager.GetQnXConfigUnitInfo(unitKey);
            if (configUnitInfo == null) throw new ArgumentNullException();

            //01-40 (H) Chg start
            if (orgImage == null)
            {
                switch (configUnitInfo.DeviceCategoryID)
                {
                    case 4096:
                    case 4352:
                    case 4608:
                    case 4864:
                    case 16384:
                        //日本語版XH200PでCPU以外を読み込んだ時は、 ここに来ることは基本的に無い
                        //日本語版XH200P読み込み時のXMLとIniファイルの不整合に対する対策を念のため実施
                        throw new ArgumentException();
                    default:
                        break;
                }
 
                // The unit's parameter record is required to pick the substitute image.
                ProfileQnXConfigUnitParameter QnXConfigUnitParameter = QnXDataManager.GetQnXConfigUnitParameter(unitKey);
                if (QnXConfigUnitParameter == null) throw new ArgumentException();

                //接続電源ユニット画像取得UnitKey
                UnitKey ImageUnitKey = new UnitKey();

                // The substitute image key uses Series 124, Class 1 and ClassDetail 1. Type
                // depends on ModuleType and the occupied slot count; for example, ModuleType 128
                // with 2 slots gives Type 6.
                ImageUnitKey.Series = 124;
                ImageUnitKey.Class = 1;
                ImageUnitKey.ClassDetail = 1;

                //追加する電源ユニットのスロット数をセット
                uint slotNum = configUnitInfo.NumOccupiedSlots;

                uint moduleType1 = QnXConfigUnitParameter.ModuleType;

                // A ModuleType that is not listed, or a slot count other than 1 or 2, leaves Type
                // as new UnitKey() set it.
                switch (moduleType1)
                {
                    case 144:
                        if (slotNum == 1) ImageUnitKey.Type = 1;
                        else if (slotNum == 2) ImageUnitKey.Type = 2;
                        break;
                    case 128:
                        if (slotNum == 1) ImageUnitKey.Type = 5;
                        else if (slotNum == 2) ImageUnitKey.Type = 6;
                        break;
                    case 0:
                    case 1:
                    case 32:
                    case 64:
                    case 96:
                    case 129:
                    case 255:
                        if (slotNum == 1) ImageUnitKey.Type = 3;
                        else if (slotNum == 2) ImageUnitKey.Type = 4;
                        break;
                }

                //XMLから電源ユニット情報を取得
                SharedUnitListAllInfo CheckUnitListAllInfo = QnXDataManager.GetUnitListAllInfo(ImageUnitKey);

                if (CheckUnitListAllInfo == null)
                {
                    // When QnXDataManager has no list entry, the diagram's own lookup is asked,
                    // with false as its second argument.
                    CheckUnitListAllInfo = configModel.UserControlDiagram.GetUnitListAllInfo(ImageUnitKey, false);
                }

                SharedUnitInfo.SharedUnitInfoType unitInfoType = SharedUnitInfo.SharedUnitInfoType.WithoutIcon;

                // The WithoutIcon entry gives the image path. If no file exists there, a plain
                // System.Exception is thrown.
                string filePath = CheckUnitListAllInfo.GetSharedUnitInfo(unitInfoType).StringValue;

                if (!System.IO.File.Exists(filePath)) throw new System.Exception();

                //QnXDataManager.unitinfo[filepath]にアイコン情報をセット
                QnXDataManager.LoadBitmapResource(filePath);

                // After the bitmap resource is loaded into QnXDataManager, the unit's default
                // image path is pointed at it, so later lookups by that path find the substitute
                // image.
                unitInfo.DefaultImageFilePath = filePath;
                return;


            }
            //01-40 (H) Chg end

            Size newSize = new Size();
            // Height is always UNIT_HEIGHT. Width comes from the device category and, by default,
            // from the occupied slot count.
            newSize.Height = UNIT_HEIGHT;

            switch (configUnitInfo.DeviceCategoryID)
            {
                case 16384:
                    uint moduleType = configUnitInfo.PowerType;

                    // Category 16384 always uses UNIT_WIDTH_2.
                    newSize.Width = UNIT_WIDTH_2;
                    break;
                case 4096:
                case 4352:
                case 4608:
                case 4864:
                    // The base unit categories take their width from the slot layout through
                    // GetWidthForBaseUnit.
                    newSize.Width = GetWidthForBaseUnit(unitInfo);
                    break;
                default:
                    //占有スロット数を求める
                    uint slotNum = configUnitInfo.NumOccupiedSlots;
                    // One, two or three occupied slots map to UNIT_WIDTH_1, UNIT_WIDTH_2 and
                    // UNIT_WIDTH_3.
                    if (1 == slotNum)
                    {
                        newSize.Width = UNIT_WIDTH_1;
                    }
                    else if (2 == slotNum)
                    {
                        newSize.Width = UNIT_WIDTH_2;
                    }
                    else if (3 == slotNum)
                    {
                        newSize.Width = UNIT_WIDTH_3;
                    }
                    break;
            }

            //白ドットを消すためにNew
            QnXDataManager.BitmapImage[unitInfo.DefaultImageFilePath] = new Bitmap(orgImage, newSize);
        }

        /// <summary>
        /// 基本ユニットの幅を取得
        /// </summary>
        /// <param name="unitInfo"></param>
        /// <returns></returns>
        private int GetWidthForBaseUnit(QnXUnitInfo unitInfo)
        {
            // A null unit info throws.
            if (unitInfo == null) throw new ArgumentNullException();

            //照合Slot情報
            float AVWidth = 0;
            // AV and B keep only the last slot of their type that is met. C and D lengths are
            // added together, and the last C or D width seen is used for both.
            float BWidth = 0;
            float CWidth = 0;
            int AVLength = 0;
            int BLength = 0;
            int CLength = 0;

            //このユニットが持つスロット情報をまわす
            foreach (SlotInfo info in unitInfo.Slots)
            {
                switch (info.SlotType)
                {
                    case SlotType.AV:
                        AVLength = info.Length;
                        AVWidth = info.Width;
                        break;
                    case SlotType.B:
                        BLength = info.Length;
                        BWidth = info.Width;
                        break;
                    case SlotType.C:
                        CLength += info.Length;
                        CWidth = info.Width;
                        break;
                    case SlotType.D:
                        CLength += info.Length;
                        CWidth = info.Width;
                        break;
                }
            }
            // The width is the sum of length × width over the slot groups, minus 1, converted to
            // int with rounding. Example: AV length 1 width 40, no B, and C plus D lengths 2 + 3
            // at width 38 give 40 + 190 − 1 = 229.
            return Convert.ToInt32(AVLength * AVWidth + BLength * BWidth + CLength * CWidth - 1);

        }

    }
}
