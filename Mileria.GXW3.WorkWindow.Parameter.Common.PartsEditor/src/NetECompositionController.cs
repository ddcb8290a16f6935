/*
 * Loads the Ethernet composition window settings for one parameter element and hands them to a
 * NetECompositionItemInfo. Initialize stores the element ID. BuildItemInfoArray then reads the
 * settings through ParameterDataAccessor, keyed by the element's module and function kind strings,
 * and passes them to ItemInfo only when the read succeeds. If BuildItemInfoArray runs before
 * Initialize, it looks up element 0.
 */
using System;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 網系統資訊的Controller
    /// </summary>
    public class NetECompositionController
    {
        private ulong m_llElementID;

        private string m_szChildElementName;

        /// <summary>
        /// Constructor
        /// </summary>
        public NetECompositionController()
        {
            m_llElementID = 0;    //初期値
            m_szChildElementName = string.Empty;    //初期値
            // ItemInfo is non-null after construction, so IsConnMonitoringTimerVisible can be read
            // before any settings are loaded.
            ItemInfo = new NetECompositionItemInfo();
        }       

        public NetECompositionItemInfo ItemInfo
        {
            get;
            set;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="llElementID">Element ID</param>
        /// <param name="szChildElementName">Child Element Name</param>
        /// <returns></returns>
        public bool Initialize(UInt64 llElementID, string szChildElementName)
        {
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            return true;
        }

        public bool BuildItemInfoArray()
        {
            ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM stWndInfo;

            // On failure ItemInfo keeps its earlier contents and the caller gets false.
            if (!GetSetting(out stWndInfo))
            {
                return false;
            }

            ItemInfo.SetWndStructInfo(stWndInfo);

            return true;
        }

        private bool GetSetting(out ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM stWndInfo)
        {
            bool bReturn = true;
            stWndInfo = new ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM();

            ParameterDataAccessor parameterDataAccessor = new ParameterDataAccessor();

            // A failed connection does not return at once: the element is still looked up, but the
            // bReturn check below skips the settings read, and the method returns false.
            if (!parameterDataAccessor.ConnectParameterData(m_llElementID))
            {
                //接続に失敗
                bReturn = false;
            }

            using (EntityProvider er = new EntityProvider())
            {
                // The as cast gives null both for a missing element and for one that is not an
                // IParameterInfo; in either case the method returns false and stWndInfo stays a
                // default struct.
                IParameterInfo iParameterInfo = er.FindElement(m_llElementID) as IParameterInfo;
                if (iParameterInfo == null)
                {
                    return false;
                }
                //G3UNITでは取得できないため、文字列をつなげる
                string szMFKind = iParameterInfo.GetModuleKindStr() + iParameterInfo.GetFuncKindStr();

                // The two kind strings are joined with no separator, so module kind "A" and
                // function kind "B" give the key "AB".
                if (bReturn && !parameterDataAccessor.GetWndInfo_NetECompositionSetting(szMFKind, out stWndInfo))
                {
                    bReturn = false;
                }
            }

            return bReturn;
        }       

        /// <summary>
        /// 接続監視タイマー非表示対象のユニットがないかチェックするメソッド
        /// </summary>
        public bool IsConnMonitoringTimerVisible 
        {
            get 
            {
                // This reflects the last settings passed to ItemInfo, or the value of a fresh
                // NetECompositionItemInfo if none have been loaded.
                return ItemInfo.IsConnMonitoringTimerVisible;
            }
        }
    }

}
