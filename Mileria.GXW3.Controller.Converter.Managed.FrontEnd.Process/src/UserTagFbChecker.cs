/*
 * Answers whether a named function block type uses tag FB by looking up its definition in an
 * entity function block database rooted at the constructor's name. IsUserTagFB rejects null or
 * empty names. GetFunctionBlockDef then upper-cases the name and serves it from a per-instance
 * cache, or else fetches it from the database and caches any non-null result.
 */
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process
{
    /// <summary>
    /// 用户标签型FBチェッククラス
    /// </summary>
    public class UserTagFbChecker
    {
        private string RootName
        {
            get { return rootName; }
            set { rootName = value; }
        }
        private string rootName = "Project";

        private AbstractFunctionBlockDatabase m_functionBlockDatabase = null;
        /// <summary>
        /// Keyed by upper-cased names, so for example "myFb" and "MYFB" share one entry.
        /// </summary>
        private Dictionary<string, FunctionBlockDef> m_functionBlockDefCache = null;

        public UserTagFbChecker(string rootName)
        {
            RootName = rootName;
        }
        #region 公開APIメソッド

        public bool IsUserTagFB(string fbDataType)
        {
            if (string.IsNullOrEmpty(fbDataType)) return false;

            // 関数/FBの定義取得
            FunctionBlockDef fbDef = GetFunctionBlockDef(fbDataType);
            // A type with no definition is treated as not a user tag FB.
            if (fbDef != null && fbDef.UseTagFb) 
                return true;
            else
                return false;
        }

        #endregion
        #region 非公開メソッド

        private FunctionBlockDef GetFunctionBlockDef(string fbName)
        {
            // The database and cache are built on the first lookup rather than in the constructor,
            // so nothing is created until a name is checked.
            if (m_functionBlockDatabase == null)
                m_functionBlockDatabase = new EntityFunctionBlockDatabase(new EntityAdapterFactory(), RootName);

            if (m_functionBlockDefCache == null)
                m_functionBlockDefCache = new Dictionary<string, FunctionBlockDef>();

            // 内部関数型FB、標準ファンクションは大文字・小文字を区別しない
            // →内部FBベースIDTの大文字・小文字は入力した通りではないため、大文字に変換して参照する
            fbName = fbName.ToUpperInvariant();

            FunctionBlockDef functionBlockDef = null;
            // キャッシュ済みの判定
            if (!m_functionBlockDefCache.TryGetValue(fbName, out functionBlockDef))
            {
                // 未キャッシュ→キャッシュ
                functionBlockDef = m_functionBlockDatabase.GetDef(fbName, RootName);
                // A null result is not cached, so an unknown name is requested from the database
                // again on every call.
                if (functionBlockDef != null)
                {
                    m_functionBlockDefCache[fbName] = functionBlockDef;
                }
            }
            return functionBlockDef;
        }
        #endregion
    }
}
