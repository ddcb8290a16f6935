/*
 * Handles clipboard copy and paste on the unit configuration diagram, along with the bookkeeping
 * for redundant node pairs. Copy expands the selection with paired and linked nodes, stamps
 * copy-pair indices, sorts the nodes by parent Z order and writes a metafile to the clipboard.
 * Paste first goes through GetPasteNodeCollection, which picks a clipboard format, builds nodes,
 * filters them with CheckProfileUnit and registers unit-creation info in PastList. It then goes
 * through PasteNodeCollection, which positions and validates the nodes and applies and appends
 * them inside one undo step. SetRedundantCopyInfo, FindCopyLinkNode and ClearCopyPairIndex share
 * the iCopyPairIndex field of QnXBitmap to relink pasted pairs. AddConfigObjectIDArray caches
 * per-key clones of query results, and ProcessRedundantMoveOrderNoUpdate keeps each non-main
 * bitmap one Z level above its linked node.
 */
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.QnXUnitConfig.Data;
using syroBex.Navigator.QnXUnitConfig.Interface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;

namespace syroBex.Navigator.QnXUnitConfig {
	public partial class QnXUnitConfigControl : BaseUnitConfigControl, IQnXUserControlDiagram, IQnXMenuExternalNotify, IQnXEventExternalNotify {

        /// <summary>
        /// Walks every model node, and for each non-main QnXBitmap that has a linked node, places
        /// it exactly one Z level above that link. For example, with the link at 3 and the node at
        /// 7, the node becomes 4.
        /// </summary>
        public void ProcessRedundantMoveOrderNoUpdate()
        {
            NodeCollection nodeSource = configModel.Nodes;
            NodeCollection CollectionUpdate = new NodeCollection();
            foreach (Node node in nodeSource)
            {
                QnXBitmap bitmap = node as QnXBitmap;
                QnXBitmap nodeLinkmap;
                if (bitmap != null && !bitmap.bIsMainNode && bitmap.nodeLinkNode != null)
                {
                    nodeLinkmap = bitmap.nodeLinkNode as QnXBitmap;
                    // A difference of exactly 1 means the pair is already adjacent and is left as
                    // is.
                    if (1 != (bitmap.ZOrder - nodeLinkmap.ZOrder))
                    {
                        // Count - 1 is the top Z index, so there is no room above the link. The
                        // node takes the top slot and the link moves below it. With 10 nodes, the
                        // link at 9 and the node at 2, the node becomes 9 and the link 8.
                        if (nodeLinkmap.ZOrder == nodeSource.Count - 1)
                        {
                            bitmap.ZOrder = nodeLinkmap.ZOrder;
                            // Reads bitmap.ZOrder after it was just reassigned, so the link ends
                            // at the old top index minus one.
                            nodeLinkmap.ZOrder = bitmap.ZOrder - 1;
                        }
                        else
                        {
                            bitmap.ZOrder = nodeLinkmap.ZOrder + 1;
                        }
                        CollectionUpdate.Add(bitmap);
                        CollectionUpdate.Add(nodeLinkmap);
        
                    }
                }
            }
        }

        /// <summary>
        /// ネットワーク構成配列に構成問い合わせ情報を追加します.
        /// </summary>
        /// <param name="key">追加する構成問い合わせ実行キー情報</param>
        /// <param name="value">追加する問い合わせ結果情報</param>
        protected override void AddConfigObjectIDArray(uint key, SCObject value) {
            // A key already present is left untouched, so the first value stored for a key is kept
            // and later calls with that key do nothing.
            if (m_ConfigObjectIDArray.ContainsKey(key)) {
                return;
            }

            // After Clone(), the clone's GOT channel list and PC interface list are replaced with
            // new lists of per-element clones. Later changes to those lists on value therefore do
            // not reach the cached copy.
            SCObject newClone = (SCObject)value.Clone();
            SCParameterGOT parameterGOTInfo = (SCParameterGOT)value.GetParameterInfo(ParameterType.EPARAMETERGOT);
            SCParameterGOT cloneParameterGOTInfo = (SCParameterGOT)newClone.GetParameterInfo(ParameterType.EPARAMETERGOT);
            if(parameterGOTInfo != null){
                cloneParameterGOTInfo.CHArray = new List<SCParameterCH>();
                foreach (SCParameterCH scParameterCH in parameterGOTInfo.CHArray) {
                    SCParameterCH cloneParameterCH = (SCParameterCH)((SCParameterInfo)scParameterCH).Clone();
                    // Both connection IDs are assigned after each element's Clone, so the cached
                    // channel keeps the same ConnectionObjectID and ConnectionObjectID2 as the
                    // source.
                    cloneParameterCH.ConnectionObjectID = scParameterCH.ConnectionObjectID;
                    cloneParameterCH.ConnectionObjectID2 = scParameterCH.ConnectionObjectID2;//[C120032]MELSECWinDoc対応
                    cloneParameterGOTInfo.CHArray.Add(cloneParameterCH);
                }
            }

            SCParameterPersonalComputer parameterPCInfo = (SCParameterPersonalComputer)value.GetParameterInfo(ParameterType.EPARAMETERPERSONALCOMPUTER);
            SCParameterPersonalComputer cloneParameterPCInfo = (SCParameterPersonalComputer)newClone.GetParameterInfo(ParameterType.EPARAMETERPERSONALCOMPUTER);
            if(parameterPCInfo != null){
                cloneParameterPCInfo.ParameterIFArray = new List<SCParameterIF>();
                foreach (SCParameterIF scParameterIF in parameterPCInfo.ParameterIFArray) {
                    SCParameterIF cloneParameterIF = (SCParameterIF)((SCParameterInfo)scParameterIF).Clone();
                    cloneParameterIF.ConnectionObjectID = scParameterIF.ConnectionObjectID;
                    cloneParameterPCInfo.ParameterIFArray.Add(cloneParameterIF);
                }
            }

            // Error code and message are taken from value explicitly, so the cached entry reports
            // the same query outcome as the result it was built from.
            newClone.ErrCode = value.ErrCode;
            newClone.ErrMessage = value.ErrMessage;
            m_ConfigObjectIDArray.Add(key, newClone);
        }

        /// <summary>
        /// クリップボードからネットワーク構成文字列を読み込む
        /// </summary>
        /// <param name="pasteData">貼り付けデータ</param>
        /// <param name="pasteNodes">貼り付けノード <paramref name="pasteNodes"/> と <paramref name="pasteLines"/> は同時に設定される。<paramref name="pasteNodes"/> は、
		/// <paramref name="pasteData"/> が、nice クリップボードフォーマットの場合は、Nice のみサポート。それ以外は、Nice と XML
		/// のみサポート。</param>
		public override void GetPasteNodeCollection(IDataObject pasteData, out NodeCollection pasteNodes) {
            // The out parameter stays null when no branch produces nodes, and the method then
            // returns before filtering.
            pasteNodes = null;

			// nice の構成環境
			string niceConfigFormatName = this.DataManager.GetClipBoardFormatName();
			
			string IsLinkXmlFormatName = this.DataManager.GetClipBoardFormatASLINK();

			PartsFactory partsFactory = (PartsFactory)this.configModel.PartsFactory;

			// ファイルフォーマットを判断しストリームを処理する。
			if (pasteData.GetDataPresent(niceConfigFormatName)) {
				pasteNodes = partsFactory.CreatePasteNodes(pasteData, niceConfigFormatName);
            } else if(pasteData.GetDataPresent(IsLinkXmlFormatName)) {
				pasteNodes = partsFactory.CreatePasteNodes(pasteData, IsLinkXmlFormatName);
			}else {
                    // With neither custom format present, the MELVIRIX_XML unit key (looked up
                    // with -1) is registered as the unit to create, non-shared and with no source
                    // object, before the base class builds the nodes.
                    UnitKey unitKey = ((QnXUnitConfigDataSet)this.QnXDataManager.DataSet).FindUnitKey(ObjectType.MELVIRIX_XML, -1);
                this.SetCreateUnitInfo(unitKey, false, null);
				base.GetPasteNodeCollection(pasteData, out pasteNodes);
			}

            // Filtering and unit registration only run on a built collection.
            if (pasteNodes == null) {
                return;
            }
            //プロファイルユニットが存在するかの判定リスト
            pasteNodes = CheckProfileUnit(pasteNodes);
            // PastList registers unit-creation info for each node of the filtered collection, not
            // the raw one.
            PastList(pasteNodes);
        }

        public override bool CheckAnotherUnitConfig(NodeCollection pasteNodes) {
            // On false, the unit highlight in the model is reset before the result is returned.
            bool ret = this.AddCancelMaxCheck(pasteNodes);
            if (!ret) {
                this.configModel.InitHighlightUnitInfo();
            }
            return ret;
        }

        /// <summary>
        /// 構成板ウィンドウに貼り付けを行う
        /// ネットワーク構成以外のチェックを行う
        /// </summary>
        /// <param name="PasteNodes">貼り付けユニットのﾉｰﾄﾞ集合</param>
        protected override void PasteNodeCollection(NodeCollection pasteNodes) {
			// Connection info is cleared before the main line is removed and before the empty
			// check, so it runs even when nothing remains to paste.
			this.ClearConnectInfo(pasteNodes);

			// Meru-Taiou Line を削除
			pasteNodes = this.RemoveMainLine(pasteNodes);

			// Removing the main line can leave nothing. An empty collection ends the paste with no
			// message and no undo step.
			if (pasteNodes.Count <= 0) {
				return;
			}

			PasteType pasteType = this.GetPasteType();
			SizeF moveSize = SizeF.Empty;

			// TestPaste also supplies the offset used to place the nodes. A single MELVIRIX_XML
			// node gets message 4100 with the diagram name, and everything else gets 4107.
			if (!this.TestPaste(pasteNodes, pasteType, out moveSize)) {
				if ((pasteNodes.Count == 1) && this.IsEqualObjectType(pasteNodes.First, ObjectType.MELVIRIX_XML)) {
					string[] format = { this.DataManager.GetConfigDiagramName() };
					this.DataManager.ErrorMessageManager.ShowErrorMessageBox(4100, format);
					return;
				}
				this.DataManager.ErrorMessageManager.ShowErrorMessageBox(4107);
				return;
			}

			// 貼り付け位置を計算
			foreach (Node node in pasteNodes) {
                // Every node is shifted by the same offset from TestPaste, so the pasted group
                // keeps its relative layout. A node at (100, 50) with an offset of (20, 30) lands
                // at (120, 80).
                PointF newPinPoint = new PointF(node.PinPoint.X + moveSize.Width, node.PinPoint.Y + moveSize.Height);
                ((IUnitIndependent)node).SetPinPoint(newPinPoint, MeasureUnits.World);
            }

			// Connection checks run after positioning, so CanAppendUnit sees the nodes at their
			// target places. A message is shown only when the model holds an error code.
			if (!this.CanAppendUnit(pasteNodes)) {
				if (this.configModel.ErrorCode != null) {
					this.DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(this.configModel.ErrorCode);
				}
				return;
			}

			if (!this.CheckAnotherUnitConfig(pasteNodes)) {// 他の構成板ウィンドウと比較してＣＰＵ台数が少なければ貼り付け処理しない
				this.configModel.InitHighlightUnitInfo();
				return;
			}

			// Every model change from here to End forms one CONFIG_EDIT undo step. Both the
			// exception path and the normal path reach End.
			this.m_UndoRedoManager.Begin();

			// objCounters starts with a single 0→0 entry. Allocation info is updated in the model
			// only when ApplyObjectDataForCopy has left a count other than 1.
			Dictionary<uint, uint> objCounters = new Dictionary<uint, uint>();
			objCounters.Add(0, 0);
			try {
				this.ApplyObjectDataForCopy(pasteNodes, false, objCounters);
			} catch (ExternalNotifyException) {
				// The undo step opened above is closed before the paste is abandoned.
				this.m_UndoRedoManager.End(FunctionType.CONFIG_EDIT);
				return;
			}

			// A non-zero return gates the allocation update, state changes and ModifyObjects.
			// AfterPasteUnit and closing the undo step still run when it returns zero.
			if (this.configModel.AppendChildren(pasteNodes, false) != 0) {
				if (objCounters.Count != 1) {
					((QnXModel)this.configModel).UpdateObjectAllcationInfo(pasteNodes, objCounters);
				}
				this.ChangeUnitStates(pasteNodes);

				this.ModifyObjects(pasteNodes);
			}
			
			this.AfterPasteUnit(objCounters);

			this.m_UndoRedoManager.End(FunctionType.CONFIG_EDIT);

			// The base-unit follow-up (redundant labels and the network window refresh) runs after
			// the undo step is closed.
			this.UpdateAfterCopy(pasteNodes);
		}

        //現行Naviにprofileがあれば、削除する
        public NodeCollection CheckProfileUnit(NodeCollection pasteNodes) {

            // cpyPasteNodes is the returned collection. delPasteNodes is the collection the
            // removal block below walks.
            NodeCollection cpyPasteNodes = new NodeCollection();
            NodeCollection delPasteNodes = new NodeCollection();

            foreach (Node node in pasteNodes)
            {
                //RedundantCPUを除くために使う。
                SCPropertyProfile scPropertyProfile = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.ProfileCondition) as SCPropertyProfile;
                // A node is added to the result whether or not it carries a ProfileCondition
                // property, so before the removal block the result holds every input node.
                if (scPropertyProfile == null)
                {
                    cpyPasteNodes.Add(node);

                }
                else
                {
                    cpyPasteNodes.Add(node);
                }
            }
            //削除されたNodeの確認
            if (delPasteNodes.Count > 0)
            {
                // For each connector on the node's ports, this finds the node at the connector's
                // other end. If that node is a MELVIRIX_XML_CPUINFO node, the connector, the CPU
                // node and their pairs are all removed from the result.
                foreach (Node node in delPasteNodes)
                {
  
                    Node nodeCopy = null;
                    Node nodeMultiCPU = null;
                    foreach(object o in node.Ports)
                    {
                        foreach(EndPoint po in ((ConnectionPoint)o).Connections)
                        {
                            // Each endpoint's container is the connector it belongs to. It is
                            // taken as a Node and then as a ConnectorBase to reach both of its
                            // ends.
                            nodeMultiCPU = po.Container as Node;

                            if(nodeMultiCPU != null)
                            {

                                ConnectionPoint multiPortHead = (((ConnectorBase)nodeMultiCPU).TailEndPoint as TailEndPoint).Port;
                                ConnectionPoint multiPortTail = (((ConnectorBase)nodeMultiCPU).HeadEndPoint as HeadEndPoint).Port;
                            
                                // multiPortHead holds the tail end's port and multiPortTail the
                                // head end's port. For a TailEndPoint this therefore picks the
                                // head-side container, and otherwise the tail-side container: the
                                // node across the connector.
                                nodeCopy = (po is TailEndPoint ? multiPortTail : multiPortHead).Container as Node;
                            }
                            if(nodeCopy  != null)
                            {
                                SCObject scObject = ((IBaseShapeIF)nodeCopy).BizService.PartsAttributes.GetObject();
                                if (ObjectType.MELVIRIX_XML_CPUINFO == scObject.ObjectType)
                                    {
                                    // Each removed connector or CPU node also takes its Pair out
                                    // of the result when it has one.
                                    cpyPasteNodes.Remove(nodeMultiCPU);
                                    IBasePartsShapeIF partsShapeIF = nodeMultiCPU as IBasePartsShapeIF;
                                    //プロファイルユニットのPairを削除。
                                    if (partsShapeIF.Pair != null)
                                    {
                                        cpyPasteNodes.Remove(partsShapeIF.Pair);
                                    }


                                    //プロファイルユニットCPUを削除。
                                    cpyPasteNodes.Remove(nodeCopy);

                                    partsShapeIF = nodeCopy as IBasePartsShapeIF;
                                    //プロファイルユニットCPUのPairを削除。
                                    if (partsShapeIF.Pair != null)
                                    {
                                        cpyPasteNodes.Remove(partsShapeIF.Pair);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return cpyPasteNodes;
        }

        public void PastList(NodeCollection pasteNodes) {
            // Builds a UnitKey for each pasted node from its object's series, class, class detail
            // and type, and registers it through SetCreateUnitInfo. SECURITY network cables are
            // skipped.
            foreach (Node node in pasteNodes)
            {
                SCObject scObject = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;

                //NetworkTypeがSecurityだったらスルー
                bool bCheck = false;
                if (scObject.ObjectType == ObjectType.ENETWORKCABLE)
                {
                    SCNetworkCable networkCable = (SCNetworkCable)scObject;
                    if (NetworkType.SECURITY == networkCable.NetworkType)
                    {
                        bCheck = true;
                    }
                }
                if (bCheck == false)
                {
                    UnitKey unitKey = new UnitKey();
                    unitKey.Series = scObject.UnitSeries;
                    unitKey.Class = scObject.UnitClass;
                    unitKey.ClassDetail = scObject.UnitClassDetail;
                    unitKey.Type = scObject.UnitType;

                    // Becomes true only when the object has a ProfileCondition property.
                    bool isSharedUnit = false;//[BUGID] #6778
                    SCPropertyProfile scPropertyProfile = scObject.GetPropertyInfo(PropertyType.ProfileCondition) as SCPropertyProfile;
                    // With a profile, the key also carries vendor code and type, configuration
                    // comment, version and form name, and the shared-unit lookup uses that full
                    // key.
                    if (scPropertyProfile != null)
                    {
                        unitKey.VendorCode = (int)scPropertyProfile.VendorCode;//[BUGID] #6778
                        unitKey.VendorCodeType = (int)scPropertyProfile.VendorCodeType;
                        unitKey.UnitConfigurationID = scPropertyProfile.UnitConfigurationComment;
                        unitKey.UnitVersion = scPropertyProfile.UnitVersion;//ユニットのバージョンを取得
                        unitKey.FormName = scPropertyProfile.FormName;
                        isSharedUnit = true;

                        List<SharedUnitListAllInfo> list = this.GetUnitListAllInfo(unitKey);//[BUGID] #6778
                        SharedUnitListAllInfo localList = null;
                        if (list == null)
                        {
                            //共有ユニットで自分が持っているデータじゃないのとき
                            scPropertyProfile.ProfileCondition = ProfileCondition.PROFILECONDITION_NONE;
                            this.SetCreateUnitInfo(unitKey, isSharedUnit, scObject);
                        }
                        else
                        {
                            // For NONE and QNX_MULTI no entry is matched, and the source object is
                            // passed on directly. For other conditions, an entry must match vendor
                            // code type, vendor code, configuration comment, version and form name
                            // (the entry's Text). The first match ends the search.
                            if(scPropertyProfile.ProfileCondition != ProfileCondition.PROFILECONDITION_NONE && scPropertyProfile.ProfileCondition != ProfileCondition.QNX_MULTI)
                            {
                                foreach(SharedUnitListAllInfo localLocalList in list)
                                {
                                    if((long)localLocalList.GetSharedUnitInfo(syroBex.Navigator.Config.MSFData.SharedUnitInfo.SharedUnitInfoType.VENDORCODETYPE).NumericValue == unitKey.VendorCodeType &&
                                        (long)localLocalList.GetSharedUnitInfo(syroBex.Navigator.Config.MSFData.SharedUnitInfo.SharedUnitInfoType.VENDOR_CODE).NumericValue == unitKey.VendorCode &&
                                        localLocalList.GetSharedUnitInfo(syroBex.Navigator.Config.MSFData.SharedUnitInfo.SharedUnitInfoType.UNITCONFIGURATIONCOMMENT).StringValue.Equals(unitKey.UnitConfigurationID) &&
                                        localLocalList.GetSharedUnitInfo(syroBex.Navigator.Config.MSFData.SharedUnitInfo.SharedUnitInfoType.UNITVERSION).StringValue.Equals(unitKey.UnitVersion) &&
                                        localLocalList.Text.Equals(unitKey.FormName))
                                    {
                                        localList = localLocalList;
                                        break;
                                    }
                                }
                                // A matched entry, or failing that a ProfileQnXConfigUnitInfo
                                // found for the key, lets the unit be registered without the
                                // source object. When both are missing, the condition is reset to
                                // NONE and the source object is passed along, as in the null-list
                                // case.
                                if(localList != null)
                                {
                                    this.SetCreateUnitInfo(unitKey, isSharedUnit, null);
                                }
                                else
                                {
                                    ProfileQnXConfigUnitInfo baseInfo = null;
                                    baseInfo = this.GetQnXConfigUnitInfo(unitKey);
                                    if(baseInfo != null)
                                    {
                                        this.SetCreateUnitInfo(unitKey, isSharedUnit, null);
                                    }
                                    else{
                                        scPropertyProfile.ProfileCondition = ProfileCondition.PROFILECONDITION_NONE;
                                        this.SetCreateUnitInfo(unitKey, isSharedUnit, scObject);
                                    }
                                }
                            }
                            else
                            {                               
                                this.SetCreateUnitInfo(unitKey, isSharedUnit, scObject);
                            }
                        }
                    }
                    else
                    {
                        //profileinfoってやつがnullの場合は共有ユニットでNONE→データ削除を行わない→その時のunitKeyへセットする。
                        SharedUnitListAllInfo list = this.GetUnitListAllInfo(unitKey, false);
                        // The single entry returned here supplies the form name. Configuration ID
                        // and version are set to empty strings and vendor code to zero before the
                        // unit is registered without a source object.
                        unitKey.FormName = list.Text;
                        unitKey.UnitConfigurationID = "";
                        unitKey.VendorCode = 0;
                        unitKey.UnitVersion = "";

                        this.SetCreateUnitInfo(unitKey, isSharedUnit, null);
                    }
                    
                }
            }
        }


        /// <summary>
        /// 貼り付け後に、構成板更新後の処理
        /// </summary>
        /// <param name="pasteNodes">貼り付けノード群</param>
        private void UpdateAfterCopy(NodeCollection pasteNodes) {
            // Every pasted node is passed on. Nodes that are not base units return early in
            // UpdateBaseUnitAfterCopy.
            foreach (Node node in pasteNodes) {
                this.UpdateBaseUnitAfterCopy(node);
            }
        }

        /// <summary>
        /// ベースユニット貼り付け後に、構成板更新後の処理
        /// </summary>
        /// <param name="node">貼り付けノード</param>
        private void UpdateBaseUnitAfterCopy(Node node) {
            QnXBaseUnitBitmap bitmap = node as QnXBaseUnitBitmap;
            // Only QnXBaseUnitBitmap nodes get a redundant label, and the network configuration
            // window is refreshed once per such node.
            if (bitmap == null) {
                return;
            }

            ((QnXPartsBaseUnit)bitmap.BizService).CreateRedundantLabel();

            ((QnXModel)node.Root).QnXControlDiagram.UpdateNetworkConfigWindow();
        }

        /// <summary>
        /// 貼り付け用データのRedundantシステムのコピー処理情報を設定する
        /// </summary>
        /// <param name="pasteNodes">貼り付けノード群</param>
        public void SetRedundantCopyInfo(NodeCollection pasteNodes) {
            // Only the APPTYPE_NAVI application type does anything here. Other types return with
            // links and indices unchanged.
            if (MSFDefServiceMgr.APPTYPE_NAVI != this.AppType) {
                return;
            }

            foreach (Node node in pasteNodes) {
                QnXBitmap bitmap = node as QnXBitmap;
                if (bitmap != null) {
                    // The unit of every non-main bitmap is marked as a standby unit.
                    if (!bitmap.bIsMainNode) {
                        SCUnit scUnit = bitmap.BizService.PartsAttributes.GetObject() as SCUnit;
                        scUnit.StandbyUnit = true;
                    }

                    //同時にコピーされておらず、リンク切れの場合、リンク切れを削除
                    if (ToolDefine.COPY_PAIR_INDEX_DEFAULT != bitmap.iCopyPairIndex && bitmap.nodeLinkNode == null) {
                        // A bitmap that still carries a copy-pair index but has no link is
                        // relinked to the other pasted bitmap with the same index. If none was
                        // pasted, FindCopyLinkNode returns null and the link stays null.
                        bitmap.nodeLinkNode = this.FindCopyLinkNode(bitmap, pasteNodes);
                    }
                }
            }

            // Indices are cleared only after all links are resolved, because FindCopyLinkNode
            // compares them across the whole collection. Clearing them inside the loop would stop
            // later nodes from finding their partner.
            this.ClearCopyPairIndex(pasteNodes);
        }

        /// <summary>
        /// ペアとなる（同時貼り付けされた）ベースユニットノードを探す
        /// </summary>
        /// <param name="bitmap">ベースユニットノード</param>
        /// <param name="pasteNodes">貼り付けノード群</param>
        /// <returns>ペアとなるベースユニットノード</returns>
        protected Node FindCopyLinkNode(QnXBitmap bitmap, NodeCollection pasteNodes) {
            // Returns the first other QnXBitmap whose iCopyPairIndex equals the given bitmap's,
            // and the reference check skips the bitmap itself. With indices A=3, B=3 and C=5, A
            // gets B, while C gets null.
            Node linkNode = null;

            foreach (Node node in pasteNodes) {
                QnXBitmap targetBitmap = node as QnXBitmap;
                if (targetBitmap == null) {
                    continue;
                }

                if (((object)bitmap == (object)targetBitmap) || (bitmap.iCopyPairIndex != targetBitmap.iCopyPairIndex)) {
                    continue;
                }

                linkNode = node;
                break;
            }

            return linkNode;
        }

        /// <summary>
        /// ペアのコピー用IDをクリアする。
        /// </summary>
        /// <param name="pasteNodes">貼り付けノード群</param>
        protected void ClearCopyPairIndex(NodeCollection pasteNodes) {
            // Resets every QnXBitmap in the collection to COPY_PAIR_INDEX_DEFAULT and skips other
            // node types.
            foreach (Node node in pasteNodes) {
                QnXBitmap bitmap = node as QnXBitmap;
                if (bitmap == null) {
                    continue;
                }

                bitmap.iCopyPairIndex = ToolDefine.COPY_PAIR_INDEX_DEFAULT;
            }
        }

		/// <summary>
		/// 選択された項目をクリップボードにコピーする
		/// </summary>
		protected override void Copy() {
			// While text is being edited, the controller copies the text itself and no diagram
			// nodes are copied.
			if (this.configDiagram.Controller.TextEditor.IsEditing) {
				this.configDiagram.Controller.Copy();
				return;
			}

			// An empty selection leaves the clipboard as it was. The clipboard is cleared below
			// only when something is selected.
			if (this.configDiagram.Controller.SelectionList.Count <= 0) {
				return;
			}

			try {
				// The finally block restores the arrow cursor even when a step throws.
				this.Cursor = System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

				System.Windows.Forms.Clipboard.Clear();

				// 構成板上の部品
				QnXModel model = this.configModel as QnXModel;

				UnitResult result = new UnitResult();
				// TrinityCommon fills this result in DELETE_ALL_DATA mode, and its m_nInNodes is
				// used after copying to reselect nodes.
				result.m_eMode = KindMode.DELETE_ALL_DATA;

				// 編集前データ対応情報追加
				model.UtilitiesManager.TrinityCommon(ref result);

				NodeCollection inNodes = result.m_nInNodes;
				BaseNodeCollection copyNodes = new BaseNodeCollection();

				BaseText baseText;
				IBasePartsShapeIF shapeIF;
				// A selected BaseText or IBasePartsShapeIF is added together with its Pair, so a
				// text comment and its unit are copied together.
				foreach (Node node in this.configDiagram.Controller.SelectionList) {
					// ﾃｷｽﾄｺﾒﾝﾄ類とﾍﾟｱにして同時に選択されたユニット類
					baseText = node as BaseText;
					if (baseText != null) {
						copyNodes.Add(baseText.Pair);
					}
					shapeIF = node as IBasePartsShapeIF;
					if (shapeIF != null) {
						copyNodes.Add(shapeIF.Pair);
					}

					copyNodes.Add(node);
				}

                // The returned collection, extended with linked nodes, replaces copyNodes, so
                // those nodes get pair indices and are written too.
                copyNodes = this.AddLinkedNode(copyNodes);

                // Indices are cleared before SaveCopyPairIndex assigns new ones, and cleared again
                // after the metafile is written. The live nodes therefore carry indices only while
                // the clipboard data is built.
                this.ClearCopyPairIndex(copyNodes);
				this.SaveCopyPairIndex(copyNodes);

                // Sorting with ParentZOrderComparer orders the nodes by Z order relative to their
                // parents before they are written to the clipboard.
                IComparer ie = new ParentZOrderComparer();
				copyNodes.Sort(ie);

				this.MetafileOnClipboard(copyNodes);
                this.ClearCopyPairIndex(copyNodes);
                // When TrinityCommon reported nodes, the selection is replaced with them.
                // QuietMode is on during the Clear and AddRange and off afterwards.
                if (inNodes.Count != 0)
				{
					this.configDiagram.Controller.SelectionList.QuietMode = true;
					this.configDiagram.Controller.SelectionList.Clear();
					this.configDiagram.Controller.SelectionList.AddRange(inNodes);
					this.configDiagram.Controller.SelectionList.QuietMode = false;
				}
			} finally {
				this.Cursor = System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
			}
		}
	}
}
