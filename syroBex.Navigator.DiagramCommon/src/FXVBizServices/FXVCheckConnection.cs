/*
 * Runs FXV-specific diagram checks and builds the connection error record for logical checks. The
 * checks cover allocation counts, attaching units by drag, auto-connecting on insert, and wiring
 * from the cable or unit side. Each check method guards its arguments, builds a new allocation,
 * attachment or connection validator from the current Model, and returns or applies that
 * validator's result. No validator is kept between calls, so a changed Model takes effect on the
 * next call. SetLogicalCheckErrorData casts Model to BaseModel and stores its result in that
 * model's ErrorCode, so Model has to hold a BaseModel when it runs.
 */
using System;
using System.Collections.Generic;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.MSFData;
using Syncfusion.Windows.Forms.Diagram;
using static syroBex.Navigator.Config.Data.LogicalCheckErrorData;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// FXV固有のチェック項目情報設定機能クラス
    /// </summary>
    public class FXVCheckConnection : IBaseCheckConnection
    {
        #region private変数宣言

        /// <summary>
        /// Backing field for Model. Every validator in this class is constructed from it at call
        /// time.
        /// </summary>
        private Model m_ModelFXV;

        #endregion

        #region Property宣言

        /// <summary>
        /// Model
        /// </summary>
        public Model Model
        {
            get
            {
                return m_ModelFXV;
            }
            set
            {
                m_ModelFXV = value;
            }
        }

        /// <summary>
        /// Backing field for FlagCtrl. Only CheckUnitAttach reads it, passing it on to the
        /// safety-unit attachment check.
        /// </summary>
        private bool m_bFlagCtrl;

        /// <summary>
        /// FlagCtrl
        /// </summary>
        public bool FlagCtrl
        {
            get
            {
                return m_bFlagCtrl;
            }

            set
            {
                m_bFlagCtrl = value;
            }
        }

        #endregion

        #region public methods
        /// <summary>
        /// 選択中のユニットにおいて、割り付け最大数判定
        /// </summary>
        /// <param name="node">選択中の図形</param>
        /// <returns>false:Error true:OK</returns>
        public virtual int CheckUnitCountOver(NodeCollection node)
        {
            // A null collection throws before any validator is created.
            if (node == null)
            {
                throw new System.ArgumentNullException();
            }
            // A fresh validator per call means it always sees the Model currently assigned.
            FXVAllocationValidator allocationValidator =
                new FXVAllocationValidator(m_ModelFXV);
            // The validator's integer result is passed back unchanged.
            return allocationValidator.CheckUnitCountOver(node);
        }

        /// <summary>
        /// 選択中のユニットにおいて、割り付け最大数判定 （アンドゥ,リドゥ用）
        /// </summary>
        /// <param name="objectsData">結線図リストから取得したブロックオブジェクト</param>
        /// <returns>false:Error true:OK</returns>
        public int CheckAllocationCountOver(List<SCObject> objectsData)
        {
            // Undo/redo variant: it works from SCObject data taken from the connection diagram
            // list instead of live diagram nodes.
            if (objectsData == null)
            {
                throw new System.ArgumentNullException();
            }
            FXVAllocationValidator allocationValidator =
                new FXVAllocationValidator(m_ModelFXV);
            return allocationValidator.CheckUndoRedoAllocation(objectsData);
        }

        /// <summary>ドラッグによるユニットの追加/変更時のチェック
        /// <param name="nodeTo">マージ先の図形</param>
        /// <param name="unitSide">ユニットの接続する方向</param>
        /// <param name="nodeFrom">マージ元の図形</param>  
        /// <returns>0:OK 以外:エラー</returns>
        public int CheckUnitAttach(Node nodeTo,
                                   UnitSide unitSide,
                                   Node nodeFrom)
        {
            if ((nodeFrom == null) || (nodeTo == null))
            {
                throw new System.ArgumentNullException();
            }
            // Enum.IsDefined rejects integers cast to UnitSide that match no named member.
            if (Enum.IsDefined(typeof(UnitSide), unitSide) != true)
            {
                throw new System.ArgumentOutOfRangeException();
            }
            // UnKnown is a defined member, so it passes the previous test and needs its own
            // rejection here.
            if (unitSide == UnitSide.UnKnown)
            {
                throw new System.ArgumentException();
            }

            // マージアンカ割当可否判定
            FXVAttachmentValidator attachmentValidator = new FXVAttachmentValidator(m_ModelFXV);
            // First decides whether the merge anchor can be assigned; its result decides whether
            // the second check runs.
            int nRelusValue = attachmentValidator.CheckAttachment(
                nodeFrom, nodeTo, unitSide);

            //割り付けチェック
            if (1 != nRelusValue)
            {
                // Runs only when the first result is not 1, and its result replaces the first. If
                // CheckAttachment returns 1, 1 is returned with no safety-unit check. If it
                // returns 0 or any other value, the returned value is whatever
                // CheckAttachmentSafetyUnitFXV gives, using FlagCtrl.
                nRelusValue = attachmentValidator.CheckAttachmentSafetyUnitFXV(
                    nodeFrom, nodeTo, unitSide, FlagCtrl);
            }
            return nRelusValue;
        }

        /// <summary>ドラッグによる複数ユニットの追加/変更時のチェック
        /// <param name="nodeTo">ドロップ先の図形</param>
        /// <param name="nodesFrom">ドラッグ元の図形</param>  
        /// <param name="dragflag">ドラッグによる追加かどうか</param>  
        /// <returns>0:OK 以外:エラー</returns>
        public int CheckUnitAttachCount(Node nodeTo,
                                        NodeCollection nodesFrom,
                                        bool dragflag)
        {
            if ((nodeTo == null) || 
                (nodesFrom == null))
            {
                throw new System.ArgumentNullException();
            }

            //ユニット割り付け 
            FXVAttachmentValidator attachmentValidator =
                new FXVAttachmentValidator(m_ModelFXV) { IsAppend = dragflag };
            // IsAppend is set from dragflag in the initializer, so it is already in place when
            // CheckAttachmentLimit runs.
            int nRelusValue
                = attachmentValidator.CheckAttachmentLimit(nodeTo, nodesFrom);

            return nRelusValue;
        }

        /// <summary>seachStationNo挿入時に自動配線する関数
        /// <param name="addNode">挿入する図形</param>  
        /// </summary>
        public void CheckAutoConnect(Node addNode)
        {
            if (addNode == null)
            {
                throw new System.ArgumentNullException();
            }

            //IBaseShapeIFを抽出
            IBaseShapeIF unitNode = addNode as IBaseShapeIF;
            // A node that is not an IBaseShapeIF throws NotImplementedException rather than being
            // skipped.
            if (!(addNode is IBaseShapeIF))
            {
                throw new System.NotImplementedException();
            }

            // 自動配線対象外 は 判定しない
            if (!unitNode.CanAutoConnect)
            {
                // Shapes marked as not auto-connectable return before any validator is built.
                return;
            }
            // The validator then judges whether the inserted node can be wired to the main line.
            FXVConnectionValidator connectionValidator =
               new FXVConnectionValidator(m_ModelFXV);

            //メインラインに配線可能かどうか判定
            connectionValidator.CheckMainlineConnection(addNode);
        }

        /// <summary>
        /// ケーブル側で配線する時の配線チェック
        /// </summary>
        /// <param name="nodeBranch">判定対象のケーブルオブジェクト</param>
        public void CheckCableConnection(Node nodeBranch, bool isNoNetworkType, bool isNullObjectID)
        {
            if (nodeBranch == null)
            {
                throw new System.ArgumentNullException();
            }

            // Unlike CheckAutoConnect, a node that is not a connector is ignored silently instead
            // of throwing.
            IBaseConnectorIF cableNode = nodeBranch as IBaseConnectorIF;
            if (cableNode == null)
            {
                return;
            }
            FXVConnectionValidator connectValidator = new FXVConnectionValidator(m_ModelFXV);
            // The method returns nothing; the check's outcome stays with the validator call.
            connectValidator.CheckCableConnection(cableNode);
        }

        /// <summary>
        /// ユニット側で配線する時の配線チェック
        /// </summary>
        /// <param name="nodeBranch">判定対象のケーブルオブジェクト</param>
        public void CheckUnitConnection(Node nodeBranch,
                                        BaseConnectionPoint fromPort,
                                        BaseConnectionPoint toPort,
                                        bool isNoNetworkType,
                                        bool isNullObjectID,
                                        EndPoint operationPoint)
        {
            if (nodeBranch == null)
            {
                throw new System.ArgumentNullException();
            }
            // A missing fromPort ends the check quietly, while a missing nodeBranch throws.
            if(fromPort == null)
            {
                return;
            }

            IBaseConnectorIF cableNode = nodeBranch as IBaseConnectorIF;
            if (cableNode == null)
            {
                return;
            }
            FXVConnectionValidator connectValidator = new FXVConnectionValidator(m_ModelFXV);
            // When both ends are known, the IO number check runs across both ends of the unit.
            if (toPort != null)
            {
                // IONoチェック
                connectValidator.CheckConnectBothEndOfUnit(cableNode, fromPort, toPort);
                // If the far end failed custom validation, the near end is marked failed too. Both
                // ports then report the same state, and the method stops.
                if (true != toPort.IsValidatedByCustom)
                {
                    fromPort.IsValidatedByCustom = false;
                    return;
                }
            }
            else
            {
                // With no toPort, the cable end is still loose, so fromPort is checked against
                // each node the validator reports as connectable.
                NodeCollection connectNodes = connectValidator.GetConnectableNodes();
                foreach (Node pickNode in connectNodes)
                {
                    connectValidator.CheckSideConnectionUnit(cableNode, fromPort, pickNode);
                }
            }
        }
        #region ロジカルチェック

        /// <summary>
        /// setErrorDataにXmlElement解析エラー情報を挿入する
        /// </summary>
        /// <param name="node"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        public void SetLogicalCheckErrorData(Node node, ConnectionPoint p1, ConnectionPoint p2)
        {
            if (node == null)
            {
                throw new System.ArgumentNullException();
            }
            // If either point is missing, no error data is built and the model's ErrorCode keeps
            // its previous value.
            if ((p1 == null) || (p2 == null))
            {
                return;
            }
            // Both points are cast directly, so a point of another type throws
            // InvalidCastException. p1 is treated as the entry side and p2 as the error side.
            BaseConnectionPoint bcp1 = (BaseConnectionPoint)p1;
            BaseConnectionPoint bcp2 = (BaseConnectionPoint)p2;

            // The node and both point containers are cast to IBaseShapeIF to reach the SCObject
            // behind each shape.
            SCObject tmpNodeObject = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
            SCObject tmpEntryObject = ((IBaseShapeIF)bcp1.Container).BizService.PartsAttributes.SCObject;
            SCObject tmpErrorObject = ((IBaseShapeIF)bcp2.Container).BizService.PartsAttributes.SCObject;
            // The position of bcp2 in its container's Ports is the key used to look up a stored
            // connection error for that port.
            int tmpErrorPoint = bcp2.Container.Ports.IndexOf(bcp2);
            IBaseSinglePartsBizService errorService
                = ((IBaseShapeIF)bcp2.Container).BizService;
            IBaseSinglePartsBizService entryService
                = ((IBaseShapeIF)bcp1.Container).BizService;

            LogicalCheckResult tmpLogicalCheckResult = null;
            if ((errorService != null) &&
                (errorService.ConnectionErrors.ContainsKey(tmpErrorPoint)))
            {
                // The stored result, when present, later supplies the network type for
                // unit-to-unit pairs and the message text.
                tmpLogicalCheckResult = errorService.ConnectionErrors[tmpErrorPoint];
            }

            uint retCode = GetErrorCode(bcp1, bcp2);

            ConnectionErrorData ConnectionErrorData = new ConnectionErrorData(syroBex.Navigator.Config.Data.LogicalCheckErrorData.LogicalCheckType.ConectionResult);

            // Network type is chosen in order: the entry object if it is a base unit, otherwise
            // the error object if it is a base unit. Failing both, it is taken from the stored
            // result's ObjectIFType when one side is EUNIT and the other an SCUnit; in any other
            // case it is left unset.
            if (tmpEntryObject.ObjectType == ObjectType.EBASEUNIT)
            {
                ConnectionErrorData.NetworkType = ((SCNetworkBase)tmpEntryObject).NetworkType;
            }
            else if (tmpErrorObject.ObjectType == ObjectType.EBASEUNIT)
            {
                ConnectionErrorData.NetworkType = ((SCNetworkBase)tmpErrorObject).NetworkType;
            }
            else if(tmpLogicalCheckResult != null)
            {
                if (((tmpEntryObject.ObjectType == ObjectType.EUNIT) && (tmpErrorObject is SCUnit))
                    || ((tmpEntryObject is SCUnit) && (tmpErrorObject.ObjectType == ObjectType.EUNIT)))
                {
                    ConnectionErrorData.NetworkType = (NetworkType)tmpLogicalCheckResult.ObjectIFType;

                }
            }
            // Error code, both objects and both FXV profiles are filled in for every pair. A
            // profile becomes null when GetProfileInfo returns another type.
            ConnectionErrorData.ErrorCode = retCode;
            ConnectionErrorData.FromSCObject = tmpEntryObject;
            ConnectionErrorData.ToSCObject = tmpErrorObject;
            ConnectionErrorData.SourceProfileFXV = entryService.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
            ConnectionErrorData.DestinationProfileFXV = errorService.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
            // Message text and elements are copied only when a stored result was found. The
            // finished record is then assigned to the model's ErrorCode.
            if (tmpLogicalCheckResult != null)
            {
                ConnectionErrorData.ErrorMessage = tmpLogicalCheckResult.ResourceMessage;
                ConnectionErrorData.MessageElements.AddRange(tmpLogicalCheckResult.MessageElementArray);
            }

            ((BaseModel)Model).ErrorCode = ConnectionErrorData;
        }

        /// <summary>
        /// エラーコードの取得
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <returns></returns>
        private uint GetErrorCode(BaseConnectionPoint point1, BaseConnectionPoint point2)
        {
            // Defaults to 1 when neither point carries a nonzero ResultCode.
            uint retCode = 1u;
            // When only point2 has connections, point1's code wins. Example: point1 with no
            // connections and code 5, point2 with 2 connections and code 7, gives 5.
            if ((point2.Connections.Count > 0) && (point1.Connections.Count <= 0)
                && (point1.ResultCode != 0u))
            {
                retCode = point1.ResultCode;
            }
            else if ((point2.Connections.Count <= 0) && (point1.Connections.Count > 0)
                && (point2.ResultCode != 0u))
            {
                retCode = point2.ResultCode;
            }
            else if (point2.ResultCode != 0u)
            {
                retCode = point2.ResultCode;
            }
            else if (point1.ResultCode != 0u)
            {
                retCode = point1.ResultCode;
            }
            return retCode;
        }
        #endregion
        #endregion
    }
}
