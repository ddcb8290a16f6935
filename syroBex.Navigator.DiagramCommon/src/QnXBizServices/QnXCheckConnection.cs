/*
 * Checks whether units and cables placed on a QnX diagram may be added, attached or connected, and
 * records any violation by storing a LogicalCheckErrorData in the model's ErrorCode. Every error
 * path casts Model to QnXModel, so the instance needs a QnXModel assigned before it is used. The
 * count checks (CheckUnitCountOver, CheckAllocationCountForObjectType and
 * CheckAllocationCountOver) add the new symbols to counts already on the diagram and compare the
 * totals with fixed limits, most of them 128. The connection checks work out a network type for a
 * cable end and pass it to CheckCableConnect or CheckCanUnitConnection. CheckUnitConnection also
 * replaces m_MessageDictionary, which SetLogicalCheckErrorData reads afterwards, so it must run
 * first. CheckBaseUnitSeries and CheckBaseUnitAllocation judge whether a unit fits a base unit
 * slot and return an AllocateErrorData instead of writing to the model.
 */
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Collections.Generic;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// QnXVenus接続関係のチェッククラス
    /// </summary>
    public partial class QnXCheckConnection : IBaseCheckConnection
    {
        #region 定数定義
        /// <summary>
        /// ユニット名：RJ71EN71(E+CC IEC）
        /// </summary>
        public const string UNIT_IQR_RJ71EN71_E_CCIEC = "RJ71EN71(E+CCIEC)";

        /// <summary>
        /// ユニット名：RJ71EN71(E+IEC）
        /// </summary>
        public const string UNIT_IQR__RJ71EN71_E_IEC = "_RJ71EN71(E+IEC)";
        #endregion

        #region メンバ変数
        /// <summary>
        /// モデル
        /// </summary>
        Model m_ModelQnX;
        /// <summary>
        /// Maps an object ID to an error message text. CheckUnitConnection creates a new one on
        /// each call, and SetLogicalCheckErrorData reads it for error codes 13313 and 13314, so it
        /// stays null until CheckUnitConnection has run on this instance.
        /// </summary>
        Dictionary<uint, string> m_MessageDictionary;
        /// <summary>
        /// チェックを行う場合のフラグ
        /// </summary>
        private bool m_CanToCheck;
        /// <summary>
        /// Number of nodes the latest CheckUnitConnection pass walks: either the two connected
        /// nodes or the whole node collection of the model.
        /// </summary>
        private int nodeCount;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// QnXVenus接続関係のコンストラクタ
        /// </summary>
        public QnXCheckConnection()
        {
        }

        /// <summary>
        /// QnXVenus接続関係のコピーコンストラクタ
        /// </summary>
        /// <param name="src">QnXVenus接続関係のインスタンス</param>
        public QnXCheckConnection(QnXCheckConnection src)
        {
            if (src == null)
            {
                throw new ArgumentNullException();
            }
            // A source without a model is rejected just like a null source, so a copied checker
            // always starts with a model.
            if (src.Model != null)
            {
                // The result of Clone must be a QnXModel, or this cast throws
                // InvalidCastException.
                m_ModelQnX = (QnXModel)src.Model.Clone();
            }
            else
            {
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// QnXVenus接続関係のコンストラクタ
        /// </summary>
        /// <param name="qnxModel">モデル</param>
        public QnXCheckConnection(QnXModel qnxModel)
        {
            if (qnxModel == null)
            {
                throw new ArgumentNullException();
            }
            // Goes through the Model setter, which only stores the reference with no further
            // checks.
            this.Model = qnxModel;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// モデルプロパティ
        /// </summary>
        public Model Model
        {
            get
            {
                return m_ModelQnX;
            }
            set
            {
                m_ModelQnX = value;
            }
        }
        #endregion

        #region 添付ユニットのチェック


        /// <summary>
        /// 添付ユニットの下限上限化
        /// </summary>
        /// <param name="addNodes">添付ユニットのNodes</param>
        /// <returns>チェック結果</returns>
        public virtual int CheckUnitCountOver(NodeCollection addNodes)
        {
            if (addNodes == null)
            {
                throw new ArgumentNullException();
            }
            // Holds the result of each delegated check: 0 means the check passed, and any nonzero
            // value from CheckExBaseUnitCountOver, or 1 from the other checks, ends this method
            // with that value.
            int nRet = 0;
            //「基本」、「キュー基本」、「リモート基本」、「増設基本」、「内蔵増設」、「I/O(AJ65N-T2B-DS)」、「I/O(AJ65N-T2B4X-DS)」、「LEDモジュール」以外を学習する。
            //ベースユニット
            int basicBaseUnit = this.GetBasicBaseUnitCount();
            //ベースキューＵ
            int xqBaseUnitNum = this.GetXQExBaseUnitCount();
            // Running index for extension bases. It starts at the number of XQ extension bases
            // plus extension bases already on the diagram and grows by one for each extension base
            // accepted from addNodes. Example: with 2 XQ and 1 extension base present, it starts
            // at 3, the first added extension is checked with 3 and the second with 4.
            int baseTotalIndex = xqBaseUnitNum + this.GetExBaseUnitCount();
            int ledCount = 0;
            int OtherModuleNum = 0;
            // A single error object serves both base-unit error branches; it reaches the model
            // only on the path that returns 1.
            LogicalCheckErrorData errorData = new LogicalCheckErrorData();
            foreach (var node in addNodes)
            {
                if (node is QnXBaseUnitBitmap)
                {
                    // A base unit bitmap must carry a QnXPartsBaseUnit biz service, or this cast
                    // throws.
                    int unitType = ((QnXPartsBaseUnit)((QnXBaseUnitBitmap)node).BizService).GetBaseUnitType();
                    switch (unitType)
                    {
                        case DiagramDefine.CPUUNIT_BASIC_BASEU:
                            // A basic base unit is rejected once the model already holds one. The
                            // message elements are the allocation text and the limit "1", with
                            // error code 8450.
                            basicBaseUnit = this.GetBasicBaseUnitCount();
                            if (1 <= basicBaseUnit)
                            {
                                List<string> messageElements = new List<string>();
                                string netork0 = string.Format("{0}", MSGResources.IDS_ERR_ALLOCATION_BASEUNIT);
                                string qNetwork = string.Format("{0}", 1);
                                messageElements.Add(netork0);
                                messageElements.Add(qNetwork);
                                errorData.ErrorCode = 8450u;
                                errorData.MessageElements = messageElements;
                                ((QnXModel)Model).ErrorCode = errorData;
                                return 1;
                            }
                            break;
                        case DiagramDefine.CPUUNIT_BASE_EXTENSION:
                        // The literal 3 takes the same path as an extension base: it is checked
                        // against the running index, which then grows by one.
                        case 3:
                            nRet = this.CheckExBaseUnitCountOver(baseTotalIndex);
                            if (nRet != 0)
                            {
                                return nRet;
                            }
                            baseTotalIndex++;
                            break;
                        case DiagramDefine.CPUUNIT_QBASE_EXTENSION:
                            // xqBaseUnitNum is the count taken before the loop and is never
                            // incremented here, so this test only sees XQ bases that were already
                            // in the model.
                            if (1 <= xqBaseUnitNum)
                            {
                                List<string> messageElements = new List<string>();
                                string netork0 = string.Format("{0}", MSGResources.IDS_ERR_ALLOCATION_BASEXQUNIT);
                                string qNetwork = string.Format("{0}", 1);
                                messageElements.Add(netork0);
                                messageElements.Add(qNetwork);
                                errorData.ErrorCode = 8450u;
                                errorData.MessageElements = messageElements;
                                ((QnXModel)Model).ErrorCode = errorData;
                                return 1;
                            }
                            nRet = this.CheckExBaseUnitCountOver(baseTotalIndex);
                            if (nRet != 0)
                            {
                                return nRet;
                            }
                            baseTotalIndex++;
                            break;
                    }
                }
                else if (!(node is BaseText))
                {
                    // Any node that is neither a base unit bitmap nor text is cast to
                    // IBaseShapeIF, and its object type decides which counter grows.
                    ObjectType objectType = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType;
                    switch (objectType)
                    {
                        case global::syroBex.Navigator.Config.MSFData.ObjectType.RemoteBase:
                        case global::syroBex.Navigator.Config.MSFData.ObjectType.ExtentionBase:
                            QnXBitmap qnxBitmap = node as QnXBitmap;
                            // A linked RemoteBase or ExtentionBase bitmap adds 2 when it is the
                            // main node and 0 when it is the partner, so a linked pair adds 2 in
                            // total. An unlinked one, or one that is not a QnXBitmap, adds 1.
                            if (qnxBitmap != null && qnxBitmap.nodeLinkNode != null)
                            {
                                if (qnxBitmap.bIsMainNode)
                                {
                                    //個数分カウントを増やす（配置領域の影響）
                                    ledCount += 2;
                                }
                            }
                            else
                            {
                                ledCount++;
                            }
                            break;
                        case global::syroBex.Navigator.Config.MSFData.ObjectType.ConfigUnit:
                            // A config unit counts toward the RemoteBase total only when its biz
                            // service is a GOT series part.
                            if (((IBaseShapeIF)node).BizService is QnXPartsGOTSeries)
                            {
                                ledCount++;
                            }
                            break;
                        case global::syroBex.Navigator.Config.MSFData.ObjectType.PCUnit:
                            {
                                // PC units are counted apart from the RemoteBase total and checked
                                // against their own limit below.
                                OtherModuleNum++;
                                }
                            break;
                    }
                }
            }
            //LEDモジュールの配置数チェック
            if (ledCount > 0)
            {
                // The combined count is checked against the RemoteBase allocation limit; only a
                // result of 1 stops the method.
                nRet = this.CheckAllocationCountForObjectType(global::syroBex.Navigator.Config.MSFData.ObjectType.RemoteBase, ledCount);
                if (1 == nRet)
                {
                    return nRet;
                }
            }
            //その他モジュールの配置数チェック
            if (OtherModuleNum > 0)
            {
                nRet = this.CheckAllocationCountForObjectType(global::syroBex.Navigator.Config.MSFData.ObjectType.PCUnit, OtherModuleNum);
                if (1 == nRet)
                {
                    return nRet;
                }
                // Once the PC unit count passes, the diagram also checks the AS-LINK unit location
                // for the same nodes; a result of 1 stops the method.
                nRet = ((QnXModel)Model).UserControlDiagram.GetLocationASLINKUnit(addNodes);
                if (1 == nRet)
                {
                    return nRet;
                }
            }
            // A return of 0 means every check passed, and this method has not written to the
            // model's ErrorCode.
            return 0;
        }

        /// <summary>
        /// オブジェクトタイプで配置数を取得
        /// </summary>
        /// <param name="addObjectTypes">オブジェクトタイプ</param>
        /// <param name="addNodeCounts">配置数</param>
        /// <returns></returns>
        protected virtual int CheckAllocationCountForObjectType(ObjectType addObjectTypes, int addNodeCounts)
        {
            int tempNum = 0;
            // Fails when GetAllocationCount returns 1, or when the existing count plus the new
            // count exceeds 128. Example: with 120 placed, adding 9 gives 129 and fails, while
            // adding 8 gives 128 and passes. Because of the short-circuit, the sum is not tested
            // when GetAllocationCount already returned 1.
            if (this.GetAllocationCount(addObjectTypes, out tempNum) == 1 || (128 < (addNodeCounts + tempNum)))
            {
                LogicalCheckErrorData errorData = new LogicalCheckErrorData();
                // PC units report error 8451 and every other object type reports 8449, both with
                // an upper bound of 128.
                if (addObjectTypes == ObjectType.PCUnit)
                {
                    errorData.ErrorCode = 8451u;
                }
                else
                {
                    errorData.ErrorCode = 8449u;
                }
                errorData.UpperBoundValue = 128;
                ((QnXModel)Model).ErrorCode = errorData;

                return 1;
            }

            return 0;
        }

        /// <summary>
        /// 図面上でユニット情報取得
        /// </summary>
        /// <param name="nodes">配置したシンボル</param>
        /// <param name="bdragCtrl">コピー＆ペーストフラグ</param>
        /// <returns>ユニット情報</returns>
        private List<UnitSpecificInfo> GetUnitInfoFromNode(NodeCollection nodes, bool bdragCtrl)
        {
            // Builds one UnitSpecificInfo per node, in node order; text nodes are not skipped, so
            // every node must implement IBaseShapeIF.
            List<UnitSpecificInfo> objdataList = new List<UnitSpecificInfo>();
            foreach (Node node in nodes)
            {
                UnitSpecificInfo info = new UnitSpecificInfo();
                SCObject objdata = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject();
                // The non-short-circuit | evaluates both sides. A unit with no object ID yet, or
                // any unit during copy and paste, is described by its series, class and type
                // fields with ObjectID 0. Otherwise only its existing ObjectID is filled in.
                if ((objdata.ObjectID == 0) | bdragCtrl)
                {
                    info.ObjectID = 0;
                    info.ObjectType = objdata.ObjectType;
                    info.UnitSeries = (ushort)objdata.UnitSeries;
                    info.UnitClassDetail = (ushort)objdata.UnitClassDetail;
                    info.UnitClass = (ushort)objdata.UnitClass;
                    info.UnitType = (ushort)objdata.UnitType;
                }
                else
                {
                    info.ObjectID = objdata.ObjectID;
                }
                objdataList.Add(info);

            }

            return objdataList;
        }

        /// <summary>
        /// Checks whether the SCObjects being added would push the RemoteBase allocation over 128.
        /// It returns 1 with error 8705 in the model, or otherwise the diagram's CheckAllocation
        /// result (0 when that check was not run).
        /// </summary>
        public int CheckAllocationCountOver(List<SCObject> objectsData)
        {
            int nRet = 0;
            int nNum = 0;
            int ustobjectnum = 0;
            LogicalCheckResult resultData = new LogicalCheckResult();
            bool bFlg = false;
            // The current RemoteBase allocation is read from the diagram only when at least one
            // object is a ConfigUnit or a RemoteBase; a list of only extension bases counts from
            // 0.
            foreach (SCObject unitobjData in objectsData)
            {
                ObjectType objectType = unitobjData.ObjectType;
                if (ObjectType.ConfigUnit == objectType || ObjectType.RemoteBase == objectType)
                {
                    bFlg = true;
                }
            }

            if (bFlg)
            {
                nRet = ((IBaseUserControlDiagram)((QnXModel)Model).QnXControlDiagram).CheckAllocation(ObjectType.RemoteBase, out resultData);
                nNum = resultData.CurrentValue;
            }

            // Each ConfigUnit, ExtentionBase or RemoteBase object adds one both to the running
            // total and to the number of objects being added.
            foreach (SCObject unitobjData in objectsData)
            {
                ObjectType objectType = unitobjData.ObjectType;
                if ((ObjectType.ConfigUnit == objectType) ||
                (ObjectType.ExtentionBase == objectType) ||
                (ObjectType.RemoteBase == objectType))
                {
                    nNum++;
                    ustobjectnum++;
                }
            }
            // Example: the diagram reports 125 and 4 objects are added, giving 129, so the error
            // is set with SetTotalValue = 128 - 4 = 124. The error is also set when the diagram
            // check failed with result code 23081, whatever the total.
            if ((nNum > 128 || (nRet != 0 &&
               resultData.ResultCode == 23081u)))
            {
                LogicalCheckErrorData errorData = new LogicalCheckErrorData();
                errorData.ErrorCode = 8705u;
                errorData.UpperBoundValue = 128;
                errorData.SetTotalValue = 128 - ustobjectnum;
                ((QnXModel)Model).ErrorCode = errorData;
                // Without an error, nRet is returned unchanged, so a nonzero diagram result can
                // come back without any error data written to the model.
                nRet = 1;

            }
            return nRet;
        }

        #endregion

        #region QnXVenus固有の処理

        #region ネットワーク接続リンクの自動配置取得

        /// <summary>
        /// ネットワーク接続リンク自動配置取得:本体シンボルからの接続
        /// </summary>
        /// <param name="addNode">本体シンボル</param>
        public void CheckAutoConnect(Node addNode)
        {
            // Requires a model to be assigned as well as a node.
            if ((m_ModelQnX == null) || (addNode == null))
            {
                throw new ArgumentNullException();
            }

            // Base unit bitmaps use the base-unit auto-connect path; every other node uses the
            // main-line path.
            if (addNode is QnXBaseUnitBitmap)
            {
                this.CheckAutoConnectForBaseUnit(addNode);
            }
            else
            {
                this.CheckAutoConnectForMainLine(addNode);
            }
        }
        #endregion

        #region ケーブル接続

        /// <summary>
        /// ケーブル接続チェック
        /// </summary>
        /// <param name="nodeBranch">ケーブルNode</param>
        /// <param name="isNoNetworkType">ネットワークタイプ無しを返すかどうか</param>
        /// <param name="isNullObjectID">チェック対象全体を対象にチェックする場合図面内に接続制限ケーブル以外が接続不可能なケーブルが見つかった場合にチェックを終了する。</param>
        public void CheckCableConnection(Node nodeBranch, bool isNoNetworkType, bool isNullObjectID)
        {
            if ((m_ModelQnX == null) || (nodeBranch == null))
            {
                throw new ArgumentNullException();
            }

            IBaseSinglePartsBizService bizService = ((IBaseShapeIF)nodeBranch).BizService;
            ObjectType objectType = bizService.PartsAttributes.GetObject().ObjectType;

            // Nodes that are not network cables are ignored without any error.
            if (objectType != ObjectType.ENETWORKCABLE)
            {
                return;
            }

            SCNetworkCable networkCable = (SCNetworkCable)(bizService.PartsAttributes.GetObject());
            uint id = networkCable.ObjectID;
            NetworkType errorSink = networkCable.NetworkType;
            // When IsNetworkCable accepts the cable's network type, the connection check runs with
            // NT_NONE instead of that type.
            if (IsNetworkCable(errorSink))
            {
                errorSink = NetworkType.NT_NONE;
            }
            if (isNullObjectID)
            {
                // With isNullObjectID, the ID becomes 0, so CheckCableConnect is not limited to
                // this cable's own object ID.
                id = UInt32.MinValue;
            }
            this.CheckCableConnect(errorSink, id);
        }

        #endregion ケーブル接続

        #region ユニット接続

        /// <summary>
        /// ユニット接続のチェック
        /// 添付ユニット直下へケーブルを接続する場合に呼び出す。
        /// 添付ユニットを接続
        /// </summary>
        /// <param name="nodeTo">接続する先ノード</param>
        /// <param name="unitSide">接続する先の接続ポイント</param>
        /// <param name="nodeFrom">接続する元ノード</param>
        /// <returns>エラー情報</returns>
        public int CheckUnitAttach(Node nodeTo, UnitSide unitSide, Node nodeFrom)
        {
            if (nodeTo == null || nodeFrom == null)
            {
                throw new ArgumentNullException();
            }
            // Returns 1 for any pair of non-null nodes, whatever the nodes and side.
            return 1;
        }

        /// <summary>
        /// ユニット接続のチェック
        /// 添付ユニットからケーブル端子台へケーブルを接続する場合に呼び出す。
        /// 本体ユニット接続
        /// </summary>
        /// <param name="nodeBranch">ケーブルノード情報</param>
        /// <param name="fromPort">接続する接続ポイント</param>
        /// <param name="toPort">接続する先の接続ポイント</param>
        /// <param name="isNoNetworkType">ネットワークタイプ無しを返すかどうか</param>
        /// <param name="isNullObjectID">チェック対象全体を対象にチェックする場合図面内に接続制限ケーブル以外が接続不可能なケーブルが見つかった場合にチェックを終了する。</param>
        public void CheckUnitConnection(Node nodeBranch, BaseConnectionPoint fromPort, BaseConnectionPoint toPort, bool isNoNetworkType, bool isNullObjectID, Syncfusion.Windows.Forms.Diagram.EndPoint operationPoint)
        {
            if ((m_ModelQnX == null) || (nodeBranch == null))
            {
                throw new ArgumentNullException();
            }
            // A cable with no source port is left unchecked, and the message dictionary keeps its
            // previous contents.
            if (fromPort == null)
            {
                return;
            }

            #region 接続先と接続もとNodeの向きの判定

            // Copies of both ports are kept so the swap below still has the original fromPort
            // after it is overwritten.
            BaseConnectionPoint tempPrevPort = fromPort;
            BaseConnectionPoint tempNextPort = toPort;

            //元接続が接続されていない
            if ((((IBaseConnectorIF)nodeBranch).PrevHeadConnectionPoint != null) &&
                (((IBaseConnectorIF)nodeBranch).PrevTailConnectionPoint == null))
            {
                //前回の接続と逆方向に接続の場合
                if (((fromPort != null) && (toPort != null)))
                {
                    // The ports are swapped only when the cable last had a head connection but no
                    // tail connection and both ports are given.
                    fromPort = tempNextPort;
                    toPort = tempPrevPort;
                }
            }
            #endregion

            // A new dictionary on each call throws away the messages of an earlier check before
            // this pass fills it for SetLogicalCheckErrorData.
            this.m_MessageDictionary = new Dictionary<uint, string>();

            IBaseSinglePartsBizService branchBizService = ((IBaseShapeIF)nodeBranch).BizService;
            ObjectType branchObjectType = branchBizService.PartsAttributes.GetObject().ObjectType;
            // Nodes that are not cables return here, after the dictionary has already been reset.
            if (branchObjectType != ObjectType.ENETWORKCABLE)
            {
                return;
            }
            //接続もとの接続ポイント
            Node nodeFrom = fromPort.Container;

            ConnectPointType cpFromPoint = ConnectPointType.NONE;
            NetworkType cpFromNetworklType = NetworkType.NT_NONE;

            // The source network type comes from one of three cases. With no operation point and
            // no target port, and also in the final else, it is the network type of the source
            // port's connection point type. With an operation point, it is the type on that side
            // of the cable. The source container must use an AbstractQnXPartsBizService.
            if (operationPoint == null && toPort == null)
            {
                cpFromPoint = ((AbstractQnXPartsBizService)((IBaseShapeIF)fromPort.Container).BizService).GetConnectPointType(fromPort);

                cpFromNetworklType = ((AbstractQnXPartsBizService)((IBaseShapeIF)fromPort.Container).BizService).ConvertToNetworkType(cpFromPoint);

            }
            else if (operationPoint != null)
            {
                cpFromNetworklType = this.GetCableTypeSideConnection(nodeBranch, operationPoint);
            }
            else
            {
                cpFromPoint = ((AbstractQnXPartsBizService)((IBaseShapeIF)fromPort.Container).BizService).GetConnectPointType(fromPort);
                cpFromNetworklType = ((AbstractQnXPartsBizService)((IBaseShapeIF)fromPort.Container).BizService).ConvertToNetworkType(cpFromPoint);
            }

            // When the source point maps to no network type, and is neither NONE nor the
            // reference-info point, the cable's own network type is used instead.
            if (cpFromPoint != ConnectPointType.CPT_FOR_REFERINFO && cpFromNetworklType == NetworkType.NT_NONE && cpFromPoint != ConnectPointType.NONE)
            {

                SCNetworkCable cable = branchBizService.PartsAttributes.GetObject() as SCNetworkCable;
                if (cable != null)
                {
                    cpFromNetworklType = cable.NetworkType;
                }
            }
            Node nodeTo = null;
            if (toPort != null)
            {
                nodeTo = toPort.Container;
            }

            // The ID is 0 when there is no target port or when the target has no object ID yet.
            uint toObjectID = (uint)(nodeTo != null ? ((IBaseShapeIF)nodeTo).BizService.PartsAttributes.GetObject().ObjectID : 0);
            NodeCollection tempNodesAdd = new NodeCollection();
            // The flag is cleared before the per-node checks so no value is left over from an
            // earlier call.
            this.m_CanToCheck = false;

            #region 接続するベースユニット設定

            // When the target has an ID, only the two end nodes are checked. With isNullObjectID,
            // or a target ID of 0, the model's whole node collection takes their place. Example:
            // dropping a cable end on empty space gives a toObjectID of 0, so every node is
            // checked.
            if (toObjectID != 0)
            {
                tempNodesAdd.Add(nodeTo);
                tempNodesAdd.Add(nodeFrom);
            }
            if ((isNullObjectID) || (toObjectID == 0))
            {
                tempNodesAdd = m_ModelQnX.Nodes;
            }
            #endregion

            //エラー情報設定
            IBaseSinglePartsBizService bizServiceConnectedUnit = ((IBaseShapeIF)nodeFrom).BizService;
            ObjectType objType = bizServiceConnectedUnit.PartsAttributes.GetObject().ObjectType;

            NodeCollection tempNodes = new NodeCollection();

            // With the whole-model case, this is the model's full node count.
            nodeCount = tempNodesAdd.Count;
            foreach (Node node in tempNodesAdd)
            {
                IBaseSinglePartsBizService bizServiceTest = ((IBaseShapeIF)node).BizService;
                // Text nodes are skipped. The connection errors of every other node are cleared,
                // even nodes whose type the switch below does not check again, so only errors
                // found in this pass remain.
                if (!(node is BaseText))//im skipping base texts
                {

                    #region コメント文削除
                    if (bizServiceTest.ConnectionErrors != null)
                    {
                        bizServiceTest.ConnectionErrors.Clear();
                    }
                    #endregion
                    ObjectType objectType = bizServiceTest.PartsAttributes.GetObject().ObjectType;
                    switch (objectType)
                    {
                        //Q
                        case ObjectType.RJ71Q71:
                        case ObjectType.RJ72Q71:
                        case ObjectType.RJ72GF11T2:
                        case ObjectType.EBASEUNIT:
                        case ObjectType.XQBaseUnit:
                        case ObjectType.ExtentionBase:
                        case ObjectType.RemoteBase:
                        case ObjectType.PCUnit:
                            {
                                    // Each listed unit type gets the same CheckCanUnitConnection
                                    // call with the network type worked out above, the source
                                    // unit's biz service and the current node.
                                    this.CheckCanUnitConnection(nodeBranch, cpFromNetworklType, bizServiceConnectedUnit, bizServiceTest, node, fromPort, toPort);
                            }
                            break;
                        case ObjectType.ConfigUnit:
                            {
                                // Config units get the same check as the unit types above.
                                this.CheckCanUnitConnection(nodeBranch, cpFromNetworklType, bizServiceConnectedUnit, bizServiceTest, node, fromPort, toPort);
                            }
                            break;
                        // Other object types are left with their errors cleared and are not
                        // checked again.
                        default:
                            break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 論理チェックエラーを設定する
        /// </summary>
        /// <param name="node">接続元Node</param>
        /// <param name="tailConnectionPoint">接続元コネクションポイント</param>
        /// <param name="headConnectionPoint">接続先コネクションポイント</param>
        public void SetLogicalCheckErrorData(Node node, ConnectionPoint tailConnectionPoint, ConnectionPoint headConnectionPoint)
        {
            if (node == null)
            {
                throw new ArgumentNullException();
            }
            LogicalCheckErrorData errorData = new LogicalCheckErrorData();
            string errorMessageSink = "";

            // When either end is missing, the method returns without writing anything to the
            // model, and the local error data is thrown away.
            if ((headConnectionPoint == null) || (tailConnectionPoint == null))
            {
                errorData.CheckType = LogicalCheckErrorData.LogicalCheckType.CheckListCreate;
                errorData.ErrorCode = 0;
                return;
            }
            #region　元データ取得
            // The source is the container of the tail point and the sink is the container of the
            // head point. Each port's index in its node's Ports is the key into that biz service's
            // ConnectionErrors.
            SCObject errorSource = ((IBaseShapeIF)((AnchoringPrimitive)tailConnectionPoint).Container).BizService.PartsAttributes.GetObject();
            SCObject errorSink = ((IBaseShapeIF)((AnchoringPrimitive)headConnectionPoint).Container).BizService.PartsAttributes.GetObject();
            //接続先の接続ポイント
            Node endNode = ((AnchoringPrimitive)headConnectionPoint).Container;
            int endNoteIndex = endNode.Ports.IndexOf(headConnectionPoint);
            IBaseSinglePartsBizService endBizService = ((IBaseShapeIF)endNode).BizService;
            //接続もとの接続ポイント
            Node fromNode = ((AnchoringPrimitive)tailConnectionPoint).Container;
            int fromNoteIndex = fromNode.Ports.IndexOf(tailConnectionPoint);
            IBaseSinglePartsBizService fromBizService = ((IBaseShapeIF)fromNode).BizService;
            #endregion
            errorData.CheckType = LogicalCheckErrorData.LogicalCheckType.CheckListCreate;
            // The names are crossed: tailCount counts the connections on the head point, and
            // headCount counts those on the tail point.
            int tailCount = ((BaseConnectionPoint)headConnectionPoint).Connections.Count;
            int headCount = ((BaseConnectionPoint)tailConnectionPoint).Connections.Count;
            UInt32 checkResult = ((BaseConnectionPoint)headConnectionPoint).ResultCode;
            UInt32 checkResult1 = ((BaseConnectionPoint)tailConnectionPoint).ResultCode;
            // A sink of type EIoneInterfaceUnit forces the head result to 12289, whatever the
            // point stored.
            if (errorSink.ObjectType == ObjectType.EIoneInterfaceUnit)
            {
                checkResult = 12289u;
            }
            // Order of choice: if only the head point has connections and the tail result is
            // nonzero, the tail result is used; if only the tail point has connections and the
            // head result is nonzero, the head result is used; otherwise the head result wins over
            // the tail result. Message elements are copied from the port whose code was chosen,
            // when it has a stored error.
            if (0 < tailCount && headCount == 0 && checkResult1 != 0)
            {
                errorData.ErrorCode = checkResult1;
                if (fromBizService.ConnectionErrors.ContainsKey(fromNoteIndex))
                {
                    errorData.MessageElements.AddRange(fromBizService.ConnectionErrors[fromNoteIndex].MessageElementArray);
                }
            }
            else if (tailCount == 0 && 0 < headCount && checkResult != 0)
            {
                errorData.ErrorCode = checkResult;
                if (endBizService.ConnectionErrors.ContainsKey(endNoteIndex))
                {
                    List<string> messageElements = endBizService.ConnectionErrors[endNoteIndex].MessageElementArray;
                    errorData.MessageElements.AddRange(messageElements);
                }
            }
            else if (checkResult != 0)
            {
                errorData.ErrorCode = checkResult;
                if (endBizService.ConnectionErrors.ContainsKey(endNoteIndex))
                {
                    List<string> messageElements = endBizService.ConnectionErrors[endNoteIndex].MessageElementArray;
                    errorData.MessageElements.AddRange(messageElements);
                }
            }
            else if (checkResult1 != 0)
            {
                errorData.ErrorCode = checkResult1;
                if (fromBizService.ConnectionErrors.ContainsKey(fromNoteIndex))
                {
                    List<string> messageElements = fromBizService.ConnectionErrors[fromNoteIndex].MessageElementArray;
                    errorData.MessageElements.AddRange(messageElements);
                }
            }
            // The network type comes from the source when it is a network base, else from the
            // sink. For codes 13313 and 13314 the message is looked up by that object's ID, and a
            // missing key throws KeyNotFoundException.
            if (errorSource is SCNetworkBase)
            {
                errorData.NetworkType = ((SCNetworkBase)errorSource).NetworkType;
                if (errorData.ErrorCode == 13313u)
                {
                    errorMessageSink = this.m_MessageDictionary[errorSource.ObjectID];
                }
                else if (errorData.ErrorCode == 13314u)
                {
                    errorMessageSink = this.m_MessageDictionary[errorSource.ObjectID];
                }
            }
            else if (errorSink is SCNetworkBase)
            {
                errorData.NetworkType = ((SCNetworkBase)errorSink).NetworkType;
                if (errorData.ErrorCode == 13313u)
                {
                    errorMessageSink = this.m_MessageDictionary[errorSink.ObjectID];
                }
                else if (errorData.ErrorCode == 13314u)
                {
                    errorMessageSink = this.m_MessageDictionary[errorSink.ObjectID];
                }
            }
            else if (((errorSource is SCGOTUnit) && (errorSink is SCUnit)) ||
                     ((errorSink is SCGOTUnit) && (errorSource is SCUnit)))
            {
                if (endBizService.ConnectionErrors.ContainsKey(endNoteIndex))
                {
                    errorData.NetworkType = (NetworkType)(int)(endBizService.ConnectionErrors[endNoteIndex].ObjectIFType);
                }
                else
                {
                    if (fromBizService.ConnectionErrors.ContainsKey(fromNoteIndex))
                    {
                        errorData.NetworkType = (NetworkType)(int)(fromBizService.ConnectionErrors[fromNoteIndex].ObjectIFType);
                    }
                }
            }

            if (((errorSource is SCBaseUnit) && (errorSink is SCBaseUnit)) ||
                     ((errorSink is SCBaseUnit) && (errorSource is SCBaseUnit)))
            {
                // For two base units with code 14337, a head port index of 0 means an extension
                // cable and any other index means no network type; this replaces any network type
                // set above.
                if (14337u == errorData.ErrorCode)
                {
                    if (0 == endNoteIndex)
                    {
                        errorData.NetworkType = NetworkType.NT_EXTENSION_CABLE;
                    }
                    else
                    {
                        errorData.NetworkType = NetworkType.NT_NONE;
                    }
                }
            }

            // The target type is taken from the node passed in, which need not be the source or
            // the sink.
            ObjectType nodeObjectType = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType;
            errorData.TargetObjectType.Add(nodeObjectType);
            errorData.SourceObjectType = errorSource.ObjectType;
            errorData.SourceObjectID = errorSource.ObjectID;
            errorData.DestinationObjectType = errorSink.ObjectType;
            errorData.DestinationObjectID = errorSink.ObjectID;

            errorData.UpperBoundValue = 0;
            errorData.ErrorMessage = errorMessageSink;

            // A profile that is not a ProfileQnXConfigUnitInfo is stored as null through the
            // as-casts.
            errorData.SourceProfileQnX = ((IBaseShapeIF)((AnchoringPrimitive)tailConnectionPoint).Container).BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            errorData.DestinationProfileQnX = ((IBaseShapeIF)((AnchoringPrimitive)headConnectionPoint).Container).BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;

            ((QnXModel)this.Model).ErrorCode = errorData;
        }

        /// <summary>
        /// ベースユニットと電源ユニットの組み合わせチェック
        /// </summary>
        /// <param name="nodeBaseUnit">ベースユニットシンボル</param>
        /// <param name="nodeUnit">配置したシンボル</param>
        /// <returns>チェック対象外のunit or チェック結果</returns>
        public AllocateErrorData CheckBaseUnitSeries(QnXBaseUnitBitmap nodeBaseUnit, QnXBitmap nodeUnit)
        {
            if (nodeBaseUnit == null || nodeUnit == null)
            {
                throw new ArgumentNullException();
            }
            AllocateErrorData allocationErrorInfo = new AllocateErrorData();
            allocationErrorInfo.ErrorCode = 0;

            QnXPartsBaseUnit anchoringBaseUnitNode = nodeBaseUnit.BizService as QnXPartsBaseUnit;
            QnXPartsUnit qnxUnitNode = nodeUnit.BizService as QnXPartsUnit;
            // If the unit's biz service is not a QnXPartsUnit, the as-cast gives null and this
            // call throws NullReferenceException.
            string unitCommInfo = qnxUnitNode.GetUnitCommIFTypeID();
            //適合相手ﾕﾆｯﾄ含でないかﾁｪｯｸする
            if ("All_Series" == unitCommInfo || "M2G_Series" == unitCommInfo)
            {
                return allocationErrorInfo;
            }

            //基本ベースユニット
            switch (anchoringBaseUnitNode.GetBaseUnitType())
            {
                //基本ベースユニット
                case DiagramDefine.CPUUNIT_BASIC_BASEU:
                //増設ベースユニット
                case DiagramDefine.CPUUNIT_BASE_EXTENSION:
                //増設リモートユニット
                case 3:
                    {
                        // For basic bases, extension bases and case 3, a unit whose IF type ID
                        // differs from the base's gets 2 when it is R_Series and 3 otherwise; a
                        // matching ID keeps 0.
                        string anchoringBaseUnit = anchoringBaseUnitNode.GetUnitCommIFTypeID();
                        if (anchoringBaseUnit != unitCommInfo)
                        {
                            if ("R_Series" == unitCommInfo)
                            {
                                allocationErrorInfo.ErrorCode = 2;
                            }
                            else
                            {
                                allocationErrorInfo.ErrorCode = 3;
                            }
                        }

                    }
                    break;
                //GOT ベースユニット
                case DiagramDefine.CPUUNIT_QBASE_EXTENSION:
                    {
                        // An XQ extension base accepts only Q_Series units; any other unit gets 2.
                        // Other base types are not checked and keep 0.
                        if ("Q_Series" != unitCommInfo)
                        {
                            allocationErrorInfo.ErrorCode = 2;
                        }
                    }
                    break;
            }

            if (allocationErrorInfo.ErrorCode != 0)
            {
                // A message is looked up only for a nonzero code, so a passing result keeps
                // ErrorMessage unset.
                allocationErrorInfo.ErrorMessage = GetErrorMessenger((int)allocationErrorInfo.ErrorCode);
            }

            return allocationErrorInfo;
        }
        /// <summary>
        /// ベースユニット配置制限をチェックする
        /// </summary>
        /// <param name="nodeBaseUnit">ベースユニットシンボル</param>
        /// <param name="slotIndex">スロット位置</param>
        /// <param name="nodeUnit">配置したシンボル</param>
        /// <param name="bControlKey">コピー＆ペースト(trueが、コピペ)</param>
        /// <param name="baseControlTyep">図面の場所</param>
        /// <returns>チェック対象外のunit or チェック結果</returns>
        public AllocateErrorData CheckBaseUnitAllocation(QnXBaseUnitBitmap nodeBaseUnit, int slotIndex, QnXBitmap nodeUnit, bool bControlKey, Config.Utility.BaseControlTyep baseControlTyep)
        {
            // The result is created before the try block so it is returned even when an exception
            // is caught.
            AllocateErrorData allocationErrorInfo = new AllocateErrorData();
            allocationErrorInfo.ErrorCode = 0;
            try
            {
                if (nodeBaseUnit == null || nodeUnit == null)
                {
                    // This is thrown inside the try block, so null arguments are logged and the
                    // caller gets code 0 instead of an exception.
                    throw new ArgumentNullException();
                }

                QnXPartsUnit qnxNodeUnit = nodeUnit.BizService as QnXPartsUnit;

                //物理チェック
                this.CheckPhysicsAllocation(nodeBaseUnit, slotIndex, qnxNodeUnit, allocationErrorInfo, bControlKey, baseControlTyep, nodeUnit);

                // The logical check runs only when the physical check left code 0, and both checks
                // write into the same allocationErrorInfo.
                if (allocationErrorInfo.ErrorCode == 0)
                {
                    //論理チェック
                    this.CheckLogicalAllocation(nodeBaseUnit, slotIndex, qnxNodeUnit, allocationErrorInfo, nodeUnit, baseControlTyep);
                }
            }
            catch (Exception err)
            {
                // Any exception is logged and not rethrown; the result keeps whatever code was set
                // before the failure.
                TraceLog.LogPrint(err);
            }
            return allocationErrorInfo;
        }


        #endregion
    }
}
