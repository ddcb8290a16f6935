using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Mileria.Taldero.VerifyData.LCS;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// ネットワーク
	/// </summary>
	public class NetworkIF : BaseIF, IDisplayFilter
	{
        /// <summary>
        /// Not initialized by the constructor; it stays null until a caller assigns it.
        /// </summary>
        public IOrderedEnumerable<KeyValuePair<int, int>>  PairNetworkPriorityOrderTable;
        public int OriginalX;
        public int OriginalY;
        public int AlignedX;
        public int AlignedY;
        public float X;
        public float Y;
        public int OriginalWidth;
        public int OriginalHeight;
        public int AlignedWidth;
        public int AlignedHeight;
        public float Width;
        public float Height;
        public NetworkNoIF NetworkNo;
        public bool Unfinished;

		/// <summary>
		/// FB
		/// </summary>
		public List<BlockIF> Blocks
		{
			get;
			set;
		}
		/// <summary>
		/// 入力引数
		/// </summary>
		public List<InVariableIF> InVariables
		{
			get;
			set;
		}
		/// <summary>
		/// 直付け Input
		/// </summary>
		public List<InOutVariableIF> InOutVariables
		{
			get;
			set;
		}
		/// <summary>
		/// 出力引数
		/// </summary>
		public List<OutVariableIF> OutVariables
		{
			get;
			set;
		}
		/// <summary>
		/// ラベル
		/// </summary>
		public List<LabelIF> Labels
		{
			get;
			set;
		}
		/// <summary>
		/// Return
		/// </summary>
		public List<ReturnIF> Returns
		{
			get;
			set;
		}
		/// <summary>
		/// ジャンプ
		/// </summary>
		public List<JumpIF> Jumps
		{
			get;
			set;
		}
		/// <summary>
		/// コネクタ
		/// </summary>
		public List<ConnectorIF> Connectors
		{
			get;
			set;
		}
		/// <summary>
		/// 左パワーレール
		/// </summary>
		public List<LeftPowerRailIF> LeftPowerRails
		{
			get;
			set;
		}
		/// <summary>
		/// 接点
		/// </summary>
		public List<ContactIF> Contacts
		{
			get;
			set;
		}
		/// <summary>
		/// コイル
		/// </summary>
		public List<CoilIF> Coils
		{
			get;
			set;
		}
		/// <summary>
		/// コメント
		/// </summary>
		public List<CommentIF> Comments
		{
			get;
			set;
		}

		/// <summary>
		/// ステップ
		/// </summary>
		public List<StepIF> Steps
		{
			get;
			set;
		}
		/// <summary>
		/// アクションブロック
		/// </summary>
		public List<ActionBlockIF> ActionBlocks
		{
			get;
			set;
		}
		/// <summary>
		/// トランジション
		/// </summary>
		public List<TransitionIF> Transitions
		{
			get;
			set;
		}
		/// <summary>
		/// 選択分岐
		/// </summary>
		public List<SelectionDivergenceIF> SelectionDivergences
		{
			get;
			set;
		}
		/// <summary>
		/// 選択結合
		/// </summary>
		public List<SelectionConvergenceIF> SelectionConvergences
		{
			get;
			set;
		}
		/// <summary>
		/// 同時分岐
		/// </summary>
		public List<SimultaneousDivergenceIF> SimultaneousDivergences
		{
			get;
			set;
		}
		/// <summary>
		/// 同時結合
		/// </summary>
		public List<SimultaneousConvergenceIF> SimultaneousConvergences
		{
			get;
			set;
		}
		/// <summary>
		/// parts
		/// </summary>
		public List<SizeIF> Parts
		{
			get;
			set;
		}

		/// <summary>
		/// parts
		/// </summary>
		public Dictionary<int, SizeIF> PartIdDic
		{
			get;
			set;
		}

		/// <summary>
		/// 対となるネットワーク
		/// </summary>
		public NetworkIF PairNetwork
		{
			get;
			set;
		}
        /// <summary>
        /// 通し番号
        /// </summary>
        public int No
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetworkIF()
		{
			Blocks = new List<BlockIF>();
			InVariables = new List<InVariableIF>();
			InOutVariables = new List<InOutVariableIF>();
			OutVariables = new List<OutVariableIF>();
			Labels = new List<LabelIF>();
			Returns = new List<ReturnIF>();
			Jumps = new List<JumpIF>();
			Connectors = new List<ConnectorIF>();
			LeftPowerRails = new List<LeftPowerRailIF>();
			Contacts = new List<ContactIF>();
			Coils = new List<CoilIF>();
			Comments = new List<CommentIF>();
			Steps = new List<StepIF>();
			ActionBlocks = new List<ActionBlockIF>();
			Transitions = new List<TransitionIF>();
			SelectionDivergences = new List<SelectionDivergenceIF>();
			SelectionConvergences = new List<SelectionConvergenceIF>();
			SimultaneousDivergences = new List<SimultaneousDivergenceIF>();
			SimultaneousConvergences = new List<SimultaneousConvergenceIF>();

			Parts = new List<SizeIF>();
			PartIdDic = new Dictionary<int, SizeIF>();

            // -1 marks position and size as not yet taken from the parts; a caller can test for it
            // before layout.
            OriginalX = -1;
            OriginalY = -1;
            OriginalWidth = -1;
            OriginalHeight = -1;
            NetworkNo = new NetworkNoIF();

            // Networks start as finished; callers set this flag when needed.
            Unfinished = false;
		}
		/// <summary>
		/// 空白ネットワークか
		/// </summary>
		/// <returns>空白ネットワークならtrue</returns>
		public virtual bool IsBlank()
		{
			// Only BlankNetworkIF overrides this to return true.
			return false;
		}

        /// <summary>
        /// 拡大率の計算
        /// </summary>
        /// <param name="scale">拡大率</param>
        public void CalcScalingRect(float scale)
        {
            // 各種サイズ算出
		    X = AlignedX * scale;
		    // Aligned values are integers and the scaled ones are floats, so for example AlignedY
		    // 40 at scale 1.5 gives Y 60.0 with no rounding.
		    Y = AlignedY * scale;
		    Width = AlignedWidth * scale;
		    Height = AlignedHeight * scale;

            // ネットワーク番号の矩形情報の算出
		    NetworkNo.Position.CalcScalingPosition(scale);
		    NetworkNo.CalcScalingSize(scale);
		}

		/// <summary>
		/// フィルタリングの種類に合わせたVisibilityを取得する
		/// </summary>
		/// <param name="filter">フィルタリングの種類</param>
		/// <returns>描画対象かどうかを表すValue</returns>
		public bool IsDisplay(DisplayFilterType filter)
		{
			switch (filter)
			{				
				case DisplayFilterType.All:
					return true;
				case DisplayFilterType.UnMatch:
					// UnMatch shows every network whose DiffType is anything other than Match,
					// which covers added, changed and deleted networks.
					return DiffType != (int)DiffTypeKind.Match;
				default:
					// Any filter value added later must get a case here, or drawing throws.
					throw new System.NotSupportedException();
			}
		}
	}

	/// <summary>
	/// 空白ネットワーク
	/// </summary>
	public class BlankNetworkIF : NetworkIF
	{
		/// <summary>
		/// 初期横幅
		/// </summary>
		private const int DefaultWidth = 50;
		/// <summary>
		/// 初期高さ
		/// </summary>
		private const int DefaultHeight = 10;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="pairNetwork">対となるネットワーク</param>
		/// <param name="compSide">比較する側</param>
        public BlankNetworkIF(NetworkIF pairNetwork, int compSide)
		{
            // A blank takes the pair's size so both sides line up row by row; position stays at
            // the base defaults.
            OriginalWidth = pairNetwork.OriginalWidth;
            OriginalHeight = pairNetwork.OriginalHeight;

			// A blank has no parts to lay out, so the aligned and drawn sizes equal the original
			// size and are set at once.
			AlignedWidth = OriginalWidth;
			AlignedHeight = OriginalHeight;
			Width = AlignedWidth;
			Height = AlignedHeight;

			PairNetwork = pairNetwork;
			CompSide = compSide;
		}

		/// <summary>
		/// 空白ネットワークか
		/// </summary>
		/// <returns>空白ネットワークならtrue</returns>
		public override bool IsBlank()
		{
			return true;
		}
	}

	/// <summary>
	/// ネットワーク位置IFのソート用クラス
	/// </summary>
	public class NetworkIFComparePosition : IComparer<NetworkIF>
	{
		/// <summary>
		/// 結果を取得する
		/// </summary>
		/// <param name="x">比較対象のX</param>
		/// <param name="y">比較対象のY</param>
		/// <returns>結果</returns>
		public int Compare(NetworkIF x, NetworkIF y)
		{
			// 位置で比較し、同じ位置なら部品IDで比較
            if (x.OriginalY == y.OriginalY)
			{
                // On equal Y the X decides, and on equal X and Y the first part's local ID
                // decides.
                if (x.OriginalX == y.OriginalX)
				{
                    // Needs at least one entry in Parts on both networks; a network with no parts
                    // throws here when its position ties with another.
                    var xPartsID = x.Parts[0].GetLocalId();
                    var yPartsID = y.Parts[0].GetLocalId();
                    
                    // Two networks at the same position whose first parts share a local ID compare
                    // as equal, and their order after sorting is not fixed.
                    return xPartsID - yPartsID;
				}
				else
				{
                    return x.OriginalX - y.OriginalX;
				}
			}
			else
			{
                return x.OriginalY - y.OriginalY;
			}
		}
	}
}
