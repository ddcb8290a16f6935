/*
 * Holds the device ranges that may not be written while running. Each ST_PARAM_DEVWRITEPROHIBITION
 * entry describes one range by device code, first device number and point count, plus Ex fields,
 * an addition format version and a local-only flag. The list class, of intermediate type 52,
 * collects entries in insertion order. Entries are added one at a time, read back by zero-based
 * index, and cleared together by RemoveAll.
 */
using System.Collections.Generic;
using Mileria.GXW3.Utility.Native.Parameter;
namespace Mileria.GXW3.Utility.Managed.Parameter
{
	/// <summary>
	/// 動作中書き込み禁止デバイス設定の構造体
	/// </summary>
	public class ST_PARAM_DEVWRITEPROHIBITION
	{
		/// <summary>
		/// 先頭デバイス
		/// </summary>
		public uint dwDevCode;
		/// <summary>
		/// 先頭デバイス番号
		/// </summary>
		public uint dwDevRangeTopDevNo;
		/// <summary>
		/// 点数
		/// </summary>
		public uint dwDevRangePoint;
		/// <summary>
		/// 先頭デバイス（Ex）
		/// </summary>
		public uint dwDevCodeEx;
		/// <summary>
		/// 先頭デバイス番号（Ex）
		/// </summary>
		public uint dwDevRangeTopDevNoEx;
		/// <summary>
		/// 追加デバイスの形式バージョン
		/// </summary>
		public uint dwAdditionDeviceVer;
		/// <summary>
		/// 当該CPUのみを対象に書き込み禁止を行うか
		/// </summary>
		public bool bLocal;

        /// <summary>
        /// 初期化
        /// </summary>
		public ST_PARAM_DEVWRITEPROHIBITION()
		{
			// Every numeric field starts at 0 and bLocal at false, so a new entry has a point
			// count of 0 until its range is filled in.
			dwDevCode = 0;
			dwDevRangeTopDevNo = 0;
			dwDevRangePoint = 0;
			dwDevCodeEx = 0;
			dwDevRangeTopDevNoEx = 0;
			dwAdditionDeviceVer = 0;
			bLocal = false;
		}
	}

    /// <summary>
    /// 動作中書き込み禁止デバイス設定クラス
    /// </summary>
	public class CGCParam_IntermediateParam_DevWriteProhibitionList : CGCParam_IntermediateParam, IGCParam_IntermediateParam_DevWriteProhibitionList
	{
		/// <summary>
		/// 動作中書き込み禁止デバイスリスト
		/// </summary>
		private List<ST_PARAM_DEVWRITEPROHIBITION> m_stDevWriteProhibitionList;

        /// <summary>
        /// コンストラクタ（CGCParam_IntermediateParam_DevWriteProhibitionList）
        /// </summary>
		public CGCParam_IntermediateParam_DevWriteProhibitionList()
		{
			// 値の初期化
			SetIntermediateType(52u);
			m_stDevWriteProhibitionList = new List<ST_PARAM_DEVWRITEPROHIBITION>();
		}

		#region IGCParam_IntermediateParam_DevWriteProhibitionList メンバ
        /// <summary>
        /// 動作中書き込み禁止デバイス設定を追加
        /// </summary>
		public virtual uint AddData(ST_PARAM_DEVWRITEPROHIBITION stDevWriteProhibition)
		{
			// Stores the entry object itself. Duplicates and zero-point ranges are accepted as
			// they are.
			m_stDevWriteProhibitionList.Add(stDevWriteProhibition);

			return 0;
		}

        /// <summary>
        /// 動作中書き込み禁止デバイスリスト件数取得
        /// </summary>
        public virtual uint GetListSize(ref uint lpdwListSize)
		{
			lpdwListSize = (uint)m_stDevWriteProhibitionList.Count;
			return 0;
		}

        /// <summary>
        /// 動作中書き込み禁止デバイスリスト取得
        /// </summary>
        public virtual uint GetAtData(ref ST_PARAM_DEVWRITEPROHIBITION lpstDevWriteProhibition, uint dwIndex)
		{
			// The index is zero-based, unlike the 1-based FXV lists. An out-of-range value throws
			// from the list indexer instead of returning an error code.
			lpstDevWriteProhibition = m_stDevWriteProhibitionList[(int)dwIndex];
			return 0;
		}

        /// <summary>
        /// 動作中書き込み禁止デバイスリスト削除
        /// </summary>
        public virtual void RemoveAll()
        {
            // Empties the list in place, so GetListSize reports 0 afterwards.
            m_stDevWriteProhibitionList.Clear();
        }

		#endregion
	}
}
