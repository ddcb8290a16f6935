/*
 * Builds data objects for diagram parts from catalogue entries. CreateObject looks up the unit
 * info for a key through the data manager and creates the object class for its object type.
 * InitializeObject then copies the key fields, the catalogue initial size and the display name,
 * and flags unit objects other than base units as unallocated. SetProfileProperty adds a profile
 * property only when the caller asks for one. Bus cables are re-keyed to the XC06B Ethernet cable
 * during initialisation and named with their length. CreateObject casts the inherited
 * m_DataManager directly to QnXUnitConfigDataManager, so the manager must be of that type before
 * any call.
 */
using System;
using syroBex.Navigator.Config.MSFData;
using System.Drawing;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Utility;
using System.Text;

namespace syroBex.Navigator.QnXUnitConfig.Data.Factory
{
    /// <summary>
    /// Maps a catalogue unit's object type to its data object and fills it with the catalogue size,
    /// name and the unallocated error.
    /// </summary>
    public class QnXUnitConfigSCObjectFactory : SCObjectFactory
    {
        public QnXUnitConfigSCObjectFactory()
        {
        }

        /// <summary>
        /// Returns null when the key is not in the catalogue or its object type has no case below.
        /// </summary>
        public SCObject CreateObject(UnitKey unitKey, bool bProfileUnit)
        {
            SCObject scObject = null;

            // A null result ends creation before any object is made, so InitializeObject is never
            // reached with missing unit info.
            QnXUnitInfo unitInfo = ((QnXUnitConfigDataManager)m_DataManager).GetUnitInfo(unitKey);
            if (unitInfo == null)
            {
                return null;
            }
            ObjectType objectType = unitInfo.ObjectType;
            // This can be null; only the two network unit cases read it, and both check it first.
            ProfileQnXConfigUnitInfo qnxConfigUnitInfo = ((QnXUnitConfigDataManager)m_DataManager).GetQnXConfigUnitInfo(unitKey);
            switch (objectType)
            {
                // Each case creates a fresh object, and only the network units, the straight line
                // and the network cable get values here before InitializeObject.
                case ObjectType.EBASEUNIT: // ベースユニット
                    scObject = new SCBaseUnit();
                    break;
                case ObjectType.EEXBASEUNIT: // 拡張ベースユニット
                    scObject = new SCExBaseUnit();
                    break;
                case ObjectType.OT_CPUUNIT: // CPUユニット
                    scObject = new SCCPUUnit();
                    break;
                case ObjectType.OT_IOUNIT:
                case ObjectType.OT_POWERUNIT:
                case ObjectType.OT_SPUNIT:
                    // I/O, power and special units share SCUnit and are told apart only by the
                    // object type passed to its constructor.
                    scObject = new SCUnit(objectType);
                    break;
                case ObjectType.ENETWORKUNIT: // ネットワーク情報付
                    {
                        SCNetworkUnit objectInfo = new SCNetworkUnit();
                        // The I/F count is the number of network interface entries in the profile
                        // config, narrowed to short; with no config info the count stays at the
                        // object's default.
                        if (qnxConfigUnitInfo != null)
                        {
                            // I/Fカード数
                            objectInfo.IF = (short)qnxConfigUnitInfo.NetworkIFArray.Count;
                        }
                        scObject = objectInfo;
                        break;
                    }
                case ObjectType.ECPUNETWORKUNIT: // CPU＋ネットワーク情報付
                    {
                        SCCPUNetworkUnit objectInfo = new SCCPUNetworkUnit();
                        if (qnxConfigUnitInfo != null)
                        {
                            // I/Fカード数
                            objectInfo.IF = (short)qnxConfigUnitInfo.NetworkIFArray.Count;
                        }
                        scObject = objectInfo;
                        break;
                    }
                case ObjectType.EASLINKUNIT:
                    scObject = new SCASLINKUnitConfig();
                    break;
                case ObjectType.OT_SYNS_GENERALUNIT:    // 入出力専有ユニットのみ
                    scObject = new SCGeneralUnit();
                    break;
                case ObjectType.ETEXT:
                    scObject = new SCText();
                    break;
                case ObjectType.EBITMAP:
                    scObject = new SCBitmap();
                    break;
                case ObjectType.ELINKFILE:
                    scObject = new SCLinkFile();
                    break;
                case ObjectType.EELLIPSE:
                    scObject = new SCEllipse();
                    break;
                case ObjectType.OT_TEXT_OL:
                    scObject = new SCText(ObjectType.OT_TEXT_OL);
                    break;
                case ObjectType.ESTRAIGHTLINE:
                    {
                        // The default end point is the catalogue initial size measured from the
                        // origin; for example, an initial size of 100 by 20 gives a line from (0,
                        // 0) to (100, 20).
                        SCStraightLine objectInfo = new SCStraightLine()
                        {
                            Point1 = new PointF(0, 0),
                            Point2 = new PointF((float)unitInfo.InitSize.Width, (float)unitInfo.InitSize.Height),
                        };
                        scObject = objectInfo;
                        break;
                    }
                case ObjectType.ENETWORKCABLE:       // ネットワークケーブル
                    {
                        SCNetworkCable objectInfo = new SCNetworkCable();

                        // 補足情報にはＩ／Ｆケーブルの種別がセットされている。
                        objectInfo.NetworkType = (NetworkType)unitInfo.ObjectSubInfo;
                        objectInfo.LineMode = LineMode.LM_ORTHOGONAL;
                        // A default cable runs from the origin to the catalogue initial size;
                        // callers replace these end points with the drawn ones.
                        objectInfo.Point1 = new PointF(0, 0);
                        objectInfo.Point2 = new PointF((float)unitInfo.InitSize.Width, (float)unitInfo.InitSize.Height);
                        scObject = objectInfo;
                        break;
                    }
                case ObjectType.EGOTUNIT:
                    scObject = new SCGOTUnit();
                    break;
                // This type gets a general unit carrying its own object type, while OT_CPUUNIT
                // above gets SCCPUUnit.
                case ObjectType.ECPUUNIT:                    // CPユニット（GXW3上書き用）
                    scObject = new SCGeneralUnit(objectType);
                    break;
            }

            // An unmatched object type leaves scObject null, so nothing is initialised and null is
            // returned.
            if (scObject != null)
            {
                // オブジェクト情報を初期化
                InitializeObject(scObject, unitKey, unitInfo, ((QnXUnitConfigDataManager)m_DataManager).GetUnitListAllInfo(unitKey));

                // Profile data is only attached after initialisation, so it is added alongside the
                // base properties.
                if (bProfileUnit)
                {
                    // プロファイルユニットならプロファイル情報追加
                    SetProfileProperty(scObject, unitKey);
                }
            }

            return scObject;
        }

        /// <summary>
        /// プロファイルプロパティの初期化を行います
        /// </summary>
        protected void SetProfileProperty(SCObject scObject, UnitKey unitKey)
        {
            // プロファイル情報
            SCPropertyProfile propProfile = new SCPropertyProfile();
            propProfile.VendorCodeType = (ulong)unitKey.VendorCodeType;
            propProfile.VendorCode = (ulong)unitKey.VendorCode;
            propProfile.FormName = unitKey.FormName;
            propProfile.UnitConfigurationID = unitKey.UnitConfigurationID;
            propProfile.UnitVersion = unitKey.UnitVersion;
            // Every profile attached here starts out enabled.
            propProfile.ProfileCondition = ProfileCondition.PF_ENABLE;

            // オブジェクトにプロファイル属性情報を登録
            scObject.PropertyInfoArray.Add(propProfile);
        }

        /// <summary>
        /// オブジェクト情報を初期化します
        /// </summary>
        /// <param name="initObject">オブジェクト情報</param>
        /// <param name="unitKey">パーツ情報群</param>
        protected void InitializeObject(SCObject initObject, UnitKey unitKey, QnXUnitInfo unitInfo,
            SharedUnitListAllInfo sharedUnitListAllInfo)
        {
            // Silently leaves the object uninitialised if any input is null.
            if (initObject == null || unitInfo == null || sharedUnitListAllInfo == null)
            {
                return;
            }

            // The key fields are copied first, and the bus cable branch below overwrites them when
            // it re-keys the object.
            initObject.UnitSeries = unitKey.Series;
            initObject.UnitClass = unitKey.Class;
            initObject.UnitClassDetail = unitKey.ClassDetail;
            initObject.UnitType = unitKey.Type;

            // オブジェクト情報設定
            PointF ptStart = initObject.ObjectPoint;
            ptStart.X = 0;
            ptStart.Y = 0;

            // The size comes from the catalogue entry for the original key, even for a bus cable
            // that is re-keyed below.
            initObject.ObjectSize = new SizeF(unitInfo.InitSize); // 指定したサイズを設定
            // A draw order of -1 defers stacking order until later.
            initObject.DrawOrder = -1; // 重ね順は後に

            // The name is the catalogue text; a bus cable replaces it below with a name that
            // includes its length.
            initObject.ObjectName = sharedUnitListAllInfo.Text;

            // ユニットタイプ判定はしない　ここではシンプル汎用か否かだけ
            if (initObject is SCUnit)
            {
                // 汎用ユニットのタイプここじゃないから！
                if (initObject.ObjectType != ObjectType.EBASEUNIT && initObject.ObjectType != ObjectType.EEXBASEUNIT)
                {
                    // Every SCUnit other than a base or extension base unit starts out
                    // unallocated, with this error set at creation.
                    initObject.ErrCode = (uint)ErrorID.ERR_ALLOCATED_UNIT_UNALLOCATED;
                    initObject.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED;
                    var dataManager = m_DataManager as QnXUnitConfigDataManager;
                    if (dataManager != null)
                    {
                        // For the GXW3 application type only the message changes to its GXW3
                        // wording; the error code stays the same.
                        if (MSFDefServiceMgr.APPTYPE_GXW3 == dataManager.Apptype)
                        {
                            initObject.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED_GXW3;
                        }
                    }
                }
            }

            // Only cables whose network type is the bus type are changed; other cables keep their
            // key and catalogue name.
            SCNetworkCable networkObject = initObject as SCNetworkCable;
            // A bus cable is re-keyed as the XC06B Ethernet cable. unitKey is changed in place, so
            // the caller's key is affected only if UnitKey is a reference type.
            if (networkObject != null && NetworkType.EBUS == networkObject.NetworkType)
            {
                var unitType = new UnitType(MSFDefServiceMgr.OBJ_TY_X_XC06B);

                // ベース内なら、イーサネットケーブルに差し替えて初期化
                unitKey.Series = unitType.Series;
                unitKey.Class = unitType.Class;
                unitKey.ClassDetail = unitType.ClassDetail;
                unitKey.Type = unitType.Type;

                // FormNameの設定
                unitKey.FormName = "RC06B";

                // The object's key fields are copied again so that they match the re-keyed unit.
                initObject.UnitSeries = unitKey.Series;
                initObject.UnitClass = unitKey.Class;
                initObject.UnitClassDetail = unitKey.ClassDetail;
                initObject.UnitType = unitKey.Type;

                SharedUnitListAllInfo unitListAllInfo = new SharedUnitListAllInfo();
                // The list info is read for the new XC06B key, so both the name text and the cable
                // length come from that entry rather than from the bus cable's entry.
                unitListAllInfo = ((QnXUnitConfigDataManager)m_DataManager).GetUnitListAllInfo(unitKey);

                // The name is the cable text followed by the length and its unit in brackets, and
                // the bracket and unit strings come from resources.
                StringBuilder strBuilder = new StringBuilder();

                strBuilder.Append(unitListAllInfo.Text);
                strBuilder.Append(MSGResources.IDS_ALL_FROM_KAKKO);

                // The catalogue cable length is divided by 1000 for display; for example, 600
                // shows as "0.6" in the bracketed name.
                float fCableLength = (float)unitListAllInfo.CableLength
                                     / (float)1000.0;

                // float.ToString uses the current culture, so the decimal separator follows it;
                // for example, a comma culture shows "0,6".
                strBuilder.Append(fCableLength.ToString());
                strBuilder.Append(MSGResources.IDS_BUSCABLE_LENGTH_UNIT);
                strBuilder.Append(MSGResources.IDS_ALL_TO_KAKKO);

                initObject.ObjectName = strBuilder.ToString();
            }
        }
    }
}
