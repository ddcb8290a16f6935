/*
 * Decides whether a dragged diagram unit may be attached to the left or right of another unit, and
 * marks the connection points of network and unit nodes. GetUnitConnectionErrorCode starts from a
 * table that rejects every pair of seven object types. It opens entries based on the dragged
 * unit's type and side. For coupler and end-cover pairs it defers to IsEndCover and IsCPUExetend,
 * which consult LeaveBranchOnly while the model's MoveUnitNodes is non-empty. The port-marking
 * methods collect connected point indexes through CheckConnectionPoint, then write ResultCode and
 * IsValidatedByCustom on each BaseConnectionPoint of the node found by GetNodeByObjectID.
 */
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    public partial class BaseCheckConnection : IBaseCheckConnection
    {
        /// <summary>
        /// 個別ユニットの接続ルールの判定を行う。
        /// </summary>
        /// <param name="nodeTo">ドロップ先のノード</param>
        /// <param name="nodeFrom">ドロップしようとしているノード</param>
        /// <param name="unitSide">接続しようとしているユニットの向き</param>
        /// <returns>接続可の場合:0、接続不可の場合:1</returns>
        private int GetUnitConnectionErrorCode(Syncfusion.Windows.Forms.Diagram.Node nodeTo, Syncfusion.Windows.Forms.Diagram.Node nodeFrom, SyncfusionWrap.UnitSide unitSide)
        {
            #region 接続可否判定伝送を記載

            // Every key starts at 1 (not connectable). The switch below only lowers entries to 0,
            // so a pair is allowed only where a case explicitly opens it. Both nodes must
            // implement IBaseShapeIF because their types are read through its business service.
            System.Collections.Generic.Dictionary<Navigator.Config.MSFData.ObjectType, int> dicCheckObjectNotConnectList = new System.Collections.Generic.Dictionary<Config.MSFData.ObjectType, int>();
            Navigator.Config.MSFData.ObjectType toObjectType = ((IBaseShapeIF)nodeTo).BizService.PartsAttributes.GetObject().ObjectType;
            Navigator.Config.MSFData.ObjectType fromObjectType = ((IBaseShapeIF)nodeFrom).BizService.PartsAttributes.GetObject().ObjectType;

            //ドロップ先を中心に判定リストを作る
            dicCheckObjectNotConnectList.Add(Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUBase, 1); //1:接続不可,0:接続可
            dicCheckObjectNotConnectList.Add(Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUExtend, 1);
            dicCheckObjectNotConnectList.Add(Navigator.Config.MSFData.ObjectType.ObjectSeriesExtension, 1);
            dicCheckObjectNotConnectList.Add(Navigator.Config.MSFData.ObjectType.ObjectNormalCoupler, 1);// 通常カプラ
            dicCheckObjectNotConnectList.Add(Navigator.Config.MSFData.ObjectType.ObjectExtensionCoupler, 1);//延長カプラ
            dicCheckObjectNotConnectList.Add(Navigator.Config.MSFData.ObjectType.ObjectExtensionPower, 1);//延長電源
            dicCheckObjectNotConnectList.Add(Navigator.Config.MSFData.ObjectType.ObjectEndCover, 1);//終端カバー

            // The case is chosen by the dragged unit's type and then by unitSide, and untouched
            // entries keep 1. Example: dragging an extension power with unitSide Right onto an end
            // cover opens ObjectEndCover, so 0 is returned. The same drag with unitSide Left opens
            // nothing and returns 1.
            switch (fromObjectType)
            {
                // CPUベースをセットしようとしているとき
                case Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUBase:
                    if (unitSide == SyncfusionWrap.UnitSide.Left)
                    {
                        // On the left side a CPU base may meet a normal coupler unless the dragged
                        // base passes IsLHeadUnit and the target fails IsLHeadConnectableUnit. The
                        // coupler case with unitSide Right applies the same test with nodeTo and
                        // nodeFrom swapped.
                        if (!((SyncfusionWrap.BaseModel)this.Model).UtilitiesManager.IsLHeadUnit(nodeFrom) || ((SyncfusionWrap.BaseModel)this.Model).UtilitiesManager.IsLHeadConnectableUnit(nodeTo))
                        {
                            dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectNormalCoupler] = 0;
                        }
                        // In this branch an extension power is accepted unconditionally, and an
                        // end cover only when the dragged base fails IsLHeadUnit.
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectExtensionPower] = 0;
                        if (!((SyncfusionWrap.BaseModel)this.Model).UtilitiesManager.IsLHeadUnit(nodeFrom))
                        {
                            dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectEndCover] = 0;
                        }
                    }
                    else if (unitSide == SyncfusionWrap.UnitSide.Right)
                    {
                        // On the right side a series extension is always allowed. A CPU extend is
                        // allowed only when the dragged base fails both IsL02SCPU and IsLHeadUnit.
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectSeriesExtension] = 0;
                        if (!this.IsL02SCPU(nodeFrom) && !((SyncfusionWrap.BaseModel)this.Model).UtilitiesManager.IsLHeadUnit(nodeFrom))
                        {
                            dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUExtend] = 0;
                        }
                    }
                    break;
                // CPU拡張ベースをセットしようとしているとき
                case Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUExtend:
                    if (unitSide == SyncfusionWrap.UnitSide.Left)
                    {
                        // This mirrors the CPU base right-side rule, but here the target base is
                        // the one tested. A CPU extend dropped on the left of a base that passes
                        // IsL02SCPU or IsLHeadUnit stays rejected.
                        if (!this.IsL02SCPU(nodeTo) && !((SyncfusionWrap.BaseModel)this.Model).UtilitiesManager.IsLHeadUnit(nodeTo))
                        {
                            dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUBase] = 0;
                        }
                    }
                    else if (unitSide == SyncfusionWrap.UnitSide.Right)
                    {
                        // Only a series extension may follow a CPU extend on its right.
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectSeriesExtension] = 0;
                    }
                    break;
                // ExtensionPowerをセットしようとしているとき
                case Navigator.Config.MSFData.ObjectType.ObjectExtensionPower:
                    // An extension power opens nothing with unitSide Left, so every target returns
                    // 1 there.
                    if (unitSide == SyncfusionWrap.UnitSide.Left)
                    {
                        // nothing to do;
                    }
                    else if (unitSide == SyncfusionWrap.UnitSide.Right)
                    {
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUBase] = 0;
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectNormalCoupler] = 0;
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectEndCover] = 0;
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectExtensionCoupler] = 0;
                    }
                    break;
                // Extendをセットしようとしているとき
                case Navigator.Config.MSFData.ObjectType.ObjectSeriesExtension:
                    // A series extension placed with unitSide Left may meet a CPU extend, a CPU
                    // base or an extension coupler. With unitSide Right nothing is opened and
                    // every target returns 1.
                    if (unitSide == SyncfusionWrap.UnitSide.Left)
                    {
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUExtend] = 0;
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUBase] = 0;
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectExtensionCoupler] = 0;
                    }
                    else if (unitSide == SyncfusionWrap.UnitSide.Right)
                    {
                        // nothing to do;
                    }
                    break;
                // Couplerをセットしようとしているとき
                case Navigator.Config.MSFData.ObjectType.ObjectNormalCoupler:
                    if (unitSide == SyncfusionWrap.UnitSide.Left)
                    {
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectNormalCoupler] = 0;
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectExtensionPower] = 0;
                        // Testing toObjectType first means IsEndCover, which inspects the move
                        // state and neighbours, only runs when its answer decides the result,
                        // since the returned entry is always the target's.
                        if (Navigator.Config.MSFData.ObjectType.ObjectEndCover == toObjectType
                            && this.IsEndCover(nodeTo, nodeFrom, unitSide))
                        {
                            dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectEndCover] = 0;
                        }
                    }
                    else if (unitSide == SyncfusionWrap.UnitSide.Right)
                    {
                        if (!((SyncfusionWrap.BaseModel)this.Model).UtilitiesManager.IsLHeadUnit(nodeTo) || ((SyncfusionWrap.BaseModel)this.Model).UtilitiesManager.IsLHeadConnectableUnit(nodeFrom))
                        {
                            dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUBase] = 0;
                        }
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectNormalCoupler] = 0;
                        // For a coupler attached on the right of an end cover, the decision goes
                        // to IsCPUExetend. The end-cover case pairs the same helpers the other way
                        // round: IsCPUExetend on its left side and IsEndCover on its right.
                        if (Navigator.Config.MSFData.ObjectType.ObjectEndCover == toObjectType
                            && this.IsCPUExetend(nodeTo, nodeFrom))
                        {
                            dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectEndCover] = 0;
                        }
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectExtensionCoupler] = 0;
                    }
                    break;
                // Extenderをセットしようとしているとき
                case Navigator.Config.MSFData.ObjectType.ObjectExtensionCoupler:
                    if (unitSide == SyncfusionWrap.UnitSide.Left)
                    {
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectNormalCoupler] = 0;
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectEndCover] = 0;
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectExtensionPower] = 0;
                    }
                    else if (unitSide == SyncfusionWrap.UnitSide.Right)
                    {
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectSeriesExtension] = 0;
                    }
                    break;
                // EndCoverをセットしようとしているとき
                case Navigator.Config.MSFData.ObjectType.ObjectEndCover:
                    // An end cover dropped with unitSide Left accepts an extension power
                    // unconditionally, and a normal coupler only when IsCPUExetend agrees.
                    if (unitSide == SyncfusionWrap.UnitSide.Left)
                    {
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectExtensionPower] = 0;
                        if (Navigator.Config.MSFData.ObjectType.ObjectNormalCoupler == toObjectType
                            && this.IsCPUExetend(nodeTo, nodeFrom))
                        {
                            dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectNormalCoupler] = 0;
                        }
                    }
                    else if (unitSide == SyncfusionWrap.UnitSide.Right)
                    {
                        // With unitSide Right, a CPU base target is opened only when that base
                        // fails IsLHeadUnit. An extension coupler is opened unconditionally.
                        if (!((SyncfusionWrap.BaseModel)this.Model).UtilitiesManager.IsLHeadUnit(nodeTo))
                        {
                            dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUBase] = 0;
                        }
                        if (Navigator.Config.MSFData.ObjectType.ObjectNormalCoupler == toObjectType
                            && this.IsEndCover(nodeTo, nodeFrom, unitSide))
                        {
                            dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectNormalCoupler] = 0;
                        }
                        dicCheckObjectNotConnectList[Navigator.Config.MSFData.ObjectType.ObjectExtensionCoupler] = 0;
                    }
                    break;
                // ベースなしをセットしようとしているとき
                case Navigator.Config.MSFData.ObjectType.ObjectNone:
                    // nothing to do;
                    break;
                // ObjectNone and every type without a case leave the table untouched, so any key
                // target yields 1.
                default:
                    break;
            }

            // Exactly seven types are keys. If toObjectType is any other type, the indexer throws
            // KeyNotFoundException, so targets must be one of these types.
            return dicCheckObjectNotConnectList[toObjectType];
            #endregion
        }

        /// <summary>
        /// 終端カバーを判定する
        /// </summary>
        /// <param name="nodeTo"></param>
        /// <param name="nodeFrom"></param>
        /// <param name="unitSide"></param>
        /// <returns></returns>
        private bool IsEndCover(Syncfusion.Windows.Forms.Diagram.Node nodeTo, Syncfusion.Windows.Forms.Diagram.Node nodeFrom, SyncfusionWrap.UnitSide unitSide)
        {
            // This stays false, so true is returned only through one of the early exits below.
            bool isEndCover = false;

            #region 新規・移動コントロール時の処理

            // The moved units are examined only while the model's MoveUnitNodes is non-empty.
            // Otherwise the decision rests on nodeTo's right neighbour alone.
            if (0 < ((SyncfusionWrap.BaseModel)m_model).MoveUnitNodes.Count)
            {
                // モジュール上の終端カバーの末端のみ移動の場合
                if (LeaveBranchOnly(nodeTo, nodeFrom))
                {
                    // When the move leaves a lone end cover in the target's group, the connection
                    // is accepted without further checks.
                    return true;
                }


                Syncfusion.Windows.Forms.Diagram.NodeCollection moveNodes = new Syncfusion.Windows.Forms.Diagram.NodeCollection();

                // Only the first MoveUnitNodes entry is used, read either as a node collection or
                // as a BaseGroup's child nodes. Any other kind leaves moveNodes empty, which skips
                // both chain checks below.
                if (((SyncfusionWrap.BaseModel)m_model).MoveUnitNodes[0] is Syncfusion.Windows.Forms.Diagram.NodeCollection)
                {
                    moveNodes.AddRange(((SyncfusionWrap.BaseModel)m_model).MoveUnitNodes[0] as Syncfusion.Windows.Forms.Diagram.NodeCollection);
                }
                else if (((SyncfusionWrap.BaseModel)m_model).MoveUnitNodes[0] is SyncfusionWrap.BaseGroup)
                {
                    SyncfusionWrap.BaseGroup bGroup = ((SyncfusionWrap.BaseModel)m_model).MoveUnitNodes[0] as SyncfusionWrap.BaseGroup;
                    moveNodes.AddRange(bGroup.Nodes);

                }
                if (moveNodes != null && 1 < moveNodes.Count)
                {
                    // The scan runs from the end down to index 1 and removes only the last
                    // extension power found, so the first moved node is never removed. Example:
                    // moving [end cover, coupler, extension power] leaves [end cover, coupler],
                    // which the next check rejects. Moving [end cover, extension power] leaves one
                    // node and skips that check.
                    for (int i = moveNodes.Count - 1; 0 < i; i--)
                    {
                        Syncfusion.Windows.Forms.Diagram.Node node = moveNodes[i];
                        Navigator.Config.MSFData.ObjectType objectType = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType;
                        if (Navigator.Config.MSFData.ObjectType.ObjectExtensionPower == objectType)
                        {
                            moveNodes.Remove(node);
                            // Breaking right after Remove limits removal to one node and avoids
                            // reading indexes that the removal shifted.
                            break;
                        }
                    }
                }
                // 移動ユニットが終端カバーで始まっている場合
                if (moveNodes != null && 1 < moveNodes.Count)
                {
                    // A moved chain of two or more nodes that starts with an end cover is rejected
                    // outright.
                    Navigator.Config.MSFData.ObjectType fromObjectType = ((IBaseShapeIF)moveNodes[0]).BizService.PartsAttributes.GetObject().ObjectType;
                    if (Navigator.Config.MSFData.ObjectType.ObjectEndCover == fromObjectType)
                    {
                        return false;
                    }
                }
            }


            #endregion

            // 接続しようとしている側のObject情報
            uint uiThisNextObectID = ((Navigator.Config.MSFData.SCBaseless)((IBaseShapeIF)nodeTo).BizService.PartsAttributes.SCObject).NextObjectID;

            // 右隣ユニットが無い場合
            if (0 == uiThisNextObectID)
            {
                // A NextObjectID of 0 means nodeTo has no right neighbour, which is accepted. The
                // cast above requires nodeTo's SCObject to be an SCBaseless.
                return true;
            }
            // 右隣ユニットのノード
            Syncfusion.Windows.Forms.Diagram.Node nextNode = GetNodeByObjectID(uiThisNextObectID);

            // An ID that GetNodeByObjectID cannot resolve is treated like a missing neighbour and
            // accepted.
            if (null == nextNode)
            {
                return true;
            }

            if (SyncfusionWrap.UnitSide.Right == unitSide)
            {
                // The one-element collection makes Contains test whether nodeTo's right neighbour
                // is nodeFrom itself. Dragging the unit that already sits there on the right side
                // is accepted.
                Syncfusion.Windows.Forms.Diagram.NodeCollection nodes = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
                nodes.Add(nextNode);
                if (nodes.Contains(nodeFrom))
                {
                    return true;
                }
            }
            // The last acceptance case is a right neighbour that is an extension power. Any other
            // neighbour falls through to false.
            Navigator.Config.MSFData.ObjectType objType = ((IBaseShapeIF)nextNode).BizService.PartsAttributes.GetObject().ObjectType;
            if (Navigator.Config.MSFData.ObjectType.ObjectExtensionPower == objType)
            {
                // 延長電源が右隣にある場合
                return true;
            }


            return isEndCover;
        }

        /// <summary>
        /// CPU拡張ベースかどうか
        /// </summary>
        /// <param name="nodeTo"></param>
        /// <param name="nodeFrom"></param>
        /// <returns></returns>
        private bool IsCPUExetend(Syncfusion.Windows.Forms.Diagram.Node nodeTo, Syncfusion.Windows.Forms.Diagram.Node nodeFrom)
        {
            // This value is returned only when no early exit applies, that is, nodeTo's left
            // neighbour exists and is neither an extension coupler nor a CPU base.
            bool isCPUExetend = false;
            #region 新規・移動コントロール時の処理

            // This is the same move-state prelude as in IsEndCover, but here base and extension
            // units are dropped from the moved chain, and its last node, not its first, is
            // inspected.
            if (0 < ((SyncfusionWrap.BaseModel)m_model).MoveUnitNodes.Count)
            {
                // モジュール上のCPU拡張ベースの末端のみ移動の場合
                if (LeaveBranchOnly(nodeTo, nodeFrom))
                {
                    return true;
                }

                Syncfusion.Windows.Forms.Diagram.NodeCollection moveNodes = new Syncfusion.Windows.Forms.Diagram.NodeCollection();

                if (((SyncfusionWrap.BaseModel)m_model).MoveUnitNodes[0] is Syncfusion.Windows.Forms.Diagram.NodeCollection)
                {
                    moveNodes.AddRange(((SyncfusionWrap.BaseModel)m_model).MoveUnitNodes[0] as Syncfusion.Windows.Forms.Diagram.NodeCollection);
                }
                else if (((SyncfusionWrap.BaseModel)m_model).MoveUnitNodes[0] is SyncfusionWrap.BaseGroup)
                {
                    SyncfusionWrap.BaseGroup bGroup = ((SyncfusionWrap.BaseModel)m_model).MoveUnitNodes[0] as SyncfusionWrap.BaseGroup;
                    moveNodes.AddRange(bGroup.Nodes);

                }
                if (moveNodes != null && 1 < moveNodes.Count)
                {
                    // Every CPU base, series extension, CPU extend and extension coupler is
                    // removed. Decrementing i after each Remove re-reads the slot the next node
                    // shifted into, so adjacent matches are not skipped. Example: [CPU base,
                    // series extension, coupler, end cover] becomes [coupler, end cover], whose
                    // last node then gives false.
                    for (int i = 0; i < moveNodes.Count; i++)
                    {
                        Syncfusion.Windows.Forms.Diagram.Node node = moveNodes[i];
                        Navigator.Config.MSFData.ObjectType objectType = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType;
                        if ((Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUBase == objectType) ||
                            (Navigator.Config.MSFData.ObjectType.ObjectSeriesExtension == objectType) ||
                            (Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUExtend == objectType) ||
                            (Navigator.Config.MSFData.ObjectType.ObjectExtensionCoupler == objectType)
                            )
                        {
                            moveNodes.Remove(node);
                            i = i - 1;
                        }
                    }
                }
                // 移動ユニットが終端カバーで終わっている場合
                if (moveNodes != null && 1 < moveNodes.Count)
                {
                    // A remaining chain of two or more nodes that ends in an end cover is
                    // rejected.
                    Navigator.Config.MSFData.ObjectType fromObjectType = ((IBaseShapeIF)moveNodes[moveNodes.Count - 1]).BizService.PartsAttributes.GetObject().ObjectType;
                    if (Navigator.Config.MSFData.ObjectType.ObjectEndCover == fromObjectType)
                    {
                        return false;
                    }
                }
            }


            #endregion

            // 変更される側の右隣のObjectID
            uint uiThisNextObectID = ((Navigator.Config.MSFData.SCBaseless)((IBaseShapeIF)nodeFrom).BizService.PartsAttributes.SCObject).NextObjectID;

            // A NextObjectID of 0 on nodeFrom skips this test; otherwise nodeFrom's right
            // neighbour ID is compared with nodeTo's ObjectID.
            if (uiThisNextObectID != 0)
            {
                //ドロップ先のユニットのオブジェクトIDと、ドロップ元の右側のオブジェクトIDが、一致するか判定
                uint uiParentObjectId = ((Navigator.Config.MSFData.SCObject)((Navigator.Config.MSFData.SCBaseless)((IBaseShapeIF)nodeTo).BizService.PartsAttributes.SCObject)).ObjectID;

                // UserObjectType is read through a BaseBitmap cast, so nodeFrom must be a
                // BaseBitmap on this path. An end cover whose right neighbour is nodeTo is
                // accepted at once.
                Navigator.Config.MSFData.ObjectType objType = ((SyncfusionWrap.BaseBitmap)nodeFrom).UserObjectType;
                if (Navigator.Config.MSFData.ObjectType.ObjectEndCover == objType && uiThisNextObectID == uiParentObjectId)
                {
                    // 一致した場合
                    return true;
                }

            }



            // 接続しようとしている側のObject情報
            uint uiThisPrevObjectID = ((Navigator.Config.MSFData.SCBaseless)((IBaseShapeIF)nodeTo).BizService.PartsAttributes.SCObject).PrevObjectID;

            // 左隣ユニットが無い場合
            if (0 == uiThisPrevObjectID)
            {
                // A PrevObjectID of 0 on nodeTo (no left neighbour) is accepted, as is an ID that
                // resolves to no node.
                return true;
            }

            // 左隣ユニットのノード
            Syncfusion.Windows.Forms.Diagram.Node prevNode = GetNodeByObjectID(uiThisPrevObjectID);

            if (null == prevNode)
            {
                return true;
            }
            Navigator.Config.MSFData.ObjectType objType2 = ((IBaseShapeIF)prevNode).BizService.PartsAttributes.GetObject().ObjectType;
            // A left neighbour that is an extension coupler or a CPU base also accepts the
            // connection.
            if ((Navigator.Config.MSFData.ObjectType.ObjectExtensionCoupler == objType2) ||
                (Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUBase == objType2)
                )
            {
                // 延長カプラもしくはCPUベースが左隣にある場合
                return true;
            }


            return isCPUExetend;
        }

        /// <summary>
        /// モジュール上にあるオブジェクトの末端なのかどうかを判定する。
        /// </summary>
        /// <param name="nodeTo"></param>
        /// <param name="nodeFrom"></param>
        /// <returns></returns>
        private bool LeaveBranchOnly(Syncfusion.Windows.Forms.Diagram.Node nodeTo, Syncfusion.Windows.Forms.Diagram.Node nodeFrom)
        {
            // This answers whether moving the selected units out of nodeTo's group leaves a single
            // end cover as the only coupler or end cover there. It indexes MoveUnitNodes[0]
            // without a count check, so it relies on both callers testing that the list is
            // non-empty first.
            bool leaveBranchOnly = false;

            // While Ctrl is held the result is always false. Control.ModifierKeys reads the live
            // keyboard state, so the outcome depends on the keys pressed at the moment the check
            // runs.
            if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control)
            {
                return leaveBranchOnly;
            }

            // Only a nodeTo inside a BaseGroup can qualify; a nodeTo without a BaseGroup parent
            // returns false.
            SyncfusionWrap.BaseGroup group = nodeTo.Parent as SyncfusionWrap.BaseGroup;
            if (null != group)
            {
                // The method works on a new collection holding the group's children, so the
                // removals below leave the group itself unchanged.
                SyncfusionWrap.BaseNodeCollection nodes = new SyncfusionWrap.BaseNodeCollection();
                nodes.AddRange(group.Nodes);
                Syncfusion.Windows.Forms.Diagram.NodeCollection moveNodes = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
                // The first move entry is read as a node collection if possible, otherwise as a
                // single node. A match means at least one moved node belongs to nodeTo's group.
                Syncfusion.Windows.Forms.Diagram.NodeCollection chkNodes = ((SyncfusionWrap.BaseModel)m_model).MoveUnitNodes[0] as Syncfusion.Windows.Forms.Diagram.NodeCollection;
                bool find = false;
                if (null != chkNodes)
                {
                    moveNodes.AddRange(chkNodes);
                    foreach (Syncfusion.Windows.Forms.Diagram.Node node in moveNodes)
                    {
                        if (nodes.Contains(node))
                        {
                            find = true;
                            break;
                        }
                    }

                }
                else
                {
                    Syncfusion.Windows.Forms.Diagram.Node moveNode = ((SyncfusionWrap.BaseModel)m_model).MoveUnitNodes[0] as Syncfusion.Windows.Forms.Diagram.Node;
                    moveNodes.Add(moveNode);
                    if (null != moveNode
                    && nodes.Contains(moveNode))
                    {
                        find = true;
                    }
                }

                // If none of the moved nodes is in nodeTo's group, the move does not strip this
                // group, and false is returned.
                if (false == find)
                {
                    return leaveBranchOnly;
                }

                // グループ上の終端カバー、カプラのみを残す
                for (int i = 0; i < nodes.Count; i++)
                {
                    // Only normal couplers and end covers are kept. i is decremented after each
                    // Remove so the node that moves into slot i is still examined.
                    Syncfusion.Windows.Forms.Diagram.Node node = nodes[i];
                    Navigator.Config.MSFData.ObjectType objectType = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType;
                    if ((Navigator.Config.MSFData.ObjectType.ObjectNormalCoupler != objectType)
                        && (Navigator.Config.MSFData.ObjectType.ObjectEndCover != objectType))
                    {
                        nodes.Remove(node);
                        i = i - 1;
                    }
                }

                // The nodes being moved are then dropped from what remains.
                foreach (Syncfusion.Windows.Forms.Diagram.Node moveNode in moveNodes)
                {
                    if (nodes.Contains(moveNode))
                    {
                        nodes.Remove(moveNode);
                    }
                }

                // 残りが終端カバーのみかどうかを確認して、そうであればtrueで返す
                if (group.Nodes.Contains(nodeFrom)
                    && 1 == nodes.Count)
                {
                    // The result is true only if nodeFrom is also a child of this group and
                    // exactly one node remains, that node being an end cover. Example: in a group
                    // [CPU base, coupler, end cover] with the coupler moved, filtering gives
                    // [coupler, end cover], removing the coupler leaves [end cover], and the
                    // result is true.
                    Navigator.Config.MSFData.ObjectType objectType = ((IBaseShapeIF)nodes[0]).BizService.PartsAttributes.GetObject().ObjectType;
                    if (Navigator.Config.MSFData.ObjectType.ObjectEndCover == objectType)
                    {
                        return true;
                    }
                }
            }

            return leaveBranchOnly;
        }

        /// <summary>
        /// CPU情報のチェックを実施（カスタム）
        /// </summary>
        /// <param name="nodeTo">結合先NODE</param>
        private void CheckConnectionToEXE(Syncfusion.Windows.Forms.Diagram.Node nodeTo)
        {
            // Every port of nodeTo gets ResultCode 0x3001 and IsValidatedByCustom false, the same
            // pair CheckNetworkbaseConnectPoint writes for a port that already has a cable. Each
            // port must be a BaseConnectionPoint for the casts.
            foreach (Syncfusion.Windows.Forms.Diagram.ConnectionPoint cp in nodeTo.Ports)
            {
                ((Navigator.DiagramCommon.SyncfusionWrap.BaseConnectionPoint)cp).ResultCode = 0x3001;
                ((Navigator.DiagramCommon.SyncfusionWrap.BaseConnectionPoint)cp).IsValidatedByCustom = false;
            }
        }

        /// <summary>
        /// CPUユニットを配置されているチェック
        /// </summary>
        /// <param name="nodeTo">結合先NODE</param>
        /// <param name="nodesFrom">結合元NODE</param>
        /// <param name="notInCpuNodes">CPUに入らないNODE</param>
        /// <param name="inCpuNode">指定ノード</param>
        /// <param name="bInCpuNodes">指定ノードの配置フラグ</param>
        /// <param name="uCpuObjectID">CPUのオブジェクトID</param>
        private bool CheckHasCpuUnit(Syncfusion.Windows.Forms.Diagram.Node nodeTo, Syncfusion.Windows.Forms.Diagram.NodeCollection nodesFrom, Syncfusion.Windows.Forms.Diagram.NodeCollection notInCpuNodes, out Syncfusion.Windows.Forms.Diagram.Node inCpuNode, out bool bInCpuNodes, out uint uCpuObjectID)
        {
            // The defaults mean "not found": inCpuNode is nodeTo, bInCpuNodes is false and
            // uCpuObjectID is 0. They come back unchanged when no CPU base is located.
            bInCpuNodes = false;
            uCpuObjectID = 0;
            inCpuNode = nodeTo;
            bool isCPUExist = false;
            // The CPU is found in one of three ways. Either nodeTo is itself a CPU base and its
            // ObjectID is used, or nodeTo is an SCUnit with a nonzero ObjectIDOfBaseUnit and that
            // ID is used. Otherwise a CPU base is searched for among the flattened nodesFrom.
            if (Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUBase
                != ((IBaseShapeIF)nodeTo).BizService.PartsAttributes.GetObject().ObjectType)
            {
                // The SCUnit cast requires any nodeTo that is not a CPU base to carry an SCUnit
                // object. A zero ObjectIDOfBaseUnit sends the search into nodesFrom.
                if (((Navigator.Config.MSFData.SCUnit)((IBaseShapeIF)nodeTo).BizService.PartsAttributes.GetObject()).ObjectIDOfBaseUnit == 0)
                {
                    // 移動ユニットを含めた結合元NODE情報
                    Syncfusion.Windows.Forms.Diagram.NodeCollection nodeColletions = new Syncfusion.Windows.Forms.Diagram.NodeCollection();

                    // GetNodeCollectionGroupChildren flattens group children, and the first CPU
                    // base found wins. Only this branch sets bInCpuNodes and replaces inCpuNode.
                    foreach (Syncfusion.Windows.Forms.Diagram.Node cnode in GetNodeCollectionGroupChildren(nodesFrom))
                    {
                        //　CPUベースが見つかった場合
                        if (Navigator.Config.MSFData.ObjectType.ObjectSeriesCPUBase
                            == ((IBaseShapeIF)cnode).BizService.PartsAttributes.GetObject().ObjectType)
                        {
                            inCpuNode = cnode;
                            isCPUExist = true;
                            bInCpuNodes = true;
                            uCpuObjectID = ((IBaseShapeIF)cnode).BizService.PartsAttributes.GetObject().ObjectID;
                            // nodeTo is added to the caller's notInCpuNodes collection, and the
                            // caller sees the change because the same collection object is
                            // modified.
                            notInCpuNodes.Add(nodeTo);
                            break;
                        }
                    }
                }
                else
                {
                    notInCpuNodes = nodesFrom;
                    uCpuObjectID = ((Navigator.Config.MSFData.SCUnit)((IBaseShapeIF)nodeTo).BizService.PartsAttributes.GetObject()).ObjectIDOfBaseUnit;
                    isCPUExist = true;
                }
            }
            else
            {
                notInCpuNodes = nodesFrom;
                uCpuObjectID = ((IBaseShapeIF)nodeTo).BizService.PartsAttributes.GetObject().ObjectID;
                isCPUExist = true;
            }
            return isCPUExist;
        }

        /// <summary>
        /// 自動接続の機能が実行するかのチェック
        /// </summary>
        /// <returns>自動接続の機能が実行するかのチェックの結果</returns>
        private System.Collections.Generic.List<Navigator.Config.MSFData.SCObject> CheckAutoConnectExistNetworkbase()
        {
            // The method collects the SCObject of every node whose type is SeriesNetwork,
            // descending through group children. The list is empty when the model holds no
            // network.
            System.Collections.Generic.List<Navigator.Config.MSFData.SCObject> lstNetwork = new System.Collections.Generic.List<Config.MSFData.SCObject>();

            // 全構成情報
            Syncfusion.Windows.Forms.Diagram.NodeCollection nodesAll = new Syncfusion.Windows.Forms.Diagram.NodeCollection();

            foreach (Syncfusion.Windows.Forms.Diagram.Node cnode in GetNodeCollectionGroupChildren(m_model.Nodes))
            {

                // BaseText nodes are skipped before the IBaseShapeIF cast, and every other node
                // must implement it.
                if (!(cnode is SyncfusionWrap.BaseText))
                {
                    // ビジネスサービスを取得
                    IBaseSinglePartsBizService bizSer = ((IBaseShapeIF)cnode).BizService;
                    // 取得した部品情報がネットワークの場合
                    if (Navigator.Config.MSFData.ObjectType.SeriesNetwork
                        == bizSer.PartsAttributes.SCObject.ObjectType)
                    {
                        lstNetwork.Add(bizSer.PartsAttributes.GetObject());

                    }
                }
            }

            return lstNetwork;

        }

        /// <summary>
        /// ネットワークの接続状態をチェックする。
        /// </summary>
        /// <param name="busLine">その系統のSCNetworkBase情報</param>
        /// <param name="uiObjectId">SCNetworkBaseのObjectID</param>
        private void CheckNetworkbaseConnectPoint(Navigator.Config.MSFData.SCNetworkBase busLine, uint uiObjectId)
        {
            // busLine supplies only the port count through ObjectArray.Count. A null busLine
            // throws ArgumentNullException before any port is touched.
            if (null == busLine)
            {
                throw new System.ArgumentNullException();
            }
            Syncfusion.Windows.Forms.Diagram.Node retNode = null;
            System.Collections.Generic.List<System.Int16> shConnectionPointList = new System.Collections.Generic.List<System.Int16>();
            // The node must exist and have at least ObjectArray.Count ports, since both are used
            // without checks.
            retNode = this.GetNodeByObjectID(uiObjectId);
            CheckConnectionPoint(retNode, uiObjectId, shConnectionPointList);
            bool isOK = true;
            int iResult = 0;
            // Each port index is compared with the connected point list. A port with a cable gets
            // ResultCode 0x3001 and IsValidatedByCustom false; any other port gets 0 and true.
            // Example: three objects with a cable at point 1 leave ports 0 and 2 valid and mark
            // port 1.
            for (int i = 0; busLine.ObjectArray.Count > i; i++)
            {
                // 接続されているコネクションポイントかを確認する。
                isOK = true;
                // Both values are reset for each port so a match on one index does not carry over
                // to the next.
                iResult = 0;
                foreach (System.Int16 shPoint in shConnectionPointList)
                {
                    if (i == shPoint)
                    {
                        isOK = false;
                        iResult = 0x3001;
                        break;
                    }
                }
                ((SyncfusionWrap.BaseConnectionPoint)retNode.Ports[i]).ResultCode = (uint)iResult;
                ((SyncfusionWrap.BaseConnectionPoint)retNode.Ports[i]).IsValidatedByCustom = isOK;
            }
        }

        /// <summary>
        /// This does the same port marking as CheckNetworkbaseConnectPoint, but takes the port
        /// count from the unit's connection-point property (ConnectionTypeArray.Count). A null unit
        /// or a missing property throws ArgumentNullException.
        /// </summary>
        private void CheckLUnitConnectPoint(IBaseSinglePartsBizService bizUnit, uint uiObjectId)
        {
            if (null == bizUnit)
            {
                throw new System.ArgumentNullException();
            }
            Navigator.Config.MSFData.SCPropertyConnectionPoint connPoint = (Navigator.Config.MSFData.SCPropertyConnectionPoint)bizUnit.PartsAttributes.GetObject().GetPropertyInfo(Navigator.Config.MSFData.PropertyType.EPROPERTYCONNECTIONPOINT);
            if (null == connPoint)
            {
                throw new System.ArgumentNullException();
            }
            Syncfusion.Windows.Forms.Diagram.Node retNode = null;
            System.Collections.Generic.List<System.Int16> shConnectionPointList = new System.Collections.Generic.List<System.Int16>();
            retNode = this.GetNodeByObjectID(uiObjectId);
            CheckConnectionPoint(retNode, uiObjectId, shConnectionPointList);
            bool isOK = true;
            int iResult = 0;
            for (int i = 0; connPoint.ConnectionTypeArray.Count > i; i++)
            {
                // 接続されているコネクションポイントかを確認する。
                isOK = true;
                iResult = 0;
                foreach (System.Int16 shPoint in shConnectionPointList)
                {
                    if (i == shPoint)
                    {
                        // Unlike the network version, iResult stays 0 here, so a connected port
                        // keeps ResultCode 0 and only IsValidatedByCustom becomes false.
                        isOK = false;
                        break;
                    }
                }
                ((SyncfusionWrap.BaseConnectionPoint)retNode.Ports[i]).ResultCode = (uint)iResult;
                ((SyncfusionWrap.BaseConnectionPoint)retNode.Ports[i]).IsValidatedByCustom = isOK;
            }
        }

        /// <summary>
        /// NODEコネクションポイントチェック
        /// </summary>
        /// <param name="node">対象ノード</param>
        /// <param name="uiObjectId">対象オブジェクトID</param>
        /// <param name="shConnectionPointList">接続されているコネクションポイントのリスト</param>
        private void CheckConnectionPoint(Syncfusion.Windows.Forms.Diagram.Node node, uint uiObjectId, System.Collections.Generic.List<System.Int16> shConnectionPointList)
        {
            // その系統の接続情報
            Syncfusion.Windows.Forms.Diagram.NodeCollection coneectionNodes = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
            // その系統の修正系情報
            Syncfusion.Windows.Forms.Diagram.NodeCollection connectionGroupNodes = new Syncfusion.Windows.Forms.Diagram.NodeCollection();

            // その系統のネットワークに接続しているネットワークケーブル情報
            coneectionNodes
                = ((IBaseShapeIF)node).BizService.GetConnectionNodes();

            // グループノードを解析する。
            foreach (Syncfusion.Windows.Forms.Diagram.Node connectionNode in GetNodeCollectionGroupChildren(coneectionNodes))
            {

                // Results are appended to the caller's shConnectionPointList rather than returned.
                // Each connection node, with groups flattened, is read as an SCNetworkCable, so
                // every one must carry that object type.
                Navigator.Config.MSFData.SCObject objNetworkCable
                    = ((IBaseShapeIF)connectionNode).BizService.PartsAttributes.GetObject();

                // The cable end whose ObjectID matches uiObjectId supplies the point index.
                // ObjectID1 is checked first, so a cable with the node at both ends contributes
                // only PointIndex1, and a cable matching neither end adds nothing.
                if (uiObjectId == ((Navigator.Config.MSFData.SCNetworkCable)objNetworkCable).ObjectID1)
                {
                    shConnectionPointList.Add(((Navigator.Config.MSFData.SCNetworkCable)objNetworkCable).PointIndex1);
                }
                else if (uiObjectId == ((Navigator.Config.MSFData.SCNetworkCable)objNetworkCable).ObjectID2)
                {
                    shConnectionPointList.Add(((Navigator.Config.MSFData.SCNetworkCable)objNetworkCable).PointIndex2);
                }
            }
        }
    }
}
