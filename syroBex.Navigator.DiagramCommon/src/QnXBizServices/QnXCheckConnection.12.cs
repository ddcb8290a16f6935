using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// 接続判定を行います
    /// </summary>
    public partial class QnXCheckConnection : IBaseCheckConnection
    {
        #region 機器共通(コンフィグ拡張時の外部の接続ルールチェック)
        /// <summary>
        /// ユニットの接続の論理チェックを行う
        /// </summary>
        /// <param name="iCheckNumber"></param>
        /// <param name="networkTypeBranch"></param>
        /// <param name="nodeBranch"></param>
        /// <param name="bizPartsFrom"></param>
        /// <param name="bizPartsTo"></param>
        /// <param name="connectPointTypeTo"></param>
        /// <param name="connectionPointFrom"></param>
        /// <returns></returns>
        private LogicalCheckResult CallCheckConnectionForUnitConfig(Int32 iCheckNumber, NetworkType networkTypeBranch,
            Node nodeBranch, IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo,
            ConnectPointType connectPointTypeTo, BaseConnectionPoint connectionPointFrom)
        {
            //戻り値に結果用のLogicalCheckResult構造体と接点タイプ用のConnectPointType構造体を宣言
            LogicalCheckResult lcr = new LogicalCheckResult();
            ConnectPointType connectPointTypeFrom = ConnectPointType.TP_NONE;

            #region 接続する網の取得
            //カメラユニットから接続を行う場合
            if (bizPartsFrom.GetObjectType() == ObjectType.SC_CAMERA_UNIT)
            {
                connectPointTypeFrom = ConnectPointType.TP_CAMERA;
            }
            //ネットワーク種別が未固定または未設定のとき
            else if (networkTypeBranch == NetworkType.TP_NT_CCLINK_NONFIX ||
                networkTypeBranch == NetworkType.TP_NT_NONE)
            {
                connectPointTypeFrom = ConnectPointType.TP_NONE;
                //20190705 オフライン時に新規作成したユニットLinkにNetworkType.TP_NT_NONEが登録されてしまうバグを対策
                if ((networkTypeBranch == NetworkType.TP_NT_NONE) &&
                    ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID != 0)
                {
                    networkTypeBranch = ((SCNetworkCable)((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject()).NetworkType;
                }
                //20190705 ここまで
            }
            //CC-Link IE ﾌｨｰﾙド(ﾉｰﾏﾙ線)のとき
            else if (networkTypeBranch == NetworkType.TP_NT_CC_IEF_CONKY_LAN)
            {
                connectPointTypeFrom = ConnectPointType.TP_LAN;
            }
            #endregion

            #region 接続するユニット

            //GOTのとき
            if (bizPartsFrom.GetObjectType() == ObjectType.EGOTUNIT)
            {
                //使用するポートを検出して、ポートを判断する
                int iPortindex = bizPartsFrom.ShapeNode.Ports.IndexOf(connectionPointFrom);
                foreach (SCParameterCH ch in (bizPartsFrom.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT).CHArray)
                {
                    if ((Int32)ch.ConnectPointPos == (iPortindex + 1))
                    {
                        if (ch.IF == 128u)
                        {
                            connectPointTypeFrom = ConnectPointType.TP_USB;
                        }
                        else if (ch.IF == 4u)
                        {
                            if (ch.Driver == 17u ||
                                ch.Driver == 18u)
                            {
                                connectPointTypeFrom = ConnectPointType.TP_NONE;
                            }
                            else if (ch.Driver == 2260u)
                            {
                                connectPointTypeFrom = ConnectPointType.TP_RS232_D_SUB;
                            }
                        }
                        else
                        {
                            if (ch.Driver == 17u ||
                                ch.Driver == 18u)
                            {
                                connectPointTypeFrom = ConnectPointType.TP_NONE;
                            }
                            else if (ch.Driver == 2260u)
                            {
                                connectPointTypeFrom = ConnectPointType.TP_RS232_D_SUB;
                            }
                            else if (ch.Driver == 2054u)
                            {
                                connectPointTypeFrom = ConnectPointType.TP_CONTROL_I;
                            }
                            else
                            {
                                connectPointTypeFrom = ConnectPointType.TP_LAN;
                            }
                        }

                        if (bizPartsTo.GetObjectType() == ObjectType.SC_CAMERA_UNIT)
                        {
                            connectPointTypeTo = ConnectPointType.TP_CAMERA;
                        }
                    }
                }
            }
            #endregion

            //接続検査の呼出し
            ((QnXModel)Model).QnXControlDiagram.CheckUnitConnect(
                iCheckNumber,
                networkTypeBranch,
                ((IBaseShapeIF)nodeBranch).BizService.PartsAttributes.GetObject().ObjectID,
                GetCheckConnectionForUnitConfigParam(bizPartsFrom, connectPointTypeFrom),
                GetCheckConnectionForUnitConfigParam(bizPartsTo, connectPointTypeTo),
                out lcr);
            return lcr;

        }
        /// <summary>
        /// ユニットの接続の論理チェック時に必要なパラメータの作成処理を行う
        /// </summary>
        /// <param name="bizParts">ユニット</param>
        /// <param name="connectPointType">接点のタイプ</param>
        /// <returns></returns>
        private UnitSpecificInfoEx GetCheckConnectionForUnitConfigParam(IBaseSinglePartsBizService bizParts, ConnectPointType connectPointType)
        {
            UnitSpecificInfoEx unitSpecificInfo = new UnitSpecificInfoEx();
            SCObject scObject = bizParts.PartsAttributes.GetObject();

            //ユニット翻訳情報の設定
            unitSpecificInfo.UnitSeries = (UInt16)scObject.UnitSeries;
            unitSpecificInfo.UnitClass = (UInt16)scObject.UnitClass;
            unitSpecificInfo.UnitClassDetail = (UInt16)scObject.UnitClassDetail;
            unitSpecificInfo.UnitType = (UInt16)scObject.UnitType;
            unitSpecificInfo.ObjectID = scObject.ObjectID;
            unitSpecificInfo.ObjectType = scObject.ObjectType;
            unitSpecificInfo.ConnectPointType = connectPointType;

            SCPropertyProfile scProfile = scObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
            if (scProfile != null)
            {
                ((QnXModel)Model).QnXControlDiagram.AddUnitSpecificInfoEx(scObject, ref unitSpecificInfo);
            }
            return unitSpecificInfo;
        }
        #endregion

        #region バス・ネットワーク
        #region バス・ネットワーク接続チェック
        /// <summary>
        /// バス・ネットワークの接続箇所にエラーがあるか調べます
        /// </summary>
        /// <param name="busLine">バス・ネットワーク</param>
        /// <param name="uiObjectId">オブジェクトId</param>
        /// <remarks>エラーだった場合はそのポートにエラーを設定します</remarks>
        private void CheckNetworkbaseConnectPoint(SCNetworkBase busLine, UInt32 uiObjectId)
        {
            //NULLチェック
            if (busLine == null)
            {
                throw new ArgumentNullException();
            }
            Node shapeFrom = null;
            List<Int16> lstErrLines = new List<Int16>();

            //ノードを取得
            shapeFrom = GetNodeByObjectID(uiObjectId);

            //ユニットの接続エラーを判定
            CheckConnectionPoint(shapeFrom, uiObjectId, lstErrLines);

            //バス・ネットワークの各接続点をチェック
            bool bIsCorrectPort = true;
            int iResultCode = 0;
            for (Int32 iCount = 0; busLine.ObjectArray.Count > iCount; iCount++)
            {
                bIsCorrectPort = true;
                iResultCode = 0;
                foreach (Int16 wError in lstErrLines)
                {
                    //エラーにある場合はエラーを設定しコネクトポイントを抜ける
                    if (iCount == wError)
                    {
                        bIsCorrectPort = false;
                        iResultCode = 12289;
                        break;
                    }
                }
                ((BaseConnectionPoint)shapeFrom.Ports[iCount]).ResultCode = (UInt32)iResultCode;
                ((BaseConnectionPoint)shapeFrom.Ports[iCount]).IsValidatedByCustom = bIsCorrectPort;
            }
        }

        /// <summary>
        /// このユニットがシリアルコネクションポイント(CCLINK,MELSECNET/H等)を持つか判断する
        /// </summary>
        /// <param name="bizUnit">ユニット</param>
        /// <returns>TRUE:シリアルのポートがある FALSE:シリアルのポートがない</returns>
        protected virtual bool HasSerialConnectionPoint(IBaseSinglePartsBizService bizUnit)
        {
            SCPropertyConnectionPoint scConnection = bizUnit.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;

            //シリアルポートの有無を判定
            if (scConnection == null)
            {
                return false;
            }
            foreach (ConnectPointType cpType in scConnection.ConnectionTypeArray)
            {
                if (ConnectPointType.TP_LAN == cpType)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// バスの接続先がQ/QCのユニットならTrueをそうでないならFalseを返す
        /// </summary>
        /// <param name="busLine">バスの名称</param>
        /// <returns>TrueかFalse</returns>
        private bool CheckConnectionToQUnit(SCObject busLine)
        {
            bool bIsQSeries = false;
            UInt32 uiFirstNetwork = 0;
            UInt32 uiFrom = 0;
            //syroBex2.0対応 First受け取りから、配列アウトオブフレンジエラーが発生していた
            //バス接続先情報の数分だけループする、ループ回数は1回目を使用する
            for (Int32 iCount = 0; ((SCNetworkBase)busLine).ObjectArray.Count > iCount; iCount++)
            {
                uiFirstNetwork = ((SCNetworkBase)busLine).ObjectArray[0];
            }

            //バスケーブルの情報を取得
            SCObject scFirstNetwork;
            ((QnXModel)Model).UserControlDiagram.GetConnectObject(uiFirstNetwork, out scFirstNetwork);
            if (scFirstNetwork == null)
            {
                return bIsQSeries;
            }
            //接続先が格納されている項目を設定
            if (((SCNetworkCable)scFirstNetwork).ConnectUnitObjectID != 0)
            {
                uiFrom = ((SCNetworkCable)scFirstNetwork).ConnectUnitObjectID;
            }
            else if (((SCNetworkCable)scFirstNetwork).ConnectUnitObjectID2 != 0)
            {
                uiFrom = ((SCNetworkCable)scFirstNetwork).ConnectUnitObjectID2;
            }
            //ユニットの情報取得
            SCObject scConnectionUnit = null;
            ((QnXModel)Model).UserControlDiagram.GetConnectObject(uiFrom, out scConnectionUnit);

            if (scConnectionUnit != null)
            {
                if (scConnectionUnit is SCGOTUnit || scConnectionUnit is SCGeneralUnit)
                {
                    bIsQSeries = false;
                }
                else
                {
                    bIsQSeries = true;
                }
            }
            else
            {
                bIsQSeries = false;
            }
            return bIsQSeries;
        }
        #endregion
        #endregion

        #region 四次元機器の適合チェック
        /// <summary>
        /// 基本ユニットの枚数を取得する(追加機能は除く)
        /// </summary>
        /// <returns></returns>
        protected Int32 GetExBaseUnitCount()
        {
            Int32 iExBaseunit = 0;
            foreach (Node node in Model.Nodes)
            {
                if (node is QnXBaseUnitBitmap)
                {
                    Int32 baseUnitType = ((QnXPartsBaseUnit)((QnXBaseUnitBitmap)node).BizService).GetBaseUnitType();
                    if ((Int32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_NEXT == baseUnitType ||
                        (Int32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_BACKUP == baseUnitType)
                    {
                        iExBaseunit = iExBaseunit + 1;
                    }
                }
            }
            return iExBaseunit;
        }

        /// <summary>
        /// XQ基本ユニットの枚数を取得する
        /// </summary>
        /// <returns></returns>
        protected Int32 GetXQExBaseUnitCount()
        {
            Int32 iExBaseunit = 0;
            foreach (Node node in Model.Nodes)
            {
                if (node is QnXBaseUnitBitmap)
                {
                    Int32 baseUnitType = ((QnXPartsBaseUnit)((QnXBaseUnitBitmap)node).BizService).GetBaseUnitType();
                    if ((Int32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_BEHIND == baseUnitType)
                    {
                        iExBaseunit = iExBaseunit + 1;
                    }
                }
            }
            return iExBaseunit;
        }

        /// <summary>
        /// Basic基本ユニットの枚数を取得する
        /// </summary>
        /// <returns></returns>
        protected Int32 GetBasicBaseUnitCount()
        {
            Int32 iExBaseunit = 0;
            if (((BaseModel)Model).UtilitiesManager.GetBasicBaseUnit() != null)
            {
                iExBaseunit = 1;
            }
            return iExBaseunit;
        }

        /// <summary>
        /// 基本ユニットの枚数オーバーをチェックする(本処理は、追加機能を除いた時用)
        /// </summary>
        /// <param name="iExUnitCount"></param>
        /// <returns></returns>
        protected Int32 CheckExBaseUnitCountOver(int iExUnitCount)
        {
            //戻り値と使用オブジェクトを定義
            LogicalCheckErrorData lced = new LogicalCheckErrorData();

            //台数が7台以上場合
            if (7 <= iExUnitCount)
            {
                List<string> strParaList = new List<string>();
                string strUnitName = string.Format("{0}", Config.Data.MSGResources.IDS_ERR_ALLOCATION_BASEEXUNIT);
                strParaList.Add(strUnitName);
                string strMaxCount = string.Format("{0}", 7);
                strParaList.Add(strMaxCount);
                lced.ErrorCode = 8450u;
                lced.MessageElements = strParaList;
                ((QnXModel)Model).ErrorCode = lced;
                return 1;
            }
            return 0;
        }
        #endregion

        #region 汎用GOTの2重化チェック
        /// <summary>
        /// 汎用GOTかどうかの判定を行う
        /// </summary>
        /// <param name="scObject">接続先</param>
        /// <returns>true:該当 : false:該当しない</returns>
        private bool IsGeneralGot(SCObject scObject)
        {
            //データセット
            bool bIsGeneralGot = false;
            //System
            UInt32 uiSystem = 0;
            //Class
            UInt32 uiClass = 0;
            //ClassDetail
            UInt32 uiClassDetail = 0;
            //Type
            UInt32 uiType = 0;

            //GOT取得
            MSFDefServiceMgr.GetObjectKey(MSFDefServiceMgr.OBJ_TY_X_GENERAL_GOT,
                out uiSystem, out uiClass, out uiClassDetail, out uiType);
            if (uiSystem == scObject.UnitSeries &&
                uiClass == scObject.UnitClass &&
                uiClassDetail == scObject.UnitClassDetail &&
                uiType == scObject.UnitType)
            {
                bIsGeneralGot = true;
            }
            return bIsGeneralGot;
        }

        /// <summary>
        /// 冗長ユニットの機能集約かどうか判定を行う
        /// </summary>
        /// <param name="bizParts">対象ユニット</param>
        /// <returns>true:機能集約 : false:機能集約でない</returns>
        private bool IsRedundantPower(IBaseSinglePartsBizService bizParts)
        {
            //プロファイルチェック
            bizParts.PartsAttributes.GetProfileInfo();
            return false;
        }

        /// <summary>
        /// GOTチェックを行う
        /// </summary>
        /// <param name="fromConnectType">接続場所</param>
        /// <param name="toConnectType">接続場所</param>
        /// <param name="bizPartsFrom">接続元</param>
        /// <param name="bizPartsTo">接続先</param>
        /// <param name="bCanConnection">判定</param>
        /// <param name="iSetErrorCodes">エラーコード</param>
        /// <returns>true:チェックを行った : false:チェックを行わない</returns>
        private bool HasGeneralGOTConnectInOutCheck(ConnectPointType fromConnectType,
            ConnectPointType toConnectType, IBaseSinglePartsBizService bizPartsFrom,
            IBaseSinglePartsBizService bizPartsTo, out bool bCanConnection, out Int32 iSetErrorCodes)
        {
            //初期設定
            bool bRet = false;
            iSetErrorCodes = 1;
            bCanConnection = false;

            //transfer settingかどうかをチェック
            SCPropertyConnectionPoint scSCPropertyConnectionPoint;
            ConnectPointType connectPointType;
            if (IsGeneralGot(bizPartsTo.PartsAttributes.GetObject()))
            {
                scSCPropertyConnectionPoint = (SCPropertyConnectionPoint)bizPartsTo.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT);
                connectPointType = fromConnectType;
            }
            else if (IsGeneralGot(bizPartsFrom.PartsAttributes.GetObject()))
            {
                scSCPropertyConnectionPoint = (SCPropertyConnectionPoint)bizPartsFrom.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT);
                connectPointType = toConnectType;
            }
            else
            {
                //スルー
                iSetErrorCodes = 0;
                bCanConnection = true;
                return true;
            }
            if (scSCPropertyConnectionPoint == null)
            {
                return true;
            }

            //タライチェック
            foreach (ConnectPointType connectionType in scSCPropertyConnectionPoint.ConnectionTypeArray)
            {
                if (connectPointType == connectionType)
                {
                    if (connectionType == ConnectPointType.TP_SERIAL_T)
                    {
                        //連続接続できないかた
                        iSetErrorCodes = 12308;
                        bCanConnection = false;
                        bRet = false;
                        return bRet;
                    }
                    else if (connectionType == ConnectPointType.TP_SERIAL_2)
                    {
                        //連続接続できないかた
                        iSetErrorCodes = 12309;
                        bCanConnection = false;
                        bRet = false;
                        return bRet;
                    }
                }
            }
            iSetErrorCodes = 0;
            bCanConnection = true;

            return bRet;
        }
        #endregion

        #region GOTチェック
        /// <summary>
        /// バス接続の入出力の組合せを判定する
        /// </summary>
        /// <param name="fromConnectType">接続元が使用するポートの種類</param>
        /// <param name="toConnectType">接続先が使用するポートの種類</param>
        /// <param name="bizPartsFrom">接続元のユニット</param>
        /// <param name="bizPartsTo">接続先のユニット</param>
        /// <returns>true:接続可能 : false:接続不可</returns>
        private bool HasBusConnectInOutCheck(ConnectPointType fromConnectType,
            ConnectPointType toConnectType, IBaseSinglePartsBizService bizPartsFrom,
            IBaseSinglePartsBizService bizPartsTo)
        {
            //XQ基本ユニットの情報を取得
            ProfileQnXConfigUnitInfo basicFrom = bizPartsFrom.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            ProfileQnXConfigUnitInfo basicTo = bizPartsTo.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;

            bool bTableJudge = true;

            ObjectType ObjectTypeFrom = bizPartsFrom.PartsAttributes.GetObject().ObjectType;
            switch (ObjectTypeFrom)
            {
                #region 4次元QnXコンフィグ ユニット
                case ObjectType.EBASEUNIT:
                    #region バス接続の場合
                    switch (bizPartsTo.PartsAttributes.GetObject().ObjectType)
                    {
                        case ObjectType.SC_POWER:
                            if (ConnectPointType.TP_SERIAL_2 == toConnectType)
                            {
                                bTableJudge = false;
                            }
                            break;
                        case ObjectType.EGOTUNIT:
                            if (fromConnectType == toConnectType)
                            {
                                bTableJudge = false;
                            }
                            break;

                    }
                    break;
                    #endregion
                #endregion
                #region 4次元QnXコンフィグ バーチャル電源ユニット
                case ObjectType.SC_POWER:
                    switch (bizPartsTo.PartsAttributes.GetObject().ObjectType)
                    {
                        case ObjectType.EBASEUNIT:
                            if (ConnectPointType.TP_SERIAL_2 == fromConnectType)
                            {
                                bTableJudge = false;
                            }
                            break;
                        case ObjectType.SC_POWER:
                            if (fromConnectType == toConnectType)
                            {
                                bTableJudge = false;
                            }
                            break;
                        case ObjectType.EGOTUNIT:
                            //入出力判定を行うのは基本ユニットなので電源ユニットは入出力判定を行わない
                            if ((UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_BEHIND
                                == basicFrom.BaseType)
                            {
                                bTableJudge = false;
                            }
                            // 同一ポート、または接続元が入力側のポート
                            else if (fromConnectType == toConnectType
                                    || ConnectPointType.TP_SERIAL_T == fromConnectType)
                            {
                                bTableJudge = false;
                            }
                            break;
                    }
                    break;
                #endregion
                #region 4次元QnXコンフィグ GOT
                case ObjectType.EGOTUNIT:
                    switch (bizPartsTo.PartsAttributes.GetObject().ObjectType)
                    {
                        case ObjectType.EBASEUNIT:
                            if (fromConnectType == toConnectType)
                            {
                                bTableJudge = false;
                            }
                            break;
                        case ObjectType.SC_POWER:
                            // "Q61BSS → Q61BSSを考慮する場合はここをはずす。
                            if ((UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_BEHIND
                                == basicTo.BaseType)
                            {
                                bTableJudge = false;
                            }
                            else if (fromConnectType == toConnectType ||
                                ConnectPointType.TP_SERIAL_T == toConnectType)
                            {
                                bTableJudge = false;
                            }
                            break;
                        case ObjectType.EGOTUNIT:
                        {
                            // GOT→GOT
                            if (fromConnectType == toConnectType)
                            {
                                bTableJudge = false;
                            }
                            break;
                        }
                    }
                    break;
                #endregion
            }

            // 接続できるかの判定
            return bTableJudge;

        }
        #endregion

        #region XQコンフィグのチェック
        /// <summary>
        /// ユニットの同一ポート接続可否チェック
        /// </summary>
        /// <param name="fromConnectType">接続元が使用するポートの種類</param>
        /// <param name="toConnectType">接続先が使用するポートの種類</param>
        /// <param name="bizPartsFrom">接続元のユニット</param>
        /// <param name="bizPartsTo">接続先のユニット</param>
        /// <returns></returns>
        private bool HasBaseCombinationCheck(ConnectPointType fromConnectType, ConnectPointType toConnectType,
            IBaseSinglePartsBizService bizPartsFrom, IBaseSinglePartsBizService bizPartsTo)
        {
            //XQ基本ユニットの情報を取得
            ProfileQnXConfigUnitInfo basicFrom = bizPartsFrom.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            ProfileQnXConfigUnitInfo basicTo = bizPartsTo.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;

            bool bTableJudge = false;
            UInt32 uiBaseType = basicFrom.BaseType;

            switch (uiBaseType)
            {
                #region 基本ユニット
                #region ノーマル
                case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_NORMAL:
                    #region Fromが基本ユニットの場合
                    {
                        switch (basicTo.BaseType)
                        {
                            case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_NEXT:
                            case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_BACKUP:
                                if ("R_Series" == basicTo.CommIFTypeID)
                                {
                                    bTableJudge = true;
                                }
                                else
                                {
                                    bTableJudge = false;
                                }
                                break;
                            case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_BEHIND:
                                if ((Int32)ConnectPointType.TP_SERIAL_2 == (Int32)fromConnectType &&
                                    (Int32)ConnectPointType.TP_SERIAL_T == (Int32)toConnectType)
                                {
                                    bTableJudge = true;
                                }
                                else
                                {
                                    bTableJudge = false;
                                }
                                break;
                        }
                    }
                    #endregion

                    break;
                #endregion
                #endregion
                #region 拡張ユニット
                #region 拡張 R
                case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_NEXT:
                case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_BACKUP:
                    // R Series
                    if ("R_Series" == basicFrom.CommIFTypeID)
                    {
                        switch (basicTo.BaseType)
                        {
                            case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_NORMAL:
                                bTableJudge = true;
                                break;
                            case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_NEXT:
                            case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_BACKUP:
                                if ("R_Series" == basicTo.CommIFTypeID)
                                {
                                    bTableJudge = true;
                                }
                                else if ("Q_Series" == basicTo.CommIFTypeID)
                                {
                                    bTableJudge = false;
                                }
                                break;
                            case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_BEHIND:
                                if ((Int32)ConnectPointType.TP_SERIAL_2 == (Int32)fromConnectType &&
                                    (Int32)ConnectPointType.TP_SERIAL_T == (Int32)toConnectType)
                                {
                                    bTableJudge = true;
                                }
                                else
                                {
                                    bTableJudge = false;
                                }
                                break;
                        }
                    }
                    // Q Series
                    if ("Q_Series" == basicFrom.CommIFTypeID)
                    {
                        switch (basicTo.BaseType)
                        {
                            case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_NORMAL:
                                bTableJudge = false;
                                break;
                            case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_NEXT:
                            case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_BACKUP:
                                if ("R_Series" == basicTo.CommIFTypeID)
                                {
                                    bTableJudge = false;
                                }
                                else if ("Q_Series" == basicTo.CommIFTypeID)
                                {
                                    bTableJudge = true;
                                }
                                break;
                            case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_BEHIND:
                                if ((Int32)ConnectPointType.TP_SERIAL_T == (Int32)fromConnectType &&
                                    (Int32)ConnectPointType.TP_SERIAL_2 == (Int32)toConnectType)
                                {
                                    bTableJudge = true;
                                }
                                else
                                {
                                    bTableJudge = false;
                                }
                                break;
                        }
                    }
                    break;
                #endregion
                #region 拡張 H
                case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_BEHIND:
                    #region Fromが拡張ﾕﾆｯﾄⅡの場合
                    switch (basicTo.BaseType)
                    {
                        case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_NORMAL:
                            if ((Int32)ConnectPointType.TP_SERIAL_T == (Int32)fromConnectType &&
                                (Int32)ConnectPointType.TP_SERIAL_2 == (Int32)toConnectType)
                            {
                                bTableJudge = true;
                            }
                            else
                            {
                                bTableJudge = false;
                            }
                            break;
                        case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_NEXT:
                        case (UInt32)QnXPartsBaseUnit.TP_BASEUNIT_TYPE.TP_BASE_BACKUP:
                            // R Series
                            if ("R_Series" == basicTo.CommIFTypeID)
                            {
                                if ((Int32)ConnectPointType.TP_SERIAL_T == (Int32)fromConnectType &&
                                    (Int32)ConnectPointType.TP_SERIAL_2 == (Int32)toConnectType)
                                {
                                    bTableJudge = true;
                                }
                                else
                                {
                                    bTableJudge = false;
                                }
                            }
                            else if ("Q_Series" == basicTo.CommIFTypeID)
                            {
                                if ((Int32)ConnectPointType.TP_SERIAL_2 == (Int32)fromConnectType &&
                                    (Int32)ConnectPointType.TP_SERIAL_T == (Int32)toConnectType)
                                {
                                    bTableJudge = true;
                                }
                                else
                                {
                                    bTableJudge = false;
                                }
                            }
                            break;
                    }
                    #endregion
                    break;
                #endregion
                #endregion
            }

            // 接続できるかの判定
            return bTableJudge;
        }

        /// <summary>
        /// ユニットの接続数がMax以上どうかチェックする
        /// </summary>
        /// <param name="bizParts">ユニット</param>
        /// <returns></returns>
        private bool IsBusConnectCountCheck(IBaseSinglePartsBizService bizParts)
        {
            bool bRet = false;
            Int32 iCount = 0;
            SCPropertyConnectionPoint scProperty = bizParts.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            if (scProperty == null)
            {
                return false;
            }
            foreach (ConnectPointType cpType in scProperty.ConnectionTypeArray)
            {
                if (cpType == ConnectPointType.TP_SERIAL_T || cpType == ConnectPointType.TP_SERIAL_2)
                {
                    iCount++;
                }
            }
            if (iCount < 2)
            {
                bRet = true;
            }
            return bRet;
        }

        #region メッセージ作成機能
        /// <summary>
        /// エラーコードからメッセージを取得する
        /// </summary>
        /// <param name="iErrorCode">エラーコード</param>
        /// <returns>メッセージ</returns>
        private string GetErrorMessenger(Int32 iErrorCode)
        {
            return GetErrorMessenger(iErrorCode, new List<string>());
        }

        /// <summary>
        /// エラーコードからメッセージを取得する
        /// </summary>
        /// <param name="iErrorCode">エラーコード</param>
        /// <param name="strParaList">表示するパラメータリスト</param>
        /// <returns>メッセージ</returns>
        private string GetErrorMessenger(Int32 iErrorCode, List<string> strParaList)
        {
            //戻り値のメッセージ
            string strRet = string.Empty;

            if (iErrorCode == 0)
            {
                return strRet;
            }

            //エラーメッセージクラスを取得
            QnXModel qnxModel = Model as QnXModel;
            if (qnxModel != null)
            {
                ErrorMessageManager errMessageManager = qnxModel.ErrorManager as ErrorMessageManager;
                if (errMessageManager != null)
                {
                    //エラーメッセージ取得
                    strRet = errMessageManager.GetErrorMessageString(iErrorCode, strParaList);
                }
            }
            return strRet;
        }
        #endregion

        /// <summary>
        /// コネクタ数からベースユニットの接点タイプを取得する
        /// </summary>
        /// <param name="iConnectorCount">コネクタ数</param>
        /// <returns>接点タイプ</returns>
        private ConnectPointType GetConnectPointTypeBaseUnit(Int32 iConnectorCount)
        {
            ConnectPointType connectPointType = ConnectPointType.TP_SERIAL_T;
            if (iConnectorCount == 1)
            {
                connectPointType = ConnectPointType.TP_SERIAL_2;
            }
            return connectPointType;
        }
        #endregion

        #region 6xphのチェック機能
        #region 親機チェック
#if (!P3_0X_OLD_YASASHII_CHECK)
        private bool IsHeadUnit(QnXBitmap bitmap, bool bIncludeRedundant)
        {
            // navi以外は
            if ((Int64)MSFDefServiceMgr.APPTYPE_NAVI != GetAppType())
            {
                return false;
            }

            if (bitmap == null)
            {
                return false;
            }

            IBaseShapeIF bitmapIF = bitmap;
            if (bitmapIF == null)
            {
                return false;
            }

            SCUnit scUnit = bitmap.BizService.PartsAttributes.GetObject() as SCUnit;
            if (scUnit == null)
            {
                return false;
            }

            SCPropertyProfile profile = ((SCObject)scUnit).GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
            if (profile == null)
            {
                return false;
            }

            ProfileQnXConfigUnitInfo qnxProfile = bitmapIF.BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            if (qnxProfile == null)
            {
                return false;
            }

            if (bIncludeRedundant && (Int64)ToolDefine.NEED_SAME_MODULE == qnxProfile.PairingSameModule)
            {
                return true;
            }

            if (ToolDefine.HEADUNIT_DEVICE_MODEL == profile.FormName &&
                ToolDefine.HEADUNIT_VENDOR_CODE == (Int32)profile.VendorCode &&
                ToolDefine.HEADUNIT_VENDOR_CODE_TYPE == (Int32)profile.VendorCodeType)
            {
                // デバイスキーチェック
                return true;
            }

            return false;
        }
#endif
        #endregion

        #region SSCPUチェック
#if (!P3_09_OLD_CPU_CHECK)
        private bool CanAllocateCPUUnit(QnXBaseUnitBitmap nodeBaseUnit, QnXBitmap nodeCPUUnit, ref List<string> strParaListExt)
        {
            bool bCanAllocate = true;
            strParaListExt.Clear();

            // navi以外は判定しない
            if ((Int64)MSFDefServiceMgr.APPTYPE_NAVI != GetAppType())
            {
                return true;
            }

            if (nodeBaseUnit == null)
            {
                return false;
            }

            QnXPartsBaseUnit baseUnit = (QnXPartsBaseUnit)nodeBaseUnit.BizService;
            if (baseUnit == null)
            {
                return false;
            }

            if (nodeCPUUnit == null)
            {
                // CPU以外なので配置可能
                return true;
            }
            QnXPartsUnit unit = nodeCPUUnit.BizService as QnXPartsUnit;
            if (unit == null)
            {
                // CPU以外なので配置可能
                return true;
            }
            if (!unit.IsCPUUnit())
            {
                // CPU以外なので配置可能
                return true;
            }

            bool bIncludeRedundant = true;
            bool bHeadUnit = IsHeadUnit(nodeCPUUnit, bIncludeRedundant);

            foreach (Node node in baseUnit.GetAllAllocatedUnit())
            {
                QnXBitmap nodeQnx = node as QnXBitmap;
                if (nodeQnx == null)
                {
                    continue;
                }

                // 配置は、CPUか
                QnXPartsUnit unitAllocated = nodeQnx.BizService as QnXPartsUnit;
                if (unitAllocated == null)
                {
                    continue;
                }
                if (!unitAllocated.IsCPUUnit())
                {
                    continue;
                }

                // CPU配置で自分自身ではないか
                if ((object)nodeQnx.nodeLinkNode == (object)nodeCPUUnit)
                {
                    continue;
                }

                bool bHeadUnitOther = false;
                bHeadUnitOther = IsHeadUnit(nodeQnx, bIncludeRedundant);

                if (bHeadUnit && !bHeadUnitOther)
                {
                    bCanAllocate = false;
                }
                else if (bHeadUnit && bHeadUnitOther)
                {
                    bCanAllocate = true;
                }
                else if (!bHeadUnit && bHeadUnitOther)
                {
                    bCanAllocate = false;
                }
                else if (!bHeadUnit && !bHeadUnitOther)
                {
                    bCanAllocate = true;
                }

                if (!bCanAllocate)
                {
                    int index = nodeBaseUnit.Slots.IndexOf(nodeQnx.Slot);
                    SlotInfo slotInfo = baseUnit.GetSlotInfoByIndex(index);

                    if (SlotType.CPU == slotInfo.SlotType)
                    {
                        strParaListExt.Add(MSGResources.IDS_ERR_QNX_CHECK_CPU_SLOT);
                    }
                    else
                    {
                        int slotNo = baseUnit.GetSlotNumberFromIndex(index);
                        string strSlotNo = MSGResources.IDS_ERR_QNX_CHECK_SLOT_NO + string.Format("{0}", slotNo);
                        strParaListExt.Add(strSlotNo);
                    }

                    string strCPU1 = unitAllocated.PartsAttributes.UnitTypeName;
                    strParaListExt.Add(strCPU1);
                    string strCPU2 = unit.PartsAttributes.UnitTypeName;
                    strParaListExt.Add(strCPU2);
                    break;
                }
            }

            return bCanAllocate;
        }
#endif
        #endregion

        #region 0s系の4次元情報獲得
        private long GetAppType()
        {
            return (Model as QnXModel).QnXControlDiagram.GetAppType();
        }
        #endregion
        #endregion
    }
}
