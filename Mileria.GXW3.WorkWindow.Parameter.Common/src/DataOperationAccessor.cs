/*
 * Fetches parameter-window layout data from the data operation controller found on the service
 * bus. ConnectDataOperation must succeed before either getter, because both call the controller it
 * stores. The group getter also converts the controller's group records into the window's
 * ST_PARAMETER_GROUP form.
 */
using System.Collections.Generic;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public class DataOperationAccessor
    {
        /// <summary>
        /// Set by ConnectDataOperation and null until a connection succeeds.
        /// </summary>
        private IDataOperation m_IDataOperation;

        public DataOperationAccessor()
        {
        }

        /// <summary>
        /// データ操作コントローラと接続する。
        /// </summary>
        /// <returns>接続 成否</returns>
        public bool ConnectDataOperation()
        {
            ServiceProvider provider = new ServiceProvider();
            // Fails both when the service lookup reports failure and when the lookup succeeds
            // without supplying a controller.
            if (!provider.ProvideService(out m_IDataOperation) || m_IDataOperation == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 「シンプル設定項目」の項目情報を取得する
        /// </summary>
        /// <param name="szUnitName">検索する単体パラメータ名称</param>
        /// <param name="szUnitKind">検索する単体パラメータ種類</param>
        /// <param name="stItemInfoList">シンプル設定項目の項目情報</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public bool GetSimpleItemInfoByOption(string szUnitName, string szUnitKind, ref List<ST_PARAM_WNDINFO_SIMPLE_ITEM> stItemInfoList)
        {
            // The ref list is passed on as an out argument, so the caller's list is replaced by
            // the one the controller produces.
            return m_IDataOperation.GetParameterDataSimpleItemInfoByOption(szUnitName, szUnitKind, out stItemInfoList);
        }

        /// <summary>
        /// 「シンプル設定項目」のグループ情報を取得する
        /// </summary>
        /// <param name="szUnitName">検索する単体パラメータ名称</param>
        /// <param name="szUnitKind">検索する単体パラメータ種類</param>
        /// <param name="bForceHidden">強制非表示属性を有効にするかどうか。通常は偽</param>
        /// <param name="stGroupInfoList">シンプル設定項目のグループ情報</param>     
        /// <returns>true:正常終了 false:異常終了</returns>
        public bool GetGroupInfoByOption(string szUnitName, string szUnitKind, bool bForceHidden, ref List<ST_PARAMETER_GROUP> stGroupInfoList)
        {
            List<ST_PARAM_WNDINFO_GROUP> ItemInfoList = new List<ST_PARAM_WNDINFO_GROUP>();

            // On failure the caller's list is left as it was.
            if (!m_IDataOperation.GetParameterDataGroupInfoByOption(szUnitName, szUnitKind, bForceHidden, out ItemInfoList))
            {
                return false;
            }

            ST_PARAMETER_GROUP stItemInfo;
            stItemInfo = new ST_PARAMETER_GROUP();

            // Results are appended without clearing the caller's list. The group index is always
            // 0, the item name becomes the category label, and the jump item ID becomes the jump
            // row.
            foreach (ST_PARAM_WNDINFO_GROUP item in ItemInfoList)
            {
                stItemInfo.wGroupID = item.wGroupID;
                stItemInfo.wCategoryID = item.wCategoryID;
                stItemInfo.strCategoryLabel = item.szItemName;
                stItemInfo.dwGroupIndex = 0;
                stItemInfo.dwJumpRow = item.dwJumpItemID;
                stItemInfo.iIconImageIndex = item.wIconImageIndex;

                stGroupInfoList.Add(stItemInfo);
            }
            return true;
        }
    }
}
