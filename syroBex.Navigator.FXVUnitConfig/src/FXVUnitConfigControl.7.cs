/*
 * Builds and maintains the unit configuration diagram from lists of SCObject lists. CreateNode
 * clears the model and builds fresh nodes, and ReloadObject wraps it so that the user's selection
 * survives the rebuild. Other entry points toggle the display-start flag, flip or report the
 * reservation setting of the selected units, and push external power data onto baseless objects.
 * They all share configModel and the selection list of the configDiagram controller, and most of
 * them bracket their changes with BeginUpdate/EndUpdate. Most public entry points log exceptions
 * with TraceLog and turn them into a return code through the error message manager;
 * UpdatePowerInfo only logs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Interface;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.FXVUnitConfig.Utility;
using syroBex.Navigator.FXVUnitConfig.Interface;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.FXVUnitConfig
{
    public partial class FXVUnitConfigControl
        : BaseUnitConfigControl
        , IFXVUserControlDiagram
        , IFXVMenuExternalNotify
        , IFXVEventExternalNotify
    {
        /// <summary>Whether the reserve menu item is offered (the menu table decides).</summary>
        public MenuStatus CanSetReserve()
        {
            return GetMenuItemStatus(MenuKind.Reserve);
        }

        /// <summary>Whether setting the display start coordinates is offered (the menu table decides).</summary>
        public MenuStatus CanUnitStartXY()
        {
            return GetMenuItemStatus(MenuKind.DisplayStartXY);
        }

        #region IBaseUserControlDiagram
        /// <summary>
        /// 外部変更通知
        /// </summary>
        public override int ReloadObject(List<List<SCObject>> scObjectList)
        {
            int ret = MsfData.MSF_OK;
            try
            {
                // A null list is thrown as a parameter exception, caught below and reported under
                // message code 25094.
                if (scObjectList == null)
                {
                    throw new ExternalNotifyParameterException();
                }
                // Any tool in progress is aborted and dropped first, because CreateNode disposes
                // every node that such a tool could still be holding.
                if (((Syncfusion.Windows.Forms.Diagram.Controls.Diagram)this.configDiagram).Controller.ActiveTool != null)
                {
                    ((Syncfusion.Windows.Forms.Diagram.Controls.Diagram)this.configDiagram).Controller.ActiveTool.Abort();
                    ((Syncfusion.Windows.Forms.Diagram.Controls.Diagram)this.configDiagram).Controller.ActiveTool.DeactivateTool();
                }
                ((Syncfusion.Windows.Forms.Diagram.Controls.Diagram)this.configDiagram).Controller.ActiveTool = null;

                //選択されていたノードを保存
                NodeCollection oldNodeCollection = new NodeCollection();
                // The selection is copied before the rebuild, because CreateNode clears the
                // selection list in its finally block and disposes the nodes.
                oldNodeCollection.AddRange(((Syncfusion.Windows.Forms.Diagram.Controller)((Syncfusion.Windows.Forms.Diagram.Controls.Diagram)configDiagram).Controller).SelectionList);
                
                // CreateNode has already shown its own error message, so a failing code is passed
                // straight back.
                ret = CreateNode(scObjectList);
                if (ret != MsfData.MSF_OK)
                {
                    return ret;
                }
                // For an empty list CreateNode leaves the diagram empty, so there is nothing to
                // reselect.
                if (scObjectList.Count == 0)
                {
                    return ret;
                }
                SetObjectOrderByNode(false);
                BaseNodeCollection baseNode = new BaseNodeCollection();
                Node node = null;
                // Each old selected node is mapped to its rebuilt counterpart through GetNode. For
                // a group, the first child whose counterpart sits inside a BaseGroup selects that
                // parent group, and the loop stops so the group is added only once.
                foreach (Node tmpNode in oldNodeCollection)
                {
                    if (tmpNode is BaseGroup)
                    {
                        foreach (Node node2 in ((BaseGroup)tmpNode as BaseGroup).Nodes)
                        {
                            node = GetNode(node2);
                            if ((node != null) && (node.Parent is BaseGroup))
                            {
                                baseNode.Add(node.Parent);
                                break;
                            }
                        }
                    }
                    else
                    {
                        node = GetNode(tmpNode);
                        if (node != null)
                        {
                            baseNode.Add(node);
                        }
                    }
                }
                // If no old node has a counterpart, the selection stays empty.
                if (0 < baseNode.Count)
                {
                    ((Syncfusion.Windows.Forms.Diagram.Controller)((Syncfusion.Windows.Forms.Diagram.Controls.Diagram)this.configDiagram).Controller).SelectionList.AddRange(baseNode);
                }

                ret = MsfData.MSF_OK;
            }
            catch (System.Exception e)
            {
                TraceLog.LogPrint(e);
                ret = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25094, ExceptionType.EX_TYPE_CMN);
            }
            finally
            {
                // This runs on every path: it undoes the wait cursor that CreateNode sets and
                // always resets the Reload flag of the error message manager.
                this.Cursor = Cursors.Arrow;
                Cursor.Current = Cursors.Arrow;
                DataManager.ErrorMessageManager.Reload = false;
            }

            return ret;
        }

        /// <summary>
        /// This default does nothing and returns OK; derived classes may override it.
        /// </summary>
        public virtual int UnitChangeNotice(uint noticeNum)
        {
            return MsfData.MSF_OK;
        }
        #endregion IBaseUserControlDiagram

        #region IBaseMenuExternalNotify
        /// <summary>
        /// 初期表示時のオブジェクト生成
        /// </summary>
        public override int CreateNode(List<List<SCObject>> scobjectList)
        {
            int ret = MsfData.MSF_OK;
            try
            {
                // A null list is rejected and reported under message code 25095, and no part of
                // the diagram is touched.
                if (scobjectList == null)
                {
                    throw new ExternalNotifyParameterException();
                }

                try
                {
                    // The wait cursor and BeginUpdate are undone by the inner finally, even on the
                    // early return and on exceptions.
                    this.Cursor = Cursors.WaitCursor;
                    Cursor.Current = Cursors.WaitCursor;
                    this.configModel.BeginUpdate();

                    //図のクリア
                    new BaseUtilities().DisposeNodes(configModel.Nodes);
                    // The old nodes were disposed just above, and removing all children leaves the
                    // model empty. That empty model is also what an empty input list ends with.
                    configModel.RemoveAllChildren();

                    //ユニット情報がない場合は以降の処理は行わない
                    if (scobjectList.Count == 0)
                    {
                        // Returning here still runs both finally blocks, which clear the
                        // selection, end the update, restore the cursor and clear
                        // UpdateNodeCollection.
                        return MsfData.MSF_OK;
                    }

                    this.configModel.UpdateNodeCollection.Clear();
                    List<List<SCObject>> listMakeObject = new List<List<SCObject>>();
                    List<List<SCObject>> tempListMakeObject = new List<List<SCObject>>();
                    // The input is split into two lists that are built separately; only the first
                    // is sorted with GroupObjectCompare before it is built.
                    DistributeScObject(scobjectList, ref listMakeObject, ref tempListMakeObject);

                    //自部Ｇ生成作業領域
                    GroupObjectCompare grpCmp = new GroupObjectCompare();
                    listMakeObject.Sort(grpCmp);

                    NodeCollection subNodes = new NodeCollection();
                    NodeCollection tmpHiddenNodes = null;
                    // Each build also hands back a collection of hidden nodes through its out
                    // parameter, and the two collections are merged into tmpHiddenNodes.
                    NodeCollection retNodes1 = CreateNodeCollection(listMakeObject, scobjectList, out tmpHiddenNodes);
                    subNodes.AddRange(retNodes1);

                    NodeCollection tmpHiddenNodes2 = null;
                    NodeCollection retNodes2 = CreateNodeCollection(tempListMakeObject, scobjectList, out tmpHiddenNodes2);
                    subNodes.AddRange(retNodes2);
                    tmpHiddenNodes.AddRange(tmpHiddenNodes2);

                    // AppendChildren returning 0 is treated as failure and thrown as
                    // BaseNVException. IsTextMode is updated only when at least one node was
                    // appended.
                    if (0 < subNodes.Count)
                    {
                        if (this.configModel.AppendChildren(subNodes, true) == 0)
                        {
                            throw new BaseNVException(65535, 25345);
                        }
                        configModel.IsTextMode = DataManager.CanUnitDispay;
                    }
                    // The objects of the hidden nodes are sent as Edit operations with IsUpdate
                    // false. A nonzero ErrorCode from the handlers aborts the build with an
                    // ExternalNotifyException.
                    if (0 < tmpHiddenNodes.Count)
                    {
                        SCObjectEventArgs args = new SCObjectEventArgs();
                        args.AddObjects(GetSCObjects(tmpHiddenNodes), OperationType.Edit);
                        args.IsUpdate = false;
                        OnModObjectsEvent(args);
                        if (args.ErrorCode != MsfData.MSF_OK)
                        {
                            throw new ExternalNotifyException(args.ErrorCode, 24835);
                        }
                    }

                    // Project assignment is shown only when the option is on and the diagram is
                    // not in unit text mode.
                    if (DataManager.OptionInfo.ShowProjectAssign && !DataManager.CanUnitDispay)
                    {
                        SetShowProjectAssign(configModel.Nodes);
                    }

                    ret = MsfData.MSF_OK;
                }
                finally
                {
                    ((Syncfusion.Windows.Forms.Diagram.Controller)((Syncfusion.Windows.Forms.Diagram.Controls.Diagram)this.configDiagram).Controller).SelectionList.Clear();
                    // The selection list is cleared just above because it may point at disposed
                    // nodes; ReloadObject restores the selection afterwards from its own copy.
                    this.configModel.EndUpdate();
                    this.Cursor = Cursors.Arrow;
                    Cursor.Current = Cursors.Arrow;
                }
            }
            catch (System.Exception e)
            {
                TraceLog.LogPrint(e);
                ret = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25095, ExceptionType.EX_TYPE_CMN);
            }
            finally
            {
                // UpdateNodeCollection is cleared here on every outcome, so its contents never
                // outlive one call.
                this.configModel.UpdateNodeCollection.Clear();
            }
            return ret;
        }
        #endregion IBaseMenuExternalNotify

        #region IFXVEventExternalNotify
        /// <summary>
        /// 起番表示・非表示
        /// </summary>
        public virtual int StartXYObject()
        {
            int ret = MsfData.MSF_OK;
            try
            {
                // Errors are reported under code 25172 with the no-redraw exception type.
                UnitStartXY();
                ret = MsfData.MSF_OK;
            }
            catch (System.Exception e)
            {
                TraceLog.LogPrint(e);
                ret = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25172, ExceptionType.EX_TYPE_CMN_NOREDRAW);
            }
            return ret;
        }

        /// <summary>
        /// 起番の表示を切り替える
        /// </summary>
        protected void UnitStartXY()
        {
            try
            {
                configModel.BeginUpdate();
                // XYDisplay is a global flag in DataManager, and each call inverts it; two calls
                // bring back the original state.
                if (DataManager.XYDisplay)
                {
                    DataManager.XYDisplay = false;
                }
                else
                {
                    DataManager.XYDisplay = true;
                }

                // Top-level groups are expanded one level. Only Attachable units that are
                // BaseBitmap nodes get the new flag, but every top-level node has its unit text
                // updated.
                foreach (Node tmpNode in configModel.Nodes)
                {
                    NodeCollection cSelNodes = new NodeCollection();
                    if (tmpNode is BaseGroup)
                    {
                        foreach (Node node2 in ((BaseGroup)tmpNode as BaseGroup).Nodes)
                        {
                            cSelNodes.Add(node2);
                        }
                    }
                    else
                    {
                        cSelNodes.Add(tmpNode);
                    }

                    foreach (Node node in cSelNodes)
                    {
                        if (!((node as IBaseShapeIF).BizService.PartsAttributes.SpecificUnitInfo as UnitInfo).Attachable)
                        {
                            continue;
                        }
                        BaseBitmap bit = node as BaseBitmap;
                        if (bit != null)
                        {
                            bit.bXYDisplay = DataManager.XYDisplay;
                        }
                    }
                    configModel.UpdateUnitText(tmpNode);
                }
            }
            finally
            {
                // Refresh runs in finally, so the view is repainted even if a cast inside the loop
                // throws.
                configModel.EndUpdate();
                this.Refresh();
            }
        }

        /// <summary>
        /// 予備状態を変更する
        /// </summary>
        public virtual int ReserveObject()
        {
            int ret = MsfData.MSF_OK;
            try
            {
                // Errors are reported under code 25130 with the no-redraw exception type.
                Reserve();
                ret = MsfData.MSF_OK;
                return ret;
            }
            catch (System.Exception e)
            {
                TraceLog.LogPrint(e);
                ret = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25130, ExceptionType.EX_TYPE_CMN_NOREDRAW);
                return ret;
            }
            finally
            {
                // On both success and error, the tooltip is shown again at the controller's
                // current mouse location.
                PointF pt = new PointF(((Syncfusion.Windows.Forms.Diagram.Controls.Diagram)this.configDiagram).Controller.MouseLocation.X, ((Syncfusion.Windows.Forms.Diagram.Controls.Diagram)this.configDiagram).Controller.MouseLocation.Y);
                base.ShowToolTip(pt, false);
            }
        }

        /// <summary>
        /// 予備状態を変更する
        /// </summary>
        protected void Reserve()
        {
            bool beforeReserve = false;
            try
            {
                // BeginUpdate is matched by EndUpdate in finally. The undo group opened here is
                // closed as one Reserve step further down.
                this.configModel.BeginUpdate();
                m_UndoRedoManager.Begin();
                NodeCollection nodes = GetSelectNodesCount(((Syncfusion.Windows.Forms.Diagram.Controller)((Syncfusion.Windows.Forms.Diagram.Controls.Diagram)this.configDiagram).Controller).SelectionList);
                // With nothing selected, the method returns with no change, and the finally block
                // still ends the update and refreshes.
                if ((nodes == null) || (0 >= nodes.Count))
                {
                    return;
                }
                // Each selected unit is flipped on its own, and its bitmap's bReserveFlag mirrors
                // the new value. Example: one reserved and one unreserved unit swap states rather
                // than both becoming reserved.
                foreach (Node node in nodes)
                {
                    SCUnit unit = (node as IBaseShapeIF).BizService.PartsAttributes.GetObject() as SCUnit;
                    SCParameterUnit param = unit.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
                    if (param == null)
                    {
                        return;
                    }
                    beforeReserve = param.ReservationSetting;
                    param.ReservationSetting = !param.ReservationSetting;
                    (node as BaseBitmap).bReserveFlag = param.ReservationSetting;
                }
                // The changed objects are reported as Edit operations. If the handlers return an
                // error, the ReservationSetting of every node is set back to beforeReserve.
                SCObjectEventArgs e = new SCObjectEventArgs();
                e.AddObjects(GetSCObjects(nodes), OperationType.Edit);
                OnModObjectsEvent(e);
                if (e.ErrorCode != MsfData.MSF_OK)
                {
                    foreach (Node node in nodes)
                    {
                        (((node as IBaseShapeIF).BizService.PartsAttributes.GetObject() as SCUnit).GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit).ReservationSetting = beforeReserve;
                    }
                }
                m_UndoRedoManager.End(FunctionType.Reserve);

                // The ChangedUnitReserve hook runs whether or not the notification succeeded, but
                // the nodes are reselected only on success.
                ChangedUnitReserve(nodes);
                if (e.ErrorCode == MsfData.MSF_OK)
                {
                    SetSelectObject(nodes);
                }
            }
            finally
            {
                this.configModel.EndUpdate();
                this.Refresh();
            }
        }

        /// <summary>
        /// 選択しているユニットの予備状態を取得する
        /// </summary>
        public bool GetUnitReserveState()
        {
            // The result is true only when at least one node is selected and every selected node
            // is an SCUnit whose unit parameter has ReservationSetting set. Example: with three
            // nodes selected and the second unreserved, the loop stops there and returns false.
            bool ret = true;
            NodeCollection nodes = GetSelectNodesCount(((Syncfusion.Windows.Forms.Diagram.Controller)((Syncfusion.Windows.Forms.Diagram.Controls.Diagram)this.configDiagram).Controller).SelectionList);
            if ((nodes == null) || (0 >= nodes.Count))
            {
                ret = false;
                return ret;
            }

            foreach (Node node in nodes)
            {
                SCUnit unit = (node as IBaseShapeIF).BizService.PartsAttributes.GetObject() as SCUnit;
                if (unit == null)
                {
                    ret = false;
                    break;
                }

                SCParameterUnit param = unit.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
                if (param == null)
                {
                    ret = false;
                    break;
                }

                if (param.ReservationSetting == false)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 予備状態変更後の処理
        /// </summary>
        protected virtual void ChangedUnitReserve(NodeCollection nodes)
        {
        }

        public virtual int UpdatePowerInfo(Dictionary<uint, uint> ExternalPowerInfoList)
        {
            // ret stays 1 unless the loop completes. Exceptions are only logged, with no message
            // shown, so any failure also returns 1.
            int ret = 1;
            try
            {
                if (ExternalPowerInfoList == null)
                {
                    throw new ExternalNotifyParameterException();
                }

                // The list is flattened: top-level BaseText nodes are skipped, groups are expanded
                // one level and all other nodes are taken as they are.
                NodeCollection nodeList = new NodeCollection();
                {
                    BaseGroup tmpGrp = null;
                    foreach (Node node in this.configModel.Nodes)
                    {
                        if (node is BaseText)
                        {
                            continue;
                        }
                        tmpGrp = node as BaseGroup;
                        if (null != tmpGrp)
                        {
                            nodeList.AddRange(tmpGrp.Nodes);
                        }
                        else
                        {
                            nodeList.Add(node);
                        }
                    }
                }

                foreach (Node node in nodeList)
                {
                    // A node with no SCObject sets ret to 1 and is then skipped by the SCBaseless
                    // check. Only baseless objects are updated, and they are looked up by
                    // ObjectID, so a missing ID makes the dictionary indexer throw
                    // KeyNotFoundException.
                    SCObject obj = base.GetSCObject(node);
                    if (null == obj)
                    {
                        ret = 1;
                    }

                    SCBaseless tmpBaseless = obj as SCBaseless;
                    if (null != tmpBaseless)
                    {
                        tmpBaseless.ExternalPowerInfo = ExternalPowerInfoList[obj.ObjectID];
                    }
                }
                ret = MsfData.MSF_OK;
            }
            catch (System.Exception e)
            {
                TraceLog.LogPrint(e);
            }
            return ret;
        }
        #endregion IFXVEventExternalNotify
    }
}
