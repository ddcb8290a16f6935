/*
 * SlaveUnitItemData describes one slave unit: whether it is selected, its station identity, its IP
 * address, details of its setting file, and its serial, vendor and unit codes.
 * SlaveUnitSettingDataList only wraps a list of these units.
 */
using System;
using System.Collections.Generic;


namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// スレーブユニットアイテムデータ
    /// </summary>
    public class SlaveUnitItemData
    {
        public bool bCheck;					// 選択済フラグ
        public int iMasterIO;				// マスタ⇔IO
        public int iStationNo;				// ステーション番号
        public int iStationSubID;			// ステーション番号枝番
        /// <summary>
        /// The address is kept as a list of 16-bit values, not a string, and its length is not
        /// fixed here.
        /// </summary>
        public List<UInt16> IPAddressList;		// IPアドレス
        public string szLastDayTime;		// 最終更新日時
        public UInt32 ulFileSize;			// ファイルサイズ
        public int iStationIndex;			// ステーション番号インデックス
        public int iSerialNo;				// シリアル番号
        public UInt16 usVendorCode;		// ベンダコード
        public UInt32 ulUnitCode;			// ユニットコード
        public string szFileName;			// ファイル名
    }

    public class SlaveUnitSettingDataList
    {
        /// <summary>
        /// Starts null, since there is no constructor to create it.
        /// </summary>
        public List<SlaveUnitItemData> slaveUnitSettingDataList;
    }

}
