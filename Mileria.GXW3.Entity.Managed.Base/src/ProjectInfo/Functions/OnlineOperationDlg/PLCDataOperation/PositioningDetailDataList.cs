/*
 * Describes what to write for one axis of a positioning unit. PositioningDetailDataList holds the
 * axis number, the unit name, four write flags (flash ROM, positioning data, block start data,
 * parameter data) and three lists of item rows. PositioningItemData holds a check flag and head
 * and tail pulse counts. BlockStartDataItem holds a check flag and a range index, and
 * ParameterDataItem holds only a check flag. Neither constructor of PositioningDetailDataList
 * creates the three lists, so they stay null until a caller assigns them, and code that iterates
 * them must check for null.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    #region ポジショニング設定詳細アイテムデータ

    /// <summary>
    /// ポジショニング設定詳細アイテムデータ
    /// ─パルス数設定
    /// </summary>
    public class PositioningItemData
    {
        public bool bCheckSelected;							// チェック
        /// <summary>
        /// Head and tail are stored as given; nothing here requires head to be at most tail, or
        /// either value to be non-negative.
        /// </summary>
        public int lNumPsngHead;							// パルス数（ヘッド）
        public int lNumPsngTail;							// パルス数（テール）

        public PositioningItemData(bool _bCheckSelected, int _lNumPsngHead, int _lNumPsngTail)
        {
            bCheckSelected = _bCheckSelected;
            lNumPsngHead = _lNumPsngHead;
            lNumPsngTail = _lNumPsngTail;
        }

        /// <summary>
        /// Sets the same false and 0 that the field defaults would already give.
        /// </summary>
        public PositioningItemData()
        {
            // MC化時に追加
            bCheckSelected = false;							// ポジショニング設定詳細アイテムデータ
            lNumPsngHead = 0;
            lNumPsngTail = 0;
        }
    }

    /// <summary>
    /// ポジショニング設定詳細アイテムデータ
    /// ─ブロックスタート
    /// </summary>
    public class BlockStartDataItem
    {
        public bool bCheckSelected;							// チェック
        /// <summary>
        /// A range index; it is 0 after the parameterless constructor and is not checked against
        /// any list of ranges.
        /// </summary>
        public int lComboRange;							// レンジ

        /* PSTNG_START_DATA_ITEM */
        public BlockStartDataItem(bool _bCheckSelected, int _lComboRange)
        {
            bCheckSelected = _bCheckSelected;
            lComboRange = _lComboRange;
        }

        public BlockStartDataItem()
        {
            // MC化時に追加
            bCheckSelected = false;							// ポジショニング設定詳細アイテムデータ
            lComboRange = 0;								// ─ブロックスタート
        }

    }

    /// <summary>
    /// ポジショニング設定詳細アイテムデータ
    /// ─パラメータ設定
    /// </summary>
    public class ParameterDataItem
    {
        /* PSTNG_PARAMETER_DATA_ITEM */
        public bool bCheckSelected;

        public ParameterDataItem(bool _bCheckSelected)
        {
            bCheckSelected = _bCheckSelected;
        }

        public ParameterDataItem()
        {
            // MC化時に追加
            bCheckSelected = false;							// ポジショニング設定詳細アイテムデータ

        }

    }


    #endregion


    /// <summary>
    /// ポジショニング設定詳細データリスト 
    /// </summary>
    public class PositioningDetailDataList
    {
        public int iAxisNum;								// 軸番号
        public string szUnitName;							// ユニット名
        public bool bCheckSelectedFlashRomWrite;			// フラッシュROM書込み		
        public bool bCheckSelectedPstngDataWrite;			// ポジショニングデータと書き込み
        /// <summary>
        /// None of the three lists (this one, BlockStartDataList and ParameterDataList) is created
        /// by either constructor.
        /// </summary>
        public List<PositioningItemData> PositioningDataList;		// ポジショニング設定詳細アイテムデータリスト	// パルス数設定
        public bool bCheckSelectedBlckStrtDataWrite;		// ブロクスタートデータ書込み
        public List<BlockStartDataItem> BlockStartDataList;  		// ブロクスタートリスト							// ブロックスタート
        public bool bCheckSelectedParameterDataWrite;		// パラメータ設定データ書き込み
        public List<ParameterDataItem> ParameterDataList;			// パラメータリスト								// パラメータ設定

        /// <summary>
        /// The four flags come in the order flash ROM, positioning data, block start, parameter.
        /// The unit name is stored as passed, so null stays null, unlike the empty string the
        /// parameterless constructor sets.
        /// </summary>
        public PositioningDetailDataList(int _iAxisNum, string _szUnitName, bool _bCheckSelectedFlashRomWrite, 
                                        bool _bCheckSelectedPstngDataWrite, bool _bCheckSelectedBlckStrtDataWrite, bool _bCheckSelectedParameterDataWrite)
        {
            iAxisNum = _iAxisNum;
            szUnitName = _szUnitName;
            bCheckSelectedFlashRomWrite = _bCheckSelectedFlashRomWrite;
            bCheckSelectedPstngDataWrite = _bCheckSelectedPstngDataWrite;
            bCheckSelectedBlckStrtDataWrite = _bCheckSelectedBlckStrtDataWrite;
            bCheckSelectedParameterDataWrite = _bCheckSelectedParameterDataWrite;
        }

        /// <summary>
        /// Starts from axis 0, an empty unit name and all four write flags off.
        /// </summary>
        public PositioningDetailDataList()
        {
            // MC化時に追加
            iAxisNum = 0;									// ポジショニング設定詳細データリスト
            szUnitName = "";
            bCheckSelectedFlashRomWrite = false;			// フラッヒュROM書込み
            bCheckSelectedPstngDataWrite = false;			// ポジショニングデータ書込み
            bCheckSelectedBlckStrtDataWrite = false;		// ブロックスタートデータ書込み
            bCheckSelectedParameterDataWrite = false;		// パラメータ設定データ書込み
        }
    }
}
