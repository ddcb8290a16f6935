/*
 * Keeps the unit catalogue and lookup tables for a QnX unit configuration diagram, and builds
 * diagram unit entries from profile data. The data set is read once from culture-specific resource
 * XML into two tables: unit info keyed by UnitKey, and profile templates keyed by
 * ProfileUnitInfoKey. It sits in static fields beside caches for shared unit lists, profile info
 * and parameters, bitmaps and category IDs, so every instance reads and writes the same tables.
 * AddUnitInfo and AddNotProfileUnitInfo build a profile key, start from the matching template,
 * fill in details and store the result under a UnitKey. SetUnitList records shared units and
 * renames matching built-in entries. File bitmaps must go through LoadBitmapResource before
 * GetBitmap or SetBitmapSize can use them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.QnXUnitConfig.Utility;

namespace syroBex.Navigator.QnXUnitConfig.Data
{
    /// <summary xml:lang="ja">
    /// QnX形ユニット方式用データマネージャークラス
    /// </summary>
    public class QnXUnitConfigDataManager : AbstractDataManager
    {
        #region メンバ

        /// <summary>
        /// Shared by every instance and loaded only while still null in InitializeDataManager, so a
        /// later instance reuses the tables the first one read, whatever culture it was built with.
        /// </summary>
        private static QnXUnitConfigDataSet m_DataSet;

        /// <summary xml:lang="ja">
        /// Shared⇒ProfileQnX変換テーブル
        /// </summary>
        private static Dictionary<UnitKey, SharedUnitListAllInfo> m_SharedUnitListAllInfo;

        /// <summary xml:lang="ja">
        /// Profile⇒GXW変換テーブル
        /// </summary>
        private static Dictionary<UnitKey, ProfileQnXConfigUnitInfo> m_ProfileQnXUnitInfo;
        /// <summary>
        /// Profile parameters keyed like the profile unit info; this class only reads it, and
        /// callers fill it through the ProfileQnXConfigUnitParameter property.
        /// </summary>
        private static Dictionary<UnitKey, ProfileQnXConfigUnitParameter> m_ProfileQnXUnitParameter;

        /// <summary xml:lang="ja">
        /// 表示用画像保時テーブル
        /// </summary>
        private static Dictionary<string, Bitmap> m_BitmapImage;

        /// <summary xml:lang="ja">
        /// カテゴリID保持
        /// </summary>
        private static List<uint> m_CategoryID;

        /// <summary>
        /// Per-instance drag-and-drop format name, null until SetClipBoard is called; returned by
        /// GetDragDropFormat.
        /// </summary>
        private string m_strQnXClipBoard;
        /// <summary>
        /// Per-instance copy format name, null until SetClipBoardFormatName is called;
        /// GetClipBoardFormatName returns it and GetClipBoardFormatASLINK appends a suffix to it.
        /// </summary>
        private string m_strQnXCopyClipBoard;

        #endregion

        #region プロパティ

        /// <summary xml:lang="ja">
        /// ユニット情報とプロファイルとのデータセット
        /// </summary>
        public override AbstractDataSet DataSet
        {
            get { return m_DataSet; }
        }

        /// <summary xml:lang="ja">
        /// Shared⇒ProfileQnX変換テーブル
        /// </summary>
        public Dictionary<UnitKey, SharedUnitListAllInfo> SharedUnitListAllInfo
        {
            // Each of these properties hands out the live static dictionary, so a caller's
            // additions or removals change the tables every instance sees.
            get { return m_SharedUnitListAllInfo; }
        }

        /// <summary xml:lang="ja">
        /// Profile⇒GXW変換テーブル
        /// </summary>
        public Dictionary<UnitKey, ProfileQnXConfigUnitInfo> ProfileQnXConfigUnitInfo
        {
            get { return m_ProfileQnXUnitInfo; }
        }

        /// <summary xml:lang="ja">
        /// Profile GXW変換テーブル
        /// </summary>
        public Dictionary<UnitKey, ProfileQnXConfigUnitParameter> ProfileQnXConfigUnitParameter
        {
            get { return m_ProfileQnXUnitParameter; }
        }

        /// <summary xml:lang="ja">
        /// 表示用画像保時テーブル
        /// </summary>
        public Dictionary<string, Bitmap> BitmapImage
        {
            get { return m_BitmapImage; }
        }

        /// <summary xml:lang="ja">
        /// カテゴリID保持
        /// </summary>
        public List<uint> CategoryID
        {
            get { return m_CategoryID; }
        }
        #endregion

        #region コンストラクタ

        public QnXUnitConfigDataManager(System.Globalization.CultureInfo culture)
        {
            // The exception carries no parameter name; a null culture stops construction before
            // the shared resource culture is touched.
            if (culture == null) throw new ArgumentNullException();

            // This static culture is what ReadUnitInfoXML and ReadProfileUnitInfoXML pass to
            // GetString, so it decides which localized XML fills the data set when the set is
            // first loaded.
            syroBex.Navigator.Config.Resources.Properties.Resources.Culture = culture;
        }
        #endregion

        #region Method(PublicProtected)

        #region ビットマップ取得処理
        /// <summary>
        /// ビットマップ取得処理
        /// </summary>
        /// <param name="graphicsFilePath"></param>
        /// <returns></returns>
        public override Bitmap GetBitmap(string graphicsFilePath)
        {
            // Looks only in the cache that LoadBitmapResource fills; a path never loaded, or one
            // whose load failed, gives null.
            Bitmap retBitmap = null;

            if (BitmapImage.ContainsKey(graphicsFilePath))
            {
                retBitmap = BitmapImage[graphicsFilePath];
            }
            return retBitmap;
        }
        #endregion

        #region ユニット情報一覧取得処理
        /// <summary>
        /// ユニット情報一覧取得処理
        /// </summary>
        /// <param name="unitKey">ユニットキー情報</param>
        /// <returns>ユニット情報</returns>
        public SharedUnitListAllInfo GetUnitListAllInfo(UnitKey unitKey)
        {
            // Returns null for an unknown key; entries come from AddSharedUnitListAllInfo and
            // SetUnitList.
            SharedUnitListAllInfo retUinit = null;

            if (SharedUnitListAllInfo.ContainsKey(unitKey))
            {
                retUinit = SharedUnitListAllInfo[unitKey];
            }

            return retUinit;
        }
        #endregion

        #region プロファイルQnXユニット情報取得処理
        /// <summary>
        /// プロファイルQnXユニット情報取得処理
        /// </summary>
        /// <param name="unitKey">ユニットキー情報</param>
        /// <returns>プロファイルQnXユニット情報</returns>
        public ProfileQnXConfigUnitInfo GetQnXConfigUnitInfo(UnitKey unitKey)
        {
            // Returns null for an unknown key; this class never adds here, so entries come only
            // through the ProfileQnXConfigUnitInfo property.
            ProfileQnXConfigUnitInfo retUinit = null;

            if (ProfileQnXConfigUnitInfo.ContainsKey(unitKey))
            {
                retUinit = ProfileQnXConfigUnitInfo[unitKey];
            }

            return retUinit;
        }
        #endregion

        #region プロファイルQnXユニットパラメータ取得処理
        /// <summary>
        /// プロファイルQnXユニットパラメータ情報取得処理
        /// </summary>
        /// <param name="unitKey">ユニットキー情報</param>
        /// <returns>プロファイルQnXユニット情報</returns>
        public ProfileQnXConfigUnitParameter GetQnXConfigUnitParameter(UnitKey unitKey)
        {
            ProfileQnXConfigUnitParameter retUinit = null;

            if (ProfileQnXConfigUnitParameter.ContainsKey(unitKey))
            {
                retUinit = ProfileQnXConfigUnitParameter[unitKey];
            }

            return retUinit;
        }
        #endregion

        /// <summary xml:lang="ja">
        /// モジュールインスタンスIDとオブジェクトIDとが一致するユニット情報を取得します。
        /// </summary>
        /// <param name="unitType">モジュールインスタンスID</param>
        /// <returns>ユニット情報</returns>
        public override AbstractUnitInfo GetSpecificUntiInfo(UnitType unitType)
        {
            // Returns null when the unit type is not in the data set's SpecificUnitList.
            AbstractUnitInfo retUnitInfo = null;

            if (m_DataSet.SpecificUnitList.ContainsKey(unitType))
            {
                retUnitInfo = m_DataSet.SpecificUnitList[unitType];
            }
            return retUnitInfo;
        }

        

        /// <summary xml:lang="ja">
        /// 記号に一致するユニット情報を取得します。
        /// </summary>
        /// <param name="unitKey">記号</param>
        /// <returns>ユニット情報</returns>
        public QnXUnitInfo GetUnitInfo(UnitKey unitKey)
        {
            // Returns null for an unknown key; CanDropDiagram(UnitKey) relies on this to decide
            // whether a unit can be dropped.
            QnXUnitInfo retUnitInfo = null;

            if (m_DataSet.UnitInfoList.ContainsKey(unitKey))
            {
                retUnitInfo = m_DataSet.UnitInfoList[unitKey];
            }
            return retUnitInfo;
        }

        /// <summary>
        /// The path string is the cache key as given, so two spellings of one file load and cache
        /// two bitmaps.
        /// </summary>
        public void LoadBitmapResource(string graphicsFilePath)
        {
            if (BitmapImage.ContainsKey(graphicsFilePath))
            {
                return;
            }
            try
            {
                // Image.FromStream needs its stream for the image's lifetime, so the image is
                // copied into a new Bitmap first; only that copy is cached, and it stays valid
                // once the image is disposed and the stream closed.
                FileStream st = new FileStream(graphicsFilePath, FileMode.Open, FileAccess.Read);
                Bitmap bmp;
                using (Image img = Image.FromStream(st))
                {
                    bmp = new Bitmap(img);
                }
                st.Close();

                // Any failure while opening, decoding or adding is swallowed, which leaves the
                // path uncached so GetBitmap keeps returning null for it.
                BitmapImage.Add(graphicsFilePath, bmp);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets InitSize on the shared UnitInfoList entry for unitKey, from a profile icon when
        /// scObject is given or from the cached default image when it is null.
        /// </summary>
        public void SetBitmapSize(UnitKey unitKey, SCObject scObject)
        {
            QnXUnitInfo unitInfo = ((QnXUnitConfigDataSet)DataSet).UnitInfoList[unitKey];
            if (unitInfo == null)
            {
                throw new ArgumentOutOfRangeException();
            }

            Bitmap bmp = null;
            //ユニットか、ユニット以外かを判断
            if (scObject != null)
            {
                // Objects that are not SCUnit keep 0 here and so get the bitmap number used for
                // every non-two-slot case.
                int unitType = 0;           //スロット占有
                uint bitmapNo = 14689;
                if (scObject is SCUnit)
                {
                    unitType = (int)(scObject as SCUnit).SlotOccupation;    
                }

                // Only a SlotOccupation value of 2 switches to the second bitmap number; every
                // other value keeps the first.
                if (unitType == /*Defines.UNIT_TYPE_2SLOT*/2)
                {
                    bitmapNo = 14690;          //ユニット(2スロット)プロファイルアイコン(2スロット)
                }

                bmp = new Bitmap(base.GetBitmap((int)bitmapNo));
            }
            else
            {
                // Needs unitInfo.DefaultImageFilePath to have been loaded through
                // LoadBitmapResource first, because GetBitmap only reads the cache.
                bmp = new Bitmap(GetBitmap(unitInfo.DefaultImageFilePath));
            }

            if (bmp == null)
            {
                throw new ArgumentOutOfRangeException();
            }
            GraphicsUnit pixel = GraphicsUnit.Pixel;
            RectangleF pointF = bmp.GetBounds(ref pixel);
            SizeF bmpSize = SizeF.Empty;
            // Connection points and slot dummies take the bitmap bounds exactly; other types get 1
            // pixel added each way, and nameplates 32 more in height. For a 40x20 bitmap: 40x20,
            // nameplate 41x53, others 41x21.
            if (((AbstractUnitInfo)unitInfo).ObjectType == ObjectType.OTHER_UNITCONNECTIONPOINT ||
                ((AbstractUnitInfo)unitInfo).ObjectType == ObjectType.OTHER_SLOTDUMMY ||
                ((AbstractUnitInfo)unitInfo).ObjectType == ObjectType.OTHER_SLOTCONNECTIONPOINT)
            {
                bmpSize = new SizeF(pointF.Width, pointF.Height);
            }
            // NameplateはNameplate 本体の大きさに合わせる
            else if (((AbstractUnitInfo)unitInfo).ObjectType == ObjectType.NAMEPLATE ||
                    ((AbstractUnitInfo)unitInfo).ObjectType == ObjectType.NAMEPLATENUMBER)
            {
                // トレース線のオフセット
                bmpSize = new SizeF(pointF.Width + 1, pointF.Height + 1 + 32);
            }
            else
            {
                bmpSize = new SizeF(pointF.Width + 1, pointF.Height + 1);
            }
            ((AbstractUnitInfo)unitInfo).InitSize = bmpSize;
        }

        /// <summary>
        /// Builds a unit entry from profile data: derive the profile key, start from the template
        /// under that key, apply the profile and store it under unitKey, replacing any earlier
        /// entry.
        /// </summary>
        public void AddUnitInfo(UnitKey unitKey, ProfileQnXConfigUnitInfo profileUnitInfo)
        {
            QnXUnitConfigDataSet dataSet = DataSet as QnXUnitConfigDataSet;
            //基本情報
            ProfileUnitInfoKey key;
            key = new ProfileUnitInfoKey();
            key.CategoryID = (int)profileUnitInfo.DeviceCategoryID;
            key.BaseType = (int)profileUnitInfo.BaseType;
            key.BaseAttr = (int)profileUnitInfo.BaseAttr;
            key.PowerType = (int)profileUnitInfo.PowerType;
            // With no network interface entry the unit is treated as having no connection point.
            if (profileUnitInfo.NetworkIFArray.Count == 0)
            {
                key.ConnectionPointFlg = false;
            }
            else
            {
                // Only the first string of the first interface entry is split on '&'.
                // ConnectionPointFlg ends false if any token is exactly "ASLINK" and true
                // otherwise: "CCLINK" gives true, and "CCLINK&ASLINK" sets true and then false. If
                // no tokens remain, the flag keeps its constructed value.
                char[] delimiters = new char[] { '&' };
                string[] names = profileUnitInfo.NetworkIFArray[0][0].Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                if (names != null && names.Length > 0)
                {
                    foreach (string name in names)
                    {
                        if ("ASLINK" == name)
                        {
                            key.ConnectionPointFlg = false;
                            break;
                        }
                        key.ConnectionPointFlg = true;
                    }
                }
            }

            if (!dataSet.ProfileUnitInfoList.ContainsKey(key))
            {
                // Only reached when the key is missing; category IDs of 4096 or less, or above
                // 65535, raise ArgumentOutOfRangeException here.
                if (key.CategoryID <= /*BasicDefines.IQUSEN_CATEGORY_START_C*/4096 || key.CategoryID > /*BasicDefines.IQUSEN_CATEGORY_END_C*/65535)
                {
                    throw new ArgumentOutOfRangeException();
                }
                if (!dataSet.ProfileUnitInfoList.ContainsKey(key))
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
            // Indexing here relies on the key being present; the template supplies the layout and
            // display settings that SetProfileInfo then adds to.
            QnXUnitInfo dataUnitInfo = new QnXUnitInfo(dataSet.ProfileUnitInfoList[key]);
            dataUnitInfo.SetProfileInfo(profileUnitInfo);
            // Uses the same '&' token test as the ConnectionPointFlg step above, so with at least
            // one token this is true exactly when that flag was set false.
            if (this.IsAnyWireASLINK(profileUnitInfo, null))
            {
                dataUnitInfo.ConnectedUnitList = new List<uint>();
                dataUnitInfo.ConnectedUnitList.Add(MSFDefServiceMgr.OBJ_TY_X_ANYWIREASLINK);
                dataUnitInfo.ConnectedUnitList.Add(MSFDefServiceMgr.OBJ_TY_X_NYWIREASLINK_CABLE_B);

                dataUnitInfo.ConnectedObjectIDArray = new Dictionary<uint, List<uint>>();
                dataUnitInfo.ObjectSubInfo = 3;
            }
            // Unlike AddSharedUnitListAllInfo, a repeated unitKey overwrites the stored entry, so
            // the latest profile wins.
            if (!dataSet.UnitInfoList.ContainsKey(unitKey))
            {
                dataSet.UnitInfoList.Add(unitKey, dataUnitInfo);
            }
            else
            {
                dataSet.UnitInfoList[unitKey] = dataUnitInfo;
            }
        }

        /// <summary>
        /// Builds an entry for an object with no profile from a fixed template key: zero base type,
        /// attribute and power type, and category 16*16*16*5 = 20480.
        /// </summary>
        public void AddNotProfileUnitInfo(UnitKey unitKey, SCObject obj)
        {
            QnXUnitConfigDataSet dataSet = DataSet as QnXUnitConfigDataSet;
            //基本情報
            ProfileUnitInfoKey key;

            key = new ProfileUnitInfoKey();
            key.BaseType = 0;
            key.BaseAttr = 0;
            key.PowerType = 0;

            // Only UNITCONNECTIONPOINT objects select the connection-point variant of the
            // template.
            if (ObjectType.UNITCONNECTIONPOINT == obj.ObjectType)
            {
                key.ConnectionPointFlg = true;
            }
            else
            {
                key.ConnectionPointFlg = false;
            }

            key.CategoryID = 16 * 16 * 16 * 5;

            // The indexer throws KeyNotFoundException if the profile table has no template for
            // this key, so both flag variants must be in the ProfileUnitInfo resource.
            QnXUnitInfo dataUnitInfo = new QnXUnitInfo(dataSet.ProfileUnitInfoList[key]);
            dataUnitInfo.SetNotProfileInfo(obj);

            // A repeated unitKey replaces the stored entry, as in AddUnitInfo.
            if (!dataSet.UnitInfoList.ContainsKey(unitKey))
            {
                dataSet.UnitInfoList.Add(unitKey, dataUnitInfo);
            }
            else
            {
                dataSet.UnitInfoList[unitKey] = dataUnitInfo;
            }
        }

        /// <summary xml:lang="ja">
        /// 結線種別にAnyWireASLINKが設定されているか返す
        /// </summary>
        /// <param name="profileUnitInfo">プロファイルユニット情報</param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool IsAnyWireASLINK(ProfileQnXConfigUnitInfo profileUnitInfo, SCObject obj)
        {
            // When obj is given it alone decides and profileUnitInfo is ignored; when obj is null,
            // profileUnitInfo must not be null. Either path is true only on an exact ASLINK match.
            bool result = false;

            if (obj != null)
            {
                // Objects without a connection-point property, or whose property is not
                // SCPropertyConnectionPoint, give false.
                SCPropertyConnectionPoint prop = obj.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
                if (prop != null)
                {
                    foreach (ConnectPointType type in prop.ConnectionTypeArray)
                    {
                        if (ConnectPointType.QNX_ASLINK == type)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Matches whole '&'-separated tokens of the first interface string, so "XASLINK"
                // does not count but "A&ASLINK" does.
                if (profileUnitInfo.NetworkIFArray.Count > 0)
                {
                    char[] delimiters = new char[] { '&' };
                    string[] names = profileUnitInfo.NetworkIFArray[0][0].Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                    if (names != null && names.Length > 0)
                    {
                        foreach (string name in names)
                        {
                            if ("ASLINK" == name)
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }

        #endregion        

        #region Method(Protected)

        /// <summary>
        /// A new error message manager is made on every call, but each static table is created only
        /// while null, so calling this again keeps the loaded data.
        /// </summary>
        protected override void InitializeDataManager()
        {
            //エラーメッセージマネージャ
            this.ErrorMessageManager = new QnXUnitConfigErrorMessageManager(61706);

            // The unit and profile tables are read together the first time only; m_CategoryID
            // below walks the profile table, so this block must come first.
            if (m_DataSet == null)
            {
                m_DataSet = new QnXUnitConfigDataSet();
                m_DataSet.UnitInfoList = ReadUnitInfoXML();
                m_DataSet.ProfileUnitInfoList = ReadProfileUnitInfoXML();
            }
            if (m_ProfileQnXUnitInfo == null)
            {
                m_ProfileQnXUnitInfo = new Dictionary<UnitKey, ProfileQnXConfigUnitInfo>();
            }
            if (m_ProfileQnXUnitParameter == null)
            {
                m_ProfileQnXUnitParameter = new Dictionary<UnitKey, ProfileQnXConfigUnitParameter>();
            }
            if (m_SharedUnitListAllInfo == null)
            {
                m_SharedUnitListAllInfo = new Dictionary<UnitKey, SharedUnitListAllInfo>();
            }
            if (m_BitmapImage == null)
            {
                m_BitmapImage = new Dictionary<string, Bitmap>();
            }
            if (m_CategoryID == null)
            {
                m_CategoryID = new List<uint>();
                // Collects each distinct category ID from the profile keys and sorts them
                // ascending; keys with categories 8192, 4097 and 8192 give [4097, 8192].
                foreach (ProfileUnitInfoKey key in m_DataSet.ProfileUnitInfoList.Keys)
                {
                    if (!m_CategoryID.Contains((uint)key.CategoryID))
                    {
                        m_CategoryID.Add((uint)key.CategoryID);
                    }
                }
                m_CategoryID.Sort();
            }
        }
        #endregion

        #region Method(Private)

        #region  IconはIconの大きさに合わせるビットマップNoを取得する
        /// <summary>
        /// Iconの大きさに合わせるビットマップNoを取得
        /// </summary>
        /// <returns></returns>
        protected override List<int> GetUnitConfigBmpNoList()
        {
            // Lists the bitmap numbers to prepare: each distinct positive UnitDispBitmapNo from
            // the unit table, in dictionary order, followed by the fixed profile icon numbers not
            // already listed.
            List<int> BitmapNoList = new List<int>();

            try
            {
                // ユニットタブ
                Dictionary<UnitKey, QnXUnitInfo> dicUnitInfo = m_DataSet.UnitInfoList;
                foreach (UnitKey key in dicUnitInfo.Keys)
                {
                    int iconBitmapNo = 0;
                    QnXUnitInfo unitInfo = (QnXUnitInfo)dicUnitInfo[key];
                    if (unitInfo != null)
                    {
                        iconBitmapNo = unitInfo.UnitDispBitmapNo;
                    }

                    // A display bitmap number of 0 or less means the unit has none, so it is
                    // skipped.
                    if (iconBitmapNo > 0)
                    {
                        if (false == BitmapNoList.Contains(iconBitmapNo))
                        {
                            BitmapNoList.Add(iconBitmapNo);
                        }
                    }
                }

                // プロファイルタブ
                List<int> alImgNo = new List<int>(new int[]
                {
                    14689,  
                    14690,
                    14793,	
                    14691,	
                    14700,	
                    14701,	
                    14702,	
                    14779,	
                    14703,	
                    14712,	
                    14713,	
                    14714,	
                    14780,	
                    14715,	
                    14716,	
                    14717,	
                    14783,
                    14781,
                    14784,
                    14782,
                    14792
                });

                // This fixed list includes both numbers SetBitmapSize asks for, so those icons are
                // in the returned list.
                foreach (int iImgNo in alImgNo)
                {
                    if (false == BitmapNoList.Contains(iImgNo))
                    {
                        BitmapNoList.Add(iImgNo);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                // Any exception empties the list, so callers get either the whole set or nothing.
                BitmapNoList.Clear();
            }
            return BitmapNoList;
        }
        #endregion

        /// <summary xml:lang="ja">
        /// シリーズ情報からドロップ可能なユニット情報一覧を取得します。
        /// </summary>
        /// <returns>ドロップ可能なユニット情報一覧</returns>
        public override List<UnitType> GetUnitInfoBySeries()
        {
            // Copies GetSpecificUnitInfoBySeries into a new list; on an exception it returns null
            // rather than an empty list, so callers must check for null.
            List<UnitType> retValue = null;

            try
            {
                retValue = new List<UnitType>();
                retValue.AddRange(this.GetSpecificUnitInfoBySeries());
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                retValue = null;
            }

            return retValue;
        }

        /// <summary>
        /// Builds new lists on every call, so callers may change the result freely; it holds the 8
        /// entries of the first group followed by the 13 of the second, 21 in all.
        /// </summary>
        protected override List<UnitType> GetSpecificUnitInfoBySeries()
        {
            List<UnitType> U5U6 = new List<UnitType>(new UnitType[]
            {
                new UnitType(125,1,-1,-1),
                new UnitType(125,2,-1,-1),
                new UnitType(5,6,1,1),
                new UnitType(124,1,-1,-1),
                new UnitType(123,1,-1,-1),
                new UnitType(123,2,-1,-1),
                new UnitType(124,3,-1,-1),
                new UnitType(0,0,0,0)
            });

            List<UnitType> QnX = new List<UnitType>(new UnitType[]
            {
                new UnitType(1,6,2,1),
                new UnitType(1,7,1,1),
                new UnitType(1,3,1,1),
                new UnitType(1,3,2,1),
                new UnitType(1,3,3,1),
                new UnitType(1,3,3,2),
                new UnitType(1,1,2,1),
                new UnitType(1,1,2,2),
                new UnitType(1,2,2,1),
                new UnitType(1,4,2,1),
                new UnitType(1,4,2,2),
                new UnitType(1,5,1,1),
                new UnitType(1,5,1,2)
            });

            U5U6.AddRange(QnX);
            return U5U6;
        }

        /// <summary xml:lang="ja">
        /// ドロップ可能かを判定します。
        /// </summary>
        /// <param name="unitType">対象ユニット</param>
        /// <returns>true:ドロップ可能false:ドロップ不可</returns>
        public override bool CanDropDiagram(UnitType unitType)
        {
            // True only when the unit type is a key of the data set's SpecificUnitList; exceptions
            // are logged and give false.
            bool retValue = false;

            try
            {
                if (this.DataSet.SpecificUnitList.ContainsKey(unitType))
                {
                    retValue = true;
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }

            return retValue;
        }

        /// <summary xml:lang="ja">
        /// ドロップ可能かを判定します。
        /// </summary>
        /// <param name="unitKey">対象ユニット</param>
        /// <returns>true:ドロップ可能false:ドロップ不可</returns>
        public bool CanDropDiagram(UnitKey unitKey)
        {
            // True when the unit table holds a non-null entry for this exact key.
            return (this.GetUnitInfo(unitKey) != null);
        }

        /// <summary>
        /// コピーに使うクリップボードを返す
        /// </summary>
        /// <returns></returns>
        public override string GetClipBoardFormatName()
        {
            // Null until SetClipBoardFormatName has run.
            return m_strQnXCopyClipBoard;
        }

        /// <summary>
        /// コピーに使うクリップボードの設定
        /// </summary>
        /// <param name="strClipboardFormat">クリップボード文字列</param>
        /// <returns></returns>
        public int SetClipBoardFormatName(string strClipboardFormat)
        {
            // Always returns 0; the value is stored as given, null included.
            m_strQnXCopyClipBoard = strClipboardFormat;
            return 0;
        }

        /// <summary>
        /// ASLINKでコピーに使うクリップボードを返す
        /// </summary>
        /// <returns></returns>
        public override string GetClipBoardFormatASLINK()
        {
            // Inserting at the end is plain appending: a name "Fmt" becomes "Fmt" followed by the
            // fixed suffix. A copy format that was never set makes this throw
            // NullReferenceException.
            string strClipBoardTypeName = GetClipBoardFormatName();
            // クリップボード識別を差し替える
            return strClipBoardTypeName.Insert(strClipBoardTypeName.Length, "syroBex.Navigator.DiagramCommon.SyncfusionWrap.ClipboardNodeCollectionRUnit_ASLINK_CUT");
        }

        /// <summary>
        /// 構成図の名前を返す
        /// </summary>
        /// <returns></returns>
        public override string GetConfigDiagramName()
        {
            return MSGResources.IDS_QNX_UNIT_CONFIG_WINDOW;
        }

        /// <summary>
        /// ドラッグ＆ドロップに使うクリップボードを返す
        /// </summary>
        /// <returns></returns>
        public override string GetDragDropFormat()
        {
            // Null until SetClipBoard has run; kept apart from the copy format name.
            return m_strQnXClipBoard;
        }

        /// <summary>
        /// ドラッグ＆ドロップに使うクリップボードの設定
        /// </summary>
        /// <param name="strClipboardFormat">クリップボード文字列</param>
        /// <returns></returns>
        public int SetClipBoard(string strClipboardFormat)
        {
            // Always returns 0; the value is stored as given.
            m_strQnXClipBoard = strClipboardFormat;
            return 0;
        }

        #region ユニット情報を取得する

        /// <summary xml:lang="ja">
        /// QnXユニット情報一覧を取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<UnitKey, QnXUnitInfo> ReadUnitInfoXML()
        {
            // Reads the "UnitInfo" resource for the shared resource culture, splits it into one
            // XML string per XMLUnitInfo element and converts each into a key and entry.
            Dictionary<UnitKey, QnXUnitInfo> result = new Dictionary<UnitKey, QnXUnitInfo>();
            string xml = syroBex.Navigator.Config.Resources.Properties.Resources.ResourceManager.GetString("UnitInfo", syroBex.Navigator.Config.Resources.Properties.Resources.Culture);
            List<string> xmlList = XMLSerializable.SplitToListForTag(xml, "XMLUnitInfo");
            XMLUnitInfo xmlUnitInfo;
            UnitKey key;
            QnXUnitInfo unitInfo;

            foreach (string xmlInfo in xmlList)
            {
                key = new UnitKey();
                unitInfo = new QnXUnitInfo();
                xmlUnitInfo = new XMLUnitInfo(xmlInfo);

                ConvertXMLToUnitInfo(xmlUnitInfo, out key, out unitInfo);
                // Dictionary.Add throws on a repeated key, so two resource elements that map to
                // the same UnitKey abort the whole load.
                result.Add(key, unitInfo);
            }
            
            return result;
        }

        /// <summary xml:lang="ja">
        /// QnXプロファイルユニット情報一覧を取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<ProfileUnitInfoKey, QnXUnitInfo> ReadProfileUnitInfoXML()
        {
            // Same flow as ReadUnitInfoXML, using the "ProfileUnitInfo" resource and
            // XMLProfileUnitInfo elements, keyed by category, base type, attribute, power type and
            // connection flag.
            Dictionary<ProfileUnitInfoKey, QnXUnitInfo> result = new Dictionary<ProfileUnitInfoKey, QnXUnitInfo>();
            string xml = syroBex.Navigator.Config.Resources.Properties.Resources.ResourceManager.GetString("ProfileUnitInfo", syroBex.Navigator.Config.Resources.Properties.Resources.Culture);
            List<string> xmlList = XMLSerializable.SplitToListForTag(xml, "XMLProfileUnitInfo");
            XMLProfileUnitInfo xmlProfileUnitInfo;
            ProfileUnitInfoKey key;
            QnXUnitInfo unitInfo;

            foreach (string xmlInfo in xmlList)
            {
                key = new ProfileUnitInfoKey();
                unitInfo = new QnXUnitInfo();
                xmlProfileUnitInfo = new XMLProfileUnitInfo(xmlInfo);

                ConvertXMLToUnitInfo(xmlProfileUnitInfo, out key, out unitInfo);
                // A repeated ProfileUnitInfoKey throws here and stops the load, as in
                // ReadUnitInfoXML.
                result.Add(key, unitInfo);
            }

            return result;
        }

        #region シリアライズ用の構造体に変換する

        /// <summary xml:lang="ja">
        /// UnitInfo-
        /// QnXUnitInfoへの変換メソッド
        /// </summary>
        /// <param name="xmlUnitInfo">xmlUnitInfo</param>
        /// <param name="key">UnitKey</param>
        /// <param name="unitInfo">QnXUnitInfo</param>
        public void ConvertXMLToUnitInfo(XMLUnitInfo xmlUnitInfo, out UnitKey key, out QnXUnitInfo unitInfo)
        {
            // Both out values are made new here, so what the caller passed in is discarded.
            key = new UnitKey();
            key.Series = xmlUnitInfo.Series;
            key.Class = xmlUnitInfo.Class;
            key.ClassDetail = xmlUnitInfo.ClassDetail;
            key.Type = xmlUnitInfo.Type;
            key.FormName = xmlUnitInfo.TypeName;
            // Built-in entries get blank configuration ID and version, as SetUnitList does for
            // units whose vendor code type is not 1; the vendor code fields keep their constructed
            // values.
            key.UnitConfigurationID = "";
            key.UnitVersion = "";

            unitInfo = new QnXUnitInfo();

            ((AbstractUnitInfo)unitInfo).ObjectType = (ObjectType)xmlUnitInfo.ObjectType;
            ((AbstractUnitInfo)unitInfo).ObjectSubInfo = xmlUnitInfo.ObjectSubInfo;
            ((AbstractUnitInfo)unitInfo).MainType = (PartsMainType)xmlUnitInfo.MainType;
            ((AbstractUnitInfo)unitInfo).SubType = xmlUnitInfo.SubType;
            ((AbstractUnitInfo)unitInfo).InitSize = xmlUnitInfo.InitSize;
            ((AbstractUnitInfo)unitInfo).MinimamSize = xmlUnitInfo.MinimamSize;
            ((AbstractUnitInfo)unitInfo).ResizeGridgUnit = xmlUnitInfo.ResizeGridgUnit;
            ((AbstractUnitInfo)unitInfo).AllowChanegHeight = xmlUnitInfo.AllowChanegHeight;
            ((AbstractUnitInfo)unitInfo).AllowChangeWidth = xmlUnitInfo.AllowChangeWidth;
            ((AbstractUnitInfo)unitInfo).AspectRatioType = (AspectRatioType)xmlUnitInfo.AspectRatioType;
            ((AbstractUnitInfo)unitInfo).MoveGridgUnit = xmlUnitInfo.MoveGridgUnit;
            ((AbstractUnitInfo)unitInfo).AutoConnect = xmlUnitInfo.AutoConnect;
            ((AbstractUnitInfo)unitInfo).LabelFlag = xmlUnitInfo.LabelFlag;
            ((AbstractUnitInfo)unitInfo).LabelBase = (LabelBaseType)xmlUnitInfo.LabelBase;
            ((AbstractUnitInfo)unitInfo).LabelMargine = (float)xmlUnitInfo.LabelMargine;
            ((AbstractUnitInfo)unitInfo).EnableCentralPort = xmlUnitInfo.EnableCentralPort;
            ((AbstractUnitInfo)unitInfo).ColorAlphaFactor = xmlUnitInfo.ColorAlphaFactor;
            ((AbstractUnitInfo)unitInfo).Highlights = xmlUnitInfo.Highlights;
            ((AbstractUnitInfo)unitInfo).AllowDelete = xmlUnitInfo.AllowDelete;
            ((AbstractUnitInfo)unitInfo).AllowCopy = xmlUnitInfo.AllowCopy;
            ((UnitInfo)unitInfo).UnitDispBitmapNo = xmlUnitInfo.UnitDispBitmapNo;
            ((UnitInfo)unitInfo).UnitDispPadding = xmlUnitInfo.UnitDispPadding;
            ((UnitInfo)unitInfo).UnitDispHorizontalAlignment = (System.Windows.Forms.HorizontalAlignment)xmlUnitInfo.UnitDispHorizontalAlignment;
            ((UnitInfo)unitInfo).UnitDispVerticalAlignment = (System.Windows.Forms.VisualStyles.VerticalAlignment)xmlUnitInfo.UnitDispVerticalAlignment;
            // Only red, green and blue are copied and FromArgb with three values makes the color
            // opaque; a missing color leaves the entry's default.
            if (xmlUnitInfo.UnitDispFontColor != null)
            {
                ((UnitInfo)unitInfo).UnitDispFontColor = System.Drawing.Color.FromArgb(xmlUnitInfo.UnitDispFontColor.R, xmlUnitInfo.UnitDispFontColor.G, xmlUnitInfo.UnitDispFontColor.B);
            }
            ((UnitInfo)unitInfo).UnitDispFontOrientation = (System.Windows.Forms.Orientation)xmlUnitInfo.UnitDispFontOrientation;
            ((UnitInfo)unitInfo).Attachable = xmlUnitInfo.Attachable;
            ((UnitInfo)unitInfo).FrameDispName = xmlUnitInfo.FrameDispName;
            ((UnitInfo)unitInfo).AttachPosition = (System.Drawing.PointF)xmlUnitInfo.AttachPosition;
            ((UnitInfo)unitInfo).ParameterSetInfoShow = xmlUnitInfo.ParameterSetInfoShow;
            ((UnitInfo)unitInfo).AttachErrShow = xmlUnitInfo.AttachErrShow;
            ((UnitInfo)unitInfo).ArrangementCheck = xmlUnitInfo.ArrangementCheck;
            ((UnitInfo)unitInfo).CanNumbering = xmlUnitInfo.CanNumbering;
            ((UnitInfo)unitInfo).GOTPortType = (GOTPortType)xmlUnitInfo.GOTPortType;
        }

        /// <summary xml:lang="ja">
        /// QnXProfileUnitInfo-
        /// QnXUnitInfoへの変換メソッド
        /// </summary>
        /// <param name="xmlProfileUnitInfo">xmlUnitInfo</param>
        /// <param name="key">UnitKey</param>
        /// <param name="unitInfo">QnXUnitInfo</param>
        public void ConvertXMLToUnitInfo(XMLProfileUnitInfo xmlProfileUnitInfo, out ProfileUnitInfoKey key, out QnXUnitInfo unitInfo)
        {
            // The profile table key comes entirely from the XML element.
            key = new ProfileUnitInfoKey();
            key.CategoryID = xmlProfileUnitInfo.CategoryID;
            key.BaseType = xmlProfileUnitInfo.BaseType;
            key.BaseAttr = xmlProfileUnitInfo.BaseAttr;
            key.PowerType = xmlProfileUnitInfo.PowerType;
            // Unlike the UnitInfo conversion, UnitDispBitmapNo is not copied below, so profile
            // templates keep the value QnXUnitInfo starts with.
            key.ConnectionPointFlg = xmlProfileUnitInfo.ConnectPointFlg;

            unitInfo = new QnXUnitInfo();

            ((AbstractUnitInfo)unitInfo).ObjectType = (ObjectType)xmlProfileUnitInfo.ObjectType;
            ((AbstractUnitInfo)unitInfo).ObjectSubInfo = xmlProfileUnitInfo.ObjectSubInfo;
            ((AbstractUnitInfo)unitInfo).MainType = (PartsMainType)xmlProfileUnitInfo.MainType;
            ((AbstractUnitInfo)unitInfo).SubType = xmlProfileUnitInfo.SubType;
            ((AbstractUnitInfo)unitInfo).InitSize = xmlProfileUnitInfo.InitSize;
            ((AbstractUnitInfo)unitInfo).MinimamSize = xmlProfileUnitInfo.MinimamSize;
            ((AbstractUnitInfo)unitInfo).ResizeGridgUnit = xmlProfileUnitInfo.ResizeGridgUnit;
            ((AbstractUnitInfo)unitInfo).AllowChanegHeight = xmlProfileUnitInfo.AllowChanegHeight;
            ((AbstractUnitInfo)unitInfo).AllowChangeWidth = xmlProfileUnitInfo.AllowChangeWidth;
            ((AbstractUnitInfo)unitInfo).AspectRatioType = (AspectRatioType)xmlProfileUnitInfo.AspectRatioType;
            ((AbstractUnitInfo)unitInfo).MoveGridgUnit = xmlProfileUnitInfo.MoveGridgUnit;
            ((AbstractUnitInfo)unitInfo).AutoConnect = xmlProfileUnitInfo.AutoConnect;
            ((AbstractUnitInfo)unitInfo).LabelFlag = xmlProfileUnitInfo.LabelFlag;
            ((AbstractUnitInfo)unitInfo).LabelBase = (LabelBaseType)xmlProfileUnitInfo.LabelBase;
            ((AbstractUnitInfo)unitInfo).LabelMargine = (float)xmlProfileUnitInfo.LabelMargine;
            ((AbstractUnitInfo)unitInfo).EnableCentralPort = xmlProfileUnitInfo.EnableCentralPort;
            ((AbstractUnitInfo)unitInfo).ColorAlphaFactor = xmlProfileUnitInfo.ColorAlphaFactor;
            ((AbstractUnitInfo)unitInfo).Highlights = xmlProfileUnitInfo.Highlights;
            ((AbstractUnitInfo)unitInfo).AllowDelete = xmlProfileUnitInfo.AllowDelete;
            ((AbstractUnitInfo)unitInfo).AllowCopy = xmlProfileUnitInfo.AllowCopy;
            ((UnitInfo)unitInfo).UnitDispPadding = xmlProfileUnitInfo.UnitDispPadding;
            ((UnitInfo)unitInfo).UnitDispHorizontalAlignment = (System.Windows.Forms.HorizontalAlignment)xmlProfileUnitInfo.UnitDispHorizontalAlignment;
            ((UnitInfo)unitInfo).UnitDispVerticalAlignment = (System.Windows.Forms.VisualStyles.VerticalAlignment)xmlProfileUnitInfo.UnitDispVerticalAlignment;
            // Copies RGB only, giving an opaque color, and keeps the default when the XML has
            // none.
            if (xmlProfileUnitInfo.UnitDispFontColor != null)
            {
                ((UnitInfo)unitInfo).UnitDispFontColor = System.Drawing.Color.FromArgb(xmlProfileUnitInfo.UnitDispFontColor.R, xmlProfileUnitInfo.UnitDispFontColor.G, xmlProfileUnitInfo.UnitDispFontColor.B);
            }
            ((UnitInfo)unitInfo).UnitDispFontOrientation = (System.Windows.Forms.Orientation)xmlProfileUnitInfo.UnitDispFontOrientation;
            ((UnitInfo)unitInfo).Attachable = xmlProfileUnitInfo.Attachable;
            ((UnitInfo)unitInfo).FrameDispName = xmlProfileUnitInfo.FrameDispName;
            ((UnitInfo)unitInfo).AttachPosition = (System.Drawing.PointF)xmlProfileUnitInfo.AttachPosition;
            ((UnitInfo)unitInfo).ParameterSetInfoShow = xmlProfileUnitInfo.ParameterSetInfoShow;
            ((UnitInfo)unitInfo).AttachErrShow = xmlProfileUnitInfo.AttachErrShow;
            ((UnitInfo)unitInfo).ArrangementCheck = xmlProfileUnitInfo.ArrangementCheck;
            ((UnitInfo)unitInfo).CanNumbering = xmlProfileUnitInfo.CanNumbering;
            ((UnitInfo)unitInfo).GOTPortType = (GOTPortType)xmlProfileUnitInfo.GOTPortType;
        }
        #endregion
        #endregion

        #region 共有ユニットリスト情報登録処理
        /// <summary>
        /// 共有ユニットリスト情報登録処理
        /// </summary>
        /// <param name="unitKey"></param>
        /// <param name="unitListAllInfo"></param>
        public void AddSharedUnitListAllInfo(UnitKey unitKey, SharedUnitListAllInfo unitListAllInfo)
        {
            // The first entry for a key is kept and later ones are ignored, unlike AddUnitInfo,
            // which overwrites.
            if (!SharedUnitListAllInfo.ContainsKey(unitKey))
            {
                SharedUnitListAllInfo.Add(unitKey, unitListAllInfo);
            }
        }
        #endregion

        #region オブジェクトタイプ設定処理
        /// <summary>
        /// オブジェクトタイプ設定処理
        /// </summary>
        /// <param name="profileUnitInfo"></param>
        /// <param name="unitInfo"></param>
        protected virtual void SetObjectType(ProfileQnXConfigUnitInfo profileUnitInfo, UnitInfo unitInfo)
        {
            // Category 4096 marks a nameplate; every other category gets OTHER.
            if (profileUnitInfo.DeviceCategoryID == 4096)
            {
                ((AbstractUnitInfo)unitInfo).ObjectType = ObjectType.NAMEPLATE;
            }
            else
            {
                ((AbstractUnitInfo)unitInfo).ObjectType = ObjectType.OTHER;
            }
        }
        #endregion

        #region 共有ユニットリスト情報設定処理
        /// <summary>
        /// 共有ユニットリスト情報設定処理
        /// </summary>
        /// <param name="unitList"></param>
        /// <returns></returns>
        public override int SetUnitList(List<SharedUnitListAllInfo> unitList)
        {
            // Starts at 1 so that an error path never returns 0 without going through the error
            // handler; success sets 0.
            int result = 1;
            try
            {
                // A null list throws here but is caught below, so the caller gets the error
                // handler's result instead of an exception.
                if (unitList == null)
                {
                    throw new ExternalNotifyParameterException();
                }
                if (m_SharedUnitListAllInfo == null)
                {
                    m_SharedUnitListAllInfo = new Dictionary<UnitKey, SharedUnitListAllInfo>();
                }
                foreach (SharedUnitListAllInfo unit in unitList)
                {
                    UnitKey unitKey;
                    unitKey = new UnitKey();
                    unitKey.Series = unit.Series;
                    unitKey.Class = unit.Class;
                    unitKey.ClassDetail = unit.ClassDetail;
                    unitKey.Type = unit.Type;
                    unitKey.FormName = unit.Text;
                    // A vendor code type of 1 marks a vendor-described unit, whose key also
                    // carries vendor code, category, configuration ID and version; for other units
                    // those parts are blanked.
                    if (unit.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDERCODETYPE).NumericValue == 1)
                    {
                        unitKey.VendorCode = (int)unit.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDERCODE).NumericValue;
                        unitKey.VendorCodeType = (int)unit.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDERCODECATEGORY).NumericValue;
                        unitKey.UnitConfigurationID = unit.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNITCONFIGURATIONID).StringValue;
                        unitKey.UnitVersion = unit.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNITVERSION).StringValue;
                    }
                    else
                    {
                        unitKey.VendorCode = 0;
                        unitKey.VendorCode = 0;
                        unitKey.UnitConfigurationID = "";
                        unitKey.UnitVersion = "";
                    }

                    // A unit whose key is already registered is left as first stored.
                    if (!m_SharedUnitListAllInfo.ContainsKey(unitKey))
                    {
                        m_SharedUnitListAllInfo.Add(unitKey, unit);
                    }

                    // 単体ユニットの場合は、ユニットリストに登録する
                    if (unit.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDERCODETYPE).NumericValue != 1)
                    {
                        // Only non-vendor units are matched against built-in entries by series,
                        // class, class detail and type, so the entry takes the form name from the
                        // shared list.
                        UnitType unitType = new UnitType(unitKey.Series, unitKey.Class, unitKey.ClassDetail, unitKey.Type);
                        UnitKey newUnitKey = m_DataSet.FindUnitKeyByUnitType(unitType);

                        QnXUnitInfo unitInfo = new QnXUnitInfo();
                        if (m_DataSet.UnitInfoList.ContainsKey(newUnitKey))
                        {
                            unitInfo = m_DataSet.UnitInfoList[newUnitKey];
                            // The entry is taken out before FormName changes, so it is never left
                            // under a key that no longer matches, and then it is stored again
                            // under the renamed key.
                            m_DataSet.UnitInfoList.Remove(newUnitKey);	// 古い情報は削除する
                            newUnitKey.FormName = unitKey.FormName;				// 形名を更新する

                            if (!m_DataSet.UnitInfoList.ContainsKey(newUnitKey))
                            {
                                m_DataSet.UnitInfoList.Add(newUnitKey, unitInfo);
                            }
                        }
                    }
                }
                // Units handled before an exception stay registered, because nothing is rolled
                // back.
                result = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                // The result is whatever the error manager returns for the shown message, so
                // callers treat anything other than 0 as failure.
                result = ErrorMessageManager.ShowExceptionMessage(ex, 24582, 0);
            }

            return result;
        }
        #endregion

        /// <summary xml:lang="ja">
        /// プログラムタイプに従ってエラーメッセージの辞書内容書き換え
        /// </summary>
        /// <param name="lAppType">プログラムタイプ</param>
        public void ChangeManagerDataForGXW3(long lAppType)
        {
            // Requires InitializeDataManager to have run, because that is where the QnX error
            // message manager is made; otherwise manager is null.
            QnXUnitConfigErrorMessageManager manager = this.ErrorMessageManager as QnXUnitConfigErrorMessageManager;
            // Only the GXW3 application type swaps the message dictionary; the message change
            // below runs for every type.
            if ((long)MSFDefServiceMgr.APPTYPE_GXW3 == lAppType)
            {
                manager.ReplacementMessageDictionaryGXW3();
            }
            manager.ChangeErrorMessageGXW3(lAppType);
        }
        #endregion
    }
}
