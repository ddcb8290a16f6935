/*
 * Provides part of a unit configuration diagram control: it answers change requests from another
 * application, reports edits back through events, moves paired boards between slots, and decides
 * whether the cut and copy menu items are enabled. Updates that come from outside (DeleteObject,
 * UpdateParameter, CheckParameterInfo) run between configModel.BeginUpdate and EndUpdate. Each
 * catches any exception and turns it into a return code through the error message manager.
 * Outgoing notifications go through OnModObjectsEvent, OnSelectsObjectEvent or
 * OnOpenDialogRequestEvent, and the code then reads the ErrorCode left on the event args. The
 * GetCHInfo, GetDriverInfo and GetNetworkType tables turn database codes into categories, so
 * CheckParameterInfo can tell whether a parameter change alters the kind of connection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.ConfigBase.UndoRedo;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.Config.Interface.Tool;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// ユニットコンフィグのコンポーネントクラスです
    /// </summary>
    public abstract partial class BaseUnitConfigControl : BaseConfigControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region フィールド


        

        #endregion


        #region プロパティ


     

        #endregion

        #region メソッド

        /// <summary>
        /// 拡張ASLINK1基板のコンフィグ設定
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="configID"></param>
        /// <param name="uiObjectIdList"></param>
        /// <returns></returns>
        protected virtual int SetConfigID(NodeCollection nodes, List<ObjectID> configID, List<uint> uiObjectIdList)
        {
            // Starts at 1, so every early exit below that returns iRet reports a failure unless
            // ModObjects later overwrites it.
            int iRet = 1; // 処理結果

            NodeCollection configNodeCol = new NodeCollection();
            // Returns 0 as success when there is nothing to apply. This only tests configID for
            // being empty, and uiObjectIdList must have at least configID.Count entries because
            // the loop below indexes both lists by the same i.
            if (nodes == null || configID.Count == 0)
            {
                return 0;
            }

            // 拡張ASLINK1基板のみチェック対象となる
            foreach (Node node in nodes)
            {
                IBaseShapeIF baseShapeNode = node as IBaseShapeIF;
                SCObject cObject = baseShapeNode.BizService.PartsAttributes.GetObject();
                // Only baseless units whose type is UNITPOSITION_NET are processed; every other
                // node is skipped and never reaches ModObjects.
                if ((ObjectType.EBASELESSUNIT == cObject.ObjectType) && (BaselessUnitType.UNITPOSITION_NET == ((SCBaselessUnit)cObject).BaselessUnitType))
                {
                    // 接続している拡張ASLINK2基板のシリアルODを取得
                    Dictionary<uint, List<uint>> connectedSerialOD = new Dictionary<uint, List<uint>>();
                    // Replaces the empty dictionary created on the line above; the map is keyed by
                    // the unit's own ObjectID and holds the IDs of the objects connected to it.
                    connectedSerialOD = baseShapeNode.BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray;
                    if (!connectedSerialOD.ContainsKey(baseShapeNode.BizService.PartsAttributes.GetObject().ObjectID))
                    {
                        // A unit missing from its own connection map ends the whole method with 1,
                        // so units collected earlier in configNodeCol are never passed to
                        // ModObjects.
                        return 1;
                    }

                    // The entry is expected to hold at least two IDs, because both index 0 and
                    // index 1 are read for every configID.
                    List<uint> arraySerialOd = connectedSerialOD[baseShapeNode.BizService.PartsAttributes.GetObject().ObjectID];

                    for (int i = 0; i < configID.Count; i++)
                    {
                        // configID[i] is written when uiObjectIdList[i] matches either connected
                        // ID. If several indexes match, the last match decides the stored value,
                        // because each write overwrites the one before.
                        if (arraySerialOd[0] == uiObjectIdList[i] || arraySerialOd[1] == uiObjectIdList[i])
                        {
                            SCPropertyExtend cPropExt = cObject.GetPropertyInfo(PropertyType.P_EXTEND) as SCPropertyExtend; 
                            if (cPropExt == null)
                            {
                                // A unit without a P_EXTEND property stops processing with 1, even
                                // if earlier units were already given config IDs in memory.
                                return iRet;
                            }
                            cPropExt.SetASLINKConfigID(configID[i]);
                        }
                    }

                    // The unit is queued for ModObjects even when none of the IDs matched, so
                    // every qualifying unit is re-sent.
                    configNodeCol.Add(node);
                }
            }

            // ModObjects decides the final result; a nonzero code is also written to the trace log
            // before being returned.
            if ((iRet = ModObjects(configNodeCol)) != 0)
            {
                TraceLog.LogOutput(iRet, TraceType.TEMP);
            }

            return iRet;
        }
        /// <summary>
        /// 拡張ASLINKボードの一対で入替を行う
        /// </summary>
        public bool MoveNodesCombo(NodeCollection nodeMove, BaseSlot slot)
        {
            // Returns true without moving anything when there is no node, no target slot, or
            // GetTrinityNodes finds no group for the first node.
            bool ret = true;
            if (nodeMove.Count <= 0 || slot == null)
            {
                return ret;
            }
            NodeCollection trinityNode = (new BaseUtilities()).GetTrinityNodes(nodeMove.First, false);
            if (trinityNode == null)
            {
                return ret;
            }
            // Clears the selection before moving; it is rebuilt from nodeMove only on success.
            configDiagram.Controller.SelectionList.Clear();
            SizeF size = new SizeF();
            PointF orgLocalPoint = new PointF();
            PointF slotCenter = new PointF();
            PointF normOffset = new PointF();
            // The first node acts as the reference: its object size and local centre point give
            // the top-left corner that has to land on the slot.
            size = (nodeMove.First as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectSize;
            orgLocalPoint = this.GetLocalPoint(nodeMove.First);
            // Converts the centre to a top-left corner. For example, a centre of (100,50) with
            // size (40,20) gives left 80 and top 40.
            float left = orgLocalPoint.X - size.Width / 2;
            float top = orgLocalPoint.Y - size.Height / 2;
            SizeF translate = new SizeF();
            slotCenter = slot.GetPosition();
            // Looks for the base unit bitmap under the current mouse position whose slot list
            // contains the target slot, because slot positions are relative to that bitmap's
            // top-left corner.
            PointF ptGlobal = configDiagram.Controller.ConvertFromModelToClientCoordinates(configDiagram.Controller.MouseLocation);
            NodeCollection nodeCol = configDiagram.Controller.GetNodesAtPoint(Geometry.ConvertPoint(ptGlobal));
            QnXBaseUnitBitmap bitMap = null; // 配置先の基板
            float parsentBitmapleft;
            float parsentBitmaptop;
            foreach (Node node in nodeCol)
            {
                if (node is QnXBaseUnitBitmap)
                {
                    bitMap = node as QnXBaseUnitBitmap;
                    if (bitMap.Slots.Contains(slot))
                    {
                        parsentBitmapleft = bitMap.PinPoint.X;
                        parsentBitmaptop = bitMap.PinPoint.Y;
                        // Turns the bitmap's centre pin point into its top-left corner. For
                        // example, a pin point of (200,150) with size (100,60) gives an offset of
                        // (150,120).
                        normOffset.X = parsentBitmapleft - bitMap.BizService.PartsAttributes.SCObject.ObjectSize.Width / 2;
                        normOffset.Y = parsentBitmaptop - bitMap.BizService.PartsAttributes.SCObject.ObjectSize.Height / 2;
                        break;
                    }
                }
            }
            // Target corner minus current corner. Using the numbers above with a slot position of
            // (30,10): width = 30+150-80 = 100 and height = 10+120-40 = 90. If no matching bitmap
            // was found, normOffset stays at zero and the slot position is used as is.
            translate.Height = slotCenter.Y + normOffset.Y - top;
            translate.Width = slotCenter.X + normOffset.X - left;
            // First pass only checks bounds, so that either every node is moved or none is.
            foreach (Node node in nodeMove)
            {
                if (node != nodeMove.First && !(node is BaseText))
                {
                    SizeF limitY = configModel.LogicalSize;
                    // Horizontally, each node must stay at least 8 units inside both edges of the
                    // model's logical size. Vertically, only the bottom edge is checked.
                    if ((node.PinPoint.X + translate.Width + node.Size.Width / 2 + 8) <= limitY.Width && (node.PinPoint.X + translate.Width - node.Size.Width / 2 - 8) >= 0 && (node.PinPoint.Y + translate.Height + node.Size.Height / 2) <= limitY.Height)
                    {
                        //基板が最大値にかからなかったらOK
                        continue;
                    }
                    // The method stops at the first node that does not fit, before any node is
                    // translated, and the cleared selection is not restored.
                    return false;
                }
            }
            // Second pass applies the same offset to every node except the reference node and text
            // nodes, which were also left out of the bounds check.
            foreach (Node node in nodeMove)
            {
                if (node != nodeMove.First && !(node is BaseText))
                {
                    node.Translate(translate.Width, translate.Height);
                }
            }
            // Selects the whole moved group, including the reference node and any text nodes.
            configDiagram.Controller.SelectionList.AddRange(nodeMove);

            return true;
        }
         /// <summary>
        /// BusCable名称を取得
        /// </summary>
        /// <param name="unitkey">機種情報</param>
        /// <returns>BusCable名</returns>
        /// <remarks>バスケーブルの名称を生成する</remarks>
        public virtual string CreateBusCableName(UnitKey unitkey)
        {
           //バスケーブルの名称を取得()
            SharedUnitListAllInfo unitInfo = this.Model.UserControlDiagram.GetUnitListAllInfo(unitkey, false);
            // Returns an empty string when no unit information exists for the key.
            StringBuilder pname = new StringBuilder();
            if (unitInfo != null)
            {
                pname.Append(unitInfo.Text);
                pname.Append(MSGResources.IDS_ALL_FROM_KAKKO);
                // The stored cable length is divided by 1000 for display, so 3000 becomes "3" and
                // 500 becomes "0.5"; ToString uses the current culture's decimal separator.
                float len = ((float)unitInfo.CableLength / 1000f);
                pname.Append(len.ToString());
                pname.Append(MSGResources.IDS_BUSCABLE_LENGTH_UNIT);
                pname.Append(MSGResources.IDS_ALL_TO_KAKKO);
            }
            return pname.ToString();
        }

        /// <summary>
        /// CPUのCategoryIDを取得する
        /// </summary>
        /// <param name="uiDeviceCategoryID">機器ID</param>
        /// <remarks>機器IDからデータ取得する</remarks>
        /// <returns>複数CPU最大数</returns>
        protected virtual uint SetCategoryID(uint uiDeviceCategoryID)
        {
            // Base implementation always returns 0; derived controls override it.
            return 0;
        }

        /// <summary>
        /// (末端ユニットを除く)
        /// 他アプリから指示された、変更したオブジェクトをシリアルOD継続して送信する
        /// </summary>
        /// <param name="objectArgs">オブジェクト情報(シリアルOD継続)</param>
        /// <exception cref="ExternalNotifyException">変更通知に失敗したとき</exception>
        /// <remarks>外部アプリに対してオブジェクト情報の変更通知を行います</remarks>
        protected void ModifyObjectsInfinity(SCObjectEventArgs objectArgs)
        {
            // 例外チェック
            if (objectArgs == null)
            {
                // Unlike ModifyObjects, this takes event args that the caller has already filled,
                // so the caller chooses the objects and operation types.
                throw new ArgumentNullException();
            }
            // 通信を行うかチェック
            if (0 < objectArgs.ObjectCount)
            {
                // データ送信
                OnModObjectsEvent(objectArgs);
                // 結果チェック
                if ((objectArgs.ErrorCode != 0) && (objectArgs.ErrorCode != 13065))
                {
                    // Error code 0 and error code 13065 are both accepted as success; any other
                    // code is rethrown with code 24835. When ObjectCount is 0, no event is raised
                    // and nothing is thrown.
                    throw new ExternalNotifyException(objectArgs.ErrorCode, 24835);
                }
            }
        }
        /// <summary>
        /// (末端ユニット対応)
        /// 変更したオブジェクトを送信する
        /// </summary>
        /// <param name="scObjectList">オブジェクトリスト</param>
        /// <exception cref="ExternalNotifyException">変更通知に失敗したとき</exception>
        /// <remarks>外部アプリに対してオブジェクト情報の変更通知を行います</remarks>
        protected void ModifyObjects(List<SCObject> scObjectList)
        {
            // 例外チェック
            if (scObjectList == null)
            {
                // A null list throws, while an empty list is accepted and sends nothing.
                throw new ArgumentNullException();
            }
            // 通信を行うかチェック
            if (scObjectList.Count > 0)
            {
                // データ設定
                SCObjectEventArgs args = new SCObjectEventArgs();
                // Every object in the list is marked as a change (ECHANGE); the same result rule
                // as ModifyObjectsInfinity is then applied.
                args.AddObjects(scObjectList, OperationType.ECHANGE);
                // データ送信
                OnModObjectsEvent(args);
                // 結果チェック
                if ((args.ErrorCode != 0) && (args.ErrorCode != 13065))
                {
                    throw new ExternalNotifyException(args.ErrorCode, 24835);
                }
            }
        }
        /// <summary>
        /// デバイスリストからCPUが配置されたときのメッセージを表示する
        /// </summary>
        /// <param name="node">対象となるノード</param>
        /// <remarks>メッセージの表示設定をオプションに反映する</remarks>
        protected void DropRnENCPUAction(Node node)
        {
            // 違うCPU上に配置したメッセージの表示
            DialogEventArgs dialogEventArgs = new DialogEventArgs();
            // Asks the host through the dialog request event to show the message for a CPU placed
            // from the device list; the node parameter is not read.
            dialogEventArgs.RequestType = DialogEventArgs.DialogType.SHOW_NEW_RNENCPU_MESSAGE;
            OnOpenDialogRequestEvent(dialogEventArgs);
            if (dialogEventArgs.ErrorCode != 0)
            {
                // Error code 2 ends the method quietly without touching the options; any other
                // nonzero code is thrown as 24838.
                if (dialogEventArgs.ErrorCode == 2)
                {
                    return;
                }
                throw new ExternalNotifyException(dialogEventArgs.ErrorCode, 24838);
            }

            // メッセージの表示の確認
            if (dialogEventArgs.OptionInfo != null && !dialogEventArgs.OptionInfo.ShowNewRnENCPUMessage)
            {
                // Saves the options only when the host returned them with the message turned off,
                // so the choice persists; a failed save is thrown as 25096.
                int iRet = this.UpdateOption(dialogEventArgs.OptionInfo);
                if (iRet != 0)
                {
                    throw new ExternalNotifyException(iRet, 25096);
                }
            }
        }

        /// <summary>
        /// オブジェクトを削除する
        /// 外部から指示された、オブジェクトIDを指定し
        /// コンテキストの中で見つけた場合は削除処理を行う
        /// </summary>
        /// <param name="uiObjectID">オブジェクトID</param>
        /// <returns>((外部通知用)削除ができた場合:0 それ以外:1)</returns>
        public virtual int DeleteObject(uint uiObjectID)
        {
            // 戻り値
            int iRet = 1;

            try
            {
                // Every path, including the exceptions thrown inside this try, reaches the
                // EndUpdate in the finally block.
                configModel.BeginUpdate();  // 2018.07.12 #1845（NX同一性確保のため、修正を取込む）

                // 例外チェック
                if (uiObjectID <= 0)
                {
                    // Because the parameter is unsigned, this only rejects 0; the exception is
                    // caught below and becomes the return code.
                    throw new ExternalNotifyParameterException();
                }

                // 更新ノードコレクションをクリア
                configModel.UpdateNodeCollection.Clear();
                // オブジェクトIDの一致するノードをコンテキストから検索
                Node node = SCObjNodeCollection.SearchNode(
                     configModel.Nodes,
                     uiObjectID
                 );
                // Only a node found by its object ID anywhere in configModel.Nodes can be deleted;
                // otherwise the parameter exception below is raised.
                if (node != null)
                {
                    NodeCollection removeContext = new NodeCollection();
                    removeContext.Add(node);
                    // 選択ノードを避難する
                    NodeCollection saveNodes = new NodeCollection();
                    // Copies the current selection first, so it can be added back after
                    // DeleteObjects runs.
                    saveNodes.AddRange(configDiagram.Controller.SelectionList);
                    try
                    {
                        // Undo buffering is turned off only for this deletion and turned back on
                        // in the finally, even if DeleteObjects throws.
                        m_UndoRedoManager.EnableBuffering = false;
                        DeleteObjects(removeContext);
                    }
                    finally
                    {
                        m_UndoRedoManager.EnableBuffering = true;
                    }
                    // 避難していた選択ノードをもとに戻す
                    configDiagram.Controller.SelectionList.AddRange(saveNodes);
                    // Clears only the temporary copy; the restored selection stays in
                    // SelectionList.
                    saveNodes.Clear();
                    iRet = 0;
                }
                // 一致するオブジェクトが見つからない場合
                else
                {
                    throw new ExternalNotifyParameterException();
                }
            }
            // 例外発生時
            catch (Exception exp)
            {
                // スタックトレースの表示
                TraceLog.LogPrint(exp);
                // Any failure, including a bad ID, is shown through the message manager with code
                // 25098, and its result becomes the return value.
                iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(exp, 25098, 0);
            }
            finally
            {

                // UpdateNodeCollection is cleared both before and after the work, so nothing
                // collected here carries over to the next external call.
                configModel.EndUpdate();  // 2018.07.12 #1845（NX同一性確保のため、修正を取込む）
                // 更新ノードコレクションをクリア
                configModel.UpdateNodeCollection.Clear();
            }
            return iRet;
        }

        /// <summary>
        /// ユニットパラメータの設定を変更する
        /// (外部アプリから指示された、オブジェクト情報のパラメータを更新する)
        /// </summary>
        /// <param name="scObjectList">オブジェクトリスト</param>
        /// <returns>((外部通知用)変更ができた場合:0 それ以外:1)</returns>
        public virtual int UpdateParameter(List<SCObject> scObjectList)
        {
            // 戻り値
            int iRet = 1;

            try
            {
                // Changes are grouped between BeginUpdate and EndUpdate; the finally also calls
                // Refresh so the diagram is redrawn even after a failure.
                configModel.BeginUpdate();  // 2018.07.12 #1845（NX同一性確保のため、修正を取込む）

                // 例外チェック
                if (scObjectList == null || scObjectList.Count <= 0)
                {
                    // A null or empty list is rejected as a parameter error and reported with code
                    // 25099.
                    throw new ExternalNotifyParameterException();
                }

                // 更新ノードコレクションをクリア
                configModel.UpdateNodeCollection.Clear();
                List<uint> saveObjectId = new List<uint>();
                foreach (SCObject obj in scObjectList)
                {
                    // An object whose ID matches no node throws. Nodes already updated by earlier
                    // iterations keep their new data, but ModifyObjects is skipped.
                    Node node = null;
                    // オブジェクトIDの一致するノードをコンテキストから検索
                    node = SCObjNodeCollection.SearchNode(
                            configModel.Nodes,
                            obj.ObjectID
                        );
                    if (node == null)
                    {
                        throw new NullReferenceException();
                    }
                    ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject = obj;
                    // ノードをオブジェクト情報で更新
                    ((IBaseShapeIF)node).BizService.UpdateNodeBySCObject();
                    // Collects the IDs reached through this node's network cables, so their
                    // network settings can be refreshed after all objects are applied.
                    saveObjectId.AddRange(GetExternalNotifyObject(node));
                }
                // 更新対象ノードをこれら変更した際の処理を行う
                ModifyObjects(configModel.UpdateNodeCollection);
                // つけているテキストの整合性を取る
                foreach (Node node in configModel.Nodes)
                {
                    // Unit text is refreshed for every node in the model, not only for the updated
                    // ones.
                    configModel.UpdateUnitText(node);
                }

                foreach (uint uplinkId in saveObjectId)
                {
                    // Each collected ID is refreshed in CPU_CONFIG_INFO mode; an ID reached
                    // through several cables is processed once for each time it was collected.
                    UpdateNetworkConfigForConnect(uplinkId, ChangeConnectionEventArgs.ChangeMode.CPU_CONFIG_INFO);
                }
                // 結果返却
                iRet = 0;
            }
            // 例外発生時
            catch (Exception exp)
            {
                // スタックトレースの表示
                TraceLog.LogPrint(exp);
                iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(exp, 25099, 0);
            }
            finally
            {
                // 画面を再描画
                configModel.EndUpdate();  // 2018.07.12 #1845（NX同一性確保のため、修正を取込む）  
                // Refresh runs after EndUpdate, whether or not the update succeeded.
                this.Refresh();
                // 更新ノードコレクションをクリア
                configModel.UpdateNodeCollection.Clear();
            }

            return iRet;
        }

        /// <summary>
        /// 設定の更新内容が、編集されているネットワーク設定とコンフリクトしていないかチェックする
        /// (外部アプリから指示された、オブジェクト情報のパラメータ更新するパラメータを更新する)
        /// </summary>
        /// <param name="pData">パラメータ情報</param>
        /// <param name="listObjectID">オブジェクトID</param>
        /// <returns>((外部通知用)正常の場合:0 ネットワーク設定がコンフリクトしている場合、そのリスト:listObjectID)</returns>
        public virtual int CheckParameterInfo(ParamData pData, out List<uint> listObjectID)
        {
            // 戻り値
            int iRet = 1;
            uint uiConObjectID = 0;
            // Always assigned before the try, so callers get an empty list even when the method
            // fails or returns early.
            listObjectID = new List<uint>();

            try
            {
                configModel.BeginUpdate();  // 2018.07.12 #1845（NX同一性確保のため、修正を取込む）

                // 引数チェック
                if (pData == null)
                {
                    throw new ExternalNotifyParameterException();
                }
                NodeCollection nodes = this.configDiagram.Controller.SelectionList;
                // Exactly one node must be selected; the parameter is checked against that node's
                // current data.
                if (nodes.Count != 1)
                {
                    throw new ExternalNotifyParameterException();
                }
                // モジュールの場合
                SCObject scObj = (nodes.First as IBaseShapeIF).BizService.PartsAttributes.GetObject();
                if ((ObjectType.MODULE != scObj.ObjectType) && (ObjectType.ENCCPU != scObj.ObjectType) && (ObjectType.RNCPU != scObj.ObjectType))
                {
                    uiConObjectID = 0;
                    // Objects other than modules and the two CPU types have nothing to compare, so
                    // 0 is returned with an empty list; the finally still ends the update and
                    // refreshes.
                    return 0;
                }
                //CHとドライバチェック
                int iCHMtype = 0;
                if (ObjectType.MODULE == scObj.ObjectType)
                {
                    SCParameterGOT scParaGOT = scObj.GetParameterInfo(ParameterType.P_GOT) as SCParameterGOT;
                    // Item IDs 75, 81, 87 and 93 select the IF setting of channels 0 to 3 in that
                    // order; the same four-channel pattern is used for 1044/2044/3044/4044 (IF)
                    // and 76/82/88/94 (driver) below.
                    if (pData.ParamSetItemID == 75 || pData.ParamSetItemID == 81 ||
                            pData.ParamSetItemID == 87 || pData.ParamSetItemID == 93)
                    {
                        int iCHCnt = 0;
                        switch (pData.ParamSetItemID)
                        {
                            case 75:
                                iCHCnt = 0;
                                break;
                            case 81:
                                iCHCnt = 1;
                                break;
                            case 87:
                                iCHCnt = 2;
                                break;
                            case 93:
                                iCHCnt = 3;
                                break;
                            default:
                                break;
                        };
                        // The raw values are not compared directly: both the old and the new value
                        // are grouped by GetCHInfo, and a conflict is only reported when the group
                        // changes.
                        int iCHOld = GetCHInfo((int)scParaGOT.CHArray[iCHCnt].IF);
                        iCHMtype = GetCHInfo((int)pData.SetValue);
                        if (iCHOld != iCHMtype)
                        {
                            // A channel with no connected object (ID 0) does not count as a
                            // conflict.
                            uiConObjectID = scParaGOT.CHArray[iCHCnt].ConnectionObjectID;
                            if (uiConObjectID != 0)
                            {
                                listObjectID.Add(uiConObjectID);
                            }
                        }
                    }
                    else if (pData.ParamSetItemID == 1044 || pData.ParamSetItemID == 2044 ||
                                pData.ParamSetItemID == 3044 || pData.ParamSetItemID == 4044)
                    {
                        int iCHCnt = 0;
                        switch (pData.ParamSetItemID)
                        {
                            case 1044:
                                iCHCnt = 0;
                                break;
                            case 2044:
                                iCHCnt = 1;
                                break;
                            case 3044:
                                iCHCnt = 2;
                                break;
                            case 4044:
                                iCHCnt = 3;
                                break;
                            default:
                                break;
                        };
                        int iCHOld = GetCHInfo((int)scParaGOT.CHArray[iCHCnt].IF);
                        iCHMtype = GetCHInfo((int)pData.SetValue);
                        if (iCHOld != iCHMtype)
                        {
                            uiConObjectID = scParaGOT.CHArray[iCHCnt].ConnectionObjectID;
                            if (uiConObjectID != 0)
                            {
                                listObjectID.Add(uiConObjectID);
                            }
                        }
                    }
                    else if (pData.ParamSetItemID == 76 || pData.ParamSetItemID == 82 ||
                                pData.ParamSetItemID == 88 || pData.ParamSetItemID == 94)
                    {
                        int iCHCnt = 0;
                        switch (pData.ParamSetItemID)
                        {
                            case 76:
                                iCHCnt = 0;
                                break;
                            case 82:
                                iCHCnt = 1;
                                break;
                            case 88:
                                iCHCnt = 2;
                                break;
                            case 94:
                                iCHCnt = 3;
                                break;
                            default:
                                break;
                        };
                        // Driver changes are grouped with GetDriverInfo instead of GetCHInfo, but
                        // follow the same conflict rule.
                        int iDriverOld = GetDriverInfo((int)scParaGOT.CHArray[iCHCnt].Driver);
                        iCHMtype = GetDriverInfo((int)pData.SetValue);
                        if (iDriverOld != iCHMtype)
                        {
                            uiConObjectID = scParaGOT.CHArray[iCHCnt].ConnectionObjectID;
                            if (uiConObjectID != 0)
                            {
                                listObjectID.Add(uiConObjectID);
                            }
                        }
                    }
                }
                //NET1NET2チェック
                else
                {
                    SCPropertyConnectionPoint scPp = scObj.GetPropertyInfo(PropertyType.P_CON_POINT) as SCPropertyConnectionPoint;
                    if (scPp != null)
                    {
                        // The thousands part of the item ID is the one-based port number. For
                        // example, 2009 is port 2, which uses array and Ports index 1; only items
                        // ending in 009 are checked.
                        int port = (int)(pData.ParamSetItemID / 1000);

                        if ((pData.ParamSetItemID % 1000 == 9) && (scPp.ConnectionTypeArray.Count > 0))
                        {
                            int iConnType = (int)scPp.ConnectionTypeArray[port - 1];
                            // The stored connection type is mapped through the table (bCheck
                            // false), while the new value is only normalised (bCheck true). For
                            // example, a stored 21 maps to 22, and a new 22 stays 22, so there is
                            // no conflict.
                            int iCnt1 = GetNetworkType(iConnType, false);
                            int iCnt2 = GetNetworkType((int)pData.SetValue, true);
                            if (iCnt1 != iCnt2)
                            {
                                // When the network category changes, every object connected to
                                // that port is listed as a conflict.
                                ConnectionPoint cp = (nodes.First as IBaseShapeIF).BizService.ShapeNode.Ports[port-1];
                                for (int i = 0; i < cp.Connections.Count; i++)
                                {
                                    uiConObjectID = (cp.Connections[i].Container as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
                                    listObjectID.Add(uiConObjectID);
                                }
                                //EtherNW双方向通信の場合、ポート2も確認
                                if (20 == iCnt2 || 22 == iCnt2 || 21 == iCnt2)
                                {
                                    if (1 == port && 1 < scPp.ConnectionTypeArray.Count)
                                    {
                                        //ポート2が接続されているか
                                        ConnectionPoint cp1 = (nodes.First as IBaseShapeIF).BizService.ShapeNode.Ports[1];
                                        for (int i = 0; i < cp1.Connections.Count; i++)
                                        {
                                            uiConObjectID = (cp1.Connections[i].Container as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
                                            listObjectID.Add(uiConObjectID);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // 正常処理完了
                iRet = 0;
            }
            // 例外発生時
            catch (Exception exp)
            {
                // スタックトレースの表示
                TraceLog.LogPrint(exp);
                // Errors are reported with the same code, 25099, used by UpdateParameter.
                iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(exp, 25099, 0);
            }
            finally
            {
                // 画面を再描画
                configModel.EndUpdate();  // 2018.07.12 #1845（NX同一性確保のため、修正を取込む）  
                this.Refresh();
            }

            return iRet;
        }

        /// <summary>
        /// 対象のオブジェクトを選択状態にする
        /// </summary>
        /// <param name="nodes">対象となるノードのコレクション</param>
        /// <remarks>外部アプリに対してオブジェクト情報の変更通知を行います</remarks>
        protected virtual void SetSelectObject(NodeCollection nodes)
        {
            // A null argument is treated as an empty selection, so the host is still notified, in
            // that case with no objects.
            if (nodes == null)
            {
                nodes = new NodeCollection();
            }
            SCObjectEventArgs args = new SCObjectEventArgs();
            // Each node is turned into its SCObject and marked as ESELECT before the event is
            // raised.
            args.AddObjects(this.GetSCObjects(nodes), OperationType.ESELECT);
            this.OnSelectsObjectEvent(args);
            if (args.ErrorCode != 0)
            {
                TraceLog.LogOutput(args.ErrorCode, TraceType.TEMP);
                // A nonzero error code is traced and then thrown with code 24836.
                throw new ExternalNotifyException(args.ErrorCode, 24836);
            }
        }

        /// <summary>
        /// Returns, for each network cable attached to the node, the ID found at the cable's point
        /// index in the main line it connects to; the list may be empty.
        /// </summary>
        protected List<uint> GetExternalNotifyObject(Node updateNode)
        {
            List<uint> ret = new List<uint>();

            IBaseShapeIF baseShapeIF = updateNode as IBaseShapeIF;
            foreach (Node conNode in baseShapeIF.BizService.GetConnectionNodes())
            {
                if (this.IsEqualObjectType(conNode, ObjectType.NW_CABLE))
                {
                    ConnectorBase conPort = conNode as ConnectorBase;
                    Node fromNode = conPort.FromNode as Node;
                    Node toNode = conPort.ToNode as Node;
                    // Cables with an open end are skipped.
                    if (fromNode != null && toNode != null)
                    {
                        Node mainLine = this.GetConnectedMainLine(conNode);
                        if (mainLine != null)
                        {
                            SCNetworkCable networkCable = this.GetSCObject(conNode) as SCNetworkCable;
                            SCNetworkBase networkBase = this.GetSCObject(mainLine) as SCNetworkBase;

                            short connectIndex = -1;
                            // Uses the point index of whichever end of the cable is attached to
                            // the main line; if neither end matches, the index stays -1 and
                            // nothing is added.
                            if (networkCable.ObjectID1 == networkBase.ObjectID)
                            {
                                connectIndex = networkCable.PointIndex1;
                            }
                            else if (networkCable.ObjectID2 == networkBase.ObjectID)
                            {
                                connectIndex = networkCable.PointIndex2;
                            }

                            // Bounds check on the main line's object array. For example, an index
                            // of 3 needs at least 4 entries.
                            if (connectIndex != -1 && connectIndex + 1 <= networkBase.ObjectArray.Count)
                            {
                                ret.Add(networkBase.ObjectArray[connectIndex]);
                            }
                        }

                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// モジュールのIF番号から通信方式を取得
        /// 0：該当なし、1：CPUIF、2：RS232、3：Ethernet、4：CC-Link、5：HUB、6：RS422
        /// </summary>
        /// <param name="chID">IF番号(DBから取得する値)</param>
        /// <returns>int 通信方式</returns>
        protected int GetCHInfo(int chID)
        {
            // Every unlisted IF ID maps to 0, so a change between two unlisted IDs is not detected
            // as a change of connection type by CheckParameterInfo.
            int iRet = 0;
            switch (chID)
            {
                case 1:
                case 2:
                case 3:
                case 49:
                    //CPU ID = 1(CPU IF)
                    //External ID = 2(CPU IF別オプション接続)
                    //CPU/Ext ID = 3(CPU /CPU IF別オプション接続)
                    //WPE ID = 49(4ポート入力モジュールオプション接続(CPU IF))
                    iRet = 1;
                    break;
                case 4:
                    //RS232 ID = 4 　(RS232)
                    iRet = 2;
                    break;
                case 17:
                case 18:
                case 19:
                case 33:
                case 34:
                case 35:
                    //Ethernet ID = 17   　（Ethernet）
                    //RJ-45 ID = 18      　（Ethernet、RJ-45）
                    //SC ID = 19      　（Ethernet、SC）
                    iRet = 3;
                    break;
                case 51:
                    //WPD225 ID = 51 　（Ethernet、小形）
                    iRet = 4;
                    break;
                case 128:
                    //USB ID = 128  　（USB）
                    iRet = 5;
                    break;
                case 81:
                    //RS422 EXTERNAL ID = 81  　（モジュール設定モード）
                    iRet = 6;
                    break;
                case 83:
                    //RS422 SMALL ID = 83  　（簡易設定モード）
                    iRet = 7;
                    break;
                default:
                    break;
            };

            return iRet;
        }

        /// <summary>
        /// ドライバ種類から通信方式を取得
        /// 0：該当なし、1：CPUIF、2：RS232、3：Ethernet、4：CC-Link、5：HUB、6：RS422
        /// </summary>
        /// <param name="iDriverID">ドライバID(DBから取得する値)</param>
        /// <returns>int 通信方式</returns>
        protected int GetDriverInfo(int iDriverID)
        {
            // The result is only compared for equality in CheckParameterInfo, so what matters is
            // which driver IDs share a group; unknown IDs map to 0.
            int iRet = 0;
            switch (iDriverID)
            {
                case 2053:
                case 2069:
                    //"RS232+Ethernet" = 2053
                    //"Ethernet×2" = 2069
                    iRet = 1;
                    break;
                case 8:
                case 2050:
                    //"RS422(別オプション)" = 8
                    //"RS232" = 2050
                    iRet = 2;
                    break;
                case 17:
                case 18:
                case 2260:
                    //"Ethernet以外" = 17
                    //"Ethernet RJ-45" = 18
                    //"Ethernet" = 2260
                    iRet = 3;
                    break;
                case 2055:
                    //"CC-Link" = 2055
                    iRet = 4;
                    break;
                case 2093:
                    //"CC-Link小形(1ch)" = 2093
                    iRet = 5;
                    break;
                case 2054:
                    //"USB" = 2054
                    iRet = 6;
                    break;
                default:
                    break;
            };

            return iRet;
        }
        /// <summary>
        /// ネットワーク種類から通信方式を取得
        /// 0：該当なし、19：RS422、20：CC-Link、21：SSCNetⅢ(H)、22：EtherNet、23：RS232、25：η
        /// </summary>
        /// <param name="iNetType">設定されているネットワークタイプ(DBから取得する値)</param>
        /// <param name="bCheck">チェック種類</param>
        /// <returns>int 通信方式</returns>
        protected int GetNetworkType(int iNetType, bool bCheck)
        {
            int iRet = 0;
            // With bCheck set, the value is assumed to already be in category form; only 19 and 24
            // are folded into 19, and any other value passes through unchanged.
            if (bCheck)
            {
                //RS422
                if (19 == iNetType || 24 == iNetType)
                {
                    iRet = 19;
                }
                else
                {
                    iRet = iNetType;
                }
            }
            else
            {
                // Without bCheck, stored connection types are translated into the same category
                // numbers; values not listed here map to 0.
                switch (iNetType)
                {
                    //RS422
                    case 0:
                        iRet = 19;
                        break;

                    //SSCNetⅢ(H)
                    case 2:
                        iRet = 21;
                        break;

                    //CC-Link
                    case 1:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 15:
                        iRet = 20;
                        break;

                    //EtherNet
                    case 21:
                        iRet = 22;
                        break;

                    //RS232
                    case 19:
                        iRet = 23;
                        break;

                    //η
                    case 24:
                        iRet = 25;
                        break;
                }
            }

            return iRet;
        }
        // #1215のため、処理を追加
        #region CanCut/CanCopy メニューアイテムの表示基準を機器構成図で判断する。
        /// <summary>
        /// 切り取るメニュー項目の使用可能判別を行います。
        /// </summary>
        /// <returns>使用可能条件 true 可 false 不可</returns>
        public virtual MenuStatus CanCut()
        {
            // Disable is the default, and it is also returned when any exception is caught and
            // logged.
            MenuStatus retStatus = MenuStatus.Disable;
            try
            {
                // テキストアイテムが選択されているかどうか
                if (this.configDiagram.Controller.TextEditor.IsEditing)
                {
                    // While text is being edited, cut applies to the text: it needs non-empty text
                    // and the diagram must allow cutting.
                    if (this.configDiagram.Controller.TextEditor.CurrentText.Length > 0
                        && this.configDiagram.CanCut)
                    {
                        retStatus = MenuStatus.Enable;
                    }
                }
                else
                {
                    // Otherwise the status for the diagram's cut item decides.
                    retStatus = GetMenuItemStatus(MenuKind.Cut);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }
            return retStatus;
        }

        /// <summary>
        /// コピーするメニュー項目の使用可能判別を行います。
        /// </summary>
        /// <returns>使用可能条件 true 可 false 不可</returns>
        public virtual MenuStatus CanCopy()
        {
            // Same rule as CanCut, but for copy: Disable by default and after a logged exception.
            MenuStatus retStatus = MenuStatus.Disable;
            try
            {
                // テキストアイテムが選択されているかどうか
                if (this.configDiagram.Controller.TextEditor.IsEditing)
                {
                    // While text is being edited, copy needs non-empty text and the diagram's own
                    // CanCopy.
                    if (this.configDiagram.Controller.TextEditor.CurrentText.Length > 0
                        && this.configDiagram.CanCopy)
                    {
                        retStatus = MenuStatus.Enable;
                    }
                }
                else
                {
                    // Otherwise the status for the diagram's copy item decides.
                    retStatus = GetMenuItemStatus(MenuKind.Copy);
                }
            }
            catch (Exception exp)
            {
                TraceLog.LogPrint(exp);
            }
            return retStatus;
        }
        # endregion


        #endregion
    }
}
