/*
 * Wraps one SCObject configuration part and answers questions about it, such as its catalogue
 * entry, specific unit info, name, type, link path, bitmaps and connectable networks. It does this
 * by building a UnitType key from the SCObject and looking that key up through the data manager.
 * The data manager reference is not serialized, and both public constructors leave it null, so it
 * stays null until DataManager is assigned, and the getters that need it throw
 * NullReferenceException until then. Clone copies the SCObject through its own Clone but shares
 * the data manager. The three object-returning methods at the end are virtual and return null
 * here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// 部品(部品属性)クラス
    /// </summary>
    [Serializable]
    public class PartsAttributes : ICloneable
    {
        /// <summary>
        /// データマネージャ
        /// </summary>
        [NonSerialized]
        protected AbstractDataManager m_DataManager;

        /// <summary>
        /// SC部品情報
        /// </summary>
        protected SCObject m_SCObject;

        /// <summary>
        /// 配置可否
        /// </summary>
        private uint m_uiAutoCCLType;

        /// <summary>
        /// データマネージャ取得
        /// </summary>
        public AbstractDataManager DataManager
        {
            get
            {
                return m_DataManager;
            }
            set
            {
                m_DataManager = value;
            }
        }

        /// <summary>
        /// コンフィグ部品のオブジェクトIDを取得する
        /// </summary>
        public uint ObjectID
        {
            // Throws NullReferenceException when the part came from the default constructor and no
            // SCObject was assigned afterwards.
            get { return m_SCObject.ObjectID; }
        }

        /// <summary>
        /// 共有テーブルのユニット情報の構造体を取得する
        /// </summary>
        /// 
        public virtual SharedUnitName SharedUnitInfo
        {
            get
            {
                if (m_DataManager == null)
                {
                    throw new NullReferenceException();
                }

                SharedUnitName sharedUnitInfo = null;

                // The key is rebuilt from the SCObject on every call rather than cached.
                UnitType key = new UnitType(m_SCObject);

                // A part whose key is not in the catalogue gets null instead of an exception;
                // SharedUnitList must already have been loaded by SetUnitList.
                if (m_DataManager.SharedUnitList.ContainsKey(key))
                {
                    sharedUnitInfo = m_DataManager.SharedUnitList[key];
                }

                return sharedUnitInfo;
            }
        }

        /// <summary>
        /// 専用ユニット情報の構造体を取得する
        /// </summary>
        /// 
        public virtual AbstractUnitInfo SpecificUnitInfo
        {
            get
            {
                if (m_DataManager == null)
                {
                    throw new NullReferenceException();
                }

                return m_DataManager.GetSpecificUntiInfo(new UnitType(m_SCObject));
            }
        }

        /// <summary>
        /// ユニット名称を取得ます
        /// </summary>
        /// 
        public virtual string UnitTypeName
        {
            get
            {
                string unitName = string.Empty;

                if (m_DataManager == null)
                {
                    throw new NullReferenceException();
                }

                UnitType key = new UnitType(m_SCObject);

                // A missing key and a null stored entry both give the empty string.
                if (m_DataManager.SharedUnitList.ContainsKey(key) && m_DataManager.SharedUnitList[key] != null)
                {
                    unitName = m_DataManager.SharedUnitList[key].Text;
                }

                return unitName;
            }
        }

        /// <summary>
        /// コンフィグ部品の大分類を取得する
        /// </summary>
        public virtual PartsMainType ObjectMainType
        {
            get
            {
                if (m_DataManager == null)
                {
                    throw new NullReferenceException();
                }

                AbstractUnitInfo unitInfo = m_DataManager.GetSpecificUntiInfo(new UnitType(m_SCObject));
                // Unlike SharedUnitInfo, a part with no specific unit info throws here instead of
                // returning a default; ObjectSubType below behaves the same way.
                if (unitInfo == null)
                {
                    throw new NullReferenceException();
                }

                return unitInfo.MainType;
            }
        }
        /// <summary>
        /// コンフィグ部品の中分類を取得する
        /// </summary>
        public virtual int ObjectSubType
        {
            get
            {
                if (m_DataManager == null)
                {
                    throw new NullReferenceException();
                }

                AbstractUnitInfo unitInfo = m_DataManager.GetSpecificUntiInfo(new UnitType(m_SCObject));
                if (unitInfo == null)
                {
                    throw new NullReferenceException();
                }

                return unitInfo.SubType;
            }
        }

        /// <summary>
        /// コンフィグ部品のSCObjecを取得する
        /// </summary>
        public SCObject SCObject
        {
            get
            {
                return m_SCObject;
            }
            set
            {
                m_SCObject = value;
            }
        }

        /// <summary>
        /// ws連結フォルダを取得する
        /// </summary>
        public string LinkFilePath
        {
            get
            {
                string linkFilePath = String.Empty;

                if (m_DataManager == null)
                {
                    throw new NullReferenceException();
                }

                // The as cast gives null both when the property is absent and when it has another
                // type.
                SCPropertyLinkFileInfo porperty = this.m_SCObject.GetPropertyInfo(PropertyType.EPROPERTYLINKFILEINFO) as SCPropertyLinkFileInfo;

                // A part without link-file info has no path and gets the empty string.
                if (porperty == null)
                {
                    return linkFilePath;
                }

                linkFilePath = porperty.LinkFilePath;

                if (porperty.ImportFlg && porperty.WsLinkFilePath != string.Empty)
                {
                    linkFilePath = Path.Combine(m_DataManager.LinkFilePath, porperty.WsLinkFilePath);

                }

                return linkFilePath;
            }
        }

        /// <summary>
        /// 配置可否を取得する。
        /// </summary>
        public UInt32 AutoCCLType
        {
            get
            {
                return this.m_uiAutoCCLType;
            }
            set
            {
                this.m_uiAutoCCLType = value;
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PartsAttributes()
        {
            this.m_SCObject = null;
            this.m_DataManager = null;
        }

        /// <summary>
        /// 部品の属性クラスのコンストラクタ
        /// </summary>
        /// <param name="scObject">コンフィグ部品</param>
        public PartsAttributes(SCObject scObject)
        {
            if (scObject == null)
            {
                throw new ArgumentNullException();
            }

            this.m_SCObject = scObject;
            // No data manager is set here, so DataManager must be assigned before any getter that
            // depends on it is used.
            this.m_DataManager = null;
        }

        /// <summary>
        /// 指定したコンフィグ部品の属性クラスのコンストラクタ
        /// </summary>
        /// <param name="src">コピー元</param>
        private PartsAttributes(PartsAttributes src)
        {
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            // The data manager is shared by reference while the SCObject is cloned, so the copy
            // can be edited without changing the source part's object and still resolves against
            // the same catalogue.
            this.m_DataManager = src.m_DataManager;
            this.m_uiAutoCCLType = src.m_uiAutoCCLType;

            if (src.m_SCObject != null)
            {
                this.m_SCObject = (SCObject)src.m_SCObject.Clone();

            }
            else
            {
                this.m_SCObject = null;
            }
        }

        /// <summary>
        /// コンフィグ部品のSCObjectを取得する
        /// </summary>
        /// <returns>コンフィグ部品のSCObject</returns>
        public SCObject GetObject()
        {
            return this.m_SCObject;
        }

        /// <summary>The SCObject as <typeparamref name="T"/>, or null when it is another kind.</summary>
        public T GetObject<T>() where T : SCObject
        {
            return this.m_SCObject as T;
        }

        /// <summary>
        /// コンフィグ部品の図形情報を取得する
        /// </summary>
        /// <param name="bitmapNo">図形番号</param>
        /// <returns>コンフィグ部品の図形情報</returns>
        public Bitmap GetBitmap(int bitmapNo)
        {
            if (m_DataManager == null)
            {
                throw new NullReferenceException();
            }

            // Returns null for a bitmap number the manager has not registered.
            return m_DataManager.GetBitmap(bitmapNo);
        }


        /// <summary>
        /// コンフィグ部品のバリューを複製して作成する
        /// <returns>コンフィグ部品のクローン</returns>
        /// </summary>
        public virtual object Clone()
        {
            return new PartsAttributes(this);
        }

        /// <summary>
        /// コンフィグ部品が持つLANポートの接続可能ネットワークタイプの一覧を取得する。
        /// </summary>
        /// <returns>コンフィグ部品の接続可能ネットワークタイプ一覧</returns>
        public virtual List<List<NetworkType>> GetConnectableNetworkTypes()
        {
            List<List<NetworkType>> ret = new List<List<NetworkType>>();
            // Only catalogue entries of the SharedUnitListAllInfo kind carry network data; a
            // missing entry or an entry of another kind gives an empty list.
            SharedUnitListAllInfo value = this.SharedUnitInfo as SharedUnitListAllInfo;
            if (value == null)
            {
                return ret;
            }

            // Each comma-separated item is one LAN port and becomes one inner list, in order.
            // Example: "E,S/C,X" gives [[EETHERNET], [ESERIAL, ECC_LINK], [ENONETWORKTYPE]]. "S/C"
            // is not a single code, so it is split on '/', and "X" is unknown both whole and after
            // splitting.
            string[] netWorkList = value.NetworkIFKind.Split(',');
            // String.Split with a char separator always returns at least one element, so an empty
            // NetworkIFKind yields one port holding ENONETWORKTYPE rather than an empty result.
            if (netWorkList == null || netWorkList.Length == 0)
            {
                return ret;
            }

            List<NetworkType> list = null;
            NetworkType type = NetworkType.ENONETWORKTYPE;
            foreach (string strIFkind in netWorkList)
            {
                list = new List<NetworkType>();
                type = this.GetIFKind(strIFkind);
                // Unknown codes inside a '/' group are added as ENONETWORKTYPE as well, so each
                // inner list keeps one entry per code.
                if (type == NetworkType.ENONETWORKTYPE)
                {
                    // 同一ポート内の共存インターフェースの場合は分割したIF種別を設定する。
                    string[] kindList = strIFkind.Split('/');
                    if (kindList != null && kindList.Length > 0)
                    {
                        foreach (string kind in kindList)
                        {
                            type = this.GetIFKind(kind);
                            list.Add(type);
                        }
                    }
                }
                else
                {
                    list.Add(type);
                }

                ret.Add(list);
            }

            return ret;
        }

        /// <summary>
        /// 接続可能ネットワークタイプ指定処理
        /// </summary>
        /// <param name="strIFKink">SharedTableから取得の複合イフ種別値</param>
        /// <returns>ネットワークタイプ(E, S, C, F, B ,Robot_CPU)</returns>
        private NetworkType GetIFKind(string strIFKink)
        {
            // Matching is exact and case-sensitive; any other text, including null, gives
            // ENONETWORKTYPE.
            NetworkType ret = NetworkType.ENONETWORKTYPE;
            if ("E".Equals(strIFKink))
            {
                ret = NetworkType.EETHERNET;
            }
            else if ("S".Equals(strIFKink))
            {
                ret = NetworkType.ESERIAL;
            }
            else if ("C".Equals(strIFKink))
            {
                // #170, 2012.11.01, CC-Link以上のIF対応
                ret = NetworkType.ECC_LINK;
            }
            else if ("F".Equals(strIFKink))
            {
                // #170, 2012.11.01, CC-Link以上のIF対応
                ret = NetworkType.ECC_IE_FIELD;
            }
            else if ("B".Equals(strIFKink))
            {
                ret = NetworkType.EBUS;
            }
            else if ("A".Equals(strIFKink))
            {
                // #171, 2012.11.03, CC-Link以上のIF対応
                ret = NetworkType.EAS_LINK;
            }
            else if ("Robot_CPU".Equals(strIFKink))
            {
                // #498, 2014.08対応
                ret = NetworkType.EROBOT;
            }
            return ret;
        }

        /// <summary>
        /// コンフィグ部品のプロファイル情報を取得する
        /// </summary>
        /// <returns>プロファイル情報(ユニット情報)</returns>
        public virtual object GetProfileInfo()
        {
            // The base part has no profile data; subclasses that have some override this.
            return null;
        }

        /// <summary>
        /// コンフィグ部品のユニット情報を取得する
        /// </summary>
        /// <returns>ユニット情報(付加ユニット情報)</returns>
        public virtual object GetAttachUnitInfo()
        {
            return null;
        }

        /// <summary>
        /// コンフィグ部品のユニット設定情報を取得する
        /// </summary>
        /// <returns>ユニット情報(ユニット設定情報)</returns>
        public virtual object GetConfigUnitParameter()
        {
            return null;
        }
    }
}
