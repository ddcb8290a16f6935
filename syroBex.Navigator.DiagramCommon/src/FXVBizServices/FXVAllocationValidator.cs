/*
 * Checks how many FXV units may be placed on the diagram model. CheckUnitCountOver first expands
 * groups in the nodes being added. It then runs two checks in order: a diagram-wide check that
 * allows only one ProfileAssemblyFXV, and a per-type count check against a limit of 128 that uses
 * the user control's current count. CheckUndoRedoAllocation applies the 128 limit to objects
 * returned by undo or redo. On failure each stores its error record in Model.ErrorCode and returns
 * the numeric code, and 0 means success. CanAllocateCCLinkConfig fills unit descriptions for both
 * ends of a cable and asks the user control whether the connection is allowed.
 */
using System;
using System.Collections.Generic;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// FXV固有処理
    /// </summary>
    class FXVAllocationValidator
    {
        #region パブリック変数

        /// <summary>
        /// The model is passed to the constructor and never replaced, and all counts and error
        /// reports go through it.
        /// </summary>
        private BaseModel m_Model;

        /// <summary>
        /// 図形のモデルを設定する。
        /// </summary>
        protected internal BaseModel Model
        {
            get { return m_Model; }
        }
        #endregion

        #region 外部公開処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="model">図形のモデル</param>
        internal FXVAllocationValidator(Model model)
        {
            // The constructor takes a plain Model and casts it, so only a BaseModel can be passed
            // without an exception.
            m_Model = (BaseModel)model;
        }

        #endregion

        #region non-Public process.

        #region FXVにおいてのチェック

        /// <summary>
        /// ユニット配置時最大数チェック
        /// </summary>
        /// <param name="addNodes">チェックを行うノードリスト</param>
        internal int CheckUnitCountOver(
            NodeCollection addNodes)
        {
            // The checks below see the group members in place of the groups, and comment nodes are
            // left out.
            NodeCollection newAddNodes =
                DeCompositionNodes(addNodes);

            // 全体の最大登録数のチェック
            LogicalCheckErrorData nav3ErrData = CheckAllocationOnDiagram(newAddNodes);
            // 各ユニットの登録数のチェック
            if (nav3ErrData.ErrorCode == 0)
            {
                // The per-type count check runs only when the diagram-wide check passed, so at
                // most one error is reported.
                nav3ErrData = CheckAllocation(newAddNodes);
            }

            // Model.ErrorCode is written only on failure, so a passing check leaves any earlier
            // error record in place.
            if (nav3ErrData.ErrorCode != 0)
            {
                Model.ErrorCode = nav3ErrData;
            }

            return (int)nav3ErrData.ErrorCode;
        }

        /// <summary>
        /// Undo/Redo対象のオブジェクトの数を確認する。
        /// </summary>
        internal int CheckUndoRedoAllocation(
            List<syroBex.Navigator.Config.MSFData.SCObject> undoRedoObjects)
        {
            // The error record starts at code 1 and is published only on failure.
            int returnValue = 1;

            AllocateErrorData errorData = new AllocateErrorData();
            errorData.ErrorCode = 1;
            errorData.CheckType = LogicalCheckErrorData.LogicalCheckType.Allocation;

            #region IO割付の数のチェック

            LogicalCheckResult checkResult = null;

            // allProfileInOutCount starts from the user control's current count, and
            // deleteInOutCount counts only the objects in the list.
            int allProfileInOutCount = 0;
            int deleteInOutCount = 0;

            foreach (SCObject scObject in undoRedoObjects)
            {
                #region チェックを行う

                // Both the ordinary and the input-virtual FXV assembly types count toward the same
                // total.
                if (scObject.ObjectType == ObjectType.ProfileAssemblyFXV ||
                    scObject.ObjectType == ObjectType.ProfileAssemblyFXVInputVirtual)
                {
                    // 登録数の取得
                    if (checkResult == null)
                    {
                        // The current count is fetched once, using the first matching object's
                        // type. If the call returns anything other than 0 or 23081, the count is
                        // not seeded and only the listed objects are counted.
                        int result = Model.UserControlDiagram.CheckAllocation(
                            scObject.ObjectType, out checkResult);

                        // チェック結果に問題がないことを確認する
                        if (result == 0
                            || result == 23081)
                        {
                            allProfileInOutCount = checkResult.CurrentValue;
                        }
                    }
                    allProfileInOutCount++;
                    deleteInOutCount++;
                }

                #endregion
            }

            // For example, a current count of 126 with three objects gives 127, 128 and then 129,
            // which exceeds 128 and fails with SetTotalValue 128 - 3 = 125.
            if (allProfileInOutCount > 128)
            {
                errorData.ErrorCode = 8705;

                errorData.UpperBoundValue = 128;
                errorData.SetTotalValue = 128 - deleteInOutCount;
                Model.ErrorCode = errorData;
                returnValue = (int)errorData.ErrorCode;
            }
            else
            {
                returnValue = 0;
            }

            #endregion

            return returnValue;
        }

        /// <summary>
        /// ノード内のGroupを精査する。
        /// </summary>
        /// <param name="nodes">精査するノードのコレクション</param>
        /// <returns>グループを展開したノードのコレクション</returns>
        private NodeCollection DeCompositionNodes(NodeCollection nodes)
        {
            // Groups are expanded one level only: a group's Nodes are added as they are, so a
            // group nested inside a group, or text inside a group, is not filtered or expanded
            // further.
            NodeCollection deCompositionNodes = new NodeCollection();

            BaseGroup group = null;

            // 削除を行うノードのグループを圧縮する
            foreach (Node node in nodes)
            {
                // コメントの場合、割付を行わない
                if (node is BaseText)
                {
                    continue;
                }

                group = node as BaseGroup;
                // group型の場合と、そうでない場合に分ける
                if (group != null)
                {
                    deCompositionNodes.AddRange(group.Nodes);
                }
                else
                {
                    deCompositionNodes.Add(node);
                }
            }

            return deCompositionNodes;
        }

        /// <param name="addNodes">追加しようとしているノードのコレクション</param>
        private LogicalCheckErrorData
            CheckAllocationOnDiagram(NodeCollection addNodes)
        {
            AllocateErrorData errorData =
                new AllocateErrorData();
            // Code 1 is only a starting value; every path below replaces it with 0 or 8195.
            errorData.ErrorCode = 1;
            errorData.CheckType =
                LogicalCheckErrorData.LogicalCheckType.Allocation;

            // エラー時登録オブジェクトを取得しておく。
            NodeCollection decompositionNodes = DeCompositionNodes(Model.Nodes);
            // The FXV assemblies already on the diagram are counted first, again after expanding
            // groups.
            int allIoprofileObject = 0;
            IBaseShapeIF baseShapeIF = null;
            foreach (Node node in decompositionNodes)
            {
                baseShapeIF = node as IBaseShapeIF;
                // Only ProfileAssemblyFXV counts here; the input-virtual type is not limited by
                // this check.
                if (baseShapeIF != null &&
                    (baseShapeIF.BizService.PartsAttributes.SCObject.ObjectType == ObjectType.ProfileAssemblyFXV))
                {
                    allIoprofileObject++;
                }
            }

            // Any FXV assembly being added while one already exists is recorded as a target.
            foreach (Node node in addNodes)
            {
                baseShapeIF = node as IBaseShapeIF;
                // 追加対象のオブジェクトで、そのとき、既に制御ユニットが登録済みだった場合
                if (baseShapeIF != null &&
                    (baseShapeIF.BizService.PartsAttributes.SCObject.ObjectType == ObjectType.ProfileAssemblyFXV &&
                    allIoprofileObject > 0))
                {
                    errorData.TargetSCObjects.Add(
                        baseShapeIF.BizService.PartsAttributes.SCObject);
                    // The source profile is overwritten on each match, so it ends up holding the
                    // last offending node's profile.
                    errorData.SourceProfileFXV = baseShapeIF.BizService.PartsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;
                }
            }

            #region エラー情報の設定処理

            // エラー対象オブジェクが存在する場合
            if (errorData.TargetSCObjects.Count > 0)
            {
                // The upper bound of 1 says a single FXV assembly is allowed on a diagram.
                errorData.ErrorCode = 8195;

                // 正常データをなしになる１制御ユニット
                errorData.UpperBoundValue = 1;
            }
            else
            {
                errorData.ErrorCode = 0;
            }
            #endregion
            return errorData;
        }

        /// <summary>
        /// 図形毎の独自仕様のチェックを行う。
        /// </summary>
        /// <param name="addNodes">追加しようとしているノードのコレクション</param>
        private LogicalCheckErrorData CheckAllocation(NodeCollection addNodes)
        {
            AllocateErrorData errorData = new AllocateErrorData();
            // The record starts at 0, so an add with no matching nodes passes.
            errorData.ErrorCode = 0;
            errorData.CheckType = LogicalCheckErrorData.LogicalCheckType.Allocation;

            #region IO割付の数のチェック

            IBaseShapeIF baseFigure = null;
            LogicalCheckResult checkResult = null;
            ObjectType designateObjectType = ObjectType.EBASEUNIT;

            int checkCount = 0;

            foreach (Node node in addNodes)
            {
                // ErrorCode is reset to 0 for each node, and it also starts at 0 so an empty
                // set of nodes passes.
                errorData.ErrorCode = 0;
                baseFigure = node as IBaseShapeIF;
                if (baseFigure == null)
                {
                    continue;
                }

                designateObjectType = baseFigure.BizService.PartsAttributes.SCObject.ObjectType;

                #region チェックを行う

                if (designateObjectType == ObjectType.ProfileAssemblyFXV
                    || designateObjectType == ObjectType.ProfileAssemblyFXVInputVirtual)
                {
                    // 登録数の取得
                    if (checkResult == null)
                    {
                        // The current count is fetched once, for the first matching node's type,
                        // and is shared by both FXV types.
                        int result = Model.UserControlDiagram.CheckAllocation(
                            designateObjectType, out checkResult);

                        // チェック結果に問題がないことを確認する
                        if (result != 0)
                        {
                            // A failed count query is reported as the same over-limit error, with
                            // bound 128, and stops the loop.
                            errorData.ErrorCode = 8449;
                            errorData.UpperBoundValue = 128;

                            break;
                        }
                        checkCount = checkResult.CurrentValue;
                    }
                    // For example, a current count of 127 with two new nodes gives 128, which
                    // passes, and then 129, which fails with 8449.
                    checkCount++;

                    if (checkCount > 128)
                    {
                        errorData.ErrorCode = 8449;
                        errorData.UpperBoundValue = 128;
                        // The break ends the loop, so the per-node reset at its top cannot clear
                        // the error.
                        break;
                    }
                }

                #endregion
            }

            #endregion

            return errorData;
        }

        #endregion

        #region キャビネット間ケーブル

        /// <param name="fromObject">接続元のオブジェクト</param>
        /// <param name="toObject">接続先のオブジェクト</param>
        /// <param name="unitinfo">ユニット情報</param>
        /// <param name="fromType">接続元の接続ポイント種別</param>
        /// <param name="toType">接続先の接続ポイント種別</param>
        /// <param name="cableObject">ケーブルのオブジェクト</param>
        /// <returns>チェック結果</returns>
        internal LogicalCheckResult CanAllocateCCLinkConfig(
            SCObject fromObject, SCObject toObject, SharedUnitListAllInfo unitinfo,
            ConnectPointType fromType, ConnectPointType toType,
            SCNetworkCable cableObject)
        {
            if (cableObject == null)
            {
                throw new System.ArgumentNullException();
            }

            LogicalCheckResult checkResult = null;
            // Both ends are described by the same fields taken from their SCObjects, with the
            // series, class and type narrowed to ushort.
            UnitSpecificInfoEx fromInfo = new UnitSpecificInfoEx();
            fromInfo.UnitSeries = (ushort)fromObject.UnitSeries;
            fromInfo.UnitClass = (ushort)fromObject.UnitClass;
            fromInfo.UnitClassDetail = (ushort)fromObject.UnitClassDetail;
            fromInfo.UnitType = (ushort)fromObject.UnitType;
            fromInfo.ObjectID = fromObject.ObjectID;
            fromInfo.ObjectType = fromObject.ObjectType;
            fromInfo.ConnectPointType = fromType;

            UnitSpecificInfoEx toInfo = new UnitSpecificInfoEx();
            toInfo.UnitSeries = (ushort)toObject.UnitSeries;
            toInfo.UnitClass = (ushort)toObject.UnitClass;
            toInfo.UnitClassDetail = (ushort)toObject.UnitClassDetail;
            toInfo.UnitType = (ushort)toObject.UnitType;
            toInfo.ObjectID = toObject.ObjectID;
            toInfo.ObjectType = toObject.ObjectType;
            toInfo.ConnectPointType = toType;

            // The user control must implement IFXVUserControlDiagram, or the cast throws.
            IFXVUserControlDiagram userControlDiagram = (IFXVUserControlDiagram)Model.UserControlDiagram;

            // Without shared unit info, the user control fills in the end that is not an FXVUnit;
            // when the source is an FXVUnit, the target is filled instead.
            if (unitinfo == null)
            {
                // FXVでは一方向のみ未配置は存在しない
                if (fromObject.ObjectType != ObjectType.FXVUnit)
                {
                    userControlDiagram.AddUnitSpecificInfoEx(
                        fromObject, ref fromInfo);
                }
                else
                {
                    userControlDiagram.AddUnitSpecificInfoEx(
                        toObject, ref toInfo);
                }
            }
            else
            {
                // With shared unit info, the vendor and configuration data are written only to the
                // source end.
                fromInfo.VendorCodeType =
                    unitinfo.GetSharedUnitInfo(
                    SharedUnitInfo.SharedUnitInfoType.VENDORCODETYPE).NumericValue;
                fromInfo.VendorCode = 
                    unitinfo.GetSharedUnitInfo(
                    SharedUnitInfo.SharedUnitInfoType.VendorCode).NumericValue;
                fromInfo.UnitConfigurationID = 
                    unitinfo.GetSharedUnitInfo(
                    SharedUnitInfo.SharedUnitInfoType.UnitConfigULID).StringValue;
                fromInfo.FormName = unitinfo.Text;
            }

            // 結果を返す
            NetworkType networkType = cableObject.NetworkType;
            
            // 単位系固有物理情報の判定ルール
            if (userControlDiagram.CheckUnitConnect(
                17, 
                networkType,
                cableObject.ObjectID,
                fromInfo, toInfo, out checkResult)
                != 0)
            {
                // A nonzero return from the connection check yields a null result, which callers
                // must handle.
                checkResult = null;
            }
            else if (12321u == checkResult.ResultCode)
            {
                // A result code of 12321 is returned to callers as 12320.
                checkResult.ResultCode = 12320u;
            }
            
            return checkResult;
        }

        #endregion

        #endregion
    }
}
