/*
 * Fetches a composition window definition for an element and hands it to a single item-info
 * object. Initialize only stores the element ID and child name and returns true.
 * BuildItemInfoArray connects parameter data, forms a key from the element's module and function
 * kind strings, loads the window info for that key and copies it into ItemInfo.
 */
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    // 一般ノードベースコントローラ連携クラス
    public class NetBCompositionController
    {
        private ulong m_llElementID;
        private string m_szChildElementName;

        // コンストラクタ
        public NetBCompositionController()
        {
            m_llElementID = 0;
            m_szChildElementName = string.Empty;

            // ItemInfo is created here, so BuildItemInfoArray can use it without a null check
            // unless the setter replaces it with null.
            ItemInfo = new NetECompositionItemInfo();
        }

        // プロパティ
        public NetECompositionItemInfo ItemInfo { get; set; }

        // パーツエディタを初期化します。
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            return true;
        }

        // 画面項目を構築します。
        public bool BuildItemInfoArray()
        {
            ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM stWndStructInfo;

            if (!GetSetting(out stWndStructInfo))
            {
                return false;
            }

            ItemInfo.SetWndStructInfo(stWndStructInfo);

            return true;
        }

        // 画面項目情報を取得します。
        private bool GetSetting(out ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM stWndInfo)
        {
            // A failed parameter-data connection is only recorded, so the element lookup still
            // runs; an element that is not IParameterInfo returns false at once.
            bool bRet = true;

            stWndInfo = new ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM();

            // データアクセスを作成
            ParameterDataAccessor ParamDataAccessor = new ParameterDataAccessor();

            if (!ParamDataAccessor.ConnectParameterData(m_llElementID))
            {
                bRet = false;
            }

            // モジュールタイプ、パラメータファンクション種別を取得
            IParameterInfo ParamInfo = new EntityProvider().FindElement(m_llElementID) as IParameterInfo;
            if (ParamInfo == null)
            {
                return false;
            }

            // The lookup key is the module kind string followed directly by the function kind
            // string.
            string szModuleKind = ParamInfo.GetModuleKindStr() + ParamInfo.GetFuncKindStr();

            // Window info is requested only if the connection succeeded; otherwise the out value
            // stays a freshly constructed struct.
            if (bRet)
            {
                if (!ParamDataAccessor.GetWndInfo_NetECompositionSetting(szModuleKind, out stWndInfo))
                {
                    bRet = false;
                }
            }

            return bRet;
        }
    }
}
