/*
 * Keeps two dictionaries that map a tag FB type name to a pair of tag type and structure type: one
 * for built-in tag FBs and one for user-defined function blocks. Initialize fills the built-in
 * dictionary from the parts selection controller's tag FB list, then builds the user dictionary
 * from each function block that uses tag FB; it must run before any lookup. UpdateUserTagFbInfo
 * rebuilds only the user dictionary, in place, so the object returned by UserTagDataType stays the
 * same. Lookups try the built-in dictionary first and then the user one, and all but
 * EqualsTagFbInfo turn exceptions into an empty or false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
    /// <summary>
    /// タグ種別と、構造体種別を取得するためのコントローラ。
    /// </summary>
    public class TagFbInfoController : ITagFbInfoController, IDisposable
    {
        /// <summary>
        /// タグFB型名からタグ型情報と、構造体種別の取得情報を管理
        /// Keyを、伝達FB型名a、Valueを、Item1にタグ型情報、Item2に構造体種別
        /// </summary>
        public Dictionary<string, Tuple<string, string>> TagDataType
        {
            get
            {
                // Null until Initialize has run; after that it is never rebuilt.
                return m_tagDataTypeDic;
            }
        }
        /// <summary>
        /// ユーザ定義のタグFB型名からタグ型情報と、構造体種別の取得情報を管理する
        /// Keyを、伝達FB型名a、Valueを、Item1にタグ型情報、Item2に構造体種別
        /// </summary>
        public Dictionary<string, Tuple<string, string>> UserTagDataType
        {
            get
            {
                // Returns the live dictionary object; UpdateUserTagFbInfo clears and refills it,
                // so a caller's reference sees each rebuild.
                return m_userTagDataTypeDic;
            }
        }
        #region 内部メンバ変数
        /// <summary>
        /// タグFB型名からタグ型情報と、構造体種別の取得情報を管理
        /// Keyを、伝達FB型名a、Valueを、Item1にタグ型情報、Item2に構造体種別
        /// </summary>
        private Dictionary<string, Tuple<string, string>> m_tagDataTypeDic;
        /// <summary>
        /// ユーザ定義のタグFB型名からタグ型情報と、構造体種別の取得情報を管理する
        /// Keyを、伝達FB型名a、Valueを、Item1にタグ型情報、Item2に構造体種別
        /// </summary>
        private Dictionary<string, Tuple<string, string>> m_userTagDataTypeDic;
        /// <summary>
        /// PlatfomAdapterクラスのインスタンスを取得・設定する
        /// </summary>
        private TagFbPlatformAdapter m_tagFbPlatformAdapter;
        /// <summary>
        /// コントローラクラスの破棄済みか判定するための値を取得・設定する
        /// </summary>
        /// <value>
        /// <see langword="true"/> : 破棄済みである
        /// <see langword="false"/> : 破棄済みでは無い
        /// </value>
        private bool m_disposed;
        #endregion 内部メンバ変数

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
       internal TagFbInfoController(TagFbPlatformAdapter tagFbPlatformAdapter)
        {
            // Both dictionaries stay null until Initialize, so lookups made before it fall into
            // their catch blocks, and EqualsTagFbInfo, which has no catch, throws.
            m_tagFbPlatformAdapter = tagFbPlatformAdapter;
        }
        #endregion コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private TagFbInfoController()
        {
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~TagFbInfoController()
        {
            Dispose(false);
        }
        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing">
        /// <see langword="true"/> : 明示的な開放がされているか
        /// <see langword="false"/> : CLRによる開放がされているか
        /// </param>
        private void Dispose(bool disposing)
        {
            if (m_disposed)
            {
                return;
            }

            if (disposing)
            {
                // マネージリソースの開放
                m_tagFbPlatformAdapter = null;
                // The dictionaries are cleared as well as dropped, so a caller still holding one
                // through the properties finds it empty.
                if (null != m_tagDataTypeDic)
                {
                    m_tagDataTypeDic.Clear();
                    m_tagDataTypeDic = null;
                }
                if (null != m_userTagDataTypeDic)
                {
                    m_userTagDataTypeDic.Clear();
                    m_userTagDataTypeDic = null;
                }
            }
            // 開放済み
            m_disposed = true;
        }

        /// <summary>
        /// 明示的な開放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>TagFbResultModel</returns>
        internal TagFbResultModel Initialize()
        {
            try
            {
                // The parts selection controller is checked up front; GetAllTagFBInfo and
                // GetAllUserTagFBInfo each fetch it again for their own lookups.
                IPartsSelectionController partsSelectionController = m_tagFbPlatformAdapter.GetPartsSelectionController();
                if (null == partsSelectionController)
                {
                    return new TagFbResultModel().SetExceptionErrorData();
                }
                TagFbResultModel result = GetAllTagFBInfo(out m_tagDataTypeDic);
                // A nonzero MessageID marks failure, and the user dictionary is then left null.
                if (result.MessageID != 0)
                {
                    return result;
                }
                // Created with the default comparer, so unlike the built-in dictionary its keys
                // are case-sensitive.
                m_userTagDataTypeDic = new Dictionary<string, Tuple<string, string>>();
                result = GetAllUserTagFBInfo(m_userTagDataTypeDic);
                return result;
            }
            catch (Exception)
            {
                return new TagFbResultModel().SetExceptionErrorData();
            }
        }

        /// <summary>
        /// 機能ブロック情報を更新します
        /// </summary>
        public TagFbResultModel UpdateUserTagFbInfo()
        {
            try
            {
                //ユーザ定義のタグFB情報の取得
                return GetAllUserTagFBInfo(m_userTagDataTypeDic);
            }
            catch (Exception)
            {
                return new TagFbResultModel().SetExceptionErrorData();
            }
        }

        /// <summary>
        /// タグFB型情報よりタグ型情報を取得します。
        /// </summary>
        /// <param name="typeNameKey">伝達FB型名（キー）</param>
        /// <returns>タグ型情報</returns>
        public string SupportGetTagFbInfoTagNameKey(string typeNameKey)
        {
            // Returns the stored spelling of a key that matches when case is ignored, so pid gives
            // PID if PID is a built-in key; with no match the input comes back unchanged, and any
            // exception gives an empty string.
            try
            {
                // キーの大文字、小文字を無視して一致するキーを取得します。
                string matchKey = m_tagDataTypeDic.Keys.FirstOrDefault(Key => Key.ToUpper(GXW3CultureInfo.CurrentCulture) == typeNameKey.ToUpper(GXW3CultureInfo.CurrentCulture));
                if (null != matchKey)
                {
                    return matchKey;
                }
                // ユーザ定義のFBでキーの大文字、小文字を無視して一致するキーを取得します。
                matchKey = m_userTagDataTypeDic.Keys.FirstOrDefault(Key => Key.ToUpper(GXW3CultureInfo.CurrentCulture) == typeNameKey.ToUpper(GXW3CultureInfo.CurrentCulture));
                if (null != matchKey)
                {
                    return matchKey;
                }
                return typeNameKey;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// タグFB型情報よりタグ型の情報を取得します。
        /// </summary>
        /// <param name="typeNameKey">伝達FB型名（キー）</param>
        /// <returns>タグ型情報</returns>
        public string GetTagFbInfoTagType(string typeNameKey)
        {
            try
            {
                // The built-in lookup ignores case through its comparer, while the user lookup is
                // case-sensitive; a name found in neither gives an empty string.
                if (m_tagDataTypeDic.ContainsKey(typeNameKey))
                {
                    return m_tagDataTypeDic[typeNameKey].Item1;
                }
                if (m_userTagDataTypeDic.ContainsKey(typeNameKey))
                {
                    return m_userTagDataTypeDic[typeNameKey].Item1;
                }
                return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// タグFB型情報より構造体タイプの情報を取得します。
        /// </summary>
        /// <param name="typeNameKey">伝達FB型名（キー）</param>
        /// <returns>構造体タイプ</returns>
        public string GetTagFbInfoTagDataStructureType(string typeNameKey)
        {
            try
            {
                // Same two-step lookup as GetTagFbInfoTagType, but returns the structure type held
                // in Item2.
                if (m_tagDataTypeDic.ContainsKey(typeNameKey))
                {
                    return m_tagDataTypeDic[typeNameKey].Item2;
                }
                if (m_userTagDataTypeDic.ContainsKey(typeNameKey))
                {
                    return m_userTagDataTypeDic[typeNameKey].Item2;
                }
                return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 伝達FB型名に存在するFBであるかどうか
        /// </summary>
        /// <param name="tagFbType">伝達FB型名</param>
        /// <returns>true:存在する、false:存在しない</returns>
        public bool IsTagFbInfoType(string tagFbType)
        {
            try
            {
                // A null name makes ContainsKey throw, and that is reported as false.
                if (m_tagDataTypeDic.ContainsKey(tagFbType))
                {
                    return true;
                }
                if (m_userTagDataTypeDic.ContainsKey(tagFbType))
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// タグFB型名を含むタグFB情報があるか
        /// </summary>
        /// <param name="tagFbType">伝達FB型名</param>
        /// <param name="tagType">タグ型</param>
        /// <param name="tagStructureType">構造体タイプ</param>
        /// <returns>true:一致する、false:一致しない</returns>
        public bool EqualsTagFbInfo(string tagFbType, string tagType, string tagStructureType)
        {
            // 基本FB判定
            KeyValuePair<string, Tuple<string, string>> targetData = m_tagDataTypeDic.FirstOrDefault((item) => string.Compare(item.Key, tagFbType, true, GXW3CultureInfo.CurrentCulture) == 0);
            // ユーザ定義機能ブロック判定
            if (null == targetData.Key)
            {
                // A default KeyValuePair has a null Key, which is how a miss in the built-in
                // dictionary is detected before the user dictionary is tried.
                targetData = m_userTagDataTypeDic.FirstOrDefault((item) => string.Compare(item.Key, tagFbType, true, GXW3CultureInfo.CurrentCulture) == 0);
            }
            // The key is found ignoring case, but the check below uses exact comparisons, so a row
            // naming Pid against the key PID counts as different.
            if (null != targetData.Key)
            {
                // タグFB型名、タグ型、構造体タイプのいずれかが異なる
                if (tagFbType != targetData.Key || tagType != targetData.Value.Item1 || tagStructureType != targetData.Value.Item2)
                {
                    return false;
                }
                return true;
            }
            // タグ型、構造体タイプが共に未設定であるか
            if (string.IsNullOrEmpty(tagType) && string.IsNullOrEmpty(tagStructureType))
            {
                // An FB unknown to both dictionaries still counts as matching when the row has
                // neither a tag type nor a structure type.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 全てのタグFBの情報を取得する
        /// </summary>
        /// <param name="infoTypeDic">タグFB情報の辞書型</param>
        /// <returns>TagFbResultModel</returns>
        private TagFbResultModel GetAllTagFBInfo(out Dictionary<string, Tuple<string, string>>infoTypeDic)
        {
            // With this case-insensitive invariant comparer, later lookups in this dictionary
            // ignore case; Add throws on two names that differ only in case.
            infoTypeDic = new Dictionary<string, Tuple<string, string>>(StringComparer.InvariantCultureIgnoreCase);
            IPartsSelectionController partsSelectionController = m_tagFbPlatformAdapter.GetPartsSelectionController();
            if (null == partsSelectionController)
            {
                return new TagFbResultModel().SetExceptionErrorData();
            }
            List<ProcessPartsInfoData> processPartsInfo = new List<ProcessPartsInfoData>();
            // Any result other than Success leaves the dictionary empty and returns an error
            // result.
            if (ResultCode.Success != partsSelectionController.GetAllTagFBInfo(out processPartsInfo))
            {
                return new TagFbResultModel().SetExceptionErrorData();
            }
            foreach (ProcessPartsInfoData processPartsInfoData in processPartsInfo)
            {
                infoTypeDic.Add(processPartsInfoData.szDataName, new Tuple<string, string>(processPartsInfoData.szTagType, processPartsInfoData.szTagDataStructureType));
            }
            return new TagFbResultModel();
        }
        /// <summary>
        /// 全てのユーザ定義のタグFBの情報を取得する
        /// </summary>
        /// <param name="infoTypeDic">タグFB情報の辞書型</param>
        /// <returns>TagFbResultModel</returns>
        private TagFbResultModel GetAllUserTagFBInfo(Dictionary<string, Tuple<string, string>> infoTypeDic)
        {
            //最新データになるよう、ユーザ定義のタグFB情報を消去して更新します。
            infoTypeDic.Clear();
            // The dictionary has already been cleared, so an early return below leaves it empty
            // rather than holding stale entries.
            IElement[] mutableFbPou = m_tagFbPlatformAdapter.GetAllFbPou();
            if (null == mutableFbPou)
            {
                // 機能ブロックが0の場合はnull
                return new TagFbResultModel();
            }
            IPartsSelectionController partsSelectionController = m_tagFbPlatformAdapter.GetPartsSelectionController();
            if (null == partsSelectionController)
            {
                return new TagFbResultModel().SetExceptionErrorData();
            }

            foreach (IElement elementFbPou in mutableFbPou)
            {
                IFbPou fbPou = elementFbPou as IFbPou;
                // FBタグ利用しているか
                if (fbPou.UseTagFB)
                {
                    // ユーザ定義構造体名称からタグデータ型を取得する
                    string tagTypename;
                    // The block's tag type names a user-defined structure; the parts selection
                    // controller resolves it to the structure type, which is stored as Item2 under
                    // the block's name.
                    partsSelectionController.GetProcessPartsStructureType(fbPou.TagType, out tagTypename);
                    // Blocks whose structure type cannot be resolved are left out, so later
                    // lookups treat them as unknown.
                    if (false == string.IsNullOrEmpty(tagTypename))
                    {
                        infoTypeDic.Add(fbPou.Name, new Tuple<string, string>(fbPou.TagType, tagTypename));
                    }
                }
            }
            return new TagFbResultModel();
        }
    }
}
