/*
 * Holds one account setting item: its ID, its name and the node number where its parameter
 * information goes. A copy constructor copies all three fields, and Clear resets them.
 */
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
	/**
	 * @brief	ネットワークユニット構成/パラメータ詳細情報、アカウント和設定用Settings.Page
	 * @remarks	[ネットワークユニット構成/パラメータ詳細情報]
	 */
    public struct ST_PARAM_WNDINFO_ACCOUNT_ITEM
    {
        /// <summary>
        /// ネットワークユニット構成/パラメータ詳細情報：アカウント設定項目ID
        /// </summary>
        public uint dwItemID;

        /// <summary>
        /// ネットワークユニット構成/パラメータ詳細情報：アカウント設定項目名
        /// </summary>
        public string szItemName;

        /// <summary>
        /// ネットワークユニット構成/パラメータ詳細情報：パラメータ情報を設定するノード番号
        /// </summary>
        public uint dwNodeID;

        public ST_PARAM_WNDINFO_ACCOUNT_ITEM(ST_PARAM_WNDINFO_ACCOUNT_ITEM src)
        {
            dwItemID = src.dwItemID;
            szItemName = src.szItemName;
            dwNodeID = src.dwNodeID;
        }

        /// <summary>
        /// szItemName becomes an empty string rather than the null that
        /// default(ST_PARAM_WNDINFO_ACCOUNT_ITEM) holds.
        /// </summary>
        public void Clear()
        {
            dwItemID = 0;
            szItemName = "";
            dwNodeID = 0;
        }

    }
}
