namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// ネットワーク番号
	/// </summary>
	public class NetworkNoIF : SizeIF
	{
		/// <summary>
		/// Width constant kept separate from the w passed to SetNetworkInfo.
		/// </summary>
		public const int FixedWidth = 3;
        
        /// <summary>
        /// 番号
        /// </summary>
        public int No
        {
            get;
            set;
        }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NetworkNoIF()
		{
			// Position is created here because CalcScalingRect and SetNetworkInfo use it with no
			// null check.
			Position = new PositionIF();
		}

		/// <summary>
		/// 情報をセットする
		/// </summary>
		/// <param name="no">番号</param>
		/// <param name="x">X</param>
		/// <param name="y">Y</param>
		/// <param name="w">横サイズ</param>
		/// <param name="h">縦サイズ</param>
		public void SetNetworkInfo(int no, int x, int y, int w, int h)
		{
            No = no;
		    // x and y become the local position directly; aligning with offset 0,0 then copies
		    // them to the aligned and drawn coordinates.
		    Position.LocalX = x;
		    Position.LocalY = y;
		    OriginalWidth = w;
		    OriginalHeight = h;

		    Position.SetAlignedPosition(0, 0);
		    // Must come after width and height are set, because it copies OriginalWidth and
		    // OriginalHeight into the aligned and drawn sizes.
		    SetAlignedSize();
		}
	}
}
