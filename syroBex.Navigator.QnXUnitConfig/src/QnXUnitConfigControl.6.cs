/*
 * Fills the QnXDataManager caches with a unit's shared list info, profile info, parameters and
 * bitmap. It also walks a unit's connected-unit list to register or build related units, resolving
 * the generic QnX series value by matching the connected profile name against the list text. I/O
 * start addresses and object IDs come from events whose handlers return values and an error code,
 * and a nonzero code becomes an ExternalNotifyException. Changed nodes are queued in the model's
 * UpdateNodeCollection: AutoSettingIOPoint queues only after SetIOPoint reports success, and
 * AllocateToBaseUnitAfterReplace queues, then runs ModifyObjects and SetCPUNumber, once a slot
 * connection succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.QnXUnitConfig.Data;
using syroBex.Navigator.QnXUnitConfig.Interface;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.QnXUnitConfig.Data.Factory;


namespace syroBex.Navigator.QnXUnitConfig
{
    #region [H.User control Interface]
    /// <summary>
    /// [定数]UserControl共通クラスのinterface
    /// </summary>
    public partial class QnXUnitConfigControl : BaseUnitConfigControl,
    IQnXUserControlDiagram, IBaseUserControlDiagram,
    IQnXMenuExternalNotify, IBaseMenuExternalNotify,
    IQnXEventExternalNotify, IBaseExternalNotify
    {
        #region ユニット情報配置関連関数

        /// <summary>
        /// 指定のユニットの情報要求（収納場所などのレイヤー情報を含む）
        /// </summary>
        /// <param name="unitKey">ユニットキー</param>
        protected virtual void SetCreateUnitInfo(UnitKey unitKey, bool bProfileUnit,
            SCObject objNotProfile)
        {
            // The cache is checked first; only when it misses and no non-profile object is given
            // is the diagram asked, so a unit backed by objNotProfile never triggers that lookup.
            SharedUnitListAllInfo sharedUnitListAllInfo = QnXDataManager.GetUnitListAllInfo(unitKey);
            // QnXユニットの場合、base.GetUnitListAllInfo(unitKey, bProfileUnit);はnullになります。
            //              見つからない場合、取得する必要がなくて、base.GetUnitListAllInfo(unitKey, bProfileUnit)も実行しない。
            if (null == sharedUnitListAllInfo && null == objNotProfile)
            {
                // A result found here is cached under the key, so later calls for the same unit
                // hit the cache lookup above instead.
                sharedUnitListAllInfo = configModel.UserControlDiagram.GetUnitListAllInfo(unitKey, bProfileUnit);
                if (null != sharedUnitListAllInfo)
                {
                    QnXDataManager.SharedUnitListAllInfo.Add(unitKey, sharedUnitListAllInfo);

                    // The type key is rebuilt from series, class, detail and type only, so the
                    // comparison with the bus-cable code ignores vendor, form name and version.
                    UnitType unitTp = new UnitType(unitKey.Series, unitKey.Class, unitKey.ClassDetail, unitKey.Type);
                    // A4BUSCABLEの場合
                    if (unitTp.GetUnitKey() == MSFDefServiceMgr.OBJ_TY_X_BUSCABLE)
                    {
                        // For the bus cable the key's four type fields are overwritten with those
                        // of the XC06B type, the info is fetched again for that type and cached
                        // under the changed key; every later step in this method, including the
                        // profile and image lookups, then works on the rewritten key.
                        UnitType unitCableTp = new UnitType(MSFDefServiceMgr.OBJ_TY_X_XC06B);
                        unitKey.Series = unitCableTp.Series;
                        unitKey.Class = unitCableTp.Class;
                        unitKey.ClassDetail = unitCableTp.ClassDetail;
                        unitKey.Type = unitCableTp.Type;

                        sharedUnitListAllInfo = configModel.UserControlDiagram.GetUnitListAllInfo(unitKey, bProfileUnit);
                        // UnitKeyは変わったら、SharedUnitListAllInfoを再登録する。
                        QnXDataManager.SharedUnitListAllInfo.Add(unitKey, sharedUnitListAllInfo);
                    }
                }
            }

            if (null != sharedUnitListAllInfo)
            {
                string strObjectName = string.Empty;
                // The related-object entry may be absent; strObjectName then stays empty and no
                // name update is sent.
                SharedUnitInfo ui = sharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNIT_SPECIFIC_RELATED_OBJECT);

                if (null != ui)
                {
                    strObjectName = ui.StringValue;
                }

                //StringValueはstrObjectName = ""場合、取得できない。
                if (string.Empty != strObjectName)
                {
                    // Repeatedly different object id.
                    QnXModel curmodel = configModel as QnXModel;
                    // Hands the related object name and unit key to the model's TrinityCommon in
                    // QNX_SERIES_UPDATE_OBJECTNAME mode; the result object is passed by ref.
                    UnitResult res = new UnitResult();
                    res.m_eMode = KindMode.QNX_SERIES_UPDATE_OBJECTNAME;
                    res.m_strObjectName = strObjectName;
                    res.m_unitKey = unitKey;
                    curmodel.UtilitiesManager.TrinityCommon(ref res);
                }
            }

            string strUnitImageFullPath = string.Empty;
            // Profile units take their data and image path from the profile; other units take the
            // image from the shared list info and must already have a QnXUnitInfo.
            if (true == bProfileUnit)
            {
                ProfileQnXConfigUnitInfo profileUnitInfo = null;
                // With a non-profile object no profile info is read, so profileUnitInfo stays null
                // for the rest of this branch.
                if (null == objNotProfile)
                {
                    profileUnitInfo = GetQnXConfigUnitInfo(unitKey);

                    //ModelNumberオフラインにModelNumberCategoryファイルのワード設定により、DeviceCategoryIDのON/OFF変更する
                    profileUnitInfo.DeviceCategoryID = ChangeCategoryID(unitKey, profileUnitInfo);
                }

                //=========================================================
                //      ProfileQnXConfigUnitInfo
                //=========================================================
                if (false == QnXDataManager.ProfileQnXConfigUnitInfo.ContainsKey(unitKey))
                {
                    // A new key is added even if profileUnitInfo is null; an existing entry is
                    // replaced only by freshly read profile info, so a later call with
                    // objNotProfile keeps it.
                    QnXDataManager.ProfileQnXConfigUnitInfo.Add(unitKey, profileUnitInfo);
                }
                else
                {
                    if (null == objNotProfile)
                    {
                        QnXDataManager.ProfileQnXConfigUnitInfo[unitKey] = profileUnitInfo;
                    }
                }

                //=========================================================
                //      ProfileQnXConfigUnitParameter
                //=========================================================
                ProfileQnXConfigUnitParameter parameter = null;
                // Parameters are read for profile units whether or not objNotProfile is given, and
                // a null result leaves any cached entry untouched.
                parameter = GetQnXConfigUnitParameter(unitKey);

                if (null != parameter)
                {
                    if (false == QnXDataManager.ProfileQnXConfigUnitParameter.ContainsKey(unitKey))
                    {
                        QnXDataManager.ProfileQnXConfigUnitParameter.Add(unitKey, parameter);
                    }
                    else
                    {
                        QnXDataManager.ProfileQnXConfigUnitParameter[unitKey] = parameter;
                    }
                }

                // The image path is set only from profile info; with objNotProfile it stays empty,
                // which the image step at the end of the method handles by sizing from the object.
                if (null == objNotProfile)
                {
                    strUnitImageFullPath = profileUnitInfo.GraphicsFilePath;
                    QnXDataManager.AddUnitInfo(unitKey, profileUnitInfo);
                }
                else
                {
                    QnXDataManager.AddNotProfileUnitInfo(unitKey, objNotProfile);
                }

                // For AnyWireASLINK units the cached unit info loses its connected unit list and
                // object IDs and gets ObjectSubInfo -1; both AppType branches apply the same three
                // assignments.
                if (true == QnXDataManager.IsAnyWireASLINK(profileUnitInfo, objNotProfile))
                {
                    if (AppType == MSFDefServiceMgr.APPTYPE_GXW3 ||
                        AppType == MSFDefServiceMgr.APPTYPE_CWC)
                    {
                        QnXDataManager.GetUnitInfo(unitKey).ConnectedUnitList = null;
                        QnXDataManager.GetUnitInfo(unitKey).ConnectedObjectIDArray = null;
                        QnXDataManager.GetUnitInfo(unitKey).ObjectSubInfo = -1;
                    }
                    else
                    {
                        QnXDataManager.GetUnitInfo(unitKey).ConnectedUnitList = null;
                        QnXDataManager.GetUnitInfo(unitKey).ConnectedObjectIDArray = null;
                        QnXDataManager.GetUnitInfo(unitKey).ObjectSubInfo = -1;
                    }
                }
            }
            else
            {
                // This branch expects sharedUnitListAllInfo to be non-null and to carry a
                // UNIT_IMAGE_MSF entry.
                strUnitImageFullPath = sharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNIT_IMAGE_MSF).StringValue;
                QnXUnitInfo unitInfo = QnXDataManager.GetUnitInfo(unitKey);

                // A non-profile unit must already be registered in QnXDataManager; otherwise
                // ArgumentOutOfRangeException is thrown.
                if (null == unitInfo)
                {
                    throw new ArgumentOutOfRangeException();
                }

                // Related units are processed only when the unit names a connected profile.
                if (!string.IsNullOrEmpty(unitInfo.ConnectedProfileName))
                {
                    List<uint> robotUnitList = new List<uint>();

                    // Iterates the registered unit's ConnectedUnitList; UnitType splits each value
                    // into series, class, detail and type for a temporary key.
                    foreach (uint uiValue in QnXDataManager.GetUnitInfo(unitKey).ConnectedUnitList)
                    {
                        UnitType ut = new UnitType(uiValue);

                        UnitKey tmpKey = new UnitKey();
                        tmpKey.Series = ut.Series;
                        tmpKey.Class = ut.Class;
                        tmpKey.ClassDetail = ut.ClassDetail;
                        tmpKey.Type = ut.Type;

                        SharedUnitListAllInfo relationSharedUnitListAllInfo = null;
                        //Robot=True
                        bool isRobotPart = false;

                        // The generic series value stands for any robot unit: class, detail and
                        // type are widened to Filter.EGETALL, and the match is made by profile name
                        // against the list text.
                        if (MSFDefServiceMgr.OBJ_SR_X_QNX == uiValue)
                        {
                            tmpKey.Class = (int)Filter.EGETALL;
                            tmpKey.ClassDetail = (int)Filter.EGETALL;
                            tmpKey.Type = (int)Filter.EGETALL;
                            List<SharedUnitListAllInfo> sharedRelationInfos = base.GetUnitListAllInfo(tmpKey);
                            // The first entry whose Text equals ConnectedProfileName is taken;
                            // with no match the value is skipped by the null check below.
                            foreach (SharedUnitListAllInfo sharedUnitInfo in sharedRelationInfos)
                            {

                                if (unitInfo.ConnectedProfileName == sharedUnitInfo.Text)
                                {
                                    relationSharedUnitListAllInfo = sharedUnitInfo;
                                    isRobotPart = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Other values are looked up directly as non-profile units.
                            relationSharedUnitListAllInfo = base.GetUnitListAllInfo(tmpKey, false);
                        }

                        if (null != relationSharedUnitListAllInfo)
                        {
                            // The temporary key is completed from the list info, replacing any
                            // EGETALL placeholders with the actual class, detail and type, so the
                            // cache key and the unit info key name one concrete unit.
                            tmpKey.VendorCodeType = (int)relationSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDER_CODE_TYPE).NumericValue;
                            tmpKey.VendorCode = (int)relationSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDER_CODE).NumericValue;
                            tmpKey.FormName = relationSharedUnitListAllInfo.Text;
                            tmpKey.UnitConfigurationID = relationSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNITCONFIGURATIONID).StringValue;
                            tmpKey.UnitVersion = relationSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNITVERSION).StringValue;
                            tmpKey.Class = relationSharedUnitListAllInfo.Class;
                            tmpKey.ClassDetail = relationSharedUnitListAllInfo.ClassDetail;
                            tmpKey.Type = relationSharedUnitListAllInfo.Type;
                            tmpKey.Series = relationSharedUnitListAllInfo.Series;

                            // The first registration of a related key is kept; later units
                            // connecting to the same key reuse it.
                            if (false == QnXDataManager.SharedUnitListAllInfo.ContainsKey(tmpKey))
                            {
                                QnXDataManager.SharedUnitListAllInfo.Add(tmpKey, relationSharedUnitListAllInfo);
                            }

                            // relationUnitInfo is read before the branch below; the
                            // BASIC_IMAGE_DISPLAY != 1 path writes to it, so that path needs an
                            // existing entry.
                            QnXUnitInfo relationUnitInfo = ((QnXUnitConfigDataManager)DataManager).GetUnitInfo(tmpKey);

                            // Builds a second key from the same nine fields; only this copy gets
                            // Robot set below, so tmpKey and the robot key stay distinct entries.
                            UnitKey tmpKeyHiddenline = new UnitKey(tmpKey.Series, tmpKey.Class, tmpKey.ClassDetail,
                                                                  tmpKey.Type, tmpKey.VendorCodeType, tmpKey.VendorCode,
                                                                  tmpKey.FormName, tmpKey.UnitConfigurationID,
                                                                  tmpKey.UnitVersion);

                            // A BASIC_IMAGE_DISPLAY value other than 1 uses the list image as is,
                            // without resizing; the value 1 reads the profile graphics, registers
                            // the unit and resizes its bitmap.
                            if (relationSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.BASIC_IMAGE_DISPLAY).NumericValue != 1)
                            {
                                relationUnitInfo.DefaultImageFilePath = relationSharedUnitListAllInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNIT_IMAGE_MSF).StringValue;
                                if (System.IO.File.Exists(relationUnitInfo.DefaultImageFilePath))
                                {
                                    QnXDataManager.LoadBitmapResource(relationUnitInfo.DefaultImageFilePath);
                                    QnXDataManager.SetBitmapSize(tmpKey, objNotProfile);
                                }
                            }
                            else
                            {
                                // GetQnXConfigUnitInfo reads the related unit's profile; its
                                // graphics file is loaded, resized and sized only if it exists on
                                // disk.
                                ProfileQnXConfigUnitInfo profileRelationUnitInfo = GetQnXConfigUnitInfo(tmpKey);
                                //ロボットのプロファイルのモデル図の情報を取得し
                                string strRelationUnitImageFullPath = profileRelationUnitInfo.GraphicsFilePath;
                                // Robot parts are registered twice, under tmpKey and under the
                                // Robot-flagged copy, both holding the same profile info.
                                QnXDataManager.AddUnitInfo(tmpKey, profileRelationUnitInfo);
                                if (isRobotPart)
                                {
                                    tmpKeyHiddenline.Robot = true;
                                    QnXDataManager.AddUnitInfo(tmpKeyHiddenline, profileRelationUnitInfo);
                                }

                                // Profile info for the related key is added only if absent, unlike
                                // the owning unit's entry, which is replaced on each profile read.
                                if (false == QnXDataManager.ProfileQnXConfigUnitInfo.ContainsKey(tmpKey))
                                {
                                    QnXDataManager.ProfileQnXConfigUnitInfo.Add(tmpKey,
                                                                                 profileRelationUnitInfo);
                                }

                                if (true == System.IO.File.Exists(strRelationUnitImageFullPath))
                                {
                                    QnXDataManager.LoadBitmapResource(strRelationUnitImageFullPath);
                                    ResizeImage(tmpKey);
                                    QnXDataManager.SetBitmapSize(tmpKey, objNotProfile);
                                }
                            }

                            // Repeatedly different object id.
                            QnXModel curmodel = configModel as QnXModel;
                            // The name update carries the robot key for robot parts and the plain
                            // key otherwise, with ConnectedProfileName as object name and the
                            // owning unit's key in m_unitRobotKey.
                            UnitResult res = new UnitResult();
                            res.m_eMode = KindMode.QNX_SERIES_UPDATE_OBJECTNAME;
                            if (isRobotPart)
                            {
                                res.m_unitKey = tmpKeyHiddenline;
                            }
                            else
                            {
                                res.m_unitKey = tmpKey;
                            }
                            res.m_strObjectName = unitInfo.ConnectedProfileName;
                            res.m_unitRobotKey = unitKey;
                            curmodel.UtilitiesManager.TrinityCommon(ref res);
                        }
                    }
                }

                // Stored even when empty; for non-profile units the list image path becomes the
                // default image.
                unitInfo.DefaultImageFilePath = strUnitImageFullPath;
            }

            // An existing file is loaded and, for profile units only, resized before sizing; an
            // empty path with a non-profile object is sized from that object; otherwise only rack,
            // fence, fan and expansion-base units are sized.
            if (System.IO.File.Exists(strUnitImageFullPath))
            {
                QnXDataManager.LoadBitmapResource(strUnitImageFullPath);

                if (true == bProfileUnit)
                {
                    ResizeImage(unitKey);
                }

                QnXDataManager.SetBitmapSize(unitKey, objNotProfile);
            }
            else if (strUnitImageFullPath == string.Empty && null != objNotProfile)
            {
                QnXDataManager.SetBitmapSize(unitKey, objNotProfile);
            }
            else
            {
                // GetUnitInfo must return an entry here; with a missing file and no non-profile
                // object, other unit types are left unsized.
                ObjectType eObjType = QnXDataManager.GetUnitInfo(unitKey).ObjectType;
                //画像がない場合サイズを0に設定しますので、bitmap　を作成できない。
                //よって、CheckResult　を実行できない。
                //SetShapeModeLabel内のbitmap.LoadFromFileを行わない場合イメージはないので
                //強制的にここでSetBitmapSizeを行う
                if (ObjectType.RACK == eObjType ||
                    ObjectType.FENCE_UNIT == eObjType ||
                    ObjectType.FAN_UNIT == eObjType ||
                    ObjectType.EXPANSION_BASE == eObjType)
                {
                    ResizeImage(unitKey);
                    QnXDataManager.SetBitmapSize(unitKey, objNotProfile);
                }
            }
        }

        #endregion

        #region AutoSettingIOPoint 関連

        /// <summary>
        /// 入出力先頭を自動設定を行う
        /// </summary>
        /// <param name="node">位置確認対象のノード</param>
        protected override void AutoSettingIOPoint(Node node)
        {
            // Only units placed on a base (nonzero ObjectIDOfBaseUnit) get an automatic start
            // address; non-SCUnit shapes and loose units return at once.
            SCUnit objectData = GetSCObject(node) as SCUnit;

            if (null == objectData || objectData.ObjectIDOfBaseUnit == 0)
            {
                return;
            }

            // CPU自身の入出力は自動設定しない
            // CPU配下のユニットと接続している場合は配下ユニットの上に置いた時に入出力自動設定を行う
            if (true == (((IBaseShapeIF)node).BizService as QnXPartsUnit).IsCPUUnit())
            {
                return;
            }

            // ユニットキーにシリーズ情報が含まれているのでそこからとる
            UnitKey unitKey = new UnitKey();
            // The type fields below come from the object data, while form name, vendor codes and
            // configuration ID come from this key.
            unitKey = (((IBaseShapeIF)node).BizService.PartsAttributes as QnXPartsAttributes).UnitKey;

            // The numeric type fields are narrowed to ushort and the connect point type is NOCARE.
            var targetInfoEx = new UnitSpecificInfoEx();
            targetInfoEx.UnitSeries = (ushort)objectData.UnitSeries;
            targetInfoEx.UnitClass = (ushort)objectData.UnitClass;
            targetInfoEx.UnitClassDetail = (ushort)objectData.UnitClassDetail;
            targetInfoEx.UnitType = (ushort)objectData.UnitType;
            targetInfoEx.ObjectID = objectData.ObjectID;
            targetInfoEx.ObjectType = objectData.ObjectType;
            targetInfoEx.ConnectPointType = ConnectPointType.NOCARE;
            targetInfoEx.FormName = unitKey.FormName;
            targetInfoEx.VendorCodeType = (uint)unitKey.VendorCodeType;
            targetInfoEx.VendorCode = (uint)unitKey.VendorCode;
            targetInfoEx.UnitConfigurationID = unitKey.UnitConfigurationID;

            // SetIOPoint sets isSuccess only when it wrote a new StartIO; an overflow reset to 0
            // leaves it false, so the node is not queued for the update.
            bool isSuccess = false;
            SetIOPoint(objectData, targetInfoEx, ref isSuccess);

            //ユニットの自動設定が成功した場合
            //データベースを更新When Model Changes
            if (!isSuccess)
            {
                return;
            }
            ((NodeCollection)configModel.UpdateNodeCollection).Add(node);
        }

        #endregion

        #region 関連ユニット情報設定関連関数

        /// <summary>
        /// 関連ユニットを作り、追加していく。
        /// </summary>
        /// <param name="factory">パーツファクトリ</param>
        /// <param name="addNodeCollection">キャンバスに配置するNodeCollection</param>
        protected void CreateNodes(QnXUnitConfigPartsFactory factory,
                                   NodeCollection addNodeCollection)
        {
            // Nothing is built without both a factory and a collection.
            if (null == addNodeCollection ||
                null == factory)
            {
                return;
            }

            //利用可能なユニットの場合
            //PartsFactoryを使用して、指定の情報から関連ユニットが配置できるかどうか判断する。
            //配置できないユニットは配置しない。
            List<uint> connectedUnitList = new List<uint>();
            // The connected unit list, object name and connected profile name all come from the
            // first node; its connected list drives every node built below.
            connectedUnitList = ((IBaseShapeIF)addNodeCollection.First).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
            string strObjectName = ((IBaseShapeIF)addNodeCollection.First).BizService.PartsAttributes.SCObject.ObjectName;
            string strConnectProfileName = ((IBaseShapeIF)addNodeCollection.First).BizService.PartsAttributes.SpecificUnitInfo.ConnectedProfileName;

            if (null != connectedUnitList && connectedUnitList.Count > 0)
            {
                foreach (uint uiValue in connectedUnitList)
                {
                    // Each connected value becomes a key; the generic QnX series value is widened
                    // to EGETALL so every unit of that series is listed.
                    UnitType ut = new UnitType(uiValue);

                    UnitKey tmpKey = new UnitKey();
                    tmpKey.Series = ut.Series;
                    tmpKey.Class = ut.Class;
                    tmpKey.ClassDetail = ut.ClassDetail;
                    tmpKey.Type = ut.Type;

                    if (MSFDefServiceMgr.OBJ_SR_X_QNX == uiValue)
                    {
                        tmpKey.Class = (int)Filter.EGETALL;
                        tmpKey.ClassDetail = (int)Filter.EGETALL;
                        tmpKey.Type = (int)Filter.EGETALL;
                    }


                    List<SharedUnitListAllInfo> sharedUnitInfos = base.GetUnitListAllInfo(tmpKey);
                    SharedUnitListAllInfo sharedUnitInfo = null;

                    // With exactly one candidate it is used directly; with any other count the
                    // entry whose Text equals the connected profile name is chosen, e.g. three
                    // listed units whose second Text matches give the second.
                    if (sharedUnitInfos.Count != 1)
                    {
                        foreach (SharedUnitListAllInfo infoValue in sharedUnitInfos)
                        {
                            if (infoValue.Text == strConnectProfileName)
                            {
                                sharedUnitInfo = infoValue;
                                break;
                            }
                        }
                    }
                    else
                    {
                        sharedUnitInfo = sharedUnitInfos[0];
                    }

                    // The key is filled in full from the chosen entry, replacing any EGETALL
                    // placeholders.
                    tmpKey.FormName = sharedUnitInfo.Text;
                    tmpKey.UnitConfigurationID = sharedUnitInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNITCONFIGURATIONID).StringValue;
                    tmpKey.UnitVersion = sharedUnitInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNITVERSION).StringValue;
                    tmpKey.Class = sharedUnitInfo.Class;
                    tmpKey.ClassDetail = sharedUnitInfo.ClassDetail;
                    tmpKey.Type = sharedUnitInfo.Type;
                    tmpKey.Series = sharedUnitInfo.Series;
                    tmpKey.VendorCodeType = (int)sharedUnitInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDER_CODE_TYPE).NumericValue;
                    tmpKey.VendorCode = (int)sharedUnitInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDER_CODE).NumericValue;

                    NodeCollection createdNodeCollection;
                    // Robot units are created with true and the Robot-flagged copy of the key;
                    // other units pass false and the same key twice.
                    if (MSFDefServiceMgr.OBJ_SR_X_QNX == uiValue)
                    {
                        //画像配置
                        UnitKey tmpRobotKey = new UnitKey(tmpKey.Series, tmpKey.Class, tmpKey.ClassDetail,
                                                          tmpKey.Type, tmpKey.VendorCodeType, tmpKey.VendorCode,
                                                          tmpKey.FormName, tmpKey.UnitConfigurationID,
                                                          tmpKey.UnitVersion);

                        tmpRobotKey.Robot = true;

                        createdNodeCollection = factory.CreateNodes(tmpKey, true, tmpRobotKey);
                    }
                    else
                    {

                        createdNodeCollection = factory.CreateNodes(tmpKey, false, tmpKey);
                    }

                    if (null != createdNodeCollection)
                    {
                        // A lone expansion-base bitmap takes the first node's object name and is
                        // inserted at index 0 so it comes before the existing nodes; every other
                        // result is appended in order.
                        if (null != createdNodeCollection &&
                            1 == createdNodeCollection.Count &&
                            createdNodeCollection.First is QnXBitmap)
                        {
                            QnXBitmap node = createdNodeCollection.First as QnXBitmap;

                            if (ObjectType.EXPANSION_BASE == node.UserObjectType)
                            {
                                ((IBaseShapeIF)createdNodeCollection.First).BizService.PartsAttributes.SCObject.ObjectName = strObjectName;

                                addNodeCollection.Insert(0, createdNodeCollection.First);
                            }
                            else
                            {
                                addNodeCollection.AddRange(createdNodeCollection);
                            }
                        }
                        else
                        {
                            addNodeCollection.AddRange(createdNodeCollection);
                        }
                    }
                }
            }
        }
        
        #endregion

        #region イベント通知関連関数

        #region 共通設定


        /// <summary>
        /// 入出力自動設定
        /// </summary>
        /// <param name="objectData">domain object</param>
        /// <param name="targetInfoEx">特定ユニット情報(追加対象)</param>
        /// <param name="isUpdateObject">[OUT]自動設定を実行した場合 true</param>
        protected virtual void SetIOPoint(SCUnit objectData, UnitSpecificInfoEx targetInfoEx, ref bool isUpdateObject)
        {
            // Reset first so every early return reports no update.
            isUpdateObject = false;

            // Objects with ObjectID 0 are skipped.
            if (0 == objectData.ObjectID)
            {
                return;
            }

            // The handler gets the base's object ID, the unit to add and its slot number; IOPoint
            // and ErrorCode come back in the same args object.
            GetIOPointOfAutoSettingExEventArgs eventArgs = new GetIOPointOfAutoSettingExEventArgs()
            {
                ObjectID = objectData.ObjectIDOfBaseUnit,
                TartgetUnitInfoEx = targetInfoEx,
                AddSlotPos = (uint)objectData.SlotNumber
            };

            OnGetIOPointOfAutoSettingExEvent(eventArgs);
            // A nonzero error code aborts with ExternalNotifyException carrying 24847 before any
            // parameter is changed.
            if (0 != eventArgs.ErrorCode)
            {
                // エラーコード
                throw new ExternalNotifyException(eventArgs.ErrorCode, 24847);
            }
            uint ioPoint = eventArgs.IOPoint;

            // 追加対象のパラメータ情報（デバイス点数取得のため）
            SCParameterUnit parameterUnitTarget = objectData.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
            if (null == parameterUnitTarget)
            {
                return;
            }
            // ioTargetCount is the number of I/O points the unit occupies, used to check that
            // start plus size stays within 4096.
            uint ioTargetCount = (uint)parameterUnitTarget.IOPoint;

            // uint.MaxValue marks that the unit was not found; in the default unchecked context
            // the cast stores its low 16 bits, 0xFFFF, and it still counts as an update.
            if (uint.MaxValue == ioPoint)
            {
                // 指定のユニットが見つからなかった
                parameterUnitTarget.StartIO = (ushort)ioPoint;
                isUpdateObject = true;
            }
            else if ((ioPoint + ioTargetCount) > 4096 ||
                       ioPoint >= 4096)
            {
                // 全点数オーバー
                if (ObjectType.EXPANSION_BASE != targetInfoEx.ObjectType &&
                    ObjectType.FENCE_UNIT != targetInfoEx.ObjectType &&
                    ObjectType.SLOT_UNIT != targetInfoEx.ObjectType)
                {
                    //丸め込み
                    DataManager.ErrorMessageManager.ShowErrorMessageBox(4105);
                }
                // Example: ioPoint 4064 with 64 points gives 4128 > 4096, so StartIO becomes 0 and
                // isUpdateObject stays false; ioPoint 4032 with 64 points gives exactly 4096 and
                // passes. The message box is skipped for expansion base, fence and slot units.
                parameterUnitTarget.StartIO = 0;
            }
            else if (0 <= ioPoint)
            {

                // Here ioPoint + ioTargetCount is at most 4096, so ioPoint fits the ushort StartIO
                // without loss.
                parameterUnitTarget.StartIO = (ushort)ioPoint;
                isUpdateObject = true;
            }
        }


        #endregion

        #region ObjectID関連

        /// <summary>
        /// ObjectIDをセットする。
        /// </summary>
        /// <param name="nodeCollection">ObjectIDをセットするNodeCollectiｏｎ</param>
        /// <param name="dicAllocationInfo">割り当て情報（旧ObjectID、新ObjectID）</param>
        protected void GetObjectID(NodeCollection nodeCollection, ref Dictionary<uint, uint> dicAllocationInfo)
        {
            // 引数が無い場合は、例外
            if (null == nodeCollection)
            {
                throw new ArgumentNullException();
            }

            // NodeCollectionの数分のSCIDEventArgsのリストを作る
            SCIDEventArgs eventArgs = new SCIDEventArgs();
            // The number of IDs requested comes from GetSelectNodesCount, not from the raw node
            // count; the handler returns unused IDs in IDList.
            NodeCollection selectNodesCount = GetSelectNodesCount(nodeCollection);
            eventArgs.ListCount = selectNodesCount.Count;

            // アサインプロジェクト名に空の文字列をセットする
            AssignProjectList.Clear();

            // Raised after AssignProjectList is cleared, so the handler starts from an empty list.
            OnGetObjectIDEvent(eventArgs);

            // 異常が発生した場合
            if (0 != eventArgs.ErrorCode)
            {
                // The error is logged before ExternalNotifyException with 24844 is thrown; no ID
                // has been assigned at that point.
                TraceLog.LogOutput(eventArgs.ErrorCode, TraceType.ERROR);
                throw new ExternalNotifyException(eventArgs.ErrorCode, 24844);
            }

            // メインコントローラよりプロジェクト内で使用されていないオブジェクトIDを取得する。
            List<uint> unuseObjectIDList = eventArgs.IDList;

            //ベースがあるか?
            bool hasBaseUnit = HasAllocatedBaseUnit(nodeCollection);
            // index advances only for non-text nodes, so IDList is consumed in node order skipping
            // BaseText; it must hold at least one ID per such node.
            int index = 0;
            // ObjectIDをセット
            foreach (Node tmpNode in nodeCollection)
            {
                if (tmpNode is BaseText)
                {
                    continue;
                }
                uint uiObjectId = ((IBaseShapeIF)tmpNode).BizService.PartsAttributes.GetObject().ObjectID;
                // A node with an existing ID gets an old-to-new entry, except that without a base
                // unit an unchanged ID is left out: old 5 to new 5 is recorded only when a base
                // unit exists, old 5 to new 9 always. Dictionary.Add throws if two nodes share an
                // old ID.
                if (0 != uiObjectId)
                {
                    if (hasBaseUnit || uiObjectId != unuseObjectIDList[index])
                    {
                        dicAllocationInfo.Add(uiObjectId, unuseObjectIDList[index]);
                    }
                }
                //存在しない場合にObjectIDをセットする処理。存在する場合、処理されていない。
                SetObjectID(tmpNode, unuseObjectIDList[index]);
                index++;
            }
        }

        #endregion

        #region 更新通知関連

        /// <summary>
        /// True when the shared info names a related object.
        /// </summary>
        protected bool IsRobotPart(SharedUnitListAllInfo sharedUnitInfo)
        {
            return !string.IsNullOrEmpty(GetRobotRelatedObjectName(sharedUnitInfo));
        }

        /// <summary>
        /// Returns the related-object string, or an empty string when the info, the entry or its
        /// value is missing, so callers need no null checks.
        /// </summary>
        private string GetRobotRelatedObjectName(SharedUnitListAllInfo sharedUnitInfo)
        {
            if (null == sharedUnitInfo)
            {
                return string.Empty;
            }

            SharedUnitInfo ui = sharedUnitInfo.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNIT_SPECIFIC_RELATED_OBJECT);
            if (null != ui && !string.IsNullOrEmpty(ui.StringValue))
            {
                return ui.StringValue;
            }

            return string.Empty;
        }
        #endregion

        #endregion

        #region 画面更新関連関数

        /// <summary>
        /// モデル図の、指定のノード配置、ダイアログ表示などの共通処理
        /// </summary>
        /// <param name="unitObjectIDs">対象のnode（objectID）</param>
        /// <param name="manageModel">対象のモデル図</param>
        /// <param name="manageDiagram">対象のダイアグラム</param>
        protected void UpdateSelectionOnDiagram(List<uint> unitObjectIDs, BaseModel manageModel,
                                                 ref BaseDiagram manageDiagram)
        {
            // With no diagram or model nothing changes, not even the selection.
            if (null == manageDiagram || null == manageModel)
            {
                return;
            }

            //clear selection list
            manageDiagram.Controller.SelectionList.Clear();

            // The selection is already cleared here, so an empty ID list or empty model leaves
            // nothing selected.
            if (null == unitObjectIDs || unitObjectIDs.Count < 1 || manageModel.Nodes.Count < 1)
            {
                return;
            }

            NodeCollection targetNodes = new NodeCollection();
            foreach (uint uiValue in unitObjectIDs)
            {
                // IDs are resolved against the model's nodes in list order and selected together
                // in one AddRange.
                Node dummyNode = GetRealNodeByObjectID(uiValue, manageModel.Nodes);
                targetNodes.Add(dummyNode);
            }

            manageDiagram.Controller.SelectionList.AddRange(targetNodes);
        }

        /// <summary>
        /// ベースユニットに配置しているかどうかを確認するメソッド
        /// </summary>
        /// <param name="targetNode">位置確認対象のノード</param>
        /// <returns>配置しているの場合、true。配置していない、又はIConfig_Obj以外のものはfalse</returns>
        protected bool IsUnitAttachedOnBaseSlot(Node targetNode)
        {
            // Only a shape whose object is an SCUnit with a nonzero ObjectIDOfBaseUnit counts as
            // placed on a base.
            IBaseShapeIF img = targetNode as IBaseShapeIF;
            if (null == img)
            {
                return false;
            }

            SCUnit objectData = img.BizService.PartsAttributes.GetObject() as SCUnit;
            if (null == objectData)
            {
                return false;
            }
            else if (0 == objectData.ObjectIDOfBaseUnit)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ベースユニットに配置処理
        /// </summary>
        /// <param name="replaceNode">置き換え先のノード</param>
        protected bool AllocateToBaseUnitAfterReplace(Node replaceNode, ref QnXModel manageModel)
        {
            bool isSnapToNodeHeight = false;

            QnXBitmap replaceBitmap = replaceNode as QnXBitmap;

            // 置き換え先ノードは接続先スロットがあるか確認する
            BaseSlot dstSlot = manageModel.UtilitiesManager.GetSlotAtNode(replaceNode, out isSnapToNodeHeight);

            // No slot under the node, or a slot not owned by a base unit bitmap, means nothing to
            // attach; this returns true at once and skips the network refresh below.
            if (null == dstSlot ||
                false == ((AnchoringPrimitive)dstSlot).Container is QnXBaseUnitBitmap)
            {
                return true;
            }

            // スロットがあれば、連結できるか確認する
            QnXBaseUnitBitmap baseUnitBitmap = ((AnchoringPrimitive)dstSlot).Container as QnXBaseUnitBitmap;
            // スロット配置先
            int dstSlotnumber = baseUnitBitmap.Slots.IndexOf(dstSlot);

            // Stays false unless both checks pass and TryConnect succeeds; the slot position given
            // to the allocation check is the slot's index in the base's Slots list.
            bool isSuccessAllocationSlotUnit = false;
            // マウント子と親の整合性チェック
            if (manageModel.QnXCheckManager.CheckBaseUnitSeries(baseUnitBitmap, replaceBitmap).ErrorCode == 0)
            {
                // The allocation check runs only after the series check passes, with the base,
                // slot index and node, in CHECKER mode.
                var logicalCheckErrorData = manageModel.QnXCheckManager.CheckBaseUnitAllocation(baseUnitBitmap, dstSlotnumber, replaceBitmap, false, BaseControlTyep.CHECKER);
                if (logicalCheckErrorData.ErrorCode == 0)
                {
                    // Only a successful connection clears the error text, queues the node, saves
                    // the queued changes and renumbers CPUs, in that order.
                    isSuccessAllocationSlotUnit = dstSlot.TryConnect(replaceBitmap);
                    if (true == isSuccessAllocationSlotUnit)
                    {
                        var attribute = ((IBaseShapeIF)replaceNode).BizService.PartsAttributes.SCObject;
                        if (attribute != null)
                        {
                            // モデル整合性チェックエラーメッセージをクリアする
                            attribute.ErrMessage = "";
                        }

                        manageModel.UpdateNodeCollection.Add(replaceBitmap);

                        // ModifyObjects receives the whole UpdateNodeCollection, so nodes queued
                        // earlier are sent along with this one.
                        ModifyObjects(manageModel.UpdateNodeCollection);

                        //CPU番号は1から自動採番。全ユニットのDBは一旦クリアしてAPによって再計算しSet.
                        SetCPUNumber();
                    }
                }
            }

            // The network configuration window is refreshed whenever the flag is set, whether or
            // not the connection succeeded, and the flag is cleared so the refresh runs once.
            if (true == bIsNeedUpdateNetwork)
            {
                UpdateNetworkConfigWindow();
                bIsNeedUpdateNetwork = false;
            }

            // False means a check or the connection failed and the node was not attached.
            return isSuccessAllocationSlotUnit;
        }

        #endregion
    }
    #endregion
}
