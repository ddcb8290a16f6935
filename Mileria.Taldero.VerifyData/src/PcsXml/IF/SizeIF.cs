using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// サイズ情報
	/// </summary>
	public class SizeIF : BaseIF
	{
        /// <summary>
        /// 位置
        /// </summary>
        [XmlElement("position")]
        public PositionIF Position { get; set; }
		/// <summary>
		/// 対となる部品
		/// </summary>
		[XmlIgnore]
		public SizeIF PairPart;
		/// <summary>
		/// 高さ
		/// </summary>
		[XmlAttribute("height")]
		public int OriginalHeight { get; set; }
		/// <summary>
		/// 横幅
		/// </summary>
		[XmlAttribute("width")]
		public int OriginalWidth { get; set; }
		/// <summary>
		/// アラインされた高さ
		/// </summary>
		[XmlIgnore]
		public int AlignedHeight { get; set; }
		/// <summary>
		/// アラインされた横幅
		/// </summary>
		[XmlIgnore]
		public int AlignedWidth { get; set; }
		/// <summary>
		/// 高さ
		/// </summary>
		[XmlIgnore]
		public float Height { get; set; }
		/// <summary>
		/// 横幅
		/// </summary>
		[XmlIgnore]
		public float Width { get; set; }


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SizeIF()
		{

		}

        /// <summary>
        /// ローカルIDを取得する。
        /// </summary>
        /// <returns>ローカルID</returns>
        public virtual int GetLocalId()
        {
            // Parts with no local ID return 0, so such parts share that value in the ID-based
            // sorts.
            return 0;
        }

		/// <summary>
		/// 参照しているローカルIDを取得する
		/// </summary>
		/// <returns>ローカルID一覧</returns>
		public virtual List<int> GetRefLocalId()
        {
            // Returns a new empty list, never null, so callers can iterate without a check.
            return new List<int>();
        }

		/// <summary>
		/// 部品の参照情報を取得する
		/// </summary>
		/// <returns>部品の参照情報</returns>
		public virtual PartsRefInfo GetPartsRefInfo()
		{
            // Returns the unset -1 IDs and a null Parts; subclasses that are real parts override
            // this.
            var partsRefInfo = new PartsRefInfo();

            return partsRefInfo;
        }

		/// <summary>
		/// アラインされたサイズを設定する
		/// </summary>
		public void SetAlignedSize()
		{
			// Aligned size is the original size unchanged; drawn size starts at scale 1 until
			// CalcScalingSize runs.
			AlignedWidth = OriginalWidth;
			AlignedHeight = OriginalHeight;

			Width = AlignedWidth;
			Height = AlignedHeight;
		}

		/// <summary>
		/// 拡大率の計算
		/// </summary>
		/// <param name="scale">拡大率</param>
		public void CalcScalingSize(float scale)
		{
			// Scales from the aligned size each time, so scales do not compound; aligned 40 at 0.5
			// gives 20.0.
			Width = AlignedWidth * scale;
			Height = AlignedHeight * scale;

		}

		/// <summary>
		/// 実行順番号を取得する。
		/// </summary>
		/// <returns>実行順値</returns>
		public virtual int GetExecutionOrderId()
		{
			// Parts without an execution order return 0 and fall back to position order in
			// SizeIFCompareExeOrder.
			return 0;
		}
	}

    /// <summary>
    /// IComparer(Sort By position)
    /// </summary>
    public class SizeIFCompareY : IComparer<SizeIF>
    {
        /// <summary>
        /// Sort By position for Y-axis.
        /// </summary>
        /// <param name="x">SizeIF1</param>
        /// <param name="y">SizeIF2</param>
        /// <returns>結果</returns>
        public int Compare(SizeIF x, SizeIF y)
        {
            // Y-axis
            return x.Position.OriginalY - y.Position.OriginalY;
        }
    }

    /// <summary>
    /// IComparer(Sort By position)
    /// </summary>
    public class SizeIFCompareX : IComparer<SizeIF>
    {
        /// <summary>
        /// Sort By position for X-axis.
        /// </summary>
        /// <param name="x">SizeIF1</param>
        /// <param name="y">SizeIF2</param>
        /// <returns>結果</returns>
        public int Compare(SizeIF x, SizeIF y)
        {
            // X-axis
            return x.Position.OriginalX - y.Position.OriginalX;
        }
    }

    /// <summary>
    /// IComparer(Sort By position)
    /// </summary>
    public class SizeIFCompareSortAxis : IComparer<SizeIF>
    {
        /// <summary>
        /// ソートキーのX、同じならYで比較する。
        /// </summary>
        /// <param name="x">SizeIF1</param>
        /// <param name="y">SizeIF2</param>
        /// <returns>結果</returns>
        public int Compare(SizeIF x, SizeIF y)
        {
            // X-axis
            if (x.Position.SortKeyX - y.Position.SortKeyX == 0)
            {
                // Parts on the same snapped X column are ordered top to bottom by the snapped Y.
                return x.Position.SortKeyY - y.Position.SortKeyY;
            }

			return x.Position.SortKeyX - y.Position.SortKeyX;
        }
    }

	/// <summary>
	///  IComparer
	/// </summary>
	public class SizeIFCompareExeOrder : IComparer<SizeIF>
	{
		/// <summary>
		/// 実行順番を取得する。
		/// </summary>
		/// <param name="obj">対象ＩＦ</param>
		/// <returns>実行順値</returns>
		private int GetExecutionOrder(SizeIF obj)
		{
			return obj.GetExecutionOrderId();
		}

		/// <summary>
		/// 実行順、同じなら位置で比較する。
		/// </summary>
		/// <param name="x">SizeIF</param>
		/// <param name="y">SizeIF</param>
		/// <returns>結果</returns>
		public int Compare(SizeIF x, SizeIF y)
		{
			var numOrderX = GetExecutionOrder(x);
			var numOrderY = GetExecutionOrder(y);

			if (numOrderX != numOrderY)
			{
				// Execution order decides first; ties, including parts that all return 0, fall
				// back to Y and then X.
				return (numOrderX - numOrderY);
			}
			else
			{
				if (x.Position.OriginalY != y.Position.OriginalY)
				{
					return (x.Position.OriginalY - y.Position.OriginalY);
				}
				else
				{
                    // Parts at the same execution order and the same position compare as equal.
                    return (x.Position.OriginalX - y.Position.OriginalX);
				}
			}

		}
	}
}
