using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 配置情報
	/// </summary> 
	public class PartsRefInfo
	{
		/// <summary>
		/// ローカルID未設定値
		/// </summary>
		static public readonly int UnsetLocalId = -1;
		/// <summary>
		/// 実行順ID未設定値
		/// </summary>
		static public readonly int UnsetOrderId = -1;

		/// <summary>
		/// グループ未設定値
		/// </summary>
		static public readonly int UnsetGroupId = -1;

        /// <summary>
        /// ローカルID
        /// </summary>
        public int LocalId
        {
            get;
            set;
        }

        /// <summary>
        /// グループID
        /// </summary>
        public int GroupId
        {
            get;
            set;
        }

        /// <summary>
        /// 実行順ID
        /// </summary>
        public int ExecutionOrderId
        {
            get;
            set;
        }

        /// <summary>
        /// 参照ローカルID
        /// </summary>
        public List<int> RefLocalIds
        {
            get;
            set;
        }

		/// <summary>
		/// 部品
		/// </summary>
		public SizeIF Parts;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PartsRefInfo()
		{
			// All IDs start at -1 so a caller can tell a field that no part set; the base
			// SizeIF.GetPartsRefInfo returns this unfilled state.
			LocalId = UnsetLocalId;
			GroupId = UnsetGroupId;
			ExecutionOrderId = UnsetOrderId;
			RefLocalIds = new List<int>();
			// Null until a part's GetPartsRefInfo fills it with that part.
			Parts = null;
		}

	}
}
