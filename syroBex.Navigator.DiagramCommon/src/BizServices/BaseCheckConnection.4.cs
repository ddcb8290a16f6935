/*
 * Decides whether a connection onto a network base port or a GOT port may be made and what result
 * code it gets. Zero means OK, and the value 1 is the starting default, which still reports the
 * connection as not allowed. GetConnectedToNetworkBaseErrorCodes first rejects source parts whose
 * network type cannot reach the target's network, then branches on the source object type and runs
 * the matching unit-configuration or CC-Link checks. CheckConnectedToGOT walks the GOT's channel
 * table and writes each channel's result onto the matching port. It also sets m_CanToCheck, which
 * the base-unit branch of the first method reads.
 */
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System.Collections.Generic;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// MSF05110接続チェック用のクラスです。GraphicViewのチェック切替用クラス
    /// </summary>
    public partial class BaseCheckConnection : IBaseCheckConnection
    {
        /// <summary>
        /// ベースユニット用チェック
        /// </summary>
        /// <param name="nodeBranch"></param>
        /// <param name="networkTypeBranch"></param>
        /// <param name="bizPartsFrom"></param>
        /// <param name="bizPartsTo"></param>
        /// <param name="fromPort"></param>
        /// <param name="toPort"></param>
        /// <param name="toPortBase"></param>
        /// <param name="bCanConnection"></param>
        /// <param name="iSetErrorCodes"></param>
        private void GetConnectedToNetworkBaseErrorCodes(Node nodeBranch, NetworkType networkTypeBranch, IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo, BaseConnectionPoint fromPort, BaseConnectionPoint toPort, BaseConnectionPoint toPortBase, out bool bCanConnection, out int iSetErrorCodes)
        {
            
            //エラーなし
            iSetErrorCodes = 1;
            // Both out values start as "not connectable" with code 1. Any switch case that matches
            // nothing leaves them that way, unless the pre-check below has already replaced the
            // code.
            bCanConnection = false;

            SCObject SCPartsFrom = bizPartsFrom.PartsAttributes.SCObject;
            // These direct casts require the target to be a network base and the branch node to be
            // an IBaseShapeIF carrying a network cable. Otherwise an InvalidCastException is
            // thrown before any check runs.
            SCNetworkBase SCPartsTo = (SCNetworkBase)bizPartsTo.PartsAttributes.SCObject;
            SCNetworkCable SCNWCable = (SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.SCObject;


            //2012/11/15 IN010 Start 接続できないネットワーク・ユニットに対してNWケーブルを配線した場合、チェックNGとする。
            // GraphicViewのコネクトタブよりコネクトした場合は入らない
            if (bizPartsFrom.PartsAttributes.GetObject().ObjectType != ObjectType.EBASEUNIT)
            {
                // Base-unit sources skip this pre-check. For every other source, an incompatible
                // branch/target network pair is rejected here, except where the branch is a
                // network cable leading to a CC-Link target.
                if (CanConnectedToNetoworkIF(networkTypeBranch, SCPartsTo.NetworkType) == false)
                {
                    // 分岐ネットワークチェック
                    if (IsNetworkCable(networkTypeBranch))
                    {
                        //2011.11.14 CCLink Ver2接続チェック対応
                        if (SCPartsTo.NetworkType == NetworkType.CCLINK_VER2 && bizPartsFrom.PartsAttributes.SCObject.ObjectType == ObjectType.EUNIT)
                        {
                            // This path does not return. The switch below still runs, and it keeps
                            // this code unless one of its cases assigns a new one.
                            iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.UnitNoCCLink;
                            bCanConnection = false;
                        }
                        else if (SCPartsTo.NetworkType == NetworkType.CCLINK_FA || SCPartsTo.NetworkType == NetworkType.CCLINK_FA_TT)
                        {
                            if (bizPartsFrom.PartsAttributes.SCObject.ObjectType == ObjectType.EUNIT)
                            {
                                // Like the Ver.2 case, a unit source keeps this FA-specific code
                                // and falls through to the switch instead of returning.
                                iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.UnitNoCCLinkFA;
                                bCanConnection = false;
                            }
                            else
                            {
                                // A non-unit source on an FA/FA-TT target over an incompatible
                                // cable stops the whole check here.
                                iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.NetworkNotConnected;
                                bCanConnection = false;
                                return;
                            }
                        }
                        else
                        {
                            iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.NetworkNotConnected;
                            bCanConnection = false;
                            return;
                        }
                    }
                    else
                    {
                        // An incompatible network that is not carried by a network cable is
                        // rejected outright, and the object-type switch is skipped.
                        iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.NetworkNotConnected;
                        bCanConnection = false;
                        return;
                    }
                }
            }
            //2012/11/15 IN010 End 


            switch (bizPartsFrom.PartsAttributes.GetObject().ObjectType)
            {
                // A base unit may only connect back to its own ports. Any other target object gets
                // BaseToBasePort at once.
                case ObjectType.EBASEUNIT:

                    // 自己ポートチェック
                    if (bizPartsFrom.PartsAttributes.GetObject().ObjectID == bizPartsTo.PartsAttributes.GetObject().ObjectID)
                    {

                        // When both the source port and the base-side target port are known, the
                        // outcome depends on m_CanToCheck, which CheckConnectedToGOT also writes.
                        if (fromPort != null && toPortBase != null)
                        {
                            if (m_CanToCheck)
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                            }
                            else
                            {
                                // If the target port's container is a different object, the result
                                // is code 0 but not connectable: no error code is reported, yet
                                // the link is still refused.
                                if (bizPartsFrom.PartsAttributes.GetObject().ObjectID != ((IBaseShapeIF)toPortBase.Container).BizService.PartsAttributes.GetObject().ObjectID)
                                {
                                    iSetErrorCodes = 0;
                                    bCanConnection = false;
                                }
                                else
                                {
                                    //2012/11/15 IN010 Start
                                    iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.BaseToBasePort;
                                    bCanConnection = false;
                                    //2012/11/15 IN010 End

                                }
                            }
                        }
                        else
                        {
                            //2012/11/15 IN010 Start
                            if (fromPort.Container.Ports.IndexOf(fromPort) == toPort.Container.Ports.IndexOf(toPort))
                            {
                                iSetErrorCodes = 0;
                                bCanConnection = true;
                            }
                            else
                            {
                                iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.BaseToBasePort;
                                bCanConnection = false;
                            }
                            //2012/11/15 IN010 End
                        }
                    }
                    else
                    {
                        //2012/11/15 IN010 Start
                        iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.BaseToBasePort;
                        bCanConnection = false;
                        //2012/11/15 IN010 End
                    }

                    break;
                case ObjectType.EUNIT:
                    //ユニットから各ネットワークベースポート
                    NetworkType netType;

                    // netType is read through GetObject() and cast to SCNetworkBase, so the target
                    // must be a network base here as well.
                    netType = ((SCNetworkBase)bizPartsTo.PartsAttributes.GetObject()).NetworkType;

                    // その他ネットワークの場合は接続可
                    if (netType == NetworkType.OTHER_NETWORK && networkTypeBranch == NetworkType.OTHER_NETWORK)
                    {
                        //2012/11/15 IN010 Start
                        iSetErrorCodes = 0;
                        bCanConnection = true;
                        //2012/11/15 IN010 End
                    }
                    else if (netType == NetworkType.UNIT_CONFIG && networkTypeBranch == NetworkType.UNIT_CONFIG)
                    {
                        // The unit-configuration checks below run in a fixed order, and each
                        // failure breaks out immediately. The first failing check therefore
                        // decides the code, and later checks are not run.
                        LogicalCheckResult result = new LogicalCheckResult();
                        //2012/11/15 IN010 Start
                        result = CallCheckConnectionForUnitConfig(ConstUnitConfig.UNIT_MOUNT_NG_PART_TYPE, networkTypeBranch,
                                                                    nodeBranch, bizPartsFrom, bizPartsTo,
                                                                    ConnectPointType.BASE_UNIT, fromPort);
                        // A failure of the mount check is reported as UnitNGAll, regardless of the
                        // code the check itself returned.
                        if (result.ResultCode != (uint)Const.CheckConnectionErrorCodes.OK)
                        {
                            iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.UnitNGAll;
                            bCanConnection = false;
                            break;
                        }

                        // Asks the model's utilities whether the source unit, identified by its
                        // series, class, class detail and type, is a soft GOT. That answer selects
                        // one of two check sequences.
                        if (((BaseModel)Model).UtilitiesManager.IsSoftGOT(
                            bizPartsFrom.PartsAttributes.SCObject.UnitSeries,
                            bizPartsFrom.PartsAttributes.SCObject.UnitClass,
                            bizPartsFrom.PartsAttributes.SCObject.UnitClassDetail,
                            bizPartsFrom.PartsAttributes.SCObject.UnitType) == true)
                        {
                            result =
                                CallCheckConnectionForUnitConfig(ConstUnitConfig.SOFT_GOT_NG_PART_TYPE,
                                networkTypeBranch,
                                nodeBranch, bizPartsFrom, bizPartsTo,
                                ConnectPointType.BASE_UNIT,
                                fromPort);
                            // For a soft GOT, the check's own result code is passed through
                            // unchanged.
                            if (result.ResultCode != (uint)Const.CheckConnectionErrorCodes.OK)
                            {
                                iSetErrorCodes = (int)result.ResultCode;
                                bCanConnection = false;
                                // ユニット構成設定編集チェック(元ユニット用)と同じ警告メッセージを「ここから後続ユニット」用に追加(エラーとはしない)
                                LogicalCheckResult result2 = new LogicalCheckResult();
                                result2.MessageElementArray.AddRange(result.MessageElementArray);
                                // The warning copied for the target port repeats the second
                                // message element, so this path relies on the result carrying at
                                // least two elements.
                                result2.MessageElementArray.Add(result.MessageElementArray[1]);
                                // The warning is keyed by the index of toPort within its
                                // container's port list.
                                bizPartsTo.ConnectionErrors.Add(toPort.Container.Ports.IndexOf(toPort), result2);

                                break;
                            }
                            else
                            {
                                result =
                                    CallCheckConnectionForUnitConfig(ConstUnitConfig.SINGLE_UNIT_ALONE_CARE_ADVANCED_PART_TYPE,
                                    networkTypeBranch,
                                    nodeBranch, bizPartsFrom, bizPartsTo,
                                    ConnectPointType.BASE_UNIT,
                                    fromPort);
                                if (result.ResultCode != (uint)Const.CheckConnectionErrorCodes.OK)
                                {
                                    iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.GOT2000NotConnected;
                                    bCanConnection = false;

                                    // Only the first message per target object ID is kept. A later
                                    // failure for the same target does not overwrite it.
                                    if (!m_MessageDictionary.ContainsKey(bizPartsTo.PartsAttributes.GetObject().ObjectID))
                                        m_MessageDictionary.Add(bizPartsTo.PartsAttributes.GetObject().ObjectID, result.ResourceMessage);

                                    break;
                                }
                            }
                            // Reached only when both soft-GOT checks pass.
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                            break;
                        }
                        else
                        {
                            // For a unit that is not a soft GOT, three checks run in order:
                            // single-unit, unit-chain, then the advanced single-unit check. Each
                            // failure maps to its own GOT2000 error code.
                            result =
                                CallCheckConnectionForUnitConfig(ConstUnitConfig.SINGLE_UNIT_NG_PART_TYPE,
                                networkTypeBranch,
                                nodeBranch, bizPartsFrom, bizPartsTo,
                                ConnectPointType.BASE_UNIT, fromPort);
                            if (result.ResultCode != (uint)Const.CheckConnectionErrorCodes.OK)
                            {
                                iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.GOT2000NotConnectedUnitConfig;
                                bCanConnection = false;
                                int iFroPortnumberDAIN1026 = toPort.Container.Ports.IndexOf(toPort);
                                // The failing result is stored against the target port index so it
                                // can be shown for that port.
                                bizPartsTo.ConnectionErrors.Add(iFroPortnumberDAIN1026, result);
                                break;
                            }

                            result =
                                CallCheckConnectionForUnitConfig(ConstUnitConfig.UNIT_CHAIN_NG_PART_TYPE,
                                networkTypeBranch,
                                nodeBranch, bizPartsFrom, bizPartsTo,
                                ConnectPointType.BASE_UNIT, fromPort);
                            if (result.ResultCode != (uint)Const.CheckConnectionErrorCodes.OK)
                            {
                                // A unit-chain failure only sets the code. Unlike the single-unit
                                // failure, no per-port error entry is recorded.
                                iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.GOT2000ConnectedUnitConfig;
                                bCanConnection = false;
                                break;
                            }

                            result = CallCheckConnectionForUnitConfig(
                                ConstUnitConfig.SINGLE_UNIT_ALONE_CARE_ADVANCED_PART_TYPE,
                                networkTypeBranch,
                                nodeBranch, bizPartsFrom, bizPartsTo,
                                ConnectPointType.BASE_UNIT, fromPort);
                            if (result.ResultCode != (uint)Const.CheckConnectionErrorCodes.OK)
                            {
                                iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.GOT2000NotConnected;
                                bCanConnection = false;

                                if (!m_MessageDictionary.ContainsKey(bizPartsTo.PartsAttributes.GetObject().ObjectID))
                                    m_MessageDictionary.Add(bizPartsTo.PartsAttributes.GetObject().ObjectID, result.ResourceMessage);

                                break;
                            }
                        }
                        // Reached when every check in the non-soft-GOT sequence has passed.
                        iSetErrorCodes = 0;
                        bCanConnection = true;
                        //2012/11/15 IN010 End
                    }
                    break;

                // Every branch in this case falls through to
                // GetConnectedToNetworkBaseErrorCodesSUBSerial, which receives the codes by ref
                // and may change them further.
                case ObjectType.NETWORK_MODULE:

                    if (((SCNetworkBase)bizPartsTo.PartsAttributes.GetObject()).NetworkType == NetworkType.OTHER_NETWORK
                        && networkTypeBranch == NetworkType.OTHER_NETWORK)
                    {
                        //2012/11/15 IN010 Start
                        iSetErrorCodes = 0;
                        bCanConnection = true;
                        //2012/11/15 IN010 End
                    }
                    // ネットワークモジュールから各ネットワークベースポート
                    else if (
                        SCPartsTo.NetworkType == NetworkType.CCLINK_VER2
                        )
                    {

                        //2012/10/08 IN012 CCリンク以外もチェックを行うように変更
                        //      接続チェック時には必ずチェックが通り、Errが表示される
                        //      GraphicView上で起動させた場合はチェック自体が行われない
                        //2012/11/15 IN010 Start
                        iSetErrorCodes = 0;
                        // A CC-Link Ver.2 target is allowed by default. Only a non-OK result from
                        // CanAllocateCCLinkConfig turns it into that result's code, and a null
                        // result leaves it OK.
                        bCanConnection = true;

                        ConnectPointType cpFromPort = ((BasePartsBizService)((IBaseShapeIF)fromPort.Container).BizService).GetConnectPointType(fromPort);
                        ConnectPointType cpToPort = BasePartsBizService.ConvertToConnecPointType(SCPartsTo.NetworkType);

                        //Ver2以外なら警告
                        LogicalCheckResult result = CanAllocateCCLinkConfig(SCPartsFrom, SCPartsTo, cpFromPort, cpToPort, SCNWCable);
                        if (result != null && result.ResultCode != (uint)Const.CheckConnectionErrorCodes.OK)
                        {
                            iSetErrorCodes = (int)result.ResultCode;
                            bCanConnection = false;
                        }
                        //2012/11/15 IN010 End 
                    }
                    //2012/10/03 ネットワーク分岐チェック追加
                    // FA/FA-TTにCCLink(tの字) or ネットワークケーブルを接続した時はError
                    else if (SCPartsTo.NetworkType == NetworkType.CCLINK_FA_TT ||
                             SCPartsTo.NetworkType == NetworkType.CCLINK_FA)
                    {
                        //2012/10/08 IN012 FA/FA-TTに出力できないのは変わらないが警告に切り替える
                        //      PlusBaseDiagramEditor.cs上での接続チェック処理通過時にチェックが走るため燃費は悪い
                        //2012/11/15 IN010 Start
                        iSetErrorCodes = 0;
                        // FA and FA-TT targets are also allowed first and then narrowed by
                        // CheckUnitConnect.
                        bCanConnection = true;

                        ConnectPointType cpFromPort = ((BasePartsBizService)((IBaseShapeIF)fromPort.Container).BizService).GetConnectPointType(fromPort);
                        ConnectPointType cpToPort = BasePartsBizService.ConvertToConnecPointType(SCPartsTo.NetworkType);
                        int iErrorCode = 0;

                        // The part-type constant passed to CheckUnitConnect is chosen from the
                        // target network: FA-TT or FA.
                        if (SCPartsTo.NetworkType == NetworkType.CCLINK_FA_TT)
                            iErrorCode = ConstUnitConfig.CCLINK_FA_TT_PART_TYPE;
                        else if (SCPartsTo.NetworkType == NetworkType.CCLINK_FA)
                            iErrorCode = ConstUnitConfig.CCLINK_FA_PART_TYPE;

                        LogicalCheckResult result = CheckUnitConnect(SCPartsFrom, SCPartsTo, cpFromPort, cpToPort, SCNWCable, SCPartsTo.NetworkType, iErrorCode);

                        // Unlike the Ver.2 branch, a null result here is treated as failure and
                        // resets the code to the default value 1.
                        if (result == null)
                        {
                            iSetErrorCodes = 1;
                            bCanConnection = false;
                        }
                        else if (result.ResultCode != (uint)Const.CheckConnectionErrorCodes.OK)
                        {
                            // A plain FA failure is reported with its own code, plus a message
                            // entry holding a fixed element and the source object's name. An FA-TT
                            // failure passes through the checker's code instead.
                            if (ConstUnitConfig.CCLINK_FA_PART_TYPE == iErrorCode)
                            {
                                iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.UnitConfigNoCCLinkFA;
                                LogicalCheckResult result2 = new LogicalCheckResult();
                                result2.MessageElementArray.Add("1.74C");
                                result2.MessageElementArray.Add(SCPartsFrom.ObjectName);
                                // This index is taken from the target shape node's port list,
                                // while other branches use the port's container.
                                int iPortnumber = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                                bizPartsTo.ConnectionErrors.Add(iPortnumber, result2);
                            }
                            else
                                iSetErrorCodes = (int)result.ResultCode;

                            bCanConnection = false;
                        }
                    }
                    //2012/11/15 IN010 End

                    //2012/11/15 IN010 Start
                    //2012/07/30 CC-LinkかつEBモジュール
                    GetConnectedToNetworkBaseErrorCodesSUBSerial(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, fromPort,toPort,toPortBase, ref bCanConnection, ref iSetErrorCodes);
                    // Reached after any NETWORK_MODULE branch, including one that matched no
                    // condition.
                    break;
                    //2012/11/15 IN010 End
                case ObjectType.BRANCH_MODULE:
                // Branch and expansion modules share one set of checks onto a network base.
                case ObjectType.EXPANSION_MODULE:   // IN020
                    //分岐ネットワークから各ネットワークベースポート
                    //2012/11/15 IN010 Start
                    if (((SCNetworkBase)bizPartsTo.PartsAttributes.GetObject()).NetworkType == NetworkType.UNIT_CONFIG && networkTypeBranch == NetworkType.UNIT_CONFIG)
                    {
                        LogicalCheckResult result = new LogicalCheckResult();
                        // A unit-configuration pair needs only the advanced single-unit check. Its
                        // failure maps to UnitConfigNGAll and stores the check's message once per
                        // target object.
                        result = CallCheckConnectionForUnitConfig(ConstUnitConfig.SINGLE_UNIT_ALONE_CARE_ADVANCED_PART_TYPE,
                                                                networkTypeBranch, nodeBranch, bizPartsFrom, bizPartsTo, ConnectPointType.BASE_UNIT, fromPort);
                        if (result.ResultCode != (uint)Const.CheckConnectionErrorCodes.OK)
                        {
                            iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.UnitConfigNGAll;
                            bCanConnection = false;

                            if (!m_MessageDictionary.ContainsKey(bizPartsTo.PartsAttributes.GetObject().ObjectID))
                                m_MessageDictionary.Add(bizPartsTo.PartsAttributes.GetObject().ObjectID, result.ResourceMessage);

                            break;
                        }
                        else
                        {
                            iSetErrorCodes = 0;
                            bCanConnection = true;
                            break;
                        }
                    }
                    //2012/10/03 クラスの内容付け替え
                    else if (SCPartsTo.NetworkType == NetworkType.CCLINK_VER2)
                    {
                        iSetErrorCodes = 0;
                        // As with network modules, a Ver.2 target is allowed unless
                        // CanAllocateCCLinkConfig returns a non-OK result. A null result leaves it
                        // allowed.
                        bCanConnection = true;
                        //2012/10/08 IN012 Ver2以外は出力できないが、接続は許可し警告に切り替える
                        //2012/11/15 IN010 Start
                        ConnectPointType cpFromPort = ((BasePartsBizService)((IBaseShapeIF)fromPort.Container).BizService).GetConnectPointType(fromPort);
                        ConnectPointType cpToPort = BasePartsBizService.ConvertToConnecPointType(SCPartsTo.NetworkType);
                        LogicalCheckResult result = CanAllocateCCLinkConfig(SCPartsFrom, SCPartsTo, cpFromPort, cpToPort, SCNWCable);
                        if (result != null && result.ResultCode != (uint)Const.CheckConnectionErrorCodes.OK)
                        {
                            iSetErrorCodes = (int)result.ResultCode;
                            bCanConnection = false;
                        }
                        //2012/11/15 IN010 End
                    }
                    //2012/10/03 ネットワーク分岐チェック追加
                    // FA/FA-TTにCCLink(tの字) or ネットワークケーブルを接続した時はError
                    else if (SCPartsTo.NetworkType == NetworkType.CCLINK_FA_TT)
                    {
                        iSetErrorCodes = 0;
                        bCanConnection = true;
                        //2012/10/08 IN012 FA/FA-TTに出力できないのは変わらないが警告に切り替える
                        //2012/11/15 IN010 Start
                        ConnectPointType cpFromPort = ((BasePartsBizService)((IBaseShapeIF)fromPort.Container).BizService).GetConnectPointType(fromPort);
                        ConnectPointType cpToPort = BasePartsBizService.ConvertToConnecPointType(SCPartsTo.NetworkType);

                        // The FA-TT check uses fixed network and part-type arguments, and a null
                        // result leaves the connection allowed.
                        LogicalCheckResult result = CheckUnitConnect(SCPartsFrom, SCPartsTo, cpFromPort, cpToPort, SCNWCable, NetworkType.CCLINK_FA_TT, ConstUnitConfig.CCLINK_FA_TT_PART_TYPE);
                        if (result != null && result.ResultCode != (uint)Const.CheckConnectionErrorCodes.OK)
                        {
                            iSetErrorCodes = (int)result.ResultCode;
                            bCanConnection = false;
                        }
                        //2012/11/15 IN010 End
                    }
                    else if (SCPartsTo.NetworkType == NetworkType.CCLINK_FA)
                    {
                        // An FA target from a branch or expansion module is accepted without any
                        // further check.
                        iSetErrorCodes = 0;
                        bCanConnection = true;
                    }
                    else if (SCPartsTo.NetworkType == NetworkType.OTHER_NETWORK)
                    {
                        //ネットワークケーブルの場合には、OKチェック処理へ
                        iSetErrorCodes = 0;
                        // Unlike the network-module case, this accepts an "other network" target
                        // without looking at the branch network type.
                        bCanConnection = true;
                    }
                    break;
                // A network cable source is refused only for a unit-configuration pair. Every
                // other target keeps the default values, unless the pre-check has already replaced
                // the code.
                case ObjectType.ENETWORKCABLE:
                    //ネットワークケーブルから各ネットワークベースポート

                    //2012/11/15 IN010 Start
                    if (((SCNetworkBase)bizPartsTo.PartsAttributes.GetObject()).NetworkType == NetworkType.UNIT_CONFIG && networkTypeBranch == NetworkType.UNIT_CONFIG)
                    {
                        //ネットワークケーブルのポートから基本ベースを呼ぼうという、ナチュラリストの呼び出し。
                        iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.BaseConnectCable;
                        bCanConnection = false;
                    }
                    break;
                //2012/11/15 IN010 End
                default:
                    break;
            }
        }

        /// <summary>
        /// GOTのチェック用
        /// </summary>
        /// <param name="nodeBranch">GOTに接続したコネクター(分岐前)</param>
        /// <param name="networkTypeBranch">分岐前のネットワーク種別</param>
        /// <param name="bizPartsFrom">分岐前の図面部品</param>
        /// <param name="bizPartsTo">接続先（Node）のビジネスクラス</param>
        /// <param name="nodeTo">GOTの図形</param>
        /// <param name="fromPort">分岐前のポート情報</param>
        /// <param name="toPort">GOT分岐後のポート情報（参照）</param>
        private void CheckConnectedToGOT(Node nodeBranch, NetworkType networkTypeBranch, IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo, Node nodeTo, BaseConnectionPoint fromPort, BaseConnectionPoint toPort)
        {
            //2011/09/26
            if (bizPartsFrom == null || bizPartsTo == null || nodeTo == null)
            {
                // Only the source part, the target part and the GOT node are validated. The ports
                // and the branch node are used without a null check.
                throw new System.ArgumentNullException();
            }

            // GOT2000パラメータを取得する
            SCParameterGOT param = (SCParameterGOT)bizPartsTo.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT);

            //パラメーターがNULLの場合は終了する
            //2012/02/15
            if (param == null || param.CHArray == null)
            {
                // Without GOT parameters or a channel table, the method returns without touching
                // any port result or m_CanToCheck.
                return;
            }

            bool bCanConnection = true;
            int iSetErrorCodes = 1;
            int connectionPointPos = 0;
            // Each channel is checked independently. A later channel matching the target port
            // overwrites m_CanToCheck, so the last match wins.
            foreach (var ch in param.CHArray)
            {
                // ConnectPointPos is 1-based and 0 marks an unused channel. For example, a value
                // of 3 refers to nodeTo.Ports[2].
                if (ch.ConnectPointPos != 0)
                {
                    connectionPointPos = (int)ch.ConnectPointPos - 1;
                    bCanConnection = true;
                    iSetErrorCodes = 1;
                    // The full check runs when the channel has no connected object yet, or when
                    // its port is the one being connected now. Otherwise the port is reported as
                    // already in use.
                    if (ch.ConnectionObjectID == 0 || connectionPointPos == nodeTo.Ports.IndexOf(toPort))
                        GetConnectedToGOTErrorCodes(nodeBranch, networkTypeBranch, bizPartsFrom, bizPartsTo, ch, fromPort, (BaseConnectionPoint)nodeTo.Ports[connectionPointPos], toPort, out bCanConnection, out iSetErrorCodes);
                    else
                    {
                        // ポートが部品に接続されている
                        iSetErrorCodes = (int)Const.CheckConnectionErrorCodes.PortHasAlreadyConnected;
                        bCanConnection = false;
                    }
                    
                    //結果をビジネスクラスから、Connectorクラスにコピーする
                    ((BaseConnectionPoint)nodeTo.Ports[connectionPointPos]).ResultCode = (uint)iSetErrorCodes;
                    ((BaseConnectionPoint)nodeTo.Ports[connectionPointPos]).IsValidatedByCustom = bCanConnection;

                    // When nodeCount is 1 and the two parts are different objects, the result for
                    // the target port is mirrored onto the source port.
                    if (nodeCount == 1 && bizPartsFrom.PartsAttributes.ObjectID!= bizPartsTo.PartsAttributes.ObjectID)
                    {
                        int iFroPortnumber = bizPartsFrom.ShapeNode.Ports.IndexOf(fromPort);
                        int iToPortnumber = bizPartsTo.ShapeNode.Ports.IndexOf(toPort);
                        // Only the channel whose port index equals the target port's index is
                        // mirrored. Other channels leave the source port alone.
                        if (connectionPointPos == iToPortnumber)
                        {
                            ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[iFroPortnumber]).ResultCode = (uint)iSetErrorCodes;
                            ((BaseConnectionPoint)bizPartsFrom.ShapeNode.Ports[iFroPortnumber]).IsValidatedByCustom = bCanConnection;
                            
                            if (bizPartsTo.ConnectionErrors.ContainsKey(iToPortnumber))
                            {
                                LogicalCheckResult tmpResult = bizPartsTo.ConnectionErrors[iToPortnumber];
                                if (tmpResult != null)
                                {
                                    // The stored error is cloned, so the source and target parts
                                    // do not hold the same result instance. An existing entry for
                                    // the source port is replaced, not added a second time.
                                    tmpResult = (LogicalCheckResult)tmpResult.Clone();
                                    if (bizPartsFrom.ConnectionErrors.ContainsKey(iFroPortnumber))
                                        bizPartsFrom.ConnectionErrors[iFroPortnumber] = tmpResult;
                                    else
                                        bizPartsFrom.ConnectionErrors.Add(iFroPortnumber, tmpResult);
                                }
                            }
                        }
                    }
                    // Only a channel on the port being connected updates m_CanToCheck.
                    // GetConnectedToNetworkBaseErrorCodes later reads this flag for base-unit
                    // self-connections.
                    if (connectionPointPos == nodeTo.Ports.IndexOf(toPort))
                        m_CanToCheck = bCanConnection;
                }           
            }
        }
    }
}
