/*
 * Decides whether a part may be linked to a network or to a GOT part, giving a pass flag and an
 * error code for each check. GetConnectedToNetworkBaseErrorCodes first screens the branch network
 * type against the target network and may return early, then switches on the source object type to
 * run fixed rules, unit config checks through CheckUnitConnect, and allocation checks. Failed
 * checks that carry messages are stored in the target part's ConnectionErrors, keyed by port
 * index. CheckConnectedToGOT walks the GOT channel parameters, records a result on each GOT port,
 * and stores the target channel's flag in m_CanToCheck. The CIM case of the network check later
 * reads that flag, so the GOT check has to run first for the flag to be current.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// QnXCheckConnectionクラスを表します
    /// </summary>
    public partial class QnXCheckConnection : IBaseCheckConnection
    {
        #region 内部メソッド

        /// <summary>
        /// コントロールの接続判定処理(共通)
        /// </summary>
        /// <param name="nodeBranch">コントロールに接続するネットワークブランチ</param>
        /// <param name="networkTypeBranch">ネットワークブランチのネットワークタイプ</param>
        /// <param name="bizPartsFrom">接続先(コントロール)</param>
        /// <param name="bizPartsTo">接続元(コントロール)</param>
        /// <param name="fromPort">コントロールに接続するネットワークブランチの接続先</param>
        /// <param name="toPort">コントロールの接続先</param>
        /// <param name="toPortBase">コントロールの基幹のネットワークブランチの接続先</param>
        /// <param name="bCanConnection">接続判定の結果</param>
        /// <param name="setErrorCodes">接続判定のエラーコード</param>
        private void GetConnectedToNetworkBaseErrorCodes(Node nodeBranch, NetworkType networkTypeBranch,
            IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo,
            BaseConnectionPoint fromPort, BaseConnectionPoint toPort, BaseConnectionPoint toPortBase,
            out bool bCanConnection, out int setErrorCodes)
        {
            #region 変数の初期化

            // エラーコードの初期化
            setErrorCodes = 1;

            // Starts as "not connectable" with error code 1; a branch that matches nothing keeps
            // these values.
            bCanConnection = false;

            // sOB is the source object, used only by the module cases for the allocation checks
            // and for the profile form name.
            SCObject sOB = bizPartsFrom.PartsAttributes.SCObject;
            // The target part's object is cast to SCNetworkBase, so this method can only be called
            // with a target that is a network; any other object type throws an
            // InvalidCastException here.
            SCNetworkBase sNetA = (SCNetworkBase)bizPartsTo.PartsAttributes.SCObject;
            // nodeBranch must not be null, because BizService is read through it; its object must
            // be an SCNetworkCable, and sNetB is passed to the multi-connection and allocation
            // checks.
            SCNetworkCable sNetB = (SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.SCObject;
            // Both ports are cast to anchored primitives whose container is a QnX part; a port of
            // any other kind throws here before any check runs.
            ConnectPointType enConnectPointType = ((AbstractQnXPartsBizService)((IBaseShapeIF)(((AnchoringPrimitive)fromPort).Container)).BizService).GetConnectPointType(fromPort);
            // Both connect point types are passed, together with the part on each side, into
            // GetCheckConnectionForUnitConfigParam for every CheckUnitConnect call, so each unit
            // config check sees which kind of port each end uses.
            ConnectPointType enConnectPointTypeTo = ((AbstractQnXPartsBizService)((IBaseShapeIF)(((AnchoringPrimitive)toPort).Container)).BizService).GetConnectPointType(toPort);
            #endregion

            // コントロールのネットワークの接続性チェック
            if (bizPartsFrom.PartsAttributes.GetObject().ObjectType != ObjectType.CIM)
            {
                // 上位ネットワーク判定
                if (!CanConnectedToNetoworkIF(networkTypeBranch, sNetA.NetworkType, fromPort))
                {
                    // 上位ネットワークがネットワークケーブルの場合
                    if (IsNetworkCable(networkTypeBranch))
                    {
                        // CC-LINKが付加可能
                        if (sNetA.NetworkType == NetworkType.ECC_LINK
                            && (bizPartsFrom.PartsAttributes.SCObject.ObjectType == ObjectType.ControllerCPU))
                        {
                            // Here the branch is a cable and CPU to CC-Link is refused, but
                            // execution goes on to the per-type switch, which can change the
                            // result.
                            setErrorCodes = 12305;
                            // Trace: a CPU on a cable branch to an ECC_LINK network reaches the
                            // ControllerCPU case, where no rule matches ECC_LINK. The result
                            // therefore stays 12305 and false, unless IsGeneralGot replaces it
                            // with 12297.
                            bCanConnection = false;
                        }
                        // CC-LINK IE FIELD,FL付加可能
                        else if ((sNetA.NetworkType == NetworkType.CCLINKIEF || sNetA.NetworkType == NetworkType.CCLINKIEFL)
                            && (bizPartsFrom.PartsAttributes.SCObject.ObjectType == ObjectType.ControllerCPU))
                        {
                            // As with ECC_LINK, the ControllerCPU case has no rule for CCLINKIEF
                            // or CCLINKIEFL, so 12310 stands unless the general GOT test replaces
                            // it.
                            setErrorCodes = 12310;
                            bCanConnection = false;
                        }
                        // CC-LINK IE TSNが付加可能
                        else if (sNetA.NetworkType == NetworkType.ECC_IE_NEXUS && (bizPartsFrom.PartsAttributes.SCObject.ObjectType == ObjectType.ControllerCPU))
                        {
                            // The ControllerCPU case does not handle ECC_IE_NEXUS either, so 12323
                            // is the final code unless IsGeneralGot refuses the link with 12297.
                            setErrorCodes = 12323;
                            bCanConnection = false;
                        }
                        #region ユニットコンフィグ確認対応
                        // IQ階層用 CCIE CONTROLが付加可能
                        else if (sNetA.NetworkType == NetworkType.IQ_R_CCIEC
                            && (bizPartsFrom.PartsAttributes.SCObject.ObjectType == ObjectType.ControllerCPU))
                        {
                            // ユニットコンフィグ確認(実施)
                            LogicalCheckResult sLogRes = new LogicalCheckResult();
                            ((QnXModel)this.Model).QnXControlDiagram.CheckUnitConnect(23
                                                                                   , NetworkType.IQ_R_CCIEC
                                                                                   , ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID
                                                                                   , GetCheckConnectionForUnitConfigParam(bizPartsFrom, enConnectPointType)
                                                                                   , GetCheckConnectionForUnitConfigParam(bizPartsTo, enConnectPointTypeTo), out sLogRes);
                            // The unit config check returns a null result when it has nothing to
                            // report, and then the values set above stay unchanged.
                            if (sLogRes != null)
                            {
                                // Any nonzero code from check kind 23 is reported as 13573. The
                                // original code is dropped, and only its message elements are kept
                                // for the port.
                                if (sLogRes.ResultCode != 0)
                                {
                                    // The failure message is stored per port, so the caller sees
                                    // both the code 13573 and the detailed elements returned by
                                    // the unit config check.
                                    setErrorCodes = 13573;
                                    bCanConnection = false;

                                    // A new result object receives only the message elements. The
                                    // ResultCode of the check is not set on this copy.
                                    LogicalCheckResult sLogResErr = new LogicalCheckResult();
                                    // When the check returns no message elements, the loop adds
                                    // nothing, and an empty result is still stored at the port.
                                    for (int i = 0; i < sLogRes.MessageElementArray.Count; i++)
                                    {
                                        // Elements are added by reference, so the stored result
                                        // shares its element objects with the result returned by
                                        // CheckUnitConnect.
                                        sLogResErr.MessageElementArray.Add(sLogRes.MessageElementArray[i]);
                                    }
                                    // Errors are stored by port index, so the index must be looked
                                    // up in the same port list the diagram uses to show per-port
                                    // messages.
                                    int endIndex = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                                    // Dictionary.Add throws if this port already has an error
                                    // entry, so stale entries must be cleared before the check is
                                    // repeated.
                                    bizPartsTo.ConnectionErrors.Add(endIndex, sLogResErr);
                                }
                                else
                                {
                                    // Trace: after this success the ControllerCPU case sees
                                    // IQ_R_CCIEC with a branch type other than NOT_SET, so none of
                                    // its rules match. The link stays 0 and true unless the source
                                    // is a general GOT.
                                    setErrorCodes = 0;
                                    bCanConnection = true;
                                }
                            }
                        }
                        // IQ階層用 MELIPCが付加可能
                        else if ((sNetA.NetworkType == NetworkType.MELIPC || sNetA.NetworkType == NetworkType.IQ_R_MELIPC)
                            && (bizPartsFrom.PartsAttributes.SCObject.ObjectType == ObjectType.ControllerCPU))
                        {
                            // ブランチもMELIPCの場合のみ接続可能
                            if (networkTypeBranch == NetworkType.MELIPC || networkTypeBranch == NetworkType.IQ_R_MELIPC)
                            {
                                // The ControllerCPU case later sets 0 and true again for MELIPC
                                // and IQ_R_MELIPC targets, so this success is kept.
                                setErrorCodes = 0;
                                bCanConnection = true;
                            }
                            else
                            {
                                // Returns early so the per-type switch cannot change this refusal.
                                setErrorCodes = 12297;
                                bCanConnection = false;
                                return;
                            }
                        }
                        #endregion ユニットコンフィグ確認対応
                        // 付加不可の場合
                        else
                        {
                            // Every target type not named above is refused once the upper network
                            // check fails on a cable branch, and the per-type switch is skipped.
                            setErrorCodes = 12297;
                            bCanConnection = false;
                            return;
                        }
                    }
                    else if (NetworkType.ETHERDIRECT == networkTypeBranch)
                    {
                        // CC-LINKが付加可能
                        if (sNetA.NetworkType == NetworkType.ECC_LINK
                            && (bizPartsFrom.PartsAttributes.SCObject.ObjectType == ObjectType.ControllerCPU))
                        {
                            // A direct Ethernet branch uses the same three CPU codes as a cable
                            // branch but has no unit config or MELIPC path. IQ_R_CCIEC and MELIPC
                            // targets therefore fall to the refusal below.
                            setErrorCodes = 12305;
                            bCanConnection = false;
                        }
                        // CC-LINK IE FIELD,FL付加可能
                        else if ((sNetA.NetworkType == NetworkType.CCLINKIEF || sNetA.NetworkType == NetworkType.CCLINKIEFL)
                            && (bizPartsFrom.PartsAttributes.SCObject.ObjectType == ObjectType.ControllerCPU))
                        {
                            setErrorCodes = 12310;
                            bCanConnection = false;
                        }
                        // CC-LINK IE TSNが付加可能
                        else if (sNetA.NetworkType == NetworkType.ECC_IE_NEXUS && (bizPartsFrom.PartsAttributes.SCObject.ObjectType == ObjectType.ControllerCPU))
                        {
                            setErrorCodes = 12323;
                            bCanConnection = false;
                        }
                        // 付加不可の場合
                        else
                        {
                            // The early return stops the per-type switch, so a module or other
                            // source cannot be accepted later through a direct Ethernet branch
                            // that failed the upper check.
                            setErrorCodes = 12297;
                            bCanConnection = false;
                            return;
                        }
                    }
                    else if (NetworkType.ETHERCABLE == networkTypeBranch)
                    {
                        // 付加不可の場合
                        setErrorCodes = 12297;
                        // Any target is refused through an ETHERCABLE branch. A branch type that
                        // IsNetworkCable rejects and that is neither ETHERDIRECT nor ETHERCABLE
                        // sets nothing here and goes on to the switch.
                        bCanConnection = false;
                        return;
                    }
                }
                else
                {
                    // コントローラCPUをネットワークに直接接続する場合
                    if (bizPartsFrom.PartsAttributes.SCObject.ObjectType == ObjectType.ControllerCPU
                        && networkTypeBranch == NetworkType.NOT_SET)
                    {
                        // Set only when a case below refuses the link; any other network type
                        // falls through to the per-type switch.
                        bool isTityuu = false;
                        // 付加不可の場合
                        switch (sNetA.NetworkType)
                        {
                            // These cases apply only when a CPU is placed directly on a network
                            // (branch NOT_SET) and the upper check passed. Because they return,
                            // the ControllerCPU acceptance of MELSECNET and CCLINKIEC below
                            // applies only to links that have a branch.
                            case NetworkType.EMELSECNET_H:
                            case NetworkType.MELSECNET:
                            case NetworkType.CCLINKIEC:
                                setErrorCodes = 12297;
                                bCanConnection = false;
                                isTityuu = true;
                                break;
                            // A direct CPU link to ECC_LINK uses the same code 12305 as the branch
                            // paths above, so the same target gives one code whether or not a
                            // branch is used.
                            case NetworkType.ECC_LINK:
                                setErrorCodes = 12305;
                                bCanConnection = false;
                                isTityuu = true;
                                break;
                            // Both CC-Link IE Field variants give 12310, as they do on the branch
                            // paths above.
                            case NetworkType.CCLINKIEF:
                            case NetworkType.CCLINKIEFL:
                                setErrorCodes = 12310;
                                bCanConnection = false;
                                isTityuu = true;
                                break;
                            // ECC_IE_NEXUS gives 12323 on the direct path too, which keeps the
                            // code the same for every path.
                            case NetworkType.ECC_IE_NEXUS:
                                setErrorCodes = 12323;
                                bCanConnection = false;
                                isTityuu = true;
                                break;
                        }
                        // Direct targets such as ETHERDIRECT, IQ_R_CCIEC or MELIPC leave isTityuu
                        // false and go on to the ControllerCPU rules.
                        if (isTityuu)
                        {
                            // Returning here keeps the refusal from being overwritten by the
                            // ControllerCPU case, which would otherwise accept MELSECNET and
                            // CCLINKIEC.
                            return;
                        }
                    }
                }
            }

            // 接続元の種別ごとの接続性判定
            switch (bizPartsFrom.PartsAttributes.GetObject().ObjectType)
            {
                // CIM sources skip the upper network screening, because the outer test excludes
                // CIM, so the outcome comes only from the ObjectID comparison and the port rules
                // here.
                case ObjectType.CIM:

                    // コントローラ(ローカルPC)に対する接続性チェック
                    if (bizPartsFrom.PartsAttributes.GetObject().ObjectID == bizPartsTo.PartsAttributes.GetObject().ObjectID)
                    {
                        // コントローラ(ローカルPC)から引かれている
                        if ((fromPort != null) && (toPortBase != null))
                        {
                            // m_CanToCheck holds the result CheckConnectedToGOT left for the
                            // target channel; it is read here and not reset.
                            if (m_CanToCheck)
                            {
                                // The GOT channel result decides the link alone; no further port
                                // test is made.
                                setErrorCodes = 0;
                                bCanConnection = true;
                                return;
                            }
                            else
                            {
                                // ローカルPCから接続されたプロセスCPU以上の
                                // ポートに接続した場合は接続不可とする
                                if (bizPartsFrom.PartsAttributes.GetObject().ObjectID
                                    != ((IBaseShapeIF)((AnchoringPrimitive)toPortBase).Container).BizService.PartsAttributes.GetObject().ObjectID)
                                {
                                    // When the link is refused because the base port belongs to
                                    // another object, it reports code 0, not the 12545 used by the
                                    // general refusal below. A base port on the same object falls
                                    // through to 12545.
                                    setErrorCodes = 0;
                                    bCanConnection = false;
                                    return;
                                }
                            }
                        }
                        // コントローラ(ローカルPC)同士を結ぶ
                        else
                        {
                            // 同一ポートへの接続は可能とする
                            if (((AnchoringPrimitive)fromPort).Container.Ports.IndexOf(fromPort) == ((AnchoringPrimitive)toPort).Container.Ports.IndexOf(toPort))
                            {
                                // Example: fromPort at index 2 of its container and toPort at
                                // index 2 of its container are accepted. Indices 2 and 3 fall
                                // through to 12545.
                                setErrorCodes = 0;
                                bCanConnection = true;
                                return;
                            }
                        }
                    }

                    // 上記以外の接続は許可しない
                    setErrorCodes = 12545;
                    // This is reached when the source and target ObjectIDs differ, or when none of
                    // the port rules above accepted the link.
                    bCanConnection = false;
                    return;

                // コントローラCPUの場合の接続性判定
                case ObjectType.ControllerCPU:
                    // This placeholder is replaced through the out parameter of every
                    // CheckUnitConnect call that follows in this case.
                    LogicalCheckResult sLogRes = new LogicalCheckResult();

                    // 汎用GOT判定
                    if (IsGeneralGot(bizPartsFrom.PartsAttributes.GetObject()))
                    {
                        // A general-purpose GOT cannot join any network as a controller CPU.
                        setErrorCodes = 12297;
                        // The general GOT test runs before any network rule, so it also overrides
                        // the codes 12305, 12310 and 12323 left by the screening.
                        bCanConnection = false;
                        return;
                    }

                    // These network types are allowed without a unit config check; the check below
                    // only runs for direct Ethernet and CC-Link IE Control on IQ-R.
                    if (sNetA.NetworkType == NetworkType.MELSECNET
                        || sNetA.NetworkType == NetworkType.CCLINKIEC
                        || sNetA.NetworkType == NetworkType.MELIPC
                        || sNetA.NetworkType == NetworkType.IQ_R_MELIPC)
                    {
                        // There is no return here. The ETHERDIRECT and IQ_R_CCIEC branches below
                        // cannot match these types, so the result reaches the break as 0 and true.
                        setErrorCodes = 0;
                        bCanConnection = true;
                    }

                    // イーサネット直結に対しての判定
                    if ((sNetA.NetworkType == NetworkType.ETHERDIRECT)
                        && (networkTypeBranch == NetworkType.ETHERDIRECT))
                    {
                        // ソフトGOTかどうか判定
                        if (((QnXModel)Model).UtilitiesManager.IsSoftGOT(bizPartsFrom.PartsAttributes.SCObject.UnitSeries,
                                                 bizPartsFrom.PartsAttributes.SCObject.UnitClass, bizPartsFrom.PartsAttributes.SCObject.UnitClassDetail,
                                                 bizPartsFrom.PartsAttributes.SCObject.UnitType))
                        {
                            // ユニットコンフィグ確認(実施1)
                            ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(1
                                                                               , networkTypeBranch
                                                                               , ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID
                                                                               , GetCheckConnectionForUnitConfigParam(bizPartsFrom, enConnectPointType)
                                                                               , GetCheckConnectionForUnitConfigParam(bizPartsTo, enConnectPointTypeTo), out sLogRes);

                            // sLogRes is used here without a null check, unlike the IQ-R path;
                            // this relies on CheckUnitConnect always giving a result for kind 1.
                            if (sLogRes.ResultCode != 0)
                            {
                                // A kind 1 failure ends the soft GOT path with 12290, and checks
                                // 24 and 10 are not run.
                                setErrorCodes = 12290;
                                bCanConnection = false;
                                return;
                            }

                            // ソフトGOTの種別チェック
                            ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(24
                                                                               , networkTypeBranch
                                                                               , ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID
                                                                               , GetCheckConnectionForUnitConfigParam(bizPartsFrom, enConnectPointType)
                                                                               , GetCheckConnectionForUnitConfigParam(bizPartsTo, enConnectPointTypeTo), out sLogRes);

                            // The result code from the check is passed on as the error code
                            // itself, not mapped to another number.
                            if (sLogRes.ResultCode != 0)
                            {
                                // エラー番号の保持
                                setErrorCodes = (int)sLogRes.ResultCode;
                                // The code from kind 24 is reported directly, so the caller may
                                // receive any nonzero value that the check defines.
                                bCanConnection = false;

                                // メッセージを接続先のポートで持つ
                                LogicalCheckResult sLogRes1 = new LogicalCheckResult();
                                // AddRange copies the element references into a new result, which
                                // then holds the messages at the target port.
                                sLogRes1.MessageElementArray.AddRange(sLogRes.MessageElementArray);
                                // The result keeps every message element and then a second copy of
                                // element 1, so the source must return at least two elements
                                // whenever check 24 fails.
                                sLogRes1.MessageElementArray.Add(sLogRes.MessageElementArray[1]);
                                // The port index is taken from toPort's own container. The IQ-R
                                // paths use bizPartsTo.ShapeNode instead.
                                int iPortIndex = ((AnchoringPrimitive)toPort).Container.Ports.IndexOf(toPort);
                                // Add throws if this port index already has an error entry.
                                bizPartsTo.ConnectionErrors.Add(iPortIndex, sLogRes1);
                                return;
                            }

                            // ソフトGOT上位接続チェック
                            ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(10
                                                                               , networkTypeBranch
                                                                               , ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID
                                                                               , GetCheckConnectionForUnitConfigParam(bizPartsFrom, enConnectPointType)
                                                                               , GetCheckConnectionForUnitConfigParam(bizPartsTo, enConnectPointTypeTo), out sLogRes);

                            // 13314 alone means "upper link not allowed", and its first message
                            // element is kept per target object for the message shown later.
                            if (sLogRes.ResultCode == 13314)
                            {
                                // エラー番号の取得
                                setErrorCodes = (int)sLogRes.ResultCode;
                                // ソフトGOT上位接続可能情報を取得
                                bCanConnection = false;
                                // Only the first failure per target object is kept; a later 13314
                                // for the same target leaves the earlier message in place instead
                                // of throwing on a duplicate key.
                                if (!m_MessageDictionary.ContainsKey(bizPartsTo.PartsAttributes.GetObject().ObjectID))
                                {
                                    // Entries are keyed by the target object ID, so every port of
                                    // one target shares a single stored message.
                                    m_MessageDictionary.Add(bizPartsTo.PartsAttributes.GetObject().ObjectID, sLogRes.MessageElementArray[0]);
                                }
                            }
                            // 正常にチェックされた場合は、可能とする
                            else if (sLogRes.ResultCode == 0)
                            {
                                // Kind 10 succeeded after kinds 1 and 24 passed, so the soft GOT
                                // link is accepted.
                                setErrorCodes = 0;
                                bCanConnection = true;
                            }
                            else
                            {
                                // Any other nonzero kind 10 code refuses the link, with no message
                                // stored in m_MessageDictionary.
                                setErrorCodes = (int)sLogRes.ResultCode;
                                bCanConnection = false;
                            }
                            // The soft GOT path always returns here, so the IQ-R branch and the
                            // break below are never reached from it.
                            return;
                        }
                        else
                        {
                            // ユニットコンフィグ確認(実施1)
                            ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(1
                                                                               , networkTypeBranch
                                                                               , ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID
                                                                               , GetCheckConnectionForUnitConfigParam(bizPartsFrom, enConnectPointType)
                                                                               , GetCheckConnectionForUnitConfigParam(bizPartsTo, enConnectPointTypeTo), out sLogRes);

                            // The non-soft GOT path runs kinds 1, 6, 8 and 10 in order, and each
                            // runs only after the previous one passed. Example: kind 1 passes and
                            // kind 6 fails, giving 13570 without running kinds 8 or 10.
                            if (sLogRes.ResultCode != 0)
                            {
                                // There is no return, but the outer if already matched, so the
                                // IQ-R else-if is skipped and this value reaches the break
                                // unchanged.
                                setErrorCodes = 12290;
                                bCanConnection = false;
                            }
                            else
                            {
                                // ユニットコンフィグ確認(実施)
                                ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(6
                                                                                   , networkTypeBranch
                                                                                   , ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID
                                                                                   , GetCheckConnectionForUnitConfigParam(bizPartsFrom, enConnectPointType)
                                                                                   , GetCheckConnectionForUnitConfigParam(bizPartsTo, enConnectPointTypeTo), out sLogRes);

                                // Kind 6 is reached only after kind 1 returned 0.
                                if (sLogRes.ResultCode != 0)
                                {
                                    // Only a kind 6 failure keeps the full check result at the
                                    // target port; kinds 1 and 8 return codes only.
                                    setErrorCodes = 13570;
                                    bCanConnection = false;
                                    int iPortIndex = ((AnchoringPrimitive)toPort).Container.Ports.IndexOf(toPort);
                                    // The whole kind 6 result, including its ResultCode, is stored
                                    // at the port without being copied. Add throws if an entry
                                    // already exists at this index.
                                    bizPartsTo.ConnectionErrors.Add(iPortIndex, sLogRes);
                                }
                                else
                                {
                                    // ユニットコンフィグ確認(実施)
                                    ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(8
                                                                                       , networkTypeBranch
                                                                                       , ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID
                                                                                       , GetCheckConnectionForUnitConfigParam(bizPartsFrom, enConnectPointType)
                                                                                       , GetCheckConnectionForUnitConfigParam(bizPartsTo, enConnectPointTypeTo), out sLogRes);

                                    // Kind 8 is run only when kinds 1 and 6 both passed.
                                    if (sLogRes.ResultCode != 0)
                                    {
                                        // A kind 8 failure reports 12294 and stores no messages.
                                        setErrorCodes = 12294;
                                        bCanConnection = false;
                                    }
                                    else
                                    {
                                        // 上位接続チェック
                                        ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(10
                                                                                           , networkTypeBranch
                                                                                           , ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID
                                                                                           , GetCheckConnectionForUnitConfigParam(bizPartsFrom, enConnectPointType)
                                                                                           , GetCheckConnectionForUnitConfigParam(bizPartsTo, enConnectPointTypeTo), out sLogRes);

                                        // Kind 10 is read the same way as on the soft GOT path:
                                        // 13314 keeps a message, 0 accepts, and any other code is
                                        // passed through.
                                        if (sLogRes.ResultCode == 13314)
                                        {
                                            // エラー番号の取得
                                            setErrorCodes = (int)sLogRes.ResultCode;
                                            bCanConnection = false;
                                            if (!m_MessageDictionary.ContainsKey(bizPartsTo.PartsAttributes.GetObject().ObjectID))
                                            {
                                                // The first stored message is kept for each target,
                                                // so a later 13314 for the same target does not
                                                // overwrite it.
                                                m_MessageDictionary.Add(bizPartsTo.PartsAttributes.GetObject().ObjectID, sLogRes.MessageElementArray[0]);
                                            }
                                        }
                                        // 正常にチェックされた場合は、可能とする
                                        else if (sLogRes.ResultCode == 0)
                                        {
                                            // The link passes only when all four unit config
                                            // checks returned 0.
                                            setErrorCodes = 0;
                                            bCanConnection = true;
                                        }
                                        else
                                        {
                                            // A nonzero kind 10 code other than 13314 becomes the
                                            // error code and refuses the link.
                                            setErrorCodes = (int)sLogRes.ResultCode;
                                            bCanConnection = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #region ユニットコンフィグ確認対応
                    // IQ階層用 CCIE CONTROLに直接接続する場合
                    else if (sNetA.NetworkType == NetworkType.IQ_R_CCIEC && networkTypeBranch == NetworkType.NOT_SET)
                    {
                        // ユニットコンフィグ確認(実施)
                        ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(23
                                                                           , NetworkType.IQ_R_CCIEC
                                                                           , ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID
                                                                           , GetCheckConnectionForUnitConfigParam(bizPartsFrom, enConnectPointType)
                                                                           , GetCheckConnectionForUnitConfigParam(bizPartsTo, enConnectPointTypeTo), out sLogRes);

                        // A null result here leaves whatever values were set before this case.
                        if (sLogRes != null)
                        {
                            if (sLogRes.ResultCode != 0)
                            {
                                // This path and the cable branch path both map any kind 23 failure
                                // to 13573 and store the copied messages.
                                setErrorCodes = 13573;
                                bCanConnection = false;

                                LogicalCheckResult sLogResErr = new LogicalCheckResult();
                                for (int i = 0; i < sLogRes.MessageElementArray.Count; i++)
                                {
                                    sLogResErr.MessageElementArray.Add(sLogRes.MessageElementArray[i]);
                                }
                                // The port index comes from the target's shape node, as on the
                                // cable branch path.
                                int endIndex = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                                // Add throws if this port already holds an error entry.
                                bizPartsTo.ConnectionErrors.Add(endIndex, sLogResErr);
                            }
                            else
                            {
                                setErrorCodes = 0;
                                bCanConnection = true;
                            }
                        }
                    }
                    #endregion ユニットコンフィグ確認対応
                    // A CPU target that matches no rule in this case leaves with the values left
                    // by the screening, or with the starting 1 and false.
                    break;

                // ユニットの場合の接続性判定
                case ObjectType.IntelligentModule:
                // The module types share one set of rules, and after it they all go through the
                // serial check.
                case ObjectType.NonePLCIntelligentModule:
                case ObjectType.CC_LINK_IE_Series_master_module:
                    // Modules reach this case only when the upper network check passed, or when
                    // the branch type was outside the three branch kinds screened above. A failed
                    // check on a cable or Ethernet branch returned before the switch.
                    if (sNetA.NetworkType == NetworkType.MELSECNET
                        || sNetA.NetworkType == NetworkType.CCLINKIEF
                        || sNetA.NetworkType == NetworkType.CCLINKIEC
                        || sNetA.NetworkType == NetworkType.MELIPC
                        || sNetA.NetworkType == NetworkType.IQ_R_MELIPC
                        || sNetA.NetworkType == NetworkType.EMELSECNET_H)
                    {
                        // 複数接続可能なポートの場合
                        if (fromPort.ConnectionsLimit != 1)
                        {
                            // A port whose ConnectionsLimit is not 1 (for example 0 or 2) is
                            // checked against the branch cable for multiple use. A port with limit
                            // 1 is accepted without this check.
                            bCanConnection = CheckUnitMultiAvailability(sNetA.NetworkType, fromPort, sNetB);
                            if (!bCanConnection)
                            {
                                // A failed multi-connection check reports the same code 12297 that
                                // the screening uses for a link that cannot be added.
                                setErrorCodes = 12297;
                            }
                            else
                            {
                                setErrorCodes = 0;
                            }
                        }
                        else
                        {
                            setErrorCodes = 0;
                            bCanConnection = true;
                        }
                    }
                    // CC-LINKの場合
                    else if (sNetA.NetworkType == NetworkType.ECC_LINK)
                    {
                        // Success is set first so that the allocation check only needs to
                        // overwrite it on failure.
                        setErrorCodes = 0;
                        bCanConnection = true;

                        // CC-LINKの割付確認
                        LogicalCheckResult sAllocRes = CanAllocateCCLinkConfig(sOB, sNetA, null, enConnectPointType, enConnectPointTypeTo, sNetB);
                        // A null allocation result is treated as success for CC-Link, while the
                        // CC-Link IE FL path below treats null as failure with code 1.
                        if (sAllocRes != null && sAllocRes.ResultCode != 0)
                        {
                            // The allocation code is passed through unchanged as the error code.
                            setErrorCodes = (int)sAllocRes.ResultCode;
                            bCanConnection = false;
                        }
                    }
                    // CC-LINK IE FLの場合
                    else if (sNetA.NetworkType == NetworkType.CCLINKIEFL)
                    {
                        setErrorCodes = 0;
                        bCanConnection = true;

                        // The check kind is passed through unchanged to CanAllocateUnitConfig.
                        int iCheckKind = 19;

                        // ユニットコンフィグの割付確認
                        LogicalCheckResult sAllocRes = CanAllocateUnitConfig(sOB, sNetA, null, enConnectPointType, enConnectPointTypeTo, sNetB, sNetA.NetworkType, iCheckKind);
                        // A null allocation result refuses the link with the starting code 1.
                        if (sAllocRes == null)
                        {
                            setErrorCodes = 1;
                            bCanConnection = false;
                        }
                        else if (sAllocRes.ResultCode != 0)
                        {
                            // Code 12321 is changed to 12313 in both the error code and the result
                            // object, so later readers of sAllocRes see 12313.
                            if (12321 == sAllocRes.ResultCode)
                            {
                                // Example: an allocation result of 12321 leaves this method as
                                // 12313, with bCanConnection false.
                                sAllocRes.ResultCode = 12313;
                                setErrorCodes = 12313;
                            }
                            else
                            {
                                // Every other nonzero allocation code is reported unchanged.
                                setErrorCodes = (int)sAllocRes.ResultCode;
                                // Only 13572 keeps its messages at the target port; other
                                // allocation errors give just a code.
                                if (setErrorCodes == 13572)
                                {
                                    LogicalCheckResult sLogResErr = new LogicalCheckResult();
                                    for (int i = 0; i < sAllocRes.MessageElementArray.Count; i++)
                                    {
                                        sLogResErr.MessageElementArray.Add(sAllocRes.MessageElementArray[i]);
                                    }
                                    int endIndex = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                                    // Add throws if this port index already holds an error entry.
                                    bizPartsTo.ConnectionErrors.Add(endIndex, sLogResErr);
                                }
                            }
                            // This refusal applies to every nonzero allocation code, including the
                            // remapped 12313.
                            bCanConnection = false;
                        }
                    }
                    // CC-LINK IE TSNの場合
                    else if (sNetA.NetworkType == NetworkType.ECC_IE_NEXUS)
                    {
                        // 複数接続可能なポートの場合
                        if (fromPort.ConnectionsLimit != 1)
                        {
                            // ECC_IE_NEXUS uses the same multi-connection rule as the first group,
                            // with 12297 on failure.
                            bCanConnection = CheckUnitMultiAvailability(sNetA.NetworkType, fromPort, sNetB);
                            if (!bCanConnection)
                            {
                                setErrorCodes = 12297;
                            }
                            else
                            {
                                setErrorCodes = 0;
                            }
                        }
                        else
                        {
                            setErrorCodes = 0;
                            bCanConnection = true;
                        }
                    }
                    // IQ階層用 CCIE CONTROLの場合
                    else if (sNetA.NetworkType == NetworkType.IQ_R_CCIEC)
                    {
                        // The profile property must exist and be an SCPropertyProfile; otherwise
                        // the as cast gives null and reading FormName throws.
                        string formName = (sOB.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile).FormName;
                        // Only these two unit forms run the CC-Link IE Control allocation check;
                        // every other form is accepted without it.
                        if (formName == UNIT_IQR_RJ71EN71_E_CCIEC || formName == UNIT_IQR__RJ71EN71_E_IEC)
                        {
                            // Success is preset, and the allocation result below overwrites it
                            // only on failure.
                            setErrorCodes = 0;
                            bCanConnection = true;

                            // The check kind is passed through unchanged to the allocation check.
                            int iCheckKind = 22;

                            // ユニットコンフィグの割付確認
                            LogicalCheckResult sAllocRes = CanAllocateUnitConfigForCCIEControl(sOB, sNetA, null, ConnectPointType.CCIEC, ConnectPointType.CCIEC, sNetB, sNetA.NetworkType, iCheckKind);
                            if (sAllocRes == null)
                            {
                                // As on the CCLINKIEFL path, a null allocation result refuses the
                                // link with code 1.
                                setErrorCodes = 1;
                                bCanConnection = false;
                            }
                            else if (sAllocRes.ResultCode != 0)
                            {
                                // Unlike the CCLINKIEFL path, code 12321 is not remapped here.
                                setErrorCodes = (int)sAllocRes.ResultCode;
                                // Only 13572 keeps its messages at the target port; other
                                // allocation errors give just a code.
                                if (setErrorCodes == 13572)
                                {
                                    LogicalCheckResult sLogResErr = new LogicalCheckResult();
                                    for (int i = 0; i < sAllocRes.MessageElementArray.Count; i++)
                                    {
                                        sLogResErr.MessageElementArray.Add(sAllocRes.MessageElementArray[i]);
                                    }
                                    int endIndex = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                                    // Add throws on a port index that already has an entry.
                                    bizPartsTo.ConnectionErrors.Add(endIndex, sLogResErr);
                                }
                                bCanConnection = false;
                            }
                        }
                        else
                        {
                            // Other unit forms on IQ_R_CCIEC are accepted without any allocation
                            // check.
                            setErrorCodes = 0;
                            bCanConnection = true;
                        }
                    }

                    // シリアル接続の判定
                    GetConnectedToNetworkBaseErrorCodesSUBSerial(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo,
                        fromPort, toPort, toPortBase, ref bCanConnection, ref setErrorCodes);
                    // The serial check runs for every module, even one whose target matched no
                    // rule above. It receives the current pair by ref and may overwrite it.
                    break;

                // GOTの場合の接続性判定
                case ObjectType.EGOTUNIT:
                    // イーサネット直結同士の場合はエラー
                    if (((SCNetworkBase)bizPartsTo.PartsAttributes.GetObject()).NetworkType == NetworkType.ETHERDIRECT && networkTypeBranch == NetworkType.ETHERDIRECT)
                    {
                        // A GOT cannot join a direct Ethernet network through a direct Ethernet
                        // branch; every other GOT link keeps the starting values of code 1 and not
                        // connectable.
                        setErrorCodes = 12295;
                        // The target object is cast to SCNetworkBase again, as it was for sNetA.
                        bCanConnection = false;
                    }
                    // Apart from the refusal above, a GOT link reaches this point still holding
                    // the starting 1 and false.
                    break;
            }

        }


        /// <summary>
        /// 指定された部品をGOTに接続すできるかどうか判定して、エラー番号を設定する
        /// </summary>
        /// <param name="nodeBranch">部品を接続するネットワークブランチ</param>
        /// <param name="networkTypeBranch">ネットワークブランチのネットワークタイプ</param>
        /// <param name="bizPartsFrom">接続する部品</param>
        /// <param name="bizPartsTo">接続される部品(GOT)</param>
        /// <param name="nodeTo">接続される部品のノードインスタンス(GOT)</param>
        /// <param name="fromPort">部品を接続するネットワークブランチに接続する接続先</param>
        /// <param name="toPort">接続される部品(GOT)の接続先</param>
        private void CheckConnectedToGOT(Node nodeBranch, NetworkType networkTypeBranch,
            IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo, Node nodeTo,
            BaseConnectionPoint fromPort, BaseConnectionPoint toPort)
        {
            // All three are used without further checks below, so a missing argument is rejected
            // at the start.
            if (bizPartsFrom == null || bizPartsTo == null || nodeTo == null)
            {
                // The exception is created without a parameter name, so it does not say which of
                // the three arguments was null.
                throw new ArgumentNullException();
            }

            // The GOTPreferences parameter must be an SCParameterGOT or null; a parameter of any
            // other type throws an InvalidCastException.
            SCParameterGOT gotParameter = (SCParameterGOT)bizPartsTo.PartsAttributes.GetObject().GetParameterInfo(ParameterType.GOTPreferences);
            // With no GOT preferences or no channel list there is nothing to check, and all port
            // results are left as they were.
            if (gotParameter == null || gotParameter.CHArray == null)
            { 
                // Returning here also leaves m_CanToCheck unchanged, so the CIM check reads its
                // previous value.
                return; 
            }

            // Both values are reset for each channel so one channel's result does not carry over
            // to the next.
            bool bFlg = true;
            // The starting pair of true and 1 is reassigned for each channel before it is used.
            int resultCodes = 1;

            // cnt holds the zero-based GOT port index taken from the channel's position.
            int cnt = 0;
            // Channels may appear in any order, because each one gives its own port index.
            // ConnectPointPos must not exceed the GOT node's port count, or indexing Ports throws.
            foreach (SCParameterCH chArray in gotParameter.CHArray)
            {
                // A position of 0 marks a channel with no port, which is skipped. Example:
                // position 3 gives port index 2.
                if (chArray.ConnectPointPos != 0)
                {
                    // CH位置の取得
                    cnt = (int)chArray.ConnectPointPos - 1;

                    // The reset values are overwritten by the out parameters of
                    // GetConnectedToGOTErrorCodes, or by 12289 below.
                    bFlg = true;
                    resultCodes = 1;

                    // A channel is checked only when it is unassigned (ConnectionObjectID 0) or is
                    // the port being connected; any other channel already in use is marked 12289
                    // and treated as not connectable.
                    if (chArray.ConnectionObjectID == 0 || cnt == nodeTo.Ports.IndexOf(toPort))
                    {
                        // 判定
                        GetConnectedToGOTErrorCodes(nodeBranch, networkTypeBranch,
                            bizPartsFrom, bizPartsTo, chArray, fromPort,
                            (BaseConnectionPoint)nodeTo.Ports[cnt], toPort,
                            out bFlg, out resultCodes);
                    }
                    else
                    {
                        // If toPort is not on nodeTo, IndexOf returns -1, so only unassigned
                        // channels are checked and every assigned channel gets 12289.
                        resultCodes = 12289;
                        bFlg = false;
                    }

                    // 判定結果保持
                    ((BaseConnectionPoint)nodeTo.Ports[cnt]).ResultCode = (uint)resultCodes;
                    ((BaseConnectionPoint)nodeTo.Ports[cnt]).IsValidatedByCustom = bFlg;

                    // GOTとソフトGOT(SW)の場合
                    #region 暫定対応
                    if (nodeCount == 1 && bizPartsFrom.PartsAttributes.ObjectID != bizPartsTo.PartsAttributes.ObjectID)
                    {
                        // 接続部品に対してSW側のパース結果の保持
                        int iStartIndex = bizPartsFrom.ShapeNode.Ports.IndexOf(fromPort);
                        // Both indices are -1 when the port is not on that node. In that case cnt
                        // cannot equal iEndIndex, so nothing is copied.
                        int iEndIndex = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);

                        // CHが重複した場合の調整
                        if (cnt == iEndIndex)
                        {
                            // エラー情報の保持
                            ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[iStartIndex]).ResultCode = (uint)resultCodes;
                            ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[iStartIndex]).IsValidatedByCustom = bFlg;

                            // エラーメッセージがある場合
                            if (bizPartsTo.ConnectionErrors.ContainsKey(iEndIndex))
                            {
                                // メッセージが保持されている場合
                                LogicalCheckResult sLogRes = bizPartsTo.ConnectionErrors[iEndIndex];

                                // A null entry in the target's error dictionary is skipped, and
                                // nothing is copied to the source port.
                                if (sLogRes != null)
                                {
                                    // The message is cloned so the source port and the GOT port
                                    // hold separate objects and editing one does not change the
                                    // other.
                                    sLogRes = (LogicalCheckResult)sLogRes.Clone();
                                    // 接続元のポートのエラーメッセージの設定を判定
                                    if (bizPartsFrom.ConnectionErrors.ContainsKey(iStartIndex))
                                    {
                                        // The indexer replaces an existing entry, where Add would
                                        // throw on an index that is already present.
                                        bizPartsFrom.ConnectionErrors[iStartIndex] = sLogRes;
                                    }
                                    else
                                    {
                                        // A new entry is added at the source port, keyed by the
                                        // source port index.
                                        bizPartsFrom.ConnectionErrors.Add(iStartIndex, sLogRes);
                                    }
                                }
                            }
                        }
                    }
                    #endregion 暫定対応
                    // 接続先のCHの場合
                    if (cnt == nodeTo.Ports.IndexOf(toPort))
                    {
                        // 接続判定に利用
                        m_CanToCheck = bFlg;
                    }

                }
            }
        }
        #endregion
    }
}
