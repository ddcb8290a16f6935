/*
 * Reads the CC-Link composition window settings for one project element and loads them into a
 * NetCCLinkItemInfo. Initialize stores the element ID, and BuildItemInfoArray then uses that ID to
 * connect to the parameter data, look the element up through EntityProvider and fetch the settings
 * by a module-and-function name. Until Initialize runs, the element ID is 0.
 */
using System;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// NetCCLinkの制御クラス
    /// </summary>
    public class NetCCLinkController
    {
        #region メンバ変数

        /// <summary>
        /// 要素ID
        /// </summary>
        private UInt64 m_llElementID;

        /// <summary>
        /// 子要素名
        /// </summary>
        private string m_szChildElementName;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetCCLinkController()
        {
            // メンバーのデフォルト化
            m_llElementID = 0;
            // Defaults in effect until Initialize supplies real values.
            m_szChildElementName = string.Empty;

            // NetCCLinkItemInfoクラスのインスタンス化
            ItemInfo = new NetCCLinkItemInfo();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// CCLinkItemInfoクラスのインスタンスを取得する。
        /// </summary>
        public NetCCLinkItemInfo ItemInfo
        {
            // Created in the constructor; BuildItemInfoArray writes into whatever instance this
            // property holds at the time of the call.
            get;
            set;
        }

        #endregion

        #region 公用メソッド
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <returns>処理結果</returns>
        public bool Initialize(UInt64 llElementID, string szChildElementName)
        {
            #region メンバーの初期化

            // 必要な情報のセット
            m_llElementID        = llElementID;
            // Values are stored as given, without validation.
            m_szChildElementName = szChildElementName;

            #endregion

            // Initialize has no failure path and always reports success.
            return true;
        }

        /// <summary>
        /// CCLinkItemInfo配列の作成
        /// </summary>
        /// <returns>処理結果</returns>
        public bool BuildItemInfoArray()
        {
            // If reading the settings fails, the method returns false before ItemInfo is touched,
            // so any earlier contents remain.
            ST_PARAM_WNDINFO_NETCCLINKCOMPOSITION_ITEM stWndInfo;
            // コンポジション情報の取得
            if (!GetSetting(out stWndInfo))
            {
                return false;
            }

            // CCLinkItemInfoに情報をセットする
            ItemInfo.SetWndStructInfo(stWndInfo);

            return true;
        }

        #endregion

        #region privateメソッド
        /// <summary>
        /// 詳細設定情報を取得
        /// </summary>
        /// <param name="stWndInfo">詳細設定情報</param>
        /// <returns>処理結果</returns>
        private bool GetSetting(out ST_PARAM_WNDINFO_NETCCLINKCOMPOSITION_ITEM stWndInfo)
        {
            // Failures are collected in bRet instead of returning at once, so the element lookup
            // still runs after a failed connection; the settings read is then skipped by the bRet
            // && test.
            bool bRet = true;

            // ローカル変数初期化
            stWndInfo = new ST_PARAM_WNDINFO_NETCCLINKCOMPOSITION_ITEM();

            // パラメータデータの読み込み
            ParameterDataAccessor paramAccessor = new ParameterDataAccessor();
            // Connection to the element's parameter data is a precondition for the settings read
            // below.
            if (!paramAccessor.ConnectParameterData(m_llElementID))
            {
                bRet = false;
            }

            // エンティティ情報からモジュール系とプログラム内系を取得
            using (Mileria.GXW3.Entity.Managed.EntityProvider epr = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                // The using block disposes the provider even when the method returns early below.
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo Info =
                epr.FindElement(m_llElementID) as
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                // An element that does not exist or is not an IParameterInfo ends the method with
                // false, and stWndInfo keeps its freshly constructed default value.
                if (null == Info)
                {
                    return false;
                }

                // The settings key is the module kind text followed directly by the function kind
                // text, with no separator.
                string szName = Info.GetModuleKindStr() + Info.GetFuncKindStr();

                // 詳細設定情報を取得
                if (bRet && !paramAccessor.GetWndInfo_NetCCLinkCompositionSetting(szName, out stWndInfo))
                {
                    bRet = false;
                }
            }

            // True only if the connection, the element lookup and the settings read all succeeded.
            return bRet;
        }

        #endregion


    }
}
